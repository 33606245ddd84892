/*
 * Manages PA parameter documents in a tab control that holds at most six pages, each showing one
 * of six preallocated grids keyed "tabpage0" to "tabpage5". A grid's Tag holds its key while its
 * slot is in use and an empty string once CloseFile frees it, so the creating methods claim the
 * first grid with an empty Tag. File loading and saving go through ParametreFile, and drive
 * transfers go through I_Transmit starting at register name "pa0", so grid row i is parameter PAi.
 * Each public method, on its normal path, finishes by reapplying PANotChangeParam and locking row
 * paramLength on the selected grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Transmition;
using System.Drawing;
using System.Xml;

namespace Belvovan
{
    public class PAFileOperation:IFileOperation
    {
        /// <summary>
        /// Row indexes to hide in every PA grid; while null, no rows are hidden.
        /// </summary>
        private int[] hiding_PAParam;
        /// <summary>
        /// Write-only; the array reference is stored as given, so later changes made by the caller
        /// show up on the next refresh.
        /// </summary>
        public int[] Hiding_PAparam
        {
            set { hiding_PAParam = value; }
        }

        /// <summary>
        /// Rows greyed out and made read-only in every PA grid; rows 1, 2 and 59 are also the
        /// parameters WriteToDriver checks against the drive before writing.
        /// </summary>
        private int[] nochange_Param =
        {
            1,
            2,
            59,
            127
        };

        /// <summary>
        /// Refuses at six pages; otherwise attaches the first free grid to a new page titled as a
        /// new file, selects it and marks the slot as used by storing its key in Tag.
        /// </summary>
        public void NewFile(int paramLength, ref TabControl tab,ref Dictionary<string,DataGridView> DgvSuqence)
        {
            string myKey = null;
            if(tab.TabPages.Count==6)
            {
                MessageBox.Show("PA文件打开过多，请关闭不需要的文档，再进行操作((Please close some pages than execute the operation))！", "PA文件(PA file)",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            for (int i = 0; i < 6; i++)
            {
                myKey = "tabpage" + i.ToString();
                // Tag is compared through ToString, so a grid must carry a non-null Tag here;
                // CloseFile resets it to an empty string.
                if (DgvSuqence[myKey].Tag.ToString()=="")     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, "PA新建文件(new file)");
                    DataGridView newDgv = DgvSuqence[myKey];
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;
                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    break;
                }
            }
            // The grid is read back from the selected page, so the locking below acts on whichever
            // page is selected, the new one when a slot was found.
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PANotChangeParam(dgv);
            // Row index paramLength sits just past the parameter rows 0 to paramLength-1 and is
            // locked so nothing is entered there; the grid needs at least paramLength+1 rows.
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// A page whose title contains "PA新" still holds unsaved new or freshly read data; all
        /// three placeholder titles used here ("PA新建文件", "PA新文件", "PA新读取参数") contain it, so the
        /// file loads into the first such page instead of taking a new slot.
        /// </summary>
        public void OpenFile(int paramLength, ref TabControl tab, ref Dictionary<string,DataGridView> DgvSuqence, ref Dictionary<string , string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();
            foreach(TabPage item in tab.TabPages)
            {
                if(item.Text.Contains("PA新"))
                {
                    tab.SelectedTab = item;
                    // ParametreFile gets the page's own grid and the page-name-to-path map to work
                    // with.
                    pf.OpenFile("PA", tab, DgvSuqence[item.Name], paramLength,ref filesuqence);
                    DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    PANotChangeParam(dgv);
                    dgv.Rows[paramLength].ReadOnly = true;
                    return;
                }
            }

            //此处打开新文件
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PA文件打开过多，请关闭不需要的文档，再进行操作！((Please close some pages than execute the operation))",
                    "PA文件打开过多(Too many tabpages were opened)");
                return;
            }
            string myKey=string.Empty;
            for (int i = 0; i < 6; i++)
            {
                myKey = "tabpage" + i.ToString();
                // Unlike NewFile, this test also treats a null Tag as a free slot.
                if (DgvSuqence[myKey].Tag==null || DgvSuqence[myKey].Tag.ToString().Equals(string.Empty))     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, "PA新文件(new file)");
                    DataGridView newDgv = DgvSuqence[myKey];
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;
                   
                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    // Loading happens only after the grid is attached and its page selected.
                    pf.OpenFile("PA", tab, DgvSuqence[myKey], paramLength,ref filesuqence);
                    DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    PANotChangeParam(dgv);
                    dgv.Rows[paramLength].ReadOnly = true;
                    break;
                }
            }
        }

        /// <summary>
        /// A page name already in filesuqence has a known path and is saved in place, dropping the
        /// unsaved mark; otherwise the user picks a path through SaveAs and the page is retitled
        /// with the file name.
        /// </summary>
        public void SaveFile(int paramLength, ref TabControl tab,ref Dictionary<string,string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();

            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable dt = (DataTable)dgv.DataSource;

            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))   //当前文档是已经存盘过的文档
            {
                pf.SaveFile("PA", ref tab, paramLength, ref filesuqence);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string p = tab.TabPages[tab.SelectedIndex].Text;
                    // Cuts the title at the first '*', e.g. "abc*" becomes "abc".
                    p = p.Remove(p.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = p;
                }
            }
            else
            {
                string path = pf.SaveAs("PA", ref tab, ref filesuqence, paramLength);
                // An empty path leaves filesuqence unchanged.
                if (!path.Equals(string.Empty))
                {
                    // SaveAs receives filesuqence by ref and may already hold this key; then Add
                    // throws and the entry is replaced with the new path.
                    try
                    {
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }
                }

                // Runs even when no path came back, so a page that SaveAs itself recorded is still
                // retitled.
                if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                {
                    FileInfo fi = new FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]);
                    // FileInfo.Name drops the directory, e.g. "C:\data\a.pa" gives "a.pa".
                    tab.TabPages[tab.SelectedIndex].Text = fi.Name;
                }
            }

            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PANotChangeParam(dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// Always asks for a path; unlike SaveFile, neither the returned path nor the page title is
        /// handled here, and the locks are reapplied to the grid captured before the call.
        /// </summary>
        public void SaveAsFile(int paramLength, ref TabControl tab,ref Dictionary<string,string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            pf.SaveAs("PA", ref tab, ref filesuqence, paramLength);
            PANotChangeParam(dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// Closing the last remaining page keeps it and resets it to a blank placeholder, so this
        /// method never removes the last page; closing any other page frees its grid slot and
        /// removes the page.
        /// </summary>
        public void CloseFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            // Nothing to close when the only page is already the blank placeholder.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text.Contains("PA新文件"))
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件！(Nothing to close)", "PA关闭(Closing PA tabpage)", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))     //读取时用户做了改动，但是未存盘
            {
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page doesn't saved, select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "PA关闭(Closing PA page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            // A page created by NewFile has never been saved, so closing it also needs
            // confirmation.
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("PA新建文件"))
            {
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page doesn't saved, select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "PA关闭(Closing PA page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            //再读一次以消除新建文件参数显示红色的可能性
            DataTable dt = (DataTable)dgv.DataSource;

            if (tab.TabPages.Count == 1)
            {
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                tab.TabPages[tab.SelectedIndex].Text = "PA新文件(new file)";
                dt.Columns[3].ReadOnly = false;
                // Resets every row but the last: value column 2 becomes "*", note column 3 gets
                // the input hint, and colours go back to default; column 3 is unlocked only for
                // these writes.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                }
                dt.Columns[3].ReadOnly = true;
            }
            else
            {
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                // An empty Tag returns the grid to the free pool searched by NewFile, OpenFile and
                // ReadFromDriver.
                dgv.Tag = "";
                dgv.Visible = false;
                dt.Columns[3].ReadOnly = false;
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字(Please input the letter in half-width)";
                }
                dt.Columns[3].ReadOnly = true;
                // Detaches the grid from the page before the page is removed.
                tab.TabPages[tab.SelectedIndex].Controls.Clear();
                tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);
            }

            // After a removal another page is selected, and its grid gets the locks reapplied;
            // this needs at least one page left, which the single-page branch keeps.
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PANotChangeParam(dgv);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// PA参数从驱动器读取
        /// </summary>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">I_Trasmit接口</param>
        /// <param name="DgvSuqence">参数设定界面包含的TabPage中包含的DataGridView控件</param>
        /// <returns>读取成功返回true，反之返回false</returns>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence,ref string errorMessage)
        {
            // Fails before any transfer when all six pages are in use.
            DataTableOperation dato = new DataTableOperation("PAConfig.xml");
            if (tab.TabPages.Count >= 6)
            {
                errorMessage="文件打开过多，请关闭不需要的文档，再进行的操作(Please close some page than execute the operation)";
                return false;
            }

            short[] read ;
            read = new short[paramLength];

            

            // Reading starts at pa0 and fills paramLength values, so read[j] is parameter PAj.
            modbus.start = "pa0";
            if (!modbus.readparam(ref read))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            string newPaName = "PA新读取参数(new file)";
            string myKey = String.Empty;
            DataGridView newDgv = null;

            for (int i = 0; i < 6; i++)
            {
                myKey = "tabpage" + i.ToString();
                // Same free-slot test as NewFile.
                if (DgvSuqence[myKey].Tag.ToString() == "")     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, newPaName);
                    newDgv = DgvSuqence[myKey];
                    DataTable dt = (DataTable)newDgv.DataSource;
                    // Column 2 takes the drive value and the column 3 note is cleared; column 3 is
                    // otherwise read-only, so it is unlocked around each write.
                    for (int j = 0; j < read.Length; j++)
                    {
                        dt.Rows[j][2] = read[j];
                        dt.Columns[3].ReadOnly = false;
                        dt.Rows[j][3] = string.Empty;
                        dt.Columns[3].ReadOnly = true;
                    }
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;
                    
                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    break;
                }
            } 

            newDgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            PANotChangeParam(newDgv);
            newDgv.Rows[paramLength].ReadOnly = true;
            return true;
        }

        /// <summary>
        /// PA参数写入驱动器
        /// </summary>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">I_Trasmit接口</param>
        /// <param name="errrorMessage">错误信息</param>
        /// <returns>写入成功返回true，反之返回false</returns>
        public bool WriteToDriver(int paramLength, ref TabControl tab, I_Transmit modbus,ref string errrorMessage,int[] temp_range)
        {
            // Validates the selected grid, confirms changes to the drive's communication and motor
            // settings, then writes all paramLength values starting at pa0. Each short[2] receives
            // one register from PAParam1_2_59Read in element 0.
            short[] pa1 = new short[2];    //读取和改写的参数数量较少，因此使用数组代替DataTable
            short[] pa59 = new short[2];
            short[] pa2 = new short[2];
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable dt = (DataTable)dgv.DataSource;

            short[] write;
            write = new short[paramLength];

            ParametreFile pf = new ParametreFile();
            dt.Columns[3].ReadOnly = false;
            // temp_range holds a min/max pair per row: row i is checked against temp_range[2*i]
            // and temp_range[2*i+1], e.g. row 3 uses indexes 6 and 7. Bad cells turn red and get a
            // note in column 3, but the loop goes on so every error is marked in one pass.
            for (int i = 0; i < paramLength; i++)
            {
                int temp=0;
                try
                {
                    temp = int.Parse(dgv[2, i].Value.ToString());
                }
                catch
                {
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "输入数据格式错误(Input data format error)";
                    continue;
                }

                if ((temp < temp_range[i * 2]) ||
                    (temp > temp_range[i * 2 + 1]))
                {
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "超出范围(Over flow)";
                }
            }//End for
            dt.Columns[3].ReadOnly = true;

            // The write is refused if ParametreFile.MisstakeNum reports any error in the table.
            if (pf.MisstakeNum(dt) != 0)
            {
                errrorMessage = "要写入的PA参数包含错误数据，请检查!(The PA parameter contains the error to download,please check)";
                return false;
            }

            // False when the grid's PA51 address or PA52 baud rate differ from the settings the
            // link uses now, since writing them changes how the drive is reached.
            if (!this.PACommunicateParamCheck(modbus, dgv))     //当所要作的写操作会导致和驱动器通讯不正常时
            {
                //确定要继续吗？
                if (System.Windows.Forms.DialogResult.No==MessageBox.Show("PA51号参数，PA52号参数将被修改，这会导致通讯不能正常进行，请选择'确定'执行本次写操作，选择'取消'退出此次写操作(The PA51 and PA52 will be overwrited. This will lead to communication can not be normal )", "写操作(download)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return false;
            }

            // write[i] is parameter PAi, so write[1], write[2] and write[59] line up with PA1, PA2
            // and PA59 below.
            for (int i = 0; i < write.Length; i++)
            {
                write[i] = Int16.Parse(dt.Rows[i][2].ToString());
            }
            // The port is opened only around the three single reads and closed on both outcomes.
            modbus.Open();
            if (!PAParam1_2_59Read(modbus, ref pa1, ref pa2, ref pa59))
            {
                errrorMessage = "PA1号，PA2号，PA59号参数读取不成功(PA1,PA2 and PA59 upload unsuccess)";
                modbus.Close();
                return false;
            }
            modbus.Close();

            // A new PA1 or PA59 leads to a confirmation that names the motor matched by the
            // drive's current pair; No cancels the write.
            if (pa1[0] != write[1] || pa59[0] != write[59])
            {
                if (!this.FindMotorType(pa1[0], pa59[0]))
                {
                    return false;
                }
            }
            // PA2 is always sent back with the drive's own value, so whatever the grid holds for
            // it is not written.
            if (pa2[0] != write[2])
            {
                write[2] = pa2[0];
            }
            modbus.start = "pa0";
            if (!modbus.writeparam(write))
            {
                errrorMessage = modbus.ModBusStatus;
                return false;
            }
            // Compares the drive's PA2 with the grid, not with write[2]; a difference only sets a
            // note, and the result stays true.
            if (pa2[0] != Int16.Parse(dt.Rows[2][2].ToString()))
            {
                errrorMessage = "PA参数已更新，仅PA2参数为驱动器内部软件版本号，无法修改。(PA parameters have been updated,only pa2 can not be overwrited by the protect of the servo)";
                return true;
            }
            return true;

        }

        /// <summary>
        /// Hides the rows in hiding_PAParam, then greys and locks each row in nochange_Param. An
        /// index past the grid's rows throws, and the catch stops there, e.g. a grid with 100 rows
        /// gets rows 1, 2 and 59 locked but not 127.
        /// </summary>
        private void PANotChangeParam(DataGridView dgv)
        {
            if (hiding_PAParam != null)
            {
                foreach (int item in hiding_PAParam)
                {
                    dgv.Rows[item].Visible = false;
                }
            }
            foreach (int item in nochange_Param)
            {
                try
                {
                    dgv.Rows[item].DefaultCellStyle.BackColor = Color.LightGray;
                    dgv.Rows[item].ReadOnly = true;
                }catch
                {
                    return ;
                }
            }
        }

        /// <summary>
        /// Row 51 is the address and row 52 an index into Baut: 0 maps to 0, 1 to 9600, up to 5 for
        /// 115200, e.g. a row-52 value of 2 is compared as 19200. Returns true only when both match
        /// modbus.Address and modbus.BaudRate; row 52 must hold 0 to 5.
        /// </summary>
        private bool PACommunicateParamCheck(I_Transmit modbus,DataGridView dgv)
        {
            int[] Baut=new int[6];
            Baut[0]=0;
            Baut[1]=9600;
            Baut[2]=19200;
            Baut[3]=38400;
            Baut[4]=57600;
            Baut[5]=115200;

            short Address = short.Parse(dgv.Rows[51].Cells[2].Value.ToString());
            short BaudRate = short.Parse(dgv.Rows[52].Cells[2].Value.ToString());

            if (Address != modbus.Address || Baut[BaudRate] != modbus.BaudRate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取PA1，PA59和PA2的参数
        /// </summary>
        /// <param name="modbus"></param>
        /// <param name="Pa1">传出参数</param>
        /// <param name="Pa59">传出参数</param>
        /// <param name="Pa2">传出参数</param>
        /// <returns>成功结束true，失败结束false</returns>
        private bool PAParam1_2_59Read(I_Transmit modbus, ref short[] Pa1,ref short[] Pa2, ref short[] Pa59)
        {
            // Each read points start at one parameter, asks for a single register and sends a read
            // message with no data; the reply lands in element 0 of the passed array. Reads run
            // PA1, PA59, PA2 and stop at the first failed transfer; the caller opens and closes
            // the port.
            modbus.start = "pa1";
            modbus.Register = 1;
            byte[] read =modbus.BuildMessage(new short[0] {}, "r", 0);
            if (!modbus.Transmit_Function(read, ref Pa1, 0, true))
            {
                return false;
            }
            modbus.start = "pa59";
            modbus.Register = 1;
            read = modbus.BuildMessage(new short[0] {}, "r", 0);
            if (!modbus.Transmit_Function(read, ref Pa59, 0, true))
            {
                return false;
            }
            modbus.start = "pa2";
            modbus.Register = 1;
            read = modbus.BuildMessage(new short[0] {}, "r", 0);
            if (!modbus.Transmit_Function(read, ref Pa2, 0, true))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 当PA1和PA59不同是比较他们之间的匹配关系。
        /// </summary>
        private bool FindMotorType(int PA1 , int PA59)
        {
            // Looks in electricmotortype.xml in the application's base directory for the root
            // child named "matcher" plus PA1, then its child named "driver" plus PA59, whose
            // monitor attribute names the motor; e.g. PA1=3 and PA59=7 look for matcher3, then
            // driver7.
            string MonitorValue=string.Empty;
            string MatcherID = "matcher" + PA1.ToString();

            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the parser from loading external resources.
            doc.XmlResolver = null;
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            path += "electricmotortype.xml";
            doc.Load(path);
            XmlNode typeList = doc.DocumentElement.SelectSingleNode(MatcherID);
            if (typeList != null)
            {
                foreach (XmlNode item in typeList)
                {
                    if (item.Name == "driver" + PA59.ToString())
                    {
                        XmlElement xe = item as XmlElement;
                        MonitorValue = xe.GetAttribute("monitor");
                        break;
                    }
                }
            }
            
            string PA1Str="驱动器中(In servo)PA1="+PA1.ToString()+"。\n";
            string PA59Str="PA59="+PA59.ToString()+"。\n";
            string MonitorStr;
            // An empty value, from a missing node or attribute, becomes a no-match line in the
            // prompt.
            if (MonitorValue == string.Empty)
            {
                MonitorStr = "无对应电机型号(No driver)。\n";
            }
            else 
            {
                MonitorStr = "对应电机型号为(Match to the driver)："+MonitorValue + "。\n";
            }
            string Decision="要写入的数据与驱动器内的值不同，是否一定要改变驱动器的值？(The parameters you want to download are different from the servo)\n选择‘是’写入参数，选择‘否’取消该次写操作。(Select 'Yes' to download the parameters, select 'No' to cancel the download operation)";

            // The user's answer is the result: No returns false and cancels the write.
            if (System.Windows.Forms.DialogResult.No == MessageBox.Show(PA1Str + PA59Str + MonitorStr + Decision, "写操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return false;
            return true;
        }

    }//End   class PAFileOperation
}
