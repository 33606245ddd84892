/*
 * Connects the main form's toolbar and menus to the parameter grids and the PP program grids. The
 * read and write toolbar buttons each dispatch to the menu handler of whichever parameter tab
 * control is visible. InitiatingDgvCollectionValue walks dgvCollection in bands of six grids,
 * giving each parameter grid an empty copy of dataTable1's schema sized by that group's larger
 * read/write count, and registering grids by "tabpageN" keys in DgvSuqence and pp. The
 * *NotChangeParam methods then grey out, lock or hide rows by index. The PP grids share handlers
 * that commit edits at once, check combo text, paint row numbers and mark the selected tab of
 * tabControl4 with "*". Right-click edits re-run a quick grammar check and update the undo list,
 * and download first checks PP support and the drive's password words.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Security;
using Belvovan;
using System.Security.Cryptography;
using WindowsFormsControlLibrary1;
using System.Data.OleDb;
using PP_Program;
using OSC_Function;



namespace Belvovan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Makes every communication and internal-operation menu item visible, then hides the
        /// read-parameter or write-parameter menu when PA, PB and PJ all report a zero read or
        /// write count, enables toolbar buttons 4 and 5, and stores the rate on Modbus. The hide
        /// checks run after the show loops, so they take effect last. For example, canRead of 0 for
        /// all three groups hides 读参数 even if a loop had just shown it.
        /// </summary>
        private void SetBaudrate(int baudrate)
        { 
            foreach (ToolStripMenuItem item in 通讯ToolStripMenuItem.DropDownItems)
            {
                item.Visible = true;
            }

            if (pa.canRead == 0 && pb.canRead == 0 && pj.canRead == 0)
                读参数WToolStripMenuItem.Visible = false;
            if (pa.canWrite == 0 && pb.canWrite == 0 && pj.canWrite == 0)
                写参数ToolStripMenuItem.Visible = false;
            foreach (ToolStripMenuItem item in 内部操作IToolStripMenuItem.DropDownItems)
            {
                item.Visible = true;
            }
            
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = true;
        
            Modbus.BaudRate = baudrate;
        }
        /// <summary>
        /// Parses the drive address on each keystroke; when input is rejected, Modbus.Address keeps
        /// its previous value. For example, "12" sets 12, "0" parses but fails the range check, and
        /// "300" or "abc" makes byte.Parse throw, so both show the same message.
        /// </summary>
        private void toolStripTextBox1_TextChanged(object sender, EventArgs e)
        { 
            // An empty box falls back to address 1 instead of showing an error, so clearing the
            // box while retyping does not raise a message.
            if(toolStripTextBox1.Text=="")Modbus.Address=1;
            else
            {
                
                try
                {
                    byte address = byte.Parse(toolStripTextBox1.Text);
                    // A byte can never exceed 255, so in practice only an input of 0 reaches this
                    // branch; values above 255 fail in byte.Parse and land in the catch.
                    if (address < 1 || address > 255)
                    {
                        MessageBox.Show("数据输入错误：请参照驱动器控制面板上的PA51号参数重新输入[Data Input Error: Please refer to the drive control panel parameter No. PA51 to re-enter]\n数据取值范围为1~255之间的整数[Data in the range of 1 to 255]", "驱动器地址[Drive address]");
                        return;
                    }
                    Modbus.Address = address;
                }
                catch (Exception)
                {
                    MessageBox.Show("数据输入错误：请参照驱动器控制面板上的PA51号参数重新输入[Data Input Error: Please refer to the drive control panel parameter No. PA51 to re-enter]\n数据取值范围为1~255之间的整数[Data in the range of 1 to 255]", "驱动器地址[Drive address]");
                }
            }
            
        }

        /// <summary>
        /// These toolbar buttons only forward to the matching file-menu handlers, so toolbar and
        /// menu share a single code path.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) { 打开OToolStripMenuItem_Click(sender,e); }

        private void toolStripButton2_Click(object sender, EventArgs e) { 保存SToolStripMenuItem_Click(sender, e); }

        private void toolStripButton6_Click(object sender, EventArgs e) { 另存为AtoolStripMenuItem_Click(sender, e); }

        private void toolStripButton3_Click(object sender, EventArgs e) { 关闭toolStripMenuItem_Click(sender, e); }

        /// <summary>
        /// Routes toolbar button 4 to the handler for whichever tab control is visible. The checks
        /// run in order, so if several are visible the first one listed wins, and if none is
        /// visible the click does nothing.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e) 
        { 
            #region
            
            if (tabControl1.Visible)
            {
                pAToolStripMenuItem1_Click(sender, e);
            }
            else if (tabControl2.Visible)
            {
                pBToolStripMenuItem1_Click(sender, e);
            }
            else if (tabControl3.Visible)
            {
                pJToolStripMenuItem1_Click_1(sender, e);
            }
            else if (tabControl6.Visible)
            {
                pCToolStripMenuItem1_Click(sender, e);
            }
            else if (tabControl7.Visible)
            {
                pDToolStripMenuItem1_Click(sender, e);
            }
            else if (tabControl8.Visible)
            {
                电机参数ToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl9.Visible)
            {
                电子凸轮ToolStripMenuItem_Click(sender, e);
            }
            
            #endregion
        }

        /// <summary>
        /// Same dispatch as toolbar button 4, but to the other handler of each group. For
        /// tabControl8 both buttons reach the same 电机参数 handler, while for tabControl9 this button
        /// uses 电子凸轮ToolStripMenuItem1_Click.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e) 
        { 

            #region
            
            if (tabControl1.Visible)
            {
                pAToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl2.Visible)
            {
                pBToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl3.Visible)
            {
                pJToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl6.Visible)
            {
                pCToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl7.Visible)
            {
                pDToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl8.Visible)
            {
                电机参数ToolStripMenuItem_Click(sender, e);
            }
            else if (tabControl9.Visible)
            {
                电子凸轮ToolStripMenuItem1_Click(sender, e);
            }

            #endregion
        }
        private void 帮助HToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 软件版本号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 帮助HToolStripMenuItem1_Click(object sender, EventArgs e)
        {
           // The file name is appended directly to BaseDirectory, which relies on that path ending
           // with a directory separator.
           string fileUrl = System.AppDomain.CurrentDomain.BaseDirectory;
           System.Windows.Forms.Help.ShowHelp(menuStrip1, fileUrl + "伺服控制器监控软件帮助文档.chm"); 
        }

        private void 软件版本VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form5 f5 = new Form5();
            // Setting Owner keeps the version form above this form and ties its minimising and
            // closing to this form.
            f5.Owner = this;
            f5.Show();
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {}
        #region//初始化DataGridView全部Collection中对象的数据源,非常重要-非常重要
        /// <summary>
        /// 初始化DataGridView全部Collection中对象的数据源,非常重要-非常重要
        /// </summary>
        private void InitiatingDgvCollectionValue()
        {
            //在可读写参数中寻找适合添加行数的参数[In the readable and writable parameters to find the suitable number of rows]
            int PAMaxRowCount = Max(pa.canRead, pa.canWrite);
            // Each group's grid gets rows for the larger of its readable and writable counts; for
            // example, canRead 60 and canWrite 55 pass 60 to DataSet_Table.
            int PBMaxRowCount = Max(pb.canRead, pb.canWrite);
            int PJMaxRowCount = Max(pj.canRead, pj.canWrite);
            int PCMaxRowCount = Max(pc.canRead, pc.canWrite);
            int PDMaxRowCount = Max(pd.canRead, pd.canWrite);
            int DRMaxRowCount = Max(dr.canRead, dr.canWrite);

            
            // The index decides each grid's role in bands of six: 0–5 PA, 6–11 PB, 12–17 PJ, 18–23
            // PP (registered in pp), 24–29 header text only, 30–35 PC, 36–41 PD, and 42 onward DR.
            // For example, index 37 gets a PD table and is stored under "tabpage37".
            for (int DgvCollectionIndex = 0; DgvCollectionIndex < dgvCollection.Length; DgvCollectionIndex++)
            {
                DataGridView currentDgv = (DataGridView)dgvCollection[DgvCollectionIndex];
                DataTable dt = null;
                //pa
                if (DgvCollectionIndex < 6)
                {
                    // Clone copies dataTable1's columns and constraints but no rows, so each grid
                    // gets its own empty table with the shared schema.
                    dt = dataTable1.Clone();
                    PAdtop.DataSet_Table(currentDgv, dt,PAMaxRowCount);
                }
                if (DgvCollectionIndex >= 6 && DgvCollectionIndex < 12)
                {
                    dt = dataTable1.Clone();
                    PBdtop.DataSet_Table(currentDgv, dt, PBMaxRowCount);
                }
                if (DgvCollectionIndex >= 12 && DgvCollectionIndex < 18)
                {
                    dt = dataTable1.Clone();
                    PJdtop.DataSet_Table(currentDgv, dt, PJMaxRowCount);
                }
                if (DgvCollectionIndex >= 18 && DgvCollectionIndex < 24)
                {
                    // PP grids get no data table here; they receive a row-header label, and the
                    // matching g18–g23 object is stored in pp under the same "tabpageN" key.
                    currentDgv.TopLeftHeaderCell.Value = "行号";
                    string DgvCollectionString = "tabpage" + DgvCollectionIndex.ToString();
                    switch (DgvCollectionString)
                    {
                        case "tabpage18": pp[DgvCollectionString] = g18; break;
                        case "tabpage19": pp[DgvCollectionString] = g19; break;
                        case "tabpage20": pp[DgvCollectionString] = g20; break;
                        case "tabpage21": pp[DgvCollectionString] = g21; break;
                        case "tabpage22": pp[DgvCollectionString] = g22; break;
                        case "tabpage23": pp[DgvCollectionString] = g23; break;

                    }
                }//pp
                if (DgvCollectionIndex >= 24 && DgvCollectionIndex < 30)
                {
                    // The header assignment's exceptions are swallowed, and continue skips the
                    // DgvSuqence registration, so grids 24–29 never get a "tabpageN" entry there.
                    try
                    {
                        currentDgv.TopLeftHeaderCell.Value = "行号[row_index]";
                    }
                    catch { }
                    continue;
                //osc
                }
                if (DgvCollectionIndex >= 30 && DgvCollectionIndex < 36)
                {
                    DataTable td = dataTable1.Clone();
                    PCdtop.DataSet_Table(currentDgv, td, PCMaxRowCount);
                }
                if (DgvCollectionIndex >= 36 && DgvCollectionIndex < 42)
                {
                    DataTable tq = dataTable1.Clone();
                    PDdtop.DataSet_Table(currentDgv, tq, PDMaxRowCount);
                }
                if (DgvCollectionIndex >= 42)
                {
                    // dt6 is a field rather than a local, so each DR grid overwrites it, and after
                    // the loop it holds the table of the last grid in dgvCollection.
                    dt6 = dataTable1.Clone();
                    DRdtop.DR_DataSet_Table(currentDgv, dt6, DRMaxRowCount);
                }

                //并添加到dgvSuqence中
                string DgvSuqenceString = "tabpage" + DgvCollectionIndex.ToString();
                // The key is built the same way as for pp, e.g. index 7 gives "tabpage7", so other
                // code can find a grid from a tab page name.
                DgvSuqence[DgvSuqenceString] = (DataGridView)dgvCollection[DgvCollectionIndex];
                
            }
        }
        #endregion

        #region//通讯成功后，初次进行读写参数设定
        /// <summary>
        /// 通讯成功后，初次进行读写参数设定
        /// 仅对PA参数进行初始化，
        /// </summary>
        private void FirstRead_WriteParam()
        {
            // After a connection, only the items whose text is exactly "PA" (case-sensitive) are
            // enabled in both the read and write menus; every other group item is disabled.
            foreach (ToolStripMenuItem item in 读参数WToolStripMenuItem.DropDownItems)
            {
                if (item.Text == "PA")
                    item.Enabled = true;
                else item.Enabled = false;
            }
            foreach (ToolStripMenuItem item in 写参数ToolStripMenuItem.DropDownItems)
            {
                if (item.Text == "PA")
                    item.Enabled = true;
                else item.Enabled = false;
            }
        }
        #endregion
        #region//记录PA中不可读写参数，并限制
        /// <summary>
        /// Listed rows are hidden without a bounds check, so an index outside Rows throws out of
        /// the method. For the read-only rows, the first out-of-range index makes the catch stop
        /// the loop, so later entries are not applied.
        /// </summary>
        private void PANotChangeParam(DataGridView dgv)
        {
            int Max_rows;
            
            if (hiding_PAParam != null)
                foreach (int i in hiding_PAParam)
                {
                    dgv.Rows[i].Visible = false;
 
                }
            foreach (int i in nochange_Param)
            {
                try
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    dgv.Rows[i].ReadOnly = true;
                }
                catch { break; }
            }
            Max_rows = Max(pa.canRead, pa.canWrite);
            // Locks the row whose index equals the larger count; for example, with counts 60 and
            // 55, row 60 becomes read-only, so the grid must hold at least 61 rows.
            dgv.Rows[Max_rows].ReadOnly = true;
        }
        #endregion
        #region//记录PB中不可读写参数，并限制
        private void PBNotChangeParam(DataGridView dgv)
        {
            int num;
            
            // Hiding stops at the first index that is not below Rows.Count, so any later entries
            // in hiding_PBParam are skipped even if they would fit.
            foreach (int i in hiding_PBParam)
            {
                if (i < dgv.Rows.Count) dgv.Rows[i].Visible = false;
                else break;
            }
            // Row 5 and the last row are fixed as greyed and read-only; with 40 rows, that means
            // rows 5 and 39.
            dgv.Rows[5].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[5].ReadOnly = true;
            dgv.Rows[dgv.Rows.Count-1].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[dgv.Rows.Count - 1].ReadOnly = true;
            
            num = Max(pb.canRead, pb.canWrite);
            dgv.Rows[num].ReadOnly = true;
        }
        #endregion
        #region//记录PJ中不可读写参数，并限制
        private void PJNotChangeParam(DataGridView dgv)
        {
            // Row 0 of the PJ grid is always greyed and locked, and the row at the larger
            // read/write count is locked as well.
            dgv.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[0].ReadOnly = true;

            int num;
            num = Max(pj.canRead, pj.canWrite);
            dgv.Rows[num].ReadOnly = true;
        }
        #endregion
        #region//记录PC中不可读写参数，并限制
        private void PCNotChangeParam(DataGridView dgv)
        {
            // Row 49 is hard-coded, so the grid needs at least 50 rows or the indexer throws.
            dgv.Rows[49].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[49].ReadOnly = true;
        }
        #endregion
        #region//记录PD中不可读写参数，并限制
        private void PDNotChangeParam(DataGridView dgv)
        {
            // The hiding list may be null, in which case no rows are hidden; row 49 is then greyed
            // and locked as for PC.
            if (hiding_PDParam != null)
                foreach (int i in hiding_PDParam)
                {
                    dgv.Rows[i].Visible = false;
                }
            dgv.Rows[49].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[49].ReadOnly = true;
        }
        #endregion
        #region//记录DR中不可读写参数，并限制
        private void DRNotChangeParam(DataGridView dgv)
        {
            // The DR grid locks row 25, so it needs at least 26 rows.
            dgv.Rows[25].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[25].ReadOnly = true;
        }
        #endregion

        #region//设置所有DataGridsView都不允许排序
        /// <summary>
        /// 设置所有DataGridsView都不允许排序
        /// </summary>
        /// <param name="datagridview"></param>
        private void NotAllowSort(DataGridView datagridview)
        {
            try
            {
                // Turning off sorting keeps row order fixed, which matters because the methods
                // above address parameter rows by fixed index; any exception is swallowed, so a
                // failed column is not reported.
                for (int i = 0; i < datagridview.Columns.Count; i++)
                    datagridview.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch { }
        }
        #endregion

        #region//寻找较大的数，用于获得可读写参数数组中较大者
        /// <summary>
        /// 用于获得可读写参数数组中较大者
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private int Max(int a, int b)
        {
            // On a tie the second argument is returned, e.g. Max(5, 5) gives 5, which is the same
            // result as Math.Max for int.
            if (a > b) return a;
            else return b;
        }
        #endregion

        #region//dataGridView1~19
        /// <summary>
        /// Each per-grid handler forwards with its sender, so the shared code acts on whichever
        /// grid raised the event.
        /// </summary>
        private void dataGridView19_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView19_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }

        private void dataGridView19_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }//设置行号
        #endregion

        #region//dataGridView20
        private void dataGridView20_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView20_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }

        private void dataGridView20_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }//设置行头
        #endregion

        #region//dataGridView21
        private void dataGridView21_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView21_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }

        private void dataGridView21_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }
        #endregion

        #region//dataGridView22
        private void dataGridView22_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView22_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }

        private void dataGridView22_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }
        #endregion

        #region//dataGridView23
        private void dataGridView23_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView23_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }

        private void dataGridView23_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }
        #endregion

        #region//dataGridView24~26
        private void dataGridView24_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            PPDataGridViewCurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView24_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EditingControlShowing(sender, e);
        }
        private void dataGridView24_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }

        /// <summary>
        /// The CellValueChanged forwarders for grids 19–24 all lead to the shared handler that
        /// marks the selected PP tab as modified.
        /// </summary>
        private void dataGridView24_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        private void dataGridView23_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        private void dataGridView22_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        private void dataGridView21_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        private void dataGridView20_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        private void dataGridView19_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChanged(sender, e);
        }

        /// <summary>
        /// Grids 25 and 26 share only the row-number painting and none of the PP editing handlers.
        /// </summary>
        private void dataGridView25_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }

        private void dataGridView26_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            RowPostPaint(sender, e);
        }
        #endregion

        #region PP单元格的单击事件
        /// <summary>
        /// Trims the stored Value (not e.FormattedValue) of column 0 or 2, e.g. " JMP " becomes
        /// "JMP", before PP_row_annul runs on this grid and DataGridView_CellValidating_Proc
        /// applies the limit checks. Other columns go straight to those two calls.
        /// </summary>
        private void dataGridView24_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView24.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView24.Rows[e.RowIndex].Cells[0].Value = dataGridView24.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: if (dataGridView24.Rows[e.RowIndex].Cells[2].Value != null) dataGridView24.Rows[e.RowIndex].Cells[2].Value = dataGridView24.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    break;
            }
            PP_row_annul(dataGridView24);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }

        /// <summary>
        /// Same steps as the grid 24 handler, applied to dataGridView23.
        /// </summary>
        private void dataGridView23_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView23.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView23.Rows[e.RowIndex].Cells[0].Value = dataGridView23.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: if (dataGridView23.Rows[e.RowIndex].Cells[2].Value != null) dataGridView23.Rows[e.RowIndex].Cells[2].Value = dataGridView23.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    break;
            }
            PP_row_annul(dataGridView23);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }

        /// <summary>
        /// Same steps as the grid 24 handler, applied to dataGridView22.
        /// </summary>
        private void dataGridView22_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView22.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView22.Rows[e.RowIndex].Cells[0].Value = dataGridView22.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: if (dataGridView22.Rows[e.RowIndex].Cells[2].Value != null) dataGridView22.Rows[e.RowIndex].Cells[2].Value = dataGridView22.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    break;
            }
            PP_row_annul(dataGridView22);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }

        /// <summary>
        /// Same steps as the grid 24 handler, applied to dataGridView21.
        /// </summary>
        private void dataGridView21_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView21.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView21.Rows[e.RowIndex].Cells[0].Value = dataGridView21.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: if (dataGridView21.Rows[e.RowIndex].Cells[2].Value != null) dataGridView21.Rows[e.RowIndex].Cells[2].Value = dataGridView21.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    break;
            }
            PP_row_annul(dataGridView21);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }

        /// <summary>
        /// Same steps as the grid 24 handler, applied to dataGridView20.
        /// </summary>
        private void dataGridView20_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView20.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView20.Rows[e.RowIndex].Cells[0].Value = dataGridView20.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: if (dataGridView20.Rows[e.RowIndex].Cells[2].Value != null) dataGridView20.Rows[e.RowIndex].Cells[2].Value = dataGridView20.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    break;
            }
            PP_row_annul(dataGridView20);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }

        /// <summary>
        /// Same steps as the grid 24 handler, applied to dataGridView19.
        /// </summary>
        private void dataGridView19_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
             //单击PP编程中设置自动去除命令和跳转间的空格
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dataGridView19.Rows[e.RowIndex].Cells[0].Value != null)
                        dataGridView19.Rows[e.RowIndex].Cells[0].Value = dataGridView19.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                    break;
                case 2: 
                    if (dataGridView19.Rows[e.RowIndex].Cells[2].Value != null) 
                    {
                        dataGridView19.Rows[e.RowIndex].Cells[2].Value = dataGridView19.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
                    }
                    break;
            }

            PP_row_annul(dataGridView19);
            #region 参数限位
            DataGridView_CellValidating_Proc(sender, e);
            #endregion
        }
        #endregion 
        #region//dataGridView19_20_21_22_23_24,设置二级菜单选项
        private void PPDataGridViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Committing as soon as the cell turns dirty makes a combo-box pick raise
            // CellValueChanged at once, instead of waiting for the cell to lose focus.
            if (dgv.IsCurrentCellDirty)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        #endregion

        #region//dataGridView19_20_21_22_23_24的EditingControlShowing事件，主要用于设置combox的STYLE属性
        /// <summary>
        /// dataGridView19_20_21_22_23_24的EditingControlShowing事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataGridViewCell dgvc = dgv.CurrentCell;
            
            // Only column 1's editor is turned into a typeable drop-down; other columns keep their
            // default editing controls.
            if (dgvc.ColumnIndex == 1)
            {
                ComboBox cbo = e.Control as ComboBox;
                if (cbo != null)
                {
                    cbo.DropDownStyle = ComboBoxStyle.DropDown;//可编辑可下拉
                    // DataGridView reuses editing controls, so the handler is removed before it is
                    // added to keep exactly one subscription; removing a handler that was never
                    // attached does nothing.
                    cbo.Validating -= new CancelEventHandler(ComboBox_Validating);
                    cbo.Validating += new CancelEventHandler(ComboBox_Validating);
                }
            }
        }  

        /// <summary>
        /// PP编程事件中对COMBOX可编辑可下拉状态设定的验证函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Validating(object sender, CancelEventArgs e)
        {
            ComboBox cbo = sender as ComboBox;
            // Validation is cancelled, keeping focus in the combo, when the text does not
            // match one of its items.
            if (!cbo.Items.Contains(cbo.Text))
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region//dataGridView19_20_21_22_23_24的RowPostPaint事件
        private void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The text box ends 4 pixels short of the header width, leaving a right margin for the
            // right-aligned number.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // Draws the zero-based row index, so the first row shows "0"; painting after the row
            // keeps the number on top of the header background.
            TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion
        

        #region//只要修改过数据，标签页面就显示为修改过，加*,pp,osc,datagridview的pa,pb,pc,pd,pj和监视相关的数据改变不会引起标签页增加*号
        /// <summary>
        /// 通用的PP,OSC,DATAGRIDVIEW的标签变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes in column 4 never mark the tab; any other column adds one "*" to the
            // selected tab's text, unless that text is "PP新文件". The Contains check stops a second
            // star from being added. The tab marked is the selected one in tabControl4, not
            // necessarily the tab that owns the grid.
            if (e.ColumnIndex == 4)
            {
                return;
            }
            else
            {
                //tab页面的图标显示和增删改情况有关
                if (!tabControl4.SelectedTab.Text.Equals("PP新文件"))
                {
                    if (!tabControl4.SelectedTab.Text.Contains("*"))
                    {
                        tabControl4.SelectedTab.Text += "*";
                    }
                }
            }
        }
        #endregion

        #region//右键删除当前行,右键插入空白行，右键复制剪切行，此处为单行操作
        /// <summary>
        /// PP编程中右键编译当前程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            string[] temp = new string[3];
            // Reads three values from the pp entry keyed by the selected tab's name and passes
            // them, as strings, to both the grammar check and the compiler.
            temp[0] = this.pp[tabControl4.SelectedTab.Name][0].ToString();
            temp[1] = this.pp[tabControl4.SelectedTab.Name][1].ToString();//PP数值跳转
            temp[2] = this.pp[tabControl4.SelectedTab.Name][2].ToString();

            PPOperation PO = new PPOperation();
            {
                // Passing true runs the full check; a failed check shows a warning and stops
                // before anything is compiled.
                if (!PO.PPGrammarCheck(tabControl4,ref filesuqence, temp[0], temp[1], temp[2], this.exl_dialog3, true))
                {
                    MessageBox.Show("编译发生错误，请检查", "PP语法检查", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataGridView dgv = (DataGridView)tabControl4.SelectedTab.Controls[0];
                // This grid is never shown; it only serves as a plain table of the lines handed to
                // PPCompiling.
                DataGridView currentdgv = new DataGridView();
                currentdgv.Columns.Add("index", "index");
                currentdgv.Columns.Add("index1", "index2");
                currentdgv.Columns.Add("index2", "index3");
                currentdgv.Columns.Add("index3", "index4");
                currentdgv.Columns.Add("Row_index", "Row_index");//记录前端编程映射表的对应关系，用于判定编译后各个PP编程是否有pvt，osc
                // Rows whose column 0 text is grey are left out, and the rest carry their editor
                // index; for example, if rows 0 and 2 are copied and row 1 is grey, Row_index
                // holds 0 and 2.
                for (int irow = 0; irow < dgv.Rows.Count; irow++)
                {
                    if (dgv.Rows[irow].Cells[0].Style.ForeColor != Color.Gray)
                        currentdgv.Rows.Add(dgv.Rows[irow].Cells[0].Value, dgv.Rows[irow].Cells[1].Value, dgv.Rows[irow].Cells[2].Value, dgv.Rows[irow].Cells[3].Value, irow);
                }
                PO.PPCompiling(currentdgv, temp[0], temp[1], temp[2], toolStripComboBox4, Modbus, DriverVersion, ifClient);
            }
        }

        /// <summary>
        /// PP编程中右键删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is taken from the first control on the selected tab page before the
            // visibility check, so that cast runs even when the method then returns.
            DataGridView dgv = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];
            #region//注意控制在Datagridview的有效范围
            if (!tabControl4.Visible)
                return;
            #endregion
               
            // A null CurrentRow or the uncommitted new row cannot be removed, so the user gets a
            // message instead.
            if (dgv.CurrentRow == null || dgv.Rows[dgv.CurrentRow.Index].IsNewRow)
            {
                MessageBox.Show("无法删除未提交的新行", "删除错误", MessageBoxButtons.OK);
            }
            else
            {
                // The index is saved before Remove, because CurrentRow moves to another row after
                // the removal.
                int currentRowIndex = dgv.CurrentRow.Index;

                dgv.Rows.Remove(dgv.CurrentRow);

                //tab页面的图标显示和增删改情况有关
                if (!tabControl4.SelectedTab.Text.Equals("PP新文件"))
                {
                    if (!tabControl4.SelectedTab.Text.Contains("*"))
                    {
                        tabControl4.SelectedTab.Text += "*";
                    }
                }
                //程序语法快速检查
                PPOperation PO = new PPOperation();
                // After any edit a quick check runs with null program values and false, and then
                // the undo list is told which line changed.
                PO.PPGrammarCheck(tabControl4,ref filesuqence, null, null, null,this.exl_dialog3, false);
                updata_pp_undolist_as_line_changed(currentRowIndex);
            }
        }

        /// <summary>
        /// 插入空白行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 空白行ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The grid lookup, visibility check and tab marking follow the same pattern as the
            // delete handler.
            DataGridView dgv = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];
            #region//注意控制在Datagridview的有效范围
            if (!tabControl4.Visible)
                return;
            #endregion
            if (dgv.CurrentRow == null)
                return;
            // The inserted "blank" row is a clone of the current row placed above it. Clone copies
            // the row's structure and settings; Mono's Clone also copies the values, so they are cleared.
            DataGridViewRow blankRow = (DataGridViewRow)dgv.CurrentRow.Clone();
            foreach (DataGridViewCell cell in blankRow.Cells) cell.Value = null;
            dgv.Rows.Insert(dgv.CurrentRow.Index, blankRow);//插入此行的克隆
            //tab页面的图标显示和增删改情况有关
            if (!tabControl4.SelectedTab.Text.Equals("PP新文件"))
            {
                if (!tabControl4.SelectedTab.Text.Contains("*"))
                {
                    tabControl4.SelectedTab.Text += "*";
                }
            }
            
            //程序语法快速检查
            PPOperation PO = new PPOperation();
            PO.PPGrammarCheck(tabControl4,ref filesuqence, null, null, null,this.exl_dialog3, false);
            // After the insert CurrentRow is the original row, one position lower; the inserted row is the one above it.
            updata_pp_undolist_as_line_changed(dgv.CurrentRow.Index - 1);
        }

        /// <summary>
        /// 右键在PP编程中复制剪切行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 复制剪切行ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Row_Saved is a flat array holding 4 cells per saved row, so 8 entries paste 2 rows;
            // each string[] passes as the insert's object[], one string per cell.
            DataGridView dgv = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];

            string[] Row_Saved_temp = new string[4];
            #region//注意控制在Datagridview的有效范围
            if (!tabControl4.Visible)
                return;
            #endregion
            try
            {
                // After each insert the selected row moves down one place, so every saved row
                // lands directly above it and the saved order is kept.
                if (dgv.SelectedRows.Count == 1)//选中一行时
                {
                    for (int row = 0; row < Row_Saved.Length / 4; row++)
                    {
                        for (int cell = 0; cell < 4; cell++)
                        {
                            Row_Saved_temp[cell] = Row_Saved[row * 4 + cell];
                        }
                        dgv.Rows.Insert(dgv.SelectedRows[0].Index, Row_Saved_temp);
                    }
                }
                // With several rows selected, the insert index is taken from either the last or
                // the first SelectedRows entry, depending on how the first two entries' indices
                // compare.
                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)//从下向上选取,取第一行选中数
                {
                    for (int row = 0; row < Row_Saved.Length / 4; row++)
                    {
                        for (int cell = 0; cell < 4; cell++)
                        {
                            Row_Saved_temp[cell] = Row_Saved[row * 4 + cell];
                        }
                        dgv.Rows.Insert(dgv.SelectedRows[dgv.SelectedRows.Count - 1].Index, Row_Saved_temp);
                    }
                }
                // With no rows selected, the SelectedRows[0] access in the check above throws, and
                // the catch shows the "no selected row" message.
                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)//从上到下选取，取最后一行
                {
                    for (int row = 0; row < Row_Saved.Length / 4; row++)
                    {
                        for (int cell = 0; cell < 4; cell++)
                        {
                            Row_Saved_temp[cell] = Row_Saved[row * 4 + cell];
                        }
                        dgv.Rows.Insert(dgv.SelectedRows[0].Index, Row_Saved_temp);
                    }
                }

                //tab页面的图标显示和增删改情况有关
                if (!tabControl4.SelectedTab.Text.Equals("PP新文件"))
                {
                    if (!tabControl4.SelectedTab.Text.Contains("*"))
                    {
                        tabControl4.SelectedTab.Text += "*";
                    }
                }
                string[] temp = new string[3];
                temp[0] = this.pp[tabControl4.SelectedTab.Name][0].ToString();
                temp[1] = this.pp[tabControl4.SelectedTab.Name][1].ToString();//PP数值跳转
                temp[2] = this.pp[tabControl4.SelectedTab.Name][2].ToString();
                //程序语法快速检查
                PPOperation PO = new PPOperation();
                PO.PPGrammarCheck(tabControl4,ref filesuqence, null, null, null,this.exl_dialog3, false);
                // The undo list is updated with the selected row's index as it stands after all
                // the inserts.
                updata_pp_undolist_as_line_changed(dgv.SelectedRows[0].Index);
            }
            catch (Exception ex)
            {
                if (dgv.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请检查是否选中行", "无选中行", MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(ex.Message, "插入异常", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region//PP下载与烧写
        /// <summary>
        /// PP下载
        /// </summary>
        private void 下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //判断当前版本是否具有PP功能
            judge judge_PP_version = new judge();
            // judge_version returns 0 when the drive lacks PP support and -1 when the version read
            // fails; any other value lets the download continue.
            int PPflag = judge_PP_version.judge_version("pp", ref Modbus);
            if (PPflag == 0)
            {
                MessageBox.Show("驱动器无PP功能,无法下载", "下载失败", MessageBoxButtons.OK);
                return;
            }
            else if(PPflag==-1)
            {
                MessageBox.Show("无发读取驱动器版本", "通讯失败", MessageBoxButtons.OK);
                return;
            }
            // This local array hides the dr field used elsewhere in the form, so dr inside this
            // method refers to the four password words.
            short[] dr = new short[4];
            // The four download password words are read from the drive; all zero means no
            // password is set.
            Modbus.start = "EEPP程序写密码";
            // Modbus.start selects which stored value ee_read fetches into dr; on failure the
            // message shows ModBusStatus followed by error_code.
            if (Modbus.ee_read(ref dr) == false)
            {
                MessageBox.Show(Modbus.ModBusStatus + error_code, "错误", MessageBoxButtons.OK);
                return;
            }
            if (dr[0] + dr[1] + dr[2] + dr[3] == 0)
            {
                ppdownload();
                
            }
            else
            {
                // When a password is set, the download is handed to Form14 as a delegate rather
                // than called here; Form14 is shown without blocking, so this method returns right
                // after showing it.
                TreeViewGetN pass = new TreeViewGetN(ppdownload);
                Form14 f14 = new Form14(dr, true, Modbus,"EEPP程序写密码");
                f14.get_delegate(pass);
                f14.Show();
            }
               
        }
        private void ppdownload()
        {
            // Each call creates a new PPOperation and passes it the file dialog, the Modbus object
            // and the driver version.
            PPOperation PO = new PPOperation();
            PO.PPDownLoad(openFileDialog1, Modbus, DriverVersion);
        }
        /// <summary>
        /// PP烧写
        /// </summary>
        private void 烧写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Burning the program reuses the set menu handler, with the same sender and arguments.
            setToolStripMenuItem_Click(sender, e);
        }
        #endregion
    }
}
