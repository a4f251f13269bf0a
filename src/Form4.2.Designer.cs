using System;
using System.Windows.Forms;
namespace VarAC
{
    public partial class Form4 : System.Windows.Forms.Form
    {
        #region "cat_command"

        /// <summary>
        /// Function for send rig command for specific rig
        /// </summary>
        /// <param name="cmd">hexademical rig command without spaces</param>
        /// <param name="cat_cmd_type">HEX = hexabdemical cat commands like OmniRig. TEXT = text cat commands like YAESU</param>
        /// <param name="method">COMPORT = serial port. TCP = TCP port</param>
        private void cat_command(string cmd, string cat_cmd_type, string method)
        {
            switch (method)
            {
                case "COMPORT":
                    port.WriteTimeout = 500;
                    port.PortName = Combobox_port_name.SelectedValue.ToString();
                    port.BaudRate = Convert.ToInt32(Combobox_port_baudrate.SelectedItem.ToString());
                    port.DataBits = Convert.ToInt32(Combobox_port_data_bits.SelectedItem.ToString());
                    switch (Combobox_port_stop_bits.SelectedItem.ToString())
                    {
                        case "1":
                            {
                                port.StopBits = System.IO.Ports.StopBits.One;
                                break;
                            }
                        case "1.5":
                            {
                                port.StopBits = System.IO.Ports.StopBits.OnePointFive;
                                break;
                            }
                        case "2":
                            {
                                port.StopBits = System.IO.Ports.StopBits.Two;
                                break;
                            }
                    }

                    switch (Combobox_port_parity.SelectedItem.ToString())
                    {
                        case "None":
                            {
                                port.Parity = System.IO.Ports.Parity.None;
                                break;
                            }
                        case "Odd":
                            {
                                port.Parity = System.IO.Ports.Parity.Odd;
                                break;
                            }
                        case "Even":
                            {
                                port.Parity = System.IO.Ports.Parity.Even;
                                break;
                            }
                        case "Mark":
                            {
                                port.Parity = System.IO.Ports.Parity.Mark;
                                break;
                            }
                        case "Space":
                            {
                                port.Parity = System.IO.Ports.Parity.Space;
                                break;
                            }
                    }

                    switch (combobox_port_dtr.SelectedItem.ToString())
                    {
                        case "L":
                            {
                                port.DtrEnable = false;
                                break;
                            }
                        case "H":
                            {
                                port.DtrEnable = true;
                                break;
                            }
                    }

                    switch (combobox_port_rts.SelectedItem.ToString())
                    {
                        case "L":
                            {
                                port.RtsEnable = false;
                                break;
                            }
                        case "H":
                            {
                                port.RtsEnable = true;
                                break;
                            }
                    }

                    try
                    {
                        port.Close();
                        port.Dispose();
                        if (!port.IsOpen)
                            port.Open();
                        cmd = cmd.Replace("[ENT]", "\r");
                        switch (cat_cmd_type)
                        {
                            case "HEX":
                                {
                                    port.Write(str2hex(cmd), 0, str2hex(cmd).Length);
                                    break;
                                }
                            case "TEXT":
                                {
                                    port.Write(cmd);
                                    break;
                                }
                        }

                        System.Threading.Thread.Sleep(300);
                        port.Close();
                        port.Dispose();
                    }
                    catch (Exception exc)
                    {
                        richtextbox_test_log.AppendText("Unable to send command to Com port. Make sure Omnirig or other programs are NOT holding this COM port.");
                        richtextbox_test_log.AppendText(exc.Message + Environment.NewLine);
                        try
                        {
                            port.Close();
                            port.Dispose();
                        }
                        catch (Exception exc2)
                        {
                            richtextbox_test_log.AppendText("Unable to close and dispose port");
                            richtextbox_test_log.AppendText(exc2.Message + Environment.NewLine);
                        }
                    }

                    break;
                case "TCP":
                    if (cat_tcp is object && cat_tcp.Client is object)
                    {
                        if (cat_tcp.Connected == false) // connection has been terminated. Reconnect
                        {
                            try
                            {
                                cat_tcp.Close();
                                cat_tcp.Dispose();
                            }
                            catch (Exception exc)
                            {
                                richtextbox_test_log.AppendText("Unable to send Clsoe and dispose a Rig TCP connection." + exc.Message + Environment.NewLine + exc.StackTrace);
                            }

                            cat_tcp = new System.Net.Sockets.TcpClient();
                            var result = cat_tcp.BeginConnect(textbox_cat_tcp_host.Text, Convert.ToInt32(textbox_cat_tcp_port.Text), null, null);
                            var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));

                            if (!success || !cat_tcp.Connected)
                            {
                                richtextbox_test_log.AppendText("Unable to connect Rig TCP");
                                return;
                            }
                        }
                    }
                    else
                    {
                        cat_tcp = new System.Net.Sockets.TcpClient();
                        var result = cat_tcp.BeginConnect(textbox_cat_tcp_host.Text, Convert.ToInt32(textbox_cat_tcp_port.Text), null, null);
                        var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));

                        if (!success || !cat_tcp.Connected)
                        {
                            richtextbox_test_log.AppendText("Unable to connect Rig TCP");
                            return;
                        }
                    }

                    var stream = cat_tcp.GetStream();
                    if (cat_cmd_type == "HEX")
                    {
                        stream.Write(str2hex(cmd), 0, str2hex(cmd).Length);
                    }
                    else
                    {
                        cmd = cmd.Replace("[ESC]", "\r");
                        cmd = cmd.Replace("[ENT]", "\r");
                        stream.Write(System.Text.Encoding.ASCII.GetBytes(cmd), 0, cmd.Length);
                    }

                    if (cat_tcp is object)
                    {
                        cat_tcp.Close();
                        cat_tcp.Dispose();
                    }

                    break;
            }
        }


        private void hamlib_rigctld_command(string cmd)
        {
            if (hamlib_tcp is object && hamlib_tcp.Client is object)
            {
                if (hamlib_tcp.Connected == false) // connection has been terminated. Reconnect
                {
                    try
                    {
                        hamlib_tcp.Close();
                        hamlib_tcp.Dispose();
                    }
                    catch (Exception exc)
                    {
                        richtextbox_test_log.AppendText("Unable to send Clsoe and dispose a Hamlib TCP connection." + exc.Message + Environment.NewLine + exc.StackTrace);
                    }

                    hamlib_tcp = new System.Net.Sockets.TcpClient();
                    var result = hamlib_tcp.BeginConnect(textbox_hamlib_rigctld_tcp_host.Text, Convert.ToInt32(textbox_hamlib_rigctld_tcp_port.Text), null, null);
                    var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (!success || !hamlib_tcp.Connected)
                    {
                        richtextbox_test_log.AppendText("Unable to connect Hamlib TCP");
                        return;
                    }
                }
            }
            else
            {
                hamlib_tcp = new System.Net.Sockets.TcpClient();
                var result = hamlib_tcp.BeginConnect(textbox_hamlib_rigctld_tcp_host.Text, Convert.ToInt32(textbox_hamlib_rigctld_tcp_port.Text), null, null);
                var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                if (!success || !hamlib_tcp.Connected)
                {
                    richtextbox_test_log.AppendText("Unable to connect Hamlib TCP");
                    return;
                }
            }

            var stream = hamlib_tcp.GetStream();

            // Send data
            stream.Write(System.Text.Encoding.ASCII.GetBytes(cmd), 0, cmd.Length);
            if (hamlib_tcp is object)
            {
                hamlib_tcp.Close();
                hamlib_tcp.Dispose();
            }
        }

        #endregion "cat_command"


        #region "Gui_events"
        #region "button_events"
        #region "label_events_messageboxes"
        public static string direction;


        private void label_what_is_beacon_interval_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_beacon_interval_header;
            string text = messagebox_what_is_beacon_interval_details;
            
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_what_is_call_id_intervals_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_call_id_intervals_header;
            string text = messagebox_what_is_call_id_intervals_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_what_is_auto_away_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_auto_away_header;
            string text = messagebox_what_is_auto_away_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_what_is_incoming_file_size_limit_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_incoming_file_size_limit_header;
            string text = messagebox_what_is_incoming_file_size_limit_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_what_is_last_heard_peeking_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_last_heard_peeking_header;
            string text = messagebox_what_is_last_heard_peeking_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_what_is_auto_disconnect_idle_minutes_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_auto_disconnect_idle_minutes_header;
            string text = messagebox_what_is_auto_disconnect_idle_minutes_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }




        #endregion 
        #region "button"




        private void button_ptt_on_Click(object sender, EventArgs e)
        {
            switch (ptt_method)
            {
                case "CAT":
                    {
                        ptt_on_cat();
                        break;
                    }
                case "OMNIRIG":
                    {
                        ptt_on_omnirig();
                        break;
                    }
                case "FLRIG":
                    {
                        ptt_on_flrig();
                        break;
                    }
                case "HAMLIB-RIGCTLD":
                    {
                        ptt_on_hamlib_rigctld();
                        break;
                    }
                case "DTR_RTS":
                    {
                        ptt_on_dtr_rts();
                        break;
                    }
            }
        }

        private void button_ptt_off_Click(object sender, EventArgs e)
        {
            switch (ptt_method)
            {
                case "CAT":
                    {
                        ptt_off_cat();
                        break;
                    }
                case "OMNIRIG":
                    {
                        ptt_off_omnirig();
                        break;
                    }
                case "FLRIG":
                    {
                        ptt_off_flrig();
                        break;
                    }
                case "HAMLIB-RIGCTLD":
                    {
                        ptt_off_hamlib_rigctld();
                        break;
                    }
                case "DTR_RTS":
                    {
                        ptt_off_dtr_rts();
                        break;
                    }
            }
        }

        private void button_set_freq_Click(object sender, EventArgs e)
        {
            switch (freq_method)
            {
                case "OMNIRIG":
                    {
                        change_freq_omnirig(Convert.ToInt32(combobox_set_freq.SelectedItem));
                        break;
                    }
                case "FLRIG":
                    {
                        change_freq_flrig(Convert.ToInt32(combobox_set_freq.SelectedItem));
                        break;
                    }
                case "CAT":
                    {
                        change_freq_cat(Convert.ToInt32(combobox_set_freq.SelectedItem));
                        break;
                    }
                case "HAMLIB-RIGCTLD":
                    {
                        change_freq_hamlib_rigctld(Convert.ToInt32(combobox_set_freq.SelectedItem));
                        break;
                    }
            }
        }









        #endregion

        #endregion

        #region "buttons_events_others"
        private void textbox_varahf_main_path_Click(object sender, EventArgs e)
        {
            string open_dir = VarAC.varac_run_dir;
            if (System.IO.File.Exists(textbox_varahf_main_path.Text))
            {
                open_dir = System.IO.Path.GetDirectoryName(textbox_varahf_main_path.Text);
            }

            var openFile = new System.Windows.Forms.OpenFileDialog() { InitialDirectory = open_dir, Title = "Select the VARA modem file (VARA/FM/SAT.exe)", CheckFileExists = true, CheckPathExists = true, Filter = "VARA modem (VARA/FM/SAT.exe)|VARA*.exe", FilterIndex = 2, RestoreDirectory = true, ReadOnlyChecked = true, ShowReadOnly = true };
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                if (openFile.FileName.EndsWith(VarAC.software_name + ".exe"))
                {
                    string title_text = "You can't select " + VarAC.software_name + ".exe as a VARA modem";
                    string messagebox_text = "You have selected " + VarAC.software_name + ".exe as a VARA modem. Please select the right VARA executable file instead (VARA.exe/VARAFM.exe/VARASAT.exe)";
                    if (direction == "rtl")
                        System.Windows.Forms.MessageBox.Show(messagebox_text, title_text, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        System.Windows.Forms.MessageBox.Show(messagebox_text, title_text);

                }
                else
                {
                    textbox_varahf_main_path.Text = openFile.FileName;
                }
            }
        }

        private void textbox_varahf_monitor_path_Click(object sender, EventArgs e)
        {
            string open_dir = VarAC.varac_run_dir;
            if (System.IO.File.Exists(textbox_varahf_monitor_path.Text))
            {
                open_dir = System.IO.Path.GetDirectoryName(textbox_varahf_monitor_path.Text);
            }

            var openFile = new System.Windows.Forms.OpenFileDialog() { InitialDirectory = open_dir, Title = "Select the VARA modem file (VARA/FM/SAT.exe)", CheckFileExists = true, CheckPathExists = true, Filter = "VARA modem (VARA/FM/SAT.exe)|VARA*.exe", FilterIndex = 2, RestoreDirectory = true, ReadOnlyChecked = true, ShowReadOnly = true };
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                if (openFile.FileName.EndsWith(VarAC.software_name + ".exe"))
                {
                    string title_text = "You can't select " + VarAC.software_name + ".exe as a VARA modem";
                    string messagebox_text = "You have selected " + VarAC.software_name + ".exe as a VARA modem. Please select the right VARA executable file instead (VARA.exe/VARAFM.exe/VARASAT.exe)";
                    if (direction == "rtl")
                        System.Windows.Forms.MessageBox.Show(messagebox_text, title_text, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        System.Windows.Forms.MessageBox.Show(messagebox_text, title_text);
                }
                else
                {
                    textbox_varahf_monitor_path.Text = openFile.FileName;
                }
            }
        }



        private void textbox_file_imcoming_dir_Click(object sender, EventArgs e)
        {
            var fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.Description = "Select incoming file directory";
            fbd.SelectedPath = VarAC.varac_run_dir;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                textbox_file_imcoming_dir.Text = fbd.SelectedPath;
            }
        }

        private void textbox_file_outgoing_dir_Click(object sender, EventArgs e)
        {
            var fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.Description = "Select outgoing file directory";
            fbd.SelectedPath = VarAC.varac_run_dir;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                textbox_file_outgoing_dir.Text = fbd.SelectedPath;
            }
        }

        private void combobox_rig_ptt_SelectedIndexChanged(object sender, EventArgs e)
        {
            combobox_rig_freq_ctl.SelectedIndex = combobox_rig_freq_ctl.FindStringExact(Convert.ToString(combobox_rig_ptt.SelectedItem));
        }



        #endregion
        #region "label_events_others"

        private void label_cat_freq_control_Click(object sender, EventArgs e)
        {
            var result = DialogResult.No;
            string header = messagebox_cat_freq_control_header;

            string text = messagebox_cat_freq_control_details;
            if (direction == "rtl")
                result = System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                result = System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://www.dxatlas.com/omnirig/");
            }
        }

        private void label_what_is_load_last_heard_history_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_load_last_heard_history_header;
            string text = messagebox_what_is_load_last_heard_history_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_download_cat_file_Click(object sender, EventArgs e)
        {

            if (VarAC.software_name == "SylaRio")
                System.Diagnostics.Process.Start("https://www.sylario.example/rig-control-file");
            else
                System.Diagnostics.Process.Start("https://www.hf-chat-radio.example/rig-control-file");
        }

        private void label_what_is_callsigns_block_list_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_callsigns_block_list_header;
            string text = messagebox_what_is_callsigns_block_list_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_allow_non_hams_callsigns_Click(object sender, EventArgs e)
        {
            string header = messagebox_allow_non_hams_callsigns_header;
            string text = messagebox_allow_non_hams_callsigns_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }



        private void label_loggin_adif_file_path_Click(object sender, EventArgs e)
        {

            string header = messagebox_loggin_adif_file_path_header;
            string text = messagebox_loggin_adif_file_path_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_logging_tcp_Click(object sender, EventArgs e)
        {
            var result = DialogResult.No;
            string header = messagebox_logging_tcp_header;

            string text = messagebox_logging_tcp_details;
            if (direction == "rtl")
                result = System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                result = System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("https://www.hf-chat-radio.example/forum/manuals/integrating-varac-with-your-qso-logging-application");
            }
        }




        private void label_logger_callsign_lookup_Click(object sender, EventArgs e)
        {
            string header = messagebox_show_logger_automatic_callsign_lookup_header;
            string text = messagebox_show_logger_automatic_callsign_lookup_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void label_debug_mode_Click(object sender, EventArgs e)
        {
            string header = messagebox_debug_mode_header;
            string text = messagebox_debug_mode_details;
            if (direction == "rtl")
                System.Windows.Forms.MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                System.Windows.Forms.MessageBox.Show(text, header);
        }

        private void combobox_logger_app_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected_val = Convert.ToString(combobox_logger_app.SelectedItem);
            switch (selected_val ?? "")
            {
                case "NONE":
                    {
                        textbox_logger_app_ip.Text = "";
                        textbox_logger_app_port.Text = "";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "N3FJP(TCP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "1100";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "DXKeeper(TCP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "52001";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "Logger32(TCP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "52001";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "Swisslog(TCP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "52001";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "N1MM(TCP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "52001";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "Log4OM(UDP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "1200";
                        textbox_logger_app_api_port.Text = "2241";
                        textbox_logger_app_api_port.Visible = true;
                        label_logger_app_api_port.Visible = true;

                        checkbox_logger_callsign_lookup.Enabled = true;
                        break;
                    }
                case "N1MM(UDP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "2237";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "UcxLog(UDP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "2237";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "Winlog32(UDP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "12060";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
                case "HRD_Logbook(UDP)":
                    {
                        textbox_logger_app_ip.Text = "127.0.0.1";
                        textbox_logger_app_port.Text = "2333";
                        textbox_logger_app_api_port.Visible = false;
                        label_logger_app_api_port.Visible = false;
                        checkbox_logger_callsign_lookup.Checked = false;
                        checkbox_logger_callsign_lookup.Enabled = false;
                        break;
                    }
            }
        }
        #endregion
        #endregion
    }
}
