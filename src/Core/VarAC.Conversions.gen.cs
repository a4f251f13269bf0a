using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public bool check_callsign_validity(string p0) { return default; }
        public static bool position_is_on_screen(int p0, int p1) { return default; }
        public static bool validate_callsign(string p0) { return default; }
        public static bool validate_grid_locator(string p0) { return default; }
        public static int compute_loc_distance(string p0, string p1) { return default; }
        public static int[] convert_snr_to_bps_estimation(int p0, string p1, string p2) { return default; }
        public static long convert_freq_string_to_long(string p0) { return default; }
        public static string convert_callsign_to_country(string p0) { return default; }
        public static string convert_diploma_code_to_title(string p0) { return default; }
        public static string convert_freq_long_to_string(long p0) { return default; }
        public static string convert_freq_to_band(long p0, int p1) { return default; }
        public static string desanitize_text(string p0) { return default; }
        public static string format_sn_string(int p0) { return default; }
        public static string hash(string p0) { return default; }
        public static string unhash(string p0) { return default; }
    }
}
