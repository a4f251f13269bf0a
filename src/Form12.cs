/*
 * Composes a VMail and stores it in the local SQLite database. The constructor copies the caller's
 * values into the controls, localizes the texts, turns a reply into a prefixed subject with a
 * quoted body, and for an edit loads the attachment already stored; Load then places, colours and
 * focuses the window. Send checks the addressee first, and both Send and Save as draft go through
 * save_vmail, which copies a newly chosen attachment into the attachments folder and writes the
 * vmail row and its vmail_attachment rows in one transaction. The static start position is shared
 * by every instance, and each constructor overwrites it.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// Write VMail: a new VMail, a reply or the edit of a stored one. Send puts it in the outbox
    /// (folder 3), from where the core sends it once linked to the addressee; Save as draft keeps
    /// it in the drafts (folder 5).
    /// </summary>
    public partial class Form12 : Form
    {
        /// <summary>
        /// Static, so every open Form12 shares one start position; the constructor overwrites it
        /// and Form12_Load reads it.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Stays "" for a new VMail until save_vmail assigns a fresh Guid; for an edit it is the
        /// key of the UPDATE and of the vmail_attachment rows.
        /// </summary>
        string guid = "";
        bool is_reply;
        bool is_edit;
        bool was_draft;
        bool spell_check;
        bool linux_mode;
        string operation_mode = "";
        /// <summary>
        /// attachment_path is the file chosen now, and attachment_path_stored is what the database
        /// held when the form opened; save_vmail copies and re-lists the attachment only when the
        /// two differ.
        /// </summary>
        string attachment_path = "";
        string attachment_path_stored = "";

        /// <summary>
        /// "rtl" switches the subject and message boxes and the message boxes shown by show_message
        /// to right-to-left reading.
        /// </summary>
        string direction = "ltr";
        /// <summary>
        /// These texts are defaults; load_localization may replace them before they are used.
        /// </summary>
        string label_to_callsign = "TO CALLSIGN:";
        string label_to_email = "TO EMAIL:";
        string reply_subject_prefix = "RE: ";
        string reply_original_message_header = "----- Original message -----";
        string messagebox_invalid_callsign_header = "Invalid callsign";
        string messagebox_invalid_callsign_details = "Please enter a valid callsign of the station the VMail is for.";
        string messagebox_invalid_email_header = "Invalid email address";
        string messagebox_invalid_email_details = "Please enter a valid email address.";
        string messagebox_attachment_error_header = "Attachment";
        string messagebox_attachment_error_details = "The attachment could not be stored in the attachments folder:";
        string messagebox_save_error_header = "VMail not saved";
        string messagebox_save_error_details = "The VMail could not be written to the database:";

        /// <summary>
        /// Opens the editor filled with to, from, subject and msg. reply makes it a reply to that
        /// VMail (subject and quoted text); edit edits the stored VMail guid (draft tells whether
        /// it was a draft). spell_check, linux_mode and unused_flag come from the callers' settings;
        /// there is no spell checker on this platform, so they change nothing here.
        /// </summary>
        public Form12(string to, string from, bool spell_check_param, int screen_position_x, int screen_position_y, string subject, bool unused_flag, bool linux_mode_param, string msg, bool reply, bool edit, string guid_param, string operation_mode_param, bool urgent, bool draft, bool send_to_email, bool raw_email)
        {
            InitializeComponent();

            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            spell_check = spell_check_param;
            linux_mode = linux_mode_param;
            operation_mode = operation_mode_param;
            is_reply = reply;
            is_edit = edit;
            was_draft = draft;
            guid = guid_param ?? "";

            // Must run before the reply handling and show_to_mode below, because those read
            // reply_subject_prefix, reply_original_message_header and the To label texts that it
            // may replace.
            load_localization();

            textbox_to.Text = to ?? "";
            textbox_from.Text = from ?? "";
            textbox_subject.Text = subject ?? "";
            richtextbox_msg.Text = msg ?? "";
            checkbox_urgent.Checked = urgent;
            // A new VMail (not one being edited) starts urgent in EmComm mode when the settings say so.
            if (!is_edit && operation_mode == "EmComm" && VarAC.emcomm_vmail_urgent_by_default) checkbox_urgent.Checked = true;
            checkbox_send_to_email.Checked = send_to_email;
            checkbox_raw_email.Checked = raw_email;
            // A reply to a VMail that came from an email address goes back to that email.
            if (is_reply && (to ?? "").Contains("@")) checkbox_send_to_email.Checked = true;

            if (is_reply)
            {
                // The check ignores case, so "re: hello" is kept as is, while "hello" becomes "RE:
                // hello" and a second reply does not stack prefixes.
                if (!textbox_subject.Text.StartsWith(reply_subject_prefix, StringComparison.OrdinalIgnoreCase))
                {
                    textbox_subject.Text = reply_subject_prefix + textbox_subject.Text;
                }
                // The caret area comes first: two empty lines, then the header, then the original
                // text; for msg "hi" the body reads blank, blank, "----- Original message -----",
                // "hi".
                richtextbox_msg.Text = Environment.NewLine + Environment.NewLine + reply_original_message_header + Environment.NewLine + (msg ?? "");
            }

            // An edit without a guid has no row to look up, so it starts with no attachment.
            if (is_edit && guid != "")
            {
                attachment_path_stored = read_attachment(guid);
                attachment_path = attachment_path_stored;
            }
            // Only the file name is shown; the full path stays in attachment_path.
            textbox_attachment.Text = attachment_path == "" ? "" : Path.GetFileName(attachment_path);

            // Each box keeps its own font family and takes only the mailbox size from the
            // settings.
            textbox_to.Font = new Font(textbox_to.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_from.Font = new Font(textbox_from.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            textbox_subject.Font = new Font(textbox_subject.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            richtextbox_msg.Font = new Font(richtextbox_msg.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            // The fixed-width option replaces the font of the subject and message only; To and
            // From keep their family.
            if (VarAC.mailbox_font_fixed_width)
            {
                textbox_subject.Font = new Font("Consolas", (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
                richtextbox_msg.Font = new Font("Consolas", (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            }

            show_to_mode();
        }

        void load_localization()
        {
            // Without a language file every text keeps its built-in default.
            if (!VarAC.ui_language_from_file) return;
            // Each lookup prefixes the key with "compose_vmail_" and passes the current text as
            // the fallback, so a key missing from the file leaves that text unchanged.
            Func<string, string, string> text = (key, otherwise) => VarAC.localized_text("compose_vmail_" + key, otherwise);

            direction = text("direction", direction);
            Text = text("form_title", Text);
            label_to_callsign = text("label_to", label_to_callsign);
            label_to_email = text("label_to_email", label_to_email);
            label_from.Text = text("label_from", label_from.Text);
            label_subject.Text = text("label_subject", label_subject.Text);
            label_message.Text = text("label_message", label_message.Text);
            label_attachment.Text = text("label_attachment", label_attachment.Text);
            checkbox_urgent.Text = text("checkbox_urgent", checkbox_urgent.Text);
            checkbox_send_to_email.Text = text("checkbox_send_to_email", checkbox_send_to_email.Text);
            checkbox_raw_email.Text = text("checkbox_raw_email", checkbox_raw_email.Text);
            button_attach.Text = text("button_attach", button_attach.Text);
            button_send.Text = text("button_send", button_send.Text);
            button_save_draft.Text = text("button_save_draft", button_save_draft.Text);
            button_cancel.Text = text("button_cancel", button_cancel.Text);
            reply_subject_prefix = text("reply_subject_prefix", reply_subject_prefix);
            reply_original_message_header = text("reply_original_message_header", reply_original_message_header);
            messagebox_invalid_callsign_header = text("messagebox_invalid_callsign_header", messagebox_invalid_callsign_header);
            messagebox_invalid_callsign_details = text("messagebox_invalid_callsign_details", messagebox_invalid_callsign_details);
            messagebox_invalid_email_header = text("messagebox_invalid_email_header", messagebox_invalid_email_header);
            messagebox_invalid_email_details = text("messagebox_invalid_email_details", messagebox_invalid_email_details);
            messagebox_attachment_error_header = text("messagebox_attachment_error_header", messagebox_attachment_error_header);
            messagebox_attachment_error_details = text("messagebox_attachment_error_details", messagebox_attachment_error_details);
            messagebox_save_error_header = text("messagebox_save_error_header", messagebox_save_error_header);
            messagebox_save_error_details = text("messagebox_save_error_details", messagebox_save_error_details);

            // Only the subject and message switch direction; the callsign or email in To and the
            // From box stay left-to-right.
            if (direction == "rtl")
            {
                richtextbox_msg.RightToLeft = RightToLeft.Yes;
                textbox_subject.RightToLeft = RightToLeft.Yes;
            }
        }

        private void Form12_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }
            // Applied in Load rather than the constructor, because a form's Location set before it
            // is shown can be overridden by its start position.
            Location = new Point(start_screen_position_x, start_screen_position_y);

            ForeColor = VarAC.color_foreground;
            ui_uplift.colour(this, button_cancel);

            // The attachment label and box also show when the feature is off but an edited VMail
            // already has an attachment, so it stays visible; the Attach button needs the feature.
            bool attach = VarAC.enable_vmail_attachment;
            label_attachment.Visible = attach || attachment_path != "";
            textbox_attachment.Visible = attach || attachment_path != "";
            button_attach.Visible = attach;

            DialogResult = DialogResult.None;
            ui_uplift.apply(this, button_send);

            // With an addressee already filled in (a reply or an edit), focus goes to the message
            // with the caret at the very start, above any quoted text.
            if (textbox_to.Text == "") textbox_to.Select();
            else
            {
                richtextbox_msg.Select();
                richtextbox_msg.Select(0, 0);
            }
        }

        /// <summary>
        /// The To field takes a callsign, or an email address when the VMail goes to an email.
        /// </summary>
        void show_to_mode()
        {
            // Called from the constructor and on every change of the checkbox, so the label,
            // casing and raw option always follow its state.
            bool email = checkbox_send_to_email.Checked;
            label_to.Text = email ? label_to_email : label_to_callsign;
            textbox_to.CharacterCasing = email ? CharacterCasing.Normal : CharacterCasing.Upper;
            checkbox_raw_email.Visible = email;
            // Clearing raw on leaving email mode keeps a hidden raw flag from being saved;
            // save_vmail also stores raw only together with send_to_email.
            if (!email) checkbox_raw_email.Checked = false;
        }

        private void checkbox_send_to_email_CheckedChanged(object sender, EventArgs e)
        {
            show_to_mode();
        }

        private void button_attach_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen file is only remembered here; it is copied into the attachments
                    // folder when the VMail is saved.
                    attachment_path = dialog.FileName;
                    textbox_attachment.Text = Path.GetFileName(attachment_path);
                }
            }
        }

        private void button_send_Click(object sender, EventArgs e)
        {
            // The addressee is checked before anything is written, and nothing else runs if the
            // save fails, so the form stays open with the user's text.
            if (!addressee_is_valid()) return;
            if (!save_vmail(3)) return;

            string to = textbox_to.Text.Trim();
            // The trimmed To is compared without case to both the callsign and the full callsign
            // of the current link; with no link it is false.
            bool linked_to_addressee = VarAC.connected_to_station &&
                (string.Equals(to, VarAC.connected_to_callsign, StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(to, VarAC.connected_to_fullcallsign, StringComparison.OrdinalIgnoreCase));
            // The outbox VMail goes when the link to the addressee is up; otherwise the user is told
            // it waits in the outbox (unless that notice was turned off).
            if (!linked_to_addressee && !checkbox_send_to_email.Checked && !VarAC.vmail_disable_vmail_will_be_queued_popup)
            {
                // The popup's top-left corner sits 200 left of and 100 above this form's centre.
                using (Form55 queued = new Form55(Location.X + Width / 2 - 200, Location.Y + Height / 2 - 100))
                    queued.ShowDialog(this);
            }
            // Reached after a successful save whether or not the popup was shown.
            Close();
        }

        private void button_save_draft_Click(object sender, EventArgs e)
        {
            // Folder 5 skips the addressee check, so a draft may have an empty or unfinished To.
            if (!save_vmail(5)) return;
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refuses (with a message) an empty or invalid callsign, or an invalid email address when
        /// the VMail goes to an email.
        /// </summary>
        bool addressee_is_valid()
        {
            // Trimmed here and again in save_vmail, so surrounding spaces never make a valid
            // callsign fail.
            string to = textbox_to.Text.Trim();
            if (checkbox_send_to_email.Checked)
            {
                if (!Regex.IsMatch(to, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                {
                    show_message(messagebox_invalid_email_details, messagebox_invalid_email_header);
                    textbox_to.Select();
                    return false;
                }
                return true;
            }
            // Callsign mode; an empty To goes to validate_callsign like any other text.
            if (!VarAC.validate_callsign(to))
            {
                show_message(messagebox_invalid_callsign_details, messagebox_invalid_callsign_header);
                textbox_to.Select();
                return false;
            }
            return true;
        }

        void show_message(string details, string header)
        {
            // Right-to-left languages get right-aligned, right-to-left reading message boxes.
            if (direction == "rtl")
            {
                MessageBox.Show(this, details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(this, details, header);
            }
        }

        /// <summary>
        /// Writes the VMail into folder_id (3 outbox, 5 drafts): a new row, or the edited row with
        /// the same guid; the attachment, when one was chosen, is copied into the attachments
        /// folder and listed in vmail_attachment.
        /// </summary>
        bool save_vmail(int folder_id)
        {
            // Callsigns are stored upper case; email addresses keep their case.
            string to = textbox_to.Text.Trim();
            if (!checkbox_send_to_email.Checked) to = to.ToUpper();
            string subject = VarAC.sanitize_text(textbox_subject.Text.Trim());
            // Windows line ends are first reduced to "\n" and then written as "//n", so "a\r\nb"
            // is stored as "a//nb"; reversing the two replaces would leave a stray "\r".
            string msg = VarAC.sanitize_text(richtextbox_msg.Text.Replace("\r\n", "\n").Replace("\n", "//n"));
            bool update = is_edit && guid != "";
            // A new VMail gets a fresh guid on each save attempt, so a failed insert does not
            // reuse a key.
            if (!update) guid = Guid.NewGuid().ToString();

            string stored_attachment = attachment_path;
            // An attachment that is unchanged since the form opened is neither copied again nor
            // re-listed.
            if (attachment_path != "" && attachment_path != attachment_path_stored)
            {
                try
                {
                    stored_attachment = store_attachment(attachment_path);
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Error: VMail attachment " + attachment_path + ": " + ex.Message);
                    // Nothing has been written to the database at this point, so returning keeps
                    // the old state.
                    show_message(messagebox_attachment_error_details + Environment.NewLine + ex.Message, messagebox_attachment_error_header);
                    return false;
                }
            }

            try
            {
                // The vmail row and its attachment rows are written in one transaction; an
                // exception before Commit leaves none of them, since the transaction is disposed
                // uncommitted.
                using (SQLiteConnection conn = VarAC.db_connect())
                using (SQLiteTransaction tr = conn.BeginTransaction())
                {
                    // An UPDATE keeps creation_time, frequency, read_status and the instance of
                    // the stored row; an INSERT creates the row as read and not deleted, with an
                    // empty vmail_via.
                    string sql = update
                        ? "UPDATE vmail SET folder_id = @folder_id, vmail_to = @vmail_to, vmail_from = @vmail_from, subject = @subject, msg = @msg, urgent = @urgent, send_to_email = @send_to_email, raw_email = @raw_email, reply_to_email = @reply_to_email, has_attachment = @has_attachment WHERE guid = @guid"
                        : "INSERT INTO vmail (guid, creation_time, folder_id, vmail_to, vmail_from, vmail_via, subject, msg, read_status, is_deleted, frequency, has_attachment, urgent, send_to_email, reply_to_email, instance_id, raw_email) VALUES (@guid, @creation_time, @folder_id, @vmail_to, @vmail_from, '', @subject, @msg, 1, 0, @frequency, @has_attachment, @urgent, @send_to_email, @reply_to_email, @instance_id, @raw_email)";
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tr))
                    {
                        cmd.Parameters.AddWithValue("@guid", guid);
                        cmd.Parameters.AddWithValue("@creation_time", DateTime.UtcNow);
                        cmd.Parameters.AddWithValue("@folder_id", folder_id);
                        cmd.Parameters.AddWithValue("@vmail_to", to);
                        cmd.Parameters.AddWithValue("@vmail_from", textbox_from.Text.Trim());
                        cmd.Parameters.AddWithValue("@subject", subject);
                        cmd.Parameters.AddWithValue("@msg", msg);
                        cmd.Parameters.AddWithValue("@frequency", VarAC.current_freq);
                        cmd.Parameters.AddWithValue("@has_attachment", stored_attachment != "");
                        cmd.Parameters.AddWithValue("@urgent", checkbox_urgent.Checked);
                        cmd.Parameters.AddWithValue("@send_to_email", checkbox_send_to_email.Checked);
                        // The own email address is stored as reply address only for VMails that go
                        // to an email.
                        cmd.Parameters.AddWithValue("@reply_to_email", checkbox_send_to_email.Checked ? VarAC.myemail : "");
                        cmd.Parameters.AddWithValue("@instance_id", VarAC.varac_cluster_instance_number);
                        cmd.Parameters.AddWithValue("@raw_email", checkbox_send_to_email.Checked && checkbox_raw_email.Checked);
                        cmd.ExecuteNonQuery();
                    }
                    // Runs only when the attachment changed: older rows of this VMail are marked
                    // deleted, and the new file, if any, is listed in a fresh row.
                    if (stored_attachment != attachment_path_stored)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand("UPDATE vmail_attachment SET is_deleted = 1 WHERE vmail_guid = @vmail_guid", conn, tr))
                        {
                            cmd.Parameters.AddWithValue("@vmail_guid", guid);
                            cmd.ExecuteNonQuery();
                        }
                        if (stored_attachment != "")
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO vmail_attachment (guid, vmail_guid, file_name, file_size_bytes, creation_time, is_deleted) VALUES (@guid, @vmail_guid, @file_name, @file_size_bytes, @creation_time, 0)", conn, tr))
                            {
                                cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                                cmd.Parameters.AddWithValue("@vmail_guid", guid);
                                cmd.Parameters.AddWithValue("@file_name", stored_attachment);
                                // The size is read from the stored copy's path, which at this
                                // point is the file just copied or the chosen file itself.
                                cmd.Parameters.AddWithValue("@file_size_bytes", new FileInfo(stored_attachment).Length);
                                cmd.Parameters.AddWithValue("@creation_time", DateTime.UtcNow);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    tr.Commit();
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: saving VMail " + guid + ": " + ex.Message);
                show_message(messagebox_save_error_details + Environment.NewLine + ex.Message, messagebox_save_error_header);
                return false;
            }

            // These follow only a committed save, so the counters and the mailbox refresh flag
            // reflect the new row.
            VarAC.write_log("VMail " + guid + " to " + to + (folder_id == 5 ? " saved as draft" : " queued in the outbox"));
            VarAC.refresh_mailbox_counters();
            VarAC.mailbox_form_need_refresh = true;
            return true;
        }

        /// <summary>
        /// Copies the file into the attachments folder ([VMAIL] AttachmentsDirectory) and returns
        /// the copy's path; a file already in that folder stays where it is.
        /// </summary>
        string store_attachment(string path)
        {
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            string dir = ini.Read("AttachmentsDirectory", "VMAIL");
            // With no AttachmentsDirectory set, the chosen file's own path is stored.
            if (dir == "") return path;
            Directory.CreateDirectory(dir);
            // A file already in the attachments folder is not copied; the folder path is trimmed
            // of a trailing separator so "X\" and "X" compare equal, ignoring case.
            if (string.Equals(Path.GetFullPath(Path.GetDirectoryName(path)), Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
            // On a name clash a counter is added before the extension: with "report.pdf" taken,
            // the copy is "report_1.pdf", then "report_2.pdf".
            string target = Path.Combine(dir, Path.GetFileName(path));
            int n = 1;
            while (File.Exists(target))
            {
                target = Path.Combine(dir, Path.GetFileNameWithoutExtension(path) + "_" + n + Path.GetExtension(path));
                n++;
            }
            // Any copy failure throws to save_vmail, which logs it, shows the attachment error and
            // saves nothing.
            File.Copy(path, target);
            return target;
        }

        /// <summary>
        /// The stored attachment of VMail vmail_guid ("" when it has none).
        /// </summary>
        static string read_attachment(string vmail_guid)
        {
            try
            {
                // Takes the oldest row by id that is not marked deleted; a NULL is_deleted counts
                // as not deleted.
                using (SQLiteConnection conn = VarAC.db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT file_name FROM vmail_attachment WHERE vmail_guid = @vmail_guid AND (is_deleted IS NULL OR is_deleted = 0) ORDER BY id LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@vmail_guid", vmail_guid);
                    object result = cmd.ExecuteScalar();
                    // No row or a NULL file name both give "".
                    return result == null || result == DBNull.Value ? "" : result.ToString();
                }
            }
            catch (Exception ex)
            {
                // A read failure is logged and the VMail then opens as if it had no attachment.
                VarAC.write_log("Error: reading the attachment of VMail " + vmail_guid + ": " + ex.Message);
                return "";
            }
        }
    }
}
