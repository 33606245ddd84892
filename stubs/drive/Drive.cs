// Stand-in for the drive: a Modbus RTU responder on one end of a pseudo-terminal pair. It keeps
// 65,536 live registers and a separate 65,536-word EE space, starts them from a register file,
// stores what is written, answers reads from what is stored, carries out the EE commands and
// fills the oscilloscope buffer by sampling its own live registers.
// Usage: mono drive.exe DRIVE_PTY PROGRAM_PTY REGISTER_FILE
// DRIVE_ADDRESS and DRIVE_BAUD (9600 ... 115200), when set, override PA51 and PA52 of the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

static class Drive
{
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern int write(int fd, byte[] buf, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern int poll(int[] fds, uint nfds, int timeout);
    [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);

    const int O_RDWR = 2, O_NOCTTY = 0x100;
    static readonly int[] BaudCodes = { 0, 9600, 19200, 38400, 57600, 115200 };   // PA52
    // Linux termios CBAUD values of those rates
    static readonly Dictionary<int, int> Speeds = new Dictionary<int, int> {
        { 0xD, 9600 }, { 0xE, 19200 }, { 0xF, 38400 }, { 0x1001, 57600 }, { 0x1002, 115200 } };
    // parameter groups: live start, EE start (Transmition A_transmition Rs_Start), length
    static readonly int[,] Groups = { { 100, 0x0000, 128 }, { 228, 0x0100, 128 }, { 1000, 0x0200, 50 },
                                      { 2000, 0x0264, 31 }, { 1050, 0x36a2, 128 } };
    const int Flags = 2700, BufferStart = 6121;

    static short[] live = new short[65536], ee = new short[65536];
    static short[] liveStart, eeStart;
    static int baud, programFd, tick, position;
    static List<int> channels = new List<int>();

    static void Main(string[] args)
    {
        Load(args[2]);
        string env = Environment.GetEnvironmentVariable("DRIVE_ADDRESS");
        if (!string.IsNullOrEmpty(env)) live[151] = short.Parse(env);
        env = Environment.GetEnvironmentVariable("DRIVE_BAUD");
        if (!string.IsNullOrEmpty(env)) live[152] = (short)Array.IndexOf(BaudCodes, int.Parse(env));
        baud = BaudCodes[live[152]];
        for (int g = 0; g < Groups.GetLength(0); g++)      // at power-up EE and live groups agree
            Array.Copy(live, Groups[g, 0], ee, Groups[g, 1], Groups[g, 2]);
        liveStart = (short[])live.Clone();
        eeStart = (short[])ee.Clone();

        int fd = open(args[0], O_RDWR | O_NOCTTY);
        // Held open so the program's side keeps its settings (and socat its peer) between the
        // program's opens; its termios shows the baud rate the program set.
        programFd = open(args[1], O_RDWR | O_NOCTTY);
        Console.WriteLine("drive: address {0}, {1} baud, {2}", live[151], baud, args[0]);
        var frame = new List<byte>();
        var chunk = new byte[512];
        while (true)
        {
            // a pause of 50 ms between bytes ends a frame: a partial one is dropped
            if (poll(new int[] { fd, 1 }, 1, frame.Count == 0 ? -1 : 50) == 0) { frame.Clear(); continue; }
            int n = read(fd, chunk, (IntPtr)chunk.Length);
            if (n <= 0) { System.Threading.Thread.Sleep(10); continue; }
            for (int i = 0; i < n; i++) frame.Add(chunk[i]);
            while (frame.Count >= 2)
            {
                int length = FrameLength(frame);
                if (length < 0) { frame.Clear(); break; }
                if (frame.Count < length) break;
                byte[] request = frame.GetRange(0, length).ToArray();
                frame.RemoveRange(0, length);
                byte[] reply = Answer(request);
                if (reply != null) write(fd, reply, (IntPtr)reply.Length);
            }
        }
    }

    /// <summary>register=value lines; "ee:" marks the EE space, "*N" repeats the values N times</summary>
    static void Load(string file)
    {
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Split('#')[0].Trim();
            if (line.Length == 0) continue;
            short[] space = live;
            if (line.StartsWith("ee:")) { space = ee; line = line.Substring(3); }
            string[] parts = line.Split('=');
            string[] head = parts[0].Split('*');
            int address = Number(head[0]), times = head.Length > 1 ? Number(head[1]) : 1;
            string[] values = parts[1].Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            for (int t = 0; t < times; t++)
                foreach (string v in values)
                    space[address++ & 0xFFFF] = (short)Number(v);
        }
    }

    static int Number(string s)
    {
        s = s.Trim();
        return s.StartsWith("0x") ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
    }

    static int FrameLength(List<byte> f)
    {
        switch (f[1])
        {
            case 0x03: case 0x41: case 0x1E: case 0x06: return 8;
            case 0x48: return 9;
            case 0x10: case 0x42: case 0x1F: return f.Count < 7 ? 7 : 9 + f[6];
            default: return -1;
        }
    }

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

    /// <summary>the program's port speed, or 0 when it cannot be read</summary>
    static int ProgramBaud()
    {
        var termios = new byte[64];
        if (programFd < 0 || tcgetattr(programFd, termios) != 0) return 0;
        int speed;
        return Speeds.TryGetValue(BitConverter.ToInt32(termios, 8) & 0x100F, out speed) ? speed : -1;
    }

    static byte[] Answer(byte[] q)
    {
        int n = q.Length;
        if (Crc(q, n - 2) != (q[n - 2] | q[n - 1] << 8)) return null;
        if (q[0] != (byte)live[151] && q[0] != 255) return null;
        int speed = ProgramBaud();
        if (speed != 0 && speed != baud) return null;    // at another baud rate the drive hears noise

        int start = q[2] << 8 | q[3], count = q[4] << 8 | q[5];
        var reply = new List<byte> { q[0], q[1] };
        switch (q[1])
        {
            case 0x03: case 0x41: case 0x1E:
                Words(reply, q[1] == 0x03 ? live : ee, start, count);
                if (q[1] == 0x03 && start == BufferStart && Channels() > 0)
                    Sample(start, count);               // continuous mode reads this block again
                break;
            case 0x48:
                Words(reply, live, (q[4] << 8 | q[5]), q[6]);
                break;
            case 0x10: case 0x42: case 0x1F:
                short[] space = q[1] == 0x10 ? live : ee;
                for (int k = 0; k < count; k++)
                    space[(start + k) & 0xFFFF] = (short)(q[7 + 2 * k] << 8 | q[8 + 2 * k]);
                if (q[1] == 0x10 && start <= 58 && 58 < start + count) EEOperation(live[58]);
                if (q[1] == 0x10 && start <= 62 && 62 < start + count) Oscilloscope(live[62]);
                for (int k = 2; k < 6; k++) reply.Add(q[k]);
                break;
            case 0x06:
                // older firmware: register 0 takes EE commands, register 1 oscilloscope commands
                if (start == 0) EEOperation(count);
                else if (start == 1) Oscilloscope(count);
                else live[start] = (short)count;
                for (int k = 2; k < 6; k++) reply.Add(q[k]);
                break;
        }
        ushort crc = Crc(reply.ToArray(), reply.Count);
        reply.Add((byte)crc);
        reply.Add((byte)(crc >> 8));
        return reply.ToArray();
    }

    static void Words(List<byte> reply, short[] space, int start, int count)
    {
        reply.Add((byte)(2 * count));
        for (int k = 0; k < count; k++)
        {
            short v = space[(start + k) & 0xFFFF];
            reply.Add((byte)(v >> 8));
            reply.Add((byte)v);
        }
    }

    /// <summary>set 1, rd 2, ba 3, rs 4, def 5; they finish at once: busy (bit 0) clear, done (bit 1) set</summary>
    static void EEOperation(int operation)
    {
        for (int g = 0; g < Groups.GetLength(0); g++)
        {
            int at = Groups[g, 0], eeAt = Groups[g, 1], length = Groups[g, 2];
            if (operation == 1) Array.Copy(live, at, ee, eeAt, length);
            if (operation == 2) Array.Copy(ee, eeAt, live, at, length);
            if (operation == 5)
            {
                Array.Copy(liveStart, at, live, at, length);
                Array.Copy(eeStart, eeAt, ee, eeAt, length);
            }
        }
        live[Flags] = (short)(live[Flags] & ~1 | 2);
    }

    /// <summary>the enabled channel codes of the channel word (register 354), in ch1..ch4 order</summary>
    static int Channels()
    {
        int word = (ushort)live[354];
        channels.Clear();
        foreach (int code in new[] { word & 31, word >> 5 & 31, word >> 10 & 7, word >> 13 & 7 })
            if (code != 0) channels.Add(code);
        return channels.Count;
    }

    /// <summary>1 starts a capture of the whole depth (registers 6100-6101, 32 bits); 2 stops, which needs no work here</summary>
    static void Oscilloscope(int command)
    {
        if (command != 1 || Channels() == 0) return;
        int depth = (ushort)live[6100] << 16 | (ushort)live[6101];
        Sample(BufferStart, Math.Min(depth, 65536 - BufferStart));
        live[6117] = live[6118] = 0;    // trigger position 0: the capture starts at the trigger
        live[Flags] |= 4;               // data ready
    }

    /// <summary>interleaved samples, one row per sample period; channel code c reads live register c-1</summary>
    static void Sample(int start, int words)
    {
        for (int k = 0; k < words; k++)
        {
            if (k % channels.Count == 0) Move();
            live[start + k] = live[channels[k % channels.Count] - 1];
        }
    }

    /// <summary>the motor runs a speed that rises and falls: DP-SPd, DP-PoS, DP-trq and DP-I follow it</summary>
    static void Move()
    {
        int phase = tick++ % 400;
        int speed = phase < 200 ? -3000 + 30 * phase : 3000 - 30 * (phase - 200);
        position += speed / 60;
        live[0] = (short)speed;
        live[1] = (short)(position % 10000);
        live[7] = (short)(phase < 200 ? 300 : -300);
        live[8] = (short)(Math.Abs(speed) / 100 + 5);
    }
}
