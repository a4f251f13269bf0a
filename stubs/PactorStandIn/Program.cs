// Stand-in for a Pactor modem (a controller that drives the radio, with its host mode
// interface): one program serving two stations, A and B, on this machine, so that two copies of
// the chat program set to the Pactor modem can link with each other without radios.
//
// Each station is reached over TCP (ControlMethod TCP) or over a serial line: a socat
// pseudo-terminal pair the stand-in starts (ControlMethod COMPORT, ComPort = the pair's host
// end). The program puts the station in WA8DED host mode (ESC JHOST1 CR, or ESC JHOST4 / JHOST5
// CR for the CRC host mode: 0xAA 0xAA, the frame with each 0xAA in it followed by 0x00, and a
// CRC-CCITT), then sends frames (channel, code 0 data / 1 command, length - 1, bytes), each
// answered by one frame (channel, code 0 ok / 1 text / 2 error / 3 link status / 4 monitor header,
// text ending in 0; 6 monitor data / 7 link data: length - 1 and the bytes).
// Channels: 0 unproto (beacons, CQ, broadcasts) and monitor, 31 the Pactor link, 249 GPS (GGA
// and RMC sentences of the station's --a-gps / --b-gps position; refused without one), 250 spectrum (256 bins, not while transmitting or linked), 254 status (see
// status_bytes), 255 the general poll ("G": the channels, plus one, that hold something).
// Commands: MYCALL, MYALIAS, CONNECT [!]call ("!" long path), DISCONNECT, DD, CLEAR, LISTEN
// ON/OFF, MYLEVEL n, MAXTRY, ROBUST, CSDELAY, TXDELAY, CWID, DCD, ENCRYPT, PROTOCOL
// UNPROTO/RUP, FSKA [n], TUNE ON/OFF, TRX TYPE/BAUD/TTL/ADDRESS/FREQ [hz], VER, G, JHOST0.
//
// Usage (build with `dotnet build`, run with mono):
//   mono bin/Debug/net48/PactorStandIn.exe [--host 127.0.0.1] [--a-port 8500] [--b-port 8600]
//        [--a-pty /tmp/pactor_a] [--b-pty /tmp/pactor_b] [--snr-ab -5] [--snr-ba -8]
//        [--p5] [--connect-seconds 3] [--quiet] [--a-gps LAT,LON] [--b-gps LAT,LON]
//   --a-pty PATH: station A is also on a serial line: socat makes the pair PATH (the program's
//   ComPort) and PATH.modem (the stand-in's end), as
//   `socat pty,raw,echo=0,link=PATH pty,raw,echo=0,link=PATH.modem`.
//   --snr-ab: the SNR (dB) at which B hears A; --snr-ba: at which A hears B.
//   --p5: the modem offers level 5 (its VER answer says P1-P5).
//   --a-gps / --b-gps: the station's GPS position in decimal degrees (south and west negative),
//   e.g. --a-gps 48.1466,11.6076, given on the GPS channel (the program's [GPS] ComPort=MODEM).
//   socat ends by itself within a second of the stand-in ending.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PactorStandIn
{
    /// <summary>
    /// One station's modem: its host connection, its settings and its link.
    /// </summary>
    class Station
    {
        public string name;
        public int tcp_port;
        public string pty_path = "";
        public Station peer;
        public double snr_heard_by_peer;

        // The program's connection (TCP or the pseudo-terminal) and its host mode: 0 terminal,
        // 1 JHOST1, 4 CRC host mode.
        public Stream host;
        public int hostmode;

        // Settings the program gave.
        public string mycall = "", alias = "";
        public bool listen;
        public int max_level = 4;
        public int fska = 1000;
        public long trx_freq = 14105000;
        public string protocol = "UNPROTO";
        public bool tune;

        // The link: IDLE, CALLING, CONNECTED, DISCONNECTING.
        public string state = "IDLE";
        public string link_peer = "", link_called = "";
        public bool long_path;
        public int level;
        public DateTime connect_started, disconnect_asked;
        public bool request_monitored;
        public readonly Queue<byte> outgoing = new Queue<byte>();
        public bool sending;
        public string status_word = "IDLE";

        // What waits for the program's polls: link status and data (channel 31), monitor
        // headers and unproto data (channel 0).
        public readonly Queue<Tuple<int, byte[]>> pending_link = new Queue<Tuple<int, byte[]>>();
        public readonly Queue<Tuple<int, byte[]>> pending_monitor = new Queue<Tuple<int, byte[]>>();

        // The air: PTT, unproto data being collected and sent, what was heard.
        public bool ptt;
        public readonly List<byte> unproto_in = new List<byte>();
        public DateTime unproto_last_data;
        public readonly Queue<Tuple<string, byte[]>> unproto_tx = new Queue<Tuple<string, byte[]>>();
        public Tuple<string, byte[]> unproto_on_air;
        public DateTime unproto_end;
        public int heard_count;
        public int last_snr = 127;
        public byte[] spectrum = new byte[256];
        public bool spectrum_new;
        // The GPS position (decimal degrees), when one was given.
        public double[] gps;
    }

    static class Program
    {
        internal static readonly object air = new object();
        static string host_address = "127.0.0.1";
        static double connect_seconds = 3;
        static bool quiet;
        static bool p5;
        static readonly Random random = new Random();
        static Station a = new Station { name = "A", tcp_port = 8500, snr_heard_by_peer = -5 };
        static Station b = new Station { name = "B", tcp_port = 8600, snr_heard_by_peer = -8 };
        static readonly string[] status_words = { "ERROR", "REQUEST", "TRAFFIC", "IDLE", "OVER", "PHASE", "SYNCH" };

        static int Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                string opt = args[i];
                if (opt == "--quiet") { quiet = true; continue; }
                if (opt == "--p5") { p5 = true; continue; }
                if (i + 1 >= args.Length) { Console.Error.WriteLine("missing value for " + opt); return 2; }
                string val = args[++i];
                switch (opt)
                {
                    case "--host": host_address = val; break;
                    case "--a-port": a.tcp_port = int.Parse(val); break;
                    case "--b-port": b.tcp_port = int.Parse(val); break;
                    case "--a-pty": a.pty_path = val; break;
                    case "--b-pty": b.pty_path = val; break;
                    case "--snr-ab": a.snr_heard_by_peer = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--snr-ba": b.snr_heard_by_peer = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--connect-seconds": connect_seconds = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--a-gps": a.gps = val.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray(); break;
                    case "--b-gps": b.gps = val.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray(); break;
                    default: Console.Error.WriteLine("unknown option " + opt); return 2;
                }
            }
            a.peer = b;
            b.peer = a;
            foreach (Station s in new[] { a, b })
            {
                listen_tcp(s);
                if (s.pty_path != "") serve_pty(s);
                log(s, "TCP " + s.tcp_port + (s.pty_path != "" ? ", serial " + s.pty_path : ""));
            }
            DateTime last_spectrum = DateTime.MinValue;
            while (true)
            {
                Thread.Sleep(100);
                bool spectrum_due = (DateTime.UtcNow - last_spectrum).TotalMilliseconds >= 250;
                if (spectrum_due) last_spectrum = DateTime.UtcNow;
                lock (air)
                {
                    foreach (Station s in new[] { a, b })
                    {
                        try
                        {
                            tick(s);
                            if (spectrum_due) make_spectrum(s);
                        }
                        catch (Exception ex) { log(s, "tick error: " + ex.Message); }
                    }
                }
            }
        }

        static void log(Station s, string text)
        {
            if (!quiet) Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss.fff") + " [" + s.name + "] " + text);
        }

        static void listen_tcp(Station s)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(host_address), s.tcp_port);
            listener.Start();
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    log(s, "program connected over TCP");
                    Thread worker = new Thread(() => serve(s, client.GetStream(), () => client.Close())) { IsBackground = true };
                    worker.Start();
                }
            }) { IsBackground = true };
            t.Start();
        }

        // The serial line: socat makes the pseudo-terminal pair; the stand-in reads its end until
        // socat ends, then starts it again.
        static void serve_pty(Station s)
        {
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    string modem_end = s.pty_path + ".modem";
                    Process socat = null;
                    try
                    {
                        try { File.Delete(s.pty_path); File.Delete(modem_end); } catch (Exception) { }
                        // socat runs under a shell that ends it once the stand-in is gone.
                        string script = "socat pty,raw,echo=0,link=" + s.pty_path + " pty,raw,echo=0,link=" + modem_end + " & s=$!; " +
                            "while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null && kill -0 $s 2>/dev/null; do sleep 1; done; kill $s 2>/dev/null";
                        socat = Process.Start(new ProcessStartInfo("sh", "-c \"" + script + "\"") { UseShellExecute = false });
                        for (int i = 0; i < 50 && !File.Exists(modem_end); i++) Thread.Sleep(100);
                        FileStream fs = new FileStream(modem_end, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                        log(s, "serial line " + s.pty_path + " ready");
                        serve(s, fs, () => fs.Close());
                    }
                    catch (Exception ex)
                    {
                        log(s, "serial line: " + ex.Message);
                    }
                    try { if (socat != null && !socat.HasExited) socat.Kill(); } catch (Exception) { }
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true };
            t.Start();
        }

        // Reads what the program sends: terminal lines until host mode, then host mode frames.
        static void serve(Station s, Stream stream, Action close)
        {
            lock (air)
            {
                s.host = stream;
                s.hostmode = 0;
            }
            var reader = new byte_reader(stream);
            try
            {
                while (true)
                {
                    int mode;
                    lock (air) mode = s.host == stream ? s.hostmode : -1;
                    if (mode < 0) break;
                    // ESC starts a terminal line, in host mode too: the program starting again
                    // while the modem is still in host mode.
                    if (mode == 0 || reader.peek() == 0x1B)
                    {
                        string line = reader.line();
                        if (line == null) break;
                        if (line.Contains("\x1b")) line = line.Substring(line.LastIndexOf('\x1b'));
                        line = line.Replace("\x1b", "").Trim().ToUpperInvariant();
                        if (line == "") continue;
                        log(s, "terminal > " + line);
                        lock (air)
                        {
                            if (line.StartsWith("JHOST") && s.hostmode != 0) host_left(s);
                            if (line == "JHOST1") s.hostmode = 1;
                            else if (line == "JHOST4" || line == "JHOST5") s.hostmode = 4;
                            else write(stream, Encoding.ASCII.GetBytes("\r\ncmd: "));
                        }
                        continue;
                    }
                    byte[] frame = mode == 4 ? reader.crc_frame() : reader.frame();
                    if (frame == null)
                    {
                        if (reader.closed) break;
                        log(s, "damaged frame dropped");
                        continue;
                    }
                    byte[] answer;
                    lock (air)
                    {
                        answer = handle(s, frame[0], frame[1], frame.Skip(3).ToArray());
                        write(stream, s.hostmode == 4 || mode == 4 ? crc_wrap(answer) : answer);
                        if (s.hostmode == 0) host_left(s);
                    }
                }
            }
            catch (Exception ex)
            {
                log(s, "connection: " + ex.Message);
            }
            lock (air)
            {
                if (s.host == stream)
                {
                    log(s, "program left");
                    s.host = null;
                    host_left(s);
                }
            }
            try { close(); } catch (Exception) { }
        }

        /// <summary>
        /// Reads bytes from the program: terminal lines, host mode frames and CRC host mode frames.
        /// </summary>
        class byte_reader
        {
            readonly Stream stream;
            readonly byte[] buffer = new byte[4096];
            int length, position;
            public bool closed;

            public byte_reader(Stream stream) { this.stream = stream; }

            public int peek()
            {
                int b = next();
                if (b >= 0) position--;
                return b;
            }

            public int next()
            {
                if (position < length) return buffer[position++];
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n <= 0) { closed = true; return -1; }
                length = n;
                position = 1;
                return buffer[0];
            }

            public string line()
            {
                var sb = new StringBuilder();
                while (true)
                {
                    int b = next();
                    if (b < 0) return null;
                    if (b == '\r' || b == '\n') return sb.ToString();
                    sb.Append((char)b);
                }
            }

            // channel, code, length - 1, bytes
            public byte[] frame()
            {
                var f = new List<byte>();
                for (int i = 0; i < 3; i++)
                {
                    int b = next();
                    if (b < 0) return null;
                    f.Add((byte)b);
                }
                for (int i = 0; i <= f[2]; i++)
                {
                    int b = next();
                    if (b < 0) return null;
                    f.Add((byte)b);
                }
                return f.ToArray();
            }

            // 0xAA 0xAA, the frame (0xAA 0x00 for each 0xAA), the CRC; null when damaged.
            public byte[] crc_frame()
            {
                int run = 0;
                while (run < 2)
                {
                    int b = next();
                    if (b < 0) return null;
                    run = b == 0xAA ? run + 1 : 0;
                }
                Func<int> unstuffed = () =>
                {
                    int b = next();
                    if (b == 0xAA && next() != 0x00) return -1;
                    return b;
                };
                var f = new List<byte>();
                for (int i = 0; i < 3; i++)
                {
                    int b = unstuffed();
                    if (b < 0) return null;
                    f.Add((byte)b);
                }
                for (int i = 0; i <= f[2]; i++)
                {
                    int b = unstuffed();
                    if (b < 0) return null;
                    f.Add((byte)b);
                }
                int lo = unstuffed(), hi = unstuffed();
                if (lo < 0 || hi < 0) return null;
                if (crc(f) != (ushort)(lo | (hi << 8))) return null;
                return f.ToArray();
            }
        }

        static ushort crc(IEnumerable<byte> bytes)
        {
            ushort c = 0xFFFF;
            foreach (byte b in bytes)
            {
                c ^= b;
                for (int i = 0; i < 8; i++) c = (c & 1) != 0 ? (ushort)((c >> 1) ^ 0x8408) : (ushort)(c >> 1);
            }
            return (ushort)~c;
        }

        static byte[] crc_wrap(byte[] answer)
        {
            ushort c = crc(answer);
            var f = new List<byte> { 0xAA, 0xAA };
            foreach (byte x in answer.Concat(new[] { (byte)(c & 0xFF), (byte)(c >> 8) }))
            {
                f.Add(x);
                if (x == 0xAA) f.Add(0x00);
            }
            return f.ToArray();
        }

        static void write(Stream stream, byte[] bytes)
        {
            try
            {
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
            catch (Exception) { }
        }

        static byte[] answer_code(int channel, int code) => new[] { (byte)channel, (byte)code };

        static byte[] answer_text(int channel, int code, string text)
        {
            var f = new List<byte> { (byte)channel, (byte)code };
            f.AddRange(Encoding.ASCII.GetBytes(text));
            f.Add(0);
            return f.ToArray();
        }

        static byte[] answer_data(int channel, int code, byte[] data)
        {
            var f = new List<byte> { (byte)channel, (byte)code, (byte)(data.Length - 1) };
            f.AddRange(data);
            return f.ToArray();
        }

        // One frame from the program, answered.
        static byte[] handle(Station s, int channel, int code, byte[] info)
        {
            if (code == 0)
            {
                if (channel == 31)
                {
                    if (s.state != "CONNECTED") return answer_text(channel, 2, "NOT CONNECTED");
                    foreach (byte x in info) s.outgoing.Enqueue(x);
                    return answer_code(channel, 0);
                }
                if (channel == 0)
                {
                    s.unproto_in.AddRange(info);
                    s.unproto_last_data = DateTime.UtcNow;
                    return answer_code(channel, 0);
                }
                return answer_text(channel, 2, "INVALID CHANNEL");
            }
            string text = Encoding.ASCII.GetString(info).Trim();
            if (text == "G") return poll(s, channel);
            log(s, "(" + channel + ") > " + (text.StartsWith("ENCRYPT KEY") ? "ENCRYPT KEY ****" : text));
            return command(s, channel, text);
        }

        static byte[] poll(Station s, int channel)
        {
            switch (channel)
            {
                case 255:
                    var list = new List<byte>();
                    if (s.pending_monitor.Count > 0) list.Add(1);
                    if (s.pending_link.Count > 0) list.Add(32);
                    list.Add(0);
                    return new byte[] { 255, 1 }.Concat(list).ToArray();
                case 254:
                    return answer_data(254, 7, status_bytes(s));
                case 250:
                    if (!s.spectrum_new) return answer_code(250, 0);
                    s.spectrum_new = false;
                    return answer_data(250, 7, s.spectrum);
                case 249:
                    if (s.gps == null) return answer_text(249, 2, "NO GPS");
                    return answer_data(249, 7, gps_sentences(s.gps[0], s.gps[1]));
                case 31:
                    return take(s.pending_link, 31);
                case 0:
                    return take(s.pending_monitor, 0);
            }
            return answer_code(channel, 0);
        }

        // A GGA and an RMC sentence for the position, as a GPS receiver gives them.
        static byte[] gps_sentences(double lat, double lon)
        {
            string time = DateTime.UtcNow.ToString("HHmmss.00", CultureInfo.InvariantCulture);
            string at = coordinate(lat, 2) + (lat >= 0 ? ",N," : ",S,") + coordinate(lon, 3) + (lon >= 0 ? ",E" : ",W");
            return Encoding.ASCII.GetBytes(nmea("GPGGA," + time + "," + at + ",1,08,0.9,520.0,M,46.9,M,,")
                + nmea("GPRMC," + time + ",A," + at + ",0.0,0.0," + DateTime.UtcNow.ToString("ddMMyy", CultureInfo.InvariantCulture) + ",,,A"));
        }

        // Degrees as NMEA's ddmm.mmmm (dddmm.mmmm for a longitude).
        static string coordinate(double value, int degree_digits)
        {
            value = Math.Abs(value);
            int degrees = (int)value;
            return degrees.ToString(new string('0', degree_digits)) + ((value - degrees) * 60).ToString("00.0000", CultureInfo.InvariantCulture);
        }

        static string nmea(string body)
        {
            int sum = 0;
            foreach (char c in body) sum ^= c;
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        static byte[] take(Queue<Tuple<int, byte[]>> queue, int channel)
        {
            if (queue.Count == 0) return answer_code(channel, 0);
            var item = queue.Dequeue();
            if (item.Item1 == 6 || item.Item1 == 7) return answer_data(channel, item.Item1, item.Item2);
            return new byte[] { (byte)channel, (byte)item.Item1 }.Concat(item.Item2).Concat(new byte[] { 0 }).ToArray();
        }

        // The status: status byte, level and speed level, bps, SNR, signals heard, flags, bytes
        // waiting, highest level.
        static byte[] status_bytes(Station s)
        {
            int status = Array.IndexOf(status_words, s.status_word);
            if (status < 0) status = 3;
            int mode = 0;
            if (s.state != "IDLE") mode = 2;
            else if (s.unproto_on_air != null) mode = 4;
            else if (s.tune) mode = 5;
            bool linked = s.state == "CONNECTED" || s.state == "DISCONNECTING";
            int level = linked ? s.level : 0;
            int speed_level = linked ? Math.Min(15, s.level * 2 + (s.peer.snr_heard_by_peer > -5 ? 1 : 0)) : 0;
            int bps = linked ? bps_of(s.level) : 0;
            bool busy = s.peer.ptt && !(linked && s.peer.link_peer != "");
            int waiting = s.outgoing.Count;
            return new byte[]
            {
                (byte)(status | (s.sending ? 8 : 0) | (mode << 4)),
                (byte)(level | (speed_level << 4)),
                (byte)(bps & 0xFF), (byte)(bps >> 8),
                (byte)(sbyte)Math.Max(-128, Math.Min(126, s.last_snr)),
                (byte)(s.heard_count & 0xFF),
                (byte)((busy ? 1 : 0) | (s.ptt ? 2 : 0) | (linked && s.long_path ? 4 : 0)),
                (byte)(waiting & 0xFF), (byte)((waiting >> 8) & 0xFF),
                (byte)s.max_level,
            };
        }

        static int bps_of(int level)
        {
            switch (level)
            {
                case 1: return 200;
                case 2: return 800;
                case 3: return 2700;
                case 4: return 5500;
                default: return 10000;
            }
        }

        static byte[] command(Station s, int channel, string text)
        {
            string[] p = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = p[0].ToUpperInvariant();
            string arg = p.Length > 1 ? p[1].ToUpperInvariant() : "";
            switch (cmd)
            {
                case "VER":
                    return answer_text(channel, 1, "PACTOR stand-in 1.0 " + (p5 ? "P1-P5" : "P1-P4"));
                case "JHOST0":
                    s.hostmode = 0;
                    return answer_code(channel, 0);
                case "MYCALL":
                    if (arg == "") return answer_text(channel, 1, s.mycall);
                    s.mycall = arg;
                    return answer_code(channel, 0);
                case "MYALIAS":
                    s.alias = arg;
                    return answer_code(channel, 0);
                case "LISTEN":
                    s.listen = arg == "ON";
                    return answer_code(channel, 0);
                case "MYLEVEL":
                    if (!int.TryParse(arg, out int lvl) || lvl < 1 || lvl > (p5 ? 5 : 4)) return answer_text(channel, 2, "INVALID LEVEL");
                    s.max_level = lvl;
                    return answer_code(channel, 0);
                case "MAXTRY": case "ROBUST": case "CSDELAY": case "TXDELAY": case "CWID": case "DCD": case "ENCRYPT":
                    return answer_code(channel, 0);
                case "PROTOCOL":
                    if (arg != "UNPROTO" && arg != "RUP") return answer_text(channel, 2, "INVALID PROTOCOL");
                    // Data collected so far goes out in the protocol it came in.
                    if (s.unproto_in.Count > 0) s.unproto_tx.Enqueue(Tuple.Create(s.protocol, s.unproto_in.ToArray()));
                    s.unproto_in.Clear();
                    s.protocol = arg;
                    return answer_code(channel, 0);
                case "FSKA":
                    if (arg == "") return answer_text(channel, 1, "FSKA " + s.fska + " MAX 3000");
                    if (!int.TryParse(arg, out int fska) || fska < 30 || fska > 3000) return answer_text(channel, 2, "INVALID LEVEL");
                    s.fska = fska;
                    return answer_code(channel, 0);
                case "TUNE":
                    if (arg == "ON" && s.state != "IDLE") return answer_text(channel, 2, "LINK ACTIVE");
                    s.tune = arg == "ON";
                    set_ptt(s, s.tune);
                    log(s, s.tune ? "tune: transmitting a tone" : "tune: stopped");
                    return answer_code(channel, 0);
                case "TRX":
                    if (arg == "FREQ")
                    {
                        if (p.Length > 2 && long.TryParse(p[2], out long hz)) s.trx_freq = hz;
                        return answer_text(channel, 1, "FREQ " + s.trx_freq);
                    }
                    return answer_code(channel, 0);
                case "CONNECT":
                    if (arg == "") return answer_text(channel, 2, "CALLSIGN MISSING");
                    if (s.state != "IDLE") return answer_text(channel, 2, "LINK BUSY");
                    s.long_path = arg.StartsWith("!");
                    s.link_peer = arg.TrimStart('!');
                    s.link_called = s.link_peer;
                    s.state = "CALLING";
                    s.connect_started = DateTime.UtcNow;
                    s.request_monitored = false;
                    s.status_word = "REQUEST";
                    s.sending = true;
                    set_ptt(s, true);
                    log(s, "calling " + s.link_peer + (s.long_path ? " (long path)" : ""));
                    return answer_code(channel, 0);
                case "DISCONNECT":
                    if (s.state == "CALLING") drop_link(s, "DISCONNECTED fm ", null);
                    else if (s.state == "CONNECTED")
                    {
                        s.state = "DISCONNECTING";
                        s.disconnect_asked = DateTime.UtcNow;
                    }
                    return answer_code(channel, 0);
                case "DD":
                    if (s.state != "IDLE") drop_link(s, "DISCONNECTED fm ", "LINK FAILURE with ");
                    return answer_code(channel, 0);
                case "CLEAR":
                    s.outgoing.Clear();
                    return answer_code(channel, 0);
            }
            return answer_text(channel, 2, "UNKNOWN COMMAND");
        }

        static void link_status(Station s, string text)
        {
            log(s, "< (31) " + text);
            s.pending_link.Enqueue(Tuple.Create(3, Encoding.ASCII.GetBytes("(31) " + text)));
        }

        static void set_ptt(Station s, bool on)
        {
            if (s.ptt == on) return;
            s.ptt = on;
        }

        // The link ends: this station's program gets self_text + the other callsign, the other
        // station's program (when linked) peer_text + this callsign (null: the same as this one).
        static void drop_link(Station s, string self_text, string peer_text)
        {
            Station peer = s.peer;
            bool peer_linked = peer.state != "IDLE" && peer.link_peer != "" && (peer.link_peer == s.mycall || peer.link_peer == s.alias) && s.state != "CALLING";
            string other = s.link_peer;
            s.state = "IDLE";
            s.outgoing.Clear();
            s.sending = false;
            s.status_word = "IDLE";
            set_ptt(s, false);
            if (s.host != null) link_status(s, self_text + other);
            s.link_peer = "";
            if (peer_linked)
            {
                string me = peer.link_peer;
                peer.state = "IDLE";
                peer.outgoing.Clear();
                peer.sending = false;
                peer.status_word = "IDLE";
                set_ptt(peer, false);
                if (peer.host != null) link_status(peer, (peer_text ?? self_text) + me);
                peer.link_peer = "";
            }
        }

        // The program went away (JHOST0 or the connection closed): its link drops.
        static void host_left(Station s)
        {
            s.listen = false;
            s.tune = false;
            if (s.state != "IDLE") drop_link(s, "DISCONNECTED fm ", "LINK FAILURE with ");
            set_ptt(s, false);
            s.unproto_in.Clear();
            s.unproto_tx.Clear();
            s.pending_link.Clear();
            s.pending_monitor.Clear();
        }

        static void heard(Station listener, Station sender)
        {
            listener.last_snr = (int)Math.Round(sender.snr_heard_by_peer + (random.NextDouble() - 0.5) * 2.0);
            listener.heard_count++;
        }

        // Every 100 ms: calls, the link's bytes, disconnects, unproto frames.
        static void tick(Station s)
        {
            Station peer = s.peer;
            if (s.state == "CALLING")
            {
                double waited = (DateTime.UtcNow - s.connect_started).TotalSeconds;
                bool answers = peer.host != null && peer.listen && peer.state == "IDLE" && !peer.tune && (s.link_peer == peer.mycall || (peer.alias != "" && s.link_peer == peer.alias));
                if (!answers && !s.request_monitored && waited >= 1 && peer.host != null && peer.state == "IDLE")
                {
                    // The other station hears a call that isn't for it.
                    s.request_monitored = true;
                    peer.pending_monitor.Enqueue(Tuple.Create(4, Encoding.ASCII.GetBytes("CONNECT REQUEST fm " + s.mycall + " to " + s.link_peer)));
                }
                if (answers && waited >= connect_seconds)
                {
                    int level = Math.Min(s.max_level, peer.max_level);
                    s.state = "CONNECTED";
                    s.level = level;
                    s.status_word = "IDLE";
                    s.sending = false;
                    set_ptt(s, false);
                    peer.state = "CONNECTED";
                    peer.level = level;
                    peer.long_path = s.long_path;
                    peer.link_peer = s.mycall;
                    peer.link_called = s.link_peer;
                    peer.status_word = "IDLE";
                    peer.sending = false;
                    heard(peer, s);
                    heard(s, peer);
                    link_status(s, "CONNECTED to " + s.link_peer);
                    link_status(peer, "CONNECTED to " + s.mycall + " [" + s.link_peer + "]");
                    log(s, "link with " + s.link_peer + " at P" + level + (s.long_path ? ", long path" : ""));
                    return;
                }
                if (!answers && waited >= connect_seconds * 4)
                {
                    log(s, "no answer from " + s.link_peer);
                    drop_link(s, "LINK FAILURE with ", null);
                }
                return;
            }
            if (s.state == "CONNECTED" || s.state == "DISCONNECTING")
            {
                int chunk = Math.Max(1, bps_of(s.level) / 8 / 10);
                if (s.outgoing.Count > 0)
                {
                    s.sending = true;
                    peer.sending = false;
                    s.status_word = "TRAFFIC";
                    peer.status_word = "TRAFFIC";
                    set_ptt(s, true);
                    set_ptt(peer, false);
                    byte[] part = new byte[Math.Min(Math.Min(chunk, 256), s.outgoing.Count)];
                    for (int i = 0; i < part.Length; i++) part[i] = s.outgoing.Dequeue();
                    peer.pending_link.Enqueue(Tuple.Create(7, part));
                    heard(peer, s);
                }
                else if (s.sending && peer.outgoing.Count == 0)
                {
                    // Nothing more to send: the link idles (this station keeps the direction).
                    s.status_word = "IDLE";
                    peer.status_word = "IDLE";
                    set_ptt(s, false);
                }
                if (s.state == "DISCONNECTING" && (s.outgoing.Count == 0 || (DateTime.UtcNow - s.disconnect_asked).TotalSeconds > 30))
                {
                    drop_link(s, "DISCONNECTED fm ", null);
                }
                return;
            }
            // Unproto data that stopped coming is one transmission in the protocol set.
            if (s.unproto_in.Count > 0 && (DateTime.UtcNow - s.unproto_last_data).TotalMilliseconds >= 200)
            {
                s.unproto_tx.Enqueue(Tuple.Create(s.protocol, s.unproto_in.ToArray()));
                s.unproto_in.Clear();
            }
            if (s.unproto_on_air != null && DateTime.UtcNow >= s.unproto_end)
            {
                byte[] data = s.unproto_on_air.Item2;
                log(s, s.unproto_on_air.Item1 + " frame of " + data.Length + " bytes sent");
                s.unproto_on_air = null;
                set_ptt(s, false);
                if (peer.host != null && peer.state == "IDLE")
                {
                    heard(peer, s);
                    for (int pos = 0; pos < data.Length; pos += 256)
                    {
                        peer.pending_monitor.Enqueue(Tuple.Create(6, data.Skip(pos).Take(256).ToArray()));
                    }
                }
            }
            if (s.unproto_on_air == null && s.unproto_tx.Count > 0 && !s.tune)
            {
                s.unproto_on_air = s.unproto_tx.Dequeue();
                s.unproto_end = DateTime.UtcNow.AddSeconds(1.0 + s.unproto_on_air.Item2.Length / 100.0);
                set_ptt(s, true);
                log(s, "sending " + s.unproto_on_air.Item1 + " frame of " + s.unproto_on_air.Item2.Length + " bytes");
            }
        }

        // The spectrum the station hears: noise, and the other station's signal while it
        // transmits; none while this station transmits or is linked.
        static void make_spectrum(Station s)
        {
            if (s.ptt || s.state == "CONNECTED" || s.state == "DISCONNECTING") return;
            for (int i = 0; i < 256; i++) s.spectrum[i] = (byte)(3 + random.Next(3));
            if (s.peer.ptt)
            {
                int from = s.peer.tune ? 126 : 96, to = s.peer.tune ? 130 : 160;
                for (int i = from; i < to; i++) s.spectrum[i] = (byte)(11 + random.Next(4));
            }
            s.spectrum_new = true;
        }
    }
}
