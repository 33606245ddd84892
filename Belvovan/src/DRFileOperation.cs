/*
 * Handles open, save, save-as, close and read-from-drive for the motor-parameter tabs. The tabs
 * draw on six pre-built grids keyed tabpage42 to tabpage47 in DgvSuqence. Setting a grid's Tag to
 * its key marks it as in use, and CloseFile clears the Tag to free the grid. filesuqence maps a
 * tab name to the path of its file; whether the name is present decides if Save writes in place or
 * asks for a path. Every operation ends by locking row 25 and the row at index paramLength in the
 * selected tab's grid, so these rows stay read-only whichever page is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Transmition;
using System.IO;

namespace Belvovan
{
    /// <summary>
    /// 对电机参数界面(tabControl8，tabpage42~tabpage47)的文件进行打开，保存等基本操作
    /// </summary>
    public class DRFileOperation
    {
        #region 基本的文件操作

        /// <summary>
        /// 打开单个文件
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="DgvSuqence">dataGridView集合</param>
        /// <param name="filesuqence">文件名集合</param>
        public void OpenFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence, ref Dictionary<string, string> filesuqence)
        {
            // A blank or read page (title "电机参数新…") is reused before a new tab is made.
            foreach (TabPage tp in tab.TabPages)
            {
                if (tp.Text.Contains("电机参数新"))
                {
                    tab.SelectedTab = tp;
                    DataGridView dgv = DgvSuqence[tp.Name];
                    ParametreFile pf = new ParametreFile();
                    pf.OpenFile("电机参数", tab, dgv, paramLength, ref filesuqence);
                    // The locks are set after ParametreFile has filled the grid, and they apply to
                    // the page that is now selected.
                    DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    DRNotChangeParam(ref dg);
                    dg.Rows[paramLength].ReadOnly = true;
                    return;
                }
            }
            // Six tabs means all six grids are in use.
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("电机参数文件打开过多，请关闭不需要的文档，再进行操作！(Need to close some pages than execute the operation)", "电机参数文件打开过多(Too many open pages)");
                return;
            }

            string tpName = null;

            // DgvSuqence must hold every key from tabpage42 to tabpage47, or the indexer throws
            // KeyNotFoundException. The first grid with an empty Tag gets the new tab; if none is
            // free, nothing is opened.
            for (int i = 42; i < (42 + 6); i++)//42--48：该界面上共6个DataGridview
            {
                tpName = "tabpage" + i.ToString();
                if (DgvSuqence[tpName].Tag == null || DgvSuqence[tpName].Tag.ToString().Equals(string.Empty))
                {
                    tab.TabPages.Add(tpName, "电机参数新文件(new file)");
                    //外部的dgv控件
                    DataGridView dataGridView = DgvSuqence[tpName];

                    //外部的dgv通过tabpage^.Controls.Add()添加到TabControl里面的tabpage中
                    tab.TabPages[tpName].Controls.Add(dataGridView);

                    // Setting Tag claims the grid, so later Open and Read calls skip it until
                    // CloseFile clears it.
                    dataGridView.Tag = tpName; //将dataGridView可区分出来
                    dataGridView.Visible = true;
                    dataGridView.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tpName];
                    ParametreFile pf = new ParametreFile();
                    pf.OpenFile("电机参数", tab, dataGridView, paramLength, ref filesuqence);
                    DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    DRNotChangeParam(ref dg);
                    dg.Rows[paramLength].ReadOnly = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 保存当前文本
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="filesuqence">文件名集合</param>
        public void SaveFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();

            // A page with a file path saves in place and drops the unsaved mark "*".
            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
            {
                pf.SaveFile("电机参数", ref tab, paramLength, ref filesuqence);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string txt = tab.TabPages[tab.SelectedIndex].Text;
                    // Remove cuts from the first '*' to the end: "motor.dat*" becomes "motor.dat".
                    txt = txt.Remove(txt.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = txt;
                }
            }
            else
            {
                string path = pf.SaveAs("电机参数", ref tab, ref filesuqence, paramLength);
                // An empty path from SaveAs leaves the key and the title as they were.
                if (!path.Equals(string.Empty))
                {
                    filesuqence[tab.TabPages[tab.SelectedIndex].Name] = path;
                    FileInfo f = new FileInfo(path);
                    // The tab shows only the file name, without its folder, and the full path is
                    // kept under the tab's name for later in-place saves.
                    tab.TabPages[tab.SelectedIndex].Text = f.Name;
                }
            }

            DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DRNotChangeParam(ref dg);
            dg.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// 文件另存为
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="filesuqence">文件名集合</param>
        public void SaveAsFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();
            DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            pf.SaveAs("电机参数", ref tab, ref filesuqence, paramLength);
            DRNotChangeParam(ref dg);
            dg.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// 关闭当前文件
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="filesuqence">文件名集合</param>
        public void CloseFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            // A lone blank page has nothing to close, so it stays.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text.Contains("电机参数新文件"))
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件！(No page need to close)", "电机参数关闭(close page)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A changed page ('*') or one titled as a new file asks first; only Yes goes on and
            // discards the changes.
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("*") || tab.TabPages[tab.SelectedIndex].Text.Contains("电机参数新文件"))
            {
                if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page unsaved , select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "电机参数关闭(Close page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            // The grid must be bound to a DataTable. Its column 3 is read-only except while the
            // reset below rewrites it.
            DataTable dt = (DataTable)(dgv.DataSource);

            // Dropping the key makes the next Save on this tab ask for a path.
            filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name); //移除打开文件中对应的键值对
            dt.Columns[3].ReadOnly = false;
            // The last table row is left as it is. Every other row gets the blank-page look, with
            // '*' in column 2 and the input prompt in column 3.
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                dgv.Rows[i].DefaultCellStyle.BackColor = Color.Empty; //修改面板的属性为新建文件属性
                dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                dt.Rows[i][2] = "*";
                dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
            }
            dt.Columns[3].ReadOnly = true;

            // The last tab stays as a blank page; any other tab is removed and its grid freed.
            if (tab.TabPages.Count == 1)
            {
                tab.TabPages[tab.SelectedIndex].Text = "电机参数新文件(new file)";
            }
            else
            {
                dgv.Tag = null;
                dgv.Visible = false;
                tab.TabPages[tab.SelectedIndex].Controls.Clear(); //清楚面板上的子控件
                tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);
            }
            // After a removal another tab is selected, so its grid is fetched again before
            // locking.
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DRNotChangeParam(ref dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }
        #endregion

        #region 扩展的文件操作
        /// <summary>
        /// 从驱动器EE读电机参数到界面；起始地址(如"EE2700-0")由调用者先设置
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">Modbus通讯基类</param>
        /// <param name="DgvSuqence">DataGridView构建的字典类型集合</param>
        /// <param name="errorMessage">错误信息返回值</param>
        /// <returns>操作结果</returns>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence, ref string errorMessage)
        {
            // This is the same six-tab limit as OpenFile, but reported through errorMessage
            // instead of a message box.
            if (tab.TabPages.Count >= 6)
            {
                errorMessage = "文件打开过多，请关闭不需要的文档，再进行的操作!(Please close some page than execute the operation)";
                return false;
            }

            Int16[] ReadParam = new Int16[paramLength];
            // ee_read fills ReadParam with paramLength words; on failure, modbus.ModBusStatus is
            // passed back as the message.
            if (!modbus.ee_read(ref ReadParam))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            string tpName = string.Empty;
            DataGridView dataGridView = null;
            for (int i = 42; i < (42 + 6); i++)
            {
                tpName = "tabpage" + i.ToString();
                if (DgvSuqence[tpName].Tag == null || DgvSuqence[tpName].Tag.ToString() == "")
                {
                    // Unlike OpenFile, this never reuses a blank page and always adds a new tab.
                    // Its title contains the prefix that lets a later OpenFile reuse it.
                    tab.TabPages.Add(tpName, "电机参数新读取参数(new file)");
                    dataGridView = DgvSuqence[tpName];
                    DataTable dtSelf = (DataTable)dataGridView.DataSource;
                    dtSelf.Columns[3].ReadOnly = false;
                    for (int j = 0; j < ReadParam.Length; j++)
                    {
                        // Raw drive values go into column 2 for rows 0 to paramLength - 1, and
                        // column 3 is emptied, so the table needs at least paramLength rows.
                        dtSelf.Rows[j][2] = ReadParam[j];
                        dtSelf.Rows[j][3] = string.Empty;
                    }
                    dtSelf.Columns[3].ReadOnly = true;

                    tab.TabPages[tpName].Controls.Add(dataGridView);
                    dataGridView.Tag = tpName;
                    dataGridView.Visible = true;
                    dataGridView.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tpName];
                    break;
                }
            }
            dataGridView = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DRNotChangeParam(ref dataGridView);
            dataGridView.Rows[paramLength].ReadOnly = true;
            return true;
        }
        #endregion

        #region 针对电机参数某些参数不可改动
        /// <summary>
        /// Row 25 (parameter 127) is always locked, as Form1.DRNotChangeParam does.
        /// </summary>
        private void DRNotChangeParam(ref DataGridView dgv)
        {
            // The grid needs at least 26 rows; the gray background shows the row is locked.
            dgv.Rows[25].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[25].ReadOnly = true; //只能读，不可改写
        }
        #endregion
    }
}
