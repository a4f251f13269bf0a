using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        // The Pactor modem's host interface, as the core drives it: the WA8DED host mode that
        // Pactor controllers publish, over a serial port or TCP ([PACTOR_CONFIGS] ControlMethod).
        // The modem is put in host mode with ESC "JHOST1" CR (ESC "JHOST4"/"JHOST5" with
        // CRCHostmode: the same frames behind 0xAA 0xAA with a CRC); from then on every frame
        // the core sends gets one answer:
        //   core -> modem: channel, code (0 data, 1 command), length - 1, then the bytes.
        //   modem -> core: channel, code, then by code: 0 nothing; 1 text, 2 error text,
        //   3 link status text, 4 monitor header text (each ending in a 0 byte); 6 monitor data,
        //   7 link data (a length - 1 byte, then the bytes).
        // Commands are text: MYCALL, MYALIAS, CONNECT [!]call ("!" = long path), DISCONNECT,
        // DD (abort), CLEAR, LISTEN, MYLEVEL, MAXTRY, ROBUST, CSDELAY, TXDELAY, CWID, DCD,
        // ENCRYPT, FSKA, TUNE, PROTOCOL (unproto/RUP for channel 0 data), TRX (the rig through the
        // modem), VER, G (poll) and JHOST0 (back to the terminal). Channels: 0 unproto and
        // monitor, 31 the Pactor link, 249 GPS, 250 spectrum, 254 status, 255 the general poll.
        // The status (channel 254) is: status byte (bits 0-2 ERROR, REQUEST, TRAFFIC, IDLE,
        // OVER, PHASE, SYNCH; bit 3 this station sends; bits 4-6 mode 0 standby, 2 ARQ, 4 FEC,
        // 5 tune), level (low nibble) and speed level (high nibble), bps (2 bytes, low first),
        // SNR of the last signal heard (signed), signals heard (a count), flags (bit 0 channel
        // busy, bit 1 PTT, bit 2 long path, bit 3 robust), bytes waiting to go out (2 bytes),
        // the highest level set.

        /// <summary>
        /// The link speed the Pactor modem last reported (bits per second).
        /// </summary>
        public class PactorSpeedSNR
        {
            public int bps;
        }

        /// <summary>
        /// The Pactor modem answers in host mode and the core polls it.
        /// </summary>
        public static bool pactor_connected_to_modem;
        /// <summary>
        /// The level of the link now (1-5, 0 with no link), on the core instance as the console
        /// reads it.
        /// </summary>
        public int pactor_level;
        /// <summary>
        /// The highest level this station allows (the console's level segments; MaxLevel at start).
        /// </summary>
        public static int pactor_level_currently_selected = 4;
        /// <summary>
        /// The link's level and speed level the modem last reported, and its speed.
        /// </summary>
        public static int pactor_level_last;
        public static int pactor_speed_level_last;
        public static PactorSpeedSNR pactor_speed_snr_last;
        /// <summary>
        /// The link's state word as the modem reports it: ERROR, REQUEST, TRAFFIC, IDLE, OVER,
        /// PHASE, SYNCH ("" with no modem).
        /// </summary>
        public static string pactor_link_status = "";
        /// <summary>
        /// The next call (and the link it makes) uses long path timing: 1 on, 0 off.
        /// </summary>
        public static int pactor_long_path_connect;
        /// <summary>
        /// The modem offers level 5 (its version says P5).
        /// </summary>
        public static bool pactor_5_support;
        /// <summary>
        /// Packet retries before the modem gives a link up ([PACTOR_CONFIGS] MaxRetries).
        /// </summary>
        public static int pactor_max_packet_retries = 30;
        /// <summary>
        /// A level change during a link was agreed: the link drops and is made again at the new
        /// level.
        /// </summary>
        public static bool pactor_change_level_mid_link_expecting_reconnect;
        /// <summary>
        /// Ends every message on the Pactor link after its frame; the link's frame reader skips it
        /// and the console counts it in the outgoing buffer.
        /// </summary>
        public static string pactor_message_terminator = "\r\n";
        /// <summary>
        /// The modem's transmit audio level (FSKA) and the highest it takes, on the core
        /// instance as the console's tune slider reads them.
        /// </summary>
        public int pactor_fska_level = 1000;
        public int pactor_fska_level_max = 3000;
        /// <summary>
        /// The GPS position is asked from the modem ([GPS] ComPort MODEM) and the modem refused it.
        /// </summary>
        public static bool pactor_gps_channel_failed;

        /// <summary>
        /// The modem panel (Form57): its LEDs (0 off, 1 red, 2 green, 3 steady red; P4/P3,
        /// P2/P1, PX/RPR, AUD/OVR, TFC/ERR, RCV/PTT, CON/SND, POWER), the spectrum (256 bins, low
        /// 4 bits) with a count that changes with each new one, paused while transmitting or
        /// linked, and its texts.
        /// </summary>
        public static int[] pactor_panel_leds = new int[8];
        public static byte[] pactor_fft_bins = new byte[256];
        public static int pactor_fft_sequence;
        public static bool pactor_waterfall_paused;
        public static bool pactor_modem_panel_form_is_open;
        public static string pactor_modem_panel_connect_data = "";
        public static string pactor_modem_panel_monitor_channel_status = "";
        public static string pactor_modem_panel_monitor_connected = "";
        public static string pactor_modem_panel_monitor_data = "";

        // Settings ([PACTOR_CONFIGS]).
        static string pactor_control_method = "TCP";
        static string pactor_com_port = "";
        static int pactor_baud_rate = 38400;
        static Parity pactor_parity = Parity.None;
        static int pactor_data_bits = 8;
        static StopBits pactor_stop_bits = StopBits.One;
        static int pactor_port_wait_ms = 300;
        static bool pactor_dtr, pactor_rts;
        static string pactor_tcp_host = "127.0.0.1";
        static int pactor_tcp_port = 8500;
        static bool pactor_crc_hostmode = true;
        static string pactor_crc_hostmode_version = "4";
        static int pactor_max_level = 4;
        static bool pactor_accept_mid_link_level_change;
        static bool pactor_auto_long_path;
        static int pactor_auto_long_path_miles = 7000;
        static bool pactor_quick_disconnect;
        static bool pactor_robust_connect;
        static bool pactor_cw_id;
        static bool pactor_load_last_link_settings;
        static bool pactor_show_on_air_traffic;
        static bool pactor_remember_audio_level_per_band;
        static string pactor_cs_delay = "KEEP", pactor_tx_delay = "KEEP";
        static string pactor_dcd_sensitivity = "";
        static string pactor_encryption_method = "DISABLED";
        static string pactor_encryption_key = "";
        static string pactor_beacon_cq_protocol = "UNPROTO";
        static string pactor_broadcast_protocol = "UNPROTO";
        static string pactor_exit_commands = "";
        static string pactor_rig_control_type = "";
        static string pactor_rig_model = "", pactor_rig_baud_rate = "", pactor_rig_icom_address = "";
        static bool pactor_rig_ttl;
        static int pactor_debug_level;
        static bool log_pactor_commands;
        static string log_pactor_commands_path = "";
        static int pactor_auto_restart_limit;
        static bool pactor_panel_open_on_startup;

        /// <summary>
        /// Host mode channels: unproto and monitor, the link, GPS, spectrum, status, general poll.
        /// </summary>
        const int pactor_channel_unproto = 0, pactor_channel_link = 31, pactor_channel_gps = 249,
            pactor_channel_spectrum = 250, pactor_channel_status = 254, pactor_channel_poll = 255;
        static readonly string[] pactor_status_words = { "ERROR", "REQUEST", "TRAFFIC", "IDLE", "OVER", "PHASE", "SYNCH", "" };

        /// <summary>
        /// Tags of the mid-link level change: the request (tag + level + "&gt;") and the answers.
        /// </summary>
        const string tag_pactor_level_change = "<PACTOR_LEVEL:";
        const string tag_pactor_level_change_accept = "<PACTOR_LEVEL_ACCEPT:";
        const string tag_pactor_level_change_reject = "<PACTOR_LEVEL_REJECT>";

        // The connection: TCP, a serial port, or a pseudo-terminal read as a file (Mono's
        // SerialPort can't open one: it has no modem lines to set).
        static TcpClient pactor_tcp;
        static SerialPort pactor_serial;
        static FileStream pactor_pty;
        static Stream pactor_stream;
        static readonly object pactor_io_lock = new object();
        static readonly byte[] pactor_in_buffer = new byte[4096];
        static int pactor_in_length, pactor_in_position;
        static bool pactor_stop_requested;
        static bool pactor_disconnect_requested;
        static int pactor_restart_count;
        static int pactor_missed_answers;
        static Thread pactor_thread;
        static VarAC pactor_core;

        // What the poll loop sends: commands (with what to do with the answer), link bytes,
        // and unproto frames with their protocol.
        static readonly ConcurrentQueue<Tuple<string, Action<pactor_answer>>> pactor_commands = new ConcurrentQueue<Tuple<string, Action<pactor_answer>>>();
        static readonly List<byte> pactor_link_out = new List<byte>();
        static readonly ConcurrentQueue<Tuple<string, byte[]>> pactor_unproto_out = new ConcurrentQueue<Tuple<string, byte[]>>();
        static int pactor_modem_waiting;
        static DateTime pactor_last_status_poll, pactor_last_spectrum_poll, pactor_last_gps_poll;

        // The status last read, and what changed with it.
        static int pactor_status_heard_count = -1;
        static bool pactor_sending;
        static int pactor_mode;
        static string pactor_band_level_applied = "";
        static readonly List<byte> pactor_monitor_in = new List<byte>();
        static bool pactor_monitor_in_frame;
        static byte[] pactor_last_frame_heard;
        static DateTime pactor_last_frame_heard_time;
        static readonly List<string> pactor_monitor_lines = new List<string>();
        static int pactor_link_highest_level;
        static bool pactor_long_path_set_by_link;

        // The mid-link level change: the level asked, the callsign to call again, the level to
        // go back to when the agreed link ends, and since when a reconnect is expected.
        static int pactor_level_change_asked;
        static string pactor_reconnect_callsign = "";
        static int pactor_level_restore_after_link;
        static DateTime pactor_expecting_reconnect_since;

        /// <summary>
        /// One answer of the modem: its channel and code, its text (codes 1-5) or bytes (6, 7).
        /// </summary>
        public class pactor_answer
        {
            public int channel;
            public int code;
            public string text = "";
            public byte[] data = new byte[0];
        }

        [StructLayout(LayoutKind.Sequential)]
        struct pactor_pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", EntryPoint = "poll", SetLastError = true)]
        static extern int pactor_poll([In, Out] pactor_pollfd[] fds, uint nfds, int timeout);

        /// <summary>
        /// Reads the Pactor modem's settings ([PACTOR_CONFIGS]) from the profile.
        /// </summary>
        public static void load_pactor_settings()
        {
            IniFile ini = new IniFile(varac_ini_file);
            Func<string, string, string> read = (key, otherwise) =>
            {
                string v = ini.Read(key, "PACTOR_CONFIGS");
                return v == "" ? otherwise : v;
            };
            Func<string, bool, bool> on = (key, otherwise) =>
            {
                string v = ini.Read(key, "PACTOR_CONFIGS");
                return v == "" ? otherwise : v == "ON";
            };
            Func<string, int, int> number = (key, otherwise) => int.TryParse(ini.Read(key, "PACTOR_CONFIGS"), out int v) ? v : otherwise;
            pactor_control_method = read("ControlMethod", "TCP");
            pactor_com_port = read("ComPort", "");
            pactor_baud_rate = number("BaudRate", 38400);
            pactor_parity = Enum.TryParse(read("Parity", "None"), out Parity parity) ? parity : Parity.None;
            pactor_data_bits = number("DataBits", 8);
            string stop = read("StopBits", "1");
            pactor_stop_bits = stop == "2" ? StopBits.Two : stop == "1.5" ? StopBits.OnePointFive : StopBits.One;
            pactor_port_wait_ms = number("PortWaitTimeMs", 300);
            pactor_dtr = read("DTR", "L") == "H";
            pactor_rts = read("RTS", "L") == "H";
            pactor_tcp_host = read("TCPHost", "127.0.0.1");
            pactor_tcp_port = number("TCPPort", 8500);
            pactor_crc_hostmode = on("CRCHostmode", true);
            pactor_crc_hostmode_version = read("CRCHostmodeVersion", "4");
            pactor_max_level = number("MaxLevel", 4);
            pactor_max_packet_retries = number("MaxRetries", 30);
            pactor_auto_restart_limit = read("AutoRestartLimit", "0") == "UNLIMITED" ? int.MaxValue : number("AutoRestartLimit", 0);
            pactor_accept_mid_link_level_change = on("AcceptMidLinkPactorLevelChange", false);
            pactor_auto_long_path = on("AutoLongPath", false);
            pactor_auto_long_path_miles = number("AutoLongPathMiles", 7000);
            pactor_quick_disconnect = on("QuickDisconnect", false);
            pactor_robust_connect = on("RobustConnect", false);
            pactor_cw_id = on("CwID", false);
            pactor_load_last_link_settings = on("LoadLastLinkSettingsUponConnection", false);
            pactor_show_on_air_traffic = on("ShowOnAirTraffic", false);
            pactor_remember_audio_level_per_band = on("RememberPACTORAudioLevelPerBand", false);
            pactor_cs_delay = read("CSDelay", "KEEP");
            pactor_tx_delay = read("TXDelay", "KEEP");
            pactor_dcd_sensitivity = read("DCDSensitivity", "");
            pactor_encryption_method = read("EncryptionMethod", "DISABLED");
            pactor_encryption_key = unhash(read("EncryptionKey", ""));
            pactor_beacon_cq_protocol = read("BeaconCQProtocol", "UNPROTO");
            pactor_broadcast_protocol = read("BroadcastProtocol", "UNPROTO");
            pactor_exit_commands = read("ModemExitCommands", "");
            pactor_rig_control_type = read("RigControlType", "");
            pactor_rig_model = read("RigModel", "");
            pactor_rig_baud_rate = read("RigBaudRate", "");
            pactor_rig_ttl = on("RigTTL", false);
            pactor_rig_icom_address = read("RigIcomAddress", "");
            pactor_debug_level = number("DebugModemMode", 0);
            log_pactor_commands = on("LogPACTORCommands", false);
            log_pactor_commands_path = read("LogPACTORCommandsPath", "");
            pactor_panel_open_on_startup = on("PactorModemPanelOpenOnStartup", false);
            if (!pactor_connected_to_modem) pactor_level_currently_selected = pactor_max_level;
        }

        /// <summary>
        /// Opens the modem panel at start when [PACTOR_CONFIGS] PactorModemPanelOpenOnStartup
        /// is on and the modem in use is the Pactor one.
        /// </summary>
        public static void pactor_open_panel_on_startup()
        {
            if (main_modem_type != "PACTOR" || !pactor_panel_open_on_startup) return;
            System.Drawing.Point c = main_screen_center();
            pactor_modem_panel_form_is_open = true;
            open_window("Form57", () => new Form57(c.X - 350, c.Y - 100));
        }

        /// <summary>
        /// Connects to the Pactor modem (console "ModemConnect" with the Pactor modem): opens the
        /// port the settings name, puts the modem in host mode, sets it up (callsign, level,
        /// retries, delays, encryption, rig control, audio level) and starts polling it. A modem
        /// that doesn't answer is reported as the console reports it.
        /// </summary>
        public void pactor_connect()
        {
            if (pactor_connected_to_modem) return;
            load_pactor_settings();
            load_link_settings(new IniFile(varac_ini_file));
            if (mycallsign == "")
            {
                show_map_notice("WARNING", link_text("notice_no_callsign_header", "No callsign"), link_text("notice_no_callsign_details", "Set your callsign in Settings before connecting the modem."));
                return;
            }
            pactor_core = this;
            link_core = this;
            pactor_disconnect_requested = false;
            button_connect_modem_state = "CONNECTING";
            if (!pactor_open() || !pactor_start_session())
            {
                pactor_close();
                button_connect_modem_state = "CONNECT";
                show_map_notice("WARNING", pactor_text("notice_modem_no_answer_header", "The modem didn't answer"), pactor_text("notice_modem_check_pactor", "Check that the Pactor modem is on and set up in Settings"));
                return;
            }
            pactor_restart_count = 0;
            pactor_start_loop();
            if (beacon_start_upon_startup && !beacon_started_once)
            {
                beacon_started_once = true;
                beacon_start();
            }
        }

        // A user text: the language file's key when one is loaded (the console's own keys are
        // "map_"), otherwise English.
        static string pactor_text(string key, string english) => localized_text("map_" + key, english);

        // Opens the control port the settings choose; false (and logged) when it can't be opened.
        static bool pactor_open()
        {
            pactor_close();
            pactor_in_length = pactor_in_position = 0;
            if (pactor_control_method == "COMPORT")
            {
                if (pactor_com_port == "")
                {
                    write_log("The Pactor modem's COM port isn't set");
                    return false;
                }
                try
                {
                    SerialPort port = new SerialPort(pactor_com_port, pactor_baud_rate, pactor_parity, pactor_data_bits, pactor_stop_bits);
                    port.DtrEnable = pactor_dtr;
                    port.RtsEnable = pactor_rts;
                    port.Open();
                    pactor_serial = port;
                    pactor_stream = port.BaseStream;
                }
                catch (IOException ex) when (File.Exists(pactor_com_port) && Type.GetType("Mono.Runtime") != null)
                {
                    // A pseudo-terminal (the stand-in's socat pair) has no modem lines, which
                    // Mono's SerialPort sets when opening: it is read and written as a file.
                    try
                    {
                        pactor_pty = new FileStream(pactor_com_port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                        pactor_stream = pactor_pty;
                    }
                    catch (Exception ex2)
                    {
                        write_log("Can't open the Pactor modem's port " + pactor_com_port + ": " + ex.Message + ", " + ex2.Message);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    write_log("Can't open the Pactor modem's port " + pactor_com_port + ": " + ex.Message);
                    return false;
                }
                write_log("Pactor modem port " + pactor_com_port + " open at " + pactor_baud_rate + " baud");
                return true;
            }
            try
            {
                TcpClient client = new TcpClient();
                IAsyncResult wait = client.BeginConnect(pactor_tcp_host, pactor_tcp_port, null, null);
                if (!wait.AsyncWaitHandle.WaitOne(3000))
                {
                    client.Close();
                    throw new TimeoutException("no answer");
                }
                client.EndConnect(wait);
                client.NoDelay = true;
                pactor_tcp = client;
                pactor_stream = client.GetStream();
            }
            catch (Exception ex)
            {
                write_log("Can't reach the Pactor modem at " + pactor_tcp_host + ":" + pactor_tcp_port + ": " + ex.Message);
                return false;
            }
            write_log("Connected to the Pactor modem at " + pactor_tcp_host + ":" + pactor_tcp_port);
            return true;
        }

        static void pactor_close()
        {
            try { pactor_tcp?.Close(); } catch (Exception) { }
            try { pactor_serial?.Close(); } catch (Exception) { }
            try { pactor_pty?.Close(); } catch (Exception) { }
            pactor_tcp = null;
            pactor_serial = null;
            pactor_pty = null;
            pactor_stream = null;
        }

        // Host mode on, then the modem is set up; false when it doesn't answer.
        bool pactor_start_session()
        {
            string jhost = pactor_crc_hostmode ? "JHOST" + (pactor_crc_hostmode_version == "5" ? "5" : "4") : "JHOST1";
            lock (pactor_io_lock)
            {
                // A modem still in host mode from an earlier run leaves it first.
                pactor_write_frame(pactor_channel_unproto, 1, Encoding.ASCII.GetBytes("JHOST0"));
                Thread.Sleep(100);
                pactor_write_raw(Encoding.ASCII.GetBytes("\x1b" + jhost + "\r"));
                pactor_log_line("> " + jhost);
                Thread.Sleep(200);
                // What the terminal said before host mode (its prompt) is dropped.
                pactor_in_length = pactor_in_position = 0;
                while (pactor_read_byte(50) >= 0) { }
            }
            pactor_answer version = pactor_command("VER");
            if (version == null)
            {
                write_log("The Pactor modem didn't answer in host mode");
                return false;
            }
            vara_version = version.text.Trim();
            pactor_5_support = vara_version.Contains("P5");
            vara_registered = true;
            pactor_connected_to_modem = true;
            pactor_link_status = "IDLE";
            pactor_panel_leds[7] = 2;
            pactor_modem_panel_monitor_data = "";
            lock (pactor_monitor_lines) pactor_monitor_lines.Clear();
            ptt_is_on = false;
            freq_not_busy = true;
            pactor_modem_waiting = 0;
            modem_buffer = 0;
            lock (pactor_link_out) pactor_link_out.Clear();
            while (pactor_unproto_out.TryDequeue(out _)) { }
            while (pactor_commands.TryDequeue(out _)) { }
            pactor_status_heard_count = -1;
            pactor_band_level_applied = "";
            pactor_command("MYCALL " + myfullcallsign);
            pactor_command("MYALIAS " + myfullcallsign + ping_callsign_suffix);
            pactor_command("MYLEVEL " + pactor_level_currently_selected);
            pactor_command("MAXTRY " + pactor_max_packet_retries);
            if (pactor_cs_delay != "KEEP" && pactor_cs_delay != "") pactor_command("CSDELAY " + pactor_cs_delay);
            if (pactor_tx_delay != "KEEP" && pactor_tx_delay != "") pactor_command("TXDELAY " + pactor_tx_delay);
            pactor_command("CWID " + (pactor_cw_id ? "ON" : "OFF"));
            if (pactor_dcd_sensitivity != "") pactor_command("DCD " + pactor_dcd_sensitivity);
            pactor_command("ROBUST " + (pactor_robust_connect ? "ON" : "OFF"));
            pactor_command("ENCRYPT " + (pactor_encryption_method == "KEY" ? "KEY " + pactor_encryption_key : pactor_encryption_method));
            if (pactor_rig_control_type == "MODEM")
            {
                if (pactor_rig_model != "") pactor_command("TRX TYPE " + pactor_rig_model);
                if (pactor_rig_baud_rate != "") pactor_command("TRX BAUD " + pactor_rig_baud_rate);
                pactor_command("TRX TTL " + (pactor_rig_ttl ? "ON" : "OFF"));
                if (pactor_rig_icom_address != "") pactor_command("TRX ADDRESS " + pactor_rig_icom_address);
            }
            pactor_answer fska = pactor_command("FSKA");
            if (fska != null) pactor_fska_answer(fska);
            pactor_command("LISTEN ON");
            write_log("Pactor modem ready: " + vara_version + ", level " + pactor_level_currently_selected + (pactor_crc_hostmode ? ", CRC host mode" : ""));
            pactor_poll_status();
            button_connect_modem_state = "DISCONNECT";
            return true;
        }

        // The FSKA answer "FSKA level MAX highest": the audio level and its range.
        void pactor_fska_answer(pactor_answer a)
        {
            string[] p = a.text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length >= 2 && int.TryParse(p[1], out int level)) pactor_fska_level = level;
            if (p.Length >= 4 && int.TryParse(p[3], out int max)) pactor_fska_level_max = max;
        }

        void pactor_start_loop()
        {
            pactor_stop_requested = false;
            pactor_missed_answers = 0;
            Thread t = new Thread(pactor_loop) { IsBackground = true, Name = "Pactor modem" };
            pactor_thread = t;
            t.Start();
            link_loop_start();
        }

        /// <summary>
        /// Disconnects from the Pactor modem (console "ModemDisconnect", and at exit): a link
        /// that is up drops, the exit commands ([PACTOR_CONFIGS] ModemExitCommands, "|" between
        /// them) are sent, the modem leaves host mode and its port closes.
        /// </summary>
        public static void pactor_disconnect()
        {
            if (!pactor_connected_to_modem)
            {
                button_connect_modem_state = "CONNECT";
                return;
            }
            button_connect_modem_state = "DISCONNECT-PENDING";
            pactor_disconnect_requested = true;
            pactor_stop_requested = true;
            if (pactor_thread != null && pactor_thread != Thread.CurrentThread) pactor_thread.Join(5000);
            pactor_thread = null;
            if (connected_to_station || trying_to_connect_station) pactor_command("DD");
            if (currently_tuning()) pactor_command("TUNE OFF");
            pactor_command("LISTEN OFF");
            foreach (string exit in pactor_exit_commands.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (exit.Trim() != "") pactor_command(exit.Trim());
            }
            pactor_command("JHOST0");
            pactor_close();
            pactor_session_ended();
            write_log("Disconnected from the Pactor modem");
        }

        static bool currently_tuning()
        {
            return pactor_core != null && pactor_core.currently_in_tune;
        }

        // The modem's state is forgotten (disconnected, or the connection was lost).
        static void pactor_session_ended()
        {
            pactor_connected_to_modem = false;
            vara_registered = false;
            ptt_is_on = false;
            freq_not_busy = true;
            if (pactor_core != null) pactor_core.currently_in_tune = false;
            link_on_disconnected();
            air_reset();
            pactor_link_status = "";
            pactor_speed_snr_last = null;
            pactor_level_last = 0;
            pactor_speed_level_last = 0;
            pactor_waterfall_paused = false;
            for (int i = 0; i < pactor_panel_leds.Length; i++) pactor_panel_leds[i] = 0;
            pactor_modem_panel_connect_data = "";
            pactor_modem_panel_monitor_channel_status = "";
            pactor_modem_panel_monitor_connected = "";
            button_connect_modem_state = "CONNECT";
        }

        // The poll loop: commands, link bytes and unproto frames go out; link data, link status,
        // monitor frames, the status and the spectrum come in.
        void pactor_loop()
        {
            while (!pactor_stop_requested)
            {
                try
                {
                    pactor_cycle();
                }
                catch (Exception ex)
                {
                    write_log("ERROR in the Pactor modem loop: " + ex.Message + Environment.NewLine + ex.StackTrace);
                    pactor_missed_answers++;
                }
                if (pactor_stop_requested) break;
                if (pactor_missed_answers >= 10 || pactor_stream == null)
                {
                    pactor_connection_lost();
                    return;
                }
                Thread.Sleep(50);
            }
        }

        void pactor_cycle()
        {
            while (pactor_commands.TryDequeue(out Tuple<string, Action<pactor_answer>> cmd))
            {
                pactor_answer a = pactor_command(cmd.Item1);
                if (a != null) cmd.Item2?.Invoke(a);
            }
            // Link bytes, at most a host mode frame at a time while the modem's buffer isn't full.
            if (connected_to_station)
            {
                byte[] chunk = null;
                lock (pactor_link_out)
                {
                    if (pactor_link_out.Count > 0 && pactor_modem_waiting < 1024)
                    {
                        int n = Math.Min(256, pactor_link_out.Count);
                        chunk = pactor_link_out.GetRange(0, n).ToArray();
                        pactor_link_out.RemoveRange(0, n);
                    }
                }
                if (chunk != null)
                {
                    pactor_debug(1, "data out: " + chunk.Length + " bytes");
                    pactor_answer a = pactor_transact(pactor_channel_link, 0, chunk);
                    if (a == null) pactor_missed_answers++;
                    else pactor_modem_waiting += chunk.Length;
                }
            }
            // Unproto frames (beacons, CQs, broadcasts), each in the protocol the settings chose.
            if (pactor_unproto_out.TryDequeue(out Tuple<string, byte[]> frame))
            {
                pactor_command("PROTOCOL " + frame.Item1);
                for (int pos = 0; pos < frame.Item2.Length; pos += 256)
                {
                    byte[] part = frame.Item2.Skip(pos).Take(256).ToArray();
                    pactor_debug(1, "unproto out: " + part.Length + " bytes");
                    if (pactor_transact(pactor_channel_unproto, 0, part) == null) pactor_missed_answers++;
                }
            }
            // What the modem holds for the core.
            pactor_answer poll = pactor_transact(pactor_channel_poll, 1, Encoding.ASCII.GetBytes("G"));
            if (poll == null)
            {
                pactor_missed_answers++;
                return;
            }
            pactor_missed_answers = 0;
            foreach (char c in poll.text)
            {
                int channel = c - 1;
                for (int i = 0; i < 20; i++)
                {
                    pactor_answer a = pactor_transact(channel, 1, Encoding.ASCII.GetBytes("G"));
                    if (a == null || a.code == 0) break;
                    pactor_received(a);
                }
            }
            DateTime now = DateTime.UtcNow;
            if ((now - pactor_last_status_poll).TotalMilliseconds >= 200) pactor_poll_status();
            if (pactor_modem_panel_form_is_open && (now - pactor_last_spectrum_poll).TotalMilliseconds >= 250)
            {
                pactor_last_spectrum_poll = now;
                pactor_answer s = pactor_transact(pactor_channel_spectrum, 1, Encoding.ASCII.GetBytes("G"));
                if (s != null && s.code == 7 && s.data.Length >= 256)
                {
                    pactor_debug(3, "spectrum");
                    Array.Copy(s.data, pactor_fft_bins, 256);
                    Interlocked.Increment(ref pactor_fft_sequence);
                }
            }
            if (gps_enabled && gps_port_name == "MODEM" && (now - pactor_last_gps_poll).TotalSeconds >= 5)
            {
                pactor_last_gps_poll = now;
                pactor_answer g = pactor_transact(pactor_channel_gps, 1, Encoding.ASCII.GetBytes("G"));
                pactor_gps_channel_failed = g == null || g.code == 2;
                if (g != null) pactor_debug(3, "GPS: " + (g.code == 7 ? Encoding.ASCII.GetString(g.data) : g.text));
                // The modem's GPS channel gives NMEA sentences.
                if (g != null && g.code == 7)
                {
                    foreach (string sentence in Encoding.ASCII.GetString(g.data).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) gps_handle_nmea(sentence);
                }
            }
            pactor_band_audio_level();
            if (pactor_change_level_mid_link_expecting_reconnect && !connected_to_station && (now - pactor_expecting_reconnect_since).TotalSeconds > 60)
            {
                write_log("No reconnect after the Pactor level change");
                pactor_change_level_mid_link_expecting_reconnect = false;
                pactor_reconnect_callsign = "";
                pactor_level_restore();
            }
        }

        // Something the modem held for a channel: link status and data, monitor headers and
        // unproto data.
        void pactor_received(pactor_answer a)
        {
            if (a.channel == pactor_channel_link)
            {
                if (a.code == 3) pactor_link_status_text(a.text);
                else if (a.code == 7)
                {
                    pactor_debug(2, "data in: " + a.data.Length + " bytes");
                    link_receive_bytes(a.data, a.data.Length);
                }
                else if (a.code == 1 || a.code == 2) pactor_log_line("< (31) " + a.text);
                return;
            }
            if (a.channel == pactor_channel_unproto)
            {
                if (a.code == 4 || a.code == 5)
                {
                    pactor_log_line("< monitor " + a.text);
                    pactor_monitor_add(a.text);
                    if (pactor_show_on_air_traffic && !connected_to_station)
                    {
                        datastream_write(3, "", "TRAFFIC: " + a.text, "", 0, 0);
                    }
                }
                else if (a.code == 6) pactor_monitor_bytes(a.data);
                else if (a.code == 1 || a.code == 2) pactor_log_line("< (0) " + a.text);
            }
        }

        // Unproto data heard: frames in KISS framing, each handed to the broadcast handler once
        // (the BOTH protocol sends each frame twice).
        void pactor_monitor_bytes(byte[] data)
        {
            pactor_debug(2, "unproto in: " + data.Length + " bytes");
            foreach (byte b in data)
            {
                if (b == kiss_fend)
                {
                    if (pactor_monitor_in_frame && pactor_monitor_in.Count > 1)
                    {
                        byte[] whole = new byte[pactor_monitor_in.Count + 2];
                        whole[0] = kiss_fend;
                        pactor_monitor_in.CopyTo(whole, 1);
                        whole[whole.Length - 1] = kiss_fend;
                        bool repeated = pactor_last_frame_heard != null && whole.SequenceEqual(pactor_last_frame_heard) && (DateTime.UtcNow - pactor_last_frame_heard_time).TotalSeconds < 60;
                        pactor_last_frame_heard = whole;
                        pactor_last_frame_heard_time = DateTime.UtcNow;
                        if (!repeated)
                        {
                            // The status carries the SNR the frame was heard at.
                            pactor_poll_status();
                            try
                            {
                                var d = decode_ax25_message(whole);
                                pactor_monitor_add(d.Item2 + ">" + d.Item1 + ": " + d.Item4);
                            }
                            catch (Exception) { }
                            start_background("Pactor frame", () =>
                            {
                                try { broadcast_frame_received(whole); }
                                catch (Exception ex) { write_log("ERROR handling a received frame: " + ex.Message + Environment.NewLine + ex.StackTrace); }
                            });
                        }
                    }
                    pactor_monitor_in.Clear();
                    pactor_monitor_in_frame = true;
                }
                else if (pactor_monitor_in_frame)
                {
                    pactor_monitor_in.Add(b);
                }
            }
        }

        // The panel's monitor text keeps the last two lines, each short enough for the box's
        // width (the channel number left out), so the box never needs to scroll.
        static void pactor_monitor_add(string line)
        {
            string text = line.Replace("\r", " ").Replace("\n", " ").Trim();
            if (text.StartsWith("(") && text.IndexOf(')') > 0) text = text.Substring(text.IndexOf(')') + 1).Trim();
            if (text.Length > 30) text = text.Substring(0, 30);
            lock (pactor_monitor_lines)
            {
                pactor_monitor_lines.Add(text);
                while (pactor_monitor_lines.Count > 2) pactor_monitor_lines.RemoveAt(0);
                pactor_modem_panel_monitor_data = string.Join("\n", pactor_monitor_lines);
            }
        }

        // A link status line of the Pactor channel: "(31) CONNECTED to CALL" (an incoming link
        // adds " [the callsign called]"), "(31) DISCONNECTED fm CALL", "(31) LINK FAILURE with
        // CALL", "(31) BUSY fm CALL".
        void pactor_link_status_text(string text)
        {
            pactor_log_line("< " + text);
            pactor_monitor_add(text);
            string t = text;
            if (t.StartsWith("(")) t = t.Substring(t.IndexOf(')') + 1).Trim();
            string[] p = t.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (t.StartsWith("CONNECTED to ") && p.Length >= 3)
            {
                string peer = p[2].ToUpper();
                string called = p.Length >= 4 ? p[3].Trim('[', ']').ToUpper() : myfullcallsign;
                bool outgoing = trying_to_connect_station && link_base_callsign(peer) == link_base_callsign(connect_to_callsign);
                // The status carries the SNR the other station's connect frames were heard at.
                pactor_poll_status();
                pactor_change_level_mid_link_expecting_reconnect = false;
                pactor_reconnect_callsign = "";
                pactor_link_highest_level = 0;
                if (outgoing) link_on_connected(myfullcallsign, connect_to_callsign, "");
                else link_on_connected(peer, called, "");
                if (connected_to_station && outgoing && pactor_load_last_link_settings) pactor_remember_link_settings(connected_to_callsign);
                return;
            }
            if (t.StartsWith("DISCONNECTED") || t.StartsWith("LINK FAILURE") || t.StartsWith("BUSY"))
            {
                string qso = current_qso_guid;
                int level = pactor_link_highest_level;
                link_on_disconnected();
                if (qso != "" && level > 0) pactor_qso_submode(qso, level);
                pactor_speed_snr_last = null;
                if (pactor_core != null) pactor_core.pactor_level = 0;
                if (pactor_long_path_set_by_link) pactor_long_path_connect = 0;
                pactor_long_path_set_by_link = false;
                if (pactor_reconnect_callsign != "")
                {
                    // The level change was agreed: the link is made again at the new level.
                    string call = pactor_reconnect_callsign;
                    pactor_reconnect_callsign = "";
                    start_background("Pactor reconnect", () =>
                    {
                        Thread.Sleep(3000);
                        write_log("Connecting to " + call + " again at PACTOR level " + pactor_level_currently_selected);
                        link_connect(call);
                    });
                }
                else if (!pactor_change_level_mid_link_expecting_reconnect)
                {
                    pactor_level_restore();
                }
            }
        }

        // The ADIF submode of a Pactor QSO: PAC, PAC2, PAC3, PAC4 by the highest level the link
        // reached (5 is stored as PAC5).
        static void pactor_qso_submode(string qso_guid, int level)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE qso SET submode = @submode WHERE guid = @guid", conn))
                {
                    cmd.Parameters.AddWithValue("@submode", level <= 1 ? "PAC" : "PAC" + level);
                    cmd.Parameters.AddWithValue("@guid", qso_guid);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR storing the Pactor level of the QSO: " + ex.Message);
            }
        }

        // Load last link settings: the level and long path of this link are kept with the
        // station's contact (when it has one) for the next call.
        static void pactor_remember_link_settings(string callsign)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE contact SET pactor_preferred_long_path = @lp, pactor_preferred_pactor_level = @level WHERE callsign = @call AND is_deleted = 0", conn))
                {
                    cmd.Parameters.AddWithValue("@lp", pactor_long_path_connect == 1);
                    cmd.Parameters.AddWithValue("@level", pactor_level_currently_selected);
                    cmd.Parameters.AddWithValue("@call", callsign);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR keeping the Pactor link settings of " + callsign + ": " + ex.Message);
            }
        }

        // Reads the status (channel 254) and sets the link's state, the PTT and busy state, the
        // SNR, the outgoing buffer and the panel from it.
        void pactor_poll_status()
        {
            pactor_last_status_poll = DateTime.UtcNow;
            pactor_answer a = pactor_transact(pactor_channel_status, 1, Encoding.ASCII.GetBytes("G"));
            if (a == null)
            {
                pactor_missed_answers++;
                return;
            }
            if (a.code != 7 || a.data.Length < 10) return;
            byte[] s = a.data;
            pactor_debug(3, "status " + BitConverter.ToString(s));
            int status = s[0] & 7;
            pactor_sending = (s[0] & 8) != 0;
            pactor_mode = (s[0] >> 4) & 7;
            int level = s[1] & 15;
            int speed_level = s[1] >> 4;
            int bps = s[2] | (s[3] << 8);
            int snr = (sbyte)s[4];
            int heard = s[5];
            bool busy = (s[6] & 1) != 0;
            bool ptt = (s[6] & 2) != 0;
            bool long_path = (s[6] & 4) != 0;
            int waiting = s[7] | (s[8] << 8);
            pactor_link_status = pactor_status_words[status];
            if (ptt != ptt_is_on)
            {
                ptt_is_on = ptt;
                if (ptt) modem_ptt_on_time = DateTime.UtcNow; else modem_ptt_off_time = DateTime.UtcNow;
            }
            freq_not_busy = !busy;
            if (heard != pactor_status_heard_count)
            {
                bool first = pactor_status_heard_count < 0;
                pactor_status_heard_count = heard;
                if (!first)
                {
                    modem_last_sn = snr;
                    modem_last_sn_time = DateTime.UtcNow;
                    link_sn_heard(snr);
                }
            }
            pactor_modem_waiting = waiting;
            lock (link_lock)
            {
                lock (pactor_link_out) modem_buffer = waiting + pactor_link_out.Count;
            }
            if (connected_to_station && level > 0)
            {
                pactor_level_last = level;
                pactor_speed_level_last = speed_level;
                if (level > pactor_link_highest_level) pactor_link_highest_level = level;
                if (pactor_core != null) pactor_core.pactor_level = level;
                if (bps > 0) pactor_speed_snr_last = new PactorSpeedSNR { bps = bps };
                if (pactor_core != null && bps > 0)
                {
                    pactor_core.last_speed_bps = bps / 8;
                    pactor_core.last_speed_level = speed_level;
                }
                if (long_path && pactor_long_path_connect == 0)
                {
                    // A link the other station made with long path shows as one; the switch
                    // goes back when it ends.
                    pactor_long_path_connect = 1;
                    pactor_long_path_set_by_link = true;
                }
            }
            pactor_waterfall_paused = ptt || connected_to_station;
            pactor_panel_update(level, speed_level, bps, busy, ptt);
        }

        // The panel's LEDs and texts from the status.
        static void pactor_panel_update(int level, int speed_level, int bps, bool busy, bool ptt)
        {
            bool linked = connected_to_station && level > 0;
            int[] leds = new int[8];
            if (linked)
            {
                leds[0] = level >= 4 ? 2 : level == 3 ? 1 : 0;
                leds[1] = level == 2 ? 2 : level == 1 ? 1 : 0;
            }
            leds[3] = pactor_mode != 0 || busy ? 2 : 0;
            if (linked && (pactor_link_status == "ERROR" || pactor_link_status == "REQUEST")) leds[4] = 1;
            else if ((linked && pactor_link_status == "TRAFFIC") || busy) leds[4] = 2;
            if (pactor_mode == 4 || pactor_mode == 5) leds[5] = 3;
            else if (linked || trying_to_connect_station) leds[5] = pactor_sending || trying_to_connect_station ? 1 : 2;
            if (linked) leds[6] = pactor_sending ? 1 : 2;
            leds[7] = pactor_connected_to_modem ? 2 : 0;
            Array.Copy(leds, pactor_panel_leds, 8);
            if (linked)
            {
                pactor_modem_panel_connect_data = "P" + level + " SL" + speed_level + " " + bps + " BPS" + (pactor_long_path_connect == 1 ? " LP" : "");
                pactor_modem_panel_monitor_connected = "CON " + connected_to_fullcallsign;
            }
            else
            {
                pactor_modem_panel_connect_data = trying_to_connect_station ? "CALLING " + connect_to_callsign : pactor_mode == 5 ? "TUNE" : pactor_mode == 4 ? "UNPROTO" : "MONITORING FREQUENCY";
                pactor_modem_panel_monitor_connected = "NOT CONNECTED";
            }
            pactor_modem_panel_monitor_channel_status = busy ? "CH:BUSY" : "CH:FREE";
        }

        // The modem's connection dropped without being asked to: the link ends, and it is made
        // again when the settings allow (AutoRestartLimit).
        void pactor_connection_lost()
        {
            if (pactor_disconnect_requested || !pactor_connected_to_modem) return;
            write_log("The connection to the Pactor modem was lost");
            pactor_close();
            pactor_session_ended();
            if (pactor_restart_count >= pactor_auto_restart_limit) return;
            pactor_restart_count++;
            varahf_restart_in_progress = true;
            start_background("Pactor modem restart", () =>
            {
                try
                {
                    for (int i = 0; i < 10 && !pactor_connected_to_modem && !pactor_disconnect_requested; i++)
                    {
                        Thread.Sleep(3000);
                        write_log("Connecting to the Pactor modem again (" + pactor_restart_count + ")");
                        if (pactor_open() && pactor_start_session()) pactor_start_loop();
                        else pactor_close();
                    }
                }
                finally
                {
                    varahf_restart_in_progress = false;
                }
            });
        }

        /// <summary>
        /// A command the link code gives the modem in the sound-card modem's words, carried out
        /// on the Pactor modem: CONNECT mycall call (long path, level and robust as chosen),
        /// DISCONNECT (quick: the buffer cleared first), ABORT, LISTEN; bandwidths don't apply.
        /// </summary>
        static bool pactor_link_command(string command)
        {
            if (!pactor_connected_to_modem) return false;
            string[] p = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0) return false;
            switch (p[0])
            {
                case "CONNECT":
                    if (p.Length < 3) return false;
                    pactor_call(p[2]);
                    return true;
                case "DISCONNECT":
                    if (pactor_quick_disconnect)
                    {
                        lock (pactor_link_out) pactor_link_out.Clear();
                        pactor_queue_command("CLEAR");
                    }
                    pactor_queue_command("DISCONNECT");
                    return true;
                case "ABORT":
                    lock (pactor_link_out) pactor_link_out.Clear();
                    pactor_queue_command("DD");
                    return true;
                case "BW500":
                case "BW2300":
                case "BW2750":
                    return true;
            }
            pactor_queue_command(command);
            return true;
        }

        // A call: the station's last link settings (when kept), long path by the distance (when
        // set), then CONNECT with "!" for long path.
        static void pactor_call(string callsign)
        {
            string call = callsign.ToUpper();
            string bare = call.EndsWith(ping_callsign_suffix) ? call.Substring(0, call.Length - ping_callsign_suffix.Length) : call;
            if (pactor_load_last_link_settings)
            {
                var contact = get_contact_details(link_base_callsign(bare));
                if (contact.Item1 != 0 && contact.Item7.Item2 > 0)
                {
                    pactor_set_level(contact.Item7.Item2);
                    pactor_long_path_connect = contact.Item7.Item1 ? 1 : 0;
                }
            }
            if (pactor_auto_long_path && pactor_level_currently_selected != 5)
            {
                string locator = pactor_station_locator(bare);
                int miles = locator != "" && mylocator != "" ? compute_loc_distance(mylocator, locator) : -9999;
                if (miles >= pactor_auto_long_path_miles)
                {
                    write_log("Long path for " + bare + ": " + miles + " miles away");
                    pactor_long_path_connect = 1;
                }
            }
            if (pactor_level_currently_selected == 5) pactor_long_path_connect = 0;
            pactor_queue_command("ROBUST " + (pactor_robust_connect ? "ON" : "OFF"));
            pactor_queue_command("CONNECT " + (pactor_long_path_connect == 1 ? "!" : "") + call);
        }

        // The locator known for a station: its contact, else the last frame heard from it.
        static string pactor_station_locator(string callsign)
        {
            string locator = get_contact_details(link_base_callsign(callsign)).Item2.Item3;
            if (locator != "") return locator;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT locator FROM cqframe WHERE from_callsign = @call AND locator <> '' ORDER BY cqframe_time DESC LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@call", callsign);
                    object v = cmd.ExecuteScalar();
                    return v == null || v == DBNull.Value ? "" : Convert.ToString(v);
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the locator of " + callsign + ": " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Hands link bytes to the Pactor channel (sent by the poll loop).
        /// </summary>
        static bool pactor_send_data(byte[] bytes, int offset, int count)
        {
            if (!pactor_connected_to_modem) return false;
            lock (pactor_link_out)
            {
                for (int i = offset; i < offset + count; i++) pactor_link_out.Add(bytes[i]);
            }
            return true;
        }

        /// <summary>
        /// Sends a frame (KISS framing) unproto: beacons and CQs in the BeaconCQProtocol,
        /// broadcasts in the BroadcastProtocol; BOTH sends it in each.
        /// </summary>
        static bool pactor_send_unproto(byte[] frame, string kind)
        {
            if (!pactor_connected_to_modem) return false;
            string protocol = kind == "BROADCAST" ? pactor_broadcast_protocol : pactor_beacon_cq_protocol;
            if (protocol == "BOTH")
            {
                pactor_unproto_out.Enqueue(Tuple.Create("UNPROTO", frame));
                pactor_unproto_out.Enqueue(Tuple.Create("RUP", frame));
            }
            else pactor_unproto_out.Enqueue(Tuple.Create(protocol == "RUP" ? "RUP" : "UNPROTO", frame));
            pactor_log_line("> " + kind.ToLower() + " frame, " + frame.Length + " bytes, " + protocol);
            return true;
        }

        /// <summary>
        /// Queues a command for the poll loop; the answer (when one comes) goes to then.
        /// </summary>
        static void pactor_queue_command(string command, Action<pactor_answer> then = null)
        {
            pactor_commands.Enqueue(Tuple.Create(command, then));
        }

        // Sends a command at once (host mode, channel 0 or the Pactor channel for link commands)
        // and logs it with its answer; null when the modem doesn't answer.
        static pactor_answer pactor_command(string command)
        {
            string word = command.Split(' ')[0];
            int channel = word == "CONNECT" || word == "DISCONNECT" || word == "DD" || word == "CLEAR" ? pactor_channel_link : pactor_channel_unproto;
            pactor_log_line("> " + (command.StartsWith("ENCRYPT KEY") ? "ENCRYPT KEY ****" : command));
            pactor_answer a = pactor_transact(channel, 1, Encoding.ASCII.GetBytes(command));
            if (a == null)
            {
                write_modem_log("No answer from the Pactor modem to " + word);
                return null;
            }
            if (a.code == 1) pactor_log_line("< " + a.text);
            if (a.code == 2)
            {
                pactor_log_line("< ERROR " + a.text);
                write_log("The Pactor modem refused " + word + ": " + a.text);
            }
            return a;
        }

        // One host mode exchange: a frame out, its answer back. The modem answers every frame,
        // so a slow answer is waited for (PortWaitTimeMs, then up to 3 seconds more); without
        // one (or with another channel's), what is left is dropped so that the next answer is
        // the next frame's, and a command or poll goes again (data doesn't: the modem may have it).
        static pactor_answer pactor_transact(int channel, int code, byte[] info)
        {
            lock (pactor_io_lock)
            {
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    if (pactor_stream == null) return null;
                    if (!pactor_write_frame(channel, code, info)) return null;
                    pactor_answer a = pactor_read_answer(Math.Max(50, pactor_port_wait_ms));
                    if (a == null && pactor_stream != null)
                    {
                        pactor_debug(5, "slow answer on channel " + channel);
                        a = pactor_read_answer(3000);
                    }
                    if (a != null && a.channel == channel) return a;
                    write_modem_log(a == null ? "No answer from the Pactor modem on channel " + channel : "The Pactor modem answered for channel " + a.channel + " instead of " + channel + ": dropped");
                    pactor_drain();
                    if (code == 0) return null;
                }
                return null;
            }
        }

        // Drops what the modem sends until it is quiet for a moment.
        static void pactor_drain()
        {
            pactor_in_length = pactor_in_position = 0;
            while (pactor_stream != null && pactor_read_byte(200) >= 0) { }
        }

        static bool pactor_write_frame(int channel, int code, byte[] info)
        {
            if (info.Length == 0 || info.Length > 256) return false;
            byte[] body = new byte[3 + info.Length];
            body[0] = (byte)channel;
            body[1] = (byte)code;
            body[2] = (byte)(info.Length - 1);
            Array.Copy(info, 0, body, 3, info.Length);
            if (!pactor_crc_hostmode) return pactor_write_raw(body);
            ushort crc = pactor_crc(body);
            var framed = new List<byte> { 0xAA, 0xAA };
            foreach (byte b in body.Concat(new[] { (byte)(crc & 0xFF), (byte)(crc >> 8) }))
            {
                framed.Add(b);
                if (b == 0xAA) framed.Add(0x00);
            }
            pactor_debug(5, "frame out " + BitConverter.ToString(framed.ToArray()));
            return pactor_write_raw(framed.ToArray());
        }

        /// <summary>
        /// The CRC of a CRC host mode frame (CCITT, reflected, starting at 0xFFFF, inverted).
        /// </summary>
        public static ushort pactor_crc(IEnumerable<byte> bytes)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            return (ushort)~crc;
        }

        static bool pactor_write_raw(byte[] bytes)
        {
            try
            {
                Stream s = pactor_stream;
                if (s == null) return false;
                s.Write(bytes, 0, bytes.Length);
                s.Flush();
                return true;
            }
            catch (Exception ex)
            {
                write_log("ERROR writing to the Pactor modem: " + ex.Message);
                pactor_stream = null;
                return false;
            }
        }

        // One byte from the modem, or -1 when none comes within timeout_ms.
        static int pactor_read_byte(int timeout_ms)
        {
            if (pactor_in_position < pactor_in_length) return pactor_in_buffer[pactor_in_position++];
            try
            {
                if (pactor_tcp != null)
                {
                    if (!pactor_tcp.Client.Poll(timeout_ms * 1000, SelectMode.SelectRead)) return -1;
                }
                else if (pactor_pty != null)
                {
                    var fds = new[] { new pactor_pollfd { fd = (int)pactor_pty.SafeFileHandle.DangerousGetHandle(), events = 1 } };
                    if (pactor_poll(fds, 1, timeout_ms) <= 0) return -1;
                }
                else if (pactor_serial != null)
                {
                    pactor_serial.ReadTimeout = timeout_ms;
                }
                Stream s = pactor_stream;
                if (s == null) return -1;
                int n = s.Read(pactor_in_buffer, 0, pactor_in_buffer.Length);
                if (n <= 0)
                {
                    write_log("The Pactor modem closed the connection");
                    pactor_stream = null;
                    return -1;
                }
                pactor_in_length = n;
                pactor_in_position = 1;
                return pactor_in_buffer[0];
            }
            catch (TimeoutException)
            {
                return -1;
            }
            catch (Exception ex)
            {
                write_log("ERROR reading from the Pactor modem: " + ex.Message);
                pactor_stream = null;
                return -1;
            }
        }

        // One answer frame; null when it doesn't start within first_byte_ms, on a timeout inside
        // it, or (CRC host mode) when it is damaged.
        static pactor_answer pactor_read_answer(int first_byte_ms)
        {
            int timeout_ms = Math.Max(first_byte_ms, 1000);
            List<byte> crc_bytes = pactor_crc_hostmode ? new List<byte>() : null;
            Func<int> next = () =>
            {
                int b = pactor_read_byte(timeout_ms);
                if (b < 0 || crc_bytes == null) return b;
                if (b == 0xAA)
                {
                    int stuffed = pactor_read_byte(timeout_ms);
                    if (stuffed != 0x00) return -1;
                }
                crc_bytes.Add((byte)b);
                return b;
            };
            int first = pactor_read_byte(first_byte_ms);
            if (first < 0) return null;
            pactor_in_position--;
            if (pactor_crc_hostmode)
            {
                // The frame starts with 0xAA 0xAA; anything before it is dropped.
                int run = 0;
                while (run < 2)
                {
                    int b = pactor_read_byte(timeout_ms);
                    if (b < 0) return null;
                    run = b == 0xAA ? run + 1 : 0;
                }
            }
            int channel = next();
            int code = next();
            if (channel < 0 || code < 0) return null;
            var a = new pactor_answer { channel = channel, code = code & 0x7F };
            if (a.code >= 1 && a.code <= 5)
            {
                var text = new List<byte>();
                while (true)
                {
                    int b = next();
                    if (b < 0) return null;
                    if (b == 0) break;
                    text.Add((byte)b);
                }
                a.text = Encoding.UTF8.GetString(text.ToArray());
            }
            else if (a.code == 6 || a.code == 7)
            {
                int length = next();
                if (length < 0) return null;
                a.data = new byte[length + 1];
                for (int i = 0; i <= length; i++)
                {
                    int b = next();
                    if (b < 0) return null;
                    a.data[i] = (byte)b;
                }
            }
            if (pactor_crc_hostmode)
            {
                int lo = pactor_read_byte(timeout_ms);
                if (lo == 0xAA) pactor_read_byte(timeout_ms);
                int hi = pactor_read_byte(timeout_ms);
                if (hi == 0xAA) pactor_read_byte(timeout_ms);
                if (lo < 0 || hi < 0) return null;
                if (pactor_crc(crc_bytes) != (ushort)(lo | (hi << 8)))
                {
                    write_modem_log("A damaged frame from the Pactor modem was dropped");
                    return null;
                }
            }
            return a;
        }

        // A command or answer into the console's modem log and, when set, the command log file
        // ([PACTOR_CONFIGS] LogPACTORCommands, LogPACTORCommandsPath).
        static void pactor_log_line(string line)
        {
            write_modem_log(line);
            if (!log_pactor_commands) return;
            try
            {
                string path = log_pactor_commands_path != "" ? log_pactor_commands_path : varac_run_dir + software_name + "_pactor_commands.log";
                if (Directory.Exists(path)) path = Path.Combine(path, software_name + "_pactor_commands.log");
                lock (modem_log_file_lock)
                {
                    File.AppendAllText(path, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        // Debug modem mode ([PACTOR_CONFIGS] DebugModemMode 1-5): what the modem exchanges, into
        // the log, up to the level chosen (1 data out, 2 data in, 3 status, GPS and spectrum,
        // 4 rig, 5 host mode frames).
        static void pactor_debug(int level, string text)
        {
            if (pactor_debug_level >= level) write_log("Pactor debug: " + text);
        }

        /// <summary>
        /// The console's "PactorLevel|n": the highest level for the next links; during a link the
        /// other station is asked to change to it (the link is then made again at that level).
        /// </summary>
        public static void pactor_level_action(int level)
        {
            if (level < 1 || level > 5 || (level == 5 && !pactor_5_support)) return;
            if (connected_to_station && main_modem_type == "PACTOR")
            {
                if (pactor_core != null && level == pactor_core.pactor_level) return;
                pactor_level_change_asked = level;
                message_queue.Enqueue(tag_pactor_level_change + level + ">");
                datastream_write(3, "", link_text("info_pactor_level_asked", "Asking {{callsign}} to change to PACTOR level {{level}}").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{level}}", level.ToString()), "", 0, 0);
                return;
            }
            pactor_set_level(level);
            write_log("PACTOR level " + level);
        }

        // Sets the highest level (the modem takes it for the next link); level 5 has no long path.
        static void pactor_set_level(int level)
        {
            pactor_level_currently_selected = level;
            if (level == 5) pactor_long_path_connect = 0;
            if (pactor_connected_to_modem) pactor_queue_command("MYLEVEL " + level);
        }

        // After a link at a level the other station asked for, the level chosen before comes back.
        static void pactor_level_restore()
        {
            if (pactor_level_restore_after_link == 0) return;
            int level = pactor_level_restore_after_link;
            pactor_level_restore_after_link = 0;
            pactor_set_level(level);
            write_log("PACTOR level back to " + level);
        }

        /// <summary>
        /// The console's "LongPath|v": long path timing for the next call (1 on, 0 off); not
        /// during a link nor at level 5.
        /// </summary>
        public static void pactor_long_path_action(string value)
        {
            if (connected_to_station) return;
            pactor_long_path_connect = value == "1" && pactor_level_currently_selected != 5 ? 1 : 0;
            write_log("Long path " + (pactor_long_path_connect == 1 ? "on" : "off"));
        }

        /// <summary>
        /// The mid-link level change tags: a request is taken (AcceptMidLinkPactorLevelChange) or
        /// refused; a taken one drops the link and the asking station makes it again at the new
        /// level. True when tag is one of them.
        /// </summary>
        static bool pactor_level_tag_received(string tag, string value)
        {
            if (tag == tag_pactor_level_change)
            {
                if (!int.TryParse(value, out int level) || level < 1 || level > 5) return true;
                if (!pactor_accept_mid_link_level_change || main_modem_type != "PACTOR" || (level == 5 && !pactor_5_support))
                {
                    message_queue.Enqueue(tag_pactor_level_change_reject);
                    datastream_write(3, "", link_text("info_pactor_level_refused", "{{callsign}} asked for PACTOR level {{level}}: not accepted during a link").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{level}}", level.ToString()), "", 0, 0);
                    return true;
                }
                if (pactor_level_restore_after_link == 0) pactor_level_restore_after_link = pactor_level_currently_selected;
                pactor_set_level(level);
                pactor_change_level_mid_link_expecting_reconnect = true;
                pactor_expecting_reconnect_since = DateTime.UtcNow;
                message_queue.Enqueue(tag_pactor_level_change_accept + level + ">");
                datastream_write(3, "", link_text("info_pactor_level_accepted", "{{callsign}} changes the PACTOR level to {{level}}: the link is made again").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{level}}", level.ToString()), "", 0, 0);
                return true;
            }
            if (tag == tag_pactor_level_change_accept)
            {
                if (!int.TryParse(value, out int level) || level != pactor_level_change_asked) return true;
                pactor_level_change_asked = 0;
                pactor_set_level(level);
                pactor_change_level_mid_link_expecting_reconnect = true;
                pactor_expecting_reconnect_since = DateTime.UtcNow;
                pactor_reconnect_callsign = connected_to_fullcallsign;
                datastream_write(3, "", link_text("info_pactor_level_reconnect", "PACTOR level {{level}} agreed: the link is made again").Replace("{{level}}", level.ToString()), "", 0, 0);
                link_disconnect_when_sent = true;
                return true;
            }
            if (tag == tag_pactor_level_change_reject)
            {
                pactor_level_change_asked = 0;
                datastream_write(3, "", link_text("info_pactor_level_rejected", "{{callsign}} doesn't accept a PACTOR level change during a link").Replace("{{callsign}}", connected_to_fullcallsign), "", 0, 0);
                return true;
            }
            return false;
        }

        // The audio level kept for the band in use ([PACTOR_CONFIGS] FSKALevel + band, with
        // RememberPACTORAudioLevelPerBand) is set when the band changes.
        void pactor_band_audio_level()
        {
            if (!pactor_remember_audio_level_per_band || current_freq <= 0) return;
            string band = convert_freq_to_band(current_freq, 1);
            if (band == pactor_band_level_applied) return;
            pactor_band_level_applied = band;
            if (int.TryParse(new IniFile(varac_ini_file).Read("FSKALevel" + band, "PACTOR_CONFIGS"), out int level))
            {
                pactor_fska_level = level;
                pactor_queue_command("FSKA " + level);
            }
        }

        /// <summary>
        /// The transmit audio level (console "TuneLevel|n" with the Pactor modem), kept for the
        /// band when the settings say so.
        /// </summary>
        void pactor_set_audio_level(int level)
        {
            level = Math.Max(30, Math.Min(pactor_fska_level_max, level));
            pactor_fska_level = level;
            pactor_queue_command("FSKA " + level);
            if (pactor_remember_audio_level_per_band && current_freq > 0)
            {
                new IniFile(varac_ini_file).Write("FSKALevel" + convert_freq_to_band(current_freq, 1), level.ToString(), "PACTOR_CONFIGS");
            }
        }

        /// <summary>
        /// Rig control through the modem ([RIG_CONTROL] RigFreqControlType PACTOR, from the rig's
        /// change_freq): the frequency in Hz goes to the rig with the modem's TRX command.
        /// </summary>
        public static void pactor_rig_set_freq(long hz)
        {
            if (!pactor_connected_to_modem || hz <= 0) return;
            pactor_queue_command("TRX FREQ " + hz, a => pactor_debug(4, "rig: " + a.text));
        }

        /// <summary>
        /// Reads the rig's frequency through the modem (answer "FREQ hz") into current_freq (the
        /// rig's read_freq with RigFreqControlType PACTOR).
        /// </summary>
        public static void pactor_rig_read_freq()
        {
            if (!pactor_connected_to_modem) return;
            pactor_queue_command("TRX FREQ", a =>
            {
                pactor_debug(4, "rig: " + a.text);
                string[] p = a.text.Split(' ');
                if (a.code == 1 && p.Length == 2 && p[0] == "FREQ" && long.TryParse(p[1], out long hz) && hz > 0) current_freq = hz;
            });
        }
    }
}
