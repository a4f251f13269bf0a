/*
 * Shows a small always-on-top prompt asking whether to relay a message to the email gateway, and
 * records the answer in VarAC.email_gateway_auto_relay_during_this_connection. The Load handler
 * positions the window and applies optional translated texts from the language ini file. It then
 * starts a one-second countdown whose length and default answer come from
 * VarAC.email_gateway_auto_relay. Either button stops the countdown and writes its own answer; if
 * the countdown reaches zero first, the default answer is written instead, and the window closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VarAC
{
    public class Form44 : Form
    {
        /// <summary>
        /// Static, so the constructor of the latest instance sets the position that Load applies;
        /// both stay at 50 until a constructor runs.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        private int timer_counter;  // this timer is used to automatically close the window after the time expires
        /// <summary>
        /// The initial value is overwritten in Load with 10 or 30 before it is copied into
        /// timer_counter.
        /// </summary>
        private int email_gateway_relay_wait_time_sec = 30;
        private System.Windows.Forms.Timer tmr;

        private bool relay_default_action;  // false = don't relay and close window, true = autorelay and close windows

        private IContainer components = null;
        private Button button_close;
        private Button button_relay;
        private Label label_email_gateway_relay_message;


        /// <summary>
        /// Stores the requested position in the static fields; the window only moves there later,
        /// when Load runs.
        /// </summary>
        public Form44(int screen_position_x, int screen_position_y)
        {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
        }

        private void Form44_Load(object sender, EventArgs e)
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
                string language_section = "email_gateway_relay_popup_";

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

               
                // Any direction value other than exactly "rtl", including a missing one, keeps the
                // left-to-right layout.
                if (form_direction == "rtl")
                {
                    label_email_gateway_relay_message.RightToLeft = RightToLeft.Yes;
                    this.RightToLeft = RightToLeft.Yes;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "button_relay"); ;
                if (translate_text != "")
                {
                    button_relay.Text = translate_text;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "button_close"); ;
                if (translate_text != "")
                {
                    button_close.Text = translate_text;
                }


                translate_text = VarAC.get_localization_text(ini_ui_language, language_section + "label_email_gateway_relay_message"); ;
                if (translate_text != "")
                {
                    label_email_gateway_relay_message.Text = translate_text;
                }


            }

            // --------------------------------------------------
            // end external UI language
            // --------------------------------------------------


            // start timer with default action
            if (VarAC.email_gateway_auto_relay)
            {
                relay_default_action = true;  // auto relay message
                email_gateway_relay_wait_time_sec = 10;  // when auto-close, do it with short wait time
                           
            }
            else
            {
                relay_default_action = false;   // don't relay message
                email_gateway_relay_wait_time_sec = 30; // default wait time before auto-close of window
            }

            // Example: with auto relay on, the counter starts at 10, so the first tick shows RELAY
            // (9) and the tenth tick reaches 0 and closes the window after about ten seconds.
            timer_counter = (int)email_gateway_relay_wait_time_sec;

            this.tmr = new System.Windows.Forms.Timer();
            this.tmr.Tick += new EventHandler(tmr_Tick);
            this.tmr.Interval = 1000;  // every 1000 ms (1 sec)
            this.tmr.Start();
            // A closed window's timer would tick on in the console's loop.
            this.FormClosed += (s, e) => this.tmr.Stop();

            this.DialogResult = DialogResult.None;
            ui_uplift.apply(this, this.button_relay);
        }  // end Form44_Load
        
        /// <summary>
        /// Runs once a second on the UI thread and decrements the counter. Only at exactly zero
        /// does it stop the timer, write the default answer and close; the default button's caption
        /// is then rewritten with the remaining count.
        /// </summary>
        private void tmr_Tick(Object sender, EventArgs e)
        {
            timer_counter -= 1;
            if (timer_counter == 0)
            {
                this.tmr.Stop();
                VarAC.email_gateway_auto_relay_during_this_connection = this.relay_default_action;
                this.Close();
            }

            // Only the button that matches the default answer shows the countdown, so the user
            // sees which choice the timeout will make.
            if (this.relay_default_action)
            {
                this.button_relay.Text = "RELAY (" + timer_counter.ToString() + ")";
            }
            else
            {
                this.button_close.Text = "CLOSE (" + timer_counter.ToString() + ")";
            }

        }  // end tmr_Tick



        /// <summary>
        /// Explicit refusal: stops the countdown so a later tick cannot overwrite this answer with
        /// the default, then closes.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            if (this.tmr != null)
            {
                this.tmr.Stop();
            }
            VarAC.email_gateway_auto_relay_during_this_connection = false;   // don't relay message to email gateway
            this.Close();
        }

        /// <summary>
        /// Explicit acceptance, the mirror of button_close_Click: stops the countdown and sets the
        /// relay flag to true before closing.
        /// </summary>
        private void button_relay_Click(object sender, EventArgs e)
        {
            if (this.tmr != null)
            {
                this.tmr.Stop();
            }
            VarAC.email_gateway_auto_relay_during_this_connection = true;   // relay message to email gateway
            this.Close();
        }

        /// <summary>
        /// Disposes only the designer container; the countdown timer is created in Load and is not
        /// added to it.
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
        /// Designer layout: Relay sits left of Close on a fixed-size window. The message label text
        /// is loaded from the form's resources, so a translated label from Load replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form44));
            this.button_close = new Button();
            this.button_relay = new Button();
            this.label_email_gateway_relay_message = new Label();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Location = new Point(192, 149);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(106, 27);
            this.button_close.TabIndex = 9;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // button_relay
            // 
            this.button_relay.Location = new Point(45, 149);
            this.button_relay.Name = "button_relay";
            this.button_relay.Size = new Size(106, 27);
            this.button_relay.TabIndex = 8;
            this.button_relay.Text = "RELAY";
            this.button_relay.UseVisualStyleBackColor = true;
            this.button_relay.Click += new EventHandler(this.button_relay_Click);
            // 
            // label_email_gateway_relay_message
            // 
            this.label_email_gateway_relay_message.Location = new Point(9, 20);
            this.label_email_gateway_relay_message.Name = "label_email_gateway_relay_message";
            this.label_email_gateway_relay_message.Size = new Size(343, 122);
            this.label_email_gateway_relay_message.TabIndex = 11;
            this.label_email_gateway_relay_message.Text = resources.GetString("label_email_gateway_relay_message.Text");
            // 
            // Form44
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(361, 185);
            this.Controls.Add(this.label_email_gateway_relay_message);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_relay);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "Form44";
            this.Text = "Relay to Email gateway";
            this.Load += new EventHandler(this.Form44_Load);
            this.ResumeLayout(false);
        }

    }
}
