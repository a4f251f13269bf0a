using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        // VMail over the link. When linked, the VMail waiting here for the linked station (my
        // outbox, and what others parked here for it) goes out one at a time as a VMail package:
        //   tag_vmail_package + guid|from|to|via|subject|msg|urgent|to email|reply-to email|raw
        //   email|sent time|attachment count|attachment bytes + ">"
        // (texts sanitised, so they hold no '|' or '>'). Attachments follow with the file
        // transfer's framing: the receiver answers tag_send_file_ready (or tag_send_file_abort when
        // the user turns them down in Form37) and each file comes as tag_send_file_packet +
        // name|base64 + ">". The receiver stores the VMail (inbox, or parking when it is for another
        // station or an email address) and answers tag_vmail_ack + guid|OK, PARKED or REFUSED + ">";
        // on OK or PARKED the sender moves its copy to Sent.

        /// <summary>A VMail package (see above).</summary>
        public const string tag_vmail_package = "<VMAIL:";
        /// <summary>The answer to a VMail package: tag + guid + "|" + OK, PARKED or REFUSED + "&gt;".</summary>
        public const string tag_vmail_ack = "<VMAIL_ACK:";
        /// <summary>Sent on linking by a station whose email gateway serves the linked station.</summary>
        public const string tag_vmail_email_gateway = "<VMAIL_EMAIL_GATEWAY>";

        /// <summary>
        /// The attachments of a VMail package are arriving (Form37 and the console's "receiving
        /// VMail" bubble read it).
        /// </summary>
        public static bool vmail_package_incoming;
        /// <summary>
        /// The inquiries (Form38) that may be asked once per link: the VMail parked at the linked
        /// station, its parking (frequency) schedule.
        /// </summary>
        public static bool vmail_relay_peeking_used;
        public static bool parking_schedule_peeking_used;
        /// <summary>
        /// The relay notifications window (Form20) is open.
        /// </summary>
        public static bool relay_form_is_open;
        /// <summary>
        /// Don't show the "VMail will be queued" notice (Form55) ([VMAIL] DisableVmailWillBeQueuedPopup).
        /// </summary>
        public static bool vmail_disable_vmail_will_be_queued_popup;
        /// <summary>
        /// VMail may carry an attachment (an attachments folder is set: [VMAIL] AttachmentsDirectory).
        /// </summary>
        public static bool enable_vmail_attachment;
        /// <summary>
        /// A station whose relay notifications the user deleted (Form20); the console's indication
        /// for it is taken down.
        /// </summary>
        public static string remove_relay_notif_indication_for_callsign = "";
        /// <summary>
        /// The windows' threads: the compose window (Form12), the read window (Form14), the
        /// message viewer.
        /// </summary>
        public static Thread send_vmail_thread;
        public static Thread read_vmail_thread;
        public static Thread message_form_thread;

        /// <summary>
        /// Others may park VMail here for third stations ([VMAIL] AllowParking), and relay
        /// notifications are sent and taken ([VMAIL] SendRelayNotifications).
        /// </summary>
        public static bool vmail_allow_parking = true;
        public static bool vmail_send_relay_notifications = true;

        // The sending side: the VMail going out (its guid is mailbox_outbox_guid_being_sent), its
        // step ("WAIT_ANSWER" for the attachments' answer, "WAIT_ACK"), and since when.
        static vmail_item vmail_out;
        static string vmail_out_state = "";
        static DateTime vmail_out_time;
        static DateTime vmail_next_check;
        // VMail not offered again in this link (refused, turned down, no answer).
        static readonly HashSet<string> vmail_link_skip = new HashSet<string>();
        static bool vmail_cf_notice_shown;
        // VMail addressed to email goes to the linked station (its gateway announced itself and
        // Form44 said relay).
        static bool vmail_email_relay_this_link;

        // The receiving side: the VMail whose attachments are arriving, how many, and the answer
        // it will get.
        static vmail_item vmail_in;
        static int vmail_in_expected;
        static string vmail_in_status = "";

        /// <summary>
        /// Reads the VMail link settings from the profile.
        /// </summary>
        static void load_vmail_link_settings(IniFile ini)
        {
            vmail_disable_vmail_will_be_queued_popup = ini.Read("DisableVmailWillBeQueuedPopup", "VMAIL") == "ON";
            vmail_allow_parking = ini.Read("AllowParking", "VMAIL") != "OFF";
            vmail_send_relay_notifications = ini.Read("SendRelayNotifications", "VMAIL") != "OFF";
        }

        /// <summary>
        /// A VMail as a package tag (see above).
        /// </summary>
        public static string vmail_package_encode(vmail_item v)
        {
            long bytes = v.attachments.Sum(p => File.Exists(p) ? new FileInfo(p).Length : 0);
            string[] f =
            {
                v.guid, v.vmail_from, v.vmail_to, v.vmail_via, v.subject, v.msg,
                v.urgent ? "1" : "0", v.send_to_email ? "1" : "0", v.reply_to_email, v.raw_email ? "1" : "0",
                (v.sent_time ?? DateTime.UtcNow).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                v.attachments.Count.ToString(), bytes.ToString(),
            };
            return tag_vmail_package + string.Join(mailbox_element_delimiter, f.Select(x => sanitize_text(x ?? ""))) + ">";
        }

        /// <summary>
        /// The VMail, attachment count and attachment bytes a package tag's value holds; null
        /// when it isn't one.
        /// </summary>
        public static Tuple<vmail_item, int, long> vmail_package_decode(string value)
        {
            string[] f = (value ?? "").Split(mailbox_element_delimiter[0]).Select(desanitize_text).ToArray();
            if (f.Length < 13 || f[0] == "") return null;
            var v = new vmail_item
            {
                guid = f[0], vmail_from = f[1], vmail_to = f[2], vmail_via = f[3], subject = f[4], msg = f[5],
                urgent = f[6] == "1", send_to_email = f[7] == "1", reply_to_email = f[8], raw_email = f[9] == "1",
            };
            if (DateTime.TryParseExact(f[10], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTime sent)) v.sent_time = sent;
            int.TryParse(f[11], out int count);
            long.TryParse(f[12], out long bytes);
            return Tuple.Create(v, count, bytes);
        }

        // The link came up (not a ping): nothing is being sent or received yet; an email gateway
        // tells the station it serves.
        static void vmail_link_up()
        {
            vmail_link_reset();
            vmail_next_check = DateTime.UtcNow.AddSeconds(2);
            if (incoming_ping || outgoing_ping) return;
            if (feature_email_gateway && email_gateway_enabled && email_gateway_serves(connected_to_callsign)) message_queue.Enqueue(tag_vmail_email_gateway);
        }

        // The link ended: what was being sent stays where it is (outbox or parking) for next time.
        static void vmail_link_down()
        {
            if (vmail_out != null) write_log("VMail " + vmail_out.guid + " not delivered (the link ended), it waits for the next link");
            vmail_link_reset();
            while (queue_vmail_relay.TryDequeue(out _)) { }
        }

        static void vmail_link_reset()
        {
            vmail_out = null;
            vmail_out_state = "";
            mailbox_outbox_guid_being_sent = "";
            vmail_link_skip.Clear();
            vmail_cf_notice_shown = false;
            vmail_email_relay_this_link = false;
            email_gateway_auto_relay_during_this_connection = false;
            vmail_in = null;
            vmail_in_expected = 0;
            vmail_package_incoming = false;
        }

        // The link loop's VMail step (every 100 ms, under the link lock): a deleted relay
        // notification's indication, then, while linked, the next VMail to send.
        static void vmail_link_tick()
        {
            string removed = Interlocked.Exchange(ref remove_relay_notif_indication_for_callsign, "");
            if (!string.IsNullOrEmpty(removed))
            {
                write_log("Relay notification indication removed for " + removed);
                Interlocked.Increment(ref map_chat_version);
            }
            if (!connected_to_station || incoming_ping || outgoing_ping) return;
            DateTime now = DateTime.UtcNow;
            if (vmail_out != null)
            {
                // No answer in ten minutes: given up for this link.
                if ((now - vmail_out_time).TotalMinutes > 10)
                {
                    write_log("No answer to VMail " + vmail_out.guid + ", not sent in this link");
                    vmail_link_skip.Add(vmail_out.guid);
                    vmail_out = null;
                    vmail_out_state = "";
                    mailbox_outbox_guid_being_sent = "";
                }
                return;
            }
            if (now < vmail_next_check) return;
            vmail_next_check = now.AddSeconds(2);
            vmail_item next = vmail_next_to_send();
            if (next == null) return;
            // VMail isn't forwarded on a calling frequency: it waits until the link moved off it.
            if (current_freq > 0 && gatehring_freqs.Contains(current_freq))
            {
                if (!vmail_cf_notice_shown)
                {
                    vmail_cf_notice_shown = true;
                    write_log("VMail for " + next.vmail_to + " waits: the link is on a calling frequency");
                    System.Drawing.Point c = main_screen_center();
                    open_window("Form27", () => new Form27(c.X - 200, c.Y - 100));
                }
                return;
            }
            vmail_send(next);
        }

        // The next VMail for the linked station: urgent first, then the oldest; VMail queued to
        // relay through it; VMail to email when its gateway relays it in this link.
        static vmail_item vmail_next_to_send()
        {
            var list = new List<vmail_item>();
            list.AddRange(get_outbox_vmails_for(connected_to_callsign));
            if (!connected_to_fullcallsign.Equals(connected_to_callsign, StringComparison.OrdinalIgnoreCase)) list.AddRange(get_outbox_vmails_for(connected_to_fullcallsign));
            while (queue_vmail_relay.TryDequeue(out string guid))
            {
                vmail_item v = get_vmail_item(guid);
                if (v != null && (v.folder_id == 3 || v.folder_id == 4)) list.Add(v);
            }
            if (vmail_email_relay_this_link) list.AddRange(read_vmails("v.folder_id IN (3, 4) AND v.is_deleted = 0 AND v.send_to_email = 1", cmd => { }));
            return list.Where(v => !vmail_link_skip.Contains(v.guid)).OrderByDescending(v => v.urgent).FirstOrDefault();
        }

        // Sends one VMail package; its attachments follow once the other station takes them.
        static void vmail_send(vmail_item v)
        {
            vmail_out = v;
            vmail_out_time = DateTime.UtcNow;
            mailbox_outbox_guid_being_sent = v.guid;
            vmail_out_state = v.attachments.Count > 0 ? "WAIT_ANSWER" : "WAIT_ACK";
            message_queue.Enqueue(vmail_package_encode(v));
            write_log("Sending VMail " + v.guid + " (" + v.vmail_from + " to " + v.vmail_to + ") to " + connected_to_fullcallsign);
            datastream_write(3, "", link_text("info_vmail_sending", "Sending VMail to {{callsign}}: {{subject}}").Replace("{{callsign}}", v.vmail_to).Replace("{{subject}}", v.subject), "", 0, 0);
        }

        /// <summary>
        /// A VMail tag from the linked station; false when the tag isn't one.
        /// </summary>
        static bool vmail_link_tag(string tag, string value)
        {
            if (tag == tag_vmail_package)
            {
                vmail_package_received(value);
                return true;
            }
            if (tag == tag_vmail_ack)
            {
                string[] p = value.Split('|');
                vmail_ack_received(p[0], p.Length > 1 ? p[1] : "OK");
                return true;
            }
            if (tag == tag_vmail_email_gateway)
            {
                vmail_email_gateway_announced();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A file transfer tag that belongs to a VMail: the answer to its attachments (sending
        /// side) or an attachment arriving (receiving side). False when it belongs to a file sent
        /// on its own.
        /// </summary>
        static bool vmail_link_file_tag(string tag, string value)
        {
            if (vmail_out != null && vmail_out_state == "WAIT_ANSWER" && (tag == tag_send_file_ready || tag == tag_send_file_abort))
            {
                if (tag == tag_send_file_abort)
                {
                    datastream_write(3, "", link_text("info_vmail_attachment_refused", "{{callsign}} didn't take the attachment of VMail {{subject}}").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{subject}}", vmail_out.subject), "", 0, 0);
                    vmail_link_skip.Add(vmail_out.guid);
                    vmail_out = null;
                    vmail_out_state = "";
                    mailbox_outbox_guid_being_sent = "";
                    return true;
                }
                foreach (string path in vmail_out.attachments)
                {
                    byte[] data;
                    try { data = File.ReadAllBytes(path); }
                    catch (Exception ex) { write_log("ERROR reading VMail attachment " + path + ": " + ex.Message); data = new byte[0]; }
                    message_queue.Enqueue(tag_send_file_packet + file_safe_name(Path.GetFileName(path)) + "|" + Convert.ToBase64String(data) + ">");
                }
                vmail_out_state = "WAIT_ACK";
                vmail_out_time = DateTime.UtcNow;
                return true;
            }
            if (tag == tag_send_file_packet && vmail_package_incoming && vmail_in != null)
            {
                vmail_attachment_received(value);
                return true;
            }
            return false;
        }

        // A VMail package arrived: stored at once, or once its attachments are here.
        static void vmail_package_received(string value)
        {
            Tuple<vmail_item, int, long> d = vmail_package_decode(value);
            if (d == null)
            {
                write_log("A damaged VMail package arrived");
                return;
            }
            vmail_item v = d.Item1;
            vmail_item stored = get_vmail_item(v.guid);
            if (stored != null)
            {
                // Got it before (the answer was lost): only answered again.
                message_queue.Enqueue(tag_vmail_ack + v.guid + "|" + (stored.folder_id == 1 ? "OK" : "PARKED") + ">");
                return;
            }
            string status = vmail_destination(v);
            link_last_activity_time = DateTime.UtcNow;
            if (status == "REFUSED" || d.Item2 == 0)
            {
                vmail_store_received(v, status);
                return;
            }
            vmail_in = v;
            vmail_in_expected = d.Item2;
            vmail_in_status = status;
            vmail_package_incoming = true;
            if (d.Item3 <= file_incoming_file_size_limit || (operation_mode == "EmComm" && emcomm_automatic_incoming_file_approval))
            {
                file_incoming = true;
                message_queue.Enqueue(tag_send_file_ready);
                return;
            }
            // Bigger than the size limit: the user decides (Form37 answers the sender itself).
            file_incoming = false;
            incoming_file_alert_form_thread_stop_signal = false;
            System.Drawing.Point c = main_screen_center();
            long size = d.Item3;
            Thread form = open_window("Form37", () => new Form37(c.X - 200, c.Y - 100, size));
            string guid = v.guid;
            start_background("VMail attachment answer", () =>
            {
                if (form != null) form.Join(TimeSpan.FromMinutes(2));
                lock (link_lock)
                {
                    if (vmail_in == null || vmail_in.guid != guid || file_incoming) return;
                    write_log("Attachment of VMail " + guid + " turned down; the VMail stays with " + connected_to_fullcallsign);
                    vmail_in = null;
                    vmail_package_incoming = false;
                }
            });
        }

        // Where a VMail that arrived goes: OK (my inbox), PARKED (parking, for another station or
        // for my email gateway to send) or REFUSED.
        static string vmail_destination(vmail_item v)
        {
            if (v.send_to_email)
            {
                return feature_email_gateway && email_gateway_enabled && email_gateway_serves(connected_to_callsign) ? "PARKED" : "REFUSED";
            }
            if (link_base_callsign(v.vmail_to) == link_base_callsign(mycallsign)) return "OK";
            return vmail_allow_parking && validate_callsign(link_base_callsign(v.vmail_to)) ? "PARKED" : "REFUSED";
        }

        // One attachment of the VMail arriving, kept in the attachments folder.
        static void vmail_attachment_received(string value)
        {
            int bar = value.IndexOf('|');
            if (bar >= 0)
            {
                string name = file_safe_name(value.Substring(0, bar));
                try
                {
                    byte[] data = Convert.FromBase64String(value.Substring(bar + 1));
                    string dir = vmail_attachments_dir();
                    Directory.CreateDirectory(dir);
                    string path = Path.Combine(dir, name);
                    for (int n = 1; File.Exists(path); n++) path = Path.Combine(dir, Path.GetFileNameWithoutExtension(name) + "_" + n + Path.GetExtension(name));
                    File.WriteAllBytes(path, data);
                    vmail_in.attachments.Add(path);
                }
                catch (Exception ex)
                {
                    write_log("ERROR saving a VMail attachment: " + ex.Message);
                }
            }
            vmail_in_expected--;
            if (vmail_in_expected > 0) return;
            vmail_item v = vmail_in;
            vmail_in = null;
            vmail_package_incoming = false;
            file_incoming = false;
            vmail_store_received(v, vmail_in_status);
        }

        /// <summary>
        /// The attachments folder ([VMAIL] AttachmentsDirectory, else "attachments" in the run folder).
        /// </summary>
        public static string vmail_attachments_dir()
        {
            string dir = new IniFile(varac_ini_file).Read("AttachmentsDirectory", "VMAIL");
            return dir != "" ? dir : Path.Combine(varac_run_dir, "attachments");
        }

        // Stores a VMail that arrived and answers the sender.
        static void vmail_store_received(vmail_item v, string status)
        {
            if (status != "REFUSED")
            {
                v.folder_id = status == "OK" ? 1 : 4;
                v.received_time = DateTime.UtcNow;
                v.creation_time = null;
                v.read_status = false;
                v.frequency = current_freq;
                v.delivery_band = convert_freq_to_band(current_freq, 1);
                v.delivery_snr = link_core != null && link_core.his_sn_last != 9999 ? format_sn_string(link_core.his_sn_last) : "";
                string last_via = v.vmail_via.Split(',').Last().Trim();
                if (link_base_callsign(v.vmail_from) != connected_to_callsign && link_base_callsign(last_via) != connected_to_callsign)
                {
                    // Relayed: the station it came through is added to its path (a gateway or a
                    // relay that already put itself there isn't added twice).
                    v.vmail_via = v.vmail_via == "" ? connected_to_fullcallsign : v.vmail_via + "," + connected_to_fullcallsign;
                }
                v.instance_id = 0;
                if (store_vmail(v) == "") status = "REFUSED";
            }
            message_queue.Enqueue(tag_vmail_ack + v.guid + "|" + status + ">");
            if (status == "OK")
            {
                write_log("VMail " + v.guid + " from " + v.vmail_from + " received");
                datastream_write(3, connected_to_fullcallsign, link_text("info_vmail_received", "VMail received from {{callsign}}: {{subject}}").Replace("{{callsign}}", v.vmail_from).Replace("{{subject}}", v.subject), "", 0, 0);
                // A station that held VMail for me delivered it: its relay notification is done.
                set_relay_notification_status_by_callsign(connected_to_callsign, 1);
                if (!connected_to_fullcallsign.Equals(connected_to_callsign, StringComparison.OrdinalIgnoreCase)) set_relay_notification_status_by_callsign(connected_to_fullcallsign, 1);
                refresh_relay_notification_count();
            }
            else if (status == "PARKED")
            {
                write_log("VMail " + v.guid + " for " + v.vmail_to + " parked here by " + connected_to_fullcallsign);
                datastream_write(3, connected_to_fullcallsign, link_text("info_vmail_parked_here", "VMail for {{to}} parked here: {{subject}}").Replace("{{to}}", v.vmail_to).Replace("{{subject}}", v.subject), "", 0, 0);
                if (!v.send_to_email) vmail_queue_relay_notification(v.vmail_to);
            }
            else
            {
                write_log("VMail " + v.guid + " for " + v.vmail_to + " from " + connected_to_fullcallsign + " refused");
            }
        }

        // The linked station answered the VMail being sent.
        static void vmail_ack_received(string guid, string status)
        {
            if (vmail_out == null || vmail_out.guid != guid)
            {
                write_log("An answer for VMail " + guid + " that isn't being sent");
                return;
            }
            vmail_item v = vmail_out;
            vmail_out = null;
            vmail_out_state = "";
            mailbox_outbox_guid_being_sent = "";
            vmail_next_check = DateTime.UtcNow;
            if (status == "REFUSED")
            {
                vmail_link_skip.Add(guid);
                write_log(connected_to_fullcallsign + " refused VMail " + guid + " for " + v.vmail_to);
                datastream_write(3, "", link_text("info_vmail_refused", "{{callsign}} didn't take the VMail for {{to}}").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{to}}", v.vmail_to), "", 0, 0);
                return;
            }
            if (status == "PARKED") run_vmail_update("UPDATE vmail SET vmail_via = @value WHERE guid = @guid", guid, connected_to_fullcallsign);
            run_vmail_update("UPDATE vmail SET sent_time = IFNULL(sent_time, @value) WHERE guid = @guid", guid, DateTime.UtcNow);
            set_vmail_folder(guid, 2);
            mailbox_form_need_refresh = true;
            write_log("VMail " + guid + " delivered to " + connected_to_fullcallsign + (status == "PARKED" ? " (parked there for " + v.vmail_to + ")" : ""));
            string text = status == "PARKED"
                ? link_text("info_vmail_parked", "VMail for {{to}} parked at {{callsign}}: {{subject}}")
                : link_text("info_vmail_sent", "VMail sent to {{to}}: {{subject}}");
            datastream_write(3, "", text.Replace("{{to}}", v.vmail_to).Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{subject}}", v.subject), "", 0, 0);
        }

        // The linked station's email gateway serves this one: VMail to email waiting here goes
        // through it when the user (or auto relay, Form44) says so.
        static void vmail_email_gateway_announced()
        {
            if (read_vmails("v.folder_id IN (3, 4) AND v.is_deleted = 0 AND v.send_to_email = 1", cmd => { }).Count == 0) return;
            email_gateway_auto_relay_during_this_connection = false;
            System.Drawing.Point c = main_screen_center();
            Thread form = open_window("Form44", () => new Form44(c.X - 180, c.Y - 90));
            string qso = current_qso_guid;
            start_background("email gateway relay answer", () =>
            {
                if (form != null) form.Join(TimeSpan.FromMinutes(2));
                lock (link_lock)
                {
                    if (!connected_to_station || current_qso_guid != qso || !email_gateway_auto_relay_during_this_connection) return;
                    vmail_email_relay_this_link = true;
                    vmail_next_check = DateTime.UtcNow;
                    write_log("VMail to email goes through the gateway of " + connected_to_fullcallsign);
                }
            });
        }

        /// <summary>
        /// Announces by broadcast to a station that VMail is parked here for it (relay
        /// notification), unless relay notifications are off or one for it waits to go already.
        /// </summary>
        public static void vmail_queue_relay_notification(string callsign)
        {
            if (!vmail_send_relay_notifications) return;
            string to = link_base_callsign(callsign);
            if (to == "" || !validate_callsign(to)) return;
            List<vmail_item> parked = read_vmails("v.folder_id = 4 AND v.is_deleted = 0 AND v.send_to_email = 0", cmd => { }).Where(v => link_base_callsign(v.vmail_to) == to).ToList();
            if (parked.Count == 0) return;
            foreach (byte[] queued in queue_relay_notifications_and_broadcast_outgoing.ToArray())
            {
                try
                {
                    var d = decode_ax25_message(queued);
                    if (link_base_callsign(d.Item1) == to && (d.Item4 == tag_message_parking || d.Item4 == tag_message_parking_urgent) && !is_broadcast_cancelled(queued)) return;
                }
                catch (Exception) { }
            }
            string body = parked.Any(v => v.urgent) ? tag_message_parking_urgent : tag_message_parking;
            queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message(to, mycallsign, "", body));
            write_log("Relay notification queued for " + to + " (" + parked.Count + " VMail parked here)");
        }

        // A CQ or beacon heard: a station with VMail parked here is told so.
        static void vmail_station_heard(string callsign)
        {
            if (!vmail_send_relay_notifications) return;
            vmail_queue_relay_notification(callsign);
        }
    }
}
