/*
 * Shows one month in a calendar control, with buttons that step back or forward one month,
 * starting from the current month. The year and month fields hold the shown month, and every
 * change to them is pushed to the calendar control through SetYearMonth.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// カレンダーページ
    /// 今月のカレンダーから始め、前の月・次の月へ移動します。
    /// </summary>
    public class CalenderPage : System.Windows.Forms.UserControl
    {
        private int year;
        private int month;

        private System.Windows.Forms.Panel commandPanel;
        private System.Windows.Forms.Button previousButton;
        private System.Windows.Forms.Button nextButton;
        private AirTime.CalenderControl calenderControl;

        public CalenderPage()
        {
            InitializeComponent();
            year = DateTime.Today.Year;
            month = DateTime.Today.Month;
            calenderControl.SetYearMonth(year, month);
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            MoveMonth(-1);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            MoveMonth(1);
        }

        /// <summary>
        /// Works from the first day of the shown month so that AddMonths never has to clamp a day.
        /// For example, month 1 with -1 becomes month 12 of the year before, and month 12 with +1
        /// becomes month 1 of the next year.
        /// </summary>
        private void MoveMonth(int months)
        {
            DateTime first = new DateTime(year, month, 1).AddMonths(months);
            year = first.Year;
            month = first.Month;
            calenderControl.SetYearMonth(year, month);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.commandPanel = new System.Windows.Forms.Panel();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.calenderControl = new AirTime.CalenderControl();
            this.commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandPanel
            // 
            this.commandPanel.Controls.Add(this.previousButton);
            this.commandPanel.Controls.Add(this.nextButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commandPanel.Location = new System.Drawing.Point(0, 0);
            this.commandPanel.Name = "commandPanel";
            this.commandPanel.Size = new System.Drawing.Size(784, 36);
            this.commandPanel.TabIndex = 0;
            // 
            // previousButton
            // 
            this.previousButton.Location = new System.Drawing.Point(8, 4);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(100, 28);
            this.previousButton.TabIndex = 0;
            this.previousButton.Text = "＜ 前の月";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(676, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(100, 28);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "次の月 ＞";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // calenderControl
            // 
            this.calenderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calenderControl.Location = new System.Drawing.Point(0, 36);
            this.calenderControl.Name = "calenderControl";
            this.calenderControl.Size = new System.Drawing.Size(784, 477);
            this.calenderControl.TabIndex = 1;
            // 
            // CalenderPage
            // 
            this.Controls.Add(this.calenderControl);
            this.Controls.Add(this.commandPanel);
            this.Name = "CalenderPage";
            this.Size = new System.Drawing.Size(784, 513);
            this.commandPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
