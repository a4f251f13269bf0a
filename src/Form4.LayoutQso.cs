/*
 * Lays out part of the settings form: the Logging group's controls and the QSO tab's option
 * groups, with their dropdown items and click handlers.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace VarAC
{
    public partial class Form4 : Form
    {

		#region Component Designer generated code
		
		/// <summary>
		/// The primary and secondary logger dropdowns list the same items in the same order, so a
		/// given index means the same logger in both.
		/// </summary>
		private void InitializeComponentPart5()
		{
					this.groupbox_logging.Controls.Add(this.combobox_adif_log_submode);
					this.groupbox_logging.Controls.Add(this.label_adif_log_mode);
					this.groupbox_logging.Controls.Add(this.checkbox_load_history_upon_connection);
					this.groupbox_logging.Controls.Add(this.combobox_logger_app);
					this.groupbox_logging.Controls.Add(this.label_send_log_to);
					this.groupbox_logging.Controls.Add(this.label_submode);
					this.groupbox_logging.Controls.Add(this.label26);
					this.groupbox_logging.Controls.Add(this.label30);
					this.groupbox_logging.Controls.Add(this.textbox_logger_app_ip);
					this.groupbox_logging.Controls.Add(this.textbox_logger_app_port);
					this.groupbox_logging.Controls.Add(this.textbox_logging_adif_file_path);
					this.groupbox_logging.Controls.Add(this.label_logging_tcp);
					this.groupbox_logging.Controls.Add(this.label_adif_file);
					this.groupbox_logging.Controls.Add(this.label_loggin_adif_file_path);
					this.groupbox_logging.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.groupbox_logging.Location = new System.Drawing.Point(3, 6);
					this.groupbox_logging.Name = "groupbox_logging";
					this.groupbox_logging.Size = new System.Drawing.Size(767, 246);
					this.groupbox_logging.TabIndex = 121;
					this.groupbox_logging.TabStop = false;
					this.groupbox_logging.Text = "Logging";
					// 
					// combobox_logger_app_secondary
					// 
					this.combobox_logger_app_secondary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					this.combobox_logger_app_secondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.combobox_logger_app_secondary.FormattingEnabled = true;
				this.combobox_logger_app_secondary.Items.AddRange(new object[] {
					"NONE",
					"DXKeeper(TCP)",
					"HRD_Logbook(UDP)",
					"Log4OM(UDP)",
					"N1MM(UDP)",
					"N3FJP(TCP)",
					"Swisslog(TCP)",
					"UcxLog(UDP)",
					"Winlog32(UDP)",
					"Logger32(TCP)"});
					this.combobox_logger_app_secondary.Location = new System.Drawing.Point(143, 113);
					this.combobox_logger_app_secondary.Margin = new System.Windows.Forms.Padding(2);
					this.combobox_logger_app_secondary.Name = "combobox_logger_app_secondary";
					this.combobox_logger_app_secondary.Size = new System.Drawing.Size(167, 21);
					this.combobox_logger_app_secondary.TabIndex = 141;
					this.combobox_logger_app_secondary.SelectedIndexChanged += new System.EventHandler(this.combobox_logger_app_secondary_SelectedIndexChanged);
					// 
					// label_send_log_to_secondary
					// 
					this.label_send_log_to_secondary.AutoSize = true;
					this.label_send_log_to_secondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_send_log_to_secondary.Location = new System.Drawing.Point(7, 116);
					this.label_send_log_to_secondary.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_send_log_to_secondary.Name = "label_send_log_to_secondary";
					this.label_send_log_to_secondary.Size = new System.Drawing.Size(121, 13);
					this.label_send_log_to_secondary.TabIndex = 147;
					this.label_send_log_to_secondary.Text = "Send log to (Secondary)";
					// 
					// label2
					// 
					this.label2.AutoSize = true;
					this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label2.Location = new System.Drawing.Point(340, 117);
					this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label2.Name = "label2";
					this.label2.Size = new System.Drawing.Size(17, 13);
					this.label2.TabIndex = 146;
					this.label2.Text = "IP";
					// 
					// label3
					// 
					this.label3.AutoSize = true;
					this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label3.Location = new System.Drawing.Point(500, 116);
					this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label3.Name = "label3";
					this.label3.Size = new System.Drawing.Size(26, 13);
					this.label3.TabIndex = 145;
					this.label3.Text = "Port";
					// 
					// textbox_logger_app_ip_secondary
					// 
					this.textbox_logger_app_ip_secondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logger_app_ip_secondary.Location = new System.Drawing.Point(358, 113);
					this.textbox_logger_app_ip_secondary.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logger_app_ip_secondary.Name = "textbox_logger_app_ip_secondary";
					this.textbox_logger_app_ip_secondary.Size = new System.Drawing.Size(129, 20);
					this.textbox_logger_app_ip_secondary.TabIndex = 144;
					// 
					// textbox_logger_app_port_secondary
					// 
					this.textbox_logger_app_port_secondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logger_app_port_secondary.Location = new System.Drawing.Point(531, 113);
					this.textbox_logger_app_port_secondary.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logger_app_port_secondary.Name = "textbox_logger_app_port_secondary";
					this.textbox_logger_app_port_secondary.Size = new System.Drawing.Size(87, 20);
					this.textbox_logger_app_port_secondary.TabIndex = 143;
					// 
					// label_what_is_default_adif_log_comment
					// 
					this.label_what_is_default_adif_log_comment.AutoSize = true;
					this.label_what_is_default_adif_log_comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_default_adif_log_comment.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_default_adif_log_comment.Location = new System.Drawing.Point(743, 151);
					this.label_what_is_default_adif_log_comment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_default_adif_log_comment.Name = "label_what_is_default_adif_log_comment";
					this.label_what_is_default_adif_log_comment.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_default_adif_log_comment.TabIndex = 140;
					this.label_what_is_default_adif_log_comment.Text = "(?)";
                    this.label_what_is_default_adif_log_comment.Click += new System.EventHandler(this.label_what_is_default_adif_log_comment_Click);
                    // 
                    // label_default_adif_log_comment
                    // 
                    this.label_default_adif_log_comment.AutoSize = true;
					this.label_default_adif_log_comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_default_adif_log_comment.Location = new System.Drawing.Point(7, 151);
					this.label_default_adif_log_comment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_default_adif_log_comment.Name = "label_default_adif_log_comment";
					this.label_default_adif_log_comment.Size = new System.Drawing.Size(104, 13);
					this.label_default_adif_log_comment.TabIndex = 139;
					this.label_default_adif_log_comment.Text = "Default log comment";
					// 
					// textbox_default_adif_log_comment
					// 
					this.textbox_default_adif_log_comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_default_adif_log_comment.Location = new System.Drawing.Point(143, 148);
					this.textbox_default_adif_log_comment.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_default_adif_log_comment.Name = "textbox_default_adif_log_comment";
					this.textbox_default_adif_log_comment.Size = new System.Drawing.Size(596, 20);
					this.textbox_default_adif_log_comment.TabIndex = 138;
					// 
					// label_logger_app_api_port
					// 
					this.label_logger_app_api_port.AutoSize = true;
					this.label_logger_app_api_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_logger_app_api_port.Location = new System.Drawing.Point(207, 184);
					this.label_logger_app_api_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_logger_app_api_port.Name = "label_logger_app_api_port";
					this.label_logger_app_api_port.Size = new System.Drawing.Size(26, 13);
					this.label_logger_app_api_port.TabIndex = 137;
					this.label_logger_app_api_port.Text = "Port";
					// 
					// textbox_logger_app_api_port
					// 
					this.textbox_logger_app_api_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logger_app_api_port.Location = new System.Drawing.Point(242, 180);
					this.textbox_logger_app_api_port.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logger_app_api_port.Name = "textbox_logger_app_api_port";
					this.textbox_logger_app_api_port.Size = new System.Drawing.Size(75, 20);
					this.textbox_logger_app_api_port.TabIndex = 136;
					// 
					// label_logger_callsign_lookup
					// 
					this.label_logger_callsign_lookup.AutoSize = true;
					this.label_logger_callsign_lookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_logger_callsign_lookup.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_logger_callsign_lookup.Location = new System.Drawing.Point(8, 182);
					this.label_logger_callsign_lookup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_logger_callsign_lookup.Name = "label_logger_callsign_lookup";
					this.label_logger_callsign_lookup.Size = new System.Drawing.Size(19, 13);
					this.label_logger_callsign_lookup.TabIndex = 135;
					this.label_logger_callsign_lookup.Text = "(?)";
                    this.label_logger_callsign_lookup.Click += new System.EventHandler(this.label_logger_callsign_lookup_Click);
                    // 
                    // checkbox_logger_callsign_lookup
                    // 
                    this.checkbox_logger_callsign_lookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_logger_callsign_lookup.Location = new System.Drawing.Point(34, 182);
					this.checkbox_logger_callsign_lookup.Name = "checkbox_logger_callsign_lookup";
					this.checkbox_logger_callsign_lookup.Size = new System.Drawing.Size(166, 17);
					this.checkbox_logger_callsign_lookup.TabIndex = 134;
					this.checkbox_logger_callsign_lookup.Text = "Automatic callsign lookup";
					this.checkbox_logger_callsign_lookup.UseVisualStyleBackColor = true;
					// 
					// label_load_history_upon_connection
					// 
					this.label_load_history_upon_connection.AutoSize = true;
					this.label_load_history_upon_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_load_history_upon_connection.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_load_history_upon_connection.Location = new System.Drawing.Point(8, 214);
					this.label_load_history_upon_connection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_load_history_upon_connection.Name = "label_load_history_upon_connection";
					this.label_load_history_upon_connection.Size = new System.Drawing.Size(19, 13);
					this.label_load_history_upon_connection.TabIndex = 132;
					this.label_load_history_upon_connection.Text = "(?)";
                    this.label_load_history_upon_connection.Click += new System.EventHandler(this.label_load_history_upon_connection_Click);
                    // 
                    // combobox_adif_log_submode
                    // 
                    this.combobox_adif_log_submode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					this.combobox_adif_log_submode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.combobox_adif_log_submode.FormattingEnabled = true;
					this.combobox_adif_log_submode.Items.AddRange(new object[] {
            "VARA HF",
            "VARA FM 1200",
            "VARA FM 9600",
            "VARA SATELLITE"});
					this.combobox_adif_log_submode.Location = new System.Drawing.Point(143, 50);
					this.combobox_adif_log_submode.Margin = new System.Windows.Forms.Padding(2);
					this.combobox_adif_log_submode.Name = "combobox_adif_log_submode";
					this.combobox_adif_log_submode.Size = new System.Drawing.Size(167, 21);
					this.combobox_adif_log_submode.TabIndex = 133;
					// 
					// label_adif_log_mode
					// 
					this.label_adif_log_mode.AutoSize = true;
					this.label_adif_log_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_adif_log_mode.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_adif_log_mode.Location = new System.Drawing.Point(312, 53);
					this.label_adif_log_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_adif_log_mode.Name = "label_adif_log_mode";
					this.label_adif_log_mode.Size = new System.Drawing.Size(19, 13);
					this.label_adif_log_mode.TabIndex = 131;
					this.label_adif_log_mode.Text = "(?)";
                    this.label_adif_log_mode.Click += new System.EventHandler(this.label_adif_log_mode_Click);
                    // 
                    // checkbox_load_history_upon_connection
                    // 
                    this.checkbox_load_history_upon_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_load_history_upon_connection.Location = new System.Drawing.Point(34, 215);
					this.checkbox_load_history_upon_connection.Name = "checkbox_load_history_upon_connection";
					this.checkbox_load_history_upon_connection.Size = new System.Drawing.Size(166, 17);
					this.checkbox_load_history_upon_connection.TabIndex = 131;
					this.checkbox_load_history_upon_connection.Text = "Load history upon connection";
					this.checkbox_load_history_upon_connection.UseVisualStyleBackColor = true;
					// 
					// combobox_logger_app
					// 
					this.combobox_logger_app.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					this.combobox_logger_app.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.combobox_logger_app.FormattingEnabled = true;
			this.combobox_logger_app.Items.AddRange(new object[] {
			"NONE",
			"DXKeeper(TCP)",
			"HRD_Logbook(UDP)",
			"Log4OM(UDP)",
			"N1MM(UDP)",
			"N3FJP(TCP)",
			"Swisslog(TCP)",
			"UcxLog(UDP)",
			"Winlog32(UDP)",
			"Logger32(TCP)"});
					this.combobox_logger_app.Location = new System.Drawing.Point(143, 81);
					this.combobox_logger_app.Margin = new System.Windows.Forms.Padding(2);
					this.combobox_logger_app.Name = "combobox_logger_app";
					this.combobox_logger_app.Size = new System.Drawing.Size(167, 21);
					this.combobox_logger_app.TabIndex = 20;
					this.combobox_logger_app.SelectedIndexChanged += new System.EventHandler(this.combobox_logger_app_SelectedIndexChanged);
					// 
					// label_send_log_to
					// 
					this.label_send_log_to.AutoSize = true;
					this.label_send_log_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_send_log_to.Location = new System.Drawing.Point(7, 84);
					this.label_send_log_to.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_send_log_to.Name = "label_send_log_to";
					this.label_send_log_to.Size = new System.Drawing.Size(104, 13);
					this.label_send_log_to.TabIndex = 122;
					this.label_send_log_to.Text = "Send log to (Primary)";
					// 
					// label_submode
					// 
					this.label_submode.AutoSize = true;
					this.label_submode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_submode.Location = new System.Drawing.Point(6, 53);
					this.label_submode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_submode.Name = "label_submode";
					this.label_submode.Size = new System.Drawing.Size(52, 13);
					this.label_submode.TabIndex = 130;
					this.label_submode.Text = "Submode";
					// 
					// label26
					// 
					this.label26.AutoSize = true;
					this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label26.Location = new System.Drawing.Point(340, 85);
					this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label26.Name = "label26";
					this.label26.Size = new System.Drawing.Size(17, 13);
					this.label26.TabIndex = 121;
					this.label26.Text = "IP";
					// 
					// label30
					// 
					this.label30.AutoSize = true;
					this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label30.Location = new System.Drawing.Point(500, 84);
					this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label30.Name = "label30";
					this.label30.Size = new System.Drawing.Size(26, 13);
					this.label30.TabIndex = 119;
					this.label30.Text = "Port";
					// 
					// textbox_logger_app_ip
					// 
					this.textbox_logger_app_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logger_app_ip.Location = new System.Drawing.Point(358, 81);
					this.textbox_logger_app_ip.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logger_app_ip.Name = "textbox_logger_app_ip";
					this.textbox_logger_app_ip.Size = new System.Drawing.Size(129, 20);
					this.textbox_logger_app_ip.TabIndex = 118;
					// 
					// textbox_logger_app_port
					// 
					this.textbox_logger_app_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logger_app_port.Location = new System.Drawing.Point(531, 81);
					this.textbox_logger_app_port.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logger_app_port.Name = "textbox_logger_app_port";
					this.textbox_logger_app_port.Size = new System.Drawing.Size(87, 20);
					this.textbox_logger_app_port.TabIndex = 117;
					// 
					// textbox_logging_adif_file_path
					// 
					this.textbox_logging_adif_file_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_logging_adif_file_path.Location = new System.Drawing.Point(143, 20);
					this.textbox_logging_adif_file_path.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_logging_adif_file_path.Name = "textbox_logging_adif_file_path";
					this.textbox_logging_adif_file_path.Size = new System.Drawing.Size(596, 20);
					this.textbox_logging_adif_file_path.TabIndex = 116;
                    this.textbox_logging_adif_file_path.Click += new System.EventHandler(this.textbox_logging_adif_file_path_Click);
                    // 
                    // label_logging_tcp
                    // 
                    this.label_logging_tcp.AutoSize = true;
					this.label_logging_tcp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_logging_tcp.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_logging_tcp.Location = new System.Drawing.Point(312, 84);
					this.label_logging_tcp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_logging_tcp.Name = "label_logging_tcp";
					this.label_logging_tcp.Size = new System.Drawing.Size(19, 13);
					this.label_logging_tcp.TabIndex = 113;
					this.label_logging_tcp.Text = "(?)";
                    this.label_logging_tcp.Click += new System.EventHandler(this.label_logging_tcp_Click);
                    // 
                    // label_adif_file
                    // 
                    this.label_adif_file.AutoSize = true;
					this.label_adif_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_adif_file.Location = new System.Drawing.Point(7, 23);
					this.label_adif_file.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_adif_file.Name = "label_adif_file";
					this.label_adif_file.Size = new System.Drawing.Size(47, 13);
					this.label_adif_file.TabIndex = 50;
					this.label_adif_file.Text = "ADIF file";
					// 
					// label_loggin_adif_file_path
					// 
					this.label_loggin_adif_file_path.AutoSize = true;
					this.label_loggin_adif_file_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_loggin_adif_file_path.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_loggin_adif_file_path.Location = new System.Drawing.Point(743, 22);
					this.label_loggin_adif_file_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_loggin_adif_file_path.Name = "label_loggin_adif_file_path";
					this.label_loggin_adif_file_path.Size = new System.Drawing.Size(19, 13);
					this.label_loggin_adif_file_path.TabIndex = 53;
					this.label_loggin_adif_file_path.Text = "(?)";
					this.label_loggin_adif_file_path.Click += new System.EventHandler(this.label_loggin_adif_file_path_Click);
					// 
					// tab_qso
					// 
					this.tab_qso.Controls.Add(this.groupbox_qsy);
					this.tab_qso.Controls.Add(this.groupbox_path_finder);
					this.tab_qso.Controls.Add(this.groupbox_vmail);
					this.tab_qso.Controls.Add(this.groupbox_qso_configuration);
					this.tab_qso.Controls.Add(this.groupbox_file_transfer);
					this.tab_qso.Location = new System.Drawing.Point(4, 22);
					this.tab_qso.Name = "tab_qso";
					this.tab_qso.Size = new System.Drawing.Size(776, 454);
					this.tab_qso.TabIndex = 3;
					this.tab_qso.Text = "QSO";
					this.tab_qso.UseVisualStyleBackColor = true;
					// 
					// groupbox_qsy
					// 
					this.groupbox_qsy.Controls.Add(this.checkbox_send_qsy_freq_offset);
					this.groupbox_qsy.Controls.Add(this.label_send_qsy_freq_offest);
					this.groupbox_qsy.Controls.Add(this.checkbox_allow_auto_qsy);
					this.groupbox_qsy.Controls.Add(this.label_allow_auto_qsy);
					this.groupbox_qsy.Controls.Add(this.checkbox_allow_auto_qsy_band_skip);
					this.groupbox_qsy.Controls.Add(this.label_allowed_qsy_frequency_range);
					this.groupbox_qsy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.groupbox_qsy.Location = new System.Drawing.Point(8, 268);
					this.groupbox_qsy.Name = "groupbox_qsy";
					this.groupbox_qsy.Size = new System.Drawing.Size(489, 45);
					this.groupbox_qsy.TabIndex = 148;
					this.groupbox_qsy.TabStop = false;
					this.groupbox_qsy.Text = "QSY";
					// 
					// checkbox_send_qsy_freq_offset
					// 
					this.checkbox_send_qsy_freq_offset.AutoSize = true;
					this.checkbox_send_qsy_freq_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_send_qsy_freq_offset.Location = new System.Drawing.Point(328, 19);
					this.checkbox_send_qsy_freq_offset.Name = "checkbox_send_qsy_freq_offset";
					this.checkbox_send_qsy_freq_offset.Size = new System.Drawing.Size(106, 17);
					this.checkbox_send_qsy_freq_offset.TabIndex = 150;
					this.checkbox_send_qsy_freq_offset.Text = "Send Freq Offset";
					this.checkbox_send_qsy_freq_offset.UseVisualStyleBackColor = true;
					// 
					// label_send_qsy_freq_offest
					// 
					this.label_send_qsy_freq_offest.AutoSize = true;
					this.label_send_qsy_freq_offest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_send_qsy_freq_offest.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_send_qsy_freq_offest.Location = new System.Drawing.Point(308, 19);
					this.label_send_qsy_freq_offest.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_send_qsy_freq_offest.Name = "label_send_qsy_freq_offest";
					this.label_send_qsy_freq_offest.Size = new System.Drawing.Size(19, 13);
					this.label_send_qsy_freq_offest.TabIndex = 151;
					this.label_send_qsy_freq_offest.Text = "(?)";
                    this.label_send_qsy_freq_offest.Click += new System.EventHandler(this.label_send_qsy_freq_offset_Click);
                    // 
                    // checkbox_allow_auto_qsy
                    // 
                    this.checkbox_allow_auto_qsy.AutoSize = true;
					this.checkbox_allow_auto_qsy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_allow_auto_qsy.Location = new System.Drawing.Point(30, 20);
					this.checkbox_allow_auto_qsy.Name = "checkbox_allow_auto_qsy";
					this.checkbox_allow_auto_qsy.Size = new System.Drawing.Size(73, 17);
					this.checkbox_allow_auto_qsy.TabIndex = 128;
					this.checkbox_allow_auto_qsy.Text = "Auto QSY";
					this.checkbox_allow_auto_qsy.UseVisualStyleBackColor = true;
					// 
					// label_allow_auto_qsy
					// 
					this.label_allow_auto_qsy.AutoSize = true;
					this.label_allow_auto_qsy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_allow_auto_qsy.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_allow_auto_qsy.Location = new System.Drawing.Point(10, 20);
					this.label_allow_auto_qsy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_allow_auto_qsy.Name = "label_allow_auto_qsy";
					this.label_allow_auto_qsy.Size = new System.Drawing.Size(19, 13);
					this.label_allow_auto_qsy.TabIndex = 129;
					this.label_allow_auto_qsy.Text = "(?)";
                    this.label_allow_auto_qsy.Click += new System.EventHandler(this.label_allow_auto_qsy_Click);
                    // 
                    // checkbox_allow_auto_qsy_band_skip
                    // 
                    this.checkbox_allow_auto_qsy_band_skip.AutoSize = true;
					this.checkbox_allow_auto_qsy_band_skip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_allow_auto_qsy_band_skip.Location = new System.Drawing.Point(189, 20);
					this.checkbox_allow_auto_qsy_band_skip.Name = "checkbox_allow_auto_qsy_band_skip";
					this.checkbox_allow_auto_qsy_band_skip.Size = new System.Drawing.Size(101, 17);
					this.checkbox_allow_auto_qsy_band_skip.TabIndex = 130;
					this.checkbox_allow_auto_qsy_band_skip.Text = "Allow Band skip";
					this.checkbox_allow_auto_qsy_band_skip.UseVisualStyleBackColor = true;
					// 
					// label_allowed_qsy_frequency_range
					// 
					this.label_allowed_qsy_frequency_range.AutoSize = true;
					this.label_allowed_qsy_frequency_range.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_allowed_qsy_frequency_range.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_allowed_qsy_frequency_range.Location = new System.Drawing.Point(171, 20);
					this.label_allowed_qsy_frequency_range.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_allowed_qsy_frequency_range.Name = "label_allowed_qsy_frequency_range";
					this.label_allowed_qsy_frequency_range.Size = new System.Drawing.Size(19, 13);
					this.label_allowed_qsy_frequency_range.TabIndex = 130;
					this.label_allowed_qsy_frequency_range.Text = "(F)";
                    this.label_allowed_qsy_frequency_range.Click += new System.EventHandler(this.label_allowed_qsy_frequency_range_Click);
                    // 
                    // groupbox_path_finder
                    // 
                    this.groupbox_path_finder.Controls.Add(this.label_show_my_path_finders_only);
					this.groupbox_path_finder.Controls.Add(this.checkbox_show_my_path_finders_only);
					this.groupbox_path_finder.Controls.Add(this.label_allow_path_finder);
					this.groupbox_path_finder.Controls.Add(this.checkbox_allow_path_finder);
					this.groupbox_path_finder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.groupbox_path_finder.Location = new System.Drawing.Point(503, 383);
					this.groupbox_path_finder.Name = "groupbox_path_finder";
					this.groupbox_path_finder.Size = new System.Drawing.Size(270, 66);
					this.groupbox_path_finder.TabIndex = 148;
					this.groupbox_path_finder.TabStop = false;
					this.groupbox_path_finder.Text = "Path finder";
					// 
					// label_show_my_path_finders_only
					// 
					this.label_show_my_path_finders_only.AutoSize = true;
					this.label_show_my_path_finders_only.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_show_my_path_finders_only.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_show_my_path_finders_only.Location = new System.Drawing.Point(3, 40);
					this.label_show_my_path_finders_only.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_show_my_path_finders_only.Name = "label_show_my_path_finders_only";
					this.label_show_my_path_finders_only.Size = new System.Drawing.Size(19, 13);
					this.label_show_my_path_finders_only.TabIndex = 125;
					this.label_show_my_path_finders_only.Text = "(?)";
                    this.label_show_my_path_finders_only.Click += new System.EventHandler(this.label_show_my_path_finders_only_Click);
                    // 
                    // checkbox_show_my_path_finders_only
                    // 
                    this.checkbox_show_my_path_finders_only.AutoSize = true;
					this.checkbox_show_my_path_finders_only.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_show_my_path_finders_only.Location = new System.Drawing.Point(26, 40);
					this.checkbox_show_my_path_finders_only.Name = "checkbox_show_my_path_finders_only";
					this.checkbox_show_my_path_finders_only.Size = new System.Drawing.Size(149, 17);
					this.checkbox_show_my_path_finders_only.TabIndex = 124;
					this.checkbox_show_my_path_finders_only.Text = "Show my path finders only";
					this.checkbox_show_my_path_finders_only.UseVisualStyleBackColor = true;
					// 
					// label_allow_path_finder
					// 
					this.label_allow_path_finder.AutoSize = true;
					this.label_allow_path_finder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_allow_path_finder.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_allow_path_finder.Location = new System.Drawing.Point(3, 20);
					this.label_allow_path_finder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_allow_path_finder.Name = "label_allow_path_finder";
					this.label_allow_path_finder.Size = new System.Drawing.Size(19, 13);
					this.label_allow_path_finder.TabIndex = 123;
					this.label_allow_path_finder.Text = "(?)";
                    this.label_allow_path_finder.Click += new System.EventHandler(this.label_allow_path_finder_Click);
                    // 
                    // checkbox_allow_path_finder
                    // 
                    this.checkbox_allow_path_finder.AutoSize = true;
					this.checkbox_allow_path_finder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_allow_path_finder.Location = new System.Drawing.Point(26, 20);
					this.checkbox_allow_path_finder.Name = "checkbox_allow_path_finder";
					this.checkbox_allow_path_finder.Size = new System.Drawing.Size(104, 17);
					this.checkbox_allow_path_finder.TabIndex = 122;
					this.checkbox_allow_path_finder.Text = "Allow path finder";
					this.checkbox_allow_path_finder.UseVisualStyleBackColor = true;
					// 
					// groupbox_vmail
					// 
					this.groupbox_vmail.Controls.Add(this.label_vmail_attachments_dir);
					this.groupbox_vmail.Controls.Add(this.textbox_vmail_attachments_dir);
					this.groupbox_vmail.Controls.Add(this.label_what_is_vmail_attachments_dir);
					this.groupbox_vmail.Controls.Add(this.label_allow_parking);
					this.groupbox_vmail.Controls.Add(this.label_send_relay_notifications);
					this.groupbox_vmail.Controls.Add(this.checkbox_allow_parking);
					this.groupbox_vmail.Controls.Add(this.checkbox_send_relay_notifications);
					this.groupbox_vmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.groupbox_vmail.Location = new System.Drawing.Point(503, 268);
					this.groupbox_vmail.Name = "groupbox_vmail";
					this.groupbox_vmail.Size = new System.Drawing.Size(270, 113);
					this.groupbox_vmail.TabIndex = 147;
					this.groupbox_vmail.TabStop = false;
					this.groupbox_vmail.Text = "VMail";
					// 
					// label_vmail_attachments_dir
					// 
					this.label_vmail_attachments_dir.AutoSize = true;
					this.label_vmail_attachments_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_vmail_attachments_dir.Location = new System.Drawing.Point(23, 79);
					this.label_vmail_attachments_dir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_vmail_attachments_dir.Name = "label_vmail_attachments_dir";
					this.label_vmail_attachments_dir.Size = new System.Drawing.Size(109, 13);
					this.label_vmail_attachments_dir.TabIndex = 140;
					this.label_vmail_attachments_dir.Text = "Attachments directory";
					// 
					// textbox_vmail_attachments_dir
					// 
					this.textbox_vmail_attachments_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_vmail_attachments_dir.Location = new System.Drawing.Point(147, 78);
					this.textbox_vmail_attachments_dir.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_vmail_attachments_dir.Name = "textbox_vmail_attachments_dir";
					this.textbox_vmail_attachments_dir.Size = new System.Drawing.Size(113, 20);
					this.textbox_vmail_attachments_dir.TabIndex = 140;
                    this.textbox_vmail_attachments_dir.Click += new System.EventHandler(this.textbox_vmail_attachments_dir_Click);
                    // 
                    // label_what_is_vmail_attachments_dir
                    // 
                    this.label_what_is_vmail_attachments_dir.AutoSize = true;
					this.label_what_is_vmail_attachments_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_vmail_attachments_dir.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_vmail_attachments_dir.Location = new System.Drawing.Point(3, 78);
					this.label_what_is_vmail_attachments_dir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_vmail_attachments_dir.Name = "label_what_is_vmail_attachments_dir";
					this.label_what_is_vmail_attachments_dir.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_vmail_attachments_dir.TabIndex = 120;
					this.label_what_is_vmail_attachments_dir.Text = "(?)";
                    this.label_what_is_vmail_attachments_dir.Click += new System.EventHandler(this.label_what_is_vmail_attachments_dir_Click);
                    // 
                    // label_allow_parking
                    // 
                    this.label_allow_parking.AutoSize = true;
					this.label_allow_parking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_allow_parking.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_allow_parking.Location = new System.Drawing.Point(3, 53);
					this.label_allow_parking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_allow_parking.Name = "label_allow_parking";
					this.label_allow_parking.Size = new System.Drawing.Size(19, 13);
					this.label_allow_parking.TabIndex = 119;
					this.label_allow_parking.Text = "(?)";
                    this.label_allow_parking.Click += new System.EventHandler(this.label_allow_parking_Click);
                    // 
                    // label_send_relay_notifications
                    // 
                    this.label_send_relay_notifications.AutoSize = true;
					this.label_send_relay_notifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_send_relay_notifications.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_send_relay_notifications.Location = new System.Drawing.Point(3, 28);
					this.label_send_relay_notifications.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_send_relay_notifications.Name = "label_send_relay_notifications";
					this.label_send_relay_notifications.Size = new System.Drawing.Size(19, 13);
					this.label_send_relay_notifications.TabIndex = 117;
					this.label_send_relay_notifications.Text = "(?)";
                    this.label_send_relay_notifications.Click += new System.EventHandler(this.label_send_relay_notifications_Click);
                    // 
                    // checkbox_allow_parking
                    // 
                    this.checkbox_allow_parking.AutoSize = true;
					this.checkbox_allow_parking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_allow_parking.Location = new System.Drawing.Point(26, 53);
					this.checkbox_allow_parking.Name = "checkbox_allow_parking";
					this.checkbox_allow_parking.Size = new System.Drawing.Size(89, 17);
					this.checkbox_allow_parking.TabIndex = 118;
					this.checkbox_allow_parking.Text = "Allow parking";
					this.checkbox_allow_parking.UseVisualStyleBackColor = true;
					// 
					// checkbox_send_relay_notifications
					// 
					this.checkbox_send_relay_notifications.AutoSize = true;
					this.checkbox_send_relay_notifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_send_relay_notifications.Location = new System.Drawing.Point(26, 28);
					this.checkbox_send_relay_notifications.Name = "checkbox_send_relay_notifications";
					this.checkbox_send_relay_notifications.Size = new System.Drawing.Size(107, 17);
					this.checkbox_send_relay_notifications.TabIndex = 0;
					this.checkbox_send_relay_notifications.Text = "Relay notification";
					this.checkbox_send_relay_notifications.UseVisualStyleBackColor = true;
					// 
					// groupbox_qso_configuration
					// 
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_exchange_callid_snr_after_qsy_from_cf);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_multi_band_last_heard_peeking);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_multi_band_last_heard_peeking);
					this.groupbox_qso_configuration.Controls.Add(this.label_disable_leave_vmail_popup_alert);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_disable_leave_vmail_popup_alert);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_callsigns_dropdown_custom_list);
					this.groupbox_qso_configuration.Controls.Add(this.textbox_callsigns_dropdown_custom_list);
					this.groupbox_qso_configuration.Controls.Add(this.combobox_callsigns_dropdown);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_callsigns_dropdown);
					this.groupbox_qso_configuration.Controls.Add(this.label_callsigns_dropdown);
					this.groupbox_qso_configuration.Controls.Add(this.label_consider_all_freq_list_as_cf);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_consider_all_freq_list_as_cf);
					this.groupbox_qso_configuration.Controls.Add(this.label_load_chat_history_upon_connection);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_load_chat_history_upon_connection);
					this.groupbox_qso_configuration.Controls.Add(this.label_load_datastream_history);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_load_datastream_history);
					this.groupbox_qso_configuration.Controls.Add(this.label_suppress_is_typing_in_low_snr);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_suppress_is_typing_in_low_snr);
					this.groupbox_qso_configuration.Controls.Add(this.label_auto_accept_verbose_snr);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_auto_accept_verbose_snr);
					this.groupbox_qso_configuration.Controls.Add(this.label_allow_info_request);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_allow_info_request);
					this.groupbox_qso_configuration.Controls.Add(this.label_load_broadcast_history);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_load_broadcast_history);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_auto_away);
					this.groupbox_qso_configuration.Controls.Add(this.label_show_distance);
					this.groupbox_qso_configuration.Controls.Add(this.combobox_loc_distance_unit);
					this.groupbox_qso_configuration.Controls.Add(this.label_allow_incoming_pings);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_allow_non_hams_callsigns);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_allow_last_heard_peeking);
					this.groupbox_qso_configuration.Controls.Add(this.checkbox_allow_incoming_pings);
					this.groupbox_qso_configuration.Controls.Add(this.label_allow_non_hams_callsigns);
					this.groupbox_qso_configuration.Controls.Add(this.textbox_callsigns_block_list);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_callsigns_block_list);
					this.groupbox_qso_configuration.Controls.Add(this.label_callsign_block_list);
					this.groupbox_qso_configuration.Controls.Add(this.combobox_idle_time_disconnect_minutes);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_auto_away);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_call_id_intervals);
					this.groupbox_qso_configuration.Controls.Add(this.label_auto_away_minutes);
					this.groupbox_qso_configuration.Controls.Add(this.combobox_mycall_broadcast_interval_minutes);
					this.groupbox_qso_configuration.Controls.Add(this.combobox_auto_away_minutes);
					this.groupbox_qso_configuration.Controls.Add(this.label_call_id_interal);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_auto_disconnect_idle_minutes);
					this.groupbox_qso_configuration.Controls.Add(this.label_auto_disconnect);
					this.groupbox_qso_configuration.Controls.Add(this.label_what_is_last_heard_peeking);
					this.groupbox_qso_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.groupbox_qso_configuration.Location = new System.Drawing.Point(8, 13);
					this.groupbox_qso_configuration.Name = "groupbox_qso_configuration";
					this.groupbox_qso_configuration.Size = new System.Drawing.Size(763, 249);
					this.groupbox_qso_configuration.TabIndex = 107;
					this.groupbox_qso_configuration.TabStop = false;
					this.groupbox_qso_configuration.Text = "QSO Configuration";
					// 
					// label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf
					// 
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.AutoSize = true;
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Location = new System.Drawing.Point(9, 47);
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Name = "label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf";
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.TabIndex = 151;
					this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Text = "(?)";
                    this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Click += new System.EventHandler(this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_Click);
                    // 
                    // checkbox_exchange_callid_snr_after_qsy_from_cf
                    // 
                    this.checkbox_exchange_callid_snr_after_qsy_from_cf.AutoSize = true;
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.Location = new System.Drawing.Point(30, 47);
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.Name = "checkbox_exchange_callid_snr_after_qsy_from_cf";
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.Size = new System.Drawing.Size(243, 17);
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.TabIndex = 150;
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.Text = "Exchange Call ID and SNR after QSY from CF";
					this.checkbox_exchange_callid_snr_after_qsy_from_cf.UseVisualStyleBackColor = true;
					// 
					// checkbox_multi_band_last_heard_peeking
					// 
					this.checkbox_multi_band_last_heard_peeking.AutoSize = true;
					this.checkbox_multi_band_last_heard_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_multi_band_last_heard_peeking.Location = new System.Drawing.Point(448, 38);
					this.checkbox_multi_band_last_heard_peeking.Name = "checkbox_multi_band_last_heard_peeking";
					this.checkbox_multi_band_last_heard_peeking.Size = new System.Drawing.Size(165, 17);
					this.checkbox_multi_band_last_heard_peeking.TabIndex = 149;
					this.checkbox_multi_band_last_heard_peeking.Text = "Multi-band last heard peeking";
					this.checkbox_multi_band_last_heard_peeking.UseVisualStyleBackColor = true;
					// 
					// label_what_is_multi_band_last_heard_peeking
					// 
					this.label_what_is_multi_band_last_heard_peeking.AutoSize = true;
					this.label_what_is_multi_band_last_heard_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_multi_band_last_heard_peeking.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_multi_band_last_heard_peeking.Location = new System.Drawing.Point(424, 38);
					this.label_what_is_multi_band_last_heard_peeking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_multi_band_last_heard_peeking.Name = "label_what_is_multi_band_last_heard_peeking";
					this.label_what_is_multi_band_last_heard_peeking.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_multi_band_last_heard_peeking.TabIndex = 148;
					this.label_what_is_multi_band_last_heard_peeking.Text = "(?)";
                    this.label_what_is_multi_band_last_heard_peeking.Click += new System.EventHandler(this.label_what_is_multi_band_last_heard_peeking_Click);
                    // 
                    // label_disable_leave_vmail_popup_alert
                    // 
                    this.label_disable_leave_vmail_popup_alert.AutoSize = true;
					this.label_disable_leave_vmail_popup_alert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_disable_leave_vmail_popup_alert.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_disable_leave_vmail_popup_alert.Location = new System.Drawing.Point(424, 223);
					this.label_disable_leave_vmail_popup_alert.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_disable_leave_vmail_popup_alert.Name = "label_disable_leave_vmail_popup_alert";
					this.label_disable_leave_vmail_popup_alert.Size = new System.Drawing.Size(19, 13);
					this.label_disable_leave_vmail_popup_alert.TabIndex = 147;
					this.label_disable_leave_vmail_popup_alert.Text = "(?)";
                    this.label_disable_leave_vmail_popup_alert.Click += new System.EventHandler(this.label_disable_leave_vmail_popup_alert_Click);
                    // 
                    // checkbox_disable_leave_vmail_popup_alert
                    // 
                    this.checkbox_disable_leave_vmail_popup_alert.AutoSize = true;
					this.checkbox_disable_leave_vmail_popup_alert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_disable_leave_vmail_popup_alert.Location = new System.Drawing.Point(448, 223);
					this.checkbox_disable_leave_vmail_popup_alert.Name = "checkbox_disable_leave_vmail_popup_alert";
					this.checkbox_disable_leave_vmail_popup_alert.Size = new System.Drawing.Size(174, 17);
					this.checkbox_disable_leave_vmail_popup_alert.TabIndex = 146;
					this.checkbox_disable_leave_vmail_popup_alert.Text = "Disable leave Vmail popup alert";
					this.checkbox_disable_leave_vmail_popup_alert.UseVisualStyleBackColor = true;
					// 
					// label_what_is_callsigns_dropdown_custom_list
					// 
					this.label_what_is_callsigns_dropdown_custom_list.AutoSize = true;
					this.label_what_is_callsigns_dropdown_custom_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_callsigns_dropdown_custom_list.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_callsigns_dropdown_custom_list.Location = new System.Drawing.Point(337, 201);
					this.label_what_is_callsigns_dropdown_custom_list.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_callsigns_dropdown_custom_list.Name = "label_what_is_callsigns_dropdown_custom_list";
					this.label_what_is_callsigns_dropdown_custom_list.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_callsigns_dropdown_custom_list.TabIndex = 145;
					this.label_what_is_callsigns_dropdown_custom_list.Text = "(?)";
                    this.label_what_is_callsigns_dropdown_custom_list.Click += new System.EventHandler(this.label_what_is_callsigns_dropdown_custom_list_Click);
                    // 
                    // textbox_callsigns_dropdown_custom_list
                    // 
                    this.textbox_callsigns_dropdown_custom_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.textbox_callsigns_dropdown_custom_list.Location = new System.Drawing.Point(160, 198);
					this.textbox_callsigns_dropdown_custom_list.Margin = new System.Windows.Forms.Padding(2);
					this.textbox_callsigns_dropdown_custom_list.Name = "textbox_callsigns_dropdown_custom_list";
					this.textbox_callsigns_dropdown_custom_list.Size = new System.Drawing.Size(173, 20);
					this.textbox_callsigns_dropdown_custom_list.TabIndex = 144;
					// 
					// combobox_callsigns_dropdown
					// 
					this.combobox_callsigns_dropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					this.combobox_callsigns_dropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.combobox_callsigns_dropdown.FormattingEnabled = true;
			this.combobox_callsigns_dropdown.Items.AddRange(new object[] {
			"RECENT",
			"POPULAR",
			"CUSTOM"});
					this.combobox_callsigns_dropdown.Location = new System.Drawing.Point(160, 174);
					this.combobox_callsigns_dropdown.Margin = new System.Windows.Forms.Padding(2);
					this.combobox_callsigns_dropdown.Name = "combobox_callsigns_dropdown";
					this.combobox_callsigns_dropdown.Size = new System.Drawing.Size(173, 21);
					this.combobox_callsigns_dropdown.TabIndex = 142;
					this.combobox_callsigns_dropdown.SelectedIndexChanged += new System.EventHandler(this.combobox_callsigns_dropdown_SelectedIndexChanged);
					// 
					// label_what_is_callsigns_dropdown
					// 
					this.label_what_is_callsigns_dropdown.AutoSize = true;
					this.label_what_is_callsigns_dropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_what_is_callsigns_dropdown.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_what_is_callsigns_dropdown.Location = new System.Drawing.Point(9, 175);
					this.label_what_is_callsigns_dropdown.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_what_is_callsigns_dropdown.Name = "label_what_is_callsigns_dropdown";
					this.label_what_is_callsigns_dropdown.Size = new System.Drawing.Size(19, 13);
					this.label_what_is_callsigns_dropdown.TabIndex = 143;
					this.label_what_is_callsigns_dropdown.Text = "(?)";
                    this.label_what_is_callsigns_dropdown.Click += new System.EventHandler(this.label_what_is_callsigns_dropdown_Click);
                    // 
                    // label_callsigns_dropdown
                    // 
                    this.label_callsigns_dropdown.AutoSize = true;
					this.label_callsigns_dropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_callsigns_dropdown.Location = new System.Drawing.Point(27, 176);
					this.label_callsigns_dropdown.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_callsigns_dropdown.Name = "label_callsigns_dropdown";
					this.label_callsigns_dropdown.Size = new System.Drawing.Size(98, 13);
					this.label_callsigns_dropdown.TabIndex = 141;
					this.label_callsigns_dropdown.Text = "Callsigns dropdown";
					// 
					// label_consider_all_freq_list_as_cf
					// 
					this.label_consider_all_freq_list_as_cf.AutoSize = true;
					this.label_consider_all_freq_list_as_cf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_consider_all_freq_list_as_cf.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_consider_all_freq_list_as_cf.Location = new System.Drawing.Point(424, 204);
					this.label_consider_all_freq_list_as_cf.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_consider_all_freq_list_as_cf.Name = "label_consider_all_freq_list_as_cf";
					this.label_consider_all_freq_list_as_cf.Size = new System.Drawing.Size(19, 13);
					this.label_consider_all_freq_list_as_cf.TabIndex = 140;
					this.label_consider_all_freq_list_as_cf.Text = "(?)";
                    this.label_consider_all_freq_list_as_cf.Click += new System.EventHandler(this.label_consider_all_freq_list_as_cf_Click);
                    // 
                    // checkbox_consider_all_freq_list_as_cf
                    // 
                    this.checkbox_consider_all_freq_list_as_cf.AutoSize = true;
					this.checkbox_consider_all_freq_list_as_cf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_consider_all_freq_list_as_cf.Location = new System.Drawing.Point(448, 204);
					this.checkbox_consider_all_freq_list_as_cf.Name = "checkbox_consider_all_freq_list_as_cf";
					this.checkbox_consider_all_freq_list_as_cf.Size = new System.Drawing.Size(191, 17);
					this.checkbox_consider_all_freq_list_as_cf.TabIndex = 139;
					this.checkbox_consider_all_freq_list_as_cf.Text = "Consider entire frequency list as CF";
					this.checkbox_consider_all_freq_list_as_cf.UseVisualStyleBackColor = true;
					// 
					// label_load_chat_history_upon_connection
					// 
					this.label_load_chat_history_upon_connection.AutoSize = true;
					this.label_load_chat_history_upon_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_load_chat_history_upon_connection.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_load_chat_history_upon_connection.Location = new System.Drawing.Point(424, 167);
					this.label_load_chat_history_upon_connection.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_load_chat_history_upon_connection.Name = "label_load_chat_history_upon_connection";
					this.label_load_chat_history_upon_connection.Size = new System.Drawing.Size(19, 13);
					this.label_load_chat_history_upon_connection.TabIndex = 138;
					this.label_load_chat_history_upon_connection.Text = "(?)";
                    this.label_load_chat_history_upon_connection.Click += new System.EventHandler(this.label_load_chat_history_upon_connection_Click);
                    // 
                    // checkbox_load_chat_history_upon_connection
                    // 
                    this.checkbox_load_chat_history_upon_connection.AutoSize = true;
					this.checkbox_load_chat_history_upon_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_load_chat_history_upon_connection.Location = new System.Drawing.Point(448, 167);
					this.checkbox_load_chat_history_upon_connection.Name = "checkbox_load_chat_history_upon_connection";
					this.checkbox_load_chat_history_upon_connection.Size = new System.Drawing.Size(190, 17);
					this.checkbox_load_chat_history_upon_connection.TabIndex = 137;
					this.checkbox_load_chat_history_upon_connection.Text = "Load chat history upon connection";
					this.checkbox_load_chat_history_upon_connection.UseVisualStyleBackColor = true;
					// 
					// label_load_datastream_history
					// 
					this.label_load_datastream_history.AutoSize = true;
					this.label_load_datastream_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_load_datastream_history.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_load_datastream_history.Location = new System.Drawing.Point(424, 129);
					this.label_load_datastream_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_load_datastream_history.Name = "label_load_datastream_history";
					this.label_load_datastream_history.Size = new System.Drawing.Size(19, 13);
					this.label_load_datastream_history.TabIndex = 136;
					this.label_load_datastream_history.Text = "(?)";
                    this.label_load_datastream_history.Click += new System.EventHandler(this.label_load_datastream_history_Click);
                    // 
                    // checkbox_load_datastream_history
                    // 
                    this.checkbox_load_datastream_history.AutoSize = true;
					this.checkbox_load_datastream_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_load_datastream_history.Location = new System.Drawing.Point(448, 129);
					this.checkbox_load_datastream_history.Name = "checkbox_load_datastream_history";
					this.checkbox_load_datastream_history.Size = new System.Drawing.Size(138, 17);
					this.checkbox_load_datastream_history.TabIndex = 135;
					this.checkbox_load_datastream_history.Text = "Load datastream history";
					this.checkbox_load_datastream_history.UseVisualStyleBackColor = true;
					// 
					// label_suppress_is_typing_in_low_snr
					// 
					this.label_suppress_is_typing_in_low_snr.AutoSize = true;
					this.label_suppress_is_typing_in_low_snr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_suppress_is_typing_in_low_snr.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_suppress_is_typing_in_low_snr.Location = new System.Drawing.Point(424, 186);
					this.label_suppress_is_typing_in_low_snr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_suppress_is_typing_in_low_snr.Name = "label_suppress_is_typing_in_low_snr";
					this.label_suppress_is_typing_in_low_snr.Size = new System.Drawing.Size(19, 13);
					this.label_suppress_is_typing_in_low_snr.TabIndex = 134;
					this.label_suppress_is_typing_in_low_snr.Text = "(?)";
                    this.label_suppress_is_typing_in_low_snr.Click += new System.EventHandler(this.label_suppress_is_typing_in_low_snr_Click);
                    // 
                    // checkbox_suppress_is_typing_in_low_snr
                    // 
                    this.checkbox_suppress_is_typing_in_low_snr.AutoSize = true;
					this.checkbox_suppress_is_typing_in_low_snr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_suppress_is_typing_in_low_snr.Location = new System.Drawing.Point(448, 185);
					this.checkbox_suppress_is_typing_in_low_snr.Name = "checkbox_suppress_is_typing_in_low_snr";
					this.checkbox_suppress_is_typing_in_low_snr.Size = new System.Drawing.Size(190, 17);
					this.checkbox_suppress_is_typing_in_low_snr.TabIndex = 133;
					this.checkbox_suppress_is_typing_in_low_snr.Text = "Suppress \'is typing\' under low SNR";
					this.checkbox_suppress_is_typing_in_low_snr.UseVisualStyleBackColor = true;
					// 
					// label_auto_accept_verbose_snr
					// 
					this.label_auto_accept_verbose_snr.AutoSize = true;
					this.label_auto_accept_verbose_snr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.label_auto_accept_verbose_snr.ForeColor = System.Drawing.SystemColors.HotTrack;
					this.label_auto_accept_verbose_snr.Location = new System.Drawing.Point(424, 148);
					this.label_auto_accept_verbose_snr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
					this.label_auto_accept_verbose_snr.Name = "label_auto_accept_verbose_snr";
					this.label_auto_accept_verbose_snr.Size = new System.Drawing.Size(19, 13);
					this.label_auto_accept_verbose_snr.TabIndex = 132;
					this.label_auto_accept_verbose_snr.Text = "(?)";
                    this.label_auto_accept_verbose_snr.Click += new System.EventHandler(this.label_auto_accept_verbose_snr_Click);
                    // 
                    // checkbox_auto_accept_verbose_snr
                    // 
                    this.checkbox_auto_accept_verbose_snr.AutoSize = true;
					this.checkbox_auto_accept_verbose_snr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.checkbox_auto_accept_verbose_snr.Location = new System.Drawing.Point(448, 148);
					this.checkbox_auto_accept_verbose_snr.Name = "checkbox_auto_accept_verbose_snr";
					this.checkbox_auto_accept_verbose_snr.Size = new System.Drawing.Size(151, 17);
					this.checkbox_auto_accept_verbose_snr.TabIndex = 131;
					this.checkbox_auto_accept_verbose_snr.Text = "Auto accept verbose SNR";
					this.checkbox_auto_accept_verbose_snr.UseVisualStyleBackColor = true;
					// 
					// label_allow_info_request
					// 
					this.label_allow_info_request.AutoSize = true;
					this.label_allow_info_request.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		}
		
		#endregion
		
	}
}
