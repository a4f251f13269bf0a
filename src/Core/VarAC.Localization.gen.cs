using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool ai_translate_in_progress;
        public static bool ui_language_from_file;
        public static string ai_translate_response = "";
        public static string ai_translate_type = "";
        public static string ai_translate_vmail_tag_message = "";
        public static string ai_translate_vmail_tag_subject = "";
        public static string direction = "";
        public static string get_localization_text(global::VarAC.IniFile p0, string p1) { return default; }
        public static string messagebox_error_opening_file_header = "";
        public static string messagebox_pactor_level_change_mid_link_details = "";
        public static string messagebox_pactor_level_change_mid_link_header = "";
        public static string text_label_game_status_abort = "";
        public static string text_label_game_status_draw = "";
        public static string text_label_game_status_invitation_accepted = "";
        public static string text_label_game_status_invitation_received = "";
        public static string text_label_game_status_invitation_sent = "";
        public static string text_label_game_status_rematch = "";
        public static string text_label_game_status_rematch_invitation_accepted = "";
        public static string text_label_game_status_rematch_invitation_sent = "";
        public static string text_label_game_status_their_turn = "";
        public static string text_label_game_status_they_win = "";
        public static string text_label_game_status_you_win = "";
        public static string text_label_game_status_your_turn = "";
        public static string text_message_no_previous_chats = "";
        public static string text_message_previous_chats_displayed_above = "";
        public static string ui_language = "";
        public static string ui_language_file_path = "";
        public string closing_text_closing_software = "";
        public string messagebox_cannot_send_message_while_in_a_ping_seesion_details = "";
        public string messagebox_cannot_send_message_while_in_a_ping_seesion_header = "";
        public string messagebox_cant_send_path_finder_now_wait_details = "";
        public string messagebox_cant_send_path_finder_now_wait_header = "";
        public string messagebox_cant_switch_profile_details = "";
        public string messagebox_cant_switch_profile_header = "";
        public string messagebox_change_settings_not_allowed_details = "";
        public string messagebox_change_settings_not_allowed_header = "";
        public string messagebox_changing_info_not_allowed_details = "";
        public string messagebox_changing_info_not_allowed_header = "";
        public string messagebox_send_file_prepare_exception_details = "";
        public string messagebox_send_file_prepare_exception_header = "";
        public string messagebox_switching_to_2300Hz_bandwidth_details = "";
        public string messagebox_switching_to_2300Hz_bandwidth_header = "";
        public string messagebox_switching_to_2750Hz_bandwidth_details = "";
        public string messagebox_switching_to_2750Hz_bandwidth_header = "";
        public string messagebox_switching_to_emcomm_mode_on_the_cf_details = "";
        public string messagebox_switching_to_emcomm_mode_on_the_cf_header = "";
        public string text_button_tune = "";
        public string text_button_tune_stop = "";
    }
}
