using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public bool ignore_freq_busy;
        public static System.Collections.Generic.List<System.Tuple<long, string>> dropdown_frequency_list = new System.Collections.Generic.List<System.Tuple<long, string>>();
        public static System.Collections.Generic.List<long> gatehring_freqs = new System.Collections.Generic.List<long>();
        public static System.Threading.Tasks.Task freq_sniffer_button_task;
        public static bool ale_enabled;
        public static bool ale_skip_connect_approval;
        public static bool allow_auto_qsy;
        public static bool check_allowed_auto_qsy_to_frequency(long p0) { return default; }
        public static bool disable_ptt;
        public static bool disable_ptt_by_human;
        public static bool freq_in_change;
        public static bool qsy_invitation_form_is_open;
        public static bool slot_sniffing;
        public static int slot_step;
        public static long convert_slot_to_freq(long p0, string p1) { return default; }
        public static long current_freq;
        public static long freq_upon_disconnection;
        public static string ale_qsy_suggestion_response = "";
        public static string auto_qsy_allowed_frequency_list_file_name = "";
        public static string frequency_scheduler_scanner_status = "";
        public static string pstrotator_auto_rotate = "";
        public static string rig_freq_control_type = "";
        public static string selected_slot = "";
        public static void ale_sequence_finished() {  }
        public static void change_freq(long p0, bool p1, bool p2) {  }
        public static void change_freq_no_slot(long p0, bool p1, bool p2) {  }
        public static void read_freq() {  }
        public void ale_abort_attempt() {  }
        public void ale_return_to_start_freq() {  }
        public void ale_start_attempt(long p0) {  }
    }
}
