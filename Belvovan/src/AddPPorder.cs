/*
 * Collects one PP instruction name and hands it to the add delegate given at construction, which
 * decides whether the name is taken. The form stays open after each attempt, so several names can
 * be added in a row; Enter presses Add and Escape presses Close.
 */
using System;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// Asks for a new PP instruction name and adds it to the instruction combo columns of the PP
    /// grids through the delegate Form1 hands in.
    /// </summary>
    public class AddPPorder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Called once per Add click with the trimmed name; true means the name was added, false
        /// that it was refused.
        /// </summary>
        private ColumnComboBoxAddItem add;

        public AddPPorder(ref DataGridViewColumn[] columns, ColumnComboBoxAddItem add)
        {
            InitializeComponent();
            this.add = add;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces count as empty, so such a name never reaches the
            // delegate.
            string name = textBox1.Text.Trim();
            if (name.Equals(string.Empty))
            {
                MessageBox.Show("请输入PP指令名称(Enter the instruction name)", "增加PP指令(Add PP instruction)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The delegate says itself why a name is refused, e.g. one already in the list.
            if (add(name))
            {
                MessageBox.Show("PP指令" + name + "已添加(Added)", "增加PP指令(Add PP instruction)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The box is cleared only on success, so a refused name stays there to be edited.
                textBox1.Text = string.Empty;
            }
            else
            {
                MessageBox.Show("PP指令" + name + "未添加(Not added)", "增加PP指令(Add PP instruction)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "PP指令名称(Instruction):";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(160, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 21);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(90, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加(Add)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(190, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.TabIndex = 3;
            this.button2.Text = "关闭(Close)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // AddPPorder
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(296, 86);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPPorder";
            this.Text = "增加PP指令(Add PP instruction)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
