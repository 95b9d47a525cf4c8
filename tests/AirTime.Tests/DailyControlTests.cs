/*
 * Exercises DailyControl's per-day editing: adding a block, moving a broadcast and adding a
 * one-off broadcast. Each edit is saved, and for broadcasts a fresh control reads it back. The
 * constructor builds one data set: an every-day block with a broadcast at 3600 seconds, and a
 * second block at 5400 with no apply rule, which reaches the day only when added. It then shows
 * the control in a form before SetData loads the day. Click presses a menu item and answers its
 * dialog, and SavedDay reads the irregular record that SaveData stores.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class DailyControlTests : IDisposable
    {
        private readonly Form host = new Form();
        private static readonly DateTime day = new DateTime(2026, 12, 15);
        private readonly DailyControl daily = new DailyControl();

        public DailyControlTests()
        {
            TestData.NewDataFolder();
            ScheduleData data = MyApplication.ScheduleData;
            data.ContentsList.Add(new Contents { ContentsCode = 1, ContentsName = "朝の会" });
            data.ContentsList.Add(new Contents { ContentsCode = 2, ContentsName = "下校", Priority = 3, ExecuteTime = 20 });
            Composition everyDay = new Composition { CompositionCode = 1, CompositionName = "毎日" };
            everyDay.ActionList.Add(new AirTime.Action { BeginTime = 3600, ContentsCode = 1 });
            everyDay.ApplyDateList.Add(new ApplyDate { Method = 0 });
            Composition extra = new Composition { CompositionCode = 2, CompositionName = "行事" };
            extra.ActionList.Add(new AirTime.Action { BeginTime = 5400, ContentsCode = 2 });
            data.CompositionList.AddRange(new[] { everyDay, extra });
            // The control is put in a shown form before SetData, so its list and menus exist when
            // tests select rows and press items.
            host.Controls.Add(daily);
            host.Show();
            daily.SetData(day);
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private void Click(string menuItem, params Action<Form>[] answers)
        {
            TestData.AnswerModals(() => TestData.Field<ToolStripMenuItem>(daily, menuItem).PerformClick(), answers);
        }

        private static Action<Form> Set(string control, decimal value)
        {
            return form => TestData.Find<NumericUpDown>(form, control).Value = value;
        }

        private static IrregularData SavedDay()
        {
            return MyApplication.GetIrregularData(day);
        }

        [Fact]
        public void ABlockAddedToADayIsSavedInItsIrregularData()
        {
            Click("m_AddCompositionMenuItem", form =>
            {
                // Index 1 picks an entry in the dialog's block list; the assertion expects block
                // code 2 to join code 1 for the day.
                TestData.Find<ListBox>(form, "compositionListBox").SelectedIndex = 1;
                TestData.Click("OK")(form);
            });
            daily.SaveData();

            Assert.Equal(new[] { 1, 2 }, SavedDay().CompositionCodeList);
            // ModifiedTime of each task in time order: 3600 from the every-day block and 5400 from
            // the added one.
            Assert.Equal(new[] { 3600, 5400 }, daily.SortedTaskList.Select(t => t.ModifiedTime));
            Assert.True(MyApplication.ScheduleData.Modified);
        }

        [Fact]
        public void AMovedBroadcastIsSavedAndReadBackAtItsNewTime()
        {
            TestData.Field<ListView>(daily, "m_ListView").Items[0].Selected = true;
            // Setting the hour to 2 moves the 3600-second broadcast to 7200.
            Click("m_ModifyTaskMenuItem", form => { Set("hourNumericUpDown", 2)(form); TestData.Click("OK")(form); });
            daily.SaveData();

            ModifyRec rec = SavedDay().ModifyRecList.Single();
            // Modify 2 marks a moved broadcast, and the record keeps both the original BeginTime
            // 3600 and the new time 7200.
            Assert.Equal(new[] { 2, 3600, 7200 }, new[] { rec.Modify, rec.BeginTime, rec.ModifiedTime });
            // A new control shows that the move comes from the saved record and not from the first
            // control's memory.
            DailyControl reloaded = new DailyControl();
            reloaded.SetData(day);
            Task task = reloaded.SortedTaskList.Single();
            Assert.Equal(new[] { 2, 7200 }, new[] { task.Modify, task.ModifiedTime });
        }

        [Fact]
        public void AnAddedBroadcastIsSavedAndReadBack()
        {
            Click("m_AddTaskMenuItem", form =>
            {
                TestData.Find<ComboBox>(form, "contentsComboBox").SelectedIndex = 1;
                // 10:00:30 gives 10*3600 + 0*60 + 30 = 36030 seconds.
                Set("hourNumericUpDown", 10)(form);
                Set("minuteNumericUpDown", 0)(form);
                Set("secondNumericUpDown", 30)(form);
                TestData.Click("OK")(form);
            });
            daily.SaveData();

            ModifyRec rec = SavedDay().ModifyRecList.Single();
            // Modify 1 marks an added broadcast, CompositionCode 0 shows it belongs to no block,
            // and ContentsCode 2 is the contents chosen at index 1.
            Assert.Equal(new[] { 1, 0, 2, 36030 }, new[] { rec.Modify, rec.CompositionCode, rec.ContentsCode, rec.BeginTime });
            DailyControl reloaded = new DailyControl();
            reloaded.SetData(day);
            Task added = reloaded.SortedTaskList.Last();
            // Priority 3 and ExecuteTime 20 are set only on contents 2, so a read-back added task
            // takes them from the contents list. Its begin and modified times are both 36030.
            Assert.Equal(new[] { 1, 36030, 36030, 3, 20 }, new[] { added.Modify, added.BeginTime, added.ModifiedTime, added.Priority, added.ExecuteTime });
        }
    }
}
