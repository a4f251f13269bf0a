using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The scanner's frequencies: one entry per active row of the Frequency Scheduler /
        /// Scanner window (Form10), "frequency|dwell seconds|beacon 1/0|tune 1/0|start HH:mm|end HH:mm"
        /// in row order; a 00:00 - 00:00 window means all day.
        /// </summary>
        public static List<string> frequency_scanner_list = new List<string>();

        /// <summary>
        /// The scheduler's plan: the active rows that have a UTC window, keyed by row number, each
        /// value in the form of a frequency_scanner_list entry. The scheduler parks the radio on a
        /// row's frequency within its window.
        /// </summary>
        public static Hashtable hashtable_parking_schedule = new Hashtable();

        /// <summary>
        /// The window's other options: the mode started upon startup (INACTIVE, SCHEDULER or
        /// SCANNER), the seconds the scanner holds on a busy frequency, and whether the beacons
        /// announce the scanning.
        /// </summary>
        public static string frequency_scheduler_startup_mode = "INACTIVE";
        public static int frequency_scanner_busy_hold_seconds = 30;
        public static bool frequency_scanner_announce;
        /// <summary>
        /// The mark an announcing scanner's beacons carry; the map shows it at scanning stations.
        /// </summary>
        public static string frequency_scanner_icon = "\U0001F4E1";

        /// <summary>
        /// Reads the profile's [FREQUENCY_SCHEDULER] section (written by Form10) into the scanner
        /// list, the scheduler's plan and the options.
        /// </summary>
        public static void load_frequency_scheduler()
        {
            try
            {
                IniFile ini = new IniFile(varac_ini_file);
                List<string> scanner = new List<string>();
                Hashtable schedule = new Hashtable();
                for (int i = 1; i <= Form10.rows; i++)
                {
                    long freq = convert_freq_string_to_long(ini.Read("ScanFreq" + i, Form10.ini_section));
                    if (freq <= 0 || ini.Read("ScanEnabled" + i, Form10.ini_section) == "OFF") continue;
                    int.TryParse(ini.Read("ScanWaitTime" + i, Form10.ini_section), out int dwell);
                    if (dwell <= 0) dwell = 5;
                    string start = ini.Read("ScanStartUTC" + i, Form10.ini_section);
                    string end = ini.Read("ScanEndUTC" + i, Form10.ini_section);
                    if (start == "") start = "00:00";
                    if (end == "") end = "00:00";
                    string entry = freq + "|" + dwell + "|"
                        + (ini.Read("ScanSendBeacon" + i, Form10.ini_section) == "ON" ? "1" : "0") + "|"
                        + (ini.Read("ScanTuneAntenna" + i, Form10.ini_section) == "ON" ? "1" : "0") + "|"
                        + start + "|" + end;
                    scanner.Add(entry);
                    if (!(start == "00:00" && end == "00:00")) schedule[i] = entry;
                }
                frequency_scanner_list = scanner;
                hashtable_parking_schedule = schedule;
                string mode = ini.Read("StartupMode", Form10.ini_section);
                frequency_scheduler_startup_mode = mode == "" ? "INACTIVE" : mode;
                frequency_scanner_busy_hold_seconds = int.TryParse(ini.Read("BusyHoldTimeSeconds", Form10.ini_section), out int hold) ? hold : 30;
                frequency_scanner_announce = ini.Read("AnnounceScanning", Form10.ini_section) == "ON";
                // A mode whose list (or ALE) is gone now is switched off.
                if (frequency_scheduler_scanner_status != "" && !frequency_scheduler_steps().Contains(frequency_scheduler_scanner_status)) frequency_scheduler_set("");
            }
            catch (Exception ex)
            {
                write_log("ERROR loading the frequency scheduler: " + ex.Message);
            }
        }

        /// <summary>
        /// What the console's Schedule toggle runs: "" (off), "SCHEDULER" (the radio parked on the
        /// row whose UTC window is now), "SCANNER" (stepping through the scanner list) or "ALE"
        /// (scanning with a beacon on every frequency, and connects through the ALE window).
        /// </summary>
        public static string frequency_scheduler_scanner_status = "";

        static VarAC scheduler_core;
        static Thread scheduler_thread;
        // The scanner's place: the entry it is on, when it arrived, its dwell, when the
        // frequency was last busy, and when a beacon was asked for there.
        static string scanner_entry = "";
        static DateTime scanner_arrived = DateTime.MinValue;
        static int scanner_dwell_seconds;
        static DateTime scanner_busy_seen = DateTime.MinValue;
        static DateTime scanner_beacon_asked = DateTime.MinValue;
        // The scheduler's row the radio is parked on (-1 none).
        static int scheduler_row = -1;

        /// <summary>
        /// The modes the Schedule toggle steps through, in order: the scheduler when a row has a
        /// UTC window, the scanner when the scanner list has rows, and ALE after it when ALE is on.
        /// </summary>
        public static List<string> frequency_scheduler_steps()
        {
            List<string> steps = new List<string>();
            if (hashtable_parking_schedule.Count > 0) steps.Add("SCHEDULER");
            if (frequency_scanner_list.Count > 0)
            {
                steps.Add("SCANNER");
                if (ale_enabled) steps.Add("ALE");
            }
            return steps;
        }

        /// <summary>
        /// The console's Schedule toggle: off, then each mode of frequency_scheduler_steps in turn,
        /// then off again.
        /// </summary>
        public static void frequency_scheduler_toggle()
        {
            if (!feature_frequency_scheduler) return;
            List<string> steps = frequency_scheduler_steps();
            int at = steps.IndexOf(frequency_scheduler_scanner_status);
            frequency_scheduler_set(at + 1 < steps.Count ? steps[at + 1] : "");
        }

        /// <summary>
        /// Switches the scheduler / scanner / ALE mode ("" for off); the scanner starts from the
        /// first frequency of its list.
        /// </summary>
        public static void frequency_scheduler_set(string mode)
        {
            frequency_scheduler_scanner_status = mode ?? "";
            scanner_entry = "";
            scanner_arrived = DateTime.MinValue;
            scheduler_row = -1;
            write_log("Frequency scheduler: " + (frequency_scheduler_scanner_status == "" ? "off" : frequency_scheduler_scanner_status));
        }

        /// <summary>
        /// At start: the mode saved in Form10 (StartupMode) is switched on when its list has rows,
        /// except the scanner while the beacon also starts upon startup; then the scheduler's loop
        /// starts.
        /// </summary>
        void frequency_scheduler_start_up()
        {
            scheduler_core = this;
            string mode = frequency_scheduler_startup_mode;
            if (mode == "SCANNER" && beacon_start_upon_startup)
            {
                write_log("Frequency scanner not started upon startup: the beacon starts upon startup");
            }
            else if (feature_frequency_scheduler && mode != "INACTIVE" && frequency_scheduler_steps().Contains(mode))
            {
                frequency_scheduler_set(mode);
            }
            if (scheduler_thread != null) return;
            scheduler_thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        frequency_scheduler_tick();
                        ale_tick();
                    }
                    catch (Exception ex)
                    {
                        write_log("ERROR in the frequency scheduler: " + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    Thread.Sleep(200);
                }
            }) { IsBackground = true, Name = "frequency scheduler" };
            scheduler_thread.Start();
        }

        /// <summary>
        /// Whether a "frequency|dwell|beacon|tune|HH:mm|HH:mm" entry's UTC window holds time
        /// (00:00 - 00:00 is all day; a window ending before it starts runs past midnight).
        /// </summary>
        public static bool frequency_scheduler_in_window(string entry, DateTime utc)
        {
            string[] p = entry.Split('|');
            if (p.Length < 6 || (p[4] == "00:00" && p[5] == "00:00")) return true;
            TimeSpan start, end;
            if (!TimeSpan.TryParse(p[4], out start) || !TimeSpan.TryParse(p[5], out end)) return true;
            TimeSpan now = utc.TimeOfDay;
            if (start < end) return now >= start && now < end;
            return now >= start || now < end;
        }

        // The radio stays where it is while a link is up or being made, an ALE call runs, or a
        // beacon this station asked for hasn't gone out yet.
        static bool frequency_scheduler_holding()
        {
            return connected_to_station || trying_to_connect_station || link_waiting_for_clear_frequency || link_pending
                || ale_window_open || beacon_in_progress || ptt_is_on;
        }

        // Moves the radio to an entry's frequency, tuning only when the entry asks, and asks for a
        // beacon there when the entry (or ALE) wants one.
        static void frequency_scheduler_move(string entry, bool beacon)
        {
            string[] p = entry.Split('|');
            long freq = long.Parse(p[0]);
            if (freq != current_freq) change_freq(freq, p[3] != "1", true);
            if (beacon && scheduler_core != null && vara_connected_to_modem)
            {
                scheduler_core.beacon_once();
                scanner_beacon_asked = DateTime.UtcNow;
            }
        }

        // One pass: the scheduler parks on the row of the hour; the scanner (and ALE) moves on
        // when the dwell is over, holding on while the frequency is or was just busy.
        static void frequency_scheduler_tick()
        {
            string mode = frequency_scheduler_scanner_status;
            if (mode == "") return;
            DateTime now = DateTime.UtcNow;
            if (mode == "SCHEDULER")
            {
                if (frequency_scheduler_holding()) return;
                foreach (int row in hashtable_parking_schedule.Keys.Cast<int>().OrderBy(r => r))
                {
                    string entry = hashtable_parking_schedule[row].ToString();
                    if (!frequency_scheduler_in_window(entry, now)) continue;
                    if (row != scheduler_row)
                    {
                        scheduler_row = row;
                        write_log("Frequency scheduler: row " + row + ", " + convert_freq_long_to_string(long.Parse(entry.Split('|')[0])));
                        frequency_scheduler_move(entry, entry.Split('|')[2] == "1");
                    }
                    return;
                }
                scheduler_row = -1;
                return;
            }
            if (!freq_not_busy) scanner_busy_seen = now;
            // A link or a call restarts the dwell where the radio is.
            if (frequency_scheduler_holding())
            {
                scanner_arrived = now;
                return;
            }
            // The beacon asked for here goes out before the scanner moves on (at most a minute).
            if (scheduler_core != null && scheduler_core.beacon_one_time_active && (now - scanner_beacon_asked).TotalSeconds < 60) return;
            List<string> entries = frequency_scanner_list.Where(e => frequency_scheduler_in_window(e, now)).ToList();
            if (entries.Count == 0) return;
            if (scanner_entry != "" && entries.Contains(scanner_entry))
            {
                if ((now - scanner_arrived).TotalSeconds < scanner_dwell_seconds) return;
                if ((now - scanner_busy_seen).TotalSeconds < frequency_scanner_busy_hold_seconds && (now - scanner_arrived).TotalSeconds < scanner_dwell_seconds + frequency_scanner_busy_hold_seconds) return;
            }
            int at = entries.IndexOf(scanner_entry);
            string next = entries[(at + 1) % entries.Count];
            scanner_entry = next;
            scanner_dwell_seconds = int.Parse(next.Split('|')[1]);
            scanner_busy_seen = DateTime.MinValue;
            if (debug_mode) write_log("Frequency scanner: " + convert_freq_long_to_string(long.Parse(next.Split('|')[0])));
            frequency_scheduler_move(next, mode == "ALE" || next.Split('|')[2] == "1");
            scanner_arrived = DateTime.UtcNow;
        }

        /// <summary>
        /// The plan as text, one line per frequency: the scheduler's windows for "SCHEDULER",
        /// otherwise the scanner's list with dwell, beacon and tuning.
        /// </summary>
        public static string get_frequency_scheduler_list(string status)
        {
            StringBuilder sb = new StringBuilder();
            if (status == "SCHEDULER")
            {
                foreach (int row in hashtable_parking_schedule.Keys.Cast<int>().OrderBy(r => r))
                {
                    string[] p = hashtable_parking_schedule[row].ToString().Split('|');
                    sb.AppendLine(p[4] + "-" + p[5] + " UTC  " + convert_freq_long_to_string(long.Parse(p[0])));
                }
                return sb.ToString();
            }
            foreach (string entry in frequency_scanner_list)
            {
                string[] p = entry.Split('|');
                string line = convert_freq_long_to_string(long.Parse(p[0])) + "  " + p[1] + " s";
                if (p[2] == "1") line += "  beacon";
                if (p[3] == "1") line += "  tune";
                if (!(p[4] == "00:00" && p[5] == "00:00")) line += "  " + p[4] + "-" + p[5] + " UTC";
                sb.AppendLine(line);
            }
            return sb.ToString();
        }
    }
}
