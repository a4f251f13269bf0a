/*
 * Asks, with a 30-second countdown, whether to accept an incoming file or VMail attachment larger
 * than the incoming size limit. The answer reaches the main window as a tag queued in
 * VarAC.enqueue_message_from_other_form. Load builds the alert text, optionally localized, fills
 * in the size and the limit, then starts a one-second timer. Accept queues the ready tag and sets
 * VarAC.file_incoming. Reject, the countdown reaching zero, or a title-bar close each queue the
 * abort tag, while the stop signal closes the form without queuing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form37 : Form
    {
        /// <summary>
        /// Static and shared, so the last constructor called sets them for every instance.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Seconds left before the automatic reject, counted down from wait_time_sec by tmr_Tick.
        /// </summary>
        private int timer_counter;
        private int wait_time_sec = 30;
        private string default_action = "REJECT";
        /// <summary>
        /// Size shown in the alert; only the three-argument constructor sets it.
        /// </summary>
        public long file_incoming_size_value;
        private System.Windows.Forms.Timer tmr;
        private string custom_message_text = "";
        private string custom_title_text = "";
        /// <summary>
        /// Set by every path that has already queued a tag, so the FormClosing handler does not
        /// queue a second one.
        /// </summary>
        private bool answered;
        /// <summary>
        /// Templates whose {{...}} placeholders Load replaces with the incoming size and the limit.
        /// </summary>
        public string text_label_incoming_file_size_alert = "Your partner is trying to send you a file that is larger than the your incoming file size limit (defined under the settings menu).\n\nIncoming file size: {{file_incoming_size}} Bytes.\nYour incoming file size limit: {{file_incoming_file_size_limit}} Bytes\n\nDo you wish to receive this file?";
        public string text_label_incoming_vmail_attachment_size_alert = "Your partner is trying to send you a VMail with an attachment that is larger than your incoming file size limit (defined under the settings menu).\n\nAttachment size: {{file_incoming_size}} Bytes.\nYour incoming file size limit: {{file_incoming_file_size_limit}} Bytes\n\nRejecting it rejects the whole VMail. Do you wish to receive this VMail?";
        public Form37()
        {
            InitializeComponent();
        }
        public Form37(int screen_position_x, int screen_position_y, long file_incoming_size)
        {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            this.file_incoming_size_value = file_incoming_size;
        }
        private void Form37_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2)
            {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;
            // Each key gets the "incoming_file_size_alert_" prefix and is applied only when the
            // lookup returns non-empty text.
            if (VarAC.ui_language_from_file)
            {
                IniFile ini = new IniFile(VarAC.ui_language_file_path);
                string temp = "";
                string section_name = "incoming_file_size_alert_";
                string direction = "ltr";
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
                // RTL flips both the label and the whole form.
                if (direction == "rtl")
                {
                    this.label_incoming_file_size_alert.RightToLeft = RightToLeft.Yes;
                    this.RightToLeft = RightToLeft.Yes;
                }
                temp = VarAC.get_localization_text(ini, section_name + "label_incoming_file_size_alert");
                if (temp != "")
                {
                    text_label_incoming_file_size_alert = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "button_accept");
                if (temp != "")
                {
                    this.button_accept.Text = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "button_reject");
                if (temp != "")
                {
                    this.button_reject.Text = temp;
                }
                temp = VarAC.get_localization_text(ini, section_name + "label_incoming_vmail_attachment_size_alert");
                if (temp != "")
                {
                    text_label_incoming_vmail_attachment_size_alert = temp;
                }
            }
            // The VMail template replaces the file template after localization, so a localized
            // VMail text is the one used when a VMail package is incoming.
            if(VarAC.vmail_package_incoming)
            {
                text_label_incoming_file_size_alert = text_label_incoming_vmail_attachment_size_alert;
            }
            // For example, a 50000-byte file against a 20000-byte limit reads "Incoming file size:
            // 50000 Bytes." and "Your incoming file size limit: 20000 Bytes".
            text_label_incoming_file_size_alert = text_label_incoming_file_size_alert.Replace("{{file_incoming_size}}", this.file_incoming_size_value.ToString()).Replace("{{file_incoming_file_size_limit}}", VarAC.file_incoming_file_size_limit.ToString());
            this.label_incoming_file_size_alert.Text = text_label_incoming_file_size_alert;
            var form = new Form() { TopMost = true, Size = new Size(0, 0), StartPosition = FormStartPosition.CenterParent };
            var task = System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(30)).ContinueWith((t) => { form.Close(); }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            // The count starts at wait_time_sec (30) and the timer fires every 1000 ms, so the
            // automatic reject comes about 30 seconds after Load.
            timer_counter = wait_time_sec;
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += new EventHandler(this.tmr_Tick);
            tmr.Interval = 1000;
            tmr.Start();
            // A closed window's timer would tick on in the console's loop.
            this.FormClosed += (s, e) => tmr.Stop();
            // A close with no choice (its title bar) answers as REJECT; a stop signal answers nothing.
            this.FormClosing += (s, e) => { if (!answered && !VarAC.incoming_file_alert_form_thread_stop_signal) VarAC.enqueue_message_from_other_form = VarAC.tag_send_file_abort; };
            this.DialogResult = DialogResult.None;

            ui_uplift.apply(this, this.button_accept);
        }
        private void tmr_Tick(object sender, EventArgs e)
        {
            // Checked first on each tick. A stop signal closes the form without setting answered,
            // and because the signal is still set, the FormClosing handler queues nothing.
            if (VarAC.incoming_file_alert_form_thread_stop_signal)
            {
                tmr.Stop();
                this.Close();
                return;
            }
            // For example, the first tick takes 30 to 29 and the button shows "REJECT (29)". On
            // the tick that reaches 0, the abort tag is queued exactly as a manual reject would
            // queue it.
            timer_counter--;
            if (timer_counter == 0)
            {
                tmr.Stop();
                answered = true;
                VarAC.enqueue_message_from_other_form = VarAC.tag_send_file_abort; // send file reject tag
                this.Close();
            }
            // Rewrites the reject button every tick with the fixed word REJECT and the seconds
            // left.
            this.button_reject.Text = "REJECT (" + timer_counter.ToString() + ")";
        }
        private void button_reject_Click(object sender, EventArgs e)
        {
            answered = true;
            VarAC.enqueue_message_from_other_form = VarAC.tag_send_file_abort; // send file abort tag
            this.Close();
        }

        private void button_accept_Click(object sender, EventArgs e)
        {
            // Only this path sets VarAC.file_incoming to true, alongside queuing the ready tag.
            answered = true;
            VarAC.enqueue_message_from_other_form = VarAC.tag_send_file_ready; // send file accept tag
            VarAC.file_incoming = true;
            this.Close();
        }
    }
}
