/*
 * Reads a version number from the connected device and decides whether a named feature is
 * available with it. judge_version opens the transmit object, reads one register and closes it. It
 * then applies a per-feature minimum and a last-digit rule, and also stores the raw value in the
 * transmit object's Ver.
 */
using System.Windows;
using System.Windows.Forms;
using Transmition;
using PP_Program;

namespace Belvovan
{
    class judge
    {
        /// <summary>
        /// Returns -1 if opening or the read fails, 1 if the value qualifies for temp, and 0 if it
        /// does not. An unrecognised temp also returns -1, but Ver is still updated.
        /// </summary>
        public int judge_version(string temp, ref I_Transmit modbus)
        {
            int result = -1;
            short[] v_read = new short[1];
            // Requests one register starting at "pa2" before opening; the reply is read from
            // v_read[0].
            modbus.Register = 1;
            modbus.start = "pa2";
            if (modbus.Open())
            {
                if (!modbus.Transmit_Function(modbus.BuildMessage(new short[0], "r", 0), ref v_read, 0, true))
                {
                    modbus.Close();
                    return result;
                }
                modbus.Close();
            }
            else
            {
                modbus.Close();
                return result;
            }

            // Each case first needs the value at or above its minimum, then tests the last decimal
            // digit. For "pd", 3803 gives 1, 3801 gives 0 and 3790 gives 0.
            switch (temp)
            { 
                case "pd":
                    if (v_read[0] < 3800)
                        result = 0;
                    else
                    {
                        int a = v_read[0] % 10;
                        if (a == 0 || a == 3)
                            result = 1;
                        else
                            result = 0;
                    }
                    break;
                case "pp":
                    if (v_read[0] < 2130)
                        result = 0;
                    else
                    {
                        int a = v_read[0] % 10;
                        if (a == 0 || a == 1)
                            result = 1;
                        else
                            result = 0;
                    }
                    break;
                case "ee":
                    if (v_read[0] < 3610)
                        result = 0;
                    else
                    {
                        int a = v_read[0] % 10;
                        if (a == 0)
                            result = 1;
                        else
                            result = 0;
                    }
                    break;
                // Here and in the next case the digit rule is reversed: any last digit except 2
                // qualifies, so 3625 gives 1.
                case "示波器":
                    if (v_read[0] < 3620)
                        result = 0;
                    else
                    {
                        int a = v_read[0] % 10;
                        if (a == 2)
                            result = 0;
                        else
                            result = 1;
                    }
                    break;
                case "最大最小值":
                    if (v_read[0] < 8300)
                        result = 0;
                    else
                    {
                        int a = v_read[0] % 10;
                        if (a == 2)
                            result = 0;
                        else
                            result = 1;
                    }
                    break;
                case "EC":
                    // Dividing by 10 makes the minimum 9350, so 9349 gives 0 and 9353 gives 1.
                    if (v_read[0] / 10 < 935)
                        result = 0;
                    else
                    {
                        if(v_read[0]%10==0 || v_read[0]%10==3)
                            result=1;
                        else
                            result = 0;
                    }
                    break;
                default:
                    break;
            }

            modbus.Ver = v_read[0];
            return result;
        }
    }
}
