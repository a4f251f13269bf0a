/*
 * Drives the rig-control settings of a form and lets the user test them against a radio.
 * Radio-button handlers record which backend handles PTT, frequency and CAT transport in the
 * ptt_method, freq_method and cat_control_method strings, and enable or disable the matching group
 * boxes. PTT and frequency control can point at the same backend, so a handler disables another
 * backend's group only when the opposite selection is not also using it. Frequency changes go
 * through one of four routines: OmniRig COM through StartOmniRig, an XML-RPC proxy to flrig, CAT
 * strings read per rig from an INI file, or rigctld text commands. The rig routines clear
 * richtextbox_test_log and write caught exception messages there, while StartOmniRig shows a
 * message box and rethrows.
 */
using OmniRig;
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml.XPath;
using CookComputing.XmlRpc;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Shared by all instances: the value "rtl" makes help message boxes use right-aligned,
        /// right-to-left reading, and any other value, null included, shows the default box.
        /// </summary>
        public static string direction;

        /// <summary>
        /// Releases the CAT serial port and the DTR/RTS port when the form closes. All four calls
        /// share one try, so if an early call throws, the later ones are skipped and the error is
        /// swallowed. VarAC.load_configs is set after the try on every path, whether the ports
        /// closed or not.
        /// </summary>
        private void Form4_Closing(object sender, FormClosingEventArgs e)
        {
            try
            {
                port.Close();
                port.Dispose();
                dtr_rts_port.Close();
                dtr_rts_port.Dispose();
            }
            catch { }
            VarAC.load_configs = true;
        }

        /// <summary>
        /// Shows the help text for the monitoring option, and uses the right-to-left box options
        /// only when direction is "rtl".
        /// </summary>
        private void label_what_is_varahf_monitoring_Click(object sender, EventArgs e)
        {
            string messagebox_header = messagebox_what_is_varahf_monitoring_header;
            string messagebox_details = messagebox_what_is_varahf_monitoring_details;
            if ((direction == "rtl"))
            {
                MessageBox.Show(messagebox_details, messagebox_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messagebox_details, messagebox_header);
            }
        }

        /// <summary>
        /// Selecting CAT PTT. The OmniRig, flrig and hamlib groups are disabled only when the
        /// matching frequency-control radio is not checked, because that backend may still be in
        /// use for frequency. The manual PTT on/off test buttons are enabled by every PTT handler
        /// here except VOX.
        /// </summary>
        private void radiobutton_ptt_cat_Click(object sender, EventArgs e)
        {
            ptt_method = "CAT";
            if (!radiobutton_freq_ctl_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            // ptt_vox_elements_state(false) unchecks radiobutton_ptt_none, and
            // ptt_dtr_rts_elements_state(false) unchecks the DTR/RTS radio and disables its group.
            ptt_vox_elements_state(false);
            ptt_dtr_rts_elements_state(false);
            hamlib_elements_state(false);
            // Checks radiobutton_ptt_cat and enables the rig PTT list together with the CAT
            // configuration group.
            ptt_comport_elements_state(true);
            button_ptt_on.Enabled = true;
            button_ptt_off.Enabled = true;
        }

        /// <summary>
        /// Selecting OmniRig PTT. The CAT serial controls stay enabled while CAT is still the
        /// frequency method, because ptt_comport_elements_state(false) would also disable the CAT
        /// configuration group that frequency control shares.
        /// </summary>
        private void radiobutton_ptt_omnirig_Click(object sender, EventArgs e)
        {
            ptt_method = "OMNIRIG";
            ptt_vox_elements_state(false);
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            if (!radiobutton_freq_ctl_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            ptt_dtr_rts_elements_state(false);
            omnirig_elements_state(true);
            button_ptt_on.Enabled = true;
            button_ptt_off.Enabled = true;
        }

        /// <summary>
        /// Selecting flrig PTT. The groups of other backends are disabled unless the
        /// frequency-control selection still uses them, and then the flrig group is enabled.
        /// </summary>
        private void radiobutton_ptt_flrig_Click(object sender, EventArgs e)
        {
            ptt_method = "FLRIG";
            ptt_vox_elements_state(false);
            omnirig_elements_state(false);
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            if (!radiobutton_freq_ctl_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_freq_ctl_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            ptt_dtr_rts_elements_state(false);
            flrig_elements_state(true);
            button_ptt_on.Enabled = true;
            button_ptt_off.Enabled = true;
        }

        /// <summary>
        /// Selecting rigctld PTT sets ptt_method to "HAMLIB-RIGCTLD" and enables the hamlib group
        /// before the guarded disables of the CAT, OmniRig and flrig controls.
        /// </summary>
        private void radiobutton_ptt_hamlib_CheckedChanged(object sender, EventArgs e)
        {
            ptt_method = "HAMLIB-RIGCTLD";
            ptt_vox_elements_state(false);
            omnirig_elements_state(false);
            hamlib_elements_state(true);

            if (!radiobutton_freq_ctl_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_freq_ctl_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            ptt_dtr_rts_elements_state(false);
            button_ptt_on.Enabled = true;
            button_ptt_off.Enabled = true;
        }

        /// <summary>
        /// Selecting VOX. This is the only PTT choice that disables the PTT on/off test buttons.
        /// ptt_vox_elements_state(true) checks radiobutton_ptt_none, which is the radio that stands
        /// for VOX.
        /// </summary>
        private void radiobutton_ptt_vox_Click(object sender, EventArgs e)
        {
            ptt_method = "VOX";
            if (!radiobutton_freq_ctl_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            ptt_dtr_rts_elements_state(false);
            ptt_vox_elements_state(true);
            button_ptt_on.Enabled = false;
            button_ptt_off.Enabled = false;
        }

        /// <summary>
        /// Selecting DTR/RTS PTT enables the DTR/RTS group first. The CAT serial group is kept only
        /// while CAT is the frequency method.
        /// </summary>
        private void radiobutton_ptt_dtr_rts_Click(object sender, EventArgs e)
        {
            ptt_method = "DTR_RTS";
            ptt_dtr_rts_elements_state(true);
            if (!radiobutton_freq_ctl_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            ptt_vox_elements_state(false);
            button_ptt_on.Enabled = true;
            button_ptt_off.Enabled = true;
        }

        /// <summary>
        /// Selecting OmniRig for frequency enables the OmniRig group and the set-frequency
        /// controls. Frequency reading, its interval and the antenna tuner list are disabled for
        /// this backend, unlike flrig and rigctld.
        /// </summary>
        private void radiobutton_freq_ctl_omnirig_Click(object sender, EventArgs e)
        {
            freq_method = "OMNIRIG";
            omnirig_elements_state(true);
            if (!radiobutton_ptt_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_ptt_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            button_set_freq.Enabled = true;
            combobox_set_freq.Enabled = true;
            combobox_usb_mode.Enabled = true;
            combobox_rig_freq_ctl.Enabled = false;
            checkbox_read_freq.Enabled = false;
            checkbox_set_to_last_freq_upon_startup.Enabled = true;
            combobox_read_freq_interval_sec.Enabled = false;
            label_read_frequency_seconds.Enabled = false;
            label_frequency_offset_hz.Enabled = true;
            textbox_frequency_offset_hz.Enabled = true;
            label_antenna_tuner.Enabled = false;
            combobox_antenna_tuner.Enabled = false;
            // Choosing this backend checks auto QSY again and clears band skip, overwriting
            // whatever the user had set. The antenna selector option is disabled and cleared.
            checkbox_allow_auto_qsy.Enabled = true;
            checkbox_allow_auto_qsy.Checked = true;
            checkbox_allow_auto_qsy_band_skip.Enabled = true;
            checkbox_allow_auto_qsy_band_skip.Checked = false;
            checkbox_antenna_selector_band_change_enabled.Enabled = false;
            checkbox_antenna_selector_band_change_enabled.Checked = false;
        }

        /// <summary>
        /// Selecting flrig for frequency uses the same layout as OmniRig, but frequency reading
        /// with its interval and the antenna tuner list are enabled. change_freq_flrig reads that
        /// tuner list.
        /// </summary>
        private void radiobutton_freq_ctl_flrig_Click(object sender, EventArgs e)
        {
            freq_method = "FLRIG";
            flrig_elements_state(true);
            if (!radiobutton_ptt_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_ptt_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            button_set_freq.Enabled = true;
            combobox_set_freq.Enabled = true;
            combobox_usb_mode.Enabled = true;
            combobox_rig_freq_ctl.Enabled = false;
            checkbox_read_freq.Enabled = true;
            checkbox_set_to_last_freq_upon_startup.Enabled = true;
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

        /// <summary>
        /// Selecting rigctld for frequency enables the same controls as flrig.
        /// change_freq_hamlib_rigctld also reads the tuner list and sends a tune command for ALWAYS
        /// or BANDSKIP.
        /// </summary>
        private void radiobutton_freq_ctl_hamlib_Click(object sender, EventArgs e)
        {
            freq_method = "HAMLIB-RIGCTLD";
            hamlib_elements_state(true);
            if (!radiobutton_ptt_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            if (!radiobutton_ptt_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            button_set_freq.Enabled = true;
            combobox_set_freq.Enabled = true;
            combobox_usb_mode.Enabled = true;
            combobox_rig_freq_ctl.Enabled = false;
            checkbox_read_freq.Enabled = true;
            checkbox_set_to_last_freq_upon_startup.Enabled = true;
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

        /// <summary>
        /// Selecting no frequency control disables and unchecks every frequency-related option, so
        /// no option that needs a backend stays checked. The CAT serial controls are disabled only
        /// when neither the CAT frequency radio nor the CAT PTT radio is checked.
        /// </summary>
        private void radiobutton_freq_ctl_none_Click(object sender, EventArgs e)
        {
            freq_method = "NONE";
            if (!radiobutton_ptt_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_ptt_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            if (!radiobutton_freq_ctl_cat.Checked && !radiobutton_ptt_cat.Checked)
            {
                ptt_comport_elements_state(false);
            }
            button_set_freq.Enabled = false;
            combobox_set_freq.Enabled = false;
            combobox_usb_mode.Enabled = false;
            combobox_rig_freq_ctl.Enabled = false;
            checkbox_read_freq.Checked = false;
            checkbox_read_freq.Enabled = false;
            checkbox_set_to_last_freq_upon_startup.Checked = false;
            checkbox_set_to_last_freq_upon_startup.Enabled = false;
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

        /// <summary>
        /// Selecting CAT for frequency enables the CAT configuration group directly, whatever the
        /// PTT selection is. This handler does not set the read-frequency, tuner or
        /// antenna-selector controls itself. It ends with the three check_rig_can_* calls, after
        /// the other controls are set.
        /// </summary>
        private void radiobutton_freq_ctl_cat_Click(object sender, EventArgs e)
        {
            freq_method = "CAT";
            if (!radiobutton_ptt_omnirig.Checked)
            {
                omnirig_elements_state(false);
            }
            if (!radiobutton_ptt_flrig.Checked)
            {
                flrig_elements_state(false);
            }
            if (!radiobutton_freq_ctl_hamlib.Checked)
            {
                hamlib_elements_state(false);
            }
            groupbox_cat_configuration.Enabled = true;
            button_set_freq.Enabled = true;
            combobox_set_freq.Enabled = true;
            combobox_usb_mode.Enabled = true;
            combobox_rig_freq_ctl.Enabled = true;
            checkbox_set_to_last_freq_upon_startup.Enabled = true;
            label_frequency_offset_hz.Enabled = true;
            textbox_frequency_offset_hz.Enabled = true;
            checkbox_allow_auto_qsy.Enabled = true;
            checkbox_allow_auto_qsy.Checked = true;
            checkbox_allow_auto_qsy_band_skip.Enabled = true;
            checkbox_allow_auto_qsy_band_skip.Checked = false;
            check_rig_can_read_freq();
            check_rig_can_antenna_tune();
            check_rig_can_select_antenna();
        }

        /// <summary>
        /// Switches CAT transport to the serial port: the port settings are enabled and the TCP
        /// host and port fields disabled. radiobutton_cat_tcp_Click does the reverse.
        /// </summary>
        private void radiobutton_cat_comport_Click(object sender, EventArgs e)
        {
            cat_control_method = "COMPORT";
            cat_comport_elements_state(true);
            cat_tcp_elements_state(false);
        }

        private void radiobutton_cat_tcp_Click(object sender, EventArgs e)
        {
            cat_control_method = "TCP";
            cat_comport_elements_state(false);
            cat_tcp_elements_state(true);
        }

        /// <summary>
        /// VOX has no radio of its own here, so its state is carried by radiobutton_ptt_none.
        /// </summary>
        private void ptt_vox_elements_state(bool state)
        {
            radiobutton_ptt_none.Checked = state;
        }
        /// <summary>
        /// Sets the DTR/RTS radio's check state as well as its group, so a false call from another
        /// handler also unchecks that radio.
        /// </summary>
        private void ptt_dtr_rts_elements_state(bool state)
        {
            radiobutton_ptt_dtr_rts.Checked = state;
            groupbox_dtr_rts.Enabled = state;
        }

        /// <summary>
        /// Like the flrig and hamlib helpers below, this only toggles the backend's group box and
        /// never changes which radio is checked.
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
        /// Also sets radiobutton_ptt_cat.Checked, so a false call clears the CAT PTT radio. It
        /// toggles groupbox_cat_configuration, which the CAT frequency method also uses, and that
        /// shared group is why callers guard their false calls on the CAT frequency radio.
        /// </summary>
        private void ptt_comport_elements_state(bool state)
        {
            radiobutton_ptt_cat.Checked = state;
            combobox_rig_ptt.Enabled = state;
            groupbox_cat_configuration.Enabled = state;
        }

        /// <summary>
        /// Enables or disables all serial settings used for CAT together with their labels: port,
        /// baud rate, parity, data bits, stop bits, DTR and RTS.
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
            combobox_port_dtr.Enabled = state;
            label_stop_bits.Enabled = state;
            Combobox_port_stop_bits.Enabled = state;
            label_rts.Enabled = state;
            combobox_port_rts.Enabled = state;
        }

        /// <summary>
        /// Toggles the host and port fields used when cat_control_method is "TCP".
        /// </summary>
        private void cat_tcp_elements_state(bool state)
        {
            label_cat_tcp_host.Enabled = state;
            textbox_cat_tcp_host.Enabled = state;
            label_cat_tcp_port.Enabled = state;
            textbox_cat_tcp_port.Enabled = state;
        }

        /// <summary>
        /// Makes sure an OmniRig engine exists and selects the rig chosen in
        /// combobox_omnirig_number. The engine is created from its COM ProgID only when
        /// OmniRigEngine is null, and the OmniRig routines set it back to null when they finish.
        /// Any exception is shown in a message box and rethrown. Callers invoke this before
        /// entering their own try, so the exception leaves them too.
        /// </summary>
        private void StartOmniRig()
        {
            try
            {
                // Convert.ToInt32 on a null SelectedItem gives 0. SelectRig maps 0 to no rig, so
                // Rig keeps whatever it held before.
                omnirig_rig_number = System.Convert.ToInt32(combobox_omnirig_number.SelectedItem);

                richtextbox_test_log.Clear();
                if (OmniRigEngine == null)
                {
                    OmniRigEngine = (OmniRigX)Activator.CreateInstance(Type.GetTypeFromProgID("OmniRig.OmniRigX"));
                    // An InterfaceVersion outside these two bounds drops the engine and reports
                    // the problem. OmniRigEngine then stays null and SelectRig is skipped, which
                    // the callers detect with their own null check.
                    if ((OmniRigEngine.InterfaceVersion < 257) || (OmniRigEngine.InterfaceVersion > 0x299))
                    {
                        OmniRigEngine = null;
                        MessageBox.Show("OmniRig is not installed or has unsupported version.", "Unable to connect to OmniRig");
                    }
                }
                if (OmniRigEngine != null)
                {
                    SelectRig(omnirig_rig_number);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

         /// <summary>
         /// Points Rig at the engine's Rig1 or Rig2 object. CurrentRigNo is updated for any number,
         /// but only 1 and 2 change Rig.
         /// </summary>
         private void SelectRig(int NewRigNo)
        {
            if (OmniRigEngine == null)
                return;

            CurrentRigNo = NewRigNo;
            switch (NewRigNo)
            {
                case 1:
                    Rig = OmniRigEngine.Rig1;
                    break;
                case 2:
                    Rig = OmniRigEngine.Rig2;
                    break;
            }

        }

        /// <summary>
        /// Keeps omnirig_rig_number in step with the list. StartOmniRig also reads the list each
        /// time it runs.
        /// </summary>
        private void combobox_omnirig_number_SelectedIndexChanged(object sender, EventArgs e)
        {
            omnirig_rig_number = Convert.ToInt32(combobox_omnirig_number.SelectedItem);
        }

        private void ptt_on_flrig()
        {
            try
            {
                IFlrig flrig = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)flrig).Url = "http://" + textbox_flrig_host.Text + ":" + textbox_flrig_port.Text;
                ((IXmlRpcProxy)flrig).Timeout = 5000;
                richtextbox_test_log.Clear();
                // Each case passes its own label on unchanged. A mode outside these five sends no
                // SetMode and goes straight to PTT.
                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        flrig.SetMode("USB");
                        break;
                    case "USB-D":
                        flrig.SetMode("USB-D");
                        break;
                    case "DATA-U":
                        flrig.SetMode("DATA-U");
                        break;
                    case "FM":
                        flrig.SetMode("FM");
                        break;
                    case "FM-D":
                        flrig.SetMode("FM-D");
                        break;
                }
                flrig.SetPtt(1);

            }   
            catch (Exception flrig_Exception)
            {

                richtextbox_test_log.AppendText(flrig_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Same sequence as ptt_on_flrig: the mode is sent again before SetPtt(0) unkeys the rig.
        /// </summary>
        private void ptt_off_flrig()
        {
            try
            {
                IFlrig flrig = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)flrig).Url = "http://" + textbox_flrig_host.Text + ":" + textbox_flrig_port.Text;
                ((IXmlRpcProxy)flrig).Timeout = 5000;
                richtextbox_test_log.Clear();
                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        flrig.SetMode("USB");
                        break;
                    case "USB-D":
                        flrig.SetMode("USB-D");
                        break;
                    case "DATA-U":
                        flrig.SetMode("DATA-U");
                        break;
                    case "FM":
                        flrig.SetMode("FM");
                        break;
                    case "FM-D":
                        flrig.SetMode("FM-D");
                        break;
                }
                flrig.SetPtt(0);
            }
            catch (Exception flrig_Exception)
            {
                richtextbox_test_log.AppendText(flrig_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Sends the mode, then the frequency in Hz through SetVFO, then SetAntennaTuner(1) when
        /// the tuner list says ALWAYS or BANDSKIP. If SetVFO throws, the tuner call is skipped and
        /// the message is logged.
        /// </summary>
        private void change_freq_flrig(int freq)
        {
            try
            {
                IFlrig flrig = XmlRpcProxyGen.Create<IFlrig>();
                ((IXmlRpcProxy)flrig).Url = "http://" + textbox_flrig_host.Text + ":" + textbox_flrig_port.Text;
                ((IXmlRpcProxy)flrig).Timeout = 5000;
                richtextbox_test_log.Clear();
                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        flrig.SetMode("USB");
                        break;
                    case "USB-D":
                        flrig.SetMode("USB-D");
                        break;
                    case "DATA-U":
                        flrig.SetMode("DATA-U");
                        break;
                    case "FM":
                        flrig.SetMode("FM");
                        break;
                    case "FM-D":
                        flrig.SetMode("FM-D");
                        break;
                }
                flrig.SetVFO(freq);
                if (Convert.ToString(combobox_antenna_tuner.SelectedItem) == "ALWAYS" || Convert.ToString(combobox_antenna_tuner.SelectedItem) == "BANDSKIP")
                {
                    flrig.SetAntennaTuner(1);
                }
            }
            catch (Exception flrig_Exception)
            {
                richtextbox_test_log.AppendText(flrig_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Keys the rig through OmniRig. StartOmniRig runs outside the try, so its rethrown
        /// exceptions leave this method. The null check returns when the engine failed the version
        /// check.
        /// </summary>
        private void ptt_on_omnirig()
        {
            StartOmniRig();
            try
            {
                richtextbox_test_log.Clear();
                if (OmniRigEngine == null)
                    return;

                // USB-D and DATA-U both map to PM_DIG_U, and FM-D maps to PM_FM. Any other label
                // leaves the rig's mode untouched.
                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        Rig.Mode = RigParamX.PM_SSB_U;
                        break;
                    case "USB-D":
                        Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "DATA-U":
                        Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "FM":
                        Rig.Mode = RigParamX.PM_FM;
                        break;
                    case "FM-D":
                        Rig.Mode = RigParamX.PM_FM;
                        break;
                }

                Rig.Tx = RigParamX.PM_TX;

                // Dropping the reference makes the next OmniRig call create a new engine. If an
                // earlier line throws, this line is skipped and the engine is reused.
                OmniRigEngine = null;

            }
            catch (Exception omnirig_Exception)
            {
                richtextbox_test_log.AppendText(omnirig_Exception.Message + Environment.NewLine);
            }

        }

        /// <summary>
        /// Writes the mode only when it differs from the rig's current mode. It then sets transmit
        /// followed by receive, so the rig ends in receive.
        /// </summary>
        private void ptt_off_omnirig()
        {
            StartOmniRig();
            try
            {
                richtextbox_test_log.Clear();
                if (OmniRigEngine == null)
                    return;

                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        if (Rig.Mode != RigParamX.PM_SSB_U) Rig.Mode = RigParamX.PM_SSB_U;
                        break;
                    case "USB-D":
                        if (Rig.Mode != RigParamX.PM_DIG_U) Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "DATA-U":
                        if (Rig.Mode != RigParamX.PM_DIG_U) Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "FM":
                        if (Rig.Mode != RigParamX.PM_FM) Rig.Mode = RigParamX.PM_FM;
                        break;
                    case "FM-D":
                        if (Rig.Mode != RigParamX.PM_FM) Rig.Mode = RigParamX.PM_FM;
                        break;
                        
                }

                Rig.Tx = RigParamX.PM_TX;

                // Set Back to Receive
                Rig.Tx = RigParamX.PM_RX;

                OmniRigEngine = null;
            }
            catch (Exception omnirig_Exception)
            {
                richtextbox_test_log.AppendText(omnirig_Exception.Message + Environment.NewLine);
            }

        }

        /// <summary>
        /// A and B select that VFO and write its frequency. A+B, an empty selection or any other
        /// value uses SetSimplexMode with the same frequency. The mode is set after the frequency
        /// here, the reverse of the flrig and CAT order, and only when it differs.
        /// </summary>
        private void change_freq_omnirig(int freq)
        {
            StartOmniRig();
            try
            {
                richtextbox_test_log.Clear();
                if (OmniRigEngine == null)
                    return;

                switch (Convert.ToString(combobox_omnirig_vfo.SelectedItem))
                {
                    case "A":
                        Rig.Vfo = RigParamX.PM_VFOA;
                        Rig.FreqA = freq;
                        break;
                    case "B":
                        Rig.Vfo = RigParamX.PM_VFOB;
                        Rig.FreqB = freq;
                        break;
                    case "A+B":
                        Rig.SetSimplexMode(freq);
                        break;
                    default:
                        Rig.SetSimplexMode(freq);
                        break;
                }

                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        if (Rig.Mode != RigParamX.PM_SSB_U) Rig.Mode = RigParamX.PM_SSB_U;
                        break;
                    case "USB-D":
                        if (Rig.Mode != RigParamX.PM_DIG_U) Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "DATA-U":
                        if (Rig.Mode != RigParamX.PM_DIG_U) Rig.Mode = RigParamX.PM_DIG_U;
                        break;
                    case "FM":
                        if (Rig.Mode != RigParamX.PM_FM) Rig.Mode = RigParamX.PM_FM;
                        break;
                    case "FM-D":
                        if (Rig.Mode != RigParamX.PM_FM) Rig.Mode = RigParamX.PM_FM;
                        break;
                }

                OmniRigEngine = null;

            }
            catch (Exception omnirig_Exception)
            {
                richtextbox_test_log.AppendText(omnirig_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Builds and sends CAT strings for the rig named in combobox_rig_freq_ctl, reading each
        /// command from that rig's section of the INI file at VarAC.cat_commands_file_path. The
        /// order is: mode command, frequency command, then an optional antenna band command and an
        /// optional tuner command. The inner catches keep a bad length or a failed mode or
        /// frequency send from stopping the antenna steps. Other errors reach the outer catch.
        /// </summary>
        private void change_freq_cat(int freq)
        {
            try
            {
                richtextbox_test_log.Clear();
                String Rig = Convert.ToString(combobox_rig_freq_ctl.SelectedItem);
                IniFile rig_cat_commands = new IniFile(VarAC.cat_commands_file_path);
                String CatCmdUSB = rig_cat_commands.Read("ModeUSB", Rig);
                String CatCmdUSB_D = rig_cat_commands.Read("ModeUSB_D", Rig);
                String CatCmdFM = rig_cat_commands.Read("ModeFM", Rig);
                String CatCmdFM_D = rig_cat_commands.Read("ModeFM_D", Rig);
                // An empty ModeFM_D entry reuses the ModeFM command.
                if (CatCmdFM_D == "")
                    CatCmdFM_D = CatCmdFM;
                String SetFreqType = rig_cat_commands.Read("SetFreq_Data_method", Rig);
                String SetFreqVfoACmd = rig_cat_commands.Read("SetFreqVfoA_Cmd", Rig);
                String CmdType = rig_cat_commands.Read("CmdType", Rig);
                int param_length = 0;
                try
                {
                    // A non-numeric length, including an empty entry, logs the conversion message
                    // and leaves param_length at 0. That skips the mode and frequency commands
                    // below.
                    param_length = Convert.ToInt32(rig_cat_commands.Read("SetFreqVfoA_param_length", Rig));
                }
                catch (Exception null_Param_length)
                {
                    richtextbox_test_log.AppendText(null_Param_length.Message + Environment.NewLine);
                }
                // Divisor applied to the frequency before encoding, and 1 when the key is absent.
                // For example, a resolution of 10 turns 14074000 Hz into 1407400 before padding. A
                // non-numeric value throws into the outer catch, which skips every later step.
                int cmd_hz_res = 1;
                if (rig_cat_commands.KeyExists("SetFreqVfoA_hz_res", Rig))
                {
                    cmd_hz_res = System.Convert.ToInt32(rig_cat_commands.Read("SetFreqVfoA_hz_res", Rig));
                }
                else
                {
                    cmd_hz_res = 1;
                }
                // Both a template and a positive length are needed, otherwise neither the mode nor
                // the frequency command is sent, though the antenna steps below still run.
                if (SetFreqVfoACmd != "" & param_length > 0)
                {
                    try
                    {
                        string freq_send_cmd = convert_freq_cmd(freq, param_length, SetFreqType, cmd_hz_res);
                        // The template marks the place of the digits with {}. For a TEXT rig with
                        // length 11, 14074000 is inserted as 00014074000.
                        string sendfreqcmd = SetFreqVfoACmd.Replace("{}", freq_send_cmd);

                        // The mode string goes out before the frequency string. USB-D and DATA-U
                        // both use the ModeUSB_D entry.
                        switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                        {
                            case "USB":
                                cat_command(CatCmdUSB, CmdType, cat_control_method);
                                break;
                            case "USB-D":
                                cat_command(CatCmdUSB_D, CmdType, cat_control_method);
                                break;
                            case "DATA-U":
                                cat_command(CatCmdUSB_D, CmdType, cat_control_method);
                                break;
                            case "FM":
                                cat_command(CatCmdFM, CmdType, cat_control_method);
                                break;
                            case "FM-D":
                                cat_command(CatCmdFM_D, CmdType, cat_control_method);
                                break;
                        }
                        
                        cat_command(sendfreqcmd, CmdType, cat_control_method);

                    }
                    catch (Exception Set_Freq_Exception)
                    {
                        richtextbox_test_log.AppendText(Set_Freq_Exception.Message + Environment.NewLine);
                    }
                }

                // The band command is sent only when the antenna selector box is both checked and
                // enabled. Its key is AntennaBand_ followed by the band that
                // VarAC.convert_freq_to_band returns, and an empty entry sends nothing.
                if (checkbox_antenna_selector_band_change_enabled.Checked == true & checkbox_antenna_selector_band_change_enabled.Enabled == true)
                {
                    String send_antenna_band_commmand = rig_cat_commands.Read("AntennaBand_" + VarAC.convert_freq_to_band(freq, 1), Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
                    if (send_antenna_band_commmand != "")
                        cat_command(send_antenna_band_commmand, CmdType, cat_control_method);
                }

                // The command under the AntennaTuner key is sent for ALWAYS or BANDSKIP, and only
                // when that entry is not empty.
                if (Convert.ToString(combobox_antenna_tuner.SelectedItem) == "ALWAYS" || Convert.ToString(combobox_antenna_tuner.SelectedItem) == "BANDSKIP")
                {
                    String send_antenna_tune_command = rig_cat_commands.Read("AntennaTuner", Convert.ToString(combobox_rig_freq_ctl.SelectedItem));
                    if (send_antenna_tune_command != "")
                        cat_command(send_antenna_tune_command, CmdType, cat_control_method);
                }
            }
            catch (Exception Set_Freq_Exception)
            {
                richtextbox_test_log.AppendText(Set_Freq_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Drives rigctld with its text commands: M sets the mode with passband 0, F sets the
        /// frequency in Hz, and G TUNE starts the tuner for ALWAYS or BANDSKIP. Each string ends in
        /// a newline. USB-D and DATA-U both send PKTUSB, and a mode outside the list sends no M
        /// command.
        /// </summary>
        private void change_freq_hamlib_rigctld(int freq)
        {
            try
            {
                richtextbox_test_log.Clear();
                String Rig = Convert.ToString(combobox_rig_freq_ctl.SelectedItem);
                switch (Convert.ToString(combobox_usb_mode.SelectedItem))
                {
                    case "USB":
                        hamlib_rigctld_command("M USB 0\n");
                        break;
                    case "USB-D":
                        hamlib_rigctld_command("M PKTUSB 0\n");
                        break;
                    case "DATA-U":
                        hamlib_rigctld_command("M PKTUSB 0\n");
                        break;
                    case "FM":
                        hamlib_rigctld_command("M FM 0\n");
                        break;
                    case "FM-D":
                        hamlib_rigctld_command("M PKTFM 0\n");
                        break;
                }
                hamlib_rigctld_command("F " + freq.ToString() +"\n");
                if (Convert.ToString(combobox_antenna_tuner.SelectedItem) == "ALWAYS" || Convert.ToString(combobox_antenna_tuner.SelectedItem) == "BANDSKIP")
                {
                    hamlib_rigctld_command("G TUNE\n");
                }
            }
            catch (Exception Set_Freq_Exception)
            {
                richtextbox_test_log.AppendText(Set_Freq_Exception.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Turns a frequency in Hz into the digit text a CAT template expects. The frequency is
        /// first divided by freq_hz_res with integer division, so 14074005 at resolution 10 becomes
        /// 1407400 and the last digit is lost. TEXT returns decimal digits zero-padded to length,
        /// BCD and BCDBE return hex text from ToBcd, and any other method returns an empty string.
        /// </summary>
        public string convert_freq_cmd(int freq, int length, string data_method, int freq_hz_res)
        {
            string command = "";
            // A resolution of 0 throws DivideByZeroException, which the inner catch in
            // change_freq_cat logs.
            freq /= freq_hz_res;
            String freq_string = "";
            // PadLeft never shortens, so for TEXT a number with more digits than length comes back
            // whole.
            freq_string = freq.ToString().PadLeft(length, '0');
            if (data_method == "TEXT")
            {
                command = freq_string;
            }
            if (data_method == "BCD")
            {
                // LE puts the lowest digit pair in the first byte, and BCDBE puts it in the last.
                command = Form4.ToBcd(freq, length, "LE");
            }
            if(data_method == "BCDBE")
            {
                command = Form4.ToBcd(freq, length, "BE");
            }
            return command;
        }

        /// <summary>
        /// Packs the decimal digits of value as BCD, two digits per byte with the higher digit in
        /// the upper nibble, and returns the bytes as hex text. param_length counts digits and
        /// param_length / 2 bytes are built, so an odd length loses one digit slot and any higher
        /// digits are discarded. Example with value 14074000 and length 10: LE gives 0040071400 and
        /// BE gives 0014074000.
        /// </summary>
        public static string ToBcd(int value, int param_length, string endian)
        {
            byte[] outbytes = new byte[param_length / 2];

            // An endian value other than LE or BE leaves every byte at 0, so the result is a
            // string of zeros.
            switch (endian)
            {
                case "LE":
                    // little-endian
                    for (int i = 0; i < param_length / 2; i++)
                    {
                        // mod creates last digit in BCD
                        // Subtract last digit from dividend and divide by 10 to get next digit
                        outbytes[i] = (byte)(value % 10); value /= 10;

                        // encode next digit in upper 4 bits then Subtract last digit by again dividing by 10
                        outbytes[i] |= (byte)((value % 10) << 4); value /= 10;
                    }
                    break;
                case "BE":
                    // Fills the array from the last byte backwards, so the output reads in normal
                    // digit order with the most significant pair first.
                    for (int i = param_length / 2 - 1; i >= 0; i--)
                    {
                        // mod creates last digit in BCD
                        // Subtract last digit from dividend and divide by 10 to get next digit
                        outbytes[i] = (byte)(value % 10); value /= 10;

                        // encode next digit in upper 4 bits then Subtract last digit by again dividing by 10
                        outbytes[i] |= (byte)((value % 10) << 4); value /= 10;
                    }
                    break;
            }

            // We cant reply on BitConverter.ToString because it's formatted with '-' between each output
            var sb = new StringBuilder(outbytes.Length * 2);
            // {0:x2} writes each byte as two lowercase hex characters with no separator, so the
            // result is twice as long as the byte count.
            foreach (byte b in outbytes)
                sb.AppendFormat("{0:x2}", b);

            return sb.ToString();
        }
    }

}
