/*
 * Prepares the settings window and handles its interactive controls. Form4_Load runs a fixed
 * sequence: it fills the serial-port lists, removes the tab of the modem type that is not running,
 * applies an optional language file to control captions and message strings, and then loads the
 * settings file. After that it selects any tab asked for earlier through select_tab. The handlers
 * below keep dependent controls enabled or visible to match their switches, and they take back
 * choices whose prerequisites are missing. Most of them stay quiet while first_load is set, so
 * loading saved values raises no prompts. Network, AI and backup tests run on background threads
 * that read their inputs on the UI thread first and report back through BeginInvoke. Shared
 * helpers show help texts in the language direction, toggle secret boxes, and pick or open
 * folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// The model-name warning is shown once per opened window, the first time the box is
        /// entered.
        /// </summary>
        private bool ai_model_alert_shown = false;

        /// <summary>
        /// The tab to show once the window has loaded (set through select_tab).
        /// </summary>
        private string tab_to_select = "";

        /// <summary>
        /// Asks for a tab to be shown when the window loads: a tab page's Name (such as
        /// "tab_gps") or its text. An unknown name keeps the first tab.
        /// </summary>
        public void select_tab(string tab)
        {
            // A null request is stored as empty. Form4_Load treats empty as no request, so the tab
            // selected during setup stays selected.
            tab_to_select = tab ?? "";
        }

        /// <summary>
        /// Fills the serial-port lists, shows the controls of the running modem type, applies the
        /// language file and its direction, then loads the settings file into the form. If the
        /// load fails (for example the CAT commands file is missing), the reason is logged and
        /// shown, and SAVE is disabled so that a half-filled form cannot overwrite the file.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            // The lists are bound before Load_config_into_form runs, so a saved port name already
            // has an entry to select. This is why fill_serial_port_lists also adds saved ports
            // that the system does not list.
            fill_serial_port_lists();
            fit_label_heights();
            // Runs before loading, so only the remaining modem type's tab is in place. It also
            // selects tab_rig, and the tab request at the end of this method may replace that
            // selection.
            show_modem_type_elements();
            // Localization runs before the settings are loaded. It skips text and combo boxes, so
            // the values loaded next are not overwritten. It also sets direction, which every help
            // box reads.
            apply_localization();

            try
            {
                // An exception thrown partway through ends the load here. Fields that were not yet
                // reached keep their designer values.
                Load_config_into_form();
                // Set only after a complete load; a failed load leaves it false.
                config_loaded_into_form = true;
            }
            catch (Exception ex)
            {
                VarAC.write_log("Settings: Unable to load the settings into the form: " + ex.Message + Environment.NewLine + ex.StackTrace);
                // With SAVE disabled, the window can still be browsed and closed, but the partly
                // filled controls cannot be written back through this button.
                button_config_save.Enabled = false;
                MessageBox.Show(ex.Message, "Settings");
            }

            // Every page is compared, so when more than one page matches, the later one wins. A
            // page removed by show_modem_type_elements is no longer in TabPages. For example,
            // asking for tab_vara under PACTOR finds nothing, and tab_rig stays selected.
            foreach (TabPage page in settings_tabs.TabPages)
            {
                // Case is ignored, so "TAB_GPS" and "tab_gps" select the same page. Page Text is
                // compared after localization, so a request by text must use the window's current
                // language.
                if (tab_to_select != "" && (string.Equals(page.Name, tab_to_select, StringComparison.OrdinalIgnoreCase) || string.Equals(page.Text, tab_to_select, StringComparison.OrdinalIgnoreCase)))
                {
                    settings_tabs.SelectedTab = page;
                }
            }
        }

        /// <summary>
        /// The port-name lists are bound to the system's serial ports (their SelectedValue is what
        /// the save handler writes). A port named in the settings file that the system does not
        /// list (a virtual port) is kept in the list so it is not lost on save. Under PACTOR the GPS
        /// list also offers MODEM. Each list gets its own copy, so the boxes select independently.
        /// </summary>
        private void fill_serial_port_lists()
        {
            // Starts empty, so if the system ports cannot be listed, the saved ports added below
            // are still offered.
            List<string> ports = new List<string>();
            try
            {
                ports.AddRange(SerialPort.GetPortNames());
            }
            catch (Exception ex)
            {
                VarAC.write_log("Settings: Unable to list the serial ports: " + ex.Message);
            }

            IniFile ini = new IniFile(varac_ini_file);
            // Each of these four sections stores a ComPort value. For example, if the system lists
            // COM1 and COM3 and [GPS] ComPort is COM9, every list ends as COM1, COM3, COM9.
            foreach (string section in new[] { "RIG_COM_CONFIGS", "PACTOR_CONFIGS", "DTR_RTS", "GPS" })
            {
                string saved_port = ini.Read("ComPort", section);
                // Empty values are skipped, and MODEM is left to the GPS list alone. The Contains
                // test keeps a port named by two sections from appearing twice.
                if (saved_port != "" && saved_port != "MODEM" && !ports.Contains(saved_port)) ports.Add(saved_port);
            }

            Combobox_port_name.DataSource = ports.ToList();
            combobox_pactor_port_name.DataSource = ports.ToList();
            combobox_dtr_rts_port_name.DataSource = ports.ToList();
            List<string> gps_ports = ports.ToList();
            // Inserted at index 0, so MODEM heads the GPS list. Under VARA it is never added, so a
            // saved GPS port of MODEM has no entry to select there.
            if (VarAC.main_modem_type == "PACTOR") gps_ports.Insert(0, "MODEM");
            // With DataSource set, the GPS handlers below read the chosen port through
            // SelectedValue and compare it with "MODEM".
            Combobox_gps_port_name.DataSource = gps_ports;
        }

        /// <summary>
        /// Mono draws no text at all in a fixed-size label shorter than its font's line, which
        /// most labels of this form are with Mono's substitute font; those labels are made tall
        /// enough to show their text.
        /// </summary>
        private void fit_label_heights()
        {
            // all_controls also reaches controls inside tab pages and group boxes, so labels
            // nested at any depth are fitted.
            foreach (Control control in all_controls(this)) ui_uplift.fit_label(control);
        }

        /// <summary>
        /// Only the running modem type's settings are loaded and saved, so only its tab is shown,
        /// and the PACTOR PTT and frequency choices appear only under PACTOR.
        /// </summary>
        private void show_modem_type_elements()
        {
            // The same comparison with "PACTOR" is used throughout this form to tell the two modem
            // types apart.
            bool pactor = VarAC.main_modem_type == "PACTOR";
            // The tab being removed must not be the selected one (Mono then shows an empty page).
            settings_tabs.SelectedTab = tab_rig;
            // Under PACTOR the VARA tab is removed, and otherwise the PACTOR tab is. Removed pages
            // are gone for the rest of this window's life, including for the tab request in
            // Form4_Load.
            if (pactor)
                settings_tabs.TabPages.Remove(tab_vara);
            else
                settings_tabs.TabPages.Remove(tab_pactor);
            // Only visibility changes here; the checked state of these radio buttons is left as it
            // is.
            radiobutton_ptt_pactor.Visible = pactor;
            radiobutton_freq_ctl_pactor.Visible = pactor;
            label_ptt_controled_by_modem_note.Visible = pactor;
        }

        /// <summary>
        /// With a language file chosen, each control's text is read from the key
        /// "settings_" + control name, and each message text of this form from "settings_" + its
        /// field name; a missing key keeps the English text. "settings_direction" gives the text
        /// direction ("rtl" mirrors labels, check boxes and message boxes).
        /// </summary>
        private void apply_localization()
        {
            // Reset to left-to-right first, so without a language file every help box below uses
            // the plain MessageBox call.
            direction = "ltr";
            if (!VarAC.ui_language_from_file) return;

            IniFile file = new IniFile(VarAC.ui_language_file_path);
            string prefix = "settings_";
            // An empty answer keeps "ltr". Any value other than "rtl" also reads as left-to-right,
            // because "rtl" is the only value tested later.
            string tmp_text = VarAC.get_localization_text(file, prefix + "direction");
            if (tmp_text != "") direction = tmp_text;

            tmp_text = VarAC.get_localization_text(file, prefix + "form_title");
            // Text here is the window title.
            if (tmp_text != "") Text = tmp_text;

            foreach (Control control in all_controls(this))
            {
                // Nameless controls would all read the bare "settings_" key. Text and combo boxes
                // are skipped because their Text holds a setting value or selection, not a
                // caption.
                if (control.Name == "" || control is TextBox || control is ComboBox) continue;
                // For example, a label named label_gps_parity reads the key
                // settings_label_gps_parity.
                tmp_text = VarAC.get_localization_text(file, prefix + control.Name);
                if (tmp_text != "") control.Text = tmp_text;
                // The test runs on the text after translation, so help labels that still read
                // "(?)" keep their layout. The enable loops further down find help labels by this
                // same text.
                if (direction == "rtl" && (control is Label || control is CheckBox || control is RadioButton) && control.Text != "(?)")
                {
                    control.RightToLeft = RightToLeft.Yes;
                }
            }

            // Reflection also reaches the form's private string fields. A help, status or caption
            // text becomes translatable simply by carrying one of the prefixes below, with no code
            // added here.
            foreach (FieldInfo field in typeof(Form4).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Control fields such as the Label label_gps_parity share the label_ prefix but
                // are not strings. This test leaves them to the control loop above.
                if (field.FieldType != typeof(string)) continue;
                // button_password_ covers the SHOW and HIDE captions that toggle_password writes.
                // These are string fields, not the buttons themselves.
                if (!(field.Name.StartsWith("messagebox_") || field.Name.StartsWith("label_") || field.Name.StartsWith("text_") || field.Name.StartsWith("button_password_"))) continue;
                tmp_text = VarAC.get_localization_text(file, prefix + field.Name);
                // These are instance fields, so SetValue changes the texts of this window only.
                // The next window opened starts again from the built-in English strings.
                if (tmp_text != "") field.SetValue(this, tmp_text);
            }
        }

        /// <summary>
        /// Every control under the given one, depth first, tab pages included.
        /// </summary>
        private static IEnumerable<Control> all_controls(Control parent)
        {
            // Recursive and lazy: each child is yielded before its own children. For example, a
            // group box comes before the labels inside it.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in all_controls(child)) yield return grandchild;
            }
        }

        /// <summary>
        /// Shows a help text the way every "(?)" label of this form does: right-aligned with
        /// right-to-left reading when the language direction is "rtl".
        /// </summary>
        private void show_help_message(string header, string details)
        {
            // RightAlign and RtlReading are passed together, so the text both sits at the right
            // and reads right to left.
            if (direction == "rtl")
                MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(details, header);
        }

        /// <summary>
        /// Creates the OmniRig COM engine. Where COM activation is not available (under Mono the
        /// ProgID lookup throws or gives null), the stand-in engine is returned instead; it reports
        /// interface version 0, so StartOmniRig takes its own "OmniRig is not installed" branch.
        /// </summary>
        private static OmniRig.OmniRigX create_omnirig_engine()
        {
            Type omnirig_type = null;
            try
            {
                // Without the throw flag, this call gives null when the ProgID is not registered.
                // Where COM itself is unavailable it can throw; that exception is only logged, so
                // the window still opens.
                omnirig_type = Type.GetTypeFromProgID("OmniRig.OmniRigX");
            }
            catch (Exception ex)
            {
                VarAC.write_log("Settings - OmniRig: COM activation is not available: " + ex.Message);
            }
            // Both the null result and the caught exception lead here.
            if (omnirig_type == null) return new OmniRig.OmniRigX();
            // Activator creates the registered COM object, and the cast gives the OmniRig.OmniRigX
            // type that the rest of the form uses.
            return (OmniRig.OmniRigX)Activator.CreateInstance(omnirig_type);
        }

        // ----------------------------------------------------------------- rotator

        /// <summary>
        /// The rotator's host, port, auto-rotate and default azimuth controls follow the enable
        /// box.
        /// </summary>
        private void pstrotator_status_change()
        {
            // Only Enabled changes, so values in disabled boxes are kept. The default azimuth box
            // follows this enable box alone, not its own tick box.
            bool state = checkbox_pstrotator_enabled.Checked;
            label_pstrotator_host.Enabled = state;
            textbox_pstrotator_host.Enabled = state;
            label_pstrotator_port.Enabled = state;
            textbox_pstrotator_port.Enabled = state;
            label_pstrotator_auto_rotate.Enabled = state;
            combobox_pstrotator_auto_rotate.Enabled = state;
            checkbox_pstrotator_default_azimuth_enabled.Enabled = state;
            textbox_pstrotator_default_azimuth.Enabled = state;
        }

        private void checkbox_pstrotator_enabled_CheckedChanged(object sender, EventArgs e)
        {
            pstrotator_status_change();
        }

        // ----------------------------------------------------------------- PACTOR

        /// <summary>
        /// Selects the modem's COM port link: its serial settings are enabled and the TCP ones
        /// disabled.
        /// </summary>
        private void radiobutton_pactor_set_comport()
        {
            // Checked is also set here, so the radio button matches even when this runs without a
            // click. pactor_control_method holds the chosen link as the text COMPORT or TCP.
            radiobutton_pactor_comport.Checked = true;
            pactor_control_method = "COMPORT";
            // Exactly one of the two groups is enabled after either helper runs.
            pactor_comport_elements_state(true);
            pactor_tcp_elements_state(false);
        }

        /// <summary>
        /// Selects the modem's TCP link: its host and port are enabled and the serial settings
        /// disabled.
        /// </summary>
        private void radiobutton_pactor_set_tcp()
        {
            radiobutton_pactor_tcp.Checked = true;
            pactor_control_method = "TCP";
            pactor_comport_elements_state(false);
            pactor_tcp_elements_state(true);
        }

        private void radiobutton_pactor_comport_Click(object sender, EventArgs e)
        {
            radiobutton_pactor_set_comport();
        }

        private void radiobutton_pactor_tcp_Click(object sender, EventArgs e)
        {
            radiobutton_pactor_set_tcp();
        }

        /// <summary>
        /// MODEM: the rig is driven through the modem, so its model, baud rate and TTL level are
        /// set here. DIRECT: the RIG tab drives the rig, and a notice says so.
        /// </summary>
        private void combobox_pactor_rig_control_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a missing selection into an empty string. With nothing
            // selected, the rig therefore counts as DIRECT, and only the notice shows.
            bool through_modem = Convert.ToString(combobox_pactor_rig_control_type.SelectedItem) == "MODEM";
            label_pactor_rig_model.Visible = through_modem;
            combobox_pactor_rig_model.Visible = through_modem;
            label_pactor_rig_baud_rate.Visible = through_modem;
            combobox_pactor_rig_port_baudrate.Visible = through_modem;
            checkbox_pactor_rig_ttl.Visible = through_modem;
            label_what_is_pactor_rig_ttl.Visible = through_modem;
            // The Icom address row is shown with MODEM, but whether it is enabled is decided by
            // the rig model handler below.
            label_pactor_rig_icom_address.Visible = through_modem;
            textbox_pactor_rig_icom_address.Visible = through_modem;
            label_pactor_rig_direct_notice.Visible = !through_modem;
        }

        /// <summary>
        /// The Icom address is needed only by NMEA (Icom Marine) rigs. A model that the CAT
        /// frequency list also holds is selected there too, the way that list selects it here.
        /// </summary>
        private void combobox_pactor_rig_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any model name containing NMEA enables the address. For other models the row stays
            // visible but greyed.
            bool nmea = Convert.ToString(combobox_pactor_rig_model.SelectedItem).Contains("NMEA");
            label_pactor_rig_icom_address.Enabled = nmea;
            textbox_pactor_rig_icom_address.Enabled = nmea;

            object model = combobox_pactor_rig_model.SelectedItem;
            // Items.Contains compares by Equals, while != compares references. When the CAT list
            // already holds this same item object, nothing is assigned, so the two lists stop
            // selecting each other.
            if (model != null && combobox_rig_freq_ctl.Items.Contains(model) && combobox_rig_freq_ctl.SelectedItem != model)
            {
                combobox_rig_freq_ctl.SelectedItem = model;
            }
        }

        /// <summary>
        /// The key is used only by the KEY method.
        /// </summary>
        private void combobox_pactor_encryption_method_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Enabled changes, so a key typed before switching to another method stays in the
            // box.
            bool with_key = Convert.ToString(combobox_pactor_encryption_method.SelectedItem) == "KEY";
            label_pactor_encryption_key.Enabled = with_key;
            textbox_pactor_encryption_key.Enabled = with_key;
            button_pactor_encryption_show_key.Enabled = with_key;
            label_pactor_encryption_key_characters_count.Enabled = with_key;
        }

        /// <summary>
        /// Shows how many of the 80 key characters are used.
        /// </summary>
        private void textbox_pactor_encryption_key_TextChanged(object sender, EventArgs e)
        {
            // Counts characters: 25 typed characters show "25/80", and an empty box shows "0/80".
            label_pactor_encryption_key_characters_count.Text = textbox_pactor_encryption_key.Text.Length + "/80";
        }

        private void button_pactor_encryption_show_key_Click(object sender, EventArgs e)
        {
            // The flag is passed by ref, so toggle_password flips this window's own field, which
            // tracks this box alone.
            toggle_password(textbox_pactor_encryption_key, button_pactor_encryption_show_key, ref pactor_encryption_key_showen);
        }

        /// <summary>
        /// RUP alone is heard only by DR-9400 and newer modems, so choosing it (not while the
        /// settings load) shows the protocol's help text.
        /// </summary>
        private void combobox_pactor_beacon_cq_protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both flags stop the prompt while the lists are filled or saved values are loaded.
            // Only a user's choice of RUP shows it, and the choice itself is kept.
            if (loading_protocols || first_load) return;
            if (Convert.ToString(combobox_pactor_beacon_cq_protocol.SelectedItem) == "RUP")
                show_help_message(messagebox_what_is_pactor_beacon_cq_protocol_header, messagebox_what_is_pactor_beacon_cq_protocol_details);
        }

        private void combobox_pactor_broadcast_protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading_protocols || first_load) return;
            // Same rule as the beacon/CQ list, with the broadcast help texts. These are also the
            // texts shown by the broadcast protocol's "(?)" label.
            if (Convert.ToString(combobox_pactor_broadcast_protocol.SelectedItem) == "RUP")
                show_help_message(messagebox_what_is_pactor_broadcast_protocol_header, messagebox_what_is_pactor_broadcast_protocol_details);
        }

        // ----------------------------------------------------------------- QSO, beacon, VMail

        /// <summary>
        /// The custom callsign list is used only by the CUSTOM mode.
        /// </summary>
        private void combobox_callsigns_dropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Enabled changes, so the custom list is kept when another mode is chosen.
            textbox_callsigns_dropdown_custom_list.Enabled = Convert.ToString(combobox_callsigns_dropdown.SelectedItem) == "CUSTOM";
        }

        /// <summary>
        /// An advanced beacon cannot go through a digipeater; choosing it while a digipeater is
        /// set (not while the settings load) says so.
        /// </summary>
        private void combobox_beacon_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (first_load) return;
            // Trim makes a digipeater field of only spaces count as empty. The ADVANCED choice is
            // kept; only the message is shown.
            if (Convert.ToString(combobox_beacon_type.SelectedItem) == "ADVANCED" && textbox_digipeat_via.Text.Trim() != "")
            {
                show_help_message(messagebox_cannot_use_digipeater_with_advanced_beacon_header, messagebox_cannot_use_digipeater_with_advanced_beacon_details);
            }
        }

        private void textbox_vmail_attachments_dir_Click(object sender, EventArgs e)
        {
            // Clicking the text box opens the picker, so the path is normally set through the
            // dialog rather than typed.
            choose_directory(textbox_vmail_attachments_dir, "Select VMail attachments directory");
        }

        // ----------------------------------------------------------------- GPS

        /// <summary>
        /// The port and its settings and the reading options follow "Enable GPS reading". The
        /// manual position stays usable either way.
        /// </summary>
        private void set_gps_reading_elements(bool state)
        {
            label_gps_port_number.Enabled = state;
            Combobox_gps_port_name.Enabled = state;
            set_gps_com_port_settings_state(state);
            // The reading options are switched together with the port; the manual position box is
            // never touched here.
            checkbox_remember_last_gps_position.Enabled = state;
            checkbox_reconnect_gps_indefinitely.Enabled = state;
            checkbox_gps_show_live_coordinates.Enabled = state;
            checkbox_gps_write_data_to_file.Enabled = state;
            // The file name box needs both GPS reading and the write-to-file tick, matching
            // checkbox_gps_write_data_to_file_CheckedChanged.
            textbox_gps_write_data_to_file_name.Enabled = state && checkbox_gps_write_data_to_file.Checked;
        }

        /// <summary>
        /// Baud rate, parity, data bits and stop bits; not needed when the PACTOR modem supplies
        /// the position (port MODEM).
        /// </summary>
        private void set_gps_com_port_settings_state(bool state)
        {
            label_gps_baud_rate.Enabled = state;
            Combobox_gps_port_baudrate.Enabled = state;
            label_gps_parity.Enabled = state;
            Combobox_gps_port_parity.Enabled = state;
            label_gps_data_bits.Enabled = state;
            Combobox_gps_port_data_bits.Enabled = state;
            label_gps_stop_bits.Enabled = state;
            Combobox_gps_port_stop_bits.Enabled = state;
        }

        private void checkbox_gps_enabled_CheckedChanged(object sender, EventArgs e)
        {
            set_gps_reading_elements(checkbox_gps_enabled.Checked);
            // set_gps_reading_elements has just enabled every serial setting. When the PACTOR
            // modem is the GPS source, they are disabled again here, so this order must stay.
            if (checkbox_gps_enabled.Checked && VarAC.main_modem_type == "PACTOR" && Convert.ToString(Combobox_gps_port_name.SelectedValue) == "MODEM")
            {
                set_gps_com_port_settings_state(false);
            }
        }

        private void Combobox_gps_port_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (VarAC.main_modem_type == "PACTOR" && checkbox_gps_enabled.Checked)
            {
                // Under VARA, or with reading off, the serial settings stay as
                // set_gps_reading_elements left them. SelectedValue is the bound port string.
                set_gps_com_port_settings_state(Convert.ToString(Combobox_gps_port_name.SelectedValue) != "MODEM");
            }
        }

        private void checkbox_gps_write_data_to_file_CheckedChanged(object sender, EventArgs e)
        {
            // The Enabled test keeps the file name box off while GPS reading, and with it this
            // tick box, is disabled.
            textbox_gps_write_data_to_file_name.Enabled = checkbox_gps_write_data_to_file.Checked && checkbox_gps_write_data_to_file.Enabled;
        }

        private void checkbox_gps_manual_gps_data_CheckedChanged(object sender, EventArgs e)
        {
            // The manual position does not depend on GPS reading; set_gps_reading_elements never
            // changes this box.
            textbox_gps_manual_gps_data.Enabled = checkbox_gps_manual_gps_data.Checked;
        }

        // ----------------------------------------------------------------- email gateway

        /// <summary>
        /// The gateway's configuration, SMTP and IMAP groups and its announce option follow the
        /// enable box. Auto relay (relaying through another station's gateway) stays usable.
        /// </summary>
        private void email_gateway_status_change()
        {
            // Only these four change. The enable box and the auto relay option sit outside them
            // and stay usable.
            bool state = checkbox_email_enable_email_gateway.Checked;
            groupbox_email_configuration.Enabled = state;
            groupbox_email_gateway_smtp_conf.Enabled = state;
            groupbox_email_gateway_imap_conf.Enabled = state;
            checkbox_email_gateway_announce_via_beacons.Enabled = state;
        }

        /// <summary>
        /// The gateway needs VMail parking; turning the gateway on (not while the settings load)
        /// turns parking on too and says so.
        /// </summary>
        private void checkbox_email_enable_email_gateway_CheckedChanged(object sender, EventArgs e)
        {
            email_gateway_status_change();
            // Parking is only ever turned on automatically. Turning the gateway off leaves parking
            // as it is.
            if (!first_load && checkbox_email_enable_email_gateway.Checked && !checkbox_allow_parking.Checked)
            {
                // Setting Checked raises the parking box's own CheckedChanged event before the
                // message appears.
                checkbox_allow_parking.Checked = true;
                show_help_message(messagebox_label_turning_on_parking_header, messagebox_label_turning_on_parking_details);
            }
        }

        /// <summary>
        /// Announcing needs an open gateway (no "Limit access to") and the ADVANCED beacon type;
        /// otherwise the tick is taken back with the reason.
        /// </summary>
        private void checkbox_email_gateway_announce_via_beacons_CheckedChanged(object sender, EventArgs e)
        {
            // An unticked box, or any change during loading, needs no check. This early return
            // also ends the nested call caused by unticking below.
            if (first_load || !checkbox_email_gateway_announce_via_beacons.Checked) return;
            // Either condition alone is enough to refuse: an access list, or any beacon type other
            // than ADVANCED.
            if (checkbox_email_limit_access_to_callsigns.Checked || Convert.ToString(combobox_beacon_type.SelectedItem) != "ADVANCED")
            {
                // Setting Checked to false re-enters this handler, which then returns at once
                // because the box is unticked.
                checkbox_email_gateway_announce_via_beacons.Checked = false;
                show_help_message(messagebox_email_gateway_cant_announce_header, messagebox_email_gateway_cant_announce_details);
            }
        }

        private void button_smtp_password_show_Click(object sender, EventArgs e)
        {
            toggle_password(textbox_smtp_password, button_smtp_password_show, ref smtp_password_showen);
        }

        private void button_imap_password_show_Click(object sender, EventArgs e)
        {
            toggle_password(textbox_imap_password, button_imap_password_show, ref imap_password_showen);
        }

        /// <summary>
        /// Connects to the SMTP server and reads its greeting (220); port 465 is TLS from the
        /// start. The result shows next to the button.
        /// </summary>
        private void button_email_send_test_email_Click(object sender, EventArgs e)
        {
            // The port text is compared exactly, so only "465" means TLS from the start. Other
            // ports, such as 25 or 587, are tested in plain text, and their 220 greeting arrives
            // before any TLS upgrade.
            string port = textbox_smtp_port.Text.Trim();
            test_server_reachable(textbox_email_smtp_server.Text.Trim(), port, port == "465", "220", combobox_smtp_timeout_seconds,
                label_send_test_email_status, button_email_send_test_email,
                label_send_test_email_status_sending, label_send_test_email_status_success, label_send_test_email_status_failed);
        }

        /// <summary>
        /// Connects to the IMAP server (TLS from the start when SSL is ticked) and reads its
        /// greeting ("* OK").
        /// </summary>
        private void button_email_receive_test_email_Click(object sender, EventArgs e)
        {
            // Here the SSL tick box decides whether TLS starts at once, unlike SMTP, where the
            // port decides. The server's first line must start with "* OK".
            test_server_reachable(textbox_email_imap_server.Text.Trim(), textbox_imap_port.Text.Trim(), checkbox_enable_ssl.Checked, "* OK", combobox_imap_timeout_seconds,
                label_receive_test_email_status, button_email_receive_test_email,
                label_receive_email_test_status_connecting, label_receive_email_test_status_success, label_receive_email_test_status_failed);
        }

        // ----------------------------------------------------------------- AI gateway

        /// <summary>
        /// Everything on the AI tab but the enable box and the help labels follows the enable box.
        /// </summary>
        private void ai_gateway_status_change()
        {
            bool state = checkbox_ai_enable_gateway.Checked;
            foreach (Control control in groupbox_ai_gateway.Controls)
            {
                // Help labels are found by their text "(?)", which keeps them clickable while the
                // rest is greyed. This relies on the text left after localization.
                if (control == checkbox_ai_enable_gateway || control.Text == "(?)") continue;
                control.Enabled = state;
            }
            // These groups are switched as whole containers, so everything inside them follows.
            groupbox_ai_limitations.Enabled = state;
            groupbox_ai_misc.Enabled = state;
            groupbox_ai_customization.Enabled = state;
        }

        private void checkbox_ai_enable_gateway_CheckedChanged(object sender, EventArgs e)
        {
            ai_gateway_status_change();
        }

        /// <summary>
        /// Same conditions as the email gateway's announce option.
        /// </summary>
        private void checkbox_ai_gateway_announce_via_beacons_CheckedChanged(object sender, EventArgs e)
        {
            // Same refusal rule as the email gateway, using the AI access list instead. Unticking
            // re-enters this handler and ends at the early return.
            if (first_load || !checkbox_ai_gateway_announce_via_beacons.Checked) return;
            if (checkbox_ai_limit_access_to_callsigns_list.Checked || Convert.ToString(combobox_beacon_type.SelectedItem) != "ADVANCED")
            {
                checkbox_ai_gateway_announce_via_beacons.Checked = false;
                show_help_message(messagebox_ai_gateway_cant_announce_header, messagebox_ai_gateway_cant_announce_details);
            }
        }

        private void button_ai_show_api_key_Click(object sender, EventArgs e)
        {
            toggle_password(textbox_ai_api_key, button_ai_show_api_key, ref ai_api_key_showen);
        }

        /// <summary>
        /// Warns once, when the model name box is first entered, that a wrong name stops the
        /// gateway.
        /// </summary>
        private void textbox_ai_model_name_Enter(object sender, EventArgs e)
        {
            // first_load stops the warning when the box gets focus while loading.
            // ai_model_alert_shown is an instance field, so a newly opened window warns again.
            if (first_load || ai_model_alert_shown) return;
            ai_model_alert_shown = true;
            show_help_message(messagebox_change_ai_model_alert_header, messagebox_change_ai_model_alert_details);
        }

        /// <summary>
        /// The help ends with a question; Yes opens the key generator page it names.
        /// </summary>
        private void label_ai_what_is_api_key_Click(object sender, EventArgs e)
        {
            DialogResult reply;
            // Same direction rule as show_help_message, but with Yes and No buttons, which that
            // helper does not offer.
            if (direction == "rtl")
                reply = MessageBox.Show(messagebox_label_ai_what_is_api_key_details, messagebox_label_ai_what_is_api_key_header, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                reply = MessageBox.Show(messagebox_label_ai_what_is_api_key_details, messagebox_label_ai_what_is_api_key_header, MessageBoxButtons.YesNo);
            if (reply == DialogResult.Yes)
            {
                // Process.Start hands a web address to the shell, which opens it in the system's
                // default browser.
                Process.Start("https://aistudio.google.com/app/api-keys");
            }
        }

        /// <summary>
        /// Needs a key, then sends a short request through the core's AI request to the profile's
        /// endpoint ([AI] EndpointURL) with the key and model typed in the window.
        /// </summary>
        private void button_ai_test_api_Click(object sender, EventArgs e)
        {
            // Key and model are read here on the UI thread, because the worker thread below must
            // not touch controls.
            string key = textbox_ai_api_key.Text.Trim();
            string model = textbox_ai_model_name.Text.Trim();
            // An empty key fails at once, without starting a thread or calling the endpoint.
            if (key == "")
            {
                label_ai_test_status.Text = label_ai_test_status_failed;
                return;
            }
            label_ai_test_status.Text = label_ai_test_status_testing;
            // The button stays disabled until the worker posts its result, so a second test cannot
            // start in the meantime.
            button_ai_test_api.Enabled = false;
            // A background thread does not keep the program running if it exits while the request
            // is still waiting.
            new Thread(() =>
            {
                bool success = false;
                try
                {
                    // Any exception counts as failure. A call that returns counts as success,
                    // whatever the reply says.
                    VarAC.ai_request("Answer in one word.", new[] { new KeyValuePair<string, string>("user", "Test") }, key, model);
                    success = true;
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Settings: AI test at " + VarAC.ai_endpoint_url + " failed: " + ex.Message);
                }
                // If the window is closed during the test, BeginInvoke throws
                // InvalidOperationException because the handle is gone. The result is then
                // dropped, and only a failure stays in the log.
                try
                {
                    // BeginInvoke runs the update on the UI thread without making the worker wait
                    // for it.
                    BeginInvoke(new Action(() =>
                    {
                        label_ai_test_status.Text = success ? label_ai_test_status_success : label_ai_test_status_failed;
                        button_ai_test_api.Enabled = true;
                    }));
                }
                catch (InvalidOperationException) { }
            }) { IsBackground = true }.Start();
        }

        // ----------------------------------------------------------------- BBS, cluster, diploma

        /// <summary>
        /// The BBS directory, access list and announce option follow the enable box.
        /// </summary>
        private void bbs_status_change()
        {
            bool state = checkbox_bbs_enabled.Checked;
            // Covers only the direct children of the BBS group. Anything nested deeper follows
            // through its container's Enabled state.
            foreach (Control control in groupbox_bbs.Controls)
            {
                if (control == checkbox_bbs_enabled || control.Text == "(?)") continue;
                control.Enabled = state;
            }
        }

        private void checkbox_bbs_enabled_CheckedChanged(object sender, EventArgs e)
        {
            bbs_status_change();
        }

        private void textbox_bbs_directory_Click(object sender, EventArgs e)
        {
            choose_directory(textbox_bbs_directory, "Select BBS directory");
        }

        private void button_bbs_open_dir_Click(object sender, EventArgs e)
        {
            open_directory(textbox_bbs_directory.Text);
        }

        /// <summary>
        /// The cluster's instance, refresh, GPS sharing, database and node options follow the
        /// enable box. Also called directly (null sender) once the settings are loaded.
        /// </summary>
        private void checkbox_cluster_enabled_CheckedChanged(object sender, EventArgs e)
        {
            // Neither argument is used, so calling this with a null sender works the same as a
            // real CheckedChanged event.
            bool state = checkbox_cluster_enabled.Checked;
            foreach (Control control in groupbox_cluster.Controls)
            {
                if (control == checkbox_cluster_enabled || control.Text == "(?)") continue;
                control.Enabled = state;
            }
        }

        /// <summary>
        /// A GPS publisher reads its own GPS, a consumer must not: the GPS tab's switch is set
        /// to match (not while the settings load), with a note.
        /// </summary>
        private void combobox_cluster_gps_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While loading, the saved GPS switch is kept exactly as stored.
            if (first_load) return;
            string mode = Convert.ToString(combobox_cluster_gps_mode.SelectedItem);
            // Any other mode, or a switch already in the matching state, leaves the GPS tab alone
            // and shows nothing.
            if (mode == "PUBLISHER" && !checkbox_gps_enabled.Checked)
            {
                // Setting Checked raises checkbox_gps_enabled_CheckedChanged, which enables or
                // disables the GPS tab's controls to match.
                checkbox_gps_enabled.Checked = true;
                show_help_message(messagebox_cluster_gps_mode_changed_gps_header, messagebox_cluster_gps_mode_changed_gps_enabled);
            }
            else if (mode == "CONSUMER" && checkbox_gps_enabled.Checked)
            {
                checkbox_gps_enabled.Checked = false;
                show_help_message(messagebox_cluster_gps_mode_changed_gps_header, messagebox_cluster_gps_mode_changed_gps_disabled);
            }
        }

        /// <summary>
        /// Announcing a diploma needs the ADVANCED beacon type.
        /// </summary>
        private void checkbox_announce_diploma_CheckedChanged(object sender, EventArgs e)
        {
            if (first_load || !checkbox_announce_diploma.Checked) return;
            // Unlike the gateways, only the beacon type is checked here, not an access list.
            // Unticking re-enters this handler and returns early.
            if (Convert.ToString(combobox_beacon_type.SelectedItem) != "ADVANCED")
            {
                checkbox_announce_diploma.Checked = false;
                show_help_message(messagebox_diploma_cant_announce_header, messagebox_diploma_cant_announce_details);
            }
        }

        // ----------------------------------------------------------------- backup, QSL card

        /// <summary>
        /// Backs up to the directory in the box on a worker thread; the label shows progress and
        /// the result.
        /// </summary>
        private void button_backup_now_Click(object sender, EventArgs e)
        {
            // Read on the UI thread before the worker starts. The text is passed as it stands,
            // even when empty.
            string target_dir = textbox_backup_directory.Text;
            label_backup_progress.Text = text_backup_in_progress;
            // The button stays disabled until the worker reports, so only one backup runs from
            // this window at a time.
            button_backup_now.Enabled = false;

            Thread backup_thread = new Thread(delegate ()
            {
                // Starts as the localized success text. A failure replaces it with the exception's
                // message, which is shown untranslated.
                string result = text_backup_completed;
                try
                {
                    VarAC.backup(target_dir);
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Settings - Misc: Backup failed: " + ex.Message + Environment.NewLine + ex.StackTrace);
                    result = ex.Message;
                }
                // If the window has closed, BeginInvoke throws and the swallowed exception drops
                // the result. A failure is still in the log.
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        label_backup_progress.Text = result;
                        button_backup_now.Enabled = true;
                    }));
                }
                catch (Exception) { }
            });
            // A background thread does not hold the process open if the program exits during a
            // backup.
            backup_thread.IsBackground = true;
            backup_thread.Name = "Settings backup";
            backup_thread.Start();
        }

        private void textbox_backup_directory_Click(object sender, EventArgs e)
        {
            choose_directory(textbox_backup_directory, "Select backup directory");
        }

        private void button_open_backup_dir_Click(object sender, EventArgs e)
        {
            open_directory(textbox_backup_directory.Text);
        }

        private void textbox_qsl_card_directory_Click(object sender, EventArgs e)
        {
            choose_directory(textbox_qsl_card_directory, "Select QSL card default save directory");
        }

        private void button_open_qsl_dir_Click(object sender, EventArgs e)
        {
            open_directory(textbox_qsl_card_directory.Text);
        }

        /// <summary>
        /// Picks the QSL card image and shows it in the preview.
        /// </summary>
        private void textbox_qsl_card_image_Click(object sender, EventArgs e)
        {
            OpenFileDialog image_dialog = new OpenFileDialog();
            image_dialog.Title = "Select QSL card image";
            // The first filter entry offers the common image types, and the second lets any file
            // be chosen.
            image_dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
            // Cancel leaves both the path and the preview unchanged.
            if (image_dialog.ShowDialog() != DialogResult.OK) return;

            // The path is stored before the image is read, so an unreadable file still ends up in
            // the box, with an empty preview.
            textbox_qsl_card_image.Text = image_dialog.FileName;
            try
            {
                picturebox_qsl_card_preview.Image = Image.FromFile(image_dialog.FileName);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Settings - Misc: Unable to read QSL image file: " + ex.Message);
                // Clearing the image leaves no earlier preview showing next to the new path.
                picturebox_qsl_card_preview.Image = null;
            }
        }

        // ----------------------------------------------------------------- shared helpers

        /// <summary>
        /// Switches a secret box between hidden (*) and shown text; the button reads SHOW or HIDE.
        /// </summary>
        private void toggle_password(TextBox box, Button button, ref bool shown)
        {
            // Each secret box has its own flag field, passed in by ref, so showing one box does
            // not affect the others.
            shown = !shown;
            // A PasswordChar of '\0' turns masking off, and '*' masks every character.
            box.PasswordChar = shown ? '\0' : '*';
            // The captions come from button_password_hide and button_password_show, which
            // apply_localization can translate.
            button.Text = shown ? button_password_hide : button_password_show;
        }

        /// <summary>
        /// A folder picker that starts at the run folder, as the other directory boxes do.
        /// </summary>
        private void choose_directory(TextBox box, string description)
        {
            var folder_dialog = new FolderBrowserDialog();
            folder_dialog.Description = description;
            // The picker starts at the run folder each time, not at the path already in the box.
            folder_dialog.SelectedPath = VarAC.varac_run_dir;
            if (folder_dialog.ShowDialog() == DialogResult.OK)
            {
                // Cancel leaves the box as it was.
                box.Text = folder_dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Opens a directory in the system's file manager.
        /// </summary>
        private void open_directory(string dir)
        {
            try
            {
                // Process.Start with a folder path lets the shell open it. An empty or missing
                // path throws, and the error is only logged, so nothing is shown to the user.
                Process.Start(dir);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Settings: Unable to open directory " + dir + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Connects to host:port on a worker thread (TLS from the start if asked) and, when a
        /// greeting is given, checks that the server's first line starts with it. The status
        /// label shows the busy, success or failure text; a failure's reason is logged. The
        /// timeout comes from the given seconds box (10 s when it has no number).
        /// </summary>
        private void test_server_reachable(string host, string port_text, bool implicit_tls, string greeting, ComboBox timeout_box,
            Label status, Button button, string text_busy, string text_success, string text_failed)
        {
            int port;
            // Checked before any thread starts. An empty host, a non-numeric port, or one outside
            // 1 to 65535 (such as "0" or "70000") fails at once, without logging.
            if (host == "" || !int.TryParse(port_text, out port) || port < 1 || port > 65535)
            {
                status.Text = text_failed;
                return;
            }
            int timeout_seconds;
            // For example, a SelectedItem of "30" gives 30000 ms below. No selection converts to
            // an empty string, fails to parse, and falls back to 10 s.
            if (!int.TryParse(Convert.ToString(timeout_box.SelectedItem), out timeout_seconds)) timeout_seconds = 10;
            int timeout_ms = timeout_seconds * 1000;

            status.Text = text_busy;
            // The button stays disabled until the worker posts its result, so tests from the same
            // row cannot overlap.
            button.Enabled = false;

            Thread test_thread = new Thread(delegate ()
            {
                bool success = false;
                string error = "";
                try
                {
                    // Disposing the client on every exit closes the socket, including a connect
                    // still pending after a timeout.
                    using (TcpClient client = new TcpClient())
                    {
                        // BeginConnect with a wait gives the connect its own timeout, which
                        // TcpClient's blocking Connect does not take.
                        IAsyncResult connecting = client.BeginConnect(host, port, null, null);
                        // WaitOne returns false when the connect has not completed within
                        // timeout_ms. The thrown message then names the seconds waited.
                        if (!connecting.AsyncWaitHandle.WaitOne(timeout_ms)) throw new TimeoutException("No answer within " + timeout_seconds + " seconds");
                        // EndConnect rethrows a refused or failed connection as an exception, and
                        // the catch below records its message.
                        client.EndConnect(connecting);

                        Stream stream = client.GetStream();
                        // Set on the network stream before it is wrapped, so both the TLS
                        // handshake and the greeting read give up after the same time.
                        stream.ReadTimeout = timeout_ms;
                        if (implicit_tls)
                        {
                            SslStream ssl = new SslStream(stream, false);
                            // The server certificate is checked against host with the default
                            // validation. A rejected certificate throws, and the test fails with
                            // that reason logged.
                            ssl.AuthenticateAsClient(host);
                            stream = ssl;
                        }

                        // With a null greeting, a completed connection (and handshake, when asked)
                        // counts as success. Both buttons above pass a greeting.
                        if (greeting == null)
                        {
                            success = true;
                        }
                        else
                        {
                            // ReadLine gives null if the server closes without sending a line.
                            // That becomes empty, so the prefix test fails.
                            string first_line = new StreamReader(stream, Encoding.ASCII).ReadLine() ?? "";
                            // A prefix test: "220 ready" passes for "220", while "554 no service"
                            // fails, and that line goes to the log.
                            success = first_line.StartsWith(greeting);
                            if (!success) error = "Unexpected greeting: " + first_line;
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }

                // Only failures are logged. The port shown is the parsed number, not the raw text.
                if (!success) VarAC.write_log("Settings: Test of " + host + ":" + port + " failed: " + error);
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        // The label, button and three texts all come from the caller, so this one
                        // helper serves both the SMTP and IMAP rows.
                        status.Text = success ? text_success : text_failed;
                        button.Enabled = true;
                    }));
                }
                catch (Exception) { }
            });
            test_thread.IsBackground = true;
            test_thread.Name = "Settings server test";
            test_thread.Start();
        }

        // ----------------------------------------------------------------- "(?)" help labels
        // Each shows its own help text from Form4.Texts.cs.

        private void label_ai_gateway_announce_via_beacons_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_ai_gateway_announce_header, messagebox_what_is_ai_gateway_announce_details);
        }

        private void label_ai_what_is_enable_chat_context_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_enable_chat_context_header, messagebox_label_ai_what_is_enable_chat_context_details);
        }

        private void label_ai_what_is_enable_gateway_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_enable_gateway_header, messagebox_label_ai_what_is_enable_gateway_details);
        }

        private void label_ai_what_is_limit_access_to_callsigns_list_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_limit_access_to_callsigns_list_header, messagebox_label_ai_what_is_limit_access_to_callsigns_list_details);
        }

        private void label_ai_what_is_limit_interactions_per_qso_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_limit_interactions_per_qso_header, messagebox_label_ai_what_is_limit_interactions_per_qso_details);
        }

        private void label_ai_what_is_limit_response_characters_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_limit_response_characters_header, messagebox_label_ai_what_is_limit_response_characters_details);
        }

        private void label_ai_what_is_translate_language_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_ai_what_is_translate_language_header, messagebox_label_ai_what_is_translate_language_details);
        }

        private void label_ale_what_is_ale_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_ale_header, messagebox_what_is_ale_details);
        }

        private void label_bbs_announce_via_beacons_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_bbs_announce_header, messagebox_what_is_bbs_announce_details);
        }

        private void label_bbs_what_is_bbs_dir_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_bbs_what_is_bbs_dir_header, messagebox_bbs_what_is_bbs_dir_details);
        }

        private void label_bbs_what_is_enable_bbs_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_bbs_what_is_bbs_header, messagebox_label_bbs_what_is_bbs_details);
        }

        private void label_bbs_what_is_limit_access_to_callsigns_list_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_bbs_what_is_limit_access_to_callsigns_header, messagebox_label_bbs_what_is_limit_access_to_callsigns_details);
        }

        private void label_consider_all_freq_list_as_cf_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_consider_all_freq_list_as_cf_header, messagebox_consider_all_freq_list_as_cf_details);
        }

        private void label_disable_leave_vmail_popup_alert_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_disable_leave_vmail_popup_alert_header, messagebox_what_is_disable_leave_vmail_popup_alert_details);
        }

        private void label_email_gateway_announce_via_beacons_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_email_gateway_announce_header, messagebox_what_is_email_gateway_announce_details);
        }

        private void label_email_gateway_auto_relay_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_email_auto_relay_header, messagebox_label_email_auto_relay_details);
        }

        private void label_email_what_is_enable_incoming_emails_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_enable_incoming_emails_header, messagebox_what_is_enable_incoming_emails_details);
        }

        private void label_email_what_is_limit_access_to_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_email_what_is_limit_access_to_header, messagebox_label_email_what_is_limit_access_to_details);
        }

        private void label_email_what_is_my_email_address_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_email_what_is_my_email_address_header, messagebox_label_email_what_is_my_email_address_details);
        }

        private void label_email_what_is_retries_limit_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_email_what_is_retries_limit_header, messagebox_label_email_what_is_retries_limit_details);
        }

        private void label_emcomm_automatic_incoming_file_approval_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_automatic_incoming_file_approval_header, messagebox_what_is_emcomm_automatic_incoming_file_approval_details);
        }

        private void label_emcomm_disable_call_id_sending_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_disable_call_id_sending_header, messagebox_what_is_emcomm_disable_call_id_sending_details);
        }

        private void label_load_chat_history_upon_connection_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_load_chat_history_upon_connection_header, messagebox_what_is_load_chat_history_upon_connection_details);
        }

        private void label_send_qsy_freq_offset_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_send_qsy_freq_offset_header, messagebox_what_is_send_qsy_freq_offset_details);
        }

        private void label_show_tips_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_show_tips_header, messagebox_what_is_show_tips_details);
        }

        private void label_stop_beacon_upon_band_skip_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_stop_beacon_upon_band_skip_header, messagebox_what_is_stop_beacon_upon_band_skip_details);
        }

        private void label_whai_is_map_open_on_startup_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_map_open_on_startup_header, messagebox_what_is_map_open_on_startup_details);
        }

        private void label_what_is_ai_model_name_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_ai_model_name_header, messagebox_what_is_ai_model_name_details);
        }

        private void label_what_is_ale_skip_connect_approval_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_ale_skip_connect_approval_header, messagebox_what_is_ale_skip_connect_approval_details);
        }

        private void label_what_is_antenna_selector_band_change_enabled_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_antenna_selector_band_change_enable_header, messagebox_what_is_antenna_selector_band_change_enable_details);
        }

        private void label_what_is_auto_long_path_Click(object sender, EventArgs e)
        {
            // The auto long path label shows the PACTOR long-path help texts.
            show_help_message(messagebox_what_is_pactor_auto_long_path_header, messagebox_what_is_pactor_auto_long_path_details);
        }

        private void label_what_is_automatic_backup_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_backup_what_is_automatic_backup_header, messagebox_backup_what_is_automatic_backup_details);
        }

        private void label_what_is_beacon_type_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_beacon_type_header, messagebox_what_is_beacon_type_details);
        }

        private void label_what_is_callsigns_dropdown_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_callsigns_dropdown_mode_header, messagebox_what_is_callsigns_dropdown_mode_details);
        }

        private void label_what_is_callsigns_dropdown_custom_list_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_callsigns_dropdown_custom_list_header, messagebox_what_is_callsigns_dropdown_custom_list_details);
        }

        private void label_what_is_checkbox_emcomm_auto_reply_to_check_in_request_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_auto_reply_to_check_in_request_header, messagebox_what_is_emcomm_auto_reply_to_check_in_request_details);
        }

        private void label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_header, messagebox_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_details);
        }

        private void label_what_is_cluster_counters_refresh_rate_sec_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_counters_refresh_rate_sec_header, messagebox_what_is_cluster_counters_refresh_rate_sec_details);
        }

        private void label_what_is_cluster_db_busy_timeout_sec_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_db_busy_timeout_sec_header, messagebox_what_is_cluster_db_busy_timeout_sec_details);
        }

        private void label_what_is_cluster_email_gateway_handler_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_email_gateway_handler_header, messagebox_what_is_cluster_email_gateway_handler_details);
        }

        private void label_what_is_cluster_enabled_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_enabled_header, messagebox_what_is_cluster_enabled_details);
        }

        private void label_what_is_cluster_gps_mode_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_gps_mode_header, messagebox_what_is_cluster_gps_mode_details);
        }

        private void label_what_is_cluster_instance_name_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_instance_name_header, messagebox_what_is_cluster_instance_name_details);
        }

        private void label_what_is_cluster_instance_number_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_instance_number_header, messagebox_what_is_cluster_instance_number_details);
        }

        private void label_what_is_cluster_ptt_lock_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_cluster_ptt_lock_header, messagebox_what_is_cluster_ptt_lock_details);
        }

        private void label_what_is_default_adif_log_comment_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_default_adif_log_comment_header, messagebox_what_is_default_adif_log_comment_details);
        }

        private void label_what_is_default_azimuth_Click(object sender, EventArgs e)
        {
            // The default azimuth label shows the rotator's default azimuth texts.
            show_help_message(messagebox_what_is_pstrotator_default_azimuth_header, messagebox_what_is_pstrotator_default_azimuth_details);
        }

        private void label_what_is_diploma_announce_via_beacons_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_diploma_announce_header, messagebox_what_is_diploma_announce_details);
        }

        private void label_what_is_email_gateway_default_reply_to_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_email_gateway_default_reply_to_header, messagebox_what_is_email_gateway_default_reply_to_details);
        }

        private void label_what_is_emcomm_allow_last_connections_peeking_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_allow_last_connections_peeking_header, messagebox_what_is_emcomm_allow_last_connections_peeking_details);
        }

        private void label_what_is_emcomm_disable_cf_qsy_selector_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_disable_cf_qsy_selector_header, messagebox_what_is_emcomm_disable_cf_qsy_selector_details);
        }

        private void label_what_is_emcomm_disable_snr_sending_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_disable_snr_sending_header, messagebox_what_is_emcomm_disable_snr_sending_details);
        }

        private void label_what_is_enable_gps_reading_Click(object sender, EventArgs e)
        {
            // Explains the same switch that the cluster GPS mode handler can tick or untick
            // automatically.
            show_help_message(messagebox_gps_enabled_header, messagebox_gps_enabled_details);
        }

        private void label_what_is_enable_hamplay_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_hamplay_enabled_header, messagebox_hamplay_enabled_details);
        }

        private void label_what_is_gps_manual_gps_data_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_gps_manual_gps_data_header, messagebox_what_is_gps_manual_gps_data_details);
        }

        private void label_what_is_gps_show_live_coordinates_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_gps_show_live_coordinates_header, messagebox_what_is_gps_show_live_coordinates_details);
        }

        private void label_what_is_gps_write_data_to_file_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_gps_write_data_to_file_header, messagebox_what_is_gps_write_data_to_file_details);
        }

        private void label_what_is_lastheard_show_last_known_locator_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_lastheard_show_last_known_locator_header, messagebox_what_is_lastheard_show_last_known_locator_details);
        }

        private void label_what_is_lastheard_start_beacon_upon_startup_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_lastheard_start_beacon_upon_startup_header, messagebox_what_is_lastheard_start_beacon_upon_startup_details);
        }

        private void label_what_is_lastheard_time_diff_view_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_lastheard_time_diff_view_header, messagebox_what_is_lastheard_time_diff_view_details);
        }

        private void label_what_is_load_last_frequency_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_load_last_frequency_header, messagebox_what_is_load_last_frequency_details);
        }

        private void label_what_is_log_pactor_commands_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_log_pactor_commands_header, messagebox_what_is_log_pactor_commands_details);
        }

        private void label_what_is_log_vara_commands_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_log_vara_commands_header, messagebox_what_is_log_vara_commands_details);
        }

        private void label_what_is_mid_link_qsy_snr_threshold_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_mid_link_qsy_snr_threshold_header, messagebox_what_is_mid_link_qsy_snr_threshold_details);
        }

        private void label_what_is_multi_band_last_heard_peeking_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_what_is_multi_band_last_heard_peeking_header, messagebox_label_what_is_multi_band_last_heard_peeking_details);
        }

        private void label_what_is_pactor_beacon_cq_protocol_Click(object sender, EventArgs e)
        {
            // These are the same texts that choosing RUP in the beacon/CQ protocol list shows
            // automatically.
            show_help_message(messagebox_what_is_pactor_beacon_cq_protocol_header, messagebox_what_is_pactor_beacon_cq_protocol_details);
        }

        private void label_what_is_pactor_crc_hostmode_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_crc_hostmode_header, messagebox_what_is_pactor_crc_hostmode_details);
        }

        private void label_what_is_pactor_cs_delay_ms_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_what_is_pactor_cs_delay_ms_header, messagebox_label_what_is_pactor_cs_delay_ms_details);
        }

        private void label_what_is_pactor_cw_id_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_cw_id_header, messagebox_what_is_pactor_cw_id_details);
        }

        private void label_what_is_pactor_dcd_sensitivity_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_dcd_sensitivity_header, messagebox_what_is_pactor_dcd_sensitivity_details);
        }

        private void label_what_is_pactor_debug_modem_mode_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_debug_modem_mode_header, messagebox_what_is_pactor_debug_modem_mode_details);
        }

        private void label_what_is_pactor_default_broadcast_protocol_Click(object sender, EventArgs e)
        {
            // These are the same texts that choosing RUP in the broadcast protocol list shows
            // automatically.
            show_help_message(messagebox_what_is_pactor_broadcast_protocol_header, messagebox_what_is_pactor_broadcast_protocol_details);
        }

        private void label_what_is_pactor_encryption_method_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_encryption_method_header, messagebox_what_is_pactor_encryption_method_details);
        }

        private void label_what_is_pactor_load_last_use_link_settings_when_connecting_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_load_last_use_link_settings_when_connecting_header, messagebox_what_is_pactor_load_last_use_link_settings_when_connecting_details);
        }

        private void label_what_is_pactor_maximum_packet_retries_Click(object sender, EventArgs e)
        {
            // The field names carry a remember_ prefix, but they hold the maximum packet retries
            // help.
            show_help_message(messagebox_remember_what_is_pactor_maximum_packet_retries_header, messagebox_remember_what_is_pactor_maximum_packet_retries_details);
        }

        private void label_what_is_pactor_maximum_pactor_level_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_maximum_pactor_level_header, messagebox_what_is_pactor_maximum_pactor_level_details);
        }

        private void label_what_is_pactor_modem_exit_commands_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_modem_exit_commands_header, messagebox_what_is_pactor_modem_exit_commands_details);
        }

        private void label_what_is_pactor_modem_panel_open_on_startup_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_modem_panel_open_on_startup_header, messagebox_what_is_pactor_modem_panel_open_on_startup_details);
        }

        private void label_what_is_pactor_quick_disconnect_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_quick_disconnect_header, messagebox_what_is_pactor_quick_disconnect_details);
        }

        private void label_what_is_pactor_rig_control_type_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_what_is_pactor_rig_control_type_header, messagebox_label_what_is_pactor_rig_control_type_details);
        }

        private void label_what_is_pactor_rig_ttl_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_rig_ttl_header, messagebox_what_is_pactor_rig_ttl_details);
        }

        private void label_what_is_pactor_show_on_air_traffic_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_what_is_pactor_show_on_air_traffic_header, messagebox_what_is_what_is_pactor_show_on_air_traffic_details);
        }

        private void label_what_is_pactor_tx_delay_ms_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_label_what_is_pactor_tx_delay_ms_header, messagebox_label_what_is_pactor_tx_delay_ms_details);
        }

        private void label_what_is_port_wait_time_ms_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_port_wait_time_ms_header, messagebox_what_is_port_wait_time_ms_details);
        }

        private void label_what_is_pstrotator_auto_rotate_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pstrotator_auto_rotate_header, messagebox_what_is_pstrotator_auto_rotate_details);
        }

        private void label_what_is_qsl_card_email_platform_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_qsl_card_email_platform_header, messagebox_what_is_qsl_card_email_platform_details);
        }

        private void label_what_is_read_frequency_every_few_seconds_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_read_frequency_every_few_seconds_header, messagebox_what_is_read_frequency_every_few_seconds_details);
        }

        private void label_what_is_reconnect_gps_indefinitely_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_reconnect_gps_indefinitely_header, messagebox_what_is_reconnect_gps_indefinitely_details);
        }

        private void label_what_is_remember_last_gps_position_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_remember_last_gps_position_header, messagebox_remember_last_gps_position_details);
        }

        private void label_what_is_robust_connect_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_pactor_robust_connect_header, messagebox_what_is_pactor_robust_connect_details);
        }

        private void label_what_is_show_cq_popup_alert_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_show_cq_popup_alert_header, messagebox_what_is_show_cq_popup_alert_details);
        }

        private void label_what_is_show_my_cqs_and_beacons_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_show_my_cqs_and_beacon_header, messagebox_what_is_show_my_cqs_and_beacon_details);
        }

        private void label_what_is_suppress_hamplay_move_packets_from_data_stream_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_hamplay_suppress_move_packets_from_datastream_header, messagebox_hamplay_suppress_move_packets_from_datastream_details);
        }

        private void label_what_is_vmail_attachments_dir_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_vmail_attachments_dir_header, messagebox_vmail_attachments_dir_details);
        }

        private void lable_remember_pactor_audio_level_per_band_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_remember_pactor_audio_level_per_band_header, messagebox_remember_pactor_audio_level_per_band_details);
        }

        private void lable_remember_vara_audio_level_per_band_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_remember_vara_audio_level_per_band_header, messagebox_remember_vara_audio_level_per_band_details);
        }

        private void what_is_ai_customize_prompt_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_ai_customize_prompt_header, messagebox_what_is_ai_customize_prompt_details);
        }

        private void what_is_checkbox_emcomm_qsy_notify_via_broadcast_Click(object sender, EventArgs e)
        {
            show_help_message(messagebox_what_is_emcomm_qsy_notify_via_broadcast_header, messagebox_what_is_emcomm_qsy_notify_via_broadcast_details);
        }
    }
}
