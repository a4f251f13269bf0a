using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CookComputing.XmlRpc;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// What the rig-control helpers (the settings window's CAT, rigctld, flrig, OmniRig and
        /// DTR/RTS code in Form4.Ptt/Form4.RigControl/Form4.Cat) work with: the rig settings, the
        /// ports they open and where their messages go. The settings window makes one from its
        /// controls for each test button; the core keeps one made from the profile.
        /// </summary>
        public class rig_link
        {
            public string rig_ptt = "";
            public string rig_freq_ctl = "";
            public string usb_mode = "";
            public string antenna_tuner = "";
            public bool antenna_selector_band_change;
            public string cat_control_method = "";
            public string port_name = "";
            public string port_baudrate = "";
            public string port_data_bits = "";
            public string port_stop_bits = "";
            public string port_parity = "";
            public string port_dtr = "";
            public string port_rts = "";
            public int port_wait_time_ms = 300;
            public string cat_tcp_host = "";
            public string cat_tcp_port = "";
            public string flrig_host = "";
            public string flrig_port = "";
            public string hamlib_rigctld_tcp_host = "";
            public string hamlib_rigctld_tcp_port = "";
            public string dtr_rts_port_name = "";
            public string dtr_rts_type = "";
            public string omnirig_number;
            public string omnirig_vfo = "";
            public SerialPort port = new SerialPort();
            public SerialPort dtr_rts_port = new SerialPort();
            public TcpClient cat_tcp;
            public TcpClient hamlib_tcp;
            public OmniRig.OmniRigX OmniRigEngine;
            public OmniRig.RigX Rig;
            public int omnirig_rig_number;
            public int CurrentRigNo;
            public Action<string> log = text => { };
            public Action clear_log = () => { };
        }

        /// <summary>
        /// The rig's dial frequency in Hz as the program knows it (0 while unknown), and the
        /// frequency the last link ended on (0 while a link is up or none has ended).
        /// </summary>
        public static long current_freq;
        public static long freq_upon_disconnection;
        /// <summary>
        /// Set while a window moves the rig and reads it back (the slot sniffer); the frequency
        /// poll waits meanwhile.
        /// </summary>
        public static bool freq_in_change;
        /// <summary>
        /// How the rig's frequency and PTT are controlled ([RIG_CONTROL] RigFreqControlType: CAT,
        /// OMNIRIG, FLRIG, HAMLIB-RIGCTLD, PACTOR or NONE; RigPTTControlType: CAT, OMNIRIG, FLRIG,
        /// HAMLIB-RIGCTLD, DTR_RTS, VOX or PACTOR).
        /// </summary>
        public static string rig_freq_control_type = "NONE";
        public static string rig_ptt_control_type = "VOX";
        /// <summary>
        /// The modem is sending a tuning tone; a busy frequency is ignored for calls and tuning.
        /// </summary>
        public bool currently_in_tune;
        public bool ignore_freq_busy;
        /// <summary>
        /// The PTT lock: nothing is transmitted while it is set (by the user, or by the slot
        /// sniffer while it listens on a slot).
        /// </summary>
        public static bool disable_ptt;
        public static bool disable_ptt_by_human;
        /// <summary>
        /// The slot last chosen for a QSY ("1".."5" below the calling frequency, "11".."15" above
        /// it), the slot size in Hz ([QSO] SlotStepHz), and whether the sniffer is listening on a
        /// slot now. The sniffer's rig moves run one after another on freq_sniffer_button_task.
        /// </summary>
        public static string selected_slot = "";
        public static int slot_step = 500;
        public static bool slot_sniffing;
        public static Task freq_sniffer_button_task = Task.CompletedTask;
        /// <summary>
        /// The frequency list the console's menu and the QSY window offer (Hz, shown text); a
        /// frequency of 0 or less is a separator. gatehring_freqs are the calling frequencies.
        /// </summary>
        public static List<Tuple<long, string>> dropdown_frequency_list = new List<Tuple<long, string>>();
        public static List<long> gatehring_freqs = new List<long>();
        /// <summary>
        /// A QSY invitation may move the rig by itself ([QSO] AllowAutoQSY, only with frequency
        /// control), also to another band when AllowAutoQSYBandSkip is on, within the ranges of
        /// the allowed-frequencies file.
        /// </summary>
        public static bool allow_auto_qsy;
        public static bool allow_auto_qsy_band_skip;
        public static string auto_qsy_allowed_frequency_list_file_name = "";
        /// <summary>
        /// The rotator's auto-turn mode ([ROTATOR] AutoRotate: DISABLED, OUTBOUND, INBOUND-OUTBOUD).
        /// </summary>
        public static string pstrotator_auto_rotate = "";
        public static bool qsy_invitation_form_is_open;

        public static string messagebox_rig_control_error_header = "Rig control";
        public static string messagebox_ptt_disabled_header = "PTT is disabled";
        public static string messagebox_ptt_disabled_details = "The PTT is locked, so nothing can be transmitted.\nUnlock the PTT and try again.";

        static rig_link rig = new rig_link();
        static readonly object rig_lock = new object();
        static readonly StringBuilder rig_messages = new StringBuilder();
        static Timer read_freq_timer;
        static bool read_freq_polling;
        static bool rig_started;
        static string rig_antenna_tuner = "OFF";
        static bool rig_antenna_selector_band_change;
        static long rig_frequency_offset_hz;
        static string rig_last_read_message = "";
        static long last_calling_freq;

        /// <summary>
        /// Reads the rig-control settings from the profile (at start and at every reload): puts the
        /// CAT commands file and the allowed-frequencies file in the run folder when they are
        /// missing, makes the core's rig link, the frequency lists, and the frequency poll.
        /// </summary>
        public static void load_rig_settings(IniFile ini)
        {
            auto_qsy_allowed_frequency_list_file_name = varac_run_dir + software_name + "_auto_qsy_allowed_frequencies.txt";
            ship_run_file(cat_commands_file_path);
            ship_run_file(auto_qsy_allowed_frequency_list_file_name);

            rig_ptt_control_type = ini.Read("RigPTTControlType", "RIG_CONTROL");
            if (rig_ptt_control_type == "") rig_ptt_control_type = "VOX";
            if (rig_freq_control_type == "") rig_freq_control_type = "NONE";
            allow_auto_qsy_band_skip = ini.Read("AllowAutoQSYBandSkip", "QSO") == "ON";
            if (rig_freq_control_type == "NONE") allow_auto_qsy = false;
            rig_antenna_tuner = ini.Read("ActiveAntennaTunerFreqChange", "RIG_CONTROL");
            rig_antenna_selector_band_change = ini.Read("ActiveAntennaSelectorBandChange", "RIG_CONTROL") == "ON";
            long.TryParse(ini.Read("FrequencyOffsetHZ", "RIG_CONTROL"), out rig_frequency_offset_hz);

            lock (rig_lock)
            {
                rig_link fresh = rig_link_from_settings(ini);
                fresh.port = rig.port;
                fresh.dtr_rts_port = rig.dtr_rts_port;
                rig = fresh;
            }

            load_frequency_lists();

            int interval;
            if (!int.TryParse(ini.Read("RigCatFreqReadIntervalSeconds", "RIG_CONTROL"), out interval) || interval < 1) interval = 5;
            bool poll = ini.Read("RigCatFreqRead", "RIG_CONTROL") == "ON" && rig_freq_control_type != "NONE";
            if (read_freq_timer != null) read_freq_timer.Dispose();
            read_freq_timer = poll ? new Timer(_ => read_freq_tick(), null, interval * 1000, interval * 1000) : null;

            if (!rig_started)
            {
                rig_started = true;
                long last;
                if (ini.Read("LastFrequencyLoadUponStartup", "RIG_CONTROL") == "ON" && long.TryParse(ini.Read("LastFrequency", "RIG_CONTROL"), out last) && last > 0)
                {
                    Task.Run(() => change_freq(last, false, false));
                }
            }
        }

        /// <summary>
        /// The core's rig link from the profile's [RIG_COM_CONFIGS], [RIG_CONTROL], [DTR_RTS] and
        /// the flrig, rigctld and OmniRig sections; its messages go to the current operation's
        /// report.
        /// </summary>
        static rig_link rig_link_from_settings(IniFile ini)
        {
            rig_link r = new rig_link();
            r.rig_ptt = ini.Read("RigPTT", "RIG_COM_CONFIGS");
            r.rig_freq_ctl = ini.Read("RigFreqControl", "RIG_COM_CONFIGS");
            r.usb_mode = ini.Read("UsbMode", "RIG_CONTROL");
            r.antenna_tuner = rig_antenna_tuner;
            r.antenna_selector_band_change = rig_antenna_selector_band_change;
            r.cat_control_method = ini.Read("ControlMethod", "RIG_COM_CONFIGS");
            r.port_name = ini.Read("ComPort", "RIG_COM_CONFIGS");
            r.port_baudrate = ini.Read("BaudRate", "RIG_COM_CONFIGS");
            r.port_data_bits = ini.Read("DataBits", "RIG_COM_CONFIGS");
            r.port_stop_bits = ini.Read("StopBits", "RIG_COM_CONFIGS");
            r.port_parity = ini.Read("Parity", "RIG_COM_CONFIGS");
            r.port_dtr = ini.Read("DTR", "RIG_COM_CONFIGS");
            r.port_rts = ini.Read("RTS", "RIG_COM_CONFIGS");
            int wait;
            if (int.TryParse(ini.Read("PortWaitTimeMs", "RIG_COM_CONFIGS"), out wait) && wait > 0) r.port_wait_time_ms = wait;
            r.cat_tcp_host = ini.Read("TCPHost", "RIG_COM_CONFIGS");
            r.cat_tcp_port = ini.Read("TCPPort", "RIG_COM_CONFIGS");
            r.flrig_host = ini.Read("FlrigHost", "RIG_FLRIG_CONFIG");
            r.flrig_port = ini.Read("FlrigPort", "RIG_FLRIG_CONFIG");
            r.hamlib_rigctld_tcp_host = ini.Read("HamlibRigctldHost", "RIG_HAMLIB_CONFIG");
            r.hamlib_rigctld_tcp_port = ini.Read("HamlibRigctldPort", "RIG_HAMLIB_CONFIG");
            r.dtr_rts_port_name = ini.Read("ComPort", "DTR_RTS");
            r.dtr_rts_type = ini.Read("Type", "DTR_RTS");
            string omnirig_number = ini.Read("Rig", "RIG_OMNIRIG_CONFIG");
            r.omnirig_number = omnirig_number == "" ? null : omnirig_number;
            r.omnirig_vfo = ini.Read("VFO", "RIG_OMNIRIG_CONFIG");
            r.log = text => rig_messages.Append(text).Append(' ');
            r.clear_log = () => rig_messages.Clear();
            return r;
        }

        /// <summary>
        /// Copies a file the program ships (beside the executable) into the run folder when the
        /// run folder has none.
        /// </summary>
        static void ship_run_file(string path)
        {
            try
            {
                if (path == "" || File.Exists(path)) return;
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(path));
                if (File.Exists(shipped) && Path.GetFullPath(shipped) != Path.GetFullPath(path)) File.Copy(shipped, path);
            }
            catch (Exception ex)
            {
                write_log("Error: unable to copy " + Path.GetFileName(path) + " to the run folder: " + ex.Message);
            }
        }

        /// <summary>
        /// The calling frequencies of this edition (the list the settings window's frequency test
        /// offers), lowest first, as the frequency menu and the calling-frequency list.
        /// </summary>
        static void load_frequency_lists()
        {
            long[] freqs;
            if (software_id == 2 && software_package_id == 4) freqs = new long[] { 7120000, 14120000, 28305000, 21115000, 50350000 };
            else if (software_id == 2) freqs = new long[] { 7000000, 14000000, 28000000 };
            else freqs = new long[] { 7105000, 14105000, 28105000, 21105000, 145250000, 435000000 };
            Array.Sort(freqs);
            dropdown_frequency_list = freqs.Select(f => Tuple.Create(f, convert_freq_long_to_string(f))).ToList();
            gatehring_freqs = freqs.ToList();
        }

        /// <summary>
        /// Runs one rig job under the rig lock with the core's link. The helpers' messages (a wrong
        /// port or host, an unreachable rig) and any exception are written to the log and, when
        /// notify is set, shown as a console notice; false when there were any.
        /// </summary>
        static bool rig_operation(string what, Action<rig_link> job, bool notify)
        {
            string text;
            lock (rig_lock)
            {
                rig_messages.Clear();
                try
                {
                    job(rig);
                }
                catch (Exception ex)
                {
                    rig_messages.Append(ex.Message);
                }
                text = rig_messages.ToString().Trim();
            }
            if (text == "") return true;
            if (notify)
            {
                write_log("Rig control - " + what + ": " + text);
                show_map_notice("WARNING", messagebox_rig_control_error_header, what + ": " + text);
            }
            else if (text != rig_last_read_message)
            {
                write_log("Rig control - " + what + ": " + text);
            }
            rig_last_read_message = text;
            return false;
        }

        /// <summary>
        /// Moves the rig to freq (Hz) through the chosen control type and takes it as the current
        /// frequency; remembers it as the last frequency, and a calling frequency as the one to go
        /// back to. no_tune skips the antenna tuner; quiet logs without a notice. A frequency the
        /// rig did not take is neither shown nor saved.
        /// </summary>
        public static void change_freq(long freq, bool no_tune, bool quiet)
        {
            if (freq <= 0) return;
            if (!change_freq_no_slot(freq, no_tune, quiet)) return;
            if (gatehring_freqs.Contains(freq)) last_calling_freq = freq;
            try
            {
                new IniFile(varac_ini_file).Write("LastFrequency", freq.ToString(), "RIG_CONTROL");
            }
            catch (Exception ex)
            {
                write_log("Error: unable to save the last frequency: " + ex.Message);
            }
        }

        /// <summary>
        /// Moves the rig to freq (Hz) and takes it as the current frequency, without the calling
        /// frequency and last-frequency bookkeeping (the slot sniffer's short moves). The
        /// frequency offset is added for the rig; the tuner runs on every change (ALWAYS) or on a
        /// band change (BANDSKIP), as does the antenna selector. False when the rig reported an
        /// error: current_freq stays as it was.
        /// </summary>
        public static bool change_freq_no_slot(long freq, bool no_tune, bool quiet)
        {
            if (freq <= 0) return false;
            bool band_change = convert_freq_to_band(freq, 1) != convert_freq_to_band(current_freq, 1);
            string tuner = rig_antenna_tuner;
            if (no_tune || (tuner == "BANDSKIP" && !band_change)) tuner = "OFF";
            int rig_freq = (int)(freq + rig_frequency_offset_hz);
            string type = rig_freq_control_type;
            if (!rig_operation("Frequency " + convert_freq_long_to_string(freq), r =>
            {
                r.antenna_tuner = tuner;
                r.antenna_selector_band_change = rig_antenna_selector_band_change && band_change;
                switch (type)
                {
                    case "CAT":
                        Form4.change_freq_cat(rig_freq, r);
                        break;
                    case "OMNIRIG":
                        if (feature_radio_full_control) Form4.change_freq_omnirig(rig_freq, r);
                        break;
                    case "FLRIG":
                        if (feature_radio_full_control) Form4.change_freq_flrig(rig_freq, r);
                        break;
                    case "HAMLIB-RIGCTLD":
                        if (feature_radio_full_control) Form4.change_freq_hamlib_rigctld(rig_freq, r);
                        break;
                    case "PACTOR":
                        pactor_rig_set_freq(rig_freq);
                        break;
                }
            }, !quiet)) return false;
            current_freq = freq;
            write_log("Frequency: " + convert_freq_long_to_string(freq) + " (" + type + ")");
            return true;
        }

        /// <summary>
        /// Reads the rig's dial frequency into current_freq where the control type can read it
        /// (CAT with a ReadFreqVfoA_Cmd, flrig, rigctld); an unreadable rig is logged and leaves
        /// current_freq as it is.
        /// </summary>
        public static void read_freq()
        {
            long freq = 0;
            string type = rig_freq_control_type;
            rig_operation("Read frequency", r =>
            {
                switch (type)
                {
                    case "CAT":
                        freq = cat_read_frequency(r);
                        break;
                    case "FLRIG":
                        if (feature_radio_full_control) freq = flrig_read_frequency(r);
                        break;
                    case "HAMLIB-RIGCTLD":
                        if (feature_radio_full_control) freq = hamlib_rigctld_read_frequency(r);
                        break;
                    case "PACTOR":
                        pactor_rig_read_freq();
                        break;
                }
            }, false);
            if (freq > 0 && freq != current_freq)
            {
                current_freq = freq;
                if (debug_mode) write_log("Frequency read from the rig: " + convert_freq_long_to_string(freq));
            }
        }

        // The poll ([RIG_CONTROL] RigCatFreqRead every RigCatFreqReadIntervalSeconds); a poll still
        // running, or a window moving the rig, skips this turn.
        static void read_freq_tick()
        {
            if (read_freq_polling || freq_in_change) return;
            read_freq_polling = true;
            try
            {
                read_freq();
            }
            finally
            {
                read_freq_polling = false;
            }
        }

        /// <summary>
        /// Sends the rig section's ReadFreqVfoA_Cmd over the link's serial port or TCP and reads the
        /// frequency from the answer (0 when the rig has no read command or didn't answer).
        /// </summary>
        static long cat_read_frequency(rig_link r)
        {
            IniFile cat_cmds = new IniFile(cat_commands_file_path);
            string cmd = cat_cmds.Read("ReadFreqVfoA_Cmd", r.rig_freq_ctl);
            if (cmd == "") return 0;
            string cmd_type = cat_cmds.Read("CmdType", r.rig_freq_ctl);
            int length, hz_res;
            int.TryParse(cat_cmds.Read("SetFreqVfoA_param_length", r.rig_freq_ctl), out length);
            if (!int.TryParse(cat_cmds.Read("SetFreqVfoA_hz_res", r.rig_freq_ctl), out hz_res) || hz_res < 1) hz_res = 1;
            byte[] reply = cat_query(cmd, cmd_type, r);
            if (reply.Length == 0)
            {
                r.log("No answer from the rig to " + cmd);
                return 0;
            }
            return parse_cat_frequency(reply, cmd_type, cat_cmds.Read("SetFreq_Data_method", r.rig_freq_ctl), length) * hz_res;
        }

        /// <summary>
        /// Writes one CAT command (HEX or TEXT, as cat_command writes it) and returns what the rig
        /// answers within the port wait time.
        /// </summary>
        static byte[] cat_query(string cmd, string cmd_type, rig_link r)
        {
            List<byte> reply = new List<byte>();
            byte[] buffer = new byte[1024];
            if (r.cat_control_method == "COMPORT")
            {
                Form4.set_cat_port(r.port, r);
                r.port.ReadTimeout = r.port_wait_time_ms;
                try
                {
                    r.port.Open();
                    r.port.DiscardInBuffer();
                    byte[] out_bytes = cmd_type == "HEX" ? Form4.str2hex(cmd) : Encoding.ASCII.GetBytes(cmd.Replace("[ENT]", "\r"));
                    r.port.Write(out_bytes, 0, out_bytes.Length);
                    DateTime until = DateTime.UtcNow.AddMilliseconds(r.port_wait_time_ms + 500);
                    Thread.Sleep(r.port_wait_time_ms);
                    while (DateTime.UtcNow < until)
                    {
                        int n = r.port.BytesToRead;
                        if (n == 0)
                        {
                            if (reply.Count > 0) break;
                            Thread.Sleep(20);
                            continue;
                        }
                        n = r.port.Read(buffer, 0, Math.Min(n, buffer.Length));
                        reply.AddRange(buffer.Take(n));
                        Thread.Sleep(20);
                    }
                }
                finally
                {
                    r.port.Close();
                }
                return reply.ToArray();
            }
            if (r.cat_control_method == "TCP")
            {
                using (TcpClient client = new TcpClient())
                {
                    if (!client.ConnectAsync(r.cat_tcp_host, Convert.ToInt32(r.cat_tcp_port)).Wait(1000))
                    {
                        r.log("Unable to connect Rig TCP");
                        return reply.ToArray();
                    }
                    NetworkStream stream = client.GetStream();
                    byte[] out_bytes = cmd_type == "HEX" ? Form4.str2hex(cmd) : Encoding.ASCII.GetBytes(cmd.Replace("[ESC]", "\r").Replace("[ENT]", "\r"));
                    stream.Write(out_bytes, 0, out_bytes.Length);
                    stream.ReadTimeout = r.port_wait_time_ms + 500;
                    try
                    {
                        do
                        {
                            int n = stream.Read(buffer, 0, buffer.Length);
                            if (n <= 0) break;
                            reply.AddRange(buffer.Take(n));
                            Thread.Sleep(20);
                        } while (stream.DataAvailable);
                    }
                    catch (IOException)
                    {
                        // Nothing (more) arrived within the wait time.
                    }
                }
            }
            return reply.ToArray();
        }

        /// <summary>
        /// The frequency in a rig's answer, in the rig's steps: for TEXT rigs the last number in
        /// the text ("FA00014105000;" gives 14105000; TEXT_KHZ in kHz), for HEX (CI-V) rigs the
        /// length/2 BCD bytes before the last frame's FD end byte (BCD low byte first, BCDBE high
        /// byte first). 0 when nothing fits.
        /// </summary>
        public static long parse_cat_frequency(byte[] reply, string cmd_type, string data_method, int length)
        {
            if (cmd_type == "HEX")
            {
                int bytes = length / 2;
                int end = Array.LastIndexOf(reply, (byte)0xFD);
                if (bytes < 1 || end < bytes) return 0;
                long value = 0;
                for (int i = 0; i < bytes; i++)
                {
                    byte b = data_method == "BCDBE" ? reply[end - bytes + i] : reply[end - 1 - i];
                    value = value * 100 + (b >> 4) * 10 + (b & 0x0F);
                }
                return value;
            }
            string text = Encoding.ASCII.GetString(reply);
            System.Text.RegularExpressions.MatchCollection numbers = System.Text.RegularExpressions.Regex.Matches(text, data_method == "TEXT_KHZ" ? @"\d+(\.\d+)?" : @"\d+");
            if (numbers.Count == 0) return 0;
            string last = numbers[numbers.Count - 1].Value;
            if (data_method == "TEXT_KHZ") return (long)Math.Round(decimal.Parse(last, CultureInfo.InvariantCulture) * 1000);
            long freq;
            return long.TryParse(last, out freq) ? freq : 0;
        }

        /// <summary>
        /// Asks rigctld for the frequency ("f"); its first answer line is the frequency in Hz.
        /// </summary>
        static long hamlib_rigctld_read_frequency(rig_link r)
        {
            using (TcpClient client = new TcpClient())
            {
                if (!client.ConnectAsync(r.hamlib_rigctld_tcp_host, Convert.ToInt32(r.hamlib_rigctld_tcp_port)).Wait(1000))
                {
                    r.log("Unable to connect Hamlib TCP");
                    return 0;
                }
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 2000;
                byte[] cmd = Encoding.ASCII.GetBytes("f\n");
                stream.Write(cmd, 0, cmd.Length);
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string line = reader.ReadLine() ?? "";
                long freq;
                if (long.TryParse(line.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out freq)) return freq;
                double hz;
                if (double.TryParse(line.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out hz)) return (long)hz;
                r.log("rigctld answered: " + line);
                return 0;
            }
        }

        /// <summary>
        /// Asks flrig for the VFO frequency (rig.get_vfo, Hz as text).
        /// </summary>
        static long flrig_read_frequency(rig_link r)
        {
            Form4.IFlrig proxy = XmlRpcProxyGen.Create<Form4.IFlrig>();
            ((IXmlRpcProxy)proxy).Url = "http://" + r.flrig_host + ":" + r.flrig_port;
            ((IXmlRpcProxy)proxy).Timeout = 5000;
            double hz;
            return double.TryParse(proxy.GetVFO(), NumberStyles.Float, CultureInfo.InvariantCulture, out hz) ? (long)hz : 0;
        }

        /// <summary>
        /// Keys the rig through [RIG_CONTROL] RigPTTControlType (VOX and PACTOR key themselves).
        /// Refused, and false, while the PTT lock is set; false too when the rig reported an error.
        /// </summary>
        public static bool ptt_on()
        {
            if (disable_ptt)
            {
                write_log("PTT is disabled: the rig is not keyed");
                return false;
            }
            string type = rig_ptt_control_type;
            return rig_operation("PTT on", r =>
            {
                switch (type)
                {
                    case "CAT":
                        Form4.ptt_on_cat(r);
                        break;
                    case "OMNIRIG":
                        if (feature_radio_full_control) Form4.ptt_on_omnirig(r);
                        break;
                    case "FLRIG":
                        if (feature_radio_full_control) Form4.ptt_on_flrig(r);
                        break;
                    case "HAMLIB-RIGCTLD":
                        if (feature_radio_full_control) Form4.ptt_on_hamlib_rigctld(r);
                        break;
                    case "DTR_RTS":
                        if (!r.dtr_rts_port.IsOpen) r.dtr_rts_port = new SerialPort();
                        Form4.ptt_on_dtr_rts(r);
                        break;
                }
            }, true);
        }

        /// <summary>
        /// Unkeys the rig through [RIG_CONTROL] RigPTTControlType; false when the rig reported an
        /// error.
        /// </summary>
        public static bool ptt_off()
        {
            string type = rig_ptt_control_type;
            return rig_operation("PTT off", r =>
            {
                switch (type)
                {
                    case "CAT":
                        Form4.ptt_off_cat(r);
                        break;
                    case "OMNIRIG":
                        if (feature_radio_full_control) Form4.ptt_off_omnirig(r);
                        break;
                    case "FLRIG":
                        if (feature_radio_full_control) Form4.ptt_off_flrig(r);
                        break;
                    case "HAMLIB-RIGCTLD":
                        if (feature_radio_full_control) Form4.ptt_off_hamlib_rigctld(r);
                        break;
                    case "DTR_RTS":
                        if (r.dtr_rts_port.IsOpen) Form4.ptt_off_dtr_rts(r);
                        break;
                }
            }, true);
        }

        /// <summary>
        /// Tells the user that nothing can be sent while the PTT is locked.
        /// </summary>
        public static void show_ptt_disabled_alert()
        {
            show_map_notice("WARNING", messagebox_ptt_disabled_header, messagebox_ptt_disabled_details);
        }

        /// <summary>
        /// The console's PTT button: locks the PTT (unkeying a keyed rig) or unlocks it.
        /// </summary>
        public static void toggle_ptt_lock()
        {
            disable_ptt = !disable_ptt;
            disable_ptt_by_human = disable_ptt;
            write_log(disable_ptt ? "PTT locked by the user" : "PTT unlocked by the user");
            if (disable_ptt && ptt_is_on) ptt_off();
        }

        /// <summary>
        /// The frequency of a QSY slot around freq: slots "1".."5" are 1..5 slot steps below it,
        /// "11".."15" 1..5 steps above; any other slot is freq itself.
        /// </summary>
        public static long convert_slot_to_freq(long freq, string slot)
        {
            int n;
            if (!int.TryParse(slot, out n)) return freq;
            if (n >= 1 && n <= 5) return freq - (long)slot_step * n;
            if (n >= 11 && n <= 15) return freq + (long)slot_step * (n - 10);
            return freq;
        }

        /// <summary>
        /// May an automatic QSY go to freq: it lies in a range of the allowed-frequencies file
        /// (one "from-to" range in Hz per line, # starts a comment), and on the current band unless
        /// band skip is allowed.
        /// </summary>
        public static bool check_allowed_auto_qsy_to_frequency(long freq)
        {
            if (!allow_auto_qsy_band_skip && current_freq > 0 && convert_freq_to_band(freq, 1) != convert_freq_to_band(current_freq, 1)) return false;
            try
            {
                if (!File.Exists(auto_qsy_allowed_frequency_list_file_name)) return false;
                foreach (string raw in File.ReadAllLines(auto_qsy_allowed_frequency_list_file_name))
                {
                    string line = raw.Split('#')[0].Trim();
                    string[] range = line.Split('-');
                    long from, to;
                    if (range.Length == 2 && long.TryParse(range[0].Trim(), out from) && long.TryParse(range[1].Trim(), out to) && freq >= from && freq <= to) return true;
                }
            }
            catch (Exception ex)
            {
                write_log("Error reading " + auto_qsy_allowed_frequency_list_file_name + ": " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// The console's rig commands: "Freq:i" (entry i of the frequency list), "PTT|x|y" (the PTT
        /// lock), "ReturnCF" (back to the calling frequency) and the QSY commands; false for any
        /// other command.
        /// </summary>
        public bool map_action_rig(string action)
        {
            string[] parts = action.Split('|');
            string name = parts[0];
            if (action.StartsWith("Freq:"))
            {
                int index;
                List<Tuple<long, string>> list = dropdown_frequency_list;
                if (int.TryParse(action.Substring("Freq:".Length), out index) && index >= 0 && index < list.Count && list[index].Item1 > 0)
                {
                    long freq = list[index].Item1;
                    Task.Run(() => change_freq(freq, false, false));
                }
                return true;
            }
            switch (name)
            {
                case "PTT":
                    toggle_ptt_lock();
                    return true;
                case "ReturnCF":
                    map_action("End callout");
                    long calling_freq = last_calling_freq;
                    if (calling_freq > 0 && current_freq != calling_freq && !connected_to_station) Task.Run(() => change_freq(calling_freq, false, false));
                    return true;
            }
            int x = parts.Length > 1 && int.TryParse(parts[1], out int px) ? px : main_screen_center().X;
            int y = parts.Length > 2 && int.TryParse(parts[2], out int py) ? py : main_screen_center().Y;
            return map_action_qsy(name, x, y);
        }
    }
}
