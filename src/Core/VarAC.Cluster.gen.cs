using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool varac_cluster_enabled;
        public static bool varac_cluster_instance_is_busy;
        public static bool varac_cluster_ptt_lock;
        public static double varac_cluster_instance_is_busy_keepalive_grace;
        public static int varac_cluster_instance_number;
        public static string varac_cluster_busy_instances = "";
        public static string varac_cluster_gps_mode = "";
        public static string varac_cluster_instance_name = "";
    }
}
