using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public bool qso_log_auto;
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int, System.Tuple<long, bool>, string, string, int, System.Tuple<string, string, bool, bool, bool, string, bool>>> read_last_heard_from_db(int p0, string p1, int p2) { return default; }
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int>> history_his_sn_arr = new System.Collections.Generic.List<System.Tuple<System.DateTime, int>>();
        public static System.Collections.Generic.List<System.Tuple<System.DateTime, int>> history_my_sn_arr = new System.Collections.Generic.List<System.Tuple<System.DateTime, int>>();
        public static System.Threading.Thread snr_chart_form_thread;
        public static System.Tuple<System.Tuple<string, string>, System.Tuple<string, long>, System.Tuple<System.DateTime, System.DateTime>, System.Tuple<int?, int?>, bool> get_qso_details(string p0) { return default; }
        public static System.Tuple<bool, bool, string, string> check_previos_qso_with_callsign(string p0, string p1) { return default; }
        public static System.Tuple<int, System.Tuple<string, string, string>, string, string, string, bool, System.Tuple<bool, int>> get_contact_details(string p0) { return default; }
        public static bool datastream_load_history;
        public static bool load_chat_history_upon_connection;
        public static bool qso_log_performed_to_adif_and_loggers;
        public static bool relay_form_is_open;
        public static bool relay_notification_broadcast_in_progress;
        public static bool snr_chart_is_open;
        public static bool vmail_disable_vmail_will_be_queued_popup;
        public static bool vmail_package_incoming;
        public static bool vmail_relay_peeking_used;
        public static int datastream_load_history_rows;
        public static string current_qso_guid = "";
        public static string qso_log_band = "";
        public static string qso_log_callsign = "";
        public static string qso_log_locator = "";
        public static string qso_log_name = "";
        public static string qso_log_previous_callsign = "";
        public static string qso_log_qth = "";
        public static void generate_qsl_by_qso_guid(string p0) {  }
        public static void load_snr_data_by_qso_guid(string p0) {  }
        public static void write_contact_to_db(string p0, string p1, string p2, string p3, string p4, string p5, bool p6, string p7, int p8) {  }
    }
}
