using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        // HamPlay: the game center (Form36) and its four games played over the link. The game
        // windows poll hamplay_received_move every 500 ms; the core puts there what arrives
        // (moves and the pseudo-moves INVITATION_SENT/RECEIVED/ACCEPTED, AB, REMATCH, RESUME_SENT,
        // RESUME_OK) and sends what the windows hand over in enqueue_message_from_other_form.

        /// <summary>The games as the game center lists them (its id column).</summary>
        public static readonly int hamplay_game_number_tic_tac_toe_3X3 = 1;
        public static readonly int hamplay_game_number_connect_four = 2;
        public static readonly int hamplay_game_number_chess = 3;
        public static readonly int hamplay_game_number_battleship = 4;

        // The game windows by game number (index 0 unused).
        static readonly string[] hamplay_game_window_names = { "", "Form35", "Form39", "Form61", "Form63" };

        /// <summary>The thread the game window runs on, and whether a game window is open.</summary>
        public static Thread hamplay_active_game_form_thread;
        public static bool hamplay_active_game_is_open;
        /// <summary>
        /// The game window's poll of hamplay_received_move; the windows stop it by aborting it, the
        /// stop signal ends it at its next pass.
        /// </summary>
        public static Thread hamplay_receive_move_thread;
        public static bool hamplay_receive_move_thread_stop_signal;
        /// <summary>What arrived for the game window, values separated by "|" ("" when nothing).</summary>
        public static string hamplay_received_move = "";
        /// <summary>A game is being played (moves are taken).</summary>
        public static bool hamplay_game_active;
        /// <summary>The game number of the game being set up or played (0 when none).</summary>
        public static int hamplay_currently_in_game_id;
        /// <summary>This station's player number (1 = the inviter, moves first; 2) and the player to move.</summary>
        public static int hamplay_my_player_number;
        public static int hamplay_player_number_move;
        /// <summary>The game in the window is a saved game taken up again.</summary>
        public static bool hamplay_resuming;
        /// <summary>The games play their sounds (move, win, lose, draw).</summary>
        public static bool play_sound_hamplay = true;
        /// <summary>Settings [HAMPLAY]: games on (when off, invitations are declined), move packets out of the chat.</summary>
        public static bool hamplay_enabled = true;
        public static bool hamplay_suppress_move_packets_from_datastream;
        /// <summary>The Play button's state: off while the game center is open.</summary>
        public static bool button_play_enabled = true;
        /// <summary>The datastream subtype of HamPlay packets (invitations, moves, aborts...).</summary>
        public const int datastream_subtype_hamplay = 1;

        /// <summary>
        /// Opens the game center (Form36) centred at x,y; while a game window is open that window
        /// is brought to the front instead.
        /// </summary>
        public static void open_hamplay_center(int center_x, int center_y)
        {
            Form game = hamplay_game_window();
            if (hamplay_active_game_is_open && game != null)
            {
                focus_form(game);
                return;
            }
            button_play_set_enabled_status(false);
            if (open_window("Form36", () => new Form36(center_x - 260, center_y - 155)) == null && find_open_form("Form36") == null)
            {
                button_play_set_enabled_status(true);
            }
        }

        /// <summary>
        /// Turns the Play button on or off (the game center turns it off while it is open).
        /// </summary>
        public static void button_play_set_enabled_status(bool enabled)
        {
            button_play_enabled = enabled;
        }

        /// <summary>
        /// Ends the game being played: no more moves are taken and no game is set up. The window
        /// stays open (and keeps polling, for a rematch).
        /// </summary>
        public static void hamplay_end_game()
        {
            hamplay_game_active = false;
            hamplay_resuming = false;
            hamplay_currently_in_game_id = 0;
        }

        /// <summary>
        /// Plays a WAV sound (the program's sound resources) unless sounds are muted; mode 0 plays
        /// it in the background, any other mode waits until it has played. A machine without a
        /// sound device plays nothing.
        /// </summary>
        public static void play_sound(Stream sound, int mode = 0)
        {
            if (mute_all_sounds || sound == null || !sound_device_present.Value) return;
            Thread player = new Thread(() =>
            {
                try
                {
                    using (SoundPlayer sound_player = new SoundPlayer(sound))
                    {
                        sound_player.PlaySync();
                    }
                }
                catch (Exception ex)
                {
                    if (debug_mode) write_log("Sound not played: " + ex.Message);
                }
            }) { IsBackground = true, Name = "sound" };
            player.Start();
            if (mode != 0) player.Join();
        }

        /// <summary>
        /// Whether there is a sound device to play on: always outside Mono; under Mono, when ALSA
        /// opens its default playback device (Mono's player loops for ever without one).
        /// </summary>
        static readonly Lazy<bool> sound_device_present = new Lazy<bool>(() =>
        {
            if (Type.GetType("Mono.Runtime") == null) return true;
            try
            {
                if (snd_pcm_open(out IntPtr pcm, "default", 0, 0) < 0) return false;
                snd_pcm_close(pcm);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        });
        [System.Runtime.InteropServices.DllImport("libasound.so.2")]
        static extern int snd_pcm_open(out IntPtr pcm, string name, int stream, int mode);
        [System.Runtime.InteropServices.DllImport("libasound.so.2")]
        static extern int snd_pcm_close(IntPtr pcm);

        /// <summary>
        /// Reads the [HAMPLAY] settings' effect into the chat: move packets are left out of the
        /// chat when the setting says so.
        /// </summary>
        static void hamplay_apply_settings()
        {
            HashSet<int> hidden = new HashSet<int>(map_chat_hidden_subtypes);
            if (hamplay_suppress_move_packets_from_datastream) hidden.Add(datastream_subtype_hamplay);
            else hidden.Remove(datastream_subtype_hamplay);
            map_chat_hidden_subtypes = hidden;
        }

        /// <summary>
        /// True for a message that is a HamPlay packet.
        /// </summary>
        static bool hamplay_is_packet(string msg)
        {
            return msg.StartsWith(tag_hamplay_invite, StringComparison.Ordinal) || msg.StartsWith(tag_hamplay_accept_invitation, StringComparison.Ordinal) ||
                   msg.StartsWith(tag_hamplay_move, StringComparison.Ordinal) || msg.StartsWith(tag_hamplay_abort_game, StringComparison.Ordinal) ||
                   msg.StartsWith(tag_hamplay_rematch, StringComparison.Ordinal);
        }

        /// <summary>
        /// A HamPlay packet as the chat shows it.
        /// </summary>
        static string hamplay_packet_text(string tag, string value)
        {
            if (tag == tag_hamplay_invite)
            {
                int.TryParse(value, out int game);
                string[] names = { value, "Tic-Tac-Toe", "Connect Four", "Chess", "Battleship" };
                string name = game >= 1 && game <= 4 ? link_text("hamplay_game_" + game, names[game]) : value;
                return link_text("hamplay_packet_invite", "HamPlay invitation: {{game}}").Replace("{{game}}", name);
            }
            if (tag == tag_hamplay_accept_invitation) return link_text("hamplay_packet_accept", "HamPlay: invitation accepted");
            if (tag == tag_hamplay_move) return link_text("hamplay_packet_move", "HamPlay move: {{move}}").Replace("{{move}}", value);
            if (tag == tag_hamplay_abort_game) return link_text("hamplay_packet_abort", "HamPlay: game ended");
            return link_text("hamplay_packet_rematch", "HamPlay: rematch");
        }

        /// <summary>
        /// A HamPlay packet went out: it goes into the chat as an info line (with the sender, and
        /// no chat id, so nothing can answer it) of the HamPlay subtype.
        /// </summary>
        static void hamplay_packet_sent(string msg)
        {
            string tag = new[] { tag_hamplay_invite, tag_hamplay_accept_invitation, tag_hamplay_move, tag_hamplay_abort_game, tag_hamplay_rematch }
                .First(t => msg.StartsWith(t, StringComparison.Ordinal));
            string value = tag.EndsWith(":") ? msg.Substring(tag.Length).TrimEnd('>') : "";
            datastream_write(3, myfullcallsign, hamplay_packet_text(tag, value), "", 0, 0, datastream_subtype_hamplay);
        }

        /// <summary>
        /// A HamPlay tag that arrived over the link: an invitation opens the game (or takes up a
        /// saved one), the rest goes to the open game window.
        /// </summary>
        public static void hamplay_tag_received(string tag, string value)
        {
            datastream_write(3, connected_to_fullcallsign, hamplay_packet_text(tag, value), "", 0, 0, datastream_subtype_hamplay);
            if (tag == tag_hamplay_invite)
            {
                hamplay_invitation_received(value);
                return;
            }
            if (!hamplay_active_game_is_open)
            {
                write_log("HamPlay: " + tag + value + " dropped, no game window is open");
                return;
            }
            if (tag == tag_hamplay_accept_invitation) link_hamplay_move("INVITATION_ACCEPTED");
            else if (tag == tag_hamplay_move) link_hamplay_move(value);
            else if (tag == tag_hamplay_abort_game) hamplay_abort_arrived();
            else if (tag == tag_hamplay_rematch) link_hamplay_move("REMATCH");
        }

        /// <summary>
        /// The game ended from the other side (its abort, or the link ended): the window shows it,
        /// and the game ends here too, since the window's poll stops at the abort before it can
        /// end the game itself (so closing the window then sends no abort and asks nothing).
        /// </summary>
        public static void hamplay_abort_arrived()
        {
            link_hamplay_move("AB");
            hamplay_end_game();
        }

        /// <summary>
        /// Puts a move (or game event) for the game window's poll. While the window polls, it
        /// first waits (at most 3 s) until the window took the value before, since the
        /// tic-tac-toe and connect four windows take one value at a time; otherwise values queue
        /// up separated by "|".
        /// </summary>
        static void link_hamplay_move(string move)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(3);
            while (!string.IsNullOrEmpty(hamplay_received_move) && hamplay_window_listening() && DateTime.UtcNow < until) Thread.Sleep(50);
            string now = hamplay_received_move;
            hamplay_received_move = string.IsNullOrEmpty(now) ? move : now + "|" + move;
        }

        // An invitation: tag value is the game number. A saved unfinished game of that game with
        // the station is taken up again (each side answers the other's invitation with its own);
        // otherwise the game window opens with the invitation to accept.
        static void hamplay_invitation_received(string value)
        {
            if (!int.TryParse(value, out int game) || game < 1 || game > 4)
            {
                write_log("HamPlay: invitation to an unknown game " + value);
                return;
            }
            if (!hamplay_enabled)
            {
                write_log("HamPlay is off: the invitation from " + connected_to_fullcallsign + " is declined");
                message_queue.Enqueue(tag_hamplay_abort_game);
                return;
            }
            bool saved = hamplay_db_resumable_game(game, connected_to_callsign, out int saved_player, out _);
            if (hamplay_window_listening())
            {
                int open_game = Array.IndexOf(hamplay_game_window_names, hamplay_game_window()?.Name ?? "-");
                if (open_game == game && hamplay_game_active && hamplay_resuming)
                {
                    write_log("HamPlay: the saved game " + game + " is already taken up again");
                    return;
                }
                if (open_game == game && !hamplay_game_active && saved)
                {
                    // The other station takes up the saved game this window has: the answer to
                    // this station's own invitation, or its own invitation crossing it.
                    bool answer = !hamplay_resuming;
                    hamplay_resuming = true;
                    hamplay_currently_in_game_id = game;
                    hamplay_my_player_number = saved_player;
                    hamplay_game_active = true;
                    link_hamplay_move("RESUME_OK");
                    if (answer) message_queue.Enqueue(tag_hamplay_invite + game + ">");
                    return;
                }
                if (hamplay_game_active)
                {
                    write_log("HamPlay: invitation to game " + game + " declined, a game is being played");
                    message_queue.Enqueue(tag_hamplay_abort_game);
                    return;
                }
                if (open_game == game && !saved)
                {
                    // The window of an ended game of the same kind shows the invitation.
                    Form36.hamplay_start_game(game, 2);
                    link_hamplay_move("INVITATION_RECEIVED");
                    return;
                }
            }
            // A window left from an ended game closes first.
            hamplay_close_game_window();
            if (saved)
            {
                write_log("HamPlay: " + connected_to_fullcallsign + " takes up the saved game " + game);
                hamplay_resuming = true;
                hamplay_game_active = true;
                hamplay_received_move = "RESUME_OK";
                Form36.hamplay_start_game(game, saved_player);
                message_queue.Enqueue(tag_hamplay_invite + game + ">");
                return;
            }
            hamplay_game_active = false;
            hamplay_resuming = false;
            hamplay_received_move = "INVITATION_RECEIVED";
            Form36.hamplay_start_game(game, 2);
        }

        /// <summary>
        /// A link this station made is up: a saved unfinished game (chess or battleship) with that
        /// station, the latest one, is taken up again by itself (the game windows' promise); the
        /// other station confirms by inviting back.
        /// </summary>
        static void hamplay_link_up()
        {
            try
            {
                if (!hamplay_enabled || !link_is_outgoing || incoming_ping || outgoing_ping) return;
                if (gatehring_freqs.Any(current_freq.Equals)) return;
                if (hamplay_window_listening() && hamplay_game_active) return;
                int game = 0, player = 0;
                DateTime latest = DateTime.MinValue;
                foreach (int number in new[] { hamplay_game_number_chess, hamplay_game_number_battleship })
                {
                    if (hamplay_db_resumable_game(number, connected_to_callsign, out int p, out DateTime time) && time > latest)
                    {
                        game = number;
                        player = p;
                        latest = time;
                    }
                }
                if (game == 0) return;
                hamplay_close_game_window();
                write_log("HamPlay: taking up the saved game " + game + " with " + connected_to_fullcallsign);
                hamplay_resuming = true;
                hamplay_game_active = false;
                hamplay_received_move = "RESUME_SENT";
                Form36.hamplay_start_game(game, player);
                message_queue.Enqueue(tag_hamplay_invite + game + ">");
            }
            catch (Exception ex)
            {
                write_log("Error: HamPlay resume at link up: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// The open game window (Form35/39/61/63), or null.
        /// </summary>
        public static Form hamplay_game_window()
        {
            foreach (string name in hamplay_game_window_names.Skip(1))
            {
                Form window = find_open_form(name);
                if (window != null) return window;
            }
            return null;
        }

        // A game window is open and its poll runs.
        static bool hamplay_window_listening()
        {
            Thread poll = hamplay_receive_move_thread;
            return hamplay_active_game_is_open && poll != null && poll.IsAlive;
        }

        // Closes the open game window (one whose game has ended) and waits until it is closed. Its
        // game is ended first, so closing it sends no abort to the other station. The caller holds
        // link_lock, which it lets go while it waits, since the console's thread (that may want
        // it) closes the window.
        static void hamplay_close_game_window()
        {
            if (!hamplay_active_game_is_open) return;
            hamplay_end_game();
            Form window = hamplay_game_window();
            if (window != null)
            {
                try
                {
                    window.BeginInvoke(new Action(window.Close));
                }
                catch (Exception ex)
                {
                    write_log("Error: closing the HamPlay game window: " + ex.Message);
                }
            }
            DateTime until = DateTime.UtcNow.AddSeconds(5);
            while (hamplay_active_game_is_open && DateTime.UtcNow < until) Monitor.Wait(link_lock, 50);
            if (hamplay_active_game_is_open)
            {
                write_log("HamPlay: the game window did not close, a new one opens");
                hamplay_active_game_is_open = false;
            }
        }

        /// <summary>
        /// Whether the latest stored game of a game number with a station can be taken up again
        /// (not finished, with moves), with my player number in it and when it was last played.
        /// </summary>
        public static bool hamplay_db_resumable_game(int game_number, string callsign, out int my_player_number, out DateTime update_time)
        {
            my_player_number = 0;
            update_time = DateTime.MinValue;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT my_player_number, moves, finished, update_time FROM hamplay_game WHERE game_number = @game AND callsign = @call AND is_deleted = 0 ORDER BY id DESC LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@game", game_number);
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").ToUpper());
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (!r.Read()) return false;
                        if (Convert.ToBoolean(r["finished"]) || read_text(r["moves"]).Trim() == "") return false;
                        my_player_number = Convert.ToInt32(r["my_player_number"]);
                        update_time = read_time(r["update_time"]);
                        return my_player_number == 1 || my_player_number == 2;
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to read the saved HamPlay game " + game_number + " with " + callsign + ": " + ex.Message);
                return false;
            }
        }
    }
}
