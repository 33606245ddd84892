using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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
    /// The PP simulator ("调试模式(Debug)") of the editor as Form1 opens it: a project is made and
    /// opened through the menu, the mode box is set to Debug, Compile starts the simulation and the
    /// timers are driven by pumping the message loop.
    /// </summary>
    [Collection("drive")]
    public class SimulatorTests
    {

        /// <summary>Pumps the message loop until done or the deadline; returns done.</summary>
        static bool Pump(Func<bool> done, int ms = 20000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        static void SetValues(string dir, string set, Dictionary<int, string> values)
        {
            string file = Path.Combine(dir, "Source", set, "demo_" + set + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNodeList rows = doc.SelectSingleNode("root/parametres").ChildNodes;
            foreach (KeyValuePair<int, string> v in values)
                ((XmlElement)rows[v.Key]).SetAttribute("paramvalue", v.Value);
            doc.Save(file);
        }

        /// <summary>
        /// A project "demo" with the program (label, instruction, operand) and drive parameters for the
        /// motion (10000 pulses a turn, speed ratio 1); opened, its PP grid shown and Debug started.
        /// </summary>
        static PP_Main_Form Debug(Dialogs d, string[][] program, Dictionary<int, string> pb = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pp-" + Guid.NewGuid().ToString("N"), "demo");
            Directory.CreateDirectory(Path.GetDirectoryName(dir));
            using (PP_Main_Form n = new PP_Main_Form(new Modbus()))
            {
                n.Show();
                d.File = dir;
                Click(n, "项目PJTToolStripMenuItem1");
            }
            SetValues(dir, "PA", new Dictionary<int, string> { { 12, "1" }, { 13, "1" }, { 89, "2500" } });
            pb = pb ?? new Dictionary<int, string>();
            pb[30] = pb[31] = "1";
            SetValues(dir, "PB", pb);
            SetValues(dir, "PJ", new Dictionary<int, string> { { 5, "7" } });
            WriteProgram(dir, program);

            PP_Main_Form f = new PP_Main_Form(new Modbus());
            f.Show();
            d.File = Path.Combine(dir, "Pjt.ini");
            Click(f, "项目PJTToolStripMenuItem");
            OpenSet(f, "PP");
            F<ToolStripComboBox>(f, "toolStripComboBox2").Text = "调试模式(Debug)";
            Click(f, "toolStripButton7");
            Assert.Equal("退出仿真/Quit", F<ToolStripButton>(f, "toolStripButton7").Text);
            Pump(() => false, 300);
            return f;
        }

        static DataGridView Program(PP_Main_Form f)
        {
            string name = Tree(f).Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)F<Dictionary<string, Child_form>>(f, "Forms")["PP" + name].N_control;
            return (DataGridView)tab.TabPages[0].Controls[0];
        }

        static Dictionary<string, int> Param(PP_Main_Form f) => F<Dictionary<string, int>>(f, "Monitored_param");

        static int Point(PP_Main_Form f) => F<int>(f, "PP_Point");

        static Button Run(PP_Main_Form f) => F<Button>(f, "Run");

        /// <summary>Clicks 全速运行 and pumps until the run stops (END or a breakpoint).</summary>
        static void RunToStop(PP_Main_Form f)
        {
            Press(Run(f));
            Assert.Equal("暂停", Run(f).Text);
            Assert.True(Pump(() => Run(f).Text == "全速运行"), "the run did not stop; row " + Point(f));
        }

        /// <summary>
        /// A mouse click on a tool button. (PerformClick needs Visible, which Mono clears when the
        /// docked 调试工具 window stops being top-level; the window is still shown and clickable.)
        /// </summary>
        static void Press(Button b) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });

        static string[] Row(string label, string order, string operand) => new[] { label, order, operand };

        [Fact]
        public void Program_with_PJ_M_values_flag_jump_call_loop_and_POS_runs_to_END()
        {
            string[][] program = {
                Row("", "SPD", "600"),
                Row("", "LDA", "PJ5"),
                Row("", "SA", "M0"),
                Row("", "CNTR", "3"),
                Row("", "ADD", "M0"),
                Row("", "DO_LOOP", "0"),
                Row("", "SA", "M1"),
                Row("", "JC", "SKIP"),
                Row("", "SA", "M3"),
                Row("", "CMP", "28"),
                Row("", "JZ", "SKIP"),
                Row("", "SA", "M2"),
                Row("SKIP", "CALL", "SUB"),
                Row("", "POS_L", "1000"),
                Row("", "LD_IN", "0"),
                Row("", "SA", "M4"),
                Row("", "CP_PL", "1000"),
                Row("", "JZ", "ABS"),
                Row("", "SA", "M5"),
                Row("ABS", "CODI", "0"),
                Row("", "POS_L", "3000"),
                Row("", "CP_PL", "2000"),
                Row("", "JL", "LOW"),
                Row("", "SA", "M5"),
                Row("LOW", "CP_PL", "3000"),
                Row("", "LDB_M", "65"),
                Row("", "END", "0"),
                Row("SUB", "SETB_M", "3"),
                Row("", "RET", "0") };
            using (Dialogs d = new Dialogs())
            using (PP_Main_Form f = Debug(d, program))
            {
                IN_B_Sed[] keys = F<IN_B_Sed[]>(f, "InB");
                keys[1].ON();
                keys[2].ON();
                RunToStop(f);
                Assert.Equal(26, Point(f));
                Dictionary<string, int> p = Param(f);
                Assert.Equal(3000, p["POS"]); // absolute: on from 1000 to 3000
                Assert.Equal(15, p["M0"]);   // 7 from PJ5, bit 3 set in SUB
                Assert.Equal(28, p["M1"]);   // 7 + 3 * 7
                Assert.Equal(0, p["M2"]);    // jumped over on Z
                Assert.Equal(28, p["M3"]);   // no jump: no carry
                Assert.Equal(6, p["M4"]);    // LD_IN: IN1 and IN2 on
                Assert.Equal(0, p["M5"]);    // jumped over twice: CP_PL 1000 Z after the first move, CP_PL 2000 N after the second
                Assert.Equal(1, p["pp_stauts_flag_Z"]);   // CP_PL 3000 equals POS
                Assert.Equal(1, p["pp_stauts_flag_T"]);   // LDB_M 65: bit 1 of M4 alone
                // the watch table shows the values after its next refresh
                DataGridView watch = F<DataGridView>(f, "dgv_monitored_param");
                Func<string, string> shown = n => watch.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == n).Cells[2].Value.ToString();
                Assert.True(Pump(() => shown("pp_stauts_flag_T") == "1"));   // set by the last row
                Assert.Equal(new[] { "15", "28", "0", "6", "1" }, new[] { "M0", "M1", "M2", "A", "pp_stauts_flag_Z" }.Select(shown));
                // the motor stands at 3000 of 10000 pulses: 108 degrees
                Assert.Equal(108f, F<float>(F<object>(f, "vm"), "angle"));
            }
        }

        [Fact]
        public void Breakpoint_stops_the_run_at_its_row_and_run_from_line_starts_there()
        {
            string[][] program = {
                Row("", "LDA", "1"),
                Row("", "ADD", "10"),
                Row("", "SA", "M0"),
                Row("", "SA", "M1"),
                Row("", "END", "0") };
            using (Dialogs d = new Dialogs())
            using (PP_Main_Form f = Debug(d, program))
            {
                DataGridView dgv = Program(f);
                dgv.CurrentCell = dgv[1, 2];
                Click(f, "此行设置断点ToolStripMenuItem");
                dgv.CurrentCell = dgv[1, 1];
                Click(f, "从此行开始运行ToolStripMenuItem");
                RunToStop(f);
                // LDA 1 was passed over; the breakpoint row ran and the run paused there
                Assert.Equal(2, Point(f));
                Assert.Equal(10, Param(f)["M0"]);
                Assert.Equal(0, Param(f)["M1"]);
                RunToStop(f);
                Assert.Equal(4, Point(f));
                Assert.Equal(10, Param(f)["M1"]);
            }
        }

        [Fact]
        public void Input_key_enters_its_INT_label_and_RETI_returns()
        {
            string[][] program = {
                Row("", "INT0", "IN0"),
                Row("", "EI", "0"),
                Row("WAIT", "LDA", "M0"),
                Row("", "CMP", "1"),
                Row("", "JZ", "DONE"),
                Row("", "JUMP", "WAIT"),
                Row("DONE", "END", "0"),
                Row("INT0", "LDA", "1"),
                Row("", "SA", "M0"),
                Row("", "RETI", "0") };
            // PB45.2: PP inputs; PB60: IN0 triggers on its rising edge
            using (Dialogs d = new Dialogs())
            using (PP_Main_Form f = Debug(d, program, new Dictionary<int, string> { { 45, "4" }, { 60, "2" } }))
            {
                Press(Run(f));
                Pump(() => false, 500);
                Assert.InRange(Point(f), 1, 5);
                Assert.Equal("暂停", Run(f).Text);
                F<IN_B_Sed[]>(f, "InB")[0].ON();
                Assert.True(Pump(() => Run(f).Text == "全速运行"));
                Assert.Equal(6, Point(f));
                Assert.Equal(1, Param(f)["M0"]);
                Assert.True(F<data_structure.Stack>(f, "INT_Level").IsEmpty());
            }
        }

        [Fact]
        public void IO_keyboard_shows_all_16_inputs_and_outputs()
        {
            using (Dialogs d = new Dialogs())
            using (PP_Main_Form f = Debug(d, new[] { Row("", "END", "0") }))
            {
                Press(F<Button>(f, "B_in_out_show"));
                Pump(() => false, 300);
                Form keyboard = F<Form>(f, "debug_INOUT");
                foreach (Control key in F<IN_B_Sed[]>(f, "InB").Concat<Control>(F<Out_B[]>(f, "OutB")))
                {
                    string name = key.GetType().Name + " " + key.Name;
                    Assert.True(key.FindForm() == keyboard, name + " is not in the keyboard");
                    Assert.True(key.Height > 0, name + " has no height");
                }
                Press(F<Button>(f, "B_in_out_show"));
            }
        }

        [Fact]
        public void WAT_T_50_waits_five_tenths_of_a_second_then_goes_on()
        {
            string[][] program = {
                Row("", "LDA", "1"),
                Row("", "WAT_T", "50"),
                Row("", "LDA", "2"),
                Row("", "END", "0") };
            using (Dialogs d = new Dialogs())
            using (PP_Main_Form f = Debug(d, program))
            {
                Panel countdown = F<Panel>(f, "elementHost1");
                Press(Run(f));
                Assert.True(Pump(() => countdown.Visible));
                Stopwatch w = Stopwatch.StartNew();
                Assert.Equal(1, Param(f)["A"]);
                Assert.True(Pump(() => Param(f)["A"] == 2));
                Assert.InRange(w.ElapsedMilliseconds, 450, 2500);
                Assert.False(countdown.Visible);
                Assert.True(Pump(() => Run(f).Text == "全速运行"));
            }
        }
    }
}
