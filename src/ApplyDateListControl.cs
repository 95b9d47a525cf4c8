/*
 * Edits a list of ApplyDate rules, each a recurrence (every day, weekday, week and weekday, day of
 * month, month and day, single date, day interval, national holidays) optionally flagged as an
 * exclusion, on top of ListViewEditControl, which is handed the list view, edit panel, buttons and
 * menu items. The overrides render a rule as list text, load a rule into the edit panel, check and
 * compare the edited values, and write them back. methodComboBox's index picks which inputs
 * matter. Inputs the chosen method does not use are normalized to fixed defaults (NullDate, -1 or
 * 1) the same way in GetEditData and EditDataIsModified, so stale values in hidden controls are
 * neither stored nor seen as edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
	/// <summary>
	/// ApplyDateListControl
	/// </summary>
	public class ApplyDateListControl : ListViewEditControl
	{
		#region フィールド

		/// <summary>
		/// Holds contextMenuStrip and imageList, which InitializeComponent creates with it, and is
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel entryPanel;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label entryTitleLabel;
		private System.Windows.Forms.ComboBox methodComboBox;
		private System.Windows.Forms.Label monthLabel;
		private System.Windows.Forms.Label dayLabel;
		private System.Windows.Forms.Label monthDayLabel;
		private System.Windows.Forms.ComboBox dayWeekComboBox;
		private System.Windows.Forms.Label dayWeekLabel;
		private System.Windows.Forms.ComboBox weekComboBox;
		private System.Windows.Forms.Label weekLabel;
		private System.Windows.Forms.GroupBox applyDateGroupBox;
		private System.Windows.Forms.GroupBox methodGroupBox;
		private System.Windows.Forms.Panel commandPanel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button insertButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button entryButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem upMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.NumericUpDown monthNumericUpDown;
		private System.Windows.Forms.NumericUpDown dayNumericUpDown;
		private System.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.NumericUpDown intervalNumericUpDown;
		private System.Windows.Forms.Label intervalDayLabel;
		private System.Windows.Forms.Label intervalLabel;
		private System.Windows.Forms.Label endDateLabel;
		private System.Windows.Forms.Label beginDateLabel;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.Label everyLabel;
		/// <summary>
		/// Begin and end pickers use MyApplication.NullDate to mean "not set"; every check below
		/// compares their Date against it.
		/// </summary>
		private VallanexLibrary.NullableDateTimePicker endDateTimePicker;
		private VallanexLibrary.NullableDateTimePicker beginDateTimePicker;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Checked state is copied to ApplyDate.Except and chooses the row icon; it also switches
		/// the panel captions.
		/// </summary>
		private System.Windows.Forms.CheckBox exceptCheckBox;
		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// ApplyDateListControl
		/// </summary>
		public ApplyDateListControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
			// ListViewEditControl の制御対象コントロールを初期化
			ListView = listView;
			// These assignments need the fields that InitializeComponent creates, so they must
			// stay after that call.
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
			// 自動並べ替えを無効
			AutoSort = false;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// サイズ変更時の処理
		/// </summary>
		private void commandPanel_SizeChanged(object sender, System.EventArgs e)
		{
			// Buttons sit at x = 8, so the width is the button width plus 8 px on each side; with
			// the 60 px buttons this gives 76, the designer width.
			int width = addButton.Width + 16;
			// downButton's bottom is 124 + 24 = 148; a shorter panel makes AutoScroll show a
			// vertical scrollbar, whose width is added so the buttons are not covered.
			if (commandPanel.Height < downButton.Bottom)
				width += SystemInformation.VerticalScrollBarWidth;
			// Setting Size raises SizeChanged again; the second pass finds the width already equal
			// and stops here.
			if (commandPanel.Width != width)
			{
				commandPanel.Size = new Size(width, commandPanel.Height);
				// Shifts the panel left by its new width so its right edge stays on the control's
				// right edge.
				commandPanel.Location = new Point(ClientSize.Width - width, commandPanel.Top);
			}
		}

		/// <summary>
		/// 除外フラグ変更時の処理
		/// </summary>
		private void exceptCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only captions change here; the checkbox state itself is what GetEditData stores.
			if (exceptCheckBox.Checked)
			{
				entryTitleLabel.Text = "除外日設定";
				methodGroupBox.Text = "除外日設定方法";
				applyDateGroupBox.Text = "除外日";
			}
			else
			{
				entryTitleLabel.Text = "放送日設定";
				methodGroupBox.Text = "放送日設定方法";
				applyDateGroupBox.Text = "放送日";
			}
		}

		/// <summary>
		/// ApplyDateListControl 設定方法変更時の処理
		/// </summary>
		private void methodComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index follows the item order in methodComboBox: 0 every day, 1 weekday, 2 week and
			// weekday, 3 day, 4 month and day, 5 date, 6 interval, 7 national holidays; -1 means
			// nothing selected.
			int index = methodComboBox.SelectedIndex;
			// ｺﾝﾄﾛｰﾙの表示設定
			beginDateLabel.Visible =
				beginDateTimePicker.Visible = (index != 5);
			// Begin and end dates apply to every method except the single date, including -1, so
			// they stay visible when nothing is selected.
			endDateLabel.Visible =
				endDateTimePicker.Visible = (index != 5);
			weekLabel.Visible =
				weekComboBox.Visible = (index == 2);
			dayWeekLabel.Visible =
				dayWeekComboBox.Visible =
				(index == 1 || index == 2);
			monthDayLabel.Visible =
				everyLabel.Visible =
				dayNumericUpDown.Visible = (index == 3 || index == 4);
			dayNumericUpDown.Visible =
				dayLabel.Visible = (index == 3 || index == 4);
			monthNumericUpDown.Visible =
				monthLabel.Visible = (index == 4);
			dateLabel.Visible =
				dateTimePicker.Visible = (index == 5);
			intervalLabel.Visible =
				intervalNumericUpDown.Visible =
				intervalDayLabel.Visible = (index == 6);
			// 設定方法に設定範囲変更
			switch (index)
			{
				// Moves the inputs of the chosen method into the rows under the begin and end
				// pickers; methods 0 and 7 have no extra inputs and no case.
				case 1:
					dayWeekLabel.Location = new Point(16, 80);
					dayWeekComboBox.Location = new Point(84, 77);
					break;
				case 2:
					weekLabel.Location = new Point(16, 80);
					weekComboBox.Location = new Point(84, 77);
					// Method 2 needs two rows, so the weekday row drops to y = 109 beneath the
					// week row.
					dayWeekLabel.Location = new Point(16, 109);
					dayWeekComboBox.Location = new Point(84, 106);
					break;
				case 3:
					// Methods 3 and 4 share monthDayLabel, everyLabel and dayNumericUpDown, so
					// their texts are rewritten for each method.
					monthDayLabel.Text = "日指定";
					monthDayLabel.Location = new Point(16, 80);
					everyLabel.Text = "毎月";
					everyLabel.Location = new Point(84, 80);
					dayNumericUpDown.Location = new Point(121, 77);
					dayLabel.Location = new Point(156, 80);
					break;
				case 4:
					monthDayLabel.Text = "月日指定";
					monthDayLabel.Location = new Point(16, 80);
					everyLabel.Text = "毎年";
					everyLabel.Location = new Point(84, 80);
					monthNumericUpDown.Location = new Point(121, 77);
					monthLabel.Location = new Point(156, 80);
					dayNumericUpDown.Location = new Point(177, 77);
					dayLabel.Location = new Point(212, 80);
					break;
				case 5:
					// Method 5 hides begin and end, so the date picker takes the first row (y =
					// 21) where the begin picker normally sits.
					dateLabel.Location = new Point(16, 25);
					dateTimePicker.Location = new Point(84, 21);
					break;
				case 6:
					intervalLabel.Location = new Point(16, 80);
					intervalNumericUpDown.Location = new Point(84, 77);
					intervalDayLabel.Location = new Point(121, 80);
					break;
			}
			// 追加ボタンの有効設定
			SetEntryButtonEnabled();
		}

		/// <summary>
		/// 開始日変更時の処理
		/// </summary>
		private void beginDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			// 追加ボタンの有効設定
			SetEntryButtonEnabled();
		}

		/// <summary>
		/// 終了日変更時の処理
		/// </summary>
		private void endDateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			// 追加ボタンの有効設定
			SetEntryButtonEnabled();
		}

		/// <summary>
		/// 週指定変更時の処理
		/// </summary>
		private void weekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 追加ボタンの有効設定
			SetEntryButtonEnabled();
		}

		/// <summary>
		/// 曜日指定変更時の処理
		/// </summary>
		private void dayWeekComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 追加ボタンの有効設定
			SetEntryButtonEnabled();
		}

		/// <summary>
		/// ListView内容をセット
		/// </summary>
		/// <param name="item">内容を反映させるListViewItem</param>
		/// <param name="obj">１件のデータ</param>
		protected override void SetListViewItemString(ListViewItem item, object obj)
		{
			// A null rule clears the row text and sets no icon.
			ApplyDate applyDate = (ApplyDate)obj;
			if (applyDate == null)
			{
				item.SubItems[0].Text = "";
				item.ImageIndex = -1;
				return;
			}
			// Week indices 0–4 map to the nth week; index 5 ("最終週" in weekComboBox) is past this
			// array and yields "last", e.g. Week 5, DayWeek 0 gives "毎月最終日曜日", while Week 1,
			// DayWeek 3 gives "毎月第２水曜日".
			string[] week = { "１", "２", "３", "４", "５" };
			// Index 0 is Sunday, matching the item order of dayWeekComboBox.
			string[] day = { "日", "月", "火", "水", "木", "金", "土" };
			string str = "";
			switch (applyDate.Method)
			{
				case 0:
					str = "毎日";
					break;
				case 1:
					str = string.Format("毎週{0}曜日", day[applyDate.DayWeek]);
					break;
				case 2:
					if (applyDate.Week >= week.Length)
						str = string.Format("毎月最終{0}曜日", day[applyDate.DayWeek]);
					else
						str = string.Format("毎月第{0}{1}曜日", 
							week[applyDate.Week], day[applyDate.DayWeek]);
					break;
				case 3:
					// PadLeft(2) pads one-digit numbers with a leading space, e.g. Day 5 gives "毎月
					// 5日".
					str = string.Format("毎月{0}日", 
						applyDate.Day.ToString().PadLeft(2));
					break;
				case 4:
					str = string.Format("毎年{0}月{1}日", 
						applyDate.Month.ToString().PadLeft(2), 
						applyDate.Day.ToString().PadLeft(2));
					break;
				case 5:
					DateTime date = applyDate.Date;
					// Formatted with the current culture's long date pattern.
					str = date.ToLongDateString();
					break;
				case 6:
					str = string.Format("{0}より{1}日毎", 
						applyDate.BeginDate.ToShortDateString(),
						applyDate.Interval);
					break;
				case 7:
					str = "国民の祝日";
					break;
			}
			item.SubItems[0].Text = str;
			// Icon 0 ("Pushpin.bmp") marks a normal rule and 1 ("delete.bmp") an exclusion; a
			// Method outside 0–7 leaves the text empty.
			item.ImageIndex = (applyDate.Except)? 1 : 0;
		}

		/// <summary>
		/// 編集エリアに選択項目の内容をセット
		/// </summary>
		/// <param name="obj">１件のデータ</param>
		protected override void SetEditData(object obj)
		{
			beginDateTimePicker.Value = DateTime.Today;
			endDateTimePicker.Value = DateTime.Today;
			dateTimePicker.Value = DateTime.Today;
			if (obj == null)
			{
				exceptCheckBox.Checked = false;
				// Setting -1 fires methodComboBox_SelectedIndexChanged, which hides the
				// method-specific inputs and recomputes the entry button.
				methodComboBox.SelectedIndex = -1;
				beginDateTimePicker.Value = MyApplication.NullDate;
				endDateTimePicker.Value = MyApplication.NullDate;
				weekComboBox.SelectedIndex = -1;
				dayWeekComboBox.SelectedIndex = -1;
				monthNumericUpDown.Value = 1;
				dayNumericUpDown.Value = 1;
				dateTimePicker.Value = DateTime.Today;
				intervalNumericUpDown.Value = 1;
				return;
			}
			ApplyDate applyDate = (ApplyDate)obj;
			exceptCheckBox.Checked = applyDate.Except;
			// Method is set first so the layout handler runs before the other inputs are filled;
			// each later assignment may raise its own change handler and re-evaluate the entry
			// button.
			methodComboBox.SelectedIndex = applyDate.Method;
			beginDateTimePicker.Value = applyDate.BeginDate;
			endDateTimePicker.Value = applyDate.EndDate;
			weekComboBox.SelectedIndex = applyDate.Week;
			dayWeekComboBox.SelectedIndex = applyDate.DayWeek;
			// NumericUpDown rejects values outside its range (month 1–12, day 1–31, interval 1–99)
			// with ArgumentOutOfRangeException; the defaults GetEditData writes for unused fields
			// (1) fall inside these ranges.
			monthNumericUpDown.Value = applyDate.Month;
			dayNumericUpDown.Value = applyDate.Day;
			dateTimePicker.Value = applyDate.Date;
			intervalNumericUpDown.Value = applyDate.Interval;
		}

		/// <summary>
		/// 編集データが空かどうか
		/// </summary>
		/// <returns>編集データが空かどうか</returns>
		protected override bool EditDataIsEmpty()
		{
			// 正しくないデータがあるかチェック
			if (methodComboBox.SelectedIndex < 0)
				return true;
			// Only a missing method counts as empty; the other inputs are not looked at.
			return false;
		}

		/// <summary>
		/// 編集データが正しいかどうか
		/// </summary>
		/// <returns>編集データが正しいかどうか</returns>
		protected override bool VerifyEditData()
		{
			// Checks run in order and the first failure shows its message and returns false; the
			// same conditions decide SetEntryButtonEnabled.
			int method = methodComboBox.SelectedIndex;
			// 正しくないデータをチェック
			if (method < 0)
			{
				ApplicationMessage.ShowErrorMessage("放送日の設定方法が選択されていません");
				return false;
			}
			if (method == 2 && weekComboBox.SelectedIndex < 0)
			{
				ApplicationMessage.ShowErrorMessage("週指定が選択されていません");
				return false;
			}
			if (method == 1 || method == 2)
			{
				if (dayWeekComboBox.SelectedIndex < 0)
				{
					ApplicationMessage.ShowErrorMessage("曜日が選択されていません");
					return false;
				}
			}
			// The interval method renders as "<begin>より<n>日毎", so it cannot work without a begin
			// date.
			if (method == 6)
			{
				DateTime beginDate = beginDateTimePicker.Value;
				if(beginDate.Date == MyApplication.NullDate)
				{
					ApplicationMessage.ShowErrorMessage("開始日が設定されていません");
					return false;
				}
			}
			// The range is checked only when both ends are set; if either is NullDate the check is
			// skipped, e.g. begin on the 10th and end on the 9th fails.
			if (method != 5)
			{
				DateTime beginDate = beginDateTimePicker.Value;
				if(beginDate.Date != MyApplication.NullDate)
				{
					DateTime endDate = endDateTimePicker.Value;
					if(endDate.Date != MyApplication.NullDate)
					{
						if(beginDateTimePicker.Value.Date > endDateTimePicker.Value.Date)
						{
							ApplicationMessage.ShowErrorMessage("開始日が終了日よりも後にあります");
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 編集データが変更されているかどうか
		/// </summary>
		/// <param name="origin">修正元データ</param>
		/// <returns>編集データが変更されているかどうか</returns>
		protected override bool EditDataIsModified(object origin)
		{
			// Without an original, any edit counts as a change.
			if(origin == null)
				return true;
			bool isExcept = exceptCheckBox.Checked;
			int method = methodComboBox.SelectedIndex;
			// Applies the same normalization as GetEditData; e.g. with method 3 a weekComboBox
			// still showing index 2 gives week -1, equal to the stored -1, so it is not a change.
			DateTime beginDate = (method == 5)? MyApplication.NullDate : beginDateTimePicker.Value.Date;
			DateTime endDate = (method == 5)? MyApplication.NullDate : endDateTimePicker.Value.Date;
			int week = (method == 2)? weekComboBox.SelectedIndex : -1;
			int dayWeek = (method == 1 || method == 2)? dayWeekComboBox.SelectedIndex : -1;
			int month = (method == 4)? (int)monthNumericUpDown.Value : 1;
			int day = (method == 3 || method == 4)? (int)dayNumericUpDown.Value : 1;
			DateTime date = (method == 5)? dateTimePicker.Value.Date : MyApplication.NullDate;
			int interval = (method == 6)? (int)intervalNumericUpDown.Value : 1;
			ApplyDate applyDate = (ApplyDate)origin;
			// 全ての値と比較
			if(isExcept != applyDate.Except
				|| method != applyDate.Method
				|| beginDate != applyDate.BeginDate
				|| endDate != applyDate.EndDate
				|| week != applyDate.Week
				|| dayWeek != applyDate.DayWeek
				|| month != applyDate.Month
				|| day != applyDate.Day
				|| date != applyDate.Date
				|| interval != applyDate.Interval)
				return true;
			return false;
		}
		
		/// <summary>
		/// 編集データを取得
		/// </summary>
		/// <param name="obj">原本データ</param>
		/// <returns>取得した編集データ</returns>
		protected override object GetEditData(object obj)
		{
			// When obj is given, the fields are written into that same instance, not into a copy.
			ApplyDate applyDate = (obj == null)? new ApplyDate() : (ApplyDate)obj;
			int method = methodComboBox.SelectedIndex;
			// 編集内容を取得
			applyDate.Except = exceptCheckBox.Checked;
			applyDate.Method = method;
			// Dates are cut to .Date, so the time the picker carries is never stored.
			applyDate.BeginDate = (method == 5)? MyApplication.NullDate : beginDateTimePicker.Value.Date;
			applyDate.EndDate = (method == 5)? MyApplication.NullDate : endDateTimePicker.Value.Date;
			applyDate.Week = (method == 2)? weekComboBox.SelectedIndex : -1;
			applyDate.DayWeek = (method == 1 || method == 2)? dayWeekComboBox.SelectedIndex : -1;
			applyDate.Month = (method == 4)? (int)monthNumericUpDown.Value : 1;
			applyDate.Day = (method == 3 || method == 4)? (int)dayNumericUpDown.Value : 1;
			applyDate.Date = (method == 5)? dateTimePicker.Value.Date : MyApplication.NullDate;
			applyDate.Interval = (method == 6)? (int)intervalNumericUpDown.Value : 1;
			return applyDate;
		}

		/// <summary>
		/// 登録ボタンの有効設定
		/// </summary>
		protected override void SetEntryButtonEnabled()
		{
			// Mirrors VerifyEditData without messages; e.g. method 2 with a week chosen but no
			// weekday keeps the button disabled.
			int method = methodComboBox.SelectedIndex;
			if ((method >= 0) &&
				((method != 2) || (weekComboBox.SelectedIndex >= 0)) &&
				((method != 1 && method != 2) || (dayWeekComboBox.SelectedIndex >= 0)) &&
				((method != 6) || (beginDateTimePicker.Value.Date != MyApplication.NullDate)) &&
				((method == 5) || 
					(beginDateTimePicker.Value.Date == MyApplication.NullDate) ||
					(endDateTimePicker.Value.Date == MyApplication.NullDate) ||
					(beginDateTimePicker.Value <= endDateTimePicker.Value)))
			{
				entryButton.Enabled = true;
			}
			else
			{
				entryButton.Enabled = false;
			}
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes components only during explicit disposal, then lets the base class release
			// its own resources.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyDateListControl));
			this.entryPanel = new System.Windows.Forms.Panel();
			this.exceptCheckBox = new System.Windows.Forms.CheckBox();
			this.editPanel = new System.Windows.Forms.Panel();
			this.entryButton = new System.Windows.Forms.Button();
			this.methodGroupBox = new System.Windows.Forms.GroupBox();
			this.methodComboBox = new System.Windows.Forms.ComboBox();
			this.applyDateGroupBox = new System.Windows.Forms.GroupBox();
			this.endDateTimePicker = new VallanexLibrary.NullableDateTimePicker();
			this.beginDateTimePicker = new VallanexLibrary.NullableDateTimePicker();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.dateLabel = new System.Windows.Forms.Label();
			this.endDateLabel = new System.Windows.Forms.Label();
			this.beginDateLabel = new System.Windows.Forms.Label();
			this.intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.intervalDayLabel = new System.Windows.Forms.Label();
			this.intervalLabel = new System.Windows.Forms.Label();
			this.dayNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.monthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.weekComboBox = new System.Windows.Forms.ComboBox();
			this.weekLabel = new System.Windows.Forms.Label();
			this.dayWeekLabel = new System.Windows.Forms.Label();
			this.monthLabel = new System.Windows.Forms.Label();
			this.dayWeekComboBox = new System.Windows.Forms.ComboBox();
			this.dayLabel = new System.Windows.Forms.Label();
			this.monthDayLabel = new System.Windows.Forms.Label();
			this.everyLabel = new System.Windows.Forms.Label();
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
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.commandPanel = new System.Windows.Forms.Panel();
			this.downButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.insertButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.entryPanel.SuspendLayout();
			this.editPanel.SuspendLayout();
			this.methodGroupBox.SuspendLayout();
			this.applyDateGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthNumericUpDown)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.commandPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// entryPanel
			// 
			this.entryPanel.BackColor = System.Drawing.Color.Azure;
			this.entryPanel.Controls.Add(this.exceptCheckBox);
			this.entryPanel.Controls.Add(this.editPanel);
			this.entryPanel.Controls.Add(this.entryTitleLabel);
			this.entryPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.entryPanel.Location = new System.Drawing.Point(0, 170);
			this.entryPanel.Margin = new System.Windows.Forms.Padding(4);
			this.entryPanel.Name = "entryPanel";
			this.entryPanel.Size = new System.Drawing.Size(560, 250);
			this.entryPanel.TabIndex = 2;
			// 
			// exceptCheckBox
			// 
			this.exceptCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exceptCheckBox.AutoSize = true;
			this.exceptCheckBox.BackColor = System.Drawing.Color.Sienna;
			this.exceptCheckBox.ForeColor = System.Drawing.Color.White;
			this.exceptCheckBox.Location = new System.Drawing.Point(502, 3);
			this.exceptCheckBox.Name = "exceptCheckBox";
			this.exceptCheckBox.Size = new System.Drawing.Size(56, 19);
			this.exceptCheckBox.TabIndex = 1;
			this.exceptCheckBox.Text = "除外";
			this.exceptCheckBox.UseVisualStyleBackColor = false;
			this.exceptCheckBox.CheckedChanged += new System.EventHandler(this.exceptCheckBox_CheckedChanged);
			// 
			// editPanel
			// 
			this.editPanel.BackColor = System.Drawing.Color.Khaki;
			this.editPanel.Controls.Add(this.entryButton);
			this.editPanel.Controls.Add(this.methodGroupBox);
			this.editPanel.Controls.Add(this.applyDateGroupBox);
			this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editPanel.Location = new System.Drawing.Point(0, 23);
			this.editPanel.Name = "editPanel";
			this.editPanel.Size = new System.Drawing.Size(560, 227);
			this.editPanel.TabIndex = 2;
			// 
			// entryButton
			// 
			this.entryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.entryButton.Location = new System.Drawing.Point(448, 198);
			this.entryButton.Name = "entryButton";
			this.entryButton.Size = new System.Drawing.Size(96, 24);
			this.entryButton.TabIndex = 3;
			this.entryButton.Text = "放送日登録";
			this.entryButton.UseVisualStyleBackColor = true;
			// 
			// methodGroupBox
			// 
			this.methodGroupBox.Controls.Add(this.methodComboBox);
			this.methodGroupBox.Location = new System.Drawing.Point(16, 3);
			this.methodGroupBox.Name = "methodGroupBox";
			this.methodGroupBox.Size = new System.Drawing.Size(208, 49);
			this.methodGroupBox.TabIndex = 0;
			this.methodGroupBox.TabStop = false;
			this.methodGroupBox.Text = "放送日指定方法";
			// 
			// methodComboBox
			// 
			this.methodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.methodComboBox.FormattingEnabled = true;
			this.methodComboBox.Items.AddRange(new object[] {
            "毎日",
            "曜日指定",
            "週と曜日指定",
            "日指定",
            "月日指定",
            "日付指定",
            "日間隔指定",
            "国民の祝日"});
			this.methodComboBox.Location = new System.Drawing.Point(16, 21);
			this.methodComboBox.Name = "methodComboBox";
			this.methodComboBox.Size = new System.Drawing.Size(176, 23);
			this.methodComboBox.TabIndex = 0;
			this.methodComboBox.SelectedIndexChanged += new System.EventHandler(this.methodComboBox_SelectedIndexChanged);
			// 
			// applyDateGroupBox
			// 
			this.applyDateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.applyDateGroupBox.Controls.Add(this.endDateTimePicker);
			this.applyDateGroupBox.Controls.Add(this.beginDateTimePicker);
			this.applyDateGroupBox.Controls.Add(this.dateTimePicker);
			this.applyDateGroupBox.Controls.Add(this.dateLabel);
			this.applyDateGroupBox.Controls.Add(this.endDateLabel);
			this.applyDateGroupBox.Controls.Add(this.beginDateLabel);
			this.applyDateGroupBox.Controls.Add(this.intervalNumericUpDown);
			this.applyDateGroupBox.Controls.Add(this.intervalDayLabel);
			this.applyDateGroupBox.Controls.Add(this.intervalLabel);
			this.applyDateGroupBox.Controls.Add(this.dayNumericUpDown);
			this.applyDateGroupBox.Controls.Add(this.monthNumericUpDown);
			this.applyDateGroupBox.Controls.Add(this.weekComboBox);
			this.applyDateGroupBox.Controls.Add(this.weekLabel);
			this.applyDateGroupBox.Controls.Add(this.dayWeekLabel);
			this.applyDateGroupBox.Controls.Add(this.monthLabel);
			this.applyDateGroupBox.Controls.Add(this.dayWeekComboBox);
			this.applyDateGroupBox.Controls.Add(this.dayLabel);
			this.applyDateGroupBox.Controls.Add(this.monthDayLabel);
			this.applyDateGroupBox.Controls.Add(this.everyLabel);
			this.applyDateGroupBox.Location = new System.Drawing.Point(16, 58);
			this.applyDateGroupBox.Name = "applyDateGroupBox";
			this.applyDateGroupBox.Size = new System.Drawing.Size(528, 135);
			this.applyDateGroupBox.TabIndex = 1;
			this.applyDateGroupBox.TabStop = false;
			this.applyDateGroupBox.Text = "放送日";
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.Location = new System.Drawing.Point(84, 49);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(132, 22);
			this.endDateTimePicker.TabIndex = 3;
			this.endDateTimePicker.Value = new System.DateTime(2009, 8, 10, 9, 29, 45, 703);
			this.endDateTimePicker.ValueChanged += new System.EventHandler(this.endDateTimePicker_ValueChanged);
			// 
			// beginDateTimePicker
			// 
			this.beginDateTimePicker.Location = new System.Drawing.Point(84, 21);
			this.beginDateTimePicker.Name = "beginDateTimePicker";
			this.beginDateTimePicker.Size = new System.Drawing.Size(132, 22);
			this.beginDateTimePicker.TabIndex = 1;
			this.beginDateTimePicker.Value = new System.DateTime(2009, 8, 10, 9, 29, 45, 703);
			this.beginDateTimePicker.ValueChanged += new System.EventHandler(this.beginDateTimePicker_ValueChanged);
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Checked = false;
			this.dateTimePicker.Location = new System.Drawing.Point(363, 47);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(132, 22);
			this.dateTimePicker.TabIndex = 14;
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.Location = new System.Drawing.Point(290, 51);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.Size = new System.Drawing.Size(67, 15);
			this.dateLabel.TabIndex = 13;
			this.dateLabel.Text = "日付指定";
			// 
			// endDateLabel
			// 
			this.endDateLabel.AutoSize = true;
			this.endDateLabel.Location = new System.Drawing.Point(16, 53);
			this.endDateLabel.Name = "endDateLabel";
			this.endDateLabel.Size = new System.Drawing.Size(52, 15);
			this.endDateLabel.TabIndex = 2;
			this.endDateLabel.Text = "終了日";
			// 
			// beginDateLabel
			// 
			this.beginDateLabel.AutoSize = true;
			this.beginDateLabel.Location = new System.Drawing.Point(16, 25);
			this.beginDateLabel.Name = "beginDateLabel";
			this.beginDateLabel.Size = new System.Drawing.Size(52, 15);
			this.beginDateLabel.TabIndex = 0;
			this.beginDateLabel.Text = "開始日";
			// 
			// intervalNumericUpDown
			// 
			this.intervalNumericUpDown.Location = new System.Drawing.Point(363, 75);
			this.intervalNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.intervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.intervalNumericUpDown.Name = "intervalNumericUpDown";
			this.intervalNumericUpDown.Size = new System.Drawing.Size(37, 22);
			this.intervalNumericUpDown.TabIndex = 16;
			this.intervalNumericUpDown.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
			// 
			// intervalDayLabel
			// 
			this.intervalDayLabel.AutoSize = true;
			this.intervalDayLabel.Location = new System.Drawing.Point(399, 77);
			this.intervalDayLabel.Name = "intervalDayLabel";
			this.intervalDayLabel.Size = new System.Drawing.Size(37, 15);
			this.intervalDayLabel.TabIndex = 17;
			this.intervalDayLabel.Text = "日毎";
			// 
			// intervalLabel
			// 
			this.intervalLabel.AutoSize = true;
			this.intervalLabel.Location = new System.Drawing.Point(290, 77);
			this.intervalLabel.Name = "intervalLabel";
			this.intervalLabel.Size = new System.Drawing.Size(67, 15);
			this.intervalLabel.TabIndex = 15;
			this.intervalLabel.Text = "間隔指定";
			// 
			// dayNumericUpDown
			// 
			this.dayNumericUpDown.Location = new System.Drawing.Point(452, 19);
			this.dayNumericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.dayNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dayNumericUpDown.Name = "dayNumericUpDown";
			this.dayNumericUpDown.Size = new System.Drawing.Size(37, 22);
			this.dayNumericUpDown.TabIndex = 11;
			this.dayNumericUpDown.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
			// 
			// monthNumericUpDown
			// 
			this.monthNumericUpDown.Location = new System.Drawing.Point(395, 19);
			this.monthNumericUpDown.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.monthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.monthNumericUpDown.Name = "monthNumericUpDown";
			this.monthNumericUpDown.Size = new System.Drawing.Size(37, 22);
			this.monthNumericUpDown.TabIndex = 9;
			this.monthNumericUpDown.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
			// 
			// weekComboBox
			// 
			this.weekComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.weekComboBox.FormattingEnabled = true;
			this.weekComboBox.Items.AddRange(new object[] {
            "第１週",
            "第２週",
            "第３週",
            "第４週",
            "第５週",
            "最終週"});
			this.weekComboBox.Location = new System.Drawing.Point(84, 77);
			this.weekComboBox.Name = "weekComboBox";
			this.weekComboBox.Size = new System.Drawing.Size(111, 23);
			this.weekComboBox.TabIndex = 5;
			this.weekComboBox.SelectedIndexChanged += new System.EventHandler(this.weekComboBox_SelectedIndexChanged);
			// 
			// weekLabel
			// 
			this.weekLabel.AutoSize = true;
			this.weekLabel.Location = new System.Drawing.Point(16, 80);
			this.weekLabel.Name = "weekLabel";
			this.weekLabel.Size = new System.Drawing.Size(52, 15);
			this.weekLabel.TabIndex = 4;
			this.weekLabel.Text = "週指定";
			// 
			// dayWeekLabel
			// 
			this.dayWeekLabel.AutoSize = true;
			this.dayWeekLabel.Location = new System.Drawing.Point(16, 109);
			this.dayWeekLabel.Name = "dayWeekLabel";
			this.dayWeekLabel.Size = new System.Drawing.Size(67, 15);
			this.dayWeekLabel.TabIndex = 6;
			this.dayWeekLabel.Text = "曜日指定";
			// 
			// monthLabel
			// 
			this.monthLabel.AutoSize = true;
			this.monthLabel.Location = new System.Drawing.Point(431, 21);
			this.monthLabel.Name = "monthLabel";
			this.monthLabel.Size = new System.Drawing.Size(22, 15);
			this.monthLabel.TabIndex = 10;
			this.monthLabel.Text = "月";
			// 
			// dayWeekComboBox
			// 
			this.dayWeekComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dayWeekComboBox.FormattingEnabled = true;
			this.dayWeekComboBox.Items.AddRange(new object[] {
            "日曜日",
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日"});
			this.dayWeekComboBox.Location = new System.Drawing.Point(84, 106);
			this.dayWeekComboBox.Name = "dayWeekComboBox";
			this.dayWeekComboBox.Size = new System.Drawing.Size(111, 23);
			this.dayWeekComboBox.TabIndex = 7;
			this.dayWeekComboBox.SelectedIndexChanged += new System.EventHandler(this.dayWeekComboBox_SelectedIndexChanged);
			// 
			// dayLabel
			// 
			this.dayLabel.AutoSize = true;
			this.dayLabel.Location = new System.Drawing.Point(487, 21);
			this.dayLabel.Name = "dayLabel";
			this.dayLabel.Size = new System.Drawing.Size(22, 15);
			this.dayLabel.TabIndex = 12;
			this.dayLabel.Text = "日";
			// 
			// monthDayLabel
			// 
			this.monthDayLabel.AutoSize = true;
			this.monthDayLabel.Location = new System.Drawing.Point(290, 21);
			this.monthDayLabel.Name = "monthDayLabel";
			this.monthDayLabel.Size = new System.Drawing.Size(52, 15);
			this.monthDayLabel.TabIndex = 8;
			this.monthDayLabel.Text = "日指定";
			// 
			// everyLabel
			// 
			this.everyLabel.AutoSize = true;
			this.everyLabel.Location = new System.Drawing.Point(358, 21);
			this.everyLabel.Name = "everyLabel";
			this.everyLabel.Size = new System.Drawing.Size(37, 15);
			this.everyLabel.TabIndex = 18;
			this.everyLabel.Text = "毎年";
			// 
			// entryTitleLabel
			// 
			this.entryTitleLabel.BackColor = System.Drawing.Color.Sienna;
			this.entryTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.entryTitleLabel.ForeColor = System.Drawing.Color.White;
			this.entryTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.entryTitleLabel.Name = "entryTitleLabel";
			this.entryTitleLabel.Size = new System.Drawing.Size(560, 23);
			this.entryTitleLabel.TabIndex = 0;
			this.entryTitleLabel.Text = "放送日設定";
			this.entryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView
			// 
			this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
			this.listView.Size = new System.Drawing.Size(484, 170);
			this.listView.SmallImageList = this.imageList;
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "放送日";
			this.columnHeader1.Width = 147;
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
			this.contextMenuStrip.Size = new System.Drawing.Size(105, 120);
			// 
			// addMenuItem
			// 
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.Size = new System.Drawing.Size(104, 22);
			this.addMenuItem.Text = "追加";
			// 
			// insertMenuItem
			// 
			this.insertMenuItem.Name = "insertMenuItem";
			this.insertMenuItem.Size = new System.Drawing.Size(104, 22);
			this.insertMenuItem.Text = "挿入";
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(104, 22);
			this.deleteMenuItem.Text = "削除";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(101, 6);
			// 
			// upMenuItem
			// 
			this.upMenuItem.Name = "upMenuItem";
			this.upMenuItem.Size = new System.Drawing.Size(104, 22);
			this.upMenuItem.Text = "↑上へ";
			// 
			// downMenuItem
			// 
			this.downMenuItem.Name = "downMenuItem";
			this.downMenuItem.Size = new System.Drawing.Size(104, 22);
			this.downMenuItem.Text = "↓下へ";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "Pushpin.bmp");
			this.imageList.Images.SetKeyName(1, "delete.bmp");
			// 
			// commandPanel
			// 
			this.commandPanel.AutoScroll = true;
			this.commandPanel.BackColor = System.Drawing.Color.Silver;
			this.commandPanel.Controls.Add(this.downButton);
			this.commandPanel.Controls.Add(this.upButton);
			this.commandPanel.Controls.Add(this.deleteButton);
			this.commandPanel.Controls.Add(this.insertButton);
			this.commandPanel.Controls.Add(this.addButton);
			this.commandPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.commandPanel.Location = new System.Drawing.Point(484, 0);
			this.commandPanel.Name = "commandPanel";
			this.commandPanel.Size = new System.Drawing.Size(76, 170);
			this.commandPanel.TabIndex = 1;
			this.commandPanel.SizeChanged += new System.EventHandler(this.commandPanel_SizeChanged);
			// 
			// downButton
			// 
			this.downButton.Location = new System.Drawing.Point(8, 124);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(60, 24);
			this.downButton.TabIndex = 4;
			this.downButton.Text = "↓下へ";
			this.downButton.UseVisualStyleBackColor = true;
			// 
			// upButton
			// 
			this.upButton.Location = new System.Drawing.Point(8, 94);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(60, 24);
			this.upButton.TabIndex = 3;
			this.upButton.Text = "↑上へ";
			this.upButton.UseVisualStyleBackColor = true;
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(8, 64);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(60, 24);
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Text = "削除";
			this.deleteButton.UseVisualStyleBackColor = true;
			// 
			// insertButton
			// 
			this.insertButton.Location = new System.Drawing.Point(8, 34);
			this.insertButton.Name = "insertButton";
			this.insertButton.Size = new System.Drawing.Size(60, 24);
			this.insertButton.TabIndex = 1;
			this.insertButton.Text = "挿入";
			this.insertButton.UseVisualStyleBackColor = true;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(8, 4);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(60, 24);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "追加";
			this.addButton.UseVisualStyleBackColor = true;
			// 
			// ApplyDateListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView);
			this.Controls.Add(this.commandPanel);
			this.Controls.Add(this.entryPanel);
			this.Name = "ApplyDateListControl";
			this.Size = new System.Drawing.Size(560, 420);
			this.entryPanel.ResumeLayout(false);
			this.entryPanel.PerformLayout();
			this.editPanel.ResumeLayout(false);
			this.methodGroupBox.ResumeLayout(false);
			this.applyDateGroupBox.ResumeLayout(false);
			this.applyDateGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthNumericUpDown)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.commandPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
