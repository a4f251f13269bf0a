using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static System.Threading.Thread hamplay_active_game_form_thread;
        public static System.Threading.Thread hamplay_receive_move_thread;
        public static bool hamplay_active_game_is_open;
        public static bool hamplay_game_active;
        public static bool hamplay_receive_move_thread_stop_signal;
        public static bool hamplay_resuming;
        public static bool play_sound_hamplay;
        public static int hamplay_currently_in_game_id;
        public static int hamplay_game_number_battleship;
        public static int hamplay_game_number_chess;
        public static int hamplay_game_number_connect_four;
        public static int hamplay_game_number_tic_tac_toe_3X3;
        public static int hamplay_my_player_number;
        public static int hamplay_player_number_move;
        public static string hamplay_received_move = "";
        public static void button_play_set_enabled_status(bool p0) {  }
        public static void hamplay_end_game() {  }
    }
}
