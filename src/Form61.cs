/*
 * Plays a chess game against the connected station: it draws the board itself in Paint and takes
 * local moves from mouse clicks on the form. A local move is checked and applied to a
 * chess_position through chess_rules, appended to a UCI move list, saved to the game store under
 * the opponent's callsign, and queued to be sent as a tagged message. Moves and control signals
 * from the other side arrive in the shared string VarAC.hamplay_received_move. A background thread
 * started in Form61_Load polls that string every 500 ms and reaches the controls through the
 * Invoke-based setters. Turn, player number and the active flag live in static VarAC fields that
 * both paths read and write. On resume the saved move list is replayed, and closing an unfinished
 * game asks whether to keep it or end it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using VarAC;

// HamPlay chess game played with the connected station. Games are saved so they can resume
// on a later connection.

namespace VarAC
{
    public class Form61 : Form
    {
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button button_accept;
        private Button button_rematch;
        private Button button_copy_pgn;
        private Label label_game_status;
        private Label label_vs;
        private Button button_close;
        private Label label_goal;

        /// <summary>
        /// Delegate types used by the thread-safe setters below to re-run themselves on the UI
        /// thread when called from the receive thread.
        /// </summary>
        private delegate void redraw_board_callback();
        private delegate void set_accept_button_status_callback(bool status);
        private delegate void set_game_status_text_callback(string game_status_text);
        private delegate void set_label_vs_callback(string vs_text);
        private delegate void set_rematch_button_status_callback(bool status);

        /// <summary>
        /// These are static, so each new window overwrites them in the constructor, and Form61_Load
        /// reads them to place the window.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Left margin of the board in pixels; the same margin is subtracted on both sides when
        /// CellSize is computed in Form61_Load.
        /// </summary>
        private const int board_offset_x = 20;
        /// <summary>
        /// Top of the board in pixels. Form61_Load recomputes it as the bottom of label_goal plus
        /// 10; 80 is used only until then.
        /// </summary>
        public int board_offset_y_top = 80;

        /// <summary>
        /// Side of one square in pixels. Form61_Load recomputes it from the client width: with a
        /// 496-pixel client, (496 - 2 * 20) / 8 = 57.
        /// </summary>
        public int CellSize = 56;

        /// <summary>
        /// The list and the position must always match: position is what replaying these moves from
        /// the start gives. InitializeBoard, play_move and load_saved_game change them together.
        /// </summary>
        private List<string> moves = new List<string>(); // UCI moves, in order
        /// <summary>
        /// Current board and side to move, read by painting, click handling and end-of-game
        /// detection.
        /// </summary>
        private chess_position position = chess_rules.start_position();

        /// <summary>
        /// Selected square in board coordinates (rank, file), not screen coordinates, so it stays
        /// right when the board is flipped for player 2; -1 in both means nothing is selected.
        /// </summary>
        private int selected_rank = -1;
        private int selected_file = -1;

        // localization (read again in Form61_Load)
        private string text_label_game_status_resume_sent = "Waiting for {{connected_to_fullcallsign}} to confirm resuming the saved game...";
        /// <summary>
        /// Default English texts. Each is replaced only when the language file supplies a non-empty
        /// value.
        /// </summary>
        private string text_label_game_status_resume_ok = "Saved game resumed.";
        private string text_label_game_status_checkmate = "Checkmate!";
        private string text_label_game_status_stalemate = "Stalemate.";
        /// <summary>
        /// Form61_Load overwrites this with the button's caption after localization, so the flash
        /// timer restores the localized caption.
        /// </summary>
        private string text_button_copy_pgn = "COPY\r\nPGN";
        private string text_button_copy_pgn_done = "COPIED";
        private string text_button_copy_pgn_no_moves = "NO MOVES\r\nYET";
        private string text_close_question_title = "Close the chess game";
        private string text_close_question_message = "Keep this game to resume it later?" + Environment.NewLine + Environment.NewLine +
            "YES - keep it. It resumes by itself the next time you connect to {{connected_to_fullcallsign}}." + Environment.NewLine + Environment.NewLine +
            "NO - end the game now. It is deleted and will not be offered again." + Environment.NewLine + Environment.NewLine +
            "CANCEL - back to the board.";
        /// <summary>
        /// Set to "rtl" by Form61_Load for right-to-left languages; the close dialog reads it to
        /// choose right-aligned, right-to-left reading.
        /// </summary>
        private string text_direction = "ltr";

        /// <summary>
        /// Stores the requested position in the shared statics before the controls exist; the board
        /// is reset right away, and sizes are fixed later in Form61_Load.
        /// </summary>
        public Form61(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
            // Double buffering lets the 64 cells that Paint fills one by one appear as a single
            // frame.
            this.DoubleBuffered = true;
            InitializeBoard();
        }

        /// <summary>
        /// Resets the game to the standard start position: the move list, the shared PGN and the
        /// selection are cleared, then a repaint is requested. Used for a new game, a rematch, an
        /// accepted invitation, and when a saved game can't be loaded or replayed.
        /// </summary>
        private void InitializeBoard()
        {
            moves = new List<string>();
            VarAC.hamplay_game_pgn = "";
            position = chess_rules.start_position();
            selected_rank = -1; selected_file = -1;
            redraw_board();
        }

        /// <summary>
        /// Derives whose move it is only from the number of moves played. For example, 3 moves
        /// gives 3 % 2 = 1, so it is player 2 (black). This holds because every game here starts
        /// from the standard start position with white first.
        /// </summary>
        private int player_to_move()
        {
            return (moves.Count % 2 == 0) ? 1 : 2; // even move count: white (player 1) to move
        }

        /// <summary>
        /// Comma-joined UCI list such as "e2e4,e7e5". This is the form saved to the store, and
        /// load_saved_game splits it back with hamplay_moves_from_string.
        /// </summary>
        private string moves_as_string()
        {
            return String.Join(",", moves);
        }

        /// <summary>
        /// Screen row 0 is the top of the board. For white it shows rank 7 (the eighth rank); for
        /// player 2 row 0 is rank 0, so black sees its own side at the bottom. Any player number
        /// other than 2 gets the white view.
        /// </summary>
        private int screen_row_to_rank(int row)
        {
            return (VarAC.hamplay_my_player_number == 2) ? row : (7 - row); // player 2 flips board
        }

        /// <summary>
        /// Flipped together with the rows for player 2, so screen column 0 is file h (7) and the
        /// whole board is turned 180 degrees.
        /// </summary>
        private int screen_col_to_file(int col)
        {
            return (VarAC.hamplay_my_player_number == 2) ? (7 - col) : col;
        }

        /// <summary>
        /// Repaints all 64 squares on every Paint; redraw_board triggers this through Invalidate.
        /// </summary>
        private void Form61_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int row = 0; row < 8; row++)
            {
                for (int col = 0; col < 8; col++)
                {
                    DrawCell(g, row, col);
                }
            }
        }

        /// <summary>
        /// Draws one square at a screen position: it maps the position to the board square, fills
        /// the square colour, lays the selection highlight over it, adds the coordinate labels,
        /// then draws the piece on top.
        /// </summary>
        private void DrawCell(Graphics g, int row, int col)
        {
            int rank = screen_row_to_rank(row);
            int file = screen_col_to_file(col);
            Rectangle rect = new Rectangle(board_offset_x + col * CellSize, board_offset_y_top + row * CellSize, CellSize, CellSize);
            // A square is dark when rank + file is even. For example a1 is (0, 0), giving 0, so it
            // is dark, as on a real board.
            bool is_dark = ((rank + file) % 2) == 0;
            using (SolidBrush b = new SolidBrush(is_dark ? Color.FromArgb(181, 136, 99) : Color.FromArgb(240, 217, 181)))
            {
                g.FillRectangle(b, rect);
            }
            if (rank == selected_rank && file == selected_file)
            {
                // Alpha 120 of 255 makes the yellow highlight partly transparent, so the square
                // colour still shows through.
                using (SolidBrush b = new SolidBrush(Color.FromArgb(120, 255, 255, 0)))
                {
                    g.FillRectangle(b, rect);
                }
            }
            // coordinate labels along the left column and the bottom row.
            Color label_color = is_dark ? Color.FromArgb(240, 217, 181) : Color.FromArgb(181, 136, 99);
            // The label font is one fifth of the cell, but at least 8 pixels. With CellSize 57 it
            // is 57 / 5 = 11; with a 30-pixel cell, 6 would be raised to 8.
            int label_font_size = CellSize / 5;
            if (label_font_size < 8) label_font_size = 8;
            using (Font f = new Font("Microsoft Sans Serif", label_font_size, FontStyle.Bold, GraphicsUnit.Pixel))
            using (SolidBrush b = new SolidBrush(label_color))
            {
                // Rank numbers go on the leftmost screen column. Because rank comes from the
                // flipped mapping, player 2 sees 1 at the top and 8 at the bottom.
                if (col == 0) g.DrawString((rank + 1).ToString(), f, b, rect.X + 2, rect.Y + 1);
                // File letters go on the bottom screen row, right-aligned in the cell by measuring
                // the letter. 'a' + file turns file 0 into a and file 7 into h.
                if (row == 7) { string name = ((char)('a' + file)).ToString(); SizeF sz = g.MeasureString(name, f); g.DrawString(name, f, b, rect.Right - sz.Width - 1, rect.Bottom - sz.Height); }
            }
            // The board is indexed [rank, file], and '.' marks an empty square.
            char piece = position.board[rank, file];
            if (piece != '.')
            {
                draw_piece(g, rect, piece);
            }
        }

        // draws each piece type from simple vector shapes - no image assets needed.
        private void draw_piece(Graphics g, Rectangle rect, char piece)
        {
            // Pieces are drawn from polygons, ellipses and rectangles; the outline colour
            // contrasts with the fill so white and black pieces both stand out on either square
            // colour.
            Brush fill;
            Pen outline;
            if (chess_rules.is_white(piece))
            {
                fill = new SolidBrush(Color.FromArgb(250, 250, 250));
                outline = new Pen(Color.FromArgb(30, 30, 30), 1.5f);
            }
            else
            {
                fill = new SolidBrush(Color.FromArgb(40, 40, 40));
                outline = new Pen(Color.FromArgb(220, 220, 220), 1.5f);
            }
            // The piece box is 70% of the cell wide, 15% in from the left and 12% down from the
            // top. Every shape is set as a fraction of w around the centre cx, so pieces scale
            // with CellSize. With CellSize 57: w = 39.9, and the base ends at y + w, 6.84 + 39.9 =
            // 46.74 pixels below the top of the cell.
            float w = rect.Width * 0.70f;
            float x = rect.X + rect.Width * 0.15f;
            float y = rect.Y + rect.Height * 0.12f;
            float cx = x + w / 2;
            RectangleF base_rect = new RectangleF(x, y + w * 0.85f, w, w * 0.15f);
            // Case is folded so each piece letter gets one shape for both sides; the colour was
            // already chosen above. A letter not listed gets only the base.
            switch (char.ToUpper(piece))
            {
                case 'P':
                    PointF[] pawn = { new PointF(cx - w * 0.12f, y + w * 0.42f), new PointF(cx + w * 0.12f, y + w * 0.42f), new PointF(cx + w * 0.30f, y + w * 0.85f), new PointF(cx - w * 0.30f, y + w * 0.85f) };
                    fill_and_outline(g, fill, outline, pawn);
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx - w * 0.16f, y + w * 0.12f, w * 0.32f, w * 0.32f));
                    break;
                case 'R':
                    fill_and_outline_rect(g, fill, outline, new RectangleF(cx - w * 0.25f, y + w * 0.3f, w * 0.50f, w * 0.55f));
                    // Three battlements start at cx - 0.30w, cx - 0.08w and cx + 0.14w, each 0.16w
                    // wide, so the last one ends at cx + 0.30w, matching the first.
                    for (int i = 0; i < 3; i++) fill_and_outline_rect(g, fill, outline, new RectangleF(cx - w * 0.3f + i * w * 0.22f, y + w * 0.12f, w * 0.16f, w * 0.22f));
                    break;
                case 'N':
                    PointF[] knight = { new PointF(cx - w * 0.3f, y + w * 0.85f), new PointF(cx - w * 0.25f, y + w * 0.5f), new PointF(cx - w * 0.1f, y + w * 0.3f),
                        new PointF(cx - w * 0.05f, y + w * 0.1f), new PointF(cx + w * 0.08f, y + w * 0.28f), new PointF(cx + w * 0.32f, y + w * 0.42f), new PointF(cx + w * 0.30f, y + w * 0.52f), new PointF(cx + w * 0.12f, y + w * 0.50f), new PointF(cx + w * 0.02f, y + w * 0.60f), new PointF(cx + w * 0.30f, y + w * 0.85f) };
                    fill_and_outline(g, fill, outline, knight);
                    // The knight's eye is filled in the outline colour so it contrasts with the
                    // body.
                    using (SolidBrush b = new SolidBrush(outline.Color)) g.FillEllipse(b, cx + w * 0.02f, y + w * 0.32f, w * 0.06f, w * 0.06f);
                    break;
                case 'B':
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx - w * 0.20f, y + w * 0.25f, w * 0.40f, w * 0.60f));
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx - w * 0.07f, y + w * 0.10f, w * 0.14f, w * 0.14f));
                    g.DrawLine(outline, cx + w * 0.02f, y + w * 0.33f, cx + w * 0.16f, y + w * 0.52f);
                    break;
                case 'Q':
                    PointF[] queen_base = { new PointF(cx - w * 0.18f, y + w * 0.4f), new PointF(cx + w * 0.18f, y + w * 0.4f), new PointF(cx + w * 0.30f, y + w * 0.85f), new PointF(cx - w * 0.30f, y + w * 0.85f) };
                    fill_and_outline(g, fill, outline, queen_base);
                    PointF[] crown = { new PointF(cx - w * 0.30f, y + w * 0.42f), new PointF(cx - w * 0.28f, y + w * 0.15f), new PointF(cx - w * 0.14f, y + w * 0.32f), new PointF(cx, y + w * 0.10f), new PointF(cx + w * 0.14f, y + w * 0.32f), new PointF(cx + w * 0.28f, y + w * 0.15f), new PointF(cx + w * 0.30f, y + w * 0.42f) };
                    fill_and_outline(g, fill, outline, crown);
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx - w * 0.32f, y + w * 0.10f, w * 0.09f, w * 0.09f));
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx - w * 0.045f, y + w * 0.05f, w * 0.09f, w * 0.09f));
                    fill_and_outline_ellipse(g, fill, outline, new RectangleF(cx + w * 0.23f, y + w * 0.10f, w * 0.09f, w * 0.09f));
                    break;
                case 'K':
                    PointF[] king_base = { new PointF(cx - w * 0.18f, y + w * 0.4f), new PointF(cx + w * 0.18f, y + w * 0.4f), new PointF(cx + w * 0.30f, y + w * 0.85f), new PointF(cx - w * 0.30f, y + w * 0.85f) };
                    fill_and_outline(g, fill, outline, king_base);
                    fill_and_outline_rect(g, fill, outline, new RectangleF(cx - w * 0.28f, y + w * 0.30f, w * 0.56f, w * 0.12f));
                    fill_and_outline_rect(g, fill, outline, new RectangleF(cx - w * 0.04f, y + w * 0.03f, w * 0.08f, w * 0.27f));
                    fill_and_outline_rect(g, fill, outline, new RectangleF(cx - w * 0.14f, y + w * 0.11f, w * 0.28f, w * 0.08f));
                    break;
            }
            // The base slab is drawn last for every piece, so it covers the lower edge of the
            // shape.
            fill_and_outline_rect(g, fill, outline, base_rect);
            // The brush and pen are made on every call and freed here, because they are assigned
            // in two branches rather than in a using block.
            fill.Dispose();
            outline.Dispose();
        }

        /// <summary>
        /// Fills first, then draws the outline, so the edge stays visible over the fill. The two
        /// helpers below do the same for ellipses and rectangles.
        /// </summary>
        private void fill_and_outline(Graphics g, Brush fill, Pen outline, PointF[] points)
        {
            g.FillPolygon(fill, points);
            g.DrawPolygon(outline, points);
        }

        private void fill_and_outline_ellipse(Graphics g, Brush fill, Pen outline, RectangleF r)
        {
            g.FillEllipse(fill, r);
            g.DrawEllipse(outline, r);
        }

        private void fill_and_outline_rect(Graphics g, Brush fill, Pen outline, RectangleF r)
        {
            g.FillRectangle(fill, r);
            g.DrawRectangle(outline, r.X, r.Y, r.Width, r.Height);
        }

        private void Form61_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks count only when the open game is chess, the game is active, and it is this
            // side's turn; any other click is ignored.
            if (VarAC.hamplay_currently_in_game_id != VarAC.hamplay_game_number_chess) return;
            if (!VarAC.hamplay_game_active) return;
            if (VarAC.hamplay_player_number_move != VarAC.hamplay_my_player_number) return;

            // Integer division rounds toward zero. A click at e.X = 10 gives (10 - 20) / 57 = 0,
            // which looks like column 0, so the next line rejects clicks left of or above the
            // board from the raw coordinates.
            var col = (e.X - board_offset_x) / CellSize;
            var row = (e.Y - board_offset_y_top) / CellSize;
            if (e.X < board_offset_x || e.Y < board_offset_y_top) return;
            if (col < 0 || col > 7 || row < 0 || row > 7) return;

            // Screen cell to board square, using the same flip as painting, so the square clicked
            // is the square drawn there.
            int rank = screen_row_to_rank(row);
            int file = screen_col_to_file(col);
            // you can only pick up your own color's pieces.
            bool my_is_white = (VarAC.hamplay_my_player_number == 1);
            char clicked = position.board[rank, file];
            bool picks_own_piece = (clicked != '.' && chess_rules.is_white(clicked) == my_is_white);

            // A click on one of your own pieces always selects it, even when another piece is
            // already selected. So your own pieces can never be a move target; only empty squares
            // and opponent pieces can.
            if (picks_own_piece)
            {
                selected_rank = rank;
                selected_file = file;
                redraw_board();
                return;
            }

            // A target was clicked but no piece is selected, so there is nothing to move.
            if (selected_rank == -1) return;

            // Builds the move in UCI from-to form from the two square names, for example e2 then
            // e4 gives "e2e4".
            string uci = chess_rules.square_name(selected_rank, selected_file) + chess_rules.square_name(rank, file);
            // promote to queen automatically (the common choice): if a pawn reaches the last
            // rank, the move gets a q suffix.
            char to_piece = char.ToUpper(position.board[selected_rank, selected_file]);
            // A pawn landing on rank 0 or 7 gets a "q" suffix, for example "e7e8q". Whether the
            // move is legal is left to apply_move.
            if (to_piece == 'P' && (rank == 0 || rank == 7)) uci += "q";

            // On an illegal move the selection is kept, so the player can click another target
            // square.
            if (!play_move(uci)) return;
            selected_rank = -1; selected_file = -1;

            // The move is queued for sending only after it was applied and saved here. The message
            // is the move tag, the UCI text and a closing ">".
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + uci + ">";

            redraw_board();
            set_game_status_text(VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            // Hands the turn to the other side; a player number other than 1 or 2 leaves the turn
            // unchanged.
            switch (VarAC.hamplay_my_player_number)
            {
                case 1:
                    VarAC.hamplay_player_number_move = 2;
                    break;
                case 2:
                    VarAC.hamplay_player_number_move = 1;
                    break;
            }
            // Runs after the turn has passed, on the position where the opponent is to move, so a
            // mate or stalemate made by this move is found at once.
            check_game_end();
        }

        // validates and applies a move, appends it, saves, and refreshes the PGN.
        private bool play_move(string uci)
        {
            // If chess_rules refuses the move, it is logged, and the move list and the store stay
            // unchanged.
            if (!chess_rules.apply_move(position, uci))
            {
                VarAC.write_log("Chess: illegal move ignored: " + uci);
                return false;
            }
            moves.Add(uci);
            // The whole list is saved after every move, marked not finished, under the chess game
            // number and the opponent's plain callsign.
            VarAC.hamplay_db_update_moves(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, moves_as_string(), false);
            // The PGN is rebuilt after the list grows, so a copy always includes the latest move.
            remember_pgn();
            return true;
        }

        private void check_game_end()
        {
            // Decides whether the game ended for the side now to move. If it has at least one
            // legal move, play goes on and only the move sound plays.
            List<string> legal = chess_rules.legal_moves(position);
            if (legal.Count > 0)
            {
                if (VarAC.play_sound_hamplay)
                {
                    if (VarAC.debug_mode) VarAC.write_log("Playing sound: HamPlay Move");
                    VarAC.play_sound(Properties.Resource1.hamplay_move, 0);
                }
                return;
            }
            // the side to move has no legal moves: checkmate or stalemate.
            VarAC.hamplay_db_update_moves(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, moves_as_string(), true);
            // No legal moves while in check is checkmate; no legal moves without check is
            // stalemate.
            if (chess_rules.king_in_check(position, position.white_to_move))
            {
                // checkmate - the other side wins.
                int winner = position.white_to_move ? 2 : 1;
                DeclareWinner(winner);
            }
            else
            {
                // Stalemate shows the stalemate text followed by the shared draw text, and it ends
                // the game like a mate does.
                set_game_status_text(text_label_game_status_stalemate + " " + VarAC.text_label_game_status_draw);
                if (VarAC.play_sound_hamplay)
                {
                    if (VarAC.debug_mode) VarAC.write_log("Playing sound: HamPlay draw");
                    VarAC.play_sound(Properties.Resource1.hamplay_draw, 0);
                }
                // A rematch is offered after either ending: stalemate here, checkmate in
                // DeclareWinner.
                set_rematch_button_status(true);
                VarAC.hamplay_end_game();
            }
        }

        /// <summary>
        /// Shows the win or loss text and sound by comparing the winning player number with this
        /// side's number, then ends the game and enables the rematch button.
        /// </summary>
        private void DeclareWinner(int winning_player_number)
        {
            if (winning_player_number == VarAC.hamplay_my_player_number)
            {
                if (VarAC.debug_mode) VarAC.write_log("Playing sound: HamPlay win");
                set_game_status_text(text_label_game_status_checkmate + " " + VarAC.text_label_game_status_you_win.Replace("{{myfullcallsign}}", VarAC.myfullcallsign));
                if (VarAC.play_sound_hamplay) VarAC.play_sound(Properties.Resource1.hamplay_win, 0);
            }
            else
            {
                if (VarAC.debug_mode) VarAC.write_log("Playing sound: HamPlay lose");
                set_game_status_text(text_label_game_status_checkmate + " " + VarAC.text_label_game_status_they_win.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_callsign));
                if (VarAC.play_sound_hamplay) VarAC.play_sound(Properties.Resource1.hamplay_lose, 0);
            }
            VarAC.hamplay_end_game();
            set_rematch_button_status(true);
        }

        /// <summary>
        /// Restores the saved game with the connected station. If no record loads, or its moves
        /// can't be replayed from the start, the board starts fresh instead. Otherwise the move
        /// list and the replayed position are taken over together, and the selection is cleared.
        /// The turn is not set here; RESUME_OK sets it afterwards from the move count.
        /// </summary>
        private void load_saved_game()
        {
            int move_count;
            string moves_string;
            bool finished;
            if (!VarAC.hamplay_db_load_game(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, out move_count, out moves_string, out finished))
            {
                InitializeBoard();
                return;
            }
            List<string> loaded = VarAC.hamplay_moves_from_string(moves_string);
            // The position is rebuilt by replaying the stored moves rather than being stored
            // itself, so the list alone is enough to restore a game.
            chess_position replayed = chess_rules.replay(loaded);
            if (replayed == null) // stored moves cannot be replayed as legal play - start fresh.
            {
                VarAC.write_log("Chess: saved game with " + VarAC.connected_to_callsign + " could not be replayed. Starting fresh.");
                InitializeBoard();
                return;
            }
            // List and position are replaced together, keeping them in step.
            moves = loaded;
            position = replayed;
            selected_rank = -1; selected_file = -1;
            redraw_board();
        }

        private void set_vs_label()
        {
            // Player 1 is always white and player 2 black, and white is always named first.
            if (VarAC.hamplay_my_player_number == 1)
            {
                set_label_vs(VarAC.myfullcallsign + " (WHITE) vs. " + VarAC.connected_to_fullcallsign + " (BLACK)");
            }
            else
            {
                set_label_vs(VarAC.connected_to_fullcallsign + " (WHITE) vs. " + VarAC.myfullcallsign + " (BLACK)");
            }
        }

        // whose turn it is, from the *restored* move list and game variables (used after a resume).
        private void set_turn_status_text()
        {
            // Reads the shared turn variable, so the caller must set hamplay_player_number_move
            // first, as RESUME_OK does through player_to_move.
            if (VarAC.hamplay_player_number_move == VarAC.hamplay_my_player_number)
                set_game_status_text(VarAC.text_label_game_status_your_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            else
                set_game_status_text(VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
        }

        private void Form61_Load(object sender, EventArgs e)
        {
            // Placed from the statics set in the constructor; TopMost keeps the board above the
            // main window.
            Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;
            if (VarAC.software_id == 2) Icon = Properties.Resources.app_icon_SylaRio;

            // First localization pass: keys with the hamplay_chess_ prefix set this window's
            // title, captions and private texts. Each key replaces the default only when it is
            // non-empty, so missing keys keep the English default. With direction rtl, the goal
            // label and the buttons switch to right-to-left.
            if (VarAC.ui_language_from_file)
            {
                IniFile myIniFile = new IniFile(VarAC.ui_language_file_path);
                string value;
                string prefix = "hamplay_chess_";
                string form_direction = "ltr";
                value = VarAC.get_localization_text(myIniFile, prefix + "form_title"); if (value != "") this.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "direction"); if (value != "") form_direction = value;
                if (form_direction == "rtl")
                {
                    label_goal.RightToLeft = RightToLeft.Yes;
                    button_close.RightToLeft = RightToLeft.Yes;
                    button_accept.RightToLeft = RightToLeft.Yes;
                    button_rematch.RightToLeft = RightToLeft.Yes;
                    button_copy_pgn.RightToLeft = RightToLeft.Yes;
                }
                value = VarAC.get_localization_text(myIniFile, prefix + "button_close"); if (value != "") button_close.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "button_copy_pgn"); if (value != "") button_copy_pgn.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "button_copy_pgn_done"); if (value != "") text_button_copy_pgn_done = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "button_copy_pgn_no_moves"); if (value != "") text_button_copy_pgn_no_moves = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "button_accept"); if (value != "") button_accept.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "button_rematch"); if (value != "") button_rematch.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_goal"); if (value != "") label_goal.Text = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_resume_sent"); if (value != "") text_label_game_status_resume_sent = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_resume_ok"); if (value != "") text_label_game_status_resume_ok = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_checkmate"); if (value != "") text_label_game_status_checkmate = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_stalemate"); if (value != "") text_label_game_status_stalemate = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "close_question_title"); if (value != "") text_close_question_title = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "close_question_message"); if (value != "") text_close_question_message = value;
                // Kept for the close dialog, which is built later with MessageBox and has no
                // control to hold the setting.
                text_direction = form_direction;
            }

            // Second pass: keys with the hamplay_message_ prefix overwrite the shared VarAC status
            // strings, which the receive thread and the handlers here format. The status label
            // takes its direction from this section's own direction key, apart from the chess one.
            if (VarAC.ui_language_from_file)
            {
                IniFile myIniFile = new IniFile(VarAC.ui_language_file_path);
                string value;
                string prefix = "hamplay_message_";
                string form_direction = "ltr";
                value = VarAC.get_localization_text(myIniFile, prefix + "direction"); if (value != "") form_direction = value;
                if (form_direction == "rtl") label_game_status.RightToLeft = RightToLeft.Yes;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_invitation_sent"); if (value != "") VarAC.text_label_game_status_invitation_sent = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_invitation_received"); if (value != "") VarAC.text_label_game_status_invitation_received = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_invitation_accepted"); if (value != "") VarAC.text_label_game_status_invitation_accepted = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_abort"); if (value != "") VarAC.text_label_game_status_abort = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_rematch"); if (value != "") VarAC.text_label_game_status_rematch = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_your_turn"); if (value != "") VarAC.text_label_game_status_your_turn = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_their_turn"); if (value != "") VarAC.text_label_game_status_their_turn = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_draw"); if (value != "") VarAC.text_label_game_status_draw = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_you_win"); if (value != "") VarAC.text_label_game_status_you_win = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_they_win"); if (value != "") VarAC.text_label_game_status_they_win = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_rematch_invitation_sent"); if (value != "") VarAC.text_label_game_status_rematch_invitation_sent = value;
                value = VarAC.get_localization_text(myIniFile, prefix + "label_game_status_rematch_invitation_accepted"); if (value != "") VarAC.text_label_game_status_rematch_invitation_accepted = value;
            }

            // Colours and button style come from the shared VarAC theme settings.
            BackColor = VarAC.color_background;
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;
            button_rematch.ForeColor = VarAC.color_button_enabled_foreground;
            button_rematch.BackColor = VarAC.color_button_set1_background;
            button_rematch.FlatStyle = VarAC.button_style;
            button_accept.ForeColor = VarAC.color_button_enabled_foreground;
            button_accept.BackColor = VarAC.color_button_set1_background;
            button_accept.FlatStyle = VarAC.button_style;
            button_copy_pgn.ForeColor = VarAC.color_button_enabled_foreground;
            button_copy_pgn.BackColor = VarAC.color_button_set1_background;
            button_copy_pgn.FlatStyle = VarAC.button_style;
            // The caption, after localization, is kept as the text the copy button returns to
            // after a flash.
            text_button_copy_pgn = button_copy_pgn.Text;
            label_game_status.ForeColor = VarAC.color_foreground;
            label_game_status.BackColor = VarAC.color_background;
            label_vs.ForeColor = VarAC.color_foreground;
            label_vs.BackColor = VarAC.color_background;
            label_goal.ForeColor = VarAC.color_foreground;
            label_goal.BackColor = VarAC.color_background;

            // The names are shown at once, before any invitation or resume signal arrives.
            set_vs_label();

            // listens for opponent moves and game signals.
            VarAC.hamplay_receive_move_thread = new Thread(() =>
            {
                // Runs until the stop flag is set or the thread is aborted, checking the shared
                // input every 500 ms.
                while (true)
                {
                    if (VarAC.hamplay_receive_move_thread_stop_signal) break;
                    // Flags for the current batch; both are set only when an incoming move was
                    // applied.
                    bool turn_over = false;
                    bool move_processed = false;
                    // An empty string means nothing is pending. The whole string is handled as one
                    // batch of '|'-separated entries in order, for example "RESUME_OK|e7e5", then
                    // cleared below.
                    if (VarAC.hamplay_received_move != "")
                    {
                        string query = VarAC.hamplay_received_move;
                        string[] query_moves = query.Split('|');
                        foreach (string query_move in query_moves)
                        {
                            switch (query_move)
                            {
                                // This side sent an invitation and waits: both buttons are
                                // disabled until an answer arrives.
                                case "INVITATION_SENT":
                                    set_vs_label();
                                    set_game_status_text(VarAC.text_label_game_status_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    break;
                                // The other station invited this side, so ACCEPT is enabled.
                                case "INVITATION_RECEIVED":
                                    set_vs_label();
                                    set_game_status_text(VarAC.text_label_game_status_invitation_received.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                    break;
                                // The invitation this side sent was accepted. The inviter becomes
                                // player 1 (white) and moves first, the board is reset, and a new
                                // record is created in the store.
                                case "INVITATION_ACCEPTED":
                                    set_game_status_text(VarAC.text_label_game_status_invitation_accepted.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    VarAC.hamplay_resuming = false;
                                    VarAC.hamplay_my_player_number = 1;
                                    VarAC.hamplay_game_active = true;
                                    VarAC.hamplay_player_number_move = 1;
                                    InitializeBoard();
                                    set_vs_label();
                                    VarAC.hamplay_db_new_game(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, VarAC.hamplay_my_player_number);
                                    break;
                                // The other side aborted. The game is ended and the input cleared
                                // before the thread aborts itself, so the entry is not left
                                // pending; later entries in the batch and the redraw below do not
                                // run.
                                case "AB":
                                    set_game_status_text(VarAC.text_label_game_status_abort.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    VarAC.hamplay_end_game();
                                    VarAC.hamplay_received_move = "";
                                    if (VarAC.hamplay_receive_move_thread != null)
                                        VarAC.hamplay_receive_move_thread.Abort();
                                    break;
                                // The other side asks for a rematch, so ACCEPT is enabled and
                                // REMATCH disabled.
                                case "REMATCH":
                                    set_game_status_text(VarAC.text_label_game_status_rematch.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                    break;
                                // Resume proposed: the saved board is shown while waiting for
                                // confirmation. The turn is not set yet and moves stay blocked
                                // until RESUME_OK.
                                case "RESUME_SENT":
                                    load_saved_game();
                                    set_vs_label();
                                    set_game_status_text(text_label_game_status_resume_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    break;
                                // Resume confirmed. The saved game is loaded, the PGN rebuilt, and
                                // the turn taken from the move count: an even count means white to
                                // move.
                                case "RESUME_OK":
                                    load_saved_game();
                                    remember_pgn();
                                    set_vs_label();
                                    VarAC.hamplay_player_number_move = player_to_move();
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                    set_turn_status_text();
                                    break;
                                // Any other entry is a UCI move. It is applied only while the game
                                // is active and it is the other side's turn; play_move also
                                // rejects illegal moves.
                                default: // regular chess move (UCI, e.g. e2e4, e7e8q)
                                    if (VarAC.hamplay_game_active && VarAC.hamplay_player_number_move != VarAC.hamplay_my_player_number)
                                    {
                                        if (play_move(query_move)) { turn_over = true; move_processed = true; }
                                    }
                                    else
                                    {
                                        VarAC.write_log("Chess: move " + query_move + " ignored (game not active or not their turn).");
                                    }
                                    break;
                            }
                        }
                        // One repaint and one log line per batch, however many entries it held.
                        redraw_board();
                        VarAC.write_log("Move " + query + " processed.");
                        VarAC.hamplay_received_move = "";
                        // The turn comes back to this side once per batch, and only if an incoming
                        // move was applied. For example, player 2 moved, so the turn becomes 1.
                        if ((VarAC.hamplay_game_active) && (turn_over))
                        {
                            switch (VarAC.hamplay_player_number_move)
                            {
                                case 1:
                                    VarAC.hamplay_player_number_move = 2;
                                    break;
                                case 2:
                                    VarAC.hamplay_player_number_move = 1;
                                    break;
                            }
                            set_game_status_text(VarAC.text_label_game_status_your_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                        }
                        // The end check runs after the turn flip, so a checkmate or stalemate text
                        // replaces the "your turn" text just set.
                        if (move_processed)
                        {
                            check_game_end();
                        }
                    }
                    Thread.Sleep(500);
                }
            });
            // The apartment state must be set before Start; it can't be changed once the thread
            // runs.
            VarAC.hamplay_receive_move_thread.SetApartmentState(ApartmentState.STA);
            VarAC.hamplay_receive_move_thread.Start();

            ui_uplift.apply(this, button_accept);

            // Sizes the goal label to its word-wrapped text at its fixed width, so the board
            // always starts below the full text, however long the localized goal is.
            label_goal.Height = TextRenderer.MeasureText(label_goal.Text, label_goal.Font, new Size(label_goal.Width, 0), TextFormatFlags.WordBreak).Height;
            // One eighth of the width left after the two side margins, for example (496 - 40) / 8
            // = 57.
            CellSize = (ClientSize.Width - 2 * board_offset_x) / 8;
            // For example, a label at Y 35 with height 34 puts the top of the board at 35 + 34 +
            // 10 = 79.
            board_offset_y_top = label_goal.Location.Y + label_goal.Size.Height + 10;
            // Window height is the board bottom plus room for the status label and the button row,
            // counted twice as spare. With offset 79, CellSize 57, button 37 and label 40: 79 +
            // 456 + 154 = 689.
            this.Height = board_offset_y_top + CellSize * 8 + (button_close.Height + label_game_status.Height) * 2;
            redraw_board();
        }

        /// <summary>
        /// Requests a repaint from any thread. Off the UI thread it re-runs itself through Invoke
        /// on button_close, which blocks the caller until the UI thread has run it; on the UI
        /// thread it invalidates the form, and Paint redraws everything.
        /// </summary>
        public void redraw_board()
        {
            if (button_close.InvokeRequired)
            {
                redraw_board_callback myredraw_board_callback = new redraw_board_callback(redraw_board);
                button_close.Invoke(myredraw_board_callback, new object[] { });
                return;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Same Invoke pattern as redraw_board, so the receive thread can set the status text.
        /// </summary>
        public void set_game_status_text(string game_status_text)
        {
            if (label_game_status.InvokeRequired)
            {
                set_game_status_text_callback myset_game_status_text_callback = new set_game_status_text_callback(set_game_status_text);
                label_game_status.Invoke(myset_game_status_text_callback, new object[] { game_status_text });
                return;
            }
            label_game_status.Text = game_status_text;
        }

        /// <summary>
        /// Same Invoke pattern, used for the names line.
        /// </summary>
        public void set_label_vs(string vs_text)
        {
            if (label_vs.InvokeRequired)
            {
                set_label_vs_callback myset_label_vs_callback = new set_label_vs_callback(set_label_vs);
                label_vs.Invoke(myset_label_vs_callback, new object[] { vs_text });
                return;
            }
            label_vs.Text = vs_text;
        }

        /// <summary>
        /// Same Invoke pattern, enabling or disabling REMATCH.
        /// </summary>
        public void set_rematch_button_status(bool status)
        {
            if (button_rematch.InvokeRequired)
            {
                set_rematch_button_status_callback myset_rematch_button_status_callback = new set_rematch_button_status_callback(set_rematch_button_status);
                button_rematch.Invoke(myset_rematch_button_status_callback, new object[] { status });
                return;
            }
            button_rematch.Enabled = status;
        }

        /// <summary>
        /// Same Invoke pattern, enabling or disabling ACCEPT.
        /// </summary>
        public void set_accept_button_status(bool status)
        {
            if (button_accept.InvokeRequired)
            {
                set_accept_button_status_callback myset_accept_button_status_callback = new set_accept_button_status_callback(set_accept_button_status);
                button_accept.Invoke(myset_accept_button_status_callback, new object[] { status });
                return;
            }
            button_accept.Enabled = status;
        }

        private void Form61_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when the user closes the window while a game is active and at least one
            // move was played. With no moves there is nothing worth keeping.
            if ((e.CloseReason == CloseReason.UserClosing) && (VarAC.hamplay_game_active) && (moves.Count > 0))
            {
                string title = text_close_question_title;
                string message = text_close_question_message.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign);
                DialogResult answer;
                if (text_direction == "rtl")
                    answer = MessageBox.Show(this, message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    answer = MessageBox.Show(this, message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    // Cancel keeps the window open and skips all the cleanup below.
                    e.Cancel = true;
                    return;
                }
                if (answer == DialogResult.No)
                {
                    // NO saves the list with the finished flag set. YES adds nothing, because
                    // play_move has already saved every move as not finished.
                    VarAC.hamplay_db_update_moves(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, moves_as_string(), true);
                }
            }
            // Whatever the answer, an active game sends the abort tag to the other station.
            if (VarAC.hamplay_game_active) VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_abort_game;
            // Cleanup: the receive thread is stopped, the game ended, the PGN cleared, the window
            // marked closed, and the main PLAY button re-enabled only while still connected.
            if (VarAC.hamplay_receive_move_thread != null) VarAC.hamplay_receive_move_thread.Abort();
            VarAC.hamplay_end_game();
            VarAC.hamplay_game_pgn = "";
            VarAC.hamplay_active_game_is_open = false;
            if (VarAC.connected_to_station) VarAC.button_play_set_enabled_status(true);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with reason UserClosing, so the keep-or-end question is
            // asked here too.
            Close();
        }

        // the game record - the real PGN of what has been played so far - to the clipboard.
        private void button_copy_pgn_Click(object sender, EventArgs e)
        {
            // An empty PGN means no move was made since the last reset, so the button just flashes
            // the no-moves text.
            if (VarAC.hamplay_game_pgn == "")
            {
                flash_copy_pgn_button(text_button_copy_pgn_no_moves);
                return;
            }
            try
            {
                // The clipboard can throw, for example when another program holds it open. The
                // error is logged and the button does not flash.
                Clipboard.SetText(VarAC.hamplay_game_pgn);
                flash_copy_pgn_button(text_button_copy_pgn_done);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: copying the chess game as PGN: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        // rebuilds the PGN from the current move list - called after every move (yours or
        // theirs) and on resume, so the stored PGN is always current.
        private void remember_pgn()
        {
            // White is player 1. The names are swapped when this side is player 2, and an empty
            // name becomes "?", the PGN mark for an unknown value.
            string white = VarAC.myfullcallsign;
            string black = VarAC.connected_to_fullcallsign;
            if (VarAC.hamplay_my_player_number == 2) { white = VarAC.connected_to_fullcallsign; black = VarAC.myfullcallsign; }
            if (white == "") white = "?";
            if (black == "") black = "?";
            string appname = "VarAC";
            if (VarAC.software_id == 2) appname = "SylaRio";
            // The date is the current UTC time at each rebuild, so it shows when the PGN was last
            // updated.
            VarAC.hamplay_game_pgn = chess_rules.game_to_pgn(moves, "HamPlay", appname, DateTime.UtcNow, white, black);
        }

        /// <summary>
        /// Shows a short message on the copy button for 2000 ms, then restores the saved caption
        /// and stops and frees the timer. Each click creates its own timer.
        /// </summary>
        private void flash_copy_pgn_button(string flash_text)
        {
            button_copy_pgn.Text = flash_text;
            System.Windows.Forms.Timer flash_timer = new System.Windows.Forms.Timer();
            flash_timer.Interval = 2000;
            flash_timer.Tick += (timer_sender, timer_args) => { button_copy_pgn.Text = text_button_copy_pgn; flash_timer.Stop(); flash_timer.Dispose(); };
            flash_timer.Start();
            // A closed window's timer would tick on in the console's loop.
            FormClosed += (s, e) => flash_timer.Dispose();
        }

        private void button_rematch_Click(object sender, EventArgs e)
        {
            // This side asks for the rematch, so it becomes player 1 (white) and moves first. The
            // game is not marked active here; in this file the receive thread's
            // INVITATION_ACCEPTED case does that.
            set_rematch_button_status(false);
            set_accept_button_status(false);
            InitializeBoard();
            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_rematch;
            VarAC.hamplay_resuming = false;
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_chess;
            VarAC.hamplay_my_player_number = 1;
            VarAC.hamplay_player_number_move = 1;
            set_vs_label();
        }

        private void button_accept_Click(object sender, EventArgs e)
        {
            // This side accepts, so it becomes player 2 (black) while white moves first. The game
            // becomes active at once and a new record is created in the store. The accept message
            // is queued before the local reset.
            set_accept_button_status(false);
            set_rematch_button_status(false);
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_accept_invitation;
            InitializeBoard();
            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_accepted.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            VarAC.hamplay_resuming = false;
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_chess;
            VarAC.hamplay_my_player_number = 2;
            VarAC.hamplay_player_number_move = 1;
            VarAC.hamplay_game_active = true;
            VarAC.hamplay_db_new_game(VarAC.hamplay_game_number_chess, VarAC.connected_to_callsign, VarAC.hamplay_my_player_number);
            set_vs_label();
            redraw_board();
        }

        /// <summary>
        /// Frees the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Form61_Load later recomputes the board size, the goal label height and
        /// the window height from these values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form61));
            this.button_accept = new Button();
            this.button_rematch = new Button();
            this.button_copy_pgn = new Button();
            this.label_game_status = new Label();
            this.label_vs = new Label();
            this.button_close = new Button();
            this.label_goal = new Label();
            this.SuspendLayout();
            // 
            // button_accept
            // 
            this.button_accept.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_accept.BackColor = Color.PowderBlue;
            this.button_accept.Enabled = false;
            this.button_accept.Location = new Point(251, 578);
            this.button_accept.Margin = new Padding(2);
            this.button_accept.Name = "button_accept";
            this.button_accept.Size = new Size(104, 37);
            this.button_accept.TabIndex = 463;
            this.button_accept.Text = "ACCEPT\r\nINVITATION";
            this.button_accept.UseVisualStyleBackColor = false;
            this.button_accept.Click += new EventHandler(this.button_accept_Click);
            // 
            // button_rematch
            // 
            this.button_rematch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_rematch.BackColor = Color.PowderBlue;
            this.button_rematch.Enabled = false;
            this.button_rematch.Location = new Point(367, 578);
            this.button_rematch.Margin = new Padding(2);
            this.button_rematch.Name = "button_rematch";
            this.button_rematch.Size = new Size(104, 37);
            this.button_rematch.TabIndex = 455;
            this.button_rematch.Text = "REMATCH";
            this.button_rematch.UseVisualStyleBackColor = false;
            this.button_rematch.Click += new EventHandler(this.button_rematch_Click);
            // 
            // button_copy_pgn
            // 
            this.button_copy_pgn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_copy_pgn.BackColor = Color.PowderBlue;
            this.button_copy_pgn.Location = new Point(135, 578);
            this.button_copy_pgn.Margin = new Padding(2);
            this.button_copy_pgn.Name = "button_copy_pgn";
            this.button_copy_pgn.Size = new Size(104, 37);
            this.button_copy_pgn.TabIndex = 464;
            this.button_copy_pgn.Text = "COPY\r\nPGN";
            this.button_copy_pgn.UseVisualStyleBackColor = false;
            this.button_copy_pgn.Click += new EventHandler(this.button_copy_pgn_Click);
            // 
            // label_game_status
            // 
            this.label_game_status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_game_status.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_game_status.Location = new Point(19, 529);
            this.label_game_status.Margin = new Padding(2, 0, 2, 0);
            this.label_game_status.Name = "label_game_status";
            this.label_game_status.Size = new Size(452, 40);
            this.label_game_status.TabIndex = 454;
            this.label_game_status.Text = "...\r\n...\r\n";
            this.label_game_status.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_vs
            // 
            this.label_vs.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_vs.Location = new Point(19, 10);
            this.label_vs.Margin = new Padding(2, 0, 2, 0);
            this.label_vs.Name = "label_vs";
            this.label_vs.Size = new Size(452, 25);
            this.label_vs.TabIndex = 453;
            this.label_vs.Text = "WHITE vs. BLACK";
            this.label_vs.TextAlign = ContentAlignment.TopCenter;
            // 
            // button_close
            // 
            this.button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_close.BackColor = Color.PowderBlue;
            this.button_close.Location = new Point(19, 578);
            this.button_close.Margin = new Padding(2);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(104, 37);
            this.button_close.TabIndex = 443;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // label_goal
            // 
            this.label_goal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_goal.Location = new Point(19, 35);
            this.label_goal.Margin = new Padding(2, 0, 2, 0);
            this.label_goal.Name = "label_goal";
            this.label_goal.Size = new Size(452, 34);
            this.label_goal.TabIndex = 512;
            this.label_goal.Text = "Goal: Checkmate the opponent's king. Click a piece, then click where it should go. Closing the window pauses the game; it resumes on your next connection.";
            this.label_goal.TextAlign = ContentAlignment.TopCenter;
            // 
            // Form61
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(496, 627);
            this.Controls.Add(this.button_accept);
            this.Controls.Add(this.button_rematch);
            this.Controls.Add(this.button_copy_pgn);
            this.Controls.Add(this.label_game_status);
            this.Controls.Add(this.label_vs);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_goal);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form61";
            this.Text = "Chess";
            this.FormClosing += new FormClosingEventHandler(this.Form61_FormClosing);
            this.Load += new EventHandler(this.Form61_Load);
            this.Paint += new PaintEventHandler(this.Form61_Paint);
            this.MouseClick += new MouseEventHandler(this.Form61_MouseClick);
            this.ResumeLayout(false);
        }
    }
}
