/*
 * Handles the parameter pages of the main form. Clicking a cell in grids 3 to 18 shows row
 * information through PAdtop, PBdtop or PJdtop, each with its own range array. Clicking a cell in
 * grids 19 to 24 looks up the clicked instruction in OrderTranslate.xml and fills exl_dialog1 and
 * exl_dialog4. Selecting a tab refreshes exl_dialog2 and copies column 2 of the grid now shown
 * into PAdataStore, PBdataStore or PJdataStore. The read and write menu items for PA, PB and PC
 * first reload their range array from a config XML and attach the Modbus progress callbacks, then
 * run the transfer and report the result in message boxes; the remaining items send EE commands
 * over Modbus and set the baud rate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Transmition;
using PP_Program;
using OSC_Function;
using System.Text.RegularExpressions;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        //切换tabControl页时显示DataGridView行数据对应功能定义
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 when the column header is clicked, and it is passed on unchanged.
            // Grids 3 to 6 all use PAdtop with temp_param_rangeA.
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeA);   //传入的直接就是数组
        }

        private void dataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeA);
           

        }

        private void dataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeA);
            
        }

        private void dataGridView6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeA);
        }

        private void dataGridView7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Grids 7 to 12 use PBdtop with temp_param_rangeB and write into the same exl_dialog2
            // as the PA grids.
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
        }

        private void dataGridView8_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
            
        }

        private void dataGridView9_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
        }

        private void dataGridView10_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
        }

        private void dataGridView11_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
        }

        private void dataGridView12_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PBdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeB);
        }

        private void dataGridView13_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Grids 13 to 18 use PJdtop with temp_param_rangeJ.
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);
        }

        private void dataGridView14_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);
        }

        private void dataGridView15_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);
        }

        private void dataGridView16_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);

        }

        private void dataGridView17_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);

        }

        private void dataGridView18_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PJdtop.Row_Info(exl_dialog2, e.RowIndex, this.temp_param_rangeJ);
        }

        private void dataGridView19_CellClick(object sender, DataGridViewCellEventArgs e)
        {            
            // Grids 19 to 24 pass their own grid, so that PP_CellClick reads the instruction name
            // from column 1 of the grid that was clicked.
            PP_CellClick(sender, e,dataGridView19);
        }

        private void dataGridView20_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            PP_CellClick(sender, e,dataGridView20);
        }

        private void dataGridView21_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            PP_CellClick(sender, e,dataGridView21);
        }

        private void dataGridView22_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            PP_CellClick(sender, e,dataGridView22);
        }

        private void dataGridView23_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            PP_CellClick(sender, e,dataGridView23);
        }

        private void dataGridView24_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            PP_CellClick(sender, e,dataGridView24);
        }

        /// <summary>
        /// Looks up the instruction named in column 1 of the clicked row among the child elements
        /// of the OrderTranslate.xml root. Each 0/1 flag attribute is turned into display text,
        /// which is written into column 2 of exl_dialog1 (rows 0 to 7) and row 1 of exl_dialog4
        /// (columns 1 to 9).
        /// </summary>
        private void PP_CellClick(object sender, DataGridViewCellEventArgs e, DataGridView dgv)
        {
            // The XML file is loaded again from the application's base directory on every click,
            // so edits to the file take effect without a restart.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument xmlDoc = new XmlDocument();
            // With a null resolver the loader does not fetch external DTDs or entities the file
            // may reference.
            xmlDoc.XmlResolver = null;
            string FacPath = path + "OrderTranslate.xml";
            // The load happens before the try block, so a missing or malformed file throws out of
            // this handler and is not caught below.
            xmlDoc.Load(FacPath);        
            // index is only used to build the "not found" text.
            string index = (e.RowIndex).ToString();
            string message=null;
            XmlNode xmlNode;
            // All fields start as null. message stays null until a flag below appends to it; C#
            // treats a null string as empty in +=, so the first append just starts the text.
            string Name=null, OrderValue=null,Detail=null,Immediate=null,PJOperator=null,MOperator=null,Unit=null;
            string A = null, M = null, MF = null, C = null, P = null, Z = null, N = null, T=null,Param=null;
            // Only the direct children of the root element are searched. Deeper elements are never
            // matched.
            xmlNode = xmlDoc.DocumentElement.FirstChild;
            // Any exception raised from here on ends the method through the empty catch. Examples
            // are a header click (Rows[-1]), an empty cell value, or a flag attribute that is
            // missing or not numeric. Dialog cells already written before the failure keep their
            // new values.
            try
            {
                // The match uses the element's tag name (xmlNode.Name), not its Name attribute,
                // compared with the text of cell 1. For example, a row whose cell 1 reads ABC
                // matches <ABC .../>.
                while (xmlNode != null)
                {
                    // 当xml中的name和目标行的name属性相同时，获取到目标节点的所有属性值
                    if (xmlNode.Name == dgv.Rows[e.RowIndex].Cells[1].Value.ToString())
                    {
                        // GetAttribute returns an empty string, never null, for a missing
                        // attribute. For the flag attributes that empty string makes the int.Parse
                        // calls below throw.
                        Name = (xmlNode as XmlElement).GetAttribute("Name");
                        OrderValue = (xmlNode as XmlElement).GetAttribute("OrderValue");
                        Detail = (xmlNode as XmlElement).GetAttribute("Detail");
                        Unit = (xmlNode as XmlElement).GetAttribute("Unit");
                        Immediate = (xmlNode as XmlElement).GetAttribute("Immediate");
                        PJOperator = (xmlNode as XmlElement).GetAttribute("PJOperator");
                        MOperator = (xmlNode as XmlElement).GetAttribute("MOperator");
                        A = (xmlNode as XmlElement).GetAttribute("A");
                        M = (xmlNode as XmlElement).GetAttribute("M");
                        MF = (xmlNode as XmlElement).GetAttribute("MF");
                        C = (xmlNode as XmlElement).GetAttribute("C");
                        P = (xmlNode as XmlElement).GetAttribute("P");
                        Z = (xmlNode as XmlElement).GetAttribute("Z");
                        N = (xmlNode as XmlElement).GetAttribute("N");
                        T = (xmlNode as XmlElement).GetAttribute("T");
                        Param = (xmlNode as XmlElement).GetAttribute("Param");
                        //属性值为0和1时表示存在或者不存在
                        if (int.Parse(Immediate) == 1)
                        {
                            // The allowed range is shown as min~max. For example, ValueMin="0" and
                            // ValueMax="100" give "0~100".
                            Immediate = (xmlNode as XmlElement).GetAttribute("ValueMin") + "~" + (xmlNode as XmlElement).GetAttribute("ValueMax");
                            // Each operand kind that is present adds one usage line to message.
                            // For example, OrderValue "X" with Immediate=1 adds "X 立即数(例:X 1)"
                            // plus a newline.
                            message += OrderValue + " 立即数(例:" + OrderValue + " 1)\n";
                        }
                        else
                        {
                            // Any flag value other than 1, including 0 or 2, falls into this
                            // branch and is shown as Str_null.
                            Immediate = Str_null;
                        }
                        if (int.Parse(PJOperator) == 1)
                        {
                            // The ranges PJ0~PJ29 and M0~M7 below are fixed text here and do not
                            // come from the XML.
                            PJOperator = "PJ0~PJ29";
                            message += OrderValue + " 工作参数(例:" + OrderValue + " PJ0)\n";
                        }
                        else
                        {
                            PJOperator = Str_null;
                        }
                        if (int.Parse(MOperator) == 1)
                        {
                            MOperator = "M0~M7";
                            message += OrderValue + " 内部参数M(例:" + OrderValue + " M0)\n";
                        }
                        else
                        {
                            MOperator = Str_null;
                        }
                        // The nine flags from A to Param do not add to message. They only switch
                        // between the form's Str_true and Str_null texts, which go to exl_dialog4.
                        if (int.Parse(A) == 1)
                        {
                            A = Str_true;
                        }
                        else
                        {
                            A = Str_null;
                        }
                        if (int.Parse(M) == 1)
                        {
                            M = Str_true;
                        }
                        else
                        {
                            M = Str_null;
                        }
                        if (int.Parse(MF) == 1)
                        {
                            MF = Str_true;
                        }
                        else
                        {
                            MF = Str_null;
                        }
                        if (int.Parse(C) == 1)
                        {
                            C = Str_true;
                        }
                        else
                        {
                            C = Str_null;
                        }
                        if (int.Parse(P) == 1)
                        {
                            P = Str_true;
                        }
                        else
                        {
                            P = Str_null;
                        }
                        if (int.Parse(Z) == 1)
                        {
                            Z = Str_true;
                        }
                        else
                        {
                            Z = Str_null;
                        }
                        if (int.Parse(N) == 1)
                        {
                            N = Str_true;
                        }
                        else
                        {
                            N = Str_null;
                        }
                        if (int.Parse(T) == 1)
                        {
                            T = Str_true;
                        }
                        else
                        {
                            T = Str_null;
                        }

                        if (int.Parse(Param) == 1)
                        {
                            Param = Str_true;
                        }
                        else
                        {
                            Param = Str_null;
                        }
                        // The break leaves xmlNode pointing at the match, which is how the check
                        // below tells found from not found.
                        break;
                    }
                    xmlNode = xmlNode.NextSibling;
                }
                // Reaching here with xmlNode null means no sibling matched. message is then set,
                // but neither dialog is updated.
                if (xmlNode == null)
                {
                    message = "不存在" + index + "号参数";
                }
                else
                {
                    // Clear_pp runs before the writes, so values from a previous lookup do not
                    // remain in exl_dialog1.
                    exl_dialog1.Clear_pp();
                    exl_dialog1.write_cell(0, 2, Name);
                    exl_dialog1.write_cell(1, 2, OrderValue);
                    exl_dialog1.write_cell(2, 2, Detail);
                    exl_dialog1.write_cell(3, 2, Unit);
                    exl_dialog1.write_cell(4, 2, message);
                    exl_dialog1.write_cell(5, 2, Immediate);
                    exl_dialog1.write_cell(6, 2, PJOperator);
                    exl_dialog1.write_cell(7, 2, MOperator);

                    // exl_dialog4 is not cleared first. All nine cells of row 1 are overwritten on
                    // each successful lookup.
                    exl_dialog4.write_cell(1, 1, A);
                    exl_dialog4.write_cell(1, 2, M);
                    exl_dialog4.write_cell(1, 3, MF);
                    exl_dialog4.write_cell(1, 4, C);
                    exl_dialog4.write_cell(1, 5, P);
                    exl_dialog4.write_cell(1, 6, Z);
                    exl_dialog4.write_cell(1, 7, N);
                    exl_dialog4.write_cell(1, 8, T);
                    exl_dialog4.write_cell(1, 9, Param);
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Runs when a page of tabControl1 is selected. It refreshes exl_dialog2 for the grid on
        /// that page and snapshots the grid's column 2 into PAdataStore.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {

            // SelectedIndex is -1 when no page is selected, for example after the last page is
            // removed.
            if (tabControl1.SelectedIndex == -1)
                return;
            else
            {
              string Name=  tabControl1.TabPages[tabControl1.SelectedIndex].Name;
              // The grid is found through DgvSuqence by the tab page's Name, so each page's Name
              // must be a key that was registered there.
              DataGridView TempDgvPA = DgvSuqence[Name];
                // With no current row there is nothing to describe, so the info dialog is emptied.
                if (TempDgvPA.CurrentRow == null)
                {
                    exl_dialog2.Clear();
                }
                else
                {
                    PAdtop.Row_Info(exl_dialog2, TempDgvPA.CurrentRow.Index, temp_param_rangeA);
                }

                        
                /*当选中当前页面时，将备用数组进行备份*/
                for (int i1 = 0; i1 < Max(pa.canRead, pa.canWrite); i1++)   //将停留页面之前输入的值值备份不然就会丢失                                                                             
                {
                    // The grid must have at least as many rows as the count Max gives for
                    // pa.canRead and pa.canWrite. Every cell 2 in that range must hold a value, or
                    // ToString throws. PAdataStore is replaced with the values of the page that
                    // was just selected.
                    PAdataStore[i1] = TempDgvPA.Rows[i1].Cells[2].Value.ToString();
                }



            }

        }

        /// <summary>
        /// Same steps as tabControl1_Selected, for the PB pages, using PBdtop, temp_param_rangeB
        /// and PBdataStore.
        /// </summary>
        private void tabControl2_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl2.SelectedIndex == -1)
                return;
            else
            {
                string Name = tabControl2.TabPages[tabControl2.SelectedIndex].Name;
                DataGridView TempDgvPB = DgvSuqence[Name];
                if (TempDgvPB.CurrentRow == null)
                {
                    exl_dialog2.Clear();
                }
                else
                {
                    PBdtop.Row_Info(exl_dialog2, TempDgvPB.CurrentRow.Index, temp_param_rangeB);
                }

                for (int i1 = 0; i1 < Max(pb.canRead, pb.canWrite); i1++)   //将停留页面之前输入的值值备份不然就会丢失                                                                             
                {
                    // Rows up to the count Max gives for pb.canRead and pb.canWrite must exist and
                    // hold values in cell 2.
                    PBdataStore[i1] = TempDgvPB.Rows[i1].Cells[2].Value.ToString();
                }

            }

        }

        /// <summary>
        /// Same steps for the PJ pages, using PJdtop, temp_param_rangeJ and PJdataStore.
        /// </summary>
        private void tabControl3_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl3.SelectedIndex == -1)
                return;
            else
            {
                string Name = tabControl3.TabPages[tabControl3.SelectedIndex].Name;
                DataGridView TempDgvPJ = DgvSuqence[Name];
                if (TempDgvPJ.CurrentRow == null)
                {
                    exl_dialog2.Clear();
                }
                else
                {
                    PJdtop.Row_Info(exl_dialog2, TempDgvPJ.CurrentRow.Index, temp_param_rangeJ);
                }


                for (int i1 = 0; i1 < Max(pj.canRead, pj.canWrite); i1++)   //将停留页面之前输入的值值备份不然就会丢失                                                                             
                {
                    PJdataStore[i1] = TempDgvPJ.Rows[i1].Cells[2].Value.ToString();
                }

            }
        }

        //未实现功能
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the PA parameters from the drive into the selected tab of tabControl1. It then
        /// renames the tab, backs up the values, and records which servo they match.
        /// </summary>
        private void pAToolStripMenuItem1_Click(object sender, EventArgs e)
        {  
            // The range array is reloaded from PAConfig.xml before every transfer, so changes to
            // the file apply on the next read.
            this.upload_parameter_range("PAConfig.xml", ref temp_param_rangeA);
                       

            // The progress callbacks are attached again on each call, so the progress bar follows
            // this transfer.
            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);

            string Error_info = String.Empty;
            PAFileOperation pr = new PAFileOperation();
            // The hidden-parameter setting is copied to the operation object before it reads.
            pr.Hiding_PAparam = this.hiding_PAParam;

            // ReadFromDriver returns false on failure and leaves its reason in Error_info. The
            // form's error_code is appended before the reason is shown.
            if (!pr.ReadFromDriver(pa.canRead, ref tabControl1, Modbus, DgvSuqence, ref Error_info))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PA读取数据", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // PARN counts successful reads and numbers the tab title. For example, the third
                // read gives "PA新读取参数(PA new file)3".
                PARN++;
                tabControl1.SelectedTab.Text = "PA新读取参数(PA new file)" + PARN.ToString();
                // The grid is assumed to be the first control on the selected page.
                DataGridView TempDgvPA = (DataGridView)tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0];
                //将读上来的参数值备份保存
                DataBackup(Max(pa.canRead, pa.canWrite), TempDgvPA, ref PAdataStore);
                #region 读数据时检测是否已选择电机
                MessageBox.Show("读取PA数据成功！(Upload succeed)", "PA读取数据(Upload PA paramemters)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Cell 2 of rows 59 and 1 are passed to match_servo_data_proc, so a successful
                // read must fill at least 60 rows.
                string matched_servo = match_servo_data_proc(TempDgvPA.Rows[59].Cells[2].Value.ToString(),
                                                                        TempDgvPA.Rows[1].Cells[2].Value.ToString());
                // The match is stored under the grid's Name and shown in the status bar.
                Matched_Servo_data.Add(tabControl1.SelectedTab.Controls[0].Name, matched_servo);
                toolStripStatusLabel1.Text = "当前页面的PA参数匹配(Match to):" + matched_servo;
                #endregion

            }

        }

        /// <summary>
        /// Writes the PA values in tabControl1 to the drive. The outcome is reported, and on
        /// success or on the known PA2 notice the user is offered an EE SET.
        /// </summary>
        private void pAToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.upload_parameter_range("PAConfig.xml", ref temp_param_rangeA);
                       

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);
            string Error_info = String.Empty;
            PAFileOperation pr = new PAFileOperation();
            pr.Hiding_PAparam = this.hiding_PAParam;
            
            // WriteToDriver can return false with an empty Error_info. In that case no message is
            // shown.
            if (!pr.WriteToDriver(pa.canWrite,ref tabControl1, Modbus, ref Error_info,temp_param_rangeA))
            {
                if (!Error_info.Equals(String.Empty))
                {
                    // This exact notice is compared character for character, so any change to its
                    // wording must also be made where the text is produced. Any other text is
                    // treated as an error.
                    if (Error_info == "PA参数已更新，仅PA2参数为驱动器内部软件版本号，无法修改。(PA parameters have been updated,only pa2 can not be overwrited by the protect of the servo)")
                    {
                        MessageBox.Show(Error_info, "PA写入数据", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作", "内部操作—SET操作", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                    else
                    {
                        Error_info += this.error_code;
                        MessageBox.Show(Error_info, "PA写入数据", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            else
            {
                // A successful write can still report text. The same notice/error split is applied
                // as in the failure branch.
                if (!Error_info.Equals(String.Empty))
                {
                    if (Error_info == "PA参数已更新，仅PA2参数为驱动器内部软件版本号，无法修改。(PA parameters have been updated,only pa2 can not be overwrited by the protect of the servo)")
                    {
                        MessageBox.Show(Error_info, "PA写入数据", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作", "内部操作—SET操作", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                    else
                    {
                        Error_info += this.error_code;
                        MessageBox.Show(Error_info, "PA写入数据", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // With no text reported, the success box is followed by an offer to run SET,
                    // which calls setToolStripMenuItem_Click and asks for confirmation again.
                    if (DialogResult.OK == MessageBox.Show("PA数据写入成功！", "PA写入数据", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                    {
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作", "内部操作—SET操作", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same read sequence as PA, for tabControl2 with PBConfig.xml, PBRN and PBdataStore. There
        /// is no servo match step.
        /// </summary>
        private void pBToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.upload_parameter_range("PBConfig.xml", ref temp_param_rangeB);
                       

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);

            string Error_info = String.Empty;
            PBFileOperation pr = new PBFileOperation();
            pr.Hiding_PBparam = this.hiding_PBParam;

            if (!pr.ReadFromDriver(pb.canRead, ref tabControl2, Modbus,DgvSuqence, ref Error_info))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PB读取数据(Upload PB paramemters)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PBRN++;
                tabControl2.SelectedTab.Text = "PB新读取参数(PB new file)" + PBRN.ToString();
                DataGridView TempDgvPB = (DataGridView)tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0];
                
                DataBackup(Max(pb.canRead, pb.canWrite), TempDgvPB, ref PBdataStore);
                MessageBox.Show("读取PB数据成功！(Upload succeed)", "PB读取数据(PB paramemters upload)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same write sequence as PA, for tabControl2. The exact PB5 notice is the text that leads
        /// to the SET offer.
        /// </summary>
        private void pBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.upload_parameter_range("PBConfig.xml", ref temp_param_rangeB);            

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);
            string Error_info = String.Empty;
            PBFileOperation pr = new PBFileOperation();
            pr.Hiding_PBparam = this.hiding_PBParam;
            if (!pr.WriteToDriver(pb.canWrite,ref tabControl2, Modbus, ref Error_info, temp_param_rangeB))
            {
                if (!Error_info.Equals(String.Empty))
                {
                    if (Error_info == "PB参数已更新，仅PB5参数为驱动器内部软件版本号，无法修改((The PB parameters have been updated, only the PB5 parameter is the internal software version number of the drive, and can not be modified))")
                    {
                        MessageBox.Show(Error_info, "PB写入数据(PB paramemters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作", "内部操作—SET操作(Would you like to execute the EE-set operation?)", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                    else
                    {
                        Error_info += this.error_code;
                        MessageBox.Show(Error_info, "PB写入数据(PB paramemters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            else
            {
                // The inner check repeats this test, so this branch behaves the same as the
                // failure branch when the text is not empty.
                if (!Error_info.Equals(String.Empty))
                {
                    if (!Error_info.Equals(String.Empty))
                    {
                        if (Error_info == "PB参数已更新，仅PB5参数为驱动器内部软件版本号，无法修改((The PB parameters have been updated, only the PB5 parameter is the internal software version number of the drive, and can not be modified))")
                        {
                            MessageBox.Show(Error_info, "PB写入数据(PB parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作(Would you like to execute the EE-set operation?)", "内部操作—SET操作(EE-set operation)", MessageBoxButtons.YesNo))
                            {
                                this.setToolStripMenuItem_Click(sender, e);
                            }
                        }
                        else
                        {
                            Error_info += this.error_code;
                            MessageBox.Show(Error_info, "PB写入数据(PB parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else
                {
                    if (DialogResult.OK == MessageBox.Show("PB数据写入成功！(Download succeed)", "PB写入数据(PB parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                    {
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作(Would you like to execute the EE-set operation?)", "内部操作—SET操作(EE-set operation)", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the PC parameters into tabControl6, numbering the tab with PCRN and backing up
        /// into PCdataStore. No hidden-parameter setting is passed to this operation.
        /// </summary>
        private void pCToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.upload_parameter_range("PCConfig.xml", ref temp_param_rangeC);


            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);

            string Error_info = String.Empty;
            PCFileOperation pr = new PCFileOperation();
            if (!pr.ReadFromDriver(pc.canRead, ref tabControl6, Modbus, DgvSuqence, ref Error_info))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PC读取数据(PC parameters upload)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PCRN++;
                tabControl6.SelectedTab.Text = "PC新读取参数(new file)" + PCRN.ToString();
                DataGridView TempDgvPC = (DataGridView)tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0];
               
                DataBackup(Max(pc.canRead, pc.canWrite), TempDgvPC, ref PCdataStore);
                MessageBox.Show("读取PC数据成功!(Upload succeed)", "PC读取数据(PC parameters upload)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } 
        }

        /// <summary>
        /// Writes the PC values from tabControl6. Unlike PA and PB, there is no special notice
        /// text, and a failure never offers SET.
        /// </summary>
        private void pCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.upload_parameter_range("PCConfig.xml", ref temp_param_rangeC);


            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);
            string Error_info = String.Empty;
            PCFileOperation pr = new PCFileOperation();
            if (!pr.WriteToDriver(pc.canWrite, ref tabControl6, Modbus, ref Error_info, temp_param_rangeC))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PC写入数据(PC parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Any text reported after a successful write is shown with error_code appended and
                // an information icon, and SET is not offered.
                if (!Error_info.Equals(String.Empty))
                {
                    Error_info += this.error_code;
                    MessageBox.Show(Error_info, "PC写入数据(PC parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (DialogResult.OK == MessageBox.Show("PC数据写入成功！(Download succeed)", "PC写入数据(PC parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                    {
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作(Would you like to execute the EE-set operation?)", "内部操作—SET操作(EE-set operation)", MessageBoxButtons.YesNo))
                        {
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                }
            }  
        }
        /// <summary>
        /// Asks for confirmation, then sends the EE "set" command. It is also reached from the
        /// write handlers, so the user confirms twice there.
        /// </summary>
        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (DialogResult.Yes == MessageBox.Show("是否执行EE-SET操作确定(Would you like to execute the EE-set operation?)", "操作确定(EE operation)", MessageBoxButtons.YesNo))
            {
                string Error_info = String.Empty;
                // On failure, Modbus.ModBusStatus supplies the message text.
                if (!Modbus.EEoperation("set"))
                {
                    Error_info += Modbus.ModBusStatus;
                    MessageBox.Show(Error_info, "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("执行set命令成功！(Execute EE-set operation succeed)", "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same confirm-then-send pattern with the "rd" command.
        /// </summary>
        private void rDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("是否执行EE-RD操作确定(Would you like to execute the EE-RD operation?)", "操作确定(EE operation)", MessageBoxButtons.YesNo))
            {
                string Error_info = String.Empty;
                if (!Modbus.EEoperation("rd"))
                {
                    Error_info += Modbus.ModBusStatus;
                    MessageBox.Show(Error_info, "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("执行rD命令成功！(Execute EE-rD operation succeed)", "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same pattern with the "ba" command.
        /// </summary>
        private void bA操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("是否执行EE-bA操作确定(Would you like to execute the EE-bA operation?)", "操作确定(EE operation)", MessageBoxButtons.YesNo))
            {
                string Error_info = String.Empty;
                if (!Modbus.EEoperation("ba"))
                {
                    Error_info += Modbus.ModBusStatus;
                    MessageBox.Show(Error_info, "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("执行bA命令成功！(Execute EE-bA operation succeed)", "执行内部命令(Execute operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same pattern with the "rs" command.
        /// </summary>
        private void rS操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("是否执行EE-rS操作确定(Would you like to execute the EE-rS operation?)", "操作确定(EE operation)", MessageBoxButtons.YesNo))
            {
                string Error_info = String.Empty;
                if (!Modbus.EEoperation("rs"))
                {
                    Error_info += Modbus.ModBusStatus;
                    MessageBox.Show(Error_info, "执行内部命令(EE operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("执行rS命令成功！(Execute EE-rS operation succeed)", "执行内部命令(EE operation)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }
        /// <summary>
        /// Opens Form3 without blocking, sharing this form's Modbus object and owned by this form,
        /// so it stays above it.
        /// </summary>
        private void dEF操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 frm3 = new Form3(Modbus);
            frm3.Owner = this;
            frm3.Show();            

        }


        /// <summary>
        /// Maps the combo box choice to a baud rate. Index 0 turns communication off, and indices 1
        /// to 5 go through SetBaudrate.
        /// </summary>
        private void toolStripComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (toolStripComboBox3.SelectedIndex)
            {
                case -1:
                    // With no selection the rate is set to 9600 directly, without going through
                    // SetBaudrate.
                    Modbus.BaudRate = 9600;
                    break;
                case 0:
                    MessageBox.Show("通讯速率为零，默认为不通讯.(Baudrate can not be set to 0)", "通讯速率(Baudrate)");
                    ToolStripMenuItem temp;
                    // Every drop-down item in both menus is cast to ToolStripMenuItem, so a
                    // separator or any other item type there would throw.
                    foreach (var item in this.通讯ToolStripMenuItem.DropDownItems)
                    {
                        temp = (ToolStripMenuItem)item;
                        temp.Visible = false;
                    }
                    foreach (var item in this.内部操作IToolStripMenuItem.DropDownItems)
                    {
                        temp = (ToolStripMenuItem)item;
                        temp.Visible = false;
                    }
                    // Nothing in this method makes the hidden menu items or these buttons usable
                    // again when a nonzero rate is chosen later.
                    this.toolStripButton4.Enabled = false;
                    this.toolStripButton5.Enabled = false;
                    // BaudRate is set to 1 here rather than 0.
                    Modbus.BaudRate = 1;
                    break;
                case 1:
                    // Indices 1 to 5 map in order to 9600, 19200, 38400, 57600 and 115200.
                    this.SetBaudrate(9600);
                    break;
                case 2:
                    this.SetBaudrate(19200);
                    break;
                case 3:
                    this.SetBaudrate(38400);
                    break;
                case 4:
                    this.SetBaudrate(57600);
                    break;
                case 5:
                    this.SetBaudrate(115200);
                    break;
                default:
                    break;
            }
        }
    }
}
