/*
 * Exercises Transmition.Modbus against the drive. Each test sets start to a register name before
 * every call to readparam, writeparam, ee_read, ee_write or EEoperation. Each call returns a bool,
 * and ModBusStatus is passed as the assertion message so a failure shows the link's status text.
 * start is set again before each call, even when its value does not change. Tests that change
 * drive values write the originals back before their final assertions, so a failure still leaves
 * the drive as the other tests expect it.
 */
using System.IO.Ports;
using System.Linq;
using Transmition;
using Xunit;

namespace Belvovan.Tests
{
    /// <summary>
    /// Transmition.Modbus against the stand-in drive (run under stubs/drive/run): batched
    /// parameter transfers, EE transfers and EE operations, the single read judge.cs makes, a
    /// drive that does not answer, and the link's parity and stop bits.
    /// </summary>
    [Collection("drive")]
    public class DriveTransportTests
    {
        [Fact]
        public void PA_group_written_in_batches_reads_back_the_same_words()
        {
            var modbus = new Modbus();
            short[] original = new short[128];
            modbus.start = "pa0";
            Assert.True(modbus.readparam(ref original), modbus.ModBusStatus);
            // PA2 (version), PA51 (address) and PA52 (baud code) keep their values
            short[] written = original.Select((v, i) => i == 2 || i == 51 || i == 52 ? v : (short)(i * 257 - 9000)).ToArray();
            modbus.start = "pa0";
            Assert.True(modbus.writeparam(written), modbus.ModBusStatus);
            short[] read = new short[128];
            modbus.start = "pa0";
            Assert.True(modbus.readparam(ref read), modbus.ModBusStatus);
            // exactly 20 words go out as one batch, with no empty tail batch after it
            var progress = new System.Collections.Generic.List<int>();
            // The progress callback records the first argument of each call; one call with 0 means
            // the 20 words went out as one batch.
            modbus.Processbarruning = (i, n) => progress.Add(i);
            modbus.start = "pa0";
            bool twenty = modbus.writeparam(original.Take(20).ToArray());
            modbus.Processbarruning = null;
            modbus.start = "pa0";
            // Writes the original group back before any assertion runs; its result is not checked.
            modbus.writeparam(original);
            Assert.Equal(written, read);
            Assert.True(twenty);
            Assert.Equal(new[] { 0 }, progress);
        }

        [Theory]
        [InlineData(Parity.Odd, StopBits.One)]
        [InlineData(Parity.Even, StopBits.Two)]
        public void PA_reads_and_writes_with_parity_or_two_stop_bits(Parity parity, StopBits stopBits)
        {
            var modbus = new Modbus();
            modbus.M_parity = parity;
            // Parity and stop bits are set before the first transfer of this Modbus instance.
            modbus.M_Stopbits = stopBits;
            short[] pa = new short[128];
            modbus.start = "pa0";
            Assert.True(modbus.readparam(ref pa), modbus.ModBusStatus);
            modbus.start = "pa5";
            Assert.True(modbus.writeparam(new short[] { 333 }), modbus.ModBusStatus);
            short[] read = new short[1];
            modbus.start = "pa5";
            Assert.True(modbus.readparam(ref read), modbus.ModBusStatus);
            modbus.start = "pa5";
            // Puts the original PA5 back before the assertion.
            modbus.writeparam(new short[] { pa[5] });
            Assert.Equal(333, read[0]);
        }

        [Fact]
        public void EE_words_written_at_the_PP_read_password_read_back()
        {
            var modbus = new Modbus();
            modbus.Ver = 9350;
            // A negative word and a zero are included, so sign and zero values must survive the
            // round trip.
            short[] password = { 0x1234, -2, 7, 0 };
            modbus.start = "EEPP程序读密码";
            Assert.True(modbus.ee_write(password), modbus.ModBusStatus);
            short[] read = new short[4];
            modbus.start = "EEPP程序读密码";
            Assert.True(modbus.ee_read(ref read), modbus.ModBusStatus);
            Assert.Equal(password, read);
            // no password is left for the PP upload
            modbus.start = "EEPP程序读密码";
            Assert.True(modbus.ee_write(new short[4]), modbus.ModBusStatus);
        }

        [Fact]
        public void EE_set_then_rd_brings_back_the_saved_parameter()
        {
            var modbus = new Modbus();
            short[] pa5 = new short[1];
            modbus.start = "pa5";
            Assert.True(modbus.readparam(ref pa5), modbus.ModBusStatus);
            modbus.start = "pa5";
            Assert.True(modbus.writeparam(new short[] { 111 }), modbus.ModBusStatus);
            Assert.True(modbus.EEoperation("set"), modbus.ModBusStatus);
            modbus.start = "pa5";
            Assert.True(modbus.writeparam(new short[] { 222 }), modbus.ModBusStatus);
            // After "set" has saved 111, the drive receives 222, then "rd" runs; reading 111 shows
            // that rd reloaded the saved value.
            Assert.True(modbus.EEoperation("rd"), modbus.ModBusStatus);
            short[] read = new short[1];
            modbus.start = "pa5";
            Assert.True(modbus.readparam(ref read), modbus.ModBusStatus);
            modbus.start = "pa5";
            modbus.writeparam(pa5);
            // Restores PA5 and saves it again, so the EE copy matches the drive as before.
            modbus.EEoperation("set");
            Assert.Equal(111, read[0]);
        }

        [Fact]
        public void Single_read_of_pa2_returns_the_firmware_version()
        {
            // Used through I_Transmit, with Open, BuildMessage("r"), Transmit_Function and Close
            // called one by one; Close runs before the assertions so the port is released even on
            // failure.
            I_Transmit modbus = new Modbus();
            short[] version = new short[1];
            modbus.Register = 1;
            modbus.start = "pa2";
            Assert.True(modbus.Open(), modbus.ModBusStatus);
            bool read = modbus.Transmit_Function(modbus.BuildMessage(new short[0], "r", 0), ref version, 0, true);
            modbus.Close();
            Assert.True(read, modbus.ModBusStatus);
            Assert.Equal(9350, version[0]);
        }

        [Fact]
        public void Read_from_an_address_that_does_not_answer_fails_and_leaves_the_port_closed()
        {
            var modbus = new Modbus();
            short[] value = new short[1];
            // Nothing answers at address 7. Resetting to 1 and reading again shows that the failed
            // read left the link usable.
            modbus.Address = 7;
            modbus.start = "pa2";
            Assert.False(modbus.readparam(ref value));
            Assert.Contains("号参数读取错误", modbus.ModBusStatus);
            modbus.Address = 1;
            modbus.start = "pa2";
            Assert.True(modbus.readparam(ref value), modbus.ModBusStatus);
            Assert.Equal(9350, value[0]);
        }
    }
}
