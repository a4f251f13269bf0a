/*
 * Keeps a settings form's dependent controls in line with the user's choices, and shows help text.
 * Choosing a secondary logger fills in a default address and port. Choosing a rig reads the CAT
 * command file and enables only the frequency-read, tuner and antenna-selector controls that rig
 * has commands for. Choosing a modem type resets the log submode, slot width, monitor and digipeat
 * fields, and rebuilds the beacon interval list. The help labels share one pattern: a header and a
 * details string held in form fields, shown in a message box that reads right to left when
 * direction is "rtl". The DX cluster test copies the entered values and opens its window on a
 * separate STA thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Fills the secondary logger address and port with defaults for the chosen entry. Every
        /// network entry gets the loopback address 127.0.0.1. Four TCP entries share 52001, the
        /// fifth TCP entry uses 1100, and the UDP entries use 2333, 1200, 2237 (two entries) or
        /// 12060. With no selection, Convert.ToString of null gives an empty string. That string,
        /// like any item not listed, matches no case, so both boxes keep whatever they held.
        /// </summary>
        private void combobox_logger_app_secondary_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Convert.ToString(combobox_logger_app_secondary.SelectedItem))
            {
                // Matching is on the exact display text. If an item in the combo box list is
                // renamed, its defaults stop being applied, and no error is raised.
                case "DXKeeper(TCP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "52001";
                        break;
                    }
                case "Logger32(TCP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "52001";
                        break;
                    }
                case "N1MM(TCP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "52001";
                        break;
                    }
                case "Swisslog(TCP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "52001";
                        break;
                    }
                case "HRD_Logbook(UDP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "2333";
                        break;
                    }
                case "Log4OM(UDP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "1200";
                        break;
                    }
                case "N1MM(UDP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "2237";
                        break;
                    }
                case "UcxLog(UDP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "2237";
                        break;
                    }
                case "Winlog32(UDP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "12060";
                        break;
                    }
                case "N3FJP(TCP)":
                    {
                        textbox_logger_app_ip_secondary.Text = "127.0.0.1";
                        textbox_logger_app_port_secondary.Text = "1100";
                        break;
                    }
                // Choosing "NONE" clears both boxes instead of filling them, so any address and
                // port typed in earlier are discarded.
                case "NONE":
                    {
                        textbox_logger_app_ip_secondary.Text = "";
                        textbox_logger_app_port_secondary.Text = "";
                        break;
                    }
            }
        }

        /// <summary>
        /// A rig change re-runs all three capability checks. Each check reads the command file on
        /// its own and sets only its own controls, so they do not depend on one another or on their
        /// order.
        /// </summary>
        private void combobox_rig_freq_ctl_SelectedIndexChanged(object sender, EventArgs e)
        {
            check_rig_can_read_freq();
            check_rig_can_antenna_tune();
            check_rig_can_select_antenna();
        }

        /// <summary>
        /// Enables the frequency-read checkbox, its interval box and its label only when the
        /// command file returns a non-empty ReadFreqVfoA_Cmd value for the selected rig. Otherwise
        /// it disables all three. Disabling does not uncheck the checkbox, so a checked value stays
        /// checked while greyed out.
        /// </summary>
        public void check_rig_can_read_freq()
        {
            IniFile readFreqIni = new IniFile(VarAC.cat_commands_file_path);
            // The lookup passes the rig's display text from the combo box along with the key. The
            // rig names listed in the combo box must therefore be the names used in the command
            // file.
            var returnedString = readFreqIni.Read("ReadFreqVfoA_Cmd", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));

            // Only the exact empty string counts as "no command". Any other value, even
            // whitespace, enables the controls.
            if (returnedString != "")
            {
                checkbox_read_freq.Enabled = true;
                combobox_read_freq_interval_sec.Enabled = true;
                label_read_frequency_seconds.Enabled = true;
            }
            else
            {
                checkbox_read_freq.Enabled = false;
                combobox_read_freq_interval_sec.Enabled = false;
                label_read_frequency_seconds.Enabled = false;
            }


        }

        /// <summary>
        /// Applies the same rule to the antenna tuner. A non-empty AntennaTuner value enables the
        /// tuner label and combo box; an empty one disables both without changing the tuner
        /// selection.
        /// </summary>
        public void check_rig_can_antenna_tune()
        {
            IniFile antennaTunerIni = new IniFile(VarAC.cat_commands_file_path);
            var returnedString = antennaTunerIni.Read("AntennaTuner", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));

            if (returnedString != "")
            {
                label_antenna_tuner.Enabled = true;
                combobox_antenna_tuner.Enabled = true;
            }
            else
            {
                label_antenna_tuner.Enabled = false;
                combobox_antenna_tuner.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the band-change antenna selector when the rig has a non-empty value for at least
        /// one of the nineteen band keys. For example, a rig with only AntennaBand_20m set misses
        /// on the first five keys and hits on the sixth. The box is then enabled and checked, and
        /// the loop stops.
        /// </summary>
        public void check_rig_can_select_antenna()
        {
            IniFile antennaSelectorIni = new IniFile(VarAC.cat_commands_file_path);
            List<string> antenna_bands = new List<string> { "AntennaBand_160m", "AntennaBand_80m", "AntennaBand_60m", "AntennaBand_40m", "AntennaBand_30m", "AntennaBand_20m", "AntennaBand_17m", "AntennaBand_15m", "AntennaBand_12m", "AntennaBand_11m", "AntennaBand_10m", "AntennaBand_8m", "AntennaBand_6m", "AntennaBand_70cm", "AntennaBand_23cm", "AntennaBand_13cm", "AntennaBand_5cm", "AntennaBand_3cm", "AntennaBand_1_2cm" };
            // Resets the checkbox before the search. A rig with no band keys then ends up disabled
            // and unchecked, even if the previously chosen rig had enabled it.
            checkbox_antenna_selector_band_change_enabled.Enabled = false;
            checkbox_antenna_selector_band_change_enabled.Checked = false;
            foreach (string test_antenna_band in antenna_bands)
            {
                var returnedString = antennaSelectorIni.Read(test_antenna_band, Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
                if (returnedString != "")
                {
                    // Checking the box on a hit overrides whatever the user chose before, each
                    // time a rig with band keys is selected.
                    checkbox_antenna_selector_band_change_enabled.Enabled = true;
                    checkbox_antenna_selector_band_change_enabled.Checked = true;
                    // One hit is enough, so the remaining band keys are not read.
                    break;
                }
            }
        }

        /// <summary>
        /// Help for the incoming pings option. The "rtl" branch adds RightAlign and RtlReading so
        /// translated text reads right to left. The other branch uses the two-argument overload,
        /// which gives an OK button and no icon. The help labels further down follow this pattern
        /// with their own header and details fields.
        /// </summary>
        private void label_allow_incoming_pings_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_allow_incoming_pings_header;
            string who_message_details = messagebox_allow_incoming_pings_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the custom report link option, using the same right-to-left switch.
        /// </summary>
        private void label_pskreport_custom_link_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_pskreport_custom_link_header;
            string who_message_details = messagebox_pskreport_custom_link_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the report upload option. The text is shown as stored, with no placeholders
        /// filled in.
        /// </summary>
        private void label_pskreporter_upload_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_pskreporter_upload_header;
            string who_message_details = messagebox_pskreporter_upload_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Although it is wired to the log mode label, it shows the submode header and details
        /// strings.
        /// </summary>
        private void label_adif_log_mode_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_adif_log_submode_header;
            string who_message_details = messagebox_adif_log_submode_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Applies the defaults for the chosen modem type. The HF and satellite cases differ only
        /// in log submode and slot width: 750 versus 2550. Both clear the skip-CQ-slot box, disable
        /// digipeat and enable the monitor path and port. The FM case reverses all of these. An
        /// unrecognised or empty selection matches no case and changes nothing.
        /// </summary>
        private void combobox_vara_modem_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Convert.ToString(combobox_vara_modem_type.SelectedItem))
            {
                case "VaraHF":
                    {
                        // FindStringExact returns -1 when the text is not in the list. Setting
                        // SelectedIndex to -1 clears the submode selection; it does not throw.
                        combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA HF");
                        checkbox_skip_cq_slot_selector.Checked = false;
                        label_beacon_cq_digipeat_via.Enabled = false;
                        textbox_digipeat_via.Enabled = false;
                        textbox_slot_size_hz.Text = "750";
                        label_vara_monitor_path.Enabled = true;
                        label_what_is_varahf_monitoring.Enabled = true;
                        textbox_varahf_monitor_path.Enabled = true;
                        label13.Enabled = true;
                        textbox_varahf_monitor_port.Enabled = true;
                        // The interval list is rebuilt from scratch on every modem change, so
                        // adding an interval means editing all three cases. Under EmComm the list
                        // runs 5 to 10 and then 15 to 180, twelve items, and index 0 selects 5.
                        // Outside EmComm there are six items, and index 0 selects 15.
                        combobox_beacon_interval.Items.Clear();
                        if (VarAC.operation_mode == "EmComm") {
                            combobox_beacon_interval.Items.Add(5);
                            combobox_beacon_interval.Items.Add(6);
                            combobox_beacon_interval.Items.Add(7);
                            combobox_beacon_interval.Items.Add(8);
                            combobox_beacon_interval.Items.Add(9);
                            combobox_beacon_interval.Items.Add(10);
                        }
                        combobox_beacon_interval.Items.Add(15);
                        combobox_beacon_interval.Items.Add(20);
                        combobox_beacon_interval.Items.Add(30);
                        combobox_beacon_interval.Items.Add(45);
                        combobox_beacon_interval.Items.Add(60);
                        combobox_beacon_interval.Items.Add(180);
                        // Selecting the first item throws away any interval the user had picked,
                        // each time this case runs.
                        combobox_beacon_interval.SelectedIndex = 0;
                        break;
                    }
                // This case matches the HF case step for step except for the submode text and slot
                // width. A change to one usually needs the same change in the other.
                case "VaraSAT":
                    {
                        combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA SATELLITE");
                        checkbox_skip_cq_slot_selector.Checked = false;
                        label_beacon_cq_digipeat_via.Enabled = false;
                        textbox_digipeat_via.Enabled = false;
                        // Sets the wide slot width for this modem; the HF and FM cases both use
                        // 750.
                        textbox_slot_size_hz.Text = "2550";
                        label_vara_monitor_path.Enabled = true;
                        label_what_is_varahf_monitoring.Enabled = true;
                        textbox_varahf_monitor_path.Enabled = true;
                        label13.Enabled = true;
                        textbox_varahf_monitor_port.Enabled = true;
                        combobox_beacon_interval.Items.Clear();
                        if (VarAC.operation_mode == "EmComm")
                        {
                            combobox_beacon_interval.Items.Add(5);
                            combobox_beacon_interval.Items.Add(6);
                            combobox_beacon_interval.Items.Add(7);
                            combobox_beacon_interval.Items.Add(8);
                            combobox_beacon_interval.Items.Add(9);
                            combobox_beacon_interval.Items.Add(10);
                        }
                        combobox_beacon_interval.Items.Add(15);
                        combobox_beacon_interval.Items.Add(20);
                        combobox_beacon_interval.Items.Add(30);
                        combobox_beacon_interval.Items.Add(45);
                        combobox_beacon_interval.Items.Add(60);
                        combobox_beacon_interval.Items.Add(180);
                        combobox_beacon_interval.SelectedIndex = 0;
                        break;
                    }
                // FM checks the skip-CQ-slot box and enables digipeat entry. It disables the
                // monitor path, its help label, label13 and the monitor port.
                case "VaraFM":
                    {
                        combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA FM 1200");
                        checkbox_skip_cq_slot_selector.Checked = true;
                        label_beacon_cq_digipeat_via.Enabled = true;
                        textbox_digipeat_via.Enabled = true;
                        textbox_slot_size_hz.Text = "750";
                        label_vara_monitor_path.Enabled = false;
                        label_what_is_varahf_monitoring.Enabled = false;
                        textbox_varahf_monitor_path.Enabled = false;
                        label13.Enabled = false;
                        textbox_varahf_monitor_port.Enabled = false;
                        // FM offers 5 to 10 whatever the operation mode, so index 0 here always
                        // selects 5.
                        combobox_beacon_interval.Items.Clear();
                        combobox_beacon_interval.Items.Add(5);
                        combobox_beacon_interval.Items.Add(6);
                        combobox_beacon_interval.Items.Add(7);
                        combobox_beacon_interval.Items.Add(8);
                        combobox_beacon_interval.Items.Add(9);
                        combobox_beacon_interval.Items.Add(10);
                        combobox_beacon_interval.Items.Add(15);
                        combobox_beacon_interval.Items.Add(20);
                        combobox_beacon_interval.Items.Add(30);
                        combobox_beacon_interval.Items.Add(45);
                        combobox_beacon_interval.Items.Add(60);
                        combobox_beacon_interval.Items.Add(180);
                        combobox_beacon_interval.SelectedIndex = 0;
                        break;
                    }
            }
        }
        /// <summary>
        /// Help for the CQ slot wait time, using the same right-to-left switch.
        /// </summary>
        private void label_cq_slot_wait_seconds_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_cq_slot_wait_seconds_header;
            string who_message_details = messagebox_cq_slot_wait_seconds_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Lets the user pick a folder, then writes a full file path into the box. For example,
        /// folder C:\Logs and a software name of App give C:\Logs\App_qso_log.adi. The dialog
        /// starts in the program's run directory, not the folder of the current path. Cancelling
        /// leaves the current text as it was.
        /// </summary>
        private void textbox_logging_adif_file_path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Select ADIF file directory";
            folderBrowserDialog.SelectedPath = VarAC.varac_run_dir; 
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textbox_logging_adif_file_path.Text = folderBrowserDialog.SelectedPath + "\\" + VarAC.software_name + "_qso_log.adi";
            }
        }

        /// <summary>
        /// Help for the option to skip the CQ slot selector, which the modem handler sets for FM.
        /// </summary>
        private void label_skip_cq_slot_selector_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_skip_cq_slot_selector_header;
            string who_message_details = messagebox_skip_cq_slot_selector_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the digipeat-via field, which is enabled only in the FM case.
        /// </summary>
        private void label_digipeat_via_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_digipeat_via_header;
            string who_message_details = messagebox_digipeat_via_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Forces the digipeat text to upper case as it is typed. Assigning Text moves the caret to
        /// the start, so the next two lines put it back at the end with nothing selected. An edit
        /// made in the middle of the text still sends the caret to the end.
        /// </summary>
        private void textbox_digipeat_via_TextChanged(object sender, EventArgs e)
        {
            textbox_digipeat_via.Text = textbox_digipeat_via.Text.ToUpper();
            textbox_digipeat_via.SelectionStart = textbox_digipeat_via.Text.Length;
            textbox_digipeat_via.SelectionLength = 0;
        }

        /// <summary>
        /// Fills two placeholders before showing the help. For example, a minimum time of 120 and
        /// an interval of 300 turn "{{time}}" into "120" and "{{self_report_interval}}" into "300".
        /// If the details text lacks a placeholder, Replace leaves the text unchanged.
        /// </summary>
        private void label_pskreporter_upload_self_report_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_pskreporter_upload_self_report_header;
            string who_message_details = messagebox_pskreporter_upload_self_report_details.Replace("{{time}}", VarAC.pskreporter_self_report_minimum_time_sec.ToString()).Replace("{{self_report_interval}}", VarAC.pskreporter_self_report_interval_seconds.ToString());
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Requires a host, a username and a port that parses as an integer. The password may be
        /// empty. A port such as "80a", or a number outside the int range, fails TryParse and
        /// brings up the missing-information message.
        /// </summary>
        private void button_dxcluster_test_Click(object sender, EventArgs e)
        {
            int result;
            bool parseIntSuccess = Int32.TryParse(textbox_dxcluster_port.Text, out result);
            if (textbox_dxcluster_host.Text == "" || textbox_dxcluster_port.Text == "" || textbox_dxcluster_username.Text == "" || !parseIntSuccess)
            {
                string who_message_header = messagebox_dxcluster_missing_information_header;
                string who_message_details = messagebox_dxcluster_missing_information_details;
                if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
                else MessageBox.Show(who_message_details, who_message_header);
            }
            else
            {
                // Copies the values into locals before the thread starts, so the new thread never
                // reads this form's controls, which belong to the UI thread.
                string dx_host = textbox_dxcluster_host.Text;
                string dx_port = textbox_dxcluster_port.Text;
                string dx_username = textbox_dxcluster_username.Text;
                string dx_password = textbox_dxcluster_password.Text;
                // Places the test window relative to the centre of this form. For example, with
                // the form at (100, 200) and a size of 800 by 600: dx_x = 100 + 400 - 53 = 447 and
                // dx_y = 200 + 300 - 18 = 482.
                int dx_x = this.Location.X + (this.Size.Width / 2) - 53;
                int dx_y = this.Location.Y + (this.Size.Height / 2) - 18;
                // Each valid click starts another thread and window. The static field holds only
                // the most recent thread.
                VarAC.dxcluster_form_thread = new Thread(() =>
                {
                    // The port string has already passed TryParse, so Convert.ToInt32 gets the
                    // same text and parses it. VarAC.current_freq is read on the new thread when
                    // the window is built.
                    Form19 form19 = new Form19(dx_host, Convert.ToInt32(dx_port), dx_username, dx_password, VarAC.myfullcallsign, VarAC.current_freq, "Test", dx_x, dx_y);
                    form19.StartPosition = FormStartPosition.CenterParent;
                    // Application.Run gives the window its own message loop on this thread. The
                    // thread ends when form19 closes.
                    Application.Run(form19);
                });
                // The apartment state has to be set before Start, and Windows Forms windows need a
                // single-threaded apartment.
                VarAC.dxcluster_form_thread.SetApartmentState(ApartmentState.STA);
                VarAC.dxcluster_form_thread.Start();
            }
        }

        /// <summary>
        /// Enables or disables every DX cluster control to match the checkbox.
        /// </summary>
        private void checkbox_dxcluster_enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_dxcluster_enabled.Checked)
            {
                enabled_dxcluster_elements();
            }
            else
            {
                disable_dxcluster_elements();
            }
        }

        /// <summary>
        /// Disables the same ten controls that the enabling method turns on. A control added to one
        /// list must also be added to the other, or it will be left in the wrong state.
        /// </summary>
        private void disable_dxcluster_elements()
        {
            button_dxcluster_test.Enabled = false;
            textbox_dxcluster_host.Enabled = false;
            textbox_dxcluster_port.Enabled = false;
            textbox_dxcluster_username.Enabled = false;
            textbox_dxcluster_password.Enabled = false;
            label_dxcluster_host.Enabled = false;
            label_dxcluster_port.Enabled = false;
            label_dxcluster_username.Enabled = false;
            label_dxcluster_password.Enabled = false;
            label_dxcluster_password_help.Enabled = false;
        }

        private void enabled_dxcluster_elements()
        {
            button_dxcluster_test.Enabled = true;
            textbox_dxcluster_host.Enabled = true;
            textbox_dxcluster_port.Enabled = true;
            textbox_dxcluster_username.Enabled = true;
            textbox_dxcluster_password.Enabled = true;
            label_dxcluster_host.Enabled = true;
            label_dxcluster_port.Enabled = true;
            label_dxcluster_username.Enabled = true;
            label_dxcluster_password.Enabled = true;
            label_dxcluster_password_help.Enabled = true;
            // Fills in the username with mycallsign only when the box is empty, so a username the
            // user entered is never overwritten. The test window receives myfullcallsign as a
            // separate argument.
            if (textbox_dxcluster_username.Text == "") textbox_dxcluster_username.Text = VarAC.mycallsign;
        }

        /// <summary>
        /// Help for the relay notifications option.
        /// </summary>
        private void label_send_relay_notifications_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_send_relay_notifications_header;
            string who_message_details = messagebox_send_relay_notifications_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the DX cluster password, reachable only while the DX cluster controls are
        /// enabled.
        /// </summary>
        private void label_dxcluster_password_help_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_dxcluster_password_help_header;
            string who_message_details = messagebox_dxcluster_password_help_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for Linux compatible mode. Turning that mode on also clears the reporter options in
        /// the handler below.
        /// </summary>
        private void label_linux_compatible_mode_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_linux_compatible_mode_header;
            string who_message_details = messagebox_linux_compatible_mode_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the parking option.
        /// </summary>
        private void label_allow_parking_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_allow_parking_header;
            string who_message_details = messagebox_allow_parking_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for loading broadcast history.
        /// </summary>
        private void label_load_broadcast_history_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_load_broadcast_history_header;
            string who_message_details = messagebox_load_broadcast_history_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Checking Linux compatible mode turns off both reporter options; unchecking it does not
        /// turn them back on. While first_load is true the handler changes nothing, so a stored
        /// checked state does not clear the reporter checkboxes during loading.
        /// </summary>
        private void checkbox_linux_compatible_mode_CheckedChanged(object sender, EventArgs e)
        {
            if (!first_load)
            {
                if (checkbox_linux_compatible_mode.Checked)
                {
                    checkbox_pskreporter_upload.Checked = false;
                    checkbox_pskreporter_self_report.Checked = false;
                }
            }
        }

        /// <summary>
        /// Help for the information request option.
        /// </summary>
        private void label_allow_info_request_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_allow_info_request_header;
            string who_message_details = messagebox_allow_info_request_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for automatic QSY, whose allowed frequency file is opened by the next handler.
        /// </summary>
        private void label_allow_auto_qsy_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_allow_auto_qsy_header;
            string who_message_details = messagebox_allow_auto_qsy_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Opens the allowed frequency list with its associated program. If that throws, it opens
        /// the file in Notepad instead. A missing file does nothing and shows no message.
        /// </summary>
        private void label_allowed_qsy_frequency_range_Click(object sender, EventArgs e)
        {
            if(File.Exists(VarAC.auto_qsy_allowed_frequency_list_file_name))
            {
                try
                {
                    System.Diagnostics.Process.Start(VarAC.auto_qsy_allowed_frequency_list_file_name);
                }
                catch
                {
                    System.Diagnostics.Process.Start("notepad.exe", VarAC.auto_qsy_allowed_frequency_list_file_name);
                }
            }
        }

        /// <summary>
        /// Any text other than exactly "0" unchecks frequency reading. This includes an empty box
        /// while retyping, "00" or " 0". Going back to "0" does not check the box again.
        /// </summary>
        private void textbox_frequency_offset_hz_TextChanged(object sender, EventArgs e)
        {
            if (textbox_frequency_offset_hz.Text != "0") checkbox_read_freq.Checked = false;
        }

        /// <summary>
        /// Help for the frequency offset, whose box unchecks frequency reading whenever it holds
        /// any value other than "0".
        /// </summary>
        private void label_what_is_freq_offset_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_what_is_frequency_offset_header;
            string who_message_details = messagebox_what_is_frequency_offset_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the antenna tuner, whose controls are enabled by the rig check above.
        /// </summary>
        private void label_what_is_antenna_tuner_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_what_is_antenna_tuner_header;
            string who_message_details = messagebox_what_is_antenna_tuner_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the verbose SNR option used when accepting automatically.
        /// </summary>
        private void label_auto_accept_verbose_snr_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_auto_accept_verbose_snr_header;
            string who_message_details = messagebox_auto_accept_verbose_snr_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the path finder option.
        /// </summary>
        private void label_allow_path_finder_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_allow_path_finder_header;
            string who_message_details = messagebox_allow_path_finder_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for suppressing the typing indicator at low SNR.
        /// </summary>
        private void label_suppress_is_typing_in_low_snr_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_suppress_is_typing_in_low_snr_header;
            string who_message_details = messagebox_suppress_is_typing_in_low_snr_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for the slot width, which changes to 750 or 2550 whenever the modem type changes.
        /// </summary>
        private void label_slot_size_hz_help_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_slot_size_hz_help_header;
            string who_message_details = messagebox_slot_size_hz_help_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for starting the modem.
        /// </summary>
        private void label_start_modem_help_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_start_modem_help_header;
            string who_message_details = messagebox_start_modem_help_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for loading data stream history.
        /// </summary>
        private void label_load_datastream_history_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_load_datastream_history_header;
            string who_message_details = messagebox_load_datastream_history_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for loading history when a connection is made.
        /// </summary>
        private void label_load_history_upon_connection_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_load_history_upon_connection_header;
            string who_message_details = messagebox_load_history_upon_connection_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for showing only the user's own path finders.
        /// </summary>
        private void label_show_my_path_finders_only_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_show_my_path_finders_only_header;
            string who_message_details = messagebox_show_my_path_finders_only_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Opens a web address built from the software name, using the shell's default handler. A
        /// failure to start it is not caught here.
        /// </summary>
        private void label_linux_installation_guide_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://" + VarAC.software_name + ".hopp.to/" + VarAC.software_name + "_linux_installation_guide");
        }
    }
}
