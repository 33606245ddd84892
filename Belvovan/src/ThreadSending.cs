/*
 * Downloads a PP program to the drive and checks it. SendPPOrder sets modbus.start before each
 * transfer and writes the interrupt entry table first, then the program block; CheckPPOrder then
 * reads both areas back and compares them word by word. Any transfer failure shows a message and
 * stops. When every word matches, a yes/no box asks whether to burn, and a yes sends
 * EEoperation("set").
 */
using System.Windows.Forms;

namespace Belvovan
{
    public class ThreadSending
    {
        private Transmition.I_Transmit modbus;
        /// <summary>
        /// Appended to ModBusStatus before a write failure is shown.
        /// </summary>
        private string error_code = "\n错误处理方法\n1.驱动器的PA51号参数与对应软件的驱动器地址是否匹配\n"
                           + "2驱动器的PA52参数与软件的波特率是否匹配\n"
                           + "3请检查驱动器和PC是否正常连接\n"
                           + "4请更换通讯线\n"
                           + "5请更换驱动器";//错误处理方式

        short[] PPinAddress = new short[17];
        short[] PPOrder = new short[704];//PP程序

        /// <summary>
        /// The arrays are stored as references to the caller's arrays. CheckPPOrder indexes 17
        /// entries of address and 704 of order.
        /// </summary>
        public ThreadSending(Transmition.I_Transmit Modbus, short[] address, short[] order)
        {
            modbus = Modbus;
            PPinAddress = address;
            PPOrder = order;
        }

        public void SendPPOrder()
        {

            string errormessage = string.Empty;//错误信息,在检测时从校验函数中输出
                    //向量入口地址表
            modbus.start = "中断入口地址表(PP功能16级中断)";
            if (!modbus.writeparam(PPinAddress))
            {
                modbus.ModBusStatus += error_code;
                MessageBox.Show(modbus.ModBusStatus, "写入中断向量地址不成功", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //PP程序
            modbus.start = "数控指令程序0";
            if (!modbus.writeparam(PPOrder))
            {
                modbus.ModBusStatus += error_code;
                MessageBox.Show(modbus.ModBusStatus, "写入PP程序不成功", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // CheckPPOrder returns false only when a read-back fails. Mismatches still return
            // true, so they are caught by the errormessage test below.
            if (!CheckPPOrder(modbus, ref PPinAddress, ref PPOrder, out errormessage))
            {
                MessageBox.Show(errormessage, "PP校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (errormessage != string.Empty)
            {
                MessageBox.Show(errormessage, "PP校验错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("PP程序下载成功！", "PP程序", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The burn prompt appears only when no mismatch was found; answering No returns
                // without sending the command.
                if (DialogResult.Yes == MessageBox.Show("是否烧写", "烧写", MessageBoxButtons.YesNo))
                {
                    if (!modbus.EEoperation("set"))
                    {
                        MessageBox.Show(modbus.ModBusStatus, "执行内部命令", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                       MessageBox.Show("执行set命令成功！", "执行内部命令", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 发送后校验，从驱动器读出后比较
        /// </summary>
        private bool CheckPPOrder(Transmition.I_Transmit modbus, ref short[] intAddress, ref short[] ppOrder, out string errorMessage)
        {
            short[] address = new short[17];
            short[] order = new short[704];
            errorMessage = string.Empty;

            modbus.start = "中断入口地址表(PP功能16级中断)";
            if (!modbus.readparam(ref address))
            {
                errorMessage = "读取中断向量地址不成功" + modbus.ModBusStatus;
                return false;
            }
            modbus.start = "数控指令程序0";
            if (!modbus.readparam(ref order))
            {
                errorMessage = "读取PP程序指令不成功" + modbus.ModBusStatus;
                return false;
            }

            // Each mismatch adds one line naming its index. If only word 5 of the program differs,
            // errorMessage gets one line for 第5行, so the index counts words, not grid rows.
            for (int i = 0; i < 17; i++)
            {
                if (address[i] != intAddress[i])
                {
                    errorMessage += "向量入口地址：INT" + i.ToString() + "，写入值与读取值不同。\n";
                }
            }

            for (int i = 0; i < 704; i++)
            {
                if (order[i] != ppOrder[i])
                {
                    errorMessage += "PP程序：第" + i.ToString() + "行指令，写入值与读取值不同。\n";
                }
            }
            return true;
        }
    }
}
