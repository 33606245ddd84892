/*
 * Polls the drive every 300 ms and paints the returned words on the LED display control. The timer
 * runs only between Form10_Load and Form10_FormClosing. Each tick sets the Modbus start key before
 * reading, and the label shows the Modbus status only while reads fail.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// 驱动器状态监控：定时读取驱动器面板的8个LED显示内容(寄存器67起)，在LED_DISPLAY上显示
    /// </summary>
    public class Form10 : Form
    {
        private WindowsFormsControlLibrary1.LED_DISPLAY leD_DISPLAY1;
        private Label label1;
        private Timer timer1;
        private IContainer components = null;
        private I_Transmit Modbus;

        public Form10(I_Transmit modbus)
        {
            InitializeComponent();
            this.Modbus = modbus;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.leD_DISPLAY1 = new WindowsFormsControlLibrary1.LED_DISPLAY();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // leD_DISPLAY1
            // 
            this.leD_DISPLAY1.Location = new System.Drawing.Point(0, 0);
            this.leD_DISPLAY1.Name = "leD_DISPLAY1";
            this.leD_DISPLAY1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 36);
            this.label1.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.leD_DISPLAY1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form10";
            this.Text = "驱动器状态监控(Servo status monitor)";
            this.Load += new System.EventHandler(this.Form10_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form10_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private void Form10_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void Form10_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// 6个数码管的段码和POWER/RUN/FWD/REV/ALARM灯的位(第7个字)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A fresh array each tick, so a failed read never passes words left from an earlier
            // tick to the display.
            short[] led = new short[7];
            Modbus.start = "8个LED的显示内容";
            if (Modbus.readparam(ref led))
            {
                leD_DISPLAY1.LED_ON(led);
                // Clearing the label on success removes an error left by an earlier failed tick;
                // after a failure the display keeps its last good frame.
                label1.Text = string.Empty;
            }
            else
            {
                label1.Text = Modbus.ModBusStatus;
            }
        }
    }
}
