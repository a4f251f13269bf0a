/*
 * Lays out the settings dialog's backup, misc and secondary-logger controls, wires their handlers,
 * then resumes the suspended layouts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Ends with ResumeLayout(false) calls, so layout runs after all the properties above are
        /// set.
        /// </summary>
        private void InitializeComponentPart6()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form4));
            this.label_open_backup_directory.AutoSize = true;
            this.label_open_backup_directory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_open_backup_directory.ForeColor = SystemColors.HotTrack;
            this.label_open_backup_directory.Location = new Point(497, 78);
            this.label_open_backup_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_open_backup_directory.Name = "label_open_backup_directory";
            this.label_open_backup_directory.Size = new Size(69, 13);
            this.label_open_backup_directory.TabIndex = 125;
            this.label_open_backup_directory.Text = "Click to open";
            this.label_open_backup_directory.Click += new EventHandler(this.label_open_backup_directory_Click);
            // 
            // label_backup_progress
            // 
            this.label_backup_progress.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_backup_progress.Location = new Point(224, 138);
            this.label_backup_progress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_progress.Name = "label_backup_progress";
            this.label_backup_progress.Size = new Size(143, 13);
            this.label_backup_progress.TabIndex = 153;
            this.label_backup_progress.Text = "Backup progress";
            this.label_backup_progress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textbox_backup_directory
            // 
            this.textbox_backup_directory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textbox_backup_directory.Location = new Point(150, 74);
            this.textbox_backup_directory.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_backup_directory.Name = "textbox_backup_directory";
            this.textbox_backup_directory.Size = new Size(334, 20);
            this.textbox_backup_directory.TabIndex = 152;
            this.textbox_backup_directory.Click += new EventHandler(this.textbox_backup_directory_Click);
            // 
            // label_backup_directory
            // 
            this.label_backup_directory.AutoSize = true;
            this.label_backup_directory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_backup_directory.Location = new Point(28, 78);
            this.label_backup_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_directory.Name = "label_backup_directory";
            this.label_backup_directory.Size = new Size(87, 13);
            this.label_backup_directory.TabIndex = 151;
            this.label_backup_directory.Text = "Backup directory";
            // 
            // label_backup_retention
            // 
            this.label_backup_retention.AutoSize = true;
            this.label_backup_retention.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_backup_retention.Location = new Point(28, 51);
            this.label_backup_retention.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_retention.Name = "label_backup_retention";
            this.label_backup_retention.Size = new Size(96, 13);
            this.label_backup_retention.TabIndex = 150;
            this.label_backup_retention.Text = "Retention (copies):";
            // 
            // combobox_backup_retention_copies
            // 
            this.combobox_backup_retention_copies.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_backup_retention_copies.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combobox_backup_retention_copies.FormattingEnabled = true;
            this.combobox_backup_retention_copies.Items.AddRange(new object[13]
            {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10",
                "15",
                "20",
                "30"
            });
            this.combobox_backup_retention_copies.Location = new Point(150, 48);
            this.combobox_backup_retention_copies.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_backup_retention_copies.Name = "combobox_backup_retention_copies";
            this.combobox_backup_retention_copies.Size = new Size(60, 21);
            this.combobox_backup_retention_copies.TabIndex = 149;
            // 
            // button_backup_now
            // 
            this.button_backup_now.BackColor = Color.PowderBlue;
            this.button_backup_now.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_backup_now.Location = new Point(227, 108);
            this.button_backup_now.Margin = new System.Windows.Forms.Padding(2);
            this.button_backup_now.Name = "button_backup_now";
            this.button_backup_now.Size = new Size(140, 26);
            this.button_backup_now.TabIndex = 148;
            this.button_backup_now.Text = "BACKUP NOW";
            this.button_backup_now.UseVisualStyleBackColor = false;
            this.button_backup_now.Click += new EventHandler(this.button_backup_now_Click);
            // 
            // label_what_is_automatic_backup
            // 
            this.label_what_is_automatic_backup.AutoSize = true;
            this.label_what_is_automatic_backup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_what_is_automatic_backup.ForeColor = SystemColors.HotTrack;
            this.label_what_is_automatic_backup.Location = new Point(8, 23);
            this.label_what_is_automatic_backup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_automatic_backup.Name = "label_what_is_automatic_backup";
            this.label_what_is_automatic_backup.Size = new Size(19, 13);
            this.label_what_is_automatic_backup.TabIndex = 117;
            this.label_what_is_automatic_backup.Text = "(?)";
            this.label_what_is_automatic_backup.Click += new EventHandler(this.label_what_is_automatic_backup_Click);
            // 
            // checkbox_enable_automatic_backup
            // 
            this.checkbox_enable_automatic_backup.AutoSize = true;
            this.checkbox_enable_automatic_backup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkbox_enable_automatic_backup.Location = new Point(31, 23);
            this.checkbox_enable_automatic_backup.Name = "checkbox_enable_automatic_backup";
            this.checkbox_enable_automatic_backup.Size = new Size(158, 17);
            this.checkbox_enable_automatic_backup.TabIndex = 0;
            this.checkbox_enable_automatic_backup.Text = "Automatic backup upon exit";
            this.checkbox_enable_automatic_backup.UseVisualStyleBackColor = true;
            // 
            // groupbox_misc
            // 
            this.groupbox_misc.Controls.Add((Control)this.label_linux_installation_guide);
            this.groupbox_misc.Controls.Add((Control)this.checkbox_check_for_updates);
            this.groupbox_misc.Controls.Add((Control)this.label_linux_compatible_mode);
            this.groupbox_misc.Controls.Add((Control)this.checkbox_linux_compatible_mode);
            this.groupbox_misc.Controls.Add((Control)this.label_debug_mode);
            this.groupbox_misc.Controls.Add((Control)this.checkbox_debug_mode);
            this.groupbox_misc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupbox_misc.Location = new Point(8, 306);
            this.groupbox_misc.Name = "groupbox_misc";
            this.groupbox_misc.Size = new Size(596, 118);
            this.groupbox_misc.TabIndex = 118;
            this.groupbox_misc.TabStop = false;
            this.groupbox_misc.Text = "Misc.";
            // 
            // label_linux_installation_guide
            // 
            this.label_linux_installation_guide.AutoSize = true;
            this.label_linux_installation_guide.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_linux_installation_guide.ForeColor = SystemColors.HotTrack;
            this.label_linux_installation_guide.Location = new Point(45, 91);
            this.label_linux_installation_guide.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_linux_installation_guide.Name = "label_linux_installation_guide";
            this.label_linux_installation_guide.Size = new Size(127, 13);
            this.label_linux_installation_guide.TabIndex = 124;
            this.label_linux_installation_guide.Text = "Click for Installation guide";
            this.label_linux_installation_guide.Click += new EventHandler(this.label_linux_installation_guide_Click);
            // 
            // checkbox_check_for_updates
            // 
            this.checkbox_check_for_updates.AutoSize = true;
            this.checkbox_check_for_updates.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkbox_check_for_updates.Location = new Point(31, 49);
            this.checkbox_check_for_updates.Name = "checkbox_check_for_updates";
            this.checkbox_check_for_updates.Size = new Size(146, 17);
            this.checkbox_check_for_updates.TabIndex = 120;
            this.checkbox_check_for_updates.Text = "Check for VarAC updates";
            this.checkbox_check_for_updates.UseVisualStyleBackColor = true;
            // 
            // label_linux_compatible_mode
            // 
            this.label_linux_compatible_mode.AutoSize = true;
            this.label_linux_compatible_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_linux_compatible_mode.ForeColor = SystemColors.HotTrack;
            this.label_linux_compatible_mode.Location = new Point(9, 74);
            this.label_linux_compatible_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_linux_compatible_mode.Name = "label_linux_compatible_mode";
            this.label_linux_compatible_mode.Size = new Size(19, 13);
            this.label_linux_compatible_mode.TabIndex = 119;
            this.label_linux_compatible_mode.Text = "(?)";
            this.label_linux_compatible_mode.Click += new EventHandler(this.label_linux_compatible_mode_Click);
            // 
            // checkbox_linux_compatible_mode
            // 
            this.checkbox_linux_compatible_mode.AutoSize = true;
            this.checkbox_linux_compatible_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkbox_linux_compatible_mode.Location = new Point(31, 75);
            this.checkbox_linux_compatible_mode.Name = "checkbox_linux_compatible_mode";
            this.checkbox_linux_compatible_mode.Size = new Size(134, 17);
            this.checkbox_linux_compatible_mode.TabIndex = 118;
            this.checkbox_linux_compatible_mode.Text = "Linux compatible mode";
            this.checkbox_linux_compatible_mode.UseVisualStyleBackColor = true;
            // 
            // label_debug_mode
            // 
            this.label_debug_mode.AutoSize = true;
            this.label_debug_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_debug_mode.ForeColor = SystemColors.HotTrack;
            this.label_debug_mode.Location = new Point(9, 23);
            this.label_debug_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_debug_mode.Name = "label_debug_mode";
            this.label_debug_mode.Size = new Size(19, 13);
            this.label_debug_mode.TabIndex = 117;
            this.label_debug_mode.Text = "(?)";
            this.label_debug_mode.Click += new EventHandler(this.label_debug_mode_Click);
            // 
            // checkbox_debug_mode
            // 
            this.checkbox_debug_mode.AutoSize = true;
            this.checkbox_debug_mode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkbox_debug_mode.Location = new Point(31, 23);
            this.checkbox_debug_mode.Name = "checkbox_debug_mode";
            this.checkbox_debug_mode.Size = new Size(121, 17);
            this.checkbox_debug_mode.TabIndex = 0;
            this.checkbox_debug_mode.Text = "Enable debug mode";
            this.checkbox_debug_mode.UseVisualStyleBackColor = true;
            // 
            // label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf
            // 
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.AutoSize = true;
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.ForeColor = SystemColors.HotTrack;
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Location = new Point(9, 47);
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Name = "label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf";
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Size = new Size(19, 13);
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.TabIndex = 151;
            this.label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf.Text = "(?)";
            // 
            // checkbox_exchange_callid_snr_after_qsy_from_cf
            // 
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.AutoSize = true;
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.Location = new Point(30, 47);
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.Name = "checkbox_exchange_callid_snr_after_qsy_from_cf";
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.Size = new Size(243, 17);
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.TabIndex = 150;
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.Text = "Exchange Call ID and SNR after QSY from CF";
            this.checkbox_exchange_callid_snr_after_qsy_from_cf.UseVisualStyleBackColor = true;
            // 
            // combobox_logger_app_secondary
            // 
            this.combobox_logger_app_secondary.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combobox_logger_app_secondary.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.combobox_logger_app_secondary.FormattingEnabled = true;
            this.combobox_logger_app_secondary.Items.AddRange(new object[10]
            {
                "NONE",
                "DXKeeper(TCP)",
                "HRD_Logbook(UDP)",
                "Log4OM(UDP)",
                "N1MM(UDP)",
                "N3FJP(TCP)",
                "Swisslog(TCP)",
                "UcxLog(UDP)",
                "Winlog32(UDP)",
                "Logger32(TCP)"
            });
            this.combobox_logger_app_secondary.Location = new Point(143, 113);
            this.combobox_logger_app_secondary.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_logger_app_secondary.Name = "combobox_logger_app_secondary";
            this.combobox_logger_app_secondary.Size = new Size(155, 21);
            this.combobox_logger_app_secondary.TabIndex = 141;
            this.combobox_logger_app_secondary.SelectedIndexChanged += new EventHandler(this.combobox_logger_app_secondary_SelectedIndexChanged);
            // 
            // label_send_log_to_secondary
            // 
            this.label_send_log_to_secondary.AutoSize = true;
            this.label_send_log_to_secondary.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_send_log_to_secondary.Location = new Point(7, 116);
            this.label_send_log_to_secondary.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_send_log_to_secondary.Name = "label_send_log_to_secondary";
            this.label_send_log_to_secondary.Size = new Size(121, 13);
            this.label_send_log_to_secondary.TabIndex = 147;
            this.label_send_log_to_secondary.Text = "Send log to (Secondary)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(305, 117);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 146;
            this.label2.Text = "IP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(451, 116);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(26, 13);
            this.label3.TabIndex = 145;
            this.label3.Text = "Port";
            // 
            // textbox_logger_app_ip_secondary
            // 
            this.textbox_logger_app_ip_secondary.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textbox_logger_app_ip_secondary.Location = new Point(323, 113);
            this.textbox_logger_app_ip_secondary.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_logger_app_ip_secondary.Name = "textbox_logger_app_ip_secondary";
            this.textbox_logger_app_ip_secondary.Size = new Size(109, 20);
            this.textbox_logger_app_ip_secondary.TabIndex = 144;
            // 
            // textbox_logger_app_port_secondary
            // 
            this.textbox_logger_app_port_secondary.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textbox_logger_app_port_secondary.Location = new Point(482, 113);
            this.textbox_logger_app_port_secondary.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_logger_app_port_secondary.Name = "textbox_logger_app_port_secondary";
            this.textbox_logger_app_port_secondary.Size = new Size(87, 20);
            this.textbox_logger_app_port_secondary.TabIndex = 143;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(620, 530);
            this.Controls.Add((Control)this.tab_control_settings);
            this.Controls.Add((Control)this.button_config_save);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new FormClosingEventHandler(this.Form4_Closing);
            this.Load += new EventHandler(this.Form4_Load);
            this.tab_control_settings.ResumeLayout(false);
            this.tab_rig.ResumeLayout(false);
            this.groupbox_hamlib_rigctld.ResumeLayout(false);
            this.groupbox_hamlib_rigctld.PerformLayout();
            this.groupbox_flrig.ResumeLayout(false);
            this.groupbox_flrig.PerformLayout();
            this.groupbox_dtr_rts.ResumeLayout(false);
            this.groupbox_dtr_rts.PerformLayout();
            this.groupbox_cat_configuration.ResumeLayout(false);
            this.groupbox_cat_configuration.PerformLayout();
            this.groupbox_ptt_configuration.ResumeLayout(false);
            this.groupbox_ptt_configuration.PerformLayout();
            this.groupbox_frequency_control.ResumeLayout(false);
            this.groupbox_frequency_control.PerformLayout();
            this.groupbox_omnirig.ResumeLayout(false);
            this.groupbox_omnirig.PerformLayout();
            this.tab_logging.ResumeLayout(false);
            this.groupbox_pskreporter.ResumeLayout(false);
            this.groupbox_pskreporter.PerformLayout();
            this.groupbox_logging.ResumeLayout(false);
            this.groupbox_logging.PerformLayout();
            this.tab_vara.ResumeLayout(false);
            this.tab_vara.PerformLayout();
            this.groupbox_vara_modem_configuration.ResumeLayout(false);
            this.groupbox_vara_modem_configuration.PerformLayout();
            this.tab_qso.ResumeLayout(false);
            this.groupbox_qsy.ResumeLayout(false);
            this.groupbox_qsy.PerformLayout();
            this.groupbox_path_finder.ResumeLayout(false);
            this.groupbox_path_finder.PerformLayout();
            this.groupbox_vmail.ResumeLayout(false);
            this.groupbox_vmail.PerformLayout();
            this.groupbox_qso_configuration.ResumeLayout(false);
            this.groupbox_qso_configuration.PerformLayout();
            this.groupbox_file_transfer.ResumeLayout(false);
            this.groupbox_file_transfer.PerformLayout();
            this.tab_cq_beacon.ResumeLayout(false);
            this.groupbox_beacon_cqs.ResumeLayout(false);
            this.groupbox_beacon_cqs.PerformLayout();
            this.tab_dxcluster.ResumeLayout(false);
            this.groupbox_dx_cluster_uploads.ResumeLayout(false);
            this.groupbox_dx_cluster_uploads.PerformLayout();
            this.tab_gps.ResumeLayout(false);
            this.groupbox_gps.ResumeLayout(false);
            this.groupbox_gps.PerformLayout();
            this.tab_hamplay.ResumeLayout(false);
            this.groupbox_hamplay.ResumeLayout(false);
            this.groupbox_hamplay.PerformLayout();
            this.tab_emcomm.ResumeLayout(false);
            this.tab_emcomm.PerformLayout();
            this.groupbox_emcomm.ResumeLayout(false);
            this.groupbox_emcomm.PerformLayout();
            this.tab_email.ResumeLayout(false);
            this.groupbox_email_configuration.ResumeLayout(false);
            this.groupbox_email_configuration.PerformLayout();
            this.groupbox_email_gateway.ResumeLayout(false);
            this.groupbox_email_gateway.PerformLayout();
            this.tab_misc.ResumeLayout(false);
            this.groupbox_qsl_card.ResumeLayout(false);
            this.groupbox_qsl_card.PerformLayout();
            ((ISupportInitialize)picturebox_qsl_card_preview).EndInit();
            this.groupbox_backup.ResumeLayout(false);
            this.groupbox_backup.PerformLayout();
            this.groupbox_misc.ResumeLayout(false);
            this.groupbox_misc.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
