/*
 * Dialog that takes a target callsign and sends a path finder request through
 * VarAC.send_path_finder. The caller supplies the screen position and a starting callsign. Load
 * places the window, fills the combo box, applies language-file text and theme colours, and Shown
 * moves focus to the combo box. Typing is filtered to upper-case callsign characters, and opening
 * the drop-down refills it from the local SQLite broadcast table. Enter or the FIND PATH button
 * submits; the form stays open on the three refusal codes and closes otherwise, and any close
 * resets VarAC.path_finder_form_is_open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;


namespace VarAC
{
    public partial class Form31 : Form
    {
        /// <summary>
        /// Static, so every instance shares one stored position and each new Form31 overwrites it.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Callsign to show at start; it is copied into the combo box text during Load.
        /// </summary>
        string to_callsign = "";
        public Form31(int screen_position_x, int screen_position_y, string callsign)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            to_callsign = callsign;

            InitializeComponent();
        }

        private void Form31_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2) {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }

            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.combobox_callsign.Text = (to_callsign);
            // TopMost keeps the dialog above other windows while it is open.
            this.TopMost = true;


            // ==================================
            // Language files start
            // ==================================
            if (VarAC.ui_language_from_file)
            {
                IniFile MyIni = new IniFile(VarAC.ui_language_file_path);

                string s = "";
                string direction = "ltr";
                string key = "path_finder_";

                // The direction is read before the RTL check below, and only the explanation label
                // switches to right-to-left. Each key replaces the designer text only when the
                // file gives a non-empty value.
                s = VarAC.get_localization_text(MyIni, key + "direction"); if (s != "") { direction = s; }
                s = VarAC.get_localization_text(MyIni, key + "form_title"); if (s != "") { this.Text = s; }
                if (direction == "rtl") { this.label_path_finder_explained.RightToLeft = RightToLeft.Yes; }
                s = VarAC.get_localization_text(MyIni, key + "label_path_finder_explained"); if (s != "") { this.label_path_finder_explained.Text = s; }
                s = VarAC.get_localization_text(MyIni, key + "label_callsign"); if (s != "") { this.label_callsign.Text = s; }
                s = VarAC.get_localization_text(MyIni, key + "button_find_path"); if (s != "") { this.button_find_path.Text = s; }
                s = VarAC.get_localization_text(MyIni, key + "button_cancel"); if (s != "") { this.button_cancel.Text = s; }
            }
            // ==================================
            // Language file end
            // ==================================

            this.BackColor = VarAC.color_background;
            this.label_path_finder_explained.ForeColor = VarAC.color_foreground;
            this.label_path_finder_explained.BackColor = VarAC.color_background;
            this.label_callsign.ForeColor = VarAC.color_foreground;
            this.label_callsign.BackColor = VarAC.color_background;
            this.combobox_callsign.ForeColor = VarAC.color_foreground;
            this.combobox_callsign.BackColor = VarAC.color_background;
            this.button_find_path.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_find_path.BackColor = VarAC.color_button_set1_background;
            this.button_find_path.FlatStyle = VarAC.button_style;
            this.button_cancel.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_cancel.BackColor = VarAC.color_button_set2_background;
            this.button_cancel.FlatStyle = VarAC.button_style;
            // The dialog starts with no result until something sets one.
            this.DialogResult = DialogResult.None;

            // ui_uplift
            ui_uplift.apply(this, button_find_path);
        }

        private void Form31_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path: Cancel, a request that was not refused, or the window's
            // close box.
            VarAC.path_finder_form_is_open = false;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_find_path_Click(object sender, EventArgs e)
        {
            // send_path_finder returns a status string. PTT, CALLSIGN and WAIT show an alert and
            // keep the dialog open so the user can retry; any other value closes it.
            string result = VarAC.send_path_finder(combobox_callsign.Text);
            if (result == "PTT")
            {
                VarAC.show_ptt_disabled_alert();
                return;
            }
            else if (result == "CALLSIGN")
            {
                string caption = "Callsign invalid";
                string message = "Callsign can not be empty, contain spaces.\nIt can be up to 7 characters long only.\nYou can not find a path to yourself.";
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            else if (result == "WAIT")
            {
                string caption = "Can't send path finder request now";
                // The wait period comes from VarAC.path_finder_wait_time_seconds, so the message
                // matches the configured value.
                string message = "You can only send one path finder request every " + VarAC.path_finder_wait_time_seconds.ToString() + " seconds.";
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            this.Close();
        }

        private void combobox_callsign_DropDown(object sender, EventArgs e)
        {
            // The list is cleared and queried again on every drop-down, so it reflects the
            // broadcast table at that moment.
            combobox_callsign.Items.Clear();

            SQLiteConnection myConnLog3 = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
            myConnLog3.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
            myConnLog3.Open();
            SQLiteCommand myComLog3 = myConnLog3.CreateCommand();

            // Picks broadcasts this station sent to ALL whose message begins with '^'. It strips
            // that first character and upper-cases the rest, so a message '^xyz' yields 'XYZ'.
            // Grouping by that value and ordering by each group's latest broadcast_time gives up
            // to 20 distinct targets, newest first.
            string sqlCommand = " select distinct UPPER(SUBSTR(broadcast_message,2)) as callsign " +
                                    "from broadcast " +
                                    "where from_callsign = @val1 and to_callsign = 'ALL' and to_callsign != '' and broadcast_message like '^%' and to_callsign != @val1 group by callsign " +
                                    "order by max(broadcast_time) desc limit 20";
            myComLog3.CommandText = sqlCommand;
            // The own callsign is bound as @val1 and used both to match the sender and to exclude
            // rows addressed to itself.
            myComLog3.Parameters.Add(new SQLiteParameter("@val1", VarAC.mycallsign));
            if (VarAC.debug_mode) { VarAC.write_log("DB: " + sqlCommand); }
            SQLiteDataReader dr2 = myComLog3.ExecuteReader();
            while (dr2.Read())
            {
                combobox_callsign.Items.Add(dr2["callsign"].ToString());
            }
            //finally close SQLiteDataReader
            dr2.Close();

            if (myConnLog3.State == ConnectionState.Open) { myConnLog3.Close(); }
        }

        private void combobox_callsign_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-case letters pass through unchanged.
            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
            {
                return;
            }
            // Digits, the hyphen and the control codes 8 (Backspace), 127, 22, 24 and 3 (Ctrl+V,
            // Ctrl+X, Ctrl+C) pass through, so editing and clipboard keys keep working.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-' || e.KeyChar == 8 || e.KeyChar == 127 || e.KeyChar == 22 || e.KeyChar == 24 || e.KeyChar == 3)
            {
                return;
            }
            // Enter submits through the button's click handler, and Handled stops the key from
            // reaching the combo box.
            if (e.KeyChar == 13)
            {
                button_find_path.PerformClick();
                e.Handled = true;
                return;
            }
            // Lower-case letters are rewritten to upper case: 'a' (97) minus 32 gives 'A' (65).
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                e.KeyChar = (char)(e.KeyChar - 32);
                return;
            }
            // Every other key is swallowed.
            e.Handled = true;
        }

        private void Form31_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown, once the window is visible, so the user can type straight
            // away.
            combobox_callsign.Focus();
        }
    }
}
