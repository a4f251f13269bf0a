/*
 * Integration tests that run the core as station A against the ModemStandIn modem, hosted in this
 * process, while a PeerStation plays station B over TCP. They check how the EmComm options change
 * beacons, SNR and call ID sending, check-in replies, last-connection peeking, the QSY selector
 * and QSY broadcasts. Each test calls StandInModem.start first: it launches the modem once per
 * process, resets settings and connects the core once, reusing it afterwards. PeerStation then
 * opens B's connections and feeds incoming link messages and KISS frames into blocking queues,
 * which the tests poll with timeouts. The options live in VarAC static fields shared across tests,
 * so each test sets what it needs after start, and disposal waits for the link to drop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    /// <summary>
    /// The modem stand-in (stubs/ModemStandIn) run in this process on ports of its own: the core
    /// is station A, a PeerStation plays station B.
    /// </summary>
    static class StandInModem
    {
        /// <summary>
        /// Static fields initialize in textual order, so free_base runs once for a_kiss and the
        /// rest are offsets from it. With base 30000 this gives A's KISS 30000, B's KISS 30100, A's
        /// command 30200 with data on 30201, and B's command 30300 with data on 30301.
        /// </summary>
        public static readonly int a_kiss = free_base(), a_port = a_kiss + 200, b_kiss = a_kiss + 100, b_port = a_kiss + 300;

        // A port number whose +0, +100, +200, +201, +300 and +301 are all free on this machine.
        static int free_base()
        {
            // Up to 200 random bases in 20000..59999 are tried.
            Random random = new Random();
            for (int tries = 0; tries < 200; tries++)
            {
                int b = random.Next(20000, 60000);
                try
                {
                    // The +201 and +301 offsets are the data ports, which sit one above each
                    // command port; all six are bound on loopback and released again as a probe.
                    var listeners = new[] { 0, 100, 200, 201, 300, 301 }.Select(o => new TcpListener(System.Net.IPAddress.Loopback, b + o)).ToList();
                    listeners.ForEach(l => l.Start());
                    listeners.ForEach(l => l.Stop());
                    return b;
                }
                catch (SocketException)
                {
                }
            }
            // After 200 bases that each had a port in use, a fixed base is returned.
            return 18100;
        }
        public const string a_call = "DL1EMA", b_call = "G4EMB";
        static VarAC core;
        static bool started;

        /// <summary>
        /// A fresh run of the core (Simple mode, every EmComm option off) connected to the
        /// stand-in as station A, with no link up.
        /// </summary>
        public static VarAC start()
        {
            // The started flag makes the modem thread launch only on the first call in the
            // process.
            if (!started)
            {
                started = true;
                // throwOnError is true, so a missing ModemStandIn assembly fails the test here
                // rather than with a null.
                Type program = Type.GetType("ModemStandIn.Program, ModemStandIn", true);
                MethodInfo main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                string[] args = { "--a-port", a_port.ToString(), "--a-kiss", a_kiss.ToString(), "--b-port", b_port.ToString(), "--b-kiss", b_kiss.ToString(), "--connect-seconds", "0.5", "--rate", "2000", "--quiet" };
                // Main runs on a background thread so it cannot keep the test process alive, and
                // the 300 ms sleep gives it time to open its listening ports.
                new Thread(() => main.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
                Thread.Sleep(300);
            }
            // Waits up to 10 s for a link left by an earlier test to drop; the result is not
            // asserted.
            wait_for(() => !VarAC.connected_to_station && !VarAC.trying_to_connect_station, 10000);
            TestRun.start();
            // The ini gets A's call and ports before load_settings reads them, so this write must
            // come first.
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("Mycall", a_call, "MY_INFO");
            ini.Write("VarahfMainPort", a_port.ToString(), "VARAHF_CONFIG");
            ini.Write("VarahfMainKissPort", a_kiss.ToString(), "VARAHF_CONFIG");
            VarAC.load_settings();
            // Set after load_settings so it overrides whatever mode was loaded.
            VarAC.operation_mode = "Simple";
            // Off any calling frequency (where the link holds back call ID, SNR and check-in
            // answers), with the PTT free, whatever an earlier test left.
            VarAC.current_freq = 0;
            VarAC.disable_ptt = false;
            // The core is created and connected to the modem only once; later calls just assert
            // that it is still connected.
            if (core == null)
            {
                core = TestRun.core();
                core.modem_connect();
                Assert.True(wait_for(() => VarAC.vara_registered, 5000), "the stand-in registered station A");
            }
            Assert.True(VarAC.vara_connected_to_modem);
            return core;
        }

        /// <summary>
        /// Polls every 50 ms and returns true as soon as done holds, or false once more than ms
        /// milliseconds have passed, so 5000 allows about 100 polls.
        /// </summary>
        public static bool wait_for(Func<bool> done, int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done())
            {
                if (w.ElapsedMilliseconds > ms) return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }

    /// <summary>
    /// Station B on the stand-in: its command, data and KISS ports, used as the modem's host
    /// interface has them (link messages are SOH, byte length, STX and the UTF-8 text).
    /// </summary>
    sealed class PeerStation : IDisposable
    {
        /// <summary>
        /// The clients connect in field initializers, so constructing a PeerStation throws unless
        /// start has already launched the modem; data is the command port plus one.
        /// </summary>
        readonly TcpClient command = new TcpClient("127.0.0.1", StandInModem.b_port);
        readonly TcpClient data = new TcpClient("127.0.0.1", StandInModem.b_port + 1);
        readonly TcpClient kiss = new TcpClient("127.0.0.1", StandInModem.b_kiss);
        public readonly BlockingCollection<string> messages = new BlockingCollection<string>();
        public readonly BlockingCollection<byte[]> frames = new BlockingCollection<byte[]>();

        public PeerStation()
        {
            // The readers start before MYCALL and LISTEN are sent, and the command replies are
            // drained into Stream.Null so that socket's buffer never fills.
            new Thread(read_data) { IsBackground = true }.Start();
            new Thread(read_kiss) { IsBackground = true }.Start();
            new Thread(() => { try { command.GetStream().CopyTo(System.IO.Stream.Null); } catch (Exception) { } }) { IsBackground = true }.Start();
            send_command("MYCALL " + StandInModem.b_call);
            send_command("LISTEN ON");
        }

        public void send_command(string text)
        {
            // Commands are ASCII text ending in a carriage return.
            byte[] b = Encoding.ASCII.GetBytes(text + "\r");
            command.GetStream().Write(b, 0, b.Length);
        }

        /// <summary>Calls station A and waits until the core has the link.</summary>
        public void link_to_core()
        {
            // The arguments are B's own call followed by the call being dialled.
            send_command("CONNECT " + StandInModem.b_call + " " + StandInModem.a_call);
            Assert.True(StandInModem.wait_for(() => VarAC.connected_to_station, 5000), "the core took the link");
        }

        public void send_message(string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            // The length is the UTF-8 byte count, not the character count: "hi" goes out as 01 '2'
            // 02 'h' 'i', and "é" takes length 2.
            byte[] head = Encoding.ASCII.GetBytes(body.Length.ToString());
            byte[] frame = new byte[] { 0x01 }.Concat(head).Concat(new byte[] { 0x02 }).Concat(body).ToArray();
            data.GetStream().Write(frame, 0, frame.Length);
        }

        public void send_frame(byte[] frame)
        {
            kiss.GetStream().Write(frame, 0, frame.Length);
        }

        /// <summary>The link messages from the core until one matches (null after ms).</summary>
        public List<string> messages_until(Func<string, bool> last, int ms)
        {
            // Messages taken here are consumed from the queue; the returned list ends with the
            // matching one, and on timeout everything collected is dropped.
            var got = new List<string>();
            Stopwatch w = Stopwatch.StartNew();
            while (w.ElapsedMilliseconds < ms)
            {
                if (!messages.TryTake(out string m, 100)) continue;
                got.Add(m);
                if (last(m)) return got;
            }
            return null;
        }

        public byte[] next_frame(int ms)
        {
            // Returns null if no frame arrives within ms.
            return frames.TryTake(out byte[] f, ms) ? f : null;
        }

        void read_data()
        {
            try
            {
                var s = data.GetStream();
                // state 0 waits for SOH, state 1 collects the decimal length digits up to STX, and
                // state 2 collects exactly len body bytes, then queues the decoded text and
                // returns to 0.
                int state = 0, len = 0;
                var length = new StringBuilder();
                var body = new List<byte>();
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b == 0x01) { state = 1; length.Clear(); continue; }
                    if (state == 1)
                    {
                        if (b == 0x02) { len = int.Parse(length.ToString()); body.Clear(); state = 2; }
                        else length.Append((char)b);
                        continue;
                    }
                    if (state != 2) continue;
                    body.Add((byte)b);
                    if (body.Count < len) continue;
                    messages.Add(Encoding.UTF8.GetString(body.ToArray()));
                    state = 0;
                }
            }
            catch (Exception) { }
        }

        void read_kiss()
        {
            try
            {
                var s = kiss.GetStream();
                var frame = new List<byte>();
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    // Bytes before the first FEND (0xC0) are ignored, and no FESC unescaping is
                    // done, so queued frames stay as raw KISS bytes for decode_ax25_message.
                    if (b != 0xC0)
                    {
                        if (frame.Count > 0) frame.Add((byte)b);
                        continue;
                    }
                    // C0 00 41 42 C0 has four collected bytes when the closing FEND arrives, so it
                    // is queued as all five bytes; a bare C0 C0 pair is dropped. The closing FEND
                    // also opens the next frame.
                    if (frame.Count > 2)
                    {
                        frame.Add(0xC0);
                        frames.Add(frame.ToArray());
                    }
                    frame.Clear();
                    frame.Add(0xC0);
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            foreach (TcpClient c in new[] { command, data, kiss }) { try { c.Close(); } catch (Exception) { } }
            // Waits for the core to see the link drop so the next test starts unlinked.
            StandInModem.wait_for(() => !VarAC.connected_to_station, 5000);
        }
    }

    public class EmcommTests
    {
        /// <summary>
        /// Enqueued after the link comes up; since messages arrive in order, receiving it bounds
        /// everything the core sent while opening the link.
        /// </summary>
        const string marker = "end of test";

        [Theory]
        [InlineData("EmComm", "1")]
        [InlineData("Simple", "0")]
        public void a_beacon_is_marked_emcomm_in_emcomm_mode(string mode, string flag)
        {
            VarAC core = StandInModem.start();
            using (var b = new PeerStation())
            {
                VarAC.operation_mode = mode;
                // The beacon goes out over KISS, so B's KISS reader receives it; Item2 is the
                // sender and Item4 the body.
                core.beacon_once();
                byte[] frame = b.next_frame(8000);
                Assert.NotNull(frame);
                var d = VarAC.decode_ax25_message(frame);
                Assert.Equal(StandInModem.a_call, d.Item2);
                Assert.StartsWith("<BEACON:", d.Item4);
                // locator|emcomm|email|ai|bbs|data
                Assert.Equal(flag, VarAC.tag_decode(d.Item4, "<BEACON:").Split('|')[1]);
            }
        }

        [Theory]
        [InlineData("EmComm", false)]
        [InlineData("Simple", true)]
        public void disable_snr_sending_suppresses_the_snr_report_in_emcomm_mode(string mode, bool sent)
        {
            StandInModem.start();
            // The option is on in both cases, so the Simple case shows it only takes effect in
            // EmComm mode.
            VarAC.emcomm_disable_snr_sending = true;
            VarAC.operation_mode = mode;
            using (var b = new PeerStation())
            {
                b.link_to_core();
                VarAC.enqueue_message_from_other_form = marker;
                List<string> got = b.messages_until(m => m == marker, 8000);
                Assert.NotNull(got);
                // Seeing <DE: confirms the opening exchange reached B, so the absence or presence
                // of the SNR report is meaningful.
                Assert.Contains(got, m => m.StartsWith("<DE:" + StandInModem.a_call));
                Assert.Equal(sent, got.Any(m => m.StartsWith(VarAC.tag_sn)));
            }
        }

        [Fact]
        public void disable_call_id_sending_leaves_out_the_call_id_in_emcomm_mode()
        {
            StandInModem.start();
            VarAC.emcomm_disable_call_id_sending = true;
            VarAC.operation_mode = "EmComm";
            using (var b = new PeerStation())
            {
                b.link_to_core();
                VarAC.enqueue_message_from_other_form = marker;
                List<string> got = b.messages_until(m => m == marker, 8000);
                Assert.NotNull(got);
                // Checks every message up to the marker, so a <DE: at any point fails.
                Assert.DoesNotContain(got, m => m.StartsWith("<DE:"));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void a_check_in_request_is_answered_with_a_beacon_only_when_auto_reply_is_on(bool auto_reply)
        {
            StandInModem.start();
            VarAC.operation_mode = "EmComm";
            VarAC.emcomm_auto_reply_to_check_in_request = auto_reply;
            using (var b = new PeerStation())
            {
                // The request is sent as a frame from B to the EMCOMM destination over KISS.
                b.send_frame(VarAC.encode_ax25_message("EMCOMM", StandInModem.b_call, "", VarAC.tag_emcomm_checkin_request));
                // The request is stored as a broadcast heard, then answered (or not) at once.
                Assert.True(StandInModem.wait_for(() => broadcasts_heard(VarAC.tag_emcomm_checkin_request) == 1, 6000), "the check-in request was heard");
                // When no reply is expected, 2.5 s without a frame counts as no answer.
                byte[] frame = b.next_frame(auto_reply ? 6000 : 2500);
                if (!auto_reply)
                {
                    Assert.Null(frame);
                    return;
                }
                Assert.NotNull(frame);
                var d = VarAC.decode_ax25_message(frame);
                Assert.StartsWith("<BEACON:", d.Item4);
                // Field 1 of the beacon is the EmComm flag, which the beacon test checks
                // separately.
                Assert.Equal("1", VarAC.tag_decode(d.Item4, "<BEACON:").Split('|')[1]);
            }
        }

        [Theory]
        [InlineData("EmComm", true, true)]
        [InlineData("EmComm", false, false)]
        [InlineData("Simple", true, false)]
        public void last_connections_peeking_is_answered_only_when_allowed_in_emcomm_mode(string mode, bool allow, bool answered)
        {
            StandInModem.start();
            VarAC.operation_mode = mode;
            VarAC.emcomm_allow_last_connections_peeking = allow;
            using (var b = new PeerStation())
            {
                b.link_to_core();
                b.send_message(VarAC.tag_emcomm_last_connected_peeking_request);
                // A reply of either kind ends the wait; got.Last() is that reply, and only EmComm
                // mode with peeking allowed should answer with LAST CONNECTED.
                List<string> got = b.messages_until(m => m.StartsWith("LAST CONNECTED:") || m.StartsWith("Sorry"), 8000);
                Assert.NotNull(got);
                Assert.Equal(answered, got.Last().StartsWith("LAST CONNECTED:"));
            }
        }

        [Theory]
        [InlineData("Simple", true)]
        [InlineData("EmComm", false)]
        public void a_link_made_on_a_calling_frequency_offers_the_qsy_selector_unless_emcomm_turns_it_off(string mode, bool offered)
        {
            StandInModem.start();
            VarAC.operation_mode = mode;
            // On in both cases, so the Simple case shows that Simple mode ignores it.
            VarAC.emcomm_disable_cf_qsy_selector = true;
            // The first entry of gatehring_freqs puts A on a calling frequency, where a new link
            // offers the selector.
            VarAC.current_freq = VarAC.gatehring_freqs.First();
            // A selector an earlier link offered may still be closing.
            Assert.True(StandInModem.wait_for(() => VarAC.find_open_form("Form9_QSYF") == null, 10000), "no selector left open");
            using (var b = new PeerStation())
            {
                // Pauses so that B's MYCALL and LISTEN reach the modem before A dials.
                Thread.Sleep(300);
                Assert.True(VarAC.link_connect(StandInModem.b_call));
                Assert.True(StandInModem.wait_for(() => VarAC.connected_to_station, 6000), "the link came up");
                // A shorter wait is used when the selector should stay closed.
                bool open = StandInModem.wait_for(() => VarAC.find_open_form("Form9_QSYF") != null, offered ? 6000 : 1500);
                Assert.Equal(offered, open);
                if (open)
                {
                    Form selector = VarAC.find_open_form("Form9_QSYF");
                    // The form is closed through Invoke because it belongs to its own UI thread.
                    selector.Invoke(new Action(selector.Close));
                    StandInModem.wait_for(() => VarAC.find_open_form("Form9_QSYF") == null, 3000);
                }
            }
            // Skipped if an assertion fails, but start resets current_freq anyway.
            VarAC.current_freq = 0;
        }

        [Fact]
        public void a_qsy_notification_goes_out_as_a_broadcast_when_the_option_is_on()
        {
            StandInModem.start();
            VarAC.operation_mode = "EmComm";
            // With the option off, the call reports that no broadcast was sent.
            Assert.False(VarAC.qsy_notify_by_broadcast(7105000));
            VarAC.emcomm_qsy_notify_by_broadcast = true;
            using (var b = new PeerStation())
            {
                Assert.True(VarAC.qsy_notify_by_broadcast(7105000));
                byte[] frame = b.next_frame(6000);
                Assert.NotNull(frame);
                var d = VarAC.decode_ax25_message(frame);
                // A broadcast goes to ALL, and its body carries the frequency in the core's own
                // string form once desanitized.
                Assert.Equal("ALL", d.Item1);
                Assert.Contains(VarAC.convert_freq_long_to_string(7105000), VarAC.desanitize_text(d.Item4));
            }
        }

        static int broadcasts_heard(string body)
        {
            // Counts rows whose message equals body exactly, through a parameter, on a connection
            // opened and disposed per call.
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM broadcast WHERE broadcast_message = @body", conn))
            {
                cmd.Parameters.AddWithValue("@body", body);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}
