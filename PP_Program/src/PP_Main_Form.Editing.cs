/*
 * Checks the PP program grid for errors and carries out its row editing and undo/redo commands.
 * PP_check_all_error scans the four-column grid twice. The first pass collects labels and END
 * instructions. The second pass checks operands against that label map, the SpecialOperater table
 * and limits read from OrderTranslate.xml beside the executable. Findings go both into a returned
 * string and into the exl_dialog list. Copy and cut fill Row_Saved, which both paste handlers
 * read. The editing handlers trim or pad the grid to 350 rows, mark the title with "*", rerun
 * PPGrammarCheck and record undo through pp_updata_function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Transmition;
using Basic_Forms_Controls;
using WindowsFormsControlLibrary1;
using System.Xml;
namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        /// <summary>
        /// 检验所有TextBox栏中的语法是否合法
        /// </summary>
        private void PP_check_all_error(DataGridView dgv, ref Dictionary<string, int> LabelCheck, ref string errorMessage, exl_dialog exl, int table_index)
        {
            // Two passes are needed: the first fills LabelCheck with each trimmed label and the
            // row of its first definition and counts END instructions, so the second pass can
            // accept an operand naming a label defined further down. Labels already in LabelCheck
            // when the call starts count as defined, so a caller that reuses the dictionary sees
            // them as duplicates. Findings are both appended to errorMessage and written to exl
            // for table_index.
            string sError_text = null;
            int endCount = 0;//记录程序里所有END指令的数量
            //标签检验，END指令检验
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // A null or empty label cell is skipped; a cell holding only spaces is not, and it
                // becomes an empty label after trimming.
                if (dgv.Rows[i].Cells[0].Value != null && !dgv.Rows[i].Cells[0].Value.ToString().Equals(string.Empty))
                {
                    // Trimming both ends makes " L1" and "L1 " the same label, so the second of
                    // them is reported as a duplicate.
                    string label = (dgv.Rows[i].Cells[0].Value.ToString()).TrimEnd().TrimStart();
                    if (LabelCheck.ContainsKey(label))
                    {
                        // A duplicate is reported against the row of the first definition, not the
                        // current row: with label L at rows 3 and 9, the text "L已在3行定义；" goes to
                        // row 3 with kind 0, and row 9 is not stored in the map.
                        int line = LabelCheck[label];

                        string s = label + "已在" + line + "行定义；";
                        errorMessage += s;
                        exl.Row_add_or_replace(s, table_index, line, 0);
                    }
                    else
                    {
                        LabelCheck.Add(label, i);
                    }
                }
                //END完整性检验
                if (dgv.Rows[i].Cells[1].Value != null && !dgv.Rows[i].Cells[1].Value.ToString().Equals(string.Empty))
                {
                    // The match is exact and case-sensitive, so "end" or "END " does not raise
                    // endCount.
                    if (dgv.Rows[i].Cells[1].Value.ToString() == "END")
                    {
                        endCount++;
                    }
                }
            }

            //操作数检验
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Only rows with a non-empty operand are classified; rows without one go to the
                // else branch, which reports an instruction lacking its operand.
                if (dgv.Rows[i].Cells[2].Value != null && !dgv.Rows[i].Cells[2].Value.ToString().Equals(string.Empty))
                {
                    string oper = dgv.Rows[i].Cells[2].Value.ToString();
                    // The upper-cased, trimmed copy drives classification and the PJ/M lookups,
                    // while the raw text in oper is used for label lookups, which are therefore
                    // space-sensitive; labels are matched without regard to case, as compile does.
                    string oper_result = (dgv.Rows[i].Cells[2].Value.ToString().ToUpper()).Trim();
                    // The instruction text is used untrimmed, both as the key for
                    // pjt_S.Property["PP"] and as the element name looked up in
                    // OrderTranslate.xml.
                    string order = (dgv.Rows[i].Cells[1].Value.ToString());
                    // CheckIfOperatorHasLetter sorts the upper-cased operand: -1 when it holds a
                    // CJK character, 1 when it holds a letter A to Z, 0 otherwise. Because
                    // oper_result is upper-cased, a lower-case letter also yields 1.
                    switch (CheckIfOperatorHasLetter(oper_result))
                    {
                        case -1://该行操作数并非定义的Label，也不是PJ或M操作数
                            // An operand with CJK characters can only be a label, so it must be a
                            // key of LabelCheck; when it is, the instruction must be one that
                            // pjt_S.Property["PP"] knows, unless the instruction cell is empty.
                            if (!LabelCheck.ContainsKey(oper))
                            {
                                errorMessage += error_catch_message(ref exl, "该行操作数并非定义的Label，也不是PJ或M操作数！", i, table_index);
                            }
                            else if (order != string.Empty && !pjt_S.Property["PP"].ContainsKey(order))
                            {
                                errorMessage += error_catch_message(ref exl, "该行指令未定义！", i, table_index);
                            }
                            break;
                        case 0:
                            try
                            {
                                // Here the operand has no letters, so it should be a plain
                                // integer: "12" and "-5" parse, while "1.5", "3-" or a run of
                                // spaces (empty after Trim) throw and land in the catch with their
                                // exception message.
                                int oper_value = int.Parse(oper_result);
                                //检验数值是否超出范围
                                if (!CheckIfOperInRange(oper_value, order))
                                {
                                    errorMessage += error_catch_message(ref exl, "该行操作数数值超出范围!", i, table_index);
                                }
                            }
                            catch (Exception ex)
                            {
                                string errorsting = null;
                                // One exception message, matched by its exact Chinese text, is
                                // reported as "操作数前无指令" (no instruction before the operand); any
                                // other failure, such as an instruction missing from the XML,
                                // shows its own message.
                                if (ex.Message == "表达式的计算结果必须为节点集。")
                                {
                                    errorsting = "操作数前无指令";
                                }
                                else
                                {
                                    errorsting = ex.Message;
                                }
                                errorMessage += error_catch_message(ref exl, errorsting, i, table_index);
                            }
                            break;
                        case 1://对于字母字符检验，先判断是否为特殊操作数（PJ或M）
                            // Any operand beginning with PJ or M enters this branch, so a label
                            // such as "MAIN" is judged as an M operand and is not looked up in
                            // LabelCheck.
                            if (oper_result.StartsWith("PJ") || oper_result.StartsWith("M"))//判断PJ和M操作数定义是否合法
                            {
                                if (oper_result.StartsWith("PJ"))
                                {
                                    // Whether an instruction accepts PJ or M operands comes from
                                    // its PJOperator or MOperator attribute in OrderTranslate.xml.
                                    if (CheckIfOrderHasPJMOperator(order, "PJ") == false)
                                    {
                                        errorMessage += error_catch_message(ref exl, "该行指令后不允许加PJ操作数！", i, table_index);
                                        // continue moves straight to the next row, so a row gets
                                        // at most one message from this branch and the
                                        // SpecialOperater lookup below is skipped.
                                        continue;
                                    }
                                    // The PJ0 test reads the raw text: a three-character operand
                                    // containing '0', such as "PJ0" or "pj0", is rejected; "PJ10"
                                    // has four characters and goes on to the table lookup, as does
                                    // " PJ0" with its leading space.
                                    if (oper.Contains("0") && oper.Length == 3)
                                    {
                                        errorMessage += error_catch_message(ref exl, "PJ0作为密码使用，指令后不允许使用PJ0操作数！", i, table_index);
                                        continue;
                                    }
                                }
                                if (oper_result.StartsWith("M"))
                                {
                                    if (CheckIfOrderHasPJMOperator(order, "M") == false)
                                    {
                                        errorMessage += error_catch_message(ref exl, "该行指令后不允许加M操作数！", i, table_index);
                                        continue;
                                    }
                                }
                                // The last check looks up the upper-cased, trimmed operand in
                                // SpecialOperater, so "pj5" and "PJ5" are treated alike; anything
                                // absent from the table is rejected with the range message.
                                if (!SpecialOperater.ContainsKey(oper_result))
                                {
                                    errorMessage += error_catch_message(ref exl, "该行操作数定义错误，PJ操作数为PJ0~PJ29，M操作数为M0~M7！", i, table_index);
                                }

                            }
                            else//可能为INT操作数、LBL操作数和错误操作数
                            {
                                //INT操作数
                                if (order.Contains("INT"))
                                {
                                    // For an instruction whose name contains INT, the only test is
                                    // that the operand contains IN, in any case and at any
                                    // position.
                                    if (oper.Trim().ToUpper().Contains("IN"))
                                    {
                                        // An operand that contains IN passes as it is.
                                    }
                                    else
                                    {
                                        errorMessage += error_catch_message(ref exl, "该行操作数定义错误，PJ操作数为PJ0~PJ29，M操作数为M0~M7！", i, table_index);
                                    }
                                }
                                else//LBL操作数和错误操作数
                                {
                                    // The lookup uses the untrimmed text without regard to case,
                                    // so "loop" matches a label "LOOP".
                                    if (!LabelCheck.ContainsKey(oper))
                                    {
                                        errorMessage += error_catch_message(ref exl, "该行操作数并非定义的Label，也不是PJ或M操作数！", i, table_index);
                                    }
                                    else if (order != string.Empty && !pjt_S.Property["PP"].ContainsKey(order))
                                    {
                                        errorMessage += error_catch_message(ref exl, "该行指令未定义！", i, table_index);
                                    }
                                }
                            }

                            break;
                    }

                }
                else//检查该行指令是否有操作数
                {
                    try
                    {
                        // Reached for rows without an operand: if the instruction cell holds a
                        // value, the missing operand is reported.
                        if (dgv.Rows[i].Cells[1].Value != null && dgv.Rows[i].Cells[1].Value != (object)string.Empty)
                        {
                            errorMessage += error_catch_message(ref exl, "该行操作数为空", i, table_index);
                        }
                    }
                    catch
                    {
                        // Any exception while testing the cell is reported the same way as a
                        // missing operand.
                        errorMessage += error_catch_message(ref exl, "该行操作数为空", i, table_index);
                    }

                }
            }

            //END指令数量检验
            if (endCount == 0)
            {
                // With no END anywhere, errorMessage is replaced rather than appended, so the
                // returned text holds only this message, while the per-row entries already written
                // to exl remain.
                sError_text = "程序没有END指令";
                errorMessage = "程序没有END指令";
            }
            else
            {
                sError_text = null;
            }
            // The END result goes to row Rows.Count - 2 with kind 1; with 351 rows that is row
            // 349. When END exists, the text passed is null.
            exl.Row_add_or_replace(sError_text, table_index, dgv.Rows.Count - 2, 1);
        }

        /// <summary>
        /// Removes every row from index 350 on, except the new-row placeholder, so the program
        /// keeps its fixed 350 rows after rows were inserted.
        /// </summary>
        private void remove_rows_past_350(DataGridView dgv)
        {
            // The loop runs from the last row down, so each RemoveAt leaves the indexes still to
            // visit unchanged. Example: with 353 rows and the placeholder at 352, row 352 is
            // skipped and rows 351 and 350 are removed, leaving 350 rows plus the placeholder.
            for (int i = dgv.Rows.Count - 1; i >= 350; i--)
            {
                if (!dgv.Rows[i].IsNewRow)
                    dgv.Rows.RemoveAt(i);
            }
        }
        private string error_catch_message(ref exl_dialog exl, string error_message, int row_index, int table_index)
        {
            // Records the message in exl with kind 2 and returns it as "行号<row>:<message>" plus a
            // newline, using the zero-based grid row; row 4 gives "行号4:…".
            exl.Row_add_or_replace(error_message, table_index, row_index, 2);
            return "行号" + row_index.ToString() + ":" + error_message + "\n";
        }

        /// <summary>
        /// 检验操作数中是否含有字母，返回-1表示中文，返回0表示没有字母，返回1表示含有大写字母
        /// </summary>
        private int CheckIfOperatorHasLetter(string OperValue)
        {
            // The CJK test runs first, so an operand mixing CJK characters and Latin letters
            // returns -1.
            bool isChina = System.Text.RegularExpressions.Regex.IsMatch(OperValue, @"[\u4e00-\u9fa5]");
            if (isChina)
            {
                return -1;
            }
            else
            {
                // The array holds 'A' to 'Z' (codes 65 to 90), and only these upper-case letters
                // are tested, so a lower-case letter counts only after the caller upper-cases the
                // text. "PJ3" returns 1, "12" returns 0.
                char[] c = new char[26];
                for (int i = 0; i < 26; i++)
                {
                    c[i] = (char)(65 + i);
                }

                for (int i = 0; i < 26; i++)
                {
                    if (OperValue.Contains(c[i].ToString()))
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 检验非特殊操作数的指令参数是否超出范围
        /// </summary>
        private bool CheckIfOperInRange(int OperValue, string OrderValue)
        {
            // OrderTranslate.xml is loaded from the application base directory on each call. A
            // missing file, missing element or non-numeric attribute throws to the caller, where
            // PP_check_all_error reports the message.
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, the document loads without resolving external entities
            // or DTDs.
            doc.XmlResolver = null;
            doc.Load(path + @"OrderTranslate.xml");
            XmlNode root = doc.SelectSingleNode("root");
            // The instruction name is an XPath step under root, so the element must be named
            // exactly as the instruction text.
            XmlElement element = root.SelectSingleNode(OrderValue) as XmlElement;
            int Max = int.Parse(element.GetAttribute("ValueMax"));
            int Min = int.Parse(element.GetAttribute("ValueMin"));
            // Both limits are inclusive: with ValueMin 0 and ValueMax 255, the values 0 and 255
            // pass while -1 and 256 fail.
            if (OperValue > Max || OperValue < Min)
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
            string path = System.AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path + @"OrderTranslate.xml");
            XmlNode root = doc.SelectSingleNode("root");
            XmlNode node;
            try
            {
                // The instruction text is used as an XPath expression. Text that isn't a valid
                // expression throws XPathException and is treated as not allowing the operand.
                node = root.SelectSingleNode(order);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return false;
            }
            if (node == null)
                return false;
            // Only the value "0" forbids the operand. GetAttribute returns an empty string for a
            // missing PJOperator or MOperator attribute, so a missing attribute allows it.
            if ((node as XmlElement).GetAttribute(operatorType + "Operator").Equals("0"))
                return false;
            else
                return true;
        }
        #region PP操作相关

        /// <summary>
        /// 在选中行下面插入一空白行
        /// </summary>
        private void 空白行InsertABlankLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project name comes from a fixed path in the project tree (first root, its sixth
            // child, that child's first child), and the PP window is found in Forms under "PP"
            // plus that name.
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            // Nothing happens unless a PP project name is set and its window is registered in
            // Forms.
            if (pp_pjt_name == null || pp_pjt_name == string.Empty || !Forms.Keys.Contains("PP" + pjt_name))
            { return; }
            else
            {
                TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
                // The program grid is the first control on the window's first tab page.
                DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
                if (dgv.CurrentRow == null)
                    return;
                // The clone copies the row layout; its values are cleared (Mono's clone copies them),
                // so the new row is blank and goes above the current row.
                DataGridViewRow blank_row = (DataGridViewRow)dgv.CurrentRow.Clone();
                foreach (DataGridViewCell cell in blank_row.Cells)
                    cell.Value = null;
                dgv.Rows.Insert(dgv.CurrentRow.Index, blank_row);

                // After the insert the grid has one extra row; the trim keeps 350 program rows, so
                // the row pushed to index 350 is dropped.
                remove_rows_past_350(dgv);//删除超过350行的数据
                if (!Forms["PP" + pjt_name].Text.Contains("*"))//结尾处没有*时
                {
                    // The '*' in the title marks unsaved changes and is added only once; undo and
                    // redo remove the last title character when they return to the saved step.
                    Forms[dgv.Name + pjt_name].Text += "*";
                }
                PPGrammarCheck(tab, (exl_dialog)Forms["PP错误信息"].N_control);
                // Undo_index and Undo_list are properties, which C# cannot pass by ref, so they
                // are copied into locals, passed to pp_updata_function and written back.
                int temp = pjt_S.Param["PP"].Undo_index;
                Dictionary<int, object[,]> temp1 = pjt_S.Param["PP"].Undo_list;
                pp_updata_function(ref dgv, dgv.CurrentRow.Index, -1, ref temp, ref temp1);
                pjt_S.Param["PP"].Undo_index = temp;
                pjt_S.Param["PP"].Undo_list = temp1;
            }

        }

        /// <summary>
        /// 复制选择行
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            Error_text.Text = null;
            if (pp_pjt_name == null || pp_pjt_name == string.Empty || !Forms.Keys.Contains("PP" + pjt_name))
            { return; }
            else
            {
                TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
                DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
                if (dgv.CurrentRow == null)
                    return;
                // Row_Saved is the shared clipboard, holding four strings per row in top-to-bottom
                // order: copying 3 rows makes 12 entries, with row j at positions 4j to 4j+3.
                Row_Saved = new string[dgv.SelectedRows.Count * 4];
                try
                {
                    // SelectedRows can list rows in either direction, so the first two indexes are
                    // compared and the branches below store the rows top to bottom.
                    if (dgv.SelectedRows.Count == 1)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    // A null cell makes ToString throw; the inner catch stores
                                    // null for that cell and copying goes on.
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    // In descending order the collection is read from its end: for
                                    // SelectedRows indexes [7, 6, 5], j = 0 takes row 5.
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[dgv.SelectedRows.Count - 1 - j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }
                }
                catch (Exception ex)
                {
                    // With no row selected, SelectedRows[0] in the second test throws, which lands
                    // here and shows the selection hint; Row_Saved is then an empty array.
                    if (dgv.SelectedRows.Count == 0)
                    {
                        Error_text.Text = "请检查是否选中行";
                        return;
                    }
                    Error_text.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// 删除选择行
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            // The placeholder row for new entries can't be removed from the grid, so only a
            // message is shown.
            if (dgv.CurrentRow == null || dgv.Rows[dgv.CurrentRow.Index].IsNewRow)
            {
                Error_text.Text = "无法删除未提交的新行";
            }
            else
            {

                // Only the current row is removed, even when several are selected; its index is
                // kept for the undo record because the row is gone afterward.
                int temp = dgv.CurrentRow.Index;

                dgv.Rows.Remove(dgv.CurrentRow);
                if (!Forms["PP" + pjt_name].Text.Contains("*"))//结尾处没有*时
                {
                    Forms[dgv.Name + pjt_name].Text += "*";
                }
                // Rows.Count includes any placeholder; empty rows are appended until it reaches
                // 350, so a grid of 347 rows gets 3 more.
                int i = dgv.Rows.Count;
                while (i < 350)//补全表0行数据
                {
                    dgv.Rows.Add("", "", "", "");
                    i++;
                }
                PPGrammarCheck(tab, (exl_dialog)Forms["PP错误信息"].N_control);
                int temp2 = pjt_S.Param["PP"].Undo_index;
                Dictionary<int, object[,]> temp3 = pjt_S.Param["PP"].Undo_list;
                pp_updata_function(ref dgv, temp, -1, ref temp2, ref temp3);
                pjt_S.Param["PP"].Undo_index = temp2;
                pjt_S.Param["PP"].Undo_list = temp3;

            }
        }

        /// <summary>
        /// 复制多行
        /// </summary>
        private void copypasetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            if (pp_pjt_name == null || pp_pjt_name == string.Empty || !Forms.Keys.Contains("PP" + pjt_name))
            { return; }
            else
            {
                TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
                DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
                // Row_temp is refilled for each saved row; Insert reads its values into the new
                // row's cells on each call, so reusing it does not link the rows.
                string[] Row_temp = new string[4];
                try
                {
                    if (dgv.SelectedRows.Count == 1)
                    {
                        // Each saved row goes in just above the selected row, which then moves
                        // down one, so the next insert lands below the previous one and order is
                        // kept: with row 5 selected and saved A, B, A ends at 5, B at 6 and the
                        // selected row at 7.
                        for (int j = 0; j < Row_Saved.Length / 4; j++)
                        {
                            for (int i = 0; i < 4; i++)
                                Row_temp[i] = Row_Saved[j * 4 + i];
                            dgv.Rows.Insert(dgv.SelectedRows[0].Index, Row_temp);
                        }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < Row_Saved.Length / 4; j++)
                        {
                            for (int i = 0; i < 4; i++)
                                Row_temp[i] = Row_Saved[j * 4 + i];
                            // In descending order the last entry of SelectedRows is the topmost
                            // selected row, so the block goes above the whole selection, as in the
                            // other branches.
                            dgv.Rows.Insert(dgv.SelectedRows[dgv.SelectedRows.Count - 1].Index, Row_temp);
                        }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < Row_Saved.Length / 4; j++)
                        {
                            for (int i = 0; i < 4; i++)
                                Row_temp[i] = Row_Saved[j * 4 + i];
                            dgv.Rows.Insert(dgv.SelectedRows[0].Index, Row_temp);
                        }
                    }
                    // One insert call leaves the grid one row longer per pasted row, and every row
                    // from index 350 on is removed here.
                    remove_rows_past_350(dgv);//删除多余的行
                    if (!Forms["PP" + pjt_name].Text.Contains("*"))//结尾处没有*时
                    {
                        Forms[dgv.Name + pjt_name].Text += "*";
                    }
                    PPGrammarCheck(tab, (exl_dialog)Forms["PP错误信息"].N_control);
                    int temp = pjt_S.Param["PP"].Undo_index;
                    Dictionary<int, object[,]> temp1 = pjt_S.Param["PP"].Undo_list;
                    // The undo record uses the selected row's index after the insertions.
                    pp_updata_function(ref dgv, dgv.SelectedRows[0].Index, -1, ref temp, ref temp1);
                    pjt_S.Param["PP"].Undo_index = temp;
                    pjt_S.Param["PP"].Undo_list = temp1;
                }
                catch (Exception ex)
                {
                    if (dgv.SelectedRows.Count == 0)
                    {
                        Error_text.Text = "请检查是否选中行";
                        return;
                    }
                    Error_text.Text = ex.Message;
                }
            }

        }

        /// <summary>
        /// 剪切多行
        /// </summary>
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            if (pp_pjt_name == null || pp_pjt_name == string.Empty || !Forms.Keys.Contains("PP" + pjt_name))
            { return; }
            else
            {
                TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
                DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
                if (dgv.CurrentRow == null || dgv.Rows[dgv.CurrentRow.Index].IsNewRow)
                {
                    return;
                }

                // Cut first copies the selection into Row_Saved exactly as the copy handler does,
                // then removes it.
                Row_Saved = new string[dgv.SelectedRows.Count * 4];
                try
                {
                    if (dgv.SelectedRows.Count == 1)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[dgv.SelectedRows.Count - 1 - j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }

                    if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)
                    {
                        for (int j = 0; j < dgv.SelectedRows.Count; j++)
                            for (int i = 0; i < 4; i++)
                                try
                                {
                                    Row_Saved[i + j * 4] = dgv.SelectedRows[j].Cells[i].Value.ToString();
                                }
                                catch
                                {
                                    Row_Saved[i + j * 4] = null;
                                }
                    }

                    // The count is taken before removing because SelectedRows shrinks with each
                    // RemoveAt; each pass removes whatever row is then first in the collection.
                    int count = dgv.SelectedRows.Count;
                    for (int n = 0; n < count; n++)
                    {
                        dgv.Rows.RemoveAt(dgv.SelectedRows[0].Index);
                    }

                    if (!Forms["PP" + pjt_name].Text.Contains("*"))//结尾处没有*时
                    {
                        Forms[dgv.Name + pjt_name].Text += "*";
                    }
                    // Padding restores the rows the removals took away, back to 350.
                    int i1 = dgv.Rows.Count;
                    while (i1 < 350)//补全表0行数据
                    {
                        dgv.Rows.Add("", "", "", "");
                        i1++;
                    }
                    PPGrammarCheck(tab, (exl_dialog)Forms["PP错误信息"].N_control);
                    int temp = pjt_S.Param["PP"].Undo_index;
                    Dictionary<int, object[,]> temp1 = pjt_S.Param["PP"].Undo_list;
                    // Here the number of cut rows, not a row index, is passed as the second
                    // argument.
                    pp_updata_function(ref dgv, count, -1, ref temp, ref temp1);
                    pjt_S.Param["PP"].Undo_index = temp;
                    pjt_S.Param["PP"].Undo_list = temp1;
                }
                catch (Exception)
                {
                    if (dgv.SelectedRows.Count == 0)
                    {
                        Error_text.Text = "请检查是否选中行";
                        return;
                    }
                    // Both paths show the same selection hint; the exception message itself is not
                    // shown.
                    Error_text.Text = "请检查是否选中行";
                }
            }

        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void pasteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeView treeview1 = (TreeView)pjt_form.N_control;
            string pjt_name = treeview1.Nodes[0].Nodes[5].Nodes[0].Text;
            if (pp_pjt_name == null || pp_pjt_name == string.Empty || !Forms.Keys.Contains("PP" + pjt_name))
            { return; }
            else
            {
                TabControl tab = (TabControl)Forms["PP" + pjt_name].Controls[0];
                DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
                if (dgv.CurrentRow == null || dgv.Rows[dgv.CurrentRow.Index].IsNewRow)
                {
                    Error_text.Text = "无法在未提交的新行粘贴内容";
                }
                else//在dgv.CurrentRow行粘贴数据
                {
                    // A grid with a single row first gets a blank row through the insert handler.
                    // That handler also marks the title, rechecks and records undo before any
                    // saved value is written. Saved row 0 then goes into grid row 0 and the rest
                    // are inserted below it.
                    if (dgv.Rows.Count == 1)
                    {
                        空白行InsertABlankLineToolStripMenuItem_Click(sender, e);
                        int len = Row_Saved.Length / 4;
                        string[] s = new string[4];
                        if (dgv.SelectedRows.Count == 1)
                        {
                            for (int i = 0; i < 4; i++)
                                dgv.Rows[0].Cells[i].Value = Row_Saved[i];
                            for (int i = 0; i < len - 1; i++)//第一行已直接写入
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    s[j] = Row_Saved[(i + 1) * 4 + j];
                                }
                                dgv.Rows.Insert(dgv.Rows[0].Index + 1 + i, s);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            int len = Row_Saved.Length / 4;
                            string[] s = new string[4];
                            // When more rows were copied than are selected, the selected rows are
                            // overwritten from the top and the remaining saved rows are inserted
                            // right below the selection.
                            if (dgv.SelectedRows.Count < len)//复制行比选中行多
                            {
                                if (dgv.SelectedRows.Count == 1)
                                {
                                    for (int i = 0; i < 4; i++)
                                        dgv.SelectedRows[0].Cells[i].Value = Row_Saved[i];
                                    // Example: with row 10 selected and 3 saved rows, row 10 takes
                                    // saved row 0, and saved rows 1 and 2 are inserted at 11 and
                                    // 12.
                                    for (int i = 0; i < len - 1; i++)//第一行已直接写入
                                    {
                                        for (int j = 0; j < 4; j++)
                                        {
                                            s[j] = Row_Saved[(i + 1) * 4 + j];
                                        }
                                        dgv.Rows.Insert(dgv.SelectedRows[0].Index + 1 + i, s);
                                    }
                                }

                                // In descending order SelectedRows[Count - 1 - i] runs from the
                                // top. For selection [6, 5, 4] with 5 saved rows, saved rows 0 to
                                // 2 go into rows 4 to 6. Saved rows 3 and 4 are then inserted
                                // below SelectedRows[0], the bottom row, at 7 and 8.
                                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)
                                {
                                    for (int i = 0; i < dgv.SelectedRows.Count; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                            dgv.SelectedRows[dgv.SelectedRows.Count - 1 - i].Cells[j].Value = Row_Saved[i * 4 + j];
                                    }
                                    for (int i = 0; i < len - dgv.SelectedRows.Count; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                        {
                                            // Each extra inserted row takes the next saved row past
                                            // the selection.
                                            s[j] = Row_Saved[(dgv.SelectedRows.Count + i) * 4 + j];
                                        }
                                        dgv.Rows.Insert(dgv.SelectedRows[0].Index + 1 + i, s);
                                    }
                                }

                                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)
                                {
                                    for (int i = 0; i < dgv.SelectedRows.Count; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                            dgv.SelectedRows[i].Cells[j].Value = Row_Saved[i * 4 + j];
                                    }
                                    for (int i = 0; i < len - dgv.SelectedRows.Count; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                        {
                                            s[j] = Row_Saved[(dgv.SelectedRows.Count + i) * 4 + j];
                                        }
                                        // In ascending order the bottom selected row is the last
                                        // entry, so the extra rows are inserted below it.
                                        dgv.Rows.Insert(dgv.SelectedRows[dgv.SelectedRows.Count - 1].Index + 1 + i, s);
                                    }
                                }
                                // The insertions pushed rows past index 349, and those rows are
                                // removed.
                                remove_rows_past_350(dgv);//删除表内多余数据
                            }
                            else//复制行不多于选中行
                            {
                                // When at most as many rows were copied as are selected, rows are
                                // only overwritten: with 2 saved rows and 4 selected, the top two
                                // selected rows change and the other two keep their values.
                                if (dgv.SelectedRows.Count == 1)
                                {
                                    for (int i = 0; i < 4; i++)
                                        dgv.SelectedRows[0].Cells[i].Value = Row_Saved[i];
                                }

                                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index > dgv.SelectedRows[1].Index)
                                {
                                    for (int i = 0; i < len; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                            dgv.SelectedRows[dgv.SelectedRows.Count - 1 - i].Cells[j].Value = Row_Saved[i * 4 + j];
                                    }
                                }

                                if (dgv.SelectedRows.Count != 1 && dgv.SelectedRows[0].Index < dgv.SelectedRows[1].Index)
                                {
                                    for (int i = 0; i < len; i++)
                                    {
                                        for (int j = 0; j < 4; j++)
                                            dgv.SelectedRows[i].Cells[j].Value = Row_Saved[i * 4 + j];
                                    }
                                }
                            }
                            if (!Forms["PP" + pjt_name].Text.Contains("*"))//结尾处没有*时
                            {
                                Forms[dgv.Name + pjt_name].Text += "*";
                            }
                            PPGrammarCheck(tab, (exl_dialog)Forms["PP错误信息"].N_control);
                            int temp = pjt_S.Param["PP"].Undo_index;
                            Dictionary<int, object[,]> temp1 = pjt_S.Param["PP"].Undo_list;
                            // The number of selected rows is passed as the second argument.
                            pp_updata_function(ref dgv, dgv.SelectedRows.Count, -1, ref temp, ref temp1);
                            pjt_S.Param["PP"].Undo_index = temp;
                            pjt_S.Param["PP"].Undo_list = temp1;
                        }
                        catch (Exception ex)
                        {
                            if (dgv.SelectedRows.Count == 0)
                            {
                                Error_text.Text = "请检查是否选中行";
                            }
                            else
                            {
                                Error_text.Text = ex.Message;
                            }
                            // After a failure, the four cells of the grid's last row are set to
                            // null.
                            for (int i = 0; i < 4; i++)
                                dgv.Rows[dgv.Rows.Count - 1].Cells[i].Value = null;
                        }
                    }
                }
            }
        }

        #endregion
        #region 撤消和重做操作
        /// <summary>
        /// 撤销
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            pp_cell_skip_validate = true;//撤消时跳过合法性检测
            // The active window is the Child_form on the selected tab; its Name is the key into
            // pjt_S.Param.
            Child_form tb = (Child_form)tab_mid.SelectedTab.Controls[0];
            DataGridView dgv = null;

            // Only windows with an entry in pjt_S.Param keep undo history; for other windows the
            // click does nothing beyond setting and clearing the flag.
            if (pjt_S.Param.Keys.Contains(tb.Name))//特殊窗口用到撤消功能
            {
                // PP windows hold the grid inside a TabControl, while other windows hold it
                // directly.
                if (tb.Name.Contains("PP"))
                {
                    TabControl tab = (TabControl)tb.N_control;
                    dgv = (DataGridView)tab.TabPages[0].Controls[0];
                }
                else
                    dgv = (DataGridView)tb.N_control;
                // The history fields are copied to locals for the ref call and written back
                // afterward, since properties cannot be passed by ref.
                int index = pjt_S.Param[tb.Name].Undo_index;
                Dictionary<int, object[,]> status = pjt_S.Param[tb.Name].Undo_list;
                dgv_undo_function(ref dgv, ref index, ref status);
                pjt_S.Param[tb.Name].Undo_index = index;
                pjt_S.Param[tb.Name].Undo_list = status;
                // Back at the saved step, the last title character, the '*' dirty marker, is
                // dropped; at any other step the marker is added if it is missing.
                if (pjt_S.Param[tb.Name].Undo_index == pjt_S.Param[tb.Name].Saved_index)
                {
                    tb.Text = (tb.Text).Remove(tb.Text.Length - 1);
                }
                else
                {
                    if (!tb.Text.Contains("*"))
                    {
                        tb.Text += "*";
                    }
                }
            }
            // The flag is cleared again so later user edits go through validation.
            pp_cell_skip_validate = false;

        }

        /// <summary>
        /// 重做
        /// </summary>
        private void Redo_Button_Click(object sender, EventArgs e)
        {
            // Redo mirrors undo: the same window lookup, the same copy-out and write-back of the
            // history, and the same dirty-marker update.
            pp_cell_skip_validate = true;//重做时跳过合法性检测
            Child_form tb = (Child_form)tab_mid.SelectedTab.Controls[0];
            DataGridView dgv = null;

            if (pjt_S.Param.Keys.Contains(tb.Name))//特殊窗口用到重做功能
            {
                if (tb.Name.Contains("PP"))
                {
                    TabControl tab = (TabControl)tb.N_control;
                    dgv = (DataGridView)tab.TabPages[0].Controls[0];
                }
                else
                    dgv = (DataGridView)tb.N_control;
                int index = pjt_S.Param[tb.Name].Undo_index;
                Dictionary<int, object[,]> status = pjt_S.Param[tb.Name].Undo_list;
                // The dictionary is passed by value here, but it is the same object, so any
                // changes to its entries are still present when it is written back.
                dgv_redo_function(ref dgv, ref index, status);
                pjt_S.Param[tb.Name].Undo_index = index;
                pjt_S.Param[tb.Name].Undo_list = status;
                if (pjt_S.Param[tb.Name].Undo_index == pjt_S.Param[tb.Name].Saved_index)
                {
                    tb.Text = (tb.Text).Remove(tb.Text.Length - 1);
                }
                else
                {
                    if (!tb.Text.Contains("*"))
                    {
                        tb.Text += "*";
                    }
                }

            }
            pp_cell_skip_validate = false;
        }

        /// <summary>
        /// 撤销数据表
        /// </summary>
        private void dgv_undo_function(ref DataGridView dgv, ref int index, ref Dictionary<int, object[,]> status_temp)
        {
            // A snapshot is an array of rows by columns, filled for the first four columns.
            object[,] numbers = new object[dgv.Rows.Count, dgv.Columns.Count];
            // When the index is at the last stored step, the current grid is stored there first,
            // so a later redo can return to the state being left.
            if (index == status_temp.Count - 1)
            {
                int i = 0;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    //循环载入到numbers数组

                    numbers[i, 0] = row.Cells[0].Value;
                    numbers[i, 1] = row.Cells[1].Value;
                    numbers[i, 2] = row.Cells[2].Value;
                    numbers[i, 3] = row.Cells[3].Value;
                    i++;
                }
                //将修改后的值载入到status_temp[]字典中
                status_temp[index] = numbers;
            }

            // At index 0 there is no earlier step, so the first snapshot is loaded again.
            if (index != 0)
            {
                index = index - 1;
            }
            Undo_Button.Enabled = true;
            // The grid is cleared and rebuilt from the chosen snapshot.
            dgv.Rows.Clear();
            //将status中记录的数据返还到数据表

            for (int i = 0; i < status_temp[index].Length / 4; i++)
            {
                // Length of a two-dimensional array counts all its elements, so Length / 4 is the
                // row count for a four-column grid: 351 rows × 4 = 1404, and 1404 / 4 = 351.
                dgv.Rows.Add(status_temp[index][i, 0], status_temp[index][i, 1], status_temp[index][i, 2], status_temp[index][i, 3]);
            }
            dgv.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty);//一定要添加一个新行

            // ReButton_UdButton_enable sets the undo and redo buttons from the new index and the
            // history.
            ReButton_UdButton_enable(index, status_temp);
        }
        #endregion
    }
}
