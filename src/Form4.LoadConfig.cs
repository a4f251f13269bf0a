/*
 * Loads saved settings into the settings form's controls, reading the program's INI file and the
 * CAT commands file. Load_config_into_form first fills the rig PTT and frequency-control lists
 * from the CAT file's sections. It then reads each setting by key and section and copies it to its
 * control: text boxes take the raw string, most check boxes are checked only for an exact "ON",
 * and combo boxes select the item whose text matches. Modem-specific settings load only in the
 * VARA or PACTOR branch chosen by VarAC.main_modem_type. Several helper calls follow the check box
 * of their own section.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net;
using System.Text.Json;
using System.Linq;
using System.Windows.Forms;
using QRCoder;
using VarAC.Properties;
using System.Security.Principal;
using static System.Net.WebRequestMethods;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. All of its effects land on this form's controls
        /// and on the fields first_load, loading_protocols and api_lan_certificate. Statement order
        /// matters in places. The list-filling loop comes before the selections that search those
        /// lists. pstrotator_status_change, email_gateway_status_change, ai_gateway_status_change
        /// and bbs_status_change are each called only after their section's enable check box is
        /// set.
        /// </summary>
        private void Load_config_into_form()
        {
            // Set true before any control is touched and reset only at the very end, so a change
            // handler that checks first_load can tell this load from a user edit. Assigning
            // Checked or SelectedIndex below raises the control's change event whenever the value
            // actually changes.
            first_load = true;
            // Both readers are used as Read(key, section). ini supplies every setting value, while
            // cat_commands is consulted only to decide which rig names go into the lists. Wherever
            // the code below tests for "", an empty result is treated as not set.
            IniFile ini = new IniFile(varac_ini_file);
            IniFile cat_commands = new IniFile(VarAC.cat_commands_file_path);

            // In a PACTOR setup this entry is added to the PACTOR rig-model list before any rig
            // names from the CAT file, so it appears ahead of them. For other modem types it is
            // not added here.
            if (VarAC.main_modem_type == "PACTOR") combobox_pactor_rig_model.Items.Add("NMEA (Icom Marine)");

            // The CAT file is scanned here as raw lines to find section names, while cat_commands
            // answers the per-section key lookups. If the file cannot be read, File.ReadAllLines
            // throws and the rest of the method does not run, including the reset of first_load.
            string[] filei = System.IO.File.ReadAllLines(VarAC.cat_commands_file_path);
            foreach (string line in filei)
            {
                // Only a line whose first and last characters are brackets counts as a section
                // header. A header with leading or trailing spaces is not matched, and key lines
                // are skipped.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Strips every bracket from the header, so "[Radio A]" gives the section name
                    // "Radio A". That name is both the lookup section and the item text shown in
                    // the lists.
                    string section = line.Replace("[", string.Empty).Replace("]", string.Empty);
                    // A rig enters the PTT list only when both its PTTOn and PTTOff entries are
                    // non-empty. A section that defines just one of them is left out, so a saved
                    // RigPTT naming it cannot be matched against an item added here.
                    if (cat_commands.Read("PTTOn", section) != "" && cat_commands.Read("PTTOff", section) != "")
                    {
                        ComboboxItem item = new ComboboxItem();
                        item.Text = section;
                        combobox_rig_ptt.Items.Add(item);
                    }
                    // The frequency-control list and the PACTOR rig-model list both need all three
                    // frequency keys to be non-empty. The same ComboboxItem object is added to
                    // both combo boxes, so the two lists grow in step for every qualifying
                    // section.
                    if (cat_commands.Read("SetFreq_Data_method", section) != "" && cat_commands.Read("SetFreqVfoA_Cmd", section) != "" && cat_commands.Read("SetFreqVfoA_param_length", section) != "")
                    {
                        ComboboxItem item = new ComboboxItem();
                        item.Text = section;
                        combobox_rig_freq_ctl.Items.Add(item);
                        combobox_pactor_rig_model.Items.Add(item);
                    }
                }
            }

            //Load rig com serial port settings
            Combobox_port_name.SelectedIndex = Combobox_port_name.FindStringExact(ini.Read("ComPort", "RIG_COM_CONFIGS"));
            // FindStringExact returns the index of the item whose whole text equals the stored
            // value, ignoring case, or -1 when none does, and assigning -1 clears the selection.
            // So a blank or unknown BaudRate leaves the combo box with nothing selected rather
            // than a default. The same holds for every combo box below unless noted.
            Combobox_port_baudrate.SelectedIndex = Combobox_port_baudrate.FindStringExact(ini.Read("BaudRate", "RIG_COM_CONFIGS"));
            Combobox_port_parity.SelectedIndex = Combobox_port_parity.FindStringExact(ini.Read("Parity", "RIG_COM_CONFIGS"));
            Combobox_port_data_bits.SelectedIndex = Combobox_port_data_bits.FindStringExact(ini.Read("DataBits", "RIG_COM_CONFIGS"));
            Combobox_port_stop_bits.SelectedIndex = Combobox_port_stop_bits.FindStringExact(ini.Read("StopBits", "RIG_COM_CONFIGS"));

            //Load ptt and frequency control method from ini
            combobox_usb_mode.SelectedIndex = combobox_usb_mode.FindStringExact(ini.Read("UsbMode", "RIG_CONTROL"));
            // These two selections must come after the CAT-file loop above, because they search
            // items that loop added. If moved earlier, they would search lists that do not yet
            // hold the CAT rig names.
            combobox_rig_ptt.SelectedIndex = combobox_rig_ptt.FindStringExact(ini.Read("RigPTT", "RIG_COM_CONFIGS"));
            combobox_rig_freq_ctl.SelectedIndex = combobox_rig_freq_ctl.FindStringExact(ini.Read("RigFreqControl", "RIG_COM_CONFIGS"));

            //Load port wait time, RTS & DTR
            combobox_port_wait_time_ms.SelectedIndex = combobox_port_wait_time_ms.FindStringExact(ini.Read("PortWaitTimeMs", "RIG_COM_CONFIGS"));
            // DTR and RTS are selected by text like the others, so the saved value must match one
            // of the combo box's existing entries exactly, apart from case.
            combobox_port_dtr.SelectedIndex = combobox_port_dtr.FindStringExact(ini.Read("DTR", "RIG_COM_CONFIGS"));
            combobox_port_rts.SelectedIndex = combobox_port_rts.FindStringExact(ini.Read("RTS", "RIG_COM_CONFIGS"));

            //Load cat tcp settings
            textbox_cat_tcp_host.Text = ini.Read("TCPHost", "RIG_COM_CONFIGS");
            // Host and port are copied as raw text with no parsing or range check here, so a
            // non-numeric port is shown as it is.
            textbox_cat_tcp_port.Text = ini.Read("TCPPort", "RIG_COM_CONFIGS");

            //Load omnirig settings
            combobox_omnirig_number.SelectedIndex = combobox_omnirig_number.FindStringExact(ini.Read("Rig", "RIG_OMNIRIG_CONFIG"));
            // The OmniRig number and VFO come from their own RIG_OMNIRIG_CONFIG section, separate
            // from the serial settings above.
            combobox_omnirig_vfo.SelectedIndex = combobox_omnirig_vfo.FindStringExact(ini.Read("VFO", "RIG_OMNIRIG_CONFIG"));

            //Load flrig settings
            textbox_flrig_host.Text = ini.Read("FlrigHost", "RIG_FLRIG_CONFIG");
            // The Flrig and rigctld host and port pairs, like the CAT TCP pair, are plain strings
            // taken straight from their sections.
            textbox_flrig_port.Text = ini.Read("FlrigPort", "RIG_FLRIG_CONFIG");

            //Load hamlib rigctld tcp settings
            textbox_hamlib_rigctld_tcp_host.Text = ini.Read("HamlibRigctldHost", "RIG_HAMLIB_CONFIG");
            textbox_hamlib_rigctld_tcp_port.Text = ini.Read("HamlibRigctldPort", "RIG_HAMLIB_CONFIG");

            //Load DTR and RTS
            combobox_dtr_rts_port_name.SelectedIndex = combobox_dtr_rts_port_name.FindStringExact(ini.Read("ComPort", "DTR_RTS"));
            // This second serial port is read from the DTR_RTS section. It uses the same key name,
            // ComPort, as the rig port but a different section, so the two can name different
            // ports.
            combobox_dtr_rts_type.SelectedIndex = combobox_dtr_rts_type.FindStringExact(ini.Read("Type", "DTR_RTS"));

            // The value must be exactly "ON". The comparison is ordinal and case-sensitive, so
            // "on", "On", an empty value or anything else leaves the box unchecked. Every ON/OFF
            // setting in this method follows this rule except AskBeforeClosing near the end.
            if (ini.Read("PstRotatorEnabled", "ROTATOR") == "ON")
                checkbox_pstrotator_enabled.Checked = true;
            else
                checkbox_pstrotator_enabled.Checked = false;

            textbox_pstrotator_host.Text = ini.Read("PstRotatorHost", "ROTATOR");
            textbox_pstrotator_port.Text = ini.Read("PstRotatorPort", "ROTATOR");
            combobox_pstrotator_auto_rotate.SelectedIndex = combobox_pstrotator_auto_rotate.FindStringExact(ini.Read("AutoRotate", "ROTATOR"));

            if (ini.Read("DefaultAzimuthEnabled", "ROTATOR") == "ON")
                checkbox_pstrotator_default_azimuth_enabled.Checked = true;
            else
                checkbox_pstrotator_default_azimuth_enabled.Checked = false;

            // The default azimuth is shown as stored text. Whether the default-azimuth check box
            // is on does not change what is loaded into it.
            textbox_pstrotator_default_azimuth.Text = ini.Read("DefaultAzimuth", "ROTATOR");

            // Called once all rotator fields hold their saved values, so it runs against the
            // loaded PstRotatorEnabled state rather than whatever the check box showed before.
            pstrotator_status_change();

            // Only "VARA" and "PACTOR" have a case. Any other main_modem_type skips both, so the
            // VARAHF_CONFIG and PACTOR_CONFIGS controls keep their earlier contents. Each branch
            // loads only its own section, and the other modem's controls are not touched.
            switch (VarAC.main_modem_type)
            {
                case "VARA":
                    // VARA - VARAHF_CONFIG
                    combobox_vara_modem_type.SelectedIndex = combobox_vara_modem_type.FindStringExact(ini.Read("VaraModemType", "VARAHF_CONFIG"));
                    // Paths, ports and host for the VARA main and monitor instances are copied as
                    // raw strings. Nothing here checks that a path exists or that a port is
                    // numeric.
                    textbox_varahf_main_path.Text = ini.Read("VarahfMainPath", "VARAHF_CONFIG");
                    textbox_varahf_main_port.Text = ini.Read("VarahfMainPort", "VARAHF_CONFIG");
                    textbox_varahf_main_kiss_port.Text = ini.Read("VarahfMainKissPort", "VARAHF_CONFIG");
                    textbox_varahf_monitor_path.Text = ini.Read("VarahfMonitorPath", "VARAHF_CONFIG");
                    textbox_varahf_monitor_port.Text = ini.Read("VarahfMonitorPort", "VARAHF_CONFIG");
                    textbox_varahf_main_host.Text = ini.Read("VarahfMainHost", "VARAHF_CONFIG");

                    if (ini.Read("VarahfLaunchOnModemConnect", "VARAHF_CONFIG") == "ON")
                        checkbox_start_vara_modem.Checked = true;
                    else
                        checkbox_start_vara_modem.Checked = false;

                    if (ini.Read("RememberVaraAudioLevelPerBand", "VARAHF_CONFIG") == "ON")
                        checkbox_remember_vara_audio_level_per_band.Checked = true;
                    else
                        checkbox_remember_vara_audio_level_per_band.Checked = false;

                    // Command logging and its path are separate keys. The path text below is
                    // loaded whether or not the logging box ends up checked.
                    if (ini.Read("LogVARACommands", "VARAHF_CONFIG") == "ON")
                        checkbox_log_vara_commands.Checked = true;
                    else
                        checkbox_log_vara_commands.Checked = false;

                    textbox_log_vara_commands.Text = ini.Read("LogVARACommandsPath", "VARAHF_CONFIG");
                    // AutoRestartLimit uses the same key name as in the PACTOR section, but here
                    // it is read from VARAHF_CONFIG into the VARA-specific combo box.
                    combobox_vara_auto_restart_limit.SelectedIndex = combobox_vara_auto_restart_limit.FindStringExact(ini.Read("AutoRestartLimit", "VARAHF_CONFIG"));
                    break;

                case "PACTOR":
                    // PACTOR - PACTOR_CONFIGS

                    //Load pactor com serial port settings
                    combobox_pactor_port_name.SelectedIndex = combobox_pactor_port_name.FindStringExact(ini.Read("ComPort", "PACTOR_CONFIGS"));
                    // The PACTOR serial settings mirror the rig's RIG_COM_CONFIGS keys (ComPort,
                    // BaudRate, Parity, DataBits, StopBits, PortWaitTimeMs, DTR, RTS, TCPHost,
                    // TCPPort). They are read from PACTOR_CONFIGS instead and fill a separate set
                    // of controls.
                    combobox_pactor_port_baudrate.SelectedIndex = combobox_pactor_port_baudrate.FindStringExact(ini.Read("BaudRate", "PACTOR_CONFIGS"));
                    combobox_pactor_port_parity.SelectedIndex = combobox_pactor_port_parity.FindStringExact(ini.Read("Parity", "PACTOR_CONFIGS"));
                    combobox_pactor_port_data_bits.SelectedIndex = combobox_pactor_port_data_bits.FindStringExact(ini.Read("DataBits", "PACTOR_CONFIGS"));
                    combobox_pactor_port_stop_bits.SelectedIndex = combobox_pactor_port_stop_bits.FindStringExact(ini.Read("StopBits", "PACTOR_CONFIGS"));
                    combobox_pactor_port_wait_time_ms.SelectedIndex = combobox_pactor_port_wait_time_ms.FindStringExact(ini.Read("PortWaitTimeMs", "PACTOR_CONFIGS"));
                    combobox_pactor_port_dtr.SelectedIndex = combobox_pactor_port_dtr.FindStringExact(ini.Read("DTR", "PACTOR_CONFIGS"));
                    combobox_pactor_port_rts.SelectedIndex = combobox_pactor_port_rts.FindStringExact(ini.Read("RTS", "PACTOR_CONFIGS"));
                    textbox_pactor_tcp_host.Text = ini.Read("TCPHost", "PACTOR_CONFIGS");
                    textbox_pactor_tcp_port.Text = ini.Read("TCPPort", "PACTOR_CONFIGS");

                    // The two ControlMethod tests are separate ifs on the same value, so at most
                    // one helper runs. A value other than "COMPORT" or "TCP" runs neither and
                    // leaves the radio buttons as they were.
                    if (ini.Read("ControlMethod", "PACTOR_CONFIGS") == "COMPORT")
                    {
                        radiobutton_pactor_set_comport();
                    }
                    if (ini.Read("ControlMethod", "PACTOR_CONFIGS") == "TCP")
                    {
                        radiobutton_pactor_set_tcp();
                    }

                    // While a PACTOR modem is already connected, the notice label is shown and the
                    // connectivity group, rig-control group and link-level controls are disabled.
                    // Those settings are then shown but cannot be edited here. Nothing in this
                    // method turns them back on.
                    if (VarAC.pactor_connected_to_modem)
                    {
                        label_pactor_is_currently_connected.Visible = true;
                        groupbox_pactor_modem_connectivity.Enabled = false;
                        groupbox_pactor_rig_control.Enabled = false;
                        label_pactor_maximum_pactor_level.Enabled = false;
                        combobox_pactor_maximum_pactor_level.Enabled = false;
                        label_pactor_maximum_packet_retries.Enabled = false;
                        combobox_pactor_maximum_packet_retries.Enabled = false;
                        label_pactor_dcd_sensitivity.Enabled = false;
                        combobox_pactor_dcd_sensitivity.Enabled = false;
                        checkbox_pactor_cw_id.Enabled = false;
                        label_pactor_cs_delay_ms.Enabled = false;
                        combobox_pactor_cs_delay_ms.Enabled = false;
                        label_pactor_tx_delay_ms.Enabled = false;
                        combobox_pactor_tx_delay_ms.Enabled = false;
                    }

                    // From here to the rig settings, each PACTOR ON/OFF option maps one
                    // PACTOR_CONFIGS key to one check box. This includes checkbox_pactor_cw_id,
                    // which may already have been disabled by the connection check above.
                    if (ini.Read("RememberPACTORAudioLevelPerBand", "PACTOR_CONFIGS") == "ON")
                        checkbox_remember_pactor_audio_level_per_band.Checked = true;
                    else
                        checkbox_remember_pactor_audio_level_per_band.Checked = false;

                    if (ini.Read("LogPACTORCommands", "PACTOR_CONFIGS") == "ON")
                        checkbox_log_pactor_commands.Checked = true;
                    else
                        checkbox_log_pactor_commands.Checked = false;

                    textbox_log_pactor_commands.Text = ini.Read("LogPACTORCommandsPath", "PACTOR_CONFIGS");
                    // Values are still loaded into controls disabled above. Setting SelectedIndex
                    // or Checked works regardless of Enabled, so a connected modem's settings
                    // remain visible.
                    combobox_pactor_maximum_packet_retries.SelectedIndex = combobox_pactor_maximum_packet_retries.FindStringExact(ini.Read("MaxRetries", "PACTOR_CONFIGS"));
                    combobox_pactor_auto_restart_limit.SelectedIndex = combobox_pactor_auto_restart_limit.FindStringExact(ini.Read("AutoRestartLimit", "PACTOR_CONFIGS"));
                    combobox_pactor_maximum_pactor_level.SelectedIndex = combobox_pactor_maximum_pactor_level.FindStringExact(ini.Read("MaxLevel", "PACTOR_CONFIGS"));

                    // loading_protocols is true only while the beacon/CQ and broadcast protocol
                    // combo boxes are set. A handler that reads it can therefore tell these two
                    // selections apart from a user choice.
                    loading_protocols = true;
                    combobox_pactor_beacon_cq_protocol.SelectedIndex = combobox_pactor_beacon_cq_protocol.FindStringExact(ini.Read("BeaconCQProtocol", "PACTOR_CONFIGS"));
                    combobox_pactor_broadcast_protocol.SelectedIndex = combobox_pactor_broadcast_protocol.FindStringExact(ini.Read("BroadcastProtocol", "PACTOR_CONFIGS"));
                    loading_protocols = false;

                    if (ini.Read("CwID", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_cw_id.Checked = true;
                    else
                        checkbox_pactor_cw_id.Checked = false;

                    if (ini.Read("LoadLastLinkSettingsUponConnection", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_load_last_use_link_settings_when_connecting.Checked = true;
                    else
                        checkbox_pactor_load_last_use_link_settings_when_connecting.Checked = false;

                    if (ini.Read("ShowOnAirTraffic", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_show_on_air_traffic.Checked = true;
                    else
                        checkbox_pactor_show_on_air_traffic.Checked = false;

                    if (ini.Read("RobustConnect", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_robust_connect.Checked = true;
                    else
                        checkbox_pactor_robust_connect.Checked = false;

                    if (ini.Read("AutoLongPath", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_auto_long_path.Checked = true;
                    else
                        checkbox_pactor_auto_long_path.Checked = false;

                    if (ini.Read("AcceptMidLinkPactorLevelChange", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_accept_mid_link_pactor_level_change.Checked = true;
                    else
                        checkbox_pactor_accept_mid_link_pactor_level_change.Checked = false;

                    if (ini.Read("QuickDisconnect", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_quick_disconnect.Checked = true;
                    else
                        checkbox_pactor_quick_disconnect.Checked = false;

                    if (ini.Read("CRCHostmode", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactort_crc_hostmode.Checked = true;
                    else
                        checkbox_pactort_crc_hostmode.Checked = false;

                    if (ini.Read("PactorModemPanelOpenOnStartup", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_modem_panel_open_on_startup.Checked = true;
                    else
                        checkbox_pactor_modem_panel_open_on_startup.Checked = false;

                    combobox_pactor_auto_long_path_miles.SelectedIndex = combobox_pactor_auto_long_path_miles.FindStringExact(ini.Read("AutoLongPathMiles", "PACTOR_CONFIGS"));
                    combobox_pactor_debug_modem_mode.SelectedIndex = combobox_pactor_debug_modem_mode.FindStringExact(ini.Read("DebugModemMode", "PACTOR_CONFIGS"));
                    // The delay and DCD combo boxes may have been disabled by the connection
                    // check, yet they still receive their stored selection.
                    combobox_pactor_cs_delay_ms.SelectedIndex = combobox_pactor_cs_delay_ms.FindStringExact(ini.Read("CSDelay", "PACTOR_CONFIGS"));
                    combobox_pactor_tx_delay_ms.SelectedIndex = combobox_pactor_tx_delay_ms.FindStringExact(ini.Read("TXDelay", "PACTOR_CONFIGS"));
                    combobox_pactor_dcd_sensitivity.SelectedIndex = combobox_pactor_dcd_sensitivity.FindStringExact(ini.Read("DCDSensitivity", "PACTOR_CONFIGS"));
                    // ModemExitCommands is a free-text field copied exactly as stored.
                    textbox_pactor_modem_exit_commands.Text = ini.Read("ModemExitCommands", "PACTOR_CONFIGS");
                    // For every software_package_id other than 4, the encryption method and key
                    // are loaded. When it is 4, both controls keep their earlier contents and the
                    // EncryptionKey value is never read.
                    if (VarAC.software_package_id != 4)
                    {
                        combobox_pactor_encryption_method.SelectedIndex = combobox_pactor_encryption_method.FindStringExact(ini.Read("EncryptionMethod", "PACTOR_CONFIGS"));
                        // The stored key goes through VarAC.unhash before display. The text box
                        // shows whatever that method returns.
                        textbox_pactor_encryption_key.Text = VarAC.unhash(ini.Read("EncryptionKey", "PACTOR_CONFIGS"));
                    }

                    combobox_pactor_rig_control_type.SelectedIndex = combobox_pactor_rig_control_type.FindStringExact(ini.Read("RigControlType", "PACTOR_CONFIGS"));
                    // Unlike the other combo boxes, RigModel is applied only when non-empty. A
                    // blank value leaves the current selection in place instead of clearing it,
                    // while a non-empty name not in the list still yields -1 and clears it. The
                    // list searched holds the optional entry added at the start plus the
                    // qualifying CAT sections.
                    if (ini.Read("RigModel", "PACTOR_CONFIGS") != "") combobox_pactor_rig_model.SelectedIndex = combobox_pactor_rig_model.FindStringExact(ini.Read("RigModel", "PACTOR_CONFIGS"));
                    combobox_pactor_rig_port_baudrate.SelectedIndex = combobox_pactor_rig_port_baudrate.FindStringExact(ini.Read("RigBaudRate", "PACTOR_CONFIGS"));
                    if (ini.Read("RigTTL", "PACTOR_CONFIGS") == "ON")
                        checkbox_pactor_rig_ttl.Checked = true;
                    else
                        checkbox_pactor_rig_ttl.Checked = false;
                    // The Icom address is raw text. It is not checked or converted here.
                    textbox_pactor_rig_icom_address.Text = ini.Read("RigIcomAddress", "PACTOR_CONFIGS");
                    break;
            }

            // FILE_TRANSFER
            textbox_file_imcoming_file_size_limit.Text = ini.Read("IncomingFilesSizeLimit", "FILE_TRANSFER");
            // An empty IncomingFilesDir or OutgoingFilesDir falls back to VarAC.varac_run_dir, so
            // a setting that is not set shows the run directory instead of a blank box.
            if (ini.Read("IncomingFilesDir", "FILE_TRANSFER") == "")
                textbox_file_imcoming_dir.Text = VarAC.varac_run_dir;
            else
                textbox_file_imcoming_dir.Text = ini.Read("IncomingFilesDir", "FILE_TRANSFER");
            if (ini.Read("OutgoingFilesDir", "FILE_TRANSFER") == "")
                textbox_file_outgoing_dir.Text = VarAC.varac_run_dir;
            else
                textbox_file_outgoing_dir.Text = ini.Read("OutgoingFilesDir", "FILE_TRANSFER");

            // The stored code is mapped to display text. "VARAC", and any unrecognised or empty
            // value, select "Internal Viewer"; only "OS" selects "Default OS Viewer".
            switch (ini.Read("ImageViewer", "FILE_TRANSFER"))
            {
                case "VARAC":
                    combobox_open_image_with.SelectedIndex = combobox_open_image_with.FindStringExact("Internal Viewer");
                    break;
                case "OS":
                    combobox_open_image_with.SelectedIndex = combobox_open_image_with.FindStringExact("Default OS Viewer");
                    break;
                default:
                    combobox_open_image_with.SelectedIndex = combobox_open_image_with.FindStringExact("Internal Viewer");
                    break;
            }

            // QSO_LOGGING
            textbox_logging_adif_file_path.Text = ini.Read("ADIFLogPath", "QSO_LOGGING");
            // Primary and secondary logger settings load in parallel: the application by item
            // text, the address and port as raw strings. The logger API port is a single separate
            // field.
            combobox_logger_app.SelectedIndex = combobox_logger_app.FindStringExact(ini.Read("LoggerApp", "QSO_LOGGING"));
            textbox_logger_app_ip.Text = ini.Read("LoggerAppIP", "QSO_LOGGING");
            textbox_logger_app_port.Text = ini.Read("LoggerAppPort", "QSO_LOGGING");
            combobox_logger_app_secondary.SelectedIndex = combobox_logger_app_secondary.FindStringExact(ini.Read("LoggerAppSecondary", "QSO_LOGGING"));
            textbox_logger_app_ip_secondary.Text = ini.Read("LoggerAppIPSecondary", "QSO_LOGGING");
            textbox_logger_app_port_secondary.Text = ini.Read("LoggerAppPortSecondary", "QSO_LOGGING");
            textbox_logger_app_api_port.Text = ini.Read("LoggerAppAPIPort", "QSO_LOGGING");

            // Callsign lookup and the two PSK Reporter options are independent switches. The
            // custom link text loads whether or not uploading is on.
            if (ini.Read("LoggerAppCallsignLookup", "QSO_LOGGING") == "ON")
                checkbox_logger_callsign_lookup.Checked = true;
            else
                checkbox_logger_callsign_lookup.Checked = false;

            if (ini.Read("PSKReporterUpload", "QSO_LOGGING") == "ON")
                checkbox_pskreporter_upload.Checked = true;
            else
                checkbox_pskreporter_upload.Checked = false;

            if (ini.Read("PSKReporterSelfReport", "QSO_LOGGING") == "ON")
                checkbox_pskreporter_self_report.Checked = true;
            else
                checkbox_pskreporter_self_report.Checked = false;

            textbox_pskreport_custom_link.Text = ini.Read("PSKReporterCustomLink", "QSO_LOGGING");
            combobox_adif_log_submode.SelectedIndex = combobox_adif_log_submode.FindStringExact(ini.Read("AdifSubMode", "QSO_LOGGING"));

            // LoadHistoryUponConnection is read from QSO_LOGGING, while the similarly named
            // chat-history option further down comes from QSO.
            if (ini.Read("LoadHistoryUponConnection", "QSO_LOGGING") == "ON")
                checkbox_load_history_upon_connection.Checked = true;
            else
                checkbox_load_history_upon_connection.Checked = false;

            textbox_default_adif_log_comment.Text = ini.Read("DefaultLogComment", "QSO_LOGGING");

            // The helper that matches the enabled state runs right after the check box is set.
            // This happens before the DX cluster host, port and credentials are filled.
            if (ini.Read("DxClusterEnabled", "QSO_LOGGING") == "ON")
            {
                checkbox_dxcluster_enabled.Checked = true;
                enabled_dxcluster_elements();
            }
            else
            {
                checkbox_dxcluster_enabled.Checked = false;
                disable_dxcluster_elements();
            }

            textbox_dxcluster_host.Text = ini.Read("DxClusterHost", "QSO_LOGGING");
            textbox_dxcluster_port.Text = ini.Read("DxClusterPort", "QSO_LOGGING");
            textbox_dxcluster_username.Text = ini.Read("DxClusterUsername", "QSO_LOGGING");
            textbox_dxcluster_password.Text = ini.Read("DxClusterPassword", "QSO_LOGGING");

            // OTHER
            checkbox_map_open_on_startup.Checked = ini.Read("MapOpenOnStartup", "OTHER") == "ON";

            // BEACON
            combobox_beacon_interval.SelectedIndex = combobox_beacon_interval.FindStringExact(ini.Read("BeaconIntervalMinutes", "BEACON"));
            // Beacon interval and type are matched by item text. A stored interval that is not one
            // of the offered values clears the selection.
            combobox_beacon_type.SelectedIndex = combobox_beacon_type.FindStringExact(ini.Read("BeaconType", "BEACON"));

            // QSO
            textbox_digipeat_via.Text = ini.Read("DigipeatVia", "QSO");

            // These last-heard and beacon options are read from the BEACON section, even though
            // the digipeat setting just above comes from QSO. The key's section, not its position
            // in this method, decides where it is stored.
            if (ini.Read("LoadLastHeardHistory", "BEACON") == "ON")
                checkbox_load_last_heard_history.Checked = true;
            else
                checkbox_load_last_heard_history.Checked = false;

            if (ini.Read("LastHeardTimeDiffView", "BEACON") == "ON")
                checkbox_lastheard_time_diff_view.Checked = true;
            else
                checkbox_lastheard_time_diff_view.Checked = false;

            if (ini.Read("ShowLastKnownLocator", "BEACON") == "ON")
                checkbox_lastheard_show_last_known_locator.Checked = true;
            else
                checkbox_lastheard_show_last_known_locator.Checked = false;

            if (ini.Read("StartBeaconUponStartup", "BEACON") == "ON")
                checkbox_lastheard_start_beacon_upon_startup.Checked = true;
            else
                checkbox_lastheard_start_beacon_upon_startup.Checked = false;

            if (ini.Read("StopBeaconUponBandSkip", "BEACON") == "ON")
                checkbox_stop_beacon_upon_band_skip.Checked = true;
            else
                checkbox_stop_beacon_upon_band_skip.Checked = false;

            combobox_mycall_broadcast_interval_minutes.SelectedIndex = combobox_mycall_broadcast_interval_minutes.FindStringExact(ini.Read("MycallBroadcastIntervalMinutes", "QSO"));

            if (ini.Read("AutoAway", "QSO") == "ON")
                checkbox_auto_away.Checked = true;
            else
                checkbox_auto_away.Checked = false;

            if (ini.Read("ExchangeCallSnrAfterQSY", "QSO") == "ON")
                checkbox_exchange_callid_snr_after_qsy_from_cf.Checked = true;
            else
                checkbox_exchange_callid_snr_after_qsy_from_cf.Checked = false;

            // The auto-away minutes load even when AutoAway is off. The check box does not gate
            // this combo box here.
            combobox_auto_away_minutes.SelectedIndex = combobox_auto_away_minutes.FindStringExact(ini.Read("AutoAwayMinutes", "QSO"));

            if (ini.Read("LoadBroadcastsHistory", "QSO") == "ON")
                checkbox_load_broadcast_history.Checked = true;
            else
                checkbox_load_broadcast_history.Checked = false;

            if (ini.Read("LoadDatastreamHistory", "QSO") == "ON")
                checkbox_load_datastream_history.Checked = true;
            else
                checkbox_load_datastream_history.Checked = false;

            if (ini.Read("AutoAcceptVerboseSNR", "QSO") == "ON")
                checkbox_auto_accept_verbose_snr.Checked = true;
            else
                checkbox_auto_accept_verbose_snr.Checked = false;

            if (ini.Read("LoadChatHistoryUponConnection", "QSO") == "ON")
                checkbox_load_chat_history_upon_connection.Checked = true;
            else
                checkbox_load_chat_history_upon_connection.Checked = false;

            if (ini.Read("SuppressIsTypingInLowSNR", "QSO") == "ON")
                checkbox_suppress_is_typing_in_low_snr.Checked = true;
            else
                checkbox_suppress_is_typing_in_low_snr.Checked = false;

            combobox_cq_slot_wait_wait_seconds.SelectedIndex = combobox_cq_slot_wait_wait_seconds.FindStringExact(ini.Read("CqSlotWaitTimeSeconds", "QSO"));
            combobox_loc_distance_unit.SelectedIndex = combobox_loc_distance_unit.FindStringExact(ini.Read("LocatorsDistanceUnit", "QSO"));

            // SkipCqSlotSelector and the slot step are separate keys. The step text loads whatever
            // the check box state.
            if (ini.Read("SkipCqSlotSelector", "QSO") == "ON")
                checkbox_skip_cq_slot_selector.Checked = true;
            else
                checkbox_skip_cq_slot_selector.Checked = false;

            textbox_slot_size_hz.Text = ini.Read("SlotStepHz", "QSO");

            // Last-heard peeking and its multi-band variant are independent keys. This method does
            // not force the second off when the first is off.
            if (ini.Read("AllowLastHeardPeeking", "QSO") == "ON")
                checkbox_allow_last_heard_peeking.Checked = true;
            else
                checkbox_allow_last_heard_peeking.Checked = false;

            if (ini.Read("MultiBandLastHeardPeeking", "QSO") == "ON")
                checkbox_multi_band_last_heard_peeking.Checked = true;
            else
                checkbox_multi_band_last_heard_peeking.Checked = false;

            if (ini.Read("ConsiderAllFreqListAsCF", "QSO") == "ON")
                checkbox_consider_all_freq_list_as_cf.Checked = true;
            else
                checkbox_consider_all_freq_list_as_cf.Checked = false;

            if (ini.Read("DisableLeaveVmailPopupAlert", "QSO") == "ON")
                checkbox_disable_leave_vmail_popup_alert.Checked = true;
            else
                checkbox_disable_leave_vmail_popup_alert.Checked = false;

            if (ini.Read("CQShowPopupAlert", "QSO") == "ON")
                checkbox_show_cq_popup_alert.Checked = true;
            else
                checkbox_show_cq_popup_alert.Checked = false;

            if (ini.Read("ShowMyCQsAndBeacons", "QSO") == "ON")
                checkbox_show_my_cqs_and_beacons.Checked = true;
            else
                checkbox_show_my_cqs_and_beacons.Checked = false;

            combobox_idle_time_disconnect_minutes.SelectedIndex = combobox_idle_time_disconnect_minutes.FindStringExact(ini.Read("IdleTimeDisconnectMinutes", "QSO"));
            combobox_callsigns_dropdown.SelectedIndex = combobox_callsigns_dropdown.FindStringExact(ini.Read("CallsignsDropdownMode", "QSO"));
            // Both callsign lists are upper-cased with the current culture before display, so
            // "ab1, cd2" shows as "AB1, CD2". Separators and spacing are kept as stored.
            textbox_callsigns_dropdown_custom_list.Text = ini.Read("CallsignsDropdownCustomList", "QSO").ToUpper();

            textbox_callsigns_block_list.Text = ini.Read("CallsignsBlockList", "QSO").ToUpper();

            if (ini.Read("AllowNonHamRadioCallsigns", "QSO") == "ON")
                checkbox_allow_non_hams_callsigns.Checked = true;
            else
                checkbox_allow_non_hams_callsigns.Checked = false;

            // RIG_COM_CONFIGS
            if (ini.Read("ControlMethod", "RIG_COM_CONFIGS") == "COMPORT")
            {
                radiobutton_cat_comport.Checked = true;
            }
            // ControlMethod here picks between the CAT serial and TCP radio buttons. As in the
            // PACTOR branch, any other value checks neither.
            if (ini.Read("ControlMethod", "RIG_COM_CONFIGS") == "TCP")
            {
                radiobutton_cat_tcp.Checked = true;
            }

            // RIG_CONTROL
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "CAT")
                radiobutton_ptt_cat.Checked = true;
            // Each RigPTTControlType test reads the same key again, and since the value is a
            // single string, at most one test matches. The stored "VOX" selects
            // radiobutton_ptt_none. A value matching none of the seven leaves every PTT radio
            // button unchanged.
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "OMNIRIG")
                radiobutton_ptt_omnirig.Checked = true;
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "FLRIG")
                radiobutton_ptt_flrig.Checked = true;
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "HAMLIB-RIGCTLD")
                radiobutton_ptt_hamlib.Checked = true;
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "PACTOR")
                radiobutton_ptt_pactor.Checked = true;
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "VOX")
                radiobutton_ptt_none.Checked = true;
            if (ini.Read("RigPTTControlType", "RIG_CONTROL") == "DTR_RTS")
                radiobutton_ptt_dtr_rts.Checked = true;


            // The frequency-control type follows the same pattern with six values, "NONE"
            // selecting radiobutton_freq_ctl_none. The order of these tests does not matter
            // because they cannot overlap.
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "OMNIRIG")
                radiobutton_freq_ctl_omnirig.Checked = true;
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "FLRIG")
                radiobutton_freq_ctl_flrig.Checked = true;
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "HAMLIB-RIGCTLD")
                radiobutton_freq_ctl_hamlib.Checked = true;
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "PACTOR")
                radiobutton_freq_ctl_pactor.Checked = true;
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "NONE")
                radiobutton_freq_ctl_none.Checked = true;
            if (ini.Read("RigFreqControlType", "RIG_CONTROL") == "CAT")
                radiobutton_freq_ctl_cat.Checked = true;

            // These QSO permissions and the QSY options each map one QSO key to one check box. A
            // key that is not set unchecks its box.
            if (ini.Read("AllowIncomingPings", "QSO") == "ON")
                checkbox_allow_incoming_pings.Checked = true;
            else
                checkbox_allow_incoming_pings.Checked = false;

            if (ini.Read("AllowInfoRequest", "QSO") == "ON")
                checkbox_allow_info_request.Checked = true;
            else
                checkbox_allow_info_request.Checked = false;

            if (ini.Read("AllowAutoQSY", "QSO") == "ON")
                checkbox_allow_auto_qsy.Checked = true;
            else
                checkbox_allow_auto_qsy.Checked = false;

            if (ini.Read("AllowAutoQSYBandSkip", "QSO") == "ON")
                checkbox_allow_auto_qsy_band_skip.Checked = true;
            else
                checkbox_allow_auto_qsy_band_skip.Checked = false;

            if (ini.Read("SendQSYFreqOffset", "QSO") == "ON")
                checkbox_send_qsy_freq_offset.Checked = true;
            else
                checkbox_send_qsy_freq_offset.Checked = false;

            // LastFrequencyLoadUponStartup and the CAT read options come from RIG_CONTROL, like
            // the PTT and frequency types above.
            if (ini.Read("LastFrequencyLoadUponStartup", "RIG_CONTROL") == "ON")
                checkbox_set_to_last_freq_upon_startup.Checked = true;
            else
                checkbox_set_to_last_freq_upon_startup.Checked = false;

            combobox_read_freq_interval_sec.SelectedIndex = combobox_read_freq_interval_sec.FindStringExact(ini.Read("RigCatFreqReadIntervalSeconds", "RIG_CONTROL"));
            // The frequency offset is shown as stored text. No numeric conversion happens here, so
            // a negative or non-numeric entry is shown as it is.
            textbox_frequency_offset_hz.Text = ini.Read("FrequencyOffsetHZ", "RIG_CONTROL");

            // The read-interval combo box was set just above, before RigCatFreqRead is read. It is
            // not disabled when reading is off.
            if (ini.Read("RigCatFreqRead", "RIG_CONTROL") == "ON")
                checkbox_read_freq.Checked = true;
            else
                checkbox_read_freq.Checked = false;

            // The antenna tuner option is a combo box selected by text, while the antenna selector
            // option next to it is an ON/OFF check box.
            combobox_antenna_tuner.SelectedIndex = combobox_antenna_tuner.FindStringExact(ini.Read("ActiveAntennaTunerFreqChange", "RIG_CONTROL"));

            if (ini.Read("ActiveAntennaSelectorBandChange", "RIG_CONTROL") == "ON")
                checkbox_antenna_selector_band_change_enabled.Checked = true;
            else
                checkbox_antenna_selector_band_change_enabled.Checked = false;

            // VMAIL
            if (ini.Read("SendRelayNotifications", "VMAIL") == "ON")
                checkbox_send_relay_notifications.Checked = true;
            else
                checkbox_send_relay_notifications.Checked = false;

            // Each VMAIL key maps to one check box. The attachments directory text is shown as
            // stored, with no existence check.
            if (ini.Read("AllowParking", "VMAIL") == "ON")
                checkbox_allow_parking.Checked = true;
            else
                checkbox_allow_parking.Checked = false;

            textbox_vmail_attachments_dir.Text = ini.Read("AttachmentsDirectory", "VMAIL");

            if (ini.Read("AllowPathFinder", "VMAIL") == "ON")
                checkbox_allow_path_finder.Checked = true;
            else
                checkbox_allow_path_finder.Checked = false;

            if (ini.Read("ShowMyPathFindersOnly", "VMAIL") == "ON")
                checkbox_show_my_path_finders_only.Checked = true;
            else
                checkbox_show_my_path_finders_only.Checked = false;

            // GPS
            var gpsComPort = ini.Read("ComPort", "GPS");
            // The GPS port name is kept in gpsComPort because it is needed again below, where the
            // PACTOR branch tests it for "MODEM".
            Combobox_gps_port_name.SelectedIndex = Combobox_gps_port_name.FindStringExact(gpsComPort);
            Combobox_gps_port_baudrate.SelectedIndex = Combobox_gps_port_baudrate.FindStringExact(ini.Read("BaudRate", "GPS"));
            Combobox_gps_port_parity.SelectedIndex = Combobox_gps_port_parity.FindStringExact(ini.Read("Parity", "GPS"));
            Combobox_gps_port_data_bits.SelectedIndex = Combobox_gps_port_data_bits.FindStringExact(ini.Read("DataBits", "GPS"));
            Combobox_gps_port_stop_bits.SelectedIndex = Combobox_gps_port_stop_bits.FindStringExact(ini.Read("StopBits", "GPS"));

            // set_gps_reading_elements receives the same boolean as the check box, so the two
            // agree after the load.
            if (ini.Read("GPSEnabled", "GPS") == "ON")
            {
                checkbox_gps_enabled.Checked = true;
                set_gps_reading_elements(true);
            }
            else
            {
                checkbox_gps_enabled.Checked = false;
                set_gps_reading_elements(false);
            }

            // Only for PACTOR does the stored port decide whether the GPS serial settings are
            // editable: "MODEM" passes false, any other name passes true. With any other modem
            // type, set_gps_com_port_settings_state is not called here.
            if (VarAC.main_modem_type == "PACTOR")
            {
                if (gpsComPort == "MODEM")
                    set_gps_com_port_settings_state(false);
                else
                    set_gps_com_port_settings_state(true);
            }

            if (ini.Read("RememberLastPosition", "GPS") == "ON")
                checkbox_remember_last_gps_position.Checked = true;
            else
                checkbox_remember_last_gps_position.Checked = false;

            if (ini.Read("ReconnectGPSIndefinitely", "GPS") == "ON")
                checkbox_reconnect_gps_indefinitely.Checked = true;
            else
                checkbox_reconnect_gps_indefinitely.Checked = false;

            if (ini.Read("ShowLiveCoordinates", "GPS") == "ON")
                checkbox_gps_show_live_coordinates.Checked = true;
            else
                checkbox_gps_show_live_coordinates.Checked = false;

            // The file-name box is enabled only when writing GPS data to a file is on. Its text is
            // loaded afterwards in either case, so a saved name is kept even while the box is
            // disabled.
            if (ini.Read("WriteGPSDataToFile", "GPS") == "ON")
            {
                checkbox_gps_write_data_to_file.Checked = true;
                textbox_gps_write_data_to_file_name.Enabled = true;
            }
            else
            {
                checkbox_gps_write_data_to_file.Checked = false;
                textbox_gps_write_data_to_file_name.Enabled = false;
            }

            textbox_gps_write_data_to_file_name.Text = ini.Read("WriteGPSDataToFileName", "GPS");

            // Manual GPS data follows the same pattern: the text box's Enabled mirrors the check
            // box, and its value loads regardless.
            if (ini.Read("ManualGPSDataEnabled", "GPS") == "ON")
            {
                checkbox_gps_manual_gps_data.Checked = true;
                textbox_gps_manual_gps_data.Enabled = true;
            }
            else
            {
                checkbox_gps_manual_gps_data.Checked = false;
                textbox_gps_manual_gps_data.Enabled = false;
            }

            textbox_gps_manual_gps_data.Text = ini.Read("ManualGPSData", "GPS");

            // HAMPLAY
            if (ini.Read("HamPlayEnabled", "HAMPLAY") == "ON")
                checkbox_hamplay_enabled.Checked = true;
            else
                checkbox_hamplay_enabled.Checked = false;
            // The two HAMPLAY switches load independently. The suppress option is loaded even when
            // HamPlay itself is off.
            if (ini.Read("HamPlaySuppressMovePacketsFromDatastream", "HAMPLAY") == "ON")
                checkbox_hamplay_suppress_move_packets_from_datastream.Checked = true;
            else
                checkbox_hamplay_suppress_move_packets_from_datastream.Checked = false;

            // EMCOMM
            if (ini.Read("DisableSNRSending", "EMCOMM") == "ON")
                checkbox_emcomm_disable_snr_sending.Checked = true;
            else
                checkbox_emcomm_disable_snr_sending.Checked = false;
            // Each EMCOMM option maps one key to one check box under the exact-"ON" rule. None of
            // them depends on another.
            if (ini.Read("AllowLastConnectionsPeeking", "EMCOMM") == "ON")
                checkbox_emcomm_allow_last_connections_peeking.Checked = true;
            else
                checkbox_emcomm_allow_last_connections_peeking.Checked = false;

            if (ini.Read("DisableCallIDSending", "EMCOMM") == "ON")
                checkbox_emcomm_disable_call_id_sending.Checked = true;
            else
                checkbox_emcomm_disable_call_id_sending.Checked = false;

            if (ini.Read("AutomaticIncomingFileApproval", "EMCOMM") == "ON")
                checkbox_emcomm_automatic_incoming_file_approval.Checked = true;
            else
                checkbox_emcomm_automatic_incoming_file_approval.Checked = false;

            if (ini.Read("DisableCallingFrequencyQSYSelector", "EMCOMM") == "ON")
                checkbox_emcomm_disable_cf_qsy_selector.Checked = true;
            else
                checkbox_emcomm_disable_cf_qsy_selector.Checked = false;

            if (ini.Read("AutoReplyCheckinRequest", "EMCOMM") == "ON")
                checkbox_emcomm_auto_reply_to_check_in_request.Checked = true;
            else
                checkbox_emcomm_auto_reply_to_check_in_request.Checked = false;

            if (ini.Read("QSYNotifyViaBroadcast", "EMCOMM") == "ON")
                checkbox_emcomm_qsy_notify_via_broadcast.Checked = true;
            else
                checkbox_emcomm_qsy_notify_via_broadcast.Checked = false;

            if (ini.Read("VMailUrgentByDefault", "EMCOMM") == "ON")
                checkbox_emcomm_vmail_urgent_by_default.Checked = true;
            else
                checkbox_emcomm_vmail_urgent_by_default.Checked = false;

            // EMAIL_GATEWAY
            if (ini.Read("EnableEmailGateway", "EMAIL_GATEWAY") == "ON")
                checkbox_email_enable_email_gateway.Checked = true;
            else
                checkbox_email_enable_email_gateway.Checked = false;
            // Called right after the gateway check box is set, before the addresses, servers and
            // credentials are filled.
            email_gateway_status_change();
            email_gateway_address.Text = ini.Read("FromSMTPEmailAddress", "EMAIL_GATEWAY");

            if (ini.Read("LimitAccessToCallsigns", "EMAIL_GATEWAY") == "ON")
                checkbox_email_limit_access_to_callsigns.Checked = true;
            else
                checkbox_email_limit_access_to_callsigns.Checked = false;

            if (ini.Read("AutoRelay", "EMAIL_GATEWAY") == "ON")
                checkbox_email_gateway_auto_relay.Checked = true;
            else
                checkbox_email_gateway_auto_relay.Checked = false;

            if (ini.Read("Announce", "EMAIL_GATEWAY") == "ON")
                checkbox_email_gateway_announce_via_beacons.Checked = true;
            else
                checkbox_email_gateway_announce_via_beacons.Checked = false;

            textbox_email_limit_access_to_callsigns_list.Text = ini.Read("LimitAccessToCallsignsList", "EMAIL_GATEWAY");
            combobox_email_gateway_default_reply_to.SelectedIndex = combobox_email_gateway_default_reply_to.FindStringExact(ini.Read("DefaultReplyTo", "EMAIL_GATEWAY"));

            textbox_email_smtp_server.Text = ini.Read("SMTPServer", "EMAIL_GATEWAY");
            // SMTP and IMAP ports are raw text. Their timeouts and retry or polling values are
            // combo boxes chosen by item text.
            textbox_smtp_port.Text = ini.Read("SMTPPort", "EMAIL_GATEWAY");
            combobox_smtp_timeout_seconds.SelectedIndex = combobox_smtp_timeout_seconds.FindStringExact(ini.Read("SMTPTimeoutSeconds", "EMAIL_GATEWAY"));

            textbox_smtp_username.Text = ini.Read("SMTPUsername", "EMAIL_GATEWAY");
            // The SMTP and IMAP passwords are stored under keys ending in "Encrypted" and pass
            // through VarAC.unhash before being placed in the text boxes. The usernames are copied
            // as stored.
            textbox_smtp_password.Text = VarAC.unhash(ini.Read("SMTPPasswordEncrypted", "EMAIL_GATEWAY"));

            if (ini.Read("EnableTLS", "EMAIL_GATEWAY") == "ON")
                checkbox_enable_tls.Checked = true;
            else
                checkbox_enable_tls.Checked = false;

            combobox_smtp_retries_limit.SelectedIndex = combobox_smtp_retries_limit.FindStringExact(ini.Read("SMTPRetriesLimit", "EMAIL_GATEWAY"));

            if (ini.Read("IMAPEnableIncomingEmails", "EMAIL_GATEWAY") == "ON")
                checkbox_email_gateway_enable_incoming_emails.Checked = true;
            else
                checkbox_email_gateway_enable_incoming_emails.Checked = false;

            textbox_email_imap_server.Text = ini.Read("IMAPServer", "EMAIL_GATEWAY");
            textbox_imap_port.Text = ini.Read("IMAPPort", "EMAIL_GATEWAY");
            combobox_imap_timeout_seconds.SelectedIndex = combobox_imap_timeout_seconds.FindStringExact(ini.Read("IMAPTimeoutSeconds", "EMAIL_GATEWAY"));

            textbox_imap_username.Text = ini.Read("IMAPUsername", "EMAIL_GATEWAY");
            textbox_imap_password.Text = VarAC.unhash(ini.Read("IMAPPasswordEncrypted", "EMAIL_GATEWAY"));

            if (ini.Read("IMAPEnableSSL", "EMAIL_GATEWAY") == "ON")
                checkbox_enable_ssl.Checked = true;
            else
                checkbox_enable_ssl.Checked = false;

            combobox_imap_polling_interval.SelectedIndex = combobox_imap_polling_interval.FindStringExact(ini.Read("IMAPPollingInterval", "EMAIL_GATEWAY"));

            // AI
            if (ini.Read("EnableAI", "AI") == "ON")
                checkbox_ai_enable_gateway.Checked = true;
            else
                checkbox_ai_enable_gateway.Checked = false;
            // Like the email gateway helper, the AI status helper runs after its enable check box
            // is set and before the key, model and limits are loaded.
            ai_gateway_status_change();

            // The AI API key passes through VarAC.unhash like the mail passwords. The model name
            // next to it is copied as stored.
            textbox_ai_api_key.Text = VarAC.unhash(ini.Read("APIKeyEncrypted", "AI"));
            textbox_ai_model_name.Text = ini.Read("ModelName", "AI");
            combobox_ai_api_timeout_sec.SelectedIndex = combobox_ai_api_timeout_sec.FindStringExact(ini.Read("APITimeoutSeconds", "AI"));
            combobox_ai_response_size_limit_characters.SelectedIndex = combobox_ai_response_size_limit_characters.FindStringExact(ini.Read("LimitResponseCharacters", "AI"));

            if (ini.Read("EnableChatContext", "AI") == "ON")
                checkbox_ai_enable_chat_context.Checked = true;
            else
                checkbox_ai_enable_chat_context.Checked = false;

            // The interaction limit, callsign limit and announce options are loaded whatever
            // EnableAI holds.
            combobox_ai_limit_interactions_per_qso.SelectedIndex = combobox_ai_limit_interactions_per_qso.FindStringExact(ini.Read("LimitInteractionsPerQSO", "AI"));

            if (ini.Read("LimitAccessToCallsigns", "AI") == "ON")
                checkbox_ai_limit_access_to_callsigns_list.Checked = true;
            else
                checkbox_ai_limit_access_to_callsigns_list.Checked = false;

            textbox_ai_limit_access_to_callsigns_list.Text = ini.Read("LimitAccessToCallsignsList", "AI");

            if (ini.Read("Announce", "AI") == "ON")
                checkbox_ai_gateway_announce_via_beacons.Checked = true;
            else
                checkbox_ai_gateway_announce_via_beacons.Checked = false;

            combobox_ai_translate_language.SelectedIndex = combobox_ai_translate_language.FindStringExact(ini.Read("TranslateLanguage", "AI"));
            // The customization prompt is free text copied as stored.
            textbox_ai_customize_prompt.Text = ini.Read("CustomizationPrompt", "AI");

            // BBS
            if (ini.Read("EnableBBS", "BBS") == "ON")
                checkbox_bbs_enabled.Checked = true;
            else
                checkbox_bbs_enabled.Checked = false;
            // Called once the BBS enable box is set, before the BBS directory and access options
            // are loaded.
            bbs_status_change();

            textbox_bbs_directory.Text = ini.Read("BBSDirectory", "BBS");

            // The BBS uses the same key names as the email and AI gateways, LimitAccessToCallsigns
            // and LimitAccessToCallsignsList. Each reads its own section, so the three lists are
            // stored separately.
            if (ini.Read("LimitAccessToCallsigns", "BBS") == "ON")
                checkbox_bbs_limit_access_to_callsigns_list.Checked = true;
            else
                checkbox_bbs_limit_access_to_callsigns_list.Checked = false;

            textbox_bbs_limit_access_to_callsigns_list.Text = ini.Read("LimitAccessToCallsignsList", "BBS");

            if (ini.Read("Announce", "BBS") == "ON")
                checkbox_bbs_announce_via_beacons.Checked = true;
            else
                checkbox_bbs_announce_via_beacons.Checked = false;

            // ALE
            if (ini.Read("ALEEnabled", "ALE") == "ON")
                checkbox_ale_enabled.Checked = true;
            else
                checkbox_ale_enabled.Checked = false;

            // The ALE SNR threshold is shown in combobox_mid_link_qsy_snr_threshold, whose name
            // differs from the key. Only an exact text match, ignoring case, selects an item.
            combobox_mid_link_qsy_snr_threshold.SelectedIndex = combobox_mid_link_qsy_snr_threshold.FindStringExact(ini.Read("ALESnrThreshold", "ALE"));

            if (ini.Read("ALESkipConnectApproval", "ALE") == "ON")
                checkbox_ale_skip_connect_approval.Checked = true;
            else
                checkbox_ale_skip_connect_approval.Checked = false;

            // DATA_RETENTIONS
            if (ini.Read("AutomaticBackup", "DATA_RETENTIONS") == "ON")
                checkbox_enable_automatic_backup.Checked = true;
            else
                checkbox_enable_automatic_backup.Checked = false;

            // The backup retention count is matched by item text, and the directory is copied as
            // text. Nothing here checks that the directory exists.
            combobox_backup_retention_copies.SelectedIndex = combobox_backup_retention_copies.FindStringExact(ini.Read("BackupRetention", "DATA_RETENTIONS"));
            textbox_backup_directory.Text = ini.Read("BackupDirectory", "DATA_RETENTIONS");

            // QSL_CARD
            textbox_qsl_card_directory.Text = ini.Read("QSLCardDefaultSaveDir", "QSL_CARD");
            // The QSL image path is shown as stored even when the image cannot be loaded. The
            // preview below depends on it.
            textbox_qsl_card_image.Text = ini.Read("QSLCardImageFile", "QSL_CARD");
            textbox_qsl_card_default_message.Text = ini.Read("QSLCardDefaultMessage", "QSL_CARD");
            combobox_email_platform.SelectedIndex = combobox_email_platform.FindStringExact(ini.Read("EmailPlatform", "QSL_CARD"));
            // The preview is attempted only for a non-empty path. Image.FromFile throws for a
            // missing file or for one it cannot decode as an image, and both cases land in the
            // catch.
            if (textbox_qsl_card_image.Text != "")
            {
                try
                {
                    Image myImage = Image.FromFile(textbox_qsl_card_image.Text);
                    picturebox_qsl_card_preview.Image = myImage;
                }
                catch (Exception ex)
                {
                    // The failure is written to the log with its message and stack trace, and the
                    // preview is cleared. The rest of the load continues, with the path text left
                    // as stored.
                    VarAC.write_log("Settings - Misc: Unable to read QSL image file: " + ex.Message + Environment.NewLine + ex.StackTrace);
                    picturebox_qsl_card_preview.Image = null;
                }
            }

            // VARAC_CLUSTER
            if (ini.Read("ClusterEnabled", "VARAC_CLUSTER") == "ON")
                checkbox_cluster_enabled.Checked = true;
            else
                checkbox_cluster_enabled.Checked = false;
            // Each cluster option reads one key of VARAC_CLUSTER. The email gateway handler box
            // reads the key ClusterEmailGatewaySenderNode.
            if (ini.Read("PTTLock", "VARAC_CLUSTER") == "ON")
                checkbox_cluster_ptt_lock.Checked = true;
            else
                checkbox_cluster_ptt_lock.Checked = false;
            if (ini.Read("BroadcastBridge", "VARAC_CLUSTER") == "ON")
                checkbox_cluster_broadcast_bridge.Checked = true;
            else
                checkbox_cluster_broadcast_bridge.Checked = false;

            if (ini.Read("ClusterEmailGatewaySenderNode", "VARAC_CLUSTER") == "ON")
                checkbox_cluster_email_gateway_handler.Checked = true;
            else
                checkbox_cluster_email_gateway_handler.Checked = false;

            // Instance number and refresh rate are matched by item text, while the instance name
            // is free text.
            combobox_cluster_instance_number.SelectedIndex = combobox_cluster_instance_number.FindStringExact(ini.Read("InstanceNumber", "VARAC_CLUSTER"));
            textbox_cluster_instance_name.Text = ini.Read("InstanceName", "VARAC_CLUSTER");
            combobox_cluster_counters_refresh_rate_sec.SelectedIndex = combobox_cluster_counters_refresh_rate_sec.FindStringExact(ini.Read("CountersRefreshRateSec", "VARAC_CLUSTER"));
            combobox_cluster_gps_mode.SelectedIndex = combobox_cluster_gps_mode.FindStringExact(ini.Read("ClusterGPSMode", "VARAC_CLUSTER"));
            // Unlike the plain lookups, ClusterGPSMode falls back to the first item (index 0) when
            // it matches nothing, instead of leaving the box blank. This needs the list to hold at
            // least one item, since index 0 is out of range on an empty list.
            if (combobox_cluster_gps_mode.SelectedIndex < 0) combobox_cluster_gps_mode.SelectedIndex = 0;
            // DBBusyTimeoutSeconds is read from the OTHER section, not VARAC_CLUSTER, though it
            // fills a cluster combo box.
            combobox_cluster_db_busy_timeout_sec.SelectedIndex = combobox_cluster_db_busy_timeout_sec.FindStringExact(ini.Read("DBBusyTimeoutSeconds", "OTHER"));

            // The check-box handler is invoked directly, so the cluster controls take on the
            // loaded state even if Checked did not change. Because it is passed null for both
            // sender and event arguments, the handler must not use either.
            checkbox_cluster_enabled_CheckedChanged(null, null);

            // KEYS
            textbox_diploma_code.Text = ini.Read("Diploma", "KEYS");
            if (ini.Read("DiplomaAnnounce", "KEYS") == "ON")
                checkbox_announce_diploma.Checked = true;
            else
                checkbox_announce_diploma.Checked = false;

            // The license and diploma codes are copied as stored, with no check here.
            textbox_license_code.Text = ini.Read("License", "KEYS");

            // DEBUG
            if (ini.Read("DebugMode", "DEBUG") == "ON")
                checkbox_debug_mode.Checked = true;
            else
                checkbox_debug_mode.Checked = false;

            // OTHER
            if (ini.Read("LinuxCompatibleMode", "OTHER") == "ON")
                checkbox_linux_compatible_mode.Checked = true;
            else
                checkbox_linux_compatible_mode.Checked = false;

            if (ini.Read("CheckForUpdates", "OTHER") == "ON")
                checkbox_check_for_updates.Checked = true;
            else
                checkbox_check_for_updates.Checked = false;

            if (ini.Read("ShowTips", "OTHER") == "ON")
                checkbox_show_tips.Checked = true;
            else
                checkbox_show_tips.Checked = false;

            // API features
            checkbox_api_enabled.Checked = false;
            // checkbox_api_enabled is cleared first, so when VarAC.feature_api is false it stays
            // unchecked whatever the file says. Only with the feature on does an "ON" value check
            // it.
            if (VarAC.feature_api)
            {
                if (ini.Read("Enabled", "API") == "ON") checkbox_api_enabled.Checked = true;
            }
            textbox_api_port.Text = ini.Read("Port", "API");
            // A blank or whitespace-only API port is replaced with VarAC.api_default_port. The LAN
            // port below is replaced only when exactly empty, so a value of spaces stays.
            if (textbox_api_port.Text.Trim() == "")
            {
                textbox_api_port.Text = VarAC.api_default_port.ToString();
            }
            // If VarAC.unhash throws on the stored token, the bare catch swallows the exception
            // and shows a fresh token from VarAC.api_new_token instead. That new token is only
            // placed in the text box here, not written to the file.
            try
            {
                textbox_api_token.Text = VarAC.unhash(ini.Read("Token", "API"));
            }
            catch
            {
                textbox_api_token.Text = VarAC.api_new_token();
            }
            textbox_api_lan_port.Text = ini.Read("LanPort", "API");
            if (textbox_api_lan_port.Text == "")
            {
                textbox_api_lan_port.Text = VarAC.api_default_lan_port.ToString();
            }
            // The certificate found by the stored thumbprint is kept in api_lan_certificate.
            // show_api_certificate is called right after, so it works from the value just found.
            api_lan_certificate = VarAC.api_find_certificate(ini.Read("CertThumbprint", "API"));
            show_api_certificate();
            // Uses the same gating as the API switch: unchecked first, then checked only when
            // feature_api is on and LanEnabled is "ON".
            checkbox_api_lan_enabled.Checked = false;
            if (VarAC.feature_api)
            {
                if (ini.Read("LanEnabled", "API") == "ON") checkbox_api_lan_enabled.Checked = true;
            }
            // set_api_elements gets the final API check box state after both API switches, the
            // ports, the token and the certificate are loaded. The AskBeforeClosing block that
            // follows reverses the usual rule: only an exact "OFF" unchecks it, so a blank value
            // leaves it checked.
            set_api_elements(checkbox_api_enabled.Checked);

            // #29
            if (ini.Read("AskBeforeClosing", "OTHER") == "OFF")
                checkbox_ask_before_closing.Checked = false;
            else
                checkbox_ask_before_closing.Checked = true;

            // #52
            switch (VarAC.software_id)
            {
                // For software_id 1 the frequency list is rebuilt with six fixed entries, and the
                // first one is selected. Ids other than 1 and 2 match no case and leave
                // combobox_set_freq as it was.
                case 1:
                    // Clearing before adding stops repeated loads from stacking copies of the same
                    // entries.
                    combobox_set_freq.Items.Clear();
                    combobox_set_freq.Items.Add("7105000");
                    combobox_set_freq.Items.Add("14105000");
                    combobox_set_freq.Items.Add("28105000");
                    combobox_set_freq.Items.Add("21105000");
                    combobox_set_freq.Items.Add("145250000");
                    combobox_set_freq.Items.Add("435000000");
                    // The selection uses FindStringExact on a string just added, so it resolves to
                    // that item's index rather than -1.
                    combobox_set_freq.SelectedIndex = combobox_set_freq.FindStringExact("7105000");
                    break;
                case 2:
                    // For software_id 2 the list depends on software_package_id. Package 4 gets
                    // five entries starting with "7120000", and any other package gets three
                    // starting with "7000000"; the first of each is selected.
                    if (VarAC.software_package_id == 4)
                    {
                        combobox_set_freq.Items.Clear();
                        combobox_set_freq.Items.Add("7120000");
                        combobox_set_freq.Items.Add("14120000");
                        combobox_set_freq.Items.Add("28305000");
                        combobox_set_freq.Items.Add("21115000");
                        combobox_set_freq.Items.Add("50350000");
                        combobox_set_freq.SelectedIndex = combobox_set_freq.FindStringExact("7120000");
                    }
                    else
                    {
                        combobox_set_freq.Items.Clear();
                        combobox_set_freq.Items.Add("7000000");
                        combobox_set_freq.Items.Add("14000000");
                        combobox_set_freq.Items.Add("28000000");
                        combobox_set_freq.SelectedIndex = combobox_set_freq.FindStringExact("7000000");
                    }
                    break;
            }

            // Reached only when every step above finishes. An exception anywhere earlier, such as
            // from reading the CAT file or from selecting index 0 in an empty list, leaves
            // first_load true.
            first_load = false;
        }
    }
}
