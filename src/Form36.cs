/*
 * Shows the HamPlay game list. A double-click sends a game invitation and opens the chosen game's
 * window on its own thread. Load places the form, applies optional localized text from the
 * language INI file, colors the controls and adds four fixed rows whose ids 1 to 4 match the cases
 * in open_hamplay_game. The double-click handler refuses when not connected or when the current
 * frequency is in VarAC.gatehring_freqs. Otherwise it queues the invite tag, records the game and
 * player number through hamplay_start_game, and closes. Most of the state it touches lives in
 * static VarAC fields shared with the main window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form36 : Form
    {
        /// <summary>
        /// Static, so every new instance's constructor overwrites these for all instances; Load
        /// reads them to place the window.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Default texts for the four rows; Load replaces any whose localized text is non-empty,
        /// before the rows are added.
        /// </summary>
        string hamplay_game_1_name = "Toc-Tac-Toe";
        string hamplay_game_1_description = "Classic version (3X3)";
        string hamplay_game_2_name = "Connect Four";
        string hamplay_game_2_description = "Be the first to form a line of 4 discs";
        string hamplay_game_3_name = "Chess";
        string hamplay_game_3_description = "Classic chess. A game survives link drops and restarts";
        string hamplay_game_4_name = "Battleship";
        string hamplay_game_4_description = "Sink the enemy fleet. Survives link drops and restarts";
        /// <summary>
        /// Default titles and messages for the two refusal message boxes in the double-click
        /// handler; the language file can replace them too.
        /// </summary>
        string text_connect_first_title = "Connect someone first";
        string text_connect_first_message = "You must connect to someone first to invite them to a game.\n\nTip: You can use the CQ 'PLAY' option to signal people that you are seeking a game play QSO.";
        string text_playing_on_cf_title = "Playing on the calling frequency";
        string text_playing_on_cf_message = "Playing on the calling frequency is not allowed.\n\nPlease QSY to another frequency before sending a Ham-Play invitation.";
        /// <summary>
        /// Becomes "rtl" only through the language file; it flips three controls in Load and
        /// selects right-aligned RTL message boxes on double-click.
        /// </summary>
        string direction = "ltr";
        public Form36(int screen_position_x, int screen_position_y)
        {
            // Only stored here; the position is applied in Load.
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Form36_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether from CLOSE, the title bar or the close after an invite,
            // so the play button is re-enabled in each case.
            VarAC.button_play_set_enabled_status(true);
        }

        private void Form36_Load(object sender, EventArgs e)
        {
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;
            // A software_id of 2 swaps in a different application icon.
            if (VarAC.software_id == 2)
            {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }
            // Localization runs only when a language file is selected. Each key is read with
            // get_localization_text and applied only if the result is non-empty, so a missing key
            // keeps the designer or field default.
            if (VarAC.ui_language_from_file)
            {
                IniFile ini = new IniFile(VarAC.ui_language_file_path);
                string temp = "";
                // Every key here is this prefix plus a name, e.g. "hamplay_main_" + "button_close"
                // gives "hamplay_main_button_close".
                string section_name = "hamplay_main_";
                temp = VarAC.get_localization_text(ini, section_name + "form_title");
                if (temp != "")
                {
                    this.Text = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "direction");
                if (temp != "")
                {
                    direction = temp;
                }
                // Only the two labels and the button are flipped; the grid keeps its left-to-right
                // layout.
                if (direction == "rtl")
                {
                    this.label_double_click_to_play.RightToLeft = RightToLeft.Yes;
                    this.label_intro.RightToLeft = RightToLeft.Yes;
                    this.button_close.RightToLeft = RightToLeft.Yes;
                }
                // Columns are found by their designer Name, so these strings must match the Name
                // values set in InitializeComponent.
                temp = VarAC.get_localization_text(ini, section_name + "table_column_hamplay_game_id");
                if (temp != "")
                {
                    this.datagridview_hamplay_game_list.Columns["hamplay_game_id"].HeaderText = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "table_column_hamplay_game");
                if (temp != "")
                {
                    this.datagridview_hamplay_game_list.Columns["hamplay_game"].HeaderText = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "table_column_hamplay_description");
                if (temp != "")
                {
                    this.datagridview_hamplay_game_list.Columns["hamplay_description"].HeaderText = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "label_double_click_to_play");
                if (temp != "")
                {
                    this.label_double_click_to_play.Text = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "label_intro");
                if (temp != "")
                {
                    this.label_intro.Text = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "button_close");
                if (temp != "")
                {
                    this.button_close.Text = temp;
                }
                // Game texts go into fields rather than controls because the rows are only added
                // at the end of Load.
                temp = VarAC.get_localization_text(ini, section_name + "game_1_name");
                if (temp != "")
                {
                    hamplay_game_1_name = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_1_description");
                if (temp != "")
                {
                    hamplay_game_1_description = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_2_name");
                if (temp != "")
                {
                    hamplay_game_2_name = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_2_description");
                if (temp != "")
                {
                    hamplay_game_2_description = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_3_name");
                if (temp != "")
                {
                    hamplay_game_3_name = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_3_description");
                if (temp != "")
                {
                    hamplay_game_3_description = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_4_name");
                if (temp != "")
                {
                    hamplay_game_4_name = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "game_4_description");
                if (temp != "")
                {
                    hamplay_game_4_description = temp;
                }
                // These four texts are shown later, by the message boxes in the double-click
                // handler.
                temp = VarAC.get_localization_text(ini, section_name + "connect_first_title");
                if (temp != "")
                {
                    text_connect_first_title = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "connect_first_message");
                if (temp != "")
                {
                    text_connect_first_message = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "playing_on_cf_title");
                if (temp != "")
                {
                    text_playing_on_cf_title = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "playing_on_cf_message");
                if (temp != "")
                {
                    text_playing_on_cf_message = temp;
                }
            }
            // Theme colors from VarAC are applied whether or not a language file is used.
            this.BackColor = VarAC.color_background;
            this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_close.BackColor = VarAC.color_button_set2_background;
            this.button_close.FlatStyle = VarAC.button_style;
            this.label_double_click_to_play.ForeColor = VarAC.color_foreground;
            this.label_double_click_to_play.BackColor = VarAC.color_background;
            this.label_intro.ForeColor = VarAC.color_foreground;
            this.label_intro.BackColor = VarAC.color_background;
            this.datagridview_hamplay_game_list.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.datagridview_hamplay_game_list.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            this.datagridview_hamplay_game_list.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            this.datagridview_hamplay_game_list.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            this.datagridview_hamplay_game_list.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.datagridview_hamplay_game_list.DefaultCellStyle.BackColor = VarAC.color_background;
            this.datagridview_hamplay_game_list.BackgroundColor = VarAC.color_background;
            // Rows are added after the localization block so they pick up replaced names. The
            // first cell is the id that the double-click handler reads back and passes to
            // open_hamplay_game, so ids 1 to 4 must stay in step with its switch cases.
            this.datagridview_hamplay_game_list.Rows.Add(1, hamplay_game_1_name, hamplay_game_1_description);
            this.datagridview_hamplay_game_list.Rows.Add(2, hamplay_game_2_name, hamplay_game_2_description);
            this.datagridview_hamplay_game_list.Rows.Add(3, hamplay_game_3_name, hamplay_game_3_description);
            this.datagridview_hamplay_game_list.Rows.Add(4, hamplay_game_4_name, hamplay_game_4_description);

            // Called last, once texts, colors and rows are in place.
            ui_uplift.apply(this, null);
        }

        /// <summary>
        /// Checks run in order: no connection, then calling frequency. Each shows a message and
        /// returns, and only after both pass is the clicked row read.
        /// </summary>
        private void datagridview_hamplay_game_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!VarAC.connected_to_station)
            {
                string text_title = text_connect_first_title;
                string text_message = text_connect_first_message;
                // RTL languages get a right-aligned, right-to-left-reading message box; otherwise
                // the plain two-argument overload is used.
                if (direction == "rtl")
                {
                    MessageBox.Show(text_message, text_title, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(text_message, text_title);
                }
                return;
            }
            // Refuses when current_freq equals any entry of gatehring_freqs, using its Equals
            // method as the Any predicate.
            if (VarAC.gatehring_freqs.Any(VarAC.current_freq.Equals))
            {
                string text_title = text_playing_on_cf_title;
                string text_message = text_playing_on_cf_message;
                if (direction == "rtl")
                {
                    MessageBox.Show(text_message, text_title, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(text_message, text_title);
                }
                return;
            }
            try
            {
                // Double-clicking the column header gives RowIndex -1, which is ignored.
                if (e.RowIndex >= 0)
                {
                    int row_index = e.RowIndex;
                    // The cell holds the int given to Rows.Add in Load; ToString and
                    // Convert.ToInt32 turn it back into a number, e.g. the Chess row yields 3.
                    int game_id_to_invite = Convert.ToInt32(this.datagridview_hamplay_game_list.Rows[row_index].Cells["hamplay_game_id"].Value.ToString());
                    // The invite is queued for the main window as the invite tag, the id and a
                    // closing ">", e.g. tag_hamplay_invite + "3>" for Chess.
                    VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_invite + game_id_to_invite.ToString() + ">";
                    // Player number 1 marks this station as the one that sent the invite.
                    hamplay_start_game(game_id_to_invite, 1);
                    // Set after open_hamplay_game has started the game thread, so the game window
                    // may already be running when this value appears.
                    VarAC.hamplay_received_move = "INVITATION_SENT";
                    // Closing fires FormClosing, which re-enables the play button.
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                // Any failure reading the row or opening the game is only logged, and the form
                // stays open.
                VarAC.write_log("Error: doubleclick on game in HamPlay: " + exc.Message + Environment.NewLine + exc.StackTrace);
                return;
            }
        }
        /// <summary>
        /// Records the game and this station's player number in VarAC before opening the window.
        /// With a non-zero game_id, open_hamplay_game then finds an id already set and skips its
        /// acceptance branch.
        /// </summary>
        public static void hamplay_start_game(int game_id, int player_number)
        {
            VarAC.hamplay_currently_in_game_id = game_id;
            VarAC.hamplay_my_player_number = player_number;
            open_hamplay_game(game_id);
        }

        public static void open_hamplay_game(int game_id)
        {
            // opened when the user pressed play game:
            if (!VarAC.hamplay_active_game_is_open)
            {
                // Runs only when no game id is recorded. It stores the id, marks the game active
                // and queues the accept-invitation tag. Calls through hamplay_start_game with a
                // non-zero id have already set it, so the branch is skipped for them.
                if (VarAC.hamplay_currently_in_game_id == 0)
                {
                    VarAC.hamplay_currently_in_game_id = game_id;
                    VarAC.hamplay_game_active = true;
                    VarAC.enqueue_message_from_other_form = VarAC.tag_hamplay_accept_invitation;
                }
                // Marked open before the thread starts, so a later call takes the focus branch
                // instead of opening a second window.
                VarAC.hamplay_active_game_is_open = true;
                // Each case subtracts fixed offsets from the main screen centre and passes the
                // result to the game form's constructor. For example, a centre of (960, 540) gives
                // (714, 168) for case 1.
                Point screen_center = VarAC.main_screen_center();
                switch (game_id)
                {
                    // toc-tac-toe
                    case 1:
                        // Each game form is run as a dialog by run_window from a separate
                        // thread.
                        VarAC.hamplay_active_game_form_thread = new Thread(() => VarAC.run_window(() =>
                        {
                            Form35 hamplay_toc_tac_toe_form = new Form35(screen_center.X - 246, screen_center.Y - 372);
                            hamplay_toc_tac_toe_form.StartPosition = FormStartPosition.CenterParent;
                            hamplay_toc_tac_toe_form.TopMost = true;
                            return hamplay_toc_tac_toe_form;
                        }, true));
                        break;
                    // connect four
                    case 2:
                        // Same pattern as case 1, with its own form and offsets.
                        VarAC.hamplay_active_game_form_thread = new Thread(() => VarAC.run_window(() =>
                        {
                            Form39 hamplay_connect_four_form = new Form39(screen_center.X - 326, screen_center.Y - 459);
                            hamplay_connect_four_form.StartPosition = FormStartPosition.CenterParent;
                            hamplay_connect_four_form.TopMost = true;
                            return hamplay_connect_four_form;
                        }, true));
                        break;
                    // chess
                    case 3:
                        VarAC.hamplay_active_game_form_thread = new Thread(() => VarAC.run_window(() =>
                        {
                            Form61 hamplay_chess_form = new Form61(screen_center.X - 248, screen_center.Y - 345);
                            hamplay_chess_form.StartPosition = FormStartPosition.CenterParent;
                            hamplay_chess_form.TopMost = true;
                            return hamplay_chess_form;
                        }, true));
                        break;
                    // battleship
                    case 4:
                        VarAC.hamplay_active_game_form_thread = new Thread(() => VarAC.run_window(() =>
                        {
                            Form63 hamplay_battleship_form = new Form63(screen_center.X - 360, screen_center.Y - 300);
                            hamplay_battleship_form.StartPosition = FormStartPosition.CenterParent;
                            hamplay_battleship_form.TopMost = true;
                            return hamplay_battleship_form;
                        }, true));
                        break;
                }
                // A WinForms window needs a single-threaded apartment, and SetApartmentState must
                // be called before Start.
                VarAC.hamplay_active_game_form_thread.SetApartmentState(ApartmentState.STA);
                VarAC.hamplay_active_game_form_thread.Start();

            }
            else
            {
                // focus game form:
                var openForms = Application.OpenForms;
                // When a game is already open, the open forms are walked, and any whose Name is
                // "Form35" is brought forward through focus_form.
                foreach (var form in openForms)
                {
                    var frm = form as System.Windows.Forms.Form;
                    if (frm.Name == "Form35")
                    {
                        VarAC.focus_form(form as System.Windows.Forms.Form);
                    }
                }
            }
        }
    }
}
