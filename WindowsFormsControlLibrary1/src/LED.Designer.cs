namespace WindowsFormsControlLibrary1

{

    partial class LED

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

        /// 设计器支持所需的方法 - 不要

        /// 使用代码编辑器修改此方法的内容。

        /// </summary>

        private void InitializeComponent()
        {
            this.LEDe = new System.Windows.Forms.PictureBox();
            this.LEDc = new System.Windows.Forms.PictureBox();
            this.LEDf = new System.Windows.Forms.PictureBox();
            this.LEDb = new System.Windows.Forms.PictureBox();
            this.LEDd = new System.Windows.Forms.PictureBox();
            this.LEDg = new System.Windows.Forms.PictureBox();
            this.LEDa = new System.Windows.Forms.PictureBox();
            this.LEDh = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.LEDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDh)).BeginInit();
            this.SuspendLayout();
            // 
            // LEDe
            // 
            this.LEDe.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDe.Location = new System.Drawing.Point(5, 31);
            this.LEDe.Name = "LEDe";
            this.LEDe.Size = new System.Drawing.Size(5, 20);
            this.LEDe.TabIndex = 13;
            this.LEDe.TabStop = false;
            // 
            // LEDc
            // 
            this.LEDc.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDc.Location = new System.Drawing.Point(26, 31);
            this.LEDc.Name = "LEDc";
            this.LEDc.Size = new System.Drawing.Size(5, 20);
            this.LEDc.TabIndex = 12;
            this.LEDc.TabStop = false;
            // 
            // LEDf
            // 
            this.LEDf.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDf.Location = new System.Drawing.Point(5, 9);
            this.LEDf.Name = "LEDf";
            this.LEDf.Size = new System.Drawing.Size(5, 20);
            this.LEDf.TabIndex = 11;
            this.LEDf.TabStop = false;
            // 
            // LEDb
            // 
            this.LEDb.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDb.Location = new System.Drawing.Point(26, 9);
            this.LEDb.Name = "LEDb";
            this.LEDb.Size = new System.Drawing.Size(5, 20);
            this.LEDb.TabIndex = 10;
            this.LEDb.TabStop = false;
            // 
            // LEDd
            // 
            this.LEDd.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDd.Location = new System.Drawing.Point(9, 50);
            this.LEDd.Name = "LEDd";
            this.LEDd.Size = new System.Drawing.Size(18, 5);
            this.LEDd.TabIndex = 9;
            this.LEDd.TabStop = false;
            // 
            // LEDg
            // 
            this.LEDg.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDg.Location = new System.Drawing.Point(9, 27);
            this.LEDg.Name = "LEDg";
            this.LEDg.Size = new System.Drawing.Size(18, 5);
            this.LEDg.TabIndex = 8;
            this.LEDg.TabStop = false;
            // 
            // LEDa
            // 
            this.LEDa.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDa.Location = new System.Drawing.Point(9, 5);
            this.LEDa.Name = "LEDa";
            this.LEDa.Size = new System.Drawing.Size(18, 5);
            this.LEDa.TabIndex = 7;
            this.LEDa.TabStop = false;
            // 
            // LEDh
            // 
            this.LEDh.BackColor = System.Drawing.SystemColors.ControlText;
            this.LEDh.Location = new System.Drawing.Point(31, 50);
            this.LEDh.Name = "LEDh";
            this.LEDh.Size = new System.Drawing.Size(5, 5);
            this.LEDh.TabIndex = 14;
            this.LEDh.TabStop = false;
            // 
            // LED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LEDh);
            this.Controls.Add(this.LEDe);
            this.Controls.Add(this.LEDc);
            this.Controls.Add(this.LEDf);
            this.Controls.Add(this.LEDb);
            this.Controls.Add(this.LEDd);
            this.Controls.Add(this.LEDg);
            this.Controls.Add(this.LEDa);
            this.MaximumSize = new System.Drawing.Size(46, 69);
            this.MinimumSize = new System.Drawing.Size(46, 69);
            this.Name = "LED";
            this.Size = new System.Drawing.Size(46, 69);
            this.Load += new System.EventHandler(this.LED_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LEDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox LEDe;
        private System.Windows.Forms.PictureBox LEDc;
        private System.Windows.Forms.PictureBox LEDf;
        private System.Windows.Forms.PictureBox LEDb;
        private System.Windows.Forms.PictureBox LEDd;
        private System.Windows.Forms.PictureBox LEDg;
        private System.Windows.Forms.PictureBox LEDa;
        private System.Windows.Forms.PictureBox LEDh;

    }

}
