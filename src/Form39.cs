/*
 * Shows a two-player Connect Four board in a Windows Forms window and keeps it in step with a
 * remote station through shared static fields on VarAC. A local click on a column button drops a
 * disc, posts the column through VarAC.enqueue_message_from_other_form, checks for four in a row
 * or a draw, and hands the turn over. A background thread started on load polls
 * VarAC.hamplay_received_move every half second and applies the opponent's columns and control
 * words the same way. Whose turn it is lives in VarAC.hamplay_player_number_move and
 * VarAC.hamplay_my_player_number, which the accept, rematch and invitation paths set before play
 * starts. Because the receiver thread changes the form, UI updates go through the
 * Invoke-marshalling setters near the end of the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The board is a 6 by 7 char grid drawn cell by cell in the Paint handler. Columns 0 to 6 map
    /// one to one onto the seven drop buttons and onto the single-digit move strings exchanged with
    /// the other station.
    /// </summary>
    public class Form39 : Form
    {
        /// <summary>
        /// These are static, so every construction overwrites them for all instances. Form39_Load
        /// then moves the window to whatever values were stored last.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        // Define the board dimensions
        private const int Rows = 6;
        private const int Columns = 7;
        /// <summary>
        /// This is only a starting value; the constructor replaces it with the bottom edge of the
        /// drop buttons plus a gap of board_offset_x.
        /// </summary>
        public int board_offset_y_top = 200;
        private const int board_offset_x = 20;
        /// <summary>
        /// The constructor replaces this with the client width left after both side margins,
        /// divided among seven columns. With the 496-pixel designer width that is (496 - 40) / 7 =
        /// 65, using integer division.
        /// </summary>
        public int CellSize = 100;

        // Define the symbols for empty cells, X, and O
        private const char Empty = '.';
        private const char Player1_sign = 'X';
        private const char Player2_sign = 'O';

        // Define the game board
        private char[,] board = new char[Rows, Columns];

        private bool gameEnded = false;

        private IContainer components = null;
        private Button button_accept;
        private Button button_rematch;
        private Label label_game_status;
        private Label label_vs;
        private Button button_close;
        private Button button_insert_col_0;
        private Button button_insert_col_1;
        private Button button_insert_col_2;
        private Button button_insert_col_3;
        private Button button_insert_col_4;
        private Button button_insert_col_5;
        private Button button_insert_col_6;
        private Label label_goal;

        public Form39(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            // This must run before the next three lines, because they read sizes and positions of
            // the controls it creates.
            InitializeComponent();
            CellSize = (ClientSize.Width - (board_offset_x * 2)) / Columns;
            // With the designer values this is 74 + 27 + 20 = 121, so the grid starts 20 pixels
            // below the drop buttons.
            board_offset_y_top = button_insert_col_0.Location.Y + button_insert_col_0.Size.Height + board_offset_x;
            // The window grows to fit six cell rows plus two bands the height of the close button
            // and the status label. At designer sizes that is 121 + 65 * 6 + (37 + 40) * 2 = 665.
            Height = board_offset_y_top + CellSize * Rows + (button_close.Height + label_game_status.Height) * 2;

            InitializeBoard();
        }

        // Initialize the game board by setting all cells to empty
        private void InitializeBoard()
        {
            // Resets all 42 cells, so a rematch or a newly accepted game starts from an empty
            // grid.
            for (int row = 0; row < Rows; row++)
            {
                for (int col = 0; col < Columns; col++)
                {
                    board[row, col] = Empty;
                }
            }

            // redraw_board moves to the UI thread when needed and invalidates the form, which
            // raises Paint for the new grid.
            redraw_board();

        }

        // Method to draw the game board and the cells
        private void Form39_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Every Paint redraws all 42 cells from the board array, so any change to board only
            // needs an Invalidate to show.
            for (int row = 0; row < Rows; row++)
            {
                for (int col = 0; col < Columns; col++)
                {
                    DrawCell(g, row, col);
                }
            }
        }

        // Method to draw a single cell
        private void DrawCell(Graphics g, int row, int col)
        {
            // For example, with CellSize 65 and a top offset of 121, row 1 and column 2 give a
            // square at x = 20 + 130 = 150 and y = 121 + 65 = 186.
            Rectangle cellRect = new Rectangle(board_offset_x + col * CellSize, board_offset_y_top + row * CellSize, CellSize, CellSize);

            // VarAC.dark_mode swaps the fill and outline colours of empty cells.
            if (VarAC.dark_mode)
            {
                g.FillRectangle(Brushes.Black, cellRect);
                g.DrawRectangle(Pens.White, cellRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, cellRect);
                g.DrawRectangle(Pens.Black, cellRect);
            }

            // A disc fills the whole cell square. Player 1 is blue and player 2 is orange, which
            // matches the "(BLUE)" and "(ORANGE)" tags set on label_vs.
            if (board[row, col] == Player1_sign)
            {
                g.FillEllipse(Brushes.Blue, cellRect);
            }
            else if (board[row, col] == Player2_sign)
            {
                g.FillEllipse(Brushes.Orange, cellRect);
            }
        }

        // Method to handle dropping a disc into a chosen column
        private int DropDisc(int column, int player_id)
        {
            // Player id 1 maps to X and 2 maps to O. Any other id leaves the sign as Empty, so the
            // loop below writes Empty into a cell but still returns that row.
            char player_sign = Empty;
            switch (player_id)
            {
                case 1:
                    player_sign = Player1_sign;
                    break;
                case 2:
                    player_sign = Player2_sign;
                    break;
            }

            // The scan runs from the bottom row upward, so a disc lands on the lowest free cell.
            // For example, if rows 5 and 4 of a column are filled, row 3 is written and 3 is
            // returned. A full column returns -1, which the click handler uses to reject the move.
            for (int row = Rows - 1; row >= 0; row--)
            {
                if (board[row, column] == Empty)
                {
                    board[row, column] = player_sign;
                    return row;
                }
            }
            return -1;
        }

        // Method to check for a winner after a move from a player
        private void check_for_winner(int row, int column, int player_id)
        {
            // The same id-to-sign mapping as in DropDisc. The four direction pairs are (1,0)
            // vertical, (0,1) horizontal, (1,1) down-right and (1,-1) down-left. Only lines
            // through the newly placed disc are tested, which is enough when this runs after every
            // drop.
            char player = Empty;

            switch (player_id)
            {
                case 1:
                    player = Player1_sign;
                    break;
                case 2:
                    player = Player2_sign;
                    break;
            }

            // Check for a win in all possible directions (horizontal, vertical, diagonal)
            if (CheckDirection(row, column, 1, 0, player) || CheckDirection(row, column, 0, 1, player) ||
                CheckDirection(row, column, 1, 1, player) || CheckDirection(row, column, 1, -1, player))
            {
                // The result is reported for the shared mover number. Both callers change that
                // number only after this method returns, so it still names the player who just
                // dropped.
                DeclareWinner(VarAC.hamplay_player_number_move);
            }
            else
            {
                // A draw is declared when every top-row cell is filled. Because discs stack from
                // the bottom, a full top row means all 42 cells are full. This test runs only when
                // no win was found.
                bool draw = true;
                for (int i = 0; i < Columns; i++)
                {
                    if (board[0, i] == Empty)
                    {
                        draw = false;
                    }
                }
                if (draw)
                {
                    set_game_status_text("It's a draw!");

                    if (VarAC.play_sound_hamplay)
                    {
                        if (VarAC.debug_mode) { VarAC.write_log("Playing sound: HamPlay Move"); }
                        VarAC.play_sound(global::VarAC.Properties.Resource1.hamplay_draw);
                    }

                    // Both end states enable the rematch button and call VarAC.hamplay_end_game.
                    // The draw branch enables rematch first, while DeclareWinner does it last.
                    set_rematch_button_status(true);
                    VarAC.hamplay_end_game();
                }
                else
                {
                    // When the move neither wins nor fills the board, only the ordinary move sound
                    // plays, and only if HamPlay sounds are switched on.
                    if (VarAC.play_sound_hamplay)
                    {
                        if (VarAC.debug_mode) { VarAC.write_log("Playing sound: HamPlay Move"); }

                        VarAC.play_sound(global::VarAC.Properties.Resource1.hamplay_move);
                    }
                }

            }

        }

        // Helper method to check for a win in a specific direction
        private bool CheckDirection(int row, int column, int rowIncrement, int colIncrement, char player)
        {
            // Walks seven positions from -3 to +3 steps around the new disc and counts consecutive
            // matches. Any four in a row through that disc must fit inside this window. For
            // example, horizontally at column 3 with discs at columns 1 to 4: column 0 gives 0,
            // then columns 1, 2, 3 and 4 give 1, 2, 3 and 4, so it returns true.
            int count = 0;
            for (int i = -3; i <= 3; i++)
            {
                int r = row + i * rowIncrement;
                int c = column + i * colIncrement;

                // The bounds test keeps off-grid positions from indexing the array. That covers
                // row and column -1, which reach here when no disc was placed.
                if (r >= 0 && r < Rows && c >= 0 && c < Columns && board[r, c] == player)
                {
                    count++;
                    if (count == 4)
                    {
                      return true; // We have a 4 in a row!
                    }
                }
                else
                {
                    // Any gap or off-grid position restarts the run, so four matches must be
                    // contiguous along the line.
                    count = 0; // Reset the count if the sequence is broken
                }
            }
            return false; // No winner in this direction
        }

        /// <summary>
        /// Win or loss is decided by comparing VarAC.hamplay_my_player_number with the shared mover
        /// number, not by the argument. It then picks the matching status template, fills in a
        /// callsign and plays the win or lose sound if sounds are enabled.
        /// </summary>
        private void DeclareWinner(int winning_player_number)
        {

            if (VarAC.hamplay_my_player_number == VarAC.hamplay_player_number_move)
            {
                set_game_status_text(VarAC.text_label_game_status_you_win.Replace("{{myfullcallsign}}", VarAC.myfullcallsign));

                if (VarAC.play_sound_hamplay)
                {
                    if (VarAC.debug_mode) { VarAC.write_log("Playing sound: HamPlay win"); }
                    VarAC.play_sound(global::VarAC.Properties.Resource1.hamplay_win);
                }
            }
            else
            {
                set_game_status_text(VarAC.text_label_game_status_they_win.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_callsign));

                if (VarAC.play_sound_hamplay)
                {
                    if (VarAC.debug_mode) { VarAC.write_log("Playing sound: HamPlay lose"); }
                    VarAC.play_sound(global::VarAC.Properties.Resource1.hamplay_lose);
                }
            }

            // This ends the shared game state and then enables the rematch button so either side
            // can start a new game.
            VarAC.hamplay_end_game();
            set_rematch_button_status(true);
                        

        }



        /// <summary>
        /// Shared Click handler for all seven drop buttons. The sender's Name selects the column.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            // A move is accepted only if Connect Four is the current HamPlay game, the game is
            // active, and the shared mover number equals this station's player number. Clicks at
            // any other time do nothing.
            if (VarAC.hamplay_currently_in_game_id == VarAC.hamplay_game_number_connect_four)
            {
                if (VarAC.hamplay_game_active)
                {
                    if (VarAC.hamplay_player_number_move == VarAC.hamplay_my_player_number)
                    {
                        Button button = sender as Button;
                        string buttonName = button.Name;

                        int row = -1;
                        int column = -1;

                        switch (buttonName)
                        {
                            case "button_insert_col_0":

                                column = 0;
                                // The disc is placed for the current mover, which the guard above
                                // has just shown to be this station.
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                // A full column returns before anything is sent, drawn or handed
                                // over, so the player can pick another column.
                                if (row == -1) { return; }
                                // The outgoing message is the move tag, the column digit and a
                                // closing ">"; column 0 sends tag + "0>". The receiver thread
                                // reads the digit back as the move string "0".
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "0>";
                                break;
                            case "button_insert_col_1":
                                column = 1;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "1>";
                                break;
                            case "button_insert_col_2":
                                column = 2;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "2>";
                                break;
                            case "button_insert_col_3":
                                column = 3;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "3>";
                                break;
                            case "button_insert_col_4":
                                column = 4;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "4>";
                                break;
                            case "button_insert_col_5":
                                column = 5;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "5>";
                                break;
                            case "button_insert_col_6":
                                column = 6;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);

                                if (row == -1) { return; }
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "6>";
                                break;

                        }

                        redraw_board();
                        // The "their turn" text is set before the win check, so a win or draw
                        // message from check_for_winner replaces it.
                        set_game_status_text(VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                        // This must come before the turn flip below, because DeclareWinner decides
                        // win or loss from the mover number.
                        check_for_winner(row, column, VarAC.hamplay_player_number_move);

                        // The turn goes to whichever number is not this station's: player 1 hands
                        // to 2, and player 2 hands to 1.
                        switch (VarAC.hamplay_my_player_number)
                        {
                            case 1:
                                VarAC.hamplay_player_number_move = 2;
                                break;
                            case 2:
                                VarAC.hamplay_player_number_move = 1;
                                break;

                        }

                    }
                }
            }


        }

        /// <summary>
        /// Positions the window and keeps it on top. It then applies the optional language file,
        /// sets the theme colours and starts the thread that receives moves.
        /// </summary>
        private void Form39_Load(object sender, EventArgs e)
        {
            Location = new Point(start_screen_position_x, start_screen_position_y); TopMost = true;

            // The first pass reads keys prefixed "hamplay_connect_four_" for this form's own
            // controls. Any empty lookup leaves the designer text in place.
            if (VarAC.ui_language_from_file)
            {
                IniFile localization = new IniFile(VarAC.ui_language_file_path);

                string localizationText = "";
                string section = "hamplay_connect_four_";
                string default_text_direction = "ltr";

                localizationText = VarAC.get_localization_text(localization, section + "form_title");
                if (localizationText != "") { Text = localizationText; }

                localizationText = VarAC.get_localization_text(localization, section + "direction");
                if (localizationText != "") { default_text_direction = localizationText; }

                // Only "rtl" switches direction, and it affects just these four controls.
                if (default_text_direction == "rtl")
                {
                    label_goal.RightToLeft = RightToLeft.Yes;
                    button_close.RightToLeft = RightToLeft.Yes;
                    button_accept.RightToLeft = RightToLeft.Yes;
                    button_rematch.RightToLeft = RightToLeft.Yes;
                }

                localizationText = VarAC.get_localization_text(localization, section + "button_close");
                if (localizationText != "") { button_close.Text = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "button_accept");
                if (localizationText != "") { button_accept.Text = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "button_rematch");
                if (localizationText != "") { button_rematch.Text = localizationText; }

                localizationText = VarAC.get_localization_text(localization, section + "label_goal");
                if (localizationText != "") { label_goal.Text = localizationText; }

                // One "button_drop" text is used for all seven column buttons.
                localizationText = VarAC.get_localization_text(localization, section + "button_drop");
                if (localizationText != "")
                {
                    button_insert_col_0.Text = localizationText;
                    button_insert_col_1.Text = localizationText;
                    button_insert_col_2.Text = localizationText;
                    button_insert_col_3.Text = localizationText;
                    button_insert_col_4.Text = localizationText;
                    button_insert_col_5.Text = localizationText;
                    button_insert_col_6.Text = localizationText;
                }


            }

            // The second pass reads "hamplay_message_" keys into the status templates stored on
            // VarAC. Being static fields, they are used by every later status message, including
            // those set from the receiver thread.
            if (VarAC.ui_language_from_file)
            {
                IniFile localization = new IniFile(VarAC.ui_language_file_path);

                string localizationText = "";
                string section = "hamplay_message_";
                string default_text_direction = "ltr";

                localizationText = VarAC.get_localization_text(localization, section + "direction");
                if (localizationText != "") { default_text_direction = localizationText; }

                if (default_text_direction == "rtl")
                {
                    label_game_status.RightToLeft = RightToLeft.Yes;

                }

                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_invitation_sent");
                if (localizationText != "") { VarAC.text_label_game_status_invitation_sent = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_invitation_received");
                if (localizationText != "") { VarAC.text_label_game_status_invitation_received = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_invitation_accepted");
                if (localizationText != "") { VarAC.text_label_game_status_invitation_accepted = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_abort");
                if (localizationText != "") { VarAC.text_label_game_status_abort = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_rematch");
                if (localizationText != "") { VarAC.text_label_game_status_rematch = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_your_turn");
                if (localizationText != "") { VarAC.text_label_game_status_your_turn = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_their_turn");
                if (localizationText != "") { VarAC.text_label_game_status_their_turn = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_draw");
                if (localizationText != "") { VarAC.text_label_game_status_draw = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_you_win");
                if (localizationText != "") { VarAC.text_label_game_status_you_win = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_they_win");
                if (localizationText != "") { VarAC.text_label_game_status_they_win = localizationText; }

                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_rematch_invitation_sent");
                if (localizationText != "") { VarAC.text_label_game_status_rematch_invitation_sent = localizationText; }
                localizationText = VarAC.get_localization_text(localization, section + "label_game_status_rematch_invitation_accepted");
                if (localizationText != "") { VarAC.text_label_game_status_rematch_invitation_accepted = localizationText; }


            }

            // Theme colours and the button FlatStyle come from VarAC and replace the PowderBlue
            // designer colours.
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


            label_game_status.ForeColor = VarAC.color_foreground;
            label_game_status.BackColor = VarAC.color_background;

            label_vs.ForeColor = VarAC.color_foreground;
            label_vs.BackColor = VarAC.color_background;

            label_goal.ForeColor = VarAC.color_foreground;
            label_goal.BackColor = VarAC.color_background;

            button_insert_col_0.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_0.BackColor = VarAC.color_button_set2_background;
            button_insert_col_0.FlatStyle = VarAC.button_style;

            button_insert_col_1.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_1.BackColor = VarAC.color_button_set2_background;
            button_insert_col_1.FlatStyle = VarAC.button_style;

            button_insert_col_2.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_2.BackColor = VarAC.color_button_set2_background;
            button_insert_col_2.FlatStyle = VarAC.button_style;

            button_insert_col_3.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_3.BackColor = VarAC.color_button_set2_background;
            button_insert_col_3.FlatStyle = VarAC.button_style;

            button_insert_col_4.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_4.BackColor = VarAC.color_button_set2_background;
            button_insert_col_4.FlatStyle = VarAC.button_style;

            button_insert_col_5.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_5.BackColor = VarAC.color_button_set2_background;
            button_insert_col_5.FlatStyle = VarAC.button_style;

            button_insert_col_6.ForeColor = VarAC.color_button_enabled_foreground;
            button_insert_col_6.BackColor = VarAC.color_button_set2_background;
            button_insert_col_6.FlatStyle = VarAC.button_style;

            set_label_vs(VarAC.myfullcallsign + " vs. " + VarAC.connected_to_fullcallsign);


            // The receiver thread polls VarAC.hamplay_received_move, where empty means nothing is
            // pending. It handles one message per pass and then sleeps.
            VarAC.hamplay_receive_move_thread = new Thread(() =>
            {
                while (true)
                {

                    // The stop flag is checked once per pass, so stopping can take up to one 500
                    // ms sleep plus the time to handle a message.
                    if (VarAC.hamplay_receive_move_thread_stop_signal)
                    {
                        break;
                    }

                    bool execute_invert_player_move = false;

                    if (VarAC.hamplay_received_move != "")
                    {
                        int row = -1;
                        int column = -1;

                        switch (VarAC.hamplay_received_move)
                        {
                            case "0":
                                column = 0;
                                // The disc goes to the current mover. After a local move that
                                // number has already been flipped to the opponent.
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                // This flag marks that a disc move was handled, so the turn is
                                // flipped back further down.
                                execute_invert_player_move = true;
                                break;
                            case "1":
                                column = 1;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;
                            case "2":
                                column = 2;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;
                            case "3":
                                column = 3;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;
                            case "4":
                                column = 4;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;
                            case "5":
                                column = 5;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;
                            case "6":
                                column = 6;
                                row = DropDisc(column, VarAC.hamplay_player_number_move);
                                execute_invert_player_move = true;
                                break;

                            // The control words below change labels, buttons and game state but
                            // place no disc, so row and column stay -1.
                            case "INVITATION_SENT":
                                set_label_vs(VarAC.myfullcallsign + " (BLUE) vs. " + VarAC.connected_to_fullcallsign + " (ORANGE)");
                                set_game_status_text(VarAC.text_label_game_status_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                set_accept_button_status(false);
                                set_rematch_button_status(false);

                                break;


                            case "INVITATION_RECEIVED":
                                set_label_vs(VarAC.connected_to_fullcallsign + " (ORANGE) vs. " + VarAC.myfullcallsign + " (BLUE)");
                                set_game_status_text(VarAC.text_label_game_status_invitation_received.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                set_accept_button_status(true);
                                set_rematch_button_status(false);

                                break;


                            case "INVITATION_ACCEPTED":
                                set_game_status_text(VarAC.text_label_game_status_invitation_accepted.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));

                                // When the other side accepts our invitation, this station becomes
                                // player 1 and moves first, mirroring button_accept_Click on the
                                // other station.
                                VarAC.hamplay_my_player_number = 1;
                                VarAC.hamplay_game_active = true;
                                VarAC.hamplay_player_number_move = 1;

                                break;


                            case "AB":
                                set_game_status_text(VarAC.text_label_game_status_abort.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));

                                // The abort is skipped when the stored thread is the one running
                                // this loop.
                                if (VarAC.hamplay_receive_move_thread != null && VarAC.hamplay_receive_move_thread != Thread.CurrentThread)
                                {
                                    VarAC.hamplay_receive_move_thread.Abort();
                                }

                                VarAC.hamplay_end_game();

                                break;


                            case "REMATCH":
                                set_game_status_text(VarAC.text_label_game_status_rematch.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                set_accept_button_status(true);
                                set_rematch_button_status(false);

                                break;


                            // Unknown text is only logged. Its row and column stay -1 and no turn
                            // flip follows.
                            default:
                                VarAC.write_log("Unable to process Move: " + VarAC.hamplay_received_move);
                                break;

                        }
                        redraw_board();

                        // Only column digits and unknown text reach the win check. With row and
                        // column -1, the bounds test in CheckDirection finds no line, but the draw
                        // test and move sound still run.
                        if (VarAC.hamplay_received_move != "INVITATION_ACCEPTED" &&
                            VarAC.hamplay_received_move != "AB" &&
                            VarAC.hamplay_received_move != "REMATCH" &&
                            VarAC.hamplay_received_move != "INVITATION_RECEIVED" &&
                            VarAC.hamplay_received_move != "INVITATION_SENT")
                        {
                            redraw_board();

                            check_for_winner(row, column, VarAC.hamplay_player_number_move);
                        }

                        VarAC.write_log("Move " + VarAC.hamplay_received_move + " processed.");


                        // Cleared so the next pass does not apply the same message again.
                        VarAC.hamplay_received_move = "";

                        // The turn flips only after a disc move and while the game is still marked
                        // active. The single & evaluates both booleans, and on bool the result is
                        // the same as &&.
                        if (VarAC.hamplay_game_active & execute_invert_player_move)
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
                    }
                    // The half-second sleep sets the polling rate and the longest delay before a
                    // remote move appears.
                    Thread.Sleep(500);
                }
            });

            // The thread runs in a single-threaded apartment. SetApartmentState has to be called
            // before Start.
            VarAC.hamplay_receive_move_thread.SetApartmentState(ApartmentState.STA);
            VarAC.hamplay_receive_move_thread.Start();

            ui_uplift.apply(this, button_accept);
        }

        private delegate void redraw_board_callback();
        /// <summary>
        /// When called off the UI thread, it re-enters itself through a synchronous Invoke on a
        /// control of this form, where InvokeRequired is false. There Invalidate schedules a Paint.
        /// </summary>
        public void redraw_board()
        {
            if (button_insert_col_0.InvokeRequired)
            {
                redraw_board_callback d = new redraw_board_callback(redraw_board);
                button_insert_col_0.Invoke(d, new object[] { });
            }
            else
            {
                Invalidate();
            }
        }

        private delegate void set_game_status_text_callback(string game_status_text);
        /// <summary>
        /// Uses the same marshalling pattern so the receiver thread can change the status label.
        /// Invoke blocks the caller until the UI thread has set the text.
        /// </summary>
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



        private delegate void set_label_vs_callback(string vs_text);
        /// <summary>
        /// Sets the header naming the two stations and their colours. It is marshalled to the UI
        /// thread the same way.
        /// </summary>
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

        private delegate void set_rematch_button_status_callback(bool status);
 

        /// <summary>
        /// Enables or disables the rematch button from any thread.
        /// </summary>
        public void set_rematch_button_status(bool status)
        {
            if (button_rematch.InvokeRequired)
            {
                set_rematch_button_status_callback d = new set_rematch_button_status_callback (set_rematch_button_status);
                button_rematch.Invoke(d, new object[] { status });
            }
            else
            {
                button_rematch.Enabled = status;
            }
        }

        private delegate void set_accept_button_status_callback(bool status);
        /// <summary>
        /// Enables or disables the accept button from any thread.
        /// </summary>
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

        /// <summary>
        /// If a game is running, an abort message is queued for the other station before local
        /// state is torn down. The receiver thread is then aborted and the game is ended and marked
        /// not open.
        /// </summary>
        private void Form39_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (VarAC.hamplay_game_active)
            {
                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_abort_game;
            }

            if (VarAC.hamplay_receive_move_thread != null)
            {
                VarAC.hamplay_receive_move_thread.Abort();
            }
            VarAC.hamplay_end_game();
            VarAC.hamplay_active_game_is_open = false;

            // The play button is enabled again only while still connected to a station.
            if (VarAC.connected_to_station)
            {
                VarAC.button_play_set_enabled_status(true);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Goes through Close so that Form39_FormClosing runs the abort and cleanup.
            Close();
        }

        /// <summary>
        /// Starting a rematch clears the board, sends the rematch tag, and makes this station
        /// player 1, moving first. The other station's accept handler makes it player 2.
        /// </summary>
        private void button_rematch_Click(object sender, EventArgs e)
        {
            set_rematch_button_status(false);
            set_accept_button_status(false);

            // InitializeBoard runs before the new player numbers are set, so the grid is already
            // cleared when play starts.
            InitializeBoard();

            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_sent.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
            set_label_vs(VarAC.myfullcallsign + " (BLUE) vs. " + VarAC.connected_to_fullcallsign + " (ORANGE)");

            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_rematch;

            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_connect_four;
            VarAC.hamplay_my_player_number = 1;
            VarAC.hamplay_player_number_move = 1;
                      
        }

        /// <summary>
        /// Accepting makes this station player 2, with player 1 (the inviter) to move. So the first
        /// click here is ignored until the inviter's column arrives.
        /// </summary>
        private void button_accept_Click(object sender, EventArgs e)
        {
            set_accept_button_status(false);
            set_rematch_button_status(false);

            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_accept_invitation;

            InitializeBoard();

            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_accepted.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));

            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_connect_four;
            VarAC.hamplay_my_player_number = 2;
            VarAC.hamplay_player_number_move = 1;

            // The game becomes active only after the board, player numbers and game id are set, so
            // the guards in Button_Click see a complete state.
            VarAC.hamplay_game_active = true;

            set_label_vs(VarAC.connected_to_fullcallsign + " (BLUE) vs. " + VarAC.myfullcallsign + " (ORANGE)");

        }

        /// <summary>
        /// Releases the components container when it exists, then lets the base Form dispose its
        /// controls.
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
        /// Builds every control and its position, and wires the handlers. The drop buttons sit at y
        /// 74 with height 27, which the constructor uses to place the grid. Accept and rematch
        /// start disabled until an invitation or a finished game enables them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form39));
            button_accept = new Button();
            button_rematch = new Button();
            label_game_status = new Label();
            label_vs = new Label();
            button_close = new Button();
            button_insert_col_0 = new Button();
            button_insert_col_1 = new Button();
            button_insert_col_2 = new Button();
            button_insert_col_3 = new Button();
            button_insert_col_4 = new Button();
            button_insert_col_5 = new Button();
            button_insert_col_6 = new Button();
            label_goal = new Label();
            SuspendLayout();
            // 
            // button_accept
            // 
            button_accept.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button_accept.BackColor = Color.PowderBlue;
            button_accept.Enabled = false;
            button_accept.Location = new Point(185, 578);
            button_accept.Margin = new Padding(2);
            button_accept.Name = "button_accept";
            button_accept.Size = new Size(119, 37);
            button_accept.TabIndex = 463;
            button_accept.Text = "ACCEPT\r\nINVITATION\r\n";
            button_accept.UseVisualStyleBackColor = false;
            button_accept.Click += new EventHandler(button_accept_Click);
            // 
            // button_rematch
            // 
            button_rematch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button_rematch.BackColor = Color.PowderBlue;
            button_rematch.Enabled = false;
            button_rematch.Location = new Point(352, 578);
            button_rematch.Margin = new Padding(2);
            button_rematch.Name = "button_rematch";
            button_rematch.Size = new Size(119, 37);
            button_rematch.TabIndex = 455;
            button_rematch.Text = "REMATCH";
            button_rematch.UseVisualStyleBackColor = false;
            button_rematch.Click += new EventHandler(button_rematch_Click);
            // 
            // label_game_status
            // 
            label_game_status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label_game_status.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label_game_status.Location = new Point(19, 529);
            label_game_status.Margin = new Padding(2, 0, 2, 0);
            label_game_status.Name = "label_game_status";
            label_game_status.Size = new Size(452, 40);
            label_game_status.TabIndex = 454;
            label_game_status.Text = "...\r\n...\r\n";
            label_game_status.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_vs
            // 
            label_vs.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_vs.Location = new Point(19, 10);
            label_vs.Margin = new Padding(2, 0, 2, 0);
            label_vs.Name = "label_vs";
            label_vs.Size = new Size(452, 25);
            label_vs.TabIndex = 453;
            label_vs.Text = "X vs. O";
            label_vs.TextAlign = ContentAlignment.TopCenter;
            // 
            // button_close
            // 
            button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button_close.BackColor = Color.PowderBlue;
            button_close.Location = new Point(19, 578);
            button_close.Margin = new Padding(2);
            button_close.Name = "button_close";
            button_close.Size = new Size(119, 37);
            button_close.TabIndex = 443;
            button_close.Text = "CLOSE";
            button_close.UseVisualStyleBackColor = false;
            button_close.Click += new EventHandler(button_close_Click);
            // 
            // button_insert_col_0
            // 
            button_insert_col_0.BackColor = Color.PowderBlue;
            button_insert_col_0.Location = new Point(17, 74);
            button_insert_col_0.Margin = new Padding(2);
            button_insert_col_0.Name = "button_insert_col_0";
            button_insert_col_0.Size = new Size(60, 27);
            button_insert_col_0.TabIndex = 505;
            button_insert_col_0.Text = "DROP";
            button_insert_col_0.UseVisualStyleBackColor = false;
            button_insert_col_0.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_1
            // 
            button_insert_col_1.BackColor = Color.PowderBlue;
            button_insert_col_1.Location = new Point(84, 74);
            button_insert_col_1.Margin = new Padding(2);
            button_insert_col_1.Name = "button_insert_col_1";
            button_insert_col_1.Size = new Size(60, 27);
            button_insert_col_1.TabIndex = 506;
            button_insert_col_1.Text = "DROP";
            button_insert_col_1.UseVisualStyleBackColor = false;
            button_insert_col_1.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_2
            // 
            button_insert_col_2.BackColor = Color.PowderBlue;
            button_insert_col_2.Location = new Point(150, 74);
            button_insert_col_2.Margin = new Padding(2);
            button_insert_col_2.Name = "button_insert_col_2";
            button_insert_col_2.Size = new Size(60, 27);
            button_insert_col_2.TabIndex = 507;
            button_insert_col_2.Text = "DROP";
            button_insert_col_2.UseVisualStyleBackColor = false;
            button_insert_col_2.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_3
            // 
            button_insert_col_3.BackColor = Color.PowderBlue;
            button_insert_col_3.Location = new Point(217, 74);
            button_insert_col_3.Margin = new Padding(2);
            button_insert_col_3.Name = "button_insert_col_3";
            button_insert_col_3.Size = new Size(60, 27);
            button_insert_col_3.TabIndex = 508;
            button_insert_col_3.Text = "DROP";
            button_insert_col_3.UseVisualStyleBackColor = false;
            button_insert_col_3.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_4
            // 
            button_insert_col_4.BackColor = Color.PowderBlue;
            button_insert_col_4.Location = new Point(283, 74);
            button_insert_col_4.Margin = new Padding(2);
            button_insert_col_4.Name = "button_insert_col_4";
            button_insert_col_4.Size = new Size(60, 27);
            button_insert_col_4.TabIndex = 509;
            button_insert_col_4.Text = "DROP";
            button_insert_col_4.UseVisualStyleBackColor = false;
            button_insert_col_4.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_5
            // 
            button_insert_col_5.BackColor = Color.PowderBlue;
            button_insert_col_5.Location = new Point(350, 74);
            button_insert_col_5.Margin = new Padding(2);
            button_insert_col_5.Name = "button_insert_col_5";
            button_insert_col_5.Size = new Size(60, 27);
            button_insert_col_5.TabIndex = 510;
            button_insert_col_5.Text = "DROP";
            button_insert_col_5.UseVisualStyleBackColor = false;
            button_insert_col_5.Click += new EventHandler(Button_Click);
            // 
            // button_insert_col_6
            // 
            button_insert_col_6.BackColor = Color.PowderBlue;
            button_insert_col_6.Location = new Point(417, 74);
            button_insert_col_6.Margin = new Padding(2);
            button_insert_col_6.Name = "button_insert_col_6";
            button_insert_col_6.Size = new Size(60, 27);
            button_insert_col_6.TabIndex = 511;
            button_insert_col_6.Text = "DROP";
            button_insert_col_6.UseVisualStyleBackColor = false;
            button_insert_col_6.Click += new EventHandler(Button_Click);
            // 
            // label_goal
            // 
            label_goal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label_goal.Location = new Point(19, 35);
            label_goal.Margin = new Padding(2, 0, 2, 0);
            label_goal.Name = "label_goal";
            label_goal.Size = new Size(452, 34);
            label_goal.TabIndex = 512;
            label_goal.Text = "Goal: Be the first to form a horizontal, vertical, or diagonal line of four discs.";
            label_goal.TextAlign = ContentAlignment.TopCenter;
            // 
            // Form39
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(496, 627);
            Controls.Add(button_insert_col_6);
            Controls.Add(button_insert_col_5);
            Controls.Add(button_insert_col_4);
            Controls.Add(button_insert_col_3);
            Controls.Add(button_insert_col_2);
            Controls.Add(button_insert_col_1);
            Controls.Add(button_insert_col_0);
            Controls.Add(button_accept);
            Controls.Add(button_rematch);
            Controls.Add(label_game_status);
            Controls.Add(label_vs);
            Controls.Add(button_close);
            Controls.Add(label_goal);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Form39";
            Text = "Connect Four";
            FormClosing += new FormClosingEventHandler(Form39_FormClosing);
            Load += new EventHandler(Form39_Load);
            Paint += new PaintEventHandler(Form39_Paint);
            ResumeLayout(false);
        }
    }
}
