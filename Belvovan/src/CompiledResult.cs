/*
 * Lays the compiler's output into two grids: 16 interrupt rows, and one row per
 * instruction/operand pair, each value shown in binary and decimal. Save hands the page to
 * ParametreFile together with the three codes and the version. Download first checks the drive's
 * version. It then rebuilds the word arrays from the decimal grid columns, adds the checksum and
 * passes the arrays to ThreadSending.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// Shows what PPOperation.PPCompiling produced, the 16 interrupt entry addresses and the
    /// instruction/operand words, and saves them as a PPDownload file or downloads them to the
    /// drive through ThreadSending.
    /// </summary>
    public class CompiledResult : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        private DataGridView dgvINT = new DataGridView();
        private DataGridView dgvPP = new DataGridView();
        private Transmition.I_Transmit modbus;
        /// <summary>
        /// The version the program was compiled for; 0 skips the PA2 check in Download, and the
        /// value is stored in word 703.
        /// </summary>
        private int version;
        /// <summary>
        /// The three codes are saved with the file and written into words 700 to 702, so they must
        /// parse as integers when Download runs.
        /// </summary>
        private string text1;
        private string text2;
        private string text3;
        /// <summary>
        /// Appended to every communication error shown here; it lists the checks the user should
        /// make.
        /// </summary>
        private string error_code = "\n错误处理方法\n1.驱动器的PA51号参数与对应软件的驱动器地址是否匹配\n2驱动器的PA52参数与软件的波特率是否匹配\n3请检查驱动器和PC是否正常连接\n4请更换通讯线\n5请更换驱动器";

        public CompiledResult(DataGridView dgv, string[] INTaddressValue, string[] PPOrderAndOper, int version, string text1, string text2, string text3, Transmition.I_Transmit modbus)
        {
            InitializeComponent();
            this.version = version;
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.modbus = modbus;
            //中断表格为Controls[0]，PP表格为Controls[1]，与PP上载页面相同
            DataGridViewSetting dgvsetting = new DataGridViewSetting();
            dgvsetting.INTPPdgvSetting(ref dgvINT, ref dgvPP);
            tabPage1.Controls.Add(dgvINT);
            tabPage1.Controls.Add(dgvPP);
            for (int i = 0; i < 16; i++)
            {
                // INTaddressValue must hold at least 16 entries that parse as short; a negative
                // value shows in binary as its 16-bit two's-complement pattern.
                short value = short.Parse(INTaddressValue[i]);
                dgvINT.Rows.Add("INT" + i.ToString(), Convert.ToString(value, 2), value);
            }
            // Slots after FINISH stay null, so the list ends at the first null instruction.
            for (int i = 0; i + 1 < PPOrderAndOper.Length && PPOrderAndOper[i] != null; i += 2)
            {
                // Parsing as int and then casting lets values up to 65535 fit: 40000 becomes
                // -25536, which has the same 16 bits.
                short order = (short)int.Parse(PPOrderAndOper[i]);
                short oper = (short)int.Parse(PPOrderAndOper[i + 1]);
                dgvPP.Rows.Add(Convert.ToString(order, 2), Convert.ToString(oper, 2), order, oper);
            }
        }

        //保存为PP烧写文件
        private void button1_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> filesuqence = new Dictionary<string, string>();
            ParametreFile parametreFile = new ParametreFile();
            parametreFile.INTPPSaveAsFile("INTAndPP", ref tabControl1, ref filesuqence, text1, text2, text3, version.ToString());
        }

        //下载到驱动器
        private void button2_Click(object sender, EventArgs e)
        {
            // The same version gates as PPOperation.PPDownLoad.
            if (version != 0)
            {
                // A drive whose PA2 reads below 3060 is refused before its version is read.
                short[] pa2 = new short[1];
                modbus.start = "pa2";
                if (!(modbus.readparam(ref pa2)))
                {
                    MessageBox.Show("通讯出错" + error_code, "读取PA2号版本参数");
                    return;
                }
                if (pa2[0] < 3060)
                {
                    MessageBox.Show("请更新DSP程序");
                    return;
                }
            }
            int driverVersion = 0;
            AddressPPFileOperation apfo = new AddressPPFileOperation();
            // ReadVersion reports its own failure, so this branch only returns.
            if (!apfo.ReadVersion(ref driverVersion, modbus))
            {
                return;
            }
            if (version > driverVersion)
            {
                MessageBox.Show("请更新DSP程序");
                return;
            }
            // Words and sum are built as PPOperation.TranslatePPBiFile builds them from a saved
            // file: 16 addresses, the program rows, then the three codes and the version in
            // 700-703; word 16 of the table is the 16-bit sum of all of them.
            short addUp = 0;
            // address holds the 16 entry addresses plus the checksum in slot 16. order has room
            // for 704 words; unused program slots stay zero and add nothing to the sum.
            short[] address = new short[17];
            short[] order = new short[704];
            for (int i = 0; i < 16; i++)
            {
                address[i] = short.Parse(dgvINT.Rows[i].Cells[2].Value.ToString());
                // short += wraps in unchecked arithmetic, so the sum is kept modulo 65536: 30000 +
                // 30000 gives -5536.
                addUp += address[i];
            }
            // Values come from the decimal columns 2 and 3, not from the binary text; the bound
            // stops the loop at the array's end.
            for (int i = 0; i < dgvPP.Rows.Count && i * 2 <= 703; i++)
            {
                order[i * 2] = short.Parse(dgvPP.Rows[i].Cells[2].Value.ToString());
                order[i * 2 + 1] = short.Parse(dgvPP.Rows[i].Cells[3].Value.ToString());
                addUp += order[i * 2];
                addUp += order[i * 2 + 1];
            }
            order[700] = (short)int.Parse(text1);
            order[701] = (short)int.Parse(text2);
            order[702] = (short)int.Parse(text3);
            order[703] = (short)version;
            addUp += order[700];
            addUp += order[701];
            addUp += order[702];
            addUp += order[703];
            address[16] = addUp;
            // The click returns at once; SendPPOrder runs on its own thread, and nothing here
            // waits for it or reports its result.
            ThreadSending myThread = new ThreadSending(modbus, address, order);
            Thread thread = new Thread(new ThreadStart(myThread.SendPPOrder));
            thread.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(834, 470);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(826, 445);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "中断地址和PP代码(Interrupt addresses and PP instruction)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 470);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 40);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "保存(Save)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(134, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "下载(Download)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // CompiledResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 510);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "CompiledResult";
            this.Text = "PP编译结果(Compiled result)";
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
