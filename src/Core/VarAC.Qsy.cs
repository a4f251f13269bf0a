using System;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The QSY prompt (Form26): the frequency the linked station asks to move to, the answer
        /// ("ACCEPT", "REJECT", "REJECT_OOR"), the beacon pause it made, and its stop signal.
        /// </summary>
        public static long qsy_popup_frequency;
        public static string qsy_popup_status = "";
        public static bool qsy_popup_beacon_paused_status_before;
        public static bool qsy_popup_form_thread_stop_signal;
        static long qsy_invited_freq;

        /// <summary>
        /// Invites the linked station to move the link to freq (Hz); both move once it accepts.
        /// </summary>
        public static bool qsy_invite(long freq)
        {
            lock (link_lock)
            {
                if (!connected_to_station || incoming_ping || outgoing_ping || freq <= 0) return false;
                qsy_invited_freq = freq;
                message_queue.Enqueue(tag_qsy + freq + ">");
                datastream_write(3, "", link_text("info_qsy_invited", "QSY invitation to {{frequency}} sent").Replace("{{frequency}}", convert_freq_long_to_string(freq)), "", 0, 0);
                return true;
            }
        }

        // The QSY tags: a request (asked in Form26), its acceptance (both move), a refusal.
        void qsy_tag_received(string tag, string value)
        {
            if (tag == tag_qsy)
            {
                if (!long.TryParse(value, out long freq) || freq <= 0) return;
                qsy_popup_frequency = freq;
                qsy_popup_status = "";
                qsy_popup_form_thread_stop_signal = false;
                System.Drawing.Point c = main_screen_center();
                Thread form = open_window("Form26", () => new Form26(c.X - 220, c.Y - 140, "", ""));
                start_background("QSY answer", () =>
                {
                    if (form != null) form.Join(TimeSpan.FromMinutes(3));
                    lock (link_lock)
                    {
                        beacon_paused = qsy_popup_beacon_paused_status_before;
                        if (!connected_to_station) return;
                        if (qsy_popup_status == "ACCEPT")
                        {
                            message_queue.Enqueue(tag_qsy_accept + freq + ">");
                        }
                        else
                        {
                            message_queue.Enqueue(tag_qsy_reject);
                            datastream_write(3, "", link_text("info_qsy_rejected_here", "QSY to {{frequency}} declined").Replace("{{frequency}}", convert_freq_long_to_string(freq)), "", 0, 0);
                        }
                    }
                });
                return;
            }
            if (tag == tag_qsy_accept)
            {
                if (!long.TryParse(value, out long freq) || freq != qsy_invited_freq) return;
                qsy_invited_freq = 0;
                datastream_write(3, "", link_text("info_qsy_accepted", "QSY to {{frequency}}").Replace("{{frequency}}", convert_freq_long_to_string(freq)), "", 0, 0);
                change_freq(freq, false, false);
                return;
            }
            if (tag == tag_qsy_reject)
            {
                qsy_invited_freq = 0;
                datastream_write(3, "", link_text("info_qsy_rejected", "{{callsign}} declined the QSY").Replace("{{callsign}}", connected_to_fullcallsign), "", 0, 0);
            }
        }

        /// <summary>
        /// A link this station made on a calling frequency: the QSY selector (Form9_QSYF) offers
        /// to invite the linked station off it, unless EmComm mode turns the selector off
        /// ([EMCOMM] DisableCallingFrequencyQSYSelector).
        /// </summary>
        static void qsy_offer_off_calling_frequency()
        {
            if (!link_is_outgoing || incoming_ping || outgoing_ping) return;
            long here = current_freq;
            if (here <= 0 || !gatehring_freqs.Contains(here)) return;
            if (operation_mode == "EmComm" && emcomm_disable_cf_qsy_selector)
            {
                write_log("EmComm: no QSY selector on the calling frequency");
                return;
            }
            System.Drawing.Point c = main_screen_center();
            open_qsy_invitation(c.X, c.Y);
        }

        /// <summary>
        /// The frequency scheduler is about to move this station to freq (Hz): in EmComm mode with
        /// [EMCOMM] QSYNotifyViaBroadcast on, a broadcast to all tells where it goes. True when
        /// the broadcast was queued.
        /// </summary>
        public static bool qsy_notify_by_broadcast(long freq)
        {
            if (operation_mode != "EmComm" || !emcomm_qsy_notify_by_broadcast || freq <= 0 || disable_ptt) return false;
            string text = link_text("broadcast_qsy_notify", "QSY: moving to {{frequency}}").Replace("{{frequency}}", convert_freq_long_to_string(freq));
            queue_relay_notifications_and_broadcast_outgoing.Enqueue(encode_ax25_message("ALL", mycallsign, "", sanitize_text(text)));
            write_log("QSY notification queued: " + text);
            return true;
        }

        // Our acceptance went out: this station moves too.
        static void qsy_accept_sent(string msg)
        {
            if (!long.TryParse(tag_decode(msg, tag_qsy_accept), out long freq)) return;
            datastream_write(3, "", link_text("info_qsy_accepted", "QSY to {{frequency}}").Replace("{{frequency}}", convert_freq_long_to_string(freq)), "", 0, 0);
            change_freq(freq, false, false);
        }
    }
}
