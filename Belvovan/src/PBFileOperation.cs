/*
 * Handles the PB parameter documents shown as pages of a TabControl. Each page is backed by one of
 * six pre-built grids stored in DgvSuqence under the keys tabpage6 to tabpage11. A grid is free
 * while its Tag is null (or, in some paths, empty) and taken once its Tag is set to its page name.
 * filesuqence maps a page name to its saved file path, and an "*" in a page title marks unsaved
 * edits. File reading and writing go through ParametreFile, and drive transfers go through an
 * I_Transmit object whose start register is named "pb0". Every operation ends by applying
 * PBNotChangeParam to the selected grid and locking row paramLength, so these rules are reapplied
 * after any page change.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace Belvovan
{
    public class PBFileOperation : IFileOperation
    {
        /// <summary>
        /// Row indexes to hide in every PB grid, where null hides none. It is set only through
        /// Hiding_PBparam, which has no getter.
        /// </summary>
        int[] hiding_PBParam;
        public int[] Hiding_PBparam
        {
            set
            {
                hiding_PBParam = value;
            }
        }
        /// <summary>
        /// Refuses when six pages exist. Otherwise it takes the first grid whose Tag is null, adds
        /// a page with the same name, docks the grid in it and selects it. If no grid is free,
        /// nothing is added and the rules below apply to whichever page is already selected.
        /// </summary>
        public void NewFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence)
        {
            // 判断打开的文件量是否已经超出了最大量，该版本用tab6-tab11容纳6个文档；
            string tabName = null;
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PB文件打开过多，请关闭不需要的文档，再进行操作！(Please close some pages than execute the operation)", "PB文件(PB files)");
                return;
            }
            else
            {
                for (int i = 6; i < 12; i++)
                {
                    tabName = "tabpage" + i.ToString();
                    if (DgvSuqence[tabName].Tag == null)
                    {
                        tab.TabPages.Add(tabName, "PB新建文件(new file)");
                        DataGridView dgv = DgvSuqence[tabName];
                        tab.TabPages[tabName].Controls.Add(dgv);
                        dgv.Tag = tabName;
                        dgv.Visible = true;
                        dgv.Dock = DockStyle.Fill;
                        tab.SelectedTab = tab.TabPages[tabName];//选择新建的tab 
                        break;
                    }
                }
                // Reads the grid back through the selected page's first control, which is the grid
                // just added.
                DataGridView drag = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                // PB新文件默认参数:将PB5设置为只读；将PB5,PB127设置为灰色
                PBNotChangeParam(ref drag);
                // Row paramLength lies one past the last parameter row (ReadFromDriver fills rows
                // 0 to paramLength-1) and is locked against edits.
                drag.Rows[paramLength].ReadOnly = true;
            }
        }
        /// <summary>
        /// Loads a file into an existing untitled, unedited page when there is one, otherwise into
        /// a new page. ParametreFile.OpenFile receives filesuqence by ref, so the path is recorded
        /// there.
        /// </summary>
        public void OpenFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile parameteFile = new ParametreFile();
            //判断PB中是否已经打开了文档，如果已经打开文档则选择过去
            foreach (TabPage tabPage in tab.TabPages)
            {
                // Titles set here and by ReadFromDriver contain "PB新", so a page read from the
                // drive can also be overwritten by this branch, unless it carries "*" (edited).
                if (tabPage.Text.Contains("PB新") && !tabPage.Text.Contains("*"))
                {
                    tab.SelectedTab = tabPage;
                    parameteFile.OpenFile("PB", tab, DgvSuqence[tabPage.Name], paramLength, ref filesuqence);

                    // PB新文件默认参数:将PB5设置为只读；将PB5,PB127设置为灰色
                    DataGridView drag = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    PBNotChangeParam(ref drag);
                    drag.Rows[paramLength].ReadOnly = true;
                    return;
                }
            }
            // 判断打开的文件量是否已经超出了最大量，该版本用tab6-tab11容纳6个文档；
            string tabName = null;
            // This limit is checked only after no reusable page was found, so a file can still
            // replace an untitled page while six pages are open.
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PB文件打开过多，请关闭不需要的文档，再进行操作！(Please close some pages than execute the operation)", "PB文件打开过多(Too many pages open)");
                return;
            }
            else
            {
                for (int i = 6; i < 12; i++)
                {
                    tabName = "tabpage" + i.ToString();
                    // Unlike NewFile, an empty Tag also counts as a free grid here.
                    if (DgvSuqence[tabName].Tag == null || DgvSuqence[tabName].Tag.ToString().Equals(string.Empty))
                    {

                        tab.TabPages.Add(tabName, "PB新文件(new file)");
                        DataGridView dgv = DgvSuqence[tabName];
                        tab.TabPages[tabName].Controls.Add(dgv);
                        dgv.Tag = tabName;
                        dgv.Visible = true;
                        dgv.Dock = DockStyle.Fill;
                        tab.SelectedTab = tab.TabPages[tabName];//选择新建的tab 

                        parameteFile.OpenFile("PB", tab, DgvSuqence[tabName], paramLength, ref filesuqence);

                        // PB新文件默认参数:将PB5设置为只读；将PB5,PB127设置为灰色
                        DataGridView drag = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                        PBNotChangeParam(ref drag);
                        drag.Rows[paramLength].ReadOnly = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// A page already linked to a path is saved in place. Otherwise a path comes from SaveAs,
        /// and the page is linked to it and retitled with the file name.
        /// </summary>
        public void SaveFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile parameteFile = new ParametreFile();
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DataTable dt = (DataTable)dgv.DataSource;

            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
            {
                parameteFile.SaveFile("PB", ref tab, paramLength, ref filesuqence);
                // 修改页名称
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string aa = tab.TabPages[tab.SelectedIndex].Text;
                    // Removes everything from the first "*" to the end, so "a.pb*" becomes "a.pb".
                    aa = aa.Remove(aa.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = aa;
                }
            }
            else
            {
                string filepath = parameteFile.SaveAs("PB", ref tab, ref filesuqence, paramLength);
                // An empty path adds nothing, so the title below changes only when the page ends
                // up linked to a path.
                if (!filepath.Equals(string.Empty))
                {
                    try
                    {
                        // Add throws when the page name is already present, and the catch replaces
                        // the old path with the new one.
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, filepath);//添加
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, filepath);
                    }
                }

                if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                {
                    // The title becomes the bare file name, which also drops any "*".
                    FileInfo fi = new FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]);
                    tab.TabPages[tab.SelectedIndex].Text = fi.Name;
                }
            }
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PBNotChangeParam(ref dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }
        public void SaveAsFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile parameteFile = new ParametreFile();
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            // The page title is not changed here.
            parameteFile.SaveAs("PB", ref tab, ref filesuqence, paramLength);
            PBNotChangeParam(ref dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }
        public void CloseFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            // When the only open page is an untitled new file, there is nothing to close.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text.Contains("PB新文件"))
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件(No page need to close)", "PB关闭(close pb page)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unsaved edits and untitled pages both ask for confirmation, and "No" leaves the page
            // open.
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
            {
                if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(Current interface unsaved document, select 'yes' does not save the changes to the current operation, select 'No' to exit the current operation )", "PB关闭(Close pp page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("PB新文件"))
            {
                if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(Current interface unsaved document, select 'yes' does not save the changes to the current operation, select 'No' to exit the current operation )", "PB关闭(Close pp page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DataTable dt = (DataTable)dgv.DataSource;
            // The last page is never removed. It is unlinked from its file, retitled as a new file
            // and has its values reset, so the control always keeps one page.
            if (tab.TabPages.Count == 1)
            {
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                tab.TabPages[tab.SelectedIndex].Text = "PB新文件(new file)";

                // Column 3 holds messages and is read-only in the table, so it is unlocked for the
                // reset and locked again afterwards. Column 2 is set to "*" and column 3 back to
                // the input prompt, for every table row except the last.
                dt.Columns[3].ReadOnly = false;
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;

                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                }
                dt.Columns[3].ReadOnly = true;
            }
            else
            {
                // The page is unlinked from its file, then its grid is released. Clearing Tag
                // returns the grid to the pool that NewFile, OpenFile and ReadFromDriver search.
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                // 设置当前缓冲控件的属性
                dgv.Tag = null;
                dgv.Visible = false;
                dt.Columns[3].ReadOnly = false;
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                }
                dt.Columns[3].ReadOnly = true;
                // The grid is detached before its page is removed, so the same grid can be placed
                // on a later page.
                tab.TabPages[tab.SelectedIndex].Controls.Clear(); //清除控件
                tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);
            }
            // PB新文件默认参数:将PB5设置为只读；将PB5,PB127设置为灰色
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            // The rules are reapplied to whichever page is selected after the removal.
            PBNotChangeParam(ref dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }
        /// <summary>
        /// Reads paramLength values from the drive into a free grid and shows them on a new page.
        /// On failure, errorMessage gets the reason and false is returned without adding a page.
        /// </summary>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, Transmition.I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence, ref string errorMessage)
        {
            DataTableOperation dto = new DataTableOperation("PBConfig.xml");

            // The page limit is checked before the drive is read, so no transfer happens when six
            // pages are open.
            if (tab.TabPages.Count >= 6)
            {
                errorMessage = "文件打开过多，请关闭不需要的文档，再进行的操作!(Please close some page than execute the operation)";
                return false;
            }
            short[] pbData = new short[paramLength];
            // start names the first register, and readparam fills pbData with paramLength values
            // starting there.
            modbus.start = "pb0";
            if (!modbus.readparam(ref pbData))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            string tabName = "PB新读取参数(new file)";
            string tabContName = string.Empty;
            DataGridView dgv = null;
            for (int i = 6; i < 12; i++)
            {
                tabContName = "tabpage" + i.ToString();
                if (DgvSuqence[tabContName].Tag == null || DgvSuqence[tabContName].Tag.ToString() == "")
                {
                    tab.TabPages.Add(tabContName, tabName);
                    dgv = DgvSuqence[tabContName];
                    DataTable dt = (DataTable)dgv.DataSource;
                    //将数据写入DataGridView
                    for (int j = 0; j < pbData.Length; j++)
                    {
                        // Drive values go into column 2 and the message column 3 is cleared, with
                        // its read-only flag lifted around each write. The table needs at least
                        // paramLength rows.
                        dt.Rows[j][2] = pbData[j];
                        dt.Columns[3].ReadOnly = false;
                        dt.Rows[j][3] = string.Empty;
                        dt.Columns[3].ReadOnly = true;
                    }


                    tab.TabPages[tabContName].Controls.Add(dgv);
                    dgv.Tag = tabContName;
                    dgv.Visible = true;
                    dgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tabContName];//选择新建的tab 
                    break;
                }
            }
            // If no grid was free, the rules below still run on the selected page and true is
            // returned.
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PBNotChangeParam(ref dgv);
            dgv.Rows[paramLength].ReadOnly = true;
            return true;
        }
        /// <summary>
        /// Checks every grid value except PB5 and stops with an error when any are bad. It then
        /// writes all paramLength values starting at "pb0", with PB5 replaced by the drive's own
        /// value. temp_range holds an inclusive min and max per parameter: row i uses
        /// temp_range[2i] and temp_range[2i+1], so row 3 uses indexes 6 and 7.
        /// </summary>
        public bool WriteToDriver(int paramLength, ref TabControl tab, Transmition.I_Transmit modbus, ref string errrorMessage, int[] temp_range)
        {
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DataTable dt = (DataTable)dgv.DataSource;
            short[] pbData = new short[paramLength];
            ParametreFile pf = new ParametreFile();

            dt.Columns[3].ReadOnly = false;
            for (int i = 0; i < paramLength; i++)
            {
                // PB5 holds the drive's read-only value and is not range-checked.
                if (i == 5)
                    continue;
                //判断范围是否超出。
                int pbNum = 0;
                try
                {
                    pbNum = int.Parse(dgv[2, i].Value.ToString());
                }
                catch
                {
                    // A value that is not an integer is marked red and gets a message in column 3.
                    // Writing is refused below when ParametreFile.MisstakeNum returns non-zero for
                    // the table.
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "输入数据格式错误(Input data format error)";
                    continue;
                }

                if (pbNum < temp_range[i * 2] || pbNum > temp_range[i * 2 + 1])
                {
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "超出范围(Over flow)";
                }
            }
            dt.Columns[3].ReadOnly = true;

            //未出现错误，则把数据传给驱动器。
            if (pf.MisstakeNum(dt) != 0)
            {
                errrorMessage = "要写入的PB参数包含错误数据，请检查!(PB parameter contains the error data,please check)";
                return false;
            }
            for (int i = 0; i < pbData.Length; i++)
            {
                // Column 2 of rows 0 to paramLength-1 is converted to short for the transfer.
                pbData[i] = short.Parse(dt.Rows[i][2].ToString());
            }

            short[] pb5_value = new short[1];

            // Reads one register at "pb5" over an explicitly opened connection, which is closed on
            // both success and failure.
            modbus.Register = (ushort)1;
            modbus.start = "pb5";
            if (modbus.Open())//默认串口打开
            {
                if (!modbus.Transmit_Function(modbus.BuildMessage(new short[0], "r", 0), ref pb5_value, 0, true))
                {
                    errrorMessage = modbus.ModBusStatus;
                    modbus.Close();
                    return false;
                }
                modbus.Close();
            }
            else
            {
                errrorMessage = modbus.ModBusStatus;
                return false;
            }
            // The drive's PB5 replaces the grid's, so the write sends back the value the drive
            // already holds.
            if (pb5_value[0] != pbData[5])
                pbData[5] = pb5_value[0];

            modbus.start = "pb0";
            if (!modbus.writeparam(pbData))
            {
                errrorMessage = modbus.ModBusStatus;
                return false;
            }
            //判断PB5参数的值是否发生变化
            if (pbData[5] != short.Parse(dt.Rows[5][2].ToString()))
            {
                // Still a success: the message only tells the caller that the grid's PB5 differed
                // from the drive's and was not written.
                errrorMessage = "PB参数已更新，仅PB5参数为驱动器内部软件版本号，无法修改((The PB parameters have been updated, only the PB5 parameter is the internal software version number of the drive, and can not be modified))";
                return true;
            }
            return true;
        }
        // PB新文件默认参数:将PB5设置为只读；将PB5,PB127设置为灰色
        private void PBNotChangeParam(ref DataGridView dgv)
        {
            // Hides the listed rows, then grays and locks rows 5 and 127, so the grid must have at
            // least 128 rows.
            if (hiding_PBParam != null)
            {
                foreach (int i in hiding_PBParam)
                {
                    dgv.Rows[i].Visible = false;
                }
            }
            dgv.Rows[5].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[5].ReadOnly = true;

            dgv.Rows[127].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[127].ReadOnly = true;
        }
    }
}
