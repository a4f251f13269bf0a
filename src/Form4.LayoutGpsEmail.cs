using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Lays out the rest of the DX cluster group, the GPS tab and the EmComm tab; continues where
        /// InitializeComponentPart6 stops.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // textbox_dxcluster_username
            // 
            this.textbox_dxcluster_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_dxcluster_username.Location = new System.Drawing.Point(102, 87);
            this.textbox_dxcluster_username.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_dxcluster_username.Name = "textbox_dxcluster_username";
            this.textbox_dxcluster_username.Size = new System.Drawing.Size(221, 20);
            this.textbox_dxcluster_username.TabIndex = 501;
            // 
            // label_dxcluster_username
            // 
            this.label_dxcluster_username.AutoSize = true;
            this.label_dxcluster_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_dxcluster_username.Location = new System.Drawing.Point(9, 90);
            this.label_dxcluster_username.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dxcluster_username.Name = "label_dxcluster_username";
            this.label_dxcluster_username.Size = new System.Drawing.Size(52, 13);
            this.label_dxcluster_username.TabIndex = 502;
            this.label_dxcluster_username.Text = "Username";
            // 
            // label_dxcluster_host
            // 
            this.label_dxcluster_host.AutoSize = true;
            this.label_dxcluster_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_dxcluster_host.Location = new System.Drawing.Point(9, 60);
            this.label_dxcluster_host.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dxcluster_host.Name = "label_dxcluster_host";
            this.label_dxcluster_host.Size = new System.Drawing.Size(28, 13);
            this.label_dxcluster_host.TabIndex = 503;
            this.label_dxcluster_host.Text = "Host";
            // 
            // textbox_dxcluster_port
            // 
            this.textbox_dxcluster_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_dxcluster_port.Location = new System.Drawing.Point(483, 57);
            this.textbox_dxcluster_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_dxcluster_port.Name = "textbox_dxcluster_port";
            this.textbox_dxcluster_port.Size = new System.Drawing.Size(221, 20);
            this.textbox_dxcluster_port.TabIndex = 504;
            // 
            // textbox_dxcluster_host
            // 
            this.textbox_dxcluster_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_dxcluster_host.Location = new System.Drawing.Point(102, 57);
            this.textbox_dxcluster_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_dxcluster_host.Name = "textbox_dxcluster_host";
            this.textbox_dxcluster_host.Size = new System.Drawing.Size(221, 20);
            this.textbox_dxcluster_host.TabIndex = 505;
            // 
            // label_dxcluster_port
            // 
            this.label_dxcluster_port.AutoSize = true;
            this.label_dxcluster_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_dxcluster_port.Location = new System.Drawing.Point(390, 60);
            this.label_dxcluster_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dxcluster_port.Name = "label_dxcluster_port";
            this.label_dxcluster_port.Size = new System.Drawing.Size(28, 13);
            this.label_dxcluster_port.TabIndex = 506;
            this.label_dxcluster_port.Text = "Port";
            // 
            // label_dxcluster_password_help
            // 
            this.label_dxcluster_password_help.AutoSize = true;
            this.label_dxcluster_password_help.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_dxcluster_password_help.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_dxcluster_password_help.Location = new System.Drawing.Point(708, 90);
            this.label_dxcluster_password_help.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dxcluster_password_help.Name = "label_dxcluster_password_help";
            this.label_dxcluster_password_help.Size = new System.Drawing.Size(19, 13);
            this.label_dxcluster_password_help.TabIndex = 507;
            this.label_dxcluster_password_help.Text = "(?)";
            this.label_dxcluster_password_help.Click += new System.EventHandler(this.label_dxcluster_password_help_Click);
            // 
            // tab_gps
            // 
            this.tab_gps.Controls.Add(this.groupbox_gps);
            this.tab_gps.Location = new System.Drawing.Point(4, 22);
            this.tab_gps.Name = "tab_gps";
            this.tab_gps.Padding = new System.Windows.Forms.Padding(3);
            this.tab_gps.Size = new System.Drawing.Size(776, 454);
            this.tab_gps.TabIndex = 7;
            this.tab_gps.Text = "GPS";
            this.tab_gps.UseVisualStyleBackColor = true;
            // 
            // groupbox_gps
            // 
            this.groupbox_gps.Controls.Add(this.label_what_is_enable_gps_reading);
            this.groupbox_gps.Controls.Add(this.checkbox_gps_enabled);
            this.groupbox_gps.Controls.Add(this.label_gps_port_number);
            this.groupbox_gps.Controls.Add(this.Combobox_gps_port_name);
            this.groupbox_gps.Controls.Add(this.label_gps_baud_rate);
            this.groupbox_gps.Controls.Add(this.Combobox_gps_port_baudrate);
            this.groupbox_gps.Controls.Add(this.label_gps_parity);
            this.groupbox_gps.Controls.Add(this.Combobox_gps_port_parity);
            this.groupbox_gps.Controls.Add(this.label_gps_data_bits);
            this.groupbox_gps.Controls.Add(this.Combobox_gps_port_data_bits);
            this.groupbox_gps.Controls.Add(this.label_gps_stop_bits);
            this.groupbox_gps.Controls.Add(this.Combobox_gps_port_stop_bits);
            this.groupbox_gps.Controls.Add(this.label_what_is_remember_last_gps_position);
            this.groupbox_gps.Controls.Add(this.checkbox_remember_last_gps_position);
            this.groupbox_gps.Controls.Add(this.label_what_is_reconnect_gps_indefinitely);
            this.groupbox_gps.Controls.Add(this.checkbox_reconnect_gps_indefinitely);
            this.groupbox_gps.Controls.Add(this.label_what_is_gps_show_live_coordinates);
            this.groupbox_gps.Controls.Add(this.checkbox_gps_show_live_coordinates);
            this.groupbox_gps.Controls.Add(this.label_what_is_gps_write_data_to_file);
            this.groupbox_gps.Controls.Add(this.checkbox_gps_write_data_to_file);
            this.groupbox_gps.Controls.Add(this.textbox_gps_write_data_to_file_name);
            this.groupbox_gps.Controls.Add(this.label_what_is_gps_manual_gps_data);
            this.groupbox_gps.Controls.Add(this.checkbox_gps_manual_gps_data);
            this.groupbox_gps.Controls.Add(this.textbox_gps_manual_gps_data);
            this.groupbox_gps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_gps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_gps.Location = new System.Drawing.Point(8, 6);
            this.groupbox_gps.Name = "groupbox_gps";
            this.groupbox_gps.Size = new System.Drawing.Size(762, 210);
            this.groupbox_gps.TabIndex = 508;
            this.groupbox_gps.TabStop = false;
            this.groupbox_gps.Text = "GPS";
            // 
            // label_what_is_enable_gps_reading
            // 
            this.label_what_is_enable_gps_reading.AutoSize = true;
            this.label_what_is_enable_gps_reading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_enable_gps_reading.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_enable_gps_reading.Location = new System.Drawing.Point(8, 23);
            this.label_what_is_enable_gps_reading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_enable_gps_reading.Name = "label_what_is_enable_gps_reading";
            this.label_what_is_enable_gps_reading.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_enable_gps_reading.TabIndex = 509;
            this.label_what_is_enable_gps_reading.Text = "(?)";
            this.label_what_is_enable_gps_reading.Click += new System.EventHandler(this.label_what_is_enable_gps_reading_Click);
            // 
            // checkbox_gps_enabled
            // 
            this.checkbox_gps_enabled.AutoSize = true;
            this.checkbox_gps_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_gps_enabled.Location = new System.Drawing.Point(30, 22);
            this.checkbox_gps_enabled.Name = "checkbox_gps_enabled";
            this.checkbox_gps_enabled.Size = new System.Drawing.Size(132, 17);
            this.checkbox_gps_enabled.TabIndex = 510;
            this.checkbox_gps_enabled.Text = "Enable GPS reading";
            this.checkbox_gps_enabled.UseVisualStyleBackColor = true;
            this.checkbox_gps_enabled.CheckedChanged += new System.EventHandler(this.checkbox_gps_enabled_CheckedChanged);
            // 
            // label_gps_port_number
            // 
            this.label_gps_port_number.AutoSize = true;
            this.label_gps_port_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_gps_port_number.Location = new System.Drawing.Point(30, 51);
            this.label_gps_port_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gps_port_number.Name = "label_gps_port_number";
            this.label_gps_port_number.Size = new System.Drawing.Size(28, 13);
            this.label_gps_port_number.TabIndex = 511;
            this.label_gps_port_number.Text = "Port";
            // 
            // Combobox_gps_port_name
            // 
            this.Combobox_gps_port_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_gps_port_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_gps_port_name.FormattingEnabled = true;
            this.Combobox_gps_port_name.Location = new System.Drawing.Point(150, 48);
            this.Combobox_gps_port_name.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_gps_port_name.Name = "Combobox_gps_port_name";
            this.Combobox_gps_port_name.Size = new System.Drawing.Size(120, 21);
            this.Combobox_gps_port_name.TabIndex = 512;
            this.Combobox_gps_port_name.SelectedIndexChanged += new System.EventHandler(this.Combobox_gps_port_name_SelectedIndexChanged);
            // 
            // label_gps_baud_rate
            // 
            this.label_gps_baud_rate.AutoSize = true;
            this.label_gps_baud_rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_gps_baud_rate.Location = new System.Drawing.Point(30, 77);
            this.label_gps_baud_rate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gps_baud_rate.Name = "label_gps_baud_rate";
            this.label_gps_baud_rate.Size = new System.Drawing.Size(58, 13);
            this.label_gps_baud_rate.TabIndex = 513;
            this.label_gps_baud_rate.Text = "Baud rate";
            // 
            // Combobox_gps_port_baudrate
            // 
            this.Combobox_gps_port_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_gps_port_baudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_gps_port_baudrate.FormattingEnabled = true;
            this.Combobox_gps_port_baudrate.Items.AddRange(new object[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200" });
            this.Combobox_gps_port_baudrate.Location = new System.Drawing.Point(150, 74);
            this.Combobox_gps_port_baudrate.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_gps_port_baudrate.Name = "Combobox_gps_port_baudrate";
            this.Combobox_gps_port_baudrate.Size = new System.Drawing.Size(120, 21);
            this.Combobox_gps_port_baudrate.TabIndex = 514;
            // 
            // label_gps_parity
            // 
            this.label_gps_parity.AutoSize = true;
            this.label_gps_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_gps_parity.Location = new System.Drawing.Point(30, 103);
            this.label_gps_parity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gps_parity.Name = "label_gps_parity";
            this.label_gps_parity.Size = new System.Drawing.Size(40, 13);
            this.label_gps_parity.TabIndex = 515;
            this.label_gps_parity.Text = "Parity";
            // 
            // Combobox_gps_port_parity
            // 
            this.Combobox_gps_port_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_gps_port_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_gps_port_parity.FormattingEnabled = true;
            this.Combobox_gps_port_parity.Items.AddRange(new object[] { "None", "Odd", "Even", "Mark", "Space" });
            this.Combobox_gps_port_parity.Location = new System.Drawing.Point(150, 100);
            this.Combobox_gps_port_parity.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_gps_port_parity.Name = "Combobox_gps_port_parity";
            this.Combobox_gps_port_parity.Size = new System.Drawing.Size(120, 21);
            this.Combobox_gps_port_parity.TabIndex = 516;
            // 
            // label_gps_data_bits
            // 
            this.label_gps_data_bits.AutoSize = true;
            this.label_gps_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_gps_data_bits.Location = new System.Drawing.Point(30, 129);
            this.label_gps_data_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gps_data_bits.Name = "label_gps_data_bits";
            this.label_gps_data_bits.Size = new System.Drawing.Size(52, 13);
            this.label_gps_data_bits.TabIndex = 517;
            this.label_gps_data_bits.Text = "DataBits";
            // 
            // Combobox_gps_port_data_bits
            // 
            this.Combobox_gps_port_data_bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_gps_port_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_gps_port_data_bits.FormattingEnabled = true;
            this.Combobox_gps_port_data_bits.Items.AddRange(new object[] { "5", "6", "7", "8" });
            this.Combobox_gps_port_data_bits.Location = new System.Drawing.Point(150, 126);
            this.Combobox_gps_port_data_bits.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_gps_port_data_bits.Name = "Combobox_gps_port_data_bits";
            this.Combobox_gps_port_data_bits.Size = new System.Drawing.Size(120, 21);
            this.Combobox_gps_port_data_bits.TabIndex = 518;
            // 
            // label_gps_stop_bits
            // 
            this.label_gps_stop_bits.AutoSize = true;
            this.label_gps_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_gps_stop_bits.Location = new System.Drawing.Point(30, 155);
            this.label_gps_stop_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gps_stop_bits.Name = "label_gps_stop_bits";
            this.label_gps_stop_bits.Size = new System.Drawing.Size(52, 13);
            this.label_gps_stop_bits.TabIndex = 519;
            this.label_gps_stop_bits.Text = "StopBits";
            // 
            // Combobox_gps_port_stop_bits
            // 
            this.Combobox_gps_port_stop_bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combobox_gps_port_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_gps_port_stop_bits.FormattingEnabled = true;
            this.Combobox_gps_port_stop_bits.Items.AddRange(new object[] { "1", "1.5", "2" });
            this.Combobox_gps_port_stop_bits.Location = new System.Drawing.Point(150, 152);
            this.Combobox_gps_port_stop_bits.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_gps_port_stop_bits.Name = "Combobox_gps_port_stop_bits";
            this.Combobox_gps_port_stop_bits.Size = new System.Drawing.Size(120, 21);
            this.Combobox_gps_port_stop_bits.TabIndex = 520;
            // 
            // label_what_is_remember_last_gps_position
            // 
            this.label_what_is_remember_last_gps_position.AutoSize = true;
            this.label_what_is_remember_last_gps_position.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_remember_last_gps_position.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_remember_last_gps_position.Location = new System.Drawing.Point(380, 23);
            this.label_what_is_remember_last_gps_position.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_remember_last_gps_position.Name = "label_what_is_remember_last_gps_position";
            this.label_what_is_remember_last_gps_position.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_remember_last_gps_position.TabIndex = 521;
            this.label_what_is_remember_last_gps_position.Text = "(?)";
            this.label_what_is_remember_last_gps_position.Click += new System.EventHandler(this.label_what_is_remember_last_gps_position_Click);
            // 
            // checkbox_remember_last_gps_position
            // 
            this.checkbox_remember_last_gps_position.AutoSize = true;
            this.checkbox_remember_last_gps_position.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_remember_last_gps_position.Location = new System.Drawing.Point(402, 22);
            this.checkbox_remember_last_gps_position.Name = "checkbox_remember_last_gps_position";
            this.checkbox_remember_last_gps_position.Size = new System.Drawing.Size(180, 17);
            this.checkbox_remember_last_gps_position.TabIndex = 522;
            this.checkbox_remember_last_gps_position.Text = "Remember last GPS position";
            this.checkbox_remember_last_gps_position.UseVisualStyleBackColor = true;
            // 
            // label_what_is_reconnect_gps_indefinitely
            // 
            this.label_what_is_reconnect_gps_indefinitely.AutoSize = true;
            this.label_what_is_reconnect_gps_indefinitely.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_reconnect_gps_indefinitely.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_reconnect_gps_indefinitely.Location = new System.Drawing.Point(380, 49);
            this.label_what_is_reconnect_gps_indefinitely.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_reconnect_gps_indefinitely.Name = "label_what_is_reconnect_gps_indefinitely";
            this.label_what_is_reconnect_gps_indefinitely.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_reconnect_gps_indefinitely.TabIndex = 523;
            this.label_what_is_reconnect_gps_indefinitely.Text = "(?)";
            this.label_what_is_reconnect_gps_indefinitely.Click += new System.EventHandler(this.label_what_is_reconnect_gps_indefinitely_Click);
            // 
            // checkbox_reconnect_gps_indefinitely
            // 
            this.checkbox_reconnect_gps_indefinitely.AutoSize = true;
            this.checkbox_reconnect_gps_indefinitely.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_reconnect_gps_indefinitely.Location = new System.Drawing.Point(402, 48);
            this.checkbox_reconnect_gps_indefinitely.Name = "checkbox_reconnect_gps_indefinitely";
            this.checkbox_reconnect_gps_indefinitely.Size = new System.Drawing.Size(222, 17);
            this.checkbox_reconnect_gps_indefinitely.TabIndex = 524;
            this.checkbox_reconnect_gps_indefinitely.Text = "Reconnect to the GPS indefinitely";
            this.checkbox_reconnect_gps_indefinitely.UseVisualStyleBackColor = true;
            // 
            // label_what_is_gps_show_live_coordinates
            // 
            this.label_what_is_gps_show_live_coordinates.AutoSize = true;
            this.label_what_is_gps_show_live_coordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_gps_show_live_coordinates.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_gps_show_live_coordinates.Location = new System.Drawing.Point(380, 75);
            this.label_what_is_gps_show_live_coordinates.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_gps_show_live_coordinates.Name = "label_what_is_gps_show_live_coordinates";
            this.label_what_is_gps_show_live_coordinates.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_gps_show_live_coordinates.TabIndex = 525;
            this.label_what_is_gps_show_live_coordinates.Text = "(?)";
            this.label_what_is_gps_show_live_coordinates.Click += new System.EventHandler(this.label_what_is_gps_show_live_coordinates_Click);
            // 
            // checkbox_gps_show_live_coordinates
            // 
            this.checkbox_gps_show_live_coordinates.AutoSize = true;
            this.checkbox_gps_show_live_coordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_gps_show_live_coordinates.Location = new System.Drawing.Point(402, 74);
            this.checkbox_gps_show_live_coordinates.Name = "checkbox_gps_show_live_coordinates";
            this.checkbox_gps_show_live_coordinates.Size = new System.Drawing.Size(150, 17);
            this.checkbox_gps_show_live_coordinates.TabIndex = 526;
            this.checkbox_gps_show_live_coordinates.Text = "Show live coordinates";
            this.checkbox_gps_show_live_coordinates.UseVisualStyleBackColor = true;
            // 
            // label_what_is_gps_write_data_to_file
            // 
            this.label_what_is_gps_write_data_to_file.AutoSize = true;
            this.label_what_is_gps_write_data_to_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_gps_write_data_to_file.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_gps_write_data_to_file.Location = new System.Drawing.Point(380, 101);
            this.label_what_is_gps_write_data_to_file.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_gps_write_data_to_file.Name = "label_what_is_gps_write_data_to_file";
            this.label_what_is_gps_write_data_to_file.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_gps_write_data_to_file.TabIndex = 527;
            this.label_what_is_gps_write_data_to_file.Text = "(?)";
            this.label_what_is_gps_write_data_to_file.Click += new System.EventHandler(this.label_what_is_gps_write_data_to_file_Click);
            // 
            // checkbox_gps_write_data_to_file
            // 
            this.checkbox_gps_write_data_to_file.AutoSize = true;
            this.checkbox_gps_write_data_to_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_gps_write_data_to_file.Location = new System.Drawing.Point(402, 100);
            this.checkbox_gps_write_data_to_file.Name = "checkbox_gps_write_data_to_file";
            this.checkbox_gps_write_data_to_file.Size = new System.Drawing.Size(162, 17);
            this.checkbox_gps_write_data_to_file.TabIndex = 528;
            this.checkbox_gps_write_data_to_file.Text = "Write GPS data to file:";
            this.checkbox_gps_write_data_to_file.UseVisualStyleBackColor = true;
            this.checkbox_gps_write_data_to_file.CheckedChanged += new System.EventHandler(this.checkbox_gps_write_data_to_file_CheckedChanged);
            // 
            // textbox_gps_write_data_to_file_name
            // 
            this.textbox_gps_write_data_to_file_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_gps_write_data_to_file_name.Location = new System.Drawing.Point(402, 124);
            this.textbox_gps_write_data_to_file_name.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_gps_write_data_to_file_name.Name = "textbox_gps_write_data_to_file_name";
            this.textbox_gps_write_data_to_file_name.Size = new System.Drawing.Size(340, 20);
            this.textbox_gps_write_data_to_file_name.TabIndex = 529;
            // 
            // label_what_is_gps_manual_gps_data
            // 
            this.label_what_is_gps_manual_gps_data.AutoSize = true;
            this.label_what_is_gps_manual_gps_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_gps_manual_gps_data.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_gps_manual_gps_data.Location = new System.Drawing.Point(380, 153);
            this.label_what_is_gps_manual_gps_data.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_gps_manual_gps_data.Name = "label_what_is_gps_manual_gps_data";
            this.label_what_is_gps_manual_gps_data.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_gps_manual_gps_data.TabIndex = 530;
            this.label_what_is_gps_manual_gps_data.Text = "(?)";
            this.label_what_is_gps_manual_gps_data.Click += new System.EventHandler(this.label_what_is_gps_manual_gps_data_Click);
            // 
            // checkbox_gps_manual_gps_data
            // 
            this.checkbox_gps_manual_gps_data.AutoSize = true;
            this.checkbox_gps_manual_gps_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_gps_manual_gps_data.Location = new System.Drawing.Point(402, 152);
            this.checkbox_gps_manual_gps_data.Name = "checkbox_gps_manual_gps_data";
            this.checkbox_gps_manual_gps_data.Size = new System.Drawing.Size(120, 17);
            this.checkbox_gps_manual_gps_data.TabIndex = 531;
            this.checkbox_gps_manual_gps_data.Text = "Manual GPS data:";
            this.checkbox_gps_manual_gps_data.UseVisualStyleBackColor = true;
            this.checkbox_gps_manual_gps_data.CheckedChanged += new System.EventHandler(this.checkbox_gps_manual_gps_data_CheckedChanged);
            // 
            // textbox_gps_manual_gps_data
            // 
            this.textbox_gps_manual_gps_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_gps_manual_gps_data.Location = new System.Drawing.Point(402, 176);
            this.textbox_gps_manual_gps_data.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_gps_manual_gps_data.Name = "textbox_gps_manual_gps_data";
            this.textbox_gps_manual_gps_data.Size = new System.Drawing.Size(340, 20);
            this.textbox_gps_manual_gps_data.TabIndex = 532;
            // 
            // tab_emcomm
            // 
            this.tab_emcomm.Controls.Add(this.groupbox_emcomm);
            this.tab_emcomm.Location = new System.Drawing.Point(4, 22);
            this.tab_emcomm.Name = "tab_emcomm";
            this.tab_emcomm.Padding = new System.Windows.Forms.Padding(3);
            this.tab_emcomm.Size = new System.Drawing.Size(776, 454);
            this.tab_emcomm.TabIndex = 8;
            this.tab_emcomm.Text = "EmComm";
            this.tab_emcomm.UseVisualStyleBackColor = true;
            // 
            // groupbox_emcomm
            // 
            this.groupbox_emcomm.Controls.Add(this.label_emcomm_settings);
            this.groupbox_emcomm.Controls.Add(this.label_what_is_emcomm_disable_snr_sending);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_disable_snr_sending);
            this.groupbox_emcomm.Controls.Add(this.label_what_is_emcomm_allow_last_connections_peeking);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_allow_last_connections_peeking);
            this.groupbox_emcomm.Controls.Add(this.label_emcomm_disable_call_id_sending);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_disable_call_id_sending);
            this.groupbox_emcomm.Controls.Add(this.label_emcomm_automatic_incoming_file_approval);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_automatic_incoming_file_approval);
            this.groupbox_emcomm.Controls.Add(this.label_what_is_emcomm_disable_cf_qsy_selector);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_disable_cf_qsy_selector);
            this.groupbox_emcomm.Controls.Add(this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_auto_reply_to_check_in_request);
            this.groupbox_emcomm.Controls.Add(this.what_is_checkbox_emcomm_qsy_notify_via_broadcast);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_qsy_notify_via_broadcast);
            this.groupbox_emcomm.Controls.Add(this.what_is_checkbox_emcomm_vmail_urgent_by_default);
            this.groupbox_emcomm.Controls.Add(this.checkbox_emcomm_vmail_urgent_by_default);
            this.groupbox_emcomm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_emcomm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_emcomm.Location = new System.Drawing.Point(8, 6);
            this.groupbox_emcomm.Name = "groupbox_emcomm";
            this.groupbox_emcomm.Size = new System.Drawing.Size(762, 262);
            this.groupbox_emcomm.TabIndex = 533;
            this.groupbox_emcomm.TabStop = false;
            this.groupbox_emcomm.Text = "EmComm";
            // 
            // label_emcomm_settings
            // 
            this.label_emcomm_settings.AutoSize = true;
            this.label_emcomm_settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_emcomm_settings.Location = new System.Drawing.Point(30, 22);
            this.label_emcomm_settings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_emcomm_settings.Name = "label_emcomm_settings";
            this.label_emcomm_settings.Size = new System.Drawing.Size(340, 13);
            this.label_emcomm_settings.TabIndex = 534;
            this.label_emcomm_settings.Text = "These settings apply while the operation mode is EmComm.";
            // 
            // label_what_is_emcomm_disable_snr_sending
            // 
            this.label_what_is_emcomm_disable_snr_sending.AutoSize = true;
            this.label_what_is_emcomm_disable_snr_sending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_emcomm_disable_snr_sending.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_emcomm_disable_snr_sending.Location = new System.Drawing.Point(8, 47);
            this.label_what_is_emcomm_disable_snr_sending.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_emcomm_disable_snr_sending.Name = "label_what_is_emcomm_disable_snr_sending";
            this.label_what_is_emcomm_disable_snr_sending.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_emcomm_disable_snr_sending.TabIndex = 535;
            this.label_what_is_emcomm_disable_snr_sending.Text = "(?)";
            this.label_what_is_emcomm_disable_snr_sending.Click += new System.EventHandler(this.label_what_is_emcomm_disable_snr_sending_Click);
            // 
            // checkbox_emcomm_disable_snr_sending
            // 
            this.checkbox_emcomm_disable_snr_sending.AutoSize = true;
            this.checkbox_emcomm_disable_snr_sending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_disable_snr_sending.Location = new System.Drawing.Point(30, 46);
            this.checkbox_emcomm_disable_snr_sending.Name = "checkbox_emcomm_disable_snr_sending";
            this.checkbox_emcomm_disable_snr_sending.Size = new System.Drawing.Size(138, 17);
            this.checkbox_emcomm_disable_snr_sending.TabIndex = 536;
            this.checkbox_emcomm_disable_snr_sending.Text = "Disable SNR sending";
            this.checkbox_emcomm_disable_snr_sending.UseVisualStyleBackColor = true;
            // 
            // label_what_is_emcomm_allow_last_connections_peeking
            // 
            this.label_what_is_emcomm_allow_last_connections_peeking.AutoSize = true;
            this.label_what_is_emcomm_allow_last_connections_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_emcomm_allow_last_connections_peeking.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_emcomm_allow_last_connections_peeking.Location = new System.Drawing.Point(8, 73);
            this.label_what_is_emcomm_allow_last_connections_peeking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_emcomm_allow_last_connections_peeking.Name = "label_what_is_emcomm_allow_last_connections_peeking";
            this.label_what_is_emcomm_allow_last_connections_peeking.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_emcomm_allow_last_connections_peeking.TabIndex = 537;
            this.label_what_is_emcomm_allow_last_connections_peeking.Text = "(?)";
            this.label_what_is_emcomm_allow_last_connections_peeking.Click += new System.EventHandler(this.label_what_is_emcomm_allow_last_connections_peeking_Click);
            // 
            // checkbox_emcomm_allow_last_connections_peeking
            // 
            this.checkbox_emcomm_allow_last_connections_peeking.AutoSize = true;
            this.checkbox_emcomm_allow_last_connections_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_allow_last_connections_peeking.Location = new System.Drawing.Point(30, 72);
            this.checkbox_emcomm_allow_last_connections_peeking.Name = "checkbox_emcomm_allow_last_connections_peeking";
            this.checkbox_emcomm_allow_last_connections_peeking.Size = new System.Drawing.Size(204, 17);
            this.checkbox_emcomm_allow_last_connections_peeking.TabIndex = 538;
            this.checkbox_emcomm_allow_last_connections_peeking.Text = "Allow last connections peeking";
            this.checkbox_emcomm_allow_last_connections_peeking.UseVisualStyleBackColor = true;
            // 
            // label_emcomm_disable_call_id_sending
            // 
            this.label_emcomm_disable_call_id_sending.AutoSize = true;
            this.label_emcomm_disable_call_id_sending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_emcomm_disable_call_id_sending.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_emcomm_disable_call_id_sending.Location = new System.Drawing.Point(8, 99);
            this.label_emcomm_disable_call_id_sending.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_emcomm_disable_call_id_sending.Name = "label_emcomm_disable_call_id_sending";
            this.label_emcomm_disable_call_id_sending.Size = new System.Drawing.Size(19, 13);
            this.label_emcomm_disable_call_id_sending.TabIndex = 539;
            this.label_emcomm_disable_call_id_sending.Text = "(?)";
            this.label_emcomm_disable_call_id_sending.Click += new System.EventHandler(this.label_emcomm_disable_call_id_sending_Click);
            // 
            // checkbox_emcomm_disable_call_id_sending
            // 
            this.checkbox_emcomm_disable_call_id_sending.AutoSize = true;
            this.checkbox_emcomm_disable_call_id_sending.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_disable_call_id_sending.Location = new System.Drawing.Point(30, 98);
            this.checkbox_emcomm_disable_call_id_sending.Name = "checkbox_emcomm_disable_call_id_sending";
            this.checkbox_emcomm_disable_call_id_sending.Size = new System.Drawing.Size(162, 17);
            this.checkbox_emcomm_disable_call_id_sending.TabIndex = 540;
            this.checkbox_emcomm_disable_call_id_sending.Text = "Disable call ID sending";
            this.checkbox_emcomm_disable_call_id_sending.UseVisualStyleBackColor = true;
            // 
            // label_emcomm_automatic_incoming_file_approval
            // 
            this.label_emcomm_automatic_incoming_file_approval.AutoSize = true;
            this.label_emcomm_automatic_incoming_file_approval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_emcomm_automatic_incoming_file_approval.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_emcomm_automatic_incoming_file_approval.Location = new System.Drawing.Point(8, 125);
            this.label_emcomm_automatic_incoming_file_approval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_emcomm_automatic_incoming_file_approval.Name = "label_emcomm_automatic_incoming_file_approval";
            this.label_emcomm_automatic_incoming_file_approval.Size = new System.Drawing.Size(19, 13);
            this.label_emcomm_automatic_incoming_file_approval.TabIndex = 541;
            this.label_emcomm_automatic_incoming_file_approval.Text = "(?)";
            this.label_emcomm_automatic_incoming_file_approval.Click += new System.EventHandler(this.label_emcomm_automatic_incoming_file_approval_Click);
            // 
            // checkbox_emcomm_automatic_incoming_file_approval
            // 
            this.checkbox_emcomm_automatic_incoming_file_approval.AutoSize = true;
            this.checkbox_emcomm_automatic_incoming_file_approval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_automatic_incoming_file_approval.Location = new System.Drawing.Point(30, 124);
            this.checkbox_emcomm_automatic_incoming_file_approval.Name = "checkbox_emcomm_automatic_incoming_file_approval";
            this.checkbox_emcomm_automatic_incoming_file_approval.Size = new System.Drawing.Size(216, 17);
            this.checkbox_emcomm_automatic_incoming_file_approval.TabIndex = 542;
            this.checkbox_emcomm_automatic_incoming_file_approval.Text = "Automatic incoming file approval";
            this.checkbox_emcomm_automatic_incoming_file_approval.UseVisualStyleBackColor = true;
            // 
            // label_what_is_emcomm_disable_cf_qsy_selector
            // 
            this.label_what_is_emcomm_disable_cf_qsy_selector.AutoSize = true;
            this.label_what_is_emcomm_disable_cf_qsy_selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_emcomm_disable_cf_qsy_selector.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_emcomm_disable_cf_qsy_selector.Location = new System.Drawing.Point(8, 151);
            this.label_what_is_emcomm_disable_cf_qsy_selector.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_emcomm_disable_cf_qsy_selector.Name = "label_what_is_emcomm_disable_cf_qsy_selector";
            this.label_what_is_emcomm_disable_cf_qsy_selector.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_emcomm_disable_cf_qsy_selector.TabIndex = 543;
            this.label_what_is_emcomm_disable_cf_qsy_selector.Text = "(?)";
            this.label_what_is_emcomm_disable_cf_qsy_selector.Click += new System.EventHandler(this.label_what_is_emcomm_disable_cf_qsy_selector_Click);
            // 
            // checkbox_emcomm_disable_cf_qsy_selector
            // 
            this.checkbox_emcomm_disable_cf_qsy_selector.AutoSize = true;
            this.checkbox_emcomm_disable_cf_qsy_selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_disable_cf_qsy_selector.Location = new System.Drawing.Point(30, 150);
            this.checkbox_emcomm_disable_cf_qsy_selector.Name = "checkbox_emcomm_disable_cf_qsy_selector";
            this.checkbox_emcomm_disable_cf_qsy_selector.Size = new System.Drawing.Size(276, 17);
            this.checkbox_emcomm_disable_cf_qsy_selector.TabIndex = 544;
            this.checkbox_emcomm_disable_cf_qsy_selector.Text = "Disable the calling frequency QSY selector";
            this.checkbox_emcomm_disable_cf_qsy_selector.UseVisualStyleBackColor = true;
            // 
            // label_what_is_checkbox_emcomm_auto_reply_to_check_in_request
            // 
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.AutoSize = true;
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Location = new System.Drawing.Point(8, 177);
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Name = "label_what_is_checkbox_emcomm_auto_reply_to_check_in_request";
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.TabIndex = 545;
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Text = "(?)";
            this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request.Click += new System.EventHandler(this.label_what_is_checkbox_emcomm_auto_reply_to_check_in_request_Click);
            // 
            // checkbox_emcomm_auto_reply_to_check_in_request
            // 
            this.checkbox_emcomm_auto_reply_to_check_in_request.AutoSize = true;
            this.checkbox_emcomm_auto_reply_to_check_in_request.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_auto_reply_to_check_in_request.Location = new System.Drawing.Point(30, 176);
            this.checkbox_emcomm_auto_reply_to_check_in_request.Name = "checkbox_emcomm_auto_reply_to_check_in_request";
            this.checkbox_emcomm_auto_reply_to_check_in_request.Size = new System.Drawing.Size(210, 17);
            this.checkbox_emcomm_auto_reply_to_check_in_request.TabIndex = 546;
            this.checkbox_emcomm_auto_reply_to_check_in_request.Text = "Auto reply to check-in requests";
            this.checkbox_emcomm_auto_reply_to_check_in_request.UseVisualStyleBackColor = true;
            // 
            // what_is_checkbox_emcomm_qsy_notify_via_broadcast
            // 
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.AutoSize = true;
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Location = new System.Drawing.Point(8, 203);
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Name = "what_is_checkbox_emcomm_qsy_notify_via_broadcast";
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Size = new System.Drawing.Size(19, 13);
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.TabIndex = 547;
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Text = "(?)";
            this.what_is_checkbox_emcomm_qsy_notify_via_broadcast.Click += new System.EventHandler(this.what_is_checkbox_emcomm_qsy_notify_via_broadcast_Click);
            // 
            // checkbox_emcomm_qsy_notify_via_broadcast
            // 
            this.checkbox_emcomm_qsy_notify_via_broadcast.AutoSize = true;
            this.checkbox_emcomm_qsy_notify_via_broadcast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_qsy_notify_via_broadcast.Location = new System.Drawing.Point(30, 202);
            this.checkbox_emcomm_qsy_notify_via_broadcast.Name = "checkbox_emcomm_qsy_notify_via_broadcast";
            this.checkbox_emcomm_qsy_notify_via_broadcast.Size = new System.Drawing.Size(216, 17);
            this.checkbox_emcomm_qsy_notify_via_broadcast.TabIndex = 548;
            this.checkbox_emcomm_qsy_notify_via_broadcast.Text = "Notify a QSY through a broadcast";
            this.checkbox_emcomm_qsy_notify_via_broadcast.UseVisualStyleBackColor = true;
            // 
            // what_is_checkbox_emcomm_vmail_urgent_by_default
            // 
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.AutoSize = true;
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Location = new System.Drawing.Point(8, 229);
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Name = "what_is_checkbox_emcomm_vmail_urgent_by_default";
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Size = new System.Drawing.Size(19, 13);
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.TabIndex = 549;
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Text = "(?)";
            this.what_is_checkbox_emcomm_vmail_urgent_by_default.Click += new System.EventHandler(this.what_is_checkbox_emcomm_vmail_urgent_by_default_Click);
            // 
            // checkbox_emcomm_vmail_urgent_by_default
            // 
            this.checkbox_emcomm_vmail_urgent_by_default.AutoSize = true;
            this.checkbox_emcomm_vmail_urgent_by_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_emcomm_vmail_urgent_by_default.Location = new System.Drawing.Point(30, 228);
            this.checkbox_emcomm_vmail_urgent_by_default.Name = "checkbox_emcomm_vmail_urgent_by_default";
            this.checkbox_emcomm_vmail_urgent_by_default.Size = new System.Drawing.Size(162, 17);
            this.checkbox_emcomm_vmail_urgent_by_default.TabIndex = 550;
            this.checkbox_emcomm_vmail_urgent_by_default.Text = "VMail urgent by default";
            this.checkbox_emcomm_vmail_urgent_by_default.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Lays out the Email tab: gateway switch, configuration, SMTP and IMAP groups.
        /// </summary>
        private void InitializeComponentPart8()
        {
            // 
            // tab_email
            // 
            this.tab_email.Controls.Add(this.groupbox_email_gateway);
            this.tab_email.Controls.Add(this.groupbox_email_configuration);
            this.tab_email.Controls.Add(this.groupbox_email_gateway_smtp_conf);
            this.tab_email.Controls.Add(this.groupbox_email_gateway_imap_conf);
            this.tab_email.Location = new System.Drawing.Point(4, 22);
            this.tab_email.Name = "tab_email";
            this.tab_email.Padding = new System.Windows.Forms.Padding(3);
            this.tab_email.Size = new System.Drawing.Size(776, 454);
            this.tab_email.TabIndex = 9;
            this.tab_email.Text = "Email";
            this.tab_email.UseVisualStyleBackColor = true;
            // 
            // groupbox_email_gateway
            // 
            this.groupbox_email_gateway.Controls.Add(this.checkbox_email_enable_email_gateway);
            this.groupbox_email_gateway.Controls.Add(this.label_email_gateway_auto_relay);
            this.groupbox_email_gateway.Controls.Add(this.checkbox_email_gateway_auto_relay);
            this.groupbox_email_gateway.Controls.Add(this.label_email_gateway_announce_via_beacons);
            this.groupbox_email_gateway.Controls.Add(this.checkbox_email_gateway_announce_via_beacons);
            this.groupbox_email_gateway.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_email_gateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_email_gateway.Location = new System.Drawing.Point(8, 6);
            this.groupbox_email_gateway.Name = "groupbox_email_gateway";
            this.groupbox_email_gateway.Size = new System.Drawing.Size(762, 48);
            this.groupbox_email_gateway.TabIndex = 601;
            this.groupbox_email_gateway.TabStop = false;
            this.groupbox_email_gateway.Text = "Email gateway";
            // 
            // checkbox_email_enable_email_gateway
            // 
            this.checkbox_email_enable_email_gateway.AutoSize = true;
            this.checkbox_email_enable_email_gateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_email_enable_email_gateway.Location = new System.Drawing.Point(30, 20);
            this.checkbox_email_enable_email_gateway.Name = "checkbox_email_enable_email_gateway";
            this.checkbox_email_enable_email_gateway.Size = new System.Drawing.Size(144, 17);
            this.checkbox_email_enable_email_gateway.TabIndex = 602;
            this.checkbox_email_enable_email_gateway.Text = "Enable email gateway";
            this.checkbox_email_enable_email_gateway.UseVisualStyleBackColor = true;
            this.checkbox_email_enable_email_gateway.CheckedChanged += new System.EventHandler(this.checkbox_email_enable_email_gateway_CheckedChanged);
            // 
            // label_email_gateway_auto_relay
            // 
            this.label_email_gateway_auto_relay.AutoSize = true;
            this.label_email_gateway_auto_relay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_gateway_auto_relay.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_gateway_auto_relay.Location = new System.Drawing.Point(250, 21);
            this.label_email_gateway_auto_relay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_gateway_auto_relay.Name = "label_email_gateway_auto_relay";
            this.label_email_gateway_auto_relay.Size = new System.Drawing.Size(19, 13);
            this.label_email_gateway_auto_relay.TabIndex = 603;
            this.label_email_gateway_auto_relay.Text = "(?)";
            this.label_email_gateway_auto_relay.Click += new System.EventHandler(this.label_email_gateway_auto_relay_Click);
            // 
            // checkbox_email_gateway_auto_relay
            // 
            this.checkbox_email_gateway_auto_relay.AutoSize = true;
            this.checkbox_email_gateway_auto_relay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_email_gateway_auto_relay.Location = new System.Drawing.Point(272, 20);
            this.checkbox_email_gateway_auto_relay.Name = "checkbox_email_gateway_auto_relay";
            this.checkbox_email_gateway_auto_relay.Size = new System.Drawing.Size(84, 17);
            this.checkbox_email_gateway_auto_relay.TabIndex = 604;
            this.checkbox_email_gateway_auto_relay.Text = "Auto relay";
            this.checkbox_email_gateway_auto_relay.UseVisualStyleBackColor = true;
            // 
            // label_email_gateway_announce_via_beacons
            // 
            this.label_email_gateway_announce_via_beacons.AutoSize = true;
            this.label_email_gateway_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_gateway_announce_via_beacons.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_gateway_announce_via_beacons.Location = new System.Drawing.Point(420, 21);
            this.label_email_gateway_announce_via_beacons.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_gateway_announce_via_beacons.Name = "label_email_gateway_announce_via_beacons";
            this.label_email_gateway_announce_via_beacons.Size = new System.Drawing.Size(19, 13);
            this.label_email_gateway_announce_via_beacons.TabIndex = 605;
            this.label_email_gateway_announce_via_beacons.Text = "(?)";
            this.label_email_gateway_announce_via_beacons.Click += new System.EventHandler(this.label_email_gateway_announce_via_beacons_Click);
            // 
            // checkbox_email_gateway_announce_via_beacons
            // 
            this.checkbox_email_gateway_announce_via_beacons.AutoSize = true;
            this.checkbox_email_gateway_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_email_gateway_announce_via_beacons.Location = new System.Drawing.Point(442, 20);
            this.checkbox_email_gateway_announce_via_beacons.Name = "checkbox_email_gateway_announce_via_beacons";
            this.checkbox_email_gateway_announce_via_beacons.Size = new System.Drawing.Size(144, 17);
            this.checkbox_email_gateway_announce_via_beacons.TabIndex = 606;
            this.checkbox_email_gateway_announce_via_beacons.Text = "Announce via beacons";
            this.checkbox_email_gateway_announce_via_beacons.UseVisualStyleBackColor = true;
            this.checkbox_email_gateway_announce_via_beacons.CheckedChanged += new System.EventHandler(this.checkbox_email_gateway_announce_via_beacons_CheckedChanged);
            // 
            // groupbox_email_configuration
            // 
            this.groupbox_email_configuration.Controls.Add(this.label_email_what_is_my_email_address);
            this.groupbox_email_configuration.Controls.Add(this.label_smtp_from_email_address);
            this.groupbox_email_configuration.Controls.Add(this.email_gateway_address);
            this.groupbox_email_configuration.Controls.Add(this.label_email_what_is_limit_access_to);
            this.groupbox_email_configuration.Controls.Add(this.checkbox_email_limit_access_to_callsigns);
            this.groupbox_email_configuration.Controls.Add(this.textbox_email_limit_access_to_callsigns_list);
            this.groupbox_email_configuration.Controls.Add(this.label_what_is_email_gateway_default_reply_to);
            this.groupbox_email_configuration.Controls.Add(this.label_email_gateway_default_reply_to);
            this.groupbox_email_configuration.Controls.Add(this.combobox_email_gateway_default_reply_to);
            this.groupbox_email_configuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_email_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_email_configuration.Location = new System.Drawing.Point(8, 58);
            this.groupbox_email_configuration.Name = "groupbox_email_configuration";
            this.groupbox_email_configuration.Size = new System.Drawing.Size(762, 104);
            this.groupbox_email_configuration.TabIndex = 607;
            this.groupbox_email_configuration.TabStop = false;
            this.groupbox_email_configuration.Text = "Configuration";
            // 
            // label_email_what_is_my_email_address
            // 
            this.label_email_what_is_my_email_address.AutoSize = true;
            this.label_email_what_is_my_email_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_what_is_my_email_address.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_what_is_my_email_address.Location = new System.Drawing.Point(8, 23);
            this.label_email_what_is_my_email_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_what_is_my_email_address.Name = "label_email_what_is_my_email_address";
            this.label_email_what_is_my_email_address.Size = new System.Drawing.Size(19, 13);
            this.label_email_what_is_my_email_address.TabIndex = 608;
            this.label_email_what_is_my_email_address.Text = "(?)";
            this.label_email_what_is_my_email_address.Click += new System.EventHandler(this.label_email_what_is_my_email_address_Click);
            // 
            // label_smtp_from_email_address
            // 
            this.label_smtp_from_email_address.AutoSize = true;
            this.label_smtp_from_email_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_from_email_address.Location = new System.Drawing.Point(30, 23);
            this.label_smtp_from_email_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_from_email_address.Name = "label_smtp_from_email_address";
            this.label_smtp_from_email_address.Size = new System.Drawing.Size(130, 13);
            this.label_smtp_from_email_address.TabIndex = 609;
            this.label_smtp_from_email_address.Text = "Gateway email address";
            // 
            // email_gateway_address
            // 
            this.email_gateway_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.email_gateway_address.Location = new System.Drawing.Point(200, 20);
            this.email_gateway_address.Margin = new System.Windows.Forms.Padding(2);
            this.email_gateway_address.Name = "email_gateway_address";
            this.email_gateway_address.Size = new System.Drawing.Size(300, 20);
            this.email_gateway_address.TabIndex = 610;
            // 
            // label_email_what_is_limit_access_to
            // 
            this.label_email_what_is_limit_access_to.AutoSize = true;
            this.label_email_what_is_limit_access_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_what_is_limit_access_to.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_what_is_limit_access_to.Location = new System.Drawing.Point(8, 49);
            this.label_email_what_is_limit_access_to.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_what_is_limit_access_to.Name = "label_email_what_is_limit_access_to";
            this.label_email_what_is_limit_access_to.Size = new System.Drawing.Size(19, 13);
            this.label_email_what_is_limit_access_to.TabIndex = 611;
            this.label_email_what_is_limit_access_to.Text = "(?)";
            this.label_email_what_is_limit_access_to.Click += new System.EventHandler(this.label_email_what_is_limit_access_to_Click);
            // 
            // checkbox_email_limit_access_to_callsigns
            // 
            this.checkbox_email_limit_access_to_callsigns.AutoSize = true;
            this.checkbox_email_limit_access_to_callsigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_email_limit_access_to_callsigns.Location = new System.Drawing.Point(30, 48);
            this.checkbox_email_limit_access_to_callsigns.Name = "checkbox_email_limit_access_to_callsigns";
            this.checkbox_email_limit_access_to_callsigns.Size = new System.Drawing.Size(180, 17);
            this.checkbox_email_limit_access_to_callsigns.TabIndex = 612;
            this.checkbox_email_limit_access_to_callsigns.Text = "Limit access to callsigns:";
            this.checkbox_email_limit_access_to_callsigns.UseVisualStyleBackColor = true;
            // 
            // textbox_email_limit_access_to_callsigns_list
            // 
            this.textbox_email_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_email_limit_access_to_callsigns_list.Location = new System.Drawing.Point(200, 46);
            this.textbox_email_limit_access_to_callsigns_list.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_email_limit_access_to_callsigns_list.Name = "textbox_email_limit_access_to_callsigns_list";
            this.textbox_email_limit_access_to_callsigns_list.Size = new System.Drawing.Size(540, 20);
            this.textbox_email_limit_access_to_callsigns_list.TabIndex = 613;
            // 
            // label_what_is_email_gateway_default_reply_to
            // 
            this.label_what_is_email_gateway_default_reply_to.AutoSize = true;
            this.label_what_is_email_gateway_default_reply_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_email_gateway_default_reply_to.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_email_gateway_default_reply_to.Location = new System.Drawing.Point(8, 75);
            this.label_what_is_email_gateway_default_reply_to.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_email_gateway_default_reply_to.Name = "label_what_is_email_gateway_default_reply_to";
            this.label_what_is_email_gateway_default_reply_to.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_email_gateway_default_reply_to.TabIndex = 614;
            this.label_what_is_email_gateway_default_reply_to.Text = "(?)";
            this.label_what_is_email_gateway_default_reply_to.Click += new System.EventHandler(this.label_what_is_email_gateway_default_reply_to_Click);
            // 
            // label_email_gateway_default_reply_to
            // 
            this.label_email_gateway_default_reply_to.AutoSize = true;
            this.label_email_gateway_default_reply_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_gateway_default_reply_to.Location = new System.Drawing.Point(30, 75);
            this.label_email_gateway_default_reply_to.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_gateway_default_reply_to.Name = "label_email_gateway_default_reply_to";
            this.label_email_gateway_default_reply_to.Size = new System.Drawing.Size(100, 13);
            this.label_email_gateway_default_reply_to.TabIndex = 615;
            this.label_email_gateway_default_reply_to.Text = "Default reply to";
            // 
            // combobox_email_gateway_default_reply_to
            // 
            this.combobox_email_gateway_default_reply_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_email_gateway_default_reply_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_email_gateway_default_reply_to.FormattingEnabled = true;
            this.combobox_email_gateway_default_reply_to.Items.AddRange(new object[] { "VMAIL", "EMAIL" });
            this.combobox_email_gateway_default_reply_to.Location = new System.Drawing.Point(200, 72);
            this.combobox_email_gateway_default_reply_to.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_email_gateway_default_reply_to.Name = "combobox_email_gateway_default_reply_to";
            this.combobox_email_gateway_default_reply_to.Size = new System.Drawing.Size(150, 21);
            this.combobox_email_gateway_default_reply_to.TabIndex = 616;
            // 
            // groupbox_email_gateway_smtp_conf
            // 
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_server);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.textbox_email_smtp_server);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_port);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.textbox_smtp_port);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.checkbox_enable_tls);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_username);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.textbox_smtp_username);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_password);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.textbox_smtp_password);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.button_smtp_password_show);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_timeout_seconds);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.combobox_smtp_timeout_seconds);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_email_what_is_retries_limit);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_smtp_retries_limit);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.combobox_smtp_retries_limit);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.button_email_send_test_email);
            this.groupbox_email_gateway_smtp_conf.Controls.Add(this.label_send_test_email_status);
            this.groupbox_email_gateway_smtp_conf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_email_gateway_smtp_conf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_email_gateway_smtp_conf.Location = new System.Drawing.Point(8, 166);
            this.groupbox_email_gateway_smtp_conf.Name = "groupbox_email_gateway_smtp_conf";
            this.groupbox_email_gateway_smtp_conf.Size = new System.Drawing.Size(378, 280);
            this.groupbox_email_gateway_smtp_conf.TabIndex = 617;
            this.groupbox_email_gateway_smtp_conf.TabStop = false;
            this.groupbox_email_gateway_smtp_conf.Text = "SMTP (outgoing)";
            // 
            // label_smtp_server
            // 
            this.label_smtp_server.AutoSize = true;
            this.label_smtp_server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_server.Location = new System.Drawing.Point(8, 23);
            this.label_smtp_server.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_server.Name = "label_smtp_server";
            this.label_smtp_server.Size = new System.Drawing.Size(40, 13);
            this.label_smtp_server.TabIndex = 618;
            this.label_smtp_server.Text = "Server";
            // 
            // textbox_email_smtp_server
            // 
            this.textbox_email_smtp_server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_email_smtp_server.Location = new System.Drawing.Point(120, 20);
            this.textbox_email_smtp_server.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_email_smtp_server.Name = "textbox_email_smtp_server";
            this.textbox_email_smtp_server.Size = new System.Drawing.Size(245, 20);
            this.textbox_email_smtp_server.TabIndex = 619;
            // 
            // label_smtp_port
            // 
            this.label_smtp_port.AutoSize = true;
            this.label_smtp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_port.Location = new System.Drawing.Point(8, 49);
            this.label_smtp_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_port.Name = "label_smtp_port";
            this.label_smtp_port.Size = new System.Drawing.Size(28, 13);
            this.label_smtp_port.TabIndex = 620;
            this.label_smtp_port.Text = "Port";
            // 
            // textbox_smtp_port
            // 
            this.textbox_smtp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_smtp_port.Location = new System.Drawing.Point(120, 46);
            this.textbox_smtp_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_smtp_port.Name = "textbox_smtp_port";
            this.textbox_smtp_port.Size = new System.Drawing.Size(60, 20);
            this.textbox_smtp_port.TabIndex = 621;
            // 
            // checkbox_enable_tls
            // 
            this.checkbox_enable_tls.AutoSize = true;
            this.checkbox_enable_tls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_enable_tls.Location = new System.Drawing.Point(200, 47);
            this.checkbox_enable_tls.Name = "checkbox_enable_tls";
            this.checkbox_enable_tls.Size = new System.Drawing.Size(84, 17);
            this.checkbox_enable_tls.TabIndex = 622;
            this.checkbox_enable_tls.Text = "Enable TLS";
            this.checkbox_enable_tls.UseVisualStyleBackColor = true;
            // 
            // label_smtp_username
            // 
            this.label_smtp_username.AutoSize = true;
            this.label_smtp_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_username.Location = new System.Drawing.Point(8, 75);
            this.label_smtp_username.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_username.Name = "label_smtp_username";
            this.label_smtp_username.Size = new System.Drawing.Size(52, 13);
            this.label_smtp_username.TabIndex = 623;
            this.label_smtp_username.Text = "Username";
            // 
            // textbox_smtp_username
            // 
            this.textbox_smtp_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_smtp_username.Location = new System.Drawing.Point(120, 72);
            this.textbox_smtp_username.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_smtp_username.Name = "textbox_smtp_username";
            this.textbox_smtp_username.Size = new System.Drawing.Size(245, 20);
            this.textbox_smtp_username.TabIndex = 624;
            // 
            // label_smtp_password
            // 
            this.label_smtp_password.AutoSize = true;
            this.label_smtp_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_password.Location = new System.Drawing.Point(8, 101);
            this.label_smtp_password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_password.Name = "label_smtp_password";
            this.label_smtp_password.Size = new System.Drawing.Size(52, 13);
            this.label_smtp_password.TabIndex = 625;
            this.label_smtp_password.Text = "Password";
            // 
            // textbox_smtp_password
            // 
            this.textbox_smtp_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_smtp_password.Location = new System.Drawing.Point(120, 98);
            this.textbox_smtp_password.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_smtp_password.Name = "textbox_smtp_password";
            this.textbox_smtp_password.PasswordChar = '*';
            this.textbox_smtp_password.Size = new System.Drawing.Size(175, 20);
            this.textbox_smtp_password.TabIndex = 626;
            // 
            // button_smtp_password_show
            // 
            this.button_smtp_password_show.BackColor = System.Drawing.Color.PowderBlue;
            this.button_smtp_password_show.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_smtp_password_show.Location = new System.Drawing.Point(300, 97);
            this.button_smtp_password_show.Margin = new System.Windows.Forms.Padding(2);
            this.button_smtp_password_show.Name = "button_smtp_password_show";
            this.button_smtp_password_show.Size = new System.Drawing.Size(65, 22);
            this.button_smtp_password_show.TabIndex = 627;
            this.button_smtp_password_show.Text = "SHOW";
            this.button_smtp_password_show.UseVisualStyleBackColor = false;
            this.button_smtp_password_show.Click += new System.EventHandler(this.button_smtp_password_show_Click);
            // 
            // label_smtp_timeout_seconds
            // 
            this.label_smtp_timeout_seconds.AutoSize = true;
            this.label_smtp_timeout_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_timeout_seconds.Location = new System.Drawing.Point(8, 127);
            this.label_smtp_timeout_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_timeout_seconds.Name = "label_smtp_timeout_seconds";
            this.label_smtp_timeout_seconds.Size = new System.Drawing.Size(106, 13);
            this.label_smtp_timeout_seconds.TabIndex = 628;
            this.label_smtp_timeout_seconds.Text = "Timeout (seconds)";
            // 
            // combobox_smtp_timeout_seconds
            // 
            this.combobox_smtp_timeout_seconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_smtp_timeout_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_smtp_timeout_seconds.FormattingEnabled = true;
            this.combobox_smtp_timeout_seconds.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "60" });
            this.combobox_smtp_timeout_seconds.Location = new System.Drawing.Point(120, 124);
            this.combobox_smtp_timeout_seconds.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_smtp_timeout_seconds.Name = "combobox_smtp_timeout_seconds";
            this.combobox_smtp_timeout_seconds.Size = new System.Drawing.Size(60, 21);
            this.combobox_smtp_timeout_seconds.TabIndex = 629;
            // 
            // label_email_what_is_retries_limit
            // 
            this.label_email_what_is_retries_limit.AutoSize = true;
            this.label_email_what_is_retries_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_what_is_retries_limit.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_what_is_retries_limit.Location = new System.Drawing.Point(8, 153);
            this.label_email_what_is_retries_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_what_is_retries_limit.Name = "label_email_what_is_retries_limit";
            this.label_email_what_is_retries_limit.Size = new System.Drawing.Size(19, 13);
            this.label_email_what_is_retries_limit.TabIndex = 630;
            this.label_email_what_is_retries_limit.Text = "(?)";
            this.label_email_what_is_retries_limit.Click += new System.EventHandler(this.label_email_what_is_retries_limit_Click);
            // 
            // label_smtp_retries_limit
            // 
            this.label_smtp_retries_limit.AutoSize = true;
            this.label_smtp_retries_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_smtp_retries_limit.Location = new System.Drawing.Point(30, 153);
            this.label_smtp_retries_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_smtp_retries_limit.Name = "label_smtp_retries_limit";
            this.label_smtp_retries_limit.Size = new System.Drawing.Size(82, 13);
            this.label_smtp_retries_limit.TabIndex = 631;
            this.label_smtp_retries_limit.Text = "Retries limit";
            // 
            // combobox_smtp_retries_limit
            // 
            this.combobox_smtp_retries_limit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_smtp_retries_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_smtp_retries_limit.FormattingEnabled = true;
            this.combobox_smtp_retries_limit.Items.AddRange(new object[] { "0", "1", "2", "3", "5", "10" });
            this.combobox_smtp_retries_limit.Location = new System.Drawing.Point(120, 150);
            this.combobox_smtp_retries_limit.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_smtp_retries_limit.Name = "combobox_smtp_retries_limit";
            this.combobox_smtp_retries_limit.Size = new System.Drawing.Size(60, 21);
            this.combobox_smtp_retries_limit.TabIndex = 632;
            // 
            // button_email_send_test_email
            // 
            this.button_email_send_test_email.BackColor = System.Drawing.Color.PowderBlue;
            this.button_email_send_test_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_email_send_test_email.Location = new System.Drawing.Point(120, 182);
            this.button_email_send_test_email.Margin = new System.Windows.Forms.Padding(2);
            this.button_email_send_test_email.Name = "button_email_send_test_email";
            this.button_email_send_test_email.Size = new System.Drawing.Size(130, 26);
            this.button_email_send_test_email.TabIndex = 633;
            this.button_email_send_test_email.Text = "TEST SMTP SERVER";
            this.button_email_send_test_email.UseVisualStyleBackColor = false;
            this.button_email_send_test_email.Click += new System.EventHandler(this.button_email_send_test_email_Click);
            // 
            // label_send_test_email_status
            // 
            this.label_send_test_email_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_send_test_email_status.Location = new System.Drawing.Point(255, 189);
            this.label_send_test_email_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_send_test_email_status.Name = "label_send_test_email_status";
            this.label_send_test_email_status.Size = new System.Drawing.Size(115, 17);
            this.label_send_test_email_status.TabIndex = 634;
            this.label_send_test_email_status.Text = "";
            // 
            // groupbox_email_gateway_imap_conf
            // 
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_email_what_is_enable_incoming_emails);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.checkbox_email_gateway_enable_incoming_emails);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_server);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.textbox_email_imap_server);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_port);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.textbox_imap_port);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.checkbox_enable_ssl);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_username);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.textbox_imap_username);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_password);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.textbox_imap_password);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.button_imap_password_show);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_timeout_seconds);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.combobox_imap_timeout_seconds);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_imap_polling_interval);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.combobox_imap_polling_interval);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.button_email_receive_test_email);
            this.groupbox_email_gateway_imap_conf.Controls.Add(this.label_receive_test_email_status);
            this.groupbox_email_gateway_imap_conf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_email_gateway_imap_conf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_email_gateway_imap_conf.Location = new System.Drawing.Point(392, 166);
            this.groupbox_email_gateway_imap_conf.Name = "groupbox_email_gateway_imap_conf";
            this.groupbox_email_gateway_imap_conf.Size = new System.Drawing.Size(378, 280);
            this.groupbox_email_gateway_imap_conf.TabIndex = 635;
            this.groupbox_email_gateway_imap_conf.TabStop = false;
            this.groupbox_email_gateway_imap_conf.Text = "IMAP (incoming)";
            // 
            // label_email_what_is_enable_incoming_emails
            // 
            this.label_email_what_is_enable_incoming_emails.AutoSize = true;
            this.label_email_what_is_enable_incoming_emails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_email_what_is_enable_incoming_emails.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_email_what_is_enable_incoming_emails.Location = new System.Drawing.Point(8, 21);
            this.label_email_what_is_enable_incoming_emails.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_what_is_enable_incoming_emails.Name = "label_email_what_is_enable_incoming_emails";
            this.label_email_what_is_enable_incoming_emails.Size = new System.Drawing.Size(19, 13);
            this.label_email_what_is_enable_incoming_emails.TabIndex = 636;
            this.label_email_what_is_enable_incoming_emails.Text = "(?)";
            this.label_email_what_is_enable_incoming_emails.Click += new System.EventHandler(this.label_email_what_is_enable_incoming_emails_Click);
            // 
            // checkbox_email_gateway_enable_incoming_emails
            // 
            this.checkbox_email_gateway_enable_incoming_emails.AutoSize = true;
            this.checkbox_email_gateway_enable_incoming_emails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_email_gateway_enable_incoming_emails.Location = new System.Drawing.Point(30, 20);
            this.checkbox_email_gateway_enable_incoming_emails.Name = "checkbox_email_gateway_enable_incoming_emails";
            this.checkbox_email_gateway_enable_incoming_emails.Size = new System.Drawing.Size(156, 17);
            this.checkbox_email_gateway_enable_incoming_emails.TabIndex = 637;
            this.checkbox_email_gateway_enable_incoming_emails.Text = "Enable incoming emails";
            this.checkbox_email_gateway_enable_incoming_emails.UseVisualStyleBackColor = true;
            // 
            // label_imap_server
            // 
            this.label_imap_server.AutoSize = true;
            this.label_imap_server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_server.Location = new System.Drawing.Point(8, 49);
            this.label_imap_server.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_server.Name = "label_imap_server";
            this.label_imap_server.Size = new System.Drawing.Size(40, 13);
            this.label_imap_server.TabIndex = 638;
            this.label_imap_server.Text = "Server";
            // 
            // textbox_email_imap_server
            // 
            this.textbox_email_imap_server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_email_imap_server.Location = new System.Drawing.Point(120, 46);
            this.textbox_email_imap_server.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_email_imap_server.Name = "textbox_email_imap_server";
            this.textbox_email_imap_server.Size = new System.Drawing.Size(245, 20);
            this.textbox_email_imap_server.TabIndex = 639;
            // 
            // label_imap_port
            // 
            this.label_imap_port.AutoSize = true;
            this.label_imap_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_port.Location = new System.Drawing.Point(8, 75);
            this.label_imap_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_port.Name = "label_imap_port";
            this.label_imap_port.Size = new System.Drawing.Size(28, 13);
            this.label_imap_port.TabIndex = 640;
            this.label_imap_port.Text = "Port";
            // 
            // textbox_imap_port
            // 
            this.textbox_imap_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_imap_port.Location = new System.Drawing.Point(120, 72);
            this.textbox_imap_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_imap_port.Name = "textbox_imap_port";
            this.textbox_imap_port.Size = new System.Drawing.Size(60, 20);
            this.textbox_imap_port.TabIndex = 641;
            // 
            // checkbox_enable_ssl
            // 
            this.checkbox_enable_ssl.AutoSize = true;
            this.checkbox_enable_ssl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_enable_ssl.Location = new System.Drawing.Point(200, 73);
            this.checkbox_enable_ssl.Name = "checkbox_enable_ssl";
            this.checkbox_enable_ssl.Size = new System.Drawing.Size(84, 17);
            this.checkbox_enable_ssl.TabIndex = 642;
            this.checkbox_enable_ssl.Text = "Enable SSL";
            this.checkbox_enable_ssl.UseVisualStyleBackColor = true;
            // 
            // label_imap_username
            // 
            this.label_imap_username.AutoSize = true;
            this.label_imap_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_username.Location = new System.Drawing.Point(8, 101);
            this.label_imap_username.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_username.Name = "label_imap_username";
            this.label_imap_username.Size = new System.Drawing.Size(52, 13);
            this.label_imap_username.TabIndex = 643;
            this.label_imap_username.Text = "Username";
            // 
            // textbox_imap_username
            // 
            this.textbox_imap_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_imap_username.Location = new System.Drawing.Point(120, 98);
            this.textbox_imap_username.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_imap_username.Name = "textbox_imap_username";
            this.textbox_imap_username.Size = new System.Drawing.Size(245, 20);
            this.textbox_imap_username.TabIndex = 644;
            // 
            // label_imap_password
            // 
            this.label_imap_password.AutoSize = true;
            this.label_imap_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_password.Location = new System.Drawing.Point(8, 127);
            this.label_imap_password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_password.Name = "label_imap_password";
            this.label_imap_password.Size = new System.Drawing.Size(52, 13);
            this.label_imap_password.TabIndex = 645;
            this.label_imap_password.Text = "Password";
            // 
            // textbox_imap_password
            // 
            this.textbox_imap_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_imap_password.Location = new System.Drawing.Point(120, 124);
            this.textbox_imap_password.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_imap_password.Name = "textbox_imap_password";
            this.textbox_imap_password.PasswordChar = '*';
            this.textbox_imap_password.Size = new System.Drawing.Size(175, 20);
            this.textbox_imap_password.TabIndex = 646;
            // 
            // button_imap_password_show
            // 
            this.button_imap_password_show.BackColor = System.Drawing.Color.PowderBlue;
            this.button_imap_password_show.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_imap_password_show.Location = new System.Drawing.Point(300, 123);
            this.button_imap_password_show.Margin = new System.Windows.Forms.Padding(2);
            this.button_imap_password_show.Name = "button_imap_password_show";
            this.button_imap_password_show.Size = new System.Drawing.Size(65, 22);
            this.button_imap_password_show.TabIndex = 647;
            this.button_imap_password_show.Text = "SHOW";
            this.button_imap_password_show.UseVisualStyleBackColor = false;
            this.button_imap_password_show.Click += new System.EventHandler(this.button_imap_password_show_Click);
            // 
            // label_imap_timeout_seconds
            // 
            this.label_imap_timeout_seconds.AutoSize = true;
            this.label_imap_timeout_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_timeout_seconds.Location = new System.Drawing.Point(8, 153);
            this.label_imap_timeout_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_timeout_seconds.Name = "label_imap_timeout_seconds";
            this.label_imap_timeout_seconds.Size = new System.Drawing.Size(106, 13);
            this.label_imap_timeout_seconds.TabIndex = 648;
            this.label_imap_timeout_seconds.Text = "Timeout (seconds)";
            // 
            // combobox_imap_timeout_seconds
            // 
            this.combobox_imap_timeout_seconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_imap_timeout_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_imap_timeout_seconds.FormattingEnabled = true;
            this.combobox_imap_timeout_seconds.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "60" });
            this.combobox_imap_timeout_seconds.Location = new System.Drawing.Point(120, 150);
            this.combobox_imap_timeout_seconds.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_imap_timeout_seconds.Name = "combobox_imap_timeout_seconds";
            this.combobox_imap_timeout_seconds.Size = new System.Drawing.Size(60, 21);
            this.combobox_imap_timeout_seconds.TabIndex = 649;
            // 
            // label_imap_polling_interval
            // 
            this.label_imap_polling_interval.AutoSize = true;
            this.label_imap_polling_interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_imap_polling_interval.Location = new System.Drawing.Point(8, 179);
            this.label_imap_polling_interval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_imap_polling_interval.Name = "label_imap_polling_interval";
            this.label_imap_polling_interval.Size = new System.Drawing.Size(106, 13);
            this.label_imap_polling_interval.TabIndex = 650;
            this.label_imap_polling_interval.Text = "Polling (minutes)";
            // 
            // combobox_imap_polling_interval
            // 
            this.combobox_imap_polling_interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_imap_polling_interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_imap_polling_interval.FormattingEnabled = true;
            this.combobox_imap_polling_interval.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "30", "60" });
            this.combobox_imap_polling_interval.Location = new System.Drawing.Point(120, 176);
            this.combobox_imap_polling_interval.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_imap_polling_interval.Name = "combobox_imap_polling_interval";
            this.combobox_imap_polling_interval.Size = new System.Drawing.Size(60, 21);
            this.combobox_imap_polling_interval.TabIndex = 651;
            // 
            // button_email_receive_test_email
            // 
            this.button_email_receive_test_email.BackColor = System.Drawing.Color.PowderBlue;
            this.button_email_receive_test_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_email_receive_test_email.Location = new System.Drawing.Point(120, 208);
            this.button_email_receive_test_email.Margin = new System.Windows.Forms.Padding(2);
            this.button_email_receive_test_email.Name = "button_email_receive_test_email";
            this.button_email_receive_test_email.Size = new System.Drawing.Size(130, 26);
            this.button_email_receive_test_email.TabIndex = 652;
            this.button_email_receive_test_email.Text = "TEST IMAP SERVER";
            this.button_email_receive_test_email.UseVisualStyleBackColor = false;
            this.button_email_receive_test_email.Click += new System.EventHandler(this.button_email_receive_test_email_Click);
            // 
            // label_receive_test_email_status
            // 
            this.label_receive_test_email_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_receive_test_email_status.Location = new System.Drawing.Point(255, 215);
            this.label_receive_test_email_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_receive_test_email_status.Name = "label_receive_test_email_status";
            this.label_receive_test_email_status.Size = new System.Drawing.Size(115, 17);
            this.label_receive_test_email_status.TabIndex = 653;
            this.label_receive_test_email_status.Text = "";
        }
    }
}
