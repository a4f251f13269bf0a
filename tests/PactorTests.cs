using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace VarAC.Tests
{
    /// <summary>
    /// The Pactor modem through the core: station A is the core, linked through the Pactor modem
    /// stand-in (started as a process) with station B, which the test drives in host mode itself.
    /// </summary>
    public class PactorTests : IDisposable
    {
        /// <summary>
        /// The base is chosen once per run, in steps of 20 from 18500 to 19480; each instance then
        /// claims the next two ports. For a random value of 3 the base is 18560, so the first
        /// instance gets 18562 and 18563 and the second gets 18564 and 18565.
        /// </summary>
        static int next_port = 18500 + new Random().Next(0, 50) * 20;
        readonly Process standin;
        readonly int port_a, port_b;
        readonly VarAC core;
        station_b b;

        public PactorTests()
        {
            // Interlocked.Add returns the incremented value, so instances built in parallel never
            // share a pair.
            port_a = Interlocked.Add(ref next_port, 2);
            port_b = port_a + 1;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PactorStandIn.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "--a-port " + port_a + " --b-port " + port_b + " --connect-seconds 1 --quiet")
            {
                UseShellExecute = false,
            };
            standin = Process.Start(info);
            Thread.Sleep(1500);
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("Mycall", "K1AAA", "MY_INFO");
            ini.Write("MyLocator", "FN42", "MY_INFO");
            ini.Write("MainModemType", "PACTOR", "OTHER");
            ini.Write("ControlMethod", "TCP", "PACTOR_CONFIGS");
            ini.Write("TCPHost", "127.0.0.1", "PACTOR_CONFIGS");
            ini.Write("TCPPort", port_a.ToString(), "PACTOR_CONFIGS");
            ini.Write("CRCHostmode", "ON", "PACTOR_CONFIGS");
            // MaxLevel 4 is also the level the mid-link change test expects to come back once its
            // changed link ends.
            ini.Write("MaxLevel", "4", "PACTOR_CONFIGS");
            ini.Write("AcceptMidLinkPactorLevelChange", "ON", "PACTOR_CONFIGS");
            VarAC.load_settings();
            core = TestRun.core();
        }

        public void Dispose()
        {
            // Each step sits in its own try so that a failure in one still lets the rest run; b is
            // null in tests that never created station B.
            try { b?.close(); } catch (Exception) { }
            try { VarAC.pactor_disconnect(); } catch (Exception) { }
            try { standin.Kill(); } catch (Exception) { }
            // Reloads the settings so that changes a test made to them don't carry into the next
            // test.
            VarAC.load_settings();
        }

        /// <summary>
        /// Polls the condition every 100 ms, seconds × 10 times, then checks once more; with the
        /// default of 15 that is 150 polls and a final check, returning whether the condition ever
        /// held.
        /// </summary>
        static bool wait_for(Func<bool> condition, int seconds = 15)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        // A's modem connected, B listening, A calls B.
        void link_a_to_b()
        {
            // The modem link must be up before the call, and B is created and set listening before
            // the call so the call has a station to reach.
            core.map_action("ModemConnect");
            Assert.True(VarAC.pactor_connected_to_modem);
            b = new station_b(port_b, "K2BBB");
            core.map_action("Connect:K2BBB");
            // Both sides have to agree: the core's flag and B's own status, which is kept by B's
            // poll loop.
            Assert.True(wait_for(() => VarAC.connected_to_station && b.linked), "no link");
        }

        /// <summary>
        /// Counts datastream rows of one entry type whose text matches exactly; the tests expect a
        /// line the core sent under type 2 and a line it received under type 1, so a duplicate
        /// store would show as a count of 2.
        /// </summary>
        static int datastream_count(int type, string text)
        {
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM datastream WHERE datastream_entry_type_id = @type AND entry = @text", conn))
            {
                cmd.Parameters.AddWithValue("@type", type);
                cmd.Parameters.AddWithValue("@text", text);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void a_call_links_and_a_chat_line_goes_each_way()
        {
            link_a_to_b();
            Assert.Equal("K2BBB", VarAC.connected_to_fullcallsign);
            VarAC.enqueue_message_from_other_form = "Hello over Pactor";
            Assert.True(wait_for(() => b.received_text().Contains("Hello over Pactor")), "B didn't get the line");
            Assert.True(wait_for(() => datastream_count(2, "Hello over Pactor") == 1));
            b.send_message("Hi, B here");
            Assert.True(wait_for(() => datastream_count(1, "Hi, B here") == 1), "A didn't store B's line");
        }

        [Fact]
        public void the_level_chosen_before_a_call_is_the_link_level()
        {
            core.map_action("ModemConnect");
            // The level is chosen after the modem link but before the call, so the test shows the
            // call uses it rather than MaxLevel 4.
            core.map_action("PactorLevel|2");
            Assert.Equal(2, VarAC.pactor_level_currently_selected);
            b = new station_b(port_b, "K2BBB");
            core.map_action("Connect:K2BBB");
            Assert.True(wait_for(() => VarAC.connected_to_station && core.pactor_level == 2), "link not at level 2");
            Assert.Equal(2, VarAC.pactor_level_last);
        }

        [Fact]
        public void a_level_change_asked_during_a_link_is_taken_and_the_link_made_again()
        {
            link_a_to_b();
            // The request travels as an ordinary framed message from B, not as a host-mode
            // command.
            b.send_message("<PACTOR_LEVEL:3>");
            Assert.True(wait_for(() => b.received_text().Contains("<PACTOR_LEVEL_ACCEPT:3>")), "no accept");
            Assert.Equal(3, VarAC.pactor_level_currently_selected);
            Assert.True(VarAC.pactor_change_level_mid_link_expecting_reconnect);
            // B, which asked, drops the link and calls again.
            b.command(31, "DISCONNECT");
            Assert.True(wait_for(() => !VarAC.connected_to_station));
            // B calling back checks that the core takes an incoming link while it expects the
            // reconnect, and that it clears the flag once linked.
            b.command(31, "CONNECT K1AAA");
            Assert.True(wait_for(() => VarAC.connected_to_station && core.pactor_level == 3), "not linked again at level 3");
            Assert.False(VarAC.pactor_change_level_mid_link_expecting_reconnect);
            // When that link ends, the level chosen before comes back.
            b.command(31, "DISCONNECT");
            // 4 is the MaxLevel written in the constructor.
            Assert.True(wait_for(() => !VarAC.connected_to_station && VarAC.pactor_level_currently_selected == 4));
        }

        [Fact]
        public void a_wrong_port_is_reported_as_the_modem_not_answering()
        {
            new IniFile(VarAC.varac_ini_file).Write("TCPPort", (port_b + 7).ToString(), "PACTOR_CONFIGS");
            core.map_action("ModemConnect");
            Assert.False(VarAC.pactor_connected_to_modem);
            // The button stays in its CONNECT state, and the notice text is matched exactly,
            // newline included.
            Assert.Equal("CONNECT", VarAC.button_connect_modem_state);
            Assert.Equal("The modem didn't answer\nCheck that the Pactor modem is on and set up in Settings", VarAC.map_notice);
        }

        /// <summary>
        /// Station B's program, as far as the tests need it: host mode (JHOST1) over TCP, its
        /// callsign, listening, and a poll loop that keeps the link status and the bytes received.
        /// </summary>
        class station_b
        {
            readonly TcpClient client;
            readonly NetworkStream stream;
            /// <summary>
            /// Guards a whole request together with its answer, so the poll thread and the test's
            /// command calls never interleave bytes on the stream.
            /// </summary>
            readonly object io = new object();
            /// <summary>
            /// Holds the bytes of every data answer (code 7); the poll thread appends them and
            /// received_text reads them, both under a lock on the list itself.
            /// </summary>
            readonly List<byte> received = new List<byte>();
            volatile bool stop;
            /// <summary>
            /// Set only from status answers (code 3), so it keeps its last value between them.
            /// </summary>
            public volatile bool linked;

            public station_b(int port, string callsign)
            {
                client = new TcpClient("127.0.0.1", port);
                stream = client.GetStream();
                // A stalled read throws after five seconds instead of hanging; in the poll thread,
                // that ends the loop.
                stream.ReadTimeout = 5000;
                // ESC JHOST1 CR switches the modem into host mode, and from then on everything
                // goes as binary frames through exchange; the 300 ms pause lets the switch take
                // hold first.
                byte[] jhost = Encoding.ASCII.GetBytes("\x1bJHOST1\r");
                stream.Write(jhost, 0, jhost.Length);
                Thread.Sleep(300);
                // Channel 0 carries these set-up commands; link commands and polling use channel
                // 31.
                command(0, "MYCALL " + callsign);
                command(0, "LISTEN ON");
                new Thread(() =>
                {
                    while (!stop)
                    {
                        Thread.Sleep(50);
                        try
                        {
                            // Polls with G until answer code 0 says nothing is pending, so each
                            // wake-up drains every queued status and data answer before the next
                            // 50 ms sleep.
                            while (true)
                            {
                                var a = exchange(31, 1, Encoding.ASCII.GetBytes("G"));
                                if (a.Item1 == 0) break;
                                if (a.Item1 == 3) linked = Encoding.ASCII.GetString(a.Item2).Contains("CONNECTED to");
                                if (a.Item1 == 7) lock (received) received.AddRange(a.Item2);
                            }
                        }
                        catch (Exception)
                        {
                            // Any read error, including the one that close causes, ends the thread
                            // for good.
                            return;
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public void close()
            {
                stop = true;
                // Closing the socket makes a pending read in the poll thread throw, which stops
                // the thread even while it is blocked.
                client.Close();
            }

            public string received_text()
            {
                // Decodes everything received so far on each call, so callers poll it through
                // wait_for.
                lock (received) return Encoding.UTF8.GetString(received.ToArray());
            }

            public void command(int channel, string text)
            {
                exchange(channel, 1, Encoding.ASCII.GetBytes(text));
            }

            // A message as the link frames it: SOH, its length, STX, its bytes, the terminator.
            public void send_message(string text)
            {
                byte[] body = Encoding.UTF8.GetBytes(text);
                // For example, "Hi, B here" is 10 UTF-8 bytes, giving 01, '1', '0', 02, the ten
                // bytes, then CR LF; the frame is sent with code 0, as data rather than as a
                // command.
                byte[] frame = new byte[] { 1 }.Concat(Encoding.ASCII.GetBytes(body.Length.ToString())).Concat(new byte[] { 2 }).Concat(body).Concat(Encoding.ASCII.GetBytes("\r\n")).ToArray();
                exchange(31, 0, frame);
            }

            // One frame out, its answer back: (code, text or bytes).
            Tuple<int, byte[]> exchange(int channel, int code, byte[] info)
            {
                lock (io)
                {
                    // The frame is the channel, the code, the info length minus one, then the
                    // info; callers here always pass at least one byte.
                    byte[] f = new byte[] { (byte)channel, (byte)code, (byte)(info.Length - 1) }.Concat(info).ToArray();
                    stream.Write(f, 0, f.Length);
                    // The first byte of the answer echoes the channel and is dropped.
                    stream.ReadByte();
                    int answer = stream.ReadByte();
                    var data = new List<byte>();
                    // Codes 1 to 5 carry text read up to a zero byte. Codes 6 and 7 carry a length
                    // byte holding the count minus one, followed by that many bytes. Any other
                    // code, such as 0, carries nothing more.
                    if (answer >= 1 && answer <= 5)
                    {
                        int x;
                        while ((x = stream.ReadByte()) > 0) data.Add((byte)x);
                    }
                    else if (answer == 6 || answer == 7)
                    {
                        int n = stream.ReadByte() + 1;
                        for (int i = 0; i < n; i++) data.Add((byte)stream.ReadByte());
                    }
                    return Tuple.Create(answer, data.ToArray());
                }
            }
        }
    }
}
