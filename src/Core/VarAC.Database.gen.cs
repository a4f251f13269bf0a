using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.Dictionary<string, System.Tuple<string, string, string, System.Tuple<bool, bool, bool, bool>, string>> dictionary_alerts_tags = new System.Collections.Generic.Dictionary<string, System.Tuple<string, string, string, System.Tuple<bool, bool, bool, bool>, string>>();
        public static System.Data.DataTable get_mailbox_vmails(int p0) { return default; }
        public static System.Tuple<System.Tuple<string, string, string>, System.Tuple<string, string, string, string, string>, System.Tuple<string, string, long>, System.Tuple<string, string>, System.Tuple<int, bool, object, bool, bool, string>> get_vmail_by_guid(string guid) { return default; }
        public static bool alerts_form_is_open;
        public static bool alerts_form_need_refresh;
        public static bool datastream_load_history;
        public static bool get_vmail_raw_email(string p0) { return default; }
        public static bool load_chat_history_upon_connection;
        public static bool mailbox_form_need_refresh;
        public static bool mailbox_is_open;
        public static bool relay_form_is_open;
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
        public static string mailbox_element_delimiter = "";
        public static string mailbox_field_null = "";
        public static string mailbox_outbox_guid_being_sent = "";
        public static void archive_alert(string p0) {  }
        public static void delete_alert(string p0, bool p1 = default) {  }
        public static void delete_all_archived_alerts() {  }
        public static void delete_vmail(string p0, bool p1 = default) {  }
        public static void enqueue_guid_to_relay_queue(string p0) {  }
        public static void refresh_alerts_count() {  }
        public static void refresh_mailbox_counters() {  }
        public static void refresh_relay_notification_count() {  }
        public static void set_alert_read_status(string p0, bool p1) {  }
        public static void set_relay_notification_status_by_callsign(string p0, int p1) {  }
        public static void set_vmail_folder(string p0, int p1) {  }
        public static void set_vmail_read_status(string p0, bool p1) {  }
    }
}
