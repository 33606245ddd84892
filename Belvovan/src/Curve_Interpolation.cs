/*
 * Fills the gaps in a cam table using a cubic spline. The constructor finds the marked rows. Every
 * row between the first and last mark whose displacement parses as a number becomes a knot.
 * CSI_Function supplies per-segment coefficients, and the spline is evaluated at the angle of
 * every row inside the knot span. The paint handler plots those values and marks the knots. OK
 * copies the values into rows that had none, and Cancel discards them. The segment search only
 * moves forward, so rows must be in ascending angle order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// Cam table curve interpolation: between the two rows marked in the displacement column
    /// (Elect_CamFileOper's 标注点), the rows that hold a displacement are the known points; the
    /// cubic spline of S_Function.CSI_Function through them (angle → displacement) gives the other
    /// rows. The curve is shown, and OK writes it into the grid.
    /// </summary>
    public class Curve_Interpolation : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components = null;

        private DataGridView DV;
        /// <summary>
        /// Rows of the marked range with their angle and value; known rows are not rewritten.
        /// </summary>
        private List<int> rows = new List<int>();
        private List<float> angles = new List<float>();
        private List<float> values = new List<float>();
        /// <summary>
        /// known[i] is true when the row's angle equals a knot; those rows keep their own value and
        /// are drawn in red.
        /// </summary>
        private List<bool> known = new List<bool>();

        public Curve_Interpolation(DataGridView dv)
        {
            InitializeComponent();
            this.DV = dv;
            //标注点为位移列中背景为YellowGreen的单元格
            List<int> marks = new List<int>();
            for (int i = 0; i < DV.Rows.Count; i++)
            {
                if (DV[1, i].Style.BackColor == Color.YellowGreen) marks.Add(i);
            }
            // Fewer than two marks, or fewer than two parsable values between them, leave the
            // lists empty, so the plot stays blank and OK shows a warning.
            if (marks.Count < 2) return;
            List<float> x = new List<float>();
            List<float> y = new List<float>();
            for (int i = marks[0]; i <= marks[marks.Count - 1]; i++)
            {
                double value;
                if (DV[1, i].Value != null && double.TryParse(DV[1, i].Value.ToString(), out value))
                {
                    // Column 0 holds the angle (x) and column 1 the displacement (y); the angle
                    // cell must parse as a number.
                    x.Add((float)Convert.ToDouble(DV[0, i].Value.ToString()));
                    y.Add((float)value);
                }
            }
            if (x.Count < 2) return;
            S_Function sf = new S_Function();
            float[][] coefficient = sf.CSI_Function(y.ToArray(), x.ToArray());
            int k = 0;
            for (int i = marks[0]; i <= marks[marks.Count - 1]; i++)
            {
                float angle = (float)Convert.ToDouble(DV[0, i].Value.ToString());
                // Rows before the first or after the last known point are left as they are.
                if (angle < x[0] || angle > x[x.Count - 1]) continue;
                while (k < coefficient.Length - 1 && angle > x[k + 1]) k++;
                float t = angle - x[k];
                rows.Add(i);
                angles.Add(angle);
                known.Add(angle == x[k] || angle == x[k + 1]);
                values.Add(coefficient[k][0] + coefficient[k][1] * t + coefficient[k][2] * t * t + coefficient[k][3] * t * t * t);
            }
        }

        //画出插补曲线
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (rows.Count < 2) return;
            Graphics graphics = e.Graphics;
            graphics.Clear(Color.White);
            float minY = values[0], maxY = values[0];
            foreach (float v in values)
            {
                minY = Math.Min(minY, v);
                maxY = Math.Max(maxY, v);
            }
            // A flat curve would make the vertical scale divide by zero; widening the range by one
            // draws it as a line along the bottom margin.
            if (maxY == minY) maxY = minY + 1;
            // There is a 20-pixel margin on every side, and y is flipped because screen y grows
            // downward.
            float sx = (pictureBox1.Width - 40) / (angles[angles.Count - 1] - angles[0]);
            float sy = (pictureBox1.Height - 40) / (maxY - minY);
            PointF[] points = new PointF[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                points[i] = new PointF(20 + (angles[i] - angles[0]) * sx, pictureBox1.Height - 20 - (values[i] - minY) * sy);
            }
            graphics.DrawLines(new Pen(Color.Black, 2), points);
            for (int i = 0; i < rows.Count; i++)
            {
                if (known[i]) graphics.FillRectangle(Brushes.Red, points[i].X - 3, points[i].Y - 3, 6, 6);
            }
        }

        //确定：写入插补值
        private void button1_Click(object sender, EventArgs e)
        {
            if (rows.Count < 2)
            {
                MessageBox.Show("请先在位移列标注两个点(Mark two points in the displacement column first)", "曲线插补(Curve interpolation)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            for (int i = 0; i < rows.Count; i++)
            {
                // Interpolated values are written as float into the displacement column.
                if (!known[i]) DV[1, rows[i]].Value = values[i];
            }
            this.Close();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(637, 440);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 40);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(420, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "确定(OK)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(528, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "取消(Cancel)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Curve_Interpolation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 480);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Name = "Curve_Interpolation";
            this.Text = "曲线插补(Curve interpolation)";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
