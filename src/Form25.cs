/*
 * Shows a small always-on-top dialog that explains verbose SNR and asks the user to accept or
 * reject it. The choice is passed back through the shared
 * VarAC.verbose_snr_invitation_form_response field as "ACCEPT" or "REJECT" just before the window
 * closes. The constructor stores the requested position in static fields. The load handler then
 * places the window there, applies any localized texts from the language file, and calls
 * ui_uplift.apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarAC.Properties;

namespace VarAC;

public class Form25 : Form
{
    /// <summary>
    /// These are static, so the position passed to the most recent constructor is shared by every
    /// instance, and the load handler reads it back from here.
    /// </summary>
    public static int start_screen_position_x = 50;
    public static int start_screen_position_y = 50;

    private IContainer components;
    private Label label_verbose_snr_explained;
    private Button button_reject;
    private Button button_accept;

    public Form25(int screen_position_x, int screen_position_y)
    {
        InitializeComponent();
        Form25.start_screen_position_x = screen_position_x;
        Form25.start_screen_position_y = screen_position_y;
    }

    private void Form25_Load(object sender, EventArgs e)
    {
        if (VarAC.software_id == 2)
        {
            Icon = Resources.app_icon_FenrevoLink;
        }

        Location = new Point(start_screen_position_x, start_screen_position_y);
        TopMost = true;

        // A lookup that returns an empty string leaves the designer text in place, so a language
        // file may supply only some keys. Each key is the section prefix plus a control name, e.g.
        // verbose_snr_invitation_button_accept.
        if (VarAC.ui_language_from_file)
        {
            var iniFile = new IniFile(VarAC.ui_language_file_path);
            var localizationText = "";
            var direction = "ltr";
            var section = "verbose_snr_invitation_";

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

            // Only the exact value "rtl" changes the reading order, and only for the explanatory
            // label.
            if (direction == "rtl")
            {
                label_verbose_snr_explained.RightToLeft = RightToLeft.Yes;
            }

            // label_verbose_snr_explained
            localizationText = VarAC.get_localization_text(iniFile, section + "label_verbose_snr_explained");
            if (localizationText != "")
            {
                label_verbose_snr_explained.Text = localizationText;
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
        }

        DialogResult = DialogResult.None;
        ui_uplift.apply(this, button_accept);
    }

    /// <summary>
    /// Closing through the title bar writes no response, so the shared field keeps whatever value
    /// it held before.
    /// </summary>
    private void button_reject_Click(object sender, EventArgs e)
    {
        VarAC.verbose_snr_invitation_form_response = "REJECT";
        Close();
    }

    private void button_accept_Click(object sender, EventArgs e)
    {
        VarAC.verbose_snr_invitation_form_response = "ACCEPT";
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
        var resources = new ComponentResourceManager(typeof(Form25));
        label_verbose_snr_explained = new Label();
        button_reject = new Button();
        button_accept = new Button();
        SuspendLayout();

        // label_verbose_snr_explained
        label_verbose_snr_explained.Location = new Point(12, 9);
        label_verbose_snr_explained.Name = "label_verbose_snr_explained";
        label_verbose_snr_explained.Size = new Size(307, 91);
        label_verbose_snr_explained.TabIndex = 5;
        label_verbose_snr_explained.Text = resources.GetString("label_verbose_snr_explained.Text");

        // button_reject
        button_reject.Location = new Point(174, 120);
        button_reject.Name = "button_reject";
        button_reject.Size = new Size(85, 27);
        button_reject.TabIndex = 4;
        button_reject.Text = "REJECT";
        button_reject.UseVisualStyleBackColor = true;
        button_reject.Click += button_reject_Click;

        // button_accept
        button_accept.Location = new Point(60, 120);
        button_accept.Name = "button_accept";
        button_accept.Size = new Size(85, 27);
        button_accept.TabIndex = 3;
        button_accept.Text = "ACCEPT";
        button_accept.UseVisualStyleBackColor = true;
        button_accept.Click += button_accept_Click;

        // Form25
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(331, 159);
        Controls.Add(label_verbose_snr_explained);
        Controls.Add(button_reject);
        Controls.Add(button_accept);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Form25";
        Text = "Verbose SNR invitation";
        TopMost = true;
        Load += Form25_Load;
        ResumeLayout(false);
    }
}
