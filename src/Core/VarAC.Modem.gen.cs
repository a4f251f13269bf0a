using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public System.DateTime beacon_last_tx_time;
        public System.DateTime last_his_is_typing_status_time;
        public System.DateTime last_my_is_typing_status_time;
        public bool beacon_one_time_active;
        public bool cq_in_progress;
        public bool file_incoming_in_packet;
        public bool his_is_typing_status;
        public bool varahf_launch_upon_modem_connect;
        public class PactorSpeedSNR { public int bps; }
        public int beacon_interval_minutes;
        public int his_sn_avg;
        public int his_sn_last;
        public int last_speed_bps;
        public int last_speed_level;
        public int my_sn_last;
        public int pactor_fska_level;
        public int pactor_fska_level_max;
        public int pactor_level;
        public int vara_alc_drive_level;
        public static PactorSpeedSNR pactor_speed_snr_last;
        public static System.Collections.Concurrent.ConcurrentQueue<byte[]> queue_relay_notifications_and_broadcast_outgoing = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
        public static System.Collections.Concurrent.ConcurrentQueue<string> message_queue = new System.Collections.Concurrent.ConcurrentQueue<string>();
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int>> his_sn_arr = new System.Collections.Generic.List<System.Tuple<System.DateTime, int>>();
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int>> my_sn_arr = new System.Collections.Generic.List<System.Tuple<System.DateTime, int>>();
        public static System.DateTime path_finder_last_send_time;
        public static System.DateTime qso_starttime;
        public static System.Threading.Thread message_form_thread;
        public static System.Tuple<string, string, string, string> decode_ax25_message(byte[] p0) { return default; }
        public static System.Tuple<string, string, string> cq_alert_popup_connect_to_data;
        public static System.Tuple<string, string, string> decode_path_finder_response(string p0) { return default; }
        public static bool beacon_active;
        public static bool beacon_in_progress;
        public static bool beacon_paused;
        public static bool connected_to_station;
        public static bool connecting_callsign_from_map;
        public static bool cq_alert_popup_enabled;
        public static bool cq_alert_popup_form_is_open;
        public static bool cq_while_freq_is_busy;
        public static bool enable_vmail_attachment;
        public static bool file_incoming;
        public static bool incoming_file_alert_form_thread_stop_signal;
        public static bool incoming_ping;
        public static bool is_broadcast_cancelled(byte[] p0) { return default; }
        public static bool last_connections_peeking_used;
        public static bool last_heard_peeking_used;
        public static bool outgoing_ping;
        public static bool pactor_5_support;
        public static bool pactor_change_level_mid_link_expecting_reconnect;
        public static bool pactor_connected_to_modem;
        public static bool pactor_gps_channel_failed;
        public static bool pactor_modem_panel_form_is_open;
        public static bool pactor_waterfall_paused;
        public static bool path_finder_form_is_open;
        public static bool send_file_image_compress_dialog_cancel_clicked;
        public static bool trying_to_connect_station;
        public static bool vara_registered;
        public bool map_action_link(string action) { return default; }
        public static bool vara_connected_to_modem;
        public static bool varahf_restart_in_progress;
        public static bool waiting_on_slot;
        public static byte[] encode_ax25_message(string p0, string p1, string p2, string p3) { return default; }
        public static byte[] pactor_fft_bins = new byte[0];
        public static double path_finder_wait_time_seconds;
        public static int api_default_lan_port = 8766;
        public static int api_default_port = 8765;
        public static int file_incoming_file_size_limit;
        public static int his_sn_first;
        public static int incoming_message_length;
        public static int incoming_message_position;
        public static int my_sn_first;
        public static int pactor_fft_sequence;
        public static int pactor_level_currently_selected;
        public static int pactor_level_last;
        public static int pactor_long_path_connect;
        public static int pactor_max_packet_retries;
        public static int pactor_speed_level_last;
        public static int pskreporter_self_report_interval_seconds;
        public static int pskreporter_self_report_minimum_time_sec;
        public static int vara_retries;
        public static int varahf_outgoing_buffer_size;
        public static int[] pactor_panel_leds = new int[0];
        public static string bbs_download_file_name_from_other_form = "";
        public static string broadcast_message_from_other_form = "";
        public static string broadcast_on_air = "";
        public static string connect_to_callsign = "";
        public static string connected_to_callsign = "";
        public static string connected_to_fullcallsign = "";
        public static string connecting_callsign = "";
        public static string connecting_callsign_band = "";
        public static string connecting_callsign_slot = "";
        public static string connecting_callsign_time = "";
        public static string current_vara_bw = "";
        public static string digipeat_via = "";
        public static string enqueue_message_from_other_form = "";
        public static string file_outgoing_dir = "";
        public static string file_outgoing_name = "";
        public static string file_outgoing_path_original_uncompressed = "";
        public static string main_modem_type = "";
        public static string pactor_link_status = "";
        public static string pactor_message_terminator = "";
        public static string pactor_modem_panel_connect_data = "";
        public static string pactor_modem_panel_monitor_channel_status = "";
        public static string pactor_modem_panel_monitor_connected = "";
        public static string pactor_modem_panel_monitor_data = "";
        public static string path_finder_callsign = "";
        public static string path_finder_response_header = "";
        public static string path_finder_tag_to = "";
        public static string path_finder_text(string p0, string p1) { return default; }
        public static string pinging_callsign = "";
        public static string reaction_from_other_form = "";
        public static string remove_relay_notif_indication_for_callsign = "";
        public static string send_path_finder(string p0) { return default; }
        public static string signal_connect_callsign = "";
        public static string tag_ai_prompt_prefix = "<AI_PROMPT_PREFIX>";
        public static string tag_bbs_list_request = "<BBS_LIST_REQUEST>";
        public static string tag_decode(string p0, string p1) { return default; }
        public static string tag_email_gateway_address_request = "<EMAIL_GATEWAY_ADDRESS_REQUEST>";
        public static string tag_emcomm_checkin_request = "<EMCOMM_CHECKIN_REQUEST>";
        public static string tag_emcomm_last_connected_peeking_request = "<EMCOMM_LAST_CONNECTED_PEEKING_REQUEST>";
        public static string tag_info = "<INFO>";
        public static string tag_init_antenna = "<INIT_ANTENNA>";
        public static string tag_init_callsign = "<INIT_CALLSIGN>";
        public static string tag_init_email = "<INIT_EMAIL>";
        public static string tag_init_frequency_scheduler_plan = "<INIT_FREQUENCY_SCHEDULER_PLAN>";
        public static string tag_init_gpslocator = "<INIT_GPSLOCATOR>";
        public static string tag_init_hcall = "<INIT_HCALL>";
        public static string tag_init_hlocator = "<INIT_HLOCATOR>";
        public static string tag_init_hname = "<INIT_HNAME>";
        public static string tag_init_hqth = "<INIT_HQTH>";
        public static string tag_init_icebreaker = "<INIT_ICEBREAKER>";
        public static string tag_init_locator = "<INIT_LOCATOR>";
        public static string tag_init_my_date_time = "<INIT_MY_DATE_TIME>";
        public static string tag_init_name = "<INIT_NAME>";
        public static string tag_init_power = "<INIT_POWER>";
        public static string tag_init_qth = "<INIT_QTH>";
        public static string tag_init_rig = "<INIT_RIG>";
        public static string tag_init_utc_date = "<INIT_UTC_DATE>";
        public static string tag_init_utc_date_time = "<INIT_UTC_DATE_TIME>";
        public static string tag_init_utc_time = "<INIT_UTC_TIME>";
        public static string tag_is_typing = "<IS_TYPING>";
        public static string tag_last_heard_peeking_callsign_request = "<LAST_HEARD_PEEKING_CALLSIGN_REQUEST>";
        public static string tag_last_heard_peeking_request = "<LAST_HEARD_PEEKING_REQUEST>";
        public static string tag_message_parking = "<MESSAGE_PARKING>";
        public static string tag_message_parking_urgent = "<MESSAGE_PARKING_URGENT>";
        public static string tag_parking_scheduled_peaking_request = "<PARKING_SCHEDULED_PEAKING_REQUEST>";
        public static string tag_reaction = "<REACTION>";
        public static string tag_reply_chat = "<REPLY_CHAT>";
        public static string tag_request_gps = "<REQUEST_GPS>";
        public static string tag_request_locator = "<REQUEST_LOCATOR>";
        public static string tag_send_file_abort = "<SEND_FILE_ABORT>";
        public static string tag_send_file_packet = "<SEND_FILE_PACKET>";
        public static string tag_send_file_ready = "<SEND_FILE_READY>";
        public static string tag_sn = "<SN>";
        public static string tag_snr_request = "<SNR_REQUEST>";
        public static string tag_version = "<VERSION>";
        public static string tag_vmail_relay_peeking = "<VMAIL_RELAY_PEEKING>";
        public static string text_message_too_long = "";
        public static string vara_modem_type = "";
        public static string verbose_snr_invitation_form_response = "";
        public static string[] tag_welcome_msg_forbidden_string_array = new string[0];
        public static void cancel_queued_broadcast(byte[] p0) {  }
        public static void refresh_message_queue_textbox() {  }
        public string message_being_sent = "";
        public void send_file() {  }
    }
}
