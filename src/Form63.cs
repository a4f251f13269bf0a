/*
 * Runs one side of a two-player Battleship game against the connected station. It draws two 10x10
 * boards, lets the local player place a fleet and fire by clicking, and turns payloads from the
 * other station into answers. Game rules sit in battleship_rules; this form keeps a
 * battleship_state and a move list, and saves that list after each step so a game can be rebuilt
 * by replay on resume. A background thread started in Form63_Load polls
 * VarAC.hamplay_received_move every 500 ms for control words and move payloads, while outgoing
 * moves are written into VarAC.enqueue_message_from_other_form. Turn ownership lives in
 * VarAC.hamplay_player_number_move, which is flipped between 1 and 2 as shots and answers pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VarAC.Properties;
using System.Drawing.Drawing2D;

namespace VarAC
{
    public partial class Form63 : Form
    {
        // Battleship
        // Two 10x10 boards: my fleet on the left, their waters (where I fire) on the right.
        // Columns a-j, rows 1-10. Moves travel as payloads of squares and answers.

        public static int start_screen_position_x = 50;
        /// <summary>
        /// Static, like the x value above: the constructor overwrites both, and Form63_Load moves
        /// the window there, so the position is shared by every instance of the form.
        /// </summary>
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Pixel space left of my board and right of their board; together with board_gap it feeds
        /// the CellSize formula in Form63_Load.
        /// </summary>
        const int board_margin = 20;
        /// <summary>
        /// Horizontal gap between the right edge of my fleet board and the row-number band of their
        /// waters.
        /// </summary>
        const int board_gap = 30;

        /// <summary>
        /// Top of the board area, where the titles start. Form63_Load replaces this default with a
        /// value 25 pixels below label_goal, so it depends on the measured goal text.
        /// </summary>
        public int board_offset_y_top = 80;

        /// <summary>
        /// Pixel x of column a on my board, set in Form63_Load from board_margin plus the
        /// coordinate band.
        /// </summary>
        int left_grid_x;      // my fleet
        int right_grid_x;     // their waters, the one I fire on
        /// <summary>
        /// Pixel y of row 1, shared by both boards, so they stand side by side with one top edge.
        /// </summary>
        int grid_y;
        /// <summary>
        /// Side of one square in pixels; 28 is only a default that Form63_Load recomputes from the
        /// client width.
        /// </summary>
        public int CellSize = 28;
        /// <summary>
        /// Band reserved for the letters above and the numbers left of a board; Form63_Load sets it
        /// to three quarters of CellSize.
        /// </summary>
        int coordinate_size = 21;
        /// <summary>
        /// Band reserved for the board title above the letters; Form63_Load sets it to four fifths
        /// of CellSize.
        /// </summary>
        int title_size = 22;

        /// <summary>
        /// Replaced by a fresh list when READY is pressed, so its first entry is always the fleet
        /// string. My shot is added on click and its answer when it returns; each incoming shot is
        /// stored with my answer right after it. Form63_FormClosing asks about keeping the game
        /// only when this list is not empty.
        /// </summary>
        List<string> moves = new List<string>();            // saved move list: [0] = my starting fleet, then squares and answers
        /// <summary>
        /// Holds both grids, the fleet, the pending shot and the turn and finished flags;
        /// InitializeBoard replaces it with a new state, load_saved_game with a replayed one.
        /// </summary>
        battleship_state state = battleship_rules.new_state(new Random());
        /// <summary>
        /// Holds a single payload; button_ready_Click clears it before passing it to
        /// receive_payload.
        /// </summary>
        string their_move_waiting = "";                     // a move that arrived before my fleet was ready

        // localization
        string text_my_fleet = "MY FLEET";
        /// <summary>
        /// Each text_ field is an English default that Form63_Load may replace from the language
        /// file; the {{...}} placeholders are filled with Replace where the text is used.
        /// </summary>
        string text_their_waters = "THEIR WATERS";
        /// <summary>
        /// Shown by the RESUME_SENT handler once the saved game is loaded, until RESUME_OK arrives.
        /// </summary>
        string text_label_game_status_resume_sent = "Waiting for {{connected_to_fullcallsign}} to confirm resuming the saved game...";
        string text_label_game_status_resume_ok = "Saved game resumed.";
        string text_label_game_status_place_fleet = "SHUFFLE until you like your fleet, then press READY.";
        string text_label_game_status_fire = "Your turn: click a square in THEIR WATERS to fire.";
        /// <summary>
        /// {{square}} is a name from battleship_rules.square_name; used right after a click and
        /// also by set_turn_status_text when a resumed state still has a pending shot.
        /// </summary>
        string text_label_game_status_waiting_answer = "Fired at {{square}}. Waiting for {{connected_to_fullcallsign}} to answer...";
        string text_label_game_status_all_sunk = "All ships sunk!";
        string text_result_miss = "MISS";
        string text_result_hit = "HIT";
        /// <summary>
        /// {{length}} receives everything after the leading S of an answer code, so S4 gives "SUNK
        /// a 4-ship".
        /// </summary>
        string text_result_sunk = "SUNK a {{length}}-ship";
        string text_shot_report = "Your shot {{square}}: {{result}}.";
        string text_their_shot_report = "Their shot {{square}}: {{result}}.";
        string text_close_question_title = "Close the battleship game";
        /// <summary>
        /// The three answers match the Yes, No and Cancel buttons that Form63_FormClosing shows;
        /// only {{connected_to_fullcallsign}} is replaced in it.
        /// </summary>
        string text_close_question_message = "Keep this game to resume it later?" + Environment.NewLine + Environment.NewLine +
                                             "YES - keep it. It resumes by itself the next time you connect to {{connected_to_fullcallsign}}." + Environment.NewLine +
                                             "NO - end the game now. It is deleted and will not be offered again." + Environment.NewLine +
                                             "CANCEL - back to the board.";
        /// <summary>
        /// Copied from the language file's direction entry; Form63_FormClosing checks it for rtl to
        /// add right-to-left options to the close question.
        /// </summary>
        string text_direction = "ltr";

        /// <summary>
        /// Stores the start position before the controls exist; the layout fields keep their
        /// defaults until Form63_Load computes them.
        /// </summary>
        public Form63(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
            // Double buffering keeps the full repaint that each Invalidate triggers from
            // flickering.
            this.DoubleBuffered = true;
            // Must follow InitializeComponent, because it switches the fleet buttons, which have
            // to exist by then.
            InitializeBoard();
        }

        /// <summary>
        /// Resets to a blank game: empty move list, fresh state from a new Random, no waiting shot,
        /// fleet buttons off, then a repaint. Callers that want placement enable the buttons
        /// afterwards through start_fleet_placement; the rematch button leaves them off.
        /// </summary>
        void InitializeBoard()
        {
            moves = new List<string>();
            state = battleship_rules.new_state(new Random());
            their_move_waiting = "";
            set_fleet_buttons_status(false);
            redraw_board();
        }

        // New fleet placement. The fleet is fixed when READY is pressed.
        void start_fleet_placement()
        {
            // Resets only when something from an earlier game is left (saved moves, a fixed fleet
            // or a finished game); a state untouched since InitializeBoard is kept, including any
            // shuffle already done.
            if (moves.Count > 0 || state.fleet_ready || state.finished) InitializeBoard();
            // Enabling SHUFFLE and READY opens placement; button_ready_Click switches both off
            // again once the fleet is fixed.
            set_fleet_buttons_status(true);
        }

        string moves_as_string()
        {
            // Comma-joined, so a list of fleet string, C7 and H is saved as the fleet string
            // followed by ",C7,H"; load_saved_game turns the stored text back into a list with
            // VarAC.hamplay_moves_from_string.
            return string.Join(",", moves);
        }

        // Every move is saved: my fleet, my shots, their shots with my answers. Enough to replay the game.
        void save_game(bool is_finished)
        {
            // Writes the whole list every time, keyed by the battleship game number and the
            // partner's callsign; is_finished is true when the game has ended or the player chose
            // NO on closing.
            VarAC.hamplay_db_update_moves(VarAC.hamplay_game_number_battleship, VarAC.connected_to_callsign, moves_as_string(), is_finished);
        }

        // ---------------------------------------------------------------------
        // Drawing
        // ---------------------------------------------------------------------

        private void Form63_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Anti-aliasing smooths the dots, rings and crosses that draw_cell paints.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // My board passes mine=true so ship squares are filled; on their board only shot marks
            // and sunk squares get colour.
            draw_grid(g, left_grid_x, grid_y, text_my_fleet, true);
            draw_grid(g, right_grid_x, grid_y, text_their_waters, false);
        }

        // Draws one 10x10 board: column letters, row numbers, titel and the grid.
        void draw_grid(Graphics g, int x0, int y0, string title, bool mine)
        {
            // Full board edge in pixels, for example 300 with a 30-pixel CellSize.
            int size = CellSize * 10;
            // Pixel-unit fonts at 60% of their reserved band with an 8-pixel floor: a
            // coordinate_size of 22 gives 13 px and a title_size of 24 gives 14 px.
            using (Font coordinate_font = new Font("Microsoft Sans Serif", Math.Max(8, coordinate_size * 6 / 10), FontStyle.Regular, GraphicsUnit.Pixel))
            {
                using (Font title_font = new Font("Microsoft Sans Serif", Math.Max(8, title_size * 6 / 10), FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    // Titles, coordinates and the frame use label_vs.ForeColor, which Form63_Load
                    // sets to the theme foreground, so the boards follow the colour scheme.
                    using (SolidBrush overlay_brush = new SolidBrush(label_vs.ForeColor))
                    {
                        SizeF title_width = g.MeasureString(title, title_font);
                        float x = x0 + (size - title_width.Width) / 2f;       // centered above the board
                        // The title stands above the letter band, at y0 minus coordinate_size
                        // minus title_size.
                        g.DrawString(title, title_font, overlay_brush, x, y0 - coordinate_size - title_size);
                        for (int i = 0; i < 10; i++)
                        {
                            // One loop draws both axes: i=0 puts letter a over the first column
                            // and number 1 beside the first row.
                            string letter = ((char)('a' + i)).ToString();
                            SizeF letter_size = g.MeasureString(letter, coordinate_font);
                            // Each letter is centred in its column and rests one pixel above the
                            // grid.
                            g.DrawString(letter, coordinate_font, overlay_brush, x0 + i * CellSize + (CellSize - letter_size.Width) / 2, y0 - letter_size.Height - 1);
                            string number = (i + 1).ToString();
                            SizeF number_size = g.MeasureString(number, coordinate_font);
                            // Numbers end two pixels left of the grid and are centred in their
                            // row, so 10 lines up with 1.
                            g.DrawString(number, coordinate_font, overlay_brush, x0 - number_size.Width - 2, y0 + i * CellSize + (CellSize - number_size.Height) / 2);
                        }
                    }
                }
            }

            // The grids are indexed [col,row], so this fills row by row, left to right.
            for (int row = 0; row < 10; row++)
                for (int col = 0; col < 10; col++)
                {
                    // The cell code comes from the state grids; draw_cell decides how each value
                    // looks on my board versus theirs.
                    int cell = mine ? state.my_grid[col, row] : state.their_grid[col, row];
                    var rect = new Rectangle(x0 + col * CellSize, y0 + row * CellSize, CellSize, CellSize);
                    draw_cell(g, rect, cell, mine);
                }

            // The frame is drawn last so it covers the outer cell lines.
            using (Pen border_pen = new Pen(label_vs.ForeColor, 2))
                g.DrawRectangle(border_pen, x0, y0, size, size);
        }

        /// <summary>
        /// Draws in layers: sea fill, grid line, then ship or sunk fill, then marks, so a red dot
        /// appears over a ship square. Values 1 and 2 fill ship squares on my board; 2 adds a red
        /// dot, 3 a small white dot and 4 a light cross on either board; 4 is also filled dark red
        /// in their waters, and 5 gets a yellow ring there only. Value 0 stays plain sea.
        /// </summary>
        void draw_cell(Graphics g, Rectangle rect, int cell, bool mine)
        {
            // Base colour: light blue = sea
            using (SolidBrush base_brush = new SolidBrush(Color.FromArgb(173, 216, 230)))
                g.FillRectangle(base_brush, rect);
            using (Pen grid_pen = new Pen(Color.FromArgb(120, 160, 190), 1))
                g.DrawRectangle(grid_pen, rect);

            // Shrinks by a fifth on each side: a 30-pixel cell gives an 18-pixel area starting 6
            // pixels in, used for the red dot, the yellow ring and the cross.
            var inner = Rectangle.Inflate(rect, -rect.Width / 5, -rect.Height / 5);

            // My ships
            if (mine && (cell == 1 || cell == 2))
                using (SolidBrush ship_brush = new SolidBrush(Color.FromArgb(90, 90, 90)))
                    g.FillRectangle(ship_brush, Rectangle.Inflate(rect, -2, -2));
            // A sunk ship in their waters: dark red
            if (!mine && cell == 4)
                using (SolidBrush sunk_brush = new SolidBrush(Color.FromArgb(120, 20, 20)))
                    g.FillRectangle(sunk_brush, Rectangle.Inflate(rect, -2, -2));
            if (cell == 2)
                // "hit" = red dot
                using (SolidBrush dot_brush = new SolidBrush(Color.FromArgb(220, 30, 30)))
                    g.FillEllipse(dot_brush, inner);
            // Value 3 gets a smaller dot, inset two fifths on each side, so a 30-pixel cell leaves
            // a 6-pixel white dot.
            if (cell == 3)
            {
                var small = Rectangle.Inflate(rect, -rect.Width * 2 / 5, -rect.Height * 2 / 5);
                using (SolidBrush mark_brush = new SolidBrush(Color.White))
                    g.FillEllipse(mark_brush, small);
            }
            if (!mine && cell == 5)
                // Fired, answer not back yet: the square is highlighted
                using (Pen pending_pen = new Pen(Color.FromArgb(255, 200, 0), 3))
                    g.DrawEllipse(pending_pen, inner);
            // Value 4 is crossed on both boards; in their waters the cross lies on the dark red
            // fill drawn earlier.
            if (cell == 4)
                using (Pen sunk_pen = new Pen(Color.FromArgb(240, 200, 200), 2))
                {
                    g.DrawLine(sunk_pen, inner.Left, inner.Top, inner.Right, inner.Bottom);
                    g.DrawLine(sunk_pen, inner.Left, inner.Bottom, inner.Right, inner.Top);
                }
        }

        // ---------------------------------------------------------------------
        // Moves
        // ---------------------------------------------------------------------

        // I click a square in THEIR WATERS to fire
        private void Form63_MouseClick(object sender, MouseEventArgs e)
        {
            // Firing needs a running game, a fixed fleet, an unfinished game, my turn and no
            // earlier shot still awaiting its answer; each guard simply returns.
            if (VarAC.hamplay_game_active == false) return;
            if (state.fleet_ready == false) return;
            if (state.finished) return;
            if (VarAC.hamplay_player_number_move != VarAC.hamplay_my_player_number) return;
            if (state.my_pending_col >= 0) return;     // still waiting for the answer to my last shot
            // Clicks left of or above their board are ignored, and division maps the rest: with
            // right_grid_x 394 and CellSize 30, x 400 gives column 0 and x 694 gives 10, which the
            // next check rejects.
            if (e.X < right_grid_x || e.Y < grid_y) return;
            int col = (e.X - right_grid_x) / CellSize;
            int row = (e.Y - grid_y) / CellSize;
            if (col >= 10 || row >= 10) return;
            if (state.their_grid[col, row] != 0) return;   // square already fired at

            // The state records the pending shot and the move is saved to the database before it
            // is queued for sending.
            string square = battleship_rules.square_name(col, row);
            battleship_rules.apply_my_shot(state, square);
            moves.Add(square);
            save_game(false);
            // Joins any answer still waiting in the outgoing slot, see send_payload.
            send_payload(square);
            redraw_board();
            set_game_status_text(text_label_game_status_waiting_answer.Replace("{{square}}", square).Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            // 3 minus my number swaps 1 and 2 and hands the turn over; the receive thread accepts
            // move payloads only while the turn is not mine.
            VarAC.hamplay_player_number_move = 3 - VarAC.hamplay_my_player_number;

            if (VarAC.play_sound_hamplay)
            {
                if (VarAC.debug_mode == true) VarAC.write_log("Playing sound: HamPlay Move");
                VarAC.play_sound(Resource1.hamplay_move, 0);
            }
        }

        // Sends a payload (a square for a shot, an answer for a reply). A payload still waiting to be sent is kept in front, so both go into one packet.
        void send_payload(string payload)
        {
            // The outgoing slot holds one message; if it still carries an unsent move, its payload
            // is unwrapped by dropping the tag and trailing > and kept in front of the new one.
            string outgoing = VarAC.enqueue_message_from_other_form;
            if (outgoing != "" && outgoing.StartsWith(VarAC.tag_hamplay_move))
            {
                string inner = outgoing.Substring(VarAC.tag_hamplay_move.Length).TrimEnd('>');
                // For example an unsent answer H followed by a new shot C7 goes out as one move
                // carrying HC7: the answer first, in the order receive_payload handles the two
                // parts.
                payload = inner + payload;
            }
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + payload + ">";
        }

        // Reads a payload from the other station: my_moves has the answer to my shot, their_moves is their next shot.
        // Returns false when something could not be processed.
        bool receive_payload(string payload)
        {
            // split_payload separates the answer to my shot from their next shot; either part may
            // be empty, and the non-empty ones are handled answer first.
            if (!battleship_rules.split_payload(payload, out string my_moves_payload, out string their_move_payload))
            {
                VarAC.write_log("Battleship: payload not understood: " + payload);
                return false;
            }
            // state.me is refreshed from the current player number before any rule is applied.
            state.me = VarAC.hamplay_my_player_number;
            string report = "";

            if (my_moves_payload != "")
            {
                // An answer when no shot of mine is pending is logged and dropped; a shot part in
                // the same payload is still handled.
                if (state.my_pending_col < 0)
                    VarAC.write_log("Battleship: answer " + my_moves_payload + " ignored, no shot of mine is waiting.");
                else
                {
                    // The square is captured first so the report names the shot this answer
                    // belongs to.
                    string my_square = state.my_last_shot;
                    battleship_rules.apply_their_answer(state, my_moves_payload);
                    moves.Add(my_moves_payload);
                    // Saved with state.finished, so a game-ending answer marks the stored game as
                    // finished at once.
                    save_game(state.finished);
                    redraw_board();
                    report = text_shot_report.Replace("{{square}}", my_square).Replace("{{result}}", result_text(my_moves_payload)) + " ";
                    // When the game is over the winner is declared and any shot part of this
                    // payload is not processed.
                    if (state.finished) { DeclareWinner(state.winner); return true; }
                    set_game_status_text(report + VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                }
            }
            // Their next shot: answer it.
            if (their_move_payload != "")
            {
                // A shot arriving before READY is kept in their_move_waiting; button_ready_Click
                // feeds it back through this method once the fleet is fixed.
                if (state.fleet_ready == false)
                {
                    their_move_waiting = their_move_payload;       // they fire while my fleet is not placed yet
                    set_game_status_text(text_label_game_status_place_fleet);
                    return true;
                }
                // apply_their_shot marks my board and returns my answer code, read by result_text
                // as M, H, S with a length, or W; shot and answer are stored as a pair.
                string my_answer = battleship_rules.apply_their_shot(state, their_move_payload);
                moves.Add(their_move_payload);
                moves.Add(my_answer);
                save_game(state.finished);

                send_payload(my_answer);
                redraw_board();
                // += keeps the report on my own shot from the first part, so one status line can
                // show both results.
                report += text_their_shot_report.Replace("{{square}}", their_move_payload).Replace("{{result}}", result_text(my_answer)) + " ";
                if (state.finished) { DeclareWinner(state.winner); return true; }
                // Answering their shot hands the turn back to me.
                VarAC.hamplay_player_number_move = VarAC.hamplay_my_player_number;
                set_game_status_text(report + text_label_game_status_fire);
            }
            return true;
        }

        /// <summary>
        /// Maps answer codes to display text: M, H, S followed by a length (S3 gives "SUNK a
        /// 3-ship") and W; any other code is shown as it is.
        /// </summary>
        string result_text(string result)
        {
            if (result == "M") return text_result_miss;
            if (result == "H") return text_result_hit;
            if (result.StartsWith("S")) return text_result_sunk.Replace("{{length}}", result.Substring(1));
            if (result == "W") return text_label_game_status_all_sunk;
            return result;
        }

        /// <summary>
        /// Compares the winner with my own player number, shows the result with the matching sound,
        /// ends the game through VarAC.hamplay_end_game and enables REMATCH.
        /// </summary>
        void DeclareWinner(int winning_player_number)
        {
            if (winning_player_number == VarAC.hamplay_my_player_number)
            {
                if (VarAC.debug_mode == true) VarAC.write_log("Playing sound: HamPlay win");
                set_game_status_text(text_label_game_status_all_sunk + " " + VarAC.text_label_game_status_you_win.Replace("{{myfullcallsign}}", VarAC.myfullcallsign));
                if (VarAC.play_sound_hamplay) VarAC.play_sound(Resource1.hamplay_win, 0);
            }
            else
            {
                if (VarAC.debug_mode == true) VarAC.write_log("Playing sound: HamPlay lose");
                set_game_status_text(text_label_game_status_all_sunk + " " + VarAC.text_label_game_status_they_win.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_callsign));
                if (VarAC.play_sound_hamplay) VarAC.play_sound(Resource1.hamplay_lose, 0);
            }
            VarAC.hamplay_end_game();
            set_rematch_button_status(true);
        }

        /// <summary>
        /// Works only before READY: each press draws a new random fleet and writes it onto my grid.
        /// </summary>
        private void button_shuffle_Click(object sender, EventArgs e)
        {
            if (state.fleet_ready) return;
            state.fleet = battleship_rules.random_fleet(new Random());
            battleship_rules.place_fleet_on_grid(state);
            redraw_board();
        }

        /// <summary>
        /// Fixes the fleet: the move list restarts with the fleet string as its only entry and is
        /// saved, so a later replay starts from this placement.
        /// </summary>
        private void button_ready_Click(object sender, EventArgs e)
        {
            if (state.fleet_ready) return;
            if (VarAC.hamplay_game_active == false) return;
            state.fleet_ready = true;
            moves = new List<string>();                 // starts the saved game with my fleet
            moves.Add(battleship_rules.fleet_to_string(state.fleet));
            save_game(false);
            set_fleet_buttons_status(false);
            // A shot that came in early is processed now that a fleet exists; otherwise the status
            // line shows whose turn it is.
            if (their_move_waiting != "")
            {
                string waiting = their_move_waiting;
                their_move_waiting = "";
                receive_payload(waiting);           // their first move arrived before my fleet was ready
            }
            else
                set_turn_status_text();
        }

        // Resuming: the saved move list is replayed to rebuild the game.
        void load_saved_game()
        {
            int saved_game_id = 0;
            string saved_moves = "";
            bool is_finished = true;
            // Looks up the stored game for this partner; not found, an empty list or a list that
            // replay rejects each fall back to a fresh fleet placement.
            bool found = VarAC.hamplay_db_load_game(VarAC.hamplay_game_number_battleship, VarAC.connected_to_callsign, out saved_game_id, out saved_moves, out is_finished);
            if (!found)
            {
                start_fleet_placement();
                return;
            }
            List<string> saved_list = VarAC.hamplay_moves_from_string(saved_moves);
            if (saved_list.Count == 0)
            {
                start_fleet_placement();
                return;
            }
            // Rebuilds a state from the saved list for my player number; null means the list could
            // not be replayed.
            battleship_state replayed = battleship_rules.replay(saved_list, VarAC.hamplay_my_player_number);
            if (replayed == null)
            {
                VarAC.write_log("Battleship: saved game with " + VarAC.connected_to_callsign + " could not be replayed. Starting fresh.");
                start_fleet_placement();
                return;
            }
            // Only a successful replay replaces moves and state, so later moves are appended to
            // the saved list; the fleet buttons stay off because the fleet is part of that list.
            moves = saved_list;
            state = replayed;
            their_move_waiting = "";
            set_fleet_buttons_status(false);
            redraw_board();
        }

        void set_vs_label()
        {
            // Shows full callsigns for both stations.
            set_label_vs(VarAC.myfullcallsign + " vs. " + VarAC.connected_to_fullcallsign);
        }

        /// <summary>
        /// Picks the status line in priority order: fleet placement, then a pending shot, then
        /// whose turn it is.
        /// </summary>
        void set_turn_status_text()
        {
            if (!state.fleet_ready)
            {
                set_game_status_text(text_label_game_status_place_fleet);
                return;
            }
            if (state.my_pending_col >= 0)
            {
                // After a resume the pending square comes from state.my_last_shot, since no click
                // produced it.
                set_game_status_text(text_label_game_status_waiting_answer.Replace("{{square}}", state.my_last_shot).Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                return;
            }
            if (VarAC.hamplay_player_number_move == VarAC.hamplay_my_player_number)
                set_game_status_text(text_label_game_status_fire);
            else
                set_game_status_text(VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
        }

        // ---------------------------------------------------------------------
        // Window painting and initialisation
        // ---------------------------------------------------------------------

        private void Form63_Load(object sender, EventArgs e)
        {
            // Placed at the constructor's position and kept on top of other windows.
            Location = new Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;
            if (VarAC.software_id == 2) Icon = Resources.app_icon_FenrevoLink;

            // localization
            if (VarAC.ui_language_from_file == true)
            {
                // Keys for this form use the hamplay_battleship_ prefix; an empty lookup keeps the
                // English default.
                IniFile the_language_file = new IniFile(VarAC.ui_language_file_path);
                string localization_text = "";
                string next_part = "hamplay_battleship_";
                string direction = "ltr";

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "form_title");
                if (localization_text != "") Text = localization_text;

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "direction");
                if (localization_text != "") direction = localization_text;
                // Only rtl mirrors the goal label and buttons; the status label follows the
                // hamplay_message_ direction in the next block.
                if (direction == "rtl")
                {
                    label_goal.RightToLeft = RightToLeft.Yes;
                    button_close.RightToLeft = RightToLeft.Yes;
                    button_accept.RightToLeft = RightToLeft.Yes;
                    button_rematch.RightToLeft = RightToLeft.Yes;
                    button_shuffle.RightToLeft = RightToLeft.Yes;
                    button_ready.RightToLeft = RightToLeft.Yes;
                }

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "button_close");
                if (localization_text != "") button_close.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "button_accept");
                if (localization_text != "") button_accept.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "button_rematch");
                if (localization_text != "") button_rematch.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "button_shuffle");
                if (localization_text != "") button_shuffle.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "button_ready");
                if (localization_text != "") button_ready.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_goal");
                if (localization_text != "") label_goal.Text = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "my_fleet");
                if (localization_text != "") text_my_fleet = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "their_waters");
                if (localization_text != "") text_their_waters = localization_text;

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_resume_sent");
                if (localization_text != "") text_label_game_status_resume_sent = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_resume_ok");
                if (localization_text != "") text_label_game_status_resume_ok = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_place_fleet");
                if (localization_text != "") text_label_game_status_place_fleet = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_fire");
                if (localization_text != "") text_label_game_status_fire = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_waiting_answer");
                if (localization_text != "") text_label_game_status_waiting_answer = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_all_sunk");
                if (localization_text != "") text_label_game_status_all_sunk = localization_text;

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "result_miss");
                if (localization_text != "") text_result_miss = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "result_hit");
                if (localization_text != "") text_result_hit = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "result_sunk");
                if (localization_text != "") text_result_sunk = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "shot_report");
                if (localization_text != "") text_shot_report = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "their_shot_report");
                if (localization_text != "") text_their_shot_report = localization_text;

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "close_question_title");
                if (localization_text != "") text_close_question_title = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "close_question_message");
                if (localization_text != "") text_close_question_message = localization_text;
                // Kept for the message box in Form63_FormClosing.
                text_direction = direction;
            }

            // Second pass with the hamplay_message_ prefix fills shared VarAC status texts that
            // the receive thread, DeclareWinner and the buttons use.
            if (VarAC.ui_language_from_file == true)
            {
                IniFile the_language_file = new IniFile(VarAC.ui_language_file_path);
                string localization_text = "";
                string next_part = "hamplay_message_";
                string direction = "ltr";

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "direction");
                if (localization_text != "") direction = localization_text;
                if (direction == "rtl") label_game_status.RightToLeft = RightToLeft.Yes;

                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_invitation_sent");
                if (localization_text != "") VarAC.text_label_game_status_invitation_sent = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_invitation_received");
                if (localization_text != "") VarAC.text_label_game_status_invitation_received = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_invitation_accepted");
                if (localization_text != "") VarAC.text_label_game_status_invitation_accepted = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_abort");
                if (localization_text != "") VarAC.text_label_game_status_abort = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_rematch");
                if (localization_text != "") VarAC.text_label_game_status_rematch = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_your_turn");
                if (localization_text != "") VarAC.text_label_game_status_your_turn = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_their_turn");
                if (localization_text != "") VarAC.text_label_game_status_their_turn = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_draw");
                if (localization_text != "") VarAC.text_label_game_status_draw = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_you_win");
                if (localization_text != "") VarAC.text_label_game_status_you_win = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_they_win");
                if (localization_text != "") VarAC.text_label_game_status_they_win = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_rematch_invitation_sent");
                if (localization_text != "") VarAC.text_label_game_status_rematch_invitation_sent = localization_text;
                localization_text = VarAC.get_localization_text(the_language_file, next_part + "label_game_status_rematch_invitation_accepted");
                if (localization_text != "") VarAC.text_label_game_status_rematch_invitation_accepted = localization_text;
            }

            // colors and buttons
            BackColor = VarAC.color_background;
            // The close button takes the set2 background and the game buttons set1, all with the
            // shared foreground and flat style.
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;
            button_rematch.ForeColor = VarAC.color_button_enabled_foreground;
            button_rematch.BackColor = VarAC.color_button_set1_background;
            button_rematch.FlatStyle = VarAC.button_style;
            button_accept.ForeColor = VarAC.color_button_enabled_foreground;
            button_accept.BackColor = VarAC.color_button_set1_background;
            button_accept.FlatStyle = VarAC.button_style;
            button_shuffle.ForeColor = VarAC.color_button_enabled_foreground;
            button_shuffle.BackColor = VarAC.color_button_set1_background;
            button_shuffle.FlatStyle = VarAC.button_style;
            button_ready.ForeColor = VarAC.color_button_enabled_foreground;
            button_ready.BackColor = VarAC.color_button_set1_background;
            button_ready.FlatStyle = VarAC.button_style;
            label_game_status.ForeColor = VarAC.color_foreground;
            label_game_status.BackColor = VarAC.color_background;
            label_vs.ForeColor = VarAC.color_foreground;
            label_vs.BackColor = VarAC.color_background;
            label_goal.ForeColor = VarAC.color_foreground;
            label_goal.BackColor = VarAC.color_background;

            set_vs_label();

            // For internal communication with the other windows.
            VarAC.hamplay_receive_move_thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                // Polls the shared inbox every 500 ms until the stop signal is set; every form
                // change from here goes through the Invoke-based setters further down.
                while (true)
                {
                    if (VarAC.hamplay_receive_move_thread_stop_signal) break;
                    // A package may hold several entries joined by |, each handled in order before
                    // the inbox is cleared.
                    if (VarAC.hamplay_received_move != "")
                    {
                        string package = VarAC.hamplay_received_move;
                        foreach (string received_move in package.Split('|'))
                        {
                            // Control words drive invitations, abort, rematch and resume; anything
                            // else is handled as a move payload.
                            switch (received_move)
                            {
                                case "INVITATION_SENT":
                                    set_vs_label();
                                    set_game_status_text(VarAC.text_label_game_status_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    break;

                                case "INVITATION_RECEIVED":
                                    set_vs_label();
                                    set_game_status_text(VarAC.text_label_game_status_invitation_received.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                    break;

                                case "INVITATION_ACCEPTED":
                                    // Accepted invitation: this station sent it, so it becomes
                                    // player 1, the game is marked active, placement opens and a
                                    // new database game is created for this partner.
                                    VarAC.hamplay_resuming = false;
                                    VarAC.hamplay_my_player_number = 1;     // the inviting station is player 1 and fires first
                                    VarAC.hamplay_game_active = true;
                                    VarAC.hamplay_player_number_move = 1;

                                    start_fleet_placement();
                                    set_vs_label();
                                    VarAC.hamplay_db_new_game(VarAC.hamplay_game_number_battleship, VarAC.connected_to_callsign, 1);
                                    set_game_status_text(text_label_game_status_place_fleet);
                                    break;

                                // AB: the partner aborted; the game is ended here too.
                                case "AB":
                                    set_game_status_text(VarAC.text_label_game_status_abort.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    VarAC.hamplay_end_game();
                                    break;

                                case "REMATCH":
                                    set_game_status_text(VarAC.text_label_game_status_rematch.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                    break;

                                case "RESUME_SENT":
                                    // Resume request sent: load the saved game and wait for the confirmation.
                                    load_saved_game();
                                    set_vs_label();
                                    set_game_status_text(text_label_game_status_resume_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    break;

                                // RESUME_OK: reload the saved game, then take the turn from the
                                // replayed state's next_to_fire rather than from any earlier
                                // value.
                                case "RESUME_OK":
                                    load_saved_game();
                                    set_vs_label();
                                    VarAC.hamplay_player_number_move = state.next_to_fire;
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    set_turn_status_text();
                                    break;

                                // Move payloads are processed only during a game and while the
                                // turn is theirs; one arriving during my turn is logged and
                                // dropped.
                                default:
                                    // a move payload from the other station
                                    if ((VarAC.hamplay_game_active == true) && (VarAC.hamplay_player_number_move != VarAC.hamplay_my_player_number))
                                        receive_payload(received_move);
                                    else
                                        VarAC.write_log("Battleship: payload " + received_move + " ignored (game not active or not their move).");
                                    break;
                            }
                        }
                        // One repaint per package, after all its entries are handled.
                        redraw_board();
                        VarAC.write_log("Move " + package + " processed.");
                        // Clearing marks the package as processed; the 500 ms sleep sets how soon
                        // the next one is picked up.
                        VarAC.hamplay_received_move = "";
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }));
            VarAC.hamplay_receive_move_thread.SetApartmentState(System.Threading.ApartmentState.STA);
            VarAC.hamplay_receive_move_thread.Start();

            ui_uplift.apply(this, button_accept);

            // The goal label's height is measured with word wrap at its fixed width, so a longer
            // translated text pushes the boards down.
            label_goal.Height = TextRenderer.MeasureText(label_goal.Text, label_goal.Font, new Size(label_goal.Width, 0), TextFormatFlags.WordBreak).Height;

            // The width must hold two 10-cell boards, two coordinate bands of three quarters of a
            // cell, both margins and the gap: 2*20 + 30 + 21.5*CellSize, hence *4/86. With a
            // 721-pixel client: (681-30)*4/86 = 30.
            CellSize = ((ClientSize.Width - 2 * board_margin) - board_gap) * 4 / 86;
            // Integer division rounds down: CellSize 30 gives a coordinate band of 22 and a title
            // band of 24.
            coordinate_size = CellSize * 3 / 4;
            title_size = CellSize * 4 / 5;
            // The boards begin 25 pixels below the bottom of the measured goal label.
            board_offset_y_top = label_goal.Location.Y + label_goal.Size.Height + 25;
            left_grid_x = board_margin + coordinate_size;
            // With CellSize 30 this gives left_grid_x 20+22 = 42 and right_grid_x 42+300+30+22 =
            // 394.
            right_grid_x = left_grid_x + CellSize * 10 + board_gap + coordinate_size;
            grid_y = board_offset_y_top + title_size + coordinate_size;
            // Window height adds room below the boards for the status label and button row,
            // counted twice.
            Height = grid_y + CellSize * 10 + ((button_close.Height + label_game_status.Height) * 2);

            redraw_board();
        }

        // ---------------------------------------------------------------------
        // Form updates
        // ---------------------------------------------------------------------

        delegate void redraw_board_callback();
        /// <summary>
        /// Callable from the receive thread: it re-enters itself on the UI thread through Invoke,
        /// and Invalidate then leads to Form63_Paint.
        /// </summary>
        public void redraw_board()
        {
            // The control is only used to find the UI thread; every setter below follows this same
            // pattern.
            if (button_close.InvokeRequired)
            {
                redraw_board_callback d = new redraw_board_callback(redraw_board);
                button_close.Invoke(d, new object[] { });
            }
            else
            {
                Invalidate();
            }
        }

        delegate void set_game_status_text_callback(string game_status_text);
        public void set_game_status_text(string game_status_text)
        {
            if (label_game_status.InvokeRequired)
            {
                set_game_status_text_callback d = new set_game_status_text_callback(set_game_status_text);
                label_game_status.Invoke(d, new object[] { game_status_text });
            }
            else
            {
                label_game_status.Text = game_status_text;
            }
        }

        delegate void set_label_vs_callback(string vs_text);
        public void set_label_vs(string vs_text)
        {
            if (label_vs.InvokeRequired)
            {
                set_label_vs_callback d = new set_label_vs_callback(set_label_vs);
                label_vs.Invoke(d, new object[] { vs_text });
            }
            else
            {
                label_vs.Text = vs_text;
            }
        }

        delegate void set_rematch_button_status_callback(bool status);
        public void set_rematch_button_status(bool status)
        {
            if (button_rematch.InvokeRequired)
            {
                set_rematch_button_status_callback d = new set_rematch_button_status_callback(set_rematch_button_status);
                button_rematch.Invoke(d, new object[] { status });
            }
            else
            {
                button_rematch.Enabled = status;
            }
        }

        delegate void set_accept_button_status_callback(bool status);
        public void set_accept_button_status(bool status)
        {
            if (button_accept.InvokeRequired)
            {
                set_accept_button_status_callback d = new set_accept_button_status_callback(set_accept_button_status);
                button_accept.Invoke(d, new object[] { status });
            }
            else
            {
                button_accept.Enabled = status;
            }
        }

        delegate void set_fleet_buttons_status_callback(bool status);
        /// <summary>
        /// One call switches SHUFFLE and READY together, so the two are never in different states.
        /// </summary>
        public void set_fleet_buttons_status(bool status)
        {
            if (button_shuffle.InvokeRequired)
            {
                set_fleet_buttons_status_callback d = new set_fleet_buttons_status_callback(set_fleet_buttons_status);
                button_shuffle.Invoke(d, new object[] { status });
            }
            else
            {
                button_shuffle.Enabled = status;
                button_ready.Enabled = status;
            }
        }

        // ---------------------------------------------------------------------
        // Buttons and closing
        // ---------------------------------------------------------------------

        private void Form63_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ask only when a running game already has saved moves.
            if (e.CloseReason == CloseReason.UserClosing && VarAC.hamplay_game_active && moves.Count > 0)
            {
                string question_title = text_close_question_title;
                string question_message = text_close_question_message.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign);
                DialogResult question_result;
                // For rtl languages the dialog is right-aligned with right-to-left reading.
                if (text_direction == "rtl")
                    question_result = MessageBox.Show(this, question_message, question_title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    question_result = MessageBox.Show(this, question_message, question_title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (question_result == DialogResult.Cancel)
                {
                    e.Cancel = true;        // go back to the board
                    return;
                }
                // NO stores the list as finished; YES changes nothing, so the saved game stays
                // open for resuming.
                if (question_result == DialogResult.No)
                    save_game(true);        // NO: save the game as finished
                // YES: leave the saved game as it is
            }
            // From here the form closes in every case: an active game sends the abort tag to the
            // partner, the receive thread is stopped and the game is ended.
            if (VarAC.hamplay_game_active)
                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_abort_game;
            if (VarAC.hamplay_receive_move_thread != null) VarAC.hamplay_receive_move_thread.Abort();
            VarAC.hamplay_end_game();
            // Lets a game window be opened again; the play button is re-enabled only while still
            // connected.
            VarAC.hamplay_active_game_is_open = false;
            if (VarAC.connected_to_station == true) VarAC.button_play_set_enabled_status(true);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Close runs Form63_FormClosing, including the keep or end question.
            Close();
        }

        /// <summary>
        /// Rematch: this station invites, so it becomes player 1 and fires first; the board is
        /// cleared and the fleet buttons stay off here, since start_fleet_placement enables them
        /// when an accepted invitation arrives.
        /// </summary>
        private void button_rematch_Click(object sender, EventArgs e)
        {
            set_rematch_button_status(false);
            set_accept_button_status(false);
            InitializeBoard();
            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_rematch;
            VarAC.hamplay_resuming = false;
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_battleship;
            VarAC.hamplay_my_player_number = 1;
            VarAC.hamplay_player_number_move = 1;
            set_vs_label();
        }

        /// <summary>
        /// Accepting: this station becomes player 2 while the inviter, player 1, fires first; a new
        /// database game is created and fleet placement opens.
        /// </summary>
        private void button_accept_Click(object sender, EventArgs e)
        {
            set_accept_button_status(false);
            set_rematch_button_status(false);
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_accept_invitation;
            start_fleet_placement();
            VarAC.hamplay_resuming = false;
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_battleship;
            VarAC.hamplay_my_player_number = 2;
            VarAC.hamplay_player_number_move = 1;
            VarAC.hamplay_game_active = true;
            VarAC.hamplay_db_new_game(VarAC.hamplay_game_number_battleship, VarAC.connected_to_callsign, 2);
            set_vs_label();
            set_game_status_text(text_label_game_status_place_fleet);
        }
    }
}
