/*
 * Runs a serial-port Modbus-style master that reads and writes blocks of 16-bit servo parameters.
 * A caller sets the start key and options, then calls readparam, writeparam, ee_read, ee_write,
 * EEoperation or debug; each opens the port, splits the array into batches of 22 reads or 20
 * writes, builds frames with BuildMessage, and sends them through Transmit_Function, which reads a
 * fixed-length reply, checks its CRC and unpacks big-endian values into the caller's array. The
 * fields register, startAddress and modbusStatus are shared by every call: register must be set
 * before BuildMessage, startAddress advances per batch, and modbusStatus carries error text.
 */
using System;
using System.Threading;
using System.Collections;
using System.IO.Ports;

namespace Transmition
{
    /// <summary>
    /// This delegate is used for delegating the updating
    /// </summary>
    /// <param name="i">current trans</param>
    /// <param name="j">total trans</param>
    public delegate void ProgressBarRunning(int i, int j);

    /// <summary>
    /// the interface delegate
    /// deal with finish thing
    /// </summary>
    public delegate void ProgressBarFinish();
    /// <summary>
    /// This interface show Transmit
    /// </summary>
    public interface I_Transmit
    {
        #region properties
        int R_run_out_time { set;}

        int W_run_out_time { set;}

        /// <summary>
        /// BaudRate
        /// </summary>
        int BaudRate { get;set;}

        /// <summary>
        /// databits of modbus 
        /// </summary>
        int DataBits{set;}

        /// <summary>
        ///  parity of modbus 
        /// </summary>
        Parity M_parity{set;}

        /// <summary>
        /// stop bits linkding
        /// </summary>
        StopBits M_Stopbits{set;}

        /// <summary>
        /// Coummicate Status
        /// </summary>
        string ModBusStatus { get;set;}

        /// <summary>
        /// register count
        /// </summary>
        ushort Register{set;}

        /// <summary>
        /// the address
        /// </summary>
        byte Address{get;set;}

        /// <summary>
        /// version
        /// </summary>
        int Ver{set;}

        ProgressBarRunning Processbarruning{set;}

        ProgressBarFinish Progressbarfinish{set;}
        #endregion

        #region method
        bool Open();

        bool Close();

        /// <summary>
        /// In Modbus this reads value.Length registers, starting at the address chosen through
        /// start, into value.
        /// </summary>
        bool readparam(ref short[] value);

        bool writeparam(short[] param);

        bool ee_read(ref short[] value);

        bool ee_write(short[] value);

        /// <summary>
        /// In Modbus this takes "set", "rd", "ba", "rs" or "def"; any other name sends an operation
        /// word of zero.
        /// </summary>
        bool EEoperation(string operation);
        /// <summary>
        /// Write-only: setting a key resolves the start register that the next BuildMessage
        /// encodes.
        /// </summary>
        string start { set; }

        /// <summary>
        /// Sends a finished frame and, when if_data_process is set, unpacks a read reply into
        /// values from startIndex.
        /// </summary>
        bool Transmit_Function(byte[] Message, ref short[] values, int startIndex, bool if_data_process);

        byte[] BuildMessage(short[] values, string type, int startindex);

        /// <summary>
        /// In Modbus this reads offset registers from the 32-bit start position into value from
        /// index 0.
        /// </summary>
        bool debug(ref short[] value, int start, byte offset);
        #endregion
    }

    /// <summary>
    /// class about modbus 
    /// </summary>
    public sealed class Modbus : A_transmition, I_Transmit
    {
        #region define
        /// <summary>
        /// value of read length
        /// </summary>
        const int read_length = 22;

        /// <summary>
        /// value of write register length
        /// </summary>
        const int write_length = 20;
        #endregion
        #region veriables
        /// <summary>
        /// baurate value
        /// </summary>
        int baudRate = 9600;

        /// <summary>
        /// time gone about reading
        /// </summary>
        int read_out_time = 100;

        /// <summary>
        /// time gone about writing
        /// </summary>
        int write_out_time = 100;

        /// <summary>
        /// saving databits
        /// </summary>
        int databits = 8;

        /// <summary>
        /// porrName
        /// </summary>
        string portName;

        /// <summary>
        /// serial Port describe
        /// </summary>
        SerialPort sp = new SerialPort();

        /// <summary>
        /// message of text
        /// </summary>
        string modbusStatus;

        /// <summary>
        /// message about transmit
        /// </summary>
        byte[] message;

        /// <summary>
        /// parity
        /// </summary>
        Parity parity = Parity.None;

        /// <summary>
        /// stopbits
        /// </summary>
        StopBits stopBits = StopBits.One;

        /// <summary>
        /// register count
        /// </summary>
        ushort register;

        /// <summary>
        /// modbus address
        /// </summary>
        byte address = 1;

        /// <summary>
        /// initial
        /// </summary>
        ushort startAddress;

        /// <summary>
        /// whose version 
        /// </summary>
        int pa2_version;

        /// <summary>
        /// the verify
        /// </summary>
        Check Crc_check = new Check();
        /// <summary>
        /// transimition
        /// </summary>
        ProgressBarRunning processbarruning;
        
        /// <summary>
        /// proscess bar finish
        /// </summary>
        ProgressBarFinish processbarfinish;
        #endregion

        #region properties
        /// <summary>
        /// set read out time
        /// </summary>
        public int R_run_out_time
        {
            // Kept until Open copies it into the port's ReadTimeout in milliseconds; Open refuses
            // a port that is already open, so a change waits for the next Open after Close.
            set { read_out_time = value; }
        }

        /// <summary>
        /// set write out time
        /// </summary>
        public int W_run_out_time
        {
            // Applied as the port's WriteTimeout on the next Open, like the read timeout.
            set { write_out_time = value; }
        }

        /// <summary>
        /// BaudRate
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set
            {
                baudRate = value;
                // Unlike the other settings, the baud rate also goes straight to the port, so it
                // takes effect even while the port is open.
                sp.BaudRate = value;
            }
        }

        /// <summary>
        /// DataBits
        /// </summary>
        public int DataBits
        {
            // Data bits, parity and stop bits are only stored here and are applied by the next
            // Open.
            set { databits = value; }
        }

        /// <summary>
        /// Parity
        /// </summary>
        public Parity M_parity
        {
            set { parity = value; }
        }

        /// <summary>
        /// Stopbits
        /// </summary>
        public StopBits M_Stopbits
        {
            set { stopBits = value; }
        }

        /// <summary>
        /// comment of status
        /// </summary>
        public string ModBusStatus
        {
            get { return modbusStatus; }
            set { modbusStatus = value; }
        }

        /// <summary>
        /// cout of register
        /// </summary>
        public ushort Register
        {
            // Sets the count that BuildMessage encodes and that sizes a write payload; the batch
            // methods overwrite it, so it matters mainly for direct BuildMessage calls.
            set { register = value; }
        }

        /// <summary>
        /// address
        /// </summary>
        public byte Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// pa2 version
        /// </summary>
        public int Ver
        {
            // ee_read and ee_write choose their flag checks and function codes from this value;
            // EEoperation reads the version from the drive instead.
            set { pa2_version = value; }
        }

        /// <summary>
        /// process bar of runn
        /// </summary>
        public ProgressBarRunning Processbarruning
        {
            // Called before each batch with the batch's first index and the array length; it may
            // stay null.
            set { processbarruning = value; }
        }

        /// <summary>
        /// process bar of finish
        /// </summary>
        public ProgressBarFinish Progressbarfinish
        {
            // Called once when readparam, writeparam, ee_read or ee_write ends, on success or
            // failure, except when ee_read rejects the version; EEoperation and debug never call
            // it.
            set { processbarfinish = value; }
        }
        #endregion

        #region method

        /// <summary>
        /// destory
        /// distcontect with serial
        /// </summary>
        ~Modbus()
        {
            // Close on a port that is not open only records a status and returns false, so
            // finalizing an instance that was never opened does not throw from Close.
            this.Close();
        }

        /// <summary>
        /// select serial port
        /// </summary>
        void SelectPort()
        {
            // Keeps the last name in the returned array other than COM1 and COM2; when there is no
            // such name, portName keeps its previous value, which is null before the first match.
            string[] portNames = SerialPort.GetPortNames();

            foreach (string portName_temp in portNames)
            {
                if (portName_temp != "COM1" && portName_temp != "COM2")
                {
                    this.portName = portName_temp;
                }

            }
        }


        /// <summary>
        ///  to find the register length of message
        /// </summary>
        /// <param name="type">the type of function code</param>
        /// <param name="startIndex">the data's index</param>
        /// <param name="values">the data</param>
        void return_mes_length(string type,short[]values,int startIndex)
        {
            // Read functions get the fixed 8-byte frame: address, function, start high and low,
            // count high and low, and two CRC bytes, all filled by BuildMessage. Each call
            // allocates a new array, so frames returned by earlier calls stay intact.
            if(Rs_Order[type]==read_order||Rs_Order[type]==EE_read_order||Rs_Order[type]==elder_EE_read_order)
            {
                message=new byte[8]; 
            }
            else
            {
                if(Rs_Order[type]==write_order||Rs_Order[type]==EE_write_order||Rs_Order[type]==elder_EE_write_order)
                {
                    // Write frames add a byte count at index 6 and the payload; with register 20
                    // the frame is 49 bytes, the count is 40, the values sit at 7 to 46 and the
                    // CRC at 47 and 48. values must hold startIndex + register entries.
                    message=new byte[9+2*register];
                    message[6]=(byte)(2*register);
                    for(int k=0;k<register;k++)
                    {
                        // Each value goes high byte first, so 0x1234 becomes 0x12, 0x34.
                        message[7+2*k]=(byte)(values[startIndex+k]>>8);
                        message[8+2*k]=(byte)(values[startIndex+k]);
                    }
                }
                else
                {
                    // Any other function code gets the plain 8-byte frame.
                    message=new byte[8];
                }
                
            }
        }


        /// <summary>
        /// read the length of data
        /// </summary>
        /// <param name="response"></param>
        void GetResponse(ref byte[] response)
        {
            // Fills every slot of response one byte at a time; ReadByte throws TimeoutException
            // when ReadTimeout passes with no byte, and Transmit_Function catches that with the
            // buffer partly filled.
            for(int k=0;k<response.Length;k++)
            {
                response[k]=(byte)(sp.ReadByte());
            }
        }

        /// <summary>
        /// exchange baudrate
        /// </summary>
        /// <param name="value"></param>
        public void baudrate_exchange(int value)
        {
            // Changes only the port, not baudRate, so the next Open sets the port back to the
            // BaudRate property value.
            sp.BaudRate=value;
        }


        /// <summary>
        /// Open serial Port
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            // Runs before the open check, so portName may be refreshed even while the port stays
            // open on an earlier name.
            SelectPort();
            if (!sp.IsOpen)
            {
                if (portName == null)
                {
                    modbusStatus = "无法查询到端口，检查是否连接驱动器[Can not query to pc port,please check the connection between the PC and the servo]";
                    return false;
                }
                else
                {
                    sp.PortName = this.portName;
                    sp.BaudRate = this.baudRate;
                    sp.DataBits = this.databits;
                    sp.Parity = this.parity;
                    sp.StopBits = this.stopBits;
                    sp.ReadTimeout = read_out_time;
                    sp.WriteTimeout = write_out_time;

                    try
                    {
                        sp.Open();
                    }
                    catch (Exception e)
                    {
                        modbusStatus = "打开错误[Open port error]" + portName + ": " + e.Message;
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                // A port that is already open counts as a failure, so the batch methods stop
                // instead of reusing it.
                modbusStatus = portName + "处于打开状态[Port has been opened]";
                return false;
            }
        }

        /// <summary>
        /// close serial
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Returns false with a status when the port is not open; the batch methods use this
            // result only on their success paths.
            if (sp.IsOpen)
            {
                try
                {
                    sp.Close();
                }
                catch (Exception e)
                {
                    modbusStatus = "无法关闭[Can not close] " + sp.PortName + ": " + e.Message;
                    return false;
                }
                return true;
            }
            else
            {
                modbusStatus = sp.PortName + "没有打开[Dose not open]";
                return false;
            }
        }

        /// <summary>
        /// build message and send it to transmit
        /// </summary>
        /// <param name="values">data</param>
        /// <param name="type">function code</param>
        /// <param name="startindex">data's index</param>
        /// <returns>message</returns>
        public byte[] BuildMessage(short[] values, string type, int startindex)
        {
            // The fields must be set first: register decides the frame length and the count field,
            // startAddress the start field, and address the first byte.
            byte[] CRC = new byte[2];

            //get the length
            return_mes_length(type,values,startindex);


            // The header is written after return_mes_length so the payload from index 7 on stays
            // in place. Example: address 1, start 0x0100 and register 22 give 01, function, 01,
            // 00, 00, 16, then the CRC.
            message[0] = address;
            message[1] = this.Rs_Order[type];
            message[2] = (byte)(this.startAddress >> 8);
            message[3] = (byte)(this.startAddress);
            message[4] = (byte)(this.register >> 8);
            message[5] = (byte)(this.register);
            // The CRC covers everything but the last two bytes, which then receive it low byte
            // first.
            Crc_check.GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];

            return message;
        }

        /// <summary>
        /// 将消息类型modbusMessage转换成字节
        /// 并使用SerialPort类将消息传输出去
        /// 然后获取respone 对其进行校验 然后解包指令
        /// </summary>
        /// <param name="Message"></param>
        public bool Transmit_Function(byte[] Message, ref short[] values, int startIndex, bool if_data_process)
        {
            // Cleared first, so a successful call always leaves an empty status; the batch methods
            // depend on this when a retry succeeds.
            modbusStatus = string.Empty;

            // Dropping stale bytes keeps a late reply to an earlier frame from being read as the
            // reply to this one.
            sp.DiscardOutBuffer();
            sp.DiscardInBuffer();

            byte[] response;

            // The reply length is fixed up front because GetResponse reads exactly that many
            // bytes.
            switch (Message[1])
            {
                case read_order :
                case elder_EE_read_order :
                case EE_read_order :
                    // A read reply is address, function, byte count, two bytes per register and
                    // CRC; Message[5] is the low byte of the requested count, so 22 registers give
                    // 49 bytes.
                    response =new byte[5+2*Message[5]];
                    break;
                case DEBUG:
                    // The debug frame carries its count at index 6, so an offset of 3 expects 11
                    // bytes.
                    response =new byte[5+2*Message[6]];
                    break;
                default :
                    // Any other function expects an 8-byte acknowledgement.
                    response =new byte[8];
                    break;
            }
            
            try
            {
                sp.Write(Message, 0, Message.Length);
                // The 15 ms pause gives the drive time to answer before reading starts;
                // ReadTimeout still bounds each byte.
                System.Threading.Thread.Sleep(15);
                GetResponse(ref response);

               
            }
            catch (Exception ex)
            {
                // After a failed read the partly filled buffer is inspected: byte 1 still zero
                // means the reply was short or absent, and the request's function code plus 0x80
                // marks a Modbus exception reply; both get the generic receive error.
                if (response[1] == 0 || response[1] == (Message[1] + 0x80))
                {
                    modbusStatus = "接受数据出错: " + ex.Message + "[Receive data error]";
                }
                else
                {
                    // Otherwise the first five bytes are compared with the fixed frame
                    // CheckIfErrorIsCRC builds from a function byte derived from the request's
                    // code; a match is reported as a drive-side CRC or unsupported-function error.
                    if (Crc_check.CheckIfErrorIsCRC(response, ((Message[1] + 0x50).ToString())))
                    {
                        this.modbusStatus = "驱动器出错：驱动器CRC校验错误或驱动器无此通讯功能[Driver error: drive CRC errors or no such communication functions]";
                    }
                    else
                    {
                        this.modbusStatus = "接受数据出错: " + ex.Message + "[Receive data error]";
                    }
                }
                return false;
            }
            int k;
            // A reply that arrived in full but fails its CRC is reported without a retry here;
            // callers decide on retries.
            if (Crc_check.CheckResponse(response))
            {
                if (if_data_process)
                {
                    // An EE read whose byte count is zero sets this exact status text, which
                    // ee_read compares literally to keep polling, so the text must not change.
                    if (Message[1]==EE_read_order)
                    {
                        if(response[2]==0)
                        {
                            modbusStatus="EEr not ready yet";
                            return false;
                        }
                    }
                    // A read reply is 5 + 2n bytes, always odd, so only the 8-byte acknowledgement
                    // is skipped; write replies never touch values.
                    if (response.Length != 8)
                    {
                        for(k=0;k<(response.Length-5)/2;k++)
                        {
                            // Bytes 3+2k and 4+2k form value k, with the shift done in short, so
                            // 0x12, 0x34 gives 0x1234 and 0xFF, 0xFE gives -2. values must hold
                            // startIndex plus the reply count.
                            values[startIndex+k] = response[2*k+3];
                            values[startIndex+k] <<= 8;
                            values[startIndex+k] += (response[ 2*k + 4]);
                        }
                    }
                }
                return true;
            }
            else
            {
                modbusStatus = "CRC校验错误[CRC error]";
                return false;
            }
        }


        /// <summary>
        /// 根据message类型获取相应的首地址Start
        /// </summary>
        /// <param name="index"></param>
         public string start
         {
          set
          {
            // A direct lookup in Rs_Start is tried first; any exception from it falls through to
            // parsing numbered keys.
            string index = value;
            try
            {
                startAddress = this.Rs_Start[index];
            }
            catch
            {
                string[] temp;
                // Splitting on the characters of "pa" treats 'p' and 'a' separately, so "pa12"
                // gives "", "", "12" and the start becomes the PA base plus 12. The checks are
                // separate ifs, so when several match the last one wins, and when none match
                // startAddress keeps its previous value. A non-numeric suffix makes ushort.Parse
                // throw out of the setter.
                if(index.Contains("pa"))
                {
                    temp=index.Split("pa".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["PA参数"]+ushort.Parse(temp[2]));
                }
                if(index.Contains("pb"))
                {
                    temp=index.Split("pb".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["PB参数"]+ushort.Parse(temp[2]));
                }
                if(index.Contains("pc"))
                {
                    temp=index.Split("pc".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["PC参数"]+ushort.Parse(temp[2]));
                }
                if(index.Contains("pd"))
                {
                    temp=index.Split("pd".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["PD参数"]+ushort.Parse(temp[2]));
                }
                if(index.Contains("pj"))
                {
                    temp=index.Split("pj".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["PJ参数"]+ushort.Parse(temp[2]));
                }
                // Keys such as "EE2700-5" split at the dash, giving the EE2700 base plus 5.
                if(index.Contains("EE2700-"))
                {
                    temp=index.Split("-".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["EE2700电机性能有关的参数"]+ushort.Parse(temp[1]));
                }
                if(index.Contains("EE2702-"))
                {
                    temp=index.Split("-".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["EE2702电机性能有关的参数"]+ushort.Parse(temp[1]));
                }
                if(index.Contains("EE2703-"))
                {
                    temp=index.Split("-".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["EE2703电机性能有关的参数"]+ushort.Parse(temp[1]));
                }
                if(index.Contains("EE2906-"))
                {
                    temp=index.Split("-".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["EE2906电机性能有关的参数"]+ushort.Parse(temp[1]));
                }
                if(index.Contains("EE2705-"))
                {
                    temp=index.Split("-".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["EE2705电机性能有关的参数"]+ushort.Parse(temp[1]));
                }
                // "pp7" splits into "", "", "7" and is offset from the base of program 0.
                if(index.Contains("pp"))//add ppx
                {
                    temp=index.Split("pp".ToCharArray());
                    startAddress =(ushort)(this.Rs_Start["数控指令程序0"]+ushort.Parse(temp[2]));
                }
            }
          }
         }
               
        /// <summary>
        /// 读取servo中的参数
        /// </summary>
        /// <param name="value">要写入的数据</param>
        /// <returns>成功为true,失败为false</returns>
        public bool readparam(ref short[] value)
        {
            // Cleared so that the checks below see only errors from this call.
            modbusStatus = string.Empty;
            // k full batches of 22 values; 50 values give 2 batches plus a tail handled after the
            // loop.
            int k = value.Length / read_length;
            ushort j=0;
            
            // j is nonzero only when a tail is left, so a length that is a multiple of 22 sends no
            // empty tail batch. An empty array skips every transfer but still opens and closes
            // the port.
            j = (ushort)(value.Length % read_length);
            

            //如果尝试打开串口成功
            if (Open())
            {
                int j1;
                string msg;
                int i1;
                // Each batch reads 22 registers from startAddress into value starting at j1 * 22.
                for (j1= 0;  j1< k; j1++)
                {
                    //更新进度条
                    if (processbarruning != null)
                        processbarruning(j1 * read_length, value.Length);

                    // register must be set before BuildMessage because it is encoded as the count,
                    // which Transmit_Function also uses to size the reply.
                    this.register = read_length;
                    byte[] message = this.BuildMessage(new short[0], "r",0);
                    
                    
                     // One attempt plus up to four retries; msg stays empty only if some attempt
                     // succeeded, and because Transmit_Function clears the status on each call, a
                     // late success leaves modbusStatus empty.
                     if (!Transmit_Function(message, ref value, j1 * read_length, true))
                    {
                        msg = string.Empty;
                        for (i1 = 0; i1 < 4; i1++)
                        {
                            if (Transmit_Function(message, ref value, j1 * read_length, true))
                            {
                                msg = string.Empty;
                                break;
                            }
                            else
                            {
                                msg = (j1 * read_length).ToString() + "~" + (j1 * read_length + read_length - 1).ToString() + "号参数读取错误";
                            }
                        }

                        if (!msg.Equals(string.Empty))
                        {
                            // The range text is put in front of the last transfer error and the
                            // batch loop stops.
                            modbusStatus = msg + "   " + modbusStatus + "\n";
                            break;
                        }
                    }
                   //开始位置
                   startAddress +=  read_length;
                }
                // startAddress has advanced by 22 per batch, so after the call it no longer holds
                // the caller's start; set start again before the next call. Example: start 100
                // with 50 values reads at 100 and 122, then a tail of 6 at 144 into value[44..49].
                if (modbusStatus.Equals(string.Empty))
                {
                    if(j!=0)
                    {
                        //最后一批
                        register=(ushort)(value.Length%read_length);
                        //更新进度条
                        if (processbarruning != null)
                            processbarruning(value.Length-register, value.Length);

                        // The tail frame asks only for the remaining count, and its data lands at
                        // value.Length - register.
                        byte[] message = this.BuildMessage(new short[0], "r",0);

                        if (!Transmit_Function(message, ref value, value.Length-register, true))
                        {
                            msg =string.Empty;
                            for(i1=0;i1<4;i1++)
                            {
                                if (Transmit_Function(message, ref value, value.Length - register, true))
                                {
                                    msg = string.Empty;
                                    break;
                                }
                                else
                                {
                                    msg = (value.Length - register).ToString() + "~" + (value.Length - register + read_length - 1).ToString() + "号参数读取错误";
                                }
                            }
                            

                            if (!msg.Equals(string.Empty))
                            {
                                modbusStatus = msg + "   " + modbusStatus + "\n";
                            }
                        }
                    }
                    if (modbusStatus.Equals(string.Empty))
                    {
                       
                        // Here the finish callback runs before Close, and the result then depends
                        // on Close succeeding.
                        if (processbarfinish != null)
                            processbarfinish();
                        
                        if (this.Close())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                       
                        if (processbarfinish != null)
                            processbarfinish();

                        Close();

                        return false;
                    }
                }
                else
                {
                    // Reached when a full batch failed; the tail is skipped.
                    if (processbarfinish != null)
                        processbarfinish();

                    this.Close();

                    return false;
                }
            }
            else
            {
               
                // Open failed, and modbusStatus already holds its reason.
                if (processbarfinish != null)
                    processbarfinish();
                
                return false;
            }
        }

        /// <summary>
        /// 写入servo中的param参数
        /// </summary>
        /// <param name="param">要写入的数据</param>
        /// <returns>成功为true,失败为false</returns>
        public bool writeparam(short[] param)
        {
            //清空modbus状态列表
            modbusStatus = string.Empty;
            // Same batching as readparam, with write_length (20): 45 values give batches at 0 and
            // 20 and a tail of 5 at 40; 40 values give no tail.
            int k = param.Length / write_length;
            // Counts the values left over for a final, shorter write.
            ushort i=0;
            
            
            i = (ushort)(param.Length % write_length);

            //如果尝试打开串口成功
            if (Open())
            {
                int k1;
                string msg;
                int i1;
                // Each batch writes param[k1*20 .. k1*20+19] to startAddress, which then advances
                // by 20.
                for (k1 = 0; k1 < k; k1++)
                {
                    if (processbarruning != null)
                        processbarruning(k1 * write_length, param.Length);

                    this.register = write_length;

                    // The payload is copied into the frame here, so register must already be 20.
                    byte[] message = this.BuildMessage(param, "w", k1 * write_length);
                    
                    //如果无法传输
                    if (!Transmit_Function(message,ref param, 0, true))
                    {
                        // A write reply is the 8-byte acknowledgement, so passing param by ref
                        // never changes it; the retry scheme matches readparam.
                        msg = string.Empty;

                        for (i1 = 0; i1 < 4; i1++)
                        {
                            if (Transmit_Function(message, ref param, 0, true))
                            {
                                msg = string.Empty;
                                break;
                            }
                            else
                            {
                                msg = (k1 * write_length).ToString() + "~" + (k1 * write_length + write_length - 1).ToString() + "号参数读取错误";
                            }
                        }

                        if (!msg.Equals(string.Empty))
                        {
                            modbusStatus = msg + "   " + modbusStatus + "\n";
                            break;
                        }
                    }
                   
                    // Advanced after every batch that did not end the loop, so batches stay
                    // contiguous on the drive.
                    startAddress += write_length;
                }
                if(modbusStatus.Equals(string.Empty))
                {
                    if(i!=0)
                    {
                        //最后一批
                        register=(ushort)(param.Length%write_length);
                        //更新进度条
                        if (processbarruning != null)
                            processbarruning(param.Length-register, param.Length);

                        // The tail writes the last param.Length % 20 values; with 45 values
                        // register is 5 and the payload is param[40..44].
                        byte[] message = this.BuildMessage(param, "w",param.Length-register);

                        if (!Transmit_Function(message,ref param, 0, true))
                        {
                            msg = string.Empty;
                            for(i1=0;i1<4;i1++)
                            {
                                if (Transmit_Function(message, ref param, 0, true))
                                {
                                    msg = string.Empty;
                                    break;
                                }
                                else
                                {
                                    msg = (param.Length - register).ToString() + "~" + (param.Length - register + read_length - 1).ToString() + "号参数读取错误";
                                }
                            }
                            

                            if (!msg.Equals(string.Empty))
                            {
                                modbusStatus = msg + "   " + modbusStatus + "\n";
                            }
                        }
                    }

                    if (modbusStatus.Equals(string.Empty))
                    {
                        // Here Close runs before the finish callback, the reverse of readparam.
                        if (this.Close())
                        {

                            if (processbarfinish != null)
                                processbarfinish();

                            return true;
                        }
                        else
                        {

                            if (processbarfinish != null)
                                processbarfinish();
                            
                            return false;
                        }
                    }
                    else
                    {
                        Close();
                        

                        if (processbarfinish != null)
                            processbarfinish();
                        
                        return false;
                    }
                }
                else
                {
                    // A full batch failed, so the tail is never written.
                    Close();

                    if (processbarfinish != null)
                        processbarfinish();

                    return false;
                }
                
            }
            else
            {

                if (processbarfinish != null)
                    processbarfinish();
                
                return false;
            }
        }

        /// <summary>
        /// 读取EE参数
        /// </summary>
        /// <param name="value">要写入的数据</param>
        /// <returns>成功为true,失败为false</returns>
        public bool ee_read(ref short[] value)
        {
            // Setting start below overwrites startAddress to build the flag-read frame, so the caller's start
            // is saved and restored before the transfers.
            ushort start_tmp=startAddress;

            modbusStatus = string.Empty;

            int k1 = value.Length / read_length;
            ushort i = 0;
            i = (ushort)(value.Length % read_length);

            

            bool check_busy_flag = true;
            bool use_elder_ee_orders = true;
            byte[] message_temp = null;

            // register 1 with the flag key gives a one-register read of the system flag register,
            // kept as message_temp_read for the busy checks.
            register = 1;
            this.start = "系统标志寄存器";//read out some register about system

            //check whose version (2000--7049)
            if (this.pa2_version > 2920)
            {
                // Versions above 2920 get a flag check between transfers.
                check_busy_flag = true;
            }
            else
            {
                check_busy_flag = false;
            }

            //EEw or EEr
            if (this.pa2_version < 7050)
            {
                // Below 7050 the batch frames use the "eer" code, otherwise "er".
                use_elder_ee_orders = true;
            }
            else
            {
                use_elder_ee_orders = false;
            }

            // Integer division rejects versions 8500 to 8509; this return happens before
            // startAddress is restored and without the finish callback.
            if((this.pa2_version/10)==850)
            {
                this.modbusStatus="此版本无法使用EE-Read功能[No EE-Read Function]";
                return false;
            }

           // Each BuildMessage allocates a new array, so this frame survives the later calls that
           // build the batch frames.
           byte[] message_temp_read = BuildMessage(new short[0],"r",0);

            // Restored so the batches start where the caller set start.
            startAddress = start_tmp;

            
            //尝试读取在servo内的数据
            if (Open())
            {
                int k1_1;
                string msg;
                int j1;
                bool if_one;
                int i1;

                //分批次读取参数
                for (k1_1 = 0; k1_1 < k1; k1_1++)
                {
                    //更新进度条
                    if (processbarruning != null)
                        processbarruning(k1_1 * read_length, value.Length);

                    register = read_length;
                    if (use_elder_ee_orders)
                    {
                        message_temp = BuildMessage(new short[0],"eer",0);
                    }
                    else
                    {
                        message_temp = BuildMessage(new short[0],"er",0);
                    }

                    register = read_length;

                    // Repeats at once, with no delay or limit, while the drive answers with a zero
                    // byte count; any other failure goes to the one-plus-four retry, and a success
                    // leaves modbusStatus empty.
                    while(true)
                    {
                         //将其转换为消息后传输并读取回来的数据存放到数组中
                        if (!Transmit_Function(message_temp, ref value, k1_1 * read_length, true))
                        {
                            if(this.modbusStatus=="EEr not ready yet")
                            {
                                continue;
                            }
                            else
                            {
                                msg = string.Empty;
                                for (j1 = 0; j1 < 4; j1++)
                                {
                                    if (Transmit_Function(message_temp, ref value, k1_1 * read_length, true))
                                    {
                                        msg = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        msg = (k1_1 * read_length).ToString() + "~" + (k1_1 * read_length + read_length - 1).ToString() + "号参数读取错误";
                                    }
                                }
                                if (!msg.Equals(string.Empty))
                                {
                                    modbusStatus = msg + "   " + modbusStatus + "\n";
                                    break;
                                }
                                else
                                {
                                    modbusStatus=string.Empty;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            modbusStatus=string.Empty;
                            break;
                        }                       
                    }
                    // A status left here means the batch failed after all retries.
                    if(!modbusStatus.Equals(string.Empty))
                    {
                        break;
                    }

                    // With the flag check, versions below 8600 poll up to ten times for bit 0 of
                    // the flag register to read clear (check_dsp_system_flag returns 1) before
                    // sending the frame again; versions from 8600 on skip that second transfer and
                    // move to the next batch.
                    if (check_busy_flag)
                    {
                        if ((this.pa2_version/10) < 860)
                        {
                            if_one = true;
                            for (i1 = 0; i1 < 10; i1++)
                            {
                                // Polls have no delay of their own beyond the 15 ms inside
                                // Transmit_Function, and a failed read counts as not clear.
                                if (this.check_dsp_system_flag(message_temp_read, 0) == 1)
                                {
                                    if_one = false;
                                    break;
                                }
                            }

                            if (if_one)
                            {
                                this.modbusStatus = "无法读取DPS软件版本[Can not load servo's soft version]";
                                break;
                            }
                        }
                        else
                        {
                            startAddress+=read_length;
                        
                            continue;
                        }
                    }

                    // check_dsp_system_flag sets register to 1, so it is restored here; the same
                    // frame is then sent a second time for this batch, and its reply overwrites
                    // the slice filled by the first transfer.
                    register = read_length;
                    
                    if (!Transmit_Function(message_temp, ref value, k1_1 * read_length, true))
                    {
                        msg = string.Empty;
                        for (i1 = 0; i1 < 4; i1++)
                        {
                            if (Transmit_Function(message_temp, ref value, k1_1 * read_length, true))
                            {
                                msg = string.Empty;
                                break;
                            }
                            else
                            {
                                msg = (k1_1 * read_length).ToString() + "~" + (k1_1 * read_length + read_length - 1).ToString() + "号参数读取错误";
                            }
                        }

                        if (!msg.Equals(string.Empty))
                        {
                            modbusStatus = msg + "   " + modbusStatus + "\n";
                            break;
                        }
                    }


                    if(!modbusStatus.Equals(string.Empty))
                    {
                        break;
                    }

                    // Moves to the next 22 registers; the skip path above does the same before
                    // continue.
                    startAddress +=  read_length;
                }
                //如果有没读完的
                if(modbusStatus.Equals(string.Empty))
                {
                    if (i != 0)
                    {
                        //最后一批
                        if (processbarruning != null)
                            processbarruning(value.Length-register, value.Length);

                        // The tail count is set before the frame is built so that the count field
                        // and reply length match the leftover values.
                        register = (ushort)(value.Length%read_length);

                        if (use_elder_ee_orders)
                        {
                            message_temp = BuildMessage(new short[0],"eer",0);
                        }
                        else
                        {
                            message_temp = BuildMessage(new short[0],"er",0);
                        }
                        

                        // The tail frame is sent twice, pausing 30 ms after each success; since
                        // Transmit_Function clears modbusStatus on each call, the status checked
                        // afterwards comes from the second pass.
                        for(k1_1=0;k1_1<2;k1_1++)
                        {
                            register = (ushort)(value.Length % read_length);
                            //将其转换为消息后传输并读取回来的数据存放到数组中
                            if (!Transmit_Function(message_temp, ref value, value.Length - register, true))
                            {
                                msg = string.Empty;
                                for (j1 = 0; j1 < 4; j1++)
                                {
                                    if (Transmit_Function(message_temp, ref value, value.Length - register, true))
                                    {
                                        msg = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        msg = (value.Length - register).ToString() + "~" + (value.Length - register + read_length - 1).ToString() + "号参数读取错误";
                                    }
                                }
                                if (!msg.Equals(string.Empty))
                                {
                                    modbusStatus = msg + "   " + modbusStatus + "\n";
                                }
                            }
                            else
                            {
                                Thread.Sleep(30);
                            }
                        }
                    }
                    if (modbusStatus.Equals(string.Empty))
                    {
                        if (this.Close())
                        {

                            if (processbarfinish != null)
                                processbarfinish();
                            
                            return true;
                        }
                        else
                        {

                            if (processbarfinish != null)
                                processbarfinish();
                            return false;
                        }
                    }
                    else
                    {
                        Close();

                        if (processbarfinish != null)
                            processbarfinish();
                        return false;
                    }
                }
                else
                {
                    // A full batch failed, so the tail was not read.
                    Close();
                    
                    if (processbarfinish != null)
                        processbarfinish();
                    
                    return false;
                }
            }
            else
            {
                if (processbarfinish != null)
                    processbarfinish();
                
                return false;
            }
        }



        /// <summary>
        /// 检查Dsp System Flag寄存器
        /// </summary>
        /// <param name="message">发送的消息 在要判断的Flag寄存器上的</param>
        /// <param name="index">要判断的位</param>
        /// <returns>0 表示为0 1 表示为1 -1 表示未检测成功</returns>
        private int wait_dsp_system_flag(byte[] message, int index)
        {
            //开始轮询的时刻
            System.DateTime t0 = System.DateTime.Now;

            // A one-element buffer receives the flag register value on each poll.
            short[] temp = new short[1];
            int returnValue=-1;

            // Sets the shared register field to 1 as a side effect; the message frame already
            // encodes its own count.
            this.register = 1;//读取一个Flag
            // The window is measured as time elapsed since the poll began.
            while ((System.DateTime.Now - t0).TotalSeconds < 10)
            { 
                //判断是否读取出错
                if (!Transmit_Function(message, ref temp,0, true))
                {
                    // A failed read ends polling and returns the last result: -1 if no read has
                    // succeeded yet, otherwise 0.
                    break;
                }

                //转换到2进制数
                BitArray b=new BitArray(new int[]{temp[0]});

                //如果该位不为0
                if (b[index])
                {
                    //0
                    if (index != 0)
                    {
                        // For bits other than 0 the wait ends once the bit reads set; a flag of
                        // 0x0002 with index 1 returns 1.
                        returnValue = 1;
                        break;
                    }
                    // Bit 0 still set means busy, so polling continues with 0 as the result so
                    // far.
                    returnValue = 0;
                }
                //为0
                else
                {
                    //0
                    if (index == 0)
                    {
                        // Bit 0 reading clear ends the wait with 1; a flag of 0x0000 with index 0
                        // returns 1.
                        returnValue = 1;
                        break;
                    }
                    returnValue = 0;
                }
            }

            // After 10 seconds without the wanted state the result is 0.
            return returnValue;
        }


        /// <summary>
        /// 检查Dsp System Flag寄存器(不使用时间差法 适用于ee 操作指令)
        /// </summary>
        /// <param name="message">发送的消息 在要判断的Flag寄存器上的</param>
        /// <param name="index">要判断的位</param>
        /// <returns>0 表示为0 1 表示为1 -1 表示未检测成功</returns>
        private int check_dsp_system_flag(byte[] message, int index)
        {
            // Single-read form of wait_dsp_system_flag with the same meaning of 1 and 0, and -1
            // when the read fails. ee_read calls it in a counted loop instead of a time window.
            short[] temp = new short[1];
            int returnValue = -1;

            // Leaves register at 1 for the caller, which is why ee_read resets it afterwards.
            this.register = 1;//读取一个Flag
            //判断是否读取出错
            if (!Transmit_Function(message, ref temp, 0, true))
            {
                return -1;
            }

            //转换到2进制数
            BitArray b = new BitArray(new int[] { temp[0] });

            //如果该位不为0
            if (b[index])
            {
                //0
                if (index != 0)
                {
                    // BitArray indexes from the least significant bit, so a flag of 0x0004 with
                    // index 2 gives 1.
                    returnValue = 1;
                }
                else
                {
                    // Bit 0 set gives 0, the busy reading that ee_read waits out.
                    returnValue = 0;
                }
            }
            //为0
            else
            {
                //0
                if (index == 0)
                {
                    // Bit 0 clear gives 1, the ready reading.
                    returnValue = 1;
                }
                else
                {
                    returnValue = 0;
                }
            }


            return returnValue;
        }

        /// <summary>
        /// 写入EE参数
        /// </summary>
        /// <param name="value">要写入的数据</param>
        /// <returns>成功为true,失败为false</returns>
        public bool ee_write(short[] value)
        {
            // Saved because setting start to the flag key below overwrites startAddress; it is
            // restored before the transfers.
            ushort start_tmp = startAddress;
            //清空modbus状态列表
            modbusStatus = string.Empty;
            int k = value.Length / write_length;
            ushort i = 0;
            i = (ushort)(value.Length % write_length);

            bool check_busy_flag=true;
            bool use_elder_ee_orders=true;
            byte[] message_temp=null;
            // Count 1 for the flag-register read frame.
            register = 1;
            
            this.start = "系统标志寄存器";//read out some register about system

            //check whose version (2000--7049)
            if (this.pa2_version > 2920)
            {
                check_busy_flag = true;
            }
            else
            {
                check_busy_flag = false;
            }

            //EEw or EEr
            if (this.pa2_version < 7050)
            {
                use_elder_ee_orders = true;
            }
            else
            {
                use_elder_ee_orders = false;
            }

           // A separate array from the later frames, reused for every busy check.
           byte[] message_temp_read = BuildMessage(new short[0],"r",0);

           startAddress = start_tmp;

           
            //尝试写入到servo中
            if (Open())
            {
                int k_1;
                int j;
                string msg;
                int i1;
                for (k_1 = 0; k_1 < k; k_1++)
                {
                    //如果是上面的版本 就检测其是否忙
                    if (check_busy_flag)
                    {
                        // Before each batch, waits up to 10 seconds for bit 0 to clear; -1 (no
                        // successful read) or 0 (still busy) stops the loop with a status.
                        j = wait_dsp_system_flag(message_temp_read,0);

                        if(j==-1)
                        {
                            this.modbusStatus="无法读取DPS软件版本";
                            break;
                        }
                        else if(j==0)
                        {
                            this.modbusStatus="驱动器出错，一直处于忙状态";
                            break;
                        }
                    }

                    //更新进度条
                    if (processbarruning != null)
                        processbarruning(k_1* write_length, value.Length);

                    // Set before BuildMessage so the frame holds 20 values starting at
                    // value[k_1*20].
                    register = write_length;

                    //如果是上面的版本
                    if (use_elder_ee_orders)
                    {
                        // "eew" below version 7050, "ew" from 7050 on.
                        message_temp = BuildMessage(value, "eew", k_1 * write_length);
                    }
                    else
                    {
                        message_temp = BuildMessage(value, "ew", k_1 * write_length);
                    }

                    //如果无法写入到servo中
                    if (!Transmit_Function(message_temp,ref value, 0, true))
                    {
                        // Same one-plus-four retry as writeparam; the reply is an acknowledgement,
                        // so value is not changed.
                        msg = string.Empty;
                        for (i1 = 0; i1 < 4; i1++)
                        {
                            if (Transmit_Function(message_temp, ref value, 0, true))
                            {
                                msg = string.Empty;
                                break;
                            }
                            else
                            {
                                msg = (k_1 * write_length).ToString() + "~" + (k_1 * write_length + write_length - 1).ToString() + "号参数读取错误";
                            }
                        }

                        if (!msg.Equals(string.Empty))
                        {
                            modbusStatus = msg + "   " + modbusStatus + "\n";
                            break;
                        }
                    }
                    

                    if (check_busy_flag)
                    {
                        // After the write, waits up to 10 seconds for bit 1 to read set; -1 or 0
                        // stops the loop with a status.
                        j = wait_dsp_system_flag(message_temp_read, 1);

                        if (j == -1)
                        {
                            this.modbusStatus = "无法读取DPS软件版本";
                            break;
                        }
                        else if (j == 0)
                        {
                            this.modbusStatus = "驱动器出错，10内未完成操作";
                            break;
                        }
                    }

                    // Moves past the 20 registers just written.
                    startAddress += write_length;
                }

                if (modbusStatus.Equals(string.Empty))
                {
                    if (i != 0)
                    {
                        //最后一批
                        if (check_busy_flag)
                        {
                            j = wait_dsp_system_flag(message_temp_read, 0);

                            if (j == -1)
                            {
                                this.modbusStatus = "无法读取DPS软件版本";
                            }
                            if (j == 1)
                            {
                                this.modbusStatus = "驱动器出错，一直处于忙状态";
                            }
                        }
                        //更新进度条
                        if (processbarruning != null)
                            processbarruning(value.Length-register, value.Length);

                        // Set before BuildMessage so the tail frame carries only the leftover
                        // values from value.Length - register.
                        register = (ushort)(value.Length%write_length);

                        if (use_elder_ee_orders)
                        {
                            message_temp = BuildMessage(value, "eew",value.Length-register);
                        }
                        else
                        {
                            message_temp = BuildMessage(value, "ew",value.Length-register);
                        }

                        if (!Transmit_Function(message_temp,ref value, 0, true))
                        {
                            msg = string.Empty;
                            for (i1 = 0; i1 < 4; i1++)
                            {
                                if (Transmit_Function(message_temp, ref value, 0, true))
                                {
                                    msg = string.Empty;
                                    break;
                                }
                                else
                                {
                                    msg = (value.Length - register).ToString() + "~" + (value.Length - register + read_length - 1).ToString() + "号参数读取错误";
                                }
                            }
                            if (!msg.Equals(string.Empty))
                            {
                                modbusStatus = msg + "   " + modbusStatus + "\n";
                            }
                        }

                        if (check_busy_flag)
                        {
                            j = wait_dsp_system_flag(message_temp_read, 1);

                            if (j == -1)
                            {
                                this.modbusStatus = "无法读取DPS软件版本";
                            }
                            if (j == 0)
                            {
                                this.modbusStatus = "驱动器出错，10内未完成操作";
                            }
                        }
                    }

                    if (modbusStatus.Equals(string.Empty))
                    {
                        if (this.Close())
                        {
                            if (processbarfinish != null)
                                processbarfinish();
                            
                            return true;
                        }
                        else
                        {
                            if (processbarfinish != null)
                                processbarfinish();
                            
                            return false;
                        }
                    }
                    else
                    {
                        Close();

                        if (processbarfinish != null)
                            processbarfinish();

                        return false;
                    }
                }
                else
                {
                    // A batch failed, so the tail was not written.
                    Close();

                    if (processbarfinish != null)
                        processbarfinish();

                    return false;
                }
            }
            else
            {
                if (processbarfinish != null)
                    processbarfinish();
                
                return false;
            }
        }

        /// <summary>
        /// 对EE的操作
        /// </summary>
        /// <param name="operation">具体的操作</param>
        /// <returns>成功为true,失败为false</returns>
        public bool EEoperation(string operation)
        {
            // Marks a failed flag check in the current pass of the loop below.
            int j=0;

            //check whose version (2000--7049)
            short[] version_temp = new short[1];
            // readparam with one value sends a single read of pa2 and opens and closes the port
            // itself, so it must finish before this method opens the port.
            this.start = "pa2";
            if(this.readparam(ref version_temp)==false)
            {
                return false;
            }

            short[] operation_word = new short[1];
            

            bool check_busy_flag = true;

            // Count 1 for the flag-register read frame built next.
            register = 1;
            this.start = "系统标志寄存器";//read out some register about system
            byte[] message_temp_read = BuildMessage(new short[0],"r",0);

            //check whose version (2000--7049)
            if (version_temp[0] > 2920 )
            {
                // The busy check runs only for versions 2921 to 7049, a narrower range than
                // ee_read and ee_write use.
                if (version_temp[0] < 7050)
                {
                    check_busy_flag = true;
                }
                else
                {
                    check_busy_flag = false;
                }
            }
            else
            {
                check_busy_flag = false;
            }

            string function=null;
            byte[] message;

            // Each operation sets register and the operation word to the same code, 1 to 5; an
            // unknown name leaves register at 1 and the word at 0.
            switch (operation)
            {
                case "set": //join
                    register = 1;
                    operation_word[0] = 0x0001;
                    break;
                case "rd"://break
                    register = 2;
                    operation_word[0] = 0x0002;
                    break;
                case "ba"://binding
                    register = 3;
                    operation_word[0] = 0x0003;
                    break;
                case "rs"://reset
                    register = 4;
                    operation_word[0] = 0x0004;
                    break;
                case "def"://default
                    register = 5;
                    operation_word[0] = 0x0005;
                    break;
                default:
                    break;
            }

            if (version_temp[0] < 7050)
            {
                // Older drives get the code through the count field: startAddress 0 and register 1
                // to 5 under the "eo" function.
                startAddress=0;
                function="eo";
            }
            else
            {
                // Newer drives get a one-register write of the operation word to the address found
                // under the EE operation key; for example "rs" writes 0x0004.
                register = 1;
                function="w";
                this.start = "EE操作指令";
            }

            message = BuildMessage(operation_word,function,0);

            if (Open())
            {
                // Resends the command until a flag check succeeds, with no bound on repeats; when
                // the check is off the loop runs once.
                while(true)
                {
                    if (!Transmit_Function(message, ref operation_word, 0, true))
                    {
                        string msg = string.Empty;
                        for (int i2 = 0; i2 < 4; i2++)
                        {
                            if (Transmit_Function(message, ref operation_word, 0, true))
                            {
                                msg = string.Empty;
                                break;
                            }
                            else
                            {
                                msg = (operation_word.Length-register).ToString() + "~" + (operation_word.Length-register + read_length - 1).ToString() + "号参数读取错误";
                            }
                        }

                        if (!msg.Equals(string.Empty))
                        {
                            modbusStatus = msg + "   " + modbusStatus + "\n";
                        }
                    }

                    if (check_busy_flag)
                    {
                        j = 0;
                        // check_dsp_system_flag with index 1 gives 1 when bit 1 is set; -1 or 0
                        // marks this pass as failed and the command is sent again.
                        int i2 = check_dsp_system_flag(message_temp_read, 1);
                        if (i2 == -1)
                        {
                            j++;
                            this.modbusStatus = "无法读取DPS软件版本[Can not load servo's soft version]";
                        }
                        if (i2 == 0)
                        {
                            j++;
                            this.modbusStatus = "驱动器出错，10内未完成操作[Drive fails, operation is not completed within 10 seconds]";
                        }
                        if(j!=0)
                        {
                            continue;
                        }
                    }
                    break;
                }

                if (modbusStatus.Equals(string.Empty))
                {
                    if (this.Close())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Close();
                    return false;
                }
            }
            else
            {
                // EEoperation calls no progress callbacks, so nothing is signalled on failure.
                return false;
            }

        }

        /// <summary>
        /// get a byte from serial
        /// this function will not work in normal situation
        /// </summary>
        /// <returns></returns>
        public byte get_byte()
        {
            // Blocks for up to ReadTimeout and throws on timeout or when the port is not open.
            return (byte)sp.ReadByte();
        }

        /// <summary>
        /// the debug function
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="start">start index</param>
        /// <param name="offset">offset</param>
        /// <returns>
        /// false means network wrong
        /// true means network ok
        /// </returns>
        public bool debug(ref short[] value, int start, byte offset)
        {
            modbusStatus = string.Empty;

            byte[] CRC = new byte[2];
            // Assigns the shared message field, which the next BuildMessage replaces.
            message = new byte[9];

            message[0] = (address);
            message[1] = DEBUG;
            // start is sent big-endian in four bytes, so 0x00012345 becomes 00, 01, 23, 45.
            message[2] = (byte)(start>> 24);
            message[3] = (byte)(start>> 16);
            message[4] = (byte)(start >> 8);
            // Shifting left then right by 24 keeps the low byte, sign-extended, and the byte cast
            // takes those same low 8 bits.
            message[5] = (byte)(start << 24>>24);
            // offset is the register count; Transmit_Function expects 5 + 2 * offset reply bytes
            // and unpacks them into value from index 0, so value needs offset entries.
            message[6] = offset;
            // The CRC over the first seven bytes fills the last two.
            Crc_check.GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];

            bool ret=false;
            if (Open())
            {
                // Same one-plus-four retry; ret becomes true on any successful attempt.
                if (!Transmit_Function(message, ref value, 0, true))
                {
                    string msg = string.Empty;
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        if (Transmit_Function(message, ref value, 0, true))
                        {
                            msg = string.Empty;
                            break;
                        }
                        else
                        {
                            msg = "Debug参数读取错误";
                        }
                    }

                    if (!msg.Equals(string.Empty))
                    {
                        modbusStatus = msg + "   " + modbusStatus + "\n";
                    }
                    else
                    {
                        ret = true;
                    }

                }
                else
                {
                    ret = true;
                }
                // The port is closed after the transfer whatever the result, and the return value
                // of Close is ignored.
                Close();
            }
            else
            {
                // This message replaces the status that Open set.
                modbusStatus = "通讯端口无法打开";
            }

            return ret;
        }
        #endregion
    }
}
