// Stand-in for the sound-card modem program that drives a radio (its TCP host interface):
// one program serving two stations, A and B, on this machine, so that two copies of the chat
// program can link with each other without a radio.
//
// Each station has a command port (text commands and status lines ending in CR), a data port
// (the link's bytes, command port + 1) and a KISS port (AX.25 UI frames in KISS framing, for
// broadcasts, beacons and calls). What one station sends reaches the other one after the time
// the "air" takes, with PTT, BUSY, BUFFER and SN status lines as the real modem gives them.
//
// Usage (build with `dotnet build`, run with mono):
//   mono bin/Debug/net48/ModemStandIn.exe [--host 127.0.0.1]
//        [--a-port 8300] [--a-kiss 8100] [--b-port 8400] [--b-kiss 8200]
//        [--snr-ab -5] [--snr-ba -8] [--rate 120] [--connect-seconds 3] [--quiet]
//        [--a-rig 4532] [--b-rig 4533]
//   --snr-ab: the SNR (dB) at which B hears A; --snr-ba: at which A hears B.
//   --rate: link bytes per second at 500 Hz bandwidth (2300 Hz is 4 times, 2750 Hz 5 times).
//   Data ports are the command ports + 1 (8301, 8401).
//   --a-rig / --b-rig: the rigctld port (on --host) of each station's radio; when both are given,
//   the stations hear each other only while their radios are on the same frequency.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModemStandIn
{
    /// <summary>
    /// One station's side of the stand-in modem: its ports, its registered callsigns and its link.
    /// </summary>
    class Station
    {
        public string name;
        public int command_port, kiss_port;
        public Station peer;
        public double snr_heard_by_peer;     // the SNR at which the peer hears this station

        // One lock for both stations: what one does changes the other's state.
        public object sync => Program.air;
        public TcpClient command_client, data_client;
        public readonly List<TcpClient> kiss_clients = new List<TcpClient>();
        public List<string> mycalls = new List<string>();
        public bool listen;
        public string bandwidth = "500";
        public bool registered_sent;

        // Link state: "IDLE", "CONNECTING", "CONNECTED", "DISCONNECTING".
        public string state = "IDLE";
        public string link_source = "", link_destination = "";
        public DateTime connect_started;
        public DateTime disconnect_asked;
        public readonly Queue<byte> outgoing = new Queue<byte>();
        public bool ptt;
        public readonly Queue<byte[]> kiss_outgoing = new Queue<byte[]>();
        public DateTime last_keepalive = DateTime.UtcNow;
        public int rig_port;                 // rigctld port of this station's radio (0: none)
        public long frequency;               // its frequency as rigctld last gave it
    }

    static class Program
    {
        internal static readonly object air = new object();
        static string host = "127.0.0.1";
        static double rate = 120;
        static double connect_seconds = 3;
        static bool quiet;
        static readonly Random random = new Random();
        static Station a = new Station { name = "A", command_port = 8300, kiss_port = 8100, snr_heard_by_peer = -5 };
        static Station b = new Station { name = "B", command_port = 8400, kiss_port = 8200, snr_heard_by_peer = -8 };

        static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length || (i < args.Length && args[i] == "--quiet"); i++)
            {
                string opt = args[i];
                if (opt == "--quiet") { quiet = true; continue; }
                string val = args[++i];
                switch (opt)
                {
                    case "--host": host = val; break;
                    case "--a-port": a.command_port = int.Parse(val); break;
                    case "--a-kiss": a.kiss_port = int.Parse(val); break;
                    case "--b-port": b.command_port = int.Parse(val); break;
                    case "--b-kiss": b.kiss_port = int.Parse(val); break;
                    case "--snr-ab": a.snr_heard_by_peer = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--snr-ba": b.snr_heard_by_peer = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--rate": rate = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--connect-seconds": connect_seconds = double.Parse(val, CultureInfo.InvariantCulture); break;
                    case "--a-rig": a.rig_port = int.Parse(val); break;
                    case "--b-rig": b.rig_port = int.Parse(val); break;
                    default: Console.Error.WriteLine("unknown option " + opt); return 2;
                }
            }
            a.peer = b;
            b.peer = a;
            foreach (Station s in new[] { a, b })
            {
                listen_on(s.command_port, c => serve_command(s, c));
                listen_on(s.command_port + 1, c => serve_data(s, c));
                listen_on(s.kiss_port, c => serve_kiss(s, c));
                log(s, "command " + s.command_port + ", data " + (s.command_port + 1) + ", KISS " + s.kiss_port);
            }
            if (a.rig_port > 0 && b.rig_port > 0)
            {
                new Thread(() =>
                {
                    while (true)
                    {
                        foreach (Station s in new[] { a, b }) read_rig_frequency(s);
                        Thread.Sleep(500);
                    }
                }) { IsBackground = true }.Start();
            }
            while (true)
            {
                Thread.Sleep(100);
                foreach (Station s in new[] { a, b })
                {
                    try { tick(s); } catch (Exception ex) { log(s, "tick error: " + ex.Message); }
                }
            }
        }

        // Asks the station's rigctld for its frequency ("f").
        static void read_rig_frequency(Station s)
        {
            try
            {
                using (TcpClient c = new TcpClient(host, s.rig_port))
                {
                    c.ReceiveTimeout = 2000;
                    NetworkStream ns = c.GetStream();
                    byte[] ask = Encoding.ASCII.GetBytes("f\n");
                    ns.Write(ask, 0, ask.Length);
                    string line = new StreamReader(ns, Encoding.ASCII).ReadLine();
                    long f;
                    if (long.TryParse((line ?? "").Trim(), out f) && f != s.frequency)
                    {
                        s.frequency = f;
                        log(s, "radio on " + f + " Hz");
                    }
                }
            }
            catch (Exception ex)
            {
                log(s, "rigctld on " + s.rig_port + " not read: " + ex.Message);
            }
        }

        // The two stations hear each other: always, or with both rigs given, on the same frequency.
        static bool same_frequency(Station s)
        {
            if (s.rig_port <= 0 || s.peer.rig_port <= 0) return true;
            return s.frequency == s.peer.frequency;
        }

        static void log(Station s, string text)
        {
            if (!quiet) Console.WriteLine(DateTime.UtcNow.ToString("HH:mm:ss.fff") + " [" + s.name + "] " + text);
        }

        static void listen_on(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    Thread worker = new Thread(() => serve(client)) { IsBackground = true };
                    worker.Start();
                }
            }) { IsBackground = true };
            t.Start();
        }

        // A status line to the station's program on its command port.
        static void status(Station s, string line)
        {
            TcpClient c = s.command_client;
            if (c == null) return;
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\r");
                lock (c) c.GetStream().Write(bytes, 0, bytes.Length);
                if (line != "IAMALIVE") log(s, "< " + line);
            }
            catch (Exception) { }
        }

        static void send_bytes(TcpClient c, byte[] bytes)
        {
            if (c == null) return;
            try
            {
                lock (c) c.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception) { }
        }

        static string sn_text(Station sender)
        {
            double v = sender.snr_heard_by_peer + (random.NextDouble() - 0.5) * 2.0;
            return "SN " + v.ToString("0.0", CultureInfo.InvariantCulture);
        }

        static void serve_command(Station s, TcpClient client)
        {
            lock (s.sync)
            {
                if (s.command_client != null) { try { s.command_client.Close(); } catch (Exception) { } }
                s.command_client = client;
                s.registered_sent = false;
            }
            log(s, "program connected to the command port");
            StringBuilder line = new StringBuilder();
            try
            {
                NetworkStream ns = client.GetStream();
                byte[] buf = new byte[1024];
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        char ch = (char)buf[i];
                        if (ch == '\r' || ch == '\n')
                        {
                            if (line.Length > 0) command(s, line.ToString().Trim());
                            line.Clear();
                        }
                        else line.Append(ch);
                    }
                }
            }
            catch (Exception) { }
            log(s, "program left the command port");
            lock (s.sync)
            {
                if (s.command_client == client)
                {
                    s.command_client = null;
                    s.listen = false;
                    s.mycalls.Clear();
                    if (s.state != "IDLE") drop_link(s, false);
                }
            }
        }

        static void command(Station s, string text)
        {
            log(s, "> " + text);
            string[] p = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string cmd = p[0].ToUpperInvariant();
            lock (s.sync)
            {
                switch (cmd)
                {
                    case "MYCALL":
                        if (p.Length < 2) { status(s, "WRONG"); return; }
                        s.mycalls = p.Skip(1).Select(x => x.ToUpperInvariant()).ToList();
                        status(s, "OK");
                        if (!s.registered_sent)
                        {
                            s.registered_sent = true;
                            status(s, "REGISTERED " + s.mycalls[0]);
                        }
                        return;
                    case "LISTEN":
                        s.listen = p.Length > 1 && p[1].ToUpperInvariant() == "ON";
                        status(s, "OK");
                        return;
                    case "BW500": case "BW2300": case "BW2750":
                        s.bandwidth = cmd.Substring(2);
                        status(s, "OK");
                        return;
                    case "CHAT": case "PUBLIC": case "COMPRESSION": case "CWID": case "P2P": case "WINLINK": case "ENCRYPTION":
                        status(s, "OK");
                        return;
                    case "VERSION":
                        status(s, "VERSION 1.0-standin");
                        return;
                    case "CONNECT":
                        if (p.Length < 3 || s.state != "IDLE") { status(s, "WRONG"); return; }
                        s.link_source = p[1].ToUpperInvariant();
                        s.link_destination = p[2].ToUpperInvariant();
                        s.state = "CONNECTING";
                        s.connect_started = DateTime.UtcNow;
                        status(s, "OK");
                        set_ptt(s, true);
                        return;
                    case "DISCONNECT":
                        status(s, "OK");
                        if (s.state == "CONNECTING") { drop_link(s, true); return; }
                        if (s.state == "CONNECTED")
                        {
                            s.state = "DISCONNECTING";
                            s.disconnect_asked = DateTime.UtcNow;
                        }
                        return;
                    case "ABORT":
                        status(s, "OK");
                        if (s.state != "IDLE") drop_link(s, true);
                        return;
                }
            }
            status(s, "WRONG");
        }

        static void set_ptt(Station s, bool on)
        {
            if (s.ptt == on) return;
            s.ptt = on;
            status(s, on ? "PTT ON" : "PTT OFF");
            // The other station hears the signal on the frequency unless it is this station's
            // link partner decoding it.
            if ((s.peer.state != "CONNECTED" || s.state != "CONNECTED") && (!on || same_frequency(s)))
            {
                status(s.peer, on ? "BUSY ON" : "BUSY OFF");
            }
        }

        // Ends the link on both sides (the peer's program hears the link drop).
        static void drop_link(Station s, bool tell_self)
        {
            Station peer = s.peer;
            bool peer_linked = peer.state != "IDLE" && peer.link_source == s.link_source && peer.link_destination == s.link_destination;
            bool was_connected = s.state == "CONNECTED" || s.state == "DISCONNECTING";
            s.state = "IDLE";
            s.outgoing.Clear();
            set_ptt(s, false);
            if (tell_self) status(s, "DISCONNECTED");
            if (was_connected) status(s, "BUFFER 0");
            if (peer_linked)
            {
                lock (peer.sync)
                {
                    peer.state = "IDLE";
                    peer.outgoing.Clear();
                    set_ptt(peer, false);
                    status(peer, "DISCONNECTED");
                }
            }
        }

        static void serve_data(Station s, TcpClient client)
        {
            lock (s.sync)
            {
                if (s.data_client != null) { try { s.data_client.Close(); } catch (Exception) { } }
                s.data_client = client;
            }
            try
            {
                NetworkStream ns = client.GetStream();
                byte[] buf = new byte[4096];
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    lock (s.sync)
                    {
                        if (s.state != "CONNECTED") continue;     // no link: the bytes are dropped
                        for (int i = 0; i < n; i++) s.outgoing.Enqueue(buf[i]);
                        status(s, "BUFFER " + s.outgoing.Count);
                    }
                }
            }
            catch (Exception) { }
            lock (s.sync) { if (s.data_client == client) s.data_client = null; }
        }

        static void serve_kiss(Station s, TcpClient client)
        {
            lock (s.sync) s.kiss_clients.Add(client);
            List<byte> frame = new List<byte>();
            bool in_frame = false;
            try
            {
                NetworkStream ns = client.GetStream();
                byte[] buf = new byte[4096];
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (buf[i] == 0xC0)
                        {
                            if (in_frame && frame.Count > 1)
                            {
                                List<byte> whole = new List<byte> { 0xC0 };
                                whole.AddRange(frame);
                                whole.Add(0xC0);
                                lock (s.sync) s.kiss_outgoing.Enqueue(whole.ToArray());
                                log(s, "KISS frame of " + whole.Count + " bytes queued");
                            }
                            frame.Clear();
                            in_frame = true;
                        }
                        else if (in_frame) frame.Add(buf[i]);
                    }
                }
            }
            catch (Exception) { }
            lock (s.sync) s.kiss_clients.Remove(client);
        }

        static double bytes_per_second(Station s)
        {
            double factor = s.bandwidth == "2750" ? 5 : s.bandwidth == "2300" ? 4 : 1;
            return rate * factor;
        }

        // Every 100 ms: connect attempts, the link's bytes, KISS frames and keep-alives.
        static void tick(Station s)
        {
            Station peer = s.peer;
            lock (s.sync)
            {
                if ((DateTime.UtcNow - s.last_keepalive).TotalSeconds >= 60)
                {
                    s.last_keepalive = DateTime.UtcNow;
                    status(s, "IAMALIVE");
                }
                if (s.state == "CONNECTING")
                {
                    double waited = (DateTime.UtcNow - s.connect_started).TotalSeconds;
                    bool answers = false;
                    lock (peer.sync)
                    {
                        answers = peer.command_client != null && peer.listen && peer.state == "IDLE" && peer.mycalls.Contains(s.link_destination) && same_frequency(s);
                        if (answers && waited >= connect_seconds)
                        {
                            status(peer, "PENDING");
                            status(peer, sn_text(s));
                            set_ptt(s, false);
                            peer.state = "CONNECTED";
                            peer.link_source = s.link_source;
                            peer.link_destination = s.link_destination;
                            s.state = "CONNECTED";
                            string line = "CONNECTED " + s.link_source + " " + s.link_destination + " " + s.bandwidth;
                            status(s, line);
                            status(peer, line);
                            status(s, sn_text(peer));
                            return;
                        }
                    }
                    if (!answers && waited >= connect_seconds * 4)
                    {
                        log(s, "no answer from " + s.link_destination);
                        drop_link(s, true);
                    }
                    return;
                }
                if (s.state == "CONNECTED" || s.state == "DISCONNECTING")
                {
                    int chunk = (int)Math.Max(1, bytes_per_second(s) / 10);
                    if (s.outgoing.Count > 0)
                    {
                        set_ptt(s, true);
                        byte[] part = new byte[Math.Min(chunk, s.outgoing.Count)];
                        for (int i = 0; i < part.Length; i++) part[i] = s.outgoing.Dequeue();
                        lock (peer.sync)
                        {
                            send_bytes(peer.data_client, part);
                            if (random.Next(10) == 0 || s.outgoing.Count == 0) status(peer, sn_text(s));
                        }
                        status(s, "BUFFER " + s.outgoing.Count);
                        if (s.outgoing.Count == 0) set_ptt(s, false);
                    }
                    if (s.state == "DISCONNECTING" && (s.outgoing.Count == 0 || (DateTime.UtcNow - s.disconnect_asked).TotalSeconds > 30))
                    {
                        drop_link(s, true);
                    }
                    return;
                }
                if (s.kiss_outgoing.Count > 0 && !s.ptt)
                {
                    byte[] frame = s.kiss_outgoing.Dequeue();
                    set_ptt(s, true);
                    double seconds = 1.0 + frame.Length / bytes_per_second(s);
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        Thread.Sleep((int)(seconds * 1000));
                        lock (s.sync)
                        {
                            lock (peer.sync)
                            {
                                status(peer, sn_text(s));
                                Thread.Sleep(50);
                                if (same_frequency(s))
                                {
                                    foreach (TcpClient k in peer.kiss_clients.ToList()) send_bytes(k, frame);
                                    log(peer, "KISS frame of " + frame.Length + " bytes delivered");
                                }
                            }
                            set_ptt(s, false);
                        }
                    });
                }
            }
        }
    }
}
