using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Threading.Thread dxcluster_form_thread;
        public static System.Threading.Thread software_upgrade_thread;
        public static bool play_sound_qsy_invitation;
        public static void play_sound(System.IO.Stream sound, int mode = 0) {  }
    }
}
