/*
 * Drives three editing pages, each hosted in a form: the sound page's file list, the contents page
 * and the composition page. The constructor makes a fresh data folder and keeps its chime folder,
 * where the wave files are written. Each test fills controls found by name, presses entry buttons
 * and answers any message boxes. It then calls the page's SaveData and checks what reached
 * MyApplication.ScheduleData.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class PageTests
    {
        private readonly string chimeFolder;

        public PageTests()
        {
            TestData.NewDataFolder();
            chimeFolder = MyApplication.Setting.FullChimeFolder;
        }

        [Fact]
        public void SoundPageListsAFileRefusesARenameOntoAnotherAndDeletes()
        {
            SoundPage page = new SoundPage();
            // Host places the page in a form so its controls exist, and the using block disposes
            // what Host returns.
            using (TestData.Host(page))
            {
                TestData.WriteWave(Path.Combine(chimeFolder, "start.wav"), 100);
                TestData.WriteWave(Path.Combine(chimeFolder, "end.wav"), 100);
                // SetListView reads the folder, so the files are written before it is called.
                page.SetListView();
                ListView list = TestData.Find<ListView>(page, "soundListView");
                // The names are sorted here because the list's own order is not what is checked.
                Assert.Equal(new[] { "end.wav", "start.wav" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));

                int index = list.Items.Cast<ListViewItem>().First(i => i.Text == "start.wav").Index;
                // The label-edit event is built by hand and passed to the handler, trying to
                // rename start.wav onto the existing end.wav.
                LabelEditEventArgs rename = new LabelEditEventArgs(index, "end.wav");
                var messages = TestData.AnswerModals(() => TestData.Call(page, "soundListView_AfterLabelEdit", list, rename), TestData.Click("OK"));
                // The handler sets CancelEdit to refuse the rename, so the file keeps its name.
                Assert.True(rename.CancelEdit);
                Assert.Equal(new[] { "end.wavには変更できません" }, messages);
                Assert.True(File.Exists(Path.Combine(chimeFolder, "start.wav")));

                list.Items[index].Selected = true;
                // After Yes, the delete removes both the file on disk and its row in the list.
                TestData.AnswerModals(() => TestData.Field<ToolStripButton>(page, "deleteButton").PerformClick(), TestData.Click("Yes"));
                Assert.False(File.Exists(Path.Combine(chimeFolder, "start.wav")));
                Assert.Equal(new[] { "end.wav" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // With no usage row chosen there is no folder, so the list's menu adds nothing.
                TestData.Find<ListView>(page, "usageListView").SelectedItems.Clear();
                // No dialog appears, so the Cancel answer is never used and the list of answered
                // windows stays empty.
                var opened = TestData.AnswerModals(() => TestData.Field<ToolStripMenuItem>(page, "addMenuItem").PerformClick(), TestData.Click("Cancel"));
                Assert.Empty(opened);
            }
        }

        [Fact]
        public void ContentsPageStoresAContentsWithItsTotalTime()
        {
            TestData.WriteWave(Path.Combine(chimeFolder, "chime.wav"), 2000);
            TestData.WriteWave(Path.Combine(MyApplication.Setting.FullVoiceFolder, "voice.wav"), 3000);
            ContentsPage page = new ContentsPage();
            using (TestData.Host(page))
            {
                page.SetSoundComboBox();
                page.SetData();
                TestData.Find<ComboBox>(page, "startChimeComboBox").SelectedItem = "chime.wav";
                TestData.Find<ComboBox>(page, "voiceComboBox").SelectedItem = "voice.wav";
                Assert.Equal("voice", TestData.Find<TextBox>(page, "contentsNameTextBox").Text);
                // Files written with lengths 2000 and 3000 must add up to 5 seconds. Picking the
                // voice also fills the name from its file name without the extension.
                Assert.Equal("合計時間 5 秒", TestData.Find<Label>(page, "executeTimeLabel").Text);
                // One second of blank after the voice raises the stored total to 6.
                TestData.Find<NumericUpDown>(page, "voiceBlankNumericUpDown").Value = 1;
                TestData.Find<TextBox>(page, "contentsNameTextBox").Text = "朝の会";
                TestData.Field<Button>(page, "entryButton").PerformClick();
                // Entering the tab rebuilds the file lists.
                TestData.Field<ListView>(page, "listView").Items[0].Selected = true;
                // After the stored row is selected, the panel must still show its name once the
                // file lists are rebuilt.
                page.SetSoundComboBox();
                Assert.Equal("朝の会", TestData.Find<TextBox>(page, "contentsNameTextBox").Text);
                // Declining the delete keeps the row in the panel, so an edit can still be stored.
                TestData.AnswerModals(() => TestData.Field<Button>(page, "deleteButton").PerformClick(), TestData.Click("No"));
                TestData.Find<TextBox>(page, "contentsNameTextBox").Text = "朝礼";
                TestData.Field<Button>(page, "entryButton").PerformClick();
                // SaveData moves the page's entries into MyApplication.ScheduleData, which the
                // assertions below read.
                page.SaveData();
            }

            Contents contents = MyApplication.ScheduleData.ContentsList.Single();
            Assert.Equal("朝礼", contents.ContentsName);
            Assert.Equal(new[] { "chime.wav", "voice.wav" }, new[] { contents.StartChimeFileName, contents.VoiceFileName });
            // 5 seconds of sound plus 1 second of blank.
            Assert.Equal(6, contents.ExecuteTime);
            // The first contents in new data gets code 1. Single shows that the second entry
            // replaced the row instead of adding another contents.
            Assert.Equal(1, contents.ContentsCode);
        }

        [Fact]
        public void CompositionPageStoresABlockAndRefusesARuleWithNoMethod()
        {
            MyApplication.ScheduleData.ContentsList.Add(new Contents { ContentsCode = 1, ContentsName = "朝の会" });
            CompositionPage page = new CompositionPage();
            using (TestData.Host(page))
            {
                page.SetContentsComboBox();
                page.SetData();
                ActionListControl actions = TestData.Find<ActionListControl>(page, "actionListControl");
                // An hour of 8 gives 8*3600 = 28800 seconds.
                TestData.Find<NumericUpDown>(actions, "hourNumericUpDown").Value = 8;
                TestData.Find<ComboBox>(actions, "contentsComboBox").SelectedIndex = 0;
                TestData.Field<Button>(actions, "entryButton").PerformClick();
                TestData.Find<NumericUpDown>(actions, "hourNumericUpDown").Value = 12;
                TestData.Find<ComboBox>(actions, "contentsComboBox").SelectedIndex = 0;
                // Three repeats 10 minutes apart, so the interval is stored as 600 seconds.
                TestData.Find<NumericUpDown>(actions, "repeatTimesNumericUpDown").Value = 3;
                TestData.Find<NumericUpDown>(actions, "intervalMinuteNumericUpDown").Value = 10;
                TestData.Field<Button>(actions, "entryButton").PerformClick();

                ApplyDateListControl rules = TestData.Find<ApplyDateListControl>(page, "applyDateListControl");
                ComboBox method = TestData.Find<ComboBox>(rules, "methodComboBox");
                // Method index 1 with day-of-week index 1 is stored as Method 1 and DayWeek 1.
                method.SelectedIndex = 1;
                TestData.Find<ComboBox>(rules, "dayWeekComboBox").SelectedIndex = 1;
                TestData.Field<Button>(rules, "entryButton").PerformClick();
                TestData.Find<ListView>(rules, "listView").Items[0].Selected = true;
                // With the rule selected and no method chosen, adding is refused with a message,
                // and the single stored rule is left as it was.
                method.SelectedIndex = -1;
                var messages = TestData.AnswerModals(() => TestData.Field<Button>(rules, "addButton").PerformClick(), TestData.Click("OK"));
                Assert.Equal(new[] { "放送日の設定方法が選択されていません" }, messages);

                TestData.Find<TextBox>(page, "compositionNameTextBox").Text = "平日";
                TestData.Field<Button>(page, "entryButton").PerformClick();
                page.SaveData();
            }

            Composition composition = MyApplication.ScheduleData.CompositionList.Single();
            Assert.Equal("平日", composition.CompositionName);
            Assert.Equal(new[] { 28800, 43200 }, composition.ActionList.Select(a => a.BeginTime));
            Assert.Equal(new[] { 1, 3 }, composition.ActionList.Select(a => a.RepeatTimes));
            Assert.Equal(600, composition.ActionList[1].Interval);
            ApplyDate rule = composition.ApplyDateList.Single();
            Assert.Equal(new[] { 1, 1 }, new[] { rule.Method, rule.DayWeek });
        }
    }
}
