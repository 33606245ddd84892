/*
 * Builds the debug-mode workspace inside the main form: a tools window with run, step, run-to,
 * breakpoint and IO-keyboard buttons above a simulated-motor tab, a chart window and a two-grid
 * monitor window, each docked into a new "调试模式" page of the right, lower and left tab controls.
 * The IO keyboard window is built each time it is opened, from three 16-bit masks
 * (out_onoff_status, in_lock_status, in_onoff_status), and its closing handler writes the button
 * states back into those masks so the next opening restores them. The run buttons only toggle
 * button text and the shared flags full_run, step_runb and Graph.OCS_Run. PPGrammarCheck copies
 * the visible program grid into a scratch grid for PP_check_all_error. Searh_Version takes the
 * highest version number that ppversion.xml lists for the instructions used.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using static WindowsFormsControlLibrary1.exl_dialog;
using Basic_Forms_Controls;
using motor_control;

namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        /// <summary>
        /// Creates the three debug windows and places each in its own tab page, then attaches their
        /// context menus through Debug_start_stop_set; it assigns the debug_Tools, debug_Graph,
        /// debug_Table, vm and button fields that the other handlers in this class use.
        /// </summary>
        private void DebugFormIni()
        {
            //调试界面

            ////调试工具面板
            debug_Tools = new Child_form("调试工具");
            // Panel1 holds the row of tool buttons and Panel2 the simulated-motor tab; a splitter
            // distance of 20 keeps the button row short.
            SplitContainer toolds = new SplitContainer();   //一工具面板+二代码/参数二选一监视界面（工具面板一样 监视工具不同）
            toolds.Orientation = Orientation.Horizontal;
            toolds.SplitterDistance = 20;
            toolds.Dock = DockStyle.Fill;
            toolds.BorderStyle = BorderStyle.FixedSingle;
            ///工具面板
            ////全速运行
            Run = new Button();
            Run.Dock = DockStyle.Fill;
            Run.Text = "全速运行";
            Run.Click += Full_Run;
            ////单步运行
            Step_run = new Button();
            Step_run.Dock = DockStyle.Fill;
            Step_run.Text = "单步运行";
            Step_run.Click += Step_Run;
            ////执行至
            to_step = new Button();
            to_step.Text = "运行至";
            to_step.Dock = DockStyle.Fill;
            to_step.Click += 从此行开始运行ToolStripMenuItem_Click;
            //行断点设置
            break_set = new Button();
            break_set.Text = "断点设置";
            break_set.Dock = DockStyle.Fill;
            break_set.Click += 此行设置断点ToolStripMenuItem_Click;
            //IO监控
            //输入输出键盘
            B_in_out_show = new Button();
            B_in_out_show.Text = "输入输出键盘显示";
            B_in_out_show.Dock = DockStyle.Fill;
            B_in_out_show.Click += IN_OUT_KEYBOARD_OPEN_CLOSE_CLICK;

            //工具区分割
            SplitContainer Tool_d1 = new SplitContainer();
            SplitContainer Tool_d2 = new SplitContainer();
            SplitContainer Tool_d3 = new SplitContainer();
            SplitContainer Tool_d4 = new SplitContainer();
            Tool_d1.Dock = DockStyle.Fill;
            Tool_d1.BorderStyle = BorderStyle.FixedSingle;
            Tool_d1.Panel1.Controls.Add(Run);
            Tool_d1.Panel2.Controls.Add(Tool_d2);
            int p1 = 30;
            Tool_d1.SplitterDistance = p1;
            Tool_d2.Dock = DockStyle.Fill;
            Tool_d2.BorderStyle = BorderStyle.FixedSingle;
            Tool_d2.Panel1.Controls.Add(Step_run);
            Tool_d2.Panel2.Controls.Add(Tool_d3);
            Tool_d2.SplitterDistance = p1;
            Tool_d3.Dock = DockStyle.Fill;
            Tool_d3.BorderStyle = BorderStyle.FixedSingle;
            Tool_d3.Panel1.Controls.Add(to_step);
            Tool_d3.Panel2.Controls.Add(Tool_d4);
            Tool_d3.SplitterDistance = p1;
            Tool_d4.Dock = DockStyle.Fill;
            Tool_d4.BorderStyle = BorderStyle.FixedSingle;
            Tool_d4.Panel1.Controls.Add(break_set);
            Tool_d4.Panel2.Controls.Add(B_in_out_show);
            Tool_d4.SplitterDistance = p1;

            //电机模拟实时实验面板
            vm = new virtual_motor();
            vm.FormBorderStyle = FormBorderStyle.None;
            vm.Dock = DockStyle.Fill;
            // The motor simulator is a Form, so it is shown inside a tab page rather than as its
            // own window.
            TabControl tabControl = new TabControl();
            tabControl.TabPages.Add("电机模拟旋转");
            // MdiParent is assigned before the form is added to the tab page; assigning it makes
            // the form non-top-level, and a top-level Form cannot be added as a child control.
            vm.MdiParent = this;
            tabControl.TabPages[0].Controls.Add(vm);
            tabControl.Dock = DockStyle.Fill;
            vm.Show();

            //调试工具布局
            toolds.Panel1.Controls.Add(Tool_d1);
            toolds.Panel2.Controls.Add(tabControl);
            debug_Tools.Control_pannel_add_control(toolds);
            debug_Tools.Show();
            debug_Tools.FormBorderStyle = FormBorderStyle.None;         //取消窗口标题
            debug_Tools.Move += Move_event;
            debug_Tools.FormClosing += Close_event;
            debug_Tools.MdiParent = this;
            debug_Tools.Dock = DockStyle.Fill;
            // TabPages.Add appends the page, so Count - 1 is the new page, and selecting it brings
            // the debug page to the front; the same pattern is used for tab_down and tab_left.
            tab_right.TabPages.Add("调试模式", "调试模式");
            tab_right.TabPages[tab_right.TabPages.Count - 1].Controls.Add(debug_Tools);
            tab_right.SelectedIndex = tab_right.TabPages.Count - 1;
            ////调试图像窗口
            debug_Graph = new Child_form("图像");
            // Mouse-downs on the chart go to graph_click, which passes the click's X coordinate to
            // Set_point.
            Graph = new UI.StatusChart();
            debug_Graph.Control_pannel_add_control(Graph);
            debug_Graph.Move += Move_event;
            debug_Graph.FormClosing += Close_event;

            debug_Graph.FormBorderStyle = FormBorderStyle.None;
            Graph.MouseDown += graph_click;
            debug_Graph.MdiParent = this;
            debug_Graph.Dock = DockStyle.Fill;
            tab_down.TabPages.Add("调试模式", "调试模式");
            tab_down.TabPages[tab_down.TabPages.Count - 1].Controls.Add(debug_Graph);
            tab_down.SelectedIndex = tab_down.TabPages.Count - 1;
            debug_Graph.Show();
            ///IO键盘
            //输出IO
            OutB = new Out_B[16];
            InB = new IN_B_Sed[16];
            for (int i = 0; i < 8; i++)
            {
                OutB[i * 2] = new Out_B();
                OutB[i * 2 + 1] = new Out_B();
                OutB[i * 2].Name = (2 * i).ToString();
                OutB[i * 2 + 1].Name = (i * 2 + 1).ToString();
                OutB[i * 2].L_Text = "OUT" + (2 * i).ToString();
                OutB[i * 2 + 1].L_Text = "OUT" + (2 * i + 1).ToString();
                // Bit n of out_onoff_status belongs to OUTn; for example, a mask of 5 (binary 101)
                // makes the test true for OUT0 and OUT2 and false for the others.
                if (((out_onoff_status >> i * 2) & 1) != 0)
                {
                    OutB[i * 2].light_on();
                }
                else
                {
                    OutB[i * 2].light_off();
                }
            }
            for (int i = 0; i < 8; i++)
            {
                InB[i * 2] = new IN_B_Sed();
                InB[i * 2 + 1] = new IN_B_Sed();
                InB[i * 2].Name = (2 * i).ToString();
                InB[i * 2 + 1].Name = (i * 2 + 1).ToString();
                InB[i * 2].Text = "IN" + (2 * i).ToString();
                InB[i * 2 + 1].Text = "IN" + (2 * i + 1).ToString();
                InB[i * 2].Dock = DockStyle.Fill;
                InB[i * 2 + 1].Dock = DockStyle.Fill;
                // in_lock_status and in_onoff_status use the same layout as the output mask, with
                // bit n for INn, and Lock and ON/OFF are set from them independently.
                if (((in_lock_status >> i * 2) & 1) != 0)
                {
                    InB[i * 2].Lock = true;
                }
                else
                {
                    InB[i * 2].Lock = false;
                }
                if (((in_onoff_status >> i * 2) & 1) != 0)
                {
                    InB[i * 2].ON();
                }
                else
                {
                    InB[i * 2].OFF();
                }
            }
            ////运行参数监视窗口
            debug_Table = new Child_form("监视");
            dgv_monitored_param = new DataGridView();
            dgv_monitored_param_add = new DataGridView();
            dgv_monitored_param.Dock = DockStyle.Fill;
            dgv_monitored_param_add.Dock = DockStyle.Fill;

            // The first grid lists fixed entries: five flag rows, then M-numbered rows and an A
            // row, each with a value column that starts at 0.
            dgv_monitored_param.Columns.Add("index", "序号");
            dgv_monitored_param.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_monitored_param.RowHeadersVisible = false;
            dgv_monitored_param.Columns.Add("name", "名称");
            dgv_monitored_param.Columns.Add("value", "值");
            dgv_monitored_param.Rows.Add(1, "pp_stauts_flag_C", 0);
            dgv_monitored_param.Rows.Add(2, "pp_stauts_flag_P", 0);
            dgv_monitored_param.Rows.Add(3, "pp_stauts_flag_Z", 0);
            dgv_monitored_param.Rows.Add(4, "pp_stauts_flag_N", 0);
            dgv_monitored_param.Rows.Add(5, "pp_stauts_flag_T", 0);
            // i starts at the current row count, so the index column continues from there; for
            // example, i = 6 gives the name M0, and the last pass, i = 13, gives M7.
            for (int i = dgv_monitored_param.Rows.Count; i < 14; i++)
            {
                dgv_monitored_param.Rows.Add(i,
                    "M" + (i - 6).ToString(),
                    0);
            }
            // The A row takes the row count at this point as its index, so it follows on from the
            // last M row.
            dgv_monitored_param.Rows.Add(dgv_monitored_param.Rows.Count, "A", 0);

            dgv_monitored_param_add.Columns.Add("index", "序号");
            dgv_monitored_param_add.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_monitored_param_add.RowHeadersVisible = false;
            dgv_monitored_param_add.Columns.Add("name", "名称");
            dgv_monitored_param_add.Columns.Add("value", "值");

            // The upper grid holds the fixed entries and the lower, empty grid has the same three
            // columns.
            SplitContainer p2 = new SplitContainer();
            p2.Orientation = Orientation.Horizontal;
            // The half-height distance comes from the container's size at creation, before docking
            // resizes it.
            p2.SplitterDistance = p2.Height / 2;
            p2.Dock = DockStyle.Fill;
            p2.Panel1.Controls.Add(dgv_monitored_param);
            p2.Panel2.Controls.Add(dgv_monitored_param_add);
            debug_Table.FormBorderStyle = FormBorderStyle.None;
            debug_Table.Control_pannel_add_control(p2);
            debug_Table.Move += Move_event;
            debug_Table.FormClosing += Close_event ;
            debug_Table.MdiParent = this;
            debug_Table.Dock = DockStyle.Fill;
            tab_left.TabPages.Add("调试模式", "调试模式");
            tab_left.TabPages[tab_left.TabPages.Count - 1].Controls.Add(debug_Table);
            tab_left.SelectedIndex = tab_left.TabPages.Count - 1;
            debug_Table.Show();
            // The menus are attached last because the handler assigns menus to debug_Tools,
            // debug_Graph and debug_Table and so needs all three built.
            Debug_start_stop_set(true);
        }
        ///调试开始运营及结束
        private void Debug_start_stop_set(bool start)
        {
            // Finds the program grid through a fixed tree path: the first child of the sixth child
            // of the first root node gives the program name, "PP" plus that name is the key into
            // Forms, and the grid is the first control on that form's first tab page. An index
            // missing at any step throws before the start check is reached.
            TreeView tree = (TreeView)(pjt_form.N_control);
            string name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + name].Controls[0];
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            if (start)
            {
                //启动调试时上下文菜单栏动作
                dgv.ContextMenuStrip = DebugMenuStrip;

                ////调试工具界面设定
                ContextMenuStrip context_tool = new ContextMenuStrip();
                // Each window gets its own menu, with item 0 for floating and item 1 for docking;
                // the handlers are found by item index, so the order of Items.Add calls must match
                // the handlers wired below.
                context_tool.Items.Add("浮动");
                context_tool.Items.Add("可停靠");
                debug_Tools.Move += Move_event;
                debug_Tools.FormClosing += Close_event;
                context_tool.Items[0].Click += debug_unlockable_click;
                context_tool.Items[1].Click += debug_lockable_click;
                debug_Tools.ContextMenuStrip = context_tool;
                ////调试图像窗口设定
                ContextMenuStrip context_graph = new ContextMenuStrip();
                context_graph.Items.Add("浮动");
                context_graph.Items.Add("可停靠");
                context_graph.Items[0].Click += debug_graph_unlockable_click;
                context_graph.Items[1].Click += debug_graph_lockable_click;
                // The third item, added after the first two handlers are wired, is the thumbnail
                // entry at index 2.
                context_graph.Items.Add("缩略图");
                context_graph.Items[2].Click += graph_map;
                debug_Graph.ContextMenuStrip = context_graph;
                ////调试监视窗口
                ContextMenuStrip context_table = new ContextMenuStrip();
                context_table.Items.Add("浮动");
                context_table.Items.Add("可停靠");
                context_table.Items[0].Click += debug_table_unlockable_click;
                context_table.Items[1].Click += debug_table_lockable_click;
                debug_Table.ContextMenuStrip = context_table;
            }
        }

        /// <summary>
        /// Zooms the chart, runs the same steps as the chart's dock menu item, and then maximizes
        /// the chart window.
        /// </summary>
        private void graph_map(object sender, EventArgs e)
        {
            Graph.Zoom();
            debug_graph_lockable_click(sender, e);
            debug_Graph.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// PP程序输入输出IO键盘
        /// </summary>
        private void IN_OUT_KEYBOARD_OPEN_CLOSE_CLICK(object sender, EventArgs e)
        {
            // The button text holds the open/closed state: text containing "隐藏" means the window
            // is open, so the click closes it, and closing runs IN_OUT_CLOSING, which saves the
            // masks and resets this text.
            Button Get = (Button)sender;
            if (Get.Text.Contains("隐藏"))
            {
                Get.Text = "输入输出键盘显示";
                debug_INOUT.Close();
            }
            else
            {
                Get.Text = "输入输出键盘隐藏";
                Get.Visible = true;
                /////IO键盘
                //输出IO
                OutB = new Out_B[16];
                InB = new IN_B_Sed[16];
                SplitContainer[] OUTs = new SplitContainer[8];
                for (int i = 0; i < 8; i++)
                {
                    OUTs[i] = new SplitContainer();
                    // Half the width of the container at creation, before Dock.Fill resizes it.
                    OUTs[i].SplitterDistance = OUTs[i].Width / 2;
                    OUTs[i].Dock = DockStyle.Fill;
                    OUTs[i].BorderStyle = BorderStyle.FixedSingle;
                    OutB[i * 2] = new Out_B();
                    OutB[i * 2 + 1] = new Out_B();
                    OutB[i * 2].Name = (2 * i).ToString();
                    OutB[i * 2 + 1].Name = (2 * i + 1).ToString();
                    OutB[i * 2].L_Text = "OUT" + (2 * i).ToString();
                    OutB[i * 2 + 1].L_Text = "OUT" + (2 * i + 1).ToString();
                    if (((out_onoff_status >> i * 2) & 1) != 0)
                    {
                        OutB[i * 2].light_on();
                    }
                    else
                    {
                        OutB[i * 2].light_off();
                    }
                    // The odd-numbered output takes bit 2i+1; for example, with i = 3 the two
                    // tests read bits 6 and 7 for OUT6 and OUT7.
                    if (((out_onoff_status >> (i * 2 + 1)) & 1) != 0)
                    {
                        OutB[i * 2 + 1].light_on();
                    }
                    else
                    {
                        OutB[i * 2 + 1].light_off();
                    }
                    OUTs[i].Panel1.Controls.Add(OutB[i * 2]);
                    OUTs[i].Panel2.Controls.Add(OutB[i * 2 + 1]);
                }
                // Each OUTs entry holds two buttons side by side. Pairing them vertically gives
                // four containers of four buttons in a row, pairing those horizontally gives two
                // containers of two rows, and OUT_l stacks those into four rows of four outputs.
                SplitContainer[] OUT_r = Pair_containers(OUTs, Orientation.Vertical);
                SplitContainer[] OUT_4 = Pair_containers(OUT_r, Orientation.Horizontal);
                SplitContainer OUT_l = new SplitContainer();
                OUT_l.Dock = DockStyle.Fill;
                OUT_l.Orientation = Orientation.Horizontal;
                OUT_l.SplitterDistance = OUT_l.Height / 2;
                OUT_l.Panel1.Controls.Add(OUT_4[0]);
                OUT_l.Panel2.Controls.Add(OUT_4[1]);
                SplitContainer[] IO = new SplitContainer[8];
                //输入IO
                for (int i = 0; i < 8; i++)
                {
                    IO[i] = new SplitContainer();
                    IO[i].SplitterDistance = IO[i].Width / 2;
                    IO[i].Dock = DockStyle.Fill;
                    IO[i].BorderStyle = BorderStyle.FixedSingle;
                    InB[i * 2] = new IN_B_Sed();
                    InB[i * 2 + 1] = new IN_B_Sed();
                    InB[i * 2].Name = (2 * i).ToString();
                    InB[i * 2 + 1].Name = (i * 2 + 1).ToString();
                    InB[i * 2].Text = "IN" + (2 * i).ToString();
                    InB[i * 2 + 1].Text = "IN" + (2 * i + 1).ToString();
                    InB[i * 2].Dock = DockStyle.Fill;
                    InB[i * 2 + 1].Dock = DockStyle.Fill;
                    if (((in_lock_status >> i * 2) & 1) != 0)
                    {
                        InB[i * 2].Lock = true;
                    }
                    else
                    {
                        InB[i * 2].Lock = false;
                    }
                    if (((in_lock_status >> i * 2 + 1) & 1) != 0)
                    {
                        InB[i * 2 + 1].Lock = true;
                    }
                    else
                    {
                        InB[i * 2 + 1].Lock = false;
                    }
                    if (((in_onoff_status >> i * 2) & 1) != 0)
                    {
                        InB[i * 2].ON();
                    }
                    else
                    {
                        InB[i * 2].OFF();
                    }
                    if (((in_onoff_status >> (i * 2 + 1)) & 1) != 0)
                    {
                        InB[i * 2 + 1].ON();
                    }
                    else
                    {
                        InB[i * 2 + 1].OFF();
                    }
                    IO[i].Panel1.Controls.Add(InB[i * 2]);
                    IO[i].Panel2.Controls.Add(InB[i * 2 + 1]);
                }
                // Both pairings of inputs are horizontal, so IO_4 holds four blocks of two rows,
                // IO_2 two blocks of four rows, and IO_l stacks them into eight rows of two
                // inputs.
                SplitContainer[] IO_4 = Pair_containers(IO, Orientation.Horizontal);
                SplitContainer[] IO_2 = Pair_containers(IO_4, Orientation.Horizontal);
                SplitContainer IO_l = new SplitContainer();
                IO_l.SplitterDistance = IO_l.Height / 2;
                IO_l.Orientation = Orientation.Horizontal;
                IO_l.Dock = DockStyle.Fill;
                IO_l.Panel1.Controls.Add(IO_2[0]);
                IO_l.Panel2.Controls.Add(IO_2[1]);
                SplitContainer context = new SplitContainer();
                context.Orientation = Orientation.Horizontal;
                context.SplitterDistance = 1000;
                context.Dock = DockStyle.Fill;
                GroupBox in_b = new GroupBox();
                in_b.Text = "输入信号键盘";
                in_b.Dock = DockStyle.Fill;
                in_b.Controls.Add(IO_l);
                GroupBox out_b = new GroupBox();
                out_b.Text = "输出信号键盘";
                out_b.Dock = DockStyle.Fill;
                out_b.Controls.Add(OUT_l);
                context.Panel1.Controls.Add(in_b);
                context.Panel2.Controls.Add(out_b);
                // A new Child_form is created on every opening, replacing the one in debug_INOUT.
                debug_INOUT = new Child_form("输入输出键盘");
                debug_INOUT.Control_pannel_add_control(context);
                debug_INOUT.FormClosing += Close_event;
                debug_INOUT.TopMost = true;
                debug_INOUT.Show();
                // Size and position are set after Show; the x coordinate puts the window's right
                // edge at the main form's width, and y is 0.
                debug_INOUT.Width = 380;
                debug_INOUT.Height = 600;
                debug_INOUT.Location = new Point(this.Width - debug_INOUT.Width, 0);
                // This handler is added after Close_event, so on closing Close_event runs first
                // and then the masks are saved.
                debug_INOUT.FormClosing += IN_OUT_CLOSING;
            }
        }
        /// <summary>
        /// 把控件两两放进新的SplitContainer：Vertical左右并排，Horizontal上下叠放，各占一半
        /// </summary>
        private SplitContainer[] Pair_containers(Control[] items, Orientation orientation)
        {
            // Integer division makes one container for every two items, so with an odd count the
            // last item is not placed; item 2i goes into Panel1 and item 2i+1 into Panel2.
            SplitContainer[] pairs = new SplitContainer[items.Length / 2];
            for (int i = 0; i < pairs.Length; i++)
            {
                pairs[i] = new SplitContainer();
                pairs[i].Dock = DockStyle.Fill;
                pairs[i].Orientation = orientation;
                // The half split is measured on the axis the splitter divides, using the size at
                // creation, before Dock.Fill resizes the container.
                pairs[i].SplitterDistance = orientation == Orientation.Horizontal ? pairs[i].Height / 2 : pairs[i].Width / 2;
                pairs[i].Panel1.Controls.Add(items[i * 2]);
                pairs[i].Panel2.Controls.Add(items[i * 2 + 1]);
            }
            return pairs;
        }
        /// <summary>
        /// 输入输出界面关闭记录数据
        /// </summary>
        private void IN_OUT_CLOSING(object sender, EventArgs e)
        {
            B_in_out_show.Text = "输入输出键盘显示";
            // All three masks are cleared and then rebuilt from the buttons, so each bit matches
            // the window's final state; for example, if only IN3 is locked, in_lock_status ends as
            // 8 (1 << 3).
            in_lock_status = in_onoff_status = out_onoff_status = 0;
            for (int i = 0; i < 16; i++)
            {
                if (InB[i].Lock)
                {
                    in_lock_status |= 1 << i;
                }
                if (InB[i].Signal)
                {
                    in_onoff_status |= 1 << i;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                if (OutB[i].Bool_On)
                {
                    out_onoff_status |= 1 << i;
                }
            }
        }

        private void graph_click(object sender, MouseEventArgs e)
        {
            Graph.Set_point(e.X);
        }
        /// <summary>
        /// 全速运行程序点击
        /// </summary>
        private void Full_Run(object sender, EventArgs e)
        {
            // The program grid is looked up through the same tree path as in Debug_start_stop_set,
            // here from the form's N_control, and this happens even when PP_Point is -1.
            TreeView tree = (TreeView)(pjt_form.N_control);
            string name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + name].N_control;
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            // With PP_Point at -1 the grid is not read and the click just toggles between running
            // and paused based on the button text.
            if (PP_Point == -1)
            {
                switch (Run.Text)
                {//全速运行，暂停
                    case "全速运行":
                        Run.Text = "暂停";
                        Step_run.Enabled = false;
                        to_step.Enabled = false;
                        Graph.OCS_Run = true;
                        full_run = true;
                        break;
                    case "暂停":
                        Run.Text = "全速运行";
                        Step_run.Enabled = true;
                        to_step.Enabled = true;
                        Graph.OCS_Run = false;
                        full_run = false;
                        break;
                }
            }
            else
            {
                // When the current row's instruction column reads END, the click always returns to
                // the stopped state, whatever the button says, so a finished program cannot be
                // restarted from its END row.
                if (dgv.Rows[PP_Point].Cells[1].Value.ToString() == "END")
                {
                    Run.Text = "全速运行";
                    Step_run.Enabled = true;
                    to_step.Enabled = true;
                    Graph.OCS_Run = false;
                    full_run = false;
                }
                else
                {
                    switch (Run.Text)
                    {//全速运行，暂停
                        case "全速运行":
                            Run.Text = "暂停";
                            // While running at full speed, the step and run-to buttons are
                            // disabled so only pause is available.
                            Step_run.Enabled = false;
                            to_step.Enabled = false;
                            Graph.OCS_Run = true;
                            full_run = true;
                            break;
                        case "暂停":
                            Run.Text = "全速运行";
                            Step_run.Enabled = true;
                            to_step.Enabled = true;
                            Graph.OCS_Run = false;
                            full_run = false;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 单步运行程序点击
        /// </summary>
        private void Step_Run(object sender, EventArgs e)
        {
            // Only raises the flag; each click sets it to true again, and nothing here clears it.
            step_runb = true;
        }


        /// <summary>
        /// Fixes the container height at 37. The container named toold1 gets a splitter at that
        /// height; any other gets its splitter at width minus height, leaving Panel2 about as wide
        /// as the container is tall. For example, at width 200 the distance is 163. When the width
        /// exceeds the height by 10 or less, the distance is left unchanged.
        /// </summary>
        private void SplitContainer_SizeChange(object sender, EventArgs e)
        {
            SplitContainer a = (SplitContainer)sender;
            a.Height = 37;
            if (a.Name == "toold1")
            {
                a.SplitterDistance = a.Height;
            }
            else
            {
                if (a.Width - a.Height > 10)
                {
                    a.SplitterDistance = a.Width - a.Height;
                }
            }
        }
        /// <summary>
        /// PP程序语法检查
        /// </summary>
        public bool PPGrammarCheck(TabControl tab, WindowsFormsControlLibrary1.exl_dialog exl)
        {
            // Checks the grid on the selected tab; hang_shu stays 0 and is passed both to the
            // clear call and to the checker.
            DataGridView dgv = (DataGridView)tab.SelectedTab.Controls[0];
            string Error_localtion = null;
            int hang_shu = 0;
            Dictionary<string, int> point_hang = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            exl.datatale_clear(hang_shu);
            // A scratch grid with AllowUserToAddRows off, so it holds only copied rows and no
            // placeholder row; its fifth column, Row_index, is never filled here.
            DataGridView d = new DataGridView();
            d.AllowUserToAddRows = false;
            d.Columns.Add("index", "index");
            d.Columns.Add("index1", "index2");
            d.Columns.Add("index2", "index3");
            d.Columns.Add("index3", "index4");
            d.Columns.Add("Row_index", "Row_index");
            d.Rows.Clear();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Rows whose first cell is drawn gray are left out, so row positions in the copy
                // can differ from the source grid once such rows are skipped.
                if (dgv.Rows[i].Cells[0].Style.ForeColor != Color.Gray)
                {
                    // Null cells become empty strings, so the checker sees text in every one of
                    // the four copied columns.
                    d.Rows.Add(dgv.Rows[i].Cells[0].Value != null ? dgv.Rows[i].Cells[0].Value.ToString() : "",
                        dgv.Rows[i].Cells[1].Value != null ? dgv.Rows[i].Cells[1].Value.ToString() : "",
                        dgv.Rows[i].Cells[2].Value != null ? dgv.Rows[i].Cells[2].Value.ToString() : "",
                        dgv.Rows[i].Cells[3].Value != null ? dgv.Rows[i].Cells[3].Value.ToString() : "");
                }
            }
            PP_check_all_error(d, ref point_hang, ref Error_localtion, exl, hang_shu);
            // The result rests only on whether PP_check_all_error set Error_localtion; any value
            // it sets counts as a failure.
            if (Error_localtion == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// 搜索PP指令中最大版本
        /// </summary>
        private short Searh_Version(DataGridView dgv)
        {
            short version = 0;
            XmlDocument doc = new XmlDocument();
            // With the resolver cleared, the loader resolves no external DTDs or entities.
            doc.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            // The file is loaded from the application's base directory; a missing or malformed
            // file throws out of this method, since the load is outside the try block.
            doc.Load(path + "ppversion.xml");
            XmlNode xn = doc.SelectSingleNode("root");
            // The last grid row is not scanned, because the loop stops at RowCount - 1.
            for (int i = 0; i < dgv.RowCount - 1; i++)
            {
                try
                {
                    // A row is skipped, with its exception swallowed, when its instruction cell is
                    // null, when no element under root has that name, when the name is not valid
                    // XPath, or when its value attribute does not parse as a short.
                    string key_get = dgv.Rows[i].Cells[1].Value.ToString();
                    XmlNode xxn = xn.SelectSingleNode(key_get);
                    short size = short.Parse((xxn as XmlElement).GetAttribute("value"));
                    if (size > version)
                    {
                        version = size;
                    }
                }
                catch
                {
                }
            }
            // This is the largest value found, or 0 when no row matched; for example, rows mapping
            // to 2, 5 and 3 return 5.
            return version;
        }
    }
}
