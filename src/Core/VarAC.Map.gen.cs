using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public System.Collections.Generic.IEnumerable<string> map_take_chat_messages_from_queue() { return default; }
        public System.Collections.Generic.List<map_menu_entry> map_menu_items() { return default; }
        public bool is_typing_due(int text_length) { return default; }
        public bool map_log_link() { return default; }
        public bool map_remove_from_queue(string p0) { return default; }
        public class cluster_view_instance { public bool email_gateway; public int frequency; public string gps_nmea; public int id; public string name; public bool sender_node; }
        public class cluster_view_message { public int status_id; public System.DateTime time; }
        public class map_alert { public string name; public string tag; public string text; public System.DateTime time; public bool unread; }
        public class map_broadcast { public string band; public string from; public string guid; public string snr; public string text; public System.DateTime time; public string to; public string via; }
        public class map_chat_line { public int chat_id; public string file_path; public bool is_history; public int reaction_id; public string reply_callsign; public string reply_text; public string text; public System.DateTime time; public int type; }
        public class map_data { public string band; public string callsign; public string diploma; public bool emcomm; public int instance; public string instance_name; public bool is_ai_gateway; public bool is_bbs; public bool is_email_gateway; public bool is_scanning; public string locator; public string slot; public string snr; public System.DateTime time; public string type; }
        public class map_held_vmail { public int count; public bool urgent; }
        public class map_instance { public int frequency; public int id; public System.DateTime last_seen; public string mode; public string name; }
        public class map_me { public string callsign; public string locator; public map_me() { } public map_me(string callsign, string locator) { this.callsign = callsign; this.locator = locator; } }
        public class map_menu_entry { public bool enabled; public bool grey; public System.Collections.Generic.List<map_menu_entry> items; public string name; public bool separator; public string text; }
        public class map_notification { public string callsign; public int id; public bool is_new; public bool is_read; public string message; public System.DateTime time; public string title; public int type; }
        public enum remote_station_state { RX = 0, TX = 1 }
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<map_alert>> map_get_alerts(int p0) { return default; }
        public static System.Collections.Generic.Dictionary<string, bool> map_get_relay_notifications() { return default; }
        public static System.Collections.Generic.Dictionary<string, map_held_vmail> map_get_vmail_held_for() { return default; }
        public static System.Collections.Generic.Dictionary<string, string> map_setting_tooltips = new System.Collections.Generic.Dictionary<string, string>();
        public static System.Collections.Generic.HashSet<int> map_chat_hidden_subtypes = new System.Collections.Generic.HashSet<int>();
        public static System.Collections.Generic.List<map_broadcast> map_get_broadcasts(System.DateTime since, int instance, int rows) { return default; }
        public static System.Collections.Generic.List<map_chat_line> map_get_chat(string qso_guid, System.Collections.Generic.HashSet<int> hidden_subtypes) { return default; }
        public static System.Collections.Generic.List<map_chat_line> map_get_chat_history(string callsign, string fullcallsign, string current_qso_guid, int rows, System.Collections.Generic.HashSet<int> hidden_subtypes) { return default; }
        public static System.Collections.Generic.List<map_chat_line> map_get_recent_chat(int rows, bool cluster_enabled, System.Collections.Generic.HashSet<int> hidden_subtypes) { return default; }
        public static System.Collections.Generic.List<map_instance> map_get_instances(int p0) { return default; }
        public static System.Collections.Generic.List<map_notification> map_get_notifications(int p0) { return default; }
        public static System.DateTime map_log_waiting_time;
        public static System.DateTime map_notice_time;
        public static System.DateTime map_ping_result_time;
        public static System.Drawing.Point main_screen_center() { return default; }
        public static bool dashboard_hidden;
        public static bool map_dashboard_shown;
        public static bool map_is_chat_message(string p0) { return default; }
        public static bool map_is_open;
        public static bool map_refresh;
        public static int map_center_x;
        public static int map_center_y;
        public static int map_chat_version;
        public static int notification_version;
        public static map_data[] map_get_stations_data(int p0) { return default; }
        public static string ai_gateway_icon = "";
        public static string badge_stars(string p0) { return default; }
        public static string bbs_icon = "";
        public static string diploma_star_icon = "";
        public static string diploma_website_address = "";
        public static string email_gateway_icon = "";
        public static string frequency_scanner_icon = "";
        public static string map_closing_text = "";
        public static string map_notice = "";
        public static string map_notice_type = "";
        public static string map_ping_result = "";
        public static void map_notification_delete(int p0) {  }
        public static void map_notification_read(int p0) {  }
        public static void map_notifications_all_read() {  }
        public static void map_notifications_clear() {  }
        public static void map_notifications_seen() {  }
        public static void map_qsl_card() {  }
        public static void show_map_notice(string p0, string p1, string p2) {  }
        public string map_get_log_field(string field) { return default; }
        public void map_action(string p0) {  }
        public void map_menu_click(string p0) {  }
        public void map_set_log_field(string p0, string p1) {  }
        public void open_callsign_diploma(string callsign, string stars, int center_x, int center_y) {  }
    }
}
