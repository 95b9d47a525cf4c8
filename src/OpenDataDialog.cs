/*
 * Lets the user choose a storage location and then one data folder under it. Only subfolders that
 * hold the configured data file are listed. Any change to the location text rebuilds the folder
 * list, whether the text is typed, chosen in the folder browser, or set from the saved setting.
 * After OK, DataLocation and DataFolder give the chosen location and folder name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 開くデータを選択するダイアログ
    /// 保存場所の中で、データファイルのあるフォルダだけを一覧します。
    /// </summary>
    public class OpenDataDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.TextBox locationTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.ListBox folderListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// 保存場所のルートパス
        /// </summary>
        public string DataLocation
        {
            // Trimmed so that spaces around typed text do not make the folder lookups fail.
            get { return locationTextBox.Text.Trim(); }
        }

        /// <summary>
        /// 選択したデータフォルダ名
        /// </summary>
        public string DataFolder
        {
            get { return (string)folderListBox.SelectedItem; }
        }

        public OpenDataDialog()
        {
            InitializeComponent();
            // Setting the text raises TextChanged, which fills the folder list for this location.
            locationTextBox.Text = MyApplication.Setting.DataLocation;
        }

        private void locationTextBox_TextChanged(object sender, EventArgs e)
        {
            folderListBox.Items.Clear();
            // A missing or empty location leaves the list empty, and the call below then disables
            // OK.
            if (Directory.Exists(DataLocation))
            {
                foreach (string folder in Directory.GetDirectories(DataLocation))
                {
                    if (File.Exists(Path.Combine(folder, MyApplication.Setting.DataFileName)))
                    {
                        // Only the folder name is listed, so DataFolder is relative to
                        // DataLocation.
                        folderListBox.Items.Add(Path.GetFileName(folder));
                    }
                }
            }
            // Refreshes the OK button, because the rebuilt list holds no selection.
            folderListBox_SelectedIndexChanged(sender, e);
        }

        private void folderListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = folderListBox.SelectedIndex >= 0;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Starts the browser at the current location. Choosing a folder sets the text,
                // which rebuilds the list.
                dlg.SelectedPath = DataLocation;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    locationTextBox.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.folderLabel = new System.Windows.Forms.Label();
            this.folderListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // locationLabel
            // 
            this.locationLabel.AutoSize = true;
            this.locationLabel.Location = new System.Drawing.Point(12, 15);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(53, 12);
            this.locationLabel.TabIndex = 0;
            this.locationLabel.Text = "保存場所";
            // 
            // locationTextBox
            // 
            this.locationTextBox.Location = new System.Drawing.Point(84, 12);
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Size = new System.Drawing.Size(280, 19);
            this.locationTextBox.TabIndex = 1;
            this.locationTextBox.TextChanged += new System.EventHandler(this.locationTextBox_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(370, 10);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(60, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "参照...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // folderLabel
            // 
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(12, 45);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(41, 12);
            this.folderLabel.TabIndex = 3;
            this.folderLabel.Text = "データ名";
            // 
            // folderListBox
            // 
            this.folderListBox.FormattingEnabled = true;
            this.folderListBox.ItemHeight = 12;
            this.folderListBox.Location = new System.Drawing.Point(84, 42);
            this.folderListBox.Name = "folderListBox";
            this.folderListBox.Size = new System.Drawing.Size(280, 136);
            this.folderListBox.TabIndex = 4;
            this.folderListBox.SelectedIndexChanged += new System.EventHandler(this.folderListBox_SelectedIndexChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, 190);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(350, 190);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OpenDataDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(442, 230);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.folderListBox);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.locationTextBox);
            this.Controls.Add(this.locationLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenDataDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "開く";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
