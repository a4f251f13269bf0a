using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The SNR chart (Form21), the path analyzer (Form48) and the data they show: the SNR reports
    /// of a past QSO and the callsign lists of the dropdowns.
    /// </summary>
    public partial class VarAC
    {
        /// <summary>Set while an SNR chart window (Form21) is open; Form21 clears it when it closes.</summary>
        public static bool snr_chart_is_open;
        /// <summary>The thread that runs the open SNR chart window.</summary>
        public static Thread snr_chart_form_thread;
        /// <summary>Set while the path analyzer window (Form48) is open; Form48 clears it when it closes.</summary>
        public static bool path_analyzer_is_open;

        /// <summary>My SNR (as the partner reported it) during the QSO that the HISTORICAL chart shows.</summary>
        public static List<Tuple<DateTime, int>> history_my_sn_arr = new List<Tuple<DateTime, int>>();
        /// <summary>The partner's SNR (as measured here) during the QSO that the HISTORICAL chart shows.</summary>
        public static List<Tuple<DateTime, int>> history_his_sn_arr = new List<Tuple<DateTime, int>>();

        /// <summary>qso_snr_report.snr_direction of a report that belongs to my_sn_arr (my SNR, reported by the partner).</summary>
        public const string snr_direction_my = "MY";
        /// <summary>qso_snr_report.snr_direction of a report that belongs to his_sn_arr (the partner's SNR, measured here).</summary>
        public const string snr_direction_his = "HIS";

        /// <summary>
        /// Fills history_my_sn_arr and history_his_sn_arr with the SNR reports that table qso_snr_report
        /// holds for the QSO, in time order. Both lists are left empty when there are none.
        /// </summary>
        public static void load_snr_data_by_qso_guid(string qso_guid)
        {
            List<Tuple<DateTime, int>> my_reports = new List<Tuple<DateTime, int>>();
            List<Tuple<DateTime, int>> his_reports = new List<Tuple<DateTime, int>>();
            SQLiteConnection sqlite3_database_connection = new SQLiteConnection("Data Source=" + db_file);
            try
            {
                sqlite3_database_connection.DefaultTimeout = sqlite_deafult_timeout_seconds;
                sqlite3_database_connection.Open();
                using (SQLiteCommand cmd = sqlite3_database_connection.CreateCommand())
                {
                    cmd.CommandText = "SELECT snr_direction, snr, creation_time FROM qso_snr_report WHERE qso_guid = @qso_guid ORDER BY creation_time, id";
                    cmd.Parameters.AddWithValue("@qso_guid", qso_guid);
                    if (debug_mode) { write_log("DB: " + cmd.CommandText); }
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object time_value = reader["creation_time"];
                            DateTime time = time_value is DateTime date ? date : DateTime.Parse(time_value.ToString(), CultureInfo.InvariantCulture);
                            Tuple<DateTime, int> report = new Tuple<DateTime, int>(time, Convert.ToInt32(reader["snr"]));
                            string direction = reader["snr_direction"].ToString().ToUpper();
                            if (direction == snr_direction_my) { my_reports.Add(report); }
                            else if (direction == snr_direction_his) { his_reports.Add(report); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to load the SNR reports of QSO " + qso_guid + " from SQLite: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                sqlite3_database_connection.Close();
            }
            history_my_sn_arr = my_reports;
            history_his_sn_arr = his_reports;
        }

        /// <summary>
        /// Opens the SNR chart (Form21) at the centre of the main screen, on its own STA thread.
        /// graph_type is "REALTIME" (the running link) or "HISTORICAL" (the QSO loaded by
        /// load_snr_data_by_qso_guid, with its frequency as shown in the log, the partner's callsign
        /// and the QSO time). One SNR chart is open at a time: an open REALTIME chart asked for again
        /// is brought to the front, otherwise the open chart is closed and the asked one opens.
        /// </summary>
        public static void open_snr_chart_form(string graph_type, string frequency, string with_callsign, string qso_time)
        {
            Form open_chart = find_open_form("Form21");
            if (open_chart != null)
            {
                if (graph_type == "REALTIME" && ((Form21)open_chart).graph_type == "REALTIME")
                {
                    focus_form(open_chart);
                    return;
                }
                try { open_chart.Invoke((Action)open_chart.Close); }
                catch (Exception ex) { write_log("Error: unable to close the open SNR chart: " + ex.Message); }
            }

            long frequency_value = convert_freq_string_to_long(frequency);
            Point center = main_screen_center();
            snr_chart_is_open = true;
            snr_chart_form_thread = open_window("Form21", () => new Form21(center.X - 250, center.Y - 170, graph_type, frequency_value, with_callsign, qso_time));
        }

        /// <summary>
        /// Opens the path analyzer (Form48) for a callsign and band, centred on screen point x, y, on
        /// its own STA thread; when it is open already it is brought to the front.
        /// </summary>
        public static void open_path_analyze(string callsign, string band, int x, int y)
        {
            path_analyzer_is_open = true;
            open_window("Form48", () => new Form48(Math.Max(0, x - 440), Math.Max(0, y - 250), callsign, band));
        }

        /// <summary>
        /// The callsigns of the callsign dropdowns, by the QSO/CallsignsDropdownMode setting:
        /// "POPULAR" the stations with the most QSOs over the last 60 days, most first; "CUSTOM" the
        /// comma-separated QSO/CallsignsDropdownCustomList setting in its order; otherwise ("RECENT")
        /// the stations of the latest QSOs, latest first.
        /// </summary>
        public static List<string> get_callsigns_list_by_preference(string mode)
        {
            const int list_size = 30;
            List<string> callsigns = new List<string>();
            if (mode == "CUSTOM")
            {
                IniFile ini = new IniFile(varac_ini_file);
                foreach (string entry in ini.Read("CallsignsDropdownCustomList", "QSO").Split(','))
                {
                    string callsign = entry.Trim().ToUpper();
                    if (callsign != "" && !callsigns.Contains(callsign)) { callsigns.Add(callsign); }
                }
                return callsigns;
            }

            SQLiteConnection sqlite3_database_connection = new SQLiteConnection("Data Source=" + db_file);
            try
            {
                sqlite3_database_connection.DefaultTimeout = sqlite_deafult_timeout_seconds;
                sqlite3_database_connection.Open();
                using (SQLiteCommand cmd = sqlite3_database_connection.CreateCommand())
                {
                    if (mode == "POPULAR")
                    {
                        cmd.CommandText = "SELECT callsign FROM qso WHERE is_deleted = false AND starttime >= @since " +
                                          "GROUP BY callsign ORDER BY COUNT(*) DESC, MAX(starttime) DESC LIMIT @list_size";
                        cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddDays(-60).ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        cmd.CommandText = "SELECT callsign FROM qso WHERE is_deleted = false " +
                                          "GROUP BY callsign ORDER BY MAX(starttime) DESC LIMIT @list_size";
                    }
                    cmd.Parameters.AddWithValue("@list_size", list_size);
                    if (debug_mode) { write_log("DB: " + cmd.CommandText); }
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string callsign = reader["callsign"].ToString();
                            if (callsign != "") { callsigns.Add(callsign); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to load the callsigns list (" + mode + ") from SQLite: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                sqlite3_database_connection.Close();
            }
            return callsigns;
        }
    }
}
