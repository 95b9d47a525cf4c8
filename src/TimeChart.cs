/*
 * Draws a horizontal time chart with one row per composition, plus an extra "added" row when any
 * task has composition code 0, and a colored bar for each task placed by its begin time and sized
 * by its execute time. SetData stores the two lists, works out the visible hour range from the
 * tasks' ModifiedTime values, resizes the control to fit the rows and requests a repaint.
 * TimeChart_Paint reads that shared state and draws the hour scale, the row backgrounds and
 * titles, the bars and a frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace AirTime
{
    /// <summary>
    /// 番組の時間分布をグラフにするコントロール。画面下の「時間分布」を提供する。
    /// </summary>
    public partial class TimeChart : UserControl
    {
        /// <summary>
        /// 番組リスト
        /// </summary>
        List<Composition> compositionList;
        /// <summary>
        /// 番組素材（＝個別のファイル）リスト
        /// </summary>
        List<Task> taskList;
        /// <summary>
        /// 課題に存在しないこと、つまり追加された番組素材が含まれているか
        /// </summary>
        bool hasAddContents;

        /// <summary>
        /// グラフ左の時間（時）
        /// </summary>
        int startHour;
        /// <summary>
        /// グラフ右の時間（時）
        /// </summary>
        int endHour = 24;
        /// <summary>
        /// グラフの垂直方向への幅
        /// </summary>
        int unitHeight = 20;
        /// <summary>
        /// 目盛りの位置（番組リストの上端）
        /// </summary>
        int scalePos = 24;
        /// <summary>
        /// 描画用の黒字ペン
        /// </summary>
        Pen boldPen;
        /// <summary>
        /// 描画用の細いペン
        /// </summary>
        Pen thinPen;
        /// <summary>
        /// Used for the scale baseline, hour ticks, row dividers and the outer frame.
        /// </summary>
        Pen scalePen;

        SolidBrush blackBrush;
        Font fontG10;
        StringFormat leftMidAlign;
        StringFormat rightMidAlign;
        StringFormat centerTopAlign;
        StringFormat centerBottomAlign;

        /// <summary>
        /// The pens, brush, font and string formats are built once here and reused on every paint.
        /// </summary>
        public TimeChart()
        {
            InitializeComponent();

            boldPen = new Pen(Color.Black, 0.5f);
            thinPen = new Pen(Color.Black, 0.2f);
            scalePen = new Pen(Brushes.DeepSkyBlue);
            blackBrush = new SolidBrush(Color.Black);

            fontG10 = new Font("ＭＳ ゴシック", 10, GraphicsUnit.Point);

            leftMidAlign = new StringFormat();
            leftMidAlign.Alignment = StringAlignment.Near;
            leftMidAlign.LineAlignment = StringAlignment.Center;

            rightMidAlign = new StringFormat();
            rightMidAlign.Alignment = StringAlignment.Far;
            rightMidAlign.LineAlignment = StringAlignment.Center;

            centerTopAlign = new StringFormat();
            centerTopAlign.Alignment = StringAlignment.Center;

            centerBottomAlign = new StringFormat();
            centerBottomAlign.Alignment = StringAlignment.Center;
            centerBottomAlign.LineAlignment = StringAlignment.Far;
        }

        private void TimeChart_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until SetData has supplied a task list.
            if (taskList == null)
                return;

            Graphics g = e.Graphics;

            //左の余白
            int xL = 144;
            //右の余白
            int xR = Width - 10;
            //最上部の時刻
            int yT = scalePos;

            g.DrawLine(scalePen, 0, yT, Width, yT);

            int x;
            for (int h = startHour; h <= endHour; h++)
            {
                // Maps an hour linearly onto the span between the margins. With Width 731 (xR
                // 721), hours 6 to 10 and h 8, x = 144 + 577*2/4 = 432 after integer division.
                x = xL + (xR - xL) * (h - startHour) / (endHour - startHour);
                g.DrawLine(scalePen, x, yT, x, yT - 5);
                g.DrawString(h.ToString(), fontG10, blackBrush, x, yT - 5, centerBottomAlign);
            }

            int c;
            string title;
            // Gives one row per composition, plus one more when SetData found tasks with
            // composition code 0.
            for (int i = 0; i < compositionList.Count + (hasAddContents ? 1 : 0); i++)
            {
                //交互（最上部が奇数の）背景色
                if (i % 2 == 0)
                    g.FillRectangle(Brushes.LightGray, 0, yT+1, Width, unitHeight);

                g.DrawLine(scalePen, xL, yT, xL, yT + unitHeight);
                g.DrawLine(scalePen, xR, yT, xR, yT + unitHeight);

                // The extra last row matches tasks whose composition code is 0.
                if (i < compositionList.Count)
                {
                    c = compositionList[i].CompositionCode;
                    title = compositionList[i].CompositionName;
                }
                else
                {
                    c = 0;
                    title = "追加された番組";
                }

                g.DrawString(title, fontG10, blackBrush, 3, yT + unitHeight / 2, leftMidAlign);

                //コンテンツを描画
                Contents contents;
                int x1, w;
                // Tasks in the Leave state are skipped, and a task may appear in any row whose
                // code matches.
                foreach (Task task in taskList)
                    //撤去じゃないかつ番組コードが一致する素材の色付きバー
                    if (task.Modify != ModifyState.Leave &&
                        task.CompositionCode == c)
                    {
                        contents = MyApplication.GetContents(task.ContentsCode);

                        // A task whose contents lookup returns null gets no bar.
                        if (contents != null)
                        {
                            // Times are in seconds, so the hour range is scaled by 3600. With
                            // hours 6 to 10 and BeginTime 25200, x1 = 144 + 577*3600/14400 = 288;
                            // an ExecuteTime of 60 gives w = 2.
                            x1 = xL + (xR - xL) * (task.BeginTime - startHour * 3600) / ((endHour - startHour) * 3600);
                            w = (xR - xL) * task.ExecuteTime / ((endHour - startHour) * 3600);
                            // Keeps very short tasks visible as a bar at least one pixel wide.
                            if (w < 1)
                                w = 1;

                            using (SolidBrush brush = new SolidBrush(contents.BackColor))
                                g.FillRectangle(brush, x1, yT+1, w, unitHeight);
                        }
                    }
                g.DrawLine(scalePen, 0, yT+unitHeight, Width, yT + unitHeight);

                // Moves down so the next row starts at this row's divider.
                yT += unitHeight;
            }

            g.DrawRectangle(scalePen, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// データをセット
        /// </summary>
        public void SetData(List<Composition> compositionList, List<Task> taskList)
        {
            this.compositionList = compositionList;
            this.taskList = taskList;

            // Recomputed on each call, so the flag never carries over from an earlier data set.
            hasAddContents = false;
            // h1 starts at the end of the day and h2 at zero, so the loop narrows them to the
            // earliest and latest ModifiedTime.
            int h1 = 24 * 3600;
            int h2 = 0;
            foreach (Task task in taskList)
            {
                if (task.CompositionCode == 0)
                    hasAddContents = true;
                
                if (task.ModifiedTime < h1)
                    h1 = task.ModifiedTime;
      
                if (task.ModifiedTime > h2)
                    h2 = task.ModifiedTime;
            }

            if (taskList.Count == 0)
            {
                startHour = 0;
                endHour = 24;
            }
            else
            {
                // Whole hours are padded by one on each side within 0 to 24. For example, times of
                // 25000 and 34000 give hours 6 and 9, widened to 5 and 10.
                startHour = h1 / 3600;
                endHour = h2 / 3600;

                if (startHour > 0)
                    startHour--;

                if (endHour < 24)
                    endHour++;
            }

            // The height fits the scale area plus all rows. For example, 3 compositions plus an
            // added row give 24 + 20*4 = 104.
            Height = scalePos + unitHeight * (compositionList.Count + (hasAddContents ? 1 : 0));

            // Invalidate raises Paint, which redraws from the state set above.
            Invalidate();
        }
    }
}
