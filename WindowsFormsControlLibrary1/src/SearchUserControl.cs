/*
 * Finds and replaces text in the DataGridView that is the first control of the selected page of
 * the assigned TabControl. Next searches cell by cell from the current cell onward and wraps
 * around. Replace changes the current cell only if it matches, then searches on. Replace All
 * changes every matching cell. Each cell write goes through replace_cell, which lowers IF_Replace
 * while the value changes.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// 在TabControl各页的表格(每页的第一个控件)中查找和替换, 作用于当前选中页的表格
    /// </summary>
    public partial class SearchUserControl : UserControl
    {
        /// <summary>
        /// This stays null until tabControlAssignment is called, so every button needs that call
        /// first.
        /// </summary>
        private TabControl tab;

        private bool if_replace = true;

        public SearchUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 替换写入单元格期间为false, 调用者此时跳过逐格检查
        /// </summary>
        public bool IF_Replace
        {
            get { return if_replace; }
        }

        /// <summary>
        /// 指定要查找的TabControl; index为调用者当前的页序号, 查找时按选中页进行
        /// </summary>
        public void tabControlAssignment(TabControl tab, int index)
        {
            this.tab = tab;
        }

        private DataGridView current_dgv()
        {
            // The cast throws InvalidCastException if the selected page's first control is not a
            // DataGridView.
            return (DataGridView)tab.SelectedTab.Controls[0];
        }

        /// <summary>
        /// 从当前单元格的下一格开始按行查找, 到末尾后从头继续; 找到则设为当前单元格
        /// </summary>
        private bool find_next(DataGridView dgv)
        {
            int columns = dgv.Columns.Count;
            int total = dgv.Rows.Count * columns;
            // Numbers the cells row by row as row·columns + column. With no current cell the start
            // is −1, so the search begins at cell 0.
            int start = dgv.CurrentCell == null ? -1 : dgv.CurrentCell.RowIndex * columns + dgv.CurrentCell.ColumnIndex;
            // With no rows or no columns, total is 0 and the loop never runs, which also avoids
            // taking % 0.
            for (int k = 1; k <= total; k++)
            {
                // For example, with 3 rows × 4 columns and the current cell at row 2, column 1,
                // start is 9. The search then visits 10, 11, 0 … 9, ending on the current cell
                // itself, so a single match is found again.
                int n = (start + k) % total;
                DataGridViewCell cell = dgv[n % columns, n / columns];
                // string.Contains is ordinal and case-sensitive, and hidden cells are skipped.
                if (cell.Visible && cell.Value != null && cell.Value.ToString().Contains(textBox1.Text))
                {
                    dgv.CurrentCell = cell;
                    return true;
                }
            }
            return false;
        }

        private void replace_cell(DataGridViewCell cell)
        {
            if_replace = false;
            // The finally block restores the flag even if the cell write throws.
            try
            {
                // Replaces every occurrence within the cell. An empty Replace text deletes the
                // matches.
                cell.Value = cell.Value.ToString().Replace(textBox1.Text, textBox2.Text);
            }
            finally
            {
                if_replace = true;
            }
        }

        //查找下一个
        private void button1_Click(object sender, EventArgs e)
        {
            // An empty search text would be contained in every cell, so nothing is done.
            if (textBox1.Text == string.Empty)
                return;
            if (!find_next(current_dgv()))
            {
                MessageBox.Show("找不到\"" + textBox1.Text + "\"[Not found]", "查找[Find]", MessageBoxButtons.OK);
            }
        }

        //替换当前单元格后查找下一个
        private void button2_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == string.Empty)
                return;
            DataGridView dgv = current_dgv();
            DataGridViewCell cell = dgv.CurrentCell;
            if (cell != null && cell.Value != null && cell.Value.ToString().Contains(textBox1.Text))
            {
                replace_cell(cell);
            }
            // Always moves on to the next match afterwards, whether or not the current cell was
            // changed.
            button1_Click(sender, e);
        }

        //全部替换
        private void button3_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == string.Empty)
                return;
            DataGridView dgv = current_dgv();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Unlike find_next, this also changes hidden cells, and it shows no message
                    // when nothing matches.
                    if (cell.Value != null && cell.Value.ToString().Contains(textBox1.Text))
                    {
                        replace_cell(cell);
                    }
                }
            }
        }
    }
}
