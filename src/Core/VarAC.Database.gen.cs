using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public bool qso_log_auto;
        public static System.Collections.Generic.Dictionary<string, System.Tuple<string, string, string, System.Tuple<bool, bool, bool, bool>, string>> dictionary_alerts_tags = new System.Collections.Generic.Dictionary<string, System.Tuple<string, string, string, System.Tuple<bool, bool, bool, bool>, string>>();
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int, System.Tuple<long, bool>, string, string, int, System.Tuple<string, string, bool, bool, bool, string, bool>>> read_last_heard_from_db(int p0, string p1, int p2) { return default; }
        public static System.Data.DataTable get_mailbox_vmails(int p0) { return default; }
        public static System.Tuple<System.Tuple<string, string, string>, System.Tuple<string, string, string, string, string>, System.Tuple<string, string, long>, System.Tuple<string, string>, System.Tuple<int, bool, object, bool, bool, string>> get_vmail_by_guid(string guid) { return default; }
        public static System.Tuple<System.Tuple<string, string>, System.Tuple<string, long>, System.Tuple<System.DateTime, System.DateTime>, System.Tuple<int?, int?>, bool> get_qso_details(string p0) { return default; }
        public static System.Tuple<bool, bool, string, string> check_previos_qso_with_callsign(string p0, string p1) { return default; }
        public static System.Tuple<int, System.Tuple<string, string, string>, string, string, string, bool, System.Tuple<bool, int>> get_contact_details(string p0) { return default; }
        public static bool alerts_form_is_open;
        public static bool alerts_form_need_refresh;
        public static bool datastream_load_history;
        public static bool get_vmail_raw_email(string p0) { return default; }
        public static bool load_chat_history_upon_connection;
        public static bool mailbox_form_need_refresh;
        public static bool mailbox_is_open;
        public static bool qso_log_performed_to_adif_and_loggers;
        public static bool relay_form_is_open;
        public static bool relay_notification_broadcast_in_progress;
        public static bool vmail_disable_vmail_will_be_queued_popup;
        public static bool vmail_package_incoming;
        public static bool vmail_relay_peeking_used;
        public static int alerts_count;
        public static int datastream_load_history_rows;
        public static int mailbox_inbox_notread_count;
        public static int mailbox_outbox_count;
        public static int mailbox_parking_count;
        public static int relay_messages_alert_count;
        public static string alert_tags_file_name = "";
        public static string current_qso_guid = "";
        public static string mailbox_element_delimiter = "";
        public static string mailbox_field_null = "";
        public static string mailbox_outbox_guid_being_sent = "";
        public static string qso_log_band = "";
        public static string qso_log_callsign = "";
        public static string qso_log_locator = "";
        public static string qso_log_name = "";
        public static string qso_log_previous_callsign = "";
        public static string qso_log_qth = "";
        public static void archive_alert(string p0) {  }
        public static void delete_alert(string p0, bool p1 = default) {  }
        public static void delete_all_archived_alerts() {  }
        public static void delete_vmail(string p0, bool p1 = default) {  }
        public static void enqueue_guid_to_relay_queue(string p0) {  }
        public static void generate_qsl_by_qso_guid(string p0) {  }
        public static void refresh_alerts_count() {  }
        public static void refresh_mailbox_counters() {  }
        public static void refresh_relay_notification_count() {  }
        public static void set_alert_read_status(string p0, bool p1) {  }
        public static void set_relay_notification_status_by_callsign(string p0, int p1) {  }
        public static void set_vmail_folder(string p0, int p1) {  }
        public static void set_vmail_read_status(string p0, bool p1) {  }
        public static void write_contact_to_db(string p0, string p1, string p2, string p3, string p4, string p5, bool p6, string p7, int p8) {  }
    }
}
