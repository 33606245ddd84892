/*
 * Holds the debug simulator's state on the main form: debugger buttons, the motor window, the
 * status chart, IO lamps and keys, monitor grids, the program pointer, run flags, interrupt tables
 * and the call and loop stacks. Until SimulatorIni runs, INTTimers holds only nulls and INTS and
 * Monitored_param are empty. SimulatorIni fills all three and builds the hidden WAT_T countdown
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Basic_Forms_Controls;
using motor_control;

namespace PP_Program
{
    /// <summary>
    /// 调试模式(Debug)仿真器的状态
    /// </summary>
    public partial class PP_Main_Form : Form
    {
        //调试工具按钮
        private Button Run, Step_run, to_step, break_set, B_in_out_show;
        //电机模拟
        private virtual_motor vm;
        //仿真曲线
        private UI.StatusChart Graph;
        //输出灯，输入按键
        private Out_B[] OutB;
        private IN_B_Sed[] InB;
        //监视表
        private DataGridView dgv_monitored_param, dgv_monitored_param_add;
        /// <summary>
        /// Maps each monitored name to its integer value. SimulatorIni adds every key with the
        /// value 0.
        /// </summary>
        private Dictionary<string, int> Monitored_param = new Dictionary<string, int>();
        //程序指针，-1为未开始
        private int PP_Point = -1;
        private bool full_run = false, step_runb = false, stop = false, bool_input = false;
        private bool pos_stop = true;
        private bool timer_start = true;
        //-1按PB2，1绝对，0增量
        private int Abs_or_incremental = -1;
        private float fdel_pos, pos_decimals;
        private int Stak_pos, Stak_increase_time, Timer_Count, last_res;
        private long pulse_restore_coml;
        //IO键盘状态（按位）
        private int in_lock_status, in_onoff_status, out_onoff_status;
        private bool[] Start_Signal = new bool[16];
        private bool debug_start, Pos_On_Run;
        //中断
        private Dictionary<string, Interupt> INTS = new Dictionary<string, Interupt>();
        private Timer[] INTTimers = new Timer[16];
        /// <summary>
        /// These are integer stacks from data_structure.Stack, and Pop on an empty one throws, so
        /// check IsEmpty first.
        /// </summary>
        private data_structure.Stack INT_Level = new data_structure.Stack();
        private data_structure.Stack Call_Entrance = new data_structure.Stack();
        private data_structure.Stack DoLoopCount = new data_structure.Stack();
        private data_structure.Stack LoopEntrance = new data_structure.Stack();
        //WAT_T计时
        private Timer WatT_Timer = new Timer();
        private Panel elementHost1;
        private WatT_Control.UserControl2 userControl21;

        /// <summary>
        /// 仿真器初值：监视参数、中断及其定时器、WAT_T计时显示
        /// </summary>
        private void SimulatorIni()
        {
            // These are set through the indexer rather than Add, so calling SimulatorIni a second
            // time resets them to 0 instead of throwing on duplicate keys.
            foreach (string key in new string[] { "A", "POS", "POS_H", "POS_L", "SPD", "COM_SPD", "COM_PH", "COM_PL", "COM_POS",
                "pp_stauts_flag_C", "pp_stauts_flag_P", "pp_stauts_flag_Z", "pp_stauts_flag_N", "pp_stauts_flag_T" })
            {
                Monitored_param[key] = 0;
            }
            for (int i = 0; i < 16; i++)
            {
                // The loop covers all 16 interrupts, but only i below 8 creates an entry, giving
                // M0 to M7.
                if (i < 8)
                    Monitored_param["M" + i] = 0;
                INTS["INT" + i] = new Interupt();
                INTTimers[i] = new Timer();
                // Tag keeps the interrupt number. All sixteen timers share INT_Timer_Click, which
                // receives the ticking timer as sender.
                INTTimers[i].Tag = i;
                INTTimers[i].Tick += new EventHandler(this.INT_Timer_Click);
            }
            // Builds a hidden 220×50 panel on the form, with the UserControl2 countdown docked to
            // fill it.
            this.elementHost1 = new Panel();
            this.userControl21 = new WatT_Control.UserControl2();
            this.userControl21.Dock = DockStyle.Fill;
            this.elementHost1.Controls.Add(this.userControl21);
            this.elementHost1.Size = new Size(220, 50);
            this.elementHost1.Visible = false;
            this.Controls.Add(this.elementHost1);
        }
    }
}
