/*
 * Plots position and speed samples as two lines, each scaled to its own range, over either the
 * latest screenful or all samples. Pop_in_value appends one sample with its program row and
 * repaints. Window picks which samples are shown, and both Set_point and OnPaint rely on it. The
 * cursor stores an absolute sample index, so it stays on its sample as new ones arrive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PP_Program.UI
{
    /// <summary>
    /// 仿真曲线：位置和速度随仿真时间（采样点）变化
    /// </summary>
    public class StatusChart : Control
    {
        private readonly List<int> pos = new List<int>();
        private readonly List<int> spd = new List<int>();
        /// <summary>
        /// The three lists always grow together, so index i refers to the same sample in each of
        /// them.
        /// </summary>
        private readonly List<int> rows = new List<int>();
        /// <summary>
        /// 光标所在采样点，-1无
        /// </summary>
        private int cursor = -1;
        /// <summary>
        /// 缩略图：显示全部采样点；否则只显示最近一屏
        /// </summary>
        private bool zoom_all;

        /// <summary>
        /// 仿真运行中
        /// </summary>
        public bool OCS_Run;

        public StatusChart()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.Black;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 加入一个采样点
        /// </summary>
        public void Pop_in_value(int position, int speed, int row)
        {
            pos.Add(position);
            spd.Add(speed);
            rows.Add(row);
            Invalidate();
        }

        /// <summary>
        /// 在横坐标x处放光标
        /// </summary>
        public void Set_point(int x)
        {
            int first, count;
            Window(out first, out count);
            // Maps x proportionally into the visible window and clamps it. For example, with Width
            // 400 and 1000 samples the window is 200 samples starting at 800, so x = 100 gives
            // 100·200/400 = 50 and the cursor is 850.
            cursor = count == 0 ? -1 : first + Math.Min(count - 1, Math.Max(0, x * count / Math.Max(1, Width)));
            Invalidate();
        }

        /// <summary>
        /// 在全部采样点和最近一屏之间切换
        /// </summary>
        public void Zoom()
        {
            zoom_all = !zoom_all;
            Invalidate();
        }

        private void Window(out int first, out int count)
        {
            // Shows one sample per two pixels when not zoomed. For example, Width 400 gives up to
            // 200 samples, and the window always ends at the newest sample.
            count = zoom_all ? pos.Count : Math.Min(pos.Count, Math.Max(1, Width / 2));
            first = pos.Count - count;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int first, count;
            Window(out first, out count);
            // Fewer than two points cannot form a line, and count − 1 is used as a divisor further
            // down.
            if (count < 2)
                return;
            Draw(e.Graphics, pos, first, count, Color.Lime);
            Draw(e.Graphics, spd, first, count, Color.Yellow);
            e.Graphics.DrawString("POS", Font, Brushes.Lime, 2, 2);
            e.Graphics.DrawString("SPD", Font, Brushes.Yellow, 40, 2);
            // Once the window moves past the cursor's sample, first exceeds it and the cursor is
            // no longer drawn. A cursor of −1 is never drawn, because first is at least 0.
            if (cursor >= first)
            {
                float x = (cursor - first) * (Width - 1f) / (count - 1);
                e.Graphics.DrawLine(Pens.White, x, 0, x, Height);
                e.Graphics.DrawString("行" + rows[cursor] + " POS=" + pos[cursor] + " SPD=" + spd[cursor], Font, Brushes.White, 2, 16);
            }
        }

        private void Draw(Graphics g, List<int> values, int first, int count, Color color)
        {
            int min = int.MaxValue, max = int.MinValue;
            for (int i = first; i < first + count; i++)
            {
                min = Math.Min(min, values[i]);
                max = Math.Max(max, values[i]);
            }
            // A flat series has max equal to min, so the span is forced to at least 1 to avoid
            // dividing by zero.
            float span = Math.Max(1, (float)max - min);
            PointF[] points = new PointF[count];
            for (int i = 0; i < count; i++)
                points[i] = new PointF(i * (Width - 1f) / (count - 1), Height - 4 - (values[first + i] - min) * (Height - 8) / span);
            using (Pen pen = new Pen(color))
                g.DrawLines(pen, points);
        }
    }
}
