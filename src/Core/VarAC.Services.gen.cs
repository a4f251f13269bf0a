using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<System.Tuple<string, System.DateTime, int>> bbs_list_request_catalog = new System.Collections.Generic.List<System.Tuple<string, System.DateTime, int>>();
        public static System.DateTime bbs_list_requested_time;
        public static bool bbs_enabled;
        public static bool bbs_file_list_is_open;
        public static bool bbs_list_request_in_progress;
        public static bool bbs_list_request_rejected;
        public static bool bbs_refresh_file_list;
        public static bool email_gateway_address_request_used;
        public static bool email_gateway_auto_relay;
        public static bool email_gateway_auto_relay_during_this_connection;
        public static bool email_gateway_enabled;
        public static string bbs_dir = "";
        public static void email_gateway_send_alert(string email_to, string alert_tag, string alert_name, string from_callsign, string text, long frequency) {  }
    }
}
