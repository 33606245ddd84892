/*
 * Provides row copy, cut and paste for the PP grid on the active tabControl4 page, along with
 * several other Form1 handlers. Those handlers read a PP program and its addresses from the drive
 * over Modbus, build PP rows from the tabControl5 address grid, switch the view to the PC or cam
 * panels, handle edits in the PC grids, and read or write PJ data. Copy and cut flatten the
 * selected rows, four cells each, into the shared Row_Saved array, ordered by comparing the
 * indexes of the first two selected rows. Paste reads that array back, so copy or cut must run
 * first. After a cut or paste, the tab title gains a "*", PPGrammarCheck runs over tabControl4 and
 * the undo list is updated. The PC grids keep PCdataStore as a per-row backup:
 * tabControl6_Selected fills it and PCCellEndEdit restores from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Transmition;
using System.Data.OleDb;
using System.Security.Cryptography;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copy: replaces Row_Saved with the first four cells of every selected row, one row after
        /// another, so row k of the selection occupies Row_Saved[4k] to Row_Saved[4k+3]. The grid
        /// itself is not changed, and unlike cut and paste this handler neither marks the tab nor
        /// touches the undo list.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Each PP page must hold its DataGridView as Controls[0], since the grid is found only
            // by that position.
            DataGridView dgvPP = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];

            // Nothing is copied while the PP tab control is hidden, for instance after button7 or
            // button11 switched the view.
            if (!tabControl4.Visible)
                return;
            if (dgvPP.CurrentRow == null)
            {
                return;
            }
            // The buffer is replaced before anything is read, so a copy that fails partway still
            // discards the previous contents. With no selection it becomes an empty array.
            Row_Saved = new string[dgvPP.SelectedRows.Count * 4];

            try
            {
                int i, j;
                if (dgvPP.SelectedRows.Count == 1)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                // A cell whose Value is null makes ToString throw. The catch
                                // stores null for that cell, so one empty cell does not stop the
                                // copy.
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }
               // When SelectedRows lists the rows bottom-up, index i reads from the end of the
               // collection. Example: rows 5, 6 and 7 listed as 7, 6, 5 give i = 0 ->
               // SelectedRows[2], which is row 5, stored first. With no selection SelectedRows[0]
               // throws here, and the outer catch shows the selection hint.
               if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index > dgvPP.SelectedRows[1].Index)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[dgvPP.SelectedRows.Count - 1 - i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }
               // For a top-down listing, rows are stored in collection order, so Row_Saved again
               // runs from the lower index upward. Only the first two indexes are compared to
               // choose the order.
               if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index < dgvPP.SelectedRows[1].Index)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }
            }
            catch(Exception s)
            {
                // Count is checked inside the catch so that an empty selection gets a hint to
                // select rows. Any other failure shows the exception's own message.
                if (dgvPP.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请检查是否选中行", "复制异常", MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(s.Message, "复制异常", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Cut: captures the selected rows into Row_Saved the same way the copy handler does, then
        /// removes them from the grid. It then marks the tab modified, reruns PPGrammarCheck, and
        /// records the change in the undo list with the number of removed rows.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            DataGridView dgvPP = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];
            if (!tabControl4.Visible)
                return;
            // Unlike copy, cut also stops when the current row is the grid's uncommitted new row.
            if (dgvPP.CurrentRow == null || dgvPP.Rows[dgvPP.CurrentRow.Index].IsNewRow)
            {
                return;
            }
            Row_Saved = new string[dgvPP.SelectedRows.Count * 4];

            try
            {
                int i, j;
                if (dgvPP.SelectedRows.Count == 1)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }
                if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index > dgvPP.SelectedRows[1].Index)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[dgvPP.SelectedRows.Count - 1 - i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }
                if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index < dgvPP.SelectedRows[1].Index)
                {
                    for (i = 0; i < dgvPP.SelectedRows.Count; i++)
                    {
                        for (j = 0; j < 4; j++)
                        {
                            try
                            {
                                Row_Saved[j + i * 4] = dgvPP.SelectedRows[i].Cells[j].Value.ToString();
                            }
                            catch
                            {
                                Row_Saved[j + i * 4] = null;
                            }
                        }
                    }
                }

                // The count is saved first because every RemoveAt shrinks SelectedRows, so
                // removing SelectedRows[0] that many times deletes the whole selection. Example: 3
                // selected rows -> three removals, each of whatever row is then first in the
                // collection.
                int number = dgvPP.SelectedRows.Count;
                for (i = 0; i < number; i++)
                {
                    dgvPP.Rows.RemoveAt(dgvPP.SelectedRows[0].Index);
                }

                // The "*" marks unsaved edits. It is added only once, and never to a tab still
                // titled with the new-file literal.
                if (!tabControl4.SelectedTab.Text.Equals("PP新文件") && !tabControl4.SelectedTab.Text.Contains("*"))
                {
                    tabControl4.SelectedTab.Text = tabControl4.SelectedTab.Text + "*";
                }
                // pp is indexed by the tab's Name, not its Text, so the tab must have an entry in
                // pp. A missing key throws, and the catch shows its message.
                string startaddress = pp[tabControl4.SelectedTab.Name][0].ToString();
                string interruptaddress = pp[tabControl4.SelectedTab.Name][1].ToString();
                string highaddress = pp[tabControl4.SelectedTab.Name][2].ToString();
                PPOperation pp1 = new PPOperation();
                // This runs after the rows are gone, so the check sees the shortened grid.
                pp1.PPGrammarCheck(tabControl4, ref filesuqence, null, null, null, exl_dialog3, false);


                // number is the count taken before removal, because by this point SelectedRows no
                // longer holds the removed rows.
                updata_pp_undolist_as_line_changed(number);
            }
            catch (Exception s)
            {
                // If the failure comes after rows were removed, Count can be 0 here, and the
                // selection hint is shown in place of the exception text.
                if (dgvPP.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请检查是否选中行", "剪切异常", MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(s.Message, "剪切异常", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Paste: writes Row_Saved back into the grid. Copied rows overwrite the selected rows from
        /// the topmost down, and any copied rows beyond the selection count are inserted below the
        /// selection. Selected rows beyond the copied count are left as they are. Row_Saved must
        /// already hold data from copy or cut.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            DataGridView dgvPP = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];
            if (!tabControl4.Visible)
                return;
            // Pasting onto the uncommitted new row is refused with a message, before Row_Saved is
            // read.
            if (dgvPP.CurrentRow == null || dgvPP.Rows[dgvPP.CurrentRow.Index].IsNewRow)
            {
                System.Windows.Forms.MessageBox.Show("无法在未提交的新行粘贴内容", "粘贴错误", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            // A grid with a single row takes a separate path outside the try block.
            // 空白行ToolStripMenuItem1_Click runs first, then row 0 is overwritten and the remaining
            // copied rows follow it.
            if (dgvPP.Rows.Count == 1)
            {
                空白行ToolStripMenuItem1_Click(sender, e);
                // Each copied row used four entries, so 12 entries mean 3 rows.
                int row_added = Row_Saved.Length / 4;
                string[] row_added_s = new string[4];
                if (dgvPP.SelectedRows.Count == 1)
                {
                    for (int v = 0; v < 4; v++)
                    {
                        dgvPP.Rows[0].Cells[v].Value = Row_Saved[0 * 4 + v];
                    }
                    for (int i = 1; i < row_added; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            row_added_s[j] = Row_Saved[i * 4 + j];
                        }
                        // Row 0 stays at index 0, so copy i lands at index i. Example: 3 copied
                        // rows -> row 0 overwritten, copies 1 and 2 inserted at indexes 1 and 2.
                        // Nothing is written here unless exactly one row is selected.
                        dgvPP.Rows.Insert(dgvPP.Rows[0].Index + i, row_added_s);
                    }
                }

                return;
            }

            try
            {
                int row_added = Row_Saved.Length / 4;
                string[] row_added_s = new string[4];
                // When more rows were copied than are selected, the selection is overwritten and
                // the rest are inserted. Otherwise the else branch only overwrites.
                if (dgvPP.SelectedRows.Count < row_added)
                {
                    if (dgvPP.SelectedRows.Count == 1)
                    {
                        for (int v = 0; v < 4; v++)
                        {
                            dgvPP.SelectedRows[0].Cells[v].Value = Row_Saved[0 * 4 + v];
                        }

                        for (int i = 1; i < row_added; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                row_added_s[j] = Row_Saved[i * 4 + j];
                            }
                            // Inserts go below the selected row, so its index stays the same and
                            // copy i lands i rows beneath it. Example: 3 copied rows pasted on row
                            // 4 -> row 4 overwritten, copies 1 and 2 at rows 5 and 6.
                            dgvPP.Rows.Insert(dgvPP.SelectedRows[0].Index + i, row_added_s);
                        }
                    }
                    if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index > dgvPP.SelectedRows[1].Index)
                    {
                        // For a bottom-up listing, i counts from the end of the collection, so
                        // copy 0 goes to the topmost selected row. Example: rows 2 and 3 listed as
                        // 3, 2 -> row 2 gets copy 0 and row 3 gets copy 1.
                        for (int i = 0; i < dgvPP.SelectedRows.Count; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                dgvPP.SelectedRows[dgvPP.SelectedRows.Count - 1 - i].Cells[j].Value = Row_Saved[i * 4 + j];
                            }
                        }
                        // The bound is row_added minus the selected count, so copying 5 rows onto
                        // 2 selected rows inserts 3 more. They go in at one place, so the last
                        // copied row is inserted first.
                        for (int i = 0; i < row_added - dgvPP.SelectedRows.Count; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                row_added_s[j] = Row_Saved[(row_added - 1 - i) * 4 + j];
                            }
                            // In a bottom-up listing SelectedRows[0] is the lowest selected row on
                            // screen, so each insert goes directly beneath the selection.
                            dgvPP.Rows.Insert(dgvPP.SelectedRows[0].Index + 1, row_added_s);
                        }
                    }
                    if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index < dgvPP.SelectedRows[1].Index)
                    {
                        for (int i = 0; i < dgvPP.SelectedRows.Count; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                dgvPP.SelectedRows[i].Cells[j].Value = Row_Saved[i * 4 + j];
                            }
                        }
                        // The extra rows are filled from the back of Row_Saved. Example: 4 copied
                        // rows onto rows 2 and 3 -> copy 3 is inserted at 4, then copy 2 is
                        // inserted at 4 and pushes copy 3 to 5. Rows 2 to 5 then hold copies 0 to
                        // 3.
                        for (int i = 0; i < row_added - dgvPP.SelectedRows.Count; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                row_added_s[j] = Row_Saved[(row_added - 1 - i) * 4 + j];
                            }
                            // In a top-down listing the last entry is the lowest selected row, so
                            // inserts land below the whole selection.
                            dgvPP.Rows.Insert(dgvPP.SelectedRows[dgvPP.SelectedRows.Count - 1].Index + 1, row_added_s);
                        }
                    }
                }
                else
                {
                    // Here row_added is at most the selection count. With one selected row only
                    // copy 0 is written. An empty Row_Saved makes Row_Saved[0] throw, and the
                    // catch reports it.
                    if (dgvPP.SelectedRows.Count == 1)
                    {
                        for (int v = 0; v < 4; v++)
                        {
                            dgvPP.SelectedRows[0].Cells[v].Value = Row_Saved[0 * 4 + v];
                        }
                    }
                    if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index > dgvPP.SelectedRows[1].Index)
                    {
                        // The loop runs over row_added, not the selection count, so only as many
                        // selected rows as were copied are overwritten. Example: 2 copied rows
                        // onto 5 selected rows -> only the top two change.
                        for (int i = 0; i < row_added; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                dgvPP.SelectedRows[dgvPP.SelectedRows.Count - 1 - i].Cells[j].Value = Row_Saved[i * 4 + j];
                            }
                        }
                    }
                    if (dgvPP.SelectedRows.Count != 1 && dgvPP.SelectedRows[0].Index < dgvPP.SelectedRows[1].Index)
                    {
                        for (int i = 0; i < row_added; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                dgvPP.SelectedRows[i].Cells[j].Value = Row_Saved[i * 4 + j];
                            }
                        }
                    }
                }
                if (!tabControl4.SelectedTab.Text.Equals("PP新文件") && !tabControl4.SelectedTab.Text.Contains("*"))
                {
                    tabControl4.SelectedTab.Text = tabControl4.SelectedTab.Text + "*";
                }
                string startaddress = pp[tabControl4.SelectedTab.Name][0].ToString();
                string interruptaddress = pp[tabControl4.SelectedTab.Name][1].ToString();
                string highaddress = pp[tabControl4.SelectedTab.Name][2].ToString();
                PPOperation pp1 = new PPOperation();
                pp1.PPGrammarCheck(tabControl4, ref filesuqence, null, null, null, exl_dialog3, false);

                // Passes the selection count as read after the paste has finished.
                updata_pp_undolist_as_line_changed(dgvPP.SelectedRows.Count);


            }
            catch (Exception s)
            {
                // The message is chosen the same way as in copy and cut.
                if (dgvPP.SelectedRows.Count == 0)
                { MessageBox.Show("请检查是否选中行", "粘贴异常", MessageBoxButtons.OK); }
                else { MessageBox.Show(s.Message, "粘贴异常", MessageBoxButtons.OK); }

              
                // After reporting, the four cells of the grid's last row are set to null.
                for (int v = 0; v < 4; v++)
                {
                    dgvPP.Rows[dgvPP.Rows.Count - 1].Cells[v].Value = null;
                }
            }

        }

        /// <summary>
        /// Appends one row to dt with the four values in this order, so dt needs at least four
        /// columns able to take them in that order.
        /// </summary>
        private void RowAdd(string index, string paramname, string paramvalue, string paramcheck, DataTable dt)
        {
            object[] obj;
            obj = new object[] { index, paramname, paramvalue, paramcheck };
            dt.Rows.Add(obj);
        }

        /// <summary>
        /// The toolbar buttons below forward to menu handlers, so both entry points run the same
        /// code.
        /// </summary>
        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            toolStripMenuItem9_Click(sender, e);
        }

        private void 空白行ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            空白行ToolStripMenuItem1_Click(sender, e);
        }

        private void 复制剪切行ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            复制剪切行ToolStripMenuItem1_Click(sender, e);
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            删除行ToolStripMenuItem_Click(sender, e);
        }
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            下载ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            烧写ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The toolbar copy, cut and paste buttons (this one and the next two) forward to the menu
        /// handlers above, so both entry points share the Row_Saved buffer.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            toolStripMenuItem4_Click(sender, e);
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            toolStripMenuItem5_Click(sender, e);
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            toolStripMenuItem6_Click(sender, e);
        }

        /// <summary>
        /// Opens IntergrationChoice without blocking and passes it the tab controls and the pp
        /// address table. Setting Owner keeps the window in front of this form and closes it along
        /// with this form.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            IntergrationChoice form1 = new IntergrationChoice(tabControl1, tabControl2, tabControl3, tabControl4, tabControl6, tabControl7, pp);
            form1.Owner = this;
            form1.Show();
        }

        /// <summary>
        /// Reads the PP program from the drive. judge_version checks the drive first: 0 means the
        /// drive has no PP function, and -1 means its version could not be read. Both stop here
        /// with a message, and any other value goes on to read the four-word password with ee_read.
        /// </summary>
        private void 从驱动器读取ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            judge j = new judge(); 
          

            int flag=j.judge_version("pp", ref Modbus);
            if (flag == 0)
            {
                MessageBox.Show("驱动器无PP功能(No function)", "功能无效(No function)", MessageBoxButtons.OK);
                return;
            }
            else if (flag == -1)
            {
                MessageBox.Show("无法读取驱动器版本(Can not upload servo's version)", "通讯失败", MessageBoxButtons.OK);
                return;
            }

            short[] password = new short[4];
            Modbus.start = "EEPP程序读密码";
            if (Modbus.ee_read(ref password) == false)
            {
                // On failure, the Modbus status text and error_code are shown together.
                MessageBox.Show(Modbus.ModBusStatus + error_code, "错误", MessageBoxButtons.OK);
                return;
            }

            // A password whose four words sum to zero leads straight to the read. Otherwise
            // pp_read_form_Mo is not called here: it is handed to Form14 through get_delegate as a
            // TreeViewGetN delegate, so in that case the read runs only through that delegate.
            if (password[0] + password[1] + password[2] + password[3] == 0)
            {
                pp_read_form_Mo();
            }
            else
            {
                TreeViewGetN De = new TreeViewGetN(pp_read_form_Mo);
                Form14 form14 = new Form14(password, true, Modbus, "EEPP程序读密码");

                form14.get_delegate(De);
                form14.Show();

            }


        }


        /// <summary>
        /// Loads PP address data from the drive into tabControl5, and refuses once six pages are
        /// open. ReadFromDrive returns the start, interrupt and high addresses and the total line
        /// count as strings. These fill textBox6, textBox5, textBox4 and textBox7 and are then
        /// parsed into the pp entry of the selected tab.
        /// </summary>
        public void pp_read_form_Mo()
        {
            if (tabControl5.TabCount >= 6)
                MessageBox.Show("打开项目过多，请先关闭文件(Close some pages)", "中断地址和PP代码(Interrupt addresses and PP instruction)", MessageBoxButtons.OK);
            else
            {
                string stratAdd = null;
                string interAdd = null;
                string highAdd = null;
                string TotalLine = null;
                AddressPPFileOperation ad = new AddressPPFileOperation();
                ad.ReadFromDrive(ref tabControl5, Modbus, ref stratAdd, ref interAdd, ref highAdd, ref TotalLine);
                textBox6.Text = stratAdd;
                textBox5.Text = interAdd;
                textBox4.Text = highAdd;
                textBox7.Text = TotalLine;

                try
                {
                    // Parsing stops at the first value that is not an integer, and the empty catch
                    // hides that. Earlier slots keep their new values and later ones keep their
                    // old values. Example: interAdd null -> slot 0 is updated, slots 1 to 3 are
                    // not. A tab Name missing from pp also ends here.
                    pp[tabControl5.SelectedTab.Name][0] = int.Parse(stratAdd);
                    pp[tabControl5.SelectedTab.Name][1] = int.Parse(interAdd);
                    pp[tabControl5.SelectedTab.Name][2] = int.Parse(highAdd);
                    pp[tabControl5.SelectedTab.Name][3] = int.Parse(TotalLine);

                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Builds PP rows in tabControl4 from the address grid in tabControl5. INTPPFromDgv fills a
        /// 16-entry start-address array and a 704-entry interrupt array. If it throws, the handler
        /// returns without any further steps.
        /// </summary>
        private void 反编译ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            short[] Startaddress = new short[16];
            short[] Interruption = new short[704];
            // The three address texts are read before button5_Click runs. These captured values
            // are the ones later copied to textBox1, textBox2 and textBox3 and stored in pp.
            string startaddress = textBox6.Text;
            string interruptaddress = textBox5.Text;
            string highaddress = textBox4.Text;
            AddressPPFileOperation ad = new AddressPPFileOperation();
            try
            {
                ad.INTPPFromDgv(ref tabControl5, ref Startaddress, ref Interruption);
            }
            catch
            {
                return;
            }

            button5_Click(sender, e);
            PPOperation ppop = new PPOperation();
            // textBox7 must hold an integer line count, because this parse is not inside a try
            // block.
            ppop.PPDecompiling(ref tabControl4, Startaddress, Interruption, DgvSuqence, int.Parse(textBox7.Text));
            updata_pp_undolist_as_line_changed(0);//反编译填入的行记入撤销记录，单元格编辑时与之比较
            textBox1.Text = startaddress;
            textBox2.Text = interruptaddress;
            textBox3.Text = highaddress;
            try
            {
                // As in pp_read_form_Mo, a failed parse leaves the remaining slots unchanged. Only
                // slots 0 to 2 are set here, and slot 3 is not touched.
                pp[tabControl4.SelectedTab.Name][0] = int.Parse(startaddress);
                pp[tabControl4.SelectedTab.Name][1] = int.Parse(interruptaddress);
                pp[tabControl4.SelectedTab.Name][2] = int.Parse(highaddress);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens AddPPorder without blocking and gives it six grid columns plus a delegate to
        /// ColumnComboAddValue, through which it can call back into this form.
        /// </summary>
        private void 增加PPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColumnComboBoxAddItem addvalue = new ColumnComboBoxAddItem(this.ColumnComboAddValue);
            DataGridViewColumn[] dgvcolumns = new DataGridViewColumn[6]{
            Column2 ,
            Column7,
             Column12 ,
             Column17 ,
             Column22 ,
             Column27 };

            AddPPorder f = new AddPPorder(ref dgvcolumns, addvalue);
            f.Show();
        }

        /// <summary>
        /// Fills PortNameCB with the serial port names the system reports, leaving out names
        /// exactly equal to COM1 and COM2. The first remaining port is selected; if none remain,
        /// the box has no selection.
        /// </summary>
        private void SelectPort()
        {
            string[] prots = SerialPort.GetPortNames();
            foreach (string port in prots)
            {
                if (!port.Equals("COM1") && !port.Equals("COM2"))
                    PortNameCB.Items.Add(port);
            }
            if (PortNameCB.Items.Count > 0)
                PortNameCB.SelectedIndex = 0;

        }

        /// <summary>
        /// Switches the main area to the PC view. Only tabControl6 is shown, the read and write
        /// parameter menus are limited to their "PC" entries, the PP tools are disabled and button7
        /// is highlighted in brown.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            enable_pd(true);
            enable_pj(true);
          

            exl_dialog2.dgv_row_height(6, 100);

    

            toolStripStatusLabel1.Visible = false;
            groupBox4.Visible = true;
            groupBox3.Visible = false;
           

            exl_doalog_load_proc("PC属性",exl_dialog2);

            
            searchUserControl1.Visible = false;

            DataGridView dgv_PC;
            if (tabControl6.SelectedIndex != -1)
            {
                dgv_PC = (DataGridView)tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0];
                // Resets every row's background to white, clearing the light yellow that
                // PCCellValueChanged sets on rows with non-numeric input.
                for (int i = 0; i < dgv_PC.Rows.Count; i++)
                {
                    dgv_PC.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            新建toolStripMenuItem.Enabled = true;

            groupBox1.Visible = false;
            groupBox2.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = false;
            tabControl2.Visible = false;
            tabControl3.Visible = false;
            tabControl4.Visible = false;
            tabControl5.Visible = false;
            tabControl6.Visible = true;
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
           
           exl_dialog2.Clear();
        

            通讯ToolStripMenuItem.Enabled = true;
            ToolStripMenuItem readItem;
            foreach (object thisItem in 读参数WToolStripMenuItem.DropDownItems)
            {
                // Every drop-down item is cast to ToolStripMenuItem, so these menus must hold only
                // menu items.
                readItem = (ToolStripMenuItem)thisItem;
                if (readItem.Text != "PC")
                {
                    readItem.Enabled = false;
                }
                else
                {
                    readItem.Enabled = true;
                }
            }

            ToolStripMenuItem writeItem;
            foreach (object thisItem in 写参数ToolStripMenuItem.DropDownItems)
            {
                writeItem = (ToolStripMenuItem)thisItem;
                if (writeItem.Text != "PC")
                {
                    writeItem.Enabled = false;
                }
                else
                {
                    writeItem.Enabled = true;
                }
            }

            // With no PC tab open, the handler stops here. PCNotChangeParam, the toolbar buttons,
            // the PP menus and the button colours are then not updated.
            if (tabControl6.SelectedIndex == -1)
                return;

            PCNotChangeParam((DataGridView)tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0]);

            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = true;

            PP工具ToolStripMenuItem.Enabled = false;
            反编译工具ToolStripMenuItem.Enabled = false;
            toolStrip2.Visible = false;
            button1.BackColor = Color.AliceBlue;
            button2.BackColor = Color.AliceBlue;
            button3.BackColor = Color.AliceBlue;
            button5.BackColor = Color.AliceBlue;
            button6.BackColor = Color.AliceBlue;
            button7.BackColor = Color.Brown;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// Switches to the cam view the same way button7 switches to PC, using tabControl9 and the
        /// menu entries titled "电子凸轮", and runs Sp_distance_readjust last. Unlike button7, it has
        /// no early return and does not reset any grid colours.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            

            exl_doalog_load_proc("电子凸轮",exl_dialog2);

            groupBox4.Visible = true;
            groupBox3.Visible = false;
            
            tabControl1.Visible = false;
            tabControl2.Visible = false;
            tabControl3.Visible = false;
            tabControl4.Visible = false;
            tabControl5.Visible = false;
            tabControl6.Visible = false;
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = true;
            

            ToolStripMenuItem readItem;
            foreach (object thisItem in 读参数WToolStripMenuItem.DropDownItems)
            {
                readItem = (ToolStripMenuItem)thisItem;
                if (readItem.Text != "电子凸轮")
                {
                    readItem.Enabled = false;
                }
                else
                {
                    readItem.Enabled = true;
                }
            }

            ToolStripMenuItem writeItem;
            foreach (object thisItem in 写参数ToolStripMenuItem.DropDownItems)
            {
                writeItem = (ToolStripMenuItem)thisItem;
                if (writeItem.Text != "电子凸轮")
                {
                    writeItem.Enabled = false;
                }
                else
                {
                    writeItem.Enabled = true;
                }
            }
            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = true;

            PP工具ToolStripMenuItem.Enabled = false;
            反编译工具ToolStripMenuItem.Enabled = false;
            button1.BackColor = Color.AliceBlue;
            button2.BackColor = Color.AliceBlue;
            button3.BackColor = Color.AliceBlue;
            button5.BackColor = Color.AliceBlue;
            button6.BackColor = Color.AliceBlue;
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.Brown;
            toolStrip2.Visible = false;

            Sp_distance_readjust();

         
        }

        /// <summary>
        /// When a PC tab is selected, looks up its grid in DgvSuqence by tab Name, and either shows
        /// the current row's information in exl_dialog2 or clears it. It then copies column 2 of
        /// the leading rows into PCdataStore, the backup that PCCellEndEdit restores from.
        /// </summary>
        private void tabControl6_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl6.SelectedIndex == -1)
                return;
            string name = tabControl6.TabPages[tabControl6.SelectedIndex].Name;
            DataGridView dgvSample = DgvSuqence[name];

            if (dgvSample.CurrentRow == null)
                exl_dialog2.Clear();
            else
                PCdtop.Row_Info(exl_dialog2,dgvSample.CurrentRow.Index,temp_param_rangeC);


            // The grid must have at least this many rows, each with a non-null value in column 2.
            // Example: canRead 40 and canWrite 50 -> rows 0 to 49 are copied.
            for (int i = 0; i < Max(pc.canRead, pc.canWrite); i++)
            {
                PCdataStore[i] = dgvSample.Rows[i].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// Records the edited value in PCdataStore under its row index. A cell left empty makes
        /// ToString throw, and the catch puts back that row's last stored value. Example: clearing
        /// a cell whose stored value is "10" shows "10" again. The backup holds one value per row,
        /// not per cell.
        /// </summary>
        private void PCCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvPC = (DataGridView)sender;
            PCdtop.ValueRange = null;
            try
            {
                PCdataStore[e.RowIndex] = dgvPC.CurrentCell.Value.ToString();
            }
            catch
            {
                dgvPC.CurrentCell.Value = PCdataStore[e.RowIndex];
            }
        }

        /// <summary>
        /// Handles a value change in a PC grid. It unlocks column 3 of the bound DataTable and adds
        /// "*" to the tab title unless the title is the new-file literal. It then turns the row
        /// text blue and column 2 black, and clears column 3.
        /// </summary>
        private void PCCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvPC = ((DataGridView)sender);

            // The grid must be bound to a DataTable, since its column 3 is written directly as the
            // message column.
            DataTable dt = (DataTable)dgvPC.DataSource;
            dt.Columns[3].ReadOnly = false;

            string s = tabControl6.TabPages[tabControl6.SelectedIndex].Text;
            if (!s.Contains("*") && !s.Equals("PC新文件"))
            {
                tabControl6.TabPages[tabControl6.SelectedIndex].Text = s + "*";
            }

            dgvPC.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            dgvPC[2, e.RowIndex].Style.ForeColor = Color.Black;
            dgvPC[3, e.RowIndex].Value = string.Empty;
            // The current cell's value must parse as a long. "12a", an empty cell, or a number
            // beyond the range of long turns the row light yellow, writes the error text into
            // column 3 and locks that column again.
            try
            {
                long.Parse(dgvPC.CurrentCell.Value.ToString());
            }
            catch (Exception)
            {
                dgvPC.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                dt.Columns[3].ReadOnly = false;
                dt.Rows[e.RowIndex][3] = "超出范围或输入的不是数值(over flow/not int)";
                dt.Columns[3].ReadOnly = true;
            }
        }

        /// <summary>
        /// A click in a PC grid shows the clicked row's information in exl_dialog2, using
        /// temp_param_rangeC.
        /// </summary>
        private void dataGridView27_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2,e.RowIndex,temp_param_rangeC);
        }

        private void dataGridView28_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2, e.RowIndex,temp_param_rangeC);
        }

        private void dataGridView29_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2, e.RowIndex,temp_param_rangeC);
        }

        private void dataGridView30_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2, e.RowIndex,temp_param_rangeC);
        }

        private void dataGridView32_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2, e.RowIndex,temp_param_rangeC);
        }

        /// <summary>
        /// These forwarders route each PC grid's edit, change, dirty-state and formatting events to
        /// the shared handlers, so the grids wired here behave alike.
        /// </summary>
        private void dataGridView27_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }

        private void dataGridView27_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellValueChanged(sender, e);
        }

        private void dataGridView27_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView27_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView28_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }


        private void dataGridView28_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellValueChanged(sender, e);
        }

        private void dataGridView28_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView28_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }

        private void dataGridView29_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }

        private void dataGridView29_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellValueChanged(sender, e);
        }

        private void dataGridView29_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView29_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        /// <summary>
        /// Reads PJ data from the drive. The PJConfig.xml ranges are loaded into temp_param_rangeJ,
        /// and Modbus's progress callbacks are pointed at this form before ReadFromDriver fills
        /// tabControl3 using pj.canRead.
        /// </summary>
        private void pJToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            upload_parameter_range("PJConfig.xml", ref temp_param_rangeJ);

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(progressBarFinish);
            string info = string.Empty;
            PJFileOperation one = new PJFileOperation();
            if (!one.ReadFromDriver(pj.canRead, ref tabControl3, Modbus, DgvSuqence, ref info))
            {
                // On failure, error_code is appended to the text that ReadFromDriver left in info.
                info = info + error_code;
                MessageBox.Show(info, "PJ读取数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Each successful read increments PJRN, so successive reads get increasing numbers
                // in their tab titles. Then Max(pj.canRead, pj.canWrite) rows of the selected grid
                // are backed up into PJdataStore.
                PJRN++;
                tabControl3.SelectedTab.Text = "PJ新读取参数" + PJRN.ToString();
                DataGridView selected = (DataGridView)tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0];
                DataBackup(Max(pj.canRead, pj.canWrite), selected, ref PJdataStore);
                System.Windows.Forms.MessageBox.Show("读取PJ数据成功！", "PJ读取数据", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Writes the PJ values in tabControl3 to the drive. It passes pj.canWrite and
        /// temp_param_rangeJ, freshly loaded from PJConfig.xml, to WriteToDriver, and reports
        /// progress the same way as the read.
        /// </summary>
        private void pJToolStripMenuItem_Click(object sender, EventArgs e)
        {

            upload_parameter_range("PJConfig.xml", ref temp_param_rangeJ);

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(progressBarFinish);
            string info = string.Empty;
            PJFileOperation one = new PJFileOperation();
            if (!one.WriteToDriver(pj.canWrite, ref tabControl3, Modbus, ref info, temp_param_rangeJ))
            {
                info = info + error_code;
                MessageBox.Show(info, "PJ写入数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                // The success box has only an OK button, so the follow-up question appears
                // whenever it returns OK. Answering Yes runs setToolStripMenuItem_Click with the
                // same sender.
                if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show("PJ写入成功！", "PJ写入数据", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information))
                {
                 if(System.Windows.Forms.DialogResult.Yes== System.Windows.Forms.MessageBox.Show("是否直接执行:内部操作—SET操作","内部操作—SET操作", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                     setToolStripMenuItem_Click(sender, e);
                    }
                }
            }
        }

        private void dataGridView30_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }

        private void dataGridView30_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellValueChanged(sender, e);
        }

        private void dataGridView30_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView30_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView32_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }

        private void dataGridView32_CellFormatting_1(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView32_CellValueChanged_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellValueChanged(sender, e);
        }

        private void dataGridView32_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// dataGridView31 routes clicks and edit ends to the same PC handlers as the other grids.
        /// </summary>
        private void dataGridView31_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            PCdtop.Row_Info(exl_dialog2,e.RowIndex,temp_param_rangeC);
        }

        private void dataGridView31_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            PCCellEndEdit(sender, e);
        }
    }
}
