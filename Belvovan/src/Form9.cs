/*
 * Shows the drive's PA, PB, PC, PD and PJ parameter groups as tab pages, filled either from the
 * drive or from saved files. The constructor builds one read-only grid per group up front and
 * keeps it in DgvSuqence. Pages are then added and removed around those same grids, and a grid's
 * Tag is "" while free and the page key while shown. return_tab hands out the live TabControl, so
 * callers see whatever pages exist at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transmition;

namespace Belvovan
{
    /// <summary>
    /// 驱动器使用记录：从驱动器读取PA、PB、PC、PD、PJ参数(与主界面相同的ReadFromDriver)，
    /// 或打开已保存的参数文件；维修参数比较用return_tab()取得这些页
    /// </summary>
    public class Form9 : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 读取ToolStripMenuItem;
        private ToolStripMenuItem 打开ToolStripMenuItem;
        private ToolStripMenuItem pAToolStripMenuItem;
        private ToolStripMenuItem pBToolStripMenuItem;
        private ToolStripMenuItem pCToolStripMenuItem;
        private ToolStripMenuItem pDToolStripMenuItem;
        private ToolStripMenuItem pJToolStripMenuItem;
        private TabControl tabControl1;
        private IContainer components = null;
        private I_Transmit Modbus;

        /// <summary>
        /// 各组的网格按主界面的页名存放(PA tabpage0, PB tabpage6, PJ tabpage12, PC tabpage30, PD tabpage36)
        /// </summary>
        private Dictionary<string, DataGridView> DgvSuqence = new Dictionary<string, DataGridView>();
        /// <summary>
        /// Holds one entry per page key for which OpenFile recorded an opened file. The code only
        /// tests whether a key is present, and drops the key when its page is removed.
        /// </summary>
        private Dictionary<string, string> filesuqence = new Dictionary<string, string>();
        /// <summary>
        /// groups, keys and lengths are parallel arrays: index 2, for example, pairs PC with
        /// tabpage30 and 49 rows, so reordering one requires reordering the others.
        /// </summary>
        private readonly string[] groups = { "PA", "PB", "PC", "PD", "PJ" };
        private readonly string[] keys = { "tabpage0", "tabpage6", "tabpage30", "tabpage36", "tabpage12" };
        private readonly int[] lengths = { 128, 128, 49, 128, 30 };

        public Form9(I_Transmit modbus)
        {
            InitializeComponent();
            this.Modbus = modbus;
            for (int i = 0; i < groups.Length; i++)
            {
                DataTable dt = new DataTable();
                // 列名即表头，与主界面的参数表相同
                foreach (string name in new string[] { "编号(Number)", "名称(Name)", "参数值(Value)", "信息(Message)" })
                {
                    dt.Columns.Add(name);
                }
                dt.Columns[3].ReadOnly = true;
                DataGridView dgv = new DataGridView();
                dgv.AllowUserToAddRows = false;
                dgv.ReadOnly = true;
                // Each grid is bound to its group's Config.xml with that group's row count, for
                // example PJConfig.xml with 30 rows.
                new DataTableOperation(groups[i] + "Config.xml").DataSet_Table(dgv, dt, lengths[i]);
                // PAFileOperation tests Tag.ToString(), so a free grid carries "" rather than null.
                dgv.Tag = "";
                DgvSuqence[keys[i]] = dgv;
            }
        }

        public TabControl return_tab()
        {
            return tabControl1;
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.读取ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.读取ToolStripMenuItem,
            this.打开ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // 读取ToolStripMenuItem
            // 
            this.读取ToolStripMenuItem.Name = "读取ToolStripMenuItem";
            this.读取ToolStripMenuItem.Text = "从驱动器读取(Read from servo)";
            this.读取ToolStripMenuItem.Click += new System.EventHandler(this.读取ToolStripMenuItem_Click);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pAToolStripMenuItem,
            this.pBToolStripMenuItem,
            this.pCToolStripMenuItem,
            this.pDToolStripMenuItem,
            this.pJToolStripMenuItem});
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Text = "打开文件(Open)";
            // 
            // pAToolStripMenuItem
            // 
            this.pAToolStripMenuItem.Name = "pAToolStripMenuItem";
            this.pAToolStripMenuItem.Text = "PA";
            this.pAToolStripMenuItem.Click += new System.EventHandler(this.pAToolStripMenuItem_Click);
            // 
            // pBToolStripMenuItem
            // 
            this.pBToolStripMenuItem.Name = "pBToolStripMenuItem";
            this.pBToolStripMenuItem.Text = "PB";
            this.pBToolStripMenuItem.Click += new System.EventHandler(this.pAToolStripMenuItem_Click);
            // 
            // pCToolStripMenuItem
            // 
            this.pCToolStripMenuItem.Name = "pCToolStripMenuItem";
            this.pCToolStripMenuItem.Text = "PC";
            this.pCToolStripMenuItem.Click += new System.EventHandler(this.pAToolStripMenuItem_Click);
            // 
            // pDToolStripMenuItem
            // 
            this.pDToolStripMenuItem.Name = "pDToolStripMenuItem";
            this.pDToolStripMenuItem.Text = "PD";
            this.pDToolStripMenuItem.Click += new System.EventHandler(this.pAToolStripMenuItem_Click);
            // 
            // pJToolStripMenuItem
            // 
            this.pJToolStripMenuItem.Name = "pJToolStripMenuItem";
            this.pJToolStripMenuItem.Text = "PJ";
            this.pJToolStripMenuItem.Click += new System.EventHandler(this.pAToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 426);
            this.tabControl1.TabIndex = 1;
            // 
            // Form9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form9";
            this.Text = "驱动器使用记录(Servo record)";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 取下某组的页，网格回到空闲
        /// </summary>
        private void RemovePage(string key)
        {
            if (tabControl1.TabPages.ContainsKey(key))
            {
                // The grid is detached before the page goes, so the same grid object can be placed
                // on a new page later.
                tabControl1.TabPages[key].Controls.Clear();
                tabControl1.TabPages.RemoveByKey(key);
            }
            DgvSuqence[key].Tag = "";
            filesuqence.Remove(key);
        }

        /// <summary>
        /// 依次读取PA、PB、PC、PD、PJ，每组一页
        /// </summary>
        private void 读取ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string error = string.Empty;
            bool ok = true;
            foreach (string key in keys)
            {
                // Every page is cleared first, so a read never mixes with earlier reads or opened
                // files.
                RemovePage(key);
            }
            PAFileOperation pa = new PAFileOperation();
            // && short-circuits: after the first failing group the later ones are not read, and
            // error holds that failure's message. A PB failure, for instance, leaves PC, PD and PJ
            // unread.
            ok = ok && pa.ReadFromDriver(lengths[0], ref tabControl1, Modbus, DgvSuqence, ref error);
            PBFileOperation pb = new PBFileOperation();
            ok = ok && pb.ReadFromDriver(lengths[1], ref tabControl1, Modbus, DgvSuqence, ref error);
            PCFileOperation pc = new PCFileOperation();
            ok = ok && pc.ReadFromDriver(lengths[2], ref tabControl1, Modbus, DgvSuqence, ref error);
            PDFileOperation pd = new PDFileOperation();
            ok = ok && pd.ReadFromDriver(lengths[3], ref tabControl1, Modbus, DgvSuqence, ref error);
            PJFileOperation pj = new PJFileOperation();
            ok = ok && pj.ReadFromDriver(lengths[4], ref tabControl1, Modbus, DgvSuqence, ref error);
            if (!ok)
            {
                MessageBox.Show(error, "驱动器使用记录(Servo record)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 打开某组的参数文件到该组的页
        /// </summary>
        private void pAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One handler serves all five menu items. The item's Text must equal an entry in
            // groups; otherwise IndexOf gives -1 and keys[-1] throws.
            int i = Array.IndexOf(groups, ((ToolStripMenuItem)sender).Text);
            string key = keys[i];
            DataGridView dgv = DgvSuqence[key];
            bool added = !tabControl1.TabPages.ContainsKey(key);
            if (added)
            {
                tabControl1.TabPages.Add(key, groups[i]);
                tabControl1.TabPages[key].Controls.Add(dgv);
                // The Tag becomes the page key while the grid is shown, marking the grid as in
                // use.
                dgv.Tag = key;
                dgv.Dock = DockStyle.Fill;
            }
            tabControl1.SelectedTab = tabControl1.TabPages[key];
            ParametreFile pf = new ParametreFile();
            pf.OpenFile(groups[i], tabControl1, dgv, lengths[i], ref filesuqence);
            // 未打开文件则不留新加的空页
            if (added && !filesuqence.ContainsKey(key))
            {
                // Only a page added by this click is removed; a page that was already open stays
                // even when no file was opened.
                RemovePage(key);
            }
        }
    }
}
