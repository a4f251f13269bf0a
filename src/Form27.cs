/*
 * Shows a vmail relay alert that closes itself after 30 seconds unless the user closes it first;
 * it returns no decision. The load handler positions the window, applies any localized texts and
 * starts a one-second timer. Each tick shows the remaining seconds on the close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarAC.Properties;

namespace VarAC;

public class Form27 : Form
{
    public static int start_screen_position_x = 50;
    public static int start_screen_position_y = 50;

    private int timer_counter;
    private System.Windows.Forms.Timer tmr;
    private IContainer components;
    private TextBox textbox_send_vmail_on_cf_alert;
    private Button button_close;
    /// <summary>
    /// Countdown length in seconds; the load handler copies it into timer_counter.
    /// </summary>
    private int close_wait_time = 30;
    /// <summary>
    /// Base text for the countdown label. A localized value replaces it, and each tick appends the
    /// remaining seconds, e.g. "CLOSE (29)".
    /// </summary>
    private string button_close_text = "CLOSE";

    public Form27(int screen_position_x, int screen_position_y)
    {
        InitializeComponent();
        Form27.start_screen_position_x = screen_position_x;
        Form27.start_screen_position_y = screen_position_y;
    }

    private void Form27_Load(object sender, EventArgs e)
    {
        if (VarAC.software_id == 2)
        {
            Icon = Resources.app_icon_FenrevoLink;
        }

        Location = new Point(start_screen_position_x, start_screen_position_y);

        var direction = "ltr";

        if (VarAC.ui_language_from_file)
        {
            var iniFile = new IniFile(VarAC.ui_language_file_path);
            var localizationText = "";
            var section = "vmail_relay_alert_";

            localizationText = VarAC.get_localization_text(iniFile, section + "form_title");
            if (localizationText != "")
            {
                Text = localizationText;
            }

            localizationText = VarAC.get_localization_text(iniFile, section + "direction");
            if (localizationText != "")
            {
                direction = localizationText;
            }

            // Only the exact value "rtl" changes the reading order, and only for the message text
            // box.
            if (direction == "rtl")
            {
                textbox_send_vmail_on_cf_alert.RightToLeft = RightToLeft.Yes;
            }

            // textbox_send_vmail_on_cf_alert
            localizationText = VarAC.get_localization_text(iniFile, section + "textbox_send_vmail_on_cf_alert");
            if (localizationText != "")
            {
                textbox_send_vmail_on_cf_alert.Text = localizationText;
            }


            // button_close
            localizationText = VarAC.get_localization_text(iniFile, section + "button_close");
            if (localizationText != "")
            {
                button_close_text = localizationText;
            }
            // The button is assigned here only when a language file is in use; otherwise the
            // designer text "CLOSE" already matches the field's default.
            button_close.Text = button_close_text;
        }

        timer_counter = close_wait_time;

        tmr = new System.Windows.Forms.Timer();
        tmr.Tick += tmr_Tick;
        tmr.Interval = 1000;
        tmr.Start();
        // A closed window's timer would tick on in the console's loop.
        FormClosed += (s, e) => tmr.Stop();

        DialogResult = DialogResult.None;
        ui_uplift.apply(this, null);
    }

    private void tmr_Tick(object sender, EventArgs e)
    {
        timer_counter--;

        // The thirtieth tick brings the counter to 0, stops the timer and closes the form; the
        // label is still rewritten once more, to "(0)".
        if (timer_counter == 0)
        {
            tmr.Stop();
            Close();
        }

        button_close.Text = button_close_text + " (" + timer_counter.ToString() + ")";
    }

    /// <summary>
    /// Closing by hand needs no extra cleanup, because the FormClosed handler added on load stops
    /// the timer.
    /// </summary>
    private void button_close_Click(object sender, EventArgs e)
    {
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
        var resources = new ComponentResourceManager(typeof(Form27));
        textbox_send_vmail_on_cf_alert = new TextBox();
        button_close = new Button();
        SuspendLayout();

        // textbox_send_vmail_on_cf_alert
        textbox_send_vmail_on_cf_alert.AcceptsReturn = true;
        textbox_send_vmail_on_cf_alert.BorderStyle = BorderStyle.None;
        textbox_send_vmail_on_cf_alert.Location = new Point(12, 12);
        textbox_send_vmail_on_cf_alert.Multiline = true;
        textbox_send_vmail_on_cf_alert.Name = "textbox_send_vmail_on_cf_alert";
        textbox_send_vmail_on_cf_alert.ReadOnly = true;
        textbox_send_vmail_on_cf_alert.Size = new Size(304, 167);
        textbox_send_vmail_on_cf_alert.TabIndex = 12;
        textbox_send_vmail_on_cf_alert.Text = resources.GetString("textbox_send_vmail_on_cf_alert.Text");

        // button_close
        button_close.Location = new Point(102, 195);
        button_close.Name = "button_close";
        button_close.Size = new Size(108, 27);
        button_close.TabIndex = 11;
        button_close.Text = "CLOSE";
        button_close.UseVisualStyleBackColor = true;
        button_close.Click += button_close_Click;

        // Form27
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(328, 234);
        Controls.Add(textbox_send_vmail_on_cf_alert);
        Controls.Add(button_close);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Form27";
        Text = "VMail relay alert";
        Load += Form27_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
