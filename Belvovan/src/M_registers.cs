using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// 读取并显示驱动器EE中的M内部寄存器(EEM内部寄存器，9个字)
    /// </summary>
    public class M_registers : Form
    {
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button button1;
        private Label label1;
        private IContainer components = null;
        private I_Transmit Modbus;

        public M_registers(I_Transmit modbus)
        {
            InitializeComponent();
            this.Modbus = modbus;
            for (int i = 0; i < 9; i++)
            {
                dataGridView1.Rows.Add("M" + i.ToString(), "");
            }
            ReadM();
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(260, 240);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "寄存器(Register)";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "值(Value)";
            this.Column2.Name = "Column2";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(97, 258);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "刷新(Refresh)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 36);
            this.label1.TabIndex = 2;
            // 
            // M_registers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 330);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "M_registers";
            this.Text = "M内部寄存器(M registers)";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void ReadM()
        {
            short[] m = new short[9];
            // ee_read picks its frame by the drive's version, which judge_version stores.
            new judge().judge_version("", ref Modbus);
            Modbus.start = "EEM内部寄存器";
            if (!Modbus.ee_read(ref m))
            {
                label1.Text = Modbus.ModBusStatus;
                return;
            }
            label1.Text = string.Empty;
            for (int i = 0; i < m.Length; i++)
            {
                dataGridView1.Rows[i].Cells[1].Value = m[i];
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ReadM();
        }
    }
}
