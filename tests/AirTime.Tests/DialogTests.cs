/*
 * Tests OpenDataDialog's folder listing and SettingDialog's handling of OK, including the case
 * where the external-device port cannot open. Each test first calls NewDataFolder so that
 * MyApplication.Setting and ScheduleData point at a fresh folder, and the dialogs read and write
 * those shared objects. Dialogs and message boxes are answered in the order the answers are passed
 * to AnswerModals. Its returned list holds what each answered window showed, and the tests index
 * into it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AirTime;
using Xunit;

namespace AirTime.Tests
{
    public class DialogTests
    {
        [Fact]
        public void OpenDataDialogListsOnlyFoldersThatHoldTheDataFile()
        {
            // The data location is the data folder's parent. Only after Save does the data folder
            // hold the data file, while the empty sibling folder never does.
            string location = Directory.GetParent(TestData.NewDataFolder()).FullName;
            MyApplication.ScheduleData.Save(MyApplication.Setting.FullDataFileName);
            Directory.CreateDirectory(Path.Combine(location, "empty"));

            OpenDataDialog dlg = new OpenDataDialog();
            ListBox list = TestData.Find<ListBox>(dlg, "folderListBox");

            // Only the folder holding the data file is listed, so the empty folder must be left
            // out.
            Assert.Equal(new[] { "data" }, list.Items.Cast<string>());
            Assert.Equal(location, dlg.DataLocation);
        }

        [Fact]
        public void SettingDialogStoresItsValuesOnOk()
        {
            TestData.NewDataFolder();
            MyApplication.SetTextSpeech();
            SettingDialog dlg = new SettingDialog(false);
            TestData.Find<NumericUpDown>(dlg, "rateNumericUpDown").Value = 3;
            TestData.Find<NumericUpDown>(dlg, "ratioNumericUpDown").Value = 1.5m;
            TestData.Find<NumericUpDown>(dlg, "previousNumericUpDown").Value = 20;

            DialogResult result = DialogResult.None;
            // ShowDialog blocks, so the OK press is handed over as a modal answer around the call.
            TestData.AnswerModals(() => result = dlg.ShowDialog(), TestData.Click("OK"));

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(3, MyApplication.Setting.SpeechRate);
            Assert.Equal(1.5m, MyApplication.Setting.SpeechVolumeRatio);
            Assert.Equal(20, MyApplication.Setting.OscPreviousTime);
            Assert.False(MyApplication.Setting.OscOperation);
            Assert.True(MyApplication.Setting.Modified);
        }

        [Fact]
        public void SettingDialogStaysOpenWhenThePortDoesNotOpen()
        {
            TestData.NewDataFolder();
            // The stored port 3 must survive the failed attempt, as the last assertion checks.
            MyApplication.Setting.OscPortNum = 3;
            SettingDialog dlg = new SettingDialog(true);
            TestData.Find<CheckBox>(dlg, "oscCheckBox").Checked = true;
            TestData.Find<NumericUpDown>(dlg, "portNumericUpDown").Value = 250;

            DialogResult result = DialogResult.None;
            // Answers in order: OK on the settings dialog, OK on the port error, then Cancel when
            // the settings dialog appears again. messages[2] being the dialog's title shows that
            // it reappeared instead of closing.
            var messages = TestData.AnswerModals(() => result = dlg.ShowDialog(),
                TestData.Click("OK"), TestData.Click("OK"), TestData.Click("キャンセル"));

            Assert.Equal(DialogResult.Cancel, result);
            Assert.StartsWith("外部機器制御用ポートが使用できません", messages[1]);
            Assert.Equal("オプション", messages[2]);
            // A port that does not open leaves OscOperation off and the stored port unchanged.
            Assert.False(MyApplication.Setting.OscOperation);
            Assert.Equal(3, MyApplication.Setting.OscPortNum);
        }

        [Fact]
        public void CancelOnTheForcedOptionsDialogClosesTheMainForm()
        {
            TestData.NewDataFolder();
            // Stored settings turn on the device control with port 250, which the previous test
            // shows cannot be opened, so starting the main form meets the port error and then the
            // options dialog.
            MyApplication.Setting.OscOperation = true;
            MyApplication.Setting.OscPortNum = 250;
            MyApplication.Setting.Modified = true;
            MyApplication.Setting.Save();
            MainForm form = new MainForm();
            TodaysPage todaysPage = TestData.Field<TodaysPage>(form, "todaysPage");
            try
            {
                // Pump keeps messages flowing until the form is disposed, so the start-up error
                // and the options dialog can both be answered.
                var messages = TestData.AnswerModals(() => { form.Show(); TestData.Pump(() => form.IsDisposed); },
                    TestData.Click("OK"), TestData.Click("キャンセル"));

                Assert.True(form.IsDisposed);
                Assert.Equal("オプション", messages[1]);
            }
            finally
            {
                // The page's managers are stopped in finally so that a failed assertion does not
                // leave their timers running. The settings folder under ApplicationData is deleted
                // so later tests start without these stored settings.
                TestData.Field<TaskManager>(todaysPage, "taskManager").Stop();
                TestData.Field<BGMManager>(todaysPage, "bgmManager").Stop();
                Directory.Delete(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Contoso"), true);
            }
        }
    }
}
