/*
 * Shows an always-on-top QSY popup that counts down once per second and applies a default decision
 * unless the user clicks first. The load handler localizes texts and pauses the beacon outside ALE
 * mode. It then picks the default decision and wait time from the auto-QSY setting and the target
 * frequency, builds the message, starts the timer and may play a sound. Each decision is written
 * to a shared VarAC field: ale_qsy_suggestion_response in ALE mode, qsy_popup_status otherwise. A
 * shared stop flag lets other code close the popup on the next tick without any decision being
 * written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarAC.Properties;

namespace VarAC;

public class Form26 : Form
{
    public static int start_screen_position_x = 50;
    public static int start_screen_position_y = 50;

    /// <summary>
    /// Seconds left before the default decision is applied. The load handler sets it from
    /// qsy_wait_time_sec and each tick decrements it.
    /// </summary>
    private int timer_counter;
    private System.Windows.Forms.Timer tmr;
    /// <summary>
    /// When true, the popup answers an ALE suggestion: the beacon is left alone, no automatic
    /// accept is offered, and results go to ale_qsy_suggestion_response.
    /// </summary>
    private bool ale_mode;
    private IContainer components;
    private Button button_reject;
    private Button button_accept;
    private TextBox textbox_qsy_message;
    private Label label_qsy_header;
    private int qsy_wait_time_sec = 30;
    /// <summary>
    /// The internal code written when the countdown runs out: "ACCEPT", "REJECT" or "REJECT_OOR".
    /// It also decides which button shows the countdown.
    /// </summary>
    private string default_action = "";
    private string custom_message_text = "";
    private string custom_title_text = "";
    /// <summary>
    /// The {{...}} markers in these texts are replaced in the load handler, so a localized text
    /// gets the frequency, action and seconds filled in only where it contains the same markers.
    /// </summary>
    private string default_message_qsy_request = "A QSY request to {{frequency}} has been initiated.";
    private string default_message_qsy_auto_qsy = VarAC.software_name + " will automatically {{action}} this invitation in {{qsy_wait_time_sec}} seconds.";
    private string default_message_qsy_manual_qsy = "Click 'QSY' to QSY now.\r\n\r\nIf you fail to QSY quickly, the link might be closed. HURRY UP!";
    private string default_message_qsy_be_respectful = "Always be respectful to others. Make sure you QSY to a free frequency.";
    private string qsy_accept = "ACCEPT";
    private string qsy_reject = "REJECT";

    /// <summary>
    /// A non-empty custom_title or custom_message overrides the generated title or message;
    /// ale_mode_param defaults to the normal QSY popup.
    /// </summary>
    public Form26(int screen_position_x, int screen_position_y, string custom_title, string custom_message, bool ale_mode_param = false)
    {
        InitializeComponent();
        Form26.start_screen_position_x = screen_position_x;
        Form26.start_screen_position_y = screen_position_y;
        custom_message_text = custom_message;
        custom_title_text = custom_title;
        ale_mode = ale_mode_param;
    }

    private void Form26_Load(object sender, EventArgs e)
    {
        Text = Text.Replace("{{software_name}}", VarAC.software_name);

        if (VarAC.software_id == 2)
        {
            Icon = Resources.app_icon_FenrevoLink;
        }

        Location = new Point(start_screen_position_x, start_screen_position_y);
        TopMost = true;

        if (VarAC.ui_language_from_file)
        {
            var iniFile = new IniFile(VarAC.ui_language_file_path);
            var localizationText = "";
            var section = "qsy_popup_";
            var direction = "ltr";

            localizationText = VarAC.get_localization_text(iniFile, section + "form_default_title");
            if (localizationText != "")
            {
                Text = localizationText;
            }

            localizationText = VarAC.get_localization_text(iniFile, section + "direction");
            if (localizationText != "")
            {
                direction = localizationText;
            }

            if (direction == "rtl")
            {
                textbox_qsy_message.RightToLeft = RightToLeft.Yes;
                RightToLeft = RightToLeft.Yes;
            }

            // button_accept
            localizationText = VarAC.get_localization_text(iniFile, section + "button_accept");
            if (localizationText != "")
            {
                button_accept.Text = localizationText;
            }

            // button_reject
            localizationText = VarAC.get_localization_text(iniFile, section + "button_reject");
            if (localizationText != "")
            {
                button_reject.Text = localizationText;
            }

            // label_qsy_header
            localizationText = VarAC.get_localization_text(iniFile, section + "label_qsy_header");
            if (localizationText != "")
            {
                label_qsy_header.Text = localizationText;
            }

            // default_message_qsy_request
            localizationText = VarAC.get_localization_text(iniFile, section + "default_message_qsy_request");
            if (localizationText != "")
            {
                default_message_qsy_request = localizationText;
            }

            // default_message_qsy_auto_qsy
            localizationText = VarAC.get_localization_text(iniFile, section + "default_message_qsy_auto_qsy");
            if (localizationText != "")
            {
                default_message_qsy_auto_qsy = localizationText;
            }

            // default_message_qsy_manual_qsy
            localizationText = VarAC.get_localization_text(iniFile, section + "default_message_qsy_manual_qsy");
            if (localizationText != "")
            {
                default_message_qsy_manual_qsy = localizationText;
            }

            // default_message_qsy_be_respectful
            localizationText = VarAC.get_localization_text(iniFile, section + "default_message_qsy_be_respectful");
            if (localizationText != "")
            {
                default_message_qsy_be_respectful = localizationText;
            }

            // qsy_accept
            localizationText = VarAC.get_localization_text(iniFile, section + "qsy_accept");
            if (localizationText != "")
            {
                qsy_accept = localizationText;
            }

            // qsy_reject
            localizationText = VarAC.get_localization_text(iniFile, section + "qsy_reject");
            if (localizationText != "")
            {
                qsy_reject = localizationText;
            }
        }

        // The beacon's current paused state is saved in qsy_popup_beacon_paused_status_before
        // before the beacon is forced to paused; in ALE mode neither field is touched.
        if (!ale_mode)
        {
            VarAC.qsy_popup_beacon_paused_status_before = VarAC.beacon_paused;
            VarAC.beacon_paused = true;
        }

        var action = "";

        // Example: if auto QSY is allowed and the frequency passes
        // check_allowed_auto_qsy_to_frequency, the default is ACCEPT after 10 s, or after 60 s
        // while a PACTOR level change expects a reconnect. A disallowed frequency gives REJECT_OOR
        // after 30 s. Auto QSY off, or ALE mode, gives REJECT after 30 s.
        if (VarAC.allow_auto_qsy == true && !ale_mode)
        {
            var freq = VarAC.qsy_popup_frequency;
            if (VarAC.check_allowed_auto_qsy_to_frequency(VarAC.qsy_popup_frequency) == true)
            {
                default_action = "ACCEPT";
                // action holds the localized word inserted into the message, while default_action
                // holds the internal code that gets written out.
                action = qsy_accept;
                qsy_wait_time_sec = 10;
                if (VarAC.pactor_change_level_mid_link_expecting_reconnect == true)
                {
                    qsy_wait_time_sec = 60;
                }
            }
            else
            {
                default_action = "REJECT_OOR";
                action = qsy_reject;
                qsy_wait_time_sec = 30;
            }
        }
        else
        {
            default_action = "REJECT";
            action = qsy_reject;
            qsy_wait_time_sec = 30;
        }

        if (custom_title_text != "")
        {
            Text = custom_title_text;
        }

        // The auto-QSY paragraph depends only on allow_auto_qsy. So in ALE mode with auto QSY on,
        // the default text reads "... will automatically REJECT this invitation in 30 seconds."
        if (custom_message_text == "")
        {
            var message = default_message_qsy_request.Replace("{{frequency}}", VarAC.convert_freq_long_to_string(VarAC.qsy_popup_frequency)) + "\r\n\r\n";
            if (VarAC.allow_auto_qsy == true)
            {
                message += default_message_qsy_auto_qsy.Replace("{{action}}", action).Replace("{{qsy_wait_time_sec}}", qsy_wait_time_sec.ToString()) + "\r\n\r\n";
            }
            else
            {
                message += default_message_qsy_manual_qsy;
            }
            message += default_message_qsy_be_respectful;
            textbox_qsy_message.Text = message;
        }
        else
        {
            textbox_qsy_message.Text = custom_message_text;
        }

        // The countdown starts only after the wait time has been chosen above, so it always
        // matches the seconds quoted in the message.
        timer_counter = qsy_wait_time_sec;

        tmr = new System.Windows.Forms.Timer();
        tmr.Tick += tmr_Tick;
        tmr.Interval = 1000;
        tmr.Start();
        // A closed window's timer would tick on in the console's loop.
        FormClosed += (s, e) => tmr.Stop();

        if (VarAC.play_sound_qsy_invitation == true)
        {
            if (VarAC.debug_mode == true)
            {
                VarAC.write_log("Playing QSY sound");
            }

            VarAC.play_sound(Resource1.qsy, 0);
        }

        DialogResult = DialogResult.None;
        ui_uplift.apply(this, button_accept);
    }

    private void tmr_Tick(object sender, EventArgs e)
    {
        // The shared flag is cleared before closing so that it cannot also close the next popup on
        // its first tick; no decision is written on this path.
        if (VarAC.qsy_popup_form_thread_stop_signal == true)
        {
            VarAC.qsy_popup_form_thread_stop_signal = false;
            tmr.Stop();
            Close();
            return;
        }

        // Re-asserting TopMost and activating the form on every tick keeps the popup in front and
        // focused for the whole countdown.
        TopMost = true;
        Activate();

        timer_counter--;

        // Example: with a 10 s wait, the tenth tick brings the counter to 0, stops the timer,
        // writes default_action and closes the form. The button text below is still updated once
        // more, to "(0)".
        if (timer_counter == 0)
        {
            tmr.Stop();

            if (ale_mode == true)
            {
                VarAC.ale_qsy_suggestion_response = default_action;
            }
            else
            {
                VarAC.qsy_popup_status = default_action;
            }

            Close();
        }

        // The countdown is shown on the button for the default decision, e.g. "QSY (9)" after the
        // first tick of a 10 s ACCEPT, or "REJECT (29)" for a 30 s reject.
        if (default_action == "ACCEPT")
        {
            button_accept.Text = "QSY" + " (" + timer_counter.ToString() + ")";
        }
        else
        {
            button_reject.Text = "REJECT" + " (" + timer_counter.ToString() + ")";
        }
    }

    private void button_reject_Click(object sender, EventArgs e)
    {
        // Stopping the timer first means no later tick can write default_action over the user's
        // choice. The null-conditional covers a click that arrives before the load handler has
        // created the timer.
        tmr?.Stop();

        if (ale_mode == true)
        {
            VarAC.ale_qsy_suggestion_response = "REJECT";
        }
        else
        {
            VarAC.qsy_popup_status = "REJECT";
        }

        Close();
    }

    private void button_accept_Click(object sender, EventArgs e)
    {
        tmr?.Stop();

        if (ale_mode == true)
        {
            VarAC.ale_qsy_suggestion_response = "ACCEPT";
        }
        else
        {
            VarAC.qsy_popup_status = "ACCEPT";
        }
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(Form26));
        button_reject = new Button();
        button_accept = new Button();
        textbox_qsy_message = new TextBox();
        label_qsy_header = new Label();
        SuspendLayout();

        // button_reject
        button_reject.Location = new Point(248, 247);
        button_reject.Name = "button_reject";
        button_reject.Size = new Size(106, 27);
        button_reject.TabIndex = 7;
        button_reject.Text = "REJECT";
        button_reject.UseVisualStyleBackColor = true;
        button_reject.Click += button_reject_Click;

        // button_accept
        button_accept.Location = new Point(99, 247);
        button_accept.Name = "button_accept";
        button_accept.Size = new Size(106, 27);
        button_accept.TabIndex = 6;
        button_accept.Text = "QSY";
        button_accept.UseVisualStyleBackColor = true;
        button_accept.Click += button_accept_Click;

        // textbox_qsy_message
        textbox_qsy_message.AcceptsReturn = true;
        textbox_qsy_message.BorderStyle = BorderStyle.None;
        textbox_qsy_message.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
        textbox_qsy_message.Location = new Point(12, 55);
        textbox_qsy_message.Multiline = true;
        textbox_qsy_message.Name = "textbox_qsy_message";
        textbox_qsy_message.ReadOnly = true;
        textbox_qsy_message.Size = new Size(463, 181);
        textbox_qsy_message.TabIndex = 9;

        // label_qsy_header
        label_qsy_header.BackColor = Color.Bisque;
        label_qsy_header.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
        label_qsy_header.Location = new Point(12, 9);
        label_qsy_header.Margin = new Padding(2, 0, 2, 0);
        label_qsy_header.Name = "label_qsy_header";
        label_qsy_header.Size = new Size(464, 32);
        label_qsy_header.TabIndex = 10;
        label_qsy_header.Text = "QSY NOW";
        label_qsy_header.TextAlign = ContentAlignment.MiddleCenter;

        // Form26
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(487, 281);
        Controls.Add(label_qsy_header);
        Controls.Add(textbox_qsy_message);
        Controls.Add(button_reject);
        Controls.Add(button_accept);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Form26";
        Text = "QSY";
        TopMost = true;
        Load += Form26_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
