/*
 * Edits one Task's broadcast time and, for added tasks, also its Contents. The constructor splits
 * a seconds-after-midnight value into the three boxes and fills the combo from
 * MyApplication.ScheduleData.ContentsList. okButton_Click adds the boxes back into seconds and
 * writes them into task. Only okButton_Click writes to task, so Cancel changes nothing.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 番組の追加・変更ダイアログ
    /// task が null なら当日だけの番組を追加し、そうでなければその番組を直接変更します。
    /// 通常の番組は放送時刻だけを、追加された番組は番組と放送時刻を変更できます。
    /// </summary>
    public class TaskDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null while adding until OK creates a Task; otherwise it is the caller's own object,
        /// which OK changes in place.
        /// </summary>
        private Task task;

        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.NumericUpDown hourNumericUpDown;
        private System.Windows.Forms.Label hourLabel;
        private System.Windows.Forms.NumericUpDown minuteNumericUpDown;
        private System.Windows.Forms.Label minuteLabel;
        private System.Windows.Forms.NumericUpDown secondNumericUpDown;
        private System.Windows.Forms.Label secondLabel;
        private System.Windows.Forms.Label contentsLabel;
        private System.Windows.Forms.ComboBox contentsComboBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// 追加または変更した番組
        /// </summary>
        public Task Task
        {
            get { return task; }
        }

        /// <param name="task">変更する番組　追加の場合はnull</param>
        /// <param name="time">追加する番組の初期時刻（0時からの秒数）</param>
        public TaskDialog(Task task, int time)
        {
            InitializeComponent();

            this.task = task;
            if (task != null)
            {
                time = task.ModifiedTime;
                Text = (task.Modify == 1 ? "番組を変更" : "放送時刻を変更");
            }
            // The % 24 keeps the hour within the box's 0–23 range; 45296 gives 12 h, 34 min (2096
            // / 60) and 56 s.
            hourNumericUpDown.Value = time / 3600 % 24;
            minuteNumericUpDown.Value = time % 3600 / 60;
            secondNumericUpDown.Value = time % 60;
            foreach (Contents contents in MyApplication.ScheduleData.ContentsList)
            {
                contentsComboBox.Items.Add(contents);
                // With no matching code nothing is selected, and an added task then cannot be
                // confirmed with OK.
                if (task != null && contents.ContentsCode == task.ContentsCode)
                {
                    contentsComboBox.SelectedItem = contents;
                }
            }
            // 通常の番組は放送時刻だけを変更できる
            contentsComboBox.Enabled = (task == null || task.Modify == 1);
            // This runs after Enabled is set, because a selection made above fired the event too
            // early and no selection fires none.
            contentsComboBox_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void contentsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = contentsComboBox.SelectedIndex >= 0 || !contentsComboBox.Enabled;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            MyApplication.CommitNumericText(this);
            // For 12, 34 and 56 this gives 45296; the box maxima keep the result at most 86399.
            int time = (int)(hourNumericUpDown.Value * 3600 + minuteNumericUpDown.Value * 60 + secondNumericUpDown.Value);
            if (task == null)
            {
                task = new Task();
                task.Modify = 1;
                task.CompositionCode = 0;
            }
            // The combo is enabled in this case, so OK was only clickable with an item selected,
            // and the cast below gets one.
            if (task.Modify == 1)
            {
                Contents contents = (Contents)contentsComboBox.SelectedItem;
                task.ContentsCode = contents.ContentsCode;
                task.ExecuteTime = contents.ExecuteTime;
                task.Priority = contents.Priority;
                task.AllowLate = contents.AllowLate;
                task.BeginTime = time;
                // An added task has no standard time to move from, so both times take the new
                // value.
                task.ModifiedTime = time;
            }
            else
            {
                // 標準の時刻から動いていれば移動(2)、戻れば通常(0)
                task.ModifiedTime = time;
                // With BeginTime 36000, choosing 10:05:00 (36300) gives 2, and choosing 10:00:00
                // again gives 0.
                task.Modify = (task.ModifiedTime != task.BeginTime ? 2 : 0);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.timeLabel = new System.Windows.Forms.Label();
            this.hourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.hourLabel = new System.Windows.Forms.Label();
            this.minuteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.minuteLabel = new System.Windows.Forms.Label();
            this.secondNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.secondLabel = new System.Windows.Forms.Label();
            this.contentsLabel = new System.Windows.Forms.Label();
            this.contentsComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.hourNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(12, 16);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(53, 12);
            this.timeLabel.TabIndex = 0;
            this.timeLabel.Text = "放送時刻";
            // 
            // hourNumericUpDown
            // 
            this.hourNumericUpDown.Location = new System.Drawing.Point(80, 12);
            this.hourNumericUpDown.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.hourNumericUpDown.Name = "hourNumericUpDown";
            this.hourNumericUpDown.Size = new System.Drawing.Size(40, 19);
            this.hourNumericUpDown.TabIndex = 1;
            // 
            // hourLabel
            // 
            this.hourLabel.AutoSize = true;
            this.hourLabel.Location = new System.Drawing.Point(122, 16);
            this.hourLabel.Name = "hourLabel";
            this.hourLabel.Size = new System.Drawing.Size(17, 12);
            this.hourLabel.TabIndex = 2;
            this.hourLabel.Text = "時";
            // 
            // minuteNumericUpDown
            // 
            this.minuteNumericUpDown.Location = new System.Drawing.Point(144, 12);
            this.minuteNumericUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.minuteNumericUpDown.Name = "minuteNumericUpDown";
            this.minuteNumericUpDown.Size = new System.Drawing.Size(40, 19);
            this.minuteNumericUpDown.TabIndex = 3;
            // 
            // minuteLabel
            // 
            this.minuteLabel.AutoSize = true;
            this.minuteLabel.Location = new System.Drawing.Point(186, 16);
            this.minuteLabel.Name = "minuteLabel";
            this.minuteLabel.Size = new System.Drawing.Size(17, 12);
            this.minuteLabel.TabIndex = 4;
            this.minuteLabel.Text = "分";
            // 
            // secondNumericUpDown
            // 
            this.secondNumericUpDown.Location = new System.Drawing.Point(208, 12);
            this.secondNumericUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.secondNumericUpDown.Name = "secondNumericUpDown";
            this.secondNumericUpDown.Size = new System.Drawing.Size(40, 19);
            this.secondNumericUpDown.TabIndex = 5;
            // 
            // secondLabel
            // 
            this.secondLabel.AutoSize = true;
            this.secondLabel.Location = new System.Drawing.Point(250, 16);
            this.secondLabel.Name = "secondLabel";
            this.secondLabel.Size = new System.Drawing.Size(17, 12);
            this.secondLabel.TabIndex = 6;
            this.secondLabel.Text = "秒";
            // 
            // contentsLabel
            // 
            this.contentsLabel.AutoSize = true;
            this.contentsLabel.Location = new System.Drawing.Point(12, 48);
            this.contentsLabel.Name = "contentsLabel";
            this.contentsLabel.Size = new System.Drawing.Size(29, 12);
            this.contentsLabel.TabIndex = 7;
            this.contentsLabel.Text = "番組";
            // 
            // contentsComboBox
            // 
            this.contentsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contentsComboBox.FormattingEnabled = true;
            this.contentsComboBox.Location = new System.Drawing.Point(80, 44);
            this.contentsComboBox.Name = "contentsComboBox";
            this.contentsComboBox.Size = new System.Drawing.Size(220, 20);
            this.contentsComboBox.TabIndex = 8;
            this.contentsComboBox.SelectedIndexChanged += new System.EventHandler(this.contentsComboBox_SelectedIndexChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(134, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(220, 80);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TaskDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(312, 120);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.contentsComboBox);
            this.Controls.Add(this.contentsLabel);
            this.Controls.Add(this.secondLabel);
            this.Controls.Add(this.secondNumericUpDown);
            this.Controls.Add(this.minuteLabel);
            this.Controls.Add(this.minuteNumericUpDown);
            this.Controls.Add(this.hourLabel);
            this.Controls.Add(this.hourNumericUpDown);
            this.Controls.Add(this.timeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "番組を追加";
            ((System.ComponentModel.ISupportInitialize)(this.hourNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minuteNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
