/*
 * Exercises three controls of the library against the drive: exl_dialog's error tables and
 * parameter sheet, SearchUserControl's replace-all on a grid inside a tab page, and
 * ReadParametre's block read and single write. Each UI test hosts the controls in a shown form so
 * handles exist and binding takes effect. The drive test writes the changed parameter back
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsControlLibrary1;
using Xunit;

namespace Belvovan.Tests
{
    /// <summary>
    /// The control library: exl_dialog, SearchUserControl, and ReadParametre against the
    /// stand-in drive (run under stubs/drive/run; one serial port, hence the "drive" collection).
    /// </summary>
    [Collection("drive")]
    public class ControlLibraryTests
    {
        /// <summary>
        /// Showing the form and pumping messages once creates the handles, so data binding and grid
        /// layout happen before the test reads cells.
        /// </summary>
        static Form Host(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// exl_dialog's designer adds only dataGridView1, so it is the control at index 0.
        /// </summary>
        static DataGridView Grid(exl_dialog exl) => (DataGridView)exl.Controls[0];

        /// <summary>(row, column, text) of the error rows the control shows.</summary>
        static List<string> Shown(exl_dialog exl) =>
            Grid(exl).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "," + r.Cells[1].Value + "," + r.Cells[2].Value).ToList();

        [Fact]
        public void Error_list_adds_replaces_removes_and_clears_one_table()
        {
            exl_dialog exl = new exl_dialog();
            using (Host(exl))
            {
                // Table 0 gets two messages, then (5,2) again; the second text replaces the first
                // instead of adding a row.
                exl.Row_add_or_replace("未定义标号", 0, 3, 0);
                exl.Row_add_or_replace("操作数超出范围", 0, 5, 2);
                exl.Row_add_or_replace("操作数错误", 0, 5, 2);
                Assert.Equal(new[] { "3,0,未定义标号", "5,2,操作数错误" }, Shown(exl));

                // A null message deletes the (3,0) row.
                exl.Row_add_or_replace(null, 0, 3, 0);
                Assert.Equal(new[] { "5,2,操作数错误" }, Shown(exl));

                // Writing to table 1 switches the grid to table 1, so only its row shows; clearing
                // it then shows an empty table 1.
                exl.Row_add_or_replace("程序没有END指令", 1, 9, 1);
                Assert.Equal(new[] { "9,1,程序没有END指令" }, Shown(exl));
                exl.datatale_clear(1);
                Assert.Empty(Shown(exl));

                // table 0 keeps its message; removing a message that is not there changes nothing
                exl.Row_add_or_replace(null, 0, 7, 2);
                Assert.Equal(new[] { "5,2,操作数错误" }, Shown(exl));
            }
        }

        [Fact]
        public void Parameter_sheet_write_cell_and_Clear_empty_only_the_values()
        {
            exl_dialog exl = new exl_dialog();
            using (Host(exl))
            {
                // The PA layout puts labels in column 0 and values in column 1; row 6 is the
                // Detail row.
                exl.Control_Name = "PA属性";
                exl.write_cell(0, 1, "控制模式");
                exl.write_cell(6, 1, "0:位置 1:速度");
                DataGridView dgv = Grid(exl);
                Assert.Equal("控制模式", dgv[1, 0].Value);
                Assert.Equal("0:位置 1:速度", dgv[1, 6].Value);

                // Clear empties column 1 on every row but leaves the labels in column 0.
                exl.Clear();
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Null(r.Cells[1].Value));
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.NotNull(r.Cells[0].Value));
            }
        }

        [Fact]
        public void Replace_all_changes_every_match_of_the_selected_grid_with_IF_Replace_false_while_writing()
        {
            DataGridView dgv = new DataGridView { AllowUserToAddRows = true };
            dgv.Columns.Add("c0", "c0");
            dgv.Columns.Add("c1", "c1");
            // Three cells hold "100": two operands in column 1 and the label L100 in column 0. L1
            // has no match and must stay as it is.
            dgv.Rows.Add("L1", "POS 100");
            dgv.Rows.Add("L2", "SPD 100");
            dgv.Rows.Add("L100", "END");
            TabControl tab = new TabControl();
            tab.TabPages.Add("PP0");
            tab.TabPages[0].Controls.Add(dgv);
            SearchUserControl search = new SearchUserControl();
            using (Host(tab, search))
            {
                search.tabControlAssignment(tab, 0);
                List<bool> duringWrites = new List<bool>();
                // Records IF_Replace at each cell write. Three false entries show it is lowered
                // during every write of the replace, and the later assert shows it is raised again
                // afterwards.
                dgv.CellValueChanged += (s, e) => duringWrites.Add(search.IF_Replace);
                Assert.True(search.IF_Replace);

                // textBox1 takes the search text and textBox2 the replacement; button3 runs the
                // replace over the whole grid.
                search.Controls.Find("textBox1", true)[0].Text = "100";
                search.Controls.Find("textBox2", true)[0].Text = "200";
                ((Button)search.Controls.Find("button3", true)[0]).PerformClick();

                Assert.Equal("L1", dgv[0, 0].Value);
                Assert.Equal("POS 200", dgv[1, 0].Value);
                Assert.Equal("SPD 200", dgv[1, 1].Value);
                Assert.Equal("L200", dgv[0, 2].Value);
                Assert.Equal("END", dgv[1, 2].Value);
                Assert.Equal(new[] { false, false, false }, duringWrites);
                Assert.True(search.IF_Replace);
            }
        }

        [Fact]
        public void ReadParametre_reads_PA_from_the_drive_writes_one_back_and_reports_an_unanswered_address()
        {
            // In these asserts Start 100 corresponds to PA0, so pa[2] is PA2 and Start 159 below
            // is PA59.
            ReadParametre rp = new ReadParametre { Address = 1, Start = 100, Register = 60 };
            ushort[] pa = new ushort[60];
            rp.ReadParamFull(ref pa);
            Assert.Equal(string.Empty, rp.readStatus);
            Assert.Equal(9350, pa[2]);      // PA2 version
            Assert.Equal(1, pa[51]);        // PA51 address

            // PA59 through WriteOneParam (function 16), read back in the last, partial block
            rp.Start = 159;
            rp.Register = 1;
            // PA59 is set to 1234 and read back with a full 60-word read, then written back from
            // pa[59].
            rp.WriteOneParam(1234);
            Assert.Equal(string.Empty, rp.readStatus);
            rp.Start = 100;
            rp.Register = 60;
            ushort[] again = new ushort[60];
            rp.ReadParamFull(ref again);
            Assert.Equal(1234, again[59]);
            rp.Start = 159;
            rp.Register = 1;
            rp.WriteOneParam((short)pa[59]);

            // Address 7 gets no answer: readStatus carries the error text and the array is left
            // all zero.
            ReadParametre wrong = new ReadParametre { Address = 7, Start = 100, Register = 10 };
            ushort[] none = new ushort[10];
            wrong.ReadParamFull(ref none);
            Assert.Contains("号参数读取错误", wrong.readStatus);
            Assert.All(none, v => Assert.Equal(0, v));
        }
    }
}
