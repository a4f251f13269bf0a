/*
 * Shows an always-on-top prompt asking whether to leave a message for an absent partner. The
 * constructor stores the requested screen position in static fields, which the Load handler
 * applies before overriding captions from an optional language file. Each button first saves the
 * "do not show again" choice, both in memory and in the main ini file, and then closes the form.
 * The leave-a-message button also starts a separate STA thread that builds and shows the message
 * editor.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form16 : Form
    {
        public Form16(int screen_position_x, int screen_position_y)
        {
            InitializeComponent();

            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
        }

        /// <summary>
        /// These fields are static, so each new Form16 overwrites the position used by every
        /// instance. The value 50 applies only until the first constructor call.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        private void Form16_Load(object sender, EventArgs e)
        {
            // Only the Fenrevo_LINK build swaps in its own icon. Every other software id keeps the
            // icon loaded by the designer.
            if (VarAC.software_id == (int)VarAC.SOFTWARE_ID.Fenrevo_LINK)
            {
                this.Icon = Properties.Resources.app_icon_FenrevoLink;
            }

            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Each localized key replaces a caption only when it returns a non-empty string.
            // Missing keys therefore leave the designer's English text in place.
            if (VarAC.ui_language_from_file)
            {
                IniFile ini2 = new IniFile(VarAC.ui_language_file_path);

                string localize_temp = "";

                const string localize_head = "leave_a_message_";
                // Direction defaults to left-to-right. Only the exact value "rtl" mirrors the info
                // label; the buttons and checkbox are never mirrored.
                string answer = "ltr";

                localize_temp = VarAC.get_localization_text(ini2, localize_head + "form_title");
                if (localize_temp != "")
                {
                    this.Text = localize_temp;
                }

                localize_temp = VarAC.get_localization_text(ini2, localize_head + "direction");
                if (localize_temp != "")
                {
                    answer = localize_temp;
                }
                if (answer == "rtl")
                {
                    label_leave_a_message_info.RightToLeft = RightToLeft.Yes;
                }

                localize_temp = VarAC.get_localization_text(ini2, localize_head + "label_leave_a_message_info");
                if (localize_temp != "")
                {
                    label_leave_a_message_info.Text = localize_temp;
                }
                localize_temp = VarAC.get_localization_text(ini2, localize_head + "button_leave_a_message");
                if (localize_temp != "")
                {
                    button_leave_a_message.Text = localize_temp;
                }

                localize_temp = VarAC.get_localization_text(ini2, localize_head + "button_close");
                if (localize_temp != "")
                {
                    button_close.Text = localize_temp;
                }

                localize_temp = VarAC.get_localization_text(ini2, localize_head + "checkbox_leave_vmail_do_not_show_this_again");
                if (localize_temp != "")
                {
                    checkbox_leave_vmail_do_not_show_this_again.Text = localize_temp;
                }
            }

            this.DialogResult = DialogResult.None;

            ui_uplift.apply(this, button_leave_a_message);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // The flag updates the running session at once, and the "ON" value under the QSO
            // section keeps the setting across restarts.
            if (checkbox_leave_vmail_do_not_show_this_again.Checked)
            {
                IniFile ini2 = new IniFile(VarAC.varac_ini_file);
                VarAC.disable_leave_vmail_popup_alert = true;
                ini2.Write("DisableLeaveVmailPopupAlert", "ON", "QSO");
            }
            this.Close();
        }

        public Thread leave_msg_send_mail_form_thread;

        private void button_leave_a_msg_Click(object sender, EventArgs e)
        {
            // This repeats the Close handler's persistence, so the choice is saved whichever
            // button is pressed.
            if (checkbox_leave_vmail_do_not_show_this_again.Checked)
            {
                IniFile ini2 = new IniFile(VarAC.varac_ini_file);
                VarAC.disable_leave_vmail_popup_alert = true;
                ini2.Write("DisableLeaveVmailPopupAlert", "ON", "QSO");
            }

            // The editor is run by run_window from its own thread, so it stays open after this
            // pop-up closes below.
            leave_msg_send_mail_form_thread = new Thread(() => VarAC.run_window(() =>
            {
                // The position arguments are offsets from the main screen centre. For example, a
                // centre of (800, 500) gives (493, 281).
                Form12 frm12 = new Form12(VarAC.connected_to_fullcallsign, 
                VarAC.myfullcallsign, 
                VarAC.spell_check, 
                VarAC.main_screen_center().X - 307, 
                VarAC.main_screen_center().Y - 219,
                "", 
                false, 
                VarAC.linux_compatible_mode, 
                "", 
                false, 
                false,
                "",
                VarAC.operation_mode,
                false,
                false,
                false,
                false
                );  // used during a QSO 1:1

                frm12.StartPosition = FormStartPosition.CenterParent;
                return frm12;
            }));

            // WinForms windows need a single-threaded apartment, and the state must be set before
            // Start or the call throws.
            leave_msg_send_mail_form_thread.SetApartmentState(ApartmentState.STA);
            leave_msg_send_mail_form_thread.Start();

            // The pop-up closes without waiting for the editor thread.
            this.Close();
        }
    }
}
