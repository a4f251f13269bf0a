/*
 * Shows one stored VMail, looked up by its guid, in a read-only window, and offers reply, edit,
 * print, attachment, translation, lookup and callsign-history actions on it. The constructor loads
 * localized texts, reads the record through VarAC.get_vmail_by_guid, swaps empty values for
 * VarAC.mailbox_field_null and hands everything to load_data_to_form, which fills the controls and
 * hides the rows that hold that placeholder. Form14_Load then applies the shared colour theme.
 * Reply, edit and callsign history each open another form on a new STA thread; reply and edit then
 * close this one. AI translation polls shared VarAC fields from a background thread and writes the
 * result back through Invoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form14 : Form
    {
        /// <summary>
        /// Copied from the constructor arguments and used only to decide whether the edit and reply
        /// buttons are shown.
        /// </summary>
        bool enable_edit;
        bool enable_reply;

        /// <summary>
        /// Identifies the VMail record. It is used to load the data and to re-check the record's
        /// status when Edit is pressed, and it is passed to the edit form.
        /// </summary>
        string guid = "";
        /// <summary>
        /// Candidate captions for label_to. Localization may replace them, and the constructor then
        /// picks one depending on whether the VMail goes to an email address.
        /// </summary>
        string label_to_callsign = "TO CALLSIGN:";
        string label_to_email = "TO EMAIL:";
        /// <summary>
        /// Pipe-separated attachment paths, filled only when the record has attachments. The open
        /// and open-folder handlers use only the first entry.
        /// </summary>
        string attachment_paths = "";

        /// <summary>
        /// Urgent flag read from the record. It is forwarded to the reply and edit forms, and it
        /// sets the visibility of the urgent label.
        /// </summary>
        bool urgent = false;
        bool send_to_email = false;

        /// <summary>
        /// Read by a separate VarAC.get_vmail_raw_email query rather than from the main record, and
        /// forwarded only to the edit form.
        /// </summary>
        bool raw_email = false;

        /// <summary>
        /// Set when the record status is 5. It hides Reply and is passed to the edit form.
        /// </summary>
        bool is_draft = false;

        /// <summary>
        /// Stays "ltr" unless the localization file supplies a value. Only the exact value "rtl"
        /// switches every message box in this form to right-aligned, right-to-left reading.
        /// </summary>
        string direction = "ltr";

        /// <summary>
        /// Default message box texts in English. Each one is replaced only when the localization
        /// file returns a non-empty string for the matching key.
        /// </summary>
        string messagebox_cant_be_edited_as_it_is_being_sent_header = "Can't edit VMails";
        string messagebox_cant_be_edited_as_it_is_being_sent_details = "VMail cannot be edited while it is being sent.";
        string messagebox_cant_be_edited_as_it_was_already_sent_header = "Can't edit VMails";
        string messagebox_cant_be_edited_as_it_was_already_sent_details = "This VMail cannot be edited as it has already been sent.";
        string messagebox_ai_translate_in_progress_header = "AI translation is already in progress";
        string messagebox_ai_translate_in_progress_details = "Please wait until the current translation is finished before starting a new one.";
        string messagebox_ai_translate_not_enabled_header = "You AI integration is not enabled";
        string messagebox_ai_translate_not_enabled_details = "To enable AI Translation, activate your AI integration in Settings -> AI tab.";

        /// <summary>
        /// Needs the controls from InitializeComponent before it touches them. The order that
        /// follows matters: fonts, then button visibility, then localization, then the data load,
        /// because the To label caption is chosen only after the localized candidates are in place.
        /// </summary>
        public Form14(string var_guid, bool var_enable_edit, bool var_enable_reply)
        {
            InitializeComponent();

            label_ai_translation_status.Text = "";

            enable_edit = var_enable_edit;
            enable_reply = var_enable_reply;
            guid = var_guid;

            // Every field gets the mailbox font size from settings. Each control keeps a font
            // family taken from an existing control, so only the size changes here.
            textbox_to.Font = new Font(textbox_to.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_from.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_via.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_reply_to_email.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_added_time.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_sent_time.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_received_time.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_band.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_received_snr.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_subject.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            richtextbox_msg.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_name.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_attachment.Font = new Font(textbox_attachment.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);

            // Runs after the general font assignment so that Consolas replaces the font on the
            // subject and message only. The other fields keep the proportional font.
            if (VarAC.mailbox_font_fixed_width)
            {
                textbox_subject.Font = new Font("Consolas", (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
                richtextbox_msg.Font = new Font("Consolas", (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            }

            // The buttons stay as the designer left them unless the caller enables them. Reply may
            // be hidden again later if the record turns out to be a draft.
            if (enable_edit)
            {
                this.button_edit.Show();
            }

            if (enable_reply)
            {
                this.button_reply.Show();
            }

            // Every key is "read_vmail_" plus a control or message name. An empty result from
            // get_localization_text leaves the default text in place, so a partial language file
            // still produces a complete form.
            if (VarAC.ui_language_from_file)
            {
                IniFile ini = new IniFile(VarAC.ui_language_file_path);

                string localization_text = "";

                string localization_prefix = "read_vmail_";

                // Read first because it controls how every message box in this form is laid out.
                localization_text = VarAC.get_localization_text(ini, localization_prefix + "direction");
                if (localization_text != "")
                    direction = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "form_title");
                if (localization_text != "")
                    this.Text = localization_text;



                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_from");
                if (localization_text != "")
                    this.label_from.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_to");
                // Stored in the field rather than applied to label_to, because the constructor
                // later picks either this text or the email caption depending on send_to_email.
                if (localization_text != "")
                    this.label_to_callsign = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_via");
                if (localization_text != "")
                    this.label_via.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_composed_time");
                if (localization_text != "")
                    this.label_composed_time.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_received_time");
                if (localization_text != "")
                    this.label_received_time.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_added_time");
                if (localization_text != "")
                    this.label_added_time.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_name");
                if (localization_text != "")
                    this.label_name.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_received_snr");
                if (localization_text != "")
                    this.label_received_snr.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_band");
                if (localization_text != "")
                    this.label_band.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_subject");
                if (localization_text != "")
                    this.label_subject.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_message");
                if (localization_text != "")
                    this.label_message.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_reply");
                if (localization_text != "")
                    this.button_reply.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_edit");
                if (localization_text != "")
                    this.button_edit.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_close");
                if (localization_text != "")
                    this.button_close.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_print");
                if (localization_text != "")
                    this.button_print.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_translate");
                if (localization_text != "")
                    this.button_translate.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_qrz_lookup");
                if (localization_text != "")
                    this.button_qrz_lookup.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "button_callsign_history");
                if (localization_text != "")
                    this.button_callsign_history.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_urgent");
                if (localization_text != "")
                    this.label_urgent.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_to_email");
                // Like the callsign caption, this text waits in a field until the send_to_email
                // branch decides which caption label_to shows.
                if (localization_text != "")
                    this.label_to_email = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_reply_to_email");
                if (localization_text != "")
                    this.label_reply_to_email.Text = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_cant_be_edited_as_it_is_being_sent_header");
                if (localization_text != "")
                    messagebox_cant_be_edited_as_it_is_being_sent_header = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_cant_be_edited_as_it_is_being_sent_details");
                if (localization_text != "")
                    messagebox_cant_be_edited_as_it_is_being_sent_details = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_cant_be_edited_as_it_was_already_sent_header");
                if (localization_text != "")
                    messagebox_cant_be_edited_as_it_was_already_sent_header = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_cant_be_edited_as_it_was_already_sent_details");
                if (localization_text != "")
                    messagebox_cant_be_edited_as_it_was_already_sent_details = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_ai_translate_in_progress_header");
                if (localization_text != "")
                    messagebox_ai_translate_in_progress_header = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_ai_translate_in_progress_details");
                if (localization_text != "")
                    messagebox_ai_translate_in_progress_details = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_ai_translate_not_enabled_header");
                if (localization_text != "")
                    messagebox_ai_translate_not_enabled_header = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "messagebox_ai_translate_not_enabled_details");
                if (localization_text != "")
                    messagebox_ai_translate_not_enabled_details = localization_text;

                localization_text = VarAC.get_localization_text(ini, localization_prefix + "label_translate");
                if (localization_text != "")
                    this.label_translate.Text = localization_text;
            }


            // The record comes back as nested tuples. Timestamps sit in Item1, addressing and
            // content in Item2, band and report in Item3, attachments in Item4, and status and
            // flags in Item5.
            var read = VarAC.get_vmail_by_guid(guid);

            string time_added_to_db = read.Item1.Item1;
            string time_sent = read.Item1.Item2;
            string time_received = read.Item1.Item3;
            string to = read.Item2.Item1;
            string from = read.Item2.Item2;
            string via = read.Item2.Item3;
            string subject = read.Item2.Item4;
            string msg = read.Item2.Item5;
            string sender_band = read.Item3.Item1;
            string sender_rpt = read.Item3.Item2;
            long frequency = read.Item3.Item3;
            string attachment_str = read.Item4.Item2;
            int status = read.Item5.Item1;
            bool read_status = read.Item5.Item2;
            urgent = read.Item5.Item4;
            send_to_email = read.Item5.Item5;
            // Read by its own query on the same guid, after the main record.
            raw_email = VarAC.get_vmail_raw_email(guid);
            string reply_to_email = read.Item5.Item6;

            // The display name comes from the contact details of the sender callsign, not from the
            // VMail itself. An empty name becomes the placeholder so that the Name row is hidden.
            var contact_details = VarAC.get_contact_details(from);
            string name = contact_details.Item2.Item1;
            if (name == "") { name = VarAC.mailbox_field_null; }

            // Converting empty strings to VarAC.mailbox_field_null is what lets load_data_to_form
            // hide these rows. It compares against the placeholder, not against an empty string.
            if (time_sent == "") { time_sent = VarAC.mailbox_field_null; }
            if (sender_rpt == "") { sender_rpt = VarAC.mailbox_field_null; }
            if (sender_band == "") { sender_band = VarAC.mailbox_field_null; }

            // A status of 5 marks the record as a draft. Reply is hidden because there is nothing
            // received to answer.
            if (status == 5)
            {
                is_draft = true;

                this.button_reply.Visible = false;
            }

            // For email VMails, label_to shows the email caption and the reply-to row is shown.
            // Otherwise the callsign caption is used and the reply-to row is hidden.
            if (send_to_email)
            {
                this.label_to.Text = label_to_email;
                this.textbox_reply_to_email.Visible = true;
                this.label_reply_to_email.Visible = true;
            }
            else
            {
                this.label_to.Text = label_to_callsign;
                this.textbox_reply_to_email.Visible = false;
                this.label_reply_to_email.Visible = false;
            }

            // Passes the placeholder-substituted values. time_received and the added time are not
            // substituted, so those rows are always shown.
            load_data_to_form(read_status, time_added_to_db, time_sent, time_received, to, from, via, sender_band, sender_rpt, subject, msg, name, frequency, attachment_str, urgent, reply_to_email);
        }

        /// <summary>
        /// Applies the shared VarAC theme to every label, text box and button when the form loads.
        /// </summary>
        private void Form14_Load(object sender, EventArgs e)
        {
            // When software_id is 2, the form uses an alternative icon resource and the callsign
            // lookup button is hidden.
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
                this.button_qrz_lookup.Visible = false;
            }

            // Text boxes and labels share the foreground and background colours. Buttons get their
            // own colour set below.
            this.BackColor = VarAC.color_background;

            textbox_to.ForeColor = VarAC.color_foreground;
            textbox_to.BackColor = VarAC.color_background;
            textbox_from.ForeColor = VarAC.color_foreground;
            textbox_from.BackColor = VarAC.color_background;
            textbox_via.ForeColor = VarAC.color_foreground;
            textbox_via.BackColor = VarAC.color_background;
            textbox_reply_to_email.ForeColor = VarAC.color_foreground;
            textbox_reply_to_email.BackColor = VarAC.color_background;
            textbox_added_time.ForeColor = VarAC.color_foreground;
            textbox_added_time.BackColor = VarAC.color_background;
            textbox_sent_time.ForeColor = VarAC.color_foreground;
            textbox_sent_time.BackColor = VarAC.color_background;
            textbox_received_time.ForeColor = VarAC.color_foreground;
            textbox_received_time.BackColor = VarAC.color_background;
            textbox_band.ForeColor = VarAC.color_foreground;
            textbox_band.BackColor = VarAC.color_background;
            textbox_received_snr.ForeColor = VarAC.color_foreground;
            textbox_received_snr.BackColor = VarAC.color_background;
            textbox_subject.ForeColor = VarAC.color_foreground;
            textbox_subject.BackColor = VarAC.color_background;
            richtextbox_msg.ForeColor = VarAC.color_foreground;
            richtextbox_msg.BackColor = VarAC.color_background;
            textbox_name.ForeColor = VarAC.color_foreground;
            textbox_name.BackColor = VarAC.color_background;
            textbox_attachment.ForeColor = VarAC.color_foreground;
            textbox_attachment.BackColor = VarAC.color_background;

            label_to.ForeColor = VarAC.color_foreground;
            label_to.BackColor = VarAC.color_background;
            label_via.ForeColor = VarAC.color_foreground;
            label_via.BackColor = VarAC.color_background;
            label_reply_to_email.ForeColor = VarAC.color_foreground;
            label_reply_to_email.BackColor = VarAC.color_background;
            label_subject.ForeColor = VarAC.color_foreground;
            label_subject.BackColor = VarAC.color_background;
            label_message.ForeColor = VarAC.color_foreground;
            label_message.BackColor = VarAC.color_background;
            label_added_time.ForeColor = VarAC.color_foreground;
            label_added_time.BackColor = VarAC.color_background;
            label_received_time.ForeColor = VarAC.color_foreground;
            label_received_time.BackColor = VarAC.color_background;
            label_composed_time.ForeColor = VarAC.color_foreground;
            label_composed_time.BackColor = VarAC.color_background;
            label_from.ForeColor = VarAC.color_foreground;
            label_from.BackColor = VarAC.color_background;
            label_band.ForeColor = VarAC.color_foreground;
            label_band.BackColor = VarAC.color_background;
            label_received_snr.ForeColor = VarAC.color_foreground;
            label_received_snr.BackColor = VarAC.color_background;
            label_name.ForeColor = VarAC.color_foreground;
            label_name.BackColor = VarAC.color_background;
            label_attachment.ForeColor = VarAC.color_foreground;
            label_attachment.BackColor = VarAC.color_background;

            // Close uses the second button background set, while the action buttons all use the
            // first set.
            this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_close.BackColor = VarAC.color_button_set2_background;
            this.button_close.FlatStyle = VarAC.button_style;

            this.button_reply.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_reply.BackColor = VarAC.color_button_set1_background;
            this.button_reply.FlatStyle = VarAC.button_style;

            this.button_edit.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_edit.BackColor = VarAC.color_button_set1_background;
            this.button_edit.FlatStyle = VarAC.button_style;

            this.button_print.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_print.BackColor = VarAC.color_button_set1_background;
            this.button_print.FlatStyle = VarAC.button_style;

            this.button_open.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_open.BackColor = VarAC.color_button_set1_background;
            this.button_open.FlatStyle = VarAC.button_style;

            this.button_translate.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_translate.BackColor = VarAC.color_button_set1_background;
            this.button_translate.FlatStyle = VarAC.button_style;

            this.button_qrz_lookup.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_qrz_lookup.BackColor = VarAC.color_button_set1_background;
            this.button_qrz_lookup.FlatStyle = VarAC.button_style;

            this.button_callsign_history.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_callsign_history.BackColor = VarAC.color_button_set1_background;
            this.button_callsign_history.FlatStyle = VarAC.button_style;

            // Cleared so that the form does not report a result left over from the designer.
            DialogResult = DialogResult.None;

            ui_uplift.apply(this, this.button_reply);
        }

        /// <summary>
        /// Only closes this window. It opens no other form and changes no state.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the controls from already-loaded values. A row whose value equals
        /// VarAC.mailbox_field_null is hidden together with its label, not shown with placeholder
        /// text.
        /// </summary>
        private void load_data_to_form(bool read_status, string added_time_str, string sent_time_str, string received_time_str, string to, string from, string via, string band, string sender_rpt, string subject, string msg, string name, long frequency, string attachment_str, bool urgent, string reply_to_email)
        {
            this.textbox_to.Text = to;
            this.textbox_from.Text = from;
            this.textbox_via.Text = via;
            this.textbox_reply_to_email.Text = reply_to_email;
            this.textbox_added_time.Text = added_time_str;
            this.textbox_received_time.Text = received_time_str;
            this.textbox_subject.Text = VarAC.desanitize_text(subject);
            // Stored messages encode line breaks as the literal "//n". These are turned into real
            // newlines before desanitizing, so "a//nb" is displayed on two lines.
            this.richtextbox_msg.Text = VarAC.desanitize_text(msg.Replace("//n", Environment.NewLine));


            // For a draft with no sent time, the Composed row is hidden.
            if (sent_time_str != VarAC.mailbox_field_null)
            {
                textbox_sent_time.Text = sent_time_str;
            }
            else
            {
                textbox_sent_time.Visible = false;
                label_composed_time.Visible = false;
            }




            if (band != VarAC.mailbox_field_null)
            {
                textbox_band.Text = band;
            }
            else
            {
                textbox_band.Visible = false;
                label_band.Visible = false;
            }

            // The frequency check is separate from the band check. When frequency is above zero, "
            // (" plus the converted frequency plus ")" is appended to whatever the band box holds,
            // even if that row was hidden above.
            if (frequency > 0)
            {
                this.textbox_band.Text += " (" + VarAC.convert_freq_long_to_string(frequency) + ")";
            }



            if (sender_rpt != VarAC.mailbox_field_null)
            {
                textbox_received_snr.Text = sender_rpt;
            }
            else
            {
                textbox_received_snr.Visible = false;
                label_received_snr.Visible = false;
            }

            if (name != VarAC.mailbox_field_null)
            {
                textbox_name.Text = name;
            }
            else
            {
                textbox_name.Visible = false;
                label_name.Visible = false;
            }

            //load attachments
            if (attachment_str != "")
            {
                // The raw pipe-joined string is kept for the open handlers, and only the file
                // names are displayed. For example, "C:\a\x.jpg|C:\b\y.txt" is shown as "x.jpg,
                // y.txt".
                this.attachment_paths = attachment_str;
                var files = attachment_str.Split('|');
                var filenames = files.Select(Path.GetFileName);
                textbox_attachment.Text = string.Join(", ", filenames);
                this.button_open.Visible = true;
            }
            else
            {
                // With no attachments, both open buttons are hidden, so the open handlers are
                // never reached with an empty attachment_paths from this path.
                textbox_attachment.Visible = false;
                label_attachment.Visible = false;
                this.button_open.Visible = false;
                this.button_open_attachment_dir.Visible = false;
            }

            //load urgent flag
            if (urgent)
            {
                // The print routine reads this label's visibility to decide whether to add the
                // urgent banner.
                this.label_urgent.Visible = true;
            }
            else
            {
                this.label_urgent.Visible = false;
            }



            // Any "<GPS:...>" token in the message is underlined so that it looks like a link. The
            // click and hover handlers use the same pattern to find these tokens again.
            string pattern = @"<GPS:([^>]+)>";
            MatchCollection matches = Regex.Matches(richtextbox_msg.Text, pattern);

            foreach (Match match in matches)
            {
                // Match.Index and Length refer to the text after desanitizing and newline
                // conversion, which is exactly what the rich text box holds, so the selection
                // lines up with the token.
                richtextbox_msg.Select(match.Index, match.Length);
                richtextbox_msg.SelectionFont = new Font(richtextbox_msg.Font, FontStyle.Underline);
            }

            // Deselect any text to prevent inadvertent modifications
            richtextbox_msg.Select(richtextbox_msg.TextLength, 0);

        }

        /// <summary>
        /// Opens a new VMail form addressed to the original sender, prefilled with this VMail's
        /// subject and body, and then closes this viewer.
        /// </summary>
        private void button_reply_Click(object sender, EventArgs e)
        {
            // The texts are copied into locals here, on the UI thread, so that the new thread
            // never reads this form's controls, which may already be disposed after Close.
            string from_text = textbox_from.Text;
            string subject_text = textbox_subject.Text;
            string msg_text = richtextbox_msg.Text;
            // The thread is stored in VarAC.send_vmail_thread, replacing any earlier reference
            // held there. Its window is positioned relative to the main screen centre using fixed
            // offsets.
            VarAC.send_vmail_thread = new Thread(() => VarAC.run_window(() =>
            {
                Form12 send_vmail_form = new Form12(from_text, VarAC.myfullcallsign, VarAC.spell_check, VarAC.main_screen_center().X - 307, VarAC.main_screen_center().Y - 219, subject_text, false, VarAC.linux_compatible_mode, msg_text, true, false, "", VarAC.operation_mode, urgent, false, false, false);
                send_vmail_form.StartPosition = FormStartPosition.CenterParent;
                send_vmail_form.TopMost = true;
                return send_vmail_form;
            }, true));
            // WinForms windows need a single-threaded apartment, so this has to be set before
            // Start is called.
            VarAC.send_vmail_thread.SetApartmentState(ApartmentState.STA);
            VarAC.send_vmail_thread.Name = "Send Vmail Form";
            VarAC.send_vmail_thread.Start();
            // Closing straight after Start is possible because the new form does not depend on
            // this window's controls.
            Close();
        }

        /// <summary>
        /// Refuses to edit a VMail that is currently being transmitted or whose stored status is 2.
        /// Otherwise it opens the send form in edit mode for this guid and closes the viewer.
        /// </summary>
        private void button_edit_Click(object sender, EventArgs e)
        {
            // Compared against the guid that the outbox is transmitting at this moment, so the
            // check reflects the state at click time, not the state when the form opened.
            if (guid == VarAC.mailbox_outbox_guid_being_sent)
            {
                string header = messagebox_cant_be_edited_as_it_is_being_sent_header;
                string details = messagebox_cant_be_edited_as_it_is_being_sent_details;
                if (direction == "rtl")
                {
                    MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(details, header);
                }
                return;
            }
            else if (VarAC.get_vmail_by_guid(guid).Item5.Item1 == 2)
            {
                // This branch runs when the record, read again from the database rather than taken
                // from the constructor snapshot, has status 2. A VMail sent while the viewer was
                // open is therefore also refused.
                string header = messagebox_cant_be_edited_as_it_was_already_sent_header;
                string details = messagebox_cant_be_edited_as_it_was_already_sent_details;
                if (direction == "rtl")
                {
                    MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(details, header);
                }
                return;
            }
            // As in the reply handler, control texts are captured on the UI thread before the
            // window thread starts.
            string to_text = textbox_to.Text;
            string from_text = textbox_from.Text;
            string subject_text = textbox_subject.Text;
            string msg_text = richtextbox_msg.Text;
            VarAC.send_vmail_thread = new Thread(() => VarAC.run_window(() =>
            {
                // Unlike a reply, the edit form gets the guid, the draft, email and raw-email
                // flags, and the original To and From values, so it can work on the existing
                // record.
                Form12 send_vmail_form = new Form12(to_text, from_text, VarAC.spell_check, VarAC.main_screen_center().X - 307, VarAC.main_screen_center().Y - 219, subject_text, false, VarAC.linux_compatible_mode, msg_text, false, true, guid, VarAC.operation_mode, urgent, is_draft, send_to_email, raw_email);
                send_vmail_form.StartPosition = FormStartPosition.CenterParent;
                send_vmail_form.TopMost = true;
                return send_vmail_form;
            }, true));
            VarAC.send_vmail_thread.SetApartmentState(ApartmentState.STA);
            VarAC.send_vmail_thread.Name = "Send Vmail Form";
            VarAC.send_vmail_thread.Start();
            Close();
        }

        /// <summary>
        /// Builds a plain-text layout from the controls' current contents and sends it to
        /// VarAC.print. If an AI translation was applied, the printout contains the translated
        /// subject and message.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            var print_str = "";
            print_str += "--------------------------- VARAC VMAIL ----------------------------" + Environment.NewLine;
            print_str += Environment.NewLine;

            // Driven by the label's visibility, which load_data_to_form set from the urgent flag.
            if (this.label_urgent.Visible)
            {
                print_str += "----- URGENT -- URGENT -- URGENT -- URGENT -- URGENT -- URGENT -----" + Environment.NewLine;
            }

            print_str += Environment.NewLine;

            // The captions are padded to nine characters so that the colons line up. For example,
            // "COMPOSED:" and "    FROM:" are both nine characters long.
            print_str += "COMPOSED: " + this.textbox_sent_time.Text + Environment.NewLine;
            print_str += "    FROM: " + this.textbox_from.Text + Environment.NewLine;
            if (this.textbox_via.Text != "") { print_str += "     VIA: " + this.textbox_via.Text + Environment.NewLine; }
            if (this.textbox_name.Visible || this.textbox_name.Text == "") { print_str += "    NAME: " + this.textbox_name.Text + Environment.NewLine; }
            print_str += Environment.NewLine;
            print_str += "RECEIVED: " + this.textbox_received_time.Text + Environment.NewLine;
            print_str += "      TO: " + this.textbox_to.Text + Environment.NewLine;
            print_str += "RCVD SNR: " + this.textbox_received_snr.Text + Environment.NewLine;
            print_str += "    BAND: " + this.textbox_band.Text + Environment.NewLine;

            print_str += Environment.NewLine;
            print_str += "--------------------------------------------------------------------" + Environment.NewLine;
            print_str += Environment.NewLine;
            print_str += "SUBJECT: " + this.textbox_subject.Text + Environment.NewLine;
            print_str += Environment.NewLine;
            print_str += "MESSAGE: " + Environment.NewLine;
            print_str += Environment.NewLine;
            print_str += this.richtextbox_msg.Text + Environment.NewLine;

            // The form itself does no page layout. The assembled string is the whole printout.
            VarAC.print(print_str);
        }

        /// <summary>
        /// Opens only the first attachment. Image types go to the built-in viewer, and anything
        /// else is handed to the shell.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            // Splitting an empty string yields one empty element, so the check below also covers
            // the case where no attachment path was stored.
            var attachment_path = attachment_paths.Split('|')[0];
            if (attachment_path != "")
            {
                //if image, view in our image viewer window
                if (attachment_path.ToUpper().Contains(".JPG") || attachment_path.ToUpper().Contains(".JPE") || attachment_path.ToUpper().Contains(".JPEG") || attachment_path.ToUpper().Contains(".BMP") || attachment_path.ToUpper().Contains(".GIF") || attachment_path.ToUpper().Contains(".PNG"))
                {
                    // The extension test is an upper-cased substring search on the whole path, so
                    // ".jpg" and ".JPG" are both routed to the image viewer.
                    VarAC.show_image(attachment_path, int.MinValue, int.MinValue);
                }
                else
                {
                    // Topmost is dropped first so that the application the shell launches can
                    // appear above this window and any image viewer windows.
                    drop_topmost();

                    try
                    {
                        // UseShellExecute makes Windows open the file with its associated
                        // application rather than trying to run it as a program.
                        Process.Start(new ProcessStartInfo(attachment_path) { UseShellExecute = true });
                    }
                    catch (Exception err)
                    {
                        // A failure is written to the log with its stack trace, and the user sees
                        // the error message together with the path that failed.
                        VarAC.write_log("Error: Open attachment in VMail: " + err.Message + Environment.NewLine + err.StackTrace);
                        string header = VarAC.messagebox_error_opening_file_header;
                        string details = err.Message + Environment.NewLine + attachment_path;
                        if (direction == "rtl")
                        {
                            MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(details, header);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a web translation page, with automatic source-language detection, that has the
        /// subject and message already filled in.
        /// </summary>
        private void button_translate_Click(object sender, EventArgs e)
        {
            // Each "Ø" is replaced with the digit 0 before the whole "Subject: ... Message: ..."
            // text is URL-escaped into the text parameter.
            Process.Start("https://translate.google.com/?sl=auto&text=" + Uri.EscapeDataString("Subject: " + this.textbox_subject.Text.Replace("Ø", "0") + "\n\nMessage: " + this.richtextbox_msg.Text.Replace("Ø", "0")) + "&op=translate");
        }

        /// <summary>
        /// Once the window is visible, shows a visual effect for each trigger-word list that
        /// matches the subject or message.
        /// </summary>
        private void Form14_Shown(object sender, EventArgs e)
        {
            //visual gestures
            if (VarAC.show_visual_gestures)
            {
                //confetti
                if (VarAC.gestures_trigger_word_confetti.Any(x => this.textbox_subject.Text.ToUpper().Contains(x)) || VarAC.gestures_trigger_word_confetti.Any(x => this.richtextbox_msg.Text.ToUpper().Contains(x)))
                {
                    // The four lists are checked independently, so one VMail can start several
                    // effects at once. A word matches only as a substring of the upper-cased
                    // subject or message.
                    this.Invoke((MethodInvoker)delegate
                    {
                        var confetti_form = new ConfettiForm(this, ConfettiForm.ConfettiType.Confetti);
                        confetti_form.Show();
                    });
                }
                //hearts
                if (VarAC.gestures_trigger_word_hearts.Any(x => this.textbox_subject.Text.ToUpper().Contains(x)) || VarAC.gestures_trigger_word_hearts.Any(x => this.richtextbox_msg.Text.ToUpper().Contains(x)))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        var confetti_form = new ConfettiForm(this, ConfettiForm.ConfettiType.Hearts);
                        confetti_form.Show();
                    });
                }
                //smiley
                if (VarAC.gestures_trigger_word_smiley.Any(x => this.textbox_subject.Text.ToUpper().Contains(x)) || VarAC.gestures_trigger_word_smiley.Any(x => this.richtextbox_msg.Text.ToUpper().Contains(x)))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        var confetti_form = new ConfettiForm(this, ConfettiForm.ConfettiType.Smiley);
                        confetti_form.Show();
                    });
                }
                //birthday
                if (VarAC.gestures_trigger_word_birthday.Any(x => this.textbox_subject.Text.ToUpper().Contains(x)) || VarAC.gestures_trigger_word_birthday.Any(x => this.richtextbox_msg.Text.ToUpper().Contains(x)))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        var confetti_form = new ConfettiForm(this, ConfettiForm.ConfettiType.Birthday);
                        confetti_form.Show();
                    });
                }
            }
        }

        /// <summary>
        /// Opens the web callsign lookup page for whatever the From box contains.
        /// </summary>
        private void button_qrz_lookup_Click(object sender, EventArgs e)
        {
            Process.Start("https://qrz.com/lookup/" + textbox_from.Text);
        }

        /// <summary>
        /// Opens the callsign history form for the sender on its own STA thread. This viewer stays
        /// open.
        /// </summary>
        private void button_callsign_history_Click(object sender, EventArgs e)
        {
            string selected_callsign = textbox_from.Text;

            VarAC.callsign_history_form_thread = new Thread(() => VarAC.run_window(() =>
            {
                // Positioned relative to the main screen centre with fixed offsets, in the same
                // way as the send form.
                Form15 callsign_history_form = new Form15(selected_callsign, VarAC.main_screen_center().X - 472, VarAC.main_screen_center().Y - 297);
                callsign_history_form.StartPosition = FormStartPosition.CenterParent;
                callsign_history_form.TopMost = true;
                return callsign_history_form;
            }));
            VarAC.callsign_history_form_thread.SetApartmentState(ApartmentState.STA);
            VarAC.callsign_history_form_thread.Start();
        }

        /// <summary>
        /// Works out which character was clicked and opens a map page if that character falls
        /// inside a "&lt;GPS:...&gt;" token.
        /// </summary>
        private void richtextbox_msg_MouseClick(object sender, MouseEventArgs e)
        {
            RichTextBox richTextBox = sender as RichTextBox;

            // Get the index of the character where the mouse click occurred
            int charIndex = richTextBox.GetCharIndexFromPosition(e.Location);

            // Define the pattern to match the hyperlink
            string pattern = @"<GPS:([^>]+)>";
            // The text is scanned again on every click rather than reusing the matches from load
            // time, so the indices always match the current text.
            MatchCollection matches = Regex.Matches(richTextBox.Text, pattern);

            foreach (Match match in matches)
            {
                // endIndex is exclusive. For example, "<GPS:12.3,45.6>" at index 10 covers
                // characters 10 to 24, and group 1 is "12.3,45.6".
                int startIndex = match.Index;
                int endIndex = startIndex + match.Length;

                // Check if the clicked character index is within the bounds of the hyperlink
                if (charIndex >= startIndex && charIndex < endIndex)
                {
                    // Extracted link
                    string linkText = match.Groups[1].Value;

                    // Construct the full URL
                    string fullUrl = "https://www.google.com/maps/place/" + linkText;

                    // Open the URL in the default web browser
                    Process.Start(new ProcessStartInfo(fullUrl) { UseShellExecute = true });

                    // Break the loop after processing the clicked hyperlink
                    break;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor while the pointer is over a GPS token and an I-beam everywhere else.
        /// The regex scan runs on every mouse move.
        /// </summary>
        private void richtextbox_msg_MouseMove(object sender, MouseEventArgs e)
        {
            RichTextBox richTextBox = sender as RichTextBox;

            // Get the index of the character at the mouse position
            int charIndex = richTextBox.GetCharIndexFromPosition(e.Location);

            // Define the pattern to match the hyperlink
            string pattern = @"<GPS:([^>]+)>";
            MatchCollection matches = Regex.Matches(richTextBox.Text, pattern);

            foreach (Match match in matches)
            {
                int startIndex = match.Index;
                int endIndex = startIndex + match.Length;

                // Check if the mouse is hovering over the hyperlink
                if (charIndex >= startIndex && charIndex < endIndex)
                {
                    // Returns early so that the fallback below does not reset the cursor to the
                    // I-beam.
                    richTextBox.Cursor = Cursors.Hand;
                    return;
                }
            }

            // If the mouse is not over a hyperlink, set the cursor back to the default
            richTextBox.Cursor = Cursors.IBeam;
        }

        /// <summary>
        /// Handles links that the rich text box detects on its own, which are separate from the GPS
        /// tokens handled by the mouse handlers.
        /// </summary>
        private void richtextbox_msg_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Catch http links
            try
            {
                // Any exception from VarAC.open_link is logged and shown to the user instead of
                // reaching the WinForms event loop.
                VarAC.open_link(e.LinkText);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: Open link click in VMail: " + ex.Message + Environment.NewLine + ex.StackTrace);
                string header = VarAC.messagebox_error_opening_file_header;
                string details = ex.Message;
                if (direction == "rtl")
                {
                    MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(details, header);
                }
            }
        }

        /// <summary>
        /// Sends the subject and message to the AI translation service, and then waits on a
        /// background thread for VarAC.ai_translate_response to be filled in.
        /// </summary>
        private void button_translate_ai_Click(object sender, EventArgs e)
        {
            // Requires AI to be activated and a stored, non-empty encrypted key. Otherwise the
            // not-enabled message is shown and nothing is sent.
            if (VarAC.ai_activated && VarAC.ai_api_key_encrypted != "")
            {
                if (!VarAC.ai_translate_in_progress)
                {
                    this.label_ai_translation_status.Text = "Translating. Please wait...";
                    this.label_ai_translation_status.BackColor = Color.Yellow;
                    this.label_ai_translation_status.ForeColor = Color.Black;

                    // Each part is wrapped as a tag followed by the text and a closing ">", with
                    // ">" removed from the text itself. For example, subject "A>B" is sent as the
                    // subject tag followed by "AB> ".
                    VarAC.ai_translate("VMAIL", VarAC.ai_translate_vmail_tag_subject + this.textbox_subject.Text.Replace(">", "").Replace(">", "") + "> " + VarAC.ai_translate_vmail_tag_message + this.richtextbox_msg.Text.Replace(">", "").Replace(">", "") + ">"); // hack to block receiving the '>[end message]' from the AI prematurely.

                    // The wait runs off the UI thread so that the form stays responsive. All
                    // control updates go back through Invoke.
                    var response_waiter_thread = new Thread(() =>
                    {
                        var sw = Stopwatch.StartNew();
                        // Polls once a second while the shared response is still empty.
                        while (VarAC.ai_translate_response == "")
                        {
                            // After about 30 one-second polls without an answer, the thread sets
                            // the timeout marker in VarAC.ai_response, marks the status red and
                            // stops waiting.
                            if (sw.Elapsed.TotalSeconds >= 30)
                            {
                                VarAC.ai_response = "{{ERROR_TRANSLATE_TOT}}";
                                this.Invoke((MethodInvoker)delegate
                                {
                                    this.label_ai_translation_status.Text = "Translation failed.";
                                    this.label_ai_translation_status.BackColor = Color.Red;
                                    this.label_ai_translation_status.ForeColor = Color.White;
                                });
                                return;
                            }
                            else
                            {
                                Thread.Sleep(1000);
                            }
                        }

                        // Runs only once a response has arrived. The label turns green, and the
                        // subject and message boxes are replaced with the translated text.
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.label_ai_translation_status.Text = "Translated";
                            this.label_ai_translation_status.BackColor = Color.DarkGreen;
                            this.label_ai_translation_status.ForeColor = Color.White;

                            // VarAC.tag_decode pulls each part out of the single response using
                            // the same tags that were used to build the request.
                            this.textbox_subject.Text = VarAC.tag_decode(VarAC.ai_translate_response, VarAC.ai_translate_vmail_tag_subject);
                            this.richtextbox_msg.Text = VarAC.tag_decode(VarAC.ai_translate_response, VarAC.ai_translate_vmail_tag_message);
                        });

                        // The shared response and type are cleared after use so that the next
                        // translation's wait loop starts empty and does not pick up this answer.
                        VarAC.ai_translate_response = "";
                        VarAC.ai_translate_type = "";
                    });
                    // A background thread does not keep the process alive if the application exits
                    // while the thread is still waiting.
                    response_waiter_thread.IsBackground = true;
                    response_waiter_thread.Start();
                }
                else
                {
                    string header = messagebox_ai_translate_in_progress_header;
                    string details = messagebox_ai_translate_in_progress_details;
                    if (direction == "rtl")
                    {
                        MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(details, header);
                    }
                }
            }
            else
            {
                string header = messagebox_ai_translate_not_enabled_header;
                string details = messagebox_ai_translate_not_enabled_details;
                if (direction == "rtl")
                {
                    MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(details, header);
                }
            }
        }

        /// <summary>
        /// Opens the folder of the first attachment in the shell.
        /// </summary>
        private void button_open_attachment_dir_Click(object sender, EventArgs e)
        {
            //open folder where the file is stored
            if (attachment_paths != "")
            {
                // Path.GetDirectoryName removes the file name. For example,
                // "C:\a\x.jpg|C:\b\y.txt" opens "C:\a".
                var attachment_path = attachment_paths.Split('|')[0];
                var directory = Path.GetDirectoryName(attachment_path);


                drop_topmost();
                Process.Start(new ProcessStartInfo(directory) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Clears TopMost on this window and on every open form named "Form13", so that windows
        /// launched through the shell are not kept behind them.
        /// </summary>
        private void drop_topmost()
        {
            this.TopMost = false;

            //Get all open forms and check each to see if it is a ViewImage form
            //https://stackoverflow.com/questions/17570999/get-list-of-open-forms-in-c-sharp-application
            foreach (Form f in Application.OpenForms)
            {
                // Forms are matched by their Name string. The change is made through Invoke
                // because such a form can belong to a different UI thread.
                if (f.Name == "Form13")
                {
                    //Crosses thread operation not valid: Control accessed from a thread other than the thread it was created on - collided with when downloading new band plans
                    f.Invoke((MethodInvoker)delegate
                    {
                        f.TopMost = false;
                    });
                }
            }
        }
    }
}
