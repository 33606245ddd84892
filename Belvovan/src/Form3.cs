/*
 * A confirmation dialog for restoring factory parameters. OK sends the "def" EE operation through
 * the shared Modbus object and reports the outcome; Cancel closes without sending anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// EE-DEF：确认后将驱动器参数恢复为出厂值
    /// </summary>
    public class Form3 : Form
    {
        private Label label1;
        private Button button1;
        private Button button2;
        private IContainer components = null;
        private I_Transmit Modbus;

        public Form3(I_Transmit modbus)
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
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 50);
            this.label1.TabIndex = 0;
            this.label1.Text = "是否执行EE-DEF操作，将驱动器参数恢复为出厂值？(Would you like to execute the EE-def operation to restore the factory parameters?)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(60, 70);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定(OK)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(170, 70);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "取消(Cancel)";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 107);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EE-DEF操作(Restore factory parameters)";
            this.ResumeLayout(false);

        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // The dialog closes after either outcome. A failure is reported with the Modbus status
            // text, and retrying means reopening the window.
            if (!Modbus.EEoperation("def"))
            {
                MessageBox.Show(Modbus.ModBusStatus, "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Both outcomes use the same caption and icon; only the message text tells success
                // from failure.
                MessageBox.Show("执行def命令成功！(Execute EE-def operation succeed)", "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
