using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Unread VMail in the inbox, VMail waiting in the outbox, and VMail parked here for other
        /// stations: the console's VMail counters (refresh_mailbox_counters).
        /// </summary>
        public static int mailbox_inbox_notread_count;
        public static int mailbox_outbox_count;
        public static int mailbox_parking_count;
        /// <summary>
        /// The mailbox window (Form13) is open / must reload its grids when next activated.
        /// </summary>
        public static bool mailbox_is_open;
        public static bool mailbox_form_need_refresh;
        /// <summary>
        /// What separates the elements of a VMail held in one string (its attachment paths, the
        /// fields of a VMail package); text in a VMail is sanitised, so it never holds one.
        /// </summary>
        public static string mailbox_element_delimiter = "|";
        /// <summary>
        /// Stands for an empty field in the read window (Form14 hides a field holding it).
        /// </summary>
        public static string mailbox_field_null = "N/A";
        /// <summary>
        /// The guid of the outbox VMail the link is sending right now ("" when none); it can't be
        /// edited meanwhile.
        /// </summary>
        public static string mailbox_outbox_guid_being_sent = "";
        /// <summary>
        /// The guids of VMail to relay through the linked station (enqueue_guid_to_relay_queue);
        /// the link takes them from here and sends each with get_vmail_item.
        /// </summary>
        public static ConcurrentQueue<string> queue_vmail_relay = new ConcurrentQueue<string>();
        /// <summary>
        /// Stations that announced VMail held for me (vmail_relay_notification rows not deleted).
        /// </summary>
        public static int relay_messages_alert_count;

        public static string text_notification_new_vmail = "New VMail from {{callsign}}";
        public static string text_notification_relay = "{{callsign}} holds VMail for you";

        /// <summary>
        /// One VMail as the database keeps it (table vmail and its vmail_attachment rows): what
        /// store_vmail writes and get_vmail_item / get_outbox_vmails_for read. Times are UTC;
        /// subject and msg are plain text (stored sanitised), line breaks in msg as "//n" as on
        /// the air.
        /// </summary>
        public class vmail_item
        {
            /// <summary>"" for a new VMail; store_vmail gives it one.</summary>
            public string guid = "";
            /// <summary>1 inbox, 2 sent, 3 outbox, 4 parking, 5 drafts, 6 archive.</summary>
            public int folder_id;
            /// <summary>When the VMail was put in this database (null: now).</summary>
            public DateTime? creation_time;
            /// <summary>When its author composed and sent it (null: now, except for a draft).</summary>
            public DateTime? sent_time;
            /// <summary>When it was received here (null: now for the inbox, else none).</summary>
            public DateTime? received_time;
            public string vmail_to = "";
            public string vmail_from = "";
            public string vmail_via = "";
            public string delivery_band = "";
            public string delivery_snr = "";
            public string subject = "";
            public string msg = "";
            public bool read_status;
            public long frequency;
            public bool urgent;
            public bool send_to_email;
            public string reply_to_email = "";
            public bool raw_email;
            /// <summary>0: this instance (varac_cluster_instance_number).</summary>
            public int instance_id;
            /// <summary>Full paths of the attached files.</summary>
            public List<string> attachments = new List<string>();
        }

        /// <summary>
        /// Opens the mailbox (Form13) centred at x,y on a tab (0 inbox, 1 sent, 2 outbox, 3 parking,
        /// 4 drafts, 5 archive); an open mailbox is brought to the front and reloads.
        /// </summary>
        public static void open_mailbox(int tab, int x, int y)
        {
            if (find_open_form("Form13") != null) mailbox_form_need_refresh = true;
            mailbox_is_open = true;
            open_window("Form13", () => new Form13(Form13.varac_mailbox_file, myfullcallsign, x, y, 0, 0, tab));
        }

        /// <summary>
        /// Writes a VMail into the database, with a vmail_attachment row per attached file, and
        /// returns its guid ("" on failure). A VMail whose guid is already stored is rewritten
        /// (editing a draft or an outbox VMail). A VMail put in the inbox adds a VMail
        /// notification for the console's bell. The counters are refreshed.
        /// </summary>
        public static string store_vmail(vmail_item vmail)
        {
            try
            {
                DateTime now = DateTime.UtcNow;
                if (vmail.creation_time == null) vmail.creation_time = now;
                if (vmail.sent_time == null && vmail.folder_id != 5) vmail.sent_time = now;
                if (vmail.received_time == null && vmail.folder_id == 1) vmail.received_time = now;
                bool exists = false;
                using (SQLiteConnection conn = db_connect())
                using (SQLiteTransaction tx = conn.BeginTransaction())
                {
                    if (vmail.guid != "")
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM vmail WHERE guid = @guid", conn, tx))
                        {
                            cmd.Parameters.AddWithValue("@guid", vmail.guid);
                            exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                        }
                    }
                    else
                    {
                        vmail.guid = Guid.NewGuid().ToString();
                    }
                    string sql = exists
                        ? "UPDATE vmail SET creation_time = @creation, sent_time = @sent, received_time = @received, folder_id = @folder, vmail_to = @to, vmail_from = @from, vmail_via = @via, delivery_band = @band, delivery_snr = @snr, subject = @subject, msg = @msg, read_status = @read, is_deleted = 0, frequency = @freq, has_attachment = @has_attachment, urgent = @urgent, send_to_email = @send_to_email, reply_to_email = @reply_to_email, instance_id = @instance, raw_email = @raw_email WHERE guid = @guid"
                        : "INSERT INTO vmail (guid, creation_time, sent_time, received_time, folder_id, vmail_to, vmail_from, vmail_via, delivery_band, delivery_snr, subject, msg, read_status, is_deleted, frequency, has_attachment, urgent, send_to_email, reply_to_email, instance_id, raw_email) VALUES (@guid, @creation, @sent, @received, @folder, @to, @from, @via, @band, @snr, @subject, @msg, @read, 0, @freq, @has_attachment, @urgent, @send_to_email, @reply_to_email, @instance, @raw_email)";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tx))
                    {
                        cmd.Parameters.AddWithValue("@guid", vmail.guid);
                        cmd.Parameters.AddWithValue("@creation", vmail.creation_time.Value);
                        cmd.Parameters.AddWithValue("@sent", vmail.sent_time.HasValue ? (object)vmail.sent_time.Value : DBNull.Value);
                        cmd.Parameters.AddWithValue("@received", vmail.received_time.HasValue ? (object)vmail.received_time.Value : DBNull.Value);
                        cmd.Parameters.AddWithValue("@folder", vmail.folder_id);
                        cmd.Parameters.AddWithValue("@to", vmail.vmail_to ?? "");
                        cmd.Parameters.AddWithValue("@from", vmail.vmail_from ?? "");
                        cmd.Parameters.AddWithValue("@via", vmail.vmail_via ?? "");
                        cmd.Parameters.AddWithValue("@band", vmail.delivery_band ?? "");
                        cmd.Parameters.AddWithValue("@snr", vmail.delivery_snr ?? "");
                        cmd.Parameters.AddWithValue("@subject", sanitize_text(vmail.subject));
                        cmd.Parameters.AddWithValue("@msg", sanitize_text((vmail.msg ?? "").Replace("\r\n", "\n").Replace("\n", "//n")));
                        cmd.Parameters.AddWithValue("@read", vmail.read_status);
                        cmd.Parameters.AddWithValue("@freq", vmail.frequency);
                        cmd.Parameters.AddWithValue("@has_attachment", vmail.attachments.Count > 0);
                        cmd.Parameters.AddWithValue("@urgent", vmail.urgent);
                        cmd.Parameters.AddWithValue("@send_to_email", vmail.send_to_email);
                        cmd.Parameters.AddWithValue("@reply_to_email", vmail.reply_to_email ?? "");
                        cmd.Parameters.AddWithValue("@instance", vmail.instance_id != 0 ? vmail.instance_id : varac_cluster_instance_number);
                        cmd.Parameters.AddWithValue("@raw_email", vmail.raw_email);
                        cmd.ExecuteNonQuery();
                    }
                    using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM vmail_attachment WHERE vmail_guid = @guid", conn, tx))
                    {
                        cmd.Parameters.AddWithValue("@guid", vmail.guid);
                        cmd.ExecuteNonQuery();
                    }
                    foreach (string path in vmail.attachments)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO vmail_attachment (guid, vmail_guid, file_name, file_size_bytes, creation_time, is_deleted) VALUES (@guid, @vmail_guid, @file, @size, @time, 0)", conn, tx))
                        {
                            cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                            cmd.Parameters.AddWithValue("@vmail_guid", vmail.guid);
                            cmd.Parameters.AddWithValue("@file", path);
                            cmd.Parameters.AddWithValue("@size", File.Exists(path) ? new FileInfo(path).Length : 0);
                            cmd.Parameters.AddWithValue("@time", now);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                if (vmail.folder_id == 1 && !exists)
                {
                    add_notification(5, vmail.vmail_from, text_notification_new_vmail.Replace("{{callsign}}", vmail.vmail_from), vmail.subject, vmail.guid);
                }
                mailbox_form_need_refresh = true;
                refresh_mailbox_counters();
                return vmail.guid;
            }
            catch (Exception ex)
            {
                write_log("ERROR storing VMail to " + vmail.vmail_to + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// The VMail of the last days (0: all) that isn't deleted, for the mailbox window: the
        /// columns guid, folder_id, creation_time, vmail_from, vmail_to, vmail_via, delivery_band,
        /// delivery_snr, subject, msg, read_status, has_attachment, urgent, instance_id and the
        /// instance's name as instance_name. Null on failure.
        /// </summary>
        public static DataTable get_mailbox_vmails(int days)
        {
            try
            {
                string sql = "SELECT v.guid, v.folder_id, v.creation_time, v.vmail_from, v.vmail_to, v.vmail_via, v.delivery_band, v.delivery_snr, v.subject, v.msg, v.read_status, v.has_attachment, v.urgent, v.instance_id, i.name AS instance_name FROM vmail v LEFT JOIN instance i ON i.id = v.instance_id WHERE v.is_deleted = 0";
                if (days > 0) sql += " AND v.creation_time >= @since";
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    if (days > 0) cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddDays(-days));
                    DataTable table = new DataTable();
                    using (SQLiteDataReader r = cmd.ExecuteReader()) table.Load(r);
                    return table;
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the mailbox: " + ex.Message + Environment.NewLine + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// One VMail for the read window: ((added, composed, received), (to, from, via, subject,
        /// msg), (band, snr, frequency), (attachment names, attachment paths joined by
        /// mailbox_element_delimiter), (folder_id, read, instance_id, urgent, send to email,
        /// reply-to email)). Times are text in datetime_format, "" when none; subject and msg are
        /// stored (sanitised) text. An unknown guid gives empty fields and folder 0.
        /// </summary>
        public static Tuple<Tuple<string, string, string>, Tuple<string, string, string, string, string>, Tuple<string, string, long>, Tuple<string, string>, Tuple<int, bool, object, bool, bool, string>> get_vmail_by_guid(string guid)
        {
            vmail_item v = get_vmail_item(guid) ?? new vmail_item();
            Func<DateTime?, string> time = t => t.HasValue ? t.Value.ToString(datetime_format).ToUpper() : "";
            return Tuple.Create(
                Tuple.Create(time(v.creation_time), time(v.sent_time), time(v.received_time)),
                Tuple.Create(v.vmail_to, v.vmail_from, v.vmail_via, sanitize_text(v.subject), sanitize_text(v.msg)),
                Tuple.Create(v.delivery_band, v.delivery_snr, v.frequency),
                Tuple.Create(string.Join(", ", v.attachments.Select(Path.GetFileName)), string.Join(mailbox_element_delimiter, v.attachments)),
                Tuple.Create(v.folder_id, v.read_status, (object)v.instance_id, v.urgent, v.send_to_email, v.reply_to_email));
        }

        /// <summary>
        /// Whether the VMail is a raw e-mail (one that came in through the e-mail gateway).
        /// </summary>
        public static bool get_vmail_raw_email(string guid)
        {
            vmail_item v = get_vmail_item(guid);
            return v != null && v.raw_email;
        }

        /// <summary>
        /// One stored VMail (deleted or not) with its attachments, or null when there is none.
        /// </summary>
        public static vmail_item get_vmail_item(string guid)
        {
            List<vmail_item> list = read_vmails("v.guid = @guid", cmd => cmd.Parameters.AddWithValue("@guid", guid ?? ""));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// The VMail waiting here for a station, oldest first: my outbox VMail to it (folder 3)
        /// and the VMail others parked here for it (folder 4). The link sends them when linked to
        /// that station and then moves each with set_vmail_folder (outbox to 2 sent).
        /// </summary>
        public static List<vmail_item> get_outbox_vmails_for(string callsign)
        {
            return read_vmails("v.folder_id IN (3, 4) AND v.is_deleted = 0 AND upper(v.vmail_to) = upper(@call)", cmd => cmd.Parameters.AddWithValue("@call", callsign ?? ""));
        }

        static List<vmail_item> read_vmails(string where, Action<SQLiteCommand> parameters)
        {
            var list = new List<vmail_item>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM vmail v WHERE " + where + " ORDER BY v.id", conn))
                    {
                        parameters(cmd);
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                Func<string, DateTime?> time = c => r[c] == DBNull.Value ? (DateTime?)null : read_time(r[c]);
                                list.Add(new vmail_item
                                {
                                    guid = read_text(r["guid"]),
                                    folder_id = Convert.ToInt32(r["folder_id"]),
                                    creation_time = time("creation_time"),
                                    sent_time = time("sent_time"),
                                    received_time = time("received_time"),
                                    vmail_to = read_text(r["vmail_to"]),
                                    vmail_from = read_text(r["vmail_from"]),
                                    vmail_via = read_text(r["vmail_via"]),
                                    delivery_band = read_text(r["delivery_band"]),
                                    delivery_snr = read_text(r["delivery_snr"]),
                                    subject = desanitize_text(read_text(r["subject"])),
                                    msg = desanitize_text(read_text(r["msg"])),
                                    read_status = Convert.ToBoolean(r["read_status"]),
                                    frequency = r["frequency"] == DBNull.Value ? 0 : Convert.ToInt64(r["frequency"]),
                                    urgent = Convert.ToBoolean(r["urgent"]),
                                    send_to_email = Convert.ToBoolean(r["send_to_email"]),
                                    reply_to_email = read_text(r["reply_to_email"]),
                                    raw_email = Convert.ToBoolean(r["raw_email"]),
                                    instance_id = r["instance_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["instance_id"]),
                                });
                            }
                        }
                    }
                    foreach (vmail_item v in list)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand("SELECT file_name FROM vmail_attachment WHERE vmail_guid = @guid AND IFNULL(is_deleted, 0) = 0 ORDER BY id", conn))
                        {
                            cmd.Parameters.AddWithValue("@guid", v.guid);
                            using (SQLiteDataReader r = cmd.ExecuteReader())
                            {
                                while (r.Read()) v.attachments.Add(read_text(r[0]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading VMail: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return list;
        }

        /// <summary>
        /// Deletes a VMail and its attachment rows: marked deleted, or removed from the database
        /// when purge is set.
        /// </summary>
        public static void delete_vmail(string guid, bool purge = false)
        {
            run_vmail_update(purge ? "DELETE FROM vmail WHERE guid = @guid" : "UPDATE vmail SET is_deleted = 1 WHERE guid = @guid", guid, null);
            run_vmail_update(purge ? "DELETE FROM vmail_attachment WHERE vmail_guid = @guid" : "UPDATE vmail_attachment SET is_deleted = 1 WHERE vmail_guid = @guid", guid, null);
            refresh_mailbox_counters();
        }

        /// <summary>
        /// Moves a VMail to a folder: 1 inbox, 2 sent, 3 outbox, 4 parking, 5 drafts, 6 archive.
        /// </summary>
        public static void set_vmail_folder(string guid, int folder_id)
        {
            run_vmail_update("UPDATE vmail SET folder_id = @value WHERE guid = @guid", guid, folder_id);
            refresh_mailbox_counters();
        }

        /// <summary>
        /// Marks a VMail read or unread.
        /// </summary>
        public static void set_vmail_read_status(string guid, bool read)
        {
            run_vmail_update("UPDATE vmail SET read_status = @value WHERE guid = @guid", guid, read);
            refresh_mailbox_counters();
        }

        static void run_vmail_update(string sql, string guid, object value)
        {
            run_guid_update(sql, guid, value, "VMail");
        }

        /// <summary>
        /// Recounts the unread inbox, the outbox and the parking box for the console.
        /// </summary>
        public static void refresh_mailbox_counters()
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT IFNULL(sum(folder_id = 1 AND read_status = 0), 0), IFNULL(sum(folder_id = 3), 0), IFNULL(sum(folder_id = 4), 0) FROM vmail WHERE is_deleted = 0", conn))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        mailbox_inbox_notread_count = Convert.ToInt32(r[0]);
                        mailbox_outbox_count = Convert.ToInt32(r[1]);
                        mailbox_parking_count = Convert.ToInt32(r[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR counting VMail: " + ex.Message);
            }
        }

        /// <summary>
        /// Queues a VMail (parked or in the outbox) to be relayed through the linked station.
        /// </summary>
        public static void enqueue_guid_to_relay_queue(string guid)
        {
            if (string.IsNullOrEmpty(guid) || queue_vmail_relay.Contains(guid)) return;
            queue_vmail_relay.Enqueue(guid);
            write_log("VMail queued for relay: " + guid);
        }

        /// <summary>
        /// Records that a station announced VMail held for me (one row per station, renewed when
        /// it announces again), with a notification for the console's bell.
        /// </summary>
        public static void add_relay_notification(string from_callsign, long frequency, bool urgent)
        {
            try
            {
                int updated;
                using (SQLiteConnection conn = db_connect())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE vmail_relay_notification SET relay_notification_time = @time, frequency = @freq, urgent = @urgent WHERE from_callsign = @call AND is_deleted = 0", conn))
                    {
                        cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                        cmd.Parameters.AddWithValue("@freq", frequency);
                        cmd.Parameters.AddWithValue("@urgent", urgent);
                        cmd.Parameters.AddWithValue("@call", from_callsign);
                        updated = cmd.ExecuteNonQuery();
                    }
                    if (updated == 0)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO vmail_relay_notification (guid, relay_notification_time, frequency, from_callsign, is_deleted, urgent) VALUES (@guid, @time, @freq, @call, 0, @urgent)", conn))
                        {
                            cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                            cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                            cmd.Parameters.AddWithValue("@freq", frequency);
                            cmd.Parameters.AddWithValue("@call", from_callsign);
                            cmd.Parameters.AddWithValue("@urgent", urgent);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                if (updated == 0) add_notification(4, from_callsign, text_notification_relay.Replace("{{callsign}}", from_callsign), "", "");
                refresh_relay_notification_count();
            }
            catch (Exception ex)
            {
                write_log("ERROR storing a relay notification from " + from_callsign + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the relay notifications of a station: status 1 deletes them, 0 restores them.
        /// </summary>
        public static void set_relay_notification_status_by_callsign(string callsign, int status)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE vmail_relay_notification SET is_deleted = @status WHERE from_callsign = @call", conn))
                {
                    cmd.Parameters.AddWithValue("@status", status);
                    cmd.Parameters.AddWithValue("@call", callsign ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR updating relay notifications of " + callsign + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Recounts the stations with relay notifications into relay_messages_alert_count.
        /// </summary>
        public static void refresh_relay_notification_count()
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(DISTINCT from_callsign) FROM vmail_relay_notification WHERE is_deleted = 0", conn))
                {
                    relay_messages_alert_count = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR counting relay notifications: " + ex.Message);
            }
        }
    }
}
