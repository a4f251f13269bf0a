using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Threading.Thread dxcluster_form_thread;
        public static System.Threading.Thread read_vmail_thread;
        public static System.Threading.Thread send_vmail_thread;
        public static System.Threading.Thread software_upgrade_thread;
        public static bool callsign_diploma_is_open;
        public static bool parking_schedule_peeking_used;
        public static bool play_sound_qsy_invitation;
        public static bool tip_popup_form_thread_stop_signal;
    }
}
