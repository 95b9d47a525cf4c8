/*
 * Main window of the application. It hosts the tab pages, runs the File, Tools and Help menus, and
 * keeps the shared MyApplication.Setting and MyApplication.ScheduleData in step with what the
 * pages show. Construction writes temporary files and loads the about page. Load then reads the
 * settings and schedule data, and SetPageData pushes the data into the pages and enables the tabs
 * only when a data folder exists. Before any action that replaces, saves or closes the data,
 * SavePageData pulls edits back out of the pages, and SaveModified offers to save pending changes
 * and can cancel the action.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using VallanexLibrary;

namespace AirTime
{
	public class MainForm : Form
	{
		private IContainer components;
		private TabControl tabControl;
		private TabPage contentsTab;
		private TabPage compositionTab;
		private TabPage calenderTab;
		private TabPage todaysTab;
		/// <summary>
		/// Page controls, each docked inside its matching TabPage; SetPageData, SavePageData and
		/// the tab-change handler call into them.
		/// </summary>
		private ContentsPage contentsPage;
		private CompositionPage compositionPage;
		private CalenderPage calenderPage;
		private TodaysPage todaysPage;
		private MenuStrip menuStrip;
		private ToolStripMenuItem FileMenu;
		private ToolStripMenuItem newFileMenu;
		private ToolStripMenuItem openFileMenu;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem saveFileMenu;
		private ToolStripMenuItem saveAsFileMenu;
		private ToolStripMenuItem saveBackupFileMenu;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem exitMenu;
		private ToolStripMenuItem editMenu;
		private ToolStripMenuItem undoMenu;
		private ToolStripMenuItem redoMenu;
		private ToolStripMenuItem toolMenu;
		private ToolStripMenuItem customizeMenu;
		private ToolStripMenuItem optionMenu;
		private ToolStripMenuItem helpMenu;
		private ToolStripMenuItem manualMenu;
		private ToolStripMenuItem homeMenu;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem aboutMenu;
		/// <summary>
		/// The start tab is the one tab SetPageData never disables, so it stays usable when no data
		/// is open.
		/// </summary>
		private TabPage startTab;
		private TabPage soundTab;
		private LinkLabel openSampleLinkLabel;
		private LinkLabel openFileLinkLabel;
		private LinkLabel newFileLinkLabel;
		private SoundPage soundPage;
		private GroupBox groupBox1;
		private TabPage bgmTab;
		private BGMPage bgmPage;
		private ToolStripMenuItem testMenu;
		private ToolStripMenuItem authenticateMenu;
		/// <summary>
		/// Shows the about HTML that the constructor writes to the temp folder.
		/// </summary>
		private WebBrowser webBrowser;
		private Panel panel1;

		public MainForm()
		{
			InitializeComponent();

			// From here on, the title and the overwrite-save menu follow the schedule data's
			// Modified flag through data_ModifyChanged.
			MyApplication.ScheduleData.ModifyChanged += new EventHandler(data_ModifyChanged);
			// System sounds are switched off for the form's lifetime and switched back on in
			// FormClosed.
			SystemSound.SetSystemSoundOff();
			MyApplication.SetMicrophoneMute(true);

			// テンポラリフォルダに「体験版！聴き放題です！」の音声ファイルの書き出し
			Stream st = Properties.Resources.trial;
			// Copies the embedded trial resource into a buffer sized to the stream length, then
			// writes it to trial.wav in the temp folder; FormClosed deletes that file.
			Byte[] byteArray = new Byte[st.Length];
			st.Read(byteArray, 0, byteArray.Length);
			st.Close();
			string fileName = Path.Combine(Path.GetTempPath(), @"trial.wav");
			FileStream fs = new FileStream(fileName, FileMode.Create);
			fs.Write(byteArray, 0, byteArray.Length);
			fs.Close();

			// Assemblyインスタンスを取得
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();

			// Resourceを読み込むStreamを取得
			StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("AirTime.about.html"), Encoding.GetEncoding("shift-jis"));
			// The about page is read as Shift-JIS, written to about.html in the temp folder with
			// the same encoding, and then opened in the browser control by a file URI.
			string aboutHtml = reader.ReadToEnd();
			reader.Close();
			File.WriteAllText(Path.Combine(Path.GetTempPath(), @"about.html"), aboutHtml, Encoding.GetEncoding("shift-jis"));
			webBrowser.Navigate(new Uri(Path.Combine(Path.GetTempPath(), @"about.html")));

			// 祝日設定
			MyApplication.CheckHoliday();
		}

		/// <summary>
		/// Settings must load first, because the data file path passed to the schedule load,
		/// FullDataFileName, comes from them.
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
		{
			MyApplication.Setting.Load();
			MyApplication.SetTextSpeech();
			MyApplication.ScheduleData.Load(MyApplication.Setting.FullDataFileName);

            // If the port cannot be opened, the settings dialog is forced; cancelling it closes
            // the form once Load has returned, without the licence prompt of Shown (Mono
            // disposes a form closed inside Load and then fails to show it).
            if (MyApplication.Setting.OscOperation && !IOControl.Open(MyApplication.Setting.OscPortNum))
            {
                SettingDialog dlg = new SettingDialog(true);
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    Shown -= new EventHandler(authenticateMenu_Click);
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }
            }

			// Reached when OSC is off, when the port opened, or when the settings dialog was
			// confirmed.
			SetPageData();
			todaysPage.ShowStatusBar();
		}

		/// <summary>
		/// Cancelling the close when the user cancels the save prompt or the save fails keeps both
		/// the window and the data; settings are saved only when closing goes ahead.
		/// </summary>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!SaveModified()) {
				e.Cancel = true;
				return;
			}

			MyApplication.Setting.Save();
		}

		void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs only once a close was not cancelled; it releases the port and restores system
			// sounds.
			IOControl.Close();
			SystemSound.SetSystemSoundOn();

			// テンポラリフォルダに「体験版！聴き放題です！」に仕様している一時ファイルの削除
			File.Delete(Path.Combine(Path.GetTempPath(), @"trial.wav"));
		}

		/// <summary>
		/// Every editing page's changes are pulled into the shared data before the selected page
		/// rebuilds its combo boxes or list from that data.
		/// </summary>
		void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			SavePageData();
			TabPage tab = tabControl.SelectedTab;
			if (tab == soundTab) {
				soundPage.SetListView();
			}
			if (tab == contentsTab) {
				contentsPage.SetSoundComboBox();
			}
			if (tab == compositionTab) {
				compositionPage.SetContentsComboBox();
			}
			if (tab == todaysTab) {
				todaysPage.SetData();
			}
		}

		/// <summary>
		/// The title's asterisk and the enabled state of the overwrite-save menu both follow
		/// ScheduleData.Modified.
		/// </summary>
		void data_ModifyChanged(object sender, EventArgs e)
		{
			SetTitle();
			saveFileMenu.Enabled = MyApplication.ScheduleData.Modified;
		}

		/// <summary>
		/// Uses SaveDataDialog mode 0. The chosen folder must not already hold the data file;
		/// location C:\Data with folder Shop is checked as C:\Data\Shop plus DataFileName. Nothing
		/// is written to disk here: the folder is created, the data cleared and the pages refilled.
		/// </summary>
		void newFileMenu_Click(object sender, EventArgs e)
		{
			if (!SaveModified()) {
				return;
			}

			SaveDataDialog dlg = new SaveDataDialog(0);
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}

			string file = Path.Combine(dlg.DataLocation, Path.Combine(dlg.DataFolder, MyApplication.Setting.DataFileName));
			if (File.Exists(file)) {
				ApplicationMessage.ShowErrorMessage("このデータは既に存在します");
				return;
			}

			MyApplication.Setting.DataLocation = dlg.DataLocation;
			MyApplication.Setting.DataFolder = dlg.DataFolder;
			MyApplication.Setting.Modified = true;

			Directory.CreateDirectory(MyApplication.Setting.FullDataFolder);
			MyApplication.ScheduleData.Clear();
			SetPageData();
		}

		/// <summary>
		/// Loads from the folder picked in the dialog. The refill afterwards selects the start tab
		/// if that folder does not exist.
		/// </summary>
		void openFileMenu_Click(object sender, EventArgs e)
		{
			if (!SaveModified()) {
				return;
			}

			OpenDataDialog dlg = new OpenDataDialog();
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}

			MyApplication.Setting.DataLocation = dlg.DataLocation;
			MyApplication.Setting.DataFolder = dlg.DataFolder;
			MyApplication.Setting.Modified = true;
			MyApplication.ScheduleData.Load(MyApplication.Setting.FullDataFileName);
			SetPageData();
		}

		/// <summary>
		/// The sample lives under the user's Personal folder. It is copied from the Sample folder
		/// next to the executable only when its data file is absent, so edits later made to the
		/// sample are kept.
		/// </summary>
		void openSampleMenu_Click(object sender, EventArgs e)
		{
			if (!SaveModified()) {
				return;
			}

			string sampleLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "放送名人");
			string sampleFolder = "ひまわりマーケット";
			string sampleFile = Path.Combine(sampleLocation, Path.Combine(sampleFolder, MyApplication.Setting.DataFileName));

			if (!File.Exists(sampleFile)) {
				Directory.CreateDirectory(sampleLocation);
				string sourcePath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Sample");
				this.CopyDirectory(sourcePath, Path.Combine(sampleLocation, sampleFolder));
			}

			MyApplication.Setting.DataLocation = sampleLocation;
			MyApplication.Setting.DataFolder = sampleFolder;
			MyApplication.Setting.Modified = true;
			MyApplication.ScheduleData.Load(MyApplication.Setting.FullDataFileName);
			SetPageData();
		}

		/// <summary>
		/// Nothing is written unless the data is modified. With no data folder yet, dialog mode 1
		/// asks for one first, and Modified is cleared only after a successful save.
		/// </summary>
		void saveFileMenu_Click(object sender, EventArgs e)
		{
			SavePageData();

			if (!MyApplication.ScheduleData.Modified) {
				return;
			}

			if (MyApplication.Setting.DataFolder == "") {
				SaveDataDialog dlg = new SaveDataDialog(1);
				if (dlg.ShowDialog() != DialogResult.OK) {
					return;
				}

				MyApplication.Setting.DataLocation = dlg.DataLocation;
				MyApplication.Setting.DataFolder = dlg.DataFolder;
				MyApplication.Setting.Modified = true;
			}

			if (MyApplication.ScheduleData.Save(MyApplication.Setting.FullDataFileName)) {
				MessageBox.Show(MyApplication.Setting.DataFolder + "を保存しました");
				MyApplication.ScheduleData.Modified = false;
				SetTitle();
			}
		}

		/// <summary>
		/// Shared by Save As and Save Backup: the sender picks dialog mode 1 or 2 and decides what
		/// happens after the copy.
		/// </summary>
		void saveAsFileMenu_Click(object sender, EventArgs e)
		{
			SavePageData();

			SaveDataDialog dlg = new SaveDataDialog((sender == saveAsFileMenu) ? 1 : 2);

			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}

			// Picking the current location and folder turns Save As into a confirmed overwrite
			// save, and is refused for a backup.
			if (dlg.DataLocation == MyApplication.Setting.DataLocation && dlg.DataFolder == MyApplication.Setting.DataFolder) {
				if (sender == saveAsFileMenu) {
					if (ApplicationMessage.ConfirmExecution("上書き保存しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) {
						return;
					}

					if (MyApplication.ScheduleData.Save(MyApplication.Setting.FullDataFileName)) {
						MessageBox.Show(MyApplication.Setting.DataFolder + "を保存しました");
						MyApplication.ScheduleData.Modified = false;
					}
					return;
				}
				else if (sender == saveBackupFileMenu) {
					ApplicationMessage.ShowErrorMessage("データと同じ場所に同じ名前ではバックアップできません");
					return;
				}
			}

			// An existing target folder needs the user's confirmation; a missing one is created.
			string folder = Path.Combine(dlg.DataLocation, dlg.DataFolder);

			if (Directory.Exists(folder)) {
				if (ApplicationMessage.ConfirmExecution("このデータは既に存在します。上書きしますか？", MessageBoxButtons.YesNo) != DialogResult.Yes) {
					return;
				}
			}
			else {
				Directory.CreateDirectory(folder);
			}

			try {
				// The data file is written first. Only if that succeeds are the Chime, Voice and
				// Music folders copied, each with its own progress dialog.
				if (MyApplication.ScheduleData.Save(Path.Combine(folder, MyApplication.Setting.DataFileName))) {
					string[] folderNameArray = new string[] { "Chime", "Voice", "Music" };
					string[] progressMessageArray = new string[] { "チャイムファイルコピー", "音声ファイルコピー", "BGMファイルコピー" };
					string[] sourceFolderArray = new string[] {
						MyApplication.Setting.FullChimeFolder,
						MyApplication.Setting.FullVoiceFolder,
						MyApplication.Setting.FullMusicFolder,
					};

					// The three arrays are index-aligned: i picks the destination subfolder, the
					// progress text and the source folder together.
					for (int i = 0; i < 3; i++) {
						string destFolder = Path.Combine(folder, folderNameArray[i]);
						Directory.CreateDirectory(destFolder);

						DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceFolderArray[i]);

						// A missing source folder still leaves the empty destination subfolder
						// created above.
						if (sourceDirInfo.Exists) {
							FileInfo[] fileInfoArray = sourceDirInfo.GetFiles("*.*");
							ProgressDialog dlg2 = new ProgressDialog(progressMessageArray[i], 0, fileInfoArray.Length);
							dlg2.Start();
							// The finally block closes the progress dialog even when a copy
							// throws; the outer catch then shows the exception.
							try {
								foreach (FileInfo fileInfo in fileInfoArray) {
									dlg2.Value++;
									// Existing files are overwritten; only the top-level files of
									// the source folder are copied.
									File.Copy(fileInfo.FullName, Path.Combine(destFolder, fileInfo.Name), true);
								}
							} finally {
								dlg2.Close();
							}
						}
					}

					// Save As switches the current data to the new folder and clears Modified. A
					// backup only records its location and leaves the current data where it was.
					if (sender == saveAsFileMenu) {
						MyApplication.Setting.DataLocation = dlg.DataLocation;
						MyApplication.Setting.DataFolder = dlg.DataFolder;
						MyApplication.ScheduleData.Modified = false;
					}
					else {
						MyApplication.Setting.BackupLocation = dlg.DataLocation;
					}

					MessageBox.Show(MyApplication.Setting.DataFolder + "を保存しました");
					MyApplication.Setting.Modified = true;
				}
			} catch (Exception exception) {
				MessageBox.Show("保存できませんでした\n\n" + exception.ToString());
			}
		}

		void exitMenu_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Runs both from the menu and from the Shown event, so the licence prompt appears once the
		/// form is first displayed. After a successful authentication the menu item is disabled and
		/// the trial marker leaves the title.
		/// </summary>
		void authenticateMenu_Click(object sender, EventArgs e)
		{
			MyApplication.UserAuthenticate(this);

			if (MyApplication.Authenticated) {
				authenticateMenu.Enabled = false;
			}

			SetTitle();
		}

		/// <summary>
		/// Only an OK result refreshes the speaker state and status bar on the today page.
		/// </summary>
		void optionMenu_Click(object sender, EventArgs e)
		{
			SettingDialog dlg = new SettingDialog(false);
			if (dlg.ShowDialog() == DialogResult.OK) {
				todaysPage.SwitchSpeakerPower();
				todaysPage.ShowStatusBar();
			}
		}

		void manualMenu_Click(object sender, EventArgs e)
		{
			string manualFile = Path.Combine(System.Windows.Forms.Application.StartupPath, "help", "index.html");
			OpenUrl(new Uri(manualFile).AbsoluteUri);
		}

		void homeMenu_Click(object sender, EventArgs e)
		{
			OpenUrl("http://www.vendor.example/product.html");
		}

		/// <summary>
		/// Hands a URL to the desktop's browser. Elsewhere than Windows this goes through
		/// xdg-open, since Mono's shell-execute cannot start a browser.
		/// </summary>
		static void OpenUrl(string url)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
				System.Diagnostics.Process.Start(url);
			} else {
				System.Diagnostics.Process.Start("xdg-open", url);
			}
		}

		void aboutMenu_Click(object sender, EventArgs e)
		{
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog();
		}

		/// <summary>
		/// Pushes the shared data into the pages, then decides whether data is open: DataFolder
		/// must be non-empty and its full folder must exist. If not, every tab except the start tab
		/// is disabled and the start tab is selected. In both cases overwrite-save starts disabled
		/// until the data changes.
		/// </summary>
		void SetPageData()
		{
			SetTitle();

			contentsPage.SetSoundComboBox();
			contentsPage.SetData();
			compositionPage.SetContentsComboBox();
			compositionPage.SetData();
			bgmPage.SetData();
			todaysPage.SetData();

			bool opend = (MyApplication.Setting.DataFolder != "") && Directory.Exists(MyApplication.Setting.FullDataFolder);
			saveFileMenu.Enabled = false;
			saveAsFileMenu.Enabled = opend;
			saveBackupFileMenu.Enabled = opend;
			foreach (TabPage tab in tabControl.Controls) {
				if (tab != startTab) {
					tab.Enabled = opend;
				}
			}
			tabControl.SelectedTab = opend ? todaysTab : startTab;
		}

		/// <summary>
		/// Rebuilds the title from scratch each call. Modified data in folder Shop without a
		/// licence gives the base name, the trial marker, then " - *Shop".
		/// </summary>
		void SetTitle()
		{
			this.Text = "放送名人";
			if (!MyApplication.Authenticated) {
				this.Text += "（試用中）";
			}
			if (MyApplication.Setting.DataFolder != string.Empty && Directory.Exists(MyApplication.Setting.FullDataFolder)) {
				this.Text += string.Format(" - {0}{1}", MyApplication.ScheduleData.Modified ? "*" : "", MyApplication.Setting.DataFolder);
			}

			this.ShowInTaskbar = true;
		}

		/// <summary>
		/// Returns true when the caller may go on: nothing was modified, the user chose No, or the
		/// save succeeded. Cancel or a failed save returns false. Page edits are pulled in first so
		/// that Modified reflects them.
		/// </summary>
		bool SaveModified()
		{
			SavePageData();

			if (!MyApplication.ScheduleData.Modified) {
				return true;
			}

			DialogResult res = ApplicationMessage.ConfirmExecution("変更を保存しますか？", MessageBoxButtons.YesNoCancel);

			if (res == DialogResult.No) {
				return true;
			}
			if (res != DialogResult.Yes) {
				return false;
			}

			if (!MyApplication.ScheduleData.Save(MyApplication.Setting.FullDataFileName)) {
				return false;
			}
			MyApplication.ScheduleData.Modified = false;
			return true;
		}

		/// <summary>
		/// Flushes four pages: contents, composition, BGM and today.
		/// </summary>
		void SavePageData()
		{
			contentsPage.SaveData();
			compositionPage.SaveData();
			bgmPage.SaveData();
			todaysPage.SaveData();
		}

		/// <summary>
		/// Recursive copy that creates missing folders and overwrites existing files; each
		/// subfolder is copied by calling itself with matching source and destination paths.
		/// </summary>
		void CopyDirectory(string sourcePath, string destPath)
		{
			if (!Directory.Exists(destPath)) {
				Directory.CreateDirectory(destPath);
			}

			foreach (string fromPath in Directory.GetFiles(sourcePath)) {
				string toPath = Path.Combine(destPath, Path.GetFileName(fromPath));
				File.Copy(fromPath, toPath, true);
			}

			foreach (string fromDir in Directory.GetDirectories(sourcePath)) {
				string toDir = Path.Combine(destPath, Path.GetFileName(fromDir));
				this.CopyDirectory(fromDir, toDir);
			}
		}

		void testMenu_Click(object sender, EventArgs e)
		{
			this.Size = new Size(600, 400);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tabs, the start panel and the menus. The start panel's link labels share the
		/// New, Open and sample handlers with the menus, Save As and Save Backup share one handler,
		/// and Shown is hooked to authenticateMenu_Click.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.startTab = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.newFileLinkLabel = new System.Windows.Forms.LinkLabel();
			this.openSampleLinkLabel = new System.Windows.Forms.LinkLabel();
			this.openFileLinkLabel = new System.Windows.Forms.LinkLabel();
			this.soundTab = new System.Windows.Forms.TabPage();
			this.soundPage = new AirTime.SoundPage();
			this.contentsTab = new System.Windows.Forms.TabPage();
			this.contentsPage = new AirTime.ContentsPage();
			this.compositionTab = new System.Windows.Forms.TabPage();
			this.compositionPage = new AirTime.CompositionPage();
			this.calenderTab = new System.Windows.Forms.TabPage();
			this.calenderPage = new AirTime.CalenderPage();
			this.bgmTab = new System.Windows.Forms.TabPage();
			this.bgmPage = new AirTime.BGMPage();
			this.todaysTab = new System.Windows.Forms.TabPage();
			this.todaysPage = new AirTime.TodaysPage();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.newFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveBackupFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.authenticateMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.customizeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.optionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.manualMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.homeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.testMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.undoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.redoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.tabControl.SuspendLayout();
			this.startTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.soundTab.SuspendLayout();
			this.contentsTab.SuspendLayout();
			this.compositionTab.SuspendLayout();
			this.calenderTab.SuspendLayout();
			this.bgmTab.SuspendLayout();
			this.todaysTab.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.startTab);
			this.tabControl.Controls.Add(this.soundTab);
			this.tabControl.Controls.Add(this.contentsTab);
			this.tabControl.Controls.Add(this.compositionTab);
			this.tabControl.Controls.Add(this.calenderTab);
			this.tabControl.Controls.Add(this.bgmTab);
			this.tabControl.Controls.Add(this.todaysTab);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 24);
			this.tabControl.Margin = new System.Windows.Forms.Padding(4);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(792, 542);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// startTab
			// 
			this.startTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.startTab.Controls.Add(this.webBrowser);
			this.startTab.Controls.Add(this.panel1);
			this.startTab.Location = new System.Drawing.Point(4, 25);
			this.startTab.Name = "startTab";
			this.startTab.Size = new System.Drawing.Size(784, 513);
			this.startTab.TabIndex = 4;
			this.startTab.Text = "スタート";
			this.startTab.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.newFileLinkLabel);
			this.groupBox1.Controls.Add(this.openSampleLinkLabel);
			this.groupBox1.Controls.Add(this.openFileLinkLabel);
			this.groupBox1.ForeColor = System.Drawing.Color.Yellow;
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 149);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "はじめよう";
			// 
			// newFileLinkLabel
			// 
			this.newFileLinkLabel.AutoSize = true;
			this.newFileLinkLabel.ForeColor = System.Drawing.Color.DarkOrange;
			this.newFileLinkLabel.LinkColor = System.Drawing.Color.White;
			this.newFileLinkLabel.Location = new System.Drawing.Point(18, 30);
			this.newFileLinkLabel.Name = "newFileLinkLabel";
			this.newFileLinkLabel.Size = new System.Drawing.Size(106, 15);
			this.newFileLinkLabel.TabIndex = 0;
			this.newFileLinkLabel.TabStop = true;
			this.newFileLinkLabel.Text = "データを作成する";
			this.newFileLinkLabel.Click += new System.EventHandler(this.newFileMenu_Click);
			// 
			// openSampleLinkLabel
			// 
			this.openSampleLinkLabel.AutoSize = true;
			this.openSampleLinkLabel.ForeColor = System.Drawing.Color.DarkOrange;
			this.openSampleLinkLabel.LinkColor = System.Drawing.Color.White;
			this.openSampleLinkLabel.Location = new System.Drawing.Point(18, 110);
			this.openSampleLinkLabel.Name = "openSampleLinkLabel";
			this.openSampleLinkLabel.Size = new System.Drawing.Size(121, 15);
			this.openSampleLinkLabel.TabIndex = 2;
			this.openSampleLinkLabel.TabStop = true;
			this.openSampleLinkLabel.Text = "サンプルデータを開く";
			this.openSampleLinkLabel.Click += new System.EventHandler(this.openSampleMenu_Click);
			// 
			// openFileLinkLabel
			// 
			this.openFileLinkLabel.AutoSize = true;
			this.openFileLinkLabel.ForeColor = System.Drawing.Color.DarkOrange;
			this.openFileLinkLabel.LinkColor = System.Drawing.Color.White;
			this.openFileLinkLabel.Location = new System.Drawing.Point(18, 70);
			this.openFileLinkLabel.Name = "openFileLinkLabel";
			this.openFileLinkLabel.Size = new System.Drawing.Size(75, 15);
			this.openFileLinkLabel.TabIndex = 1;
			this.openFileLinkLabel.TabStop = true;
			this.openFileLinkLabel.Text = "データを開く";
			this.openFileLinkLabel.Click += new System.EventHandler(this.openFileMenu_Click);
			// 
			// soundTab
			// 
			this.soundTab.Controls.Add(this.soundPage);
			this.soundTab.Location = new System.Drawing.Point(4, 25);
			this.soundTab.Name = "soundTab";
			this.soundTab.Size = new System.Drawing.Size(784, 513);
			this.soundTab.TabIndex = 6;
			this.soundTab.Text = "音源";
			this.soundTab.UseVisualStyleBackColor = true;
			// 
			// soundPage
			// 
			this.soundPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.soundPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.soundPage.Location = new System.Drawing.Point(0, 0);
			this.soundPage.Margin = new System.Windows.Forms.Padding(4);
			this.soundPage.Name = "soundPage";
			this.soundPage.Size = new System.Drawing.Size(784, 513);
			this.soundPage.TabIndex = 0;
			// 
			// contentsTab
			// 
			this.contentsTab.Controls.Add(this.contentsPage);
			this.contentsTab.Location = new System.Drawing.Point(4, 25);
			this.contentsTab.Margin = new System.Windows.Forms.Padding(4);
			this.contentsTab.Name = "contentsTab";
			this.contentsTab.Padding = new System.Windows.Forms.Padding(4);
			this.contentsTab.Size = new System.Drawing.Size(784, 513);
			this.contentsTab.TabIndex = 0;
			this.contentsTab.Text = "番組";
			this.contentsTab.UseVisualStyleBackColor = true;
			// 
			// contentsPage
			// 
			this.contentsPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentsPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.contentsPage.Location = new System.Drawing.Point(4, 4);
			this.contentsPage.Margin = new System.Windows.Forms.Padding(4);
			this.contentsPage.Name = "contentsPage";
			this.contentsPage.Size = new System.Drawing.Size(776, 505);
			this.contentsPage.TabIndex = 0;
			// 
			// compositionTab
			// 
			this.compositionTab.Controls.Add(this.compositionPage);
			this.compositionTab.Location = new System.Drawing.Point(4, 25);
			this.compositionTab.Margin = new System.Windows.Forms.Padding(4);
			this.compositionTab.Name = "compositionTab";
			this.compositionTab.Padding = new System.Windows.Forms.Padding(4);
			this.compositionTab.Size = new System.Drawing.Size(784, 513);
			this.compositionTab.TabIndex = 1;
			this.compositionTab.Text = "番組編成";
			this.compositionTab.UseVisualStyleBackColor = true;
			// 
			// compositionPage
			// 
			this.compositionPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.compositionPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.compositionPage.Location = new System.Drawing.Point(4, 4);
			this.compositionPage.Margin = new System.Windows.Forms.Padding(4);
			this.compositionPage.Name = "compositionPage";
			this.compositionPage.Size = new System.Drawing.Size(776, 505);
			this.compositionPage.TabIndex = 0;
			// 
			// calenderTab
			// 
			this.calenderTab.Controls.Add(this.calenderPage);
			this.calenderTab.Location = new System.Drawing.Point(4, 25);
			this.calenderTab.Margin = new System.Windows.Forms.Padding(4);
			this.calenderTab.Name = "calenderTab";
			this.calenderTab.Size = new System.Drawing.Size(784, 513);
			this.calenderTab.TabIndex = 2;
			this.calenderTab.Text = "カレンダー";
			this.calenderTab.UseVisualStyleBackColor = true;
			// 
			// calenderPage
			// 
			this.calenderPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calenderPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.calenderPage.Location = new System.Drawing.Point(0, 0);
			this.calenderPage.Margin = new System.Windows.Forms.Padding(4);
			this.calenderPage.Name = "calenderPage";
			this.calenderPage.Size = new System.Drawing.Size(784, 513);
			this.calenderPage.TabIndex = 0;
			// 
			// bgmTab
			// 
			this.bgmTab.Controls.Add(this.bgmPage);
			this.bgmTab.Location = new System.Drawing.Point(4, 25);
			this.bgmTab.Margin = new System.Windows.Forms.Padding(4);
			this.bgmTab.Name = "bgmTab";
			this.bgmTab.Padding = new System.Windows.Forms.Padding(4);
			this.bgmTab.Size = new System.Drawing.Size(784, 513);
			this.bgmTab.TabIndex = 7;
			this.bgmTab.Text = "BGM";
			this.bgmTab.UseVisualStyleBackColor = true;
			// 
			// bgmPage
			// 
			this.bgmPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bgmPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bgmPage.Location = new System.Drawing.Point(4, 4);
			this.bgmPage.Margin = new System.Windows.Forms.Padding(4);
			this.bgmPage.Name = "bgmPage";
			this.bgmPage.Size = new System.Drawing.Size(776, 505);
			this.bgmPage.TabIndex = 0;
			// 
			// todaysTab
			// 
			this.todaysTab.Controls.Add(this.todaysPage);
			this.todaysTab.Location = new System.Drawing.Point(4, 25);
			this.todaysTab.Margin = new System.Windows.Forms.Padding(4);
			this.todaysTab.Name = "todaysTab";
			this.todaysTab.Size = new System.Drawing.Size(784, 513);
			this.todaysTab.TabIndex = 3;
			this.todaysTab.Text = "今日の放送";
			this.todaysTab.UseVisualStyleBackColor = true;
			// 
			// todaysPage
			// 
			this.todaysPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.todaysPage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.todaysPage.Location = new System.Drawing.Point(0, 0);
			this.todaysPage.Margin = new System.Windows.Forms.Padding(4);
			this.todaysPage.Name = "todaysPage";
			this.todaysPage.Size = new System.Drawing.Size(784, 513);
			this.todaysPage.TabIndex = 0;
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.toolMenu,
            this.helpMenu,
            this.editMenu});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(792, 24);
			this.menuStrip.TabIndex = 3;
			this.menuStrip.Text = "menuStrip1";
			// 
			// FileMenu
			// 
			this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileMenu,
            this.openFileMenu,
            this.toolStripSeparator1,
            this.saveFileMenu,
            this.saveAsFileMenu,
            this.saveBackupFileMenu,
            this.toolStripSeparator2,
            this.exitMenu});
			this.FileMenu.Name = "FileMenu";
			this.FileMenu.Size = new System.Drawing.Size(67, 20);
			this.FileMenu.Text = "ファイル(&F)";
			// 
			// newFileMenu
			// 
			this.newFileMenu.Image = ((System.Drawing.Image)(resources.GetObject("newFileMenu.Image")));
			this.newFileMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newFileMenu.Name = "newFileMenu";
			this.newFileMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newFileMenu.Size = new System.Drawing.Size(192, 22);
			this.newFileMenu.Text = "新規作成(&N)";
			this.newFileMenu.Click += new System.EventHandler(this.newFileMenu_Click);
			// 
			// openFileMenu
			// 
			this.openFileMenu.Image = ((System.Drawing.Image)(resources.GetObject("openFileMenu.Image")));
			this.openFileMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openFileMenu.Name = "openFileMenu";
			this.openFileMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openFileMenu.Size = new System.Drawing.Size(192, 22);
			this.openFileMenu.Text = "開く(&O)";
			this.openFileMenu.Click += new System.EventHandler(this.openFileMenu_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
			// 
			// saveFileMenu
			// 
			this.saveFileMenu.Image = ((System.Drawing.Image)(resources.GetObject("saveFileMenu.Image")));
			this.saveFileMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveFileMenu.Name = "saveFileMenu";
			this.saveFileMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveFileMenu.Size = new System.Drawing.Size(192, 22);
			this.saveFileMenu.Text = "上書き保存(&S)";
			this.saveFileMenu.Click += new System.EventHandler(this.saveFileMenu_Click);
			// 
			// saveAsFileMenu
			// 
			this.saveAsFileMenu.Name = "saveAsFileMenu";
			this.saveAsFileMenu.Size = new System.Drawing.Size(192, 22);
			this.saveAsFileMenu.Text = "名前を付けて保存(&A)";
			this.saveAsFileMenu.Click += new System.EventHandler(this.saveAsFileMenu_Click);
			// 
			// saveBackupFileMenu
			// 
			this.saveBackupFileMenu.Name = "saveBackupFileMenu";
			this.saveBackupFileMenu.Size = new System.Drawing.Size(192, 22);
			this.saveBackupFileMenu.Text = "バックアップとして保存(&B)";
			this.saveBackupFileMenu.Click += new System.EventHandler(this.saveAsFileMenu_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
			// 
			// exitMenu
			// 
			this.exitMenu.Name = "exitMenu";
			this.exitMenu.Size = new System.Drawing.Size(192, 22);
			this.exitMenu.Text = "終了(&X)";
			this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
			// 
			// toolMenu
			// 
			this.toolMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.authenticateMenu,
            this.customizeMenu,
            this.optionMenu});
			this.toolMenu.Name = "toolMenu";
			this.toolMenu.Size = new System.Drawing.Size(60, 20);
			this.toolMenu.Text = "ツール(&T)";
			// 
			// authenticateMenu
			// 
			this.authenticateMenu.Name = "authenticateMenu";
			this.authenticateMenu.Size = new System.Drawing.Size(157, 22);
			this.authenticateMenu.Text = "ライセンス認証(&L)";
			this.authenticateMenu.Click += new System.EventHandler(this.authenticateMenu_Click);
			// 
			// customizeMenu
			// 
			this.customizeMenu.Name = "customizeMenu";
			this.customizeMenu.Size = new System.Drawing.Size(157, 22);
			this.customizeMenu.Text = "カスタマイズ(&C)";
			this.customizeMenu.Visible = false;
			// 
			// optionMenu
			// 
			this.optionMenu.Name = "optionMenu";
			this.optionMenu.Size = new System.Drawing.Size(157, 22);
			this.optionMenu.Text = "オプション(&O)";
			this.optionMenu.Click += new System.EventHandler(this.optionMenu_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualMenu,
            this.homeMenu,
            this.toolStripSeparator7,
            this.testMenu,
            this.aboutMenu});
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new System.Drawing.Size(65, 20);
			this.helpMenu.Text = "ヘルプ(&H)";
			// 
			// manualMenu
			// 
			this.manualMenu.Name = "manualMenu";
			this.manualMenu.Size = new System.Drawing.Size(167, 22);
			this.manualMenu.Text = "操作説明書(&M)";
			this.manualMenu.Click += new System.EventHandler(this.manualMenu_Click);
			// 
			// homeMenu
			// 
			this.homeMenu.Name = "homeMenu";
			this.homeMenu.Size = new System.Drawing.Size(167, 22);
			this.homeMenu.Text = "ホームページ(&P)";
			this.homeMenu.Click += new System.EventHandler(this.homeMenu_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(164, 6);
			// 
			// testMenu
			// 
			this.testMenu.Name = "testMenu";
			this.testMenu.Size = new System.Drawing.Size(167, 22);
			this.testMenu.Text = "テスト(&T)";
			this.testMenu.Visible = false;
			this.testMenu.Click += new System.EventHandler(this.testMenu_Click);
			// 
			// aboutMenu
			// 
			this.aboutMenu.Name = "aboutMenu";
			this.aboutMenu.Size = new System.Drawing.Size(167, 22);
			this.aboutMenu.Text = "バージョン情報(&A)...";
			this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
			// 
			// editMenu
			// 
			this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMenu,
            this.redoMenu});
			this.editMenu.Name = "editMenu";
			this.editMenu.Size = new System.Drawing.Size(57, 20);
			this.editMenu.Text = "編集(&E)";
			this.editMenu.Visible = false;
			// 
			// undoMenu
			// 
			this.undoMenu.Name = "undoMenu";
			this.undoMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoMenu.Size = new System.Drawing.Size(173, 22);
			this.undoMenu.Text = "元に戻す(&U)";
			// 
			// redoMenu
			// 
			this.redoMenu.Name = "redoMenu";
			this.redoMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoMenu.Size = new System.Drawing.Size(173, 22);
			this.redoMenu.Text = "やり直し(&R)";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightSlateGray;
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(234, 513);
			this.panel1.TabIndex = 5;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(234, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(550, 513);
			this.webBrowser.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.menuStrip);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "MainForm";
			this.Text = "放送名人";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Shown += new System.EventHandler(this.authenticateMenu_Click);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabControl.ResumeLayout(false);
			this.startTab.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.soundTab.ResumeLayout(false);
			this.contentsTab.ResumeLayout(false);
			this.compositionTab.ResumeLayout(false);
			this.calenderTab.ResumeLayout(false);
			this.bgmTab.ResumeLayout(false);
			this.todaysTab.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
