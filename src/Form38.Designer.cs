namespace VarAC
{
    partial class Form38
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form38));
            this.button_lhp = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.label_header = new System.Windows.Forms.Label();
            this.label_snr = new System.Windows.Forms.Label();
            this.label_info = new System.Windows.Forms.Label();
            this.label_lhp = new System.Windows.Forms.Label();
            this.label_frequency_scheduler = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_parked_vmail_peeking = new System.Windows.Forms.Label();
            this.label_ask_only_once = new System.Windows.Forms.Label();
            this.label_last_connections_peeking = new System.Windows.Forms.Label();
            this.checkbox_close_upon_inquiry = new System.Windows.Forms.CheckBox();
            this.label_locator = new System.Windows.Forms.Label();
            this.textbox_lhp_callsign = new System.Windows.Forms.TextBox();
            this.label_lhp_or = new System.Windows.Forms.Label();
            this.button_snr = new System.Windows.Forms.Button();
            this.button_info = new System.Windows.Forms.Button();
            this.button_frequency_scheduler = new System.Windows.Forms.Button();
            this.button_version = new System.Windows.Forms.Button();
            this.button_parked_vmail_peeking = new System.Windows.Forms.Button();
            this.button_last_connections_peeking = new System.Windows.Forms.Button();
            this.button_locator = new System.Windows.Forms.Button();
            this.button_lhp_all = new System.Windows.Forms.Button();
            this.button_lhp_callsign = new System.Windows.Forms.Button();
            this.button_gps = new System.Windows.Forms.Button();
            this.label_email_gateway_address = new System.Windows.Forms.Label();
            this.button_email_gateway_address = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_lhp
            // 
            this.button_lhp.BackColor = System.Drawing.Color.PowderBlue;
            this.button_lhp.Location = new System.Drawing.Point(11, 163);
            this.button_lhp.Margin = new System.Windows.Forms.Padding(2);
            this.button_lhp.Name = "button_lhp";
            this.button_lhp.Size = new System.Drawing.Size(269, 34);
            this.button_lhp.TabIndex = 410;
            this.button_lhp.Text = "LAST HEARD PEEKING";
            this.button_lhp.UseVisualStyleBackColor = false;
            this.button_lhp.Click += new System.EventHandler(this.button_lhp_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_close.BackColor = System.Drawing.Color.PowderBlue;
            this.button_close.Location = new System.Drawing.Point(311, 393);
            this.button_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(101, 41);
            this.button_close.TabIndex = 413;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_header
            // 
            this.label_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_header.Location = new System.Drawing.Point(23, 9);
            this.label_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_header.Name = "label_header";
            this.label_header.Size = new System.Drawing.Size(663, 43);
            this.label_header.TabIndex = 414;
            this.label_header.Text = "To inquire about specific details from the station you’re connected with,\r\nclick any of the buttons below.";
            this.label_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_snr
            // 
            this.label_snr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_snr.Location = new System.Drawing.Point(296, 53);
            this.label_snr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_snr.Name = "label_snr";
            this.label_snr.Size = new System.Drawing.Size(426, 43);
            this.label_snr.TabIndex = 415;
            this.label_snr.Text = "Inquire your report (SNR).\r\nYour partner will send your last SNR automatically";
            this.label_snr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_info
            // 
            this.label_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_info.Location = new System.Drawing.Point(296, 88);
            this.label_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(426, 43);
            this.label_info.TabIndex = 416;
            this.label_info.Text = "Inquire the information of your QSO partner\r\nincluding Name, QTH, Locator and Rig.";
            this.label_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lhp
            // 
            this.label_lhp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lhp.Location = new System.Drawing.Point(296, 159);
            this.label_lhp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_lhp.Name = "label_lhp";
            this.label_lhp.Size = new System.Drawing.Size(426, 43);
            this.label_lhp.TabIndex = 417;
            this.label_lhp.Text = "Ask the station you’re connected with for its list of recently heard stations and find out when a specific callsign was last heard.";
            this.label_lhp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_frequency_scheduler
            // 
            this.label_frequency_scheduler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_frequency_scheduler.Location = new System.Drawing.Point(296, 193);
            this.label_frequency_scheduler.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_frequency_scheduler.Name = "label_frequency_scheduler";
            this.label_frequency_scheduler.Size = new System.Drawing.Size(426, 43);
            this.label_frequency_scheduler.TabIndex = 418;
            this.label_frequency_scheduler.Text = "Inquire about the frequency schedule of the station you’re connected with (*)";
            this.label_frequency_scheduler.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_version
            // 
            this.label_version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_version.Location = new System.Drawing.Point(296, 230);
            this.label_version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(426, 43);
            this.label_version.TabIndex = 419;
            this.label_version.Text = "Ask for the VarAC and VARA version details from the station you’re connected with.";
            this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_parked_vmail_peeking
            // 
            this.label_parked_vmail_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_parked_vmail_peeking.Location = new System.Drawing.Point(296, 265);
            this.label_parked_vmail_peeking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_parked_vmail_peeking.Name = "label_parked_vmail_peeking";
            this.label_parked_vmail_peeking.Size = new System.Drawing.Size(426, 43);
            this.label_parked_vmail_peeking.TabIndex = 421;
            this.label_parked_vmail_peeking.Text = "Check if your parked VMail have been delivered. Shows up to last 10 Vmails from the past 30 days (*)";
            this.label_parked_vmail_peeking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ask_only_once
            // 
            this.label_ask_only_once.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ask_only_once.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ask_only_once.Location = new System.Drawing.Point(429, 391);
            this.label_ask_only_once.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ask_only_once.Name = "label_ask_only_once";
            this.label_ask_only_once.Size = new System.Drawing.Size(293, 43);
            this.label_ask_only_once.TabIndex = 422;
            this.label_ask_only_once.Text = "(*) Can be requested only once during a connection.";
            this.label_ask_only_once.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_last_connections_peeking
            // 
            this.label_last_connections_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_last_connections_peeking.Location = new System.Drawing.Point(296, 304);
            this.label_last_connections_peeking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_last_connections_peeking.Name = "label_last_connections_peeking";
            this.label_last_connections_peeking.Size = new System.Drawing.Size(426, 42);
            this.label_last_connections_peeking.TabIndex = 424;
            this.label_last_connections_peeking.Text = "Request the last 5 connections. The connected station must have EmComm mode enabled.";
            this.label_last_connections_peeking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkbox_close_upon_inquiry
            // 
            this.checkbox_close_upon_inquiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkbox_close_upon_inquiry.AutoSize = true;
            this.checkbox_close_upon_inquiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_close_upon_inquiry.Location = new System.Drawing.Point(12, 416);
            this.checkbox_close_upon_inquiry.Name = "checkbox_close_upon_inquiry";
            this.checkbox_close_upon_inquiry.Size = new System.Drawing.Size(112, 17);
            this.checkbox_close_upon_inquiry.TabIndex = 425;
            this.checkbox_close_upon_inquiry.Text = "Close upon inquiry";
            this.checkbox_close_upon_inquiry.UseVisualStyleBackColor = true;
            this.checkbox_close_upon_inquiry.CheckedChanged += new System.EventHandler(this.checkbox_close_upon_inquiry_CheckedChanged);
            // 
            // label_locator
            // 
            this.label_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_locator.Location = new System.Drawing.Point(296, 124);
            this.label_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_locator.Name = "label_locator";
            this.label_locator.Size = new System.Drawing.Size(426, 43);
            this.label_locator.TabIndex = 427;
            this.label_locator.Text = "Inquire location data";
            this.label_locator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_lhp_callsign
            // 
            this.textbox_lhp_callsign.Location = new System.Drawing.Point(194, 170);
            this.textbox_lhp_callsign.Name = "textbox_lhp_callsign";
            this.textbox_lhp_callsign.Size = new System.Drawing.Size(86, 20);
            this.textbox_lhp_callsign.TabIndex = 430;
            this.textbox_lhp_callsign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textbox_lhp_callsign.Visible = false;
            this.textbox_lhp_callsign.TextChanged += new System.EventHandler(this.textbox_lhp_callsign_TextChanged);
            // 
            // label_lhp_or
            // 
            this.label_lhp_or.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lhp_or.Location = new System.Drawing.Point(76, 171);
            this.label_lhp_or.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_lhp_or.Name = "label_lhp_or";
            this.label_lhp_or.Size = new System.Drawing.Size(33, 17);
            this.label_lhp_or.TabIndex = 431;
            this.label_lhp_or.Text = "or";
            this.label_lhp_or.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_lhp_or.Visible = false;
            // 
            // button_snr
            // 
            this.button_snr.BackColor = System.Drawing.Color.PowderBlue;
            this.button_snr.Location = new System.Drawing.Point(11, 58);
            this.button_snr.Margin = new System.Windows.Forms.Padding(2);
            this.button_snr.Name = "button_snr";
            this.button_snr.Size = new System.Drawing.Size(269, 34);
            this.button_snr.TabIndex = 408;
            this.button_snr.Text = "SNR REPORT";
            this.button_snr.UseVisualStyleBackColor = false;
            this.button_snr.Click += new System.EventHandler(this.button_snr_Click);
            // 
            // button_info
            // 
            this.button_info.BackColor = System.Drawing.Color.PowderBlue;
            this.button_info.Location = new System.Drawing.Point(11, 93);
            this.button_info.Margin = new System.Windows.Forms.Padding(2);
            this.button_info.Name = "button_info";
            this.button_info.Size = new System.Drawing.Size(269, 34);
            this.button_info.TabIndex = 409;
            this.button_info.Text = "INFORMATION";
            this.button_info.UseVisualStyleBackColor = false;
            this.button_info.Click += new System.EventHandler(this.button_info_Click);
            // 
            // button_frequency_scheduler
            // 
            this.button_frequency_scheduler.BackColor = System.Drawing.Color.PowderBlue;
            this.button_frequency_scheduler.Location = new System.Drawing.Point(11, 199);
            this.button_frequency_scheduler.Margin = new System.Windows.Forms.Padding(2);
            this.button_frequency_scheduler.Name = "button_frequency_scheduler";
            this.button_frequency_scheduler.Size = new System.Drawing.Size(269, 34);
            this.button_frequency_scheduler.TabIndex = 411;
            this.button_frequency_scheduler.Text = "FREQ, SCHEDULER PEEKING";
            this.button_frequency_scheduler.UseVisualStyleBackColor = false;
            this.button_frequency_scheduler.Click += new System.EventHandler(this.button_frequency_scheduler_Click);
            // 
            // button_version
            // 
            this.button_version.BackColor = System.Drawing.Color.PowderBlue;
            this.button_version.Location = new System.Drawing.Point(11, 235);
            this.button_version.Margin = new System.Windows.Forms.Padding(2);
            this.button_version.Name = "button_version";
            this.button_version.Size = new System.Drawing.Size(269, 34);
            this.button_version.TabIndex = 412;
            this.button_version.Text = "VERSION";
            this.button_version.UseVisualStyleBackColor = false;
            this.button_version.Click += new System.EventHandler(this.button_version_Click);
            // 
            // button_parked_vmail_peeking
            // 
            this.button_parked_vmail_peeking.BackColor = System.Drawing.Color.PowderBlue;
            this.button_parked_vmail_peeking.Location = new System.Drawing.Point(11, 271);
            this.button_parked_vmail_peeking.Margin = new System.Windows.Forms.Padding(2);
            this.button_parked_vmail_peeking.Name = "button_parked_vmail_peeking";
            this.button_parked_vmail_peeking.Size = new System.Drawing.Size(269, 34);
            this.button_parked_vmail_peeking.TabIndex = 420;
            this.button_parked_vmail_peeking.Text = "PARKED VMAIL PEEKING";
            this.button_parked_vmail_peeking.UseVisualStyleBackColor = false;
            this.button_parked_vmail_peeking.Click += new System.EventHandler(this.button_parked_vmail_peeking_Click);
            // 
            // button_last_connections_peeking
            // 
            this.button_last_connections_peeking.BackColor = System.Drawing.Color.PowderBlue;
            this.button_last_connections_peeking.Location = new System.Drawing.Point(11, 308);
            this.button_last_connections_peeking.Margin = new System.Windows.Forms.Padding(2);
            this.button_last_connections_peeking.Name = "button_last_connections_peeking";
            this.button_last_connections_peeking.Size = new System.Drawing.Size(269, 34);
            this.button_last_connections_peeking.TabIndex = 423;
            this.button_last_connections_peeking.Text = "LAST CONNECTIONS PEEKING";
            this.button_last_connections_peeking.UseVisualStyleBackColor = false;
            this.button_last_connections_peeking.Click += new System.EventHandler(this.button_last_connections_peeking_Click);
            // 
            // button_locator
            // 
            this.button_locator.BackColor = System.Drawing.Color.PowderBlue;
            this.button_locator.Location = new System.Drawing.Point(11, 128);
            this.button_locator.Margin = new System.Windows.Forms.Padding(2);
            this.button_locator.Name = "button_locator";
            this.button_locator.Size = new System.Drawing.Size(133, 34);
            this.button_locator.TabIndex = 426;
            this.button_locator.Text = "LOCATOR";
            this.button_locator.UseVisualStyleBackColor = false;
            this.button_locator.Click += new System.EventHandler(this.button_locator_Click);
            // 
            // button_lhp_all
            // 
            this.button_lhp_all.BackColor = System.Drawing.Color.PowderBlue;
            this.button_lhp_all.Location = new System.Drawing.Point(11, 170);
            this.button_lhp_all.Margin = new System.Windows.Forms.Padding(2);
            this.button_lhp_all.Name = "button_lhp_all";
            this.button_lhp_all.Size = new System.Drawing.Size(67, 21);
            this.button_lhp_all.TabIndex = 428;
            this.button_lhp_all.Text = "ALL";
            this.button_lhp_all.UseVisualStyleBackColor = false;
            this.button_lhp_all.Visible = false;
            this.button_lhp_all.Click += new System.EventHandler(this.button_lhp_all_Click);
            // 
            // button_lhp_callsign
            // 
            this.button_lhp_callsign.BackColor = System.Drawing.Color.PowderBlue;
            this.button_lhp_callsign.Location = new System.Drawing.Point(104, 169);
            this.button_lhp_callsign.Margin = new System.Windows.Forms.Padding(2);
            this.button_lhp_callsign.Name = "button_lhp_callsign";
            this.button_lhp_callsign.Size = new System.Drawing.Size(85, 21);
            this.button_lhp_callsign.TabIndex = 429;
            this.button_lhp_callsign.Text = "CALLSIGN";
            this.button_lhp_callsign.UseVisualStyleBackColor = false;
            this.button_lhp_callsign.Visible = false;
            this.button_lhp_callsign.Click += new System.EventHandler(this.button_lhp_callsign_Click);
            // 
            // button_gps
            // 
            this.button_gps.BackColor = System.Drawing.Color.PowderBlue;
            this.button_gps.Location = new System.Drawing.Point(147, 128);
            this.button_gps.Margin = new System.Windows.Forms.Padding(2);
            this.button_gps.Name = "button_gps";
            this.button_gps.Size = new System.Drawing.Size(133, 34);
            this.button_gps.TabIndex = 432;
            this.button_gps.Text = "GPS";
            this.button_gps.UseVisualStyleBackColor = false;
            this.button_gps.Click += new System.EventHandler(this.button_gps_Click);
            // 
            // label_email_gateway_address
            // 
            this.label_email_gateway_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_email_gateway_address.Location = new System.Drawing.Point(297, 342);
            this.label_email_gateway_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_gateway_address.Name = "label_email_gateway_address";
            this.label_email_gateway_address.Size = new System.Drawing.Size(426, 42);
            this.label_email_gateway_address.TabIndex = 434;
            this.label_email_gateway_address.Text = "Ask for the email gateway address so you can send an email to it and have it forwarded to the desired station.";
            this.label_email_gateway_address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_email_gateway_address
            // 
            this.button_email_gateway_address.BackColor = System.Drawing.Color.PowderBlue;
            this.button_email_gateway_address.Location = new System.Drawing.Point(12, 346);
            this.button_email_gateway_address.Margin = new System.Windows.Forms.Padding(2);
            this.button_email_gateway_address.Name = "button_email_gateway_address";
            this.button_email_gateway_address.Size = new System.Drawing.Size(269, 34);
            this.button_email_gateway_address.TabIndex = 433;
            this.button_email_gateway_address.Text = "EMAIL GATEWAY ADDRESS";
            this.button_email_gateway_address.UseVisualStyleBackColor = false;
            this.button_email_gateway_address.Click += new System.EventHandler(this.button_email_gateway_address_Click);
            // 
            // Form38
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(733, 445);
            this.Controls.Add(this.label_email_gateway_address);
            this.Controls.Add(this.button_email_gateway_address);
            this.Controls.Add(this.button_gps);
            this.Controls.Add(this.textbox_lhp_callsign);
            this.Controls.Add(this.button_lhp_callsign);
            this.Controls.Add(this.button_lhp_all);
            this.Controls.Add(this.label_locator);
            this.Controls.Add(this.button_locator);
            this.Controls.Add(this.checkbox_close_upon_inquiry);
            this.Controls.Add(this.label_last_connections_peeking);
            this.Controls.Add(this.button_last_connections_peeking);
            this.Controls.Add(this.label_parked_vmail_peeking);
            this.Controls.Add(this.button_parked_vmail_peeking);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_frequency_scheduler);
            this.Controls.Add(this.label_lhp);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.label_snr);
            this.Controls.Add(this.label_header);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_version);
            this.Controls.Add(this.button_frequency_scheduler);
            this.Controls.Add(this.button_info);
            this.Controls.Add(this.button_snr);
            this.Controls.Add(this.label_ask_only_once);
            this.Controls.Add(this.label_lhp_or);
            this.Controls.Add(this.button_lhp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form38";
            this.Text = "Inquire";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form38_FormClosing);
            this.Load += new System.EventHandler(this.Form38_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button button_lhp;
        public System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_header;
        private System.Windows.Forms.Label label_snr;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Label label_lhp;
        private System.Windows.Forms.Label label_frequency_scheduler;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_parked_vmail_peeking;
        private System.Windows.Forms.Label label_ask_only_once;
        private System.Windows.Forms.Label label_last_connections_peeking;
        private System.Windows.Forms.CheckBox checkbox_close_upon_inquiry;
        private System.Windows.Forms.Label label_locator;
        private System.Windows.Forms.TextBox textbox_lhp_callsign;
        private System.Windows.Forms.Label label_lhp_or;
        public System.Windows.Forms.Button button_snr;
        public System.Windows.Forms.Button button_info;
        public System.Windows.Forms.Button button_frequency_scheduler;
        public System.Windows.Forms.Button button_version;
        public System.Windows.Forms.Button button_parked_vmail_peeking;
        public System.Windows.Forms.Button button_last_connections_peeking;
        public System.Windows.Forms.Button button_locator;
        public System.Windows.Forms.Button button_lhp_all;
        public System.Windows.Forms.Button button_lhp_callsign;
        public System.Windows.Forms.Button button_gps;
        private System.Windows.Forms.Label label_email_gateway_address;
        public System.Windows.Forms.Button button_email_gateway_address;
    }
}
