using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // ---------------------------------------------------- Accessibility -------------------

        /// <summary>The screen-reader model of the canvas (names, focus, keyboard) is on.</summary>
        private readonly bool acc_enabled = true;

        // ---------------------------------------------------- Time window -------------------

        /// <summary>
        /// The time window's stops in minutes, the same values the hours list holds: 15 minutes
        /// up to a year. Every stop is above zero, as the log-scale glide needs.
        /// </summary>
        private static readonly int[] time_stops = new int[]
        {
            15, 30, 60, 2 * 60, 3 * 60, 6 * 60, 12 * 60, 1440, 2 * 1440, 7 * 1440, 14 * 1440,
            30 * 1440, 60 * 1440, 90 * 1440, 365 * 720, 365 * 1440
        };

        /// <summary>The value the time chip shows at each stop.</summary>
        private readonly string[] time_stop_texts = new string[]
        {
            map_text("time_15m", "15 min"), map_text("time_30m", "30 min"), map_text("time_1h", "1 hour"),
            map_text("time_2h", "2 hours"), map_text("time_3h", "3 hours"), map_text("time_6h", "6 hours"),
            map_text("time_12h", "12 hours"), map_text("time_1d", "1 day"), map_text("time_2d", "2 days"),
            map_text("time_1w", "1 week"), map_text("time_2w", "2 weeks"), map_text("time_1mo", "1 month"),
            map_text("time_2mo", "2 months"), map_text("time_3mo", "3 months"), map_text("time_6mo", "6 months"),
            map_text("time_1y", "1 year")
        };

        /// <summary>The stops that carry a label under the slider, and those labels.</summary>
        private static readonly int[] time_label_stops = new int[] { 0, 2, 7, 9, 11, 15 };

        private readonly string[] time_label_texts = new string[]
        {
            map_text("time_label_15m", "15m"), map_text("time_label_1h", "1h"), map_text("time_label_1d", "1d"),
            map_text("time_label_1w", "1w"), map_text("time_label_1mo", "1mo"), map_text("time_label_1y", "1y")
        };

        // ---------------------------------------------------- Text size -------------------

        /// <summary>The text sizes the zoom slider stops at, in percent.</summary>
        private static readonly int[] zoom_stops = new int[] { 80, 90, 100, 115, 130, 150 };

        /// <summary>The interface zoom: 1 is 100 %.</summary>
        private static float ui_zoom = 1f;

        /// <summary>Fonts shared at each zoom; callers do not dispose them.</summary>
        private static readonly Dictionary<(string, float, FontStyle, float), Font> zoom_fonts = new Dictionary<(string, float, FontStyle, float), Font>();

        // ---------------------------------------------------- Settings panel -------------------

        /// <summary>The tile keys of the four settings sections: link, EmComm, map, other.</summary>
        private static readonly string[] section_keys = new string[] { "section_link", "section_emcomm", "section_map", "section_other" };

        /// <summary>Where each section's folded state is saved, in the same order.</summary>
        private static readonly string[] section_ini_keys = new string[] { "MapSectionLink", "MapSectionEmcomm", "MapSectionMap", "MapSectionOther" };

        /// <summary>The tiles that can be dragged and swapped.</summary>
        private static readonly string[] tile_keys = new string[] { "activity", "chat", "bcast" };

        /// <summary>The main window's link check boxes the link section mirrors, and their labels.</summary>
        private static readonly string[] link_setting_boxes = new string[]
        {
            "checkbox_verbose_snr", "checkbox_verbose_gps", "checkbox_antenna_rotator"
        };

        private static readonly string[] link_setting_labels = new string[]
        {
            "label_verbose_snr", "label_verbose_gps", "label_antenna_rotator"
        };

        /// <summary>The EmComm settings the EmComm section shows, with their texts and tips.</summary>
        private static readonly string[] emcomm_setting_keys = new string[]
        {
            "AutoReplyCheckinRequest", "QSYNotifyViaBroadcast", "AutomaticIncomingFileApproval",
            "AllowLastConnectionsPeeking", "DisableCallIDSending", "DisableSNRSending",
            "DisableCallingFrequencyQSYSelector"
        };

        private readonly string[] emcomm_setting_texts = new string[]
        {
            map_text("emcomm_auto_reply_check_in", "Answer check-in requests"),
            map_text("emcomm_qsy_notify", "Tell others of a QSY by broadcast"),
            map_text("emcomm_auto_file_approval", "Accept incoming files at once"),
            map_text("emcomm_allow_peeking", "Let others see my last links"),
            map_text("emcomm_no_call_id", "Don't send my call ID"),
            map_text("emcomm_no_snr", "Don't send SNR reports"),
            map_text("emcomm_no_qsy_selector", "No QSY selector on the calling frequency")
        };

        private readonly string[] emcomm_setting_tips = new string[]
        {
            map_text("tooltip_emcomm_auto_reply_check_in", "When an EmComm station asks for a check-in,\nyour station answers at once with a beacon\n(not on the calling frequencies)"),
            map_text("tooltip_emcomm_qsy_notify", "When the scheduler moves you to another frequency,\na broadcast tells everyone where you went"),
            map_text("tooltip_emcomm_auto_file_approval", "Incoming files are accepted whatever their size,\nwithout asking you first"),
            map_text("tooltip_emcomm_allow_peeking", "A linked station may ask for your last 5 links\n(pings left out) and when they started"),
            map_text("tooltip_emcomm_no_call_id", "Your callsign is not sent at the start and during a link.\nMake sure your local rules allow it"),
            map_text("tooltip_emcomm_no_snr", "No SNR reports on connecting and during a link,\nto save time on the air"),
            map_text("tooltip_emcomm_no_qsy_selector", "No QSY selector pops up when you link\non the calling frequency")
        };

        // ---------------------------------------------------- Link log panel -------------------

        /// <summary>The link log fields, in the order of log_boxes, as the main window names them.</summary>
        private static readonly string[] log_field_names = new string[]
        {
            "Callsign", "Band", "Name", "QTH", "Locator", "Power", "RstSent", "RstRcvd", "Start", "End"
        };

        private readonly string[] log_field_labels = new string[]
        {
            map_text("log_callsign", "Callsign"), map_text("log_band", "Band"), map_text("log_name", "Name"),
            map_text("log_qth", "QTH"), map_text("log_locator", "Locator"), map_text("log_power", "Power (W)"),
            map_text("log_signal_sent", "Signal sent"), map_text("log_signal_received", "Signal received"),
            map_text("log_start", "Start (UTC)"), map_text("log_end", "End (UTC)")
        };

        /// <summary>
        /// Where each field sits: its row of the form, and its span as fractions of the width.
        /// Two fields a row, five rows.
        /// </summary>
        private static readonly int[] log_cell_row = new int[] { 0, 0, 1, 1, 2, 2, 3, 3, 4, 4 };
        private static readonly float[] log_cell_from = new float[] { 0f, 0.5f, 0f, 0.5f, 0f, 0.5f, 0f, 0.5f, 0f, 0.5f };
        private static readonly float[] log_cell_to = new float[] { 0.5f, 1f, 0.5f, 1f, 0.5f, 1f, 0.5f, 1f, 0.5f, 1f };

        /// <summary>The fields picked from a list rather than typed: band, sent and received.</summary>
        private static readonly int[] log_pick_fields = new int[] { 1, 6, 7 };

        /// <summary>The fields a link can't be logged without.</summary>
        private static readonly int[] log_required = new int[] { 0, 1, 6, 7 };

        private static readonly string[] log_band_list = new string[]
        {
            "2200m", "630m", "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "4m", "2m", "70cm"
        };

        // ---------------------------------------------------- Activity list -------------------

        /// <summary>The activity list's optional columns, and their names in its menu.</summary>
        private static readonly string[] activity_col_keys = new string[] { "TIME", "TYPE", "BAND", "SNR", "LOCATOR", "SERVICES", "TAGS" };

        private readonly string[] activity_col_labels = new string[]
        {
            map_text("activity_col_time", "Time"), map_text("activity_col_type", "Type"), map_text("activity_col_band", "Band"),
            map_text("activity_col_snr", "SNR"), map_text("activity_col_locator", "Locator"),
            map_text("activity_col_services", "Services"), map_text("activity_col_tags", "Tags")
        };

        private const string activity_cols_default = "TIME,BAND,SNR,SERVICES,TAGS";

        /// <summary>The dot colour of each kind of entry, as the legend shows them.</summary>
        private static readonly Dictionary<string, Brush> type_brush = new Dictionary<string, Brush>
        {
            { "Beacon", Brushes.Red }, { "CQ", Brushes.Orange }, { "Broadcast", Brushes.Magenta }, { "QSO", Brushes.Lime }
        };

        // ---------------------------------------------------- Status strip -------------------

        /// <summary>The order pills give up their names when the strip is short.</summary>
        private static readonly string[] strip_compact_order = new string[]
        {
            "PSKReporter", "Log", "Relay", "Services", "Gps", "Cluster", "Alerts", "SNR", "Inbox", "Modem"
        };

        /// <summary>The order pills are left out when even compacted they don't fit.</summary>
        private static readonly string[] strip_drop_order = new string[] { "PSKReporter", "Log", "Relay", "Alerts", "Inbox" };

        // ---------------------------------------------------- Colours -------------------

        private static readonly Color pf_direct_color = Color.FromArgb(80, 200, 255);
        private static readonly Color pf_strong_color = Color.FromArgb(95, 205, 135);
        private static readonly Color pf_medium_color = Color.FromArgb(235, 175, 60);
        private static readonly Color pf_weak_color = Color.FromArgb(235, 95, 95);

        /// <summary>The colour of a bubble's time.</summary>
        private static readonly Color chat_time_ink = Color.FromArgb(170, 200, 205, 210);

        /// <summary>
        /// The VMail envelope's colours: gold for mail waiting for me, teal for mail I hold for
        /// someone; urgent mail is red. The second colour is the envelope's flap line.
        /// </summary>
        private static void vmail_colors(bool for_me, bool urgent, out Color ink, out Color line)
        {
            if (urgent)
            {
                ink = Color.FromArgb(235, 70, 70);
                line = Color.FromArgb(120, 20, 20);
                return;
            }
            if (for_me)
            {
                ink = Color.FromArgb(240, 195, 60);
                line = Color.FromArgb(110, 80, 10);
                return;
            }
            ink = Color.FromArgb(60, 200, 190);
            line = Color.FromArgb(15, 85, 80);
        }

        // ---------------------------------------------------- Canned messages and gestures -------------------

        /// <summary>The keys that send the first twelve canned messages.</summary>
        private static readonly Keys[] canned_fkeys = new Keys[]
        {
            Keys.F1, Keys.F2, Keys.F3, Keys.F4, Keys.F5, Keys.F6, Keys.F7, Keys.F8, Keys.F9, Keys.F10, Keys.F11, Keys.F12
        };

        /// <summary>The category chips of the canned panel: quick replies, effects, sounds, details.</summary>
        private readonly string[] canned_cat_pills = new string[]
        {
            "⚡ " + map_text("canned_cat_quick", "Quick"), "🎉 " + map_text("canned_cat_effects", "Effects"),
            "🔔 " + map_text("canned_cat_sounds", "Sounds"), "🏷️ " + map_text("canned_cat_details", "Details")
        };

        private static readonly string[] canned_cat_icons = new string[] { "⚡", "🎉", "🔔", "🏷️" };

        private readonly string[] canned_cat_titles = new string[]
        {
            map_text("canned_title_quick", "QUICK REPLIES"), map_text("canned_title_effects", "EFFECTS ON THEIR SCREEN"),
            map_text("canned_title_sounds", "SOUNDS FOR THEM"), map_text("canned_title_details", "DETAILS FILLED IN WHEN SENT")
        };

        /// <summary>
        /// Quick replies: a few plain letters on the air, shown as emoji on their side.
        /// quick_chips and quick_shows are as long as quick_words.
        /// </summary>
        private static readonly string[] quick_words = new string[] { ":)", ":D", ";)", ":(", "<3", "+1", "73", "88" };
        private static readonly string[] quick_chips = new string[] { "🙂  :)", "😀  :D", "😉  ;)", "🙁  :(", "❤️  <3", "👍  +1", "👋  73", "💕  88" };
        private static readonly string[] quick_shows = new string[] { "🙂", "😀", "😉", "🙁", "❤️", "👍", "👋", "💕" };
        private readonly string[] quick_tips = new string[]
        {
            map_text("gesture_tip_smile", "a smile"), map_text("gesture_tip_grin", "a big grin"), map_text("gesture_tip_wink", "a wink"),
            map_text("gesture_tip_sad", "a sad face"), map_text("gesture_tip_heart", "a heart"), map_text("gesture_tip_thumbs_up", "a thumbs up"),
            map_text("gesture_tip_best_regards", "a wave: best regards"), map_text("gesture_tip_love_and_kisses", "hearts: love and kisses")
        };

        /// <summary>Sound words: each plays a sound at the other station.</summary>
        private static readonly string[] sound_words = new string[] { "*RING*", "*ALARM*" };
        private static readonly string[] sound_icons = new string[] { "🔔", "🚨" };
        private readonly string[] sound_tips = new string[]
        {
            map_text("gesture_tip_ring", "a bell rings"), map_text("gesture_tip_alarm", "an alarm sounds")
        };
        private readonly string[] sound_shows = new string[]
        {
            "🔔 " + map_text("gesture_show_ring", "bell"), "🚨 " + map_text("gesture_show_alarm", "alarm")
        };

        /// <summary>
        /// Screen effects, in the order of effect_trigger_list: confetti, hearts, smileys,
        /// birthday. The preferred word is the one offered when the trigger list holds it.
        /// </summary>
        private static readonly string[] effect_icons = new string[] { "🎉", "❤️", "😀", "🎂" };
        private static readonly string[] effect_preferred = new string[] { "CONFETTI", "HEARTS", "SMILEY", "HAPPY BIRTHDAY" };
        private readonly string[] effect_tips = new string[]
        {
            map_text("gesture_tip_confetti", "confetti"), map_text("gesture_tip_hearts", "hearts"),
            map_text("gesture_tip_smileys", "smileys"), map_text("gesture_tip_birthday", "a birthday surprise")
        };
        private readonly string[] effect_shows = new string[]
        {
            "🎉 " + map_text("gesture_show_confetti", "confetti"), "❤️ " + map_text("gesture_show_hearts", "hearts"),
            "😀 " + map_text("gesture_show_smileys", "smileys"), "🎂 " + map_text("gesture_show_birthday", "birthday")
        };

        // ---------------------------------------------------- Emoji -------------------

        /// <summary>
        /// The emoji panel's categories, each a list of picture codes as the emoji pictures are
        /// named (Twemoji style: lower-case hex code points joined by '-'). The first code of
        /// each is its tab's picture.
        /// </summary>
        private static readonly string[][] emoji_categories = new string[][]
        {
            // Smileys
            new string[] { "1f600", "1f603", "1f604", "1f601", "1f606", "1f605", "1f602", "1f923", "1f642", "1f609",
                "1f60a", "1f607", "1f60d", "1f618", "1f60b", "1f61c", "1f914", "1f928", "1f610", "1f611",
                "1f644", "1f62c", "1f60c", "1f634", "1f637", "1f912", "1f92f", "1f60e", "1f913", "1f641",
                "1f62e", "1f632", "1f633", "1f622", "1f62d", "1f631", "1f621", "1f620" },
            // Hands and people
            new string[] { "1f44b", "1f44d", "1f44e", "1f44c", "270c", "1f91e", "1f91d", "1f44f", "1f64c", "1f64f",
                "1f4aa", "1f440", "1f9d1", "1f468", "1f469", "1f46a", "1f64b", "1f937", "1f926", "1f483" },
            // Hearts and symbols
            new string[] { "2764", "1f9e1", "1f49b", "1f49a", "1f499", "1f49c", "1f5a4", "1f495", "1f496", "1f4af",
                "2705", "274c", "2757", "2753", "26a0", "1f6a8", "1f4a5", "1f4a4", "2728", "1f525" },
            // Nature and weather
            new string[] { "1f31e", "2600", "26c5", "1f327", "26c8", "1f329", "2744", "1f308", "1f30a", "1f30d",
                "1f319", "2b50", "1f333", "1f332", "1f338", "1f436", "1f431", "1f426", "1f41f", "1f98a" },
            // Food and drink
            new string[] { "2615", "1f375", "1f37a", "1f377", "1f355", "1f354", "1f35f", "1f32d", "1f370", "1f382",
                "1f36a", "1f34e", "1f34c", "1f353", "1f95e", "1f373" },
            // Activities, travel and things
            new string[] { "1f389", "1f388", "1f381", "1f3c6", "26bd", "1f3b5", "1f3a7", "1f4fb", "1f4e1", "1f4f6",
                "1f50b", "1f4a1", "1f50c", "1f4bb", "1f4f1", "260e", "1f4e7", "1f4e8", "1f4dd", "1f4ce",
                "1f514", "1f56f", "1f5fa", "1f9ed", "1f697", "2708", "1f680", "1f3e0", "26a1", "1f3f7" }
        };

        // ---------------------------------------------------- Vector maps -------------------

        /// <summary>
        /// The packed vector map of each detail level, coarse to fine, matched by the ending of
        /// the resource name.
        /// </summary>
        private static readonly string[] vector_files = new string[] { "land_coarse.geojson.gz", "land_medium.geojson.gz", "land_fine.geojson.gz" };

        /// <summary>Each level once loaded (null until then), and whether its load started or failed.</summary>
        private static readonly vector_level[] vector_levels = new vector_level[3];
        private static readonly bool[] vector_load_started = new bool[3];
        private static readonly bool[] vector_load_failed = new bool[3];

        /// <summary>Goes up each time a level finishes or fails loading.</summary>
        private static int vector_data_version;

        private static readonly object vector_lock = new object();
    }
}
