/*
 * Supplies the interface texts: each one starts as an English field value, and a language file can
 * replace it. load_localization builds the file path from ui_language and sets direction. It then
 * overwrites each public string field whose name starts with messagebox_, text_ or closing_text_
 * with the file's main_-prefixed key. get_localization_text keeps one parsed table, shared under a
 * lock, and reparses it when the path or the file's write time changes. An empty lookup result
 * always means "use the English text". localized_text reads the file only after load_localization
 * has set ui_language_from_file and ui_language_file_path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The interface language ([OTHER] Language); "English" uses the texts in the code. Any
        /// other language is read from languages/&lt;language&gt;.ini in the run folder.
        /// </summary>
        public static string ui_language = "English";
        /// <summary>
        /// Set only by load_localization: true when the language is not English and its file
        /// exists. While it is false, localized_text returns the English default without touching
        /// the disk.
        /// </summary>
        public static bool ui_language_from_file;
        /// <summary>
        /// Built by load_localization as &lt;run dir&gt;/languages/&lt;language&gt;.ini.
        /// get_localization_text uses it when called without an ini.
        /// </summary>
        public static string ui_language_file_path = "";
        /// <summary>
        /// "rtl" for a right-to-left language file, else "ltr".
        /// </summary>
        public static string direction = "ltr";

        /// <summary>
        /// A file key is "main_" plus the field name, for example main_text_label_game_status_draw.
        /// The {{...}} markers in these texts are kept exactly as the file or the code gives them.
        /// </summary>
        public static string messagebox_error_opening_file_header = "Error opening file";
        public static string messagebox_pactor_level_change_mid_link_header = "PACTOR level change";
        public static string messagebox_pactor_level_change_mid_link_details = "Changing the PACTOR level during a link asks the other station to make the link again at the new level. Change it?";
        public static string text_label_game_status_abort = "The game was aborted";
        public static string text_label_game_status_draw = "It's a draw";
        public static string text_label_game_status_invitation_accepted = "Invitation accepted";
        public static string text_label_game_status_invitation_received = "You were invited to play";
        public static string text_label_game_status_invitation_sent = "Invitation sent, waiting for the other station";
        public static string text_label_game_status_rematch = "Rematch requested";
        public static string text_label_game_status_rematch_invitation_accepted = "Rematch accepted";
        public static string text_label_game_status_rematch_invitation_sent = "Rematch invitation sent";
        public static string text_label_game_status_their_turn = "Their turn";
        public static string text_label_game_status_they_win = "They win";
        public static string text_label_game_status_you_win = "You win!";
        public static string text_label_game_status_your_turn = "Your turn";
        public static string text_message_no_previous_chats = "--- No previous chats with {{connected_to_callsign}} ---";
        public static string text_message_previous_chats_displayed_above = "--- Last {{datastream_load_history_rows}} messages with {{connected_to_callsign}} displayed above ---";

        /// <summary>
        /// Unlike the static texts above, these are set on the instance that runs
        /// load_localization.
        /// </summary>
        public string closing_text_closing_software = "Closing, please wait...";
        public string messagebox_cannot_send_message_while_in_a_ping_seesion_header = "Ping session";
        public string messagebox_cannot_send_message_while_in_a_ping_seesion_details = "Messages cannot be sent during a ping. Wait for the ping to end.";
        public string messagebox_cant_send_path_finder_now_wait_header = "Path finder";
        public string messagebox_cant_send_path_finder_now_wait_details = "A path finder was sent a short while ago. Please wait before sending another one.";
        public string messagebox_cant_switch_profile_header = "Can't switch profile";
        public string messagebox_cant_switch_profile_details = "The profile can't be switched while connected or connecting to a station.";
        public string messagebox_change_settings_not_allowed_header = "Settings can't be changed now";
        public string messagebox_change_settings_not_allowed_details = "Settings can't be changed while connected or connecting to a station.";
        public string messagebox_changing_info_not_allowed_header = "My info can't be changed now";
        public string messagebox_changing_info_not_allowed_details = "Your station info can't be changed while connected or connecting to a station.";
        public string messagebox_send_file_prepare_exception_header = "Can't send the file";
        public string messagebox_send_file_prepare_exception_details = "The file could not be prepared for sending.";
        public string messagebox_switching_to_2300Hz_bandwidth_header = "Bandwidth 2300 Hz";
        public string messagebox_switching_to_2300Hz_bandwidth_details = "The modem is switching to 2300 Hz bandwidth.";
        public string messagebox_switching_to_2750Hz_bandwidth_header = "Bandwidth 2750 Hz";
        public string messagebox_switching_to_2750Hz_bandwidth_details = "The modem is switching to 2750 Hz bandwidth. Make sure your radio's filter passes it.";
        public string messagebox_switching_to_emcomm_mode_on_the_cf_header = "EmComm mode on the calling frequency";
        public string messagebox_switching_to_emcomm_mode_on_the_cf_details = "You are on a calling frequency. EmComm traffic should move off the calling frequency when possible.";
        public string text_button_tune = "TUNE";
        public string text_button_tune_stop = "STOP TUNE";

        /// <summary>
        /// Guards the cached path, time and table together, so that a reload and a lookup never mix
        /// two files.
        /// </summary>
        static readonly object localization_lock = new object();
        static string localization_loaded_path = "";
        static DateTime localization_loaded_time;
        static Dictionary<string, string> localization_table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A user text: the chosen language file's key when one is loaded, otherwise the English
        /// default.
        /// </summary>
        public static string localized_text(string key, string english)
        {
            // A key missing from the file, or written as "key=" with nothing after it, gives "",
            // so the English text is returned.
            string text = ui_language_from_file ? get_localization_text(null, key) : "";
            return text != "" ? text : english;
        }

        /// <summary>
        /// The text of key in the language file (ini, or the chosen language file when ini is
        /// null), or "" when there is none, so that the caller keeps its English default.
        /// </summary>
        public static string get_localization_text(IniFile ini, string key)
        {
            try
            {
                // The ini object supplies only its path. Only one table is cached, so alternating
                // between two paths reparses the file on every call.
                string path = ini != null ? ini.file_path : ui_language_file_path;
                // A missing file returns "" and leaves the cached table as it was.
                if (string.IsNullOrEmpty(path) || !File.Exists(path)) return "";
                lock (localization_lock)
                {
                    // Comparing write times means a file edited while running is reparsed on the
                    // next lookup.
                    DateTime written = File.GetLastWriteTimeUtc(path);
                    if (path != localization_loaded_path || written != localization_loaded_time)
                    {
                        localization_table = read_language_file(path);
                        localization_loaded_path = path;
                        localization_loaded_time = written;
                    }
                    // Keys match regardless of case because the table uses OrdinalIgnoreCase.
                    return localization_table.TryGetValue(key, out string value) ? value : "";
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error is logged and yields "", so the caller falls back to its
                // English text.
                write_log("ERROR reading language text " + key + ": " + ex.Message);
                return "";
            }
        }

        // Every key=value line of a language file, in any section; \n in a value is a new line.
        static Dictionary<string, string> read_language_file(string path)
        {
            // Section headers are ignored, so when a key appears in two sections the later line
            // wins.
            var table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                // eq <= 0 skips lines without '=' and lines starting with it. For "a=b=c", the key
                // is "a" and the value is "b=c".
                if (line.StartsWith("[") || line.StartsWith(";") || eq <= 0) continue;
                // The \r\n escape is replaced before \n. In the other order, "\r\n" would become a
                // backslash-r followed by a line feed.
                table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\r\\n", "\r\n").Replace("\\n", "\n");
            }
            return table;
        }

        /// <summary>
        /// Chooses the language file for ui_language and loads the core's own texts from it.
        /// </summary>
        public void load_localization()
        {
            // For example, ui_language "Deutsch" gives <run dir>/languages/Deutsch.ini.
            ui_language_file_path = Path.Combine(varac_run_dir, "languages", ui_language + ".ini");
            // "English" never reads a file, even if English.ini exists.
            ui_language_from_file = ui_language != "English" && File.Exists(ui_language_file_path);
            // Reset before the check, so that choosing English or a missing file leaves
            // left-to-right.
            direction = "ltr";
            if (!ui_language_from_file) return;
            IniFile ini = new IniFile(ui_language_file_path);
            string value = get_localization_text(ini, "direction");
            if (value != "") direction = value;
            // Reflection covers the public static and instance fields of the whole partial class,
            // including those declared in other files.
            foreach (var field in typeof(VarAC).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance))
            {
                if (field.FieldType != typeof(string)) continue;
                // Fields without these prefixes, such as ui_language and direction, are never
                // overwritten. For example, closing_text_closing_software reads
                // main_closing_text_closing_software.
                if (!field.Name.StartsWith("messagebox_") && !field.Name.StartsWith("text_") && !field.Name.StartsWith("closing_text_")) continue;
                value = get_localization_text(ini, "main_" + field.Name);
                // Static fields are set with a null target and instance fields on this. A field
                // whose key is absent or empty keeps the text it already holds.
                if (value != "") field.SetValue(field.IsStatic ? null : this, value);
            }
        }
    }
}
