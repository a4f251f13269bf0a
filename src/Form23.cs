/*
 * Runs a small broadcast window. The constructor builds the controls, applies localized texts,
 * fills TO and VIA from its arguments, and caps the message box at Form58.bcast_char_limit.
 * Form23_Load places the window at the stored position. Typing updates a length counter. SEND, or
 * Return under the KeyDown rule, runs button_send_Click, which checks the text and TO, cuts the
 * text to the same limit, and encodes a frame from the own callsign and VIA. It adds that frame to
 * the shared outgoing queue and closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// Broadcast: a message to all stations on the frequency, or to one station, optionally via
    /// digipeaters; it is queued as a broadcast frame, as the console's broadcast strip does.
    /// </summary>
    public class Form23 : Form
    {
        /// <summary>
        /// The longest broadcast text for the modem (VARA or PACTOR), on a calling frequency (cf)
        /// or elsewhere (other). The console's broadcast strip counts against the same limits.
        /// </summary>
        public static int broadcast_vara_char_limit_cf = 100;
        public static int broadcast_vara_char_limit_other = 500;
        public static int broadcast_pactor_char_limit_cf = 80;
        public static int broadcast_pactor_char_limit_other = 250;

        /// <summary>
        /// These are static, so each new window overwrites them in its constructor and Form23_Load
        /// reads them back; the last position passed in is what stays.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// It stays "ltr" unless the localization file supplies another value; only "rtl" changes
        /// behaviour, mirroring the message box and the alert dialogs.
        /// </summary>
        string direction = "ltr";
        string messagebox_empty_message_header = "Nothing to send";
        string messagebox_empty_message_details = "Please type the message to broadcast.";
        string messagebox_invalid_callsign_header = "Invalid callsign";
        string messagebox_invalid_callsign_details = "Please enter a valid callsign, or leave TO empty to broadcast to all stations.";

        Label label_to;
        TextBox textbox_to;
        Label label_via;
        TextBox textbox_via;
        Label label_message;
        TextBox textbox_message;
        Label label_counter;
        Button button_send;
        Button button_cancel;

        /// <summary>
        /// Opens the window with to ("" for all stations) and via (digipeaters, "" for none), its
        /// top-left corner at screen_position_x, screen_position_y.
        /// </summary>
        public Form23(string to, string via, int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
            load_localization();
            // A null argument becomes "", which button_send_Click treats as all stations for TO
            // and as no digipeaters for VIA.
            textbox_to.Text = (to ?? "").Trim().ToUpper();
            textbox_via.Text = (via ?? "").Trim().ToUpper();
            // MaxLength is set only once, while show_counter and button_send_Click call
            // bcast_char_limit again on every use.
            textbox_message.MaxLength = Form58.bcast_char_limit();
            show_counter();
        }

        void InitializeComponent()
        {
            label_to = new Label { AutoSize = true, Location = new Point(12, 15), Text = "TO:" };
            textbox_to = new TextBox { Location = new Point(90, 12), Size = new Size(150, 20), CharacterCasing = CharacterCasing.Upper, TabIndex = 10 };
            label_via = new Label { AutoSize = true, Location = new Point(255, 15), Text = "VIA:" };
            textbox_via = new TextBox { Location = new Point(300, 12), Size = new Size(168, 20), CharacterCasing = CharacterCasing.Upper, TabIndex = 20 };
            label_message = new Label { AutoSize = true, Location = new Point(12, 45), Text = "MESSAGE:" };
            label_counter = new Label { AutoSize = false, Location = new Point(318, 45), Size = new Size(150, 13), TextAlign = ContentAlignment.TopRight };
            textbox_message = new TextBox { Location = new Point(15, 63), Size = new Size(453, 110), Multiline = true, ScrollBars = ScrollBars.Vertical, TabIndex = 30 };
            button_send = new Button { Location = new Point(15, 185), Size = new Size(120, 30), Text = "SEND", TabIndex = 40, UseVisualStyleBackColor = true };
            button_cancel = new Button { Location = new Point(368, 185), Size = new Size(100, 30), Text = "CANCEL", TabIndex = 50, UseVisualStyleBackColor = true };
            textbox_message.TextChanged += (s, e) => show_counter();
            textbox_message.KeyDown += textbox_message_KeyDown;
            button_send.Click += button_send_Click;
            button_cancel.Click += (s, e) => Close();

            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 227);
            Controls.AddRange(new Control[] { label_to, textbox_to, label_via, textbox_via, label_message, label_counter, textbox_message, button_send, button_cancel });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form23";
            Text = "Broadcast";
            Load += Form23_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        void load_localization()
        {
            // Without a language file, the English defaults from the field initializers and
            // InitializeComponent stay in place.
            if (!VarAC.ui_language_from_file) return;
            // Each key gets a "broadcast_" prefix, so "label_to" is looked up as
            // "broadcast_label_to", with the current text as the fallback.
            Func<string, string, string> text = (key, otherwise) => VarAC.localized_text("broadcast_" + key, otherwise);
            direction = text("direction", direction);
            Text = text("form_title", Text);
            label_to.Text = text("label_to", label_to.Text);
            label_via.Text = text("label_via", label_via.Text);
            label_message.Text = text("label_message", label_message.Text);
            button_send.Text = text("button_send", button_send.Text);
            button_cancel.Text = text("button_cancel", button_cancel.Text);
            messagebox_empty_message_header = text("messagebox_empty_message_header", messagebox_empty_message_header);
            messagebox_empty_message_details = text("messagebox_empty_message_details", messagebox_empty_message_details);
            messagebox_invalid_callsign_header = text("messagebox_invalid_callsign_header", messagebox_invalid_callsign_header);
            messagebox_invalid_callsign_details = text("messagebox_invalid_callsign_details", messagebox_invalid_callsign_details);
            // Only the message box is set to right-to-left; TO and VIA keep the default.
            if (direction == "rtl") textbox_message.RightToLeft = RightToLeft.Yes;
        }

        void Form23_Load(object sender, EventArgs e)
        {
            // A software_id of 2 swaps in a different icon; any other value leaves Icon as it is.
            if (VarAC.software_id == 2)
            {
                Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }
            Location = new Point(start_screen_position_x, start_screen_position_y);
            ui_uplift.colour(this, button_cancel);
            ui_uplift.apply(this, button_send);
            // Focus starts in the message box, so typing goes there first.
            textbox_message.Select();
        }

        void show_counter()
        {
            int limit = Form58.bcast_char_limit();
            label_counter.Text = textbox_message.Text.Length + "/" + limit;
            // With a limit of 100, a text of 100 characters shows "100/100" in OrangeRed, and 99
            // characters shows "99/100" in the normal foreground.
            label_counter.ForeColor = textbox_message.Text.Length >= limit ? Color.OrangeRed : VarAC.color_foreground;
        }

        void textbox_message_KeyDown(object sender, KeyEventArgs e)
        {
            // Return sends with Ctrl, or always when enter_to_send_message is set, as in the
            // console's broadcast strip; it never adds a line break.
            if (e.KeyCode != Keys.Return) return;
            e.SuppressKeyPress = true;
            // The sender passed on is the text box; button_send_Click reads the controls directly
            // and ignores its arguments.
            if (e.Control || VarAC.enter_to_send_message) button_send_Click(sender, e);
        }

        void show_message(string details, string header)
        {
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
        /// Queues the broadcast frame (to, own callsign, via, text) for sending and closes; an
        /// empty text, or a TO that isn't a callsign, is refused with a message.
        /// </summary>
        void button_send_Click(object sender, EventArgs e)
        {
            // Line breaks become spaces before the empty check, so "HI\r\nALL" becomes "HI  ALL"
            // and a text of only blank lines ends up "" and is refused.
            string text = textbox_message.Text.Replace("\r", " ").Replace("\n", " ").Trim();
            string to = textbox_to.Text.Trim().ToUpper();
            if (text == "")
            {
                show_message(messagebox_empty_message_details, messagebox_empty_message_header);
                return;
            }
            // An empty TO skips validation and means all stations, which the log records as "ALL".
            if (to != "" && !VarAC.validate_callsign(to))
            {
                show_message(messagebox_invalid_callsign_details, messagebox_invalid_callsign_header);
                // Focus returns to TO so the callsign can be corrected.
                textbox_to.Select();
                return;
            }
            int limit = Form58.bcast_char_limit();
            // Long text is cut rather than refused: with a limit of 80 and 95 characters, only the
            // first 80 are encoded.
            if (text.Length > limit) text = text.Substring(0, limit);
            // VIA is trimmed and uppercased but not validated, unlike TO.
            byte[] outgoing = VarAC.encode_ax25_message(to, VarAC.mycallsign, textbox_via.Text.Trim().ToUpper(), VarAC.sanitize_text(text));
            VarAC.write_log("Queueing a broadcast to " + (to == "" ? "ALL" : to));
            // The window only enqueues the frame; nothing here transmits it or waits for a result.
            VarAC.queue_relay_notifications_and_broadcast_outgoing.Enqueue(outgoing);
            VarAC.refresh_message_queue_textbox();
            Close();
        }
    }
}
