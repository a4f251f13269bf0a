/*
 * Hosts the rig-control side of the settings form: radio-button handlers record the chosen PTT,
 * frequency and CAT link methods in ptt_method, freq_method and cat_control_method, then enable or
 * disable the matching control groups. Small helper methods do the enabling and disabling. Several
 * of them also set Checked on other radio buttons, which can raise those buttons' handlers in
 * turn. Static methods then drive a rig described by a VarAC.rig_link, either through an flrig
 * XML-RPC proxy or through an OmniRig engine. Every OmniRig call first runs StartOmniRig to create
 * the engine and pick a rig, and clears the engine again afterwards. Errors from the rig calls go
 * to the rig_link's log instead of reaching the caller, except those raised inside StartOmniRig.
 */
using CookComputing.XmlRpc;
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Runs as the form closes: releases both serial ports, then raises the shared
        /// VarAC.load_configs flag.
        /// </summary>
        private void Form4_Closing(object sender, FormClosingEventArgs e)
        {
            // One try covers all four calls, so an exception from any of them, such as a port that
            // was never created, is swallowed and the remaining calls in the block are skipped.
            try
            {
                port.Close();
                port.Dispose();
                dtr_rts_port.Close();
                dtr_rts_port.Dispose();
            }
            catch { }

            // Set whether or not the ports closed cleanly, because it sits after the try/catch.
            VarAC.load_configs = true;
        }

        /// <summary>
        /// Shows the monitoring explanation in a Yes/No box and opens the related web page when the
        /// user answers Yes.
        /// </summary>
        private void label_what_is_varahf_monitoring_Click(object sender, EventArgs e)
        {
            // Copies the localized header and body text before they are passed to the dialog.
            string form4_messagebox_what_is_varahf_monitoring_header = messagebox_what_is_varahf_monitoring_header;
            string form4_messagebox_what_is_varahf_monitoring_details = messagebox_what_is_varahf_monitoring_details;

            // Starts as No, so anything other than an explicit Yes leaves the browser closed.
            DialogResult check_msg_what_is_varahf_monitoring = DialogResult.No;

            // For right-to-left languages, RightAlign and RtlReading are added so the text lays
            // out in the reading direction.
            if (direction == "rtl")
            {
                check_msg_what_is_varahf_monitoring = MessageBox.Show(form4_messagebox_what_is_varahf_monitoring_details,
                                                    form4_messagebox_what_is_varahf_monitoring_header,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                check_msg_what_is_varahf_monitoring = MessageBox.Show(form4_messagebox_what_is_varahf_monitoring_details,
                                                    form4_messagebox_what_is_varahf_monitoring_header,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }

            // Process.Start with a web address opens it in the system's default handler.
            if (check_msg_what_is_varahf_monitoring == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("https://www.product-site.example/post/lets-talk-about-vara-monitoring");
            }
        }
        /// <summary>
        /// Selects CAT (serial command) PTT. The form's radio buttons raise CheckedChanged both
        /// when they become checked and when they become unchecked, so every handler here acts only
        /// when its own button is checked.
        /// </summary>
        private void radiobutton_ptt_cat_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_cat.Checked)
            {
                ptt_method = "CAT";

                //to avoid interference
                if (radiobutton_freq_ctl_omnirig.Checked == false)
                {
                    // The OmniRig, flrig and hamlib groups are turned off only when frequency
                    // control is not also using them, so a shared backend stays usable.
                    omnirig_elements_state(false);
                }

                if (radiobutton_freq_ctl_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }

                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                // Unchecking the VOX and DTR/RTS radios raises their handlers, but those return at
                // once because their buttons are no longer checked.
                ptt_vox_elements_state(false);
                ptt_dtr_rts_elements_state(false);
                hamlib_elements_state(false);
                // Sets radiobutton_ptt_cat.Checked, which is already true here, and enables the
                // CAT PTT combo and configuration group, unless the PACTOR modem rule in
                // ptt_comport_elements_state keeps the group off.
                ptt_comport_elements_state(true);

                // CAT PTT can be keyed by hand, so the manual PTT test buttons are enabled.
                button_ptt_on.Enabled = true;
                button_ptt_off.Enabled = true;
            }
        }
        /// <summary>
        /// Selects OmniRig for PTT, but only when the full radio-control feature is unlocked.
        /// </summary>
        private void radiobutton_ptt_omnirig_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_omnirig.Checked)
            {
                // When the feature is locked, the else branch shows the upgrade popup and moves
                // the selection back to CAT PTT, which runs the CAT handler.
                if (VarAC.feature_radio_full_control)
                {
                    ptt_method = "OMNIRIG";

                    //to avoid interference
                    ptt_vox_elements_state(false);

                    if (radiobutton_freq_ctl_flrig.Checked == false)
                    {
                        flrig_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_hamlib.Checked == false)
                    {
                        hamlib_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_cat.Checked == false)
                    {
                        // The CAT port settings are kept enabled while frequency control still
                        // uses CAT.
                        ptt_comport_elements_state(false);
                    }

                    ptt_dtr_rts_elements_state(false);
                    omnirig_elements_state(true);

                    button_ptt_on.Enabled = true;
                    button_ptt_off.Enabled = true;
                }
                else
                {
                    // Opens the upgrade popup, passing 12.
                    VarAC.open_software_upgrade_popup(12);
                    // Checking CAT PTT unchecks this button and re-runs the CAT PTT handler, so
                    // the form ends up in a consistent CAT state.
                    radiobutton_ptt_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects flrig for PTT under the same feature gate. OmniRig controls are turned off
        /// unconditionally first and then again only if OmniRig frequency control is unchecked, so
        /// in this handler they always end up disabled.
        /// </summary>
        private void radiobutton_ptt_flrig_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_flrig.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    ptt_method = "FLRIG";
                    ptt_vox_elements_state(false);
                    omnirig_elements_state(false);
                    //to avoid interference
                    if (radiobutton_freq_ctl_hamlib.Checked == false)
                    {
                        hamlib_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_omnirig.Checked==false)
                    {
                        omnirig_elements_state(false);
                    }

                    ptt_dtr_rts_elements_state(false);
                    // Enabled last, after the interfering groups have been switched off.
                    flrig_elements_state(true);

                    button_ptt_on.Enabled = true;
                    button_ptt_off.Enabled = true;
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    radiobutton_ptt_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects hamlib rigctld for PTT under the same feature gate and with the same fallback to
        /// CAT PTT when locked.
        /// </summary>
        private void radiobutton_ptt_hamlib_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_hamlib.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    ptt_method = "HAMLIB-RIGCTLD";

                    //to avoid interference
                    ptt_vox_elements_state(false);
                    // The OmniRig group is disabled here before the conditional check further
                    // down, so it ends disabled regardless of the frequency selection.
                    omnirig_elements_state(false);
                    hamlib_elements_state(true);

                    if (radiobutton_freq_ctl_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_omnirig.Checked == false)
                    {
                        omnirig_elements_state(false);
                    }

                    if(radiobutton_freq_ctl_flrig.Checked==false)
                    {
                        flrig_elements_state(false);
                    }

                    ptt_dtr_rts_elements_state(false);

                    button_ptt_on.Enabled = true;
                    button_ptt_off.Enabled = true;
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    radiobutton_ptt_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects PACTOR for frequency control. It enables the full frequency, reading, tuner,
        /// auto-QSY and antenna-selector set and checks their boxes by default, then lets the rig
        /// capability checks narrow them.
        /// </summary>
        private void radiobutton_freq_ctl_pactor_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_pactor.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    freq_method = "PACTOR";

                    //to avoid interferences
                    if (radiobutton_ptt_omnirig.Checked == false)
                    {
                        omnirig_elements_state(false);
                    }

                    if (radiobutton_ptt_flrig.Checked == false)
                    {
                        flrig_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_hamlib.Checked == false)
                    {
                        hamlib_elements_state(false);
                    }

                    // The CAT port group is shared by CAT frequency and CAT PTT, so it is turned
                    // off only when neither uses it.
                    if (radiobutton_freq_ctl_cat.Checked == false && radiobutton_ptt_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }

                    button_set_freq.Enabled = true;
                    combobox_set_freq.Enabled = true;
                    combobox_usb_mode.Enabled = true;

                    combobox_rig_freq_ctl.Enabled = true;
                    // Frequency reading is switched on here, unlike the OmniRig handler, which
                    // disables it.
                    checkbox_read_freq.Checked = true;
                    checkbox_read_freq.Enabled = true;
                    combobox_read_freq_interval_sec.Enabled = true;
                    label_read_frequency_seconds.Enabled = true;

                    label_frequency_offset_hz.Enabled = true;
                    textbox_frequency_offset_hz.Enabled = true;

                    label_antenna_tuner.Enabled = true;
                    combobox_antenna_tuner.Enabled = true;

                    checkbox_allow_auto_qsy.Enabled = true;
                    // Auto-QSY, band skip and antenna selection on band change are all enabled and
                    // checked by default for this method.
                    checkbox_allow_auto_qsy.Checked = true;
                    checkbox_allow_auto_qsy_band_skip.Enabled = true;
                    checkbox_allow_auto_qsy_band_skip.Checked = true;

                    checkbox_antenna_selector_band_change_enabled.Enabled = true;
                    checkbox_antenna_selector_band_change_enabled.Checked = true;

                    // These run after the defaults are set so they can override the enabled and
                    // checked states above for the selected rig.
                    check_rig_can_read_freq();
                    check_rig_can_antenna_tune();
                    check_rig_can_select_antenna();
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    // When locked, the fallback selects CAT PTT, not a frequency-control option.
                    radiobutton_ptt_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects VOX, meaning no keyed PTT. The manual PTT buttons are disabled because the
        /// software has nothing to key.
        /// </summary>
        private void radiobutton_ptt_none_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_none.Checked)
            {
                ptt_method = "VOX";

                //to avoid interference
                if (radiobutton_freq_ctl_omnirig.Checked == false)
                {
                    omnirig_elements_state(false);
                }

                if (radiobutton_freq_ctl_cat.Checked == false)
                {
                    ptt_comport_elements_state(false);
                }

                if (radiobutton_freq_ctl_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }

                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                // Unchecks the DTR/RTS radio and disables its group before VOX is marked checked.
                ptt_dtr_rts_elements_state(false);
                ptt_vox_elements_state(true);

                button_ptt_on.Enabled = false;
                button_ptt_off.Enabled = false;
            }
        }
        /// <summary>
        /// Selects DTR/RTS line PTT. The call before this check both checks the button and enables
        /// the DTR/RTS group, and because the button is already checked no further event is raised.
        /// </summary>
        private void radiobutton_ptt_dtr_rts_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_dtr_rts.Checked)
            {
                ptt_method = "DTR_RTS";

                //to avoid interference
                ptt_dtr_rts_elements_state(true);

                if (radiobutton_freq_ctl_omnirig.Checked == false)
                {
                    omnirig_elements_state(false);
                }
                if (radiobutton_freq_ctl_cat.Checked == false)
                {
                    ptt_comport_elements_state(false);
                }
                if (radiobutton_freq_ctl_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }
                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                ptt_vox_elements_state(false);

                button_ptt_on.Enabled = true;
                button_ptt_off.Enabled = true;
            }
        }
        /// <summary>
        /// Selects PACTOR PTT. There is no feature gate, and the CAT port group stays enabled only
        /// if CAT frequency control needs it.
        /// </summary>
        private void radiobutton_ptt_pactor_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_ptt_pactor.Checked)
            {
                ptt_method = "PACTOR";

                //to avoid interference
                if (radiobutton_freq_ctl_omnirig.Checked == false)
                {
                    omnirig_elements_state(false);
                }

                if (radiobutton_freq_ctl_cat.Checked == false)
                {
                    ptt_comport_elements_state(false);
                }

                if (radiobutton_freq_ctl_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }

                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                ptt_dtr_rts_elements_state(false);
                ptt_vox_elements_state(false);

                button_ptt_on.Enabled = true;
                button_ptt_off.Enabled = true;
            }
        }
        /// <summary>
        /// Selects OmniRig for frequency control. Frequency setting, mode and offset are enabled,
        /// while rig frequency reading, the tuner and antenna selection are disabled because this
        /// path does not support them.
        /// </summary>
        private void radiobutton_freq_ctl_omnirig_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_omnirig.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    freq_method = "OMNIRIG";
                    omnirig_elements_state(true);

                    // The CAT port group is disabled unless CAT PTT still needs it.
                    if (radiobutton_ptt_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }

                    if (radiobutton_ptt_flrig.Checked == false)
                    {
                        flrig_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_hamlib.Checked == false)
                    {
                        hamlib_elements_state(false);
                    }

                    button_set_freq.Enabled = true;
                    combobox_set_freq.Enabled = true;
                    combobox_usb_mode.Enabled = true;

                    // Reading the frequency back, the tuner and antenna selection are disabled for
                    // OmniRig. Band skip and antenna selection are also unchecked.
                    combobox_rig_freq_ctl.Enabled = false;
                    checkbox_read_freq.Enabled = false;
                    combobox_read_freq_interval_sec.Enabled = false;
                    label_read_frequency_seconds.Enabled = false;

                    label_frequency_offset_hz.Enabled = true;
                    textbox_frequency_offset_hz.Enabled = true;

                    label_antenna_tuner.Enabled = false;
                    combobox_antenna_tuner.Enabled = false;

                    checkbox_allow_auto_qsy.Enabled = true;
                    // Auto-QSY defaults to on and band skip to off.
                    checkbox_allow_auto_qsy.Checked = true;
                    checkbox_allow_auto_qsy_band_skip.Enabled = true;
                    checkbox_allow_auto_qsy_band_skip.Checked = false;
                    checkbox_antenna_selector_band_change_enabled.Enabled = false;
                    checkbox_antenna_selector_band_change_enabled.Checked = false;
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    // When locked, the fallback checks CAT frequency control, and that handler
                    // reconfigures the frequency controls.
                    radiobutton_freq_ctl_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects flrig for frequency control. Unlike OmniRig, frequency reading and the tuner
        /// stay enabled, while the rig frequency combo and the antenna selector are disabled.
        /// </summary>
        private void radiobutton_freq_ctl_flrig_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_flrig.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    freq_method = "FLRIG";
                    flrig_elements_state(true);

                    //to avoid interferences
                    if (radiobutton_ptt_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }

                    if (radiobutton_ptt_omnirig.Checked == false)
                    {
                        omnirig_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_hamlib.Checked == false)
                    {
                        hamlib_elements_state(false);
                    }

                    button_set_freq.Enabled = true;
                    combobox_set_freq.Enabled = true;
                    combobox_usb_mode.Enabled = true;

                    // combobox_rig_freq_ctl is used only by the CAT and PACTOR paths, which enable
                    // it. flrig, hamlib and OmniRig all disable it.
                    combobox_rig_freq_ctl.Enabled = false;
                    checkbox_read_freq.Enabled = true;
                    combobox_read_freq_interval_sec.Enabled = true;
                    label_read_frequency_seconds.Enabled = true;

                    label_frequency_offset_hz.Enabled = true;
                    textbox_frequency_offset_hz.Enabled = true;

                    label_antenna_tuner.Enabled = true;
                    combobox_antenna_tuner.Enabled = true;

                    checkbox_allow_auto_qsy.Enabled = true;
                    checkbox_allow_auto_qsy.Checked = true;
                    checkbox_allow_auto_qsy_band_skip.Enabled = true;
                    checkbox_allow_auto_qsy_band_skip.Checked = false;
                    checkbox_antenna_selector_band_change_enabled.Enabled = false;
                    checkbox_antenna_selector_band_change_enabled.Checked = false;
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    radiobutton_freq_ctl_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Selects hamlib rigctld for frequency control. It enables the same set of controls as
        /// flrig.
        /// </summary>
        private void radiobutton_freq_ctl_hamlib_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_hamlib.Checked)
            {
                if (VarAC.feature_radio_full_control)
                {
                    freq_method = "HAMLIB-RIGCTLD";
                    hamlib_elements_state(true);

                    //to avoid interference
                    if (radiobutton_ptt_cat.Checked == false)
                    {
                        ptt_comport_elements_state(false);
                    }
                    
                    if (radiobutton_ptt_omnirig.Checked == false)
                    {
                        omnirig_elements_state(false);
                    }

                    if (radiobutton_freq_ctl_flrig.Checked == false)
                    {
                        flrig_elements_state(false);
                    }

                    button_set_freq.Enabled = true;
                    combobox_set_freq.Enabled = true;
                    combobox_usb_mode.Enabled = true;

                    combobox_rig_freq_ctl.Enabled = false;
                    checkbox_read_freq.Enabled = true;
                    combobox_read_freq_interval_sec.Enabled = true;
                    label_read_frequency_seconds.Enabled = true;

                    label_frequency_offset_hz.Enabled = true;
                    textbox_frequency_offset_hz.Enabled = true;

                    label_antenna_tuner.Enabled = true;
                    combobox_antenna_tuner.Enabled = true;

                    checkbox_allow_auto_qsy.Enabled = true;
                    checkbox_allow_auto_qsy.Checked = true;
                    checkbox_allow_auto_qsy_band_skip.Enabled = true;
                    checkbox_allow_auto_qsy_band_skip.Checked = false;
                    checkbox_antenna_selector_band_change_enabled.Enabled = false;
                    checkbox_antenna_selector_band_change_enabled.Checked = false;
                }
                else
                {
                    VarAC.open_software_upgrade_popup(12);
                    radiobutton_freq_ctl_cat.Checked = true;
                }
            }
        }
        /// <summary>
        /// Turns frequency control off entirely. Every frequency, reading, tuner, auto-QSY and
        /// antenna-selector control is disabled and its checkbox cleared, so nothing remains active
        /// for a rig that is not controlled.
        /// </summary>
        private void radiobutton_freq_ctl_none_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_none.Checked)
            {
                freq_method = "NONE";

                //to avoid interference
                if (radiobutton_ptt_omnirig.Checked == false)
                {
                    omnirig_elements_state(false);
                }

                if (radiobutton_ptt_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }

                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                // The CAT port group is kept only if CAT PTT still uses it.
                if (radiobutton_freq_ctl_cat.Checked == false && radiobutton_ptt_cat.Checked == false)
                {
                    ptt_comport_elements_state(false);
                }

                button_set_freq.Enabled = false;
                combobox_set_freq.Enabled = false;
                combobox_usb_mode.Enabled = false;

                combobox_rig_freq_ctl.Enabled = false;
                // Read-frequency is unchecked before it is disabled, so the saved setting is off
                // rather than left at a stale value.
                checkbox_read_freq.Checked = false;
                checkbox_read_freq.Enabled = false;
                combobox_read_freq_interval_sec.Enabled = false;
                label_read_frequency_seconds.Enabled = false;

                label_frequency_offset_hz.Enabled = false;
                textbox_frequency_offset_hz.Enabled = false;

                label_antenna_tuner.Enabled = false;
                combobox_antenna_tuner.Enabled = false;

                checkbox_allow_auto_qsy.Enabled = false;
                checkbox_allow_auto_qsy.Checked = false;
                checkbox_allow_auto_qsy_band_skip.Enabled = false;
                checkbox_allow_auto_qsy_band_skip.Checked = false;
                checkbox_antenna_selector_band_change_enabled.Enabled = false;
                checkbox_antenna_selector_band_change_enabled.Checked = false;
            }
        }
        /// <summary>
        /// Selects CAT for frequency control. The CAT configuration group is enabled unless a
        /// PACTOR modem is handling rig control.
        /// </summary>
        private void radiobutton_freq_ctl_cat_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_freq_ctl_cat.Checked)
            {
                freq_method = "CAT";

                //to avoid interference
                if (radiobutton_ptt_omnirig.Checked == false)
                {
                    omnirig_elements_state(false);
                }

                if (radiobutton_ptt_flrig.Checked == false)
                {
                    flrig_elements_state(false);
                }

                if (radiobutton_freq_ctl_hamlib.Checked == false)
                {
                    hamlib_elements_state(false);
                }

                // When the main modem is PACTOR and its rig control type is "MODEM", rig commands
                // travel through the modem, so the CAT serial settings are greyed out.
                if (VarAC.main_modem_type == "PACTOR" && Convert.ToString(combobox_pactor_rig_control_type.SelectedItem) == "MODEM")
                {
                    groupbox_cat_configuration.Enabled = false;
                }
                else
                {
                    groupbox_cat_configuration.Enabled = true;
                }

                button_set_freq.Enabled = true;
                combobox_set_freq.Enabled = true;
                combobox_usb_mode.Enabled = true;

                combobox_rig_freq_ctl.Enabled = true;
                label_frequency_offset_hz.Enabled = true;
                textbox_frequency_offset_hz.Enabled = true;
                checkbox_allow_auto_qsy.Enabled = true;
                checkbox_allow_auto_qsy.Checked = true;
                checkbox_allow_auto_qsy_band_skip.Enabled = true;
                checkbox_allow_auto_qsy_band_skip.Checked = false;

                // The capability checks run last and decide whether read-frequency, the tuner and
                // the antenna selector can stay enabled for the selected rig.
                check_rig_can_read_freq();
                check_rig_can_antenna_tune();
                check_rig_can_select_antenna();
            }
        }
        /// <summary>
        /// Chooses the serial-port link for CAT commands, enabling the port fields and disabling
        /// the TCP host and port fields.
        /// </summary>
        private void radiobutton_cat_comport_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_cat_comport.Checked)
            {
                cat_control_method = "COMPORT";
                cat_comport_elements_state(true);
                cat_tcp_elements_state(false);
            }
        }
        /// <summary>
        /// Chooses a TCP link for CAT commands. It is the mirror image of the COM port handler, so
        /// exactly one of the two field sets is enabled.
        /// </summary>
        private void radiobutton_cat_tcp_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobutton_cat_tcp.Checked)
            {
                cat_control_method = "TCP";
                cat_comport_elements_state(false);
                cat_tcp_elements_state(true);
            }
        }
        /// <summary>
        /// Sets the VOX radio's checked state, which raises its CheckedChanged handler whenever the
        /// value actually changes.
        /// </summary>
        private void ptt_vox_elements_state(bool state)
        {
            radiobutton_ptt_none.Checked = state;
        }

        /// <summary>
        /// Checking and enabling are tied together, so the DTR/RTS settings are editable only while
        /// that method is selected.
        /// </summary>
        private void ptt_dtr_rts_elements_state(bool state)
        {
            radiobutton_ptt_dtr_rts.Checked = state;
            groupbox_dtr_rts.Enabled = state;
        }

        /// <summary>
        /// These three helpers only toggle their group box's Enabled state and never change which
        /// radio button is checked.
        /// </summary>
        private void omnirig_elements_state(bool state)
        {
            groupbox_omnirig.Enabled = state;
        }

        private void flrig_elements_state(bool state)
        {
            groupbox_flrig.Enabled = state;
        }

        private void hamlib_elements_state(bool state)
        {
            groupbox_hamlib_rigctld.Enabled = state;
        }

        /// <summary>
        /// Sets CAT PTT's checked state together with the PTT combo and the CAT configuration
        /// group. Passing true therefore selects CAT PTT.
        /// </summary>
        private void ptt_comport_elements_state(bool state)
        {
            radiobutton_ptt_cat.Checked = state;
            combobox_rig_ptt.Enabled = state;

            // In PACTOR modem mode, a request to enable leaves the CAT group disabled and returns
            // early. A request to disable still falls through and disables it.
            if (VarAC.main_modem_type == "PACTOR" && Convert.ToString(combobox_pactor_rig_control_type.SelectedItem) == "MODEM")
            {
                if (state)
                {
                    groupbox_cat_configuration.Enabled = false;
                    return;
                }
            }

            groupbox_cat_configuration.Enabled = state;
        }

        /// <summary>
        /// Enables or disables every serial-port field used for CAT over COM: port, baud rate,
        /// parity, data bits, stop bits, DTR, RTS and wait time.
        /// </summary>
        private void cat_comport_elements_state(bool state)
        {
            label_port_number.Enabled = state;
            Combobox_port_name.Enabled = state;
            label_baud_rate.Enabled = state;
            Combobox_port_baudrate.Enabled = state;
            label_parity.Enabled = state;
            Combobox_port_parity.Enabled = state;
            label_data_bits.Enabled = state;
            Combobox_port_data_bits.Enabled = state;
            label_dtr.Enabled = state;
            label_port_wait_time_ms.Enabled = state;
            combobox_port_wait_time_ms.Enabled = state;
            combobox_port_dtr.Enabled = state;
            combobox_port_wait_time_ms.Enabled = state;
            label_stop_bits.Enabled = state;
            Combobox_port_stop_bits.Enabled = state;
            label_rts.Enabled = state;
            combobox_port_rts.Enabled = state;
        }

        /// <summary>
        /// Toggles the host and port fields used for CAT over TCP.
        /// </summary>
        private void cat_tcp_elements_state(bool state)
        {
            label_cat_tcp_host.Enabled = state;
            textbox_cat_tcp_host.Enabled = state;
            label_cat_tcp_port.Enabled = state;
            textbox_cat_tcp_port.Enabled = state;
        }

        /// <summary>
        /// Toggles the PACTOR modem's serial-port fields, which parallel the CAT COM fields.
        /// </summary>
        private void pactor_comport_elements_state(bool state)
        {
            label_pactor_port_number.Enabled = state;
            combobox_pactor_port_name.Enabled = state;
            label_pactor_baud_rate.Enabled = state;
            combobox_pactor_port_baudrate.Enabled = state;
            label_pactor_parity.Enabled = state;
            combobox_pactor_port_parity.Enabled = state;
            label_pactor_data_bits.Enabled = state;
            combobox_pactor_port_data_bits.Enabled = state;
            label_pactor_dtr.Enabled = state;
            label_pactor_port_wait_time_ms.Enabled = state;
            combobox_pactor_port_wait_time_ms.Enabled = state;
            combobox_pactor_port_dtr.Enabled = state;
            combobox_pactor_port_wait_time_ms.Enabled = state;
            label_pactor_stop_bits.Enabled = state;
            combobox_pactor_port_stop_bits.Enabled = state;
            label_pactor_rts.Enabled = state;
            combobox_pactor_port_rts.Enabled = state;
        }

        /// <summary>
        /// Toggles the PACTOR modem's TCP host and port fields.
        /// </summary>
        private void pactor_tcp_elements_state(bool state)
        {
            label_pactor_tcp_host.Enabled = state;
            textbox_pactor_tcp_host.Enabled = state;
            label_pactor_tcp_port.Enabled = state;
            textbox_pactor_tcp_port.Enabled = state;
        }

        /// <summary>
        /// Prepares r for an OmniRig command. It parses the rig number, creates the engine if none
        /// exists, and selects the rig. Any exception is shown in a message box and then rethrown
        /// to the caller.
        /// </summary>
        private static void StartOmniRig(VarAC.rig_link r)
        {
            try
            {
                // Convert.ToInt32 throws on non-numeric text, and the catch below shows that
                // message and rethrows it.
                r.omnirig_rig_number = Convert.ToInt32(r.omnirig_number);

                // Clears the log first, so the log shows only messages from this command.
                r.clear_log();

                // The engine is created only when absent. Callers set it back to null after each
                // command, so in practice each command creates a fresh engine.
                if (r.OmniRigEngine == null)
                {
                    r.OmniRigEngine = create_omnirig_engine();

                    // An engine whose InterfaceVersion falls outside 257 to 665 is discarded. The
                    // user is told, and no rig is selected.
                    if (r.OmniRigEngine.InterfaceVersion < 257 || r.OmniRigEngine.InterfaceVersion > 665)
                    {
                        r.OmniRigEngine = null;
                        MessageBox.Show("OmniRig is not installed or has unsupported version.", "Unable to connect to OmniRig");
                    }
                }

                // Skipped when the version check discarded the engine, which leaves r.Rig at its
                // previous value.
                if (r.OmniRigEngine != null)
                {
                    SelectRig(r.omnirig_rig_number, r);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The rethrow sends the exception to the caller. The OmniRig command methods call
                // this outside their own try blocks, so it reaches their callers too.
                throw;
            }
        }

        /// <summary>
        /// Records NewRigNo and points r.Rig at the engine's matching rig object.
        /// </summary>
        private static void SelectRig(int NewRigNo, VarAC.rig_link r)
        {
            if (r.OmniRigEngine == null)
            {
                return;
            }

            r.CurrentRigNo = NewRigNo;

            // Only 1 and 2 map to a rig. Any other number still updates CurrentRigNo but leaves
            // r.Rig unchanged.
            switch (NewRigNo)
            {
                case 1:
                    r.Rig = r.OmniRigEngine.Rig1;
                    break;

                case 2:
                    r.Rig = r.OmniRigEngine.Rig2;
                    break;
            }
        }

        private void combobox_omnirig_number_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected OmniRig rig number as an int. Convert.ToInt32 on a null
            // SelectedItem yields 0.
            omnirig_rig_number = Convert.ToInt32(combobox_omnirig_number.SelectedItem);
        }
        /// <summary>
        /// Keys the transmitter through flrig. It builds a new XML-RPC proxy for each call, with a
        /// 5000 ms timeout and a URL made from http, r.flrig_host, a colon and r.flrig_port.
        /// </summary>
        public static void ptt_on_flrig(VarAC.rig_link r)
        {
            try
            {
                IFlrig proxy = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)proxy).Url = "http://" + r.flrig_host + ":" + r.flrig_port;
                ((IXmlRpcProxy)proxy).Timeout = 5000;
                // The log is cleared before any network call, so on failure it holds only the
                // error from this call.
                r.clear_log();

                // The mode is sent only for the five listed values, and the same string goes to
                // flrig. Any other usb_mode leaves the rig's mode untouched.
                switch (r.usb_mode)
                {
                    case "USB":
                        proxy.SetMode("USB");
                        break;

                    case "USB-D":
                        proxy.SetMode("USB-D");
                        break;

                    case "DATA-U":
                        proxy.SetMode("DATA-U");
                        break;

                    case "FM":
                        proxy.SetMode("FM");
                        break;

                    case "FM-D":
                        proxy.SetMode("FM-D");
                        break;
                }

                // 1 switches transmit on.
                proxy.SetPtt(1);
            }
            catch (Exception err)
            {
                // Any network or XML-RPC fault is logged and not rethrown, so callers can't tell
                // from the return whether PTT changed.
                r.log(err.Message + Environment.NewLine);
            }
        }
        /// <summary>
        /// Same proxy setup and mode handling as ptt_on_flrig, then unkeys the transmitter.
        /// </summary>
        public static void ptt_off_flrig(VarAC.rig_link r)
        {

            try
            {
                IFlrig proxy = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)proxy).Url = "http://" + r.flrig_host + ":" + r.flrig_port;
                ((IXmlRpcProxy)proxy).Timeout = 5000;
                r.clear_log();

                switch (r.usb_mode)
                {
                    case "USB":
                        proxy.SetMode("USB");
                        break;

                    case "USB-D":
                        proxy.SetMode("USB-D");
                        break;

                    case "DATA-U":
                        proxy.SetMode("DATA-U");
                        break;

                    case "FM":
                        proxy.SetMode("FM");
                        break;

                    case "FM-D":
                        proxy.SetMode("FM-D");
                        break;
                }

                // 0 switches transmit off.
                proxy.SetPtt(0);
            }
            catch (Exception err)
            {
                r.log(err.Message + Environment.NewLine);
            }

        }
        /// <summary>
        /// Tunes through flrig. It sets the mode the same way as the PTT methods, then the VFO
        /// frequency, then optionally triggers the tuner.
        /// </summary>
        public static void change_freq_flrig(int freq, VarAC.rig_link r)
        {
            try
            {
                IFlrig proxy = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)proxy).Url = "http://" + r.flrig_host + ":" + r.flrig_port;
                ((IXmlRpcProxy)proxy).Timeout = 5000;
                r.clear_log();

                switch (r.usb_mode)
                {
                    case "USB":
                        proxy.SetMode("USB");
                        break;

                    case "USB-D":
                        proxy.SetMode("USB-D");
                        break;

                    case "DATA-U":
                        proxy.SetMode("DATA-U");
                        break;

                    case "FM":
                        proxy.SetMode("FM");
                        break;

                    case "FM-D":
                        proxy.SetMode("FM-D");
                        break;
                }

                // freq is passed through unchanged as an int.
                proxy.SetVFO(freq);

                // Only the "ALWAYS" and "BANDSKIP" tuner settings start the antenna tuner after
                // the frequency change. Any other value leaves it alone.
                if (r.antenna_tuner == "ALWAYS" || r.antenna_tuner == "BANDSKIP")
                {
                    proxy.SetAntennaTuner(1);
                }
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed, so a failed SetVFO also skips the tuner step.
                r.log(err.Message + Environment.NewLine);
            }

        }

        /// <summary>
        /// Keys the transmitter through OmniRig: it prepares the engine, sets the mode and then
        /// switches to transmit.
        /// </summary>
        public static void ptt_on_omnirig(VarAC.rig_link r)
        {
            // StartOmniRig runs outside the try, so its rethrown exceptions escape this method
            // instead of being logged.
            StartOmniRig(r);
            // Captured before the engine check. If the engine was rejected, this is the earlier
            // r.Rig, but the method returns before using it.
            OmniRig.RigX Rig = r.Rig;

            try
            {
                r.clear_log();

                // A null engine here means StartOmniRig rejected or failed to create it, so the
                // command is dropped.
                if (r.OmniRigEngine == null)
                {
                    return;
                }

                // OmniRig has no separate data modes in this mapping. USB-D and DATA-U both map to
                // PM_DIG_U, and FM-D maps to PM_FM. Unknown values leave the mode unchanged.
                switch (r.usb_mode)
                {
                    case "USB":
                        Rig.Mode = OmniRig.RigParamX.PM_SSB_U;
                        break;

                    case "USB-D":
                        Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        break;

                    case "DATA-U":
                        Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        break;

                    case "FM":
                        Rig.Mode = OmniRig.RigParamX.PM_FM;
                        break;

                    case "FM-D":
                        Rig.Mode = OmniRig.RigParamX.PM_FM;
                        break;
                }

                Rig.Tx = OmniRig.RigParamX.PM_TX;
                // Dropping the engine makes the next OmniRig command create a new one in
                // StartOmniRig.
                r.OmniRigEngine = null;
            }
            catch (Exception err)
            {
                r.log(err.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Unkeys through OmniRig. It writes the mode only when the rig reports a different one,
        /// using the same mapping as ptt_on_omnirig.
        /// </summary>
        public static void ptt_off_omnirig(VarAC.rig_link r)
        {
            StartOmniRig(r);
            OmniRig.RigX Rig = r.Rig;

            try
            {
                r.clear_log();

                if (r.OmniRigEngine == null)
                {
                    return;
                }

                switch (r.usb_mode)
                {
                    case "USB":
                        if (Rig.Mode != OmniRig.RigParamX.PM_SSB_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_SSB_U;
                        }
                        break;

                    case "USB-D":
                        if (Rig.Mode != OmniRig.RigParamX.PM_DIG_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        }
                        break;

                    case "DATA-U":
                        if (Rig.Mode != OmniRig.RigParamX.PM_DIG_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        }
                        break;

                    case "FM":
                        if (Rig.Mode != OmniRig.RigParamX.PM_FM)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_FM;
                        }
                        break;

                    case "FM-D":
                        if (Rig.Mode != OmniRig.RigParamX.PM_FM)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_FM;
                        }
                        break;
                }

                Rig.Tx = OmniRig.RigParamX.PM_TX;
                Rig.Tx = OmniRig.RigParamX.PM_RX;
                // The engine is released as in the other OmniRig methods.
                r.OmniRigEngine = null;
            }
            catch (Exception err)
            {
                r.log(err.Message + Environment.NewLine);
            }

        }

        /// <summary>
        /// Tunes through OmniRig: it selects the VFO from r.omnirig_vfo, writes the frequency, then
        /// corrects the mode if it differs.
        /// </summary>
        public static void change_freq_omnirig(int freq, VarAC.rig_link r)
        {
            StartOmniRig(r);
            OmniRig.RigX Rig = r.Rig;

            try
            {
                r.clear_log();

                if (r.OmniRigEngine == null)
                {
                    return;
                }

                // "A" selects VFO A and writes FreqA, and "B" does the same for VFO B.
                switch (r.omnirig_vfo)
                {
                    case "A":
                        Rig.Vfo = OmniRig.RigParamX.PM_VFOA;
                        Rig.FreqA = freq;
                        break;

                    case "B":
                        Rig.Vfo = OmniRig.RigParamX.PM_VFOB;
                        Rig.FreqB = freq;
                        break;

                    // "A+B" and any other value, including null, fall to SetSimplexMode with the
                    // same frequency.
                    case "A+B":
                        Rig.SetSimplexMode(freq);
                        break;

                    default:
                        Rig.SetSimplexMode(freq);
                        break;
                }

                // The mode is applied after the frequency and only when it differs from the rig's
                // current mode.
                switch (r.usb_mode)
                {
                    case "USB":
                        if (Rig.Mode != OmniRig.RigParamX.PM_SSB_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_SSB_U;
                        }
                        break;

                    case "USB-D":
                        if (Rig.Mode != OmniRig.RigParamX.PM_DIG_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        }
                        break;

                    case "DATA-U":
                        if (Rig.Mode != OmniRig.RigParamX.PM_DIG_U)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_DIG_U;
                        }
                        break;

                    case "FM":
                        if (Rig.Mode != OmniRig.RigParamX.PM_FM)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_FM;
                        }
                        break;

                    case "FM-D":
                        if (Rig.Mode != OmniRig.RigParamX.PM_FM)
                        {
                            Rig.Mode = OmniRig.RigParamX.PM_FM;
                        }
                        break;
                }
                    
                // The engine is cleared as in the PTT methods, so every tune command creates a
                // fresh one.
                r.OmniRigEngine = null;
            }
            catch (Exception err)
            {
                // Failures after StartOmniRig, such as a rejected mode or frequency write, are
                // logged and swallowed.
                r.log(err.Message + Environment.NewLine);
            }

        }
    }
}
