/*
 * Holds the program-wide settings as static fields of the core class, with their defaults and the
 * file paths built from the run folder. set_paths fixes the run folder and picks the profile ini:
 * the one given at start, else the one the start-up pointer file names, else the default.
 * write_default_profile fills in missing keys and creates the data folders. load_settings then
 * reads the profile into the fields and hands the same ini to the other loaders. set_paths has to
 * run first, because the other methods read varac_run_dir and varac_ini_file. A profile switch
 * records restart_with_ini and closes the main windows, and start_new_instance launches the
 * program again with that profile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The program folder (with a trailing separator), the profile ini's file name in it, and
        /// the file whose text names the profile to load at start (Form22's "load last profile").
        /// </summary>
        public static string varac_run_dir = "";
        /// <summary>
        /// Only a file name, never a folder: set_paths keeps just Path.GetFileName of the chosen
        /// profile, and load_settings and load_frequency_scheduler open the ini by this name.
        /// </summary>
        public static string varac_ini_file = "";
        /// <summary>
        /// set_paths reads this only when no profile was given at start; its trimmed text is a
        /// profile name in the run folder.
        /// </summary>
        public static string varac_default_startup_ini_file_pointer = "";
        /// <summary>
        /// The profile the program restarts with after a profile switch ("" when none).
        /// </summary>
        public static string restart_with_ini = "";
        /// <summary>
        /// Set by a window that closed with changed settings; the core reloads them.
        /// </summary>
        public static bool load_configs;
        /// <summary>
        /// Set when the user asked for the restart, so closing doesn't ask again.
        /// </summary>
        public static bool user_perform_application_restart;
        public static bool beacon_required_restart;
        public static bool skip_backup_upon_exit;
        /// <summary>
        /// set_paths points this at the run folder's "_cat_commands.ini". profile_files leaves it
        /// out, because it shares the .ini extension with the profiles.
        /// </summary>
        public static string cat_commands_file_path = "";

        // Station identity ([MY_INFO]).
        public static string mycallsign = "";
        /// <summary>
        /// load_settings reads MyFullCall and falls back to the upper-cased Mycall; both values are
        /// stored upper-cased.
        /// </summary>
        public static string myfullcallsign = "";
        public static string mylocator = "";
        public static string myname = "";
        public static string myqth = "";
        public static string myrig = "";
        public static string myantenna = "";
        public static string mypower = "";
        public static string myemail = "";

        // The look every window takes.
        public static Color color_background = Color.FromArgb(240, 240, 240);
        /// <summary>
        /// These defaults give the light look, and every window takes its colours from them.
        /// </summary>
        public static Color color_foreground = Color.Black;
        public static Color color_button_enabled_foreground = Color.White;
        public static Color color_button_set1_background = Color.FromArgb(40, 110, 190);
        public static Color color_button_set2_background = Color.FromArgb(110, 116, 128);
        public static Color color_last_heard_callsign_unknown_background = Color.FromArgb(255, 245, 200);
        public static FlatStyle button_style = FlatStyle.Flat;
        public static bool dark_mode;
        /// <summary>
        /// The data stream colours are kept as colour names in strings, not as Color values.
        /// </summary>
        public static string data_stream_background_color = "White";
        public static string data_stream_my_font_color = "Blue";
        public static string data_stream_his_font_color = "DarkGreen";
        public static string data_stream_info_color = "DarkOrange";
        public static string data_stream_separator_color = "Gray";
        public static float data_stream_font_size = 10f;
        public static float mailbox_font_size = 9f;
        public static bool mailbox_font_fixed_width;
        public static string datetime_format = "yyyy-MM-dd HH:mm";
        public static string date_format = "yyyy-MM-dd";
        public static string time_format = "HH:mm";
        /// <summary>
        /// load_settings reads these from [OTHER] MapPositionX / MapPositionY. The current value is
        /// kept when a key is missing or isn't a number.
        /// </summary>
        public static int screen_position_x = 100;
        public static int screen_position_y = 100;

        // Behaviour.
        public static bool spell_check;
        /// <summary>
        /// Defaults to true when the key is missing, matching the ON that write_default_profile
        /// writes.
        /// </summary>
        public static bool linux_compatible_mode = true;
        public static bool enter_to_send_message = true;
        public static bool mute_all_sounds;
        public static bool replace_zero_slash;
        public static bool show_visual_gestures = true;
        public static bool show_my_cqs_and_beacon_on_last_heard_list;
        public static bool skip_cq_slot_selector;
        public static bool disable_leave_vmail_popup_alert;
        /// <summary>
        /// frequency_scheduler_start_up checks this: while it is set, a saved SCANNER start-up mode
        /// is not switched on.
        /// </summary>
        public static bool beacon_start_upon_startup;
        /// <summary>
        /// Both write_default_profile and load_settings fall back to "RECENT" here.
        /// </summary>
        public static string callsigns_dropdown_mode = "RECENT";
        public static string loc_distance_unit = "KM";
        /// <summary>
        /// The operation mode the console switches ("Simple" or "EmComm"); the [EMCOMM] options
        /// apply while it is "EmComm". Nothing reads it from the profile, so each start is Simple.
        /// </summary>
        public static string operation_mode = "Simple";
        public static string in_qso_with_name = "";
        public static string reaction_id_1_char = "\u2764";
        /// <summary>
        /// The chat shows earlier chats with the station on linking ([QSO]
        /// LoadChatHistoryUponConnection) and the recent chat at start ([QSO] LoadDatastreamHistory),
        /// datastream_load_history_rows rows of it.
        /// </summary>
        public static bool load_chat_history_upon_connection = true;
        public static bool datastream_load_history = true;
        public static int datastream_load_history_rows = 50;

        // EmComm options ([EMCOMM]); each applies only while operation_mode is "EmComm".
        public static bool emcomm_allow_last_connections_peeking;
        public static bool emcomm_auto_reply_to_check_in_request;
        public static bool emcomm_automatic_incoming_file_approval;
        public static bool emcomm_disable_call_id_sending;
        public static bool emcomm_disable_cf_qsy_selector;
        public static bool emcomm_disable_snr_sending;
        public static bool emcomm_qsy_notify_by_broadcast;
        public static bool emcomm_vmail_urgent_by_default;

        // The QSO log's right-click "set as" values (RichTextBoxExtensionsLog).
        public static string set_log_name = "";
        public static string set_log_qth = "";
        public static string set_log_loc = "";
        public static bool set_log_name_state;
        public static bool set_log_qth_state;
        public static bool set_log_loc_state;

        /// <summary>
        /// Canned messages by name ([CANNED_MESSAGES] CannedNameN / CannedMsgN); a text holding
        /// canned_tag_send is sent at once instead of being put in the input box.
        /// </summary>
        public static Dictionary<string, string> dictionary_canned_messages = new Dictionary<string, string>();
        public static string canned_tag_send = "<SND>";

        /// <summary>
        /// Words in a chat line or VMail that play a gesture on the other side.
        /// </summary>
        public static string[] gestures_trigger_word_confetti = { "CONGRATULATIONS", "CONGRATS", "WELL DONE" };
        public static string[] gestures_trigger_word_hearts = { "<3", "LOVE YOU", "88" };
        public static string[] gestures_trigger_word_smiley = { ":-)", ":)", "HIHI" };
        public static string[] gestures_trigger_word_birthday = { "HAPPY BIRTHDAY", "HBD" };

        /// <summary>
        /// The window title: the program's name and the profile (the console adds the callsign).
        /// </summary>
        public static string software_form_title()
        {
            // The title always starts with the program's name.
            string title = software_name;
            // The profile name is added only for a profile other than the default
            // "<software_name>.ini". For example, varac_ini_file "Portable.ini" gives
            // software_name + " [Portable]".
            if (varac_ini_file != "" && varac_ini_file != software_name + ".ini") title += " [" + Path.GetFileNameWithoutExtension(varac_ini_file) + "]";
            return title;
        }

        /// <summary>
        /// Sets the run folder, the profile and the files beside it; ini_name is the profile given
        /// at start ("" takes the start-up pointer's profile, else the default profile).
        /// </summary>
        public static void set_paths(string run_dir, string ini_name)
        {
            // The separator is added only when it is missing, so every path below can be built by
            // plain concatenation. For example, "C:\Radio" becomes "C:\Radio\", while "C:\Radio\"
            // is kept as it is.
            varac_run_dir = run_dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? run_dir : run_dir + Path.DirectorySeparatorChar;
            // None of these side files depend on ini_name, so every profile shares the same log,
            // data stream log, database, alert tags and CAT commands file.
            varac_default_startup_ini_file_pointer = varac_run_dir + software_name + "_startup_profile.txt";
            cat_commands_file_path = varac_run_dir + software_name + "_cat_commands.ini";
            log_file_varac_log = varac_run_dir + software_name + ".log";
            log_file_data_stream_log = varac_run_dir + software_name + "_datastream.log";
            db_file = varac_run_dir + software_name + ".db";
            alert_tags_file_name = varac_run_dir + software_name + "_alert_tags.txt";
            // The pointer file is read only when no profile was given at start; Trim removes any
            // spaces or line break around the name.
            if (ini_name == "" && File.Exists(varac_default_startup_ini_file_pointer))
            {
                ini_name = File.ReadAllText(varac_default_startup_ini_file_pointer).Trim();
                // The named profile must exist in the run folder. If it doesn't, the name is
                // dropped and the default profile is used.
                if (!File.Exists(varac_run_dir + ini_name)) ini_name = "";
            }
            // Only the file name is kept, so "D:\x\Field.ini" becomes "Field.ini". An empty name
            // gives "<software_name>.ini".
            varac_ini_file = ini_name == "" ? software_name + ".ini" : Path.GetFileName(ini_name);
        }

        /// <summary>
        /// Gives a profile the settings it lacks that the program and the settings window need
        /// (the modem on this machine, the usual intervals, the folders); a new profile gets all
        /// of them.
        /// </summary>
        public static void write_default_profile(string ini_path)
        {
            // This is checked before the IniFile is made, so it shows whether the file existed
            // before any key was written here.
            bool is_new = !File.Exists(ini_path);
            IniFile file = new IniFile(ini_path);
            void set(string key, string value, string section)
            {
                // A key is written only when it is missing, so values already in the profile are
                // never overwritten.
                if (!file.KeyExists(key, section)) file.Write(key, value, section);
            }
            set("Mycall", "", "MY_INFO");
            set("VarahfMainHost", "127.0.0.1", "VARAHF_CONFIG");
            set("VarahfMainPort", "8300", "VARAHF_CONFIG");
            set("VarahfMainKissPort", "8100", "VARAHF_CONFIG");
            set("VaraModemType", "VaraHF", "VARAHF_CONFIG");
            set("BeaconIntervalMinutes", "30", "BEACON");
            set("BeaconType", "ADVANCED", "BEACON");
            set("SlotStepHz", "500", "QSO");
            set("CallsignsDropdownMode", "RECENT", "QSO");
            set("LocatorsDistanceUnit", "KM", "QSO");
            set("LoadChatHistoryUponConnection", "ON", "QSO");
            set("LoadDatastreamHistory", "ON", "QSO");
            set("AllowIncomingPings", "ON", "QSO");
            set("AllowInfoRequest", "ON", "QSO");
            set("ExchangeCallSnrAfterQSY", "ON", "QSO");
            set("SendRelayNotifications", "ON", "VMAIL");
            set("AllowParking", "ON", "VMAIL");
            set("AllowPathFinder", "ON", "VMAIL");
            set("EnableChatContext", "ON", "AI");
            set("CRCHostmode", "ON", "PACTOR_CONFIGS");
            set("CRCHostmodeVersion", "5", "PACTOR_CONFIGS");
            set("RigFreqControlType", "NONE", "RIG_CONTROL");
            set("RigPTTControlType", "VOX", "RIG_CONTROL");
            set("AskBeforeClosing", "ON", "OTHER");
            set("MapPositionX", "100", "OTHER");
            set("MapPositionY", "100", "OTHER");
            set("MapSizeX", "1280", "OTHER");
            set("MapSizeY", "900", "OTHER");
            set("LinuxCompatibleMode", "ON", "OTHER");
            set("DBBusyTimeoutSeconds", "30", "OTHER");
            set("BackupRetention", "10", "DATA_RETENTIONS");
            set("BackupDirectory", varac_run_dir + "backup", "DATA_RETENTIONS");
            set("FrequencyOffsetHZ", "0", "RIG_CONTROL");
            set("FlrigHost", "127.0.0.1", "RIG_FLRIG_CONFIG");
            set("FlrigPort", "12345", "RIG_FLRIG_CONFIG");
            set("HamlibRigctldHost", "127.0.0.1", "RIG_HAMLIB_CONFIG");
            set("HamlibRigctldPort", "4532", "RIG_HAMLIB_CONFIG");
            set("ControlMethod", "TCP", "RIG_COM_CONFIGS");
            set("TCPHost", "127.0.0.1", "RIG_COM_CONFIGS");
            set("TCPPort", "4533", "RIG_COM_CONFIGS");
            set("DxClusterHost", "127.0.0.1", "QSO_LOGGING");
            set("DxClusterPort", "7300", "QSO_LOGGING");
            set("PstRotatorHost", "127.0.0.1", "ROTATOR");
            set("PstRotatorPort", "12000", "ROTATOR");
            set("DefaultAzimuth", "0", "ROTATOR");
            set("LoggerApp", "NONE", "QSO_LOGGING");
            set("LoggerAppSecondary", "NONE", "QSO_LOGGING");
            set("LoggerAppAPIPort", "2241", "QSO_LOGGING");
            set("IncomingFilesSizeLimit", "50000", "FILE_TRANSFER");
            set("IncomingFilesDir", varac_run_dir + "incoming", "FILE_TRANSFER");
            set("OutgoingFilesDir", varac_run_dir + "outgoing", "FILE_TRANSFER");
            set("AttachmentsDirectory", varac_run_dir + "attachments", "VMAIL");
            set("QSLCardDefaultSaveDir", varac_run_dir + "qsl", "QSL_CARD");
            set("BBSDirectory", varac_run_dir + "bbs", "BBS");
            set("HamPlayEnabled", "ON", "HAMPLAY");
            set("HamPlaySuppressMovePacketsFromDatastream", "OFF", "HAMPLAY");
            // The six folders are always created under the run folder, whatever the directory keys
            // above hold. Directory.CreateDirectory leaves an existing folder as it is.
            foreach (string dir in new[] { "backup", "incoming", "outgoing", "attachments", "qsl", "bbs" })
            {
                System.IO.Directory.CreateDirectory(varac_run_dir + dir);
            }
            // Logged only when the profile file didn't exist at entry.
            if (is_new) write_log("Profile created: " + ini_path);
        }

        /// <summary>
        /// Reads the profile's settings into the core's fields (at start, and again whenever a
        /// window sets load_configs).
        /// </summary>
        public static void load_settings()
        {
            // Opened with the bare profile name held in varac_ini_file.
            IniFile ini = new IniFile(varac_ini_file);
            // read gives the fallback for a missing or empty key, so an empty string is never
            // stored over a default.
            Func<string, string, string, string> read = (key, section, otherwise) =>
            {
                string value = ini.Read(key, section);
                return value == "" ? otherwise : value;
            };
            // on treats "ON", "1" or "TRUE" in any letter case as true. Any other non-empty value,
            // such as "OFF" or "yes", is false, and an empty key gives the fallback.
            Func<string, string, bool, bool> on = (key, section, otherwise) =>
            {
                string value = ini.Read(key, section);
                return value == "" ? otherwise : value == "ON" || value == "1" || value.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
            };
            // number also falls back when the text isn't an integer. For example, "30s" gives the
            // default, while "45" gives 45.
            Func<string, string, int, int> number = (key, section, otherwise) =>
            {
                return int.TryParse(ini.Read(key, section), out int value) ? value : otherwise;
            };

            mycallsign = read("Mycall", "MY_INFO", "").ToUpper();
            // The fallback is the mycallsign read just above, so this line must stay after it. A
            // profile without MyFullCall uses the upper-cased Mycall.
            myfullcallsign = read("MyFullCall", "MY_INFO", mycallsign).ToUpper();
            mylocator = read("MyLocator", "MY_INFO", "");
            myname = read("MyName", "MY_INFO", "");
            myqth = read("MyQTH", "MY_INFO", "");
            myrig = read("MyRig", "MY_INFO", "");
            myantenna = read("MyAntenna", "MY_INFO", "");
            mypower = read("MyPower", "MY_INFO", "");
            myemail = read("MyEmail", "MY_INFO", "");

            debug_mode = on("DebugMode", "DEBUG", false);
            ui_language = read("Language", "OTHER", "English");
            linux_compatible_mode = on("LinuxCompatibleMode", "OTHER", true);
            sqlite_deafult_timeout_seconds = number("DBBusyTimeoutSeconds", "OTHER", 30);
            spell_check = on("SpellCheck", "APPEARANCE", false);
            // The fallback is the field's current value, so a reload without these keys keeps the
            // position it had.
            screen_position_x = number("MapPositionX", "OTHER", screen_position_x);
            screen_position_y = number("MapPositionY", "OTHER", screen_position_y);

            backup_dir = read("BackupDirectory", "DATA_RETENTIONS", varac_run_dir + "backup");
            backup_retention = number("BackupRetention", "DATA_RETENTIONS", 10);

            allow_auto_qsy = on("AllowAutoQSY", "QSO", false);
            callsigns_dropdown_mode = read("CallsignsDropdownMode", "QSO", "RECENT");
            digipeat_via = read("DigipeatVia", "QSO", "");
            load_chat_history_upon_connection = on("LoadChatHistoryUponConnection", "QSO", true);
            datastream_load_history = on("LoadDatastreamHistory", "QSO", true);
            // This is set to 50 on every load; no profile key changes it.
            datastream_load_history_rows = 50;
            loc_distance_unit = read("LocatorsDistanceUnit", "QSO", "KM");
            show_my_cqs_and_beacon_on_last_heard_list = on("ShowMyCQsAndBeacons", "QSO", false);
            skip_cq_slot_selector = on("SkipCqSlotSelector", "QSO", false);
            slot_step = number("SlotStepHz", "QSO", 500);
            cq_alert_popup_enabled = on("CQShowPopupAlert", "QSO", false);
            allow_non_ham_radio_callsigns = on("AllowNonHamRadioCallsigns", "QSO", false);
            disable_leave_vmail_popup_alert = on("DisableLeaveVmailPopupAlert", "QSO", false);
            auto_away = on("AutoAway", "QSO", false);
            auto_away_minutes = number("AutoAwayMinutes", "QSO", 10);

            emcomm_allow_last_connections_peeking = on("AllowLastConnectionsPeeking", "EMCOMM", false);
            emcomm_auto_reply_to_check_in_request = on("AutoReplyCheckinRequest", "EMCOMM", false);
            emcomm_automatic_incoming_file_approval = on("AutomaticIncomingFileApproval", "EMCOMM", false);
            emcomm_disable_call_id_sending = on("DisableCallIDSending", "EMCOMM", false);
            emcomm_disable_cf_qsy_selector = on("DisableCallingFrequencyQSYSelector", "EMCOMM", false);
            emcomm_disable_snr_sending = on("DisableSNRSending", "EMCOMM", false);
            emcomm_qsy_notify_by_broadcast = on("QSYNotifyViaBroadcast", "EMCOMM", false);
            emcomm_vmail_urgent_by_default = on("VMailUrgentByDefault", "EMCOMM", false);

            vara_modem_type = read("VaraModemType", "VARAHF_CONFIG", "VaraHF");
            // The modem in use ([OTHER] MainModemType: VARA or PACTOR).
            main_modem_type = read("MainModemType", "OTHER", "VARA").ToUpper() == "PACTOR" ? "PACTOR" : "VARA";
            load_pactor_settings();
            beacon_start_upon_startup = on("StartBeaconUponStartup", "BEACON", false);
            file_incoming_file_size_limit = number("IncomingFilesSizeLimit", "FILE_TRANSFER", 50000);
            file_outgoing_dir = read("OutgoingFilesDir", "FILE_TRANSFER", varac_run_dir + "outgoing");
            // Attachments are on whenever AttachmentsDirectory holds any text.
            // write_default_profile always fills that key in.
            enable_vmail_attachment = read("AttachmentsDirectory", "VMAIL", "") != "";
            rig_freq_control_type = read("RigFreqControlType", "RIG_CONTROL", "NONE");
            pstrotator_auto_rotate = read("AutoRotate", "ROTATOR", "");

            gps_enabled = on("GPSEnabled", "GPS", false);
            gps_port_name = read("ComPort", "GPS", "");
            gps_reconnect_indefinitely = on("ReconnectGPSIndefinitely", "GPS", false);
            gps_baud_rate = number("BaudRate", "GPS", 4800);
            gps_parity = read("Parity", "GPS", "None");
            gps_data_bits = number("DataBits", "GPS", 8);
            gps_stop_bits = read("StopBits", "GPS", "One");
            gps_remember_last_position = on("RememberLastPosition", "GPS", false);
            gps_write_data_to_file = on("WriteGPSDataToFile", "GPS", false);
            gps_write_data_to_file_name = read("WriteGPSDataToFileName", "GPS", "");
            gps_manual_data_enabled = on("ManualGPSDataEnabled", "GPS", false);
            gps_manual_data = read("ManualGPSData", "GPS", "");
            // The locator read from MyLocator above and the stored LastGPSLocator both go to
            // gps_start_locator, and its result becomes mylocator, so this must come after
            // MyLocator is read.
            mylocator = gps_start_locator(mylocator, read("LastGPSLocator", "GPS", ""));
            pskreporter_upload = on("PSKReporterUpload", "QSO_LOGGING", false);
            pskreporter_self_report = on("PSKReporterSelfReport", "QSO_LOGGING", false);
            pskreporter_host = read("PSKReporterHost", "QSO_LOGGING", "127.0.0.1");
            pskreporter_port = read("PSKReporterPort", "QSO_LOGGING", "4739");
            ale_enabled = on("ALEEnabled", "ALE", false);
            ale_skip_connect_approval = on("ALESkipConnectApproval", "ALE", false);
            ai_activated = on("EnableAI", "AI", false);
            // The stored text is kept in its encrypted form, but only when unhash of it gives
            // something non-empty; otherwise the field is "".
            ai_api_key_encrypted = unhash(read("APIKeyEncrypted", "AI", "")) == "" ? "" : read("APIKeyEncrypted", "AI", "");
            ai_model_name = read("ModelName", "AI", "");
            ai_api_timeout_seconds = number("APITimeoutSeconds", "AI", 30);
            ai_limit_response_characters = number("LimitResponseCharacters", "AI", 200);
            ai_enable_chat_context = on("EnableChatContext", "AI", true);
            ai_limit_interactions_per_qso = number("LimitInteractionsPerQSO", "AI", 0);
            ai_limit_access_to_callsigns = on("LimitAccessToCallsigns", "AI", false);
            ai_limit_access_to_callsigns_list = read("LimitAccessToCallsignsList", "AI", "");
            ai_customization_prompt = read("CustomizationPrompt", "AI", "");
            ai_translate_language = read("TranslateLanguage", "AI", "English");
            ai_endpoint_url = read("EndpointURL", "AI", "http://127.0.0.1:8088/v1/chat/completions");
            // The API runs only when both feature_api and the profile's Enabled key are set; the
            // LAN listener below follows the same rule.
            api_enabled = feature_api && on("Enabled", "API", false);
            api_port = number("Port", "API", api_default_port);
            // The field holds the unhashed token, not the text as stored in the profile.
            api_token = unhash(read("Token", "API", ""));
            api_lan_enabled = feature_api && on("LanEnabled", "API", false);
            api_lan_port = number("LanPort", "API", api_default_lan_port);
            bbs_enabled = on("EnableBBS", "BBS", false);
            bbs_dir = read("BBSDirectory", "BBS", varac_run_dir + "bbs");
            email_gateway_enabled = on("EnableEmailGateway", "EMAIL_GATEWAY", false);
            email_gateway_auto_relay = on("AutoRelay", "EMAIL_GATEWAY", false);
            load_vmail_link_settings(ini);
            varac_cluster_enabled = on("ClusterEnabled", "VARAC_CLUSTER", false);
            varac_cluster_instance_number = number("InstanceNumber", "VARAC_CLUSTER", 1);
            varac_cluster_instance_name = read("InstanceName", "VARAC_CLUSTER", "");
            varac_cluster_gps_mode = read("ClusterGPSMode", "VARAC_CLUSTER", "");
            varac_cluster_ptt_lock = on("PTTLock", "VARAC_CLUSTER", false);
            hamplay_enabled = on("HamPlayEnabled", "HAMPLAY", true);
            hamplay_suppress_move_packets_from_datastream = on("HamPlaySuppressMovePacketsFromDatastream", "HAMPLAY", false);
            // This runs after the two HamPlay fields above are read, so it applies the values just
            // loaded.
            hamplay_apply_settings();

            // The dictionary is cleared first, so a canned message removed from the profile
            // doesn't stay after a reload.
            dictionary_canned_messages.Clear();
            // Twelve slots are read, and a slot with an empty name is skipped. When two slots
            // share a name, the later one wins: if CannedName2 and CannedName5 are both "Hi",
            // CannedMsg5 is kept.
            for (int i = 1; i <= 12; i++)
            {
                string name = ini.Read("CannedName" + i, "CANNED_MESSAGES");
                if (name != "") dictionary_canned_messages[name] = ini.Read("CannedMsg" + i, "CANNED_MESSAGES");
            }
            load_link_settings(ini);
            alert_tags_reload_if_changed();
            // This needs ale_enabled, read above, because frequency_scheduler_steps offers ALE
            // only when it is on. A running mode whose list is now empty is switched off there.
            load_frequency_scheduler();
            load_rig_settings(ini);
            // Cleared only after every loader above has run.
            load_configs = false;
        }

        /// <summary>
        /// The profile ini files in the run folder.
        /// </summary>
        public static FileInfo[] profile_files()
        {
            // Full paths are compared, so only the CAT commands file is left out. The profiles
            // come back sorted by file name.
            return new DirectoryInfo(varac_run_dir).GetFiles("*.ini")
                .Where(f => f.FullName != Path.GetFullPath(cat_commands_file_path))
                .OrderBy(f => f.Name).ToArray();
        }

        /// <summary>
        /// A profile can be switched only while no link is up or being made.
        /// </summary>
        public static bool can_switch_profile()
        {
            // True only while there is no link up and none being made.
            return !connected_to_station && !trying_to_connect_station;
        }

        /// <summary>
        /// Closes the program and starts it again with the profile ini_file; false when a switch
        /// isn't possible now.
        /// </summary>
        public static bool switch_profile(string ini_file)
        {
            // ini_file is a name in the run folder. On false nothing has been changed.
            if (!can_switch_profile() || !File.Exists(varac_run_dir + ini_file)) return false;
            // Recorded before the windows close, so start_new_instance can pass it on to the new
            // process.
            restart_with_ini = ini_file;
            // Set before closing, so the closing windows treat this as a restart the user asked
            // for.
            user_perform_application_restart = true;
            write_log("Switching to profile " + ini_file);
            // ToList copies the open forms first, so closing them can't change the collection
            // while it is being walked.
            foreach (VarAC main in Application.OpenForms.OfType<VarAC>().ToList())
            {
                // BeginInvoke posts Close to each form's UI thread, so this works from any thread
                // and returns before the windows close.
                main.BeginInvoke((Action)(() => main.Close()));
            }
            // True means the close was requested, not that it has finished.
            return true;
        }

        /// <summary>
        /// Starts this program again as a new process, with the profile restart_with_ini when one
        /// is set.
        /// </summary>
        public static void start_new_instance()
        {
            string exe = Application.ExecutablePath;
            // The profile name is quoted so that a name with spaces stays one argument; without a
            // profile no argument is passed.
            string args = restart_with_ini != "" ? "\"" + restart_with_ini + "\"" : "";
            // Type.GetType("Mono.Runtime") is non-null only when running on Mono. In that case the
            // executable's quoted path is handed to the mono command.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Process.Start("mono", "\"" + exe + "\" " + args);
            }
            else
            {
                // Otherwise the executable is started directly with the same arguments.
                Process.Start(exe, args);
            }
        }
    }
}
