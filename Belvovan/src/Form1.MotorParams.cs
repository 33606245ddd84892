/*
 * Reads a motor parameter table from the drive for a chosen table type and entry number, and
 * remembers which type and entry each result tab came from so that switching tabs restores them.
 * The read builds Modbus.start from the combo index and the entry number, passes the transfer to
 * DRFileOperation, backs up the filled grid, then reads one PB value and adds it to
 * contextMenuStrip1. The entry box is normally read-only: a double-click saves its value in
 * Drvalue and unlocks it. Each text change then checks the range 1 to 59, and on failure it
 * restores Drvalue and locks the box again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        private void 电机参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Modbus.Processbarruning = new Transmition.ProgressBarRunning(this.ProgressBarRun);
            Modbus.Progressbarfinish = new Transmition.ProgressBarFinish(this.progressBarFinish);

            judge j = new judge();
            int judge_intget;
            judge_intget = j.judge_version("", ref Modbus);

            // Each table entry spans 26 units, so the start is the table prefix plus (entry - 1) *
            // 26. For example, entry 3 in the first table gives "EE2700-52". An index outside 0 to
            // 4 leaves Modbus.start as it was.
            switch (toolStripComboBox2.SelectedIndex)
            {
                case 0:
                    // int.Parse throws on a non-numeric entry, before anything is read from the
                    // drive.
                    Modbus.start = "EE2700-" + (((int.Parse(toolStripTextBox10.Text) - 1) * 26).ToString());
                    break;
                case 1:
                    Modbus.start = "EE2702-" + (((int.Parse(toolStripTextBox10.Text) - 1) * 26).ToString());
                    break;
                case 2:
                    Modbus.start = "EE2703-" + (((int.Parse(toolStripTextBox10.Text) - 1) * 26).ToString());
                    break;
                case 3:
                    Modbus.start = "EE2906-" + (((int.Parse(toolStripTextBox10.Text) - 1) * 26).ToString());
                    break;
                case 4:
                    Modbus.start = "EE2705-" + (((int.Parse(toolStripTextBox10.Text) - 1) * 26).ToString());
                    break;
            }


            string str_ = string.Empty;
            DRFileOperation DRFileOper = new DRFileOperation();
            // On failure, str_ holds whatever ReadFromDriver wrote, with error_code appended. The
            // handler then stops before any backup or PB read.
            if (DRFileOper.ReadFromDriver(dr.canRead, ref tabControl8, Modbus, DgvSuqence, ref str_) == false)
            {
                str_ += error_code;
                MessageBox.Show(str_, "电机参数读取数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // DRRN counts successful reads, so each new tab gets a distinct numbered title.
                DRRN++;
                tabControl8.SelectedTab.Text = "电机参数新读取参数" + DRRN.ToString();

            }

            // The grid is taken as the first control of the selected tab page, and the cast throws
            // if that control is not a DataGridView.
            DataGridView dataGridView = (DataGridView)tabControl8.TabPages[tabControl8.SelectedIndex].Controls[0];
            DataBackup(Max(dr.canRead, dr.canWrite), dataGridView, ref DRdataStore);


            MessageBox.Show("读取电机参数数据成功！", "电机参数读取数据", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Modbus.start is reused as the read target, so it is switched to "pb5" and one value
            // is read into PM[0].
            Modbus.start = "pb5";
            short[] PM = new short[1];
            if (Modbus.readparam(ref PM) == false)
            {
                MessageBox.Show(Modbus.ModBusStatus, "无法读取PB版本号",
                    MessageBoxButtons.OK);
            }
            else
            {
                // A PB value already in the menu is not added a second time. Both branches store
                // the table index and entry under the tab's Name, and
                // tabControl8_SelectedIndexChanged reads them back from there.
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (contextMenuStrip1.Items[i].Text == PM[0].ToString())
                    {
                        this.DRaddress[tabControl8.SelectedTab.Name] = this.toolStripComboBox2.SelectedIndex;
                        this.DRaddress2[tabControl8.SelectedTab.Name] = int.Parse(toolStripTextBox10.Text);
                        return;
                    }
                }
                contextMenuStrip1.Items.Add(PM[0].ToString());
                this.DRaddress[tabControl8.SelectedTab.Name] = this.toolStripComboBox2.SelectedIndex;
                this.DRaddress2[tabControl8.SelectedTab.Name] = int.Parse(toolStripTextBox10.Text);
            }
        }

        private void tabControl8_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the entry text raises toolStripTextBox10_TextChanged, which checks it
                // against the restored table index. Any exception, such as a tab with no stored
                // entry, is swallowed and leaves the controls unchanged.
                this.toolStripComboBox2.SelectedIndex = this.DRaddress[tabControl8.SelectedTab.Name];
                this.toolStripTextBox10.Text = this.DRaddress2[tabControl8.SelectedTab.Name].ToString();
            }
            catch { ;}

        }

        private void toolStripTextBox10_TextChanged(object sender, EventArgs e)
        {
            int entry;
            // Every case enforces the range 1 to 59. A bad value shows a message, puts back the
            // Drvalue saved by the double-click, and locks the box again. Because this runs on
            // each keystroke, clearing the box to empty also fails and triggers the reset.
            switch (toolStripComboBox2.SelectedIndex)
            {
                case 0://2700
                    try
                    {
                        // int.Parse throws on non-numeric or overflowing text, and the catch below
                        // applies the same reset.
                        if (int.Parse(toolStripTextBox10.Text) > 59 || int.Parse(toolStripTextBox10.Text) < 1)
                        {
                            MessageBox.Show("2700电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                            // Writing Text here raises this handler again with Drvalue, which
                            // passes as long as Drvalue itself is within 1 to 59.
                            this.toolStripTextBox10.Text = this.Drvalue.ToString();
                            toolStripTextBox10.ReadOnly = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("2700电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                        this.toolStripTextBox10.Text = this.Drvalue.ToString();
                        toolStripTextBox10.ReadOnly = true;
                    }
                    break;
                case 1://2701
                    try
                    {
                        if (int.Parse(toolStripTextBox10.Text) > 59 || int.Parse(toolStripTextBox10.Text) < 1)
                        {
                            MessageBox.Show("2701电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                            this.toolStripTextBox10.Text = this.Drvalue.ToString();
                            toolStripTextBox10.ReadOnly = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("2701电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                        this.toolStripTextBox10.Text = this.Drvalue.ToString();
                        toolStripTextBox10.ReadOnly = true;
                    }
                    break;
                case 2://2702
                    // From here on there is no try/catch; a non-numeric entry fails the parse and
                    // is reset.
                    if (!int.TryParse(toolStripTextBox10.Text, out entry) || entry > 59 || entry < 1)
                    {
                        MessageBox.Show("2702电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                        this.toolStripTextBox10.Text = this.Drvalue.ToString();
                        toolStripTextBox10.ReadOnly = true;
                    }
                    break;
                case 3://2703
                    if (!int.TryParse(toolStripTextBox10.Text, out entry) || entry > 59 || entry < 1)
                    {
                        MessageBox.Show("2703电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                        this.toolStripTextBox10.Text = this.Drvalue.ToString();
                        toolStripTextBox10.ReadOnly = true;
                    }
                    break;
                case 4://2906
                    // The lowest entry is 1, matching the (entry - 1) * 26 offset used by the read.
                    if (!int.TryParse(toolStripTextBox10.Text, out entry) || entry > 59 || entry < 1)
                    {
                        MessageBox.Show("2906电机表范围为1~59", "电机范围", MessageBoxButtons.OK);
                        this.toolStripTextBox10.Text = this.Drvalue.ToString();
                        toolStripTextBox10.ReadOnly = true;
                    }
                    break;
            }
        }

        private void toolStripTextBox10_DoubleClick(object sender, EventArgs e)
        {
            // Drvalue is the value restored when an edit fails validation. int.Parse throws if the
            // box does not hold a number at the moment of the double-click.
            this.Drvalue = int.Parse(toolStripTextBox10.Text);
            toolStripTextBox10.ReadOnly = false;
        }

        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void textBox6_DoubleClick(object sender, EventArgs e)
        {
            // As with the entry box, the text from before editing is kept in PPValue at the moment
            // editing is unlocked.
            textBox6.ReadOnly = false;
            this.PPValue = textBox6.Text;
        }

        private void textBox6_Leave(object sender, EventArgs e)
        {
        }

    }
}
