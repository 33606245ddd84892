/*
 * Drives a measuring device over a serial link with Modbus RTU frames and plots up to four
 * channels on the control. Divide gives the enabled channels compact 0-based slots in DBuffer and
 * All_CH, and ChannelOpen, samplingPeriod and deepAcount send setup registers. Start launches an
 * acquisition thread that appends raw signed 16-bit registers to the shared list test. When
 * pre_trigger is not negative it also starts thread2, which scales each block into DBuffer and
 * draws it live through the shared points p and p1. Stop2 ends acquisition, copies a window of
 * DBuffer into the screen arrays and redraws it; clicks then read values back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;



namespace WindowsFormsControlLibrary1
{
    public partial class UserControl1 : UserControl
    {
        #region 变量名

        //串口资源
        /*****************************************************************************/
        private byte[] message = new byte[8];  //发送信息
        /// <summary>
        /// Status-read frame built once in UserControl1_Load (function 0x03, register 2700, one
        /// register); thread1 and thread3 poll with it until bit 2 of the returned register is set.
        /// </summary>
        private byte[] ReadyMessage = new byte[8]; //设备状态命令
        /// <summary>
        /// Seven bytes because a one-register read reply holds address, function, byte count, two
        /// data bytes and two CRC bytes.
        /// </summary>
        private byte[] ReadyResponse = new byte[7]; //返回设备就绪状态
        /// <summary>
        /// Built in UserControl1_Load as a single-register write (function 0x06) of value 1 to
        /// register 1; read() sends it and expects ClearResponse to echo it back.
        /// </summary>
        private byte[] ClearMessage = new byte[8];//发送启动单板命令
        private byte[] ClearResponse = new byte[8]; //返回启动的命令
        /// <summary>
        /// Single-register write of value 2 to register 1, built in UserControl1_Load and sent by
        /// ClStop; ClStopRe receives the eight-byte echo.
        /// </summary>
        private byte[] ClStopMe = new byte[8];//发送停止单板命令
        private byte[] ClStopRe = new byte[8];//返回停止的命令
        /// <summary>
        /// Counts completed block reads in thread3; once (CC + 1) × transmit_register reaches
        /// Cldeep it goes back to 0 and acquisition ends.
        /// </summary>
        private int CC = 0; //被采集数据的次数
        public int cc { get { return CC; } set { CC = value; } }

        /// <summary>
        /// Written only through the BaudRate setter; every Open call in the command methods passes
        /// it, so it replaces the designer's 38400 whenever the port is opened from closed.
        /// </summary>
        private int baudRate;//波特率
        public int BaudRate { set { baudRate = value; } }
        /// <summary>
        /// Set only by SelectPort and passed to Open by each command method.
        /// </summary>
        private string portName;   //通讯端口
        /// <summary>
        /// Replaces the whole unit array; YUnitCount reads it at indexes up to 15, so a shorter
        /// array makes those codes throw an index exception.
        /// </summary>
        public float[] UNIT { set { unit = value; } }
        /// <summary>
        /// Human-readable result text; several methods append to it with += after a successful
        /// write, so it can hold the text of more than one step.
        /// </summary>
        private string modbusStatus = null; //通讯状态
        public string ModbusStayus { get { return modbusStatus; } }
        /**********************************************************************************/



        private int multipleX = 3; ////横坐标倍数
        /// <summary>
        /// Index into Xstretch (0–6) and the case selector of XMoveStandard and MultipleExchange;
        /// the default 3 maps one sample to one pixel.
        /// </summary>
        public int MultipleX { get { return multipleX; } set { multipleX = value; } }
        /// <summary>
        /// Chosen at Start: 1 runs thread3, which reads a set depth and ends by itself; any other
        /// value runs thread1, which polls until Stop2 aborts it. It also gates the trigger-marker
        /// logic in drawCh and MultipleExchange.
        /// </summary>
        private int OscillographOrRecorder = 1; //0示波器，1记录仪
        public int OscOrRecorder { set { OscillographOrRecorder = value; } }
        /// <summary>
        /// Signed zoom for the stopped view: MultipleExchange widens the window by its magnitude,
        /// and drawCh multiplies vertical offsets by it when positive and divides by its magnitude
        /// otherwise.
        /// </summary>
        private int multiple = 1;
        public int Multiple { get { return multiple; } set { multiple = value; } }

        // 通道 2014 3.17
        public CH ch1;
        public CH ch2;
        public CH ch3;
        public CH ch4;

        //各通道上一个值
        private float[] Last_Y_Value;

        //所有通道的SUM_Buffer 3.18
        private Dictionary<int, CH> All_CH;

        //视频数组
        private ArrayList VideoBuffer1 = new ArrayList();
        /// <summary>
        /// One raw-value list per physical channel; Divide stores these same list objects in
        /// DBuffer, so values added through DBuffer land here and BufferClear empties both views.
        /// </summary>
        private ArrayList VideoBuffer2 = new ArrayList();
        private ArrayList VideoBuffer3 = new ArrayList();
        private ArrayList VideoBuffer4 = new ArrayList();


        //压力视频数组2014/3/16
        /******************************/
        private ushort Value_Flash;//压力显示值
        /******************************/

        //文件路径
        /******************************************************/
        private string aimFile = null;
        /*******************************************************/


        //点字串
        ArrayList test = new ArrayList();

        //i_register
        private ArrayList test1 = new ArrayList();

        //点数组
        private PointF p = new PointF();
        /// <summary>
        /// p and p1 are the two end points of the segment being drawn; XAndY and XAndY2 write them
        /// and the caller draws them right after, from thread2 while running and from drawCh after
        /// stopping.
        /// </summary>
        private PointF p1 = new PointF();

        //创建图对象
        private Graphics g;
        /// <summary>
        /// Surface created by drawLine_F for the stopped view's background; the curves themselves
        /// go onto g, which drawCh recreates per segment.
        /// </summary>
        private Graphics g_line;

        // 读取响应信息
        private byte[] response;
        /// <summary>
        /// Per-code scale factors set through UNIT and read by YUnitCount, where most codes n use
        /// unit[n − 1].
        /// </summary>
        float[] unit = new float[17];

        /// <summary>
        /// Register address of the next block in thread3; each valid block adds transmit_register,
        /// and Clear resets it to 6121. Example: 20 registers per block read from 6121, 6141, 6161
        /// and so on.
        /// </summary>
        private int Cstart = 6121;
        /// <summary>
        /// Depth compared in thread3 with the number of registers read so far; set by the last
        /// deepAcount call.
        /// </summary>
        private int Cldeep;
        /// <summary>
        /// Sample count of the highest-numbered enabled channel, set in Stop2; MultipleExchange
        /// shows everything when it is below the window width, otherwise the newest window.
        /// </summary>
        private int maxValue;
        /// <summary>
        /// Acquisition thread created by Start; t2 is the live drawing thread and is created only
        /// when pre_trigger is not negative, so it can be null.
        /// </summary>
        private Thread t1;
        private Thread t2;
        /// <summary>
        /// Blocks of test1 already consumed by thread2; block k starts at test1 index k ×
        /// transmit_register.
        /// </summary>
        private int buffer_count;//3.20 T1线程
        /// <summary>
        /// Samples after which thread2 wraps to the left edge and redraws the grid; XMoveStandard
        /// sets it so that xStandard × Xstretch[multipleX] is 800 px for each of the seven
        /// settings.
        /// </summary>
        private float xStandard;//X轴换屏标准
        /// <summary>
        /// Sample column of the live plot, advanced by one per channel row in thread2 and reset to
        /// 0 at each wrap and in Stop2.
        /// </summary>
        private float xb;//x位移
        private float[] Unit = new float[16];//各通道的单位
        /// <summary>
        /// Compact slot → sample list for the enabled channels, built by Divide; its Count is both
        /// the number of enabled channels and the stride of the interleaved registers in test.
        /// </summary>
        private Dictionary<int, ArrayList> DBuffer;//各通道的DBUFFER
        /// <summary>
        /// Slot → screen array, rebuilt by Divide_SBuffer with the same slot layout as DBuffer.
        /// </summary>
        private Dictionary<int, float[]> SBuffer;//各通道的SBUFFER
        /// <summary>
        /// Pixel X for each screen index, spaced by Xstretch[multipleX] / |multiple|; MouseDown
        /// matches clicks against it.
        /// </summary>
        private float[] Screen_X;
        /*******************************************3.18********************************/
        private float[] Screen_Buffer;
        /// <summary>
        /// Screen_Buffer to Screen_Buffer3 hold the visible window of physical channels 1–4;
        /// SBuffer reaches them by slot while MouseDown reads them by physical channel.
        /// </summary>
        private float[] Screen_Buffer1;
        private float[] Screen_Buffer2;
        private float[] Screen_Buffer3;

        //放大倍数      X between 20-fold stepping Y:between 1-10-fold  stepping
        private float[] Xstretch;
        /// <summary>
        /// Pixels per unit, indexed by CH.MULRIPLE_Y, so valid values are 0–9; Xstretch is pixels
        /// per sample, indexed by multipleX 0–6.
        /// </summary>
        private float[] Ystretch;

        /// <summary>
        /// 1 when the last click matched a screen column, 0 when it did not; unchanged if MouseDown
        /// throws before its loop.
        /// </summary>
        private int CanFind;
        public int CANFIND { get { return CanFind; } }
        /*******************************************end*******************************************/

        private ushort transmit_register; //传输寄存器数量

        /// <summary>
        /// Negative means |pre_trigger| rows (one value per slot) before the trigger are kept:
        /// thread3 reads the trigger position and rearranges the data afterwards, and Start does
        /// not launch thread2. Zero or positive means live drawing.
        /// </summary>
        private int pre_trigger;//PRETRIGGER
        public int Pre_Trigger { set { pre_trigger = value; } }
        /// <summary>
        /// False while thread3 runs and true after its loop; Stop2 uses it to choose between
        /// stopping an unfinished run and redrawing finished data.
        /// </summary>
        private bool thread3_terminated_flag;
        /// <summary>
        /// Index in the DBuffer list of the sample taken at the trigger position, recorded by
        /// pre_trigger_param_divide.
        /// </summary>
        private int Dbuffer_trigger_index;
        /// <summary>
        /// Screen index at which MultipleExchange found Dbuffer_trigger_index; drawCh places the
        /// triangle marker at that segment.
        /// </summary>
        private int Next_trigger_index;

        //浮点滤波
        private int filter_var;
        /// <summary>
        /// Gain of the first-order filter used for special code 6, set through
        /// Filtering_Coefficient.
        /// </summary>
        private int filtering_coefficient;//大气压 滤波系数
        public int Filtering_Coefficient { set { filtering_coefficient = value; } }



        //鼠标事件3.17
        private Point mouse_start; //鼠标按下点
        /// <summary>
        /// Configured and opened by Open; commands read their replies byte by byte with a 100 ms
        /// timeout per byte.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;


        /// <summary>
        /// Four 10×10 triangle markers, painted by draw_trigger_lab, hidden at Start and shown by
        /// del_pic_new_location.
        /// </summary>
        private PictureBox pic_trigger4;
        private PictureBox pic_trigger3;
        private PictureBox pic_trigger2;
        private PictureBox pic_trigger1;

        #endregion

        #region 窗体

        public UserControl1()
        {
            // Runs first so the port, labels and markers exist before anything else touches them.
            InitializeComponent();

            //初始化X Y轴的放大倍数 一屏800 2014/3/16
            Xstretch = new float[] { 0.02f, 0.1f, 0.2f, 1f, 5f, 10f, 50f };
            // Both tables are indexed, not searched: multipleX picks pixels per sample from
            // Xstretch and CH.MULRIPLE_Y picks pixels per unit from Ystretch. Example: Ystretch[3]
            // places a value of 1000 20 px from the centre line.
            Ystretch = new float[] { 0.002f, 0.005f, 0.01f, 0.02f, 0.1f, 0.2f, 1f, 5f, 10f, 50f };
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool Open(string portName, int baudRate, int databits, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopBits)
        {
            //Ensure port isn't already opened:
            if (!(serialPort1.IsOpen == true))
            {
                //Assign desired settings to the serial port:
                try
                {
                    // Settings are applied only while the port is closed; an already open port
                    // returns true with its existing settings, so a new baud rate needs FClose
                    // first.
                    serialPort1.PortName = portName;
                    serialPort1.BaudRate = baudRate;
                    serialPort1.DataBits = databits;
                    serialPort1.Parity = parity;
                    serialPort1.StopBits = stopBits;
                    // A read that gets no byte within 100 ms throws TimeoutException; the command
                    // methods catch it and retry.
                    serialPort1.ReadTimeout = 100;
                    serialPort1.WriteTimeout = 100;
                    serialPort1.ReadBufferSize = 4096;
                    serialPort1.WriteBufferSize = 2048;
                    serialPort1.DtrEnable = true;

                    //Open the port:
                    serialPort1.Open();
                }
                catch (Exception ex)
                {
                    // Any failure while setting or opening returns false with the exception text
                    // in ModbusStayus.
                    this.modbusStatus = "打开错误" + portName + ": " + ex.Message;
                    return false;
                }
                // Success replaces the status text rather than appending to it.
                this.modbusStatus =portName + " 成功打开";
                return true;
            }
            else
            {
                // An already open port still counts as success, so callers go on to write
                // immediately.
                this.modbusStatus = portName+"处于打开状态";
                return true;
            }
        }
        /// <summary>
        /// //关闭串口
        /// </summary>
        /// <returns></returns>
        public bool FClose()
        {
            // Returns true only when an open port closes without error; a port that is already
            // closed returns false.
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    this.serialPort1.Close();
                }
                catch (Exception ex)
                {
                    this.modbusStatus = "无法关闭 " + serialPort1.PortName + ": " + ex.Message;
                    return false;
                }
                this.modbusStatus = this.serialPort1.PortName + " 成功关闭";
                return true;
            }
            else
            {
                // Uses the port's current name, which may be the designer default if Open never
                // set one.
                this.modbusStatus = this.serialPort1.PortName + "没有打开";
                return false;
            }
        }
        /// <summary>
        /// //选择合适的串口
        /// </summary>
        public void SelectPort()
        {
            // Keeps the last name returned other than COM1 and COM2; if none qualifies portName
            // keeps its earlier value, and while that is still null the Equals call throws and the
            // catch shows the no-port message.
            string[] names = System.IO.Ports.SerialPort.GetPortNames();
            try
            {
                foreach (string name in names)
                {
                    // Later qualifying names overwrite earlier ones, so with COM3 and COM4 present
                    // the result is whichever the system lists last.
                    if (name != "COM1" && name != "COM2")
                    {
                        portName = name;
                    }
                }
                if (portName.Equals(String.Empty)) //否则提示退出
                {
                    MessageBox.Show("通讯端口出错", "通讯端口", MessageBoxButtons.OK);
                }
            }
            catch
            {
                MessageBox.Show("程序没有检测出端口,请关闭窗口并检查端口连接", "通讯端口", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// //校验驱动返回命令的正确性
        /// </summary>
        /// <param name="response"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckFunctionCode(byte[] response, byte[] message)
        {
            // Compares only the function byte. Modbus exception replies set the high bit of the
            // function code (0x90 for 0x10), so they fail this test even with a valid CRC.
            if (response[1] != message[1])
            {
                return false;
            }
            else
                return true;

        }
        /// <summary>
        /// 获得返回信息
        /// </summary>
        /// <param name="response"></param>
        public void GetResponse(ref byte[] response)
        {
            // Reads exactly response.Length bytes; a timeout throws out of the loop and the bytes
            // not yet read keep their old values.
            for(int i=0;i<response.Length;i++)
            {
                response[i]=(byte)this.serialPort1.ReadByte();
            }
        }
        /// <summary>
        /// 校验返回信息
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private bool CheckResponse(byte[] response)
        {
            //the message crc
            byte[] messageCrc = new byte[2];
            // Recomputes the CRC over all bytes but the last two and compares its low byte with
            // the second-to-last byte and its high byte with the last, the Modbus byte order.
            GetCRC(response, ref messageCrc);

            //eq
            if (messageCrc[0] == response[response.Length - 2] && messageCrc[1] == response[response.Length - 1])
                return true;
            else
                return false;
        }
        /// <summary>
        /// //校验命令的准确性
        /// </summary>
        /// <param name="message"></param>
        /// <param name="CRC"></param>
        private void GetCRC(byte[] message, ref byte[] CRC)
        {
            // Modbus CRC-16: start at 0xFFFF, XOR in each byte, then shift right eight times,
            // XOR-ing with the reflected polynomial 0xA001 whenever a 1 bit drops out.
            ushort CRCFull = 0xFFFF;
            char CRCLSB;
            // Stops two bytes short of the end, so callers pass the whole frame with room for the
            // CRC and any bytes already there are not included.
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                CRCFull = (ushort)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (char)(CRCFull & 0x0001);
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                }
            }
            // CRC[0] gets the low byte and CRC[1] the high byte; callers write CRC[0] first, as
            // Modbus sends the low byte first.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }
        /// <summary>
        /// //设备状态命令
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="message"></param>
        public void BuildMessage(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            // Fills a read-style frame: address, function, start register and register count both
            // big-endian, then CRC. The array must be 8 bytes so the CRC covers bytes 0–5.
            message[0] = address;
            message[1] = type;
            // Big-endian split: start 2700 (0x0A8C) gives bytes 0x0A and 0x8C.
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;

            //Add CRC bytes to the end of the message
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// //画图
        /// </summary>
        public void drawLine()
        {
            // Paints the live-view background on a new Graphics stored in g, which Clear, Start
            // and thread2 draw on; it has to run before any of them.
            Pen mypen = new Pen(Color.DarkGreen, 1);
            Pen mypen1 = new Pen(Color.White, 1);

            //得到当前图片控件的Graphics对象
            g = this.CreateGraphics();
            g.Clear(Color.Black);
            // Vertical grid lines every 50 px across the control's width.
            for (int i = 0; i < this.Width; i += 50)
            {
                g.DrawLine(mypen, new Point(i, +0), new Point(i, +this.Height));
            }//y轴
            // Horizontal lines at 0, 50 … 450 px; the mirrored lines at negative Y fall outside
            // the visible area.
            for (int j = 0; j < 500; j += 50)
            {
                try 
                {
                    g.DrawLine(mypen, new Point(0, j), new Point(this.Width, j));
                    g.DrawLine(mypen, new Point(0, -j), new Point(this.Width, -j));
                }
                catch 
                { 

                }
            }//x
            // Dashed centre line at y 250: i runs 0, 2 … 78, giving 10 px dashes at 0–10, 20–30 …
            // 780–790 with 10 px gaps.
            for (int i = 0; i < 80; i += 2)
            {
                try
                {
                    g.DrawLine(mypen1, new Point(i * 10, 250), new Point((i + 1) * 10, 250));
                }
                catch { }
            }
        }

        /// <summary>
        /// Same grid for the stopped view, drawn on g_line, with horizontal lines continuing to 950
        /// px and no mirrored lines.
        /// </summary>
        public void drawLine_F()
        {
            Pen mypen = new Pen(Color.DarkGreen, 1);
            Pen mypen1 = new Pen(Color.White, 1);

            //得到当前图片控件的Graphics对象
            g_line = this.CreateGraphics();
            g_line.Clear(Color.Black);
            for (int i = 0; i < this.Width; i += 50)
            {
                g_line.DrawLine(mypen, new Point(i, +0), new Point(i, +this.Height));
            }//y轴
            for (int j = 0; j < 1000; j += 50)
            {
                try
                {
                    g_line.DrawLine(mypen, new Point(0, j), new Point(this.Width, j));
                }
                catch
                {

                }
            }//x
            for (int i = 0; i < 80; i += 2)
            {
                try
                {
                    g_line.DrawLine(mypen1, new Point(i * 10, 250), new Point((i + 1) * 10, 250));
                }
                catch { }
            }
        }

        /// <summary>
        /// //画图
        /// </summary>
        public void drawCh(int yvalue,int multiple)
        {
            ////画背景
            drawLine_F();
            ////从屏幕的buffer里读取数据
            try
            {
                // Redraws each enabled slot from SBuffer after stopping; yvalue shifts all curves
                // up by that many pixels and multiple sets vertical magnification. Any exception
                // ends the whole redraw silently.
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    // Skips slots turned off for drawing and low-word slots (codes 1, 3, 19),
                    // whose values only feed the next slot.
                    if (!All_CH[j].CH_DRAW || All_CH[j].CH_SPECIAL == 1 || All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 19)
                        continue;


                    ////开始画线
                    for (int i = 0; i < SBuffer[j].Length - 1; i++)
                    {
                        // A new Graphics for each segment; it replaces the g that thread2 and
                        // Clear use.
                        g = this.CreateGraphics();
                        float y = 0;
                        float y1 = 0;
                        y = SBuffer[j][i];
                        y1 = SBuffer[j][i + 1];

                        //Add this for the getx;
                        p.X = Screen_X[i];
                        // X comes straight from Screen_X; XAndY2 only sets the Y of p and p1.
                        p1.X = Screen_X[i + 1];

                        // Positive multiple magnifies vertical offsets; zero or negative divides
                        // by −multiple. Example: multiple −2 halves each offset from the centre
                        // line.
                        if (multiple > 0)
                        {
                            // Mode 1 argument to XAndY2 multiplies by multiple: a value of 500
                            // with Ystretch 0.02 and multiple 3 sits 30 px from the centre.
                            this.XAndY2(1, All_CH[j].MULRIPLE_Y, y, y1, multiple, All_CH[j].Y_START, yvalue);
                            Pen mypen = new Pen(All_CH[j].CH_COLOUR);
                            g.DrawLine(mypen, p, p1);

                            //记录仪 在第一个点显示小三角 3.31
                            if (OscillographOrRecorder == 1)
                                if (i == Next_trigger_index)
                                {
                                    // The 10×10 marker sits 5 px left and 10 px above the first
                                    // point of the trigger segment, so its bottom tip lands on
                                    // that point.
                                    del_pic_new_location(j, p.X - 5, p.Y - 10);
                                }

                            // Dots mark both ends when the vertical zoom is not 1 or multipleX is
                            // above 3, that is 5, 10 or 50 px per sample.
                            if (!(multiple == 1) | multipleX > 3)
                            {
                                g.DrawEllipse(mypen, p.X - 1, p.Y - 1, 2, 2);
                                g.DrawEllipse(mypen, p1.X - 1, p1.Y - 1, 2, 2);
                            }
                        }
                        else
                        {
                            // Negated so XAndY2 divides by a positive number.
                            this.XAndY2(2, All_CH[j].MULRIPLE_Y, y, y1, -multiple, All_CH[j].Y_START, yvalue);
                            Pen mypen = new Pen(All_CH[j].CH_COLOUR);
                            //记录仪 在第一个点显示小三角 3.31
                            if (i == Next_trigger_index)
                            {
                                // In this branch the marker is placed whatever the mode, and
                                // before the segment is drawn.
                                del_pic_new_location(j, p.X - 5, p.Y - 10);
                            }
                            g.DrawLine(mypen, p, p1);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Paints a downward-pointing triangle outline in the given colour onto a new 10×10 bitmap,
        /// a top edge and two sides meeting near (5,10), and makes it the PictureBox image.
        /// </summary>
        private void draw_trigger_lab(PictureBox pb,Color col)
        {
            pb.BackColor = System.Drawing.Color.Black;
            Pen mypen = new Pen(col, 1);
            Bitmap bmp = new Bitmap(pb.Width, pb.Height);
            Graphics draw = Graphics.FromImage(bmp);
            this.Show();
            draw.DrawLine(mypen, new Point(0, 0), new Point(10, 0));
            draw.DrawLine(mypen, new Point(0, 0), new Point(5, 10));
            draw.DrawLine(mypen, new Point(9, 0), new Point(4, 10));
            pb.Image = bmp;
        }
        /// <summary>
        /// 通道选择
        /// </summary>
        /// <param name="ch0"></param>
        /// <param name="ch1"></param>
        /// <param name="ch2"></param>
        /// <param name="ch3"></param>
        /// <returns></returns>
        public bool ChannelOpen(int ch0,int ch1,int ch2,int ch3)
        {
            // Discards stale bytes in both directions so the reply read below belongs to this
            // request.
            if(this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }


            int flag = 0;
            // Packs four channel codes into one 16-bit register: ch0 from bit 0, ch1 from bit 5,
            // ch2 from bit 10, ch3 from bit 13. Example: 1, 2, 3, 4 gives 1 + 64 + 3072 + 32768 =
            // 35905 (0x8C41).
            int values = (ch3 << 13) + (ch2 << 10) + (ch1 << 5) + ch0; //判断通道
            int registers = 354;
            byte[] message = new byte[11];
            byte[] response = new byte[8];

            string[] name = System.IO.Ports.SerialPort.GetPortNames();

            // Function 0x10 writes one register; the eight-byte reply echoes address, function,
            // start and count, then CRC.
            BuildChannel(1, 0x10, (ushort)registers, (ushort)values, ref message);
            // Up to four tries: a write or read exception sets flag to 1 and retries, a complete
            // reply breaks out. A try where Open returns false leaves flag as it was.
            for (int j = 0; j < 4; j++)
            {
                if (Open(portName, this.baudRate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref response);
                        flag = 0;
                    }
                    catch (Exception ex)
                    {
                        this.modbusStatus = ex.Message;
                        flag = 1;
                        continue;
                    }
                    // Reached only after a full reply was read, so later tries are skipped.
                    break;
                }
            }
            // flag 0 means the last try read a complete reply; it is then checked for CRC and for
            // an echoed function code.
            if (flag == 0)
            {


                // A CRC mismatch only appends to ModbusStayus; the other failures show a message
                // box.
                if (!CheckResponse(response))
                {
                    this.modbusStatus += "通道选择CRC校验错误";
                    return false;
                }
                else if (!this.CheckFunctionCode(response, message))
                {
                    MessageBox.Show("驱动器通讯CRC校验出错", "通道选择");
                    return false;
                }
                else
                {
                    this.modbusStatus += "通道选择成功";
                    return true;
                }
            }
            else
            {
                MessageBox.Show("通道选择失败"+this.modbusStatus ,"通道选择");
                return false;
            }
        }
        /// <summary>
        /// 设置通道
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="values"></param>
        /// <param name="message"></param>
        public void BuildChannel(byte address, byte type, ushort start, ushort values, ref byte[] message)
        {
            byte[] CRC = new byte[2];
            // Eleven-byte write-multiple frame for one register: address, function, start,
            // quantity 0x0001, byte count 2, the value big-endian, CRC.
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            // Fixed quantity and byte count; the caller's value is written at bytes 7–8, so 0x8C41
            // goes out as 0x8C, 0x41.
            message[4] = 0x00;
            message[5] = 0x01;
            message[6] = 0x02;
            message[7] = (byte)(values >> 8);
            message[8] = (byte)values;
            //Add CRC bytes to the end of the message
            this.GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 设置深度
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="param"></param>
        /// <param name="message"></param>
        public void BuildDeep(byte address, byte type, ushort start,int param, ref byte[] message)
        {
            byte[] CRC = new byte[2];
            // Thirteen-byte write of two registers (byte count 4) carrying param as a big-endian
            // 32-bit value.
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = 0x00;
            message[5] = 0x02;
            message[6] = 0x04;

            // Example: 100000 (0x000186A0) becomes 0x00, 0x01, 0x86, 0xA0; a negative param sends
            // its two's-complement bytes.
            message[7] = (byte)(param >> 24);
            message[8] = (byte)(param >> 16);
            message[9] = (byte)(param >> 8);
            message[10] = (byte)param;

            //Add CRC bytes to the end of the message
            this.GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="address"></param>
        /// <param name="type"></param>
        /// <param name="start"></param>
        /// <param name="registers"></param>
        /// <param name="message"></param>
        public void Buildread(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            // Same layout as BuildMessage; with function 0x06 the last two fields are the register
            // address and the value written, as in the clear and stop frames.
            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;

            //Add CRC bytes to the end of the message
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        /// <summary>
        /// 设定采样周期
        /// </summary>
        /// <param name="Sk"></param>
        /// <returns></returns>
        public bool samplingPeriod(int Sk)
        {
            // Same request-and-check pattern as ChannelOpen, writing Sk to register 6112.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }


            int flag = 0;
            int registers=6112;
            int values=Sk;
            byte[] message = new byte[11];
            byte[] response = new byte[8];
            // The cast keeps only the low 16 bits of Sk: 70000 would be sent as 4464.
            BuildChannel(1, 0x10, (ushort)registers, (ushort)values, ref message);
            for (int j = 0; j < 4; j++)
            {
                if (Open(portName, this.baudRate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref response);
                        flag = 0;
                    }
                    catch (Exception ex)
                    {
                        this.modbusStatus = ex.Message;
                        flag = 1;
                        continue;
                    }
                    break;
                }
            }
            // As in ChannelOpen, flag 0 is also the state when no try opened the port, so the
            // check then runs on the zero-filled reply.
            if (flag == 0)
            {

                if (!CheckResponse(response))
                {
                    this.modbusStatus += "通道选择CRC校验错误";
                    return false;
                }
                else if (!this.CheckFunctionCode(response, message))
                {
                    MessageBox.Show("驱动器通讯CRC校验出错", "采样周期");
                    return false;
                }
                else
                {
                    this.modbusStatus += "采样周期选择成功";
                    return true;
                }
            }
            else
            {
                MessageBox.Show("采样周期下发失败", "采样周期");
                return false;
            }
        }
        /// <summary>
        /// 设置深度
        /// </summary>
        /// <param name="deep"></param>
        /// <returns></returns>
        public bool deepAcount(int deep)
        {
            // 试验时长ms   Cldeep    单通道MaxValue=Cldeep/采样周期
            Cldeep = deep; 
            // Cldeep is stored before the write, so thread3 uses the new depth even when sending
            // it fails.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }

            int flag = 0;
            int registers = 6100;
            // Thirteen bytes because BuildDeep sends a 32-bit value in two registers; the reply is
            // the usual eight-byte echo.
            byte[] message = new byte[13];
            byte[] response = new byte[8];

           
            // Writes to register 6100 with function 0x10 at device address 1.
            BuildDeep(1,0x10,(ushort)registers,deep,ref message);
            for (int j = 0; j < 4; j++)
            {
                if (Open(portName, this.baudRate, 8, System.IO.Ports.Parity.None,System.IO.Ports.StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(message, 0, message.Length);
                        this.GetResponse(ref response);
                        flag = 0;
                    }
                    catch (Exception ex)
                    {
                        this.modbusStatus = ex.Message;
                        flag = 1;
                        continue;
                    }
                    break;
                }
            }
            if (flag == 0)
            {
                if(!CheckResponse(response))
                {
                    MessageBox.Show("记录深度下发失败", "记录深度");
                    return false;
                }
                else if (!this.CheckFunctionCode(response, message))
                {
                    MessageBox.Show("驱动器通讯CRC校验出错", "记录深度");
                    return false;
                }
                else
                {
                    this.modbusStatus += "记录深度选择成功";
                    return true;
                }
            }
            else
            {
                MessageBox.Show("记录深度下发失败","记录深度");
                return false;
            }
        }

        /// <summary>
        /// Sends the prebuilt ClearMessage and returns true only when a full reply with valid CRC
        /// and a matching function code arrives; thread3 calls it in a loop until it succeeds.
        /// </summary>
        public bool read()
        {
            //清空串口
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }

            int flag = 0;

            // Up to four tries, each reopening the port through Open if needed.
            for (int j = 0; j < 4; j++)
            {
                if (Open(portName, this.baudRate, 8, System.IO.Ports.Parity.None,System.IO.Ports.StopBits.One))
                {
                    try
                    {
                        // ClearResponse is a field, so bytes left over from an earlier call remain
                        // in it when a read times out part way.
                        this.serialPort1.Write(ClearMessage, 0, ClearMessage.Length);
                        this.GetResponse(ref ClearResponse);
                        flag = 0;
                    }
                    catch (Exception ex)
                    {
                        //判断返回命令CRC校验
                        if(!CheckResponse(ClearResponse))
                        {
                            // Both failure branches retry; they differ only in the text stored in
                            // ModbusStayus.
                            this.modbusStatus = "CRC校验错误";
                            flag = 1;
                        }
                        else
                        {
                            this.modbusStatus = ex.Message;
                            flag = 1;
                        }
                        continue;
                    }
                    break;
                }
            }
            // The final check reads the shared ClearResponse, so it reflects the last try.
            if (flag == 0)
            {
                if (!CheckResponse(ClearResponse))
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
        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            //清空主窗体的画面
            this.Clear();
            //画背景
            this.drawLine();
            //test1清空
            buffer_count = 0;
            // The raw register list and thread2's block counter start from zero on each run.
            test.Clear();
            test1.Clear();
            // From here test1 is the same ArrayList object as test, so what the acquisition thread
            // appends to test is what thread2 and pre_trigger_param_divide read through test1.
            test1 = test;
            // One previous value per slot, starting at 0; DBuffer must exist, so Divide has to be
            // called before Start.
            Last_Y_Value = new float[DBuffer.Count];
            //在画面的起点竖线画通道的编号
            if (ch1.CH_ON)
            {
                // Markers are painted in the channel colours here and then hidden below;
                // del_pic_new_location shows them at the trigger after stopping.
                draw_trigger_lab(pic_trigger1, ch1.CH_COLOUR);
            }
            if (ch2.CH_ON)
            {
                draw_trigger_lab(pic_trigger2,ch2.CH_COLOUR);
            }

            if (ch3.CH_ON)
            {
                draw_trigger_lab(pic_trigger3, ch3.CH_COLOUR);
            }
            if (ch4.CH_ON)
            {
                draw_trigger_lab(pic_trigger4, ch4.CH_COLOUR);
            }
            // All four are hidden even for channels that are off, so markers from an earlier run
            // disappear.
            pic_trigger1.Visible = false;
            pic_trigger2.Visible = false;
            pic_trigger3.Visible = false;
            pic_trigger4.Visible = false;
            
            
            //采集线程
            if (OscillographOrRecorder == 1)
            {
                // Mode 1 runs thread3, which reads a set depth starting at Cstart; other modes run
                // thread1, which rereads register 6121 until aborted.
                t1 = new Thread(new ThreadStart(thread3));
            }
            else
            {
                t1 = new Thread(new ThreadStart(thread1));
            }
            // Background threads, so they do not keep the process alive when the application
            // exits.
            t1.Priority = ThreadPriority.Highest;
            t1.IsBackground = true;
            t1.Start();

            //回图线程
            if (!(pre_trigger < 0))
            {
                // Live drawing starts only for a non-negative pre_trigger; with a negative one the
                // data is arranged after acquisition by pre_trigger_param_divide.
                t2 = new Thread(new ThreadStart(thread2));
                t2.Priority = ThreadPriority.Normal;
                t2.IsBackground = true;
                t2.Start();
            }
        }
        /// <summary>
        /// 停止2
        /// </summary>
        public void Stop2()
        {
            //关闭串口
            FClose();
            // The port is closed first; the ClStop calls below reopen it through Open.
            if (OscillographOrRecorder == 0)
            {
                if (t1 != null)//NULL是指向地址为0的指针
                {
                    t1.Abort();
                    if (t2 != null)
                        t2.Abort();
                }
            }
            else
            {
                // In mode 1 a thread3 still running means the depth was not reached: the stop
                // command is sent, the threads are aborted and the method returns without
                // redrawing.
                if (!thread3_terminated_flag)
                {
                    // Up to four ClStop calls, each with up to four write attempts.
                    for (int i = 0; i < 4; i++)
                    {
                        if (ClStop())
                            break;
                    }
                    if (t1 != null)
                    {
                        t1.Abort();
                    }
                    if (t2 != null)
                        t2.Abort();
                    // This early return skips MultipleExchange and drawCh.
                    return;
                }
                else
                {
                    // thread3 has finished, so only the drawing thread, which exists only for a
                    // non-negative pre_trigger, is aborted.
                    if (!(pre_trigger < 0))
                        t2.Abort();
                }

            }
            // Reached in mode 0 and after a finished thread3: stop the device, then build and draw
            // the stopped view.
            for (int i = 0; i < 4; i++)
            {
                if (ClStop())
                    break;
            }

            // Later checks overwrite earlier ones, so maxValue is the sample count of the
            // highest-numbered enabled channel.
            if (ch1.CH_ON)
            {
                maxValue = VideoBuffer1.Count;
            }
            if (ch2.CH_ON)
            {
                maxValue = VideoBuffer2.Count;
            }
            if (ch3.CH_ON)
            {
                maxValue = VideoBuffer3.Count;
            }
            if (ch4.CH_ON)
            {
                maxValue = VideoBuffer4.Count;
            }
            // The live column is reset so a later Start plots from the left edge.
            xb = 0;
            // MultipleExchange copies the window of DBuffer into SBuffer and Screen_X, then drawCh
            // redraws it with no vertical shift.
            stop_del();
            drawCh(0, multiple);
        }
        /// <summary>
        /// Forwards to MultipleExchange; Stop2 calls it before drawCh.
        /// </summary>
        private void stop_del()
        {
            this.MultipleExchange();
        }
        /// <summary>
        /// 发送停止命令
        /// </summary>
        private bool ClStop()
        {
            // Same retry pattern as read() with the stop frame; failures leave ModbusStayus
            // unchanged.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }

            int flag = 0;
            // Each try reopens the port through Open, which matters because Stop2 closes it before
            // calling here.
            for (int j = 0; j < 4; j++)
            {
                if (Open(portName, this.baudRate, 8, System.IO.Ports.Parity.None,System.IO.Ports.StopBits.One))
                {
                    try
                    {
                        this.serialPort1.Write(ClStopMe, 0, ClStopMe.Length);
                        this.GetResponse(ref ClStopRe);
                        flag = 0;
                    }
                    catch
                    {
                        flag = 1;
                        continue;
                    }
                    break;
                }
            }
            // True only for a full reply with valid CRC and an echoed function code.
            if (flag == 0)
            {
                if (!CheckResponse(ClStopRe))
                {
                    return false;
                }
                else if (!this.CheckFunctionCode(ClStopRe, ClStopMe))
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
        /// <summary>
        /// 数据重置 压力传感器数据问题
        /// </summary>
        public void Clear()
        {
            // Restarts thread3's block address at the first data register and wipes g, which
            // drawLine must already have created.
            Cstart = 6121;
            g.Clear(Color.Black);
        }
        /// <summary>
        /// 创建文件
        /// </summary>
        public void creatFile(float[] Yunit,string Xunit)
        {
            // Returns without writing when the dialog is cancelled.
            SaveFileDialog sfd = new SaveFileDialog();
            SetSaveFileDialog(ref sfd);
            string sfdFilename = string.Empty;
            if (DialogResult.OK == sfd.ShowDialog())
            { sfdFilename = sfd.FileName; }
            else { return; }
            // A new file starts as a copy of ChannelValues.xml from the application folder so
            // WriteParam finds the nodes it fills; an existing file is updated in place and must
            // already have them.
            if (!System.IO.File.Exists(sfdFilename))
            {
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                System.IO.File.Copy(baseDirectory + "ChannelValues.xml", sfdFilename);
            }

            // The file name is passed by ref but WriteParam does not change it.
            WriteParam(ref sfdFilename, Yunit, Xunit);
            MessageBox.Show("各通道数值已保存！", "通道保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="sfd"></param>
        private void SetSaveFileDialog(ref SaveFileDialog sfd)
        {
            sfd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            sfd.InitialDirectory = @"c:\";
            sfd.Title = @"请选择该文件的保存的路径";
        }
        /// <summary>
        /// 创建数据文档
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="Yunit"></param>
        private void WriteParam(ref string filename, float[] Yunit, string Xunit)
        {
            // Slot i of DBuffer is written to node CH(i+1), so with only channels 2 and 4 on,
            // channel 2's data goes under CH1 and channel 4's under CH2.
            string[] channel_nodes = new string[4] { "CH1", "CH2", "CH3", "CH4" };
            string[] Yunitpz = new string[4] { @"YUnit1", @"YUnit2", @"YUnit3", @"YUnit4" };
            string[] YUSp = new string[4] { @"Y1SP", @"Y2SP", @"Y3SP", @"Y4SP" };

            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            // The root needs struct, Chcount, XUnit, YUnit1–4, Y1SP–Y4SP and CH nodes; a missing
            // one makes the XmlElement cast null and the SetAttribute call throw.
            XmlNode root = doc.SelectSingleNode("root");
            XmlNode struct1 = root.SelectSingleNode("struct");
            (struct1 as XmlElement).SetAttribute(@"filestruct", @"ChannelValues");
            XmlNode cc = root.SelectSingleNode("Chcount");
            // Counts the enabled channels for Chcount; ReadValue hands it back as Ccount.
            int count1 = 0;
            if (ch1.CH_ON)
            {
                count1++;
            }
            if (ch2.CH_ON)
            {
                count1++;
            }
            if (ch3.CH_ON)
            {
                count1++;
            }
            if (ch4.CH_ON)
            {
                count1++;
            }
            (cc as XmlElement).SetAttribute(@"count", count1.ToString());
            XmlNode xu = root.SelectSingleNode(@"XUnit");
            (xu as XmlElement).SetAttribute(@"unit", Xunit);
            for (int i = 0; i < 4; i++)
            {
                // Values are written with the invariant culture and ReadValue parses them the
                // same way, so a file reads the same under any culture.
                XmlNode yu = root.SelectSingleNode(Yunitpz[i]);
                (yu as XmlElement).SetAttribute(@"unit", Yunit[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            XmlNode Y1u = root.SelectSingleNode(YUSp[0]);
            (Y1u as XmlElement).SetAttribute(@"sp", ch1.CH_SPECIAL.ToString());
            XmlNode Y2u = root.SelectSingleNode(YUSp[1]);
            (Y2u as XmlElement).SetAttribute(@"sp", ch2.CH_SPECIAL.ToString());
            XmlNode Y3u = root.SelectSingleNode(YUSp[2]);
            (Y3u as XmlElement).SetAttribute(@"sp", ch3.CH_SPECIAL.ToString());
            XmlNode Y4u = root.SelectSingleNode(YUSp[3]);
            (Y4u as XmlElement).SetAttribute(@"sp", ch4.CH_SPECIAL.ToString());
            // One CH node per slot, so nodes past DBuffer.Count keep whatever they held before.
            for (int i = 0; i < DBuffer.Count; i++)
            {
                // RemoveAll drops the node's attributes and children before the samples are
                // rewritten.
                XmlNode CH = root.SelectSingleNode(channel_nodes[i]);
                CH.RemoveAll();
                for (int j = 0; j < DBuffer[i].Count; j++)
                {
                    // Element names carry the sample index: index0, index1 and so on, each holding
                    // one value.
                    XmlElement param = doc.CreateElement(@"index" + j.ToString());
                    param.SetAttribute(@"paramvalue", Convert.ToString(DBuffer[i][j], System.Globalization.CultureInfo.InvariantCulture));
                    CH.AppendChild(param);
                }
                // Saved after each channel; with no enabled channels the loop body never runs and
                // none of the changes above are saved.
                doc.Save(filename);
            }
                
        }
        /// <summary>
        /// 读取xml文件
        /// </summary>
        public bool ReadValue(ref float[] Yunit,ref int Ccount,ref int[] csp ,ref int Xunit)
        {
            // Returns false when the dialog is cancelled or the struct marker is not
            // ChannelValues; on success fills the four Y units, the channel count, the X unit and
            // the four special codes, and remembers the file in aimFile for ReadBuffer.
            string[] Yunitpz = new string[4] { @"YUnit1", @"YUnit2", @"YUnit3", @"YUnit4" };
            string[] YUSp = new string[4] { @"Y1SP", @"Y2SP", @"Y3SP",@"Y4SP" };
            OpenFileDialog ofd = new OpenFileDialog();
            SetOpenFileDialog(ref ofd);
            // Cleared first, so after a cancel ReadBuffer's Load of the empty path fails and it
            // returns without changes.
            this.aimFile = string.Empty;
            if (!(ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK))

                return false;
            else
            {
                // Clearing is optional; answering No keeps the earlier samples and ReadBuffer
                // appends the file's values after them.
                if (DialogResult.Yes == MessageBox.Show("是否清空之前的数据", "打开", MessageBoxButtons.YesNo))
                {
                    BufferClear();
                }


                this.aimFile = ofd.FileName;
                XmlDocument doc = new XmlDocument();
                doc.Load(this.aimFile);
                XmlNode struct1 = doc.DocumentElement.SelectSingleNode(@"struct");
                string filestruct = (struct1 as XmlElement).GetAttribute(@"filestruct");
                // The buffers may already be cleared when this type check fails.
                if (!filestruct.Equals(@"ChannelValues"))
                {
                    System.Windows.Forms.MessageBox.Show("打开的文件类型不符", "通道打开", System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }
                else
                {
                    XmlNode cc = doc.DocumentElement.SelectSingleNode(@"Chcount");
                    // Parsing errors are not caught here and reach the caller.
                    Ccount = (int.Parse((cc as XmlElement).GetAttribute(@"count")));
                    XmlNode xu = doc.DocumentElement.SelectSingleNode(@"XUnit");
                    // Xunit is parsed as an integer, while creatFile writes whatever string it is
                    // given; a non-numeric unit makes int.Parse throw to the caller.
                    Xunit = (int.Parse((xu as XmlElement).GetAttribute(@"unit")));
                    for (int i = 0; i < 4; i++)
                    {
                        // Found by position, not by name: the root's children 3–6 must be
                        // YUnit1–YUnit4 in that order.
                        XmlNode yu = doc.DocumentElement.ChildNodes[3+i];
                        Yunit[i] = (float.Parse((yu as XmlElement).GetAttribute(@"unit"), System.Globalization.CultureInfo.InvariantCulture));
                        XmlNode Yspu = doc.DocumentElement.SelectSingleNode(YUSp[i]);
                        csp[i] = int.Parse((Yspu as XmlElement).GetAttribute("sp"));
                    }
                    // Only the settings are read here; the samples are read later by ReadBuffer
                    // from aimFile.
                    return true;
                }
            }
        }
        //new 3.17
        public void ReadBuffer()
        {
            // Appends node CH(i+1) to slot i of DBuffer, so Divide must have set up the same
            // enabled channels as when the file was saved.
            string[] channel_nodes = new string[4] { "CH1", "CH2", "CH3", "CH4" };
            XmlDocument doc = new XmlDocument();

            // A path that cannot be loaded, including the empty one left by a cancelled ReadValue,
            // returns silently.
            try
            {
                doc.Load(this.aimFile);
            }
            catch { return; }
            // With fewer CH nodes than slots, SelectSingleNode returns null and reading ChildNodes
            // throws to the caller.
            for (int i = 0; i < DBuffer.Count; i++)
            {
                XmlNode CH = doc.DocumentElement.SelectSingleNode(channel_nodes[i]);
                XmlNodeList BnameList = CH.ChildNodes;
                for (int j = 0; j < BnameList.Count; j++)
                {
                    XmlElement element = (XmlElement)BnameList[j];
                    string paramvalue = element.GetAttribute(@"paramvalue");
                    ((ArrayList)DBuffer[i]).Add(float.Parse(paramvalue, System.Globalization.CultureInfo.InvariantCulture));//压力停止后原始点没有改变
                }
            }
            // Reuses Stop2 to size the screen window from the loaded counts and draw them; it also
            // closes the port and sends the stop command, and its mode checks decide whether a
            // redraw happens.
            this.Stop2();
        }
        /// <summary>
        /// CheckFileExists is off, so a typed name that does not exist is returned and
        /// XmlDocument.Load then throws in ReadValue.
        /// </summary>
        private void SetOpenFileDialog(ref OpenFileDialog ofd)
        {
            ofd.CheckFileExists = false;
            ofd.DereferenceLinks = false;
            ofd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            ofd.InitialDirectory = @"c:\";
        }
        public void BufferClear()
        {

            // Empties the per-channel lists that DBuffer slots refer to, so DBuffer's lists are
            // emptied too.
            VideoBuffer1.Clear();
            VideoBuffer2.Clear();
            VideoBuffer3.Clear();
            VideoBuffer4.Clear();
           
        }
        /// <summary>
        /// 清空串口
        /// </summary>
        public void Sp()
        {
            // Drops unread and unsent bytes; does nothing when the port is closed.
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.DiscardInBuffer();
            }
        }
        /// <summary>
        /// 载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl1_Load(object sender, EventArgs e)
        {
            // Runs first so that g exists before Clear or thread2 use it.
            drawLine();
            // Builds the three fixed frames used later, the status read, the clear write and the
            // stop write, then sets xStandard for the current multipleX; any exception is ignored.
            try
            {
                //读取设备状态
                BuildMessage(0x01, 0x03, 2700, 1, ref ReadyMessage);
                //清空命令
                Buildread(0x01, 0x06, 0x0001, 0x01, ref ClearMessage);
                //停止采集命令
                Buildread(0x01, 0x06, 0x0001, 0x02, ref ClStopMe);
                //载入时区域位移
                XMoveStandard();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 通道当前值运算
        /// </summary>
        /// <param name="index"></param>
        /// <param name="Show_Value"></param>
        /// <param name="my"></param>
        private void YUnitCount(int index,ref float Show_Value,float my)
        {
            
            // Maps a raw value to display units by special code. Callers pass the same variable as
            // Show_Value and my, so codes 17, 19, 20 and any code without a case keep the raw
            // value.
            switch (index)
            {
                // Example: code 1 with unit[0] = 0.5 turns a raw 200 into 100.
                case 1:
                    Show_Value = my * unit[0]; 
                    break;
                case 2:
                   Show_Value = my * unit[1];
                    break;
                case 3:
                    Show_Value = my * unit[2];
                    break;
                case 4:
                    Show_Value = my * unit[3];
                    break;
                case 5:
                    Show_Value = my * unit[4];
                    break;
                // Code 6 passes the raw value through the running filter, keeps the part above the
                // low 16 bits and then scales by unit[5]; the filter state persists between calls.
                case 6:
                    //记录仪操作
                    Show_Value = this.filter_proc_const_macro((int)my) >> 16;
                    Show_Value = Show_Value * unit[5];
                    break;
                case 7:
                    // Scales the magnitude, then flips the sign when the raw value is negative;
                    // with a positive unit the result equals my × unit[6].
                    Show_Value = Math.Abs(my) * unit[6];
                    if (my < 0)
                    {
                        Show_Value = -Show_Value;
                    }
                    break;
                case 8:
                    Show_Value = Math.Abs(my) * unit[7];
                    if (my < 0)
                    {
                        Show_Value = -Show_Value;
                    }
                    break;
                case 9:
                    // Codes 9 and 10 also divide by 4: raw 400 with unit 1 shows 100.
                    Show_Value = my * unit[8] / 4;
                    break;
                case 10:
                    Show_Value = my * unit[9] / 4;
                    break;
                case 11:
                    // Code 11 shows the raw value unscaled.
                    Show_Value = my;
                    break;
                case 12:
                    Show_Value = my * unit[11];
                    break;
                case 13:
                    Show_Value = my * unit[12];
                    break;
                case 14:
                    Show_Value = my * unit[13];
                    break;
                case 15:
                    Show_Value = my * unit[14];
                    break;
                case 16:
                    Show_Value = my * unit[15];
                    break;
                case 17:
                     
                    break;
            }
        }

        #endregion
        #region 线程

        /// <summary>
        /// 记录仪线程
        /// </summary>
        private void thread1()
        {
            // flag 0 polls the status register until bit 2 is set and flag 1 reads one block and
            // returns to 0; flag never reaches 2, so the loop runs until Stop2 aborts the thread.
            int flag = 0;
            // Built once before the loop, so each block read starts at register 6121.
            BuildMessage(0x01, 0x03, 6121, transmit_register, ref message); 
            // A read reply is address, function, byte count, two bytes per register and two CRC
            // bytes: 20 registers need 45 bytes, 18 need 41.
            response = new byte[5 + transmit_register * 2];
            while (flag < 2)
            {
                
                switch (flag)
                {
                    case 0:
                        try
                        {
                            // A timeout or port error just repeats the status poll.
                            this.serialPort1.Write(this.ReadyMessage, 0, this.ReadyMessage.Length);
                            this.GetResponse(ref ReadyResponse);
                        }
                        catch
                        {
                            break;
                        }
                        if (CheckResponse(ReadyResponse))
                        {
                            if (CheckFunctionCode(ReadyResponse, ReadyMessage))
                            {
                                // Big-endian status word from reply bytes 3 and 4; only bit 2
                                // (value 4) is tested.
                                short Repeat_data = ReadyResponse[3];
                                Repeat_data <<= 8;
                                Repeat_data += ReadyResponse[4];
                                Repeat_data &= 0x4;
                                if (Repeat_data != 0)
                                {
                                    flag++;
                                }
                            }
                        }
                        break;
                    case 1:
                        try
                        {
                            this.serialPort1.Write(this.message, 0, this.message.Length);
                            this.GetResponse(ref this.response);
                        }
                        catch
                        {
                            break;
                        }
                        if (this.CheckResponse(this.response))
                        {
                            // On a function-code mismatch a text marker is queued once per
                            // register ahead of the values; thread2's short.Parse fails on it and
                            // skips that block.
                            if (!this.CheckFunctionCode(this.response, this.message))
                            {
                                for (int i = 0; i < transmit_register; i++)
                                {
                                    test.Add("错误");
                                }
                            }
                            for (int i = 0; i < transmit_register; i++)
                            {
                                // Rebuilds each signed 16-bit register from its big-endian byte
                                // pair: 0xFF, 0xFE gives −2 once the short arithmetic wraps.
                                short register = this.response[3 + i * 2];

                                register <<= 8;
                                register += this.response[4 + i * 2];
                                test.Add(register);

                            }
                            // Only a reply with a valid CRC returns to the status poll; a bad CRC
                            // repeats the block read.
                            flag = 0;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 示波器线程
        /// </summary>
        private void thread3()
        {
            // Cleared at entry so Stop2 treats the run as unfinished until the loop below ends.
            thread3_terminated_flag = false;
            // States: −2 waits for ready when pre_trigger is negative and otherwise jumps to 0, −1
            // reads the trigger position, 0 waits for ready, 1 reads a block, 2 ends the loop.
            int flag = -2;
            int index=0;
            this.response = new byte[5 + transmit_register * 2];
            // Blocks until the device accepts the clear command; nothing else happens in this
            // thread until then.
            while (!read())
                ;
             while(flag<2)
            {
                switch (flag)
                {
                    case -2:
                        if (pre_trigger >=0)
                            flag = 0;
                        else
                        {
                                try
                                {
                                    this.serialPort1.Write(this.ReadyMessage, 0, this.ReadyMessage.Length);
                                    this.GetResponse(ref ReadyResponse);
                                }
                                catch
                                {
                                    break;
                                }
                                if (CheckResponse(ReadyResponse))
                                {
                                    if (CheckFunctionCode(ReadyResponse, ReadyMessage))
                                    {
                                        short Repeat_data = ReadyResponse[3];
                                        Repeat_data <<= 8;
                                        Repeat_data += ReadyResponse[4];
                                        Repeat_data &= 0x4;
                                        if (Repeat_data != 0)
                                        {
                                            flag++;
                                        }
                                    }
                                }
                        }
                        break;
                    // Reached only for a negative pre_trigger, after the first ready poll.
                    case -1:
                        // Local frames for a two-register read; the other cases name this.message
                        // and this.response explicitly because these locals share the switch
                        // block's scope.
                        byte[] message = new byte[8];
                        byte[] response = new byte[9];
                        BuildMessage(1, 3, 6117, 2, ref message);
                        try
                            {
                                this.serialPort1.Write(message, 0, message.Length);
                                this.GetResponse(ref response);
                            }
                            catch
                            {
                                break;
                            }
                        if (CheckResponse(response))
                        {
                            if (CheckFunctionCode(response, message))
                            {
                                // Trigger position = second register × 5000 + first register.
                                // Example: registers 120 and 2 give 2 × 5000 + 120 = 10120.
                                index = ((response[5] << 8) + response[6]) * 5000 + ((response[3] << 8) + response[4]); 
                                flag++;
                            }
                        }
                        break;
                    // Ready is polled again before each block.
                    case 0:
                        try
                        {
                            this.serialPort1.Write(this.ReadyMessage, 0, this.ReadyMessage.Length);
                            this.GetResponse(ref ReadyResponse);
                        }
                        catch
                        {
                            break;
                        }
                        if (CheckResponse(ReadyResponse))
                        {
                            if (CheckFunctionCode(ReadyResponse, ReadyMessage))
                            {
                              short Repeat_data = ReadyResponse[3];
                                Repeat_data <<= 8;
                                Repeat_data += ReadyResponse[4];
                                Repeat_data &= 0x4;
                                if (Repeat_data != 0)
                                {
                                    flag++;
                                }
                            }
                        }
                        break;
                    case 1:
                        // Unlike thread1, each block starts at Cstart, which moves on by
                        // transmit_register after each block with a valid CRC.
                        BuildMessage(0x01, 0x03, (ushort)Cstart, transmit_register, ref this.message);
                        try
                        {
                            this.serialPort1.Write(this.message, 0, this.message.Length);
                            this.GetResponse(ref this.response);
                        }
                        catch
                        {
                            break;
                        }
                        if (this.CheckResponse(this.response))
                        {
                            if (!this.CheckFunctionCode(this.response, this.message))
                            {
                                for (int i = 0; i < transmit_register; i++)
                                {
                                    test.Add("错误");
                                }
                            }
                            // Same decoding as thread1; values queue in test for thread2 or
                            // pre_trigger_param_divide.
                            for (int i = 0; i < transmit_register; i++)
                            {
                                short register = this.response[3 + i * 2];

                                register <<= 8;
                                register += this.response[4 + i * 2];
                                test.Add(register);

                            }
                            //Now update the starting address for the next read
                            Cstart += transmit_register;
                            //判断是否达到设定深度 
                            //重0开始
                            if ((CC + 1) * transmit_register >= Cldeep)
                            {
                                // Stops once the registers read reach Cldeep. Example: 20
                                // registers per block and Cldeep 100 end after five blocks, when
                                // (4 + 1) × 20 = 100.
                                flag = 2;
                                CC = 0;
                            }
                            else
                            {
                                CC++;
                                flag = 0;
                            }
                        }
                        break;
                }
            }
            // Marks the acquisition loop as done for Stop2.
            thread3_terminated_flag = true;
            //示波器设定预置触发 对缓冲区数据做参数分离
            if (pre_trigger < 0)
                pre_trigger_param_divide(index);
        }
        /// <summary>
        /// Runs at the end of thread3 when pre_trigger is negative: reads test1 as a ring starting
        /// |pre_trigger| rows before the trigger position, and converts and appends each row's
        /// values to DBuffer as thread2 does, without drawing.
        /// </summary>
        private void pre_trigger_param_divide(int index)
        {
            
            // Start register = trigger position minus |pre_trigger| rows of DBuffer.Count
            // registers. Example: index 50, pre_trigger −10 and 4 channels give 50 − 40 = 10.
            int indexer=index-Math.Abs(pre_trigger)*DBuffer.Count;
            //小于0时候 从缓冲区尾端反向索引
            if (indexer<0) 
            {
                // A start before 0 counts back from the end of the buffer instead: index 30 gives
                // test.Count − (40 − 30) = test.Count − 10.
                indexer =test.Count - ( Math.Abs(pre_trigger)*DBuffer.Count - index) ; 
            }

            // One row per iteration, test.Count / DBuffer.Count rows in all.
            for (int i = 0; i < test.Count/DBuffer.Count; i++)
            {
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    short register = 0;
                    // Entries are boxed shorts and are parsed back from their text form.
                    register = short.Parse(test1[j + indexer ].ToString());


                    if (All_CH[j % DBuffer.Count].CH_SPECIAL == 2 || All_CH[j % DBuffer.Count].CH_SPECIAL == 4 || All_CH[j % DBuffer.Count].CH_SPECIAL == 20)                //压力采集参数值传递 
                    {
                        // High-word slots (codes 2, 4, 20) combine with the low word saved from
                        // the slot before: register 0x0001 and Value_Flash 0x2345 give 0x00012345
                        // = 74565 before scaling; a register of −1 becomes 0xFFFF.
                        ushort register1 = (ushort)register;
                        int register2 = register1 << 16;
                        float my = (float)(register2 | Value_Flash);
                        ///压力传感器数据处理                      
                        this.YUnitCount(All_CH[j % DBuffer.Count].CH_SPECIAL, ref my, my);
                        
                        // Recorded before Add, so it is the index the trigger-row sample is about
                        // to take.
                        if (indexer == index)
                            Dbuffer_trigger_index = DBuffer[j % DBuffer.Count].Count;
                        DBuffer[j % DBuffer.Count].Add(my);
                        Last_Y_Value[j % DBuffer.Count] = my;
                    }
                    else
                    {
                        if (All_CH[j % DBuffer.Count].CH_SPECIAL == 1 || All_CH[j % DBuffer.Count].CH_SPECIAL == 3 || All_CH[j % DBuffer.Count].CH_SPECIAL == 19)             //压力低字节
                        {
                            // Low-word slots (codes 1, 3, 19) add nothing to DBuffer; their value
                            // waits in Value_Flash for the next slot, which therefore has to be
                            // the matching high-word channel.
                            Value_Flash = (ushort)register; 
                            //再判断下个值的 if
                        }
                        else
                        {
                            //一般通道
                            float my = 0;
                            my = register;
                            this.YUnitCount(All_CH[j % DBuffer.Count].CH_SPECIAL, ref my, register);
                            DBuffer[j % DBuffer.Count].Add(my);
                            // Recorded after Add, so Count − 1 points at the same position as in
                            // the high-word branch.
                            if (indexer == index)
                                Dbuffer_trigger_index = DBuffer[j % DBuffer.Count].Count - 1;
                            Last_Y_Value[j % DBuffer.Count] = my;
                        }
                    }
                }
                // Next row; reaching the end of test1 wraps to 0, so a start near the tail runs
                // round to the head.
                indexer += DBuffer.Count;
                if (indexer >= test1.Count)
                    indexer = 0;
            }
        }
        /// <summary>
        /// 记录仪回图线程
        /// </summary>
        private void thread2()
        {
            //delay 1000ms
            Thread.Sleep(1000);
            // Waits a second, then loops until aborted: each complete block of test1 becomes
            // scaled values appended to DBuffer, each drawn as a segment from the slot's previous
            // value.
            while (true)
            {
                // Wraps the live plot at the right edge: with multipleX 3, xStandard 800 at 1 px
                // per sample restarts drawing at x 0 with a fresh grid after 800 columns.
                if (xb >= xStandard)
                {
                    xb = 0;
                    drawLine();

                }

                // Waits until a whole block past transmit_register × buffer_count is available.
                // buffer_count counts the blocks already plotted.
                if (test1.Count - transmit_register * buffer_count < transmit_register)
                    Thread.Sleep(15);
                else
                {
                    // Set when an entry is not a number, which ends the block early.
                    bool parse_failed = false;
                    for (int i = 0; i < transmit_register; i++)
                    {
                        // With three channels the block is 18 registers, so the loop already ends
                        // at 18.
                        if (DBuffer.Count == 3 && i == 18)
                            break;


                        short register = 0;
                        try
                        {
                            // Block k covers test1 indexes k × transmit_register up to (k + 1) ×
                            // transmit_register − 1.
                            register = short.Parse(test1[i + transmit_register * buffer_count].ToString());
                        }
                        catch
                        {
                            parse_failed = true;
                            break;
                        }
                        // Registers interleave slot by slot, so each time the slot wraps to 0 the
                        // column moves on. Example: 4 channels and 20 registers advance xb at i =
                        // 4, 8, 12 and 16, and once more after the block, 5 columns per block.
                        if ((i % DBuffer.Count == 0) && i != 0)
                        {
                            xb += 1;
                        }

                        // High-word slots (codes 2, 4, 20, 14) combine with the Value_Flash saved
                        // by the low-word slot just before them.
                        if (All_CH[i % DBuffer.Count].CH_SPECIAL == 2 || All_CH[i % DBuffer.Count].CH_SPECIAL == 4 ||
                        All_CH[i % DBuffer.Count].CH_SPECIAL == 20 || All_CH[i % DBuffer.Count].CH_SPECIAL == 14)                //压力采集参数值传递  
                        {
                            ushort register1 = (ushort)register;
                            int register2=0;
                            float my=0;
                            // Code 14 combines decimally: high 12 and low 34 give 12 × 100 + 34 =
                            // 1234; the other codes use the upper and lower 16 bits.
                            if(All_CH[i % DBuffer.Count].CH_SPECIAL==14)
                                my = register2 =register1*100+ Value_Flash;
                            else
                            {
                                register2 = register1 << 16;
                                my = (float)(register2 | Value_Flash);
                            }
                            // Only codes 2 and 4 have a scaling case among these; 14 uses unit[13]
                            // and 20 keeps the combined value.
                            this.YUnitCount(All_CH[i % DBuffer.Count].CH_SPECIAL, ref my, my);                        //压力传感器数据处理                            
                            DBuffer[i % DBuffer.Count].Add(my);                                                       //写入压力缓冲区
                            // Draws from the slot's previous value at column xb to the new value
                            // at column xb + 1.
                            this.XAndY(Last_Y_Value[i % DBuffer.Count], (float)my,
                                xb, All_CH[i % DBuffer.Count].MULRIPLE_Y, All_CH[i % DBuffer.Count].Y_START);         //计算坐标
                            Pen mypen = new Pen(All_CH[i % DBuffer.Count].CH_COLOUR);
                            // A drawing failure still updates the previous value so the next
                            // segment starts from the right level.
                            try
                            {
                                g.DrawLine(mypen, p, p1);
                                Last_Y_Value[i % DBuffer.Count] = my;
                            }
                            catch
                            {
                                Last_Y_Value[i % DBuffer.Count] = my;
                            }
                           
                        }
                        else
                        {
                            // Low-word slots (codes 1, 3, 19, 13) only update Value_Flash and are
                            // neither stored nor drawn.
                            if (All_CH[i % DBuffer.Count].CH_SPECIAL == 1 || All_CH[i % DBuffer.Count].CH_SPECIAL == 3 || 
                                All_CH[i % DBuffer.Count].CH_SPECIAL == 19 || All_CH[i % DBuffer.Count].CH_SPECIAL == 13 )             //压力低字节
                            {
                                Value_Flash = (ushort)register;
                                //再判断下个值的 if                             
                            }
                            else
                            {
                                //一般通道
                                float my = 0;
                                my = register;
                                this.YUnitCount(All_CH[i % DBuffer.Count].CH_SPECIAL, ref my, register);
                                DBuffer[i % DBuffer.Count].Add(my);
                                this.XAndY(Last_Y_Value[i % DBuffer.Count], (float)my,
                                    xb, All_CH[i % DBuffer.Count].MULRIPLE_Y, All_CH[i % DBuffer.Count].Y_START);
                                Pen mypen = new Pen(All_CH[i % DBuffer.Count].CH_COLOUR);
                                try
                                {
                                    g.DrawLine(mypen, p, p1);
                                    Last_Y_Value[i % DBuffer.Count] = my;
                                }
                                catch
                                {
                                    Last_Y_Value[i % DBuffer.Count] = my;
                                }
                            }
                        }

                    }
                    // A failed block still advances buffer_count, but xb skips the closing step
                    // below.
                    if (parse_failed)
                    {
                        buffer_count = buffer_count + 1;
                        continue;
                    }
                    // buffer_count advances once per block. A block that stops on a parse error
                    // is skipped.
                    xb += 1;
                    buffer_count = buffer_count + 1;
                    
                }
            }
        }
        //数值变换
        private void XAndY(float a, float b, float k, int Ym, int ystart)
        {
            // Y is measured up from the vertical middle of the control: height 500, value 1000,
            // MULRIPLE_Y 3 (0.02 px per unit) and Y_START 0 give 250 − 20 = 230.
            p.Y = this.Height / 2 - (a * Ystretch[Ym] )- ystart;
            p1.Y = this.Height / 2 - (b * Ystretch[Ym]) - ystart;
            // X is the column times pixels per sample: xb 100 with multipleX 4 (5 px) gives 500
            // and 505.
            p.X = (float)k * Xstretch[multipleX];
            p1.X = (float)(k + 1) * Xstretch[multipleX];
        }

        /// <summary>
        /// Sets only the Y of p and p1: los 1 multiplies the vertical offset by mup and los 2
        /// divides it, and yvalue lifts all curves together.
        /// </summary>
        private void XAndY2(int los,int muY,float a,float b,int mup,int ystart,int yvalue)
        {
            switch(los)
            {
                case 1:
                    p.Y = this.Height / 2 - (a * Ystretch[muY]* mup) - ystart-yvalue;
                    p1.Y = this.Height / 2 - (b * Ystretch[muY] * mup) - ystart-yvalue;
                    break;
                case 2:
                    p.Y = this.Height / 2 - (a * Ystretch[muY]/mup) - ystart-yvalue;
                    p1.Y = this.Height / 2 - (b * Ystretch[muY]/mup) - ystart - yvalue;
                    break;
            }
        }
        /// <summary>
        /// Finds the column under the click and copies the enabled channels' screen values into
        /// CH_RETURN_VALUE; CanFind tells the caller whether one was found. Exceptions, such as a
        /// click before the first stop, are ignored.
        /// </summary>
        private void UserControl1_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标事件触发信号
            mouse_start.X=e.X;
            // The press point is kept in mouse_start.
            mouse_start.Y = e.Y;
            try
            {
                // Matching depends on the window length: above 800 columns an exact integer match,
                // exactly 800 a one-sided tolerance, below 800 within 3 px either side.
                if (Screen_X.Length > 800)
                {
                    //放大倍数大于40倍时 
                    for (int x_count = 0; x_count < Screen_X.Length; x_count++)
                    {
                        // The truncated X must equal the click; with spacing below 1 px several
                        // columns share a pixel and the first one wins.
                        if (e.X == (int)Screen_X[x_count])
                        {
                            // Low-word channels (codes 1, 3, 19) keep their previous return value.
                            if (this.ch1.CH_ON & (!(ch1.CH_SPECIAL == 1) & !(ch1.CH_SPECIAL == 3) & !(ch1.CH_SPECIAL == 19)))
                            {
                                ch1.CH_RETURN_VALUE = Screen_Buffer[x_count];
                            }
                            if (this.ch2.CH_ON & (!(ch2.CH_SPECIAL == 1) & !(ch2.CH_SPECIAL == 3) & !(ch2.CH_SPECIAL == 19)))
                            {
                                ch2.CH_RETURN_VALUE = Screen_Buffer1[x_count];
                            }
                            if (this.ch3.CH_ON & (!(ch3.CH_SPECIAL == 1) & !(ch3.CH_SPECIAL == 3) & !(ch3.CH_SPECIAL == 19)))
                            {
                                ch3.CH_RETURN_VALUE = Screen_Buffer2[x_count];
                            }
                            if (this.ch4.CH_ON & (!(ch4.CH_SPECIAL == 1) & !(ch4.CH_SPECIAL == 3) & !(ch4.CH_SPECIAL == 19)))
                            {
                                ch4.CH_RETURN_VALUE = Screen_Buffer3[x_count];
                            }
                            // A hit stops the scan; each miss before it sets CanFind to 0.
                            CanFind = 1;
                            break;
                        }
                        else
                            CanFind = 0;
                    }
                }
                if (Screen_X.Length == 800)
                {
                    //放大倍数小于20倍时 1倍 5倍
                    for (int x_count = 0; x_count < Screen_X.Length; x_count++)
                    {
                        // Matches the first column whose X is above e.X − 3, since the difference
                        // here is not absolute.
                        if (e.X == Screen_X[x_count] | e.X - Screen_X[x_count] < 3)
                        {
                            if (this.ch1.CH_ON)
                            {
                                ch1.CH_RETURN_VALUE = Screen_Buffer[x_count];
                            }
                            if (this.ch2.CH_ON)
                            {
                                ch2.CH_RETURN_VALUE = Screen_Buffer1[x_count];
                            }
                            if (this.ch3.CH_ON)
                            {
                                ch3.CH_RETURN_VALUE = Screen_Buffer2[x_count];
                            }
                            if (this.ch4.CH_ON)
                            {
                                ch4.CH_RETURN_VALUE = Screen_Buffer3[x_count];
                            }
                            CanFind = 1;
                            break;
                        }
                        else
                            CanFind = 0;
                    }
                }
                if (Screen_X.Length<800)
                {
                    //放大倍数小于20倍时 10倍 20倍
                    for (int x_count = 0; x_count < Screen_X.Length; x_count++)
                    {
                        // Example: spacing 5 px and a click at 102 match column 20 (x 100), the
                        // first within 3 px.
                        if (e.X == Screen_X[x_count] | Math.Abs(e.X - Screen_X[x_count])<3)
                        {
                            if (this.ch1.CH_ON)
                            {
                                if(ch1.CH_SPECIAL!=1 && ch1.CH_SPECIAL!=3 && ch1.CH_SPECIAL!=19)
                                {
                                    ch1.CH_RETURN_VALUE = Screen_Buffer[x_count];
                                }
                                
                            }
                            if (this.ch2.CH_ON)
                            {
                                if(ch2.CH_SPECIAL!=1 && ch2.CH_SPECIAL!=3 && ch2.CH_SPECIAL!=19)
                                {
                                    ch2.CH_RETURN_VALUE = Screen_Buffer1[x_count];
                                }
                                
                            }
                            if (this.ch3.CH_ON)
                            {
                                if(ch3.CH_SPECIAL!=1 && ch3.CH_SPECIAL!=3 && ch3.CH_SPECIAL!=19)
                                {
                                    ch3.CH_RETURN_VALUE = Screen_Buffer2[x_count];
                                }
                                
                            }
                            if (this.ch4.CH_ON)
                            {
                                ch4.CH_RETURN_VALUE = Screen_Buffer3[x_count];
                            }
                            CanFind = 1;
                            break;
                        }
                        else
                            CanFind = 0;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 滚动条
        /// <summary>
        /// Returns early when any slot has no samples; otherwise ends by clearing the drawing
        /// surface g.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            for (int i = 0; i < DBuffer.Count; i++)
            {
                if (DBuffer[i].Count == 0)
                {
                    return;
                }
            }
            for (int j = 0; j < DBuffer.Count; j++)
            {
                for (int i = 0; i < Screen_Buffer.Length; i++)
                {

                    if (All_CH[j].CH_SPECIAL == 1 || All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 19 || All_CH[j].CH_SPECIAL == 13)     //压力低字节
                    {
                        break;
                    }
                }
            }
            //重新画屏幕
            g.Clear(Color.Black);
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
        }
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
        }
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 放大倍数的改变
        /// </summary>
        public void MultipleExchange()
        {
            // Picks the window shown after stopping: its sample count from multipleX, widened by
            // |multiple|, and the pixel spacing that keeps it 800 px wide.
            int xStretch = 0;
            //屏幕放大倍数切换
            switch (multipleX)
            {
                case 0://放大百倍
                    xStretch = 40000;//800-->40000
                    break;
                case 1://放大 50倍
                    xStretch = 8000;
                    break;
                case 2://放大 20倍
                    xStretch = 4000;
                    break;
                case 3://放大10倍
                    xStretch = 800;
                    break;
                case 4://放大5倍
                    xStretch = 160;
                    break;
                case 5://放大2倍
                    xStretch = 80;
                    break;
                case 6://放大1倍
                    xStretch = 16;
                    break;
            }
            float xincrement = 0;
            // Example: multipleX 3 and multiple 2 give 800 × 2 + 1 = 1601 samples spaced 1 / 2 =
            // 0.5 px, spanning 0–800 px.
            xStretch *=Math.Abs( multiple); 
            xincrement = Xstretch[multipleX] / Math.Abs(multiple);
            // The +1 keeps both edges, samples 0 to 800 across the 800 px span.
            xStretch = xStretch + 1;
            //Screen_X
            if (maxValue < xStretch)
            {

                // Fewer samples than the window: all are shown from the start, with screen arrays
                // sized from each physical channel's list and Screen_X from maxValue.
                Screen_Buffer = new float[VideoBuffer1.Count];
                Screen_Buffer1 = new float[VideoBuffer2.Count];
                Screen_Buffer2 = new float[VideoBuffer3.Count];
                Screen_Buffer3 = new float[VideoBuffer4.Count];
                // The screen arrays are new objects, so SBuffer is rebuilt to point to them.
                this.Divide_SBuffer();
                // With spacing 1 px and 300 samples, the curve ends at x 299 and the rest of the
                // screen stays empty.
                Screen_X = new float[maxValue];
                for (int j = 0; j < maxValue; j++)
                {
                    Screen_X[j] = j * xincrement;
                }
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    if (All_CH[j].CH_SPECIAL == 1 ||
                        All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 13 || All_CH[j].CH_SPECIAL == 19)
                        continue;
                    for (int i = 0; i < Screen_X.Length; i++)
                    {
                        // Copied by index; a slot with no samples keeps zeros.
                        if (DBuffer[j].Count != 0)
                        {
                            SBuffer[j][i] = float.Parse(DBuffer[j][i].ToString());
                        }
                        // In mode 1, remembers that the trigger sample falls at screen index i of
                        // this window.
                        if (i == Dbuffer_trigger_index && OscillographOrRecorder == 1)
                            Next_trigger_index = i;
                    }

                }
            }
            else
            {
                // Otherwise the newest xStretch samples are shown. With 2000 stored and xStretch
                // 801, screen index i reads DBuffer index 1199 + i.
                Screen_Buffer = new float[xStretch];
                Screen_Buffer1 = new float[xStretch];
                Screen_Buffer2 = new float[xStretch];
                Screen_Buffer3 = new float[xStretch];
                Divide_SBuffer();
                Screen_X = new float[xStretch];

                for (int j = 0; j < xStretch; j++)
                {
                    Screen_X[j] = j * xincrement;
                }
                for (int j = 0; j < DBuffer.Count; j++)
                {
                    if (All_CH[j].CH_SPECIAL == 1 ||
                    All_CH[j].CH_SPECIAL == 3 || All_CH[j].CH_SPECIAL == 13 || All_CH[j].CH_SPECIAL == 19)
                        continue;

                    ////Sbuffer赋值
                    for (int i = 0; i < Screen_X.Length; i++)
                    {
                        if (DBuffer[j].Count != 0)
                        {
                            if (DBuffer[j].Count != 0)
                            {
                                SBuffer[j][i] = float.Parse(DBuffer[j][DBuffer[j].Count - xStretch + i].ToString());
                            }
                        }
                        if (i == Dbuffer_trigger_index && OscillographOrRecorder == 1)
                            Next_trigger_index = i;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the enabled channels consecutive slots in channel order and stores their lists and
        /// settings there. Example: only ch2 and ch4 on gives slot 0 = ch2 with VideoBuffer2 and
        /// slot 1 = ch4 with VideoBuffer4.
        /// </summary>
        public void Divide()
        {
            DBuffer = new Dictionary<int, ArrayList>();
            All_CH = new Dictionary<int, CH>();
            if (ch1.CH_ON)
            {
                DBuffer[0] = VideoBuffer1;
                All_CH[0] = ch1;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    DBuffer[0] = VideoBuffer2;
                    All_CH[0] = ch2;
                }
                else
                {
                    DBuffer[1] = VideoBuffer2;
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
                        All_CH[0] = ch3;
                    }
                    else
                    {
                        DBuffer[1] = VideoBuffer3;
                        All_CH[1] = ch3;
                    }
                }
                else if (!ch2.CH_ON)
                {
                    DBuffer[1] = VideoBuffer3;
                    All_CH[1] = ch3;
                }
                else
                {
                    DBuffer[2] = VideoBuffer3;
                    All_CH[2] = ch3;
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
                            DBuffer[0] = VideoBuffer4;
                            All_CH[0] = ch4;
                        }
                        else
                        {
                            DBuffer[1] = VideoBuffer4;
                            All_CH[1] = ch4;
                        }
                    }
                    else if (!ch3.CH_ON)
                    {
                        DBuffer[1] = VideoBuffer4;
                        All_CH[1] = ch4;
                    }
                    else
                    {
                        DBuffer[2] = VideoBuffer4;
                        All_CH[2] = ch4;
                    }
                }
                else if (!ch2.CH_ON)
                {
                    if (!ch3.CH_ON)
                    {
                        DBuffer[1] = VideoBuffer4;
                        All_CH[1] = ch4;
                    }
                    else
                    {
                        DBuffer[2] = VideoBuffer4;
                        All_CH[2] = ch4;
                    }
                }
                else if (!ch3.CH_ON)
                {
                    DBuffer[2] = VideoBuffer4;
                    All_CH[2] = ch4;
                }
                else
                {
                    DBuffer[3] = VideoBuffer4;
                    All_CH[3] = ch4;
                }
            }
            //Divide Transmit_Register Number
            if (DBuffer.Count == 3)
            {
                // The block size is a multiple of the channel count so each block holds whole
                // rows: 18 = 6 × 3 for three channels, 20 for one, two or four.
                transmit_register = 0x12;
            }
            else
                transmit_register = 0x14;
        }
        /// <summary>
        /// Same slot layout as Divide for All_CH only, leaving DBuffer and transmit_register as
        /// they are.
        /// </summary>
        public void Divide_CH_Struct()
        {
            All_CH = new Dictionary<int, CH>();
            if (ch1.CH_ON)
            {
                All_CH[0] = ch1;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    All_CH[0] = ch2;
                }
                else
                {
                    All_CH[1] = ch2;
                }
            }
            if (ch3.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        All_CH[0] = ch3;
                    }
                    else
                    {
                        All_CH[1] = ch3;
                    }
                }
                else if (!ch2.CH_ON)
                {
                    All_CH[1] = ch3;
                }
                else
                {
                    All_CH[2] = ch3;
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
                            All_CH[0] = ch4;
                        }
                        else
                        {
                            All_CH[1] = ch4;
                        }
                    }
                    else if (!ch3.CH_ON)
                    {
                        All_CH[1] = ch4;
                    }
                    else
                    {
                        All_CH[2] = ch4;
                    }
                }
                else if (!ch2.CH_ON)
                {
                    if (!ch3.CH_ON)
                    {
                        All_CH[1] = ch4;
                    }
                    else
                    {
                        All_CH[2] = ch4;
                    }
                }
                else if (!ch3.CH_ON)
                {
                    All_CH[2] = ch4;
                }
                else
                {
                    All_CH[3] = ch4;
                }
            }
        }
        /// <summary>
        /// Same slot layout for the screen arrays; it stores the current array objects, so it has
        /// to run after they are allocated.
        /// </summary>
        public void Divide_SBuffer()
        {
            SBuffer = new Dictionary<int, float[]>();
            if (ch1.CH_ON)
            {
                SBuffer[0] = Screen_Buffer;
            }
            if (ch2.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    SBuffer[0] = Screen_Buffer1;
                }
                else
                {
                    SBuffer[1] = Screen_Buffer1;
                }
            }
            if (ch3.CH_ON)
            {
                if (!ch1.CH_ON)
                {
                    if (!ch2.CH_ON)
                    {
                        SBuffer[0] = Screen_Buffer2; 
                    }
                    else
                    {
                        SBuffer[1] = Screen_Buffer2;
                    }
                }
                else if (!ch2.CH_ON)
                {
                    SBuffer[1] = Screen_Buffer2;
                }
                else
                {
                    SBuffer[2] = Screen_Buffer2;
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
                    else if (!ch3.CH_ON)
                    {
                        SBuffer[1] = Screen_Buffer3;
                    }
                    else
                    {
                        SBuffer[2] = Screen_Buffer3; 
                    }
                }
                else if (!ch2.CH_ON)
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
                else if (!ch3.CH_ON)
                {
                    SBuffer[2] = Screen_Buffer3;
                }
                else
                {
                    SBuffer[3] = Screen_Buffer3;
                }
            }
        }
        /// <summary>
        /// Same seven widths as MultipleExchange without the +1 or the |multiple| factor; a
        /// multipleX outside 0–6 leaves xStandard unchanged.
        /// </summary>
        public void XMoveStandard()
        {
            switch (multipleX)
            {
                case 0:
                    xStandard = 40000;
                    break;
                case 1:
                    xStandard = 8000;
                    break;
                case 2:
                    xStandard = 4000;
                    break;
                case 3:
                    xStandard = 800;
                    break;
                case 4:
                    xStandard = 160;
                    break;
                case 5:
                    xStandard = 80;
                    break;
                case 6:
                    xStandard = 16;
                    break;
            }
        }
        /// <summary>
        /// 限制幅值 AuxFunction
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private int limit(int a, int b, int c)
        {
            // Clamps a to [b, c]: limit(15, 0, 10) gives 10. If b > c the second test wins and the
            // result is c.
            if (a < b)
                a = b;
            if (a > c)
                a = c;
            return a;
        }
        /// <summary>
        /// 设置选定的通道的Y轴显示倍数
        /// </summary>
        /// <param name="mulriple_y"></param>
        public void CH1_Mulriple_y(int mulriple_y)
        {
            // MULRIPLE_Y indexes Ystretch, so only 0–9 are valid for drawing.
            ch1.MULRIPLE_Y = mulriple_y;
        }
        public void CH2_Mulriple_y(int mulriple_y)
        {
            ch2.MULRIPLE_Y = mulriple_y;
        }
        public void CH3_Mulriple_y(int mulriple_y)
        {
            ch3.MULRIPLE_Y = mulriple_y;
        }
        public void CH4_Mulriple_y(int mulriple_y)
        {
            ch4.MULRIPLE_Y = mulriple_y;
        }
        public int RCH1_Mulriple_y()
        {
            return ch1.MULRIPLE_Y;
        }
        public int RCH2_Mulriple_y()
        {
            return ch2.MULRIPLE_Y;
        }
        public int RCH3_Mulriple_y()
        {
            return ch3.MULRIPLE_Y;
        }
        public int RCH4_Mulriple_y()
        {
            return ch4.MULRIPLE_Y;
        }
        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="color"></param>
        public void CH1_Color(Color color)
        {
            // Used for live segments, stopped curves, start labels and the markers painted at
            // Start.
            ch1.CH_COLOUR = color;
        }
        public void CH2_Color(Color color)
        {
            ch2.CH_COLOUR = color;
        }
        public void CH3_Color(Color color)
        {
            ch3.CH_COLOUR = color;
        }
        public void CH4_Color(Color color)
        {
            ch4.CH_COLOUR = color;
        }
        /// <summary>
        /// 设置开关
        /// </summary>
        /// <param name="ifon"></param>
        public void CH1_On(bool ifon)
        {
            // DBuffer, All_CH and SBuffer slots follow these flags only after Divide and
            // Divide_SBuffer run again.
            ch1.CH_ON = ifon;
        }
        public void CH2_On(bool ifon)
        {
            ch2.CH_ON = ifon;
        }
        public void CH3_On(bool ifon)
        {
            ch3.CH_ON = ifon;
        }
        public void CH4_On(bool ifon)
        {
            ch4.CH_ON = ifon;
        }
        public void CH1_SP(int sp)
        {
            // The special code picks the YUnitCount case and marks low-word (1, 3, 13, 19) and
            // high-word (2, 4, 14, 20) channels for pairing.
            ch1.CH_SPECIAL = sp;
        }
        public void CH2_SP(int sp)
        {
            ch2.CH_SPECIAL = sp;
        }
        public void CH3_SP(int sp)
        {
            ch3.CH_SPECIAL = sp;
        }
        public void CH4_SP(int sp)
        {
            ch4.CH_SPECIAL = sp;
        }
        //读返回值
        public float CH1_ReturnValue()
        {
            // Value written by the last MouseDown that matched a column.
            return ch1.CH_RETURN_VALUE;
        }
        public float CH2_ReturnValue()
        {
            return ch2.CH_RETURN_VALUE;
        }
        public float CH3_ReturnValue()
        {
            return ch3.CH_RETURN_VALUE;
        }
        public float CH4_ReturnValue()
        {
            return ch4.CH_RETURN_VALUE;
        }
         //停止时选择是否是否曲线
        public void CH1_Draw(bool ifdraw)
        {
            // Read by drawCh and DEF_Start; acquisition does not look at it.
            ch1.CH_DRAW = ifdraw;
        }

        public void CH2_Draw(bool ifdraw)
        {
            ch2.CH_DRAW = ifdraw;
        }

        public void CH3_Draw(bool ifdraw)
        {
            ch3.CH_DRAW = ifdraw;
        }

        public void CH4_Draw(bool ifdraw)
        {
            ch4.CH_DRAW = ifdraw;
        }
        //设置通道偏移
        public void CH1_SetStart(int set_start)
        {
            // Y_START shifts the channel's curve and start label up by that many pixels.
            ch1.Y_START = set_start;
        }
        public void CH2_SetStart(int set_start)
        {
            ch2.Y_START = set_start;
        }
        public void CH3_SetStart(int set_start)
        {
            ch3.Y_START = set_start;
        }
        public void CH4_SetStart(int set_start)
        {
            ch4.Y_START = set_start;
        }
        //读回通道偏移
        public int CH1_GetStart()
        {
            return ch1.Y_START;
        }
        public int CH2_GetStart()
        {
            return ch2.Y_START;
        }
        public int CH3_GetStart()
        {
            return ch3.Y_START;
        }
        public int CH4_GetStart()
        {
            return ch4.Y_START;
        }
        /// <summary>
        /// 打开通道时在左边沿显示通道的序号，及颜色标示，方便观察该通道的初始值
        /// </summary>
        /// <param name="v_value"></param>
        public void DEF_Start(int v_value)
        {
           // Places each channel's number label at the left edge level with its zero line, in the
           // channel colour, or hides it.
           int y_value;
            Point p;
            if (ch1.CH_ON & ch1.CH_DRAW & !(ch1.CH_SPECIAL == 1) & !(ch1.CH_SPECIAL == 3) & !(ch1.CH_SPECIAL == 19) & !(ch1.CH_SPECIAL == 13))
            {
                label1.Visible = true;
                // Example: Y_START 50 and v_value 20 put the label top at 244 − 50 − 20 = 174.
                y_value = 244 - ch1.Y_START - v_value;
                p = new Point(0, y_value);
                label1.Location = p;
                label1.BackColor = ch1.CH_COLOUR;
            }
            else
            {
                label1.Visible = false;
            }
            // Label 1 is hidden for codes 1, 3, 13 and 19; labels 2–4 only for codes 1 and 3.
            if (ch2.CH_ON & ch2.CH_DRAW & !(ch2.CH_SPECIAL == 1) &!(ch2.CH_SPECIAL==3)  )
            {
                label2.Visible = true;
                y_value = 244 - ch2.Y_START - v_value;
                p = new Point(0, y_value);
                label2.Location = p;
                label2.BackColor = ch2.CH_COLOUR;
            }
            else
            {
                label2.Visible = false;
            }
            if (ch3.CH_ON & ch3.CH_DRAW & !(ch3.CH_SPECIAL == 1) & !(ch3.CH_SPECIAL == 3))
            {
                label3.Visible = true;
                y_value = 244 - ch3.Y_START - v_value;
                p = new Point(0, y_value);
                label3.Location = p;
                label3.BackColor = ch3.CH_COLOUR;
            }
            else
            {
                label3.Visible = false;
            }
            if (ch4.CH_ON & ch4.CH_DRAW & !(ch4.CH_SPECIAL == 1) & !(ch4.CH_SPECIAL == 3))
            {
                label4.Visible = true;
                y_value = 244 - ch4.Y_START - v_value;
                p = new Point(0, y_value);
                label4.Location = p;
                label4.BackColor = ch4.CH_COLOUR;
            }
            else
            {
                label4.Visible = false;
            }
        }
        //new on 5.20
        public void del_pic_new_location(int index, float x, float y)
        {
            // index is the slot number from drawCh; index + 1 chooses among the four markers, so
            // slot 0 moves pic_trigger1.
            Point temp = new Point((int)x, (int)y);
            // When called from a thread other than the control's, the markers are left where they
            // are.
            if (pic_trigger1.InvokeRequired)
            { }
            else
            {
            switch (index+1)
            {
                case 1:
                    pic_trigger1.Location = temp;
                    pic_trigger1.Visible = true;
                    break;
                case 2:
                    pic_trigger2.Location = temp;
                    pic_trigger2.Visible = true;
                    break;
                case 3:
                    pic_trigger3.Location = temp;
                    pic_trigger3.Visible = true;
                    break;
                case 4:
                    pic_trigger4.Location = temp;
                    pic_trigger4.Visible = true;
                    break;
            }
            }
        }
        //专门模数转换的滤波器  其他通道只叠加小数点后两位  "/100"
        //20140209
        //滤波器滤噪
        public int filter_proc_const_macro(int spd)
        {
            // First-order low-pass in fixed point: filter_var holds the state scaled by 65536, and
            // each call moves it by the input's difference from the state, scaled by
            // filtering_coefficient and doubled.
            int spi = spd << 16;                                            //分离出整数部分数据
            spi -= filter_var;                                              
            // The shift drops the fractional part of the difference before the coefficient is
            // applied.
            spi = (spi >> 16) * filtering_coefficient;                      //Y%=(X-Y%)/64
            spi <<= 1;                          //20131117修改为一个“一阶”滤波器   
            // The new state is both stored and returned.
            filter_var = spi + filter_var;                                  //Y=Y+Y%
            return (filter_var);                                          //输出整数部分Y，并且除以65536 ;
        }
        public void auto_scan_function()//扫描函数
        {
            
        }
        #endregion

        private void UserControl1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void UserControl1_MouseUp(object sender, MouseEventArgs e)
        {
        }

    }
}
