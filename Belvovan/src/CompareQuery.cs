/*
 * Builds a read-only table of the parameters whose value column differs between tab pages. The
 * constructor picks which pages to compare. With one TabControl, all of its pages are compared
 * side by side. With several, each control's selected page is paired with every page of the last
 * control that falls in the same group. Compare reads each page's grid and adds one value column
 * per page. It then appends a row for each parameter whose values are not all equal, labelled with
 * the first page's title, number and name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    /// <summary>
    /// 参数比较：列出各参数页中值(第3列)不同的参数。一个TabControl时比较它的各页；
    /// 多个时把每组的当前页和最后一个TabControl(驱动器使用记录)中同组的页比较
    /// </summary>
    public class CompareQuery : Form
    {
        private DataGridView dataGridView1;
        private IContainer components = null;

        public CompareQuery(TabControl[] tabs)
        {
            InitializeComponent();
            dataGridView1.Columns.Add("Page", "参数页(Page)");
            dataGridView1.Columns.Add("Index", "参数号(No.)");
            dataGridView1.Columns.Add("Name", "名称(Name)");
            // A single control means all of its pages form one comparison; for example, four pages
            // give value columns 3 to 6.
            if (tabs.Length == 1)
            {
                TabPage[] pages = new TabPage[tabs[0].TabPages.Count];
                for (int i = 0; i < pages.Length; i++)
                {
                    pages[i] = tabs[0].TabPages[i];
                }
                Compare(pages);
                return;
            }
            // 主界面各组(PA tabpage0~5, PB 6~11, PJ 12~17, PC 30~35, PD 36~41)按页名的组号对应
            TabControl record = tabs[tabs.Length - 1];
            for (int i = 0; i < tabs.Length - 1; i++)
            {
                TabPage current = tabs[i].SelectedTab;
                // A control with no selected page adds nothing.
                if (current == null) continue;
                foreach (TabPage tp in record.TabPages)
                {
                    if (Group(tp) == Group(current))
                    {
                        Compare(new TabPage[] { current, tp });
                    }
                }
            }
            // 各组共用两列值，表头不取某一组的页名
            if (dataGridView1.Columns.Count == 5)
            {
                dataGridView1.Columns[3].HeaderText = "主界面(Main)";
                dataGridView1.Columns[4].HeaderText = "驱动器使用记录(Servo record)";
            }
        }

        private static int Group(TabPage tp)
        {
            // Page names must be "tabpage" followed by a number, and each six pages make a group:
            // tabpage13 gives 13 / 6 = 2 and tabpage30 gives 5.
            return int.Parse(tp.Name.Substring("tabpage".Length)) / 6;
        }

        /// <summary>
        /// 每页一列值，列出值不全相同的行
        /// </summary>
        private void Compare(TabPage[] pages)
        {
            DataGridView[] grids = new DataGridView[pages.Length];
            // Only rows present in every grid are compared: grids of 120 and 118 rows compare rows
            // 0 to 117.
            int rows = int.MaxValue;
            for (int p = 0; p < pages.Length; p++)
            {
                grids[p] = pages[p].Controls[0] as DataGridView;
                if (grids[p] == null) return;
                rows = Math.Min(rows, grids[p].Rows.Count);
                // Columns are only ever added, so later pairs reuse the value columns of earlier
                // ones, and each call overwrites their headers.
                while (dataGridView1.Columns.Count < 3 + pages.Length)
                {
                    dataGridView1.Columns.Add("Value" + dataGridView1.Columns.Count, "值(Value)");
                }
                dataGridView1.Columns[3 + p].HeaderText = pages[p].Text;
            }
            for (int r = 0; r < rows; r++)
            {
                object[] line = new object[3 + pages.Length];
                bool differ = false;
                for (int p = 0; p < pages.Length; p++)
                {
                    line[3 + p] = Convert.ToString(grids[p].Rows[r].Cells[2].Value);
                    // Every value is compared as text with the first page's value.
                    // Convert.ToString turns a null cell into an empty string, so an empty cell
                    // differs from any non-empty value.
                    differ |= !line[3 + p].Equals(line[3]);
                }
                if (differ)
                {
                    line[0] = pages[0].Text;
                    line[1] = grids[0].Rows[r].Cells[0].Value;
                    line[2] = grids[0].Rows[r].Cells[1].Value;
                    dataGridView1.Rows.Add(line);
                }
            }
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.TabIndex = 0;
            // 
            // CompareQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dataGridView1);
            this.Name = "CompareQuery";
            this.Text = "参数比较(Parameter compare)";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
