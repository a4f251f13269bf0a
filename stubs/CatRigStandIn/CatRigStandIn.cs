// Stands in for a rig controlled by CAT commands ([RIG_COM_CONFIGS] ControlMethod TCP or COMPORT,
// the rigs of the shipped RadioChat_cat_commands.ini). It keeps the rig's frequency, PTT, mode
// and data mode, and answers the read-frequency command. It speaks both kinds of rig the commands
// file holds: text commands ending in ';' (FA<digits>; sets VFO A, FA; answers FA + 11 digits,
// TX;/TX1; and RX;/TX0; key and unkey, MD, DA, AC, AN) and CI-V frames (FE FE to from cmd ... FD:
// 05 sets the frequency, 03 reads it, 1C 00 keys, 06 / 1A 06 set the mode, 1C 01 tunes).
// Every change is printed on the console.
// Run over TCP:    mono CatRigStandIn.exe --tcp 4533                (127.0.0.1:4533)
// Run over serial: socat pty,raw,echo=0,ignoreeof,link=/tmp/ttyRIG0 pty,raw,echo=0,ignoreeof,link=/tmp/ttyRIG1 &
//                  mono CatRigStandIn.exe --serial /tmp/ttyRIG1      (the program's ComPort is /tmp/ttyRIG0)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class CatRigStandIn
{
    static readonly object rig_lock = new object();
    static long freq = 14105000;
    static bool ptt;
    static string mode = "USB";
    static bool data_mode;

    static void Main(string[] args)
    {
        string tcp_port = "4533";
        string serial = "";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--tcp") tcp_port = args[i + 1];
            if (args[i] == "--serial") serial = args[i + 1];
        }
        if (serial != "")
        {
            Console.WriteLine("CAT rig stand-in on serial line " + serial);
            serve_serial(serial);
            return;
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(tcp_port));
        listener.Start();
        Console.WriteLine("CAT rig stand-in on 127.0.0.1:" + tcp_port + " (TCP)");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() =>
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    serve(stream, stream);
                }
            }) { IsBackground = true }.Start();
        }
    }

    // The serial line is the far end of a pseudo-terminal pair; it is opened again after the
    // other side closes it (the program closes its port after every command).
    static void serve_serial(string device)
    {
        string last_error = "";
        while (true)
        {
            try
            {
                using (FileStream input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                using (FileStream output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                {
                    serve(input, output);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message != last_error) Console.WriteLine("Serial line: " + ex.Message);
                last_error = ex.Message;
                Thread.Sleep(1000);
            }
            Thread.Sleep(200);
        }
    }

    // Reads bytes until the connection ends: a byte FE starts a CI-V frame (up to FD), any other
    // byte belongs to a text command (up to ';').
    static void serve(Stream input, Stream output)
    {
        List<byte> frame = null;
        StringBuilder text = new StringBuilder();
        byte[] buffer = new byte[256];
        while (true)
        {
            int n;
            try
            {
                n = input.Read(buffer, 0, buffer.Length);
            }
            catch (IOException)
            {
                return;
            }
            if (n <= 0) return;
            for (int i = 0; i < n; i++)
            {
                byte b = buffer[i];
                if (frame != null)
                {
                    frame.Add(b);
                    if (b == 0xFD)
                    {
                        byte[] reply = civ_command(frame.ToArray());
                        if (reply != null) write(output, reply);
                        frame = null;
                    }
                    continue;
                }
                if (b == 0xFE)
                {
                    frame = new List<byte> { b };
                    continue;
                }
                char c = (char)b;
                if (c == ';')
                {
                    string reply = text_command(text.ToString().Trim());
                    text.Clear();
                    if (reply != null) write(output, Encoding.ASCII.GetBytes(reply));
                }
                else if (c != '\r' && c != '\n')
                {
                    text.Append(c);
                }
            }
        }
    }

    static void write(Stream output, byte[] bytes)
    {
        output.Write(bytes, 0, bytes.Length);
        output.Flush();
    }

    static string text_command(string cmd)
    {
        lock (rig_lock)
        {
            if (cmd == "FA") return "FA" + freq.ToString("D11") + ";";
            if (cmd.StartsWith("FA"))
            {
                long value;
                if (long.TryParse(cmd.Substring(2), out value)) set_freq(value);
                return null;
            }
            if (cmd == "TX" || cmd == "TX1") { set_ptt(true); return null; }
            if (cmd == "RX" || cmd == "TX0") { set_ptt(false); return null; }
            if (cmd.StartsWith("MD"))
            {
                string m = cmd.Substring(2).TrimStart('0');
                mode = m == "2" ? "USB" : m == "4" ? "FM" : m == "C" ? "USB" : m == "A" ? "FM" : "MD" + m;
                if (m == "C" || m == "A") data_mode = true;
                if (m == "2" || m == "4") data_mode = false;
                Console.WriteLine("MODE " + mode + (data_mode ? " DATA" : ""));
                return null;
            }
            if (cmd.StartsWith("DA"))
            {
                data_mode = cmd.Substring(2) == "1";
                Console.WriteLine("MODE " + mode + (data_mode ? " DATA" : ""));
                return null;
            }
            if (cmd.StartsWith("AC")) { Console.WriteLine("TUNER " + cmd.Substring(2)); return null; }
            if (cmd.StartsWith("AN")) { Console.WriteLine("ANTENNA " + cmd.Substring(2)); return null; }
            if (cmd != "") Console.WriteLine("UNKNOWN " + cmd);
            return null;
        }
    }

    // A CI-V frame FE FE to from cmd [data] FD; the answer goes from the rig (to) back to the
    // controller (from): the frequency for 03, FB (OK) for a setting, FA (not good) otherwise.
    static byte[] civ_command(byte[] f)
    {
        if (f.Length < 6 || f[1] != 0xFE) return null;
        byte rig = f[2], controller = f[3], cmd = f[4];
        byte[] data = new byte[f.Length - 6];
        Array.Copy(f, 5, data, 0, data.Length);
        lock (rig_lock)
        {
            if (cmd == 0x03)
            {
                byte[] reply = new byte[] { 0xFE, 0xFE, controller, rig, 0x03, 0, 0, 0, 0, 0, 0xFD };
                long v = freq;
                for (int i = 0; i < 5; i++)
                {
                    reply[5 + i] = (byte)((v % 10) | ((v / 10 % 10) << 4));
                    v /= 100;
                }
                return reply;
            }
            bool ok = true;
            if (cmd == 0x05 && data.Length == 5)
            {
                long v = 0;
                for (int i = 4; i >= 0; i--) v = v * 100 + (data[i] >> 4) * 10 + (data[i] & 0x0F);
                set_freq(v);
            }
            else if (cmd == 0x1C && data.Length == 2 && data[0] == 0x00) set_ptt(data[1] == 0x01);
            else if (cmd == 0x1C && data.Length == 2 && data[0] == 0x01) Console.WriteLine("TUNER " + data[1].ToString("X2"));
            else if (cmd == 0x06 && data.Length >= 1)
            {
                mode = data[0] == 0x01 ? "USB" : data[0] == 0x05 ? "FM" : "MODE" + data[0].ToString("X2");
                data_mode = false;
                Console.WriteLine("MODE " + mode);
            }
            else if (cmd == 0x1A && data.Length >= 2 && data[0] == 0x06)
            {
                data_mode = data[1] != 0x00;
                Console.WriteLine("MODE " + mode + (data_mode ? " DATA" : ""));
            }
            else ok = false;
            return new byte[] { 0xFE, 0xFE, controller, rig, (byte)(ok ? 0xFB : 0xFA), 0xFD };
        }
    }

    static void set_freq(long value)
    {
        freq = value;
        Console.WriteLine("FREQ " + freq);
    }

    static void set_ptt(bool on)
    {
        ptt = on;
        Console.WriteLine("PTT " + (ptt ? "ON" : "OFF"));
    }
}
