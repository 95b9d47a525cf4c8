/*
 * Shows a borderless, always-on-top window with the program title, which disposes itself 3000 ms
 * after its timer starts; ShowSplash is the only entry point and keeps no reference to the form.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 起動時のスプラッシュ画面
    /// 一定時間の後、自分で閉じます。
    /// </summary>
    public class SplashForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label productLabel;
        private System.Windows.Forms.Timer closeTimer;

        /// <summary>
        /// スプラッシュを表示します。メッセージループが始まるまでに描画を済ませます。
        /// </summary>
        public static void ShowSplash()
        {
            SplashForm splash = new SplashForm();
            splash.Show();
            Application.DoEvents();
            // Starting the timer only after DoEvents makes the 3000 ms count from when the form
            // has been drawn.
            splash.closeTimer.Start();
        }

        public SplashForm()
        {
            InitializeComponent();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick cannot fire again while the form is being hidden and
            // disposed.
            closeTimer.Stop();
            // Mono ignores Close() while a modal dialog (the licence prompt) disables this form.
            Hide();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns closeTimer, so disposing the form also disposes the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new System.Windows.Forms.Label();
            this.productLabel = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Bold);
            this.titleLabel.Location = new System.Drawing.Point(12, 40);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(376, 40);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = MyApplication.ProgramTitle;
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // productLabel
            // 
            this.productLabel.Location = new System.Drawing.Point(12, 100);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(376, 20);
            this.productLabel.TabIndex = 1;
            this.productLabel.Text = "起動しています...";
            this.productLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 3000;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MyApplication.ProgramTitle;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}
