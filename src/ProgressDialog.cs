/*
 * Shows a message above a progress bar whose range is set at construction; the caller creates it,
 * calls Start to show it without blocking, then assigns Value as the work advances.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 処理の進み具合を表示するモードレスダイアログ
    /// 呼び出し側はメッセージを処理しないので、Value を設定するたびに再描画します。
    /// </summary>
    public class ProgressDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ProgressBar progressBar;

        public int Value
        {
            get { return progressBar.Value; }
            set
            {
                // Only the upper end is clamped: with Maximum 100, a value of 130 shows as 100,
                // while a value below Minimum is still rejected by ProgressBar with
                // ArgumentOutOfRangeException.
                progressBar.Value = Math.Min(value, progressBar.Maximum);
                Update();
            }
        }

        public ProgressDialog(string message, int minimum, int maximum)
        {
            InitializeComponent();
            messageLabel.Text = message;
            progressBar.Minimum = minimum;
            progressBar.Maximum = maximum;
        }

        /// <summary>
        /// 表示してすぐに戻ります
        /// </summary>
        public void Start()
        {
            Show();
            Update();
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(0, 12);
            this.messageLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 36);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(320, 20);
            this.progressBar.TabIndex = 1;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 70);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MyApplication.ProgramTitle;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
