using System;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// PSKReporter settings ([QSO_LOGGING]): upload the stations heard, self-report this
        /// station's frequency, and where the reports go (PSKReporterHost / PSKReporterPort,
        /// read only here; 127.0.0.1:4739 by default).
        /// </summary>
        public static bool pskreporter_upload;
        public static bool pskreporter_self_report;
        public static string pskreporter_host = "127.0.0.1";
        public static string pskreporter_port = "4739";
        /// <summary>
        /// A self report goes out after this many seconds on one frequency, and again every
        /// pskreporter_self_report_interval_seconds while the frequency stays.
        /// </summary>
        public static int pskreporter_self_report_minimum_time_sec = 60;
        public static int pskreporter_self_report_interval_seconds = 900;

        /// <summary>
        /// Information source flag of the reporting library: the report was made automatically.
        /// </summary>
        const uint pskreporter_source_automatic = 1;

        static bool pskreporter_initialized;
        static Timer pskreporter_timer;
        static long pskreporter_self_report_freq;
        static DateTime pskreporter_self_report_freq_since;
        static long pskreporter_self_report_last_freq;
        static DateTime pskreporter_self_report_last_time;
        static readonly object pskreporter_lock = new object();

        /// <summary>
        /// Opens the reporting library towards the set host and port when uploading or
        /// self-reporting is on, and starts the timer that sends self reports and hands the
        /// collected reports on.
        /// </summary>
        public static void pskreporter_start()
        {
            pskreporter_stop();
            if (!pskreporter_upload && !pskreporter_self_report) return;
            lock (pskreporter_lock)
            {
                try
                {
                    int result = pskreporter_class.ReporterInitialize(pskreporter_host, pskreporter_port);
                    pskreporter_initialized = result == 0;
                    write_log(pskreporter_initialized ? "PSKReporter: reporting to " + pskreporter_host + ":" + pskreporter_port : "PSKReporter: can't start (" + result + "): " + pskreporter_information());
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
                {
                    pskreporter_initialized = false;
                    write_log("PSKReporter: the reporting library can't be loaded: " + ex.Message);
                }
            }
            if (pskreporter_initialized) pskreporter_timer = new Timer(_ => pskreporter_tick(), null, 10000, 10000);
        }

        /// <summary>
        /// Sends what is still collected and closes the reporting library.
        /// </summary>
        public static void pskreporter_stop()
        {
            pskreporter_timer?.Dispose();
            pskreporter_timer = null;
            lock (pskreporter_lock)
            {
                if (!pskreporter_initialized) return;
                pskreporter_initialized = false;
                try { pskreporter_class.ReporterUninitialize(); }
                catch (Exception ex) { write_log("PSKReporter: " + ex.Message); }
            }
        }

        /// <summary>
        /// Reports a station heard (CQ, beacon, link) to PSKReporter when uploading is on:
        /// its callsign, the frequency in Hz, the SNR in dB and its locator ("" when unknown).
        /// </summary>
        public static void psk_report_heard(string callsign, long frequency, int snr, string locator)
        {
            if (!pskreporter_upload || string.IsNullOrEmpty(callsign) || mycallsign == "") return;
            if (callsign.ToUpper() == mycallsign || callsign.ToUpper() == myfullcallsign) return;
            pskreporter_seen(callsign, frequency, snr, locator);
        }

        // Hands one report to the library: the station heard, and this station as the receiver.
        static void pskreporter_seen(string callsign, long frequency, int snr, string locator)
        {
            lock (pskreporter_lock)
            {
                if (!pskreporter_initialized) return;
                string remote = pskreporter_pairs("callsign", callsign.ToUpper(), "frequency", frequency.ToString(), "mode", software_name.ToUpper(),
                    "locator", validate_grid_locator(locator) ? locator.ToUpper() : "", "snr", snr.ToString());
                string local = pskreporter_pairs("station_callsign", mycallsign, "my_gridsquare", mylocator, "programid", software_name, "my_antenna", myantenna);
                try
                {
                    int result = pskreporter_class.ReporterSeenCallsign(remote, local, pskreporter_source_automatic);
                    if (result != 0) write_log("PSKReporter: report of " + callsign + " refused (" + result + "): " + pskreporter_information());
                }
                catch (Exception ex)
                {
                    write_log("PSKReporter: " + ex.Message);
                }
            }
        }

        // The library's name/value list: each name and value ended by a NUL, the list by an
        // empty name.
        static string pskreporter_pairs(params string[] names_values)
        {
            StringBuilder list = new StringBuilder();
            foreach (string text in names_values) list.Append(text ?? "").Append('\0');
            return list.Append('\0').ToString();
        }

        /// <summary>
        /// The reporting library's status text (host, reports sent, pending, last error).
        /// </summary>
        public static string pskreporter_information()
        {
            try
            {
                StringBuilder text = new StringBuilder(512);
                int length = 512;
                return pskreporter_class.ReporterGetInformation(text, ref length) == 0 ? text.ToString() : "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        // Every 10 seconds: a self report when this station has stayed long enough on its
        // frequency (again after the interval), then the library sends what is due.
        static void pskreporter_tick()
        {
            try
            {
                if (pskreporter_self_report && mycallsign != "" && current_freq > 0)
                {
                    DateTime now = DateTime.UtcNow;
                    if (current_freq != pskreporter_self_report_freq)
                    {
                        pskreporter_self_report_freq = current_freq;
                        pskreporter_self_report_freq_since = now;
                    }
                    bool stayed = (now - pskreporter_self_report_freq_since).TotalSeconds >= pskreporter_self_report_minimum_time_sec;
                    bool due = pskreporter_self_report_last_freq != current_freq || (now - pskreporter_self_report_last_time).TotalSeconds >= pskreporter_self_report_interval_seconds;
                    if (stayed && due)
                    {
                        pskreporter_seen(mycallsign, current_freq, 0, mylocator);
                        pskreporter_self_report_last_freq = current_freq;
                        pskreporter_self_report_last_time = now;
                        write_log("PSKReporter: self report on " + current_freq + " Hz");
                    }
                }
                lock (pskreporter_lock)
                {
                    if (pskreporter_initialized && pskreporter_class.ReporterTickle() != 0) write_log("PSKReporter: " + pskreporter_information());
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR in PSKReporter timer: " + ex.Message);
            }
        }
    }
}
