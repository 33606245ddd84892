/*
 * Probes a serial Modbus device to find the baud rate at which it answers. The constructor
 * prebuilds single-register read messages for device addresses 0 to 30 and one for address 255.
 * Each probe method then sets a baud rate, opens the port, sends a prebuilt message and closes the
 * port after a send, turning the outcome into a number. The two methods share the param buffer.
 */
using System.Collections.Generic;

namespace Transmition
{
    public class baudrate_judge
    {
        const byte address_one_fast = 255;
        const int read = 3;
        const int write = 16;
        Modbus modus;
        int[] baudRate = new int[] { 115200, 57600, 38400, 19200, 9600 };
        Dictionary<int, byte[]> check_messages = new Dictionary<int, byte[]>();
        byte[] quick_check_one_message;

        short[] param = new short[1];
        /// <summary>
        /// 在初始化自动判断类的时候，对该类维护的各个敏感字典进行初始化
        /// 此初始化仅做一次
        /// 00-30设备查询报文
        /// </summary>
        /// <param name="md">配置好的modbus传输接口类</param>
        public baudrate_judge(Modbus md)
        {
            modus = md;
            // i runs from 0 to 30 (0x1F is exclusive), giving 31 messages keyed 0 to 30. The loop
            // rewrites md's Register, Address and start, and the last settings (address 255, start
            // "pa51") stay on md after construction.
            for (byte i = 0; i < 0x1f; i++)
            {
                md.Register = 1;
                md.Address = i;
                md.start = "pa0";
                check_messages[i] = modus.BuildMessage(new short[1], "r", 0);
            }
            md.Register = 1;
            md.Address = address_one_fast;
            md.start = "pa51";
            quick_check_one_message = modus.BuildMessage(new short[1], "r", 0);
        }
        /// <summary>
        /// 采用快读寄存器方式判断驱动器连接
        /// 此函数会开启该端口
        /// </summary>
        /// <param name="index"></param>
        /// <returns>驱动器连接则返回所读参数值，否则返回负数， 端口打开失败返回-2，驱动器无应答返回-1</returns>
        public short judge_baudrate_proc(int index)
        {
            // index selects from baudRate, so it must be 0 to 4. The result is param[0] after the
            // call, so a read value of -1 or -2 looks the same as a failure.
            modus.BaudRate = baudRate[index];
            if (modus.Open())
            {
                modus.Register = 1;
                if (modus.Transmit_Function(quick_check_one_message, ref param, 0, true))
                {
                    modus.Close();
                    return param[0];
                }
                else
                {
                    modus.Close();
                    return -1;
                }
                
            }
            else {
                return -2;
            }
            

        }


        /// <summary>
        /// 采用设备地址式判断连接，速度较慢
        /// 此函数会开启该端口
        /// </summary>
        /// <param name="index"></param>
        /// <returns>驱动器连接则返回对应波特率的序号，否则返回负数， 端口打开失败返回-2，驱动器无应答返回-1</returns>
        public short judge_baudrate_31_proc(int index)
        {
            short result = 0;
            // Rates are tried fastest first, and the first reply wins. For example, no reply at
            // 115200 or 57600 but a reply at 38400 returns 2. index must be a check_messages key
            // from 0 to 30.
            for (short i = 0; i < 5; i++)
            {
                modus.BaudRate = baudRate[i];
                if (modus.Open())
                {
                    modus.Register = 1;
                    
                    if (modus.Transmit_Function(check_messages[index], ref param, 0, true))
                    {
                        modus.Close();
                        result = i;
                        break;
                    }
                    else
                    {
                        modus.Close();
                        result = -1;
                    }
                }
                else
                {
                    // An open failure stops the search at once with -2, even after earlier -1
                    // results. If every rate goes unanswered, the result stays -1.
                    result = -2;
                    break;
                }
            }
            return result;
        }
    }

}
