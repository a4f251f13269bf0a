/*
 * Saves and reads contacts, QSOs and heard CQ and beacon frames in the SQLite database. Each
 * method opens its own connection through db_connect and binds values as parameters. Each method
 * trims and upper-cases the callsign before it is matched. On an exception, each method logs the
 * error and returns a neutral result instead of throwing: nothing, an empty tuple, null, false
 * flags or the rows read so far. Column values pass through read_text, read_time and read_snr,
 * which turn database values into strings, times and optional numbers.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Saves a contact: inserts it, or updates the stored one with the same callsign. A
        /// pactor_level of -1 keeps the stored preferred Pactor level.
        /// </summary>
        public static void write_contact_to_db(string callsign, string name, string qth, string locator, string comments, string rig, bool favorite, string email, int pactor_level)
        {
            // Trimming and upper-casing here let " k1abc" match a stored "K1ABC". An empty
            // callsign returns before the database is touched.
            callsign = (callsign ?? "").Trim().ToUpper();
            if (callsign == "") return;
            try
            {
                using (SQLiteConnection conn = db_connect())
                {
                    int updated;
                    // The UPDATE has no is_deleted filter and sets is_deleted to 0, so saving a
                    // deleted contact's callsign brings its row back instead of inserting a second
                    // one. The Pactor level is in the SET list only when pactor_level is 0 or
                    // more, so -1 keeps the stored level.
                    string sql = "UPDATE contact SET name = @name, qth = @qth, locator = @locator, comments = @comments, rig = @rig, favorite = @favorite, email = @email, is_deleted = 0" +
                                 (pactor_level >= 0 ? ", pactor_preferred_pactor_level = @level" : "") + " WHERE callsign = @call";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        // The UPDATE and the INSERT bind their shared fields through one helper,
                        // so both store the same normalised values.
                        add_contact_parameters(cmd, callsign, name, qth, locator, comments, rig, favorite, email, pactor_level);
                        updated = cmd.ExecuteNonQuery();
                    }
                    // A matched row means the contact already exists. The insert below runs only
                    // when no row was updated.
                    if (updated > 0) return;
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO contact (guid, callsign, name, qth, locator, comments, rig, time_added, favorite, is_deleted, email, pactor_preferred_pactor_level) " +
                                                                 "VALUES (@guid, @call, @name, @qth, @locator, @comments, @rig, @time, @favorite, 0, @email, @level)", conn))
                    {
                        // On insert, a pactor_level of -1 is stored as 0 because the helper clamps
                        // it.
                        add_contact_parameters(cmd, callsign, name, qth, locator, comments, rig, favorite, email, pactor_level);
                        cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                        cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to save the contact " + callsign + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Turns null texts into "", upper-cases the locator and clamps the level with Math.Max, so
        /// -1 becomes 0 and 3 stays 3. The callsign is bound as given, because callers normalise it
        /// first.
        /// </summary>
        static void add_contact_parameters(SQLiteCommand cmd, string callsign, string name, string qth, string locator, string comments, string rig, bool favorite, string email, int pactor_level)
        {
            cmd.Parameters.AddWithValue("@call", callsign);
            cmd.Parameters.AddWithValue("@name", name ?? "");
            cmd.Parameters.AddWithValue("@qth", qth ?? "");
            cmd.Parameters.AddWithValue("@locator", (locator ?? "").ToUpper());
            cmd.Parameters.AddWithValue("@comments", comments ?? "");
            cmd.Parameters.AddWithValue("@rig", rig ?? "");
            cmd.Parameters.AddWithValue("@favorite", favorite);
            cmd.Parameters.AddWithValue("@email", email ?? "");
            cmd.Parameters.AddWithValue("@level", Math.Max(0, pactor_level));
        }

        /// <summary>
        /// The stored contact of a callsign: (id, (name, qth, locator), comments, rig, email,
        /// favorite, (preferred long path, preferred Pactor level)); id 0 and empty texts when
        /// the callsign has no contact.
        /// </summary>
        public static Tuple<int, Tuple<string, string, string>, string, string, string, bool, Tuple<bool, int>> get_contact_details(string callsign)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT id, name, qth, locator, comments, rig, email, favorite, pactor_preferred_long_path, pactor_preferred_pactor_level FROM contact WHERE callsign = @call AND is_deleted = 0", conn))
                {
                    // Uses the same normalisation as write_contact_to_db, so a lookup matches the
                    // stored form.
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").Trim().ToUpper());
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            return Tuple.Create(Convert.ToInt32(r["id"]),
                                Tuple.Create(read_text(r["name"]), read_text(r["qth"]), read_text(r["locator"])),
                                read_text(r["comments"]), read_text(r["rig"]), read_text(r["email"]),
                                Convert.ToBoolean(r["favorite"]),
                                Tuple.Create(Convert.ToBoolean(r["pactor_preferred_long_path"]), Convert.ToInt32(r["pactor_preferred_pactor_level"])));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to read the contact " + callsign + ": " + ex.Message);
            }
            // This fallback is reached both when no contact exists and after a logged error.
            // Callers can tell "no contact" only by the id of 0.
            return Tuple.Create(0, Tuple.Create("", "", ""), "", "", "", false, Tuple.Create(false, 0));
        }

        /// <summary>
        /// One QSO by guid: ((callsign, locator), (band, frequency), (start, end),
        /// (SNR sent, SNR received), is a ping); null when the QSO isn't stored.
        /// </summary>
        public static Tuple<Tuple<string, string>, Tuple<string, long>, Tuple<DateTime, DateTime>, Tuple<int?, int?>, bool> get_qso_details(string qso_guid)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT callsign, locator, band, frequency, starttime, endtime, snr_sent, snr_received, is_ping FROM qso WHERE guid = @guid", conn))
                {
                    // A null guid is bound as "".
                    cmd.Parameters.AddWithValue("@guid", qso_guid ?? "");
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            // A missing frequency becomes 0. SNRs stay null, so "not reported" is
                            // kept apart from 0 dB.
                            return Tuple.Create(Tuple.Create(read_text(r["callsign"]), read_text(r["locator"])),
                                Tuple.Create(read_text(r["band"]), r["frequency"] == DBNull.Value ? 0L : Convert.ToInt64(r["frequency"])),
                                Tuple.Create(read_time(r["starttime"]), read_time(r["endtime"])),
                                Tuple.Create(read_snr(r["snr_sent"]), read_snr(r["snr_received"])),
                                Convert.ToBoolean(r["is_ping"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to read the QSO " + qso_guid + ": " + ex.Message);
            }
            // Returns null both when the guid isn't stored and after a logged error.
            return null;
        }

        // An SNR column: null when empty or not a number.
        static int? read_snr(object value)
        {
            // For example, "-12" gives -12 and "+5" gives 5, while "5.5" gives null.
            return int.TryParse(read_text(value), out int snr) ? snr : (int?)null;
        }

        /// <summary>
        /// Whether there was an earlier QSO with the callsign (other than the current one), and on
        /// the band given ("" for any band): (found, found on the band, time of the last one,
        /// band of the last one).
        /// </summary>
        public static Tuple<bool, bool, string, string> check_previos_qso_with_callsign(string callsign, string band)
        {
            bool found = false, found_on_band = false;
            string last_time = "", last_band = "";
            try
            {
                // Matches the callsign against both callsign and clean_callsign. Leaves out the
                // current QSO and deleted rows, and orders the rest newest first.
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT starttime, band FROM qso WHERE (callsign = @call OR clean_callsign = @call) AND guid <> @current AND is_deleted = 0 ORDER BY starttime DESC", conn))
                {
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").Trim().ToUpper());
                    // A null current_qso_guid binds "", so no QSO is left out.
                    cmd.Parameters.AddWithValue("@current", current_qso_guid ?? "");
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // The first row is the newest, so it supplies the last time and band
                            // whatever band it is on.
                            if (!found)
                            {
                                found = true;
                                last_time = read_time(r["starttime"]).ToString(datetime_format);
                                last_band = read_text(r["band"]);
                            }
                            // When band is "", the first row already counts as on the band, and
                            // found_on_band ends equal to found. Otherwise the loop goes on until
                            // a band matches, ignoring case. For example, with rows 20m (newest)
                            // then 40m and band "40m", last_band is "20m" and found_on_band turns
                            // true at the second row.
                            if (band == "" || string.Equals(read_text(r["band"]), band, StringComparison.OrdinalIgnoreCase))
                            {
                                found_on_band = true;
                                // Stops at the first match, because nothing later can change the
                                // result.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to look up earlier QSOs with " + callsign + ": " + ex.Message);
            }
            // After an error, the values set before the failure are kept. Without a first row,
            // they stay false and "".
            return Tuple.Create(found, found_on_band, last_time, last_band);
        }

        /// <summary>
        /// The CQ and beacon frames of a callsign heard in the last hours (of this cluster
        /// instance when the cluster is on), oldest first: (time, frame type 1 CQ / 2 beacon,
        /// (frequency, frequency known), data, callsign, SNR, (slot, locator, EmComm,
        /// e-mail gateway, AI gateway, bandwidth, BBS)).
        /// </summary>
        public static List<Tuple<DateTime, int, Tuple<long, bool>, string, string, int, Tuple<string, string, bool, bool, bool, string, bool>>> read_last_heard_from_db(int hours, string callsign, int instance)
        {
            var rows = new List<Tuple<DateTime, int, Tuple<long, bool>, string, string, int, Tuple<string, string, bool, bool, bool, string, bool>>>();
            try
            {
                // The instance filter is added only when the cluster is enabled. Rows without an
                // instance_id still count for every instance. @instance is bound either way, and
                // without the filter the query does not use it.
                string sql = "SELECT cqframe_time, cqframe_type_id, frequency, data, from_callsign, snr, slot, locator, is_emcomm, is_email_gateway, is_ai_gateway, bandwidth, is_bbs " +
                             "FROM cqframe WHERE from_callsign = @call AND cqframe_time >= @since" +
                             (varac_cluster_enabled ? " AND (instance_id = @instance OR instance_id IS NULL)" : "") +
                             " ORDER BY cqframe_time";
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").Trim().ToUpper());
                    // The cutoff is counted back from the current UTC time. For example, hours 3
                    // at 12:00 UTC keeps frames stamped 09:00 or later.
                    cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddHours(-hours));
                    cmd.Parameters.AddWithValue("@instance", instance);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // Kept as its own flag, so a stored frequency of 0 differs from a
                            // frame with no frequency.
                            bool has_frequency = r["frequency"] != DBNull.Value;
                            // A missing frame type defaults to 1 (CQ) and a missing or non-numeric
                            // SNR to 0. The data text is passed through desanitize_text before it
                            // is returned.
                            rows.Add(Tuple.Create(read_time(r["cqframe_time"]),
                                r["cqframe_type_id"] == DBNull.Value ? 1 : Convert.ToInt32(r["cqframe_type_id"]),
                                Tuple.Create(has_frequency ? Convert.ToInt64(r["frequency"]) : 0L, has_frequency),
                                desanitize_text(read_text(r["data"])),
                                read_text(r["from_callsign"]),
                                read_snr(r["snr"]) ?? 0,
                                new Tuple<string, string, bool, bool, bool, string, bool>(read_text(r["slot"]), read_text(r["locator"]),
                                    Convert.ToBoolean(r["is_emcomm"]), Convert.ToBoolean(r["is_email_gateway"]), Convert.ToBoolean(r["is_ai_gateway"]),
                                    read_text(r["bandwidth"]), Convert.ToBoolean(r["is_bbs"]))));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to read the last heard frames of " + callsign + ": " + ex.Message);
            }
            // Rows read before an error are still returned, so a failure can leave the list partly
            // filled.
            return rows;
        }

        /// <summary>
        /// The thread of the last callsign history window opened.
        /// </summary>
        public static System.Threading.Thread callsign_history_form_thread;
    }
}
