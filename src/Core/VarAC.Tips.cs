using System;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Set to close the tip window (Form47) that is open, when another tip is shown.
        /// </summary>
        public static bool tip_popup_form_thread_stop_signal;

        /// <summary>
        /// The tips about the program's features, header and text in English; a language file
        /// gives them as tip_header_N / tip_details_N (N from 1).
        /// </summary>
        static readonly string[][] tips =
        {
            new[] { "Canned messages", "Type / in the message box to find a canned message.\r\n\r\nF1 to F12 in the message box send your first twelve canned messages." },
            new[] { "Frequency scheduler and scanner", "Menu > Settings > Frequency Scheduler / Scanner: park the radio on a frequency by the UTC hour, or scan several frequencies with a beacon on each.\r\n\r\nThe Schedule button on the console switches between them." },
            new[] { "ALE", "Turn on ALE in Settings and click the Schedule button until it shows ALE.\r\n\r\nA connect then goes to the frequency where the station was heard best, and a weak link is offered a better one." },
            new[] { "Ping", "Ping a station to learn at which SNR it hears you, without a whole QSO." },
            new[] { "VMail", "Leave a VMail for a station that isn't on the air. It waits here, or is carried on by the stations that relay it." },
            new[] { "BBS", "Turn on the BBS in Settings and the stations linked with you can list and download the files of its folder." },
            new[] { "Profiles", "Keep a profile for each radio or use, and switch between them from Menu > Settings > Profiles." },
            new[] { "Path finder", "Can't reach a station? The path finder asks the stations on the frequency which of them hear it." },
        };

        /// <summary>
        /// The number of tips.
        /// </summary>
        public static int tip_count { get { return tips.Length; } }

        /// <summary>
        /// Shows tip number index (from 0) in the tip window, which closes by itself after a
        /// while; a tip window already open is closed first.
        /// </summary>
        public static void show_tip(int index)
        {
            if (index < 0 || index >= tips.Length) return;
            string header = ui_language_from_file ? get_localization_text(null, "tip_header_" + (index + 1)) : "";
            string details = ui_language_from_file ? get_localization_text(null, "tip_details_" + (index + 1)) : "";
            if (header == "") header = tips[index][0];
            if (details == "") details = tips[index][1];
            if (find_open_form("Form47") != null)
            {
                tip_popup_form_thread_stop_signal = true;
                for (int i = 0; i < 30 && find_open_form("Form47") != null; i++) Thread.Sleep(100);
            }
            tip_popup_form_thread_stop_signal = false;
            System.Drawing.Point c = main_screen_center();
            open_window("Form47", () => new Form47(c.X - 241, c.Y - 145, header, details, ""));
        }

        /// <summary>
        /// At start, when [OTHER] ShowTips is ON: every other start the next tip, in order, a few
        /// seconds after the console opened, until all have been shown. The starts counted so far
        /// are kept in the profile ([OTHER] TipsStarts).
        /// </summary>
        static void show_tip_at_start()
        {
            IniFile ini = new IniFile(varac_ini_file);
            if (ini.Read("ShowTips", "OTHER") != "ON") return;
            int.TryParse(ini.Read("TipsStarts", "OTHER"), out int starts);
            if (starts / 2 >= tips.Length) return;
            ini.Write("TipsStarts", (starts + 1).ToString(), "OTHER");
            if (starts % 2 != 0) return;
            int index = starts / 2;
            start_background("tip", () =>
            {
                Thread.Sleep(5000);
                show_tip(index);
            });
        }
    }
}
