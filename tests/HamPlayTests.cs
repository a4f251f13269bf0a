/*
 * Tests the HamPlay games: whole messages are fed into VarAC's private link_message_received by
 * reflection, then the static hamplay_* state, the message queue and the game windows, found by
 * form name, are checked. Game windows run on another thread, so values are polled with wait_for
 * and controls are used through Invoke. linked_core puts the shared static state back to a known
 * start before each game test: it ends and closes a window left by an earlier test, sets the link
 * partner to G4BBB, turns HamPlay on and drains the queue. The last two tests check chess_rules
 * and battleship_rules alone, without windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    public class HamPlayTests
    {
        // A whole message arriving over the link, handed to the core as the link hands it on.
        static void arrives(VarAC core, string msg)
        {
            typeof(VarAC).GetMethod("link_message_received", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(core, new object[] { msg });
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart (about 10 seconds), and returns the last value even
        /// if ok never held, so the assertion that follows shows the value that was seen.
        /// </summary>
        static T wait_for<T>(Func<T> get, Func<T, bool> ok)
        {
            T value = get();
            for (int i = 0; i < 100 && !ok(value); i++)
            {
                Thread.Sleep(100);
                value = get();
            }
            return value;
        }

        static VarAC linked_core()
        {
            TestRun.start();
            VarAC core = new VarAC();
            // A game window left open by an earlier test would take moves meant for this one, so
            // its game is ended and the window closed first.
            Form left = VarAC.hamplay_game_window();
            if (left != null)
            {
                VarAC.hamplay_end_game();
                close_window(left);
            }
            // The tests act as if linked to G4BBB, the callsign the saved game test stores its
            // game under.
            VarAC.connected_to_callsign = "G4BBB";
            VarAC.connected_to_fullcallsign = "G4BBB";
            VarAC.hamplay_active_game_is_open = false;
            VarAC.hamplay_received_move = "";
            VarAC.hamplay_end_game();
            VarAC.hamplay_enabled = true;
            // Drains the shared outgoing queue so that a test can assert the exact messages it
            // expects to be sent.
            while (VarAC.message_queue.TryDequeue(out _)) { }
            return core;
        }

        static void close_window(Form window)
        {
            window.Invoke((Action)(() => window.Close()));
            // Waits for the window to clear hamplay_active_game_is_open as it closes, so the next
            // test starts with no game window.
            wait_for(() => VarAC.hamplay_active_game_is_open, open => !open);
        }

        [Fact]
        public void an_invitation_opens_the_game_and_a_move_reaches_the_window()
        {
            VarAC core = linked_core();
            // An invitation is the invite tag, the game number and a closing ">".
            arrives(core, VarAC.tag_hamplay_invite + VarAC.hamplay_game_number_chess + ">");
            Form chess = wait_for(() => VarAC.find_open_form("Form61"), f => f != null);
            Assert.NotNull(chess);
            // This side was invited, so it plays as player 2 and is not the one who moves first.
            Assert.Equal(3, VarAC.hamplay_currently_in_game_id);
            Assert.Equal(2, VarAC.hamplay_my_player_number);
            // The window took the invitation: its accept button is on.
            Button accept = (Button)chess.GetType().GetField("button_accept", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chess);
            Assert.True(wait_for(() => (bool)chess.Invoke((Func<bool>)(() => accept.Enabled)), on => on));
            // The window polls hamplay_received_move and empties it once it has taken what
            // arrived.
            Assert.Equal("", wait_for(() => VarAC.hamplay_received_move, v => v == ""));
            chess.Invoke((Action)(() => accept.PerformClick()));
            Assert.True(VarAC.hamplay_game_active);

            // White's first move arrives and is on the board; it is then black's (this side's) turn.
            arrives(core, VarAC.tag_hamplay_move + "e2e4>");
            // The window's private move list is read by reflection and polled until the arrived
            // move shows up in it.
            var moves = (List<string>)chess.GetType().GetField("moves", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chess);
            Assert.True(wait_for(() => moves.Contains("e2e4"), has => has));
            Assert.Equal(2, wait_for(() => VarAC.hamplay_player_number_move, n => n == 2));

            // The other side gives up: the game ends here too.
            arrives(core, VarAC.tag_hamplay_abort_game);
            Assert.False(VarAC.hamplay_game_active);
            close_window(chess);
        }

        [Fact]
        public void an_invitation_closes_an_ended_games_window_whose_thread_waits_for_the_link()
        {
            VarAC core = linked_core();
            // Game number 1 opens Form35; ending it straight away makes it an ended game's window.
            arrives(core, VarAC.tag_hamplay_invite + "1>");
            Form ended = wait_for(() => VarAC.find_open_form("Form35"), f => f != null);
            VarAC.hamplay_end_game();
            // The private static link_lock is taken here the way the link holds it while it
            // delivers a message.
            object link_lock = typeof(VarAC).GetField("link_lock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Thread link = new Thread(() =>
            {
                lock (link_lock)
                {
                    // A click on the window's thread (the console's, under Mono) waits for the link.
                    ended.BeginInvoke((Action)(() => { lock (link_lock) { } }));
                    Thread.Sleep(500);
                    // This chess invitation must close the ended window; if the link waited on the
                    // blocked window thread, each would wait for the other and Join below would
                    // time out.
                    arrives(core, VarAC.tag_hamplay_invite + VarAC.hamplay_game_number_chess + ">");
                }
            }) { IsBackground = true };
            link.Start();
            Assert.True(link.Join(15000), "the link went on");
            Form chess = wait_for(() => VarAC.find_open_form("Form61"), f => f != null);
            Assert.NotNull(chess);
            close_window(chess);
        }

        [Fact]
        public void arriving_tags_are_decoded_for_the_game_window()
        {
            VarAC core = linked_core();
            // Without a game window, moves have nowhere to go.
            arrives(core, VarAC.tag_hamplay_move + "11>");
            Assert.Equal("", VarAC.hamplay_received_move);
            // A window that isn't polling yet: what arrives queues up, separated by "|".
            VarAC.hamplay_active_game_is_open = true;
            arrives(core, VarAC.tag_hamplay_accept_invitation + VarAC.tag_hamplay_move + "Hc5>");
            arrives(core, VarAC.tag_hamplay_rematch);
            // One message carrying two tags gives two entries: the accept tag decodes to
            // INVITATION_ACCEPTED, the move tag to its payload Hc5, and the rematch tag to
            // REMATCH.
            Assert.Equal("INVITATION_ACCEPTED|Hc5|REMATCH", VarAC.hamplay_received_move);
            VarAC.hamplay_active_game_is_open = false;
            VarAC.hamplay_received_move = "";

            // With HamPlay off an invitation is declined.
            VarAC.hamplay_enabled = false;
            arrives(core, VarAC.tag_hamplay_invite + "1>");
            // The abort tag is queued as the reply, and no game window opens.
            Assert.Equal(new[] { VarAC.tag_hamplay_abort_game }, VarAC.message_queue.ToArray());
            Assert.Null(VarAC.find_open_form("Form35"));
            VarAC.hamplay_enabled = true;
        }

        [Fact]
        public void an_invitation_to_a_saved_game_takes_it_up_again()
        {
            VarAC core = linked_core();
            int battleship = VarAC.hamplay_game_number_battleship;
            // Stores a battleship game against G4BBB with this side as player 1.
            VarAC.hamplay_db_new_game(battleship, "G4BBB", 1);
            // The moves start with the fleet in the text form fleet_from_string reads, then a
            // square and an answer of the kind apply_their_shot returns.
            VarAC.hamplay_db_update_moves(battleship, "G4BBB", "a1h5.a3h4.a5h3.a7h3.a9h2,e5,M", false);
            arrives(core, VarAC.tag_hamplay_invite + battleship + ">");
            Form window = wait_for(() => VarAC.find_open_form("Form63"), f => f != null);
            Assert.NotNull(window);
            // This side resumes as the player it was and confirms by inviting back.
            Assert.True(VarAC.hamplay_resuming && VarAC.hamplay_game_active);
            Assert.Equal(1, VarAC.hamplay_my_player_number);
            // The confirmation sent back is the same invitation text that arrived.
            Assert.Equal(new[] { VarAC.tag_hamplay_invite + battleship + ">" }, VarAC.message_queue.ToArray());
            // From the stored moves it is player 2's turn to fire.
            Assert.Equal(2, wait_for(() => VarAC.hamplay_player_number_move, n => n == 2));
            VarAC.hamplay_end_game();
            close_window(window);
        }

        [Fact]
        public void move_packets_are_left_out_of_the_chat_when_the_settings_say_so()
        {
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("HamPlaySuppressMovePacketsFromDatastream", "ON", "HAMPLAY");
            // The ini value takes effect only after load_settings reads it again.
            VarAC.load_settings();
            Assert.Contains(VarAC.datastream_subtype_hamplay, VarAC.map_chat_hidden_subtypes);
            ini.Write("HamPlaySuppressMovePacketsFromDatastream", "OFF", "HAMPLAY");
            VarAC.load_settings();
            Assert.DoesNotContain(VarAC.datastream_subtype_hamplay, VarAC.map_chat_hidden_subtypes);
        }

        static chess_position play(params string[] moves)
        {
            // replay returns null when any move in the list is illegal, as the last chess
            // assertion shows.
            return chess_rules.replay(moves.ToList());
        }

        [Fact]
        public void connect_four_sends_no_move_into_a_full_column_and_keeps_listening_after_an_abort()
        {
            VarAC core = linked_core();
            arrives(core, VarAC.tag_hamplay_invite + VarAC.hamplay_game_number_connect_four + ">");
            Form game = wait_for(() => VarAC.find_open_form("Form39"), f => f != null);
            Assert.NotNull(game);
            Button accept = (Button)game.GetType().GetField("button_accept", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            Assert.True(wait_for(() => (bool)game.Invoke((Func<bool>)(() => accept.Enabled)), on => on));
            game.Invoke((Action)(() => accept.PerformClick()));
            // Cleared so that any message the click sends would show up here.
            VarAC.enqueue_message_from_other_form = "";

            // Column 0 is full and it is this side's turn: a click there sends nothing and the turn stays.
            char[,] board = (char[,])game.GetType().GetField("board", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            // Fills all six rows of column 0 directly in the window's private board.
            for (int row = 0; row < 6; row++) board[row, 0] = 'X';
            // Makes it this side's turn, so only the full column can stop the move.
            VarAC.hamplay_player_number_move = VarAC.hamplay_my_player_number;
            Button column_0 = (Button)game.GetType().GetField("button_insert_col_0", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            game.Invoke((Action)(() => column_0.PerformClick()));
            Assert.Equal("", VarAC.enqueue_message_from_other_form);
            Assert.Equal(VarAC.hamplay_my_player_number, VarAC.hamplay_player_number_move);

            // The other side gives up; the window takes that, and still takes a rematch after it.
            arrives(core, VarAC.tag_hamplay_abort_game);
            // The window takes the abort and empties hamplay_received_move.
            Assert.Equal("", wait_for(() => VarAC.hamplay_received_move, v => v == ""));
            Assert.False(VarAC.hamplay_game_active);
            arrives(core, VarAC.tag_hamplay_rematch);
            // After the abort, the rematch turns the accept button back on.
            Assert.True(wait_for(() => (bool)game.Invoke((Func<bool>)(() => accept.Enabled)), on => on));
            Assert.Equal("", wait_for(() => VarAC.hamplay_received_move, v => v == ""));
            close_window(game);
        }

        [Fact]
        public void chess_rules_check_mate_castling_promotion_en_passant_and_illegal_moves()
        {
            // Check: the queen gives check on h5; black has answers.
            chess_position p = play("e2e4", "f7f6", "d1h5");
            // The second argument picks white when true; here black's king on e8 is checked along
            // the h5 to e8 diagonal.
            Assert.True(chess_rules.king_in_check(p, false));
            Assert.Contains("g7g6", chess_rules.legal_moves(p));
            // Mate (fool's mate): white is in check with no move left.
            List<string> fools = new List<string> { "f2f3", "e7e5", "g2g4", "d8h4" };
            p = chess_rules.replay(fools);
            Assert.True(chess_rules.king_in_check(p, true));
            Assert.Empty(chess_rules.legal_moves(p));
            // "0-1" is a win for black.
            Assert.Equal("0-1", chess_rules.game_result(fools));
            // Castling: refused while the bishop stands between, then the king and rook move.
            p = play("e2e4", "e7e5", "g1f3", "b8c6");
            // The bishop on f1 still stands between king and rook, so castling is refused.
            Assert.False(chess_rules.apply_move(p, "e1g1"));
            p = play("e2e4", "e7e5", "g1f3", "b8c6", "f1c4", "g8f6", "e1g1");
            // The board is indexed [rank, file] from zero: [0, 6] is g1 and [0, 5] is f1.
            Assert.Equal('K', p.board[0, 6]);
            Assert.Equal('R', p.board[0, 5]);
            // Promotion: the pawn that reaches a8 becomes a queen.
            p = play("a2a4", "b7b5", "a4b5", "a7a6", "b5a6", "c8b7", "a6b7", "b8c6", "b7a8q");
            // [7, 0] is a8.
            Assert.Equal('Q', p.board[7, 0]);
            // En passant: the pawn passing e5 is taken on d6.
            p = play("e2e4", "a7a6", "e4e5", "d7d5", "e5d6");
            // The white pawn is now on d6, [5, 3], and the black pawn it passed on d5, [4, 3], is
            // gone.
            Assert.Equal('P', p.board[5, 3]);
            Assert.Equal('.', p.board[4, 3]);
            // An illegal move is refused and changes nothing.
            p = chess_rules.start_position();
            // e2e5 moves a pawn three squares, and e7e5 is a black move on white's turn; both are
            // refused.
            Assert.False(chess_rules.apply_move(p, "e2e5"));
            Assert.False(chess_rules.apply_move(p, "e7e5"));
            Assert.True(p.white_to_move);
            Assert.Equal('P', p.board[1, 4]);
            // e1e3 moves the king two squares forward, so the whole replay fails.
            Assert.Null(play("e2e4", "e7e5", "e1e3"));
        }

        [Fact]
        public void battleship_rules_placement_hit_sink_and_win()
        {
            // Placement: the fleet must be the agreed ships, on the grid and not touching.
            const string fleet_text = "a1h5.a3h4.a5h3.a7h3.a9h2";
            // Each ship is a start square, "h" and a length: a9h2 is the two-square ship on a9 and
            // b9, shot at below.
            List<battleship_ship> fleet = battleship_rules.fleet_from_string(fleet_text);
            Assert.NotNull(fleet);
            Assert.Equal(fleet_text, battleship_rules.fleet_to_string(fleet));
            // a2h4 sits right under a1h5, so the ships touch and the fleet is rejected.
            Assert.Null(battleship_rules.fleet_from_string("a1h5.a2h4.a5h3.a7h3.a9h2"));
            // A fleet missing one of the five ships is rejected.
            Assert.Null(battleship_rules.fleet_from_string("a1h5.a3h4.a5h3.a7h3"));
            // A seeded Random makes the random fleet the same on every run.
            Assert.True(battleship_rules.fleet_is_valid(battleship_rules.random_fleet(new Random(7))));

            // Their shots at my fleet: miss, hit, sunk, and the last hit wins for them.
            battleship_state mine = new battleship_state { me = 2, fleet = fleet, fleet_ready = true };
            battleship_rules.place_fleet_on_grid(mine);
            // j10 is a corner no ship covers, so it misses.
            Assert.Equal("M", battleship_rules.apply_their_shot(mine, "j10"));
            Assert.Equal("H", battleship_rules.apply_their_shot(mine, "a9"));
            // b9 is the second square of the two-square ship: S2 reports a sunk ship of length 2.
            Assert.Equal("S2", battleship_rules.apply_their_shot(mine, "b9"));
            string last = "";
            foreach (battleship_ship ship in fleet.Where(s => s.length != 2))
                foreach (var cell in ship.cells()) last = battleship_rules.apply_their_shot(mine, battleship_rules.square_name(cell.X, cell.Y));
            Assert.Equal("W", last);
            Assert.True(mine.finished);
            Assert.Equal(1, mine.winner);

            // My shot and its answer, packed with their next shot: "Hc5".
            battleship_state theirs = battleship_rules.new_state(new Random(1));
            theirs.me = 1;
            Assert.True(battleship_rules.apply_my_shot(theirs, "e5"));
            // The payload splits into the answer to my last shot, H, and their next shot, c5.
            Assert.True(battleship_rules.split_payload("Hc5", out string answer, out string square));
            Assert.Equal("H", answer);
            Assert.Equal("c5", square);
            battleship_rules.apply_their_answer(theirs, answer);
            // Square e5 is stored at [4, 4]: column e and row 5, each counted from zero.
            Assert.Equal(battleship_rules.cell_hit, theirs.their_grid[4, 4]);
            battleship_rules.apply_my_shot(theirs, "e6");
            battleship_rules.apply_their_answer(theirs, "W");
            Assert.True(theirs.finished);
            Assert.Equal(1, theirs.winner);
        }
    }
}
