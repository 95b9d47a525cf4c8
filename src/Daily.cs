/*
 * Shows and edits one broadcast day's schedule: a left panel of composition labels, a sorted
 * ListView of tasks and a TimeChart below, all rebuilt from the compositionList and taskList
 * fields. SetData builds taskList by expanding each composition's actions into repeated tasks. It
 * then applies the day's ModifyRec records, copies Result values over when the same date is loaded
 * again, calls ShowData and clears the modified flag. The menu and button handlers edit those two
 * lists, refresh the view and chart, raise DataModified and set modified; SaveData later turns the
 * edits into an IrregularData entry in MyApplication.ScheduleData. SetData must run before any
 * handler or SaveData, because both lists start out null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
	/// <summary>
	/// 当日の番組スケジュールのUserControl
	/// </summary>
	public class DailyControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// 番組スケジュールの対象日　番組スケジュールファイルを新規作成する時は
		/// DateTime.MinValueを指定する
		/// </summary>
		private DateTime date;
		/// <summary>
		/// 該当日の番組構成リスト　インスタンスは各番組スケジュール内に保持される
		/// </summary>
		private List<Composition> compositionList;
		/// <summary>
		/// 該当日の番組リスト　インスタンスは各番組スケジュール内に保持される
		/// </summary>
		private List<Task> taskList;
		/// <summary>
		/// ListViewでマウスによって選択されているアイテム
		/// </summary>
		private Composition selectedComposition;
		/// <summary>
		/// 番組の状態列を表示する場合はtrue
		/// </summary>
		private bool showStatus;
		/// <summary>
		/// 番組スケジュールが変更されたらtrue
		/// </summary>
		private bool modified;
		/// <summary>
		/// 番組スケジュールが変更されたときに発生する
		/// </summary>
		public event EventHandler DataModified;

		#region Controlフィールド
		/// <summary>
		/// Child controls created and wired in InitializeComponent; the add, modify and delete
		/// buttons share their click handlers with the matching context menu items.
		/// </summary>
		private System.Windows.Forms.Panel m_CompositionPanel;
		private System.Windows.Forms.Label m_TitleLabel;
		private System.Windows.Forms.ListView m_ListView;
		private System.Windows.Forms.ColumnHeader m_ColumnHeader1;
		private System.Windows.Forms.ColumnHeader m_ColumnHeader2;
		private System.Windows.Forms.ColumnHeader m_ColumnHeader3;
		private System.Windows.Forms.ColumnHeader m_ColumnHeader4;
		private System.Windows.Forms.Panel m_CommandPanel;
		private System.Windows.Forms.Button m_DeleteButton;
		private System.Windows.Forms.Button m_ModifyButton;
		private System.Windows.Forms.Button m_AddButton;
		private System.Windows.Forms.Button m_AddCompositionButton;
		private System.Windows.Forms.ContextMenuStrip m_CompositionContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_AddCompositionMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DeleteCompositionMenuItem;
		private System.Windows.Forms.ContextMenuStrip m_TaskContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_AddTaskMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_ModifyTaskMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_DeleteTaskMenuItem;
		private System.Windows.Forms.ImageList m_ImageList;
		private System.ComponentModel.IContainer components;
		private TimeChart m_TimeChart;
		#endregion

		/// <summary>
		/// 現在表示している放送日における見かけ上の番組スケジュール
		/// 番組の開始時刻順にソートされている
		/// </summary>
		public List<Task> SortedTaskList
		{
			// Builds a new list from the ListView rows, so the order is that of the last Sort call
			// (ModifiedTime first, through ListViewItemComparer) and only tasks that currently
			// have a row are included.
			get
			{
				List<Task> taskList = new List<Task>();
				foreach(ListViewItem item in m_ListView.Items)
				{
					taskList.Add((Task)item.Tag);
				}
				return taskList;
			}
		}
		/// <summary>
		/// 番組の状態列を表示する場合はtrue
		/// </summary>
		public bool ShowStatus
		{
			// Read only by DailyControl_Load, so it must be set before the control loads to decide
			// whether the status column stays.
			get{return showStatus;}
			set{showStatus = value;}
		}
		#region コンストラクタ
		/// <summary>
		/// 日番組において番組構成リストと番組リストを表示するDailyControlの
		/// コンストラクタ
		/// </summary>
		public DailyControl()
		{
			InitializeComponent();
			// Installed once so that every later m_ListView.Sort() call orders rows with this
			// comparer instead of by item text.
			this.m_ListView.ListViewItemSorter = new ListViewItemComparer();
		}
		#endregion
		#region DailyControl_Loadハンドラ
		/// <summary>
		/// Loadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DailyControl_Load(object sender, EventArgs e)
		{
			if(!showStatus)
			{
				// Without the status column, the name column is widened to take the remaining
				// client width; items still carry a fourth subitem, which AddListViewItem and
				// SetTaskStatus keep writing.
				m_ListView.Columns.Remove(m_ColumnHeader4);
				this.m_ColumnHeader3.Width = this.m_ListView.ClientSize.Width - this.m_ColumnHeader1.Width - this.m_ColumnHeader2.Width;
			}
		}
		#endregion
		#region m_CompositionLabel_MouseClickハンドラ
		/// <summary>
		/// 番組構成パネルで番組構成名が書かれたラベルがクリックされたときのイベント
		/// 右クリック　番組構成の追加・削除メニュー表示
		/// </summary>
		/// <param name="sender">イベントを送信したコントロール</param>
		/// <param name="e">発生したイベントに関連するデータを格納したMouseEventArgs</param>
		private void compositionLabel_MouseClick(object sender, MouseEventArgs e)
		{
			// Remembered for any mouse button so that deleteCompositionMenuItem_Click knows which
			// composition the menu refers to.
			this.selectedComposition=(Composition)((Label)sender).Tag;
			if(e.Button==MouseButtons.Right)
			{
				this.m_DeleteCompositionMenuItem.Text=selectedComposition.CompositionName+"を削除";
				this.m_DeleteCompositionMenuItem.Enabled=true;
				this.m_CompositionContextMenuStrip.Show(((Label)sender).PointToScreen(e.Location));
			}
		}
		#endregion
		#region m_CompositionPanel_MouseClickハンドラ
		/// <summary>
		/// 番組構成パネルがクリックされたときのイベント　右クリック　番組構成追加メニュー表示
		/// </summary>
		/// <param name="sender">イベントを送信したコントロール</param>
		/// <param name="e">発生したイベントに関連するデータを格納したMouseEventArgs</param>
		private void compositionPanel_MouseClick(object sender, MouseEventArgs e)
		{
			// Clearing the selection makes the delete handler do nothing, in addition to the menu
			// item being disabled below.
			this.selectedComposition=null;
			if(e.Button==MouseButtons.Right)
			{
				this.m_DeleteCompositionMenuItem.Text="番組構成を削除";
				this.m_DeleteCompositionMenuItem.Enabled=false;
				this.m_CompositionContextMenuStrip.Show(((Panel)sender).PointToScreen(e.Location));
			}
		}
		#endregion
		#region m_AddCompositionMenuItem_Clickハンドラ
		/// <summary>
		/// 番組構成ラベル追加ボタンクリック　番組構成選択ダイアログを表示する
		/// </summary>
		/// <param name="sender">イベントを送信したコントロール</param>
		/// <param name="e">発生したイベントに関連するデータを格納したEventArgs</param>
		private void addCompositionMenuItem_Click(object sender, System.EventArgs e)
		{
			// Rejects a composition whose CompositionCode is already in compositionList; otherwise
			// adds it and expands its actions into tasks the same way SetData does.
			CompositionSelDialog dialog=new CompositionSelDialog();

			if(dialog.ShowDialog()==DialogResult.OK)
			{
				foreach(Composition composition in this.compositionList)
				{
					if(composition.CompositionCode==dialog.SelectedComposition.CompositionCode)
					{
						ApplicationMessage.ShowErrorMessage("この番組構成は既に選択されています");
						return;
					}
				}
				this.compositionList.Add(dialog.SelectedComposition);

				Contents contents;
				int beginTime;
				Task task;

				// Each action yields RepeatTimes tasks spaced by Interval seconds; for example
				// BeginTime 3600, RepeatTimes 3 and Interval 1800 give tasks at 3600, 5400 and
				// 7200. Actions whose contents code is unknown produce no tasks.
				foreach(Action action in dialog.SelectedComposition.ActionList)
				{
					contents=MyApplication.GetContents(action.ContentsCode);
					if(contents!=null)
					{
						beginTime=action.BeginTime;
						for(int count=0;count<action.RepeatTimes;count++)
						{
							task=new Task();
							task.BeginTime=beginTime;
							task.CompositionCode=dialog.SelectedComposition.CompositionCode;
							task.ContentsCode=action.ContentsCode;
							task.ModifiedTime=beginTime;
							task.ExecuteTime=contents.ExecuteTime;
							task.Priority=contents.Priority;
							task.AllowLate=contents.AllowLate;
							this.taskList.Add(task);
							beginTime+=action.Interval;
						}
					}
				}
				// ShowData rebuilds labels, rows and chart from the lists, so the new composition
				// and its tasks appear without a separate refresh.
				ShowData();
				if(this.DataModified!=null)
				{
					this.DataModified(this, EventArgs.Empty);
				}
				this.modified=true;
			}
		}
		#endregion
		#region m_DeleteCompositionMenuItem_Clickハンドラ
		/// <summary>
		/// 番組構成ラベル削除ボタンクリック
		/// </summary>
		/// <param name="sender">イベントを送信したコントロール</param>
		/// <param name="e">発生したイベントに関連するデータを格納したEventArgs</param>
		private void deleteCompositionMenuItem_Click(object sender, System.EventArgs e)
		{
			// After confirmation, removes the composition and every task carrying its
			// CompositionCode, then redraws everything.
			if(selectedComposition!=null)
			{
				if(ApplicationMessage.ConfirmExecution(selectedComposition.CompositionName+"を削除していいですか？",MessageBoxButtons.YesNo)!=DialogResult.Yes)
				{
					return;
				}
				this.compositionList.Remove(selectedComposition);
				
				// The index advances only when nothing was removed, so consecutive matching tasks
				// are not skipped.
				for(int index=0;index<taskList.Count;)
				{
					Task task=taskList[index];
					if(task.CompositionCode==selectedComposition.CompositionCode)
					{
						taskList.RemoveAt(index);
					}
					else
					{
						index++;
					}
				}
				ShowData();
				if(this.DataModified!=null)
				{
					this.DataModified(this, EventArgs.Empty);
				}
				this.modified=true;
			}
		}
		#endregion
		#region m_ListView_SelectedIndexChangedハンドラ
		/// <summary>
		/// ListViewにおける選択行が変更された
		/// </summary>
		/// <param name="sender">イベントを送信したコントロール</param>
		/// <param name="e">発生したイベントに関連するデータを格納したListView</param>
		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCommandEnabled();
		}
		#endregion
		#region m_AddTaskMenuItem_Clickハンドラ
		/// <summary>
		/// 新規番組追加メニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void addTaskMenuItem_Click(object sender, System.EventArgs e)
		{
			// Suggested start time in seconds since midnight: the selected row's BeginTime, or
			// else the current time of day, for example 14:30:15 gives 52215.
			int time = (m_ListView.SelectedItems.Count == 0 ? (int)DateTime.Now.TimeOfDay.TotalSeconds : ((Task)m_ListView.SelectedItems[0].Tag).BeginTime);
			TaskDialog dialog = new TaskDialog(null, time);

			if(dialog.ShowDialog() == DialogResult.OK)
			{
				// The task goes into taskList and gets its own row; Sort moves the row into place,
				// so its index is looked up again before selecting it.
				this.taskList.Add(dialog.Task);
				ListViewItem item = AddListViewItem(dialog.Task);
				this.m_ListView.Sort();
				int index = this.m_ListView.Items.IndexOf(item);
				if(index >= 0)
				{
					this.m_ListView.Items[index].Selected = true;
				}
				// Only the chart is refreshed here, since the composition labels are unchanged and
				// a full ShowData is not needed.
				this.m_TimeChart.SetData(compositionList, taskList);
				if(this.DataModified != null)
				{
					this.DataModified(this, EventArgs.Empty);
				}
				this.modified = true;
			}
		}
		#endregion
		#region m_ModifyTaskMenuItem_Clickハンドラ
		/// <summary>
		/// 番組修正メニュークリックハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void modifyTaskMenuItem_Click(object sender, System.EventArgs e)
		{
			if(m_ListView.SelectedItems.Count == 0)
			{
				return;
			}
			// After OK, the row is refreshed from the Task held in the item's Tag, not from
			// anything read back from the dialog.
			TaskDialog dialog = new TaskDialog((Task)m_ListView.SelectedItems[0].Tag, 0);

			if(dialog.ShowDialog() == DialogResult.OK)
			{
				Task task = (Task)m_ListView.SelectedItems[0].Tag;
				Contents contents= MyApplication.GetContents(task.ContentsCode);

				this.m_ListView.SelectedItems[0].ImageIndex = task.Modify;
				// The time cell shows ModifiedTime as hh:mm:ss; for example 3723 seconds gives
				// 3723/3600 = 1, 3723%3600/60 = 2 and 3723%60 = 3, that is 01:02:03.
				this.m_ListView.SelectedItems[0].SubItems[1].Text
					= string.Format("{0:00}:{1:00}:{2:00}",
					task.ModifiedTime / 3600,
					task.ModifiedTime % 3600 / 60,
					task.ModifiedTime % 60);
				this.m_ListView.SelectedItems[0].SubItems[2].Text
					= (contents == null ? "" : contents.ContentsName);
				// Re-sorting is needed because the comparer orders by ModifiedTime, which may have
				// changed.
				this.m_ListView.Sort();
				this.m_TimeChart.SetData(compositionList, taskList);
				if(this.DataModified != null)
				{
					this.DataModified(this, EventArgs.Empty);
				}
				this.modified = true;
				// Re-evaluates the button and menu state, whose labels depend on the task's Modify
				// value.
				SetCommandEnabled();
			}
		}
		#endregion
		#region m_DeleteTaskMenuItem_Clickハンドラ
		/// <summary>
		/// 番組削除メニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deleteTaskMenuItem_Click(object sender, System.EventArgs e)
		{
			if(m_ListView.SelectedItems.Count == 0)
			{
				return;
			}
			Task task = (Task)m_ListView.SelectedItems[0].Tag;
			// A task with Modify 1 is removed from both taskList and the ListView after
			// confirmation; any other task stays in the list and only has its Modify value
			// toggled.
			if(task.Modify == 1)
			{
				string message="「{0:00}:{1:00}:{2:00} {3}」を削除していいですか？";
				string text = string.Format(message,
					task.ModifiedTime / 3600,
					task.ModifiedTime % 3600 / 60,
					task.ModifiedTime % 60,
					MyApplication.GetContents(task.ContentsCode).ContentsName);

				if(ApplicationMessage.ConfirmExecution(text, MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return;
				}
				// Removing it from taskList as well means SaveData writes no ModifyRec for it.
				this.taskList.Remove(task);
				this.m_ListView.Items.Remove(this.m_ListView.SelectedItems[0]);
			}
			else
			{
				// Toggle: a task at ModifyState.Leave returns to 0 when BeginTime equals
				// ModifiedTime and otherwise to 2; any other value becomes ModifyState.Leave. A
				// task moved from 3600 to 4000 and toggled twice therefore ends at 2 again.
				task.Modify = (task.Modify == ModifyState.Leave ? (task.BeginTime == task.ModifiedTime ? 0 : 2) : ModifyState.Leave);
				// The row icon follows Modify because Modify is used directly as the image index.
				this.m_ListView.SelectedItems[0].ImageIndex = task.Modify;
			}
			this.m_TimeChart.SetData(compositionList, taskList);
			if(this.DataModified != null)
			{
				this.DataModified(this, EventArgs.Empty);
			}
			this.modified = true;
			SetCommandEnabled();
		}
		#endregion
		#region SetDataメソッド
		/// <summary>
		/// 放送日を指定して当該日の番組スケジュールを表示する
		/// </summary>
		/// <param name="date">放送日</param>
		public void SetData(DateTime date)
		{
			//日を変更した時保存しておいた表示中の番組リスト
			List<Task> oldTaskList = (date != this.date ? null : this.taskList);
			// The comparison above must read this.date before it is overwritten here; oldTaskList
			// is non-null only when the same date is set again, so results survive a reload of
			// that day but not a change of day.
			this.date = date;
			//インスタンスの解放
			this.compositionList = null;
			this.taskList = null;

			//当日の変更番組を得る
			IrregularData irregularData = MyApplication.GetIrregularData(date);

			//番組構成リストを生成する
			this.compositionList = MyApplication.GetCompositionList(date, false);
			//番組リストを生成する
			this.taskList = new List<Task>();
			// Tasks are expanded from every composition exactly as in
			// addCompositionMenuItem_Click; Modify is not set here.
			Contents contents;
			int beginTime;
			Task task;

			foreach(Composition composition in this.compositionList)
			{
				foreach(Action action in composition.ActionList)
				{
					contents = MyApplication.GetContents(action.ContentsCode);
					if(contents != null)
					{
						beginTime = action.BeginTime;
						//repeatTimes分の番組を登録する
						for(int count = 0; count < action.RepeatTimes; count++)
						{
							task = new Task();
							task.BeginTime = beginTime;
							task.CompositionCode = composition.CompositionCode;
							task.ContentsCode = action.ContentsCode;
							task.ModifiedTime = beginTime;
							task.ExecuteTime = contents.ExecuteTime;
							task.Priority = contents.Priority;
							task.AllowLate = contents.AllowLate;
							this.taskList.Add(task);
							beginTime += action.Interval;
						}
					}
				}
			}
			//修正情報があれば使用する
			if(irregularData != null)
			{
				// A ModifyRec with Modify 1 adds a task with CompositionCode 0 when its contents
				// code is known. Records with Modify 2 or ModifyState.Leave update the first task
				// matching on BeginTime, CompositionCode and ContentsCode, and only Modify 2 also
				// copies ModifiedTime.
				Contents regularContents;
				Task regularTask;
				foreach(ModifyRec modifyRec in irregularData.ModifyRecList)
				{
					//追加
					if(modifyRec.Modify == 1)
					{
						regularContents= MyApplication.GetContents(modifyRec.ContentsCode);
						if(regularContents!=null)
						{
							regularTask = new Task();
							regularTask.BeginTime = modifyRec.BeginTime;
							regularTask.CompositionCode = 0;
							regularTask.ContentsCode = modifyRec.ContentsCode;
							regularTask.Modify = modifyRec.Modify;
							regularTask.ModifiedTime = modifyRec.BeginTime;
							regularTask.ExecuteTime = regularContents.ExecuteTime;
							regularTask.Priority = regularContents.Priority;
							regularTask.AllowLate = regularContents.AllowLate;
							this.taskList.Add(regularTask);
						}
					}
					//移動と削除
					if(modifyRec.Modify == 2 || modifyRec.Modify == ModifyState.Leave)
					{
						// Only the first match is updated because of the break; a record with no
						// matching task changes nothing.
						foreach(Task tempTask in this.taskList)
						{
							if(modifyRec.BeginTime == tempTask.BeginTime
								&&
								modifyRec.CompositionCode == tempTask.CompositionCode
								&&
								modifyRec.ContentsCode == tempTask.ContentsCode)
							{
								if(modifyRec.Modify == 2)
								{
									tempTask.ModifiedTime = modifyRec.ModifiedTime;
								}
								tempTask.Modify = modifyRec.Modify;
								break;
							}
						}
					}
				}
			}
			//放送実績を表示中の番組リストから取り込む
			if(oldTaskList != null)
			{
				// Each new task takes the Result of the first old task with the same BeginTime,
				// CompositionCode and ContentsCode.
				foreach(Task tempTask in this.taskList)
				{
					foreach(Task oldTask in oldTaskList)
					{
						if(oldTask.BeginTime == tempTask.BeginTime
							&&
							oldTask.CompositionCode == tempTask.CompositionCode
							&&
							oldTask.ContentsCode == tempTask.ContentsCode)
						{
							tempTask.Result = oldTask.Result;
							break;
						}
					}
				}
			}
			// The flag is cleared after DataModified is raised, so SaveData does nothing until the
			// next edit.
			ShowData();
			if(this.DataModified != null)
			{
				this.DataModified(this, EventArgs.Empty);
			}
			this.modified = false;
		}
		#endregion
		#region SaveDataメソッド
		/// <summary>
		/// 番組スケジュールの変更をMyApplication.ScheduleDataのIrregularDataListプロパティに保存する
		/// </summary>
		public void SaveData()
		{
			// Skips all work when no edit was made since SetData or the last save.
			if(!this.modified)
			{
				return;
			}
			//対象日の標準番組構成リストを生成する
			List<Composition> regularCompositionList = MyApplication.GetRegularCompositionList(this.date, false);
			//変更されたかどうか
			bool modified = false;

			// This local modified shadows the field; it decides whether an IrregularData entry is
			// kept for the date, and it is set at once when the composition count differs from the
			// regular one.
			if(regularCompositionList.Count != this.compositionList.Count)
			{
				modified = true;
			}

			//不規則データを生成する
			IrregularData irregularData = new IrregularData();
			irregularData.Date = this.date;

			//表示中の番組構成リストを不規則データに保存する
			//標準番組スケジュールと内容が異なっていたら変更フラグを立てる
			foreach(Composition composition in this.compositionList)
			{
				// Every displayed composition code is stored, and the flag is also raised when a
				// code is absent from the regular list.
				irregularData.CompositionCodeList.Add(composition.CompositionCode);
				//探していた番組構成が標準日番組に無い場合はtrue
				bool chk = false;

				foreach(Composition rc in regularCompositionList)
				{
					//探している番組構成を標準日番組内に見つけたらtrue
					if(composition.CompositionCode == rc.CompositionCode)
					{
						chk = true;
						break;
					}
				}
				if(!chk)
				{
					modified = true;
				}
			}
			//表示中の番組をModifyRec型で不規則データに保存する
			//番組の状態が標準番組と異なったら変更フラグを立てる
			foreach(Task task in this.taskList)
			{
				// Only tasks with a nonzero Modify become ModifyRec records, and any such record
				// marks the day as changed.
				if(task.Modify != 0)
				{
					ModifyRec modifyRec = new ModifyRec();
					modifyRec.BeginTime = task.BeginTime;
					modifyRec.CompositionCode = task.CompositionCode;
					modifyRec.ContentsCode = task.ContentsCode;
					modifyRec.Modify = task.Modify;
					modifyRec.ModifiedTime = task.ModifiedTime;
					irregularData.ModifyRecList.Add(modifyRec);
					modified = true;
				}
			}

			//不規則データをMyApplication.ScheduleData.IrregularDataListに格納する
			ScheduleData scheduleData = MyApplication.ScheduleData;
			List<IrregularData> irregularDataList = scheduleData.IrregularDataList;
			//日付順に並んだ不規則データの中で対象日の挿入位置を探す
			int index;
			// Finds the first entry dated on or after this date, which keeps the list in date
			// order; with entries for the 1st and the 5th, a date of the 3rd gives index 1.
			for(index = 0; index < irregularDataList.Count; index++)
			{
				if(irregularData.Date <= irregularDataList[index].Date)
				{
					break;
				}
			}
			//対象日の不規則データが既にある場合は置き換えるか削除する
			if(index < irregularDataList.Count && irregularData.Date == irregularDataList[index].Date)
			{
				// An existing entry for the date is replaced when the day differs from the regular
				// schedule and removed when it does not.
				if(modified)
				{
					irregularDataList[index] = irregularData;
				}
				else
				{
					irregularDataList.RemoveAt(index);
				}
				//日番組データを変更したのでMyApplication.ScheduleDataのModifiedをtrueにする
				scheduleData.Modified = true;

				this.modified = false;
			}
			else
			{
				// With no existing entry, one is inserted only when the day changed;
				// scheduleData.Modified is set in both branches.
				if(modified)
				{
					irregularDataList.Insert(index, irregularData);
				}
				//日番組データを変更したのでMyApplication.ScheduleDataのModifiedをtrueにする
				scheduleData.Modified = true;

				this.modified = false;
			}
		}
		#endregion
		#region SetTaskStatusメソッド
		/// <summary>
		/// 番組の状態が変更された事をListViewに表示する
		/// </summary>
		/// <param name="task">状態が変更された番組</param>
		public void SetTaskStatus(Task task)
		{
			//現在時刻が0時を過ぎていても前日の23時以降の番組を見れるようにする
			int currentTime
				= (DateTime.Now.Hour + 24) * 3600
				+ DateTime.Now.Minute * 60
				+ DateTime.Now.Second;

			// currentTime adds 24 hours to the hour so that, with the modulo below, a task from
			// late on the previous day still falls inside the window. At 00:30, currentTime is
			// 88200 and a task at 23:50 (85800) gives 2400, which is under 7200. At 10:00, a task
			// at 09:00 gives 90000 % 86400 = 3600.
			foreach(ListViewItem listViewItem in m_ListView.Items)
			{
				Task tempTask = (Task)listViewItem.Tag;
				//現在時刻から2時間以内の番組のみ実績を表示する
				if(task.CompositionCode == tempTask.CompositionCode
					&& task.ContentsCode == tempTask.ContentsCode
					&& task.BeginTime == tempTask.BeginTime
					&& (currentTime - task.ModifiedTime) % 86400 < 7200)
				{
					// Only the first row matching on composition, contents and begin time is
					// updated; Result indexes the status text table, where index 0 is an empty
					// cell.
					tempTask.Result = task.Result;
					string[] resultMessages=new string[]
					{
						"",
						"待機中",
						"実行中",
						"スキップ",
						"中断",
						"完了",
						"中止"
					};
					listViewItem.SubItems[3].Text = resultMessages[task.Result];
					//実行中になったら実行中のItemオブジェクトが表示されるように
					//ListViewをスクロールする
					if(task.Result == TaskStatus.Executing)
					{
						// When a task starts executing, the rows two above and two below it are
						// made visible, clamped to the list ends, so the running row is shown with
						// its neighbours.
						m_ListView.EnsureVisible(
							(listViewItem.Index < 2 ? 0 : listViewItem.Index - 2));
						m_ListView.EnsureVisible(
							(listViewItem.Index < m_ListView.Items.Count - 2
								? listViewItem.Index + 2 : m_ListView.Items.Count - 1));
					}
					break;
				}
			}
		}
		#endregion
		#region ShowDataメソッド
		/// <summary>
		/// 番組構成ラベルと番組スケジュールリストを表示する
		/// </summary>
		private void ShowData()
		{
			//番組構成ラベル(compositionLabel*)を削除する
			for(int index = 0; index < m_CompositionPanel.Controls.Count;)
			{
				// Removes and disposes every Label except m_TitleLabel; the add button is a Button
				// and stays. The index advances only when nothing was removed.
				Control control = m_CompositionPanel.Controls[index];
				if(control is Label && control != this.m_TitleLabel)
				{
					m_CompositionPanel.Controls.RemoveAt(index);
					control.Dispose();
				}
				else
				{
					index++;
				}
			}

			//番組構成ラベルを登録する
			int newTop = m_TitleLabel.Bottom;
			// Labels are stacked under the title, each 32 pixels high and as wide as the panel;
			// TabIndex starts at 2, after the title label (0) and the add button (1). Each label's
			// Tag holds its Composition for compositionLabel_MouseClick.
			for(int index = 0; index < compositionList.Count; index++)
			{
				Composition composition = compositionList[index];
				Label label = new Label();
				this.m_CompositionPanel.Controls.Add(label);
				label.Name = "compositionLabel" + index.ToString();
				label.BackColor = composition.BackColor;
				label.ForeColor = composition.ForeColor;
				label.Text = composition.CompositionName;
				label.Location = new System.Drawing.Point(0, newTop);
				label.Size = new System.Drawing.Size(this.m_CompositionPanel.Width, 32);
				//タブのインデックスを2から順に設定する
				label.TabIndex = 2 + index;
				label.BorderStyle = BorderStyle.Fixed3D;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.Tag = composition;
				label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.compositionLabel_MouseClick);
				newTop = label.Bottom;
			}
			//番組リストを登録する
			this.m_ListView.Items.Clear();
			//見かけ上の番組リストを表示する
			foreach(Task task in this.taskList)
			{
				// Rows are added in taskList order and sorted afterwards, so the ListView order,
				// and with it SortedTaskList, follows ModifiedTime.
				AddListViewItem(task);
			}
			//番組リストの見掛けを表示する順にソートする
			this.m_ListView.Sort();
			//タイムチャートを表示する
			this.m_TimeChart.SetData(compositionList, taskList);
		}
		#endregion
		#region AddListViewItemメソッド
		/// <summary>
		/// 見掛けの番組リストに番組を追加する
		/// </summary>
		/// <param name="task">追加する番組</param>
		/// <returns>生成したリストビューアイテム</returns>
		private ListViewItem AddListViewItem(Task task)
		{
			// Each row has four cells: an icon chosen by Modify as image index, ModifiedTime as
			// hh:mm:ss, the contents name (empty if unknown), and the text for Result.
			Contents contents = MyApplication.GetContents(task.ContentsCode);
			string[] resultMessages=new string[]
			{
				"",
				"待機中",
				"実行中",
				"スキップ",
				"中断",
				"完了",
				"中止"
			};
			ListViewItem item = new ListViewItem(new string[]{"", "", "", ""});
			item.ImageIndex = task.Modify;
			item.SubItems[1].Text = string.Format("{0:00}:{1:00}:{2:00}",
				task.ModifiedTime / 3600,
				task.ModifiedTime % 3600 / 60,
				task.ModifiedTime % 60);
			item.SubItems[2].Text = (contents == null ? "" : contents.ContentsName);
			item.SubItems[3].Text = resultMessages[task.Result];
			item.Tag = task;
			// Required so that the per-cell composition and contents colours set below take
			// effect.
			item.UseItemStyleForSubItems = false;

			Composition composition = MyApplication.GetComposition(task.CompositionCode);
			if(composition != null)
			{
				item.SubItems[1].BackColor = composition.BackColor;
				item.SubItems[1].ForeColor = composition.ForeColor;
			}
			if(contents != null)
			{
				item.SubItems[2].BackColor = contents.BackColor;
				item.SubItems[2].ForeColor = contents.ForeColor;
			}
			// The row is appended unsorted, so callers must call Sort afterwards.
			this.m_ListView.Items.Add(item);
			return item;
		}
		#endregion
		#region SetCommandEnabledメソッド
		/// <summary>
		/// 番組の変更、番組の削除ボタンが使用可能かどうかを設定する
		/// その後マウスの右クリックで表示されるリストビューアイテム選択メニューを設定する
		/// </summary>
		private void SetCommandEnabled()
		{
			// With a selection, modify is disabled for tasks at ModifyState.Leave and delete is
			// always enabled; the delete label switches to undo for those tasks, and the modify
			// label differs for Modify 1 tasks.
			if(m_ListView.SelectedItems.Count > 0)
			{
				Task task = (Task)m_ListView.SelectedItems[0].Tag;
				this.m_ModifyTaskMenuItem.Enabled = this.m_ModifyButton.Enabled = !(task.Modify == ModifyState.Leave);
				this.m_DeleteTaskMenuItem.Enabled = this.m_DeleteButton.Enabled = true;
				this.m_ModifyTaskMenuItem.Text = (task.Modify == 1 ? "番組を変更" : "放送時刻を変更");
				this.m_DeleteTaskMenuItem.Text = (task.Modify == ModifyState.Leave ? "削除を取消す" : "番組を削除");
			}
			else
			{
				this.m_ModifyTaskMenuItem.Enabled = this.m_ModifyButton.Enabled = false;
				this.m_DeleteTaskMenuItem.Enabled = this.m_DeleteButton.Enabled = false;
			}
		}
		#endregion
		#region Disposeメソッド
		/// <summary>
		/// Disposing the designer container also disposes the context menus and image list created
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region InitializeComponentメソッド
		/// <summary>
		/// Designer layout. The ListView is added first and the TimeChart last; WinForms docks in
		/// reverse order, so the chart takes the full bottom width, the panels take left and right,
		/// and the ListView fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources
				= new System.ComponentModel.ComponentResourceManager(typeof(AirTime.DailyControl));
			this.m_CompositionPanel = new System.Windows.Forms.Panel();
			this.m_AddCompositionButton = new System.Windows.Forms.Button();
			this.m_TitleLabel = new System.Windows.Forms.Label();
			this.m_CompositionContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_AddCompositionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_DeleteCompositionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ListView = new System.Windows.Forms.ListView();
			this.m_ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.m_ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.m_ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.m_ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.m_TaskContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_AddTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ModifyTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_DeleteTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_CommandPanel = new System.Windows.Forms.Panel();
			this.m_DeleteButton = new System.Windows.Forms.Button();
			this.m_ModifyButton = new System.Windows.Forms.Button();
			this.m_AddButton = new System.Windows.Forms.Button();
			this.m_TimeChart = new TimeChart();
			this.m_CompositionPanel.SuspendLayout();
			this.m_CompositionContextMenuStrip.SuspendLayout();
			this.m_TaskContextMenuStrip.SuspendLayout();
			this.m_CommandPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_CompositionPanel
			// 
			this.m_CompositionPanel.Controls.Add(this.m_AddCompositionButton);
			this.m_CompositionPanel.Controls.Add(this.m_TitleLabel);
			this.m_CompositionPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_CompositionPanel.Location = new System.Drawing.Point(0, 0);
			this.m_CompositionPanel.Margin = new System.Windows.Forms.Padding(4);
			this.m_CompositionPanel.Name = "compositionPanel";
			this.m_CompositionPanel.Size = new System.Drawing.Size(144, 353);
			this.m_CompositionPanel.TabIndex = 0;
			this.m_CompositionPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.compositionPanel_MouseClick);
			// 
			// m_AddCompositionButton
			// 
			this.m_AddCompositionButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.m_AddCompositionButton.Location = new System.Drawing.Point(31, 322);
			this.m_AddCompositionButton.Name = "addCompositionButton";
			this.m_AddCompositionButton.Size = new System.Drawing.Size(82, 24);
			this.m_AddCompositionButton.TabIndex = 1;
			this.m_AddCompositionButton.Text = "構成追加";
			this.m_AddCompositionButton.UseVisualStyleBackColor = true;
			this.m_AddCompositionButton.Click += new System.EventHandler(this.addCompositionMenuItem_Click);
			// 
			// m_TitleLabel
			// 
			this.m_TitleLabel.BackColor = System.Drawing.Color.Brown;
			this.m_TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_TitleLabel.ForeColor = System.Drawing.Color.White;
			this.m_TitleLabel.Location = new System.Drawing.Point(0, 0);
			this.m_TitleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.m_TitleLabel.Name = "titleLabel";
			this.m_TitleLabel.Size = new System.Drawing.Size(144, 22);
			this.m_TitleLabel.TabIndex = 0;
			this.m_TitleLabel.Text = "番組構成";
			this.m_TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_CompositionContextMenuStrip
			// 
			this.m_CompositionContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AddCompositionMenuItem,
            this.m_DeleteCompositionMenuItem});
			this.m_CompositionContextMenuStrip.Name = "CompositionContextMenuStrip";
			this.m_CompositionContextMenuStrip.Size = new System.Drawing.Size(197, 48);
			// 
			// m_AddCompositionMenuItem
			// 
			this.m_AddCompositionMenuItem.Name = "addCompositionMenuItem";
			this.m_AddCompositionMenuItem.Size = new System.Drawing.Size(196, 22);
			this.m_AddCompositionMenuItem.Text = "新しい番組構成を追加";
			this.m_AddCompositionMenuItem.Click += new System.EventHandler(this.addCompositionMenuItem_Click);
			// 
			// m_DeleteCompositionMenuItem
			// 
			this.m_DeleteCompositionMenuItem.Name = "deleteCompositionMenuItem";
			this.m_DeleteCompositionMenuItem.Size = new System.Drawing.Size(196, 22);
			this.m_DeleteCompositionMenuItem.Text = "番組構成を削除";
			this.m_DeleteCompositionMenuItem.Click += new System.EventHandler(this.deleteCompositionMenuItem_Click);
			// 
			// m_ListView
			// 
			this.m_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ColumnHeader1,
            this.m_ColumnHeader2,
            this.m_ColumnHeader3,
            this.m_ColumnHeader4});
			this.m_ListView.ContextMenuStrip = this.m_TaskContextMenuStrip;
			this.m_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ListView.FullRowSelect = true;
			this.m_ListView.GridLines = true;
			this.m_ListView.HideSelection = false;
			this.m_ListView.Location = new System.Drawing.Point(144, 0);
			this.m_ListView.MultiSelect = false;
			this.m_ListView.Name = "listView";
			this.m_ListView.Size = new System.Drawing.Size(383, 353);
			this.m_ListView.SmallImageList = this.m_ImageList;
			this.m_ListView.TabIndex = 1;
			this.m_ListView.UseCompatibleStateImageBehavior = false;
			this.m_ListView.View = System.Windows.Forms.View.Details;
			this.m_ListView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// m_ColumnHeader1
			// 
			this.m_ColumnHeader1.Text = "";
			this.m_ColumnHeader1.Width = 29;
			// 
			// m_ColumnHeader2
			// 
			this.m_ColumnHeader2.Text = "放送時刻";
			this.m_ColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_ColumnHeader2.Width = 76;
			// 
			// m_ColumnHeader3
			// 
			this.m_ColumnHeader3.Text = "番組名";
			this.m_ColumnHeader3.Width = 295;
			// 
			// m_ColumnHeader4
			// 
			this.m_ColumnHeader4.Text = "状態";
			// 
			// m_TaskContextMenuStrip
			// 
			this.m_TaskContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AddTaskMenuItem,
            this.m_ModifyTaskMenuItem,
            this.m_DeleteTaskMenuItem});
			this.m_TaskContextMenuStrip.Name = "taskContextMenuStrip";
			this.m_TaskContextMenuStrip.Size = new System.Drawing.Size(173, 70);
			// 
			// m_AddTaskMenuItem
			// 
			this.m_AddTaskMenuItem.Name = "addTaskMenuItem";
			this.m_AddTaskMenuItem.Size = new System.Drawing.Size(172, 22);
			this.m_AddTaskMenuItem.Text = "新しい番組を追加";
			this.m_AddTaskMenuItem.Click += new System.EventHandler(this.addTaskMenuItem_Click);
			// 
			// m_ModifyTaskMenuItem
			// 
			this.m_ModifyTaskMenuItem.AccessibleName = "";
			this.m_ModifyTaskMenuItem.Name = "modifyTaskMenuItem";
			this.m_ModifyTaskMenuItem.Size = new System.Drawing.Size(172, 22);
			this.m_ModifyTaskMenuItem.Text = "放送時刻を変更";
			this.m_ModifyTaskMenuItem.Click += new System.EventHandler(this.modifyTaskMenuItem_Click);
			// 
			// m_DeleteTaskMenuItem
			// 
			this.m_DeleteTaskMenuItem.Name = "deleteTaskMenuItem";
			this.m_DeleteTaskMenuItem.Size = new System.Drawing.Size(172, 22);
			this.m_DeleteTaskMenuItem.Text = "番組を削除";
			this.m_DeleteTaskMenuItem.Click += new System.EventHandler(this.deleteTaskMenuItem_Click);
			// 
			// m_ImageList
			// 
			this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImageList.Images.SetKeyName(0, "bullet_blue.png");
			this.m_ImageList.Images.SetKeyName(1, "add_small.png");
			this.m_ImageList.Images.SetKeyName(2, "sprocket_dark.png");
			this.m_ImageList.Images.SetKeyName(3, "cross.png");
			// 
			// m_CommandPanel
			// 
			this.m_CommandPanel.BackColor = System.Drawing.Color.Silver;
			this.m_CommandPanel.Controls.Add(this.m_DeleteButton);
			this.m_CommandPanel.Controls.Add(this.m_ModifyButton);
			this.m_CommandPanel.Controls.Add(this.m_AddButton);
			this.m_CommandPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_CommandPanel.Location = new System.Drawing.Point(527, 0);
			this.m_CommandPanel.Name = "commandPanel";
			this.m_CommandPanel.Size = new System.Drawing.Size(73, 353);
			this.m_CommandPanel.TabIndex = 2;
			// 
			// m_DeleteButton
			// 
			this.m_DeleteButton.Location = new System.Drawing.Point(8, 64);
			this.m_DeleteButton.Name = "deleteButton";
			this.m_DeleteButton.Size = new System.Drawing.Size(60, 24);
			this.m_DeleteButton.TabIndex = 2;
			this.m_DeleteButton.Text = "削除";
			this.m_DeleteButton.UseVisualStyleBackColor = true;
			this.m_DeleteButton.Click += new System.EventHandler(this.deleteTaskMenuItem_Click);
			// 
			// m_ModifyButton
			// 
			this.m_ModifyButton.Location = new System.Drawing.Point(8, 34);
			this.m_ModifyButton.Name = "modifyButton";
			this.m_ModifyButton.Size = new System.Drawing.Size(60, 24);
			this.m_ModifyButton.TabIndex = 1;
			this.m_ModifyButton.Text = "変更";
			this.m_ModifyButton.UseVisualStyleBackColor = true;
			this.m_ModifyButton.Click += new System.EventHandler(this.modifyTaskMenuItem_Click);
			// 
			// m_AddButton
			// 
			this.m_AddButton.Location = new System.Drawing.Point(8, 4);
			this.m_AddButton.Name = "addButton";
			this.m_AddButton.Size = new System.Drawing.Size(60, 24);
			this.m_AddButton.TabIndex = 0;
			this.m_AddButton.Text = "追加";
			this.m_AddButton.UseVisualStyleBackColor = true;
			this.m_AddButton.Click += new System.EventHandler(this.addTaskMenuItem_Click);
			// 
			// m_TimeChart
			// 
			this.m_TimeChart.BackColor = System.Drawing.Color.PaleTurquoise;
			this.m_TimeChart.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_TimeChart.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_TimeChart.Location = new System.Drawing.Point(0, 353);
			this.m_TimeChart.Margin = new System.Windows.Forms.Padding(4);
			this.m_TimeChart.Name = "timeChart";
			this.m_TimeChart.Size = new System.Drawing.Size(600, 47);
			this.m_TimeChart.TabIndex = 3;
			// 
			// DailyControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_ListView);
			this.Controls.Add(this.m_CommandPanel);
			this.Controls.Add(this.m_CompositionPanel);
			this.Controls.Add(this.m_TimeChart);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "DailyControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.Load += new System.EventHandler(this.DailyControl_Load);
			this.m_CompositionPanel.ResumeLayout(false);
			this.m_CompositionContextMenuStrip.ResumeLayout(false);
			this.m_TaskContextMenuStrip.ResumeLayout(false);
			this.m_CommandPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	/// <summary>
	/// リストビューアイテムを開始時刻順にソートするソート用クラス
	/// </summary>
	public class ListViewItemComparer: System.Collections.IComparer
	{
		#region Compareメソッド
		/// <summary>
		/// リストビューアイテムを開始時刻順にソートする　開始時刻が同じなら
		/// CompositionCodeプロパティ、ContentsCodeプロパティの順にソートする
		/// </summary>
		/// <param name="x">比較するTask</param>
		/// <param name="y">比較するTask</param>
		/// <returns>比較した結果</returns>
		public int Compare(object x, object y)
		{
			// Both items must carry a Task in Tag. Ordering is by ModifiedTime, then
			// CompositionCode, then ContentsCode; for example, two tasks at 3600 with composition
			// codes 2 and 5 put 2 first, and 0 is returned only when all three values match.
			Task task1 = (Task)((ListViewItem)x).Tag;
			Task task2 = (Task)((ListViewItem)y).Tag;

			if(task1.ModifiedTime < task2.ModifiedTime)
			{
				return -1;
			}
			else if(task1.ModifiedTime > task2.ModifiedTime)
			{
				return 1;
			}
			else if(task1.CompositionCode < task2.CompositionCode)
			{
				return -1;
			}
			else if(task1.CompositionCode > task2.CompositionCode)
			{
				return 1;
			}
			else if(task1.ContentsCode < task2.ContentsCode)
			{
				return -1;
			}
			else if(task1.ContentsCode > task2.ContentsCode)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
		#endregion
	}
}
