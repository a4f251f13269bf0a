/*
 * Offers a file to the linked station and receives files it offers, as a short exchange of tags on
 * the link queue. send_file lets the user pick a file and passes images through the Form30
 * shrinker first; send_file_path then reads the bytes, sets the shared file_outgoing_state to
 * "OFFERED" and queues an offer with the name and size. file_transfer_tag handles both sides: it
 * accepts or asks about an incoming offer, answers a "ready" by sending the whole file, and saves
 * an arriving packet to disk. The outgoing state goes from "" to "OFFERED" to "SENDING" and is
 * cleared by a sent, stopped or refused transfer, an offer timeout or the link ending.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Sending a file: the folder the file dialog opens in, the file's name on the air, and
        /// its path (the image shrinker, Form30, replaces it with the shrunk copy).
        /// </summary>
        public static string file_outgoing_dir = "";
        public static string file_outgoing_name = "";
        public static string file_outgoing_path_original_uncompressed = "";
        public static bool send_file_image_compress_dialog_cancel_clicked;
        public static bool image_shrinker_form_is_open;
        /// <summary>
        /// Receiving a file: accepted (Form37 or the size limit), the size limit in bytes
        /// ([FILE_TRANSFER] IncomingFilesSizeLimit), and the alert window's stop signal.
        /// </summary>
        public static bool file_incoming;
        public static int file_incoming_file_size_limit;
        public static bool incoming_file_alert_form_thread_stop_signal;
        /// <summary>
        /// A file packet is arriving now.
        /// </summary>
        public bool file_incoming_in_packet;

        /// <summary>
        /// The outgoing transfer's phase: "" when idle, "OFFERED" while waiting for the answer,
        /// "SENDING" once the file was queued.
        /// </summary>
        static string file_outgoing_state = "";
        static byte[] file_outgoing_bytes;
        static string file_outgoing_path = "";
        static DateTime file_outgoing_offered;
        static string file_incoming_name = "";

        static readonly string[] image_extensions = { ".jpg", ".jpeg", ".jpe", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Sends a file to the linked station (console "Send file"): the user picks it, an image
        /// goes through the image shrinker first, then the file is offered and goes out once the
        /// other station accepts it.
        /// </summary>
        public void send_file()
        {
            // A ping in either direction also counts as no usable link.
            if (!connected_to_station || incoming_ping || outgoing_ping)
            {
                show_map_notice("WARNING", link_text("notice_send_file_header", "Send file"), link_text("notice_send_file_no_link", "Connect to a station to send it a file."));
                return;
            }
            if (file_outgoing_state != "")
            {
                show_map_notice("WARNING", link_text("notice_send_file_header", "Send file"), link_text("notice_send_file_busy", "A file is already being sent."));
                return;
            }
            string path;
            using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = file_outgoing_dir, Title = link_text("send_file_dialog_title", "Select file to send"), CheckFileExists = true, CheckPathExists = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                path = dialog.FileName;
            }
            file_outgoing_path_original_uncompressed = path;
            if (image_extensions.Contains(Path.GetExtension(path).ToLower()))
            {
                // The shrinker gets our last SNR when both of our readings differ from 9999, else
                // the other station's last one when its first differs from 9999, else 0; e.g.
                // my_sn_first 9999 and his_sn_first 5 gives his_sn_last.
                int snr = my_sn_last != 9999 && my_sn_first != 9999 ? my_sn_last : his_sn_first != 9999 ? his_sn_last : 0;
                send_file_image_compress_dialog_cancel_clicked = false;
                image_shrinker_form_is_open = true;
                System.Drawing.Point c = main_screen_center();
                using (Form30 shrinker = new Form30(c.X - 450, c.Y - 330, path, snr, true))
                {
                    shrinker.ShowDialog();
                }
                image_shrinker_form_is_open = false;
                if (send_file_image_compress_dialog_cancel_clicked) return;
                // Read again after the dialog, since the shrinker may put the shrunk copy's path
                // into this field.
                path = file_outgoing_path_original_uncompressed;
            }
            send_file_path(path);
        }

        /// <summary>
        /// Offers a file to the linked station; it goes out once the station accepts it.
        /// </summary>
        public static bool send_file_path(string path)
        {
            lock (link_lock)
            {
                // Both checks are made under link_lock, so two calls at once cannot both start an
                // offer.
                if (!connected_to_station || file_outgoing_state != "") return false;
                try
                {
                    // The whole file is held in memory until the transfer ends or is reset.
                    file_outgoing_bytes = File.ReadAllBytes(path);
                }
                catch (Exception ex)
                {
                    write_log("ERROR reading the file to send " + path + ": " + ex.Message);
                    return false;
                }
                file_outgoing_path = path;
                file_outgoing_name = file_safe_name(Path.GetFileName(path));
                file_outgoing_state = "OFFERED";
                file_outgoing_offered = DateTime.UtcNow;
                // The offer carries "name|length", which the receiver compares against its size
                // limit.
                message_queue.Enqueue(tag_send_file_offer + file_outgoing_name + "|" + file_outgoing_bytes.Length + ">");
                datastream_write(3, "", link_text("info_file_offered", "Offering {{file}} ({{size}} bytes)").Replace("{{file}}", file_outgoing_name).Replace("{{size}}", file_outgoing_bytes.Length.ToString()), "", 0, 0);
                write_log("File offered: " + path);
                return true;
            }
        }

        // A file name without the characters the tags and file systems use.
        static string file_safe_name(string name)
        {
            // Besides the file system's invalid characters, this removes the tag delimiters and
            // the "|" field separator, so "a|b.txt" becomes "ab.txt".
            char[] bad = Path.GetInvalidFileNameChars().Concat(new[] { '<', '>', '|', ':' }).ToArray();
            string safe = new string((name ?? "").Where(c => !bad.Contains(c)).ToArray()).Trim();
            // A name with nothing left, or a null one, becomes "file".
            return safe == "" ? "file" : safe;
        }

        // The file transfer's tags: an offer, the answer to ours, the file itself.
        void file_transfer_tag(string tag, string value)
        {
            // Tags that the vmail link handles are taken there first and go no further.
            if (vmail_link_file_tag(tag, value)) return;
            if (tag == tag_send_file_offer)
            {
                string[] p = value.Split('|');
                file_incoming_name = file_safe_name(p[0]);
                // A missing or unreadable size counts as 0.
                long size = p.Length > 1 && long.TryParse(p[1], out long s) ? s : 0;
                datastream_write(3, connected_to_fullcallsign, link_text("info_file_offer", "{{callsign}} offers {{file}} ({{size}} bytes)").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{file}}", file_incoming_name).Replace("{{size}}", size.ToString()), "", 0, 0);
                // With a limit of 100000, a 250000-byte offer is accepted only in EmComm mode with
                // automatic approval on; otherwise Form37 asks the user.
                if (size <= file_incoming_file_size_limit || (operation_mode == "EmComm" && emcomm_automatic_incoming_file_approval))
                {
                    file_incoming = true;
                    message_queue.Enqueue(tag_send_file_ready);
                    return;
                }
                file_incoming = false;
                // When away_file_refused returns true, no window opens.
                if (away_file_refused(file_incoming_name)) return;
                incoming_file_alert_form_thread_stop_signal = false;
                System.Drawing.Point c = main_screen_center();
                open_window("Form37", () => new Form37(c.X - 200, c.Y - 100, size));
                return;
            }
            if (tag == tag_send_file_ready)
            {
                // A "ready" that arrives with no offer pending, or a repeated one during sending,
                // is ignored, so the file goes out only once.
                if (file_outgoing_state != "OFFERED") return;
                file_outgoing_state = "SENDING";
                // The whole file goes in one packet as Base64, four characters for every three
                // bytes, so 300 bytes become 400 characters.
                message_queue.Enqueue(tag_send_file_packet + file_outgoing_name + "|" + Convert.ToBase64String(file_outgoing_bytes) + ">");
                return;
            }
            if (tag == tag_send_file_abort)
            {
                // An abort that arrives while nothing is being sent changes nothing.
                if (file_outgoing_state == "") return;
                datastream_write(3, "", link_text("info_file_refused", "{{callsign}} didn't take {{file}}").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{file}}", file_outgoing_name), "", 0, 0);
                file_outgoing_reset();
                return;
            }
            if (tag == tag_send_file_packet)
            {
                // The first "|" splits the name from the data; sent names never contain "|" and
                // Base64 never does.
                int bar = value.IndexOf('|');
                if (bar < 0) return;
                string name = file_safe_name(value.Substring(0, bar));
                byte[] data;
                try { data = Convert.FromBase64String(value.Substring(bar + 1)); }
                catch (FormatException) { write_log("A damaged file packet arrived"); return; }
                // A packet that decodes ends the pending acceptance and signals the alert window
                // to stop.
                file_incoming = false;
                incoming_file_alert_form_thread_stop_signal = true;
                string dir = incoming_files_dir != "" ? incoming_files_dir : varac_run_dir;
                // Saved as callsign_yyyyMMdd_HHmmss_name, so earlier files are not overwritten
                // unless two files of the same name arrive within one second.
                string path = Path.Combine(dir, connected_to_callsign + "_" + DateTime.UtcNow.ToString("yyyyMMdd_HHmmss") + "_" + name);
                try
                {
                    Directory.CreateDirectory(dir);
                    File.WriteAllBytes(path, data);
                }
                catch (Exception ex)
                {
                    write_log("ERROR saving the received file " + path + ": " + ex.Message);
                    // A file that cannot be saved is only logged and gets no chat line.
                    return;
                }
                write_log("File received from " + connected_to_fullcallsign + ": " + path);
                link_last_activity_time = DateTime.UtcNow;
                datastream_write(1, connected_to_fullcallsign, link_text("info_file_received", "File received: {{file}}").Replace("{{file}}", name), path, ++link_chat_id, 0);
            }
        }

        // Our file went out whole.
        static void file_transfer_sent()
        {
            // Returns without writing when no transfer is under way.
            if (file_outgoing_state == "") return;
            datastream_write(2, myfullcallsign, link_text("info_file_sent", "File sent: {{file}}").Replace("{{file}}", file_outgoing_name), file_outgoing_path, ++link_chat_id, 0);
            link_last_activity_time = DateTime.UtcNow;
            write_log("File sent: " + file_outgoing_path);
            file_outgoing_reset();
        }

        // Sending our file was stopped.
        static void file_transfer_stopped()
        {
            datastream_write(3, "", link_text("info_file_stopped", "Sending {{file}} stopped").Replace("{{file}}", file_outgoing_name), "", 0, 0);
            // Also clears the state, so a new file can be offered.
            file_outgoing_reset();
        }

        static void file_outgoing_reset()
        {
            file_outgoing_state = "";
            // Dropping the bytes frees the memory of a large file.
            file_outgoing_bytes = null;
        }

        // An offer nobody answers is dropped after five minutes.
        static void file_transfer_tick()
        {
            // Only an offer is timed out: one 5.1 minutes old is dropped, while a "SENDING"
            // transfer is left alone.
            if (file_outgoing_state == "OFFERED" && (DateTime.UtcNow - file_outgoing_offered).TotalMinutes > 5) file_outgoing_reset();
        }

        static void file_transfer_link_ended()
        {
            // Clears both directions when the link ends, so the next link starts with no offer
            // pending and no packet expected.
            file_outgoing_reset();
            file_incoming = false;
            incoming_file_alert_form_thread_stop_signal = true;
            // link_core can be null, hence the check before clearing its packet flag.
            if (link_core != null) link_core.file_incoming_in_packet = false;
        }
    }
}
