using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<System.Tuple<string, System.DateTime, int>> bbs_list_request_catalog = new System.Collections.Generic.List<System.Tuple<string, System.DateTime, int>>();
        public static System.Collections.Generic.List<string> api_pairing_hosts() { return default; }
        public static System.DateTime bbs_list_requested_time;
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 api_find_certificate(string p0) { return default; }
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 api_get_or_create_certificate(global::VarAC.IniFile p0) { return default; }
        public static bool ai_activated;
        public static bool ai_reply_mode;
        public static bool api_pairing_ready(bool p0, bool p1, string p2, string p3) { return default; }
        public static bool bbs_enabled;
        public static bool bbs_file_list_is_open;
        public static bool bbs_list_request_in_progress;
        public static bool bbs_list_request_rejected;
        public static bool bbs_refresh_file_list;
        public static bool email_gateway_address_request_used;
        public static bool email_gateway_auto_relay;
        public static bool email_gateway_auto_relay_during_this_connection;
        public static bool email_gateway_enabled;
        public static string ai_agent_name = "";
        public static string ai_api_key_encrypted = "";
        public static string ai_response = "";
        public static string api_certificate_pem(System.Security.Cryptography.X509Certificates.X509Certificate2 p0) { return default; }
        public static string api_fingerprint(System.Security.Cryptography.X509Certificates.X509Certificate2 p0) { return default; }
        public static string api_new_token() { return default; }
        public static string api_paired_from = "";
        public static string api_pairing_code = "";
        public static string api_pairing_text(System.Collections.Generic.List<string> p0) { return default; }
        public static string bbs_dir = "";
        public static void ai_translate(string p0, string p1) {  }
        public static void email_gateway_send_alert(string email_to, string alert_tag, string alert_name, string from_callsign, string text, long frequency) {  }
    }
}
