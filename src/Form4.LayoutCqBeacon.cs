/*
 * Sets positions, fonts, dropdown items and click handlers for settings controls across several
 * tabs.
 */
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Only assigns properties and events, so every control referenced must already be
        /// constructed.
        /// </summary>
        private void InitializeComponentPart6()
        {
            label_allow_info_request.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_allow_info_request.Location = new System.Drawing.Point(424, 92);
            label_allow_info_request.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_allow_info_request.Name = "label_allow_info_request";
            label_allow_info_request.Size = new System.Drawing.Size(19, 13);
            label_allow_info_request.TabIndex = 127;
            label_allow_info_request.Text = "(?)";
            label_allow_info_request.Click += label_allow_info_request_Click;
            // 
            // checkbox_allow_info_request
            // 
            checkbox_allow_info_request.AutoSize = true;
            checkbox_allow_info_request.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_allow_info_request.Location = new System.Drawing.Point(448, 92);
            checkbox_allow_info_request.Name = "checkbox_allow_info_request";
            checkbox_allow_info_request.Size = new System.Drawing.Size(171, 17);
            checkbox_allow_info_request.TabIndex = 126;
            checkbox_allow_info_request.Text = "Allow Inquire on my information";
            checkbox_allow_info_request.UseVisualStyleBackColor = true;
            // 
            // label_load_broadcast_history
            // 
            label_load_broadcast_history.AutoSize = true;
            label_load_broadcast_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_load_broadcast_history.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_load_broadcast_history.Location = new System.Drawing.Point(424, 112);
            label_load_broadcast_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_load_broadcast_history.Name = "label_load_broadcast_history";
            label_load_broadcast_history.Size = new System.Drawing.Size(19, 13);
            label_load_broadcast_history.TabIndex = 125;
            label_load_broadcast_history.Text = "(?)";
            label_load_broadcast_history.Click += label_load_broadcast_history_Click;
            // 
            // checkbox_load_broadcast_history
            // 
            checkbox_load_broadcast_history.AutoSize = true;
            checkbox_load_broadcast_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_load_broadcast_history.Location = new System.Drawing.Point(448, 111);
            checkbox_load_broadcast_history.Name = "checkbox_load_broadcast_history";
            checkbox_load_broadcast_history.Size = new System.Drawing.Size(138, 17);
            checkbox_load_broadcast_history.TabIndex = 124;
            checkbox_load_broadcast_history.Text = "Load broadcasts history";
            checkbox_load_broadcast_history.UseVisualStyleBackColor = true;
            // 
            // checkbox_auto_away
            // 
            checkbox_auto_away.AutoSize = true;
            checkbox_auto_away.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_auto_away.Location = new System.Drawing.Point(30, 150);
            checkbox_auto_away.Name = "checkbox_auto_away";
            checkbox_auto_away.Size = new System.Drawing.Size(87, 17);
            checkbox_auto_away.TabIndex = 123;
            checkbox_auto_away.Text = "Auto away in";
            checkbox_auto_away.UseVisualStyleBackColor = true;
            // 
            // label_show_distance
            // 
            label_show_distance.AutoSize = true;
            label_show_distance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_show_distance.Location = new System.Drawing.Point(27, 101);
            label_show_distance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_show_distance.Name = "label_show_distance";
            label_show_distance.Size = new System.Drawing.Size(88, 13);
            label_show_distance.TabIndex = 118;
            label_show_distance.Text = "Show distance in";
            // 
            // combobox_loc_distance_unit
            // 
            combobox_loc_distance_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_loc_distance_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_loc_distance_unit.FormattingEnabled = true;
            combobox_loc_distance_unit.Items.AddRange(new object[] { "KM", "MI" });
            combobox_loc_distance_unit.Location = new System.Drawing.Point(160, 97);
            combobox_loc_distance_unit.Margin = new System.Windows.Forms.Padding(2);
            combobox_loc_distance_unit.Name = "combobox_loc_distance_unit";
            combobox_loc_distance_unit.Size = new System.Drawing.Size(173, 21);
            combobox_loc_distance_unit.TabIndex = 119;
            // 
            // label_allow_incoming_pings
            // 
            label_allow_incoming_pings.AutoSize = true;
            label_allow_incoming_pings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_allow_incoming_pings.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_allow_incoming_pings.Location = new System.Drawing.Point(424, 74);
            label_allow_incoming_pings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_allow_incoming_pings.Name = "label_allow_incoming_pings";
            label_allow_incoming_pings.Size = new System.Drawing.Size(19, 13);
            label_allow_incoming_pings.TabIndex = 122;
            label_allow_incoming_pings.Text = "(?)";
            label_allow_incoming_pings.Click += label_allow_incoming_pings_Click;
            // 
            // checkbox_allow_non_hams_callsigns
            // 
            checkbox_allow_non_hams_callsigns.AutoSize = true;
            checkbox_allow_non_hams_callsigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_allow_non_hams_callsigns.Location = new System.Drawing.Point(448, 56);
            checkbox_allow_non_hams_callsigns.Name = "checkbox_allow_non_hams_callsigns";
            checkbox_allow_non_hams_callsigns.Size = new System.Drawing.Size(138, 17);
            checkbox_allow_non_hams_callsigns.TabIndex = 121;
            checkbox_allow_non_hams_callsigns.Text = "Allow non-ham callsigns";
            checkbox_allow_non_hams_callsigns.UseVisualStyleBackColor = true;
            // 
            // checkbox_allow_last_heard_peeking
            // 
            checkbox_allow_last_heard_peeking.AutoSize = true;
            checkbox_allow_last_heard_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_allow_last_heard_peeking.Location = new System.Drawing.Point(448, 20);
            checkbox_allow_last_heard_peeking.Name = "checkbox_allow_last_heard_peeking";
            checkbox_allow_last_heard_peeking.Size = new System.Drawing.Size(141, 17);
            checkbox_allow_last_heard_peeking.TabIndex = 120;
            checkbox_allow_last_heard_peeking.Text = "Allow last heard peeking";
            checkbox_allow_last_heard_peeking.UseVisualStyleBackColor = true;
            // 
            // checkbox_allow_incoming_pings
            // 
            checkbox_allow_incoming_pings.AutoSize = true;
            checkbox_allow_incoming_pings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_allow_incoming_pings.Location = new System.Drawing.Point(448, 74);
            checkbox_allow_incoming_pings.Name = "checkbox_allow_incoming_pings";
            checkbox_allow_incoming_pings.Size = new System.Drawing.Size(124, 17);
            checkbox_allow_incoming_pings.TabIndex = 118;
            checkbox_allow_incoming_pings.Text = "Allow incoming pings";
            checkbox_allow_incoming_pings.UseVisualStyleBackColor = true;
            // 
            // label_allow_non_hams_callsigns
            // 
            label_allow_non_hams_callsigns.AutoSize = true;
            label_allow_non_hams_callsigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_allow_non_hams_callsigns.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_allow_non_hams_callsigns.Location = new System.Drawing.Point(424, 56);
            label_allow_non_hams_callsigns.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_allow_non_hams_callsigns.Name = "label_allow_non_hams_callsigns";
            label_allow_non_hams_callsigns.Size = new System.Drawing.Size(19, 13);
            label_allow_non_hams_callsigns.TabIndex = 118;
            label_allow_non_hams_callsigns.Text = "(?)";
            label_allow_non_hams_callsigns.Click += label_allow_non_hams_callsigns_Click;
            // 
            // textbox_callsigns_block_list
            // 
            textbox_callsigns_block_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_callsigns_block_list.Location = new System.Drawing.Point(160, 122);
            textbox_callsigns_block_list.Margin = new System.Windows.Forms.Padding(2);
            textbox_callsigns_block_list.Name = "textbox_callsigns_block_list";
            textbox_callsigns_block_list.Size = new System.Drawing.Size(173, 20);
            textbox_callsigns_block_list.TabIndex = 35;
            // 
            // label_what_is_callsigns_block_list
            // 
            label_what_is_callsigns_block_list.AutoSize = true;
            label_what_is_callsigns_block_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_callsigns_block_list.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_callsigns_block_list.Location = new System.Drawing.Point(9, 125);
            label_what_is_callsigns_block_list.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_callsigns_block_list.Name = "label_what_is_callsigns_block_list";
            label_what_is_callsigns_block_list.Size = new System.Drawing.Size(19, 13);
            label_what_is_callsigns_block_list.TabIndex = 116;
            label_what_is_callsigns_block_list.Text = "(?)";
            label_what_is_callsigns_block_list.Click += label_what_is_callsigns_block_list_Click;
            // 
            // label_callsign_block_list
            // 
            label_callsign_block_list.AutoSize = true;
            label_callsign_block_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_callsign_block_list.Location = new System.Drawing.Point(27, 126);
            label_callsign_block_list.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_callsign_block_list.Name = "label_callsign_block_list";
            label_callsign_block_list.Size = new System.Drawing.Size(92, 13);
            label_callsign_block_list.TabIndex = 114;
            label_callsign_block_list.Text = "Callsigns block list";
            // 
            // combobox_idle_time_disconnect_minutes
            // 
            combobox_idle_time_disconnect_minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_idle_time_disconnect_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_idle_time_disconnect_minutes.FormattingEnabled = true;
            combobox_idle_time_disconnect_minutes.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "15", "20", "25", "30" });
            combobox_idle_time_disconnect_minutes.Location = new System.Drawing.Point(160, 72);
            combobox_idle_time_disconnect_minutes.Margin = new System.Windows.Forms.Padding(2);
            combobox_idle_time_disconnect_minutes.Name = "combobox_idle_time_disconnect_minutes";
            combobox_idle_time_disconnect_minutes.Size = new System.Drawing.Size(173, 21);
            combobox_idle_time_disconnect_minutes.TabIndex = 96;
            // 
            // label_what_is_auto_away
            // 
            label_what_is_auto_away.AutoSize = true;
            label_what_is_auto_away.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_auto_away.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_auto_away.Location = new System.Drawing.Point(9, 150);
            label_what_is_auto_away.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_auto_away.Name = "label_what_is_auto_away";
            label_what_is_auto_away.Size = new System.Drawing.Size(19, 13);
            label_what_is_auto_away.TabIndex = 69;
            label_what_is_auto_away.Text = "(?)";
            label_what_is_auto_away.Click += label_what_is_auto_away_Click;
            // 
            // label_what_is_call_id_intervals
            // 
            label_what_is_call_id_intervals.AutoSize = true;
            label_what_is_call_id_intervals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_call_id_intervals.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_call_id_intervals.Location = new System.Drawing.Point(9, 21);
            label_what_is_call_id_intervals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_call_id_intervals.Name = "label_what_is_call_id_intervals";
            label_what_is_call_id_intervals.Size = new System.Drawing.Size(19, 13);
            label_what_is_call_id_intervals.TabIndex = 57;
            label_what_is_call_id_intervals.Text = "(?)";
            label_what_is_call_id_intervals.Click += label_what_is_call_id_intervals_Click;
            // 
            // label_auto_away_minutes
            // 
            label_auto_away_minutes.AutoSize = true;
            label_auto_away_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_auto_away_minutes.Location = new System.Drawing.Point(293, 150);
            label_auto_away_minutes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_auto_away_minutes.Name = "label_auto_away_minutes";
            label_auto_away_minutes.Size = new System.Drawing.Size(43, 13);
            label_auto_away_minutes.TabIndex = 67;
            label_auto_away_minutes.Text = "minutes";
            // 
            // combobox_mycall_broadcast_interval_minutes
            // 
            combobox_mycall_broadcast_interval_minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_mycall_broadcast_interval_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_mycall_broadcast_interval_minutes.FormattingEnabled = true;
            combobox_mycall_broadcast_interval_minutes.Items.AddRange(new object[] { "5", "10", "15", "20", "30" });
            combobox_mycall_broadcast_interval_minutes.Location = new System.Drawing.Point(160, 19);
            combobox_mycall_broadcast_interval_minutes.Margin = new System.Windows.Forms.Padding(2);
            combobox_mycall_broadcast_interval_minutes.Name = "combobox_mycall_broadcast_interval_minutes";
            combobox_mycall_broadcast_interval_minutes.Size = new System.Drawing.Size(173, 21);
            combobox_mycall_broadcast_interval_minutes.TabIndex = 56;
            // 
            // combobox_auto_away_minutes
            // 
            combobox_auto_away_minutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_auto_away_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_auto_away_minutes.FormattingEnabled = true;
            combobox_auto_away_minutes.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "20", "30", "45", "60", "90", "120" });
            combobox_auto_away_minutes.Location = new System.Drawing.Point(160, 147);
            combobox_auto_away_minutes.Margin = new System.Windows.Forms.Padding(2);
            combobox_auto_away_minutes.Name = "combobox_auto_away_minutes";
            combobox_auto_away_minutes.Size = new System.Drawing.Size(126, 21);
            combobox_auto_away_minutes.TabIndex = 70;
            // 
            // label_call_id_interal
            // 
            label_call_id_interal.AutoSize = true;
            label_call_id_interal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_call_id_interal.Location = new System.Drawing.Point(27, 22);
            label_call_id_interal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_call_id_interal.Name = "label_call_id_interal";
            label_call_id_interal.Size = new System.Drawing.Size(100, 13);
            label_call_id_interal.TabIndex = 55;
            label_call_id_interal.Text = "Call ID interval (min)";
            // 
            // label_what_is_auto_disconnect_idle_minutes
            // 
            label_what_is_auto_disconnect_idle_minutes.AutoSize = true;
            label_what_is_auto_disconnect_idle_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_auto_disconnect_idle_minutes.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_auto_disconnect_idle_minutes.Location = new System.Drawing.Point(9, 74);
            label_what_is_auto_disconnect_idle_minutes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_auto_disconnect_idle_minutes.Name = "label_what_is_auto_disconnect_idle_minutes";
            label_what_is_auto_disconnect_idle_minutes.Size = new System.Drawing.Size(19, 13);
            label_what_is_auto_disconnect_idle_minutes.TabIndex = 97;
            label_what_is_auto_disconnect_idle_minutes.Text = "(?)";
            label_what_is_auto_disconnect_idle_minutes.Click += label_what_is_auto_disconnect_idle_minutes_Click;
            // 
            // label_auto_disconnect
            // 
            label_auto_disconnect.AutoSize = true;
            label_auto_disconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_auto_disconnect.Location = new System.Drawing.Point(27, 75);
            label_auto_disconnect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_auto_disconnect.Name = "label_auto_disconnect";
            label_auto_disconnect.Size = new System.Drawing.Size(84, 13);
            label_auto_disconnect.TabIndex = 95;
            label_auto_disconnect.Text = "Auto disconnect";
            // 
            // label_what_is_last_heard_peeking
            // 
            label_what_is_last_heard_peeking.AutoSize = true;
            label_what_is_last_heard_peeking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_last_heard_peeking.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_last_heard_peeking.Location = new System.Drawing.Point(424, 21);
            label_what_is_last_heard_peeking.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_last_heard_peeking.Name = "label_what_is_last_heard_peeking";
            label_what_is_last_heard_peeking.Size = new System.Drawing.Size(19, 13);
            label_what_is_last_heard_peeking.TabIndex = 93;
            label_what_is_last_heard_peeking.Text = "(?)";
            label_what_is_last_heard_peeking.Click += label_what_is_last_heard_peeking_Click;
            // 
            // groupbox_file_transfer
            // 
            groupbox_file_transfer.Controls.Add(combobox_open_image_with);
            groupbox_file_transfer.Controls.Add(label_open_images_with);
            groupbox_file_transfer.Controls.Add(textbox_file_outgoing_dir);
            groupbox_file_transfer.Controls.Add(label_outgoing_files_directory);
            groupbox_file_transfer.Controls.Add(textbox_file_imcoming_dir);
            groupbox_file_transfer.Controls.Add(label_incoming_files_directory);
            groupbox_file_transfer.Controls.Add(label_incoming_file_size_limit);
            groupbox_file_transfer.Controls.Add(textbox_file_imcoming_file_size_limit);
            groupbox_file_transfer.Controls.Add(label_what_is_incoming_file_size_limit);
            groupbox_file_transfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupbox_file_transfer.Location = new System.Drawing.Point(8, 318);
            groupbox_file_transfer.Name = "groupbox_file_transfer";
            groupbox_file_transfer.Size = new System.Drawing.Size(489, 129);
            groupbox_file_transfer.TabIndex = 108;
            groupbox_file_transfer.TabStop = false;
            groupbox_file_transfer.Text = "File Transfer";
            // 
            // combobox_open_image_with
            // 
            combobox_open_image_with.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_open_image_with.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_open_image_with.FormattingEnabled = true;
            combobox_open_image_with.Items.AddRange(new object[] { "Internal Viewer", "Default OS Viewer" });
            combobox_open_image_with.Location = new System.Drawing.Point(164, 97);
            combobox_open_image_with.Margin = new System.Windows.Forms.Padding(2);
            combobox_open_image_with.Name = "combobox_open_image_with";
            combobox_open_image_with.Size = new System.Drawing.Size(270, 21);
            combobox_open_image_with.TabIndex = 139;
            // 
            // label_open_images_with
            // 
            label_open_images_with.AutoSize = true;
            label_open_images_with.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_open_images_with.Location = new System.Drawing.Point(8, 99);
            label_open_images_with.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_open_images_with.Name = "label_open_images_with";
            label_open_images_with.Size = new System.Drawing.Size(91, 13);
            label_open_images_with.TabIndex = 116;
            label_open_images_with.Text = "Open images with";
            // 
            // textbox_file_outgoing_dir
            // 
            textbox_file_outgoing_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_file_outgoing_dir.Location = new System.Drawing.Point(164, 70);
            textbox_file_outgoing_dir.Margin = new System.Windows.Forms.Padding(2);
            textbox_file_outgoing_dir.Name = "textbox_file_outgoing_dir";
            textbox_file_outgoing_dir.Size = new System.Drawing.Size(270, 20);
            textbox_file_outgoing_dir.TabIndex = 115;
            textbox_file_outgoing_dir.Click += textbox_file_outgoing_dir_Click;
            // 
            // label_outgoing_files_directory
            // 
            label_outgoing_files_directory.AutoSize = true;
            label_outgoing_files_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_outgoing_files_directory.Location = new System.Drawing.Point(7, 73);
            label_outgoing_files_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_outgoing_files_directory.Name = "label_outgoing_files_directory";
            label_outgoing_files_directory.Size = new System.Drawing.Size(114, 13);
            label_outgoing_files_directory.TabIndex = 114;
            label_outgoing_files_directory.Text = "Outgoing files directory";
            // 
            // textbox_file_imcoming_dir
            // 
            textbox_file_imcoming_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_file_imcoming_dir.Location = new System.Drawing.Point(164, 43);
            textbox_file_imcoming_dir.Margin = new System.Windows.Forms.Padding(2);
            textbox_file_imcoming_dir.Name = "textbox_file_imcoming_dir";
            textbox_file_imcoming_dir.Size = new System.Drawing.Size(270, 20);
            textbox_file_imcoming_dir.TabIndex = 65;
            textbox_file_imcoming_dir.Click += textbox_file_imcoming_dir_Click;
            // 
            // label_incoming_files_directory
            // 
            label_incoming_files_directory.AutoSize = true;
            label_incoming_files_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_incoming_files_directory.Location = new System.Drawing.Point(7, 46);
            label_incoming_files_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_incoming_files_directory.Name = "label_incoming_files_directory";
            label_incoming_files_directory.Size = new System.Drawing.Size(114, 13);
            label_incoming_files_directory.TabIndex = 62;
            label_incoming_files_directory.Text = "Incoming files directory";
            // 
            // label_incoming_file_size_limit
            // 
            label_incoming_file_size_limit.AutoSize = true;
            label_incoming_file_size_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_incoming_file_size_limit.Location = new System.Drawing.Point(7, 19);
            label_incoming_file_size_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_incoming_file_size_limit.Name = "label_incoming_file_size_limit";
            label_incoming_file_size_limit.Size = new System.Drawing.Size(141, 13);
            label_incoming_file_size_limit.TabIndex = 89;
            label_incoming_file_size_limit.Text = "Incoming file size limit (bytes)";
            // 
            // textbox_file_imcoming_file_size_limit
            // 
            textbox_file_imcoming_file_size_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_file_imcoming_file_size_limit.Location = new System.Drawing.Point(164, 16);
            textbox_file_imcoming_file_size_limit.Margin = new System.Windows.Forms.Padding(2);
            textbox_file_imcoming_file_size_limit.Name = "textbox_file_imcoming_file_size_limit";
            textbox_file_imcoming_file_size_limit.Size = new System.Drawing.Size(270, 20);
            textbox_file_imcoming_file_size_limit.TabIndex = 90;
            // 
            // label_what_is_incoming_file_size_limit
            // 
            label_what_is_incoming_file_size_limit.AutoSize = true;
            label_what_is_incoming_file_size_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_incoming_file_size_limit.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_incoming_file_size_limit.Location = new System.Drawing.Point(441, 19);
            label_what_is_incoming_file_size_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_incoming_file_size_limit.Name = "label_what_is_incoming_file_size_limit";
            label_what_is_incoming_file_size_limit.Size = new System.Drawing.Size(19, 13);
            label_what_is_incoming_file_size_limit.TabIndex = 91;
            label_what_is_incoming_file_size_limit.Text = "(?)";
            label_what_is_incoming_file_size_limit.Click += label_what_is_incoming_file_size_limit_Click;
            // 
            // tab_cq_beacon
            // 
            tab_cq_beacon.Controls.Add(groupbox_beacon_cqs);
            tab_cq_beacon.Location = new System.Drawing.Point(4, 22);
            tab_cq_beacon.Name = "tab_cq_beacon";
            tab_cq_beacon.Padding = new System.Windows.Forms.Padding(3);
            tab_cq_beacon.Size = new System.Drawing.Size(776, 454);
            tab_cq_beacon.TabIndex = 4;
            tab_cq_beacon.Text = "CQ / Beacon";
            tab_cq_beacon.UseVisualStyleBackColor = true;
            // 
            // groupbox_beacon_cqs
            // 
            groupbox_beacon_cqs.Controls.Add(label_what_is_show_my_cqs_and_beacons);
            groupbox_beacon_cqs.Controls.Add(checkbox_show_my_cqs_and_beacons);
            groupbox_beacon_cqs.Controls.Add(label_what_is_show_cq_popup_alert);
            groupbox_beacon_cqs.Controls.Add(checkbox_show_cq_popup_alert);
            groupbox_beacon_cqs.Controls.Add(label_stop_beacon_upon_band_skip);
            groupbox_beacon_cqs.Controls.Add(checkbox_stop_beacon_upon_band_skip);
            groupbox_beacon_cqs.Controls.Add(combobox_beacon_type);
            groupbox_beacon_cqs.Controls.Add(label_beacon_type);
            groupbox_beacon_cqs.Controls.Add(label_what_is_beacon_type);
            groupbox_beacon_cqs.Controls.Add(label_what_is_lastheard_start_beacon_upon_startup);
            groupbox_beacon_cqs.Controls.Add(checkbox_lastheard_start_beacon_upon_startup);
            groupbox_beacon_cqs.Controls.Add(label_what_is_lastheard_show_last_known_locator);
            groupbox_beacon_cqs.Controls.Add(checkbox_lastheard_show_last_known_locator);
            groupbox_beacon_cqs.Controls.Add(label_what_is_lastheard_time_diff_view);
            groupbox_beacon_cqs.Controls.Add(checkbox_lastheard_time_diff_view);
            groupbox_beacon_cqs.Controls.Add(label_what_is_load_last_heard_history);
            groupbox_beacon_cqs.Controls.Add(textbox_slot_size_hz);
            groupbox_beacon_cqs.Controls.Add(label_slot_size_hz_help);
            groupbox_beacon_cqs.Controls.Add(label_slot_size_hz);
            groupbox_beacon_cqs.Controls.Add(checkbox_load_last_heard_history);
            groupbox_beacon_cqs.Controls.Add(textbox_digipeat_via);
            groupbox_beacon_cqs.Controls.Add(combobox_cq_slot_wait_wait_seconds);
            groupbox_beacon_cqs.Controls.Add(combobox_beacon_interval);
            groupbox_beacon_cqs.Controls.Add(label_digipeat_via);
            groupbox_beacon_cqs.Controls.Add(label_beacon_cq_digipeat_via);
            groupbox_beacon_cqs.Controls.Add(label_skip_cq_slot_selector);
            groupbox_beacon_cqs.Controls.Add(label_cq_slot_wait_seconds);
            groupbox_beacon_cqs.Controls.Add(checkbox_skip_cq_slot_selector);
            groupbox_beacon_cqs.Controls.Add(label_cq_slow_wait_time_seconds);
            groupbox_beacon_cqs.Controls.Add(label_beacon_interval_minutes);
            groupbox_beacon_cqs.Controls.Add(label_what_is_beacon_interval);
            groupbox_beacon_cqs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupbox_beacon_cqs.Location = new System.Drawing.Point(8, 6);
            groupbox_beacon_cqs.Name = "groupbox_beacon_cqs";
            groupbox_beacon_cqs.Size = new System.Drawing.Size(762, 250);
            groupbox_beacon_cqs.TabIndex = 108;
            groupbox_beacon_cqs.TabStop = false;
            groupbox_beacon_cqs.Text = "Beacons / CQs";
            // 
            // label_what_is_show_my_cqs_and_beacons
            // 
            label_what_is_show_my_cqs_and_beacons.AutoSize = true;
            label_what_is_show_my_cqs_and_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_show_my_cqs_and_beacons.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_show_my_cqs_and_beacons.Location = new System.Drawing.Point(419, 217);
            label_what_is_show_my_cqs_and_beacons.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_show_my_cqs_and_beacons.Name = "label_what_is_show_my_cqs_and_beacons";
            label_what_is_show_my_cqs_and_beacons.Size = new System.Drawing.Size(19, 13);
            label_what_is_show_my_cqs_and_beacons.TabIndex = 392;
            label_what_is_show_my_cqs_and_beacons.Text = "(?)";
            label_what_is_show_my_cqs_and_beacons.Click += label_what_is_show_my_cqs_and_beacons_Click;
            // 
            // checkbox_show_my_cqs_and_beacons
            // 
            checkbox_show_my_cqs_and_beacons.AutoSize = true;
            checkbox_show_my_cqs_and_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_show_my_cqs_and_beacons.Location = new System.Drawing.Point(442, 217);
            checkbox_show_my_cqs_and_beacons.Margin = new System.Windows.Forms.Padding(2);
            checkbox_show_my_cqs_and_beacons.Name = "checkbox_show_my_cqs_and_beacons";
            checkbox_show_my_cqs_and_beacons.Size = new System.Drawing.Size(158, 17);
            checkbox_show_my_cqs_and_beacons.TabIndex = 391;
            checkbox_show_my_cqs_and_beacons.Text = "Show my CQs and Beacons";
            checkbox_show_my_cqs_and_beacons.UseVisualStyleBackColor = true;
            // 
            // label_what_is_show_cq_popup_alert
            // 
            label_what_is_show_cq_popup_alert.AutoSize = true;
            label_what_is_show_cq_popup_alert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_show_cq_popup_alert.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_show_cq_popup_alert.Location = new System.Drawing.Point(419, 190);
            label_what_is_show_cq_popup_alert.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_show_cq_popup_alert.Name = "label_what_is_show_cq_popup_alert";
            label_what_is_show_cq_popup_alert.Size = new System.Drawing.Size(19, 13);
            label_what_is_show_cq_popup_alert.TabIndex = 390;
            label_what_is_show_cq_popup_alert.Text = "(?)";
            label_what_is_show_cq_popup_alert.Click += label_what_is_show_cq_popup_alert_Click;
            // 
            // checkbox_show_cq_popup_alert
            // 
            checkbox_show_cq_popup_alert.AutoSize = true;
            checkbox_show_cq_popup_alert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_show_cq_popup_alert.Location = new System.Drawing.Point(442, 190);
            checkbox_show_cq_popup_alert.Margin = new System.Windows.Forms.Padding(2);
            checkbox_show_cq_popup_alert.Name = "checkbox_show_cq_popup_alert";
            checkbox_show_cq_popup_alert.Size = new System.Drawing.Size(127, 17);
            checkbox_show_cq_popup_alert.TabIndex = 389;
            checkbox_show_cq_popup_alert.Text = "Show CQ popup alert";
            checkbox_show_cq_popup_alert.UseVisualStyleBackColor = true;
            // 
            // label_stop_beacon_upon_band_skip
            // 
            label_stop_beacon_upon_band_skip.AutoSize = true;
            label_stop_beacon_upon_band_skip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_stop_beacon_upon_band_skip.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_stop_beacon_upon_band_skip.Location = new System.Drawing.Point(419, 163);
            label_stop_beacon_upon_band_skip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_stop_beacon_upon_band_skip.Name = "label_stop_beacon_upon_band_skip";
            label_stop_beacon_upon_band_skip.Size = new System.Drawing.Size(19, 13);
            label_stop_beacon_upon_band_skip.TabIndex = 388;
            label_stop_beacon_upon_band_skip.Text = "(?)";
            label_stop_beacon_upon_band_skip.Click += label_stop_beacon_upon_band_skip_Click;
            // 
            // checkbox_stop_beacon_upon_band_skip
            // 
            checkbox_stop_beacon_upon_band_skip.AutoSize = true;
            checkbox_stop_beacon_upon_band_skip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_stop_beacon_upon_band_skip.Location = new System.Drawing.Point(442, 163);
            checkbox_stop_beacon_upon_band_skip.Margin = new System.Windows.Forms.Padding(2);
            checkbox_stop_beacon_upon_band_skip.Name = "checkbox_stop_beacon_upon_band_skip";
            checkbox_stop_beacon_upon_band_skip.Size = new System.Drawing.Size(163, 17);
            checkbox_stop_beacon_upon_band_skip.TabIndex = 387;
            checkbox_stop_beacon_upon_band_skip.Text = "Stop beacon upon band skip";
            checkbox_stop_beacon_upon_band_skip.UseVisualStyleBackColor = true;
            // 
            // combobox_beacon_type
            // 
            combobox_beacon_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_beacon_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_beacon_type.FormattingEnabled = true;
            combobox_beacon_type.Items.AddRange(new object[] { "STANDARD", "ADVANCED" });
            combobox_beacon_type.Location = new System.Drawing.Point(166, 22);
            combobox_beacon_type.Margin = new System.Windows.Forms.Padding(2);
            combobox_beacon_type.Name = "combobox_beacon_type";
            combobox_beacon_type.Size = new System.Drawing.Size(125, 21);
            combobox_beacon_type.TabIndex = 386;
            combobox_beacon_type.SelectedIndexChanged += combobox_beacon_type_SelectedIndexChanged;
            // 
            // label_beacon_type
            // 
            label_beacon_type.AutoSize = true;
            label_beacon_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_beacon_type.Location = new System.Drawing.Point(7, 25);
            label_beacon_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_beacon_type.Name = "label_beacon_type";
            label_beacon_type.Size = new System.Drawing.Size(67, 13);
            label_beacon_type.TabIndex = 384;
            label_beacon_type.Text = "Beacon type";
            // 
            // label_what_is_beacon_type
            // 
            label_what_is_beacon_type.AutoSize = true;
            label_what_is_beacon_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_beacon_type.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_beacon_type.Location = new System.Drawing.Point(295, 25);
            label_what_is_beacon_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_beacon_type.Name = "label_what_is_beacon_type";
            label_what_is_beacon_type.Size = new System.Drawing.Size(19, 13);
            label_what_is_beacon_type.TabIndex = 385;
            label_what_is_beacon_type.Text = "(?)";
            label_what_is_beacon_type.Click += label_what_is_beacon_type_Click;
            // 
            // label_what_is_lastheard_start_beacon_upon_startup
            // 
            label_what_is_lastheard_start_beacon_upon_startup.AutoSize = true;
            label_what_is_lastheard_start_beacon_upon_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_lastheard_start_beacon_upon_startup.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_lastheard_start_beacon_upon_startup.Location = new System.Drawing.Point(419, 136);
            label_what_is_lastheard_start_beacon_upon_startup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_lastheard_start_beacon_upon_startup.Name = "label_what_is_lastheard_start_beacon_upon_startup";
            label_what_is_lastheard_start_beacon_upon_startup.Size = new System.Drawing.Size(19, 13);
            label_what_is_lastheard_start_beacon_upon_startup.TabIndex = 383;
            label_what_is_lastheard_start_beacon_upon_startup.Text = "(?)";
            label_what_is_lastheard_start_beacon_upon_startup.Click += label_what_is_lastheard_start_beacon_upon_startup_Click;
            // 
            // checkbox_lastheard_start_beacon_upon_startup
            // 
            checkbox_lastheard_start_beacon_upon_startup.AutoSize = true;
            checkbox_lastheard_start_beacon_upon_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_lastheard_start_beacon_upon_startup.Location = new System.Drawing.Point(442, 136);
            checkbox_lastheard_start_beacon_upon_startup.Margin = new System.Windows.Forms.Padding(2);
            checkbox_lastheard_start_beacon_upon_startup.Name = "checkbox_lastheard_start_beacon_upon_startup";
            checkbox_lastheard_start_beacon_upon_startup.Size = new System.Drawing.Size(149, 17);
            checkbox_lastheard_start_beacon_upon_startup.TabIndex = 382;
            checkbox_lastheard_start_beacon_upon_startup.Text = "Start beacon upon startup";
            checkbox_lastheard_start_beacon_upon_startup.UseVisualStyleBackColor = true;
            // 
            // label_what_is_lastheard_show_last_known_locator
            // 
            label_what_is_lastheard_show_last_known_locator.AutoSize = true;
            label_what_is_lastheard_show_last_known_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_lastheard_show_last_known_locator.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_lastheard_show_last_known_locator.Location = new System.Drawing.Point(419, 108);
            label_what_is_lastheard_show_last_known_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_lastheard_show_last_known_locator.Name = "label_what_is_lastheard_show_last_known_locator";
            label_what_is_lastheard_show_last_known_locator.Size = new System.Drawing.Size(19, 13);
            label_what_is_lastheard_show_last_known_locator.TabIndex = 381;
            label_what_is_lastheard_show_last_known_locator.Text = "(?)";
            label_what_is_lastheard_show_last_known_locator.Click += label_what_is_lastheard_show_last_known_locator_Click;
            // 
            // checkbox_lastheard_show_last_known_locator
            // 
            checkbox_lastheard_show_last_known_locator.AutoSize = true;
            checkbox_lastheard_show_last_known_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_lastheard_show_last_known_locator.Location = new System.Drawing.Point(442, 108);
            checkbox_lastheard_show_last_known_locator.Margin = new System.Windows.Forms.Padding(2);
            checkbox_lastheard_show_last_known_locator.Name = "checkbox_lastheard_show_last_known_locator";
            checkbox_lastheard_show_last_known_locator.Size = new System.Drawing.Size(142, 17);
            checkbox_lastheard_show_last_known_locator.TabIndex = 380;
            checkbox_lastheard_show_last_known_locator.Text = "Show last known locator";
            checkbox_lastheard_show_last_known_locator.UseVisualStyleBackColor = true;
            // 
            // label_what_is_lastheard_time_diff_view
            // 
            label_what_is_lastheard_time_diff_view.AutoSize = true;
            label_what_is_lastheard_time_diff_view.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_lastheard_time_diff_view.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_lastheard_time_diff_view.Location = new System.Drawing.Point(419, 80);
            label_what_is_lastheard_time_diff_view.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_lastheard_time_diff_view.Name = "label_what_is_lastheard_time_diff_view";
            label_what_is_lastheard_time_diff_view.Size = new System.Drawing.Size(19, 13);
            label_what_is_lastheard_time_diff_view.TabIndex = 379;
            label_what_is_lastheard_time_diff_view.Text = "(?)";
            label_what_is_lastheard_time_diff_view.Click += label_what_is_lastheard_time_diff_view_Click;
            // 
            // checkbox_lastheard_time_diff_view
            // 
            checkbox_lastheard_time_diff_view.AutoSize = true;
            checkbox_lastheard_time_diff_view.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_lastheard_time_diff_view.Location = new System.Drawing.Point(442, 79);
            checkbox_lastheard_time_diff_view.Margin = new System.Windows.Forms.Padding(2);
            checkbox_lastheard_time_diff_view.Name = "checkbox_lastheard_time_diff_view";
            checkbox_lastheard_time_diff_view.Size = new System.Drawing.Size(91, 17);
            checkbox_lastheard_time_diff_view.TabIndex = 378;
            checkbox_lastheard_time_diff_view.Text = "Time diff view";
            checkbox_lastheard_time_diff_view.UseVisualStyleBackColor = true;
            // 
            // label_what_is_load_last_heard_history
            // 
            label_what_is_load_last_heard_history.AutoSize = true;
            label_what_is_load_last_heard_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_load_last_heard_history.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_load_last_heard_history.Location = new System.Drawing.Point(419, 53);
            label_what_is_load_last_heard_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_load_last_heard_history.Name = "label_what_is_load_last_heard_history";
            label_what_is_load_last_heard_history.Size = new System.Drawing.Size(19, 13);
            label_what_is_load_last_heard_history.TabIndex = 113;
            label_what_is_load_last_heard_history.Text = "(?)";
            label_what_is_load_last_heard_history.Click += label_what_is_load_last_heard_history_Click;
            // 
            // textbox_slot_size_hz
            // 
            textbox_slot_size_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_slot_size_hz.Location = new System.Drawing.Point(101, 131);
            textbox_slot_size_hz.Margin = new System.Windows.Forms.Padding(2);
            textbox_slot_size_hz.Name = "textbox_slot_size_hz";
            textbox_slot_size_hz.Size = new System.Drawing.Size(189, 20);
            textbox_slot_size_hz.TabIndex = 126;
            // 
            // label_slot_size_hz_help
            // 
            label_slot_size_hz_help.AutoSize = true;
            label_slot_size_hz_help.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_slot_size_hz_help.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_slot_size_hz_help.Location = new System.Drawing.Point(294, 137);
            label_slot_size_hz_help.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_slot_size_hz_help.Name = "label_slot_size_hz_help";
            label_slot_size_hz_help.Size = new System.Drawing.Size(19, 13);
            label_slot_size_hz_help.TabIndex = 124;
            label_slot_size_hz_help.Text = "(?)";
            label_slot_size_hz_help.Click += label_slot_size_hz_help_Click;
            // 
            // label_slot_size_hz
            // 
            label_slot_size_hz.AutoSize = true;
            label_slot_size_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_slot_size_hz.Location = new System.Drawing.Point(8, 136);
            label_slot_size_hz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_slot_size_hz.Name = "label_slot_size_hz";
            label_slot_size_hz.Size = new System.Drawing.Size(66, 13);
            label_slot_size_hz.TabIndex = 125;
            label_slot_size_hz.Text = "Slot size (hz)";
            label_slot_size_hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkbox_load_last_heard_history
            // 
            checkbox_load_last_heard_history.AutoSize = true;
            checkbox_load_last_heard_history.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_load_last_heard_history.Location = new System.Drawing.Point(442, 53);
            checkbox_load_last_heard_history.Name = "checkbox_load_last_heard_history";
            checkbox_load_last_heard_history.Size = new System.Drawing.Size(132, 17);
            checkbox_load_last_heard_history.TabIndex = 123;
            checkbox_load_last_heard_history.Text = "Load last heard history";
            checkbox_load_last_heard_history.UseVisualStyleBackColor = true;
            // 
            // textbox_digipeat_via
            // 
            textbox_digipeat_via.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_digipeat_via.Location = new System.Drawing.Point(101, 78);
            textbox_digipeat_via.Margin = new System.Windows.Forms.Padding(2);
            textbox_digipeat_via.Name = "textbox_digipeat_via";
            textbox_digipeat_via.Size = new System.Drawing.Size(189, 20);
            textbox_digipeat_via.TabIndex = 117;
            textbox_digipeat_via.TextChanged += textbox_digipeat_via_TextChanged;
            // 
            // combobox_cq_slot_wait_wait_seconds
            // 
            combobox_cq_slot_wait_wait_seconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_cq_slot_wait_wait_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_cq_slot_wait_wait_seconds.FormattingEnabled = true;
            combobox_cq_slot_wait_wait_seconds.Items.AddRange(new object[] { "60", "120", "180", "240", "300", "600", "1200", "1800", "3600" });
            combobox_cq_slot_wait_wait_seconds.Location = new System.Drawing.Point(179, 105);
            combobox_cq_slot_wait_wait_seconds.Margin = new System.Windows.Forms.Padding(2);
            combobox_cq_slot_wait_wait_seconds.Name = "combobox_cq_slot_wait_wait_seconds";
            combobox_cq_slot_wait_wait_seconds.Size = new System.Drawing.Size(111, 21);
            combobox_cq_slot_wait_wait_seconds.TabIndex = 117;
            // 
            // combobox_beacon_interval
            // 
            combobox_beacon_interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combobox_beacon_interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            combobox_beacon_interval.FormattingEnabled = true;
            combobox_beacon_interval.Items.AddRange(new object[] { "15", "20", "30", "45", "60", "90", "120", "180" });
            combobox_beacon_interval.Location = new System.Drawing.Point(166, 50);
            combobox_beacon_interval.Margin = new System.Windows.Forms.Padding(2);
            combobox_beacon_interval.Name = "combobox_beacon_interval";
            combobox_beacon_interval.Size = new System.Drawing.Size(124, 21);
            combobox_beacon_interval.TabIndex = 54;
            // 
            // label_digipeat_via
            // 
            label_digipeat_via.AutoSize = true;
            label_digipeat_via.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_digipeat_via.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_digipeat_via.Location = new System.Drawing.Point(294, 81);
            label_digipeat_via.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_digipeat_via.Name = "label_digipeat_via";
            label_digipeat_via.Size = new System.Drawing.Size(19, 13);
            label_digipeat_via.TabIndex = 122;
            label_digipeat_via.Text = "(?)";
            label_digipeat_via.Click += label_digipeat_via_Click;
            // 
            // label_beacon_cq_digipeat_via
            // 
            label_beacon_cq_digipeat_via.AutoSize = true;
            label_beacon_cq_digipeat_via.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_beacon_cq_digipeat_via.Location = new System.Drawing.Point(7, 81);
            label_beacon_cq_digipeat_via.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_beacon_cq_digipeat_via.Name = "label_beacon_cq_digipeat_via";
            label_beacon_cq_digipeat_via.Size = new System.Drawing.Size(63, 13);
            label_beacon_cq_digipeat_via.TabIndex = 116;
            label_beacon_cq_digipeat_via.Text = "Digipeat via";
            // 
            // label_skip_cq_slot_selector
            // 
            label_skip_cq_slot_selector.AutoSize = true;
            label_skip_cq_slot_selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_skip_cq_slot_selector.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_skip_cq_slot_selector.Location = new System.Drawing.Point(419, 25);
            label_skip_cq_slot_selector.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_skip_cq_slot_selector.Name = "label_skip_cq_slot_selector";
            label_skip_cq_slot_selector.Size = new System.Drawing.Size(19, 13);
            label_skip_cq_slot_selector.TabIndex = 121;
            label_skip_cq_slot_selector.Text = "(?)";
            label_skip_cq_slot_selector.Click += label_skip_cq_slot_selector_Click;
            // 
            // label_cq_slot_wait_seconds
            // 
            label_cq_slot_wait_seconds.AutoSize = true;
            label_cq_slot_wait_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_cq_slot_wait_seconds.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_cq_slot_wait_seconds.Location = new System.Drawing.Point(294, 108);
            label_cq_slot_wait_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_cq_slot_wait_seconds.Name = "label_cq_slot_wait_seconds";
            label_cq_slot_wait_seconds.Size = new System.Drawing.Size(19, 13);
            label_cq_slot_wait_seconds.TabIndex = 115;
            label_cq_slot_wait_seconds.Text = "(?)";
            label_cq_slot_wait_seconds.Click += label_cq_slot_wait_seconds_Click;
            // 
            // checkbox_skip_cq_slot_selector
            // 
            checkbox_skip_cq_slot_selector.AutoSize = true;
            checkbox_skip_cq_slot_selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_skip_cq_slot_selector.Location = new System.Drawing.Point(442, 26);
            checkbox_skip_cq_slot_selector.Name = "checkbox_skip_cq_slot_selector";
            checkbox_skip_cq_slot_selector.Size = new System.Drawing.Size(106, 17);
            checkbox_skip_cq_slot_selector.TabIndex = 120;
            checkbox_skip_cq_slot_selector.Text = "Skip slot selector";
            checkbox_skip_cq_slot_selector.UseVisualStyleBackColor = true;
            // 
            // label_cq_slow_wait_time_seconds
            // 
            label_cq_slow_wait_time_seconds.AutoSize = true;
            label_cq_slow_wait_time_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_cq_slow_wait_time_seconds.Location = new System.Drawing.Point(8, 108);
            label_cq_slow_wait_time_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_cq_slow_wait_time_seconds.Name = "label_cq_slow_wait_time_seconds";
            label_cq_slow_wait_time_seconds.Size = new System.Drawing.Size(136, 13);
            label_cq_slow_wait_time_seconds.TabIndex = 116;
            label_cq_slow_wait_time_seconds.Text = "CQ Slot wait time (seconds)";
            // 
            // label_beacon_interval_minutes
            // 
            label_beacon_interval_minutes.AutoSize = true;
            label_beacon_interval_minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_beacon_interval_minutes.Location = new System.Drawing.Point(7, 53);
            label_beacon_interval_minutes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_beacon_interval_minutes.Name = "label_beacon_interval_minutes";
            label_beacon_interval_minutes.Size = new System.Drawing.Size(126, 13);
            label_beacon_interval_minutes.TabIndex = 50;
            label_beacon_interval_minutes.Text = "Beacon interval (minutes)";
            // 
            // label_what_is_beacon_interval
            // 
            label_what_is_beacon_interval.AutoSize = true;
            label_what_is_beacon_interval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_what_is_beacon_interval.ForeColor = System.Drawing.SystemColors.HotTrack;
            label_what_is_beacon_interval.Location = new System.Drawing.Point(294, 53);
            label_what_is_beacon_interval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_what_is_beacon_interval.Name = "label_what_is_beacon_interval";
            label_what_is_beacon_interval.Size = new System.Drawing.Size(19, 13);
            label_what_is_beacon_interval.TabIndex = 53;
            label_what_is_beacon_interval.Text = "(?)";
            label_what_is_beacon_interval.Click += label_what_is_beacon_interval_Click;
            // 
            // tab_dxcluster
            // 
            tab_dxcluster.Controls.Add(groupbox_dx_cluster_uploads);
            tab_dxcluster.Location = new System.Drawing.Point(4, 22);
            tab_dxcluster.Name = "tab_dxcluster";
            tab_dxcluster.Padding = new System.Windows.Forms.Padding(3);
            tab_dxcluster.Size = new System.Drawing.Size(776, 454);
            tab_dxcluster.TabIndex = 6;
            tab_dxcluster.Text = "DX Cluster";
            tab_dxcluster.UseVisualStyleBackColor = true;
            // 
            // groupbox_dx_cluster_uploads
            // 
            groupbox_dx_cluster_uploads.Controls.Add(button_dxcluster_test);
            groupbox_dx_cluster_uploads.Controls.Add(checkbox_dxcluster_enabled);
            groupbox_dx_cluster_uploads.Controls.Add(textbox_dxcluster_password);
            groupbox_dx_cluster_uploads.Controls.Add(label_dxcluster_password);
            groupbox_dx_cluster_uploads.Controls.Add(textbox_dxcluster_username);
            groupbox_dx_cluster_uploads.Controls.Add(label_dxcluster_username);
            groupbox_dx_cluster_uploads.Controls.Add(label_dxcluster_host);
            groupbox_dx_cluster_uploads.Controls.Add(textbox_dxcluster_port);
            groupbox_dx_cluster_uploads.Controls.Add(textbox_dxcluster_host);
            groupbox_dx_cluster_uploads.Controls.Add(label_dxcluster_port);
            groupbox_dx_cluster_uploads.Controls.Add(label_dxcluster_password_help);
            groupbox_dx_cluster_uploads.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupbox_dx_cluster_uploads.Location = new System.Drawing.Point(8, 6);
            groupbox_dx_cluster_uploads.Name = "groupbox_dx_cluster_uploads";
            groupbox_dx_cluster_uploads.Size = new System.Drawing.Size(762, 188);
            groupbox_dx_cluster_uploads.TabIndex = 149;
            groupbox_dx_cluster_uploads.TabStop = false;
            groupbox_dx_cluster_uploads.Text = "DX Cluster uploads";
            // 
            // button_dxcluster_test
            // 
            button_dxcluster_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button_dxcluster_test.Location = new System.Drawing.Point(311, 129);
            button_dxcluster_test.Margin = new System.Windows.Forms.Padding(2);
            button_dxcluster_test.Name = "button_dxcluster_test";
            button_dxcluster_test.Size = new System.Drawing.Size(151, 37);
            button_dxcluster_test.TabIndex = 146;
            button_dxcluster_test.Text = "TEST";
            button_dxcluster_test.UseVisualStyleBackColor = true;
            button_dxcluster_test.Click += button_dxcluster_test_Click;
            // 
            // checkbox_dxcluster_enabled
            // 
            checkbox_dxcluster_enabled.AutoSize = true;
            checkbox_dxcluster_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkbox_dxcluster_enabled.Location = new System.Drawing.Point(9, 24);
            checkbox_dxcluster_enabled.Name = "checkbox_dxcluster_enabled";
            checkbox_dxcluster_enabled.Size = new System.Drawing.Size(59, 17);
            checkbox_dxcluster_enabled.TabIndex = 151;
            checkbox_dxcluster_enabled.Text = "Enable";
            checkbox_dxcluster_enabled.UseVisualStyleBackColor = true;
            checkbox_dxcluster_enabled.CheckedChanged += checkbox_dxcluster_enabled_CheckedChanged;
            // 
            // textbox_dxcluster_password
            // 
            textbox_dxcluster_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textbox_dxcluster_password.Location = new System.Drawing.Point(483, 87);
            textbox_dxcluster_password.Margin = new System.Windows.Forms.Padding(2);
            textbox_dxcluster_password.Name = "textbox_dxcluster_password";
            textbox_dxcluster_password.Size = new System.Drawing.Size(221, 20);
            textbox_dxcluster_password.TabIndex = 150;
            // 
            // label_dxcluster_password
            // 
            label_dxcluster_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_dxcluster_password.Location = new System.Drawing.Point(390, 90);
            label_dxcluster_password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label_dxcluster_password.Name = "label_dxcluster_password";
            label_dxcluster_password.Size = new System.Drawing.Size(89, 13);
            label_dxcluster_password.TabIndex = 149;
            label_dxcluster_password.Text = "Password";
            label_dxcluster_password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_dxcluster_username
            // 
            textbox_dxcluster_username.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        }
    }
}
