/*
 * Shows a fixed-size "Gestures Catalog" dialog that lists the strings users can type to send
 * gestures, emojis and sounds, and the profile tags that can be embedded in messages. The
 * constructor first builds the controls with their default English texts. If a language file is
 * enabled, it then replaces each text with a translated one and can switch the headings and
 * paragraphs to right-to-left. The Load handler picks the window icon and calls ui_uplift.apply.
 * Closing the dialog by any route clears the shared VarAC.gestures_form_is_open flag.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form6 : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because every step below reads or changes controls
        /// that it creates.
        /// </summary>
        public Form6()
        {
            InitializeComponent();
            // Keeps the catalog above other windows while it is open.
            TopMost = true;

            // Localization runs only when the shared flag is set; otherwise every control keeps
            // the text set by InitializeComponent.
            if (VarAC.ui_language_from_file)
            {
                // A single IniFile instance, opened from the shared path, serves every lookup
                // below.
                IniFile ini_language_file = new IniFile(VarAC.ui_language_file_path);
                string get_language_string;
                // Each key is this prefix plus a name, mostly the control's own name; for example
                // "gestures_" + "label_sounds" gives "gestures_label_sounds". A new translatable
                // control should follow the same pattern.
                string group_name_in_file = "gestures_";
                // Left-to-right is the default; only the exact, case-sensitive value "rtl" from
                // the file changes the layout. Any other value, such as "RTL" or "right", leaves
                // it left-to-right.
                string layout_direction = "ltr";

                // Every lookup below follows the same rule: an empty result means there is no
                // translation and the default text stays; a non-empty result replaces it. A
                // missing key therefore never blanks a label.
                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "form_title");
                if (get_language_string != "")
                {
                    this.Text = get_language_string;
                }

                // The direction key only sets layout_direction; it is never shown as text.
                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "direction");
                if (get_language_string != "")
                {
                    layout_direction = get_language_string;
                }

                // Only seven controls are flipped: the three headings, the two explanatory
                // paragraphs, the emojis heading and the ding description. The tag names, the
                // other sound descriptions, the gesture strings and the emoji boxes stay
                // left-to-right.
                if(layout_direction == "rtl") 
                    {   
                        label_gestures_info.RightToLeft = RightToLeft.Yes;
                        label_embed_info_into_tags_info.RightToLeft = RightToLeft.Yes;
                        label_sounds_ding_info.RightToLeft = RightToLeft.Yes;
                        label_gestures.RightToLeft = RightToLeft.Yes;
                        label_embed_info_into_tags.RightToLeft = RightToLeft.Yes;
                        label_emojis.RightToLeft = RightToLeft.Yes;
                        label_sounds.RightToLeft = RightToLeft.Yes;
                    }


                // Headings and descriptions are translated. The literal tags such as <CALL> and
                // the gesture strings such as HIHI! and DING! have no lookup, so they always keep
                // their designer text.
                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_gestures");
                if (get_language_string != "")
                {
                    label_gestures.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_gestures_info");
                if (get_language_string != "")
                {
                    label_gestures_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_emojis");
                if (get_language_string != "")
                {
                    label_emojis.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_sounds");
                if (get_language_string != "")
                {
                    label_sounds.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_sounds_ding_info");
                if (get_language_string != "")
                {
                    label_sounds_ding_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_sounds_ring_info");
                if (get_language_string != "")
                {
                    label_sounds_ring_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_sounds_hihiw_info");
                if (get_language_string != "")
                {
                    label_sounds_hihiw_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_sounds_hihim_info");
                if (get_language_string != "")
                {
                    label_sounds_hihim_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_info_into_tags");
                if (get_language_string != "")
                {
                    label_embed_info_into_tags.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_info_into_tags_info");
                if (get_language_string != "")
                {
                    label_embed_info_into_tags_info.Text = get_language_string;
                }

                // The per-tag descriptions follow, for this station's fields first and then, from
                // the hcall entry on, for the other station's fields.
                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_call_info");
                if (get_language_string != "")
                {
                    label_embed_tag_call_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_name_info");
                if (get_language_string != "")
                {
                    label_embed_tag_name_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_qth_info");
                if (get_language_string != "")
                {
                    label_embed_tag_qth_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_loc_info");
                if (get_language_string != "")
                {
                    label_embed_tag_loc_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_email_info");
                if (get_language_string != "")
                {
                    label_embed_tag_email_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_gpsloc_info");
                if (get_language_string != "")
                {
                    label_embed_tag_gpsloc_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_rig_info");
                if (get_language_string != "")
                {
                    label_embed_tag_rig_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_ant_info");
                if (get_language_string != "")
                {
                    label_embed_tag_ant_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_pwr_info");
                if (get_language_string != "")
                {
                    label_embed_tag_pwr_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_frequency_scheduler_info");
                if (get_language_string != "")
                {
                    label_embed_tag_frequency_scheduler_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_utc_date_time_info");
                if (get_language_string != "")
                {
                    label_embed_tag_utc_date_time_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_my_date_time_info");
                if (get_language_string != "")
                {
                    label_embed_tag_my_date_time_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_hcall_info");
                if (get_language_string != "")
                {
                    label_embed_tag_hcall_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_hname_info");
                if (get_language_string != "")
                {
                    label_embed_tag_hname_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_hqth_info");
                if (get_language_string != "")
                {
                    label_embed_tag_hqth_info.Text = get_language_string;
                }

                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "label_embed_tag_hloc_info");
                if (get_language_string != "")
                {
                    label_embed_tag_hloc_info.Text = get_language_string;
                }

                // The Close button caption is translated like the labels; its Click handler does
                // not depend on the text.
                get_language_string = VarAC.get_localization_text(ini_language_file, group_name_in_file + "button_close");
                if (get_language_string != "")
                {
                    button_close.Text = get_language_string;
                }
                // This reset to None sits inside the localization branch, so it runs only when a
                // language file is in use.
                this.DialogResult = DialogResult.None;
            }

            // In Linux compatible mode, the six gesture labels and six emoji boxes switch from the
            // designer font to Segoe UI Emoji at 8 points. Each control gets its own Font
            // instance.
            if(VarAC.linux_compatible_mode)
            {
                label1.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                label3.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                label4.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                label5.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                label6.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                label7.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis1.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis2.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis3.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis4.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis5.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
                richtextbox_emojis6.Font = new System.Drawing.Font("Segoe UI Emoji", 8F, System.Drawing.GraphicsUnit.Point);
            }
        }

        /// <summary>
        /// Wired to the Close button in the designer. Close raises FormClosing, so
        /// Form6_FormClosing also runs on this path.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every close route, whether the button or the title-bar close box. The handler
        /// never sets e.Cancel, so the close always goes ahead and the shared open flag always ends
        /// up false.
        /// </summary>
        private void Form6_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.gestures_form_is_open = false;
        }

        /// <summary>
        /// Load runs after the constructor and before the form is first shown, so the icon set here
        /// replaces the one loaded from resources by InitializeComponent.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            // Only software_id 2 changes the icon; any other value keeps the designer icon.
            if (VarAC.software_id == 2)
            {
                Icon = Properties.Resources.app_icon_SylaRio;
            }
            // Runs last on every load, after the icon choice, with this form and a null second
            // argument.
            ui_uplift.apply(this, null);
        }
    }
}
