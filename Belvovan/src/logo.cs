/*
 * Shows a borderless, centered splash window with a background image, then hands over to Form1 two
 * seconds after loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belvovan.Properties;

namespace Belvovan
{
    public class logo : Form
    {
        private Timer timer1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // logo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Belvovan.Properties.Resources.qualato;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(539, 62);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "logo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.logo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;
        private int grade = 0;

        /// <summary>
        /// grade is kept only to pass to Form1.
        /// </summary>
        public logo(int grade)
        {
            InitializeComponent();
            this.grade = grade;
        }

        private void logo_Load(object sender, EventArgs e)
        {
            this.timer1.Start();
        }

        /// <summary>
        /// Only the first tick does the handover. The splash hides itself, so later ticks of the
        /// timer, which keeps running, do nothing; grade reaches Form1 unchanged.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                Form1 f1 = new Form1(grade);
                this.Visible = false;
                this.Owner = f1;
                f1.Show();
            }
        }
    }
}
