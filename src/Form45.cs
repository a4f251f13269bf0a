/*
 * Shows an alert for a station calling CQ, using the band, callsign and slot from the
 * constructor's tuple, and offers to connect to it. The constructor looks up the country and saved
 * contact details for the callsign. Load positions the window, applies optional translated texts,
 * fills the header and a read-only message, and starts a ten-second countdown. Connect hands the
 * tuple to VarAC.cq_alert_popup_connect_to_data, while Close or the countdown just close the
 * window. Either button can switch alerts off when the do-not-show box is ticked, and FormClosing
 * stops the timer and clears VarAC.cq_alert_popup_form_is_open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public class Form45 : Form
    {
        /// <summary>
        /// Shared by all instances: each constructor overwrites them and Load reads them, so the
        /// most recently constructed popup decides the position.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        private int timer_counter;  // this timer is used to automatically close the window after the time expires
        private int close_wait_time_sec = 10;
        private System.Windows.Forms.Timer tmr;

        /// <summary>
        /// Kept whole so button_connect_Click can pass the same tuple on unchanged.
        /// </summary>
        private Tuple<string, string, string> cq_data_arr;  // Tuple (band, callsign, slot)
        private string callsign = "";
        private string slot = "";
        private string band = "";
        private string name = "";
        private string qth = "";
        private string country = "";
        private string comments = "";
        /// <summary>
        /// Template whose {{callsign}} token is replaced in Load; a translated header without the
        /// token shows no callsign.
        /// </summary>
        private string popup_header = "{{callsign}} IS CALLING CQ";
        /// <summary>
        /// Held as a field instead of being set on the button, because every tick rebuilds the
        /// caption from this text plus the remaining seconds.
        /// </summary>
        private string button_close_text = "CLOSE";

        private IContainer components = null;
        private Label label_cq_alert_header;
        private TextBox textbox_cq_alert_message;
        private Button button_close;
        private Button button_connect;
        private CheckBox checkbox_cq_alert_popup_do_not_show;


        /// <summary>
        /// All lookups happen here, before Load, so the message text can be built in one pass when
        /// the window loads.
        /// </summary>
        public Form45(int screen_position_x, int screen_position_y, Tuple<string, string, string> cq_data)
        {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            cq_data_arr = cq_data;  // tuple (band, callsign, slot)

            // extract the three values of tuple into individual variables
            band = cq_data_arr.Item1;
            callsign = cq_data_arr.Item2;
            slot = cq_data_arr.Item3;

            // get country
            this.country = VarAC.convert_callsign_to_country(this.callsign);

            // get contact data
            var contact_data_tuple = VarAC.get_contact_details(this.callsign); // Item2 = Tuple<name, qth, zip_code>, Item3 = comments
            // Only name and qth are used here; the zip code in the inner tuple is ignored.
            this.name = contact_data_tuple.Item2.Item1;  // tuple (name, qth, zip_code)
            this.qth = contact_data_tuple.Item2.Item2;  // tuple (name, qth, zip_code)
            this.comments = contact_data_tuple.Item3;

        }


        /// <summary>
        /// Closes without connecting; the do-not-show choice is honoured only on a button click,
        /// not when the countdown closes the window.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            // turn of the CQ alert popup if the do not show this check is selected
            if (this.checkbox_cq_alert_popup_do_not_show.Checked)
            {
                this.disable_popup_alert_status();
            }

            this.Close();
        }

        /// <summary>
        /// Turns alerts off both in memory and in the settings file, so the runtime flag and the
        /// stored CQShowPopupAlert value agree.
        /// </summary>
        private void disable_popup_alert_status()
        {
            // disable popup in runtime
            VarAC.cq_alert_popup_enabled = false;

            // disable popup in ini file
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("CQShowPopupAlert", "OFF", "QSO");
        }


        private void Form45_Load(object sender, EventArgs e)
        {
            //  set form icon for FenrevoLink version
            if (VarAC.software_id == 2)  // Fenrevo Link
            {
                this.Icon = Properties.Resources.app_icon_FenrevoLink;  // set to Blue VarAC Link icon
            }


            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // --------------------------------------------------
            // external UI language
            // --------------------------------------------------
            if (VarAC.ui_language_from_file)
            {
                IniFile ini_ui_language = new IniFile(VarAC.ui_language_file_path);

                string translate_text = "";
                string language_section = "cq_alert_popup_";

                string form_direction = "ltr";
                

                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "form_title"); ;
                if (translate_text != "")
                {
                    this.Text = translate_text;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "direction"); ;
                if (translate_text != "")
                {
                    form_direction = translate_text;

                }


                // adapt direction of elements
                if (form_direction == "rtl")
                {                    
                    label_cq_alert_header.RightToLeft = RightToLeft.Yes;                   
                    this.checkbox_cq_alert_popup_do_not_show.RightToLeft = RightToLeft.Yes;
                }

                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "button_connect"); ;
                if (translate_text != "")
                {
                    button_connect.Text = translate_text;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "button_close"); ;
                if (translate_text != "")
                {
                    this.button_close_text = translate_text;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "popup_header"); ;
                if (translate_text != "")
                {
                    this.popup_header = translate_text;
                }

                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "checkbox_cq_alert_popup_do_not_show"); ;
                if (translate_text != "")
                {
                    checkbox_cq_alert_popup_do_not_show.Text = translate_text;
                }

            }

            // Example: with the default template, the header reads the callsign followed by IS
            // CALLING CQ.
            this.label_cq_alert_header.Text = this.popup_header.Replace("{{callsign}}", this.callsign);


            string text_line;
            text_line = "";
            // The first line always appears, giving the slot and the frequency derived from the
            // current frequency and that slot, followed by a blank line; each later line is added
            // only when its value is non-empty.
            text_line = text_line + "Waiting on slot " + this.slot + " (" + VarAC.convert_freq_long_to_string(VarAC.convert_slot_to_freq(VarAC.current_freq, this.slot)) + ")" + Environment.NewLine;
            text_line = text_line + Environment.NewLine;
            if (this.country != "")
            {
                text_line = text_line + "Country: " + this.country + Environment.NewLine;
            }
            if (this.name != "")
            {
                text_line = text_line + "Name: " + this.name + Environment.NewLine;
            }
            if (this.qth != "")
            {
                // The label depends on software_id: 1 gives QTH, 2 gives Address, and any other id
                // omits the line even when a QTH is known.
                if (VarAC.software_id == 1)  // only VarAC software
                {
                    text_line = text_line + "QTH: " + this.qth + Environment.NewLine;
                }
                else if (VarAC.software_id == 2)  // Fenrevo Link software uses 'Address'
                {
                    text_line = text_line + "Address: " + this.qth + Environment.NewLine;
                }                
            }
            if (this.comments != "")
            {
                text_line = text_line + "Comments: " + this.comments + Environment.NewLine;
            }

            this.textbox_cq_alert_message.Text = text_line;

            // start timer
            this.timer_counter = (int)this.close_wait_time_sec;
            // Countdown of ten one-second ticks; the tick handler both counts down and keeps the
            // window on top.
            this.tmr = new System.Windows.Forms.Timer();
            this.tmr.Tick += new EventHandler(tmr_Tick);
            this.tmr.Interval = 1000;  // every 1000 ms (1 sec)
            this.tmr.Start();


            this.DialogResult = DialogResult.None;

            ui_uplift.apply(this, this.button_connect);
        }  // end Form45_Load


        /// <summary>
        /// Decrements first, so ten ticks take the counter from 10 to 0. At zero it stops the timer
        /// and closes without connecting or reading the checkbox; the caption update after Close
        /// still runs on that last tick.
        /// </summary>
        private void tmr_Tick(Object sender, EventArgs e)
        {
            this.timer_counter -= 1;

            // it seems the teimer can move the form to the background - just force it to the fromt again
            this.TopMost = true;
            this.Activate();

            if (this.timer_counter == 0)
            {
                this.tmr.Stop();
                this.Close();
            }


            this.button_close.Text = this.button_close_text + " (" + this.timer_counter.ToString() + ")";
        }  // end tmr_Tick

        /// <summary>
        /// The only path that records a connect request; the timeout and Close leave
        /// VarAC.cq_alert_popup_connect_to_data as it was.
        /// </summary>
        private void button_connect_Click(object sender, EventArgs e)
        {
            // turn of the CQ alert popup if the do not show this check is selected
            if (this.checkbox_cq_alert_popup_do_not_show.Checked)
            {
                this.disable_popup_alert_status();
            }

            VarAC.cq_alert_popup_connect_to_data = cq_data_arr;
            this.Close();
        }

        /// <summary>
        /// Runs whether the window closes by a button, the countdown or the window frame, so each
        /// of these stops the timer and clears the open flag.
        /// </summary>
        private void Form45_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.tmr != null)
            {
                this.tmr.Stop();
            }
            VarAC.cq_alert_popup_form_is_open = false;
        }

        /// <summary>
        /// Disposes only the designer container; the countdown timer from Load is not part of it
        /// and is stopped in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Load always replaces the header text set here, and replaces the
        /// checkbox text only when a translation exists.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form45));
            this.label_cq_alert_header = new Label();
            this.textbox_cq_alert_message = new TextBox();
            this.button_close = new Button();
            this.button_connect = new Button();
            this.checkbox_cq_alert_popup_do_not_show = new CheckBox();
            this.SuspendLayout();
            // 
            // label_cq_alert_header
            // 
            this.label_cq_alert_header.BackColor = Color.PaleGreen;
            this.label_cq_alert_header.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_cq_alert_header.Location = new Point(6, 9);
            this.label_cq_alert_header.Margin = new Padding(2, 0, 2, 0);
            this.label_cq_alert_header.Name = "label_cq_alert_header";
            this.label_cq_alert_header.Size = new Size(444, 32);
            this.label_cq_alert_header.TabIndex = 14;
            this.label_cq_alert_header.Text = "IS CALLING CQ";
            this.label_cq_alert_header.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textbox_cq_alert_message
            // 
            this.textbox_cq_alert_message.AcceptsReturn = true;
            this.textbox_cq_alert_message.BorderStyle = BorderStyle.None;
            this.textbox_cq_alert_message.Location = new Point(11, 62);
            this.textbox_cq_alert_message.Multiline = true;
            this.textbox_cq_alert_message.Name = "textbox_cq_alert_message";
            this.textbox_cq_alert_message.ReadOnly = true;
            this.textbox_cq_alert_message.Size = new Size(440, 105);
            this.textbox_cq_alert_message.TabIndex = 13;
            // 
            // button_close
            // 
            this.button_close.BackColor = Color.PeachPuff;
            this.button_close.Location = new Point(249, 185);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(106, 35);
            this.button_close.TabIndex = 12;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // button_connect
            // 
            this.button_connect.BackColor = Color.PowderBlue;
            this.button_connect.Location = new Point(83, 185);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new Size(106, 35);
            this.button_connect.TabIndex = 11;
            this.button_connect.Text = "CONNECT";
            this.button_connect.UseVisualStyleBackColor = false;
            this.button_connect.Click += new EventHandler(this.button_connect_Click);
            // 
            // checkbox_cq_alert_popup_do_not_show
            // 
            this.checkbox_cq_alert_popup_do_not_show.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_cq_alert_popup_do_not_show.Location = new Point(9, 226);
            this.checkbox_cq_alert_popup_do_not_show.Name = "checkbox_cq_alert_popup_do_not_show";
            this.checkbox_cq_alert_popup_do_not_show.Size = new Size(441, 17);
            this.checkbox_cq_alert_popup_do_not_show.TabIndex = 163;
            this.checkbox_cq_alert_popup_do_not_show.Text = "Don’t show these alerts again. You can always change this in the settings";
            this.checkbox_cq_alert_popup_do_not_show.UseVisualStyleBackColor = true;
            // 
            // Form45
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(455, 250);
            this.Controls.Add(this.checkbox_cq_alert_popup_do_not_show);
            this.Controls.Add(this.label_cq_alert_header);
            this.Controls.Add(this.textbox_cq_alert_message);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_connect);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form45";
            this.Text = "CQ Alert";
            this.FormClosing += new FormClosingEventHandler(this.Form45_FormClosing);
            this.Load += new EventHandler(this.Form45_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
