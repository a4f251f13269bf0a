/*
 * Sets up the PACTOR settings layout: modem-option and rig-control group boxes, their child
 * controls and help-label click handlers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Each drop-down's index comes from its AddRange order, so reordering items changes which
        /// value an index selects.
        /// </summary>
        private void InitializeComponentPart2()
        {
            groupbox_pactor_modem_configuration.Controls.Add(combobox_pactor_maximum_pactor_level);
            groupbox_pactor_modem_configuration.Controls.Add(label_what_is_pactor_maximum_pactor_level);
            groupbox_pactor_modem_configuration.Controls.Add(checkbox_log_pactor_commands);
            groupbox_pactor_modem_configuration.Controls.Add(checkbox_remember_pactor_audio_level_per_band);
            groupbox_pactor_modem_configuration.Controls.Add(lable_remember_pactor_audio_level_per_band);
            groupbox_pactor_modem_configuration.Controls.Add(label_what_is_log_pactor_commands);
            groupbox_pactor_modem_configuration.Controls.Add(textbox_log_pactor_commands);
            groupbox_pactor_modem_configuration.Controls.Add(label_pactor_maximum_packet_retries);
            groupbox_pactor_modem_configuration.Controls.Add(combobox_pactor_maximum_packet_retries);
            groupbox_pactor_modem_configuration.Controls.Add(label_what_is_pactor_maximum_packet_retries);
            groupbox_pactor_modem_configuration.FlatStyle = FlatStyle.Flat;
            groupbox_pactor_modem_configuration.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupbox_pactor_modem_configuration.Location = new Point(384, 13);
            groupbox_pactor_modem_configuration.Name = "groupbox_pactor_modem_configuration";
            groupbox_pactor_modem_configuration.Size = new Size(382, 438);
            groupbox_pactor_modem_configuration.TabIndex = 129;
            groupbox_pactor_modem_configuration.TabStop = false;
            groupbox_pactor_modem_configuration.Text = "PACTOR Modem Configuration";
            // 
            // checkbox_pactor_modem_panel_open_on_startup
            // 
            checkbox_pactor_modem_panel_open_on_startup.AutoSize = true;
            checkbox_pactor_modem_panel_open_on_startup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_modem_panel_open_on_startup.Location = new Point(32, 376);
            checkbox_pactor_modem_panel_open_on_startup.Name = "checkbox_pactor_modem_panel_open_on_startup";
            checkbox_pactor_modem_panel_open_on_startup.Size = new Size(162, 17);
            checkbox_pactor_modem_panel_open_on_startup.TabIndex = 414;
            checkbox_pactor_modem_panel_open_on_startup.Text = "Open virtual panel on startup";
            checkbox_pactor_modem_panel_open_on_startup.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_modem_panel_open_on_startup
            // 
            label_what_is_pactor_modem_panel_open_on_startup.AutoSize = true;
            label_what_is_pactor_modem_panel_open_on_startup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_modem_panel_open_on_startup.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_modem_panel_open_on_startup.Location = new Point(8, 376);
            label_what_is_pactor_modem_panel_open_on_startup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_modem_panel_open_on_startup.Name = "label_what_is_pactor_modem_panel_open_on_startup";
            label_what_is_pactor_modem_panel_open_on_startup.Size = new Size(19, 13);
            label_what_is_pactor_modem_panel_open_on_startup.TabIndex = 413;
            label_what_is_pactor_modem_panel_open_on_startup.Text = "(?)";
            label_what_is_pactor_modem_panel_open_on_startup.Click += label_what_is_pactor_modem_panel_open_on_startup_Click;
            // 
            // textbox_pactor_modem_exit_commands
            // 
            textbox_pactor_modem_exit_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            textbox_pactor_modem_exit_commands.Location = new Point(203, 78);
            textbox_pactor_modem_exit_commands.Margin = new System.Windows.Forms.Padding(2);
            textbox_pactor_modem_exit_commands.Name = "textbox_pactor_modem_exit_commands";
            textbox_pactor_modem_exit_commands.Size = new Size(172, 20);
            textbox_pactor_modem_exit_commands.TabIndex = 412;
            // 
            // label_pactor_modem_exit_commands
            // 
            label_pactor_modem_exit_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_modem_exit_commands.Location = new Point(29, 80);
            label_pactor_modem_exit_commands.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_modem_exit_commands.Name = "label_pactor_modem_exit_commands";
            label_pactor_modem_exit_commands.Size = new Size(163, 13);
            label_pactor_modem_exit_commands.TabIndex = 410;
            label_pactor_modem_exit_commands.Text = "Modem exit commands";
            // 
            // label_what_is_pactor_modem_exit_commands
            // 
            label_what_is_pactor_modem_exit_commands.AutoSize = true;
            label_what_is_pactor_modem_exit_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_modem_exit_commands.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_modem_exit_commands.Location = new Point(8, 80);
            label_what_is_pactor_modem_exit_commands.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_modem_exit_commands.Name = "label_what_is_pactor_modem_exit_commands";
            label_what_is_pactor_modem_exit_commands.Size = new Size(19, 13);
            label_what_is_pactor_modem_exit_commands.TabIndex = 411;
            label_what_is_pactor_modem_exit_commands.Text = "(?)";
            label_what_is_pactor_modem_exit_commands.Click += label_what_is_pactor_modem_exit_commands_Click;
            // 
            // checkbox_pactor_show_on_air_traffic
            // 
            checkbox_pactor_show_on_air_traffic.AutoSize = true;
            checkbox_pactor_show_on_air_traffic.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_show_on_air_traffic.Location = new Point(32, 253);
            checkbox_pactor_show_on_air_traffic.Name = "checkbox_pactor_show_on_air_traffic";
            checkbox_pactor_show_on_air_traffic.Size = new Size(111, 17);
            checkbox_pactor_show_on_air_traffic.TabIndex = 408;
            checkbox_pactor_show_on_air_traffic.Text = "Show on-air traffic";
            checkbox_pactor_show_on_air_traffic.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_show_on_air_traffic
            // 
            label_what_is_pactor_show_on_air_traffic.AutoSize = true;
            label_what_is_pactor_show_on_air_traffic.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_show_on_air_traffic.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_show_on_air_traffic.Location = new Point(8, 253);
            label_what_is_pactor_show_on_air_traffic.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_show_on_air_traffic.Name = "label_what_is_pactor_show_on_air_traffic";
            label_what_is_pactor_show_on_air_traffic.Size = new Size(19, 13);
            label_what_is_pactor_show_on_air_traffic.TabIndex = 409;
            label_what_is_pactor_show_on_air_traffic.Text = "(?)";
            label_what_is_pactor_show_on_air_traffic.Click += label_what_is_pactor_show_on_air_traffic_Click;
            // 
            // checkbox_pactor_accept_mid_link_pactor_level_change
            // 
            checkbox_pactor_accept_mid_link_pactor_level_change.AutoSize = true;
            checkbox_pactor_accept_mid_link_pactor_level_change.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_accept_mid_link_pactor_level_change.Location = new Point(250, 102);
            checkbox_pactor_accept_mid_link_pactor_level_change.Name = "checkbox_pactor_accept_mid_link_pactor_level_change";
            checkbox_pactor_accept_mid_link_pactor_level_change.Size = new Size(131, 17);
            checkbox_pactor_accept_mid_link_pactor_level_change.TabIndex = 407;
            checkbox_pactor_accept_mid_link_pactor_level_change.Text = "Acept mid-link change";
            checkbox_pactor_accept_mid_link_pactor_level_change.UseVisualStyleBackColor = true;
            // 
            // combobox_pactor_broadcast_protocol
            // 
            combobox_pactor_broadcast_protocol.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_broadcast_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_broadcast_protocol.FormattingEnabled = true;
            combobox_pactor_broadcast_protocol.Items.AddRange(new object[] { "UNPROTO", "RUP", "BOTH" });
            combobox_pactor_broadcast_protocol.Location = new Point(203, 165);
            combobox_pactor_broadcast_protocol.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_broadcast_protocol.Name = "combobox_pactor_broadcast_protocol";
            combobox_pactor_broadcast_protocol.Size = new Size(100, 21);
            combobox_pactor_broadcast_protocol.TabIndex = 406;
            combobox_pactor_broadcast_protocol.SelectedIndexChanged += combobox_pactor_broadcast_protocol_SelectedIndexChanged;
            // 
            // label_pactor_broadcast_protocol
            // 
            label_pactor_broadcast_protocol.AutoSize = true;
            label_pactor_broadcast_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_broadcast_protocol.Location = new Point(29, 168);
            label_pactor_broadcast_protocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_broadcast_protocol.Name = "label_pactor_broadcast_protocol";
            label_pactor_broadcast_protocol.Size = new Size(96, 13);
            label_pactor_broadcast_protocol.TabIndex = 405;
            label_pactor_broadcast_protocol.Text = "Broadcast protocol";
            // 
            // label_what_is_pactor_broadcast_protocol
            // 
            label_what_is_pactor_broadcast_protocol.AutoSize = true;
            label_what_is_pactor_broadcast_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_broadcast_protocol.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_broadcast_protocol.Location = new Point(8, 168);
            label_what_is_pactor_broadcast_protocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_broadcast_protocol.Name = "label_what_is_pactor_broadcast_protocol";
            label_what_is_pactor_broadcast_protocol.Size = new Size(19, 13);
            label_what_is_pactor_broadcast_protocol.TabIndex = 404;
            label_what_is_pactor_broadcast_protocol.Text = "(?)";
            label_what_is_pactor_broadcast_protocol.Click += label_what_is_pactor_default_broadcast_protocol_Click;
            // 
            // checkbox_pactor_load_last_use_link_settings_when_connecting
            // 
            checkbox_pactor_load_last_use_link_settings_when_connecting.AutoSize = true;
            checkbox_pactor_load_last_use_link_settings_when_connecting.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_load_last_use_link_settings_when_connecting.Location = new Point(32, 234);
            checkbox_pactor_load_last_use_link_settings_when_connecting.Name = "checkbox_pactor_load_last_use_link_settings_when_connecting";
            checkbox_pactor_load_last_use_link_settings_when_connecting.Size = new Size(256, 17);
            checkbox_pactor_load_last_use_link_settings_when_connecting.TabIndex = 402;
            checkbox_pactor_load_last_use_link_settings_when_connecting.Text = "Load the last-used link settings when connecting";
            checkbox_pactor_load_last_use_link_settings_when_connecting.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_load_last_use_link_settings_when_connecting
            // 
            label_what_is_pactor_load_last_use_link_settings_when_connecting.AutoSize = true;
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_load_last_use_link_settings_when_connecting.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Location = new Point(8, 234);
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Name = "label_what_is_pactor_load_last_use_link_settings_when_connecting";
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Size = new Size(19, 13);
            label_what_is_pactor_load_last_use_link_settings_when_connecting.TabIndex = 403;
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Text = "(?)";
            label_what_is_pactor_load_last_use_link_settings_when_connecting.Click += label_what_is_pactor_load_last_use_link_settings_when_connecting_Click;
            // 
            // label_pactor_dcd_sensitivity
            // 
            label_pactor_dcd_sensitivity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_dcd_sensitivity.Location = new Point(29, 191);
            label_pactor_dcd_sensitivity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_dcd_sensitivity.Name = "label_pactor_dcd_sensitivity";
            label_pactor_dcd_sensitivity.Size = new Size(163, 13);
            label_pactor_dcd_sensitivity.TabIndex = 399;
            label_pactor_dcd_sensitivity.Text = "DCD (Frequency busy) sensitivity";
            // 
            // combobox_pactor_dcd_sensitivity
            // 
            combobox_pactor_dcd_sensitivity.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_dcd_sensitivity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_dcd_sensitivity.FormattingEnabled = true;
            combobox_pactor_dcd_sensitivity.Items.AddRange(new object[] { "ALL", "PACTOR" });
            combobox_pactor_dcd_sensitivity.Location = new Point(203, 187);
            combobox_pactor_dcd_sensitivity.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_dcd_sensitivity.Name = "combobox_pactor_dcd_sensitivity";
            combobox_pactor_dcd_sensitivity.Size = new Size(100, 21);
            combobox_pactor_dcd_sensitivity.TabIndex = 400;
            // 
            // label_what_is_pactor_dcd_sensitivity
            // 
            label_what_is_pactor_dcd_sensitivity.AutoSize = true;
            label_what_is_pactor_dcd_sensitivity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_dcd_sensitivity.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_dcd_sensitivity.Location = new Point(8, 191);
            label_what_is_pactor_dcd_sensitivity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_dcd_sensitivity.Name = "label_what_is_pactor_dcd_sensitivity";
            label_what_is_pactor_dcd_sensitivity.Size = new Size(19, 13);
            label_what_is_pactor_dcd_sensitivity.TabIndex = 401;
            label_what_is_pactor_dcd_sensitivity.Text = "(?)";
            label_what_is_pactor_dcd_sensitivity.Click += label_what_is_pactor_dcd_sensitivity_Click;
            // 
            // combobox_pactor_beacon_cq_protocol
            // 
            combobox_pactor_beacon_cq_protocol.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_beacon_cq_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_beacon_cq_protocol.FormattingEnabled = true;
            combobox_pactor_beacon_cq_protocol.Items.AddRange(new object[] { "UNPROTO", "RUP", "BOTH" });
            combobox_pactor_beacon_cq_protocol.Location = new Point(203, 143);
            combobox_pactor_beacon_cq_protocol.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_beacon_cq_protocol.Name = "combobox_pactor_beacon_cq_protocol";
            combobox_pactor_beacon_cq_protocol.Size = new Size(100, 21);
            combobox_pactor_beacon_cq_protocol.TabIndex = 398;
            combobox_pactor_beacon_cq_protocol.SelectedIndexChanged += combobox_pactor_beacon_cq_protocol_SelectedIndexChanged;
            // 
            // label_pactor_beacon_cq_protocol
            // 
            label_pactor_beacon_cq_protocol.AutoSize = true;
            label_pactor_beacon_cq_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_beacon_cq_protocol.Location = new Point(29, 146);
            label_pactor_beacon_cq_protocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_beacon_cq_protocol.Name = "label_pactor_beacon_cq_protocol";
            label_pactor_beacon_cq_protocol.Size = new Size(105, 13);
            label_pactor_beacon_cq_protocol.TabIndex = 397;
            label_pactor_beacon_cq_protocol.Text = "Beacon/CQ protocol";
            // 
            // checkbox_pactort_crc_hostmode
            // 
            checkbox_pactort_crc_hostmode.AutoSize = true;
            checkbox_pactort_crc_hostmode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactort_crc_hostmode.Location = new Point(32, 356);
            checkbox_pactort_crc_hostmode.Name = "checkbox_pactort_crc_hostmode";
            checkbox_pactort_crc_hostmode.Size = new Size(141, 17);
            checkbox_pactort_crc_hostmode.TabIndex = 178;
            checkbox_pactort_crc_hostmode.Text = "Error-free modem control";
            checkbox_pactort_crc_hostmode.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_beacon_cq_protocol
            // 
            label_what_is_pactor_beacon_cq_protocol.AutoSize = true;
            label_what_is_pactor_beacon_cq_protocol.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_beacon_cq_protocol.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_beacon_cq_protocol.Location = new Point(8, 146);
            label_what_is_pactor_beacon_cq_protocol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_beacon_cq_protocol.Name = "label_what_is_pactor_beacon_cq_protocol";
            label_what_is_pactor_beacon_cq_protocol.Size = new Size(19, 13);
            label_what_is_pactor_beacon_cq_protocol.TabIndex = 396;
            label_what_is_pactor_beacon_cq_protocol.Text = "(?)";
            label_what_is_pactor_beacon_cq_protocol.Click += label_what_is_pactor_beacon_cq_protocol_Click;
            // 
            // label_what_is_pactor_crc_hostmode
            // 
            label_what_is_pactor_crc_hostmode.AutoSize = true;
            label_what_is_pactor_crc_hostmode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_crc_hostmode.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_crc_hostmode.Location = new Point(8, 356);
            label_what_is_pactor_crc_hostmode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_crc_hostmode.Name = "label_what_is_pactor_crc_hostmode";
            label_what_is_pactor_crc_hostmode.Size = new Size(19, 13);
            label_what_is_pactor_crc_hostmode.TabIndex = 177;
            label_what_is_pactor_crc_hostmode.Text = "(?)";
            label_what_is_pactor_crc_hostmode.Click += label_what_is_pactor_crc_hostmode_Click;
            // 
            // label_what_is_pactor_tx_delay_ms
            // 
            label_what_is_pactor_tx_delay_ms.AutoSize = true;
            label_what_is_pactor_tx_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_tx_delay_ms.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_tx_delay_ms.Location = new Point(205, 294);
            label_what_is_pactor_tx_delay_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_tx_delay_ms.Name = "label_what_is_pactor_tx_delay_ms";
            label_what_is_pactor_tx_delay_ms.Size = new Size(19, 13);
            label_what_is_pactor_tx_delay_ms.TabIndex = 176;
            label_what_is_pactor_tx_delay_ms.Text = "(?)";
            label_what_is_pactor_tx_delay_ms.Click += label_what_is_pactor_tx_delay_ms_Click;
            // 
            // label_what_is_pactor_cs_delay_ms
            // 
            label_what_is_pactor_cs_delay_ms.AutoSize = true;
            label_what_is_pactor_cs_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_cs_delay_ms.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_cs_delay_ms.Location = new Point(205, 273);
            label_what_is_pactor_cs_delay_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_cs_delay_ms.Name = "label_what_is_pactor_cs_delay_ms";
            label_what_is_pactor_cs_delay_ms.Size = new Size(19, 13);
            label_what_is_pactor_cs_delay_ms.TabIndex = 175;
            label_what_is_pactor_cs_delay_ms.Text = "(?)";
            label_what_is_pactor_cs_delay_ms.Click += label_what_is_pactor_cs_delay_ms_Click;
            // 
            // combobox_pactor_tx_delay_ms
            // 
            combobox_pactor_tx_delay_ms.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_tx_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_tx_delay_ms.FormattingEnabled = true;
            combobox_pactor_tx_delay_ms.Items.AddRange(new object[] { "KEEP", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80" });
            combobox_pactor_tx_delay_ms.Location = new Point(305, 293);
            combobox_pactor_tx_delay_ms.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_tx_delay_ms.Name = "combobox_pactor_tx_delay_ms";
            combobox_pactor_tx_delay_ms.Size = new Size(70, 21);
            combobox_pactor_tx_delay_ms.TabIndex = 174;
            // 
            // label_pactor_tx_delay_ms
            // 
            label_pactor_tx_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_tx_delay_ms.Location = new Point(227, 295);
            label_pactor_tx_delay_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_tx_delay_ms.Name = "label_pactor_tx_delay_ms";
            label_pactor_tx_delay_ms.Size = new Size(77, 18);
            label_pactor_tx_delay_ms.TabIndex = 173;
            label_pactor_tx_delay_ms.Text = "TX Delay (ms)";
            // 
            // checkbox_pactor_cw_id
            // 
            checkbox_pactor_cw_id.AutoSize = true;
            checkbox_pactor_cw_id.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_cw_id.Location = new Point(32, 214);
            checkbox_pactor_cw_id.Name = "checkbox_pactor_cw_id";
            checkbox_pactor_cw_id.Size = new Size(225, 17);
            checkbox_pactor_cw_id.TabIndex = 147;
            checkbox_pactor_cw_id.Text = "Send CW (Morse code) ID when link ends";
            checkbox_pactor_cw_id.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_cw_id
            // 
            label_what_is_pactor_cw_id.AutoSize = true;
            label_what_is_pactor_cw_id.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_cw_id.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_cw_id.Location = new Point(8, 214);
            label_what_is_pactor_cw_id.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_cw_id.Name = "label_what_is_pactor_cw_id";
            label_what_is_pactor_cw_id.Size = new Size(19, 13);
            label_what_is_pactor_cw_id.TabIndex = 148;
            label_what_is_pactor_cw_id.Text = "(?)";
            label_what_is_pactor_cw_id.Click += label_what_is_pactor_cw_id_Click;
            // 
            // combobox_pactor_cs_delay_ms
            // 
            combobox_pactor_cs_delay_ms.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_cs_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_cs_delay_ms.FormattingEnabled = true;
            combobox_pactor_cs_delay_ms.Items.AddRange(new object[] { "KEEP", "5", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55", "60", "65", "70", "75", "80" });
            combobox_pactor_cs_delay_ms.Location = new Point(305, 271);
            combobox_pactor_cs_delay_ms.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_cs_delay_ms.Name = "combobox_pactor_cs_delay_ms";
            combobox_pactor_cs_delay_ms.Size = new Size(70, 21);
            combobox_pactor_cs_delay_ms.TabIndex = 172;
            // 
            // checkbox_pactor_robust_connect
            // 
            checkbox_pactor_robust_connect.AutoSize = true;
            checkbox_pactor_robust_connect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_robust_connect.Location = new Point(32, 272);
            checkbox_pactor_robust_connect.Name = "checkbox_pactor_robust_connect";
            checkbox_pactor_robust_connect.Size = new Size(133, 17);
            checkbox_pactor_robust_connect.TabIndex = 157;
            checkbox_pactor_robust_connect.Text = "Always robust connect";
            checkbox_pactor_robust_connect.UseVisualStyleBackColor = true;
            // 
            // label_pactor_cs_delay_ms
            // 
            label_pactor_cs_delay_ms.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_cs_delay_ms.Location = new Point(227, 274);
            label_pactor_cs_delay_ms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_cs_delay_ms.Name = "label_pactor_cs_delay_ms";
            label_pactor_cs_delay_ms.Size = new Size(77, 18);
            label_pactor_cs_delay_ms.TabIndex = 171;
            label_pactor_cs_delay_ms.Text = "CS Delay (ms)";
            // 
            // label_what_is_robust_connect
            // 
            label_what_is_robust_connect.AutoSize = true;
            label_what_is_robust_connect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_robust_connect.ForeColor = SystemColors.HotTrack;
            label_what_is_robust_connect.Location = new Point(8, 272);
            label_what_is_robust_connect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_robust_connect.Name = "label_what_is_robust_connect";
            label_what_is_robust_connect.Size = new Size(19, 13);
            label_what_is_robust_connect.TabIndex = 158;
            label_what_is_robust_connect.Text = "(?)";
            label_what_is_robust_connect.Click += label_what_is_robust_connect_Click;
            // 
            // checkbox_pactor_quick_disconnect
            // 
            checkbox_pactor_quick_disconnect.AutoSize = true;
            checkbox_pactor_quick_disconnect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_quick_disconnect.Location = new Point(32, 294);
            checkbox_pactor_quick_disconnect.Name = "checkbox_pactor_quick_disconnect";
            checkbox_pactor_quick_disconnect.Size = new Size(109, 17);
            checkbox_pactor_quick_disconnect.TabIndex = 169;
            checkbox_pactor_quick_disconnect.Text = "Quick disconnect";
            checkbox_pactor_quick_disconnect.UseVisualStyleBackColor = true;
            // 
            // label_what_is_pactor_quick_disconnect
            // 
            label_what_is_pactor_quick_disconnect.AutoSize = true;
            label_what_is_pactor_quick_disconnect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_quick_disconnect.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_quick_disconnect.Location = new Point(8, 294);
            label_what_is_pactor_quick_disconnect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_quick_disconnect.Name = "label_what_is_pactor_quick_disconnect";
            label_what_is_pactor_quick_disconnect.Size = new Size(19, 13);
            label_what_is_pactor_quick_disconnect.TabIndex = 168;
            label_what_is_pactor_quick_disconnect.Text = "(?)";
            label_what_is_pactor_quick_disconnect.Click += label_what_is_pactor_quick_disconnect_Click;
            // 
            // label_pactor_encryption_key_characters_count
            // 
            label_pactor_encryption_key_characters_count.AutoSize = true;
            label_pactor_encryption_key_characters_count.Location = new Point(168, 339);
            label_pactor_encryption_key_characters_count.Name = "label_pactor_encryption_key_characters_count";
            label_pactor_encryption_key_characters_count.Size = new Size(30, 13);
            label_pactor_encryption_key_characters_count.TabIndex = 167;
            label_pactor_encryption_key_characters_count.Text = "0/80";
            label_pactor_encryption_key_characters_count.TextAlign = ContentAlignment.TopRight;
            // 
            // button_pactor_encryption_show_key
            // 
            button_pactor_encryption_show_key.BackColor = Color.PowderBlue;
            button_pactor_encryption_show_key.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_pactor_encryption_show_key.Location = new Point(307, 336);
            button_pactor_encryption_show_key.Margin = new System.Windows.Forms.Padding(2);
            button_pactor_encryption_show_key.Name = "button_pactor_encryption_show_key";
            button_pactor_encryption_show_key.Size = new Size(69, 20);
            button_pactor_encryption_show_key.TabIndex = 166;
            button_pactor_encryption_show_key.Text = "SHOW";
            button_pactor_encryption_show_key.UseVisualStyleBackColor = false;
            button_pactor_encryption_show_key.Click += button_pactor_encryption_show_key_Click;
            // 
            // textbox_pactor_encryption_key
            // 
            textbox_pactor_encryption_key.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            textbox_pactor_encryption_key.Location = new Point(203, 336);
            textbox_pactor_encryption_key.Margin = new System.Windows.Forms.Padding(2);
            textbox_pactor_encryption_key.Name = "textbox_pactor_encryption_key";
            textbox_pactor_encryption_key.PasswordChar = '*';
            textbox_pactor_encryption_key.Size = new Size(100, 20);
            textbox_pactor_encryption_key.TabIndex = 129;
            textbox_pactor_encryption_key.TextChanged += textbox_pactor_encryption_key_TextChanged;
            // 
            // label_pactor_encryption_key
            // 
            label_pactor_encryption_key.AutoSize = true;
            label_pactor_encryption_key.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_encryption_key.Location = new Point(29, 338);
            label_pactor_encryption_key.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_encryption_key.Name = "label_pactor_encryption_key";
            label_pactor_encryption_key.Size = new Size(77, 13);
            label_pactor_encryption_key.TabIndex = 130;
            label_pactor_encryption_key.Text = "Encryption key";
            // 
            // label_pactor_encryption_method
            // 
            label_pactor_encryption_method.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_encryption_method.Location = new Point(29, 318);
            label_pactor_encryption_method.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_encryption_method.Name = "label_pactor_encryption_method";
            label_pactor_encryption_method.Size = new Size(163, 13);
            label_pactor_encryption_method.TabIndex = 163;
            label_pactor_encryption_method.Text = "Encryption method";
            // 
            // combobox_pactor_encryption_method
            // 
            combobox_pactor_encryption_method.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_encryption_method.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_encryption_method.FormattingEnabled = true;
            combobox_pactor_encryption_method.Items.AddRange(new object[] { "DISABLED", "KEY", "AUTO", "AUTO_ENFORCED" });
            combobox_pactor_encryption_method.Location = new Point(203, 314);
            combobox_pactor_encryption_method.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_encryption_method.Name = "combobox_pactor_encryption_method";
            combobox_pactor_encryption_method.Size = new Size(100, 21);
            combobox_pactor_encryption_method.TabIndex = 164;
            combobox_pactor_encryption_method.SelectedIndexChanged += combobox_pactor_encryption_method_SelectedIndexChanged;
            // 
            // label_what_is_pactor_encryption_method
            // 
            label_what_is_pactor_encryption_method.AutoSize = true;
            label_what_is_pactor_encryption_method.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_encryption_method.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_encryption_method.Location = new Point(8, 318);
            label_what_is_pactor_encryption_method.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_encryption_method.Name = "label_what_is_pactor_encryption_method";
            label_what_is_pactor_encryption_method.Size = new Size(19, 13);
            label_what_is_pactor_encryption_method.TabIndex = 165;
            label_what_is_pactor_encryption_method.Text = "(?)";
            label_what_is_pactor_encryption_method.Click += label_what_is_pactor_encryption_method_Click;
            // 
            // label_debug_modem_level
            // 
            label_debug_modem_level.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_debug_modem_level.Location = new Point(29, 419);
            label_debug_modem_level.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_debug_modem_level.Name = "label_debug_modem_level";
            label_debug_modem_level.Size = new Size(163, 13);
            label_debug_modem_level.TabIndex = 161;
            label_debug_modem_level.Text = "Debug modem level";
            // 
            // combobox_pactor_debug_modem_mode
            // 
            combobox_pactor_debug_modem_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_debug_modem_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_debug_modem_mode.FormattingEnabled = true;
            combobox_pactor_debug_modem_mode.Items.AddRange(new object[] { "OFF", "1", "2", "3", "4", "5" });
            combobox_pactor_debug_modem_mode.Location = new Point(203, 415);
            combobox_pactor_debug_modem_mode.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_debug_modem_mode.Name = "combobox_pactor_debug_modem_mode";
            combobox_pactor_debug_modem_mode.Size = new Size(122, 21);
            combobox_pactor_debug_modem_mode.TabIndex = 162;
            // 
            // label_what_is_pactor_debug_modem_mode
            // 
            label_what_is_pactor_debug_modem_mode.AutoSize = true;
            label_what_is_pactor_debug_modem_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_debug_modem_mode.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_debug_modem_mode.Location = new Point(8, 418);
            label_what_is_pactor_debug_modem_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_debug_modem_mode.Name = "label_what_is_pactor_debug_modem_mode";
            label_what_is_pactor_debug_modem_mode.Size = new Size(19, 13);
            label_what_is_pactor_debug_modem_mode.TabIndex = 159;
            label_what_is_pactor_debug_modem_mode.Text = "(?)";
            label_what_is_pactor_debug_modem_mode.Click += label_what_is_pactor_debug_modem_mode_Click;
            // 
            // label_pactor_auto_long_path_miles
            // 
            label_pactor_auto_long_path_miles.AutoSize = true;
            label_pactor_auto_long_path_miles.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_auto_long_path_miles.Location = new Point(310, 60);
            label_pactor_auto_long_path_miles.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_auto_long_path_miles.Name = "label_pactor_auto_long_path_miles";
            label_pactor_auto_long_path_miles.Size = new Size(31, 13);
            label_pactor_auto_long_path_miles.TabIndex = 153;
            label_pactor_auto_long_path_miles.Text = "Miles";
            // 
            // combobox_pactor_auto_long_path_miles
            // 
            combobox_pactor_auto_long_path_miles.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_auto_long_path_miles.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_auto_long_path_miles.FormattingEnabled = true;
            combobox_pactor_auto_long_path_miles.Items.AddRange(new object[] { "0", "1000", "2000", "3000", "4000", "5000", "6000", "7000", "8000", "9000", "10000", "11000", "12000" });
            combobox_pactor_auto_long_path_miles.Location = new Point(203, 56);
            combobox_pactor_auto_long_path_miles.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_auto_long_path_miles.Name = "combobox_pactor_auto_long_path_miles";
            combobox_pactor_auto_long_path_miles.Size = new Size(100, 21);
            combobox_pactor_auto_long_path_miles.TabIndex = 156;
            // 
            // checkbox_pactor_auto_long_path
            // 
            checkbox_pactor_auto_long_path.AutoSize = true;
            checkbox_pactor_auto_long_path.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_auto_long_path.Location = new Point(32, 58);
            checkbox_pactor_auto_long_path.Name = "checkbox_pactor_auto_long_path";
            checkbox_pactor_auto_long_path.Size = new Size(164, 17);
            checkbox_pactor_auto_long_path.TabIndex = 155;
            checkbox_pactor_auto_long_path.Text = "Auto Long-path mode above ";
            checkbox_pactor_auto_long_path.UseVisualStyleBackColor = true;
            // 
            // label_what_is_auto_long_path
            // 
            label_what_is_auto_long_path.AutoSize = true;
            label_what_is_auto_long_path.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_auto_long_path.ForeColor = SystemColors.HotTrack;
            label_what_is_auto_long_path.Location = new Point(8, 58);
            label_what_is_auto_long_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_auto_long_path.Name = "label_what_is_auto_long_path";
            label_what_is_auto_long_path.Size = new Size(19, 13);
            label_what_is_auto_long_path.TabIndex = 152;
            label_what_is_auto_long_path.Text = "(?)";
            label_what_is_auto_long_path.Click += label_what_is_auto_long_path_Click;
            // 
            // label_pactor_maximum_pactor_level
            // 
            label_pactor_maximum_pactor_level.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_maximum_pactor_level.Location = new Point(29, 103);
            label_pactor_maximum_pactor_level.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_maximum_pactor_level.Name = "label_pactor_maximum_pactor_level";
            label_pactor_maximum_pactor_level.Size = new Size(163, 13);
            label_pactor_maximum_pactor_level.TabIndex = 149;
            label_pactor_maximum_pactor_level.Text = "Maximum Pactor level (speed)";
            // 
            // combobox_pactor_maximum_pactor_level
            // 
            combobox_pactor_maximum_pactor_level.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_maximum_pactor_level.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_maximum_pactor_level.FormattingEnabled = true;
            combobox_pactor_maximum_pactor_level.Items.AddRange(new object[] { "2", "3", "4" });
            combobox_pactor_maximum_pactor_level.Location = new Point(203, 99);
            combobox_pactor_maximum_pactor_level.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_maximum_pactor_level.Name = "combobox_pactor_maximum_pactor_level";
            combobox_pactor_maximum_pactor_level.Size = new Size(41, 21);
            combobox_pactor_maximum_pactor_level.TabIndex = 150;
            // 
            // label_what_is_pactor_maximum_pactor_level
            // 
            label_what_is_pactor_maximum_pactor_level.AutoSize = true;
            label_what_is_pactor_maximum_pactor_level.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_maximum_pactor_level.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_maximum_pactor_level.Location = new Point(8, 103);
            label_what_is_pactor_maximum_pactor_level.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_maximum_pactor_level.Name = "label_what_is_pactor_maximum_pactor_level";
            label_what_is_pactor_maximum_pactor_level.Size = new Size(19, 13);
            label_what_is_pactor_maximum_pactor_level.TabIndex = 151;
            label_what_is_pactor_maximum_pactor_level.Text = "(?)";
            label_what_is_pactor_maximum_pactor_level.Click += label_what_is_pactor_maximum_pactor_level_Click;
            // 
            // checkbox_log_pactor_commands
            // 
            checkbox_log_pactor_commands.AutoSize = true;
            checkbox_log_pactor_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_log_pactor_commands.Location = new Point(32, 37);
            checkbox_log_pactor_commands.Name = "checkbox_log_pactor_commands";
            checkbox_log_pactor_commands.Size = new Size(160, 17);
            checkbox_log_pactor_commands.TabIndex = 146;
            checkbox_log_pactor_commands.Text = "Log PACTOR commands to:";
            checkbox_log_pactor_commands.UseVisualStyleBackColor = true;
            // 
            // checkbox_remember_pactor_audio_level_per_band
            // 
            checkbox_remember_pactor_audio_level_per_band.AutoSize = true;
            checkbox_remember_pactor_audio_level_per_band.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_remember_pactor_audio_level_per_band.Location = new Point(32, 17);
            checkbox_remember_pactor_audio_level_per_band.Name = "checkbox_remember_pactor_audio_level_per_band";
            checkbox_remember_pactor_audio_level_per_band.Size = new Size(223, 17);
            checkbox_remember_pactor_audio_level_per_band.TabIndex = 142;
            checkbox_remember_pactor_audio_level_per_band.Text = "Remember PACTOR audio level per band";
            checkbox_remember_pactor_audio_level_per_band.UseVisualStyleBackColor = true;
            // 
            // lable_remember_pactor_audio_level_per_band
            // 
            lable_remember_pactor_audio_level_per_band.AutoSize = true;
            lable_remember_pactor_audio_level_per_band.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lable_remember_pactor_audio_level_per_band.ForeColor = SystemColors.HotTrack;
            lable_remember_pactor_audio_level_per_band.Location = new Point(8, 17);
            lable_remember_pactor_audio_level_per_band.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lable_remember_pactor_audio_level_per_band.Name = "lable_remember_pactor_audio_level_per_band";
            lable_remember_pactor_audio_level_per_band.Size = new Size(19, 13);
            lable_remember_pactor_audio_level_per_band.TabIndex = 143;
            lable_remember_pactor_audio_level_per_band.Text = "(?)";
            lable_remember_pactor_audio_level_per_band.Click += lable_remember_pactor_audio_level_per_band_Click;
            // 
            // label_what_is_log_pactor_commands
            // 
            label_what_is_log_pactor_commands.AutoSize = true;
            label_what_is_log_pactor_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_log_pactor_commands.ForeColor = SystemColors.HotTrack;
            label_what_is_log_pactor_commands.Location = new Point(8, 37);
            label_what_is_log_pactor_commands.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_log_pactor_commands.Name = "label_what_is_log_pactor_commands";
            label_what_is_log_pactor_commands.Size = new Size(19, 13);
            label_what_is_log_pactor_commands.TabIndex = 144;
            label_what_is_log_pactor_commands.Text = "(?)";
            label_what_is_log_pactor_commands.Click += label_what_is_log_pactor_commands_Click;
            // 
            // textbox_log_pactor_commands
            // 
            textbox_log_pactor_commands.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            textbox_log_pactor_commands.Location = new Point(203, 35);
            textbox_log_pactor_commands.Margin = new System.Windows.Forms.Padding(2);
            textbox_log_pactor_commands.Name = "textbox_log_pactor_commands";
            textbox_log_pactor_commands.Size = new Size(172, 20);
            textbox_log_pactor_commands.TabIndex = 145;
            // 
            // label_pactor_maximum_packet_retries
            // 
            label_pactor_maximum_packet_retries.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_maximum_packet_retries.Location = new Point(29, 125);
            label_pactor_maximum_packet_retries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_maximum_packet_retries.Name = "label_pactor_maximum_packet_retries";
            label_pactor_maximum_packet_retries.Size = new Size(163, 13);
            label_pactor_maximum_packet_retries.TabIndex = 130;
            label_pactor_maximum_packet_retries.Text = "Maximum packet retries";
            // 
            // combobox_pactor_maximum_packet_retries
            // 
            combobox_pactor_maximum_packet_retries.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_maximum_packet_retries.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_maximum_packet_retries.FormattingEnabled = true;
            combobox_pactor_maximum_packet_retries.Items.AddRange(new object[] { "30", "35", "40", "45", "50", "55", "60", "70", "80", "90", "100", "120", "140", "160", "180", "200", "220", "240" });
            combobox_pactor_maximum_packet_retries.Location = new Point(203, 121);
            combobox_pactor_maximum_packet_retries.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_maximum_packet_retries.Name = "combobox_pactor_maximum_packet_retries";
            combobox_pactor_maximum_packet_retries.Size = new Size(100, 21);
            combobox_pactor_maximum_packet_retries.TabIndex = 131;
            // 
            // label_what_is_pactor_maximum_packet_retries
            // 
            label_what_is_pactor_maximum_packet_retries.AutoSize = true;
            label_what_is_pactor_maximum_packet_retries.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_maximum_packet_retries.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_maximum_packet_retries.Location = new Point(8, 125);
            label_what_is_pactor_maximum_packet_retries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_maximum_packet_retries.Name = "label_what_is_pactor_maximum_packet_retries";
            label_what_is_pactor_maximum_packet_retries.Size = new Size(19, 13);
            label_what_is_pactor_maximum_packet_retries.TabIndex = 132;
            label_what_is_pactor_maximum_packet_retries.Text = "(?)";
            label_what_is_pactor_maximum_packet_retries.Click += label_what_is_pactor_maximum_packet_retries_Click;
            groupbox_pactor_rig_control.Controls.Add(textbox_pactor_rig_icom_address);
            groupbox_pactor_rig_control.Controls.Add(label_pactor_rig_icom_address);
            groupbox_pactor_rig_control.Controls.Add(label_what_is_pactor_rig_ttl);
            groupbox_pactor_rig_control.Controls.Add(label_pactor_rig_direct_notice);
            groupbox_pactor_rig_control.Controls.Add(combobox_pactor_rig_model);
            groupbox_pactor_rig_control.Controls.Add(label_what_is_pactor_rig_control_type);
            groupbox_pactor_rig_control.Controls.Add(checkbox_pactor_rig_ttl);
            groupbox_pactor_rig_control.Controls.Add(label_pactor_rig_control_type);
            groupbox_pactor_rig_control.Controls.Add(combobox_pactor_rig_control_type);
            groupbox_pactor_rig_control.Controls.Add(label_pactor_rig_model);
            groupbox_pactor_rig_control.Controls.Add(label_pactor_rig_baud_rate);
            groupbox_pactor_rig_control.Controls.Add(combobox_pactor_rig_port_baudrate);
            groupbox_pactor_rig_control.FlatStyle = FlatStyle.Flat;
            groupbox_pactor_rig_control.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            groupbox_pactor_rig_control.Location = new Point(9, 252);
            groupbox_pactor_rig_control.Name = "groupbox_pactor_rig_control";
            groupbox_pactor_rig_control.Size = new Size(366, 199);
            groupbox_pactor_rig_control.TabIndex = 130;
            groupbox_pactor_rig_control.TabStop = false;
            groupbox_pactor_rig_control.Text = "PACTOR Transceiver Frequency Control (Rig)";
            // 
            // textbox_pactor_rig_icom_address
            // 
            textbox_pactor_rig_icom_address.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            textbox_pactor_rig_icom_address.Location = new Point(214, 137);
            textbox_pactor_rig_icom_address.Margin = new System.Windows.Forms.Padding(2);
            textbox_pactor_rig_icom_address.Name = "textbox_pactor_rig_icom_address";
            textbox_pactor_rig_icom_address.Size = new Size(59, 20);
            textbox_pactor_rig_icom_address.TabIndex = 168;
            // 
            // label_pactor_rig_icom_address
            // 
            label_pactor_rig_icom_address.AutoSize = true;
            label_pactor_rig_icom_address.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_rig_icom_address.Location = new Point(25, 140);
            label_pactor_rig_icom_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_rig_icom_address.Name = "label_pactor_rig_icom_address";
            label_pactor_rig_icom_address.Size = new Size(172, 13);
            label_pactor_rig_icom_address.TabIndex = 153;
            label_pactor_rig_icom_address.Text = "Icom NMEA address (hexadecimal)";
            // 
            // label_what_is_pactor_rig_ttl
            // 
            label_what_is_pactor_rig_ttl.AutoSize = true;
            label_what_is_pactor_rig_ttl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_rig_ttl.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_rig_ttl.Location = new Point(5, 115);
            label_what_is_pactor_rig_ttl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_rig_ttl.Name = "label_what_is_pactor_rig_ttl";
            label_what_is_pactor_rig_ttl.Size = new Size(19, 13);
            label_what_is_pactor_rig_ttl.TabIndex = 152;
            label_what_is_pactor_rig_ttl.Text = "(?)";
            label_what_is_pactor_rig_ttl.Click += label_what_is_pactor_rig_ttl_Click;
            // 
            // label_pactor_rig_direct_notice
            // 
            label_pactor_rig_direct_notice.BackColor = Color.Transparent;
            label_pactor_rig_direct_notice.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_rig_direct_notice.ForeColor = Color.Black;
            label_pactor_rig_direct_notice.Location = new Point(79, 50);
            label_pactor_rig_direct_notice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_rig_direct_notice.Name = "label_pactor_rig_direct_notice";
            label_pactor_rig_direct_notice.Size = new Size(222, 72);
            label_pactor_rig_direct_notice.TabIndex = 149;
            label_pactor_rig_direct_notice.Text = "Use the \"RIG\" settings tab to configure direct frequency control of your rig.";
            label_pactor_rig_direct_notice.TextAlign = ContentAlignment.MiddleCenter;
            label_pactor_rig_direct_notice.Visible = false;
            // 
            // combobox_pactor_rig_model
            // 
            combobox_pactor_rig_model.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_rig_model.FormattingEnabled = true;
            combobox_pactor_rig_model.Location = new Point(114, 57);
            combobox_pactor_rig_model.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_rig_model.Name = "combobox_pactor_rig_model";
            combobox_pactor_rig_model.Size = new Size(247, 21);
            combobox_pactor_rig_model.TabIndex = 151;
            combobox_pactor_rig_model.SelectedIndexChanged += combobox_pactor_rig_model_SelectedIndexChanged;
            // 
            // label_what_is_pactor_rig_control_type
            // 
            label_what_is_pactor_rig_control_type.AutoSize = true;
            label_what_is_pactor_rig_control_type.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_what_is_pactor_rig_control_type.ForeColor = SystemColors.HotTrack;
            label_what_is_pactor_rig_control_type.Location = new Point(5, 30);
            label_what_is_pactor_rig_control_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_pactor_rig_control_type.Name = "label_what_is_pactor_rig_control_type";
            label_what_is_pactor_rig_control_type.Size = new Size(19, 13);
            label_what_is_pactor_rig_control_type.TabIndex = 149;
            label_what_is_pactor_rig_control_type.Text = "(?)";
            label_what_is_pactor_rig_control_type.Click += label_what_is_pactor_rig_control_type_Click;
            // 
            // checkbox_pactor_rig_ttl
            // 
            checkbox_pactor_rig_ttl.AutoSize = true;
            checkbox_pactor_rig_ttl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_pactor_rig_ttl.Location = new Point(28, 114);
            checkbox_pactor_rig_ttl.Name = "checkbox_pactor_rig_ttl";
            checkbox_pactor_rig_ttl.Size = new Size(46, 17);
            checkbox_pactor_rig_ttl.TabIndex = 149;
            checkbox_pactor_rig_ttl.Text = "TTL";
            checkbox_pactor_rig_ttl.UseVisualStyleBackColor = true;
            // 
            // label_pactor_rig_control_type
            // 
            label_pactor_rig_control_type.AutoSize = true;
            label_pactor_rig_control_type.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_rig_control_type.Location = new Point(25, 30);
            label_pactor_rig_control_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_rig_control_type.Name = "label_pactor_rig_control_type";
            label_pactor_rig_control_type.Size = new Size(63, 13);
            label_pactor_rig_control_type.TabIndex = 132;
            label_pactor_rig_control_type.Text = "Control type";
            // 
            // combobox_pactor_rig_control_type
            // 
            combobox_pactor_rig_control_type.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_rig_control_type.FormattingEnabled = true;
            combobox_pactor_rig_control_type.Items.AddRange(new object[] { "MODEM", "DIRECT" });
            combobox_pactor_rig_control_type.Location = new Point(114, 27);
            combobox_pactor_rig_control_type.Margin = new System.Windows.Forms.Padding(2);
            combobox_pactor_rig_control_type.Name = "combobox_pactor_rig_control_type";
            combobox_pactor_rig_control_type.Size = new Size(247, 21);
            combobox_pactor_rig_control_type.TabIndex = 131;
            combobox_pactor_rig_control_type.SelectedIndexChanged += combobox_pactor_rig_control_type_SelectedIndexChanged;
            // 
            // label_pactor_rig_model
            // 
            label_pactor_rig_model.AutoSize = true;
            label_pactor_rig_model.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_rig_model.Location = new Point(25, 58);
            label_pactor_rig_model.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_rig_model.Name = "label_pactor_rig_model";
            label_pactor_rig_model.Size = new Size(23, 13);
            label_pactor_rig_model.TabIndex = 130;
            label_pactor_rig_model.Text = "Rig";
            // 
            // label_pactor_rig_baud_rate
            // 
            label_pactor_rig_baud_rate.AutoSize = true;
            label_pactor_rig_baud_rate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_pactor_rig_baud_rate.Location = new Point(25, 88);
            label_pactor_rig_baud_rate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_pactor_rig_baud_rate.Name = "label_pactor_rig_baud_rate";
            label_pactor_rig_baud_rate.Size = new Size(32, 13);
            label_pactor_rig_baud_rate.TabIndex = 2;
            label_pactor_rig_baud_rate.Text = "Baud";
            // 
            // combobox_pactor_rig_port_baudrate
            // 
            combobox_pactor_rig_port_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_pactor_rig_port_baudrate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            combobox_pactor_rig_port_baudrate.FormattingEnabled = true;
            combobox_pactor_rig_port_baudrate.Items.AddRange(new object[] { "110", "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "56000", "57600", "115200", "128000", "256000" });
            combobox_pactor_rig_port_baudrate.Location = new Point(114, 85);
            combobox_pactor_rig_port_baudrate.Margin = new System.Windows.Forms.Padding(2);
        }
    }
}
