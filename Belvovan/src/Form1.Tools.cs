/*
 * Event handlers for the main form. Some open tool windows only after checking the drive's version
 * or communication through the shared Modbus object, whose start property selects what readparam
 * and ee_read read. Menu items and keyboard shortcuts forward to a shared set of row-edit and
 * copy/paste handlers. Progress-bar updates are marshalled onto the UI thread. Text boxes and grid
 * cells are checked, and valid text-box values are written into pp under the selected tab's name.
 * Each PP grid's validated cells are routed to pp_updata_function together with that grid's own
 * index field and undo list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Belvovan
{
    public partial class Form1 : Form
    {
        #region ModbusRead PA参数读取
        /// <summary>
        /// The value from judge_version picks the path. A result of -1 (version unreadable) or 0
        /// (version refused) shows a Yes/No box, and Yes opens Form7 with false. Any other result
        /// falls through to the baud-rate check, and only that path can open Form7 with true.
        /// </summary>
        private void 监视器ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            judge jd = new judge();
            int judge_intget;
            // Modbus is passed by ref, so judge_version works on the same connection object the
            // rest of the form uses.
            judge_intget = jd.judge_version("示波器", ref Modbus);
            if (judge_intget == -1)
            {
                if (DialogResult.Yes == MessageBox.Show("无法读取软件版本号,继续请按是“Y”",
                  "无法读取PA2号软件版本参数", MessageBoxButtons.YesNo))
                {
                    OSC_Function.Form7 osc;
                    osc = new OSC_Function.Form7(Modbus, false, power);//6板以下的版本
                    osc.Show();
                }
                return;
            }
            if (judge_intget == 0)
            {
                if (DialogResult.Yes ==
                    MessageBox.Show("此版本无法使用此功能继续请按是“Y”",
                    "版本错误", MessageBoxButtons.YesNo))
                {
                    OSC_Function.Form7 osc;
                    osc = new OSC_Function.Form7(Modbus, false, power);//6板以下的版本
                    osc.Show();
                    return;
                }
                return;
            }
            // Form7 opens only at 38400 baud or more. At 19200 the handler shows the message and
            // returns with no window. At 38400 or 115200 it opens Form7 with true.
            if (Modbus.BaudRate < 38400)
            {
                MessageBox.Show("当前示波器下请使用38400及以上的波特率，选择‘是’将改写为38400的波特率，同时请手动将驱动器PA52号参数改为3，选择‘否’退出当前操作", "波特率", MessageBoxButtons.OK);
            }
            else
            {
                OSC_Function.Form7 osc;
                osc = new OSC_Function.Form7(Modbus, true, power);
                osc.Show();
            }

        }

        private void 驱动器状态监控ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form10 receives the shared Modbus object rather than its own connection.
            Form10 frm = new Form10(Modbus);
            frm.Show();
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {


        }
        private void searchUserControl1_MouseDown(object sender, MouseEventArgs e)
        {

            // Stores the negated grab point inside the control. A click at (10,5) gives (-10,-5),
            // which MouseMove adds back to keep the same point under the cursor.
            StartPoint = new Point(-e.X, -e.Y);


        }

        private void searchUserControl1_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {

                // Screen cursor position minus the form's Location gives a position relative to
                // the form. With the cursor at (300,200) and the form at (100,50) this gives
                // (200,150). Offsetting by a grab of (-10,-5) then places the control at
                // (190,145).
                Point mousePos = new Point(Control.MousePosition.X - Location.X, Control.MousePosition.Y - Location.Y);

                mousePos.Offset(StartPoint.X, StartPoint.Y);
                this.searchUserControl1.Location = mousePos;//使searchUserControl1 移动

            }
        }


        private void 驱动器使用时间ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // readparam reads from the address set in start, so start must be set to "pa0" before
            // the loop.
            Modbus.start = "pa0";
            int ii = 0;
            short[] Mo = new short[1];
            // Tries the read up to four times. The first success opens Form11 and breaks with ii
            // below 4. Four failures leave ii at 4.
            for (ii = 0; ii < 4; ii++)
            {
                if (Modbus.readparam(ref Mo))
                {
                    Form11 frm = new Form11(Modbus);
                    frm.Show();
                    break;
                }
            }
            // ii reaches 4 only when every attempt failed, because a success always breaks out
            // earlier.
            if (ii == 4)
            {
                MessageBox.Show("通讯不成功,请检查PA52是否和软件设置匹配或者驱动器连接是否出错", "通讯错误", MessageBoxButtons.OK);
            }
        }

        #endregion


        private void 空白行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These menu items reuse the handlers of the matching items, passing sender and e
            // unchanged, so both entries run one implementation.
            空白行ToolStripMenuItem1_Click(sender, e);
        }

        private void 复制剪切行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            复制剪切行ToolStripMenuItem1_Click(sender, e);
        }

        private void 删除行ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            删除行ToolStripMenuItem_Click(sender, e);
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripMenuItem4_Click(sender, e);
        }

        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripMenuItem5_Click(sender, e);
        }

        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripMenuItem6_Click(sender, e);
        }

        //dataGridView19 按键事件
        private void dataGridView19_KeyDown(object sender, KeyEventArgs e)
        {
            // The shortcuts act only while tabControl4 is shown. Otherwise the key press is
            // ignored here.
            if (tabControl4.Visible == false)
            {
                return;
            }
            // Each check is independent, so one key event can match at most one of them. Ctrl+C
            // copies, Ctrl+V pastes and Ctrl+X cuts. Ctrl+Insert adds a blank row and Alt+Insert
            // copies or cuts a row. Delete removes a row without checking modifiers, so
            // Ctrl+Delete also deletes.
            if (e.KeyCode.ToString() == Keys.C.ToString() && e.Control == true)
            {
                toolStripMenuItem4_Click(sender, e);
            }
            if (e.KeyCode.ToString() == Keys.V.ToString() && e.Control == true)
            {
                toolStripMenuItem6_Click(sender, e);
            }
            if (e.KeyCode.ToString() == Keys.X.ToString() && e.Control == true)
            {
                toolStripMenuItem5_Click(sender, e);
            }
            if (e.KeyCode.ToString() == Keys.Insert.ToString() && e.Control == true)
            {
                空白行ToolStripMenuItem1_Click(sender, e);
            }
            if (e.KeyCode.ToString() == Keys.Insert.ToString() && e.Alt == true)
            {
                复制剪切行ToolStripMenuItem1_Click(sender, e);
            }
            if (e.KeyCode.ToString() == Keys.Delete.ToString())
            {
                删除行ToolStripMenuItem_Click(sender, e);
            }

        }

        /// <summary>
        /// Adds a PP instruction to all six combo columns. Only Column2 is checked for a duplicate,
        /// so the columns are expected to hold the same items. A duplicate shows a message and
        /// returns false with nothing added.
        /// </summary>
        public bool ColumnComboAddValue(string value)
        {
            if (Column2.Items.Contains(value) == true)
            {
                MessageBox.Show("已包含此项PP指令", "添加错误", MessageBoxButtons.OK);
                return false;
            }

            Column2.Items.Add(value);//向列中添加值
            Column7.Items.Add(value);
            Column12.Items.Add(value);
            Column17.Items.Add(value);
            Column22.Items.Add(value);
            Column27.Items.Add(value);
            return true;
        }

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When called off the UI thread, the method re-invokes itself synchronously on the UI
        /// thread through the Transmition.ProgressBarRunning delegate, then returns. On the UI
        /// thread it sets Maximum before Value, because ProgressBar rejects a Value above Maximum.
        /// For example, i=3 and j=10 shows 30%, while i greater than j throws.
        /// </summary>
        private void ProgressBarRun(int i, int j)
        {
            if (statusStrip1.InvokeRequired)
            {
                Transmition.ProgressBarRunning de = new Transmition.ProgressBarRunning(this.ProgressBarRun);
                this.Invoke(de, new object[] { i, j });
                return;
            }
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Maximum = j;
            toolStripProgressBar1.Value = i;
        }

        /// <summary>
        /// Uses the same self-invoke pattern as ProgressBarRun. It hides the bar and resets Value
        /// to 0 so the next run starts empty.
        /// </summary>
        private void progressBarFinish()
        {
            //进度条任务完成
            if (statusStrip1.InvokeRequired)
            {
                Transmition.ProgressBarFinish de = new Transmition.ProgressBarFinish(this.progressBarFinish);
                this.Invoke(de);
                return;
            }
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Value = 0;
        }
        #region dataGridView数据异常
        /// <summary>
        /// Handling DataError replaces the grid's default error dialog. The bad cell is cleared and
        /// painted red, and stays red until DataGridView_CellValidating_Proc sets it back to white.
        /// </summary>
        private void dataGridView20_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView20.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            dataGridView20.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
        }

        private void dataGridView21_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView21.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            dataGridView21.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;

        }

        private void dataGridView22_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView22.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            dataGridView22.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
        }

        private void dataGridView23_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView23.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            dataGridView23.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
        }

        private void dataGridView24_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView24.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            dataGridView24.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
        }
        #endregion
        #region 输入错误设置相应的errorProvider控件
        /// <summary>
        /// Empty text gets its own message. Otherwise the error is cleared first and then set again
        /// if parsing fails or the value is outside 0..32767. e.Cancel is never set, so focus can
        /// still leave and the error icon is the only effect.
        /// </summary>
        private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (textBox1.Text == "")
            {
                errorProvider1.SetError(textBox1, "不能为空");
            }
            else
            {
                try
                {
                    errorProvider1.SetError(textBox1, "");
                    int j = int.Parse(textBox1.Text);
                    if (j < 0 || j > 32767)
                    {
                        errorProvider1.SetError(textBox1, "范围为0~32767");
                    }
                }
                catch
                {
                    errorProvider1.SetError(textBox1, "请输入数值");
                }
            }
        }

        /// <summary>
        /// There is no empty check here. int.Parse("") throws, so empty text shows the same "enter
        /// a number" message as non-numeric text.
        /// </summary>
        private void textBox6_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                errorProvider1.SetError(textBox6, "");
                int j = int.Parse(textBox6.Text);
                if (j < 0 || j > 32767)
                {
                    errorProvider1.SetError(textBox6, "范围为0~32767");
                }
            }
            catch
            {
                errorProvider1.SetError(textBox6, "请输入数值");
            }
        }

        /// <summary>
        /// Non-numeric text throws and is swallowed. A value outside 0..32767, such as "40000",
        /// returns early. In both cases nothing is stored and the tab is not marked.
        /// </summary>
        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                int i = int.Parse(textBox1.Text);
                if (i < 0 || i > 32767)
                {
                    return;
                }
                // When PP_Open_flag is set, a "*" is appended to the selected tab's caption once.
                // The Contains check stops a second "*" on later edits.
                if (PP_Open_flag == true)
                {
                    if (!tabControl4.SelectedTab.Text.Contains("*"))
                    {
                        tabControl4.SelectedTab.Text = tabControl4.SelectedTab.Text + "*";
                    }
                }
                // Stores the value at slot 0 of the entry in pp keyed by the selected tabControl4
                // page's Name.
                pp[tabControl4.SelectedTab.Name][0] = int.Parse(textBox1.Text);
            }
            catch { }
        }

        /// <summary>
        /// Follows the textBox1 rule but keys on the selected tabControl5 page and never adds the
        /// "*" marker.
        /// </summary>
        private void textBox6_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                int i = int.Parse(textBox6.Text);
                if (i < 0 || i > 32767)
                {
                    return;
                }
                pp[tabControl5.SelectedTab.Name][0] = int.Parse(textBox6.Text);
            }
            catch { }
        }
        #endregion
        #region 参数适配码
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Looks up the selected page by its first child control's Name, so each page must hold
            // at least one control. A name missing from Matched_Servo_data shows "unknown".
            if (Matched_Servo_data.ContainsKey(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Name))
            {
                this.toolStripStatusLabel1.Text =
                    "此PA参数适配的驱动器:" + Matched_Servo_data[tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Name];
            }
            else
            {
                this.toolStripStatusLabel1.Text = "此PA参数适配的驱动器：未知";
            }
        }

        /// <summary>
        /// Reads MatchingServo.xml from the application folder on every call and follows root, then
        /// "S"+key, then "index"+key_index. For example, key "1" and key_index "3" return
        /// root/S1/index3's svalue attribute. A missing file or node throws and returns
        /// string.Empty. A missing attribute also gives an empty string through GetAttribute.
        /// </summary>
        private string match_servo_data_proc(string key, string key_index)
        {
            try
            {
                string Home;
                Home = AppDomain.CurrentDomain.BaseDirectory;//获取当前路径
                Home += "MatchingServo.xml";
                System.Xml.XmlDocument xml_ = new System.Xml.XmlDocument();
                xml_.Load(Home);
                System.Xml.XmlNode Node_root_ = xml_.SelectSingleNode("root");
                System.Xml.XmlNode Node_S1 = Node_root_.SelectSingleNode("S" + key);
                System.Xml.XmlElement node_index = (System.Xml.XmlElement)Node_S1.SelectSingleNode("index" + key_index);
                return node_index.GetAttribute("svalue");
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion


        private void 虚拟手操板ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip2_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Forwards the toolbar click to the 仿真 menu handler so both run the same code.
            仿真ToolStripMenuItem_Click(sender, e);
        }



        private void 仿真ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }





        private void exl_dialog2_Load(object sender, EventArgs e)
        {

        }

        //通过标签控制显示的控件名称等
        private void exl_doalog_load_proc(string param, WindowsFormsControlLibrary1.exl_dialog exl_d)
        {

            // The name decides two things separately. Visibility is off only for "电子凸轮". Clear_pp
            // runs only for "PP程序属性", and every other name calls Clear.
            exl_d.Control_Name = param;
            if (param == "电子凸轮")
            {
                exl_d.Visible = false;
            }
            else
            {
                exl_d.Visible = true;
            }
            if (param == "PP程序属性")
            {
                exl_d.Clear_pp();
            }
            else
            {
                exl_d.Clear();
            }

        }

        private void DataGridView_CellValidating_Proc(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int num_judge = 0;
            // Maps dataGridView19..24 to indexes 0..5 for Row_add_or_replace. Any other grid name
            // keeps 0, the same index as dataGridView19.
            switch (dgv.Name)
            {
                case "dataGridView19":
                    num_judge = 0;
                    break;
                case "dataGridView20":
                    num_judge = 1;
                    break;
                case "dataGridView21":
                    num_judge = 2;
                    break;
                case "dataGridView22":
                    num_judge = 3;
                    break;
                case "dataGridView23":
                    num_judge = 4;
                    break;
                case "dataGridView24":
                    num_judge = 5;
                    break;
            }
            // Only works while the search control is in replace mode. Column 1 is skipped
            // entirely.
            if (searchUserControl1.IF_Replace == true)
            {
                DataGridViewEventSetting Setting = new DataGridViewEventSetting();
                if (e.ColumnIndex == 1)
                {
                    return;
                }
                string chinese = null;
                // PPCellValidating reports through chinese. When it leaves chinese null, the
                // cell's background returns to white, undoing the red from DataError. chinese is
                // passed to Row_add_or_replace in both cases.
                Setting.PPCellValidating(sender, e, ref chinese);
                if (chinese == null)
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                }
                exl_dialog3.Row_add_or_replace(chinese, num_judge, e.RowIndex, e.ColumnIndex);
            }
        }


        #region 密码设置


        private void toolStripButton13_Click(object sender, EventArgs e)
        {

            string str_tem = null;
            judge j = new judge();
            int judge_intget;
            // When judge_version returns 0 for "ee", the handler shows a message and stops before
            // touching the EEPROM read.
            judge_intget = j.judge_version("ee", ref Modbus);
            if (judge_intget == 0)
            {
                MessageBox.Show("此驱动器软件无发设置密码,请用默认密码登录");
                return;
            }
            if (tabControl4.Visible == true)
            {
                str_tem = "EEPP程序写密码";
            }
            // tabControl5 is checked second, so if both tab controls are visible the read-password
            // key wins.
            if (tabControl5.Visible == true)
            {
                str_tem = "EEPP程序读密码";
            }
            // ee_read fills four shorts from the location named by start, so start must be
            // assigned first. On failure the Modbus status and error_code are shown and Form14 is
            // not opened.
            short[] ShortValue = new short[4];
            Modbus.start = str_tem;
            if (Modbus.ee_read(ref ShortValue) == false)
            {
                MessageBox.Show(Modbus.ModBusStatus + error_code, "错误", MessageBoxButtons.OK);
                return;
            }
            Form14 frm = new Form14(ShortValue, false, Modbus, str_tem);
            frm.Show();
        }


        #endregion

        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            string Home;
            Home = AppDomain.CurrentDomain.BaseDirectory;//获取当前路径
            // Opens pp_proc.chm from the application folder, with menuStrip1 as the parent
            // control.
            Help.ShowHelp(menuStrip1, Home + "pp_proc.chm");
        }

        private void 插入行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void tabControl7_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl6_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            zToolStripMenuItem_Click(sender, e);
        }

        private void zToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window receives the toolbar text box and combo box themselves, not copies of
            // their values.
            baudrate_judge br = new baudrate_judge(toolStripTextBox1, toolStripComboBox3);
            br.Show();
        }

        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            // M_registers shares the form's Modbus object.
            M_registers M_FORM = new M_registers(Modbus);
            M_FORM.Show();
        }

        private void 参数比较ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each visible tab control among 1, 2, 3, 4, 6, 7, 8 and 9 gets its own CompareQuery
            // window. If several are visible, several windows open.
            if (tabControl1.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl1 });
                cq.Show();
            }
            if (tabControl2.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl2 });
                cq.Show();
            }
            if (tabControl3.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl3 });
                cq.Show();
            }
            if (tabControl4.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl4 });
                cq.Show();
            }
            if (tabControl6.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl6 });
                cq.Show();
            }
            if (tabControl7.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl7 });
                cq.Show();
            }
            if (tabControl8.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl8 });
                cq.Show();
            }
            if (tabControl9.Visible == true)
            {
                CompareQuery cq = new CompareQuery(new TabControl[] { tabControl9 });
                cq.Show();
            }
        }

        private void 维修参数比较ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when f9 exists and is visible. The five main tab controls are passed
            // first, in this order, and f9.return_tab() comes last. Otherwise a message asks the
            // user to open or read parameters in the usage-record view first.
            if (f9 != null)
            {
                if (f9.Visible == true)
                {
                    TabControl[] tb_ = new TabControl[6] { this.tabControl1, this.tabControl2, this.tabControl6, this.tabControl7, this.tabControl3, f9.return_tab() };
                    CompareQuery cq = new CompareQuery(tb_);
                    cq.Show();
                    return;
                }
            }
            MessageBox.Show("请先在“驱动器使用记录”界面下打开或读取参数后进行此操作", "操作异常", MessageBoxButtons.OK);


        }

        private void button10_Click_1(object sender, EventArgs e)
        {

        }

        private void exl_dialog3_Load(object sender, EventArgs e)
        {

        }

        //PP程序批注功能
        private void PP_row_annul(DataGridView dgv)
        {
            bool is_description = false;
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                if (is_description == true)
                {
                    dgv.Rows[j].Cells[0].Style.ForeColor = Color.Gray;
                    dgv.Rows[j].Cells[1].Style.ForeColor = Color.Gray;
                    dgv.Rows[j].Cells[2].Style.ForeColor = Color.Gray;
                    dgv.Rows[j].Cells[3].Style.ForeColor = Color.Gray;

                    if (dgv[3, j].Value != null && dgv[3, j].Value.ToString() != string.Empty)
                    {
                        if (dgv[3, j].Value.ToString().Contains("*/") == true)
                        {
                            is_description = false;
                        }
                    }
                    continue;
                }
                if (dgv[0, j].Value != null && dgv[0, j].Value.ToString() != string.Empty)
                {
                    if (dgv[0, j].Value.ToString().Contains("//"))//为批注功能
                    {
                        dgv.Rows[j].Cells[0].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[1].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[2].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[3].Style.ForeColor = Color.Gray;
                    }
                    else if (dgv[0, j].Value.ToString().Contains("/*"))
                    {
                        dgv.Rows[j].Cells[0].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[1].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[2].Style.ForeColor = Color.Gray;
                        dgv.Rows[j].Cells[3].Style.ForeColor = Color.Gray;
                        is_description = true;
                    }
                    else
                    {
                        // Normal rows get black text in columns 0–2 and blue in column 3. This
                        // also resets rows that were gray on an earlier pass.
                        dgv.Rows[j].Cells[0].Style.ForeColor = Color.Black;
                        dgv.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                        dgv.Rows[j].Cells[2].Style.ForeColor = Color.Black;
                        dgv.Rows[j].Cells[3].Style.ForeColor = Color.Blue;
                    }
                }
                else
                {
                    dgv.Rows[j].Cells[0].Style.ForeColor = Color.Black;
                    dgv.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                    dgv.Rows[j].Cells[2].Style.ForeColor = Color.Black;
                    dgv.Rows[j].Cells[3].Style.ForeColor = Color.Blue;
                }
            }
        }

        private void dataGridView19_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Each grid passes its own index field and undo list by ref, so pp_updata_function can
            // change them for that grid only.
            pp_updata_function(ref dataGridView19, e.RowIndex, e.ColumnIndex, ref dgv19_index, ref D_dgv19_undo_list);
        }

        private void dataGridView20_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            pp_updata_function(ref dataGridView20, e.RowIndex, e.ColumnIndex, ref dgv20_index, ref D_dgv20_undo_list);
        }

        private void dataGridView21_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            pp_updata_function(ref dataGridView21, e.RowIndex, e.ColumnIndex, ref dgv21_index, ref D_dgv21_undo_list);
        }

        private void dataGridView22_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            pp_updata_function(ref dataGridView22, e.RowIndex, e.ColumnIndex, ref dgv22_index, ref D_dgv22_undo_list);
        }

        private void dataGridView23_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            pp_updata_function(ref dataGridView23, e.RowIndex, e.ColumnIndex, ref dgv23_index, ref D_dgv23_undo_list);
        }

        private void dataGridView24_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            pp_updata_function(ref dataGridView24, e.RowIndex, e.ColumnIndex, ref dgv24_index, ref D_dgv24_undo_list);
        }

        /// <summary>
        /// 行操作 更新 undolist
        /// </summary>
        private void updata_pp_undolist_as_line_changed(int row_index)
        {
            // Chooses the grid from the first control on the selected tabControl4 page. A name not
            // listed does nothing.
            switch (tabControl4.SelectedTab.Controls[0].Name)
            {
                case "dataGridView19":
                    // Passes -1 as the column, where the CellValidated handlers pass a real column
                    // index, because this call comes from a whole-row operation.
                    pp_updata_function(ref dataGridView19, row_index, -1, ref dgv19_index, ref D_dgv19_undo_list);
                    break;
                case "dataGridView20":
                    pp_updata_function(ref dataGridView20, row_index, -1, ref dgv20_index, ref D_dgv20_undo_list);
                    break;
                case "dataGridView21":
                    pp_updata_function(ref dataGridView21, row_index, -1, ref dgv21_index, ref D_dgv21_undo_list);
                    break;
                case "dataGridView22":
                    pp_updata_function(ref dataGridView22, row_index, -1, ref dgv22_index, ref D_dgv22_undo_list);
                    break;
                case "dataGridView23":
                    pp_updata_function(ref dataGridView23, row_index, -1, ref dgv23_index, ref D_dgv23_undo_list);
                    break;
                case "dataGridView24":
                    pp_updata_function(ref dataGridView24, row_index, -1, ref dgv24_index, ref D_dgv24_undo_list);
                    break;
            }
        }
    }

}
