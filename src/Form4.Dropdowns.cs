/*
 * Event handlers for a settings form. Changing a dropdown or checkbox fills in default values and
 * turns dependent controls on or off, and clicking a help label shows a message box. Picking a rig
 * calls three capability checks. Each check opens the CAT commands INI file and looks up keys
 * under the selected rig's name; a non-empty value enables the related controls. The help handlers
 * take a header and details string held by the form and show them right-aligned with RTL reading
 * when direction is "rtl". The DX cluster test opens its window on a separate STA thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;
using System.Data.SQLite;

namespace VarAC
{
	public partial class Form4 : Form
	{


		/// <summary>
		/// Primary logger choice. Each known logger writes its default IP and port into the text
		/// boxes, overwriting whatever the user had typed. Only Log4OM(UDP) shows the API port
		/// field and allows callsign lookup; every other case hides the API port and clears and
		/// disables the lookup checkbox. There is no default branch, so an item that matches no
		/// case changes nothing.
		/// </summary>
		private void combobox_logger_app_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// A null SelectedItem converts to an empty string, which matches no case, so clearing
			// the selection leaves the fields as they are.
			switch (Convert.ToString(combobox_logger_app.SelectedItem))
			{
				case "NONE":
					textbox_logger_app_ip.Text = "";
					textbox_logger_app_port.Text = "";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "DXKeeper(TCP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "52001";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "N3FJP(TCP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "1100";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				// This is the only case that fills the API port and makes it visible. It enables
				// callsign lookup but does not set Checked, so the user's earlier choice stays.
				case "Log4OM(UDP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "1200";
					textbox_logger_app_api_port.Text = "2241";
					textbox_logger_app_api_port.Visible = true;
					label_logger_app_api_port.Visible = true;
					checkbox_logger_callsign_lookup.Enabled = true;
					break;
				case "N1MM(TCP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "52001";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "N1MM(UDP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "2237";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "Swisslog(TCP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "52001";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "HRD_Logbook(UDP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "2333";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "UcxLog(UDP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "2237";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "Winlog32(UDP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "12060";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
				case "Logger32(TCP)":
					textbox_logger_app_ip.Text = "127.0.0.1";
					textbox_logger_app_port.Text = "52001";
					textbox_logger_app_api_port.Visible = false;
					label_logger_app_api_port.Visible = false;
					checkbox_logger_callsign_lookup.Checked = false;
					checkbox_logger_callsign_lookup.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Secondary logger choice. It uses the same IP and port table as the primary handler,
		/// without the API port and callsign lookup controls. A logger added to one switch must
		/// also be added to the other, or the two dropdowns will fill different defaults.
		/// </summary>
		private void combobox_logger_app_secondary_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			switch (Convert.ToString(combobox_logger_app_secondary.SelectedItem))
			{
				case "NONE":
					textbox_logger_app_ip_secondary.Text = "";
					textbox_logger_app_port_secondary.Text = "";
					break;
				case "DXKeeper(TCP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "52001";
					break;
				case "N3FJP(TCP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "1100";
					break;
				case "Log4OM(UDP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "1200";
					break;
				case "N1MM(TCP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "52001";
					break;
				case "N1MM(UDP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "2237";
					break;
				case "Swisslog(TCP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "52001";
					break;
				case "HRD_Logbook(UDP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "2333";
					break;
				case "UcxLog(UDP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "2237";
					break;
				case "Winlog32(UDP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "12060";
					break;
				case "Logger32(TCP)":
					textbox_logger_app_ip_secondary.Text = "127.0.0.1";
					textbox_logger_app_port_secondary.Text = "52001";
					break;
			}
		}

		private void combobox_rig_freq_ctl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            // In PACTOR mode the PACTOR rig model dropdown is kept in step with this one.
            // Assigning SelectedItem there can raise that dropdown's own change handler.
            if (VarAC.main_modem_type == "PACTOR")
            {
                combobox_pactor_rig_model.SelectedItem = combobox_rig_freq_ctl.SelectedItem;
            }

			// Each capability check builds its own IniFile and reads the currently selected rig
			// name. All three must run after the PACTOR sync above and before the wait-time
			// lookup, and none depends on another's result.
			check_rig_can_read_freq();
            check_rig_can_antenna_tune();
            check_rig_can_select_antenna();

			// when finished, check for and pick up default 'Port Wait Time'
			IniFile wait_time_file = new IniFile(VarAC.cat_commands_file_path);
			// An empty result means the rig has no default wait time, and the current selection is
			// kept.
			string default_wait = wait_time_file.Read("DefaultPortWaitTimeMs", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
			if (default_wait != "")
			{
				// FindStringExact returns -1 when the INI value is not one of the list items.
				// SelectedIndex -1 then clears the selection instead of keeping the previous
				// value; for example, an INI value of "75" with no "75" item leaves the box blank.
				combobox_port_wait_time_ms.SelectedIndex = combobox_port_wait_time_ms.FindStringExact(default_wait);
			}
		}

		/// <summary>
		/// Enables the frequency-read checkbox, its interval dropdown and label only when the rig
		/// defines ReadFreqVfoA_Cmd. Only Enabled is changed, so a checkbox that was checked stays
		/// checked even while disabled.
		/// </summary>
		public void check_rig_can_read_freq()
		{
			IniFile read_freq_cmd = new IniFile(VarAC.cat_commands_file_path);
			string the_read_freq_cmd = read_freq_cmd.Read("ReadFreqVfoA_Cmd", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
			if (the_read_freq_cmd != "")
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
        /// Same pattern for the AntennaTuner key: the tuner label and dropdown are enabled only
        /// when the rig has a non-empty entry. The dropdown's selection is not touched.
        /// </summary>
        public void check_rig_can_antenna_tune()
        {
            IniFile antenna_tune_cmd = new IniFile(VarAC.cat_commands_file_path);
            string the_antenna_tune_cmd = antenna_tune_cmd.Read("AntennaTuner", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
            if (the_antenna_tune_cmd != "")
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
        /// Unlike the two checks above, this one also sets Checked. It starts from disabled and
        /// unchecked, and turns both on if any band key has a value. Every rig change therefore
        /// resets the user's choice: a rig with antenna commands forces the box on, and one without
        /// forces it off.
        /// </summary>
        public void check_rig_can_select_antenna()
        {
            IniFile antenna_select_cmd = new IniFile(VarAC.cat_commands_file_path);
            List<string> antenna_selector_list = new List<string>()
            {
                "AntennaBand_160m",
                "AntennaBand_80m",
                "AntennaBand_60m",
                "AntennaBand_40m",
                "AntennaBand_30m",
                "AntennaBand_20m",
                "AntennaBand_17m",
                "AntennaBand_15m",
                "AntennaBand_12m",
                "AntennaBand_11m",
                "AntennaBand_10m",
                "AntennaBand_8m",
                "AntennaBand_6m",
                "AntennaBand_70cm",
                "AntennaBand_23cm",
                "AntennaBand_13cm",
                "AntennaBand_5cm",
                "AntennaBand_3cm",
                "AntennaBand_1_2cm"
            };
            checkbox_antenna_selector_band_change_enabled.Enabled = false;
            checkbox_antenna_selector_band_change_enabled.Checked = false;

            // The loop stops at the first band with a command, so the result depends only on
            // whether any of the listed keys exists, not on which one. A band key missing from
            // this list is never checked.
            foreach (string item in antenna_selector_list)
            {
                string the_antenna_select_cmd = antenna_select_cmd.Read(item, Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
                if (the_antenna_select_cmd != "")
                {
                    checkbox_antenna_selector_band_change_enabled.Enabled = true;
                    checkbox_antenna_selector_band_change_enabled.Checked = true;
                    break;
                }
            }            
        }

		/// <summary>
		/// Help label pattern shared by the handlers below: copy the localized header and details
		/// strings, then show them.
		/// </summary>
		private void label_allow_incoming_pings_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_allow_incoming_pings_header;
			string temp_message_box = messagebox_allow_incoming_pings_details;

			// The comparison is exact and case-sensitive. Any other value, including null, takes
			// the plain left-to-right MessageBox overload.
			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_pskreport_custom_link_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_pskreport_custom_link_header;
			string temp_message_box = messagebox_pskreport_custom_link_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_pskreporter_upload_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_pskreporter_upload_header;
			string temp_message_box = messagebox_pskreporter_upload_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		/// <summary>
		/// Shows the ADIF submode help; the submode itself is set by the modem type handler below.
		/// </summary>
		private void label_adif_log_mode_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_adif_log_submode_header;
			string temp_message_box = messagebox_adif_log_submode_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		/// <summary>
		/// Modem type choice. It sets the ADIF submode, CQ slot width, digipeat and monitor control
		/// states, and rebuilds the beacon interval list. Nothing happens when no case matches.
		/// </summary>
		private void combobox_vara_modem_type_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			switch (Convert.ToString(combobox_vara_modem_type.SelectedItem))
			{
				// HF and SAT differ only in the ADIF submode text and the slot size. If you change
				// one of these two branches, mirror the change in the other.
				case "VaraHF":
					// VARA HF
					combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA HF");
					// HF and SAT force the CQ slot selector on (skip unchecked) and disable
					// digipeat-via; the FM branch does the opposite.
					checkbox_skip_cq_slot_selector.Checked = false;
					label_beacon_cq_digipeat_via.Enabled = false;
					textbox_digipeat_via.Enabled = false;
					// 750 Hz interval
					textbox_slot_size_hz.Text = "750";
					// Monitor path and port controls are enabled for HF and SAT and disabled for
					// FM.
					label_vara_monitor_path.Enabled = true;
					label_what_is_varahf_monitoring.Enabled = true;
					textbox_varahf_monitor_path.Enabled = true;
					label13.Enabled = true;
					textbox_varahf_monitor_port.Enabled = true;
					// Clearing the items drops the user's earlier beacon interval, so every modem
					// change resets it to the first item added.
					combobox_beacon_interval.Items.Clear();

					// The intervals 5 to 10 are offered for HF only in EmComm mode. So
					// SelectedIndex 0 selects 5 in EmComm mode and 15 otherwise.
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
					combobox_beacon_interval.Items.Add(90);
					combobox_beacon_interval.Items.Add(120);
					combobox_beacon_interval.Items.Add(180);

					combobox_beacon_interval.SelectedIndex = 0;
					break;
				case "VaraSAT":
					// VARA SAT
					combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA SATELLITE");
					checkbox_skip_cq_slot_selector.Checked = false;
					label_beacon_cq_digipeat_via.Enabled = false;
					textbox_digipeat_via.Enabled = false;
					// 2550 Hz interval
					textbox_slot_size_hz.Text = "2550";
					label_vara_monitor_path.Enabled = true;
					label_what_is_varahf_monitoring.Enabled = true;
					textbox_varahf_monitor_path.Enabled = true;
					label13.Enabled = true;
					textbox_varahf_monitor_port.Enabled = true;
					combobox_beacon_interval.Items.Clear();
					// Same EmComm rule as HF: outside EmComm the list starts at 15, which becomes
					// the selected value.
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
					combobox_beacon_interval.Items.Add(90);
					combobox_beacon_interval.Items.Add(120);
					combobox_beacon_interval.Items.Add(180);

					combobox_beacon_interval.SelectedIndex = 0;
					break;
				case "VaraFM":
					// VARA FM
					combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact("VARA FM 1200");
					checkbox_skip_cq_slot_selector.Checked = true;
					label_beacon_cq_digipeat_via.Enabled = true;
					textbox_digipeat_via.Enabled = true;
					// 750 Hz interval
					textbox_slot_size_hz.Text = "750";
					label_vara_monitor_path.Enabled = false;
					label_what_is_varahf_monitoring.Enabled = false;
					textbox_varahf_monitor_path.Enabled = false;
					label13.Enabled = false;
					textbox_varahf_monitor_port.Enabled = false;
					combobox_beacon_interval.Items.Clear();
					// FM always offers the short intervals, whatever the operation mode, so the
					// default selection here is always 5.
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
					combobox_beacon_interval.Items.Add(90);
					combobox_beacon_interval.Items.Add(120);
					combobox_beacon_interval.Items.Add(180);
					combobox_beacon_interval.SelectedIndex = 0;
					break;

			}
		}

		private void label_cq_slot_wait_seconds_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_cq_slot_wait_seconds_header;
			string temp_message_box = messagebox_cq_slot_wait_seconds_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		/// <summary>
		/// Opens a folder picker that starts in the run directory. On OK the text box gets a full
		/// file path, not just the folder. For a folder C:\Logs it becomes C:\Logs\ followed by the
		/// software name and "_qso_log.adi". Cancel leaves the text unchanged.
		/// </summary>
		private void textbox_logging_adif_file_path_Click(object sender, EventArgs e)
		{
			var fbd = new FolderBrowserDialog();
			fbd.Description = "Select ADIF file directory";
			fbd.SelectedPath = VarAC.varac_run_dir;

			DialogResult result = fbd.ShowDialog();

			if (result == DialogResult.OK)
			{
				textbox_logging_adif_file_path.Text = fbd.SelectedPath + "\\" + VarAC.software_name + "_qso_log.adi";
			}
		}

		private void label_skip_cq_slot_selector_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_skip_cq_slot_selector_header;
			string temp_message_box = messagebox_skip_cq_slot_selector_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_digipeat_via_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_digipeat_via_header;
			string temp_message_box = messagebox_digipeat_via_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void textbox_digipeat_via_TextChanged(object sender, EventArgs e)
		{
			// Assigning Text inside TextChanged can raise the event again; on that pass ToUpper
			// returns the same text, so the cycle settles.
			textbox_digipeat_via.Text = textbox_digipeat_via.Text.ToUpper();
			// Assigning Text moves the caret to the start, so it is put back at the end. When the
			// user types in the middle of the text, the caret jumps to the end.
			textbox_digipeat_via.SelectionStart = textbox_digipeat_via.Text.Length;
			textbox_digipeat_via.SelectionLength = 0;
		}

		private void label_pskreporter_upload_self_report_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_pskreporter_upload_self_report_header;
			// Fills the two placeholders in the localized text. For example, if the minimum time
			// were 60, every "{{time}}" would read "60". A placeholder missing from the text is
			// silently skipped.
			string temp_message_box = messagebox_pskreporter_upload_self_report_details.Replace("{{time}}", VarAC.pskreporter_self_report_minimum_time_sec.ToString()).Replace("{{self_report_interval}}", VarAC.pskreporter_self_report_interval_seconds.ToString());

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void button_dxcluster_test_Click(System.Object sender, System.EventArgs e)
		{
            // The port must parse as an int; the test window gets the parsed value. Host, port and
            // username must be non-empty; the password may be empty.
            int port = 0;
            // TryParse sets port to 0 on failure. A non-numeric port is rejected below, but a
            // numeric 0 or negative value is passed on.
            bool is_port_numeric = int.TryParse(textbox_dxcluster_port.Text, out port);
			if (textbox_dxcluster_host.Text == "" || textbox_dxcluster_port.Text == "" || textbox_dxcluster_username.Text == "" || ! is_port_numeric)
			{
				string temp_message_header = messagebox_dxcluster_missing_information_header;
				string temp_message_box = messagebox_dxcluster_missing_information_details;
				if (direction == "rtl")
				{
					MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else
				{
					MessageBox.Show(temp_message_box, temp_message_header);
				}
			}
			else
			{
				// The test window is run by run_window from its own STA thread, so this settings
				// form stays responsive. Windows Forms windows
				// need an STA thread. Each click starts a new thread and replaces the stored
				// reference to the previous one.
				string dx_host = textbox_dxcluster_host.Text;
				string dx_username = textbox_dxcluster_username.Text;
				string dx_password = textbox_dxcluster_password.Text;
				// Integer division of width and height. For a form at X=100 with width 800, dx_x
				// is 100 + 400 - 53 = 447.
				int dx_x = Location.X + Size.Width / 2 - 53;
				int dx_y = Location.Y + Size.Height / 2 - 18;
				// The text box values are copied into locals on the UI thread, so the lambda
				// running on the new thread never reads this form's controls. The callsign and
				// frequency are read from VarAC when the thread runs, not at click time.
				VarAC.dxcluster_form_thread = new Thread(() => VarAC.run_window(delegate ()
				{
					Form19 frm = new Form19(dx_host, port, dx_username, dx_password, VarAC.myfullcallsign, VarAC.current_freq, "Test", dx_x, dx_y);
					frm.StartPosition = FormStartPosition.CenterParent;
					return frm;
				}));
				// The apartment state has to be set before Start; setting it afterwards throws.
				VarAC.dxcluster_form_thread.SetApartmentState(ApartmentState.STA);
				VarAC.dxcluster_form_thread.Name = "DXCluster Form";
				VarAC.dxcluster_form_thread.Start();
			}
		}

		/// <summary>
		/// Enables or disables all DX cluster inputs together. A programmatic change to Checked,
		/// for example while settings load, fires this too.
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
		/// Disables the DX cluster inputs, labels and test button. Their values are kept, so
		/// turning the cluster back on restores them.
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

		/// <summary>
		/// Mirror of disable_dxcluster_elements, plus a default username. If you add a control to
		/// one method, add it to the other too.
		/// </summary>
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
			// Only an empty username is replaced with the short callsign; a username the user
			// entered is kept.
			if (textbox_dxcluster_username.Text == "")
			{
				textbox_dxcluster_username.Text = VarAC.mycallsign;
			}
		}

		private void label_send_relay_notifications_Click(System.Object sender, System.EventArgs e)
		{
			string temp_message_header = messagebox_send_relay_notifications_header;
			string temp_message_box = messagebox_send_relay_notifications_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_dxcluster_password_help_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_dxcluster_password_help_header;
			string temp_message_box = messagebox_dxcluster_password_help_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_linux_compatible_mode_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_linux_compatible_mode_header;
			string temp_message_box = messagebox_linux_compatible_mode_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_allow_parking_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_allow_parking_header;
			string temp_message_box = messagebox_allow_parking_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_load_broadcast_history_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_load_broadcast_history_header;
			string temp_message_box = messagebox_load_broadcast_history_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void checkbox_linux_compatible_mode_CheckedChanged(object sender, EventArgs e)
		{
			// During the first load, saved settings are applied without this side effect. After
			// that, turning Linux mode on unchecks both PSK reporter options. Turning it off does
			// not check them again.
			if (first_load == false && checkbox_linux_compatible_mode.Checked == true)
			{
				checkbox_pskreporter_upload.Checked = false;
				checkbox_pskreporter_self_report.Checked = false;
			}
		}

		private void label_allow_info_request_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_allow_info_request_header;
			string temp_message_box = messagebox_allow_info_request_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_allow_auto_qsy_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_allow_auto_qsy_header;
			string temp_message_box = messagebox_allow_auto_qsy_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		private void label_allowed_qsy_frequency_range_Click(object sender, EventArgs e)
		{
			// Nothing happens if the list file does not exist.
			if (File.Exists(VarAC.auto_qsy_allowed_frequency_list_file_name))
			{
				try
				{
					// Opens the file with its associated application. If that throws, it falls
					// back to opening the file in notepad.
					Process.Start(VarAC.auto_qsy_allowed_frequency_list_file_name);
				}
				catch
				{
					Process.Start("notepad.exe", VarAC.auto_qsy_allowed_frequency_list_file_name);
				}
			}
		}

		private void textbox_frequency_offset_hz_TextChanged(object sender, EventArgs e)
		{
			// Any text other than exactly "0" unchecks frequency reading, including an empty box
			// or "00". Going back to "0" does not check it again.
			if (textbox_frequency_offset_hz.Text != "0")
			{
				checkbox_read_freq.Checked = false;
			}
		}

		private void label_what_is_freq_offset_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_what_is_frequency_offset_header;
			string temp_message_box = messagebox_what_is_frequency_offset_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		/// <summary>
		/// Shows the antenna tuner help; whether the tuner controls are enabled is decided by
		/// check_rig_can_antenna_tune.
		/// </summary>
		private void label_what_is_antenna_tuner_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_what_is_antenna_tuner_header;
			string temp_message_box = messagebox_what_is_antenna_tuner_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}

		/// <summary>
		/// Last of the help handlers; same RTL rule as the others.
		/// </summary>
		private void label_auto_accept_verbose_snr_Click(object sender, EventArgs e)
		{
			string temp_message_header = messagebox_auto_accept_verbose_snr_header;
			string temp_message_box = messagebox_auto_accept_verbose_snr_details;

			if (direction == "rtl")
			{
				MessageBox.Show(temp_message_box, temp_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(temp_message_box, temp_message_header);
			}
		}
	}
}
