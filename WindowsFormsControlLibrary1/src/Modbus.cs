/*
 * Acts as a Modbus RTU master on one serial port, sending one request and reading back a reply
 * whose length is fixed by that request. Each public Send method hands its frame fields to Read,
 * Write or Fc6. Transmit then adds the CRC, writes the frame, waits, reads exactly the expected
 * number of bytes and checks the reply CRC. Open must succeed before any Send. Every method
 * reports success as a bool and leaves the reason for a failure in modbusStatus.
 */
using System;
using System.IO.Ports;

namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// Modbus RTU master used by ReadParametre: one request, one reply of known length, on a
    /// SerialPort opened by the caller. Frames and CRC are the same as Transmition.Modbus.
    /// Internal, so that files using both this namespace and Transmition still mean
    /// Transmition.Modbus by the bare name.
    /// </summary>
    internal class Modbus
    {
        /// <summary>
        /// Open sets up this one port, and every later Transmit reads from and writes to it.
        /// </summary>
        private SerialPort sp = new SerialPort();

        /// <summary>
        /// 最后一次操作的状态或错误信息
        /// </summary>
        public string modbusStatus = string.Empty;

        public bool Open(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            // An already open port is reported as a failure, and its settings stay as they were.
            if (sp.IsOpen)
            {
                modbusStatus = portName + "处于打开状态[Port has been opened]";
                return false;
            }
            sp.PortName = portName;
            sp.BaudRate = baudRate;
            sp.DataBits = dataBits;
            sp.Parity = parity;
            sp.StopBits = stopBits;
            // Each ReadByte in Transmit waits up to 100 ms, so a byte that never arrives throws a
            // TimeoutException, which Transmit catches.
            sp.ReadTimeout = 100;
            sp.WriteTimeout = 100;
            try
            {
                sp.Open();
            }
            catch (Exception e)
            {
                modbusStatus = "打开错误[Open port error]" + portName + ": " + e.Message;
                return false;
            }
            // Open clears the status only on success, while Close leaves the previous text in
            // place when it succeeds.
            modbusStatus = string.Empty;
            return true;
        }

        public bool Close()
        {
            if (!sp.IsOpen)
            {
                modbusStatus = sp.PortName + "没有打开[Dose not open]";
                return false;
            }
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

        /// <summary>
        /// 功能码03 读寄存器
        /// </summary>
        public bool SendFc3(byte address, ushort start, ushort registers, ref short[] values, int offset)
        {
            // values must have room for offset + registers entries, or the copy loop throws only
            // after the read has already succeeded.
            ushort[] words = new ushort[registers];
            if (!Read(0x03, address, start, registers, words))
                return false;
            for (int k = 0; k < registers; k++)
                values[offset + k] = (short)words[k];
            return true;
        }

        public bool SendFc3WithUshort(byte address, ushort start, ushort registers, ref ushort[] values, int offset)
        {
            ushort[] words = new ushort[registers];
            if (!Read(0x03, address, start, registers, words))
                return false;
            // Array.Copy throws if values is shorter than offset + registers.
            Array.Copy(words, 0, values, offset, registers);
            return true;
        }

        /// <summary>
        /// 功能码16 写多个寄存器
        /// </summary>
        public bool SendFc16(byte address, ushort start, ushort registers, short[] values, int offset)
        {
            return Write(0x10, address, start, registers, values, offset);
        }

        /// <summary>
        /// 读EE (0x41)
        /// </summary>
        public bool SendEER(byte address, ushort start, ushort registers, ref short[] values, int offset)
        {
            ushort[] words = new ushort[registers];
            // Function 0x41 uses the same request and reply layout as 0x03. Read adds its extra
            // not-ready check.
            if (!Read(0x41, address, start, registers, words))
                return false;
            for (int k = 0; k < registers; k++)
                values[offset + k] = (short)words[k];
            return true;
        }

        /// <summary>
        /// 写EE (0x42)
        /// </summary>
        public bool SendEEW(byte address, ushort start, ushort registers, short[] values, int offset)
        {
            return Write(0x42, address, start, registers, values, offset);
        }

        /// <summary>
        /// 功能码06 写一个寄存器,不等待驱动器完成
        /// </summary>
        public bool SendFc6WithoutBusy(byte address, ushort start, ushort value)
        {
            return Fc6(address, start, value);
        }

        /// <summary>
        /// 功能码06 写一个寄存器,然后读2700号寄存器,bit0为1表示驱动器忙
        /// </summary>
        public bool SendFc6WithBusy(byte address, ushort start, ushort value, ref bool busy)
        {
            if (!Fc6(address, start, value))
                return false;
            ushort[] flag = new ushort[1];
            // The status read is a second, separate exchange. If it fails, busy keeps its old
            // value and the method returns false.
            if (!Read(0x03, address, 2700, 1, flag))
                return false;
            busy = (flag[0] & 0x01) != 0;
            return true;
        }

        /// <summary>
        /// 功能码06 EE操作指令,完成情况由调用者查询2700号寄存器
        /// </summary>
        public bool SendFc6EEPRom(byte address, ushort start, ushort value)
        {
            return Fc6(address, start, value);
        }

        private bool Fc6(byte address, ushort start, ushort value)
        {
            // The six field bytes are followed by two CRC bytes, which Transmit fills in. The
            // device answers 0x06 with an 8-byte echo of the request.
            byte[] message = new byte[8];
            message[0] = address;
            message[1] = 0x06;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(value >> 8);
            message[5] = (byte)value;
            return Transmit(message, new byte[8]) != null;
        }

        private bool Read(byte code, byte address, ushort start, ushort registers, ushort[] words)
        {
            byte[] message = new byte[8];
            message[0] = address;
            message[1] = code;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            // The reply is the address, code, byte count, 2 × registers data bytes and two CRC
            // bytes. For example, 10 registers give a 25-byte reply.
            byte[] response = Transmit(message, new byte[5 + 2 * registers]);
            if (response == null)
                return false;
            // EE读取时字节2为0表示EE尚未准备好
            if (code == 0x41 && response[2] == 0)
            {
                modbusStatus = "EEr not ready yet";
                return false;
            }
            for (int k = 0; k < registers; k++)
                words[k] = (ushort)((response[3 + 2 * k] << 8) | response[4 + 2 * k]);
            return true;
        }

        private bool Write(byte code, byte address, ushort start, ushort registers, short[] values, int offset)
        {
            // The frame holds seven header bytes, two bytes per register and two CRC bytes. For
            // example, three registers give 15 bytes.
            byte[] message = new byte[9 + 2 * registers];
            message[0] = address;
            message[1] = code;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            message[6] = (byte)(2 * registers);
            for (int k = 0; k < registers; k++)
            {
                // Each value goes out high byte first, so −2 is sent as FF FE.
                message[7 + 2 * k] = (byte)(values[offset + k] >> 8);
                message[8 + 2 * k] = (byte)values[offset + k];
            }
            // A 0x10 or 0x42 write is answered with 8 bytes: the address, code, start, quantity
            // and CRC.
            return Transmit(message, new byte[8]) != null;
        }

        /// <summary>
        /// 加CRC后发送,读取固定长度的回复并校验;失败返回null,原因在modbusStatus中
        /// </summary>
        private byte[] Transmit(byte[] message, byte[] response)
        {
            // The status is cleared here, so it is empty after any successful exchange.
            modbusStatus = string.Empty;
            ushort crc = CRC(message);
            // The CRC is stored low byte first, in the last two bytes of the frame.
            message[message.Length - 2] = (byte)crc;
            message[message.Length - 1] = (byte)(crc >> 8);
            try
            {
                // Any stale bytes are dropped first, so the read starts at the first byte of this
                // reply.
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                sp.Write(message, 0, message.Length);
                // The program waits 15 ms before reading, and after that each byte may take up to
                // ReadTimeout to arrive.
                System.Threading.Thread.Sleep(15);
                for (int k = 0; k < response.Length; k++)
                    response[k] = (byte)sp.ReadByte();
            }
            catch (Exception ex)
            {
                modbusStatus = "接受数据出错: " + ex.Message + "[Receive data error]";
                return null;
            }
            // The CRC is recomputed over the reply without its last two bytes. A short device
            // exception reply ends in a read timeout instead of reaching this check.
            crc = CRC(response);
            if (response[response.Length - 2] != (byte)crc || response[response.Length - 1] != (byte)(crc >> 8))
            {
                modbusStatus = "CRC校验错误[CRC error]";
                return null;
            }
            return response;
        }

        /// <summary>
        /// CRC-16/Modbus,不含最后两个字节(CRC位置)
        /// </summary>
        private static ushort CRC(byte[] data)
        {
            // The register starts at 0xFFFF, and each bit is shifted out with 0xA001 XORed in when
            // the bit is 1. An array of two or fewer bytes returns 0xFFFF.
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length - 2; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
