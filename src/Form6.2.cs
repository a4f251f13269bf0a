/*
 * Builds a fixed-size, always-on-top dialog that lists the typed gestures, emojis, sounds and
 * profile tags, all laid out by InitializeComponent. When the UI language is not English, the
 * constructor opens the language file named by VarAC.ui_language_file_path and looks up one key
 * per caption, each beginning with "gestures_". It swaps a caption only when the lookup returns
 * non-empty text. An "rtl" direction entry flips the heading and info labels to right-to-left. In
 * Linux-compatible mode the gesture and emoji controls are switched to an emoji font.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VarAC
{
    public partial class Form6 : Form
    {
        /// <summary>
        /// Every step after InitializeComponent assigns to controls that call creates, so it must
        /// stay first; moving it later would make the label references null.
        /// </summary>
        public Form6()
        {
            InitializeComponent();
            // Keeps the catalog above other windows, so it stays visible while the user types in
            // the log.
            TopMost = true;
            // The designer text is already English, so no language file is opened for English; any
            // other value, including a misspelled one, goes through the lookup.
            if (VarAC.ui_language != "English")
            {
                IniFile IniFile1;
                IniFile1 = new IniFile(VarAC.ui_language_file_path);
                // A lookup that returns an empty string is treated as an untranslated entry, so
                // the designer text stays in place.
                string localized_text = "";
                // Keys are built by joining this prefix and a control name, e.g. "gestures_" +
                // "label_emojis" gives "gestures_label_emojis".
                string prefix = "gestures_";
                string ltr_rtl = "ltr";
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "form_title");
                if (localized_text != "") this.Text = localized_text;
                //read direction
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "direction");
                // Direction defaults to "ltr" and only the exact lowercase string "rtl" flips it,
                // because == is a case-sensitive comparison; "RTL" leaves every label
                // left-to-right.
                if (localized_text != "") ltr_rtl = localized_text;
                if (ltr_rtl == "rtl")
                {
                    // Only these seven headings and description labels are flipped; the tag names,
                    // the emoji rows and the other description labels keep their designer layout.
                    label_gestures_info.RightToLeft = RightToLeft.Yes;
                    label_embed_info_into_tags_info.RightToLeft = RightToLeft.Yes;
                    label_sounds_ding_info.RightToLeft = RightToLeft.Yes;
                    label_gestures.RightToLeft = RightToLeft.Yes;
                    label_embed_info_into_tags.RightToLeft = RightToLeft.Yes;
                    label_emojis.RightToLeft = RightToLeft.Yes;
                    label_sounds.RightToLeft = RightToLeft.Yes;
                }
                // Each pair below follows the same pattern: look up the key, then overwrite the
                // caption only if the result is non-empty, so a language file may translate any
                // subset of captions.
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_gestures");
                if (localized_text != "") label_gestures.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_gestures_info");
                if (localized_text != "") label_gestures_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_emojis");
                if (localized_text != "") label_emojis.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds");
                if (localized_text != "") label_sounds.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds_ding_info");
                if (localized_text != "") label_sounds_ding_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds_ring_info");
                if (localized_text != "") label_sounds_ring_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds_hihiw_info");
                if (localized_text != "") label_sounds_hihiw_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds_hihim_info");
                if (localized_text != "") label_sounds_hihim_info.Text = localized_text;
                // This key also targets label_sounds_ding_info, so when both keys are present this
                // later value is the one shown.
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_sounds_info");
                if (localized_text != "") label_sounds_ding_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_info_into_tags");
                if (localized_text != "") label_embed_info_into_tags.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_info_into_tags_info");
                if (localized_text != "") label_embed_info_into_tags_info.Text = localized_text;
                // Only the description labels have keys; the tag labels such as <CALL> or <HLOC>
                // are never looked up, so they show the same text in every language.
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_call_info");
                if (localized_text != "") label_embed_tag_call_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_name_info");
                if (localized_text != "") label_embed_tag_name_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_qth_info");
                if (localized_text != "") label_embed_tag_qth_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_loc_info");
                if (localized_text != "") label_embed_tag_loc_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_email_info");
                if (localized_text != "") label_embed_tag_email_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_gpsloc_info");
                if (localized_text != "") label_embed_tag_gpsloc_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_rig_info");
                if (localized_text != "") label_embed_tag_rig_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_ant_info");
                if (localized_text != "") label_embed_tag_ant_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_pwr_info");
                if (localized_text != "") label_embed_tag_pwr_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_frequency_scheduler_info");
                if (localized_text != "") label_embed_tag_frequency_scheduler_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_utc_date_time_info");
                if (localized_text != "") label_embed_tag_utc_date_time_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_my_date_time_info");
                if (localized_text != "") label_embed_tag_my_date_time_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_hcall_info");
                if (localized_text != "") label_embed_tag_hcall_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_hname_info");
                if (localized_text != "") label_embed_tag_hname_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_hqth_info");
                if (localized_text != "") label_embed_tag_hqth_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "label_embed_tag_hloc_info");
                if (localized_text != "") label_embed_tag_hloc_info.Text = localized_text;
                localized_text = VarAC.get_localization_text(IniFile1, prefix + "button_close");
                if (localized_text != "") button_close.Text = localized_text;
                // Runs only on the localized path and leaves the form's result as None before the
                // dialog is shown.
                DialogResult = DialogResult.None;
            }
            // This check does not depend on the language branch, so it applies to English and to
            // localized dialogs alike.
            if (VarAC.linux_compatible_mode == true)
            {
                // Label1 and label3 to label7 hold the gesture words; they and the six read-only
                // emoji boxes get an 8-point Segoe UI Emoji font in place of the designer's
                // Microsoft Sans Serif.
                label1.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                label3.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                label4.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                label5.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                label6.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                label7.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis1.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis2.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis3.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis4.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis5.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
                richtextbox_emojis6.Font = new Font("Segoe UI Emoji", 8, GraphicsUnit.Point);
            }
        }

        /// <summary>
        /// The designer wires this handler to button_close's Click event; it closes the form and
        /// returns no specific dialog result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
