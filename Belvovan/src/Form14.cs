/*
 * A four-word password dialog whose OK button either checks the typed words or stores them,
 * depending on the verify flag given to the constructor. Both paths first parse all four boxes
 * into 16-bit words, and nothing is compared or written unless every box parses. The password
 * array must hold at least four words, since the constructor and the comparison both index 0 to 3.
 */
using System;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// The PP password window. With verify true it asks for the four password words and calls the
    /// delegate handed in through get_delegate when they match; with verify false it shows the
    /// current words and writes new ones to the drive's EE at eeKey.
    /// </summary>
    public class Form14 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        private short[] password;
        private bool verify;
        private Transmition.I_Transmit modbus;
        private string eeKey;
        /// <summary>
        /// Must be set through get_delegate before the user confirms in verify mode, because a
        /// matching password invokes it with no null check.
        /// </summary>
        private TreeViewGetN passed;

        public Form14(short[] password, bool verify, Transmition.I_Transmit modbus, string eeKey)
        {
            InitializeComponent();
            this.password = password;
            this.verify = verify;
            this.modbus = modbus;
            this.eeKey = eeKey;
            if (verify)
            {
                this.Text = "输入密码(Password)";
                label1.Text = "请输入密码(Enter the password):";
            }
            else
            {
                //显示当前密码
                this.Text = "设置密码(Set password)";
                label1.Text = "当前密码，输入新密码(Current password, enter a new one):";
                // Words are held as signed shorts and shown unsigned, so a stored -1 appears as
                // 65535.
                textBox1.Text = ((ushort)password[0]).ToString();
                textBox2.Text = ((ushort)password[1]).ToString();
                textBox3.Text = ((ushort)password[2]).ToString();
                textBox4.Text = ((ushort)password[3]).ToString();
            }
        }

        /// <summary>
        /// 密码正确后执行的操作
        /// </summary>
        public void get_delegate(TreeViewGetN pass)
        {
            passed = pass;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each word is a number 0..65535, kept as the 16-bit value the drive holds.
            short[] words = new short[4];
            TextBox[] boxes = { textBox1, textBox2, textBox3, textBox4 };
            for (int i = 0; i < 4; i++)
            {
                ushort word;
                // Trimming and then calling ushort.TryParse rejects empty text, signs and anything
                // above 65535. The boxes accept five digits, so 99999 can be typed, and the first
                // bad box ends the click.
                if (!ushort.TryParse(boxes[i].Text.Trim(), out word))
                {
                    MessageBox.Show("密码为4个0~65535的数字(The password is four numbers 0~65535)", "密码(Password)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Casting back to short keeps the bits, so 65535 becomes -1 and compares equal to
                // the -1 held in password.
                words[i] = (short)word;
            }
            if (verify)
            {
                // All four words must match in order; the first differing word rejects the attempt
                // and leaves the dialog open for another try.
                for (int i = 0; i < 4; i++)
                {
                    if (words[i] != password[i])
                    {
                        MessageBox.Show("密码错误(Wrong password)", "密码(Password)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                this.Close();
                passed();
            }
            else
            {
                // The EE target is chosen by setting the shared start key just before ee_write.
                modbus.start = eeKey;
                if (!modbus.ee_write(words))
                {
                    MessageBox.Show(modbus.ModBusStatus, "设置密码失败(Fail to set password)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // On failure the dialog stays open with the typed words, so the user can retry
                    // or cancel.
                    return;
                }
                MessageBox.Show("设置密码成功(Password set)", "密码(Password)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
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

        /// <summary>
        /// Enter triggers OK and Esc triggers Cancel through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(14, 36);
            this.textBox1.MaxLength = 5;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 21);
            this.textBox1.TabIndex = 1;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(84, 36);
            this.textBox2.MaxLength = 5;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 21);
            this.textBox2.TabIndex = 2;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(154, 36);
            this.textBox3.MaxLength = 5;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(60, 21);
            this.textBox3.TabIndex = 3;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(224, 36);
            this.textBox4.MaxLength = 5;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 21);
            this.textBox4.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(84, 72);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 5;
            this.button1.Text = "确定(OK)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(194, 72);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.TabIndex = 6;
            this.button2.Text = "取消(Cancel)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form14
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form14";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
