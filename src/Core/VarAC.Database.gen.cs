using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool datastream_load_history;
        public static bool load_chat_history_upon_connection;
        public static bool relay_form_is_open;
        public static bool vmail_disable_vmail_will_be_queued_popup;
        public static bool vmail_package_incoming;
        public static bool vmail_relay_peeking_used;
        public static int datastream_load_history_rows;
    }
}
