/*
 * Manages the PD parameter pages of a tab control. A fixed pool of DataGridViews, found in
 * DgvSuqence under the keys "tabpage36" to "tabpage41", is lent out to tab pages, and a grid
 * counts as free while its Tag is null (most methods also accept an empty Tag). New, open and
 * upload take a free grid, attach it to a new page and select it, while close hands the grid back
 * by clearing its Tag, or resets the last remaining page in place. File loading and saving go
 * through ParametreFile, and upload and download move paramLength values through the I_Transmit
 * object starting at "pd0", with filesuqence mapping a page name to its saved path. Apart from
 * WriteToDriver, each method that goes ahead finishes by applying PDNotChangeParam and locking row
 * paramLength on the selected page's grid.
 */
#region 使用的命名空间
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;using OSC_Function;using PP_Program;using Transmition;
#endregion
namespace Belvovan
{
    /// <summary>
    /// 处理PD单元的文件操作类
    /// </summary>
    public class PDFileOperation:IFileOperation
    {
        /// <summary>
        /// Holds row indexes of the PD grid that PDNotChangeParam hides; while it stays null no row
        /// is hidden.
        /// </summary>
        private int[] hiding_PDParam;//PD中隐藏的参数
        /// <summary>
        /// 隐藏的PD参数
        /// </summary>
        public int[] Hiding_PDparam
        {
            // Write-only: it can only be set from outside, and the value is read by
            // PDNotChangeParam.
            set { hiding_PDParam = value; }
        }
        #region 实现IFileOperation方法
        /// <summary>
        /// 新建PD文件
        /// </summary>
        /// <param name="paramLength">处理的参数长度</param>
        /// <param name="tab">选项卡</param>
        /// <param name="DgvSuqence">数据表列表，存储在选项卡中显示的数据表</param>
        public void NewFile(int paramLength,ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence)
        {
            string tabpagename = null;
            // Six pages is the cap, one for each pooled grid from tabpage36 to tabpage41.
            if (tab.TabPages.Count ==6)
                MessageBox.Show( "PD文件打开过多，请关闭不需要的文档，再进行操作！(Need to close some pages than execute the operation)", "PD文件(PD file)");
            else
            {
                // Takes the first grid in key order whose Tag is null; unlike the other methods,
                // an empty-string Tag does not count as free here.
                for (int i = 36; i < 42; i++)//判断要显示的DataGridView是否已显示
                {
                    tabpagename = "tabpage" + i.ToString();
                    if (DgvSuqence[tabpagename].Tag == null)
                    {
                        tab.TabPages.Add(tabpagename, "PD新建文件(new file)");
                        DataGridView dgv = DgvSuqence[tabpagename];
                        tab.TabPages[tabpagename].Controls.Add(dgv);
                        // Tagging the grid with its page name marks it as in use, so later scans
                        // skip it until CloseFile sets Tag back to null.
                        dgv.Tag = tabpagename;
                        dgv.Visible = true;
                        dgv.Dock = DockStyle.Fill;
                        tab.SelectedTab = tab.TabPages[tabpagename];
                       
                        break;
                    }
                }//找到没有被使用的DataGridView
                DataGridView dgv1;
                // The grid is read back from the selected page, which is the page just added when
                // a free grid was found.
                dgv1 = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                PDNotChangeParam(ref dgv1);
                // Rows 0 to paramLength-1 hold the parameter values, so this locks the row right
                // after them; for paramLength 128 that is row 128.
                dgv1.Rows[paramLength].ReadOnly = true;
               
            }
        }

        /// <summary>
        /// 打开PD文件
        /// </summary>
        /// <param name="paramLength">处理的参数长度</param>
        /// <param name="tab">PD文件的选项卡</param>
        /// <param name="DgvSuqence">数据表集合</param>
        /// <param name="filesuqence">已选项卡集合</param>
        public void OpenFile(int paramLength, ref TabControl tab, ref  Dictionary<string, DataGridView> DgvSuqence, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile argument = new ParametreFile();
            foreach (TabPage tabp in tab.TabPages)
            {
                // Titles "PD新建文件", "PD新文件" and "PD新读取参数" all contain "PD新", so the file is loaded
                // into an existing new, blank or uploaded page instead of taking another grid.
                if (tabp.Text.Contains("PD新"))
                {
                    tab.SelectedTab = tabp;
                    // Loading is handed to ParametreFile with this page's own pooled grid and the
                    // path map.
                    argument.OpenFile("PD", tab, DgvSuqence[tabp.Name], paramLength, ref filesuqence);
                    DataGridView dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                   PDNotChangeParam(ref dgvhelp);
                   dgvhelp.Rows[paramLength].ReadOnly = true;
                    // Returning here keeps the pool scan below from opening a second page.
                    return;
                }
            }
            // The page cap is only checked once no reusable page was found.
            if (tab.TabPages.Count == 6)
                MessageBox.Show("PD文件打开过多，请关闭不需要的文档，再进行操作！(Need to close some pages than execute the operation)", "PD文件打开过多(Too many open pages)");
            else
            {
                string tabpagename = null;
                for (int i = 36; i < 42; i++)
                {
                    tabpagename = "tabpage" + i.ToString();
                    // A grid is free when its Tag is null or empty.
                    if (DgvSuqence[tabpagename].Tag == null || DgvSuqence[tabpagename].Tag.ToString().Equals(string.Empty))
                    {
                        tab.TabPages.Add(tabpagename, "PD新文件(new file)");
                        DataGridView dgv = DgvSuqence[tabpagename];
                        tab.TabPages[tabpagename].Controls.Add(dgv);
                        dgv.Tag = tabpagename;
                        dgv.Visible = true;
                        dgv.Dock = DockStyle.Fill;
                        tab.SelectedTab = tab.TabPages[tabpagename];
                        // The new page is selected first, so the grid read back on the next line
                        // is this one.
                        argument.OpenFile("PD", tab, DgvSuqence[tabpagename],paramLength, ref filesuqence);
                        DataGridView dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                        PDNotChangeParam(ref dgvhelp);
                        dgvhelp.Rows[paramLength].ReadOnly = true;
                        
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// 保存PD文件
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <param name="filesuqence">已保存的文件集合</param>
        ///  <param name="paramLength">处理的参数长度</param>
        public void SaveFile(int paramLength,ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {

            ParametreFile argument = new ParametreFile();
            // The grid is the first control on the selected page, as placed there by NewFile,
            // OpenFile or ReadFromDriver.
            DataGridView dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable newcfgtable =(DataTable) dgvhelp.DataSource;
            // A page name already in filesuqence has a known path, so it is saved in place;
            // otherwise the user is asked for a path through SaveAs.
            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))//判断当前选项卡是否已经保存过，即文件名存在filesuqence键中
            {
                argument.SaveFile("PD", ref tab,paramLength, ref filesuqence);//重新保存文件
                //判断修该后的文件是否保存，存在“*”标志
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string helptabtext = tab.TabPages[tab.SelectedIndex].Text;
                    // Remove(IndexOf('*')) cuts from the first '*' to the end of the title, so
                    // "a.pd*" becomes "a.pd".
                    helptabtext = helptabtext.Remove(helptabtext.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = helptabtext;
                }
            }
            else 
            {

                // An empty returned path leaves filesuqence untouched.
                string filepath=  argument.SaveAs("PD", ref tab,ref filesuqence, paramLength);//获取保存路径
                if (!filepath.Equals(string.Empty))
                {
                    try
                    {
                        // Dictionary.Add throws when the key is already present, and the catch
                        // then replaces the old entry with the new path.
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, filepath);//保存当前文件所保存的路径
                    }
                    catch (Exception )
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);//移除原来的
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, filepath);//保存当前文件所保存的路径
                    }
                }

                // Renames the page to the saved file's name, which also drops any '*' mark; if no
                // path is stored, the title stays as it was.
                if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                {
                    System.IO.FileInfo filehelp = new System.IO.FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]);
                    tab.TabPages[tab.SelectedIndex].Text = filehelp.Name;//设置文件名（跟保存的文件名一样）
                }
              
            }
            // The grid is read again from the selected page before it is reformatted.
            dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            PDNotChangeParam(ref dgvhelp);
            dgvhelp.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// 另保存PD文件
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <param name="filesuqence">已保存的文件集合</param>
        ///  <param name="paramLength">处理的参数长度</param>
        public void SaveAsFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile argument = new ParametreFile();
            DataGridView dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            // The returned path is not used here, so the page title and filesuqence stay as SaveAs
            // leaves them.
            argument.SaveAs("PD", ref tab, ref filesuqence, paramLength);
            PDNotChangeParam(ref dgvhelp);
            dgvhelp.Rows[paramLength].ReadOnly = true;
           
        }

        /// <summary>
        /// 关闭PD文件
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <param name="filesuqence">已保存的文件集合</param>
        ///  <param name="paramLength">处理的参数长度</param>
        public void CloseFile(int paramLength, ref TabControl tab,  ref Dictionary<string, string> filesuqence)
        {
            // A lone page with the blank "PD新文件" title has nothing to close.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text.Contains("PD新文件"))
            {
                System.Windows.Forms.MessageBox.Show("当前界面中没有所需要关闭的文件！(No page need to close)", "PD关闭(close pd)",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                // A '*' in the title marks unsaved edits, and answering No cancels the close.
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    if (DialogResult.No == System.Windows.Forms.MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作", "PD关闭",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        return;

                }
                // A "PD新建文件" page has never been saved, so it gets the same confirmation.
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("PD新建文件"))
                {
                    if (DialogResult.No == System.Windows.Forms.MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page unsaved , select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "PD关闭(Close pd)",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        return;

                }

                DataGridView dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                DataTable newcfgtable =(DataTable) dgvhelp.DataSource;
                // The last remaining page is reset in place rather than removed, so one PD page
                // always stays open.
                if (tab.TabPages.Count == 1)
                {
                    filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                    tab.TabPages[tab.SelectedIndex].Text = "PD新文件(new file)";
                    // Column 3 is unlocked only while the loop writes its prompt text, then locked
                    // again.
                    newcfgtable.Columns[3].ReadOnly = false;
                    // The loop stops one short of the table's row count, so with 129 rows it
                    // resets rows 0 to 127 and leaves the last row alone.
                    for (int i = 0; i < newcfgtable.Rows.Count-1; i++)
                    {
                        dgvhelp.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                        dgvhelp.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        // Column 2 goes back to "*" and column 3 back to the input prompt, the
                        // state a blank page shows.
                        newcfgtable.Rows[i][2] = "*";
                        newcfgtable.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                    }
                    newcfgtable.Columns[3].ReadOnly = true;
                }

                else
                {
                    filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                    // Clearing Tag returns the grid to the pool so NewFile, OpenFile and
                    // ReadFromDriver can take it again.
                    dgvhelp.Tag = null;
                    dgvhelp.Visible = false;
                    newcfgtable.Columns[3].ReadOnly = false;
                    for (int i = 0; i < newcfgtable.Rows.Count-1; i++)
                    {
                        dgvhelp.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                        dgvhelp.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        newcfgtable.Rows[i][2] = "*";
                        newcfgtable.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                    }
                    newcfgtable.Columns[3].ReadOnly = true;
                    // The grid is detached before the page is removed, so it stays free for a
                    // later page.
                    tab.TabPages[tab.SelectedIndex].Controls.Clear();
                    tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);
                }
                // After removal the TabControl selects another page, and that page's grid is
                // reformatted.
                dgvhelp = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                PDNotChangeParam(ref dgvhelp);
                dgvhelp.Rows[paramLength].ReadOnly = true;
            }
        }

        /// <summary>
        /// 从下位机上载PD参数
        /// </summary>
        /// <param name="paramLength">处理的参数长度</param>
        /// <param name="tab">选项卡</param>
        /// <param name="modbus">通讯对象</param>
        /// <param name="DgvSuqence">数据表集合</param>
        /// <param name="errorMessage">错误消息</param>
        /// <returns>返回True表示上载成功，否则失败</returns>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence, ref string errorMessage )
        {
            DataTableOperation datatablehelp = new DataTableOperation("PDConfig.xml");
            // Uses >= 6 here, while the other methods compare with == 6.
            if (tab.TabPages.Count >= 6)
            {
                errorMessage = "文件打开过多，请关闭不需要的文档，再进行的操作!(Please close some page than execute the operation)";
                return false;
            }
           
            else
            {
                short[] PDparam = new short[paramLength];//用来存储128个PD参数（Display中有64各PD参数，CASE中也有64个PD参数，共128个PD参数）
                // readparam fills PDparam starting at the address named "pd0"; on failure the
                // message comes from ModBusStatus.
                modbus.start = "pd0";
                if (!modbus.readparam(ref PDparam))
                {
                    errorMessage = modbus.ModBusStatus;
                    return false;
                }
                else
                {
                    // This title contains "PD新", so a later OpenFile loads into this page instead
                    // of opening another one.
                    string tabPageName = "PD新读取参数(new file)";
                    string tabpagename = string.Empty;
                    DataGridView dgv = null;
                    for (int i = 36; i < 42; i++)//判断要显示的DataGridView是否已显示
                    {
                        tabpagename = "tabpage" + i.ToString();

                        // A grid is free when its Tag is null or empty.
                        if (DgvSuqence[tabpagename].Tag == null || DgvSuqence[tabpagename].Tag.ToString() == "")
                        {
                            tab.TabPages.Add(tabpagename, tabPageName);//新建选项卡
                            dgv = DgvSuqence[tabpagename];//获取数据表
                            DataTable dttemp = (DataTable)dgv.DataSource;
                            // Each value goes into column 2 and the row's column 3 note is
                            // cleared, with column 3 unlocked only for that one write.
                            for (int j = 0; j < PDparam.Length; j++)
                            {
                                dttemp.Rows[j][2] = PDparam[j];
                                dttemp.Columns[3].ReadOnly = false;
                                dttemp.Rows[j][3] = string.Empty;
                                dttemp.Columns[3].ReadOnly = true;

                            }
                            tab.TabPages[tabpagename].Controls.Add(dgv);//新建控件显示数据
                            dgv.Tag = tabpagename;
                            dgv.Visible = true;
                            dgv.Dock = DockStyle.Fill;
                           // Selecting the page makes the read-back below pick up this grid.
                           tab.SelectedTab = tab.TabPages[tabpagename];
                           break;//找到了要显示的DataGridView
                        }
                    }
                    dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                    PDNotChangeParam(ref dgv);
                    dgv.Rows[paramLength].ReadOnly = true;
                    return true;
                }
            }
        }


        /// <summary>
        /// 下载参数到下位机
        /// </summary>
        /// <param name="paramLength">处理的参数长度</param>
        /// <param name="tab">选项卡</param>
        /// <param name="modbus">通讯对象</param>
        /// <param name="errrorMessage">错误消息</param>
        /// <param name="PDdtop">PD参数表操作对象</param>
        /// <returns>返回True表示下载成功，否则失败</returns>
        public bool WriteToDriver(int paramLength, ref TabControl tab, I_Transmit modbus, ref string errrorMessage,DataTableOperation PDdtop)
        {
            // Validates and sends the grid on the selected page, reading values from its
            // DataTable.
            DataGridView selectpdgdv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable PDdatatable = (DataTable)selectpdgdv.DataSource;
            short[] PDparam=new short[paramLength];
            ParametreFile pfhelp = new ParametreFile();
            judge judge = new judge();
            // judge_version gives -1 when the version cannot be read and 1 when limits are read
            // from the driver; any other value uses PDdtop.Check_ParaValues instead.
            int i = judge.judge_version("最大最小值", ref modbus);
            if (i == -1)
            {
                errrorMessage = "读取软件版本号错误(Upload soft version error)!";
                return false;
            }
            // 256 shorts hold a minimum and maximum pair for each of 128 parameters.
            short[] judgevalue = new short[256];
            if (i == 1)
            {
                modbus.start = "PD参数的最大最小值";
                if (!modbus.readparam(ref judgevalue))
                {
                    errrorMessage = modbus.ModBusStatus;
                    return false;
                }
                
            }
             //判断要写入的参数有没有错误的
             PDdatatable.Columns[3].ReadOnly = false;
             // Checks a fixed 128 rows whatever paramLength is; a value that fails to parse is
             // marked and its range check is skipped.
             for (int j = 0; j < 128; j++)
             {
                 int helpvalue = 0;
                 try
                 {
                     // Cell column 2 holds the value and column 3 receives the error note shown to
                     // the user.
                     helpvalue = int.Parse(selectpdgdv[2, j].Value.ToString());
                 }
                 catch
                 {
                     selectpdgdv[2, j].Style.ForeColor = System.Drawing.Color.Red;
                     selectpdgdv[3, j].Value = "输入数据格式错误(Input data format error)";
                     continue;
                 }
                 if (i == 1)
                 {
                     // Limits come in pairs, so for j = 5 the bounds are judgevalue[10] as minimum
                     // and judgevalue[11] as maximum.
                     if(helpvalue<judgevalue[j*2] || helpvalue> judgevalue[j*2+1])
                     {
                         selectpdgdv[2, j].Style.ForeColor = System.Drawing.Color.Red;
                         selectpdgdv[3, j].Value = "超出范围(Over flow)";
                     }
                 }
                 else
                 {
                    // Without driver limits, the range for parameter j comes from the PDdtop
                    // configuration.
                    if( !PDdtop.Check_ParaValues(j,helpvalue))
                    {
                        selectpdgdv[2, j].Style.ForeColor = System.Drawing.Color.Red;
                        selectpdgdv[3, j].Value = "超出范围(Over flow)";
                    }
                 }
            }
             PDdatatable.Columns[3].ReadOnly = true;
             // A nonzero MisstakeNum on the table stops the download before anything is sent.
             if (pfhelp.MisstakeNum(PDdatatable) != 0)
             {
                 errrorMessage = "要写入的PD参数包含错误数据，请检查!(There are some mistakes on this page,please check)";
                 return false;
             }
             
             for (int k = 0; k < PDparam.Length; k++)
             {
                 // Values are parsed as short from column 2 of the DataTable for the write.
                 PDparam[k] = short.Parse(PDdatatable.Rows[k][2].ToString());
             }
             // The write starts at "pd0", the same address ReadFromDriver reads from.
             modbus.start = "pd0";
             if (!modbus.writeparam(PDparam))
             {

                    errrorMessage = modbus.ModBusStatus;
                    return false;
             }
             return true;

        }
        #endregion
        /// <summary>
        /// 设置PD界面中要隐藏的参数，和不可以更改参数的显示颜色
        /// </summary>
        /// <param name="dgv">要设置的数据表</param>
        private void PDNotChangeParam(ref DataGridView dgv)
        {
            // Each entry of hiding_PDParam is a grid row index, and the matching row is hidden.
            if (hiding_PDParam!=null)//隐藏PD中不需要显示的参数
            {
                foreach (int i in hiding_PDParam)
                {
                    dgv.Rows[i].Visible = false;
                }
            }
            // The last grid row is shaded light gray and made read-only, so it cannot be edited.
            dgv.Rows[dgv.Rows.Count-1].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;//标记不可编辑的行
            dgv.Rows[dgv.Rows.Count - 1].ReadOnly = true;//最后一行设置为只读
        }
    }
}
