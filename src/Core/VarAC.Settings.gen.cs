using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<string> get_callsigns_list_by_preference(string mode) { return default; }
        public static bool gestures_form_is_open;
        public static void show_image(string p0, int p1 = default, int p2 = default) {  }
        public static void show_ptt_disabled_alert() {  }
    }
}
