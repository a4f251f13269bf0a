/*
 * Lets the user edit a welcome message and twelve named canned messages, all kept in the
 * CANNED_MESSAGES section of an INI file. On Load, controls are relabeled from a language INI file
 * when the UI language is not English. The text boxes are then filled from the config, with the
 * stored "//n" marker turned back into line breaks. Saving rejects a welcome text that contains
 * any entry of VarAC.tag_welcome_msg_forbidden_string_array. Otherwise it writes every name and
 * message back with line breaks encoded as "//n", raises VarAC.load_configs and closes. The
 * welcome box is held to 50 characters by a KeyDown filter backed by TextChanged truncation.
 */
using System;
using System.Linq;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Windows.Forms;
using System.Data.SQLite;

namespace VarAC
{
    /// <summary>
    /// The form's only outside state is the INI path passed to the constructor and the static VarAC
    /// members it reads and sets.
    /// </summary>
    public class Form7 : Form
    {
        /// <summary>
        /// Relabeled from the "canned_messages_label_welcome_message" language key when that key is
        /// non-empty.
        /// </summary>
        private System.Windows.Forms.Label label_welcome_message;
        /// <summary>
        /// Each of the twelve label_canned_message labels, when localized, gets the translated word
        /// plus a fixed " #n" suffix, so the numbering never comes from the language file.
        /// </summary>
        private System.Windows.Forms.Label label_canned_message1;
        private System.Windows.Forms.Label label_canned_message2;
        private System.Windows.Forms.Label label_canned_message3;
        private System.Windows.Forms.Label label_canned_message4;
        private System.Windows.Forms.Label label_canned_message5;
        /// <summary>
        /// Multi-line box stored under CannedMsgWelcome; its length is kept at 50 or fewer by the
        /// KeyDown and TextChanged handlers.
        /// </summary>
        private System.Windows.Forms.TextBox textbox_can_welcome;
        /// <summary>
        /// Each textbox_can_n box maps to key CannedMsgn and is multi-line, so its line breaks go
        /// through the "//n" encoding on save and load.
        /// </summary>
        private System.Windows.Forms.TextBox textbox_can_1;
        private System.Windows.Forms.TextBox textbox_can_2;
        private System.Windows.Forms.TextBox textbox_can_3;
        private System.Windows.Forms.TextBox textbox_can_4;
        private System.Windows.Forms.TextBox textbox_can_5;
        /// <summary>
        /// Click runs button_save_can_Click, the form's only save path.
        /// </summary>
        private System.Windows.Forms.Button button_save_and_close;
        /// <summary>
        /// The "(?)" label; clicking it shows the welcome-message help box in the current UI
        /// language.
        /// </summary>
        private System.Windows.Forms.Label label_welcome_message_info;
        private System.Windows.Forms.Label label_name1;
        /// <summary>
        /// Each textbox_can_name_n box maps to key CannedNamen and is single-line, so it is written
        /// and read with no "//n" encoding.
        /// </summary>
        private System.Windows.Forms.TextBox textbox_can_name_1;
        private System.Windows.Forms.TextBox textbox_can_name_2;
        private System.Windows.Forms.Label label_name2;
        private System.Windows.Forms.TextBox textbox_can_name_3;
        private System.Windows.Forms.Label label_name3;
        private System.Windows.Forms.TextBox textbox_can_name_4;
        private System.Windows.Forms.Label label_name4;
        private System.Windows.Forms.TextBox textbox_can_name_5;
        private System.Windows.Forms.Label label_name5;
        private System.Windows.Forms.TextBox textbox_can_name_6;
        private System.Windows.Forms.Label label_name6;
        private System.Windows.Forms.TextBox textbox_can_6;
        private System.Windows.Forms.Label label_canned_message6;
        private System.Windows.Forms.TextBox textbox_can_name_7;
        private System.Windows.Forms.Label label_name7;
        private System.Windows.Forms.TextBox textbox_can_7;
        private System.Windows.Forms.Label label_canned_message7;
        private System.Windows.Forms.TextBox textbox_can_name_8;
        private System.Windows.Forms.Label label_name8;
        private System.Windows.Forms.TextBox textbox_can_8;
        private System.Windows.Forms.Label label_canned_message8;
        /// <summary>
        /// Labels named labelNN show literal tag text such as "&lt;SND&gt;" and are never
        /// relabeled; only their description labels are localized.
        /// </summary>
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_send_message;
        private System.Windows.Forms.Label label_disconnect;
        private System.Windows.Forms.Label label_my_name;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label_my_qth;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label_my_locator;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_my_rig;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_my_callsign;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Shows the current welcome length against 50, for example "12/50"; updated on every text
        /// change.
        /// </summary>
        private System.Windows.Forms.Label label_welcome_letters_count;
        /// <summary>
        /// The twelve shortcut labels pair slots 1 to 12 with keys F1 to F12; localization replaces
        /// only the word before the colon.
        /// </summary>
        private System.Windows.Forms.Label label_shortcut_key1;
        private System.Windows.Forms.Label label_shortcut_key2;
        private System.Windows.Forms.Label label_shortcut_key3;
        private System.Windows.Forms.Label label_shortcut_key4;
        private System.Windows.Forms.Label label_shortcut_key5;
        private System.Windows.Forms.Label label_shortcut_key6;
        private System.Windows.Forms.Label label_shortcut_key7;
        private System.Windows.Forms.Label label_shortcut_key8;
        private System.Windows.Forms.Label label_my_antenna;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label_om_name;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label_om_qth;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label_om_locator;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label_om_callsign;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// Holds the tag legend; its caption comes from the "groupbox_tags" language key.
        /// </summary>
        private System.Windows.Forms.GroupBox groupbox_tags;
        private System.Windows.Forms.Label label_my_tx_power;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label_shortcut_key12;
        private System.Windows.Forms.Label label_shortcut_key11;
        private System.Windows.Forms.Label label_shortcut_key10;
        private System.Windows.Forms.Label label_shortcut_key9;
        private System.Windows.Forms.TextBox textbox_can_name_12;
        private System.Windows.Forms.Label label_name12;
        private System.Windows.Forms.TextBox textbox_can_12;
        private System.Windows.Forms.Label label_canned_message12;
        private System.Windows.Forms.TextBox textbox_can_name_11;
        private System.Windows.Forms.Label label_name11;
        private System.Windows.Forms.TextBox textbox_can_11;
        private System.Windows.Forms.Label label_canned_message11;
        private System.Windows.Forms.TextBox textbox_can_name_10;
        private System.Windows.Forms.Label label_name10;
        private System.Windows.Forms.TextBox textbox_can_10;
        private System.Windows.Forms.Label label_canned_message10;
        private System.Windows.Forms.TextBox textbox_can_name_9;
        private System.Windows.Forms.Label label_name9;
        private System.Windows.Forms.TextBox textbox_can_9;
        private System.Windows.Forms.Label label_canned_message9;
        private System.Windows.Forms.Label label_ice_breaker;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_my_email;
        private System.Windows.Forms.Label label_sbj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_email_address;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Path of the INI file read on Load and written on save; the constructor replaces this
        /// default.
        /// </summary>
        public string varac_ini_file = "VarAC.ini";

        /// <summary>
        /// Dispose frees this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes the config path to use instead of the default "VarAC.ini".
        /// </summary>
        public Form7(string ini_file)
        {
            // The path is only read later by Load and by save, so storing it before or after
            // InitializeComponent gives the same result.
            varac_ini_file = ini_file;
            // Builds the controls and hooks up the Load, Click, KeyDown and TextChanged handlers;
            // every control field is null until this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Load handler; runs once, before the form is first shown.
        /// </summary>
        private void Form7_Load(object sender, EventArgs e)
        {
            // Labels are localized first, then the text boxes are filled, replacing the designer
            // placeholder "1\r\n2\r\n3".
            Load_canned_config_into_form();
            // Keeps the dialog open; the save path ends with Close() and does not set a result, so
            // VarAC.load_configs, not DialogResult, marks a save.
            this.DialogResult = DialogResult.None;
        }


        /// <summary>
        /// Validates the welcome text, then writes all 25 keys to the config; on rejection nothing
        /// is written and the form stays open.
        /// </summary>
        private void button_save_can_Click(object sender, EventArgs e)
        {
            // The method group passes each forbidden string to Text.Contains, an ordinal,
            // case-sensitive test; for example, if the array holds "<NAME>", the text "Hi <NAME>"
            // is rejected while "Hi <name>" passes.
            if (VarAC.tag_welcome_msg_forbidden_string_array.Any(textbox_can_welcome.Text.Contains))
            {
                // Only the welcome text is checked; the twelve canned messages may hold any tag.
                MessageBox.Show("You can't use tags in Welcome messages except for <LOC>", "Forbidden use of tags");
            }
            else
            {
                // Same path the loader read, so a save overwrites exactly the keys the form
                // showed.
                IniFile new_conf = new IniFile(varac_ini_file);

                // Each line break becomes "//n" so the message fits one INI value; for example,
                // "Hi\r\nall" is stored as "Hi//nall".
                new_conf.Write("CannedMsgWelcome", textbox_can_welcome.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

                // Names are written as typed; since the name boxes are single-line, no encoding is
                // applied.
                new_conf.Write("CannedName1", textbox_can_name_1.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg1", textbox_can_1.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName2", textbox_can_name_2.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg2", textbox_can_2.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName3", textbox_can_name_3.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg3", textbox_can_3.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName4", textbox_can_name_4.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg4", textbox_can_4.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName5", textbox_can_name_5.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg5", textbox_can_5.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName6", textbox_can_name_6.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg6", textbox_can_6.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName7", textbox_can_name_7.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg7", textbox_can_7.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName8", textbox_can_name_8.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg8", textbox_can_8.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName9", textbox_can_name_9.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg9", textbox_can_9.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName10", textbox_can_name_10.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg10", textbox_can_10.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName11", textbox_can_name_11.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg11", textbox_can_11.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");
                new_conf.Write("CannedName12", textbox_can_name_12.Text, "CANNED_MESSAGES");
                new_conf.Write("CannedMsg12", textbox_can_12.Text.Replace(Environment.NewLine, "//n"), "CANNED_MESSAGES");

                // Raised only after every key has been written, so a reader that sees the flag
                // finds the whole section updated.
                VarAC.load_configs = true;
                // Closing without a prior write only happens on the rejection branch, which never
                // reaches here.
                this.Close();
            }
        }

        /// <summary>
        /// Shows the welcome-message help, using the English texts unless a language file gives
        /// non-empty replacements.
        /// </summary>
        private void label_welcome_message_info_Click(object sender, EventArgs e)
        {
            // localization start
            string label_message_caption = "What is welcome message?";
            // English default, used when the UI is English or when the localized key comes back
            // empty.
            string label_message_content = "This message will be automatically sent to anyone who connects you while you are not in 'I'm away' status.\n\nLeave it empty if you do not wish you send anything.\n\nPlease note: a 'de YOURCALL' will be added at the end of your welcome message.";
            // Text direction of the box; only the exact value "rtl" changes how it is shown.
            string label_message_caption_alignment = "ltr";
            // English is the built-in text, so the language file is opened only for other
            // languages.
            if (VarAC.ui_language != "English")
            {
                // Opened fresh on each click rather than cached.
                var ini = new IniFile(VarAC.ui_language_file_path);
                string localized_text = "";
                // All keys for this form share this prefix, for example
                // "canned_messages_direction".
                string prefix = "canned_messages_";

                // An empty result means no translation, so each of the three values falls back to
                // English on its own.
                localized_text = VarAC.get_localization_text(ini, prefix + "label_welcome_message_help_header");
                if (localized_text != "")
                    label_message_caption = localized_text;

                localized_text = VarAC.get_localization_text(ini, prefix + "label_welcome_message_help_details");
                if (localized_text != "")
                    label_message_content = localized_text;

                // The language file also decides the direction, so a right-to-left language can
                // turn on RTL layout.
                localized_text = VarAC.get_localization_text(ini, prefix + "direction");
                if (localized_text != "")
                    label_message_caption_alignment = localized_text;
            }
            // RightAlign together with RtlReading right-aligns the text and lays out the box right
            // to left; any other direction uses the plain two-argument Show.
            if (label_message_caption_alignment == "rtl")
                MessageBox.Show(label_message_content, label_message_caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(label_message_content, label_message_caption);
            // localization end
        }

        /// <summary>
        /// Localizes the form's texts, then loads the welcome message and the twelve name and
        /// message pairs from the config.
        /// </summary>
        private void Load_canned_config_into_form()
        {
            // localization start
            if (VarAC.ui_language != "English")
            {
                // Language file is read only on the non-English path; the config read below runs
                // for every language.
                var ini = new IniFile(VarAC.ui_language_file_path);
                string localized_text = "";
                string prefix = "canned_messages_";

                // Each key is looked up on its own; a missing or empty entry leaves that control's
                // designer text as it is.
                localized_text = VarAC.get_localization_text(ini, prefix + "form_title");
                if (localized_text != "")
                    this.Text = localized_text;

                localized_text = VarAC.get_localization_text(ini, prefix + "label_welcome_message");
                if (localized_text != "")
                    label_welcome_message.Text = localized_text;

                localized_text = VarAC.get_localization_text(ini, prefix + "groupbox_tags");
                if (localized_text != "")
                    groupbox_tags.Text = localized_text;

                // A single key labels all twelve "Name" captions, so they always match.
                localized_text = VarAC.get_localization_text(ini, prefix + "label_name");
                if (localized_text != "")
                {
                    label_name1.Text = localized_text;
                    label_name2.Text = localized_text;
                    label_name3.Text = localized_text;
                    label_name4.Text = localized_text;
                    label_name5.Text = localized_text;
                    label_name6.Text = localized_text;
                    label_name7.Text = localized_text;
                    label_name8.Text = localized_text;
                    label_name9.Text = localized_text;
                    label_name10.Text = localized_text;
                    label_name11.Text = localized_text;
                    label_name12.Text = localized_text;
                }

                // Only the word is translated and the key suffix is fixed in code; for example, a
                // value "Key" gives "Key: F1" through "Key: F12".
                localized_text = VarAC.get_localization_text(ini, prefix + "label_shortcut_key");
                if (localized_text != "")
                {
                    label_shortcut_key1.Text = localized_text + ": F1";
                    label_shortcut_key2.Text = localized_text + ": F2";
                    label_shortcut_key3.Text = localized_text + ": F3";
                    label_shortcut_key4.Text = localized_text + ": F4";
                    label_shortcut_key5.Text = localized_text + ": F5";
                    label_shortcut_key6.Text = localized_text + ": F6";
                    label_shortcut_key7.Text = localized_text + ": F7";
                    label_shortcut_key8.Text = localized_text + ": F8";
                    label_shortcut_key9.Text = localized_text + ": F9";
                    label_shortcut_key10.Text = localized_text + ": F10";
                    label_shortcut_key11.Text = localized_text + ": F11";
                    label_shortcut_key12.Text = localized_text + ": F12";
                }

                // Same scheme as the shortcut labels, giving for example "Message #1" through
                // "Message #12".
                localized_text = VarAC.get_localization_text(ini, prefix + "label_canned_message");
                if (localized_text != "")
                {
                    label_canned_message1.Text = localized_text + " #1";
                    label_canned_message2.Text = localized_text + " #2";
                    label_canned_message3.Text = localized_text + " #3";
                    label_canned_message4.Text = localized_text + " #4";
                    label_canned_message5.Text = localized_text + " #5";
                    label_canned_message6.Text = localized_text + " #6";
                    label_canned_message7.Text = localized_text + " #7";
                    label_canned_message8.Text = localized_text + " #8";
                    label_canned_message9.Text = localized_text + " #9";
                    label_canned_message10.Text = localized_text + " #10";
                    label_canned_message11.Text = localized_text + " #11";
                    label_canned_message12.Text = localized_text + " #12";
                }

                // Only the description beside each tag is translated; the tag labels themselves
                // (label33 and others) keep their literal text.
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_callsign");
                if (localized_text != "")
                    label_my_callsign.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_name");
                if (localized_text != "")
                    label_my_name.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_qth");
                if (localized_text != "")
                    label_my_qth.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_locator");
                if (localized_text != "")
                    label_my_locator.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_email");
                if (localized_text != "")
                    label_my_email.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_om_callsign");
                if (localized_text != "")
                    label_om_callsign.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_om_name");
                if (localized_text != "")
                    label_om_name.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_om_qth");
                if (localized_text != "")
                    label_om_qth.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_om_locator");
                if (localized_text != "")
                    label_om_locator.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_sbj");
                if (localized_text != "")
                    label_sbj.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_email_address");
                if (localized_text != "")
                    label_email_address.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_rig");
                if (localized_text != "")
                    label_my_rig.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_antenna");
                if (localized_text != "")
                    label_my_antenna.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_my_tx_power");
                if (localized_text != "")
                    label_my_tx_power.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_send_message");
                if (localized_text != "")
                    label_send_message.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_disconnect");
                if (localized_text != "")
                    label_disconnect.Text = localized_text;
                localized_text = VarAC.get_localization_text(ini, prefix + "label_ice_breaker");
                if (localized_text != "")
                    label_ice_breaker.Text = localized_text;

                // Button caption; the button still calls button_save_can_Click whatever its text.
                localized_text = VarAC.get_localization_text(ini, prefix + "button_save_and_close");
                if (localized_text != "")
                    button_save_and_close.Text = localized_text;
            }
            // localization end

            IniFile conf = new IniFile(varac_ini_file);
            // Reverses the save encoding, turning "Hi//nall" back into "Hi" and "all" on two
            // lines. Setting this text fires TextChanged, which refreshes the counter and cuts a
            // stored value longer than 50 characters.
            textbox_can_welcome.Text=conf.Read("CannedMsgWelcome", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            // Names are read raw, matching how they are written.
            textbox_can_name_1.Text=conf.Read("CannedName1", "CANNED_MESSAGES");
            textbox_can_1.Text=conf.Read("CannedMsg1", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_2.Text=conf.Read("CannedName2", "CANNED_MESSAGES");
            textbox_can_2.Text=conf.Read("CannedMsg2", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_3.Text=conf.Read("CannedName3", "CANNED_MESSAGES");
            textbox_can_3.Text=conf.Read("CannedMsg3", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_4.Text=conf.Read("CannedName4", "CANNED_MESSAGES");
            textbox_can_4.Text=conf.Read("CannedMsg4", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_5.Text=conf.Read("CannedName5", "CANNED_MESSAGES");
            textbox_can_5.Text=conf.Read("CannedMsg5", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_6.Text=conf.Read("CannedName6", "CANNED_MESSAGES");
            textbox_can_6.Text=conf.Read("CannedMsg6", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_7.Text=conf.Read("CannedName7", "CANNED_MESSAGES");
            textbox_can_7.Text=conf.Read("CannedMsg7", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_8.Text=conf.Read("CannedName8", "CANNED_MESSAGES");
            textbox_can_8.Text=conf.Read("CannedMsg8", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_9.Text = conf.Read("CannedName9", "CANNED_MESSAGES");
            textbox_can_9.Text = conf.Read("CannedMsg9", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_10.Text = conf.Read("CannedName10", "CANNED_MESSAGES");
            textbox_can_10.Text = conf.Read("CannedMsg10", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_11.Text = conf.Read("CannedName11", "CANNED_MESSAGES");
            textbox_can_11.Text = conf.Read("CannedMsg11", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
            textbox_can_name_12.Text = conf.Read("CannedName12", "CANNED_MESSAGES");
            textbox_can_12.Text = conf.Read("CannedMsg12", "CANNED_MESSAGES").Replace("//n", Environment.NewLine);
        }

        /// <summary>
        /// Blocks typing once the welcome text reaches 50 characters. Only Backspace, Delete, Left
        /// and Right still pass; at 50 characters, 'a', Enter, Up or Home are all suppressed.
        /// </summary>
        private void textbox_can_welcome_KeyDown(object sender, KeyEventArgs e)
        {
            // The test uses the length before the key acts, so typing at 49 characters is allowed
            // and brings the text to 50. Input that adds several characters at once, such as a
            // paste below the limit, is not stopped here and is left to TextChanged.
            if (textbox_can_welcome.Text.Length >= 50 && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Second guard for text that goes past 50 without passing the key filter, such as a paste
        /// or a value loaded from the config.
        /// </summary>
        private void textbox_can_welcome_TextChanged(object sender, EventArgs e)
        {
            // The count is written before truncation, so it can show a value over the limit for a
            // moment, for example "62/50".
            label_welcome_letters_count.Text = textbox_can_welcome.Text.Length.ToString() + "/50";
            // Assigning Text re-enters this handler; on that second pass the length is 50, so the
            // label becomes "50/50" and no further truncation runs.
            if (textbox_can_welcome.Text.Length > 50)
                textbox_can_welcome.Text = textbox_can_welcome.Text.Substring(0, 50);
        }

        /// <summary>
        /// Standard dispose pattern: managed parts are released only when called with disposing
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips the container when it was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base dispose runs on both paths, so the form and its child controls are released
            // even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sets positions, sizes, default texts and tab order. It wires the Load
        /// event, the Click events of the save button and help label, and the welcome box's KeyDown
        /// and TextChanged, all between SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
            this.label_welcome_message = new System.Windows.Forms.Label();
            this.label_canned_message1 = new System.Windows.Forms.Label();
            this.label_canned_message2 = new System.Windows.Forms.Label();
            this.label_canned_message3 = new System.Windows.Forms.Label();
            this.label_canned_message4 = new System.Windows.Forms.Label();
            this.label_canned_message5 = new System.Windows.Forms.Label();
            this.textbox_can_welcome = new System.Windows.Forms.TextBox();
            this.textbox_can_1 = new System.Windows.Forms.TextBox();
            this.textbox_can_2 = new System.Windows.Forms.TextBox();
            this.textbox_can_3 = new System.Windows.Forms.TextBox();
            this.textbox_can_4 = new System.Windows.Forms.TextBox();
            this.textbox_can_5 = new System.Windows.Forms.TextBox();
            this.button_save_and_close = new System.Windows.Forms.Button();
            this.label_welcome_message_info = new System.Windows.Forms.Label();
            this.label_name1 = new System.Windows.Forms.Label();
            this.textbox_can_name_1 = new System.Windows.Forms.TextBox();
            this.textbox_can_name_2 = new System.Windows.Forms.TextBox();
            this.label_name2 = new System.Windows.Forms.Label();
            this.textbox_can_name_3 = new System.Windows.Forms.TextBox();
            this.label_name3 = new System.Windows.Forms.Label();
            this.textbox_can_name_4 = new System.Windows.Forms.TextBox();
            this.label_name4 = new System.Windows.Forms.Label();
            this.textbox_can_name_5 = new System.Windows.Forms.TextBox();
            this.label_name5 = new System.Windows.Forms.Label();
            this.textbox_can_name_6 = new System.Windows.Forms.TextBox();
            this.label_name6 = new System.Windows.Forms.Label();
            this.textbox_can_6 = new System.Windows.Forms.TextBox();
            this.label_canned_message6 = new System.Windows.Forms.Label();
            this.textbox_can_name_7 = new System.Windows.Forms.TextBox();
            this.label_name7 = new System.Windows.Forms.Label();
            this.textbox_can_7 = new System.Windows.Forms.TextBox();
            this.label_canned_message7 = new System.Windows.Forms.Label();
            this.textbox_can_name_8 = new System.Windows.Forms.TextBox();
            this.label_name8 = new System.Windows.Forms.Label();
            this.textbox_can_8 = new System.Windows.Forms.TextBox();
            this.label_canned_message8 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label_send_message = new System.Windows.Forms.Label();
            this.label_disconnect = new System.Windows.Forms.Label();
            this.label_my_name = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_my_qth = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_my_locator = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_my_rig = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label_my_callsign = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label_welcome_letters_count = new System.Windows.Forms.Label();
            this.label_shortcut_key1 = new System.Windows.Forms.Label();
            this.label_shortcut_key2 = new System.Windows.Forms.Label();
            this.label_shortcut_key3 = new System.Windows.Forms.Label();
            this.label_shortcut_key4 = new System.Windows.Forms.Label();
            this.label_shortcut_key5 = new System.Windows.Forms.Label();
            this.label_shortcut_key6 = new System.Windows.Forms.Label();
            this.label_shortcut_key7 = new System.Windows.Forms.Label();
            this.label_shortcut_key8 = new System.Windows.Forms.Label();
            this.label_my_antenna = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label_om_name = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label_om_qth = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label_om_locator = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label_om_callsign = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.groupbox_tags = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_my_email = new System.Windows.Forms.Label();
            this.label_ice_breaker = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label_my_tx_power = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label_shortcut_key12 = new System.Windows.Forms.Label();
            this.label_shortcut_key11 = new System.Windows.Forms.Label();
            this.label_shortcut_key10 = new System.Windows.Forms.Label();
            this.label_shortcut_key9 = new System.Windows.Forms.Label();
            this.textbox_can_name_12 = new System.Windows.Forms.TextBox();
            this.label_name12 = new System.Windows.Forms.Label();
            this.textbox_can_12 = new System.Windows.Forms.TextBox();
            this.label_canned_message12 = new System.Windows.Forms.Label();
            this.textbox_can_name_11 = new System.Windows.Forms.TextBox();
            this.label_name11 = new System.Windows.Forms.Label();
            this.textbox_can_11 = new System.Windows.Forms.TextBox();
            this.label_canned_message11 = new System.Windows.Forms.Label();
            this.textbox_can_name_10 = new System.Windows.Forms.TextBox();
            this.label_name10 = new System.Windows.Forms.Label();
            this.textbox_can_10 = new System.Windows.Forms.TextBox();
            this.label_canned_message10 = new System.Windows.Forms.Label();
            this.textbox_can_name_9 = new System.Windows.Forms.TextBox();
            this.label_name9 = new System.Windows.Forms.Label();
            this.textbox_can_9 = new System.Windows.Forms.TextBox();
            this.label_canned_message9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_sbj = new System.Windows.Forms.Label();
            this.label_email_address = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupbox_tags.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_welcome_message
            // 
            this.label_welcome_message.Location = new System.Drawing.Point(7, 20);
            this.label_welcome_message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_welcome_message.Name = "label_welcome_message";
            this.label_welcome_message.Size = new System.Drawing.Size(118, 13);
            this.label_welcome_message.TabIndex = 0;
            this.label_welcome_message.Text = "Welcome message";
            this.label_welcome_message.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message1
            // 
            this.label_canned_message1.Location = new System.Drawing.Point(4, 114);
            this.label_canned_message1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message1.Name = "label_canned_message1";
            this.label_canned_message1.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message1.TabIndex = 2;
            this.label_canned_message1.Text = "Canned message #1";
            this.label_canned_message1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message2
            // 
            this.label_canned_message2.Location = new System.Drawing.Point(4, 151);
            this.label_canned_message2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message2.Name = "label_canned_message2";
            this.label_canned_message2.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message2.TabIndex = 3;
            this.label_canned_message2.Text = "Canned message #2";
            this.label_canned_message2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message3
            // 
            this.label_canned_message3.Location = new System.Drawing.Point(4, 188);
            this.label_canned_message3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message3.Name = "label_canned_message3";
            this.label_canned_message3.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message3.TabIndex = 4;
            this.label_canned_message3.Text = "Canned message #3";
            this.label_canned_message3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message4
            // 
            this.label_canned_message4.Location = new System.Drawing.Point(4, 225);
            this.label_canned_message4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message4.Name = "label_canned_message4";
            this.label_canned_message4.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message4.TabIndex = 5;
            this.label_canned_message4.Text = "Canned message #4";
            this.label_canned_message4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message5
            // 
            this.label_canned_message5.Location = new System.Drawing.Point(4, 261);
            this.label_canned_message5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message5.Name = "label_canned_message5";
            this.label_canned_message5.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message5.TabIndex = 6;
            this.label_canned_message5.Text = "Canned message #5";
            this.label_canned_message5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_welcome
            // 
            this.textbox_can_welcome.Location = new System.Drawing.Point(132, 18);
            this.textbox_can_welcome.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_welcome.Multiline = true;
            this.textbox_can_welcome.Name = "textbox_can_welcome";
            this.textbox_can_welcome.Size = new System.Drawing.Size(171, 66);
            this.textbox_can_welcome.TabIndex = 7;
            this.textbox_can_welcome.TextChanged += new System.EventHandler(this.textbox_can_welcome_TextChanged);
            this.textbox_can_welcome.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_can_welcome_KeyDown);
            // 
            // textbox_can_1
            // 
            this.textbox_can_1.Location = new System.Drawing.Point(132, 112);
            this.textbox_can_1.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_1.Multiline = true;
            this.textbox_can_1.Name = "textbox_can_1";
            this.textbox_can_1.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_1.TabIndex = 9;
            this.textbox_can_1.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_2
            // 
            this.textbox_can_2.Location = new System.Drawing.Point(132, 149);
            this.textbox_can_2.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_2.Multiline = true;
            this.textbox_can_2.Name = "textbox_can_2";
            this.textbox_can_2.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_2.TabIndex = 10;
            this.textbox_can_2.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_3
            // 
            this.textbox_can_3.Location = new System.Drawing.Point(132, 186);
            this.textbox_can_3.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_3.Multiline = true;
            this.textbox_can_3.Name = "textbox_can_3";
            this.textbox_can_3.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_3.TabIndex = 11;
            this.textbox_can_3.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_4
            // 
            this.textbox_can_4.Location = new System.Drawing.Point(132, 223);
            this.textbox_can_4.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_4.Multiline = true;
            this.textbox_can_4.Name = "textbox_can_4";
            this.textbox_can_4.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_4.TabIndex = 12;
            this.textbox_can_4.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_5
            // 
            this.textbox_can_5.Location = new System.Drawing.Point(132, 259);
            this.textbox_can_5.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_5.Multiline = true;
            this.textbox_can_5.Name = "textbox_can_5";
            this.textbox_can_5.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_5.TabIndex = 13;
            this.textbox_can_5.Text = "1\r\n2\r\n3";
            // 
            // button_save_and_close
            // 
            this.button_save_and_close.Location = new System.Drawing.Point(314, 558);
            this.button_save_and_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_save_and_close.Name = "button_save_and_close";
            this.button_save_and_close.Size = new System.Drawing.Size(113, 29);
            this.button_save_and_close.TabIndex = 14;
            this.button_save_and_close.Text = "SAVE AND CLOSE";
            this.button_save_and_close.UseVisualStyleBackColor = true;
            this.button_save_and_close.Click += new System.EventHandler(this.button_save_can_Click);
            // 
            // label_welcome_message_info
            // 
            this.label_welcome_message_info.AutoSize = true;
            this.label_welcome_message_info.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_welcome_message_info.Location = new System.Drawing.Point(106, 38);
            this.label_welcome_message_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_welcome_message_info.Name = "label_welcome_message_info";
            this.label_welcome_message_info.Size = new System.Drawing.Size(19, 13);
            this.label_welcome_message_info.TabIndex = 39;
            this.label_welcome_message_info.Text = "(?)";
            this.label_welcome_message_info.Click += new System.EventHandler(this.label_welcome_message_info_Click);
            // 
            // label_name1
            // 
            this.label_name1.Location = new System.Drawing.Point(680, 114);
            this.label_name1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name1.Name = "label_name1";
            this.label_name1.Size = new System.Drawing.Size(35, 13);
            this.label_name1.TabIndex = 40;
            this.label_name1.Text = "Name";
            this.label_name1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_1
            // 
            this.textbox_can_name_1.Location = new System.Drawing.Point(729, 112);
            this.textbox_can_name_1.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_1.Name = "textbox_can_name_1";
            this.textbox_can_name_1.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_1.TabIndex = 41;
            // 
            // textbox_can_name_2
            // 
            this.textbox_can_name_2.Location = new System.Drawing.Point(729, 149);
            this.textbox_can_name_2.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_2.Name = "textbox_can_name_2";
            this.textbox_can_name_2.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_2.TabIndex = 43;
            // 
            // label_name2
            // 
            this.label_name2.Location = new System.Drawing.Point(680, 151);
            this.label_name2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name2.Name = "label_name2";
            this.label_name2.Size = new System.Drawing.Size(35, 13);
            this.label_name2.TabIndex = 42;
            this.label_name2.Text = "Name";
            this.label_name2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_3
            // 
            this.textbox_can_name_3.Location = new System.Drawing.Point(729, 186);
            this.textbox_can_name_3.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_3.Name = "textbox_can_name_3";
            this.textbox_can_name_3.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_3.TabIndex = 45;
            // 
            // label_name3
            // 
            this.label_name3.Location = new System.Drawing.Point(680, 188);
            this.label_name3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name3.Name = "label_name3";
            this.label_name3.Size = new System.Drawing.Size(35, 13);
            this.label_name3.TabIndex = 44;
            this.label_name3.Text = "Name";
            this.label_name3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_4
            // 
            this.textbox_can_name_4.Location = new System.Drawing.Point(729, 223);
            this.textbox_can_name_4.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_4.Name = "textbox_can_name_4";
            this.textbox_can_name_4.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_4.TabIndex = 47;
            // 
            // label_name4
            // 
            this.label_name4.Location = new System.Drawing.Point(680, 225);
            this.label_name4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name4.Name = "label_name4";
            this.label_name4.Size = new System.Drawing.Size(35, 13);
            this.label_name4.TabIndex = 46;
            this.label_name4.Text = "Name";
            this.label_name4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_5
            // 
            this.textbox_can_name_5.Location = new System.Drawing.Point(729, 259);
            this.textbox_can_name_5.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_5.Name = "textbox_can_name_5";
            this.textbox_can_name_5.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_5.TabIndex = 49;
            // 
            // label_name5
            // 
            this.label_name5.Location = new System.Drawing.Point(680, 261);
            this.label_name5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name5.Name = "label_name5";
            this.label_name5.Size = new System.Drawing.Size(35, 13);
            this.label_name5.TabIndex = 48;
            this.label_name5.Text = "Name";
            this.label_name5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_6
            // 
            this.textbox_can_name_6.Location = new System.Drawing.Point(729, 296);
            this.textbox_can_name_6.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_6.Name = "textbox_can_name_6";
            this.textbox_can_name_6.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_6.TabIndex = 54;
            // 
            // label_name6
            // 
            this.label_name6.Location = new System.Drawing.Point(680, 298);
            this.label_name6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name6.Name = "label_name6";
            this.label_name6.Size = new System.Drawing.Size(35, 13);
            this.label_name6.TabIndex = 53;
            this.label_name6.Text = "Name";
            this.label_name6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_6
            // 
            this.textbox_can_6.Location = new System.Drawing.Point(132, 296);
            this.textbox_can_6.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_6.Multiline = true;
            this.textbox_can_6.Name = "textbox_can_6";
            this.textbox_can_6.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_6.TabIndex = 52;
            this.textbox_can_6.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message6
            // 
            this.label_canned_message6.Location = new System.Drawing.Point(4, 298);
            this.label_canned_message6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message6.Name = "label_canned_message6";
            this.label_canned_message6.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message6.TabIndex = 51;
            this.label_canned_message6.Text = "Canned message #6";
            this.label_canned_message6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_7
            // 
            this.textbox_can_name_7.Location = new System.Drawing.Point(729, 333);
            this.textbox_can_name_7.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_7.Name = "textbox_can_name_7";
            this.textbox_can_name_7.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_7.TabIndex = 58;
            // 
            // label_name7
            // 
            this.label_name7.Location = new System.Drawing.Point(680, 335);
            this.label_name7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name7.Name = "label_name7";
            this.label_name7.Size = new System.Drawing.Size(35, 13);
            this.label_name7.TabIndex = 57;
            this.label_name7.Text = "Name";
            this.label_name7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_7
            // 
            this.textbox_can_7.Location = new System.Drawing.Point(132, 333);
            this.textbox_can_7.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_7.Multiline = true;
            this.textbox_can_7.Name = "textbox_can_7";
            this.textbox_can_7.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_7.TabIndex = 56;
            this.textbox_can_7.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message7
            // 
            this.label_canned_message7.Location = new System.Drawing.Point(4, 335);
            this.label_canned_message7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message7.Name = "label_canned_message7";
            this.label_canned_message7.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message7.TabIndex = 55;
            this.label_canned_message7.Text = "Canned message #7";
            this.label_canned_message7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_8
            // 
            this.textbox_can_name_8.Location = new System.Drawing.Point(729, 370);
            this.textbox_can_name_8.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_8.Name = "textbox_can_name_8";
            this.textbox_can_name_8.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_8.TabIndex = 62;
            // 
            // label_name8
            // 
            this.label_name8.Location = new System.Drawing.Point(680, 372);
            this.label_name8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name8.Name = "label_name8";
            this.label_name8.Size = new System.Drawing.Size(35, 13);
            this.label_name8.TabIndex = 61;
            this.label_name8.Text = "Name";
            this.label_name8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_8
            // 
            this.textbox_can_8.Location = new System.Drawing.Point(132, 370);
            this.textbox_can_8.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_8.Multiline = true;
            this.textbox_can_8.Name = "textbox_can_8";
            this.textbox_can_8.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_8.TabIndex = 60;
            this.textbox_can_8.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message8
            // 
            this.label_canned_message8.Location = new System.Drawing.Point(4, 372);
            this.label_canned_message8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message8.Name = "label_canned_message8";
            this.label_canned_message8.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message8.TabIndex = 59;
            this.label_canned_message8.Text = "Canned message #8";
            this.label_canned_message8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(281, 61);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 64;
            this.label20.Text = "<SND>";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(281, 74);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 13);
            this.label21.TabIndex = 65;
            this.label21.Text = "<DISC>";
            // 
            // label_send_message
            // 
            this.label_send_message.AutoSize = true;
            this.label_send_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_send_message.Location = new System.Drawing.Point(325, 61);
            this.label_send_message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_send_message.Name = "label_send_message";
            this.label_send_message.Size = new System.Drawing.Size(77, 13);
            this.label_send_message.TabIndex = 66;
            this.label_send_message.Text = "Send message";
            // 
            // label_disconnect
            // 
            this.label_disconnect.AutoSize = true;
            this.label_disconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_disconnect.Location = new System.Drawing.Point(325, 74);
            this.label_disconnect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_disconnect.Name = "label_disconnect";
            this.label_disconnect.Size = new System.Drawing.Size(61, 13);
            this.label_disconnect.TabIndex = 67;
            this.label_disconnect.Text = "Disconnect";
            // 
            // label_my_name
            // 
            this.label_my_name.AutoSize = true;
            this.label_my_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_name.Location = new System.Drawing.Point(55, 28);
            this.label_my_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_name.Name = "label_my_name";
            this.label_my_name.Size = new System.Drawing.Size(52, 13);
            this.label_my_name.TabIndex = 69;
            this.label_my_name.Text = "My Name";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(5, 28);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(50, 13);
            this.label25.TabIndex = 68;
            this.label25.Text = "<NAME>";
            // 
            // label_my_qth
            // 
            this.label_my_qth.AutoSize = true;
            this.label_my_qth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_qth.Location = new System.Drawing.Point(55, 41);
            this.label_my_qth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_qth.Name = "label_my_qth";
            this.label_my_qth.Size = new System.Drawing.Size(47, 13);
            this.label_my_qth.TabIndex = 71;
            this.label_my_qth.Text = "My QTH";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(5, 41);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 13);
            this.label27.TabIndex = 70;
            this.label27.Text = "<QTH>";
            // 
            // label_my_locator
            // 
            this.label_my_locator.AutoSize = true;
            this.label_my_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_locator.Location = new System.Drawing.Point(55, 54);
            this.label_my_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_locator.Name = "label_my_locator";
            this.label_my_locator.Size = new System.Drawing.Size(60, 13);
            this.label_my_locator.TabIndex = 73;
            this.label_my_locator.Text = "My Locator";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(5, 54);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 13);
            this.label29.TabIndex = 72;
            this.label29.Text = "<LOC>";
            // 
            // label_my_rig
            // 
            this.label_my_rig.AutoSize = true;
            this.label_my_rig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_rig.Location = new System.Drawing.Point(325, 15);
            this.label_my_rig.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_rig.Name = "label_my_rig";
            this.label_my_rig.Size = new System.Drawing.Size(43, 13);
            this.label_my_rig.TabIndex = 75;
            this.label_my_rig.Text = "My RIG";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(281, 15);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(38, 13);
            this.label31.TabIndex = 74;
            this.label31.Text = "<RIG>";
            // 
            // label_my_callsign
            // 
            this.label_my_callsign.AutoSize = true;
            this.label_my_callsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_callsign.Location = new System.Drawing.Point(55, 15);
            this.label_my_callsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_callsign.Name = "label_my_callsign";
            this.label_my_callsign.Size = new System.Drawing.Size(60, 13);
            this.label_my_callsign.TabIndex = 77;
            this.label_my_callsign.Text = "My Callsign";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(5, 15);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 13);
            this.label33.TabIndex = 76;
            this.label33.Text = "<CALL>";
            // 
            // label_welcome_letters_count
            // 
            this.label_welcome_letters_count.AutoSize = true;
            this.label_welcome_letters_count.Location = new System.Drawing.Point(129, 89);
            this.label_welcome_letters_count.Name = "label_welcome_letters_count";
            this.label_welcome_letters_count.Size = new System.Drawing.Size(30, 13);
            this.label_welcome_letters_count.TabIndex = 78;
            this.label_welcome_letters_count.Text = "0/50";
            this.label_welcome_letters_count.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_shortcut_key1
            // 
            this.label_shortcut_key1.AutoSize = true;
            this.label_shortcut_key1.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key1.Location = new System.Drawing.Point(727, 134);
            this.label_shortcut_key1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key1.Name = "label_shortcut_key1";
            this.label_shortcut_key1.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key1.TabIndex = 81;
            this.label_shortcut_key1.Text = "Shortcut key: F1";
            // 
            // label_shortcut_key2
            // 
            this.label_shortcut_key2.AutoSize = true;
            this.label_shortcut_key2.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key2.Location = new System.Drawing.Point(727, 171);
            this.label_shortcut_key2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key2.Name = "label_shortcut_key2";
            this.label_shortcut_key2.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key2.TabIndex = 82;
            this.label_shortcut_key2.Text = "Shortcut key: F2";
            // 
            // label_shortcut_key3
            // 
            this.label_shortcut_key3.AutoSize = true;
            this.label_shortcut_key3.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key3.Location = new System.Drawing.Point(727, 208);
            this.label_shortcut_key3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key3.Name = "label_shortcut_key3";
            this.label_shortcut_key3.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key3.TabIndex = 83;
            this.label_shortcut_key3.Text = "Shortcut key: F3";
            // 
            // label_shortcut_key4
            // 
            this.label_shortcut_key4.AutoSize = true;
            this.label_shortcut_key4.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key4.Location = new System.Drawing.Point(727, 245);
            this.label_shortcut_key4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key4.Name = "label_shortcut_key4";
            this.label_shortcut_key4.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key4.TabIndex = 84;
            this.label_shortcut_key4.Text = "Shortcut key: F4";
            // 
            // label_shortcut_key5
            // 
            this.label_shortcut_key5.AutoSize = true;
            this.label_shortcut_key5.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key5.Location = new System.Drawing.Point(727, 281);
            this.label_shortcut_key5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key5.Name = "label_shortcut_key5";
            this.label_shortcut_key5.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key5.TabIndex = 85;
            this.label_shortcut_key5.Text = "Shortcut key: F5";
            // 
            // label_shortcut_key6
            // 
            this.label_shortcut_key6.AutoSize = true;
            this.label_shortcut_key6.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key6.Location = new System.Drawing.Point(727, 318);
            this.label_shortcut_key6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key6.Name = "label_shortcut_key6";
            this.label_shortcut_key6.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key6.TabIndex = 86;
            this.label_shortcut_key6.Text = "Shortcut key: F6";
            // 
            // label_shortcut_key7
            // 
            this.label_shortcut_key7.AutoSize = true;
            this.label_shortcut_key7.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key7.Location = new System.Drawing.Point(727, 355);
            this.label_shortcut_key7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key7.Name = "label_shortcut_key7";
            this.label_shortcut_key7.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key7.TabIndex = 87;
            this.label_shortcut_key7.Text = "Shortcut key: F7";
            // 
            // label_shortcut_key8
            // 
            this.label_shortcut_key8.AutoSize = true;
            this.label_shortcut_key8.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key8.Location = new System.Drawing.Point(727, 392);
            this.label_shortcut_key8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key8.Name = "label_shortcut_key8";
            this.label_shortcut_key8.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key8.TabIndex = 88;
            this.label_shortcut_key8.Text = "Shortcut key: F8";
            // 
            // label_my_antenna
            // 
            this.label_my_antenna.AutoSize = true;
            this.label_my_antenna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_antenna.Location = new System.Drawing.Point(325, 28);
            this.label_my_antenna.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_antenna.Name = "label_my_antenna";
            this.label_my_antenna.Size = new System.Drawing.Size(64, 13);
            this.label_my_antenna.TabIndex = 90;
            this.label_my_antenna.Text = "My Antenna";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(281, 28);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 13);
            this.label43.TabIndex = 89;
            this.label43.Text = "<ANT>";
            // 
            // label_om_name
            // 
            this.label_om_name.AutoSize = true;
            this.label_om_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_name.Location = new System.Drawing.Point(197, 28);
            this.label_om_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_name.Name = "label_om_name";
            this.label_om_name.Size = new System.Drawing.Size(55, 13);
            this.label_om_name.TabIndex = 92;
            this.label_om_name.Text = "OM Name";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(138, 28);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(58, 13);
            this.label45.TabIndex = 91;
            this.label45.Text = "<HNAME>";
            // 
            // label_om_qth
            // 
            this.label_om_qth.AutoSize = true;
            this.label_om_qth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_qth.Location = new System.Drawing.Point(197, 41);
            this.label_om_qth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_qth.Name = "label_om_qth";
            this.label_om_qth.Size = new System.Drawing.Size(50, 13);
            this.label_om_qth.TabIndex = 94;
            this.label_om_qth.Text = "OM QTH";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(138, 41);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(50, 13);
            this.label47.TabIndex = 93;
            this.label47.Text = "<HQTH>";
            // 
            // label_om_locator
            // 
            this.label_om_locator.AutoSize = true;
            this.label_om_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_locator.Location = new System.Drawing.Point(197, 54);
            this.label_om_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_locator.Name = "label_om_locator";
            this.label_om_locator.Size = new System.Drawing.Size(63, 13);
            this.label_om_locator.TabIndex = 96;
            this.label_om_locator.Text = "OM Locator";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(138, 54);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(48, 13);
            this.label49.TabIndex = 95;
            this.label49.Text = "<HLOC>";
            // 
            // label_om_callsign
            // 
            this.label_om_callsign.AutoSize = true;
            this.label_om_callsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_callsign.Location = new System.Drawing.Point(197, 15);
            this.label_om_callsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_callsign.Name = "label_om_callsign";
            this.label_om_callsign.Size = new System.Drawing.Size(63, 13);
            this.label_om_callsign.TabIndex = 98;
            this.label_om_callsign.Text = "OM Callsign";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(138, 15);
            this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(53, 13);
            this.label51.TabIndex = 97;
            this.label51.Text = "<HCALL>";
            // 
            // groupbox_tags
            // 
            this.groupbox_tags.Controls.Add(this.label_email_address);
            this.groupbox_tags.Controls.Add(this.label4);
            this.groupbox_tags.Controls.Add(this.label_sbj);
            this.groupbox_tags.Controls.Add(this.label2);
            this.groupbox_tags.Controls.Add(this.label1);
            this.groupbox_tags.Controls.Add(this.label_my_email);
            this.groupbox_tags.Controls.Add(this.label_ice_breaker);
            this.groupbox_tags.Controls.Add(this.label64);
            this.groupbox_tags.Controls.Add(this.label_my_tx_power);
            this.groupbox_tags.Controls.Add(this.label52);
            this.groupbox_tags.Controls.Add(this.label49);
            this.groupbox_tags.Controls.Add(this.label_om_callsign);
            this.groupbox_tags.Controls.Add(this.label51);
            this.groupbox_tags.Controls.Add(this.label20);
            this.groupbox_tags.Controls.Add(this.label_om_locator);
            this.groupbox_tags.Controls.Add(this.label21);
            this.groupbox_tags.Controls.Add(this.label_send_message);
            this.groupbox_tags.Controls.Add(this.label_om_qth);
            this.groupbox_tags.Controls.Add(this.label_disconnect);
            this.groupbox_tags.Controls.Add(this.label47);
            this.groupbox_tags.Controls.Add(this.label25);
            this.groupbox_tags.Controls.Add(this.label_om_name);
            this.groupbox_tags.Controls.Add(this.label_my_name);
            this.groupbox_tags.Controls.Add(this.label45);
            this.groupbox_tags.Controls.Add(this.label27);
            this.groupbox_tags.Controls.Add(this.label_my_antenna);
            this.groupbox_tags.Controls.Add(this.label_my_qth);
            this.groupbox_tags.Controls.Add(this.label43);
            this.groupbox_tags.Controls.Add(this.label29);
            this.groupbox_tags.Controls.Add(this.label_my_locator);
            this.groupbox_tags.Controls.Add(this.label31);
            this.groupbox_tags.Controls.Add(this.label_my_rig);
            this.groupbox_tags.Controls.Add(this.label33);
            this.groupbox_tags.Controls.Add(this.label_my_callsign);
            this.groupbox_tags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupbox_tags.Location = new System.Drawing.Point(308, 11);
            this.groupbox_tags.Name = "groupbox_tags";
            this.groupbox_tags.Size = new System.Drawing.Size(555, 96);
            this.groupbox_tags.TabIndex = 99;
            this.groupbox_tags.TabStop = false;
            this.groupbox_tags.Text = "Tags";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 67);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "<EMAIL>";
            // 
            // label_my_email
            // 
            this.label_my_email.AutoSize = true;
            this.label_my_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_email.Location = new System.Drawing.Point(55, 67);
            this.label_my_email.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_email.Name = "label_my_email";
            this.label_my_email.Size = new System.Drawing.Size(49, 13);
            this.label_my_email.TabIndex = 104;
            this.label_my_email.Text = "My Email";
            // 
            // label_ice_breaker
            // 
            this.label_ice_breaker.AutoSize = true;
            this.label_ice_breaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ice_breaker.Location = new System.Drawing.Point(55, 79);
            this.label_ice_breaker.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ice_breaker.Name = "label_ice_breaker";
            this.label_ice_breaker.Size = new System.Drawing.Size(202, 13);
            this.label_ice_breaker.TabIndex = 102;
            this.label_ice_breaker.Text = "Ice breaker info: age, profession, hobbies";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(5, 80);
            this.label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(36, 13);
            this.label64.TabIndex = 101;
            this.label64.Text = "<ICE>";
            // 
            // label_my_tx_power
            // 
            this.label_my_tx_power.AutoSize = true;
            this.label_my_tx_power.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_tx_power.Location = new System.Drawing.Point(325, 41);
            this.label_my_tx_power.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_tx_power.Name = "label_my_tx_power";
            this.label_my_tx_power.Size = new System.Drawing.Size(70, 13);
            this.label_my_tx_power.TabIndex = 100;
            this.label_my_tx_power.Text = "My TX power";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(281, 41);
            this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(45, 13);
            this.label52.TabIndex = 99;
            this.label52.Text = "<PWR>";
            // 
            // label_shortcut_key12
            // 
            this.label_shortcut_key12.AutoSize = true;
            this.label_shortcut_key12.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key12.Location = new System.Drawing.Point(727, 540);
            this.label_shortcut_key12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key12.Name = "label_shortcut_key12";
            this.label_shortcut_key12.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key12.TabIndex = 119;
            this.label_shortcut_key12.Text = "Shortcut key: F12";
            // 
            // label_shortcut_key11
            // 
            this.label_shortcut_key11.AutoSize = true;
            this.label_shortcut_key11.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key11.Location = new System.Drawing.Point(727, 503);
            this.label_shortcut_key11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key11.Name = "label_shortcut_key11";
            this.label_shortcut_key11.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key11.TabIndex = 118;
            this.label_shortcut_key11.Text = "Shortcut key: F11";
            // 
            // label_shortcut_key10
            // 
            this.label_shortcut_key10.AutoSize = true;
            this.label_shortcut_key10.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key10.Location = new System.Drawing.Point(727, 466);
            this.label_shortcut_key10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key10.Name = "label_shortcut_key10";
            this.label_shortcut_key10.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key10.TabIndex = 117;
            this.label_shortcut_key10.Text = "Shortcut key: F10";
            // 
            // label_shortcut_key9
            // 
            this.label_shortcut_key9.AutoSize = true;
            this.label_shortcut_key9.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key9.Location = new System.Drawing.Point(727, 429);
            this.label_shortcut_key9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key9.Name = "label_shortcut_key9";
            this.label_shortcut_key9.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key9.TabIndex = 116;
            this.label_shortcut_key9.Text = "Shortcut key: F9";
            // 
            // textbox_can_name_12
            // 
            this.textbox_can_name_12.Location = new System.Drawing.Point(729, 518);
            this.textbox_can_name_12.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_12.Name = "textbox_can_name_12";
            this.textbox_can_name_12.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_12.TabIndex = 115;
            // 
            // label_name12
            // 
            this.label_name12.Location = new System.Drawing.Point(680, 520);
            this.label_name12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name12.Name = "label_name12";
            this.label_name12.Size = new System.Drawing.Size(35, 13);
            this.label_name12.TabIndex = 114;
            this.label_name12.Text = "Name";
            this.label_name12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_12
            // 
            this.textbox_can_12.Location = new System.Drawing.Point(132, 518);
            this.textbox_can_12.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_12.Multiline = true;
            this.textbox_can_12.Name = "textbox_can_12";
            this.textbox_can_12.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_12.TabIndex = 113;
            this.textbox_can_12.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message12
            // 
            this.label_canned_message12.Location = new System.Drawing.Point(4, 520);
            this.label_canned_message12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message12.Name = "label_canned_message12";
            this.label_canned_message12.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message12.TabIndex = 112;
            this.label_canned_message12.Text = "Canned message #12";
            this.label_canned_message12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_11
            // 
            this.textbox_can_name_11.Location = new System.Drawing.Point(729, 481);
            this.textbox_can_name_11.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_11.Name = "textbox_can_name_11";
            this.textbox_can_name_11.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_11.TabIndex = 111;
            // 
            // label_name11
            // 
            this.label_name11.Location = new System.Drawing.Point(680, 483);
            this.label_name11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name11.Name = "label_name11";
            this.label_name11.Size = new System.Drawing.Size(35, 13);
            this.label_name11.TabIndex = 110;
            this.label_name11.Text = "Name";
            this.label_name11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_11
            // 
            this.textbox_can_11.Location = new System.Drawing.Point(132, 481);
            this.textbox_can_11.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_11.Multiline = true;
            this.textbox_can_11.Name = "textbox_can_11";
            this.textbox_can_11.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_11.TabIndex = 109;
            this.textbox_can_11.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message11
            // 
            this.label_canned_message11.Location = new System.Drawing.Point(4, 483);
            this.label_canned_message11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message11.Name = "label_canned_message11";
            this.label_canned_message11.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message11.TabIndex = 108;
            this.label_canned_message11.Text = "Canned message #11";
            this.label_canned_message11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_10
            // 
            this.textbox_can_name_10.Location = new System.Drawing.Point(729, 444);
            this.textbox_can_name_10.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_10.Name = "textbox_can_name_10";
            this.textbox_can_name_10.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_10.TabIndex = 107;
            // 
            // label_name10
            // 
            this.label_name10.Location = new System.Drawing.Point(680, 446);
            this.label_name10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name10.Name = "label_name10";
            this.label_name10.Size = new System.Drawing.Size(35, 13);
            this.label_name10.TabIndex = 106;
            this.label_name10.Text = "Name";
            this.label_name10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_10
            // 
            this.textbox_can_10.Location = new System.Drawing.Point(132, 444);
            this.textbox_can_10.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_10.Multiline = true;
            this.textbox_can_10.Name = "textbox_can_10";
            this.textbox_can_10.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_10.TabIndex = 105;
            this.textbox_can_10.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message10
            // 
            this.label_canned_message10.Location = new System.Drawing.Point(4, 446);
            this.label_canned_message10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message10.Name = "label_canned_message10";
            this.label_canned_message10.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message10.TabIndex = 104;
            this.label_canned_message10.Text = "Canned message #10";
            this.label_canned_message10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_9
            // 
            this.textbox_can_name_9.Location = new System.Drawing.Point(729, 407);
            this.textbox_can_name_9.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_9.Name = "textbox_can_name_9";
            this.textbox_can_name_9.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_9.TabIndex = 103;
            // 
            // label_name9
            // 
            this.label_name9.Location = new System.Drawing.Point(680, 409);
            this.label_name9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name9.Name = "label_name9";
            this.label_name9.Size = new System.Drawing.Size(35, 13);
            this.label_name9.TabIndex = 102;
            this.label_name9.Text = "Name";
            this.label_name9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_9
            // 
            this.textbox_can_9.Location = new System.Drawing.Point(132, 407);
            this.textbox_can_9.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_9.Multiline = true;
            this.textbox_can_9.Name = "textbox_can_9";
            this.textbox_can_9.Size = new System.Drawing.Size(532, 35);
            this.textbox_can_9.TabIndex = 101;
            this.textbox_can_9.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message9
            // 
            this.label_canned_message9.Location = new System.Drawing.Point(4, 409);
            this.label_canned_message9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message9.Name = "label_canned_message9";
            this.label_canned_message9.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message9.TabIndex = 100;
            this.label_canned_message9.Text = "Canned message #9";
            this.label_canned_message9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(415, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "<SBJ:X>";
            // 
            // label_sbj
            // 
            this.label_sbj.AutoSize = true;
            this.label_sbj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sbj.Location = new System.Drawing.Point(466, 15);
            this.label_sbj.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sbj.Name = "label_sbj";
            this.label_sbj.Size = new System.Drawing.Size(72, 13);
            this.label_sbj.TabIndex = 106;
            this.label_sbj.Text = "VMail Subject";
            // 
            // label_email_address
            // 
            this.label_email_address.AutoSize = true;
            this.label_email_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_email_address.Location = new System.Drawing.Point(466, 29);
            this.label_email_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_address.Name = "label_email_address";
            this.label_email_address.Size = new System.Drawing.Size(73, 13);
            this.label_email_address.TabIndex = 108;
            this.label_email_address.Text = "EMail address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(415, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 107;
            this.label4.Text = "<EM:X>";
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(875, 592);
            this.Controls.Add(this.label_shortcut_key12);
            this.Controls.Add(this.label_shortcut_key11);
            this.Controls.Add(this.label_shortcut_key10);
            this.Controls.Add(this.label_shortcut_key9);
            this.Controls.Add(this.textbox_can_name_12);
            this.Controls.Add(this.label_name12);
            this.Controls.Add(this.textbox_can_12);
            this.Controls.Add(this.label_canned_message12);
            this.Controls.Add(this.textbox_can_name_11);
            this.Controls.Add(this.label_name11);
            this.Controls.Add(this.textbox_can_11);
            this.Controls.Add(this.label_canned_message11);
            this.Controls.Add(this.textbox_can_name_10);
            this.Controls.Add(this.label_name10);
            this.Controls.Add(this.textbox_can_10);
            this.Controls.Add(this.label_canned_message10);
            this.Controls.Add(this.textbox_can_name_9);
            this.Controls.Add(this.label_name9);
            this.Controls.Add(this.textbox_can_9);
            this.Controls.Add(this.label_canned_message9);
            this.Controls.Add(this.groupbox_tags);
            this.Controls.Add(this.label_shortcut_key8);
            this.Controls.Add(this.label_shortcut_key7);
            this.Controls.Add(this.label_shortcut_key6);
            this.Controls.Add(this.label_shortcut_key5);
            this.Controls.Add(this.label_shortcut_key4);
            this.Controls.Add(this.label_shortcut_key3);
            this.Controls.Add(this.label_shortcut_key2);
            this.Controls.Add(this.label_shortcut_key1);
            this.Controls.Add(this.label_welcome_letters_count);
            this.Controls.Add(this.textbox_can_name_8);
            this.Controls.Add(this.label_name8);
            this.Controls.Add(this.textbox_can_8);
            this.Controls.Add(this.label_canned_message8);
            this.Controls.Add(this.textbox_can_name_7);
            this.Controls.Add(this.label_name7);
            this.Controls.Add(this.textbox_can_7);
            this.Controls.Add(this.label_canned_message7);
            this.Controls.Add(this.textbox_can_name_6);
            this.Controls.Add(this.label_name6);
            this.Controls.Add(this.textbox_can_6);
            this.Controls.Add(this.label_canned_message6);
            this.Controls.Add(this.textbox_can_name_5);
            this.Controls.Add(this.label_name5);
            this.Controls.Add(this.textbox_can_name_4);
            this.Controls.Add(this.label_name4);
            this.Controls.Add(this.textbox_can_name_3);
            this.Controls.Add(this.label_name3);
            this.Controls.Add(this.textbox_can_name_2);
            this.Controls.Add(this.label_name2);
            this.Controls.Add(this.textbox_can_name_1);
            this.Controls.Add(this.label_name1);
            this.Controls.Add(this.label_welcome_message_info);
            this.Controls.Add(this.button_save_and_close);
            this.Controls.Add(this.textbox_can_5);
            this.Controls.Add(this.textbox_can_4);
            this.Controls.Add(this.textbox_can_3);
            this.Controls.Add(this.textbox_can_2);
            this.Controls.Add(this.textbox_can_1);
            this.Controls.Add(this.textbox_can_welcome);
            this.Controls.Add(this.label_canned_message5);
            this.Controls.Add(this.label_canned_message4);
            this.Controls.Add(this.label_canned_message3);
            this.Controls.Add(this.label_canned_message2);
            this.Controls.Add(this.label_canned_message1);
            this.Controls.Add(this.label_welcome_message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Canned messages";
            this.Load += new System.EventHandler(this.Form7_Load);
            this.groupbox_tags.ResumeLayout(false);
            this.groupbox_tags.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
