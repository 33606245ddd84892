/*
 * Runs the program shown in a DataGridView one row per timer tick, and simulates the motor, output
 * lamps and interrupt timers that the program drives. Each tick clears the highlight on the
 * current row, advances PP_Point, highlights the new row and dispatches on the text in column 1;
 * column 2 or Get_Instruction_Value supplies the operand, and column 0 holds labels. Instructions
 * that wait across ticks (POS_L, WAT_T, WAT_I) decrement PP_Point, so the next tick's increment
 * lands on the same row again. CALL, RET and RETI set the pointer one row before the row that
 * should run next. Monitored_param (accumulator A, POS, the Z/P/N/C/T flags, the M words), the
 * Call_Entrance, INT_Level, DoLoopCount and LoopEntrance stacks, and flags such as pos_stop and
 * timer_start carry state from one tick to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using Transmition;
using motor_control;
using data_structure;
using WindowsFormsControlLibrary1;


using WatT_Control;
namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {
        #region 定时器
        /// <summary>
        /// Executes at most one program row per call. The pointer advance near the top and the
        /// step_runb reset at the bottom bracket the dispatch, so a single step runs only the row
        /// the pointer moves to. Paths that return early leave step_runb set.
        /// </summary>
        private void Timer_Instruction_Tick(object sender, EventArgs e)
        {
            if (!full_run && !step_runb)//未运行
            {
                return;
            }//运行

            // The program name is read from a fixed spot in the project tree (first root, sixth
            // child, its first child) and used to find the form keyed "PP" plus that name. The
            // grid is the first control on that form's first tab page. Column 0 holds labels and
            // may carry a red back colour, column 1 holds the instruction and column 2 the
            // operand.
            TreeView tree1 = (TreeView)pjt_form.N_control;
            String program_name = tree1.Nodes[0].Nodes[5].Nodes[0].Text;
            TabControl tab1 = (TabControl)Forms["PP" + program_name].N_control;

            DataGridView dgv1 = (DataGridView)tab1.TabPages[0].Controls[0];

            // -1 means no row has run yet. There is then no previous row to clear, and the
            // increment below makes row 0 the first row executed.
            if (PP_Point != -1)
            {
                // An empty instruction cell or an executed (highlighted) END on the current row
                // freezes the pointer here. Every later tick returns before advancing, so the
                // program stays parked on that row. A jump or CALL to the row after END leaves
                // the pointer on the END row without highlighting it, and the program goes on.
                if (dgv1.Rows[PP_Point].Cells[1].Value == null)
                {
                    return;
                }
                if (dgv1.Rows[PP_Point].Cells[1].Value.ToString() == "END" && dgv1.Rows[PP_Point].Cells[1].Style.BackColor == Color.Yellow)
                {
                    return;
                }
                dgv_change_color(dgv1, PP_Point, Color.White);
            }
            // This increment is what moves execution on. Waiting instructions undo it with
            // PP_Point--, and CALL sets PP_Point one below its target, so the following tick lands
            // on the intended row.
            dgv_change_color(dgv1, ++PP_Point, Color.Yellow);
            // A red column-0 cell on the row just reached, while the Run button reads 暂停, triggers
            // the same Full_Run call that END makes. The row's instruction is still executed below
            // in this tick.
            if (dgv1.Rows[PP_Point].Cells[0].Style.BackColor == Color.Red && Run.Text == "暂停")
            {
                Full_Run(sender, e);
            }

            // An empty instruction on the row just reached does nothing this tick and returns
            // without clearing step_runb.
            if (dgv1.Rows[PP_Point].Cells[1].Value == null)
            {
                return;
            }

            String instruction = dgv1.Rows[PP_Point].Cells[1].Value.ToString();

            // Scrolls so the running row becomes the first visible row whenever it is out of view.
            if (!dgv1.Rows[PP_Point].Displayed)
            {
                dgv1.FirstDisplayedScrollingRowIndex = PP_Point;
            }

            // Every instruction except POS_L logs the current POS with speed 0 to the graph at
            // this row. POS_L logs its own samples, with a speed, while it moves.
            if (instruction != "POS_L")
            {
                Graph.Pop_in_value(Monitored_param["POS"], 0, PP_Point);
            }

            // An instruction text that matches no case changes nothing, and the pointer moves on
            // at the next tick.
            switch (instruction)
            {
                case "END":
                    {
                        // END only toggles Full_Run when a full run is showing 暂停. In single-step
                        // mode it just stays highlighted.
                        if (Run.Text == "暂停")
                        {
                            Full_Run(sender, e);
                        }
                    }; break;
                case "SPD"://ok
                    {//运行前需要修改PP_Position的值，使得pp_SPD值随指令的输入而变化
                        // Only the low two bits of PB 124 matter; when both are set, the operand
                        // is scaled by 0.1 and truncated. The result is then multiplied by PB 30
                        // and divided by PB 31 in integer arithmetic, multiplication first.
                        // Example: operand 3000 with bits 3 gives 300, and PB 30 = 2, PB 31 = 1
                        // then gives 600.
                        int mechatronic_system_y_PB124_01 = int.Parse(pjt_S["PB", 124]) & 0x3;
                        Monitored_param["COM_SPD"] = (mechatronic_system_y_PB124_01 == 3) ? (int)(0.1 * Get_Instruction_Value(dgv1)) : Get_Instruction_Value(dgv1);
                        Monitored_param["COM_SPD"] = int.Parse(pjt_S["PB", 30]) * int.Parse(Monitored_param["COM_SPD"].ToString()) / int.Parse(pjt_S["PB", 31]);
                    }; break;
                case "POS_H":
                    // POS_H is only stored here; POS_L combines it with its own operand when it
                    // computes the target.
                    Monitored_param["COM_PH"] = Get_Instruction_Value(dgv1); break;
                case "POS_L":
                    {
                        // POS_L is a two-phase state machine keyed on pos_stop. The true branch
                        // sets up a move. The false branch advances the move by Cycle_index steps
                        // per tick and holds this row with PP_Point-- until the remaining distance
                        // COM_POS reaches zero.
                        if (!stop)//pp_break_flag
                        {
                            if (pos_stop == true)
                            {
                                int pulse_number = 0;
                                Monitored_param["COM_PL"] = Get_Instruction_Value(dgv1);

                                // Pulses per revolution: a PA 89 value under 100 is a bit count
                                // (17 gives 131072); a larger value is multiplied by 4 (2500 gives
                                // 10000). PA 12 / PA 13 then scales it in integer arithmetic.
                                if (int.Parse(pjt_S["PA", 89]) < 100)//计算每圈脉冲数
                                {
                                    pulse_number = 1 << int.Parse(pjt_S["PA", 89]);
                                }
                                else
                                {
                                    pulse_number = int.Parse(pjt_S["PA", 89]) * 4;
                                }
                                pulse_number = pulse_number * int.Parse(pjt_S["PA", 12]) / int.Parse(pjt_S["PA", 13]);
                                // fdel_pos is the pulse step per simulation cycle at COM_SPD.
                                // Example: 131072 pulses at COM_SPD 3000 gives 131072 * 3000 /
                                // 600000 = 655.36.
                                fdel_pos = pulse_number * Monitored_param["COM_SPD"] / (600f * 1000f);

                                // Absolute targeting applies when CODI chose it (value 1). It also
                                // applies when Abs_or_incremental is -1, a value CODI never sets,
                                // and PB 2 sub-item 2 is "0". CODI's 0 always means incremental.
                                bool absolute = false;
                                if (Abs_or_incremental == 1)
                                {
                                    absolute = true;
                                }
                                else if (Abs_or_incremental == -1 && pjt_S["PB", 2, 2] == "0")
                                {
                                    absolute = true;
                                }

                                // In absolute mode the target is made relative to the current POS,
                                // so COM_POS holds the signed distance still to go. Each unit of
                                // the high word is PA 89 sub-item 2 * 4 pulses: COM_PH 1, a
                                // sub-item of 2500 and COM_PL 100 give 10100.
                                if (absolute)
                                {
                                    Monitored_param["COM_POS"] = Monitored_param["COM_PH"] * 4 * int.Parse(pjt_S["PA", 89, 2]) + Monitored_param["COM_PL"] - Monitored_param["POS"];
                                }
                                else
                                {
                                    Monitored_param["COM_POS"] = Monitored_param["COM_PH"] * 4 * int.Parse(pjt_S["PA", 89, 2]) + Monitored_param["COM_PL"];
                                }

                                // The step takes the sign of the distance, and bit 0 of PA 15
                                // reverses it once more. COM_POS is made absolute further down, so
                                // from then on only fdel_pos carries the direction.
                                if (Monitored_param["COM_POS"] < 0)
                                {
                                    fdel_pos = -fdel_pos;
                                }

                                if ((int.Parse(pjt_S["PA", 15]) & 1) == 1)
                                {
                                    fdel_pos = -fdel_pos;
                                }

                                // A step that truncates to 0 starts no move. pos_stop stays true,
                                // the row is not held, and the next tick goes on to the following
                                // row. Otherwise PP_Point-- holds this row, so the next tick
                                // enters the moving branch.
                                if ((int)fdel_pos != 0)
                                {
                                    // Stak_increase_time is the integer count of steps the move
                                    // needs, and it is logged with each position sample. Example:
                                    // 10100 / 655 = 15.
                                    Stak_increase_time = Math.Abs(Monitored_param["COM_POS"] / (int)fdel_pos);

                                    Stak_pos = Monitored_param["POS"];
                                    pos_stop = false;
                                    vm.Positive = fdel_pos > 0;
                                    PP_Point--;
                                }
                                // The fractional carry restarts at zero for every new move.
                                pos_decimals = 0;
                                Monitored_param["COM_POS"] = Math.Abs(Monitored_param["COM_POS"]);//取绝对值
                            }
                            else
                            {
                                //指针和电机画图必须同步
                                double odel_arc = Math.Abs(fdel_pos * vm.Cycle_index / (int.Parse(pjt_S["PA", 89, 2]) * 4));
                                // odel_arc is the fraction of one revolution (PA 89 sub-item 2 * 4
                                // pulses) covered in one tick, and the display opacity drops by
                                // that fraction.
                                vm.Set_opacity = 1 - odel_arc;

                                // Cycle_index is read once, so the loop count stays fixed for this
                                // tick.
                                double Cycle_index = vm.Cycle_index;

                                for (int i = 0; i < Cycle_index; i++)//仿真
                                {
                                    // pos_decimals keeps the fractional part, so truncation loses
                                    // no distance. It is updated before the step is taken, so each
                                    // step is (int)(fdel_pos + new carry). Trace with fdel_pos
                                    // 655.36 from 0: carry 0.36, step 655; carry 0.72, step 656;
                                    // carry 0.08, step 655.
                                    pos_decimals = fdel_pos + pos_decimals - (int)(fdel_pos + pos_decimals);
                                    Stak_pos += (int)(fdel_pos + pos_decimals);

                                    // The remaining distance shrinks by the step's magnitude in
                                    // either direction, because COM_POS was made non-negative at
                                    // setup.
                                    Monitored_param["COM_POS"] -= Math.Abs((int)(fdel_pos + pos_decimals));

                                    Monitored_param["POS"] = Stak_pos;

                                    // Each step is graphed with a speed of fdel_pos * 60.
                                    Graph.Pop_in_value(Monitored_param["POS"], (int)(fdel_pos * 60f), PP_Point);

                                    // The dial angle is the position within one revolution of PA
                                    // 89 sub-item 2 * 4 pulses, scaled to 0-360. A negative result
                                    // is shifted up by 360, and an exact 0 shows as 360. Example:
                                    // 10000 pulses per revolution and Stak_pos 12500 give a
                                    // remainder of 2500, which is 90 degrees.
                                    float angle_show = Stak_pos % (long.Parse(pjt_S["PA", 89, 2]) * 4);
                                    angle_show = angle_show * 360 / (long.Parse(pjt_S["PA", 89, 2]) * 4);

                                    vm.set_angle((angle_show > 0) ? angle_show : (360 + angle_show));

                                    vm.SPD = (int)(fdel_pos * 60f);

                                    // The loop stops as soon as the distance is covered. The last
                                    // step may overshoot and leave COM_POS below zero.
                                    if (Monitored_param["COM_POS"] <= 0)
                                    {
                                        break;
                                    }
                                }

                                // On completion the angle is redrawn and the final POS is logged.
                                // pos_stop returns to true, so the next POS_L starts a fresh move,
                                // and the row is not held, so execution moves on.
                                if (Monitored_param["COM_POS"] <= 0)//步数已走完
                                {
                                    float angle_show = Stak_pos % (long.Parse(pjt_S["PA", 89, 2]) * 4);
                                    angle_show = angle_show * 360 / (long.Parse(pjt_S["PA", 89, 2]) * 4);

                                    vm.set_angle((angle_show > 0) ? angle_show : (360 + angle_show));//控制圈数
                                    dgv_monitored_param.Rows.Add(Stak_increase_time, "pos", Monitored_param["POS"]);

                                    pos_stop = true;

                                    vm.Set_opacity = 1;
                                    vm.SPD = 0;
                                    vm.Arrow_show = false;
                                }
                                else
                                {
                                    // The move is not finished: the position is logged and this
                                    // row is held for another tick of steps.
                                    dgv_monitored_param.Rows.Add(Stak_increase_time, "pos", Monitored_param["POS"]);
                                    PP_Point--;
                                }
                            }
                        }
                        else
                        {
                            // Once STOP has run, POS_L makes no motion; it resets pos_stop to true
                            // and the row is passed over.
                            pos_stop = true;
                            vm.Set_opacity = 1;
                        }
                    }; break;
                case "WAT_T":
                    {
                        // timer_start works as a two-phase flag. The first pass shows the
                        // countdown host, gives userControl21 the operand * 10, starts a new
                        // WatT_Timer feeding its Tick handler and holds the row. Later passes keep
                        // holding the row until userControl21 reports Finish; then they stop the
                        // timer, re-arm timer_start and hide the host.
                        if (timer_start)
                        {
                            timer_start = false;

                            if (!elementHost1.Visible)
                            {
                                elementHost1.Visible = true;
                                elementHost1.Location = new Point(this.Width / 2 - elementHost1.Width / 2, 30);

                                WatT_Timer = new Timer();

                                userControl21.Time_Click(Get_Instruction_Value(dgv1) * 10);
                                WatT_Timer.Tick += new EventHandler(userControl21.Timer_Tick);
                                WatT_Timer.Start();
                                userControl21.Finish = false;
                                elementHost1.BringToFront();

                                PP_Point--;
                            }
                        }
                        else
                        {
                            if (userControl21.Finish)
                            {
                                WatT_Timer.Stop();
                                timer_start = true;
                                elementHost1.Visible = false;
                            }
                            else
                            {
                                PP_Point--;
                            }
                        }
                    }; break;
                case "WAT_I":
                    {
                        // If the input is already active, the row completes at once. Otherwise a
                        // centred button asks for that input and the row is held. While the button
                        // is visible, only bool_input, which is set outside this method, releases
                        // the row; it is then cleared and the button hidden.
                        if (Button_In.Visible)
                        {
                            if (bool_input)
                            {
                                bool_input = false;
                                Button_In.Visible = false;
                            }
                            else
                            {
                                PP_Point--;
                            }
                        }
                        else
                        {
                            if (!get_valid_signal(Get_Instruction_Value(dgv1)))
                            {
                                Button_In.Text = "在此按下IN" + Get_Instruction_Value(dgv1) + "按钮";
                                Button_In.Visible = true;
                                Button_In.Location = new Point(this.Width / 2 - Button_In.Width / 2, (this.Height) / 2 - Button_In.Height / 2);
                                PP_Point--;
                            }
                        }
                    }; break;
                case "RETI":
                    {
                        // Pops the interrupt level and puts the pointer on that interrupt's
                        // ENTRANCE row, so the next tick resumes with the row after it. With no
                        // level pending, RETI does nothing.
                        if (INT_Level.GetLength() != 0)
                        {
                            int INTx = INT_Level.Pop();

                            dgv_change_color(dgv1, PP_Point, Color.White);

                            PP_Point = INTS["INT" + INTx].ENTRANCE;
                            dgv_change_color(dgv1, PP_Point, Color.Yellow);

                            // If the resumed row is POS_L, pos_stop is cleared, so the interrupted
                            // move continues in its running phase instead of being set up again.
                            if (dgv1[1, PP_Point + 1].Value.ToString() == "POS_L")
                            {
                                pos_stop = false;
                            }
                        }
                    }; break;
                case "SETB_O":
                    // The operand indexes OutB directly.
                    OutB[Get_Instruction_Value(dgv1)].light_on(); break;
                case "RSTB_O":
                    OutB[Get_Instruction_Value(dgv1)].light_off(); break;
                case "JUMP":
                    {
                        // A numeric operand goes to pp_point_jump as it is. Any other text is
                        // matched against the column 0 labels, and the first matching row's index
                        // is used. If no label matches, the pointer moves on normally.
                        String destination = dgv1.Rows[PP_Point].Cells[2].Value.ToString();
                        int number = 0;
                        bool result = int.TryParse(destination, out number);
                        if (result)
                        {
                            pp_point_jump(dgv1, PP_Point, int.Parse(destination));
                        }
                        else
                        {
                            foreach (DataGridViewRow row in dgv1.Rows)
                            {
                                if (row.Cells[0].Value != null)
                                {
                                    if (row.Cells[0].Value.ToString() == destination)
                                    {
                                        pp_point_jump(dgv1, PP_Point, row.Index);
                                        break;
                                    }
                                }
                            }
                        }
                    }; break;
                case "CALL"://注意屏蔽的现象
                    {
                        // The CALL row is pushed, and PP_Point is set one below the target, so the
                        // next tick's increment runs the target row. A numeric operand n lands on
                        // row index n. An unmatched label does nothing.
                        String instr_destination = dgv1.Rows[PP_Point].Cells[2].Value.ToString();
                        int numbering = 0;
                        bool resulte = int.TryParse(instr_destination, out numbering);
                        if (resulte)
                        {
                            dgv_change_color(dgv1, PP_Point, Color.White);
                            Call_Entrance.Push(PP_Point);
                            PP_Point = int.Parse(instr_destination) - 1;
                        }
                        else
                        {

                            foreach (DataGridViewRow row in dgv1.Rows)
                            {
                                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() == instr_destination)
                                {
                                    dgv_change_color(dgv1, PP_Point, Color.White);
                                    Call_Entrance.Push(PP_Point);
                                    PP_Point = row.Index - 1;
                                    break;
                                }
                            }
                        }
                    }; break;
                case "RET":
                    {
                        // Restores the pointer to the CALL row, so the next tick continues with
                        // the row after it. On an empty stack RET does nothing.
                        if (!Call_Entrance.IsEmpty())
                        {
                            dgv_change_color(dgv1, PP_Point, Color.White);
                            PP_Point = Call_Entrance.Pop();
                        }
                    }; break;
                case "SET_PH":
                    // POS is rebuilt only when SET_PL runs, so SET_PH must come before it.
                    Monitored_param["POS_H"] = Get_Instruction_Value(dgv1); break;
                case "SET_PL":
                    {
                        Monitored_param["POS_L"] = Get_Instruction_Value(dgv1);
                        // POS joins the two halves: POS_H 1 and POS_L 5 give 65536 + 5 = 65541.
                        Monitored_param["POS"] = Monitored_param["POS_L"] + (Monitored_param["POS_H"] << 16);
                    }; break;
                case "CODI":
                    {
                        // Operand 0 selects absolute positioning for later POS_L rows; any other
                        // number selects incremental.
                        if (int.Parse(dgv1.Rows[PP_Point].Cells[2].Value.ToString()) == 0)
                        {
                            Abs_or_incremental = 1;
                        }
                        else
                        {
                            Abs_or_incremental = 0;
                        }
                    }; break;
                case "RET_CO":
                    // RET_CO, FUN_G and FINISH match a case but change nothing.
                    break;
                case "JC":
                    {
                        // JC tests the C flag.
                        if (Monitored_param["pp_stauts_flag_C"] == 1)
                        {
                            int number = 0;

                            // The target is resolved the same way as JUMP: a number first, then a
                            // column 0 label.
                            if (int.TryParse(dgv1.Rows[PP_Point].Cells[2].Value.ToString(), out number))
                            {
                                pp_point_jump(dgv1, PP_Point, int.Parse(dgv1.Rows[PP_Point].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                foreach (DataGridViewRow row in dgv1.Rows)
                                {
                                    if (row.Cells[0].Value != null)
                                    {
                                        if (dgv1.Rows[PP_Point].Cells[2].Value.ToString() == row.Cells[0].Value.ToString())
                                        {
                                            pp_point_jump(dgv1, PP_Point, row.Index);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }; break;
                case "LDB_I":
                    {
                        // T is 1 when the input numbered by the operand is active and 0 otherwise;
                        // JT and JNT branch on it.
                        if (get_valid_signal(Get_Instruction_Value(dgv1)))
                        {
                            Monitored_param["pp_stauts_flag_T"] = 1;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_T"] = 0;
                        }
                    }; break;
                case "CP_PH":
                    {
                        // Compares the operand with the high half of POS. Here P means the operand
                        // is greater, the reverse of CMP, where P means A is greater. Example: POS
                        // 65541 has high part 1, so operand 2 sets P.
                        int number = Get_Instruction_Value(dgv1);

                        if (number == Monitored_param["POS"] >> 16)
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 1;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else if (number > Monitored_param["POS"] >> 16)
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 1;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 1;
                        }
                    }; break;
                case "CP_PL":
                    {
                        // Example: POS 65541 has low part 5, so operand 5 sets Z and operand 9
                        // sets P.
                        int number = Get_Instruction_Value(dgv1);

                        // Only the lower half of POS (POS & 0xFFFF) is compared with the operand.
                        if (number == (Monitored_param["POS"] & 0xFFFF))
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 1;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else if (number > (Monitored_param["POS"] & 0xFFFF))
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 1;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 1;
                        }
                    }; break;
                case "JZ":
                    {
                        if (Monitored_param["pp_stauts_flag_Z"] == 1)
                        {
                            int number = 0;

                            // Resolved like JUMP: a number first, then a column 0 label.
                            if (int.TryParse(dgv1.Rows[PP_Point].Cells[2].Value.ToString(), out number))
                            {
                                pp_point_jump(dgv1, PP_Point, int.Parse(dgv1.Rows[PP_Point].Cells[2].Value.ToString()));
                            }
                            else
                            {
                                foreach (DataGridViewRow row in dgv1.Rows)
                                {
                                    if (row.Cells[0].Value != null)
                                    {
                                        if (dgv1.Rows[PP_Point].Cells[2].Value.ToString() == row.Cells[0].Value.ToString())
                                        {
                                            pp_point_jump(dgv1, PP_Point, row.Index);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }; break;
                case "STOP":
                    {
                        // stop makes every later POS_L skip its motion, and nothing in this method
                        // clears it.
                        stop = true;
                    }; break;
                case "EI":
                    {
                        // Arms all 16 interrupts with One_Key and starts the timer of each one
                        // whose Enable is already set. Enable itself is not changed here.
                        for (int i = 0; i < 16; i++)
                        {
                            INTS["INT" + i].One_Key = true;
                            if (INTS["INT" + i].Enable)
                            {
                                INTTimers[i].Start();
                            }
                        }
                    }; break;
                case "DI":
                    {
                        // Clears Enable and stops the timer for all 16 interrupts, so a later EI
                        // starts none of them until Enable is set again elsewhere.
                        for (int i = 0; i < 16; i++)
                        {
                            INTS["INT" + i].Enable = false;
                            INTTimers[i].Stop();
                        }
                    }; break;
                case "INT0":
                case "INT1":
                case "INT2":
                case "INT3":
                case "INT4":
                case "INT5":
                case "INT6":
                case "INT7":
                case "INT8":
                case "INT9":
                case "INT10":
                case "INT11":
                case "INT12":
                case "INT13":
                case "INT14":
                case "INT15":
                    {
                        // The digits after "INT" select the timer: "INT12" gives "12".
                        String timer_index = instruction.Remove(0, 3);

                        String destination = dgv1.Rows[PP_Point].Cells[2].Value.ToString();
                        int number = 0;

                        bool result = int.TryParse(destination, out number);

                        // A numeric operand n selects input n - 1 as the trigger, and 0 disables
                        // the interrupt, as "disable" does. Any other text drops its first two
                        // characters and parses the rest as the input number.
                        if (result)////a 加具体跳转
                        {
                            if (number - 1 == -1)
                            {
                                INTS[instruction].Second_Key = false;
                                INTTimers[int.Parse(timer_index)].Stop();
                            }
                            else
                            {
                                INTS[instruction].INPUTNO = number - 1;
                                INTS[instruction].Second_Key = true;
                            }
                        }
                        else if (destination.Contains("disable"))
                        {
                            INTS[instruction].Second_Key = false;
                            INTTimers[int.Parse(timer_index)].Stop();
                        }
                        else/////a 跳转
                        {
                            destination = destination.Remove(0, 2);
                            INTS[instruction].INPUTNO = int.Parse(destination);
                            INTS[instruction].Second_Key = true;
                        }

                        // Whichever branch ran, the timer is started again when the interrupt is
                        // enabled.
                        if (INTS[instruction].Enable)
                        {
                            INTTimers[int.Parse(timer_index)].Start();
                        }
                    }; break;
                case "CNTR"://字节-1
                    {
                        // Pushes the repeat count and the row after CNTR. DO_LOOP consumes both,
                        // and since both are stacks, loops can nest.
                        DoLoopCount.Push(Get_Instruction_Value(dgv1));
                        LoopEntrance.Push(PP_Point + 1);
                    }; break;
                case "DO_LOOP":
                    {
                        // The body runs count times: after CNTR 3, successive DO_LOOPs leave 2
                        // (jump), 1 (jump) and 0 (pop both and fall through).
                        DoLoopCount.Top.Data = DoLoopCount.Top.Data - 1;
                        if (DoLoopCount.Top.Data == 0)
                        {
                            DoLoopCount.Pop();
                            LoopEntrance.Pop();
                        }
                        else
                        {
                            pp_point_jump(dgv1, PP_Point, LoopEntrance.Top.Data);
                        }
                    }; break;
                case "SETB_M":
                    {
                        int number = Get_Instruction_Value(dgv1);
                        // Bit number n addresses word M(n / 16), bit n % 16: n = 35 is bit 3 of
                        // M2.
                        int index1 = number / 16;
                        int index2 = number % 16;

                        Monitored_param["M" + index1] = Monitored_param["M" + index1] | (1 << index2);
                    }; break;
                case "RSTB_M":
                    {
                        int number = Get_Instruction_Value(dgv1);
                        int index1 = number / 16;
                        int index2 = number % 16;

                        Monitored_param["M" + index1] = Monitored_param["M" + index1] & (~(1 << index2));
                    }; break;
                case "LDB_M":
                    {
                        int number = Get_Instruction_Value(dgv1);
                        int index1 = number / 16;
                        int index2 = number % 16;

                        // The word is shifted left so the chosen bit lands at bit 16, then shifted
                        // right by 16 and masked to that one bit.
                        number = (Monitored_param["M" + index1]) << (16 - index2);
                        Monitored_param["pp_stauts_flag_T"] = (number >> 16) & 1;
                    }; break;
                case "LDA":
                    {
                        int number = Get_Instruction_Value(dgv1);
                        Monitored_param["A"] = number;
                    }; break;
                case "SA":
                    {
                        // Copies A into the Monitored_param entry named by the column 2 text.
                        Monitored_param[dgv1.Rows[PP_Point].Cells[2].Value.ToString()] = Monitored_param["A"];
                    }; break;
                case "ADDC":
                case "ADD":
                    {
                        // ADDC and ADD behave the same. C is set when |A| exceeds 0xFFFF, but A
                        // keeps its full value; P, Z and N follow A's sign.
                        Monitored_param["A"] = Monitored_param["A"] + Get_Instruction_Value(dgv1);

                        if (Math.Abs(Monitored_param["A"]) > 0xFFFF)
                        {
                            Monitored_param["pp_stauts_flag_C"] = 1;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_C"] = 0;
                        }
                        if (Monitored_param["A"] > 0)
                        {
                            Monitored_param["pp_stauts_flag_P"] = 1;
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else if (Monitored_param["A"] == 0)
                        {
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_Z"] = 1;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 1;
                        }
                    }; break;
                case "SUB":
                    {
                        // Same flag rules as ADD, applied to A minus the operand.
                        Monitored_param["A"] = Monitored_param["A"] - Get_Instruction_Value(dgv1);

                        if (Math.Abs(Monitored_param["A"]) > 0xFFFF)
                        {
                            Monitored_param["pp_stauts_flag_C"] = 1;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_C"] = 0;
                        }
                        if (Monitored_param["A"] > 0)
                        {
                            Monitored_param["pp_stauts_flag_P"] = 1;
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else if (Monitored_param["A"] == 0)
                        {
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_Z"] = 1;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 1;
                        }
                    }; break;
                case "CMP":
                    {
                        // Z is set when the two are equal, P when A is greater than the operand
                        // and N when it is smaller; A is unchanged.
                        int number = Get_Instruction_Value(dgv1);

                        if (number == Monitored_param["A"])
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 1;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else if (Monitored_param["A"] > number)
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 1;
                            Monitored_param["pp_stauts_flag_N"] = 0;
                        }
                        else
                        {
                            Monitored_param["pp_stauts_flag_Z"] = 0;
                            Monitored_param["pp_stauts_flag_P"] = 0;
                            Monitored_param["pp_stauts_flag_N"] = 1;
                        }
                    }; break;
                case "FUN_G":
                    break;
                case "CANCEL":
                    {
                        // Only clears Pos_On_Run; this method does not read it.
                        Pos_On_Run = false;
                    }; break;
                case "JNC":
                    {
                        // Unlike JC and JZ, JNC and the conditional jumps after it take the
                        // operand from Get_Instruction_Value and accept no labels.
                        if (Monitored_param["pp_stauts_flag_C"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JNZ":
                    {
                        if (Monitored_param["pp_stauts_flag_Z"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "AND":
                    {
                        // (v << 2) >> 2 uses an arithmetic shift: values from 0 to 2^29 - 1 pass
                        // unchanged, while bits 31 and 30 become copies of bit 29. OR instead
                        // keeps only the low 14 bits of the operand.
                        Monitored_param["A"] = Monitored_param["A"] & ((Get_Instruction_Value(dgv1) << 2) >> 2);
                    }; break;
                case "OR":
                    {
                        Monitored_param["A"] = Monitored_param["A"] | (Get_Instruction_Value(dgv1) & 0x3fff);
                    }; break;
                case "JT":
                    {
                        if (Monitored_param["pp_stauts_flag_T"] == 1)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JNT":
                    {
                        if (Monitored_param["pp_stauts_flag_T"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JG":
                    {
                        // Jumps when P is set and Z is clear.
                        if (Monitored_param["pp_stauts_flag_P"] == 1 && Monitored_param["pp_stauts_flag_Z"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JGE":
                    {
                        // JGE jumps whenever N is clear, and JLE whenever P is clear, so both also
                        // jump on equality.
                        if (Monitored_param["pp_stauts_flag_N"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JL":
                    {
                        if (Monitored_param["pp_stauts_flag_N"] == 1 && Monitored_param["pp_stauts_flag_Z"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "JLE":
                    {
                        if (Monitored_param["pp_stauts_flag_P"] == 0)
                        {
                            pp_point_jump(dgv1, PP_Point, Get_Instruction_Value(dgv1));
                        }
                    }; break;
                case "LSL":
                    {
                        Monitored_param["A"] = Monitored_param["A"] << Get_Instruction_Value(dgv1);
                        // C is the integer quotient |A| / 65535, so it can exceed 1: A = 131072
                        // gives C = 2, which JC's test for 1 does not take.
                        Monitored_param["pp_stauts_flag_C"] = Math.Abs(Monitored_param["A"]) / 65535;
                    }; break;
                case "LSR":
                    {
                        Monitored_param["A"] = Monitored_param["A"] >> Get_Instruction_Value(dgv1);
                        Monitored_param["pp_stauts_flag_C"] = Math.Abs(Monitored_param["A"]) / 65535;
                    }; break;
                case "LD_IN"://///a 输入16个信号判断输入
                    {
                        int number = 0;

                        // Input i sets bit i of A.
                        for (int i = 0; i < 16; i++)
                        {
                            if (get_valid_signal(i))
                            {
                                number += (1 << i);
                            }
                        }
                        Monitored_param["A"] = number;
                    }; break;
                case "LD_OUT":
                    {
                        int number = 0;

                        // Mirrors LD_IN for the 16 output lamps: a lit output i sets bit i of A.
                        for (int i = 0; i < 16; i++)
                        {
                            if (OutB[i].Bool_On)
                            {
                                number += (1 << i);
                            }
                        }
                        Monitored_param["A"] = number;
                    }; break;
                case "SET_OUT":
                    {
                        // Only bits 0-3 of A are written back: A = 10 (binary 1010) lights outputs
                        // 1 and 3 and turns off outputs 0 and 2.
                        for (int i = 0; i < 4; i++)
                        {
                            if ((Monitored_param["A"] & (1 << i)) != 0)
                            {
                                OutB[i].light_on();
                            }
                            else
                            {
                                OutB[i].light_off();
                            }
                        }
                    }; break;
                case "FINISH":
                    {

                    }; break;
                case "TIMER0":
                case "TIMER1":
                case "TIMER2":
                case "TIMER3":
                case "TIMER4":
                case "TIMER5":
                    {
                        // The digit after "TIMER" picks the unit: timers 0-1 multiply by 1, 2-3 by
                        // 1000 and 4-5 by 60000, so TIMER3 with operand 5 sets Timer_Count to
                        // 5000.
                        int timer_no = int.Parse(instruction.Remove(0, 5));
                        int time_unit = (timer_no < 2) ? 1 : ((timer_no < 4) ? 1000 : 1000 * 60);

                        Timer_Count = Get_Instruction_Value(dgv1) * time_unit;

                        // Only the first interrupt timer whose INT, found through the timer's Tag,
                        // has INPUTNO equal to 100 plus this timer number is armed, and started if
                        // enabled.
                        for (int i = 0; i < 16; i++)
                        {
                            if (INTS["INT" + INTTimers[i].Tag].INPUTNO == 100 + timer_no)
                            {
                                INTS["INT" + INTTimers[i].Tag].One_Key = true;
                                if (INTS["INT" + INTTimers[i].Tag].Enable)
                                {
                                    INTTimers[i].Start();
                                }
                                break;
                            }
                        }
                    }; break;
            }
            // Clearing step_runb makes a single step stop after this row; a full run keeps going
            // through full_run.
            step_runb = false;
        }
        #endregion
    }
}
