/*
 * Shows a small topmost notice at a screen point chosen by the caller. If a language file is in
 * use, it can replace the title, message, button and checkbox texts. When closed with the checkbox
 * ticked, it turns the notice off for good. The constructor stores the position in static fields,
 * and the Load handler reads them back. The close handler updates both the in-memory flag and the
 * program's INI file, so the setting holds now and on later runs.
 */
using System;
using System.Data.SQLite;
using System.Net.Mail;
using System.Net.Security;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

/// <summary>
/// Vmail will be queued
/// </summary>
namespace VarAC
{
    public partial class Form55 : Form
    {
        /// <summary>
        /// These are static, so every instance shares them, and each new constructor call
        /// overwrites them before Load reads them.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        public Thread leave_msg_send_mail_form_thread;

        public Form55(int screen_position_x, int screen_position_y)
        {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
        }

        private void Form55_Load(object sender, EventArgs e)
        {
            // Only id 2 swaps in a different icon; any other id keeps the icon set in the
            // designer.
            switch (VarAC.software_id)
            {
                case 1:
                    break;
                case 2:
                    Icon = Properties.Resources.app_icon_SylaRio;
                    break;
            }

            Location = new Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;

            // Each lookup that returns an empty string leaves the designer's default text in
            // place, so a language file missing a key still shows English.
            if (VarAC.ui_language_from_file)
            {
                IniFile ini = new IniFile(VarAC.ui_language_file_path);
                string s;
                string prefix = "vmail_will_be_queued_";
                string direction = "ltr";

                s = VarAC.get_localization_text(ini, prefix + "form_title");
                if (s != "")
                {
                    Text = s;
                }

                s = VarAC.get_localization_text(ini, prefix + "direction");
                if (s != "")
                {
                    direction = s;
                }
                // Only the exact value "rtl" flips direction, and only the message label is
                // flipped; the checkbox and button stay left-to-right.
                if (direction == "rtl")
                {
                    label_message.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }

                s = VarAC.get_localization_text(ini, prefix + "label_message");
                if (s != "")
                {
                    label_message.Text = s;
                }

                s = VarAC.get_localization_text(ini, prefix + "button_close");
                if (s != "")
                {
                    button_close.Text = s;
                }

                s = VarAC.get_localization_text(ini, prefix + "checkbox_do_not_show_this_again");
                if (s != "")
                {
                    checkbox_do_not_show_this_again.Text = s;
                }
            }

            DialogResult = DialogResult.None;

            // Runs after all texts are set, so it works on the final localized labels.
            ui_uplift.apply(this);

        }//END FUNC

        private void button_close_Click(object sender, EventArgs e)
        {
            // If the box is unchecked, the form closes without saving anything, and the notice
            // will appear again next time.
            if (checkbox_do_not_show_this_again.Checked)
            {
                IniFile ini = new IniFile(VarAC.varac_ini_file);
                // Sets the flag for this session and writes "ON" under key
                // DisableVmailWillBeQueuedPopup in section VMAIL so it persists.
                VarAC.vmail_disable_vmail_will_be_queued_popup = true;
                ini.Write("DisableVmailWillBeQueuedPopup", "ON", "VMAIL");
            }
            Close();
        }//END FUNC
    }//END CLASS
}//END NAMESPACE
