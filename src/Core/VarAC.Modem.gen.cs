using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Threading.Thread message_form_thread;
        public static bool enable_vmail_attachment;
        public static string remove_relay_notif_indication_for_callsign = "";
    }
}
