/*
 * Reads the drive's running-time word once, when the window is built, and shows it in hours on the
 * label, or the Modbus status if the read fails. Nothing refreshes it afterwards, so a new value
 * needs a new window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// 驱动器使用时间：读取"驱动器运行时间"(寄存器2600)并显示
    /// </summary>
    public class Form11 : Form
    {
        private Label label1;
        private IContainer components = null;
        private I_Transmit Modbus;

        public Form11(I_Transmit modbus)
        {
            InitializeComponent();
            this.Modbus = modbus;
            // Runs after InitializeComponent because ReadTime writes to label1.
            ReadTime();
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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 40);
            this.label1.TabIndex = 0;
            // 
            // Form11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 64);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form11";
            this.Text = "驱动器使用时间(Running time)";
            this.ResumeLayout(false);

        }

        #endregion

        private void ReadTime()
        {
            short[] time = new short[1];
            Modbus.start = "驱动器运行时间";
            if (Modbus.readparam(ref time))
            {
                // The word is shown unsigned, so a stored -1 reads as 65535 h rather than as a
                // negative time.
                label1.Text = "驱动器运行时间(Running time): " + ((ushort)time[0]).ToString() + " h";
            }
            else
            {
                label1.Text = Modbus.ModBusStatus;
            }
        }
    }
}
