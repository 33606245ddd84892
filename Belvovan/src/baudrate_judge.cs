/*
 * Finds a drive's baud rate and address and writes them into two toolbar boxes supplied by the
 * caller. Detect runs two searches through a Transmition.baudrate_judge over a new Modbus object:
 * one result per rate index, then one per address. Each search stops at its first non-negative
 * result, which is stored in rateIndex and address. OK is enabled only after a hit, and it copies
 * the pair into the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// 自动检测驱动器的波特率和地址，确定后写回主界面工具栏的地址框和波特率框
    /// </summary>
    public class baudrate_judge : Form
    {
        private Label label1;
        private Button button1;
        private Button button2;
        private IContainer components = null;

        /// <summary>
        /// 探测所得：波特率序号(0 = 115200 … 4 = 9600)和地址，-1为未找到
        /// </summary>
        private int rateIndex = -1;
        private int address = -1;
        private ToolStripTextBox addressBox;
        private ToolStripComboBox baudBox;

        public baudrate_judge(ToolStripTextBox tb, ToolStripComboBox cb)
        {
            InitializeComponent();
            this.addressBox = tb;
            this.baudBox = cb;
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
            this.label1.Size = new System.Drawing.Size(300, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "点击“检测”查找驱动器的波特率和地址(Click detect to find the baudrate and address)";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(60, 80);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "检测(Detect)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(170, 80);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "确定(OK)";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // baudrate_judge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 117);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "baudrate_judge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "波特率检测(Baudrate detect)";
            this.ResumeLayout(false);

        }

        #endregion

        private readonly int[] rates = new int[] { 115200, 57600, 38400, 19200, 9600 };

        /// <summary>
        /// 先用地址255快读PA51(各波特率)，无应答再按地址0~30逐个试各波特率
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Transmition.Modbus md = new Transmition.Modbus();
            Transmition.baudrate_judge bj = new Transmition.baudrate_judge(md);
            rateIndex = -1;
            address = -1;
            Cursor = Cursors.WaitCursor;
            // The loop ends at the first rate whose result is non-negative; that result is taken
            // as the address.
            for (int i = 0; i < rates.Length && rateIndex < 0; i++)
            {
                short r = bj.judge_baudrate_proc(i);
                // This -2 only ends the rate loop, so the address loop below still runs.
                if (r == -2) break;
                if (r >= 0)
                {
                    rateIndex = i;
                    address = r;
                }
            }
            // 0x1f is 31, so addresses 0 to 30 are tried.
            for (int a = 0; a < 0x1f && rateIndex < 0; a++)
            {
                short r = bj.judge_baudrate_31_proc(a);
                if (r == -2) break;
                if (r >= 0)
                {
                    rateIndex = r;
                    address = a;
                }
            }
            Cursor = Cursors.Default;
            if (rateIndex < 0)
            {
                // ModBusStatus is appended to help explain the failure.
                label1.Text = "未检测到驱动器(No servo found) " + md.ModBusStatus;
                button2.Enabled = false;
                return;
            }
            label1.Text = "波特率(Baudrate): " + rates[rateIndex].ToString() + "\n地址(Address): " + address.ToString();
            button2.Enabled = true;
        }

        /// <summary>
        /// 写回地址框和波特率框(项1~5 = 9600 … 115200，探测序号正好相反)
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            addressBox.Text = address.ToString();
            // For example, rateIndex 1 (57600) selects item 4, and rateIndex 4 (9600) selects item
            // 1.
            baudBox.SelectedIndex = 5 - rateIndex;
            this.Close();
        }
    }
}
