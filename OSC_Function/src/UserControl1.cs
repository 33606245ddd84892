/*
 * Configures a device over Modbus RTU on serialPort1 (channel selectors, sampling period,
 * recording depth, clear and stop), captures blocks of interleaved 16-bit registers on a
 * background thread into the shared list test, and splits them row by row into scaled per-channel
 * lists. Callers set ch1..ch4, run Divide to pack the enabled channels into compact indexes, then
 * call buildMessages and Start. Stop2 ends the capture and, once it has finished, builds the
 * screen window. thread2 draws live onto the control, while paint_function redraws the window
 * (Screen_X, SBuffer) into a bitmap that frame_timer shows in pictureBox1. Mouse handlers move
 * cursors, pan, shift offsets and box-zoom, and XML files save and reload channel data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using Transmition;
using WindowsFormsControlLibrary1;
using Null_param_del = Belvovan.Null_param_del;

namespace OSC_Function
{
    /// <summary>
    /// 带序号与坐标的委托（通道触发标记的新位置）
    /// </summary>
    public delegate void del_param_int(int index, float x, float y);

    /// <summary>
    /// OscOrRecorder 的取值：1 为记录仪（Form7 的 记录仪 Recorder）
    /// </summary>
    public enum OO_R
    {
        /// <summary>
        /// Only this value is ever tested. OscillographOrRecorder equal to 1 selects thread3's
        /// depth-bounded capture, the averaging filter for code 5 and the trigger marker. Any other
        /// value runs thread1 and its open-ended loop.
        /// </summary>
        OSCILLOHGRAPH = 1
    }

    /// <summary>
    /// Oscilloscope and recorder control. It talks Modbus RTU over serialPort1, keeps per-channel
    /// sample lists and draws traces, I/O bit lines, cursors and zoom.
    /// </summary>
    public class UserControl1 : UserControl
    {
        /// <summary>
        /// Sample lists for ch1 to ch4, in that fixed order. Divide places the enabled ones into
        /// DBuffer, so samples added through DBuffer land here. Stop2 and the box-zoom range checks
        /// read their counts directly rather than through DBuffer.
        /// </summary>
        ArrayList VideoBuffer1 = new ArrayList();
        ArrayList VideoBuffer2 = new ArrayList();
        ArrayList VideoBuffer3 = new ArrayList();
        ArrayList VideoBuffer4 = new ArrayList();
        /// <summary>
        /// Raw capture list. The capture threads append one entry per register, normally a short.
        /// When a reply's function code does not match, a marker string is appended for each
        /// register of that block. Start makes test1 refer to this same list.
        /// </summary>
        ArrayList test = new ArrayList();
        ArrayList test1 = new ArrayList();
        /// <summary>
        /// Child nodes handled by each reader thread in ReadBuffer. A channel with 450 samples is
        /// read by three threads, the last one taking the remaining 50 nodes.
        /// </summary>
        private const int xmlsegmentLen = 200;
        /// <summary>
        /// The four channel objects are read by many methods without a null test. All four must
        /// therefore be assigned through CH1..CH4 before Divide, Start or any drawing, even when a
        /// channel stays off.
        /// </summary>
        private CH ch1;
        private CH ch2;
        private CH ch3;
        private CH ch4;

        /// <summary>
        /// All_CH keeps the object captured by the last Divide or Divide_CH_Struct, so a
        /// replacement channel object takes effect only after one of those runs again.
        /// </summary>
        public CH CH1
        {
            get { return ch1; }
            set { this.ch1 = value; }
        }

        public CH CH2
        {
            get { return ch2; }
            set { this.ch2 = value; }
        }

        public CH CH3
        {
            get { return ch3; }
            set { this.ch3 = value; }
        }

        public CH CH4
        {
            get { return ch4; }
            set { this.ch4 = value; }
        }

        /// <summary>
        /// Last value handled for each compact channel, indexed like DBuffer. It is the start point
        /// of that channel's next live segment. For bit channels (codes 20 and 21) it holds the
        /// previous raw word rather than a scaled value.
        /// </summary>
        private float[] Last_Y_Value;

        /// <summary>
        /// Maps each compact index to its channel settings. It is filled in ch1..ch4 order by
        /// Divide and Divide_CH_Struct, and the same keys index DBuffer, SBuffer and filter_buffer.
        /// </summary>
        private Dictionary<int, CH> All_CH;

        /// <summary>
        /// Raw word from the most recent channel coded 1, 3 or 17. It becomes the low 16 bits when
        /// a channel coded 2, 4 or 19 is combined into a 32-bit value.
        /// </summary>
        private ushort Value_Flash;

        /// <summary>
        /// Graphics for the control's own surface, replaced by each drawLine call. thread2 draws
        /// the live sweep with it, and the pan handler clears it.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Block reply buffer. thread1 and thread3 size it to 5 + 2 * transmit_register before
        /// their loops start: 45 bytes for 20 registers, 41 for 18.
        /// </summary>
        private byte[] response;

        /// <summary>
        /// Block read request. thread1 builds it once for register 6121, while thread3 rebuilds it
        /// before every block from Cstart.
        /// </summary>
        private byte[] message = new byte[8];

        /// <summary>
        /// Read request for the single register at 2700, built by buildMessages. Both capture
        /// threads send it to poll the ready bit before reading data.
        /// </summary>
        private byte[] ReadyMessage = new byte[8];

        /// <summary>
        /// Seven bytes: address, function, byte count, one 16-bit value and two CRC bytes. This is
        /// the exact reply length for ReadyMessage, which asks for one register.
        /// </summary>
        private byte[] ReadyResponse = new byte[4 + 2 + 1];

        /// <summary>
        /// Eight bytes matches the reply a device returns for both a single-register write and a
        /// multiple-register write, so it fits either form of ClearMessage.
        /// </summary>
        private byte[] ClearResponse = new byte[8];

        /// <summary>
        /// Built by buildMessages as 8 or 11 bytes, depending on Ver_pa2. read() sends it at the
        /// start of each thread3 capture, so buildMessages must run before Start.
        /// </summary>
        private byte[] ClearMessage;

        /// <summary>
        /// Stop command frame, built alongside ClearMessage by buildMessages and sent by ClStop.
        /// </summary>
        private byte[] ClStopMe;

        /// <summary>
        /// Reply buffer for ClStop. It has eight bytes for the same reason as ClearResponse.
        /// </summary>
        private byte[] ClStopRe = new byte[8];

        /// <summary>
        /// Scale factors indexed by channel code minus one. YUnitCount reads entries 0 to 15, and
        /// the UNIT setter replaces the whole array.
        /// </summary>
        private float[] unit = new float[17];

        private float[] Unit = new float[16];

        /// <summary>
        /// Number of blocks read so far in the current thread3 capture. It is compared with Cldeep
        /// after every block and returned to 0 when the depth is reached.
        /// </summary>
        private int CC;

        /// <summary>
        /// Recording depth in registers, stored by deepAcount and used by thread3 to decide when to
        /// stop. Example: 990 with 18-register blocks ends after 55 blocks, since 55 * 18 = 990.
        /// </summary>
        private int Cldeep;

        /// <summary>
        /// 端口名
        /// </summary>
        private string portName;

        /// <summary>
        /// Sample count of the displayed data, set by Stop2 from the last enabled channel. The
        /// screen window, the pan limits and MultipleExchange's cap on the point count all stay
        /// within it.
        /// </summary>
        private int maxValue;

        /// <summary>
        /// 异常信息
        /// </summary>
        private string modbusStatus ;
        /// <summary>
        /// 端口波特率
        /// </summary>
        private int baudRate;
        /// <summary>
        /// 倍数值
        /// </summary>
        private int multipleX =3;

        /// <summary>
        /// 录波还是记录仪标识
        /// </summary>
        private int OscillographOrRecorder = 1;

        /// <summary>
        /// Absolute sample index picked by the last mouse-down that matched a point, that is
        /// screen_left_index plus the matched screen point.
        /// </summary>
        private int mx = 0;

        /// <summary>
        /// Zoom factor applied both to the point spacing in MultipleExchange and to the vertical
        /// scale in paint_function and search. It starts at 1, and the box zoom in
        /// pictureBox1_MouseUp updates it.
        /// </summary>
        private int multiple = 1;

        /// <summary>
        /// Capture thread: thread3 in oscillograph mode, thread1 otherwise. Stop2 aborts it when it
        /// is still running.
        /// </summary>
        private Thread t1;

        /// <summary>
        /// Live drawing thread, created only when pre_trigger is at least 0. Stop2 aborts it, since
        /// thread2 never returns by itself.
        /// </summary>
        private Thread t2;

        /// <summary>
        /// Number of blocks thread2 has already taken from test1. Block n covers entries n *
        /// transmit_register onward, so 3 blocks of 20 means the next read starts at entry 60.
        /// </summary>
        private int buffer_count;

        private ProgressBarRunning PBRun;

        /// <summary>
        /// Callback invoked by the XML merge thread once loading has finished. LoadProgress must
        /// set it first, because calling a null delegate throws.
        /// </summary>
        private ProgressBarFinish PBFinish;

        /// <summary>
        /// Maps each compact index to its sample list. The values are the VideoBuffer lists
        /// themselves, so Divide neither copies nor clears data.
        /// </summary>
        private Dictionary<int, ArrayList> DBuffer;

        /// <summary>
        /// Maps each compact index to the moving-average window for that channel. The windows are
        /// the ch1_filter..ch4_filter lists.
        /// </summary>
        private Dictionary<int, ArrayList> filter_buffer;

        /// <summary>
        /// Maps each compact index to the screen list for that channel. Divide_SBuffer rebuilds it
        /// whenever MultipleExchange creates new screen lists.
        /// </summary>
        private Dictionary<int, ArrayList> SBuffer;

        /// <summary>
        /// Moving-average windows for ch1 to ch4. BufferClear empties them; otherwise they keep
        /// their values from one capture to the next.
        /// </summary>
        private ArrayList ch1_filter = new ArrayList();
        private ArrayList ch2_filter = new ArrayList();
        private ArrayList ch3_filter = new ArrayList();
        private ArrayList ch4_filter = new ArrayList();

        /// <summary>
        /// Number of columns in one live sweep, set by XMoveStandard from multipleX. thread2
        /// restarts at column 0 once xb reaches it.
        /// </summary>
        private float xStandard;

        /// <summary>
        /// Current live sweep column. thread2 advances it, and Stop2 resets it to 0.
        /// </summary>
        private float xb;

        /// <summary>
        /// Pixel x of each screen point. Its length is the number of samples shown, and each
        /// SBuffer list holds one value per entry.
        /// </summary>
        private float[] Screen_X;

        /// <summary>
        /// Screen lists for ch1 (this one), ch2, ch3 and ch4. The mouse-down and box-zoom code read
        /// them by fixed channel, while the drawing and copy code reach them through SBuffer by
        /// compact index.
        /// </summary>
        private ArrayList Screen_Buffer;
        private ArrayList Screen_Buffer1;
        private ArrayList Screen_Buffer2;
        private ArrayList Screen_Buffer3;

        /// <summary>
        /// Pixels per column for each multipleX level. Ystretch, set next to it in the constructor,
        /// gives pixels per value unit for each MULRIPLE_Y level.
        /// </summary>
        private float[] Xstretch;

        private float[] Ystretch;

        /// <summary>
        /// Result of the last mouse-down search: 1 when a screen point was matched, 0 otherwise. It
        /// is exposed as CANFIND.
        /// </summary>
        private int CanFind;

        /// <summary>
        /// Register address of the next block in thread3. It grows by transmit_register after each
        /// good block, so the third block of 20 starts at 6161.
        /// </summary>
        private int Cstart = 6121;

        /// <summary>
        /// Segment endpoints written by XAndY, XAndY2 and the bit-line code just before each
        /// DrawLine. thread2 and paint_function both use these two fields.
        /// </summary>
        private PointF p = new PointF();

        private PointF p1 = new PointF();

        /// <summary>
        /// Extra widening factor for the point count. It starts at 1, which leaves point counts and
        /// x positions unchanged.
        /// </summary>
        private int over_view_multiply = 1;

        /// <summary>
        /// DBuffer position of the sample at the raw trigger position. It is set while DBuffer is
        /// rebuilt around the trigger after a negative pre_trigger capture.
        /// </summary>
        private int Dbuffer_trigger_index;

        /// <summary>
        /// Screen point of that trigger sample in the current window. copy_param_to_screen_buffer
        /// sets it, and paint_function compares it with its loop index to place the marker.
        /// </summary>
        private int Next_trigger_index;

        /// <summary>
        /// Last drag position in control coordinates. The pan handler treats (0,0) as meaning no
        /// drag has started.
        /// </summary>
        private Point mouse_start;

        public bool test_bool = false;

        /// <summary>
        /// Rebuilds the screen geometry after a zoom or width change. It counts points from the
        /// width, multipleX and multiple, creates four empty screen lists and fills Screen_X with
        /// pixel positions. Callers such as stop_del and reset_screen_display_number_index then
        /// fill the lists.
        /// </summary>
        public void MultipleExchange()
        {
            // Point count before multiple is applied. Each width factor below is the inverse of
            // the matching Xstretch entry.
            int xStretch = 0;
            switch (multipleX)
            {
				case 0:
                // Each multipleX level pairs with the Xstretch entry at the same index. Example:
                // width 800 and multipleX 6 give 16 points 50 px apart.
                xStretch = this.Size.Width * 50;
                break;
            case 1:
                xStretch = this.Size.Width * 10;
                break;
            case 2:
                xStretch = this.Size.Width * 5;
                break;
            case 3:
                xStretch = this.Size.Width;
                break;
            case 4:
                xStretch = this.Size.Width / 5;
                break;
            case 5:
                xStretch = this.Size.Width / 10;
                break;

				case 6:
	            xStretch = this.Size.Width / 50;
                break;
            }
            // point_step is the pixel step between screen points. The point count times the step is
            // about the control width. Example: width 800 with multipleX 3 gives 800 points 1 px
            // apart. Multiple 2 gives 400 points 2 px apart, and -2 gives 1600 points 0.5 px
            // apart.
            float point_step = 0;
            if (multiple > 0)
            {
                // Integer division. Width 800 at multipleX 3 with multiple 3 gives 266 points 3 px
                // apart, with the last one at x = 795.
                xStretch = xStretch / multiple;
                point_step = Xstretch[multipleX] * multiple;
            }
            else
            {
                // Multiple 0 takes this branch and leaves zero screen points.
                xStretch = xStretch * (-multiple);
                // Example: multipleX 3 and multiple -4 give 3200 points 0.25 px apart.
                point_step = Xstretch[multipleX] / (-multiple);
            }

            // Widens the point count only. Paint divides X by the same factor so the extra points
            // still fit the width.
            xStretch *= over_view_multiply;
            Screen_Buffer = new ArrayList();
            Screen_Buffer1 = new ArrayList();
            Screen_Buffer2 = new ArrayList();
            Screen_Buffer3 = new ArrayList();
            // SBuffer must be rebuilt after the screen lists are replaced. Otherwise it keeps
            // pointing at the old lists.
            Divide_SBuffer();
            // The screen never asks for more points than the buffer holds. Example: 300 samples
            // give 300 points.
            if (maxValue < xStretch)
                Screen_X = new float[maxValue];
            else
                Screen_X = new float[xStretch];
            // The first point is at x = 0, so the left screen edge always shows the sample at
            // screen_left_index.
            for (int i = 0; i < Screen_X.Length; i++)
            {
                Screen_X[i] = i * point_step;
            }
        }

        /// <summary>
        /// 按当前屏幕点数重新计算显示的左右索引
        /// </summary>
        public void reset_screen_display_number_index()
        {
            // Resizes the window about its centre to match Screen_X. Example: window 100..199 with
            // 200 points becomes 50..249, and 0..799 with 400 points becomes 200..599.
            int half;
            // Grow case: the window holds fewer samples than the screen now has points.
            if (screen_right_index - screen_left_index + 1 < Screen_X.Length)
            {
                // Integer halving leaves an odd difference one sample short. A window of 100
                // samples with 201 points gives half 50, so it becomes 50..249. Only the left
                // index feeds the copy below.
                half = (Screen_X.Length - (screen_right_index - screen_left_index + 1)) / 2;
                screen_left_index -= half;
                screen_right_index += half;
                // Growing past the end pins the window to the last sample.
                if (screen_right_index >= maxValue - 1)
                {
                    screen_right_index = maxValue - 1;
                    // With fewer samples than points this start goes negative, and the clamp
                    // further down moves it to 0.
                    screen_left_index = maxValue - Screen_X.Length;
                }
            }
            // Shrink case: the window holds more samples than the screen now has points.
            if (screen_right_index - screen_left_index + 1 > Screen_X.Length)
            {
                half = (screen_right_index - screen_left_index + 1 - Screen_X.Length) / 2;
                screen_left_index += half;
                screen_right_index -= half;
                if (screen_left_index <= 0)
                {
                    screen_right_index = screen_left_index + Screen_X.Length;
                    // Crossing zero while shrinking restarts the window at sample 0.
                    screen_left_index = 0;
                }
            }
            // Final guard for any negative start. Example: left -30 with 400 points becomes
            // 0..399.
            if (screen_left_index < 0)
            {
                screen_left_index = 0;
                screen_right_index = Screen_X.Length - 1;
            }
            // Only the left index drives the copy. The right index is bookkeeping used by the pan
            // limits.
            copy_param_to_screen_buffer(screen_left_index);
        }

        /// <summary>
        /// 从数据缓存复制到屏幕缓存
        /// </summary>
        /// <param name="start_index">起始索引</param>
        public void copy_param_to_screen_buffer(int start_index)
        {
            // Appends to SBuffer without clearing, so callers must hand in empty lists. An
            // exception stops copying and leaves lists partly filled.
            try
            {
                // DBuffer and SBuffer share compact keys, so each plotted channel j has its screen
                // list in SBuffer[j].
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    // Channels coded 1, 3 or 19 have no screen data of their own.
                    if (All_CH[j].CH_SPECIAL == 1 || All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 19)
                        continue;
                    // Copies Screen_X.Length samples starting at start_index. start_index plus
                    // that length must not pass the channel's count.
                    for (int i = 0; i < Screen_X.Length; i++)
                    {
                        // An empty channel gets no screen entries, while the trigger check below
                        // still runs for it.
                        if (DBuffer[j].Count != 0)
                            SBuffer[j].Add(float.Parse(DBuffer[j][start_index + i].ToString()));
                        // Records the screen column of the trigger sample for the marker.
                        if (start_index + i == Dbuffer_trigger_index && OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
                            Next_trigger_index = i;
                    }
                }
            }
            catch { }
        }

        public int MultipleX
        {
            get { return multipleX; }
            // XMoveStandard and MultipleExchange read this value. Setting it alone recomputes
            // neither.
            set { this.multipleX = value; }
        }

        /// <summary>
        /// 波特率设置
        /// </summary>
        public int BaudRate
        {
            // Used when a retry loop reopens the port through Open. It has no effect on a port
            // that is already open.
            set{this.baudRate=value;}
        }

        /// <summary>
        /// 异常信息
        /// </summary>
        public string ModbusStayus
        {
            // Holds the last status or error text. The command methods overwrite it on failures
            // and append to it on success.
            get{return this.modbusStatus;}
        }

        /// <summary>
        /// 寄存器数量
        /// </summary>
        public int cc
        {
            // Exposes CC, the thread3 block counter. Setting it changes the count the depth check
            // starts from.
            get { return CC; }
            set { this.CC = value; }
        }

        #region 参数

        /// <summary>
        /// Registers per block read, set by Divide to 18 for three channels and 20 otherwise. The
        /// block request, the reply size and thread2's stride all use it.
        /// </summary>
        private ushort transmit_register;
        

        /// <summary>
        /// State of the fixed-point filter in 16.16 form. It is kept across calls and across
        /// captures.
        /// </summary>
        private int filter_var;

        /// <summary>
        /// Filter gain in 1/65536 units, applied twice per step.
        /// </summary>
        private int filtering_coefficient;
        /// <summary>
        /// Window length for the moving average. The window fills one sample at a time before it
        /// starts to slide.
        /// </summary>
        private int filter_range;

        /// <summary>
        /// Colours read at each drawLine and paint_function call, so a change shows at the next
        /// redraw.
        /// </summary>
        private Color back_ground_color;
        private Color grid_color;

        /// <summary>
        /// Device version, compared with 7050 in buildMessages to pick the form of the clear and
        /// stop frames.
        /// </summary>
        private int Ver_pa2;

        #endregion

        #region 属性

        /// <summary>
        /// 辅助函数中的y轴本身的单倍数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="Show_Value"></param>
        private void YUnitCount(int index, ref float Show_Value)
        {
            // index is the channel's CH_SPECIAL code. Code N scales by unit[N-1], and codes 9 and
            // 10 also divide by 4. Example: unit[8] = 0.5 and raw 400 under code 9 give 50. Codes
            // 11, 17 and any other value leave the value unchanged.
            switch (index)
            {
                case 1:
                    Show_Value = Show_Value * unit[0]; break;
                case 2:
                    Show_Value = Show_Value * unit[1]; break;
                case 3:
                    Show_Value = Show_Value * unit[2]; break;
                case 4:
                    Show_Value = Show_Value * unit[3]; break;
                case 5:
                    Show_Value = Show_Value * unit[4]; break;
                case 6://滤波
                    // Only mode 0 runs the fixed-point filter. Mode 1 and any other value just
                    // scale by unit[5].
                    if (OscillographOrRecorder == 0)
                    {
                        // The filter returns a 16.16 value, so shifting right 16 gives back the
                        // integer part before scaling. Any fraction in Show_Value is dropped by
                        // the int cast.
                        Show_Value = filter_proc_const_macro((int)Show_Value) >> 16;
                        Show_Value = Show_Value * unit[5];
                    }
                    else
                        Show_Value = Show_Value * unit[5];

                    break;
                case 7:
                    Show_Value = Show_Value * unit[6]; break;
                case 8:
                    Show_Value = Show_Value * unit[7]; break;
                case 9:
                    Show_Value = Show_Value * unit[8] / 4f; break;
                case 10:
                    Show_Value = Show_Value * unit[9] / 4f; break;
                case 11:
                    break;

                case 12:
                    Show_Value = Show_Value * unit[11]; break;
                case 13:
                    Show_Value = Show_Value * unit[12]; break;
                case 14:
                    Show_Value = Show_Value * unit[13]; break;
                case 15:
                    Show_Value = Show_Value * unit[14]; break;
                case 16:
                    Show_Value = Show_Value * unit[15]; break;

                case 17:
                    break;
            }

        }

        /// <summary>
        /// 倍数 (- or +)
        /// </summary>
        public int MX
        {
            get { return mx; }
        }

        /// <summary>
        /// 设置的倍数大小
        /// </summary>
        public int Multiple
        {
            get { return multiple; }
            // Positive values zoom in by that factor and negative values zoom out by their size.
            set { this.multiple = value; }
        }

        /// <summary>
        /// 录波还是记录仪标识
        /// </summary>
        public int OscOrRecorder
        {
            // Read by Start, the filters, Stop2 and the trigger code, so it must be set before
            // Start.
            set { OscillographOrRecorder = value; }
        }

        /// <summary>
        /// 判断是否找到了对应的数
        /// </summary>
        public int CANFIND
        {
            get { return CanFind; }
        }

        /// <summary>
        /// 通道的单倍数
        /// </summary>
        public float[] UNIT
        {
            // The array is used as given. It needs at least 16 entries, because YUnitCount reads
            // up to unit[15].
            set { unit = value; }
        }

        /// <summary>
        /// 显示在前的个数
        /// </summary>
        public int Pre_Trigger
        {
            // The sign picks the path. 0 or more draws live with thread2. A negative value
            // rebuilds DBuffer after capture, with its magnitude as the number of rows kept before
            // the trigger.
            set{
                pre_trigger = value;
            }
        }
        /// <summary>
        /// 开始按钮的点击事件
        /// </summary>
        public Null_param_del start_button_click
        {
            // thread3 invokes this at the end of each capture, on the capture thread, so the
            // handler must move any UI work to the UI thread.
            set
            {
                this.Start_button_click = value;
            }
        }

        public int Filtering_Coefficient
        {
            // Gain used by filter_proc_const_macro. 32768 doubles to 65536 and moves the state the
            // whole integer gap in one step, while 16384 moves it half way.
            set { filtering_coefficient = value; }
        }

        public int Filter_Range
        {
            // Window length for filter_proc_as_average_number. Once that many samples are held,
            // each new one replaces the oldest.
            set { filter_range = value; }
        }

        public Color Background_color
        {
            set { back_ground_color = value; }
        }

        public Color Grid_color
        {
            set { grid_color = value; }
        }

        public int Ver
        {
            // Must be set before buildMessages. Below 7050 the clear and stop frames are the short
            // 8-byte form.
            set { Ver_pa2 = value; }
        }


        public bool Enable_Picture
        {
            // Hiding pictureBox1 also removes the plot's mouse handling, since all mouse events
            // are wired to it.
            set { this.pictureBox1.Visible = value; }
        }
        
        /// <summary>
        /// First sample shown; screen_right_index below is the last. Both are absolute DBuffer
        /// indexes.
        /// </summary>
        private int screen_left_index;

        private int screen_right_index;
        
        /// <summary>
        /// Setting an index does not refresh the screen lists. copy_param_to_screen_buffer or
        /// reset_screen_display_number_index refills them.
        /// </summary>
        public int Screen_Left_Index
        {
            get { return screen_left_index; }
            set { screen_left_index = value; }

        }

        public int Screen_Right_Index
        {
            get { return screen_right_index; }
            set { screen_right_index = value; }

        }

        #endregion



        #region In_out灯的颜色
        /// <summary>
        /// IN闪动颜色－低
        /// </summary>
        private Color in_low_colour = Color.Yellow;
        /// <summary>
        /// IN闪动颜色－高
        /// </summary>
        private Color in_high_colour = Color.Red;
        /// <summary>
        /// OUT闪动颜色－低
        /// </summary>
        private Color out_low_colour = Color.Yellow;
        /// <summary>
        /// OUT闪动颜色－高
        /// </summary>
        private Color out_high_colour = Color.Red;
        /// <summary>
        /// Both start at 0 and seed the two bit masks in the constructor.
        /// </summary>
        private int OUT_FLAG;//out_flag
        private int IN_FLAG;//in_flag
        /// <summary>
        /// Input rows lie 15 px apart from 15 to 240, and output rows from 255 to 480. Labels sit 6
        /// px above each baseline.
        /// </summary>
        private int[] in_start = new int[] { 15, 30, 45, 60, 75, 90, 105, 120, 135, 150, 165, 180, 195, 210, 225, 240 };
        private int[] out_start = new int[] { 255, 270, 285, 300, 315, 330, 345, 360, 375, 390, 405, 420, 435, 450, 465, 480 };
        /// <summary>
        /// Selects which of the 16 input bits get a line. Clicking labelIN n toggles bit n.
        /// Out_Bit_Flag does the same for the outputs through labelOUT n.
        /// </summary>
        private BitArray In_Bit_Flag;
        private BitArray Out_Bit_Flag;
        /// <summary>
        /// Keyed by bit-channel code, so drawing code can look up the mask from CH_SPECIAL. It
        /// holds the same BitArray objects that clicks change.
        /// </summary>
        private Dictionary<int, BitArray> Dic_In_Out_Bit = new Dictionary<int, BitArray>();

        /// <summary>
        /// The low and high colours are chosen by a bit's new state whenever thread2 or
        /// paint_function draws a bit line.
        /// </summary>
        public Color In_Low_Color
        {
            set { in_low_colour = value; }
        }

        public Color In_High_Color
        {
            set { in_high_colour = value; }
        }

        public Color Out_Low_Color
        {
            set { out_low_colour = value; }
        }

        public Color Out_High_Color
        {
            set { out_high_colour = value; }
        }
        #endregion

        #region 显示网格线
        /// <summary>
        /// 是否显示网格线
        /// </summary>
        private bool net_visible=true;

        /// <summary>
        /// Read on every grid draw. False leaves only the background colour.
        /// </summary>
        public bool Net_Visible
        {
            set { net_visible = value; }
        }
        #endregion
        /// <summary>
        /// 游标操控属性
        /// </summary>
        private int lock_num;//压下控件的锁
        private int a_or_b=0;//操控AB
        /// <summary>
        /// A.X minus B.X in pixels. With the designer positions 470 and 530 it is -60.
        /// </summary>
        private int AB_interval;//X轴AB间间距
        /// <summary>
        /// Screen point index the X cursors snap to when fewer than 800 points are shown.
        /// </summary>
        private int screen_x_find_index;//压下点X轴的所在特征种子点
        /// <summary>
        /// A.Y minus B.Y. With the designer positions 218 and 377 it is -159.
        /// </summary>
        private int ABY_interval;//Y轴AB间间距

        /// <summary>
        /// 游标属性
        /// </summary>
        public bool X_vernier_scale_visible
        {
            set
            {
                X_Vernier_Scale_A.Visible = value;
                X_Vernier_Scale_B.Visible = value;
            }
        }
        public bool Y_vernier_scale_visible
        {
            set
            {
                Y_Vernier_Scale_A.Visible = value;
                Y_Vernier_Scale_B.Visible = value;
            }
        }
        public Color A_vernier_scale_color
        {
            set
            {
                Y_Vernier_Scale_A.BackColor = value;
                X_Vernier_Scale_A.BackColor = value;
            }
        }
        public Color B_vernier_scale_color
        {
            set
            {
                Y_Vernier_Scale_B.BackColor = value;
                X_Vernier_Scale_B.BackColor = value;
            }
        }
        public int AorB
        {
            get { return a_or_b; }
            set { a_or_b = value; }
        }

        
        

        #region 矩形放大成员
        /// <summary>
        /// Y of the last non-rectangle mouse-down on the plot, exposed as Mouse_Y.
        /// </summary>
        private int y_location;

        /// <summary>
        /// 鼠标的高度
        /// </summary>
        public int Mouse_Y
        {
            get { return y_location; }
        }

     


        /// <summary>
        /// When true, the left button draws a zoom box instead of picking values and panning.
        /// </summary>
        private bool enable_rectangle=false;
        public bool Enable_Rectangle
        {
            set
            {
                // Turning rectangle mode off also hides the error label.
                if (!value)
                    error_lab.Visible = value;
                enable_rectangle = value;
            }
        }
        /// <summary>
        /// True from mouse-down until mouse-up. paint_function draws the box only while it is set.
        /// </summary>
        private bool check_mouse_down = false;
        /// <summary>
        /// Bitmap under construction in paint_function. It is handed to next_frame when drawing
        /// ends.
        /// </summary>
        private Bitmap Bmp;
        /// <summary>
        /// The frame paint_function drew last, shown at the next tick of frame_timer.
        /// </summary>
        private Bitmap next_frame;
        /// <summary>
        /// Presents finished frames to pictureBox1 on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer frame_timer;
        /// <summary>
        /// First box corner, taken at mouse-down. last_mouse_point below follows the mouse and
        /// becomes the second corner.
        /// </summary>
        private Point Front_mouse_point = new Point();
        private Point last_mouse_point = new Point();
        /// <summary>
        /// paint_function does nothing until this is true, so no frame reaches pictureBox1 before
        /// then.
        /// </summary>
        private bool start_paint = false;
        public bool Start_pain
        {
            set { start_paint = value; }
        }
        #endregion
        /// <summary>
        /// 主窗口的接口
        /// </summary>
        private Null_param_del mouse_up_from7;
        private Null_param_del mouse_move_from7;
        /// <summary>
        /// Called at the end of every non-rectangle mouse-down, after CH_RETURN_VALUE, mx and
        /// CanFind are updated, so the handler can read them. It must be assigned before the first
        /// click.
        /// </summary>
        private Null_param_del mouse_down_from7;
        /// <summary>
        /// Called after a successful box zoom has moved the traces into place.
        /// </summary>
        private Null_param_del YchangeCount;
        
        public Null_param_del Mouse_Up_F
        {
            set { this.mouse_up_from7 = value; }
        }

        public Null_param_del Mouse_Move_F
        {
            set { this.mouse_move_from7 = value; }
        }

        public Null_param_del Mouse_Down_F
        {
            set { this.mouse_down_from7 = value; }
        }

        public Null_param_del YCHCount
        {
            set { this.YchangeCount=value; }
        }
        

        /// <summary>
        /// 电机地址
        /// </summary>
        private byte address;
        /// <summary>
        /// Embedded in every frame built afterwards. ReadyMessage, ClearMessage and ClStopMe keep
        /// the old address until buildMessages runs again.
        /// </summary>
        public byte Address
        {
            set { address = value; }
        }

        #region

        /// <summary>
        /// 控件构造函数
        /// </summary>
        public  UserControl1()
        {
            InitializeComponent();
            // Setting pictureBox1.Image repaints the box, whose Paint draws the next frame, so the
            // plot keeps redrawing; the timer paces that loop so the other controls get painted too.
            frame_timer = new System.Windows.Forms.Timer(this.components);
            // 40 ms allows at most 25 new frames per second.
            frame_timer.Interval = 40;
            frame_timer.Tick += new EventHandler(this.frame_timer_Tick);
            frame_timer.Start();
            // IN_FLAG and OUT_FLAG start at 0, so all 32 bits are off. This sets every I/O label
            // grey after the designer's white, and no bit line is drawn until clicked.
            In_Bit_Flag = new BitArray(new int[] {IN_FLAG});
            Out_Bit_Flag = new BitArray(new int[] {OUT_FLAG});
            // Keys 20 and 21 match the input and output bit-channel codes, so
            // Dic_In_Out_Bit[CH_SPECIAL] gives the mask.
            Dic_In_Out_Bit[20] = In_Bit_Flag;
            Dic_In_Out_Bit[21] = Out_Bit_Flag;
            labelIN0.BackColor = In_Bit_Flag[0] == true ? Color.White : Color.Gray;
            labelIN1.BackColor = In_Bit_Flag[1] == true ? Color.White : Color.Gray;
            labelIN2.BackColor = In_Bit_Flag[2] == true ? Color.White : Color.Gray;
            labelIN3.BackColor = In_Bit_Flag[3] == true ? Color.White : Color.Gray;
            labelIN4.BackColor = In_Bit_Flag[4] == true ? Color.White : Color.Gray;
            labelIN5.BackColor = In_Bit_Flag[5] == true ? Color.White : Color.Gray;
            labelIN6.BackColor = In_Bit_Flag[6] == true ? Color.White : Color.Gray;
            labelIN7.BackColor = In_Bit_Flag[7] == true ? Color.White : Color.Gray;
            labelIN8.BackColor = In_Bit_Flag[8] == true ? Color.White : Color.Gray;
            labelIN9.BackColor = In_Bit_Flag[9] == true ? Color.White : Color.Gray;
            labelIN10.BackColor = In_Bit_Flag[10] == true ? Color.White : Color.Gray;
            labelIN11.BackColor = In_Bit_Flag[11] == true ? Color.White : Color.Gray;
            labelIN12.BackColor = In_Bit_Flag[12] == true ? Color.White : Color.Gray;
            labelIN13.BackColor = In_Bit_Flag[13] == true ? Color.White : Color.Gray;
            labelIN14.BackColor = In_Bit_Flag[14] == true ? Color.White : Color.Gray;
            labelIN15.BackColor = In_Bit_Flag[15] == true ? Color.White : Color.Gray;
            labelOUT0.BackColor = Out_Bit_Flag[0] == true ? Color.White : Color.Gray;
            labelOUT1.BackColor = Out_Bit_Flag[1] == true ? Color.White : Color.Gray;
            labelOUT2.BackColor = Out_Bit_Flag[2] == true ? Color.White : Color.Gray;
            labelOUT3.BackColor = Out_Bit_Flag[3] == true ? Color.White : Color.Gray;
            labelOUT4.BackColor = Out_Bit_Flag[4] == true ? Color.White : Color.Gray;
            labelOUT5.BackColor = Out_Bit_Flag[5] == true ? Color.White : Color.Gray;
            labelOUT6.BackColor = Out_Bit_Flag[6] == true ? Color.White : Color.Gray;
            labelOUT7.BackColor = Out_Bit_Flag[7] == true ? Color.White : Color.Gray;
            labelOUT8.BackColor = Out_Bit_Flag[8] == true ? Color.White : Color.Gray;
            labelOUT9.BackColor = Out_Bit_Flag[9] == true ? Color.White : Color.Gray;
            labelOUT10.BackColor = Out_Bit_Flag[10] == true ? Color.White : Color.Gray;
            labelOUT11.BackColor = Out_Bit_Flag[11] == true ? Color.White : Color.Gray;
            labelOUT12.BackColor = Out_Bit_Flag[12] == true ? Color.White : Color.Gray;
            labelOUT13.BackColor = Out_Bit_Flag[13] == true ? Color.White : Color.Gray;
            labelOUT14.BackColor = Out_Bit_Flag[14] == true ? Color.White : Color.Gray;
            labelOUT15.BackColor = Out_Bit_Flag[15] == true ? Color.White : Color.Gray;
            // Xstretch is indexed by multipleX (0 to 6) and Ystretch by MULRIPLE_Y (0 to 9).
            Xstretch = new[] { 0.02f, 0.1f, 0.2f, 1.0f, 5.0f, 10.0f ,50};
            Ystretch = new[] { 0.002f, 0.005f, 0.01f, 0.02f, 0.1f, 0.2f, 1.0f, 5.0f, 10.0f ,50};
            labelIN0.Location = new Point(18, in_start[0] - 6);
            labelIN1.Location = new Point(18, in_start[1] - 6);
            labelIN2.Location = new Point(18, in_start[2] - 6);
            labelIN3.Location = new Point(18, in_start[3] - 6);
            labelIN4.Location = new Point(18, in_start[4] - 6);
            labelIN5.Location = new Point(18, in_start[5] - 6);
            labelIN6.Location = new Point(18, in_start[6] - 6);
            labelIN7.Location = new Point(18, in_start[7] - 6);
            labelIN8.Location = new Point(18, in_start[8] - 6);
            labelIN9.Location = new Point(18, in_start[9] - 6);
            labelIN10.Location = new Point(18, in_start[10] - 6);
            labelIN11.Location = new Point(18, in_start[11] - 6);
            labelIN12.Location = new Point(18, in_start[12] - 6);
            labelIN13.Location = new Point(18, in_start[13] - 6);
            labelIN14.Location = new Point(18, in_start[14] - 6);
            labelIN15.Location = new Point(18, in_start[15] - 6);

            labelOUT0.Location = new Point(18, out_start[0] - 6);
            labelOUT1.Location = new Point(18, out_start[1] - 6);
            labelOUT2.Location = new Point(18, out_start[2] - 6);
            labelOUT3.Location = new Point(18, out_start[3] - 6);
            labelOUT4.Location = new Point(18, out_start[4] - 6);
            labelOUT5.Location = new Point(18, out_start[5] - 6);
            labelOUT6.Location = new Point(18, out_start[6] - 6);
            labelOUT7.Location = new Point(18, out_start[7] - 6);
            labelOUT8.Location = new Point(18, out_start[8] - 6);
            labelOUT9.Location = new Point(18, out_start[9] - 6);
            labelOUT10.Location = new Point(18, out_start[10] - 6);
            labelOUT11.Location = new Point(18, out_start[11] - 6);
            labelOUT12.Location = new Point(18, out_start[12] - 6);
            labelOUT13.Location = new Point(18, out_start[13] - 6);
            labelOUT14.Location = new Point(18, out_start[14] - 6);
            labelOUT15.Location = new Point(18, out_start[15] - 6);
        }
        #endregion

        /// <summary>
        /// 打开端口
        /// </summary>
        public bool Open(string portName, int baudRate, int databits, Parity parity, StopBits stopBits)
        {
            // Settings are applied only when the port is closed. An open port is kept as it is.
            if (!serialPort1.IsOpen)
            {
                //设置串口名称
                try
                {
                    serialPort1.PortName = portName;

                    //设置串口的波特率
                    serialPort1.BaudRate = baudRate;

                    //设置串口数据位
                    serialPort1.DataBits = databits;

                    //设置串口校验位
                    serialPort1.Parity = parity;

                    //设置串口停止位
                    serialPort1.StopBits = stopBits;

                    //设置接收响应超时
                    serialPort1.ReadTimeout = 100;

                    //设置发送超时
                    serialPort1.WriteTimeout = 100;

                    //设置串口的接收数据缓冲区大小
                    serialPort1.ReadBufferSize = 4096;

                    //设置串口的发送数据缓冲区大小
                    serialPort1.WriteBufferSize = 1024 * 2;
                    serialPort1.DtrEnable = true;

                    //打开串口
                    serialPort1.Open();
                }
                catch (Exception ex)

				//捕获打开异常
				{
                    // On failure the port stays closed, and the text carries the exception
                    // message.
                    modbusStatus = "打开错误(Exception of open port)" + portName + ": " + ex.Message;
                    return false;
                }

                //打开成功，返回真值
                modbusStatus = portName + " 成功打开(Open success)";
                return true;
            }
            else
            {
                //Set Status property
                modbusStatus = portName + "处于打开状态(is open)";
                //Return to true if is already open
                return true;
            }
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public bool FClose()
        {
            // Returns false both for a port that was not open and for a close that threw.
            // modbusStatus tells the two apart.
            if (serialPort1.IsOpen)
            {
                try
                {
                    serialPort1.Close();
                }
                catch (Exception ex)

				//捕获异常
				{
                    modbusStatus = "无法关闭(can not close) " + serialPort1.PortName + ": " + ex.Message;
                    return false;
                }

                //正常关闭，返回值
                modbusStatus = serialPort1.PortName + " 成功关闭(Close success)";
                return true;
            }
            else
            {
                //改变状态信息
                modbusStatus = serialPort1.PortName + "没有打开(Does not open)";
                return false;
            }
        }
        /// <summary>
        /// 寻找端口
        /// </summary>
        public void SelectPort()
        {
            // Names come from the system's list of serial ports, and the order of that list
            // decides which one is kept.
            string[] ports = SerialPort.GetPortNames();							// 获得可用的端口号

            try
            {
                foreach (string port in ports)
                {
                    // Keeps the last listed port other than COM1 and COM2. An earlier choice stays
                    // if none qualifies.
                    if (port != "COM1" && port != "COM2")
                    {
                        this.portName = port;
                    }
                }
                if (this.portName.Equals(string.Empty))
                {
                    MessageBox.Show("通讯端口出错(Port error)", "通讯端口(Port)", MessageBoxButtons.OK);
                }
            }
            catch
            {
                MessageBox.Show("程序没有检测出端口,请关闭窗口并检查端口连接(The program does not detect the port, close the window and check the port connection)", "通讯端口(Port)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 检查响只与命令中的地址
        /// </summary>
        /// <param name="response">响应</param>
        /// <param name="message">发出的命令</param>
        private bool CheckFunctionCode(byte[] response, byte[] message)
        {
            // Compares only the function byte. A Modbus exception reply sets its high bit, so it
            // fails here.
            if (response[1] != message[1])
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读返回数据
        /// </summary>
        /// <param name="response">返回的数据</param>
        public void GetResponse(ref byte[] response)
        {
            // Each caller sizes the array to the exact reply length it expects, so a shorter reply
            // ends in a timeout rather than a short read.
            for (int i = 0; i < response.Length; i++)
            {
                // Reads exactly response.Length bytes. A byte not arriving within ReadTimeout (100
                // ms) throws TimeoutException, which callers count as a failed try.
                response[i] = (byte)serialPort1.ReadByte();
                
            }

        }

        /// <summary>
        /// CRC校验
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private bool CheckResponse(byte[] response)
        {
            // GetCRC skips the last two bytes, so running it over the whole reply and comparing
            // its result with that tail checks the frame.
            byte[] CRC = new byte[2];
            this.GetCRC(response, ref CRC);
            if (CRC[0] == response[response.Length - 2] && CRC[1] == response[response.Length - 1])
                return true;
            else
                return false;
        }

        /// <summary>
        /// CRC校验
        /// </summary>
        /// <param name="message">被校验的数据</param>
        /// <param name="CRC">返回生成的CRC校验码</param>
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            //Function expects a modbus message of any length as well as a 2 byte CRC array in which to 
            //return the CRC values:

            ushort CRCFull = 0xFFFF;
            char CRCLSB;

            // Modbus CRC-16: start 0xFFFF, reflected polynomial 0xA001, computed over all but the
            // last two bytes.
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                // The next byte is folded into the low byte of the running value.
                CRCFull = (ushort)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    // The bit shifted out decides whether the polynomial is applied.
                    CRCLSB = (char)(CRCFull & 0x0001);
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                }
            }
            // Low byte goes first in the frame, as Modbus expects.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }
        /// <summary>
        /// 产生命令的CRC校验和数据
        /// </summary>
        /// <param name="address">电机地址</param>
        /// <param name="type"></param>
        /// <param name="start">起始寄存器地址</param>
        /// <param name="registers">数据</param>
        /// <param name="message">产生命令</param>
        public void BuildMessage(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            // Eight-byte request: address, function, start high and low, count high and low, then
            // CRC. Example: start 2700 is 0x0A8C, so bytes 2 and 3 are 0A 8C.
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        private void draw_trigger_lab(PictureBox pb,Color col)
        {
            // Draws a 10 px marker outline in the channel colour on black and makes it the picture
            // box image.
            pb.BackColor=Color.Black;
            Pen p = new Pen(col, 1);
            Bitmap map = new Bitmap(pb.Width, pb.Height);
            Graphics gg = Graphics.FromImage(map);
            this.Show();
            // Draws a downward triangle outline used as the trigger marker.
            gg.DrawLine(p, new Point(0, 0), new Point(10, 0));
            gg.DrawLine(p, new Point(0, 0), new Point(5, 10));
            gg.DrawLine(p, new Point(9, 0), new Point(4, 10));
            pb.Image = map;

        }

        /// <summary>
        /// 选择通道
        /// </summary>
        /// <param name="ch0"></param>
        /// <param name="ch1"></param>
        /// <param name="ch2"></param>
        /// <param name="ch3"></param>
        public bool ChannelOpen(int ch0, int ch1, int ch2, int ch3)
        {
            if (serialPort1.IsOpen)
            {
                // Stale bytes would shift the fixed-length reply, so both buffers are emptied
                // before each exchange.
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
            int Mark = 0;
            // Packs the four channel selectors into one register. Example: 1, 2, 3, 4 give 1 + 64
            // + 3072 + 32768 = 35905.
            int param = (ch3 << 13) + (ch2 << 10) + (ch1 << 5) + ch0;
            // Register 354 receives the packed word. The shifts put ch0 in bits 0 to 4, ch1 in
            // bits 5 to 9, ch2 in bits 10 to 12 and ch3 in bits 13 to 15, so each selector must
            // fit its field.
            int start = 354;
            // Function 16 frame for one register: address, function, start, quantity 1, byte count
            // 2, value, CRC. That makes 11 bytes. The 8-byte reply echoes address, function, start
            // and quantity.
            byte[] message = new byte[6 + 2 + 3];//address(1byte) type(1byte) 起始地址(2bytes) 寄存器数量(2bytes) 字节数 数据(2bytes)
            // Eight bytes is the length of the reply to a single-register multiple write.
            byte[] return_message = new byte[8];
            this.BuildChannel(address, A_transmition.write_order, (ushort)start, (ushort)param, ref message);
            // Up to 4 tries. Open returns true for an already open port, and Mark reflects only
            // the last try.
            for (int i = 0; i < 4; i++)
            {
                // Each try opens the port through Open if it is closed, using the stored portName
                // and baudRate.
                if (this.Open(portName, baudRate, 8, Parity.None, StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref return_message);
                        Mark = 0;
                    }
                    catch (Exception e)
                    {
                        this.modbusStatus = e.Message;
                        Mark = 1;
                        continue;
                    }
                    // The first try that completes without an exception ends the loop.
                    break;
                }
            }
            // After the loop only the last reply is checked: first its CRC, then its function
            // code.
            if (Mark == 0)
            {
                if (!this.CheckResponse(return_message))
                {
                    this.modbusStatus += "通道选择CRC校验错误(CRC checksum error)";
                    
                    // A CRC failure returns false without a message box. Only the function-code
                    // failure below shows one.
                    return false;
                }
                else if (!this.CheckFunctionCode(return_message, message))
                {
                    MessageBox.Show("通讯数据出错(Wrong message)", "通道选择(Channel selection)");
                    return false;
                }
                else
                {
                    this.modbusStatus += "通道选择成功(Channel selection success)";
                    return true;
                }
            }
            else
            {
                // The box shows modbusStatus, which normally holds the last exception text from
                // the tries.
                MessageBox.Show("通道选择失败(Channel selection failed)" + modbusStatus, "通道选择(Channel selection)");
                return false;
            }
        }



        /// <summary>
        /// 产生对应的字节命令
        /// </summary>
        /// <param name="address">电机地址</param>
        /// <param name="type"></param>
        /// <param name="start">起始寄存器地址</param>
        /// <param name="values">设置值</param>
        /// <param name="message"></param>
        public void BuildChannel(byte address, byte type, ushort start, ushort values, ref byte[] message)
        {
            // Fixed quantity 1 and byte count 2, so message must be 11 bytes for the CRC to land
            // in bytes 9 and 10.
            byte[] CRC = new byte[2];
            //Function to build message for writting single integer-based holding register
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = 0;
            message[5] = 1;
            message[6] = 2;
            message[7] = (byte)(values >> 8);
            message[8] = (byte)values;
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 产生记录深度的命令
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="param"></param>
        /// <param name="message"></param>
        public void BuildDeep(byte address, byte type, ushort start, int param, ref byte[] message)
        {
            // Quantity 2 and byte count 4. message must be 13 bytes, as deepAcount allocates.
            byte[] CRC = new byte[2];
            //Function to build message for writting single integer-based holding register
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = 0;
            message[5] = 2;
            message[6] = 4;
            // The 32-bit depth is sent big-endian over two registers. Example: 100000 gives 00 01
            // 86 A0.
            message[7] = (byte)(param >> 24);
            message[8] = (byte)(param >> 16);
            message[9] = (byte)(param >> 8);
            message[10] = (byte)param;
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 产生开始开始读寄存器的命令
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="message"></param>
        public void Buildread(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            // Same layout as BuildMessage. buildMessages uses it for function 6 frames, where the
            // last field is the value written rather than a count.
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 采样周期选择
        /// </summary>
        /// <param name="Sk">采样周期变量</param>
        public bool samplingPeriod(int Sk)
        {
            // Writes Sk to register 6112 with the same discard, retry and check steps as
            // ChannelOpen.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
            int Mark = 0;
            int start = 6112;

            byte[] message = new byte[6 + 2 + 3];//address(1byte) type(1byte) 起始地址(2bytes) 寄存器数量(2bytes) 字节数 数据(2bytes)
            byte[] return_message = new byte[8];
            this.BuildChannel(address, A_transmition.write_order, (ushort)start, (ushort)Sk, ref message);
            for (int i = 0; i < 4; i++)
            {
                if (this.Open(portName, baudRate, 8, Parity.None, StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref return_message);
                        Mark = 0;
                    }
                    catch (Exception e)
                    {
                        this.modbusStatus = e.Message;
                        Mark = 1;
                        continue;
                    }
                    break;
                }
            }
            if (Mark == 0)
            {
                if (!this.CheckResponse(return_message))
                {
                    this.modbusStatus += "通道选择CRC校验错误(CRC checksum error)";
                    
                    return false;
                }
                else if (!this.CheckFunctionCode(return_message, message))
                {
                    MessageBox.Show("驱动器通讯CRC校验出错(Wrong messages)", "采样周期(Sampling period)");
                    return false;
                }
                else
                {
                    this.modbusStatus += "采样周期选择成功(Setting the sampling period successfully)";
                    return true;
                }
            }
            else
            {
                MessageBox.Show("采样周期下发失败(Sampling period download failed)", "采样周期(Sampling period )");
                return false;
            }
        }
        /// <summary>
        /// 记录深度选择
        /// </summary>
        /// <param name="deep">记录深度变量</param>
        public bool deepAcount(int deep)
        {
            
            // Cldeep is stored before sending, so thread3 uses this depth even when the write
            // fails.
            Cldeep = deep;
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
            int Mark = 0;
            // Two registers from 6100 receive the depth, high word first.
            int start = 6100;
            byte[] message = new byte[6 + 2 + 5];//address(1byte) type(1byte) 起始地址(2bytes) 寄存器数量(2bytes) 字节数 数据(2bytes)
            byte[] return_message = new byte[8];
            this.BuildDeep(address, A_transmition.write_order, (ushort)start, deep, ref message);
			for (int i = 0; i < 4; i++)
            {
                if (this.Open(portName, baudRate, 8, Parity.None, StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref return_message);
                        Mark = 0;
                    }
                    catch (Exception e)
                    {
                        this.modbusStatus = e.Message;
                        Mark = 1;
                        continue;
                    }
                    break;
                }
            }
            if (Mark == 0)
            {
                if (!this.CheckResponse(return_message))
                {
                    MessageBox.Show("记录深度下发失败(Failed to download the recording depth)", "记录深度(Recording depth)");
                    return false;
                }
                else if (!this.CheckFunctionCode(return_message, message))
                {
                    MessageBox.Show("驱动器通讯CRC校验出错(CRC checksum error)", "记录深度(Recording depth)");
                    return false;
                }
                else
                {
                    this.modbusStatus += "记录深度选择成功(Setting recording depth successfully)";

                    return true;
                }
            }
            else
            {
                MessageBox.Show("记录深度下发失败(Failed to set recording depth)" ,"记录深度(Recording depth)");
                return false;
            }
        }

        /// <summary>
        /// 读一个值
        /// </summary>
        public bool read()
        {
            // Sends ClearMessage and succeeds only when the reply passes CRC and function checks.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
            int Mark = 0;
            for (int i = 0; i < 4; i++)
            {
                if (this.Open(portName, baudRate, 8, Parity.None, StopBits.One))
                {
                    try
                    {
                        // ClearMessage exists only after buildMessages has run.
                        this.serialPort1.Write(ClearMessage, 0, ClearMessage.Length);
                        this.GetResponse(ref ClearResponse);
                        Mark = 0;
                    }
                    catch (Exception e)
                    {
                        // Either way the try counts as failed. The CRC test only picks which
                        // status text is kept.
                        if (!this.CheckResponse(ClearResponse))
                        {
                            this.modbusStatus = "CRC校验错误(CRC checksum error)";
                           
                            Mark = 1;
                        }
                        else
                        {
                            this.modbusStatus = e.Message;
                            Mark = 1;
                        }
                        continue;
                    }
                    break;
                }
            }
            // Success needs both checks on the last reply, as in the other command methods.
            if (Mark == 0)
            {
                if (!this.CheckResponse(ClearResponse))
                {
                    return false;
                }
                else if (!this.CheckFunctionCode(ClearResponse, ClearMessage))
                {
                    return false;
                }
                else
                    return true;

            }
            else
            {
                return false;
            }
        }



        #region 参数复制
        private int pre_trigger;

        /// <summary>
        /// 开始按钮的点击事件
        /// </summary>
        private Null_param_del Start_button_click;

        /// <summary>
        /// 启动多线程
        /// </summary>
        public void Start()
        {

            // Cstart and the sample lists are reset before any thread starts.
            Clear();
            // thread2 starts again at the first block of the cleared list.
            buffer_count = 0;
            test.Clear();
            test1.Clear();
            // After this line test and test1 are the same list object. The reader thread fills
            // test, and thread2 and the pre-trigger rebuild read the same entries through test1.
            test1 = test;
            // Divide must have run, because DBuffer sets the channel count here and
            // transmit_register sets the block size.
            Last_Y_Value = new float[DBuffer.Count];


            // Markers are drawn for the enabled channels and then hidden. del_pic_new_location
            // shows each one when paint_function reaches the trigger point.
            if (ch1.CH_ON)
                draw_trigger_lab(pic_trigger1, ch1.CH_COLOUR);
            if (ch2.CH_ON)
                draw_trigger_lab(pic_trigger2, ch2.CH_COLOUR);
            if (ch3.CH_ON)
                draw_trigger_lab(pic_trigger3, ch3.CH_COLOUR);
            if (ch4.CH_ON)
                draw_trigger_lab(pic_trigger4, ch4.CH_COLOUR);
            pic_trigger1.Visible = false;
            pic_trigger2.Visible = false;
            pic_trigger3.Visible = false;
            pic_trigger4.Visible = false;
            // drawLine creates the Graphics object that thread2 draws with, so it must come before
            // the threads.
            this.drawLine(50);
            // Oscillograph mode runs the depth-bounded capture. Any other mode runs the open-ended
            // recorder loop.
            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
                t1 = new Thread(this.thread3);
            else
                t1 = new Thread(this.thread1);


            // The capture thread gets the highest priority. Setting IsBackground keeps either
            // thread from holding the process open at exit.
            t1.Priority = ThreadPriority.Highest;
            t1.IsBackground = true;

            t1.Start();

            // Live drawing runs only when pre_trigger >= 0.
            if (pre_trigger >= 0)
            {
                t2 = new Thread(this.thread2);
                t2.Priority = ThreadPriority.Normal;
                t2.IsBackground = true;

                t2.Start();
            }
            
        }
        #endregion
        /// <summary>
        /// False while thread3 runs, and set to true at its end or after an XML load. Stop2 reads
        /// it to choose its path.
        /// </summary>
        private bool thread3_terminated_flag;
        /// <summary>
        /// 停止多线程
        /// </summary>
        public void Stop2()
        {

            // ClStop reopens the port through Open on its first try, so closing here does not
            // prevent the stop command.
            this.FClose();
            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
            {
                // If the capture thread is still running, the stop command is sent, the capture
                // and drawing threads are aborted, and the method returns without updating the view.
                if (!thread3_terminated_flag)
                {
                    // Up to four stop commands, ending at the first one that is acknowledged.
                    for (int i = 0; i < 4; i++)
                    {
                        if (ClStop())
                            break;
                    }
                    if (t2 != null)
                        t2.Abort();
                    if (t1 == null)
						return;
					t1.Abort();
					return;
                }
                // The capture already finished, so t1 has returned, and only the drawing thread
                // needs stopping.
                if (pre_trigger >= 0)
                {
                    try
                    {
                        t2.Abort();

                    }
                    catch { }
                }
            }
            else
            {
                // thread1 never returns by itself, so it is aborted here together with the drawing
                // thread.
                if (t1 != null)
                {
					t1.Abort();
                    if (t2 != null)
                        t2.Abort();
                }

            }

            // The stop command is sent again on this path after the threads have ended.
            for (int i = 0; i < 4; i++)
            {
                if (ClStop())
                    break;
            }
            // maxValue takes the count of the last enabled channel in ch1..ch4 order. Example: ch1
            // and ch3 on use VideoBuffer3.
            if (ch1.CH_ON)
                maxValue = VideoBuffer1.Count;
            if (ch2.CH_ON)
                maxValue = VideoBuffer2.Count;
            if (ch3.CH_ON)
                maxValue = VideoBuffer3.Count;
            if (ch4.CH_ON)
                maxValue = VideoBuffer4.Count;
            // The next live sweep starts at the left edge.
            xb = 0;
            stop_del();

        }

        /// <summary>
        /// 停止的时候参数处理
        /// </summary>
        private void stop_del()
        {
            // Gives fresh empty screen lists and caps Screen_X at maxValue, so the start below is
            // never negative.
            MultipleExchange();
            // Shows the newest screenful. Example: 5000 samples and 800 points give the window
            // 4200..4999.
            copy_param_to_screen_buffer(maxValue - Screen_X.Length);
            screen_left_index = maxValue - Screen_X.Length;
            screen_right_index = maxValue - 1;
        }

        /// <summary>
        /// 停止采样
        /// </summary>
        private bool ClStop()
        {
            // Sends ClStopMe with the same retry and check rules as the other commands.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
            int Mark = 0;
            // Up to four tries, each reopening the port through Open when it is closed.
            for (int i = 0; i < 4; i++)
            {
                if (this.Open(portName, baudRate, 8, Parity.None, StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(ClStopMe, 0, ClStopMe.Length);
                        this.GetResponse(ref ClStopRe);
                        Mark = 0;
                    }
                    catch
                    {
                        Mark = 1;
                        continue;
                    }
                    break;
                }
            }
            if (Mark == 0)
            {
                if (!this.CheckResponse(ClStopRe))
                {
                    return false;
                }
                else
                {
                    if (!this.CheckFunctionCode(ClStopRe, ClStopMe))
                    {
                        return false;
                    }
                    else
                        return true;
                }


            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 每次开始采样计数置０
        /// </summary>
        public void Clear()
        {
            // First register of the capture area. Each capture reads upward from here.
            Cstart = 6121;
        }

        #region 文件枢纽

        /// <summary>
        /// 创建一个文档
        /// </summary>
        public void creatFile(float[] Yunit, string Xunit)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            SetSaveFileDialog(ref sfd);
            string filename = string.Empty;
            // Cancelling the dialog writes nothing.
            if (DialogResult.OK == sfd.ShowDialog()) 
                filename = sfd.FileName; 
            else 
                return;

            // A new file starts as a copy of ChannelValues.xml from the program directory. An
            // existing file is updated in place.
            if (!System.IO.File.Exists(filename))
            {
                System.IO.File.Copy(AppDomain.CurrentDomain.BaseDirectory + "ChannelValues.xml", filename);
            }

            WriteParam(ref filename, Yunit, Xunit);
            MessageBox.Show("各通道数值已保存！(Data saved)", "通道保存(Data saved)",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

        }


        private void SetSaveFileDialog(ref SaveFileDialog sfd)
        {
            sfd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            sfd.InitialDirectory = @"c:\";
            sfd.Title = "请选择该文件的保存的路径(Please select the file saved path)";
        }

        private void WriteParam(ref string filename, float[] Yunit, string Xunit)
        {

            // Yunit needs four entries. The CH1 to CH4 node names are chosen by compact index.
            string[] Yunitiweizhi = { "CH1", "CH2", "CH3", "CH4" };
            string[] allyunit = { "YUnit1", "YUnit2", "YUnit3", "YUnit4" };
            string[] allspecial = { "Y1SP","Y2SP","Y3SP","Y4SP"};
            XmlDocument doc = new XmlDocument();
            // DTD and external references are not resolved while loading.
            doc.XmlResolver = null;
            doc.Load(filename);
            // The file must hold a root element with struct, Chcount, XUnit, YUnit1 to YUnit4,
            // Y1SP to Y4SP and CH1 to CH4 children. If one is missing, the cast below yields null
            // and setting its attribute throws.
            XmlNode xn = doc.SelectSingleNode("root");
            XmlNode struct_node = xn.SelectSingleNode("struct");
            (struct_node as XmlElement).SetAttribute("filestruct", "ChannelValues");
            XmlNode count_node = xn.SelectSingleNode("Chcount");
            // Count of enabled channels, read back by ReadValue as Ccount.
            int channel_count = 0;
            if (ch1.CH_ON)
                channel_count++;
            if (ch2.CH_ON)
                channel_count++;
            if (ch3.CH_ON)
                channel_count++;
            if (ch4.CH_ON)
                channel_count++;
            (count_node as XmlElement).SetAttribute("count", channel_count.ToString());
            // ReadValue parses this attribute as an int, so Xunit must be integer text to be read
            // back.
            XmlNode xunit_node = xn.SelectSingleNode("XUnit");
            (xunit_node as XmlElement).SetAttribute("unit", Xunit);
            for (int k = 0; k < 4; k++)
            {
                // The invariant culture keeps '.' as the decimal mark, matching the parse in
                // ReadValue.
                XmlNode yunit_node = xn.SelectSingleNode(allyunit[k]);
                (yunit_node as XmlElement).SetAttribute("unit", Yunit[k].ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            // The codes are stored as written. ReadValue returns them in csp.
            XmlNode ch1_sp_node = xn.SelectSingleNode(allspecial[0]);
            (ch1_sp_node as XmlElement).SetAttribute("sp", ch1.CH_SPECIAL.ToString());
            XmlNode ch2_sp_node = xn.SelectSingleNode(allspecial[1]);
            (ch2_sp_node as XmlElement).SetAttribute("sp", ch2.CH_SPECIAL.ToString());
            XmlNode ch3_sp_node = xn.SelectSingleNode(allspecial[2]);
            (ch3_sp_node as XmlElement).SetAttribute("sp", ch3.CH_SPECIAL.ToString());
            XmlNode ch4_sp_node = xn.SelectSingleNode(allspecial[3]); 
            (ch4_sp_node as XmlElement).SetAttribute("sp", ch4.CH_SPECIAL.ToString());
            
            



            // Compact channel i is written to CH(i+1), and ReadBuffer reads it back the same way.
            // The file is saved after each channel.
            for (int i = 0; i < DBuffer.Count; i++)
            {
                XmlNode xn1 = xn.SelectSingleNode(Yunitiweizhi[i]);
                // RemoveAll drops the node's attributes and old samples before the new ones are
                // added.
                xn1.RemoveAll();
                for (int j = 0; j < DBuffer[i].Count; j++)
                {
                    // One child per sample, named index0, index1 and so on, with the value in
                    // paramvalue.
                    XmlElement xn2 = doc.CreateElement("index" + j.ToString());
                    xn2.SetAttribute("paramvalue", Convert.ToString(DBuffer[i][j], System.Globalization.CultureInfo.InvariantCulture));
                    xn1.AppendChild(xn2);
                }
                doc.Save(filename);
            }
        }

        /// <summary>
        /// Path chosen by ReadValue and loaded again by ReadBuffer, so ReadValue must run first.
        /// </summary>
        private string aimFile;

        /// <summary>
        /// 读取文档
        /// </summary>
        public bool ReadValue(ref float[] Yunit, ref int Ccount,ref int[] csp, ref int Xunit)
        {
            string[] allyunit = { "YUnit1", "YUnit2", "YUnit3", "YUnit4" };
            string[] allspecial = { "Y1SP", "Y2SP", "Y3SP", "Y4SP" };
            OpenFileDialog ofd = new OpenFileDialog();
            SetOpenFileDialog(ref ofd);
            aimFile = string.Empty;
            if (!(ofd.ShowDialog() == DialogResult.OK))
            {
                return false;
            }
            // Answering No keeps the existing samples, and the loaded ones are appended after
            // them.
            if (DialogResult.Yes == (MessageBox.Show("是否清空之前的数据(Clear the data ?)", "打开(Open)", MessageBoxButtons.YesNo)))
            {
                this.BufferClear();
            }
            aimFile = ofd.FileName;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // A malformed file throws out of this method, since the load is not wrapped.
            doc.Load(aimFile);
            XmlNode struct_node = doc.DocumentElement.SelectSingleNode("struct");
            string fileType = (struct_node as XmlElement).GetAttribute("filestruct");
            // Files without the ChannelValues marker are refused before anything else is read.
            if (!fileType.Equals("ChannelValues"))
            {
                MessageBox.Show("打开的文件类型不符(Open the file type does not match)", "通道打开(Open)", MessageBoxButtons.OK);
                return false;
            }
            XmlNode count_node = doc.DocumentElement.SelectSingleNode("Chcount");
            Ccount = int.Parse((count_node as XmlElement).GetAttribute("count"));
            XmlNode xunit_node = doc.DocumentElement.SelectSingleNode("XUnit");
            Xunit =int.Parse((xunit_node as XmlElement).GetAttribute("unit"));
            for (int i = 0; i < 4; i++)
            {
                // Reads YUnit1..YUnit4 by position, so they must be root's 4th to 7th child nodes.
                XmlNode yunit_node = doc.DocumentElement.ChildNodes[3 + i];
                Yunit[i] = float.Parse((yunit_node as XmlElement).GetAttribute("unit"), System.Globalization.CultureInfo.InvariantCulture);
                XmlNode sp_node = doc.DocumentElement.SelectSingleNode(allspecial[i]);
                // csp needs four entries. These are the codes WriteParam stored from CH_SPECIAL.
                csp[i] = int.Parse((sp_node as XmlElement).GetAttribute("sp"));
            }
            
            return true;

        }


        /// <summary>
        /// Maps each compact channel to its reader segments, in file order.
        /// </summary>
        private Dictionary<int, xmlReadSegment[]> xmlSegmentData;


        /// <summary>
        /// 读取缓冲数据
        /// </summary>
        public void ReadBuffer()
        {
            string[] Yunitiweizhi = { "CH1", "CH2", "CH3", "CH4" };
            
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                // A file that fails to load ends the call silently, with no merge thread started.
                doc.Load(aimFile);
            }
            catch { return; }

            xmlSegmentData = new Dictionary<int, xmlReadSegment[]>();

            // DBuffer must already be divided for the file's channels, since its count decides how
            // many CH nodes are read.
            for (int j = 0; j < DBuffer.Count; j++)
            {
                XmlNode xn1 = doc.DocumentElement.SelectSingleNode(Yunitiweizhi[j]);

                XmlNodeList xml_list = xn1.ChildNodes;

                // The nodes are split into 200-node segments, each read on its own thread.
                // Example: 450 nodes give segments at 0, 200 and 400.
                int nums = xml_list.Count/xmlsegmentLen;
                int numx = xml_list.Count%xmlsegmentLen;

                // An empty channel gets a zero-length array, which the merge step skips.
                if (xml_list.Count == 0)
                {
                    xmlSegmentData.Add(j, new xmlReadSegment[0]);
                    continue;
                }

                if (numx != 0)
                {
                    nums += 1;
                }

                xmlReadSegment[] tempxml = new xmlReadSegment[nums];

                // Full 200-node segments start here. The remainder, if any, gets the last slot
                // below.
                for (int xx = 0; xx < xml_list.Count/xmlsegmentLen; xx++)
                {
                    // Segment xx starts at node xx * 200, so segment 2 starts at node 400.
                    tempxml[xx] = new xmlReadSegment(xmlsegmentLen, xml_list, xx*xmlsegmentLen);
                    Thread th_xml = new Thread(tempxml[xx].xmlReadThread);
                    th_xml.Start();
                }

                if (numx != 0)
                {
                    tempxml[nums - 1] = new xmlReadSegment(xmlsegmentLen, xml_list, (nums - 1)*xmlsegmentLen);
                    Thread th_xml1 = new Thread(tempxml[nums - 1].xmlReadThread);
                    th_xml1.Start();
                }
                xmlSegmentData.Add(j, tempxml);
            }
            // One merge thread, started once every channel's segments are listed.
            if (xmlSegmentData.Count > 0)
                new Thread(xmlDataAddToArray).Start();
			
        }
		/// <summary>
		/// Runs on its own thread. It appends the segment data to DBuffer in order, then runs Stop2
		/// to build the screen window and reports completion through PBFinish.
		/// </summary>
		private void xmlDataAddToArray()
        {
            // Appends segment k of every channel before segment k+1, bounded by channel 0's
            // segment count.
            for (int k = 0; k < xmlSegmentData[0].Length; k++)
            {
                for (int j = 0; j < xmlSegmentData.Count; j++)
                {
                    if (xmlSegmentData[j].Length == 0)
                        continue;
                    // Waits until the segment's own thread has read its whole slice.
                    while (!xmlSegmentData[j][k].FIN)
                        Thread.Sleep(1);
                    for (int i = 0; i < xmlSegmentData[j][k].Value.Count; i++)
                    {
                        // DBuffer holds the VideoBuffer lists, so the loaded samples land there.
                        DBuffer[j].Add(xmlSegmentData[j][k].Value[i]);
                    }
                }
            }
            // Marks the capture as finished, so Stop2 takes its full path and shows the loaded
            // data.
            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
                thread3_terminated_flag = true;
            // Stop2 runs on this worker thread.
            Stop2();
            // The form turns drawing back on, which was off for the load; the repaint loop stopped
            // meanwhile, so the loaded data is drawn once here on the UI thread and that frame
            // starts the loop again.
            PBFinish();
            // BeginInvoke queues the draw on the UI thread and returns at once.
            BeginInvoke(new Null_param_del(paint_function));
            
        }

        private void SetOpenFileDialog(ref OpenFileDialog ofd)
        {
            // The dialog may return a name that does not exist.
            ofd.CheckFileExists = false;
            ofd.DereferenceLinks = false;
            ofd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            ofd.InitialDirectory = @"c:\";

        }

        #endregion

        #region 缓存清空

        /// <summary>
        /// 缓存都清空
        /// </summary>
        public void BufferClear()
        {
            if (Screen_Buffer != null)
                Screen_Buffer.Clear();
            if (Screen_Buffer1 != null)
                Screen_Buffer1.Clear();
            if (Screen_Buffer2 != null)
                Screen_Buffer2.Clear();
            if (Screen_Buffer3 != null)
                Screen_Buffer3.Clear();
            // DBuffer holds these same lists, so clearing them also empties every channel in
            // DBuffer.
            VideoBuffer1.Clear();
            VideoBuffer2.Clear();
            VideoBuffer3.Clear();
            VideoBuffer4.Clear();
            ch1_filter.Clear();
            ch2_filter.Clear();
            ch3_filter.Clear();
            ch4_filter.Clear();
		}
        #endregion

        #region 端口管理

        public void Sp()
        {
            // Discards pending bytes in both directions when the port is open.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
        }

        #endregion

        private void UserControl1_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets xStandard for the starting multipleX of 3, which is 800.
                XMoveStandard();
            }
            catch {}
        }

        public void buildMessages()
        {
            // Ready poll: one register at 2700.
            this.BuildMessage(address, A_transmition.read_order, 2700, 1, ref ReadyMessage);
            // Address and Ver must be set first. Below 7050, clear and stop are 8-byte function 6
            // frames with values 1 and 2. Otherwise they are 11-byte function 16 frames.
            if (Ver_pa2 < 7050)
            {
                // The short form uses 8-byte single-register writes for both commands.
                ClearMessage = new byte[8];
                ClStopMe = new byte[8];
                this.Buildread(address, 6, 1, 1, ref ClearMessage);
                this.Buildread(address, 6, 1, 2, ref ClStopMe);
            }
            else
            {
                byte[] CRC = new byte[2];
                ClearMessage = new byte[] {0x00,0x10,0x00,0x3e,0x00,0x01,0x02,0x00,0x01,0x63,0x4e};
                ClearMessage[0] = address;
                // The literal frame's trailing two bytes are replaced by a CRC computed for the
                // current address.
                GetCRC(ClearMessage, ref CRC);
                ClearMessage[ClearMessage.Length - 2] = CRC[0];
                ClearMessage[ClearMessage.Length - 1] = CRC[1];
                ClStopMe = new byte[] {0x00,0x10,0x00,0x3e,0x00,0x01,0x02,0x00,0x02,0x23,0x4f};
                ClStopMe[0] = address;
                GetCRC(ClStopMe, ref CRC);
                ClStopMe[ClearMessage.Length - 2] = CRC[0];
                ClStopMe[ClearMessage.Length - 1] = CRC[1];

            }
        }

        /// <summary>
        /// Recorder thread. It loops forever between waiting for the ready bit and reading one
        /// block from register 6121, and ends only when aborted.
        /// </summary>
        private void thread1()
        {
            // flag 0 polls for ready and flag 1 reads a block. Nothing sets it to 2.
            int flag = 0;
            // Unlike thread3, each block here reads the same address, 6121.
            this.BuildMessage(address, A_transmition.read_order, 6121, (ushort)transmit_register, ref message);
            // A read reply is address, function, byte count, 2 bytes per register and 2 CRC bytes.
            // Example: 20 registers give 45 bytes.
            response = new byte[5 + transmit_register * 2];
            while (flag < 2)
            {
                switch (flag)
                {
                    case 0:
                        try
                        {
                            this.serialPort1.Write(ReadyMessage, 0, ReadyMessage.Length);
                            this.GetResponse(ref ReadyResponse);
                        }
                        catch
                        {
                            // A timeout or write error retries the same step.
                            break;
                        }
                        if (this.CheckResponse(ReadyResponse) && this.CheckFunctionCode(ReadyResponse, ReadyMessage))
                        {
                            // Register 2700 is read as one big-endian word, and polling repeats
                            // until bit 2 (mask 4) is set.
                            short j = ReadyResponse[3];
                            j <<= 8;
                            j += ReadyResponse[4];
                            j &= 4;
                            if (j != 0)
                            {
                                flag++;
                            }
                        }
                        break;
                    case 1:
                        try
                        {
                            this.serialPort1.Write(message, 0, message.Length);
                            this.GetResponse(ref response);
                        }
                        catch { break; }
                        // A CRC failure keeps flag at 1, so the block is requested again without a
                        // new ready poll.
                        if (this.CheckResponse(response))
                        {
                            if (!this.CheckFunctionCode(response, message))
                            {
                                // thread2's parse fails on these markers, and it skips the rest of
                                // that block.
                                for (int j = 0; j < transmit_register; j++)
                                    test.Add("错误");
                            }
                            // Each register becomes one entry in test, in the device's interleaved
                            // channel order.
                            for (int j = 0; j < transmit_register; j++)
                            {
                                // Two bytes per register, big-endian, kept as a signed 16-bit
                                // value. Example: bytes 0xFF 0x38 give -200. Data starts at byte
                                // 3, after address, function and byte count.
                                short ww = response[3 + j * 2];
                                ww <<= 8;
                                ww += response[4 + j * 2];
                                test.Add(ww);
                            }
                                     
                            // Each block waits for a fresh ready bit.
                            flag = 0;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Oscillograph capture thread. It sends the clear command until it is acknowledged, then
        /// polls the ready bit and reads blocks until Cldeep registers are in. With pre_trigger
        /// &lt; 0 it first waits for ready and reads the raw trigger position.
        /// </summary>
        private void thread3()
        {
            this.thread3_terminated_flag = false;
			// Steps: -2 ready poll before the trigger read, -1 trigger position read, 0 ready
			// poll, 1 block read, 2 done.
			int flag = -2;
            int total_number = 0;
            response = new byte[5 + transmit_register * 2];
			while (true) 
            {
                // read() is repeated with no limit until the clear command is acknowledged.
                if (this.read()) 
                {
                        break;
                    }
            }
            while (flag < 2)
            {

                
				switch (flag)
                {
					case -2:
                        // With pre_trigger >= 0, thread2 draws live, and the trigger position is
                        // not read.
                        if (pre_trigger >= 0)
                        {
                            flag = 0;
                            continue;
                        }

                        try
                        {
                            this.serialPort1.Write(ReadyMessage, 0, ReadyMessage.Length);
                            this.GetResponse(ref ReadyResponse);
                        }
                        catch
                        {
                            break;
                        }
                        if (this.CheckResponse(ReadyResponse) && this.CheckFunctionCode(ReadyResponse, ReadyMessage))
                        {
                            short j = ReadyResponse[3];
                            j <<= 8;
                            j += ReadyResponse[4];
                            j &= 4;
                            if (j != 0)
                            {
                                flag++;
                            }
                        }
                        break;

                    case -1:
                        // Nine bytes: address, function, byte count, two registers and CRC.
                        byte[] totle_message = new byte[8];
                        byte[] total_rb = new byte[9];
                        // The two registers from 6117 hold the raw trigger position.
                        this.BuildMessage(address, A_transmition.read_order, 6117, 2, ref totle_message);
                        try
                        {
                            this.serialPort1.Write(totle_message, 0, totle_message.Length);
                            this.GetResponse(ref total_rb);
                        }
                        catch { break; }
                        if (this.CheckResponse(ReadyResponse) && this.CheckFunctionCode(ReadyResponse, ReadyMessage))
                        {
                            // Combines the two registers read from 6117. Example: first register
                            // 300 (bytes 3-4) and second register 2 (bytes 5-6) give 2 * 5000 +
                            // 300 = 10300.
                            total_number = ((total_rb[5] << 8) + total_rb[6]) * 5000 + ((total_rb[3] << 8) + total_rb[4]);
                            flag++;
                        }
                        break;
                    case 0:


                        // Same ready poll as step -2, repeated before every block.
                        try
                        {
                            this.serialPort1.Write(ReadyMessage, 0, ReadyMessage.Length);
                            this.GetResponse(ref ReadyResponse);
                        }
                        catch
                        {
                            break;
                        }
                        if (this.CheckResponse(ReadyResponse) && this.CheckFunctionCode(ReadyResponse, ReadyMessage))
                        {
                            short j = ReadyResponse[3];
                            j <<= 8;
                            j += ReadyResponse[4];
                            j &= 4;
                            if (j != 0)
                            {
                                flag++;
                            }
                        }
                        break;
                    case 1:
                        // Rebuilt for every block because Cstart moves.
                        this.BuildMessage(address, A_transmition.read_order, (ushort)Cstart, (ushort)transmit_register, ref message);
                        try
                        {
                            this.serialPort1.Write(message, 0, message.Length);
                            this.GetResponse(ref response);
                        }
                        catch { break; }

                        // A CRC failure leaves flag at 1, so the same block is asked for again.
                        if (this.CheckResponse(response))
                        {
                            if (!this.CheckFunctionCode(response, message))
                            {
                                for (int i = 0; i < transmit_register; i++)
                                    test.Add("错误");
                            }
                            // Each register becomes one signed entry in test, as in thread1.
                            for (int i = 0; i < transmit_register; i++)
                            {
                                short j = response[3 + i * 2];
                                j <<= 8;
                                j += response[4 + i * 2];
                                test.Add(j);
                            }
                            // Each block reads the next transmit_register registers. Clear resets
                            // the start to 6121 before every capture.
                            Cstart = Cstart + transmit_register;
                            // The capture stops once the blocks read cover Cldeep registers.
                            // Example: Cldeep 1000 with 20 registers per block stops after 50
                            // blocks, with CC back at 0. CC keeps its count if the thread is
                            // aborted before the end.
                            if ((((CC + 1) * transmit_register) >= Cldeep))//记录次数
                            {
                                flag = 2; CC = 0;
                            }
                            else
                            {
                                CC = CC + 1;
                                flag = 0;
                            }

                        }

                        break;
                    default:
                        break;
                }
            }
            // One second passes before the end is reported.
            Thread.Sleep(1000);
            // Stop2 reads this flag to decide whether the capture ended by itself.
            this.thread3_terminated_flag = true;
            // A negative pre_trigger means the data is only placed into DBuffer here, after the
            // capture.
            if(pre_trigger<0)
                pre_trigger_param_divide(total_number);
            // Start_button_click must be assigned before Start in oscillograph mode.
            Start_button_click.Invoke();
        }


        /// <summary>
        /// Rebuilds DBuffer from the circular capture in test1 so that |pre_trigger| rows come
        /// before the trigger sample. index is the raw position read from the drive. Reading starts
        /// |pre_trigger| * channel-count entries earlier. Example: index 100, pre_trigger -10 and 4
        /// channels start at 60, and the row starting at 100 is the tenth one copied.
        /// </summary>
        private void pre_trigger_param_divide(int index)
        {
            int look_for_index;
            // Start position shifted back by |pre_trigger| whole rows.
            look_for_index = index - Math.Abs(pre_trigger) * DBuffer.Count;
            // A negative start wraps to the tail of the list. Example: index 20, pre_trigger -10
            // and 4 channels give test.Count - 20.
            if (look_for_index < 0)
                look_for_index = test.Count - (Math.Abs(pre_trigger) * DBuffer.Count - index);
            // test.Count / DBuffer.Count rows are copied, so every whole row is visited exactly
            // once, starting from the shifted position.
            for (int i = 0; i < test.Count / DBuffer.Count; i++)
            {
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    short aa = 0;
                    // Entries are parsed from text, so the stored shorts round-trip unchanged.
                    aa = short.Parse(test1[j + look_for_index].ToString());
                    if (All_CH[j % DBuffer.Count].CH_SPECIAL == 2 || All_CH[j % DBuffer.Count].CH_SPECIAL == 4 ||
                        All_CH[j % DBuffer.Count].CH_SPECIAL == 19)
                    {
                        // The signed word is reused as unsigned bits: -1 becomes 0xFFFF.
                        ushort Value_F = (ushort)aa;
                        // The 16-bit register becomes the high word and the last stored low word
                        // fills the bottom. Example: high 0x0001 and low 0x0002 give 65538.
                        float Value_O = (Value_F << 16) | Value_Flash;
                        if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH && All_CH[j % DBuffer.Count].CH_SPECIAL == 5)
                            filter_proc_as_average_number(j % DBuffer.Count,ref Value_O);
                        YUnitCount(All_CH[j % DBuffer.Count].CH_SPECIAL, ref Value_O);
                        // look_for_index equals index only on the row that starts at the raw
                        // trigger position. That row's place in DBuffer becomes the trigger index
                        // used for the on-screen marker.
                        if (look_for_index == index)
                            Dbuffer_trigger_index = DBuffer[j % DBuffer.Count].Count;
                        // The trigger index was read before the add, so it equals this sample's
                        // position. The plain branch takes Count - 1 after its add, which gives
                        // the same.
                        DBuffer[j % DBuffer.Count].Add(Value_O);
                        Last_Y_Value[j % DBuffer.Count] = Value_O;
                    }
                    else
                    {
                        // These channels add no entry to their own DBuffer list.
                        if (All_CH[j % DBuffer.Count].CH_SPECIAL == 1 || All_CH[j % DBuffer.Count].CH_SPECIAL == 3 || All_CH[j % DBuffer.Count].CH_SPECIAL == 17)
                        {
                            // Channels coded 1, 3 or 17 are not plotted. Their raw word is kept as
                            // the low half for the next 2, 4 or 19 channel. Within a row, channels
                            // are handled in compact index order. A combining channel therefore
                            // pairs with the same row's low word only when the low-word channel
                            // has the lower index. Otherwise it uses the word kept from the
                            // previous row.
                            Value_Flash = (ushort)aa;
                        }
                        else
                        {
                            float Value = 0;
                            Value = aa;
                            //滤波
                            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH && All_CH[j % DBuffer.Count].CH_SPECIAL == 5)
                                filter_proc_as_average_number(j % DBuffer.Count,ref Value);
                            // Filtered first, then scaled by the channel's code.
                            YUnitCount(All_CH[j % DBuffer.Count].CH_SPECIAL, ref Value);
                            DBuffer[j % DBuffer.Count].Add(Value);
                            if (look_for_index == index)
                                Dbuffer_trigger_index = DBuffer[j % DBuffer.Count].Count - 1;
                            Last_Y_Value[j % DBuffer.Count] = Value;
                        }
                    }
                }
                // Example: 120 entries, 4 channels and start 60 visit rows at 60, 64, …, 116, then
                // 0, 4, …, 56, 30 rows in all.
                look_for_index += DBuffer.Count;
                // Reaching the end of the list wraps back to row 0. This keeps the rotation going
                // for the rows that lie before the start position.
                if (look_for_index >= test1.Count)
                    look_for_index = 0;
            }
        }


        /// <summary>
        /// Live drawing loop for the recorder and for oscillograph runs with pre_trigger &gt;= 0.
        /// It consumes one block of transmit_register entries at a time and runs until aborted.
        /// </summary>
        private void thread2()
        {
            Thread.Sleep(1000);

            // Runs until aborted.
            while (true)
            {
                // When the sweep reaches the right edge, the grid is redrawn and drawing restarts
                // at column 0.
                if (xb >= xStandard)
                {
                    // The sweep restarts from column 0 on a freshly cleared grid.
                    xb = 0;
                    this.drawLine(50);
                }
                // Waits for a whole unconsumed block. Example: 45 entries, 20 per block and
                // buffer_count 2 leave 5, so the thread sleeps.
                if (test1.Count - transmit_register * buffer_count >= transmit_register)
                {
                    bool read_failed = false;
                    for (int i = 0; i < transmit_register; i++)
                    {
                        if (DBuffer.Count == 3 && i == 18)
                        {
                            break;
                        }
                        short aa = 0;
                        try
                        {
                            // Entry i of block buffer_count. A marker string fails the parse.
                            aa = short.Parse(test1[i + transmit_register * buffer_count].ToString());
                        }
                        catch
                        {
                            read_failed = true;
                            break;
                        }
                        // Each new row in a block moves one column right, and the column step
                        // after the block finishes the last row. Example: 20 registers over 4
                        // channels advance xb by 5.
                        if (i % DBuffer.Count == 0 && i != 0)
                            xb++;
                        if (All_CH[i % DBuffer.Count].CH_SPECIAL == 2 || All_CH[i % DBuffer.Count].CH_SPECIAL == 4 ||
                            All_CH[i % DBuffer.Count].CH_SPECIAL == 19)
                        {
                            // The signed word is read back as its unsigned bits before it becomes
                            // the high half.
                            ushort Value_F = (ushort)aa;
                            float Value_O = (Value_F << 16) | Value_Flash;
                            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH && All_CH[i % DBuffer.Count].CH_SPECIAL == 5)
                                filter_proc_as_average_number(i % DBuffer.Count,ref Value_O);
                            YUnitCount(All_CH[i % DBuffer.Count].CH_SPECIAL, ref Value_O);
                            // The combined, scaled value is stored before it is drawn.
                            DBuffer[i % DBuffer.Count].Add(Value_O);
                            // Draws from the channel's previous value to the new one, so
                            // Last_Y_Value must be updated even when drawing fails.
                            XAndY(Last_Y_Value[i % DBuffer.Count], Value_O, xb, All_CH[i % DBuffer.Count].MULRIPLE_Y, All_CH[i % DBuffer.Count].Y_START);
                            // A new pen per segment, in the channel's colour.
                            Pen p5 = new Pen(All_CH[i % DBuffer.Count].CH_COLOUR);
                            try
                            {
                                // g comes from the last drawLine call and draws directly on the
                                // control.
                                g.DrawLine(p5, p, p1);
                                Last_Y_Value[i % DBuffer.Count] = Value_O;

                            }
                            catch
                            {
                                Last_Y_Value[i % DBuffer.Count] = Value_O;
                            }
                        }
                        else
                        {
                            if (All_CH[i % DBuffer.Count].CH_SPECIAL == 1 || All_CH[i % DBuffer.Count].CH_SPECIAL == 3 || All_CH[i % DBuffer.Count].CH_SPECIAL == 17)
                            {
                                Value_Flash = (ushort)aa;
                            }
                            else if (All_CH[i % DBuffer.Count].CH_SPECIAL == 21 || All_CH[i % DBuffer.Count].CH_SPECIAL == 20) 
                            {
                                // Bit channels store the raw word unscaled.
                                DBuffer[i % DBuffer.Count].Add(aa);
                                // Bit channels (codes 20 and 21) draw one step line per enabled
                                // bit, using the raw word unscaled. A high bit is drawn 10 px
                                // above its row's baseline.
                                for (int j = 0; j < 16; j++)
                                {
                                    // Bits switched off in the mask get no line.
                                    if (!Dic_In_Out_Bit[All_CH[i % DBuffer.Count].CH_SPECIAL][j])
                                    {
                                        continue;
                                    }
                                    // Bits come from the previous and new words. Bit 0 is the
                                    // least significant, and only bits 0 to 15 are read.
                                    BitArray ba1 = new BitArray(new int[] { aa });
                                    // The previous word comes back from Last_Y_Value, which keeps
                                    // raw words for bit channels.
                                    BitArray ba2 = new BitArray(new[] { (int)Last_Y_Value[i % DBuffer.Count] });
                                    Pen p5;
                                    // The new word's bit sets the line's end height and its
                                    // colour.
                                    if (ba1[j])
                                    {
                                        p1.Y = (All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_start[j] : out_start[j]) - 10;
                                        p5 = new Pen(All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_high_colour : out_high_colour);
                                    }
                                    else
                                    {
                                        p1.Y = All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_start[j] : out_start[j];
                                        p5 = new Pen(All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_low_colour : out_low_colour);
                                    }
                                    // The previous word's bit sets the line's start height, so a
                                    // change draws a slanted edge across one column.
                                    if (ba2[j])
                                    {
                                        p.Y = (All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_start[j] : out_start[j]) - 10;
                                    }
                                    else
                                    {
                                        p.Y = All_CH[i % DBuffer.Count].CH_SPECIAL == 20 ? in_start[j] : out_start[j];
                                    }
                                    // Bit lines span one column at the current sweep position,
                                    // like the analog segments.
                                    p.X = xb * Xstretch[multipleX];
                                    p1.X = (xb + 1) * Xstretch[multipleX];
                                    try
                                    {
                                        g.DrawLine(p5, p, p1);
                                    }
                                    catch { }
 
                                }
                                // The raw word, not a scaled value, becomes the next start.
                                Last_Y_Value[i % DBuffer.Count] = aa;
                            }
                            else
                            {
                                float Value = 0;
                                Value = aa;
                                //滤波
                                if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH && All_CH[i % DBuffer.Count].CH_SPECIAL == 5)
                                    filter_proc_as_average_number(i % DBuffer.Count,ref Value);
                                YUnitCount(All_CH[i % DBuffer.Count].CH_SPECIAL, ref Value);
                                DBuffer[i % DBuffer.Count].Add(Value);
                                // The segment runs from the previous value in column xb to the new
                                // value in column xb + 1.
                                XAndY(Last_Y_Value[i % DBuffer.Count], Value, xb, All_CH[i % DBuffer.Count].MULRIPLE_Y, All_CH[i % DBuffer.Count].Y_START);
                                Pen p5 = new Pen(All_CH[i % DBuffer.Count].CH_COLOUR);
                                try
                                {
                                    g.DrawLine(p5, p, p1);
                                    Last_Y_Value[i % DBuffer.Count] = Value;

                                }
                                catch
                                {
                                    Last_Y_Value[i % DBuffer.Count] = Value;
                                }
                            }
                        }

                    }
                    // A failed block still counts as consumed but does not advance the sweep.
                    if (read_failed)
                    {
                        buffer_count++;
                        continue;
                    }
                    xb = xb + 1;
                    // Marks the block as taken, so the next check looks transmit_register entries
                    // further on.
                    buffer_count++;
                }
                else
                    Thread.Sleep(15);

            }
        }



		#region 画线模块

        /// <summary>
        /// 画网格线
        /// </summary>
        public void drawLine(float length)
        {
            // Each call replaces g with a new Graphics for the control surface, which thread2 then
            // uses.
            Pen grid_pen = new Pen(grid_color, 1);
            g = this.CreateGraphics();
            // Clearing the whole surface also erases the previous live sweep.
            g.Clear(back_ground_color);
            if (net_visible)
            {
                // Grid lines are 2 px dashes every 10 px. The centre column is skipped and drawn
                // later as tick marks.
                for (float i = 0; i < this.Size.Width; i = i + length)//竖线
                {
                    // Compares a float with an integer half width. With width 800 and length 50,
                    // column 400 is skipped.
                    if (i == this.Size.Width / 2)
                        continue;
                    for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                    {
                        try
                        {
                            g.DrawLine(grid_pen, new PointF(i, j * 2), new PointF(i, (j + 1) * 2));
                        }
                        catch
                        {
                        }

                    }
                }
                // Horizontal lines spread from the centre every length px. Example: height 500 and
                // length 50 draw 4 lines each side.
                int ww = (int)(this.Size.Height / 2 / length);

                // Index 0 is skipped because the centre line is drawn as ticks.
                for (float i = 0; i < ww; i++)//正横线
                {
                    try
                    {
                        if (i == 0)
                            continue;
                        for (int j = 0; j < this.Size.Width / 2; j = j + 5)
                        {
                            try
                            {
                                g.DrawLine(grid_pen, new PointF(j * 2, this.Size.Height / 2 + i * length), new PointF((j + 1) * 2, this.Size.Height / 2 + i * length));
                                g.DrawLine(grid_pen, new PointF(j * 2, this.Size.Height / 2 - i * length), new PointF((j + 1) * 2, this.Size.Height / 2 - i * length));
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch { }
                }
                // Dashed border along the bottom edge. The next loop draws the right edge.
                for (int i = 0; i < this.Size.Width / 2; i = i + 5)
                {
                    try
                    {
                        g.DrawLine(grid_pen, new Point(i * 2, this.Height - 1), new Point((i + 1) * 2, this.Height - 1));
                    }
                    catch
                    {
                    }

                }
                for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                {
                    try
                    {
                        g.DrawLine(grid_pen, new PointF(this.Width - 1, j * 2), new PointF(this.Width - 1, (j + 1) * 2));
                    }
                    catch
                    {
                    }
                }
                // Ticks 4 px tall every 10 px along the horizontal centre line. The next loop does
                // the vertical centre line.
                for (int i = 0; i < this.Size.Width / 2; i = i + 5)
                {
                    try
                    {
                        g.DrawLine(grid_pen, new Point(i * 2, this.Height / 2 - 2), new Point(i * 2, this.Height / 2 + 2));
                    }
                    catch
                    {
                    }
                }
                for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                {
                    try
                    {
                        g.DrawLine(grid_pen, new PointF(this.Width / 2 - 2, j * 2), new PointF(this.Width / 2 + 2, j * 2));
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion

        #region 画出某条线
        /// <summary>
        /// 画直线
        /// </summary>
        /// <param name="a">起点的值</param>
        /// <param name="b">终点的值</param>
        /// <param name="k">起点的x序号</param>
        /// <param name="Ym">y轴比例</param>
        /// <param name="ystart">绘制的起点</param>
        private void XAndY(float a, float b, float k, int Ym, int ystart)
        {
            // Maps a value to screen y from the centre. Example: height 500, value 100, Ystretch
            // 1.0 and offset 20 give y = 130.
            p.Y = this.Height / 2 - a * Ystretch[Ym] - ystart;
            p1.Y = this.Height / 2 - b * Ystretch[Ym] - ystart;
            // Column k spans Xstretch[multipleX] px, starting at k times that width.
            p.X = (k) * Xstretch[multipleX];
            p1.X = (k + 1) * Xstretch[multipleX];
        }        

        /// <summary>
        /// 按倍数计算两点的y坐标
        /// </summary>
        /// <param name="mul_or_div">1:乘以倍数 2:除以倍数</param>
        private void XAndY2(int mul_or_div, int muY, float a, float b, int mup, int ystart)
        {
            // mul_or_div 1 multiplies by mup and mul_or_div 2 divides. Callers pass a positive mup.
            switch (mul_or_div)
            {
                case 1:
                    p.Y = this.Height / 2 - a * Ystretch[muY] * mup - ystart;
                    p1.Y = this.Height / 2 - b * Ystretch[muY] * mup - ystart;
                    break;
                case 2:
                    // Example: height 500, Ystretch 1.0, mup 4, value 100 and offset 0 give y =
                    // 225.
                    p.Y = this.Height / 2 - a * Ystretch[muY] / mup - ystart;
                    p1.Y = this.Height / 2 - b * Ystretch[muY] / mup - ystart;
                    break;
            }
        }
        
        

        #endregion

        #region 游标移动
        
        /// <summary>
        /// A or B 键的切换线的改变
        /// </summary>
        /// <param name="e"></param>
        private void vernier_scale_new_location(MouseEventArgs e)
        {
            // Below 800 screen points the X cursor snaps to the pixel of the picked sample.
            // Otherwise it follows the mouse.
            if (Screen_X.Length < 800)
            {
                // a_or_b 0 moves cursor A, 1 moves B, and 2 moves both keeping their last
                // distance.
                switch (a_or_b)
                {
                    case 0:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            // The point's x is truncated to whole pixels.
                            Point pa = new Point((int)Screen_X[screen_x_find_index], 0);
                            X_Vernier_Scale_A.Location = pa;
                            AB_interval = X_Vernier_Scale_A.Location.X - X_Vernier_Scale_B.Location.X;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            // Horizontal cursors always follow the mouse's y.
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_A.Location = pa;
                            ABY_interval = Y_Vernier_Scale_A.Location.Y - Y_Vernier_Scale_B.Location.Y;
                        }
                        break;
                    case 1:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point((int)Screen_X[screen_x_find_index], 0);
                            X_Vernier_Scale_B.Location = pa;
                            AB_interval = X_Vernier_Scale_A.Location.X - X_Vernier_Scale_B.Location.X;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_B.Location = pa;
                            ABY_interval = Y_Vernier_Scale_A.Location.Y - Y_Vernier_Scale_B.Location.Y;
                        }
                        break;
                    case 2:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point((int)Screen_X[screen_x_find_index], 0);
                            X_Vernier_Scale_A.Location = pa;
                            // B keeps the offset measured when A or B was last placed alone.
                            Point pb = new Point((int)Screen_X[screen_x_find_index] - AB_interval, 0);
                            X_Vernier_Scale_B.Location = pb;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_A.Location = pa;
                            Point pb = new Point(0, e.Y - ABY_interval);
                            Y_Vernier_Scale_B.Location = pb;
                        }
                        break;
                }
            }
            else
            {
                switch (a_or_b)
                {
                    case 0:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            // With many points the cursor uses the raw mouse x.
                            Point pa = new Point(e.X, 0);
                            X_Vernier_Scale_A.Location = pa;
                            AB_interval = X_Vernier_Scale_A.Location.X - X_Vernier_Scale_B.Location.X;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_A.Location = pa;
                            ABY_interval = Y_Vernier_Scale_A.Location.Y - Y_Vernier_Scale_B.Location.Y;
                        }
                        break;
                    case 1:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(e.X, 0);
                            X_Vernier_Scale_B.Location = pa;
                            AB_interval = X_Vernier_Scale_A.Location.X - X_Vernier_Scale_B.Location.X;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_B.Location = pa;
                            ABY_interval = Y_Vernier_Scale_A.Location.Y - Y_Vernier_Scale_B.Location.Y;
                        }
                        break;
                    case 2:
                        if (X_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(e.X, 0);
                            X_Vernier_Scale_A.Location = pa;
                            Point pb = new Point(e.X - AB_interval, 0);
                            X_Vernier_Scale_B.Location = pb;
                        }
                        if (Y_Vernier_Scale_A.Visible)
                        {
                            Point pa = new Point(0, e.Y);
                            Y_Vernier_Scale_A.Location = pa;
                            Point pb = new Point(0, e.Y - ABY_interval);
                            Y_Vernier_Scale_B.Location = pb;
                        }
                        break;
                }
            }
            
        }
        private void Return_y_value()
        {
        }
        #endregion

        /// <summary>
        /// 创建基础集合
        /// </summary>
        public void Divide()
        {
            // Packs the enabled channels into indexes 0 to n-1 in ch1..ch4 order. Example: ch2 and
            // ch4 on map ch2 to 0 and ch4 to 1. The drive interleaves samples in this same order.
            DBuffer = new Dictionary<int, ArrayList>();
            All_CH = new Dictionary<int, CH>();
            filter_buffer = new Dictionary<int, ArrayList>();
            if (ch1.CH_ON)
            {
                // Assigning the same lists keeps their data, so running Divide again does not
                // clear samples.
                DBuffer[0] = VideoBuffer1;
                filter_buffer[0] = ch1_filter;
                All_CH[0] = ch1;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    DBuffer[0] = VideoBuffer2;
                    filter_buffer[0] = ch2_filter;
                    All_CH[0] = ch2;
                }
                else
                {
                    // ch1 on pushes ch2 to index 1.
                    DBuffer[1] = VideoBuffer2;
                    filter_buffer[1] = ch2_filter;
                    All_CH[1] = ch2;
                }
            }
            if (ch3.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        DBuffer[0] = VideoBuffer3;
                        filter_buffer[0] = ch3_filter;
                        All_CH[0] = ch3;
                    }
                    else
                    {
                        DBuffer[1] = VideoBuffer3;
                        filter_buffer[1] = ch3_filter;
                        All_CH[1] = ch3;
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        DBuffer[1] = VideoBuffer3;
                        filter_buffer[1] = ch3_filter;
                        All_CH[1] = ch3;
                    }
                    else
                    {
                        DBuffer[2] = VideoBuffer3;
                        filter_buffer[2] = ch3_filter;
                        All_CH[2] = ch3;
                    }

                }
            }
            if (ch4.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            filter_buffer[0] = ch4_filter;
                            DBuffer[0] = VideoBuffer4;
                            All_CH[0] = ch4;
                        }
                        else
                        {
                            filter_buffer[1] = ch4_filter;
                            DBuffer[1] = VideoBuffer4;
                            All_CH[1] = ch4;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            filter_buffer[1] = ch4_filter;
                            DBuffer[1] = VideoBuffer4;
                            All_CH[1] = ch4;
                        }
                        else
                        {
                            filter_buffer[2] = ch4_filter;
                            DBuffer[2] = VideoBuffer4;
                            All_CH[2] = ch4;
                        }
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            filter_buffer[1] = ch4_filter;
                            DBuffer[1] = VideoBuffer4;
                            All_CH[1] = ch4;
                        }
                        else
                        {
                            filter_buffer[2] = ch4_filter;
                            DBuffer[2] = VideoBuffer4;
                            All_CH[2] = ch4;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            filter_buffer[2] = ch4_filter;
                            DBuffer[2] = VideoBuffer4;
                            All_CH[2] = ch4;
                        }
                        else
                        {
                            // Only with all four on does ch4 reach index 3.
                            filter_buffer[3] = ch4_filter;
                            DBuffer[3] = VideoBuffer4;
                            All_CH[3] = ch4;
                        }
                    }
                }
            }
            // The block size always holds whole rows of interleaved samples. 18 registers are 6
            // rows of 3 channels, and 20 registers are 5 rows of 4, 10 rows of 2 or 20 rows of 1.
            // 20 is not a multiple of 3.
            if (DBuffer.Count == 3)
                transmit_register = 18;
            else
                transmit_register = 20;
        }

        /// <summary>
        /// 创建通道类型基础集合
        /// </summary>
        public void Divide_CH_Struct()
        {
            // Same packing as Divide, for channel settings only. It is rerun after Y offsets
            // change.
            All_CH = new Dictionary<int, CH>();
            // Builds only the channel map, leaving DBuffer and filter_buffer as they are.
            if (ch1.CH_ON)
            {
                this.All_CH[0] = ch1;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    this.All_CH[0] = ch2;
                }
                else
                {
                    this.All_CH[1] = ch2;
                }
            }
            if (ch3.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        this.All_CH[0] = ch3;
                    }
                    else
                    {
                        this.All_CH[1] = ch3;
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        this.All_CH[1] = ch3;
                    }
                    else
                    {
                        this.All_CH[2] = ch3;
                    }

                }
            }
            if (ch4.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            this.All_CH[0] = ch4;
                        }
                        else
                        {
                            this.All_CH[1] = ch4;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            this.All_CH[1] = ch4;
                        }
                        else
                        {
                            this.All_CH[2] = ch4;
                        }
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            this.All_CH[1] = ch4;
                        }
                        else
                        {
                            this.All_CH[2] = ch4;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            this.All_CH[2] = ch4;
                        }
                        else
                        {
                            this.All_CH[3] = ch4;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  特征种子点Lst
        /// </summary>
        public void Divide_SBuffer()
        {
            // Same packing for the screen lists. Screen_Buffer always belongs to ch1 and
            // Screen_Buffer3 to ch4.
            SBuffer = new Dictionary<int, ArrayList>();
            // The screen lists must exist first, which MultipleExchange ensures. Before that the
            // entries are null.
            if (ch1.CH_ON)
            {
                this.SBuffer[0] = Screen_Buffer;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    this.SBuffer[0] = Screen_Buffer1;
                }
                else
                {
                    this.SBuffer[1] = Screen_Buffer1;
                }
            }
            if (ch3.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        this.SBuffer[0] = Screen_Buffer2;
                    }
                    else
                    {
                        this.SBuffer[1] = Screen_Buffer2;
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        this.SBuffer[1] = Screen_Buffer2;
                    }
                    else
                    {
                        this.SBuffer[2] = Screen_Buffer2;
                    }

                }
            }
            if (ch4.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            SBuffer[0] = Screen_Buffer3;
                        }
                        else
                        {
                            SBuffer[1] = Screen_Buffer3;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            SBuffer[1] = Screen_Buffer3;
                        }
                        else
                        {
                            SBuffer[2] = Screen_Buffer3;
                        }
                    }
                }
                else
                {
                    if (!ch2.CH_ON)
                    {
                        if (!ch3.CH_ON)
                        {
                            SBuffer[1] = Screen_Buffer3;
                        }
                        else
                        {
                            SBuffer[2] = Screen_Buffer3;
                        }
                    }
                    else
                    {
                        if (!ch3.CH_ON)
                        {
                            SBuffer[2] = Screen_Buffer3;
                        }
                        else
                        {
                            SBuffer[3] = Screen_Buffer3;
                        }
                    }
                }
            }
        }

        #region 横坐标标准
        
        /// <summary>
        /// X轴上的缓存标准移动数据
        /// </summary>
        public void XMoveStandard()
        {
            // The number of columns in one live sweep. Each value times its Xstretch entry is 800
            // px. Example: 16 * 50 and 40000 * 0.02.
            switch (multipleX)
            {
				case 0:
                xStandard = 40000f;
                break;
            case 1:
                xStandard = 8000;
                break;
            case 2:
                xStandard = 4000.0f;
                break;
            case 3:
                xStandard = 800.0f;
                break;
            case 4:
                xStandard = 160.0f;
                break;
            case 5:
                xStandard = 80.0f;
                break;
				case 6:
	            xStandard = 16f;
                break;
            }
        }
        #endregion

        #region fuction

        int limit(int a, int b, int c)
        {
            // Clamps a into [b, c]. When b > c it returns c.
            if (a < b) a = b;
            if (a > c) a = c;
            return a;
        }

        #endregion

        #region 属性设置get and set


        /// <summary>
        /// 设置通道1y轴的比例
        /// </summary>
        public void CH1_Mulriple_y(int mulriple_y)
        {
            // mulriple_y indexes Ystretch, so it must lie in 0 to 9.
            this.ch1.MULRIPLE_Y = mulriple_y;
        }
        /// <summary>
        /// 设置通道2y轴的比例
        /// </summary>
        public void CH2_Mulriple_y(int mulriple_y)
        {
            this.ch2.MULRIPLE_Y = mulriple_y;
        }
        /// <summary>
        /// 设置通道3y轴的比例
        /// </summary>
        public void CH3_Mulriple_y(int mulriple_y)
        {
            this.ch3.MULRIPLE_Y = mulriple_y;
        }
        /// <summary>
        /// 设置通道4y轴的比例
        /// </summary>
        public void CH4_Mulriple_y(int mulriple_y)
        {
            this.ch4.MULRIPLE_Y = mulriple_y;
        }
        /// <summary>
        /// 返回通道1y轴的比例
        /// </summary>
        public int RCH1_Mulriple_y()
        {
            return this.ch1.MULRIPLE_Y;
        }
        /// <summary>
        /// 返回通道2y轴的比例
        /// </summary>
        public int RCH2_Mulriple_y()
        {
            return this.ch2.MULRIPLE_Y;
        }
        /// <summary>
        /// 返回通道3y轴的比例
        /// </summary>
        public int RCH3_Mulriple_y()
        {
            return this.ch3.MULRIPLE_Y;
        }
        /// <summary>
        /// 返回通道4y轴的比例
        /// </summary>
        public int RCH4_Mulriple_y()
        {
            return this.ch4.MULRIPLE_Y;
        }
        /// <summary>
        /// 设置通道1的颜色
        /// </summary>
        /// <param name="color"></param>
        public void CH1_Color(Color color)
        {
            // Trace colours apply at the next draw. Trigger marker colours are set only at Start.
            this.ch1.CH_COLOUR = color;
        }
        /// <summary>
        /// 设置通道2的颜色
        /// </summary>
        /// <param name="color"></param>
        public void CH2_Color(Color color)
        {
            this.ch2.CH_COLOUR = color;
        }
        /// <summary>
        /// 设置通道3的颜色
        /// </summary>
        /// <param name="color"></param>
        public void CH3_Color(Color color)
        {
            this.ch3.CH_COLOUR = color;
        }
        /// <summary>
        /// 设置通道4的颜色
        /// </summary>
        /// <param name="color"></param>
        public void CH4_Color(Color color)
        {
            this.ch4.CH_COLOUR = color;
        }
        /// <summary>
        /// 设置通道1是否开启
        /// </summary>
        public void CH1_On(bool ifon)
        {
            // Divide must run again before the change affects capture or drawing.
            this.ch1.CH_ON = ifon;
        }
        /// <summary>
        /// 设置通道2是否开启
        /// </summary>
        public void CH2_On(bool ifon)
        {
            this.ch2.CH_ON = ifon;
        }
        /// <summary>
        /// 设置通道3是否开启
        /// </summary>
        public void CH3_On(bool ifon)
        {
            this.ch3.CH_ON = ifon;
        }
        /// <summary>
        /// 设置通道4是否开启
        /// </summary>
        public void CH4_On(bool ifon)
        {
            this.ch4.CH_ON = ifon;
        }
        /// <summary>
        /// 设置通道1的特殊标识
        /// </summary>
        public void CH1_SP(int sp)
        {
            // The code is read for every sample as it is processed, so a change applies from the
            // next sample.
            this.ch1.CH_SPECIAL = sp;
        }
        /// <summary>
        /// 设置通道2的特殊标识
        /// </summary>
        public void CH2_SP(int sp)
        {
            this.ch2.CH_SPECIAL = sp;
        }
        /// <summary>
        /// 设置通道3的特殊标识
        /// </summary>
        public void CH3_SP(int sp)
        {
            this.ch3.CH_SPECIAL = sp;
        }
        /// <summary>
        /// 设置通道4的特殊标识
        /// </summary>
        public void CH4_SP(int sp)
        {
            this.ch4.CH_SPECIAL = sp;
        }
        /// <summary>
        /// 获得通道1的当前y值
        /// </summary>
        public float CH1_ReturnValue()
        {
            // Value stored by the last mouse-down that matched a point.
            return this.ch1.CH_RETURN_VALUE;
        }
        /// <summary>
        /// 获得通道2的当前y值
        /// </summary>
        public float CH2_ReturnValue()
        {
            return this.ch2.CH_RETURN_VALUE;
        }
        /// <summary>
        /// 获得通道3的当前y值
        /// </summary>
        public float CH3_ReturnValue()
        {
            return this.ch3.CH_RETURN_VALUE;
        }
        /// <summary>
        /// 获得通道4的当前y值
        /// </summary>
        public float CH4_ReturnValue()
        {
            return this.ch4.CH_RETURN_VALUE;
        }

        /// <summary>
        /// 设置通道1是否绘制
        /// </summary>
        /// <param name="ifdraw"></param>
        public void CH1_Draw(bool ifdraw)
        {
            // paint_function skips channels that are off. thread2 draws them regardless.
            this.ch1.CH_DRAW = ifdraw;
        }
        /// <summary>
        /// 设置通道2是否绘制
        /// </summary>
        /// <param name="ifdraw"></param>
        public void CH2_Draw(bool ifdraw)
        {
            this.ch2.CH_DRAW = ifdraw;
        }        /// <summary>
        /// 设置通道3是否绘制
        /// </summary>
        /// <param name="ifdraw"></param>
        public void CH3_Draw(bool ifdraw)
        {
            this.ch3.CH_DRAW = ifdraw;
        }        /// <summary>
        /// 设置通道4是否绘制
        /// </summary>
        /// <param name="ifdraw"></param>
        public void CH4_Draw(bool ifdraw)
        {
            this.ch4.CH_DRAW = ifdraw;
        }

        /// <summary>
        /// 设置通道1绘制的起点
        /// </summary>
        /// <param name="set_start"></param>
        public void CH1_SetStart(int set_start)
        {
            // Y_START is subtracted from screen y, so a larger value draws the trace higher.
            this.ch1.Y_START = set_start;
        }
        /// <summary>
        /// 设置通道2绘制的起点
        /// </summary>
        /// <param name="set_start"></param>
        public void CH2_SetStart(int set_start)
        {
            this.ch2.Y_START = set_start;
        }
        /// <summary>
        /// 设置通道3绘制的起点
        /// </summary>
        /// <param name="set_start"></param>
        public void CH3_SetStart(int set_start)
        {
            this.ch3.Y_START = set_start;
        }
        /// <summary>
        /// 设置通道4绘制的起点
        /// </summary>
        /// <param name="set_start"></param>
        public void CH4_SetStart(int set_start)
        {
            this.ch4.Y_START = set_start;
        }
        /// <summary>
        /// 获得通道1绘制的起点
        /// </summary>
        /// <returns></returns>
        public int CH1_GetStart()
        {
            return ch1.Y_START;
        }
        /// <summary>
        /// 获得通道2绘制的起点
        /// </summary>
        /// <returns></returns>
        public int CH2_GetStart()
        {
            return ch2.Y_START;
        }
        /// <summary>
        /// 获得通道3绘制的起点
        /// </summary>
        /// <returns></returns>
        public int CH3_GetStart()
        {
            return ch3.Y_START;
        }
        /// <summary>
        /// 获得通道4绘制的起点
        /// </summary>
        /// <returns></returns>
        public int CH4_GetStart()
        {
            return ch4.Y_START;
        }
        #endregion

        #region 通道起点移动

        /// <summary>
        /// 移动通道绘制的起点并刷新通道标识
        /// </summary>
        /// <param name="delta">移动量</param>
        public void DEF_Start(int delta)
        {
            // lock_num 0 moves every visible channel, and 1 to 4 move only the held label. Markers
            // sit at y = 244 - Y_START. Example: Y_START 0 and delta 10 move label and trace down
            // 10 px to 254.
            switch (lock_num)
            {
                case 0:
                    if (ch1.CH_ON && ch1.CH_DRAW && ch1.CH_SPECIAL != 1 && ch1.CH_SPECIAL != 3 && ch1.CH_SPECIAL != 17)
                    {
                        // Bit channels keep their offset in step but hide the label.
                        if (ch1.CH_SPECIAL == 20 || ch1.CH_SPECIAL == 21)
                            label1.Visible = false;
                        else
                            label1.Visible = true;
                        // A positive delta (dragging down) lowers Y_START, moving the trace and
                        // label down together.
                        ch1.Y_START -= delta;
                        label1.Location = new Point(18, 244 - ch1.Y_START);
                        label1.BackColor = ch1.CH_COLOUR;
                    }
                    else
                        label1.Visible = false;
                    if (ch2.CH_ON && ch2.CH_DRAW && ch2.CH_SPECIAL != 1 && ch2.CH_SPECIAL != 3 && ch2.CH_SPECIAL != 17)
                    {
                        if (ch2.CH_SPECIAL == 20 || ch2.CH_SPECIAL == 21)
                            label2.Visible = false;
                        else
                            label2.Visible = true;
                        ch2.Y_START -= delta;
                        label2.Location = new Point(18, 244 - ch2.Y_START);
                        label2.BackColor = ch2.CH_COLOUR;
                    }
                    else
                        label2.Visible = false;
                    // ch3 and ch4 test only codes 1 and 3, so their labels also show for codes 17,
                    // 20 and 21.
                    if (ch3.CH_ON && ch3.CH_DRAW && ch3.CH_SPECIAL != 1 && ch3.CH_SPECIAL != 3)
                    {
                        label3.Visible = true;
                        ch3.Y_START -= delta;
                        label3.Location = new Point(18, 244 - ch3.Y_START);
                        label3.BackColor = ch3.CH_COLOUR;
                    }
                    else
                        label3.Visible = false;
                    if (ch4.CH_ON && ch4.CH_DRAW && ch4.CH_SPECIAL != 1 && ch4.CH_SPECIAL != 3)
                    {
                        label4.Visible = true;
                        ch4.Y_START -= delta;
                        label4.Location = new Point(18, 244 - ch4.Y_START);
                        label4.BackColor = ch4.CH_COLOUR;
                    }
                    else
                        label4.Visible = false;
                    break;
                case 1:
                    // A held label moves its channel even when that channel is off.
                    ch1.Y_START -= delta;
                    label1.Location = new Point(18, 244 - ch1.Y_START);
                    label1.BackColor = ch1.CH_COLOUR;
                    break;
                case 2:
                    ch2.Y_START -= delta;
                    label2.Location = new Point(18, 244 - ch2.Y_START);
                    label2.BackColor = ch2.CH_COLOUR;
                    break;
                case 3:
                    ch3.Y_START -= delta;
                    label3.Location = new Point(18, 244 - ch3.Y_START);
                    label3.BackColor = ch3.CH_COLOUR;
                    break;
                case 4:
                    ch4.Y_START -= delta;
                    label4.Location = new Point(18, 244 - ch4.Y_START);
                    label4.BackColor = ch4.CH_COLOUR;
                    break;
            }
        }

        /// <summary>
        /// 载入进度条的回调
        /// </summary>
        public void LoadProgress(ProgressBarRunning pbr, ProgressBarFinish pbf)
        {
            // Both callbacks are stored for later. PBFinish runs when an XML load completes.
            PBRun = pbr;
            PBFinish = pbf;
        }
        #endregion

        #region 预留的通道游标

        public void del_pic_new_location(int index, float x, float y)
        {
            // Coordinates are truncated to whole pixels.
            Point p = new Point((int)x, (int)y);
            // Calls can come from the worker thread, so they are re-sent through Invoke to the UI
            // thread.
            if (pic_trigger1.InvokeRequired)
            {
                del_param_int dp = new del_param_int(del_pic_new_location);
                // Invoke waits until the UI thread has run the call.
                this.Invoke(dp,index,x,y);
            }
            else
                switch (index + 1)
                {
                    case 1:
                        pic_trigger1.Location = p;
                        pic_trigger1.Visible = true;
                        break;
                    case 2:
                        pic_trigger2.Location = p;
                        pic_trigger2.Visible = true;
                        break;
                    case 3:
                        pic_trigger3.Location = p;
                        pic_trigger3.Visible = true;
                        break;
                    case 4:
                        pic_trigger4.Location = p;
                        pic_trigger4.Visible = true;
                        break;
                }
        }
        #endregion

        #region 数据反序列化

        /// <summary>
        /// 常滤波精简除法得到补偿值
        /// </summary>
        /// <param name="spd"></param>
        /// <returns></returns>
        public int filter_proc_const_macro(int spd)
        {
            // First-order filter in 16.16 fixed point. filter_var holds the state and moves toward
            // the input by coefficient * 2 / 65536 of the gap on each call. Example: coefficient
            // 16384, state 0, input 100 gives 50 after the caller's >> 16, then 75 on the next
            // call. The state is kept between calls and captures.
            int spi = spd << 0x10;
            // Inputs here are raw 16-bit words, so spd << 16 fits in an int. Subtracting the state
            // gives the gap.
            spi = spi - filter_var;
            // Only the integer part of the gap is multiplied by the gain.
            spi = (spi >> 16) * filtering_coefficient;
            spi <<= 1;
            filter_var = spi + filter_var;
            return filter_var;
        }

        /// <summary>
        /// 均值滤波
        /// </summary>
        /// <param name="index">存放在缓冲区的索引</param>
        /// <param name="temp_param">当前值</param>
        public void filter_proc_as_average_number(int index, ref float temp_param)
        {
            // Moving average over the last filter_range samples for one channel. It only acts in
            // oscillograph mode.
            if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
            {
                // Full window: the oldest sample is dropped, and the average is taken over exactly
                // filter_range entries.
                if (filter_buffer[index].Count >= this.filter_range)
                {
                    filter_buffer[index].RemoveAt(0);
                    filter_buffer[index].Add(temp_param);
                    float here_param = 0;
                    for (int i = 0; i < filter_range; i++)
                    {
                        here_param += int.Parse(filter_buffer[index][i].ToString());
                    }
                    temp_param = here_param / filter_range;
                }
                else
                {
                    // Partial window: every sample so far is averaged.
                    filter_buffer[index].Add(temp_param);
                    int total_count = 0;
                    for (int i = 0; i < filter_buffer[index].Count; i++)
                    {
                        total_count += int.Parse(filter_buffer[index][i].ToString());
                    }
                    // Until the window is full, the average uses integer division. Example: 1 and
                    // 2 average to 1. Once full, the division is in float: 2, 3, 4, 5 give 3.5.
                    temp_param = total_count / filter_buffer[index].Count;

                }
            }


        }
        #endregion

        private void UserControl1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// out灯的显示
        /// </summary>
        /// <param name="visible"></param>
        public void out_visible(bool visible)
        {
            // Shows or hides all 16 output labels together. in_visible below does the same for
            // inputs.
            labelOUT0.Visible = visible;
            labelOUT1.Visible = visible;
            labelOUT2.Visible = visible;
            labelOUT3.Visible = visible;
            labelOUT4.Visible = visible;
            labelOUT5.Visible = visible;
            labelOUT6.Visible = visible;
            labelOUT7.Visible = visible;
            labelOUT8.Visible = visible;
            labelOUT9.Visible = visible;
            labelOUT10.Visible = visible;
            labelOUT11.Visible = visible;
            labelOUT12.Visible = visible;
            labelOUT13.Visible = visible;
            labelOUT14.Visible = visible;
            labelOUT15.Visible = visible;
        }
        /// <summary>
        /// in灯的显示
        /// </summary>
        /// <param name="visible"></param>
        public void in_visible(bool visible)
        {
            labelIN0.Visible = visible;
            labelIN1.Visible = visible;
            labelIN2.Visible = visible;
            labelIN3.Visible = visible;
            labelIN4.Visible = visible;
            labelIN5.Visible = visible;
            labelIN6.Visible = visible;
            labelIN7.Visible = visible;
            labelIN8.Visible = visible;
            labelIN9.Visible = visible;
            labelIN10.Visible = visible;
            labelIN11.Visible = visible;
            labelIN12.Visible = visible;
            labelIN13.Visible = visible;
            labelIN14.Visible = visible;
            labelIN15.Visible = visible;
        }
        /// <summary>
        /// 压下通道1标识
        /// </summary>
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            // Converts the label-relative point to control coordinates for the drag.
            lock_num = 1;
            this.mouse_start.X = this.label1.Location.X + e.X;
            this.mouse_start.Y = this.label1.Location.Y + e.Y;
            // The label stays disabled until mouse-up re-enables it.
            label1.Enabled = false;
        }
        /// <summary>
        /// 压下通道2标识
        /// </summary>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouse_start.X = this.label2.Location.X + e.X;
            this.mouse_start.Y = this.label2.Location.Y + e.Y;
            // lock_num 2 makes DEF_Start move only ch2 while dragging.
            lock_num = 2;
            label2.Enabled = false;
        }
        /// <summary>
        /// 按下通道3标识
        /// </summary>
        private void label3_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouse_start.X = this.label3.Location.X + e.X;
            this.mouse_start.Y = this.label3.Location.Y + e.Y;
            lock_num = 3;
            label3.Enabled = false;
        }
        /// <summary>
        /// 按下通道4标识
        /// </summary>
        private void label4_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouse_start.X = this.label4.Location.X + e.X;
            this.mouse_start.Y = this.label4.Location.Y + e.Y;
            lock_num = 4;
            label4.Enabled = false;
        }
        private void label1_MouseMove(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// 游标颜色
        /// </summary>
        /// <param name="lab">A or B</param>
        /// <param name="color"></param>
        public void vernier_scale_set_color(string lab,Color color)
        {
            // Any other name is ignored.
            switch (lab)
            {
                case "A":
                    X_Vernier_Scale_A.BackColor = color;
                    Y_Vernier_Scale_A.BackColor = color;
                    break;
                case "B":
                    X_Vernier_Scale_B.BackColor = color;
                    Y_Vernier_Scale_B.BackColor = color;
                    break;
            }
        }



        private void labelIN0_Click(object sender, EventArgs e)
        {
            lable_click_event(0, labelIN0);
        }
        private void labelIN1_Click(object sender, EventArgs e)
        {
            lable_click_event(1, labelIN1);
        }
        private void labelIN2_Click(object sender, EventArgs e)
        {
            lable_click_event(2, labelIN2);
        }
        private void labelIN3_Click(object sender, EventArgs e)
        {
            lable_click_event(3, labelIN3);
        }
        private void labelIN4_Click(object sender, EventArgs e)
        {
            lable_click_event(4, labelIN4);
        }
        private void labelIN5_Click(object sender, EventArgs e)
        {
            lable_click_event(5, labelIN5);
        }
        private void labelIN6_Click(object sender, EventArgs e)
        {
            lable_click_event(6, labelIN6);
        }
        private void labelIN7_Click(object sender, EventArgs e)
        {
            lable_click_event(7, labelIN7);
        }
        private void labelIN8_Click(object sender, EventArgs e)
        {
            lable_click_event(8, labelIN8);
        }
        private void labelIN9_Click(object sender, EventArgs e)
        {
            lable_click_event(9, labelIN9);
        }
        private void labelIN10_Click(object sender, EventArgs e)
        {
            lable_click_event(10, labelIN10);
        }
        private void labelIN11_Click(object sender, EventArgs e)
        {
            lable_click_event(11, labelIN11);
        }
        private void labelIN12_Click(object sender, EventArgs e)
        {
            lable_click_event(12, labelIN12);
        }
        private void labelIN13_Click(object sender, EventArgs e)
        {
            lable_click_event(13, labelIN13);
        }
        private void labelIN14_Click(object sender, EventArgs e)
        {
            lable_click_event(14, labelIN14);
        }
        private void labelIN15_Click(object sender, EventArgs e)
        {
            lable_click_event(15, labelIN15);
        }


        private void labelOUT0_Click(object sender, EventArgs e)
        {
            lable_click_event(16, labelOUT0);
        }
        private void labelOUT1_Click(object sender, EventArgs e)
        {
            lable_click_event(17, labelOUT1);
        }
        private void labelOUT2_Click(object sender, EventArgs e)
        {
            lable_click_event(18, labelOUT2);
        }
        private void labelOUT3_Click(object sender, EventArgs e)
        {
            lable_click_event(19, labelOUT3);
        }
        private void labelOUT4_Click(object sender, EventArgs e)
        {
            lable_click_event(20, labelOUT4);
        }
        private void labelOUT5_Click(object sender, EventArgs e)
        {
            lable_click_event(21, labelOUT5);
        }
        private void labelOUT6_Click(object sender, EventArgs e)
        {
            lable_click_event(22, labelOUT6);
        }
        private void labelOUT7_Click(object sender, EventArgs e)
        {
            lable_click_event(23, labelOUT7);
        }
        private void labelOUT8_Click(object sender, EventArgs e)
        {
            lable_click_event(24, labelOUT8);
        }
        private void labelOUT9_Click(object sender, EventArgs e)
        {
            lable_click_event(25, labelOUT9);
        }
        private void labelOUT10_Click(object sender, EventArgs e)
        {
            lable_click_event(26, labelOUT10);
        }
        private void labelOUT11_Click(object sender, EventArgs e)
        {
            lable_click_event(27, labelOUT11);
        }
        private void labelOUT12_Click(object sender, EventArgs e)
        {
            lable_click_event(28, labelOUT12);
        }
        private void labelOUT13_Click(object sender, EventArgs e)
        {
            lable_click_event(29, labelOUT13);
        }
        private void labelOUT14_Click(object sender, EventArgs e)
        {
            lable_click_event(30, labelOUT14);
        }
        private void labelOUT15_Click(object sender, EventArgs e)
        {
            lable_click_event(31, labelOUT15);
        }



        private void lable_click_event(int index, Label lab)
        {
            bool Bit;
            // White means the bit is shown. Output labels use indexes 16 to 31, which map to bits
            // 0 to 15. The shared BitArray changes drawing at the next paint.
            Bit = lab.BackColor.Equals(Color.White) ? true : false;
            if (index > 15)
            {
                // Example: index 20 toggles output bit 4.
                Out_Bit_Flag[index - 16] = !Bit;
                lab.BackColor = Bit ? Color.Gray : Color.White;
            }
            else
            {
                In_Bit_Flag[index] = !Bit;
                lab.BackColor = Bit ? Color.Gray : Color.White;
            }
        }

        /// <summary>
        /// 获得压下通道的y坐标值
        /// </summary>
        public int get_lable_y(int index)
        {
            // Any index other than 1 to 4 returns 0.
            int lable_y = 0;
            switch (index)
            {
                case 1:
                    lable_y = label1.Location.Y;
                    break;
                case 2:
                    lable_y = label2.Location.Y;
                    break;
                case 3:
                    lable_y = label3.Location.Y;
                    break;
                case 4:
                    lable_y = label4.Location.Y;
                    break;
            }
            return lable_y;
        }

        /// <summary>
        /// 增加启动按钮，启动读所有的存储
        /// </summary>
        public void search()
        {
            try
            {
                // index is compact, matching SBuffer and All_CH.
                int index = 0;
                // ch1 coded 1 or 3 has no screen data, so the next channel is used.
                if (ch1.CH_SPECIAL == 1 || ch1.CH_SPECIAL == 3)
                    index = 1;
                float y_value = 0;
                // Moves the first plotted sample of the first shown channel to y = 250. Example: y
                // 400 gives DEF_Start(-150). Both branches work out to -(y - 250).
                if (multiple > 0)
                    y_value = this.Height / 2 - float.Parse(SBuffer[index][0].ToString()) * Ystretch[All_CH[index].MULRIPLE_Y] * multiple - All_CH[index].Y_START;
                else
                    y_value = this.Height / 2 - float.Parse(SBuffer[index][0].ToString()) * Ystretch[All_CH[index].MULRIPLE_Y] / (-multiple) - All_CH[index].Y_START;
                if (y_value > 0)
                    DEF_Start(-((int)y_value - 250));
                else
                    DEF_Start(((int)(-y_value) + 250));
                Divide_CH_Struct();
                
            }
            catch { }
        }

        private void UserControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            paint_function();
        }

        public void paint_function()
        {
            if (start_paint)
            {
                // Draws into a new bitmap and assigns it at the end. An exception stops the traces
                // but still shows the bitmap.
                Bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                // This local Graphics draws only into the bitmap, not onto the control surface
                // that thread2 uses.
                Graphics g = Graphics.FromImage(Bmp);
                g.Clear(back_ground_color);

                // Same 50 px spacing as drawLine(50) in Start.
                int back_length = 50;
                Pen grid_pen = new Pen(grid_color, 1);
                if (net_visible)
                {
                    for (float i = 0; i < this.Size.Width; i = i + back_length)//竖线
                    {
                        if (i == this.Size.Width / 2)
                            continue;
                        for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                        {
                            try
                            {
                                g.DrawLine(grid_pen, new PointF(i, j * 2), new PointF(i, (j + 1) * 2));
                            }
                            catch
                            {
                            }

                        }
                    }
                    // Integer division. Height 500 gives 5, so lines are drawn 1 to 4 steps from
                    // the centre.
                    int ww = this.Size.Height / 2 / back_length;

                    for (float i = 0; i < ww; i++)//正横线
                    {
                        try
                        {
                            if (i == 0)
                                continue;
                            for (int j = 0; j < this.Size.Width / 2; j = j + 5)
                            {
                                try
                                {
                                    g.DrawLine(grid_pen, new PointF(j * 2, this.Size.Height / 2 + i * back_length), new PointF((j + 1) * 2, this.Size.Height / 2 + i * back_length));
                                    g.DrawLine(grid_pen, new PointF(j * 2, this.Size.Height / 2 - i * back_length), new PointF((j + 1) * 2, this.Size.Height / 2 - i * back_length));
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch { }
                    }
                    for (int i = 0; i < this.Size.Width / 2; i = i + 5)
                    {
                        try
                        {
                            g.DrawLine(grid_pen, new Point(i * 2, this.Height - 1), new Point((i + 1) * 2, this.Height - 1));
                        }
                        catch
                        {
                        }

                    }
                    for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                    {
                        try
                        {
                            g.DrawLine(grid_pen, new PointF(this.Width - 1, j * 2), new PointF(this.Width - 1, (j + 1) * 2));
                        }
                        catch
                        {
                        }
                    }
                    for (int i = 0; i < this.Size.Width / 2; i = i + 5)
                    {
                        try
                        {
                            g.DrawLine(grid_pen, new Point(i * 2, this.Height / 2 - 2), new Point(i * 2, this.Height / 2 + 2));
                        }
                        catch
                        {
                        }
                    }
                    for (int j = 0; j < this.Size.Height / 2; j = j + 5)
                    {
                        try
                        {
                            g.DrawLine(grid_pen, new PointF(this.Width / 2 - 2, j * 2), new PointF(this.Width / 2 + 2, j * 2));
                        }
                        catch
                        {

                        }
                    }
                }
                // The zoom box is drawn while the button is held in rectangle mode.
                if (enable_rectangle && check_mouse_down)
                {
                    Pen rect_pen = new Pen(Color.Red, 2);
                    // The other two corners come from mixing the two points' coordinates.
                    Point point1 = new Point(last_mouse_point.X, Front_mouse_point.Y);
                    Point point2 = new Point(Front_mouse_point.X, last_mouse_point.Y);
                    g.DrawLine(rect_pen, Front_mouse_point, point1);
                    g.DrawLine(rect_pen, Front_mouse_point, point2);
                    g.DrawLine(rect_pen, point1, last_mouse_point);
                    g.DrawLine(rect_pen, point2, last_mouse_point);
                }
                try
                {
                    // One try covers all traces, so an exception skips the remaining channels.
                    for (int j = 0; j < DBuffer.Count; j++)
                    {
                        if (!All_CH[j].CH_DRAW)
                            continue;
                        // Low-word channels and code 19 have no screen data.
                        if (All_CH[j].CH_SPECIAL == 1 || All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 19)
                        {
                            continue;
                        }
                        else if (All_CH[j].CH_SPECIAL > 19)
                        {
                            // Bit traces are redrawn from the screen buffer the same way as live.
                            // Only bits enabled in Dic_In_Out_Bit are drawn.
                            for (int i = 0; i < SBuffer[j].Count - 1; i++)
                            {
                                string value1 = SBuffer[j][i].ToString();
                                string value2 = SBuffer[j][i + 1].ToString();
                                // Bit rows use Screen_X directly, without the over_view_multiply
                                // division.
                                p.X = Screen_X[i];
                                p1.X = Screen_X[i + 1];
                                // Bit channels hold raw integer words, so they are parsed as int.
                                BitArray ba2 = new BitArray(new[] { int.Parse(value2) });
                                BitArray ba1 = new BitArray(new[] { int.Parse(value1) });
                                
                                for (int ii = 0; ii < 16; ii++)
                                {
                                    if (!Dic_In_Out_Bit[All_CH[j].CH_SPECIAL][ii])
                                    {
                                        continue;
                                    }
                                    Pen p5;
                                    // The new word's bit sets the end height and the colour.
                                    if (ba2[ii])
                                    {
                                        p1.Y = (All_CH[j].CH_SPECIAL == 20 ? in_start[ii] : out_start[ii]) - 10;
                                        p5 = new Pen(All_CH[j].CH_SPECIAL == 20 ? in_high_colour : out_high_colour);
                                    }
                                    else
                                    {
                                        p1.Y = All_CH[j].CH_SPECIAL == 20 ? in_start[ii] : out_start[ii];
                                        p5 = new Pen(All_CH[j].CH_SPECIAL == 20 ? in_low_colour : out_low_colour);
                                    }
                                    // The previous word's bit sets the start height.
                                    if (ba1[ii])
                                    {
                                        p.Y = (All_CH[j].CH_SPECIAL == 20 ? in_start[ii] : out_start[ii]) - 10;
                                        

                                    }
                                    else
                                    {
                                        p.Y = All_CH[j].CH_SPECIAL == 20 ? in_start[ii] : out_start[ii];
                                    }
                                    g.DrawLine(p5, p, p1);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < SBuffer[j].Count - 1; i++)
                            {
                                float value1 = 0;
                                float value2 = 0;
                                // Screen values are stored as objects and parsed back to float.
                                value1 = float.Parse(SBuffer[j][i].ToString());
                                value2 = float.Parse(SBuffer[j][i + 1].ToString());
                                // Screen X is divided by over_view_multiply so the widened point
                                // set still fits the width.
                                p.X = Screen_X[i] / over_view_multiply;
                                p1.X = Screen_X[i + 1] / over_view_multiply;
                                if (multiple > 0)
                                {
                                    // multiple is positive here, so XAndY2 multiplies.
                                    XAndY2(1, All_CH[j].MULRIPLE_Y, value1, value2, multiple, All_CH[j].Y_START);
                                    Pen p5 = new Pen(All_CH[j].CH_COLOUR);
                                    g.DrawLine(p5, p, p1);
										if (OscillographOrRecorder == (int)OO_R.OSCILLOHGRAPH)
											if (i == Next_trigger_index) {
                                               // The marker is 10 by 10 with its tip near (5, 10),
                                               // so this offset puts the tip on the trace point.
                                               del_pic_new_location(j, p.X - 5, p.Y - 10);
                                            }
                                    // Point dots are drawn only when the view is zoomed beyond
                                    // multiple 1 with multipleX 0 to 3.
                                    if (multiple == 1 && multipleX <= 3)
                                        continue;
                                    // Dots 2 px wide mark each sample point.
                                    g.DrawEllipse(p5, p.X - 1, p.Y - 1, 2, 2);
                                    g.DrawEllipse(p5, p1.X - 1, p1.Y - 1, 2, 2);
                                }
                                else
                                {
                                    // -multiple is positive here, so XAndY2 divides.
                                    XAndY2(2, All_CH[j].MULRIPLE_Y, value1, value2, -multiple, All_CH[j].Y_START);
                                    Pen p5 = new Pen(All_CH[j].CH_COLOUR);
                                    // For a negative multiple the marker check does not test the
                                    // mode.
                                    if (i == Next_trigger_index)
                                    {
                                        del_pic_new_location(j, p.X - 5, p.Y - 10);
                                    }
                                    g.DrawLine(p5, p, p1);

                                }
                            }
                        }
                    }
                }
                catch { }
                if (next_frame != null)
                    next_frame.Dispose();
                // frame_timer shows this bitmap at its next tick.
                next_frame = Bmp;
            }
        }

        /// <summary>
        /// Shows the frame paint_function drew last and releases the one it replaces.
        /// </summary>
        private void frame_timer_Tick(object sender, EventArgs e)
        {
            if (next_frame == null)
                return;
            Image shown = pictureBox1.Image;
            // Assigning Image makes pictureBox1 repaint, which calls paint_function for the next
            // frame.
            pictureBox1.Image = next_frame;
            next_frame = null;
            if (shown != null)
                shown.Dispose();
        }

        /// <summary>
        /// 针对点的放大
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // In rectangle mode only the box's first corner is stored.
            this.check_mouse_down = true;
            if (enable_rectangle)
            {
                Front_mouse_point.X = e.X;
                Front_mouse_point.Y = e.Y;
            }
            else
            {
                // A held channel label keeps its own drag origin.
                if (lock_num == 0)
                {
                    this.mouse_start.X = e.X;
                    this.mouse_start.Y = e.Y;
                }
                // Recorded for Mouse_Y on every non-rectangle mouse-down.
                y_location = e.Y;
                try
                {
                    // With more points than this, pixels and points no longer match one to one. An
                    // exact pixel match or the point left of the mouse is used.
                    if (Screen_X.Length > 800)
                    {
                        for (int i = 0; i < Screen_X.Length; i++)
                        {
                            // This branch reads the screen lists by fixed channel: Screen_Buffer
                            // for ch1 through Screen_Buffer3 for ch4.
                            if (e.X == (int)Screen_X[i])
                            {
                                if (ch1.CH_ON && ch1.CH_SPECIAL != 1 && ch1.CH_SPECIAL != 3 && ch1.CH_SPECIAL != 19)
                                {
                                    ch1.CH_RETURN_VALUE = float.Parse(Screen_Buffer[i].ToString());
                                }
                                if (ch2.CH_ON && ch2.CH_SPECIAL != 1 && ch2.CH_SPECIAL != 3 && ch2.CH_SPECIAL != 19)
                                    ch2.CH_RETURN_VALUE = float.Parse(Screen_Buffer1[i].ToString());
                                if (ch3.CH_ON && ch3.CH_SPECIAL != 1 && ch3.CH_SPECIAL != 3 && ch3.CH_SPECIAL != 19)
                                    ch3.CH_RETURN_VALUE = float.Parse(Screen_Buffer2[i].ToString());
                                if (ch4.CH_ON && ch4.CH_SPECIAL != 1 && ch4.CH_SPECIAL != 3 && ch4.CH_SPECIAL != 19)
                                    ch4.CH_RETURN_VALUE = float.Parse(Screen_Buffer3[i].ToString());
                                // mx is the absolute sample index: window start plus the screen
                                // point.
                                mx = screen_left_index + i;
                                CanFind = 1;
                                break;

                            }
                            else
                            {
                                CanFind = 0;
                                // Between points i and i + 1, the left point's values are used.
                                if (e.X > Screen_X[i] && e.X < Screen_X[i + 1])
                                {
                                    if (ch1.CH_ON)
                                    {
                                        ch1.CH_RETURN_VALUE = float.Parse(Screen_Buffer[i].ToString());
                                    }
                                    if (ch2.CH_ON)
                                    {
                                        ch2.CH_RETURN_VALUE = float.Parse(Screen_Buffer1[i].ToString());
                                    }
                                    if (ch3.CH_ON)
                                    {
                                        ch3.CH_RETURN_VALUE = float.Parse(Screen_Buffer2[i].ToString());
                                    }
                                    if (ch4.CH_ON)
                                    {
                                        ch4.CH_RETURN_VALUE = float.Parse(Screen_Buffer3[i].ToString());
                                    }
                                    mx = screen_left_index + i;
                                    screen_x_find_index = i;
                                    CanFind = 1;
                                    break;
                                }
                            }

                        }
                        // The cursors move after the search, whether or not a point matched.
                        vernier_scale_new_location(e);
                    }
                    // Exactly 800 points: only an exact pixel match counts. Width 800 at multipleX
                    // 3 gives one point per pixel, so any x from 0 to 799 matches.
                    if (Screen_X.Length == 800)
                    {
                        for (int i = 0; i < Screen_X.Length; i++)
                        {
                            if (e.X == Screen_X[i])
                            {
                                // Empty screen lists are skipped.
                                if (ch1.CH_ON && Screen_Buffer.Count != 0)
                                {
                                    ch1.CH_RETURN_VALUE = float.Parse(Screen_Buffer[i].ToString());
                                }
                                if (ch2.CH_ON && Screen_Buffer1.Count != 0)
                                    ch2.CH_RETURN_VALUE = float.Parse(Screen_Buffer1[i].ToString());
                                if (ch3.CH_ON && Screen_Buffer2.Count != 0)
                                    ch3.CH_RETURN_VALUE = float.Parse(Screen_Buffer2[i].ToString());
                                if (ch4.CH_ON && Screen_Buffer3.Count != 0)
                                    ch4.CH_RETURN_VALUE = float.Parse(Screen_Buffer3[i].ToString());
                                mx = screen_left_index + i;
                                screen_x_find_index = i;
                                CanFind = 1;
                                break;
                            }
                            else
                            {
                                CanFind = 0;
                            }
                        }
                        vernier_scale_new_location(e);
                    }
                    if (Screen_X.Length < 800)
                    {
                        int can_find_flag = 0;
                        for (int i = 0; i < Screen_X.Length; i++)//大->X->小
                        {
                            // First point right of the mouse, or an exact match.
                            if (Screen_X[i] > e.X)
                            {
                                screen_x_find_index = i;
                                can_find_flag = 1;
                                break;
                            }
                            else if (Screen_X[i] == e.X)
                            {
                                screen_x_find_index = i;
                                can_find_flag = 2;
                                break;
                            }
                        }

                        // Flag 0 means the mouse lies past the last point.
                        if (can_find_flag != 0)
                        {
                            if (can_find_flag == 1)
                            {
                                // Picks the nearer of the two points around the mouse, and a tie
                                // goes left. Example: points 4 px apart and x = 6 give the point
                                // at 4. Points 5 px apart and x = 12 give the point at 10.
                                if (Math.Abs(e.X - Screen_X[screen_x_find_index - 1]) <=
                                    Math.Abs(e.X - Screen_X[screen_x_find_index]))
                                {
                                    screen_x_find_index--;
                                }
                            }
                            if (ch1.CH_ON && ch1.CH_SPECIAL != 1 && ch1.CH_SPECIAL != 3 && ch1.CH_SPECIAL != 19)
                                ch1.CH_RETURN_VALUE = float.Parse(Screen_Buffer[screen_x_find_index].ToString());
                            if (ch2.CH_ON && ch2.CH_SPECIAL != 1 && ch2.CH_SPECIAL != 3 && ch2.CH_SPECIAL != 19)
                                ch2.CH_RETURN_VALUE = float.Parse(Screen_Buffer1[screen_x_find_index].ToString());
                            if (ch3.CH_ON && ch3.CH_SPECIAL != 1 && ch3.CH_SPECIAL != 3 && ch3.CH_SPECIAL != 19)
                                ch3.CH_RETURN_VALUE = float.Parse(Screen_Buffer2[screen_x_find_index].ToString());
                            if (ch4.CH_ON)
                                ch4.CH_RETURN_VALUE = float.Parse(Screen_Buffer3[screen_x_find_index].ToString());
                            // The absolute index of the chosen point.
                            mx = screen_left_index + screen_x_find_index;
                            CanFind = 1;
                        }
                        else
                        {
                            CanFind = 0;
                        }
                        vernier_scale_new_location(e);
                    }
                }
                catch
                { }
                // Runs even when the search threw, since the catch is empty.
                mouse_down_from7();
            }
        }

        /// <summary>
        /// 用矩形框选能放大的技术实现
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // In rectangle mode a move only updates the second corner. The next paint draws the
            // box.
            if (enable_rectangle)
            {
                last_mouse_point.X = e.X;
                last_mouse_point.Y = e.Y;
            }
            else
            {
                try
                {
                    // A drag pans only after a mouse-down has stored a start point. (0,0) counts
                    // as unset.
                    if (e.Button == MouseButtons.Left && mouse_start.X + mouse_start.Y != 0)
                    {
                        // Horizontal and vertical drag distance since the last move.
                        int xvalue = (e.X - mouse_start.X);
                        int yvalue = (e.Y - mouse_start.Y);
                        // One pixel of drag moves the window by one sample, whatever the zoom.
                        // Dragging right shows earlier data. The window is clamped to the buffer.
                        // Example: window 20..819 dragged 30 right becomes 0..799.
                        if (xvalue > 0 && screen_left_index - xvalue <= 0)
                            xvalue = screen_left_index;
                        if (xvalue < 0 && screen_right_index - xvalue >= maxValue - 1)
                            xvalue = screen_right_index - (maxValue - 1);
                        screen_left_index = screen_left_index - xvalue;
                        screen_right_index = screen_right_index - xvalue;
                        // The window moves even before any data exists. Only the screen refresh
                        // needs both maps.
                        if (DBuffer != null && SBuffer != null)
                        {
                            for (int i = 0; i < DBuffer.Count; i++)
                            {
                                // Low-word channels and code 19 have no screen list to refresh.
                                if (All_CH[i].CH_SPECIAL == 1 || All_CH[i].CH_SPECIAL == 3 || All_CH[i].CH_SPECIAL == 19)
                                {
                                    continue;
                                }
                                for (int j = 0; j < Screen_X.Length; j++)
                                {
                                    // Overwrites the screen lists in place, so they must already
                                    // hold Screen_X.Length items.
                                    SBuffer[i][j] = DBuffer[i][screen_left_index + j];
                                }
                            }
                            // Clears the control surface through g.
                            g.Clear(back_ground_color);
                        }
                        // The vertical drag moves trace offsets: the held label's channel, or all
                        // visible ones when none is held.
                        DEF_Start(yvalue);
                        Divide_CH_Struct();
                        // The origin follows the mouse, so each move applies only its own
                        // distance.
                        this.mouse_start.X = e.X;
                        this.mouse_start.Y = e.Y;
                    }

                }
                catch
                {
                    // When the pan throws, the vertical move is still applied and the drag origin
                    // is updated.
                    int yvalue = (e.Y - mouse_start.Y);
                    DEF_Start(yvalue);
                    Divide_CH_Struct();
                    this.mouse_start.X = e.X;
                    this.mouse_start.Y = e.Y;
                }
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing ends any label drag and re-enables the labels.
            lock_num = 0;
            check_mouse_down = false;
            if (!label1.Enabled)
                label1.Enabled = true;
            if (!label2.Enabled)
                label2.Enabled = true;
            if (!label3.Enabled)
                label3.Enabled = true;
            if (!label4.Enabled)
                label4.Enabled = true;
            if (enable_rectangle)
            {

                // y1 becomes the top of the box and y2 the bottom.
                int y1 = 0;
                int y2 = 0;
                // Only the vertical extent is put in order, so the box may be dragged up or down.
                // The horizontal direction still matters.
                if (last_mouse_point.Y > Front_mouse_point.Y)
                {
                    y1 = Front_mouse_point.Y;
                    y2 = last_mouse_point.Y;
                }
                else
                {
                    y2 = Front_mouse_point.Y;
                    y1 = last_mouse_point.Y;
                }
                int start = 0;
                int left_index = 0;//计算截断
                int screen_left_index_temp = 0;
                // The box's left edge is taken from the mouse-down point, and the first screen
                // point at or right of it becomes the new window start.
                for (int i = 0; i < Screen_X.Length; i++)//转换正确的Screen_X
                {
                    if (Screen_X[i] >= Front_mouse_point.X)
                    {
                        left_index = i;
                        start = i;
                        screen_left_index_temp = screen_left_index;
                        // The window start moves to the first point inside the box. The old start
                        // is kept to restore on failure.
                        screen_left_index += i;
                        break;
                    }

                }
                // end starts as the index of the first point in the box.
                int end = start;
                for (int i = start; i < Screen_X.Length; i++)
                {
                    // end becomes the number of points up to the release point. A box dragged
                    // right to left gives no positive count and shows error_lab instead of
                    // zooming.
                    if ((Screen_X[i] > last_mouse_point.X || Screen_X[i] >= Screen_X[Screen_X.Length - 1]) && Front_mouse_point.X < Screen_X[Screen_X.Length - 1])
                    {
                        end = i - end;
                        break;
                    }
                }
                if (end <= 0)
                {
                    screen_left_index = screen_left_index_temp;
                    error_lab.Visible = true;
                    // The error label appears at the release point.
                    error_lab.Location = new Point(e.X, e.Y);
                }
                else
                {
                    if (VideoBuffer1.Count != 0)
                    {
                        // A start beyond any non-empty channel's data is refused.
                        if (screen_left_index > VideoBuffer1.Count)
                        {
                            screen_left_index = screen_left_index_temp;
                            error_lab.Visible = true;
                            error_lab.Location = new Point(e.X, e.Y);
                            return;
                        }
                    }
                    if (VideoBuffer2.Count != 0)
                    {
                        if (screen_left_index > VideoBuffer2.Count)
                        {
                            screen_left_index = screen_left_index_temp;
                            error_lab.Visible = true;
                            error_lab.Location = new Point(e.X, e.Y);
                            return;
                        }
                    }
                    if (VideoBuffer3.Count != 0)
                    {
                        if (screen_left_index > VideoBuffer3.Count)
                        {
                            screen_left_index = screen_left_index_temp;
                            error_lab.Visible = true;
                            error_lab.Location = new Point(e.X, e.Y);
                            return;
                        }
                    }
                    if (VideoBuffer4.Count != 0)
                    {
                        if (screen_left_index > VideoBuffer4.Count)
                        {
                            screen_left_index = screen_left_index_temp;
                            error_lab.Visible = true;
                            error_lab.Location = new Point(e.X, e.Y);
                            return;
                        }
                    }
                    
                    // The zoom factor is the ratio of on-screen points to points inside the box.
                    // Example: 800 points and a box spanning 100 give 8.
                    int multipleX1 = Screen_X.Length / end;
                    // Channels coded 1 or 3 hold low words only and are left out of the search.
                    bool g1 = !(ch1.CH_SPECIAL == 3 || ch1.CH_SPECIAL == 1); //ch1有效标志
                    bool g2 = !(ch2.CH_SPECIAL == 3 || ch2.CH_SPECIAL == 1); //ch2有效标志
                    bool g3 = !(ch3.CH_SPECIAL == 3 || ch3.CH_SPECIAL == 1); //ch3有效标志
                    bool g4 = !(ch4.CH_SPECIAL == 3 || ch4.CH_SPECIAL == 1); //ch4有效标志
                    string res1_String = null;
                    string res2_String = null;
                    string res3_String = null;
                    string res4_String = null;
                    float y_1 = 0;
                    float y_2 = 0;
                    float y_3 = 0;
                    float y_4 = 0;
                    float y_5 = 0;
                    // Scans each point inside the box, computing the screen y of every shown
                    // channel.
                    for (int i = 0; i < end; i++)
                    {
                        y_1 = 0;
                        #region 1
                        if (ch1.CH_ON && g1)
                        {
                            if (multiple > 0)
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer[i + start].ToString()) * Ystretch[ch1.MULRIPLE_Y] * multiple - ch1.y_start;
                            else
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer[i + start].ToString()) * Ystretch[ch1.MULRIPLE_Y] / (-multiple) - ch1.y_start;
                            // A channel's value is kept only when its screen y lies inside the
                            // box. The comparison is with that channel's y on the previous point.
                            if (y_1 >= y1 && y_1 <= y2 && y_1 > y_2)
                            {
                                res1_String = Screen_Buffer[i + start].ToString();
                            }
                            // The channel's y at this point becomes the comparison value for the
                            // next point.
                            y_2 = y_1;
                        }
                        #endregion
                        #region 2
                        if (ch2.CH_ON && g2)
                        {
                            if (multiple > 0)
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer1[i + start].ToString()) * Ystretch[ch2.MULRIPLE_Y] * multiple - ch2.y_start;
                            else
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer1[i + start].ToString()) * Ystretch[ch2.MULRIPLE_Y] / (-multiple) - ch2.y_start;
                            // ch2 follows the same rule, using y_3 as its previous y.
                            if (y_1 >= y1 && y_1 <= y2 && y_1 > y_3)
                            {
                                res2_String = Screen_Buffer1[i + start].ToString();
                            }
                            y_3 = y_1;
                        }
                        #endregion
                        #region 3
                        if (ch3.CH_ON && g3)
                        {
                            if (multiple > 0)
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer2[i + start].ToString()) * Ystretch[ch3.MULRIPLE_Y] * multiple - ch3.y_start;
                            else
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer2[i + start].ToString()) * Ystretch[ch3.MULRIPLE_Y] / (-multiple) - ch3.y_start;
                            if (y_1 >= y1 && y_1 <= y2 && y_1 > y_4)
                            {
                                res3_String = Screen_Buffer2[i + start].ToString();
                            }
                            y_4 = y_1;
                        }
                        #endregion
                        #region 4
                        if (ch4.CH_ON && g4)
                        {
                            if (multiple > 0)
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer3[i + start].ToString()) * Ystretch[ch4.MULRIPLE_Y] * multiple - ch4.y_start;
                            else
                                y_1 = this.Height / 2 - float.Parse(Screen_Buffer3[i + start].ToString()) * Ystretch[ch4.MULRIPLE_Y] / (-multiple) - ch4.y_start;
                            if (y_1 >= y1 && y_1 <= y2 && y_1 > y_5)
                            {
                                 res4_String = Screen_Buffer3[i + start].ToString();
                            }
                            y_5 = y_1;
                        }
                        #endregion
                    }
                    // No channel passed through the box, so the old window is restored.
                    if (res4_String == null && res1_String == null && res2_String == null && res3_String == null)
                    {
                        screen_left_index = screen_left_index_temp;
                        error_lab.Visible = true;
                        error_lab.Location = new Point(e.X, e.Y);
                    }
                    else
                    {
                        float target_value = 0;
                        // The starting value comes from the first qualifying channel in ch1..ch4
                        // order.
                        if (ch1.CH_ON && g1 && res1_String != null)
                        {
                            target_value = float.Parse(res1_String);
                        }
                        else if (ch2.CH_ON && g2 && res2_String != null)
                            target_value = float.Parse(res2_String);
                        else if (ch3.CH_ON && g3 && res3_String != null)
                            target_value = float.Parse(res3_String);
                        else if (ch4.CH_ON && g4 && res4_String != null)
                            target_value = float.Parse(res4_String);
                        // The window now spans the box's points.
                        screen_right_index = screen_left_index + end;
                        // The box's points are spread over the full width. Example: width 800 and
                        // end 100 give 101 points 8 px apart.
                        Screen_X = new float[end + 1];
                        // Float division keeps the spacing exact. Width 800 with 300 points in the
                        // box gives about 2.67 px.
                        float point_step = (float)this.Width / end;
                        for (int i = 0; i < Screen_X.Length; i++)
                        {
                            Screen_X[i] = i * point_step;
                        }
                        // copy_param_to_screen_buffer appends, so the screen lists must be emptied
                        // first.
                        Screen_Buffer.Clear();
                        Screen_Buffer1.Clear();
                        Screen_Buffer2.Clear();
                        Screen_Buffer3.Clear();
                        // Refills the emptied lists from the new window start.
                        copy_param_to_screen_buffer(screen_left_index);
                        int ch_index = 0;
                        // The smallest selected value wins, and a tie goes to the later channel.
                        // ch_index follows ch1..ch4 order.
                        if (ch1.CH_ON && g1 && res1_String != null && target_value >= float.Parse(res1_String))
                        {
                            target_value = float.Parse(res1_String);
                            ch_index = 0;
                        }
                        if (ch2.CH_ON && g2 && res2_String != null && target_value >= float.Parse(res2_String))
                        {
                            target_value = float.Parse(res2_String);
                            ch_index = 1;
                        }
                        if (ch3.CH_ON && g3 && res3_String != null && target_value >= float.Parse(res3_String))
                        {
                            target_value = float.Parse(res3_String);
                            ch_index = 2;
                        }
                        if (ch4.CH_ON && g4 && res4_String != null && target_value >= float.Parse(res4_String))
                        {
                            target_value = float.Parse(res4_String);
                            ch_index = 3;
                        }
                        // A positive multiple is multiplied by the factor, so 1 becomes 8. A
                        // negative one is divided when it stays at or below -1, so -16 becomes -2.
                        // Otherwise the factor is added, so -4 becomes 4.
                        if (multiple > 0)
                            multiple = multiple * multipleX1;
                        else if (multiple / multipleX1 <= -1)
                            multiple = multiple / multipleX1;
                        else
                            multiple += multipleX1;
                        float target_y;
                        // Shifts every movable trace by 10 px per step until the chosen value sits
                        // in the 20 px band at the bottom of the control.
                        while (true)
                        {
                            if (multiple > 0)
                                target_y = this.Height / 2 - target_value * Ystretch[All_CH[ch_index].MULRIPLE_Y] * multiple - (All_CH[ch_index].y_start);
                            else
                                target_y = this.Height / 2 - target_value * Ystretch[All_CH[ch_index].MULRIPLE_Y] / (-multiple) - (All_CH[ch_index].y_start);
                            // Stops once the target y lies between height - 20 and the height.
                            if (target_y >= this.Height - 20 && target_y <= this.Height)
                            {
                                break;
                            }
                            else
                            {
                                // lock_num was reset at release, so every visible channel moves 10
                                // px.
                                if (target_y < this.Height - 20)
                                    DEF_Start(10);
                                else
                                    DEF_Start(-10);
                                // All_CH is rebuilt after every 10 px step.
                                Divide_CH_Struct();
                            }
                        }
                        // Success hides any earlier error label.
                        error_lab.Visible = false;
                        // Lets the owner react after the traces have moved.
                        YchangeCount();
                    }
                }
            }
            else
            {
                // Outside rectangle mode, releasing the button only calls the owner.
                mouse_up_from7();
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns frame_timer and serialPort1, so Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The designer baud rate of 38400 is replaced when Open applies its settings.
        /// </summary>
        private SerialPort serialPort1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private PictureBox pic_trigger4;
        private PictureBox pic_trigger3;
        private PictureBox pic_trigger2;
        private PictureBox pic_trigger1;
        private PictureBox Y_Vernier_Scale_B;
        private PictureBox Y_Vernier_Scale_A;
        private PictureBox X_Vernier_Scale_B;
        private PictureBox X_Vernier_Scale_A;
        private Label labelIN0;
        private Label labelIN1;
        private Label labelIN2;
        private Label labelIN3;
        private Label labelIN4;
        private Label labelIN5;
        private Label labelIN6;
        private Label labelIN7;
        private Label labelIN8;
        private Label labelIN15;
        private Label labelIN14;
        private Label labelIN13;
        private Label labelIN12;
        private Label labelIN11;
        private Label labelIN10;
        private Label labelIN9;
        private Label labelOUT15;
        private Label labelOUT14;
        private Label labelOUT13;
        private Label labelOUT12;
        private Label labelOUT11;
        private Label labelOUT10;
        private Label labelOUT9;
        private Label labelOUT8;
        private Label labelOUT7;
        private Label labelOUT6;
        private Label labelOUT5;
        private Label labelOUT4;
        private Label labelOUT3;
        private Label labelOUT2;
        private Label labelOUT1;
        private Label labelOUT0;
        private PictureBox pictureBox1;
        private Label error_lab;

        /// <summary>
        /// Disposes the container's components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. pictureBox1 fills the control, carries the paint and mouse
        /// handlers, and is added last, so every label, marker and cursor bar sits in front of it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.serialPort1 = new SerialPort(this.components);
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.pic_trigger4 = new PictureBox();
            this.pic_trigger3 = new PictureBox();
            this.pic_trigger2 = new PictureBox();
            this.pic_trigger1 = new PictureBox();
            this.Y_Vernier_Scale_B = new PictureBox();
            this.Y_Vernier_Scale_A = new PictureBox();
            this.X_Vernier_Scale_B = new PictureBox();
            this.X_Vernier_Scale_A = new PictureBox();
            this.labelIN0 = new Label();
            this.labelIN1 = new Label();
            this.labelIN2 = new Label();
            this.labelIN3 = new Label();
            this.labelIN4 = new Label();
            this.labelIN5 = new Label();
            this.labelIN6 = new Label();
            this.labelIN7 = new Label();
            this.labelIN8 = new Label();
            this.labelIN15 = new Label();
            this.labelIN14 = new Label();
            this.labelIN13 = new Label();
            this.labelIN12 = new Label();
            this.labelIN11 = new Label();
            this.labelIN10 = new Label();
            this.labelIN9 = new Label();
            this.labelOUT15 = new Label();
            this.labelOUT14 = new Label();
            this.labelOUT13 = new Label();
            this.labelOUT12 = new Label();
            this.labelOUT11 = new Label();
            this.labelOUT10 = new Label();
            this.labelOUT9 = new Label();
            this.labelOUT8 = new Label();
            this.labelOUT7 = new Label();
            this.labelOUT6 = new Label();
            this.labelOUT5 = new Label();
            this.labelOUT4 = new Label();
            this.labelOUT3 = new Label();
            this.labelOUT2 = new Label();
            this.labelOUT1 = new Label();
            this.labelOUT0 = new Label();
            this.pictureBox1 = new PictureBox();
            this.error_lab = new Label();
            ((ISupportInitialize)(this.pic_trigger4)).BeginInit();
            ((ISupportInitialize)(this.pic_trigger3)).BeginInit();
            ((ISupportInitialize)(this.pic_trigger2)).BeginInit();
            ((ISupportInitialize)(this.pic_trigger1)).BeginInit();
            ((ISupportInitialize)(this.Y_Vernier_Scale_B)).BeginInit();
            ((ISupportInitialize)(this.Y_Vernier_Scale_A)).BeginInit();
            ((ISupportInitialize)(this.X_Vernier_Scale_B)).BeginInit();
            ((ISupportInitialize)(this.X_Vernier_Scale_A)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 38400;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(0, 244);
            this.label1.Name = "label1";
            this.label1.Size = new Size(23, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "1->";
            this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
            this.label1.MouseDown += new MouseEventHandler(this.label1_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = SystemColors.ButtonHighlight;
            this.label2.Location = new Point(18, 162);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "2->";
            this.label2.MouseDown += new MouseEventHandler(this.label2_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = SystemColors.ButtonHighlight;
            this.label3.Location = new Point(284, 113);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "3->";
            this.label3.MouseDown += new MouseEventHandler(this.label3_MouseDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = SystemColors.ButtonHighlight;
            this.label4.Location = new Point(18, 37);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "4->";
            this.label4.MouseDown += new MouseEventHandler(this.label4_MouseDown);
            // 
            // pic_trigger4
            // 
            this.pic_trigger4.BackColor = SystemColors.Control;
            this.pic_trigger4.Location = new Point(395, 295);
            this.pic_trigger4.Name = "pic_trigger4";
            this.pic_trigger4.Size = new Size(10, 10);
            this.pic_trigger4.TabIndex = 96;
            this.pic_trigger4.TabStop = false;
            this.pic_trigger4.Visible = false;
            // 
            // pic_trigger3
            // 
            this.pic_trigger3.BackColor = SystemColors.Control;
            this.pic_trigger3.Location = new Point(395, 273);
            this.pic_trigger3.Name = "pic_trigger3";
            this.pic_trigger3.Size = new Size(10, 10);
            this.pic_trigger3.TabIndex = 95;
            this.pic_trigger3.TabStop = false;
            this.pic_trigger3.Visible = false;
            // 
            // pic_trigger2
            // 
            this.pic_trigger2.BackColor = SystemColors.Control;
            this.pic_trigger2.Location = new Point(395, 245);
            this.pic_trigger2.Name = "pic_trigger2";
            this.pic_trigger2.Size = new Size(10, 10);
            this.pic_trigger2.TabIndex = 94;
            this.pic_trigger2.TabStop = false;
            this.pic_trigger2.Visible = false;
            // 
            // pic_trigger1
            // 
            this.pic_trigger1.BackColor = SystemColors.Control;
            this.pic_trigger1.Location = new Point(395, 196);
            this.pic_trigger1.Name = "pic_trigger1";
            this.pic_trigger1.Size = new Size(10, 10);
            this.pic_trigger1.TabIndex = 93;
            this.pic_trigger1.TabStop = false;
            this.pic_trigger1.Visible = false;
            // 
            // Y_Vernier_Scale_B
            // 
            this.Y_Vernier_Scale_B.BackColor = Color.White;
            this.Y_Vernier_Scale_B.Cursor = Cursors.Default;
            this.Y_Vernier_Scale_B.Location = new Point(-3, 377);
            this.Y_Vernier_Scale_B.Name = "Y_Vernier_Scale_B";
            this.Y_Vernier_Scale_B.Size = new Size(800, 1);
            this.Y_Vernier_Scale_B.TabIndex = 195;
            this.Y_Vernier_Scale_B.TabStop = false;
            this.Y_Vernier_Scale_B.Visible = false;
            // 
            // Y_Vernier_Scale_A
            // 
            this.Y_Vernier_Scale_A.BackColor = Color.White;
            this.Y_Vernier_Scale_A.Cursor = Cursors.Default;
            this.Y_Vernier_Scale_A.Location = new Point(-3, 218);
            this.Y_Vernier_Scale_A.Name = "Y_Vernier_Scale_A";
            this.Y_Vernier_Scale_A.Size = new Size(800, 1);
            this.Y_Vernier_Scale_A.TabIndex = 194;
            this.Y_Vernier_Scale_A.TabStop = false;
            this.Y_Vernier_Scale_A.Visible = false;
            // 
            // X_Vernier_Scale_B
            // 
            this.X_Vernier_Scale_B.BackColor = Color.White;
            this.X_Vernier_Scale_B.Cursor = Cursors.Default;
            this.X_Vernier_Scale_B.Location = new Point(530, 0);
            this.X_Vernier_Scale_B.Name = "X_Vernier_Scale_B";
            this.X_Vernier_Scale_B.Size = new Size(1, 500);
            this.X_Vernier_Scale_B.TabIndex = 197;
            this.X_Vernier_Scale_B.TabStop = false;
            // 
            // X_Vernier_Scale_A
            // 
            this.X_Vernier_Scale_A.BackColor = Color.White;
            this.X_Vernier_Scale_A.Cursor = Cursors.Default;
            this.X_Vernier_Scale_A.Location = new Point(470, 0);
            this.X_Vernier_Scale_A.Name = "X_Vernier_Scale_A";
            this.X_Vernier_Scale_A.Size = new Size(1, 500);
            this.X_Vernier_Scale_A.TabIndex = 196;
            this.X_Vernier_Scale_A.TabStop = false;
            // 
            // labelIN0
            // 
            this.labelIN0.AutoSize = true;
            this.labelIN0.BackColor = Color.White;
            this.labelIN0.Location = new Point(235, 19);
            this.labelIN0.Name = "labelIN0";
            this.labelIN0.Size = new Size(17, 12);
            this.labelIN0.TabIndex = 198;
            this.labelIN0.Text = "I0";
            this.labelIN0.Click += new EventHandler(this.labelIN0_Click);
            // 
            // labelIN1
            // 
            this.labelIN1.AutoSize = true;
            this.labelIN1.BackColor = Color.White;
            this.labelIN1.Location = new Point(235, 44);
            this.labelIN1.Name = "labelIN1";
            this.labelIN1.Size = new Size(17, 12);
            this.labelIN1.TabIndex = 199;
            this.labelIN1.Text = "I1";
            this.labelIN1.Click += new EventHandler(this.labelIN1_Click);
            // 
            // labelIN2
            // 
            this.labelIN2.AutoSize = true;
            this.labelIN2.BackColor = Color.White;
            this.labelIN2.Location = new Point(235, 63);
            this.labelIN2.Name = "labelIN2";
            this.labelIN2.Size = new Size(17, 12);
            this.labelIN2.TabIndex = 200;
            this.labelIN2.Text = "I2";
            this.labelIN2.Click += new EventHandler(this.labelIN2_Click);
            // 
            // labelIN3
            // 
            this.labelIN3.AutoSize = true;
            this.labelIN3.BackColor = Color.White;
            this.labelIN3.Location = new Point(235, 87);
            this.labelIN3.Name = "labelIN3";
            this.labelIN3.Size = new Size(17, 12);
            this.labelIN3.TabIndex = 201;
            this.labelIN3.Text = "I3";
            this.labelIN3.Click += new EventHandler(this.labelIN3_Click);
            // 
            // labelIN4
            // 
            this.labelIN4.AutoSize = true;
            this.labelIN4.BackColor = Color.White;
            this.labelIN4.Location = new Point(235, 109);
            this.labelIN4.Name = "labelIN4";
            this.labelIN4.Size = new Size(17, 12);
            this.labelIN4.TabIndex = 202;
            this.labelIN4.Text = "I4";
            this.labelIN4.Click += new EventHandler(this.labelIN4_Click);
            // 
            // labelIN5
            // 
            this.labelIN5.AutoSize = true;
            this.labelIN5.BackColor = Color.White;
            this.labelIN5.Location = new Point(235, 132);
            this.labelIN5.Name = "labelIN5";
            this.labelIN5.Size = new Size(17, 12);
            this.labelIN5.TabIndex = 203;
            this.labelIN5.Text = "I5";
            this.labelIN5.Click += new EventHandler(this.labelIN5_Click);
            // 
            // labelIN6
            // 
            this.labelIN6.AutoSize = true;
            this.labelIN6.BackColor = Color.White;
            this.labelIN6.Location = new Point(235, 158);
            this.labelIN6.Name = "labelIN6";
            this.labelIN6.Size = new Size(17, 12);
            this.labelIN6.TabIndex = 204;
            this.labelIN6.Text = "I6";
            this.labelIN6.Click += new EventHandler(this.labelIN6_Click);
            // 
            // labelIN7
            // 
            this.labelIN7.AutoSize = true;
            this.labelIN7.BackColor = Color.White;
            this.labelIN7.Location = new Point(235, 184);
            this.labelIN7.Name = "labelIN7";
            this.labelIN7.Size = new Size(17, 12);
            this.labelIN7.TabIndex = 205;
            this.labelIN7.Text = "I7";
            this.labelIN7.Click += new EventHandler(this.labelIN7_Click);
            // 
            // labelIN8
            // 
            this.labelIN8.AutoSize = true;
            this.labelIN8.BackColor = Color.White;
            this.labelIN8.Location = new Point(235, 203);
            this.labelIN8.Name = "labelIN8";
            this.labelIN8.Size = new Size(17, 12);
            this.labelIN8.TabIndex = 206;
            this.labelIN8.Text = "I8";
            this.labelIN8.Click += new EventHandler(this.labelIN8_Click);
            // 
            // labelIN15
            // 
            this.labelIN15.AutoSize = true;
            this.labelIN15.BackColor = Color.White;
            this.labelIN15.Location = new Point(235, 366);
            this.labelIN15.Name = "labelIN15";
            this.labelIN15.Size = new Size(23, 12);
            this.labelIN15.TabIndex = 213;
            this.labelIN15.Text = "I15";
            this.labelIN15.Click += new EventHandler(this.labelIN15_Click);
            // 
            // labelIN14
            // 
            this.labelIN14.AutoSize = true;
            this.labelIN14.BackColor = Color.White;
            this.labelIN14.Location = new Point(235, 340);
            this.labelIN14.Name = "labelIN14";
            this.labelIN14.Size = new Size(23, 12);
            this.labelIN14.TabIndex = 212;
            this.labelIN14.Text = "I14";
            this.labelIN14.Click += new EventHandler(this.labelIN14_Click);
            // 
            // labelIN13
            // 
            this.labelIN13.AutoSize = true;
            this.labelIN13.BackColor = Color.White;
            this.labelIN13.Location = new Point(235, 317);
            this.labelIN13.Name = "labelIN13";
            this.labelIN13.Size = new Size(23, 12);
            this.labelIN13.TabIndex = 211;
            this.labelIN13.Text = "I13";
            this.labelIN13.Click += new EventHandler(this.labelIN13_Click);
            // 
            // labelIN12
            // 
            this.labelIN12.AutoSize = true;
            this.labelIN12.BackColor = Color.White;
            this.labelIN12.Location = new Point(235, 295);
            this.labelIN12.Name = "labelIN12";
            this.labelIN12.Size = new Size(23, 12);
            this.labelIN12.TabIndex = 210;
            this.labelIN12.Text = "I12";
            this.labelIN12.Click += new EventHandler(this.labelIN12_Click);
            // 
            // labelIN11
            // 
            this.labelIN11.AutoSize = true;
            this.labelIN11.BackColor = Color.White;
            this.labelIN11.Location = new Point(235, 271);
            this.labelIN11.Name = "labelIN11";
            this.labelIN11.Size = new Size(23, 12);
            this.labelIN11.TabIndex = 209;
            this.labelIN11.Text = "I11";
            this.labelIN11.Click += new EventHandler(this.labelIN11_Click);
            // 
            // labelIN10
            // 
            this.labelIN10.AutoSize = true;
            this.labelIN10.BackColor = Color.White;
            this.labelIN10.Location = new Point(235, 252);
            this.labelIN10.Name = "labelIN10";
            this.labelIN10.Size = new Size(23, 12);
            this.labelIN10.TabIndex = 208;
            this.labelIN10.Text = "I10";
            this.labelIN10.Click += new EventHandler(this.labelIN10_Click);
            // 
            // labelIN9
            // 
            this.labelIN9.AutoSize = true;
            this.labelIN9.BackColor = Color.White;
            this.labelIN9.Location = new Point(235, 227);
            this.labelIN9.Name = "labelIN9";
            this.labelIN9.Size = new Size(17, 12);
            this.labelIN9.TabIndex = 207;
            this.labelIN9.Text = "I9";
            this.labelIN9.Click += new EventHandler(this.labelIN9_Click);
            // 
            // labelOUT15
            // 
            this.labelOUT15.AutoSize = true;
            this.labelOUT15.BackColor = Color.White;
            this.labelOUT15.Location = new Point(329, 365);
            this.labelOUT15.Name = "labelOUT15";
            this.labelOUT15.Size = new Size(23, 12);
            this.labelOUT15.TabIndex = 229;
            this.labelOUT15.Text = "O15";
            this.labelOUT15.Click += new EventHandler(this.labelOUT15_Click);
            // 
            // labelOUT14
            // 
            this.labelOUT14.AutoSize = true;
            this.labelOUT14.BackColor = Color.White;
            this.labelOUT14.Location = new Point(329, 339);
            this.labelOUT14.Name = "labelOUT14";
            this.labelOUT14.Size = new Size(23, 12);
            this.labelOUT14.TabIndex = 228;
            this.labelOUT14.Text = "O14";
            this.labelOUT14.Click += new EventHandler(this.labelOUT14_Click);
            // 
            // labelOUT13
            // 
            this.labelOUT13.AutoSize = true;
            this.labelOUT13.BackColor = Color.White;
            this.labelOUT13.Location = new Point(329, 316);
            this.labelOUT13.Name = "labelOUT13";
            this.labelOUT13.Size = new Size(23, 12);
            this.labelOUT13.TabIndex = 227;
            this.labelOUT13.Text = "O13";
            this.labelOUT13.Click += new EventHandler(this.labelOUT13_Click);
            // 
            // labelOUT12
            // 
            this.labelOUT12.AutoSize = true;
            this.labelOUT12.BackColor = Color.White;
            this.labelOUT12.Location = new Point(329, 294);
            this.labelOUT12.Name = "labelOUT12";
            this.labelOUT12.Size = new Size(23, 12);
            this.labelOUT12.TabIndex = 226;
            this.labelOUT12.Text = "O12";
            this.labelOUT12.Click += new EventHandler(this.labelOUT12_Click);
            // 
            // labelOUT11
            // 
            this.labelOUT11.AutoSize = true;
            this.labelOUT11.BackColor = Color.White;
            this.labelOUT11.Location = new Point(329, 270);
            this.labelOUT11.Name = "labelOUT11";
            this.labelOUT11.Size = new Size(23, 12);
            this.labelOUT11.TabIndex = 225;
            this.labelOUT11.Text = "O11";
            this.labelOUT11.Click += new EventHandler(this.labelOUT11_Click);
            // 
            // labelOUT10
            // 
            this.labelOUT10.AutoSize = true;
            this.labelOUT10.BackColor = Color.White;
            this.labelOUT10.Location = new Point(329, 251);
            this.labelOUT10.Name = "labelOUT10";
            this.labelOUT10.Size = new Size(23, 12);
            this.labelOUT10.TabIndex = 224;
            this.labelOUT10.Text = "O10";
            this.labelOUT10.Click += new EventHandler(this.labelOUT10_Click);
            // 
            // labelOUT9
            // 
            this.labelOUT9.AutoSize = true;
            this.labelOUT9.BackColor = Color.White;
            this.labelOUT9.Location = new Point(329, 226);
            this.labelOUT9.Name = "labelOUT9";
            this.labelOUT9.Size = new Size(17, 12);
            this.labelOUT9.TabIndex = 223;
            this.labelOUT9.Text = "O9";
            this.labelOUT9.Click += new EventHandler(this.labelOUT9_Click);
            // 
            // labelOUT8
            // 
            this.labelOUT8.AutoSize = true;
            this.labelOUT8.BackColor = Color.White;
            this.labelOUT8.Location = new Point(329, 202);
            this.labelOUT8.Name = "labelOUT8";
            this.labelOUT8.Size = new Size(17, 12);
            this.labelOUT8.TabIndex = 222;
            this.labelOUT8.Text = "O8";
            this.labelOUT8.Click += new EventHandler(this.labelOUT8_Click);
            // 
            // labelOUT7
            // 
            this.labelOUT7.AutoSize = true;
            this.labelOUT7.BackColor = Color.White;
            this.labelOUT7.Location = new Point(329, 183);
            this.labelOUT7.Name = "labelOUT7";
            this.labelOUT7.Size = new Size(17, 12);
            this.labelOUT7.TabIndex = 221;
            this.labelOUT7.Text = "O7";
            this.labelOUT7.Click += new EventHandler(this.labelOUT7_Click);
            // 
            // labelOUT6
            // 
            this.labelOUT6.AutoSize = true;
            this.labelOUT6.BackColor = Color.White;
            this.labelOUT6.Location = new Point(329, 157);
            this.labelOUT6.Name = "labelOUT6";
            this.labelOUT6.Size = new Size(17, 12);
            this.labelOUT6.TabIndex = 220;
            this.labelOUT6.Text = "O6";
            this.labelOUT6.Click += new EventHandler(this.labelOUT6_Click);
            // 
            // labelOUT5
            // 
            this.labelOUT5.AutoSize = true;
            this.labelOUT5.BackColor = Color.White;
            this.labelOUT5.Location = new Point(329, 131);
            this.labelOUT5.Name = "labelOUT5";
            this.labelOUT5.Size = new Size(17, 12);
            this.labelOUT5.TabIndex = 219;
            this.labelOUT5.Text = "O5";
            this.labelOUT5.Click += new EventHandler(this.labelOUT5_Click);
            // 
            // labelOUT4
            // 
            this.labelOUT4.AutoSize = true;
            this.labelOUT4.BackColor = Color.White;
            this.labelOUT4.Location = new Point(329, 108);
            this.labelOUT4.Name = "labelOUT4";
            this.labelOUT4.Size = new Size(17, 12);
            this.labelOUT4.TabIndex = 218;
            this.labelOUT4.Text = "O4";
            this.labelOUT4.Click += new EventHandler(this.labelOUT4_Click);
            // 
            // labelOUT3
            // 
            this.labelOUT3.AutoSize = true;
            this.labelOUT3.BackColor = Color.White;
            this.labelOUT3.Location = new Point(329, 86);
            this.labelOUT3.Name = "labelOUT3";
            this.labelOUT3.Size = new Size(17, 12);
            this.labelOUT3.TabIndex = 217;
            this.labelOUT3.Text = "O3";
            this.labelOUT3.Click += new EventHandler(this.labelOUT3_Click);
            // 
            // labelOUT2
            // 
            this.labelOUT2.AutoSize = true;
            this.labelOUT2.BackColor = Color.White;
            this.labelOUT2.Location = new Point(329, 62);
            this.labelOUT2.Name = "labelOUT2";
            this.labelOUT2.Size = new Size(17, 12);
            this.labelOUT2.TabIndex = 216;
            this.labelOUT2.Text = "O2";
            this.labelOUT2.Click += new EventHandler(this.labelOUT2_Click);
            // 
            // labelOUT1
            // 
            this.labelOUT1.AutoSize = true;
            this.labelOUT1.BackColor = Color.White;
            this.labelOUT1.Location = new Point(329, 43);
            this.labelOUT1.Name = "labelOUT1";
            this.labelOUT1.Size = new Size(17, 12);
            this.labelOUT1.TabIndex = 215;
            this.labelOUT1.Text = "O1";
            this.labelOUT1.Click += new EventHandler(this.labelOUT1_Click);
            // 
            // labelOUT0
            // 
            this.labelOUT0.AutoSize = true;
            this.labelOUT0.BackColor = Color.White;
            this.labelOUT0.Location = new Point(329, 18);
            this.labelOUT0.Name = "labelOUT0";
            this.labelOUT0.Size = new Size(17, 12);
            this.labelOUT0.TabIndex = 214;
            this.labelOUT0.Text = "O0";
            this.labelOUT0.Click += new EventHandler(this.labelOUT0_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(800, 500);
            this.pictureBox1.TabIndex = 230;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // error_lab
            // 
            this.error_lab.AutoSize = true;
            this.error_lab.BackColor = Color.White;
            this.error_lab.Location = new Point(91, 157);
            this.error_lab.Name = "error_lab";
            this.error_lab.Size = new Size(161, 12);
            this.error_lab.TabIndex = 231;
            this.error_lab.Text = "框内没有选取到有效的数据点";
            this.error_lab.Visible = false;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.error_lab);
            this.Controls.Add(this.labelOUT15);
            this.Controls.Add(this.labelOUT14);
            this.Controls.Add(this.labelOUT13);
            this.Controls.Add(this.labelOUT12);
            this.Controls.Add(this.labelOUT11);
            this.Controls.Add(this.labelOUT10);
            this.Controls.Add(this.labelOUT9);
            this.Controls.Add(this.labelOUT8);
            this.Controls.Add(this.labelOUT7);
            this.Controls.Add(this.labelOUT6);
            this.Controls.Add(this.labelOUT5);
            this.Controls.Add(this.labelOUT4);
            this.Controls.Add(this.labelOUT3);
            this.Controls.Add(this.labelOUT2);
            this.Controls.Add(this.labelOUT1);
            this.Controls.Add(this.labelOUT0);
            this.Controls.Add(this.labelIN15);
            this.Controls.Add(this.labelIN14);
            this.Controls.Add(this.labelIN13);
            this.Controls.Add(this.labelIN12);
            this.Controls.Add(this.labelIN11);
            this.Controls.Add(this.labelIN10);
            this.Controls.Add(this.labelIN9);
            this.Controls.Add(this.labelIN8);
            this.Controls.Add(this.labelIN7);
            this.Controls.Add(this.labelIN6);
            this.Controls.Add(this.labelIN5);
            this.Controls.Add(this.labelIN4);
            this.Controls.Add(this.labelIN3);
            this.Controls.Add(this.labelIN2);
            this.Controls.Add(this.labelIN1);
            this.Controls.Add(this.labelIN0);
            this.Controls.Add(this.X_Vernier_Scale_B);
            this.Controls.Add(this.X_Vernier_Scale_A);
            this.Controls.Add(this.Y_Vernier_Scale_A);
            this.Controls.Add(this.Y_Vernier_Scale_B);
            this.Controls.Add(this.pic_trigger4);
            this.Controls.Add(this.pic_trigger3);
            this.Controls.Add(this.pic_trigger2);
            this.Controls.Add(this.pic_trigger1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControl1";
            this.Size = new Size(800, 500);
            this.Load += new EventHandler(this.UserControl1_Load);
            ((ISupportInitialize)(this.pic_trigger4)).EndInit();
            ((ISupportInitialize)(this.pic_trigger3)).EndInit();
            ((ISupportInitialize)(this.pic_trigger2)).EndInit();
            ((ISupportInitialize)(this.pic_trigger1)).EndInit();
            ((ISupportInitialize)(this.Y_Vernier_Scale_B)).EndInit();
            ((ISupportInitialize)(this.Y_Vernier_Scale_A)).EndInit();
            ((ISupportInitialize)(this.X_Vernier_Scale_B)).EndInit();
            ((ISupportInitialize)(this.X_Vernier_Scale_A)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        
    }
}
