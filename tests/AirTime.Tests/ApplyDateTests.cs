/*
 * Checks which Composition or BGM MyApplication picks for a date through their ApplyDate rules.
 * Each test first calls TestData.NewDataFolder, then adds items straight to the static
 * MyApplication.ScheduleData lists and asks GetCompositionList or GetRegularBGM. The asserts pin
 * down what each Method value means by its dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class ApplyDateTests
    {
        private static Composition Add(int code, params ApplyDate[] rules)
        {
            Composition composition = new Composition { CompositionCode = code };
            composition.ApplyDateList.AddRange(rules);
            MyApplication.ScheduleData.CompositionList.Add(composition);
            return composition;
        }

        private static bool Airs(Composition composition, int year, int month, int day)
        {
            return MyApplication.GetCompositionList(new DateTime(year, month, day), false).Contains(composition);
        }

        [Fact]
        public void EachRuleKindAirsOnItsDates()
        {
            TestData.NewDataFolder();
            Composition everyDay = Add(1, new ApplyDate { Method = 0 });
            Composition monday = Add(2, new ApplyDate { Method = 1, DayWeek = 1 });
            Composition secondMonday = Add(3, new ApplyDate { Method = 2, Week = 1, DayWeek = 1 });
            // Week counts from 0, since Week 1 matched the second Monday, 14 December 2026. Week 5
            // matches the last Monday of a month with four Mondays (28 December) or five (30
            // November).
            Composition lastMonday = Add(4, new ApplyDate { Method = 2, Week = 5, DayWeek = 1 });
            Composition fourteenth = Add(5, new ApplyDate { Method = 3, Day = 14 });
            Composition yearly = Add(6, new ApplyDate { Method = 4, Month = 12, Day = 14 });
            Composition oneDate = Add(7, new ApplyDate { Method = 5, Date = new DateTime(2026, 12, 14) });
            // The asserts show that 27 December, two intervals (26 days) after BeginDate, airs. 15
            // December (14 days) does not, and neither does 18 November, one interval before
            // BeginDate.
            Composition everyThirteen = Add(8, new ApplyDate { Method = 6, Interval = 13, BeginDate = new DateTime(2026, 12, 1) });
            Composition holidays = Add(9, new ApplyDate { Method = 7 });

            Assert.True(Airs(everyDay, 2026, 12, 15));
            Assert.True(Airs(monday, 2026, 12, 14));
            Assert.False(Airs(monday, 2026, 12, 15));
            Assert.True(Airs(secondMonday, 2026, 12, 14));
            Assert.False(Airs(secondMonday, 2026, 12, 21));
            Assert.True(Airs(lastMonday, 2026, 12, 28));
            Assert.False(Airs(lastMonday, 2026, 12, 21));
            Assert.True(Airs(lastMonday, 2026, 11, 30));
            // Day alone airs in any month, and Month with Day airs in any year.
            Assert.True(Airs(fourteenth, 2027, 1, 14));
            Assert.False(Airs(fourteenth, 2026, 12, 15));
            Assert.True(Airs(yearly, 2030, 12, 14));
            Assert.False(Airs(yearly, 2030, 11, 14));
            Assert.True(Airs(oneDate, 2026, 12, 14));
            Assert.False(Airs(oneDate, 2027, 12, 14));
            Assert.True(Airs(everyThirteen, 2026, 12, 27));
            Assert.False(Airs(everyThirteen, 2026, 12, 15));
            Assert.False(Airs(everyThirteen, 2026, 11, 18));
            // 勤労感謝の日, and 憲法記念日 on a Sunday gives 6 May as the substitute.
            Assert.True(Airs(holidays, 2026, 11, 23));
            Assert.True(Airs(holidays, 2026, 5, 6));
            Assert.False(Airs(holidays, 2026, 5, 7));
        }

        [Fact]
        public void BoundsExceptRulesAndIrregularDaysDecide()
        {
            TestData.NewDataFolder();
            // 1999 marks a bound that recurs every year: here the summer holidays.
            Composition notInSummer = Add(1,
                new ApplyDate { Method = 0, Except = true, BeginDate = new DateTime(1999, 7, 20), EndDate = new DateTime(1999, 8, 31) },
                new ApplyDate { Method = 0 });
            // The except rule is listed first, and the asserts show it wins over the every-day
            // rule after it: Monday 14 December is taken out while Tuesday 15 December airs.
            Composition exceptMonday = Add(2, new ApplyDate { Method = 1, DayWeek = 1, Except = true }, new ApplyDate { Method = 0 });
            Composition special = Add(3, new ApplyDate { Method = 5, Date = new DateTime(2027, 1, 1) });

            Assert.False(Airs(notInSummer, 2027, 8, 1));
            Assert.True(Airs(notInSummer, 2027, 9, 1));
            Assert.False(Airs(exceptMonday, 2026, 12, 14));
            Assert.True(Airs(exceptMonday, 2026, 12, 15));

            // A day in IrregularDataList replaces the rules. On 15 December only composition 3
            // airs, though its own rule names 1 January 2027 and exceptMonday would air that
            // Tuesday.
            IrregularData day = new IrregularData { Date = new DateTime(2026, 12, 15) };
            day.CompositionCodeList.Add(3);
            MyApplication.ScheduleData.IrregularDataList.Add(day);
            Assert.Equal(new List<Composition> { special }, MyApplication.GetCompositionList(new DateTime(2026, 12, 15), false));
        }

        [Fact]
        public void TheFirstBgmWhoseTimeAndDayApplyIsOn()
        {
            TestData.NewDataFolder();
            int now = TestData.NowSecond();
            // Times are seconds after midnight taken % 86400, so later spans two to three hours
            // from now and never covers now.
            BGM later = new BGM { BGMName = "later", BeginTime = (now + 7200) % 86400, EndTime = (now + 10800) % 86400 };
            later.ApplyDateList.Add(new ApplyDate { Method = 0 });
            // Its only rule is an except rule, and the null result after aroundNow is removed
            // shows such a BGM is never on.
            BGM notToday = new BGM { BGMName = "notToday", BeginTime = 0, EndTime = 0 };
            notToday.ApplyDateList.Add(new ApplyDate { Method = 0, Except = true });
            // Starts an hour before now and ends an hour after, crossing midnight when now is
            // within an hour of it; for example, now 3000 gives 85800 to 6600.
            BGM aroundNow = new BGM { BGMName = "aroundNow", BeginTime = (now + 82800) % 86400, EndTime = (now + 3600) % 86400 };
            aroundNow.ApplyDateList.Add(new ApplyDate { Method = 0 });
            MyApplication.ScheduleData.BGMList.AddRange(new[] { later, notToday, aroundNow });

            Assert.Same(aroundNow, MyApplication.GetRegularBGM());
            MyApplication.ScheduleData.BGMList.Remove(aroundNow);
            Assert.Null(MyApplication.GetRegularBGM());
        }
    }
}
