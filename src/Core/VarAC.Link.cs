using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The link: true while connected to a station (a ping included).
        /// </summary>
        public static bool connected_to_station;
        /// <summary>
        /// The linked station's callsign as the modem gave it (connected_to_fullcallsign) and its
        /// bare callsign without SSID or prefix/suffix (connected_to_callsign).
        /// </summary>
        public static string connected_to_callsign = "";
        public static string connected_to_fullcallsign = "";
        /// <summary>
        /// The callsign being called (or last called); shown in the console's connect box.
        /// </summary>
        public static string connect_to_callsign = "";
        /// <summary>
        /// A connect request handed over by a window (the map, alerts, mailbox): the callsign and,
        /// from the map, the band, slot and time of the entry it was picked from. The link loop
        /// takes it and clears it.
        /// </summary>
        public static string connecting_callsign = "";
        public static string connecting_callsign_band = "";
        public static string connecting_callsign_slot = "";
        public static string connecting_callsign_time = "";
        public static bool connecting_callsign_from_map;
        /// <summary>
        /// A connect request from the relay notifications window; taken and cleared by the link loop.
        /// </summary>
        public static string signal_connect_callsign = "";
        /// <summary>
        /// True from the CONNECT command until the link is up or the call failed.
        /// </summary>
        public static bool trying_to_connect_station;
        /// <summary>
        /// An incoming connect request is being answered (PENDING from the modem).
        /// </summary>
        public static bool link_pending;
        /// <summary>
        /// A call waits for the busy frequency to clear before it goes out.
        /// </summary>
        public static bool link_waiting_for_clear_frequency;
        /// <summary>
        /// The current QSO's guid ("" with no link) and its start; the guid of the QSO whose link
        /// ended last.
        /// </summary>
        public static string current_qso_guid = "";
        public static string ended_qso_guid = "";
        public static DateTime qso_starttime;
        /// <summary>
        /// The link was made by this station (false: the other station called).
        /// </summary>
        public static bool link_is_outgoing;
        /// <summary>
        /// Pings: a short link that only exchanges an SNR report. incoming_ping while another
        /// station pings this one, outgoing_ping while this one pings pinging_callsign.
        /// </summary>
        public static bool incoming_ping;
        public static bool outgoing_ping;
        public static string pinging_callsign = "";
        /// <summary>
        /// The SNR at which the pinged station heard this one ("-05"), and when it came.
        /// </summary>
        public static string map_ping_result = "";
        public static DateTime map_ping_result_time;
        /// <summary>
        /// The suffix a ping calls the other station with; the modem listens on the callsign with
        /// it as well.
        /// </summary>
        public const string ping_callsign_suffix = "-T";

        /// <summary>
        /// SNR during the link: his_sn_* is how this station hears the other one (the modem's SN
        /// lines), my_sn_* how the other one hears this one (its SNR reports). *_first is 9999
        /// until the first value of the QSO.
        /// </summary>
        public static List<Tuple<DateTime, int>> my_sn_arr = new List<Tuple<DateTime, int>>();
        public static List<Tuple<DateTime, int>> his_sn_arr = new List<Tuple<DateTime, int>>();
        public static int his_sn_first = 9999;
        public static int my_sn_first = 9999;
        public int his_sn_last = 9999;
        public int his_sn_avg = 9999;
        public int my_sn_last = 9999;
        /// <summary>
        /// The speed the link runs at (bytes per second measured on received messages).
        /// </summary>
        public int last_speed_bps;
        public int last_speed_level;
        public int vara_alc_drive_level;

        /// <summary>
        /// Texts windows hand to the link: a message for the linked station, a broadcast body for
        /// the channel, and a heart reaction ("chat_id|value"). The link loop sends them and
        /// clears them.
        /// </summary>
        public static string enqueue_message_from_other_form = "";
        public static string broadcast_message_from_other_form = "";
        public static string reaction_from_other_form = "";
        /// <summary>
        /// Messages waiting to be sent over the link, in order.
        /// </summary>
        public static ConcurrentQueue<string> message_queue = new ConcurrentQueue<string>();
        /// <summary>
        /// The message going out now ("" when none).
        /// </summary>
        public string message_being_sent = "";
        /// <summary>
        /// The message arriving now: its length and how many bytes of it arrived.
        /// </summary>
        public static int incoming_message_length;
        public static int incoming_message_position;
        /// <summary>
        /// The other station is typing (its typing signal and when it came); when this station
        /// last sent its own.
        /// </summary>
        public bool his_is_typing_status;
        public DateTime last_his_is_typing_status_time;
        public DateTime last_my_is_typing_status_time;
        /// <summary>
        /// The modem's transmitter is keyed (PTT lines) and the frequency is free (BUSY lines).
        /// </summary>
        public static bool ptt_is_on;
        public static bool freq_not_busy = true;
        /// <summary>
        /// The modem connect button's state: "CONNECT" (not connected), "CONNECTING",
        /// "DISCONNECT" (connected) or "DISCONNECT-PENDING".
        /// </summary>
        public static string button_connect_modem_state = "CONNECT";
        /// <summary>
        /// The marker a shortened chat line carries; the chat history strips it before showing
        /// the message whole.
        /// </summary>
        public static string text_message_too_long = "(message too long to show)";

        // Link settings ([QSO], [CANNED_MESSAGES], [VMAIL], [KEYS]).
        static bool allow_incoming_pings = true;
        static bool allow_info_request = true;
        static bool allow_last_heard_peeking;
        static bool multi_band_last_heard_peeking;
        static bool allow_path_finder;
        static bool auto_accept_verbose_snr;
        static bool suppress_is_typing_in_low_snr;
        static bool exchange_call_snr_after_qsy;
        static int idle_time_disconnect_minutes;
        static int call_id_interval_minutes = 10;
        static int cq_slot_wait_seconds = 60;
        static string[] callsigns_block_list = new string[0];
        static string welcome_message = "";
        static bool welcome_message_send_always;
        static string diploma_code = "";
        static bool diploma_announce;
        static string beacon_type = "STANDARD";
        static string incoming_files_dir = "";

        static readonly object link_lock = new object();
        static Thread link_loop_thread;
        static VarAC link_core;
        static DateTime link_connect_started;
        static DateTime link_wait_clear_started;
        static DateTime link_last_activity_time;
        static DateTime link_last_call_id_time;
        static DateTime link_last_sn_report_time;
        static DateTime link_ping_answer_time;
        static int link_chat_id;
        static bool link_disconnect_when_sent;
        static bool link_verbose_snr;
        static bool link_sn_reported;

        // The message going out: its frame, how much of it went to the modem, the text.
        static byte[] link_out_frame;
        static int link_out_pos;
        static string link_out_message = "";

        // The message coming in.
        static int link_in_state;
        static StringBuilder link_in_length = new StringBuilder();
        static System.IO.MemoryStream link_in_bytes = new System.IO.MemoryStream();
        static DateTime link_in_started;

        /// <summary>
        /// Inquiries (Form38) that may be sent once per link and were sent in this one.
        /// </summary>
        public static bool last_heard_peeking_used;
        public static bool last_connections_peeking_used;

        /// <summary>
        /// Link frame marks on the data port: a message is SOH, its byte length in digits, STX and
        /// its UTF-8 bytes; CAN cuts the message being sent (stop sending).
        /// </summary>
        const byte link_soh = 0x01, link_stx = 0x02, link_can = 0x18;

        /// <summary>
        /// Reads the link's settings from the profile.
        /// </summary>
        static void load_link_settings(IniFile ini)
        {
            Func<string, string, bool, bool> on = (key, section, otherwise) =>
            {
                string v = ini.Read(key, section);
                return v == "" ? otherwise : v == "ON";
            };
            allow_incoming_pings = on("AllowIncomingPings", "QSO", true);
            allow_info_request = on("AllowInfoRequest", "QSO", true);
            allow_last_heard_peeking = on("AllowLastHeardPeeking", "QSO", false);
            multi_band_last_heard_peeking = on("MultiBandLastHeardPeeking", "QSO", false);
            allow_path_finder = on("AllowPathFinder", "VMAIL", true);
            auto_accept_verbose_snr = on("AutoAcceptVerboseSNR", "QSO", false);
            suppress_is_typing_in_low_snr = on("SuppressIsTypingInLowSNR", "QSO", false);
            exchange_call_snr_after_qsy = on("ExchangeCallSnrAfterQSY", "QSO", true);
            idle_time_disconnect_minutes = int.TryParse(ini.Read("IdleTimeDisconnectMinutes", "QSO"), out int idle) ? idle : 0;
            call_id_interval_minutes = int.TryParse(ini.Read("MycallBroadcastIntervalMinutes", "QSO"), out int id) ? id : 10;
            cq_slot_wait_seconds = int.TryParse(ini.Read("CqSlotWaitTimeSeconds", "QSO"), out int wait) ? wait : 60;
            callsigns_block_list = ini.Read("CallsignsBlockList", "QSO").ToUpper().Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
            welcome_message = ini.Read("CannedMsgWelcome", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            welcome_message_send_always = ini.Read("SendAlwaysWelcomeMsg", "CANNED_MESSAGES") == "ON";
            diploma_code = ini.Read("Diploma", "KEYS");
            diploma_announce = ini.Read("DiplomaAnnounce", "KEYS") == "ON";
            beacon_interval_minutes_setting = int.TryParse(ini.Read("BeaconIntervalMinutes", "BEACON"), out int bi) && bi > 0 ? bi : 30;
            beacon_type = ini.Read("BeaconType", "BEACON") == "ADVANCED" ? "ADVANCED" : "STANDARD";
            string dir = ini.Read("IncomingFilesDir", "FILE_TRANSFER");
            incoming_files_dir = dir != "" ? dir : varac_run_dir;
        }

        /// <summary>
        /// A user text: the language file's "link_" key when one is loaded, otherwise English.
        /// </summary>
        static string link_text(string key, string english) => localized_text("link_" + key, english);

        /// <summary>
        /// A callsign without SSID and without the prefix/suffix around it: "EA/K1ABC/P-7" is
        /// "K1ABC".
        /// </summary>
        public static string link_base_callsign(string callsign)
        {
            string c = (callsign ?? "").Trim().ToUpper();
            int dash = c.IndexOf('-');
            if (dash > 0) c = c.Substring(0, dash);
            if (c.Contains("/"))
            {
                string[] parts = c.Split('/');
                c = parts.OrderByDescending(x => x.Length).First();
            }
            return c;
        }

        // A callsign is one of this station's, as the modem knows them (the ping one included).
        static bool link_is_my_callsign(string callsign)
        {
            string c = (callsign ?? "").ToUpper();
            return c == myfullcallsign.ToUpper() || c == (myfullcallsign + ping_callsign_suffix).ToUpper() || c == mycallsign.ToUpper();
        }

        static bool link_callsign_blocked(string callsign)
        {
            string b = link_base_callsign(callsign);
            return callsigns_block_list.Any(x => link_base_callsign(x) == b);
        }

        /// <summary>
        /// Starts the link loop (once): it sends what the windows hand over, the queued messages,
        /// broadcasts, beacons and call-outs, and watches the link's timers.
        /// </summary>
        void link_loop_start()
        {
            link_core = this;
            if (link_loop_thread != null) return;
            link_loop_thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        lock (link_lock) link_tick();
                    }
                    catch (Exception ex)
                    {
                        write_log("ERROR in the link loop: " + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true, Name = "link loop" };
            link_loop_thread.Start();
        }

        // One pass of the link loop.
        void link_tick()
        {
            vmail_link_tick();
            link_take_mailboxes();
            if (!modem_is_connected()) return;
            if (!connected_to_station && !trying_to_connect_station && !link_waiting_for_clear_frequency) link_take_connect_requests();
            if (link_waiting_for_clear_frequency)
            {
                // A call waits for the frequency to clear, at most a minute.
                if (freq_not_busy || (DateTime.UtcNow - link_wait_clear_started).TotalSeconds > 60)
                {
                    link_waiting_for_clear_frequency = false;
                    link_send_connect();
                }
                return;
            }
            if (trying_to_connect_station && !connected_to_station && (DateTime.UtcNow - link_connect_started).TotalSeconds > 120)
            {
                write_log("No answer from " + connect_to_callsign + ", the call is stopped");
                modem_send_command("ABORT");
                link_on_disconnected();
            }
            if (connected_to_station)
            {
                link_send_tick();
                link_qso_timers();
                file_transfer_tick();
                return;
            }
            broadcast_tick();
            beacon_tick();
            callout_tick();
        }

        // Takes what windows left in the message, broadcast and reaction mailboxes.
        void link_take_mailboxes()
        {
            string msg = Interlocked.Exchange(ref enqueue_message_from_other_form, "");
            if (!string.IsNullOrEmpty(msg))
            {
                if (!connected_to_station)
                {
                    write_log("Not sent (no link): " + msg);
                }
                else if (incoming_ping || outgoing_ping)
                {
                    write_log("Not sent during a ping: " + msg);
                }
                else if (msg == tag_is_typing && (!message_queue.IsEmpty || link_out_frame != null || typing_suppressed()))
                {
                    // A typing signal is only worth sending when nothing else waits.
                }
                else
                {
                    message_queue.Enqueue(msg);
                }
            }
            string bcast = Interlocked.Exchange(ref broadcast_message_from_other_form, "");
            if (!string.IsNullOrEmpty(bcast))
            {
                queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message("ALL", mycallsign, "", bcast));
                write_log("Broadcast queued: " + bcast);
            }
            string reaction = Interlocked.Exchange(ref reaction_from_other_form, "");
            if (!string.IsNullOrEmpty(reaction))
            {
                string[] parts = reaction.Split('|');
                if (parts.Length == 2 && int.TryParse(parts[0], out int chat_id) && int.TryParse(parts[1], out int value))
                {
                    datastream_set_reaction(current_qso_guid, chat_id, value);
                    if (connected_to_station) message_queue.Enqueue(tag_reaction + chat_id + "|" + value + ">");
                }
            }
        }

        // With a low SNR the other station copies poorly: no typing signals then (setting).
        bool typing_suppressed()
        {
            return suppress_is_typing_in_low_snr && my_sn_first != 9999 && my_sn_last < -10;
        }

        // Connect requests windows handed over: the map or alerts (connecting_callsign), the
        // relay notifications (signal_connect_callsign), the CQ alert (cq_alert_popup_connect_to_data).
        void link_take_connect_requests()
        {
            string call = Interlocked.Exchange(ref connecting_callsign, "");
            if (!string.IsNullOrEmpty(call))
            {
                string slot = connecting_callsign_from_map ? connecting_callsign_slot : "0";
                connecting_callsign_from_map = false;
                link_connect(call, slot);
                return;
            }
            call = Interlocked.Exchange(ref signal_connect_callsign, "");
            if (!string.IsNullOrEmpty(call))
            {
                link_connect(call, "0");
                return;
            }
            // Read and cleared without Interlocked: Mono's JIT can't do Exchange of this type.
            Tuple<string, string, string> cq = cq_alert_popup_connect_to_data;
            if (cq == null) return;
            cq_alert_popup_connect_to_data = null;
            link_connect(cq.Item2, cq.Item3);
        }

        /// <summary>
        /// Calls a station (console "Connect:CALL"); slot is the CQ slot to call it on ("0" =
        /// this frequency). A refusal is shown as a notice and gives false.
        /// </summary>
        public static bool link_connect(string callsign, string slot = "0")
        {
            callsign = (callsign ?? "").Trim().ToUpper();
            if (!link_can_call(callsign, link_text("notice_not_connected_header", "Can't connect"))) return false;
            lock (link_lock)
            {
                connect_to_callsign = callsign;
                pinging_callsign = "";
                outgoing_ping = false;
                link_call(slot);
            }
            return true;
        }

        /// <summary>
        /// Pings a station (console "Ping:CALL"): a short link that only brings back the SNR at
        /// which it hears this station.
        /// </summary>
        public static bool link_ping(string callsign)
        {
            callsign = (callsign ?? "").Trim().ToUpper();
            if (callsign.EndsWith(ping_callsign_suffix)) callsign = callsign.Substring(0, callsign.Length - ping_callsign_suffix.Length);
            if (!link_can_call(callsign, link_text("notice_ping_not_sent_header", "Can't ping"))) return false;
            lock (link_lock)
            {
                pinging_callsign = callsign;
                connect_to_callsign = callsign + ping_callsign_suffix;
                outgoing_ping = true;
                link_call("0");
            }
            return true;
        }

        // The checks before a call; a refusal is shown as a notice.
        static bool link_can_call(string callsign, string header)
        {
            string reason = "";
            if (!modem_is_connected()) reason = link_text("notice_modem_offline", "The modem isn't connected.");
            else if (connected_to_station) reason = link_text("notice_linked", "Disconnect from {{callsign}} first.").Replace("{{callsign}}", connected_to_fullcallsign);
            else if (trying_to_connect_station || link_waiting_for_clear_frequency) reason = link_text("notice_calling", "A call to {{callsign}} is still going on.").Replace("{{callsign}}", connect_to_callsign);
            else if (callsign == "" || (!allow_non_ham_radio_callsigns && !validate_callsign(callsign)) || callsign.Length > 16 || callsign.Contains(" "))
                reason = link_text("notice_invalid_callsign", "\"{{callsign}}\" isn't a valid callsign.").Replace("{{callsign}}", callsign);
            else if (link_base_callsign(callsign) == link_base_callsign(mycallsign)) reason = link_text("notice_own_callsign", "That is your own callsign.");
            else if (disable_ptt) reason = link_text("notice_ptt_disabled", "The PTT is disabled, nothing can be transmitted.");
            else if (varac_cluster_instance_is_busy) reason = link_text("notice_cluster_busy", "Another instance of the cluster ({{instance}}) is on the air.").Replace("{{instance}}", varac_cluster_busy_instances);
            if (reason == "") return true;
            write_log(header + ": " + reason);
            show_map_notice("WARNING", header, reason);
            return false;
        }

        // Starts the call to connect_to_callsign (moving to the CQ slot first), or waits for a
        // busy frequency to clear.
        static void link_call(string slot)
        {
            if (!string.IsNullOrEmpty(slot) && slot != "0" && current_freq > 0)
            {
                long slot_freq = convert_slot_to_freq(current_freq, slot);
                if (slot_freq > 0 && slot_freq != current_freq) change_freq(slot_freq, false, false);
            }
            if (!freq_not_busy)
            {
                link_waiting_for_clear_frequency = true;
                link_wait_clear_started = DateTime.UtcNow;
                write_log("Frequency busy, waiting to call " + connect_to_callsign);
                return;
            }
            link_send_connect();
        }

        static void link_send_connect()
        {
            trying_to_connect_station = true;
            link_connect_started = DateTime.UtcNow;
            write_log((outgoing_ping ? "Pinging " : "Calling ") + connect_to_callsign);
            modem_send_command("CONNECT " + myfullcallsign + " " + connect_to_callsign);
        }

        /// <summary>
        /// Ends the link (console "Disconnect"); a call still going on is stopped.
        /// </summary>
        public static void link_disconnect()
        {
            lock (link_lock)
            {
                if (link_waiting_for_clear_frequency)
                {
                    link_waiting_for_clear_frequency = false;
                    trying_to_connect_station = false;
                    outgoing_ping = false;
                    return;
                }
                if (trying_to_connect_station && !connected_to_station)
                {
                    modem_send_command("ABORT");
                    return;
                }
                if (!connected_to_station) return;
                write_log("Disconnecting from " + connected_to_fullcallsign);
                modem_send_command("DISCONNECT");
            }
        }

        /// <summary>
        /// The modem reports a link: CONNECTED caller called bandwidth.
        /// </summary>
        void link_on_connected(string source, string destination, string bandwidth)
        {
            lock (link_lock)
            {
                link_core = this;
                bool outgoing = link_is_my_callsign(source);
                string peer = outgoing ? destination : source;
                bool ping_in = !outgoing && destination.ToUpper().EndsWith(ping_callsign_suffix);
                if (peer.ToUpper().EndsWith(ping_callsign_suffix)) peer = peer.Substring(0, peer.Length - ping_callsign_suffix.Length);
                if (!outgoing && ((!allow_non_ham_radio_callsigns && !validate_callsign(peer)) || link_callsign_blocked(peer) || (ping_in && !allow_incoming_pings)))
                {
                    write_log("Connection from " + peer + " refused");
                    modem_send_command("ABORT");
                    return;
                }
                trying_to_connect_station = false;
                link_waiting_for_clear_frequency = false;
                link_pending = false;
                connected_to_station = true;
                link_is_outgoing = outgoing;
                incoming_ping = ping_in;
                if (!outgoing) outgoing_ping = false;
                connected_to_fullcallsign = peer.ToUpper();
                connected_to_callsign = link_base_callsign(peer);
                if (!outgoing) connect_to_callsign = connected_to_fullcallsign;
                if (bandwidth != "") current_vara_bw = bandwidth;
                current_qso_guid = Guid.NewGuid().ToString();
                qso_starttime = DateTime.UtcNow;
                link_chat_id = 0;
                lock (my_sn_arr) my_sn_arr.Clear();
                lock (his_sn_arr) his_sn_arr.Clear();
                his_sn_first = 9999;
                my_sn_first = 9999;
                his_sn_last = 9999;
                his_sn_avg = 9999;
                my_sn_last = 9999;
                link_verbose_snr = false;
                link_verbose_invited = false;
                callout_link_up();
                if (air_frame != null) air_reset();
                link_sn_reported = false;
                link_disconnect_when_sent = false;
                link_out_frame = null;
                message_being_sent = "";
                his_is_typing_status = false;
                link_in_state = 0;
                incoming_message_length = 0;
                incoming_message_position = 0;
                // The inquire window's once-per-connection requests are open again.
                last_heard_peeking_used = false;
                parking_schedule_peeking_used = false;
                vmail_relay_peeking_used = false;
                last_connections_peeking_used = false;
                email_gateway_address_request_used = false;
                link_last_activity_time = DateTime.UtcNow;
                link_last_call_id_time = DateTime.MinValue;
                link_last_sn_report_time = DateTime.MinValue;
                link_ping_answer_time = DateTime.MinValue;
                while (message_queue.TryDequeue(out _)) { }
                // A fresh SN line (from the connect frames) counts as the first reading.
                if ((DateTime.UtcNow - modem_last_sn_time).TotalSeconds < 10) link_sn_heard((int)Math.Round(modem_last_sn));
                qso_log_clear();
                qso_log_performed_to_adif_and_loggers = false;
                qso_log_callsign = connected_to_fullcallsign;
                qso_log_band = convert_freq_to_band(current_freq, 1);
                qso_insert();
                string what = incoming_ping ? "Ping from {{callsign}}" : outgoing_ping ? "Pinging {{callsign}}" : "Connected to {{callsign}}";
                datastream_write(3, "", link_text(incoming_ping ? "info_ping_from" : outgoing_ping ? "info_pinging" : "info_connected", what).Replace("{{callsign}}", connected_to_fullcallsign), "", 0, 0);
                write_log("Linked with " + connected_to_fullcallsign + (outgoing ? " (outgoing)" : " (incoming)") + (incoming_ping || outgoing_ping ? ", ping" : "") + ", " + current_vara_bw + " Hz");
                if (incoming_ping)
                {
                    // A ping is answered with the SNR at which it was heard, then the link ends.
                    link_send_sn_report(true);
                    link_disconnect_when_sent = true;
                    return;
                }
                if (outgoing_ping) return;
                vmail_link_up();
                link_welcome_pending = !link_is_outgoing;
                link_send_welcome();
                away_link_up();
                if (!link_on_calling_frequency())
                {
                    link_send_call_id();
                    link_send_sn_report(false);
                }
                qsy_offer_off_calling_frequency();
                hamplay_link_up();
            }
        }

        /// <summary>
        /// The modem reports the link ended (or a call failed).
        /// </summary>
        public static void link_on_disconnected()
        {
            lock (link_lock)
            {
                link_pending = false;
                link_waiting_for_clear_frequency = false;
                if (trying_to_connect_station && !connected_to_station)
                {
                    trying_to_connect_station = false;
                    string who = outgoing_ping ? pinging_callsign : connect_to_callsign;
                    if (!outgoing_ping)
                    {
                        show_map_notice("WARNING", link_text("notice_no_answer_header", "No answer"), link_text("notice_no_answer_details", "{{callsign}} didn't answer the call.").Replace("{{callsign}}", who));
                    }
                    write_log("The call to " + who + " ended without a link");
                    outgoing_ping = false;
                    return;
                }
                trying_to_connect_station = false;
                if (!connected_to_station) return;
                connected_to_station = false;
                string peer = connected_to_fullcallsign;
                if (link_out_frame != null && link_out_message != "") write_log("Not sent whole (link ended): " + link_out_message);
                link_out_frame = null;
                link_out_message = "";
                if (link_core != null)
                {
                    link_core.message_being_sent = "";
                    link_core.his_is_typing_status = false;
                }
                while (message_queue.TryDequeue(out _)) { }
                link_in_state = 0;
                incoming_message_length = 0;
                incoming_message_position = 0;
                file_transfer_link_ended();
                vmail_link_down();
                qso_close();
                freq_upon_disconnection = current_freq;
                map_log_waiting_time = DateTime.UtcNow;
                link_core?.log_link_if_auto();
                datastream_write(3, "", link_text("info_disconnected", "Disconnected from {{callsign}}").Replace("{{callsign}}", peer), "", 0, 0);
                write_log("Link with " + peer + " ended");
                if (hamplay_game_active && hamplay_active_game_is_open) hamplay_abort_arrived();
                incoming_ping = false;
                outgoing_ping = false;
                ended_qso_guid = current_qso_guid;
                current_qso_guid = "";
            }
        }

        /// <summary>
        /// An SN line from the modem: how this station hears the other one. During a link it is
        /// kept as his_sn_* and stored with the QSO.
        /// </summary>
        static void link_sn_heard(int sn)
        {
            if (!connected_to_station || link_core == null) return;
            lock (his_sn_arr)
            {
                // One reading per second is enough for the chart.
                if (his_sn_arr.Count > 0 && (DateTime.UtcNow - his_sn_arr[his_sn_arr.Count - 1].Item1).TotalSeconds < 1) return;
                his_sn_arr.Add(Tuple.Create(DateTime.UtcNow, sn));
                link_core.his_sn_avg = (int)Math.Round(his_sn_arr.Average(x => x.Item2));
            }
            link_core.his_sn_last = sn;
            if (his_sn_first == 9999) his_sn_first = sn;
            qso_snr_insert(snr_direction_his, sn);
        }

        /// <summary>
        /// The other station's SNR report: how it hears this station.
        /// </summary>
        static void link_sn_report_received(int sn)
        {
            if (link_core == null) return;
            lock (my_sn_arr) my_sn_arr.Add(Tuple.Create(DateTime.UtcNow, sn));
            link_core.my_sn_last = sn;
            if (my_sn_first == 9999) my_sn_first = sn;
            qso_snr_insert(snr_direction_my, sn);
        }

        // Sends this station's SNR report (how it hears the other one). "forced" sends it even
        // when SNR sending is off in EmComm mode (pings, verbose SNR, SNR inquiries).
        static void link_send_sn_report(bool forced)
        {
            if (link_core == null || his_sn_first == 9999) return;
            if (!forced && operation_mode == "EmComm" && emcomm_disable_snr_sending) return;
            link_last_sn_report_time = DateTime.UtcNow;
            link_sn_reported = true;
            message_queue.Enqueue(tag_sn + format_sn_string(link_core.his_sn_last) + ">");
        }

        // Sends the call ID ("DE callsign"); none in EmComm mode with call ID sending off.
        static void link_send_call_id()
        {
            if (operation_mode == "EmComm" && emcomm_disable_call_id_sending) return;
            link_last_call_id_time = DateTime.UtcNow;
            message_queue.Enqueue(tag_call_id + myfullcallsign + ">");
        }

        // On a calling frequency the call ID and SNR wait until the link moved off it (setting).
        static bool link_on_calling_frequency()
        {
            return exchange_call_snr_after_qsy && current_freq > 0 && gatehring_freqs.Contains(current_freq);
        }

        // The welcome message to a station that called this one, with "de" and this station's
        // callsign at its end, once the link is off the calling frequency: unless this station
        // is away, or always (setting). Of the canned tags only the locator may be in it.
        static void link_send_welcome()
        {
            if (!link_welcome_pending || link_on_calling_frequency()) return;
            link_welcome_pending = false;
            if (welcome_message.Trim() == "") return;
            if (!welcome_message_send_always && me_away) return;
            message_queue.Enqueue(welcome_message + " de " + myfullcallsign);
        }

        static bool link_welcome_pending;

        // The QSO's timers: idle disconnect, call ID, SNR reports, the ping's end, typing expiry.
        void link_qso_timers()
        {
            DateTime now = DateTime.UtcNow;
            if (outgoing_ping && (now - qso_starttime).TotalSeconds > 60 && link_ping_answer_time == DateTime.MinValue)
            {
                write_log("No ping answer from " + pinging_callsign);
                link_ping_answer_time = now;
                modem_send_command("DISCONNECT");
            }
            if (incoming_ping || outgoing_ping) return;
            if (idle_time_disconnect_minutes > 0 && (now - link_last_activity_time).TotalMinutes >= idle_time_disconnect_minutes && link_out_frame == null && message_queue.IsEmpty)
            {
                write_log("Idle for " + idle_time_disconnect_minutes + " minutes: disconnecting");
                datastream_write(3, "", link_text("info_idle_disconnect", "No activity for {{minutes}} minutes, disconnecting").Replace("{{minutes}}", idle_time_disconnect_minutes.ToString()), "", 0, 0);
                link_last_activity_time = now;
                modem_send_command("DISCONNECT");
                return;
            }
            if (link_on_calling_frequency()) return;
            link_send_welcome();
            if (call_id_interval_minutes > 0 && (now - link_last_call_id_time).TotalMinutes >= call_id_interval_minutes && link_out_frame == null) link_send_call_id();
            if (!link_sn_reported && his_sn_first != 9999) link_send_sn_report(false);
            if (link_verbose_snr && (now - link_last_sn_report_time).TotalSeconds >= 60 && link_out_frame == null) link_send_sn_report(true);
            // The live SNR chart opened during the link asks the other station for verbose SNR.
            if (snr_chart_is_open && !link_verbose_snr && !link_verbose_invited && (find_open_form("Form21") as Form21)?.graph_type == "REALTIME") verbose_snr_invite();
            if (his_is_typing_status && (now - last_his_is_typing_status_time).TotalSeconds > 60) his_is_typing_status = false;
        }

        // Sends the queued messages, one at a time, feeding the modem a little at a time so that
        // stop sending can cut what hasn't gone to it yet.
        void link_send_tick()
        {
            if (link_out_frame == null)
            {
                if (link_disconnect_when_sent && modem_buffer == 0 && message_queue.IsEmpty)
                {
                    link_disconnect_when_sent = false;
                    modem_send_command("DISCONNECT");
                    return;
                }
                if (!message_queue.TryDequeue(out string msg)) { varahf_outgoing_buffer_size = modem_buffer; return; }
                if (msg == tag_is_typing && !message_queue.IsEmpty) return;
                msg = link_prepare_outgoing(msg);
                if (msg == "") return;
                link_out_message = msg;
                byte[] body = Encoding.UTF8.GetBytes(msg);
                byte[] head = Encoding.ASCII.GetBytes(body.Length.ToString());
                // On the Pactor link each message ends with its terminator (skipped by the reader).
                byte[] tail = Encoding.ASCII.GetBytes(main_modem_type == "PACTOR" ? pactor_message_terminator : "");
                link_out_frame = new byte[2 + head.Length + body.Length + tail.Length];
                link_out_frame[0] = link_soh;
                Array.Copy(head, 0, link_out_frame, 1, head.Length);
                link_out_frame[1 + head.Length] = link_stx;
                Array.Copy(body, 0, link_out_frame, 2 + head.Length, body.Length);
                Array.Copy(tail, 0, link_out_frame, 2 + head.Length + body.Length, tail.Length);
                link_out_pos = 0;
                message_being_sent = msg;
            }
            while (link_out_pos < link_out_frame.Length && modem_buffer < 512)
            {
                int count = Math.Min(256, link_out_frame.Length - link_out_pos);
                if (!modem_send_data(link_out_frame, link_out_pos, count)) break;
                link_out_pos += count;
                modem_buffer += count;
            }
            varahf_outgoing_buffer_size = modem_buffer + (link_out_frame.Length - link_out_pos);
            if (link_out_pos >= link_out_frame.Length && modem_buffer == 0)
            {
                string sent = link_out_message;
                link_out_frame = null;
                link_out_message = "";
                message_being_sent = "";
                varahf_outgoing_buffer_size = 0;
                link_message_sent(sent);
            }
        }

        /// <summary>
        /// Stops the message being sent (console "StopSending"): what the modem hasn't taken yet
        /// is dropped and the other station is told to drop the part it got. A message the modem
        /// has taken whole is sent, and is left to finish.
        /// </summary>
        public void stop_sending()
        {
            lock (link_lock)
            {
                if (link_out_frame == null || link_out_pos >= link_out_frame.Length) return;
                modem_send_data(new[] { link_can }, 0, 1);
                write_log("Stopped sending: " + link_out_message);
                if (!link_is_protocol_message(link_out_message))
                {
                    datastream_write(3, "", link_text("info_stopped", "Message stopped: {{text}}").Replace("{{text}}", link_shown_text(link_out_message)), "", 0, 0);
                }
                if (link_out_message.StartsWith(tag_send_file_packet)) file_transfer_stopped();
                link_out_frame = null;
                link_out_message = "";
                message_being_sent = "";
                varahf_outgoing_buffer_size = modem_buffer;
            }
        }

        /// <summary>
        /// Removes every message waiting to be sent (console "ClearQueue").
        /// </summary>
        public static void clear_message_queue()
        {
            int n = 0;
            while (message_queue.TryDequeue(out _)) n++;
            if (n > 0) write_log(n + " waiting messages removed");
        }

        /// <summary>
        /// Refreshes what shows the waiting messages: the console redraws from message_queue, so
        /// this only tells it something changed.
        /// </summary>
        public static void refresh_message_queue_textbox()
        {
            Interlocked.Increment(ref map_chat_version);
        }

        // A message taken from the queue, as it goes on the air: canned tags in a chat line get
        // their values, control characters are left out.
        static string link_prepare_outgoing(string msg)
        {
            var sb = new StringBuilder(msg.Length);
            foreach (char c in msg)
            {
                if (c < 0x20 && c != '\r' && c != '\n' && c != '\t') continue;
                sb.Append(c);
            }
            msg = sb.ToString();
            if (!link_is_protocol_message(msg)) msg = expand_canned_tags(msg);
            if (!link_is_protocol_message(msg) && msg.Contains(tag_canned_disconnect)) { msg = msg.Replace(tag_canned_disconnect, "").Trim(); link_disconnect_when_sent = true; }
            return msg;
        }

        /// <summary>
        /// Replaces the canned tags (&lt;NAME&gt;, &lt;HCALL&gt;, ...) in a chat line with their values.
        /// </summary>
        public static string expand_canned_tags(string text)
        {
            if (text.IndexOf('<') < 0) return text;
            var now = DateTime.Now;
            var utc = DateTime.UtcNow;
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            string scheduler = "";
            try { scheduler = get_frequency_scheduler_list("") ?? ""; } catch (Exception) { }
            var values = new Dictionary<string, string>
            {
                { tag_init_callsign, myfullcallsign }, { tag_init_name, myname }, { tag_init_qth, myqth },
                { tag_init_locator, mylocator }, { tag_init_gpslocator, gps_location_text() != "" ? "<GPS:" + gps_location_text() + ">" : mylocator }, { tag_init_rig, myrig },
                { tag_init_power, mypower != "" ? mypower + "W" : "" }, { tag_init_antenna, myantenna }, { tag_init_email, myemail },
                { tag_init_hcall, connected_to_fullcallsign }, { tag_init_hname, qso_log_name }, { tag_init_hqth, qso_log_qth },
                { tag_init_hlocator, qso_log_locator }, { tag_init_frequency_scheduler_plan, scheduler }, { tag_init_icebreaker, "" },
                { tag_init_my_date_time, now.ToString("MMM dd, yyyy HH:mm", ci) + " Local" },
                { tag_init_utc_date_time, utc.ToString("MMM dd, yyyy HH:mm", ci) + " UTC" },
                { tag_init_my_date_time_short, now.ToString("MMM dd, yyyy HH:mm", ci) + " Local" }, { tag_init_utc_date_time_short, utc.ToString("MMM dd, yyyy HH:mm", ci) + " UTC" },
                { tag_init_utc_date, utc.ToString("MMM dd, yyyy", ci) }, { tag_init_utc_time, utc.ToString("HH:mm", ci) + " UTC" },
            };
            foreach (var kv in values) text = text.Replace(kv.Key, kv.Value ?? "");
            return text;
        }

        // A message went out whole.
        void link_message_sent(string msg)
        {
            if (msg.StartsWith(tag_send_file_packet))
            {
                file_transfer_sent();
                return;
            }
            if (msg.StartsWith(tag_qsy_accept))
            {
                qsy_accept_sent(msg);
                return;
            }
            if (hamplay_is_packet(msg))
            {
                hamplay_packet_sent(msg);
                return;
            }
            if (!link_is_protocol_message(msg))
            {
                int reply_to = 0;
                string text = msg;
                if (msg.StartsWith(tag_reply_chat))
                {
                    int close = msg.IndexOf('>');
                    int.TryParse(msg.Substring(tag_reply_chat.Length, close - tag_reply_chat.Length), out reply_to);
                    text = msg.Substring(close + 1);
                }
                datastream_write(2, myfullcallsign, text, "", ++link_chat_id, reply_to);
                link_last_activity_time = DateTime.UtcNow;
                return;
            }
            if (msg.StartsWith(tag_call_id)) datastream_write(3, myfullcallsign, "DE " + myfullcallsign, "", 0, 0);
        }

        // The text of a message as the chat shows it (the reply tag left out).
        static string link_shown_text(string msg)
        {
            if (msg.StartsWith(tag_reply_chat) && msg.IndexOf('>') > 0) return msg.Substring(msg.IndexOf('>') + 1);
            return msg;
        }

        /// <summary>
        /// Bytes from the data port: messages are put together from their frames and handed on
        /// whole; the arriving one's length and position are kept for the console.
        /// </summary>
        void link_receive_bytes(byte[] buf, int n)
        {
            lock (link_lock)
            {
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    if (b == link_can)
                    {
                        if (link_in_state == 2) write_log("The other station stopped sending a message");
                        link_in_state = 0;
                        incoming_message_length = 0;
                        incoming_message_position = 0;
                        file_incoming_in_packet = false;
                        continue;
                    }
                    if (b == link_soh)
                    {
                        link_in_state = 1;
                        link_in_length.Clear();
                        continue;
                    }
                    if (link_in_state == 1)
                    {
                        if (b == link_stx)
                        {
                            int.TryParse(link_in_length.ToString(), out int len);
                            link_in_bytes = new System.IO.MemoryStream(len);
                            incoming_message_length = len;
                            incoming_message_position = 0;
                            link_in_started = DateTime.UtcNow;
                            link_in_state = 2;
                            if (len == 0) link_in_state = 0;
                        }
                        else if (b >= (byte)'0' && b <= (byte)'9' && link_in_length.Length < 9)
                        {
                            link_in_length.Append((char)b);
                        }
                        else
                        {
                            link_in_state = 0;
                        }
                        continue;
                    }
                    if (link_in_state != 2) continue;
                    link_in_bytes.WriteByte(b);
                    incoming_message_position = (int)link_in_bytes.Length;
                    if (incoming_message_position == tag_send_file_packet.Length)
                    {
                        file_incoming_in_packet = Encoding.UTF8.GetString(link_in_bytes.ToArray()) == tag_send_file_packet;
                    }
                    if (incoming_message_position >= incoming_message_length)
                    {
                        string msg = Encoding.UTF8.GetString(link_in_bytes.ToArray());
                        double seconds = (DateTime.UtcNow - link_in_started).TotalSeconds;
                        if (seconds > 1 && incoming_message_length > 100) last_speed_bps = (int)(incoming_message_length / seconds);
                        link_in_state = 0;
                        incoming_message_length = 0;
                        incoming_message_position = 0;
                        file_incoming_in_packet = false;
                        try
                        {
                            link_message_received(msg);
                        }
                        catch (Exception ex)
                        {
                            write_log("ERROR handling a received message: " + ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Carries out a console command that belongs to the link and the modem; false when the
        /// command is not one of them.
        /// </summary>
        public bool map_action_link(string action)
        {
            string[] parts = action.Split('|');
            string name = parts[0];
            if (action.StartsWith("Connect:"))
            {
                link_connect(action.Substring("Connect:".Length));
                return true;
            }
            if (action.StartsWith("Ping:"))
            {
                link_ping(action.Substring("Ping:".Length));
                return true;
            }
            switch (name)
            {
                case "Disconnect": link_disconnect(); return true;
                case "ModemConnect": modem_connect(); return true;
                case "ModemDisconnect": modem_disconnect(); return true;
                case "Beacon":
                    if (beacon_active) beacon_stop(); else beacon_start();
                    return true;
                case "Beacon once": beacon_once(); return true;
                case "Callout": call_out_start(); return true;
                case "End callout": call_out_end(); return true;
                case "StopSending": stop_sending(); return true;
                case "ClearQueue": clear_message_queue(); return true;
                case "Bandwidth":
                    if (parts.Length > 1) set_bandwidth(parts[1]);
                    return true;
                case "PactorLevel":
                    if (parts.Length > 1 && int.TryParse(parts[1], out int level)) pactor_level_action(level);
                    return true;
                case "LongPath":
                    if (parts.Length > 1) pactor_long_path_action(parts[1]);
                    return true;
                case "Tune": tune_toggle(); return true;
                case "TuneLevel":
                    if (parts.Length > 1 && int.TryParse(parts[1], out int tune_level)) tune_set_level(tune_level);
                    return true;
            }
            return false;
        }
    }
}
