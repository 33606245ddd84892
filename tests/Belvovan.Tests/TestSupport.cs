using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Basic_Forms_Controls;
using PP_Program;
using Transmition;

namespace Belvovan.Tests
{
    /// <summary>
    /// The helpers the test classes share (taken in with "using static Belvovan.Tests.TestSupport").
    /// </summary>
    internal static class TestSupport
    {
        internal static int DriveBaud => int.Parse(Environment.GetEnvironmentVariable("DRIVE_BAUD") ?? "9600");
        internal static byte DriveAddress => byte.Parse(Environment.GetEnvironmentVariable("DRIVE_ADDRESS") ?? "1");

        /// <summary>the program's directory, where its data files lie</summary>
        internal static string Base => AppDomain.CurrentDomain.BaseDirectory;

        internal static Modbus NewModbus()
        {
            return new Modbus { BaudRate = DriveBaud, Address = DriveAddress };
        }

        internal static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Form1 shown, its link set to the stand-in drive's baud rate and address.</summary>
        internal static Form1 Open()
        {
            Form1 form = new Form1(0);
            form.Show();
            Pump(300);
            F<ToolStripComboBox>(form, "toolStripComboBox3").SelectedItem = DriveBaud.ToString();
            F<ToolStripTextBox>(form, "toolStripTextBox1").Text = DriveAddress.ToString();
            return form;
        }

        internal static DataGridView Selected(Form1 form, string tab)
        {
            return (DataGridView)F<TabControl>(form, tab).SelectedTab.Controls[0];
        }

        /// <summary>types text into the cell through its editing control and leaves the cell, as the user does</summary>
        internal static void Type(DataGridView dgv, int column, int row, string text)
        {
            dgv.CurrentCell = dgv[column, row];
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = text;
            dgv.NotifyCurrentCellDirty(true);
            dgv.CurrentCell = dgv[column + 1, row];
        }

        /// <summary>clicks the form's button or tool strip item held in the field item</summary>
        internal static void Click(object form, string item)
        {
            object o = F<object>(form, item);
            if (o is Button b) b.PerformClick(); else ((ToolStripItem)o).PerformClick();
        }

        /// <summary>
        /// Runs act while a timer answers its dialogs: a file dialog gets path, an OK box OK, a
        /// yes/no box yesNo, or else Yes (No for the EE-SET offer). Returns "caption|text" of each box.
        /// </summary>
        internal static List<string> Answering(Action act, string path = null, DialogResult? yesNo = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToArray())
                {
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    if (name != null && ok != null && path != null)
                    {
                        done.Add(f);
                        name.Text = path;
                        ok.PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        done.Add(f);
                        string text = f.Text + "|" + (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        string buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f).ToString();
                        seen.Add(text);
                        f.DialogResult = buttons == "OK" ? DialogResult.OK : yesNo ?? (text.Contains("SET") ? DialogResult.No : DialogResult.Yes);
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Answers file dialogs with File and message boxes with their last button; keeps the captions.</summary>
        internal sealed class Dialogs : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 100 };
            public string File;
            public readonly List<string> Captions = new List<string>();

            public Dialogs()
            {
                timer.Tick += Answer;
                timer.Start();
            }

            void Answer(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                        form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        lock (Captions) Captions.Add(form.Text);
                        form.Controls.OfType<Button>().Last().PerformClick();
                    }
                }
            }

            public void Dispose() => timer.Dispose();
        }

        /// <summary>Appends the program's rows (label, instruction, operand) to the PP source of the project in dir.</summary>
        internal static void WriteProgram(string dir, string[][] program)
        {
            string source = Path.Combine(dir, "Source", "PP", "demo_PP.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(source);
            XmlNode rows = doc.SelectSingleNode("root/parametres");
            for (int i = 0; i < program.Length; i++)
            {
                XmlElement row = doc.CreateElement("row" + i);
                for (int j = 0; j < 3; j++)
                    row.SetAttribute("Column" + j, program[i][j]);
                row.SetAttribute("Column3", "");
                rows.AppendChild(row);
            }
            doc.Save(source);
        }

        internal static TreeView Tree(PP_Main_Form f) => (TreeView)F<Child_form>(f, "pjt_form").N_control;

        /// <summary>Double-clicks the file node of the set in the project tree; returns the set's grid.</summary>
        internal static DataGridView OpenSet(PP_Main_Form f, string set)
        {
            TreeNode node = Tree(f).Nodes[0].Nodes[set].Nodes[0];
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Tree(f), new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            Application.DoEvents();
            Control content = F<Dictionary<string, Child_form>>(f, "Forms")[set + node.Text].N_control;
            return (DataGridView)(set == "PP" ? ((TabControl)content).TabPages[0].Controls[0] : content);
        }
    }
}
