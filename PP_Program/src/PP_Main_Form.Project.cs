/*
 * Backs the main form's project handling: a grid undo/redo history kept as a dictionary of
 * four-column snapshots keyed by step number, menu handlers that open or create a project folder
 * described by an ini file, XML saving of the edited parameter sets, a search pane, and docking
 * toggles for the project window. Each section (PA, PB, PC, PD, PJ, PP) owns an undo list and a
 * current index in pjt_S.Param. Cell edits append snapshots with pp_updata_function. Redo moves
 * forward through them. save_xml writes the snapshot at the current index back to that section's
 * XML file. Opening or creating a project first trims every history to its base snapshot at key 0.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;  
using System.IO;
using System.Linq;
using Basic_Forms_Controls;
using System.Xml;
using motor_control;
using System.Text;
using data_structure;
using WindowsFormsControlLibrary1;


namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        #region undo/redo colour function


        /// <summary>
        /// Sets the undo and redo buttons from the position in the history. With a single snapshot,
        /// both are off. At key 0, only redo is on. At the last key, only undo is on. Anywhere in
        /// between, both are on. For example, with keys 0–4 and index 2, both buttons are enabled.
        /// </summary>
        private void ReButton_UdButton_enable(int index, Dictionary<int, Object[,]> status_temp)
        {
            if (index == 0 && status_temp.Count == 1)
            {
                Undo_Button.Enabled = false;
                Redo_Button.Enabled = false;
            }
            else if (index == 0)
            {
                Undo_Button.Enabled = false;
                Redo_Button.Enabled = true;
            }
            else if (index == status_temp.Count - 1)
            {
                Undo_Button.Enabled = true;
                Redo_Button.Enabled = false;
            }
            else
            {
                Undo_Button.Enabled = true;
                Redo_Button.Enabled = true;
            }
        }


        /// <summary>
        /// Records a new undo step after a grid change. index is the current history key, and
        /// data_store maps consecutive keys from 0 to snapshots. The caller can set
        /// pp_cell_skip_validate to suppress recording while it fills the grid itself.
        /// </summary>
        private void pp_updata_function(ref DataGridView dgv,int row_index,int column_index, ref int index, ref Dictionary<int, Object[,]> data_store)
        {
            if (pp_cell_skip_validate)
            {
                return;
            }
            // Copies the whole grid, one row per grid row, with nulls stored as empty strings.
            // Only columns 0–3 are read, so the grid needs at least four columns.
            Object[,] updata_data = new object[dgv.Rows.Count, dgv.Columns.Count];

            for(int i=0; i<dgv.Rows.Count; i++)
            {
                if (dgv[0,i].Value == null)
                {
                    updata_data[i, 0] = String.Empty;
                }
                else
                {
                    updata_data[i, 0] = dgv[0, i].Value;
                }

                if (dgv[1, i].Value == null)
                {
                    updata_data[i, 1] = String.Empty;
                }
                else
                {
                    updata_data[i, 1] = dgv[1, i].Value;
                }

                if (dgv[2, i].Value == null)
                {
                    updata_data[i, 2] = String.Empty;
                }
                else
                {
                    updata_data[i, 2] = dgv[2, i].Value;
                }

                if (dgv[3, i].Value == null)
                {
                    updata_data[i, 3]= String.Empty;
                }
                else
                {
                    updata_data[i, 3] = dgv[3, i].Value;
                }
            }

            Boolean if_change = true;

            // Only the edited row is compared with the same row of the current snapshot. If all
            // four cells match as strings, the event brought no real change and no step is added.
            // This assumes the snapshot has at least row_index + 1 rows.
            if (column_index != -1 && updata_data != null)//This is mean user edit content rather then UI reload
            {
                String c00 = dgv[0, row_index].Value == null ? String.Empty : dgv[0, row_index].Value.ToString();
                String c01 = dgv[1, row_index].Value == null ? String.Empty : dgv[1, row_index].Value.ToString();
                String c02 = dgv[2, row_index].Value == null ? String.Empty : dgv[2, row_index].Value.ToString();
                String c03 = dgv[3, row_index].Value == null ? String.Empty : dgv[3, row_index].Value.ToString();

                String c10 = data_store[index][row_index, 0] == null ? String.Empty : data_store[index][row_index, 0].ToString();
                String c11 = data_store[index][row_index, 1] == null ? String.Empty : data_store[index][row_index, 1].ToString();
                String c12 = data_store[index][row_index, 2] == null ? String.Empty : data_store[index][row_index, 2].ToString();
                String c13 = data_store[index][row_index, 3] == null ? String.Empty : data_store[index][row_index, 3].ToString();

                if (c00 == c10 && c01 == c11 && c02 == c12  && c03 == c13 )
                {
                    if_change = false;
                }
            }
            if (updata_data == null)
            {
                if_change = false;
            }


            if (if_change)//This is mean user edit and content not equal the origin content ,Otherwise dgv.AddRow will trigger dgv.cellchange event.
            {
                
                // Recording after an undo discards the redo branch. Example: keys 0–4 with index
                // 1. The index becomes 2, delete_num is 5 − 1 − 2 = 2, and keys 3 and 4 are
                // removed before key 2 is overwritten. When index was already the last key (4 →
                // 5), delete_num is −1, nothing is removed, and key 5 is added.
                index = index + 1;
                if (index != data_store.Count - 1)
                {
                    int delete_num = data_store.Count - 1 - index;
                    for (int i = 0; i < delete_num; i++)
                    {
                        data_store.Remove(index + 1 + i);
                    }
                }
                data_store[index] = updata_data;
            }
            ReButton_UdButton_enable(index, data_store);

        }


        /// <summary>
        /// Steps one snapshot forward and rebuilds the grid from it. At the last key, the index
        /// stays put and the same snapshot is reloaded. Undo is enabled unconditionally because
        /// after a forward step there is always an earlier one.
        /// </summary>
        private void dgv_redo_function(ref DataGridView dgv, ref int index, Dictionary<int, Object[,]> status_temp)
        {
            if (index < status_temp.Count-1)
            {
                index = index + 1;
            }
            Undo_Button.Enabled = true;
            try
            {
                if (status_temp.ContainsKey(index))
                {
                    // The row count is Length / 4, which matches snapshots with four columns. Any
                    // exception during the rebuild is swallowed, so the grid may be left partly
                    // filled.
                    dgv.Rows.Clear();
                    for (int i = 0; i < status_temp[index].Length / 4; i++)
                    {
                        dgv.Rows.Add(status_temp[index][i,0], status_temp[index][i, 1], status_temp[index][i, 2], status_temp[index][i, 3]);
                    }
                    ReButton_UdButton_enable(index, status_temp);
                }
            }
            catch
            {
            }
        }
        #endregion


        #region Function Strip Menu
        /// <summary>
        /// Opens an existing project. The project window is shown first because its TreeView is
        /// written below. Then every MDI child other than the one named "pjt" is closed, and
        /// file_path becomes the chosen file's folder.
        /// </summary>
        private void 项目PJTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pjt_form == null || pjt_form.Visible == false)
            {
                PJT_management_Click(sender, e);
            }
            OpenFileDialog open = new OpenFileDialog();
            if (open.ShowDialog() == DialogResult.OK)
            {
                foreach (Form temp_a in MdiChildren)
                {
                    if (temp_a.Name != "pjt")
                        temp_a.Close();
                }
                String temp_str = open.FileName;
                file_path = Path.GetDirectoryName(temp_str);
                // The file is treated as a project ini only when its full path contains "ini".
                // GetPrivateProfileString reads into a 255-character buffer and returns "nop" when
                // a section or key is absent.
                if (temp_str.Contains("ini"))
                {
                    String[] param_array = new String[6] { "PA", "PB", "PC", "PD", "PJ", "PP"};
                    StringBuilder temp0_str = new StringBuilder(255);
                    TreeView treeView1 = pjt_form.N_control as TreeView;
                    treeView1.Nodes[0].Text = pjt_tree_value[0];
                    GetPrivateProfileString("PJN", "pjn", "nop", temp0_str, 255, temp_str);                   
                    pjt_tree_value[0] = temp0_str.ToString();
                    pp_pjt_name = temp0_str.ToString();
                    for (int j = 0; j < param_array.Length; j++)
                    {
                        int undo_count = pjt_S.Param[param_array[j]].Undo_list.Count;
                        // Removes keys 1 to Count−1, so only the base snapshot at key 0 remains
                        // and the index returns to it.
                        for (int k = 1; k < undo_count; k++)
                        {
                            pjt_S.Param[param_array[j]].Undo_list.Remove(k);
                        }
                        pjt_S.Param[param_array[j]].Undo_index = 0;
                        GetPrivateProfileString(param_array[j], "pn", "nop", temp0_str, 255, temp_str);
                        // Section names land at even slots 2, 4 … 12 of pjt_tree_value, one per
                        // entry of param_array.
                        pjt_tree_value[2 + j*2] = temp0_str.ToString();
                        // The tree entry and the loaded values change only if
                        // Source\<section>\<name>.xml exists. Otherwise the section keeps its
                        // previous tree node and Name.
                        if ( File.Exists( file_path +"\\Source\\" + param_array[j] + "\\" + temp0_str.ToString() + ".xml"))
                        {
                            treeView1.Nodes[0].Nodes[param_array[j]].Nodes.Clear();
                            treeView1.Nodes[0].Nodes[param_array[j]].Nodes.Add(temp0_str.ToString());

                            get_value( file_path + "\\Source\\" + param_array[j] + "\\" +  temp0_str.ToString() + ".xml", param_array[j]);
                            pjt_S.Param[param_array[j]].Name = temp0_str.ToString();
                        }
                    }   
                }          
            }        
        }
        /// <summary>
        /// Saves the document in the selected middle tab. The tab's first control must be a
        /// Child_form. save_xml decides whether anything is written.
        /// </summary>
        private void 保存当前文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tab_mid.SelectedTab == null)
                return;
            save_xml(tab_mid.SelectedTab.Controls[0] as Child_form);            
        }

        /// <summary>
        /// Creates a new project. The name chosen in the save dialog becomes a folder containing
        /// Pjt.ini, Release and Source. Pjt.ini is copied from the application directory without
        /// overwrite, so an existing Pjt.ini at that location makes File.Copy throw.
        /// </summary>
        private void 项目PJTToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            if (save.ShowDialog() == DialogResult.OK)
            {
                String temp = save.FileName;
                temp = Path.GetFileName(temp);
                DirectoryInfo folder = new DirectoryInfo(save.FileName);
                folder.Create();
                File.Copy(AppDomain.CurrentDomain.BaseDirectory + "Pjt.ini", save.FileName + "/Pjt.ini");
                folder = new DirectoryInfo(save.FileName + "/Release");
                folder.Create();
                folder = new DirectoryInfo(save.FileName + "/Source");
                folder.Create();
                
                // Template file per section, aligned by position with param_identify_array. PA, PB
                // and PD all start from the same template.
                String[] param_array = new String[6] { "PAPBParamvalue.xml", "PAPBParamvalue.xml", "PCParamvalue.xml", "PAPBParamvalue.xml", "PJParamvalue.xml", "PPConfig.xml"};
                String[] param_identify_array = new String[6] { "PA", "PB", "PC", "PD", "PJ", "PP" };
                for (int i = 0; i < param_identify_array.Length; i++)
                {
                    folder = new DirectoryInfo(save.FileName + "/Source/" + param_identify_array[i]);
                    folder.Create();
                    String source_name = AppDomain.CurrentDomain.BaseDirectory + param_array[i];
                    // Each copy is named <project>_<section>.xml. For example, a folder named Demo
                    // gives Source/PC/Demo_PC.xml.
                    File.Copy(source_name, save.FileName + "/Source/" + param_identify_array[i] + "/" + temp + "_" + param_identify_array[i] + ".xml", true);
                    XmlDocument temp_doc = new XmlDocument();
                    temp_doc.Load(save.FileName + "/Source//" + param_identify_array[i] + "/" + temp + "_" + param_identify_array[i] + ".xml");
                    XmlNode temp_Node = temp_doc.SelectSingleNode("root");
                    // Only the first "struct" child of root is tagged. PP gets "PPSource" and the
                    // other sections get their own identifier.
                    foreach (XmlNode xn in temp_Node.ChildNodes)
                    {
                        if (xn.Name == "struct")
                        {
                            XmlElement xe1 = (xn as XmlElement);
                            if (param_identify_array[i].Contains("PP"))
                            {
                                xe1.SetAttribute("filestruct", param_identify_array[i] + "Source");
                            }
                            else
                            {
                                xe1.SetAttribute("filestruct", param_identify_array[i]);
                            }
                            break;
                        }
                    }
                    temp_doc.Save(save.FileName + "/Source//" + param_identify_array[i] + "/" + temp + "_" + param_identify_array[i] + ".xml");
                }
                //init pp control code.
                toolStripTextBox1.Text = "0";
                

                //close opend form
                int count = tab_mid.TabPages.Count;
                // count is fixed before the loop, and page 0 is read on every pass, so each Close
                // is expected to take its page out of tab_mid.
                for (int i = 0; i < count; i++)
                {
                    Child_form child_form_temp0 = (Child_form)tab_mid.TabPages[0].Controls[0];
                    child_form_temp0.Close();
                }



                if (pjt_form == null || pjt_form.Visible == false)
                {
                    PJT_management_Click(sender, e);
                }
                file_path = save.FileName;

                // Trims each section's history to key 0, as the open-project handler does, so old
                // steps cannot be saved into the new files.
                int undo_count = pjt_S.Param["PP"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PP"].Undo_list.Remove(k);
                }
                pjt_S.Param["PP"].Undo_index = 0;

                undo_count = pjt_S.Param["PA"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PA"].Undo_list.Remove(k);
                }
                pjt_S.Param["PA"].Undo_index = 0;

                undo_count = pjt_S.Param["PB"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PB"].Undo_list.Remove(k);
                }
                pjt_S.Param["PB"].Undo_index = 0;

                undo_count = pjt_S.Param["PC"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PC"].Undo_list.Remove(k);
                }
                pjt_S.Param["PC"].Undo_index = 0;

                undo_count = pjt_S.Param["PD"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PD"].Undo_list.Remove(k);
                }
                pjt_S.Param["PD"].Undo_index = 0;

                undo_count = pjt_S.Param["PJ"].Undo_list.Count;
                for (int k = 1; k < undo_count; k++)
                {
                    pjt_S.Param["PJ"].Undo_list.Remove(k);
                }
                pjt_S.Param["PJ"].Undo_index = 0;



                StringBuilder temp0_str = new StringBuilder(255);
                // Writes the project name and the six per-section file names into the new Pjt.ini.
                // It then reads the name back so that pp_pjt_name holds what the ini file stores.
                WritePrivateProfileString("PJN", "pjn", temp, file_path + "/Pjt.ini");
                WritePrivateProfileString("PA", "pn", temp + "_PA", file_path + "/Pjt.ini");
                WritePrivateProfileString("PB", "pn", temp + "_PB", file_path + "/Pjt.ini");
                WritePrivateProfileString("PC", "pn", temp + "_PC", file_path + "/Pjt.ini");
                WritePrivateProfileString("PD", "pn", temp + "_PD", file_path + "/Pjt.ini");
                WritePrivateProfileString("PJ", "pn", temp + "_PJ", file_path + "/Pjt.ini");
                WritePrivateProfileString("PP", "pn", temp + "_PP", file_path + "/Pjt.ini");
                GetPrivateProfileString("PJN", "pjn", "nop", temp0_str, 255, file_path + "/Pjt.ini");
                pp_pjt_name = temp0_str.ToString();



                TreeView treeView1 = pjt_form.N_control as TreeView;
                treeView1.Nodes[0].Text = pjt_tree_value[0];
                for (int j = 0; j < param_identify_array.Length; j++)
                {
                    if (File.Exists(file_path + "\\Source\\" + param_identify_array[j] + "\\" + temp + "_" + param_identify_array[j] + ".xml"))
                    {
                        treeView1.Nodes[0].Nodes[param_identify_array[j]].Nodes.Clear();
                        treeView1.Nodes[0].Nodes[param_identify_array[j]].Nodes.Add(temp + "_" + param_identify_array[j]);

                        get_value(file_path + "\\Source\\" + param_identify_array[j] + "\\" + temp + "_" + param_identify_array[j] + ".xml", param_identify_array[j]);
                        pjt_S.Param[param_identify_array[j]].Name = temp + "_" + param_identify_array[j];
                    }

                }
                

            }
        }
        #endregion

        /// <summary>
        /// Writes one edited section back to its XML file. It does nothing when the form's Name is
        /// not a section key or its title lacks the unsaved marker. The file is first copied to
        /// &lt;name&gt;Backup.xml, overwriting any earlier backup, and then rewritten from the
        /// snapshot at the section's current undo index.
        /// </summary>
        private void save_xml(Child_form temp_chi) 
        {
            if (!pjt_S.Param.Keys.Contains(temp_chi.Name))
                return;
            if (!temp_chi.Text.Contains("*")) //if there isn't *,means no change.
                return;
            paraXmlDoc = new XmlDocument();
            paraXmlDoc.Load(file_path + "/Source/" + temp_chi.Name + "/" + pjt_S.Param[temp_chi.Name].Name + ".xml");

            String temp_Str = file_path + "/Source/" + temp_chi.Name + "/" + pjt_S.Param[temp_chi.Name].Name + ".xml"; //backup origin file.
            File.Copy(temp_Str, file_path + "/Source/" + temp_chi.Name + "/" + pjt_S.Param[temp_chi.Name].Name + "Backup.xml", true);

            if (temp_chi.Name == "PP")
            {
                XmlNode root = paraXmlDoc.SelectSingleNode("root");

                XmlNode temp_Node00 = root.SelectSingleNode("struct");
                (temp_Node00 as XmlElement).SetAttribute("filestruct", "PPSource");

                try
                {
                    // When the node is missing, SelectSingleNode returns null and the cast yields
                    // null. SetAttribute then throws, and the catch appends a new element instead.
                    // The two code nodes below follow the same pattern and get a null value.
                    temp_Node00 = root.SelectSingleNode("ppfunctioncode");
                    (temp_Node00 as XmlElement).SetAttribute("value", toolStripTextBox1.Text);
                }
                catch
                {
                    XmlElement temp_Element00 = paraXmlDoc.CreateElement("ppfunctioncode");
                    temp_Element00.SetAttribute("value", toolStripTextBox1.Text);
                    root.AppendChild(temp_Element00);
                }


                try
                {
                    temp_Node00 = root.SelectSingleNode("ppcustomercode");
                    (temp_Node00 as XmlElement).SetAttribute("value", null);
                }
                catch
                {
                    XmlElement temp_Element01 = paraXmlDoc.CreateElement("ppcustomercode");
                    temp_Element01.SetAttribute("value", null);
                    root.AppendChild(temp_Element01);
                }

                try
                {
                    temp_Node00 = root.SelectSingleNode("ppprogramcode");
                    (temp_Node00 as XmlElement).SetAttribute("value", null);
                }
                catch
                {
                    XmlElement temp_Element02 = paraXmlDoc.CreateElement("ppprogramcode");
                    temp_Element02.SetAttribute("value", null);
                    root.AppendChild(temp_Element02);
                }
                
                // The parameter list is rebuilt as elements row0 to row349, each with
                // Column0–Column3 taken from the current snapshot. The snapshot therefore needs at
                // least 350 rows. Null cells become empty strings.
                XmlNode temp_Node02 = root.SelectSingleNode("parametres");
                temp_Node02.RemoveAll();
                for (int j = 0; j < 350; j++)
                { 
                    XmlElement temp_Element = paraXmlDoc.CreateElement("row" + j);
                    temp_Element.SetAttribute("Column0", pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 0] != null ? pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 0].ToString() : String.Empty);
                    temp_Element.SetAttribute("Column1", pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 1] != null ? pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 1].ToString() : String.Empty);
                    temp_Element.SetAttribute("Column2", pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 2] != null ? pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 2].ToString() : String.Empty);
                    temp_Element.SetAttribute("Column3", pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 3] != null ? pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 3].ToString() : String.Empty);
                    temp_Node02.AppendChild(temp_Element);
                }

            }
            else
            {
                // Other sections keep their XML layout and only update paramvalue. The j-th child
                // of the first parametres node takes column 2 of snapshot row j, so the snapshot
                // rows must follow the XML child order.
                XmlNodeList temp_Node00 = paraXmlDoc.DocumentElement.SelectNodes("/root/parametres");
                XmlNodeList temp_Node01 = temp_Node00[0].ChildNodes;
                for (int j = 0; j < temp_Node01.Count; j++)
                {
                    XmlElement temp_Element = temp_Node01[j] as XmlElement;
                    temp_Element.SetAttribute("paramvalue", pjt_S.Param[temp_chi.Name].Undo_list[pjt_S.Param[temp_chi.Name].Undo_index][j, 2].ToString());
                }
            }
            paraXmlDoc.Save(file_path + "/Source/" + temp_chi.Name + "/" + pjt_S.Param[temp_chi.Name].Name + ".xml");
            // Records which history step matches the file on disk.
            pjt_S.Param[temp_chi.Name].Saved_index = pjt_S.Param[temp_chi.Name].Undo_index;
            if (temp_chi.Text.Contains("*"))
            {
                // Drops the last character of the title, which is taken to be the marker checked
                // at the start.
                temp_chi.Text = temp_chi.Text.Remove(temp_chi.Text.Length - 1);
            }
        }

        /// <summary>
        /// Runs save_xml for every open tab. Tabs whose form is unchanged or is not a section are
        /// skipped inside save_xml.
        /// </summary>
        private void 保存整个项目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i=0;i<tab_mid.TabPages.Count;i++)
            {
                save_xml(tab_mid.TabPages[i].Controls[0] as Child_form);         
            }
        }

        /// <summary>
        /// Opens a search pane over the open PP program. The PP file name comes from the first
        /// child of the sixth project-tree node, and the PP form is looked up in Forms under "PP"
        /// plus that name. If the PP form is not open, only an error text is shown.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            TreeView treeView1 = pjt_form.N_control as TreeView;
            String temp_Str = treeView1.Nodes[0].Nodes[5].Nodes[0].Text;
            if (!Forms.Keys.Contains("PP" + temp_Str))
            {
                Error_text.Text = "请打开PP程序";
                return;
            }
            search = new Child_form("Search");
            SearchUserControl search_temp = new SearchUserControl();
            search_temp.tabControlAssignment(Forms["PP" + temp_Str].N_control as TabControl, 0);
            search.Control_pannel_add_control(search_temp);
           

            // The first menu item switches the pane to floating and the second to dockable. The
            // handlers are attached by index below.
            ContextMenuStrip cm = new ContextMenuStrip();
            cm.Items.Add("浮动");
            cm.Items.Add("可停靠");
            search.ContextMenuStrip = cm;
            search.Show();
            search.MdiParent = this;
            search.FormBorderStyle = FormBorderStyle.None;
            search.Dock = DockStyle.Fill;
            search.Move += new EventHandler(Move_event);
            search.FormClosing += new FormClosingEventHandler(Close_event);
            cm.Items[0].Click += new EventHandler(search_unlockable_click);
            cm.Items[1].Click += new EventHandler(search_lockable_click);
            // The pane is placed in a new tab of tab_down whose key and text are both the search
            // caption.
            tab_down.TabPages.Add("查找", "查找");
            tab_down.TabPages[tab_down.TabPages.Count - 1].Controls.Add(search);
        }

        /// <summary>
        /// On load, toggles the two split containers once each.
        /// </summary>
        private void PP_Main_Form_Load_1(object sender, EventArgs e)
        {
            splitContainerEx3.CollpaseOrExpand();
            splitContainerEx2.CollpaseOrExpand();
        }

        /// <summary>
        /// Detaches the project window from any tab page and turns it into a sizable top-most
        /// window of 120×360 with If_Float false. When its parent is not a tab page, the cast
        /// throws and the removal is skipped.
        /// </summary>
        private void pjt_lockable_click(object sender, EventArgs e)
        {
            pjt_form.If_Float = false;
            try
            {
                TabPage temp_tb1 = (TabPage)pjt_form.Parent;
                TabControl temp_tbc1 = temp_tb1.Parent as TabControl;
                temp_tbc1.TabPages.Remove(temp_tb1);
            }
            catch
            {
            }
            pjt_form.Dock = DockStyle.None;
            pjt_form.FormBorderStyle = FormBorderStyle.Sizable;
            pjt_form.MdiParent = null;
            pjt_form.TopMost = true;
            pjt_form.BAnchor = true;
            pjt_form.Width = 120;
            pjt_form.Height = 360;
        }

        /// <summary>
        /// Same detaching as pjt_lockable_click, but sets If_Float true and leaves BAnchor
        /// unchanged.
        /// </summary>
        private void pjt_unlockable_click(object sender, EventArgs e)
        {
            pjt_form.If_Float = true;
            try
            {
                TabPage temp_tb1 = (TabPage)pjt_form.Parent;
                TabControl temp_tbc1 = temp_tb1.Parent as TabControl;
                temp_tbc1.TabPages.Remove(temp_tb1);
            }
            catch
            {
            }
            pjt_form.Dock = DockStyle.None;
            pjt_form.FormBorderStyle = FormBorderStyle.Sizable;
            pjt_form.MdiParent = null;
            pjt_form.TopMost = true;
            pjt_form.Width = 120;
            pjt_form.Height = 360;
        }
    }
}
