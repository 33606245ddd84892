/*
 * Draws a rotating disc for the simulated motor, with a red radius at the given angle, an optional
 * 60° arc showing the direction and the current speed in the corner. Each setter stores its value
 * and calls Invalidate, and OnPaint draws everything from the stored fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace motor_control
{
    /// <summary>
    /// 电机模拟旋转：按仿真器给出的角度画电机转盘，箭头表示转向
    /// </summary>
    public class virtual_motor : Form
    {
        private float angle;
        private int spd;
        /// <summary>
        /// Starts as forward rotation, but the arrow stays hidden until Positive or Arrow_show is
        /// set.
        /// </summary>
        private bool positive = true;
        private bool arrow_show;

        public virtual_motor()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.ForeColor = Color.SteelBlue;
            this.Text = "电机模拟旋转";
        }

        /// <summary>
        /// 主窗口。Mono不允许有MDI父窗口的窗体加入TabPage（.NET允许），放入面板只需窗口不再是顶层窗口
        /// </summary>
        public new Form MdiParent
        {
            // This property can only be set. Any non-null form makes this window non-top-level so
            // it can be placed inside a panel, and null makes it top-level again.
            set { this.TopLevel = value == null; }
        }

        /// <summary>
        /// 转向：true正转
        /// </summary>
        public bool Positive
        {
            get { return positive; }
            set
            {
                positive = value;
                // Setting a direction always shows the arrow again, even after Arrow_show was set
                // to false.
                arrow_show = true;
                Invalidate();
            }
        }

        /// <summary>
        /// 每个指令周期的仿真采样次数
        /// </summary>
        public int Cycle_index
        {
            // This always returns 10 and is not configurable.
            get { return 10; }
        }

        /// <summary>
        /// 转盘透明度（转得越快越淡）
        /// </summary>
        public double Set_opacity
        {
            set
            {
                // Clamps the value to the range 0.2 to 1 before scaling. For example, 0.5 gives
                // alpha 127, and 0 still gives 51, so the disc never disappears.
                int alpha = (int)(255 * Math.Max(0.2, Math.Min(1, value)));
                this.ForeColor = Color.FromArgb(alpha, Color.SteelBlue);
                Invalidate();
            }
        }

        /// <summary>
        /// 当前速度（显示）
        /// </summary>
        public int SPD
        {
            get { return spd; }
            set
            {
                spd = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 设为false时不画转向箭头
        /// </summary>
        public bool Arrow_show
        {
            set
            {
                arrow_show = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 转盘角度（度）
        /// </summary>
        public void set_angle(float a)
        {
            angle = a;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Keeps a 20 px margin inside the smaller client side. For example, a 300×200 client
            // gives r = 80, and r is never below 10.
            int r = Math.Max(10, Math.Min(ClientSize.Width, ClientSize.Height) / 2 - 20);
            PointF c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            using (Brush disc = new SolidBrush(ForeColor))
                g.FillEllipse(disc, c.X - r, c.Y - r, 2 * r, 2 * r);
            double rad = angle * Math.PI / 180;
            // The angle is in degrees, counter-clockwise from the right, because y is subtracted.
            // For example, 90 points straight up.
            g.DrawLine(new Pen(Color.Red, 3), c, new PointF(c.X + (float)(r * Math.Cos(rad)), c.Y - (float)(r * Math.Sin(rad))));
            if (arrow_show)
            {
                float sweep = positive ? 60 : -60;
                // The arc starts at the top, 8 px outside the disc. Forward sweeps 60° clockwise
                // on screen, and reverse sweeps counter-clockwise.
                g.DrawArc(new Pen(Color.Black, 2), c.X - r - 8, c.Y - r - 8, 2 * r + 16, 2 * r + 16, -90, sweep);
            }
            g.DrawString("SPD: " + spd, Font, Brushes.Black, 2, 2);
        }
    }
}
