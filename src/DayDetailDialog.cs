/*
 * Shows and edits one broadcast day's schedule in a daily control. OK saves the control's changes
 * and closes the dialog, while Cancel closes it without saving. SetData must be called before
 * showing the dialog so that the control and the title hold the day.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 日の詳細ダイアログ
    /// その日の番組スケジュールを表示・変更し、OKで保存します。
    /// </summary>
    public class DayDetailDialog : System.Windows.Forms.Form
    {
        private AirTime.DailyControl dailyControl;
        private System.Windows.Forms.Panel commandPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public DayDetailDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 放送日を指定して当該日の番組スケジュールを表示する
        /// </summary>
        public void SetData(DateTime date)
        {
            Text = date.ToLongDateString() + "の番組";
            dailyControl.SetData(date);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Saves before setting DialogResult, which closes the modal dialog. The OK button has
            // no DialogResult of its own, so this handler is the only path that saves.
            dailyControl.SaveData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dailyControl = new AirTime.DailyControl();
            this.commandPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dailyControl
            // 
            this.dailyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dailyControl.Location = new System.Drawing.Point(0, 0);
            this.dailyControl.Name = "dailyControl";
            this.dailyControl.ShowStatus = false;
            this.dailyControl.Size = new System.Drawing.Size(640, 440);
            this.dailyControl.TabIndex = 0;
            // 
            // commandPanel
            // 
            this.commandPanel.Controls.Add(this.okButton);
            this.commandPanel.Controls.Add(this.cancelButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.commandPanel.Location = new System.Drawing.Point(0, 440);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(640, 44);
            this.commandPanel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(462, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(548, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // DayDetailDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(640, 484);
            this.Controls.Add(this.dailyControl);
            this.Controls.Add(this.commandPanel);
            this.MinimizeBox = false;
            this.Name = "DayDetailDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日の詳細";
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
