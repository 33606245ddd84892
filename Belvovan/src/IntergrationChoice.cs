/*
 * Dialog that lets the user pick one page from each of six tab controls, plus an operand-table
 * choice and a version string, and passes them to Integration. The constructor fills each combo
 * box with the page titles of its matching tab control and preselects that control's current page.
 * On click, the grid on each chosen page and the three codes stored for the chosen PP page go to
 * Integration.Integrate, and then the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// 文件整合：选择PA、PB、PJ、PP、PC、PD各一页和PP操作数对照表，整合成一个文件(Integration)
    /// </summary>
    public class IntergrationChoice : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private ComboBox comboBox7;
        private TextBox textBox1;
        private Button button1;
        private IContainer components = null;

        /// <summary>
        /// Ordered PA, PB, PJ, PP, PC, PD, the same order as boxes, so index i of one matches index
        /// i of the other; index 3 is the PP tab.
        /// </summary>
        private TabControl[] tabs;
        private ComboBox[] boxes;
        /// <summary>
        /// Codes keyed by tab page Name, not by its displayed Text; only the first three entries of
        /// each array are read.
        /// </summary>
        private Dictionary<string, int[]> pp;

        public IntergrationChoice(TabControl pa, TabControl pb, TabControl pj, TabControl ppTab, TabControl pc, TabControl pd, Dictionary<string, int[]> pp)
        {
            InitializeComponent();
            this.tabs = new TabControl[] { pa, pb, pj, ppTab, pc, pd };
            this.boxes = new ComboBox[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6 };
            this.pp = pp;
            for (int i = 0; i < 6; i++)
            {
                foreach (TabPage tp in tabs[i].TabPages)
                {
                    boxes[i].Items.Add(tp.Text);
                }
                // Combo item indexes equal tab page indexes because the items were added in
                // TabPages order.
                boxes[i].SelectedIndex = tabs[i].SelectedIndex;
            }
            // Defaults the operand table to the first listed option, "PPOperNumTranslate".
            comboBox7.SelectedIndex = 0;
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "PA";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "PB";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "PJ";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "PP";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "PC";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "PD";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.TabIndex = 15;
            this.label7.Text = "PP操作数表(Operand table)";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 16;
            this.label8.Text = "PP版本(Version)";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(168, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 20);
            this.comboBox1.TabIndex = 0;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(168, 40);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(200, 20);
            this.comboBox2.TabIndex = 1;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(168, 68);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(200, 20);
            this.comboBox3.TabIndex = 2;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(168, 96);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(200, 20);
            this.comboBox4.TabIndex = 3;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new System.Drawing.Point(168, 124);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(200, 20);
            this.comboBox5.TabIndex = 4;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Location = new System.Drawing.Point(168, 152);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(200, 20);
            this.comboBox6.TabIndex = 5;
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Items.AddRange(new object[] {
            "PPOperNumTranslate",
            "PPOperNumTranslateBest"});
            this.comboBox7.Location = new System.Drawing.Point(168, 180);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(200, 20);
            this.comboBox7.TabIndex = 6;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(168, 208);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 21);
            this.textBox1.TabIndex = 7;
            this.textBox1.Text = "0";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(145, 242);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 8;
            this.button1.Text = "整合(Integrate)";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // IntergrationChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 279);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox7);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "IntergrationChoice";
            this.Text = "PA，PB，PC，PD，PJ，PP文件整合(Integration)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            DataGridView[] dgv = new DataGridView[6];
            for (int i = 0; i < 6; i++)
            {
                // Assumes the first control on each chosen page is its DataGridView; the cast
                // throws otherwise.
                dgv[i] = (DataGridView)tabs[i].TabPages[boxes[i].SelectedIndex].Controls[0];
            }
            // 功能码、客户代码、程序代码取自所选PP页
            int[] code = pp[tabs[3].TabPages[boxes[3].SelectedIndex].Name];
            Integration integration = new Integration(dgv[0], dgv[1], dgv[2], dgv[3], dgv[4], dgv[5]);
            // The version text goes through as typed, and the operand-table combo box itself is
            // passed rather than its selected text.
            integration.Integrate(code[0].ToString(), code[1].ToString(), code[2].ToString(), textBox1.Text, comboBox7);
            this.Close();
        }
    }
}
