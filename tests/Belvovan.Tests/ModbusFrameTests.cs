/*
 * Checks the request frames Modbus.BuildMessage produces: the slave address, the function code,
 * the big-endian register address looked up from the start name, then the word count or the packed
 * data, and a CRC. The CRC is checked against a separate bit-by-bit CRC-16/Modbus, with the low
 * byte sent first.
 */
using System;
using System.Linq;
using Transmition;
using Xunit;

// The tests share one serial port (the stand-in drive) and the WinForms message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belvovan.Tests
{
    /// <summary>
    /// Frames that Transmition.Modbus builds: register names resolved through start, and the CRC.
    /// </summary>
    public class ModbusFrameTests
    {
        /// <summary>
        /// Register is the word count. When no values are given, a zeroed array of that length is
        /// passed, so read frames get a buffer of matching size.
        /// </summary>
        static byte[] Frame(string start, string type, ushort register, short[] values = null)
        {
            var modbus = new Modbus();
            modbus.Address = 1;
            modbus.Register = register;
            modbus.start = start;
            return modbus.BuildMessage(values ?? new short[register], type, 0);
        }

        /// <summary>
        /// Bytes 0 and 1 are the slave address and the function code, so the register address is
        /// big-endian in bytes 2 and 3. For example, 0x00 and 0x64 give 100.
        /// </summary>
        static int Address(byte[] frame) => frame[2] << 8 | frame[3];

        /// <summary>CRC-16/Modbus computed bit by bit, independent of Check.</summary>
        static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        [Fact]
        public void Read_frame_of_22_words_of_pa0_carries_address_count_and_crc()
        {
            byte[] frame = Frame("pa0", "r", 22);
            // The read type gives function 0x03, pa0 resolves to 0x0064 (100), and a count of 22
            // is 0x0016.
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x64, 0x00, 0x16 }, frame.Take(6));
            Assert.Equal(8, frame.Length);
            ushort crc = Crc(frame, 6);
            // The CRC travels low byte first, so frame[6] is its low byte.
            Assert.Equal((byte)crc, frame[6]);
            Assert.Equal((byte)(crc >> 8), frame[7]);
        }

        [Fact]
        public void Write_frame_packs_words_big_endian_after_the_byte_count()
        {
            byte[] frame = Frame("pb5", "w", 2, new short[] { 0x1234, -2 });
            // The write type gives function 0x10. The byte count 4 is two words of two bytes, and
            // -2 packs as its two's complement 0xFF 0xFE.
            Assert.Equal(new byte[] { 0x01, 0x10, 0x00, 233, 0x00, 0x02, 0x04, 0x12, 0x34, 0xFF, 0xFE }, frame.Take(11));
            ushort crc = Crc(frame, 11);
            Assert.Equal((byte)crc, frame[11]);
            Assert.Equal((byte)(crc >> 8), frame[12]);
        }

        [Theory]
        [InlineData("pa0", 100)]
        [InlineData("pc0", 1000)]
        [InlineData("pd29", 1079)]
        [InlineData("pj0", 2000)]
        [InlineData("pp360", 3360)]
        [InlineData("EEPP程序读密码", 0x06b7)]
        public void Start_names_resolve_to_register_addresses(string name, int address)
        {
            Assert.Equal(address, Address(Frame(name, "r", 1)));
        }

        [Fact]
        public void Motor_table_entry_is_its_table_base_plus_the_index()
        {
            // The table's bare name resolves to its base address, and the "-3" suffix must land
            // three registers past it.
            int table = Address(Frame("EE2700电机性能有关的参数", "r", 1));
            Assert.Equal(table + 3, Address(Frame("EE2700-3", "r", 1)));
        }
    }
}
