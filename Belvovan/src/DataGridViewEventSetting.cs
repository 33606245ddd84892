/*
 * Checks edits in a grid that has a label column, an instruction column and an operand column (0,
 * 1 and 2). It reports any problem through the ref error string and leaves e.Cancel untouched.
 * PPCellValidating is the entry point. Column 0 is checked against labels in earlier rows, and
 * column 2 is checked against the instruction held in column 1. The operand check first classifies
 * the text by its characters. It then asks OrderTranslate.xml whether the instruction accepts an
 * immediate, PJ or M operand and what range it allows, asks PPOperNumTranslate.xml for the known
 * PJ/M names, and uses a label dictionary collected from the grid. Both XML files are reloaded
 * from the application base directory on every call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Resources;

namespace Belvovan
{
    /// <summary>
    /// Keeps no state of its own, so every check reflects the grid and the XML files as they are at
    /// the moment of the call.
    /// </summary>
    public class DataGridViewEventSetting
    {
        /// <summary>
        /// error is reset to null first, so a passing cell leaves null for the caller. In the
        /// operand section a later failing check overwrites an earlier message, so only the last
        /// one survives. e.FormattedValue is the text being entered, while every other cell is read
        /// from its committed Value.
        /// </summary>
        public void PPCellValidating(object sender, DataGridViewCellValidatingEventArgs e, ref string error)
        {
            DataGridView dgv = (DataGridView)sender;
            error = null;
            // A gray fore color on a row's label cell exempts that whole row from every check.
            if (dgv.Rows[e.RowIndex].Cells[0].Style.ForeColor == Color.Gray)
                return;
            switch (e.ColumnIndex)
            {
                case 0:
                    if (dgv.Rows[e.RowIndex].Cells[0].Value == null)
                        return;
                    // The edited label is trimmed, but earlier labels are compared untrimmed. Only
                    // rows above the edited one are scanned, so the first definition always passes
                    // and only later repeats are flagged.
                    string LabelValue = dgv.Rows[e.RowIndex].Cells[0].Value.ToString().TrimEnd().TrimStart();

                    //判断有无重名label
                    for (int i = 0; i < e.RowIndex; i++)
                    {
                        if (dgv.Rows[i].Cells[0].Value == null)
                            continue;
                        if (dgv.Rows[i].Cells[0].Value.ToString().Equals(string.Empty))
                            continue;
                        if (dgv.Rows[i].Cells[0].Value.ToString() == LabelValue)
                        {
                            // i is the zero-based index of the first earlier row with the same
                            // text, and the break keeps only that match.
                            error = LabelValue + "已在" + i + "行定义；";
                            error += "行号" + i + ":" + error + "\n";
                            break;
                        }
                    }
                    return;
                // Instruction edits are never rejected here.
                case 1:
                    error = null;
                    return;
                // Only operand edits fall through to the checks below.
                case 2:
                    break;
                default:
                    return;
            }

            //判断指令为空的行是否未添加指令
            try
            {
                // With an empty instruction cell, validation stops here. An error is set only when
                // the committed operand cell holds a value. A null operand cell throws inside and
                // ends in the catch with error still null.
                if (dgv.Rows[e.RowIndex].Cells[1].Value == null || (string)dgv.Rows[e.RowIndex].Cells[1].Value == string.Empty)
                {
                    try
                    {
                        if (dgv.Rows[e.RowIndex].Cells[2].Value != null || dgv.Rows[e.RowIndex].Cells[2].Value.ToString() != string.Empty)
                            error = "此行没有输入指令";
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            catch { return; }
            #region 对指令对应的操作数进行检查
            //提取之前的Label到字典中，作为发现重名Label的判据
            Dictionary<string, int> dicForLabel = new Dictionary<string, int>();
            //存储PJ,M类型操作数对应的数值
            Dictionary<string, int> Labelnumber = new Dictionary<string, int>();
            // Both dictionaries are built before the operand is read, even when the operand turns
            // out to be empty. A repeated OperName throws from GetPJMDictionary and is not caught
            // here.
            GetPJMDictionary(ref Labelnumber);
            // Labels come from the committed values of all rows except the last, so the label on
            // the row being edited counts as defined too.
            dgvCheckLabel(ref dgv, ref dicForLabel);
            //operand是输入的整个操作数，upperOperand是它的大写形式，两者都去除了首尾额外的空格，因为不应该存在
            string operand, upperOperand, orderValue;
            // operand keeps the original case and is used for label matching; upperOperand is the
            // upper-case form used for type checks and the PJ/M lookup.
            operand = e.FormattedValue.ToString().Trim();
            upperOperand = e.FormattedValue.ToString().ToUpper().Trim();
            // The instruction cell cannot be null here, because the block above returned in that
            // case. Its text is used as the element name in OrderTranslate.xml.
            orderValue = dgv.Rows[e.RowIndex].Cells[1].Value.ToString();
            // An empty operand is not checked, as the compile check skips it too.
            if (upperOperand == string.Empty)
                return;
            //区分操作数类型并分别检查操作数输入是否出错
            switch (CheckIfOperatorHasLetter(upperOperand))
            {
                //当是ABCDEF时说明是label，end，point
                case -1:
                    //如果没有label标识符则判错
                    if (!dicForLabel.ContainsKey(operand))
                        error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                    break;
                //当操作数是数字情况下
                case 0:
                    //如果不允许立即数，则判错
                    if (!CheckIfOrderIsImmediate(orderValue))
                        error = "该行指令后不允许添加立即数！";
                    //当操作数不是立即数时，判断是否越界
                    try
                    {
                        // int.Parse accepts a leading sign, so text such as "-5", which classifies
                        // as 0, parses normally. Text with other symbols, or a number past the int
                        // range, throws instead, and its message replaces any immediate-check
                        // error set just above.
                        int i = int.Parse(upperOperand);
                        // The range bounds are inclusive: with ValueMin 0 and ValueMax 100, an
                        // operand of 100 passes and 101 fails. A missing instruction element
                        // throws inside the call and lands in the catch below.
                        if (!CheckIfOperInRange(i, orderValue))
                            error = "该行操作数数值超出范围！";
                    }
                    catch (Exception es)
                    {
                        error = es.Message;
                        break;
                    }
                    break;
                //操作数有字母情况下,但是不是ABCDEF操作数
                case 1:
                    // Case 1 means an upper-case letter was found. A PJ or M operand is first
                    // checked as allowed after this instruction and then as a known name. The name
                    // check runs last, so an operand absent from PPOperNumTranslate.xml reports
                    // the definition error even when the instruction also rejects it.
                    if ((upperOperand.StartsWith("PJ") || upperOperand.StartsWith("M")))
                    {
                        if (upperOperand.StartsWith("PJ"))
                        {
                            if (!CheckIfOrderHasPJMOperator(orderValue, "PJ"))
                                error = "该行指令后不允许加PJ操作数！";
                            else
                            {
                                // operand keeps its typed case. A three-character operand that
                                // starts with PJ and contains "0" can only be PJ0, in some letter
                                // case.
                                if (operand.Contains("0") && operand.Length == 3)
                                    error = "指令后不能使用PJ0参数!";
                            }
                        }
                        if (upperOperand.StartsWith("M"))
                        {
                            if (!CheckIfOrderHasPJMOperator(orderValue, "M"))
                                error = "该行指令后不允许加M操作数！";
                        }
                        // The lookup uses the upper-case form, so names in PPOperNumTranslate.xml
                        // match only when they are written in upper case.
                        if (!Labelnumber.ContainsKey(upperOperand))
                            error = "该行操作数定义错误，PJ操作数为PJ0~PJ29，M操作数为M0~M7！";
                    }
                    // Any other operand containing letters must be a label, matched
                    // case-sensitively against the original text.
                    if (!(upperOperand.StartsWith("PJ") || upperOperand.StartsWith("M")))
                        if (!dicForLabel.ContainsKey(operand))
                            error = "该行操作数并非定义的Label，也不是PJ或M操作数！";
                    break;

            }
            #endregion
        }
        /// <summary>
        /// 判断OperValue是否过含有非法英文字母
        /// </summary>
        private int CheckIfOperatorHasLetter(string OperValue)
        {
            // Returns -1 when any character falls in the CJK range U+4E00–U+9FA5, otherwise 1 when
            // any letter A–Z appears, otherwise 0. Only upper-case letters are tested, so callers
            // pass the upper-cased operand. A result of 0 means no letter, not necessarily all
            // digits: "-5" and "1.5" both give 0.
            if (System.Text.RegularExpressions.Regex.IsMatch(OperValue, @"[\u4e00-\u9fa5]")) return -1;
            else
            {
                char[] cha = new char[26];
                for (int i = 0; i < 26; i++)
                {
                    cha[i] = (char)('A' + i);
                }
                for (int i = 0; i < 26; i++)
                {
                    if (OperValue.Contains(cha[i].ToString()))
                        return 1;//1便是操作数含有字母（不含中文，若含中文则在上一条件中-1返回）
                }
                return 0;//0代表OperValue全数字
            }
        }
        /// <summary>
        /// 判断具体操作数是否越界
        /// </summary>
        private bool CheckIfOperInRange(int OperValue, string OrderValue)
        {
            //在OrderTranslate文件中获取指定指令的允许最大值和最小值
            String baseUrl;
            // Reads the instruction's element directly under root, using the instruction text as
            // the element name. ValueMax and ValueMin must be integer attributes, or int.Parse
            // throws to the caller.
            baseUrl = AppDomain.CurrentDomain.BaseDirectory; // 应用程序的基目录。
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(baseUrl + "OrderTranslate.xml");
            XmlNode rootele = doc.SelectSingleNode("root");
            XmlElement orderele = rootele.SelectSingleNode(OrderValue) as XmlElement;
            int ValueMax, ValueMin;
            ValueMax = int.Parse(orderele.GetAttribute("ValueMax"));
            ValueMin = int.Parse(orderele.GetAttribute("ValueMin"));
            if (OperValue > ValueMax || OperValue < ValueMin)
                return false;//截止到判断超界为止，若超界则返回不通过异常
            else
                return true;
        }
        /// <summary>
        /// 判断指令后面是否允许有PJ，M这样的指令
        /// </summary>
        private bool CheckIfOrderHasPJMOperator(string order, string operatorType)
        {
            //在OrderTranslate文件中获取order是否允许跟pj操作
            String baseUrl;
            // Reads the attribute named operatorType followed by "Operator", for example
            // PJOperator or MOperator.
            baseUrl = AppDomain.CurrentDomain.BaseDirectory; // 应用程序的基目录。
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(baseUrl + "OrderTranslate.xml");
            XmlNode rootele = doc.SelectSingleNode("root");
            XmlNode orderele;
            try
            {
                // Instruction text that is not a valid XPath name, such as text containing spaces,
                // throws XPathException and counts as not allowed.
                orderele = rootele.SelectSingleNode(order);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return false;
            }
            // Only an attribute value of exactly "0" forbids the operand. A missing attribute
            // reads as empty and allows it, while a missing element forbids it.
            if (orderele == null || (orderele as XmlElement).GetAttribute(operatorType + "Operator").Equals("0"))
                return false;
            else
                return true;
        }
        /// <summary>
        /// 判断在带所有操作数后是否允许添加立即数
        /// </summary>
        private bool CheckIfOrderIsImmediate(string order)
        {
            try
            {
                String baseUrl;
                baseUrl = AppDomain.CurrentDomain.BaseDirectory; // 应用程序的基目录。
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(baseUrl + "OrderTranslate.xml");
                XmlNode rootele = doc.SelectSingleNode("root");
                XmlNode orderele = rootele.SelectSingleNode(order);
                // A value of "0" forbids immediates, and any other value or a missing attribute
                // allows them. A missing element gives a null cast that throws, and the catch
                // shows the message and answers false.
                if ((orderele as XmlElement).GetAttribute("Immediate").Equals("0"))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 从文件 PPOperNumTranslate.xml中取出pj和m的操作数
        /// </summary>
        private void GetPJMDictionary(ref Dictionary<string, int> SpecialOperater)
        {
            String baseUrl;
            baseUrl = AppDomain.CurrentDomain.BaseDirectory; // 应用程序的基目录。
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(baseUrl + "PPOperNumTranslate.xml");
            XmlNode rootele = doc.SelectSingleNode("root");
            // Every child of root must be an element with an OperName and an integer Value
            // attribute. A non-element child, such as an XML comment, makes xe null and throws,
            // and Add throws on a repeated OperName.
            foreach (XmlNode xn in rootele.ChildNodes)
            {
                XmlElement xe = xn as XmlElement;
                SpecialOperater.Add(xe.GetAttribute("OperName"), int.Parse(xe.GetAttribute("Value")));
            }
        }

        /// <summary>
        /// 提取标签
        /// </summary>
        private void dgvCheckLabel(ref DataGridView dgv, ref Dictionary<string, int> LabelCheck)
        {
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                if (dgv.Rows[i].Cells[0].Value != null && !dgv.Rows[i].Cells[0].Value.ToString().Equals(string.Empty))
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    // When a label appears on several rows, the first row index is kept and later
                    // rows are ignored.
                    if (!LabelCheck.ContainsKey(str))
                    {
                        LabelCheck.Add(str, i);
                    }
                }
            }
        }
    }
}
