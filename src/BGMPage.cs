/*
 * Provides a Windows Forms page that edits the BGM entries held in MyApplication.ScheduleData,
 * with the entry list on the left and an edit panel on the right. The constructor hands its own
 * list view, menu items and buttons to the ListViewEditControl base, which then calls the
 * overrides here to show an entry, check it, compare it with the original and read it back.
 * SetData fills the list from the schedule data and SaveData writes it back. Broadcast times are
 * stored as seconds from midnight and edited as separate hour and minute spinners.
 */
using System;
using System.Drawing;
using System.Windows.Forms; 
using VallanexLibrary;

namespace AirTime
{
	public class BGMPage : ListViewEditControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel entryPanel;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label entryTitleLabel;

		private System.Windows.Forms.Panel commandPanel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button insertButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem upMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.Button entryButton;
		private System.Windows.Forms.GroupBox BGMNameGroupBox;
		private System.Windows.Forms.TextBox BGMNameTextBox;
		private System.Windows.Forms.GroupBox colorGroupBox;
		private System.Windows.Forms.Button backColorButton;
		private System.Windows.Forms.Button foreColorButton;
		private System.Windows.Forms.Label sampleLabel;
		private System.Windows.Forms.Panel compositionPanel;
		private System.Windows.Forms.Panel editTopPanel;
		private ApplyDateListControl applyDateListControl;
		private System.Windows.Forms.Panel editBottomPanel;
		private System.Windows.Forms.Panel editLeftPanel;
		private System.Windows.Forms.Panel editRightPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown beginMituteNumericUpDown;
		private System.Windows.Forms.NumericUpDown beginHourNumericUpDown;
		private System.Windows.Forms.Label colonLabel1;
		private System.Windows.Forms.Label waveLabel;
		private System.Windows.Forms.NumericUpDown endMituteNumericUpDown;
		private System.Windows.Forms.NumericUpDown endHourNumericUpDown;
		private System.Windows.Forms.Label label1;
		private PlayListControl playListControl;
		private System.Windows.Forms.CheckBox stopOnTimeCheckBox;
		public BGMPage()
		{
			InitializeComponent();
			// These assignments must follow InitializeComponent, because the fields they pass to
			// the base class are only created there.
			this.ListView = this.listView;
			this.EditPanel = this.editPanel;
			this.AddMenuItem = this.addMenuItem;
			this.InsertMenuItem = this.insertMenuItem;
			this.DeleteMenuItem = this.deleteMenuItem;
			this.UpMenuItem = this.upMenuItem;
			this.DownMenuItem = this.downMenuItem;
			this.AddButton = this.addButton;
			this.InsertButton = this.insertButton;
			this.DeleteButton = this.deleteButton;
			this.UpButton = this.upButton;
			this.DownButton = this.downButton;
			this.EntryButton = this.entryButton;
			this.AutoSort = false;
		}

		private void bgmNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every keystroke, so the entry button's state follows the name field as the
			// user types.
			this.SetEntryButtonEnabled();
		}

		private void foreColorButton_Click(object sender, System.EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			dialog.Color = this.sampleLabel.ForeColor;
			// The dialog's custom color slots are filled with the colors that the schedule data
			// reports as already in use.
			dialog.CustomColors = MyApplication.ScheduleData.GetUsedColors();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The sample label doubles as the store for the chosen colors: GetEditData and
				// EditDataIsModified read them back from it. Cancel leaves the label unchanged.
				this.sampleLabel.ForeColor = dialog.Color;
			}
		}

		private void backColorButton_Click(object sender, System.EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			dialog.Color = this.sampleLabel.BackColor;
			dialog.CustomColors = MyApplication.ScheduleData.GetUsedColors();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.sampleLabel.BackColor = dialog.Color;
			}
		}

		protected override void SetListViewItemString(ListViewItem item, object obj)
		{
			AirTime.BGM bgm = (AirTime.BGM)obj;
			// A null entry gets a blank row rather than an exception on the BGMName access.
			if (bgm == null)
			{
				item.SubItems[0].Text = "";
				return;
			}
			item.SubItems[0].Text = bgm.BGMName;
		}

		protected override void SetEditData(object obj)
		{
			if (obj == null)
			{
				// With no entry, the fields reset to an empty name and lists, a whole-day range of
				// 0:00 to 23:59, and black text on white.
				this.BGMNameTextBox.Text = "";
				this.playListControl.SetListViewData(null);
				this.applyDateListControl.SetListViewData(null);
				this.beginHourNumericUpDown.Value = 0;
				this.beginMituteNumericUpDown.Value = 0;
				this.endHourNumericUpDown.Value = 23;
				this.endMituteNumericUpDown.Value = 59;
				this.stopOnTimeCheckBox.Checked = false;
				this.sampleLabel.ForeColor = Color.Black;
				this.sampleLabel.BackColor = Color.White;
				return;
			}
			AirTime.BGM bgm = (AirTime.BGM)obj;
			this.BGMNameTextBox.Text = bgm.BGMName;
			this.playListControl.SetListViewData(bgm.PlayList);
			this.applyDateListControl.SetListViewData(bgm.GetApplyDateObjectList());
			// Seconds are split into hours and minutes, and leftover seconds are dropped. For
			// example, 37845 gives 37845/3600 = 10 and (37845%3600)/60 = 30, shown as 10:30. A
			// BeginTime of 86400 or more would give an hour above the spinner's maximum of 23,
			// which NumericUpDown rejects with an exception.
			this.beginHourNumericUpDown.Value = bgm.BeginTime/3600;
			this.beginMituteNumericUpDown.Value = (bgm.BeginTime%3600)/60;
			this.endHourNumericUpDown.Value = bgm.EndTime/3600;
			this.endMituteNumericUpDown.Value = (bgm.EndTime%3600)/60;
			this.stopOnTimeCheckBox.Checked = bgm.StopOnTime;
			this.sampleLabel.ForeColor = bgm.ForeColor;
			this.sampleLabel.BackColor = bgm.BackColor;
		}

		protected override bool EditDataIsEmpty()
		{
			// Only the name and the play list decide emptiness. Dates, times and colors are not
			// considered.
			if (this.BGMNameTextBox.Text == "" && ! playListControl.HasListViewData)
			{
				return true;
			}
			return false;
		}

		protected override bool VerifyEditData()
		{
			if (this.BGMNameTextBox.Text == "")
			{
				// A blank name is the only rejected case; the error message is shown before false
				// is returned.
				ApplicationMessage.ShowErrorMessage("BGM名が入力されていません");
				return false;
			}
			return true;
		}

		protected override bool EditDataIsModified(object origin)
		{
			if (origin == null)
			{
				// A null original counts as modified, so a new entry is always treated as changed.
				return true;
			}
			// Times are rebuilt in whole minutes. An original BeginTime of 37845 is compared
			// against 37800 and so counts as modified.
			int beginTime = (int)this.beginHourNumericUpDown.Value*3600 + (int)this.beginMituteNumericUpDown.Value*60;
			int endTime = (int)this.endHourNumericUpDown.Value*3600 + (int)this.endMituteNumericUpDown.Value*60;
			AirTime.BGM bgm = (AirTime.BGM)origin;
			if (this.BGMNameTextBox.Text != bgm.BGMName 
				|| this.playListControl.Modified 
				|| this.applyDateListControl.Modified 
				|| beginTime != bgm.BeginTime
				|| endTime != bgm.EndTime
				|| this.stopOnTimeCheckBox.Checked != bgm.StopOnTime 
				|| this.sampleLabel.ForeColor != bgm.ForeColor
				|| this.sampleLabel.BackColor != bgm.BackColor)
			{
				return true;
			}
			return false;
		}

		protected override object GetEditData(object obj)
		{
			AirTime.BGM bgm = (obj==null) ? (new AirTime.BGM()) : (AirTime.BGM)obj;
			if (obj == null)
			{
				// Pre-increment both advances the shared counter and uses the new value. For
				// example, LastBGMCode 5 gives the entry code 6 and leaves the counter at 6.
				bgm.BGMCode = ++MyApplication.ScheduleData.LastBGMCode;
			}
			bgm.BGMName = this.BGMNameTextBox.Text;
			if (this.playListControl.Modified)
			{
				// The play list is written into the entry's existing list, and only when it was
				// changed. Otherwise the entry keeps its current list.
				this.playListControl.GetListViewData(bgm.PlayList);
			}
			if (this.applyDateListControl.Modified)
			{
				bgm.SetApplyDateObjectList(this.applyDateListControl.GetListViewData());
			}
			// The inverse of SetEditData. For example, 10:30 gives 10*3600 + 30*60 = 37800.
			bgm.BeginTime = (int)this.beginHourNumericUpDown.Value*3600 + (int)this.beginMituteNumericUpDown.Value*60;
			bgm.EndTime = (int)this.endHourNumericUpDown.Value*3600 + (int)this.endMituteNumericUpDown.Value*60;
			bgm.StopOnTime = this.stopOnTimeCheckBox.Checked;
			bgm.ForeColor = this.sampleLabel.ForeColor;
			bgm.BackColor = this.sampleLabel.BackColor;
			return bgm;
		}

		protected override void SetEntryButtonEnabled()
		{
			// Uses the same rule as VerifyEditData, so the entry button is disabled exactly when
			// verification would fail.
			if (this.BGMNameTextBox.Text == "")
			{
				this.entryButton.Enabled = false;
			}
			else
			{
				this.entryButton.Enabled = true;
			}
		}

		public void SetData()
		{
			// Replaces the list contents with the BGM list taken from the schedule data.
			this.SetListViewData(MyApplication.ScheduleData.GetBGMObjectList());
		}

		public void SaveData()
		{
			// Writes back only when the page reports changes, and then flags the schedule data as
			// modified too.
			if (this.Modified)
			{
				MyApplication.ScheduleData.SetBGMObjectList(this.GetListViewData());
				MyApplication.ScheduleData.Modified = true;
			}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components container owns the context menu strip created with it in
				// InitializeComponent.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.entryPanel = new System.Windows.Forms.Panel();
            this.editPanel = new System.Windows.Forms.Panel();
            this.editLeftPanel = new System.Windows.Forms.Panel();
            this.playListControl = new AirTime.PlayListControl();
            this.editRightPanel = new System.Windows.Forms.Panel();
            this.applyDateListControl = new AirTime.ApplyDateListControl();
            this.editBottomPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.stopOnTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.waveLabel = new System.Windows.Forms.Label();
            this.endMituteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.endHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.beginMituteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.beginHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.colonLabel1 = new System.Windows.Forms.Label();
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.backColorButton = new System.Windows.Forms.Button();
            this.foreColorButton = new System.Windows.Forms.Button();
            this.sampleLabel = new System.Windows.Forms.Label();
            this.entryButton = new System.Windows.Forms.Button();
            this.editTopPanel = new System.Windows.Forms.Panel();
            this.BGMNameGroupBox = new System.Windows.Forms.GroupBox();
            this.BGMNameTextBox = new System.Windows.Forms.TextBox();
            this.entryTitleLabel = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.upMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandPanel = new System.Windows.Forms.Panel();
            this.downButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.insertButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.compositionPanel = new System.Windows.Forms.Panel();
            this.entryPanel.SuspendLayout();
            this.editPanel.SuspendLayout();
            this.editLeftPanel.SuspendLayout();
            this.editRightPanel.SuspendLayout();
            this.editBottomPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endMituteNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHourNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginMituteNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginHourNumericUpDown)).BeginInit();
            this.colorGroupBox.SuspendLayout();
            this.editTopPanel.SuspendLayout();
            this.BGMNameGroupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.commandPanel.SuspendLayout();
            this.compositionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // entryPanel
            // 
            this.entryPanel.BackColor = System.Drawing.Color.Azure;
            this.entryPanel.Controls.Add(this.editPanel);
            this.entryPanel.Controls.Add(this.entryTitleLabel);
            this.entryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryPanel.Location = new System.Drawing.Point(208, 0);
            this.entryPanel.Margin = new System.Windows.Forms.Padding(4);
            this.entryPanel.Name = "entryPanel";
            this.entryPanel.Size = new System.Drawing.Size(792, 800);
            this.entryPanel.TabIndex = 2;
            // 
            // editPanel
            // 
            this.editPanel.Controls.Add(this.editLeftPanel);
            this.editPanel.Controls.Add(this.editRightPanel);
            this.editPanel.Controls.Add(this.editBottomPanel);
            this.editPanel.Controls.Add(this.editTopPanel);
            this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editPanel.Location = new System.Drawing.Point(0, 23);
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(792, 777);
            this.editPanel.TabIndex = 1;
            // 
            // editLeftPanel
            // 
            this.editLeftPanel.Controls.Add(this.playListControl);
            this.editLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLeftPanel.Location = new System.Drawing.Point(0, 71);
            this.editLeftPanel.Name = "editLeftPanel";
            this.editLeftPanel.Size = new System.Drawing.Size(496, 638);
            this.editLeftPanel.TabIndex = 9;
            // 
            // playListControl
            // 
            this.playListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playListControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.playListControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playListControl.Location = new System.Drawing.Point(16, 0);
            this.playListControl.Margin = new System.Windows.Forms.Padding(4);
            this.playListControl.Name = "playListControl";
            this.playListControl.Size = new System.Drawing.Size(480, 638);
            this.playListControl.TabIndex = 0;
            // 
            // editRightPanel
            // 
            this.editRightPanel.Controls.Add(this.applyDateListControl);
            this.editRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.editRightPanel.Location = new System.Drawing.Point(496, 71);
            this.editRightPanel.Name = "editRightPanel";
            this.editRightPanel.Size = new System.Drawing.Size(296, 638);
            this.editRightPanel.TabIndex = 8;
            // 
            // applyDateListControl
            // 
            this.applyDateListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.applyDateListControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.applyDateListControl.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.applyDateListControl.Location = new System.Drawing.Point(0, 0);
            this.applyDateListControl.Margin = new System.Windows.Forms.Padding(4);
            this.applyDateListControl.Name = "applyDateListControl";
            this.applyDateListControl.Size = new System.Drawing.Size(280, 638);
            this.applyDateListControl.TabIndex = 0;
            // 
            // editBottomPanel
            // 
            this.editBottomPanel.Controls.Add(this.groupBox1);
            this.editBottomPanel.Controls.Add(this.colorGroupBox);
            this.editBottomPanel.Controls.Add(this.entryButton);
            this.editBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editBottomPanel.Location = new System.Drawing.Point(0, 709);
            this.editBottomPanel.Name = "editBottomPanel";
            this.editBottomPanel.Size = new System.Drawing.Size(792, 68);
            this.editBottomPanel.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.stopOnTimeCheckBox);
            this.groupBox1.Controls.Add(this.waveLabel);
            this.groupBox1.Controls.Add(this.endMituteNumericUpDown);
            this.groupBox1.Controls.Add(this.endHourNumericUpDown);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.beginMituteNumericUpDown);
            this.groupBox1.Controls.Add(this.beginHourNumericUpDown);
            this.groupBox1.Controls.Add(this.colonLabel1);
            this.groupBox1.Location = new System.Drawing.Point(16, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "放送時間";
            // 
            // stopOnTimeCheckBox
            // 
            this.stopOnTimeCheckBox.AutoSize = true;
            this.stopOnTimeCheckBox.Location = new System.Drawing.Point(224, 24);
            this.stopOnTimeCheckBox.Name = "stopOnTimeCheckBox";
            this.stopOnTimeCheckBox.Size = new System.Drawing.Size(160, 19);
            this.stopOnTimeCheckBox.TabIndex = 7;
            this.stopOnTimeCheckBox.Text = "曲の途中でも終了する\r\n";
            this.stopOnTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // waveLabel
            // 
            this.waveLabel.AutoSize = true;
            this.waveLabel.Location = new System.Drawing.Point(105, 26);
            this.waveLabel.Name = "waveLabel";
            this.waveLabel.Size = new System.Drawing.Size(22, 15);
            this.waveLabel.TabIndex = 3;
            this.waveLabel.Text = "～";
            // 
            // endMituteNumericUpDown
            // 
            this.endMituteNumericUpDown.Location = new System.Drawing.Point(180, 22);
            this.endMituteNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.endMituteNumericUpDown.Name = "endMituteNumericUpDown";
            this.endMituteNumericUpDown.Size = new System.Drawing.Size(38, 22);
            this.endMituteNumericUpDown.TabIndex = 6;
            this.endMituteNumericUpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // endHourNumericUpDown
            // 
            this.endHourNumericUpDown.Location = new System.Drawing.Point(128, 22);
            this.endHourNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.endHourNumericUpDown.Name = "endHourNumericUpDown";
            this.endHourNumericUpDown.Size = new System.Drawing.Size(38, 22);
            this.endHourNumericUpDown.TabIndex = 4;
            this.endHourNumericUpDown.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(167, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "：";
            // 
            // beginMituteNumericUpDown
            // 
            this.beginMituteNumericUpDown.Location = new System.Drawing.Point(66, 22);
            this.beginMituteNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.beginMituteNumericUpDown.Name = "beginMituteNumericUpDown";
            this.beginMituteNumericUpDown.Size = new System.Drawing.Size(38, 22);
            this.beginMituteNumericUpDown.TabIndex = 2;
            this.beginMituteNumericUpDown.Value = new decimal(new int[] {
            59,
            0,
            0,
            0});
            // 
            // beginHourNumericUpDown
            // 
            this.beginHourNumericUpDown.Location = new System.Drawing.Point(14, 22);
            this.beginHourNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.beginHourNumericUpDown.Name = "beginHourNumericUpDown";
            this.beginHourNumericUpDown.Size = new System.Drawing.Size(38, 22);
            this.beginHourNumericUpDown.TabIndex = 0;
            this.beginHourNumericUpDown.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // colonLabel1
            // 
            this.colonLabel1.AutoSize = true;
            this.colonLabel1.Location = new System.Drawing.Point(53, 26);
            this.colonLabel1.Name = "colonLabel1";
            this.colonLabel1.Size = new System.Drawing.Size(15, 15);
            this.colonLabel1.TabIndex = 1;
            this.colonLabel1.Text = "：";
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorGroupBox.Controls.Add(this.backColorButton);
            this.colorGroupBox.Controls.Add(this.foreColorButton);
            this.colorGroupBox.Controls.Add(this.sampleLabel);
            this.colorGroupBox.Location = new System.Drawing.Point(408, 6);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new System.Drawing.Size(213, 52);
            this.colorGroupBox.TabIndex = 1;
            this.colorGroupBox.TabStop = false;
            this.colorGroupBox.Text = "カレンダー表示";
            this.colorGroupBox.Visible = false;
            // 
            // backColorButton
            // 
            this.backColorButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backColorButton.Location = new System.Drawing.Point(143, 22);
            this.backColorButton.Name = "backColorButton";
            this.backColorButton.Size = new System.Drawing.Size(52, 23);
            this.backColorButton.TabIndex = 3;
            this.backColorButton.Text = "背景色";
            this.backColorButton.UseVisualStyleBackColor = true;
            this.backColorButton.Click += new System.EventHandler(this.backColorButton_Click);
            // 
            // foreColorButton
            // 
            this.foreColorButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.foreColorButton.Location = new System.Drawing.Point(89, 22);
            this.foreColorButton.Name = "foreColorButton";
            this.foreColorButton.Size = new System.Drawing.Size(52, 22);
            this.foreColorButton.TabIndex = 2;
            this.foreColorButton.Text = "文字色";
            this.foreColorButton.UseVisualStyleBackColor = true;
            this.foreColorButton.Click += new System.EventHandler(this.foreColorButton_Click);
            // 
            // sampleLabel
            // 
            this.sampleLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.sampleLabel.Location = new System.Drawing.Point(17, 22);
            this.sampleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sampleLabel.Name = "sampleLabel";
            this.sampleLabel.Size = new System.Drawing.Size(65, 22);
            this.sampleLabel.TabIndex = 1;
            this.sampleLabel.Text = "文字";
            this.sampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // entryButton
            // 
            this.entryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.entryButton.Location = new System.Drawing.Point(664, 29);
            this.entryButton.Name = "entryButton";
            this.entryButton.Size = new System.Drawing.Size(112, 24);
            this.entryButton.TabIndex = 3;
            this.entryButton.Text = "演奏リスト登録";
            this.entryButton.UseVisualStyleBackColor = true;
            // 
            // editTopPanel
            // 
            this.editTopPanel.Controls.Add(this.BGMNameGroupBox);
            this.editTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.editTopPanel.Location = new System.Drawing.Point(0, 0);
            this.editTopPanel.Name = "editTopPanel";
            this.editTopPanel.Size = new System.Drawing.Size(792, 71);
            this.editTopPanel.TabIndex = 5;
            // 
            // BGMNameGroupBox
            // 
            this.BGMNameGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BGMNameGroupBox.Controls.Add(this.BGMNameTextBox);
            this.BGMNameGroupBox.Location = new System.Drawing.Point(16, 10);
            this.BGMNameGroupBox.Name = "BGMNameGroupBox";
            this.BGMNameGroupBox.Size = new System.Drawing.Size(760, 52);
            this.BGMNameGroupBox.TabIndex = 0;
            this.BGMNameGroupBox.TabStop = false;
            this.BGMNameGroupBox.Text = "演奏リスト名";
            // 
            // BGMNameTextBox
            // 
            this.BGMNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BGMNameTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.BGMNameTextBox.Location = new System.Drawing.Point(16, 22);
            this.BGMNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.BGMNameTextBox.Name = "BGMNameTextBox";
            this.BGMNameTextBox.Size = new System.Drawing.Size(728, 22);
            this.BGMNameTextBox.TabIndex = 0;
            this.BGMNameTextBox.TextChanged += new System.EventHandler(this.bgmNameTextBox_TextChanged);
            // 
            // entryTitleLabel
            // 
            this.entryTitleLabel.BackColor = System.Drawing.Color.DarkBlue;
            this.entryTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.entryTitleLabel.ForeColor = System.Drawing.Color.White;
            this.entryTitleLabel.Location = new System.Drawing.Point(0, 0);
            this.entryTitleLabel.Name = "entryTitleLabel";
            this.entryTitleLabel.Size = new System.Drawing.Size(792, 23);
            this.entryTitleLabel.TabIndex = 0;
            this.entryTitleLabel.Text = "演奏リスト設定";
            this.entryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView.ContextMenuStrip = this.contextMenuStrip;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(208, 800);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "演奏リスト";
            this.columnHeader1.Width = 401;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.insertMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator1,
            this.upMenuItem,
            this.downMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(109, 120);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Name = "addMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(108, 22);
            this.addMenuItem.Text = "追加";
            // 
            // insertMenuItem
            // 
            this.insertMenuItem.Name = "insertMenuItem";
            this.insertMenuItem.Size = new System.Drawing.Size(108, 22);
            this.insertMenuItem.Text = "挿入";
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(108, 22);
            this.deleteMenuItem.Text = "削除";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(105, 6);
            // 
            // upMenuItem
            // 
            this.upMenuItem.Name = "upMenuItem";
            this.upMenuItem.Size = new System.Drawing.Size(108, 22);
            this.upMenuItem.Text = "↑上へ";
            // 
            // downMenuItem
            // 
            this.downMenuItem.Name = "downMenuItem";
            this.downMenuItem.Size = new System.Drawing.Size(108, 22);
            this.downMenuItem.Text = "↓下へ";
            // 
            // commandPanel
            // 
            this.commandPanel.BackColor = System.Drawing.Color.Silver;
            this.commandPanel.Controls.Add(this.downButton);
            this.commandPanel.Controls.Add(this.upButton);
            this.commandPanel.Controls.Add(this.deleteButton);
            this.commandPanel.Controls.Add(this.insertButton);
            this.commandPanel.Controls.Add(this.addButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.commandPanel.Location = new System.Drawing.Point(0, 732);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(208, 68);
            this.commandPanel.TabIndex = 1;
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(74, 38);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(60, 24);
            this.downButton.TabIndex = 4;
            this.downButton.Text = "↓下へ";
            this.downButton.UseVisualStyleBackColor = true;
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(8, 38);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(60, 24);
            this.upButton.TabIndex = 3;
            this.upButton.Text = "↑上へ";
            this.upButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(140, 8);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(60, 24);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "削除";
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // insertButton
            // 
            this.insertButton.Location = new System.Drawing.Point(74, 8);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(60, 24);
            this.insertButton.TabIndex = 1;
            this.insertButton.Text = "挿入";
            this.insertButton.UseVisualStyleBackColor = true;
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
            // compositionPanel
            // 
            this.compositionPanel.Controls.Add(this.commandPanel);
            this.compositionPanel.Controls.Add(this.listView);
            this.compositionPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.compositionPanel.Location = new System.Drawing.Point(0, 0);
            this.compositionPanel.Name = "compositionPanel";
            this.compositionPanel.Size = new System.Drawing.Size(208, 800);
            this.compositionPanel.TabIndex = 3;
            // 
            // BGMPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.entryPanel);
            this.Controls.Add(this.compositionPanel);
            this.Name = "BGMPage";
            this.Size = new System.Drawing.Size(1000, 800);
            this.entryPanel.ResumeLayout(false);
            this.editPanel.ResumeLayout(false);
            this.editLeftPanel.ResumeLayout(false);
            this.editRightPanel.ResumeLayout(false);
            this.editBottomPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endMituteNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHourNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginMituteNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginHourNumericUpDown)).EndInit();
            this.colorGroupBox.ResumeLayout(false);
            this.editTopPanel.ResumeLayout(false);
            this.BGMNameGroupBox.ResumeLayout(false);
            this.BGMNameGroupBox.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.commandPanel.ResumeLayout(false);
            this.compositionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
