/*
 * Round-trips a ScheduleData with one entry in each list through Save and Load, checking that
 * nested lists and the last-used codes survive. The data is built on the shared
 * MyApplication.ScheduleData after NewDataFolder, saved to the setting's data file and read into a
 * new instance, so the checks see only what was written to disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class ScheduleDataTests
    {
        [Fact]
        public void SavedScheduleLoadsBackWithAllItsLists()
        {
            TestData.NewDataFolder();
            ScheduleData data = MyApplication.ScheduleData;
            Contents contents = new Contents { ContentsCode = 3, ContentsName = "朝の会", StartChimeFileName = "chime.wav", ExecuteTime = 30 };
            data.ContentsList.Add(contents);
            Composition composition = new Composition { CompositionCode = 4, CompositionName = "平日" };
            composition.ActionList.Add(new AirTime.Action { BeginTime = 30600, ContentsCode = 3, RepeatTimes = 2, Interval = 60 });
            composition.ApplyDateList.Add(new ApplyDate { Method = 1, DayWeek = 2 });
            data.CompositionList.Add(composition);
            BGM bgm = new BGM { BGMCode = 5, BGMName = "昼休み" };
            bgm.PlayList.Add("a.wav");
            data.BGMList.Add(bgm);
            IrregularData day = new IrregularData { Date = DateTime.Today };
            day.CompositionCodeList.Add(4);
            // Modify 2 with BeginTime 30600 and ModifiedTime 30660 is a broadcast moved 60 seconds
            // later, the same shape DailyControl stores for a moved task.
            day.ModifyRecList.Add(new ModifyRec { BeginTime = 30600, ContentsCode = 3, CompositionCode = 4, Modify = 2, ModifiedTime = 30660 });
            data.IrregularDataList.Add(day);
            // The last-used codes are stored apart from the lists and are checked together at the
            // end.
            data.LastContentsCode = 3;
            data.LastCompositionCode = 4;
            data.LastBGMCode = 5;

            // Save and Load each return a bool for success, so both are asserted before the
            // contents are checked.
            Assert.True(data.Save(MyApplication.Setting.FullDataFileName));
            ScheduleData loaded = new ScheduleData();
            Assert.True(loaded.Load(MyApplication.Setting.FullDataFileName));

            Assert.Equal("朝の会", loaded.ContentsList.Single().ContentsName);
            Composition loadedComposition = loaded.CompositionList.Single();
            Assert.Equal(2, loadedComposition.ActionList.Single().RepeatTimes);
            Assert.Equal(2, loadedComposition.ApplyDateList.Single().DayWeek);
            Assert.Equal(new List<string> { "a.wav" }, loaded.BGMList.Single().PlayList);
            IrregularData loadedDay = loaded.IrregularDataList.Single();
            Assert.Equal(30660, loadedDay.ModifyRecList.Single().ModifiedTime);
            Assert.Equal(new[] { 3, 4, 5 }, new[] { loaded.LastContentsCode, loaded.LastCompositionCode, loaded.LastBGMCode });
        }
    }
}
