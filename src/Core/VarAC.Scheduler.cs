using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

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
            }
            catch (Exception ex)
            {
                write_log("ERROR loading the frequency scheduler: " + ex.Message);
            }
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
