using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// ALE ([ALE] ALEEnabled): the Schedule toggle gets an ALE step, in which the scanner
        /// beacons on every frequency, a connect goes through the ALE window (Form59) on the
        /// frequency where the station was heard best, and a weak link gets a QSY suggestion.
        /// </summary>
        public static bool ale_enabled;
        /// <summary>
        /// The ALE window calls the recommended frequency at once instead of after its countdown
        /// ([ALE] ALESkipConnectApproval).
        /// </summary>
        public static bool ale_skip_connect_approval;
        /// <summary>
        /// The answer to an ALE QSY suggestion (Form26 in ALE mode): "ACCEPT" or "REJECT".
        /// </summary>
        public static string ale_qsy_suggestion_response = "";
        /// <summary>
        /// The ALE window is open (the scanner holds while it is).
        /// </summary>
        public static bool ale_window_open;

        /// <summary>
        /// How far back the stations heard count for ALE, in hours.
        /// </summary>
        const int ale_history_hours = 48;
        /// <summary>
        /// How long the link's SNR must stay below the threshold before ALE suggests a QSY.
        /// </summary>
        const int ale_low_snr_seconds = 20;

        static Form59 ale_form;
        static string ale_callsign = "";
        static long ale_start_freq;
        // The attempt running: "" none, "STARTING" (moving and calling), "CALLING".
        static string ale_attempt_state = "";
        static bool ale_attempt_abort;
        static bool ale_attempt_ptt;
        // The weak-link watch: since when the SNR is low, and the link already offered a QSY.
        static DateTime ale_low_snr_since = DateTime.MinValue;
        static string ale_suggested_for_qso = "";

        /// <summary>
        /// The SNR threshold of ALE ([ALE] ALESnrThreshold, dB; -15 when not set): a frequency
        /// heard below it is not called, a link below it gets a QSY suggestion.
        /// </summary>
        public static int ale_snr_threshold()
        {
            int value;
            return int.TryParse(new IniFile(varac_ini_file).Read("ALESnrThreshold", "ALE"), out value) ? value : -15;
        }

        static string ale_text(string key, string english) => localized_text("ale_" + key, english);

        /// <summary>
        /// The frequencies ALE may call callsign on, best first: one per frequency where its
        /// beacons or CQs were heard in the last hours (cqframe), with the average SNR, how often
        /// and how long ago. A frequency outside the scanner list, heard below the SNR threshold
        /// or outside the allowed QSY frequencies gets its reason and comes after those that may
        /// be called; within each group the better average SNR, then more frames, then the most
        /// recent come first.
        /// </summary>
        public static List<AleCandidate> ale_candidates(string callsign)
        {
            string call = link_base_callsign(callsign);
            List<AleCandidate> list = new List<AleCandidate>();
            if (call == "") return list;
            Dictionary<long, List<int>> snrs = new Dictionary<long, List<int>>();
            Dictionary<long, AleCandidate> by_freq = new Dictionary<long, AleCandidate>();
            DateTime now = DateTime.UtcNow;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT cqframe_time, frequency, from_callsign, snr FROM cqframe WHERE cqframe_time >= @since AND frequency > 0 AND UPPER(from_callsign) LIKE @call", conn))
                {
                    cmd.Parameters.AddWithValue("@since", now.AddHours(-ale_history_hours));
                    cmd.Parameters.AddWithValue("@call", "%" + call + "%");
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            if (link_base_callsign(read_text(r["from_callsign"])) != call) continue;
                            long freq = Convert.ToInt64(r["frequency"]);
                            double minutes = (now - read_time(r["cqframe_time"])).TotalMinutes;
                            AleCandidate c;
                            if (!by_freq.TryGetValue(freq, out c))
                            {
                                c = new AleCandidate { frequency = freq, minutes_since_heard = minutes };
                                by_freq[freq] = c;
                                snrs[freq] = new List<int>();
                            }
                            c.beacons++;
                            c.minutes_since_heard = Math.Min(c.minutes_since_heard, Math.Max(0, minutes));
                            if (r["snr"] != DBNull.Value) snrs[freq].Add(Convert.ToInt32(r["snr"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the ALE history of " + call + ": " + ex.Message);
            }
            int threshold = ale_snr_threshold();
            HashSet<long> scanner = new HashSet<long>(frequency_scanner_list.Select(e => long.Parse(e.Split('|')[0])));
            foreach (AleCandidate c in by_freq.Values)
            {
                if (snrs[c.frequency].Count > 0) c.avg_snr = Math.Round(snrs[c.frequency].Average(), 1);
                c.basis = (c.avg_snr > -100
                    ? ale_text("basis_heard", "Heard here {{count}} times, average {{snr}} dB").Replace("{{snr}}", c.avg_snr.ToString("0.0"))
                    : ale_text("basis_heard_no_snr", "Heard here {{count}} times")).Replace("{{count}}", c.beacons.ToString());
                if (!scanner.Contains(c.frequency)) c.reason = ale_text("reason_not_in_scanner_list", "Not in your scanner list");
                else if (c.avg_snr > -100 && c.avg_snr < threshold) c.reason = ale_text("reason_below_threshold", "Average SNR below the ALE threshold ({{threshold}} dB)").Replace("{{threshold}}", threshold.ToString());
                else if (!check_allowed_auto_qsy_to_frequency(c.frequency)) c.reason = ale_text("reason_not_allowed", "Outside your allowed QSY frequencies");
                list.Add(c);
            }
            return list.OrderBy(c => c.reason == "" ? 0 : 1).ThenByDescending(c => c.avg_snr).ThenByDescending(c => c.beacons).ThenBy(c => c.minutes_since_heard).ToList();
        }

        /// <summary>
        /// A connect while ALE runs (the Schedule toggle on ALE): opens the ALE window, which
        /// calls the station on its candidate frequencies in turn. False when ALE doesn't take
        /// the connect (ALE not running, or a link or call already going on).
        /// </summary>
        public bool ale_connect(string callsign)
        {
            callsign = (callsign ?? "").Trim().ToUpper();
            if (!ale_enabled || frequency_scheduler_scanner_status != "ALE" || callsign == "") return false;
            if (connected_to_station || trying_to_connect_station || link_waiting_for_clear_frequency || ale_window_open) return false;
            List<AleCandidate> candidates = ale_candidates(callsign);
            ale_callsign = callsign;
            ale_start_freq = current_freq;
            ale_attempt_state = "";
            ale_window_open = true;
            System.Drawing.Point c = main_screen_center();
            VarAC owner = this;
            write_log("ALE connect to " + callsign + ": " + candidates.Count(x => x.reason == "") + " of " + candidates.Count + " frequencies may be called");
            open_window("Form59", () =>
            {
                ale_form = new Form59(owner, c.X - 330, c.Y - 260, callsign, ale_start_freq, candidates,
                    System.Drawing.Color.FromArgb(255, 140, 140), System.Drawing.Color.FromArgb(255, 205, 110), System.Drawing.Color.FromArgb(140, 220, 140));
                return ale_form;
            });
            return true;
        }

        /// <summary>
        /// The ALE window calls its station on freq: the radio moves there and the call goes out.
        /// The outcome comes back to the window's report(): PTT_ON for each call, then CONNECTED,
        /// FAILED (no answer), ABORTED or NOT_STARTED (the call couldn't go out).
        /// </summary>
        public void ale_start_attempt(long freq)
        {
            ale_attempt_abort = false;
            ale_attempt_ptt = false;
            ale_attempt_state = "STARTING";
            start_background("ALE attempt", () =>
            {
                try
                {
                    if (freq > 0 && freq != current_freq) change_freq(freq, false, true);
                    write_log("ALE: calling " + ale_callsign + " on " + convert_freq_long_to_string(freq));
                    if (ale_attempt_abort)
                    {
                        ale_attempt_state = "";
                        ale_report("ABORTED");
                        return;
                    }
                    if (!link_connect(ale_callsign))
                    {
                        ale_attempt_state = "";
                        ale_report("NOT_STARTED");
                        return;
                    }
                    ale_attempt_state = "CALLING";
                }
                catch (Exception ex)
                {
                    write_log("ERROR starting the ALE call: " + ex.Message);
                    ale_attempt_state = "";
                    ale_report("NOT_STARTED");
                }
            });
        }

        /// <summary>
        /// Stops the ALE window's call; the window hears ABORTED once the modem dropped it.
        /// </summary>
        public void ale_abort_attempt()
        {
            ale_attempt_abort = true;
            if (ale_attempt_state == "CALLING") link_disconnect();
        }

        /// <summary>
        /// Moves the radio back to the frequency the ALE window started on.
        /// </summary>
        public void ale_return_to_start_freq()
        {
            if (ale_start_freq > 0 && ale_start_freq != current_freq)
            {
                long freq = ale_start_freq;
                start_background("ALE return", () => change_freq(freq, false, true));
            }
        }

        /// <summary>
        /// The ALE window closed: no attempt is followed any more and the scanner goes on.
        /// </summary>
        public static void ale_sequence_finished()
        {
            ale_form = null;
            ale_attempt_state = "";
            ale_window_open = false;
            write_log("ALE sequence finished");
        }

        // Hands an outcome to the ALE window on its own thread.
        static void ale_report(string what)
        {
            Form59 form = ale_form;
            if (form == null || form.IsDisposed) return;
            try
            {
                form.BeginInvoke(new Action(() => form.report(what)));
            }
            catch (Exception ex)
            {
                write_log("ALE: the window didn't take " + what + ": " + ex.Message);
            }
        }

        // Follows the ALE window's call, and watches the link's SNR for a QSY suggestion.
        static void ale_tick()
        {
            if (ale_attempt_state == "CALLING")
            {
                if (ptt_is_on && !ale_attempt_ptt) ale_report("PTT_ON");
                ale_attempt_ptt = ptt_is_on;
                if (!trying_to_connect_station && !link_waiting_for_clear_frequency)
                {
                    ale_attempt_state = "";
                    if (connected_to_station && link_base_callsign(connected_to_fullcallsign) == link_base_callsign(ale_callsign)) ale_report("CONNECTED");
                    else ale_report(ale_attempt_abort ? "ABORTED" : "FAILED");
                }
            }
            ale_watch_link();
        }

        // While ALE runs, a link whose SNR (either way) stays below the threshold for 20 seconds
        // is offered, once, a QSY to the next best frequency of the linked station.
        static void ale_watch_link()
        {
            if (!ale_enabled || frequency_scheduler_scanner_status != "ALE" || !connected_to_station || incoming_ping || outgoing_ping || link_core == null)
            {
                ale_low_snr_since = DateTime.MinValue;
                return;
            }
            if (ale_suggested_for_qso == current_qso_guid) return;
            int threshold = ale_snr_threshold();
            bool low = (link_core.his_sn_last != 9999 && link_core.his_sn_last < threshold) || (link_core.my_sn_last != 9999 && link_core.my_sn_last < threshold);
            if (!low)
            {
                ale_low_snr_since = DateTime.MinValue;
                return;
            }
            if (ale_low_snr_since == DateTime.MinValue) ale_low_snr_since = DateTime.UtcNow;
            if ((DateTime.UtcNow - ale_low_snr_since).TotalSeconds < ale_low_snr_seconds) return;
            ale_suggested_for_qso = current_qso_guid;
            AleCandidate next = ale_candidates(connected_to_callsign).FirstOrDefault(c => c.reason == "" && c.frequency != current_freq);
            if (next == null)
            {
                write_log("ALE: the link is weak, but no better frequency of " + connected_to_callsign + " is known");
                return;
            }
            long freq = next.frequency;
            qsy_popup_frequency = freq;
            ale_qsy_suggestion_response = "";
            qsy_popup_form_thread_stop_signal = false;
            System.Drawing.Point c = main_screen_center();
            string title = ale_text("qsy_suggestion_title", "ALE");
            string message = ale_text("qsy_suggestion_details", "The link is weak. {{callsign}} was heard better on {{frequency}} ({{basis}}).\r\n\r\nMove the link there?")
                .Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{frequency}}", convert_freq_long_to_string(freq)).Replace("{{basis}}", next.basis);
            Thread form = open_window("Form26", () => new Form26(c.X - 220, c.Y - 140, title, message, true));
            start_background("ALE QSY suggestion", () =>
            {
                if (form != null) form.Join(TimeSpan.FromMinutes(3));
                write_log("ALE QSY suggestion to " + convert_freq_long_to_string(freq) + ": " + ale_qsy_suggestion_response);
                if (ale_qsy_suggestion_response == "ACCEPT") qsy_invite(freq);
            });
        }
    }
}
