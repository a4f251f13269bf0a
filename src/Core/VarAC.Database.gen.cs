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
        public static int datastream_load_history_rows;
    }
}
