/*
 * Shows either a labelled sheet built in code or one of six bound error tables, in a single
 * read-only grid. Setting Control_Name picks the layout. sheet rebuilds the grid unbound, with
 * labels in column 0; any other name falls back to an error table through show_table. write_cell,
 * Clear, Clear_pp and the size methods act on whatever grid is showing. Row_add_or_replace and
 * datatale_clear edit an error table and then show it, so the grid always displays the table
 * written last.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// 表格形式的属性窗口: 参数属性(PA/PB/PC/PJ属性), PP指令属性, PP指令标志, 或PP错误信息.
    /// 错误信息分为6个表(每个PP表格一个), 显示最后写入的表.
    /// </summary>
    public partial class exl_dialog : UserControl
    {
        /// <summary>
        /// Holds the last name given to Control_Name, so that a repeated name on an unbound sheet
        /// keeps its contents.
        /// </summary>
        private string control_name = null;

        /// <summary>
        /// There is one error table per PP program page, indexes 0 to 5. Any other table number
        /// throws IndexOutOfRangeException in the methods that take one.
        /// </summary>
        private DataTable[] error_tables = new DataTable[6];

        public exl_dialog()
        {
            InitializeComponent();
            for (int i = 0; i < error_tables.Length; i++)
            {
                // Each table has int row and column columns and a text column. Row_add_or_replace
                // unboxes columns 0 and 1 as int, so their types must stay int.
                error_tables[i] = new DataTable("PP错误信息" + i);
                error_tables[i].Columns.Add("行[Row]", typeof(int));
                error_tables[i].Columns.Add("列[Column]", typeof(int));
                error_tables[i].Columns.Add("错误信息[Error]", typeof(string));
            }
            // The control starts bound to table 0, so DataSource stays non-null until a sheet
            // layout is chosen.
            show_table(0);
        }

        /// <summary>
        /// 选择表格的布局; 同名时保留当前内容和行高. 其他名称显示错误信息表
        /// </summary>
        public string Control_Name
        {
            set
            {
                // Skips only when the same name is set again while its unbound sheet is showing.
                // Once an error table is bound, even the same name rebuilds the sheet.
                if (value == control_name && dataGridView1.DataSource == null)
                    return;
                control_name = value;
                switch (value)
                {
                    case "PA属性":
                    case "PB属性":
                    case "PC属性":
                    case "PJ属性":
                    case "电子凸轮":
                        // Parameter sheet: 2 columns, labels in column 0 and values in column 1,
                        // which Clear empties. Row 6 is the Detail row and gets 100 pixels for its
                        // wrapped text.
                        sheet(2, new string[] { "参数名称[Name]", "属性[Mode]", "最小值[Min]", "最大值[Max]", "出厂值[Default]", "单位[Unit]", "说明[Detail]" });
                        dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dataGridView1.Rows[6].Height = 100;
                        break;
                    case "PP程序属性":
                    case "PP程序属性[PP Program Properties]":
                        // Instruction sheet: 3 columns, with the values that Clear_pp empties in
                        // column 2, which takes the spare width.
                        sheet(3, new string[] { "指令名称[Name]", "指令码[Code]", "说明[Detail]", "单位[Unit]", "用法[Usage]", "立即数[Immediate]", "PJ操作数[PJ]", "M操作数[M]" });
                        dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        break;
                    case "PP指令标志":
                        // Flag sheet: 10 columns and two rows. Row 0 holds the flag names in
                        // columns 1 to 9, e.g. flags[0] "A" lands in column 1; row 1 starts blank.
                        sheet(10, new string[] { "标志[Flag]", "" });
                        string[] flags = { "A", "M", "MF", "C", "P", "Z", "N", "T", "Param" };
                        for (int i = 0; i < flags.Length; i++)
                        {
                            dataGridView1[i + 1, 0].Value = flags[i];
                            dataGridView1.Columns[i + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        }
                        break;
                    // Any other name keeps whichever error table is bound, and only replaces an
                    // unbound sheet with table 0.
                    default:
                        if (dataGridView1.DataSource == null)
                            show_table(0);
                        break;
                }
            }
        }

        /// <summary>
        /// 建立无数据源的表格, 第0列为标签
        /// </summary>
        private void sheet(int columns, string[] labels)
        {
            // Unbinding first leaves the error tables untouched while the columns and rows are
            // rebuilt by hand.
            dataGridView1.DataSource = null;
            dataGridView1.Columns.Clear();
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Headers are hidden and sorting is turned off, so rows keep the fixed order that the
            // row indexes in write_cell and dgv_row_height rely on.
            dataGridView1.ColumnHeadersVisible = false;
            for (int i = 0; i < columns; i++)
            {
                dataGridView1.Columns.Add("Column" + i, "");
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (string label in labels)
            {
                // Rows.Add with one value fills column 0 only, leaving the value columns null.
                dataGridView1.Rows.Add(label);
            }
        }

        private void show_table(int table)
        {
            // Rebinds only when the table changes, so adding messages to the table already shown
            // leaves the grid's columns as they are.
            if (dataGridView1.DataSource != error_tables[table])
            {
                // Drops the sheet's hand-made columns so binding generates columns from the
                // table's three columns.
                dataGridView1.Columns.Clear();
                dataGridView1.ColumnHeadersVisible = true;
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dataGridView1.DataSource = error_tables[table];
            }
        }

        public void write_cell(int row, int col, string text)
        {
            // The indexer takes the column first, then the row.
            dataGridView1[col, row].Value = text;
        }

        /// <summary>
        /// 清空参数属性的值(第1列)
        /// </summary>
        public void Clear()
        {
            clear_column(1);
        }

        /// <summary>
        /// 清空PP指令属性的值(第2列)
        /// </summary>
        public void Clear_pp()
        {
            clear_column(2);
        }

        private void clear_column(int col)
        {
            // Does nothing while an error table is bound or when the sheet has too few columns,
            // e.g. Clear_pp on the 2-column parameter sheet.
            if (dataGridView1.DataSource != null || dataGridView1.Columns.Count <= col)
                return;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells[col].Value = null;
            }
        }

        public void dgv_row_height(int row, int px)
        {
            dataGridView1.Rows[row].Height = px;
        }

        public void dgv_column_length(int col, int px)
        {
            dataGridView1.Columns[col].Width = px;
        }

        /// <summary>
        /// 添加或替换某表某单元格的错误信息; msg为null时删除
        /// </summary>
        public void Row_add_or_replace(string msg, int table, int row, int col)
        {
            // Linear search for the message at (row, col). At most one row per cell exists,
            // because a match is replaced rather than added.
            DataTable dt = error_tables[table];
            DataRow found = null;
            foreach (DataRow r in dt.Rows)
            {
                if ((int)r[0] == row && (int)r[1] == col)
                {
                    found = r;
                    break;
                }
            }
            // A null message removes the row if present and otherwise changes nothing. Text
            // replaces an existing message in place or appends a new row; e.g. adding (5,2) twice
            // leaves one row holding the second text.
            if (msg == null)
            {
                if (found != null)
                    dt.Rows.Remove(found);
            }
            else if (found != null)
            {
                found[2] = msg;
            }
            else
            {
                dt.Rows.Add(row, col, msg);
            }
            // Showing the table after every change is what makes the last written table the
            // visible one.
            show_table(table);
        }

        /// <summary>
        /// 清空一个错误信息表
        /// </summary>
        public void datatale_clear(int table)
        {
            error_tables[table].Rows.Clear();
            // The emptied table is still shown, as a list with headers and no rows.
            show_table(table);
        }
    }
}
