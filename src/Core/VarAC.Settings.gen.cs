using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<string> get_callsigns_list_by_preference(string mode) { return default; }
        public static void show_ptt_disabled_alert() {  }
    }
}
