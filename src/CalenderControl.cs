/*
 * Draws one month as a title row, a weekday caption row and six week rows of seven day cells,
 * listing up to four compositions per day in each composition's own colors. SetYearMonth stores
 * the month and invalidates, so all drawing happens in the Paint handler. GetDate repeats the
 * Paint geometry to map a mouse point back to a day. A right click opens a context menu, and that
 * menu item or a double click opens DayDetailDialog for the day stored by the last click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AirTime
{
    /// <summary>
    /// カレンダー操作コントロール
    /// </summary>
    public class CalenderControl : UserControl
    {
        /// <summary>
        /// Chooses the default edge colors in DrawFrame when no pens are passed; every call in this
        /// class uses Raised.
        /// </summary>
        private enum DrawFrameStyle
        {
            Raised,
            Sunken,
            Flat,
        }

        private IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem showDetailMenuItem;
        private Font titleFont;
        private Font captionFont;
        private Font dateFont;
        private Font dayTypeFont;
        /// <summary>
        /// Fixed pixel heights of the title and weekday rows; Paint and GetDate both subtract them
        /// before splitting the rest into six week rows.
        /// </summary>
        private int titleHeight = 24;
        private int captionHeight = 24;
        /// <summary>
        /// Shown until SetYearMonth is called, which does no range check; the month must stay in 1
        /// to 12 because Paint and GetDate build a DateTime from it.
        /// </summary>
        private int year = 2009;
        private int month = 7;

        /// <summary>
        /// Day under the last mouse click, or MyApplication.NullDate when the click missed every
        /// day cell; the detail command reads it later.
        /// </summary>
        private DateTime detailDate;

        /// <summary>
        /// カレンダー操作コントロールのコンストラクタ
        /// </summary>
        public CalenderControl()
        {
            InitializeComponent();
            this.titleFont = new Font("MS ゴシック", 12, GraphicsUnit.Point);
            this.captionFont = new Font("MS ゴシック", 10, GraphicsUnit.Point);
            this.dateFont = new Font("MS ゴシック", 20, GraphicsUnit.Point);
            this.dayTypeFont = new Font("MS ゴシック", 10, GraphicsUnit.Point);
        }

        /// <summary>
        /// 描画
        /// </summary>
        private void CalenderControl_Paint(object sender, PaintEventArgs e)
        {
            string titleString = string.Format("{0} 年 {1} 月", this.year, this.month);
            this.DrawText(e.Graphics, titleString, this.titleFont, Brushes.Black, new Rectangle(0, 0, this.ClientSize.Width, titleHeight), StringAlignment.Center, StringAlignment.Center, false);
            string[] strings = new string[] { "日", "月", "火", "水", "木", "金", "土" };
            for (int x = 0; x < 7; ++x)
            {
                // Multiplying before dividing makes each column end exactly where the next begins.
                // With a width of 572, column 0 spans 0 to 81 and column 1 spans 81 to 163, so
                // rounding leaves no gaps and the last column ends at the full width.
                int px = this.ClientSize.Width * x / 7;
                int px1 = this.ClientSize.Width * (x + 1) / 7;
                Rectangle rect = new Rectangle(
                    px,
                    titleHeight,
                    px1 - px,
                    captionHeight);
                DrawFrame(e.Graphics, rect, x == 0 ? Brushes.Salmon : Brushes.SkyBlue, null, DrawFrameStyle.Raised);
                DrawText(e.Graphics, strings[x], this.Font, Brushes.Black, rect, StringAlignment.Center, StringAlignment.Center, false);
            }

            DateTime firstDate = new DateTime(this.year, this.month, 1);
            int dayCnt = DateTime.DaysInMonth(this.year, this.month);
            for (int y = 0; y < 6; ++y)
            {
                // Rows use the same technique: a height of 427 leaves 379 pixels, so row 0 spans
                // 48 to 111.
                int py = (this.ClientSize.Height - titleHeight - captionHeight) * y / 6 + titleHeight + captionHeight;
                int py1 = (this.ClientSize.Height - titleHeight - captionHeight) * (y + 1) / 6 + titleHeight + captionHeight;
                for (int x = 0; x < 7; ++x)
                {
                    int px = this.ClientSize.Width * x / 7;
                    int px1 = this.ClientSize.Width * (x + 1) / 7;
                    Rectangle rect = new Rectangle(
                        px,
                        py,
                        px1 - px,
                        py1 - py);
                    DrawFrame(e.Graphics, rect, Brushes.White, null, DrawFrameStyle.Raised);
                    // Shifts by the weekday of the first day so that day 1 lands in its column. If
                    // the first is a Wednesday (DayOfWeek 3), cell x=3 of row 0 gives 1, while x=0
                    // gives -2 and is left empty. Six rows hold the worst case of 6 leading blanks
                    // plus 31 days.
                    int dayIndex = y * 7 + x - (int)firstDate.DayOfWeek + 1;
                    if (0 < dayIndex && dayIndex <= dayCnt)
                    {
                        DateTime date = new DateTime(this.year, this.month, dayIndex);
                        List<Composition> compList = MyApplication.GetCompositionList(date, true);
                        // At most four compositions are drawn; the rest of the list is not shown.
                        int cnt = compList.Count < 4 ? compList.Count : 4;
                        int ppy=rect.Top;
                        // The top third of the cell holds the day number; the lower two thirds are
                        // shared by the composition bands.
                        int ppy1 = rect.Top + rect.Height / 3;
                        DrawText(e.Graphics, dayIndex.ToString(), this.Font, x == 0 ? Brushes.Red : Brushes.Black, new Rectangle(px, ppy, rect.Width, ppy1-ppy), StringAlignment.Center, StringAlignment.Center, false);

                        for (int k = 0; k < cnt; ++k)
                        {
                            Composition comp = compList[k];

                            ppy = ppy1;
                            // Each band ends at its share of the lower two thirds. For a cell 63
                            // high with two compositions, the bands run from top+21 to top+42 and
                            // to top+63. With no compositions this loop never runs, so cnt is
                            // never a zero divisor.
                            ppy1 = rect.Top + rect.Height / 3+ rect.Height*2 * (k + 1) / (3 * cnt);
                            Rectangle rect1 = new Rectangle( px, ppy, px1 - px, ppy1-ppy);

                            // Both brushes are created from the composition's colors for each band
                            // and disposed right after drawing.
                            using (SolidBrush backBrush = new SolidBrush(comp.BackColor), foreBrush = new SolidBrush(comp.ForeColor))
                            {
                                DrawFrame(e.Graphics, rect1, backBrush, null, DrawFrameStyle.Raised);
                                DrawText(e.Graphics, comp.CompositionName, this.Font, foreBrush, rect1, StringAlignment.Center, StringAlignment.Center, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 右クリック対応
        /// </summary>
        private void CalenderControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Stored on every click, not only right clicks, because the DoubleClick handler reuses
            // the date set by the first click's MouseClick.
            this.detailDate = this.GetDate(e.Location);
            if (e.Button == MouseButtons.Right && this.detailDate != MyApplication.NullDate)
            {
                this.showDetailMenuItem.Text = string.Format("{0}の詳細", this.detailDate.ToLongDateString());
                this.contextMenuStrip.Show(this.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 詳細表示時のイベントハンドラ
        /// </summary>
        private void showDetailMenuItem_Click(object sender, EventArgs e)
        {
            // Skipped when the click fell on the header rows or on an empty cell.
            if (this.detailDate != MyApplication.NullDate)
            {
                DayDetailDialog dialog = new DayDetailDialog();
                dialog.SetData(this.detailDate);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Repaints only on OK, so the cells are redrawn from a fresh composition list.
                    this.Invalidate();
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// 年月設定
        /// </summary>
        public void SetYearMonth(int year, int month)
        {
            this.year = year;
            this.month = month;
            this.Invalidate();
        }

        /// <summary>
        /// 座標から日付を取得
        /// </summary>
        /// <returns>日付</returns>
        private DateTime GetDate(Point point)
        {
            // Must keep the exact cell arithmetic of the Paint handler, or clicks would map to the
            // wrong day. Points in the title, the caption or a blank cell return NullDate.
            DateTime firstDate = new DateTime(this.year, this.month, 1);
            int dayCnt = DateTime.DaysInMonth(this.year, this.month);
            for (int y = 0; y < 6; ++y)
            {
                int py = (this.ClientSize.Height - titleHeight - captionHeight) * y / 6 + titleHeight + captionHeight;
                int py1 = (this.ClientSize.Height - titleHeight - captionHeight) * (y + 1) / 6 + titleHeight + captionHeight;
                for (int x = 0; x < 7; ++x)
                {
                    int dayIndex = y * 7 + x - (int)firstDate.DayOfWeek + 1;
                    if (0 < dayIndex && dayIndex <= dayCnt)
                    {
                        int px = this.ClientSize.Width * x / 7;
                        int px1 = this.ClientSize.Width * (x + 1) / 7;
                        Rectangle rect = new Rectangle(
                            px,
                            py,
                            px1 - px,
                            py1 - py);

                        if (rect.Contains(point))
                        {
                            return new DateTime(this.year, this.month, dayIndex);
                        }
                    }
                }
            }
            return MyApplication.NullDate;
        }

        /// <summary>
        /// 枠描画
        /// </summary>
        private void DrawFrame(Graphics g, Rectangle rect, Brush brush, Pen[] pen, DrawFrameStyle style)
        {
            g.FillRectangle(brush, rect);
            Pen pen0 = null;
            Pen pen1 = null;
            if (pen != null)
            {
                pen0 = pen[0];
                pen1 = pen[1];
                // A caller can use one pen for all four edges by leaving the second entry of a
                // two-entry array null.
                if (pen1 == null)
                {
                    pen1 = pen0;
                }
            }
            else
            {
                //3次元ボタンの描画には、SystemPensクラスを使用する
                switch (style)
                {
                    case DrawFrameStyle.Raised:
                        pen0 = SystemPens.ControlLight;
                        pen1 = SystemPens.ControlDark;
                        break;
                    case DrawFrameStyle.Sunken:
                        pen0 = SystemPens.ControlDark;
                        pen1 = SystemPens.ControlLight;
                        break;
                    case DrawFrameStyle.Flat:
                        pen0 = Pens.Black;
                        pen1 = Pens.Black;
                        break;
                }
            }

            // The top and left edges use pen0, and the right and bottom edges, drawn one pixel
            // inside the rectangle, use pen1. Raised therefore reads light above and dark below,
            // and Sunken the reverse.
            g.DrawLine(pen0, rect.Left, rect.Bottom, rect.Left, rect.Top);
            g.DrawLine(pen0, rect.Left, rect.Top, rect.Right, rect.Top);
            g.DrawLine(pen1, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(pen1, rect.Right - 1, rect.Bottom - 1, rect.Left, rect.Bottom - 1);
        }

        /// <summary>
        /// 文字列描画
        /// </summary>
        private void DrawText(Graphics g, string text, Font font, Brush brush, RectangleF layoutRectangle, StringAlignment alignment, StringAlignment lineAlignment, bool even)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = lineAlignment;

            // Normal drawing places the text as one string, without wrapping or clipping. The
            // spread-out layout applies only when even is true and the text has at least two
            // characters; every call in this class passes false.
            if (!even || text.Length < 2)
            {
                stringFormat.Alignment = alignment;
                stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                g.DrawString(text, font, brush, layoutRectangle, stringFormat);
            }
            else
            {
                stringFormat.Alignment = StringAlignment.Near;
                g.DrawString(text.Substring(0, 1), font, brush, layoutRectangle, stringFormat);
                stringFormat.Alignment = StringAlignment.Center;
                if (text.Length > 2)
                {
                    SizeF fsize = g.MeasureString(text.Substring(0, 1), font);
                    SizeF lsize = g.MeasureString(text.Substring(text.Length - 1), font);
                    // Spreads the inner characters evenly between the first and the last. For
                    // three characters in a 100-wide box with 10-wide end characters, width is 90
                    // and lineWidth 45, so the middle character is centred 50 from the left edge.
                    float width = layoutRectangle.Width - (fsize.Width + lsize.Width) / 2;
                    float lineWidth = width / (text.Length - 1);
                    RectangleF drawRect = new RectangleF(0, layoutRectangle.Top, lineWidth, layoutRectangle.Height);
                    for (int i = 1; i < text.Length - 1; ++i)
                    {
                        drawRect.X = layoutRectangle.Left + fsize.Width / 2 + i * width / (text.Length - 1) - lineWidth / 2;
                        g.DrawString(text.Substring(i, 1), font, brush, drawRect, stringFormat);
                    }
                }
                stringFormat.Alignment = StringAlignment.Far;
                g.DrawString(text.Substring(text.Length - 1), font, brush, layoutRectangle, stringFormat);
            }
            stringFormat.Dispose();
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // These fonts were created in the constructor rather than added to components, so
                // they are disposed here explicitly.
                this.titleFont.Dispose();
                this.captionFont.Dispose();
                this.dateFont.Dispose();
                this.dayTypeFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering avoids flicker while Paint redraws the whole grid. DoubleClick shares
        /// the menu item's handler, so both open the same detail dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDetailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDetailMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(132, 26);
            // 
            // showDetailMenuItem
            // 
            this.showDetailMenuItem.Name = "showDetailMenuItem";
            this.showDetailMenuItem.Size = new System.Drawing.Size(131, 22);
            this.showDetailMenuItem.Text = "詳細を表示";
            this.showDetailMenuItem.Click += new System.EventHandler(this.showDetailMenuItem_Click);
            // 
            // CalenderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.DoubleBuffered = true;
            this.Name = "CalenderControl";
            this.Size = new System.Drawing.Size(572, 427);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CalenderControl_Paint);
            this.DoubleClick += new System.EventHandler(this.showDetailMenuItem_Click);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CalenderControl_MouseClick);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
