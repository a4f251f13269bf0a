using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Auto away ([QSO] AutoAway, AutoAwayMinutes): the program is "away" after this many
        /// minutes without an operation of the user.
        /// </summary>
        public static bool auto_away;
        public static int auto_away_minutes = 10;

        /// <summary>
        /// The last operation of the user: a key or a mouse button in one of the program's
        /// windows, or a console command.
        /// </summary>
        public static DateTime last_user_activity_time = DateTime.UtcNow;

        /// <summary>
        /// "I'm away": auto away is on and the user did nothing for auto_away_minutes.
        /// </summary>
        public static bool me_away
        {
            get { return auto_away && (DateTime.UtcNow - last_user_activity_time).TotalMinutes >= auto_away_minutes; }
        }

        static away_activity_filter away_filter;

        /// <summary>
        /// Counts the user's keys and mouse buttons as operations (the windows of the thread that
        /// calls it; under Mono the windows of every thread).
        /// </summary>
        static void away_watch_start()
        {
            if (away_filter != null) return;
            away_filter = new away_activity_filter();
            Application.AddMessageFilter(away_filter);
        }

        // Sees the input messages before the windows do, and lets them all through.
        sealed class away_activity_filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    case 0x0100: // WM_KEYDOWN
                    case 0x0104: // WM_SYSKEYDOWN
                    case 0x00A1: // WM_NCLBUTTONDOWN
                    case 0x00A4: // WM_NCRBUTTONDOWN
                    case 0x0201: // WM_LBUTTONDOWN
                    case 0x0204: // WM_RBUTTONDOWN
                    case 0x0207: // WM_MBUTTONDOWN
                    case 0x020A: // WM_MOUSEWHEEL
                        last_user_activity_time = DateTime.UtcNow;
                        break;
                }
                return false;
            }
        }

        /// <summary>
        /// A station called this one while it is away: it is told so (after the welcome).
        /// </summary>
        static void away_link_up()
        {
            if (link_is_outgoing || !me_away) return;
            message_queue.Enqueue(tag_away);
            write_log("Away: " + connected_to_fullcallsign + " was told");
        }

        /// <summary>
        /// The linked station is away: a line in the chat, and the offer to leave it a VMail
        /// (Form16) unless the user turned that off.
        /// </summary>
        static void away_tag_received()
        {
            datastream_write(3, connected_to_fullcallsign, link_text("info_partner_away", "{{callsign}} is away").Replace("{{callsign}}", connected_to_fullcallsign), "", 0, 0);
            if (disable_leave_vmail_popup_alert) return;
            System.Drawing.Point c = main_screen_center();
            open_window("Form16", () => new Form16(c.X - 138, c.Y - 80));
        }

        /// <summary>
        /// A file over the size limit offered while away is refused without asking; true when
        /// it was.
        /// </summary>
        static bool away_file_refused(string name)
        {
            if (!me_away) return false;
            message_queue.Enqueue(tag_send_file_abort);
            datastream_write(3, "", link_text("info_file_refused_away", "{{file}} refused: over the size limit while away").Replace("{{file}}", name), "", 0, 0);
            return true;
        }
    }
}
