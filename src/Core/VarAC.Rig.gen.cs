using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool ale_enabled;
        public static bool ale_skip_connect_approval;
        public static string ale_qsy_suggestion_response = "";
        public static string frequency_scheduler_scanner_status = "";
        public static void ale_sequence_finished() {  }
        public void ale_abort_attempt() {  }
        public void ale_return_to_start_freq() {  }
        public void ale_start_attempt(long p0) {  }
    }
}
