/*
 * Records one radio link session in a SQLite database. qso_insert creates the qso row keyed by
 * current_qso_guid when a link starts. qso_snr_insert and datastream_write then add SNR readings
 * and chat rows tagged with that same guid, and qso_close stamps the end time and final SNRs onto
 * the row. Each method opens its own connection through db_connect and catches its exceptions,
 * sending them to write_log instead of throwing. datastream_write and datastream_set_reaction
 * atomically increment map_chat_version, a change counter shared with other code.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Writes a QSO row for the link that just came up (its end time and SNRs are filled in
        /// when it ends), and fills the QSO log's name, QTH and locator from the contact.
        /// </summary>
        static void qso_insert()
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                {
                    // The three log fields are cleared before the lookup, so a previous contact's
                    // name, QTH or locator never carries over when the lookup is turned off or
                    // finds no match.
                    qso_log_name = "";
                    qso_log_qth = "";
                    qso_log_locator = "";
                    if (load_chat_history_upon_connection)
                    {
                        // The contact may be stored under the bare or the full callsign, so both
                        // are tried and soft-deleted contacts are skipped. With no ORDER BY, LIMIT
                        // 1 returns whichever matching row SQLite yields first.
                        using (SQLiteCommand cmd = new SQLiteCommand("SELECT name, qth, locator FROM contact WHERE callsign IN (@call, @full) AND is_deleted = 0 LIMIT 1", conn))
                        {
                            cmd.Parameters.AddWithValue("@call", connected_to_callsign);
                            cmd.Parameters.AddWithValue("@full", connected_to_fullcallsign);
                            using (SQLiteDataReader r = cmd.ExecuteReader())
                            {
                                if (r.Read())
                                {
                                    // Convert.ToString turns a NULL column (DBNull) into an empty
                                    // string, so the fields stay non-null.
                                    qso_log_name = Convert.ToString(r["name"]);
                                    qso_log_qth = Convert.ToString(r["qth"]);
                                    qso_log_locator = Convert.ToString(r["locator"]);
                                }
                            }
                        }
                    }
                    // endtime is given the start time for now, so the row is complete from the
                    // start. qso_close overwrites endtime later by matching on the same guid. mode
                    // is fixed to 'DYNAMIC' and is_deleted to 0.
                    string sql = "INSERT INTO qso (guid, vara_modem_type, mode, submode, starttime, endtime, frequency, band, bandwidth, callsign, my_callsign, name, qth, locator, my_power, my_rig, my_antenna, varac_version, is_ping, is_deleted, slot, vara_version, clean_callsign, me_away_during_qso, instance_id) " +
                        "VALUES (@guid, @modem, 'DYNAMIC', @submode, @start, @start, @freq, @band, @bw, @call, @me, @name, @qth, @loc, @power, @rig, @ant, @version, @ping, 0, @slot, @vara_version, @clean, @away, @instance)";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@guid", current_qso_guid);
                        // When main_modem_type is "PACTOR", the modem is stored as "PACTOR" and
                        // the submode as "PAC". Otherwise vara_modem_type "VaraFM" gives "VARA FM
                        // 1200", "VaraSAT" gives "VARA SATELLITE", and any other value gives "VARA
                        // HF".
                        cmd.Parameters.AddWithValue("@modem", main_modem_type == "PACTOR" ? "PACTOR" : vara_modem_type);
                        cmd.Parameters.AddWithValue("@submode", main_modem_type == "PACTOR" ? "PAC" : vara_modem_type == "VaraFM" ? "VARA FM 1200" : vara_modem_type == "VaraSAT" ? "VARA SATELLITE" : "VARA HF");
                        cmd.Parameters.AddWithValue("@start", qso_starttime);
                        cmd.Parameters.AddWithValue("@freq", current_freq);
                        cmd.Parameters.AddWithValue("@band", convert_freq_to_band(current_freq, 1));
                        cmd.Parameters.AddWithValue("@bw", current_vara_bw);
                        // callsign gets the full callsign, while clean_callsign below gets the
                        // bare one.
                        cmd.Parameters.AddWithValue("@call", connected_to_fullcallsign);
                        cmd.Parameters.AddWithValue("@me", myfullcallsign);
                        cmd.Parameters.AddWithValue("@name", qso_log_name);
                        cmd.Parameters.AddWithValue("@qth", qso_log_qth);
                        cmd.Parameters.AddWithValue("@loc", qso_log_locator);
                        // mypower "100" is stored as the integer 100. Text that does not parse,
                        // such as "100W" or "", is stored as NULL.
                        cmd.Parameters.AddWithValue("@power", int.TryParse(mypower, out int p) ? (object)p : DBNull.Value);
                        cmd.Parameters.AddWithValue("@rig", myrig);
                        cmd.Parameters.AddWithValue("@ant", myantenna);
                        cmd.Parameters.AddWithValue("@version", System.Windows.Forms.Application.ProductVersion);
                        // The row is flagged as a ping if either an incoming or an outgoing ping
                        // is set.
                        cmd.Parameters.AddWithValue("@ping", incoming_ping || outgoing_ping);
                        // A null slot is stored as an empty string.
                        cmd.Parameters.AddWithValue("@slot", selected_slot ?? "");
                        cmd.Parameters.AddWithValue("@vara_version", vara_version);
                        cmd.Parameters.AddWithValue("@clean", connected_to_callsign);
                        cmd.Parameters.AddWithValue("@away", me_away);
                        cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, so the qso row may not exist. Later updates keyed on
                // current_qso_guid then match nothing, and rows tagged with that guid have no
                // parent row.
                write_log("ERROR writing the QSO: " + ex.Message);
            }
        }

        /// <summary>
        /// Closes the current QSO row: its end time and the last SNR reports each way.
        /// </summary>
        static void qso_close()
        {
            // An empty guid means no QSO is open, so nothing is updated.
            if (current_qso_guid == "") return;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE qso SET endtime = @end, snr_sent = @sent, snr_received = @received WHERE guid = @guid", conn))
                {
                    cmd.Parameters.AddWithValue("@end", DateTime.UtcNow);
                    // sent pairs with his_sn_* and received with my_sn_*. If the matching *_first
                    // value still equals 9999, or link_core is null, the column is set to NULL.
                    // Otherwise it gets link_core's last reading.
                    cmd.Parameters.AddWithValue("@sent", his_sn_first == 9999 || link_core == null ? (object)DBNull.Value : link_core.his_sn_last);
                    cmd.Parameters.AddWithValue("@received", my_sn_first == 9999 || link_core == null ? (object)DBNull.Value : link_core.my_sn_last);
                    cmd.Parameters.AddWithValue("@guid", current_qso_guid);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR closing the QSO: " + ex.Message);
            }
        }

        /// <summary>
        /// Stores one SNR reading of the current QSO: direction snr_direction_his is how this
        /// station hears the other one, snr_direction_my how the other one hears this station.
        /// </summary>
        static void qso_snr_insert(string direction, int snr)
        {
            // Without an open QSO guid, the reading is dropped.
            if (current_qso_guid == "") return;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO qso_snr_report (guid, qso_guid, snr_direction, snr, creation_time) VALUES (@guid, @qso, @dir, @snr, @time)", conn))
                {
                    // Each reading gets its own new guid, so repeated calls add separate rows
                    // rather than replacing one.
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@qso", current_qso_guid);
                    cmd.Parameters.AddWithValue("@dir", direction);
                    cmd.Parameters.AddWithValue("@snr", snr);
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR writing an SNR report: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a chat row of the current QSO (datastream: type 1 received, 2 sent, 3 info,
        /// 4 separator; subtype 0 none, datastream_subtype_hamplay for HamPlay packets), also into
        /// the data stream log file, and tells the console.
        /// </summary>
        static void datastream_write(int type, string callsign, string entry, string file_path, int chat_id, int reply_on_chat_id, int subtype = 0)
        {
            try
            {
                // current_qso_guid is not checked here, so the row is written with whatever value
                // it holds at the time.
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO datastream (guid, datastream_entry_type_id, qso_guid, callsign, entry, file_path, chat_id, reply_on_chat_id, creation_time, is_deleted, instance_id, reaction_id, datastream_entry_subtype_id) " +
                    "VALUES (@guid, @type, @qso, @call, @entry, @file, @chat, @reply, @time, 0, @instance, 0, @subtype)", conn))
                {
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@qso", current_qso_guid);
                    cmd.Parameters.AddWithValue("@call", callsign);
                    cmd.Parameters.AddWithValue("@entry", entry);
                    cmd.Parameters.AddWithValue("@file", file_path);
                    cmd.Parameters.AddWithValue("@chat", chat_id);
                    cmd.Parameters.AddWithValue("@reply", reply_on_chat_id);
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number);
                    // A subtype of 0 is stored as NULL. reaction_id starts at 0, which
                    // datastream_set_reaction can change later.
                    cmd.Parameters.AddWithValue("@subtype", subtype == 0 ? (object)DBNull.Value : subtype);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR writing the chat: " + ex.Message);
            }
            // The file write is in its own try block, so it still runs when the database insert
            // failed. Its errors are ignored without logging.
            try
            {
                // An empty path turns file logging off.
                if (log_file_data_stream_log != "")
                {
                    // Info rows (type 3) are shown as "***" instead of a callsign.
                    string who = type == 3 ? "***" : callsign;
                    // Each file line is the UTC time as yyyy-MM-dd HH:mm:ss, a space, the sender,
                    // a colon, a space and the entry text.
                    File.AppendAllText(log_file_data_stream_log, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + who + ": " + entry + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
            // The counter is bumped even if both writes failed.
            Interlocked.Increment(ref map_chat_version);
        }

        /// <summary>
        /// Sets the heart on a chat row of a QSO (reaction 1 = heart, 0 = none).
        /// </summary>
        static void datastream_set_reaction(string qso_guid, int chat_id, int reaction)
        {
            // A null or empty guid returns early, before the counter increment at the end.
            if (string.IsNullOrEmpty(qso_guid)) return;
            try
            {
                // Only received (1) and sent (2) rows are touched, so info or separator rows with
                // the same chat_id are left alone. Every matching row in that QSO is updated, and
                // reaction_time is set to the current UTC time.
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE datastream SET reaction_id = @reaction, reaction_time = @time WHERE qso_guid = @qso AND chat_id = @chat AND datastream_entry_type_id IN (1, 2)", conn))
                {
                    cmd.Parameters.AddWithValue("@reaction", reaction);
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.Parameters.AddWithValue("@qso", qso_guid);
                    cmd.Parameters.AddWithValue("@chat", chat_id);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR setting a reaction: " + ex.Message);
            }
            // The increment runs whether or not the update succeeded or matched any rows.
            Interlocked.Increment(ref map_chat_version);
        }
    }
}
