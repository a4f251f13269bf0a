/*
 * Lets the user post a spot to a DX cluster: the constructor prefills callsign, frequency and
 * comment and keeps the host, port and login, the Load handler applies localized texts and theme
 * colours, and the spot button runs a blocking login-and-send exchange over TCP. dxcluster_spot
 * turns the fields into a cluster DX command and hands it to dxcluster_send_spot, which writes
 * each server reply into the read-only log box through write_dxcluster_log. The outcome is shown
 * only on the buttons: success disables spotting and turns cancel into close, failure asks the
 * user to try again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VarAC {
    public class Form19 : Form {
        /// <summary>
        /// Static, so they hold the position passed to the most recently constructed instance until
        /// its Load handler applies it.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_frequency;
        private System.Windows.Forms.TextBox textbox_frequency;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_spot;
        private System.Windows.Forms.Label label_comment;
        private System.Windows.Forms.Label label_callsign;
        private System.Windows.Forms.TextBox textbox_callsign;
        private System.Windows.Forms.TextBox textbox_comment;
        private System.Windows.Forms.TextBox textbox_dxcluster_log;
        private System.Windows.Forms.Label label_log;
        public string dxcluster_host = "";
        public int dxcluster_port = 1;
        public string dxcluster_username = "";
        public string dxcluster_password = "";
        public string direction = "ltr";
        /// <summary>
        /// Button captions for the later states of a spot attempt; Form19_Load may replace them
        /// with localized text and button_spot_Click picks one after the attempt.
        /// </summary>
        public string text_button_spot_in_progress = "SPOT in progress...";
        public string text_button_close = "CLOSE";
        public string text_button_spot_sent = "SPOT SENT";
        public string text_button_spot_failed = "SPOT FAILED\nTRY AGAIN";
        public Form19(string in_dxcluster_host, int in_dxcluster_port, string in_dxcluster_username, string in_dxcluster_password, string callsign, long frequency, string comment, int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            // The text boxes are created by InitializeComponent, so the prefill has to follow it.
            InitializeComponent();
            dxcluster_host = in_dxcluster_host;
            dxcluster_port = in_dxcluster_port;
            dxcluster_username = in_dxcluster_username;
            dxcluster_password = in_dxcluster_password;
            textbox_callsign.Text = callsign;
            // The frequency is shown as the plain digits of the long; dxcluster_spot later inserts
            // the decimal point.
            textbox_frequency.Text = frequency.ToString();
            textbox_comment.Text = comment;
        }

        private void Form19_Load(object sender, EventArgs e)
        {
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Every localized value replaces its default only when non-empty, so keys missing from
            // the language file keep the designer or field defaults.
            if (VarAC.ui_language_from_file)
            {
                IniFile lang_file = new IniFile(VarAC.ui_language_file_path);
                string value = "";

                String section = "dx_cluster_spot_";

                value = VarAC.get_localization_text(lang_file, section + "form_title");
                if (value != "") {
                    this.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "direction");
                if (value != "")
                {
                    direction = value;
                }
                // Only the spot button is switched to right-to-left.
                if (direction == "rtl")
                {
                    button_spot.RightToLeft = RightToLeft.Yes;
                }

                value = VarAC.get_localization_text(lang_file, section + "label_callsign");
                if (value != "") {
                    label_callsign.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "label_frequency");
                if (value != "") {
                    label_frequency.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "label_comment");
                if (value != "") {
                    label_comment.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "button_spot");
                if (value != "") {
                    button_spot.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "button_cancel");
                if (value != "") {
                    button_cancel.Text = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "label_log");
                if (value != "") {
                    label_log.Text = value;
                }

                // These four are not applied to controls here; they are stored in fields for
                // button_spot_Click to use after a spot attempt.
                value = VarAC.get_localization_text(lang_file, section + "button_spot_in_progress");
                if (value != "") {
                    text_button_spot_in_progress = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "button_close");
                if (value != "") {
                    text_button_close = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "button_spot_sent");
                if (value != "") {
                    text_button_spot_sent = value;
                }

                value = VarAC.get_localization_text(lang_file, section + "button_spot_failed");
                if (value != "") {
                    text_button_spot_failed = value;
                }
            }

            // Theme colours come from shared VarAC settings and override the designer colours,
            // including the PowderBlue and PeachPuff button backgrounds.
            this.BackColor = VarAC.color_background;
            this.textbox_callsign.ForeColor = VarAC.color_foreground;
            this.textbox_callsign.BackColor = VarAC.color_background;
            this.textbox_frequency.ForeColor = VarAC.color_foreground;
            this.textbox_frequency.BackColor = VarAC.color_background;
            this.textbox_comment.ForeColor = VarAC.color_foreground;
            this.textbox_comment.BackColor = VarAC.color_background;
            this.textbox_dxcluster_log.ForeColor = VarAC.color_foreground;
            this.textbox_dxcluster_log.BackColor = VarAC.color_background;
            this.label_callsign.ForeColor = VarAC.color_foreground;
            this.label_callsign.BackColor = VarAC.color_background;
            this.label_frequency.ForeColor = VarAC.color_foreground;
            this.label_frequency.BackColor = VarAC.color_background;
            this.label_comment.ForeColor = VarAC.color_foreground;
            this.label_comment.BackColor = VarAC.color_background;
            this.label_log.ForeColor = VarAC.color_foreground;
            this.label_log.BackColor = VarAC.color_background;

            button_spot.ForeColor = VarAC.color_button_enabled_foreground;
            button_spot.BackColor = VarAC.color_button_set1_background;
            button_spot.FlatStyle = VarAC.button_style;

            button_cancel.ForeColor = VarAC.color_button_enabled_foreground;
            button_cancel.BackColor = VarAC.color_button_set2_background;
            button_cancel.FlatStyle = VarAC.button_style;

            DialogResult = System.Windows.Forms.DialogResult.None;

            // Called last, after all texts and colours are in place.
            ui_uplift.apply(this, button_spot);
        }

        private void Form19_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so returning to the window always puts the caret in the
            // comment box.
            textbox_comment.Focus();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_spot_Click(object sender, EventArgs e)
        {
            // The whole network exchange below runs on the UI thread inside this handler, so the
            // form is blocked for the connect and read time plus up to four one-second pauses.
            this.button_spot.Text = text_button_spot_in_progress;
            VarAC.write_log("Sending DxCluster spot: Callsign:" + textbox_callsign.Text + " Frequency:" + textbox_frequency.Text + " Comment:" + textbox_comment.Text);
            Boolean spot_result = dxcluster_spot(
                dxcluster_host,
                dxcluster_port,
                dxcluster_username,
                dxcluster_password,
                textbox_callsign.Text,
                textbox_frequency.Text,
                textbox_comment.Text
            );

            // A failed attempt leaves the spot button enabled so it can be pressed again; after a
            // success it is disabled, which stops a second press.
            if (spot_result)
            {
                this.button_spot.Text = text_button_spot_sent;
                this.button_cancel.Text = text_button_close;
                this.button_spot.Enabled = false;
            }
            else
            {
                this.button_spot.Text = text_button_spot_failed;
            }
        }

        public Boolean dxcluster_spot(
            string dxcluster_host,
            int dxcluster_port,
            string dxcluster_username,
            string dxcluster_password,
            string callsign,
            string frequency,
            string comment
        )
        {
            // Builds a command of the form 'DX <call> <freq> (<software> <modem> Digi Mode)
            // <comment>', putting a dot three characters from the end of the frequency text:
            // '14074' becomes '14.074', '7074' becomes '7.074'. A frequency text shorter than
            // three characters makes Insert throw here, before any connection, and this exception
            // is outside dxcluster_send_spot's catch.
            var spot_command = "DX " + callsign + " " + frequency.Insert(frequency.Length - 3, ".") + " (" + VarAC.software_name + " " + VarAC.main_modem_type + " Digi Mode) " + comment;
            Boolean result = dxcluster_send_spot(
                dxcluster_host,
                dxcluster_port,
                dxcluster_username,
                dxcluster_password,
                spot_command
            );

            return result;
        }

        /// <summary>
        /// Returns true once the spot command has been written and its reply read, whatever that
        /// reply says; it returns false when the connect does not finish within three seconds, when
        /// the first reply shows no login prompt, or when any exception is thrown, including a read
        /// that times out after the five-second ReceiveTimeout.
        /// </summary>
        public Boolean dxcluster_send_spot(string host, int port, string username, string password, string spot_command)
        {
            try
            {
                if (VarAC.debug_mode)
                {
                    VarAC.write_log("Connecting DxCluster...");
                }
                write_dxcluster_log("Connecting DxCluster...");
                TcpClient dxcluster_stream = new TcpClient();
                dxcluster_stream.ReceiveTimeout = 5000;
                IAsyncResult ar = dxcluster_stream.BeginConnect(host, port, null, null);
                // A true result only means the attempt finished in time; a refused connection then
                // surfaces as an exception from GetStream below, caught at the end.
                var success = ar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3));
                if (!success)
                {
                    write_dxcluster_log("Unable to connect...");
                    return false;
                }

                NetworkStream dxcluster_networkstream = dxcluster_stream.GetStream();
                // One buffer is reused for every read; each step does a single Read, so it only
                // sees what the server has sent by then, up to this buffer's size.
                Byte[] dxcluster_read_bytes = new Byte[1000000];
                String dxcluster_response = String.Empty;
                // The one-second pauses before reads let more of the server's output arrive, since
                // each step takes only what one Read returns.
                Thread.Sleep(1000);

                // login
                Byte[] dxcluster_write_bytes;
                int dxcluster_read_total;
                dxcluster_read_total = dxcluster_networkstream.Read(dxcluster_read_bytes, 0, dxcluster_read_bytes.Length);
                dxcluster_response = System.Text.Encoding.ASCII.GetString(dxcluster_read_bytes, 0, dxcluster_read_total);
                if (VarAC.debug_mode)
                {
                    VarAC.write_log("DxCluster Responseoutput: " + dxcluster_response);
                }
                write_dxcluster_log(dxcluster_response);
                Regex dxcluster_login1 = new Regex("login:");
                Regex dxcluster_login2 = new Regex("Please enter your call:");

                // The first reply must contain 'login:' or 'Please enter your call:'
                // (case-sensitive); the username is then sent followed by a newline.
                if (dxcluster_login1.IsMatch(dxcluster_response) || dxcluster_login2.IsMatch(dxcluster_response))
                {
                    dxcluster_write_bytes = System.Text.Encoding.ASCII.GetBytes(username + "\n");
                    dxcluster_networkstream.Write(dxcluster_write_bytes, 0, dxcluster_write_bytes.Length);
                }
                else
                {
                    write_dxcluster_log("Unable to connect. Cluster did not provide a recognizable login pattern.");
                    return false;
                }

                // password / sending spot
                Thread.Sleep(1000);
                dxcluster_read_total = dxcluster_networkstream.Read(dxcluster_read_bytes, 0, dxcluster_read_bytes.Length);
                dxcluster_response = System.Text.Encoding.ASCII.GetString(dxcluster_read_bytes, 0, dxcluster_read_total);
                if (VarAC.debug_mode)
                {
                    VarAC.write_log("DxCluster Responseoutput: " + dxcluster_response);
                }
                write_dxcluster_log(dxcluster_response);
                Regex dxcluster_login3 = new Regex("Password");
                Regex dxcluster_login4 = new Regex("password");

                // The password is sent only when the second reply mentions 'Password' or
                // 'password'; otherwise the code goes straight to the spot command, so an
                // unmatched reply is not an error here.
                if (dxcluster_login3.IsMatch(dxcluster_response) || dxcluster_login4.IsMatch(dxcluster_response))
                {
                    dxcluster_write_bytes = System.Text.Encoding.ASCII.GetBytes(password + "\n");
                    dxcluster_networkstream.Write(dxcluster_write_bytes, 0, dxcluster_write_bytes.Length);

                    Thread.Sleep(1000);
                    dxcluster_read_total = dxcluster_networkstream.Read(dxcluster_read_bytes, 0, dxcluster_read_bytes.Length);
                    dxcluster_response = System.Text.Encoding.ASCII.GetString(dxcluster_read_bytes, 0, dxcluster_read_total);
                    if (VarAC.debug_mode)
                    {
                        VarAC.write_log("DxCluster Responseoutput: " + dxcluster_response);
                    }
                    write_dxcluster_log(dxcluster_response);
                }

                {
                    // The spot command is sent in every case that reached this point, and its
                    // reply is logged but not checked.
                    dxcluster_write_bytes = System.Text.Encoding.ASCII.GetBytes(spot_command + "\n");
                    dxcluster_networkstream.Write(dxcluster_write_bytes, 0, dxcluster_write_bytes.Length);

                    Thread.Sleep(1000);
                    dxcluster_read_total = dxcluster_networkstream.Read(dxcluster_read_bytes, 0, dxcluster_read_bytes.Length);
                    dxcluster_response = System.Text.Encoding.ASCII.GetString(dxcluster_read_bytes, 0, dxcluster_read_total);
                    if (VarAC.debug_mode)
                    {
                        VarAC.write_log("DxCluster Responseoutput: " + dxcluster_response);
                    }
                    write_dxcluster_log(dxcluster_response);
                }

                write_dxcluster_log("Closing DxCluster connection...");
                dxcluster_stream.Close();
                dxcluster_stream.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // The full message and stack trace go to the application log, while the form's log
                // box shows only the message.
                VarAC.write_log("Error in dxcluster spot: " + ex.Message + Environment.NewLine + ex.StackTrace);
                write_dxcluster_log("Error in dxcluster spot: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Appends text as-is with no separator, so consecutive server replies run together unless
        /// they end in a newline; as a control update it belongs on the UI thread, where
        /// button_spot_Click calls it.
        /// </summary>
        public void write_dxcluster_log(string msg)
        {
            this.textbox_dxcluster_log.AppendText(msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form19));
            this.label_frequency = new System.Windows.Forms.Label();
            this.textbox_frequency = new System.Windows.Forms.TextBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_spot = new System.Windows.Forms.Button();
            this.label_comment = new System.Windows.Forms.Label();
            this.label_callsign = new System.Windows.Forms.Label();
            this.textbox_callsign = new System.Windows.Forms.TextBox();
            this.textbox_comment = new System.Windows.Forms.TextBox();
            this.textbox_dxcluster_log = new System.Windows.Forms.TextBox();
            this.label_log = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.label_frequency.Location = new System.Drawing.Point(180, 16);
            this.label_frequency.Name = "label_frequency";
            this.label_frequency.Size = new System.Drawing.Size(96, 13);
            this.label_frequency.TabIndex = 77;
            this.label_frequency.Text = "FREQUENCY:";
            this.label_frequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.textbox_frequency.Location = new System.Drawing.Point(282, 13);
            this.textbox_frequency.Name = "textbox_frequency";
            this.textbox_frequency.Size = new System.Drawing.Size(117, 20);
            this.textbox_frequency.TabIndex = 78;

            this.button_cancel.BackColor = System.Drawing.Color.PeachPuff;
            this.button_cancel.Location = new System.Drawing.Point(215, 88);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(184, 36);
            this.button_cancel.TabIndex = 83;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);

            this.button_spot.BackColor = System.Drawing.Color.PowderBlue;
            this.button_spot.Location = new System.Drawing.Point(14, 88);
            this.button_spot.Name = "button_spot";
            this.button_spot.Size = new System.Drawing.Size(181, 36);
            this.button_spot.TabIndex = 81;
            this.button_spot.Text = "SPOT";
            this.button_spot.UseVisualStyleBackColor = false;
            this.button_spot.Click += new System.EventHandler(this.button_spot_Click);

            this.label_comment.Location = new System.Drawing.Point(11, 51);
            this.label_comment.Name = "label_comment";
            this.label_comment.Size = new System.Drawing.Size(84, 13);
            this.label_comment.TabIndex = 72;
            this.label_comment.Text = "COMMENT:";

            this.label_callsign.Location = new System.Drawing.Point(11, 16);
            this.label_callsign.Name = "label_callsign";
            this.label_callsign.Size = new System.Drawing.Size(81, 13);
            this.label_callsign.TabIndex = 71;
            this.label_callsign.Text = "CALLSIGN:";

            this.textbox_callsign.Location = new System.Drawing.Point(94, 13);
            this.textbox_callsign.Name = "textbox_callsign";
            this.textbox_callsign.Size = new System.Drawing.Size(80, 20);
            this.textbox_callsign.TabIndex = 76;

            this.textbox_comment.Location = new System.Drawing.Point(94, 48);
            this.textbox_comment.Name = "textbox_comment";
            this.textbox_comment.Size = new System.Drawing.Size(305, 20);
            this.textbox_comment.TabIndex = 84;

            this.textbox_dxcluster_log.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_dxcluster_log.Location = new System.Drawing.Point(14, 155);
            this.textbox_dxcluster_log.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textbox_dxcluster_log.Multiline = true;
            this.textbox_dxcluster_log.Name = "textbox_dxcluster_log";
            this.textbox_dxcluster_log.ReadOnly = true;
            this.textbox_dxcluster_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textbox_dxcluster_log.Size = new System.Drawing.Size(385, 124);
            this.textbox_dxcluster_log.TabIndex = 86;

            this.label_log.Location = new System.Drawing.Point(12, 140);
            this.label_log.Name = "label_log";
            this.label_log.Size = new System.Drawing.Size(387, 13);
            this.label_log.TabIndex = 87;
            this.label_log.Text = "SPOT LOG";
            this.label_log.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(411, 290);
            this.Controls.Add(this.label_log);
            this.Controls.Add(this.textbox_dxcluster_log);
            this.Controls.Add(this.textbox_comment);
            this.Controls.Add(this.label_frequency);
            this.Controls.Add(this.textbox_frequency);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_spot);
            this.Controls.Add(this.label_comment);
            this.Controls.Add(this.label_callsign);
            this.Controls.Add(this.textbox_callsign);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form19";
            this.Text = "DX Cluster spot";
            this.Activated += new System.EventHandler(this.Form19_Activated);
            this.Load += new System.EventHandler(this.Form19_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
