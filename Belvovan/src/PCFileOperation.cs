/*
 * Manages the PC parameter pages of a tab control. There are up to six pages, named "tabpage30" to
 * "tabpage35", and each one hosts a DataGridView taken from the caller's dictionary under the same
 * key. A grid whose Tag is null (or, in some searches, empty) is free. Taking a grid sets its Tag
 * to the page name, and closing a page resets the Tag to null, hides the grid and removes the
 * page. File reading and writing go through ParametreFile, and the filename dictionary, keyed by
 * page Name, records which pages have a path. Drive transfers go through I_Transmit with start set
 * to "pc0". Most operations end by locking rows 49 and paramLength of the selected grid.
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
    /// 对PC界面的文件进行打开，保存等基本操作
    /// </summary>
    public class PCFileOperation : IFileOperation
    {
        #region 基本的文件操作

        /// <summary>
        /// 创建新文件
        /// </summary>
        /// <param name="paramLength">Parameter number of the current page</param>
        /// <param name="tab">The tabControl of current page</param>
        /// <param name="DgvSuqence">The DataGridviews contained in the current page</param>
        public void NewFile(int paramLength,ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence)
        {
            string tpName = null;

            // Six is the number of grids the search below can draw from, so with six pages open
            // there is nothing left to add.
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PC文件打开过多，请关闭不需要的文档，再进行操作！(Need to close some pages than execute the operation)", "PC文件(PC file)");
                return;
            }
            //Add
            for (int i = 30; i < (30 + 6); i++)//30--36：该界面上共6个DataGridview
            {
                tpName = "tabpage" + i.ToString();
                // The first grid in order 30 to 35 whose Tag is null is used. For example, with
                // tabpage30 and tabpage31 taken, the new page is tabpage32.
                if (DgvSuqence[tpName].Tag == null)
                {
                    // TabPages.Add(key, text) sets the page's Name to tpName. Later code uses that
                    // Name to find the grid in DgvSuqence and the path in the filename dictionary.
                    tab.TabPages.Add(tpName, "PC新建文件(new file)");
                    //外部的dgv控件
                    DataGridView dataGridView = DgvSuqence[tpName];

                    //外部的dgv通过tabpage^.Controls.Add()添加到TabControl里面的tabpage中
                    tab.TabPages[tpName].Controls.Add(dataGridView);

                    // A set Tag marks the grid as taken, so the next search skips it. CloseFile
                    // puts it back to null.
                    dataGridView.Tag = tpName; //将dataGridView可区分出来G
                    dataGridView.Visible = true;
                    dataGridView.Dock = DockStyle.Fill;

                    tab.SelectedTab = tab.TabPages[tpName];
                    break;
                }
            }

            // The grid is fetched as Controls[0] of the selected page, so every page must hold its
            // grid as its first control.
            DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PCNotChangeParam(ref dg);
            // Parameters occupy rows 0 to paramLength-1, so this locks the row just past them. The
            // grid must therefore have at least paramLength+1 rows.
            dg.Rows[paramLength].ReadOnly = true;

        }

        /// <summary>
        /// 打开单个文件
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="DgvSuqence">dataGridView集合</param>
        /// <param name="filesuqence">文件名集合</param>
        public void OpenFile(int paramLength,ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence, ref Dictionary<string, string> filesuqence)
        {
            
            foreach (TabPage tp in tab.TabPages)
            {
                // An existing blank page, whose title contains "PC新", is reused for the file
                // before any new tab is made, so opening never adds a tab while a blank one
                // exists. This also matches the read-from-drive title "PC新读取参数", so a page of
                // values read from the drive can be overwritten, unless it carries "*" (edited).
                if (tp.Text.Contains("PC新") && !tp.Text.Contains("*"))
                {
                    
                    // Selecting the page first makes the Controls[0] lookup below find this page's
                    // grid.
                    tab.SelectedTab = tp;
                    DataGridView dgv = DgvSuqence[tp.Name];
                    ParametreFile pf = new ParametreFile();
                    // The filename dictionary is passed by reference, so the path loaded for this
                    // page can be recorded in it.
                    pf.OpenFile("PC", tab, dgv, paramLength, ref filesuqence);
                    DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    PCNotChangeParam(ref dg);
                    dg.Rows[paramLength].ReadOnly = true;
                    // Returning here keeps a reused page from also causing a new tab to be added.
                    return;
                }
            }
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("Pc文件打开过多，请关闭不需要的文档，再进行操作！((Need to close some pages than execute the operation))", "Pc文件打开过多(Too many open pages)");
                return;
            }

            string tpName = null;

            for (int i = 30; i < (30 + 6); i++)
            {
                tpName = "tabpage" + i.ToString();
                // In this search an empty-string Tag counts as free as well as a null one.
                if (DgvSuqence[tpName].Tag == null || DgvSuqence[tpName].Tag.ToString().Equals(string.Empty))
                {
                    tab.TabPages.Add(tpName, "PC新文件(new file)");
                    //外部的dgv控件
                    DataGridView dataGridView = DgvSuqence[tpName];

                    //外部的dgv通过tabpage^.Controls.Add()添加到TabControl里面的tabpage中
                    tab.TabPages[tpName].Controls.Add(dataGridView);

                    dataGridView.Tag = tpName; //将dataGridView可区分出来
                    dataGridView.Visible = true;
                    dataGridView.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tpName];
                    ParametreFile pf = new ParametreFile();
                    pf.OpenFile("PC", tab, dataGridView, paramLength, ref filesuqence);
                    DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    PCNotChangeParam(ref dg);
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
            DataGridView dvg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DataTable dt = (DataTable)(dvg.DataSource);

            // A page whose Name is already a key has a path and is saved in place. Any other page
            // goes through Save As.
            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
            {
                pf.SaveFile("PC", ref tab, paramLength, ref filesuqence);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string txt = tab.TabPages[tab.SelectedIndex].Text;
                    // Remove(IndexOf('*')) drops the '*' and everything after it. For example,
                    // "a.par*" becomes "a.par", which clears the unsaved mark.
                    txt = txt.Remove(txt.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = txt;
                }
            }
            else
            {
                string path = pf.SaveAs("PC", ref tab, ref filesuqence, paramLength);
                // An empty returned path adds nothing to the dictionary here.
                if (!path.Equals(string.Empty))
                {
                    try
                    {
                        // Dictionary.Add throws when the key already exists. The catch then
                        // removes the old entry and adds the new one, so the page ends up mapped
                        // to the returned path either way.
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }

                }
                if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                {
                    // FileInfo.Name is the file name without its directory, so the tab shows, for
                    // example, "a.par" with no '*' rather than the full path.
                    FileInfo f = new FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]);
                    tab.TabPages[tab.SelectedIndex].Text = f.Name;
                }

            }

            DataGridView dg = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PCNotChangeParam(ref dg);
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
            // The returned path is discarded here. Any change to the title or the dictionary is
            // left to ParametreFile.SaveAs through its by-ref arguments.
            pf.SaveAs("PC", ref tab, ref filesuqence, paramLength);
            PCNotChangeParam(ref dg);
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
            //和从新建中新建的做方式一样，关闭文件之后是新建那选项卡然后清零显示当前参数显示窗口
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text.Contains("PC新文件"))
            {
                // A lone page titled as a new file is the minimum state, so there is nothing to
                // close.
                MessageBox.Show("当前界面中没有所需要关闭的文件！(No page need to close)", "PC关闭(close pc page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // A '*' in the title marks unsaved edits. Answering No to the prompt cancels the
                // close.
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page unsaved , select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "PC关闭(Close pc page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }

                }
                // A page still titled as a new file gets the same confirmation, because it has no
                // saved file behind it.
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("PC新文件"))
                {
                    if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page unsaved , select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "PC关闭(Close pc page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }
                }
                DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                DataTable dt = (DataTable)(dgv.DataSource);

                // The last page is never removed; it is reset in place into a blank new-file page.
                // When other pages remain, this one is removed and its grid freed.
                if (tab.TabPages.Count == 1)
                {
                    filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name); //移除打开文件中对应的键值对
                    tab.TabPages[tab.SelectedIndex].Text = "PC新文件(new file)";
                    // Column 3 is read-only outside these writes, so it is unlocked only for the
                    // reset loop and relocked after it.
                    dt.Columns[3].ReadOnly = false;
                    // The loop stops one short of Rows.Count, so the final row keeps its values.
                    // Every other row gets default colours, '*' in column 2 and the input hint in
                    // column 3.
                    for (int i = 0; i < dt.Rows.Count - 1; i++)
                    {
                        dgv.Rows[i].DefaultCellStyle.BackColor = Color.Empty; //修改面板的属性为新建文件属性
                        dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                        dt.Rows[i][2] = "*"; //修改dataGridview参数显示windows
                        dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                    }
                    dt.Columns[3].ReadOnly = true;
                }
                else
                {
                    filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                    // Resetting Tag to null makes this grid free for the next NewFile, OpenFile or
                    // ReadFromDriver search.
                    dgv.Tag = null; //重置显示的值
                    dgv.Visible = false;
                    dt.Columns[3].ReadOnly = false;
                    for (int i = 0; i < dt.Rows.Count - 1; i++)
                    {
                        dgv.Rows[i].DefaultCellStyle.BackColor = Color.Empty; //修改面板的属性为新建文件属性
                        dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                        dt.Rows[i][2] = "*";
                        dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                    }
                    dt.Columns[3].ReadOnly = true;
                    // Clearing the page's controls detaches the grid before the page goes, so the
                    // grid stays in DgvSuqence for reuse.
                    tab.TabPages[tab.SelectedIndex].Controls.Clear(); //清楚面板上的子控件
                    tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]); //当前选项卡下移除selectT
                }
                // After the removal, the tab control's selected page is a remaining one, and its
                // grid is the one relocked here. With a single page, it is the page just reset.
                dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                PCNotChangeParam(ref dgv);
                dgv.Rows[paramLength].ReadOnly = true;
            }
        }
        #endregion

        #region 扩展的文件操作
        /// <summary>
        /// 从驱动器读参数到界面
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">Modbus通讯基类</param>
        /// <param name="DgvSuqence">DataGridView构建的字典类型集合</param>
        /// <param name="errorMessage">错误信息返回值</param>
        /// <returns>操作结果</returns>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence, ref string errorMessage)
        {
            DataTableOperation dtOpr = new DataTableOperation("PCConfig.xml");

            // This limit is reported through errorMessage and a false result rather than a message
            // box, and the test is >= 6.
            if (tab.TabPages.Count >= 6)
            {
                errorMessage = "文件打开过多，请关闭不需要的文档，再进行的操作!(Please close some page than execute the operation)";
                return false;
            }

            // The buffer holds one Int16 per parameter, and readparam fills it in place through
            // ref.
            Int16[] ReadParam = new Int16[paramLength];
            // WriteToDriver sets the same start value before writing.
            modbus.start = "pc0";
            // On failure the Modbus status becomes the error and the method returns before any
            // page is added, so the tabs are left unchanged.
            if (!modbus.readparam(ref ReadParam))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            string newTitle = "PC新读取参数(new file)";
            string tpName = string.Empty;
            DataGridView dataGridView = null;
            for (int i = 30; i < (30 + 6); i++)
            {
                tpName = "tabpage" + i.ToString();
                if (DgvSuqence[tpName].Tag == null || DgvSuqence[tpName].Tag.ToString() == "")
                {
                    tab.TabPages.Add(tpName, newTitle);
                    //外部的dgv控件
                    dataGridView = DgvSuqence[tpName];
                    DataTable dtSelf = (DataTable)dataGridView.DataSource;

                    // Parameter j goes to column 2 of row j. Column 3 is cleared for each row,
                    // with the column unlocked only around that single write.
                    for (int j = 0; j < ReadParam.Length; j++)
                    {
                        dtSelf.Rows[j][2] = ReadParam[j];
                        dtSelf.Columns[3].ReadOnly = false;
                        dtSelf.Rows[j][3] = string.Empty;
                        dtSelf.Columns[3].ReadOnly = true;
                    }

                    //外部的dgv通过tabpage^.Controls.Add()添加到TabControl里面的tabpage中
                    tab.TabPages[tpName].Controls.Add(dataGridView);

                    dataGridView.Tag = tpName; //将dataGridView可区分出来G
                    dataGridView.Visible = true;
                    dataGridView.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tpName];
                    break;
                }
            }
            // As in the other methods, the grid is taken from the selected page, which the loop
            // has just switched to.
            dataGridView = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PCNotChangeParam(ref dataGridView);
            dataGridView.Rows[paramLength].ReadOnly = true;
            return true;
        }

        /// <summary>
        /// 从界面写参数到驱动器
        /// </summary>
        /// <param name="paramLength">参数个数</param>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">Modbus通讯基类</param>
        /// <param name="errrorMessage">错误信息返回值</param>
        /// <returns>操作结果</returns>
        public bool WriteToDriver(int paramLength, ref TabControl tab, I_Transmit modbus, ref string errrorMessage, int[] temp_range)
        {
            // The write uses whatever page is selected, whether it came from a file, a new page or
            // the drive.
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            DataTable dt = (DataTable)(dgv.DataSource);
            Int16[] BufferParam = new Int16[paramLength];

            //写之前检查缓冲区
            ParametreFile pfile = new ParametreFile();
            // Column 3 stays writable through the whole check loop so that error text can be
            // stored in it.
            dt.Columns[3].ReadOnly = false;
            for (int i = 0; i < paramLength; i++)//检查数据的合理性
            {
                int tempToInt;
                // A cell that fails int.Parse, or whose null Value throws in ToString, is marked
                // red with a format message. It is then skipped, so the range test never sees it.
                try { tempToInt = int.Parse(dgv[2, i].Value.ToString()); }
                catch
                {
                    dgv[2, i].Style.ForeColor = System.Drawing.Color.Red;
                    dt.Rows[i][3] = "输入数据格式错误(Input data format error)";
                    continue;
                }
                // temp_range holds a minimum and maximum for each parameter at 2i and 2i+1, so it
                // needs at least 2*paramLength entries. For example, for i=3 with temp_range[6]=0
                // and temp_range[7]=100, a value of 150 is marked out of range.
                if (tempToInt < temp_range[i * 2] || tempToInt > temp_range[i * 2 + 1])
                {
                    dgv[2, i].Style.ForeColor = System.Drawing.Color.Red;
                    dt.Rows[i][3] = "超出范围(Over flow)";
                }
            }

            dt.Columns[3].ReadOnly = true;
            // A nonzero result from ParametreFile.MisstakeNum on the table stops the write before
            // anything is sent to the drive.
            if (pfile.MisstakeNum(dt) != 0)
            {
                errrorMessage = "要写入的Pc参数包含错误数据，请检查!(There are some mistakes on this page,please check)";
                return false;
            }
            //检查合理性完毕 准备写驱动器
            for (int i = 0; i < BufferParam.Length; i++)
            {
                // Values are read from the table rather than the grid and parsed as Int16 to fill
                // the register buffer.
                BufferParam[i] = Int16.Parse(dt.Rows[i][2].ToString());
            }

            modbus.start = "pc0";
            // A failed write returns the Modbus status as the error message.
            if (!modbus.writeparam(BufferParam))
            {
                errrorMessage = modbus.ModBusStatus;
                return false;
            }
            return true;
        }
        #endregion

        #region 针对PC某些参数不可改动
        private void PCNotChangeParam(ref DataGridView dgv)
        {
            // Row 49 is addressed by fixed index, so every grid passed here must have at least 50
            // rows. Greying it shows the user that the value cannot be edited.
            dgv.Rows[49].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[49].ReadOnly = true; //只能读，不可改写
        }

        #endregion
    }
}
