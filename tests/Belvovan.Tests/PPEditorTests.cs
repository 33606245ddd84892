/*
 * Drives the PP project editor through its menus and toolbar on the running WinForms loop, while
 * TestSupport's Dialogs receives each path through File and records message box captions. Each
 * test makes a fresh project with NewProject, writes a program into it and opens it with
 * OpenProject. It then edits the grid, runs the grammar check, or compiles, downloads and reads
 * the drive registers back through the same Modbus to compare. Downloads run off the UI thread, so
 * the tests poll the recorded captions. Tests that change drive parameters write the originals
 * back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Basic_Forms_Controls;
using PP_Program;
using Transmition;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// The PP project editor as Form1 opens it (new PP_Main_Form(modbus)): new and open project
    /// with Pjt.ini (kernel32 stand-in), row editing with undo, the grammar check into the error
    /// window, compile and download to the stand-in drive and upload back (stubs/drive/run,
    /// MONO_IOMAP=all for the "\\" paths).
    /// </summary>
    [Collection("drive")]
    public class PPEditorTests
    {
        /// <summary>
        /// These are the parameter sets in the order the project tree must list them.
        /// </summary>
        static readonly string[] Sets = { "PA", "PB", "PC", "PD", "PJ", "PP" };


        /// <summary>
        /// Polls up to 600 times with 50 ms sleeps, about 30 seconds, pumping messages so the form
        /// handles work posted back from the download thread. On timeout it simply returns, and the
        /// asserts that follow report the failure.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        static PP_Main_Form Editor(I_Transmit modbus = null)
        {
            // A new Modbus is used when none is given, so tests that never touch the drive need no
            // connection object. The single DoEvents lets the form finish showing before menus are
            // clicked.
            PP_Main_Form f = new PP_Main_Form(modbus ?? new Modbus());
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>A new project "demo" made through the menu; returns its folder.</summary>
        static string NewProject(Dialogs d)
        {
            // A GUID folder under temp keeps runs apart. Only its parent is created here; the
            // "demo" folder and its files come from the new-project command, which names the
            // project after the last path segment.
            string dir = Path.Combine(Path.GetTempPath(), "pp-" + Guid.NewGuid().ToString("N"), "demo");
            Directory.CreateDirectory(Path.GetDirectoryName(dir));
            // The editor is disposed right after creating the project. Only the files on disk are
            // kept.
            using (PP_Main_Form f = Editor())
            {
                d.File = dir;
                Click(f, "项目PJTToolStripMenuItem1");
            }
            return dir;
        }

        /// <summary>Writes the program (label, instruction, operand) into the project's PP source and opens the project.</summary>
        static PP_Main_Form OpenProject(Dialogs d, string dir, string[][] program = null, I_Transmit modbus = null)
        {
            if (program != null)
                WriteProgram(dir, program);
            PP_Main_Form f = Editor(modbus);
            // The project is opened by pointing the open dialog at its Pjt.ini.
            d.File = Path.Combine(dir, "Pjt.ini");
            Click(f, "项目PJTToolStripMenuItem");
            return f;
        }

        static string[] Rows(DataGridView dgv, int count) =>
            Enumerable.Range(0, count).Select(i => string.Join("|", Enumerable.Range(0, 3).Select(j => dgv[j, i].Value + ""))).ToArray();

        static string[] ErrorWindow(PP_Main_Form f)
        {
            // The error window is the child form keyed "PP错误信息" in the editor's private Forms
            // dictionary, and its first control is the grid. Each entry joins its first three
            // cells with commas.
            DataGridView grid = (DataGridView)F<Dictionary<string, Child_form>>(f, "Forms")["PP错误信息"].N_control.Controls[0];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[1].Value + "," + r.Cells[2].Value).ToArray();
        }

        static void SetRow(DataGridView dgv, int row, string label, string order, string operand)
        {
            dgv[0, row].Value = label;
            dgv[1, row].Value = order;
            dgv[2, row].Value = operand;
        }

        static short Code(string file, string name) =>
            short.Parse(((XmlElement)Load(file).SelectSingleNode("root/" + name)).GetAttribute("Value"));

        static XmlDocument Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Base + file);
            return doc;
        }

        [Fact]
        public void New_project_writes_Pjt_ini_and_opening_it_shows_the_six_sets()
        {
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                // Spaces are stripped so "pjn = demo" and "pjn=demo" compare the same.
                string[] ini = File.ReadAllLines(Path.Combine(dir, "Pjt.ini")).Select(l => l.Replace(" ", "")).ToArray();
                Assert.Contains("pjn=demo", ini);
                foreach (string set in Sets)
                {
                    // Each set has its own [SET] section whose next line names that set's file,
                    // demo_SET.
                    Assert.Equal("pn=demo_" + set, ini[Array.IndexOf(ini, "[" + set + "]") + 1]);
                    Assert.True(File.Exists(Path.Combine(dir, "Source", set, "demo_" + set + ".xml")));
                }
                Assert.True(Directory.Exists(Path.Combine(dir, "Release")));

                using (PP_Main_Form f = OpenProject(d, dir))
                {
                    TreeNodeCollection nodes = Tree(f).Nodes[0].Nodes;
                    Assert.Equal(Sets, nodes.Cast<TreeNode>().Select(n => n.Name));
                    Assert.Equal(Sets.Select(s => "demo_" + s), nodes.Cast<TreeNode>().Select(n => n.Nodes[0].Text));
                    // the PA table shows the values of the project's PA file
                    DataGridView pa = OpenSet(f, "PA");
                    // The new-row placeholder is excluded, so the count is the 128 entries of the
                    // PA file.
                    Assert.Equal(128, pa.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                }
            }
        }

        [Fact]
        public void Blank_row_insert_is_undone_and_two_copied_rows_are_inserted_by_paste()
        {
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                string[][] program = {
                    new[] { "", "SPD", "100" }, new[] { "L1", "POS_L", "200" }, new[] { "", "JUMP", "L1" }, new[] { "", "END", "0" } };
                using (PP_Main_Form f = OpenProject(d, dir, program))
                {
                    DataGridView dgv = OpenSet(f, "PP");
                    // Six rows are captured: the four program rows and two blank ones, which later
                    // checks compare after shifts.
                    string[] before = Rows(dgv, 6);

                    // With the current cell on row 1, the blank line goes in before L1.
                    dgv.CurrentCell = dgv[1, 1];
                    Click(f, "空白行InsertABlankLineToolStripMenuItem");
                    // The blank row pushes rows 1 to 3 down by one.
                    Assert.Equal(new[] { before[0], "||", before[1], before[2], before[3] }, Rows(dgv, 5));
                    Click(f, "Undo_Button");
                    // One undo restores all six captured rows.
                    Assert.Equal(before, Rows(dgv, 6));

                    dgv.ClearSelection();
                    dgv.Rows[0].Selected = true;
                    dgv.Rows[1].Selected = true;
                    Click(f, "copyToolStripMenuItem");
                    // The current cell and the selection are both moved to row 3 (END). The
                    // paste-insert then puts the two copied rows before END, giving 0,1,2,0,1,3
                    // and then the blank before[4].
                    dgv.CurrentCell = dgv[1, 3];
                    dgv.ClearSelection();
                    dgv.Rows[3].Selected = true;
                    Click(f, "copypasetToolStripMenuItem1");
                    Assert.Equal(new[] { before[0], before[1], before[2], before[0], before[1], before[3], before[4] }, Rows(dgv, 7));
                    // the program keeps its 350 rows (and the new-row placeholder)
                    Assert.Equal(351, dgv.Rows.Count);
                    // A null status text is read as "", so either means no error is shown.
                    Assert.Equal("", F<ToolStripStatusLabel>(f, "Error_text").Text ?? "");
                }
            }
        }

        [Fact]
        public void Paste_of_four_rows_on_two_selected_rows_keeps_their_order_and_350_rows()
        {
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                string[][] program = {
                    new[] { "", "SPD", "100" }, new[] { "L1", "POS_L", "200" }, new[] { "", "JUMP", "L1" }, new[] { "", "END", "0" },
                    new[] { "", "SPD", "5" }, new[] { "", "SPD", "6" }, new[] { "", "SPD", "7" } };
                using (PP_Main_Form f = OpenProject(d, dir, program))
                {
                    DataGridView dgv = OpenSet(f, "PP");
                    // Seven rows are captured, covering the whole program.
                    string[] before = Rows(dgv, 7);

                    dgv.ClearSelection();
                    for (int i = 0; i < 4; i++)
                        dgv.Rows[i].Selected = true;
                    Click(f, "copyToolStripMenuItem");
                    // Rows 4 and 5 (SPD 5 and SPD 6) are the paste target. They are overwritten,
                    // not kept.
                    dgv.CurrentCell = dgv[1, 4];
                    dgv.ClearSelection();
                    dgv.Rows[4].Selected = true;
                    dgv.Rows[5].Selected = true;
                    Click(f, "pasteToolStripMenuItem1");
                    // rows 4 and 5 take the first two copied rows, the other two follow, then SPD 7
                    Assert.Equal(new[] { before[0], before[1], before[2], before[3], before[6] }, Rows(dgv, 9).Skip(4));
                    Assert.Equal(351, dgv.Rows.Count);
                    Assert.Equal("", F<ToolStripStatusLabel>(f, "Error_text").Text ?? "");
                }
            }
        }

        [Fact]
        public void Grammar_check_reports_unknown_instruction_and_missing_END_in_the_error_window()
        {
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                using (PP_Main_Form f = OpenProject(d, dir, new[] { new[] { "", "SPD", "100" }, new[] { "", "END", "0" } }))
                {
                    DataGridView dgv = OpenSet(f, "PP");
                    ToolStripStatusLabel status = F<ToolStripStatusLabel>(f, "Error_text");

                    // Row 1 holds an unknown instruction. END is still present on row 2, so only
                    // that one error should appear.
                    SetRow(dgv, 1, "", "XYZ", "5");
                    SetRow(dgv, 2, "", "END", "0");
                    // toolStripButton7 checks the grammar. Only a clean program goes on to open
                    // the save form.
                    Click(f, "toolStripButton7");
                    Assert.Equal("编译发生错误，请检查", status.Text);
                    Assert.Contains(ErrorWindow(f), s => s.StartsWith("1,2,"));
                    Assert.DoesNotContain(ErrorWindow(f), s => s.Contains("程序没有END指令"));

                    // Clearing rows 1 and 2 leaves SPD alone with no END, which must produce the
                    // missing-END entry.
                    SetRow(dgv, 1, "", "", "");
                    SetRow(dgv, 2, "", "", "");
                    Click(f, "toolStripButton7");
                    Assert.Equal("编译发生错误，请检查", status.Text);
                    Assert.Contains(ErrorWindow(f), s => s.EndsWith(",程序没有END指令"));

                    // labels that differ only in letter case are one label defined twice
                    SetRow(dgv, 0, "loop", "SPD", "100");
                    SetRow(dgv, 1, "LOOP", "JUMP", "loop");
                    SetRow(dgv, 2, "", "END", "0");
                    Click(f, "toolStripButton7");
                    Assert.Equal("编译发生错误，请检查", status.Text);
                    Assert.Contains("0,0,LOOP已在0行定义；", ErrorWindow(f));

                    // an instruction that is not defined, with a label operand
                    SetRow(dgv, 1, "", "MYCMD", "loop");
                    Click(f, "toolStripButton7");
                    Assert.Equal("编译发生错误，请检查", status.Text);
                    Assert.Contains("1,2,该行指令未定义！", ErrorWindow(f));

                    // Rows become SPD then END: a clean program, so the status clears, the error
                    // window empties, and the save form opens and must be closed.
                    SetRow(dgv, 2, "", "", "");
                    SetRow(dgv, 1, "", "END", "0");
                    Click(f, "toolStripButton7");
                    Assert.Equal("", status.Text);
                    Assert.Empty(ErrorWindow(f));
                    Form save = Application.OpenForms.OfType<PP_save_form>().Single();
                    save.Close();
                }
            }
        }

        [Fact]
        public void Compile_downloads_program_and_interrupt_table_and_upload_decompiles_it_back()
        {
            // The same Modbus is handed to the editor and used afterwards to read the drive, so
            // both talk to the same device.
            Modbus modbus = new Modbus();
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                string[][] program = {
                    new[] { "", "SPD", "100" }, new[] { "L1", "POS_L", "PJ5" }, new[] { "", "JUMP", "L1" },
                    new[] { "", "END", "0" }, new[] { "INT0", "SETB_O", "3" }, new[] { "", "RETI", "0" } };
                using (PP_Main_Form f = OpenProject(d, dir, program, modbus))
                {
                    DataGridView dgv = OpenSet(f, "PP");
                    Click(f, "toolStripButton7");
                    PP_save_form save = Application.OpenForms.OfType<PP_save_form>().Single();
                    // radioButton1 picks the PP-only download, and button1 starts it.
                    F<RadioButton>(save, "radioButton1").Checked = true;
                    F<Button>(save, "button1").PerformClick();
                    // the download thread ends with the burn question, answered "no"
                    WaitFor(() => { lock (d.Captions) return d.Captions.Contains("烧写") || d.Captions.Any(c => c.Contains("不成功") || c.Contains("错误")); });
                    // A second wait lets the message box close before the captions are compared.
                    WaitFor(() => !Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm"));
                    save.Close();
                    // Exactly these three captions in this order mean no failure box appeared.
                    Assert.Equal(new[] { "", "PP程序", "烧写" }, d.Captions);
                    Assert.True(File.Exists(Path.Combine(dir, "Release", "OutPut-demo.xml")));

                    // The program area is 704 words, two per row: the instruction code, then the
                    // operand. For example, row 4 (SETB_O 3) occupies words 8 and 9, so
                    // expected[9] is 3. Unused words stay 0.
                    short[] expected = new short[704];
                    string[] orders = program.Select(r => r[1]).ToArray();
                    for (int i = 0; i < orders.Length; i++)
                        expected[i * 2] = Code("OrderTranslate.xml", orders[i]);
                    expected[1] = 100;
                    expected[3] = Code("PPOperNumTranslateBest.xml", "PJ5");
                    expected[5] = 1;   // JUMP L1: the row of L1
                    expected[9] = 3;
                    short[] words = new short[704];
                    short[] table = new short[17];
                    modbus.start = "数控指令程序0";
                    Assert.True(modbus.readparam(ref words), modbus.ModBusStatus);
                    modbus.start = "中断入口地址表(PP功能16级中断)";
                    Assert.True(modbus.readparam(ref table), modbus.ModBusStatus);
                    Assert.Equal(expected, words);
                    // Entry 0 of the interrupt table is 4, the row of the INT0 label. The other
                    // fifteen entries are 0.
                    Assert.Equal(4, table[0]);
                    Assert.All(table.Skip(1).Take(15), a => Assert.Equal(0, a));
                    // The last table entry is the sum of all program words, summed as int and then
                    // cast, so it wraps to 16 bits.
                    Assert.Equal((short)words.Sum(w => (int)w), table[16]);

                    // an edit before the upload: the uploaded program starts a new undo history
                    dgv.CurrentCell = dgv[1, 1];
                    Click(f, "空白行InsertABlankLineToolStripMenuItem");
                    Click(f, "从驱动器导入UploadFromServoToolStripMenuItem");
                    // Undo_list[0] of the PP set holds the uploaded program, so the blank-line
                    // edit just made is not in its history.
                    object[,] back = F<project>(f, "pjt_S").Param["PP"].Undo_list[0];
                    // The upload must restore each instruction in order, the numeric operand, and
                    // the operand name PJ5. It must also give the jump an operand equal to
                    // whatever label the upload put on row 1.
                    Assert.Equal(orders, Enumerable.Range(0, orders.Length).Select(i => back[i, 1]));
                    Assert.Equal("100", back[0, 2].ToString());
                    Assert.Equal("PJ5", back[1, 2]);
                    Assert.Equal(back[1, 0], back[2, 2]);
                    // The INT0 label returns on row 4, taken from the interrupt table.
                    Assert.Equal("INT0", back[4, 0]);
                    Assert.Equal("3", back[4, 2].ToString());
                    // The row after the last instruction comes back empty.
                    Assert.Equal("", back[orders.Length, 1]);
                    // the uploaded program opens from the tree
                    Assert.Equal("SPD", OpenSet(f, "PP")[1, 0].Value);
                }
            }
        }

        [Fact]
        public void PP_only_download_leaves_ticked_parameter_groups_on_the_drive()
        {
            Modbus modbus = new Modbus();
            // The 128 PA words on the drive are read first, both to compare against later and to
            // restore afterwards.
            short[] drive = new short[128];
            modbus.start = "pa0";
            Assert.True(modbus.readparam(ref drive), modbus.ModBusStatus);
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                using (PP_Main_Form f = OpenProject(d, dir, new[] { new[] { "", "END", "0" } }, modbus))
                {
                    DataGridView pa = OpenSet(f, "PA");
                    // PA127 is edited in the grid, so a PA download would change that word on the
                    // drive.
                    Type(pa, 2, 127, "127");
                    OpenSet(f, "PP");
                    Click(f, "toolStripButton7");
                    PP_save_form save = Application.OpenForms.OfType<PP_save_form>().Single();
                    // PA ticked, then the PP-only choice, which greys the boxes and keeps the tick
                    F<CheckBox>(save, "PA_checkBox").Checked = true;
                    F<RadioButton>(save, "radioButton1").Checked = true;
                    try
                    {
                        F<Button>(save, "button1").PerformClick();
                        WaitFor(() => { lock (d.Captions) return d.Captions.Contains("烧写") || d.Captions.Any(c => c.Contains("不成功") || c.Contains("错误")); });
                        WaitFor(() => !Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm"));
                        save.Close();
                        Assert.Equal(new[] { "", "PP程序", "烧写" }, d.Captions);
                        short[] words = new short[128];
                        modbus.start = "pa0";
                        Assert.True(modbus.readparam(ref words), modbus.ModBusStatus);
                        // The PA words on the drive must be unchanged: the PP-only choice sent no
                        // PA values even though the PA box was ticked.
                        Assert.Equal(drive, words);
                    }
                    finally
                    {
                        // The finally block rewrites the original PA words whether or not the
                        // asserts passed.
                        modbus.start = "pa0";
                        modbus.writeparam(drive);
                    }
                }
            }
        }

        [Fact]
        public void Whole_project_save_and_download_with_the_groups_ticked_sends_an_edited_PA127_and_goes_on()
        {
            Modbus modbus = new Modbus();
            string[] starts = { "pa0", "pb0", "pc0", "pd0", "pj0" };
            // These are the word counts of the groups read from pa0 to pj0 (128, 128, 50, 128 and
            // 31), saved for the restore in finally.
            short[][] drive = new[] { 128, 128, 50, 128, 31 }.Select(n => new short[n]).ToArray();
            for (int i = 0; i < 5; i++)
            {
                modbus.start = starts[i];
                Assert.True(modbus.readparam(ref drive[i]), modbus.ModBusStatus);
            }
            using (Dialogs d = new Dialogs())
            {
                string dir = NewProject(d);
                using (PP_Main_Form f = OpenProject(d, dir, new[] { new[] { "", "END", "0" } }, modbus))
                {
                    DataGridView pa = OpenSet(f, "PA");
                    Type(pa, 2, 127, "127");
                    OpenSet(f, "PP");
                    Click(f, "toolStripButton7");
                    PP_save_form save = Application.OpenForms.OfType<PP_save_form>().Single();
                    // radioButton2 selects the whole-project save and download, and every
                    // parameter group except PP is ticked.
                    F<RadioButton>(save, "radioButton2").Checked = true;
                    foreach (string set in new[] { "PA", "PB", "PC", "PD", "PJ" })
                        F<CheckBox>(save, set + "_checkBox").Checked = true;
                    try
                    {
                        F<Button>(save, "button1").PerformClick();
                        WaitFor(() => { lock (d.Captions) return d.Captions.Contains("烧写") || d.Captions.Any(c => c.Contains("不成功") || c.Contains("错误")); });
                        WaitFor(() => !Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm"));
                        save.Close();
                        Assert.Equal(new[] { "", "PP程序", "烧写" }, d.Captions);
                        XmlDocument upd = new XmlDocument();
                        // The Release folder's UPD-demo.xml must record the edited value as
                        // index127's paramvalue.
                        upd.Load(Path.Combine(dir, "Release", "UPD-demo.xml"));
                        Assert.Equal("127", ((XmlElement)upd.SelectSingleNode("root/PANode/index127")).GetAttribute("paramvalue"));
                        short[] words = new short[128];
                        modbus.start = "pa0";
                        Assert.True(modbus.readparam(ref words), modbus.ModBusStatus);
                        // The drive itself now holds 127 in PA127, which shows the edited group
                        // was sent and the download went on to the burn question.
                        Assert.Equal(127, words[127]);
                    }
                    finally
                    {
                        // the drive gets its own parameters back (PA2 is its firmware version)
                        for (int i = 0; i < 5; i++)
                        {
                            modbus.start = starts[i];
                            modbus.writeparam(drive[i]);
                        }
                    }
                }
            }
        }
    }
}
