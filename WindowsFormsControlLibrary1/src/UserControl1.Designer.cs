namespace WindowsFormsControlLibrary1
{
    partial class UserControl1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pic_trigger4 = new System.Windows.Forms.PictureBox();
            this.pic_trigger3 = new System.Windows.Forms.PictureBox();
            this.pic_trigger2 = new System.Windows.Forms.PictureBox();
            this.pic_trigger1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 38400;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(0, 244);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "1->";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.Location = new System.Drawing.Point(0, 244);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "2->";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label3.Location = new System.Drawing.Point(0, 244);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "3->";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label4.Location = new System.Drawing.Point(0, 244);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "4->";
            // 
            // pic_trigger4
            // 
            this.pic_trigger4.BackColor = System.Drawing.SystemColors.Control;
            this.pic_trigger4.Location = new System.Drawing.Point(395, 295);
            this.pic_trigger4.Name = "pic_trigger4";
            this.pic_trigger4.Size = new System.Drawing.Size(10, 10);
            this.pic_trigger4.TabIndex = 96;
            this.pic_trigger4.TabStop = false;
            this.pic_trigger4.Visible = false;
            // 
            // pic_trigger3
            // 
            this.pic_trigger3.BackColor = System.Drawing.SystemColors.Control;
            this.pic_trigger3.Location = new System.Drawing.Point(395, 273);
            this.pic_trigger3.Name = "pic_trigger3";
            this.pic_trigger3.Size = new System.Drawing.Size(10, 10);
            this.pic_trigger3.TabIndex = 95;
            this.pic_trigger3.TabStop = false;
            this.pic_trigger3.Visible = false;
            // 
            // pic_trigger2
            // 
            this.pic_trigger2.BackColor = System.Drawing.SystemColors.Control;
            this.pic_trigger2.Location = new System.Drawing.Point(395, 245);
            this.pic_trigger2.Name = "pic_trigger2";
            this.pic_trigger2.Size = new System.Drawing.Size(10, 10);
            this.pic_trigger2.TabIndex = 94;
            this.pic_trigger2.TabStop = false;
            this.pic_trigger2.Visible = false;
            // 
            // pic_trigger1
            // 
            this.pic_trigger1.BackColor = System.Drawing.SystemColors.Control;
            this.pic_trigger1.Location = new System.Drawing.Point(395, 196);
            this.pic_trigger1.Name = "pic_trigger1";
            this.pic_trigger1.Size = new System.Drawing.Size(10, 10);
            this.pic_trigger1.TabIndex = 93;
            this.pic_trigger1.TabStop = false;
            this.pic_trigger1.Visible = false;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.Controls.Add(this.pic_trigger4);
            this.Controls.Add(this.pic_trigger3);
            this.Controls.Add(this.pic_trigger2);
            this.Controls.Add(this.pic_trigger1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trigger1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
