using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The alert tags file in the run folder (Form24 edits it): one line per tag, comma
        /// separated: tag, description, font colour, background colour, the flags
        /// beacon|cq|broadcast|datastream as 0/1, and the e-mail addresses to notify joined by '|'.
        /// </summary>
        public static string alert_tags_file_name = "";
        /// <summary>
        /// The alert tags by tag: (description, or the tag when it has none; font colour;
        /// background colour; (beacon, CQ, broadcast, datastream) flags; e-mail addresses joined
        /// by '|'). Replaced as a whole when the file changes.
        /// </summary>
        public static Dictionary<string, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string>> dictionary_alerts_tags = new Dictionary<string, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string>>();
        /// <summary>
        /// Unread incoming alerts, for the console's Alerts pill (refresh_alerts_count).
        /// </summary>
        public static int alerts_count;
        /// <summary>
        /// The alert center (Form28) is open / must reload when next activated.
        /// </summary>
        public static bool alerts_form_is_open;
        public static bool alerts_form_need_refresh;

        public static string text_notification_alert = "Alert {{tag}} from {{callsign}}";

        static string alert_tags_loaded_stamp = "";
        static readonly object alert_tags_lock = new object();

        /// <summary>
        /// Reads the alert tags file into dictionary_alerts_tags when it changed since it was last
        /// read (an empty file is made when there is none). Lines are read as Form24 reads them: a
        /// line with fewer than four fields or an empty tag is skipped; flags that are missing or
        /// don't parse stay on; the first line of a tag counts.
        /// </summary>
        public static void alert_tags_reload_if_changed()
        {
            try
            {
                lock (alert_tags_lock)
                {
                    if (alert_tags_file_name == "") return;
                    if (!File.Exists(alert_tags_file_name)) File.WriteAllText(alert_tags_file_name, "");
                    FileInfo file = new FileInfo(alert_tags_file_name);
                    string stamp = file.FullName + "|" + file.LastWriteTimeUtc.Ticks + "|" + file.Length;
                    if (stamp == alert_tags_loaded_stamp) return;
                    var tags = new Dictionary<string, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string>>();
                    foreach (string line in File.ReadAllLines(alert_tags_file_name))
                    {
                        string[] fields = line.Split(',');
                        if (fields.Length < 4 || fields[0].Trim() == "" || tags.ContainsKey(fields[0])) continue;
                        bool[] flags = { true, true, true, true };
                        string[] flag_fields = fields.Length > 4 ? fields[4].Split('|') : new string[0];
                        for (int i = 0; i < 4 && i < flag_fields.Length; i++)
                        {
                            if (!int.TryParse(flag_fields[i].Trim(), out int flag)) break;
                            flags[i] = flag != 0;
                        }
                        string email = fields.Length > 5 ? fields[5].Trim() : "";
                        string name = fields[1] != "" ? fields[1] : fields[0];
                        tags[fields[0]] = Tuple.Create(name, fields[2], fields[3], Tuple.Create(flags[0], flags[1], flags[2], flags[3]), email);
                    }
                    dictionary_alerts_tags = tags;
                    alert_tags_loaded_stamp = stamp;
                    write_log("Alert tags loaded: " + tags.Count);
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the alert tags " + alert_tags_file_name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Checks received text against the alert tags; the link calls it for every frame it
        /// hears. source_id: 1 beacon, 2 CQ, 3 broadcast, 4 datastream (chat). Each tag whose
        /// flag for the source is on and that the text, the sender or the addressee holds (as
        /// the console matches it) writes an incoming alert, adds an alert notification, and,
        /// where the tag names e-mail addresses and the e-mail gateway is on, is mailed through
        /// the gateway. text is plain (not sanitised). Returns the number of alerts written.
        /// </summary>
        public static int check_alerts(int source_id, string from_callsign, string to_callsign, string text, long frequency)
        {
            alert_tags_reload_if_changed();
            int written = 0;
            foreach (KeyValuePair<string, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string>> tag in dictionary_alerts_tags)
            {
                Tuple<bool, bool, bool, bool> flags = tag.Value.Item4;
                bool source_on = (source_id == 1 && flags.Item1) || (source_id == 2 && flags.Item2) || (source_id == 3 && flags.Item3) || (source_id == 4 && flags.Item4);
                if (!source_on) continue;
                bool hit = false;
                foreach (string field in new string[] { text, from_callsign, to_callsign })
                {
                    if (!string.IsNullOrEmpty(field) && field.Contains(tag.Key)) hit = true;
                }
                if (!hit) continue;
                string guid = Guid.NewGuid().ToString();
                try
                {
                    using (SQLiteConnection conn = db_connect())
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO alert (guid, source_id, from_callsign, to_callsign, alert_tag, alert_name, source_text, alert_time, read_status, folder_id, frequency, is_deleted) VALUES (@guid, @source, @from, @to, @tag, @name, @text, @time, 0, 1, @freq, 0)", conn))
                    {
                        cmd.Parameters.AddWithValue("@guid", guid);
                        cmd.Parameters.AddWithValue("@source", source_id);
                        cmd.Parameters.AddWithValue("@from", from_callsign ?? "");
                        cmd.Parameters.AddWithValue("@to", to_callsign ?? "");
                        cmd.Parameters.AddWithValue("@tag", tag.Key);
                        cmd.Parameters.AddWithValue("@name", tag.Value.Item1);
                        cmd.Parameters.AddWithValue("@text", sanitize_text(text));
                        cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                        cmd.Parameters.AddWithValue("@freq", frequency);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    write_log("ERROR storing alert " + tag.Key + " from " + from_callsign + ": " + ex.Message);
                    continue;
                }
                written++;
                write_log("Alert " + tag.Key + " from " + from_callsign);
                add_notification(1, from_callsign, text_notification_alert.Replace("{{tag}}", tag.Key).Replace("{{callsign}}", from_callsign), text, guid);
                if (tag.Value.Item5 != "" && feature_email_gateway && email_gateway_enabled)
                {
                    foreach (string address in tag.Value.Item5.Split('|'))
                    {
                        if (address.Trim() != "") email_gateway_send_alert(address.Trim(), tag.Key, tag.Value.Item1, from_callsign, text, frequency);
                    }
                }
            }
            if (written > 0)
            {
                alerts_form_need_refresh = true;
                refresh_alerts_count();
            }
            return written;
        }

        /// <summary>
        /// Recounts the unread incoming alerts into alerts_count.
        /// </summary>
        public static void refresh_alerts_count()
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM alert WHERE folder_id = 1 AND read_status = 0 AND is_deleted = 0", conn))
                {
                    alerts_count = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR counting alerts: " + ex.Message);
            }
        }

        /// <summary>
        /// Moves an alert to the archived folder (2).
        /// </summary>
        public static void archive_alert(string guid)
        {
            run_alert_update("UPDATE alert SET folder_id = 2 WHERE guid = @guid", guid, null);
        }

        /// <summary>
        /// Deletes an alert: marked deleted, or removed from the database when purge is set.
        /// </summary>
        public static void delete_alert(string guid, bool purge = false)
        {
            run_alert_update(purge ? "DELETE FROM alert WHERE guid = @guid" : "UPDATE alert SET is_deleted = 1 WHERE guid = @guid", guid, null);
        }

        /// <summary>
        /// Deletes every archived alert.
        /// </summary>
        public static void delete_all_archived_alerts()
        {
            run_alert_update("UPDATE alert SET is_deleted = 1 WHERE folder_id = 2", "", null);
        }

        /// <summary>
        /// Marks an alert read or new.
        /// </summary>
        public static void set_alert_read_status(string guid, bool read)
        {
            run_alert_update("UPDATE alert SET read_status = @value WHERE guid = @guid", guid, read);
        }

        static void run_alert_update(string sql, string guid, object value)
        {
            run_guid_update(sql, guid, value, "alert");
            refresh_alerts_count();
        }
    }
}
