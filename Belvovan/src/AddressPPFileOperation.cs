/*
 * Manages PP program tabs in a TabControl. Each tab holds two DataGridViews: the first for the 16
 * interrupt entries, the second for program word pairs. filesuqence maps a tab's Name to the file
 * it was saved to. OpenFile, SaveFile and SaveAsFile create or reuse the tab and pass the file
 * work to ParametreFile; ReadFromDrive reads both areas over the Transmition.I_Transmit link into
 * a new tab. INTPPFromDgv turns the selected tab's grids back into short arrays, so it relies on
 * the control order set when the tab was built: interrupt grid at Controls[0], program grid at
 * Controls[1].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Belvovan
{
    public class AddressPPFileOperation
    {
        public void NewFile()
        {
                MessageBox.Show("PP程序源代码未实现该功能！(No function)", "PP程序源代码(PP source file)", MessageBoxButtons.OK, MessageBoxIcon.Information);            
        }

        public void OpenFile
            (ref TabControl tab, ref Dictionary<string, string> filesuqence,
            ref string text1, ref string text2, ref string text3, ref string v)
        {
            // bb stays true only when no tab already has the blank new-file title; an existing
            // blank tab is reused, so a second one is never opened.
            bool bb = true;
            foreach (TabPage tp in tab.TabPages)
            {
                if (tp.Text.Equals("PP程序源代码新文件(new file)"))
                {
                    tab.SelectedTab = tp;
                    bb = false;
                    break;
                }
            }
            if (bb)
            {
                TabPage tabpage = new TabPage();//创建选项卡
                // Tab names are keyed into filesuqence and pp, so each new tab takes the first of
                // tabpage24..tabpage29 that no open tab uses.
                tabpage.Name = UniqueTabName(tab);
                tabpage.Text = "PP程序源代码新文件(new file)";
                tab.TabPages.Add(tabpage);
                // The grids are added in this order because CloseFile and INTPPFromDgv cast
                // Controls[0] and Controls[1] to DataGridView and treat the first as the interrupt
                // grid.
                DataGridView dgvPPInt = new DataGridView();
                DataGridView dgvPP = new DataGridView();
                DataGridViewSetting dgvsetting = new DataGridViewSetting();
                dgvsetting.INTPPdgvSetting(ref dgvPPInt, ref dgvPP);
                tabpage.Controls.Add(dgvPPInt);
                tabpage.Controls.Add(dgvPP);
                tab.SelectedTab = tabpage;

            }
            ParametreFile parametreFile = new ParametreFile();
            // Runs whether the tab was found or just created, and always after it has become the
            // selected tab; the four text values are passed by reference so the callee can replace
            // them.
            parametreFile.INTPPOpenFile("INTAndPPValue", ref tab, ref filesuqence, ref text1, ref text2, ref text3, ref v);
        }

        public void SaveFile
            (ref TabControl tab, ref Dictionary<string, string> filesuqence,
            string text1, string text2,string text3,string v)
        {           
            ParametreFile parametreFile = new ParametreFile();
            // A tab whose Name already maps to a path is written back to that path. Any other tab
            // goes through save-as, which returns the chosen file name or an empty string.
            if (filesuqence.ContainsKey(tab.SelectedTab.Name))
            {
                parametreFile.INTPPSaveFile(ref tab, ref filesuqence, text1, text2, text3,v);
            }
            else
            {
                string filename = parametreFile.INTPPSaveAsFile("INTAndPP", ref tab, ref filesuqence, text1, text2, text3,v);
                if (!filename.Equals( string.Empty))
                {
                    try
                    {
                        // Dictionary.Add throws on a duplicate key, so a stale entry for this tab
                        // is removed and the new path added again, leaving one path per tab Name.
                        filesuqence.Add(tab.SelectedTab.Name, filename);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.SelectedTab.Name);
                        filesuqence.Add(tab.SelectedTab.Name, filename);
                    }
                    if (filesuqence.ContainsKey(tab.SelectedTab.Name))
                    {
                        FileInfo fi = new FileInfo(filesuqence[tab.SelectedTab.Name]);
                        // The tab title becomes the file name without its folder, so a path ending
                        // in prog1.pp shows as prog1.pp.
                        tab.SelectedTab.Text = fi.Name;
                    }
                }
            }
        }

        public void SaveAsFile
            (ref TabControl tab, ref Dictionary<string, string> filesuqence,
                string text1, string text2,string text3,string v)
        {            
            ParametreFile parametreFile = new ParametreFile();
            // The returned file name is not used here, so this method itself changes neither the
            // tab title nor filesuqence, unlike the save-as branch of SaveFile.
            parametreFile.INTPPSaveAsFile("INTAndPPValue", ref tab, ref filesuqence,text1,text2,text3,v);
        }

        public void CloseFile
            (ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            // A lone tab still carrying the blank new-file title counts as nothing to close, so
            // only a warning is shown.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text == "PP程序源代码新文件(new file)")
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件！(No pages need to close)", "PP程序源代码新文件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (filesuqence.ContainsKey(tab.SelectedTab.Name)) { filesuqence.Remove(tab.SelectedTab.Name); }

                DataGridView tempDgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
                DataGridView tempDgv2 = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[1];
                // Rows are cleared from both grids before the tab is removed or kept.
                tempDgv.Rows.Clear();
                tempDgv2.Rows.Clear();
                if (tab.TabPages.Count >1 )
                {
                    tab.TabPages.Remove(tab.SelectedTab);
                    tab.SelectedTab.Controls.Remove(tempDgv);
                    tab.SelectedTab.Controls.Remove(tempDgv2);
                }
                else
                {
                    // The last tab is never removed. Renaming it back to the blank title lets
                    // OpenFile find and reuse it, and makes the next CloseFile show the warning
                    // instead.
                    tab.SelectedTab.Text = "PP程序源代码新文件(new file)";
                }                
            }
        }

        public void CompareFile()
        {

        }

        /// <summary>
        /// 从驱动器中读取int ,pp的参数
        /// </summary>
        public void ReadFromDrive
            (ref TabControl tab, Transmition.I_Transmit modbus,
             ref string text1, ref string text2,ref string text3, ref string v)
        {
            // The program is read as 704 words and the interrupt table as 17. Both reads must
            // succeed before any tab is touched; a failure shows the transport's ModBusStatus and
            // returns.
            short[] PPInt = new short[17];
            short[] ppOrder = new short[704];
            modbus.start = "数控指令程序0";
            if (!modbus.readparam(ref ppOrder))
            {
                MessageBox.Show(modbus.ModBusStatus, "从驱动器中读取PP程序参数(Upload PP program from servo)",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            modbus.start = "中断入口地址表(PP功能16级中断)";
            if (!modbus.readparam(ref PPInt))
            {
                MessageBox.Show(modbus.ModBusStatus, "从驱动器中读取PP程序参数(Upload PP program from servo)",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            /*********************以下是直接从驱动器读取出来的结果数据**************************/
            int tabpagecount = 0;//计算选项卡的数目
            // Counts the tabs whose title already contains the read-file title, and this count
            // becomes the new title's suffix: the first read is numbered 0, the next 1, and so on.
            foreach (TabPage tabpage in tab.TabPages)
            {
                if (tabpage.Text.Contains("PP程序源代码新读取文件(new file)"))
                {
                    tabpagecount++;
                }
            }
            //读出控制字
            text1 = ppOrder[700].ToString();
            // With the line above, words 700 to 703 of the program block go back to the caller as
            // decimal strings through the ref parameters; SetPPInDgv leaves these four words out
            // of the grid.
            text2 = ppOrder[701].ToString();
            text3 = ppOrder[702].ToString();
            v = ppOrder[703].ToString();
            TabPage tp = new TabPage();//创建选项卡
            tp.Name = UniqueTabName(tab);
            tp.Text = "PP程序源代码新读取文件(new file)" + tabpagecount.ToString();
            tab.TabPages.Add(tp);
            DataGridView dgvPPInt = new DataGridView();
            DataGridView dgvPpOrder = new DataGridView();
            DataGridViewSetting dgvsetting = new DataGridViewSetting();
            dgvsetting.INTPPdgvSetting(ref dgvPPInt, ref dgvPpOrder);
            tp.Controls.Add(dgvPPInt);
            tp.Controls.Add(dgvPpOrder);
            tab.SelectedTab = tp;
            // Only the first 16 of the 17 interrupt words are shown, and the program grid gets 350
            // rows built from words 0 to 699.
            this.SetINTInDgv(PPInt, ref dgvPPInt);
            this.SetPPInDgv(ppOrder,ref dgvPpOrder);            
            MessageBox.Show("从驱动器读取数据成功(Upload successfully)！", "从驱动器读取(Upload)",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the decimal columns back from the selected tab: cell 2 of each of the 16 interrupt
        /// rows into INTvalue[0..15], and cells 2 and 3 of program row i into PPvalue[2i] and
        /// PPvalue[2i+1]. Every such cell must hold a whole number in short range, or short.Parse
        /// throws. Array entries with no grid cell, such as INTvalue[16], keep their old values.
        /// </summary>
        public void INTPPFromDgv(ref TabControl tab,
            ref short[] INTvalue, ref short[] PPvalue)
        {
            DataGridView tempDgvINT = (DataGridView)tab.SelectedTab.Controls[0];
            DataGridView tempDgvPP = (DataGridView)tab.SelectedTab.Controls[1];
            //PPINT
            for (int i = 0; i < 16; i++)
            {
                INTvalue[i] = short.Parse(tempDgvINT.Rows[i].Cells[2].Value.ToString());
            }
            //Order
            for (int i = 0; i < tempDgvPP.Rows.Count; i++)
            {
                PPvalue[i * 2] = short.Parse(tempDgvPP.Rows[i].Cells[2].Value.ToString());
                PPvalue[i * 2 + 1] = short.Parse(tempDgvPP.Rows[i].Cells[3].Value.ToString());
            }
        }

        /// <summary>
        /// Appended to each version-read failure message as a list of link and setting checks.
        /// </summary>
        string error_code = "\n错误处理方法(Error handle method)\n1.驱动器的PA51号参数与对应软件的驱动器地址是否匹配(Check the pa51 to make sure whether it is match to the servo )\n"
                           + "2驱动器的PA52参数与软件的波特率是否匹配(Check the pa52 to make sure if it is match to the servo)\n"
                           + "3请检查驱动器和PC是否正常连接(Check the PC port to make sure if it is work well)\n"
                           + "4请更换通讯线(Change the Rs485 wireline )\n"
                           + "5请更换驱动器(Change the servo)";

        //检查驱动器的版本号
        //<3360版本号（PC104多轴01-03-08-15）没有PP功能
        public bool ReadVersion(ref int Version, Transmition.I_Transmit modbus)
        {
            // Returns false only when a transfer fails, after showing a message. Otherwise Version
            // is set to 0 for a drive version below 3360, or to the word read from DP-rES.
            short[] paraversion = new short[1] { 0 };
            modbus.start = "pa2";//驱动器版本号是第3地址（偏移地址2），范围：0~32767
            if (!modbus.readparam(ref paraversion))
            {
                MessageBox.Show("上载PP版本号不成功(Can not upload pp version)\n" + error_code,
                  "上载错误[Fail to upload]", MessageBoxButtons.OK);
                return false;
            }
            // A version of exactly 3360 takes the else branch along with higher ones.
            if (paraversion[0] < 3360)//3360版本号（PC104多轴01-03-08-15）没有PP功能
            {
                Version = 0;
                return true;
            }
            else //大于3360
            {
                modbus.start = "pa123";//读PP版本号
                // pa123 is written first and DP-rES read second. A failure at either step returns
                // false and leaves Version at its prior value.
                if (!modbus.writeparam(new short[1] { 3 }))
                {
                    MessageBox.Show("上载PP版本号不成功(Can not upload pp version)"+ error_code,
                  "上载错误[Fail to upload]", MessageBoxButtons.OK);
                    return false;
                }
                short[] paraRES = new short[1];//读PP版本号
                modbus.start = "DP-rES";
                if (!modbus.readparam(ref paraRES))
                {
                    MessageBox.Show("上载PP版本号不成功(Can not upload pp version)"+ error_code,
                  "上载错误[Fail to upload]", MessageBoxButtons.OK);
                    return false;
                }
                Version = paraRES[0];
            }
            return true;
        }

        private string UniqueTabName(TabControl tab)
        {
            // Form1 refuses a seventh tab, so one of tabpage24..tabpage29 (the pp keys) is free.
            int n = 24;
            // Example: with tabpage24 and tabpage25 open, n climbs to 26 and tabpage26 is
            // returned.
            while (tab.TabPages.ContainsKey("tabpage" + n.ToString()))
            {
                n++;
            }
            return "tabpage" + n.ToString();
        }

        private void SetINTInDgv(short[] INTvalue, ref DataGridView dgv)
        {
            // INT中断
            for (int i = 0; i < 16; i++)
            {
                // Each row holds the label INT0..INT15, the value in binary and the value in
                // decimal. Convert.ToString with base 2 gives 16 digits for a negative short, so
                // -1 shows as sixteen 1s, while 5 shows as 101.
                object[] tempObjInt = { "INT" + i.ToString() ,
                            Convert.ToString(INTvalue[i],2),INTvalue[i] };
                dgv.Rows.Add(tempObjInt);
            }
        }


        private void SetPPInDgv(short[] PPvalue,ref DataGridView dgv)
        {
            // The last four words are left out, so a 704-word array gives (704-4)/2 = 350 rows.
            // Row i holds words 2i and 2i+1, first in binary and then in decimal; INTPPFromDgv
            // reads the decimal columns back.
            for (int i = 0; i < (PPvalue.Length - 4) / 2; i++)
            {
                object[] tempObj = { Convert.ToString(PPvalue[i * 2],2) ,
                            Convert.ToString(PPvalue[i * 2 + 1],2),PPvalue[i * 2],
                            PPvalue[i * 2 + 1]};
                dgv.Rows.Add(tempObj);
            }
        }        
    }
}
