/*
 * Checks that removing a block from one day through the calendar's day-detail dialog changes only
 * that day, and only when the dialog is confirmed. The constructor starts each test on a fresh
 * data folder with one block whose single rule uses method 0, which the assertions expect to place
 * it on both the test day and the next. RemoveBlockInDayDetail drives the real menus, sets by
 * reflection the private fields that choose the day and the block, and answers the dialogs in
 * order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class CalenderTests
    {
        private static readonly DateTime day = new DateTime(2026, 12, 16);
        private readonly Composition block = new Composition { CompositionCode = 1, CompositionName = "朝の会" };

        public CalenderTests()
        {
            TestData.NewDataFolder();
            block.ApplyDateList.Add(new ApplyDate { Method = 0 });
            MyApplication.ScheduleData.CompositionList.Add(block);
        }

        /// <summary>
        /// Opens the day's detail from the calendar, as its menu does, removes the block there
        /// and closes the dialog with the given button.
        /// </summary>
        private void RemoveBlockInDayDetail(string closeButton)
        {
            CalenderControl calender = TestData.Find<CalenderControl>(new CalenderPage(), "calenderControl");
            // Setting the private detailDate chooses which day the detail menu opens.
            typeof(CalenderControl).GetField("detailDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(calender, day);
            // Answers are used in order: the detail dialog, the delete confirmation, then the
            // dialog's close button. A change in that order breaks both tests.
            TestData.AnswerModals(() => TestData.Field<ToolStripMenuItem>(calender, "showDetailMenuItem").PerformClick(),
                form =>
                {
                    DailyControl daily = TestData.Find<DailyControl>(form, "dailyControl");
                    typeof(DailyControl).GetField("selectedComposition", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(daily, block);
                    TestData.Field<ToolStripMenuItem>(daily, "m_DeleteCompositionMenuItem").PerformClick();
                },
                TestData.Click("Yes"),
                TestData.Click(closeButton));
        }

        [Fact]
        public void ABlockRemovedInTheDayDetailIsGoneFromThatDayAfterOk()
        {
            RemoveBlockInDayDetail("OK");

            // After OK the block is gone only from the test day and the next day still has it, so
            // the removal is kept per day and not on the block's rule.
            Assert.Empty(MyApplication.GetCompositionList(day, true));
            Assert.Equal(new[] { block }, MyApplication.GetCompositionList(day.AddDays(1), true));
        }

        [Fact]
        public void CancelLeavesTheDayAsItWas()
        {
            RemoveBlockInDayDetail("キャンセル");

            Assert.Equal(new[] { block }, MyApplication.GetCompositionList(day, true));
            // Cancel must leave no irregular-day record behind, not merely show the block again.
            Assert.Empty(MyApplication.ScheduleData.IrregularDataList);
        }
    }
}
