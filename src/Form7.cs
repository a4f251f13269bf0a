/*
 * Lets the user edit a welcome message and twelve named canned messages that live in the
 * CANNED_MESSAGES section of an INI file. On load, label texts are first replaced from the
 * language file when one is in use, and then every field is filled from the INI. Saving checks the
 * welcome text against a list of forbidden tags, writes every field back, raises
 * VarAC.load_configs and closes the form. Line breaks are stored as the marker "//n" and turned
 * back into line breaks on load. Two handlers cap the welcome box at 50 characters, and that cap
 * applies while values are being loaded as well as while typing.
 */
namespace VarAC
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Form7 : Form
    {
        /// <summary>
        /// The constructor shown always overwrites this value, and both loading and saving open
        /// whatever path it holds.
        /// </summary>
        public string varac_ini_file = "VarAC.ini";

        /// <summary>
        /// The caller chooses which INI file this dialog reads from and writes to.
        /// </summary>
        public Form7(string ini_file)
        {
            this.varac_ini_file = ini_file;
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once, when the form is first shown, after InitializeComponent has wired the event
        /// handlers.
        /// </summary>
        private void Form7_Load(object sender, EventArgs e)
        {
            // Only the software_id value 2 swaps in a different icon. Every other value keeps the
            // icon set at design time.
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }

            // Loading here also raises textbox_can_welcome_TextChanged, because that handler is
            // already attached. So the counter label is correct as soon as the form appears, and
            // an over-long stored welcome message is already cut to 50 characters.
            this.Load_canned_config_into_form();
            // The result is set to None only after the fields are filled, so the dialog opens with
            // no result recorded.
            this.DialogResult = DialogResult.None;
            ui_uplift.apply(this, button_save_and_close);
        }

        /// <summary>
        /// Nothing is validated except the welcome text. The twelve name and message pairs are
        /// written exactly as typed.
        /// </summary>
        private void button_save_can_Click(object sender, EventArgs e)
        {
            // The check is a plain substring match: the save is refused if the welcome text
            // contains any entry of the forbidden array anywhere. The check is case-sensitive,
            // because string.Contains is case-sensitive.
            if (VarAC.tag_welcome_msg_forbidden_string_array.Any(this.textbox_can_welcome.Text.Contains))
            {
                MessageBox.Show("You can't use tags in Welcome messages except for <LOC>", "Forbidden use of tags");
                // Returning here writes nothing, not even the other fields, and leaves the dialog
                // open so the user can edit and try again.
                return;
            }

            // A fresh IniFile is opened for each save, and every value goes to the same
            // CANNED_MESSAGES section.
            IniFile ini_can = new IniFile(this.varac_ini_file);
            // Each CR LF pair becomes the four characters "//n", so a multi-line message is stored
            // as one INI value. For example, "CQ\r\nde me" is saved as "CQ//nde me".
            // Load_canned_config_into_form reverses the replacement, so the two methods must use
            // the same marker.
            ini_can.Write("CannedMsgWelcome", this.textbox_can_welcome.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            // The checkbox is stored as the literal "ON" or "OFF". Load_canned_config_into_form
            // ticks the box only for an exact "ON".
            if (this.checkbox_welcome_message_send_always.Checked == true)
            {
                ini_can.Write("SendAlwaysWelcomeMsg", "ON", "CANNED_MESSAGES");
            }
            else
            {
                ini_can.Write("SendAlwaysWelcomeMsg", "OFF", "CANNED_MESSAGES");
            }

            // Names are written without the "//n" replacement because the name boxes are
            // single-line. Key numbers 1 to 12 match both the textbox numbers and the shortcut
            // labels F1 to F12.
            ini_can.Write("CannedName1", this.textbox_can_name_1.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg1", this.textbox_can_1.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName2", this.textbox_can_name_2.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg2", this.textbox_can_2.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName3", this.textbox_can_name_3.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg3", this.textbox_can_3.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName4", this.textbox_can_name_4.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg4", this.textbox_can_4.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName5", this.textbox_can_name_5.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg5", this.textbox_can_5.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName6", this.textbox_can_name_6.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg6", this.textbox_can_6.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName7", this.textbox_can_name_7.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg7", this.textbox_can_7.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName8", this.textbox_can_name_8.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg8", this.textbox_can_8.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName9", this.textbox_can_name_9.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg9", this.textbox_can_9.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName10", this.textbox_can_name_10.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg10", this.textbox_can_10.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName11", this.textbox_can_name_11.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg11", this.textbox_can_11.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            ini_can.Write("CannedName12", this.textbox_can_name_12.Text, "CANNED_MESSAGES");
            ini_can.Write("CannedMsg12", this.textbox_can_12.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

            // Raising this shared flag is the only way this dialog tells the rest of VarAC that
            // the canned-message settings changed.
            VarAC.load_configs = true;

            this.Close();
        }

        /// <summary>
        /// Shows help text for the welcome message. Each part falls back to the English built in
        /// here when no translation is available.
        /// </summary>
        private void label_welcome_message_info_Click(object sender, EventArgs e)
        {
            string message_title = "What is welcome message?";

            string message_text = "This message will be automatically sent to anyone who connects you while you are not in 'I'm away' status.\n\n" +
                                    "If you want to send welcome messages even while you’re away, enable the 'Send always' checkbox.\n\n" +
                                    "Please note that welcome messages are sent only after you move away from the calling frequency.\n\n" +
                                    "Leave it empty if you do not wish you send anything.\n\n" +
                                    "Please note: a 'de YOURCALL' will be added at the end of your welcome message.";

            // text direction
            string text_direction = "ltr";

            // The language file is read only when this global switch is on. Otherwise the English
            // title, the English text and left-to-right layout are used.
            if (VarAC.ui_language_from_file == true)
            {
                IniFile local_language_str = new IniFile(VarAC.ui_language_file_path);

                string local_language_str_t = string.Empty;

                // Every key in the language file is looked up with this prefix, for example
                // "canned_messages_direction".
                string window_profix = "canned_messages_";

                local_language_str_t = VarAC.get_localization_text(local_language_str, window_profix + "label_welcome_message_help_header");
                // An empty result from get_localization_text means no translation was found, so
                // the English default is kept.
                if (local_language_str_t != string.Empty)
                {
                    message_title = local_language_str_t;
                }

                local_language_str_t = VarAC.get_localization_text(local_language_str, window_profix + "label_welcome_message_help_details");
                if (local_language_str_t != string.Empty)
                {
                    message_text = local_language_str_t;
                }

                // text direction
                local_language_str_t = VarAC.get_localization_text(local_language_str, window_profix + "direction");
                if (local_language_str_t != string.Empty)
                {
                    text_direction = local_language_str_t;
                }
            }

            // Only the exact value "rtl" switches to right-aligned, right-to-left reading. Any
            // other value, including an unknown one, uses the plain message box.
            if (text_direction == "rtl")
            {
                MessageBox.Show(message_text, message_title, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(message_text, message_title);
            }
        }

        /// <summary>
        /// Works in two phases. First, any translated captions are applied. Then every editable
        /// field is overwritten with the values from the INI file, which also replaces the
        /// design-time placeholder text in the message boxes.
        /// </summary>
        private void Load_canned_config_into_form()
        {
            // language strings
            if (VarAC.ui_language_from_file == true)
            {
                // The language file is opened separately from the settings INI. Each caption is
                // changed only when a non-empty translation exists, so a partial translation
                // leaves the remaining captions in English.
                IniFile language_str = new IniFile(VarAC.ui_language_file_path);

                string str_t = string.Empty;

                string windows_profix = "canned_messages_";

                str_t = VarAC.get_localization_text(language_str, windows_profix + "form_title");
                if (str_t != string.Empty)
                {
                    this.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_welcome_message");
                if (str_t != string.Empty)
                {
                    this.label_welcome_message.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "groupbox_tags");
                if (str_t != string.Empty)
                {
                    this.groupbox_tags.Text = str_t;
                }

                // One translated word is used for all twelve Name labels.
                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_name");
                if (str_t != string.Empty)
                {
                    this.label_name1.Text = str_t;
                    this.label_name2.Text = str_t;
                    this.label_name3.Text = str_t;
                    this.label_name4.Text = str_t;
                    this.label_name5.Text = str_t;
                    this.label_name6.Text = str_t;
                    this.label_name7.Text = str_t;
                    this.label_name8.Text = str_t;
                    this.label_name9.Text = str_t;
                    this.label_name10.Text = str_t;
                    this.label_name11.Text = str_t;
                    this.label_name12.Text = str_t;
                }

                // The translated word is combined with a fixed key suffix: a translation of "Key"
                // produces "Key: F1" through "Key: F12". The F-key numbers themselves are never
                // translated.
                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_shortcut_key");
                if (str_t != string.Empty)
                {
                    this.label_shortcut_key1.Text = str_t + ": F1";
                    this.label_shortcut_key2.Text = str_t + ": F2";
                    this.label_shortcut_key3.Text = str_t + ": F3";
                    this.label_shortcut_key4.Text = str_t + ": F4";
                    this.label_shortcut_key5.Text = str_t + ": F5";
                    this.label_shortcut_key6.Text = str_t + ": F6";
                    this.label_shortcut_key7.Text = str_t + ": F7";
                    this.label_shortcut_key8.Text = str_t + ": F8";
                    this.label_shortcut_key9.Text = str_t + ": F9";
                    this.label_shortcut_key10.Text = str_t + ": F10";
                    this.label_shortcut_key11.Text = str_t + ": F11";
                    this.label_shortcut_key12.Text = str_t + ": F12";
                }

                // The slot number is appended after a space and a hash, giving, for example,
                // "Message #12" for the twelfth label.
                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_canned_message");
                if (str_t != string.Empty)
                {
                    this.label_canned_message1.Text = str_t + " #1";
                    this.label_canned_message2.Text = str_t + " #2";
                    this.label_canned_message3.Text = str_t + " #3";
                    this.label_canned_message4.Text = str_t + " #4";
                    this.label_canned_message5.Text = str_t + " #5";
                    this.label_canned_message6.Text = str_t + " #6";
                    this.label_canned_message7.Text = str_t + " #7";
                    this.label_canned_message8.Text = str_t + " #8";
                    this.label_canned_message9.Text = str_t + " #9";
                    this.label_canned_message10.Text = str_t + " #10";
                    this.label_canned_message11.Text = str_t + " #11";
                    this.label_canned_message12.Text = str_t + " #12";
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_callsign");
                if (str_t != string.Empty)
                {
                    this.label_my_callsign.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_name");
                if (str_t != string.Empty)
                {
                    this.label_my_name.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_qth");
                if (str_t != string.Empty)
                {
                    this.label_my_qth.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_locator");
                if (str_t != string.Empty)
                {
                    this.label_my_locator.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_email");
                if (str_t != string.Empty)
                {
                    this.label_my_email.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_om_callsign");
                if (str_t != string.Empty)
                {
                    this.label_om_callsign.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_om_name");
                if (str_t != string.Empty)
                {
                    this.label_om_name.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_om_qth");
                if (str_t != string.Empty)
                {
                    this.label_om_qth.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_om_locator");
                if (str_t != string.Empty)
                {
                    this.label_om_locator.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_sbj");
                if (str_t != string.Empty)
                {
                    this.label_sbj.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_email_address");
                if (str_t != string.Empty)
                {
                    this.label_email_address.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_rig");
                if (str_t != string.Empty)
                {
                    this.label_my_rig.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_antenna");
                if (str_t != string.Empty)
                {
                    this.label_my_antenna.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_my_tx_power");
                if (str_t != string.Empty)
                {
                    this.label_my_tx_power.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_send_message");
                if (str_t != string.Empty)
                {
                    this.label_send_message.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_disconnect");
                if (str_t != string.Empty)
                {
                    this.label_disconnect.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_ice_breaker");
                if (str_t != string.Empty)
                {
                    this.label_ice_breaker.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_local_time");
                if (str_t != string.Empty)
                {
                    this.label_local_time.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_utc_date_time");
                if (str_t != string.Empty)
                {
                    this.label_utc_date_time.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_utc_date");
                if (str_t != string.Empty)
                {
                    this.label_utc_date.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "label_utc_time");
                if (str_t != string.Empty)
                {
                    this.label_utc_time.Text = str_t;
                }

                str_t = VarAC.get_localization_text(language_str, windows_profix + "button_save_and_close");
                if (str_t != string.Empty)
                {
                    this.button_save_and_close.Text = str_t;
                }
            }

            // The settings INI is read with the same keys and section that button_save_can_Click
            // writes, so both methods must be changed together if the key names change.
            IniFile ini_can = new IniFile(this.varac_ini_file);
            // The "//n" markers are turned back into line breaks, so "CQ//nde me" is shown on two
            // lines. Any literal "//n" in a stored value also comes back as a line break. Setting
            // this Text triggers the 50-character trim in textbox_can_welcome_TextChanged.
            this.textbox_can_welcome.Text = ini_can.Read("CannedMsgWelcome", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            // The comparison is exact and case-sensitive. "on", a missing key or any other value
            // leaves the box unchecked.
            if (ini_can.Read("SendAlwaysWelcomeMsg", "CANNED_MESSAGES") == "ON")
            {
                this.checkbox_welcome_message_send_always.Checked = true;
            }
            else
            {
                this.checkbox_welcome_message_send_always.Checked = false;
            }

            // Each name and message pair is read under the same numbered keys that the save
            // handler writes, CannedName1 to 12 and CannedMsg1 to 12.
            this.textbox_can_name_1.Text = ini_can.Read("CannedName1", "CANNED_MESSAGES");
            this.textbox_can_1.Text = ini_can.Read("CannedMsg1", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_2.Text = ini_can.Read("CannedName2", "CANNED_MESSAGES");
            this.textbox_can_2.Text = ini_can.Read("CannedMsg2", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_3.Text = ini_can.Read("CannedName3", "CANNED_MESSAGES");
            this.textbox_can_3.Text = ini_can.Read("CannedMsg3", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_4.Text = ini_can.Read("CannedName4", "CANNED_MESSAGES");
            this.textbox_can_4.Text = ini_can.Read("CannedMsg4", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_5.Text = ini_can.Read("CannedName5", "CANNED_MESSAGES");
            this.textbox_can_5.Text = ini_can.Read("CannedMsg5", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_6.Text = ini_can.Read("CannedName6", "CANNED_MESSAGES");
            this.textbox_can_6.Text = ini_can.Read("CannedMsg6", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_7.Text = ini_can.Read("CannedName7", "CANNED_MESSAGES");
            this.textbox_can_7.Text = ini_can.Read("CannedMsg7", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_8.Text = ini_can.Read("CannedName8", "CANNED_MESSAGES");
            this.textbox_can_8.Text = ini_can.Read("CannedMsg8", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_9.Text = ini_can.Read("CannedName9", "CANNED_MESSAGES");
            this.textbox_can_9.Text = ini_can.Read("CannedMsg9", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_10.Text = ini_can.Read("CannedName10", "CANNED_MESSAGES");
            this.textbox_can_10.Text = ini_can.Read("CannedMsg10", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_11.Text = ini_can.Read("CannedName11", "CANNED_MESSAGES");
            this.textbox_can_11.Text = ini_can.Read("CannedMsg11", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);

            this.textbox_can_name_12.Text = ini_can.Read("CannedName12", "CANNED_MESSAGES");
            this.textbox_can_12.Text = ini_can.Read("CannedMsg12", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
        }

        /// <summary>
        /// Works together with textbox_can_welcome_TextChanged: this handler blocks ordinary typing
        /// at the limit, and the other one cuts anything that still goes over it.
        /// </summary>
        private void textbox_can_welcome_KeyDown(object sender, KeyEventArgs e)
        {
            // Once the text holds 50 or more characters, every key except Back, Delete, Left and
            // Right is suppressed. Pasted text is not stopped here, which is why TextChanged
            // also trims.
            if (this.textbox_can_welcome.Text.Length >= 50 && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Runs on every change to the welcome text, whether it comes from typing, pasting or code,
        /// including the loading done in Load_canned_config_into_form.
        /// </summary>
        private void textbox_can_welcome_TextChanged(object sender, EventArgs e)
        {
            // Length counts characters as stored, so each line break counts as two (CR and LF).
            // For example, "AB\r\nCD" is shown as "6/50".
            this.label_welcome_letters_count.Text = this.textbox_can_welcome.Text.Length.ToString() + "/50";

            // Only text longer than 50 characters is cut. Exactly 50 characters is allowed.
            if (this.textbox_can_welcome.Text.Length > 50)
            {
                // Assigning Text raises this handler again. For example, pasting text that gives
                // 58 characters first shows "58/50". The text is then cut to 50, and the second
                // call shows "50/50" and, since the text is no longer over 50, trims nothing and
                // does not recurse further.
                this.textbox_can_welcome.Text = this.textbox_can_welcome.Text.Substring(startIndex: 0, length: 50);
            }
        }
    }
}
