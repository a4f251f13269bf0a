using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The console's live copies of the program log and the modem log; readers lock the list
        /// and watch the version counters.
        /// </summary>
        public static List<string> map_app_log = new List<string>();
        public static List<string> map_modem_log = new List<string>();
        public static int map_app_log_version;
        public static int map_modem_log_version;

        /// <summary>
        /// Verbose logging, from [DEBUG] DebugMode.
        /// </summary>
        public static bool debug_mode;

        /// <summary>
        /// The program's log file and the data stream (chat) log file, both in the run folder.
        /// </summary>
        public static string log_file_varac_log = "";
        public static string log_file_data_stream_log = "";

        const int map_log_max_lines = 2000;
        static readonly object log_file_lock = new object();

        /// <summary>
        /// Appends a time-stamped line to the program log and to the console's log panel. Never
        /// throws.
        /// </summary>
        public static void write_log(string text)
        {
            try
            {
                string line = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + text;
                add_map_log_line(map_app_log, line, ref map_app_log_version);
                if (log_file_varac_log == "") return;
                lock (log_file_lock)
                {
                    File.AppendAllText(log_file_varac_log, line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a line to a modem's log as the console shows it.
        /// </summary>
        public static void write_modem_log(string text)
        {
            add_map_log_line(map_modem_log, DateTime.UtcNow.ToString("HH:mm:ss") + " " + text, ref map_modem_log_version);
        }

        static void add_map_log_line(List<string> log, string line, ref int version)
        {
            lock (log)
            {
                log.Add(line);
                if (log.Count > map_log_max_lines) log.RemoveRange(0, log.Count - map_log_max_lines);
            }
            Interlocked.Increment(ref version);
        }

        /// <summary>
        /// A copy of a console log list, taken under its lock.
        /// </summary>
        public static List<string> map_log_copy(List<string> log)
        {
            lock (log)
            {
                return new List<string>(log);
            }
        }

        /// <summary>
        /// Empties a console log list.
        /// </summary>
        public static void map_log_clear(List<string> log)
        {
            lock (log)
            {
                log.Clear();
            }
            if (log == map_app_log) Interlocked.Increment(ref map_app_log_version);
            if (log == map_modem_log) Interlocked.Increment(ref map_modem_log_version);
        }

        /// <summary>
        /// Prints text on the default printer (a VMail from the read window).
        /// </summary>
        public static void print(string text)
        {
            try
            {
                string[] lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
                int next_line = 0;
                using (var document = new System.Drawing.Printing.PrintDocument())
                using (var font = new System.Drawing.Font("Courier New", 10))
                {
                    document.PrintPage += (sender, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        float line_height = font.GetHeight(e.Graphics);
                        while (next_line < lines.Length && y + line_height <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next_line++], font, System.Drawing.Brushes.Black, e.MarginBounds.Left, y);
                            y += line_height;
                        }
                        e.HasMorePages = next_line < lines.Length;
                    };
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR printing: " + ex.Message);
            }
        }
    }
}
