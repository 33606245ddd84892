/*
 * Builds and manages tab pages that each hold an electronic cam table: a four-column grid above a
 * flow panel holding an interval combo box and ten numeric text boxes. The file commands act on
 * the selected tab and keep a caller-owned dictionary that maps page titles to file paths; a '*'
 * in a title marks unsaved edits, and the loading and saving themselves go through ParametreFile.
 * ReadFromDriver and WriteToDriver move a header block, a version word and the table through an
 * I_Transmit, setting its start name before each read or write. Context-menu handlers mark up to
 * two rows per page in a queue keyed by page name, fill a straight line between the two marked
 * rows, or open the ECAM_LINE and Curve_Interpolation windows. Many handlers find controls by
 * fixed index and by parent chain, so the layout built in ini_electronic_cam_page must keep its
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Transmition;


namespace Belvovan
{
    /// <summary>
    /// The counters and the EndPoint map belong to one instance, so page numbering and marked rows
    /// are tracked only for pages that this instance creates.
    /// </summary>
    class Elect_CamFileOper
    {
        /// <summary>
        /// Numbers the titles of blank pages; it starts at 1 and grows each time NewFile or
        /// OpenFile adds a page.
        /// </summary>
        int newpage_Count = 1;
        /// <summary>
        /// Numbers the pages created by ReadFromDriver, starting at 0, separately from blank pages.
        /// </summary>
        int readpage_Count = 0;
        /// <summary>
        /// Passed to ParametreFile on save and parsed with short.Parse in WriteToDriver, so it must
        /// be numeric text within the short range; the default 10000 fits.
        /// </summary>
        string ec_version = "10000";
        /// <summary>
        /// Maps TabPage.Name to the queue of marked row indexes, which holds at most two. Name is
        /// set once at creation, and save and edit renames change only Text, so lookups keep
        /// working after a rename.
        /// </summary>
        Dictionary<string, Queue<int>> EndPoint = new Dictionary<string, Queue<int>>();
        /// <summary>
        /// This property can be written but not read; the value is used only inside this class.
        /// </summary>
        public string EC_Version { set { ec_version = value; } }

        //创建一个新的电子凸轮参数页面
        public void NewFile(int paramLength,ref TabControl tab,ref Dictionary<string,DataGridView> DgvSuqence)
        { 
            // The title joins the blank-page prefix with the counter, so the first call gives the
            // prefix followed by "1(new file)". OpenFile later looks for this prefix when it
            // reuses a page.
            TabPage ecPage = ini_electronic_cam_page("电子凸轮新文件" + newpage_Count + "(new file)");
            tab.TabPages.Add(ecPage);
            // Selects the new page so that the next command acts on it.
            tab.SelectedIndex = tab.TabCount - 1;     //选中当前添加的页面
            newpage_Count++;
        }

        //打开一个已经保存好的参数文件
        public void OpenFile(ref TabControl tab,ref Dictionary<string,string> filesuqence)
        {
            // Scans the pages in order, so the first one that qualifies is the page that gets
            // reused.
            ParametreFile parametreFile = new ParametreFile();
            for (int i = 0; i < tab.TabPages.Count; i++)
            {
                // Reuses the first page whose title still carries the new-file prefix. Its rows
                // are emptied before the file is loaded into it, so only pages without unsaved
                // edits get overwritten.
                if (tab.TabPages[i].Text.Contains("电子凸轮新文件") && !tab.TabPages[i].Text.Contains("*"))
                {
                    // Selects the reused page before loading, so it is the current page when
                    // ECOpenFile runs.
                    tab.SelectedIndex = i;
                    // The page's first control is the SplitContainer, and the first control in
                    // Panel1 is the grid, as built by ini_electronic_cam_page.
                    DataGridView electronicGrid = (DataGridView)((SplitContainer)tab.SelectedTab.Controls[0]).Panel1.Controls[0];
                    electronicGrid.Rows.Clear();
                    parametreFile.ECOpenFile(ref tab, ref filesuqence);
                    return;
                }
            }
            // No blank page was found, so a new one is added, numbered and selected before the
            // file is loaded.
            tab.TabPages.Add(ini_electronic_cam_page("电子凸轮新文件" + newpage_Count + "(new file)"));
            newpage_Count++;
            tab.SelectedTab = tab.TabPages[tab.TabCount - 1];

            parametreFile.ECOpenFile(ref tab, ref filesuqence);
        }

        //在当前页面中保存电子凸轮的参数，如果有路径信息就直接保存，没有就激活另存为函数
        public void SaveFile(ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile csf = new ParametreFile();
            //如果当前界面含有没保存的则‘*’删除
            string temp = tab.TabPages[tab.SelectedIndex].Text;
            if (temp.Contains("*"))
            {
                // Remove(index) cuts the title at the first '*', so "name*" becomes "name".
                temp = temp.Remove(temp.IndexOf('*'));
            }
            // A known title means the page already has a path: it is saved in place and the marker
            // is dropped from its title.
            if (filesuqence.ContainsKey(temp))
            {
                csf.ECSaveFile(ref tab, ref filesuqence,ec_version);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    tab.TabPages[tab.SelectedIndex].Text = temp;
                }
            }
            else
            {
                // The page has no path yet, so the user is asked for one. An empty return is
                // treated as nothing saved and leaves the dictionary unchanged.
                string s = csf.ECSaveAs(ref tab, ref filesuqence,ec_version);
                if (!s.Equals(string.Empty))
                {
                    // Dictionary.Add throws when the key already exists; the catch then replaces
                    // the entry, so the title maps to the newest path.
                    try
                    {
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Text, s);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Text);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Text, s);
                    }
                }
                // Once the title has a path, the page is renamed to the file name without its
                // directories, which becomes the key for later saves.
                if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Text))
                {
                    System.IO.FileInfo ffo = new System.IO.FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Text]);
                    tab.TabPages[tab.SelectedIndex].Text = ffo.Name;
                }
            }
        }

        /// <summary>
        /// 激活参数管理器的另存为函数
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="filesuqence"></param>
        public void SaveAsFile(ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile csf = new ParametreFile();
            // ECSaveAs keys and titles the page by the new file name; the old name's entry is
            // dropped so that file can be opened again.
            string old = tab.SelectedTab == null ? string.Empty : tab.SelectedTab.Text;
            // The '*' is cut off so that old matches the key that SaveFile and OpenFile store.
            if (old.Contains("*")) old = old.Remove(old.IndexOf('*'));
            string s = csf.ECSaveAs(ref tab, ref filesuqence, ec_version);
            // The old entry is removed only when a file was actually saved and the title really
            // changed.
            if (!s.Equals(string.Empty) && !old.Equals(tab.SelectedTab.Text))
            {
                filesuqence.Remove(old);
            }
        }
        /// <summary>
        /// 关闭当前打开的选项卡
        /// </summary>
        public void CloseFile(ref TabControl tab,ref Dictionary<string,string> filesuqence)
        {
            // With no pages, SelectedIndex is -1, so the method warns and stops before any
            // indexing.
            if (tab.TabPages.Count == 0)
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件！(Nothing to close)", "电子凸轮关闭(Closing  tabpage)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // "Yes" discards the edits and goes on to close the page; "No" returns and leaves
                // the page untouched.
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作(The current page doesn't saved, select 'yes' does not save changes to the current operation, select 'No' to exit the current operation)", "电子凸轮关闭(Closing PA page)", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        return;
                }
                string s = tab.TabPages[tab.SelectedIndex].Text;
                // Unlike SaveFile, this removes only a '*' at the end of the title.
                if (s.EndsWith("*"))
                {
                    s = s.Remove(s.Length - 1, 1);
                }
                // Removing a missing key just returns false, so unsaved blank pages close the same
                // way.
                filesuqence.Remove(s);
                tab.TabPages[tab.SelectedIndex].Controls.Clear();
                tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);

            }
        }

        /// <summary>
        /// 从驱动器读取电子凸轮参数
        /// </summary>
        public bool ReadFromDriver(ref TabControl tab, I_Transmit modbus, ref string errorMessage)
        {
            //读取电子凸轮参数数组长度(切分区间)
            short[] comb_data_length = new short[11];
            // Reads 11 words at "pp360". Word 0 is the table length and words 1 to 10 are the page
            // parameters, in the same order that WriteToDriver sends them.
            modbus.start = "pp360";
            if (!modbus.readparam(ref comb_data_length))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            int comb = 0;
            try
            {
                // Integer division gives the angle interval, so a length of 72 gives 5. A length
                // of 0 throws DivideByZeroException, which is reported as the driver holding no
                // cam data.
                comb = 360 / comb_data_length[0];
            }
            catch (Exception)
            {
                errorMessage = "驱动器没保存任何的电子凸轮参数，请先导入参数";
                return false;
            }
            // The table read is sized by the header length, so one word is read per row.
            short[] cam_data = new short[comb_data_length[0]];
            //读电子凸轮参数
            modbus.start = "数控指令程序0";
            if (!modbus.readparam(ref cam_data))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }
            //读取电子凸轮PP指令版本号
            modbus.start = "PP指令版本号";
            short[] cam_info = new short[1];
            // The version word must also be read successfully; a failure here returns before any
            // page is created.
            if (!modbus.readparam(ref cam_info))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }
 
            // Driver pages use their own prefix and counter, so they are not matched by OpenFile's
            // blank-page reuse.
            string pagename = "电子凸轮新读取参数" + readpage_Count + "(new file)";
            readpage_Count++;
            TabPage ecPage = ini_electronic_cam_page(pagename);
            DataGridView electronicGrid = (DataGridView)((SplitContainer)ecPage.Controls[0]).Panel1.Controls[0];
            ((ComboBox)((SplitContainer)ecPage.Controls[0]).Panel2.Controls[0].Controls[1]).SelectedIndex = comb > 6 ?  comb - 2 : comb - 1;      //角度间隔选择
            for (int i = 0; i < cam_data.Length; i++)
            {
                // Each row gets angle interval*i and the raw word divided by 10; with interval 5
                // and word 125, row 3 is (15, 12.5, "*"). WriteToDriver multiplies by 10 to
                // reverse this.
                electronicGrid.Rows.Add(comb * i, (float)cam_data[i] / 10, "*");
            }
            // Header word i goes to the flow panel control at 1+2i: word 1 fills the box at index
            // 3 and word 10 the box at index 21, the same slots WriteToDriver reads.
            for (int i = 1; i < comb_data_length.Length;i++)
            {
                ((TextBox)((SplitContainer)ecPage.Controls[0]).Panel2.Controls[0].Controls[1 + 2 * i]).Text = comb_data_length[i].ToString();
            }
            // The page is added only after it is filled, so the tab's title keeps no '*' from the
            // rows added above.
            tab.TabPages.Add(ecPage);
            tab.SelectedIndex = tab.TabPages.Count - 1;

            return true;
        }

        /// <summary>
        /// 将电子凸轮参数写入驱动器
        /// </summary>
        public bool WriteToDriver(ref TabControl tab,I_Transmit modbus,ref string errorMessage)
        {
            // The ten boxes sit at odd indexes 3 to 21 of the flow panel. Each sits right after
            // its label, and the order matches ReadFromDriver's header words.
            DataGridView dgv = (DataGridView)((SplitContainer)tab.SelectedTab.Controls[0]).Panel1.Controls[0];
            string preArea = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[3]).Text;
            string handAdd = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[5]).Text;
            string offHandAdd = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[7]).Text;
            string offSpeed = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[9]).Text;
            string m_Numerator = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[11]).Text;
            string m_Denominator = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[13]).Text;
            string handSpeed = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[15]).Text;
            string pageNum = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[17]).Text;
            string eProType = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[19]).Text;
            string originProtype = ((TextBox)((SplitContainer)tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[21]).Text;

            //电子凸轮参数编码
            short[] param = { (short)dgv.Rows.Count,short.Parse(preArea),short.Parse(handAdd),short.Parse(offHandAdd),short.Parse(offSpeed),short.Parse(m_Numerator),
                                 short.Parse(m_Denominator),short.Parse(handSpeed),short.Parse(pageNum),short.Parse(eProType),short.Parse(originProtype)};
            // The header is the row count followed by the ten box values, 11 words in all. A box
            // with non-numeric or out-of-range text makes short.Parse throw, and that exception is
            // not caught here, so nothing is written.
            modbus.start = "pp360";
            if (!modbus.writeparam(param))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            //写PP指令版本号
            modbus.start = "PP指令版本号";
            // ec_version is parsed as a short, so the value set through EC_Version must fit in
            // that range.
            param = new short[1] {short.Parse(ec_version.ToString()) };
            if (!modbus.writeparam(param))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            //MODBUS修改PA4
            modbus.start = "pa4";
            if (!modbus.writeparam(new short[] { 0 }))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            //MODBUS修改PB1
            modbus.start = "pb1";
            if (!modbus.writeparam(new short[] { 1 }))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            //MODBUS修改PD29
            modbus.start = "pd29";
            if (!modbus.writeparam(new short[] { 1 }))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            // The table is written last, after the header, version and fixed registers have all
            // succeeded.
            short[] array = new short[dgv.Rows.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = (short)(Convert.ToDouble(dgv.Rows[i].Cells[1].Value.ToString()) * 10);
            }

            modbus.start = "数控指令程序0";
            if (!modbus.writeparam(array))
            {
                errorMessage = modbus.ModBusStatus;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 创建一个电子凸轮页面
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public TabPage ini_electronic_cam_page(string name)
        {
            // Name and Text start equal. Text later gains and loses '*' and is renamed on save,
            // while Name stays fixed as the EndPoint key.
            TabPage tp = new TabPage();
            tp.Name = name;
            tp.Text = name;
            // Dictionary.Add throws if this instance has already created a page with the same
            // name; the counters in the titles keep the names distinct.
            EndPoint.Add(name,new Queue<int>());
            SplitContainer splitcontainer = new SplitContainer();
            splitcontainer.Orientation = Orientation.Horizontal;
            splitcontainer.Dock = DockStyle.Fill;
            DataGridView dataGridView = new DataGridView();
            add_contextMenu(ref dataGridView);
            //添加数据显示列
            string[] electronicColumn_name = new string[] { "角度", "位移", "注释", "备注" };
            // The later handlers read the four columns by index: 0 is the angle, 1 the value, 2
            // the note and 3 is cleared on edit.
            for (int i = 0; i < 4; i++)
            {
                dataGridView.Columns.Add(electronicColumn_name[i], electronicColumn_name[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // With no blank new row, Rows.Count equals the number of data rows, which
            // WriteToDriver sends as the table length.
            dataGridView.AllowUserToAddRows = false;
            dataGridView.Dock = DockStyle.Fill;
            ComboBox comb = new ComboBox();
            ArrayList tempList = new ArrayList();                //创建一个临时的动态数组来收集角度间隔，以便排序
            // Builds the 24 products 2^i·3^j·5^k for i<4, j<3 and k<2. Each of them divides 360
            // exactly, so 360/interval never leaves a remainder.
            for (int i = 0; i < 4; i++)
            {
                double temp1 = Math.Pow(2, (double)i);
                for (int j = 0; j < 3; j++)
                {
                    double temp2 = Math.Pow(3, (double)j);
                    for (int k = 0; k < 2; k++)
                    {
                        tempList.Add(temp1 * temp2 * Math.Pow(5, (double)k));
                    }
                }
            }
            tempList.Sort();        //数字排序
            for (int i = 0; i < tempList.Count; i++)
            {
                // The list is sorted, so breaking at the first value above 9 keeps exactly 1, 2,
                // 3, 4, 5, 6, 8 and 9.
                if (int.Parse(tempList[i].ToString()) > 9) break;       //可供选择的角度间隔范围
                comb.Items.Add(tempList[i]);
            }

            dataGridView.CellValueChanged += ECCellValueChanged;
            #region 参数切分编辑公共参数
            //角度间隔
            Label combLable1 = new Label(); combLable1.Text = "角度间隔选择";
            Label runAdd = new Label(); runAdd.Text = "凸轮运行首地址";

            // The order of adds fixes the indexes used elsewhere: 1 is the combo, 3 the
            // start-address box, and then a label and box pair for each of the nine other values,
            // with boxes at 5 to 21.
            FlowLayoutPanel combFlowpanel1 = new FlowLayoutPanel();
            combFlowpanel1.Dock = DockStyle.Fill;
            combFlowpanel1.Controls.Add(combLable1);
            comb.DropDownClosed += Elect_Cam_Combobox_Drop_Down_Close;
            combFlowpanel1.Controls.Add(comb);
            combFlowpanel1.Controls.Add(runAdd);
            // Only this box is validated and limited to three characters. Its Text is set before
            // it has a parent, so that first TextChanged ends in TextKeyPress's catch.
            TextBox txt = new TextBox(); txt.TextChanged += TextKeyPress; txt.MaxLength = 3; txt.Text = "0"; combFlowpanel1.Controls.Add(txt);
            Label offHandAdd = new Label(); offHandAdd.Text = "原点偏移量高位"; combFlowpanel1.Controls.Add(offHandAdd);
            TextBox offHandAddBox = new TextBox(); offHandAddBox.Text = "0"; combFlowpanel1.Controls.Add(offHandAddBox);
            Label offLowAdd = new Label(); offLowAdd.Text = "原点偏移量低位"; combFlowpanel1.Controls.Add(offLowAdd);
            TextBox offLowAddBox = new TextBox(); offLowAddBox.Text = "0"; combFlowpanel1.Controls.Add(offLowAddBox);
            Label offSpeedAdd = new Label(); offSpeedAdd.Text = "偏移速度"; combFlowpanel1.Controls.Add(offSpeedAdd);
            TextBox offSpeedAddBox = new TextBox(); offSpeedAddBox.Text = "1"; combFlowpanel1.Controls.Add(offSpeedAddBox);
            Label m_Numerator_Add = new Label(); m_Numerator_Add.Text = "曲线幅度分子"; combFlowpanel1.Controls.Add(m_Numerator_Add);
            TextBox m_Numerator_AddBox = new TextBox(); m_Numerator_AddBox.Text = "1"; combFlowpanel1.Controls.Add(m_Numerator_AddBox);
            Label m_Denominator_Add = new Label(); m_Denominator_Add.Text = "曲线幅度分母"; combFlowpanel1.Controls.Add(m_Denominator_Add);
            TextBox m_Denominator_AddBox = new TextBox(); m_Denominator_AddBox.Text = "1"; combFlowpanel1.Controls.Add(m_Denominator_AddBox);
            Label handSpeed = new Label(); handSpeed.Text = "手动速度"; combFlowpanel1.Controls.Add(handSpeed);
            TextBox handSpeedBox = new TextBox(); handSpeedBox.Text = "1"; combFlowpanel1.Controls.Add(handSpeedBox);
            Label pageNum = new Label(); pageNum.Text = "凸轮页号"; combFlowpanel1.Controls.Add(pageNum);
            TextBox pageNumBox = new TextBox(); pageNumBox.Text = "1"; combFlowpanel1.Controls.Add(pageNumBox);
            Label eProType = new Label(); eProType.Text = "凸轮类型"; combFlowpanel1.Controls.Add(eProType);
            TextBox eProTypeBox = new TextBox();eProTypeBox.Text="0";combFlowpanel1.Controls.Add(eProTypeBox);
            Label originProType = new Label();originProType.Text="回原点方式";combFlowpanel1.Controls.Add(originProType);
            TextBox originProTypeBox = new TextBox();originProTypeBox.Text="0";combFlowpanel1.Controls.Add(originProTypeBox);
            #endregion
            splitcontainer.Panel1.Controls.Add(dataGridView);
            splitcontainer.Panel2.Controls.Add(combFlowpanel1);
            tp.Controls.Add(splitcontainer);
            return tp;
        }
        /// <summary>
        /// Runs on every change to the start-address box, comparing the typed value with the page's
        /// current row count.
        /// </summary>
        void TextKeyPress(object sender,EventArgs e)
        {
            short s = 0;
            TextBox t=(TextBox)sender;
            SplitContainer sp;
            try
            {
                // TextBox, FlowLayoutPanel, Panel2, SplitContainer. Before the box is placed,
                // Parent is null, the cast throws and the handler returns quietly.
                sp = (SplitContainer)t.Parent.Parent.Parent;
            }
            catch
            {
                return;
            }
            DataGridView dgp = (DataGridView)sp.Panel1.Controls[0];
            // On a page with 0 rows, typing 5 shows the range warning; empty or non-numeric text
            // shows the number warning. In both cases the text stays as typed.
            if (short.TryParse(t.Text, out  s))
            {
                if (s > dgp.Rows.Count)
                {
                    MessageBox.Show("起始地址超出电子凸轮数组长度");
                }
            }
            else
            {
                MessageBox.Show("请输入数字");
            }
        }
        //下拉款处理函数
        void Elect_Cam_Combobox_Drop_Down_Close(object sender,EventArgs e)
        {
            ComboBox combBox = (ComboBox)sender;                        //可选择角度间隔下拉款
            FlowLayoutPanel flp = (FlowLayoutPanel)combBox.Parent;
            // Index 3 of the flow panel is the start-address box, which is checked again once the
            // table has been rebuilt.
            TextBox prevalue = (TextBox)flp.Controls[3];
            if (combBox.SelectedItem == null) return;
            // The table is about to be rebuilt, so any marked row indexes would point at the wrong
            // rows and are dropped.
            EndPoint[((SplitContainer)combBox.Parent.Parent.Parent).Parent.Name].Clear();          //清除标注队列
            //被选中角度间隔改变
            SplitContainer sp = (SplitContainer)combBox.Parent.Parent.Parent;
            DataGridView exampleGrid = (DataGridView)sp.Panel1.Controls[0];
            // Copies the rows into a detached grid so the visible grid can be cleared and rebuilt
            // from the copy.
            DataGridView eg = new DataGridView();
            eg.Columns.Add("1", "1"); eg.Columns.Add("2", "2"); eg.Columns.Add("3", "3"); eg.Columns.Add("4", "4");
            eg.AllowUserToAddRows = false;
            for (int i = 0; i < exampleGrid.Rows.Count; i++) eg.Rows.Add(exampleGrid.Rows[i].Cells[0].Value, exampleGrid.Rows[i].Cells[1].Value, exampleGrid.Rows[i].Cells[2].Value, exampleGrid.Rows[i].Cells[3].Value);
            exampleGrid.Rows.Clear();
            exampleGrid.AllowUserToAddRows = false;
            // Interval 5 gives 72 rows at angles 0, 5 and so on up to 355.
            int k = 360 / int.Parse(combBox.SelectedItem.ToString());            //求出插值为所选角度间隔对应的参数个数
            for (int i = 0; i < k; i++)
            {
                bool flagg = false;
                if (eg.Rows.Count > 0)
                {
                    foreach (DataGridViewRow var in eg.Rows)
                    {
                        // A row is kept only if its angle is on the new grid; rows at other angles
                        // are dropped.
                        if (int.Parse(var.Cells[0].Value.ToString()) == i * int.Parse(combBox.SelectedItem.ToString()))
                        {
                            exampleGrid.Rows.Add(var.Cells[0].Value, var.Cells[1].Value, var.Cells[2].Value, var.Cells[3].Value);
                            flagg = true;
                            break;
                        }
                    }
                }
                if (!flagg)
                {
                    // Angles with no earlier row get "*" placeholders in the value and note cells.
                    exampleGrid.Rows.Add((i * int.Parse(combBox.SelectedItem.ToString())), "*", "*");
                }
            }
            short start;
            // If the start address is now past the shorter table, it is reset to 0.
            if (short.TryParse(prevalue.Text, out start) && exampleGrid.Rows.Count < start)
            {
                prevalue.Text = "0";
            }
        }
        private void ECCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //添加‘*’
            DataGridView dgv = (DataGridView)sender;
            // Climbs Panel1, SplitContainer and TabPage up to the TabControl.
            TabControl tab = (TabControl)dgv.Parent.Parent.Parent.Parent;
            // Mono raises this event for rows added before ReadFromDriver places the page (.NET does not).
            if (tab == null) return;
            // Only the first edit appends '*', so repeated edits do not lengthen the title.
            if (!tab.SelectedTab.Text.Contains("*"))
                tab.TabPages[tab.SelectedIndex].Text += "*";
            // An edited row turns blue, its note cell stays black and its fourth cell is emptied.
            dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            dgv[2, e.RowIndex].Style.ForeColor = Color.Black;
            dgv[3, e.RowIndex].Value = string.Empty;
        }
        //标注点位
        void Annotation_Point(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;               //按下的菜单选项
            System.Windows.Forms.ContextMenuStrip csm = (System.Windows.Forms.ContextMenuStrip)mi.Owner;
            DataGridView dgv = (DataGridView)csm.SourceControl;            //菜单所有者
            // Marks only cells in the value column and keeps the marks in a per-page queue.
            if (dgv.Rows.Count == 0) return;
            if (dgv.SelectedCells[0].ColumnIndex != 1) return;          //标注的列不对
            string tabname = ((TabPage)dgv.Parent.Parent.Parent).Name;
            // With two marks already queued, the oldest one is removed and its color cleared.
            // Marking rows 3, 7 and then 10 leaves 7 and 10 queued.
            if (EndPoint[tabname].Count == 2) dgv.Rows[EndPoint[tabname].Dequeue()].Cells[1].Style.BackColor = Color.White;             //队列已有两个点时移除最早的标注
            EndPoint[tabname].Enqueue(dgv.SelectedCells[0].RowIndex);           //将当前选中行数放进队列
            dgv.SelectedCells[0].Style.BackColor = Color.YellowGreen;
        }
        /// <summary>
        /// 为每个DataGridView添加上下文菜单
        /// </summary>
        /// <param name="dgv"></param>
        void add_contextMenu(ref DataGridView dgv)
        {
            ContextMenuStrip contexMS = new ContextMenuStrip();
            contexMS.Items.Add("标注点");
            contexMS.Items[0].Click += Annotation_Point;
            contexMS.Items.Add("绘制直线");
            contexMS.Items[1].Click += calculate_line;
            contexMS.Items.Add("绘制图形");
            contexMS.Items[2].Click += DrawLine;
            contexMS.Items.Add("曲线插补");
            contexMS.Items[3].Click += Curve_Interpolation;
            dgv.ContextMenuStrip = contexMS;
        }
        /// <summary>
        /// 标注完点击绘制线段时调用该函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void calculate_line(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;               //按下的菜单选项
            System.Windows.Forms.ContextMenuStrip csm = (System.Windows.Forms.ContextMenuStrip)mi.Owner;
            DataGridView dgv = (DataGridView)csm.SourceControl;            //菜单所有者
            string tabname = ((TabPage)dgv.Parent.Parent.Parent).Name;
            // Acts only when exactly two rows are marked; both marks are used up and their colors
            // cleared, even if the fill below fails.
            if (dgv.Rows.Count == 0 || !EndPoint.ContainsKey(tabname) || EndPoint[tabname].Count != 2) return;
            int index1 = EndPoint[tabname].Dequeue(); int index2 = EndPoint[tabname].Dequeue();                 //获取标注点的索引
            dgv[1, index1].Style.BackColor = Color.White; dgv[1, index2].Style.BackColor = Color.White;
            int offset = index2 - index1;                       //计算出两点相差修改开始位置
            try
            {
                // The slope is the value difference divided by the row distance. With row 2 at
                // 10.0 and row 6 at 18.0, k is 2.
                float k = ((float)(Convert.ToDouble(dgv.Rows[index2].Cells[1].Value.ToString()) - Convert.ToDouble(dgv.Rows[index1].Cells[1].Value.ToString())) / Math.Abs(offset));
                // Walks from the first marked row toward the second, in either direction, and
                // stops before the second. In the example, rows 2 to 5 become 10, 12, 14 and 16,
                // and row 6 keeps 18.
                for (int i = index1; i != index2;)
                {
                    dgv[1, i].Value = Convert.ToDouble(dgv[1, index1].Value.ToString()) + Math.Abs(index1 - i) * k;
                    if (offset > 0) i++;
                    else i--;
                }
            }
            catch
            {
            }
          
        }
        void DrawLine(object sender, System.EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;               //按下的菜单选项
            System.Windows.Forms.ContextMenuStrip csm = (System.Windows.Forms.ContextMenuStrip)mi.Owner;
            DataGridView dgv = (DataGridView)csm.SourceControl;            //菜单所有者
            // The window gets the grid itself, and Show returns at once without waiting for it to
            // close.
            ECAM_LINE EL = new ECAM_LINE(dgv);
            EL.Show();
        }
        //曲线插补
        private void Curve_Interpolation(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;               //按下的菜单选项
            System.Windows.Forms.ContextMenuStrip csm = (System.Windows.Forms.ContextMenuStrip)mi.Owner;
            DataGridView dgv = (DataGridView)csm.SourceControl;            //菜单所有者
            // Same pattern as DrawLine: the interpolation window gets this grid and opens
            // modeless.
            Curve_Interpolation CIP = new Curve_Interpolation(dgv);
            CIP.Show();
          
        }
    }
}
