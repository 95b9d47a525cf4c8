/*
 * Edits an ordered list of music file names on top of the ListViewEditControl base class. The
 * constructor gives the base class this control's list view, edit panel, buttons and menu items.
 * SetListViewData reloads the choices from the music folder and then loads the list. The overrides
 * map each row to a file name chosen in the combo box. GetListViewData copies the edited rows back
 * into the caller's list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VallanexLibrary;

namespace AirTime
{
	/// <summary>
	/// BGM の演奏リストを編集するコントロール
	/// 項目は Music フォルダにある曲のファイル名で、演奏する順に並びます。
	/// </summary>
	public class PlayListControl : ListViewEditControl
	{
		public PlayListControl()
		{
			InitializeComponent();

			// Hands the designer-created controls to the base class, so this must run after
			// InitializeComponent.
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
		}

		/// <summary>
		/// 演奏リストを表示する　null なら空のリスト
		/// Music フォルダの曲の一覧もここで読み直す
		/// </summary>
		public void SetListViewData(List<string> list)
		{
			// The choices are rebuilt on every load, so files added to or removed from the music
			// folder show up. Only files directly in the folder are listed, by name without their
			// path.
			this.musicComboBox.Items.Clear();
			if (Directory.Exists(MyApplication.Setting.FullMusicFolder))
			{
				foreach (string file in Directory.GetFiles(MyApplication.Setting.FullMusicFolder))
				{
					this.musicComboBox.Items.Add(Path.GetFileName(file));
				}
			}
			// The strings become objects for the base overload, and a null list is passed on as
			// null.
			SetListViewData(list == null ? null : list.ConvertAll<object>(music => music));
		}

		/// <summary>
		/// 編集した演奏リストを list に書き戻す
		/// </summary>
		public void GetListViewData(List<string> list)
		{
			// The caller's list is cleared and refilled in row order, so it must not be null.
			list.Clear();
			foreach (object music in GetListViewData())
			{
				list.Add((string)music);
			}
		}

		private void musicComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetEntryButtonEnabled();
		}

		protected override void SetListViewItemString(ListViewItem item, object obj)
		{
			// A row with no data shows as an empty cell.
			item.SubItems[0].Text = (obj == null ? "" : (string)obj);
		}

		protected override void SetEditData(object obj)
		{
			this.musicComboBox.SelectedItem = obj;
			if (obj == null)
			{
				// A null item clears the combo box so that no earlier choice stays shown.
				this.musicComboBox.SelectedIndex = -1;
			}
		}

		protected override bool EditDataIsEmpty()
		{
			return this.musicComboBox.SelectedIndex < 0;
		}

		protected override bool VerifyEditData()
		{
			if (this.musicComboBox.SelectedIndex < 0)
			{
				ApplicationMessage.ShowErrorMessage("曲が選択されていません");
				return false;
			}
			return true;
		}

		protected override bool EditDataIsModified(object origin)
		{
			// A row with no data always counts as modified; otherwise the file names are compared
			// by value.
			return origin == null || (string)origin != (string)this.musicComboBox.SelectedItem;
		}

		protected override object GetEditData(object obj)
		{
			// The row's previous value is not used; the combo box selection becomes the new data.
			return this.musicComboBox.SelectedItem;
		}

		protected override void SetEntryButtonEnabled()
		{
			// The register button is enabled only while a file is selected.
			this.entryButton.Enabled = this.musicComboBox.SelectedIndex >= 0;
		}

		protected override void Dispose(bool disposing)
		{
			// The container owns the context menu, so the menu is released together with this
			// control.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成のコード

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addMenuItem;
		private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem upMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downMenuItem;
		private System.Windows.Forms.Panel commandPanel;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button insertButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Panel entryPanel;
		private System.Windows.Forms.Label entryTitleLabel;
		private System.Windows.Forms.Panel editPanel;
		private System.Windows.Forms.Label musicLabel;
		private System.Windows.Forms.ComboBox musicComboBox;
		private System.Windows.Forms.Button entryButton;

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			this.addButton = new System.Windows.Forms.Button();
			this.insertButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.downButton = new System.Windows.Forms.Button();
			this.entryPanel = new System.Windows.Forms.Panel();
			this.entryTitleLabel = new System.Windows.Forms.Label();
			this.editPanel = new System.Windows.Forms.Panel();
			this.musicLabel = new System.Windows.Forms.Label();
			this.musicComboBox = new System.Windows.Forms.ComboBox();
			this.entryButton = new System.Windows.Forms.Button();
			this.contextMenuStrip.SuspendLayout();
			this.commandPanel.SuspendLayout();
			this.entryPanel.SuspendLayout();
			this.editPanel.SuspendLayout();
			this.SuspendLayout();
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
			this.listView.Location = new System.Drawing.Point(0, 32);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(480, 218);
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "演奏リスト";
			this.columnHeader1.Width = 440;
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
			this.contextMenuStrip.Size = new System.Drawing.Size(125, 120);
			// 
			// addMenuItem
			// 
			this.addMenuItem.Name = "addMenuItem";
			this.addMenuItem.Size = new System.Drawing.Size(124, 22);
			this.addMenuItem.Text = "追加";
			// 
			// insertMenuItem
			// 
			this.insertMenuItem.Name = "insertMenuItem";
			this.insertMenuItem.Size = new System.Drawing.Size(124, 22);
			this.insertMenuItem.Text = "挿入";
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(124, 22);
			this.deleteMenuItem.Text = "削除";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
			// 
			// upMenuItem
			// 
			this.upMenuItem.Name = "upMenuItem";
			this.upMenuItem.Size = new System.Drawing.Size(124, 22);
			this.upMenuItem.Text = "上へ";
			// 
			// downMenuItem
			// 
			this.downMenuItem.Name = "downMenuItem";
			this.downMenuItem.Size = new System.Drawing.Size(124, 22);
			this.downMenuItem.Text = "下へ";
			// 
			// commandPanel
			// 
			this.commandPanel.Controls.Add(this.addButton);
			this.commandPanel.Controls.Add(this.insertButton);
			this.commandPanel.Controls.Add(this.deleteButton);
			this.commandPanel.Controls.Add(this.upButton);
			this.commandPanel.Controls.Add(this.downButton);
			this.commandPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.commandPanel.Location = new System.Drawing.Point(0, 0);
			this.commandPanel.Name = "commandPanel";
			this.commandPanel.Size = new System.Drawing.Size(480, 32);
			this.commandPanel.TabIndex = 0;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(4, 4);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(60, 24);
			this.addButton.TabIndex = 0;
			this.addButton.Text = "追加";
			this.addButton.UseVisualStyleBackColor = true;
			// 
			// insertButton
			// 
			this.insertButton.Location = new System.Drawing.Point(68, 4);
			this.insertButton.Name = "insertButton";
			this.insertButton.Size = new System.Drawing.Size(60, 24);
			this.insertButton.TabIndex = 1;
			this.insertButton.Text = "挿入";
			this.insertButton.UseVisualStyleBackColor = true;
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(132, 4);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(60, 24);
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Text = "削除";
			this.deleteButton.UseVisualStyleBackColor = true;
			// 
			// upButton
			// 
			this.upButton.Location = new System.Drawing.Point(208, 4);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(60, 24);
			this.upButton.TabIndex = 3;
			this.upButton.Text = "上へ";
			this.upButton.UseVisualStyleBackColor = true;
			// 
			// downButton
			// 
			this.downButton.Location = new System.Drawing.Point(272, 4);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(60, 24);
			this.downButton.TabIndex = 4;
			this.downButton.Text = "下へ";
			this.downButton.UseVisualStyleBackColor = true;
			// 
			// entryPanel
			// 
			this.entryPanel.Controls.Add(this.editPanel);
			this.entryPanel.Controls.Add(this.entryTitleLabel);
			this.entryPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.entryPanel.Location = new System.Drawing.Point(0, 250);
			this.entryPanel.Name = "entryPanel";
			this.entryPanel.Size = new System.Drawing.Size(480, 70);
			this.entryPanel.TabIndex = 2;
			// 
			// entryTitleLabel
			// 
			this.entryTitleLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.entryTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.entryTitleLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.entryTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.entryTitleLabel.Name = "entryTitleLabel";
			this.entryTitleLabel.Size = new System.Drawing.Size(480, 23);
			this.entryTitleLabel.TabIndex = 0;
			this.entryTitleLabel.Text = "曲の登録";
			this.entryTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editPanel
			// 
			this.editPanel.Controls.Add(this.musicLabel);
			this.editPanel.Controls.Add(this.musicComboBox);
			this.editPanel.Controls.Add(this.entryButton);
			this.editPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editPanel.Location = new System.Drawing.Point(0, 23);
			this.editPanel.Name = "editPanel";
			this.editPanel.Size = new System.Drawing.Size(480, 47);
			this.editPanel.TabIndex = 1;
			// 
			// musicLabel
			// 
			this.musicLabel.AutoSize = true;
			this.musicLabel.Location = new System.Drawing.Point(8, 14);
			this.musicLabel.Name = "musicLabel";
			this.musicLabel.Size = new System.Drawing.Size(22, 15);
			this.musicLabel.TabIndex = 0;
			this.musicLabel.Text = "曲";
			// 
			// musicComboBox
			// 
			this.musicComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.musicComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.musicComboBox.FormattingEnabled = true;
			this.musicComboBox.Location = new System.Drawing.Point(40, 11);
			this.musicComboBox.Name = "musicComboBox";
			this.musicComboBox.Size = new System.Drawing.Size(344, 23);
			this.musicComboBox.TabIndex = 1;
			this.musicComboBox.SelectedIndexChanged += new System.EventHandler(this.musicComboBox_SelectedIndexChanged);
			// 
			// entryButton
			// 
			this.entryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.entryButton.Enabled = false;
			this.entryButton.Location = new System.Drawing.Point(392, 10);
			this.entryButton.Name = "entryButton";
			this.entryButton.Size = new System.Drawing.Size(80, 24);
			this.entryButton.TabIndex = 2;
			this.entryButton.Text = "登録";
			this.entryButton.UseVisualStyleBackColor = true;
			// 
			// PlayListControl
			// 
			this.Controls.Add(this.listView);
			this.Controls.Add(this.commandPanel);
			this.Controls.Add(this.entryPanel);
			this.Name = "PlayListControl";
			this.Size = new System.Drawing.Size(480, 320);
			this.contextMenuStrip.ResumeLayout(false);
			this.commandPanel.ResumeLayout(false);
			this.entryPanel.ResumeLayout(false);
			this.editPanel.ResumeLayout(false);
			this.editPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
