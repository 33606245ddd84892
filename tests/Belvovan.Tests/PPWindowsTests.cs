/*
 * Runs the program's PP and cam windows and upload code against the drive and checks the words
 * that come back through I_Transmit reads. A background User sweeps the open forms every 100 ms,
 * answers message boxes with No, types a file name into file dialogs, and records each box as
 * "caption|text", which the tests poll through WaitFor or Seen. Compile builds a grid from Source,
 * calls PPCompiling by reflection, and works out the expected program and interrupt-table words
 * from the same XML tables. ClearDrive zeroes both areas first, so the read-back only matches if a
 * download wrote them. The cam tests build their grids with CamGrid from the Cubic curve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Transmition;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// The PP and cam windows: compile → CompiledResult (download, save), Form14 passwords,
    /// AddPPorder, Curve_Interpolation, and the upload page laid out by DataGridViewSetting.
    /// The drive jobs run under stubs/drive/run.
    /// </summary>
    [Collection("drive")]
    public class PPWindowsTests
    {
        /// <summary>
        /// Answers the program's message boxes (No, which also closes an OK box) and types FileName
        /// into file dialogs, from a background thread, as a user would; keeps "caption|text" of
        /// each message box.
        /// </summary>
        sealed class User : IDisposable
        {
            /// <summary>
            /// Filled by the sweep thread and read by test threads, so every access goes through
            /// lock(seen).
            /// </summary>
            readonly List<string> seen = new List<string>();
            /// <summary>
            /// Forms already handled, so a box still closing is not answered twice; only the sweep
            /// thread touches this set.
            /// </summary>
            readonly HashSet<Form> done = new HashSet<Form>();
            readonly Thread thread;
            /// <summary>
            /// Volatile, so the sweep loop sees Dispose's write without a lock.
            /// </summary>
            volatile bool stop;
            /// <summary>
            /// Read once per dialog and copied into a local, so a later change by the test does not
            /// alter a name already queued.
            /// </summary>
            public volatile string FileName;

            public User()
            {
                thread = new Thread(Run) { IsBackground = true };
                thread.Start();
            }

            public string[] Seen { get { lock (seen) return seen.ToArray(); } }

            void Run()
            {
                while (!stop)
                {
                    Thread.Sleep(100);
                    Form[] forms;
                    // The list can change while other threads open or close forms, and copying it
                    // can then throw InvalidOperationException; that sweep is skipped and the next
                    // one retries.
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    // Forms without a handle are passed over because BeginInvoke on them would
                    // throw.
                    foreach (Form f in forms.Where(f => !done.Contains(f) && f.IsHandleCreated))
                    {
                        try
                        {
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                // Kept before the answer, so it is there when the box returns.
                                string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                                lock (seen) seen.Add(f.Text + "|" + text);
                                done.Add(f);
                                // The answer is marshalled to the box's own UI thread; setting
                                // DialogResult there ends its modal loop.
                                f.BeginInvoke((MethodInvoker)(() => f.DialogResult = DialogResult.No));
                            }
                            else if (f.GetType().Name == "DialogForm" && FileName != null)
                            {
                                string name = FileName;
                                f.BeginInvoke((MethodInvoker)(() =>
                                {
                                    // Only the dialog's direct children are searched; the exact
                                    // ComboBox type with DropDown style picks the editable
                                    // file-name box.
                                    f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                                    f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                                }));
                                done.Add(f);
                            }
                        }
                        catch (InvalidOperationException) { }
                    }
                }
            }

            /// <summary>Waits until a message box whose "caption|text" contains one of parts was answered.</summary>
            public string WaitFor(params string[] parts)
            {
                // 1200 tries of 100 ms give about two minutes before giving up.
                for (int i = 0; i < 1200; i++)
                {
                    string hit = Seen.FirstOrDefault(s => parts.Any(s.Contains));
                    if (hit != null) return hit;
                    Thread.Sleep(100);
                }
                // Returns text instead of throwing, so the caller's Assert.Contains fails and
                // prints every box that was seen.
                return "timeout; seen: " + string.Join(" / ", Seen);
            }

            public void Dispose()
            {
                stop = true;
                // The loop only checks stop between sweeps, so this can wait one sleep plus one
                // sweep.
                thread.Join();
            }
        }

        /// <summary>
        /// Depth-first over the control tree in Controls order; returns the first match or null,
        /// and a null reaches Click as a NullReferenceException.
        /// </summary>
        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && match(t)) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Matches by the start of the button text, so captions with more text after the given
        /// prefix are found.
        /// </summary>
        static void Click(Control form, string textStart) => Find<Button>(form, b => b.Text.StartsWith(textStart)).PerformClick();

        /// <summary>
        /// start picks the named register block to read; the status text becomes the assert message
        /// when the read fails.
        /// </summary>
        static short[] Read(I_Transmit modbus, string start, int length)
        {
            short[] words = new short[length];
            modbus.start = start;
            Assert.True(modbus.readparam(ref words), modbus.ModBusStatus);
            return words;
        }

        static void Write(I_Transmit modbus, string start, short[] words)
        {
            modbus.start = start;
            Assert.True(modbus.writeparam(words), modbus.ModBusStatus);
        }

        /// <summary>
        /// Block names passed as start: the 704-word program area and the 17-word interrupt table.
        /// </summary>
        const string Program = "数控指令程序0", Table = "中断入口地址表(PP功能16级中断)";

        /// <summary>PPOperation is internal to the program; its public methods are called as Form1 calls them.</summary>
        static void PPOperation(string method, params object[] args)
        {
            // Looked up by name each call and run on a fresh instance; GetMethod needs the name to
            // be unambiguous among public methods.
            Type type = typeof(CompiledResult).Assembly.GetType("Belvovan.PPOperation");
            type.GetMethod(method).Invoke(Activator.CreateInstance(type), args);
        }

        static string Attribute(string file, string element, string attribute)
        {
            // Reads the program's XML tables from Base, the folder TestSupport points at, so
            // expectations use the same codes the compiler reads.
            XmlDocument doc = new XmlDocument();
            doc.Load(Base + file);
            XmlElement node = doc.DocumentElement[element];
            // A missing element gives null, which Compile's version loop skips.
            return node == null ? null : node.GetAttribute(attribute);
        }

        // A small PP program as Form1's grid holds it: label, instruction, operand.
        static readonly string[][] Source =
        {
            new[] { "", "SPD", "PJ1" },
            new[] { "", "POS_H", "0" },
            new[] { "LOOP", "POS_L", "2000" },
            new[] { "", "JUMP", "LOOP" },
            new[] { "INT3", "SETB_O", "1" },
            new[] { "", "RETI", "0" },
            new[] { "", "END", "0" },
            new[] { "", "FINISH", "0" },
        };

        /// <summary>
        /// Compiles Source as Form1's 编译 does and returns the CompiledResult it shows, with the
        /// words it must give: the 704-word program and the 17-word interrupt table.
        /// </summary>
        static CompiledResult Compile(I_Transmit modbus, out short[] program, out short[] table)
        {
            // Five columns as the compiler reads them: label, instruction, operand, an unused one
            // left null, and the row number.
            DataGridView dgv = new DataGridView();
            foreach (string c in new[] { "index", "index1", "index2", "index3", "Row_index" }) dgv.Columns.Add(c, c);
            for (int i = 0; i < Source.Length; i++) dgv.Rows.Add(Source[i][0], Source[i][1], Source[i][2], null, i);
            ToolStripComboBox tcb = new ToolStripComboBox();
            // Selecting the first entry chooses the plain operand table, which is why PJ1 is
            // looked up in PPOperNumTranslate.xml below.
            tcb.Items.AddRange(new object[] { "PPOperNumTranslate", "PPOperNumTranslateBest" });
            tcb.SelectedIndex = 0;
            // The strings "1", "2", "3" passed here reappear as program words 700 to 702.
            PPOperation("PPCompiling", dgv, "1", "2", "3", tcb, modbus, 0, false);

            // Two words per source row, instruction code then operand: the 8 rows fill words 0..15
            // and words 16..699 stay zero.
            program = new short[704];
            table = new short[17];
            int version = 0;
            for (int i = 0; i < Source.Length; i++)
            {
                program[2 * i] = short.Parse(Attribute("OrderTranslate.xml", Source[i][1], "Value"));
                string oper = Source[i][2];
                // LOOP resolves to 2 because that label sits on row 2; other operands are numbers
                // parsed as they stand.
                program[2 * i + 1] = oper == "PJ1" ? short.Parse(Attribute("PPOperNumTranslate.xml", "PJ1", "Value"))
                    : oper == "LOOP" ? (short)2 : short.Parse(oper);
                // The version word is the highest ppversion value among the instructions used, or
                // 0 when none of them is listed.
                string v = Attribute("ppversion.xml", Source[i][1], "value");
                if (v != null) version = Math.Max(version, int.Parse(v));
            }
            // The three strings passed to PPCompiling and the version fill the last four words.
            program[700] = 1; program[701] = 2; program[702] = 3; program[703] = (short)version;
            // Entry 3 of the table points at row 4, where label INT3 sits; the other fifteen
            // entries stay zero.
            table[3] = 4;
            short sum = 0;
            // A 16-bit sum that wraps on overflow, since short addition is unchecked here: table
            // words 0..15 plus all 704 program words, stored as word 16.
            foreach (short w in table.Take(16).Concat(program)) sum += w;
            table[16] = sum;
            // The newest CompiledResult among open forms, the one this compile just showed.
            return Application.OpenForms.OfType<CompiledResult>().Last();
        }

        static void ClearDrive(I_Transmit modbus)
        {
            // Zeroing both areas means a later read only equals the expected words if the download
            // under test wrote them.
            Write(modbus, Program, new short[704]);
            Write(modbus, Table, new short[17]);
        }

        [Fact]
        public void Compiled_program_downloads_to_the_drive_with_its_interrupt_table_and_sum()
        {
            I_Transmit modbus = new Modbus();
            ClearDrive(modbus);
            short[] program = null, table = null;
            using (User user = new User())
            {
                // The compile runs while User is live, so any box it raises is answered rather
                // than blocking the test thread.
                CompiledResult result = Compile(modbus, out program, out table);
                Assert.True(result.Visible);
                Click(result, "下载");
                // The wait stops at the first of these texts; the Contains then demands the burn
                // prompt, so a failure text ends the test and is shown.
                Assert.Contains("是否烧写", user.WaitFor("是否烧写", "不成功", "错误", "请更新"));
                result.Close();
            }
            // Read after User is disposed, once no dialog is pending.
            Assert.Equal(program, Read(modbus, Program, 704));
            Assert.Equal(table, Read(modbus, Table, 17));
        }

        [Fact]
        public void Saved_compiled_result_is_a_PPDownload_file_that_downloads_the_same_words()
        {
            I_Transmit modbus = new Modbus();
            // The "N" format gives 32 hex digits, so each run writes its own file.
            string file = Path.Combine(Path.GetTempPath(), "pp" + Guid.NewGuid().ToString("N") + ".xml");
            short[] program = null, table = null;
            using (User user = new User())
            {
                CompiledResult result = Compile(modbus, out program, out table);
                // Set before the click so the sweep types it into the save dialog that the click
                // opens.
                user.FileName = file;
                Click(result, "保存");
                Assert.Contains("文件保存成功", user.WaitFor("文件保存成功"));
                result.Close();

                // The saved file goes through the program's own file download (PPOperation.PPDownLoad).
                ClearDrive(modbus);
                user.FileName = file;
                // The version word of the compiled program is passed as the int argument.
                PPOperation("PPDownLoad", new OpenFileDialog(), modbus, (int)program[703]);
                Assert.Contains("是否烧写", user.WaitFor("是否烧写", "不成功", "错误", "请更新", "不是PP"));
            }
            Assert.Equal(program, Read(modbus, Program, 704));
            Assert.Equal(table, Read(modbus, Table, 17));
            File.Delete(file);
        }

        [Fact]
        public void Compile_menu_reports_case_twin_labels_an_unknown_instruction_and_a_bare_PJ_operand_instead_of_throwing()
        {
            // The whole main form this time, so the compile path includes the menu and its error
            // grid.
            Form1 form = Open();
            try
            {
                Answering(() => TestSupport.Click(form, "button5"));
                // The user adds MYCMD to the instruction lists with 增加PP指令; OrderTranslate.xml has no MYCMD.
                Answering(() => TestSupport.Click(form, "增加PPToolStripMenuItem"));
                AddPPorder add = Application.OpenForms.OfType<AddPPorder>().Single();
                F<TextBox>(add, "textBox1").Text = "MYCMD";
                Answering(() => TestSupport.Click(add, "button1"));
                add.Close();
                DataGridView dgv = F<DataGridView>(form, "dataGridView19");
                // The error list is the first child control of exl_dialog3; column 2 of each row
                // holds the message.
                DataGridView errors = (DataGridView)F<Control>(form, "exl_dialog3").Controls[0];
                // Each program is paired with the message at the same index in expected.
                string[][][] programs =
                {
                    // labels that differ only in case: compile upper-cases them into one key
                    new[] { new[] { "loop", "POS_L", "2000" }, new[] { "LOOP", "POS_L", "100" }, new[] { "", "JUMP", "LOOP" }, new[] { "", "END", "0" } },
                    // a label operand after an instruction compile cannot translate
                    new[] { new[] { "L1", "POS_L", "2000" }, new[] { "", "MYCMD", "L1" }, new[] { "", "END", "0" } },
                    // an operand with no instruction
                    new[] { new[] { "", null, "PJ1" }, new[] { "", "END", "0" } },
                };
                string[] expected = { "LOOP已在0行定义", "该行指令未定义！", "该行指令后不允许加PJ操作数！" };
                for (int i = 0; i < programs.Length; i++)
                {
                    // Cleared before each program so a compile sees only that program's rows.
                    dgv.Rows.Clear();
                    foreach (string[] row in programs[i]) dgv.Rows.Add(row[0], row[1], row[2]);
                    // 编译当前程序; No to the offer to save first
                    List<string> seen = Answering(() => TestSupport.Click(form, "toolStripMenuItem9"), yesNo: DialogResult.No);
                    Assert.Contains("PP语法检查|编译发生错误，请检查", seen);
                    Assert.Contains(errors.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[2].Value).Contains(expected[i]));
                }
            }
            finally
            {
                // Closing runs under Answering too, so any prompt raised on close is answered.
                Answering(() => form.Close());
            }
        }

        /// <summary>
        /// The stored words are 1,2,3,-1; as an unsigned 16-bit word -1 is 65535, so only the first
        /// row matches; 4 differs and 65536 is out of range.
        /// </summary>
        [Theory]
        [InlineData("1", "2", "3", "65535", 1, null)]
        [InlineData("1", "2", "3", "4", 0, "密码错误")]
        [InlineData("1", "2", "3", "65536", 0, "0~65535")]
        public void Password_check_runs_the_guarded_job_only_for_the_right_four_words(string w1, string w2, string w3, string w4, int calls, string message)
        {
            int called = 0;
            using (User user = new User())
            {
                Form14 form = new Form14(new short[] { 1, 2, 3, -1 }, true, new Modbus(), "EEPP程序读密码");
                // The guarded job only counts calls, so calls shows how often the form ran it.
                form.get_delegate(() => called++);
                form.Show();
                string[] words = { w1, w2, w3, w4 };
                for (int i = 0; i < 4; i++) Find<TextBox>(form, t => t.Name == "textBox" + (i + 1)).Text = words[i];
                Click(form, "确定");
                Assert.Equal(calls, called);
                // Only the refused rows carry a message to look for.
                if (message != null) Assert.Contains(message, string.Join(" / ", user.Seen));
                form.Close();
            }
        }

        [Fact]
        public void Password_setting_shows_the_current_words_and_writes_the_new_ones_to_EE()
        {
            I_Transmit modbus = new Modbus();
            modbus.start = "EEPP程序写密码";
            // Seeds the EE password so the form's fourth box can be checked against 7.
            Assert.True(modbus.ee_write(new short[] { 0, 0, 0, 7 }), modbus.ModBusStatus);
            using (User user = new User())
            {
                Form14 form = new Form14(new short[] { 0, 0, 0, 7 }, false, modbus, "EEPP程序写密码");
                form.Show();
                Assert.Equal("7", Find<TextBox>(form, t => t.Name == "textBox4").Text);
                string[] words = { "11", "22", "33", "40000" };
                for (int i = 0; i < 4; i++) Find<TextBox>(form, t => t.Name == "textBox" + (i + 1)).Text = words[i];
                Click(form, "确定");
                Assert.Contains("设置密码成功", user.WaitFor("密码"));
            }
            short[] stored = new short[4];
            modbus.start = "EEPP程序写密码";
            Assert.True(modbus.ee_read(ref stored), modbus.ModBusStatus);
            // 40000 is above short.MaxValue and is stored as its 16-bit pattern, -25536.
            Assert.Equal(new short[] { 11, 22, 33, unchecked((short)40000) }, stored);
            // no password is left for the PP download
            modbus.start = "EEPP程序写密码";
            // Zeroed afterwards so the other PP tests download without a password.
            Assert.True(modbus.ee_write(new short[4]), modbus.ModBusStatus);
        }

        [Fact]
        public void New_instruction_name_is_handed_on_once_and_an_empty_or_refused_one_is_reported()
        {
            List<string> items = new List<string> { "SPD" };
            // The delegate refuses a name already in the list, so a second SPD returns false.
            ColumnComboBoxAddItem add = name => { if (items.Contains(name)) return false; items.Add(name); return true; };
            // An array of six nulls passed by ref as the form's column list.
            DataGridViewColumn[] columns = new DataGridViewColumn[6];
            using (User user = new User())
            {
                AddPPorder form = new AddPPorder(ref columns, add);
                form.Show();
                // The predicate accepts any TextBox, so this is the first one in the tree.
                TextBox box = Find<TextBox>(form, t => true);
                foreach (string name in new[] { " ", "NEW_ORDER", "SPD" })
                {
                    box.Text = name;
                    Click(form, "添加");
                }
                // The blank name never reaches the delegate, and the refused SPD is not added
                // twice.
                Assert.Equal(new[] { "SPD", "NEW_ORDER" }, items);
                string seen = string.Join(" / ", user.Seen);
                Assert.Contains("请输入PP指令名称", seen);
                Assert.Contains("NEW_ORDER已添加", seen);
                Assert.Contains("SPD未添加", seen);
                form.Close();
            }
        }

        /// <summary>
        /// The curve the spline should follow; for example Cubic(30) = 2.7 - 27 + 60 + 10 = 45.7.
        /// </summary>
        static double Cubic(double x) => 0.0001 * x * x * x - 0.03 * x * x + 2 * x + 10;

        /// <summary>A cam grid as Elect_CamFileOper lays it out: angle, displacement, note, remark.</summary>
        static DataGridView CamGrid()
        {
            // 49 rows, angle 0 to 240 in steps of 5, so row index = angle / 5; 17 rows hold known
            // values and the rest "*".
            DataGridView dgv = new DataGridView();
            foreach (string c in new[] { "角度", "位移", "注释", "备注" }) dgv.Columns.Add(c, c);
            // Without this the grid's new-row placeholder would add a row whose null angle breaks
            // the int casts in the tests.
            dgv.AllowUserToAddRows = false;
            // Angles 0..240 in steps of 5; every 15 degrees the displacement of the cubic is known.
            for (int a = 0; a <= 240; a += 5)
                dgv.Rows.Add(a, a % 15 == 0 ? (object)(float)Cubic(a) : "*", "*");
            return dgv;
        }

        [Fact]
        public void Curve_interpolation_fills_the_marked_range_with_the_spline_through_the_known_points()
        {
            DataGridView dgv = CamGrid();
            // Marked as Elect_CamFileOper's 标注点 marks them: rows 6 and 42, angles 30 and 210.
            dgv[1, 6].Style.BackColor = Color.YellowGreen;
            dgv[1, 42].Style.BackColor = Color.YellowGreen;
            Curve_Interpolation form = new Curve_Interpolation(dgv);
            form.Show();
            Click(form, "确定");
            for (int row = 0; row < dgv.Rows.Count; row++)
            {
                // The known rows hold float values, so they are compared as float.
                int angle = (int)dgv[0, row].Value;
                object value = dgv[1, row].Value;
                if (angle % 15 == 0) Assert.Equal((float)Cubic(angle), (float)value);
                else if (angle < 30 || angle > 210) Assert.Equal("*", value);
                // The spline's end conditions bend the first and last intervals away from the cubic;
                // inside, it follows it closely, up to the last interval, which must be filled too.
                else if (angle > 75 && angle < 165) Assert.InRange(Convert.ToDouble(value), Cubic(angle) - 0.05, Cubic(angle) + 0.05);
                else Assert.InRange(Convert.ToDouble(value), Cubic(angle) - 2, Cubic(angle) + 2);
            }
        }

        [Fact]
        public void Curve_interpolation_without_two_marks_changes_nothing()
        {
            // Only one mark, so the interpolation has no range; row 7 (angle 35) must stay "*".
            DataGridView dgv = CamGrid();
            dgv[1, 6].Style.BackColor = Color.YellowGreen;
            using (User user = new User())
            {
                Curve_Interpolation form = new Curve_Interpolation(dgv);
                form.Show();
                Click(form, "确定");
                Assert.Contains("标注两个点", string.Join(" / ", user.Seen));
                form.Close();
            }
            Assert.Equal("*", dgv[1, 7].Value);
        }

        [Fact]
        public void Cam_outline_window_draws_both_outlines_when_it_opens()
        {
            DataGridView dgv = CamGrid();
            // Every row gets a double value, so the outline has a full curve to draw.
            foreach (DataGridViewRow row in dgv.Rows) row.Cells[1].Value = Cubic((int)row.Cells[0].Value);
            // As 绘制图形 opens it.
            ECAM_LINE form = new ECAM_LINE(dgv);
            form.Show();
            // Lets the form's pending messages run so both pages get their images before they are
            // read.
            Application.DoEvents();
            foreach (string page in new[] { "tabPage1", "tabPage2" })
            {
                Bitmap drawn = (Bitmap)F<TabPage>(form, page).BackgroundImage;
                // Scans every pixel for black, showing that something was drawn on the page.
                Assert.Contains(Color.Black.ToArgb(), Enumerable.Range(0, drawn.Width * drawn.Height).Select(i => drawn.GetPixel(i % drawn.Width, i / drawn.Width).ToArgb()));
            }
            form.Close();
        }

        [Fact]
        public void Upload_fills_the_interrupt_and_program_grids_with_the_drive_words()
        {
            I_Transmit modbus = new Modbus();
            // Distinct patterns for program and table, so a word read from the wrong place shows
            // up.
            short[] program = Enumerable.Range(0, 704).Select(i => (short)(i * 3 - 100)).ToArray();
            short[] table = Enumerable.Range(0, 17).Select(i => (short)(i * 7)).ToArray();
            Write(modbus, Program, program);
            Write(modbus, Table, table);
            TabControl tab = new TabControl();
            string t1 = null, t2 = null, t3 = null, v = null;
            using (User user = new User())
            {
                new AddressPPFileOperation().ReadFromDrive(ref tab, modbus, ref t1, ref t2, ref t3, ref v);
                Assert.Contains("Upload successfully", user.WaitFor("Upload"));
            }
            // The upload's page holds the interrupt grid first and the program grid second.
            DataGridView intGrid = (DataGridView)tab.SelectedTab.Controls[0];
            DataGridView ppGrid = (DataGridView)tab.SelectedTab.Controls[1];
            Assert.Equal(3, intGrid.Columns.Count);
            Assert.Equal(16, intGrid.Rows.Count);
            Assert.Equal("INT5", intGrid[0, 5].Value);
            // table[5] is 35, which the grid shows in binary as "100011".
            Assert.Equal(Convert.ToString(table[5], 2), intGrid[1, 5].Value);
            Assert.Equal(4, ppGrid.Columns.Count);
            // 350 rows of two words each cover program words 0..699.
            Assert.Equal(350, ppGrid.Rows.Count);
            // The grids give back what the drive holds, as 反编译 reads them.
            short[] ints = new short[16], words = new short[704];
            new AddressPPFileOperation().INTPPFromDgv(ref tab, ref ints, ref words);
            Assert.Equal(table.Take(16), ints);
            Assert.Equal(program.Take(700), words.Take(700));
            // Words 700..703 come back through the four ref strings instead of the grid.
            Assert.Equal(new[] { program[700], program[701], program[702], program[703] }.Select(w => w.ToString()), new[] { t1, t2, t3, v });
        }

        [Fact]
        public void Upload_names_a_new_page_within_tabpage24_to_29_apart_from_open_ones()
        {
            I_Transmit modbus = new Modbus();
            TabControl tab = new TabControl();
            Dictionary<string, string> files = new Dictionary<string, string>();
            string t1 = null, t2 = null, t3 = null, v = null;
            AddressPPFileOperation op = new AddressPPFileOperation();
            using (User user = new User())
            {
                // Three uploads take tabpage24, tabpage25 and tabpage26 in turn.
                for (int i = 0; i < 3; i++) op.ReadFromDrive(ref tab, modbus, ref t1, ref t2, ref t3, ref v);
                // The first upload's page is closed, then the drive is read again.
                tab.SelectedTab = tab.TabPages["tabpage24"];
                op.CloseFile(ref tab, ref files);
                // The freed tabpage24 is reused and its page is added at the end of the list.
                op.ReadFromDrive(ref tab, modbus, ref t1, ref t2, ref t3, ref v);
                Assert.Equal(4, user.Seen.Count(s => s.Contains("Upload successfully")));
            }
            // Names key the page's file and its pp words (tabpage24..tabpage29), so no two pages share one.
            Assert.Equal(new[] { "tabpage25", "tabpage26", "tabpage24" }, tab.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("tabpage24", tab.SelectedTab.Name);
        }
    }
}
