/*
 * Edits the list of broadcast programs. Each program is a start chime, a voice file and an end
 * chime, each with blank seconds and a volume, plus usage, priority, a late policy and display
 * colors. The page hands its list view, edit panel, command buttons and menu items to
 * ListViewEditControl. It then overrides the hooks that draw a row, load a record into the edit
 * controls, and check, compare and read back the edited values. SetData fills the list from
 * MyApplication.ScheduleData, SaveData writes it back, and SetSoundComboBox fills the three file
 * lists from the chime and voice folders. The nowSetting flag is shared between the loaders and
 * the change handlers so that changes made from code neither rename the program nor recompute its
 * total time, while playingKind ties the preview buttons to one SoundPlayer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
	/// <summary>
	/// The class itself keeps the list of records through the base class; the only state of its own
	/// is the editing controls, the preview player and two flags.
	/// </summary>
	public class ContentsPage : ListViewEditControl
	{
		/// <summary>
		/// Set just before each PlayFile or PlayContents call and reset only in
		/// soundPlayer_PlayEnd. A button whose kind equals this value acts as a stop button; any
		/// other button stops the current sound and starts its own.
		/// </summary>
		private int playingKind = -1; // -1=停止中 0=開始チャイム再生中 1=音声再生中 2=終了チャイム再生中 9=番組試聴中
		/// <summary>
		/// A single player is shared by the three clip buttons and the test button, and every start
		/// first calls Stop on it.
		/// </summary>
		private SoundPlayer soundPlayer;
		/// <summary>
		/// Swapped into the preview buttons: the stop icon goes in when a sound starts, and the
		/// play icon comes back in soundPlayer_PlayEnd.
		/// </summary>
		private Bitmap playBitmap;
		private Bitmap stopBitmap;
		/// <summary>
		/// True while SetEditData or SetSoundComboBox changes controls from code.
		/// executeTimeChanged and the voice combo handler check it and skip their work while it is
		/// set.
		/// </summary>
		private bool nowSetting;

		private IContainer components;
		private Panel entryPanel;
		private ListView listView;
		private ColumnHeader columnHeader1;
		private Label entryTitleLabel;
		private ColumnHeader columnHeader2;
		private Panel commandPanel;
		private Button deleteButton;
		private Button insertButton;
		private Button addButton;
		private Button downButton;
		private Button upButton;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem addMenuItem;
		private ToolStripMenuItem insertMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem upMenuItem;
		private ToolStripMenuItem downMenuItem;
		private ToolStripMenuItem deleteMenuItem;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private Panel editPanel;
		private Button entryButton;
		private GroupBox contentsNameGroupBox;
		private TextBox contentsNameTextBox;
		private GroupBox colorGroupBox;
		private Button backColorButton;
		private Button foreColoreButton;
		private Label sampleLabel;
		private GroupBox fileGroupBox;
		private Label endChimeBlankSecondLabel;
		private Label endChimeBlankLabel;
		private NumericUpDown endChimeBlankNumericUpDown;
		private Label voiceBlankSecondLabel;
		private Label voiceBlankLabel;
		private NumericUpDown voiceBlankNumericUpDown;
		private Label startChimeBlankSecondLabel;
		private Label startChimeBlankLabel;
		private NumericUpDown startChimeBlankNumericUpDown;
		private Button endChimeButton;
		private ComboBox endChimeComboBox;
		private Label endChimeLabel;
		private Button voiceButton;
		private Button startChimeButton;
		private ComboBox voiceComboBox;
		private ComboBox startChimeComboBox;
		private Label voiceLabel;
		private Label startChimeLabel;
		private Button testButton;
		private GroupBox priorityGroupBox;
		private NumericUpDown priorityNumericUpDown;
		private Label priorityLabel;
		private RadioButton allowLateRadioButton1;
		private RadioButton allowLateRadioButton2;
		private Label executeTimeLabel;
		private GroupBox usageGroupBox;
		private RadioButton usageRadioButton2;
		private RadioButton usageRadioButton1;
		private RadioButton usageRadioButton3;
		private ColumnHeader columnHeader5;
		private NumericUpDown endChimeVolumeNumericUpDown;
		private NumericUpDown voiceVolumeNumericUpDown;
		private NumericUpDown startChimeVolumeNumericUpDown;
		private Label volumeLabel;
		private Label copyLabel;

		/// <summary>
		/// Builds the designer controls, passes them to the base class through its properties, then
		/// creates the preview player and its icons.
		/// </summary>
		public ContentsPage()
		{
			InitializeComponent ();

			// この値は必ず設定してください
			ListView = listView;
			EditPanel = editPanel;
			AddMenuItem = addMenuItem;
			InsertMenuItem = insertMenuItem;
			DeleteMenuItem = deleteMenuItem;
			UpMenuItem = upMenuItem;
			DownMenuItem = downMenuItem;
			AddButton = addButton;
			InsertButton = insertButton;
			DeleteButton = deleteButton;
			UpButton = upButton;
			DownButton = downButton;
			EntryButton = entryButton;
			AutoSort = false;

			// The PlayEnd subscription is the only path that restores the button icons and clears
			// playingKind after a preview ends.
			soundPlayer = new SoundPlayer ();
			soundPlayer.PlayEnd += new EventHandler (soundPlayer_PlayEnd);
			// Bitmap(Type, string) reads a manifest resource in the namespace of this type, so
			// both PNG files must be embedded beside this class.
			playBitmap = new Bitmap (GetType (), "play-16x16.png");
			stopBitmap = new Bitmap (GetType (), "stop-16x16.png");
		}

		/// <summary>
		/// Gives the copy label a link-style hover: orange while the pointer is over it, and the
		/// designer's blue again on leave.
		/// </summary>
		private void copyLabel_MouseEnter (object sender, EventArgs e)
		{
			copyLabel.ForeColor = Color.FromArgb (255, 128, 0);
		}

		private void copyLabel_MouseLeave (object sender, EventArgs e)
		{
			copyLabel.ForeColor = Color.Blue;
		}

		/// <summary>
		/// Copies the voice file name, without folder or extension, into the program name:
		/// "news.wav" gives "news", and an empty voice text gives an empty name. The name box's
		/// TextChanged handler then re-checks the entry button.
		/// </summary>
		private void copyLabel_Click (object sender, EventArgs e)
		{
			contentsNameTextBox.Text = Path.GetFileNameWithoutExtension (voiceComboBox.Text);
		}

		/// <summary>
		/// The entry button depends on both the name and the voice file, so every edit of the name
		/// re-evaluates it.
		/// </summary>
		private void contentsNameTextBox_TextChanged (object sender, EventArgs e)
		{
			SetEntryButtonEnabled ();
		}

		/// <summary>
		/// The play button is enabled only while a file is chosen; the empty first item leaves it
		/// disabled. The total is recomputed unless a load is in progress.
		/// </summary>
		private void startChimeComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			startChimeButton.Enabled = (startChimeComboBox.Text != "");
			executeTimeChanged (this, EventArgs.Empty);
		}

		private void voiceComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			// The entry and play button states are updated even during a load, so a freshly loaded
			// record shows the correct enabled state.
			SetEntryButtonEnabled ();
			voiceButton.Enabled = (voiceComboBox.Text != "");
			// While a record is being loaded, the rest must not run. Otherwise setting the voice
			// text would overwrite the loaded program name with the file name.
			if (nowSetting) {
				return;
			}

			executeTimeChanged (this, EventArgs.Empty);

			// Choosing a real file names the program after it and replaces any typed name.
			// Choosing the empty item leaves the name as it is.
			if (voiceComboBox.Text != "") {
				contentsNameTextBox.Text = Path.GetFileNameWithoutExtension (voiceComboBox.Text);
			}
		}

		/// <summary>
		/// Same as the start chime handler, for the end chime's play button and the total.
		/// </summary>
		private void endChimeComboBox_SelectedIndexChanged (object sender, EventArgs e)
		{
			endChimeButton.Enabled = (endChimeComboBox.Text != "");
			executeTimeChanged (this, EventArgs.Empty);
		}

		/// <summary>
		/// Works as a toggle. If the start chime is already the current sound, this only stops it
		/// and leaves the icon and playingKind to soundPlayer_PlayEnd. Otherwise it stops whatever
		/// is playing, marks kind 0 and plays the file from the chime folder, passing the global
		/// on-air volume and this row's volume.
		/// </summary>
		private void startChimeButton_Click (object sender, EventArgs e)
		{
			if (playingKind == 0) {
				soundPlayer.Stop ();
			} else {
				soundPlayer.Stop ();
				playingKind = 0;
				startChimeButton.Image = stopBitmap;

				soundPlayer.PlayFile (
					Path.Combine (MyApplication.Setting.FullChimeFolder, startChimeComboBox.Text),
					MyApplication.Setting.OnAirVolume, (int)startChimeVolumeNumericUpDown.Value);
			}
		}

		/// <summary>
		/// Same toggle as the start chime, with kind 1 and the file taken from the voice folder
		/// instead of the chime folder.
		/// </summary>
		private void voiceButton_Click (object sender, EventArgs e)
		{
			if (playingKind == 1) {
				soundPlayer.Stop ();
			} else {
				soundPlayer.Stop ();
				playingKind = 1;
				voiceButton.Image = stopBitmap;
                soundPlayer.PlayFile (
					Path.Combine (MyApplication.Setting.FullVoiceFolder, voiceComboBox.Text),
                    MyApplication.Setting.OnAirVolume, (int)voiceVolumeNumericUpDown.Value);
            }
		}

		/// <summary>
		/// Same toggle with kind 2; the end chime is also read from the chime folder.
		/// </summary>
		private void endChimeButton_Click (object sender, EventArgs e)
		{
			if (playingKind == 2) {
				soundPlayer.Stop ();
			} else {
				soundPlayer.Stop ();
				playingKind = 2;
				endChimeButton.Image = stopBitmap;

				soundPlayer.PlayFile (
					Path.Combine (MyApplication.Setting.FullChimeFolder, endChimeComboBox.Text),
					MyApplication.Setting.OnAirVolume, (int)endChimeVolumeNumericUpDown.Value);
			}
		}

		/// <summary>
		/// Sums, for the start chime, the voice and the end chime in that order, the value
		/// MyApplication.GetPlayTime returns for the file in its folder plus the blank seconds
		/// after it. For example, returns of 5, 30 and 4 with blanks of 2, 1 and 0 give 42, which
		/// is shown in the label and stored in its Tag. Wired to all three combo handlers and
		/// directly to the three blank up-downs.
		/// </summary>
		private void executeTimeChanged (object sender, EventArgs e)
		{
			if (nowSetting) {
				return;
			}

			// The chime folder appears twice because both chimes come from it. The three arrays
			// are matched by index, so their order must stay start, voice, end.
			string[] folders = new string[] {
				MyApplication.Setting.FullChimeFolder,
				MyApplication.Setting.FullVoiceFolder,
				MyApplication.Setting.FullChimeFolder
			};

			string[] files = new string[] {
				startChimeComboBox.Text,
				voiceComboBox.Text,
				endChimeComboBox.Text
			};

			NumericUpDown[] blanks = new NumericUpDown[] {
				startChimeBlankNumericUpDown,
				voiceBlankNumericUpDown,
				endChimeBlankNumericUpDown
			};

			// An empty file name still goes through GetPlayTime; only the blank seconds are
			// certain to add to the total.
			int total = 0;

			for (int ix = 0 ; ix < 3 ; ix++) {
				total += MyApplication.GetPlayTime (folders [ix], files [ix]);
				total += (int)blanks [ix].Value;
			}

			executeTimeLabel.Text = string.Format ("合計時間 {0} 秒", total);
			// The Tag holds the int that GetEditData and EditDataIsModified read back with an
			// (int) cast; the label text is for display only.
			executeTimeLabel.Tag = total;
		}

		/// <summary>
		/// Offers the colors already used in the schedule as custom colors. On OK the sample label
		/// takes the new text color, and that label is where the choice is kept until GetEditData
		/// reads it; Cancel leaves it unchanged.
		/// </summary>
		private void foreColoreButton_Click (object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog ();
			dialog.Color = sampleLabel.ForeColor;
			dialog.CustomColors = MyApplication.ScheduleData.GetUsedColors ();

			if (dialog.ShowDialog () == DialogResult.OK) {
				sampleLabel.ForeColor = dialog.Color;
			}
		}

		/// <summary>
		/// Same as the text color button, for the sample label's background color.
		/// </summary>
		private void backColorButton_Click (object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog ();
			dialog.Color = sampleLabel.BackColor;
			dialog.CustomColors = MyApplication.ScheduleData.GetUsedColors ();

			if (dialog.ShowDialog () == DialogResult.OK) {
				sampleLabel.BackColor = dialog.Color;
			}
		}

		/// <summary>
		/// Previews the whole program from the current, unsaved control values. If a full preview
		/// is already running (kind 9), this only stops it.
		/// </summary>
		private void testButton_Click (object sender, EventArgs e)
		{
			if (playingKind == 9) {
				soundPlayer.Stop ();
			} else {
				soundPlayer.Stop ();
				// Only the file, volume and blank fields are copied into this temporary Contents.
				// It gets no ContentsCode, so previewing never advances LastContentsCode.
				Contents contents = new Contents ();
				contents.StartChimeFileName = startChimeComboBox.Text;
				contents.StartChimeVolume = (int)startChimeVolumeNumericUpDown.Value;
				contents.StartChimeBlank = (int)startChimeBlankNumericUpDown.Value;
				contents.VoiceFileName = voiceComboBox.Text;
				contents.VoiceVolume = (int)voiceVolumeNumericUpDown.Value;
				contents.VoiceBlank = (int)voiceBlankNumericUpDown.Value;
				contents.EndChimeFileName = endChimeComboBox.Text;
				contents.EndChimeVolume = (int)endChimeVolumeNumericUpDown.Value;
				contents.EndChimeBlank = (int)endChimeBlankNumericUpDown.Value;

				playingKind = 9;
				testButton.Image = stopBitmap;
				// The caption changes to stop here and goes back to the preview caption in
				// soundPlayer_PlayEnd.
				testButton.Text = "停止";
				soundPlayer.PlayContents (contents, MyApplication.Setting.OnAirVolume);
			}
		}

		/// <summary>
		/// Resets all four buttons, not only the one that was playing, and returns playingKind to
		/// -1 so that the next press of any button starts a sound.
		/// </summary>
		private void soundPlayer_PlayEnd (object sender, EventArgs e)
		{
			playingKind = -1;
			startChimeButton.Image = playBitmap;
			voiceButton.Image = playBitmap;
			endChimeButton.Image = playBitmap;
			testButton.Image = playBitmap;
			testButton.Text = "試聴";
		}

		/// <summary>
		/// Fills the five cells of a list row; indices 0 to 4 follow the column headers added in
		/// InitializeComponent. A null record blanks all five cells.
		/// </summary>
		protected override void SetListViewItemString (ListViewItem item, object obj)
		{
			Contents contents = (Contents)obj;

			if (contents == null) {
				item.SubItems [0].Text = "";
				item.SubItems [1].Text = "";
				item.SubItems [2].Text = "";
				item.SubItems [3].Text = "";
				item.SubItems [4].Text = "";
				return;
			}

			item.SubItems [0].Text = contents.ContentsName;
			// Usage 0 and 1 each get their own label, and any other value, including 2, shows the
			// third label.
			item.SubItems [1].Text = (contents.Usage == 0 ? "定時" : (contents.Usage == 1 ? "臨時" : "緊急"));
			item.SubItems [2].Text = contents.StartChimeFileName;
			item.SubItems [3].Text = contents.VoiceFileName;
			item.SubItems [4].Text = contents.EndChimeFileName;
		}

		/// <summary>
		/// Loads one record, or defaults when obj is null, into the edit controls. nowSetting is
		/// held true for the whole load so the TextChanged, SelectedIndexChanged and ValueChanged
		/// handlers don't recompute the time or rename the program. It must be cleared on both
		/// return paths.
		/// </summary>
		protected override void SetEditData (object obj)
		{
			nowSetting = true;

			// Defaults for a new record: the first usage, volume 50, no blanks, no files, priority
			// 0, the run-later option, and black text on white. Tag is set to 0 so that later
			// (int) casts of it succeed.
			if (obj == null) {
				contentsNameTextBox.Text = "";
				usageRadioButton1.Checked = true;
				usageRadioButton2.Checked = false;
				usageRadioButton3.Checked = false;
				// SelectedIndex -1 clears the selection, and the combo handlers then disable the
				// play buttons.
				startChimeComboBox.SelectedIndex = -1;
				startChimeVolumeNumericUpDown.Value = 50;
				startChimeBlankNumericUpDown.Value = 0;
				voiceComboBox.SelectedIndex = -1;
				voiceVolumeNumericUpDown.Value = 50;
				voiceBlankNumericUpDown.Value = 0;
				endChimeComboBox.SelectedIndex = -1;
				endChimeVolumeNumericUpDown.Value = 50;
				endChimeBlankNumericUpDown.Value = 0;
				executeTimeLabel.Text = "";
				executeTimeLabel.Tag = 0;
				priorityNumericUpDown.Value = 0;
				allowLateRadioButton1.Checked = true;
				allowLateRadioButton2.Checked = false;
				sampleLabel.ForeColor = Color.Black;
				sampleLabel.BackColor = Color.White;
				nowSetting = false;
				return;
			}

			Contents contents = (Contents)obj;

			contentsNameTextBox.Text = contents.ContentsName;
			// Exactly one usage button ends up checked only for usage 0, 1 or 2. Any other value
			// leaves all three unchecked, which GetEditData then reads back as 0.
			usageRadioButton1.Checked = (contents.Usage == 0);
			usageRadioButton2.Checked = (contents.Usage == 1);
			usageRadioButton3.Checked = (contents.Usage == 2);
			// Setting the combo texts raises SelectedIndexChanged. The handlers still update their
			// play-button state, while the time recalculation stays blocked by nowSetting.
			startChimeComboBox.Text = contents.StartChimeFileName;
			// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside Minimum
			// and Maximum, so stored volumes must be 0 to 99 and blanks 0 to 60.
			startChimeVolumeNumericUpDown.Value = contents.StartChimeVolume;
			startChimeBlankNumericUpDown.Value = contents.StartChimeBlank;
			voiceComboBox.Text = contents.VoiceFileName;
			voiceVolumeNumericUpDown.Value = contents.VoiceVolume;
			voiceBlankNumericUpDown.Value = contents.VoiceBlank;
			endChimeComboBox.Text = contents.EndChimeFileName;
			endChimeVolumeNumericUpDown.Value = contents.EndChimeVolume;
			endChimeBlankNumericUpDown.Value = contents.EndChimeBlank;
			// The stored total is shown as it is, not recomputed, because executeTimeChanged is
			// blocked during the load. If a file's length changes on disk, the old total stays
			// until a file or blank is edited.
			executeTimeLabel.Text = string.Format ("合計時間 {0} 秒", contents.ExecuteTime);
			executeTimeLabel.Tag = contents.ExecuteTime;
			// Priority has the same limit: the stored value must be 0 to 99 or the assignment
			// throws.
			priorityNumericUpDown.Value = contents.Priority;
			// True checks the run-later button and false checks the cancel button, so the two
			// always disagree after a load.
			allowLateRadioButton1.Checked = contents.AllowLate;
			allowLateRadioButton2.Checked = !contents.AllowLate;

			sampleLabel.ForeColor = contents.ForeColor;
			sampleLabel.BackColor = contents.BackColor;

			nowSetting = false;
		}

		/// <summary>
		/// A record counts as empty when both the name and the voice file are blank, whatever the
		/// chimes, blanks or other fields hold.
		/// </summary>
		protected override bool EditDataIsEmpty ()
		{
			if (contentsNameTextBox.Text == "" && voiceComboBox.Text == "") {
				return true;
			}

			return false;
		}

		/// <summary>
		/// The name is checked before the voice, so each call shows at most one error message. The
		/// two conditions are the same ones SetEntryButtonEnabled uses.
		/// </summary>
		protected override bool VerifyEditData ()
		{
			if (contentsNameTextBox.Text == "") {
				ApplicationMessage.ShowErrorMessage ("番組名が入力されていません");
				return false;
			}

			if (voiceComboBox.Text == "") {
				ApplicationMessage.ShowErrorMessage ("音声ファイルが選択されていません");
				return false;
			}

			return true;
		}

		/// <summary>
		/// A null origin means a new record, which always counts as modified. Otherwise every field
		/// is rebuilt the way GetEditData builds it and compared with the stored value; volume,
		/// blank and priority compare the decimal Value with the int field.
		/// </summary>
		protected override bool EditDataIsModified (object origin)
		{
			if (origin == null) {
				return true;
			}

			Contents contents = (Contents)origin;

			// Same mapping as GetEditData: the third button gives 2, otherwise the second gives 1,
			// otherwise 0. With only the second checked, usage is 1.
			int usage = (usageRadioButton3.Checked ? 2 : (usageRadioButton2.Checked ? 1 : 0 ));

			// ExecuteTime is compared through the label's Tag, so a recomputed total on its own is
			// enough to mark the record modified.
			if (contentsNameTextBox.Text != contents.ContentsName
				|| usage != contents.Usage
				|| startChimeComboBox.Text != contents.StartChimeFileName
				|| startChimeVolumeNumericUpDown.Value != contents.StartChimeVolume
				|| startChimeBlankNumericUpDown.Value != contents.StartChimeBlank
				|| voiceComboBox.Text != contents.VoiceFileName
				|| voiceVolumeNumericUpDown.Value != contents.VoiceVolume
				|| voiceBlankNumericUpDown.Value != contents.VoiceBlank
				|| endChimeComboBox.Text != contents.EndChimeFileName
				|| endChimeVolumeNumericUpDown.Value != contents.EndChimeVolume
				|| endChimeBlankNumericUpDown.Value != contents.EndChimeBlank
				|| (int)executeTimeLabel.Tag != contents.ExecuteTime
				|| priorityNumericUpDown.Value != contents.Priority
				|| allowLateRadioButton1.Checked != contents.AllowLate
				|| sampleLabel.ForeColor != contents.ForeColor
				|| sampleLabel.BackColor != contents.BackColor) {

				return true;
			}

			return false;
		}

		/// <summary>
		/// Writes the controls into obj, or into a new Contents when obj is null, and returns it.
		/// An existing object is changed in place rather than copied.
		/// </summary>
		protected override object GetEditData (object obj)
		{
			Contents contents = (obj == null ? new Contents () : (Contents)obj);

			// Only new records get a code. LastContentsCode is incremented and the same value is
			// stored in the record: 7 becomes 8 and the record's code is 8.
			if (obj == null) {
				contents.ContentsCode = MyApplication.ScheduleData.LastContentsCode = MyApplication.ScheduleData.LastContentsCode + 1;
			}

			contents.ContentsName = contentsNameTextBox.Text;
			// The usage mapping must stay identical to the one in EditDataIsModified, or every
			// saved record would compare as modified.
			contents.Usage = (usageRadioButton3.Checked ? 2 : (usageRadioButton2.Checked ? 1 : 0));
			contents.StartChimeFileName = startChimeComboBox.Text;
			contents.StartChimeVolume = (int)startChimeVolumeNumericUpDown.Value;
			contents.StartChimeBlank = (int)startChimeBlankNumericUpDown.Value;
			contents.VoiceFileName = voiceComboBox.Text;
			contents.VoiceVolume = (int)voiceVolumeNumericUpDown.Value;
			contents.VoiceBlank = (int)voiceBlankNumericUpDown.Value;
			contents.EndChimeFileName = endChimeComboBox.Text;
			contents.EndChimeVolume = (int)endChimeVolumeNumericUpDown.Value;
			contents.EndChimeBlank = (int)endChimeBlankNumericUpDown.Value;
			// Requires Tag to hold an int, which only SetEditData and executeTimeChanged store.
			contents.ExecuteTime = (int)executeTimeLabel.Tag;
			contents.Priority = (int)priorityNumericUpDown.Value;
			// AllowLate is read from the first button only; the second one is just its complement
			// within the group.
			contents.AllowLate = allowLateRadioButton1.Checked;
			contents.ForeColor = sampleLabel.ForeColor;
			contents.BackColor = sampleLabel.BackColor;

			return contents;
		}

		/// <summary>
		/// Applies the same two rules as VerifyEditData, so the entry button stays disabled until
		/// both a name and a voice file are present.
		/// </summary>
		protected override void SetEntryButtonEnabled ()
		{
			if (contentsNameTextBox.Text == "" || voiceComboBox.Text == "") {
				entryButton.Enabled = false;
			} else {
				entryButton.Enabled = true;
			}
		}

		/// <summary>
		/// Replaces the list with the contents objects held by MyApplication.ScheduleData.
		/// </summary>
		public void SetData ()
		{
			SetListViewData (MyApplication.ScheduleData.GetContentsObjectList());
		}

		/// <summary>
		/// Writes the list back only when the base reports edits, then flags the schedule as
		/// modified. An unchanged page leaves the schedule untouched.
		/// </summary>
		public void SaveData ()
		{
			if (Modified) {
				MyApplication.ScheduleData.SetContentsObjectList (GetListViewData());
				MyApplication.ScheduleData.Modified = true;
			}
		}

		public void SetSoundComboBox ()
		{
			// The current choices are saved by text because clearing Items also drops the
			// selection.
			string startChime = startChimeComboBox.Text;
			string voice = voiceComboBox.Text;
			string endChime = endChimeComboBox.Text;

			// Held like a load, so clearing and restoring the lists neither renames the program
			// nor recomputes its total.
			nowSetting = true;
			startChimeComboBox.Items.Clear ();
			voiceComboBox.Items.Clear ();
			endChimeComboBox.Items.Clear ();
			// The empty first item lets each list be set back to "no file", which is the "" that
			// the play-button, entry-button and verify checks test for.
			startChimeComboBox.Items.Add ("");
			voiceComboBox.Items.Add ("");
			endChimeComboBox.Items.Add ("");

			// A missing folder is skipped, and its lists then hold only the empty item. Only
			// top-level files are listed, by name alone, because the play and time code joins the
			// name with the folder again. The chime folder feeds both chime lists.
			if (Directory.Exists (MyApplication.Setting.FullChimeFolder)) {
				string[] files = Directory.GetFiles (MyApplication.Setting.FullChimeFolder, "*.*", SearchOption.TopDirectoryOnly);

				foreach (string file in files) {
					FileInfo info = new FileInfo (file);
					startChimeComboBox.Items.Add (info.Name);
					endChimeComboBox.Items.Add (info.Name);
				}
			}
			if (Directory.Exists (MyApplication.Setting.FullVoiceFolder)) {
				string[] files = Directory.GetFiles (MyApplication.Setting.FullVoiceFolder, "*.*", SearchOption.TopDirectoryOnly);

				foreach (string file in files) {
					FileInfo info = new FileInfo (file);
					voiceComboBox.Items.Add (info.Name);
				}
			}

			// Setting Text reselects an item with the same name if it is still listed.
			// SelectedIndexChanged then updates the play buttons, but nowSetting keeps the total
			// from being recomputed and the voice handler from renaming the program.
			startChimeComboBox.Text = startChime;
			voiceComboBox.Text = voice;
			endChimeComboBox.Text = endChime;
			nowSetting = false;
		}

		/// <summary>
		/// Changes the running player's volume only while the start chime is the sound being
		/// previewed (kind 0). During a full preview or another clip, the new value is used the
		/// next time this chime is played.
		/// </summary>
		private void startChimeVolumeNumericUpDown_ValueChanged (object sender, EventArgs e)
		{
			if (playingKind == 0) {
				soundPlayer.ContentVolume = (int)startChimeVolumeNumericUpDown.Value;
			}
		}

		/// <summary>
		/// Same rule for the voice clip, kind 1.
		/// </summary>
		private void voiceVolumeNumericUpDown_ValueChanged (object sender, EventArgs e)
		{
			if (playingKind == 1) {
				soundPlayer.ContentVolume = (int)voiceVolumeNumericUpDown.Value;
			}
		}

		/// <summary>
		/// Same rule for the end chime, kind 2.
		/// </summary>
		private void endChimeVolumeNumericUpDown_ValueChanged (object sender, EventArgs e)
		{
			if (playingKind == 2) {
				soundPlayer.ContentVolume = (int)endChimeVolumeNumericUpDown.Value;
			}
		}

		/// <summary>
		/// Disposing components also disposes the context menu, which was created with that
		/// container.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Creates, places and wires every control. Only the change, hover and preview handlers are
		/// attached here. The add, insert, delete, up, down and entry controls get no handlers in
		/// this method and are handed to the base class in the constructor.
		/// </summary>
		private void InitializeComponent ()
		{
			components = new Container ();
			ComponentResourceManager resources = new ComponentResourceManager (typeof (ContentsPage));
			entryPanel = new Panel ();
			editPanel = new Panel ();
			usageGroupBox = new GroupBox ();
			usageRadioButton3 = new RadioButton ();
			usageRadioButton2 = new RadioButton ();
			usageRadioButton1 = new RadioButton ();
			priorityGroupBox = new GroupBox ();
			allowLateRadioButton2 = new RadioButton ();
			allowLateRadioButton1 = new RadioButton ();
			priorityNumericUpDown = new NumericUpDown ();
			priorityLabel = new Label ();
			entryButton = new Button ();
			contentsNameGroupBox = new GroupBox ();
			copyLabel = new Label ();
			contentsNameTextBox = new TextBox ();
			colorGroupBox = new GroupBox ();
			backColorButton = new Button ();
			foreColoreButton = new Button ();
			sampleLabel = new Label ();
			fileGroupBox = new GroupBox ();
			volumeLabel = new Label ();
			endChimeVolumeNumericUpDown = new NumericUpDown ();
			voiceVolumeNumericUpDown = new NumericUpDown ();
			startChimeVolumeNumericUpDown = new NumericUpDown ();
			executeTimeLabel = new Label ();
			testButton = new Button ();
			endChimeBlankSecondLabel = new Label ();
			endChimeBlankLabel = new Label ();
			endChimeBlankNumericUpDown = new NumericUpDown ();
			voiceBlankSecondLabel = new Label ();
			voiceBlankLabel = new Label ();
			voiceBlankNumericUpDown = new NumericUpDown ();
			startChimeBlankSecondLabel = new Label ();
			startChimeBlankLabel = new Label ();
			startChimeBlankNumericUpDown = new NumericUpDown ();
			endChimeButton = new Button ();
			endChimeComboBox = new ComboBox ();
			endChimeLabel = new Label ();
			voiceButton = new Button ();
			startChimeButton = new Button ();
			voiceComboBox = new ComboBox ();
			startChimeComboBox = new ComboBox ();
			voiceLabel = new Label ();
			startChimeLabel = new Label ();
			entryTitleLabel = new Label ();
			listView = new ListView ();
			columnHeader1 = new ColumnHeader ();
			columnHeader2 = new ColumnHeader ();
			columnHeader3 = new ColumnHeader ();
			columnHeader4 = new ColumnHeader ();
			columnHeader5 = new ColumnHeader ();
			contextMenuStrip = new ContextMenuStrip (components);
			addMenuItem = new ToolStripMenuItem ();
			insertMenuItem = new ToolStripMenuItem ();
			deleteMenuItem = new ToolStripMenuItem ();
			toolStripSeparator1 = new ToolStripSeparator ();
			upMenuItem = new ToolStripMenuItem ();
			downMenuItem = new ToolStripMenuItem ();
			commandPanel = new Panel ();
			downButton = new Button ();
			upButton = new Button ();
			deleteButton = new Button ();
			insertButton = new Button ();
			addButton = new Button ();
			// Layout is suspended and the up-downs are put in initialization, so properties such
			// as Maximum and Value are applied together. Matching resume and EndInit calls follow
			// at the end.
			entryPanel.SuspendLayout ();
			editPanel.SuspendLayout ();
			usageGroupBox.SuspendLayout ();
			priorityGroupBox.SuspendLayout ();
			((ISupportInitialize)priorityNumericUpDown).BeginInit ();
			contentsNameGroupBox.SuspendLayout ();
			colorGroupBox.SuspendLayout ();
			fileGroupBox.SuspendLayout ();
			((ISupportInitialize)endChimeVolumeNumericUpDown).BeginInit ();
			((ISupportInitialize)voiceVolumeNumericUpDown).BeginInit ();
			((ISupportInitialize)startChimeVolumeNumericUpDown).BeginInit ();
			((ISupportInitialize)endChimeBlankNumericUpDown).BeginInit ();
			((ISupportInitialize)voiceBlankNumericUpDown).BeginInit ();
			((ISupportInitialize)startChimeBlankNumericUpDown).BeginInit ();
			contextMenuStrip.SuspendLayout ();
			commandPanel.SuspendLayout ();
			SuspendLayout ();
			//
			// entryPanel
			//
			entryPanel.BackColor = Color.Azure;
			// Docked controls are laid out from the last added to the first, so the title label
			// takes the top strip and editPanel fills the rest.
			entryPanel.Controls.Add (editPanel);
			entryPanel.Controls.Add (entryTitleLabel);
			// The edit area is docked to the bottom at 293 pixels high; the list view and command
			// panel share the space above it.
			entryPanel.Dock = DockStyle.Bottom;
			entryPanel.Location = new Point (0, 307);
			entryPanel.Margin = new Padding (4);
			entryPanel.Name = "entryPanel";
			entryPanel.Size = new Size (800, 293);
			entryPanel.TabIndex = 2;
			//
			// editPanel
			//
			editPanel.Controls.Add (usageGroupBox);
			editPanel.Controls.Add (priorityGroupBox);
			editPanel.Controls.Add (entryButton);
			editPanel.Controls.Add (contentsNameGroupBox);
			editPanel.Controls.Add (colorGroupBox);
			editPanel.Controls.Add (fileGroupBox);
			editPanel.Dock = DockStyle.Fill;
			editPanel.Location = new Point (0, 23);
			editPanel.Name = "editPanel";
			editPanel.Size = new Size (800, 270);
			editPanel.TabIndex = 1;
			//
			// usageGroupBox
			//
			usageGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// The three usage buttons share this group box, which makes them mutually exclusive;
			// their order gives usage 0, 1 and 2 from left to right.
			usageGroupBox.Controls.Add (usageRadioButton3);
			usageGroupBox.Controls.Add (usageRadioButton2);
			usageGroupBox.Controls.Add (usageRadioButton1);
			usageGroupBox.Location = new Point (452, 10);
			usageGroupBox.Name = "usageGroupBox";
			usageGroupBox.Size = new Size (331, 51);
			usageGroupBox.TabIndex = 1;
			usageGroupBox.TabStop = false;
			usageGroupBox.Text = "番組用途";
			//
			// usageRadioButton3
			//
			usageRadioButton3.AutoSize = true;
			usageRadioButton3.Location = new Point (222, 22);
			usageRadioButton3.Name = "usageRadioButton3";
			usageRadioButton3.Size = new Size (100, 19);
			usageRadioButton3.TabIndex = 2;
			usageRadioButton3.TabStop = true;
			usageRadioButton3.Text = "緊急放送用";
			usageRadioButton3.UseVisualStyleBackColor = true;
			//
			// usageRadioButton2
			//
			usageRadioButton2.AutoSize = true;
			usageRadioButton2.Location = new Point (119, 22);
			usageRadioButton2.Name = "usageRadioButton2";
			usageRadioButton2.Size = new Size (100, 19);
			usageRadioButton2.TabIndex = 1;
			usageRadioButton2.TabStop = true;
			usageRadioButton2.Text = "臨時放送用";
			usageRadioButton2.UseVisualStyleBackColor = true;
			//
			// usageRadioButton1
			//
			usageRadioButton1.AutoSize = true;
			usageRadioButton1.Location = new Point (16, 22);
			usageRadioButton1.Name = "usageRadioButton1";
			usageRadioButton1.Size = new Size (100, 19);
			usageRadioButton1.TabIndex = 0;
			usageRadioButton1.TabStop = true;
			usageRadioButton1.Text = "定時放送用";
			usageRadioButton1.UseVisualStyleBackColor = true;
			//
			// priorityGroupBox
			//
			priorityGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// The two late-policy buttons sit in the same group as the priority up-down, so
			// checking one clears the other.
			priorityGroupBox.Controls.Add (allowLateRadioButton2);
			priorityGroupBox.Controls.Add (allowLateRadioButton1);
			priorityGroupBox.Controls.Add (priorityNumericUpDown);
			priorityGroupBox.Controls.Add (priorityLabel);
			priorityGroupBox.Location = new Point (452, 68);
			priorityGroupBox.Name = "priorityGroupBox";
			priorityGroupBox.Size = new Size (332, 96);
			priorityGroupBox.TabIndex = 3;
			priorityGroupBox.TabStop = false;
			priorityGroupBox.Text = "優先度";
			//
			// allowLateRadioButton2
			//
			allowLateRadioButton2.AutoSize = true;
			allowLateRadioButton2.Location = new Point (16, 69);
			allowLateRadioButton2.Name = "allowLateRadioButton2";
			allowLateRadioButton2.Size = new Size (226, 19);
			allowLateRadioButton2.TabIndex = 3;
			allowLateRadioButton2.TabStop = true;
			allowLateRadioButton2.Text = "低優先順位の場合は実行を中止";
			allowLateRadioButton2.UseVisualStyleBackColor = true;
			//
			// allowLateRadioButton1
			//
			allowLateRadioButton1.AutoSize = true;
			allowLateRadioButton1.Location = new Point (16, 48);
			allowLateRadioButton1.Name = "allowLateRadioButton1";
			allowLateRadioButton1.Size = new Size (212, 19);
			allowLateRadioButton1.TabIndex = 2;
			allowLateRadioButton1.TabStop = true;
			allowLateRadioButton1.Text = "低優先順位の場合は後で実行";
			allowLateRadioButton1.UseVisualStyleBackColor = true;
			//
			// priorityNumericUpDown
			//
			priorityNumericUpDown.Location = new Point (140, 23);
			// The decimal(int[]) constructor reads low, middle, high and flags words, so {99, 0,
			// 0, 0} is 99. Priority therefore ranges from 0 to 99, using the default minimum of 0.
			priorityNumericUpDown.Maximum = new decimal (new int[] { 99, 0, 0, 0 });
			priorityNumericUpDown.Name = "priorityNumericUpDown";
			priorityNumericUpDown.Size = new Size (42, 22);
			priorityNumericUpDown.TabIndex = 1;
			//
			// priorityLabel
			//
			priorityLabel.AutoSize = true;
			priorityLabel.Location = new Point (16, 25);
			priorityLabel.Name = "priorityLabel";
			priorityLabel.Size = new Size (116, 15);
			priorityLabel.TabIndex = 0;
			priorityLabel.Text = "優先順位(0→99)";
			//
			// entryButton
			//
			entryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			entryButton.Location = new Point (704, 233);
			entryButton.Name = "entryButton";
			entryButton.Size = new Size (80, 24);
			entryButton.TabIndex = 5;
			entryButton.Text = "登録";
			entryButton.UseVisualStyleBackColor = true;
			//
			// contentsNameGroupBox
			//
			contentsNameGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			contentsNameGroupBox.Controls.Add (copyLabel);
			contentsNameGroupBox.Controls.Add (contentsNameTextBox);
			contentsNameGroupBox.Location = new Point (16, 10);
			contentsNameGroupBox.Name = "contentsNameGroupBox";
			contentsNameGroupBox.Size = new Size (430, 52);
			contentsNameGroupBox.TabIndex = 0;
			contentsNameGroupBox.TabStop = false;
			contentsNameGroupBox.Text = "番組名";
			//
			// copyLabel
			//
			copyLabel.AutoSize = true;
			// The hand cursor and blue color, together with the hover handlers, make the label
			// behave like a link.
			copyLabel.Cursor = Cursors.Hand;
			copyLabel.ForeColor = Color.Blue;
			copyLabel.Location = new Point (54, 0);
			copyLabel.Name = "copyLabel";
			copyLabel.Size = new Size (343, 15);
			copyLabel.TabIndex = 1;
			copyLabel.Text = "(音声設定後にここをクリックすると音声名がコピーされます)";
			copyLabel.MouseLeave += new EventHandler (copyLabel_MouseLeave);
			copyLabel.Click += new EventHandler (copyLabel_Click);
			copyLabel.MouseEnter += new EventHandler (copyLabel_MouseEnter);
			//
			// contentsNameTextBox
			//
			contentsNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// IME input is on for the free-text program name; the file combos turn it off.
			contentsNameTextBox.ImeMode = ImeMode.On;
			contentsNameTextBox.Location = new Point (16, 22);
			contentsNameTextBox.Margin = new Padding (4);
			contentsNameTextBox.Name = "contentsNameTextBox";
			contentsNameTextBox.Size = new Size (398, 22);
			contentsNameTextBox.TabIndex = 0;
			// The only handler on the name box; it keeps the entry button in step with the name.
			contentsNameTextBox.TextChanged += new EventHandler (contentsNameTextBox_TextChanged);
			//
			// colorGroupBox
			//
			colorGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			colorGroupBox.Controls.Add (backColorButton);
			colorGroupBox.Controls.Add (foreColoreButton);
			colorGroupBox.Controls.Add (sampleLabel);
			colorGroupBox.Location = new Point (452, 170);
			colorGroupBox.Name = "colorGroupBox";
			colorGroupBox.Size = new Size (332, 52);
			colorGroupBox.TabIndex = 4;
			colorGroupBox.TabStop = false;
			colorGroupBox.Text = "表示色";
			//
			// backColorButton
			//
			backColorButton.Font = new Font ("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			backColorButton.Location = new Point (203, 21);
			backColorButton.Name = "backColorButton";
			backColorButton.Size = new Size (52, 23);
			backColorButton.TabIndex = 2;
			backColorButton.Text = "背景色";
			backColorButton.UseVisualStyleBackColor = true;
			backColorButton.Click += new EventHandler (backColorButton_Click);
			//
			// foreColoreButton
			//
			foreColoreButton.Font = new Font ("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			foreColoreButton.Location = new Point (149, 22);
			foreColoreButton.Name = "foreColoreButton";
			foreColoreButton.Size = new Size (52, 22);
			foreColoreButton.TabIndex = 1;
			foreColoreButton.Text = "文字色";
			foreColoreButton.UseVisualStyleBackColor = true;
			foreColoreButton.Click += new EventHandler (foreColoreButton_Click);
			//
			// sampleLabel
			//
			sampleLabel.BackColor = SystemColors.ActiveCaption;
			sampleLabel.Location = new Point (77, 22);
			sampleLabel.Margin = new Padding (4, 0, 4, 0);
			sampleLabel.Name = "sampleLabel";
			sampleLabel.Size = new Size (65, 22);
			sampleLabel.TabIndex = 0;
			sampleLabel.Text = "文字";
			sampleLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// fileGroupBox
			//
			fileGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			fileGroupBox.Controls.Add (volumeLabel);
			fileGroupBox.Controls.Add (endChimeVolumeNumericUpDown);
			fileGroupBox.Controls.Add (voiceVolumeNumericUpDown);
			fileGroupBox.Controls.Add (startChimeVolumeNumericUpDown);
			fileGroupBox.Controls.Add (executeTimeLabel);
			fileGroupBox.Controls.Add (testButton);
			fileGroupBox.Controls.Add (endChimeBlankSecondLabel);
			fileGroupBox.Controls.Add (endChimeBlankLabel);
			fileGroupBox.Controls.Add (endChimeBlankNumericUpDown);
			fileGroupBox.Controls.Add (voiceBlankSecondLabel);
			fileGroupBox.Controls.Add (voiceBlankLabel);
			fileGroupBox.Controls.Add (voiceBlankNumericUpDown);
			fileGroupBox.Controls.Add (startChimeBlankSecondLabel);
			fileGroupBox.Controls.Add (startChimeBlankLabel);
			fileGroupBox.Controls.Add (startChimeBlankNumericUpDown);
			fileGroupBox.Controls.Add (endChimeButton);
			fileGroupBox.Controls.Add (endChimeComboBox);
			fileGroupBox.Controls.Add (endChimeLabel);
			fileGroupBox.Controls.Add (voiceButton);
			fileGroupBox.Controls.Add (startChimeButton);
			fileGroupBox.Controls.Add (voiceComboBox);
			fileGroupBox.Controls.Add (startChimeComboBox);
			fileGroupBox.Controls.Add (voiceLabel);
			fileGroupBox.Controls.Add (startChimeLabel);
			fileGroupBox.Location = new Point (16, 68);
			fileGroupBox.Name = "fileGroupBox";
			fileGroupBox.Size = new Size (430, 194);
			fileGroupBox.TabIndex = 2;
			fileGroupBox.TabStop = false;
			fileGroupBox.Text = "番組構成ファイル";
			//
			// volumeLabel
			//
			volumeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			volumeLabel.AutoSize = true;
			volumeLabel.Font = new Font ("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			volumeLabel.ForeColor = Color.Blue;
			volumeLabel.Location = new Point (343, 10);
			volumeLabel.Name = "volumeLabel";
			volumeLabel.Size = new Size (43, 12);
			volumeLabel.TabIndex = 23;
			volumeLabel.Text = "Volume";
			//
			// endChimeVolumeNumericUpDown
			//
			endChimeVolumeNumericUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			endChimeVolumeNumericUpDown.Location = new Point (343, 135);
			// Volumes range from 0 to 99 and start at 50, the same default that SetEditData gives
			// a new record.
			endChimeVolumeNumericUpDown.Maximum = new decimal (new int[] { 99, 0, 0, 0 });
			endChimeVolumeNumericUpDown.Name = "endChimeVolumeNumericUpDown";
			endChimeVolumeNumericUpDown.Size = new Size (42, 22);
			endChimeVolumeNumericUpDown.TabIndex = 16;
			endChimeVolumeNumericUpDown.Value = new decimal (new int[] { 50, 0, 0, 0 });
			// Each volume up-down has its own handler, which acts only while its own clip is
			// playing.
			endChimeVolumeNumericUpDown.ValueChanged += new EventHandler (endChimeVolumeNumericUpDown_ValueChanged);
			//
			// voiceVolumeNumericUpDown
			//
			voiceVolumeNumericUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			voiceVolumeNumericUpDown.Location = new Point (343, 79);
			voiceVolumeNumericUpDown.Maximum = new decimal (new int[] { 99, 0, 0, 0 });
			voiceVolumeNumericUpDown.Name = "voiceVolumeNumericUpDown";
			voiceVolumeNumericUpDown.Size = new Size (42, 22);
			voiceVolumeNumericUpDown.TabIndex = 9;
			voiceVolumeNumericUpDown.Value = new decimal (new int[] { 50, 0, 0, 0 });
			voiceVolumeNumericUpDown.ValueChanged += new EventHandler (voiceVolumeNumericUpDown_ValueChanged);
			//
			// startChimeVolumeNumericUpDown
			//
			startChimeVolumeNumericUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			startChimeVolumeNumericUpDown.Location = new Point (343, 23);
			startChimeVolumeNumericUpDown.Maximum = new decimal (new int[] { 99, 0, 0, 0 });
			startChimeVolumeNumericUpDown.Name = "startChimeVolumeNumericUpDown";
			startChimeVolumeNumericUpDown.Size = new Size (42, 22);
			startChimeVolumeNumericUpDown.TabIndex = 2;
			startChimeVolumeNumericUpDown.Value = new decimal (new int[] { 50, 0, 0, 0 });
			startChimeVolumeNumericUpDown.ValueChanged += new EventHandler (startChimeVolumeNumericUpDown_ValueChanged);
			//
			// executeTimeLabel
			//
			executeTimeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			executeTimeLabel.AutoSize = true;
			executeTimeLabel.ForeColor = Color.Blue;
			executeTimeLabel.Location = new Point (216, 168);
			executeTimeLabel.Name = "executeTimeLabel";
			executeTimeLabel.Size = new Size (102, 15);
			executeTimeLabel.TabIndex = 21;
			// Placeholder text until the first load or recompute; the Tag stays unset until then.
			executeTimeLabel.Text = "合計時間　　秒";
			//
			// testButton
			//
			testButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// The initial icon comes from the form's resources; after the first preview, the
			// constructor's play and stop bitmaps replace it.
			testButton.Image = ((Image)(resources.GetObject ("testButton.Image")));
			testButton.ImageAlign = ContentAlignment.BottomLeft;
			testButton.Location = new Point (351, 164);
			testButton.Name = "testButton";
			testButton.Size = new Size (63, 25);
			testButton.TabIndex = 22;
			testButton.Text = "試聴";
			testButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			testButton.UseVisualStyleBackColor = true;
			testButton.Click += new EventHandler (testButton_Click);
			//
			// endChimeBlankSecondLabel
			//
			endChimeBlankSecondLabel.AutoSize = true;
			endChimeBlankSecondLabel.Location = new Point (165, 165);
			endChimeBlankSecondLabel.Margin = new Padding (4, 0, 4, 0);
			endChimeBlankSecondLabel.Name = "endChimeBlankSecondLabel";
			endChimeBlankSecondLabel.Size = new Size (22, 15);
			endChimeBlankSecondLabel.TabIndex = 20;
			endChimeBlankSecondLabel.Text = "秒";
			//
			// endChimeBlankLabel
			//
			endChimeBlankLabel.AutoSize = true;
			endChimeBlankLabel.Location = new Point (16, 165);
			endChimeBlankLabel.Margin = new Padding (4, 0, 4, 0);
			endChimeBlankLabel.Name = "endChimeBlankLabel";
			endChimeBlankLabel.Size = new Size (48, 15);
			endChimeBlankLabel.TabIndex = 18;
			endChimeBlankLabel.Text = "6.余白";
			//
			// endChimeBlankNumericUpDown
			//
			endChimeBlankNumericUpDown.Location = new Point (117, 163);
			// Blanks range from 0 to 60 seconds. Their ValueChanged event goes straight to
			// executeTimeChanged, so every blank edit updates the total.
			endChimeBlankNumericUpDown.Maximum = new decimal (new int[] { 60, 0, 0, 0 });
			endChimeBlankNumericUpDown.Name = "endChimeBlankNumericUpDown";
			endChimeBlankNumericUpDown.Size = new Size (42, 22);
			endChimeBlankNumericUpDown.TabIndex = 19;
			endChimeBlankNumericUpDown.ValueChanged += new EventHandler (executeTimeChanged);
			//
			// voiceBlankSecondLabel
			//
			voiceBlankSecondLabel.AutoSize = true;
			voiceBlankSecondLabel.Location = new Point (165, 109);
			voiceBlankSecondLabel.Margin = new Padding (4, 0, 4, 0);
			voiceBlankSecondLabel.Name = "voiceBlankSecondLabel";
			voiceBlankSecondLabel.Size = new Size (22, 15);
			voiceBlankSecondLabel.TabIndex = 13;
			voiceBlankSecondLabel.Text = "秒";
			//
			// voiceBlankLabel
			//
			voiceBlankLabel.AutoSize = true;
			voiceBlankLabel.Location = new Point (16, 109);
			voiceBlankLabel.Margin = new Padding (4, 0, 4, 0);
			voiceBlankLabel.Name = "voiceBlankLabel";
			voiceBlankLabel.Size = new Size (48, 15);
			voiceBlankLabel.TabIndex = 11;
			voiceBlankLabel.Text = "4.余白";
			//
			// voiceBlankNumericUpDown
			//
			voiceBlankNumericUpDown.Location = new Point (117, 107);
			voiceBlankNumericUpDown.Maximum = new decimal (new int[] { 60, 0, 0, 0 });
			voiceBlankNumericUpDown.Name = "voiceBlankNumericUpDown";
			voiceBlankNumericUpDown.Size = new Size (42, 22);
			voiceBlankNumericUpDown.TabIndex = 12;
			voiceBlankNumericUpDown.ValueChanged += new EventHandler (executeTimeChanged);
			//
			// startChimeBlankSecondLabel
			//
			startChimeBlankSecondLabel.AutoSize = true;
			startChimeBlankSecondLabel.Location = new Point (166, 53);
			startChimeBlankSecondLabel.Margin = new Padding (4, 0, 4, 0);
			startChimeBlankSecondLabel.Name = "startChimeBlankSecondLabel";
			startChimeBlankSecondLabel.Size = new Size (22, 15);
			startChimeBlankSecondLabel.TabIndex = 6;
			startChimeBlankSecondLabel.Text = "秒";
			//
			// startChimeBlankLabel
			//
			startChimeBlankLabel.AutoSize = true;
			startChimeBlankLabel.Location = new Point (16, 53);
			startChimeBlankLabel.Margin = new Padding (4, 0, 4, 0);
			startChimeBlankLabel.Name = "startChimeBlankLabel";
			startChimeBlankLabel.Size = new Size (48, 15);
			startChimeBlankLabel.TabIndex = 4;
			startChimeBlankLabel.Text = "2.余白";
			//
			// startChimeBlankNumericUpDown
			//
			startChimeBlankNumericUpDown.Location = new Point (117, 51);
			startChimeBlankNumericUpDown.Maximum = new decimal (new int[] { 60, 0, 0, 0 });
			startChimeBlankNumericUpDown.Name = "startChimeBlankNumericUpDown";
			startChimeBlankNumericUpDown.Size = new Size (42, 22);
			startChimeBlankNumericUpDown.TabIndex = 5;
			startChimeBlankNumericUpDown.ValueChanged += new EventHandler (executeTimeChanged);
			//
			// endChimeButton
			//
			endChimeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// The play buttons start disabled, and the combo handlers enable them once a file is
			// chosen.
			endChimeButton.Enabled = false;
			endChimeButton.Image = ((Image)(resources.GetObject ("endChimeButton.Image")));
			endChimeButton.Location = new Point (391, 133);
			endChimeButton.Name = "endChimeButton";
			endChimeButton.Size = new Size (23, 23);
			endChimeButton.TabIndex = 17;
			endChimeButton.UseVisualStyleBackColor = true;
			endChimeButton.Click += new EventHandler (endChimeButton_Click);
			//
			// endChimeComboBox
			//
			endChimeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			endChimeComboBox.DropDownHeight = 400;
			// DropDownList limits choices to the names that SetSoundComboBox put in the list.
			endChimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			endChimeComboBox.FormattingEnabled = true;
			endChimeComboBox.ImeMode = ImeMode.Off;
			endChimeComboBox.IntegralHeight = false;
			endChimeComboBox.Location = new Point (117, 134);
			endChimeComboBox.Margin = new Padding (4);
			endChimeComboBox.Name = "endChimeComboBox";
			endChimeComboBox.Size = new Size (219, 23);
			endChimeComboBox.TabIndex = 15;
			endChimeComboBox.SelectedIndexChanged += new EventHandler (endChimeComboBox_SelectedIndexChanged);
			//
			// endChimeLabel
			//
			endChimeLabel.AutoSize = true;
			endChimeLabel.Location = new Point (16, 137);
			endChimeLabel.Margin = new Padding (4, 0, 4, 0);
			endChimeLabel.Name = "endChimeLabel";
			endChimeLabel.Size = new Size (93, 15);
			endChimeLabel.TabIndex = 14;
			endChimeLabel.Text = "5.終了チャイム";
			//
			// voiceButton
			//
			voiceButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			voiceButton.Enabled = false;
			voiceButton.Image = ((Image)(resources.GetObject ("voiceButton.Image")));
			voiceButton.Location = new Point (391, 77);
			voiceButton.Name = "voiceButton";
			voiceButton.Size = new Size (23, 23);
			voiceButton.TabIndex = 10;
			voiceButton.UseVisualStyleBackColor = true;
			voiceButton.Click += new EventHandler (voiceButton_Click);
			//
			// startChimeButton
			//
			startChimeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			startChimeButton.Enabled = false;
			startChimeButton.Image = ((Image)(resources.GetObject ("startChimeButton.Image")));
			startChimeButton.Location = new Point (391, 22);
			startChimeButton.Name = "startChimeButton";
			startChimeButton.Size = new Size (23, 23);
			startChimeButton.TabIndex = 3;
			startChimeButton.UseVisualStyleBackColor = true;
			startChimeButton.Click += new EventHandler (startChimeButton_Click);
			//
			// voiceComboBox
			//
			voiceComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			voiceComboBox.DropDownHeight = 400;
			voiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			voiceComboBox.FormattingEnabled = true;
			voiceComboBox.ImeMode = ImeMode.Off;
			voiceComboBox.IntegralHeight = false;
			voiceComboBox.Location = new Point (117, 78);
			voiceComboBox.Margin = new Padding (4);
			voiceComboBox.Name = "voiceComboBox";
			voiceComboBox.Size = new Size (219, 23);
			voiceComboBox.TabIndex = 8;
			voiceComboBox.SelectedIndexChanged += new EventHandler (voiceComboBox_SelectedIndexChanged);
			//
			// startChimeComboBox
			//
			startChimeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			startChimeComboBox.DropDownHeight = 400;
			startChimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			startChimeComboBox.FormattingEnabled = true;
			startChimeComboBox.ImeMode = ImeMode.Off;
			startChimeComboBox.IntegralHeight = false;
			startChimeComboBox.Location = new Point (117, 22);
			startChimeComboBox.Margin = new Padding (4);
			startChimeComboBox.Name = "startChimeComboBox";
			startChimeComboBox.Size = new Size (219, 23);
			startChimeComboBox.TabIndex = 1;
			startChimeComboBox.SelectedIndexChanged += new EventHandler (startChimeComboBox_SelectedIndexChanged);
			//
			// voiceLabel
			//
			voiceLabel.AutoSize = true;
			voiceLabel.Location = new Point (16, 81);
			voiceLabel.Margin = new Padding (4, 0, 4, 0);
			voiceLabel.Name = "voiceLabel";
			voiceLabel.Size = new Size (48, 15);
			voiceLabel.TabIndex = 7;
			voiceLabel.Text = "3.音声";
			//
			// startChimeLabel
			//
			startChimeLabel.AutoSize = true;
			startChimeLabel.Location = new Point (16, 25);
			startChimeLabel.Margin = new Padding (4, 0, 4, 0);
			startChimeLabel.Name = "startChimeLabel";
			startChimeLabel.Size = new Size (93, 15);
			startChimeLabel.TabIndex = 0;
			startChimeLabel.Text = "1.開始チャイム";
			//
			// entryTitleLabel
			//
			entryTitleLabel.BackColor = Color.DarkBlue;
			entryTitleLabel.Dock = DockStyle.Top;
			entryTitleLabel.ForeColor = Color.White;
			entryTitleLabel.Location = new Point (0, 0);
			entryTitleLabel.Name = "entryTitleLabel";
			entryTitleLabel.Size = new Size (800, 23);
			entryTitleLabel.TabIndex = 0;
			entryTitleLabel.Text = "番組設定";
			entryTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// listView
			//
			listView.Columns.AddRange (new ColumnHeader[] {
				columnHeader1,
				columnHeader2,
				columnHeader3,
				columnHeader4,
				columnHeader5
			});
			listView.ContextMenuStrip = contextMenuStrip;
			listView.Dock = DockStyle.Fill;
			listView.FullRowSelect = true;
			listView.GridLines = true;
			// HideSelection off keeps the chosen row highlighted while focus is in the edit panel.
			// MultiSelect off allows only one record to be selected for editing at a time.
			listView.HideSelection = false;
			listView.Location = new Point (0, 0);
			listView.Margin = new Padding (4);
			listView.MultiSelect = false;
			listView.Name = "listView";
			listView.Size = new Size (724, 307);
			listView.TabIndex = 0;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = View.Details;
			//
			// columnHeader1
			//
			columnHeader1.Text = "番組名";
			columnHeader1.Width = 188;
			//
			// columnHeader2
			//
			columnHeader2.Text = "用途";
			columnHeader2.Width = 59;
			//
			// columnHeader3
			//
			columnHeader3.Text = "開始チャイム";
			columnHeader3.Width = 142;
			//
			// columnHeader4
			//
			columnHeader4.Text = "音声";
			columnHeader4.Width = 143;
			//
			// columnHeader5
			//
			columnHeader5.Text = "終了チャイム";
			columnHeader5.Width = 147;
			//
			// contextMenuStrip
			//
			contextMenuStrip.Items.AddRange (new ToolStripItem[] {
				addMenuItem,
				insertMenuItem,
				deleteMenuItem,
				toolStripSeparator1,
				upMenuItem,
				downMenuItem
			});
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Size = new Size (113, 120);
			//
			// addMenuItem
			//
			addMenuItem.Name = "addMenuItem";
			addMenuItem.Size = new Size (112, 22);
			addMenuItem.Text = "追加";
			//
			// insertMenuItem
			//
			insertMenuItem.Name = "insertMenuItem";
			insertMenuItem.Size = new Size (112, 22);
			insertMenuItem.Text = "挿入";
			//
			// deleteMenuItem
			//
			deleteMenuItem.Name = "deleteMenuItem";
			deleteMenuItem.Size = new Size (112, 22);
			deleteMenuItem.Text = "削除";
			//
			// toolStripSeparator1
			//
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size (109, 6);
			//
			// upMenuItem
			//
			upMenuItem.Name = "upMenuItem";
			upMenuItem.Size = new Size (112, 22);
			upMenuItem.Text = "↑上へ";
			//
			// downMenuItem
			//
			downMenuItem.Name = "downMenuItem";
			downMenuItem.Size = new Size (112, 22);
			downMenuItem.Text = "↓下へ";
			//
			// commandPanel
			//
			commandPanel.BackColor = Color.Silver;
			commandPanel.Controls.Add (downButton);
			commandPanel.Controls.Add (upButton);
			commandPanel.Controls.Add (deleteButton);
			commandPanel.Controls.Add (insertButton);
			commandPanel.Controls.Add (addButton);
			// Docked on the right next to the list view; its buttons are stacked 30 pixels apart
			// from the top.
			commandPanel.Dock = DockStyle.Right;
			commandPanel.Location = new Point (724, 0);
			commandPanel.Name = "commandPanel";
			commandPanel.Size = new Size (76, 307);
			commandPanel.TabIndex = 1;
			//
			// downButton
			//
			downButton.Location = new Point (8, 128);
			downButton.Name = "downButton";
			downButton.Size = new Size (60, 24);
			downButton.TabIndex = 4;
			downButton.Text = "↓下へ";
			downButton.UseVisualStyleBackColor = true;
			//
			// upButton
			//
			upButton.Location = new Point (8, 98);
			upButton.Name = "upButton";
			upButton.Size = new Size (60, 24);
			upButton.TabIndex = 3;
			upButton.Text = "↑上へ";
			upButton.UseVisualStyleBackColor = true;
			//
			// deleteButton
			//
			deleteButton.Location = new Point (8, 68);
			deleteButton.Name = "deleteButton";
			deleteButton.Size = new Size (60, 24);
			deleteButton.TabIndex = 2;
			deleteButton.Text = "削除";
			deleteButton.UseVisualStyleBackColor = true;
			//
			// insertButton
			//
			insertButton.Location = new Point (8, 38);
			insertButton.Name = "insertButton";
			insertButton.Size = new Size (60, 24);
			insertButton.TabIndex = 1;
			insertButton.Text = "挿入";
			insertButton.UseVisualStyleBackColor = true;
			//
			// addButton
			//
			addButton.Location = new Point (8, 8);
			addButton.Name = "addButton";
			addButton.Size = new Size (60, 24);
			addButton.TabIndex = 0;
			addButton.Text = "追加";
			addButton.UseVisualStyleBackColor = true;
			//
			// ContentsPage
			//
			AutoScaleDimensions = new SizeF (8F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			// listView is added first, so it is docked last and fills the space left by entryPanel
			// at the bottom and commandPanel at the right: 724 by 307 within 800 by 600.
			Controls.Add (listView);
			Controls.Add (commandPanel);
			Controls.Add (entryPanel);
			Name = "ContentsPage";
			Size = new Size (800, 600);
			entryPanel.ResumeLayout (false);
			editPanel.ResumeLayout (false);
			usageGroupBox.ResumeLayout (false);
			// PerformLayout follows ResumeLayout(false) on the group boxes whose children have
			// AutoSize set, so those children are measured once.
			usageGroupBox.PerformLayout ();
			priorityGroupBox.ResumeLayout (false);
			priorityGroupBox.PerformLayout ();
			((ISupportInitialize)priorityNumericUpDown).EndInit ();
			contentsNameGroupBox.ResumeLayout (false);
			contentsNameGroupBox.PerformLayout ();
			colorGroupBox.ResumeLayout (false);
			fileGroupBox.ResumeLayout (false);
			fileGroupBox.PerformLayout ();
			((ISupportInitialize)endChimeVolumeNumericUpDown).EndInit ();
			((ISupportInitialize)voiceVolumeNumericUpDown).EndInit ();
			((ISupportInitialize)startChimeVolumeNumericUpDown).EndInit ();
			((ISupportInitialize)endChimeBlankNumericUpDown).EndInit ();
			((ISupportInitialize)voiceBlankNumericUpDown).EndInit ();
			((ISupportInitialize)startChimeBlankNumericUpDown).EndInit ();
			contextMenuStrip.ResumeLayout (false);
			commandPanel.ResumeLayout (false);
			ResumeLayout (false);
		}
	}
}
