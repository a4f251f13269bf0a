using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool email_gateway_address_request_used;
        public static bool email_gateway_auto_relay;
        public static bool email_gateway_auto_relay_during_this_connection;
        public static bool email_gateway_enabled;
        public static void email_gateway_send_alert(string email_to, string alert_tag, string alert_name, string from_callsign, string text, long frequency) {  }
    }
}
