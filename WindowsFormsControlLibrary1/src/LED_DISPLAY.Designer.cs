namespace WindowsFormsControlLibrary1

{

    partial class LED_DISPLAY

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
            this.alarm5 = new System.Windows.Forms.Button();
            this.alarm4 = new System.Windows.Forms.Button();
            this.alarm3 = new System.Windows.Forms.Button();
            this.alarm2 = new System.Windows.Forms.Button();
            this.alarm1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.POWER = new System.Windows.Forms.Label();
            this.led6 = new WindowsFormsControlLibrary1.LED();
            this.led5 = new WindowsFormsControlLibrary1.LED();
            this.led4 = new WindowsFormsControlLibrary1.LED();
            this.led3 = new WindowsFormsControlLibrary1.LED();
            this.led2 = new WindowsFormsControlLibrary1.LED();
            this.led1 = new WindowsFormsControlLibrary1.LED();
            this.SuspendLayout();
            // 
            // alarm5
            // 
            this.alarm5.BackColor = System.Drawing.SystemColors.ControlText;
            this.alarm5.Location = new System.Drawing.Point(281, 27);
            this.alarm5.MaximumSize = new System.Drawing.Size(15, 15);
            this.alarm5.MinimumSize = new System.Drawing.Size(15, 15);
            this.alarm5.Name = "alarm5";
            this.alarm5.Size = new System.Drawing.Size(15, 15);
            this.alarm5.TabIndex = 51;
            this.alarm5.UseVisualStyleBackColor = false;
            // 
            // alarm4
            // 
            this.alarm4.BackColor = System.Drawing.SystemColors.ControlText;
            this.alarm4.Location = new System.Drawing.Point(219, 27);
            this.alarm4.MaximumSize = new System.Drawing.Size(15, 15);
            this.alarm4.MinimumSize = new System.Drawing.Size(15, 15);
            this.alarm4.Name = "alarm4";
            this.alarm4.Size = new System.Drawing.Size(15, 15);
            this.alarm4.TabIndex = 50;
            this.alarm4.UseVisualStyleBackColor = false;
            // 
            // alarm3
            // 
            this.alarm3.BackColor = System.Drawing.SystemColors.ControlText;
            this.alarm3.Location = new System.Drawing.Point(157, 27);
            this.alarm3.MaximumSize = new System.Drawing.Size(15, 15);
            this.alarm3.MinimumSize = new System.Drawing.Size(15, 15);
            this.alarm3.Name = "alarm3";
            this.alarm3.Size = new System.Drawing.Size(15, 15);
            this.alarm3.TabIndex = 49;
            this.alarm3.UseVisualStyleBackColor = false;
            // 
            // alarm2
            // 
            this.alarm2.BackColor = System.Drawing.SystemColors.ControlText;
            this.alarm2.Location = new System.Drawing.Point(95, 27);
            this.alarm2.MaximumSize = new System.Drawing.Size(15, 15);
            this.alarm2.MinimumSize = new System.Drawing.Size(15, 15);
            this.alarm2.Name = "alarm2";
            this.alarm2.Size = new System.Drawing.Size(15, 15);
            this.alarm2.TabIndex = 48;
            this.alarm2.UseVisualStyleBackColor = false;
            // 
            // alarm1
            // 
            this.alarm1.BackColor = System.Drawing.SystemColors.ControlText;
            this.alarm1.Location = new System.Drawing.Point(33, 27);
            this.alarm1.MaximumSize = new System.Drawing.Size(15, 15);
            this.alarm1.MinimumSize = new System.Drawing.Size(15, 15);
            this.alarm1.Name = "alarm1";
            this.alarm1.Size = new System.Drawing.Size(15, 15);
            this.alarm1.TabIndex = 47;
            this.alarm1.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(272, 13);
            this.label6.MaximumSize = new System.Drawing.Size(35, 12);
            this.label6.MinimumSize = new System.Drawing.Size(35, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 46;
            this.label6.Text = "ALARM";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(218, 13);
            this.label5.MaximumSize = new System.Drawing.Size(35, 12);
            this.label5.MinimumSize = new System.Drawing.Size(35, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "REV";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(157, 13);
            this.label4.MaximumSize = new System.Drawing.Size(35, 12);
            this.label4.MinimumSize = new System.Drawing.Size(35, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "FWD";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(95, 13);
            this.label3.MaximumSize = new System.Drawing.Size(35, 12);
            this.label3.MinimumSize = new System.Drawing.Size(35, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "RUN";
            // 
            // POWER
            // 
            this.POWER.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.POWER.Location = new System.Drawing.Point(23, 13);
            this.POWER.MaximumSize = new System.Drawing.Size(35, 12);
            this.POWER.MinimumSize = new System.Drawing.Size(35, 12);
            this.POWER.Name = "POWER";
            this.POWER.Size = new System.Drawing.Size(35, 12);
            this.POWER.TabIndex = 42;
            this.POWER.Text = "POWER";
            // 
            // led6
            // 
            this.led6.BackColor = System.Drawing.Color.Black;
            this.led6.Location = new System.Drawing.Point(259, 76);
            this.led6.MaximumSize = new System.Drawing.Size(46, 69);
            this.led6.MinimumSize = new System.Drawing.Size(46, 69);
            this.led6.Name = "led6";
            this.led6.Size = new System.Drawing.Size(46, 69);
            this.led6.TabIndex = 5;
            // 
            // led5
            // 
            this.led5.BackColor = System.Drawing.Color.Black;
            this.led5.Location = new System.Drawing.Point(212, 76);
            this.led5.MaximumSize = new System.Drawing.Size(46, 69);
            this.led5.MinimumSize = new System.Drawing.Size(46, 69);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(46, 69);
            this.led5.TabIndex = 4;
            // 
            // led4
            // 
            this.led4.BackColor = System.Drawing.Color.Black;
            this.led4.Location = new System.Drawing.Point(165, 76);
            this.led4.MaximumSize = new System.Drawing.Size(46, 69);
            this.led4.MinimumSize = new System.Drawing.Size(46, 69);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(46, 69);
            this.led4.TabIndex = 3;
            // 
            // led3
            // 
            this.led3.BackColor = System.Drawing.Color.Black;
            this.led3.Location = new System.Drawing.Point(118, 76);
            this.led3.MaximumSize = new System.Drawing.Size(46, 69);
            this.led3.MinimumSize = new System.Drawing.Size(46, 69);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(46, 69);
            this.led3.TabIndex = 2;
            // 
            // led2
            // 
            this.led2.BackColor = System.Drawing.Color.Black;
            this.led2.Location = new System.Drawing.Point(71, 76);
            this.led2.MaximumSize = new System.Drawing.Size(46, 69);
            this.led2.MinimumSize = new System.Drawing.Size(46, 69);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(46, 69);
            this.led2.TabIndex = 1;
            // 
            // led1
            // 
            this.led1.BackColor = System.Drawing.Color.Black;
            this.led1.Location = new System.Drawing.Point(24, 76);
            this.led1.MaximumSize = new System.Drawing.Size(46, 69);
            this.led1.MinimumSize = new System.Drawing.Size(46, 69);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(46, 69);
            this.led1.TabIndex = 0;
            // 
            // LED_DISPLAY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.alarm5);
            this.Controls.Add(this.alarm4);
            this.Controls.Add(this.alarm3);
            this.Controls.Add(this.alarm2);
            this.Controls.Add(this.alarm1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.POWER);
            this.Controls.Add(this.led6);
            this.Controls.Add(this.led5);
            this.Controls.Add(this.led4);
            this.Controls.Add(this.led3);
            this.Controls.Add(this.led2);
            this.Controls.Add(this.led1);
            this.MaximumSize = new System.Drawing.Size(330, 162);
            this.MinimumSize = new System.Drawing.Size(330, 162);
            this.Name = "LED_DISPLAY";
            this.Size = new System.Drawing.Size(330, 162);
            this.Load += new System.EventHandler(this.LED_DISPLAY_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private LED led1;
        private LED led2;
        private LED led3;
        private LED led4;
        private LED led5;
        private LED led6;
        private System.Windows.Forms.Button alarm5;
        private System.Windows.Forms.Button alarm4;
        private System.Windows.Forms.Button alarm3;
        private System.Windows.Forms.Button alarm2;
        private System.Windows.Forms.Button alarm1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label POWER;

    }

}
