/*
 * Drives Form1's parameter-side windows as a user would. Each test clicks menu items and buttons
 * by name, answers every prompt Yes through the local Answering, and checks either the grids or
 * the drive through its own Modbus. Tests that change drive registers put them back in finally,
 * because later tests share the same drive. Close always shuts every other visible window before
 * Form1, so a failed test leaves nothing open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Transmition;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// The parameter-side windows as Form1 opens them: motor parameters (DRFileOperation), baud and
    /// address detection, factory defaults, the status monitor, running time, M registers, debug,
    /// the usage record with both compares, and file merging. Run under stubs/drive/run and Xvfb;
    /// start the drive with DRIVE_BAUD=38400 for the detection test (every test follows the rate
    /// and address the drive was started with).
    /// </summary>
    [Collection("drive")]
    public class ParameterWindowsTests
    {
        /// <summary>Closes the window Form1 opened and then Form1 itself, answering its prompts.</summary>
        static void Close(Form1 form)
        {
            // ToArray copies the list first, since closing forms changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && f.Visible).ToArray()) f.Close();
            Answering(() => form.Close());
        }

        /// <summary>The last window of type T that Form1 opened.</summary>
        static T Opened<T>() where T : Form
        {
            // Last is the most recently opened window of that type.
            return Application.OpenForms.OfType<T>().Last();
        }

        static string Value(DataGridView dgv, int row)
        {
            // Column 2 is the value column of the parameter grids.
            return Convert.ToString(dgv.Rows[row].Cells[2].Value);
        }

        /// <summary>TestSupport.Answering with every yes/no box answered Yes.</summary>
        static List<string> Answering(Action act, string path = null)
        {
            // path, when given, is typed into any file dialog that opens during the action.
            return TestSupport.Answering(act, path, DialogResult.Yes);
        }

        // ---------- motor parameters (DRFileOperation on tabControl8) ----------

        [Fact]
        public void Motor_values_saved_with_their_address_come_back_after_close_and_open()
        {
            string file = Path.Combine(Path.GetTempPath(), "dr-" + Guid.NewGuid() + ".xml");
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button9"));
                Answering(() => Click(form, "toolStripButton4"));
                TabControl tab = F<TabControl>(form, "tabControl8");
                // First 26 values of the page just read from the drive.
                string[] read = Enumerable.Range(0, 26).Select(i => Value(Selected(form, "tabControl8"), i)).ToArray();

                Answering(() => Click(form, "保存SToolStripMenuItem"), file);
                Assert.Equal(Path.GetFileName(file), tab.SelectedTab.Text);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                // The file keeps each value as paramvalue on the children of root/parametres, in
                // grid order.
                Assert.Equal(read, doc.SelectSingleNode("root/parametres").ChildNodes.Cast<XmlElement>().Take(26).Select(e => e.GetAttribute("paramvalue")));
                Assert.Equal("2056", ((XmlElement)doc.SelectSingleNode("root/Address")).GetAttribute("value"));

                Answering(() => Click(form, "关闭toolStripMenuItem"));
                Assert.Equal(1, tab.TabCount);
                Answering(() => Click(form, "打开OToolStripMenuItem"), file);
                Assert.Equal(Path.GetFileName(file), tab.SelectedTab.Text);
                Assert.Equal(read, Enumerable.Range(0, 26).Select(i => Value(Selected(form, "tabControl8"), i)));
                // Row 25 comes back read-only after opening the file.
                Assert.True(Selected(form, "tabControl8").Rows[25].ReadOnly);
            }
            finally
            {
                Close(form);
                File.Delete(file);
            }
        }

        [Fact]
        public void Motor_file_opened_and_saved_keeps_its_address_and_takes_the_edit()
        {
            string file = Path.Combine(Path.GetTempPath(), "dr-" + Guid.NewGuid() + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(Base + "DriverValue.xml");
            ((XmlElement)doc.SelectSingleNode("root/struct")).SetAttribute("filestruct", "电机参数");
            ((XmlElement)doc.SelectSingleNode("root/Address")).SetAttribute("value", "3616");
            doc.Save(file);
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button9"));
                Answering(() => Click(form, "打开OToolStripMenuItem"), file);
                Selected(form, "tabControl8")[2, 1].Value = "7";
                // Saving with no path given writes back into the opened file.
                Answering(() => Click(form, "保存SToolStripMenuItem"));
                doc.Load(file);
                Assert.Equal("7", ((XmlElement)doc.SelectSingleNode("root/parametres/index1")).GetAttribute("paramvalue"));
                Assert.Equal("3616", ((XmlElement)doc.SelectSingleNode("root/Address")).GetAttribute("value"));
            }
            finally
            {
                Close(form);
                File.Delete(file);
            }
        }

        [Fact]
        public void Motor_read_failure_shows_the_status_text_and_adds_no_page()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button9"));
                // An address the drive does not answer: 8 if it sits at 7, otherwise 7.
                F<ToolStripTextBox>(form, "toolStripTextBox1").Text = DriveAddress == 7 ? "8" : "7";
                List<string> seen = Answering(() => Click(form, "toolStripButton4"));
                Assert.Contains(seen, s => s.StartsWith("电机参数读取数据|") && s.Contains("号参数读取错误"));
                // Only the page that was already open remains.
                Assert.Equal(1, F<TabControl>(form, "tabControl8").TabCount);
            }
            finally
            {
                Close(form);
            }
        }

        // ---------- baud rate and address detection ----------

        [Fact]
        public void Detection_finds_the_drive_rate_and_address_and_writes_them_into_the_tool_strip()
        {
            // the drive answers at its PA51, so the address 3 is set here; the rate is the one
            // the drive was started with (DRIVE_BAUD=38400)
            Modbus modbus = NewModbus();
            // From here on the drive answers at address 3. The finally block therefore talks to 3
            // to put the address back.
            modbus.start = "pa51";
            Assert.True(modbus.writeparam(new short[] { 3 }), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                // Starts from a wrong rate, so a matching rate afterwards can only come from
                // detection.
                F<ToolStripComboBox>(form, "toolStripComboBox3").SelectedItem = DriveBaud == 115200 ? "9600" : "115200";
                Click(form, "zToolStripMenuItem");
                baudrate_judge detect = Opened<baudrate_judge>();
                Click(detect, "button1");
                Click(detect, "button2");
                Assert.Equal("3", F<ToolStripTextBox>(form, "toolStripTextBox1").Text);
                Assert.Equal(DriveBaud.ToString(), F<ToolStripComboBox>(form, "toolStripComboBox3").SelectedItem);
            }
            finally
            {
                Close(form);
                modbus.Address = 3;
                modbus.start = "pa51";
                modbus.writeparam(new short[] { DriveAddress });
            }
        }

        // ---------- status monitor ----------

        [Fact]
        public void Monitor_tick_shows_the_panel_the_drive_holds_at_register_67()
        {
            // 1, 2, 3, 4, 5, 6 on the digits; POWER and ALARM lamps
            short[] panel = { 0x06, 0x5b, 0x4f, 0x66, 0x6d, 0x7d, 0x11 };
            Modbus modbus = NewModbus();
            modbus.start = "8个LED的显示内容";
            Assert.True(modbus.writeparam(panel), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Click(form, "驱动器状态监控ToolStripMenuItem");
                Form10 monitor = Opened<Form10>();
                // Lets the monitor's timer tick and fill the display.
                Pump(1000);
                var display = F<WindowsFormsControlLibrary1.LED_DISPLAY>(monitor, "leD_DISPLAY1");
                for (int d = 0; d < 6; d++)
                {
                    var led = F<WindowsFormsControlLibrary1.LED>(display, "led" + (d + 1));
                    // Each LED's eight segments follow the bits of its word: 0x06 lights segments
                    // 1 and 2.
                    Assert.Equal(Enumerable.Range(0, 8).Select(b => (panel[d] & 1 << b) != 0), Enumerable.Range(0, 8).Select(led.LED_on_return));
                }
                // Word 6 is 0x11, bits 0 and 4, so only lamps 1 and 5 are red.
                Assert.Equal(new[] { Color.Red, Color.Black, Color.Black, Color.Black, Color.Red },
                    Enumerable.Range(1, 5).Select(i => F<Button>(display, "alarm" + i).BackColor));
                monitor.Close();
                // Closing the monitor must stop its polling timer.
                Assert.False(F<Timer>(monitor, "timer1").Enabled);
            }
            finally
            {
                Close(form);
                modbus.start = "8个LED的显示内容";
                modbus.writeparam(new short[7]);
            }
        }

        // ---------- factory defaults, running time, M registers, debug ----------

        [Fact]
        public void Factory_default_confirmed_restores_the_drive_parameters()
        {
            Modbus modbus = NewModbus();
            short[] pa5 = new short[1];
            modbus.start = "pa5";
            Assert.True(modbus.readparam(ref pa5), modbus.ModBusStatus);
            modbus.start = "pa5";
            // Moves pa5 off its value. The check after the restore expects the value read at the
            // start, so pa5 is assumed to hold its default when the test begins.
            Assert.True(modbus.writeparam(new short[] { (short)(pa5[0] + 77) }), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Click(form, "dEF操作ToolStripMenuItem");
                List<string> seen = Answering(() => Click(Opened<Form3>(), "button1"));
                // Exactly one message, the success box, and no error box.
                Assert.Equal(new[] { "执行内部命令(Execute operation)|执行def命令成功！(Execute EE-def operation succeed)" }, seen);
            }
            finally
            {
                Close(form);
            }
            short[] now = new short[1];
            modbus.start = "pa5";
            Assert.True(modbus.readparam(ref now), modbus.ModBusStatus);
            Assert.Equal(pa5[0], now[0]);
        }

        [Fact]
        public void Running_time_shows_register_2600()
        {
            Modbus modbus = NewModbus();
            modbus.start = "驱动器运行时间";
            Assert.True(modbus.writeparam(new short[] { -2 }), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Click(form, "驱动器使用时间ToolStripMenuItem");
                // The word is shown unsigned: −2 + 65536 = 65534.
                Assert.Contains("65534", F<Label>(Opened<Form11>(), "label1").Text);
            }
            finally
            {
                Close(form);
                modbus.start = "驱动器运行时间";
                modbus.writeparam(new short[1]);
            }
        }

        [Fact]
        public void M_registers_show_the_nine_EE_words()
        {
            Modbus modbus = NewModbus();
            // Ver is set before the EE write.
            modbus.Ver = 9350;
            short[] words = { 1, -2, 3, 400, 5, 6, 7, 8, 9000 };
            modbus.start = "EEM内部寄存器";
            Assert.True(modbus.ee_write(words), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Click(form, "toolStripButton18");
                DataGridView dgv = F<DataGridView>(Opened<M_registers>(), "dataGridView1");
                // Column 1 shows each EE word as a signed number.
                Assert.Equal(words.Select(w => w.ToString()), dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
            }
            finally
            {
                Close(form);
                modbus.start = "EEM内部寄存器";
                modbus.ee_write(new short[9]);
            }
        }

        [Fact]
        public void Debug_reads_the_words_at_a_hex_address_and_refuses_a_count_out_of_range()
        {
            Modbus modbus = NewModbus();
            modbus.start = "电源类测试";
            Assert.True(modbus.writeparam(new short[] { 11, -12, 13 }), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Click(form, "debugToolStripMenuItem");
                Form_Debug debug = Opened<Form_Debug>();
                DataGridView dgv = F<DataGridView>(debug, "dataGridView1");
                F<TextBox>(debug, "textBox1").Text = "0x1770";
                F<TextBox>(debug, "textBox2").Text = "3";
                Assert.Empty(Answering(() => Click(debug, "button1")));
                Assert.Equal(new[] { "11", "-12", "13" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                // The address is shown as 0x with eight hex digits.
                Assert.Equal("0x00001770", dgv.Rows[0].Cells[0].Value);

                F<TextBox>(debug, "textBox2").Text = "128";
                // The refused count raises one message, and the grid keeps the three rows of the
                // earlier read.
                Assert.Single(Answering(() => Click(debug, "button1")));
                Assert.Equal(3, dgv.Rows.Count);
            }
            finally
            {
                Close(form);
                modbus.start = "电源类测试";
                modbus.writeparam(new short[3]);
            }
        }

        // ---------- compare ----------

        static string[] Rows(DataGridView result, int column)
        {
            // All cells of one column, as strings, in row order.
            return result.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void Compare_of_two_PA_pages_lists_exactly_the_parameters_that_differ()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "pAToolStripMenuItem1"));
                Answering(() => Click(form, "pAToolStripMenuItem1"));
                // close the blank page, leaving the two pages read from the drive
                F<TabControl>(form, "tabControl1").SelectedIndex = 0;
                Answering(() => Click(form, "关闭toolStripMenuItem"));
                Assert.Equal(2, F<TabControl>(form, "tabControl1").TabCount);
                DataTable dt = (DataTable)Selected(form, "tabControl1").DataSource;
                dt.Rows[3][2] = "12345";
                dt.Rows[70][2] = "-7";
                Click(form, "参数比较ToolStripMenuItem");
                DataGridView result = F<DataGridView>(Opened<CompareQuery>(), "dataGridView1");
                Assert.Equal(new[] { "3", "70" }, Rows(result, 1));
                // The changed values appear in the value column of the page selected when compare
                // ran, at column 3 plus that page's index.
                Assert.Equal(new[] { "12345", "-7" }, Rows(result, 3 + F<TabControl>(form, "tabControl1").SelectedIndex));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Repair_compare_matches_each_group_with_the_usage_record_read_from_the_drive()
        {
            Form1 form = Open();
            try
            {
                List<string> seen = Answering(() => Click(form, "维修参数比较ToolStripMenuItem"));
                // With no usage record read yet, compare asks for one instead of comparing.
                Assert.Contains(seen, s => s.Contains("驱动器使用记录"));

                Click(form, "toolStripMenuItem8");
                Form9 record = Opened<Form9>();
                Assert.Empty(Answering(() => Click(record, "读取ToolStripMenuItem")));
                // Reading the record yields five pages with these names, in this order.
                Assert.Equal(new[] { "tabpage0", "tabpage6", "tabpage30", "tabpage36", "tabpage12" }, record.return_tab().TabPages.Cast<TabPage>().Select(p => p.Name));

                Answering(() => Click(form, "button2"));
                Answering(() => Click(form, "pBToolStripMenuItem1"));
                ((DataTable)Selected(form, "tabControl2").DataSource).Rows[10][2] = "4321";
                Click(form, "维修参数比较ToolStripMenuItem");
                DataGridView result = F<DataGridView>(Opened<CompareQuery>(), "dataGridView1");
                // the main screens' blank PA, PC, PD and PJ pages differ from the drive too; PB is read
                string[] pb = Rows(result, 0).Select((page, i) => page.StartsWith("PB") ? Rows(result, 1)[i] : null).Where(i => i != null).ToArray();
                Assert.Equal(new[] { "10" }, pb);
                Assert.Contains("4321", Rows(result, 3));
            }
            finally
            {
                Close(form);
            }
        }

        // ---------- merge ----------

        [Fact]
        public void Merge_writes_the_chosen_pages_values_into_one_file()
        {
            string file = Path.Combine(Path.GetTempPath(), "int-" + Guid.NewGuid() + ".xml");
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "pAToolStripMenuItem1"));
                DataTable dt = (DataTable)Selected(form, "tabControl1").DataSource;
                // Distinct values per row, such as 5 for row 0 and 383 for row 126, so any
                // misplaced value would show.
                for (int i = 0; i < 127; i++) dt.Rows[i][2] = (i * 3 + 5).ToString();
                F<TabControl>(form, "tabControl1").SelectedIndex = 0;
                // The two g18 words reappear in the file: index 0 as ppfunctioncode and index 2 as
                // ppprogramcode.
                F<int[]>(form, "g18")[0] = 11;
                F<int[]>(form, "g18")[2] = 33;

                Click(form, "button4");
                IntergrationChoice choice = Opened<IntergrationChoice>();
                F<ComboBox>(choice, "comboBox1").SelectedIndex = 1;
                List<string> seen = Answering(() => Click(choice, "button1"), file);
                // One message, and no error box.
                Assert.Single(seen);

                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                Assert.Equal(Enumerable.Range(0, 127).Select(i => (i * 3 + 5).ToString()),
                    Enumerable.Range(0, 127).Select(i => ((XmlElement)doc.SelectSingleNode("root/PANode/index" + i)).GetAttribute("paramvalue")));
                Assert.Equal("11", ((XmlElement)doc.SelectSingleNode("root/ppfunctioncode")).GetAttribute("value"));
                Assert.Equal("33", ((XmlElement)doc.SelectSingleNode("root/ppprogramcode")).GetAttribute("value"));
            }
            finally
            {
                Close(form);
                File.Delete(file);
            }
        }
    }
}
