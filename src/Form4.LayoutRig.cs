/*
 * Lays out the PACTOR modem group and the RIG tab's controls, fixing positions, choice lists and
 * event handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using QRCoder;
using System.Drawing;


namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Every referenced control must already be constructed, since this only sets properties on
        /// them and nests them.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.combobox_pactor_rig_port_baudrate.Name = "combobox_pactor_rig_port_baudrate";
            this.combobox_pactor_rig_port_baudrate.Size = new System.Drawing.Size(247, 21);
            this.combobox_pactor_rig_port_baudrate.TabIndex = 11;

            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_what_is_pactor_port_wait_time_ms);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_wait_time_ms);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_port_wait_time_ms);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.textbox_pactor_tcp_port);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_tcp_port);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.textbox_pactor_tcp_host);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_tcp_host);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.radiobutton_pactor_tcp);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.radiobutton_pactor_comport);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_rts);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_rts);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_dtr);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_dtr);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_name);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_stop_bits);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_data_bits);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_baud_rate);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_parity);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_port_number);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.combobox_pactor_port_baudrate);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_parity);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_stop_bits);
            this.groupbox_pactor_modem_connectivity.Controls.Add(this.label_pactor_data_bits);
            this.groupbox_pactor_modem_connectivity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_pactor_modem_connectivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_pactor_modem_connectivity.Location = new System.Drawing.Point(9, 13);
            this.groupbox_pactor_modem_connectivity.Name = "groupbox_pactor_modem_connectivity";
            this.groupbox_pactor_modem_connectivity.Size = new System.Drawing.Size(366, 233);
            this.groupbox_pactor_modem_connectivity.TabIndex = 123;
            this.groupbox_pactor_modem_connectivity.TabStop = false;
            this.groupbox_pactor_modem_connectivity.Text = "PACTOR Modem Connectivity";

            this.label_what_is_pactor_port_wait_time_ms.AutoSize = true;
            this.label_what_is_pactor_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_pactor_port_wait_time_ms.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_pactor_port_wait_time_ms.Location = new System.Drawing.Point(325, 103);
            this.label_what_is_pactor_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_pactor_port_wait_time_ms.Name = "label_what_is_pactor_port_wait_time_ms";
            this.label_what_is_pactor_port_wait_time_ms.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_pactor_port_wait_time_ms.TabIndex = 128;
            this.label_what_is_pactor_port_wait_time_ms.Text = "(?)";

            this.combobox_pactor_port_wait_time_ms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_wait_time_ms.FormattingEnabled = true;
            this.combobox_pactor_port_wait_time_ms.Items.AddRange(new object[] { "50", "100", "150", "200", "250", "300", "350", "400", "450", "500", "600", "700", "800", "900", "1000" });
            this.combobox_pactor_port_wait_time_ms.Location = new System.Drawing.Point(245, 100);
            this.combobox_pactor_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_wait_time_ms.Name = "combobox_pactor_port_wait_time_ms";
            this.combobox_pactor_port_wait_time_ms.Size = new System.Drawing.Size(79, 21);
            this.combobox_pactor_port_wait_time_ms.TabIndex = 115;

            this.label_pactor_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_port_wait_time_ms.Location = new System.Drawing.Point(151, 103);
            this.label_pactor_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_port_wait_time_ms.Name = "label_pactor_port_wait_time_ms";
            this.label_pactor_port_wait_time_ms.Size = new System.Drawing.Size(90, 13);
            this.label_pactor_port_wait_time_ms.TabIndex = 114;
            this.label_pactor_port_wait_time_ms.Text = "Wait time (ms)";
            this.label_pactor_port_wait_time_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.textbox_pactor_tcp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pactor_tcp_port.Location = new System.Drawing.Point(49, 195);
            this.textbox_pactor_tcp_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pactor_tcp_port.Name = "textbox_pactor_tcp_port";
            this.textbox_pactor_tcp_port.Size = new System.Drawing.Size(312, 20);
            this.textbox_pactor_tcp_port.TabIndex = 112;

            this.label_pactor_tcp_port.AutoSize = true;
            this.label_pactor_tcp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_tcp_port.Location = new System.Drawing.Point(2, 198);
            this.label_pactor_tcp_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_tcp_port.Name = "label_pactor_tcp_port";
            this.label_pactor_tcp_port.Size = new System.Drawing.Size(26, 13);
            this.label_pactor_tcp_port.TabIndex = 113;
            this.label_pactor_tcp_port.Text = "Port";

            this.textbox_pactor_tcp_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pactor_tcp_host.Location = new System.Drawing.Point(49, 172);
            this.textbox_pactor_tcp_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pactor_tcp_host.Name = "textbox_pactor_tcp_host";
            this.textbox_pactor_tcp_host.Size = new System.Drawing.Size(312, 20);
            this.textbox_pactor_tcp_host.TabIndex = 80;

            this.label_pactor_tcp_host.AutoSize = true;
            this.label_pactor_tcp_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_tcp_host.Location = new System.Drawing.Point(2, 175);
            this.label_pactor_tcp_host.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_tcp_host.Name = "label_pactor_tcp_host";
            this.label_pactor_tcp_host.Size = new System.Drawing.Size(29, 13);
            this.label_pactor_tcp_host.TabIndex = 81;
            this.label_pactor_tcp_host.Text = "Host";

            this.radiobutton_pactor_tcp.AutoSize = true;
            this.radiobutton_pactor_tcp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_pactor_tcp.Location = new System.Drawing.Point(227, 25);
            this.radiobutton_pactor_tcp.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_pactor_tcp.Name = "radiobutton_pactor_tcp";
            this.radiobutton_pactor_tcp.Size = new System.Drawing.Size(46, 17);
            this.radiobutton_pactor_tcp.TabIndex = 111;
            this.radiobutton_pactor_tcp.Text = "TCP";
            this.radiobutton_pactor_tcp.UseVisualStyleBackColor = true;
            this.radiobutton_pactor_tcp.Click += new System.EventHandler(this.radiobutton_pactor_tcp_Click);

            this.radiobutton_pactor_comport.AutoSize = true;
            this.radiobutton_pactor_comport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_pactor_comport.Location = new System.Drawing.Point(102, 25);
            this.radiobutton_pactor_comport.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_pactor_comport.Name = "radiobutton_pactor_comport";
            this.radiobutton_pactor_comport.Size = new System.Drawing.Size(71, 17);
            this.radiobutton_pactor_comport.TabIndex = 110;
            this.radiobutton_pactor_comport.Text = "COM Port";
            this.radiobutton_pactor_comport.UseVisualStyleBackColor = true;
            this.radiobutton_pactor_comport.Click += new System.EventHandler(this.radiobutton_pactor_comport_Click);

            this.combobox_pactor_port_rts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_rts.FormattingEnabled = true;
            this.combobox_pactor_port_rts.Items.AddRange(new object[] { "L", "H" });
            this.combobox_pactor_port_rts.Location = new System.Drawing.Point(245, 148);
            this.combobox_pactor_port_rts.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_rts.Name = "combobox_pactor_port_rts";
            this.combobox_pactor_port_rts.Size = new System.Drawing.Size(79, 21);
            this.combobox_pactor_port_rts.TabIndex = 19;

            this.label_pactor_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_rts.Location = new System.Drawing.Point(154, 151);
            this.label_pactor_rts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_rts.Name = "label_pactor_rts";
            this.label_pactor_rts.Size = new System.Drawing.Size(86, 13);
            this.label_pactor_rts.TabIndex = 18;
            this.label_pactor_rts.Text = "RTS";
            this.label_pactor_rts.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.combobox_pactor_port_dtr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_dtr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_dtr.FormattingEnabled = true;
            this.combobox_pactor_port_dtr.Items.AddRange(new object[] { "L", "H" });
            this.combobox_pactor_port_dtr.Location = new System.Drawing.Point(245, 124);
            this.combobox_pactor_port_dtr.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_dtr.Name = "combobox_pactor_port_dtr";
            this.combobox_pactor_port_dtr.Size = new System.Drawing.Size(79, 21);
            this.combobox_pactor_port_dtr.TabIndex = 17;

            this.label_pactor_dtr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_dtr.Location = new System.Drawing.Point(154, 127);
            this.label_pactor_dtr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_dtr.Name = "label_pactor_dtr";
            this.label_pactor_dtr.Size = new System.Drawing.Size(87, 13);
            this.label_pactor_dtr.TabIndex = 16;
            this.label_pactor_dtr.Text = "DTR";
            this.label_pactor_dtr.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.combobox_pactor_port_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_name.FormattingEnabled = true;
            this.combobox_pactor_port_name.Location = new System.Drawing.Point(49, 52);
            this.combobox_pactor_port_name.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_name.Name = "combobox_pactor_port_name";
            this.combobox_pactor_port_name.Size = new System.Drawing.Size(312, 21);
            this.combobox_pactor_port_name.TabIndex = 15;

            this.combobox_pactor_port_stop_bits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_stop_bits.FormattingEnabled = true;
            this.combobox_pactor_port_stop_bits.Items.AddRange(new object[] { "1", "1.5", "2" });
            this.combobox_pactor_port_stop_bits.Location = new System.Drawing.Point(49, 148);
            this.combobox_pactor_port_stop_bits.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_stop_bits.Name = "combobox_pactor_port_stop_bits";
            this.combobox_pactor_port_stop_bits.Size = new System.Drawing.Size(82, 21);
            this.combobox_pactor_port_stop_bits.TabIndex = 14;

            this.combobox_pactor_port_data_bits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_data_bits.FormattingEnabled = true;
            this.combobox_pactor_port_data_bits.Items.AddRange(new object[] { "5", "6", "7", "8" });
            this.combobox_pactor_port_data_bits.Location = new System.Drawing.Point(49, 124);
            this.combobox_pactor_port_data_bits.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_data_bits.Name = "combobox_pactor_port_data_bits";
            this.combobox_pactor_port_data_bits.Size = new System.Drawing.Size(82, 21);
            this.combobox_pactor_port_data_bits.TabIndex = 13;

            this.label_pactor_baud_rate.AutoSize = true;
            this.label_pactor_baud_rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_baud_rate.Location = new System.Drawing.Point(2, 78);
            this.label_pactor_baud_rate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_baud_rate.Name = "label_pactor_baud_rate";
            this.label_pactor_baud_rate.Size = new System.Drawing.Size(32, 13);
            this.label_pactor_baud_rate.TabIndex = 2;
            this.label_pactor_baud_rate.Text = "Baud";

            this.combobox_pactor_port_parity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_parity.FormattingEnabled = true;
            this.combobox_pactor_port_parity.Items.AddRange(new object[] { "None", "Odd", "Even", "Mark", "Space" });
            this.combobox_pactor_port_parity.Location = new System.Drawing.Point(49, 100);
            this.combobox_pactor_port_parity.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_parity.Name = "combobox_pactor_port_parity";
            this.combobox_pactor_port_parity.Size = new System.Drawing.Size(82, 21);
            this.combobox_pactor_port_parity.TabIndex = 12;

            this.label_pactor_port_number.AutoSize = true;
            this.label_pactor_port_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_port_number.Location = new System.Drawing.Point(2, 54);
            this.label_pactor_port_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_port_number.Name = "label_pactor_port_number";
            this.label_pactor_port_number.Size = new System.Drawing.Size(26, 13);
            this.label_pactor_port_number.TabIndex = 3;
            this.label_pactor_port_number.Text = "Port";

            this.combobox_pactor_port_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pactor_port_baudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_port_baudrate.FormattingEnabled = true;
            this.combobox_pactor_port_baudrate.Items.AddRange(new object[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200", "128000", "256000" });
            this.combobox_pactor_port_baudrate.Location = new System.Drawing.Point(49, 76);
            this.combobox_pactor_port_baudrate.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_port_baudrate.Name = "combobox_pactor_port_baudrate";
            this.combobox_pactor_port_baudrate.Size = new System.Drawing.Size(312, 21);
            this.combobox_pactor_port_baudrate.TabIndex = 11;

            this.label_pactor_parity.AutoSize = true;
            this.label_pactor_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_parity.Location = new System.Drawing.Point(2, 103);
            this.label_pactor_parity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_parity.Name = "label_pactor_parity";
            this.label_pactor_parity.Size = new System.Drawing.Size(33, 13);
            this.label_pactor_parity.TabIndex = 6;
            this.label_pactor_parity.Text = "Parity";

            this.label_pactor_stop_bits.AutoSize = true;
            this.label_pactor_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_stop_bits.Location = new System.Drawing.Point(2, 151);
            this.label_pactor_stop_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_stop_bits.Name = "label_pactor_stop_bits";
            this.label_pactor_stop_bits.Size = new System.Drawing.Size(46, 13);
            this.label_pactor_stop_bits.TabIndex = 10;
            this.label_pactor_stop_bits.Text = "StopBits";

            this.label_pactor_data_bits.AutoSize = true;
            this.label_pactor_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_data_bits.Location = new System.Drawing.Point(2, 127);
            this.label_pactor_data_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_data_bits.Name = "label_pactor_data_bits";
            this.label_pactor_data_bits.Size = new System.Drawing.Size(47, 13);
            this.label_pactor_data_bits.TabIndex = 8;
            this.label_pactor_data_bits.Text = "DataBits";

            this.tab_rig.Controls.Add(this.groupbox_pstrotator);
            this.tab_rig.Controls.Add(this.groupbox_hamlib_rigctld);
            this.tab_rig.Controls.Add(this.groupbox_flrig);
            this.tab_rig.Controls.Add(this.label_cat_freq_control);
            this.tab_rig.Controls.Add(this.groupbox_dtr_rts);
            this.tab_rig.Controls.Add(this.groupbox_cat_configuration);
            this.tab_rig.Controls.Add(this.richtextbox_test_log);
            this.tab_rig.Controls.Add(this.label_cat_test_error_log);
            this.tab_rig.Controls.Add(this.groupbox_ptt_configuration);
            this.tab_rig.Controls.Add(this.groupbox_frequency_control);
            this.tab_rig.Controls.Add(this.groupbox_omnirig);
            this.tab_rig.Location = new System.Drawing.Point(4, 22);
            this.tab_rig.Name = "tab_rig";
            this.tab_rig.Padding = new System.Windows.Forms.Padding(3);
            this.tab_rig.Size = new System.Drawing.Size(776, 454);
            this.tab_rig.TabIndex = 0;
            this.tab_rig.Text = "RIG";
            this.tab_rig.UseVisualStyleBackColor = true;

            this.groupbox_pstrotator.Controls.Add(this.checkbox_pstrotator_default_azimuth_enabled);
            this.groupbox_pstrotator.Controls.Add(this.textbox_pstrotator_default_azimuth);
            this.groupbox_pstrotator.Controls.Add(this.combobox_pstrotator_auto_rotate);
            this.groupbox_pstrotator.Controls.Add(this.label_pstrotator_auto_rotate);
            this.groupbox_pstrotator.Controls.Add(this.label_what_is_pstrotator_auto_rotate);
            this.groupbox_pstrotator.Controls.Add(this.label_pstrotator_port);
            this.groupbox_pstrotator.Controls.Add(this.label_pstrotator_host);
            this.groupbox_pstrotator.Controls.Add(this.textbox_pstrotator_port);
            this.groupbox_pstrotator.Controls.Add(this.textbox_pstrotator_host);
            this.groupbox_pstrotator.Controls.Add(this.checkbox_pstrotator_enabled);
            this.groupbox_pstrotator.Controls.Add(this.label_what_is_pstrotator_default_azimuth);
            this.groupbox_pstrotator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_pstrotator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_pstrotator.Location = new System.Drawing.Point(378, 351);
            this.groupbox_pstrotator.Name = "groupbox_pstrotator";
            this.groupbox_pstrotator.Size = new System.Drawing.Size(392, 97);
            this.groupbox_pstrotator.TabIndex = 119;
            this.groupbox_pstrotator.TabStop = false;
            this.groupbox_pstrotator.Text = "PstRotator";

            this.checkbox_pstrotator_default_azimuth_enabled.AutoSize = true;
            this.checkbox_pstrotator_default_azimuth_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_pstrotator_default_azimuth_enabled.Location = new System.Drawing.Point(238, 55);
            this.checkbox_pstrotator_default_azimuth_enabled.Name = "checkbox_pstrotator_default_azimuth_enabled";
            this.checkbox_pstrotator_default_azimuth_enabled.Size = new System.Drawing.Size(99, 17);
            this.checkbox_pstrotator_default_azimuth_enabled.TabIndex = 132;
            this.checkbox_pstrotator_default_azimuth_enabled.Text = "Default azimuth";
            this.checkbox_pstrotator_default_azimuth_enabled.UseVisualStyleBackColor = true;

            this.textbox_pstrotator_default_azimuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pstrotator_default_azimuth.Location = new System.Drawing.Point(345, 53);
            this.textbox_pstrotator_default_azimuth.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pstrotator_default_azimuth.Name = "textbox_pstrotator_default_azimuth";
            this.textbox_pstrotator_default_azimuth.Size = new System.Drawing.Size(41, 20);
            this.textbox_pstrotator_default_azimuth.TabIndex = 131;

            this.combobox_pstrotator_auto_rotate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_pstrotator_auto_rotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pstrotator_auto_rotate.FormattingEnabled = true;
            this.combobox_pstrotator_auto_rotate.Items.AddRange(new object[] { "DISABLED", "OUTBOUND", "INBOUND-OUTBOUD" });
            this.combobox_pstrotator_auto_rotate.Location = new System.Drawing.Point(86, 52);
            this.combobox_pstrotator_auto_rotate.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pstrotator_auto_rotate.Name = "combobox_pstrotator_auto_rotate";
            this.combobox_pstrotator_auto_rotate.Size = new System.Drawing.Size(124, 21);
            this.combobox_pstrotator_auto_rotate.TabIndex = 131;

            this.label_pstrotator_auto_rotate.AutoSize = true;
            this.label_pstrotator_auto_rotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pstrotator_auto_rotate.Location = new System.Drawing.Point(22, 55);
            this.label_pstrotator_auto_rotate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pstrotator_auto_rotate.Name = "label_pstrotator_auto_rotate";
            this.label_pstrotator_auto_rotate.Size = new System.Drawing.Size(59, 13);
            this.label_pstrotator_auto_rotate.TabIndex = 130;
            this.label_pstrotator_auto_rotate.Text = "Auto rotate";

            this.label_what_is_pstrotator_auto_rotate.AutoSize = true;
            this.label_what_is_pstrotator_auto_rotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_pstrotator_auto_rotate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_pstrotator_auto_rotate.Location = new System.Drawing.Point(6, 55);
            this.label_what_is_pstrotator_auto_rotate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_pstrotator_auto_rotate.Name = "label_what_is_pstrotator_auto_rotate";
            this.label_what_is_pstrotator_auto_rotate.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_pstrotator_auto_rotate.TabIndex = 129;
            this.label_what_is_pstrotator_auto_rotate.Text = "(?)";
            this.label_what_is_pstrotator_auto_rotate.Click += new System.EventHandler(this.label_what_is_pstrotator_auto_rotate_Click);

            this.label_pstrotator_port.AutoSize = true;
            this.label_pstrotator_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pstrotator_port.Location = new System.Drawing.Point(266, 27);
            this.label_pstrotator_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pstrotator_port.Name = "label_pstrotator_port";
            this.label_pstrotator_port.Size = new System.Drawing.Size(26, 13);
            this.label_pstrotator_port.TabIndex = 122;
            this.label_pstrotator_port.Text = "Port";

            this.label_pstrotator_host.AutoSize = true;
            this.label_pstrotator_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pstrotator_host.Location = new System.Drawing.Point(88, 27);
            this.label_pstrotator_host.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pstrotator_host.Name = "label_pstrotator_host";
            this.label_pstrotator_host.Size = new System.Drawing.Size(44, 13);
            this.label_pstrotator_host.TabIndex = 80;
            this.label_pstrotator_host.Text = "IP/Host";

            this.textbox_pstrotator_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pstrotator_port.Location = new System.Drawing.Point(301, 23);
            this.textbox_pstrotator_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pstrotator_port.Name = "textbox_pstrotator_port";
            this.textbox_pstrotator_port.Size = new System.Drawing.Size(86, 20);
            this.textbox_pstrotator_port.TabIndex = 121;

            this.textbox_pstrotator_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pstrotator_host.Location = new System.Drawing.Point(136, 24);
            this.textbox_pstrotator_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pstrotator_host.Name = "textbox_pstrotator_host";
            this.textbox_pstrotator_host.Size = new System.Drawing.Size(99, 20);
            this.textbox_pstrotator_host.TabIndex = 120;

            this.checkbox_pstrotator_enabled.AutoSize = true;
            this.checkbox_pstrotator_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_pstrotator_enabled.Location = new System.Drawing.Point(9, 26);
            this.checkbox_pstrotator_enabled.Name = "checkbox_pstrotator_enabled";
            this.checkbox_pstrotator_enabled.Size = new System.Drawing.Size(65, 17);
            this.checkbox_pstrotator_enabled.TabIndex = 119;
            this.checkbox_pstrotator_enabled.Text = "Enabled";
            this.checkbox_pstrotator_enabled.UseVisualStyleBackColor = true;
            this.checkbox_pstrotator_enabled.CheckedChanged += new System.EventHandler(this.checkbox_pstrotator_enabled_CheckedChanged);

            this.label_what_is_pstrotator_default_azimuth.AutoSize = true;
            this.label_what_is_pstrotator_default_azimuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_pstrotator_default_azimuth.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_pstrotator_default_azimuth.Location = new System.Drawing.Point(218, 55);
            this.label_what_is_pstrotator_default_azimuth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_pstrotator_default_azimuth.Name = "label_what_is_pstrotator_default_azimuth";
            this.label_what_is_pstrotator_default_azimuth.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_pstrotator_default_azimuth.TabIndex = 133;
            this.label_what_is_pstrotator_default_azimuth.Text = "(?)";
            this.label_what_is_pstrotator_default_azimuth.Click += new System.EventHandler(this.label_what_is_default_azimuth_Click);

            this.groupbox_hamlib_rigctld.Controls.Add(this.textbox_hamlib_rigctld_tcp_port);
            this.groupbox_hamlib_rigctld.Controls.Add(this.textbox_hamlib_rigctld_tcp_host);
            this.groupbox_hamlib_rigctld.Controls.Add(this.label5);
            this.groupbox_hamlib_rigctld.Controls.Add(this.label7);
            this.groupbox_hamlib_rigctld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_hamlib_rigctld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_hamlib_rigctld.Location = new System.Drawing.Point(378, 275);
            this.groupbox_hamlib_rigctld.Name = "groupbox_hamlib_rigctld";
            this.groupbox_hamlib_rigctld.Size = new System.Drawing.Size(174, 70);
            this.groupbox_hamlib_rigctld.TabIndex = 119;
            this.groupbox_hamlib_rigctld.TabStop = false;
            this.groupbox_hamlib_rigctld.Text = "Hamlib (Rigctld)";

            this.textbox_hamlib_rigctld_tcp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_hamlib_rigctld_tcp_port.Location = new System.Drawing.Point(36, 42);
            this.textbox_hamlib_rigctld_tcp_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_hamlib_rigctld_tcp_port.Name = "textbox_hamlib_rigctld_tcp_port";
            this.textbox_hamlib_rigctld_tcp_port.Size = new System.Drawing.Size(128, 20);
            this.textbox_hamlib_rigctld_tcp_port.TabIndex = 79;

            this.textbox_hamlib_rigctld_tcp_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_hamlib_rigctld_tcp_host.Location = new System.Drawing.Point(36, 17);
            this.textbox_hamlib_rigctld_tcp_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_hamlib_rigctld_tcp_host.Name = "textbox_hamlib_rigctld_tcp_host";
            this.textbox_hamlib_rigctld_tcp_host.Size = new System.Drawing.Size(128, 20);
            this.textbox_hamlib_rigctld_tcp_host.TabIndex = 39;

            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(6, 45);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "Port";

            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(6, 19);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 78;
            this.label7.Text = "Host";

            this.groupbox_flrig.Controls.Add(this.textbox_flrig_port);
            this.groupbox_flrig.Controls.Add(this.textbox_flrig_host);
            this.groupbox_flrig.Controls.Add(this.label9);
            this.groupbox_flrig.Controls.Add(this.label34);
            this.groupbox_flrig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_flrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_flrig.Location = new System.Drawing.Point(378, 197);
            this.groupbox_flrig.Name = "groupbox_flrig";
            this.groupbox_flrig.Size = new System.Drawing.Size(174, 71);
            this.groupbox_flrig.TabIndex = 118;
            this.groupbox_flrig.TabStop = false;
            this.groupbox_flrig.Text = "FLRig";

            this.textbox_flrig_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_flrig_port.Location = new System.Drawing.Point(36, 42);
            this.textbox_flrig_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_flrig_port.Name = "textbox_flrig_port";
            this.textbox_flrig_port.Size = new System.Drawing.Size(128, 20);
            this.textbox_flrig_port.TabIndex = 79;

            this.textbox_flrig_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_flrig_host.Location = new System.Drawing.Point(36, 17);
            this.textbox_flrig_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_flrig_host.Name = "textbox_flrig_host";
            this.textbox_flrig_host.Size = new System.Drawing.Size(128, 20);
            this.textbox_flrig_host.TabIndex = 39;

            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(6, 44);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 77;
            this.label9.Text = "Port";

            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label34.Location = new System.Drawing.Point(6, 19);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 13);
            this.label34.TabIndex = 78;
            this.label34.Text = "Host";

            this.label_cat_freq_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cat_freq_control.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_cat_freq_control.Location = new System.Drawing.Point(200, 361);
            this.label_cat_freq_control.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cat_freq_control.Name = "label_cat_freq_control";
            this.label_cat_freq_control.Size = new System.Drawing.Size(172, 13);
            this.label_cat_freq_control.TabIndex = 122;
            this.label_cat_freq_control.Text = "(?) I’m having trouble with CAT";
            this.label_cat_freq_control.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_cat_freq_control.Click += new System.EventHandler(this.label_cat_freq_control_Click);

            this.groupbox_dtr_rts.Controls.Add(this.combobox_dtr_rts_type);
            this.groupbox_dtr_rts.Controls.Add(this.label19);
            this.groupbox_dtr_rts.Controls.Add(this.label18);
            this.groupbox_dtr_rts.Controls.Add(this.combobox_dtr_rts_port_name);
            this.groupbox_dtr_rts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_dtr_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_dtr_rts.Location = new System.Drawing.Point(568, 199);
            this.groupbox_dtr_rts.Name = "groupbox_dtr_rts";
            this.groupbox_dtr_rts.Size = new System.Drawing.Size(202, 71);
            this.groupbox_dtr_rts.TabIndex = 116;
            this.groupbox_dtr_rts.TabStop = false;
            this.groupbox_dtr_rts.Text = "DTR/RTS";

            this.combobox_dtr_rts_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_dtr_rts_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_dtr_rts_type.FormattingEnabled = true;
            this.combobox_dtr_rts_type.Items.AddRange(new object[] { "DTR", "RTS" });
            this.combobox_dtr_rts_type.Location = new System.Drawing.Point(47, 42);
            this.combobox_dtr_rts_type.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_dtr_rts_type.Name = "combobox_dtr_rts_type";
            this.combobox_dtr_rts_type.Size = new System.Drawing.Size(150, 21);
            this.combobox_dtr_rts_type.TabIndex = 80;

            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(8, 44);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 77;
            this.label19.Text = "Type";

            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(8, 19);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 13);
            this.label18.TabIndex = 78;
            this.label18.Text = "Port";

            this.combobox_dtr_rts_port_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_dtr_rts_port_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_dtr_rts_port_name.FormattingEnabled = true;
            this.combobox_dtr_rts_port_name.Location = new System.Drawing.Point(47, 16);
            this.combobox_dtr_rts_port_name.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_dtr_rts_port_name.Name = "combobox_dtr_rts_port_name";
            this.combobox_dtr_rts_port_name.Size = new System.Drawing.Size(150, 21);
            this.combobox_dtr_rts_port_name.TabIndex = 82;

            this.groupbox_cat_configuration.Controls.Add(this.label_what_is_port_wait_time_ms);
            this.groupbox_cat_configuration.Controls.Add(this.combobox_port_wait_time_ms);
            this.groupbox_cat_configuration.Controls.Add(this.label_port_wait_time_ms);
            this.groupbox_cat_configuration.Controls.Add(this.textbox_cat_tcp_port);
            this.groupbox_cat_configuration.Controls.Add(this.label_cat_tcp_port);
            this.groupbox_cat_configuration.Controls.Add(this.textbox_cat_tcp_host);
            this.groupbox_cat_configuration.Controls.Add(this.label_cat_tcp_host);
            this.groupbox_cat_configuration.Controls.Add(this.radiobutton_cat_tcp);
            this.groupbox_cat_configuration.Controls.Add(this.radiobutton_cat_comport);
            this.groupbox_cat_configuration.Controls.Add(this.combobox_port_rts);
            this.groupbox_cat_configuration.Controls.Add(this.label_rts);
            this.groupbox_cat_configuration.Controls.Add(this.combobox_port_dtr);
            this.groupbox_cat_configuration.Controls.Add(this.label_dtr);
            this.groupbox_cat_configuration.Controls.Add(this.Combobox_port_name);
            this.groupbox_cat_configuration.Controls.Add(this.Combobox_port_stop_bits);
            this.groupbox_cat_configuration.Controls.Add(this.Combobox_port_data_bits);
            this.groupbox_cat_configuration.Controls.Add(this.label_baud_rate);
            this.groupbox_cat_configuration.Controls.Add(this.Combobox_port_parity);
            this.groupbox_cat_configuration.Controls.Add(this.label_port_number);
            this.groupbox_cat_configuration.Controls.Add(this.Combobox_port_baudrate);
            this.groupbox_cat_configuration.Controls.Add(this.label_parity);
            this.groupbox_cat_configuration.Controls.Add(this.label_stop_bits);
            this.groupbox_cat_configuration.Controls.Add(this.label_data_bits);
            this.groupbox_cat_configuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_cat_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_cat_configuration.Location = new System.Drawing.Point(6, 140);
            this.groupbox_cat_configuration.Name = "groupbox_cat_configuration";
            this.groupbox_cat_configuration.Size = new System.Drawing.Size(366, 215);
            this.groupbox_cat_configuration.TabIndex = 117;
            this.groupbox_cat_configuration.TabStop = false;
            this.groupbox_cat_configuration.Text = "CAT Configuration";

            this.label_what_is_port_wait_time_ms.AutoSize = true;
            this.label_what_is_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_port_wait_time_ms.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_port_wait_time_ms.Location = new System.Drawing.Point(325, 89);
            this.label_what_is_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_port_wait_time_ms.Name = "label_what_is_port_wait_time_ms";
            this.label_what_is_port_wait_time_ms.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_port_wait_time_ms.TabIndex = 128;
            this.label_what_is_port_wait_time_ms.Text = "(?)";
            this.label_what_is_port_wait_time_ms.Click += new System.EventHandler(this.label_what_is_port_wait_time_ms_Click);

            this.combobox_port_wait_time_ms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_port_wait_time_ms.FormattingEnabled = true;
            this.combobox_port_wait_time_ms.Items.AddRange(new object[] { "50", "100", "150", "200", "250", "300", "350", "400", "450", "500", "600", "700", "800", "900", "1000" });
            this.combobox_port_wait_time_ms.Location = new System.Drawing.Point(245, 86);
            this.combobox_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_port_wait_time_ms.Name = "combobox_port_wait_time_ms";
            this.combobox_port_wait_time_ms.Size = new System.Drawing.Size(79, 21);
            this.combobox_port_wait_time_ms.TabIndex = 115;

            this.label_port_wait_time_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_port_wait_time_ms.Location = new System.Drawing.Point(151, 89);
            this.label_port_wait_time_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_port_wait_time_ms.Name = "label_port_wait_time_ms";
            this.label_port_wait_time_ms.Size = new System.Drawing.Size(90, 13);
            this.label_port_wait_time_ms.TabIndex = 114;
            this.label_port_wait_time_ms.Text = "Wait time (ms)";
            this.label_port_wait_time_ms.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.textbox_cat_tcp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_cat_tcp_port.Location = new System.Drawing.Point(49, 181);
            this.textbox_cat_tcp_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_cat_tcp_port.Name = "textbox_cat_tcp_port";
            this.textbox_cat_tcp_port.Size = new System.Drawing.Size(312, 20);
            this.textbox_cat_tcp_port.TabIndex = 112;

            this.label_cat_tcp_port.AutoSize = true;
            this.label_cat_tcp_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cat_tcp_port.Location = new System.Drawing.Point(2, 184);
            this.label_cat_tcp_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cat_tcp_port.Name = "label_cat_tcp_port";
            this.label_cat_tcp_port.Size = new System.Drawing.Size(26, 13);
            this.label_cat_tcp_port.TabIndex = 113;
            this.label_cat_tcp_port.Text = "Port";

            this.textbox_cat_tcp_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_cat_tcp_host.Location = new System.Drawing.Point(49, 158);
            this.textbox_cat_tcp_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_cat_tcp_host.Name = "textbox_cat_tcp_host";
            this.textbox_cat_tcp_host.Size = new System.Drawing.Size(312, 20);
            this.textbox_cat_tcp_host.TabIndex = 80;

            this.label_cat_tcp_host.AutoSize = true;
            this.label_cat_tcp_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cat_tcp_host.Location = new System.Drawing.Point(2, 161);
            this.label_cat_tcp_host.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cat_tcp_host.Name = "label_cat_tcp_host";
            this.label_cat_tcp_host.Size = new System.Drawing.Size(29, 13);
            this.label_cat_tcp_host.TabIndex = 81;
            this.label_cat_tcp_host.Text = "Host";

            this.radiobutton_cat_tcp.AutoSize = true;
            this.radiobutton_cat_tcp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_cat_tcp.Location = new System.Drawing.Point(227, 18);
            this.radiobutton_cat_tcp.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_cat_tcp.Name = "radiobutton_cat_tcp";
            this.radiobutton_cat_tcp.Size = new System.Drawing.Size(46, 17);
            this.radiobutton_cat_tcp.TabIndex = 111;
            this.radiobutton_cat_tcp.Text = "TCP";
            this.radiobutton_cat_tcp.UseVisualStyleBackColor = true;
            this.radiobutton_cat_tcp.CheckedChanged += new System.EventHandler(this.radiobutton_cat_tcp_CheckedChanged);

            this.radiobutton_cat_comport.AutoSize = true;
            this.radiobutton_cat_comport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_cat_comport.Location = new System.Drawing.Point(102, 18);
            this.radiobutton_cat_comport.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_cat_comport.Name = "radiobutton_cat_comport";
            this.radiobutton_cat_comport.Size = new System.Drawing.Size(71, 17);
            this.radiobutton_cat_comport.TabIndex = 110;
            this.radiobutton_cat_comport.Text = "COM Port";
            this.radiobutton_cat_comport.UseVisualStyleBackColor = true;
            this.radiobutton_cat_comport.CheckedChanged += new System.EventHandler(this.radiobutton_cat_comport_CheckedChanged);

            this.combobox_port_rts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_port_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_port_rts.FormattingEnabled = true;
            this.combobox_port_rts.Items.AddRange(new object[] { "L", "H" });
            this.combobox_port_rts.Location = new System.Drawing.Point(245, 134);
            this.combobox_port_rts.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_port_rts.Name = "combobox_port_rts";
            this.combobox_port_rts.Size = new System.Drawing.Size(79, 21);
            this.combobox_port_rts.TabIndex = 19;

            this.label_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_rts.Location = new System.Drawing.Point(154, 137);
            this.label_rts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_rts.Name = "label_rts";
            this.label_rts.Size = new System.Drawing.Size(86, 13);
            this.label_rts.TabIndex = 18;
            this.label_rts.Text = "RTS";
            this.label_rts.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.combobox_port_dtr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_port_dtr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_port_dtr.FormattingEnabled = true;
            this.combobox_port_dtr.Items.AddRange(new object[] { "L", "H" });
            this.combobox_port_dtr.Location = new System.Drawing.Point(245, 110);
            this.combobox_port_dtr.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_port_dtr.Name = "combobox_port_dtr";
            this.combobox_port_dtr.Size = new System.Drawing.Size(79, 21);
            this.combobox_port_dtr.TabIndex = 17;

            this.label_dtr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_dtr.Location = new System.Drawing.Point(154, 113);
            this.label_dtr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_dtr.Name = "label_dtr";
            this.label_dtr.Size = new System.Drawing.Size(87, 13);
            this.label_dtr.TabIndex = 16;
            this.label_dtr.Text = "DTR";
            this.label_dtr.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.Combobox_port_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Combobox_port_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_port_name.FormattingEnabled = true;
            this.Combobox_port_name.Location = new System.Drawing.Point(49, 38);
            this.Combobox_port_name.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_port_name.Name = "Combobox_port_name";
            this.Combobox_port_name.Size = new System.Drawing.Size(312, 21);
            this.Combobox_port_name.TabIndex = 15;

            this.Combobox_port_stop_bits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Combobox_port_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_port_stop_bits.FormattingEnabled = true;
            this.Combobox_port_stop_bits.Items.AddRange(new object[] { "1", "1.5", "2" });
            this.Combobox_port_stop_bits.Location = new System.Drawing.Point(49, 134);
            this.Combobox_port_stop_bits.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_port_stop_bits.Name = "Combobox_port_stop_bits";
            this.Combobox_port_stop_bits.Size = new System.Drawing.Size(82, 21);
            this.Combobox_port_stop_bits.TabIndex = 14;

            this.Combobox_port_data_bits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Combobox_port_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_port_data_bits.FormattingEnabled = true;
            this.Combobox_port_data_bits.Items.AddRange(new object[] { "5", "6", "7", "8" });
            this.Combobox_port_data_bits.Location = new System.Drawing.Point(49, 110);
            this.Combobox_port_data_bits.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_port_data_bits.Name = "Combobox_port_data_bits";
            this.Combobox_port_data_bits.Size = new System.Drawing.Size(82, 21);
            this.Combobox_port_data_bits.TabIndex = 13;

            this.label_baud_rate.AutoSize = true;
            this.label_baud_rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_baud_rate.Location = new System.Drawing.Point(2, 64);
            this.label_baud_rate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_baud_rate.Name = "label_baud_rate";
            this.label_baud_rate.Size = new System.Drawing.Size(32, 13);
            this.label_baud_rate.TabIndex = 2;
            this.label_baud_rate.Text = "Baud";

            this.Combobox_port_parity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Combobox_port_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_port_parity.FormattingEnabled = true;
            this.Combobox_port_parity.Items.AddRange(new object[] { "None", "Odd", "Even", "Mark", "Space" });
            this.Combobox_port_parity.Location = new System.Drawing.Point(49, 86);
            this.Combobox_port_parity.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_port_parity.Name = "Combobox_port_parity";
            this.Combobox_port_parity.Size = new System.Drawing.Size(82, 21);
            this.Combobox_port_parity.TabIndex = 12;

            this.label_port_number.AutoSize = true;
            this.label_port_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_port_number.Location = new System.Drawing.Point(2, 40);
            this.label_port_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_port_number.Name = "label_port_number";
            this.label_port_number.Size = new System.Drawing.Size(26, 13);
            this.label_port_number.TabIndex = 3;
            this.label_port_number.Text = "Port";

            this.Combobox_port_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Combobox_port_baudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Combobox_port_baudrate.FormattingEnabled = true;
            this.Combobox_port_baudrate.Items.AddRange(new object[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200", "128000", "256000" });
            this.Combobox_port_baudrate.Location = new System.Drawing.Point(49, 62);
            this.Combobox_port_baudrate.Margin = new System.Windows.Forms.Padding(2);
            this.Combobox_port_baudrate.Name = "Combobox_port_baudrate";
            this.Combobox_port_baudrate.Size = new System.Drawing.Size(312, 21);
            this.Combobox_port_baudrate.TabIndex = 11;

            this.label_parity.AutoSize = true;
            this.label_parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_parity.Location = new System.Drawing.Point(2, 89);
            this.label_parity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_parity.Name = "label_parity";
            this.label_parity.Size = new System.Drawing.Size(33, 13);
            this.label_parity.TabIndex = 6;
            this.label_parity.Text = "Parity";

            this.label_stop_bits.AutoSize = true;
            this.label_stop_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_stop_bits.Location = new System.Drawing.Point(2, 137);
            this.label_stop_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_stop_bits.Name = "label_stop_bits";
            this.label_stop_bits.Size = new System.Drawing.Size(46, 13);
            this.label_stop_bits.TabIndex = 10;
            this.label_stop_bits.Text = "StopBits";

            this.label_data_bits.AutoSize = true;
            this.label_data_bits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_data_bits.Location = new System.Drawing.Point(2, 113);
            this.label_data_bits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_data_bits.Name = "label_data_bits";
            this.label_data_bits.Size = new System.Drawing.Size(47, 13);
            this.label_data_bits.TabIndex = 8;
            this.label_data_bits.Text = "DataBits";

            this.richtextbox_test_log.ForeColor = System.Drawing.Color.Red;
            this.richtextbox_test_log.Location = new System.Drawing.Point(6, 378);
            this.richtextbox_test_log.Name = "richtextbox_test_log";
            this.richtextbox_test_log.Size = new System.Drawing.Size(366, 70);
            this.richtextbox_test_log.TabIndex = 121;
            this.richtextbox_test_log.Text = "";

            this.label_cat_test_error_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cat_test_error_log.Location = new System.Drawing.Point(6, 361);
            this.label_cat_test_error_log.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cat_test_error_log.Name = "label_cat_test_error_log";
            this.label_cat_test_error_log.Size = new System.Drawing.Size(251, 13);
            this.label_cat_test_error_log.TabIndex = 120;
            this.label_cat_test_error_log.Text = "CAT Test Error Log";

            this.groupbox_ptt_configuration.Controls.Add(this.label_ptt_controled_by_modem_note);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_pactor);
            this.groupbox_ptt_configuration.Controls.Add(this.label_test);
            this.groupbox_ptt_configuration.Controls.Add(this.combobox_rig_ptt);
            this.groupbox_ptt_configuration.Controls.Add(this.button_ptt_off);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_cat);
            this.groupbox_ptt_configuration.Controls.Add(this.button_ptt_on);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_hamlib);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_none);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_dtr_rts);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_flrig);
            this.groupbox_ptt_configuration.Controls.Add(this.radiobutton_ptt_omnirig);
            this.groupbox_ptt_configuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ptt_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ptt_configuration.Location = new System.Drawing.Point(6, 6);
            this.groupbox_ptt_configuration.Name = "groupbox_ptt_configuration";
        }
    }
}
