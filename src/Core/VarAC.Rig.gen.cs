using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Collections.Generic.List<string> frequency_scanner_list = new System.Collections.Generic.List<string>();
        public static System.Collections.Hashtable hashtable_parking_schedule = new System.Collections.Hashtable();
        public static bool ale_enabled;
        public static bool ale_skip_connect_approval;
        public static bool freq_not_busy;
        public static bool ptt_is_on;
        public static bool qsy_popup_beacon_paused_status_before;
        public static bool qsy_popup_form_thread_stop_signal;
        public static long qsy_popup_frequency;
        public static string ale_qsy_suggestion_response = "";
        public static string button_connect_modem_state = "";
        public static string frequency_scheduler_scanner_status = "";
        public static string get_frequency_scheduler_list(string p0) { return default; }
        public static string qsy_popup_status = "";
        public static void ale_sequence_finished() {  }
        public void ale_abort_attempt() {  }
        public void ale_return_to_start_freq() {  }
        public void ale_start_attempt(long p0) {  }
    }
}
