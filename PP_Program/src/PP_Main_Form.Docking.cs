/*
 * Docks the program's child tool windows into the main form's left, right, middle and bottom tab
 * controls, and pulls them back out as top-most floating windows. While an anchored child moves,
 * Move_event shows four target buttons and docks the child into the tab control whose target the
 * mouse is over. The lock handlers clear If_Float and set BAnchor so a later move can dock again;
 * the unlock handlers set If_Float, which makes Move_event hide the targets. The file also reads
 * parameter groups and the PP program from the drive over modbus into the shared pjt_S tables,
 * imports and exports XML sources, and adds watched parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Basic_Forms_Controls;
using PP_Program.UI;
using System.IO.Ports;
using Transmition;
using System.Xml;
using System.IO;
namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        /// <summary>
        /// 点击弹出按钮时判定相关操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Move_event(object sender, EventArgs e)
        {
            // The sender must be a Child_form; any other sender makes this cast throw.
            Child_form click_child = (Child_form)sender;
			// A floating window never docks, so all four targets are hidden and nothing else
			// happens.
			if (click_child.If_Float)
			{
				button_down.Visible = false;
				button_left.Visible = false;
				button_right.Visible = false;
				button_up.Visible = false;
			}
			else
				if (click_child.BAnchor)
                {
                    // Targets appear only for a child that is not floating and has BAnchor set;
                    // one that is neither gets no change at all.
                    button_down.Visible = true;
                    button_left.Visible = true;
                    button_right.Visible = true;
                    button_up.Visible = true;
                    // Down is centred on panel1's width, 10 px above the status strip; left sits
                    // at panel1's left edge, centred on panel1's height; right is flush with the
                    // form's right edge, centred on the form's height; up is centred on the form's
                    // width (using button_down's width) at panel1's top.
                    button_down.Location = new Point(this.panel1.Width / 2 - button_down.Width / 2, statusStrip1.Location.Y - button_down.Height-10);
                    button_left.Location = new Point(panel1.Location.X, panel1.Height / 2 - button_left.Height / 2);
                    button_right.Location = new Point(this.Width - button_right.Width, this.Height / 2 - button_right.Height / 2);
					button_up.Location = new Point(this.Width/2 - button_down.Width/2, panel1.Location.Y);

					/* 通过判断鼠标位置确定绑定到哪边 */
					int me_x = Form.MousePosition.X - Location.X;
					// The mouse is measured from the form's screen Location. Example: form at
					// (100,50) and mouse at (130,300) give me_x 30 and me_y 250; with the left
					// target at (0,200) that point lies inside it.
					int me_y = Form.MousePosition.Y - Location.Y;
					// Each hit box is a fixed 100×100 square starting at the target's top-left
					// corner, whatever the button's size. The targets are tested in the order
					// left, right, up, down, and the first hit docks and returns.
					if ((me_x <= button_left.Location.X + 100 && me_x >= button_left.Location.X && me_y >= button_left.Location.Y && me_y <= button_left.Location.Y + 100))//mouse position
					{
						// The hit target shows its highlighted image and the other three are reset
						// to their normal images.
						button_left.BackgroundImage = PP_Program.Properties.Resources._return;
						button_up.BackgroundImage = PP_Program.Properties.Resources.kd_up;
						button_down.BackgroundImage = PP_Program.Properties.Resources.kd_down;
						button_right.BackgroundImage = PP_Program.Properties.Resources.kd_right;
                        // Docking turns the child into a borderless MDI child that fills its tab
                        // page.
                        click_child.MdiParent = this;
                        click_child.Dock = DockStyle.Fill;
                        click_child.FormBorderStyle = FormBorderStyle.None;
						// Clearing BAnchor stops later moves from showing the targets until a lock
						// handler sets it again.
						click_child.BAnchor = false;
						// Pages are keyed by the child's Text, so a child whose title already has
						// a page in this control is not added again.
						if (tab_left.TabPages.ContainsKey(click_child.Text) == false)
						{
							tab_left.TabPages.Add(click_child.Text, click_child.Text);
							// A new page is always appended, so index Count - 1 is the page just
							// created.
							tab_left.TabPages[tab_left.TabPages.Count - 1].Controls.Add(click_child);
						}
						// The targets are hidden once the child is docked, and the return skips
						// the remaining hit tests.
						button_down.Visible = false;
						button_up.Visible = false;
						button_left.Visible = false;
						button_right.Visible = false;
						return;
					}//左
					else
						button_left.BackgroundImage = PP_Program.Properties.Resources.kd_return;
					// Same test against the right target; a hit docks into tab_right.
					if ((me_x <= button_right.Location.X + 100 && me_x >= button_right.Location.X && me_y >= button_right.Location.Y && me_y <= button_right.Location.Y + 100))
                    {
						button_right.BackgroundImage = PP_Program.Properties.Resources.right;
						button_up.BackgroundImage = PP_Program.Properties.Resources.kd_up;
						button_down.BackgroundImage = PP_Program.Properties.Resources.kd_down;
						button_left.BackgroundImage = PP_Program.Properties.Resources.kd_return;
                        click_child.MdiParent = this;
                        click_child.Dock = DockStyle.Fill;
                        click_child.FormBorderStyle = FormBorderStyle.None;
						click_child.BAnchor = false;
						if (tab_right.TabPages.ContainsKey(click_child.Text) == false)
						{
							tab_right.TabPages.Add(click_child.Text, click_child.Text);
							tab_right.TabPages[tab_right.TabPages.Count - 1].Controls.Add(click_child);
						}
						button_down.Visible = false;
						button_up.Visible = false;
						button_left.Visible = false;
						button_right.Visible = false;
						return;
                    }
					else
						button_right.BackgroundImage = PP_Program.Properties.Resources.kd_right;
					// A hit on the up target docks into tab_mid, the middle tab control that the
					// save-as handler reads from.
					if ((me_x <= button_up.Location.X + 100 && me_x >= button_up.Location.X && me_y >= button_up.Location.Y && me_y <= button_up.Location.Y + 100))
					{
						button_left.BackgroundImage = PP_Program.Properties.Resources.kd_return;
						button_up.BackgroundImage = PP_Program.Properties.Resources.UP;
						button_down.BackgroundImage = PP_Program.Properties.Resources.kd_down;
						button_right.BackgroundImage = PP_Program.Properties.Resources.kd_right;
						click_child.MdiParent = this;
						click_child.Dock = DockStyle.Fill;
						click_child.FormBorderStyle = FormBorderStyle.None;
						click_child.BAnchor = false;
						if (tab_mid.TabPages.ContainsKey(click_child.Text) == false)
						{
							tab_mid.TabPages.Add(click_child.Text, click_child.Text);
							tab_mid.TabPages[tab_mid.TabPages.Count - 1].Controls.Add(click_child);
						}
						button_down.Visible = false;
						button_up.Visible = false;
						button_left.Visible = false;
						button_right.Visible = false;
						return;
					}//上
					else
						button_up.BackgroundImage = PP_Program.Properties.Resources.kd_up;
					// A hit on the down target docks into tab_down; here BAnchor is cleared after
					// the targets are hidden rather than before.
					if ((me_x <= button_down.Location.X + 100 && me_x >= button_down.Location.X && me_y >= button_down.Location.Y && me_y <= button_down.Location.Y + 100))
					{
						button_left.BackgroundImage = PP_Program.Properties.Resources.kd_return;
						button_up.BackgroundImage = PP_Program.Properties.Resources.kd_up;
						button_down.BackgroundImage = PP_Program.Properties.Resources.down;
						button_right.BackgroundImage = PP_Program.Properties.Resources.kd_right;
						click_child.MdiParent = this;
						click_child.Dock = DockStyle.Fill;
						click_child.FormBorderStyle = FormBorderStyle.None;
						if (tab_down.TabPages.ContainsKey(click_child.Text) == false)
						{
							tab_down.TabPages.Add(click_child.Text, click_child.Text);
							tab_down.TabPages[tab_down.TabPages.Count - 1].Controls.Add(click_child);
						}
						button_down.Visible = false;
						button_up.Visible = false;
						button_left.Visible = false;
						button_right.Visible = false;
						click_child.BAnchor = false;
						return;
					}//下
					else
						button_down.BackgroundImage = PP_Program.Properties.Resources.kd_down;

				}
        }

        /// <summary>
        /// 点击弹出按钮时进行的修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_event(object sender, EventArgs e)
        {
            // Hides all four dock targets unconditionally.
            button_down.Visible = false;
            button_up.Visible = false;
            button_left.Visible = false;
            button_right.Visible = false;
        }
        /// <summary>
        /// 固定画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void compile_error_lockable_click(object sender, EventArgs e)
		{
			// Clearing If_Float lets Move_event offer docking again for this window.
			compile_error_form.If_Float = false;//更改标记
			try
			{
				// If the window sits directly in a tab page, that page is removed from its tab
				// control. With no parent, or a parent that is not a TabPage, the cast or the null
				// dereference throws and the empty catch leaves things as they are.
				TabPage P_parent = (TabPage)compile_error_form.Parent;//接收父亲
				TabControl grandpa = (TabControl)P_parent.Parent;//接受
				grandpa.TabPages.Remove(P_parent);//去掉
			}
			catch
			{
				//nothing
			}
			// These steps undo what docking set: no fill, a normal border, no MDI parent, and
			// TopMost so it stays above the main form.
			compile_error_form.Dock = DockStyle.None;//还原属性
			compile_error_form.FormBorderStyle = FormBorderStyle.Sizable;//还原属性
			compile_error_form.MdiParent = null;//解除父窗口
			compile_error_form.TopMost = true;//顶起来
			// BAnchor true re-arms the dock targets for the next move.
			compile_error_form.BAnchor = true;//锚开
			compile_error_form.Width = 120;
			compile_error_form.Height = 360;//设置窗口
		}
        /// <summary>
        /// 弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void compile_error_unlockable_click(object sender, EventArgs e)
		{
			// If_Float true makes Move_event hide the targets, so the window stays floating;
			// BAnchor is left as it was.
			compile_error_form.If_Float = true;
			try
			{
				TabPage P_parent = (TabPage)compile_error_form.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			// The window is restored as a sizable, top-most 120×360 window with no MDI parent.
			compile_error_form.Dock = DockStyle.None;
			compile_error_form.FormBorderStyle = FormBorderStyle.Sizable;
			compile_error_form.MdiParent = null;
			compile_error_form.TopMost = true;
			compile_error_form.Width = 120;
			compile_error_form.Height = 360;
		}
        /// <summary>
        /// 固定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void search_lockable_click(object sender, EventArgs e)
		{
			// Same lock sequence as for the compile error window, applied to the search window at
			// 120×360.
			search.If_Float = false;
			try
			{
				TabPage P_parent = (TabPage)search.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			search.Dock = DockStyle.None;
			search.FormBorderStyle = FormBorderStyle.Sizable;
			search.MdiParent = null;
			search.TopMost = true;
			search.BAnchor = true;
			search.Width = 120;
			search.Height = 360;
		}
        /// <summary>
        /// 弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void search_unlockable_click(object sender, EventArgs e)
		{
			// Same unlock sequence, but the search window gets a FixedSingle border, so it cannot
			// be resized by dragging.
			search.If_Float = true;
			try
			{
				TabPage P_parent = (TabPage)search.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			search.Dock = DockStyle.None;
			search.FormBorderStyle = FormBorderStyle.FixedSingle;
			search.MdiParent = null;
			search.TopMost = true;
			search.Width = 120;
			search.Height = 360;
		}
        /// <summary>
        /// 固定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_lockable_click(object sender, EventArgs e)
		{
			// Lock sequence for the debug tools window, restored at 360×360.
			debug_Tools.If_Float = false;
			try
			{
				TabPage P_parent = (TabPage)debug_Tools.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			debug_Tools.Dock = DockStyle.None;
			debug_Tools.FormBorderStyle = FormBorderStyle.Sizable;
			debug_Tools.MdiParent = null;
			debug_Tools.TopMost = true;
			debug_Tools.BAnchor = true;
			debug_Tools.Width = 360;
			debug_Tools.Height = 360;
        }
        /// <summary>
        /// 弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_unlockable_click(object sender, EventArgs e)
		{
			// Unlock sequence for the debug tools window, with a fixed border.
			debug_Tools.If_Float = true;
			try
			{
				TabPage P_parent = (TabPage)debug_Tools.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			debug_Tools.Dock = DockStyle.None;
			debug_Tools.FormBorderStyle = FormBorderStyle.FixedSingle;
			debug_Tools.MdiParent = null;
			debug_Tools.TopMost = true;
			debug_Tools.Width = 360;
			debug_Tools.Height = 360;
		}
        /// <summary>
        /// 固定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_table_lockable_click(object sender, EventArgs e)
		{
			// Lock sequence for the debug table window at 360×360.
			debug_Table.If_Float = false;
			try
			{
				TabPage P_parent = (TabPage)debug_Table.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			debug_Table.Dock = DockStyle.None;
			debug_Table.FormBorderStyle = FormBorderStyle.Sizable;
			debug_Table.MdiParent = null;
			debug_Table.TopMost = true;
			debug_Table.BAnchor = true;
			debug_Table.Width = 360;
			debug_Table.Height = 360;
        }
        /// <summary>
        /// 弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_table_unlockable_click(object sender, EventArgs e)
		{
			// Unlock sequence for the debug table window, with a fixed border.
			debug_Table.If_Float = true;
			try
			{
				TabPage P_parent = (TabPage)debug_Table.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			debug_Table.Dock = DockStyle.None;
			debug_Table.FormBorderStyle = FormBorderStyle.FixedSingle;
			debug_Table.MdiParent = null;
			debug_Table.TopMost = true;
			debug_Table.Width = 360;
			debug_Table.Height = 360;
			
		}
        /// <summary>
        /// 固定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_graph_lockable_click(object sender, EventArgs e)
		{
			// The If_Float and BAnchor flags and the window properties are set on debug_Graph, but
			// the tab page is looked up through Graph's parent.
			debug_Graph.If_Float = false;
			try
			{
				// First tries the case where Graph sits directly in the tab page.
				TabPage P_parent = (TabPage)Graph.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
                // The fallback goes one level higher, for when Graph is nested inside another
                // control on the page; a null grandparent removes nothing. An exception thrown
                // here is not caught in this handler.
                TabPage P_parent = (TabPage)Graph.Parent.Parent;
                if (P_parent != null)
                {
                    TabControl grandpa = (TabControl)P_parent.Parent;
                    grandpa.TabPages.Remove(P_parent);
                }
			}
			debug_Graph.Dock = DockStyle.None;
			debug_Graph.FormBorderStyle = FormBorderStyle.Sizable;
			debug_Graph.MdiParent = null;
			debug_Graph.TopMost = true;
			debug_Graph.BAnchor = true;
			debug_Graph.Width = 360;
			debug_Graph.Height = 360;
        }
        /// <summary>
        /// 弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void debug_graph_unlockable_click(object sender, EventArgs e)
		{
			// Unlock sequence for the graph window; only the direct Graph.Parent page is tried.
			debug_Graph.If_Float = true;
			try
			{
				TabPage P_parent = (TabPage)Graph.Parent;
				TabControl grandpa = (TabControl)P_parent.Parent;
				grandpa.TabPages.Remove(P_parent);
			}
			catch
			{
				//nothing
			}
			debug_Graph.Dock = DockStyle.None;
			debug_Graph.FormBorderStyle = FormBorderStyle.FixedSingle;
			debug_Graph.MdiParent = null;
			debug_Graph.TopMost = true;
			debug_Graph.Width = 360;
			debug_Graph.Height = 360;
		}





		private void toolStripButton3_Click_1(object sender, EventArgs e)
		{
			// Shows a fixed message box and does nothing else.
			MessageBox.Show("11");
		}

		/// <summary>
		/// Whenever a target's visibility changes, its image resets to normal, so a highlight from
		/// an earlier hover never shows when the targets reappear. The three handlers below do the
		/// same.
		/// </summary>
		private void button_down_VisibleChanged(object sender, EventArgs e)
		{
			button_down.BackgroundImage= PP_Program.Properties.Resources.kd_down;
        }

		private void button_up_VisibleChanged(object sender, EventArgs e)
		{
			button_up.BackgroundImage = PP_Program.Properties.Resources.kd_up;
        }

		private void button_left_VisibleChanged(object sender, EventArgs e)
		{
			button_left.BackgroundImage = PP_Program.Properties.Resources.kd_return;
		}

		private void button_right_VisibleChanged(object sender, EventArgs e)
		{
			button_right.BackgroundImage = PP_Program.Properties.Resources.kd_right;
		}

		/// <summary>
		/// 将选中项目另存为
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void 文件另存为ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is created before the selection check, but it is shown only when the
			// middle tab control has a selected page.
			SaveFileDialog save_to_file = new SaveFileDialog();
			if (tab_mid.SelectedIndex < 0)
			{
				return;
			}
			// The first control of the selected middle page is taken to be the docked Child_form,
			// which is where docking places it.
			Child_form current_form = (Child_form)tab_mid.TabPages[tab_mid.SelectedIndex].Controls[0];//获取目前选择的页面中存的子窗口
            if (save_to_file.ShowDialog() == DialogResult.OK)
            {
                // The source path is file_path/Source/<form Name>/<project parameter Name>.xml,
                // and ".xml" is always appended to the chosen name; choosing "a.xml" gives
                // "a.xml.xml". This File.Copy overload throws if the target file already exists.
                File.Copy(file_path + "/Source/" + current_form.Name + "/" + pjt_S.Param[current_form.Name].Name + ".xml",
                    save_to_file.FileName + ".xml");
            }
        }

		private void toolStripMenuItem5_Click(object sender, EventArgs e)
		{
			// Imports a chosen XML source into the project folder and renames its node in the
			// project tree.
			OpenFileDialog open_xml = new OpenFileDialog();
			open_xml.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";//筛选器
			if (open_xml.ShowDialog() == DialogResult.OK)//选择文件关闭
			{
				XmlDocument xmldoc = new XmlDocument();
				// With the resolver set to null, no external resources referenced by the document
				// are loaded.
				xmldoc.XmlResolver = null;
				xmldoc.Load(open_xml.FileName);//打开xml
				// The file must contain root/struct with a filestruct attribute; if either node is
				// missing, the following lines throw on null.
				XmlElement root = (XmlElement)xmldoc.SelectSingleNode("root");//读根部
				XmlNode struct_node = root.SelectSingleNode("struct");//读文件类别
				XmlElement struct_value = struct_node as XmlElement;//list类存值
				string struct_type = struct_value.GetAttribute("filestruct").Trim();//滤空格
                // The type "PPSource" is stored as "PP", so the file lands in the PP folder and
                // under the PP tree node.
                if (struct_type == "PPSource")
                {
                    struct_type = "PP";
                }
				string name_node = System.IO.Path.GetFileNameWithoutExtension(open_xml.FileName);//读名字
                string source_node = open_xml.FileName;
                // The copy overwrites any file of the same name in Source/<type>.
                File.Copy(source_node, file_path + "/Source/" + struct_type + "/" + name_node + ".xml", true);
				TreeView tree = (TreeView)pjt_form.N_control;
				// Only the first child of the group's tree node is renamed, so that child must
				// already exist.
				tree.Nodes[0].Nodes[struct_type].Nodes[0].Text = name_node;
                // The imported name is written to Pjt.ini under the key "pn" in the section named
                // by the type.
                WritePrivateProfileString(struct_type, "pn", name_node, file_path + "/Pjt.ini");

            }
		}
		private void 从驱动器导入UploadFromServoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //读取开始参数位置
            string[] parameter_group = { "PA", "PB", "PC", "PD", "PJ", "PP"};
            // This array has one entry fewer than parameter_group. Index 5 is "PP", which takes
            // the other branch, so parameter_group_e is read only at indices 0 to 4.
            string[] parameter_group_e = { "pa0", "pb0", "pc0", "pd0", "pj0"};//常规读写
            short[] version = new short[1];
            // One word read from "pa2" serves as the drive version; a failed read stops the whole
            // import.
            modbus.start = "pa2";
            if (!modbus.readparam(ref version))
            {
                Error_text.Text = "编译完下载错误:无法检测到驱动器";
                return;
            }
            int version_value = version[0];
            // Versions below 2130 are rejected with an error text.
            if (version_value < 2130)
            {
                Error_text.Text = "编译完下载错误:此驱动器版本无法使用PP程序功能";
                return;
            }
            // The last decimal digit must be 0 or 1. Example: 2131 gives 1 and continues; 2135
            // gives 5 and reaches the error branch.
            int version_num = version_value % 10;
            if ((version_num == 0 || version_num == 1))
            {
                // The project window is opened first if it is missing or hidden, so that
                // pjt_form.N_control holds the tree used below.
                if (pjt_form == null || pjt_form.Visible == false)
                {
                    PJT_management_Click(sender, e);
                }
                TreeView pjt_tree = (TreeView)pjt_form.N_control;
                pjt_tree.Nodes[0].Text = "Servo_pjt";
                // A read failure writes an error and moves on to the next group, so later groups
                // are still read and the last error text is the one left showing.
                for (int i = 0; i < parameter_group.Length; i++)
                {
                    
                    if (parameter_group[i] == "PP")
                    {
                        string pjm_txt = string.Empty;
                        // Holds 17 interrupt entry words; AddLabel examines only the first 16.
                        short[] INTAddress = new short[17];//存储所有中断入口地址
                        // 704 words make 352 instruction/operand pairs, of which ValueTranslate
                        // reads the first 350.
                        short[] PP = new short[704];
                        modbus.start = "数控指令程序0";//第一个short存储PP指令，第二个参数存储参数序号
                        if (!modbus.readparam(ref PP))
                        {
                            Error_text.Text = "读取PP程序时,485通讯发生错误。";
                            continue;
                        }
                        modbus.start = "中断入口地址表(PP功能16级中断)";
                        if (!modbus.readparam(ref INTAddress))
                        {
                            Error_text.Text = "读取PP程序时,485通讯发生错误。";
                            continue;
                        }
                        // The PP undo history is cleared before translation, whether or not
                        // translation then succeeds.
                        pjt_S.Param["PP"].Undo_list.Clear();//清除下该指令历次操作
                        pjt_S.Param["PP"].Undo_index = 0;
                        // The tree node is replaced with "ServoPP" only when translation and
                        // labelling both succeed.
                        if (PPDecompiling(INTAddress, PP))
                        {
                            pjt_tree.Nodes[0].Nodes["PP"].Nodes.Clear();
                            pjt_tree.Nodes[0].Nodes["PP"].Nodes.Add("ServoPP");
                        }//反编译
                    }
                    else
                    {
                        // The group's table is treated as four columns wide. Example: a 40×4 table
                        // has Length 160, which gives 40 words to read.
                        short[] temp_values = new short[pjt_S.Param[parameter_group[i]].Undo_list[0].Length / 4];//另辟数组存储原始数据
                        modbus.start = parameter_group_e[i];
                        if (!modbus.readparam(ref temp_values))
                        {
                            Error_text.Text = "读取" + parameter_group[i] + "参数时,485通讯发生错误。";
                            continue;
                        }
                        for (int remove_i = 1; remove_i < pjt_S.Param[parameter_group[i]].Undo_list.Count; remove_i++)
                        {
                            pjt_S.Param[parameter_group[i]].Undo_list.Remove(remove_i);
                        }//清理历次操作
                        // The undo position returns to entry 0, the table that gets the drive
                        // values.
                        pjt_S.Param[parameter_group[i]].Undo_index = 0;
                        // Group i is stored at slot 2 + i*2, for example slot 2 for PA and slot 10
                        // for PJ.
                        pjt_tree_value[2 + i * 2] = parameter_group[i];
                        pjt_tree.Nodes[0].Nodes[parameter_group[i]].Nodes.Clear();
                        pjt_tree.Nodes[0].Nodes[parameter_group[i]].Nodes.Add("Servo" + parameter_group[i]);
                        for (int j = 0; j < pjt_S.Param[parameter_group[i]].Undo_list[0].Length / 4; j++)
                        {
                            // Row j's column 2 takes drive word j, so table row order must match
                            // the drive's parameter order.
                            pjt_S.Param[parameter_group[i]].Undo_list[0][j, 2] = temp_values[j];
                        }
                        pjt_S.Param[parameter_group[i]].Name = "Servo" + parameter_group[i];
                    }

                }
            }
            else
            {
                Error_text.Text = "此驱动器版本无法使用PP程序功能";
                return;
            }

        }

		
		/// <summary>
		/// Builds a 350-row, 4-column table from the drive's program and interrupt words. It stores
		/// the table in undo entry 0 only when both steps succeed, and writes an error text and
		/// returns false otherwise.
		/// </summary>
		public bool PPDecompiling(short[] INTAddress, short[] PPOrder)
		{
			// Column 0 holds labels, column 1 the instruction name and column 2 the operand;
			// column 3 is not filled here.
			object[,] temp = new object[350, 4];
			if (!ValueTranslate(PPOrder, ref temp))
			{
				Error_text.Text = "PP反编译发生错误";
				return false;
			}
			if (!AddLabel(INTAddress, ref temp))
			{
				Error_text.Text = "PP反编译发生错误";
				return false;
			}
			pjt_S.Param["PP"].Undo_list[0] = temp;
			pjt_S.Param["PP"].Name = "ServoPP";
			return true;
		}

		/// <summary>
		/// 将从服务器中传过来的指令代码和参数代码翻译成可用方便的类型
		/// </summary>
		/// <param name="PPOrder">饮食射程的PP码</param>
		/// <param name="temp_object">将翻译好的输出出来</param>
		/// <returns></returns>
		private bool ValueTranslate(short[] PPOrder, ref object[,] temp_object)
		{
			// Each row i takes the instruction from word 2i and the operand from word 2i+1.
			string value1 = string.Empty;//存储指令
			string value2 = string.Empty;//存储通过值的运算顺序确定的参数
			bool ifPJM = true;//记录当前指令是否有运算参数，当没有运算参数时，使用直接判断指令
			for (int i = 0; i < 350; i++)
			{
				value1 = FindOrderValue(PPOrder[i * 2], ref ifPJM);//寻找指令
				// PJM_Version.Text is parsed on every row; text that is not a number throws a
				// FormatException out of this method.
				value2 = FindPJMValue(PPOrder[i * 2 + 1], int.Parse(PJM_Version.Text));//寻找参数
				temp_object[i, 1] = value1;//填入指令
				// An empty operator name means the operand word is kept as a number or turned into
				// a label.
				if (value2.Equals(string.Empty))
				{
					if (value1 == "JUMP")
					{
						// For JUMP, the operand is a target row index, and both the current row's
						// operand and the target row's label get the same name. Example: row 5
						// JUMP 12 puts "J12" in row 5 column 2 and row 12 column 0. A target
						// outside 0 to 349 throws.
						temp_object[i, 2] = temp_object[PPOrder[i * 2 + 1], 0] = "J" + PPOrder[i * 2 + 1].ToString();
					}//如果是跳转指令
					else
						if (value1 == "CALL")
						{
							// CALL works the same way with a "C" prefix.
							temp_object[i, 2] = temp_object[PPOrder[i * 2 + 1], 0] = "C" + PPOrder[i * 2 + 1].ToString();
						}//如果是调用指令
						else
						{
							temp_object[i, 2] = PPOrder[i * 2 + 1];
						}

				}
				else//通过Dictionary回溯不到参数，是因为是数值直加指令得出
				{
					
					// ifPJM comes from FindOrderValue; when the instruction code is not found,
					// ifPJM keeps the previous row's value.
					if (ifPJM)
					{
						temp_object[i, 2] = value2;
					}//如果value2不等于空的话，说明本行为"P*M"样式，
					else
					{
						temp_object[i, 2] = PPOrder[i * 2 + 1];
					}
					//直加或者幂函数
				}
				try
				{
				}
				catch (Exception)
				{
					Error_text.Text = "PP反编译发生错误";
					return false;
				}


			}
			return true;
		}

		/// <summary>
		/// 通过值寻找名称
		/// </summary>
		/// <param name="order"></param>
		/// <param name="ifPJM"></param>
		/// <returns></returns>
		private string FindOrderValue(short order, ref bool ifPJM)
		{
			// A linear search with the first matching key winning. Each stored Value is parsed as
			// a short, so a non-numeric Value throws.
			foreach (string PPKey in pjt_S.Property["PP"].Keys)//对property中的所有参数键遍历
			{
				string value = pjt_S.Property["PP"][PPKey].Value;
				if (order == short.Parse(value))//如果值相同，就开始寻找键值
				{
					string pj1 = pjt_S.Property["PP"][PPKey].PJOperator;
					string m = pjt_S.Property["PP"][PPKey].MOperator;
					// An instruction whose two operator fields both equal Str_null is marked as
					// having no operator operand.
					if (pj1 == Str_null && m == Str_null)
					{
						ifPJM = false;
					}
					else
					{
						ifPJM = true;
					}
					return pjt_S.Property["PP"][PPKey].OrderValue;//返回结果
				}
			}
			// An unknown code gives an empty name and leaves ifPJM unchanged.
			return string.Empty;//否则返回空

		}
		/// <summary>
		/// 通过参数值寻找键值，主要用在幂运算上
		/// </summary>
		/// <param name="Value"></param>
		/// <param name="version"></param>
		/// <returns></returns>
		private string FindPJMValue(short Value, int version)
		{
			// With version 0 no lookup happens and the result is always empty, so every operand
			// stays numeric or becomes a label.
			if (version != 0)
			{
				// Returns the first SpecialOperater key whose value equals the operand word.
				foreach (string operater in SpecialOperater.Keys)//对Operater中的所有参数键遍历
				{
					if (Value == SpecialOperater[operater])//如果值相同，就开始寻找键值
					{
						return operater;//给出结果
					}
				}
			}
			else
			{

			}
			return string.Empty;//不返回内容
		}

		/// <summary>
		/// 添加标签
		/// </summary>
		/// <param name="INTAddress"></param>
		/// <param name="temp_obj"></param>
		/// <returns></returns>
		private bool AddLabel(short[] INTAddress, ref object[,] temp_obj)
		{
			// The loop stops before the last entry; with 17 entries it examines indices 0 to 15.
			// An entry of 0 is skipped.
			for (int i = 0; i < INTAddress.Length - 1; i++)
			{
				if (INTAddress[i] != 0)
				{
					try
					{
						// Entry i labels row INTAddress[i] as "INT"+i. Example: INTAddress[3] = 40
						// puts "INT3" in row 40. Because this runs after ValueTranslate, it
						// replaces any J/C label already in that row.
						temp_obj[INTAddress[i], 0] = "INT" + i.ToString();
					}
					catch (Exception)
					{
						Error_text.Text = "PP反编译发生错误";
						return false;
					}
				}
			}
			return true;
		}

		private void 添加监视ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeView tree = (TreeView)pjt_form.N_control;
			// The project tree's sixth group node is read, and its first child's text names the PP
			// form, keyed "PP"+name in Forms.
			string pjt_name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
			TabControl temp = (TabControl)Forms["PP" + pjt_name].Controls[0];//制作副本
			DataGridView dgv = (DataGridView)temp.TabPages[0].Controls[0];
			// CurrentRow is null when the grid has no current row, and this line then throws.
			int current_row_index = dgv.CurrentRow.Index;//获取当前行
			object raw_param_value = dgv.Rows[current_row_index].Cells[1].Value;
			string raw_param_string = raw_param_value == null ? null : raw_param_value.ToString();//获取其中的参数名称
			// An empty cell gives a null name, which this check skips.
			if (raw_param_string != null)
			{
				// Only names present in Monitored_param are added. The row number is the grid's
				// row count before the add, so numbering continues from the rows already there.
				if (Monitored_param.Keys.Contains(raw_param_string))//检测要不要添加
				{
					dgv_monitored_param_add.Rows.Add((dgv_monitored_param_add.Rows.Count), raw_param_string, Monitored_param[raw_param_string]);//添加该行
                    // SPD, POS_H and POS_L also add their companion entries. Nothing checks for
                    // rows already in the grid, so adding the same name twice gives duplicate
                    // rows.
                    if (raw_param_string == "SPD")//特殊添加：当选中速度时，应该把命令速度一起添加
                    {
						dgv_monitored_param_add.Rows.Add((dgv_monitored_param_add.Rows.Count), "COM_SPD", Monitored_param["COM_SPD"]);
					}
					if (raw_param_string == "POS_H")//特殊添加：当选中位置高位时，应该把命令位置高位一起添加
					{
						dgv_monitored_param_add.Rows.Add((dgv_monitored_param_add.Rows.Count), "COM_PH", Monitored_param["COM_PH"]);
					}
					if (raw_param_string == "POS_L")//特殊添加：当选中位置低位时，应该把命令位置一起添加
					{
						dgv_monitored_param_add.Rows.Add((dgv_monitored_param_add.Rows.Count), "COM_PL", Monitored_param["COM_PL"]);
						dgv_monitored_param_add.Rows.Add((dgv_monitored_param_add.Rows.Count), "COM_POS", Monitored_param["COM_POS"]);
					}
				}
			}
			

		}
	}
}
