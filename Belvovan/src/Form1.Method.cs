/*
 * Switches the main form between its editing views. Each button handler shows one tab control and
 * hides the rest, resets and locks cells in the selected grid, and enables only the matching read
 * and write menu entries. It also highlights its own button in brown and sets the others to
 * AliceBlue. The PA, PB and PJ handlers drive the exl_dialog2 property panel. The two PP handlers
 * use exl_dialog1, read the highest PP instruction level from an INI file beside the executable,
 * and query the drive's version through the shared Modbus object, showing both values in the
 * status bar. The shared fields iniPath, PPHighestLevel and DriverVersion are overwritten on each
 * PP switch.
 */
namespace Belvovan
{
    using OSC_Function;
    using PP_Program;
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using Transmition;   
    using WindowsFormsControlLibrary1;

    public partial class Form1 : Form
    {
        /// <summary>
        /// tabControl1 must have a selected page whose first child control is a DataGridView.
        /// SelectedIndex is used here without the -1 check that the PB and PJ handlers make, so
        /// with no page open the TabPages lookup throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)//PA参数读写界面
        {

            exl_dialog2.dgv_row_height(6, 100);
            toolStripStatusLabel1.Visible = true;
            exl_doalog_load_proc("PA属性", exl_dialog2);
            groupBox4.Visible = true;
            groupBox3.Visible = false;
            searchUserControl1.Visible = false;
            DataGridView dgv;
            dgv = (DataGridView)tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0];
            // Every cell goes back to white first, so grey marks left from an earlier visit are
            // cleared before nochange_Param is applied again. Row ReadOnly flags are not undone
            // here; only the colour is reset.
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Rows[j].Cells[i].Style.BackColor = Color.White;
                }
            }            
            // Each entry in nochange_Param is a row to grey out and lock. An index past the last
            // row throws inside the try, and the break then skips every entry after it. Example:
            // with 100 rows and the list {3, 150, 7}, row 3 is locked, 150 throws, and row 7 is
            // left editable.
            foreach (int temp in nochange_Param)
            {
                try
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[temp].Cells[i].Style.BackColor = Color.LightGray;
                        dgv.Rows[temp].ReadOnly = true;
                    }
                }
                catch
                {
                    break;
                }
            }
            enable_pd(true);
            enable_pj(true);
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            新建toolStripMenuItem.Enabled = true;
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = true;//显示PA参数读写界面
            tabControl2.Visible = false;//隐藏PB命令读写界面
            tabControl3.Visible = false;//隐藏PJ命令读写界面
            tabControl4.Visible = false;//隐藏PP程序写入密码界面
            tabControl5.Visible = false;//隐藏PP程序上载密码界面
            tabControl6.Visible = false;//隐藏
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            exl_dialog2.Clear();
            通讯ToolStripMenuItem.Enabled = true;
            // Only the drop-down entry whose Text is exactly "PA" stays enabled. The foreach casts
            // every item to ToolStripMenuItem, so a separator or any other item type in these
            // menus would throw InvalidCastException.
            foreach (ToolStripMenuItem temp in 读参数WToolStripMenuItem.DropDownItems)
            {
                if (temp.Text != "PA")
                {
                    temp.Enabled = false;
                }
                else
                {
                    temp.Enabled = true;
                }
            }
            foreach (ToolStripMenuItem temp in 写参数ToolStripMenuItem.DropDownItems)
            {
                if (temp.Text != "PA")
                {
                    temp.Enabled = false;
                }
                else
                {
                    temp.Enabled = true;
                }
            }

            toolStripButton4.Enabled = true;
            toolStripButton5.Enabled = true;
            PP工具ToolStripMenuItem.Enabled = false;
            反编译工具ToolStripMenuItem.Enabled = false;
            toolStrip2.Visible = false;
            // Brown marks the button of the active view, and the other view buttons are reset to
            // AliceBlue.
            button1.BackColor = Color.Brown;
            button2.BackColor = Color.AliceBlue;
            button3.BackColor = Color.AliceBlue;
            button5.BackColor = Color.AliceBlue;
            button6.BackColor = Color.AliceBlue;
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// The PB grid is touched only when tabControl2 has a selected page. With none open, the
        /// views and menus still switch, but the final block is skipped, so the toolbar state and
        /// button colours keep their previous values.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//PB命令读写界面
        {
            enable_pd(true);
            enable_pj(true);
            exl_dialog2.dgv_row_height(6, 100);
            toolStripStatusLabel1.Visible = false;
            groupBox4.Visible = true;
            groupBox3.Visible = false;
            exl_doalog_load_proc("PB属性", exl_dialog2);
            searchUserControl1.Visible = false;
            #region 主窗口数据表编辑
            if (tabControl2.SelectedIndex != -1)
            {
                DataGridView dgv;
                // Like the later guard, this lookup runs only when tabControl2.SelectedIndex is not
                // -1.
                dgv = (DataGridView)tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0];

                for (int j = 0; j < dgv.Rows.Count; j++)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[j].Cells[i].Style.BackColor = Color.White;
                    }
                }
            
                #region 128/127写不可编辑
                // Row locking depends on what Max(pb.canRead, pb.canWrite) returns. For 128, rows
                // 5 and 127 are greyed and made read-only; for 100, only row 5 is. For any result
                // above 128, neither branch runs and no row is locked here. Rows 5 and 127 must
                // exist in the grid for these branches not to throw.
                if (Max(pb.canRead, pb.canWrite) == 128)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[5].Cells[i].Style.BackColor = Color.LightGray;
                        dgv.Rows[127].Cells[i].Style.BackColor = Color.LightGray;
                    }
                       dgv.Rows[5].ReadOnly = true;
                       dgv.Rows[127].ReadOnly = true;
                }
                if (Max(pb.canRead, pb.canWrite) < 128)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[5].Cells[i].Style.BackColor = Color.LightGray;
                    }
                    dgv.Rows[5].ReadOnly = true;
                }
                #endregion
            }
            #endregion
            新建toolStripMenuItem.Enabled = true;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = false;//隐藏PA参数读写界面
            tabControl2.Visible = true;//显示PB命令读写界面
            tabControl3.Visible = false;//隐藏PJ命令读写界面
            tabControl4.Visible = false;//隐藏PP程序写入密码界面
            tabControl5.Visible = false;//隐藏PP程序上载密码界面
            tabControl6.Visible = false;//隐藏
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            exl_dialog2.Clear();
            通讯ToolStripMenuItem.Enabled = true;
            // Same exact-text filter as in the PA view, keeping only the "PB" entries enabled.
            foreach (ToolStripMenuItem temp_ in 读参数WToolStripMenuItem.DropDownItems)
            {
                if (temp_.Text != "PB")
                {
                    temp_.Enabled = false;
                }
                else
                {
                    temp_.Enabled = true;
                }
            }
            foreach (ToolStripMenuItem temp_ in 写参数ToolStripMenuItem.DropDownItems)
            {
                if (temp_.Text != "PB")
                {
                    temp_.Enabled = false;
                }
                else
                {
                    temp_.Enabled = true;
                }
            }
            /////////////////////////////////////////////
            if (tabControl2.SelectedIndex == -1)//////防止PB不打开，只能用“文件+“打开时候出现BUG
            {
            }
            else
            {
                // Runs only with a PB page open. It passes that page's grid to PBNotChangeParam
                // after the row locking above, then enables toolbar buttons 4 and 5 and highlights
                // button2.
                PBNotChangeParam((DataGridView)tabControl2.TabPages[tabControl2.SelectedIndex].Controls[0]);
                toolStripButton4.Enabled = true;
                toolStripButton5.Enabled = true;
                PP工具ToolStripMenuItem.Enabled = false;
                反编译工具ToolStripMenuItem.Enabled = false;
                toolStrip2.Visible = false;
                button1.BackColor = Color.AliceBlue;
                button2.BackColor = Color.Brown;
                button3.BackColor = Color.AliceBlue;
                button5.BackColor = Color.AliceBlue;
                button6.BackColor = Color.AliceBlue;
                button7.BackColor = Color.AliceBlue;
                button8.BackColor = Color.AliceBlue;
                button9.BackColor = Color.AliceBlue;
                button11.BackColor = Color.AliceBlue;
            }          
        }

        /// <summary>
        /// Sets the panel name directly instead of going through exl_doalog_load_proc as the PA and
        /// PB views do. Only enable_pd is called up front, so the PJ enable state is decided by the
        /// version check at the end.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)//PJ效果界面
        {
            enable_pd(true);
            exl_dialog2.dgv_row_height(6, 100);
            toolStripStatusLabel1.Visible = false;
            groupBox4.Visible = true;
            groupBox3.Visible = false;
            exl_dialog2.Control_Name = "PJ属性";
            searchUserControl1.Visible = false;
            if (tabControl3.SelectedIndex != -1)
            {
                DataGridView dataStore;
                dataStore = (DataGridView)tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0];
                // Only the background colour is reset. Any row locking for this grid comes from
                // PJNotChangeParam below.
                for (int j = 0; j < dataStore.Rows.Count; j++)
                {
                    for (int i = 0; i < dataStore.Columns.Count; i++)
                    {
                        dataStore.Rows[j].Cells[i].Style.BackColor = Color.White;
                    }
                }
            }

            新建toolStripMenuItem.Enabled = true;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            groupBox2.Visible = false;
            groupBox1.Visible = false;
            toolStripStatusLabel2.Text = null;
            tabControl1.Visible = false;//隐藏PA参数读写界面
            tabControl2.Visible = false;//隐藏PB命令读写界面
            tabControl3.Visible = true;//显示PJ命令读写界面
            tabControl4.Visible = false;//隐藏PP程序写入密码界面
            tabControl5.Visible = false;//隐藏PP程序上载密码界面
            tabControl6.Visible = false;//隐藏
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            exl_dialog2.Clear();
            通讯ToolStripMenuItem.Enabled = true;
            foreach (ToolStripMenuItem temp in 读参数WToolStripMenuItem.DropDownItems)
            {
                if (temp.Text != "PJ")
                {
                    temp.Enabled = false;
                }
                else
                {
                    temp.Enabled = true;
                }
            }
            foreach (ToolStripMenuItem temp in 写参数ToolStripMenuItem.DropDownItems)
            {
                if (temp.Text != "PJ")
                {
                    temp.Enabled = false;
                }
                else
                {
                    temp.Enabled = true;
                }
            }
            if (tabControl3.SelectedIndex == -1)//////防止PJ不打开，只能用“文件+“打开时候出现BUG
            {
            }
            else
            {
                PJNotChangeParam((DataGridView)tabControl3.TabPages[tabControl3.SelectedIndex].Controls[0]);
                toolStripButton4.Enabled = true;
                toolStripButton5.Enabled = true;
                PP工具ToolStripMenuItem.Enabled = false;
                反编译工具ToolStripMenuItem.Enabled = false;
                toolStrip2.Visible = false;
                button1.BackColor = Color.AliceBlue;
                button2.BackColor = Color.AliceBlue;
                button3.BackColor = Color.Brown;
                button5.BackColor = Color.AliceBlue;
                button6.BackColor = Color.AliceBlue;
                button7.BackColor = Color.AliceBlue;
                button8.BackColor = Color.AliceBlue;
                button9.BackColor = Color.AliceBlue;
                button11.BackColor = Color.AliceBlue;
                int temp_pj_judge = 0;
                // The version query runs on every switch to this view while a PJ page is open,
                // using the "pp" argument and the shared Modbus object by reference. A result of 0
                // shows a no-function message and calls enable_pj(false). A result of 1 calls
                // enable_pj(true).
                temp_pj_judge = Juder_version.judge_version("pp", ref Modbus);
                if (temp_pj_judge == 0)
                {
                    MessageBox.Show("驱动器无PJ功能[No PJ function]", "功能无效[No function]", MessageBoxButtons.OK);
                    enable_pj(false);
                }
                if (temp_pj_judge == 1)
                {
                    enable_pj(true);
                }
                // On -1, the message appends Modbus.ModBusStatus and error_code, and enable_pj is
                // not called, so the PJ controls keep their earlier state. Any other result does
                // nothing at all.
                if (temp_pj_judge == -1)
                {
                    MessageBox.Show("无法读取驱动器软件版本号[Can not load soft version from servo]" + Modbus.ModBusStatus + error_code, "版本号读取失败[Fail to load servo's soft version]", MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Sets the PP panel layout: heights for rows 0 to 3 and 5 to 7 of exl_dialog1 (row 4 is
        /// left as it is), the widths of its first two columns, and the first column and first row
        /// of exl_dialog4. It is called each time the download view opens, so these sizes are
        /// reapplied on every switch.
        /// </summary>
        private void PP_Property_Init()
        {
            exl_dialog1.Control_Name = "PP程序属性";
            exl_dialog1.dgv_row_height(0, 20);
            exl_dialog1.dgv_row_height(1, 20);
            exl_dialog1.dgv_row_height(2, 100);
            exl_dialog1.dgv_row_height(3, 20);
            exl_dialog1.dgv_row_height(5, 20);//密级行/次最高级
            exl_dialog1.dgv_row_height(6, 20);//密码行/指令集版本号
            exl_dialog1.dgv_row_height(7, 26);//校验wo
            exl_dialog1.dgv_column_length(1, 71);//中间单元格长度
            exl_dialog1.dgv_column_length(0, 76);//左侧菜单长度
            exl_dialog4.dgv_column_length(0, 76);
            exl_dialog4.dgv_row_height(0, 30);
        }
        /// <summary>
        /// tabControl4 must have a selected page with a DataGridView as its first control, because
        /// its SelectedIndex is used without a -1 check.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)//PP程序写入密码界面
        {
            enable_pd(true);
            enable_pj(true);
            toolStripStatusLabel1.Visible = false;
            toolStripButton13.Text = "PP程序写入密码设置[PP program download password settings]";
            exl_dialog3.Visible = true;
            exl_dialog1.Visible = true;
            exl_dialog4.Visible = true;
            groupBox3.Visible = true;
            groupBox4.Visible = false;
            PP_Property_Init();
            // iniPath is rebuilt from the application base directory on every call, so
            // EEversion.ini is looked up next to the executable.
            iniPath = System.AppDomain.CurrentDomain.BaseDirectory;
            iniPath += "EEversion.ini";
            StringBuilder temp_stringbd = new StringBuilder(255);//判断是否写入信息用变量，兼容旧PC端文件
            // Reads key "l" of section "PPHighestLevel" into the 255-character buffer. When the
            // file or the key is absent, the default "nop" is copied instead, so the status bar
            // shows "nop" rather than an empty level. Longer values are cut to fit the buffer.
            GetPrivateProfileString("PPHighestLevel", "l", "nop", temp_stringbd, 255, iniPath);
            PPHighestLevel = temp_stringbd.ToString();
            DataGridView dgv;

            dgv = (DataGridView)tabControl4.TabPages[tabControl4.SelectedIndex].Controls[0];
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Rows[j].Cells[i].Style.BackColor = Color.White;
                }
            }
            // Points the search control at tabControl4 with the current selection of
            // toolStripComboBox4. Its visibility is not changed here, unlike the other views,
            // which hide it.
            searchUserControl1.tabControlAssignment(this.tabControl4, toolStripComboBox4.SelectedIndex);
            新建toolStripMenuItem.Enabled = true;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            groupBox2.Visible = false;
            groupBox1.Visible = true;

            tabControl1.Visible = false;//隐藏PA参数读写界面
            tabControl2.Visible = false;//隐藏PB命令读写界面
            tabControl3.Visible = false;//隐藏PJ命令读写界面
            tabControl4.Visible = true;//显示PP程序写入密码界面
            tabControl5.Visible = false;//隐藏PP程序上载密码界面
            tabControl6.Visible = false;//隐藏
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            exl_dialog1.Clear_pp();
            // Download view: parameter toolbar buttons 4 and 5 and the communication menu are
            // turned off, while the PP tools menu and the listed toolStrip2 buttons are turned on.
            // The upload view turns those same toolStrip2 buttons off again.
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = false;
            PP工具ToolStripMenuItem.Enabled = true;
            反编译工具ToolStripMenuItem.Enabled = false;
            通讯ToolStripMenuItem.Enabled = false;

            toolStrip2.Visible = true;
            toolStripSplitButton1.Enabled = true;
            toolStripButton11.Enabled = true;
            toolStripButton8.Enabled = true;
            toolStripButton9.Enabled = true;
            toolStripButton10.Enabled = true;
            toolStripButton19.Enabled = true;
            toolStripButton14.Enabled = true;
            toolStripButton15.Enabled = true;
            button1.BackColor = Color.AliceBlue;
            button2.BackColor = Color.AliceBlue;
            button3.BackColor = Color.AliceBlue;
            button5.BackColor = Color.Brown;
            button6.BackColor = Color.AliceBlue;
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.AliceBlue;
            //查询驱动器软件版本号
            AddressPPFileOperation addrpp = new AddressPPFileOperation();
            // ReadVersion fills DriverVersion through ref and returns whether the read worked. On
            // false, the status bar shows the INI level with the drive's level as unknown, and
            // DriverVersion is not printed, so a value left from an earlier read never appears as
            // current.
            if (addrpp.ReadVersion(ref DriverVersion, Modbus) == true)
            {
                toolStripStatusLabel2.Text = "PP指令集版本号(HMS)[PP instruction version(HMS)]:" + PPHighestLevel + ",PP指令集版本号(驱动器)[PP instruction version(servo)]:" + DriverVersion.ToString();
            }
            else
            {
                toolStripStatusLabel2.Text = "PP指令集版本号(HMS)[PP instruction version(HMS)]:" + PPHighestLevel + ",PP指令集版本号(驱动器):未知[PP instruction version(servo)]:unknow";
            }
        }

        /// <summary>
        /// Upload view: the three property panels are hidden, and exl_dialog1 is loaded under the
        /// PP program title instead of being laid out by PP_Property_Init. The INI read and drive
        /// version query are the same as in the download view, and the search control is hidden.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)//PP程序上载界面
        {
            enable_pd(true);
            enable_pj(true);
            toolStripStatusLabel1.Visible = false;
            toolStripButton13.Text = "PP程序上载密码设置[PP program upload password settings]";
            exl_dialog3.Visible = false;
            exl_dialog1.Visible = false;
            exl_dialog4.Visible = false;
            groupBox4.Visible = false;
            groupBox3.Visible = true;
            exl_doalog_load_proc("PP程序属性[PP Program Properties]", exl_dialog1);
            iniPath = System.AppDomain.CurrentDomain.BaseDirectory;
            iniPath += "EEversion.ini";
            StringBuilder temp_stringbd = new StringBuilder(255);//判断是否写入信息用变量，兼容旧PC端文件
            GetPrivateProfileString("PPHighestLevel", "l", "nop", temp_stringbd, 255, iniPath);
            PPHighestLevel = temp_stringbd.ToString();
            searchUserControl1.Visible = false;
            新建toolStripMenuItem.Enabled = true;
            toolStripButton5.Visible = true;
            toolStripLabel4.Visible = false;
            toolStripComboBox2.Visible = false;
            toolStripLabel5.Visible = false;
            toolStripTextBox10.Visible = false;
            groupBox1.Visible = false;
            groupBox2.Visible = true;//显示PP
            tabControl1.Visible = false;//隐藏PA参数读写界面
            tabControl2.Visible = false;//隐藏PB命令读写界面
            tabControl3.Visible = false;//隐藏PJ命令读写界面
            tabControl4.Visible = false;//隐藏PP程序写入密码界面
            tabControl5.Visible = true;//显示PP程序上载密码界面
            tabControl6.Visible = false;//隐藏
            tabControl7.Visible = false;
            tabControl8.Visible = false;
            tabControl9.Visible = false;
            PP工具ToolStripMenuItem.Enabled = false;
            toolStrip2.Visible = true;
            // All the toolStrip2 buttons that the download view enables are disabled here, while
            // the strip itself stays visible.
            toolStripSplitButton1.Enabled = false;
            toolStripButton11.Enabled = false;
            toolStripButton8.Enabled = false;
            toolStripButton9.Enabled = false;
            toolStripButton10.Enabled = false;
            toolStripButton19.Enabled = false;
            toolStripButton14.Enabled = false;
            toolStripButton15.Enabled = false;
            反编译工具ToolStripMenuItem.Enabled = true;
            通讯ToolStripMenuItem.Enabled = false;
            button1.BackColor = Color.AliceBlue;
            button2.BackColor = Color.AliceBlue;
            button3.BackColor = Color.AliceBlue;
            button5.BackColor = Color.AliceBlue;
            button6.BackColor = Color.Brown;
            button7.BackColor = Color.AliceBlue;
            button8.BackColor = Color.AliceBlue;
            button9.BackColor = Color.AliceBlue;
            button11.BackColor = Color.AliceBlue;
            //查询驱动器软件版本号
            AddressPPFileOperation addrpp = new AddressPPFileOperation();
            if (addrpp.ReadVersion(ref DriverVersion, Modbus) == true)
            {
                toolStripStatusLabel2.Text = "PP指令集版本号(HMS)[PP instruction version(HMS)]:" + PPHighestLevel + ",PP版本号(驱动器)[PP instruction version(servo)]:" + DriverVersion.ToString();
            }
            else
            {
                toolStripStatusLabel2.Text = "PP指令集版本号(HMS)[PP instruction version(HMS)]:" + PPHighestLevel + ",PP版本号(驱动器):未知[PP instruction version(servo)]:unknow";
            }
            // Besides updating the second status label, this view also clears the third.
            toolStripStatusLabel3.Text = null;
        }

        #region 变长减速波
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)//变长减速波的数据提示
        {
            // Shows details for the clicked row in exl_dialog2 through PAdtop and
            // temp_param_rangeA. A click on the column header gives RowIndex -1, which is passed
            // on unchanged.
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, temp_param_rangeA);
        }
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Identical to dataGridView1_CellClick: both grids report their rows through the same
            // PAdtop and temp_param_rangeA.
            PAdtop.Row_Info(exl_dialog2, e.RowIndex, temp_param_rangeA);
        }
        #endregion
    }
}
