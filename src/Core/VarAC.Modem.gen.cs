using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public class PactorSpeedSNR { public int bps; }
        public int pactor_fska_level;
        public int pactor_fska_level_max;
        public int pactor_level;
        public static PactorSpeedSNR pactor_speed_snr_last;
        public static System.Threading.Thread message_form_thread;
        public static bool enable_vmail_attachment;
        public static bool pactor_5_support;
        public static bool pactor_change_level_mid_link_expecting_reconnect;
        public static bool pactor_connected_to_modem;
        public static bool pactor_gps_channel_failed;
        public static bool pactor_modem_panel_form_is_open;
        public static bool pactor_waterfall_paused;
        public static byte[] pactor_fft_bins = new byte[0];
        public static int pactor_fft_sequence;
        public static int pactor_level_currently_selected;
        public static int pactor_level_last;
        public static int pactor_long_path_connect;
        public static int pactor_max_packet_retries;
        public static int pactor_speed_level_last;
        public static int[] pactor_panel_leds = new int[0];
        public static string bbs_download_file_name_from_other_form = "";
        public static string pactor_link_status = "";
        public static string pactor_message_terminator = "";
        public static string pactor_modem_panel_connect_data = "";
        public static string pactor_modem_panel_monitor_channel_status = "";
        public static string pactor_modem_panel_monitor_connected = "";
        public static string pactor_modem_panel_monitor_data = "";
        public static string remove_relay_notif_indication_for_callsign = "";
    }
}
