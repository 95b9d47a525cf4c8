/*
 * Drives BGMPage's controls, found by name through TestData, and runs BGMManager, then checks what
 * lands in MyApplication.ScheduleData. The constructor gives every test a fresh data folder
 * holding a.wav, b.wav and c.wav, written with TestData.WriteWave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class BGMTests
    {
        public BGMTests()
        {
            TestData.NewDataFolder();
            foreach (string name in new[] { "a.wav", "b.wav", "c.wav" })
            {
                TestData.WriteWave(Path.Combine(MyApplication.Setting.FullMusicFolder, name), 300);
            }
        }

        [Fact]
        public void ABgmEditedOnThePageKeepsItsPlayListInOrder()
        {
            using (Form host = new Form { Size = new System.Drawing.Size(1000, 800) })
            {
                BGMPage page = new BGMPage { Dock = DockStyle.Fill };
                host.Controls.Add(page);
                host.Show();
                page.SetData();
                PlayListControl playList = TestData.Find<PlayListControl>(page, "playListControl");
                ComboBox music = TestData.Find<ComboBox>(playList, "musicComboBox");
                foreach (string name in new[] { "c.wav", "a.wav", "b.wav" })
                {
                    music.SelectedItem = name;
                    TestData.Find<Button>(playList, "entryButton").PerformClick();
                }
                // Entries were added as c, a, b; moving index 2 up gives c, b, a, the order
                // asserted below.
                TestData.Find<ListView>(playList, "listView").Items[2].Selected = true;
                TestData.Find<Button>(playList, "upButton").PerformClick();
                TestData.Find<TextBox>(page, "BGMNameTextBox").Text = "昼休み";
                TestData.Field<Button>(page, "entryButton").PerformClick();
                page.SaveData();
            }

            BGM bgm = MyApplication.ScheduleData.BGMList.Single();
            Assert.Equal("昼休み", bgm.BGMName);
            Assert.Equal(new List<string> { "c.wav", "b.wav", "a.wav" }, bgm.PlayList);
            Assert.True(MyApplication.ScheduleData.Modified);
        }

        [Fact]
        public void AOneDigitEndHourTypedAfterAnEarlierTypedHourIsStored()
        {
            BGMPage page = new BGMPage();
            using (TestData.Host(page))
            {
                page.SetData();
                NumericUpDown endHour = TestData.Find<NumericUpDown>(page, "endHourNumericUpDown");
                TextBox typed = TestData.Find<TextBox>(endHour, box => true);
                typed.Text = "20";
                // Reading the value commits the typed text, as leaving the box does.
                Assert.Equal(20, endHour.Value);
                // This 5 is typed but never read back before the entry button is clicked, so the
                // assert below shows the page still stores it, not the earlier 20.
                typed.Text = "5";
                TestData.Find<TextBox>(page, "BGMNameTextBox").Text = "店内";
                TestData.Field<Button>(page, "entryButton").PerformClick();
                page.SaveData();
            }

            // 5 h 59 min is 21540 seconds; the 59 comes from the end minute box, which the test
            // does not touch.
            Assert.Equal(5 * 3600 + 59 * 60, MyApplication.ScheduleData.BGMList.Single().EndTime);
        }

        [Fact]
        public void BgmManagerPlaysTheListInOrderAndWrapsRound()
        {
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullMusicFolder, "b.wav"), 1500);
            BGM bgm = new BGM { BGMName = "終日", BeginTime = 0, EndTime = 0 };
            bgm.PlayList.AddRange(new[] { "b.wav", "a.wav" });
            bgm.ApplyDateList.Add(new ApplyDate { Method = 0 });
            MyApplication.ScheduleData.BGMList.Add(bgm);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured because the asserts read the [WMP] lines written during
            // the run.
            Console.SetOut(output);
            BGMManager manager = new BGMManager();
            // As TodaysPage does at its start: a track begins while the manager's own start
            // timer is still running.
            manager.Restart();
            // Takes the one-letter file name after the last path separator of each start line, in
            // output order.
            Func<string[]> started = () => Regex.Matches(output.ToString(), @"\[WMP\] start .*[/\\](\w\.wav)")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            try
            {
                // Pumps until three starts appear or the limit passes. The finally block stops the
                // manager and restores Console even when this fails.
                Assert.True(TestData.Pump(() => started().Length >= 3, 10000));
            }
            finally
            {
                manager.Stop();
                Console.SetOut(console);
            }
            // The order b, a, b shows the list wraps round to its first track after a.
            Assert.Equal(new[] { "b.wav", "a.wav", "b.wav" }, started().Take(3));
            // Strict start/end alternation shows no track starts before the previous one ends,
            // despite the start timer noted above.
            Assert.Equal(new[] { "start", "end", "start", "end", "start" },
                Regex.Matches(output.ToString(), @"\[WMP\] (\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Take(5));
            // BeginTime 0 with EndTime 0 and an every-day rule counts as on at whatever time the
            // test runs.
            Assert.Same(bgm, MyApplication.GetRegularBGM());
        }
    }
}
