/*
 * Shows a license prompt, either for an expired license or, when no_license is set, for a missing
 * one, and lets the user paste a license code. Load first applies optional localized texts and
 * right-to-left layout, then fills in the software name. Every edit of the code box re-verifies
 * the code, shows the decoded details or an error, and enables continue only for a valid,
 * unexpired code. Continue saves the code and its callsign to the main ini file and restarts the
 * application, while close and contact support exit it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public class Form53 : Form
    {
        /// <summary>
        /// Load moves the form to this position, replacing any placement set in
        /// InitializeComponent.
        /// </summary>
        public int start_screen_position_x = 50;
        public int start_screen_position_y = 50;
        public int days_left;
        /// <summary>
        /// Filled as an out value by each verification in textbox_license_code_TextChanged, so it
        /// holds the callsign from the latest text; button_continue_Click saves it, and that button
        /// is only enabled after a valid, unexpired code.
        /// </summary>
        public string license_callsign;
        /// <summary>
        /// When true, Load replaces the expired-license header and window title with
        /// text_no_license_title.
        /// </summary>
        public bool no_license;
        
        /// <summary>
        /// These three messages are defaults that Load may replace with localized strings; they are
        /// shown later by Load and by the TextChanged handler.
        /// </summary>
        private string text_no_license_title = "Enter a license code";
        private string text_license_expired = "ERROR: This license code has expired. Please enter a new license code..";
        private string text_license_invalid = "ERROR: Invalid License code. Please make sure you pasted the entire code.";

        private System.ComponentModel.IContainer components = null;
        private Button button_contact_support;
        private Button button_close;
        private Label label_license_expired_header;
        private Label label_license_expired_info;
        private TextBox textbox_license_status;
        private Label label_license_status;
        private TextBox textbox_license_code;
        private Label label_license_code;
        private Button button_continue;

        /// <summary>
        /// Stores the position and mode before InitializeComponent; none of them take effect until
        /// the Load event.
        /// </summary>
        public Form53(int screen_position_x, int screen_position_y, bool set_no_license)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            no_license = set_no_license;
            InitializeComponent();
        }
        
        private void Form53_Load(object sender, EventArgs e)
        {
            // Shared open flag; button_close_Click sets it back to false.
            VarAC.license_expiration_alert_form_is_open = true;
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            //LOCALIZATION
            if (VarAC.ui_language_from_file)
            {
                IniFile localization = new IniFile(VarAC.ui_language_file_path);
                string localized_text = "";
                // Every lookup key is this prefix plus a control or text name, e.g.
                // "license_expired_" + "button_close".
                string section_id = "license_expired_";

                //set globaal text directionality
                string text_direction = "ltr";

                // An empty lookup keeps "ltr", and any value other than exactly "rtl" leaves the
                // layout left to right.
                localized_text = VarAC.get_localization_text(localization, section_id + "direction");
                if (localized_text != "")
                {
                    text_direction = localized_text;
                }

                //set text_direction control according to ini setting
                if (text_direction == "rtl")
                {
                    // Only these four labels flip; the buttons and text boxes keep their layout.
                    label_license_expired_header.RightToLeft = RightToLeft.Yes;
                    label_license_expired_info.RightToLeft = RightToLeft.Yes;
                    label_license_status.RightToLeft = RightToLeft.Yes;
                    label_license_code.RightToLeft = RightToLeft.Yes;
                }

                //set text according to ini file
                localized_text = VarAC.get_localization_text(localization, section_id + "form_title");
                // Each lookup below follows one rule: an empty result keeps the designer or
                // default text, so a partial language file overrides only the keys it contains.
                if (localized_text != "")
                {
                    this.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_license_expired_header");
                if (localized_text != "")
                {
                    label_license_expired_header.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_license_expired_info");
                if (localized_text != "")
                {
                    label_license_expired_info.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_license_status");
                if (localized_text != "")
                {
                    label_license_status.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_license_code");
                if (localized_text != "")
                {
                    label_license_code.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "button_contact_support");
                if (localized_text != "")
                {
                    button_contact_support.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "button_close");
                if (localized_text != "")
                {
                    button_close.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "button_continue");
                if (localized_text != "")
                {
                    button_continue.Text = localized_text;
                }

                // The three messages are stored rather than shown, because they are displayed
                // later by the no-license branch or by license validation.
                localized_text = VarAC.get_localization_text(localization, section_id + "text_no_license_title");
                if (localized_text != "")
                {
                    text_no_license_title = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "text_license_expired");
                if (localized_text != "")
                {
                    text_license_expired = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "text_license_invalid");
                if (localized_text != "")
                {
                    text_license_invalid = localized_text;
                }
            }

            // Runs after localization so a translated info text can also carry the
            // {{software_name}} placeholder.
            label_license_expired_info.Text = label_license_expired_info.Text.Replace("{{software_name}}", VarAC.software_name);

            // Comes after localization, so the no-license title, localized or not, replaces both
            // the header and the localized form_title.
            if (no_license)
            {
                label_license_expired_header.Text = text_no_license_title;
                this.Text = text_no_license_title;
            }

            // Called last, after every text and direction change.
            ui_uplift.apply(this, button_continue);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Clears the open flag before the whole application exits.
            VarAC.license_expiration_alert_form_is_open = false;
            Application.Exit();
        }

        private void button_contact_support_Click(object sender, EventArgs e)
        {
            // Appends "/contact" to the shared website address, passes it to Process.Start, then
            // exits the application.
            System.Diagnostics.Process.Start(VarAC.varac_website_address + "/contact");
            Application.Exit();
        }

        private void button_continue_Click(object sender, EventArgs e)
        {
            // Writes the typed code and the callsign from its latest verification to the main ini
            // file, using the KEYS and MY_INFO sections, before restarting.
            IniFile varac_ini = new IniFile(VarAC.varac_ini_file);
            varac_ini.Write("License", textbox_license_code.Text, "KEYS");
            varac_ini.Write("Mycall", license_callsign, "MY_INFO");

            // Set before Application.Restart, so the flag is already true while that call shuts
            // the application down.
            VarAC.user_perform_application_restart = true;
            Application.Restart();
        }

        /// <summary>
        /// Re-verifies the whole code on every text change, whether a keystroke or a paste, so the
        /// status box and the continue button follow the current text.
        /// </summary>
        private void textbox_license_code_TextChanged(object sender, EventArgs e)
        {
            //perform license verification upon license code input
            int license_package_id = -1;
            string license_package_name = "";
            // The starting values of license_package_id, license_expiration and license_modem are
            // replaced, because verify_license_code must assign its out arguments.
            DateTime license_expiration = DateTime.MinValue;
            int license_modem = 1;

            // Checks the code against the shared public key and returns the callsign, package id,
            // expiration and modem id through out parameters; license_callsign is the form field,
            // so it changes even when the code is invalid.
            bool isValid = VarAC.verify_license_code(textbox_license_code.Text, VarAC.license_public_key, out license_callsign, out license_package_id, out license_expiration, out license_modem);

            if (isValid == true)
            {
                // Ids 1 to 4 pick one of four package-name fields; any other id leaves the name
                // empty while the numeric id is still shown, e.g. id 7 prints an empty name
                // followed by "(Package ID: 7)".
                switch (license_package_id)
                {
                    case 1:
                        license_package_name = VarAC.sylario_package_name_id_1;
                        break;
                    case 2:
                        license_package_name = VarAC.sylario_package_name_id_2;
                        break;
                    case 3:
                        license_package_name = VarAC.sylario_package_name_id_3;
                        break;
                    case 4:
                        license_package_name = VarAC.sylario_package_name_id_4;
                        break;
                }

                string license_modem_name = "";
                // Modem ids 1 to 3 map to fixed names; any other id leaves the Modem line blank.
                switch (license_modem)
                {
                    case 1:
                        license_modem_name = "Pactor";
                        break;
                    case 2:
                        license_modem_name = "VARA";
                        break;
                    case 3:
                        license_modem_name = "FalconWave";
                        break;
                }

                //license valid, print results and enable continue button
                string license_status = "";
                // Only the date part of the expiration is printed, as yyyy-MM-dd.
                license_status = license_status + "Callsign: " + license_callsign + Environment.NewLine
                    + "Package: " + VarAC.software_name + " " + license_package_name + " (Package ID: " + license_package_id.ToString() + ")" + Environment.NewLine
                    + "Modem: " + license_modem_name + Environment.NewLine
                    + "Expiration time: " + license_expiration.ToString("yyyy-MM-dd");

                textbox_license_status.Text = license_status;

                // Only Item1 of the returned tuple is used. When it is false, the expired message
                // replaces the details just shown, so a valid signature alone does not enable
                // continue.
                var expiration_result = VarAC.check_license_expiration(license_expiration);
                if (expiration_result.Item1 == false)
                {
                    textbox_license_status.Text = text_license_expired;
                    button_continue.Enabled = false;
                }
                else
                {
                    button_continue.Enabled = true;
                }
            }
            else
            {
                //license invalid, print error and disable continue button
                button_continue.Enabled = false;
                // Shows the invalid message and keeps continue disabled until a later edit
                // verifies.
                textbox_license_status.Text = text_license_invalid;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls in pixel coordinates with DPI scaling; button_continue starts
        /// disabled and the status box is read-only, so only the TextChanged handler can enable
        /// continuing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form53));
            this.button_contact_support = new Button();
            this.button_close = new Button();
            this.label_license_expired_header = new Label();
            this.label_license_expired_info = new Label();
            this.textbox_license_status = new TextBox();
            this.label_license_status = new Label();
            this.textbox_license_code = new TextBox();
            this.label_license_code = new Label();
            this.button_continue = new Button();
            this.SuspendLayout();
            // 
            // button_contact_support
            // 
            this.button_contact_support.BackColor = Color.PowderBlue;
            this.button_contact_support.Location = new Point(14, 266);
            this.button_contact_support.Name = "button_contact_support";
            this.button_contact_support.Size = new Size(151, 39);
            this.button_contact_support.TabIndex = 435;
            this.button_contact_support.Text = "CONTACT SUPPORT";
            this.button_contact_support.UseVisualStyleBackColor = false;
            this.button_contact_support.Click += new EventHandler(this.button_contact_support_Click);
            // 
            // button_close
            // 
            this.button_close.BackColor = Color.PowderBlue;
            this.button_close.Location = new Point(358, 266);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(151, 37);
            this.button_close.TabIndex = 432;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // label_license_expired_header
            // 
            this.label_license_expired_header.BackColor = Color.DarkRed;
            this.label_license_expired_header.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_license_expired_header.ForeColor = Color.White;
            this.label_license_expired_header.Location = new Point(11, 9);
            this.label_license_expired_header.Margin = new Padding(2, 0, 2, 0);
            this.label_license_expired_header.Name = "label_license_expired_header";
            this.label_license_expired_header.Size = new Size(499, 46);
            this.label_license_expired_header.TabIndex = 434;
            this.label_license_expired_header.Text = "Your license has expired!";
            this.label_license_expired_header.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_license_expired_info
            // 
            this.label_license_expired_info.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_license_expired_info.Location = new Point(10, 70);
            this.label_license_expired_info.Margin = new Padding(2, 0, 2, 0);
            this.label_license_expired_info.Name = "label_license_expired_info";
            this.label_license_expired_info.Size = new Size(500, 48);
            this.label_license_expired_info.TabIndex = 433;
            this.label_license_expired_info.Text = "Please contact {{software_name}} support to renew your license, or enter your license code here.";
            this.label_license_expired_info.TextAlign = ContentAlignment.TopCenter;
            // 
            // textbox_license_status
            // 
            this.textbox_license_status.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textbox_license_status.Location = new Point(149, 166);
            this.textbox_license_status.Margin = new Padding(2);
            this.textbox_license_status.Multiline = true;
            this.textbox_license_status.Name = "textbox_license_status";
            this.textbox_license_status.ReadOnly = true;
            this.textbox_license_status.Size = new Size(360, 77);
            this.textbox_license_status.TabIndex = 439;
            // 
            // label_license_status
            // 
            this.label_license_status.AutoSize = true;
            this.label_license_status.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_license_status.Location = new Point(13, 172);
            this.label_license_status.Margin = new Padding(2, 0, 2, 0);
            this.label_license_status.Name = "label_license_status";
            this.label_license_status.Size = new Size(78, 13);
            this.label_license_status.TabIndex = 438;
            this.label_license_status.Text = "License status:";
            // 
            // textbox_license_code
            // 
            this.textbox_license_code.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textbox_license_code.Location = new Point(147, 133);
            this.textbox_license_code.Margin = new Padding(2);
            this.textbox_license_code.Name = "textbox_license_code";
            this.textbox_license_code.Size = new Size(362, 20);
            this.textbox_license_code.TabIndex = 437;
            this.textbox_license_code.TextChanged += new EventHandler(this.textbox_license_code_TextChanged);
            // 
            // label_license_code
            // 
            this.label_license_code.AutoSize = true;
            this.label_license_code.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_license_code.Location = new Point(13, 136);
            this.label_license_code.Margin = new Padding(2, 0, 2, 0);
            this.label_license_code.Name = "label_license_code";
            this.label_license_code.Size = new Size(98, 13);
            this.label_license_code.TabIndex = 436;
            this.label_license_code.Text = "Enter license code:";
            // 
            // button_continue
            // 
            this.button_continue.BackColor = Color.PowderBlue;
            this.button_continue.Enabled = false;
            this.button_continue.Location = new Point(185, 266);
            this.button_continue.Name = "button_continue";
            this.button_continue.Size = new Size(151, 37);
            this.button_continue.TabIndex = 440;
            this.button_continue.Text = "CONTINUE";
            this.button_continue.UseVisualStyleBackColor = false;
            this.button_continue.Click += new EventHandler(this.button_continue_Click);
            // 
            // Form53
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(521, 316);
            this.Controls.Add(this.button_continue);
            this.Controls.Add(this.textbox_license_status);
            this.Controls.Add(this.label_license_status);
            this.Controls.Add(this.textbox_license_code);
            this.Controls.Add(this.label_license_code);
            this.Controls.Add(this.button_contact_support);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_license_expired_header);
            this.Controls.Add(this.label_license_expired_info);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form53";
            this.Text = "Your license has expired.";
            this.Load += new EventHandler(this.Form53_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
