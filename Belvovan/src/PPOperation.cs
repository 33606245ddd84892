using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Drawing;
namespace Belvovan
{
    class PPOperation
    {
        /// <summary>
        /// Appended to the communication-failure messages shown by PPDownLoad.
        /// </summary>
        string error_code = "\n错误处理方法\n1.驱动器的PA51号参数与对应软件的驱动器地址是否匹配\n2驱动器的PA52参数与软件的波特率是否匹配\n3请检查驱动器和PC是否正常连接\n4请更换通讯线\n5请更换驱动器";
        Dictionary<string, short> address = new Dictionary<string, short>();
        /// <summary>
        /// Maps PJ/M operand names to numbers, filled once by the constructor; the checkers only
        /// test membership, with the default case-sensitive comparer, using the upper-cased
        /// operand.
        /// </summary>
        Dictionary<string, int> SpecialOperater = new Dictionary<string, int>();
        /// <summary>
        /// Slots 0–15 hold the row addresses of labels INT0–INT15 read from a burn file; slot 16
        /// receives the 16-bit running sum computed by TranslatePPBiFile.
        /// </summary>
        short[] PPinAddress = new short[17];
        /// <summary>
        /// Instruction/operand pairs in even/odd slots, so slots 0–699 hold 350 program rows;
        /// TranslatePPBiFile writes the function, customer and program codes and the version into
        /// slots 700–703.
        /// </summary>
        short[] PPOrder = new short[704];
        /// <summary>
        /// Must equal PPOrder's length; the download loop clears this many slots and ValueTranslate
        /// adds half this many rows.
        /// </summary>
        int PPOrderLength = 704;
        /// <summary>
        /// Every file name here is resolved against AppDomain.CurrentDomain.BaseDirectory;
        /// instructions are looked up as child elements of "root" named by the instruction text.
        /// </summary>
        string PPTranslateReference = "OrderTranslate.xml";
        string PPOperTranslateReference = "PPOperNumTranslate.xml";
        /// <summary>
        /// Operand table used whenever the instruction version is nonzero, and also for version 0
        /// when the combo box index is 1.
        /// </summary>
        string PPOperTranslateReferenceBest = "PPOperNumTranslateBest.xml";
        /// <summary>
        /// Element and attribute names in a burn file: parametres/address0..address15 carry
        /// paramvalue, and parametres/row0, row1, … carry Column1 and Column2.
        /// </summary>
        string inputVariable = "address";
        string inputValue = "paramvalue";
        string ppVariable = "row";
        string order1Value = "Column1";
        string order2Value = "Column2";
        /// <summary>
        /// Loading the PJ/M table here means construction throws if PPOperNumTranslate.xml is
        /// missing, malformed, or repeats an OperName.
        /// </summary>
        public PPOperation()
        {

            //初始化字典
            GetPJMDictionary();
        }
        #region 编译文件成AD格式
        /// <summary>
        /// Returns true only when PP_check_all_error leaves errorMessage null; the message text is
        /// not shown here, only marked in the grid through exl. The save prompts run first, so a
        /// save happens before the rows are read. Grids with names outside the six listed cases
        /// keep table index 0.
        /// </summary>
        public bool PPGrammarCheck(TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3, WindowsFormsControlLibrary1.exl_dialog exl, bool if_save)
        {
            string errorMessage = null;
            // The selected tab's first control must be the grid; the cast throws otherwise.
            DataGridView dgv = (DataGridView)tab.SelectedTab.Controls[0];
            int table_index = 0;
            switch (dgv.Name)
            {
                case "dataGridView19": table_index = 0; break;
                case "dataGridView20": table_index = 1; break;
                case "dataGridView21": table_index = 2; break;
                case "dataGridView22": table_index = 3; break;
                case "dataGridView23": table_index = 4; break;
                case "dataGridView24": table_index = 5; break;
            }
            // Ignoring case makes "Loop" and "LOOP" duplicates, and lets an operand match a label
            // whatever its case.
            Dictionary<string, int> exLabel = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            if (true==if_save)//是为了软件运行时，如果已经有保存文件，就不重新提醒
            {
                // A tab not yet in filesuqence is treated as never saved; one that is present but
                // has "*" in its title has unsaved changes.
                if (!filesuqence.ContainsKey(tab.SelectedTab.Name))
                {
                    if (DialogResult.Yes == MessageBox.Show("PP程序未保存,是否保存", "保存", MessageBoxButtons.YesNo))
                    {
                        PPFileOperation fo = new PPFileOperation();
                        fo.SaveFile(0, ref tab, ref filesuqence, text1, text2, text3);
                    }
                }
                else
                {
                    if (tab.SelectedTab.Text.Contains("*"))
                    {
                        if (DialogResult.Yes == MessageBox.Show("未保存PP源程序,是否保存", "保存", MessageBoxButtons.YesNo))
                        {
                            PPFileOperation fo = new PPFileOperation();
                            fo.SaveFile(0, ref tab, ref filesuqence, text1, text2, text3);
                        }
                    }
                }
            }
            //清除数据表格错误提示列
            exl.datatale_clear(table_index);

            //复制数据表格，以计算行号
            DataGridView dgvCopy = new DataGridView();
            dgvCopy.Columns.Add("index", "index");
            dgvCopy.Columns.Add("index1", "index2");
            dgvCopy.Columns.Add("index2", "index3");
            dgvCopy.Columns.Add("index3", "index4");
            dgvCopy.Columns.Add("Row_index", "Row_index");
            dgvCopy.Rows.Clear();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Rows whose label cell is drawn in gray are left out of the copy, so they are
                // neither checked nor counted as labels.
                if (dgv.Rows[i].Cells[0].Style.ForeColor != Color.Gray)
                {
                    // Column 4 keeps the row's position in the visible grid, so errors found in
                    // the copy are marked on the right visible row even after gray rows were
                    // skipped.
                    dgvCopy.Rows.Add(dgv.Rows[i].Cells[0].Value, dgv.Rows[i].Cells[1].Value, dgv.Rows[i].Cells[2].Value, dgv.Rows[i].Cells[3].Value, i);
                }
            }
            PP_check_all_error(dgvCopy, ref exLabel, ref errorMessage, exl, table_index);
            if (null == errorMessage)
                return true;
            else
            {

                return false;
            }
        }
        /// <summary>
        /// Makes two passes over the copy: the first finds duplicate labels and counts END, the
        /// second checks each operand after classifying it with CheckIfOperatorHasLetter. Each
        /// finding is appended to errorMessage and marked through exl at the visible row from
        /// column 4. Both loops stop one row short of Rows.Count, so the last row of the copy is
        /// never checked.
        /// </summary>
        private void PP_check_all_error(DataGridView dgv, ref Dictionary<string, int> LabelCheck, ref string errorMessage, WindowsFormsControlLibrary1.exl_dialog exl, int table_index)
        {
            //检查所有的错误
            string END_error = null;
            int ENDcount = 0;
            //首先检查label是否有重复的
            for (int row = 0; row < dgv.Rows.Count - 1; row++)
            {
                if (dgv.Rows[row].Cells[0].Value != null && (!dgv.Rows[row].Cells[0].Value.ToString().Equals(string.Empty)))
                {
                    string sLabel = dgv.Rows[row].Cells[0].Value.ToString().TrimEnd().TrimStart();
                    if (LabelCheck.ContainsKey(sLabel))
                    {
                        int tRowLable = LabelCheck[sLabel];
                        // LabelCheck holds copy positions; column 4 turns the first definition's
                        // position into its visible row. For "A" at visible rows 3 and 7 the
                        // message reads "A已在3行定义；" and the mark goes on row 3, the first
                        // definition.
                        int tRowLable_index = int.Parse(dgv[4, tRowLable].Value.ToString());
                        string error = sLabel + "已在" + tRowLable_index.ToString() + "行定义；";
                        errorMessage = errorMessage + error;

                        //根据提示错误改变数据表格颜色
                        exl.Row_add_or_replace(error, table_index, tRowLable_index, 0);


                    }
                    else
                    {
                        LabelCheck.Add(sLabel, row);
                    }
                }
                //检查是否有END指令
                if (dgv.Rows[row].Cells[1].Value != null && (!dgv.Rows[row].Cells[1].Value.ToString().Equals(string.Empty)))
                {
                    // END must match exactly, with no trimming or case folding.
                    if (dgv.Rows[row].Cells[1].Value.ToString() == "END")
                        ENDcount += 1;
                }
            }
            for (int row = 0; row < dgv.Rows.Count - 1; row++)
            {
                if (dgv.Rows[row].Cells[2].Value != null && !dgv.Rows[row].Cells[2].Value.ToString().Equals(string.Empty))
                {
                    string sTrueValue = dgv.Rows[row].Cells[2].Value.ToString();
                    // The upper-cased, trimmed form drives classification and the PJ/M lookups;
                    // the raw text is kept for label lookup and the PJ0 length test.
                    string sOper = dgv.Rows[row].Cells[2].Value.ToString().ToUpper().Trim();
                    // The instruction cell may be null here; it then reads as an empty string.
                    string sOrder = Convert.ToString(dgv.Rows[row].Cells[1].Value);
                    // -1 means the operand contains a CJK ideograph, 0 means it has no A–Z letter,
                    // and 1 means it has at least one.
                    switch (CheckIfOperatorHasLetter(sOper))
                    {
                        case -1:
                            // An operand with Chinese characters can only be a label; once the
                            // label is found, the instruction must also be defined or empty.
                            if (!LabelCheck.ContainsKey(sTrueValue))
                            {
                                string error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                                int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";


                                exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                            }
                            else if (!CheckIfOrderDefined(sOrder))
                            {
                                int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                string error = "该行指令未定义！";
                                errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";
                                exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                            }
                            else
                            {
                            }
                            break;
                        case 0:
                            // Everything that can throw here lands in the catch: int.Parse fails
                            // on text such as "1.5" or "3-", and CheckIfOperInRange throws when
                            // the instruction is not in OrderTranslate.xml or its bounds do not
                            // parse. Example: operand "5000" under an instruction with ValueMax
                            // 4000 is reported as out of range.
                            try
                            {
                                int value = int.Parse(sOper);
                                if (!CheckIfOperInRange(value, sOrder))
                                {
                                    int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                    string error = "该行操作数数值超出范围！";
                                    errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                }
                                else
                                {
                                }
                            }
                            catch (Exception exp)
                            {
                                string error = null;
                                // The test compares the exception's message text, so it matches
                                // only when the runtime reports exactly this localized wording;
                                // every other failure shows its own message.
                                if (exp.Message == "表达式的计算结果必须为节点集。")
                                {
                                    error = "操作数前无指令";
                                }
                                else
                                {
                                    error = exp.Message;
                                }
                                int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                            }
                            break;
                        case 1:
                            // The break statements below leave the switch, so a row whose
                            // instruction rejects PJ or M, or which uses PJ0, gets that one error
                            // and skips the table lookup.
                            if (sOper.StartsWith("PJ") || sOper.StartsWith("M"))//起码能判断是正确的格式
                            {
                                if (sOper.StartsWith("PJ"))
                                {
                                    if (!CheckIfOrderHasPJMOperator(sOrder, "PJ"))
                                    {
                                        int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                        string error = "该行指令后不允许加PJ操作数！";
                                        errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";
                                        exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                        break;
                                    }
                                    else if (sTrueValue.Contains("0") && sTrueValue.Length == 3)
                                    {
                                        int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                        string error = "指令后不允许使用PJ0操作数！";
                                        errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                        exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                        break;
                                    }
                                }
                                // "PJ…" never starts with "M", so at most one of the two prefix
                                // blocks runs for a row.
                                if (sOper.StartsWith("M"))
                                {
                                    if (!CheckIfOrderHasPJMOperator(sOrder, "M"))
                                    {
                                        int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                        string error = "该行指令后不允许加M操作数！";
                                        errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                        exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                        break;
                                    }
                                }
                                // The final authority on valid names is PPOperNumTranslate.xml;
                                // for example "PJ30" or "M12" fails here only if the table has no
                                // such key.
                                if (!SpecialOperater.ContainsKey(sOper))
                                {
                                    int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                    string error = "该行操作数定义错误，PJ操作数为PJ0~PJ29，M操作数为M0~M7！";
                                    errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                }
                                else
                                {
                                }
                            }
                            else
                            {
                                // Labels are looked up with the operand exactly as typed, not the
                                // upper-cased form. A label is matched without regard to case.
                                if (!LabelCheck.ContainsKey(sTrueValue))
                                {
                                    int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                    string error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                                    errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                }
                                else if (!CheckIfOrderDefined(sOrder))
                                {
                                    int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                                    string error = "该行指令未定义！";
                                    errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";
                                    exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                                }
                                else
                                {
                                }

                            }
                            break;
                    }
                }
                else
                {
                    // Reached when the operand is empty. A row whose instruction cell is also null
                    // passes silently, but an instruction cell holding an empty string is still
                    // reported. The catch repeats the same report if anything in the try throws.
                    try
                    {
                        if (dgv.Rows[row].Cells[1].Value != null)
                        {
                            int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                            string error = "该行操作数为空。";
                            errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";
                            exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                        }
                        else
                        {
                        }
                    }
                    catch
                    {
                        int tRowLable_index = int.Parse(dgv[4, row].Value.ToString());
                        string error = "该行操作数为空。";
                        errorMessage = errorMessage + "行号" + tRowLable_index.ToString() + ":" + error + "\n";
                        exl.Row_add_or_replace(error, table_index, tRowLable_index, 2);
                    }
                }
            }
            //检查是否有END指令
            if (ENDcount == 0)
            {
                END_error = "程序没有END指令";
                errorMessage = "程序没有END指令";
            }
            else
            {
                END_error = null;
            }
            // The END mark is placed at copy position Count-2, passed directly rather than mapped
            // through column 4.
            exl.Row_add_or_replace(END_error, table_index, dgv.Rows.Count - 2, 1);

        }
        /// <summary>
        /// Builds two strings per grid row except the last, plus 16 INT label addresses, and hands
        /// them to a CompiledResult form. No grammar check runs here; FindAddress and
        /// TranslatePPOrder throw on duplicate labels or unknown names. When ifclient is true the
        /// form is still shown first, then hidden.
        /// </summary>
        public void PPCompiling(DataGridView dgv, string text1, string text2, string text3, ToolStripComboBox tcb, Transmition.I_Transmit modbus, int DriverVersion, bool ifclient)
        {
            Dictionary<string, string> INTaddress = new Dictionary<string, string>();
            string[] INTaddressValue = new string[16];
            // Slots 2r and 2r+1 hold row r's instruction and operand; slots after a FINISH row
            // stay null.
            string[] PPOrderAndOper = new string[(dgv.Rows.Count - 1) * 2];

            //判定指令的版本号
            int JudgeDriverVersion = JudgeVersion(dgv);

            FindAddress(dgv, ref INTaddress, ref INTaddressValue);
            TranslatePPOrder(dgv, ref INTaddress, ref PPOrderAndOper, tcb, JudgeDriverVersion);
            CompiledResult compiledResult = new CompiledResult(dgv, INTaddressValue, PPOrderAndOper, JudgeDriverVersion, text1, text2, text3, modbus);
            compiledResult.Show();
            if (ifclient)
            {
                compiledResult.Visible = false;
            }
            else
            {
                compiledResult.Visible = true;
            }

        }
        #endregion

        #region PP指令下载



        /// <summary>
        /// Picks a burn file, rejects it if it is not a PP download file or needs a newer driver,
        /// loads it into PPinAddress and PPOrder, and starts a thread that sends them. The method
        /// returns as soon as the thread starts and reports nothing about the transfer.
        /// </summary>
        public void PPDownLoad(OpenFileDialog ofd, Transmition.I_Transmit modbus, int DriverVersion)
        {
            short addup = 0;

            string downloadFile = string.Empty;
            // Cancelling the dialog ends the download with no message.
            if (DialogResult.OK != ofd.ShowDialog()) return;
            else
            {
                downloadFile = ofd.FileName;

                //判断所下载的文件是否为PP文件
                DataTableOperation dto = new DataTableOperation("PPConfig.xml");
                if (!dto.GetFileType(downloadFile).Equals("PPDownload"))
                {
                    MessageBox.Show("该文件不是PP烧写文件，不能下载，请检查！", "下载文件错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //首先判定版本号是否匹配
                int biFileVersion = 0;
                ReadVersion(downloadFile, ref biFileVersion);
                // Files with a nonzero PP version also require the drive's pa2 parameter to be at
                // least 3060.
                if (biFileVersion != 0)
                {
                    short[] version = new short[1];
                    modbus.start = "pa2";
                    if (!(modbus.readparam(ref version)))
                    {
                        MessageBox.Show("通讯出错" + error_code, "读取PA2号版本参数");
                        return;
                    }
                    if (version[0] < 3060)      //判断DSP版本号是否足够新，足够新才可以支持插补运算
                    {
                        MessageBox.Show("请更新DSP程序");
                        return;
                    }
                }

                //检查驱动器返回的版本号
                AddressPPFileOperation apfo = new AddressPPFileOperation();
                int oldVersion = 0;
                // A failure here only shows a message; the download still continues.
                if (!apfo.ReadVersion(ref oldVersion, modbus))
                {
                    MessageBox.Show("通讯出错" + error_code, "无法读取驱动器的PP版本号");
                }

                // Example: a file with version 2 on a driver reporting 1 is refused.
                if (biFileVersion > DriverVersion)
                {
                    MessageBox.Show("请更新DSP程序");
                    return;
                }
                else
                {
                    #region 获取当前PP文件的功能码，用户码和程序码

                    int text1Value = 0;
                    int text2Value = 0;
                    int text3Value = 0;
                    // Each code falls back to 0 when its element is absent from the file.
                    Readppfunctioncode(downloadFile, ref text1Value);
                    Readppcustomercode(downloadFile, ref text2Value);
                    Readppprogramcode(downloadFile, ref text3Value);
                    #endregion
                    //数据初始化
                    for (int i = 0; i < 17; i++)
                    {
                        PPinAddress[i] = 0;
                    }
                    for (int i = 0; i < PPOrderLength; i++)
                    {
                        PPOrder[i] = 0;
                    }
                    // addup starts at 0 so the checksum in PPinAddress[16] covers only this file.
                    TranslatePPBiFile(downloadFile, ref addup, ref PPinAddress, ref PPOrder, biFileVersion, text1Value, text2Value, text3Value);
                    Thread.Sleep(100);
                    ThreadSending myThread = new ThreadSending(modbus, PPinAddress, PPOrder);
                    Thread thread = new Thread(new ThreadStart(myThread.SendPPOrder));
                    thread.Start();
                }
            }
        }
        #endregion

        #region 反编译指令
        /// <summary>
        /// Opens a new tab through PPFileOperation.NewFile, titles it, fills instructions and
        /// operands from PPvalue, then labels rows from INTvalue. The labels are added only if the
        /// value pass succeeds, and each failure stops with a warning showing the exception
        /// message.
        /// </summary>
        public void PPDecompiling(ref TabControl tab, short[] INTvalue, short[] PPvalue, Dictionary<string, DataGridView> DgvSuqence, int version)
        {
            DataGridView dgv = null;
            string errorMessage = string.Empty;

            PPFileOperation ppfileOperation = new PPFileOperation();
            ppfileOperation.NewFile(0, ref tab, ref DgvSuqence);

            //设定Tab页的名称
            int i = 1;
            // Counts tabs whose title contains the prefix; with two such tabs the new title ends
            // in 3.
            foreach (TabPage tb in tab.TabPages)
            {
                if (tb.Text.Contains("反编译文件"))
                {
                    i += 1;
                }
            }
            tab.SelectedTab.Text = "反编译文件" + i.ToString();
            dgv = (DataGridView)tab.SelectedTab.Controls[0];

            if (!ValueTranslate(PPvalue, ref dgv, ref errorMessage, version))
            {
                MessageBox.Show(errorMessage, "PP反汇编", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                errorMessage = string.Empty;
                if (!AddLabel(INTvalue, ref dgv, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, "PP反汇编", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    MessageBox.Show("PP反汇编成功！", "PP反汇编", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Each child of "root" must be an element with an OperName and an integer Value;
        /// Dictionary.Add throws on a repeated OperName.
        /// </summary>
        private void GetPJMDictionary()
        {
            //初始化字典
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(startupPath + "PPOperNumTranslate.xml");
            XmlNode root = xmlDoc.SelectSingleNode("root");

            foreach (XmlNode tx in root.ChildNodes)
            {
                XmlElement nodeElement = tx as XmlElement;
                SpecialOperater.Add(nodeElement.GetAttribute("OperName"), int.Parse(nodeElement.GetAttribute("Value")));
            }
        }
        /// <summary>
        /// Entry i holds the row of label INTi, so INTAddress[2] = 15 puts "INT2" on row 15. Zero
        /// means no label, so row 0 can never receive one. A row outside the grid throws; the error
        /// is reported and labels already set stay in place.
        /// </summary>
        private bool AddLabel(short[] INTAddress, ref DataGridView dgv, ref string errorMessage)
        {
            for (int i = 0; i < INTAddress.Length; i++)
            {
                if (INTAddress[i] != 0)
                {
                    try
                    {
                        dgv.Rows[INTAddress[i]].Cells[0].Value = "INT" + (i).ToString();
                    }
                    catch (Exception e)
                    {
                        errorMessage = e.Message;
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Adds PPOrderLength/2 = 352 rows and fills one row per even/odd pair, so with a 704-entry
        /// array the last two rows show slots 700–703 decoded as if they were instructions. PPOrder
        /// must have an even length, since slot i+1 is read outside the try.
        /// </summary>
        private bool ValueTranslate(short[] PPOrder, ref DataGridView dgv, ref string errorMessage, int version)
        {
            int rowNumber = 0;
            string order = string.Empty;
            string oper = string.Empty;
            bool ifPJM = true;

            //设定表格的列数
            dgv.Rows.Add(PPOrderLength / 2);

            for (int i = 0; i < PPOrder.Length; i += 2)
            {
                //找指令对应的值
                order = FindOrderValue(PPOrder[i], ref ifPJM);
                //找操作数对应的值
                oper = FindPJMValue(PPOrder[i + 1], version);


                try
                {
                    dgv.Rows[rowNumber].Cells[1].Value = order;
                    // A number that has no operand name is shown as is; a named number is shown by
                    // name only if the instruction accepts PJ or M operands. Example: operand 3
                    // under an instruction with PJOperator and MOperator both 0 shows as 3.
                    if (oper.Equals(string.Empty))
                    {
                        dgv.Rows[rowNumber].Cells[2].Value = PPOrder[i + 1];
                    }
                    else
                    {
                        if (ifPJM)
                        {
                            dgv.Rows[rowNumber].Cells[2].Value = oper;
                        }
                        else
                        {
                            dgv.Rows[rowNumber].Cells[2].Value = PPOrder[i + 1];
                        }
                    }
                }
                catch (Exception e)
                {
                    errorMessage = e.Message;
                    return false;
                }

                rowNumber += 1;
            }

            return true;
        }
        /// <summary>
        /// Scans the instruction table linearly; every Value attribute must parse as a short or the
        /// scan throws. ifPJM becomes false only when PJOperator plus MOperator is 0, and both must
        /// be integers. No match returns an empty string and leaves ifPJM unchanged.
        /// </summary>
        private string FindOrderValue(short order, ref bool ifPJM)
        {
            //寻找指令数值对应的指令
            XmlDocument xmlDoc = new XmlDocument();
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            xmlDoc.Load(startupPath + PPTranslateReference);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                string readValue = (tx as XmlElement).GetAttribute("Value");
                if (order == short.Parse(readValue))
                {
                    string PJvalue = (tx as XmlElement).GetAttribute("PJOperator");
                    string Mvalue = (tx as XmlElement).GetAttribute("MOperator");
                    if ((int.Parse(PJvalue) + int.Parse(Mvalue)) == 0)
                    {
                        ifPJM = false;
                    }
                    else
                    {
                        ifPJM = true;
                    }
                    return (tx as XmlElement).GetAttribute("OrderValue");
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the OperName of the first entry whose Value equals the number, or an empty
        /// string when none does.
        /// </summary>
        private string FindPJMValue(short Value, int version)
        {
            //找寻PP指令数值对应的PJM操作
            XmlDocument xmlDoc = new XmlDocument();
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            if (version != 0)
            {
                xmlDoc.Load(startupPath + PPOperTranslateReferenceBest);
            }
            else
            {                           //指令的版本不同时，指令之后的操作数也是不同的
                xmlDoc.Load(startupPath + PPOperTranslateReference);
            }

            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                string readValue = (tx as XmlElement).GetAttribute("Value");
                if (Value == short.Parse(readValue))
                {
                    return (tx as XmlElement).GetAttribute("OperName");
                }
            }
            return string.Empty;
        }
        #endregion

        #region 从驱动器中读取PP指令
        /// <summary>
        /// Sets the register count to PPOrderLength before the read, so the array passed in should
        /// hold that many entries; a failed read adds the transport's ModBusStatus to the message.
        /// </summary>
        private bool ReadPPFromDriver(Transmition.Modbus modbus, ref short[] PPOrder, ref string errorMessage)
        {
            modbus.Register = (ushort)PPOrderLength;
            modbus.start = "数控指令程序0";
            if (!(modbus.readparam(ref PPOrder)))
            {
                errorMessage = "读取PP程序指令不成功" + modbus.ModBusStatus;
                return false;
            }
            return true;
        }
        #endregion

        #region 检查数据表中的错误
        /// <summary>
        /// Only cells in column 4 that hold non-empty text are reset; null cells are left null.
        /// </summary>
        private void dgvErrorClear(ref DataGridView dgv)
        {
            //清除错误提示列中的内容
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[4].Value == null)
                {
                }
                else if (!dgv.Rows[i].Cells[4].Value.ToString().Equals(string.Empty))
                {
                    dgv.Rows[i].Cells[4].Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Works on the visible grid's own row indexes, with no column-4 mapping. A repeat is
        /// marked on the later row, and the message cites the first, for example "X已在2行定义；" on row
        /// 5. errorMessage is not changed.
        /// </summary>
        private void dgvCheckLabel(DataGridView dgv, ref Dictionary<string, int> LabelCheck, ref string errorMessage, WindowsFormsControlLibrary1.exl_dialog exl, int table_index)
        {
            //首先检查label是否有重复的
            for (int row = 0; row < dgv.Rows.Count - 1; row++)
            {
                if (dgv.Rows[row].Cells[0].Value != null && (!dgv.Rows[row].Cells[0].Value.ToString().Equals(string.Empty)))
                {

                    string sLabel = dgv.Rows[row].Cells[0].Value.ToString().TrimEnd().TrimStart();
                    if (LabelCheck.ContainsKey(sLabel))
                    {
                        int tRowLable = LabelCheck[sLabel];
                        string error = sLabel + "已在" + tRowLable.ToString() + "行定义；";

                        exl.Row_add_or_replace(error, table_index, row, 0);
                    }
                    else
                    {
                        LabelCheck.Add(sLabel, row);
                    }
                }
            }
        }
        /// <summary>
        /// Same classification as the second pass of PP_check_all_error, but with grid row indexes,
        /// no PJ0 test and no instruction check for labels. A null operand cell is reported even
        /// when the row has no instruction. When the operand is set, the instruction cell must be
        /// non-null, since its ToString is called outside any try.
        /// </summary>
        private void dgvCheckOperNum(DataGridView dgv, ref Dictionary<string, int> LabelCheck, ref string errorMessage, WindowsFormsControlLibrary1.exl_dialog exl, int table_index)
        {
            for (int row = 0; row < dgv.Rows.Count - 1; row++)
            {
                if (dgv.Rows[row].Cells[2].Value == null)
                {
                    string error = "该行操作数为空。";
                    errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";
                    exl.Row_add_or_replace(error, table_index, row, 2);
                }
                else
                {
                    string sTrueValue = dgv.Rows[row].Cells[2].Value.ToString();
                    string sOper = dgv.Rows[row].Cells[2].Value.ToString().ToUpper().Trim();
                    string sOrder = dgv.Rows[row].Cells[1].Value.ToString();
                    switch (CheckIfOperatorHasLetter(sOper))
                    {
                        case -1:
                            if (!LabelCheck.ContainsKey(sTrueValue))
                            {
                                string error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                                errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                exl.Row_add_or_replace(error, table_index, row, 2);
                            }
                            else
                            {
                            }
                            break;
                        case 0:
                            try
                            {
                                int value = int.Parse(sOper);
                                if (!CheckIfOperInRange(value, sOrder))
                                {
                                    string error = "该行操作数数值超出范围！";
                                    errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, row, 2);
                                }
                                else
                                {
                                }
                            }
                            catch (Exception exp)
                            {
                                string error = exp.Message;
                                errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                exl.Row_add_or_replace(error, table_index, row, 2);
                            }
                            break;
                        case 1:
                            if (sOper.StartsWith("PJ") || sOper.StartsWith("M"))//起码能判断是正确的格式
                            {
                                if (sOper.StartsWith("PJ"))
                                {
                                    if (!CheckIfOrderHasPJMOperator(sOrder, "PJ"))
                                    {
                                        string error = "该行指令后不允许加PJ操作数！";
                                        errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                        exl.Row_add_or_replace(error, table_index, row, 2);
                                        break;
                                    }
                                }
                                if (sOper.StartsWith("M"))
                                {
                                    if (!CheckIfOrderHasPJMOperator(sOrder, "M"))
                                    {
                                        string error = "该行指令后不允许加M操作数！";
                                        errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                        exl.Row_add_or_replace(error, table_index, row, 2);
                                        break;
                                    }
                                }
                                if (!SpecialOperater.ContainsKey(sOper))
                                {
                                    string error = "该行操作数定义错误，PJ操作数为PJ0~PJ29，M操作数为M0~M7！";
                                    errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, row, 2);
                                }
                                else
                                {
                                }
                            }
                            else
                            {
                                if (!LabelCheck.ContainsKey(sTrueValue))
                                {
                                    string error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                                    errorMessage = errorMessage + "行号" + row.ToString() + ":" + error + "\n";

                                    exl.Row_add_or_replace(error, table_index, row, 2);
                                }
                                else
                                {
                                }

                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Strips "PJ" or "M" and parses the rest: "PJ12" gives 12 and passes, while "M9" fails the
        /// 0–7 range. The rest must be digits, or Convert.ToInt32 throws. An operand containing
        /// both PJ and M goes through both tests.
        /// </summary>
        private bool CheckIfPJMOperRight(string operValue)
        {
            string readValue;
            int value;
            if (operValue.Contains("PJ"))
            {
                readValue = operValue.Remove(operValue.IndexOf("P"), 2);
                value = Convert.ToInt32(readValue);
                if (value < 0 || value > 29)
                {
                    return false;
                }
            }
            if (operValue.Contains("M"))
            {
                readValue = operValue.Remove(operValue.IndexOf("M"), 1);
                value = Convert.ToInt32(readValue);
                if (value < 0 || value > 7)
                {
                    return false;
                }
            }
            return true;
        }
        private int CheckIfOperatorHasLetter(string OperValue)
        {
            // [一-龥] covers U+4E00–U+9FA5, the basic CJK ideograph block, and it is tested before
            // letters, so "A标签" gives -1.
            if (System.Text.RegularExpressions.Regex.IsMatch(OperValue, "[一-龥]"))
            {
                return -1;
            }
            else
            {
                //0，没有字母1，有字母
                char[] la = new char[26];
                // 65 is 'A', so only upper-case A–Z count and callers upper-case first. Examples:
                // "PJ3" gives 1, "-120" gives 0.
                for (int i = 0; i < 26; i++)
                {
                    la[i] = (char)(65 + i);
                }
                for (int i = 0; i < 26; i++)
                {
                    if (OperValue.Contains(la[i].ToString()))
                    {
                        return 1;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// The instruction text is used as an XPath element name under root, so an empty or unknown
        /// instruction throws instead of returning false. Bounds are inclusive: with ValueMin 0 and
        /// ValueMax 100, 100 passes and 101 fails.
        /// </summary>
        private bool CheckIfOperInRange(int OperValue, string OrderValue)
        {
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(startupPath + PPTranslateReference);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            XmlElement nodeElement = root.SelectSingleNode(OrderValue) as XmlElement;
            int valueMax = int.Parse(nodeElement.GetAttribute("ValueMax"));
            int valueMin = int.Parse(nodeElement.GetAttribute("ValueMin"));
            if (OperValue > valueMax || OperValue < valueMin)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool CheckIfOrderHasPJMOperator(string order, string operatorType)
        {
            XmlNode nodeElement = FindOrderNode(order);
            // An instruction allows PJ or M operands unless its attribute is exactly "0". A
            // missing attribute reads as empty, which counts as allowed. An unknown or empty
            // instruction allows neither.
            if (nodeElement == null || (nodeElement as XmlElement).GetAttribute(operatorType + "Operator").Equals("0"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool CheckIfOrderDefined(string order)
        {
            // An empty instruction counts as defined, so a row with only a label operand and no
            // instruction passes this test.
            return order.Equals(string.Empty) || FindOrderNode(order) != null;
        }
        /// <summary>
        /// The instruction's entry in OrderTranslate.xml, or null for an empty name, a name that is
        /// not there, or one that is no valid XPath name.
        /// </summary>
        private XmlNode FindOrderNode(string order)
        {
            if (order.Equals(string.Empty))
                return null;
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(startupPath + PPTranslateReference);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            try
            {
                // The instruction text is evaluated as an XPath expression as typed, not only as a
                // plain element name; only syntax errors are caught.
                return root.SelectSingleNode(order);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns false at the first row whose column 4 holds non-empty text; null cells count as
        /// no error.
        /// </summary>
        private bool CheckdgvErrorColumn(DataGridView dgv)
        {
            //判断编译中是否有其他的的errorText
            foreach (DataGridViewRow dgvr in dgv.Rows)
            {
                if (dgvr.Cells[4].Value == null)
                {
                }
                else if (!dgvr.Cells[4].Value.ToString().Equals(string.Empty))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 编译主程序
        /// <summary>
        /// Scans every row, including the last, and maps each upper-cased label to its row index as
        /// a string. A label repeated in another case makes Add throw. Example: "int3" on row 12
        /// gives INTaddress["INT3"] = "12" and INTaddressValue[3] = "12"; INT slots with no label
        /// stay "0", and INT16 and above are ignored.
        /// </summary>
        private void FindAddress(DataGridView dgv, ref Dictionary<string, string> INTaddress, ref string[] INTaddressValue)
        {
            int row = 0; //寻找中间值的行号
            while (row < dgv.Rows.Count)
            {
                if (dgv.Rows[row].Cells[0].Value == null)
                {
                }
                else if (!dgv.Rows[row].Cells[0].Value.ToString().Equals(string.Empty))
                {
                    string sLabel = dgv.Rows[row].Cells[0].Value.ToString().ToUpper();
                    INTaddress.Add(sLabel, row.ToString());
                }
                row += 1;
            }
            for (int i = 0; i < 16; i++)
            {
                INTaddressValue[i] = "0";
                if (INTaddress.ContainsKey("INT" + i.ToString()))
                {
                    INTaddressValue[i] = INTaddress["INT" + i.ToString()];
                }
            }
        }
        /// <summary>
        /// Fills two slots per row until a FINISH row, which is still written before returning. An
        /// instruction missing from OrderTranslate.xml throws on the null node. Operands starting
        /// with PJ or M are translated by name, so a label such as "MAIN" is never treated as a
        /// label here. Otherwise a known upper-cased label becomes its row number and anything else
        /// is copied as typed.
        /// </summary>
        private void TranslatePPOrder(DataGridView dgv, ref Dictionary<string, string> INTaddress, ref string[] PPOrderAndOper, ToolStripComboBox tcb, int version)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            xmlDoc.Load(startupPath + PPTranslateReference);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            for (int row = 0; row < dgv.Rows.Count - 1; row++)
            {
                string sOrder = string.Empty;
                string sFINISH = "FINISH";
                if (dgv.Rows[row].Cells[1].Value != null)
                {
                    sOrder = dgv.Rows[row].Cells[1].Value.ToString();
                }
                // An empty instruction is written as "0" so every row keeps its slot pair.
                if (sOrder.Equals(string.Empty))  //有的行可能指令为空，为了程序的完整性需要对应补零
                {
                    PPOrderAndOper[row * 2] = "0";
                }
                else
                {
                    XmlNode TXNode = root.SelectSingleNode(sOrder);
                    PPOrderAndOper[row * 2] = (TXNode as XmlElement).GetAttribute("Value");
                }

                string sValue = string.Empty;
                if (dgv.Rows[row].Cells[2].Value != null)
                {
                    sValue = dgv.Rows[row].Cells[2].Value.ToString().ToUpper();
                }
                if (sValue.StartsWith("PJ") || sValue.StartsWith("M"))
                {
                    PPOrderAndOper[row * 2 + 1] = FindPJMValue(sValue, tcb, version);
                }
                else
                {
                    if (sValue.Equals(string.Empty))
                    {
                        PPOrderAndOper[row * 2 + 1] = "0";
                    }
                    else
                    {
                        if (INTaddress.ContainsKey(sValue))
                        {
                            PPOrderAndOper[row * 2 + 1] = INTaddress[sValue];
                        }
                        else
                        {
                            PPOrderAndOper[row * 2 + 1] = sValue;
                        }
                    }
                }
                if (sOrder.Equals(sFINISH))
                {
                    return;
                }
            }
        }
        /// <summary>
        /// For version 0, combo index 0 picks the standard operand table and 1 picks the Best one.
        /// Any other index leaves the document empty, so root is null and the lookup throws. An
        /// operand name missing from the table also throws, because TXNode is null.
        /// </summary>
        private string FindPJMValue(string value, ToolStripComboBox tcb, int version)
        {
            XmlDocument xmlDoc = new XmlDocument();
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            if (version == 0)
            {
                switch (tcb.SelectedIndex)
                {
                    case 0:
                        xmlDoc.Load(startupPath + PPOperTranslateReference);
                        break;
                    case 1:
                        xmlDoc.Load(startupPath + PPOperTranslateReferenceBest);
                        break;
                }

            }
            else
            {                           //指令的版本不同时，指令之后的操作数也是不同的
                xmlDoc.Load(startupPath + PPOperTranslateReferenceBest);
            }
            XmlNode root = xmlDoc.SelectSingleNode("root");
            XmlNode TXNode = root.SelectSingleNode(value);
            return (TXNode as XmlElement).GetAttribute("Value");
        }
        #endregion

        #region 有关读写文件
        /// <summary>
        /// Reads the 16 INT addresses, which must all exist and parse, then row0, row1, … into
        /// pairs. The row count is taken as the child count minus 16, and the first row that fails
        /// stops the loop. The function, customer and program codes and the version are then
        /// written to slots 700–703, and the 16-bit sum of everything added goes to address[16].
        /// </summary>
        private void TranslatePPBiFile(string biFilename, ref short addUp, ref short[] address, ref short[] order, int version, int text1, int text2, int text3)
        {
            XmlDocument biFileReader = new XmlDocument();
            // With XmlResolver null, external references in the burn file are not fetched while
            // loading.
            biFileReader.XmlResolver = null;
            biFileReader.Load(biFilename);
            XmlNode rootNode = biFileReader.SelectSingleNode("root");
            XmlNode aimNode = rootNode.SelectSingleNode("parametres");
            for (int i = 0; i < 16; i++)
            {
                XmlNode biNode = aimNode.SelectSingleNode(inputVariable + i.ToString());
                string readValue = string.Empty;
                readValue = (biNode as XmlElement).GetAttribute(inputValue);
                address[i] = short.Parse(readValue);
                addUp += address[i];
            }
            for (int i = 0; i < aimNode.ChildNodes.Count - 16; i++)
            {
                try
                {
                    int sub = i * 2;
                    // Rows past 351 would fall outside the 704 slots and are skipped; rows 350 and
                    // 351 land in slots 700–703, which are overwritten below after already being
                    // added to the sum.
                    if (sub > 703)
                    {
                        continue;
                    }
                    XmlNode biNode = aimNode.SelectSingleNode(ppVariable + i.ToString());
                    string readValue = string.Empty;
                    readValue = (biNode as XmlElement).GetAttribute(order1Value);
                    order[sub] = short.Parse(readValue);
                    addUp += order[sub];
                    string readValue2 = string.Empty;
                    readValue2 = (biNode as XmlElement).GetAttribute(order2Value);
                    order[sub + 1] = short.Parse(readValue2);
                    addUp += order[sub + 1];
                }
                catch
                {
                    break;
                }
            }

            // The casts and short additions wrap in the default unchecked context. Example:
            // addresses summing to 10, orders to 20, codes 1, 2, 3 and version 1 give address[16]
            // = 37.
            order[700] = (short)text1;
            addUp += (short)text1;
            order[701] = (short)text2;
            addUp += (short)text2;
            order[702] = (short)text3;
            addUp += (short)text3;
            order[703] = (short)version;
            addUp += (short)version;
            address[16] = addUp;
        }
        /// <summary>
        /// Returns the first ppversion element's capitalized "Value" attribute, or 0 when there is
        /// none; if the attribute is missing, the empty text makes int.Parse throw. An empty root
        /// leaves value as the caller passed it.
        /// </summary>
        private void ReadVersion(string aimfile, ref int value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(aimfile);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                //读取最初的软件设置
                if (tx.Name == "ppversion")
                {
                    XmlElement txElement = tx as XmlElement;
                    value = int.Parse(txElement.GetAttribute("Value"));
                    return;
                }
                value = 0;
            }
        }
        /// <summary>
        /// Same scan as ReadVersion, but for ppfunctioncode with a lower-case "value" attribute;
        /// each of these readers loads the file again.
        /// </summary>
        private void Readppfunctioncode(string aimfile, ref int text1)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(aimfile);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                //读取最初的软件设置
                if (tx.Name == "ppfunctioncode")
                {
                    XmlElement txElement = tx as XmlElement;
                    text1 = int.Parse(txElement.GetAttribute("value"));
                    return;
                }
                text1 = 0;
            }
        }
        /// <summary>
        /// Returns ppcustomercode's lower-case "value" attribute, or 0 when the element is absent.
        /// </summary>
        private void Readppcustomercode(string aimfile, ref int text2)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(aimfile);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                //读取最初的软件设置
                if (tx.Name == "ppcustomercode")
                {
                    XmlElement txElement = tx as XmlElement;
                    text2 = int.Parse(txElement.GetAttribute("value"));
                    return;
                }
                text2 = 0;
            }
        }
        /// <summary>
        /// Returns ppprogramcode's lower-case "value" attribute, or 0 when the element is absent.
        /// </summary>
        private void Readppprogramcode(string aimfile, ref int text3)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(aimfile);
            XmlNode root = xmlDoc.SelectSingleNode("root");
            foreach (XmlNode tx in root.ChildNodes)
            {
                //读取最初的软件设置
                if (tx.Name == "ppprogramcode")
                {
                    XmlElement txElement = tx as XmlElement;
                    text3 = int.Parse(txElement.GetAttribute("value"));
                    return;
                }
                text3 = 0;
            }
        }
        #endregion

        /// <summary>
        /// Looks up each row's instruction, except the last row's, in ppversion.xml and returns the
        /// largest "value" found, or 0. A null cell, an unknown instruction or a bad number makes
        /// that row count as 0. Example: instructions with values 0 and 1 give 1, which makes the
        /// compile use the Best operand table regardless of the combo box.
        /// </summary>
        int JudgeVersion(DataGridView dgv)
        {
            int Jvalue = 0;
            XmlDocument xmlDoc = new XmlDocument();
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;
            xmlDoc.Load(startupPath + "ppversion.xml");
            XmlNode Vroot = xmlDoc.SelectSingleNode("root");
            for (int i = 0; i < dgv.RowCount - 1; i++)
            {
                try
                {
                    string Vorder = dgv.Rows[i].Cells[1].Value.ToString();
                    XmlNode TXVNode = Vroot.SelectSingleNode(Vorder);
                    int trueV = int.Parse((TXVNode as XmlElement).GetAttribute("value"));
                    if (trueV > Jvalue)
                        Jvalue = trueV;
                }
                catch { }
            }
            return Jvalue;
        }
    }
}
