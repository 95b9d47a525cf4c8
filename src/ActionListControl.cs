/*
 * A user control that lists scheduled broadcast actions (start time, contents, repeat count and
 * interval) and edits one at a time in a bottom panel, by overriding the edit hooks of
 * ListViewEditControl. SetEditData copies an Action into the input controls, EditDataIsModified
 * compares the inputs with the original, and GetEditData writes them back into an Action.
 * SetListViewItemString formats the list row. A SoundPlayer plays the selected contents on demand,
 * and the playingKind field records whether it is playing. SetContentsComboBox fills the contents
 * combo box, which must happen before SetEditData can select an entry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
	public class ActionListControl : ListViewEditControl
	{
		/// <summary>
		/// Plays the selected contents for preview; its PlayEnd event puts the play icon back on
		/// the contents button.
		/// </summary>
		private SoundPlayer soundPlayer;
		private Bitmap playBitmap;
		private Bitmap stopBitmap;

		// 再生中の種類
		private int playingKind = -1;		// -1:再生なし、0:番組

		public ActionListControl()
		{
			InitializeComponent();

			// The designer-created controls only exist after InitializeComponent, so they are
			// handed to the base-class properties here, after that call.
			this.ListView = this.listView;
			this.EditPanel = this.editPanel;
			this.AddMenuItem = this.addMenuItem;
			this.DeleteMenuItem = this.deleteMenuItem;
			this.AddButton = this.addButton;
			this.DeleteButton = this.deleteButton;
			this.EntryButton = this.entryButton;

			// Rows sort on the first column, which holds zero-padded hh:mm:ss text, so string
			// order matches time order (for example 09:05:00 sorts before 10:00:00).
			this.AutoSort = true;
			this.listView.ListViewItemSorter = new ListViewItemComparer();

			this.soundPlayer = new SoundPlayer();
			this.soundPlayer.PlayEnd += new EventHandler(soundPlayer_PlayEnd);
			this.playBitmap = new Bitmap(GetType(), "play-16x16.png");
			this.stopBitmap = new Bitmap(GetType(), "stop-16x16.png");
		}

		/// <summary>
		/// Orders rows by start-time text and puts rows with an empty first column after all
		/// others.
		/// </summary>
		private class ListViewItemComparer : IComparer
		{
			public int Compare(Object x, Object y)
			{
				ListViewItem item1 = (ListViewItem)x;
				ListViewItem item2 = (ListViewItem)y;
				if (item1.Text == string.Empty)
				{
					// 空白の場合は最後に表示する
					return 1;
				}
				else if (item2.Text == string.Empty)
				{
					// 空白の場合は最後に表示する
					return -1;
				}
				return String.Compare(item1.Text, item2.Text);
			}
		}

		private void contentsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetEntryButtonEnabled();
		}

		private void contentsButton_Click(object sender, EventArgs e)
		{
			if (this.contentsComboBox.SelectedIndex == -1)
			{
				return;
			}

			// While contents are playing, this branch only calls Stop; the icon and playingKind
			// are reset in soundPlayer_PlayEnd.
			if (this.playingKind == 0)
			{
				this.soundPlayer.Stop();
			}
			else
			{
				// Any earlier playback is stopped before new contents start.
				this.soundPlayer.Stop();

				this.playingKind = 0;
				this.contentsButton.Image = this.stopBitmap;
				// The combo index is used directly as an index into ContentsList, which relies on
				// SetContentsComboBox adding items in the same order as that list.
				this.soundPlayer.PlayContents(MyApplication.ScheduleData.ContentsList[this.contentsComboBox.SelectedIndex], MyApplication.Setting.OnAirVolume);
			}
		}

		private void soundPlayer_PlayEnd(object sender, EventArgs e)
		{
			this.playingKind = -1;
			this.contentsButton.Image = this.playBitmap;
		}

		/// <summary>
		/// Formats the four columns; BeginTime is in seconds, so 3725 shows as 01:02:05. An
		/// Interval of 125 shows as 2分05秒 and 45 shows as 45秒. If the contents code is not found,
		/// the name is left blank.
		/// </summary>
		protected override void SetListViewItemString(ListViewItem item, object obj)
		{
			Action a = (Action)obj;
			if (a == null)
			{
				item.SubItems[0].Text = "";
				item.SubItems[1].Text = "";
				item.SubItems[2].Text = "";
				item.SubItems[3].Text = "";
				return;
			}

			Contents c = MyApplication.GetContents(a.ContentsCode);

			item.SubItems[0].Text = String.Format("{0:00}:{1:00}:{2:00}", a.BeginTime / 3600, a.BeginTime % 3600 / 60, a.BeginTime % 60);
			item.SubItems[1].Text = ((c == null) ? "" : c.ContentsName);
			item.SubItems[2].Text = a.RepeatTimes.ToString();
			if (a.Interval >= 60)
			{
				item.SubItems[3].Text = string.Format("{0}分{1:00}秒", a.Interval / 60, a.Interval % 60);
			}
			else
			{
				item.SubItems[3].Text = string.Format("{0}秒", a.Interval);
			}
		}

		/// <summary>
		/// A null object resets the inputs to defaults. The repeat count defaults to 1 because its
		/// control has a minimum of 1.
		/// </summary>
		protected override void SetEditData(object obj)
		{
			if (obj == null)
			{
				this.hourNumericUpDown.Value = 0;
				this.mituteNumericUpDown.Value = 0;
				this.secondNumericUpDown.Value = 0;
				this.contentsComboBox.SelectedIndex = -1;
				this.repeatTimesNumericUpDown.Value = 1;
				this.intervalMinuteNumericUpDown.Value = 0;
				this.intervalSecondNumericUpDown.Value = 0;
			}
			else
			{
				Action a = (Action)obj;
				this.hourNumericUpDown.Value = a.BeginTime / 3600;
				this.mituteNumericUpDown.Value = (a.BeginTime % 3600) / 60;
				this.secondNumericUpDown.Value = a.BeginTime % 60;
				// The selection is cleared first, so an Action whose contents code is not in the
				// combo box leaves nothing selected, and the entry button is disabled.
				this.contentsComboBox.SelectedIndex = -1;
				for (int i = 0; i < this.contentsComboBox.Items.Count; i++)
				{
					if (((Contents)this.contentsComboBox.Items[i]).ContentsCode == a.ContentsCode)
					{
						this.contentsComboBox.SelectedIndex = i;
						break;
					}
				}
				// NumericUpDown throws if a value is outside its range, so a RepeatTimes of 0 or
				// an interval over 999 minutes fails here.
				this.repeatTimesNumericUpDown.Value = a.RepeatTimes;
				this.intervalMinuteNumericUpDown.Value = a.Interval / 60;
				this.intervalSecondNumericUpDown.Value = a.Interval % 60;
			}
		}

		/// <summary>
		/// An edit counts as empty only when no contents are selected; the time and count inputs
		/// are not checked.
		/// </summary>
		protected override bool EditDataIsEmpty()
		{
			if (this.contentsComboBox.SelectedIndex < 0)
			{
				return true;
			}
			return false;
		}

		protected override bool VerifyEditData()
		{
			if (this.contentsComboBox.SelectedIndex < 0)
			{
				ApplicationMessage.ShowErrorMessage("番組が選択されていません");
				return false;
			}

			return true;
		}

		/// <summary>
		/// A null origin (a new row) always counts as modified. Otherwise the inputs are rebuilt
		/// into seconds and a contents code (0 when nothing is selected) and compared field by
		/// field.
		/// </summary>
		protected override bool EditDataIsModified(object origin)
		{
			if (origin == null)
			{
				return true;
			}

			Action a = (Action)origin;
			int beginTime = (int)(this.hourNumericUpDown.Value * 3600 + this.mituteNumericUpDown.Value * 60 + this.secondNumericUpDown.Value);
			int contentsCode = (this.contentsComboBox.SelectedIndex >= 0 ? ((Contents)this.contentsComboBox.Items[this.contentsComboBox.SelectedIndex]).ContentsCode : 0);
			int repeatTimes = (int)this.repeatTimesNumericUpDown.Value;
			int interval = (int)(this.intervalMinuteNumericUpDown.Value * 60 + this.intervalSecondNumericUpDown.Value);

			if (beginTime != a.BeginTime || contentsCode != a.ContentsCode || repeatTimes != a.RepeatTimes || interval != a.Interval)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Overwrites the given Action in place, or creates a new one when obj is null. The hour,
		/// minute and second inputs are combined into seconds, for example 1:02:05 becomes 3725.
		/// </summary>
		protected override object GetEditData(object obj)
		{
			Action a = (obj == null ? new Action() : (Action)obj);

			a.BeginTime = (int)(this.hourNumericUpDown.Value * 3600 + this.mituteNumericUpDown.Value * 60 + this.secondNumericUpDown.Value);
			a.ContentsCode = (this.contentsComboBox.SelectedIndex >= 0 ? ((Contents)this.contentsComboBox.Items[this.contentsComboBox.SelectedIndex]).ContentsCode : 0);
			a.RepeatTimes = (int)this.repeatTimesNumericUpDown.Value;
			a.Interval = (int)(this.intervalMinuteNumericUpDown.Value * 60 + this.intervalSecondNumericUpDown.Value);
			return a;
		}

		protected override void SetEntryButtonEnabled()
		{
			if (this.contentsComboBox.SelectedIndex < 0)
			{
				this.entryButton.Enabled = false;
			}
			else
			{
				this.entryButton.Enabled = true;
			}
		}

		/// <summary>
		/// Rebuilds the combo box from ContentsList and restores the earlier selection by matching
		/// ContentsCode, since the list may hold new Contents objects. If that code is no longer
		/// present, nothing is selected.
		/// </summary>
		public void SetContentsComboBox()
		{
			Contents c = (Contents)this.contentsComboBox.SelectedItem;
			this.contentsComboBox.Items.Clear();
			foreach (Contents c1 in MyApplication.ScheduleData.ContentsList)
			{
				this.contentsComboBox.Items.Add(c1);
				if (c != null && c1.ContentsCode == c.ContentsCode)
				{
					this.contentsComboBox.SelectedItem = c1;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing)
			{
				// Detached first, so the stop does not touch the button while it is disposed.
				soundPlayer.PlayEnd -= soundPlayer_PlayEnd;
				soundPlayer.Stop();
				// The two icon bitmaps are created in the constructor, so they are disposed here.
				playBitmap.Dispose();
				stopBitmap.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成のコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionListControl));
			this.entryPanel = new System.Windows.Forms.Panel();
			this.editPanel = new System.Windows.Forms.Panel();
			this.intervalMinuteNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.minuteLabel = new System.Windows.Forms.Label();
			this.secondNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.mituteNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.hourNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.intervalSecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.intervalLabel = new System.Windows.Forms.Label();
			this.timesLabel = new System.Windows.Forms.Label();
			this.secondLabel = new System.Windows.Forms.Label();
			this.repeatTimesLabel = new System.Windows.Forms.Label();
			this.beginTimeLabel = new System.Windows.Forms.Label();
			this.repeatTimesNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.contentsButton = new System.Windows.Forms.Button();
			this.contentsComboBox = new System.Windows.Forms.ComboBox();
			this.contentsLabel = new System.Windows.Forms.Label();
			this.entryButton = new System.Windows.Forms.Button();
			this.colonLabel2 = new System.Windows.Forms.Label();
			this.colonLabel1 = new System.Windows.Forms.Label();
			this.entryTitleLabel = new System.Windows.Forms.Label();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.commandPanel = new System.Windows.Forms.Panel();
			this.deleteButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.entryPanel.SuspendLayout();
			this.editPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalMinuteNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.secondNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mituteNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hourNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalSecondNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repeatTimesNumericUpDown)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.commandPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// entryPanel
			// 
			this.entryPanel.BackColor = System.Drawing.Color.Azure;
			this.entryPanel.Controls.Add(this.editPanel);
			this.entryPanel.Controls.Add(this.entryTitleLabel);
			this.entryPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.entryPanel.Location = new System.Drawing.Point(0, 478);
			this.entryPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.entryPanel.Name = "entryPanel";
			this.entryPanel.Size = new System.Drawing.Size(800, 122);
			this.entryPanel.TabIndex = 2;
			// 
			// editPanel
			// 
			this.editPanel.BackColor = System.Drawing.Color.OldLace;
			this.editPanel.Controls.Add(this.intervalMinuteNumericUpDown);
			this.editPanel.Controls.Add(this.minuteLabel);
			this.editPanel.Controls.Add(this.secondNumericUpDown);
			this.editPanel.Controls.Add(this.mituteNumericUpDown);
			this.editPanel.Controls.Add(this.hourNumericUpDown);
			this.editPanel.Controls.Add(this.intervalSecondNumericUpDown);
			this.editPanel.Controls.Add(this.intervalLabel);
			this.editPanel.Controls.Add(this.timesLabel);
			this.editPanel.Controls.Add(this.secondLabel);
			this.editPanel.Controls.Add(this.repeatTimesLabel);
			this.editPanel.Controls.Add(this.beginTimeLabel);
			this.editPanel.Controls.Add(this.repeatTimesNumericUpDown);
			this.editPanel.Controls.Add(this.contentsButton);
			this.editPanel.Controls.Add(this.contentsComboBox);
			this.editPanel.Controls.Add(this.contentsLabel);
			this.editPanel.Controls.Add(this.entryButton);
			this.editPanel.Controls.Add(this.colonLabel2);
			this.editPanel.Controls.Add(this.colonLabel1);
			this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editPanel.Location = new System.Drawing.Point(0, 23);
			this.editPanel.Name = "editPanel";
			this.editPanel.Size = new System.Drawing.Size(800, 99);
			this.editPanel.TabIndex = 1;
			// 
			// intervalMinuteNumericUpDown
			// 
			this.intervalMinuteNumericUpDown.Location = new System.Drawing.Point(248, 69);
			this.intervalMinuteNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.intervalMinuteNumericUpDown.Name = "intervalMinuteNumericUpDown";
			this.intervalMinuteNumericUpDown.Size = new System.Drawing.Size(46, 22);
			this.intervalMinuteNumericUpDown.TabIndex = 13;
			this.intervalMinuteNumericUpDown.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
			// 
			// minuteLabel
			// 
			this.minuteLabel.AutoSize = true;
			this.minuteLabel.Location = new System.Drawing.Point(295, 71);
			this.minuteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.minuteLabel.Name = "minuteLabel";
			this.minuteLabel.Size = new System.Drawing.Size(22, 15);
			this.minuteLabel.TabIndex = 14;
			this.minuteLabel.Text = "分";
			// 
			// secondNumericUpDown
			// 
			this.secondNumericUpDown.Location = new System.Drawing.Point(194, 10);
			this.secondNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.secondNumericUpDown.Name = "secondNumericUpDown";
			this.secondNumericUpDown.Size = new System.Drawing.Size(38, 22);
			this.secondNumericUpDown.TabIndex = 5;
			this.secondNumericUpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
			// 
			// mituteNumericUpDown
			// 
			this.mituteNumericUpDown.Location = new System.Drawing.Point(142, 10);
			this.mituteNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.mituteNumericUpDown.Name = "mituteNumericUpDown";
			this.mituteNumericUpDown.Size = new System.Drawing.Size(38, 22);
			this.mituteNumericUpDown.TabIndex = 3;
			this.mituteNumericUpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
			// 
			// hourNumericUpDown
			// 
			this.hourNumericUpDown.Location = new System.Drawing.Point(90, 10);
			this.hourNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.hourNumericUpDown.Name = "hourNumericUpDown";
			this.hourNumericUpDown.Size = new System.Drawing.Size(38, 22);
			this.hourNumericUpDown.TabIndex = 1;
			this.hourNumericUpDown.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
			// 
			// intervalSecondNumericUpDown
			// 
			this.intervalSecondNumericUpDown.Location = new System.Drawing.Point(317, 69);
			this.intervalSecondNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.intervalSecondNumericUpDown.Name = "intervalSecondNumericUpDown";
			this.intervalSecondNumericUpDown.Size = new System.Drawing.Size(38, 22);
			this.intervalSecondNumericUpDown.TabIndex = 15;
			this.intervalSecondNumericUpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
			// 
			// intervalLabel
			// 
			this.intervalLabel.AutoSize = true;
			this.intervalLabel.Location = new System.Drawing.Point(178, 71);
			this.intervalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.intervalLabel.Name = "intervalLabel";
			this.intervalLabel.Size = new System.Drawing.Size(67, 15);
			this.intervalLabel.TabIndex = 12;
			this.intervalLabel.Text = "放送間隔";
			// 
			// timesLabel
			// 
			this.timesLabel.AutoSize = true;
			this.timesLabel.Location = new System.Drawing.Point(145, 71);
			this.timesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.timesLabel.Name = "timesLabel";
			this.timesLabel.Size = new System.Drawing.Size(22, 15);
			this.timesLabel.TabIndex = 11;
			this.timesLabel.Text = "回";
			// 
			// secondLabel
			// 
			this.secondLabel.AutoSize = true;
			this.secondLabel.Location = new System.Drawing.Point(355, 71);
			this.secondLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.secondLabel.Name = "secondLabel";
			this.secondLabel.Size = new System.Drawing.Size(22, 15);
			this.secondLabel.TabIndex = 16;
			this.secondLabel.Text = "秒";
			// 
			// repeatTimesLabel
			// 
			this.repeatTimesLabel.AutoSize = true;
			this.repeatTimesLabel.Location = new System.Drawing.Point(16, 71);
			this.repeatTimesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.repeatTimesLabel.Name = "repeatTimesLabel";
			this.repeatTimesLabel.Size = new System.Drawing.Size(67, 15);
			this.repeatTimesLabel.TabIndex = 9;
			this.repeatTimesLabel.Text = "放送回数";
			// 
			// beginTimeLabel
			// 
			this.beginTimeLabel.AutoSize = true;
			this.beginTimeLabel.Location = new System.Drawing.Point(16, 14);
			this.beginTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.beginTimeLabel.Name = "beginTimeLabel";
			this.beginTimeLabel.Size = new System.Drawing.Size(67, 15);
			this.beginTimeLabel.TabIndex = 0;
			this.beginTimeLabel.Text = "開始時刻";
			// 
			// repeatTimesNumericUpDown
			// 
			this.repeatTimesNumericUpDown.Location = new System.Drawing.Point(90, 69);
			this.repeatTimesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.repeatTimesNumericUpDown.Name = "repeatTimesNumericUpDown";
			this.repeatTimesNumericUpDown.Size = new System.Drawing.Size(53, 22);
			this.repeatTimesNumericUpDown.TabIndex = 10;
			this.repeatTimesNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// contentsButton
			// 
			this.contentsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.contentsButton.Image = ((System.Drawing.Image)(resources.GetObject("contentsButton.Image")));
			this.contentsButton.Location = new System.Drawing.Point(761, 39);
			this.contentsButton.Name = "contentsButton";
			this.contentsButton.Size = new System.Drawing.Size(23, 23);
			this.contentsButton.TabIndex = 8;
			this.contentsButton.UseVisualStyleBackColor = true;
			this.contentsButton.Click += new System.EventHandler(this.contentsButton_Click);
			// 
			// contentsComboBox
			// 
			this.contentsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.contentsComboBox.DropDownHeight = 400;
			this.contentsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.contentsComboBox.FormattingEnabled = true;
			this.contentsComboBox.IntegralHeight = false;
			this.contentsComboBox.Location = new System.Drawing.Point(90, 39);
			this.contentsComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.contentsComboBox.Name = "contentsComboBox";
			this.contentsComboBox.Size = new System.Drawing.Size(664, 23);
			this.contentsComboBox.TabIndex = 7;
			this.contentsComboBox.SelectedIndexChanged += new System.EventHandler(this.contentsComboBox_SelectedIndexChanged);
			// 
			// contentsLabel
			// 
			this.contentsLabel.AutoSize = true;
			this.contentsLabel.Location = new System.Drawing.Point(16, 42);
			this.contentsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.contentsLabel.Name = "contentsLabel";
			this.contentsLabel.Size = new System.Drawing.Size(52, 15);
			this.contentsLabel.TabIndex = 6;
			this.contentsLabel.Text = "番組名";
			// 
			// entryButton
			// 
			this.entryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.entryButton.Location = new System.Drawing.Point(704, 68);
			this.entryButton.Name = "entryButton";
			this.entryButton.Size = new System.Drawing.Size(80, 24);
			this.entryButton.TabIndex = 17;
			this.entryButton.Text = "番組登録";
			this.entryButton.UseVisualStyleBackColor = true;
			// 
			// colonLabel2
			// 
			this.colonLabel2.AutoSize = true;
			this.colonLabel2.Location = new System.Drawing.Point(181, 14);
			this.colonLabel2.Name = "colonLabel2";
			this.colonLabel2.Size = new System.Drawing.Size(15, 15);
			this.colonLabel2.TabIndex = 4;
			this.colonLabel2.Text = "：";
			// 
			// colonLabel1
			// 
			this.colonLabel1.AutoSize = true;
			this.colonLabel1.Location = new System.Drawing.Point(129, 14);
			this.colonLabel1.Name = "colonLabel1";
			this.colonLabel1.Size = new System.Drawing.Size(15, 15);
			this.colonLabel1.TabIndex = 2;
			this.colonLabel1.Text = "：";
			// 
			// entryTitleLabel
			// 
			this.entryTitleLabel.BackColor = System.Drawing.Color.DarkRed;
			this.entryTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.entryTitleLabel.ForeColor = System.Drawing.Color.White;
			this.entryTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.entryTitleLabel.Name = "entryTitleLabel";
			this.entryTitleLabel.Size = new System.Drawing.Size(800, 23);
			this.entryTitleLabel.TabIndex = 0;
			this.entryTitleLabel.Text = "放送番組設定";
			this.entryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView
			// 
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listView.ContextMenuStrip = this.contextMenuStrip;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(724, 478);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "開始時刻";
			this.columnHeader1.Width = 81;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "番組名";
			this.columnHeader2.Width = 359;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "繰返回数";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader3.Width = 99;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "放送間隔";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader4.Width = 106;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.deleteMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(99, 48);
			// 
			// addMenuItem
			// 
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.Size = new System.Drawing.Size(98, 22);
			this.addMenuItem.Text = "追加";
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(98, 22);
			this.deleteMenuItem.Text = "削除";
			// 
			// commandPanel
			// 
			this.commandPanel.BackColor = System.Drawing.Color.Silver;
			this.commandPanel.Controls.Add(this.deleteButton);
			this.commandPanel.Controls.Add(this.addButton);
			this.commandPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.commandPanel.Location = new System.Drawing.Point(724, 0);
			this.commandPanel.Name = "commandPanel";
			this.commandPanel.Size = new System.Drawing.Size(76, 478);
			this.commandPanel.TabIndex = 1;
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(8, 38);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(60, 24);
			this.deleteButton.TabIndex = 1;
			this.deleteButton.Text = "削除";
			this.deleteButton.UseVisualStyleBackColor = true;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(8, 8);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(60, 24);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "追加";
			this.addButton.UseVisualStyleBackColor = true;
			// 
			// ActionListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView);
			this.Controls.Add(this.commandPanel);
			this.Controls.Add(this.entryPanel);
			this.Name = "ActionListControl";
			this.Size = new System.Drawing.Size(800, 600);
			this.entryPanel.ResumeLayout(false);
			this.editPanel.ResumeLayout(false);
			this.editPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalMinuteNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.secondNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mituteNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hourNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalSecondNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repeatTimesNumericUpDown)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.commandPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The container that owns the context menu strip and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel entryPanel;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label entryTitleLabel;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Panel commandPanel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.Button entryButton;
		private System.Windows.Forms.Label timesLabel;
		private System.Windows.Forms.NumericUpDown intervalSecondNumericUpDown;
		private System.Windows.Forms.Label repeatTimesLabel;
		private System.Windows.Forms.NumericUpDown repeatTimesNumericUpDown;
		private System.Windows.Forms.Label intervalLabel;
		private System.Windows.Forms.Label secondLabel;
		private System.Windows.Forms.Label beginTimeLabel;
		private System.Windows.Forms.Button contentsButton;
		private System.Windows.Forms.ComboBox contentsComboBox;
		private System.Windows.Forms.Label contentsLabel;
		private System.Windows.Forms.NumericUpDown secondNumericUpDown;
		private System.Windows.Forms.NumericUpDown mituteNumericUpDown;
		private System.Windows.Forms.NumericUpDown hourNumericUpDown;
		private System.Windows.Forms.Label colonLabel2;
		private System.Windows.Forms.Label colonLabel1;
		private System.Windows.Forms.NumericUpDown intervalMinuteNumericUpDown;
		private System.Windows.Forms.Label minuteLabel;
	}
}
