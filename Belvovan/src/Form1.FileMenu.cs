/*
 * These are the main form's File menu handlers for open, close, save, save as and exit. Each
 * handler checks the tab controls in a fixed order and works on the first visible view. For that
 * view it creates a file-operation object, passes it the tab control and the shared filesuqence
 * table by ref, and then copies column 2 of the selected grid into that view's string store. The
 * PP and source-code views also move header values between text boxes and the pp entry for the
 * tab's name. PP open and close reset a per-grid undo list and an exl_dialog3 table while cell
 * validation is switched off. DR save writes the grid, then reloads the same path as XML to add
 * the Address and DrVersions data; the PA and PB grid events at the end are forwarded to shared
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using System.IO.Ports;
using System.Data.OleDb;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        // 打开PA文件
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PA界面
            if (tabControl1.Visible == true)
            {
                // A new PAFileOperation is made on every click, so no instance state carries over
                // between opens. The ref arguments let OpenFile work directly on the form's own
                // tabControl1, DgvSuqence and filesuqence rather than on local copies.
                PAFileOperation PAFileOper = new PAFileOperation();
                // The first argument is the value Max returns for pa.canRead and pa.canWrite.
                // DataBackup below is given the same expression, so the open and the backup agree
                // on how many rows they cover.
                PAFileOper.OpenFile(Max(pa.canRead, pa.canWrite), ref tabControl1, ref this.DgvSuqence, ref this.filesuqence);

                // The grid is taken as the first control of the page that is selected after
                // OpenFile returns. The cast uses 'as', so a first control that is not a
                // DataGridView gives null, and DataBackup would then throw.
                DataGridView dgv = tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0] as DataGridView;
                // The store is refilled right after the open, so it holds column 2 of the selected
                // page as it stands now. The later save and close paths refresh it the same way.
                DataBackup(Max(pa.canRead, pa.canWrite), dgv, ref PAdataStore);

                // 自动匹配的控制任务
                string matched = match_servo_data_proc(dgv.Rows[59].Cells[2].Value.ToString(), dgv.Rows[1].Cells[2].Value.ToString());
                // The call just above reads column 2 of rows 59 and 1 before the try starts. A PA
                // grid therefore needs at least 60 rows with non-null values in those cells, or
                // the handler throws before anything is added to Matched_Servo_data.
                try
                {
                    // Dictionary.Add throws when this grid name is already a key, for example when
                    // a second file is opened on a matched page; the catch then returns and the
                    // status text is not changed.
                    Matched_Servo_data.Add(tabControl1.SelectedTab.Controls[0].Name, matched);
                    toolStripStatusLabel1.Text = "当前页面的PA参数匹配(Match to):" + matched;
                }
                catch
                {
                    return;
                }

            }
            // PB界面
            if (tabControl2.Visible == true)
            {
                PBFileOperation PBFileOper = new PBFileOperation();
                // The object is new on each click, so the form's hiding_PBParam value has to be
                // copied in before OpenFile runs for the open to see the current setting.
                PBFileOper.Hiding_PBparam = this.hiding_PBParam;
                PBFileOper.OpenFile(Max(pb.canRead, pb.canWrite), ref tabControl2, ref this.DgvSuqence, ref this.filesuqence);

                DataGridView dgv = tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0] as DataGridView;
                // PBdataStore receives the first Max(pb.canRead, pb.canWrite) rows, which is the
                // same count that OpenFile was given two lines up.
                DataBackup(Max(pb.canRead, pb.canWrite), dgv, ref PBdataStore);
            }
            // PJ界面
            else if (tabControl3.Visible == true)
            {
                PJFileOperation PJFileOper = new PJFileOperation();
                // PJ sets no hidden-parameter value. Only the count, the tab control and the two
                // shared tables are passed to OpenFile.
                PJFileOper.OpenFile(Max(pj.canRead, pj.canWrite), ref tabControl3, ref this.DgvSuqence, ref this.filesuqence);

                DataGridView dgv = tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pj.canRead, pj.canWrite), dgv, ref PJdataStore);
            }
            // PP界面
            else if (tabControl4.Visible == true)
            {

                // Cell validation is turned off while the open fills the grid, and is turned back
                // on only at the end of this branch.
                pp_cell_skip_validate = true;
                // PP_Open_flag stays false for the whole open. It is set back to true on both ways
                // out: the parse failure in the catch and the normal end of the branch.
                PP_Open_flag = false;
                // The three header strings start as null and are filled by OpenFile through ref.
                // If one is still null afterwards, int.Parse throws ArgumentNullException and the
                // catch below returns.
                string param1 = null, param2 = null, idxmode = null; 
                PPFileOperation PPFileOper = new PPFileOperation();
                // PP passes 0 where the other views pass a Max count, and it also passes
                // ProgressBarRun and progressBarFinish. No DataBackup call follows in this branch.
                PPFileOper.OpenFile(0, ref tabControl4, ref this.DgvSuqence, ref this.filesuqence, ref param1, ref param2, ref idxmode, ProgressBarRun, progressBarFinish);
                // The text boxes receive the raw strings before any parsing. A value that later
                // fails int.Parse is therefore still shown to the user.
                textBox1.Text = param1;
                textBox2.Text = param2;
                textBox3.Text = idxmode;
                try
                {
                    // The three values are stored under the tab name, not the grid name; Save
                    // reads them back from this store.
                    pp[tabControl4.SelectedTab.Name][0] = int.Parse(param1);
                    pp[tabControl4.SelectedTab.Name][1] = int.Parse(param2);
                    pp[tabControl4.SelectedTab.Name][2] = int.Parse(idxmode);
                }
                catch
                {
                    // A value that does not parse returns here, so the undo list is not cleared;
                    // pp_cell_skip_validate and PP_Open_flag are set back before returning.
                    PP_Open_flag = true;
                    pp_cell_skip_validate = false;
                    return;
                }
                int index_temp = 0;
                // Each PP grid has its own undo list and index; index_temp picks the matching
                // table in exl_dialog3, and a grid name not listed falls back to table 0.
                switch (tabControl4.SelectedTab.Controls[0].Name)
                {
                    // For each known grid, the undo list and its index are cleared first, then the
                    // button state is judged from the index and list as they are after clearing.
                    // The order matters: judging first would use the stale list.
                    case "dataGridView19":
                        index_temp = 0;
                        // The list and the index are passed by ref so clear_pp_datatable can reset
                        // the form's own fields. The grid is passed because it has just been
                        // refilled.
                        clear_pp_datatable(ref this.D_dgv19_undo_list, ref dgv19_index, this.dataGridView19);
                        ReButton_UdButton_enable_judge(dgv19_index, D_dgv19_undo_list);
                        break;
                    case "dataGridView20":
                        index_temp = 1;
                        clear_pp_datatable(ref this.D_dgv20_undo_list, ref dgv20_index, this.dataGridView20);
                        ReButton_UdButton_enable_judge(dgv20_index, D_dgv20_undo_list);
                        break;
                    case "dataGridView21":
                        index_temp = 2;
                        clear_pp_datatable(ref this.D_dgv21_undo_list, ref dgv21_index, this.dataGridView21);
                        ReButton_UdButton_enable_judge(dgv21_index, D_dgv21_undo_list);
                        break;
                    case "dataGridView22":
                        index_temp = 3;
                        clear_pp_datatable(ref this.D_dgv22_undo_list, ref dgv22_index, this.dataGridView22);
                        ReButton_UdButton_enable_judge(dgv22_index, D_dgv22_undo_list);
                        break;
                    case "dataGridView23":
                        index_temp = 4;
                        clear_pp_datatable(ref this.D_dgv23_undo_list, ref dgv23_index, this.dataGridView23);
                        ReButton_UdButton_enable_judge(dgv23_index, D_dgv23_undo_list);
                        break;
                    case "dataGridView24":
                        index_temp = 5;
                        clear_pp_datatable(ref this.D_dgv24_undo_list, ref dgv24_index, this.dataGridView24);
                        ReButton_UdButton_enable_judge(dgv24_index, D_dgv24_undo_list);
                        break;
                    default:
                        break;
                }
                // This runs after the undo list is cleared and before the flags are restored, so
                // validation is still off while the exl_dialog3 table is emptied.
                exl_dialog3.datatale_clear(index_temp);
                PP_Open_flag = true;
                // Validation is switched back on as the last step, so cell events raised by the
                // clearing above are still skipped.
                pp_cell_skip_validate = false;
            }

            else if (tabControl5.Visible == true)
            {
                // At most six source pages may be open at once; the open is refused when six or
                // more exist.
                if (tabControl5.TabCount >= 6)
                {
                    // The check uses TabCount before calling OpenFile. With 5 pages one more may
                    // be opened, which makes 6; the next attempt is then refused with this
                    // message.
                    MessageBox.Show("打开项目过多，请先关闭文件(Please close some pages than execute the operation)", "PP程序源代码(Source code of PP)", MessageBoxButtons.OK);
                }
                else
                {
                    // mnum is a fourth header value that exists only in this view. It goes to
                    // textBox7 and to entry 3 of the pp array for the tab.
                    string param1 = null, param2 = null, idxmode = null, mnum = null;
                    AddressPPFileOperation AddressPPFileOpert = new AddressPPFileOperation();
                    // AddressPPFileOperation takes no row count and no DgvSuqence, and no backup
                    // store is refreshed after it.
                    AddressPPFileOpert.OpenFile(ref tabControl5, ref this.filesuqence, ref param1, ref param2, ref idxmode, ref mnum);
                    textBox6.Text = param1;
                    textBox5.Text = param2;
                    textBox4.Text = idxmode;
                    textBox7.Text = mnum;
                    // A value that does not parse leaves the rest of this array unchanged and is
                    // ignored without a message.
                    try
                    {
                        // Parsing stops at the first bad value. For example, if param2 fails,
                        // entry 0 already holds the new number while entries 1 to 3 keep their old
                        // values.
                        pp[tabControl5.SelectedTab.Name][0] = int.Parse(param1);
                        pp[tabControl5.SelectedTab.Name][1] = int.Parse(param2);
                        pp[tabControl5.SelectedTab.Name][2] = int.Parse(idxmode);
                        pp[tabControl5.SelectedTab.Name][3] = int.Parse(mnum);
                    }
                    catch
                    {

                    }
                }
            }
            // PC界面
            else if (tabControl6.Visible == true)
            {
                PCFileOperation PCFileOper = new PCFileOperation();
                // PC follows the same pattern as PA and PB: the same Max expression is used for
                // the open and for the backup.
                PCFileOper.OpenFile(Max(pc.canRead, pc.canWrite), ref tabControl6, ref this.DgvSuqence, ref this.filesuqence);

                DataGridView dgv = tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pc.canRead, pc.canWrite), dgv, ref PCdataStore);
            }
            // PD界面
            else if (tabControl7.Visible == true)
            {
                PDFileOperation PDFileOper = new PDFileOperation();
                // As with PB, the hiding setting is copied into the new object before OpenFile,
                // because the object starts fresh on every click.
                PDFileOper.Hiding_PDparam = this.hiding_PDParam;
                PDFileOper.OpenFile(Max(pd.canRead, pd.canWrite), ref tabControl7, ref this.DgvSuqence, ref this.filesuqence);

                DataGridView dgv = tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pd.canRead, pd.canWrite), dgv, ref PDdataStore);
            }
            // DR界面
            else if (tabControl8.Visible == true)
            {
                DRFileOperation DRFileOper = new DRFileOperation();
                // DR opens go through OpenFile only. DRaddress and DRaddress2 get no entries here,
                // which is why Save later finds no group for a page opened from a file.
                DRFileOper.OpenFile(Max(dr.canRead, dr.canWrite), ref tabControl8, ref this.DgvSuqence, ref this.filesuqence);

                DataGridView dgv = tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(dr.canRead, dr.canWrite), dgv, ref DRdataStore);
            }
            // EC界面
            else if (tabControl9.Visible == true)
            {
                // ECFileOper is not created in this handler, so the same object serves every EC
                // open, close and save. It is passed only the tab control and filesuqence.
                ECFileOper.OpenFile(ref tabControl9, ref this.filesuqence);

            }
        }

        // 备份数据
        private void DataBackup(int length, DataGridView dgv, ref string[] dataStore)
        {
            // Column 2 of the first length rows is copied, so the grid must have at least that
            // many rows and dataStore at least that many slots; a null cell throws.
            for (int i = 0; i < length; i++)
            {
                // dataStore is passed by ref, but only its elements are written; the array itself
                // is never replaced. Slots at index length and above keep whatever they held
                // before.
                dataStore[i] = dgv.Rows[i].Cells[2].Value.ToString();
            }

        }

        // 关闭文件
        private void 关闭toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PA界面
            if (tabControl1.Visible == true)
            {
                // 当前选择界面为匹配界面时，从字典中移除
                if (Matched_Servo_data.ContainsKey(tabControl1.SelectedTab.Controls[0].Name))
                {
                    Matched_Servo_data.Remove(tabControl1.SelectedTab.Controls[0].Name);
                }
                // The match entry is removed above while SelectedTab still names the page being
                // closed. After CloseFile, SelectedTab may point at a different page.
                PAFileOperation PAFileOper = new PAFileOperation();
                PAFileOper.Hiding_PAparam = this.hiding_PAParam;
                // Close sets Hiding_PAparam before the call, the same way Save and Save As do
                // further down.
                PAFileOper.CloseFile(Max(pa.canRead, pa.canWrite), ref tabControl1, ref this.filesuqence);

                // After CloseFile the backup is taken from whatever tab is now selected; if no tab
                // is left, SelectedIndex is -1 and the index throws.
                DataGridView dgv = tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0] as DataGridView;
                // The backup now reflects the page that stays selected after the close, not the
                // page that was closed.
                DataBackup(Max(pa.canRead, pa.canWrite), dgv, ref PAdataStore);
            }
            // PB界面
            else if (tabControl2.Visible == true)
            {
                PBFileOperation PBFileOper = new PBFileOperation();
                PBFileOper.Hiding_PBparam = this.hiding_PBParam;
                // PB close passes the hiding setting and the same Max count as PB open and save.
                PBFileOper.CloseFile(Max(pb.canRead, pb.canWrite), ref tabControl2, ref this.filesuqence);

                DataGridView dgv = tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pb.canRead, pb.canWrite), dgv, ref PBdataStore);
            }
            // PJ界面
            else if (tabControl3.Visible == true)
            {
                PJFileOperation PJFileOper = new PJFileOperation();
                // Max is called here with canWrite first and canRead second, while the backup
                // below passes them in the other order.
                PJFileOper.CloseFile(Max(pj.canWrite, pj.canRead), ref tabControl3, ref this.filesuqence);

                DataGridView dgv = tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pj.canRead, pj.canWrite), dgv, ref PJdataStore);
            }
            // PP界面
            else if (tabControl4.Visible == true)
            {
                // The grid name is taken before CloseFile, because the selected tab can change
                // once the page is closed; the undo list is cleared for this saved name.
                string temp = tabControl4.SelectedTab.Controls[0].Name;
                // Validation is off from this line until the end of the branch, so cell events
                // raised while CloseFile and the list clearing run are skipped.
                pp_cell_skip_validate = true;
                // The stored values are reset before the tab closes, because the key is the name
                // of the tab that is selected now.
                pp[tabControl4.SelectedTab.Name][0] = 0;
                pp[tabControl4.SelectedTab.Name][1] = 0;
                pp[tabControl4.SelectedTab.Name][2] = 0;
                PPFileOperation PPFileOper = new PPFileOperation();
                // CloseFile receives 0 as its count, matching the PP open.
                PPFileOper.CloseFile(0, ref tabControl4, ref this.filesuqence);
                int index_temp = 0;
                // This switch uses the name saved before CloseFile, so index_temp follows the tab
                // that was closed, not the one selected after closing.
                switch (temp)
                {
                    case "dataGridView19":
                        index_temp = 0;
                        break;
                    case "dataGridView20":
                        index_temp = 1;
                        break;
                    case "dataGridView21":
                        index_temp = 2;
                        break;
                    case "dataGridView22":
                        index_temp = 3;
                        break;
                    case "dataGridView23":
                        index_temp = 4;
                        break;
                    case "dataGridView24":
                        index_temp = 5;
                        break;
                    default:
                        break;
                }
                // The grid argument is null here because the grid is being closed, not refilled.
                // This switch has no default case, so an unknown name clears no undo list, but
                // index_temp stays 0 and table 0 is still cleared below.
                switch (temp)
                {
                    case "dataGridView19":
                        // A null grid is passed because the grid is being closed rather than
                        // refilled.
                        clear_pp_datatable(ref this.D_dgv19_undo_list, ref dgv19_index, null);
                        // The button state is judged after the list has been cleared, as in the
                        // open path.
                        ReButton_UdButton_enable_judge(dgv19_index, D_dgv19_undo_list);
                        break;
                    case "dataGridView20":
                        clear_pp_datatable(ref this.D_dgv20_undo_list, ref dgv20_index, null);
                        ReButton_UdButton_enable_judge(dgv20_index, D_dgv20_undo_list);
                        break;
                    case "dataGridView21":
                        clear_pp_datatable(ref this.D_dgv21_undo_list, ref dgv21_index, null);
                        ReButton_UdButton_enable_judge(dgv21_index, D_dgv21_undo_list);
                        break;
                    case "dataGridView22":
                        clear_pp_datatable(ref this.D_dgv22_undo_list, ref dgv22_index, null);
                        ReButton_UdButton_enable_judge(dgv22_index, D_dgv22_undo_list);
                        break;
                    case "dataGridView23":
                        clear_pp_datatable(ref this.D_dgv23_undo_list, ref dgv23_index, null);
                        ReButton_UdButton_enable_judge(dgv23_index, D_dgv23_undo_list);
                        break;
                    case "dataGridView24":
                        clear_pp_datatable(ref this.D_dgv24_undo_list, ref dgv24_index, null);
                        ReButton_UdButton_enable_judge(dgv24_index, D_dgv24_undo_list);
                        break;
                }
                // The table is cleared using the index of the closed grid. temp was captured
                // before CloseFile ran, so this still holds after the selection has moved.
                exl_dialog3.datatale_clear(index_temp);
                pp_cell_skip_validate = false;
            }

            else if (tabControl5.Visible == true)
            {
                // All four values for the tab are set to 0 before CloseFile, while SelectedTab
                // still names the page that is closing.
                pp[tabControl5.SelectedTab.Name][0] = 0;
                pp[tabControl5.SelectedTab.Name][1] = 0;
                pp[tabControl5.SelectedTab.Name][2] = 0;
                pp[tabControl5.SelectedTab.Name][3] = 0;
                AddressPPFileOperation AddressPPFileOpert = new AddressPPFileOperation();
                // This view has no backup store, so nothing is copied after the close.
                AddressPPFileOpert.CloseFile(ref tabControl5, ref this.filesuqence);
            }

            // PC界面
            else if (tabControl6.Visible == true)
            {
                PCFileOperation PCFileOper = new PCFileOperation();
                // After the close, PCdataStore is refilled from the page that is now selected.
                PCFileOper.CloseFile(Max(pc.canRead, pc.canWrite), ref tabControl6, ref this.filesuqence);

                DataGridView dgv = tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pc.canRead, pc.canWrite), dgv, ref PCdataStore);
            }
            // PD界面
            else if (tabControl7.Visible == true)
            {
                PDFileOperation PDFileOper = new PDFileOperation();
                PDFileOper.Hiding_PDparam = this.hiding_PDParam;
                // PD close passes the hiding setting, as PD open and save do.
                PDFileOper.CloseFile(Max(pd.canRead, pd.canWrite), ref tabControl7, ref this.filesuqence);

                DataGridView dgv = tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pd.canRead, pd.canWrite), dgv, ref PDdataStore);
            }
            // DR界面
            else if (tabControl8.Visible == true)
            {
                // Both DR address maps are keyed by tab name; Remove on a missing key returns
                // false and does not throw.
                DRaddress.Remove(tabControl8.SelectedTab.Name);
                // Both maps are cleared before CloseFile, while SelectedTab is still the page
                // being closed. If they were cleared afterwards, the entries of the next page
                // would be removed instead.
                DRaddress2.Remove(tabControl8.SelectedTab.Name);
                DRFileOperation DRFileOper = new DRFileOperation();
                // If a page of this name is opened again later, it starts with no DRaddress entry,
                // so Save leaves the file's Address unchanged.
                DRFileOper.CloseFile(Max(dr.canRead, dr.canWrite), ref tabControl8, ref this.filesuqence);

                // The backup is taken from whichever DR page is selected after closing.
                DataGridView dgv = tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(dr.canRead, dr.canWrite), dgv, ref DRdataStore);
            }
            // EC界面
            else if (tabControl9.Visible == true)
            {
                ECFileOper.CloseFile(ref tabControl9, ref this.filesuqence);
            }
        }

        // 退出菜单
        private void 退出EToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // CheckIfExit returns false when any page title holds '*', and the name of every such
            // view is added to the message.
            string Pfun = string.Empty;
            // Only the PA, PB, PJ, PP, PC and PD tab controls are checked. Pages with '*' in
            // tabControl5, tabControl8 or tabControl9 do not add a view name to the message.
            if (!CheckIfExit(this.tabControl1))
            {
                // Each name ends with a comma and the names are joined with no other separator.
                // Two views with unsaved pages give both names, each followed by a comma, in front
                // of the fixed message text.
                Pfun += "PA界面(PA view),";
            }
            if (!CheckIfExit(this.tabControl2))
            {
                Pfun += "PB界面(PB view),";
            }
            if (!CheckIfExit(this.tabControl3))
            {
                Pfun += "PJ界面(PJ view),";
            }
            if (!CheckIfExit(this.tabControl4))
            {
                Pfun += "PP界面(PP view),";
            }
            if (!CheckIfExit(this.tabControl6))
            {
                Pfun += "PC界面(PC view),";
            }
            if (!CheckIfExit(this.tabControl7))
            {
                Pfun += "PD界面(PD view),";
            }
            // The question is asked even when no view has unsaved pages; then the list of views is
            // empty. Choosing No keeps the form open.
            if (DialogResult.No == MessageBox.Show(Pfun + "有未保存的文档，如要直接退出则选择‘是’，如要保存文档请选择‘否’(The page doesn't saved ,click the ‘是’button to close the page or click ‘否’button ,than save the page)", "退出", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // No only leaves the handler, so every open page stays as it is.
                return;
            }
            else
            {
                // Yes closes the form whatever the list of views holds, including when it is
                // empty.
                this.Close();
            }
        }

        // 页面表头是否存在‘*’
        private bool CheckIfExit(TabControl tab)
        {
            // A page counts as unsaved when its title contains '*' anywhere, not only at the end.
            foreach (TabPage page in tab.TabPages)
            {
                if (page.Text.Contains("*"))
                {
                    // The loop stops at the first unsaved page, since one is enough to mark the
                    // whole view.
                    return false;
                }
            }
            // A tab control with no pages has nothing to test and returns true.
            return true;
        }

        // 保存用户文件
        private void 保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //PA界面
            if (tabControl1.Visible == true)
            {
                // A new object is made for each save, and the hiding setting is copied in first,
                // as in close.
                PAFileOperation PAFileOper = new PAFileOperation();
                PAFileOper.Hiding_PAparam = this.hiding_PAParam;
                PAFileOper.SaveFile(Max(pa.canRead, pa.canWrite), ref tabControl1, ref this.filesuqence);

                // The backup is taken after the save, so the store matches what was just written
                // for the selected page.
                DataGridView dgv = tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pa.canRead, pa.canWrite), dgv, ref PAdataStore);
            }
            // PB界面
            else if (tabControl2.Visible == true)
            {
                PBFileOperation PBFileOper = new PBFileOperation();
                PBFileOper.Hiding_PBparam = this.hiding_PBParam;
                // PB save follows the same order as PA: set the hiding value, save, then back up
                // the selected grid.
                PBFileOper.SaveFile(Max(pb.canRead, pb.canWrite), ref tabControl2, ref this.filesuqence);

                DataGridView dgv = tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pb.canRead, pb.canWrite), dgv, ref PBdataStore);
            }
            // PJ界面
            else if (tabControl3.Visible == true)
            {
                PJFileOperation PJFileOper = new PJFileOperation();
                // PJ save takes no hiding value; only the count and the two tables are passed.
                PJFileOper.SaveFile(Max(pj.canRead, pj.canWrite), ref tabControl3, ref this.filesuqence);

                DataGridView dgv = tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pj.canRead, pj.canWrite), dgv, ref PJdataStore);
            }
            // PP界面
            else if (tabControl4.Visible == true)
            {
                // Save writes the values stored for the tab, while Save As further down writes the
                // text of textBox1 to textBox3, so the two can differ when the boxes have been
                // edited.
                string param1 = pp[tabControl4.SelectedTab.Name][0].ToString();
                string param2 = pp[tabControl4.SelectedTab.Name][1].ToString();
                string idxmode = pp[tabControl4.SelectedTab.Name][2].ToString();

                PPFileOperation PPFileOper = new PPFileOperation();
                // PP save takes the three header strings as extra arguments after filesuqence and
                // refreshes no backup store.
                PPFileOper.SaveFile(0, ref tabControl4, ref this.filesuqence, param1, param2, idxmode);
            }

            //保存fb界面
            else if (tabControl5.Visible == true)
            {

                // This view saves the text of the boxes as it is, without parsing it, so text that
                // failed to parse at open is still written.
                string param1 = textBox6.Text;
                // The four strings come straight from the text boxes, so whatever is shown in them
                // is what gets saved.
                string param2 = textBox5.Text;
                string idxmode = textBox4.Text;
                string mnum = textBox7.Text;

                AddressPPFileOperation AddressPPFileOpert = new AddressPPFileOperation();
                // The save object is new each time and has no backup step afterwards, the same as
                // on open.
                AddressPPFileOpert.SaveFile(ref tabControl5, ref this.filesuqence, param1, param2, idxmode, mnum);
            }
            // PC界面
            else if (tabControl6.Visible == true)
            {
                PCFileOperation PCFileOper = new PCFileOperation();
                // PC save writes first and then refreshes PCdataStore from the selected page.
                PCFileOper.SaveFile(Max(pc.canRead, pc.canWrite), ref tabControl6, ref this.filesuqence);

                DataGridView dgv = tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pc.canRead, pc.canWrite), dgv, ref PCdataStore);
            }
            // PD界面
            else if (tabControl7.Visible == true)
            {
                PDFileOperation PDFileOper = new PDFileOperation();
                PDFileOper.Hiding_PDparam = this.hiding_PDParam;
                // PD save copies hiding_PDParam into the new object before calling SaveFile.
                PDFileOper.SaveFile(Max(pd.canRead, pd.canWrite), ref tabControl7, ref this.filesuqence);

                DataGridView dgv = tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pd.canRead, pd.canWrite), dgv, ref PDdataStore);
            }
            // DR界面
            else if (tabControl8.Visible == true)
            {
                // 保存当前地址
                int addr_4write = 0;
                // Only a read from the drive records a group for the page; a page opened from a
                // file has none and keeps the Address its file holds.
                switch (DRaddress.ContainsKey(tabControl8.SelectedTab.Name) ? DRaddress[tabControl8.SelectedTab.Name] : -1)
                {
                    case 0:
                        // Each group base is 1534 above the previous one and each entry is 26
                        // wide; for example, group 0 with entry 3 gives 2056 + 2 * 26 = 2108.
                        addr_4write = 2056 + (DRaddress2[tabControl8.SelectedTab.Name] - 1) * 26;
                        // Groups 1 to 3 below use the same formula with a different base. For
                        // example, group 2 with entry 1 gives 5124 + 0 * 26 = 5124.
                        break;
                    case 1:
                        addr_4write = 3590 + (DRaddress2[tabControl8.SelectedTab.Name] - 1) * 26;
                        break;
                    case 2:
                        addr_4write = 5124 + (DRaddress2[tabControl8.SelectedTab.Name] - 1) * 26;
                        break;
                    case 3:
                        addr_4write = 6658 + (DRaddress2[tabControl8.SelectedTab.Name] - 1) * 26;
                        break;
                    case 4:
                        // Unlike groups 0 to 3, group 4 does not subtract 1, so entry 1 gives 8192
                        // + 26 = 8218.
                        addr_4write = 8192 + DRaddress2[tabControl8.SelectedTab.Name] * 26;
                        // The default case covers the -1 given for a page without a DRaddress
                        // entry. addr_4write stays 0 in that case.
                        break;
                    default:
                        break;
                }
                DRFileOperation DRFileOper = new DRFileOperation();
                // The grid data is written through SaveFile before the XML step, so the XML load
                // below reads the file that has just been saved.
                DRFileOper.SaveFile(Max(dr.canRead, dr.canWrite), ref tabControl8, ref this.filesuqence);

                DataGridView dgv = tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(dr.canRead, dr.canWrite), dgv, ref DRdataStore);

                // The path is read only after SaveFile returns, so an entry that SaveFile adds to
                // filesuqence for this page is seen here.
                string fileName = null;
                try
                {
                    // A page that has never been saved or opened has no path, so the lookup throws
                    // and the XML step is skipped; the grid has already been saved and backed up
                    // by then.
                    fileName = this.filesuqence[tabControl8.TabPages[tabControl8.SelectedIndex].Name];
                }
                catch
                {
                    // Returning here only skips the XML update; the grid has already been written
                    // and the backup taken.
                    return;
                }

                // 写上当前存储位置
                XmlDocument xmlDoc = new XmlDocument();
                // Load reads the file just saved. If it is not well-formed XML, Load throws, and
                // nothing in this handler catches the exception.
                xmlDoc.Load(fileName);
                XmlNode xmlRoot = xmlDoc.SelectSingleNode("root");
                // The file must have a root element with Address and DrVersions children, or these
                // calls return null and the later steps throw.
                XmlNode xmlTerm = xmlRoot.SelectSingleNode("Address");
                // The attribute is set only for pages that have a DRaddress entry, so the 0 left
                // by the default case is never written to the file.
                if (DRaddress.ContainsKey(tabControl8.SelectedTab.Name)) (xmlTerm as XmlElement).SetAttribute("value", addr_4write.ToString());

                // DR版本存储
                XmlNode xmlVirsions = xmlRoot.SelectSingleNode("DrVersions");
                // The version list is cleared and rebuilt, so entries taken out of the menu do not
                // stay in the file.
                xmlVirsions.RemoveAll();
                // The first menu item is skipped: element indexN holds the text of item N + 1, so
                // a menu with 4 items writes index0 to index2.
                for (int i = 0; i < contextMenuStrip1.Items.Count - 1; i++)
                {
                    // Element names are built from the loop counter, giving index0, index1 and so
                    // on with no gaps.
                    XmlElement tempElement = xmlDoc.CreateElement("index" + i.ToString());
                    // Each element stores the menu item's text in a paramvalue attribute. The item
                    // index is one higher than the element number because of the skipped first
                    // item.
                    tempElement.SetAttribute("paramvalue", contextMenuStrip1.Items[i + 1].Text);
                    xmlVirsions.AppendChild(tempElement);
                }

                // Saving with the same path overwrites the file with the extra Address and
                // DrVersions data.
                xmlDoc.Save(fileName);

            }

            // EC界面
            else if (tabControl9.Visible == true)
            {
                // EC save uses the shared ECFileOper field, like EC open and close.
                ECFileOper.SaveFile(ref tabControl9, ref this.filesuqence);
            }
        }

        // 另存为用户文件
        private void 另存为AtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            //PA界面
            if (tabControl1.Visible == true)
            {
                PAFileOperation PAFileOper = new PAFileOperation();
                PAFileOper.Hiding_PAparam = this.hiding_PAParam;
                // Save As follows the same order as Save: hiding value, write, then backup of the
                // selected grid.
                PAFileOper.SaveAsFile(Max(pa.canRead, pa.canWrite), ref tabControl1, ref this.filesuqence);

                DataGridView dgv = tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pa.canRead, pa.canWrite), dgv, ref PAdataStore);
            }
            // PB界面
            else if (tabControl2.Visible == true)
            {
                PBFileOperation PBFileOper = new PBFileOperation();
                PBFileOper.Hiding_PBparam = this.hiding_PBParam;
                // PB Save As copies the hiding value first, as PB save does.
                PBFileOper.SaveAsFile(Max(pb.canRead, pb.canWrite), ref tabControl2, ref this.filesuqence);

                DataGridView dgv = tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pb.canRead, pb.canWrite), dgv, ref PBdataStore);
            }
            // PJ界面
            else if (tabControl3.Visible == true)
            {
                PJFileOperation PJFileOper = new PJFileOperation();
                // PJ Save As passes only the count, the tab control and filesuqence.
                PJFileOper.SaveAsFile(Max(pj.canRead, pj.canWrite), ref tabControl3, ref this.filesuqence);

                DataGridView dgv = tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pj.canRead, pj.canWrite), dgv, ref PJdataStore);
            }
            // PP界面
            else if (tabControl4.Visible == true)
            {
                // Save As takes the values from the text boxes, not from the stored array that
                // Save uses.
                string param1 = textBox1.Text;
                string param2 = textBox2.Text;
                string idxmode = textBox3.Text;

                PPFileOperation PPFileOper = new PPFileOperation();
                // The strings are passed as they appear in the boxes, with no int.Parse, so
                // non-numeric text reaches SaveAsFile unchanged.
                PPFileOper.SaveAsFile(0, ref tabControl4, ref this.filesuqence, param1, param2, idxmode);
            }

            //保存fb界面
            else if (tabControl5.Visible == true)
            {

                // This view reads the same four boxes for Save and for Save As, so both write the
                // same header values.
                string param1 = textBox6.Text;
                string param2 = textBox5.Text;
                string idxmode = textBox4.Text;
                string mnum = textBox7.Text;

                AddressPPFileOperation AddressPPFileOpert = new AddressPPFileOperation();
                AddressPPFileOpert.SaveAsFile(ref tabControl5, ref this.filesuqence, param1, param2, idxmode, mnum);
            }
            // PC界面
            else if (tabControl6.Visible == true)
            {
                PCFileOperation PCFileOper = new PCFileOperation();
                // PC Save As refreshes PCdataStore afterwards, as PC save does.
                PCFileOper.SaveAsFile(Max(pc.canRead, pc.canWrite), ref tabControl6, ref this.filesuqence);

                DataGridView dgv = tabControl6.TabPages[tabControl6.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pc.canRead, pc.canWrite), dgv, ref PCdataStore);
            }
            // PD界面
            else if (tabControl7.Visible == true)
            {
                PDFileOperation PDFileOper = new PDFileOperation();
                PDFileOper.Hiding_PDparam = this.hiding_PDParam;
                // PD Save As copies hiding_PDParam in first, matching PD save.
                PDFileOper.SaveAsFile(Max(pd.canRead, pd.canWrite), ref tabControl7, ref this.filesuqence);

                DataGridView dgv = tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(pd.canRead, pd.canWrite), dgv, ref PDdataStore);
            }
            // DR界面
            else if (tabControl8.Visible == true)
            {
                DRFileOperation DRFileOper = new DRFileOperation();
                // DR Save As runs only SaveAsFile and the backup; the Address and DrVersions
                // update happens only in Save.
                DRFileOper.SaveAsFile(Max(dr.canRead, dr.canWrite), ref tabControl8, ref this.filesuqence);

                DataGridView dgv = tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0] as DataGridView;
                DataBackup(Max(dr.canRead, dr.canWrite), dgv, ref DRdataStore);
            }
            // EC界面
            else if (tabControl9.Visible == true)
            {
                // EC Save As uses the same ECFileOper field as the other EC menu commands.
                ECFileOper.SaveAsFile(ref tabControl9, ref this.filesuqence);
            }
        }

        #region PA界面

        /// <summary>
        /// The PA grids 1 to 6 share the same handlers, so a change to one PA rule applies to all
        /// six pages.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        /// <summary>
        /// Each forwarder passes its own sender through, so the shared handler gets the grid that
        /// raised the event and not a fixed one.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        /// <summary>
        /// The dirty-state handler is shared by the PA and PB grids alike.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        /// <summary>
        /// Formatting goes to the same CellFormatting handler for every grid shown in this file.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        private void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView3_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        private void dataGridView3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        private void dataGridView3_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        private void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView4_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        private void dataGridView4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        private void dataGridView4_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        private void dataGridView4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView5_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        private void dataGridView5_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        private void dataGridView5_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView5_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        private void dataGridView5_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView6_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            PACellBeginEdit(sender, e);
        }

        private void dataGridView6_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PACellEndEdit(sender, e);
        }

        private void dataGridView6_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView6_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PACellValueChanged(sender, e);
        }

        private void dataGridView6_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        #endregion

        #region PB界面

        /// <summary>
        /// The PB grids use PB handlers for end edit and value change but share the dirty state and
        /// formatting handlers with PA.
        /// </summary>
        private void dataGridView7_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Grids 7 and later have no CellBeginEdit forwarder here, so an edit there starts
            // without going through PACellBeginEdit.
            PBCellEndEdit(sender, e);
        }

        private void dataGridView7_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView7_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Value changes in PB grids go to PBCellValueChanged, not to the PA handler.
            PBCellValueChanged(sender, e);
        }

        private void dataGridView7_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView8_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PBCellEndEdit(sender, e);
        }

        private void dataGridView8_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView8_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PBCellValueChanged(sender, e);
        }

        private void dataGridView8_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView9_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PBCellEndEdit(sender, e);
        }

        private void dataGridView9_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }

        private void dataGridView9_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PBCellValueChanged(sender, e);
        }

        private void dataGridView9_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        private void dataGridView10_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Like grids 7 to 9, dataGridView10 sends the end of an edit to PBCellEndEdit.
            PBCellEndEdit(sender, e);
        }

        #endregion
    }
}
