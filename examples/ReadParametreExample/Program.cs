using System;
using WindowsFormsControlLibrary1;

namespace ReadParametreExample
{
    /// <summary>
    /// Reads the drive's PA parameters with ReadParametre, writes PA5 back unchanged and prints
    /// readStatus after each transfer. ReadParametre uses the last serial port other than
    /// COM1/COM2 (under stubs/drive/run, the stand-in drive).
    /// </summary>
    class Program
    {
        static void Main()
        {
            ReadParametre rp = new ReadParametre();
            rp.Address = 1;      // PA51
            rp.Start = 100;      // PA0
            rp.Register = 128;   // PA0-PA127

            ushort[] pa = new ushort[128];
            rp.ReadParamFull(ref pa);
            Console.WriteLine("读PA参数[Read PA]: " + (rp.readStatus == string.Empty ? "OK" : rp.readStatus));
            for (int i = 0; i < 10; i++)
                Console.WriteLine("PA" + i + " = " + pa[i]);

            rp.Start = 105;      // PA5
            rp.Register = 1;
            rp.WriteOneParam((short)pa[5]);
            Console.WriteLine("写PA5[Write PA5]: " + (rp.readStatus == string.Empty ? "OK" : rp.readStatus));
        }
    }
}
