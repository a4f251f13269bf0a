using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<string> map_app_log = new System.Collections.Generic.List<string>();
        public static System.Collections.Generic.List<string> map_log_copy(System.Collections.Generic.List<string> log) { return default; }
        public static System.Collections.Generic.List<string> map_modem_log = new System.Collections.Generic.List<string>();
        public static bool debug_mode;
        public static int map_app_log_version;
        public static int map_modem_log_version;
        public static string log_file_data_stream_log = "";
        public static string log_file_varac_log = "";
        public static void map_log_clear(System.Collections.Generic.List<string> log) {  }
        public static void print(string p0) {  }
        public static void write_log(string p0) {  }
    }
}
