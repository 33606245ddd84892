/*
 * Plots the rows of a DataGridView as two outlines on two tab pages, reading column 0 as an angle
 * in degrees and column 1 as a distance. The paint handler, also called once from the load
 * handler, first scans every row to pick a shrink divisor. It then draws the rows as a closed
 * polar outline on the first page and as a distance-per-row line on the second, each with red
 * axes. Each page's drawing is rendered into a new bitmap that becomes that page's background, and
 * any exception while drawing closes the form.
 */
using System;                
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    public class ECAM_LINE : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView DV;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.ComponentModel.IContainer components = null;

        public ECAM_LINE(System.Windows.Forms.DataGridView dv)
        {
            InitializeComponent();
            // The grid is kept by reference, so each repaint reads whatever rows it holds at that
            // moment.
            this.DV = dv;
        }

        private void ECAM_LINE_Load(object sender, EventArgs e)
        {
            // Passes null for the paint arguments, which the handler never reads, so both pages
            // have backgrounds before the first Paint event.
            ECAM_LINE_Paint(sender, null);
        }      

        private void ECAM_LINE_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The bitmap takes the page's current size, so resizing the form and repainting
                // rescales the plot; a zero-sized page makes the Bitmap constructor throw and the
                // catch closes the form.
                Bitmap bitmap = new Bitmap(tabPage1.Width, tabPage1.Height);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);            
                // Divisor shared by both passes: 1 means one distance unit per pixel, and it can
                // only grow.
                float bei = 1.0f;
                for (int i = 0; i < DV.Rows.Count; i++)
                {
                    // The first pass only picks the divisor bei; rows are read as column 0 = angle
                    // in degrees, column 1 = distance. Each coordinate that falls off the page
                    // multiplies bei by 1.5 until that coordinate fits on the page, and later
                    // rows see the enlarged value. Example: width 629, cos
                    // part 400 gives x1 = 400 + 314 = 714, so bei becomes 1.5 and the next row
                    // uses 400/1.5.
                    double l = ((int)(Convert.ToDouble(DV.Rows[i].Cells[1].Value) * Math.Cos(Convert.ToDouble(DV.Rows[i].Cells[0].Value) * Math.PI / 180)));
                    float x1 = (float)l / bei + tabPage1.Width / 2;
                    while (x1 < 0 || x1 > tabPage1.Width)
                    {
                        bei = bei * 1.5f;
                        x1 = (float)l / bei + tabPage1.Width / 2;
                    }
                    l = ((int)(Convert.ToDouble(DV.Rows[i].Cells[1].Value) * Math.Sin(Convert.ToDouble(DV.Rows[i].Cells[0].Value) * Math.PI / 180)));
                    float y1 = (float)l / bei + tabPage1.Height / 2;
                    while (y1 < 0 || y1 > tabPage1.Height)
                    {
                        bei = bei * 1.5f;
                        y1 = (float)l / bei + tabPage1.Height / 2;
                    }
                }

                // Draws one segment from each row to the next and joins the last row back to row 0
                // so the outline closes. A single row gives a zero-length segment, and an empty
                // grid draws only the axes. Screen y grows downward, so positive sines plot below
                // the horizontal axis.
                for (int i = 0; i < DV.Rows.Count; i++)
                {
                    double l1 = Convert.ToDouble(DV.Rows[i].Cells[1].Value);
                    double r1 = Convert.ToDouble(DV.Rows[i].Cells[0].Value) * Math.PI / 180;
                    // Example with bei 1 on a 629x570 page: angle 0 and distance 100 give (100 +
                    // 314, 0 + 285) = (414, 285). Unlike the first pass, the products are not
                    // truncated to whole numbers here.
                    PointF p1 = new PointF((float)((l1 * Math.Cos(r1)) / bei + tabPage1.Width / 2), (float)((l1 * Math.Sin(r1)) / bei + tabPage1.Height / 2));
                    double l2;
                    double r2;
                    if (i + 1 == DV.Rows.Count)
                    {
                        l2 = Convert.ToDouble(DV.Rows[0].Cells[1].Value);
                        r2 = Convert.ToDouble(DV.Rows[0].Cells[0].Value) * Math.PI / 180;
                    }
                    else
                    {
                        l2 = Convert.ToDouble(DV.Rows[i + 1].Cells[1].Value);
                        r2 = Convert.ToDouble(DV.Rows[i + 1].Cells[0].Value) * Math.PI / 180;
                    }
                    PointF p2 = new PointF((float)((l2 * Math.Cos(r2)) / bei + tabPage1.Width / 2), (float)((l2 * Math.Sin(r2)) / bei + tabPage1.Height / 2));
                    graphics.DrawLine(new Pen(Color.Black, 2), p1, p2);
                }
                // Red axes cross at the page centre, and each axis gets two 10-pixel strokes at
                // its far end: the right end of the horizontal axis and the top of the vertical
                // one.
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(0, tabPage1.Height / 2), new Point(tabPage1.Width, tabPage1.Height / 2));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage1.Width, tabPage1.Height / 2), new Point((int)(tabPage1.Width + 10.0 * Math.Cos(2.356194490192345)), (int)((double)(tabPage1.Height / 2) + 10.0 * Math.Sin(2.356194490192345))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage1.Width, tabPage1.Height / 2), new Point((int)(tabPage1.Width + 10.0 * Math.Cos(3.9269908169872414)), (int)((double)(tabPage1.Height / 2) + 10.0 * Math.Sin(3.9269908169872414))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage1.Width / 2, 0), new Point(tabPage1.Width / 2, tabPage1.Height));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage1.Width / 2, 0), new Point((int)((double)(tabPage1.Width / 2) + 10.0 * Math.Cos(3.9269908169872414)), (int)(10.0 * Math.Sin(3.9269908169872414))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage1.Width / 2, 0), new Point((int)((double)(tabPage1.Width / 2) + 10.0 * Math.Cos(5.497787143782138)), (int)(10.0 * Math.Sin(5.497787143782138))));

                tabPage1.BackgroundImage = bitmap;

                bitmap = new Bitmap(tabPage2.Width, tabPage2.Height);
                graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);

                // Plots distance against row index. x steps one pixel per row from the centre, and
                // y sits half the distance above the centre line, so row 3 with distance 100 on a
                // 629x570 page lands at (317, 235). This page does not use bei.
                for (int i = 0; i < DV.Rows.Count; i++)
                {
                    double l1 = Convert.ToDouble(DV.Rows[i].Cells[1].Value);
                    Point p1 = new Point(i + tabPage2.Width / 2, (int)(tabPage2.Height / 2 - l1 / 2));
                    // The last row has no successor, so the loop stops there, and a one-row grid
                    // draws no segment.
                    if (i + 1 == DV.Rows.Count) break;
                    double l2 = Convert.ToDouble(DV.Rows[i+1].Cells[1].Value);
                    Point p2 = new Point(i + 1 + tabPage2.Width / 2, (int)(tabPage2.Height / 2 - l2 / 2));
                    graphics.DrawLine(new Pen(Color.Black, 2), p1, p2);
                }
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(0, tabPage2.Height / 2), new Point(tabPage2.Width, tabPage2.Height / 2));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage2.Width, tabPage2.Height / 2), new Point((int)(tabPage2.Width + 10.0 * Math.Cos(2.356194490192345)), (int)((double)(tabPage2.Height / 2) + 10.0 * Math.Sin(2.356194490192345))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage2.Width, tabPage2.Height / 2), new Point((int)(tabPage2.Width + 10.0 * Math.Cos(3.9269908169872414)), (int)((double)(tabPage2.Height / 2) + 10.0 * Math.Sin(3.9269908169872414))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage2.Width / 2, 0), new Point(tabPage2.Width / 2, tabPage2.Height));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage2.Width / 2, 0), new Point((int)((double)(tabPage2.Width / 2) + 10.0 * Math.Cos(3.9269908169872414)), (int)(10.0 * Math.Sin(3.9269908169872414))));
                graphics.DrawLine(new Pen(Color.Red, 1), new Point(tabPage2.Width / 2, 0), new Point((int)((double)(tabPage2.Width / 2) + 10.0 * Math.Cos(5.497787143782138)), (int)(10.0 * Math.Sin(5.497787143782138))));
                tabPage2.BackgroundImage = bitmap;
            }
            catch
            {
                this.Close();                
            }
        }

        protected override void Dispose( bool disposing )
        {
            // Only the components container is released, and only when disposing is true.
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both pages are 629x570 inside a 637x595 client area. The handlers wired at the end make
        /// every repaint of the form rebuild both bitmaps.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(637, 595);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(629, 570);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "OutLine1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(629, 570);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "OutLine2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ECAM_LINE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 595);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(645, 629);
            this.Name = "ECAM_LINE";
            this.Text = "ECAM_OUT_LINE";
            this.Load += new System.EventHandler(this.ECAM_LINE_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ECAM_LINE_Paint);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
