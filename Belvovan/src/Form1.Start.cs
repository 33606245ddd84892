/*
 * Sets up the main window at startup, then handles the PD and motor-parameter views, the PD read
 * and write commands, and File—New. Form1_Load places every parameter grid at a fixed slot in
 * dgvCollection and gives the off-screen grids a BindingContext. It then seeds the PP undo
 * histories, maps the PP upload pages to g36–g41, and fills the PP instruction columns from
 * OrderTranslate.xml. After choosing default serial settings it opens the PA view through
 * button1_Click. Each view-switch handler shows one tab control, enables the matching read/write
 * menu items and highlights its own button. The PD handlers hand the transfer to PDFileOperation
 * over the shared Modbus object and report the outcome in message boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 启动状态: 登记全部表格, 填充数据源, 选择默认通讯设置, 打开PA界面
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // dgvCollection: 0-5 PA, 6-11 PB, 12-17 PJ, 18-23 PP下载, 24-25 PP上载, 26-29 空, 30-35 PC, 36-41 PD, 42-47 电机参数
            DataGridView[] grids = { dataGridView1, dataGridView2, dataGridView3, dataGridView4, dataGridView5, dataGridView6,
                dataGridView7, dataGridView8, dataGridView9, dataGridView10, dataGridView11, dataGridView12,
                dataGridView13, dataGridView14, dataGridView15, dataGridView16, dataGridView17, dataGridView18,
                dataGridView19, dataGridView20, dataGridView21, dataGridView22, dataGridView23, dataGridView24,
                dataGridView25, dataGridView26 };
            // These 18 grids go into slots 30–47, so slots 26–29 of dgvCollection are never filled
            // here.
            DataGridView[] grids2 = { dataGridView27, dataGridView28, dataGridView29, dataGridView30, dataGridView31, dataGridView32,
                dataGridView33, dataGridView34, dataGridView35, dataGridView36, dataGridView37, dataGridView38,
                dataGridView39, dataGridView40, dataGridView41, dataGridView42, dataGridView43, dataGridView44 };
            // The second copy writes up to slot 30 + 18 − 1 = 47, so dgvCollection needs at least
            // 48 entries or CopyTo throws.
            grids.CopyTo(dgvCollection, 0);
            grids2.CopyTo(dgvCollection, 30);
            // 备用表格尚未放到页面上: 先给它们BindingContext, 绑定数据源时即生成行
            foreach (DataGridView dgv in grids) dgv.BindingContext = this.BindingContext;
            foreach (DataGridView dgv in grids2) dgv.BindingContext = this.BindingContext;
            // Called only once both arrays are in dgvCollection and every grid has its
            // BindingContext.
            InitiatingDgvCollectionValue();
            // PP表格的撤销记录: 以空表为第0条, 第一次编辑单元格时要与它比较
            clear_pp_datatable(ref D_dgv19_undo_list, ref dgv19_index, dataGridView19);
            clear_pp_datatable(ref D_dgv20_undo_list, ref dgv20_index, dataGridView20);
            clear_pp_datatable(ref D_dgv21_undo_list, ref dgv21_index, dataGridView21);
            clear_pp_datatable(ref D_dgv22_undo_list, ref dgv22_index, dataGridView22);
            clear_pp_datatable(ref D_dgv23_undo_list, ref dgv23_index, dataGridView23);
            clear_pp_datatable(ref D_dgv24_undo_list, ref dgv24_index, dataGridView24);
            // PP上载页面 tabpage24-29 的功能码/客户码/程序码/版本
            pp["tabpage24"] = g36;
            pp["tabpage25"] = g37;
            pp["tabpage26"] = g38;
            pp["tabpage27"] = g39;
            pp["tabpage28"] = g40;
            pp["tabpage29"] = g41;

            // PP指令列的下拉项: OrderTranslate.xml中的指令
            System.Xml.XmlDocument order = new System.Xml.XmlDocument();
            // The path is built from the application base directory, not the working directory. A
            // missing or malformed file throws here, and none of the later startup steps run.
            order.Load(AppDomain.CurrentDomain.BaseDirectory + "OrderTranslate.xml");
            foreach (System.Xml.XmlNode node in order.DocumentElement.ChildNodes)
            {
                // Only element children are used, so comments and whitespace nodes in the XML are
                // skipped. The element's tag name, not its text, becomes the drop-down entry.
                if (node is System.Xml.XmlElement)
                {
                    // Each instruction is added to all six PP instruction columns in document
                    // order. A tag that appears twice in the XML therefore appears twice in every
                    // list.
                    foreach (DataGridViewComboBoxColumn column in new DataGridViewComboBoxColumn[] { Column2, Column7, Column12, Column17, Column22, Column27 })
                    {
                        column.Items.Add(node.Name);
                    }
                }
            }

            // These index values depend on the order of the items defined in the designer.
            toolStripComboBox3.SelectedIndex = 1;   // 9600, 驱动器PA52=1
            toolStripTextBox1.Text = "1";           // 驱动器地址PA51
            toolStripComboBox_check_style.SelectedIndex = 0;
            toolStripComboBox_stop_bit.SelectedIndex = 0;
            toolStripComboBox2.SelectedIndex = 0;
            toolStripComboBox4.SelectedIndex = 0;
            // Runs only after the baud rate, address, parity and stop-bit boxes hold their
            // defaults.
            SelectPort();
            toolStrip2.Visible = false;
            toolStripProgressBar1.Visible = false;
            // Calls the PA button handler directly so the window opens on the PA view. It comes
            // last so that every grid, list and setting above is already in place.
            button1_Click(this, EventArgs.Empty);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 隐藏的启动画面归主窗口所有, 它是Application.Run的主窗体: 关闭它, 程序随之结束
            foreach (Form owned in this.OwnedForms)
            {
                // OwnedForms returns an array, so closing a form inside the loop does not change
                // the collection being walked.
                owned.Close();
            }
        }

        private void enable_pd(bool enable)
        {
            // The PD button and both PD read and write menu items are switched together so they
            // never disagree.
            button8.Enabled = enable;
            pDToolStripMenuItem1.Enabled = enable;
            pDToolStripMenuItem.Enabled = enable;
        }

        private void enable_pj(bool enable)
        {
            // Same as enable_pd, but for the PJ button and both PJ menu items.
            button3.Enabled = enable;
            pJToolStripMenuItem1.Enabled = enable;
            pJToolStripMenuItem.Enabled = enable;
        }

        /// <summary>
        /// Reads the PD group, in the same way as PC.
        /// </summary>
        private void pDToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The PD ranges are reloaded from PDConfig.xml on every read, before the transfer
            // starts.
            this.upload_parameter_range("PDConfig.xml", ref temp_param_rangeD);

            // Modbus is shared by all parameter groups, so its progress callbacks are pointed back
            // at this form before each transfer.
            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);

            string Error_info = String.Empty;
            PDFileOperation pr = new PDFileOperation();
            pr.Hiding_PDparam = this.hiding_PDParam;
            // Reads pd.canRead entries into the PD tab control. On failure Error_info holds the
            // reason and error_code is added to it for display.
            if (!pr.ReadFromDriver(pd.canRead, ref tabControl7, Modbus, DgvSuqence, ref Error_info))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PD读取数据(PD parameters upload)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // PDRN increases only after a successful read. After the third successful read,
                // for example, the selected tab is titled "PD新读取参数(new file)3".
                PDRN++;
                tabControl7.SelectedTab.Text = "PD新读取参数(new file)" + PDRN.ToString();
                // The grid is assumed to be the first control on the selected PD page.
                DataGridView TempDgvPD = (DataGridView)tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0];

                // Backs up the larger of the read and write counts. With canRead 40 and canWrite
                // 35, for example, 40 rows are stored in PDdataStore.
                DataBackup(Max(pd.canRead, pd.canWrite), TempDgvPD, ref PDdataStore);
                MessageBox.Show("读取PD数据成功!(Upload succeed)", "PD读取数据(PD parameters upload)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes the PD group; the limits are checked against PDdtop.
        /// </summary>
        private void pDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.upload_parameter_range("PDConfig.xml", ref temp_param_rangeD);

            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);
            string Error_info = String.Empty;
            PDFileOperation pr = new PDFileOperation();
            pr.Hiding_PDparam = this.hiding_PDParam;
            // Writes pd.canWrite entries and checks their values against the limits in PDdtop.
            if (!pr.WriteToDriver(pd.canWrite, ref tabControl7, Modbus, ref Error_info, PDdtop))
            {
                Error_info += this.error_code;
                MessageBox.Show(Error_info, "PD写入数据(PD parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // A true result with a non-empty Error_info counts as a finished write that still
                // has messages. These are shown with the information icon, and the SET prompt is
                // not offered.
                if (!Error_info.Equals(String.Empty))
                {
                    Error_info += this.error_code;
                    MessageBox.Show(Error_info, "PD写入数据(PD parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (DialogResult.OK == MessageBox.Show("PD数据写入成功！(Download succeed)", "PD写入数据(PD parameters download)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                    {
                        // The SET operation is offered only after a write that left no messages.
                        if (DialogResult.Yes == MessageBox.Show("是否直接执行:内部操作—SET操作(Would you like to execute the EE-set operation?)", "内部操作—SET操作(EE-set operation)", MessageBoxButtons.YesNo))
                        {
                            // Passes the same sender and event arguments on to the SET handler.
                            this.setToolStripMenuItem_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 只保留读/写菜单中文字为text的项
        /// </summary>
        private void enable_param_menu(string text)
        {
            foreach (ToolStripMenuItem item in 读参数WToolStripMenuItem.DropDownItems)
            {
                // The match is exact and case-sensitive. enable_param_menu("PD") leaves only the
                // PD entries enabled in both menus.
                item.Enabled = item.Text == text;
            }
            foreach (ToolStripMenuItem item in 写参数ToolStripMenuItem.DropDownItems)
            {
                item.Enabled = item.Text == text;
            }
        }

        private void button8_Click(object sender, EventArgs e)//PD参数界面
        {
            enable_pj(true);
            exl_dialog2.dgv_row_height(6, 100);
            toolStripStatusLabel1.Visible = false;
            groupBox4.Visible = true;
            groupBox3.Visible = false;
            searchUserControl1.Visible = false;
            新建toolStripMenuItem.Enabled = true;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = false;
            tabControl2.Visible = false;
            tabControl3.Visible = false;
            tabControl4.Visible = false;
            tabControl5.Visible = false;
            tabControl6.Visible = false;
            tabControl7.Visible = true;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            exl_dialog2.Clear();
            通讯ToolStripMenuItem.Enabled = true;
            enable_param_menu("PD");
            // With no PD tab open the handler returns here. The button colours are not updated and
            // the drive version check does not run.
            if (tabControl7.SelectedIndex == -1)
                return;
            // As in the read handler, the first control on the selected page is taken as its grid.
            PDNotChangeParam((DataGridView)tabControl7.TabPages[tabControl7.SelectedIndex].Controls[0]);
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
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.Brown;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.AliceBlue;
            // 驱动器版本判断是否有PD功能
            int temp_pd_judge = Juder_version.judge_version("pd", ref Modbus);
            if (temp_pd_judge == 0)
            {
                MessageBox.Show("驱动器无PD功能[No PD function]", "功能无效[No function]", MessageBoxButtons.OK);
                enable_pd(false);
            }
            if (temp_pd_judge == 1)
            {
                enable_pd(true);
            }
            if (temp_pd_judge == -1)
            {
                MessageBox.Show("无法读取驱动器软件版本号[Can not load soft version from servo]" + Modbus.ModBusStatus + error_code, "版本号读取失败[Fail to load servo's soft version]", MessageBoxButtons.OK);
            }
        }

        private void button9_Click(object sender, EventArgs e)//电机参数界面
        {
            // Turns PD and PJ back on in case the PD or another view had turned them off.
            enable_pd(true);
            enable_pj(true);
            toolStripStatusLabel1.Visible = false;
            groupBox4.Visible = false;
            groupBox3.Visible = false;
            searchUserControl1.Visible = false;
            // File—New is disabled here because 新建toolStripMenuItem_Click has no branch for
            // tabControl8.
            新建toolStripMenuItem.Enabled = false;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = true;
            toolStripComboBox2.Visible = true;
            toolStripLabel5.Visible = true;
            toolStripTextBox10.Visible = true;
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = false;
            tabControl2.Visible = false;
            tabControl3.Visible = false;
            tabControl4.Visible = false;
            tabControl5.Visible = false;
            tabControl6.Visible = false;
            tabControl7.Visible = false;
            tabControl8.Visible = true;
            tabControl9.Visible = false;
            通讯ToolStripMenuItem.Enabled = true;
            enable_param_menu("电机参数");
            // Unlike the PD view, this handler does not return early when no tab is selected. The
            // rest of the setup always runs.
            if (tabControl8.SelectedIndex != -1)
            {
                DRNotChangeParam((DataGridView)tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0]);
            }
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
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.Brown;
            button11.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// 文件—新建: 在当前界面新建文件
        /// </summary>
        private void 新建toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first visible tab control decides which file type is created. When tabControl8
            // is the visible one, nothing happens.
            if (tabControl1.Visible)
            {
                PAFileOperation PAFileOper = new PAFileOperation();
                PAFileOper.Hiding_PAparam = this.hiding_PAParam;
                PAFileOper.NewFile(Max(pa.canRead, pa.canWrite), ref tabControl1, ref this.DgvSuqence);
            }
            else if (tabControl2.Visible)
            {
                PBFileOperation PBFileOper = new PBFileOperation();
                PBFileOper.Hiding_PBparam = this.hiding_PBParam;
                PBFileOper.NewFile(Max(pb.canRead, pb.canWrite), ref tabControl2, ref this.DgvSuqence);
            }
            else if (tabControl3.Visible)
            {
                // PJ, PC and PP create their file operation object without setting any
                // hidden-parameter list, unlike PA, PB and PD.
                new PJFileOperation().NewFile(Max(pj.canRead, pj.canWrite), ref tabControl3, ref this.DgvSuqence);
            }
            else if (tabControl4.Visible)
            {
                // The PP file is created with a count of 0 instead of a read/write maximum.
                new PPFileOperation().NewFile(0, ref tabControl4, ref this.DgvSuqence);
            }
            else if (tabControl5.Visible)
            {
                // This NewFile takes no tab control or sequence argument.
                new AddressPPFileOperation().NewFile();
            }
            else if (tabControl6.Visible)
            {
                new PCFileOperation().NewFile(Max(pc.canRead, pc.canWrite), ref tabControl6, ref this.DgvSuqence);
            }
            else if (tabControl7.Visible)
            {
                PDFileOperation PDFileOper = new PDFileOperation();
                PDFileOper.Hiding_PDparam = this.hiding_PDParam;
                PDFileOper.NewFile(Max(pd.canRead, pd.canWrite), ref tabControl7, ref this.DgvSuqence);
            }
            else if (tabControl9.Visible)
            {
                // ECFileOper is a field reused across calls, while the other branches build a new
                // operation object each time.
                ECFileOper.NewFile(0, ref tabControl9, ref this.DgvSuqence);
            }
        }

        /// <summary>
        /// 比较—驱动器使用记录
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Form9 is kept while it is alive and rebuilt only after it has been disposed, so
            // repeated clicks reuse a single window.
            if (f9 == null || f9.IsDisposed)
            {
                f9 = new Form9(Modbus);
            }
            f9.Show();
        }
    }
}
