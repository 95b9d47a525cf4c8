/*
 * A list-and-detail editor for compositions. The constructor hands the designer-built list view,
 * edit panel, menu items and buttons to the base ListViewEditControl. The protected overrides then
 * give the base class each composition's list text and load a selected item into the editors. They
 * also test whether the editors are empty, valid or changed, and build the item back from them.
 * The name box, an action list control, an apply-date list control, a show-on-calendar check box
 * and the colors of sampleLabel make up the edit state. Other classes call SetData to load
 * compositions from MyApplication.ScheduleData and SaveData to write them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime {
	public class CompositionPage : ListViewEditControl {
		private IContainer components;
		private Panel entryPanel;
		private ListView listView;
		private ColumnHeader columnHeader1;
		private Label entryTitleLabel;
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
		private Panel editPanel;
		private Button entryButton;
		private GroupBox compositionNameGroupBox;
		private TextBox compositionNameTextBox;
		private GroupBox colorGroupBox;
		private Button backColorButton;
		private Button foreColorButton;
		private Label sampleLabel;
		private Panel compositionPanel;
		private ActionListControl actionListControl;
		private Panel editTopPanel;
		private ApplyDateListControl applyDateListControl;
		private Panel editBottomPanel;
		private Panel editLeftPanel;
		private Panel editRightPanel;
		private CheckBox showOnCalenderCheckBox;

		// ------------------------------------------------------
		// コンストラクタ
		// ------------------------------------------------------
		public CompositionPage() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			//
			base.ListView = listView;
			base.EditPanel = editPanel;
			//
			base.AddMenuItem = addMenuItem;
			// The menu items and buttons are registered with the base class after
			// InitializeComponent, since these fields are null until it has run.
			base.InsertMenuItem = insertMenuItem;
			base.DeleteMenuItem = deleteMenuItem;
			base.UpMenuItem = upMenuItem;
			base.DownMenuItem = downMenuItem;
			//
			base.AddButton = addButton;
			base.InsertButton = insertButton;
			base.DeleteButton = deleteButton;
			base.UpButton = upButton;
			base.DownButton = downButton;
			//
			base.EntryButton = entryButton;
			//
			base.AutoSort = false;
		}

		// -------------------------------------------------------
		// 編集イベントメソッド
		// -------------------------------------------------------
		private void compositionNameTextBox_TextChanged(object sender, EventArgs e) {
			// Each change to the name re-evaluates the entry button, so it is enabled only while
			// the name is non-empty.
			SetEntryButtonEnabled();
		}
		//
		private void showOnCalenderCheckBox_CheckedChanged(object sender, EventArgs e) {
			// Unchecking only disables the sample and both color buttons; the colors held in
			// sampleLabel are kept and GetEditData still stores them.
			sampleLabel.Enabled = showOnCalenderCheckBox.Checked;
			foreColorButton.Enabled = showOnCalenderCheckBox.Checked;
			backColorButton.Enabled = showOnCalenderCheckBox.Checked;
		}
		//
		private void foreColorButton_Click(object sender, EventArgs e) {
			ColorDialog colorDialog = new ColorDialog();
			//
			colorDialog.Color = sampleLabel.ForeColor;
			// The dialog's custom color slots are filled with colors already used in the schedule
			// data. The chosen color is kept only in sampleLabel.ForeColor, which holds the
			// composition's text color until GetEditData copies it.
			colorDialog.CustomColors = MyApplication.ScheduleData.GetUsedColors();
			if (colorDialog.ShowDialog() == DialogResult.OK) {
				sampleLabel.ForeColor = colorDialog.Color;
			}
		}
		//
		private void backColorButton_Click(object sender, EventArgs e) {
			ColorDialog colorDialog = new ColorDialog();
			//
			colorDialog.Color = sampleLabel.BackColor;
			// Same as the text color, but the result is held in sampleLabel.BackColor.
			colorDialog.CustomColors = MyApplication.ScheduleData.GetUsedColors();
			if (colorDialog.ShowDialog() == DialogResult.OK) {
				sampleLabel.BackColor = colorDialog.Color;
			}
		}

		// -------------------------------------------------------
		// オーバーライドメソッド
		// -------------------------------------------------------
		// ListView に表示する文字列を設定する
		protected override void SetListViewItemString(ListViewItem item, Object obj) {
			// A null entry shows as an empty row; any object that is not a Composition makes the
			// cast throw.
			Composition composition = (Composition)obj;
			//
			if (composition == null) {
				item.SubItems[0].Text = "";
			}
			else {
				item.SubItems[0].Text = composition.CompositionName;
			}
		}
		//
		protected override void SetEditData(Object obj) {
			// With no object, the editors reset to defaults: empty name and lists, calendar
			// display on, black text on white.
			if (obj == null) {
				compositionNameTextBox.Text = "";
				actionListControl.SetListViewData(null);
				applyDateListControl.SetListViewData(null);
				showOnCalenderCheckBox.Checked = true;
				sampleLabel.ForeColor = Color.Black;
				sampleLabel.BackColor = Color.White;
			}
			else {
				Composition composition = (Composition)obj;
				compositionNameTextBox.Text = composition.CompositionName;
				actionListControl.SetListViewData(composition.GetActionObjectList());
				applyDateListControl.SetListViewData(composition.GetApplyDateObjectList());
				showOnCalenderCheckBox.Checked = composition.ShowOnCalender;
				sampleLabel.ForeColor = composition.ForeColor;
				sampleLabel.BackColor = composition.BackColor;
			}
		}
		//
		// 編集オブジェクトが空かどうか
		protected override bool EditDataIsEmpty() {
			// 番組編成名が空で、ActionListControl も空なら true を返す
			if (compositionNameTextBox.Text == "" && !actionListControl.HasListViewData) {
				// Only the name and the action list count, so an entry with just apply dates or
				// changed colors is still non-empty.
				return true;
			}
			else {
				return false;
			}
		}
		//
		protected override bool VerifyEditData() {
			// 番組名が入力されていなければエラー
			if (compositionNameTextBox.Text == "") {
				// Only the name is required; empty action or date lists pass.
				ApplicationMessage.ShowErrorMessage("番組編成名が入力されていません");
				return false;
			}
			//
			return true;
		}
		//
		// 編集オブジェクトが変更されているかどうか
		protected override bool EditDataIsModified(Object origin) {
			// 元オブジェクトが null なら無条件に true を返す
			if (origin == null) {
				// With no original to compare against, the edit always counts as modified.
				return true;
			}
			//
			Composition oldComposition = (Composition)origin;
			// The two list controls report their own Modified flags, while the name, calendar flag
			// and both colors are compared with the original's values.
			if (compositionNameTextBox.Text != oldComposition.CompositionName
			|| actionListControl.Modified
			|| applyDateListControl.Modified
			|| showOnCalenderCheckBox.Checked != oldComposition.ShowOnCalender
			|| sampleLabel.ForeColor != oldComposition.ForeColor
			|| sampleLabel.BackColor != oldComposition.BackColor) {
				return true;
			}
			else {
				return false;
			}
		}
		//
		protected override Object GetEditData(Object obj) {
			Composition composition;
			//
			if (obj == null) {
				// A new composition takes the next code by pre-incrementing the shared counter; a
				// last code of 7 gives this one 8 and leaves 8 stored as the new last code.
				composition = new Composition();
				// 番組編成番号設定
				composition.CompositionCode = ++MyApplication.ScheduleData.LastCompositionCode;
			}
			else {
				// An existing composition is updated in place, so the edits land on the object
				// passed in.
				composition = (Composition)obj;
			}
			//
			composition.CompositionName = compositionNameTextBox.Text;
			// Each list is replaced only when its control reports a change; otherwise the
			// composition keeps its current list.
			if (actionListControl.Modified) {
				composition.SetActionObjectList(actionListControl.GetListViewData());
			}
			if (applyDateListControl.Modified) {
				composition.SetApplyDateObjectList(applyDateListControl.GetListViewData());
			}
			composition.ShowOnCalender = showOnCalenderCheckBox.Checked;
			composition.ForeColor = sampleLabel.ForeColor;
			composition.BackColor = sampleLabel.BackColor;
			//	
			return composition;
		}
		//
		protected override void SetEntryButtonEnabled() {
			// Matches VerifyEditData, so registering is possible only with a non-empty name.
			if (compositionNameTextBox.Text == "") {
				entryButton.Enabled = false;
			}
			else {
				entryButton.Enabled = true;
			}
		}

		/// <summary>
		/// 他のクラスから呼び出すメソッド
		/// </summary>
		public void SetData() {
			SetListViewData(MyApplication.ScheduleData.GetCompositionObjectList());
		}
		//
		public void SaveData() {
			// The schedule data is overwritten only when the page reports a change, and is then
			// flagged as modified itself.
			if (Modified) {
				MyApplication.ScheduleData.SetCompositionObjectList(GetListViewData());
				MyApplication.ScheduleData.Modified = true;
			}
		}
		//
		public void SetContentsComboBox() {
			// Passed through so the action list control can refill its contents combo box.
			actionListControl.SetContentsComboBox();
		}

		/// <summary>
		/// クリーンアップ処理 
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ で生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			entryPanel = new Panel();
			editPanel = new Panel();
			editLeftPanel = new Panel();
			actionListControl = new ActionListControl();
			editRightPanel = new Panel();
			applyDateListControl = new ApplyDateListControl();
			editBottomPanel = new Panel();
			colorGroupBox = new GroupBox();
			showOnCalenderCheckBox = new CheckBox();
			backColorButton = new Button();
			foreColorButton = new Button();
			sampleLabel = new Label();
			entryButton = new Button();
			editTopPanel = new Panel();
			compositionNameGroupBox = new GroupBox();
			compositionNameTextBox = new TextBox();
			entryTitleLabel = new Label();
			listView = new ListView();
			columnHeader1 = new ColumnHeader();
			contextMenuStrip = new ContextMenuStrip(components);
			addMenuItem = new ToolStripMenuItem();
			insertMenuItem = new ToolStripMenuItem();
			deleteMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			upMenuItem = new ToolStripMenuItem();
			downMenuItem = new ToolStripMenuItem();
			commandPanel = new Panel();
			downButton = new Button();
			upButton = new Button();
			deleteButton = new Button();
			insertButton = new Button();
			addButton = new Button();
			compositionPanel = new Panel();
			entryPanel.SuspendLayout();
			editPanel.SuspendLayout();
			editLeftPanel.SuspendLayout();
			editRightPanel.SuspendLayout();
			editBottomPanel.SuspendLayout();
			colorGroupBox.SuspendLayout();
			editTopPanel.SuspendLayout();
			compositionNameGroupBox.SuspendLayout();
			contextMenuStrip.SuspendLayout();
			commandPanel.SuspendLayout();
			compositionPanel.SuspendLayout();
			SuspendLayout();
			// 
			// entryPanel
			// 
			entryPanel.BackColor = Color.Azure;
			entryPanel.Controls.Add(editPanel);
			entryPanel.Controls.Add(entryTitleLabel);
			entryPanel.Dock = DockStyle.Fill;
			entryPanel.Location = new Point(208, 0);
			entryPanel.Margin = new Padding(4, 4, 4, 4);
			entryPanel.Name = "entryPanel";
			entryPanel.Size = new Size(792, 800);
			entryPanel.TabIndex = 2;
			// 
			// editPanel
			// 
			editPanel.Controls.Add(editLeftPanel);
			editPanel.Controls.Add(editRightPanel);
			editPanel.Controls.Add(editBottomPanel);
			editPanel.Controls.Add(editTopPanel);
			editPanel.Dock = DockStyle.Fill;
			editPanel.Location = new Point(0, 23);
			editPanel.Name = "editPanel";
			editPanel.Size = new Size(792, 777);
			editPanel.TabIndex = 1;
			// 
			// editLeftPanel
			// 
			editLeftPanel.Controls.Add(actionListControl);
			editLeftPanel.Dock = DockStyle.Fill;
			editLeftPanel.Location = new Point(0, 71);
			editLeftPanel.Name = "editLeftPanel";
			editLeftPanel.Size = new Size(496, 638);
			editLeftPanel.TabIndex = 9;
			// 
			// actionListControl
			// 
			actionListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			actionListControl.BorderStyle = BorderStyle.FixedSingle;
			actionListControl.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			actionListControl.Location = new Point(16, 0);
			actionListControl.Margin = new Padding(4, 4, 4, 4);
			actionListControl.Name = "actionListControl";
			actionListControl.Size = new Size(480, 638);
			actionListControl.TabIndex = 4;
			// 
			// editRightPanel
			// 
			editRightPanel.Controls.Add(applyDateListControl);
			editRightPanel.Dock = DockStyle.Right;
			editRightPanel.Location = new Point(496, 71);
			editRightPanel.Name = "editRightPanel";
			editRightPanel.Size = new Size(296, 638);
			editRightPanel.TabIndex = 8;
			// 
			// applyDateListControl
			// 
			applyDateListControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			applyDateListControl.BorderStyle = BorderStyle.FixedSingle;
			applyDateListControl.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
			applyDateListControl.Location = new Point(0, 0);
			applyDateListControl.Margin = new Padding(4, 4, 4, 4);
			applyDateListControl.Name = "applyDateListControl";
			applyDateListControl.Size = new Size(280, 638);
			applyDateListControl.TabIndex = 0;
			// 
			// editBottomPanel
			// 
			editBottomPanel.Controls.Add(colorGroupBox);
			editBottomPanel.Controls.Add(entryButton);
			editBottomPanel.Dock = DockStyle.Bottom;
			editBottomPanel.Location = new Point(0, 709);
			editBottomPanel.Name = "editBottomPanel";
			editBottomPanel.Size = new Size(792, 68);
			editBottomPanel.TabIndex = 7;
			// 
			// colorGroupBox
			// 
			colorGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			colorGroupBox.Controls.Add(showOnCalenderCheckBox);
			colorGroupBox.Controls.Add(backColorButton);
			colorGroupBox.Controls.Add(foreColorButton);
			colorGroupBox.Controls.Add(sampleLabel);
			colorGroupBox.Location = new Point(16, 6);
			colorGroupBox.Name = "colorGroupBox";
			colorGroupBox.Size = new Size(480, 52);
			colorGroupBox.TabIndex = 2;
			colorGroupBox.TabStop = false;
			colorGroupBox.Text = "カレンダー表示";
			// 
			// showOnCalenderCheckBox
			// 
			showOnCalenderCheckBox.AutoSize = true;
			showOnCalenderCheckBox.Checked = true;
			showOnCalenderCheckBox.CheckState = CheckState.Checked;
			showOnCalenderCheckBox.Location = new Point(16, 24);
			showOnCalenderCheckBox.Name = "showOnCalenderCheckBox";
			showOnCalenderCheckBox.Size = new Size(241, 19);
			showOnCalenderCheckBox.TabIndex = 0;
			showOnCalenderCheckBox.Text = "この番組編成をカレンダーに表示する";
			showOnCalenderCheckBox.UseVisualStyleBackColor = true;
			showOnCalenderCheckBox.CheckedChanged += showOnCalenderCheckBox_CheckedChanged;
			// 
			// backColorButton
			// 
			backColorButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
			backColorButton.Location = new Point(410, 22);
			backColorButton.Name = "backColorButton";
			backColorButton.Size = new Size(52, 23);
			backColorButton.TabIndex = 3;
			backColorButton.Text = "背景色";
			backColorButton.UseVisualStyleBackColor = true;
			backColorButton.Click += backColorButton_Click;
			// 
			// foreColorButton
			// 
			foreColorButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
			foreColorButton.Location = new Point(356, 22);
			foreColorButton.Name = "foreColorButton";
			foreColorButton.Size = new Size(52, 22);
			foreColorButton.TabIndex = 2;
			foreColorButton.Text = "文字色";
			foreColorButton.UseVisualStyleBackColor = true;
			foreColorButton.Click += foreColorButton_Click;
			// 
			// sampleLabel
			// 
			sampleLabel.BackColor = SystemColors.ActiveCaption;
			sampleLabel.Location = new Point(284, 22);
			sampleLabel.Margin = new Padding(4, 0, 4, 0);
			sampleLabel.Name = "sampleLabel";
			sampleLabel.Size = new Size(65, 22);
			sampleLabel.TabIndex = 1;
			sampleLabel.Text = "文字";
			sampleLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// entryButton
			// 
			entryButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			entryButton.Location = new Point(696, 29);
			entryButton.Name = "entryButton";
			entryButton.Size = new Size(80, 24);
			entryButton.TabIndex = 3;
			entryButton.Text = "編成登録";
			entryButton.UseVisualStyleBackColor = true;
			// 
			// editTopPanel
			// 
			editTopPanel.Controls.Add(compositionNameGroupBox);
			editTopPanel.Dock = DockStyle.Top;
			editTopPanel.Location = new Point(0, 0);
			editTopPanel.Name = "editTopPanel";
			editTopPanel.Size = new Size(792, 71);
			editTopPanel.TabIndex = 5;
			// 
			// compositionNameGroupBox
			// 
			compositionNameGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			compositionNameGroupBox.Controls.Add(compositionNameTextBox);
			compositionNameGroupBox.Location = new Point(16, 10);
			compositionNameGroupBox.Name = "compositionNameGroupBox";
			compositionNameGroupBox.Size = new Size(760, 52);
			compositionNameGroupBox.TabIndex = 0;
			compositionNameGroupBox.TabStop = false;
			compositionNameGroupBox.Text = "番組編成名";
			// 
			// compositionNameTextBox
			// 
			compositionNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			compositionNameTextBox.ImeMode = ImeMode.On;
			compositionNameTextBox.Location = new Point(16, 22);
			compositionNameTextBox.Margin = new Padding(4, 4, 4, 4);
			compositionNameTextBox.Name = "compositionNameTextBox";
			compositionNameTextBox.Size = new Size(728, 22);
			compositionNameTextBox.TabIndex = 0;
			compositionNameTextBox.TextChanged += compositionNameTextBox_TextChanged;
			// 
			// entryTitleLabel
			// 
			entryTitleLabel.BackColor = Color.DarkBlue;
			entryTitleLabel.Dock = DockStyle.Top;
			entryTitleLabel.ForeColor = Color.White;
			entryTitleLabel.Location = new Point(0, 0);
			entryTitleLabel.Name = "entryTitleLabel";
			entryTitleLabel.Size = new Size(792, 23);
			entryTitleLabel.TabIndex = 0;
			entryTitleLabel.Text = "番組編成設定";
			entryTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// listView
			// 
			listView.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
			listView.ContextMenuStrip = contextMenuStrip;
			listView.Dock = DockStyle.Fill;
			listView.FullRowSelect = true;
			listView.GridLines = true;
			listView.HideSelection = false;
			listView.Location = new Point(0, 0);
			listView.Margin = new Padding(4, 4, 4, 4);
			listView.MultiSelect = false;
			listView.Name = "listView";
			listView.Size = new Size(208, 800);
			listView.TabIndex = 0;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = View.Details;
			// 
			// columnHeader1
			// 
			columnHeader1.Text = "番組編成";
			columnHeader1.Width = 401;
			// 
			// contextMenuStrip
			// 
			contextMenuStrip.Items.AddRange(new ToolStripItem[] { addMenuItem, insertMenuItem, deleteMenuItem, toolStripSeparator1, upMenuItem, downMenuItem });
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Size = new Size(105, 120);
			// 
			// addMenuItem
			// 
			addMenuItem.Name = "addMenuItem";
			addMenuItem.Size = new Size(104, 22);
			addMenuItem.Text = "追加";
			// 
			// insertMenuItem
			// 
			insertMenuItem.Name = "insertMenuItem";
			insertMenuItem.Size = new Size(104, 22);
			insertMenuItem.Text = "挿入";
			// 
			// deleteMenuItem
			// 
			deleteMenuItem.Name = "deleteMenuItem";
			deleteMenuItem.Size = new Size(104, 22);
			deleteMenuItem.Text = "削除";
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(101, 6);
			// 
			// upMenuItem
			// 
			upMenuItem.Name = "upMenuItem";
			upMenuItem.Size = new Size(104, 22);
			upMenuItem.Text = "↑上へ";
			// 
			// downMenuItem
			// 
			downMenuItem.Name = "downMenuItem";
			downMenuItem.Size = new Size(104, 22);
			downMenuItem.Text = "↓下へ";
			// 
			// commandPanel
			// 
			commandPanel.BackColor = Color.Silver;
			commandPanel.Controls.Add(downButton);
			commandPanel.Controls.Add(upButton);
			commandPanel.Controls.Add(deleteButton);
			commandPanel.Controls.Add(insertButton);
			commandPanel.Controls.Add(addButton);
			commandPanel.Dock = DockStyle.Bottom;
			commandPanel.Location = new Point(0, 732);
			commandPanel.Name = "commandPanel";
			commandPanel.Size = new Size(208, 68);
			commandPanel.TabIndex = 1;
			// 
			// downButton
			// 
			downButton.Location = new Point(74, 38);
			downButton.Name = "downButton";
			downButton.Size = new Size(60, 24);
			downButton.TabIndex = 4;
			downButton.Text = "↓下へ";
			downButton.UseVisualStyleBackColor = true;
			// 
			// upButton
			// 
			upButton.Location = new Point(8, 38);
			upButton.Name = "upButton";
			upButton.Size = new Size(60, 24);
			upButton.TabIndex = 3;
			upButton.Text = "↑上へ";
			upButton.UseVisualStyleBackColor = true;
			// 
			// deleteButton
			// 
			deleteButton.Location = new Point(140, 8);
			deleteButton.Name = "deleteButton";
			deleteButton.Size = new Size(60, 24);
			deleteButton.TabIndex = 2;
			deleteButton.Text = "削除";
			deleteButton.UseVisualStyleBackColor = true;
			// 
			// insertButton
			// 
			insertButton.Location = new Point(74, 8);
			insertButton.Name = "insertButton";
			insertButton.Size = new Size(60, 24);
			insertButton.TabIndex = 1;
			insertButton.Text = "挿入";
			insertButton.UseVisualStyleBackColor = true;
			// 
			// addButton
			// 
			addButton.Location = new Point(8, 8);
			addButton.Name = "addButton";
			addButton.Size = new Size(60, 24);
			addButton.TabIndex = 0;
			addButton.Text = "追加";
			addButton.UseVisualStyleBackColor = true;
			// 
			// compositionPanel
			// 
			compositionPanel.Controls.Add(commandPanel);
			compositionPanel.Controls.Add(listView);
			compositionPanel.Dock = DockStyle.Left;
			compositionPanel.Location = new Point(0, 0);
			compositionPanel.Name = "compositionPanel";
			compositionPanel.Size = new Size(208, 800);
			compositionPanel.TabIndex = 3;
			// 
			// CompositionPage
			// 
			AutoScaleDimensions = new SizeF(8F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(entryPanel);
			Controls.Add(compositionPanel);
			Name = "CompositionPage";
			Size = new Size(1000, 800);
			entryPanel.ResumeLayout(false);
			editPanel.ResumeLayout(false);
			editLeftPanel.ResumeLayout(false);
			editRightPanel.ResumeLayout(false);
			editBottomPanel.ResumeLayout(false);
			colorGroupBox.ResumeLayout(false);
			colorGroupBox.PerformLayout();
			editTopPanel.ResumeLayout(false);
			compositionNameGroupBox.ResumeLayout(false);
			compositionNameGroupBox.PerformLayout();
			contextMenuStrip.ResumeLayout(false);
			commandPanel.ResumeLayout(false);
			compositionPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
