/*
 * Runs the radio tests of the settings window and the help and picker actions next to them.
 * rig_link_from_controls copies the current, possibly unsaved, control values into a rig_link that
 * also carries the form's serial ports, TCP clients and log callbacks. The static senders report
 * only through that link. change_freq_cat looks up the selected rig's command strings in the CAT
 * commands INI file and sends, in order, a mode command, the frequency command, an antenna-band
 * command and a tuner command. cat_command delivers each command over a serial port or a TCP
 * socket, and change_freq_hamlib_rigctld sends plain rigctld text lines. The event handlers choose
 * a sender from ptt_method or freq_method, show localized help boxes laid out right-to-left when
 * direction is "rtl", and fill path boxes from file and folder dialogs.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Windows.Forms;


namespace VarAC
{
    public partial class Form4 : Form
    {

        #region Methods
        /// <summary>
        /// The rig link the test buttons use: the settings as they stand in this window's
        /// controls, this window's serial ports, and the test log for the messages.
        /// </summary>
        private VarAC.rig_link rig_link_from_controls()
        {
            // A fresh link is built on every button press, so a test uses whatever the controls
            // show right now, not the saved settings.
            VarAC.rig_link r = new VarAC.rig_link();
            // Convert.ToString of a null SelectedItem gives an empty string, so an unselected
            // combo box becomes "" here, not null.
            r.rig_ptt = Convert.ToString(combobox_rig_ptt.SelectedItem);
            r.rig_freq_ctl = Convert.ToString(combobox_rig_freq_ctl.SelectedItem);
            r.usb_mode = Convert.ToString(combobox_usb_mode.SelectedItem);
            r.antenna_tuner = Convert.ToString(combobox_antenna_tuner.SelectedItem);
            // The antenna selector counts only when its checkbox is both checked and enabled, so a
            // checked but greyed-out box reads as false.
            r.antenna_selector_band_change = checkbox_antenna_selector_band_change_enabled.Checked == true && checkbox_antenna_selector_band_change_enabled.Enabled == true;
            r.cat_control_method = cat_control_method;
            // Both port-name combo boxes are read through SelectedValue, while the other combo
            // boxes here are read through SelectedItem.
            r.port_name = Convert.ToString(Combobox_port_name.SelectedValue);
            r.port_baudrate = Convert.ToString(Combobox_port_baudrate.SelectedItem);
            r.port_data_bits = Convert.ToString(Combobox_port_data_bits.SelectedItem);
            r.port_stop_bits = Convert.ToString(Combobox_port_stop_bits.SelectedItem);
            r.port_parity = Convert.ToString(Combobox_port_parity.SelectedItem);
            r.port_dtr = Convert.ToString(combobox_port_dtr.SelectedItem);
            r.port_rts = Convert.ToString(combobox_port_rts.SelectedItem);
            r.cat_tcp_host = textbox_cat_tcp_host.Text;
            r.cat_tcp_port = textbox_cat_tcp_port.Text;
            r.flrig_host = textbox_flrig_host.Text;
            r.flrig_port = textbox_flrig_port.Text;
            r.hamlib_rigctld_tcp_host = textbox_hamlib_rigctld_tcp_host.Text;
            r.hamlib_rigctld_tcp_port = textbox_hamlib_rigctld_tcp_port.Text;
            r.dtr_rts_port_name = Convert.ToString(combobox_dtr_rts_port_name.SelectedValue);
            r.dtr_rts_type = Convert.ToString(combobox_dtr_rts_type.SelectedItem);
            // Unlike the Convert.ToString lines, this null-conditional call leaves omnirig_number
            // null when nothing is selected.
            r.omnirig_number = combobox_omnirig_number.SelectedItem?.ToString();
            r.omnirig_vfo = Convert.ToString(combobox_omnirig_vfo.SelectedItem);
            // These are the form's own SerialPort objects, not copies; cat_command opens, closes
            // and disposes the object it finds here.
            r.port = port;
            r.dtr_rts_port = dtr_rts_port;
            // The static senders cannot reach the form's controls, so they write their messages
            // through these two delegates into the test log box.
            r.log = text => richtextbox_test_log.AppendText(text);
            r.clear_log = () => richtextbox_test_log.Clear();
            return r;
        }

        /// <summary>
        /// Looks up every setting under the name in rig_freq_ctl, then sends the mode command, the
        /// frequency command, the antenna-band command and the tuner command, in that order. Every
        /// failure is written to the log and none is thrown to the caller.
        /// </summary>
        public static void change_freq_cat(int freq, VarAC.rig_link r)
        {
            try
            {
                // Clearing first means the log shows only the messages from this one run.
                r.clear_log();
                var comboboxselected = r.rig_freq_ctl;

                // Each Read below passes the key first and the selected rig's name second; a key
                // the rig lacks comes back as "".
                IniFile cat_cmds = new IniFile(VarAC.cat_commands_file_path);

                var ModeUSB = cat_cmds.Read("ModeUSB", comboboxselected);
                var ModeDataUSB = cat_cmds.Read("ModeUSB_D", comboboxselected);
                var ModeFM = cat_cmds.Read("ModeFM", comboboxselected);
                var ModeFMData = cat_cmds.Read("ModeFM_D", comboboxselected);
                // A rig with no FM data-mode entry falls back to its plain FM command.
                if (ModeFMData == "") { ModeFMData = ModeFM; }

                var SetFreq_Data_method = cat_cmds.Read("SetFreq_Data_method", comboboxselected);
                var SetFreqVfoA_Cmd = cat_cmds.Read("SetFreqVfoA_Cmd", comboboxselected);
                var cmd_type = cat_cmds.Read("CmdType", comboboxselected);
                // Starts at 0 so that a missing or unreadable length skips the whole
                // mode-and-frequency block at the guard below.
                var SetFreqVfoA_param_length = 0;

                try
                {
                    // A non-numeric value throws here; the exception is logged and the length
                    // stays 0.
                    SetFreqVfoA_param_length = Convert.ToInt32(cat_cmds.Read("SetFreqVfoA_param_length", comboboxselected));

                }
                catch (Exception ex) { r.log(ex.Message + Environment.NewLine); }

                // Divisor applied to the Hz frequency before encoding; for example, a resolution
                // of 10 turns 14074000 into 1407400. The default of 1 keeps whole hertz.
                var freq_hz_res = 1;
                if (cat_cmds.KeyExists("SetFreqVfoA_hz_res", comboboxselected))
                {
                    freq_hz_res = Convert.ToInt32(cat_cmds.Read("SetFreqVfoA_hz_res", comboboxselected));
                }
                else { freq_hz_res = 1; }

                // Without a frequency command template or a positive parameter length, the mode
                // and frequency commands are skipped, but the antenna and tuner steps below still
                // run.
                if (SetFreqVfoA_Cmd != "" && SetFreqVfoA_param_length > 0)
                {
                    try
                    {
                        // A zero resolution or a bad data method fails inside this inner try, so
                        // the antenna and tuner steps still get their turn.
                        var freq_string = convert_freq_cmd(freq, SetFreqVfoA_param_length, SetFreq_Data_method, freq_hz_res);

                        // The template marks the frequency's place with "{}"; for example, "FA{};"
                        // with "00007074000" becomes "FA00007074000;".
                        var CAT_freq_cmd = SetFreqVfoA_Cmd.Replace("{}", freq_string);

                        // The mode is set before the frequency. USB-D and DATA-U share the
                        // data-USB command, and any other mode value sends no mode command.
                        switch (r.usb_mode)
                        {
                            case "USB":
                                cat_command(ModeUSB, cmd_type, r.cat_control_method, r);
                                break;
                            case "USB-D":
                                cat_command(ModeDataUSB, cmd_type, r.cat_control_method, r);
                                break;
                            case "DATA-U":
                                cat_command(ModeDataUSB, cmd_type, r.cat_control_method, r);
                                break;
                            case "FM":
                                cat_command(ModeFM, cmd_type, r.cat_control_method, r);
                                break;
                            case "FM-D":
                                cat_command(ModeFMData, cmd_type, r.cat_control_method, r);
                                break;
                            default:
                                break;
                        }

                        // Sent with the same command type (HEX or TEXT) and transport as the mode
                        // command.
                        cat_command(CAT_freq_cmd, cmd_type, r.cat_control_method, r);
                    }
                    catch (Exception ex) { r.log(ex.Message + Environment.NewLine); }
                }

                if (r.antenna_selector_band_change)
                {
                    // The key is "AntennaBand_" followed by whatever convert_freq_to_band returns
                    // for this frequency; a rig without that key gets no antenna command.
                    var AntennaBand = cat_cmds.Read("AntennaBand_" + VarAC.convert_freq_to_band(freq, 1), r.rig_freq_ctl);

                    if (AntennaBand != "")
                    {
                        cat_command(AntennaBand, cmd_type, r.cat_control_method, r);
                    }
                }

                // ALWAYS and BANDSKIP both send the tuner command here; this test path does not
                // tell them apart.
                if (r.antenna_tuner == "ALWAYS" || r.antenna_tuner == "BANDSKIP")
                {
                    var AntennaTunerBand = cat_cmds.Read("AntennaTuner", r.rig_freq_ctl);
                    if (AntennaTunerBand != "")
                    {
                        cat_command(AntennaTunerBand, cmd_type, r.cat_control_method, r);
                    }
                }
            }
            catch (Exception ex) { r.log(ex.Message + Environment.NewLine); }
        }//change_freq_cat

        /// <summary>
        /// Sends the rigctld commands mode, then frequency, then tune. Each command opens and
        /// closes its own TCP connection in hamlib_rigctld_command, and no reply is read.
        /// </summary>
        public static void change_freq_hamlib_rigctld(int freq, VarAC.rig_link r)
        {
            try
            {
                r.clear_log();
                var comboboxselected = r.rig_freq_ctl;

                // In rigctld's M command the trailing -1 asks for the passband to stay as it is.
                // USB-D and DATA-U both map to PKTUSB, and other mode values send no mode line.
                switch (r.usb_mode)
                {
                    case "USB":
                        hamlib_rigctld_command("M USB -1\n", r);
                        break;
                    case "USB-D":
                        hamlib_rigctld_command("M PKTUSB -1\n", r);
                        break;
                    case "DATA-U":
                        hamlib_rigctld_command("M PKTUSB -1\n", r);
                        break;
                    case "FM":
                        hamlib_rigctld_command("M FM -1\n", r);
                        break;
                    case "FM-D":
                        hamlib_rigctld_command("M PKTFM -1\n", r);
                        break;
                    default:
                        break;
                }

                // rigctld takes whole hertz, so the frequency goes out unscaled; the CAT path's
                // resolution divisor and padding do not apply here.
                hamlib_rigctld_command("F " + freq.ToString() + "\n", r);

                if (r.antenna_tuner == "ALWAYS" || r.antenna_tuner == "BANDSKIP")
                {
                    hamlib_rigctld_command("G TUNE\n", r);
                }
            }
            catch (Exception ex) { r.log(ex.Message + Environment.NewLine); }
        }//change_freq_hamlib_rigctld

        /// <summary>
        /// Turns a frequency in Hz into the parameter text for a CAT command, according to
        /// data_method. An unknown method returns "". Dividing by a zero resolution throws before
        /// any method is chosen.
        /// </summary>
        public static string convert_freq_cmd(int freq, int length, string data_method, int freq_hz_res)
        {
            var FreqOut = "";
            freq = freq / freq_hz_res;
            string FreqStr = "";
            // PadLeft only adds zeros on the left: 7074000 with length 10 becomes "0007074000",
            // and a number longer than length is not cut short.
            FreqStr = freq.ToString().PadLeft(length, '0');

            if (data_method == "TEXT")
            {
                FreqOut = FreqStr;
            }

            if (data_method == "TEXT_KHZ")
            {
                // Uses the divided value and ignores the padding. For example, 14074500 Hz at
                // resolution 1 gives "14074.5" and 7074000 gives "7074". The invariant culture
                // keeps the point as the decimal separator.
                FreqOut = (Convert.ToDecimal(freq) / 1000).ToString("0.###", CultureInfo.InvariantCulture); //khz;
            }

            if (data_method == "BCD")
            {
                // BCD packs the digits with the least significant pair in the first byte, and
                // BCDBE with the most significant pair first; both return hex text, not raw bytes.
                FreqOut = ToBcd(freq, length, "LE");
            }
            if (data_method == "BCDBE")
            {
                FreqOut = ToBcd(freq, length, "BE");
            }

            return FreqOut;
        }

        /// <summary>
        /// Packs value into param_length / 2 bytes, two decimal digits per byte, with the lower
        /// digit in the low nibble, and returns the bytes as lowercase hex text. Digits that do not
        /// fit are dropped. An odd param_length loses one digit position, since 9 gives only 4
        /// bytes. An unknown endian leaves every byte zero.
        /// </summary>
        public static string ToBcd(int value, int param_length, string endian)
        {
            var output = new byte[param_length / 2];

            switch (endian)
            {
                case "LE":
                    // For 7074000 with length 10 this produces bytes 00, 40, 07, 07, 00, so the
                    // result is "0040070700".
                    for (var i = 0; i < param_length / 2; i++)
                    {
                        output[i] = (byte)(value % 10);
                        value /= 10;
                        output[i] |= (byte)((value % 10) << 4);
                        value /= 10;
                    }
                    break;
                case "BE":
                    // Fills from the last byte backwards, so 7074000 with length 10 gives
                    // "0007074000", hex that reads like the decimal digits.
                    for (var i = param_length / 2 - 1; i >= 0; i--)
                    {
                        output[i] = (byte)(value % 10);
                        value /= 10;
                        output[i] |= (byte)((value % 10) << 4);
                        value /= 10;
                    }
                    break;
                default:
                    break;
            }

            var sb = new StringBuilder(output.Length * 2);

            foreach (var b in output)
            {
                sb.AppendFormat("{0:x2}", b);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sets the CAT serial port's timeout, name, speed, framing and DTR/RTS lines from the
        /// link's settings; cat_command calls it before every command.
        /// </summary>
        public static void set_cat_port(SerialPort port, VarAC.rig_link r)
        {
            // A write that blocks for more than half a second throws instead of hanging the test.
            port.WriteTimeout = 500;
            port.PortName = r.port_name;
            // A blank or non-numeric baud rate or data-bits value throws here; cat_command calls
            // this outside its own try, so the exception reaches change_freq_cat's handler.
            port.BaudRate = Convert.ToInt32(r.port_baudrate);
            port.DataBits = Convert.ToInt32(r.port_data_bits);
            // An unrecognized stop-bits, parity, DTR or RTS value leaves that property as it
            // already was on the port object.
            switch (r.port_stop_bits)
            {
                case "1":
                    port.StopBits = StopBits.One;
                    break;
                case "1.5":
                    port.StopBits = StopBits.OnePointFive;
                    break;
                case "2":
                    port.StopBits = StopBits.Two;
                    break;
                default:
                    break;
            }
            switch (r.port_parity)
            {
                case "None":
                    port.Parity = Parity.None;
                    break;
                case "Odd":
                    port.Parity = Parity.Odd;
                    break;
                case "Even":
                    port.Parity = Parity.Even;
                    break;
                case "Mark":
                    port.Parity = Parity.Mark;
                    break;
                case "Space":
                    port.Parity = Parity.Space;
                    break;
                default:
                    break;
            }
            switch (r.port_dtr)
            {
                case "L":
                    port.DtrEnable = false;
                    break;
                case "H":
                    port.DtrEnable = true;
                    break;
                default:
                    break;
            }
            switch (r.port_rts)
            {
                case "L":
                    port.RtsEnable = false;
                    break;
                case "H":
                    port.RtsEnable = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends one stored command string, which may hold several commands separated by commas,
        /// over the transport named by method ("COMPORT" or "TCP"); any other method sends nothing.
        /// cat_cmd_type decides whether each piece goes out as text or through str2hex.
        /// </summary>
        public static void cat_command(string cat_cmd, string cat_cmd_type, string method, VarAC.rig_link r)
        {
            SerialPort port = r.port;
            string[] cat_cmd_array;

            // A command starting with the [ALLOW_COMMA] marker is sent whole, with the marker
            // removed, so it can contain commas; otherwise every comma starts a new command.
            if (!cat_cmd.StartsWith("[ALLOW_COMMA]"))
            {
                cat_cmd_array = cat_cmd.Split(',');
            }
            else
            {
                cat_cmd_array = new string[] { cat_cmd.Replace("[ALLOW_COMMA]", "") };
            }

            foreach (var cmd in cat_cmd_array)
            {
                var cat_cmd_single = cmd;
                // Each piece is sent on its own, and each opens and closes its own serial or TCP
                // connection.
                switch (method)
                {
                    case "COMPORT":
                        {
                            // The port is reconfigured from the link for every piece, so changes
                            // made in the controls apply without reopening the window.
                            set_cat_port(port, r);


                            try
                            {
                                // The port is closed and then reopened before every write, so each
                                // piece goes out on a fresh open.
                                port.Close();
                                port.Dispose();

                                if (!port.IsOpen)
                                {
                                    port.Open();
                                }

                                // [ENT] in the stored text stands for a carriage return on the
                                // serial path.
                                cat_cmd_single = cat_cmd_single.Replace("[ENT]", "\r");

                                switch (cat_cmd_type)
                                {
                                    case "HEX":
                                        // str2hex is called twice, once for the data and once for
                                        // its length, and the two results must be the same length
                                        // for the write to be correct.
                                        port.Write(str2hex(cat_cmd_single), 0, str2hex(cat_cmd_single).Length);
                                        break;
                                    case "TEXT":
                                        port.Write(cat_cmd_single);
                                        break;
                                    default:
                                        break;
                                }
                                // The port stays open 300 ms after each write before it is closed,
                                // so a command with three pieces takes close to a second.
                                Thread.Sleep(300);
                                port.Close();
                                port.Dispose();

                            }
                            catch (Exception ex)
                            {
                                // An open failure, for example when another program holds the
                                // port, lands here. The link's port is still closed and disposed
                                // so the next test can try again.
                                r.log("Unable to send command to Com port. Make sure Omnirig or other programs are NOT holding this COM port.");
                                r.log(ex.Message + Environment.NewLine);
                                try
                                {
                                    port.Close();
                                    port.Dispose();
                                }
                                catch (Exception ex1)
                                {
                                    r.log("Unable to close and dispose port");
                                    r.log(ex1.Message + Environment.NewLine);
                                }
                            }
                        }
                        break;
                    case "TCP":
                        {
                            // A client left connected by earlier code is reused. A closed one is
                            // disposed and replaced, and a missing one is created in the else
                            // branch.
                            if (r.cat_tcp != null && r.cat_tcp.Client != null)
                            {
                                if (r.cat_tcp.Connected == false)
                                {
                                    try
                                    {
                                        r.cat_tcp.Close();
                                        r.cat_tcp.Dispose();
                                    }
                                    catch (Exception ex) { r.log("Unable to send Clsoe and dispose a Rig TCP connection." + ex.Message + Environment.NewLine + ex.StackTrace); }

                                    r.cat_tcp = new TcpClient();
                                    IAsyncResult result = r.cat_tcp.BeginConnect(r.cat_tcp_host,Convert.ToInt32(r.cat_tcp_port), null, null);

                                    // Waits at most one second for the connection. A timeout is
                                    // only logged, and the GetStream call below then throws, which
                                    // the caller's handler logs.
                                    bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                                    if (!success)
                                    {
                                        // Connection timed out
                                        r.log("Unable to connect Rig TCP");
                                    }

                                }
                            }
                            else
                            {
                                r.cat_tcp = new TcpClient();
                                IAsyncResult result = r.cat_tcp.BeginConnect(r.cat_tcp_host, Convert.ToInt32(r.cat_tcp_port), null, null);

                                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                                if (!success)
                                {
                                    // Connection timed out
                                    r.log("Unable to connect Rig TCP");
                                }
                            }

                            // GetStream throws when the client never connected, which ends the
                            // loop for the remaining pieces.
                            NetworkStream stream = r.cat_tcp.GetStream();
                            if (cat_cmd_type == "HEX")
                            {
                                stream.Write(str2hex(cat_cmd_single), 0, str2hex(cat_cmd_single).Length);
                            }
                            else
                            {
                                // On this path both [ESC] and [ENT] become a carriage
                                // return.
                                cat_cmd_single = cat_cmd_single.Replace("[ESC]", "\r");
                                cat_cmd_single = cat_cmd_single.Replace("[ENT]", "\r");
                                // ASCII uses one byte per character, so the string length equals
                                // the byte count written.
                                stream.Write(Encoding.ASCII.GetBytes(cat_cmd_single), 0, cat_cmd_single.Length); //this is for text convet to ascii and send
                            }

                            // The client is closed after every piece, so the next piece and the
                            // next call connect again.
                            if (r.cat_tcp != null) { r.cat_tcp.Close(); r.cat_tcp.Dispose(); }
                        }
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Sends one rigctld text line over its own TCP connection and reads no reply. The client
        /// is reused only if it is still connected, and it is closed at the end, so each call
        /// normally reconnects with a one-second limit.
        /// </summary>
        public static void hamlib_rigctld_command(string cmd, VarAC.rig_link r)
        {
            if (r.hamlib_tcp != null && r.hamlib_tcp.Client != null)
            {
                if (r.hamlib_tcp.Connected == false)
                {
                    try
                    {
                        r.hamlib_tcp.Close();
                        r.hamlib_tcp.Dispose();
                    }
                    catch (Exception ex) { r.log("Unable to send Clsoe and dispose a Hamlib TCP connection." + ex.Message + Environment.NewLine + ex.StackTrace); }

                    r.hamlib_tcp = new TcpClient();
                    IAsyncResult result = r.hamlib_tcp.BeginConnect(r.hamlib_rigctld_tcp_host, Convert.ToInt32(r.hamlib_rigctld_tcp_port), null, null);

                    // A timeout is only logged; GetStream below then throws, and
                    // change_freq_hamlib_rigctld logs that exception.
                    bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (!success)
                    {
                        // Connection timed out
                        r.log("Unable to connect Hamlib TCP");
                    }
                }
            }
            else
            {
                r.hamlib_tcp = new TcpClient();
                IAsyncResult result = r.hamlib_tcp.BeginConnect(r.hamlib_rigctld_tcp_host, Convert.ToInt32(r.hamlib_rigctld_tcp_port), null, null);

                bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                if (!success)
                {
                    // Connection timed out
                    r.log("Unable to connect Hamlib TCP");
                }
            }

            NetworkStream stream = r.hamlib_tcp.GetStream();

            // cmd.Length equals the ASCII byte count, so the whole line, including its trailing
            // newline, is written.
            stream.Write(Encoding.ASCII.GetBytes(cmd), 0, cmd.Length); //this is for text convet to ascii and send

            if (r.hamlib_tcp != null) { r.hamlib_tcp.Close(); r.hamlib_tcp.Dispose(); }
        }


        #endregion

        #region Events
        /// <summary>
        /// Each help label shows a header and body text held in form fields. For right-to-left
        /// languages the box is right-aligned with RTL reading order; otherwise a plain OK box is
        /// shown. The handlers below repeat this pattern with their own texts.
        /// </summary>
        private void label_what_is_beacon_interval_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_beacon_interval_header;
            var messageboxBody = messagebox_what_is_beacon_interval_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_what_is_call_id_intervals_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_call_id_intervals_header;
            var messageboxBody = messagebox_what_is_call_id_intervals_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_what_is_auto_away_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_auto_away_header;
            var messageboxBody = messagebox_what_is_auto_away_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_what_is_incoming_file_size_limit_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_incoming_file_size_limit_header;
            var messageboxBody = messagebox_what_is_incoming_file_size_limit_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_what_is_last_heard_peeking_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_last_heard_peeking_header;
            var messageboxBody = messagebox_what_is_last_heard_peeking_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_what_is_auto_disconnect_idle_minutes_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_auto_disconnect_idle_minutes_header;
            var messageboxBody = messagebox_what_is_auto_disconnect_idle_minutes_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }
        
        /// <summary>
        /// CAT and DTR_RTS keying always runs, but OmniRig, FLRIG and rigctld keying returns
        /// without action while feature_radio_full_control is off. PACTOR and unknown methods do
        /// nothing.
        /// </summary>
        private void button_ptt_on_Click(object sender, EventArgs e)
        {

            switch (ptt_method)
            {
                case "CAT":
                    ptt_on_cat(rig_link_from_controls());
                    break;
                case "OMNIRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_on_omnirig(rig_link_from_controls());
                    break;
                case "FLRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_on_flrig(rig_link_from_controls());
                    break;
                case "HAMLIB-RIGCTLD":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_on_hamlib_rigctld(rig_link_from_controls());
                    break;
                case "DTR_RTS":
                    ptt_on_dtr_rts(rig_link_from_controls());
                    break;
                case "PACTOR":
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors the PTT-on handler case by case, with the same gates on
        /// feature_radio_full_control.
        /// </summary>
        private void button_ptt_off_Click(object sender, EventArgs e)
        {

            switch (ptt_method)
            {
                case "CAT":
                    ptt_off_cat(rig_link_from_controls());
                    break;
                case "OMNIRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_off_omnirig(rig_link_from_controls());
                    break;
                case "FLRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_off_flrig(rig_link_from_controls());
                    break;
                case "HAMLIB-RIGCTLD":
                    if (!VarAC.feature_radio_full_control) { return; }
                    ptt_off_hamlib_rigctld(rig_link_from_controls());
                    break;
                case "DTR_RTS":
                    ptt_off_dtr_rts(rig_link_from_controls());
                    break;
                case "PACTOR":
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The chosen list entry is converted to an integer in Hz before it is passed to a sender.
        /// There is no DTR_RTS case because that method only keys PTT, so it falls to the default
        /// and does nothing.
        /// </summary>
        private void button_set_freq_Click(object sender, EventArgs e)
        {

            switch (freq_method)
            {
                case "OMNIRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    change_freq_omnirig(Convert.ToInt32(combobox_set_freq.SelectedItem), rig_link_from_controls());
                    break;
                case "FLRIG":
                    if (!VarAC.feature_radio_full_control) { return; }
                    change_freq_flrig(Convert.ToInt32(combobox_set_freq.SelectedItem), rig_link_from_controls());
                    break;
                case "CAT":
                    change_freq_cat(Convert.ToInt32(combobox_set_freq.SelectedItem), rig_link_from_controls());
                    break;
                case "HAMLIB-RIGCTLD":
                    if (!VarAC.feature_radio_full_control) { return; }
                    change_freq_hamlib_rigctld(Convert.ToInt32(combobox_set_freq.SelectedItem), rig_link_from_controls());
                    break;
                case "PACTOR":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The dialog opens in the folder of the current path when that file exists, and in the
        /// program's run folder otherwise.
        /// </summary>
        private void textbox_varahf_main_path_Click(object sender, EventArgs e)
        {
            var VarAChfpath = VarAC.varac_run_dir;

            if (File.Exists(textbox_varahf_main_path.Text))
            {
                VarAChfpath = Path.GetDirectoryName(textbox_varahf_main_path.Text);
            }

            var varahfFileBrowser = new OpenFileDialog
            {
                InitialDirectory = VarAChfpath,
                Title = "Select the VARA modem file (VARA/FM/SAT.exe)",

                CheckFileExists = true,
                CheckPathExists = true,

                Filter = "VARA modem (VARA/FM/SAT.exe)|VARA*.exe",
                FilterIndex = 2,
                RestoreDirectory = true,

                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            if (varahfFileBrowser.ShowDialog() == DialogResult.OK)
            {
                // Choosing this program's own executable is refused with a message, and the path
                // box keeps its old value.
                if (varahfFileBrowser.FileName.EndsWith(VarAC.software_name + ".exe") == true)
                {
                    var messageboxHeader = "You can't select " + VarAC.software_name + ".exe as a VARA modem";
                    var messageboxBody = "You have selected " + VarAC.software_name + ".exe as a VARA modem. Please select the right VARA executable file instead (VARA.exe/VARAFM.exe/VARASAT.exe)";

                    if (direction == "rtl")
                    {
                        MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(messageboxBody, messageboxHeader);
                    }

                }
                else
                {
                    textbox_varahf_main_path.Text = varahfFileBrowser.FileName;
                }
            }
        }

        /// <summary>
        /// Same picker for the monitor modem path, with the same starting folder rule and the same
        /// refusal of this program's own executable.
        /// </summary>
        private void textbox_varahf_monitor_path_Click(object sender, EventArgs e)
        {

            var VarAChfpath = VarAC.varac_run_dir;

            if (File.Exists(textbox_varahf_monitor_path.Text))
            {
                VarAChfpath = Path.GetDirectoryName(textbox_varahf_monitor_path.Text);
            }

            var varahfFileBrowser = new OpenFileDialog
            {
                InitialDirectory = VarAChfpath,
                Title = "Select the VARA modem file (VARA/FM/SAT.exe)",

                CheckFileExists = true,
                CheckPathExists = true,

                Filter = "VARA modem (VARA/FM/SAT.exe)|VARA*.exe",
                FilterIndex = 2,
                RestoreDirectory = true,

                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            if (varahfFileBrowser.ShowDialog() == DialogResult.OK)
            {
                if (varahfFileBrowser.FileName.EndsWith(VarAC.software_name + ".exe") == true)
                {
                    var messageboxHeader = "You can't select " + VarAC.software_name + ".exe as a VARA modem";
                    var messageboxBody = "You have selected " + VarAC.software_name + ".exe as a VARA modem. Please select the right VARA executable file instead (VARA.exe/VARAFM.exe/VARASAT.exe)";

                    if (direction == "rtl")
                    {
                        MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(messageboxBody, messageboxHeader);
                    }
                }
                else
                {
                    textbox_varahf_monitor_path.Text = varahfFileBrowser.FileName;
                }
            }
        }

        /// <summary>
        /// The folder dialog always starts in the run folder, whatever the box currently holds, and
        /// the box changes only on OK.
        /// </summary>
        private void textbox_file_imcoming_dir_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description = "Select incoming file directory";

            folderBrowserDialog1.SelectedPath = VarAC.varac_run_dir;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textbox_file_imcoming_dir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Same as the incoming picker, but it fills the outgoing directory box.
        /// </summary>
        private void textbox_file_outgoing_dir_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description = "Select outgoing file directory";

            folderBrowserDialog1.SelectedPath = VarAC.varac_run_dir;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textbox_file_outgoing_dir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void combobox_rig_ptt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a PTT rig selects the frequency-control entry with exactly the same text. If
            // there is none, FindStringExact returns -1 and the frequency selection is cleared.
            combobox_rig_freq_ctl.SelectedIndex = combobox_rig_freq_ctl.FindStringExact(Convert.ToString(combobox_rig_ptt.SelectedItem));
        }

        /// <summary>
        /// The help box offers Yes and No; Yes opens the OmniRig web page through Process.Start.
        /// </summary>
        private void label_cat_freq_control_Click(object sender, EventArgs e)
        {
            var resault = DialogResult.No;
            var messageboxHeader = messagebox_cat_freq_control_header;
            var messageboxBody = messagebox_cat_freq_control_details;

            if (direction == "rtl")
            {
                resault = MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            else
            {
                resault = MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.YesNo);
            }

            if (resault == DialogResult.Yes)
            {
                Process.Start("http://www.dxatlas.com/omnirig/");
            }
        }

        private void label_what_is_load_last_heard_history_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_load_last_heard_history_header;
            var messageboxBody = messagebox_what_is_load_last_heard_history_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        /// <summary>
        /// Opens the CAT command file guide page, whose address is built from the program's website
        /// address.
        /// </summary>
        private void label_download_cat_file_Click(object sender, EventArgs e)
        {
            Process.Start(VarAC.varac_website_address + "post/rig-control-cat-command-file-cat-customization-guide");
        }
        
        private void label_what_is_callsigns_block_list_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_what_is_callsigns_block_list_header;
            var messageboxBody = messagebox_what_is_callsigns_block_list_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_allow_non_hams_callsigns_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_allow_non_hams_callsigns_header;
            var messageboxBody = messagebox_allow_non_hams_callsigns_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        private void label_loggin_adif_file_path_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_loggin_adif_file_path_header;
            var messageboxBody = messagebox_loggin_adif_file_path_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        /// <summary>
        /// Shows the logging-over-TCP help; Yes opens the guide page on the program's website for
        /// connecting a logging application.
        /// </summary>
        private void label_logging_tcp_Click(object sender, EventArgs e)
        {
            var resault = DialogResult.No;
            var messageboxHeader = messagebox_logging_tcp_header;
            var messageboxBody = messagebox_logging_tcp_details;

            if (direction == "rtl")
            {
                resault = MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            else
            {
                resault = MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.YesNo);
            }

            if (resault == DialogResult.Yes)
            {
                Process.Start(VarAC.varac_website_address + "post/integrating-varac-with-your-qso-logging-application");
            }
        }
                
        /// <summary>
        /// The header and body come from the callsign-lookup message fields, whose names differ
        /// from this label's name.
        /// </summary>
        private void label_logger_callsign_lookup_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_show_logger_automatic_callsign_lookup_header;
            var messageboxBody = messagebox_show_logger_automatic_callsign_lookup_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }

        /// <summary>
        /// Same help-box pattern, with the debug-mode texts.
        /// </summary>
        private void label_debug_mode_Click(object sender, EventArgs e)
        {
            var messageboxHeader = messagebox_debug_mode_header;
            var messageboxBody = messagebox_debug_mode_details;

            if (direction == "rtl")
            {
                MessageBox.Show(messageboxBody, messageboxHeader, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(messageboxBody, messageboxHeader);
            }
        }
        #endregion
    }
}
