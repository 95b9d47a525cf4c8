/*
 * Lets the user manage the sound files in three folders named by MyApplication.Setting. The left
 * list picks the folder, the right list shows its files, and the toolbar and the matching context
 * menu add, delete and preview them; editing a label renames the file on disk. Each file row keeps
 * its full path in Tag, which delete, rename and preview all use. playingKind records whether a
 * preview is running, so one button both starts and stops it.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using VallanexLibrary;

namespace AirTime
{
    /// <summary>
    /// ファイル管理Page の概要の説明です。
    /// </summary>
    public class SoundPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.ListView soundListView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListView usageListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private ToolStrip toolStrip;
        private ToolStripButton playButton;
        private ToolStripButton deleteButton;
        private ToolStripButton addButton;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem playMenuItem;

        /// <summary>
        /// playingKind is -1 while idle and 0 while a preview started here is playing. Only
        /// playButton_Click and soundPlayer_PlayEnd change it.
        /// </summary>
        SoundPlayer soundPlayer;
        string currentFolder = "";
        int playingKind = -1;
        Bitmap playBitmap;
        Bitmap stopBitmap;

        public SoundPage()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();

            // InitializeComponent() 呼び出しの後で初期化処理を追加
            soundPlayer = new SoundPlayer();
            soundPlayer.PlayEnd += new EventHandler(soundPlayer_PlayEnd);
            // Bitmap(Type, string) loads these from resources embedded alongside this type. They
            // are swapped into the play button and menu item as the preview state changes.
            playBitmap = new Bitmap(GetType(), "play-16x16.png");
            stopBitmap = new Bitmap(GetType(), "stop-16x16.png");

            // Preselects the first usage row so the page starts on that folder.
            usageListView.Items[0].Selected = true;
        }

        private void usageListView_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the single column as wide as the client area, so the row labels need no
            // horizontal scroll bar.
            usageListView.Columns[0].Width = usageListView.ClientSize.Width;
        }

        private void usageListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset first, so that whenever no row is selected, as can happen while the selection
            // moves, the toolbar and the context menu are disabled and the file list is emptied.
            // Indexes 0, 1 and 2 follow the rows チャイム, 音声 and BGM added in InitializeComponent,
            // so reordering those rows means changing this switch.
            currentFolder = "";
            if (usageListView.SelectedIndices.Count > 0)
            {
                switch (usageListView.SelectedIndices[0])
                {
                    case 0:
                        currentFolder = MyApplication.Setting.FullChimeFolder;
                        break;
                    case 1:
                        currentFolder = MyApplication.Setting.FullVoiceFolder;
                        break;
                    case 2:
                        currentFolder = MyApplication.Setting.FullMusicFolder;
                        break;
                }
            }

            if (currentFolder == "")
            {
                toolStrip.Enabled = false;
                contextMenuStrip.Enabled = false;
                soundListView.Items.Clear();
                return;
            }
            toolStrip.Enabled = true;
            contextMenuStrip.Enabled = true;
            SetListView();
        }

        /// <summary>
        /// Copies each chosen file into currentFolder under its own name. When the target already
        /// exists the user is asked: Yes overwrites, No skips that file, and Cancel stops the rest
        /// of the batch. Only new names get a row, because an existing target is already listed.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Title = "追加するファイルを選択して下さい";
            // Text and SSML files are offered only when text speech is enabled. FilterIndex is
            // 1-based, so the audio filter is preselected in both cases.
            if (MyApplication.TextSpeechEnabled)
            {
                dialog.Filter = "オーディオファイル(*.mp3;*.m4a;*.wma;*.wav;*.mid)|*.mp3;*.m4a;*.wma;*.wav;*.mid|" +
"テキストファイル(*.txt)|*.txt|" +
                    "SSMLファイル(*.sml)|*.sml|すべてのファイル(*.*)|*.*";
            }
            else
            {
                dialog.Filter = "オーディオファイル(*.mp3;*.m4a;*.wma;*.wav;*.mid)|*.mp3;*.m4a;*.wma;*.wav;*.mid|すべてのファイル(*.*)|*.*";
            }
            dialog.FilterIndex = 1;
            dialog.Multiselect = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string filename in dialog.FileNames)
                {
                    string fname = Path.GetFileName(filename);

                    string destFileName = Path.Combine(currentFolder, fname);
                    if (File.Exists(destFileName))
                    {
                        DialogResult ret = ApplicationMessage.ConfirmExecution(string.Format("{0} は存在します。上書きしますか？", fname), MessageBoxButtons.YesNoCancel);
                        if (ret == DialogResult.Cancel)
                        {
                            break;
                        }
                        else if (ret != DialogResult.Yes)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        ListViewItem item = new ListViewItem(fname, 0);
                        item.Tag = destFileName;
                        soundListView.Items.Add(item);
                    }

                    File.Copy(filename, destFileName, true);
                }
            }
        }

        /// <summary>
        /// With MultiSelect off, at most one row is selected. After confirmation the file at its
        /// Tag path is deleted from disk and the row is removed.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (soundListView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = soundListView.SelectedItems[0];
            if (ApplicationMessage.ConfirmExecution(item.SubItems[0].Text + "を削除しますか？", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            File.Delete((string)item.Tag);
            soundListView.Items.Remove(item);
        }

        /// <summary>
        /// Renames the file to the edited label within currentFolder. A null label means the edit
        /// was cancelled or left unchanged, so nothing moves. If File.Move throws, for example
        /// because the name is taken or invalid, the error is shown and CancelEdit restores the old
        /// label, leaving Tag untouched.
        /// </summary>
        private void soundListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            ListViewItem item = soundListView.Items[e.Item];

            try
            {
                string destFileName = Path.Combine(currentFolder, e.Label);
                File.Move((string)item.Tag, destFileName);
                item.Tag = destFileName;
            }
            catch
            {
                ApplicationMessage.ShowErrorMessage(e.Label + "には変更できません");
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Handles both the button and the menu item. While a preview runs it only stops the
        /// player, and the captions change back only when PlayEnd arrives. Otherwise it stops any
        /// earlier playback, switches both captions to stop, and plays the selected row's Tag path.
        /// </summary>
        private void playButton_Click(object sender, EventArgs e)
        {
            if (playingKind == 0)
            {
                soundPlayer.Stop();
                return;
            }

            if (soundListView.SelectedItems.Count == 0)
            {
                return;
            }

            soundPlayer.Stop();
            playingKind = 0;
            playButton.Text = "停止";
            playButton.Image = stopBitmap;
            playMenuItem.Text = "試聴停止";
            playMenuItem.Image = stopBitmap;

            // Files in the music folder use the off-air BGM volume and all others the on-air
            // volume. For example, with the BGM row selected, currentFolder equals
            // FullMusicFolder, so OffAirBGMVolume is passed.
            int volume = (currentFolder == MyApplication.Setting.FullMusicFolder ?
                        MyApplication.Setting.OffAirBGMVolume : MyApplication.Setting.OnAirVolume);

			soundPlayer.PlayFile((string)soundListView.SelectedItems[0].Tag, volume, 50);
		}

        /// <summary>
        /// Resets playingKind and restores the preview caption and play icon on both the button and
        /// the menu item.
        /// </summary>
        private void soundPlayer_PlayEnd(object sender, EventArgs e)
        {
            playingKind = -1;
            playButton.Text = "試聴";
            playButton.Image = playBitmap;
            playMenuItem.Text = "音源試聴";
            playMenuItem.Image = playBitmap;
        }

        /// <summary>
        /// Rebuilds the file rows from disk, listing only top-level files. CreateDirectory runs
        /// first so that GetFiles does not throw on a missing folder. With no folder chosen, the
        /// existing rows are left as they are.
        /// </summary>
        public void SetListView()
        {
            if (currentFolder != "")
            {
                soundListView.Items.Clear();
                Directory.CreateDirectory(currentFolder);
                string[] fileList = Directory.GetFiles(currentFolder, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string fileName in fileList)
                {
                    FileInfo info = new FileInfo(fileName);

                    ListViewItem item = new ListViewItem(info.Name, 0);
                    item.Tag = info.FullName;
                    soundListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundPage));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("チャイム");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("音声");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("BGM");
            this.soundListView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.usageListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.playButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // soundListView
            // 
            this.soundListView.ContextMenuStrip = this.contextMenuStrip;
            this.soundListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soundListView.HideSelection = false;
            this.soundListView.LabelEdit = true;
            this.soundListView.Location = new System.Drawing.Point(204, 25);
            this.soundListView.MultiSelect = false;
            this.soundListView.Name = "soundListView";
            this.soundListView.Size = new System.Drawing.Size(541, 456);
            this.soundListView.SmallImageList = this.imageList;
            this.soundListView.TabIndex = 1;
            this.soundListView.UseCompatibleStateImageBehavior = false;
            this.soundListView.View = System.Windows.Forms.View.List;
            this.soundListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.soundListView_AfterLabelEdit);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "music.bmp");
            this.imageList.Images.SetKeyName(1, "music.png");
            // 
            // usageListView
            // 
            this.usageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.usageListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.usageListView.FullRowSelect = true;
            this.usageListView.GridLines = true;
            this.usageListView.HideSelection = false;
            this.usageListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.usageListView.Location = new System.Drawing.Point(0, 0);
            this.usageListView.Margin = new System.Windows.Forms.Padding(4);
            this.usageListView.MultiSelect = false;
            this.usageListView.Name = "usageListView";
            this.usageListView.Size = new System.Drawing.Size(204, 481);
            this.usageListView.TabIndex = 2;
            this.usageListView.UseCompatibleStateImageBehavior = false;
            this.usageListView.View = System.Windows.Forms.View.Details;
            this.usageListView.SelectedIndexChanged += new System.EventHandler(this.usageListView_SelectedIndexChanged);
            this.usageListView.SizeChanged += new System.EventHandler(this.usageListView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "用途";
            this.columnHeader1.Width = 200;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playButton,
            this.deleteButton,
            this.addButton});
            this.toolStrip.Location = new System.Drawing.Point(204, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(541, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // playButton
            // 
            this.playButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.playButton.Image = ((System.Drawing.Image)(resources.GetObject("playButton.Image")));
            this.playButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(51, 22);
            this.playButton.Text = "試聴";
            this.playButton.ToolTipText = "試聴";
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.RightToLeftAutoMirrorImage = true;
            this.deleteButton.Size = new System.Drawing.Size(51, 22);
            this.deleteButton.Text = "削除";
            this.deleteButton.ToolTipText = "ファイル削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.Name = "addButton";
            this.addButton.RightToLeftAutoMirrorImage = true;
            this.addButton.Size = new System.Drawing.Size(51, 22);
            this.addButton.Text = "追加";
            this.addButton.ToolTipText = "ファイル追加";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.deleteMenuItem,
            this.playMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(123, 70);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addMenuItem.Image")));
            this.addMenuItem.Name = "addMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(122, 22);
            this.addMenuItem.Text = "音源追加";
            this.addMenuItem.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteMenuItem.Image")));
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteMenuItem.Text = "音源削除";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // playMenuItem
            // 
            this.playMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("playMenuItem.Image")));
            this.playMenuItem.Name = "playMenuItem";
            this.playMenuItem.Size = new System.Drawing.Size(122, 22);
            this.playMenuItem.Text = "音源試聴";
            this.playMenuItem.Click += new System.EventHandler(this.playButton_Click);
            // 
            // SoundPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.soundListView);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.usageListView);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SoundPage";
            this.Size = new System.Drawing.Size(745, 481);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
