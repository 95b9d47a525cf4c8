/*
 * Drives TodaysPage inside a host form and judges playback from console output, which is
 * redirected into a StringWriter. Helpers add compositions or BGM entries to
 * MyApplication.ScheduleData, and then SetData loads them into the page. TestData.Pump polls until
 * the status column or the output shows the expected result. Dispose stops the page's TaskManager
 * and BGMManager, read from private fields, then disposes the host and restores Console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    /// <summary>
    /// 今日の放送: the page with its own TaskManager and BGMManager. What plays is read from the
    /// lines that the WMP and speech stand-ins print.
    /// </summary>
    public class TodaysPageTests : IDisposable
    {
        /// <summary>
        /// Console.SetOut is process-wide, so the writer is kept here for Dispose to put back.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private readonly StringWriter output = new StringWriter();
        private readonly TodaysPage page = new TodaysPage();
        private readonly Form host;
        /// <summary>
        /// AddBlockAt's actions all refer to contents code 1, so every scheduled broadcast in these
        /// tests plays this chime.
        /// </summary>
        private readonly Contents notice = new Contents { ContentsCode = 1, ContentsName = "お知らせ", StartChimeFileName = "chime.wav", Priority = 5 };

        public TodaysPageTests()
        {
            TestData.NewDataFolder();
            MyApplication.Authenticated = true;
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "chime.wav"), 300);
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullMusicFolder, "all.wav"), 300);
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullMusicFolder, "later.wav"), 300);
            MyApplication.ScheduleData.ContentsList.Add(notice);
            // The emergency test expects 地震 to be reached through the emergency panel and 落とし物
            // through the temporary one, which follows from these Usage values.
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 2, ContentsName = "地震", StartChimeFileName = "chime.wav", Usage = 2 });
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 3, ContentsName = "落とし物", StartChimeFileName = "chime.wav", Usage = 1 });
            // Redirected before the page is hosted, so anything printed while it is created also
            // lands in the buffer.
            Console.SetOut(output);
            host = TestData.Host(page);
        }

        public void Dispose()
        {
            // The page's managers run on their own timers; stop them, as the program's end does.
            TestData.Field<TaskManager>(page, "taskManager").Stop();
            TestData.Field<BGMManager>(page, "bgmManager").Stop();
            host.Dispose();
            Console.SetOut(console);
        }

        private bool Played(string file)
        {
            // The separator prefix and the " (" suffix keep one name from matching inside another.
            // For example, "tall.wav" would not count as "all.wav".
            return output.ToString().Contains(Path.DirectorySeparatorChar + file + " (");
        }

        private int Lines(string start)
        {
            // Splitting on '\n' may leave '\r' at line ends, but StartsWith only looks at the
            // beginning, so counts are unaffected.
            return output.ToString().Split('\n').Count(line => line.StartsWith(start));
        }

        private void AddBlockAt(params int[] times)
        {
            // All given times become actions of one composition playing contents 1. The single
            // ApplyDate with Method 0 is what these tests rely on to put it in today's schedule.
            Composition block = new Composition { CompositionCode = 1, CompositionName = "毎日" };
            foreach (int time in times)
            {
                block.ActionList.Add(new AirTime.Action { BeginTime = time, ContentsCode = 1 });
            }
            block.ApplyDateList.Add(new ApplyDate { Method = 0 });
            MyApplication.ScheduleData.CompositionList.Add(block);
        }

        private BGM AddBgm(string name, string music, int beginTime, int endTime)
        {
            // Callers pass seconds of the day, wrapped with % 86400.
            BGM bgm = new BGM { BGMName = name, BeginTime = beginTime, EndTime = endTime };
            bgm.PlayList.Add(music);
            bgm.ApplyDateList.Add(new ApplyDate { Method = 0 });
            MyApplication.ScheduleData.BGMList.Add(bgm);
            return bgm;
        }

        /// <summary>
        /// The texts that the status column of the broadcast's row showed while it ran.
        /// </summary>
        private List<string> WatchStatus(Func<string, bool> until)
        {
            // Only row 0 and subitem 3 are watched, which is the status column of the first
            // broadcast.
            ListView list = TestData.Field<ListView>(TestData.Field<DailyControl>(page, "dailyControl"), "m_ListView");
            List<string> seen = new List<string>();
            TestData.Pump(() =>
            {
                string status = list.Items[0].SubItems[3].Text;
                // Only changes are recorded, so "", "", "実行中" becomes "", "実行中".
                if (seen.LastOrDefault() != status) seen.Add(status);
                return until(status);
            }, 8000);
            return seen;
        }

        [Fact]
        public void ABroadcastRunsAtItsTimeAndIsCompleted()
        {
            AddBlockAt(TestData.NowSecond() + 2);
            page.SetData();

            List<string> seen = WatchStatus(status => status == "完了");

            Assert.Equal(new[] { "", "実行中", "完了" }, seen);
            Assert.True(Played("chime.wav"));
        }

        [Fact]
        public void ABroadcastMovedEarlierShowsItsStatusWhileItRuns()
        {
            int now = TestData.NowSecond();
            // Three hours ahead, wrapped into the day; for example, now 80000 gives 4400. The
            // action therefore cannot run before it is moved.
            AddBlockAt((now + 10800) % 86400);
            page.SetData();
            DailyControl daily = TestData.Field<DailyControl>(page, "dailyControl");
            TestData.Field<ListView>(daily, "m_ListView").Items[0].Selected = true;
            // Split into hour, minute and second for the dialog. For example, 36002 gives 10, 0
            // and 2.
            int time = (now + 2) % 86400;
            // AnswerModals performs the click, then fills in and confirms the modify dialog that
            // it opens.
            TestData.AnswerModals(() => TestData.Field<ToolStripMenuItem>(daily, "m_ModifyTaskMenuItem").PerformClick(), form =>
            {
                TestData.Find<NumericUpDown>(form, "hourNumericUpDown").Value = time / 3600;
                TestData.Find<NumericUpDown>(form, "minuteNumericUpDown").Value = time % 3600 / 60;
                TestData.Find<NumericUpDown>(form, "secondNumericUpDown").Value = time % 60;
                TestData.Click("OK")(form);
            });

            Assert.Equal(new[] { "", "実行中", "完了" }, WatchStatus(status => status == "完了"));
        }

        [Fact]
        public void EmergencyAndAdHocBroadcastsPlayAfterConfirmation()
        {
            // Twenty extra Usage 2 contents, codes 10 to 29, give the emergency panel more buttons
            // than it can show.
            for (int code = 10; code < 30; code++)
            {
                MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = code, ContentsName = "避難" + code, StartChimeFileName = "chime.wav", Usage = 2 });
            }
            page.SetData();
            TestData.Find<Button>(page, "emergencyTitleButton").PerformClick();
            // More buttons than the panel shows can be scrolled to.
            Panel emergency = TestData.Find<Panel>(page, "emergencyPanel");
            Control last = emergency.Controls[emergency.Controls.Count - 1];
            // After scrolling, the last button's Bottom must lie inside the client height, which
            // proves the panel scrolls.
            emergency.ScrollControlIntoView(last);
            Assert.InRange(last.Bottom, 0, emergency.ClientSize.Height);
            // Returns the confirmation texts shown; the two Click("Yes") answers accept both
            // confirmations in order.
            var messages = TestData.AnswerModals(() =>
            {
                TestData.Find<Button>(page, "emergencyButton1").PerformClick();
                TestData.Find<Button>(page, "temporaryTitleButton").PerformClick();
                TestData.Find<Button>(page, "temporaryButton2").PerformClick();
            }, TestData.Click("Yes"), TestData.Click("Yes"));

            Assert.Equal(new[] { "「地震」を緊急放送しますか？", "「落とし物」を臨時放送しますか？" }, messages);
            // Each accepted broadcast adds exactly one start line.
            Assert.Equal(2, Lines("[WMP] start"));
        }

        [Fact]
        public void AChimePlaysInMicrophoneMode()
        {
            page.SetData();
            Panel chimes = TestData.Find<Panel>(page, "chimePanel");
            // The chime panel stays disabled until the source is switched to index 1.
            Assert.False(chimes.Enabled);

            TestData.Find<ComboBox>(page, "sourceComboBox").SelectedIndex = 1;
            TestData.Find<Button>(chimes, "chimeButton0").PerformClick();

            Assert.True(chimes.Enabled);
            Assert.Contains("[Mixer] microphone mute=False", output.ToString());
            Assert.True(Played("chime.wav"));
        }

        [Fact]
        public void StopAbortsTheBroadcastAndRestartResumesTheSchedule()
        {
            // Contents 4 uses a longer file and replaces the first action's code, so it is still
            // playing when Stop is clicked. The second action, at +4, keeps contents 1.
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullChimeFolder, "long.wav"), 5000);
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 4, ContentsName = "長い", StartChimeFileName = "long.wav" });
            int now = TestData.NowSecond();
            AddBlockAt(now + 1, now + 4);
            MyApplication.ScheduleData.CompositionList[0].ActionList[0].ContentsCode = 4;
            page.SetData();
            Button stop = TestData.Find<Button>(page, "stopButton");
            ListView list = TestData.Field<ListView>(TestData.Field<DailyControl>(page, "dailyControl"), "m_ListView");

            Assert.True(TestData.Pump(() => Played("long.wav")));
            // The first click aborts and marks row 0 as 中断. The second click restarts the
            // schedule, so row 1 still runs at its time.
            stop.PerformClick();
            Assert.Equal("中断", list.Items[0].SubItems[3].Text);
            stop.PerformClick();

            Assert.True(TestData.Pump(() => list.Items[1].SubItems[3].Text == "完了"));
            Assert.True(Played("chime.wav"));
        }

        [Fact]
        public void TheBgmChoiceDecidesWhatPlays()
        {
            int now = TestData.NowSecond();
            // One BGM uses 0 and 0 and the other lies two to three hours ahead. With SelectedBGM
            // 1, only all.wav is expected to play, and index 3 later brings later.wav.
            AddBgm("終日", "all.wav", 0, 0);
            AddBgm("夜", "later.wav", (now + 7200) % 86400, (now + 10800) % 86400);
            MyApplication.Setting.SelectedBGM = 1;
            page.SetData();
            ComboBox choice = TestData.Find<ComboBox>(page, "bgmComboBox");
            Assert.Equal(new object[] { "演奏しない", "予定のＢＧＭ" }, choice.Items.Cast<object>().Take(2));

            Assert.True(TestData.Pump(() => Played("all.wav")));
            choice.SelectedIndex = 3;
            Assert.True(TestData.Pump(() => Played("later.wav")));
            choice.SelectedIndex = 0;
            int started = Lines("[WMP] start");
            // A condition that is never true just waits the full 1500, long enough to catch any
            // new start.
            TestData.Pump(() => false, 1500);

            Assert.Equal(started, Lines("[WMP] start"));
            Assert.Equal(0, MyApplication.Setting.SelectedBGM);
        }

        [Fact]
        public void TheAmplifierIsSwitchedWhenTheScheduledBgmStartsOnItsOwn()
        {
            int now = TestData.NowSecond();
            AddBgm("昼", "all.wav", (now + 2) % 86400, (now + 3600) % 86400);
            MyApplication.Setting.SelectedBGM = 1;
            MyApplication.Setting.OscOperation = true;
            page.SetData();
            // 演奏しない and back before the BGM's hours begin.
            ComboBox choice = TestData.Find<ComboBox>(page, "bgmComboBox");
            // Switching to 演奏しない and back before the BGM's hours means the later start comes from
            // the manager's own timer rather than a combo change. The speaker image captured below
            // must then change.
            choice.SelectedIndex = 0;
            choice.SelectedIndex = 1;
            PictureBox speaker = TestData.Find<PictureBox>(page, "speakerPictureBox");
            System.Drawing.Image off = speaker.Image;

            Assert.True(TestData.Pump(() => Played("all.wav")));
            Assert.NotSame(off, speaker.Image);
        }

        [Fact]
        public void InTrialModeTheTrialAnnouncementFollowsSomeBroadcasts()
        {
            MyApplication.Authenticated = false;
            TestData.WriteWave(Path.Combine(Path.GetTempPath(), "trial.wav"), 100);
            page.SetData();
            TestData.Find<Button>(page, "temporaryTitleButton").PerformClick();
            // The trial announcement follows only some broadcasts, so up to 40 ad hoc broadcasts
            // are tried. Each one waits for a new end line and then briefly for trial.wav.
            for (int i = 0; i < 40 && !Played("trial.wav"); i++)
            {
                int ended = Lines("[WMP] end");
                TestData.AnswerModals(() => TestData.Find<Button>(page, "temporaryButton2").PerformClick(), TestData.Click("Yes"));
                TestData.Pump(() => Lines("[WMP] end") > ended);
                TestData.Pump(() => Played("trial.wav"), 1300);
            }
            Assert.True(Played("trial.wav"));
        }
    }
}
