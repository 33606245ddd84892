/*
 * Shows a WAT_T wait as a countdown label. Time_Click loads the time in milliseconds, and each
 * Timer_Tick removes 100 ms until the time reaches zero, then sets Finish. Ticks after Finish
 * change nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WatT_Control
{
    /// <summary>
    /// WAT_T等待计时显示：倒计时，到零时置Finish
    /// </summary>
    public class UserControl2 : UserControl
    {
        private Label time_label;
        /// <summary>
        /// 剩余时间，单位ms
        /// </summary>
        private int time_left;

        /// <summary>
        /// 计时结束
        /// </summary>
        public bool Finish;

        public UserControl2()
        {
            this.time_label = new Label();
            this.time_label.Dock = DockStyle.Fill;
            this.time_label.TextAlign = ContentAlignment.MiddleCenter;
            this.time_label.Font = new Font(this.Font.FontFamily, 14F);
            this.Controls.Add(this.time_label);
            this.BackColor = Color.LightYellow;
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 开始倒计时，time单位ms
        /// </summary>
        public void Time_Click(int time)
        {
            time_left = time;
            // A zero or negative time is finished at once, so the following ticks leave it at that
            // value.
            Finish = time_left <= 0;
            Show_Time();
        }

        /// <summary>
        /// 100ms定时器节拍
        /// </summary>
        public void Timer_Tick(object sender, EventArgs e)
        {
            if (Finish)
                return;
            time_left -= 100;
            // For example, Time_Click(250) gives 150, then 50, then −50. That last value is
            // clamped to 0 and Finish is set on the third tick.
            if (time_left <= 0)
            {
                time_left = 0;
                Finish = true;
            }
            Show_Time();
        }

        private void Show_Time()
        {
            // Shows seconds with one decimal. For example, 1500 ms is shown as 1.5 s.
            time_label.Text = "等待(WAT_T) " + (time_left / 1000.0).ToString("0.0") + " s";
        }
    }
}
