/*
 * Runs a two-player 3x3 noughts-and-crosses game against the connected station, keeping the marks
 * in a private string grid and mirroring it onto nine buttons. On load it applies localized texts
 * and theme colors, then starts a background thread that polls the shared
 * VarAC.hamplay_received_move every 500 ms, applies incoming cell moves or control words
 * (invitation, acceptance, abort, rematch) and clears the field once handled. Local clicks write
 * this side's mark, hand a move message to VarAC.enqueue_message_from_other_form and pass the turn
 * through VarAC.hamplay_player_number_move. Both paths call check_for_winner, which ends the game
 * through VarAC.hamplay_end_game, and the set_* helpers marshal control updates onto the UI thread
 * because the polling thread also calls them.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form35 : Form
    {
        /// <summary>
        /// Static, so the position passed to the most recent constructor call is shared by every
        /// instance and is what Form35_Load applies; the 50,50 default holds only until a
        /// constructor runs.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Indexed [row, column], and each buttonRC shows board[R, C], so button12 shows board[1,
        /// 2]. A cell holds "" when free, otherwise "X" or "O". reset_board fills every cell with
        /// "" before the form is shown, so check_for_winner and the click handler never meet a null
        /// cell.
        /// </summary>
        private string[,] board = new string[3,3];

        /// <summary>
        /// The position goes into the static fields before the controls are built, and Load applies
        /// it later. reset_board must come after InitializeComponent because its redraw_board call
        /// writes to the nine buttons.
        /// </summary>
        public Form35(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
            reset_board();
        }

        /// <summary>
        /// Prepares the form on first show: position, TopMost, localized texts, theme colors and
        /// the heading, then starts the move-polling thread. The thread's Invoke-based setters need
        /// the window handle, which exists by the time Load runs.
        /// </summary>
        private void Form35_Load(object sender, EventArgs e)
        {
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;
            // Reads the per-game keys that start with "hamplay_tic_tac_toe_3X3_". Each lookup
            // replaces a designer default only when it returns a non-empty string, so an empty
            // result leaves the English text in place.
            if (VarAC.ui_language_from_file == true)
            {
                IniFile ini_local = new IniFile(VarAC.ui_language_file_path);
                string local_text = "";

                string parameter_prefix = "hamplay_tic_tac_toe_3X3_";

                //text language direction
                string text_language_direction = "ltr";
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "form_title");
                if (local_text != "")
                {
                    this.Text = local_text;
                }

                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "direction");
                if (local_text != "")
                {
                    text_language_direction = local_text;
                }
                // Only the exact value "rtl" flips direction; any other value keeps the controls
                // left-to-right. This block flips only the goal label and the three command
                // buttons, while the status label is handled by the "hamplay_message_" block
                // below.
                if (text_language_direction == "rtl")
                {
                    this.label_goal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    this.button_close.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    this.button_accept.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    this.button_rematch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }

                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_goal");
                if (local_text != "")
                {
                    label_goal.Text = local_text;
                }

                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "button_close");
                if (local_text != "")
                {
                    button_close.Text = local_text;
                }

                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "button_accept");
                if (local_text != "")
                {
                    button_accept.Text = local_text;
                }

                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "button_rematch");
                if (local_text != "")
                {
                    button_rematch.Text = local_text;
                }
            }

            // A second pass over the same language file reads the shared "hamplay_message_" keys.
            // It writes into static VarAC text fields rather than into controls, so the overrides
            // stay in effect after this form closes, and they are the texts that the polling
            // thread and the click handlers format later.
            if (VarAC.ui_language_from_file == true)
            {
                IniFile ini_local = new IniFile(VarAC.ui_language_file_path);
                string local_text = "";

                string parameter_prefix = "hamplay_message_";
                //text language direction
                string text_language_direction = "ltr";
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "direction");
                if (local_text != "")
                {
                    text_language_direction = local_text;
                }
                if (text_language_direction == "rtl")
                {
                    this.label_game_status.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

                }
                // These status texts may contain the "{{connected_to_fullcallsign}}" placeholder,
                // which each caller replaces with the other station's call sign at the moment the
                // text is shown. The you-win text uses "{{myfullcallsign}}" instead.
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_invitation_sent");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_invitation_sent = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_invitation_received");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_invitation_received = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_invitation_accepted");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_invitation_accepted = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_abort");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_abort = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_rematch");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_rematch = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_your_turn");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_your_turn = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_their_turn");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_their_turn = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_draw");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_draw = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_you_win");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_you_win = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_they_win");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_they_win = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_rematch_invitation_sent");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_rematch_invitation_sent = local_text;
                }
                local_text = VarAC.get_localization_text(ini_local, parameter_prefix + "label_game_status_rematch_invitation_accepted");
                if (local_text != "")
                {
                    VarAC.text_label_game_status_rematch_invitation_accepted = local_text;
                }
            }

            // Theme colors from VarAC replace the designer's PowderBlue and White for the window,
            // the three command buttons and the three labels. The nine board buttons are not
            // touched and keep their designer white background.
            this.BackColor = VarAC.color_background;

            this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_close.BackColor = VarAC.color_button_set2_background;
            this.button_close.FlatStyle = VarAC.button_style;

            this.button_rematch.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_rematch.BackColor = VarAC.color_button_set1_background;
            this.button_rematch.FlatStyle = VarAC.button_style;

            this.button_accept.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_accept.BackColor = VarAC.color_button_set1_background;
            this.button_accept.FlatStyle = VarAC.button_style;

            label_game_status.ForeColor = VarAC.color_foreground;
            label_game_status.BackColor = VarAC.color_background;

            label_vs.ForeColor = VarAC.color_foreground;
            label_vs.BackColor = VarAC.color_background;

            label_goal.ForeColor = VarAC.color_foreground;
            label_goal.BackColor = VarAC.color_background;

            // The first heading carries no symbols. The polling thread later rewrites it with
            // "(X)" and "(O)" once an invitation is sent or received, and in both cases the
            // inviting station is X.
            set_label_vs(VarAC.myfullcallsign + " vs. " + VarAC.connected_to_fullcallsign);

            // The loop runs until hamplay_receive_move_thread_stop_signal becomes true or the
            // thread is aborted. It treats VarAC.hamplay_received_move as a one-slot mailbox: a
            // non-empty value is handled once and then reset to "", so the same move is never
            // applied on the next poll.
            VarAC.hamplay_receive_move_thread = new Thread(() =>
            {
                while (true)
                {
                    if (VarAC.hamplay_receive_move_thread_stop_signal == true) break;

                    // Only the nine cell cases set this to true. Together with hamplay_game_active
                    // it decides below whether the turn passes after the message has been handled.
                    bool do_not_toggle_player_number = false;
                    if (VarAC.hamplay_received_move != "")
                    {
                        // The mark placed is that of the player whose turn it currently is, not a
                        // fixed opponent symbol. With hamplay_player_number_move at 2, an incoming
                        // "11" puts "O" in the center. Any value other than 1 or 2 leaves the
                        // default "X".
                        string player_symbol = "X";
                        switch (VarAC.hamplay_player_number_move)
                            {
                                case 1:
                                    player_symbol = "X";
                                    break;
                                case 2:
                                    player_symbol = "O";
                                    break;
                            }
                        
                        // A cell move is the two digits "RC" that name board[R, C], the same
                        // digits Button_Click sends. The upper-case words are control messages
                        // that change buttons, labels or game state without touching the board.
                        switch (VarAC.hamplay_received_move)
                        {
                            case "00":
                                {
                                    board[0, 0] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "01":
                                {
                                    board[0, 1] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "02":
                                {
                                    board[0, 2] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "10":
                                {
                                    board[1, 0] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "11":
                                {
                                    board[1, 1] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "12":
                                {
                                    board[1, 2] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "20":
                                {
                                    board[2, 0] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "21":
                                {
                                    board[2, 1] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "22":
                                {
                                    board[2, 2] = player_symbol;
                                    do_not_toggle_player_number = true;
                                }
                                break;
                            case "INVITATION_SENT":
                                {
                                    // When this side sends the invitation it plays X and is listed
                                    // first. Both ACCEPT and REMATCH stay disabled while it waits
                                    // for the peer's INVITATION_ACCEPTED.
                                    set_label_vs(VarAC.myfullcallsign + " (X) vs. " + VarAC.connected_to_fullcallsign + " (O)");
                                    set_game_status_text(VarAC.text_label_game_status_invitation_sent.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(false);
                                    set_rematch_button_status(false);
                                }
                                break;
                            case "INVITATION_RECEIVED":
                                {
                                    // When an invitation arrives, the sender is shown as X and
                                    // ACCEPT is enabled. Clicking ACCEPT makes this side player 2.
                                    set_label_vs(VarAC.connected_to_fullcallsign + " (X) vs. " + VarAC.myfullcallsign + " (O)");
                                    set_game_status_text(VarAC.text_label_game_status_invitation_received.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                }
                                break;
                            case "INVITATION_ACCEPTED":
                                {
                                    // This arrives at the inviting side when the peer accepts.
                                    // This side becomes player 1 and moves first, and setting
                                    // hamplay_game_active is what lets Button_Click place marks
                                    // from now on.
                                    set_game_status_text(VarAC.text_label_game_status_invitation_accepted.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    
                                    VarAC.hamplay_my_player_number = 1;
                                    VarAC.hamplay_game_active = true;
                                    VarAC.hamplay_player_number_move = 1;

                                }
                                break;
                            case "AB":
                                {
                                    // The abort came from the other side. Abort is skipped when
                                    // the stored thread is this loop itself, so handling the
                                    // message does not kill the thread that is running it. The
                                    // game then ends and the loop goes on polling.
                                    set_game_status_text(VarAC.text_label_game_status_abort.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    if (VarAC.hamplay_receive_move_thread != null && VarAC.hamplay_receive_move_thread != Thread.CurrentThread) VarAC.hamplay_receive_move_thread.Abort();
                                    VarAC.hamplay_end_game();

                                }
                                break;

                            case "REMATCH":
                                {
                                    // The peer asks for a rematch, so only ACCEPT is enabled here.
                                    // The board is not cleared until ACCEPT is clicked and its
                                    // handler calls reset_board.
                                    set_game_status_text(VarAC.text_label_game_status_rematch.Replace("{{connected_to_fullcallsign}}", VarAC.connected_to_fullcallsign));
                                    set_accept_button_status(true);
                                    set_rematch_button_status(false);
                                }
                                break;

                            default:
                                {
                                    // An unrecognised string is logged and otherwise ignored.
                                    // Because it is not in the exclusion list below, it still goes
                                    // through the redraw and the win check.
                                    VarAC.write_log("Unable to process Move: " + VarAC.hamplay_received_move);
                                }
                                break;
                        }

                        // Only cell moves and unrecognised strings get a redraw and a win check.
                        // The five control words skip this step, so they neither repaint the board
                        // nor trigger the move sound that check_for_winner plays for an undecided
                        // board.
                        if ((VarAC.hamplay_received_move != "INVITATION_ACCEPTED") &&
                            (VarAC.hamplay_received_move != "AB") &&
                            (VarAC.hamplay_received_move != "REMATCH") &&
                            (VarAC.hamplay_received_move != "INVITATION_RECEIVED") &&
                            (VarAC.hamplay_received_move != "INVITATION_SENT"))
                        {
                            redraw_board();
                            // This runs before the turn toggle below, so
                            // hamplay_player_number_move still names the player who just moved.
                            // DeclareWinner depends on that to tell whether this side won or lost.
                            check_for_winner();
                        }


                        VarAC.write_log("Move " + VarAC.hamplay_received_move + " processed.");
                        // Clearing the field frees the mailbox for the next message. The log line
                        // above still reports the value from before it was cleared.
                        if (VarAC.hamplay_received_move != "") VarAC.hamplay_received_move = "";


                        // The turn passes only after a cell move while the game is still active.
                        // For example, with player 1 to move and an incoming "20", board[2, 0]
                        // becomes "X", the turn switches to 2 and the status says it is this
                        // side's turn.
                        if ((VarAC.hamplay_game_active == true) && (do_not_toggle_player_number == true))
                        {
                            switch (VarAC.hamplay_player_number_move)
                            {
                                case 1:
                                    {
                                        VarAC.hamplay_player_number_move = 2;
                                    }
                                    break;
                                case 2:
                                    {
                                        VarAC.hamplay_player_number_move = 1;
                                    }
                                    break;
                            }
                            // The status is always set to "your turn" here, because a received
                            // cell move is taken to be the other station's move.
                            set_game_status_text(VarAC.text_label_game_status_your_turn.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_fullcallsign));
                        }
                    }
                    // The 500 ms pause sets both how often the loop wakes and the longest wait
                    // before a received move appears on the board.
                    Thread.Sleep(500);
                }
            });
            // The apartment state is set before Start, because .NET allows SetApartmentState only
            // on a thread that has not yet started.
            VarAC.hamplay_receive_move_thread.SetApartmentState(ApartmentState.STA);
            VarAC.hamplay_receive_move_thread.Start();

            ui_uplift.skip(button00);
            ui_uplift.skip(button01);
            ui_uplift.skip(button02);
            ui_uplift.skip(button10);
            ui_uplift.skip(button11);
            ui_uplift.skip(button12);
            ui_uplift.skip(button20);
            ui_uplift.skip(button21);
            ui_uplift.skip(button22);

            ui_uplift.apply(this, button_accept);
        }



        /// <summary>
        /// Handles a click on any of the nine cells. Nothing happens unless this form's game is the
        /// current game, the game is active and it is this side's turn. A cell whose button already
        /// shows a mark is ignored as well, so a local click cannot overwrite a mark.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            
            if ((VarAC.hamplay_currently_in_game_id == VarAC.hamplay_game_number_tic_tac_toe_3X3)  && (VarAC.hamplay_game_active == true) && (VarAC.hamplay_player_number_move == VarAC.hamplay_my_player_number))
            {
                var btn = sender as Button;
                string name = btn.Name;
                string player_symbol = "X";


                // The button text serves as the occupancy test. It matches board because
                // redraw_board copies every cell onto its button after each change.
                if (btn.Text == "")
                {
                    int local_my_player_number = VarAC.hamplay_my_player_number;
                    switch (local_my_player_number)
                    {
                        case 1:
                            player_symbol = "X";
                            break;
                        case 2:
                            player_symbol = "O";
                            break;
                    }

                    // The button name gives both the board cell and the move message, which is
                    // tag_hamplay_move followed by "RC>". For example, button21 sets board[2, 1]
                    // and queues the tag plus "21>". The message is handed over by assigning it to
                    // enqueue_message_from_other_form.
                    switch (name)
                    {
                        case "button00":
                            {
                                board[0, 0] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "00>";
                            }
                            break;
                        case "button01":
                            {
                                board[0, 1] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "01>";
                            }
                            break;
                        case "button02":
                            {
                                board[0, 2] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "02>";
                            }
                            break;
                        case "button10":
                            {
                                board[1, 0] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "10>";
                            }
                            break;
                        case "button11":
                            {
                                board[1, 1] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "11>";
                            }
                            break;
                        case "button12":
                            {
                                board[1, 2] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "12>";
                            }
                            break;
                        case "button20":
                            {
                                board[2, 0] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "20>";
                            }
                            break;
                        case "button21":
                            {
                                board[2, 1] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "21>";
                            }
                            break;
                        case "button22":
                            {
                                board[2, 2] = player_symbol;
                                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_move + "22>";
                            }
                            break;


                    }
                    redraw_board();

                    if (VarAC.play_sound_hamplay == true)
                    {
                        if (VarAC.debug_mode == true)
                        {
                            VarAC.write_log("Playing sound: HamPlay Move");
                        }
                        VarAC.play_sound(Properties.Resource1.hamplay_move, 0);
                    }
                    // The status is set to "their turn" before the win check, so a win, loss or
                    // draw text from check_for_winner replaces it.
                    set_game_status_text(VarAC.text_label_game_status_their_turn.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_fullcallsign));
                    check_for_winner();
                    // The turn passes only after check_for_winner, which needs
                    // hamplay_player_number_move to still equal this side's number so that a
                    // completed line counts as a win. For example, player 2 completes a column,
                    // DeclareWinner sees move number 2 equal to my number 2 and shows the win
                    // text, and only then does the turn become 1.
                    switch (VarAC.hamplay_my_player_number)
                    {
                        case 1:
                            {
                                VarAC.hamplay_player_number_move = 2;
                            }
                            break;
                        case 2:
                            {
                                VarAC.hamplay_player_number_move = 1;
                            }
                            break;
                    }
                }
            }
        }



        /// <summary>
        /// Looks for three equal non-empty marks in a row, a column or either diagonal. If there is
        /// none, it declares a draw when no cell is empty. It never checks which symbol made the
        /// line; the winner is taken from hamplay_player_number_move, so callers must call it
        /// before they change the turn.
        /// </summary>
        private void check_for_winner()
        {

            for (int i = 0; i < 3; i++)
            {
                // The != "" test keeps three empty cells in a row from counting as a completed
                // line.
                if (board[i, 0] != "" && board[i, 0] == board[i, 1] && board[i, 1] == board[i, 2])
                {
                    DeclareWinner(VarAC.hamplay_player_number_move);
                    return;
                }
            }

            // Check columns
            for (int i = 0; i < 3; i++)
            {
                if (board[0, i] != "" && board[0, i] == board[1, i] && board[1, i] == board[2, i])
                {
                    DeclareWinner(VarAC.hamplay_player_number_move);
                    return;
                }
            }

            // Check diagonals
            if (board[0, 0] != "" && board[0, 0] == board[1, 1] && board[1, 1] == board[2, 2])
            {
                DeclareWinner(VarAC.hamplay_player_number_move);
                return;
            }
            if (board[0, 2] != "" && board[0, 2] == board[1, 1] && board[1, 1] == board[2, 0])
            {
                DeclareWinner(VarAC.hamplay_player_number_move);
                return;
            }


            // A draw needs all nine cells filled and no line. Because each line check returns
            // early, a line completed by the ninth mark is reported as a win, not a draw.
            bool is_draw = true;
            foreach (string cell in board)
                if (cell == "")
                {
                    is_draw = false;
                    break;
                }

            if (is_draw == true)
            {
                set_game_status_text(VarAC.text_label_game_status_draw);

                if (VarAC.play_sound_hamplay == true)
                {
                    if (VarAC.debug_mode == true)
                    {
                        VarAC.write_log("Playing sound: HamPlay Move");
                    }
                    VarAC.play_sound(Properties.Resource1.hamplay_draw, 0);
                }
                // After a draw the game ends and REMATCH is enabled, so either station can start a
                // new round.
                set_rematch_button_status(true);
                VarAC.hamplay_end_game();
                

            }
            else
            {
                // If the board is still undecided, only the move sound is played, and only when
                // HamPlay sounds are switched on.
                if (VarAC.play_sound_hamplay == true)
                {
                    if (VarAC.debug_mode == true)
                    {
                        VarAC.write_log("Playing sound: HamPlay Move");
                    }
                    VarAC.play_sound(Properties.Resource1.hamplay_move, 0);
                }
            }


        }

        /// <summary>
        /// Picks the win or loss text and sound by comparing hamplay_my_player_number with
        /// hamplay_player_number_move, which still holds the player who just moved. Either way the
        /// game then ends and REMATCH is enabled.
        /// </summary>
        private void DeclareWinner(int winning_player_number)
        {
            if (VarAC.hamplay_my_player_number == VarAC.hamplay_player_number_move)
            {
                set_game_status_text(VarAC.text_label_game_status_you_win.Replace("{{myfullcallsign}}",VarAC.myfullcallsign));
                if (VarAC.play_sound_hamplay == true)
                {
                    if (VarAC.debug_mode == true)
                    {
                        VarAC.write_log("Playing sound: HamPlay win");
                    }
                    VarAC.play_sound(Properties.Resource1.hamplay_win, 0);
                }
            }
            else
            {
                set_game_status_text(VarAC.text_label_game_status_they_win.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_callsign));
                if (VarAC.play_sound_hamplay == true)
                {
                    if (VarAC.debug_mode == true)
                    {
                        VarAC.write_log("Playing sound: HamPlay lose");
                    }
                    VarAC.play_sound(Properties.Resource1.hamplay_lose, 0);
                }
            }
            VarAC.hamplay_end_game();
            set_rematch_button_status(true);
        }

        /// <summary>
        /// Called from both the UI thread and the polling thread. Off the UI thread it calls itself
        /// again through the label's Invoke, which waits until the UI thread has set the text. The
        /// other set_* methods and redraw_board use the same pattern, each with its own delegate.
        /// </summary>
        public void set_game_status_text(string game_status_text)
        {
            if (label_game_status.InvokeRequired)
            {
                set_game_status_text_callback d = new set_game_status_text_callback(set_game_status_text);
                this.label_game_status.Invoke(d, new object[] { game_status_text });
            }
            else
            {
                this.label_game_status.Text = game_status_text;
            }
        }

        public void set_label_vs(string vs_text)
        {
            if (label_vs.InvokeRequired)
            {
                set_label_vs_callback d = new set_label_vs_callback(set_label_vs);
                this.label_vs.Invoke(d, new object[] { vs_text });
            }
            else
            {
                this.label_vs.Text = vs_text;
            }
        }
        public void set_rematch_button_status(bool status)
        {
            if (button_rematch.InvokeRequired)
            {
                set_rematch_button_status_callback d = new set_rematch_button_status_callback(set_rematch_button_status);
                this.button_rematch.Invoke(d, new object[] { status });
            }
            else
            {
                this.button_rematch.Enabled = status;
            }
        }
        public void set_accept_button_status(bool status)
        {
            if (button_accept.InvokeRequired)
            {
                set_accept_button_status_callback d = new set_accept_button_status_callback(set_accept_button_status);
                this.button_accept.Invoke(d, new object[] { status });
            }
            else
            {
                this.button_accept.Enabled = status;
            }
        }

        /// <summary>
        /// Copies all nine cells onto their buttons. Marshalling through button00 is enough because
        /// every control on the form lives on the same UI thread. A free cell shows empty text,
        /// which Button_Click reads as free.
        /// </summary>
        public void redraw_board()
        {
            if (button00.InvokeRequired)
            {
                redraw_board_callback d = new redraw_board_callback(redraw_board);
                this.button00.Invoke(d, new object[] { });
            }
            else
            {
                button00.Text = board[0, 0];
                button01.Text = board[0, 1];
                button02.Text = board[0, 2];
                button10.Text = board[1, 0];
                button11.Text = board[1, 1];
                button12.Text = board[1, 2];
                button20.Text = board[2, 0];
                button21.Text = board[2, 1];
                button22.Text = board[2, 2];
            }
        }

        /// <summary>
        /// Every new round passes through here: construction, REMATCH and ACCEPT. Each cell gets
        /// "", the value that check_for_winner and Button_Click treat as free, and then the buttons
        /// are repainted.
        /// </summary>
        private void reset_board()
        {
            for (int x = 0; x < 3; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    board[x, y] = "";
                }
            }
            redraw_board();
        }

        /// <summary>
        /// When the form closes during an active game, the abort tag is queued for the peer. The
        /// polling thread is then aborted and the game ended. hamplay_active_game_is_open is
        /// cleared, and the main play button is enabled again while the station is still connected.
        /// </summary>
        private void Form35_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (VarAC.hamplay_game_active == true)
            {
                VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_abort_game;
            }
            if (VarAC.hamplay_receive_move_thread != null) VarAC.hamplay_receive_move_thread.Abort();

            VarAC.hamplay_end_game();

            VarAC.hamplay_active_game_is_open = false;
            if (VarAC.connected_to_station == true) VarAC.button_play_set_enabled_status(true);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A rematch makes this side the inviter: player 1, shown as X, moving first.
        /// hamplay_game_active is not set here; the game becomes active only when the peer's
        /// INVITATION_ACCEPTED arrives, and until then Button_Click ignores clicks.
        /// </summary>
        private void button_rematch_Click(object sender, EventArgs e)
        {
            set_rematch_button_status(false);
            set_accept_button_status(false);
            reset_board();
            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_sent.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_fullcallsign));
            set_label_vs(VarAC.myfullcallsign + " (X) vs. " + VarAC.connected_to_fullcallsign + " (O)");

            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_rematch;
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_tic_tac_toe_3X3;
            VarAC.hamplay_my_player_number = 1;
            VarAC.hamplay_player_number_move = 1;
        }

        /// <summary>
        /// Accepting makes this side player 2 (O), with player 1 to move, and activates the game at
        /// once. For example, the peer's first move "11" is applied as "X" and the turn switches to
        /// 2, which now equals my number, so Button_Click accepts this side's next click.
        /// </summary>
        private void button_accept_Click(object sender, EventArgs e)
        {
            set_accept_button_status(false);
            set_rematch_button_status(false);
            VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_accept_invitation;
            
            
            reset_board();

            set_game_status_text(VarAC.text_label_game_status_rematch_invitation_accepted.Replace("{{connected_to_fullcallsign}}",VarAC.connected_to_fullcallsign));
            VarAC.hamplay_currently_in_game_id = VarAC.hamplay_game_number_tic_tac_toe_3X3;
            VarAC.hamplay_my_player_number = 2;
            VarAC.hamplay_player_number_move = 1;
            VarAC.hamplay_game_active = true;

            set_label_vs(VarAC.connected_to_fullcallsign + " (X) vs. " + VarAC.myfullcallsign + " (O)");
        }

        /// <summary>
        /// One delegate per marshalled method, each matching that method's signature, so Invoke can
        /// call the method again on the UI thread.
        /// </summary>
        private delegate void set_game_status_text_callback(string game_status_text);
        private delegate void set_label_vs_callback(string vs_text);
        private delegate void set_accept_button_status_callback(bool status);
        private delegate void set_rematch_button_status_callback(bool status);
        private delegate void redraw_board_callback();
    }
}
