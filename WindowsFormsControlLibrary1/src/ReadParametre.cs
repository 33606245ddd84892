/*
 * Reads and writes blocks of drive parameters over a Modbus serial link, and sends single command
 * values that some operations follow with status polling. Each public operation follows the same
 * path: SelectPort picks a port name, a fresh Modbus object opens it at 8 data bits, no parity and
 * one stop bit, the requests are sent, and the port is closed. The fields Address, Start,
 * Register, Portname and Baudrate must be set before a call, and Register means a word count in
 * the bulk methods but a command value in the Fc6 methods. Results come back through the ref
 * arrays, and problems are collected as text in readStatus. The EEPROM and command methods call
 * CheckEEPR before and after each block to wait on status bits, and they call Warnning to fetch an
 * alarm number when one bit says so.
 */
using System;



namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// Keeps no connection between calls: each public method opens and closes its own Modbus
    /// instance. Only the port name and readStatus are changed by the methods themselves.
    /// </summary>
    public class ReadParametre
    {
        /// <summary>
        /// Device address put into every request. It defaults to 1.
        /// </summary>
        private Byte address = 0x01;
        /// <summary>
        /// First register address of a transfer. Block k is sent at start + k, cast to ushort, so
        /// addresses past 65535 wrap around to 0.
        /// </summary>
        private ushort start = 0x00;
        /// <summary>
        /// Number of words for the block methods. In the single-value methods it is the count
        /// passed to the Modbus call. In the Fc6 methods it is the value sent, and register - 1
        /// also indexes the label table.
        /// </summary>
        private ushort register = 0x00;
        /// <summary>
        /// Public status text shared by all operations. Some methods clear it first, others only
        /// append, so text from an earlier call can remain in front of new messages.
        /// </summary>
        public string readStatus = string.Empty;
        /// <summary>
        /// Set only by SelectPort, or directly through Portname. Every public method calls
        /// SelectPort before it uses this field.
        /// </summary>
        private string portname = string.Empty;
        /// <summary>
        /// Passed to mb.Open unchanged. It defaults to 9600.
        /// </summary>
        private int baudrate = 9600;

        public Byte Address
        {
            get { return address; }
            set { address = value; }

        }
        public ushort Start
        {
            get { return start; }
            set { start = value; }

        }
        public ushort Register
        {
            get { return register; }
            set { register = value; }

        }
        /// <summary>
        /// Read-only view of readStatus. Callers can also reach the public field directly.
        /// </summary>
        public string ReadStatus
        {
            get { return readStatus; }
        }
        public string Portname
        {
            get { return portname; }
            set { portname = value; }
        }

        public int Baudrate
        {
            get { return baudrate; }
            set { baudrate = value; }
        }

        /// <summary>
        /// Walks the names returned by SerialPort.GetPortNames and keeps the last one that is
        /// neither COM1 nor COM2. For example, [COM1, COM3, COM5] yields COM5. If no name
        /// qualifies, portname is left unchanged, so a name chosen earlier survives.
        /// </summary>
        public void SelectPort()
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string str in ports)
            {
                // Exact, case-sensitive comparison, so only these two spellings are skipped.
                if (str != "COM1" && str != "COM2")
                {
                    portname = str;
                }
            }
        }

        /// <summary>
        /// Reads register words as unsigned values into values, 22 words per request, through
        /// SendFc3WithUshort. Each block is written at its own offset, so values must hold at least
        /// register elements. readStatus is not cleared here, so errors are appended to whatever
        /// was already in it.
        /// </summary>
        public void ReadParamFull(ref ushort[] values)
        {
            Modbus mb = new Modbus();


            // Array offset and address offset of the block being sent. It doubles as the first
            // number in error messages.
            int currentaddress = 0;

            // Number of full 22-word blocks. For example, register = 50 gives div = 2.
            int div = register / 22;

            // Index where the short tail block begins. With register = 50, num_22 = 44: blocks
            // start at 0 and 22, and the tail of 6 words starts at 44. With register = 44 the loop
            // stops at 43, so no tail is sent. With register = 10, num_22 = 0 and the only request
            // is a tail of 10.
            int num_22 = div * 22;

            // The port must be chosen before the empty-name check below, which stops the call
            // without touching the link.
            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            // The loop visits every index but acts only at block boundaries. With register = 0
            // nothing is sent and the port is simply opened and closed.
            for (int i = 0; i < register; i++)
            {
                // Matches the start of each full block. The tail start num_22 is excluded because
                // it goes to the branch below.
                if ((i % 22) == 0 && i != (num_22))
                {
                    string err = string.Empty;

                    currentaddress = i;

                    // The first try for this block. A failure leads to up to four more tries, so
                    // each block gets at most five attempts.
                    if (!mb.SendFc3WithUshort(address, (ushort)(start + i), 22, ref values, currentaddress))
                    {
                        err = string.Empty;

                        // Stops at the first success and clears err. Otherwise err ends holding
                        // the message from the last failure.
                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendFc3WithUshort(address, (ushort)(start + i), 22, ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                // The range shown is currentaddress to currentaddress + 21,
                                // followed by the Modbus status text and a newline.
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        // Failed blocks add their messages here, but the loop goes on to the next
                        // block rather than aborting.
                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }
                else if (i == (num_22))
                {
                    // Runs once, for the trailing partial block.
                    string err = string.Empty;

                    currentaddress = i;

                    // The tail count is register % 22. With register = 50 that is 6 words starting
                    // at offset 44.
                    if (!mb.SendFc3WithUshort(address, (ushort)(start + i), (ushort)(register % 22), ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            // Here i equals num_22, so register - i equals register % 22 and the
                            // retry sends the same count as the first try.
                            if (mb.SendFc3WithUshort(address, (ushort)(start + i), (ushort)(register - i), ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }

                            // The first failed retry stores a wiring and address hint. Each later
                            // failure replaces it with the range text plus the Modbus status.
                            if (err.Equals(string.Empty))
                                err = "请检查通讯线是否完好,驱动器和PC是否连接,软件的驱动器地址对应驱动器PA51号,波特率对应PA52号是否一致";

                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n";
                            }


                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                    // Nothing is left after the tail, so the loop ends here.
                    break;
                }
            }

            // The port is closed on every path that opened it. A close failure adds the Modbus
            // status text.
            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }
        }

        /// <summary>
        /// Same block scheme as ReadParamFull, but it reads signed values through SendFc3 and
        /// clears readStatus first, so the text reflects only this call.
        /// </summary>
        public void ReadParam(ref short[] values)
        {
            readStatus = string.Empty;

            Modbus mb = new Modbus();


            int currentaddress = 0;

            int div = register / 22;

            int num_22 = div * 22;

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            for (int i = 0; i < register; i++)
            {
                if ((i % 22) == 0 && i != (num_22))
                {
                    string err = string.Empty;

                    currentaddress = i;

                    // Fills values from offset currentaddress with 22 words read at start + i.
                    if (!mb.SendFc3(address, (ushort)(start + i), 22, ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendFc3(address, (ushort)(start + i), 22, ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }

                // A plain if rather than else-if. The two conditions can never both hold, since
                // the first excludes i == num_22, so the behavior is the same.
                if (i == (num_22))
                {
                    string err = string.Empty;

                    currentaddress = i;

                    // Tail read of register % 22 words. For example, register = 30 gives num_22 =
                    // 22, and this sends 8 words at start + 22.
                    if (!mb.SendFc3(address, (ushort)(start + i), (ushort)(register % 22), ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendFc3(address, (ushort)(start + i), (ushort)(register - i), ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                    // Ends the loop after the tail, skipping the remaining indices.
                    break;
                }
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }
        }

        /// <summary>
        /// Writes register values from pa in blocks of 20 with SendFc16, block k taken from pa at
        /// offset k. readStatus is appended to, not cleared.
        /// </summary>
        public void WriteParam(short[] pa)
        {


            Modbus mb = new Modbus();

            int currentaddress = 0;

            // Number of full 20-word blocks. For register = 45, div = 2 and num_20 = 40: full
            // blocks go at 0 and 20, and a tail of 5 goes at 40.
            int div = register / 20;

            int num_20 = div * 20;

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            for (int i = 0; i < register; i++)
            {
                if ((i % 20) == 0 && i != (num_20))
                {
                    string err = string.Empty;

                    currentaddress = i;

                    // Writes 20 words from pa starting at index currentaddress to registers start
                    // + i onward.
                    if (!mb.SendFc16(address, (ushort)(start + i), 20, pa, currentaddress))
                    {
                        err = string.Empty;


                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendFc16(address, (ushort)(start + i), 20, pa, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                // The range covers the 20 addresses currentaddress to
                                // currentaddress + 19.
                                err = currentaddress.ToString() + "~" + (currentaddress + 19).ToString() + "号参数写入错误";

                                // The Modbus status text goes first here, then a newline, then the
                                // range, which is the reverse of the read methods.
                                err = mb.modbusStatus + "\n" + err;
                            }
                        }

                        // Appended whether or not a retry succeeded. After a success err is empty,
                        // so nothing visible is added.
                        readStatus = readStatus + err;
                    }
                }


                // There is no break after the tail, so the loop runs through the remaining indices
                // without sending anything.
                if (i == (num_20))
                {

                    string err = string.Empty;

                    currentaddress = i;

                    // Tail write of register % 20 words. For register = 45 that is 5 words from
                    // pa[40] to registers start + 40 onward.
                    if (!mb.SendFc16(address, (ushort)(start + i), (ushort)(register % 20), pa, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendFc16(address, (ushort)(start + i), (ushort)(register % 20), pa, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                // The last index is currentaddress + register % 20 - 1. For
                                // register = 45 that gives 40 + 5 - 1 = 44.
                                err = currentaddress.ToString() + "~" + (currentaddress + (ushort)(register % 20) - 1).ToString() + "号参数写入错误";

                                err = mb.modbusStatus + "\n" + err;
                            }
                        }

                        readStatus = readStatus + err;
                    }


                }
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Reads register words in one SendFc3 request starting at start, into Parametre at offset
        /// 0. It makes up to three attempts in total.
        /// </summary>
        public void ReadOneParam(ref short[] Parametre)
        {
            // Concatenating null with a string gives just the string, so the appends below behave
            // as if readStatus started empty.
            readStatus = null;

            Modbus mb = new Modbus();

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            string err = string.Empty;

            // Parametre must be large enough for register words, since the read fills it from
            // index 0.
            if (!mb.SendFc3(address, start, register, ref Parametre, 0))
            {

                for (int i = 0; i < 2; i++)
                {
                    if (mb.SendFc3(address, start, register, ref Parametre, 0))
                    {
                        err = string.Empty;
                        break;
                    }
                    else
                    {
                        // The message embeds the register count rather than the address.
                        err = register.ToString() + "号参数写入不成功";


                    }
                }

                readStatus = readStatus + err;
            }
            else
            {
                // On first-try success the status is cleared outright.
                readStatus = string.Empty;
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Writes Param with one SendFc16 request at address start. It makes up to three attempts
        /// and records only a final failure.
        /// </summary>
        public void WriteOneParam(short Param)
        {
            // The buffer carries Param followed by a zero word. With register = 1 only Param is
            // sent, and with register = 2 both words are.
            short[] Parametre = new short[2];

            Parametre[0] = Param;
            Parametre[1] = 0;

            Modbus mb = new Modbus();

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            string err = string.Empty;

            // Count register is taken from Parametre at offset 0, so register must not exceed 2
            // here.
            if (!mb.SendFc16(address, start, register, Parametre, 0))
            {

                for (int i = 0; i < 2; i++)
                {
                    if (mb.SendFc16(address, start, register, Parametre, 0))
                    {
                        err = string.Empty;
                        break;
                    }
                    else
                    {
                        err = register.ToString() + "号参数写入不成功";


                    }
                }

                readStatus = readStatus + err;
            }
            else
            {
                readStatus = string.Empty;
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Reads register words in 22-word blocks through SendEER, with status handling around each
        /// block. For every block a first pass waits up to 10 s for bit 0 of the CheckEEPR status
        /// to clear and then reads into a local array. A second pass waits up to 20 s, offers to
        /// stop on an alarm, and reads the same addresses into values at the block's offset.
        /// </summary>
        public void ReadEEPRom(ref short[] values)
        {

            Modbus mb = new Modbus();


            int currentaddress = 0;

            int div = register / 22;

            int num_22 = div * 22;

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            for (int i = 0; i < register; i++)
            {
                if ((i % 22) == 0 && i != (num_22))
                {

                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    // The wait measures the time elapsed since it began. The loop also ends as
                    // soon as CheckEEPR leaves err unset,
                    // including when every status read fails.
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        // CheckEEPR sets err to "err" while bit 0 of the status word is set, and
                        // to empty when it is clear.
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    // Still set after 10 s: the user is shown a drive-error box, the port is
                    // closed and the call ends with that text in readStatus, which replaces
                    // earlier messages.
                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }

                        return;
                    }

                    // Destination for the first-pass read. It is a new local array, so values is
                    // not changed by this read.
                    short[] arr = new short[22];

                    if (!mb.SendEER(address, (ushort)(start + i), 22, ref arr, 0))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendEER(address, (ushort)(start + i), 22, ref arr, 0))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }
                else if (i == (num_22))
                {

                    // The first pass for the tail block uses the same 10 s status wait.
                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);

                        if (err != "err")
                            break;
                    }


                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);
                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    // Sized to the tail length register % 22, which matches the count requested
                    // below.
                    short[] arr = new short[register % 22];

                    if (!mb.SendEER(address, (ushort)(start + i), (ushort)(register % 22), ref arr, 0))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendEER(address, (ushort)(start + i), (ushort)(register - i), ref arr, 0))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }

                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                }

                // The second pass for a full block. It repeats the status wait with a 20 s limit,
                // then handles alarms before the read into values.
                if ((i % 22) == 0 && i != (num_22))
                {

                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    // err1 is "err" when bit 1 of the last status word read was clear. Only then
                    // is the alarm number fetched.
                    if (err1 == "err")
                    {
                        short v = 0;
                        // v starts at 0 and keeps that value if every alarm read fails, which
                        // skips the dialog.
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            // Answering No stops the operation with the alarm text as the whole
                            // readStatus and closes the port. Yes carries on with the read.
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }
                    // currentaddress is set just before this pass's read, so values receives the
                    // block at the same offset as its address offset.
                    currentaddress = i;

                    // Reads 22 words at start + i into values beginning at index i.
                    if (!mb.SendEER(address, (ushort)(start + i), 22, ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendEER(address, (ushort)(start + i), 22, ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }
                else if (i == (num_22))
                {


                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;

                    // This wait lasts up to 20 seconds. It repeats only while CheckEEPR keeps reporting
                    // the fault bit, and it stops as soon as a check reads the bit clear or the
                    // reads fail.
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }
                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    if (err1 == "err")
                    {
                        short v = 0;
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }

                    currentaddress = i;

                    // Tail read into values at offset num_22, of register % 22 words.
                    if (!mb.SendEER(address, (ushort)(start + i), (ushort)(register % 22), ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendEER(address, (ushort)(start + i), (ushort)(register - i), ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }

                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                    // Stops the loop after the tail has gone through both passes.
                    break;
                }
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }
        }

        /// <summary>
        /// Follows the same steps as ReadEEPRom, block for block, including both status passes and
        /// the alarm prompt. Nothing in this body reports progress.
        /// </summary>
        public void ReadEEPRomwithProgress(ref short[] values)
        {
            Modbus mb = new Modbus();


            int currentaddress = 0;

            int div = register / 22;

            int num_22 = div * 22;

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            for (int i = 0; i < register; i++)
            {
                if ((i) % 22 == 0 && i != (num_22))
                {



                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }

                        return;
                    }

                    short[] arr = new short[22];

                    if (!mb.SendEER(address, (ushort)(start + i), 22, ref arr, 0))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendEER(address, (ushort)(start + i), 22, ref arr, 0))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }
                else if ((i) == (num_22))
                {

                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);

                        if (err != "err")
                            break;
                    }


                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);
                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    // Tail-length local buffer for the first pass. For register = 30 it holds 8
                    // words.
                    short[] arr = new short[register % 22];

                    if (!mb.SendEER(address, (ushort)(start + i), (ushort)(register % 22), ref arr, 0))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendEER(address, (ushort)(start + i), (ushort)(register - i), ref arr, 0))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }

                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                }

                if ((i) % 22 == 0 && i != (num_22))
                {

                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    if (err1 == "err")
                    {
                        short v = 0;
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }
                    currentaddress = i;

                    if (!mb.SendEER(address, (ushort)(start + i), 22, ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendEER(address, (ushort)(start + i), 22, ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 21).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }
                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;

                    }
                }
                else if ((i) == (num_22))
                {


                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;

                    // This wait lasts up to 20 seconds. It repeats only while the fault bit keeps
                    // reading as set.
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }
                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    if (err1 == "err")
                    {
                        short v = 0;
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }

                    currentaddress = i;

                    // Second-pass tail read into values at index num_22.
                    if (!mb.SendEER(address, (ushort)(start + i), (ushort)(register % 22), ref values, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendEER(address, (ushort)(start + i), (ushort)(register - i), ref values, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 16).ToString() + "号参数读取错误";

                                err = err + "   " + mb.modbusStatus + "\n"; ;
                            }

                        }

                        if (!err.Equals(string.Empty))
                            readStatus = readStatus + err;
                    }

                    break;
                }
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }
        }

        /// <summary>
        /// Writes register words from pa in 20-word blocks through SendEEW. Around each block it
        /// waits up to 10 s for status bit 0 to clear before the write, then up to 20 s after it,
        /// followed by the alarm prompt. Any wait that ends with the bit still set shows an error
        /// box and ends the call.
        /// </summary>
        public void WriteEEParam(short[] pa)
        {


            Modbus mb = new Modbus();

            int currentaddress = 0;

            int div = register / 20;

            int num_20 = div * 20;

            this.SelectPort();

            // Only a null name stops here. An empty name goes on to mb.Open, and a failure there
            // is reported with the Modbus status.
            if (portname == null)
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            for (int i = 0; i < register; i++)
            {
                if (i % 20 == 0 && i != (num_20))
                {


                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    // Pre-write wait: up to 10 s for CheckEEPR to report bit 0 clear.
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }

                        return;
                    }

                    currentaddress = i;

                    // Writes pa[currentaddress .. currentaddress + 19] to addresses start + i
                    // onward. Up to four retries follow a failure.
                    if (!mb.SendEEW(address, (ushort)(start + i), 20, pa, currentaddress))
                    {
                        err = string.Empty;


                        for (int j = 0; j < 4; j++)
                        {
                            if (mb.SendEEW(address, (ushort)(start + i), 20, pa, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + 19).ToString() + "号参数写入错误";

                                err = mb.modbusStatus + "\n" + err;
                            }
                        }

                        // A write error is recorded, but the post-write wait and the next block
                        // still run.
                        readStatus = readStatus + err;
                    }

                    // The timer and flags are reset so the post-write wait gets its own 20 s from
                    // this point.
                    t0 = System.DateTime.Now;
                    err = string.Empty;
                    err1 = string.Empty;
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    // After the write, a clear bit 1 triggers the alarm lookup and the
                    // continue-or-stop prompt.
                    if (err1 == "err")
                    {
                        short v = 0;
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }
                }


                // The tail block gets the same wait, write, wait and alarm steps, with a count of
                // register % 20. For register = 45 that is 5 words at offset 40.
                if (i == (num_20))
                {
                    System.DateTime t0 = System.DateTime.Now;
                    string err = string.Empty;
                    string err1 = string.Empty;
                    while ((10) > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }

                        return;
                    }

                    currentaddress = i;

                    // Retries repeat the same tail count, register % 20.
                    if (!mb.SendEEW(address, (ushort)(start + i), (ushort)(register % 20), pa, currentaddress))
                    {
                        err = string.Empty;

                        for (int j = 0; j < 4; j++)
                        {

                            if (mb.SendEEW(address, (ushort)(start + i), (ushort)(register % 20), pa, currentaddress))
                            {
                                err = string.Empty;
                                break;
                            }
                            else
                            {
                                err = currentaddress.ToString() + "~" + (currentaddress + (ushort)(register % 20) - 1).ToString() + "号参数写入错误";

                                err = mb.modbusStatus + "\n" + err;
                            }
                        }

                        readStatus = readStatus + err;
                    }

                    t0 = System.DateTime.Now;
                    err = string.Empty;
                    err1 = string.Empty;
                    while (20 > (System.DateTime.Now - t0).TotalSeconds)
                    {
                        this.CheckEEPR(mb, ref err, ref err1);
                        if (err != "err")
                        {
                            break;
                        }
                    }

                    if (err == "err")
                    {
                        System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);

                        readStatus = "驱动器出错";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }

                    if (err1 == "err")
                    {
                        short v = 0;
                        this.Warnning(mb, ref v);

                        if (v != 0)
                        {

                            System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                            {

                                readStatus = v.ToString() + "号报警发生";

                                if (!mb.Close())
                                {
                                    readStatus = readStatus + mb.modbusStatus;
                                }
                                return;
                            }
                        }

                    }
                }
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }
        }

        /// <summary>
        /// Sends register to address start with SendFc6WithoutBusy and retries twice after a first
        /// failure. Only a failure of all three tries adds a message.
        /// </summary>
        public void InernalMesWithoutBusy()
        {
            Modbus mb = new Modbus();

            // Labels for command values 1 to 5, picked by register - 1. They are read only on the
            // failure path, where register values outside 1..5 throw IndexOutOfRangeException.
            string[] st = new string[5];

            st[0] = "EE-Set";
            st[1] = "EE-rd";
            st[2] = "EE-bA";
            st[3] = "EE-rS";
            st[4] = "EE-dEF";

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            string err = string.Empty;

            // Here start acts as the target address and register as the value to send.
            if (!mb.SendFc6WithoutBusy(address, start, register))
            {
                for (int i = 0; i < 2; i++)
                {
                    if (mb.SendFc6WithoutBusy(address, start, register))
                    {
                        err = string.Empty;
                        break;
                    }
                    else
                    {
                        // With register = 3, the message uses st[2].
                        err = st[register - 1] + "执行无效";

                    }
                }

                readStatus = readStatus + err;
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Sends the command, then keeps resending it as long as the drive's reply sets busy, for up
        /// to 10 seconds and until a send fails.
        /// </summary>
        public void InernalMeswithBusy()
        {

            Modbus mb = new Modbus();

            string[] st = new string[5];

            st[0] = "EE-Set";
            st[1] = "EE-rd";
            st[2] = "EE-bA";
            st[3] = "EE-rS";
            st[4] = "EE-dEF";


            // Filled by each SendFc6WithBusy call from the drive's reply. It controls the resend
            // loops below.
            bool busy = false;

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            string err = string.Empty;
            // Taken before the first send, so time spent on failed tries counts toward the 10 s
            // busy limit.
            System.DateTime t0 = System.DateTime.Now;

            // On a failed first send, up to two retries follow. Once one succeeds, the busy loop
            // runs and the outer loop ends.
            if (!mb.SendFc6WithBusy(address, start, register, ref busy))
            {
                for (int i = 0; i < 2; i++)
                {
                    if (mb.SendFc6WithBusy(address, start, register, ref busy))
                    {
                        // The busy loop ends when a reply clears busy, a send fails or 10 seconds
                        // pass; a drive still busy then is reported.
                        while (busy && 10 > (System.DateTime.Now - t0).TotalSeconds && mb.SendFc6WithBusy(address, start, register, ref busy))
                        {
                        }
                        // A drive still busy when the loop ends gets the failure message for this
                        // command. Otherwise err is cleared.
                        err = busy ? st[register - 1] + "执行无效" : string.Empty;

                        break;
                    }
                    else
                    {
                        err = st[register - 1] + "执行无效";

                    }
                }

                readStatus = readStatus + err;
            }
            else
            {
                // First send succeeded: resends while the reply keeps busy set, stopping on a
                // failed send or when 10 s have passed since t0.
                while (busy && 10 > (System.DateTime.Now - t0).TotalSeconds && mb.SendFc6WithBusy(address, start, register, ref busy))
                {
                }
                // Only a command still busy at the end adds text. A failed send that cleared busy
                // adds nothing here.
                if (busy)
                    readStatus = readStatus + st[register - 1] + "执行无效";
            }

            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Runs one command with status checks on both sides. It waits up to 10 s for status bit 0
        /// to clear and handles any alarm, then sends register to start with SendFc6EEPRom, making
        /// up to four attempts. Afterwards it repeats the same wait and alarm check.
        /// </summary>
        public void InernalMesBusy()
        {
            Modbus mb = new Modbus();

            string[] st = new string[5];

            st[0] = "EE-Set";
            st[1] = "EE-rd";
            st[2] = "EE-bA";
            st[3] = "EE-rS";
            st[4] = "EE-dEF";

            this.SelectPort();

            if (portname.Equals(string.Empty))
            {
                readStatus = "通讯端口出错";
                return;
            }
            else if (!mb.Open(portname, baudrate, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One))
            {
                readStatus = readStatus + mb.modbusStatus;
                return;
            }

            System.DateTime t0 = System.DateTime.Now;
            string err = string.Empty;
            string err1 = string.Empty;

            // Pre-command wait. It stops early on a clear bit 0, or when CheckEEPR cannot read the
            // status and leaves err empty.
            while (10 > (System.DateTime.Now - t0).TotalSeconds)
            {
                this.CheckEEPR(mb, ref err, ref err1);
                if (err != "err")
                {
                    break;
                }
            }

            if (err == "err")
            {
                System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);
                readStatus = "驱动器出错";

                if (!mb.Close())
                {
                    readStatus = readStatus + mb.modbusStatus;
                }

                return;
            }


            if (err1 == "err")
            {
                short v = 0;
                this.Warnning(mb, ref v);

                if (v != 0)
                {

                    System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {

                        readStatus = v.ToString() + "号报警发生";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }
                }

            }


            // Cleared only after the pre-checks pass, so a clean run ends with an empty status
            // unless closing the port fails.
            readStatus = string.Empty;

            if (!mb.SendFc6EEPRom(address, start, register))
            {
                // The third retry's failure shows a communication-error box, closes the port and
                // returns, so the status wait after the command is skipped.
                for (int i = 0; i < 3; i++)
                {
                    if (mb.SendFc6EEPRom(address, start, register))
                    {
                        break;
                    }
                    else if (i == 2)
                    {
                        System.Windows.Forms.MessageBox.Show("通讯发生错误，请检查连接", "通讯错误", System.Windows.Forms.MessageBoxButtons.OK);
                        readStatus = "通讯发生错误，请检查连接";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }

                        return;
                    }

                }

            }

            // Fresh timer and flags for the post-command wait, so the pre-command result cannot
            // carry over.
            t0 = System.DateTime.Now;
            err = string.Empty;
            err1 = string.Empty;

            while (10 > (System.DateTime.Now - t0).TotalSeconds)
            {
                this.CheckEEPR(mb, ref err, ref err1);
                if (err != "err")
                {
                    break;
                }
            }

            if (err == "err")
            {
                System.Windows.Forms.MessageBox.Show("驱动器出错", "Warnning", System.Windows.Forms.MessageBoxButtons.OK);
                readStatus = "驱动器出错";

                if (!mb.Close())
                {
                    readStatus = readStatus + mb.modbusStatus;
                }
                return;
            }

            // A clear bit 1 after the command leads to the same alarm lookup and Yes/No prompt as
            // before it.
            if (err1 == "err")
            {
                short v = 0;
                this.Warnning(mb, ref v);

                if (v != 0)
                {

                    System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(v.ToString() + "号报警发生,是否继续", "warnning", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {

                        readStatus = v.ToString() + "号报警发生";

                        if (!mb.Close())
                        {
                            readStatus = readStatus + mb.modbusStatus;
                        }
                        return;
                    }
                }

            }

            // Reached after success or after the user chose to continue past an alarm.
            if (!mb.Close())
            {
                readStatus = readStatus + mb.modbusStatus;
            }

        }

        /// <summary>
        /// Reads one status word and maps two of its bits onto the caller's flags. If all four read
        /// attempts fail, err and err1 keep whatever the caller passed in.
        /// </summary>
        private void CheckEEPR(Modbus mb, ref string err, ref string err1)
        {

            // The status is read from register 2700 of the device at address.
            ushort index = 2700;

            short[] arr = new short[1];

            // Up to four read attempts. The loop stops at the first success.
            for (int i = 0; i < 4; i++)
            {
                if (mb.SendFc3(address, index, 1, ref arr, 0))
                {

                    short v = arr[0];

                    // bit0 is 1 or 0, and bit1 is 2 or 0. For example, v = 3 gives bit0 = 1 and
                    // bit1 = 2, so err = "err" and err1 is empty.
                    short bit0 = (short)(v & 0x01);

                    short bit1 = (short)(v & 0x02);

                    if (bit0 == 0)
                    {
                        err = string.Empty;
                    }
                    else
                    {
                        err = "err";
                    }

                    // The test is inverted compared with bit 0: a clear bit 1 sets err1 to "err".
                    // For example, v = 1 yields err = "err" and err1 = "err".
                    if (bit1 == 0)
                    {
                        err1 = "err";
                    }
                    else
                    {
                        err1 = string.Empty;
                    }

                    break;
                }
            }

        }

        /// <summary>
        /// 当驱动器进入报警状态时调用,返回报警号
        /// </summary>
        /// <param name="mb">Modbus类的对象</param>
        /// <param name="v">返回错误号</param>
        private void Warnning(Modbus mb, ref short v)
        {
            // Makes up to four tries. On success v is built from arr[3] and arr[4], and if every
            // try fails v keeps the caller's value.
            for (int i = 0; i < 4; i++)
            {
                ushort index = 0x13;

                // Reads one register at 0x13 into a seven-element buffer. The alarm number is then
                // assembled from indices 3 and 4 of that buffer.
                short[] arr = new short[7];

                if (mb.SendFc3(address, index, 1, ref arr, 0))
                {


                    v = arr[3];

                    // The value is cast back to short after shifting, so only the low 16 bits
                    // remain.
                    v = (short)(v << 8);

                    // For example, arr[3] = 1 and arr[4] = 2 give (1 << 8) + 2 = 258.
                    v = (short)(v + arr[4]);

                    break;
                }
            }

        }

        /// <summary>
        /// The body is empty, so calling it has no effect.
        /// </summary>
        public void LoadProgress()
        {

        }

    }
}
