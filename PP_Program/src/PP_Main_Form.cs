/*
 * Holds the main form's handling of parameter tables and PP programs. xml_init loads instruction
 * definitions, the default non-PP tables and operand codes from XML files in the application
 * folder, and get_value overwrites a table's current undo snapshot from a project file.
 * pjt_view_ini builds the project tree; double-clicking one of its leaves opens a four-column grid
 * filled from that snapshot. Edits are checked against the snapshot in Dgv_CellValidated, recorded
 * by pp_updata_function and flagged with "*" in the window title, which makes Chi_Form_closing
 * call save_xml. Compile_Click either leaves simulation, or saves, checks and flattens the PP grid
 * to start debugging or encode it for PP_save_form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transmition;
using Basic_Forms_Controls;
using System.Xml;

namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        #region 事件定义
        /// <summary>
        /// Wired to both CellValidated and CellEndEdit of every opened table grid. It compares the
        /// cell's text with the same cell of the table's current undo snapshot and does work only
        /// when they differ. pp_updata_function may change undo_index and undo_list through ref, so
        /// both are written back to pjt_S.Param afterwards.
        /// </summary>
        private void Dgv_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The grid's Name was set to the table key in treeView1_NodeMouseDoubleClick, so it
            // indexes pjt_S.Param directly.
            int undo_index = pjt_S.Param[dgv.Name].Undo_index;
            Dictionary<int, Object[,]> undo_list = pjt_S.Param[dgv.Name].Undo_list;

            // A null cell counts as an empty string, so a blank cell and a null snapshot entry
            // compare as equal.
            string value1 = (dgv[e.ColumnIndex, e.RowIndex].Value == null) ? string.Empty : dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
            string value2 = null;

            // Snapshots are [rows, 4] arrays, so Length / 4 is the row count; a 350-row PP
            // snapshot has Length 1400. Any row past that, such as the grid's new-row line, is
            // compared against an empty string.
            if (e.RowIndex < undo_list[undo_index].Length / 4)
            {
                value2 = (undo_list[undo_index][e.RowIndex, e.ColumnIndex] == null) ? string.Empty : undo_list[undo_index][e.RowIndex, e.ColumnIndex].ToString();
            }
            else
            {
                value2 = string.Empty;
            }


            // Only a real change is recorded, so the second event for the same edit causes no
            // extra step when the values already match.
            if (value1 != value2)
            {

                int i = 0;

                // Maps the table name to its branch index under the tree root, in the order
                // pjt_view_ini adds the branches; any other name leaves i at 0, the first branch.
                switch (dgv.Name)
                {
                    case "PB":
                        i = 1;
                        break;
                    case "PC":
                        i = 2;
                        break;
                    case "PD":
                        i = 3;
                        break;
                    case "PJ":
                        i = 4;
                        break;
                    case "PP":
                        i = 5;
                        break;
                }
                TreeView main = (TreeView)pjt_form.N_control;
                // Each branch holds a single leaf. Its text, appended to the table name, is the
                // key the child form was stored under in Forms.
                string tree_node_text = main.Nodes[0].Nodes[i].Nodes[0].Text;
                // Records the edit; the undo position and list may change here, which is why the
                // local copies are passed by ref.
                pp_updata_function(ref dgv, e.RowIndex, e.ColumnIndex, ref undo_index, ref undo_list);
                pjt_S.Param[dgv.Name].Undo_index = undo_index;
                pjt_S.Param[dgv.Name].Undo_list = undo_list;
                //判断参数是否发生更改标记为改动*
                if (!((Child_form)Forms[dgv.Name + tree_node_text]).Text.Contains("*"))
                {
                    ((Child_form)Forms[dgv.Name + tree_node_text]).Text += "*";
                }
            }

        }
        #endregion

        #region 函数
        /// <summary>
        /// Must run before any grid opens, because the grids read from Undo_list[Undo_index]. It
        /// reads three kinds of files from the base directory. A missing file, a missing numeric
        /// flag, or fewer config rows than the table size throws here.
        /// </summary>
        private void xml_init()
        {
            // para_list and table_size are parallel arrays: entry i is the number of snapshot rows
            // for table i, so PC gets 50 rows and PJ gets 31. PP's 350 is skipped below, but it
            // matches the row count get_value allocates.
            string[] para_list = { "PA" , "PB" , "PC" , "PD" , "PJ" , "PP"  };
            int[] table_size = { 128, 128, 50, 128, 31, 350 };
            paraXmlDoc = new XmlDocument();

            string currentPath = System.AppDomain.CurrentDomain.BaseDirectory;
            paraXmlDoc.Load(currentPath + "OrderTranslate.xml");
            // Each direct child of the root is one instruction. The `as XmlElement` casts expect
            // element children only; a comment node here would give null.
            for (XmlNode node = paraXmlDoc.DocumentElement.FirstChild; node != null; node = node.NextSibling)
            {
                PP_Order new_order = new PP_Order();
                new_order.Name = (node as XmlElement).GetAttribute("Name");
                new_order.OrderValue = (node as XmlElement).GetAttribute("OrderValue");
                new_order.Detail = (node as XmlElement).GetAttribute("Detail");
                new_order.Value = (node as XmlElement).GetAttribute("Value");
                new_order.Unit = (node as XmlElement).GetAttribute("Unit");
                // A flag is on only when it parses to 1. An enabled immediate operand stores a
                // "ValueMin~ValueMax" range and adds a usage line to EXAMPLE. For OrderValue X
                // with both Immediate and PJOperator on, EXAMPLE receives two lines, "X 立即数(例:X
                // 1)" and then "X 工作参数(例:X PJ0)".
                if (int.Parse((node as XmlElement).GetAttribute("Immediate")) == 1)
                {
                    new_order.Immediate = (node as XmlElement).GetAttribute("ValueMin") + "~" + (node as XmlElement).GetAttribute("ValueMax");
                    new_order.EXAMPLE += new_order.OrderValue + " 立即数(例:" + new_order.OrderValue + " 1)\n";
                }
                else
                {
                    new_order.Immediate = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("PJOperator")) == 1)
                {
                    // The PJ and M operand ranges are fixed texts, not read from the file; only
                    // the on/off flag comes from XML.
                    new_order.PJOperator = "PJ0~PJ29";
                    new_order.EXAMPLE += new_order.OrderValue + " 工作参数(例:" + new_order.OrderValue + " PJ0)\n";
                }
                else
                {
                    new_order.PJOperator = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("MOperator")) == 1)
                {
                    new_order.MOperator = "M0~M7";
                    new_order.EXAMPLE += new_order.OrderValue + " 内部参数M(例:" + new_order.OrderValue + " M0)\n";
                }
                else
                {
                    new_order.MOperator = Str_null;
                }
                // The remaining flags, A through Param, each become Str_true when set to 1 and
                // Str_null for any other integer.
                if (int.Parse((node as XmlElement).GetAttribute("A")) == 1)
                {
                    new_order.A = Str_true;
                }
                else
                {
                    new_order.A = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("M")) == 1)
                {
                    new_order.M = Str_true;
                }
                else
                {
                    new_order.M = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("MF")) == 1)
                {
                    new_order.MF = Str_true;
                }
                else
                {
                    new_order.MF = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("C")) == 1)
                {
                    new_order.C = Str_true;
                }
                else
                {
                    new_order.C = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("P")) == 1)
                {
                    new_order.P = Str_true;
                }
                else
                {
                    new_order.P = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("Z")) == 1)
                {
                    new_order.Z = Str_true;
                }
                else
                {
                    new_order.Z = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("N")) == 1)
                {
                    new_order.N = Str_true;
                }
                else
                {
                    new_order.N = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("T")) == 1)
                {
                    new_order.T = Str_true;
                }
                else
                {
                    new_order.T = Str_null;
                }
                if (int.Parse((node as XmlElement).GetAttribute("Param")) == 1)
                {
                    new_order.Param = Str_true;
                }
                else
                {
                    new_order.Param = Str_null;
                }
                // Keyed by OrderValue. Dictionary.Add throws on a repeated key, so every
                // instruction in the file needs its own OrderValue.
                pjt_S.Property["PP"].Add(new_order.OrderValue, new_order);
            }

            for (int i = 0; i < para_list.Length; i++)
            {
                // The PP program has no default config file; its rows come only from get_value.
                if (para_list[i].Contains("PP"))
                    continue;

                // The loaded defaults replace whatever snapshot sits at the current undo index,
                // rather than adding a new undo step.
                int undo_index = pjt_S.Param[para_list[i]].Undo_index;

                //更新数据
                paraXmlDoc.Load(currentPath + "\\" + para_list[i] + "Config.xml");
                XmlNodeList xmlnodes = paraXmlDoc.DocumentElement.ChildNodes;
                // Column 0 gets the row number as text, 1 the parameter name, 2 its value, and 3
                // (the note) stays null. Elements beyond table_size[i] are ignored.
                Object[,] temp = new Object[table_size[i], 4];
                for (int j = 0; j < table_size[i]; j++)
                {
                    XmlElement xe = xmlnodes[j] as XmlElement;
                    temp[j, 0] = j.ToString();
                    temp[j, 1] = xe.GetAttribute("paramname");
                    temp[j, 2] = xe.GetAttribute("paramvalue");
                    temp[j, 3] = null;
                }
                pjt_S.Param[para_list[i]].Undo_list[undo_index] = temp;
            }

            //创建PP指令集的Dictionary
            paraXmlDoc.Load(currentPath + "PPOperNumTranslateBest.xml");
            // Maps operand names to integer codes. Compile_Click looks up operands starting with
            // PJ or M here; a repeated OperName throws on Add.
            XmlNode newNodeset = paraXmlDoc.SelectSingleNode("root");
            foreach (XmlNode translateNode in newNodeset.ChildNodes)
            {
                XmlElement transelem = translateNode as XmlElement;
                SpecialOperater.Add(transelem.GetAttribute("OperName"), int.Parse(transelem.GetAttribute("Value")));
            }
        }
        /// <summary>
        /// Loads one project file into the named table's current snapshot, but only if
        /// root/struct's filestruct matches: "PPSource" for PP, otherwise the table name itself. A
        /// mismatch returns silently and leaves the snapshot unchanged.
        /// </summary>
        void get_value(string path, string para_name)
        {
            paraXmlDoc = new XmlDocument();
            paraXmlDoc.Load(path);
            int undo_index = pjt_S.Param[para_name].Undo_index;
            if (para_name.Contains("PP"))
            {
                XmlElement rootElement = (XmlElement)paraXmlDoc.SelectSingleNode("root");
                XmlNode structnode = rootElement.SelectSingleNode("struct");
                XmlElement structelement = structnode as XmlElement;
                // Trim lets surrounding whitespace in the attribute still match.
                string filestruct = structelement.GetAttribute("filestruct").Trim();
                if (filestruct != "PPSource")
                {
                    return;
                }
                XmlNode nodeset = rootElement.SelectSingleNode("parametres");
                int count = nodeset.ChildNodes.Count;
                // PP always gets a fresh 350-row array. Rows after the file's last entry are
                // padded with empty strings, and entries beyond 350 are dropped.
                object[,] para = new Object[350, 4];
                for (int i = 0; i < 350; i++)
                {
                    if (i < count)
                    {
                        XmlElement xe = (nodeset.ChildNodes[i] as XmlElement);
                        para[i, 0] = xe.GetAttribute("Column0").Trim();
                        para[i, 1] = xe.GetAttribute("Column1").Trim();
                        para[i, 2] = xe.GetAttribute("Column2").Trim();
                        para[i, 3] = xe.GetAttribute("Column3").Trim();
                    }
                    else
                    {
                        para[i, 0] = String.Empty;
                        para[i, 1] = String.Empty;
                        para[i, 2] = String.Empty;
                        para[i, 3] = String.Empty;
                    }
                }
                // Replaces the PP snapshot array outright. This differs from the other tables,
                // which are updated in place.
                pjt_S.Param[para_name].Undo_list[undo_index] = para;
            }
            else
            {
                XmlElement rootElement = (XmlElement)paraXmlDoc.SelectSingleNode("root");
                XmlNode structnode = rootElement.SelectSingleNode("struct");
                XmlElement structelement = structnode as XmlElement;
                string filestruct = structelement.GetAttribute("filestruct").Trim();
                if (filestruct != para_name)
                {
                    return;
                }
                // Only the value column (2) of the existing snapshot is overwritten; row numbers
                // and names stay from the Config file loaded in xml_init. Row i takes the i-th
                // child, so a file with more rows than the snapshot throws IndexOutOfRange.
                XmlNodeList nodeset = paraXmlDoc.DocumentElement.SelectNodes("/root/parametres");
                XmlNodeList node = nodeset[0].ChildNodes;
                for (int i = 0; i < node.Count; i++)
                {
                    XmlElement paraxe = node[i] as XmlElement;
                    pjt_S.Param[para_name].Undo_list[undo_index][i, 2] = paraxe.GetAttribute("paramvalue");
                }
            }

        }
        #endregion

        #region UI部分
        /// <summary>
        /// Builds the project manager window: a borderless child form, docked in a new tab_left
        /// page, that hosts the tree. The root is pjt_tree_value[0]. Six branches come from the odd
        /// indices 1 to 11, and each has one leaf from the next even index. Other methods reach
        /// these nodes by position, for example Nodes[0].Nodes[5].Nodes[0] for the PP leaf.
        /// </summary>
        private void pjt_view_ini()
        {
            pjt_form = new Child_form("项目管理器");
            pjt_form.Name = "pjt";

            pjt_form.MdiParent = this;
            pjt_form.Show();
            //创建一个树控件
            TreeView treeView1 = new TreeView();
            //添加主节点
            treeView1.Nodes.Add(pjt_tree_value[0], pjt_tree_value[0]);

            //添加子节点
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[1], pjt_tree_value[1]);
            // Nodes.Add(key, text) uses the same string for both, so a branch's Name equals its
            // text. The double-click handler relies on this to find the table key.
            treeView1.Nodes[0].Nodes[0].Nodes.Add(pjt_tree_value[2], pjt_tree_value[2]);
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[3], pjt_tree_value[3]);
            treeView1.Nodes[0].Nodes[1].Nodes.Add(pjt_tree_value[4], pjt_tree_value[4]);
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[5], pjt_tree_value[5]);
            treeView1.Nodes[0].Nodes[2].Nodes.Add(pjt_tree_value[6], pjt_tree_value[6]);
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[7], pjt_tree_value[7]);
            treeView1.Nodes[0].Nodes[3].Nodes.Add(pjt_tree_value[8], pjt_tree_value[8]);
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[9], pjt_tree_value[9]);
            treeView1.Nodes[0].Nodes[4].Nodes.Add(pjt_tree_value[10], pjt_tree_value[10]);
            treeView1.Nodes[0].Nodes.Add(pjt_tree_value[11], pjt_tree_value[11]);
            treeView1.Nodes[0].Nodes[5].Nodes.Add(pjt_tree_value[12], pjt_tree_value[12]);

            treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);
            pjt_form.FormBorderStyle = FormBorderStyle.None;
            pjt_form.Control_pannel_add_control(treeView1);
            pjt_form.Dock = DockStyle.Fill;
            pjt_form.Move += Move_event;
            pjt_form.FormClosing += Close_event;

            this.Lock_Unable_MenuItem.Click += new System.EventHandler(this.pjt_unlockable_click);
            this.Lock_MenuItem.Click += new System.EventHandler(this.pjt_lockable_click);
            // The project window's context menu is contextMenuStrip2, while the table grids use
            // contextMenuStrip1.
            pjt_form.ContextMenuStrip = this.contextMenuStrip2;

            tab_left.TabPages.Add("项目管理器");
            tab_left.TabPages[tab_left.TabPages.Count - 1].Controls.Add(pjt_form);
        }
        /// <summary>
        /// 双击参数组下的文件节点，在tab_mid中打开该组的表格
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a leaf opens a grid, and only when its parent's Name is a table key; clicks on
            // the root or a branch do nothing.
            if (e.Node.Parent == null || !pjt_S.Param.Keys.Contains(e.Node.Parent.Name))
                return;
            string para_name = e.Node.Parent.Name;
            // If the window for this key is already open and not disposed, a second one is not
            // created.
            if (Forms.Keys.Contains(para_name + e.Node.Text) && !Forms[para_name + e.Node.Text].IsDisposed)
                return;
            DataGridView dgv = new DataGridView();
            dgv.Name = para_name;
            dgv.Dock = DockStyle.Fill;
            // PP and parameter tables share the same column names Column0 to Column3, but with
            // different headers. get_value's PP attributes use the same column names.
            if (para_name == "PP")
            {
                dgv.Columns.Add("Column0", "标签(Label)");
                dgv.Columns.Add("Column1", "指令(Order)");
                dgv.Columns.Add("Column2", "操作数(Operand)");
                dgv.Columns.Add("Column3", "注释(Note)");
            }
            else
            {
                dgv.Columns.Add("Column0", "序号(No.)");
                dgv.Columns.Add("Column1", "名称(Name)");
                dgv.Columns.Add("Column2", "值(Value)");
                dgv.Columns.Add("Column3", "备注(Note)");
            }
            // Rows are copied from the table's current snapshot; Length / 4 gives the row count of
            // the [rows, 4] array.
            object[,] table = pjt_S[para_name];
            for (int i = 0; i < table.Length / 4; i++)
            {
                dgv.Rows.Add(table[i, 0], table[i, 1], table[i, 2], table[i, 3]);
            }
            dgv.ContextMenuStrip = contextMenuStrip1;
            // Both events go to the same handler so that edits are still caught when CellValidated
            // fires before the value is committed.
            dgv.CellValidated += new DataGridViewCellEventHandler(this.Dgv_CellValidated);
            dgv.CellEndEdit += new DataGridViewCellEventHandler(this.Dgv_CellValidated);//Mono在提交新值之前触发CellValidated

            Child_form child = new Child_form(e.Node.Text);
            child.Name = para_name;
            // The PP grid sits on the first page of a TabControl. Compile_Click depends on this
            // layout and reads TabPages[0].Controls[0] to reach the grid.
            if (para_name == "PP")
            {
                //PP表格放在TabControl的第一页
                TabControl tab = new TabControl();
                tab.TabPages.Add(para_name, e.Node.Text);
                tab.TabPages[0].Controls.Add(dgv);
                child.Control_pannel_add_control(tab);
            }
            else
            {
                child.Control_pannel_add_control(dgv);
            }
            child.MdiParent = this;
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            child.Move += new EventHandler(Move_event);
            child.FormClosing += new FormClosingEventHandler(Chi_Form_closing);
            // Stored under table name plus leaf text, the same key Dgv_CellValidated builds to
            // mark the title with "*".
            Forms[para_name + e.Node.Text] = child;
            // The page text is the table name, which tab_mid_SelectedIndexChanged checks against
            // pjt_S.Param. The page Name is the leaf text, which Compile_Click uses to select the
            // PP page.
            TabPage page = new TabPage(para_name);
            page.Name = e.Node.Text;
            page.Controls.Add(child);
            tab_mid.TabPages.Add(page);
            child.Show();
            tab_mid.SelectedTab = page;
        }
        private void DataGridView_CellValidating_Proc(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int j = 0;

            switch (dgv.Name)
            {
                case "dataGridView19":
                    j = 0;
                    break;
                case "dataGridView20":
                    j = 1;
                    break;
                case "dataGridView21":
                    j = 2;
                    break;
                case "dataGridView22":
                    j = 3;
                    break;
                case "dataGridView23":
                    j = 4;
                    break;
                case "dataGridView24":
                    j = 5;
                    break;
            }
        }
        /// <summary>
        /// Creates the project window when none exists, or when the earlier one is no longer
        /// created (for example after it was closed), so an open window is not duplicated.
        /// </summary>
        private void PJT_management_Click(object sender, EventArgs e)
        {
            if (pjt_form != null)
            {
                if (!pjt_form.Created)
                {
                    pjt_view_ini();
                }
            }
            else
            {
                pjt_view_ini();
            }
        }
        private void Lock_control_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs when a table window closes. If the title carries "*", it first saves through
        /// save_xml. It then drops the window from Forms so it can be opened again, and removes its
        /// hosting tab page.
        /// </summary>
        private void Chi_Form_closing(object sender, EventArgs e)
        {
            TreeView tree = (TreeView)pjt_form.N_control;
            string data_form = tree.Nodes[0].Nodes[5].Nodes[0].Text;

            Child_form pp_form = (Child_form)sender;
            if (pp_form.Text.Contains("*"))
            {
                save_xml(pp_form);
            }
            Forms.Remove(pp_form.Name + data_form);
            // The parent is the TabPage made in treeView1_NodeMouseDoubleClick; the null check
            // covers a form that is not hosted in a page.
            TabPage tp = (TabPage)pp_form.Parent;
            if (tp != null)
            {
                TabControl tc = (TabControl)tp.Parent;
                tc.TabPages.Remove(tp);
            }
        }
        /// <summary>
        /// Only pages whose text is a table key are handled. It moves focus into the grid's window
        /// and refreshes the undo and redo buttons from that table's index and list.
        /// </summary>
        private void tab_mid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_mid.SelectedTab != null)
            {
                if (pjt_S.Param.Keys.Contains(tab_mid.SelectedTab.Text))
                {
                    Child_form temp_form;
                    if (tab_mid.SelectedTab != null)
                        temp_form = (Child_form)tab_mid.SelectedTab.Controls[0];
                    else
                        return;
                    temp_form.Controls[0].Focus();
                    // temp_form.Name is the table key, set when the window was created.
                    ReButton_UdButton_enable(pjt_S.Param[temp_form.Name].Undo_index, pjt_S.Param[temp_form.Name].Undo_list);
                }

            }
        }
        /// <summary>
        /// A two-state toggle driven by toolStripButton7's text. "退出仿真/Quit" means simulation is
        /// running, so this click ends it. Any other text saves the project, checks the program,
        /// and then either starts debug simulation or encodes the program for download.
        /// </summary>
        private void Compile_Click(object sender, EventArgs e)
        {
            Error_text.Text = "";
            if (toolStripButton7.Text == "退出仿真/Quit")
            {
                toolStripButton7.Text = "启动/Start";
                splitContainerEx2.CollpaseOrExpand();
                splitContainerEx1.CollpaseOrExpand();
                splitContainerEx3.CollpaseOrExpand();
                PP_Point = -1;
                // Closes every debug ("调试") window in all four tab areas and removes its page.
                foreach (TabPage tab in tab_left.TabPages)
                {
                    if (tab.Text.Contains("调试"))
                    {
                        Child_form tempf = (Child_form)tab.Controls[0];
                        tempf.Close();
                        tab_left.TabPages.Remove(tab);
                    }
                }
                foreach (TabPage tab in tab_mid.TabPages)
                {
                    if (tab.Text.Contains("调试"))
                    {
                        Child_form tempf = (Child_form)tab.Controls[0];
                        tempf.Close();
                        tab_mid.TabPages.Remove(tab);
                    }
                }
                foreach (TabPage tab in tab_right.TabPages)
                {
                    if (tab.Text.Contains("调试"))
                    {
                        Child_form tempf = (Child_form)tab.Controls[0];
                        tempf.Close();
                        tab_right.TabPages.Remove(tab);
                    }
                }
                foreach (TabPage tab in tab_down.TabPages)
                {
                    if (tab.Text.Contains("调试"))
                    {
                        Child_form tempf = (Child_form)tab.Controls[0];
                        tempf.Close();
                        tab_down.TabPages.Remove(tab);
                    }
                }
                TreeView tree = (TreeView)pjt_form.N_control;
                string data_form = tree.Nodes[0].Nodes[5].Nodes[0].Text;
                // Reaches the PP grid through its TabControl wrapper. The PP window must be open,
                // or the Forms lookup throws.
                TabControl tab_page = (TabControl)Forms["PP" + data_form].Controls[0];
                DataGridView PP_dgv = (DataGridView)tab_page.TabPages[0].Controls[0];
                for (int i = 0; i < PP_dgv.Rows.Count; i++)
                {
                    // Clears the row highlighting left by the simulation by painting every row
                    // white.
                    dgv_change_color(PP_dgv, i, Color.White);
                }
                PP_dgv.ContextMenuStrip = contextMenuStrip1;
                Timer_Table.Stop();
                Timer_Instruction.Stop();
                Button_In.Visible = false;
                elementHost1.Visible = false;
            }
            else
            {
                TreeView tree = (TreeView)pjt_form.N_control;
                string data_form = tree.Nodes[0].Nodes[5].Nodes[0].Text;
                tab_mid.SelectedTab = tab_mid.TabPages[data_form];
                TabControl tab_page = (TabControl)Forms["PP" + data_form].N_control;
                // Saves the project before checking, so the saved files match what is compiled.
                保存整个项目ToolStripMenuItem_Click(sender, e);
                // The grammar check writes into the error list held by the "PP错误信息" window. On
                // failure only the status text is set, and nothing starts.
                if (!PPGrammarCheck(tab_page, (WindowsFormsControlLibrary1.exl_dialog)Forms["PP错误信息"].N_control))
                {
                    Error_text.Text = "编译发生错误，请检查";
                }
                else
                {
                    DataGridView PP_dgv = (DataGridView)tab_page.TabPages[0].Controls[0];
                    // t is an unattached scratch grid: four data columns plus Row_index, which
                    // holds the source PP row number. PP rows whose first cell is drawn Gray are
                    // left out. Rows with no order become blank rows, so they keep their position
                    // in t.
                    DataGridView t = new DataGridView();
                    t.Columns.Add("index", "index");
                    t.Columns.Add("index1", "index2");
                    t.Columns.Add("index2", "index3");
                    t.Columns.Add("index3", "index4");
                    t.Columns.Add("Row_index", "Row_index");
                    t.Rows.Clear();
                    for (int i = 0; i < PP_dgv.Rows.Count; i++)
                    {
                        if (PP_dgv.Rows[i].Cells[0].Style.ForeColor != System.Drawing.Color.Gray)
                        {
                            if (PP_dgv.Rows[i].Cells[1].Value == null)
                            {
                                t.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty, i);
                            }
                            else
                            {
                                // For INT orders the operand is normalised: a plain integer is
                                // kept, text containing "dis" becomes "0", and any other text
                                // loses its first two characters, so "AB12" becomes "12".
                                if (PP_dgv.Rows[i].Cells[1].Value.ToString().Contains("INT"))
                                {
                                    Object value = null;
                                    int value_int = 0;
                                    if (int.TryParse(PP_dgv.Rows[i].Cells[2].Value.ToString(), out value_int))
                                    {
                                        value = PP_dgv.Rows[i].Cells[2].Value;
                                    }
                                    else
                                    {
                                        if (PP_dgv.Rows[i].Cells[2].Value.ToString().Contains("dis"))
                                        {
                                            value = "0";
                                        }
                                        else
                                        {
                                            value = PP_dgv.Rows[i].Cells[2].Value.ToString().Remove(0, 2);
                                        }
                                    }
                                    t.Rows.Add(PP_dgv.Rows[i].Cells[0].Value, PP_dgv.Rows[i].Cells[1].Value, value, PP_dgv.Rows[i].Cells[3].Value, i);
                                }
                                else
                                {
                                    t.Rows.Add(PP_dgv.Rows[i].Cells[0].Value, PP_dgv.Rows[i].Cells[1].Value, PP_dgv.Rows[i].Cells[2].Value, PP_dgv.Rows[i].Cells[3].Value, i);
                                }
                            }
                        }

                    }
                    // The toolbar combo box picks the path: debug simulation, or encoding for
                    // download.
                    if (toolStripComboBox2.Text == "调试模式(Debug)")
                    {
                        string error_text = null;
                        // CheckParamNull sets error_text when it finds an empty parameter; the
                        // message is then shown instead of starting.
                        CheckParamNull(ref error_text);
                        if (error_text != null)
                        {
                            error_mes a = new error_mes(error_text);
                            a.Show();
                        }
                        else
                        {
                            // Builds 16 start flags from rows 46 to 61 of the PB table's value
                            // column. A flag is true when that value parses to 25, and an empty or
                            // non-numeric value leaves it false through the catch. For example, a
                            // value of "25" in PB row 50 sets Start_Signal[4].
                            Start_Signal = new bool[16];
                            for (int i = 0; i < 16; i++)
                            {
                                Start_Signal[i] = false;
                                try
                                {
                                    if (int.Parse(pjt_S.Param["PB"].Undo_list[pjt_S.Param["PB"].Undo_index][46 + i, 2].ToString()) == 25)
                                        Start_Signal[i] = true;
                                }
                                catch
                                { }
                            }
                            // Starts the simulation: builds the debug windows, collapses the
                            // panels, starts both timers, and flips the button text so the next
                            // click takes the quit branch.
                            debug_start = true;
                            DebugFormIni();
                            splitContainerEx2.CollpaseOrExpand();
                            splitContainerEx1.CollpaseOrExpand();
                            splitContainerEx3.CollpaseOrExpand();
                            PP_Point = -1;
                            Timer_Table.Start();
                            Timer_Instruction.Start();
                            this.toolStripButton7.Text = "退出仿真/Quit";
                        }

                    }
                    else
                    {
                        //整理成Dictionary方便查询关键字的值
                        Dictionary<string, short> label_rows = new Dictionary<string, short>();
                        //存储INT指令索引
                        short[] flag_int = new short[17];
                        //获取暂存区的索引和值
                        int[] value_int = new int[704];
                        // The version is read from the PP grid by Searh_Version and passed on to
                        // PP_save_form.
                        short version = Searh_Version(PP_dgv);
                        // Maps each upper-cased label to its row in t, so labels match regardless
                        // of case. Row numbers are positions in t, which leaves out gray rows, so
                        // they can differ from PP grid rows. A repeated label throws on Add.
                        for (short i = 0; i < t.Rows.Count; i++)
                        {
                            if (t.Rows[i].Cells[0].Value == null)
                                continue;
                            else if (!t.Rows[i].Cells[0].Value.ToString().Equals(string.Empty))
                            {
                                string key = t.Rows[i].Cells[0].Value.ToString().ToUpper();
                                label_rows.Add(key, i);
                            }
                        }
                        //获取INT0-INT16的索引值
                        for (int i = 0; i < 16; i++)
                        {
                            // Slot n holds the row of label INTn, or 0 when there is no such
                            // label; only slots 0 to 15 are filled here.
                            flag_int[i] = 0;
                            if (label_rows.ContainsKey("INT" + i.ToString()))
                            {
                                flag_int[i] = label_rows["INT" + i.ToString()];
                            }
                        }


                        //获取指令码的值
                        for (int i = 0; i < t.Rows.Count - 1; i++)
                        {
                            // Encodes row i as a pair: value_int[2i] gets the order code and
                            // value_int[2i+1] the operand. For example, row 3 with an order whose
                            // Value is "12" and the operand label LOOP at t row 7 gives
                            // value_int[6] = 12 and value_int[7] = 7.
                            string PP_order = string.Empty;
                            string END_order = "FINISH";
                            if (t.Rows[i].Cells[1].Value != null)
                            {
                                PP_order = t.Rows[i].Cells[1].Value.ToString();
                            }
                            if (PP_order.Equals(string.Empty))
                            {
                                value_int[i * 2] = 0;
                            }
                            else
                            {
                                // The order code comes from the instruction definitions loaded in
                                // xml_init and is parsed as a short; an order not defined there
                                // throws KeyNotFound.
                                value_int[i * 2] = short.Parse(pjt_S.Property["PP"][PP_order].Value.ToString());
                            }

                            string value_cell = string.Empty;
                            if (t.Rows[i].Cells[2].Value != null)
                            {
                                value_cell = t.Rows[i].Cells[2].Value.ToString().ToUpper();
                            }
                            // Operands are resolved in this order: a PJ or M prefix is looked up
                            // in SpecialOperater, an empty operand becomes 0, a known label
                            // becomes its row in t, and anything else is parsed as a numeric
                            // literal.
                            if (value_cell.StartsWith("PJ") || value_cell.StartsWith("M"))
                            {
                                value_int[i * 2 + 1] = short.Parse(SpecialOperater[value_cell].ToString());
                            }
                            else
                            {
                                if (value_cell.Equals(string.Empty))
                                {
                                    value_int[i * 2 + 1] = 0;
                                }
                                else
                                {
                                    if (label_rows.ContainsKey(value_cell))
                                    {
                                        value_int[i * 2 + 1] = label_rows[value_cell];
                                    }
                                    else
                                    {
                                        // A value that is neither a label nor a number throws
                                        // here.
                                        value_int[i * 2 + 1] = short.Parse(value_cell);
                                    }
                                }
                            }

                            //遇到FINISH指令即退出循环
                            if (PP_order.Equals(END_order))
                            {
                                // The FINISH row is encoded before the loop exits; all later slots
                                // of value_int stay 0.
                                break;
                            }
                        }
                        // Passes the encoded program, the INT entry rows, the version and the
                        // project data to PP_save_form, together with the modbus connection, file
                        // path, project name and the toolbar text box value.
                        PP_save_form a = new PP_save_form(modbus, file_path, pp_pjt_name, flag_int, value_int, version, pjt_S, toolStripTextBox1.Text);
                        a.Show();
                    }
                }
            }
        }
        #endregion

    }
}
