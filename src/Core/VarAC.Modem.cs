using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The modem in use: "VARA" (the sound-card modem) or "PACTOR".
        /// </summary>
        public static string main_modem_type = "VARA";
        /// <summary>
        /// The sound-card modem's kind ([VARAHF_CONFIG] VaraModemType): VaraHF, VaraFM or VaraSAT.
        /// </summary>
        public static string vara_modem_type = "VaraHF";
        /// <summary>
        /// The modem's host and ports ([VARAHF_CONFIG]): the command port, the data port (command
        /// port + 1, as the modem has it), the KISS port for broadcast frames and the monitor port.
        /// </summary>
        public static string varahf_main_host = "127.0.0.1";
        public static int varahf_main_port = 8300;
        public static int varahf_main_kiss_port = 8100;
        public static string varahf_main_path = "";
        /// <summary>
        /// Start the modem program (VarahfMainPath) when it doesn't answer a modem connect.
        /// </summary>
        public bool varahf_launch_upon_modem_connect;
        /// <summary>
        /// Write every command and status line to a file ([VARAHF_CONFIG] LogVARACommands and
        /// LogVARACommandsPath).
        /// </summary>
        public static bool log_vara_commands;
        public static string log_vara_commands_path = "";
        /// <summary>
        /// How many times a lost modem connection is made again by itself ([VARAHF_CONFIG]
        /// AutoRestartLimit; 0 = never).
        /// </summary>
        public static int vara_auto_restart_limit;
        public static bool varahf_restart_in_progress;
        /// <summary>
        /// The modem connection: true while the command and data ports are open.
        /// </summary>
        public static bool vara_connected_to_modem;
        /// <summary>
        /// The modem said its licence is registered (REGISTERED line).
        /// </summary>
        public static bool vara_registered;
        /// <summary>
        /// The modem's version as it reports it (VERSION line), stored with each QSO.
        /// </summary>
        public static string vara_version = "";
        /// <summary>
        /// The link bandwidth in Hz as text: "500", "2300" or "2750".
        /// </summary>
        public static string current_vara_bw = "500";
        /// <summary>
        /// Connect retries the modem makes (reported for the ALE window).
        /// </summary>
        public static int vara_retries = 10;
        /// <summary>
        /// Bytes still waiting to go out: the modem's buffer (BUFFER lines) plus the part of the
        /// current message not yet handed to it.
        /// </summary>
        public static int varahf_outgoing_buffer_size;

        static TcpClient modem_command_client, modem_data_client, modem_kiss_client;

        /// <summary>
        /// The modem in use is connected (the sound-card one or the Pactor one).
        /// </summary>
        public static bool modem_is_connected()
        {
            return main_modem_type == "PACTOR" ? pactor_connected_to_modem : vara_connected_to_modem;
        }

        /// <summary>
        /// Frames without a link (beacons, CQs, broadcasts) can go to the modem: its KISS port,
        /// or the Pactor modem's unproto channel.
        /// </summary>
        static bool modem_can_send_frames()
        {
            return main_modem_type == "PACTOR" ? pactor_connected_to_modem : modem_kiss_client != null;
        }
        static readonly object modem_write_lock = new object();
        static bool modem_disconnect_requested;
        static int modem_restart_count;
        /// <summary>
        /// The modem's last BUFFER value.
        /// </summary>
        static int modem_buffer;
        /// <summary>
        /// The last SN (SNR) line from the modem and when it came.
        /// </summary>
        static double modem_last_sn = double.NaN;
        static DateTime modem_last_sn_time = DateTime.MinValue;
        static DateTime modem_ptt_on_time = DateTime.MinValue;
        static DateTime modem_ptt_off_time = DateTime.MinValue;
        static readonly object modem_log_file_lock = new object();

        /// <summary>
        /// Reads the modem's settings ([VARAHF_CONFIG]) from the profile.
        /// </summary>
        public void load_modem_settings()
        {
            IniFile ini = new IniFile(varac_ini_file);
            string host = ini.Read("VarahfMainHost", "VARAHF_CONFIG");
            varahf_main_host = host == "" ? "127.0.0.1" : host;
            varahf_main_port = int.TryParse(ini.Read("VarahfMainPort", "VARAHF_CONFIG"), out int port) ? port : 8300;
            varahf_main_kiss_port = int.TryParse(ini.Read("VarahfMainKissPort", "VARAHF_CONFIG"), out int kiss) ? kiss : 0;
            varahf_main_path = ini.Read("VarahfMainPath", "VARAHF_CONFIG");
            varahf_launch_upon_modem_connect = ini.Read("VarahfLaunchOnModemConnect", "VARAHF_CONFIG") == "ON";
            log_vara_commands = ini.Read("LogVARACommands", "VARAHF_CONFIG") == "ON";
            log_vara_commands_path = ini.Read("LogVARACommandsPath", "VARAHF_CONFIG");
            vara_auto_restart_limit = int.TryParse(ini.Read("AutoRestartLimit", "VARAHF_CONFIG"), out int limit) ? limit : 0;
            string type = ini.Read("VaraModemType", "VARAHF_CONFIG");
            if (type != "") vara_modem_type = type;
            load_link_settings(ini);
        }

        /// <summary>
        /// Connects to the sound-card modem (console "ModemConnect"): opens its command, data and
        /// KISS ports, registers the callsign, listens, sets the bandwidth and starts the link.
        /// Starts the modem program first when the settings say so and it doesn't answer.
        /// </summary>
        public void modem_connect()
        {
            if (main_modem_type == "PACTOR")
            {
                pactor_connect();
                return;
            }
            if (vara_connected_to_modem) return;
            load_modem_settings();
            if (mycallsign == "")
            {
                show_map_notice("WARNING", link_text("notice_no_callsign_header", "No callsign"), link_text("notice_no_callsign_details", "Set your callsign in Settings before connecting the modem."));
                return;
            }
            modem_disconnect_requested = false;
            button_connect_modem_state = "CONNECTING";
            bool ok = modem_open_ports();
            if (!ok && varahf_launch_upon_modem_connect && varahf_main_path != "" && File.Exists(varahf_main_path))
            {
                try
                {
                    write_log("Starting the modem program " + varahf_main_path);
                    Process.Start(varahf_main_path);
                    for (int i = 0; i < 15 && !ok; i++)
                    {
                        Thread.Sleep(1000);
                        ok = modem_open_ports();
                    }
                }
                catch (Exception ex)
                {
                    write_log("ERROR starting the modem program: " + ex.Message);
                }
            }
            if (!ok)
            {
                button_connect_modem_state = "CONNECT";
                write_log("The modem at " + varahf_main_host + ":" + varahf_main_port + " didn't answer");
                return;
            }
            modem_start_session();
            modem_restart_count = 0;
            if (beacon_start_upon_startup && !beacon_started_once)
            {
                beacon_started_once = true;
                beacon_start();
            }
        }

        // Opens the command and data ports (and the KISS port when one is set); false when the
        // modem doesn't answer.
        static bool modem_open_ports()
        {
            modem_close_ports();
            try
            {
                modem_command_client = modem_tcp_connect(varahf_main_port);
                modem_data_client = modem_tcp_connect(varahf_main_port + 1);
            }
            catch (Exception ex)
            {
                write_modem_log("Can't reach the modem at " + varahf_main_host + ":" + varahf_main_port + ": " + ex.Message);
                modem_close_ports();
                return false;
            }
            if (varahf_main_kiss_port > 0)
            {
                try
                {
                    modem_kiss_client = modem_tcp_connect(varahf_main_kiss_port);
                }
                catch (Exception ex)
                {
                    write_modem_log("No KISS port at " + varahf_main_host + ":" + varahf_main_kiss_port + " (no broadcasts): " + ex.Message);
                    modem_kiss_client = null;
                }
            }
            return true;
        }

        static TcpClient modem_tcp_connect(int port)
        {
            TcpClient client = new TcpClient();
            IAsyncResult wait = client.BeginConnect(varahf_main_host, port, null, null);
            if (!wait.AsyncWaitHandle.WaitOne(3000))
            {
                client.Close();
                throw new TimeoutException("no answer");
            }
            client.EndConnect(wait);
            client.NoDelay = true;
            return client;
        }

        static void modem_close_ports()
        {
            foreach (TcpClient c in new[] { modem_command_client, modem_data_client, modem_kiss_client })
            {
                try { c?.Close(); } catch (Exception) { }
            }
            modem_command_client = null;
            modem_data_client = null;
            modem_kiss_client = null;
        }

        // Starts the readers and the link loop and sends the start-up commands.
        void modem_start_session()
        {
            vara_connected_to_modem = true;
            button_connect_modem_state = "DISCONNECT";
            modem_buffer = 0;
            ptt_is_on = false;
            freq_not_busy = true;
            TcpClient command = modem_command_client, data = modem_data_client, kiss = modem_kiss_client;
            start_background("modem command reader", () => modem_read_commands(command));
            start_background("modem data reader", () => modem_read_data(data));
            if (kiss != null) start_background("modem KISS reader", () => modem_read_kiss(kiss));
            link_loop_start();
            write_log("Connected to the modem at " + varahf_main_host + ":" + varahf_main_port);
            modem_send_command("VERSION");
            modem_send_command("MYCALL " + myfullcallsign + " " + myfullcallsign + ping_callsign_suffix);
            modem_send_command("LISTEN ON");
            if (vara_modem_type == "VaraHF") modem_send_command("BW" + current_vara_bw);
            modem_send_command("CHAT ON");
            modem_send_command("COMPRESSION TEXT");
        }

        static void start_background(string name, ThreadStart job)
        {
            Thread t = new Thread(job) { IsBackground = true, Name = name };
            t.Start();
        }

        /// <summary>
        /// Disconnects from the modem (console "ModemDisconnect"): a link that is up drops, the
        /// modem stops listening and its ports are closed.
        /// </summary>
        public void modem_disconnect()
        {
            if (main_modem_type == "PACTOR")
            {
                pactor_disconnect();
                return;
            }
            if (!vara_connected_to_modem)
            {
                button_connect_modem_state = "CONNECT";
                return;
            }
            button_connect_modem_state = "DISCONNECT-PENDING";
            modem_disconnect_requested = true;
            if (connected_to_station || trying_to_connect_station) modem_send_command("ABORT");
            modem_send_command("LISTEN OFF");
            Thread.Sleep(300);
            modem_set_disconnected();
            write_log("Disconnected from the modem");
        }

        /// <summary>
        /// Sends a command line to the modem's command port (CR ends it) and logs it.
        /// </summary>
        public static bool modem_send_command(string command)
        {
            if (main_modem_type == "PACTOR") return pactor_link_command(command);
            TcpClient c = modem_command_client;
            if (c == null) return false;
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes(command + "\r");
                lock (modem_write_lock) c.GetStream().Write(bytes, 0, bytes.Length);
                modem_log_line("> " + command);
                return true;
            }
            catch (Exception ex)
            {
                write_log("ERROR sending to the modem: " + command + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands link bytes to the modem's data port.
        /// </summary>
        static bool modem_send_data(byte[] bytes, int offset, int count)
        {
            if (main_modem_type == "PACTOR") return pactor_send_data(bytes, offset, count);
            TcpClient c = modem_data_client;
            if (c == null) return false;
            try
            {
                lock (modem_write_lock) c.GetStream().Write(bytes, offset, count);
                return true;
            }
            catch (Exception ex)
            {
                write_log("ERROR sending data to the modem: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends a KISS frame to the modem's KISS port (broadcast, beacon and call-out frames).
        /// </summary>
        static bool modem_send_kiss(byte[] frame)
        {
            TcpClient c = modem_kiss_client;
            if (c == null) return false;
            try
            {
                lock (modem_write_lock) c.GetStream().Write(frame, 0, frame.Length);
                modem_log_line("> KISS frame, " + frame.Length + " bytes");
                return true;
            }
            catch (Exception ex)
            {
                write_log("ERROR sending a frame to the modem: " + ex.Message);
                return false;
            }
        }

        // A command or status line into the console's modem log and, when set, the command log
        // file.
        static void modem_log_line(string line)
        {
            write_modem_log(line);
            if (!log_vara_commands) return;
            try
            {
                string path = log_vara_commands_path != "" ? log_vara_commands_path : varac_run_dir + software_name + "_modem_commands.log";
                if (Directory.Exists(path)) path = Path.Combine(path, software_name + "_modem_commands.log");
                lock (modem_log_file_lock)
                {
                    File.AppendAllText(path, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        // Reads the command port's status lines (CR ends each) until the connection closes.
        void modem_read_commands(TcpClient client)
        {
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
                            if (line.Length > 0)
                            {
                                string text = line.ToString().Trim();
                                try { modem_status(text); }
                                catch (Exception ex) { write_log("ERROR handling modem line " + text + ": " + ex.Message + Environment.NewLine + ex.StackTrace); }
                            }
                            line.Clear();
                        }
                        else line.Append(ch);
                    }
                }
            }
            catch (Exception)
            {
            }
            if (client == modem_command_client) modem_connection_lost();
        }

        // The modem is gone, asked or not: its ports closed, the link ended, Connect offered again.
        static void modem_set_disconnected()
        {
            modem_close_ports();
            vara_connected_to_modem = false;
            vara_registered = false;
            ptt_is_on = false;
            freq_not_busy = true;
            link_on_disconnected();
            air_reset();
            button_connect_modem_state = "CONNECT";
        }

        // The modem's connection dropped without being asked to: the link ends, and it is made
        // again when the settings allow.
        void modem_connection_lost()
        {
            if (modem_disconnect_requested || !vara_connected_to_modem) return;
            write_log("The connection to the modem was lost");
            modem_set_disconnected();
            if (modem_restart_count >= vara_auto_restart_limit) return;
            modem_restart_count++;
            varahf_restart_in_progress = true;
            start_background("modem restart", () =>
            {
                try
                {
                    for (int i = 0; i < 10 && !vara_connected_to_modem && !modem_disconnect_requested; i++)
                    {
                        Thread.Sleep(3000);
                        write_log("Connecting to the modem again (" + modem_restart_count + " of " + vara_auto_restart_limit + ")");
                        if (modem_open_ports()) modem_start_session();
                    }
                }
                finally
                {
                    varahf_restart_in_progress = false;
                }
            });
        }

        /// <summary>
        /// Handles one status line from the modem's command port.
        /// </summary>
        public void modem_status(string text)
        {
            if (text != "IAMALIVE") modem_log_line("< " + text);
            string[] p = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0) return;
            switch (p[0].ToUpperInvariant())
            {
                case "OK":
                case "IAMALIVE":
                    return;
                case "WRONG":
                    write_log("The modem refused a command");
                    return;
                case "PTT":
                    ptt_is_on = p.Length > 1 && p[1] == "ON";
                    if (ptt_is_on) modem_ptt_on_time = DateTime.UtcNow; else modem_ptt_off_time = DateTime.UtcNow;
                    if (ptt_is_on) ptt_on(); else ptt_off();
                    return;
                case "BUSY":
                    freq_not_busy = !(p.Length > 1 && p[1] == "ON");
                    return;
                case "BUFFER":
                    if (p.Length > 1 && int.TryParse(p[1], out int buffer)) modem_buffer = buffer;
                    return;
                case "SN":
                    if (p.Length > 1 && double.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double sn))
                    {
                        modem_last_sn = sn;
                        modem_last_sn_time = DateTime.UtcNow;
                        link_sn_heard((int)Math.Round(sn));
                    }
                    return;
                case "REGISTERED":
                    vara_registered = true;
                    return;
                case "VERSION":
                    vara_version = text.Length > 8 ? text.Substring(8).Trim() : "";
                    return;
                case "PENDING":
                    link_pending = true;
                    return;
                case "CANCELPENDING":
                    link_pending = false;
                    return;
                case "CONNECTED":
                    if (p.Length >= 3) link_on_connected(p[1], p[2], p.Length > 3 ? p[3] : current_vara_bw);
                    return;
                case "DISCONNECTED":
                    link_on_disconnected();
                    return;
            }
        }

        // Reads the link's bytes from the data port.
        void modem_read_data(TcpClient client)
        {
            try
            {
                NetworkStream ns = client.GetStream();
                byte[] buf = new byte[4096];
                int n;
                while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    link_receive_bytes(buf, n);
                }
            }
            catch (Exception)
            {
            }
        }

        // Reads KISS frames (FEND-delimited) from the KISS port.
        void modem_read_kiss(TcpClient client)
        {
            var frame = new System.Collections.Generic.List<byte>();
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
                        if (buf[i] == kiss_fend)
                        {
                            if (in_frame && frame.Count > 1)
                            {
                                byte[] whole = new byte[frame.Count + 2];
                                whole[0] = kiss_fend;
                                frame.CopyTo(whole, 1);
                                whole[whole.Length - 1] = kiss_fend;
                                try { broadcast_frame_received(whole); }
                                catch (Exception ex) { write_log("ERROR handling a received frame: " + ex.Message + Environment.NewLine + ex.StackTrace); }
                            }
                            frame.Clear();
                            in_frame = true;
                        }
                        else if (in_frame)
                        {
                            frame.Add(buf[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the link bandwidth (console "Bandwidth|bw"): 500, 2300 or 2750 Hz, only with the
        /// HF modem and while no link is up.
        /// </summary>
        public void set_bandwidth(string bw)
        {
            if (bw != "500" && bw != "2300" && bw != "2750") return;
            if (connected_to_station)
            {
                show_map_notice("WARNING", link_text("notice_bw_locked_header", "Bandwidth locked"), link_text("notice_bw_locked_details", "The bandwidth can't be changed during a link."));
                return;
            }
            current_vara_bw = bw;
            if (bw == "2300") show_map_notice("INFO", messagebox_switching_to_2300Hz_bandwidth_header, messagebox_switching_to_2300Hz_bandwidth_details);
            if (bw == "2750") show_map_notice("INFO", messagebox_switching_to_2750Hz_bandwidth_header, messagebox_switching_to_2750Hz_bandwidth_details);
            if (vara_connected_to_modem) modem_send_command("BW" + bw);
        }
    }
}
