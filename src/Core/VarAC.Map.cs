/*
 * Reads the program's SQLite database into plain row classes for the console's map, chat, bell and
 * log panel, and holds the static flags, notice and version counters the console reads. Each
 * reader opens its own connection through db_connect, copies the rows into a new list or
 * dictionary, writes any exception to the log and returns whatever it had gathered up to that
 * point rather than throwing. Writes to the notification table bump notification_version
 * atomically after they succeed, so a reader can compare counters to see that something changed.
 * The queue helpers empty message_queue and put back the items they keep, in order. The QSO log
 * field accessors split five names onto the link's own fields and keep the rest in a dictionary,
 * falling back to the stored QSO row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// A station heard or worked, as the console's map shows it.
        /// </summary>
        public class map_data { public string band; public string callsign; public string diploma; public bool emcomm; public int instance; public string instance_name; public bool is_ai_gateway; public bool is_bbs; public bool is_email_gateway; public bool is_scanning; public string locator; public string slot; public string snr; public DateTime time; public string type; }
        /// <summary>
        /// type holds datastream_entry_type_id as stored, and is_history is true for lines that
        /// read_chat gathered for the history or recent views and false for the current QSO's chat.
        /// </summary>
        public class map_chat_line { public int chat_id; public string file_path; public bool is_history; public int reaction_id; public string reply_callsign; public string reply_text; public string text; public DateTime time; public int type; }
        public class map_broadcast { public string band; public string from; public string guid; public string snr; public string text; public DateTime time; public string to; public string via; }
        public class map_alert { public string name; public string tag; public string text; public DateTime time; public bool unread; }
        public class map_notification { public string callsign; public int id; public bool is_new; public bool is_read; public string message; public DateTime time; public string title; public int type; }
        public class map_menu_entry { public bool enabled = true; public bool grey; public List<map_menu_entry> items = new List<map_menu_entry>(); public string name; public bool separator; public string text; }
        public class map_me { public string callsign; public string locator; public map_me() { } public map_me(string callsign, string locator) { this.callsign = callsign; this.locator = locator; } }
        public class map_instance { public int frequency; public int id; public DateTime last_seen; public string mode; public string name; }
        /// <summary>
        /// count is the number of undeleted VMail rows for one addressee, and urgent is true when
        /// at least one of those rows is urgent, since it comes from max(urgent).
        /// </summary>
        public class map_held_vmail { public int count; public bool urgent; }
        public class cluster_view_instance { public bool email_gateway; public int frequency; public string gps_nmea; public int id; public string name; public bool sender_node; }
        public class cluster_view_message { public int status_id; public DateTime time; }
        /// <summary>
        /// A frame line of the beacon log as read_last_heard_from_db gives it (Item2): TX is a
        /// beacon the station sent (cqframe type 2).
        /// </summary>
        public enum remote_station_state { RX = 0, TX = 2 }

        /// <summary>
        /// Where the console is: open, shown as the main screen, and its centre (where new windows
        /// open).
        /// </summary>
        public static bool map_is_open;
        public static bool map_dashboard_shown;
        public static int map_center_x;
        public static int map_center_y;
        /// <summary>
        /// Set when stations were heard, so the console reads the map's stations again.
        /// </summary>
        public static bool map_refresh;
        /// <summary>
        /// The closing screen's note, and when the last link ended waiting to be logged.
        /// </summary>
        public static string map_closing_text = "";
        public static DateTime map_log_waiting_time;
        /// <summary>
        /// Tooltips of the console's link settings by the setting's label name (none beyond the
        /// console's own).
        /// </summary>
        public static Dictionary<string, string> map_setting_tooltips = new Dictionary<string, string>();
        /// <summary>
        /// The marks of a station that offers an email or AI gateway.
        /// </summary>
        public static string email_gateway_icon = "\u2709";
        public static string ai_gateway_icon = "\u2726";

        /// <summary>
        /// The notice the console shows next: its type ("INFO"/"WARNING"), text and time.
        /// </summary>
        public static string map_notice = "";
        public static string map_notice_type = "";
        public static DateTime map_notice_time;
        /// <summary>
        /// Bumped whenever the notifications or the chat change, so the console reloads them.
        /// </summary>
        public static int notification_version;
        public static int map_chat_version;
        /// <summary>
        /// Datastream subtypes the chat leaves out (HamPlay move packets when the settings say so).
        /// </summary>
        public static HashSet<int> map_chat_hidden_subtypes = new HashSet<int>();

        /// <summary>
        /// Posts a notice for the console to show.
        /// </summary>
        public static void show_map_notice(string type, string header, string details)
        {
            // The header and details are joined by a line break, so empty details still leave a
            // trailing newline. The time is taken in UTC, in the same form read_time gives for
            // database times.
            map_notice_type = type;
            map_notice = header + "\n" + details;
            map_notice_time = DateTime.UtcNow;
        }

        /// <summary>
        /// Gives DateTime.MinValue for a missing value, so callers can test for "no time".
        /// ToUniversalTime shifts a value of Unspecified or Local kind by the machine's offset and
        /// leaves a Utc value as it is.
        /// </summary>
        static DateTime read_time(object value)
        {
            if (value == null || value == DBNull.Value) return DateTime.MinValue;
            return Convert.ToDateTime(value).ToUniversalTime();
        }

        /// <summary>
        /// Gives "" for NULL, so no caller here has to check for null. Numbers come back as their
        /// Convert.ToString text, for example an integer SNR of -5 becomes "-5".
        /// </summary>
        static string read_text(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        /// <summary>
        /// The stations heard or worked in the last minutes: CQ and beacon frames, broadcasts and
        /// QSOs, each with the best locator known for the callsign.
        /// </summary>
        public static map_data[] map_get_stations_data(int minutes)
        {
            // All three sources (CQ and beacon frames, broadcasts and QSOs) go into one list,
            // which is sorted at the end.
            var list = new List<map_data>();
            try
            {
                DateTime since = DateTime.UtcNow.AddMinutes(-minutes);
                // Maps a callsign to its best known locator, ignoring case, so "k1abc" and "K1ABC"
                // share one entry. Every row added below uses this map when its own locator is
                // empty.
                var locators = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                var instances = new Dictionary<int, string>();
                using (SQLiteConnection conn = db_connect())
                {
                    // The rows come oldest first and each overwrites the last, so the newest
                    // non-empty frame locator of a callsign wins. For example, FN31 at 10:00 and
                    // then FN42 at 11:00 leave FN42.
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT from_callsign, locator FROM cqframe WHERE locator IS NOT NULL AND locator <> '' ORDER BY cqframe_time", conn))
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) locators[read_text(r[0])] = read_text(r[1]);
                    }
                    // Contact locators only fill callsigns that no frame gave a locator for, so a
                    // heard frame always takes precedence over the stored contact.
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT callsign, locator FROM contact WHERE locator IS NOT NULL AND locator <> '' AND is_deleted = 0", conn))
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) if (!locators.ContainsKey(read_text(r[0]))) locators[read_text(r[0])] = read_text(r[1]);
                    }
                    // Instance names by id, used to label the frame and QSO rows below. An id with
                    // no row here gets an empty name.
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT id, name FROM instance", conn))
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read()) instances[Convert.ToInt32(r[0])] = read_text(r[1]);
                    }
                    // This query has no upper bound or ordering. Rows are ordered only by the
                    // final sort.
                    string sql = "SELECT cqframe_time, cqframe_type_id, from_callsign, band, snr, slot, locator, is_emcomm, is_email_gateway, is_ai_gateway, is_bbs, instance_id, data FROM cqframe WHERE cqframe_time >= @since";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@since", since);
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string call = read_text(r["from_callsign"]);
                                // A NULL instance becomes 0, which takes a name only if the
                                // instance table has a row with id 0.
                                int instance = r["instance_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["instance_id"]);
                                // cqframe_type_id 2 is labelled "Beacon" and every other value
                                // "CQ". The frame's own locator is preferred over the lookup. The
                                // scanning check also requires a non-empty icon, because
                                // Contains("") is true for any string and would otherwise mark
                                // every frame.
                                list.Add(new map_data
                                {
                                    time = read_time(r["cqframe_time"]),
                                    type = Convert.ToInt32(r["cqframe_type_id"]) == 2 ? "Beacon" : "CQ",
                                    callsign = call,
                                    band = read_text(r["band"]),
                                    snr = read_text(r["snr"]),
                                    slot = read_text(r["slot"]),
                                    locator = read_text(r["locator"]) != "" ? read_text(r["locator"]) : (locators.TryGetValue(call, out string l) ? l : ""),
                                    emcomm = Convert.ToBoolean(r["is_emcomm"]),
                                    is_email_gateway = Convert.ToBoolean(r["is_email_gateway"]),
                                    is_ai_gateway = Convert.ToBoolean(r["is_ai_gateway"]),
                                    is_bbs = Convert.ToBoolean(r["is_bbs"]),
                                    is_scanning = read_text(r["data"]).Contains(frequency_scanner_icon) && frequency_scanner_icon != "",
                                    diploma = diploma_of(read_text(r["data"])),
                                    instance = instance,
                                    instance_name = instances.TryGetValue(instance, out string n) ? n : "",
                                });
                            }
                        }
                    }
                    // The station's own broadcasts are left out by comparing from_callsign with
                    // mycallsign.
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT broadcast_time, from_callsign, band, snr FROM broadcast WHERE broadcast_time >= @since AND from_callsign <> @me", conn))
                    {
                        cmd.Parameters.AddWithValue("@since", since);
                        cmd.Parameters.AddWithValue("@me", mycallsign);
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string call = read_text(r["from_callsign"]);
                                // The broadcast table gives no locator or instance here, so the
                                // locator comes only from the lookup and the instance stays 0.
                                list.Add(new map_data { time = read_time(r["broadcast_time"]), type = "Broadcast", callsign = call, band = read_text(r["band"]), snr = read_text(r["snr"]), locator = locators.TryGetValue(call, out string l) ? l : "", slot = "", diploma = "", instance_name = "" });
                            }
                        }
                    }
                    // The QSO rows use the SNR received from the other station, and deleted QSOs
                    // are skipped.
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT starttime, callsign, band, snr_received, locator, instance_id FROM qso WHERE starttime >= @since AND is_deleted = 0", conn))
                    {
                        cmd.Parameters.AddWithValue("@since", since);
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                string call = read_text(r["callsign"]);
                                string loc = read_text(r["locator"]);
                                int instance = r["instance_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["instance_id"]);
                                list.Add(new map_data { time = read_time(r["starttime"]), type = "QSO", callsign = call, band = read_text(r["band"]), snr = read_text(r["snr_received"]), locator = loc != "" ? loc : (locators.TryGetValue(call, out string l) ? l : ""), slot = "", diploma = "", instance = instance, instance_name = instances.TryGetValue(instance, out string n) ? n : "" });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The rows already read stay in the list, so a failure part way through still
                // shows a partial map.
                write_log("ERROR reading the stations for the map: " + ex.Message);
            }
            // OrderBy is a stable sort, so rows with the same time keep the order they were read
            // in: frames, then broadcasts, then QSOs.
            return list.OrderBy(d => d.time).ToArray();
        }

        // The diploma code a CQ or beacon frame carries in its data ("DIP:n"), or "".
        static string diploma_of(string data)
        {
            // Takes the single character right after the first "DIP:". For "CQ DIP:7 X", at is 3,
            // so the result is "7". For "DIP:12" only "1" is returned.
            int at = data.IndexOf("DIP:", StringComparison.Ordinal);
            // There is no character after the marker when "DIP:" ends the string (at + 4 equals
            // Length), so that case returns "" instead of throwing from Substring.
            if (at < 0 || at + 4 >= data.Length) return "";
            return data.Substring(at + 4, 1);
        }

        /// <summary>
        /// The broadcasts heard after since, newest first, at most rows of them, with their text
        /// unescaped. The broadcast table keeps no instance, so every instance sees the same list.
        /// </summary>
        public static List<map_broadcast> map_get_broadcasts(DateTime since, int instance, int rows)
        {
            var list = new List<map_broadcast>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT guid, broadcast_time, from_callsign, to_callsign, via_callsign, broadcast_message, snr, band FROM broadcast WHERE broadcast_time > @since ORDER BY broadcast_time DESC LIMIT @rows", conn))
                {
                    // A since of DateTime.MinValue, the value read_time gives for a missing time,
                    // stands for "everything" and is replaced by now minus fifty years.
                    cmd.Parameters.AddWithValue("@since", since == DateTime.MinValue ? DateTime.UtcNow.AddYears(-50) : since);
                    // SQLite treats a negative LIMIT as no limit, and a rows of 0 returns nothing.
                    cmd.Parameters.AddWithValue("@rows", rows);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // The stored message text goes through desanitize_text before it is
                            // shown. The other columns are copied as read.
                            list.Add(new map_broadcast { guid = read_text(r["guid"]), time = read_time(r["broadcast_time"]), from = read_text(r["from_callsign"]), to = read_text(r["to_callsign"]), via = read_text(r["via_callsign"]), text = desanitize_text(read_text(r["broadcast_message"])), snr = read_text(r["snr"]), band = read_text(r["band"]) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading broadcasts for the map: " + ex.Message);
            }
            // Newest first, as the query orders them. The instance argument plays no part in the
            // query.
            return list;
        }

        /// <summary>
        /// The alerts of the last minutes, by the callsign that raised them.
        /// </summary>
        public static Dictionary<string, List<map_alert>> map_get_alerts(int minutes)
        {
            // Keys ignore case, so alerts raised by "k1abc" and "K1ABC" land in one list.
            var alerts = new Dictionary<string, List<map_alert>>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT from_callsign, alert_tag, alert_name, source_text, alert_time, read_status FROM alert WHERE is_deleted = 0 AND alert_time >= @since ORDER BY alert_time", conn))
                {
                    cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddMinutes(-minutes));
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string call = read_text(r["from_callsign"]);
                            // The first alert from a callsign creates its list. Because the query
                            // is ordered by alert_time, each list runs oldest first.
                            if (!alerts.TryGetValue(call, out List<map_alert> l)) alerts[call] = l = new List<map_alert>();
                            // unread is the inverse of read_status. The source text is unescaped
                            // with desanitize_text, as the broadcasts are.
                            l.Add(new map_alert { tag = read_text(r["alert_tag"]), name = read_text(r["alert_name"]), text = desanitize_text(read_text(r["source_text"])), time = read_time(r["alert_time"]), unread = !Convert.ToBoolean(r["read_status"]) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the alerts for the map: " + ex.Message);
            }
            return alerts;
        }

        /// <summary>
        /// The stations that announced VMail relayed for me, with whether any of it is urgent.
        /// </summary>
        public static Dictionary<string, bool> map_get_relay_notifications()
        {
            // Keys ignore case, so rows for one callsign in different case merge into one flag.
            var relay = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT from_callsign, urgent FROM vmail_relay_notification WHERE is_deleted = 0", conn))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string call = read_text(r[0]);
                        // Once true, a callsign's flag stays true, because each row is ORed with
                        // the value already stored. Rows (K1ABC, 0), (K1ABC, 1), (K1ABC, 0) give
                        // false, then true, then true.
                        relay[call] = (relay.TryGetValue(call, out bool u) && u) || Convert.ToBoolean(r[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading relay notifications for the map: " + ex.Message);
            }
            return relay;
        }

        /// <summary>
        /// The VMails waiting here (outbox and parking) for each addressee.
        /// </summary>
        public static Dictionary<string, map_held_vmail> map_get_vmail_held_for()
        {
            var held = new Dictionary<string, map_held_vmail>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT vmail_to, count(*), max(urgent) FROM vmail WHERE folder_id IN (3, 4) AND is_deleted = 0 GROUP BY vmail_to", conn))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // The dictionary ignores case but the SQL grouping may not. If two groups
                        // differ only in case, the later row replaces the earlier one instead of
                        // adding to its count.
                        held[read_text(r[0])] = new map_held_vmail { count = Convert.ToInt32(r[1]), urgent = Convert.ToBoolean(r[2]) };
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading held VMail for the map: " + ex.Message);
            }
            return held;
        }

        /// <summary>
        /// The program instances sharing this database that were alive in the last days.
        /// </summary>
        public static List<map_instance> map_get_instances(int days)
        {
            var list = new List<map_instance>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT id, name, mode, frequency, last_keepalive_time FROM instance WHERE is_deleted = 0 AND (last_keepalive_time IS NULL OR last_keepalive_time >= @since) ORDER BY id", conn))
                {
                    cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddDays(-days));
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // A NULL frequency becomes 0, and the mode and name become "" when
                            // missing.
                            list.Add(new map_instance { id = Convert.ToInt32(r["id"]), name = read_text(r["name"]), mode = read_text(r["mode"]), frequency = r["frequency"] == DBNull.Value ? 0 : Convert.ToInt32(r["frequency"]), last_seen = read_time(r["last_keepalive_time"]) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the instances: " + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Adds a notification for the console's bell: type 1 alert, 2 chat from callsign,
        /// 3 message, 4 relay notification, 5 VMail.
        /// </summary>
        public static void add_notification(int type, string callsign, string title, string message, string ref_guid)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO notification (guid, notification_type_id, callsign, title, message, ref_guid, creation_time, is_new, is_read, is_deleted, instance_id) VALUES (@guid, @type, @call, @title, @msg, @ref, @time, 1, 0, 0, @instance)", conn))
                {
                    // Each notification gets a fresh guid. ref_guid links it to the item it is
                    // about, and it may be null.
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@call", callsign);
                    cmd.Parameters.AddWithValue("@title", title);
                    cmd.Parameters.AddWithValue("@msg", message);
                    cmd.Parameters.AddWithValue("@ref", ref_guid);
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    // The row is tagged with this program's cluster instance number, but
                    // map_get_notifications reads the rows of every instance.
                    cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number);
                    cmd.ExecuteNonQuery();
                }
                // The counter is bumped only after the insert succeeded, and atomically, so
                // concurrent writers cannot lose an increment. A failed insert is logged, not
                // thrown, and leaves the counter unchanged.
                Interlocked.Increment(ref notification_version);
            }
            catch (Exception ex)
            {
                write_log("ERROR adding a notification: " + ex.Message);
            }
        }

        /// <summary>
        /// The newest notifications, newest first.
        /// </summary>
        public static List<map_notification> map_get_notifications(int rows)
        {
            var list = new List<map_notification>();
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT id, notification_type_id, callsign, title, message, creation_time, is_new, is_read FROM notification WHERE is_deleted = 0 ORDER BY id DESC LIMIT @rows", conn))
                {
                    cmd.Parameters.AddWithValue("@rows", rows);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            list.Add(new map_notification { id = Convert.ToInt32(r["id"]), type = Convert.ToInt32(r["notification_type_id"]), callsign = read_text(r["callsign"]), title = read_text(r["title"]), message = read_text(r["message"]), time = read_time(r["creation_time"]), is_new = Convert.ToBoolean(r["is_new"]), is_read = Convert.ToBoolean(r["is_read"]) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading notifications: " + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Runs one UPDATE on the notification table for the one-line wrappers below.
        /// </summary>
        static void update_notifications(string sql, int id)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // Only statements that name @id get it bound. The bulk wrappers pass 0, and
                    // that 0 is never used.
                    if (sql.Contains("@id")) cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                // The version is bumped even when the UPDATE matched no rows, so the console
                // reloads after every successful call.
                Interlocked.Increment(ref notification_version);
            }
            catch (Exception ex)
            {
                write_log("ERROR updating notifications: " + ex.Message);
            }
        }

        /// <summary>
        /// Marks one notification read.
        /// </summary>
        public static void map_notification_read(int id) { update_notifications("UPDATE notification SET is_read = 1, is_new = 0 WHERE id = @id", id); }

        /// <summary>
        /// Deletes one notification.
        /// </summary>
        public static void map_notification_delete(int id) { update_notifications("UPDATE notification SET is_deleted = 1 WHERE id = @id", id); }

        /// <summary>
        /// Marks every notification read.
        /// </summary>
        public static void map_notifications_all_read() { update_notifications("UPDATE notification SET is_read = 1, is_new = 0 WHERE is_deleted = 0", 0); }

        /// <summary>
        /// Deletes every notification.
        /// </summary>
        public static void map_notifications_clear() { update_notifications("UPDATE notification SET is_deleted = 1", 0); }

        /// <summary>
        /// The bell was opened: no notification counts as new any more.
        /// </summary>
        public static void map_notifications_seen() { update_notifications("UPDATE notification SET is_new = 0 WHERE is_new = 1", 0); }

        // Chat rows (datastream) as the console shows them, oldest first; reply_on_chat_id is
        // resolved to the text and sender of the row it answers in the same QSO.
        static List<map_chat_line> read_chat(string where, Action<SQLiteCommand> bind, int rows, HashSet<int> hidden_subtypes, bool history)
        {
            var lines = new List<map_chat_line>();
            try
            {
                // Each subquery finds the newest row (highest id) of type 1 or 2 in the same QSO
                // whose chat_id equals this row's reply_on_chat_id. With no match the value is
                // NULL, which read_text turns into "". The where fragment is pasted into the SQL,
                // and its values are bound through bind.
                string sql = "SELECT ds.datastream_entry_type_id, ds.qso_guid, ds.callsign, ds.entry, ds.file_path, ds.chat_id, ds.reply_on_chat_id, ds.creation_time, ds.reaction_id, ds.datastream_entry_subtype_id, " +
                    "(SELECT r.entry FROM datastream r WHERE r.qso_guid = ds.qso_guid AND r.chat_id = ds.reply_on_chat_id AND r.datastream_entry_type_id IN (1, 2) ORDER BY r.id DESC LIMIT 1) AS reply_text, " +
                    "(SELECT r.callsign FROM datastream r WHERE r.qso_guid = ds.qso_guid AND r.chat_id = ds.reply_on_chat_id AND r.datastream_entry_type_id IN (1, 2) ORDER BY r.id DESC LIMIT 1) AS reply_callsign " +
                    "FROM datastream ds WHERE ds.is_deleted = 0 AND " + where + " ORDER BY ds.creation_time DESC, ds.id DESC LIMIT @rows";
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    // The caller binds its own parameters first, then @rows is added.
                    bind(cmd);
                    cmd.Parameters.AddWithValue("@rows", rows);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // Hidden subtypes are dropped after the LIMIT, so fewer than rows
                            // lines can come back. For example, with rows 50 and 10 HamPlay moves
                            // among them, 40 lines are returned.
                            if (r["datastream_entry_subtype_id"] != DBNull.Value && hidden_subtypes != null && hidden_subtypes.Contains(Convert.ToInt32(r["datastream_entry_subtype_id"]))) continue;
                            lines.Add(new map_chat_line
                            {
                                type = Convert.ToInt32(r["datastream_entry_type_id"]),
                                text = read_text(r["entry"]),
                                file_path = read_text(r["file_path"]),
                                chat_id = r["chat_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["chat_id"]),
                                reaction_id = r["reaction_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["reaction_id"]),
                                reply_text = read_text(r["reply_text"]),
                                reply_callsign = read_text(r["reply_callsign"]),
                                time = read_time(r["creation_time"]),
                                is_history = history,
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lines read before a failure are still reversed and returned.
                write_log("ERROR reading the chat: " + ex.Message);
            }
            // Turns the newest-first query order into oldest first for display.
            lines.Reverse();
            return lines;
        }

        /// <summary>
        /// The chat of one QSO.
        /// </summary>
        public static List<map_chat_line> map_get_chat(string qso_guid, HashSet<int> hidden_subtypes)
        {
            // An empty or null guid returns an empty list without opening the database.
            if (string.IsNullOrEmpty(qso_guid)) return new List<map_chat_line>();
            // 100000 serves as a cap large enough to take the whole QSO. These lines are not
            // marked as history.
            return read_chat("ds.qso_guid = @guid", cmd => cmd.Parameters.AddWithValue("@guid", qso_guid), 100000, hidden_subtypes, false);
        }

        /// <summary>
        /// The newest rows of earlier chats with a station (its bare or full callsign), leaving
        /// out the current QSO.
        /// </summary>
        public static List<map_chat_line> map_get_chat_history(string callsign, string fullcallsign, string current_qso_guid, int rows, HashSet<int> hidden_subtypes)
        {
            // Matches QSOs logged under the bare or full callsign, or whose clean_callsign equals
            // the bare one, and leaves out the current QSO.
            return read_chat("ds.qso_guid IN (SELECT guid FROM qso WHERE callsign IN (@call, @full) OR clean_callsign = @call) AND ds.qso_guid <> @guid",
                cmd =>
                {
                    // Null arguments are bound as "", which keeps the statement valid. A ""
                    // current guid then excludes no real QSO.
                    cmd.Parameters.AddWithValue("@call", callsign ?? "");
                    cmd.Parameters.AddWithValue("@full", fullcallsign ?? "");
                    cmd.Parameters.AddWithValue("@guid", current_qso_guid ?? "");
                }, rows, hidden_subtypes, true);
        }

        /// <summary>
        /// The newest chat rows of any QSO (of this instance unless the cluster is on).
        /// </summary>
        public static List<map_chat_line> map_get_recent_chat(int rows, bool cluster_enabled, HashSet<int> hidden_subtypes)
        {
            // With cluster_enabled the rows are limited to this instance or to rows with no
            // instance. Otherwise the fragment "1 = 1" keeps the WHERE clause valid and takes rows
            // from every QSO.
            return read_chat(cluster_enabled ? "(ds.instance_id = @instance OR ds.instance_id IS NULL)" : "1 = 1",
                cmd => cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number), rows, hidden_subtypes, true);
        }

        /// <summary>
        /// True for a queued chat message (not a protocol tag; a reply to a message counts).
        /// </summary>
        public static bool map_is_chat_message(string raw)
        {
            // Null or empty text is never a chat message.
            if (string.IsNullOrEmpty(raw)) return false;
            // The reply tag is checked first, so a reply counts as chat even though it may
            // otherwise look like a tag.
            if (raw.StartsWith(tag_reply_chat)) return true;
            // Only text that both starts with "<" and ends with ">" (trailing spaces ignored)
            // counts as a protocol tag. "<PING>" is a tag, while "Hello" and "<b>hi" are chat.
            return !(raw.StartsWith("<") && raw.TrimEnd().EndsWith(">"));
        }

        /// <summary>
        /// Takes the chat messages out of the send queue (other queued items stay, in order) and
        /// returns them.
        /// </summary>
        public IEnumerable<string> map_take_chat_messages_from_queue()
        {
            var taken = new List<string>();
            var kept = new List<string>();
            // The whole queue is emptied first. Items are sorted into taken and kept, and each
            // group keeps its original order.
            while (message_queue.TryDequeue(out string item))
            {
                if (map_is_chat_message(item)) taken.Add(item); else kept.Add(item);
            }
            // The kept items go back in the order they came out, so the other queued work runs in
            // the same sequence as before.
            foreach (string item in kept) message_queue.Enqueue(item);
            return taken;
        }

        /// <summary>
        /// Removes the first queued copy of msg; false when it already left the queue.
        /// </summary>
        public bool map_remove_from_queue(string msg)
        {
            var items = new List<string>();
            bool removed = false;
            while (message_queue.TryDequeue(out string item))
            {
                // Only the first exact (ordinal) match is dropped. Later identical copies stay
                // queued, in order.
                if (!removed && item == msg) { removed = true; continue; }
                items.Add(item);
            }
            // Everything except the removed item is enqueued again in its original order.
            foreach (string item in items) message_queue.Enqueue(item);
            return removed;
        }

        /// <summary>
        /// Seconds between two "is typing" signals.
        /// </summary>
        const int is_typing_interval_seconds = 10;

        /// <summary>
        /// Whether the console should send an "is typing" signal now: linked, something typed,
        /// and the last signal long enough ago.
        /// </summary>
        public bool is_typing_due(int text_length)
        {
            // No signal is due while unlinked, with an empty box, or while a ping runs in either
            // direction.
            if (!connected_to_station || text_length == 0 || incoming_ping || outgoing_ping) return false;
            // Compares the time since the last recorded signal with the interval. A signal sent 7
            // seconds ago gives false, one sent 10 seconds ago gives true.
            return (DateTime.UtcNow - last_my_is_typing_status_time).TotalSeconds >= is_typing_interval_seconds;
        }

        /// <summary>
        /// The console's QSO log panel fields by name.
        /// </summary>
        readonly Dictionary<string, string> qso_log_fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A QSO log field's value: callsign, name, qth, locator and band come from the link,
        /// the others are what the panel set; start, end and the reports the panel left empty are
        /// those of the current or just-ended link with the callsign ("yyyy-MM-dd HH:mm:ss" UTC, "+05").
        /// </summary>
        public string map_get_log_field(string field)
        {
            // These five fields are always read from the link's own fields. Nothing set through
            // the dictionary can override them.
            switch ((field ?? "").ToLower())
            {
                case "callsign": return qso_log_callsign;
                case "name": return qso_log_name;
                case "qth": return qso_log_qth;
                case "locator": return qso_log_locator;
                case "band": return qso_log_band;
            }
            // A non-empty value the panel set wins. An empty one falls through to the stored QSO
            // row.
            if (qso_log_fields.TryGetValue(field ?? "", out string value) && value != "") return value;
            string name = (field ?? "").ToLower();
            // Only start, end, rstsent and rstrcvd map to a qso column. Any other unset field ends
            // as "".
            string column = name == "start" ? "starttime" : name == "end" ? "endtime" : name == "rstsent" ? "snr_sent" : name == "rstrcvd" ? "snr_received" : "";
            // The row is looked up by the trimmed, upper-cased callsign. A blank callsign or a
            // missing column gives "" without further work.
            if (column == "" || qso_log_callsign.Trim() == "" || !qso_log_read_row(qso_log_callsign.Trim().ToUpper()).TryGetValue(column, out value)) return "";
            // SNR columns that parse as integers are reformatted with format_sn_string. Times and
            // non-numeric reports come back unchanged.
            return column.StartsWith("snr") && int.TryParse(value, out int sn) ? format_sn_string(sn) : value;
        }

        /// <summary>
        /// Sets a QSO log field from the console's log panel.
        /// </summary>
        public void map_set_log_field(string field, string value)
        {
            // A null value is stored as "". For the dictionary fields that means map_get_log_field
            // will fall back to the stored row.
            value = value ?? "";
            switch ((field ?? "").ToLower())
            {
                // The five link fields are written straight through and never reach the
                // dictionary.
                case "callsign": qso_log_callsign = value; return;
                case "name": qso_log_name = value; return;
                case "qth": qso_log_qth = value; return;
                case "locator": qso_log_locator = value; return;
                case "band": qso_log_band = value; return;
            }
            // Any other name, including an unknown one or a null one (stored under ""), goes into
            // the dictionary and replaces an earlier value of the same name in any case.
            qso_log_fields[field ?? ""] = value;
        }
    }
}
