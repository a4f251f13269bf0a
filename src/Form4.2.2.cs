/*
 * Validates the settings dialog and saves it to the application's INI file when the Save button is
 * clicked. The handler runs a long chain of checks in a fixed order: modem paths and ports,
 * numeric ports, then log, incoming, backup, QSL card and ADIF directories (including a write
 * probe on each), then numeric offset, slot and rig ports. The first failed check shows a message
 * box and returns, so nothing is written unless every check passes. The values are then written
 * section by section, and the modem's own VARA.ini files next to the main and monitor executables
 * are updated. A restart_required flag is raised on the way, and it decides whether the
 * application restarts or the dialog simply closes.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace VarAC
{
    public partial class Form4 : Form
    {
        private void button_config_save_Click(object sender, EventArgs e)
        {
            // Starts false and is raised by only four things: a changed modem type, a changed main
            // modem host, a flipped AllowIncomingPings, or a VARA.ini port or mode value that
            // differs from what is being saved. When it is true at the end, the application
            // restarts instead of closing the form.
            Boolean restart_required = false;

            if (textbox_varahf_main_path.Text != "" && !File.Exists(textbox_varahf_main_path.Text)) { MessageBox.Show("Can't find the main VARA-HF/FM executable file.", "VARA-HF modem misconfiguration"); }
            else if (textbox_varahf_monitor_path.Text != "" && !File.Exists(textbox_varahf_monitor_path.Text)) { MessageBox.Show("Can't find the monitoring VARA-HF/FM executable file.", "VARA-HF/FM modem misconfiguration"); }
            else if (textbox_varahf_main_path.Text != "" && textbox_varahf_monitor_path.Text != "" && textbox_varahf_main_path.Text == textbox_varahf_monitor_path.Text) { MessageBox.Show("You point both VARA-HF/FM config to the same modem. Duplicate the entire VARA-HF/FM directory to a new folder and set this path to the new location.", "VARA-HF/FM modem misconfiguration"); }
            else if (textbox_varahf_monitor_port.Text == textbox_varahf_main_port.Text || textbox_varahf_monitor_port.Text == textbox_varahf_main_kiss_port.Text || textbox_varahf_main_kiss_port.Text == textbox_varahf_main_port.Text) { MessageBox.Show("Main VARA-HF/FM ports (Main/Monitor/KISS) must be different", "VARA-HF/FM modem misconfiguration"); }
            else
            {
                // validate port numbers are valid numbers
                Boolean ports_validator1 = int.TryParse(textbox_varahf_main_port.Text, out int ports_validator1_result);
                // Every port box is parsed here in one place. Each flag is used below only where
                // its feature needs it, so a disabled logger or an unused CAT TCP link may hold
                // non-numeric text and still pass.
                Boolean ports_validator1a = int.TryParse(textbox_varahf_main_kiss_port.Text, out int ports_validator1a_result);
                Boolean ports_validator2 = int.TryParse(textbox_varahf_monitor_port.Text, out int ports_validator2_result);
                // The primary logger TCP port is enforced only when the primary logger selection
                // is not "NONE".
                Boolean ports_validator3 = int.TryParse(textbox_logger_app_port.Text, out int ports_validator3_result);
                // The secondary logger port follows the secondary logger combo box, independently
                // of the primary logger.
                Boolean ports_validator4 = int.TryParse(textbox_logger_app_port_secondary.Text, out int ports_validator4_result);
                // The API port is tied to the primary logger combo box, not the secondary one.
                Boolean ports_validator5 = int.TryParse(textbox_logger_app_api_port.Text, out int ports_validator5_result);
                // The CAT TCP port is checked only when the TCP radio button is selected. The
                // COM-port method never looks at it.
                Boolean ports_validator6 = int.TryParse(textbox_cat_tcp_port.Text, out int ports_validator6_result);

                // The main and KISS ports have no empty-allowed case, so a blank box fails here.
                // Their numeric validity is what lets the later Convert.ToInt32 calls on these
                // boxes run without throwing.
                if (!ports_validator1) { MessageBox.Show("VARA-HF/FM main port must be a number", "VARA-HF/FM modem misconfiguration"); }
                else if (!ports_validator1a) { MessageBox.Show("VARA-HF/FM main KISS port must be a number", "VARA-HF/FM modem misconfiguration"); }
                else if (textbox_varahf_monitor_port.Text != "" && !ports_validator2) { MessageBox.Show("VARA-HF/FM monitor port must be a number", "VARA-HF/FM modem misconfiguration"); }
                else if (Convert.ToString(combobox_logger_app.SelectedItem) != "NONE" && !ports_validator3) { MessageBox.Show("Primary Logging TCP port must be a number", "TCP logging misconfiguration"); }
                else if (Convert.ToString(combobox_logger_app_secondary.SelectedItem) != "NONE" && !ports_validator4) { MessageBox.Show("Secondary Logging TCP port must be a number", "TCP logging misconfiguration"); }
                else if (Convert.ToString(combobox_logger_app.SelectedItem) != "NONE" && !ports_validator5) { MessageBox.Show("Primary Logging API port must be a number", "API port logging misconfiguration"); }
                else if (!ports_validator6 && radiobutton_cat_tcp.Checked) { MessageBox.Show("CAT TCP port must be a number", "CAT TCP misconfiguration"); }
                else
                {
                    // Misc try block to test directories that require validation.
                    // Misc variables
                    if (textbox_log_vara_commands.Text == "") textbox_log_vara_commands.Text = VarAC.varac_run_dir + VarAC.software_name + "_vara_commands.log";
                    // A blank log path is replaced with a default under the run directory before
                    // this point, so a directory name can always be taken. GetDirectoryName throws
                    // on malformed paths, and the catch reports that and returns. For a bare root
                    // it yields null, and the Directory.Exists test below then shows the "does not
                    // exist" message.
                    string path_split;
                    // Any exception from parsing the path counts as an invalid file name and stops
                    // the save before anything is written.
                    try { path_split = Path.GetDirectoryName(textbox_log_vara_commands.Text); }
                    catch { MessageBox.Show("VARA log dile name is invalid", "VARA log file misconfiguration"); return; }

                    // 1
                    if (!Directory.Exists(path_split)) MessageBox.Show("VARA log file directory does not exist", "VARA log file misconfiguration");
                    else
                    {
                        // 2
                        // stop if we dont have write permissions to VARA log file path
                        try { File.Create(path_split + @"\temp.txt").Close(); File.Delete(path_split + @"\temp.txt"); }
                        catch { MessageBox.Show(VarAC.software_name + " does not have WRITE permissions to the VARA log file directory\n\n" + path_split, "VARA log file misconfiguration"); return; }


                        // DxCluster username/password validation
                        if (checkbox_dxcluster_enabled.Checked)
                        {
                            // The DxCluster fields are only required when the cluster is enabled.
                            // The password may stay empty.
                            Boolean port_validator = int.TryParse(textbox_dxcluster_port.Text, out int port_validator_result);
                            {
                                // An empty port box fails both the empty test and the parse, so
                                // one combined message covers host, port, username and numeric
                                // format.
                                if (textbox_dxcluster_host.Text == "" || textbox_dxcluster_port.Text == "" || textbox_dxcluster_username.Text == "" || !port_validator)
                                {
                                    // The message text here is the only feedback. The handler
                                    // returns before any INI write, so the stored DxCluster values
                                    // stay as they were.
                                    string dxcluster_missing_info_error_msg = "Make sure you provide at least a host, port and username.\nAlso make sure that the PORT number is numeric.";
                                    string dxcluster_missing_info_error_msg_header = "Missing DxCluster information";
                                    MessageBox.Show(dxcluster_missing_info_error_msg, dxcluster_missing_info_error_msg_header);
                                    return;
                                }
                            }
                        }

                        // VARA-HF/FM MONITOR port validator, if not empty
                        if (textbox_varahf_monitor_port.Text != "")
                        {
                            // The gap is measured in absolute value, so the monitor port may sit
                            // above or below the main port.
                            int distance_required_between_main_and_monitor_port = 2;
                            // Both boxes already passed TryParse above (the monitor only because
                            // it is non-empty here), so Convert.ToInt32 does not throw. Example:
                            // main 8300 and monitor 8301 gives 1, which is under 2 and is
                            // rejected. Monitor 8302 gives 2 and passes.
                            int distance_between_varaports = Convert.ToInt32(textbox_varahf_monitor_port.Text) - Convert.ToInt32(textbox_varahf_main_port.Text);
                            if (Math.Abs(distance_between_varaports) < distance_required_between_main_and_monitor_port)
                            {
                                string varahfport_misconfig_error_msg = "Main VARA-HF/FM port and Monitoring VARA-HF/FM port must be at least " + distance_required_between_main_and_monitor_port.ToString() + " numbers away from each other. For example 8300 & 8302";
                                string varahfport_misconfig_error_msg_header = "VARA-HF/FM modem misconfiguration";
                                MessageBox.Show(varahfport_misconfig_error_msg, varahfport_misconfig_error_msg_header);
                                return;
                            }
                        }

                        // VARA-HF/FM KISS port validator, if monitor port is not empty
                        if (textbox_varahf_monitor_port.Text != "")
                        {
                            // This block runs only when a monitor port is set, even though the
                            // arithmetic below compares the KISS port with the main port.
                            int distance_required_between_kiss_and_monitor_port = 2;
                            int distance_between_kiss_port = Convert.ToInt32(textbox_varahf_main_kiss_port.Text) - Convert.ToInt32(textbox_varahf_main_port.Text);
                            if (Math.Abs(distance_between_kiss_port) < distance_required_between_kiss_and_monitor_port)
                            {
                                string varahfportkiss_misconfig_error_msg = "Main VARA-HF/FM KISS port and Monitoring VARA-HF/FM port must be at least " + distance_required_between_kiss_and_monitor_port.ToString() + " numbers away from each other. For example 8300 & 8302";
                                string varahfportkiss_misconfig_error_msg_header = "VARA-HF/FM modem misconfiguration";
                                MessageBox.Show(varahfportkiss_misconfig_error_msg, varahfportkiss_misconfig_error_msg_header);
                                return;
                            }
                        }

                        // validate incoming file directory is valid folder
                        if (!Directory.Exists(textbox_file_imcoming_dir.Text))
                        {
                            // An empty incoming-directory box makes Directory.Exists return false,
                            // so an empty setting is rejected here rather than saved.
                            string incoming_file_missing_error_msg = "Incoming file directory does not exist.\nMake sure you select a valid folder\nunder the 'File transfer' settings.";
                            string incoming_file_missing_error_msg_header = "Incoming file misconfiguration";
                            MessageBox.Show(incoming_file_missing_error_msg, incoming_file_missing_error_msg_header);
                            return;
                        }

                        // 3
                        // stop if we dont have write permissions to incoming file directory path
                        try { File.Create(Path.Combine(textbox_file_imcoming_dir.Text, "temp.txt")).Close(); File.Delete(Path.Combine(textbox_file_imcoming_dir.Text, "temp.txt")); }
                        catch { MessageBox.Show(VarAC.software_name + " does not have WRITE permissions to the incoming file directory\n\n" + textbox_file_imcoming_dir.Text, "Incoming file misconfiguration"); return; }


                        // validate BACKUP DIR is valid folder
                        if (!Directory.Exists(textbox_backup_directory.Text))
                        {
                            // As with the incoming directory, the backup folder must already
                            // exist. Nothing is created on the user's behalf.
                            string backup_dir_missing_error_msg = "Backup directory does not exist.\nMake sure you select a valid folder\nunder the 'MISC.' settings.";
                            string backup_dir_missing_error_msg_header = "Backup directory misconfiguration";
                            MessageBox.Show(backup_dir_missing_error_msg, backup_dir_missing_error_msg_header);
                            return;
                        }

                        // 4
                        // stop if we dont have write permissions to BACKUP DIR file directory path
                        try { File.Create(textbox_backup_directory.Text + @"\temp.txt").Close(); File.Delete(textbox_backup_directory.Text + @"\temp.txt"); }
                        catch { MessageBox.Show(VarAC.software_name + " does not have WRITE permissions to the backup directory\n\n" + textbox_backup_directory.Text, "Backup directory misconfiguration"); return; }


                        // qsl_card_dir
                        if (!Directory.Exists(textbox_qsl_card_directory.Text))
                        {
                            // The QSL card save folder is also required to exist. Its write probe
                            // follows, in the same style as the backup directory.
                            string qsl_dir_missing_error_msg = "QSL card default dave directory does not exist.\nMake sure you select a valid folder\nunder the 'MISC.' settings.";
                            string qsl_dir_missing_error_msg_header = "QSL card default directory misconfiguration";
                            MessageBox.Show(qsl_dir_missing_error_msg, qsl_dir_missing_error_msg_header);
                            return;
                        }

                        // 5
                        // stop if we dont have write permissions to qsl_card_file_directory
                        try { File.Create(textbox_qsl_card_directory.Text + @"\temp.txt").Close(); File.Delete(textbox_qsl_card_directory.Text + @"\temp.txt"); }
                        catch { MessageBox.Show(VarAC.software_name + " does not have WRITE permissions to the QSL card default directory\n\n" + textbox_qsl_card_directory.Text, "QSL card default directory misconfiguration"); return; }

                        // A blank ADIF path is filled with a default file in the run directory and
                        // written back into the text box, so that default is what gets saved.
                        // path_split is reused from the log-file check, and its earlier value is
                        // overwritten here.
                        if (textbox_logging_adif_file_path.Text == "") { textbox_logging_adif_file_path.Text = VarAC.varac_run_dir + VarAC.software_name + "_qso_log.adi"; }
                        // This is the same invalid-name handling as for the command log. A
                        // malformed path stops the save, and a root path leads to the
                        // directory-missing message below.
                        try { path_split = Path.GetDirectoryName(textbox_logging_adif_file_path.Text); }
                        catch { MessageBox.Show("ADIF file name is invalid", "ADIF file misconfiguration"); return; }

                        // 6
                        if (!Directory.Exists(path_split)) MessageBox.Show("ADIF file directory does not exist", "ADIF file misconfiguration");
                        else
                        {
                            // 7
                            // stop if we dont have write permissions to ADIF file directory path
                            try { File.Create(path_split + @"\temp.txt").Close(); File.Delete(path_split + @"\temp.txt"); }
                            catch { MessageBox.Show(VarAC.software_name + " does not have WRITE permissions to the ADIF file directory\n\n" + path_split, "ADIF file misconfiguration"); return; }

                            // validate incoming file size limit is numeric
                            Boolean incoming_file_size_limit = int.TryParse(textbox_file_imcoming_file_size_limit.Text, out int incoming_file_size_limit_result);
                            if (!incoming_file_size_limit)
                            {
                                string file_transer_size_limit_error_msg_header = "File transfer misconfiguration";
                                MessageBox.Show("incoming file size limit must me a number", file_transer_size_limit_error_msg_header);
                                return;
                            }

                            // validate frequency_offset_hz is numeric
                            Boolean frequency_offset_hz = long.TryParse(textbox_frequency_offset_hz.Text, out long frequency_offset_hz2);
                            // The offset is parsed as a long, so it accepts larger magnitudes and
                            // negative values. The box text is saved unchanged.
                            if (!frequency_offset_hz)
                            {
                                string frequency_offset_hz_error_msg_header = "Frequency control misconfiguration";
                                MessageBox.Show("Offset Hz must be a number", frequency_offset_hz_error_msg_header);
                                return;
                            }

                            // validate slot_size_hz is numeric
                            Boolean slot_size_hz = int.TryParse(textbox_slot_size_hz.Text, out int slot_size_hz2);
                            if (!slot_size_hz)
                            {
                                string slot_size_hz_error_msg_header = "Slot size (Hz) misconfiguration";
                                MessageBox.Show("Slot size (Hz) must be a number", slot_size_hz_error_msg_header);
                                return;
                            }

                            // Both rig ports are checked here, before the INI file is opened. A
                            // bad value therefore aborts without writing any section.
                            if (!int.TryParse(textbox_flrig_port.Text, out _)) { MessageBox.Show("FlRig port must be a number", "FlRig misconfiguration"); return; }
                            // Using the discard pattern means only the success of the parse
                            // matters here. The text itself is saved later.
                            if (!int.TryParse(textbox_hamlib_rigctld_tcp_port.Text, out _)) { MessageBox.Show("Hamlib rigctld port must be a number", "Hamlib rigctld misconfiguration"); return; }

                            // ALL INFORMATION IS VALIDATED, start writing to config file
                            IniFile MyIni = new IniFile(varac_ini_file);

                            // Write to section RIG_COM_CONFIGS 
                            // Write data for COM port (CAT & PTT)
                            MyIni.Write("ComPort", Convert.ToString(Combobox_port_name.SelectedValue), "RIG_COM_CONFIGS");
                            // The serial settings are stored as the selected items' text. The COM
                            // port name just above uses SelectedValue instead, because its combo
                            // box is read through a value binding.
                            MyIni.Write("BaudRate", Convert.ToString(Combobox_port_baudrate.SelectedItem), "RIG_COM_CONFIGS");
                            MyIni.Write("DataBits", Convert.ToString(Combobox_port_data_bits.SelectedItem), "RIG_COM_CONFIGS");
                            MyIni.Write("StopBits", Convert.ToString(Combobox_port_stop_bits.SelectedItem), "RIG_COM_CONFIGS");
                            MyIni.Write("Parity", Convert.ToString(Combobox_port_parity.SelectedItem), "RIG_COM_CONFIGS");

                            // RigPTT and RigFreqControl hold the combo box selections. The PTT and
                            // frequency control types chosen by radio button go to RIG_CONTROL
                            // further down.
                            MyIni.Write("RigPTT", Convert.ToString(combobox_rig_ptt.SelectedItem), "RIG_COM_CONFIGS");
                            MyIni.Write("RigFreqControl", Convert.ToString(combobox_rig_freq_ctl.SelectedItem), "RIG_COM_CONFIGS");
                            // The DTR and RTS line states for the CAT port are stored as the combo
                            // box text, with no translation.
                            MyIni.Write("DTR", Convert.ToString(combobox_port_dtr.SelectedItem), "RIG_COM_CONFIGS");
                            MyIni.Write("RTS", Convert.ToString(combobox_port_rts.SelectedItem), "RIG_COM_CONFIGS");

                            // Write data for TCP port (CAT only)
                            MyIni.Write("TCPHost", textbox_cat_tcp_host.Text, "RIG_COM_CONFIGS");
                            // The TCP host and port are written whatever the control method is.
                            // The port was only required to be numeric when the TCP method is
                            // selected.
                            MyIni.Write("TCPPort", textbox_cat_tcp_port.Text, "RIG_COM_CONFIGS");

                            // Write to section VARAHF_CONFIG
                            if (MyIni.Read("VaraModemType", "VARAHF_CONFIG") != combobox_vara_modem_type.Text) restart_required = true; // check if change took place - if so later we'll restart VarAC
                            // Convert.ToString turns a null selection into an empty string, so an
                            // unselected combo box stores an empty value rather than throwing.
                            MyIni.Write("VaraModemType", Convert.ToString(combobox_vara_modem_type.SelectedItem), "VARAHF_CONFIG");

                            // The paths and ports are saved exactly as typed. The existence and
                            // port rules have already been enforced above.
                            MyIni.Write("VarahfMainPath", textbox_varahf_main_path.Text, "VARAHF_CONFIG");
                            MyIni.Write("VarahfMainPort", textbox_varahf_main_port.Text, "VARAHF_CONFIG");
                            MyIni.Write("VarahfMainKissPort", textbox_varahf_main_kiss_port.Text, "VARAHF_CONFIG");
                            MyIni.Write("VarahfMonitorPath", textbox_varahf_monitor_path.Text, "VARAHF_CONFIG");
                            MyIni.Write("VarahfMonitorPort", textbox_varahf_monitor_port.Text, "VARAHF_CONFIG");
                            // Boolean settings across the file use the literal strings "ON" and
                            // "OFF". Every checkbox writes one or the other, so each key is
                            // refreshed on every save.
                            if (checkbox_start_vara_modem.Checked) MyIni.Write("VarahfLaunchOnModemConnect", "ON", "VARAHF_CONFIG");
                            else MyIni.Write("VarahfLaunchOnModemConnect", "OFF", "VARAHF_CONFIG");
                            if (checkbox_remember_vara_audio_level_per_band.Checked) MyIni.Write("RememberVaraAudioLevelPerBand", "ON", "VARAHF_CONFIG");
                            else MyIni.Write("RememberVaraAudioLevelPerBand", "OFF", "VARAHF_CONFIG");
                            if (checkbox_log_vara_commands.Checked) MyIni.Write("LogVARACommands", "ON", "VARAHF_CONFIG");
                            else MyIni.Write("LogVARACommands", "OFF", "VARAHF_CONFIG");
                            MyIni.Write("LogVARACommandsPath", textbox_log_vara_commands.Text, "VARAHF_CONFIG");
                            // The same read-before-write pattern as the modem type. A changed main
                            // host requires a restart.
                            if (MyIni.Read("VarahfMainHost", "VARAHF_CONFIG") != textbox_varahf_main_host.Text) restart_required = true;
                            // The host is not validated. Any text, including empty, is stored.
                            MyIni.Write("VarahfMainHost", textbox_varahf_main_host.Text, "VARAHF_CONFIG");

                            // The rig number and VFO are stored as the combo box text in their own
                            // section.
                            MyIni.Write("Rig", Convert.ToString(combobox_omnirig_number.SelectedItem), "RIG_OMNIRIG_CONFIG");
                            MyIni.Write("VFO", Convert.ToString(combobox_omnirig_vfo.SelectedItem), "RIG_OMNIRIG_CONFIG");

                            // UsbMode shares the RIG_CONTROL section with the control-type keys
                            // written later.
                            MyIni.Write("UsbMode", Convert.ToString(combobox_usb_mode.SelectedItem), "RIG_CONTROL");

                            MyIni.Write("FlrigHost", textbox_flrig_host.Text, "RIG_FLRIG_CONFIG");
                            Boolean ports_validator7 = int.TryParse(textbox_flrig_port.Text, out int ports_validator7_result);
                            // Only a numeric FlRig port reaches the else branch and is written to
                            // RIG_FLRIG_CONFIG.
                            if (!ports_validator7) { MessageBox.Show("FlRig port must be a number", "FlRig misconfiguration"); return; }
                            else MyIni.Write("FlrigPort", textbox_flrig_port.Text, "RIG_FLRIG_CONFIG");

                            // The rigctld host and port go to RIG_HAMLIB_CONFIG in the same
                            // write-host-then-check-port order as the FlRig pair.
                            MyIni.Write("HamlibRigctldHost", textbox_hamlib_rigctld_tcp_host.Text, "RIG_HAMLIB_CONFIG");
                            Boolean ports_validator8 = int.TryParse(textbox_hamlib_rigctld_tcp_port.Text, out int ports_validator8_result);
                            if (!ports_validator8) { MessageBox.Show("Hamlib rigctld port must be a number", "Hamlib rigctld misconfiguration"); return; }
                            else MyIni.Write("HamlibRigctldPort", textbox_hamlib_rigctld_tcp_port.Text, "RIG_HAMLIB_CONFIG");


                            // Write to section DTR_RTS
                            MyIni.Write("ComPort", Convert.ToString(combobox_dtr_rts_port_name.SelectedItem), "DTR_RTS");
                            // This section uses SelectedItem for its port name, unlike the CAT and
                            // GPS port names, which use SelectedValue.
                            MyIni.Write("Type", Convert.ToString(combobox_dtr_rts_type.SelectedItem), "DTR_RTS");

                            // Write some setting to section FILE_TRANSFER
                            MyIni.Write("IncomingFilesDir", textbox_file_imcoming_dir.Text, "FILE_TRANSFER");
                            // The outgoing directory is saved without an existence or write check.
                            // Only the incoming directory is probed.
                            MyIni.Write("OutgoingFilesDir", textbox_file_outgoing_dir.Text, "FILE_TRANSFER");
                            MyIni.Write("IncomingFilesSizeLimit", textbox_file_imcoming_file_size_limit.Text, "FILE_TRANSFER");
                            // Display labels are mapped to stored codes. Any other selection,
                            // including none, writes nothing, so the previous ImageViewer value
                            // stays.
                            switch (Convert.ToString(combobox_open_image_with.SelectedItem))
                            {
                                // "VarAC Viewer" is stored as the code VARAC.
                                case "VarAC Viewer": MyIni.Write("ImageViewer", "VARAC", "FILE_TRANSFER"); break;
                                // "Default OS Viewer" is stored as the code OS.
                                case "Default OS Viewer": MyIni.Write("ImageViewer", "OS", "FILE_TRANSFER"); break;
                            }

                            // ADIF Logging
                            MyIni.Write("ADIFLogPath", textbox_logging_adif_file_path.Text, "QSO_LOGGING");
                            // Logger choices are stored as shown in the combo box, including
                            // "NONE", which the validation above treats as "logger disabled".
                            MyIni.Write("LoggerApp", Convert.ToString(combobox_logger_app.SelectedItem), "QSO_LOGGING");
                            MyIni.Write("LoggerAppIP", textbox_logger_app_ip.Text, "QSO_LOGGING");
                            // These ports were only forced to be numeric when the matching logger
                            // is not "NONE", so they may hold any text when the logger is off.
                            MyIni.Write("LoggerAppPort", textbox_logger_app_port.Text, "QSO_LOGGING");
                            MyIni.Write("LoggerAppSecondary", Convert.ToString(combobox_logger_app_secondary.SelectedItem), "QSO_LOGGING");
                            MyIni.Write("LoggerAppIPSecondary", textbox_logger_app_ip_secondary.Text, "QSO_LOGGING");
                            MyIni.Write("LoggerAppPortSecondary", textbox_logger_app_port_secondary.Text, "QSO_LOGGING");
                            // The API port is written whatever the logger choice is, after being
                            // checked only when the primary logger is active.
                            MyIni.Write("LoggerAppAPIPort", textbox_logger_app_api_port.Text, "QSO_LOGGING");
                            if (checkbox_logger_callsign_lookup.Checked) MyIni.Write("LoggerAppCallsignLookup", "ON", "QSO_LOGGING");
                            else MyIni.Write("LoggerAppCallsignLookup", "OFF", "QSO_LOGGING");
                            if (checkbox_pskreporter_upload.Checked) MyIni.Write("PSKReporterUpload", "ON", "QSO_LOGGING");
                            else MyIni.Write("PSKReporterUpload", "OFF", "QSO_LOGGING");
                            if (checkbox_pskreporter_self_report.Checked) MyIni.Write("PSKReporterSelfReport", "ON", "QSO_LOGGING");
                            else MyIni.Write("PSKReporterSelfReport", "OFF", "QSO_LOGGING");
                            // A custom link is stored as free text without validation.
                            MyIni.Write("PSKReporterCustomLink", textbox_pskreport_custom_link.Text, "QSO_LOGGING");
                            if (checkbox_load_history_upon_connection.Checked) MyIni.Write("LoadHistoryUponConnection", "ON", "QSO_LOGGING");
                            else MyIni.Write("LoadHistoryUponConnection", "OFF", "QSO_LOGGING");
                            MyIni.Write("DefaultLogComment", textbox_default_adif_log_comment.Text, "QSO_LOGGING");
                            // The enabled flag and the cluster fields are always written. The
                            // fields are required only when the flag is ON.
                            if (checkbox_dxcluster_enabled.Checked) MyIni.Write("DxClusterEnabled", "ON", "QSO_LOGGING");
                            else MyIni.Write("DxClusterEnabled", "OFF", "QSO_LOGGING");
                            MyIni.Write("DxClusterHost", textbox_dxcluster_host.Text, "QSO_LOGGING");
                            MyIni.Write("DxClusterPort", textbox_dxcluster_port.Text, "QSO_LOGGING");
                            MyIni.Write("DxClusterUsername", textbox_dxcluster_username.Text, "QSO_LOGGING");
                            // The cluster password is written as plain form text, unlike the SMTP
                            // password, which goes through VarAC.hash.
                            MyIni.Write("DxClusterPassword", textbox_dxcluster_password.Text, "QSO_LOGGING");
                            MyIni.Write("AdifSubMode", Convert.ToString(combobox_adif_log_submode.SelectedItem), "QSO_LOGGING");


                            // Write to section BEACON
                            MyIni.Write("BeaconType", Convert.ToString(combobox_beacon_type.SelectedItem), "BEACON");
                            // The interval is stored as the selected item's text, so its format
                            // follows the combo box entries.
                            MyIni.Write("BeaconIntervalMinutes", Convert.ToString(combobox_beacon_interval.SelectedItem), "BEACON");

                            // Write to section QSO
                            MyIni.Write("DigipeatVia", textbox_digipeat_via.Text, "QSO");


                            // Write to section BEACON
                            if (checkbox_load_last_heard_history.Checked) MyIni.Write("LoadLastHeardHistory", "ON", "BEACON"); else MyIni.Write("LoadLastHeardHistory", "OFF", "BEACON");
                            // The last-heard display options share the BEACON section with the
                            // beacon type and interval.
                            if (checkbox_lastheard_time_diff_view.Checked) MyIni.Write("LastHeardTimeDiffView", "ON", "BEACON"); else MyIni.Write("LastHeardTimeDiffView", "OFF", "BEACON");
                            if (checkbox_lastheard_show_last_known_locator.Checked) MyIni.Write("ShowLastKnownLocator", "ON", "BEACON"); else MyIni.Write("ShowLastKnownLocator", "OFF", "BEACON");
                            if (checkbox_lastheard_start_beacon_upon_startup.Checked) MyIni.Write("StartBeaconUponStartup", "ON", "BEACON"); else MyIni.Write("StartBeaconUponStartup", "OFF", "BEACON");
                            if (checkbox_stop_beacon_upon_band_skip.Checked) MyIni.Write("StopBeaconUponBandSkip", "ON", "BEACON"); else MyIni.Write("StopBeaconUponBandSkip", "OFF", "BEACON");

                            // Write to section QSO
                            MyIni.Write("MycallBroadcastIntervalMinutes", Convert.ToString(combobox_mycall_broadcast_interval_minutes.SelectedItem), "QSO");
                            // Each QSO option writes ON or OFF on one line, keeping key names
                            // separate from checkbox names.
                            if (checkbox_exchange_callid_snr_after_qsy_from_cf.Checked) MyIni.Write("ExchangeCallSnrAfterQSY", "ON", "QSO"); else MyIni.Write("ExchangeCallSnrAfterQSY", "OFF", "QSO");
                            if (checkbox_auto_away.Checked) MyIni.Write("AutoAway", "ON", "QSO"); else MyIni.Write("AutoAway", "OFF", "QSO");
                            MyIni.Write("AutoAwayMinutes", Convert.ToString(combobox_auto_away_minutes.SelectedItem), "QSO");
                            if (checkbox_load_broadcast_history.Checked) MyIni.Write("LoadBroadcastsHistory", "ON", "QSO"); else MyIni.Write("LoadBroadcastsHistory", "OFF", "QSO");
                            if (checkbox_load_datastream_history.Checked) MyIni.Write("LoadDatastreamHistory", "ON", "QSO"); else MyIni.Write("LoadDatastreamHistory", "OFF", "QSO");
                            if (checkbox_auto_accept_verbose_snr.Checked) MyIni.Write("AutoAcceptVerboseSNR", "ON", "QSO"); else MyIni.Write("AutoAcceptVerboseSNR", "OFF", "QSO");
                            if (checkbox_load_chat_history_upon_connection.Checked) MyIni.Write("LoadChatHistoryUponConnection", "ON", "QSO"); else MyIni.Write("LoadChatHistoryUponConnection", "OFF", "QSO");
                            if (checkbox_suppress_is_typing_in_low_snr.Checked) MyIni.Write("SuppressIsTypingInLowSNR", "ON", "QSO"); else MyIni.Write("SuppressIsTypingInLowSNR", "OFF", "QSO");
                            MyIni.Write("CqSlotWaitTimeSeconds", Convert.ToString(combobox_cq_slot_wait_wait_seconds.SelectedItem), "QSO");
                            MyIni.Write("LocatorsDistanceUnit", Convert.ToString(combobox_loc_distance_unit.SelectedItem), "QSO");
                            if (checkbox_skip_cq_slot_selector.Checked) MyIni.Write("SkipCqSlotSelector", "ON", "QSO"); else MyIni.Write("SkipCqSlotSelector", "OFF", "QSO");
                            MyIni.Write("SlotStepHz", textbox_slot_size_hz.Text, "QSO");
                            if (checkbox_allow_last_heard_peeking.Checked) MyIni.Write("AllowLastHeardPeeking", "ON", "QSO"); else MyIni.Write("AllowLastHeardPeeking", "OFF", "QSO");
                            if (checkbox_multi_band_last_heard_peeking.Checked) MyIni.Write("MultiBandLastHeardPeeking", "ON", "QSO"); else MyIni.Write("MultiBandLastHeardPeeking", "OFF", "QSO");
                            MyIni.Write("IdleTimeDisconnectMinutes", Convert.ToString(combobox_idle_time_disconnect_minutes.SelectedItem), "QSO");
                            MyIni.Write("CallsignsDropdownMode", Convert.ToString(combobox_callsigns_dropdown.SelectedItem), "QSO");
                            // Custom and blocked callsign lists are upper-cased before storage, so
                            // entries compare in upper case when read back.
                            MyIni.Write("CallsignsDropdownCustomList", textbox_callsigns_dropdown_custom_list.Text.ToUpper(), "QSO");
                            MyIni.Write("CallsignsBlockList", textbox_callsigns_block_list.Text.ToUpper(), "QSO");
                            if (checkbox_allow_non_hams_callsigns.Checked) MyIni.Write("AllowNonHamRadioCallsigns", "ON", "QSO"); else MyIni.Write("AllowNonHamRadioCallsigns", "OFF", "QSO");
                            if (checkbox_consider_all_freq_list_as_cf.Checked) MyIni.Write("ConsiderAllFreqListAsCF", "ON", "QSO"); else MyIni.Write("ConsiderAllFreqListAsCF", "OFF", "QSO");
                            if (checkbox_disable_leave_vmail_popup_alert.Checked) MyIni.Write("DisableLeaveVmailPopupAlert", "ON", "QSO"); else MyIni.Write("DisableLeaveVmailPopupAlert", "OFF", "QSO");
                            if (checkbox_show_cq_popup_alert.Checked) MyIni.Write("CQShowPopupAlert", "ON", "QSO"); else MyIni.Write("CQShowPopupAlert", "OFF", "QSO");


                            // Write to section RIG_CONTROL
                            if (radiobutton_ptt_cat.Checked) MyIni.Write("RigPTTControlType", "CAT", "RIG_CONTROL");
                            if (radiobutton_ptt_omnirig.Checked) MyIni.Write("RigPTTControlType", "OMNIRIG", "RIG_CONTROL");
                            if (radiobutton_ptt_flrig.Checked) MyIni.Write("RigPTTControlType", "FLRIG", "RIG_CONTROL");
                            if (radiobutton_ptt_hamlib.Checked) MyIni.Write("RigPTTControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL");
                            if (radiobutton_ptt_none.Checked) MyIni.Write("RigPTTControlType", "VOX", "RIG_CONTROL");
                            if (radiobutton_ptt_dtr_rts.Checked) MyIni.Write("RigPTTControlType", "DTR_RTS", "RIG_CONTROL");

                            // The same pattern as PTT, with the "none" choice stored as the
                            // literal NONE.
                            if (radiobutton_freq_ctl_omnirig.Checked) MyIni.Write("RigFreqControlType", "OMNIRIG", "RIG_CONTROL");
                            if (radiobutton_freq_ctl_flrig.Checked) MyIni.Write("RigFreqControlType", "FLRIG", "RIG_CONTROL");
                            if (radiobutton_freq_ctl_hamlib.Checked) MyIni.Write("RigFreqControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL");
                            if (radiobutton_freq_ctl_none.Checked) MyIni.Write("RigFreqControlType", "NONE", "RIG_CONTROL");
                            if (radiobutton_freq_ctl_cat.Checked) MyIni.Write("RigFreqControlType", "CAT", "RIG_CONTROL");
                            // ControlMethod goes to RIG_COM_CONFIGS, not RIG_CONTROL, and chooses
                            // between the COM port and TCP settings written at the top.
                            if (radiobutton_cat_comport.Checked) MyIni.Write("ControlMethod", "COMPORT", "RIG_COM_CONFIGS");
                            if (radiobutton_cat_tcp.Checked) MyIni.Write("ControlMethod", "TCP", "RIG_COM_CONFIGS");


                            // This check and the next only flag a change when the stored value is
                            // exactly ON or OFF and differs from the checkbox. A missing or other
                            // stored value does not force a restart, and the write below then sets
                            // it.
                            if (MyIni.Read("AllowIncomingPings", "QSO") == "ON" && !checkbox_allow_incoming_pings.Checked) restart_required = true;
                            if (MyIni.Read("AllowIncomingPings", "QSO") == "OFF" && checkbox_allow_incoming_pings.Checked) restart_required = true;
                            // This write comes after both reads, so the comparison sees the value
                            // from before the save.
                            if (checkbox_allow_incoming_pings.Checked) MyIni.Write("AllowIncomingPings", "ON", "QSO"); else MyIni.Write("AllowIncomingPings", "OFF", "QSO");

                            if (checkbox_allow_info_request.Checked) MyIni.Write("AllowInfoRequest", "ON", "QSO"); else MyIni.Write("AllowInfoRequest", "OFF", "QSO");
                            if (checkbox_allow_auto_qsy.Checked) MyIni.Write("AllowAutoQSY", "ON", "QSO"); else MyIni.Write("AllowAutoQSY", "OFF", "QSO");
                            if (checkbox_allow_auto_qsy_band_skip.Checked) MyIni.Write("AllowAutoQSYBandSkip", "ON", "QSO"); else MyIni.Write("AllowAutoQSYBandSkip", "OFF", "QSO");
                            if (checkbox_send_qsy_freq_offset.Checked) MyIni.Write("SendQSYFreqOffset", "ON", "QSO"); else MyIni.Write("SendQSYFreqOffset", "OFF", "QSO");
                            // Periodic frequency reading and its interval are stored separately,
                            // and the interval is written even when reading is off.
                            if (checkbox_read_freq.Checked) MyIni.Write("RigCatFreqRead", "ON", "RIG_CONTROL"); else MyIni.Write("RigCatFreqRead", "OFF", "RIG_CONTROL");
                            if (checkbox_set_to_last_freq_upon_startup.Checked) MyIni.Write("LastFrequencyLoadUponStartup", "ON", "RIG_CONTROL"); else MyIni.Write("LastFrequencyLoadUponStartup", "OFF", "RIG_CONTROL");
                            MyIni.Write("RigCatFreqReadIntervalSeconds", Convert.ToString(combobox_read_freq_interval_sec.SelectedItem), "RIG_CONTROL");
                            // The long-validated offset text is saved unchanged. Convert.ToString
                            // on a string returns the same text.
                            MyIni.Write("FrequencyOffsetHZ", Convert.ToString(textbox_frequency_offset_hz.Text), "RIG_CONTROL");
                            MyIni.Write("ActiveAntennaTunerFreqChange", Convert.ToString(combobox_antenna_tuner.SelectedItem), "RIG_CONTROL");
                            if (checkbox_antenna_selector_band_change_enabled.Checked) MyIni.Write("ActiveAntennaSelectorBandChange", "ON", "RIG_CONTROL"); else MyIni.Write("ActiveAntennaSelectorBandChange", "OFF", "RIG_CONTROL");

                            // VMAIL
                            if (checkbox_send_relay_notifications.Checked) MyIni.Write("SendRelayNotifications", "ON", "VMAIL"); else MyIni.Write("SendRelayNotifications", "OFF", "VMAIL");
                            // The VMAIL relay and path-finder options are independent ON/OFF keys.
                            if (checkbox_allow_parking.Checked) MyIni.Write("AllowParking", "ON", "VMAIL"); else MyIni.Write("AllowParking", "OFF", "VMAIL");
                            if (checkbox_allow_path_finder.Checked) MyIni.Write("AllowPathFinder", "ON", "VMAIL"); else MyIni.Write("AllowPathFinder", "OFF", "VMAIL");
                            if (checkbox_show_my_path_finders_only.Checked) MyIni.Write("ShowMyPathFindersOnly", "ON", "VMAIL"); else MyIni.Write("ShowMyPathFindersOnly", "OFF", "VMAIL");

                            // GPS
                            if (checkbox_gps_enabled.Checked) MyIni.Write("GPSEnabled", "ON", "GPS"); else MyIni.Write("GPSEnabled", "OFF", "GPS");
                            // The GPS flags are written in the same ON/OFF form as all other
                            // sections.
                            if (checkbox_remember_last_gps_position.Checked) MyIni.Write("RememberLastPosition", "ON", "GPS"); else MyIni.Write("RememberLastPosition", "OFF", "GPS");
                            if (checkbox_reconnect_gps_indefinitely.Checked) MyIni.Write("ReconnectGPSIndefinitely", "ON", "GPS"); else MyIni.Write("ReconnectGPSIndefinitely", "OFF", "GPS");
                            if (checkbox_gps_show_live_coordinates.Checked) MyIni.Write("ShowLiveCoordinates", "ON", "GPS"); else MyIni.Write("ShowLiveCoordinates", "OFF", "GPS");
                            if (checkbox_gps_write_data_to_file.Checked) MyIni.Write("WriteGPSDataToFile", "ON", "GPS"); else MyIni.Write("WriteGPSDataToFile", "OFF", "GPS");
                            // Both branches write the box content, storing an empty string when
                            // the box is blank.
                            if (textbox_gps_write_data_to_file_name.Text != "") MyIni.Write("WriteGPSDataToFileName", textbox_gps_write_data_to_file_name.Text, "GPS"); else MyIni.Write("WriteGPSDataToFileName", "", "GPS");

                            if (checkbox_gps_manual_gps_data.Checked) MyIni.Write("ManualGPSDataEnabled", "ON", "GPS"); else MyIni.Write("ManualGPSDataEnabled", "OFF", "GPS");
                            // Manual coordinates are free text. No format is enforced before
                            // saving.
                            if (textbox_gps_manual_gps_data.Text != "") MyIni.Write("ManualGPSData", textbox_gps_manual_gps_data.Text, "GPS"); else MyIni.Write("ManualGPSData", "", "GPS");

                            // The GPS serial settings use the same key names as RIG_COM_CONFIGS
                            // but in their own section, so the two ports do not overwrite each
                            // other.
                            MyIni.Write("ComPort", Convert.ToString(Combobox_gps_port_name.SelectedValue), "GPS");
                            MyIni.Write("BaudRate", Convert.ToString(Combobox_gps_port_baudrate.SelectedItem), "GPS");
                            MyIni.Write("DataBits", Convert.ToString(Combobox_gps_port_data_bits.SelectedItem), "GPS");
                            MyIni.Write("StopBits", Convert.ToString(Combobox_gps_port_stop_bits.SelectedItem), "GPS");
                            MyIni.Write("Parity", Convert.ToString(Combobox_gps_port_parity.SelectedItem), "GPS");


                            // HAMPLAY
                            if (checkbox_hamplay_enabled.Checked) MyIni.Write("HamPlayEnabled", "ON", "HAMPLAY"); else MyIni.Write("HamPlayEnabled", "OFF", "HAMPLAY");
                            // Both HAMPLAY keys are plain ON/OFF flags.
                            if (checkbox_hamplay_suppress_move_packets_from_datastream.Checked) MyIni.Write("HamPlaySuppressMovePacketsFromDatastream", "ON", "HAMPLAY"); else MyIni.Write("HamPlaySuppressMovePacketsFromDatastream", "OFF", "HAMPLAY");


                            // emcomm
                            if (checkbox_emcomm_disable_snr_sending.Checked) MyIni.Write("DisableSNRSending", "ON", "EMCOMM"); else MyIni.Write("DisableSNRSending", "OFF", "EMCOMM");
                            // The emergency-communication options are six independent ON/OFF keys
                            // in EMCOMM.
                            if (checkbox_emcomm_allow_last_connections_peeking.Checked) MyIni.Write("AllowLastConnectionsPeeking", "ON", "EMCOMM"); else MyIni.Write("AllowLastConnectionsPeeking", "OFF", "EMCOMM");
                            if (checkbox_emcomm_disable_call_id_sending.Checked) MyIni.Write("DisableCallIDSending", "ON", "EMCOMM"); else MyIni.Write("DisableCallIDSending", "OFF", "EMCOMM");
                            if (checkbox_emcomm_automatic_incoming_file_approval.Checked) MyIni.Write("AutomaticIncomingFileApproval", "ON", "EMCOMM"); else MyIni.Write("AutomaticIncomingFileApproval", "OFF", "EMCOMM");
                            if (checkbox_emcomm_disable_cf_qsy_selector.Checked) MyIni.Write("DisableCallingFrequencyQSYSelector", "ON", "EMCOMM"); else MyIni.Write("DisableCallingFrequencyQSYSelector", "OFF", "EMCOMM");
                            if (checkbox_emcomm_auto_reply_to_check_in_request.Checked) MyIni.Write("AutoReplyCheckinRequest", "ON", "EMCOMM"); else MyIni.Write("AutoReplyCheckinRequest", "OFF", "EMCOMM");

                            // email
                            if (checkbox_email_enable_email_gateway.Checked) MyIni.Write("EnableEmailGateway", "ON", "EMAIL_GATEWAY"); else MyIni.Write("EnableEmailGateway", "OFF", "EMAIL_GATEWAY");
                            // The sender address is saved as typed, without format checking.
                            MyIni.Write("FromSMTPEmailAddress", textbox_smtp_from_email_address.Text, "EMAIL_GATEWAY");

                            if (checkbox_email_limit_access_to_callsigns.Checked) MyIni.Write("LimitAccessToCallsigns", "ON", "EMAIL_GATEWAY"); else MyIni.Write("LimitAccessToCallsigns", "OFF", "EMAIL_GATEWAY");
                            if (checkbox_email_gateway_auto_relay.Checked) MyIni.Write("AutoRelay", "ON", "EMAIL_GATEWAY"); else MyIni.Write("AutoRelay", "OFF", "EMAIL_GATEWAY");
                            if (checkbox_email_gateway_announce_via_beacons.Checked) MyIni.Write("Announce", "ON", "EMAIL_GATEWAY"); else MyIni.Write("Announce", "OFF", "EMAIL_GATEWAY");

                            MyIni.Write("LimitAccessToCallsignsList", textbox_email_limit_access_to_callsigns_list.Text, "EMAIL_GATEWAY");
                            MyIni.Write("SMTPServer", textbox_email_smtp_server.Text, "EMAIL_GATEWAY");
                            MyIni.Write("SMTPPort", Convert.ToString(textbox_smtp_port.Text), "EMAIL_GATEWAY");
                            // The timeout and retry limits come from combo boxes, so their text is
                            // limited to the offered entries. The SMTP port box, in contrast, is
                            // saved unchecked.
                            MyIni.Write("SMTPTimeoutSeconds", Convert.ToString(combobox_smtp_timeout_seconds.SelectedItem), "EMAIL_GATEWAY");

                            // The password box is passed through VarAC.hash, and the result is
                            // stored under SMTPPasswordEncrypted. The clear text is not written to
                            // this key.
                            MyIni.Write("SMTPPasswordEncrypted", VarAC.hash(textbox_smtp_password.Text), "EMAIL_GATEWAY");

                            if (checkbox_enable_tls.Checked) MyIni.Write("EnableTLS", "ON", "EMAIL_GATEWAY"); else MyIni.Write("EnableTLS", "OFF", "EMAIL_GATEWAY");

                            // The retry limit sits in EMAIL_GATEWAY with the other SMTP settings.
                            MyIni.Write("SMTPRetriesLimit", Convert.ToString(combobox_smtp_retries_limit.SelectedItem), "EMAIL_GATEWAY");

                            // The backup settings go to DATA_RETENTIONS. The directory here passed
                            // the existence and write probe above.
                            if (checkbox_enable_automatic_backup.Checked) MyIni.Write("AutomaticBackup", "ON", "DATA_RETENTIONS"); else MyIni.Write("AutomaticBackup", "OFF", "DATA_RETENTIONS");
                            MyIni.Write("BackupRetention", Convert.ToString(combobox_backup_retention_copies.SelectedItem), "DATA_RETENTIONS");
                            MyIni.Write("BackupDirectory", textbox_backup_directory.Text, "DATA_RETENTIONS");


                            // qsl card
                            MyIni.Write("QSLCardDefaultSaveDir", textbox_qsl_card_directory.Text, "QSL_CARD");
                            // The image file path is not checked for existence. Only the default
                            // save directory is.
                            MyIni.Write("QSLCardImageFile", textbox_qsl_card_image.Text, "QSL_CARD");
                            MyIni.Write("EmailPlatform", Convert.ToString(combobox_email_platform.SelectedItem), "QSL_CARD");


                            // Debug mode is a single ON/OFF key in DEBUG.
                            if (checkbox_debug_mode.Checked) MyIni.Write("DebugMode", "ON", "DEBUG"); else MyIni.Write("DebugMode", "OFF", "DEBUG");

                            // Turning Linux compatible mode on also forces SpellCheck OFF in
                            // APPEARANCE. Turning it off leaves SpellCheck as it was.
                            if (checkbox_linux_compatible_mode.Checked)
                            {
                                MyIni.Write("LinuxCompatibleMode", "ON", "OTHER");
                                MyIni.Write("SpellCheck", "OFF", "APPEARANCE");
                            }
                            else MyIni.Write("LinuxCompatibleMode", "OFF", "OTHER");

                            // The update check flag shares OTHER with LinuxCompatibleMode.
                            if (checkbox_check_for_updates.Checked) MyIni.Write("CheckForUpdates", "ON", "OTHER"); else MyIni.Write("CheckForUpdates", "OFF", "OTHER");

                            // update VARA main + monitor ports
                            if (textbox_varahf_main_path.Text != "" && textbox_varahf_main_port.Text != "")
                            {
                                // The main executable's folder is taken and its VARA.ini edited in
                                // place. For example, an executable in C:\Modem\ gives
                                // C:\Modem\VARA.ini. Command and KISS ports are synced to this
                                // dialog, and KISS is forced on.
                                try
                                {
                                    // We have a VARA main modem port configured correctly
                                    // Read its directory and pass it to the IniFile class to modify its VARA.INI
                                    DirectoryInfo varahf_main_directory = Directory.GetParent(textbox_varahf_main_path.Text);
                                    // The INI name is appended with a backslash, assuming a
                                    // Windows-style path.
                                    string varahf_main_inifile = varahf_main_directory.FullName.ToString() + "\\VARA.ini";

                                    // use iniupdater object to read and write INI info
                                    IniFile iniupdater = new IniFile(varahf_main_inifile);
                                    // Each Read comes before its Write, so a difference from the
                                    // saved modem config raises restart_required. A modem whose
                                    // KISS was off also triggers a restart once it is switched on.
                                    if (iniupdater.Read("TCP Command Port", "Setup") != textbox_varahf_main_port.Text.ToString()) restart_required = true;
                                    if (iniupdater.Read("KISS Port", "Setup") != textbox_varahf_main_kiss_port.Text.ToString()) restart_required = true;
                                    if (iniupdater.Read("Enable KISS", "Setup") != "1") restart_required = true;
                                    // The three Setup keys are written only after all three
                                    // comparisons. A failure anywhere in the block jumps to the
                                    // empty catch, and the rest of the save continues.
                                    iniupdater.Write("TCP Command Port", textbox_varahf_main_port.Text.ToString(), "Setup");
                                    iniupdater.Write("KISS Port", textbox_varahf_main_kiss_port.Text.ToString(), "Setup");
                                    iniupdater.Write("Enable KISS", "1", "Setup");
                                }
                                catch { } // if there is any problem then we didnt find our ini file, just continue writing
                            }

                            // update VARA MONITOR modem port
                            if (textbox_varahf_monitor_path.Text != "" && textbox_varahf_monitor_port.Text != "")
                            {
                                // Same approach for the monitor modem. Its VARA.ini gets the
                                // monitor command port and Monitor Mode 1 in the Monitor section.
                                try
                                {
                                    // We have a VARA monitor modem port configured correctly
                                    // Read its directory and pass it to the IniFile class to modify its VARA.INI
                                    DirectoryInfo varahf_monitor_directory = Directory.GetParent(textbox_varahf_monitor_path.Text);
                                    // The monitor INI path is built the same way as the main one,
                                    // from the executable's parent folder.
                                    string varahf_monitor_inifile = varahf_monitor_directory.FullName.ToString() + "\\VARA.ini";

                                    // use iniupdater object to read and write INI info
                                    IniFile iniupdater = new IniFile(varahf_monitor_inifile);
                                    // Either a differing command port or a Monitor Mode other than
                                    // 1 requires a restart.
                                    if (iniupdater.Read("TCP Command Port", "Setup") != textbox_varahf_monitor_port.Text.ToString() || iniupdater.Read("Monitor Mode", "Monitor") != "1") restart_required = true;
                                    iniupdater.Write("Monitor Mode", "1", "Monitor");
                                    iniupdater.Write("TCP Command Port", textbox_varahf_monitor_port.Text.ToString(), "Setup");
                                }
                                catch { } // if there is any problem then we didnt find our ini file, just continue writing
                            }

                            // close and dispose RIG port connection if its open, new connection will be established
                            try
                            {
                                // The CAT port and the DTR/RTS port are closed and disposed so
                                // that a new connection can be opened with the saved settings. One
                                // try covers all four calls, and any exception is ignored.
                                port.Close();
                                port.Dispose();
                                dtr_rts_port.Close();
                                dtr_rts_port.Dispose();
                            } catch { }

                            // end
                            if (restart_required)
                            {
                                // we need to restart to take effect
                                string messagebox_restart_required_header1 = messagebox_restart_required_header;
                                // The header and details come from form-level strings, so the
                                // message follows the form's current language text.
                                string messagebox_restart_required_details1 = messagebox_restart_required_details;
                                // For right-to-left layouts the message box is shown right-aligned
                                // with RTL reading order. Otherwise a plain box is used. Both are
                                // modal, so the restart waits until the user dismisses the
                                // message.
                                if (direction == "rtl") MessageBox.Show(messagebox_restart_required_details1, messagebox_restart_required_header1, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                else MessageBox.Show(messagebox_restart_required_details1, messagebox_restart_required_header1);
                                // Application.Restart relaunches the program so that the changed
                                // modem, host, ping or VARA.ini settings take effect.
                                Application.Restart();
                            }
                            else
                            {
                                // Without a required restart, closing the form ends the save. The
                                // new settings are already on disk.
                                Close();
                            }
                        }
                    }
                }
            }
        }
    }
}
