using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Frames waiting to go on the air when no link is up: broadcasts, relay notifications,
        /// path finder requests and check-ins (KISS frames from encode_ax25_message).
        /// </summary>
        public static ConcurrentQueue<byte[]> queue_relay_notifications_and_broadcast_outgoing = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// The broadcast on the air now, "to|body" ("" when none), and whether one is.
        /// </summary>
        public static string broadcast_on_air = "";
        public static bool relay_notification_broadcast_in_progress;
        /// <summary>
        /// Digipeaters for CQ and beacon frames ([QSO] DigipeatVia, VaraFM only), space-separated.
        /// </summary>
        public static string digipeat_via = "";

        /// <summary>
        /// Beacons: on, paused (a QSY prompt pauses them), on the air now; the interval and the
        /// last one sent; a single beacon asked for.
        /// </summary>
        public static bool beacon_active;
        public static bool beacon_paused;
        public static bool beacon_in_progress;
        public int beacon_interval_minutes = 30;
        public DateTime beacon_last_tx_time = DateTime.MinValue;
        public bool beacon_one_time_active;
        static int beacon_interval_minutes_setting = 30;
        static DateTime beacon_activated_time;
        static bool beacon_started_once;
        /// <summary>
        /// Beacons stop by themselves after this many hours.
        /// </summary>
        const int beacon_max_hours = 72;

        /// <summary>
        /// The call-out (CQ): running, and waiting on its slot for an answer.
        /// </summary>
        public bool cq_in_progress;
        public static bool waiting_on_slot;
        /// <summary>
        /// The answer to the "frequency is busy, call CQ anyway?" window (Form18).
        /// </summary>
        public static bool cq_while_freq_is_busy;
        public static bool cq_alert_popup_enabled;
        public static bool cq_alert_popup_form_is_open;
        /// <summary>
        /// The CQ the user chose to answer in the CQ alert (band, callsign, slot); the link loop
        /// calls it and clears it.
        /// </summary>
        public static Tuple<string, string, string> cq_alert_popup_connect_to_data;
        static string callout_state = "";
        static string callout_slot = "0";
        static long callout_calling_freq;
        static DateTime callout_wait_started;

        /// <summary>
        /// Path finder: the callsign searched for, when the last request went out, the least time
        /// between two requests, and the bodies of a request and of an answer.
        /// </summary>
        public static string path_finder_callsign = "";
        public static DateTime path_finder_last_send_time = DateTime.MinValue;
        public static double path_finder_wait_time_seconds = 60;
        public static readonly string path_finder_tag_to = "<PATH_FINDER>";
        public static readonly string path_finder_response_header = "<PATH_FINDER_ANSWER:";
        public static bool path_finder_form_is_open;

        /// <summary>The bodies of CQ and beacon frames: tag + locator|emcomm|email|ai|bbs|slot-or-data + "&gt;".</summary>
        static readonly string tag_cq = "<CQ:";
        static readonly string tag_beacon = "<BEACON:";

        // KISS framing bytes.
        const byte kiss_fend = 0xC0, kiss_fesc = 0xDB, kiss_tfend = 0xDC, kiss_tfesc = 0xDD;

        // Queued frames the user cancelled (the same byte[] objects that sit in the queue).
        static readonly ConditionalWeakTable<byte[], object> cancelled_broadcasts = new ConditionalWeakTable<byte[], object>();

        // The frame on the air now (broadcast, beacon or CQ) and when it went to the modem.
        static byte[] air_frame;
        static string air_kind = "";
        static DateTime air_started;
        static DateTime freq_busy_last_time = DateTime.MinValue;

        /// <summary>
        /// Builds an AX.25 UI frame in KISS framing: to (destination), from (source), via
        /// (space-separated digipeaters) and the body text.
        /// </summary>
        public static byte[] encode_ax25_message(string to, string from, string via, string body)
        {
            var addresses = new List<string> { string.IsNullOrEmpty(to) ? "ALL" : to, from ?? "" };
            addresses.AddRange((via ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
            var ax = new List<byte>();
            for (int i = 0; i < addresses.Count; i++) ax.AddRange(ax25_address(addresses[i], i == addresses.Count - 1));
            ax.Add(0x03);   // UI frame
            ax.Add(0xF0);   // no layer 3
            ax.AddRange(Encoding.UTF8.GetBytes(body ?? ""));
            var kiss = new List<byte> { kiss_fend, 0x00 };
            foreach (byte b in ax)
            {
                if (b == kiss_fend) { kiss.Add(kiss_fesc); kiss.Add(kiss_tfend); }
                else if (b == kiss_fesc) { kiss.Add(kiss_fesc); kiss.Add(kiss_tfesc); }
                else kiss.Add(b);
            }
            kiss.Add(kiss_fend);
            return kiss.ToArray();
        }

        // One AX.25 address field: six characters shifted left one bit, then the SSID byte.
        static byte[] ax25_address(string callsign, bool last)
        {
            string c = (callsign ?? "").Trim().ToUpper();
            int ssid = 0;
            int dash = c.LastIndexOf('-');
            if (dash > 0 && int.TryParse(c.Substring(dash + 1), out int s) && s >= 0 && s <= 15)
            {
                ssid = s;
                c = c.Substring(0, dash);
            }
            if (c.Contains("/")) c = link_base_callsign(c);
            c = new string(c.Where(char.IsLetterOrDigit).ToArray());
            if (c.Length > 6) c = c.Substring(0, 6);
            c = c.PadRight(6);
            byte[] a = new byte[7];
            for (int i = 0; i < 6; i++) a[i] = (byte)(c[i] << 1);
            a[6] = (byte)(0x60 | (ssid << 1) | (last ? 1 : 0));
            return a;
        }

        /// <summary>
        /// Reads a frame from encode_ax25_message (KISS framing or bare AX.25): to, from, via
        /// (space-separated) and the body text.
        /// </summary>
        public static Tuple<string, string, string, string> decode_ax25_message(byte[] frame)
        {
            var ax = new List<byte>();
            int start = 0, end = frame.Length;
            if (frame.Length > 0 && frame[0] == kiss_fend)
            {
                start = 2;   // FEND and the KISS command byte
                while (end > start && frame[end - 1] == kiss_fend) end--;
                for (int i = start; i < end; i++)
                {
                    if (frame[i] == kiss_fesc && i + 1 < end)
                    {
                        i++;
                        ax.Add(frame[i] == kiss_tfend ? kiss_fend : frame[i] == kiss_tfesc ? kiss_fesc : frame[i]);
                    }
                    else ax.Add(frame[i]);
                }
            }
            else ax.AddRange(frame);
            var calls = new List<string>();
            int pos = 0;
            while (pos + 7 <= ax.Count)
            {
                var sb = new StringBuilder();
                for (int i = 0; i < 6; i++) sb.Append((char)(ax[pos + i] >> 1));
                string call = sb.ToString().Trim();
                int ssid = (ax[pos + 6] >> 1) & 0x0F;
                if (ssid != 0) call += "-" + ssid;
                calls.Add(call);
                bool last = (ax[pos + 6] & 1) == 1;
                pos += 7;
                if (last) break;
            }
            if (calls.Count < 2) throw new FormatException("not an AX.25 frame");
            pos += 2;    // control and PID
            string body = pos < ax.Count ? Encoding.UTF8.GetString(ax.ToArray(), pos, ax.Count - pos) : "";
            return Tuple.Create(calls[0], calls[1], string.Join(" ", calls.Skip(2)), body);
        }

        /// <summary>
        /// Marks a queued frame as cancelled: it stays in the queue but isn't sent.
        /// </summary>
        public static void cancel_queued_broadcast(byte[] frame)
        {
            if (frame == null) return;
            try { cancelled_broadcasts.Add(frame, null); } catch (ArgumentException) { }
            Interlocked.Increment(ref map_chat_version);
        }

        /// <summary>
        /// Whether a queued frame was cancelled.
        /// </summary>
        public static bool is_broadcast_cancelled(byte[] frame)
        {
            return frame != null && cancelled_broadcasts.TryGetValue(frame, out _);
        }

        // Forgets the frame on the air (the modem went away, or a link came up).
        static void air_reset()
        {
            air_frame = null;
            beacon_in_progress = false;
            broadcast_on_air = "";
            relay_notification_broadcast_in_progress = false;
            if (callout_state == "TX") callout_state = "SEND";
        }

        // Whether the air is free for an unconnected frame.
        static bool air_is_free()
        {
            if (!freq_not_busy) freq_busy_last_time = DateTime.UtcNow;
            return air_frame == null && !disable_ptt && freq_not_busy && !ptt_is_on && !trying_to_connect_station && !link_waiting_for_clear_frequency && modem_kiss_client != null;
        }

        // A frame went to the modem: the air is taken until the modem's PTT went on and off.
        static void air_send(byte[] frame, string kind)
        {
            air_frame = frame;
            air_kind = kind;
            air_started = DateTime.UtcNow;
            modem_send_kiss(frame);
        }

        // True once the frame on the air has gone out (its PTT went on and off again).
        static bool air_done()
        {
            if (air_frame == null) return false;
            bool done = modem_ptt_on_time >= air_started && modem_ptt_off_time >= modem_ptt_on_time && !ptt_is_on;
            if (!done && (DateTime.UtcNow - air_started).TotalSeconds > 60) done = true;
            return done;
        }

        // Sends the queued broadcasts, one at a time, while no link is up.
        void broadcast_tick()
        {
            if (air_frame != null && air_kind == "BROADCAST")
            {
                if (!air_done()) return;
                try
                {
                    var d = decode_ax25_message(air_frame);
                    broadcast_store(d.Item2, d.Item1, d.Item3, d.Item4, null);
                }
                catch (Exception ex)
                {
                    write_log("ERROR storing a sent broadcast: " + ex.Message);
                }
                air_frame = null;
                broadcast_on_air = "";
                relay_notification_broadcast_in_progress = false;
                return;
            }
            if (!air_is_free()) return;
            byte[] frame = null;
            while (queue_relay_notifications_and_broadcast_outgoing.TryPeek(out byte[] next))
            {
                queue_relay_notifications_and_broadcast_outgoing.TryDequeue(out next);
                if (is_broadcast_cancelled(next)) continue;
                frame = next;
                break;
            }
            if (frame == null) return;
            try
            {
                var d = decode_ax25_message(frame);
                broadcast_on_air = d.Item1 + "|" + d.Item4;
            }
            catch (Exception)
            {
                broadcast_on_air = "?|?";
            }
            relay_notification_broadcast_in_progress = true;
            write_log("Sending broadcast " + broadcast_on_air);
            air_send(frame, "BROADCAST");
        }

        /// <summary>
        /// Stores a broadcast heard (or sent: snr null) in the broadcast table.
        /// </summary>
        static void broadcast_store(string from, string to, string via, string body, int? snr)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO broadcast (guid, broadcast_time, frequency, from_callsign, to_callsign, via_callsign, broadcast_message, snr, band) VALUES (@guid, @time, @freq, @from, @to, @via, @msg, @snr, @band)", conn))
                {
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.Parameters.AddWithValue("@freq", current_freq);
                    cmd.Parameters.AddWithValue("@from", from);
                    cmd.Parameters.AddWithValue("@to", to == "ALL" ? "" : to);
                    cmd.Parameters.AddWithValue("@via", via ?? "");
                    cmd.Parameters.AddWithValue("@msg", body);
                    cmd.Parameters.AddWithValue("@snr", snr.HasValue ? (object)snr.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@band", convert_freq_to_band(current_freq, 1));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR storing a broadcast: " + ex.Message);
            }
        }

        /// <summary>
        /// Stores a CQ (type 1) or beacon (type 2) frame heard, or sent by this station.
        /// </summary>
        static void cqframe_store(int type, string from, int? snr, string slot, string data, string locator, bool emcomm, bool email, bool ai, bool bbs)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO cqframe (guid, cqframe_time, cqframe_type_id, frequency, bandwidth, from_callsign, snr, slot, data, locator, is_emcomm, band, is_email_gateway, instance_id, is_ai_gateway, is_bbs) " +
                    "VALUES (@guid, @time, @type, @freq, @bw, @from, @snr, @slot, @data, @loc, @emcomm, @band, @email, @instance, @ai, @bbs)", conn))
                {
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@freq", current_freq);
                    cmd.Parameters.AddWithValue("@bw", current_vara_bw);
                    cmd.Parameters.AddWithValue("@from", from);
                    cmd.Parameters.AddWithValue("@snr", snr.HasValue ? (object)snr.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@slot", slot);
                    cmd.Parameters.AddWithValue("@data", data);
                    cmd.Parameters.AddWithValue("@loc", locator);
                    cmd.Parameters.AddWithValue("@emcomm", emcomm);
                    cmd.Parameters.AddWithValue("@band", convert_freq_to_band(current_freq, 1));
                    cmd.Parameters.AddWithValue("@email", email);
                    cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number);
                    cmd.Parameters.AddWithValue("@ai", ai);
                    cmd.Parameters.AddWithValue("@bbs", bbs);
                    cmd.ExecuteNonQuery();
                }
                psk_report_heard(from, current_freq, snr ?? 0, locator);
            }
            catch (Exception ex)
            {
                write_log("ERROR storing a CQ/beacon frame: " + ex.Message);
            }
        }

        // The body of a CQ or beacon frame: a standard one holds only the EmComm flag, an
        // advanced one the locator, the gateway flags and the diploma/scanner data too.
        static string cq_beacon_body(string tag, string slot)
        {
            bool emcomm = operation_mode == "EmComm";
            if (beacon_type != "ADVANCED") return tag + "|" + (emcomm ? "1" : "0") + "|0|0|0|" + slot + ">";
            string data = slot;
            if (tag == tag_beacon)
            {
                data = "";
                if (diploma_announce && diploma_code != "") data += "DIP:" + diploma_code.Substring(0, 1);
                if (frequency_scheduler_scanner_status == "SCANNER" && frequency_scanner_icon != "") data += " " + frequency_scanner_icon;
            }
            return tag + mylocator + "|" + (emcomm ? "1" : "0") + "|" + (email_gateway_enabled ? "1" : "0") + "|" + (ai_activated ? "1" : "0") + "|" + (bbs_enabled ? "1" : "0") + "|" + data.Trim() + ">";
        }

        /// <summary>
        /// A KISS frame heard on the modem's KISS port: CQ and beacon frames go into the cqframe
        /// table (the map shows them), other frames into the broadcast table; check-ins, path
        /// finder requests, broadcast inquiries and relay notifications are answered or noted.
        /// </summary>
        void broadcast_frame_received(byte[] frame)
        {
            Tuple<string, string, string, string> d;
            try { d = decode_ax25_message(frame); }
            catch (Exception) { write_log("A frame that isn't AX.25 was heard"); return; }
            string to = d.Item1, from = d.Item2, via = d.Item3, body = d.Item4;
            modem_log_line("< frame " + from + ">" + to + (via != "" ? " via " + via : "") + ": " + body);
            if (link_base_callsign(from) == link_base_callsign(mycallsign)) return;
            if (!allow_non_ham_radio_callsigns && !validate_callsign(from)) return;
            if (link_callsign_blocked(from)) return;
            // The modem's SN line for this frame comes on the command port; it may come a moment
            // after the frame.
            DateTime heard = DateTime.UtcNow;
            for (int i = 0; i < 10 && (heard - modem_last_sn_time).TotalSeconds > 2; i++) Thread.Sleep(50);
            int? snr = null;
            if ((heard - modem_last_sn_time).TotalSeconds <= 2 && !double.IsNaN(modem_last_sn)) snr = (int)Math.Round(modem_last_sn);
            lock (link_lock)
            {
                if (body.StartsWith(tag_beacon) || body.StartsWith(tag_cq))
                {
                    bool beacon = body.StartsWith(tag_beacon);
                    string[] f = tag_decode(body, beacon ? tag_beacon : tag_cq).Split('|');
                    string loc = f.Length > 0 ? f[0] : "";
                    bool emcomm = f.Length > 1 && f[1] == "1";
                    bool email = f.Length > 2 && f[2] == "1";
                    bool ai = f.Length > 3 && f[3] == "1";
                    bool bbs = f.Length > 4 && f[4] == "1";
                    string extra = f.Length > 5 ? f[5] : "";
                    string slot = beacon ? "" : (extra == "" ? "0" : extra);
                    cqframe_store(beacon ? 2 : 1, from, snr, slot, beacon ? extra : "", loc, emcomm, email, ai, bbs);
                    check_alerts(beacon ? 1 : 2, from, to, loc, current_freq);
                    write_log((beacon ? "Beacon" : "CQ") + " heard from " + from + (snr.HasValue ? " at " + format_sn_string(snr.Value) + " dB" : ""));
                    if (!beacon && cq_alert_popup_enabled && !cq_alert_popup_form_is_open && !connected_to_station)
                    {
                        cq_alert_popup_form_is_open = true;
                        System.Drawing.Point c = main_screen_center();
                        var cq = Tuple.Create(convert_freq_to_band(current_freq, 1), from, slot);
                        open_window("Form45", () => new Form45(c.X - 230, c.Y - 130, cq));
                    }
                    return;
                }
                broadcast_store(from, to, via, body, snr);
                check_alerts(3, from, to, desanitize_text(body), current_freq);
                write_log("Broadcast heard from " + from + " to " + to + ": " + body);
                string me = link_base_callsign(mycallsign);
                string to_base = link_base_callsign(to);
                bool to_me = to_base == me;
                bool to_all = to == "ALL" || to == "" || to == "CQ" || to == "EMCOMM";
                if (body.Trim() == tag_emcomm_checkin_request)
                {
                    if (operation_mode == "EmComm" && emcomm_auto_reply_to_check_in_request && !(current_freq > 0 && gatehring_freqs.Contains(current_freq))) beacon_once();
                    return;
                }
                if (body == path_finder_tag_to)
                {
                    path_finder_request_heard(from, to, snr);
                    return;
                }
                if (to_me && (body == tag_message_parking || body == tag_message_parking_urgent))
                {
                    relay_notification_store(from, body == tag_message_parking_urgent);
                    return;
                }
                if (to_me || to_all) broadcast_inquiry_answer(from, body, snr);
            }
        }

        // A path finder request heard: the station searched for answers with the SNR it heard
        // the request at; others answer when they heard that station in the last 24 hours.
        static void path_finder_request_heard(string requester, string target, int? snr)
        {
            string me = link_base_callsign(mycallsign);
            if (link_base_callsign(target) == me)
            {
                if (snr.HasValue) queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message(requester, mycallsign, "", tag_sn + format_sn_string(snr.Value) + ">"));
                return;
            }
            if (!allow_path_finder) return;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT t, snr, band FROM (SELECT cqframe_time AS t, snr, band, from_callsign AS c FROM cqframe UNION ALL SELECT broadcast_time, snr, band, from_callsign FROM broadcast) " +
                    "WHERE (c = @call OR c LIKE @call_ssid) AND t >= @since AND snr IS NOT NULL ORDER BY t DESC LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@call", link_base_callsign(target));
                    cmd.Parameters.AddWithValue("@call_ssid", link_base_callsign(target) + "-%");
                    cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddHours(-24));
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (!r.Read()) return;
                        DateTime t = Convert.ToDateTime(r["t"]).ToUniversalTime();
                        int hours = (int)(DateTime.UtcNow - t).TotalHours;
                        string body = path_finder_response_header + link_base_callsign(target) + "|" + format_sn_string(Convert.ToInt32(r["snr"])) + "|" + Convert.ToString(r["band"]) + "|" + hours + ">";
                        queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message(requester, mycallsign, "", body));
                        write_log("Answering the path finder of " + requester + " for " + target);
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR answering a path finder: " + ex.Message);
            }
        }

        // An inquiry sent to the channel (Form38 in broadcast mode): answered with a broadcast
        // to the asking station.
        static void broadcast_inquiry_answer(string requester, string body, int? snr)
        {
            string answer = null;
            foreach (string tag in new[] { tag_snr_request, tag_version, tag_request_locator, tag_request_gps, tag_last_heard_peeking_callsign_request, tag_email_gateway_address_request })
            {
                if (!body.StartsWith(tag)) continue;
                if (tag == tag_snr_request)
                {
                    if (snr.HasValue) answer = tag_sn + format_sn_string(snr.Value) + ">";
                }
                else
                {
                    string text = inquiry_answer(tag, tag_decode(body, tag));
                    if (text != null) answer = sanitize_text(text);
                }
                break;
            }
            if (answer == null) return;
            queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message(requester, mycallsign, "", answer));
        }

        // A station announced VMail parked for this one.
        static void relay_notification_store(string from, bool urgent)
        {
            add_relay_notification(from, current_freq, urgent);
            write_log("VMail waits for you at " + from + (urgent ? " (urgent)" : ""));
        }

        /// <summary>
        /// Sends a path finder request: which stations hear callsign? Returns "PTT" (the PTT is
        /// disabled), "CALLSIGN" (not a callsign of up to 7 characters, or the own one), "WAIT"
        /// (the last one was too recent) or "SENT".
        /// </summary>
        public static string send_path_finder(string callsign)
        {
            if (disable_ptt) return "PTT";
            string call = link_base_callsign(callsign ?? "");
            if (call == "" || call.Length > 7 || (callsign ?? "").Trim().Contains(" ") || call == link_base_callsign(mycallsign)) return "CALLSIGN";
            if ((DateTime.UtcNow - path_finder_last_send_time).TotalSeconds < path_finder_wait_time_seconds) return "WAIT";
            path_finder_callsign = call;
            path_finder_last_send_time = DateTime.UtcNow;
            queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message(call, mycallsign, "", path_finder_tag_to));
            write_log("Path finder request queued for " + call);
            return "SENT";
        }

        /// <summary>
        /// A path finder answer's (snr, band, hours since heard); throws when body isn't one.
        /// </summary>
        public static Tuple<string, string, string> decode_path_finder_response(string body)
        {
            if (!body.StartsWith(path_finder_response_header)) throw new FormatException("not a path finder answer");
            string[] f = tag_decode(body, path_finder_response_header).Split('|');
            if (f.Length < 4) throw new FormatException("path finder answer too short");
            return Tuple.Create(f[1], f[2], f[3]);
        }

        /// <summary>
        /// How a path finder broadcast reads ("" when text isn't one): the request, an answer,
        /// or the searched station's own SNR answer.
        /// </summary>
        public static string path_finder_text(string to, string text)
        {
            string t = desanitize_text(text ?? "").Trim();
            if (t == path_finder_tag_to) return link_text("path_finder_request", "PATH FINDER: who hears {{callsign}}?").Replace("{{callsign}}", to);
            if (t.StartsWith(path_finder_response_header))
            {
                try
                {
                    string[] f = tag_decode(t, path_finder_response_header).Split('|');
                    var d = decode_path_finder_response(t);
                    return link_text("path_finder_answer", "PATH FINDER: heard {{callsign}} at {{snr}} dB on {{band}}, {{hours}} h ago")
                        .Replace("{{callsign}}", f[0]).Replace("{{snr}}", d.Item1).Replace("{{band}}", d.Item2).Replace("{{hours}}", d.Item3);
                }
                catch (Exception)
                {
                    return "";
                }
            }
            if (t.StartsWith(tag_sn) && t.EndsWith(">")) return link_text("path_finder_direct", "hears you at {{snr}} dB").Replace("{{snr}}", tag_decode(t, tag_sn));
            return "";
        }

        /// <summary>
        /// Starts sending beacons every beacon interval (console "Beacon").
        /// </summary>
        public void beacon_start()
        {
            if (!vara_connected_to_modem)
            {
                show_map_notice("WARNING", link_text("notice_beacon_header", "Beacon"), link_text("notice_modem_offline", "The modem isn't connected."));
                return;
            }
            beacon_interval_minutes = beacon_interval_minutes_setting;
            beacon_active = true;
            beacon_paused = false;
            beacon_activated_time = DateTime.UtcNow;
            write_log("Beacons on, every " + beacon_interval_minutes + " minutes");
        }

        /// <summary>
        /// Stops the beacons (console "Beacon" again).
        /// </summary>
        public void beacon_stop()
        {
            beacon_active = false;
            beacon_one_time_active = false;
            write_log("Beacons off");
        }

        /// <summary>
        /// Sends one beacon as soon as the air is free (console "Beacon once").
        /// </summary>
        public void beacon_once()
        {
            if (!vara_connected_to_modem) return;
            beacon_one_time_active = true;
        }

        // Sends the beacons that are due; a periodic one waits for a minute of quiet frequency.
        void beacon_tick()
        {
            if (air_frame != null && air_kind == "BEACON")
            {
                if (!air_done()) return;
                air_frame = null;
                beacon_in_progress = false;
                beacon_last_tx_time = DateTime.UtcNow;
                string[] f = tag_decode(air_body, tag_beacon).Split('|');
                cqframe_store(2, mycallsign, null, "", f.Length > 5 ? f[5] : "", f.Length > 0 ? f[0] : "", f.Length > 1 && f[1] == "1", f.Length > 2 && f[2] == "1", f.Length > 3 && f[3] == "1", f.Length > 4 && f[4] == "1");
                return;
            }
            if (beacon_active && (DateTime.UtcNow - beacon_activated_time).TotalHours >= beacon_max_hours)
            {
                write_log("Beacons stopped after " + beacon_max_hours + " hours");
                beacon_active = false;
            }
            bool periodic = beacon_active && !beacon_paused && (DateTime.UtcNow - beacon_last_tx_time).TotalMinutes >= beacon_interval_minutes;
            if (!periodic && !beacon_one_time_active) return;
            if (!air_is_free()) return;
            if (!beacon_one_time_active && (DateTime.UtcNow - freq_busy_last_time).TotalSeconds < 60) return;
            beacon_one_time_active = false;
            beacon_in_progress = true;
            air_body = cq_beacon_body(tag_beacon, "");
            write_log("Sending a beacon");
            air_send(encode_ax25_message("BEACON", mycallsign, beacon_type == "ADVANCED" ? "" : digipeat_via, air_body), "BEACON");
        }

        static string air_body = "";

        /// <summary>
        /// Starts a call-out (console "Callout"): a CQ, then waiting for an answer on the chosen
        /// slot (or here) for the CQ wait time. On a busy frequency the user is asked first (Form18).
        /// </summary>
        public void call_out_start()
        {
            if (!vara_connected_to_modem || connected_to_station || trying_to_connect_station)
            {
                show_map_notice("WARNING", link_text("notice_callout_header", "Call-out"), vara_connected_to_modem ? link_text("notice_callout_busy", "A link is up or a call is going on.") : link_text("notice_modem_offline", "The modem isn't connected."));
                return;
            }
            if (disable_ptt)
            {
                show_ptt_disabled_alert();
                return;
            }
            if (freq_not_busy || ignore_freq_busy)
            {
                call_out_begin();
                return;
            }
            cq_while_freq_is_busy = false;
            System.Drawing.Point c = main_screen_center();
            Thread form = open_window("Form18", () =>
            {
                Form18 f = new Form18(c.X - 140, c.Y - 60);
                f.make_form_on_top = new Thread(() => { try { Thread.Sleep(Timeout.Infinite); } catch (Exception) { } }) { IsBackground = true };
                f.make_form_on_top.Start();
                f.FormClosed += (s, e) => { try { f.make_form_on_top.Abort(); } catch (Exception) { } };
                f.TopMost = true;
                return f;
            });
            start_background("call-out ask", () =>
            {
                if (form != null) form.Join(TimeSpan.FromMinutes(5));
                if (cq_while_freq_is_busy) lock (link_lock) call_out_begin();
            });
        }

        void call_out_begin()
        {
            link_core = this;
            callout_slot = skip_cq_slot_selector || string.IsNullOrEmpty(selected_slot) ? "0" : selected_slot;
            cq_in_progress = true;
            callout_state = "SEND";
            write_log("Call-out started" + (callout_slot != "0" ? ", slot " + callout_slot : ""));
        }

        /// <summary>
        /// Ends the call-out (console "End callout"); waiting on a slot goes back to the calling
        /// frequency.
        /// </summary>
        public void call_out_end()
        {
            lock (link_lock)
            {
                if (!cq_in_progress) return;
                if (waiting_on_slot && callout_calling_freq > 0 && !connected_to_station) change_freq(callout_calling_freq, false, false);
                cq_in_progress = false;
                waiting_on_slot = false;
                callout_state = "";
                write_log("Call-out ended");
            }
        }

        // The call-out's steps: the CQ goes out, then the wait (on the slot) for an answer.
        void callout_tick()
        {
            if (!cq_in_progress) return;
            if (callout_state == "SEND")
            {
                if (air_frame != null || disable_ptt || ptt_is_on || modem_kiss_client == null) return;
                air_body = cq_beacon_body(tag_cq, callout_slot);
                write_log("Sending a CQ");
                air_send(encode_ax25_message("CQ", mycallsign, beacon_type == "ADVANCED" ? "" : digipeat_via, air_body), "CQ");
                callout_state = "TX";
                return;
            }
            if (callout_state == "TX")
            {
                if (!air_done()) return;
                air_frame = null;
                string[] f = tag_decode(air_body, tag_cq).Split('|');
                cqframe_store(1, mycallsign, null, callout_slot, "", f.Length > 0 ? f[0] : "", f.Length > 1 && f[1] == "1", f.Length > 2 && f[2] == "1", f.Length > 3 && f[3] == "1", f.Length > 4 && f[4] == "1");
                callout_calling_freq = current_freq;
                if (callout_slot != "0" && current_freq > 0)
                {
                    long slot_freq = convert_slot_to_freq(current_freq, callout_slot);
                    if (slot_freq > 0 && slot_freq != current_freq) change_freq(slot_freq, false, false);
                    waiting_on_slot = true;
                }
                callout_wait_started = DateTime.UtcNow;
                callout_state = "WAIT";
                return;
            }
            if (callout_state == "WAIT" && (DateTime.UtcNow - callout_wait_started).TotalSeconds >= cq_slot_wait_seconds)
            {
                if (waiting_on_slot && callout_calling_freq > 0) change_freq(callout_calling_freq, false, false);
                waiting_on_slot = false;
                cq_in_progress = false;
                callout_state = "";
                write_log("Call-out ended without an answer");
            }
        }

        // A link came up: a call-out waiting for it is over (the link stays where it is).
        void callout_link_up()
        {
            if (!cq_in_progress) return;
            cq_in_progress = false;
            waiting_on_slot = false;
            callout_state = "";
        }
    }
}
