using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.Dictionary<string, string> map_setting_tooltips = new System.Collections.Generic.Dictionary<string, string>();
        public static System.DateTime map_log_waiting_time;
        public static bool map_dashboard_shown;
        public static bool map_is_open;
        public static bool map_refresh;
        public static int map_center_x;
        public static int map_center_y;
        public static string ai_gateway_icon = "";
        public static string bbs_icon = "";
        public static string email_gateway_icon = "";
        public static string frequency_scanner_icon = "";
        public static string map_closing_text = "";
        public void open_callsign_diploma(string callsign, string stars, int center_x, int center_y) {  }
    }
}
