/*
 * Computes and verifies the Modbus CRC-16 of serial frames whose last two bytes hold the checksum,
 * low byte first. GetCRC is the shared core: CheckResponse compares its result with a received
 * frame's tail, and CheckIfErrorIsCRC builds a fixed five-byte frame with it and compares that
 * with the start of a response.
 */
using System;

namespace Transmition
{
    /// <summary>
    /// crc check code
    /// </summary>
    class Check
    {
        /// <summary>
        /// 根据所传进来的CRC字节数组 然后
        /// 查ModbusCRC表将得到的CRC加到后面
        /// </summary>
        /// <param name="CRC">自己排列的CRC</param>
        public void GetCRC(byte[] message, ref byte[] CRC)
        {
            // Covers every byte except the last two, which hold the checksum; a frame of two bytes
            // or fewer leaves the initial 0xFFFF.
            ushort CRCFull = 0xFFFF;
            char CRCLSB;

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
            // CRC must hold at least two bytes; the low byte goes first, as frames store it.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }

        /// <summary>
        /// 传入response 进行CRC检测
        /// </summary>
        /// <param name="response"></param>
        /// <returns>true false</returns>
        public bool CheckResponse(byte[] response)
        {


            //字节数组 用来表示正确的CRC
            byte[] CRC = new byte[2];

            //获取正确的CRC
            GetCRC(response, ref CRC);

            //意味着通讯成功
            if (CRC[0] == response[response.Length - 2]
                && CRC[1] == response[response.Length - 1])
                return true;
            else
                return false;
        }
        /// <summary>
        ///  传入response 进行CRC检测  仅用在transmit error 不作为一般的检测
        /// </summary>
        /// <param name="response"></param>
        public bool CheckIfErrorIsCRC(byte[] response,string Function)
        {
            // The expected frame is address 1, the function byte parsed from Function as
            // hexadecimal, the value 4, then its CRC; response needs at least five bytes.
            byte[] selfCheck = new byte[5];
            byte[] CRC = new byte[2];

            selfCheck[0] = 1;
            selfCheck[1] = Convert.ToByte(Function, 16);
            selfCheck[2] = 4;
            GetCRC(selfCheck, ref CRC);
            selfCheck[selfCheck.Length - 2] = CRC[0];
            selfCheck[selfCheck.Length - 1] = CRC[1];

            for (int i = 0; i < selfCheck.Length; ++i)
            {
                if (selfCheck[i] != response[i])
                {
                    return false;
                }
            }
            return true;
        }

    }
}
