using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.Dictionary<string, string> dictionary_canned_messages = new System.Collections.Generic.Dictionary<string, string>();
        public static System.Drawing.Color color_background;
        public static System.Drawing.Color color_button_enabled_foreground;
        public static System.Drawing.Color color_button_set1_background;
        public static System.Drawing.Color color_button_set2_background;
        public static System.Drawing.Color color_foreground;
        public static System.Drawing.Color color_last_heard_callsign_unknown_background;
        public static System.IO.FileInfo[] profile_files() { return default; }
        public static System.Windows.Forms.FlatStyle button_style;
        public static bool beacon_start_upon_startup;
        public static bool can_switch_profile() { return default; }
        public static bool dark_mode;
        public static bool disable_leave_vmail_popup_alert;
        public static bool emcomm_allow_last_connections_peeking;
        public static bool emcomm_auto_reply_to_check_in_request;
        public static bool emcomm_automatic_incoming_file_approval;
        public static bool emcomm_disable_call_id_sending;
        public static bool emcomm_disable_cf_qsy_selector;
        public static bool emcomm_disable_snr_sending;
        public static bool emcomm_qsy_notify_by_broadcast;
        public static bool enter_to_send_message;
        public static bool gestures_form_is_open;
        public static bool linux_compatible_mode;
        public static bool load_configs;
        public static bool mute_all_sounds;
        public static bool replace_zero_slash;
        public static bool set_log_loc_state;
        public static bool set_log_name_state;
        public static bool set_log_qth_state;
        public static bool show_my_cqs_and_beacon_on_last_heard_list;
        public static bool show_visual_gestures;
        public static bool skip_cq_slot_selector;
        public static bool spell_check;
        public static bool switch_profile(string p0) { return default; }
        public static bool user_perform_application_restart;
        public static float data_stream_font_size;
        public static int screen_position_x;
        public static int screen_position_y;
        public static string callsigns_dropdown_mode = "";
        public static string canned_tag_send = "";
        public static string cat_commands_file_path = "";
        public static string data_stream_background_color = "";
        public static string data_stream_his_font_color = "";
        public static string data_stream_info_color = "";
        public static string data_stream_my_font_color = "";
        public static string data_stream_separator_color = "";
        public static string date_format = "";
        public static string datetime_format = "";
        public static string in_qso_with_name = "";
        public static string loc_distance_unit = "";
        public static string myantenna = "";
        public static string mycallsign = "";
        public static string myemail = "";
        public static string myfullcallsign = "";
        public static string mylocator = "";
        public static string myname = "";
        public static string mypower = "";
        public static string myqth = "";
        public static string myrig = "";
        public static string operation_mode = "";
        public static string reaction_id_1_char = "";
        public static string restart_with_ini = "";
        public static string set_log_loc = "";
        public static string set_log_name = "";
        public static string set_log_qth = "";
        public static string software_form_title() { return default; }
        public static string software_name = "";
        public static string time_format = "";
        public static string varac_default_startup_ini_file_pointer = "";
        public static string varac_ini_file = "";
        public static string varac_run_dir = "";
        public static string varac_website_address = "";
        public static string[] gestures_trigger_word_birthday = new string[0];
        public static string[] gestures_trigger_word_confetti = new string[0];
        public static string[] gestures_trigger_word_hearts = new string[0];
        public static string[] gestures_trigger_word_smiley = new string[0];
        public static void show_image(string p0, int p1 = default, int p2 = default) {  }
        public static void show_ptt_disabled_alert() {  }
    }
}
