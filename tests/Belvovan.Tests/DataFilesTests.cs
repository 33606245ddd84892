using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using OSC_Function;
using Transmition;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// The data files the PP and oscilloscope jobs load from the program's directory: the PP
    /// instruction set and operand tables through PPOperation's compiler and decompiler, and
    /// EEversion.ini through Form7_Load (that one talks to the stand-in drive: run under
    /// stubs/drive/run).
    /// </summary>
    [Collection("Drive")]
    public class DataFilesTests
    {
        /// <summary>the instructions the simulator carries out (PP_Main_Form.Interpreter.cs Timer_Instruction_Tick)</summary>
        static readonly string[] Simulated = ("END SPD POS_H POS_L WAT_T WAT_I RETI SETB_O RSTB_O JUMP CALL RET SET_PH SET_PL CODI RET_CO " +
            "JC LDB_I CP_PH CP_PL JZ STOP EI DI CNTR DO_LOOP SETB_M RSTB_M LDB_M LDA SA ADDC ADD SUB CMP FUN_G CANCEL JNC JNZ AND OR " +
            "JT JNT JG JGE JL JLE LSL LSR LD_IN LD_OUT SET_OUT").Split(' ')
            .Concat(Enumerable.Range(0, 16).Select(i => "INT" + i))
            .Concat(Enumerable.Range(0, 6).Select(i => "TIMER" + i))
            .Concat(new[] { "FINISH" }).ToArray();

        static readonly string[] Operands = Enumerable.Range(0, 30).Select(i => "PJ" + i).Concat(Enumerable.Range(0, 8).Select(i => "M" + i)).ToArray();

        [Fact]
        public void Every_simulated_instruction_and_operand_has_one_unique_code()
        {
            XElement orders = XElement.Load(Base + "OrderTranslate.xml");
            foreach (string name in Simulated)
            {
                Assert.NotNull(orders.Element(name));
                // Element(name) is checked for null first, so a missing instruction fails as an
                // assertion and not as a NullReferenceException here.
                Assert.Equal(name, orders.Element(name).Attribute("OrderValue").Value);
            }
            // Covers every element in the file, not only Simulated; a missing or non-numeric Value
            // makes short.Parse throw, which also fails the test.
            short[] codes = orders.Elements().Select(e => short.Parse(e.Attribute("Value").Value)).ToArray();
            // Any repeated code shrinks the Distinct count below the element count.
            Assert.Equal(codes.Length, codes.Distinct().Count());

            foreach (string file in new[] { "PPOperNumTranslate.xml", "PPOperNumTranslateBest.xml" })
            {
                XElement opers = XElement.Load(Base + file);
                // Names are sorted by their place in Operands. A name not in Operands gets IndexOf
                // -1 and sorts first, and a duplicate adds an extra item, so either one breaks the
                // equality.
                Assert.Equal(Operands, opers.Elements().Select(e => e.Attribute("OperName").Value).OrderBy(n => Array.IndexOf(Operands, n)));
                Assert.All(opers.Elements(), e => Assert.Equal(e.Name.LocalName, e.Attribute("OperName").Value));
                Assert.Equal(Operands.Length, opers.Elements().Select(e => short.Parse(e.Attribute("Value").Value)).Distinct().Count());
            }
        }

        static DataGridView Grid()
        {
            DataGridView dgv = new DataGridView();
            foreach (string c in new[] { "index", "index1", "index2", "index3", "Row_index" }) dgv.Columns.Add(c, c);
            return dgv;
        }

        [Fact]
        public void A_program_with_every_instruction_compiles_and_decompiles_to_the_same_text()
        {
            // One row per instruction; where it takes PJ/M operands, PJ1.., M0.. and its largest
            // immediate by turns, else its largest immediate (SA: an M operand); INT5 labels row 1.
            XElement orders = XElement.Load(Base + "OrderTranslate.xml");
            var source = new List<string[]>();
            int turn = 0;
            foreach (string name in Simulated)
            {
                XElement e = orders.Element(name);
                bool pj = e.Attribute("PJOperator").Value == "1", m = e.Attribute("MOperator").Value == "1";
                // An instruction that accepts both PJ and M operands cycles through kind 0 (PJ), 1
                // (M) and 2 (immediate) using the old value of turn. For example, turn 1 gives
                // kind 1, turn becomes 2, and the operand is "M2". Only-M instructions always get
                // kind 1, and all others get kind 2, whose operand is the element's ValueMax.
                int kind = (pj && m) ? turn++ % 3 : m ? 1 : 2;
                // turn % 29 + 1 keeps PJ indexes within 1..29, and turn % 8 keeps M indexes within
                // 0..7.
                string oper = kind == 0 ? "PJ" + (turn % 29 + 1) : kind == 1 ? "M" + turn % 8 : e.Attribute("ValueMax").Value;
                // Only row 1 carries a label; every other row's label cell is "".
                source.Add(new[] { source.Count == 1 ? "INT5" : "", name, oper });
            }
            DataGridView dgv = Grid();
            for (int i = 0; i < source.Count; i++) dgv.Rows.Add(source[i][0], source[i][1], source[i][2], null, i);
            ToolStripComboBox tcb = new ToolStripComboBox();
            tcb.Items.AddRange(new object[] { "PPOperNumTranslate", "PPOperNumTranslateBest" });
            // Selects PPOperNumTranslate, the first operand table, for the compile.
            tcb.SelectedIndex = 0;

            new PPOperation().PPCompiling(dgv, "1", "2", "3", tcb, new Modbus(), 0, false);
            // The compiler shows its result in a CompiledResult window; the test takes the last
            // one open.
            CompiledResult result = Application.OpenForms.OfType<CompiledResult>().Last();
            TabPage page = result.Controls.OfType<TabControl>().First().TabPages[0];
            // On the first tab page, control 0 lists the interrupt entries, with the row in column
            // 2. Control 1 lists one row per instruction, with its two words in columns 2 and 3.
            DataGridView ints = (DataGridView)page.Controls[0], words = (DataGridView)page.Controls[1];
            // 704 words leave room for 352 two-word instructions, well above the number of
            // simulated instructions.
            short[] table = new short[16], program = new short[704];
            for (int i = 0; i < 16; i++) table[i] = short.Parse(ints.Rows[i].Cells[2].Value.ToString());
            Assert.Equal(source.Count, words.Rows.Count);
            for (int i = 0; i < words.Rows.Count; i++)
            {
                program[2 * i] = short.Parse(words.Rows[i].Cells[2].Value.ToString());
                program[2 * i + 1] = short.Parse(words.Rows[i].Cells[3].Value.ToString());
            }
            result.Close();
            // The INT5 label on row 1 must put 1 in entry 5 of the interrupt table.
            Assert.Equal(1, table[5]);

            // the program's version, as the compiler judges it from ppversion.xml
            XElement versions = XElement.Load(Base + "ppversion.xml");
            int version = source.Max(r => int.Parse(versions.Element(r[1]).Attribute("value").Value));
            TabControl tab = new TabControl();
            // Six blank grids keyed tabpage18..tabpage23.
            Dictionary<string, DataGridView> grids = Enumerable.Range(18, 6).ToDictionary(n => "tabpage" + n, n => Grid());
            List<string> shown = AnswerMessageBoxes(() => new PPOperation().PPDecompiling(ref tab, table, program, grids, version));

            Assert.Equal(new[] { "PP反汇编成功！" }, shown);
            DataGridView back = (DataGridView)tab.SelectedTab.Controls[0];
            for (int i = 0; i < source.Count; i++)
                Assert.Equal(source[i], Enumerable.Range(0, 3).Select(c => (back.Rows[i].Cells[c].Value ?? "").ToString()).ToArray());
        }

        /// <summary>runs job, closing each message box it shows (a timer runs inside its modal loop); returns their texts</summary>
        static List<string> AnswerMessageBoxes(Action job)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so the tick runs while job is blocked inside a box.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by runtime type name. ToArray copies the list first, because
                // closing a box changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                {
                    // The text is read from the private field msgbox_text through reflection; if
                    // the field is absent, GetField returns null and the call throws.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // Setting DialogResult on a modal form closes it and ends its ShowDialog loop,
                    // so job continues.
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            job();
            // Stopped once job returns, so the timer cannot close boxes shown later by other code.
            timer.Stop();
            return texts;
        }

        [Fact]
        public void Form7_restores_the_shipped_EEversion_ini_to_the_end_of_its_load()
        {
            Modbus link = new Modbus();
            link.Address = 1;
            link.BaudRate = DriveBaud;
            // Form7 gets a link set to the drive's address 1 and DriveBaud.
            Form7 form = new Form7(link, true, 0);
            // Show runs Form7_Load before it returns
            form.Show();
            try
            {
                // [Chopen] c1..c4
                Assert.Equal(new[] { 6, 8, 0, 0 }, Enumerable.Range(1, 4).Select(i => ((ComboBox)form.Controls.Find("Channel" + i + "_ComboBox", true)[0]).SelectedIndex));
                // [CheckBox] index=2 is the last setting Form7_Load restores; it selects channel 2 and its scale [Y2Mul]
                Assert.True(((RadioButton)form.Controls.Find("CH2_radioButton", true)[0]).Checked);
                Assert.Equal(6, ((ComboBox)form.Controls.Find("comboBox7", true)[0]).SelectedIndex);
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the window open for later
                // tests.
                form.Close();
            }
        }

        [Fact]
        public void Form7_with_a_non_numeric_EEversion_ini_value_shows_the_failure_and_leaves_drawing_off()
        {
            string ini = Base + "EEversion.ini";
            // The raw bytes are kept so the restore gives back the exact encoding and line
            // endings.
            byte[] shipped = File.ReadAllBytes(ini);
            Form7 form = new Form7(NewModbus(), true, 0);
            try
            {
                File.WriteAllText(ini, Regex.Replace(File.ReadAllText(ini), @"\[Y1Mul\](\r?\n)y=6", "[Y1Mul]$1y=x"));
                // Show runs Form7_Load, which shows the failure message while Answering collects
                // it.
                List<string> shown = Answering(() => form.Show());

                // Only the part of each collected text before its first '|' is compared.
                Assert.Equal(new[] { "示波器设置读取失败(Fail to load the oscilloscope settings)" }, shown.Select(s => s.Split('|')[0]));
                Assert.False(F<bool>(form.Controls.Find("userControl11", true)[0], "start_paint"));
            }
            finally
            {
                form.Close();
                File.WriteAllBytes(ini, shipped);
            }
        }
    }
}
