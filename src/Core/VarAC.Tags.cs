using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        // The tag protocol. A message over the link is plain chat text, or starts with one or
        // more tags. A tag that carries a value ends its name with ':' and the value runs to the
        // next '>' ("<SN:-05>"); the others stand alone ("<TYPING>"). Both ends use this one set.

        /// <summary>The other station is typing.</summary>
        public static readonly string tag_is_typing = "<TYPING>";
        /// <summary>A chat line that answers the line with this chat id: tag + id + "&gt;" + text.</summary>
        public static readonly string tag_reply_chat = "<REPLY:";
        /// <summary>A heart on a chat line: tag + chat id + "|" + 1 or 0 + "&gt;".</summary>
        public static readonly string tag_reaction = "<REACT:";
        /// <summary>An SNR report, how the sender hears the receiver: tag + "-05" + "&gt;".</summary>
        public static readonly string tag_sn = "<SN:";
        /// <summary>Inquiries (Form38) the linked or listening station answers.</summary>
        public static readonly string tag_snr_request = "<SNR_REQUEST>";
        public static readonly string tag_info = "<INFO_REQUEST>";
        public static readonly string tag_version = "<VERSION_REQUEST>";
        public static readonly string tag_request_gps = "<GPS_REQUEST>";
        public static readonly string tag_request_locator = "<LOCATOR_REQUEST>";
        public static readonly string tag_last_heard_peeking_request = "<LAST_HEARD_REQUEST>";
        /// <summary>Last heard of one callsign: tag + callsign + "&gt;".</summary>
        public static readonly string tag_last_heard_peeking_callsign_request = "<LAST_HEARD_CALLSIGN_REQUEST:";
        public static readonly string tag_parking_scheduled_peaking_request = "<SCHEDULE_REQUEST>";
        public static readonly string tag_vmail_relay_peeking = "<RELAY_REQUEST>";
        public static readonly string tag_email_gateway_address_request = "<EMAIL_GATEWAY_REQUEST>";
        public static readonly string tag_emcomm_last_connected_peeking_request = "<LAST_CONNECTED_REQUEST>";
        /// <summary>Broadcast bodies: an EmComm check-in request, VMail parked for the addressee.</summary>
        public static readonly string tag_emcomm_checkin_request = "<EMCOMM_CHECKIN>";
        public static readonly string tag_message_parking = "<VMAIL_PARKED>";
        public static readonly string tag_message_parking_urgent = "<VMAIL_PARKED_URGENT>";
        /// <summary>File transfer: the file (tag + name + "|" + base64 + "&gt;"), accepted, refused.</summary>
        public static readonly string tag_send_file_packet = "<FILE:";
        public static readonly string tag_send_file_ready = "<FILE_READY>";
        public static readonly string tag_send_file_abort = "<FILE_ABORT>";
        /// <summary>A chat line for the other station's AI gateway.</summary>
        public static readonly string tag_ai_prompt_prefix = "<AI>";
        public static readonly string tag_bbs_list_request = "<BBS_LIST_REQUEST>";
        /// <summary>HamPlay: invite (tag + game id + "&gt;"), accept, move (tag + move + "&gt;"), abort, rematch.</summary>
        public static readonly string tag_hamplay_invite = "<HAMPLAY_INVITE:";
        public static readonly string tag_hamplay_accept_invitation = "<HAMPLAY_ACCEPT>";
        public static readonly string tag_hamplay_move = "<HAMPLAY_MOVE:";
        public static readonly string tag_hamplay_abort_game = "<HAMPLAY_ABORT>";
        public static readonly string tag_hamplay_rematch = "<HAMPLAY_REMATCH>";
        /// <summary>Canned placeholders in chat text, replaced by their values when sent.</summary>
        public static readonly string tag_init_callsign = "<CALL>";
        public static readonly string tag_init_name = "<NAME>";
        public static readonly string tag_init_qth = "<QTH>";
        public static readonly string tag_init_locator = "<LOC>";
        public static readonly string tag_init_gpslocator = "<GPSLOC>";
        public static readonly string tag_init_rig = "<RIG>";
        public static readonly string tag_init_power = "<PWR>";
        public static readonly string tag_init_antenna = "<ANT>";
        public static readonly string tag_init_email = "<EMAIL>";
        public static readonly string tag_init_hcall = "<HCALL>";
        public static readonly string tag_init_hname = "<HNAME>";
        public static readonly string tag_init_hqth = "<HQTH>";
        public static readonly string tag_init_hlocator = "<HLOC>";
        public static readonly string tag_init_frequency_scheduler_plan = "<FS>";
        public static readonly string tag_init_icebreaker = "<ICE>";
        public static readonly string tag_init_my_date_time = "<MYTIME>";
        public static readonly string tag_init_utc_date_time = "<UTCTIME>";
        public static readonly string tag_init_utc_date = "<UTCD>";
        public static readonly string tag_init_utc_time = "<UTCT>";
        /// <summary>The canned messages window's (Form7) names of the two date-and-time tags.</summary>
        public static readonly string tag_init_my_date_time_short = "<MYDT>";
        public static readonly string tag_init_utc_date_time_short = "<UTCDT>";
        /// <summary>A canned message's tag: the link ends once the message went out.</summary>
        public static readonly string tag_canned_disconnect = "<DISC>";
        /// <summary>
        /// The canned tags a welcome message may not hold (its locator tag is allowed).
        /// </summary>
        public static readonly string[] tag_welcome_msg_forbidden_string_array =
        {
            tag_init_callsign, tag_init_name, tag_init_qth, tag_init_gpslocator, tag_init_rig, tag_init_power,
            tag_init_antenna, tag_init_email, tag_init_hcall, tag_init_hname, tag_init_hqth, tag_init_hlocator,
            tag_init_frequency_scheduler_plan, tag_init_icebreaker, tag_init_my_date_time, tag_init_utc_date_time,
            tag_init_utc_date, tag_init_utc_time, tag_init_my_date_time_short, tag_init_utc_date_time_short,
        };

        // Tags the link itself needs besides those the windows use.
        /// <summary>The call ID: tag + callsign + "&gt;" (shown as "DE callsign").</summary>
        static readonly string tag_call_id = "<DE:";
        /// <summary>A file offer: tag + name + "|" + size in bytes + "&gt;".</summary>
        static readonly string tag_send_file_offer = "<FILE_OFFER:";
        /// <summary>Verbose SNR (a report every minute): invitation and the answers.</summary>
        static readonly string tag_verbose_snr_invite = "<VERBOSE_SNR>";
        static readonly string tag_verbose_snr_accept = "<VERBOSE_SNR_ACCEPT>";
        static readonly string tag_verbose_snr_reject = "<VERBOSE_SNR_REJECT>";
        /// <summary>QSY: move the link to a frequency in Hz (tag + Hz + "&gt;"), and the answers.</summary>
        static readonly string tag_qsy = "<QSY:";
        static readonly string tag_qsy_accept = "<QSY_ACCEPT:";
        static readonly string tag_qsy_reject = "<QSY_REJECT>";
        /// <summary>The called station is away (auto away): the caller may leave it a VMail.</summary>
        public static readonly string tag_away = "<AWAY>";

        // The protocol's tags, with whether each carries a value.
        static readonly Tuple<string, bool>[] link_protocol_tags =
        {
            Tuple.Create(tag_is_typing, false), Tuple.Create(tag_reaction, true), Tuple.Create(tag_sn, true),
            Tuple.Create(tag_snr_request, false), Tuple.Create(tag_info, false), Tuple.Create(tag_version, false),
            Tuple.Create(tag_request_gps, false), Tuple.Create(tag_request_locator, false),
            Tuple.Create(tag_last_heard_peeking_request, false), Tuple.Create(tag_last_heard_peeking_callsign_request, true),
            Tuple.Create(tag_parking_scheduled_peaking_request, false), Tuple.Create(tag_vmail_relay_peeking, false),
            Tuple.Create(tag_email_gateway_address_request, false), Tuple.Create(tag_emcomm_last_connected_peeking_request, false),
            Tuple.Create(tag_send_file_packet, true), Tuple.Create(tag_send_file_ready, false), Tuple.Create(tag_send_file_abort, false),
            Tuple.Create(tag_send_file_offer, true), Tuple.Create(tag_bbs_list_request, false),
            Tuple.Create(tag_hamplay_invite, true), Tuple.Create(tag_hamplay_accept_invitation, false), Tuple.Create(tag_hamplay_move, true),
            Tuple.Create(tag_hamplay_abort_game, false), Tuple.Create(tag_hamplay_rematch, false),
            Tuple.Create(tag_call_id, true), Tuple.Create(tag_verbose_snr_invite, false), Tuple.Create(tag_verbose_snr_accept, false),
            Tuple.Create(tag_verbose_snr_reject, false), Tuple.Create(tag_qsy, true), Tuple.Create(tag_qsy_accept, true),
            Tuple.Create(tag_qsy_reject, false), Tuple.Create(tag_bbs_list, true), Tuple.Create(tag_bbs_list_rejected, false), Tuple.Create(tag_bbs_file_request, true),
            Tuple.Create(tag_pactor_level_change, true), Tuple.Create(tag_pactor_level_change_accept, true), Tuple.Create(tag_pactor_level_change_reject, false),
            Tuple.Create(tag_vmail_package, true), Tuple.Create(tag_vmail_ack, true), Tuple.Create(tag_vmail_email_gateway, false),
            Tuple.Create(tag_away, false),
        };

        /// <summary>
        /// A handler other parts of the core may add (BBS lists, the AI gateway) for a tag the
        /// link receives and doesn't answer itself; handled = true when it took the tag.
        /// </summary>
        static partial void link_tag_received_elsewhere(string tag, string value, string text, ref bool handled);

        /// <summary>
        /// The value that follows tag in text, up to its closing '&gt;' ("" when tag isn't there).
        /// </summary>
        public static string tag_decode(string text, string tag)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(tag)) return "";
            int at = text.IndexOf(tag, StringComparison.Ordinal);
            if (at < 0) return "";
            int start = at + tag.Length;
            int close = text.IndexOf('>', start);
            if (close < 0) return text.Substring(start);
            return text.Substring(start, close - start);
        }

        // The message is protocol (starts with a tag of the link), not chat text.
        static bool link_is_protocol_message(string msg)
        {
            return link_protocol_tags.Any(t => msg.StartsWith(t.Item1, StringComparison.Ordinal));
        }

        /// <summary>
        /// A whole message from the linked station: its tags are handed to what waits for them
        /// and its text goes into the chat.
        /// </summary>
        void link_message_received(string msg)
        {
            if (debug_mode) write_log("Received: " + (msg.Length > 200 ? msg.Substring(0, 200) + "..." : msg));
            string rest = msg;
            int reply_to = 0;
            while (rest.StartsWith("<"))
            {
                if (rest.StartsWith(tag_reply_chat))
                {
                    int close = rest.IndexOf('>');
                    if (close < 0) break;
                    int.TryParse(rest.Substring(tag_reply_chat.Length, close - tag_reply_chat.Length), out reply_to);
                    rest = rest.Substring(close + 1);
                    break;
                }
                Tuple<string, bool> tag = link_protocol_tags.FirstOrDefault(t => rest.StartsWith(t.Item1, StringComparison.Ordinal));
                if (tag == null) break;
                string value = "";
                if (tag.Item2)
                {
                    int close = rest.IndexOf('>', tag.Item1.Length);
                    if (close < 0) break;
                    value = rest.Substring(tag.Item1.Length, close - tag.Item1.Length);
                    rest = rest.Substring(close + 1);
                }
                else
                {
                    rest = rest.Substring(tag.Item1.Length);
                }
                try
                {
                    link_tag_received(tag.Item1, value);
                }
                catch (Exception ex)
                {
                    write_log("ERROR handling tag " + tag.Item1 + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
            if (rest.StartsWith(tag_ai_prompt_prefix))
            {
                bool handled = false;
                link_tag_received_elsewhere(tag_ai_prompt_prefix, "", rest.Substring(tag_ai_prompt_prefix.Length), ref handled);
            }
            if (rest.Trim() == "") return;
            his_is_typing_status = false;
            link_last_activity_time = DateTime.UtcNow;
            datastream_write(1, connected_to_fullcallsign, rest, "", ++link_chat_id, reply_to);
            check_alerts(4, connected_to_fullcallsign, mycallsign, desanitize_text(rest), current_freq);
        }

        // One tag of a received message.
        void link_tag_received(string tag, string value)
        {
            if (tag == tag_is_typing)
            {
                his_is_typing_status = true;
                last_his_is_typing_status_time = DateTime.UtcNow;
                return;
            }
            if (tag == tag_sn)
            {
                if (!int.TryParse(value.Trim().Replace("+", ""), out int sn)) return;
                if (outgoing_ping)
                {
                    map_ping_result = format_sn_string(sn);
                    map_ping_result_time = DateTime.UtcNow;
                    link_ping_answer_time = DateTime.UtcNow;
                    link_sn_report_received(sn);
                    datastream_write(3, connected_to_fullcallsign, link_text("info_ping_answer", "{{callsign}} hears you at {{snr}} dB").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{snr}}", map_ping_result), "", 0, 0);
                    link_disconnect_when_sent = true;
                    return;
                }
                link_sn_report_received(sn);
                return;
            }
            if (tag == tag_reaction)
            {
                string[] p = value.Split('|');
                if (p.Length == 2 && int.TryParse(p[0], out int id) && int.TryParse(p[1], out int r)) datastream_set_reaction(current_qso_guid, id, r);
                return;
            }
            if (tag == tag_call_id)
            {
                datastream_write(3, connected_to_fullcallsign, "DE " + value, "", 0, 0);
                return;
            }
            if (tag == tag_snr_request)
            {
                link_send_sn_report(true);
                return;
            }
            if (tag == tag_hamplay_invite || tag == tag_hamplay_accept_invitation || tag == tag_hamplay_move || tag == tag_hamplay_abort_game || tag == tag_hamplay_rematch)
            {
                hamplay_tag_received(tag, value);
                return;
            }
            if (tag == tag_send_file_offer || tag == tag_send_file_ready || tag == tag_send_file_abort || tag == tag_send_file_packet)
            {
                file_transfer_tag(tag, value);
                return;
            }
            if (tag == tag_verbose_snr_invite) { verbose_snr_invitation_received(); return; }
            if (tag == tag_away) { away_tag_received(); return; }
            if (tag == tag_verbose_snr_accept)
            {
                link_verbose_snr = true;
                datastream_write(3, "", link_text("info_verbose_snr_on", "Verbose SNR: a report every minute"), "", 0, 0);
                return;
            }
            if (tag == tag_verbose_snr_reject)
            {
                datastream_write(3, "", link_text("info_verbose_snr_rejected", "{{callsign}} declined verbose SNR").Replace("{{callsign}}", connected_to_fullcallsign), "", 0, 0);
                return;
            }
            if (tag == tag_qsy || tag == tag_qsy_accept || tag == tag_qsy_reject)
            {
                qsy_tag_received(tag, value);
                return;
            }
            if (pactor_level_tag_received(tag, value)) return;
            if (vmail_link_tag(tag, value)) return;
            string answer = inquiry_answer(tag, value);
            if (answer != null)
            {
                message_queue.Enqueue(answer);
                return;
            }
            bool handled = false;
            link_tag_received_elsewhere(tag, value, "", ref handled);
            if (!handled) write_log("Tag not handled here: " + tag + value);
        }

        /// <summary>
        /// The answer to an inquiry tag (Form38), as a chat line; null for a tag that isn't an
        /// inquiry.
        /// </summary>
        static string inquiry_answer(string tag, string value)
        {
            string not_allowed = link_text("answer_not_allowed", "Sorry, this information isn't shared here.");
            if (tag == tag_info)
            {
                if (!allow_info_request) return not_allowed;
                var parts = new List<string>();
                if (myname != "") parts.Add("Name: " + myname);
                if (myqth != "") parts.Add("QTH: " + myqth);
                if (mylocator != "") parts.Add("Locator: " + mylocator);
                if (myrig != "") parts.Add("Rig: " + myrig);
                if (mypower != "") parts.Add("Power: " + mypower + "W");
                if (myantenna != "") parts.Add("Antenna: " + myantenna);
                return "INFO " + myfullcallsign + ": " + (parts.Count > 0 ? string.Join(", ", parts) : "-");
            }
            if (tag == tag_version) return "VERSION: " + software_name + " " + Application.ProductVersion;
            if (tag == tag_request_locator) return "LOCATOR: " + (mylocator != "" ? mylocator : "-");
            if (tag == tag_request_gps)
            {
                if (!allow_info_request) return not_allowed;
                return "GPS: " + (mylocator != "" ? mylocator : "-");
            }
            if (tag == tag_last_heard_peeking_request)
            {
                if (!allow_last_heard_peeking) return not_allowed;
                return "LAST HEARD: " + last_heard_text("", 24);
            }
            if (tag == tag_last_heard_peeking_callsign_request)
            {
                if (!allow_last_heard_peeking) return not_allowed;
                return "LAST HEARD " + value.Trim().ToUpper() + ": " + last_heard_text(value.Trim().ToUpper(), 24 * 7);
            }
            if (tag == tag_parking_scheduled_peaking_request)
            {
                string plan = "";
                try { plan = get_frequency_scheduler_list("") ?? ""; } catch (Exception) { }
                return "SCHEDULE: " + (plan != "" ? plan : "-");
            }
            if (tag == tag_vmail_relay_peeking) return "VMAIL PARKED HERE: " + parked_vmail_text();
            if (tag == tag_email_gateway_address_request)
            {
                if (!email_gateway_enabled) return link_text("answer_no_email_gateway", "No email gateway here.");
                string address = new IniFile(varac_ini_file).Read("FromSMTPEmailAddress", "EMAIL_GATEWAY");
                return "EMAIL GATEWAY: " + (address != "" ? address : "-");
            }
            if (tag == tag_emcomm_last_connected_peeking_request)
            {
                if (operation_mode != "EmComm" || !emcomm_allow_last_connections_peeking) return not_allowed;
                return "LAST CONNECTED: " + last_connected_text();
            }
            return null;
        }

        // The stations heard (CQ and beacons) in the last hours, on this band unless the settings
        // say all bands; or one callsign's entries.
        static string last_heard_text(string callsign, int hours)
        {
            var lines = new List<string>();
            try
            {
                string band = convert_freq_to_band(current_freq, 1);
                string sql = "SELECT from_callsign, max(cqframe_time) AS t, band, snr FROM cqframe WHERE cqframe_time >= @since AND from_callsign <> @me" +
                    (callsign != "" ? " AND (from_callsign = @call OR from_callsign LIKE @call_ssid)" : (!multi_band_last_heard_peeking && band != "" ? " AND band = @band" : "")) +
                    " GROUP BY from_callsign, band ORDER BY t DESC LIMIT 20";
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddHours(-hours));
                    cmd.Parameters.AddWithValue("@me", mycallsign);
                    cmd.Parameters.AddWithValue("@call", callsign);
                    cmd.Parameters.AddWithValue("@call_ssid", callsign + "-%");
                    cmd.Parameters.AddWithValue("@band", band);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            DateTime t = Convert.ToDateTime(r["t"]).ToUniversalTime();
                            string snr = r["snr"] == DBNull.Value ? "" : " " + format_sn_string(Convert.ToInt32(r["snr"])) + "dB";
                            lines.Add(Convert.ToString(r["from_callsign"]) + " " + Convert.ToString(r["band"]) + " " + t.ToString("MM-dd HH:mm") + "z" + snr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading last heard: " + ex.Message);
            }
            return lines.Count > 0 ? string.Join("; ", lines) : "-";
        }

        // How many VMails are parked here, by addressee.
        static string parked_vmail_text()
        {
            var lines = new List<string>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT vmail_to, count(*) FROM vmail WHERE folder_id = 4 AND is_deleted = 0 GROUP BY vmail_to", conn))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) lines.Add(Convert.ToString(r[0]) + " (" + Convert.ToString(r[1]) + ")");
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading parked VMail: " + ex.Message);
            }
            return lines.Count > 0 ? string.Join(", ", lines) : "-";
        }

        // The last 5 links (pings left out) before this one, with their start times.
        static string last_connected_text()
        {
            var lines = new List<string>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT callsign, starttime FROM qso WHERE is_ping = 0 AND is_deleted = 0 AND guid <> @guid ORDER BY starttime DESC LIMIT 5", conn))
                {
                    cmd.Parameters.AddWithValue("@guid", current_qso_guid);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) lines.Add(Convert.ToString(r[0]) + " " + Convert.ToDateTime(r[1]).ToUniversalTime().ToString("yyyy-MM-dd HH:mm") + "z");
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the last connections: " + ex.Message);
            }
            return lines.Count > 0 ? string.Join("; ", lines) : "-";
        }

        /// <summary>
        /// Invites the linked station to verbose SNR (a report every minute each way).
        /// </summary>
        public static void verbose_snr_invite()
        {
            if (!connected_to_station || incoming_ping || outgoing_ping) return;
            link_verbose_invited = true;
            message_queue.Enqueue(tag_verbose_snr_invite);
            datastream_write(3, "", link_text("info_verbose_snr_invited", "Verbose SNR invitation sent"), "", 0, 0);
        }

        static bool link_verbose_invited;

        // The linked station invites this one to verbose SNR: accepted at once when the settings
        // say so, otherwise the user answers in the invitation window (Form25).
        void verbose_snr_invitation_received()
        {
            if (auto_accept_verbose_snr)
            {
                verbose_snr_answer("ACCEPT");
                return;
            }
            verbose_snr_invitation_form_response = "";
            System.Drawing.Point c = main_screen_center();
            Thread form = open_window("Form25", () => new Form25(c.X - 200, c.Y - 100));
            start_background("verbose SNR answer", () =>
            {
                if (form != null) form.Join(TimeSpan.FromMinutes(5));
                lock (link_lock) verbose_snr_answer(verbose_snr_invitation_form_response == "ACCEPT" ? "ACCEPT" : "REJECT");
            });
        }

        /// <summary>
        /// The answer to a verbose SNR invitation ("ACCEPT" or "REJECT") from the window Form25.
        /// </summary>
        public static string verbose_snr_invitation_form_response = "";

        static void verbose_snr_answer(string response)
        {
            if (!connected_to_station) return;
            if (response == "ACCEPT")
            {
                link_verbose_snr = true;
                message_queue.Enqueue(tag_verbose_snr_accept);
                datastream_write(3, "", link_text("info_verbose_snr_on", "Verbose SNR: a report every minute"), "", 0, 0);
            }
            else
            {
                message_queue.Enqueue(tag_verbose_snr_reject);
            }
        }
    }
}
