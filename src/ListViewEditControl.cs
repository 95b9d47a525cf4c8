/*
 * Provides a base control for editing a list of objects. A ListView shows one row per object, with
 * the object kept in the row's Tag, and an edit panel shows the selected row through virtual hooks
 * that subclasses override. The list always ends with a blank row whose Tag is null; saving data
 * into that row gives it an object and appends a new blank row. Subclasses hand over their
 * ListView, panel, buttons and menu items through the protected setters, which also attach the
 * click handlers. The ListView must be set before SetListViewData is called, and the buttons and
 * menu items before any selection change. Leaving a row first saves its panel data, and if that
 * fails the old row is selected again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AirTime
{
	public partial class ListViewEditControl : UserControl
	{
		/// <summary>
		/// A row's Tag holds its object, or null for a blank row.
		/// </summary>
		ListView listView;
		Panel editPanel;
		ToolStripMenuItem addMenuItem;
		ToolStripMenuItem insertMenuItem;
		ToolStripMenuItem deleteMenuItem;
		ToolStripMenuItem upMenuItem;
		ToolStripMenuItem downMenuItem;
		Button addButton;
		Button insertButton;
		Button deleteButton;
		Button upButton;
		Button downButton;
		Button entryButton;
		/// <summary>
		/// When true, saved rows are re-sorted with ListView.Sort, and SetCommandEnabled leaves the
		/// insert, up and down commands untouched.
		/// </summary>
		bool autoSort;
		/// <summary>
		/// Set when a row's object is saved, deleted or moved; SetListViewData and GetListViewData
		/// clear it.
		/// </summary>
		bool modified;
		/// <summary>
		/// Set when saving on deselection fails, so the next selection event skips loading the
		/// newly selected row while the timer puts the old row back.
		/// </summary>
		bool editError;

		protected ListView ListView
		{
			set
			{
				listView = value;
				listView.ItemSelectionChanged += listView_ItemSelectionChanged;
			}
		}

		protected Panel EditPanel
		{
			set { editPanel = value; }
		}

		protected ToolStripMenuItem AddMenuItem
		{
			set
			{
				addMenuItem = value;
				addMenuItem.Click += addButton_Click;
			}
		}

		protected ToolStripMenuItem InsertMenuItem
		{
			set
			{
				insertMenuItem = value;
				insertMenuItem.Click += insertButton_Click;
			}
		}

		protected ToolStripMenuItem DeleteMenuItem
		{
			set
			{
				deleteMenuItem = value;
				deleteMenuItem.Click += deleteButton_Click;
			}
		}

		protected ToolStripMenuItem UpMenuItem
		{
			set
			{
				upMenuItem = value;
				upMenuItem.Click += upButton_Click;
			}
		}

		protected ToolStripMenuItem DownMenuItem
		{
			set
			{
				downMenuItem = value;
				downMenuItem.Click += downButton_Click;
			}
		}

		protected Button AddButton
		{
			set
			{
				addButton = value;
				addButton.Click += addButton_Click;
			}
		}

		protected Button InsertButton
		{
			set
			{
				insertButton = value;
				insertButton.Click += insertButton_Click;
			}
		}

		protected Button DeleteButton
		{
			set
			{
				deleteButton = value;
				deleteButton.Click += deleteButton_Click;
			}
		}

		protected Button UpButton
		{
			set
			{
				upButton = value;
				upButton.Click += upButton_Click;
			}
		}

		protected Button DownButton
		{
			set
			{
				downButton = value;
				downButton.Click += downButton_Click;
			}
		}

		protected Button EntryButton
		{
			set
			{
				entryButton = value;
				entryButton.Click += entryButton_Click;
			}
		}

		protected bool AutoSort
		{
			set { autoSort = value; }
		}

		public bool Modified
		{
			get { return modified; }
		}

		/// <summary>
		/// True when at least one row holds an object; blank rows do not count, so a list holding
		/// only the trailing blank row gives false.
		/// </summary>
		public bool HasListViewData
		{
			get
			{
				foreach (ListViewItem item in listView.Items)
				{
					if (item.Tag != null) return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Index of the row whose data is loaded in the edit panel, or -1 when there is none.
		/// Commands set it to -1 after saving, so the deselection event they trigger finds nothing
		/// to save again.
		/// </summary>
		int currentIndex = -1;

		public ListViewEditControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A deselection saves the panel and asks the user to confirm. If that fails, the row stays
		/// current, editError makes the following selection event skip loading, and the timer
		/// reselects the old row after this event returns. A successful save clears the panel
		/// before the next row loads.
		/// </summary>
		void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.IsSelected)
			{
				if (editError)
				{
					editError = false;
				}
				else
				{
					currentIndex = e.ItemIndex;
					SetEditPanelData(listView.Items[currentIndex]);
				}
			}
			else
			{
				editError = !SaveEditPanelData(true);
				if (editError)
				{
					timer.Start();
				}
				else
				{
					e.Item.Focused = false;
					currentIndex = -1;
					SetEditPanelData(null);
				}
			}
			SetCommandEnabled();
		}

		/// <summary>
		/// The handler is detached while the old row is reselected, so this selection neither saves
		/// nor reloads the panel, which still holds the unsaved input.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Stop();
			listView.ItemSelectionChanged -= listView_ItemSelectionChanged;
			listView.Items[currentIndex].Focused = true;	
			listView.Items[currentIndex].Selected = true;	
			listView.ItemSelectionChanged += listView_ItemSelectionChanged;
		}

		/// <summary>
		/// Does nothing when the blank last row is already current; otherwise it saves and selects
		/// that last row, whose selection event then loads an empty panel.
		/// </summary>
		void addButton_Click(object sender, EventArgs e)
		{
			if (currentIndex == listView.Items.Count - 1) return;
			if (!SaveEditPanelData(true)) return;
			currentIndex = -1;
			listView.Items[listView.Items.Count - 1].Focused = true;	// 最後に ListViewItem を追加して選択する
			listView.Items[listView.Items.Count - 1].Selected = true;	
		}

		/// <summary>
		/// The new blank row takes the selected row's index and pushes that row down one place.
		/// </summary>
		void insertButton_Click(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0) return;
			if (!SaveEditPanelData(true)) return;
			currentIndex = -1;
			int index = listView.SelectedIndices[0];
			listView.Items.Insert(index, GetNewListViewItem());
			listView.Items[index].Focused = true;	// カレントの ListViewItem の位置に 新規の ListViewItem を挿入して選択する
			listView.Items[index].Selected = true;	
		}

		/// <summary>
		/// After removal, the row that moved into the deleted index is selected. Delete is only
		/// enabled when the selected row is not the last row, so a row remains at that index.
		/// </summary>
		void deleteButton_Click(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0) return;
			if (!SaveEditPanelData(true)) return;
			int index = listView.SelectedIndices[0];
			if (VallanexLibrary.ApplicationMessage.ConfirmExecution(string.Format("「{0}」を削除します。いいですか？", listView.Items[index].Text), MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			currentIndex = -1;
			listView.Items.RemoveAt(index);
			listView.Items[index].Focused = true;	// カレントの ListViewItem の位置を 選択する
			listView.Items[index].Selected = true;	
			modified = true;
			MyApplication.ScheduleData.Modified = true;
		}

		/// <summary>
		/// Swaps the selected row with the one above it, putting the upper row in as a clone so
		/// that one item object never holds two positions at once. For example, with rows A, B, C
		/// and B selected (index 1), index 1 gets a copy of A, index 0 gets B, and B is then
		/// selected.
		/// </summary>
		void upButton_Click(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0) return;
			int index = listView.SelectedIndices[0];
			if (index > 0)
			{
				if (!SaveEditPanelData(true)) return;
				currentIndex = -1;
				ListViewItem item = listView.Items[index];
				listView.Items[index] = (ListViewItem) listView.Items[index - 1].Clone();
				listView.Items[index - 1] = item;
				listView.Items[index - 1].Focused = true;	// カレントの ListViewItem を 1つ上に移動して選択する
				listView.Items[index - 1].Selected = true;	
				modified = true;
				MyApplication.ScheduleData.Modified = true;
			}
		}

		/// <summary>
		/// The check index &lt; Count - 2 keeps the blank last row in place: with 4 rows, only
		/// indexes 0 and 1 can move down.
		/// </summary>
		void downButton_Click(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0) return;
			int index = listView.SelectedIndices[0];
			if (index < listView.Items.Count - 2)
			{
				if (!SaveEditPanelData(true)) return;
				currentIndex = -1;
				ListViewItem item = listView.Items[index];
				listView.Items[index] = (ListViewItem) listView.Items[index + 1].Clone();
				listView.Items[index + 1] = item;
				listView.Items[index + 1].Focused = true;	// カレントの ListViewItem を 1つ下に移動して選択する
				listView.Items[index + 1].Selected = true;	
				modified = true;
				MyApplication.ScheduleData.Modified = true;
			}
		}

		/// <summary>
		/// Saves without asking. If the current row had no object before saving, the last row is
		/// then selected; when the save filled that row in, the last row is the blank row that
		/// SaveEditPanelData just appended.
		/// </summary>
		void entryButton_Click(object sender, EventArgs e)
		{
			bool addNewItem = listView.Items[currentIndex].Tag == null;
			if (SaveEditPanelData(false))
			{
				if (addNewItem)
				{
					currentIndex = -1;
					listView.Items[listView.Items.Count - 1].Focused = true;	// 最後の ListViewItem を選択する
					listView.Items[listView.Items.Count - 1].Selected = true;	
				}
			}
		}

		// 読み込んだデータを ListView に設定する
		public void SetListViewData(List<object> objectList)
		{
			// Rebuilds every row from the list, with each object as its row's Tag, then appends
			// the blank row, so a null or empty list leaves only that row.
			currentIndex = -1;
			listView.Items.Clear();
			if (objectList != null)
			{
				foreach (object obj in objectList)
				{
					ListViewItem item = GetNewListViewItem();
					SetListViewItemString(item, obj);
					item.Tag = obj;
					listView.Items.Add(item);
				}
			}
			listView.Items.Add(GetNewListViewItem());

			// Removing the handler before adding it means a handler already subscribed once by the
			// ListView setter is not subscribed a second time.
			listView.ItemSelectionChanged -= listView_ItemSelectionChanged;
			listView.ItemSelectionChanged += listView_ItemSelectionChanged;
			// Row 0 exists even for an empty list, because the blank row was just added.
			listView.Items[0].Focused = true;	// 設定直後は最初の ListViewItem を選択する
			listView.Items[0].Selected = true;	

			modified = false;
		}

		// ListView に登録したデータを出力する
		public List<object> GetListViewData()
		{
			// Returns the objects in row order, skipping blank rows, and marks the data as no
			// longer modified.
			List<object> objectList = new List<object>();
			foreach (ListViewItem item in listView.Items)
			{
				if (item.Tag != null)
				{
					objectList.Add(item.Tag);
				}
			}
			modified = false;
			return objectList;
		}

		#region サブクラスで引き継ぐメソッドまたはプロパティ
		/// <summary>
		/// Hooks a subclass overrides. The defaults show no text, treat the panel as empty, accept
		/// every input, report every edit as a change and return the original object unchanged.
		/// </summary>
		protected virtual void SetListViewItemString(ListViewItem item, object obj)
		{
		}

		protected virtual void SetEditData(object obj)
		{
		}

		protected virtual bool EditDataIsEmpty()
		{
			return true;
		}

		protected virtual bool VerifyEditData()
		{
			return true;
		}

		protected virtual bool EditDataIsModified(object origin)
		{
			return true;
		}

		protected virtual object GetEditData(object obj)
		{
			return obj;
		}

		protected virtual void SetEntryButtonEnabled()
		{
		}
		#endregion

		/// <summary>
		/// Enables the panel only when a row is given, and passes the row's object to SetEditData,
		/// or null for a blank row or no row.
		/// </summary>
		protected void SetEditPanelData(ListViewItem item)
		{
			if (editPanel != null) editPanel.Enabled = item != null;
			if (item == null || item.Tag == null)
			{
				SetEditData(null);
			}
			else
			{
				SetEditData(item.Tag);
			}
		}

		/// <summary>
		/// Writes the panel back into the current row. It returns false only when validation fails
		/// or the user cancels the confirmation; answering No discards the edit but returns true so
		/// the selection may move. A blank row with an empty panel is left untouched.
		/// </summary>
		bool SaveEditPanelData(bool confirm)
		{
			if (currentIndex >= 0)
			{
				MyApplication.CommitNumericText(this);
				ListViewItem item = listView.Items[currentIndex];
				if (item.Tag != null || !EditDataIsEmpty())
				{
					if (!VerifyEditData()) return false;
					if (EditDataIsModified(item.Tag))
					{
						if (confirm)
						{
							DialogResult result = VallanexLibrary.ApplicationMessage.ConfirmExecution("変更を保存しますか？", MessageBoxButtons.YesNoCancel);
							if (result == DialogResult.No) return true;
							if (result != DialogResult.Yes) return false;
						}
						// GetEditData receives the old object and returns the one to keep, which
						// becomes the row's Tag.
						item.Tag = GetEditData(item.Tag);
						modified = true;
						MyApplication.ScheduleData.Modified = true;
					}
				}
				SetListViewItemString(listView.Items[currentIndex], listView.Items[currentIndex].Tag);
				// A filled-in last row gets a new blank row after it. For example, with rows A, B
				// and a blank row at index 2, saving the blank row gives it an object, so index 2
				// equals Count - 1 and a fourth, blank row is added. Otherwise an auto-sorted list
				// is re-sorted and currentIndex follows the item to its new position.
				if (listView.Items[currentIndex].Tag != null && currentIndex == listView.Items.Count - 1)
				{
					listView.Items.Add(GetNewListViewItem());
				}
				else if (autoSort)
				{
					listView.Sort();
					currentIndex = listView.Items.IndexOf(item);
				}
			}
			return true;
		}

		/// <summary>
		/// Gives the row one subitem text per column, all unset, so it has a cell for every column.
		/// </summary>
		ListViewItem GetNewListViewItem()
		{
			return new ListViewItem(new string[listView.Columns.Count]);
		}

		/// <summary>
		/// Delete, and insert when autoSort is off, are enabled only when the selected row is not
		/// the last row. Up also needs a row above, and down needs the next row not to be the last
		/// row.
		/// </summary>
		void SetCommandEnabled()
		{
			bool enabled = listView.SelectedIndices.Count > 0 && listView.SelectedIndices[0] < listView.Items.Count - 1;
			deleteMenuItem.Enabled = deleteButton.Enabled = enabled;
			if (!autoSort)
			{
				insertMenuItem.Enabled = insertButton.Enabled = enabled;
				upMenuItem.Enabled = upButton.Enabled = enabled && listView.SelectedIndices[0] > 0;
				downMenuItem.Enabled = downButton.Enabled = enabled && listView.SelectedIndices[0] < listView.Items.Count - 2;
			}
		}
	}
}
