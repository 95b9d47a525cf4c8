/*
 * Runs MainForm's menu jobs end to end: new, open, sample, save, save as, backup, options,
 * licence, about and exit, each against data under its own temporary location. The constructor
 * deletes stored settings, resets the shared Setting and ScheduleData, shows the form and answers
 * the licence check. It then waits until the title carries the trial marker. Menu clicks a private
 * menu item and answers the dialogs it opens in order, Choose fills the data location dialogs, and
 * WriteData prepares a folder with one contents and its chime. Dispose clears Modified and stops
 * the page's timers before closing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    /// <summary>
    /// MainForm's jobs, each started through its menu. The form starts behind the licence check:
    /// the dongle stand-in refuses, and each test chooses trial use.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's data folders apart, since xUnit creates the
        /// class once for each test.
        /// </summary>
        private readonly string location = Path.Combine(Path.GetTempPath(), "AirTimeTests", Guid.NewGuid().ToString("N"));
        private readonly MainForm form;

        public MainFormTests()
        {
            // Stored settings are deleted so the form starts from defaults and not from data a
            // previous run chose.
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso");
            if (Directory.Exists(settings))
            {
                Directory.Delete(settings, true);
            }
            MyApplication.Setting = new InitialSetting();
            MyApplication.ScheduleData = new ScheduleData();
            form = new MainForm();
            // The first answer ticks checkBox3 on the licence dialog to choose trial use, and the
            // second closes the message that follows. Pump waits for the title change that marks
            // trial mode.
            TestData.AnswerModals(() => { form.Show(); TestData.Pump(() => form.Text.Contains("（試用中）")); },
                dialog => { TestData.Find<CheckBox>(dialog, "checkBox3").Checked = true; TestData.Click("OK")(dialog); },
                TestData.Click("OK"));
        }

        public void Dispose()
        {
            // Clearing Modified first keeps Close from asking to save, the prompt that
            // ExitAsksToSaveChanges answers itself.
            MyApplication.ScheduleData.Modified = false;
            // The page's managers run on their own timers; the program's end stops them.
            TodaysPage todaysPage = TestData.Field<TodaysPage>(form, "todaysPage");
            TestData.Field<TaskManager>(todaysPage, "taskManager").Stop();
            TestData.Field<BGMManager>(todaysPage, "bgmManager").Stop();
            form.Close();
            form.Dispose();
        }

        private System.Collections.Generic.List<string> Menu(string menuItem, params Action<Form>[] answers)
        {
            // The returned list is what each answered window showed, in order, so tests can check
            // a message by its position.
            return TestData.AnswerModals(() => TestData.Field<ToolStripMenuItem>(form, menuItem).PerformClick(), answers);
        }

        /// <summary>
        /// Fills SaveDataDialog or OpenDataDialog and presses OK.
        /// </summary>
        private static Action<Form> Choose(string dataLocation, string dataFolder)
        {
            return dialog =>
            {
                TestData.Find<TextBox>(dialog, "locationTextBox").Text = dataLocation;
                TextBox folder = TestData.Find<TextBox>(dialog, "folderTextBox");
                // A dialog with a folder text box is filled by typing, and one without it has a
                // list of existing folders to pick from.
                if (folder != null)
                {
                    folder.Text = dataFolder;
                }
                else
                {
                    TestData.Find<ListBox>(dialog, "folderListBox").SelectedItem = dataFolder;
                }
                TestData.Click("OK")(dialog);
            };
        }

        /// <summary>
        /// A data folder with a contents and a chime, saved by the program's own ScheduleData.
        /// </summary>
        private void WriteData(string folder)
        {
            ScheduleData data = new ScheduleData();
            data.ContentsList.Add(new Contents { ContentsCode = 1, ContentsName = "朝の会", StartChimeFileName = "chime.wav" });
            // The data is written under the same Schedule.dat name that the save tests read back,
            // so the open menu finds it in the folder.
            data.Save(Path.Combine(location, folder, "Schedule.dat"));
            Directory.CreateDirectory(Path.Combine(location, folder, "Chime"));
            // The chime file lets save as and backup show that sound files are copied along with
            // the data.
            TestData.WriteWave(Path.Combine(location, folder, "Chime", "chime.wav"), 100);
        }

        [Fact]
        public void NewDataMakesItsFolderAndRefusesOneThatExists()
        {
            Menu("newFileMenu", Choose(location, "店A"));
            Assert.True(Directory.Exists(Path.Combine(location, "店A")));
            // The title ends with the trial marker and then the data folder's name.
            Assert.EndsWith("（試用中） - 店A", form.Text);

            WriteData("店B");
            // Creating data where it already exists is refused with a message that the second OK
            // closes, and the current data folder stays 店A.
            var messages = Menu("newFileMenu", Choose(location, "店B"), TestData.Click("OK"));
            Assert.Equal("このデータは既に存在します", messages[1]);
            Assert.Equal("店A", MyApplication.Setting.DataFolder);
        }

        [Fact]
        public void OpenLoadsTheChosenData()
        {
            WriteData("店B");
            Menu("openFileMenu", Choose(location, "店B"));

            Assert.Equal("朝の会", MyApplication.ScheduleData.ContentsList.Single().ContentsName);
            Assert.EndsWith("店B", form.Text);
        }

        /// <summary>
        /// The program's folder, where the build puts Sample and help. Under the test host
        /// Application.StartupPath is the host's folder, so the sample is copied here by
        /// MainForm's own CopyDirectory, as its first opening does.
        /// </summary>
        private static readonly string programFolder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        [Fact]
        public void TheSampleOpensFromItsCopyUnderDocuments()
        {
            string sample = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "放送名人", "ひまわりマーケット");
            // The private helper is reached by name, so renaming CopyDirectory in MainForm breaks
            // this test.
            TestData.Call(form, "CopyDirectory", Path.Combine(programFolder, "Sample"), sample);

            // The click handler is called directly with the form as sender, and it must open the
            // copy under Documents.
            TestData.Call(form, "openSampleMenu_Click", form, EventArgs.Empty);

            Assert.Equal(sample, MyApplication.Setting.FullDataFolder);
            Assert.True(File.Exists(Path.Combine(sample, "Chime", "chime.wav")));
            Assert.Equal("毎日の放送", MyApplication.ScheduleData.CompositionList.Single().CompositionName);
            // The sample's single BGM entry lists exactly these two music files in this order.
            Assert.Equal(new[] { "music1.wav", "music2.wav" }, MyApplication.ScheduleData.BGMList.Single().PlayList);
            Assert.EndsWith("ひまわりマーケット", form.Text);
        }

        [Fact]
        public void SaveWritesTheChangedData()
        {
            WriteData("店B");
            Menu("openFileMenu", Choose(location, "店B"));
            MyApplication.ScheduleData.ContentsList[0].ContentsName = "帰りの会";
            // Modified is set so the data counts as changed; the save must clear it, as the last
            // assertion checks.
            MyApplication.ScheduleData.Modified = true;

            // The one message is the save confirmation, closed with OK.
            var messages = Menu("saveFileMenu", TestData.Click("OK"));

            Assert.Equal("店Bを保存しました", messages.Single());
            ScheduleData saved = new ScheduleData();
            // Loading the file into a new ScheduleData proves the change reached the disk.
            saved.Load(Path.Combine(location, "店B", "Schedule.dat"));
            Assert.Equal("帰りの会", saved.ContentsList[0].ContentsName);
            Assert.False(MyApplication.ScheduleData.Modified);
        }

        [Fact]
        public void SaveAsCopiesTheDataAndItsSoundsAndSwitchesToThem()
        {
            WriteData("店B");
            Menu("openFileMenu", Choose(location, "店B"));

            Menu("saveAsFileMenu", Choose(location, "店C"), TestData.Click("OK"));

            // Save as switches the program to the new folder and copies the Chime subfolder along
            // with Schedule.dat.
            Assert.Equal("店C", MyApplication.Setting.DataFolder);
            Assert.True(File.Exists(Path.Combine(location, "店C", "Schedule.dat")));
            Assert.True(File.Exists(Path.Combine(location, "店C", "Chime", "chime.wav")));
        }

        [Fact]
        public void BackupIsRefusedOnTheDataItselfAndMadeElsewhere()
        {
            WriteData("店B");
            Menu("openFileMenu", Choose(location, "店B"));

            // A backup onto the data's own location and folder name is refused, and messages[1] is
            // that refusal, shown after the folder dialog.
            var messages = Menu("saveBackupFileMenu", Choose(location, "店B"), TestData.Click("OK"));
            Assert.Equal("データと同じ場所に同じ名前ではバックアップできません", messages[1]);

            string backups = Path.Combine(location, "backup");
            // A backup elsewhere copies the sounds too. Only BackupLocation changes, and the data
            // location stays where the data is.
            Menu("saveBackupFileMenu", Choose(backups, "店B"), TestData.Click("OK"));
            Assert.True(File.Exists(Path.Combine(backups, "店B", "Chime", "chime.wav")));
            Assert.Equal(backups, MyApplication.Setting.BackupLocation);
            Assert.Equal(location, MyApplication.Setting.DataLocation);
        }

        [Fact]
        public void OptionsAreStoredOnOk()
        {
            // The stored -4 shows that the rate box accepts negative values and that OK stores
            // them as given.
            Menu("optionMenu", dialog => { TestData.Find<NumericUpDown>(dialog, "rateNumericUpDown").Value = -4; TestData.Click("OK")(dialog); });

            Assert.Equal(-4, MyApplication.Setting.SpeechRate);
            Assert.True(MyApplication.Setting.Modified);
        }

        [Fact]
        public void TheLicenceMenuStaysInTrialWhenNoDongleIsFound()
        {
            Form first = null, second = null;
            // Answers in order: the licence dialog filled with a licence number, the message that
            // rejects it, the same dialog shown again where trial use is chosen, and a last
            // message.
            var messages = Menu("authenticateMenu",
                dialog =>
                {
                    first = dialog;
                    TestData.Find<CheckBox>(dialog, "checkBox2").Checked = true;
                    TestData.Find<TextBox>(dialog, "licenceNumTextBox").Text = "1111-2222-3333-4444";
                    TestData.Click("OK")(dialog);
                },
                TestData.Click("OK"),
                dialog => { second = dialog; TestData.Find<CheckBox>(dialog, "checkBox3").Checked = true; TestData.Click("OK")(dialog); },
                TestData.Click("OK"));

            Assert.Equal(new[] { "ライセンス認証", "ライセンス番号が違います", "ライセンス認証" }, messages.Take(3));
            // Assert.Same shows that the licence dialog is shown again after the rejection instead
            // of a new one.
            Assert.Same(first, second);
            Assert.False(MyApplication.Authenticated);
            Assert.True(TestData.Field<ToolStripMenuItem>(form, "authenticateMenu").Enabled);
            Assert.Contains("（試用中）", form.Text);
        }

        [Fact]
        public void AboutShowsTheBuildDayFromTheVersion()
        {
            Version version = typeof(MainForm).Assembly.GetName().Version;
            // Build counts days from the base date and Revision counts two-second steps, the
            // scheme of automatic version numbers. The result must fall within the last 30 days,
            // so a stale build fails.
            DateTime built = new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
            Assert.InRange(built, DateTime.Now.AddDays(-30), DateTime.Now.AddMinutes(1));

            var messages = Menu("aboutMenu", TestData.Click("OK"));
            // About shows exactly one message box.
            Assert.Single(messages);
        }

        [Fact]
        public void TheManualLiesBesideTheProgram()
        {
            string manual = Path.Combine(programFolder, "help", "index.html");
            // The manual must sit in the help folder beside the program and carry its title text.
            Assert.Contains("操作説明書", File.ReadAllText(manual));
        }

        [Fact]
        public void ExitAsksToSaveChanges()
        {
            WriteData("店B");
            Menu("openFileMenu", Choose(location, "店B"));
            MyApplication.ScheduleData.ContentsList[0].ContentsName = "帰りの会";
            MyApplication.ScheduleData.Modified = true;

            // Cancel on the save prompt stops the exit and the form stays visible; Yes saves the
            // data and the form closes.
            Menu("exitMenu", TestData.Click("Cancel"));
            Assert.True(form.Visible);
            Menu("exitMenu", TestData.Click("Yes"));
            Assert.False(form.Visible);

            ScheduleData saved = new ScheduleData();
            saved.Load(Path.Combine(location, "店B", "Schedule.dat"));
            Assert.Equal("帰りの会", saved.ContentsList[0].ContentsName);
        }
    }
}
