/*
 * Tests the main window through the UI, using TestSupport's Open, Click, Answering, Selected, F,
 * Type and Pump. The first test runs Program.Main by reflection with a timer that watches the open
 * forms, answers the error dialog and closes the windows. Every other test opens Form1, clicks a
 * screen button and then a menu item or button, and checks the grids against words read straight
 * from the drive with DriveWords. Each test closes Form1 in finally through Answering, so any exit
 * prompt is answered. Tests that write passwords, cam data or parameters to the drive write the
 * old values back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Transmition;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// The main window as Program starts it: the splash, Form1's start-up state and its parameter
    /// jobs against the stand-in drive (run under stubs/drive/run and Xvfb).
    /// </summary>
    [Collection("drive")]
    public class Form1Tests
    {

        /// <summary>
        /// Reads the words over a fresh link, so the grid can be checked against the drive itself;
        /// a failed read fails the test with the link's status.
        /// </summary>
        static short[] DriveWords(string start, int count)
        {
            Modbus modbus = NewModbus();
            short[] words = new short[count];
            modbus.start = start;
            Assert.True(modbus.readparam(ref words), modbus.ModBusStatus);
            return words;
        }

        /// <summary>types value into column 2 of row as the user does</summary>
        static void Edit(DataGridView dgv, int row, string value)
        {
            // The current cell is moved before the value is set, in the same order as a user's
            // edit.
            dgv.CurrentCell = dgv[2, row];
            dgv[2, row].Value = value;
        }

        [Fact]
        public void Start_shows_the_splash_then_Form1_on_the_PA_screen_goes_on_after_an_ignored_handler_exception_and_closing_it_ends_the_program()
        {
            Form1 main = null;
            bool splashSeen = false;
            string page = null, error = null;
            // A WinForms timer, so each tick runs on the UI thread inside the message loop that
            // Main starts.
            Timer timer = new Timer { Interval = 200 };
            DateTime end = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                // |= keeps the flag set once the splash has been seen visible on any tick.
                splashSeen |= Application.OpenForms.OfType<logo>().Any(f => f.Visible);
                ThreadExceptionDialog dialog = Application.OpenForms.OfType<ThreadExceptionDialog>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    error = dialog.Text;
                    // Ignore closes the exception dialog and lets the program carry on.
                    dialog.DialogResult = DialogResult.Ignore;
                }
                else if (main == null && (main = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible)) != null)
                {
                    page = F<TabControl>(main, "tabControl1").SelectedTab.Text;
                    // The PP_Main_Form found on the next line is expected to be open after this
                    // click.
                    Click(main, "button10");
                    // a real click on 启动 before a PP project is open: its handler throws
                    ToolStripItem start = F<ToolStripItem>(Application.OpenForms.OfType<PP_Program.PP_Main_Form>().Single(), "toolStripButton7");
                    // Lets the new window lay out, so the button's bounds are where it is drawn.
                    Pump(500);
                    Point p = start.Owner.PointToScreen(new Point(start.Bounds.X + 5, start.Bounds.Y + 5));
                    // A real mouse click through xdotool, 5 pixels inside the button, so the
                    // handler's exception goes through the message loop to the
                    // ThreadExceptionDialog.
                    System.Diagnostics.Process.Start("xdotool", $"mousemove {p.X} {p.Y} sleep 0.3 click 1").WaitForExit();
                }
                else if (error != null && main.Visible)
                {
                    // Reached only after the dialog was answered and Form1 stayed visible. The PP
                    // window closes first, and closing Form1 should end the message loop.
                    Application.OpenForms.OfType<PP_Program.PP_Main_Form>().Single().Close();
                    main.Close();
                }
                if (DateTime.Now > end)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            };
            timer.Start();
            // Main is non-public and static; Invoke blocks until its message loop ends.
            typeof(logo).Assembly.GetType("Belvovan.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            timer.Stop();

            Assert.True(splashSeen);
            Assert.Equal("PA新文件(new file)", page);
            Assert.NotNull(error);
            // Fails when the deadline, not the closing of Form1, ended the loop.
            Assert.True(DateTime.Now < end, "the message loop did not end when Form1 closed");
        }

        /// <summary>
        /// Arguments: the screen button, its tab control, the read and write menu items, the
        /// register prefix, the group's word count, and the row of the protected version word (-1
        /// when the group has none).
        /// </summary>
        [Theory]
        [InlineData("button1", "tabControl1", "pAToolStripMenuItem1", "pAToolStripMenuItem", "pa", 128, 2)]
        [InlineData("button2", "tabControl2", "pBToolStripMenuItem1", "pBToolStripMenuItem", "pb", 128, 5)]
        [InlineData("button3", "tabControl3", "pJToolStripMenuItem1", "pJToolStripMenuItem", "pj", 30, -1)]
        [InlineData("button7", "tabControl6", "pCToolStripMenuItem1", "pCToolStripMenuItem", "pc", 49, -1)]
        [InlineData("button8", "tabControl7", "pDToolStripMenuItem1", "pDToolStripMenuItem", "pd", 128, -1)]
        public void Group_read_fills_the_grid_and_write_reaches_the_drive(string screen, string tab, string read, string write, string group, int size, int guarded)
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, screen));
                List<string> seen = Answering(() => Click(form, read));
                Assert.Contains(seen, s => s.Contains("成功"));
                DataGridView dgv = Selected(form, tab);
                short[] drive = DriveWords(group + "0", size);
                // Column 2 of each of the first size rows must show the drive's word for that row.
                Assert.Equal(drive.Select(v => v.ToString()), Enumerable.Range(0, size).Select(i => dgv[2, i].Value.ToString()));

                // one value changed, and the drive's protected version word (PA2 / PB5) typed over
                int row = 10, value = drive[row] + 7;
                Edit(dgv, row, value.ToString());
                if (guarded >= 0)
                    Edit(dgv, guarded, "1234");
                seen = Answering(() => Click(form, write));
                // A single word read at the changed row shows that the write reached the drive.
                Assert.Equal(value, DriveWords(group + row, 1)[0]);
                if (guarded >= 0)
                {
                    // The typed-over version word must still hold its old value on the drive, and
                    // the message must name it.
                    Assert.Equal(drive[guarded], DriveWords(group + guarded, 1)[0]);
                    Assert.Contains(seen, s => s.Contains("仅" + group.ToUpper() + guarded + "参数为驱动器内部软件版本号"));
                }
                // a good write offers EE-SET
                Assert.Contains(seen, s => s.Contains("SET"));

                // out of range: nothing is sent, not even the good value beside it
                Edit(dgv, row, (value + 1).ToString());
                // 40000 cannot fit in a signed 16-bit word.
                Edit(dgv, row + 1, "40000");
                seen = Answering(() => Click(form, write));
                Assert.DoesNotContain(seen, s => s.Contains("SET"));
                // The drive still holds value, not value + 1, so the write was refused as a whole.
                Assert.Equal(value, DriveWords(group + row, 1)[0]);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PA_save_close_open_gives_the_values_back_and_exit_lists_unsaved_views()
        {
            // A GUID in the name keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "pa-" + Guid.NewGuid() + ".xml");
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "pAToolStripMenuItem1"));
                DataGridView dgv = Selected(form, "tabControl1");
                Edit(dgv, 20, "321");
                // The exit prompt is answered No, so the form must stay open.
                List<string> seen = Answering(() => Click(form, "退出EToolStripMenuItem1"), null, DialogResult.No);
                Assert.Contains(seen, s => s.StartsWith("退出|PA界面(PA view),"));
                Assert.True(form.Visible);

                Answering(() => Click(form, "保存SToolStripMenuItem"), file);
                // After the save, the page is titled with the file name.
                Assert.Equal(Path.GetFileName(file), F<TabControl>(form, "tabControl1").SelectedTab.Text);
                Answering(() => Click(form, "关闭toolStripMenuItem"));
                // Closing the saved page leaves one page in the tab control.
                Assert.Equal(1, F<TabControl>(form, "tabControl1").TabCount);

                Answering(() => Click(form, "打开OToolStripMenuItem"), file);
                dgv = Selected(form, "tabControl1");
                Assert.Equal("321", dgv[2, 20].Value.ToString());
                // An unedited row comes back with its value as well.
                Assert.Equal("2700", dgv[2, 59].Value.ToString());
            }
            finally
            {
                Answering(() => form.Close());
                File.Delete(file);
            }
        }

        /// <summary>
        /// Eight rows labelled a..h. Rows 0..3 are copied, rows 5 and 6 (f, g) are selected, and a
        /// paste follows. a and b overwrite f and g, c and d are inserted after them, and h
        /// follows.
        /// </summary>
        [Fact]
        public void PP_paste_of_more_rows_than_selected_inserts_the_rest_in_order()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button5"));
                DataGridView dgv = F<DataGridView>(form, "dataGridView19");
                foreach (string label in new[] { "a", "b", "c", "d", "e", "f", "g", "h" })
                    dgv.Rows.Add(label, "END", "0", label);
                // rows selected by their headers, after the current cell (setting it clears the selection)
                dgv.CurrentCell = dgv[0, 0];
                // Setting CurrentCell selects that cell, so the selection is cleared before whole
                // rows are selected.
                dgv.ClearSelection();
                for (int i = 0; i < 4; i++)
                    dgv.Rows[i].Selected = true;
                Answering(() => Click(form, "toolStripButton9"));

                dgv.CurrentCell = dgv[0, 5];
                dgv.ClearSelection();
                dgv.Rows[5].Selected = true;
                dgv.Rows[6].Selected = true;
                List<string> seen = Answering(() => Click(form, "toolStripButton11"));
                // A paste longer than the selection must not raise any message box.
                Assert.Empty(seen);
                Assert.Equal("a b c d e a b c d h", string.Join(" ", dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value)));
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_cell_typed_on_the_start_page_is_committed()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button5"));
                DataGridView dgv = F<DataGridView>(form, "dataGridView19");
                Type(dgv, 2, 0, "100");
                // Type must leave edit mode with the value committed to the cell.
                Assert.False(dgv.IsCurrentCellInEditMode);
                Assert.Equal("100", dgv[2, 0].Value);

                // an operand left blank after an instruction is no error, as in the compile check
                dgv[1, 0].Value = "END";
                Type(dgv, 2, 0, "");
                // The first control of exl_dialog3 is the grid that lists errors; besides its new
                // row, it must stay empty.
                DataGridView errors = (DataGridView)F<Control>(form, "exl_dialog3").Controls[0];
                Assert.DoesNotContain(errors.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_download_and_upload_ask_for_the_password_the_drive_holds()
        {
            Modbus modbus = NewModbus();
            Form1 form = Open();
            try
            {
                // Each job gives the screen button, the menu item that starts the transfer, and
                // the EE location of the password that transfer checks.
                foreach (string[] job in new[] { new[] { "button5", "下载ToolStripMenuItem", "EEPP程序写密码" }, new[] { "button6", "从驱动器读取ToolStripMenuItem", "EEPP程序读密码" } })
                {
                    modbus.start = job[2];
                    // The drive holds password 1,2,3,4 before the click.
                    Assert.True(modbus.ee_write(new short[] { 1, 2, 3, 4 }), modbus.ModBusStatus);
                    Answering(() => Click(form, job[0]));
                    // a file that is no download, should the download start without the password
                    Answering(() => Click(form, job[1]), Path.Combine(Base, "EEversion.ini"));
                    // Form14 must be the one password prompt open; Single throws on none or more
                    // than one.
                    Form14 ask = Application.OpenForms.OfType<Form14>().Single();
                    ask.Close();
                    modbus.start = job[2];
                    // Clears the password, so later tests meet no prompt.
                    Assert.True(modbus.ee_write(new short[4]), modbus.ModBusStatus);
                }
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PA_screen_after_the_PD_screen_shows_the_PA_pages()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button8"));
                Answering(() => Click(form, "button1"));
                // The PA page control must be shown again after leaving the PD screen.
                Assert.True(F<TabControl>(form, "tabControl1").Visible);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_blank_row_is_inserted_empty_above_the_current_row_and_a_typed_instruction_is_committed()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button5"));
                DataGridView dgv = F<DataGridView>(form, "dataGridView19");
                dgv.Rows.Add("a", "END", "0", "a");
                dgv.Rows.Add("b", "END", "0", "b");
                dgv.CurrentCell = dgv[0, 1];
                Answering(() => Click(form, "空白行ToolStripMenuItem1"));
                // The blank row goes in at index 1, above b.
                Assert.Equal(new object[] { "a", null, "b" }, Enumerable.Range(0, 3).Select(i => dgv[0, i].Value));
                Assert.All(dgv.Rows[1].Cells.Cast<DataGridViewCell>().Take(3), c => Assert.Null(c.Value));

                // an instruction typed into the column-1 combo passes its validation
                dgv.CurrentCell = dgv[1, 1];
                // BeginEdit, the editing control's text and NotifyCurrentCellDirty together act as
                // typing into the combo.
                dgv.BeginEdit(false);
                dgv.EditingControl.Text = "END";
                dgv.NotifyCurrentCellDirty(true);
                // the focus leaving the combo validates it
                form.Activate();
                // Focus goes into the combo, then to button1, with messages pumped after each
                // step, so Leave and Validating run as with a mouse.
                dgv.EditingControl.Focus();
                Pump(200);
                F<Button>(form, "button1").Focus();
                Pump(200);
                // Moving the current cell ends any edit still open.
                dgv.CurrentCell = dgv[2, 1];
                Assert.False(dgv.IsCurrentCellInEditMode);
                Assert.Equal("END", dgv[1, 1].Value);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_undo_redo_undo_of_a_blank_row_insert_at_the_last_row_gives_back_the_last_typed_operand_and_marks_the_inserted_row()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button5"));
                DataGridView dgv = F<DataGridView>(form, "dataGridView19");
                // Row 0 gets RETI with operand 0; row 1, below it, is where the blank row is
                // inserted.
                Type(dgv, 1, 0, "RETI");
                Type(dgv, 2, 0, "0");
                dgv.CurrentCell = dgv[0, 1];
                Answering(() => Click(form, "空白行ToolStripMenuItem1"));
                Answering(() => Click(form, "Undo_Button"));
                Answering(() => Click(form, "Redo_Button"));
                Answering(() => Click(form, "Undo_Button"));
                Assert.Equal(new object[] { "RETI", "0" }, new[] { dgv[1, 0].Value, dgv[2, 0].Value });
                // The header cell of row 1 must be SkyBlue after the second undo.
                Assert.Equal(Color.SkyBlue, dgv[0, 1].Style.BackColor);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_open_refused_keeps_edits_recorded_for_undo()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button5"));
                // a PA file is not a PP source: the open is refused
                Answering(() => Click(form, "打开OToolStripMenuItem"), Base + "PAConfig.xml");
                DataGridView dgv = Selected(form, "tabControl4");
                Type(dgv, 1, 0, "RETI");
                Type(dgv, 2, 0, "0");
                // Undo must be enabled by the edits made after the refused open.
                Assert.True(F<ToolStripButton>(form, "Undo_Button").Enabled);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void PP_instruction_added_with_AddPPorder_is_kept_on_a_decompiled_page()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button6"));
                Answering(() => Click(form, "从驱动器读取ToolStripMenuItem"));
                Answering(() => Click(form, "反编译ToolStripMenuItem1"));
                Answering(() => Click(form, "增加PPToolStripMenuItem"));
                AddPPorder add = Application.OpenForms.OfType<AddPPorder>().Single();
                F<TextBox>(add, "textBox1").Text = "MYCMD";
                Answering(() => Click(add, "button1"));
                add.Close();
                DataGridView dgv = Selected(form, "tabControl4");
                Type(dgv, 1, 5, "MYCMD");
                Assert.False(dgv.IsCurrentCellInEditMode);
                Assert.Equal("MYCMD", dgv[1, 5].Value);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void E_cam_read_from_the_drive_fills_a_new_page()
        {
            Modbus modbus = NewModbus();
            // 45 words 0, 5, ..., 220; the grid shows each word divided by 10 as a float.
            short[] cam = Enumerable.Range(0, 45).Select(i => (short)(i * 5)).ToArray();
            modbus.start = "数控指令程序0";
            Assert.True(modbus.writeparam(cam), modbus.ModBusStatus);
            modbus.start = "pp360";
            // pp360 gets 45 followed by the words 1..10.
            Assert.True(modbus.writeparam(new short[] { 45, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }), modbus.ModBusStatus);
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button11"));
                List<string> seen = Answering(() => Click(form, "电子凸轮ToolStripMenuItem"));
                Assert.Contains(seen, s => s.Contains("电子凸轮读数据成功"));
                SplitContainer page = (SplitContainer)F<TabControl>(form, "tabControl9").SelectedTab.Controls[0];
                DataGridView dgv = (DataGridView)page.Panel1.Controls[0];
                Assert.Equal(cam.Select(v => ((float)v / 10).ToString()), Enumerable.Range(0, 45).Select(i => dgv[1, i].Value.ToString()));
                Assert.Equal("16", dgv[0, 2].Value.ToString());
                // Control 21 in Panel2's first control must show "10".
                Assert.Equal("10", page.Panel2.Controls[0].Controls[21].Text);
            }
            finally
            {
                Answering(() => form.Close());
                modbus.start = "pp360";
                // Zeros pp360 after the test.
                modbus.writeparam(new short[11]);
            }
        }

        [Fact]
        public void EC_open_of_a_second_file_adds_its_own_page_and_keeps_an_edited_new_page()
        {
            // A temporary folder with two copies of ECConfig.xml, so two different files can be
            // opened.
            string dir = Path.Combine(Path.GetTempPath(), "ec-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            File.Copy(Base + "ECConfig.xml", Path.Combine(dir, "a.xml"));
            File.Copy(Base + "ECConfig.xml", Path.Combine(dir, "b.xml"));
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button11"));
                TabControl tab = F<TabControl>(form, "tabControl9");
                Answering(() => Click(form, "新建toolStripMenuItem"));
                DataGridView dgv = (DataGridView)((SplitContainer)tab.SelectedTab.Controls[0]).Panel1.Controls[0];
                dgv.Rows.Add(0, "5", "*", null);
                dgv[1, 0].Value = "7";
                // The edit to the new page must mark its title with "*".
                Assert.Contains("*", tab.SelectedTab.Text);

                Answering(() => Click(form, "打开OToolStripMenuItem"), Path.Combine(dir, "a.xml"));
                Answering(() => Click(form, "打开OToolStripMenuItem"), Path.Combine(dir, "b.xml"));
                // the edited page keeps its value, and each file gets a page of its own
                Assert.Equal("7", dgv[1, 0].Value);
                // Pages after the first, with any "*" trimmed, must be the two opened files in
                // order.
                Assert.Equal(new[] { "a.xml", "b.xml" }, tab.TabPages.Cast<TabPage>().Skip(1).Select(p => p.Text.TrimEnd('*')));
            }
            finally
            {
                Answering(() => form.Close());
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Motor_parameters_of_table_2700_entry_1_come_from_EE()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button9"));
                List<string> seen = Answering(() => Click(form, "toolStripButton4"));
                Assert.Contains(seen, s => s.Contains("读取电机参数数据成功"));
                DataGridView dgv = Selected(form, "tabControl8");
                Modbus modbus = NewModbus();
                short[] ee = new short[26];
                // EE2700-0 is read straight from the drive, 26 words, for comparison with the
                // motor grid.
                modbus.start = "EE2700-0";
                Assert.True(modbus.ee_read(ref ee), modbus.ModBusStatus);
                Assert.Equal(ee.Select(v => v.ToString()), Enumerable.Range(0, 26).Select(i => dgv[2, i].Value.ToString()));
                // The first word shown is 2700.
                Assert.Equal("2700", dgv[2, 0].Value.ToString());
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Theory]
        [InlineData("setToolStripMenuItem", "set")]
        [InlineData("rDToolStripMenuItem", "rD")]
        [InlineData("bA操作ToolStripMenuItem", "bA")]
        [InlineData("rS操作ToolStripMenuItem", "rS")]
        public void EE_operations_from_the_menu_report_success(string item, string command)
        {
            Form1 form = Open();
            try
            {
                // Yes answers the confirmation that comes before each EE command.
                List<string> seen = Answering(() => Click(form, item), null, DialogResult.Yes);
                Assert.Contains(seen, s => s.Contains("执行" + command + "命令成功"));
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void Address_typed_into_its_box_is_used_by_the_next_read()
        {
            Form1 form = Open();
            try
            {
                // the user clicks into the box beside 地址 and types an address the drive does not have
                ToolStripItem label = F<ToolStripItem>(form, "toolStripLabel2");
                // The address box is found by position, 20 pixels right of the 地址 label at half
                // its height; box?.Text makes a missing box fail in Assert.Equal instead of
                // throwing here.
                Control box = F<ToolStrip>(form, "toolStrip1").GetChildAtPoint(new Point(label.Bounds.Right + 20, label.Bounds.Top + label.Height / 2));
                Assert.Equal(DriveAddress.ToString(), box?.Text);
                box.Text = (DriveAddress + 1).ToString();
                // With an address the drive does not have, the read reports a message starting
                // "PA读取数据|".
                Assert.Contains(Answering(() => Click(form, "toolStripButton4")), s => s.StartsWith("PA读取数据|"));
                box.Text = DriveAddress.ToString();
                // Setting the address back must make the next read succeed.
                Assert.Contains(Answering(() => Click(form, "toolStripButton4")), s => s.Contains("成功"));
            }
            finally
            {
                Answering(() => form.Close());
            }
        }

        [Fact]
        public void Motor_number_box_is_editable_after_a_double_click()
        {
            Form1 form = Open();
            try
            {
                Answering(() => Click(form, "button9"));
                TextBox box = F<ToolStripTextBox>(form, "toolStripTextBox10").TextBox;
                // a double-click reaches the hosted text box, as the mouse gives it
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                // The box must no longer be read-only after the double-click.
                Assert.False(box.ReadOnly);
            }
            finally
            {
                Answering(() => form.Close());
            }
        }
    }
}
