namespace VarAC
{
    partial class Form10
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.label_scan_freq_frequency = new System.Windows.Forms.Label();
            this.label_scan_freq_what_is_wait_time = new System.Windows.Forms.Label();
            this.label_scan_freq_enabled = new System.Windows.Forms.Label();
            this.label_scan_freq_what_is_send_beacon = new System.Windows.Forms.Label();
            this.label_scan_freq_what_is_tune_antenna = new System.Windows.Forms.Label();
            this.label_scan_freq_what_is_start_end_utc_time = new System.Windows.Forms.Label();
            this.label_frequency_scheduler_info = new System.Windows.Forms.Label();
            this.label_scan_freq_row_1 = new System.Windows.Forms.Label();
            this.textbox_scan_freq1 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_1 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_1 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_1 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_1 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_1 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_1 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_2 = new System.Windows.Forms.Label();
            this.textbox_scan_freq2 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_2 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_2 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_2 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_2 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_2 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_3 = new System.Windows.Forms.Label();
            this.textbox_scan_freq3 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_3 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_3 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_3 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_3 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_3 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_3 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_4 = new System.Windows.Forms.Label();
            this.textbox_scan_freq4 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_4 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_4 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_4 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_4 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_4 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_4 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_5 = new System.Windows.Forms.Label();
            this.textbox_scan_freq5 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_5 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_5 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_5 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_5 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_5 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_5 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_6 = new System.Windows.Forms.Label();
            this.textbox_scan_freq6 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_6 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_6 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_6 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_6 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_6 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_6 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_7 = new System.Windows.Forms.Label();
            this.textbox_scan_freq7 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_7 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_7 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_7 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_7 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_7 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_7 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_8 = new System.Windows.Forms.Label();
            this.textbox_scan_freq8 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_8 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_8 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_8 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_8 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_8 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_8 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_9 = new System.Windows.Forms.Label();
            this.textbox_scan_freq9 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_9 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_9 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_9 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_9 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_9 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_9 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_10 = new System.Windows.Forms.Label();
            this.textbox_scan_freq10 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_10 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_10 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_10 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_10 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_10 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_10 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_11 = new System.Windows.Forms.Label();
            this.textbox_scan_freq11 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_11 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_11 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_11 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_11 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_11 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_11 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_12 = new System.Windows.Forms.Label();
            this.textbox_scan_freq12 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_12 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_12 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_12 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_12 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_12 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_12 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_13 = new System.Windows.Forms.Label();
            this.textbox_scan_freq13 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_13 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_13 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_13 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_13 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_13 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_13 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_14 = new System.Windows.Forms.Label();
            this.textbox_scan_freq14 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_14 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_14 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_14 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_14 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_14 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_14 = new System.Windows.Forms.MaskedTextBox();
            this.label_scan_freq_row_15 = new System.Windows.Forms.Label();
            this.textbox_scan_freq15 = new System.Windows.Forms.TextBox();
            this.combobox_scan_wait_time_15 = new System.Windows.Forms.ComboBox();
            this.checkbox_scan_freq_enabled_15 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_send_beacon_15 = new System.Windows.Forms.CheckBox();
            this.checkbox_scan_freq_tune_antenna_15 = new System.Windows.Forms.CheckBox();
            this.maskedtextbox_scan_freq_start_utc_time_15 = new System.Windows.Forms.MaskedTextBox();
            this.maskedtextbox_scan_freq_end_utc_time_15 = new System.Windows.Forms.MaskedTextBox();
            this.label_frequency_scheduler_startup_mode = new System.Windows.Forms.Label();
            this.combobox_frequency_scheduler_startup_mode = new System.Windows.Forms.ComboBox();
            this.label_scan_freq_what_is_busy_hold_time_seconds = new System.Windows.Forms.Label();
            this.combobox_busy_hold_time_seconds = new System.Windows.Forms.ComboBox();
            this.checkbox_freq_scan_announce = new System.Windows.Forms.CheckBox();
            this.what_is_freq_scan_announce = new System.Windows.Forms.Label();
            this.button_save_and_close = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_scan_freq_frequency
            // 
            this.label_scan_freq_frequency.AutoSize = true;
            this.label_scan_freq_frequency.Location = new System.Drawing.Point(40, 40);
            this.label_scan_freq_frequency.Name = "label_scan_freq_frequency";
            this.label_scan_freq_frequency.TabIndex = 2;
            this.label_scan_freq_frequency.Text = "FREQUENCY (Hz)";
            // 
            // label_scan_freq_what_is_wait_time
            // 
            this.label_scan_freq_what_is_wait_time.AutoSize = true;
            this.label_scan_freq_what_is_wait_time.Location = new System.Drawing.Point(150, 40);
            this.label_scan_freq_what_is_wait_time.Name = "label_scan_freq_what_is_wait_time";
            this.label_scan_freq_what_is_wait_time.TabIndex = 3;
            this.label_scan_freq_what_is_wait_time.Text = "DWELL (s) ?";
            this.label_scan_freq_what_is_wait_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_scan_freq_what_is_wait_time.Click += new System.EventHandler(this.label_scan_freq_what_is_wait_time_Click);
            // 
            // label_scan_freq_enabled
            // 
            this.label_scan_freq_enabled.AutoSize = true;
            this.label_scan_freq_enabled.Location = new System.Drawing.Point(218, 40);
            this.label_scan_freq_enabled.Name = "label_scan_freq_enabled";
            this.label_scan_freq_enabled.TabIndex = 4;
            this.label_scan_freq_enabled.Text = "ACTIVE";
            // 
            // label_scan_freq_what_is_send_beacon
            // 
            this.label_scan_freq_what_is_send_beacon.AutoSize = true;
            this.label_scan_freq_what_is_send_beacon.Location = new System.Drawing.Point(274, 40);
            this.label_scan_freq_what_is_send_beacon.Name = "label_scan_freq_what_is_send_beacon";
            this.label_scan_freq_what_is_send_beacon.TabIndex = 5;
            this.label_scan_freq_what_is_send_beacon.Text = "BEACON ?";
            this.label_scan_freq_what_is_send_beacon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_scan_freq_what_is_send_beacon.Click += new System.EventHandler(this.label_scan_freq_what_is_send_beacon_Click);
            // 
            // label_scan_freq_what_is_tune_antenna
            // 
            this.label_scan_freq_what_is_tune_antenna.AutoSize = true;
            this.label_scan_freq_what_is_tune_antenna.Location = new System.Drawing.Point(336, 40);
            this.label_scan_freq_what_is_tune_antenna.Name = "label_scan_freq_what_is_tune_antenna";
            this.label_scan_freq_what_is_tune_antenna.TabIndex = 6;
            this.label_scan_freq_what_is_tune_antenna.Text = "TUNE ?";
            this.label_scan_freq_what_is_tune_antenna.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_scan_freq_what_is_tune_antenna.Click += new System.EventHandler(this.label_scan_freq_what_is_tune_antenna_Click);
            // 
            // label_scan_freq_what_is_start_end_utc_time
            // 
            this.label_scan_freq_what_is_start_end_utc_time.AutoSize = true;
            this.label_scan_freq_what_is_start_end_utc_time.Location = new System.Drawing.Point(402, 40);
            this.label_scan_freq_what_is_start_end_utc_time.Name = "label_scan_freq_what_is_start_end_utc_time";
            this.label_scan_freq_what_is_start_end_utc_time.TabIndex = 7;
            this.label_scan_freq_what_is_start_end_utc_time.Text = "UTC FROM - TO ?";
            this.label_scan_freq_what_is_start_end_utc_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_scan_freq_what_is_start_end_utc_time.Click += new System.EventHandler(this.label_scan_freq_what_is_start_end_utc_time_Click);
            // 
            // label_frequency_scheduler_info
            // 
            this.label_frequency_scheduler_info.Location = new System.Drawing.Point(12, 10);
            this.label_frequency_scheduler_info.Size = new System.Drawing.Size(510, 26);
            this.label_frequency_scheduler_info.Name = "label_frequency_scheduler_info";
            this.label_frequency_scheduler_info.TabIndex = 8;
            this.label_frequency_scheduler_info.Text = "The frequencies the scheduler and the scanner move the radio to. A row with a UTC window is used only within it (00:00 - 00:00: all day).";
            // 
            // label_scan_freq_row_1
            // 
            this.label_scan_freq_row_1.AutoSize = true;
            this.label_scan_freq_row_1.Location = new System.Drawing.Point(12, 65);
            this.label_scan_freq_row_1.Name = "label_scan_freq_row_1";
            this.label_scan_freq_row_1.TabIndex = 9;
            this.label_scan_freq_row_1.Text = "1";
            // 
            // textbox_scan_freq1
            // 
            this.textbox_scan_freq1.Location = new System.Drawing.Point(40, 62);
            this.textbox_scan_freq1.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq1.Name = "textbox_scan_freq1";
            this.textbox_scan_freq1.TabIndex = 10;
            // 
            // combobox_scan_wait_time_1
            // 
            this.combobox_scan_wait_time_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_1.FormattingEnabled = true;
            this.combobox_scan_wait_time_1.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_1.Location = new System.Drawing.Point(150, 61);
            this.combobox_scan_wait_time_1.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_1.Name = "combobox_scan_wait_time_1";
            this.combobox_scan_wait_time_1.TabIndex = 11;
            this.combobox_scan_wait_time_1.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_1_SelectedIndexChanged);
            // 
            // checkbox_scan_freq_enabled_1
            // 
            this.checkbox_scan_freq_enabled_1.Location = new System.Drawing.Point(234, 65);
            this.checkbox_scan_freq_enabled_1.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_1.Name = "checkbox_scan_freq_enabled_1";
            this.checkbox_scan_freq_enabled_1.TabIndex = 12;
            this.checkbox_scan_freq_enabled_1.Checked = true;
            this.checkbox_scan_freq_enabled_1.UseVisualStyleBackColor = true;
            // 
            // checkbox_scan_freq_send_beacon_1
            // 
            this.checkbox_scan_freq_send_beacon_1.Location = new System.Drawing.Point(294, 65);
            this.checkbox_scan_freq_send_beacon_1.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_1.Name = "checkbox_scan_freq_send_beacon_1";
            this.checkbox_scan_freq_send_beacon_1.TabIndex = 13;
            this.checkbox_scan_freq_send_beacon_1.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_1.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_1_CheckedChanged);
            // 
            // checkbox_scan_freq_tune_antenna_1
            // 
            this.checkbox_scan_freq_tune_antenna_1.Location = new System.Drawing.Point(354, 65);
            this.checkbox_scan_freq_tune_antenna_1.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_1.Name = "checkbox_scan_freq_tune_antenna_1";
            this.checkbox_scan_freq_tune_antenna_1.TabIndex = 14;
            this.checkbox_scan_freq_tune_antenna_1.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_1.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_1_CheckedChanged);
            // 
            // maskedtextbox_scan_freq_start_utc_time_1
            // 
            this.maskedtextbox_scan_freq_start_utc_time_1.Location = new System.Drawing.Point(402, 62);
            this.maskedtextbox_scan_freq_start_utc_time_1.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_1.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_1.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_1.Name = "maskedtextbox_scan_freq_start_utc_time_1";
            this.maskedtextbox_scan_freq_start_utc_time_1.TabIndex = 15;
            // 
            // maskedtextbox_scan_freq_end_utc_time_1
            // 
            this.maskedtextbox_scan_freq_end_utc_time_1.Location = new System.Drawing.Point(462, 62);
            this.maskedtextbox_scan_freq_end_utc_time_1.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_1.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_1.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_1.Name = "maskedtextbox_scan_freq_end_utc_time_1";
            this.maskedtextbox_scan_freq_end_utc_time_1.TabIndex = 16;
            // 
            // label_scan_freq_row_2
            // 
            this.label_scan_freq_row_2.AutoSize = true;
            this.label_scan_freq_row_2.Location = new System.Drawing.Point(12, 91);
            this.label_scan_freq_row_2.Name = "label_scan_freq_row_2";
            this.label_scan_freq_row_2.TabIndex = 17;
            this.label_scan_freq_row_2.Text = "2";
            // 
            // textbox_scan_freq2
            // 
            this.textbox_scan_freq2.Location = new System.Drawing.Point(40, 88);
            this.textbox_scan_freq2.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq2.Name = "textbox_scan_freq2";
            this.textbox_scan_freq2.TabIndex = 18;
            this.textbox_scan_freq2.TextChanged += new System.EventHandler(this.textbox_scan_freq2_TextChanged);
            // 
            // combobox_scan_wait_time_2
            // 
            this.combobox_scan_wait_time_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_2.FormattingEnabled = true;
            this.combobox_scan_wait_time_2.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_2.Location = new System.Drawing.Point(150, 87);
            this.combobox_scan_wait_time_2.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_2.Name = "combobox_scan_wait_time_2";
            this.combobox_scan_wait_time_2.TabIndex = 19;
            this.combobox_scan_wait_time_2.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_2_SelectedIndexChanged);
            this.combobox_scan_wait_time_2.Visible = false;
            // 
            // checkbox_scan_freq_enabled_2
            // 
            this.checkbox_scan_freq_enabled_2.Location = new System.Drawing.Point(234, 91);
            this.checkbox_scan_freq_enabled_2.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_2.Name = "checkbox_scan_freq_enabled_2";
            this.checkbox_scan_freq_enabled_2.TabIndex = 20;
            this.checkbox_scan_freq_enabled_2.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_2.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_2
            // 
            this.checkbox_scan_freq_send_beacon_2.Location = new System.Drawing.Point(294, 91);
            this.checkbox_scan_freq_send_beacon_2.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_2.Name = "checkbox_scan_freq_send_beacon_2";
            this.checkbox_scan_freq_send_beacon_2.TabIndex = 21;
            this.checkbox_scan_freq_send_beacon_2.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_2.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_2_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_2.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_2
            // 
            this.checkbox_scan_freq_tune_antenna_2.Location = new System.Drawing.Point(354, 91);
            this.checkbox_scan_freq_tune_antenna_2.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_2.Name = "checkbox_scan_freq_tune_antenna_2";
            this.checkbox_scan_freq_tune_antenna_2.TabIndex = 22;
            this.checkbox_scan_freq_tune_antenna_2.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_2.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_2_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_2.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_2
            // 
            this.maskedtextbox_scan_freq_start_utc_time_2.Location = new System.Drawing.Point(402, 88);
            this.maskedtextbox_scan_freq_start_utc_time_2.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_2.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_2.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_2.Name = "maskedtextbox_scan_freq_start_utc_time_2";
            this.maskedtextbox_scan_freq_start_utc_time_2.TabIndex = 23;
            this.maskedtextbox_scan_freq_start_utc_time_2.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_2
            // 
            this.maskedtextbox_scan_freq_end_utc_time_2.Location = new System.Drawing.Point(462, 88);
            this.maskedtextbox_scan_freq_end_utc_time_2.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_2.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_2.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_2.Name = "maskedtextbox_scan_freq_end_utc_time_2";
            this.maskedtextbox_scan_freq_end_utc_time_2.TabIndex = 24;
            this.maskedtextbox_scan_freq_end_utc_time_2.Visible = false;
            // 
            // label_scan_freq_row_3
            // 
            this.label_scan_freq_row_3.AutoSize = true;
            this.label_scan_freq_row_3.Location = new System.Drawing.Point(12, 117);
            this.label_scan_freq_row_3.Name = "label_scan_freq_row_3";
            this.label_scan_freq_row_3.TabIndex = 25;
            this.label_scan_freq_row_3.Text = "3";
            // 
            // textbox_scan_freq3
            // 
            this.textbox_scan_freq3.Location = new System.Drawing.Point(40, 114);
            this.textbox_scan_freq3.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq3.Name = "textbox_scan_freq3";
            this.textbox_scan_freq3.TabIndex = 26;
            this.textbox_scan_freq3.TextChanged += new System.EventHandler(this.textbox_scan_freq3_TextChanged);
            // 
            // combobox_scan_wait_time_3
            // 
            this.combobox_scan_wait_time_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_3.FormattingEnabled = true;
            this.combobox_scan_wait_time_3.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_3.Location = new System.Drawing.Point(150, 113);
            this.combobox_scan_wait_time_3.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_3.Name = "combobox_scan_wait_time_3";
            this.combobox_scan_wait_time_3.TabIndex = 27;
            this.combobox_scan_wait_time_3.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_3_SelectedIndexChanged);
            this.combobox_scan_wait_time_3.Visible = false;
            // 
            // checkbox_scan_freq_enabled_3
            // 
            this.checkbox_scan_freq_enabled_3.Location = new System.Drawing.Point(234, 117);
            this.checkbox_scan_freq_enabled_3.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_3.Name = "checkbox_scan_freq_enabled_3";
            this.checkbox_scan_freq_enabled_3.TabIndex = 28;
            this.checkbox_scan_freq_enabled_3.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_3.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_3
            // 
            this.checkbox_scan_freq_send_beacon_3.Location = new System.Drawing.Point(294, 117);
            this.checkbox_scan_freq_send_beacon_3.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_3.Name = "checkbox_scan_freq_send_beacon_3";
            this.checkbox_scan_freq_send_beacon_3.TabIndex = 29;
            this.checkbox_scan_freq_send_beacon_3.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_3.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_3_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_3.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_3
            // 
            this.checkbox_scan_freq_tune_antenna_3.Location = new System.Drawing.Point(354, 117);
            this.checkbox_scan_freq_tune_antenna_3.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_3.Name = "checkbox_scan_freq_tune_antenna_3";
            this.checkbox_scan_freq_tune_antenna_3.TabIndex = 30;
            this.checkbox_scan_freq_tune_antenna_3.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_3.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_3_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_3.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_3
            // 
            this.maskedtextbox_scan_freq_start_utc_time_3.Location = new System.Drawing.Point(402, 114);
            this.maskedtextbox_scan_freq_start_utc_time_3.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_3.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_3.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_3.Name = "maskedtextbox_scan_freq_start_utc_time_3";
            this.maskedtextbox_scan_freq_start_utc_time_3.TabIndex = 31;
            this.maskedtextbox_scan_freq_start_utc_time_3.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_3
            // 
            this.maskedtextbox_scan_freq_end_utc_time_3.Location = new System.Drawing.Point(462, 114);
            this.maskedtextbox_scan_freq_end_utc_time_3.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_3.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_3.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_3.Name = "maskedtextbox_scan_freq_end_utc_time_3";
            this.maskedtextbox_scan_freq_end_utc_time_3.TabIndex = 32;
            this.maskedtextbox_scan_freq_end_utc_time_3.Visible = false;
            // 
            // label_scan_freq_row_4
            // 
            this.label_scan_freq_row_4.AutoSize = true;
            this.label_scan_freq_row_4.Location = new System.Drawing.Point(12, 143);
            this.label_scan_freq_row_4.Name = "label_scan_freq_row_4";
            this.label_scan_freq_row_4.TabIndex = 33;
            this.label_scan_freq_row_4.Text = "4";
            // 
            // textbox_scan_freq4
            // 
            this.textbox_scan_freq4.Location = new System.Drawing.Point(40, 140);
            this.textbox_scan_freq4.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq4.Name = "textbox_scan_freq4";
            this.textbox_scan_freq4.TabIndex = 34;
            this.textbox_scan_freq4.TextChanged += new System.EventHandler(this.textbox_scan_freq4_TextChanged);
            // 
            // combobox_scan_wait_time_4
            // 
            this.combobox_scan_wait_time_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_4.FormattingEnabled = true;
            this.combobox_scan_wait_time_4.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_4.Location = new System.Drawing.Point(150, 139);
            this.combobox_scan_wait_time_4.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_4.Name = "combobox_scan_wait_time_4";
            this.combobox_scan_wait_time_4.TabIndex = 35;
            this.combobox_scan_wait_time_4.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_4_SelectedIndexChanged);
            this.combobox_scan_wait_time_4.Visible = false;
            // 
            // checkbox_scan_freq_enabled_4
            // 
            this.checkbox_scan_freq_enabled_4.Location = new System.Drawing.Point(234, 143);
            this.checkbox_scan_freq_enabled_4.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_4.Name = "checkbox_scan_freq_enabled_4";
            this.checkbox_scan_freq_enabled_4.TabIndex = 36;
            this.checkbox_scan_freq_enabled_4.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_4.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_4
            // 
            this.checkbox_scan_freq_send_beacon_4.Location = new System.Drawing.Point(294, 143);
            this.checkbox_scan_freq_send_beacon_4.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_4.Name = "checkbox_scan_freq_send_beacon_4";
            this.checkbox_scan_freq_send_beacon_4.TabIndex = 37;
            this.checkbox_scan_freq_send_beacon_4.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_4.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_4_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_4.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_4
            // 
            this.checkbox_scan_freq_tune_antenna_4.Location = new System.Drawing.Point(354, 143);
            this.checkbox_scan_freq_tune_antenna_4.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_4.Name = "checkbox_scan_freq_tune_antenna_4";
            this.checkbox_scan_freq_tune_antenna_4.TabIndex = 38;
            this.checkbox_scan_freq_tune_antenna_4.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_4.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_4_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_4.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_4
            // 
            this.maskedtextbox_scan_freq_start_utc_time_4.Location = new System.Drawing.Point(402, 140);
            this.maskedtextbox_scan_freq_start_utc_time_4.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_4.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_4.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_4.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_4.Name = "maskedtextbox_scan_freq_start_utc_time_4";
            this.maskedtextbox_scan_freq_start_utc_time_4.TabIndex = 39;
            this.maskedtextbox_scan_freq_start_utc_time_4.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_4
            // 
            this.maskedtextbox_scan_freq_end_utc_time_4.Location = new System.Drawing.Point(462, 140);
            this.maskedtextbox_scan_freq_end_utc_time_4.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_4.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_4.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_4.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_4.Name = "maskedtextbox_scan_freq_end_utc_time_4";
            this.maskedtextbox_scan_freq_end_utc_time_4.TabIndex = 40;
            this.maskedtextbox_scan_freq_end_utc_time_4.Visible = false;
            // 
            // label_scan_freq_row_5
            // 
            this.label_scan_freq_row_5.AutoSize = true;
            this.label_scan_freq_row_5.Location = new System.Drawing.Point(12, 169);
            this.label_scan_freq_row_5.Name = "label_scan_freq_row_5";
            this.label_scan_freq_row_5.TabIndex = 41;
            this.label_scan_freq_row_5.Text = "5";
            // 
            // textbox_scan_freq5
            // 
            this.textbox_scan_freq5.Location = new System.Drawing.Point(40, 166);
            this.textbox_scan_freq5.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq5.Name = "textbox_scan_freq5";
            this.textbox_scan_freq5.TabIndex = 42;
            this.textbox_scan_freq5.TextChanged += new System.EventHandler(this.textbox_scan_freq5_TextChanged);
            // 
            // combobox_scan_wait_time_5
            // 
            this.combobox_scan_wait_time_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_5.FormattingEnabled = true;
            this.combobox_scan_wait_time_5.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_5.Location = new System.Drawing.Point(150, 165);
            this.combobox_scan_wait_time_5.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_5.Name = "combobox_scan_wait_time_5";
            this.combobox_scan_wait_time_5.TabIndex = 43;
            this.combobox_scan_wait_time_5.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_5_SelectedIndexChanged);
            this.combobox_scan_wait_time_5.Visible = false;
            // 
            // checkbox_scan_freq_enabled_5
            // 
            this.checkbox_scan_freq_enabled_5.Location = new System.Drawing.Point(234, 169);
            this.checkbox_scan_freq_enabled_5.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_5.Name = "checkbox_scan_freq_enabled_5";
            this.checkbox_scan_freq_enabled_5.TabIndex = 44;
            this.checkbox_scan_freq_enabled_5.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_5.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_5
            // 
            this.checkbox_scan_freq_send_beacon_5.Location = new System.Drawing.Point(294, 169);
            this.checkbox_scan_freq_send_beacon_5.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_5.Name = "checkbox_scan_freq_send_beacon_5";
            this.checkbox_scan_freq_send_beacon_5.TabIndex = 45;
            this.checkbox_scan_freq_send_beacon_5.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_5.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_5_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_5.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_5
            // 
            this.checkbox_scan_freq_tune_antenna_5.Location = new System.Drawing.Point(354, 169);
            this.checkbox_scan_freq_tune_antenna_5.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_5.Name = "checkbox_scan_freq_tune_antenna_5";
            this.checkbox_scan_freq_tune_antenna_5.TabIndex = 46;
            this.checkbox_scan_freq_tune_antenna_5.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_5.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_5_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_5.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_5
            // 
            this.maskedtextbox_scan_freq_start_utc_time_5.Location = new System.Drawing.Point(402, 166);
            this.maskedtextbox_scan_freq_start_utc_time_5.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_5.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_5.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_5.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_5.Name = "maskedtextbox_scan_freq_start_utc_time_5";
            this.maskedtextbox_scan_freq_start_utc_time_5.TabIndex = 47;
            this.maskedtextbox_scan_freq_start_utc_time_5.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_5
            // 
            this.maskedtextbox_scan_freq_end_utc_time_5.Location = new System.Drawing.Point(462, 166);
            this.maskedtextbox_scan_freq_end_utc_time_5.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_5.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_5.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_5.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_5.Name = "maskedtextbox_scan_freq_end_utc_time_5";
            this.maskedtextbox_scan_freq_end_utc_time_5.TabIndex = 48;
            this.maskedtextbox_scan_freq_end_utc_time_5.Visible = false;
            // 
            // label_scan_freq_row_6
            // 
            this.label_scan_freq_row_6.AutoSize = true;
            this.label_scan_freq_row_6.Location = new System.Drawing.Point(12, 195);
            this.label_scan_freq_row_6.Name = "label_scan_freq_row_6";
            this.label_scan_freq_row_6.TabIndex = 49;
            this.label_scan_freq_row_6.Text = "6";
            // 
            // textbox_scan_freq6
            // 
            this.textbox_scan_freq6.Location = new System.Drawing.Point(40, 192);
            this.textbox_scan_freq6.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq6.Name = "textbox_scan_freq6";
            this.textbox_scan_freq6.TabIndex = 50;
            this.textbox_scan_freq6.TextChanged += new System.EventHandler(this.textbox_scan_freq6_TextChanged);
            // 
            // combobox_scan_wait_time_6
            // 
            this.combobox_scan_wait_time_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_6.FormattingEnabled = true;
            this.combobox_scan_wait_time_6.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_6.Location = new System.Drawing.Point(150, 191);
            this.combobox_scan_wait_time_6.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_6.Name = "combobox_scan_wait_time_6";
            this.combobox_scan_wait_time_6.TabIndex = 51;
            this.combobox_scan_wait_time_6.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_6_SelectedIndexChanged);
            this.combobox_scan_wait_time_6.Visible = false;
            // 
            // checkbox_scan_freq_enabled_6
            // 
            this.checkbox_scan_freq_enabled_6.Location = new System.Drawing.Point(234, 195);
            this.checkbox_scan_freq_enabled_6.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_6.Name = "checkbox_scan_freq_enabled_6";
            this.checkbox_scan_freq_enabled_6.TabIndex = 52;
            this.checkbox_scan_freq_enabled_6.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_6.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_6
            // 
            this.checkbox_scan_freq_send_beacon_6.Location = new System.Drawing.Point(294, 195);
            this.checkbox_scan_freq_send_beacon_6.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_6.Name = "checkbox_scan_freq_send_beacon_6";
            this.checkbox_scan_freq_send_beacon_6.TabIndex = 53;
            this.checkbox_scan_freq_send_beacon_6.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_6.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_6_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_6.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_6
            // 
            this.checkbox_scan_freq_tune_antenna_6.Location = new System.Drawing.Point(354, 195);
            this.checkbox_scan_freq_tune_antenna_6.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_6.Name = "checkbox_scan_freq_tune_antenna_6";
            this.checkbox_scan_freq_tune_antenna_6.TabIndex = 54;
            this.checkbox_scan_freq_tune_antenna_6.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_6.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_6_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_6.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_6
            // 
            this.maskedtextbox_scan_freq_start_utc_time_6.Location = new System.Drawing.Point(402, 192);
            this.maskedtextbox_scan_freq_start_utc_time_6.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_6.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_6.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_6.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_6.Name = "maskedtextbox_scan_freq_start_utc_time_6";
            this.maskedtextbox_scan_freq_start_utc_time_6.TabIndex = 55;
            this.maskedtextbox_scan_freq_start_utc_time_6.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_6
            // 
            this.maskedtextbox_scan_freq_end_utc_time_6.Location = new System.Drawing.Point(462, 192);
            this.maskedtextbox_scan_freq_end_utc_time_6.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_6.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_6.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_6.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_6.Name = "maskedtextbox_scan_freq_end_utc_time_6";
            this.maskedtextbox_scan_freq_end_utc_time_6.TabIndex = 56;
            this.maskedtextbox_scan_freq_end_utc_time_6.Visible = false;
            // 
            // label_scan_freq_row_7
            // 
            this.label_scan_freq_row_7.AutoSize = true;
            this.label_scan_freq_row_7.Location = new System.Drawing.Point(12, 221);
            this.label_scan_freq_row_7.Name = "label_scan_freq_row_7";
            this.label_scan_freq_row_7.TabIndex = 57;
            this.label_scan_freq_row_7.Text = "7";
            // 
            // textbox_scan_freq7
            // 
            this.textbox_scan_freq7.Location = new System.Drawing.Point(40, 218);
            this.textbox_scan_freq7.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq7.Name = "textbox_scan_freq7";
            this.textbox_scan_freq7.TabIndex = 58;
            this.textbox_scan_freq7.TextChanged += new System.EventHandler(this.textbox_scan_freq7_TextChanged);
            // 
            // combobox_scan_wait_time_7
            // 
            this.combobox_scan_wait_time_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_7.FormattingEnabled = true;
            this.combobox_scan_wait_time_7.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_7.Location = new System.Drawing.Point(150, 217);
            this.combobox_scan_wait_time_7.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_7.Name = "combobox_scan_wait_time_7";
            this.combobox_scan_wait_time_7.TabIndex = 59;
            this.combobox_scan_wait_time_7.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_7_SelectedIndexChanged);
            this.combobox_scan_wait_time_7.Visible = false;
            // 
            // checkbox_scan_freq_enabled_7
            // 
            this.checkbox_scan_freq_enabled_7.Location = new System.Drawing.Point(234, 221);
            this.checkbox_scan_freq_enabled_7.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_7.Name = "checkbox_scan_freq_enabled_7";
            this.checkbox_scan_freq_enabled_7.TabIndex = 60;
            this.checkbox_scan_freq_enabled_7.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_7.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_7
            // 
            this.checkbox_scan_freq_send_beacon_7.Location = new System.Drawing.Point(294, 221);
            this.checkbox_scan_freq_send_beacon_7.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_7.Name = "checkbox_scan_freq_send_beacon_7";
            this.checkbox_scan_freq_send_beacon_7.TabIndex = 61;
            this.checkbox_scan_freq_send_beacon_7.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_7.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_7_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_7.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_7
            // 
            this.checkbox_scan_freq_tune_antenna_7.Location = new System.Drawing.Point(354, 221);
            this.checkbox_scan_freq_tune_antenna_7.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_7.Name = "checkbox_scan_freq_tune_antenna_7";
            this.checkbox_scan_freq_tune_antenna_7.TabIndex = 62;
            this.checkbox_scan_freq_tune_antenna_7.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_7.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_7_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_7.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_7
            // 
            this.maskedtextbox_scan_freq_start_utc_time_7.Location = new System.Drawing.Point(402, 218);
            this.maskedtextbox_scan_freq_start_utc_time_7.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_7.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_7.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_7.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_7.Name = "maskedtextbox_scan_freq_start_utc_time_7";
            this.maskedtextbox_scan_freq_start_utc_time_7.TabIndex = 63;
            this.maskedtextbox_scan_freq_start_utc_time_7.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_7
            // 
            this.maskedtextbox_scan_freq_end_utc_time_7.Location = new System.Drawing.Point(462, 218);
            this.maskedtextbox_scan_freq_end_utc_time_7.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_7.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_7.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_7.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_7.Name = "maskedtextbox_scan_freq_end_utc_time_7";
            this.maskedtextbox_scan_freq_end_utc_time_7.TabIndex = 64;
            this.maskedtextbox_scan_freq_end_utc_time_7.Visible = false;
            // 
            // label_scan_freq_row_8
            // 
            this.label_scan_freq_row_8.AutoSize = true;
            this.label_scan_freq_row_8.Location = new System.Drawing.Point(12, 247);
            this.label_scan_freq_row_8.Name = "label_scan_freq_row_8";
            this.label_scan_freq_row_8.TabIndex = 65;
            this.label_scan_freq_row_8.Text = "8";
            // 
            // textbox_scan_freq8
            // 
            this.textbox_scan_freq8.Location = new System.Drawing.Point(40, 244);
            this.textbox_scan_freq8.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq8.Name = "textbox_scan_freq8";
            this.textbox_scan_freq8.TabIndex = 66;
            this.textbox_scan_freq8.TextChanged += new System.EventHandler(this.textbox_scan_freq8_TextChanged);
            // 
            // combobox_scan_wait_time_8
            // 
            this.combobox_scan_wait_time_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_8.FormattingEnabled = true;
            this.combobox_scan_wait_time_8.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_8.Location = new System.Drawing.Point(150, 243);
            this.combobox_scan_wait_time_8.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_8.Name = "combobox_scan_wait_time_8";
            this.combobox_scan_wait_time_8.TabIndex = 67;
            this.combobox_scan_wait_time_8.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_8_SelectedIndexChanged);
            this.combobox_scan_wait_time_8.Visible = false;
            // 
            // checkbox_scan_freq_enabled_8
            // 
            this.checkbox_scan_freq_enabled_8.Location = new System.Drawing.Point(234, 247);
            this.checkbox_scan_freq_enabled_8.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_8.Name = "checkbox_scan_freq_enabled_8";
            this.checkbox_scan_freq_enabled_8.TabIndex = 68;
            this.checkbox_scan_freq_enabled_8.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_8.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_8
            // 
            this.checkbox_scan_freq_send_beacon_8.Location = new System.Drawing.Point(294, 247);
            this.checkbox_scan_freq_send_beacon_8.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_8.Name = "checkbox_scan_freq_send_beacon_8";
            this.checkbox_scan_freq_send_beacon_8.TabIndex = 69;
            this.checkbox_scan_freq_send_beacon_8.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_8.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_8_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_8.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_8
            // 
            this.checkbox_scan_freq_tune_antenna_8.Location = new System.Drawing.Point(354, 247);
            this.checkbox_scan_freq_tune_antenna_8.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_8.Name = "checkbox_scan_freq_tune_antenna_8";
            this.checkbox_scan_freq_tune_antenna_8.TabIndex = 70;
            this.checkbox_scan_freq_tune_antenna_8.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_8.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_8_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_8.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_8
            // 
            this.maskedtextbox_scan_freq_start_utc_time_8.Location = new System.Drawing.Point(402, 244);
            this.maskedtextbox_scan_freq_start_utc_time_8.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_8.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_8.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_8.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_8.Name = "maskedtextbox_scan_freq_start_utc_time_8";
            this.maskedtextbox_scan_freq_start_utc_time_8.TabIndex = 71;
            this.maskedtextbox_scan_freq_start_utc_time_8.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_8
            // 
            this.maskedtextbox_scan_freq_end_utc_time_8.Location = new System.Drawing.Point(462, 244);
            this.maskedtextbox_scan_freq_end_utc_time_8.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_8.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_8.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_8.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_8.Name = "maskedtextbox_scan_freq_end_utc_time_8";
            this.maskedtextbox_scan_freq_end_utc_time_8.TabIndex = 72;
            this.maskedtextbox_scan_freq_end_utc_time_8.Visible = false;
            // 
            // label_scan_freq_row_9
            // 
            this.label_scan_freq_row_9.AutoSize = true;
            this.label_scan_freq_row_9.Location = new System.Drawing.Point(12, 273);
            this.label_scan_freq_row_9.Name = "label_scan_freq_row_9";
            this.label_scan_freq_row_9.TabIndex = 73;
            this.label_scan_freq_row_9.Text = "9";
            // 
            // textbox_scan_freq9
            // 
            this.textbox_scan_freq9.Location = new System.Drawing.Point(40, 270);
            this.textbox_scan_freq9.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq9.Name = "textbox_scan_freq9";
            this.textbox_scan_freq9.TabIndex = 74;
            this.textbox_scan_freq9.TextChanged += new System.EventHandler(this.textbox_scan_freq9_TextChanged);
            // 
            // combobox_scan_wait_time_9
            // 
            this.combobox_scan_wait_time_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_9.FormattingEnabled = true;
            this.combobox_scan_wait_time_9.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_9.Location = new System.Drawing.Point(150, 269);
            this.combobox_scan_wait_time_9.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_9.Name = "combobox_scan_wait_time_9";
            this.combobox_scan_wait_time_9.TabIndex = 75;
            this.combobox_scan_wait_time_9.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_9_SelectedIndexChanged);
            this.combobox_scan_wait_time_9.Visible = false;
            // 
            // checkbox_scan_freq_enabled_9
            // 
            this.checkbox_scan_freq_enabled_9.Location = new System.Drawing.Point(234, 273);
            this.checkbox_scan_freq_enabled_9.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_9.Name = "checkbox_scan_freq_enabled_9";
            this.checkbox_scan_freq_enabled_9.TabIndex = 76;
            this.checkbox_scan_freq_enabled_9.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_9.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_9
            // 
            this.checkbox_scan_freq_send_beacon_9.Location = new System.Drawing.Point(294, 273);
            this.checkbox_scan_freq_send_beacon_9.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_9.Name = "checkbox_scan_freq_send_beacon_9";
            this.checkbox_scan_freq_send_beacon_9.TabIndex = 77;
            this.checkbox_scan_freq_send_beacon_9.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_9.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_9_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_9.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_9
            // 
            this.checkbox_scan_freq_tune_antenna_9.Location = new System.Drawing.Point(354, 273);
            this.checkbox_scan_freq_tune_antenna_9.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_9.Name = "checkbox_scan_freq_tune_antenna_9";
            this.checkbox_scan_freq_tune_antenna_9.TabIndex = 78;
            this.checkbox_scan_freq_tune_antenna_9.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_9.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_9_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_9.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_9
            // 
            this.maskedtextbox_scan_freq_start_utc_time_9.Location = new System.Drawing.Point(402, 270);
            this.maskedtextbox_scan_freq_start_utc_time_9.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_9.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_9.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_9.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_9.Name = "maskedtextbox_scan_freq_start_utc_time_9";
            this.maskedtextbox_scan_freq_start_utc_time_9.TabIndex = 79;
            this.maskedtextbox_scan_freq_start_utc_time_9.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_9
            // 
            this.maskedtextbox_scan_freq_end_utc_time_9.Location = new System.Drawing.Point(462, 270);
            this.maskedtextbox_scan_freq_end_utc_time_9.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_9.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_9.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_9.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_9.Name = "maskedtextbox_scan_freq_end_utc_time_9";
            this.maskedtextbox_scan_freq_end_utc_time_9.TabIndex = 80;
            this.maskedtextbox_scan_freq_end_utc_time_9.Visible = false;
            // 
            // label_scan_freq_row_10
            // 
            this.label_scan_freq_row_10.AutoSize = true;
            this.label_scan_freq_row_10.Location = new System.Drawing.Point(12, 299);
            this.label_scan_freq_row_10.Name = "label_scan_freq_row_10";
            this.label_scan_freq_row_10.TabIndex = 81;
            this.label_scan_freq_row_10.Text = "10";
            // 
            // textbox_scan_freq10
            // 
            this.textbox_scan_freq10.Location = new System.Drawing.Point(40, 296);
            this.textbox_scan_freq10.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq10.Name = "textbox_scan_freq10";
            this.textbox_scan_freq10.TabIndex = 82;
            this.textbox_scan_freq10.TextChanged += new System.EventHandler(this.textbox_scan_freq10_TextChanged);
            // 
            // combobox_scan_wait_time_10
            // 
            this.combobox_scan_wait_time_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_10.FormattingEnabled = true;
            this.combobox_scan_wait_time_10.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_10.Location = new System.Drawing.Point(150, 295);
            this.combobox_scan_wait_time_10.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_10.Name = "combobox_scan_wait_time_10";
            this.combobox_scan_wait_time_10.TabIndex = 83;
            this.combobox_scan_wait_time_10.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_10_SelectedIndexChanged);
            this.combobox_scan_wait_time_10.Visible = false;
            // 
            // checkbox_scan_freq_enabled_10
            // 
            this.checkbox_scan_freq_enabled_10.Location = new System.Drawing.Point(234, 299);
            this.checkbox_scan_freq_enabled_10.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_10.Name = "checkbox_scan_freq_enabled_10";
            this.checkbox_scan_freq_enabled_10.TabIndex = 84;
            this.checkbox_scan_freq_enabled_10.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_10.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_10
            // 
            this.checkbox_scan_freq_send_beacon_10.Location = new System.Drawing.Point(294, 299);
            this.checkbox_scan_freq_send_beacon_10.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_10.Name = "checkbox_scan_freq_send_beacon_10";
            this.checkbox_scan_freq_send_beacon_10.TabIndex = 85;
            this.checkbox_scan_freq_send_beacon_10.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_10.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_10_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_10.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_10
            // 
            this.checkbox_scan_freq_tune_antenna_10.Location = new System.Drawing.Point(354, 299);
            this.checkbox_scan_freq_tune_antenna_10.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_10.Name = "checkbox_scan_freq_tune_antenna_10";
            this.checkbox_scan_freq_tune_antenna_10.TabIndex = 86;
            this.checkbox_scan_freq_tune_antenna_10.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_10.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_10_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_10.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_10
            // 
            this.maskedtextbox_scan_freq_start_utc_time_10.Location = new System.Drawing.Point(402, 296);
            this.maskedtextbox_scan_freq_start_utc_time_10.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_10.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_10.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_10.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_10.Name = "maskedtextbox_scan_freq_start_utc_time_10";
            this.maskedtextbox_scan_freq_start_utc_time_10.TabIndex = 87;
            this.maskedtextbox_scan_freq_start_utc_time_10.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_10
            // 
            this.maskedtextbox_scan_freq_end_utc_time_10.Location = new System.Drawing.Point(462, 296);
            this.maskedtextbox_scan_freq_end_utc_time_10.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_10.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_10.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_10.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_10.Name = "maskedtextbox_scan_freq_end_utc_time_10";
            this.maskedtextbox_scan_freq_end_utc_time_10.TabIndex = 88;
            this.maskedtextbox_scan_freq_end_utc_time_10.Visible = false;
            // 
            // label_scan_freq_row_11
            // 
            this.label_scan_freq_row_11.AutoSize = true;
            this.label_scan_freq_row_11.Location = new System.Drawing.Point(12, 325);
            this.label_scan_freq_row_11.Name = "label_scan_freq_row_11";
            this.label_scan_freq_row_11.TabIndex = 89;
            this.label_scan_freq_row_11.Text = "11";
            // 
            // textbox_scan_freq11
            // 
            this.textbox_scan_freq11.Location = new System.Drawing.Point(40, 322);
            this.textbox_scan_freq11.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq11.Name = "textbox_scan_freq11";
            this.textbox_scan_freq11.TabIndex = 90;
            this.textbox_scan_freq11.TextChanged += new System.EventHandler(this.textbox_scan_freq11_TextChanged);
            // 
            // combobox_scan_wait_time_11
            // 
            this.combobox_scan_wait_time_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_11.FormattingEnabled = true;
            this.combobox_scan_wait_time_11.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_11.Location = new System.Drawing.Point(150, 321);
            this.combobox_scan_wait_time_11.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_11.Name = "combobox_scan_wait_time_11";
            this.combobox_scan_wait_time_11.TabIndex = 91;
            this.combobox_scan_wait_time_11.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_11_SelectedIndexChanged);
            this.combobox_scan_wait_time_11.Visible = false;
            // 
            // checkbox_scan_freq_enabled_11
            // 
            this.checkbox_scan_freq_enabled_11.Location = new System.Drawing.Point(234, 325);
            this.checkbox_scan_freq_enabled_11.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_11.Name = "checkbox_scan_freq_enabled_11";
            this.checkbox_scan_freq_enabled_11.TabIndex = 92;
            this.checkbox_scan_freq_enabled_11.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_11.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_11
            // 
            this.checkbox_scan_freq_send_beacon_11.Location = new System.Drawing.Point(294, 325);
            this.checkbox_scan_freq_send_beacon_11.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_11.Name = "checkbox_scan_freq_send_beacon_11";
            this.checkbox_scan_freq_send_beacon_11.TabIndex = 93;
            this.checkbox_scan_freq_send_beacon_11.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_11.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_11_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_11.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_11
            // 
            this.checkbox_scan_freq_tune_antenna_11.Location = new System.Drawing.Point(354, 325);
            this.checkbox_scan_freq_tune_antenna_11.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_11.Name = "checkbox_scan_freq_tune_antenna_11";
            this.checkbox_scan_freq_tune_antenna_11.TabIndex = 94;
            this.checkbox_scan_freq_tune_antenna_11.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_11.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_11_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_11.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_11
            // 
            this.maskedtextbox_scan_freq_start_utc_time_11.Location = new System.Drawing.Point(402, 322);
            this.maskedtextbox_scan_freq_start_utc_time_11.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_11.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_11.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_11.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_11.Name = "maskedtextbox_scan_freq_start_utc_time_11";
            this.maskedtextbox_scan_freq_start_utc_time_11.TabIndex = 95;
            this.maskedtextbox_scan_freq_start_utc_time_11.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_11
            // 
            this.maskedtextbox_scan_freq_end_utc_time_11.Location = new System.Drawing.Point(462, 322);
            this.maskedtextbox_scan_freq_end_utc_time_11.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_11.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_11.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_11.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_11.Name = "maskedtextbox_scan_freq_end_utc_time_11";
            this.maskedtextbox_scan_freq_end_utc_time_11.TabIndex = 96;
            this.maskedtextbox_scan_freq_end_utc_time_11.Visible = false;
            // 
            // label_scan_freq_row_12
            // 
            this.label_scan_freq_row_12.AutoSize = true;
            this.label_scan_freq_row_12.Location = new System.Drawing.Point(12, 351);
            this.label_scan_freq_row_12.Name = "label_scan_freq_row_12";
            this.label_scan_freq_row_12.TabIndex = 97;
            this.label_scan_freq_row_12.Text = "12";
            // 
            // textbox_scan_freq12
            // 
            this.textbox_scan_freq12.Location = new System.Drawing.Point(40, 348);
            this.textbox_scan_freq12.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq12.Name = "textbox_scan_freq12";
            this.textbox_scan_freq12.TabIndex = 98;
            this.textbox_scan_freq12.TextChanged += new System.EventHandler(this.textbox_scan_freq12_TextChanged);
            // 
            // combobox_scan_wait_time_12
            // 
            this.combobox_scan_wait_time_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_12.FormattingEnabled = true;
            this.combobox_scan_wait_time_12.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_12.Location = new System.Drawing.Point(150, 347);
            this.combobox_scan_wait_time_12.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_12.Name = "combobox_scan_wait_time_12";
            this.combobox_scan_wait_time_12.TabIndex = 99;
            this.combobox_scan_wait_time_12.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_12_SelectedIndexChanged);
            this.combobox_scan_wait_time_12.Visible = false;
            // 
            // checkbox_scan_freq_enabled_12
            // 
            this.checkbox_scan_freq_enabled_12.Location = new System.Drawing.Point(234, 351);
            this.checkbox_scan_freq_enabled_12.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_12.Name = "checkbox_scan_freq_enabled_12";
            this.checkbox_scan_freq_enabled_12.TabIndex = 100;
            this.checkbox_scan_freq_enabled_12.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_12.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_12
            // 
            this.checkbox_scan_freq_send_beacon_12.Location = new System.Drawing.Point(294, 351);
            this.checkbox_scan_freq_send_beacon_12.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_12.Name = "checkbox_scan_freq_send_beacon_12";
            this.checkbox_scan_freq_send_beacon_12.TabIndex = 101;
            this.checkbox_scan_freq_send_beacon_12.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_12.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_12_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_12.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_12
            // 
            this.checkbox_scan_freq_tune_antenna_12.Location = new System.Drawing.Point(354, 351);
            this.checkbox_scan_freq_tune_antenna_12.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_12.Name = "checkbox_scan_freq_tune_antenna_12";
            this.checkbox_scan_freq_tune_antenna_12.TabIndex = 102;
            this.checkbox_scan_freq_tune_antenna_12.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_12.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_12_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_12.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_12
            // 
            this.maskedtextbox_scan_freq_start_utc_time_12.Location = new System.Drawing.Point(402, 348);
            this.maskedtextbox_scan_freq_start_utc_time_12.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_12.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_12.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_12.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_12.Name = "maskedtextbox_scan_freq_start_utc_time_12";
            this.maskedtextbox_scan_freq_start_utc_time_12.TabIndex = 103;
            this.maskedtextbox_scan_freq_start_utc_time_12.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_12
            // 
            this.maskedtextbox_scan_freq_end_utc_time_12.Location = new System.Drawing.Point(462, 348);
            this.maskedtextbox_scan_freq_end_utc_time_12.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_12.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_12.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_12.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_12.Name = "maskedtextbox_scan_freq_end_utc_time_12";
            this.maskedtextbox_scan_freq_end_utc_time_12.TabIndex = 104;
            this.maskedtextbox_scan_freq_end_utc_time_12.Visible = false;
            // 
            // label_scan_freq_row_13
            // 
            this.label_scan_freq_row_13.AutoSize = true;
            this.label_scan_freq_row_13.Location = new System.Drawing.Point(12, 377);
            this.label_scan_freq_row_13.Name = "label_scan_freq_row_13";
            this.label_scan_freq_row_13.TabIndex = 105;
            this.label_scan_freq_row_13.Text = "13";
            // 
            // textbox_scan_freq13
            // 
            this.textbox_scan_freq13.Location = new System.Drawing.Point(40, 374);
            this.textbox_scan_freq13.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq13.Name = "textbox_scan_freq13";
            this.textbox_scan_freq13.TabIndex = 106;
            this.textbox_scan_freq13.TextChanged += new System.EventHandler(this.textbox_scan_freq13_TextChanged);
            // 
            // combobox_scan_wait_time_13
            // 
            this.combobox_scan_wait_time_13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_13.FormattingEnabled = true;
            this.combobox_scan_wait_time_13.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_13.Location = new System.Drawing.Point(150, 373);
            this.combobox_scan_wait_time_13.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_13.Name = "combobox_scan_wait_time_13";
            this.combobox_scan_wait_time_13.TabIndex = 107;
            this.combobox_scan_wait_time_13.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_13_SelectedIndexChanged);
            this.combobox_scan_wait_time_13.Visible = false;
            // 
            // checkbox_scan_freq_enabled_13
            // 
            this.checkbox_scan_freq_enabled_13.Location = new System.Drawing.Point(234, 377);
            this.checkbox_scan_freq_enabled_13.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_13.Name = "checkbox_scan_freq_enabled_13";
            this.checkbox_scan_freq_enabled_13.TabIndex = 108;
            this.checkbox_scan_freq_enabled_13.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_13.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_13
            // 
            this.checkbox_scan_freq_send_beacon_13.Location = new System.Drawing.Point(294, 377);
            this.checkbox_scan_freq_send_beacon_13.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_13.Name = "checkbox_scan_freq_send_beacon_13";
            this.checkbox_scan_freq_send_beacon_13.TabIndex = 109;
            this.checkbox_scan_freq_send_beacon_13.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_13.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_13_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_13.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_13
            // 
            this.checkbox_scan_freq_tune_antenna_13.Location = new System.Drawing.Point(354, 377);
            this.checkbox_scan_freq_tune_antenna_13.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_13.Name = "checkbox_scan_freq_tune_antenna_13";
            this.checkbox_scan_freq_tune_antenna_13.TabIndex = 110;
            this.checkbox_scan_freq_tune_antenna_13.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_13.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_13_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_13.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_13
            // 
            this.maskedtextbox_scan_freq_start_utc_time_13.Location = new System.Drawing.Point(402, 374);
            this.maskedtextbox_scan_freq_start_utc_time_13.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_13.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_13.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_13.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_13.Name = "maskedtextbox_scan_freq_start_utc_time_13";
            this.maskedtextbox_scan_freq_start_utc_time_13.TabIndex = 111;
            this.maskedtextbox_scan_freq_start_utc_time_13.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_13
            // 
            this.maskedtextbox_scan_freq_end_utc_time_13.Location = new System.Drawing.Point(462, 374);
            this.maskedtextbox_scan_freq_end_utc_time_13.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_13.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_13.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_13.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_13.Name = "maskedtextbox_scan_freq_end_utc_time_13";
            this.maskedtextbox_scan_freq_end_utc_time_13.TabIndex = 112;
            this.maskedtextbox_scan_freq_end_utc_time_13.Visible = false;
            // 
            // label_scan_freq_row_14
            // 
            this.label_scan_freq_row_14.AutoSize = true;
            this.label_scan_freq_row_14.Location = new System.Drawing.Point(12, 403);
            this.label_scan_freq_row_14.Name = "label_scan_freq_row_14";
            this.label_scan_freq_row_14.TabIndex = 113;
            this.label_scan_freq_row_14.Text = "14";
            // 
            // textbox_scan_freq14
            // 
            this.textbox_scan_freq14.Location = new System.Drawing.Point(40, 400);
            this.textbox_scan_freq14.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq14.Name = "textbox_scan_freq14";
            this.textbox_scan_freq14.TabIndex = 114;
            this.textbox_scan_freq14.TextChanged += new System.EventHandler(this.textbox_scan_freq14_TextChanged);
            // 
            // combobox_scan_wait_time_14
            // 
            this.combobox_scan_wait_time_14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_14.FormattingEnabled = true;
            this.combobox_scan_wait_time_14.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_14.Location = new System.Drawing.Point(150, 399);
            this.combobox_scan_wait_time_14.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_14.Name = "combobox_scan_wait_time_14";
            this.combobox_scan_wait_time_14.TabIndex = 115;
            this.combobox_scan_wait_time_14.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_14_SelectedIndexChanged);
            this.combobox_scan_wait_time_14.Visible = false;
            // 
            // checkbox_scan_freq_enabled_14
            // 
            this.checkbox_scan_freq_enabled_14.Location = new System.Drawing.Point(234, 403);
            this.checkbox_scan_freq_enabled_14.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_14.Name = "checkbox_scan_freq_enabled_14";
            this.checkbox_scan_freq_enabled_14.TabIndex = 116;
            this.checkbox_scan_freq_enabled_14.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_14.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_14
            // 
            this.checkbox_scan_freq_send_beacon_14.Location = new System.Drawing.Point(294, 403);
            this.checkbox_scan_freq_send_beacon_14.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_14.Name = "checkbox_scan_freq_send_beacon_14";
            this.checkbox_scan_freq_send_beacon_14.TabIndex = 117;
            this.checkbox_scan_freq_send_beacon_14.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_14.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_14_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_14.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_14
            // 
            this.checkbox_scan_freq_tune_antenna_14.Location = new System.Drawing.Point(354, 403);
            this.checkbox_scan_freq_tune_antenna_14.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_14.Name = "checkbox_scan_freq_tune_antenna_14";
            this.checkbox_scan_freq_tune_antenna_14.TabIndex = 118;
            this.checkbox_scan_freq_tune_antenna_14.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_14.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_14_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_14.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_14
            // 
            this.maskedtextbox_scan_freq_start_utc_time_14.Location = new System.Drawing.Point(402, 400);
            this.maskedtextbox_scan_freq_start_utc_time_14.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_14.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_14.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_14.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_14.Name = "maskedtextbox_scan_freq_start_utc_time_14";
            this.maskedtextbox_scan_freq_start_utc_time_14.TabIndex = 119;
            this.maskedtextbox_scan_freq_start_utc_time_14.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_14
            // 
            this.maskedtextbox_scan_freq_end_utc_time_14.Location = new System.Drawing.Point(462, 400);
            this.maskedtextbox_scan_freq_end_utc_time_14.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_14.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_14.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_14.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_14.Name = "maskedtextbox_scan_freq_end_utc_time_14";
            this.maskedtextbox_scan_freq_end_utc_time_14.TabIndex = 120;
            this.maskedtextbox_scan_freq_end_utc_time_14.Visible = false;
            // 
            // label_scan_freq_row_15
            // 
            this.label_scan_freq_row_15.AutoSize = true;
            this.label_scan_freq_row_15.Location = new System.Drawing.Point(12, 429);
            this.label_scan_freq_row_15.Name = "label_scan_freq_row_15";
            this.label_scan_freq_row_15.TabIndex = 121;
            this.label_scan_freq_row_15.Text = "15";
            // 
            // textbox_scan_freq15
            // 
            this.textbox_scan_freq15.Location = new System.Drawing.Point(40, 426);
            this.textbox_scan_freq15.Size = new System.Drawing.Size(100, 20);
            this.textbox_scan_freq15.Name = "textbox_scan_freq15";
            this.textbox_scan_freq15.TabIndex = 122;
            this.textbox_scan_freq15.TextChanged += new System.EventHandler(this.textbox_scan_freq15_TextChanged);
            // 
            // combobox_scan_wait_time_15
            // 
            this.combobox_scan_wait_time_15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_scan_wait_time_15.FormattingEnabled = true;
            this.combobox_scan_wait_time_15.Items.AddRange(new object[] { "5", "8", "10", "15", "20", "30", "45", "60", "90", "120", "180", "300", "600" });
            this.combobox_scan_wait_time_15.Location = new System.Drawing.Point(150, 425);
            this.combobox_scan_wait_time_15.Size = new System.Drawing.Size(60, 21);
            this.combobox_scan_wait_time_15.Name = "combobox_scan_wait_time_15";
            this.combobox_scan_wait_time_15.TabIndex = 123;
            this.combobox_scan_wait_time_15.SelectedIndexChanged += new System.EventHandler(this.combobox_scan_wait_time_15_SelectedIndexChanged);
            this.combobox_scan_wait_time_15.Visible = false;
            // 
            // checkbox_scan_freq_enabled_15
            // 
            this.checkbox_scan_freq_enabled_15.Location = new System.Drawing.Point(234, 429);
            this.checkbox_scan_freq_enabled_15.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_enabled_15.Name = "checkbox_scan_freq_enabled_15";
            this.checkbox_scan_freq_enabled_15.TabIndex = 124;
            this.checkbox_scan_freq_enabled_15.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_enabled_15.Visible = false;
            // 
            // checkbox_scan_freq_send_beacon_15
            // 
            this.checkbox_scan_freq_send_beacon_15.Location = new System.Drawing.Point(294, 429);
            this.checkbox_scan_freq_send_beacon_15.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_send_beacon_15.Name = "checkbox_scan_freq_send_beacon_15";
            this.checkbox_scan_freq_send_beacon_15.TabIndex = 125;
            this.checkbox_scan_freq_send_beacon_15.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_send_beacon_15.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_send_beacon_15_CheckedChanged);
            this.checkbox_scan_freq_send_beacon_15.Visible = false;
            // 
            // checkbox_scan_freq_tune_antenna_15
            // 
            this.checkbox_scan_freq_tune_antenna_15.Location = new System.Drawing.Point(354, 429);
            this.checkbox_scan_freq_tune_antenna_15.Size = new System.Drawing.Size(15, 14);
            this.checkbox_scan_freq_tune_antenna_15.Name = "checkbox_scan_freq_tune_antenna_15";
            this.checkbox_scan_freq_tune_antenna_15.TabIndex = 126;
            this.checkbox_scan_freq_tune_antenna_15.UseVisualStyleBackColor = true;
            this.checkbox_scan_freq_tune_antenna_15.CheckedChanged += new System.EventHandler(this.checkbox_scan_freq_tune_antenna_15_CheckedChanged);
            this.checkbox_scan_freq_tune_antenna_15.Visible = false;
            // 
            // maskedtextbox_scan_freq_start_utc_time_15
            // 
            this.maskedtextbox_scan_freq_start_utc_time_15.Location = new System.Drawing.Point(402, 426);
            this.maskedtextbox_scan_freq_start_utc_time_15.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_start_utc_time_15.Mask = "00:00";
            this.maskedtextbox_scan_freq_start_utc_time_15.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_start_utc_time_15.Text = "0000";
            this.maskedtextbox_scan_freq_start_utc_time_15.Name = "maskedtextbox_scan_freq_start_utc_time_15";
            this.maskedtextbox_scan_freq_start_utc_time_15.TabIndex = 127;
            this.maskedtextbox_scan_freq_start_utc_time_15.Visible = false;
            // 
            // maskedtextbox_scan_freq_end_utc_time_15
            // 
            this.maskedtextbox_scan_freq_end_utc_time_15.Location = new System.Drawing.Point(462, 426);
            this.maskedtextbox_scan_freq_end_utc_time_15.Size = new System.Drawing.Size(45, 20);
            this.maskedtextbox_scan_freq_end_utc_time_15.Mask = "00:00";
            this.maskedtextbox_scan_freq_end_utc_time_15.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedtextbox_scan_freq_end_utc_time_15.Text = "0000";
            this.maskedtextbox_scan_freq_end_utc_time_15.Name = "maskedtextbox_scan_freq_end_utc_time_15";
            this.maskedtextbox_scan_freq_end_utc_time_15.TabIndex = 128;
            this.maskedtextbox_scan_freq_end_utc_time_15.Visible = false;
            // 
            // label_frequency_scheduler_startup_mode
            // 
            this.label_frequency_scheduler_startup_mode.AutoSize = true;
            this.label_frequency_scheduler_startup_mode.Location = new System.Drawing.Point(12, 465);
            this.label_frequency_scheduler_startup_mode.Name = "label_frequency_scheduler_startup_mode";
            this.label_frequency_scheduler_startup_mode.TabIndex = 129;
            this.label_frequency_scheduler_startup_mode.Text = "START UPON STARTUP:";
            // 
            // combobox_frequency_scheduler_startup_mode
            // 
            this.combobox_frequency_scheduler_startup_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_frequency_scheduler_startup_mode.FormattingEnabled = true;
            this.combobox_frequency_scheduler_startup_mode.Items.AddRange(new object[] { "INACTIVE", "SCHEDULER", "SCANNER" });
            this.combobox_frequency_scheduler_startup_mode.Location = new System.Drawing.Point(150, 462);
            this.combobox_frequency_scheduler_startup_mode.Size = new System.Drawing.Size(110, 21);
            this.combobox_frequency_scheduler_startup_mode.Name = "combobox_frequency_scheduler_startup_mode";
            this.combobox_frequency_scheduler_startup_mode.TabIndex = 130;
            this.combobox_frequency_scheduler_startup_mode.SelectedIndexChanged += new System.EventHandler(this.combobox_frequency_scheduler_startup_mode_SelectedIndexChanged);
            // 
            // label_scan_freq_what_is_busy_hold_time_seconds
            // 
            this.label_scan_freq_what_is_busy_hold_time_seconds.AutoSize = true;
            this.label_scan_freq_what_is_busy_hold_time_seconds.Location = new System.Drawing.Point(282, 465);
            this.label_scan_freq_what_is_busy_hold_time_seconds.Name = "label_scan_freq_what_is_busy_hold_time_seconds";
            this.label_scan_freq_what_is_busy_hold_time_seconds.TabIndex = 131;
            this.label_scan_freq_what_is_busy_hold_time_seconds.Text = "BUSY HOLD (s) ?";
            this.label_scan_freq_what_is_busy_hold_time_seconds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_scan_freq_what_is_busy_hold_time_seconds.Click += new System.EventHandler(this.label_scan_freq_what_is_busy_hold_time_seconds_Click);
            // 
            // combobox_busy_hold_time_seconds
            // 
            this.combobox_busy_hold_time_seconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_busy_hold_time_seconds.FormattingEnabled = true;
            this.combobox_busy_hold_time_seconds.Items.AddRange(new object[] { "0", "10", "20", "30", "60", "120", "300" });
            this.combobox_busy_hold_time_seconds.Location = new System.Drawing.Point(402, 462);
            this.combobox_busy_hold_time_seconds.Size = new System.Drawing.Size(60, 21);
            this.combobox_busy_hold_time_seconds.Name = "combobox_busy_hold_time_seconds";
            this.combobox_busy_hold_time_seconds.TabIndex = 132;
            // 
            // checkbox_freq_scan_announce
            // 
            this.checkbox_freq_scan_announce.AutoSize = true;
            this.checkbox_freq_scan_announce.Location = new System.Drawing.Point(12, 494);
            this.checkbox_freq_scan_announce.Name = "checkbox_freq_scan_announce";
            this.checkbox_freq_scan_announce.TabIndex = 133;
            this.checkbox_freq_scan_announce.Text = "ANNOUNCE IN MY BEACONS THAT I AM SCANNING";
            this.checkbox_freq_scan_announce.UseVisualStyleBackColor = true;
            // 
            // what_is_freq_scan_announce
            // 
            this.what_is_freq_scan_announce.AutoSize = true;
            this.what_is_freq_scan_announce.Location = new System.Drawing.Point(300, 495);
            this.what_is_freq_scan_announce.Name = "what_is_freq_scan_announce";
            this.what_is_freq_scan_announce.TabIndex = 134;
            this.what_is_freq_scan_announce.Text = "?";
            this.what_is_freq_scan_announce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.what_is_freq_scan_announce.Click += new System.EventHandler(this.what_is_freq_scan_announce_Click);
            // 
            // button_save_and_close
            // 
            this.button_save_and_close.Location = new System.Drawing.Point(12, 526);
            this.button_save_and_close.Size = new System.Drawing.Size(150, 30);
            this.button_save_and_close.Name = "button_save_and_close";
            this.button_save_and_close.TabIndex = 135;
            this.button_save_and_close.Text = "SAVE AND CLOSE";
            this.button_save_and_close.UseVisualStyleBackColor = true;
            this.button_save_and_close.Click += new System.EventHandler(this.button_save_and_close_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(412, 526);
            this.button_cancel.Size = new System.Drawing.Size(100, 30);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.TabIndex = 136;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Form10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 568);
            this.Controls.Add(this.label_scan_freq_frequency);
            this.Controls.Add(this.label_scan_freq_what_is_wait_time);
            this.Controls.Add(this.label_scan_freq_enabled);
            this.Controls.Add(this.label_scan_freq_what_is_send_beacon);
            this.Controls.Add(this.label_scan_freq_what_is_tune_antenna);
            this.Controls.Add(this.label_scan_freq_what_is_start_end_utc_time);
            this.Controls.Add(this.label_frequency_scheduler_info);
            this.Controls.Add(this.label_scan_freq_row_1);
            this.Controls.Add(this.textbox_scan_freq1);
            this.Controls.Add(this.combobox_scan_wait_time_1);
            this.Controls.Add(this.checkbox_scan_freq_enabled_1);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_1);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_1);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_1);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_1);
            this.Controls.Add(this.label_scan_freq_row_2);
            this.Controls.Add(this.textbox_scan_freq2);
            this.Controls.Add(this.combobox_scan_wait_time_2);
            this.Controls.Add(this.checkbox_scan_freq_enabled_2);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_2);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_2);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_2);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_2);
            this.Controls.Add(this.label_scan_freq_row_3);
            this.Controls.Add(this.textbox_scan_freq3);
            this.Controls.Add(this.combobox_scan_wait_time_3);
            this.Controls.Add(this.checkbox_scan_freq_enabled_3);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_3);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_3);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_3);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_3);
            this.Controls.Add(this.label_scan_freq_row_4);
            this.Controls.Add(this.textbox_scan_freq4);
            this.Controls.Add(this.combobox_scan_wait_time_4);
            this.Controls.Add(this.checkbox_scan_freq_enabled_4);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_4);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_4);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_4);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_4);
            this.Controls.Add(this.label_scan_freq_row_5);
            this.Controls.Add(this.textbox_scan_freq5);
            this.Controls.Add(this.combobox_scan_wait_time_5);
            this.Controls.Add(this.checkbox_scan_freq_enabled_5);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_5);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_5);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_5);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_5);
            this.Controls.Add(this.label_scan_freq_row_6);
            this.Controls.Add(this.textbox_scan_freq6);
            this.Controls.Add(this.combobox_scan_wait_time_6);
            this.Controls.Add(this.checkbox_scan_freq_enabled_6);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_6);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_6);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_6);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_6);
            this.Controls.Add(this.label_scan_freq_row_7);
            this.Controls.Add(this.textbox_scan_freq7);
            this.Controls.Add(this.combobox_scan_wait_time_7);
            this.Controls.Add(this.checkbox_scan_freq_enabled_7);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_7);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_7);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_7);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_7);
            this.Controls.Add(this.label_scan_freq_row_8);
            this.Controls.Add(this.textbox_scan_freq8);
            this.Controls.Add(this.combobox_scan_wait_time_8);
            this.Controls.Add(this.checkbox_scan_freq_enabled_8);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_8);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_8);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_8);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_8);
            this.Controls.Add(this.label_scan_freq_row_9);
            this.Controls.Add(this.textbox_scan_freq9);
            this.Controls.Add(this.combobox_scan_wait_time_9);
            this.Controls.Add(this.checkbox_scan_freq_enabled_9);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_9);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_9);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_9);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_9);
            this.Controls.Add(this.label_scan_freq_row_10);
            this.Controls.Add(this.textbox_scan_freq10);
            this.Controls.Add(this.combobox_scan_wait_time_10);
            this.Controls.Add(this.checkbox_scan_freq_enabled_10);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_10);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_10);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_10);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_10);
            this.Controls.Add(this.label_scan_freq_row_11);
            this.Controls.Add(this.textbox_scan_freq11);
            this.Controls.Add(this.combobox_scan_wait_time_11);
            this.Controls.Add(this.checkbox_scan_freq_enabled_11);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_11);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_11);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_11);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_11);
            this.Controls.Add(this.label_scan_freq_row_12);
            this.Controls.Add(this.textbox_scan_freq12);
            this.Controls.Add(this.combobox_scan_wait_time_12);
            this.Controls.Add(this.checkbox_scan_freq_enabled_12);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_12);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_12);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_12);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_12);
            this.Controls.Add(this.label_scan_freq_row_13);
            this.Controls.Add(this.textbox_scan_freq13);
            this.Controls.Add(this.combobox_scan_wait_time_13);
            this.Controls.Add(this.checkbox_scan_freq_enabled_13);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_13);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_13);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_13);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_13);
            this.Controls.Add(this.label_scan_freq_row_14);
            this.Controls.Add(this.textbox_scan_freq14);
            this.Controls.Add(this.combobox_scan_wait_time_14);
            this.Controls.Add(this.checkbox_scan_freq_enabled_14);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_14);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_14);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_14);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_14);
            this.Controls.Add(this.label_scan_freq_row_15);
            this.Controls.Add(this.textbox_scan_freq15);
            this.Controls.Add(this.combobox_scan_wait_time_15);
            this.Controls.Add(this.checkbox_scan_freq_enabled_15);
            this.Controls.Add(this.checkbox_scan_freq_send_beacon_15);
            this.Controls.Add(this.checkbox_scan_freq_tune_antenna_15);
            this.Controls.Add(this.maskedtextbox_scan_freq_start_utc_time_15);
            this.Controls.Add(this.maskedtextbox_scan_freq_end_utc_time_15);
            this.Controls.Add(this.label_frequency_scheduler_startup_mode);
            this.Controls.Add(this.combobox_frequency_scheduler_startup_mode);
            this.Controls.Add(this.label_scan_freq_what_is_busy_hold_time_seconds);
            this.Controls.Add(this.combobox_busy_hold_time_seconds);
            this.Controls.Add(this.checkbox_freq_scan_announce);
            this.Controls.Add(this.what_is_freq_scan_announce);
            this.Controls.Add(this.button_save_and_close);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form10";
            this.Text = "Frequency Scheduler / Scanner";
            this.Load += new System.EventHandler(this.Form10_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_scan_freq_frequency;
        private System.Windows.Forms.Label label_scan_freq_what_is_wait_time;
        private System.Windows.Forms.Label label_scan_freq_enabled;
        private System.Windows.Forms.Label label_scan_freq_what_is_send_beacon;
        private System.Windows.Forms.Label label_scan_freq_what_is_tune_antenna;
        private System.Windows.Forms.Label label_scan_freq_what_is_start_end_utc_time;
        private System.Windows.Forms.Label label_frequency_scheduler_info;
        private System.Windows.Forms.Label label_scan_freq_row_1;
        private System.Windows.Forms.TextBox textbox_scan_freq1;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_1;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_1;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_1;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_1;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_1;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_1;
        private System.Windows.Forms.Label label_scan_freq_row_2;
        private System.Windows.Forms.TextBox textbox_scan_freq2;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_2;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_2;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_2;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_2;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_2;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_2;
        private System.Windows.Forms.Label label_scan_freq_row_3;
        private System.Windows.Forms.TextBox textbox_scan_freq3;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_3;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_3;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_3;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_3;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_3;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_3;
        private System.Windows.Forms.Label label_scan_freq_row_4;
        private System.Windows.Forms.TextBox textbox_scan_freq4;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_4;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_4;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_4;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_4;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_4;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_4;
        private System.Windows.Forms.Label label_scan_freq_row_5;
        private System.Windows.Forms.TextBox textbox_scan_freq5;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_5;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_5;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_5;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_5;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_5;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_5;
        private System.Windows.Forms.Label label_scan_freq_row_6;
        private System.Windows.Forms.TextBox textbox_scan_freq6;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_6;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_6;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_6;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_6;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_6;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_6;
        private System.Windows.Forms.Label label_scan_freq_row_7;
        private System.Windows.Forms.TextBox textbox_scan_freq7;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_7;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_7;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_7;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_7;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_7;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_7;
        private System.Windows.Forms.Label label_scan_freq_row_8;
        private System.Windows.Forms.TextBox textbox_scan_freq8;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_8;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_8;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_8;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_8;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_8;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_8;
        private System.Windows.Forms.Label label_scan_freq_row_9;
        private System.Windows.Forms.TextBox textbox_scan_freq9;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_9;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_9;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_9;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_9;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_9;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_9;
        private System.Windows.Forms.Label label_scan_freq_row_10;
        private System.Windows.Forms.TextBox textbox_scan_freq10;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_10;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_10;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_10;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_10;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_10;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_10;
        private System.Windows.Forms.Label label_scan_freq_row_11;
        private System.Windows.Forms.TextBox textbox_scan_freq11;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_11;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_11;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_11;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_11;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_11;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_11;
        private System.Windows.Forms.Label label_scan_freq_row_12;
        private System.Windows.Forms.TextBox textbox_scan_freq12;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_12;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_12;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_12;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_12;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_12;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_12;
        private System.Windows.Forms.Label label_scan_freq_row_13;
        private System.Windows.Forms.TextBox textbox_scan_freq13;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_13;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_13;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_13;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_13;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_13;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_13;
        private System.Windows.Forms.Label label_scan_freq_row_14;
        private System.Windows.Forms.TextBox textbox_scan_freq14;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_14;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_14;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_14;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_14;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_14;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_14;
        private System.Windows.Forms.Label label_scan_freq_row_15;
        private System.Windows.Forms.TextBox textbox_scan_freq15;
        private System.Windows.Forms.ComboBox combobox_scan_wait_time_15;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_enabled_15;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_send_beacon_15;
        private System.Windows.Forms.CheckBox checkbox_scan_freq_tune_antenna_15;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_start_utc_time_15;
        private System.Windows.Forms.MaskedTextBox maskedtextbox_scan_freq_end_utc_time_15;
        private System.Windows.Forms.Label label_frequency_scheduler_startup_mode;
        private System.Windows.Forms.ComboBox combobox_frequency_scheduler_startup_mode;
        private System.Windows.Forms.Label label_scan_freq_what_is_busy_hold_time_seconds;
        private System.Windows.Forms.ComboBox combobox_busy_hold_time_seconds;
        private System.Windows.Forms.CheckBox checkbox_freq_scan_announce;
        private System.Windows.Forms.Label what_is_freq_scan_announce;
        private System.Windows.Forms.Button button_save_and_close;
        private System.Windows.Forms.Button button_cancel;
    }
}
