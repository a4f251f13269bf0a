/*
 * Keeps the QSO log fields of the current link and turns them into a logged contact. map_log_link
 * first takes any pending "Set as" values. It merges the panel fields with the QSO's stored
 * database row and updates that row, or inserts a new one. It then builds a single ADIF record,
 * appends it to the ADIF file and sends the same text to a primary and a secondary logger program.
 * The static qso_log_* fields are shared state: qso_log_clear empties them, and the performed flag
 * stops log_link_if_auto from logging a link twice. make_qso_log_list reads the same qso table to
 * show all non-deleted contacts in a grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The QSO log of the current (or just ended) link: the callsign, name, QTH, locator and
        /// band the console's log panel shows; the callsign of the link before; whether this
        /// link is already in the log (the ADIF file and the logger programs).
        /// </summary>
        public static string qso_log_callsign = "";
        public static string qso_log_name = "";
        public static string qso_log_qth = "";
        public static string qso_log_locator = "";
        public static string qso_log_band = "";
        /// <summary>
        /// Set by qso_log_clear from the callsign it clears, and by map_log_link after a successful
        /// log.
        /// </summary>
        public static string qso_log_previous_callsign = "";
        /// <summary>
        /// Set to true at the end of map_log_link, once the database write has succeeded;
        /// log_link_if_auto checks it before logging again.
        /// </summary>
        public static bool qso_log_performed_to_adif_and_loggers;
        /// <summary>
        /// Log each link by itself when it ends (the console's auto-log switch).
        /// </summary>
        public bool qso_log_auto;

        /// <summary>
        /// Takes what a "QSO log: Set as ..." menu item (RichTextBoxExtensionsLog) set into the
        /// QSO log's name, QTH and locator.
        /// </summary>
        public static void qso_log_take_set_fields()
        {
            // Each pending value is copied once and its flag is cleared, so a later call does not
            // copy the same value again over the fields.
            if (set_log_name_state)
            {
                qso_log_name = set_log_name;
                set_log_name_state = false;
            }
            if (set_log_qth_state)
            {
                qso_log_qth = set_log_qth;
                set_log_qth_state = false;
            }
            if (set_log_loc_state)
            {
                // Locators are kept in upper case, as map_log_link does with the panel's Locator
                // field.
                qso_log_locator = set_log_loc.ToUpper();
                set_log_loc_state = false;
            }
        }

        /// <summary>
        /// Empties the QSO log fields (the console's log panel "Clear").
        /// </summary>
        public void qso_log_clear()
        {
            // The previous callsign is only overwritten when there was a callsign, so clearing
            // twice in a row keeps the last real one.
            if (qso_log_callsign != "") qso_log_previous_callsign = qso_log_callsign;
            qso_log_callsign = "";
            qso_log_name = "";
            qso_log_qth = "";
            qso_log_locator = "";
            qso_log_band = "";
            qso_log_fields.Clear();
        }

        /// <summary>
        /// Logs the link by itself when auto-log is on and it isn't logged yet (called when a
        /// link ends).
        /// </summary>
        public void log_link_if_auto()
        {
            // map_log_link still checks that the callsign is valid; this guard only skips links
            // that are already logged or have no callsign.
            if (qso_log_auto && !qso_log_performed_to_adif_and_loggers && qso_log_callsign != "") map_log_link();
        }

        /// <summary>
        /// Logs the link with the QSO log fields: they are written to the QSO's row (the current
        /// QSO, or the just-ended one, with the callsign; a new row otherwise), an ADIF record
        /// is added to the ADIF log file, and the record is sent to the logger programs the
        /// settings name. False when the callsign is missing or not valid.
        /// </summary>
        public bool map_log_link()
        {
            // Pending menu values must land in the fields before they are read, or the record
            // would miss them.
            qso_log_take_set_fields();
            // A null callsign counts as empty; for example " dl1aaa " becomes "DL1AAA".
            string callsign = (qso_log_callsign ?? "").Trim().ToUpper();
            // The callsign check is skipped entirely when non-ham callsigns are allowed.
            if (callsign == "" || !(allow_non_ham_radio_callsigns || validate_callsign(callsign)))
            {
                write_log("QSO log: not logged, the callsign is missing or not valid: \"" + callsign + "\"");
                return false;
            }
            // The row is empty when no current or just-ended QSO matches the callsign or the read
            // fails; no guid then leads to an INSERT below.
            Dictionary<string, string> q = qso_log_read_row(callsign);
            // A panel field wins over the stored column. For example, an empty Name field with a
            // stored name "Hans" gives "Hans"; if both are empty the result is "".
            Func<string, string, string> pick = (field, column) =>
            {
                string value = map_get_log_field(field).Trim();
                return value != "" ? value : (q.TryGetValue(column, out string stored) ? stored : "");
            };
            // A missing or unreadable start means now in UTC, and a missing end means the start,
            // so such a QSO has zero length.
            DateTime start = parse_log_time(pick("Start", "starttime"), DateTime.UtcNow);
            DateTime end = parse_log_time(pick("End", "endtime"), start);
            // The frequency comes only from the stored row; if it is missing or not numeric, it is
            // 0 and no FREQ is written.
            long frequency = long.TryParse(q.TryGetValue("frequency", out string f) ? f : "", out long hz) ? hz : 0;
            string band = pick("Band", "band");
            // A band is derived from the frequency only when neither the panel nor the row has
            // one.
            if (band == "" && frequency > 0) band = convert_freq_to_band(frequency, 1);
            string name = pick("Name", "name");
            string qth = pick("QTH", "qth");
            string locator = pick("Locator", "locator").ToUpper();
            string power = pick("Power", "my_power");
            if (power == "") power = mypower;
            string rst_sent = pick("RstSent", "snr_sent");
            string rst_rcvd = pick("RstRcvd", "snr_received");
            IniFile ini = new IniFile(varac_ini_file);
            // The stored comment wins when it is not blank; otherwise the default comment from the
            // settings is used.
            string comment = q.TryGetValue("comments", out string c) && c != "" ? c : ini.Read("DefaultLogComment", "QSO_LOGGING");
            try
            {
                using (SQLiteConnection conn = db_connect())
                {
                    // A row read with a guid is updated in place, and the UPDATE leaves its
                    // callsign, mode and flags as they are. A new row is inserted as not a ping
                    // and not deleted, with clean_callsign equal to the callsign.
                    string sql = q.ContainsKey("guid")
                        ? "UPDATE qso SET band = @band, name = @name, qth = @qth, locator = @locator, my_power = @power, snr_sent = @sent, snr_received = @rcvd, starttime = @start, endtime = @end, comments = @comments WHERE guid = @guid"
                        : "INSERT INTO qso (guid, vara_modem_type, mode, starttime, endtime, band, callsign, my_callsign, snr_sent, snr_received, name, qth, locator, my_power, comments, is_ping, is_deleted, clean_callsign, instance_id) " +
                          "VALUES (@guid, @modem, @mode, @start, @end, @band, @call, @mycall, @sent, @rcvd, @name, @qth, @locator, @power, @comments, 0, 0, @call, @instance)";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        // The stored guid is used for an update, and a fresh GUID for an insert.
                        cmd.Parameters.AddWithValue("@guid", q.TryGetValue("guid", out string guid) ? guid : Guid.NewGuid().ToString());
                        cmd.Parameters.AddWithValue("@modem", main_modem_type);
                        cmd.Parameters.AddWithValue("@mode", main_modem_type);
                        cmd.Parameters.AddWithValue("@call", callsign);
                        cmd.Parameters.AddWithValue("@mycall", mycallsign);
                        cmd.Parameters.AddWithValue("@instance", varac_cluster_instance_number);
                        cmd.Parameters.AddWithValue("@band", band);
                        cmd.Parameters.AddWithValue("@name", name);
                        cmd.Parameters.AddWithValue("@qth", qth);
                        cmd.Parameters.AddWithValue("@locator", locator);
                        cmd.Parameters.AddWithValue("@power", power);
                        // An RST that is not an integer is stored as NULL: "-12" is stored as -12,
                        // while "59a" becomes NULL. The ADIF record below still carries the raw
                        // text.
                        cmd.Parameters.AddWithValue("@sent", int.TryParse(rst_sent, out int s) ? (object)s : DBNull.Value);
                        cmd.Parameters.AddWithValue("@rcvd", int.TryParse(rst_rcvd, out int r) ? (object)r : DBNull.Value);
                        cmd.Parameters.AddWithValue("@start", start);
                        cmd.Parameters.AddWithValue("@end", end);
                        cmd.Parameters.AddWithValue("@comments", comment);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // When the database write fails, nothing goes to the ADIF file or the loggers and
                // the performed flag stays unset, so the link counts as not logged.
                write_log("Error: unable to write the QSO with " + callsign + " to the log: " + ex.Message);
                return false;
            }

            // For PACTOR, the mode is PAC and the submode is the row's stored submode instead of
            // the settings value.
            string submode = ini.Read("AdifSubMode", "QSO_LOGGING");
            string mode = "DYNAMIC";
            if (main_modem_type == "PACTOR")
            {
                mode = "PAC";
                submode = q.TryGetValue("submode", out string sm) ? sm : "";
            }
            // The fields are kept in order, and adif_record drops the empty ones. FREQ is in MHz
            // with six decimals, so 14105000 Hz gives "14.105000". STATION_CALLSIGN uses the full
            // callsign when one is set.
            var adif = new List<Tuple<string, string>>
            {
                Tuple.Create("CALL", callsign),
                Tuple.Create("QSO_DATE", start.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                Tuple.Create("TIME_ON", start.ToString("HHmmss", CultureInfo.InvariantCulture)),
                Tuple.Create("QSO_DATE_OFF", end.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
                Tuple.Create("TIME_OFF", end.ToString("HHmmss", CultureInfo.InvariantCulture)),
                Tuple.Create("BAND", band),
                Tuple.Create("FREQ", frequency > 0 ? (frequency / 1000000.0).ToString("0.000000", CultureInfo.InvariantCulture) : ""),
                Tuple.Create("MODE", mode),
                Tuple.Create("SUBMODE", submode),
                Tuple.Create("RST_SENT", rst_sent),
                Tuple.Create("RST_RCVD", rst_rcvd),
                Tuple.Create("NAME", name),
                Tuple.Create("QTH", qth),
                Tuple.Create("GRIDSQUARE", locator),
                Tuple.Create("TX_PWR", power),
                Tuple.Create("STATION_CALLSIGN", myfullcallsign != "" ? myfullcallsign : mycallsign),
                Tuple.Create("MY_GRIDSQUARE", mylocator),
                Tuple.Create("COMMENT", comment),
            };
            // One record text serves the file and both loggers.
            string record = adif_record(adif);
            write_adif_record(ini, record);
            // Primary and then secondary logger; each is skipped by send_to_logger when its app is
            // empty or "NONE".
            send_to_logger(ini.Read("LoggerApp", "QSO_LOGGING"), ini.Read("LoggerAppIP", "QSO_LOGGING"), ini.Read("LoggerAppPort", "QSO_LOGGING"), record);
            send_to_logger(ini.Read("LoggerAppSecondary", "QSO_LOGGING"), ini.Read("LoggerAppIPSecondary", "QSO_LOGGING"), ini.Read("LoggerAppPortSecondary", "QSO_LOGGING"), record);
            // Failures to write the ADIF file or to reach a logger are only logged and returned
            // from, so they do not stop the link counting as logged here.
            qso_log_performed_to_adif_and_loggers = true;
            qso_log_previous_callsign = callsign;
            write_log("QSO log: the link with " + callsign + " is logged");
            return true;
        }

        // The QSO row the log fields go to, by column name: the current QSO, else the just-ended
        // one, when it is with the callsign; empty when there is none.
        static Dictionary<string, string> qso_log_read_row(string callsign)
        {
            var row = new Dictionary<string, string>();
            const string columns = "SELECT guid, starttime, endtime, frequency, band, submode, snr_sent, snr_received, name, qth, locator, my_power, comments FROM qso ";
            try
            {
                // The query matches the current or the just-ended QSO, with the callsign in either
                // callsign column. "guid = @guid" is 1 for the current QSO, so sorting it
                // descending with LIMIT 1 picks the current QSO over the ended one.
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(columns + "WHERE guid IN (@guid, @ended) AND (callsign = @call OR clean_callsign = @call) " +
                                                             "ORDER BY guid = @guid DESC LIMIT 1", conn))
                {
                    // A null current guid is replaced so the parameter always has a text value.
                    cmd.Parameters.AddWithValue("@guid", current_qso_guid ?? "");
                    cmd.Parameters.AddWithValue("@ended", ended_qso_guid);
                    cmd.Parameters.AddWithValue("@call", callsign);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            for (int i = 0; i < r.FieldCount; i++)
                            {
                                string name = r.GetName(i);
                                // Times are written back as "yyyy-MM-dd HH:mm:ss", the exact
                                // format parse_log_time tries first; a NULL time becomes "".
                                row[name] = name == "starttime" || name == "endtime"
                                    ? (r[i] == DBNull.Value ? "" : read_time(r[i]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture))
                                    : read_text(r[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the row is returned as far as it was filled, often empty, so
                // map_log_link falls back to inserting.
                write_log("Error: unable to read the QSO with " + callsign + " for the log: " + ex.Message);
            }
            return row;
        }

        // A log time ("yyyy-MM-dd HH:mm:ss", UTC), or otherwise when it isn't one.
        static DateTime parse_log_time(string text, DateTime otherwise)
        {
            // The exact log format is tried first, then a general invariant-culture parse. Both
            // treat the text as UTC and return UTC. Text that neither accepts, such as "", returns
            // otherwise.
            if (DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTime t)) return t;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out t)) return t;
            return otherwise;
        }

        /// <summary>
        /// One ADIF record ("&lt;CALL:6&gt;DL1AAA ... &lt;EOR&gt;"), leaving out empty fields.
        /// </summary>
        public static string adif_record(List<Tuple<string, string>> fields)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var field in fields)
            {
                // Null or empty values are left out entirely rather than written with length 0.
                if (string.IsNullOrEmpty(field.Item2)) continue;
                // The length is the string's character count, for example ("CALL", "DL1AAA") gives
                // "<CALL:6>DL1AAA ".
                sb.Append("<" + field.Item1 + ":" + field.Item2.Length + ">" + field.Item2 + " ");
            }
            sb.Append("<EOR>");
            return sb.ToString();
        }

        /// <summary>
        /// The ADIF log file the settings name ([QSO_LOGGING] ADIFLogPath), or the run folder's
        /// default.
        /// </summary>
        public static string adif_log_path(IniFile ini)
        {
            string path = ini.Read("ADIFLogPath", "QSO_LOGGING");
            // Without a configured path, the file sits in the run folder and is named after the
            // software with "_qso_log.adi".
            return path != "" ? path : varac_run_dir + software_name + "_qso_log.adi";
        }

        // Appends a record to the ADIF log file, starting a new file with the ADIF header.
        static void write_adif_record(IniFile ini, string record)
        {
            string path = adif_log_path(ini);
            try
            {
                string folder = Path.GetDirectoryName(path);
                // A path without a folder part (a bare file name) creates no folder.
                if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
                StringBuilder text = new StringBuilder();
                // The header is only written when the file is missing or has zero length, so
                // appends to an existing log never repeat it.
                if (!File.Exists(path) || new FileInfo(path).Length == 0)
                {
                    // Anything after '+' in the product version is dropped before it goes into
                    // PROGRAMVERSION.
                    string version = Application.ProductVersion.Split('+')[0];
                    text.Append(software_name + " QSO log" + Environment.NewLine);
                    // Header field lengths are computed from the text, matching how adif_record
                    // counts characters.
                    text.Append("<ADIF_VER:5>3.1.4 <PROGRAMID:" + software_name.Length + ">" + software_name + " <PROGRAMVERSION:" + version.Length + ">" + version + Environment.NewLine);
                    text.Append("<EOH>" + Environment.NewLine);
                }
                text.Append(record + Environment.NewLine);
                // UTF-8 without a byte order mark, so the file starts directly with the header
                // text.
                File.AppendAllText(path, text.ToString(), new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                // Errors are logged and not thrown, so map_log_link still goes on to the loggers.
                write_log("Error: unable to write to the ADIF log " + path + ": " + ex.Message);
            }
        }

        // Sends an ADIF record to a logger program: over TCP to one named "(TCP)", else over UDP.
        static void send_to_logger(string app, string host, string port_text, string record)
        {
            if (app == "" || app == "NONE") return;
            if (host == "") host = "127.0.0.1";
            // The port must be an integer from 1 to 65535: "2237" passes, while "0" or "abc" is
            // logged and the send is skipped.
            if (!int.TryParse(port_text, out int port) || port <= 0 || port > 65535)
            {
                write_log("QSO log: no valid port for the logger " + app + ": \"" + port_text + "\"");
                return;
            }
            // Each record is sent followed by CRLF.
            byte[] data = Encoding.UTF8.GetBytes(record + "\r\n");
            try
            {
                // The "(TCP)" check ignores case and looks anywhere in the name, so "Logger (tcp)"
                // goes over TCP; every other name uses UDP.
                if (app.ToUpper().Contains("(TCP)"))
                {
                    using (TcpClient client = new TcpClient())
                    {
                        // The connect gets 3 seconds; a timeout becomes an exception and is logged
                        // by the catch below like any other failure.
                        if (!client.ConnectAsync(host, port).Wait(3000)) throw new TimeoutException("no answer");
                        using (NetworkStream stream = client.GetStream()) stream.Write(data, 0, data.Length);
                    }
                }
                else
                {
                    // UDP sends a single datagram and waits for no reply.
                    using (UdpClient client = new UdpClient()) client.Send(data, data.Length, host, port);
                }
                write_log("QSO log: sent to " + app + " at " + host + ":" + port);
            }
            catch (Exception ex)
            {
                write_log("Error: unable to send the QSO to " + app + " at " + host + ":" + port + ": " + ex.Message);
            }
        }

        /// <summary>
        /// The window listing the logged links (the console's "All logged links"), with the QSO
        /// log's copy menu.
        /// </summary>
        public static Form make_qso_log_list(int x, int y)
        {
            // Without a language file, every text falls back to its English default.
            IniFile ini = ui_language_from_file ? new IniFile(ui_language_file_path) : null;
            Func<string, string, string> text = (key, english) =>
            {
                // Keys get the "qso_log_" prefix, and a blank translation also falls back to
                // English.
                string value = ini != null ? get_localization_text(ini, "qso_log_" + key) : "";
                return value != "" ? value : english;
            };
            Form form = new Form
            {
                Name = "QSOLogList",
                Text = text("title", "QSO log"),
                StartPosition = FormStartPosition.Manual,
                Size = new Size(900, 500),
                BackColor = color_background,
                ForeColor = color_foreground,
                TopMost = true,
            };
            // The window is centred on (x, y): a 900x500 form at (1000, 600) opens at (550, 350).
            form.Location = new Point(x - form.Width / 2, y - form.Height / 2);
            DataGridView dg = new DataGridView
            {
                Name = "dg_qso_log",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = color_background,
                EnableHeadersVisualStyles = false,
            };
            dg.DefaultCellStyle.BackColor = color_background;
            dg.DefaultCellStyle.ForeColor = color_foreground;
            dg.ColumnHeadersDefaultCellStyle.BackColor = color_background;
            dg.ColumnHeadersDefaultCellStyle.ForeColor = color_foreground;
            string[,] columns =
            {
                { "qso_time", "Time" }, { "qso_callsign", "Callsign" }, { "qso_band", "Band" }, { "qso_frequency", "Frequency" },
                { "qso_snr_sent", "SNR sent" }, { "qso_snr_received", "SNR received" }, { "qso_locator", "Locator" },
                { "qso_duration_min", "Duration (min)" }, { "qso_i_am_away", "I was away" }, { "qso_is_ping", "Ping" },
            };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                // Column names double as localization keys, for example "qso_time" is looked up as
                // "qso_log_table_column_qso_time".
                dg.Columns.Add(columns[i, 0], text("table_column_" + columns[i, 0], columns[i, 1]));
            }
            // The time column gets a larger share than the other columns' default fill weight of
            // 100.
            dg.Columns["qso_time"].FillWeight = 160;
            try
            {
                // Deleted contacts are hidden, and the newest start time comes first.
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT starttime, endtime, callsign, band, frequency, snr_sent, snr_received, locator, me_away_during_qso, is_ping FROM qso WHERE is_deleted = 0 ORDER BY starttime DESC", conn))
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        DateTime start = read_time(r["starttime"]);
                        DateTime end = read_time(r["endtime"]);
                        // A NULL frequency counts as 0 and shows an empty cell.
                        long frequency = r["frequency"] == DBNull.Value ? 0L : Convert.ToInt64(r["frequency"]);
                        // Duration is rounded up to whole minutes and is never negative: 90
                        // seconds shows 2, and an end before the start shows 0. The away and ping
                        // flags show as "1" or "0".
                        dg.Rows.Add(start.ToString(datetime_format), read_text(r["callsign"]), read_text(r["band"]),
                            frequency > 0 ? convert_freq_long_to_string(frequency) : "", read_text(r["snr_sent"]), read_text(r["snr_received"]),
                            read_text(r["locator"]), Math.Max(0, Math.Ceiling((end - start).TotalMinutes)).ToString(),
                            Convert.ToBoolean(r["me_away_during_qso"]) ? "1" : "0", Convert.ToBoolean(r["is_ping"]) ? "1" : "0");
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the window still opens, with any rows read so far.
                write_log("Error: unable to read the QSO log: " + ex.Message);
            }
            form.Controls.Add(dg);
            dg.AddContextQLMenuDg();
            form.Load += (s, e) => ui_uplift.apply(form, null);
            return form;
        }
    }
}
