using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public System.DateTime last_locator_time_from_gps;
        public bool last_locator_from_gps;
        public bool remember_last_gps_position;
        public int last_locator_time_from_gps_alert_time_seconds;
        public static bool gps_data_available() { return default; }
        public static bool gps_enabled;
        public static bool gps_reconnect_indefinitely;
        public static int gps_current_failed_gps_reading_attempts;
        public static int max_gps_reading_faild_attempts;
        public static string gps_port_name = "";
        public static string[] gps_long_lat = new string[0];
    }
}
