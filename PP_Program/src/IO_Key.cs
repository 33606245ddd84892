/*
 * Provides two simulated IO keyboard controls: an output lamp and an input key. Out_B fills its
 * space with a bordered label whose background color tracks its on/off flag. IN_B_Sed is a button
 * whose level toggles on each non-right mouse release unless the key is locked, while a right
 * release toggles the lock. Every ON or OFF call records the resulting edge, which Edge hands out
 * once and then clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Basic_Forms_Controls
{
    /// <summary>
    /// 输出信号灯（仿真IO键盘）
    /// </summary>
    public class Out_B : UserControl
    {
        private Label lamp;
        private bool bool_on;

        public Out_B()
        {
            this.lamp = new Label();
            this.lamp.Dock = DockStyle.Fill;
            this.lamp.TextAlign = ContentAlignment.MiddleCenter;
            this.lamp.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lamp);
            this.Dock = DockStyle.Fill;
            // Going through light_off sets both the flag and the gray color, so a new lamp starts
            // consistent.
            light_off();
        }

        /// <summary>
        /// 灯的文字
        /// </summary>
        public string L_Text
        {
            get { return lamp.Text; }
            set { lamp.Text = value; }
        }

        /// <summary>
        /// 灯是否点亮
        /// </summary>
        public bool Bool_On
        {
            get { return bool_on; }
        }

        public void light_on()
        {
            bool_on = true;
            lamp.BackColor = Color.Lime;
        }

        public void light_off()
        {
            bool_on = false;
            lamp.BackColor = Color.DarkGray;
        }
    }

    /// <summary>
    /// 输入信号按键（仿真IO键盘）：单击切换通断，右键锁定
    /// </summary>
    public class IN_B_Sed : Button
    {
        private bool signal;
        private bool locked;
        /// <summary>
        /// Each ON or OFF call overwrites this, so an edge not yet read is lost if another call
        /// follows.
        /// </summary>
        private int edge;

        public IN_B_Sed()
        {
            this.MouseUp += new MouseEventHandler(this.IN_B_Sed_MouseUp);
            // Since signal starts false, this leaves edge at 0 rather than reporting a falling
            // edge.
            OFF();
        }

        /// <summary>
        /// 锁定：锁定的输入不随按键改变
        /// </summary>
        public bool Lock
        {
            get { return locked; }
            set
            {
                locked = value;
                this.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>
        /// 当前电平
        /// </summary>
        public bool Signal
        {
            get { return signal; }
        }

        /// <summary>
        /// 最近一次变化：1上升沿，-1下降沿，0无；读出后清零（一个沿只触发一次）
        /// </summary>
        public int Edge
        {
            get
            {
                int e = edge;
                // Reading clears it: after ON from off, the first read returns 1 and the next
                // returns 0.
                edge = 0;
                return e;
            }
        }

        public void ON()
        {
            // Calling ON while already on records no edge.
            edge = signal ? 0 : 1;
            signal = true;
            this.BackColor = Color.Lime;
        }

        public void OFF()
        {
            edge = signal ? -1 : 0;
            signal = false;
            this.BackColor = Color.DarkGray;
        }

        private void IN_B_Sed_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right release changes only the lock, never the level.
                Lock = !Lock;
            }
            else if (!Lock)
            {
                if (signal)
                    OFF();
                else
                    ON();
            }
        }
    }
}
