/*
 * Reads a run of 16-bit words from a device through the shared I_Transmit link and shows each
 * value beside its address in a grid. The click handler first parses the start address and the
 * word count from the two text boxes. It stops with a warning at the first bad field, then calls
 * debug with a buffer sized to the count. Rows are listed only after a successful read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// Debug：从32位地址读N个字(功能码0x48)并显示
    /// </summary>
    public class Form_Debug : Form
    {
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private IContainer components = null;
        /// <summary>
        /// Link passed in by the caller; its debug call fills the buffer, and its ModBusStatus text
        /// is shown when that call fails.
        /// </summary>
        private I_Transmit Modbus;

        /// <summary>
        /// The reply carries 2N in one byte, so at most 127 words fit one read.
        /// </summary>
        private const int maxCount = 127;

        public Form_Debug(I_Transmit modbus)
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
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "地址(Address)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "个数(Count 1~127)";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(128, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 21);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = "0x0";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(128, 42);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(120, 21);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = "1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(258, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 4;
            this.button1.Text = "读取(Read)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Location = new System.Drawing.Point(12, 75);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(326, 260);
            this.dataGridView1.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "地址(Address)";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "值(Value)";
            this.Column2.Name = "Column2";
            // 
            // Form_Debug
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 347);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Debug";
            this.Text = "Debug";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 地址可写十六进制("0x…")或十进制；个数为1~127
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string a = textBox1.Text.Trim();
            uint address;
            // A leading "0x" in any case selects hex parsing of the rest, so "0x1A" and "26" both
            // give 26; anything else must be decimal.
            bool okAddress = a.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.TryParse(a.Substring(2), NumberStyles.HexNumber, null, out address)
                : uint.TryParse(a, out address);
            if (!okAddress)
            {
                MessageBox.Show("地址格式错误，请输入十进制或0x开头的十六进制数(Address error)", "Debug", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int count;
            // The count must fit the byte cast below and maxCount, so values outside 1..127 or
            // non-numbers are rejected before any transfer.
            if (!int.TryParse(textBox2.Text.Trim(), out count) || count < 1 || count > maxCount)
            {
                MessageBox.Show("个数应为1~" + maxCount.ToString() + "之间的整数(Count error)", "Debug", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            short[] value = new short[count];
            // The buffer holds exactly count words and is passed by ref.
            if (!Modbus.debug(ref value, (int)address, (byte)count))
            {
                MessageBox.Show(Modbus.ModBusStatus, "Debug", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Old rows are cleared only after a successful read, so a failed read leaves the
            // previous result visible.
            dataGridView1.Rows.Clear();
            for (int i = 0; i < count; i++)
            {
                // Each row's address is the start plus the word index in eight hex digits, e.g.
                // start 0x10 and i = 2 gives "0x00000012".
                dataGridView1.Rows.Add("0x" + (address + (uint)i).ToString("X8"), value[i]);
            }
        }
    }
}
