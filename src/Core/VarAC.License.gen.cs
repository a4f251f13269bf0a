using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public enum SOFTWARE_ID { Fenrevo_LINK = 2 }
        public static System.Tuple<bool, int> check_license_expiration(System.DateTime expiration) { return default; }
        public static bool feature_alert_center;
        public static bool feature_antenna_rotator;
        public static bool feature_api;
        public static bool feature_bbs;
        public static bool feature_broadcast;
        public static bool feature_call_out;
        public static bool feature_email_gateway;
        public static bool feature_frequency_scheduler;
        public static bool feature_gps;
        public static bool feature_link_performance_analyzer;
        public static bool feature_path_finder;
        public static bool feature_profile;
        public static bool feature_radio_full_control;
        public static bool feature_send_file;
        public static bool feature_vmail;
        public static bool license_expiration_alert_form_is_open;
        public static bool vara_registered;
        public static bool verify_license_code(string license_code, string public_key, out string callsign, out int package_id, out System.DateTime expiration, out int modem) { callsign = default; package_id = default; expiration = default; modem = default; return default; }
        public static int software_id;
        public static int software_package_id;
        public static string license_public_key = "";
        public static string sylario_package_name_id_1 = "";
        public static string sylario_package_name_id_2 = "";
        public static string sylario_package_name_id_3 = "";
        public static string sylario_package_name_id_4 = "";
        public static void open_software_upgrade_popup(int p0) {  }
    }
}
