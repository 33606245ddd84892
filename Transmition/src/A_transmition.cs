/*
 * Holds the protocol tables that message builders look up by name. One maps short command keys to
 * Modbus function codes, and the other maps register and block names to 16-bit start addresses.
 * The constructor of each instance fills both tables once, and the properties hand them out
 * read-only. The dictionaries themselves stay mutable, so any change a caller makes is seen by
 * every later lookup on that instance.
 */
using System;
using System.Collections.Generic;

namespace Transmition
{
    public abstract class A_transmition
    {
        /// <summary>
        /// Function codes 3 and 16 are the standard Modbus read-holding-registers and
        /// write-multiple-registers codes, and 6 below is the standard write-single-register code.
        /// </summary>
        public const byte read_order = 3;
        public const byte write_order = 16;
        //定义modbus强行更变访问EE权限
        public const byte EE_read_order = 0x41;//读EE时使用
        public const byte EE_write_order = 0x42;//写EE时使用
        /// <summary>
        /// DEBUG gets no key in rs_Order, so it cannot be reached through a key lookup, only by
        /// using the constant directly.
        /// </summary>
        public const byte DEBUG = 0x48; //驱动器软件部分处于debug状态,判断电源故障是否存在时使用除此以外，在设备刚上电或软复位的时候存在
        public const byte EE_order = 6;//正常情况下EE写入
        public const byte elder_EE_read_order = 30;//读老代码EE
        public const byte elder_EE_write_order = 31;//写老代码EE

        /// <summary>
        /// Keys are the short command strings passed to message builders, such as "r" or "ew".
        /// Looking up a key that the constructor did not add throws KeyNotFoundException from the
        /// indexer.
        /// </summary>
        private Dictionary<string, byte> rs_Order = new Dictionary<string, byte>();
        public Dictionary<string, byte> Rs_Order
        {
            get { return rs_Order; }
        }
        /// <summary>
        /// The default comparer is ordinal and case-sensitive, so a key must match exactly,
        /// including spaces, full-width punctuation and a trailing tab.
        /// </summary>
        private Dictionary<string, UInt16> rs_Start = new Dictionary<string, UInt16>();
        public Dictionary<string, UInt16> Rs_Start
        {
            get { return rs_Start; }
        }
        /// <summary>
        /// Entries are added by indexer assignment rather than Add, so a repeated key would
        /// overwrite the earlier value instead of throwing, and the last assignment wins.
        /// </summary>
        public A_transmition() {
            rs_Order["r"] = read_order;
            rs_Order["w"] = write_order;
            rs_Order["er"] = EE_read_order;
            rs_Order["ew"] = EE_write_order;
            rs_Order["eo"] = EE_order;
            rs_Order["eer"] = elder_EE_read_order;
            rs_Order["eew"] = elder_EE_write_order;
            // The DP- entries take consecutive addresses 0 to 30 in the listed order. "DP-APo"
            // (14) and "DP-Apo." (30) differ in letter case and the trailing dot, so they are
            // separate keys.
            rs_Start["DP-SPd"] = 0;
            rs_Start["DP-PoS"] = 1;
            rs_Start["DP-PoS."] = 2;
            rs_Start["DP-CPo"] = 3;
            // This key and "DP- EPo." have a space after the dash while their neighbours do not,
            // so a lookup for address 4 or 6 has to include it.
            rs_Start["DP- CPo."] = 4;
            rs_Start["DP-EPo"] = 5;
            rs_Start["DP- EPo."] = 6;
            rs_Start["DP-trq"] = 7;
            rs_Start["DP-I"] = 8;
            rs_Start["DP-LSP"] = 9;
            rs_Start["DP-Cnt"] = 10;
            rs_Start["DP-Frq"] = 11;
            rs_Start["DP-CS"] = 12;
            rs_Start["DP-Ct"] = 13;
            rs_Start["DP-APo"] = 14;
            rs_Start["DP-In"] = 15;
            rs_Start["DP-oUt"] = 16;
            rs_Start["DP-Cod"] = 17;
            rs_Start["DP-rn"] = 18;
            rs_Start["DP-Err"] = 19;
            rs_Start["DP-tL"] = 20;
            rs_Start["DP-IA"] = 21;
            rs_Start["DP-IC"] = 22;
            rs_Start["DP-rES"] = 23;
            rs_Start["DP-SPo"] = 24;
            rs_Start["DP-SPo."] = 25;
            rs_Start["DP-IH"] = 26;
            rs_Start["DP-US0"] = 27;
            rs_Start["DP-US1"] = 28;
            rs_Start["DP-Vdc"] = 29;
            rs_Start["DP-Apo."] = 30;
            rs_Start["输入信号内容"] = 50;
            rs_Start["EE操作指令"] = 58;
            rs_Start["位置增量指令"] = 59;
            rs_Start["位置绝对指令低位"] = 60;
            rs_Start["位置绝对指令高位"] = 61;
            rs_Start["示波器/记录仪操作指令"] = 62;
            rs_Start["按键键值"] = 64;
            rs_Start["显示的层数控制"] = 65;
            rs_Start["第一层显示位置"] = 66;
            rs_Start["8个LED的显示内容"] = 67;
            rs_Start["长按键网络控制"] = 75;
            rs_Start["上下键长按加速网络控制"] = 76;
            rs_Start["电子凸轮表格长度"] = 80;
            rs_Start["电子凸轮表格首地址"] = 81;
            rs_Start["电子凸轮表格指针"] = 82;
            rs_Start["PA参数"] = 100;
            rs_Start["PB参数"] = 228;
            rs_Start["PC参数"] = 1000;
            rs_Start["PD参数"] = 1050;
            rs_Start["PJ参数"] = 2000;
            rs_Start["历史报警代码"] = 2500;
            rs_Start["驱动器运行时间"] = 2600;
            rs_Start["系统标志寄存器"] = 2700;
            rs_Start["数控指令程序0"] = 3000;
            rs_Start["PP程序号"] = 3700;
            rs_Start["备用（PP程序号高位） PP用户代码"] = 3701;
            // This key ends in a tab character, which is part of the key and must be included in
            // lookups.
            rs_Start["备用 PP程序版本号\t"] = 3702;
            rs_Start["PP指令版本号"] = 3703;
            rs_Start["中断入口地址表(PP功能16级中断)"] = 5000;
            rs_Start["PP功能用的两段数据总的累加和"] = 5016;
            rs_Start["中断输入表内容(PP功能16级中断)"] = 5100;
            rs_Start["电源类测试"] = 6000;
            rs_Start["PWM类测试"] = 6001;
            rs_Start["报警类测试"] = 6002;
            rs_Start["其它"] = 6003;
            rs_Start["+5V测试数值"] = 6004;
            rs_Start["-5V测试数值"] = 6005;
            rs_Start["24V测试数值"] = 6006;
            rs_Start["U相上桥电源测试数值"] = 6007;
            rs_Start["V相上桥电源测试数值"] = 6008;
            rs_Start["W相上桥电源测试数值"] = 6009;
            rs_Start["下桥电源测试数值"] = 6010;
            rs_Start["软启动欠压阀值上限"] = 6016;
            rs_Start["软启动欠压阀值下限"] = 6017;
            rs_Start["制动信号阀值上限"] = 6018;
            rs_Start["制动信号阀值下限"] = 6019;
            rs_Start["过压报警阀值"] = 6020;
            rs_Start["IA电流测试数值"] = 6021;
            rs_Start["IC电流测试数值"] = 6022;
            rs_Start["PWM的U上导通的U上反馈电压"] = 6023;
            rs_Start["PWM的U上导通的U下反馈电压"] = 6024;
            rs_Start["PWM的U上导通的V上反馈电压"] = 6025;
            rs_Start["PWM的U上导通的V下反馈电压"] = 6026;
            rs_Start["PWM的U上导通的W上反馈电压"] = 6027;
            rs_Start["PWM的U上导通的W下反馈电压"] = 6028;
            rs_Start["PWM的U下导通的U上反馈电压"] = 6029;
            rs_Start["PWM的U下导通的U下反馈电压"] = 6030;
            rs_Start["PWM的U下导通的V上反馈电压"] = 6031;
            rs_Start["PWM的U下导通的V下反馈电压"] = 6032;
            rs_Start["PWM的U下导通的W上反馈电压"] = 6033;
            rs_Start["PWM的U下导通的W下反馈电压"] = 6034;
            rs_Start["PWM的V上导通的U上反馈电压"] = 6035;
            rs_Start["PWM的V上导通的U下反馈电压"] = 6036;
            rs_Start["PWM的V上导通的V上反馈电压"] = 6037;
            rs_Start["PWM的V上导通的V下反馈电压"] = 6038;
            rs_Start["PWM的V上导通的W上反馈电压"] = 6039;
            rs_Start["PWM的V上导通的W下反馈电压"] = 6040;
            rs_Start["PWM的V下导通的U上反馈电压"] = 6041;
            rs_Start["PWM的V下导通的U下反馈电压"] = 6042;
            rs_Start["PWM的V下导通的V上反馈电压"] = 6043;
            rs_Start["PWM的V下导通的V下反馈电压"] = 6044;
            rs_Start["PWM的V下导通的W上反馈电压"] = 6045;
            rs_Start["PWM的V下导通的W下反馈电压"] = 6046;
            rs_Start["PWM的W上导通的U上反馈电压"] = 6047;
            rs_Start["PWM的W上导通的U下反馈电压"] = 6048;
            rs_Start["PWM的W上导通的V上反馈电压"] = 6049;
            rs_Start["PWM的W上导通的V下反馈电压"] = 6050;
            rs_Start["PWM的W上导通的W上反馈电压"] = 6051;
            rs_Start["PWM的W上导通的W下反馈电压"] = 6052;
            rs_Start["PWM的W下导通的U上反馈电压"] = 6053;
            rs_Start["PWM的W下导通的U下反馈电压"] = 6054;
            rs_Start["PWM的W下导通的V上反馈电压"] = 6055;
            rs_Start["PWM的W下导通的V下反馈电压"] = 6056;
            rs_Start["PWM的W下导通的W上反馈电压"] = 6057;
            rs_Start["PWM的W下导通的W下反馈电压"] = 6058;
            rs_Start["示波器记录仪记录深度高位"] = 6100;
            rs_Start["示波器记录仪记录深度低位"] = 6101;
            rs_Start["示波器记录仪记录地址高位"] = 6102;
            rs_Start["示波器记录仪记录地址低位"] = 6103;
            rs_Start["示波器记录仪触发记录方式"] = 6104;
            // In this range the entries are not in address order, and two addresses are shared.
            // 6109 is assigned to both the trigger output flag key and the pre-record depth low
            // key, and 6113 to both the recorder trigger time high key and the trigger speed key.
            // An address therefore cannot be mapped back to one unique name by inverting this
            // dictionary.
            rs_Start["示波器触发输入功能标志位示波器触发输入功能标志位高位"] = 6105;
            rs_Start["示波器记录仪触发输出功能标志位"] = 6109;
            rs_Start["示波器触发输入功能标志位低位"] = 6106;
            rs_Start["示波器触发记录阀值（目前无此功能）"] = 6107;
            rs_Start["示波器触发预记录深度高位"] = 6108;
            rs_Start["示波器触发预记录深度低位"] = 6109;
            rs_Start["示波器数据缓冲区长度高位"] = 6110;
            rs_Start["示波器数据缓冲区长度低位"] = 6111;
            rs_Start["示波器数据缓区的采样周期"] = 6112;
            rs_Start["记录仪触发时刻选择高位"] = 6113;
            rs_Start["记录仪触发时刻选择低位"] = 6114;
            rs_Start["记录仪触发记录阀值高位"] = 6115;
            rs_Start["记录仪触发记录阀值低位"] = 6116;
            rs_Start["示波器记录仪数据缓冲区偏移首地址高位"] = 6117;
            rs_Start["示波器记录仪数据缓冲区偏移首地址低位"] = 6118;
            rs_Start["记录仪通道触发滤波设置"] = 6119;
            rs_Start["示波器触发速度值"] = 6113;
            rs_Start["示波器记录仪数据缓冲区页地址"] = 6120;
            rs_Start["示波器记录仪数据缓冲区页内地址"] = 6121;
            // The EE-prefixed entries restart at 0x0000, so their numbers overlap the register
            // addresses above; EEPA的当前参数 and DP-SPd both map to 0. The key, not the number, tells
            // the entries apart.
            rs_Start["EEPA的当前参数"] = 0x0000;
            rs_Start["EEPA的备份参数"] = 0x0080;
            rs_Start["EEPB的当前参数"] = 0x0100;
            rs_Start["EEPB的备份参数"] = 0x0180;
            rs_Start["EEPC的当前参数"] = 0x0200;
            rs_Start["EEPC的备份参数"] = 0x0232;
            rs_Start["EEPJ的当前工作参数"] = 0x0264;
            rs_Start["EEPJ的备份工作参数"] = 0x0283;
            rs_Start["EE历史报警代码"] = 0x02a2;
            rs_Start["EE检测芯片用的数据空间"] = 0x02ae;
            rs_Start["EE保存运行状态参数"] = 0x02af;
            rs_Start["EE当前报警记录向量指针"] = 0x02b8;
            rs_Start["EE保存报警时的驱动器状态数据"] = 0x02b9;
            rs_Start["EE数控指令程序0"] = 0x03e5;
            rs_Start["EEPP程序号"] = 0x06a7;
            rs_Start["EEPP用户代码"] = 0x06a8;
            rs_Start["EEPP程序版本号"] = 0x06a9;
            rs_Start["EEPP指令版本号"] = 0x06aa;
            rs_Start["EE中断入口地址表"] = 0x06ab;
            rs_Start["EEPP功能用的两段数据总的累加和"] = 0x06b5;
            rs_Start["EE检验eeprom是否硬件故障"] = 0x06b6;
            rs_Start["EEPP程序读密码"] = 0x06b7;
            rs_Start["EEPP程序写密码"] = 0x06bb;
            rs_Start["EEM内部寄存器"] = 0x06bf;
            rs_Start["EE当前报警记录报警时刻记录"] = 0x06c8;
            rs_Start["EEPA当前参数冗余备份"] = 0x0708;
            rs_Start["EEPB当前参数冗余备份"] = 0x0788;
            // Starting at 0x0808, these motor-parameter blocks are spaced 0x5FE (1534) apart up to
            // 0x2000. The block at 0x2618 is 0x618 after 0x2000, and the one at 0x2C16 is 0x5FE
            // after that.
            rs_Start["EE2700电机性能有关的参数"] = 0x0808;
            rs_Start["EE2701电机性能有关的参数"] = 0x0e06;
            rs_Start["EE2702电机性能有关的参数"] = 0x1404;
            rs_Start["EE2703电机性能有关的参数"] = 0x1a02;
            rs_Start["EE2906电机性能有关的参数"] = 0x2000;
            rs_Start["EE2705电机性能有关的参数"] = 0x2618;
            rs_Start["EE数控指令程序1"] = 0x2c16;
            rs_Start["EE备用3"] = 0x2ed2;
            rs_Start["EEPD的当前参数"] = 0x36a2;
            rs_Start["EEPD的备份参数"] = 0x3722;
            rs_Start["EEPD的当前参数冗余备份"] = 0x37a2;
            // The max/min tables from 0x2C00 to 0x2F80 fall inside the span of EE数控指令程序1 (0x2C16)
            // and EE备用3 (0x2ED2). Because these numeric ranges overlap, the number alone does not
            // identify the entry.
            rs_Start["PA参数的最大最小值"] = 0x2c00;
            rs_Start["PB参数的最大最小值"] = 0x2d00;
            rs_Start["PC参数的最大最小值"] = 0x2e00;
            rs_Start["PD参数的最大最小值"] = 0x2e80;
            rs_Start["PJ参数的最大最小值"] = 0x2f80;
        }
    }
}
