/*
 * Simulator support for the PP program grid on the main form: it evaluates input bits against
 * parameter settings, dispatches interrupts raised by timers, resolves instruction operands,
 * scales queued pulse output, and handles the breakpoint and run-from-here menu actions. The
 * handlers share PP_Point, whose following row (PP_Point + 1) is the one painted yellow, so a jump
 * stores the target row minus one. Red column-0 cells mark breakpoints, and dgv_change_color never
 * repaints red cells, so highlighting keeps them. Parameter values come from pjt_S or from the
 * current undo snapshot of a parameter table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Basic_Forms_Controls;
using data_structure;
using System.Linq;

namespace PP_Program
{
    public partial class PP_Main_Form : System.Windows.Forms.Form
    {
        private bool get_valid_signal(int bit)
        {
            // Bit 2 of PB45 selects the mode. When it is clear, bit `bit` of PA22 inverts the raw
            // level.
            if ((int.Parse(pjt_S["PB", 45]) & 4) == 0)       //PB45.2=0(标准信号)   NC/NO
            {
                if ((int.Parse(pjt_S["PA", 22]) & (1 << bit)) != 0)
                    return !InB[bit].Signal;
                else
                    return InB[bit].Signal;
            }
            else                                        //PB45.2=1(PP专用信号)
            {
                int data;
                // Bits 0–9 use PB60–PB69. Bits 10 and up start at PB104, so bit 10 maps to PB104.
                if (bit < 10)
                    data = int.Parse(pjt_S["PB", 60 + bit]);
                else
                    data = int.Parse(pjt_S["PB", 94 + bit]);
                bool temp = false;
                // A value of 0 means active when the input is low, 1 active when high, 2 on a
                // rising edge (Edge == 1) and 3 on a falling edge (Edge == -1). Any other value
                // leaves temp false.
                switch (data)
                {
                    case 0:
                        if (InB[bit].Signal == false)
                            temp = true;
                        else
                            temp = false;
                        break;
                    case 1:
                        if (InB[bit].Signal == true)
                            temp = true;
                        else
                            temp = false;
                        break;
                    case 2:
                        if (InB[bit].Edge == 1)
                            temp = true;
                        else
                            temp = false;
                        break;
                    case 3:
                        if (InB[bit].Edge == -1)
                            temp = true;
                        else
                            temp = false;
                        break;
                }
                return temp;
            }
        }
        private void pp_point_jump(DataGridView dgv, int curent_pp, int jump_pp)
        {
            elementHost1.Visible = Button_In.Visible = false;
            dgv_change_color(dgv, curent_pp, Color.White);
            // Stored one below the target, so jump_pp itself is the row painted yellow.
            PP_Point = jump_pp - 1;
            dgv_change_color(dgv, PP_Point + 1, Color.Yellow);
        }

        private void INT_Timer_Click(object sender, EventArgs e)
        {
            Timer timer = (Timer)sender;
            // The timer's Tag holds the interrupt number. An INPUTNO of 100 or more marks a timer
            // source, which fires only once Timer_Count has counted down to zero or below.
            if (INTS["INT" + timer.Tag.ToString()].INPUTNO >= 100)   //来自定时器
            {
                Timer_Count--;
                if (Timer_Count > 0)
                    return;
            }
            else
            {
                try
                {
                    // Input-driven interrupts fire only when the configured level or edge is
                    // present. Any exception, such as a non-numeric parameter or a bad input
                    // index, silently skips this tick.
                    if (!get_valid_signal(INTS["INT" + timer.Tag.ToString()].INPUTNO))
                        return;
                }
                catch
                {
                    return;
                }
            }
            // INT_Level acts as a priority stack where a smaller number wins. The interrupt is
            // pushed only when the stack is empty or the top is a larger number. Otherwise it is
            // dropped, so an equal or lower-priority interrupt never nests.
            if (INT_Level.IsEmpty())
            {
                INT_Level.Push(int.Parse(timer.Tag.ToString()));
            }
            else
            {
                if (INT_Level.Top.Data > int.Parse(timer.Tag.ToString()))
                    INT_Level.Push(int.Parse(timer.Tag.ToString()));
                else return;
            }

            TreeView tree = (TreeView)pjt_form.N_control;
            string program_name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + program_name].N_control;
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            // The first yellow row, the row about to run, is saved as ENTRANCE, the place the
            // interrupt returns to.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells[1].Style.BackColor == Color.Yellow)
                {
                    INTS["INT" + timer.Tag.ToString()].ENTRANCE = row.Index;
                    break;
                }
            }
            //此中断是否正在运行
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells[0].Value != null &&        //按键中断的标签为null
                    row.Cells[0].Value.ToString() == "INT" + timer.Tag.ToString())
                {
                    // Running PP_Point is redirected to one before the interrupt's label row, so
                    // the next tick executes the label row, as the drive enters it.
                    pos_stop = true;               //程序在完成本次扫描后回到初始点
                    PP_Point = row.Index - 1;      //PP执行点指向此标签行
                }
                // Every row is cleared except red cells. If no row carries this interrupt's label,
                // PP_Point is unchanged and the old row is simply re-highlighted below.
                dgv_change_color(dgv, row.Index, Color.White);
            }
            dgv_change_color(dgv, PP_Point + 1, Color.Yellow);
            elementHost1.Visible = Button_In.Visible = false;
        }

        //从字符串开始获取其数值
        private int Get_Instruction_Value(DataGridView dgv)
        {
            // Reads the operand in column 2 of the row at PP_Point. The checks run in order: any
            // "M" makes it a monitored-parameter lookup, then "PJ", then a plain integer.
            string str = dgv.Rows[PP_Point].Cells[2].Value.ToString();
            if (str.Contains("M"))          //监视参数
                return Monitored_param[str];

            else if (str.Contains("PJ"))      //PJ参数
            {
                // For "PJ12" this leaves "12", which selects row 12 of the current PJ undo
                // snapshot and reads its column 2.
                str = str.Remove(0, 2);
                Object[,] undo;
                undo = pjt_S.Param["PJ"].Undo_list[pjt_S.Param["PJ"].Undo_index];
                return int.Parse(undo[int.Parse(str), 2].ToString());
            }
            else
            {
                try
                {
                    return int.Parse(str);
                }
                catch
                {
                    int temp = 0;                                        //跳转标签行处于未知状态
                    // A non-numeric operand is treated as a label. The first row whose column 0
                    // matches is returned, and the result falls back to 0 when no row matches.
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (row.Cells[0].Value != null)
                            if (row.Cells[0].Value.ToString() == str)
                            {
                                temp = row.Index; break;
                            }
                    }
                    return temp;
                }
            }
        }

        private void pulse_com_frequency_rise_fall_proc(ref int del_pos)
        {
            // PA19, read from the current undo snapshot, indexes this 32-entry table. A value
            // outside 0–31 throws.
            long[] FPOUT_ARRAY = new long[32]{32766,23711,17158,12416,8985,6502,4705,3405,2464,1783,1290,934,
                                             676,489,354,256,185,134,97,70,51,37,27,19,14,10,7,5,4,3,2,1};
            Object[,] undo;
            undo = pjt_S.Param["PA"].Undo_list[pjt_S.Param["PA"].Undo_index];
            int data = int.Parse(undo[19, 2].ToString());
            long Frequency = FPOUT_ARRAY[data];
            pulse_restore_coml += del_pos;                  //和上次DA输出不足的脉冲和进行求和
            // When the accumulated total is zero or above 0xffffffff, the method returns and
            // del_pos is left unchanged.
            if (pulse_restore_coml > 0xffffffff)
                return;
            else if (pulse_restore_coml == 0)
                return;
            else
            {
                // Fixed-point step: the high 32 bits go to temp1, and the low 32 bits are added to
                // the carried remainder last_res. The shift pair on 185–186 keeps 48 bits with
                // sign. For example, with PA19 = 31 (factor 1), an accumulator of 100 and last_res
                // 0, the product is 200, so del_pos becomes 200 and the accumulator becomes -100.
                long frequency_data = (Frequency * pulse_restore_coml) << 1;
                int temp1 = (int)(frequency_data >> 32);
                int temp2 = last_res + (int)frequency_data;
                last_res = temp2 >> 16;
                frequency_data = ((long)temp2 + (long)temp1) << 16;
                frequency_data = frequency_data >> 16;
                pulse_restore_coml = pulse_restore_coml - (int)(frequency_data);
                // Only the low 16 bits, sign-extended, are handed back to the caller through
                // del_pos.
                del_pos = ((int)frequency_data << 16) >> 16;        //飞行的脉冲可能要变化
            }
        }

        private void 此行设置断点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tree = (TreeView)pjt_form.N_control;
            string program_name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + program_name].N_control;
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            int sel_row = dgv.CurrentRow.Index;
            // A red column-0 cell is the breakpoint marker. Toggling it off restores the row's
            // default back color.
            if (dgv.Rows[sel_row].Cells[0].Style.BackColor == Color.Red)
            {
                dgv.Rows[sel_row].Cells[0].Style.BackColor = dgv.Rows[sel_row].DefaultCellStyle.BackColor;
            }
            else
            {
                dgv.Rows[sel_row].Cells[0].Style.BackColor = Color.Red;
            }
            dgv.InvalidateRow(sel_row);
        }

        private void 从此行开始运行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeView tree = (TreeView)pjt_form.N_control;
            string program_name = tree.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab = (TabControl)Forms["PP" + program_name].N_control;
            DataGridView dgv = (DataGridView)tab.TabPages[0].Controls[0];
            // Stored one below the selected row, so that row is the next one painted yellow.
            PP_Point = dgv.CurrentRow.Index - 1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells[0].Style.BackColor == Color.Red)
                {
                    dgv_change_color(dgv, row.Index, Color.White);
                    row.Cells[0].Style.BackColor = Color.Red;
                }
                else
                {
                    dgv_change_color(dgv, row.Index, Color.White);
                }
                // Clearing stops at the END row, so rows after it keep their colors. A row whose
                // column 1 is null throws here.
                if (row.Cells[1].Value.ToString() == "END")
                    break;
            }
            dgv_change_color(dgv, dgv.CurrentRow.Index, Color.Yellow);
            elementHost1.Visible = Button_In.Visible = false;
        }

        private void dgv_change_color(DataGridView dgv, int index, Color color)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Red breakpoint cells are never overwritten, whatever color is requested.
                if (dgv.Rows[index].Cells[i].Style.BackColor == Color.Red)
                    continue;
                dgv.Rows[index].Cells[i].Style.BackColor = color;
            }
            dgv.InvalidateRow(index);       //Mono改变单元格样式时不重画
        }

        private void Button_In_Click(object sender, EventArgs e)
        {
            // Strips six leading and two trailing characters from the caption, and the rest must
            // parse as the input index. bool_input then records that a manual input was pressed.
            string str = Button_In.Text.Remove(0, 6);
            str = str.Remove(str.Length - 2, 2);
            InB[int.Parse(str)].ON();
            bool_input = true;
        }

        private void CheckParamNull(ref string error_message)
        {
            // PA and PB are checked over a fixed 128 entries, while PC, PD and PJ use their Length
            // / 4. Each entry containing "*" adds a line to error_message. PA lines end with a
            // newline, and the others begin with one.
            for (int i = 0; i < 128; i++)
                if (pjt_S["PA", i].ToString().Contains("*"))
                    error_message += "PA参数" + i + "为*\n";
            for (int i = 0; i < 128; i++)
                if (pjt_S["PB", i].ToString().Contains("*"))
                    error_message += "\nPB参数" + i + "为*";
            for (int i = 0; i < pjt_S["PC"].Length / 4; i++)
                if (pjt_S["PC", i].ToString().Contains("*"))
                    error_message += "\nPC参数" + i + "为*";
            for (int i = 0; i < pjt_S["PD"].Length / 4; i++)
                if (pjt_S["PD", i].ToString().Contains("*"))
                    error_message += "\nPD参数" + i + "为*";
            for (int i = 0; i < pjt_S["PJ"].Length / 4; i++)
                if (pjt_S["PJ", i].ToString().Contains("*"))
                    error_message += "\nPJ参数" + i + "为*";
        }

        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: designer components are freed only on an explicit dispose,
            // then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
