/*
 * Wires the parameter grids to shared edit handlers that keep a per-table string store in step
 * with what the user types, flag input that is not a whole number, and mark the owning tab as
 * modified. Each grid's events forward to one of the handler sets: the handlers shown send grids
 * 10 to 12 to the PB set and grids 13 to 18 to the PJ set, and all of them share one dirty-state
 * handler and one formatting handler. The order of events matters. CurrentCellDirtyStateChanged
 * commits an edit at once, which raises CellValueChanged. Validation there writes a message into
 * column 3, which CellFormatting paints red. CellEndEdit then copies the final text into the
 * store.
 */
namespace Belvovan
{
    using OSC_Function;
    using PP_Program;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Transmition;
    using WindowsFormsControlLibrary1;

    public partial class Form1 : Form
    {
        #region PA事件

        //PA参数表事件
        private void dataGridView10_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView10_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Routes to the PB handlers, so an edit here marks the selected page of tabControl2
            // and writes any warning into column 3 of this grid's own DataTable.
            PBCellValueChanged(sender, e);
        }
        private void dataGridView10_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PA显示表事件
        private void dataGridView11_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PBCellEndEdit(sender, e);
        }
        private void dataGridView11_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView11_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PBCellValueChanged(sender, e);
        }
        private void dataGridView11_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PA文件表事件
        private void dataGridView12_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PBCellEndEdit(sender, e);
        }
        private void dataGridView12_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView12_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PBCellValueChanged(sender, e);
        }
        private void dataGridView12_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PB参数表事件
        private void dataGridView13_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // From grid 13 on, edits go to the PJ handlers, which write into PJdataStore and mark
            // whichever page of tabControl3 is selected.
            PJCellEndEdit(sender, e);
        }
        private void dataGridView13_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView13_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            PJCellValueChanged(sender, e);
        }
        private void dataGridView13_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PB显示表事件
        private void dataGridView14_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PJCellEndEdit(sender, e);
        }
        private void dataGridView14_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView14_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PJCellValueChanged(sender, e);
        }
        private void dataGridView14_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);//设置单元格风格
        }

        //PB文件表事件
        private void dataGridView15_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PJCellEndEdit(sender, e);
        }
        private void dataGridView15_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView15_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PJCellValueChanged(sender, e);
        }
        private void dataGridView15_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PJ参数表事件
        private void dataGridView16_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PJCellEndEdit(sender, e);
        }
        private void dataGridView16_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView16_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PJCellValueChanged(sender, e);
        }
        private void dataGridView16_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);//设置单元格风格
        }

        //PJ显示表事件
        private void dataGridView17_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PJCellEndEdit(sender, e);
        }
        private void dataGridView17_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView17_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PJCellValueChanged(sender, e);
        }
        private void dataGridView17_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }

        //PJ文件表事件
        private void dataGridView18_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PJCellEndEdit(sender, e);
        }
        private void dataGridView18_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            CurrentCellDirtyStateChanged(sender, e);
        }
        private void dataGridView18_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            PJCellValueChanged(sender, e);
        }
        private void dataGridView18_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CellFormatting(sender, e);
        }
        #endregion
        #region PA写参数表以及全局事件
        //非法操作限制和重要参数提示
        private void PACellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Each entry in imp_PAParam that equals the row being edited raises a Yes/No prompt.
            // Answering Yes lets the edit go ahead, and a row index listed twice is asked about
            // twice.
            foreach (int temp in imp_PAParam)
            {
                if (e.RowIndex == temp)
                {
                    if (DialogResult.No == MessageBox.Show(temp.ToString() + "号参数为重要参数，修改后会对驱动器产生影响，请慎重修改。"
                        , "重要参数", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Answering No puts back the last stored text for that row and cancels, so
                        // the cell never enters edit mode. The return stops any further prompts
                        // for this row.
                        dgv.CurrentCell.Value = PAdataStore[e.RowIndex];
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
        //参数数据存储
        private void PACellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            PAdtop.ValueRange = null;
            try
            {
                // PAdataStore is indexed by grid row, so the row order of the grid must match the
                // store. If the cell's Value is null, ToString throws and the catch writes the
                // stored text back instead of saving. An emptied cell therefore reverts to its
                // previous value.
                PAdataStore[e.RowIndex] = dgv.CurrentCell.Value.ToString();
            }
            catch
            {
                dgv.CurrentCell.Value = PAdataStore[e.RowIndex];
            }          
        }
        //参数编辑提示
        private void PACellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataTable dt = (DataTable)dgv.DataSource;
            // Column 3 of the bound DataTable holds the validation message. A read-only DataColumn
            // rejects changes, so the column is opened before the cell is cleared below.
            dt.Columns[3].ReadOnly = false;
            string s = tabControl1.TabPages[tabControl1.SelectedIndex].Text;
            // Appends one "*" to the selected tab title to mark unsaved changes. A title that
            // already contains one, or is exactly "PA新文件", is left as it is, so repeated edits
            // never stack asterisks.
            if ((!s.Contains("*")) && (!s.Equals("PA新文件")))
                tabControl1.TabPages[tabControl1.SelectedIndex].Text = tabControl1.TabPages[tabControl1.SelectedIndex].Text + "*";
            // Blue text marks the whole row as edited, while column 2 is forced back to black.
            dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            dgv[2, e.RowIndex].Style.ForeColor = Color.Black;
            // Clearing the old message first means that a valid entry removes an earlier warning.
            dgv[3, e.RowIndex].Value = string.Empty;
            try
            {
                // Only whether the text parses is checked, and the number is discarded. "123"
                // passes. "12a" throws FormatException and "99999999999999999999" throws
                // OverflowException, and both land in the catch. A null Value throws as well and
                // is handled the same way.
                long.Parse(dgv.CurrentCell.Value.ToString());
                if (searchUserControl1.IF_Replace)
                {
                }
            }
            catch (Exception)
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                // The warning is written through the DataTable rather than through the grid cell.
                // Column 3 is then locked again so the user cannot type into the message column.
                dt.Columns[3].ReadOnly = false;
                dt.Rows[e.RowIndex][3] = "超出范围或输入的不是数值(over flow/not int)";
                dt.Columns[3].ReadOnly = true;
                return;
            }
        }
        #endregion
        #region PB称命令参数表以及显示表事件
        //参数数据存储
        private void PBCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            PBdtop.ValueRange = null;
            try
            {
                // Same store-or-revert rule as PACellEndEdit, applied to PBdataStore. A null cell
                // value restores the stored text.
                PBdataStore[e.RowIndex] = dgv.CurrentCell.Value.ToString();
            }
            catch
            {
                dgv.CurrentCell.Value = PBdataStore[e.RowIndex];
            }            
            
        }
        //参数编辑提示
        private void PBCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataTable dt = (DataTable)dgv.DataSource;
            dt.Columns[3].ReadOnly = false;
            // The asterisk goes on the selected page of tabControl2, not necessarily the page that
            // holds the sender. A title equal to "PB新文件" is skipped.
            string s = tabControl2.TabPages[tabControl2.SelectedIndex].Text;
            if ((!s.Contains("*")) && (!s.Equals("PB新文件")))
                tabControl2.TabPages[tabControl2.SelectedIndex].Text = tabControl2.TabPages[tabControl2.SelectedIndex].Text + "*";
            dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            dgv[2, e.RowIndex].Style.ForeColor = Color.Black;
            dgv[3, e.RowIndex].Value = string.Empty;
            //////////////////////////////////////////
            /////////////判断数值范围
            try
            {
                // Same long.Parse range check as the PA handler, with the same outcomes for bad or
                // overflowing text.
                long.Parse(dgv.CurrentCell.Value.ToString());
                if (searchUserControl1.IF_Replace)
                {
                }
            }
            catch (Exception)
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                dt.Columns[3].ReadOnly = false;
                dt.Rows[e.RowIndex][3] = "超出范围或输入的不是数值(over flow/not int)";
                dt.Columns[3].ReadOnly = true;
                return;
            }
        }     
        #endregion
        #region PJ称命令参数表以及显示表事件
        //参数数据存储
        private void PJCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            PJdtop.ValueRange = null;
            try
            {
                // Same store-or-revert rule, applied to PJdataStore, which is shared by every grid
                // that forwards here.
                PJdataStore[e.RowIndex] = dgv.CurrentCell.Value.ToString();
            }
            catch
            {
                dgv.CurrentCell.Value = PJdataStore[e.RowIndex];
            }          
        }
        //参数编辑提示
        private void PJCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            DataTable dt = (DataTable)dgv.DataSource;
            dt.Columns[3].ReadOnly = false;
            // The selected page of tabControl3 is marked, and a title equal to "PJ新文件" is left
            // unchanged.
            string s = tabControl3.TabPages[tabControl3.SelectedIndex].Text;
            if ((!s.Contains("*")) && (!s.Equals("PJ新文件")))
                tabControl3.TabPages[tabControl3.SelectedIndex].Text = tabControl3.TabPages[tabControl3.SelectedIndex].Text + "*";
            dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            dgv[2, e.RowIndex].Style.ForeColor = Color.Black;
            dgv[3, e.RowIndex].Value = string.Empty;
            try
            {
                // No search-replace check follows the parse here. Otherwise, valid and invalid
                // input are handled as in the PA and PB versions.
                long.Parse(dgv.CurrentCell.Value.ToString());
            }
            catch (Exception)
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
                dt.Columns[3].ReadOnly = false;
                dt.Rows[e.RowIndex][3] = "超出范围或输入的不是数值(over flow/not int)";
                dt.Columns[3].ReadOnly = true;
                return;
            }
        }
        #endregion
        #region 单行选中框功能
        //单元格编辑模式转换函数
        private void CurrentCellDirtyStateChanged(object sender, EventArgs e)//下拉菜单响应函数
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.IsCurrentCellDirty)
            {
                // Committing as soon as the cell turns dirty makes CellValueChanged fire during
                // the edit. For combo box and check box cells, that event would otherwise wait
                // until the cell loses focus. Without this commit, the blue marking, the tab
                // asterisk and the range message would lag behind the user's choice.
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        //设置特定精度单元格风格函数
        private void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only column 3, the message column filled by the value handlers, is coloured. Any
            // non-null value gets red text, including the empty value written on a valid entry,
            // which simply shows nothing.
            if (e.ColumnIndex == 3)
            {
                if (e.Value != null)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
            }
        }
        #endregion        
    }
}
