/*
 * Shows an error text read-only in a scrolling window. Bare \n becomes \r\n, which a multiline
 * TextBox needs for line breaks.
 */
using System.Windows.Forms;

namespace PP_Program
{
    /// <summary>
    /// 错误信息窗口
    /// </summary>
    public class error_mes : Form
    {
        private TextBox textBox1;

        public error_mes(string error_text)
        {
            InitializeComponent();
            textBox1.Text = error_text.Replace("\n", "\r\n");
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.TabIndex = 0;
            // 
            // error_mes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 260);
            this.Controls.Add(this.textBox1);
            this.Name = "error_mes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "错误信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
