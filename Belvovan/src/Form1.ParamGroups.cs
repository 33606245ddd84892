/*
 * Declares six structs nested in Form1, all with the same layout: a canRead byte and a canWrite
 * byte, set together through a two-argument constructor. They hold no behavior and differ only in
 * type, so a PA value cannot be passed where a PB is expected.
 */
using System.Windows.Forms;

namespace Belvovan
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public struct PA
        {
            public byte canRead;
            public byte canWrite;
            /// <summary>
            /// The first argument becomes canRead and the second canWrite, and every struct below
            /// uses the same argument order.
            /// </summary>
            public PA(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
        public struct PB
        {
            public byte canRead;
            public byte canWrite;
            public PB(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
        public struct PJ
        {
            public byte canRead;
            public byte canWrite;
            public PJ(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
        public struct PC
        {
            public byte canRead;
            public byte canWrite;
            public PC(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
        public struct PD
        {
            public byte canRead;
            public byte canWrite;
            public PD(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
        public struct DR
        {
            public byte canRead;
            public byte canWrite;
            public DR(byte i, byte j)
            {
                canRead = i;
                canWrite = j;
            }
        }
    }
}
