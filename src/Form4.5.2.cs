/*
 * Sets position, size, font, fixed item lists and event handlers for the settings form's PTT,
 * frequency control, OmniRig, logging, PSKReporter and VARA controls.
 */
using Modem;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Media;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VarAC.Utilities;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static VarAC.ARIMAPlugin;
using static VarAC.Form1;
using Timer = System.Windows.Forms.Timer;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Group boxes and tabs take their children through Controls.Add, so each child's Location
        /// is measured from its container, not from the form.
        /// </summary>
        private void InitializeComponentPart2()
        {
			this.combobox_rig_ptt.Location = new System.Drawing.Point(55, 17);
			this.combobox_rig_ptt.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_rig_ptt.Name = "combobox_rig_ptt";
			this.combobox_rig_ptt.Size = new System.Drawing.Size(203, 21);
			this.combobox_rig_ptt.TabIndex = 40;
			this.button_ptt_off.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_ptt_off.Location = new System.Drawing.Point(165, 94);
			this.button_ptt_off.Margin = new System.Windows.Forms.Padding(2);
			this.button_ptt_off.Name = "button_ptt_off";
			this.button_ptt_off.Size = new System.Drawing.Size(93, 25);
			this.button_ptt_off.TabIndex = 108;
			this.button_ptt_off.Text = "PTT OFF";
			this.button_ptt_off.UseVisualStyleBackColor = true;
			this.button_ptt_off.Click += new System.EventHandler(this.button_ptt_off_Click);
			this.radiobutton_ptt_cat.AutoSize = true;
			this.radiobutton_ptt_cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_cat.Location = new System.Drawing.Point(5, 19);
			this.radiobutton_ptt_cat.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_cat.Name = "radiobutton_ptt_cat";
			this.radiobutton_ptt_cat.Size = new System.Drawing.Size(46, 17);
			this.radiobutton_ptt_cat.TabIndex = 43;
			this.radiobutton_ptt_cat.Text = "CAT";
			this.radiobutton_ptt_cat.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_cat.Click += new System.EventHandler(this.radiobutton_ptt_cat_Click);
			//
			// button_ptt_on
			//
			this.button_ptt_on.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_ptt_on.Location = new System.Drawing.Point(53, 94);
			this.button_ptt_on.Margin = new System.Windows.Forms.Padding(2);
			this.button_ptt_on.Name = "button_ptt_on";
			this.button_ptt_on.Size = new System.Drawing.Size(96, 25);
			this.button_ptt_on.TabIndex = 107;
			this.button_ptt_on.Text = "PTT ON";
			this.button_ptt_on.UseVisualStyleBackColor = true;
			this.button_ptt_on.Click += new System.EventHandler(this.button_ptt_on_Click);
			//
			// radiobutton_ptt_hamlib
			//
			this.radiobutton_ptt_hamlib.AutoSize = true;
			this.radiobutton_ptt_hamlib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_hamlib.Location = new System.Drawing.Point(5, 69);
			this.radiobutton_ptt_hamlib.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_hamlib.Name = "radiobutton_ptt_hamlib";
			this.radiobutton_ptt_hamlib.Size = new System.Drawing.Size(57, 17);
			this.radiobutton_ptt_hamlib.TabIndex = 110;
			this.radiobutton_ptt_hamlib.Text = "Hamlib";
			this.radiobutton_ptt_hamlib.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_hamlib.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_hamlib_CheckedChanged);
			//
			// radiobutton_ptt_none
			//
			this.radiobutton_ptt_none.AutoSize = true;
			this.radiobutton_ptt_none.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_none.Location = new System.Drawing.Point(187, 69);
			this.radiobutton_ptt_none.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_none.Name = "radiobutton_ptt_none";
			this.radiobutton_ptt_none.Size = new System.Drawing.Size(51, 17);
			this.radiobutton_ptt_none.TabIndex = 71;
			this.radiobutton_ptt_none.Text = "None";
			this.radiobutton_ptt_none.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_none.Click += new System.EventHandler(this.radiobutton_ptt_vox_Click);
			//
			// radiobutton_ptt_dtr_rts
			//
			this.radiobutton_ptt_dtr_rts.AutoSize = true;
			this.radiobutton_ptt_dtr_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_dtr_rts.Location = new System.Drawing.Point(187, 45);
			this.radiobutton_ptt_dtr_rts.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_dtr_rts.Name = "radiobutton_ptt_dtr_rts";
			this.radiobutton_ptt_dtr_rts.Size = new System.Drawing.Size(75, 17);
			this.radiobutton_ptt_dtr_rts.TabIndex = 75;
			this.radiobutton_ptt_dtr_rts.Text = "DTR/RTS";
			this.radiobutton_ptt_dtr_rts.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_dtr_rts.Click += new System.EventHandler(this.radiobutton_ptt_dtr_rts_Click);
			//
			// radiobutton_ptt_flrig
			//
			this.radiobutton_ptt_flrig.AutoSize = true;
			this.radiobutton_ptt_flrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_flrig.Location = new System.Drawing.Point(102, 44);
			this.radiobutton_ptt_flrig.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_flrig.Name = "radiobutton_ptt_flrig";
			this.radiobutton_ptt_flrig.Size = new System.Drawing.Size(53, 17);
			this.radiobutton_ptt_flrig.TabIndex = 109;
			this.radiobutton_ptt_flrig.Text = "FLRig";
			this.radiobutton_ptt_flrig.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_flrig.Click += new System.EventHandler(this.radiobutton_ptt_flrig_Click);
			//
			// radiobutton_ptt_omnirig
			//
			this.radiobutton_ptt_omnirig.AutoSize = true;
			this.radiobutton_ptt_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_ptt_omnirig.Location = new System.Drawing.Point(5, 45);
			this.radiobutton_ptt_omnirig.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_ptt_omnirig.Name = "radiobutton_ptt_omnirig";
			this.radiobutton_ptt_omnirig.Size = new System.Drawing.Size(65, 17);
			this.radiobutton_ptt_omnirig.TabIndex = 44;
			this.radiobutton_ptt_omnirig.Text = "OmniRig";
			this.radiobutton_ptt_omnirig.UseVisualStyleBackColor = true;
			this.radiobutton_ptt_omnirig.Click += new System.EventHandler(this.radiobutton_ptt_omnirig_Click);
			//
			// groupbox_frequency_control
			//
			this.groupbox_frequency_control.Controls.Add(this.label_what_is_antenna_selector_band_change_enabled);
			this.groupbox_frequency_control.Controls.Add(this.checkbox_antenna_selector_band_change_enabled);
			this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_hamlib);
			this.groupbox_frequency_control.Controls.Add(this.combobox_antenna_tuner);
			this.groupbox_frequency_control.Controls.Add(this.label_what_is_antenna_tuner);
			this.groupbox_frequency_control.Controls.Add(this.label_antenna_tuner);
			this.groupbox_frequency_control.Controls.Add(this.textbox_frequency_offset_hz);
			this.groupbox_frequency_control.Controls.Add(this.label_what_is_freq_offset);
			this.groupbox_frequency_control.Controls.Add(this.combobox_read_freq_interval_sec);
			this.groupbox_frequency_control.Controls.Add(this.label_frequency_offset_hz);
			this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_flrig);
			this.groupbox_frequency_control.Controls.Add(this.checkbox_set_to_last_freq_upon_startup);
			this.groupbox_frequency_control.Controls.Add(this.label_read_frequency_seconds);
			this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_cat);
			this.groupbox_frequency_control.Controls.Add(this.checkbox_read_freq);
			this.groupbox_frequency_control.Controls.Add(this.combobox_rig_freq_ctl);
			this.groupbox_frequency_control.Controls.Add(this.combobox_set_freq);
			this.groupbox_frequency_control.Controls.Add(this.combobox_usb_mode);
			this.groupbox_frequency_control.Controls.Add(this.button_set_freq);
			this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_none);
			this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_omnirig);
			this.groupbox_frequency_control.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupbox_frequency_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupbox_frequency_control.Location = new System.Drawing.Point(286, 6);
			this.groupbox_frequency_control.Name = "groupbox_frequency_control";
			this.groupbox_frequency_control.Size = new System.Drawing.Size(316, 206);
			this.groupbox_frequency_control.TabIndex = 114;
			this.groupbox_frequency_control.TabStop = false;
			this.groupbox_frequency_control.Text = "Frequency Control";
			//
			// label_what_is_antenna_selector_band_change_enabled
			//
			this.label_what_is_antenna_selector_band_change_enabled.AutoSize = true;
			this.label_what_is_antenna_selector_band_change_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_what_is_antenna_selector_band_change_enabled.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_what_is_antenna_selector_band_change_enabled.Location = new System.Drawing.Point(145, 123);
			this.label_what_is_antenna_selector_band_change_enabled.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_what_is_antenna_selector_band_change_enabled.Name = "label_what_is_antenna_selector_band_change_enabled";
			this.label_what_is_antenna_selector_band_change_enabled.Size = new System.Drawing.Size(19, 13);
			this.label_what_is_antenna_selector_band_change_enabled.TabIndex = 127;
			this.label_what_is_antenna_selector_band_change_enabled.Text = "(?)";
			this.label_what_is_antenna_selector_band_change_enabled.Click += new System.EventHandler(this.label_what_is_antenna_selector_band_change_enabled_Click);
			//
			// checkbox_antenna_selector_band_change_enabled
			//
			this.checkbox_antenna_selector_band_change_enabled.AutoSize = true;
			this.checkbox_antenna_selector_band_change_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_antenna_selector_band_change_enabled.Location = new System.Drawing.Point(7, 122);
			this.checkbox_antenna_selector_band_change_enabled.Name = "checkbox_antenna_selector_band_change_enabled";
			this.checkbox_antenna_selector_band_change_enabled.Size = new System.Drawing.Size(141, 17);
			this.checkbox_antenna_selector_band_change_enabled.TabIndex = 126;
			this.checkbox_antenna_selector_band_change_enabled.Text = "Enable antenna selector";
			this.checkbox_antenna_selector_band_change_enabled.UseVisualStyleBackColor = true;
			//
			// radiobutton_freq_ctl_hamlib
			//
			this.radiobutton_freq_ctl_hamlib.AutoSize = true;
			this.radiobutton_freq_ctl_hamlib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_freq_ctl_hamlib.Location = new System.Drawing.Point(244, 44);
			this.radiobutton_freq_ctl_hamlib.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_freq_ctl_hamlib.Name = "radiobutton_freq_ctl_hamlib";
			this.radiobutton_freq_ctl_hamlib.Size = new System.Drawing.Size(57, 17);
			this.radiobutton_freq_ctl_hamlib.TabIndex = 125;
			this.radiobutton_freq_ctl_hamlib.Text = "Hamlib";
			this.radiobutton_freq_ctl_hamlib.UseVisualStyleBackColor = true;
			this.radiobutton_freq_ctl_hamlib.Click += new System.EventHandler(this.radiobutton_freq_ctl_hamlib_Click);
			//
			// combobox_antenna_tuner
			//
			this.combobox_antenna_tuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_antenna_tuner.FormattingEnabled = true;
			this.combobox_antenna_tuner.Items.AddRange(new object[] {
            "OFF",
            "BANDSKIP",
            "ALWAYS"});
			this.combobox_antenna_tuner.Location = new System.Drawing.Point(105, 147);
			this.combobox_antenna_tuner.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_antenna_tuner.Name = "combobox_antenna_tuner";
			this.combobox_antenna_tuner.Size = new System.Drawing.Size(111, 21);
			this.combobox_antenna_tuner.TabIndex = 124;
			//
			// label_what_is_antenna_tuner
			//
			this.label_what_is_antenna_tuner.AutoSize = true;
			this.label_what_is_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_what_is_antenna_tuner.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_what_is_antenna_tuner.Location = new System.Drawing.Point(218, 150);
			this.label_what_is_antenna_tuner.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_what_is_antenna_tuner.Name = "label_what_is_antenna_tuner";
			this.label_what_is_antenna_tuner.Size = new System.Drawing.Size(19, 13);
			this.label_what_is_antenna_tuner.TabIndex = 122;
			this.label_what_is_antenna_tuner.Text = "(?)";
			this.label_what_is_antenna_tuner.Click += new System.EventHandler(this.label_what_is_antenna_tuner_Click);
			//
			// label_antenna_tuner
			//
			this.label_antenna_tuner.AutoSize = true;
			this.label_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_antenna_tuner.Location = new System.Drawing.Point(6, 149);
			this.label_antenna_tuner.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_antenna_tuner.Name = "label_antenna_tuner";
			this.label_antenna_tuner.Size = new System.Drawing.Size(74, 13);
			this.label_antenna_tuner.TabIndex = 123;
			this.label_antenna_tuner.Text = "Antenna tuner";
			//
			// textbox_frequency_offset_hz
			//
			this.textbox_frequency_offset_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_frequency_offset_hz.Location = new System.Drawing.Point(215, 69);
			this.textbox_frequency_offset_hz.Margin = new System.Windows.Forms.Padding(2);
			this.textbox_frequency_offset_hz.Name = "textbox_frequency_offset_hz";
			this.textbox_frequency_offset_hz.Size = new System.Drawing.Size(61, 20);
			this.textbox_frequency_offset_hz.TabIndex = 121;
			this.textbox_frequency_offset_hz.TextChanged += new System.EventHandler(this.textbox_frequency_offset_hz_TextChanged);
			//
			// label_what_is_freq_offset
			//
			this.label_what_is_freq_offset.AutoSize = true;
			this.label_what_is_freq_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_what_is_freq_offset.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_what_is_freq_offset.Location = new System.Drawing.Point(187, 72);
			this.label_what_is_freq_offset.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_what_is_freq_offset.Name = "label_what_is_freq_offset";
			this.label_what_is_freq_offset.Size = new System.Drawing.Size(19, 13);
			this.label_what_is_freq_offset.TabIndex = 39;
			this.label_what_is_freq_offset.Text = "(?)";
			this.label_what_is_freq_offset.Click += new System.EventHandler(this.label_what_is_freq_offset_Click);
			//
			// combobox_read_freq_interval_sec
			//
			this.combobox_read_freq_interval_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_read_freq_interval_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_read_freq_interval_sec.FormattingEnabled = true;
			this.combobox_read_freq_interval_sec.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
			this.combobox_read_freq_interval_sec.Location = new System.Drawing.Point(150, 96);
			this.combobox_read_freq_interval_sec.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_read_freq_interval_sec.Name = "combobox_read_freq_interval_sec";
			this.combobox_read_freq_interval_sec.Size = new System.Drawing.Size(61, 21);
			this.combobox_read_freq_interval_sec.TabIndex = 115;
			//
			// label_frequency_offset_hz
			//
			this.label_frequency_offset_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_frequency_offset_hz.Location = new System.Drawing.Point(131, 72);
			this.label_frequency_offset_hz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_frequency_offset_hz.Name = "label_frequency_offset_hz";
			this.label_frequency_offset_hz.Size = new System.Drawing.Size(60, 13);
			this.label_frequency_offset_hz.TabIndex = 120;
			this.label_frequency_offset_hz.Text = "Offset Hz";
			this.label_frequency_offset_hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// radiobutton_freq_ctl_flrig
			//
			this.radiobutton_freq_ctl_flrig.AutoSize = true;
			this.radiobutton_freq_ctl_flrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_freq_ctl_flrig.Location = new System.Drawing.Point(90, 44);
			this.radiobutton_freq_ctl_flrig.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_freq_ctl_flrig.Name = "radiobutton_freq_ctl_flrig";
			this.radiobutton_freq_ctl_flrig.Size = new System.Drawing.Size(53, 17);
			this.radiobutton_freq_ctl_flrig.TabIndex = 119;
			this.radiobutton_freq_ctl_flrig.Text = "FLRig";
			this.radiobutton_freq_ctl_flrig.UseVisualStyleBackColor = true;
			this.radiobutton_freq_ctl_flrig.Click += new System.EventHandler(this.radiobutton_freq_ctl_flrig_Click);
			//
			// checkbox_set_to_last_freq_upon_startup
			//
			this.checkbox_set_to_last_freq_upon_startup.AutoSize = true;
			this.checkbox_set_to_last_freq_upon_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_set_to_last_freq_upon_startup.Location = new System.Drawing.Point(7, 71);
			this.checkbox_set_to_last_freq_upon_startup.Name = "checkbox_set_to_last_freq_upon_startup";
			this.checkbox_set_to_last_freq_upon_startup.Size = new System.Drawing.Size(119, 17);
			this.checkbox_set_to_last_freq_upon_startup.TabIndex = 118;
			this.checkbox_set_to_last_freq_upon_startup.Text = "Load last frequency";
			this.checkbox_set_to_last_freq_upon_startup.UseVisualStyleBackColor = true;
			//
			// label_read_frequency_seconds
			//
			this.label_read_frequency_seconds.AutoSize = true;
			this.label_read_frequency_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_read_frequency_seconds.Location = new System.Drawing.Point(223, 100);
			this.label_read_frequency_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_read_frequency_seconds.Name = "label_read_frequency_seconds";
			this.label_read_frequency_seconds.Size = new System.Drawing.Size(47, 13);
			this.label_read_frequency_seconds.TabIndex = 117;
			this.label_read_frequency_seconds.Text = "seconds";
			//
			// radiobutton_freq_ctl_cat
			//
			this.radiobutton_freq_ctl_cat.AutoSize = true;
			this.radiobutton_freq_ctl_cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_freq_ctl_cat.Location = new System.Drawing.Point(7, 18);
			this.radiobutton_freq_ctl_cat.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_freq_ctl_cat.Name = "radiobutton_freq_ctl_cat";
			this.radiobutton_freq_ctl_cat.Size = new System.Drawing.Size(46, 17);
			this.radiobutton_freq_ctl_cat.TabIndex = 113;
			this.radiobutton_freq_ctl_cat.Text = "CAT";
			this.radiobutton_freq_ctl_cat.UseVisualStyleBackColor = true;
			this.radiobutton_freq_ctl_cat.Click += new System.EventHandler(this.radiobutton_freq_ctl_cat_Click);
			//
			// checkbox_read_freq
			//
			this.checkbox_read_freq.AutoSize = true;
			this.checkbox_read_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_read_freq.Location = new System.Drawing.Point(7, 97);
			this.checkbox_read_freq.Name = "checkbox_read_freq";
			this.checkbox_read_freq.Size = new System.Drawing.Size(131, 17);
			this.checkbox_read_freq.TabIndex = 116;
			this.checkbox_read_freq.Text = "Read frequency every";
			this.checkbox_read_freq.UseVisualStyleBackColor = true;
			//
			// combobox_rig_freq_ctl
			//
			this.combobox_rig_freq_ctl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_rig_freq_ctl.FormattingEnabled = true;
			this.combobox_rig_freq_ctl.Location = new System.Drawing.Point(61, 17);
			this.combobox_rig_freq_ctl.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_rig_freq_ctl.Name = "combobox_rig_freq_ctl";
			this.combobox_rig_freq_ctl.Size = new System.Drawing.Size(248, 21);
			this.combobox_rig_freq_ctl.TabIndex = 110;
			this.combobox_rig_freq_ctl.SelectedIndexChanged += new System.EventHandler(this.combobox_rig_freq_ctl_SelectedIndexChanged);
			//
			// combobox_set_freq
			//
			this.combobox_set_freq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_set_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_set_freq.FormattingEnabled = true;
			this.combobox_set_freq.Items.AddRange(new object[] {
            "7105000",
            "14105000",
            "28105000",
            "21105000",
            "145250000",
            "435000000"});
			this.combobox_set_freq.Location = new System.Drawing.Point(105, 176);
			this.combobox_set_freq.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_set_freq.Name = "combobox_set_freq";
			this.combobox_set_freq.Size = new System.Drawing.Size(111, 21);
			this.combobox_set_freq.TabIndex = 112;
			//
			// combobox_usb_mode
			//
			this.combobox_usb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_usb_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_usb_mode.FormattingEnabled = true;
			this.combobox_usb_mode.Items.AddRange(new object[] {
            "USB",
            "USB-D",
            "DATA-U",
            "FM",
            "FM-D"});
			this.combobox_usb_mode.Location = new System.Drawing.Point(7, 176);
			this.combobox_usb_mode.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_usb_mode.Name = "combobox_usb_mode";
			this.combobox_usb_mode.Size = new System.Drawing.Size(82, 21);
			this.combobox_usb_mode.TabIndex = 48;
			//
			// button_set_freq
			//
			this.button_set_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_set_freq.Location = new System.Drawing.Point(230, 176);
			this.button_set_freq.Margin = new System.Windows.Forms.Padding(2);
			this.button_set_freq.Name = "button_set_freq";
			this.button_set_freq.Size = new System.Drawing.Size(79, 21);
			this.button_set_freq.TabIndex = 109;
			this.button_set_freq.Text = "TEST";
			this.button_set_freq.UseVisualStyleBackColor = true;
			this.button_set_freq.Click += new System.EventHandler(this.button_set_freq_Click);
			//
			// radiobutton_freq_ctl_none
			//
			this.radiobutton_freq_ctl_none.AutoSize = true;
			this.radiobutton_freq_ctl_none.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_freq_ctl_none.Location = new System.Drawing.Point(166, 44);
			this.radiobutton_freq_ctl_none.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_freq_ctl_none.Name = "radiobutton_freq_ctl_none";
			this.radiobutton_freq_ctl_none.Size = new System.Drawing.Size(51, 17);
			this.radiobutton_freq_ctl_none.TabIndex = 102;
			this.radiobutton_freq_ctl_none.Text = "None";
			this.radiobutton_freq_ctl_none.UseVisualStyleBackColor = true;
			this.radiobutton_freq_ctl_none.Click += new System.EventHandler(this.radiobutton_freq_ctl_none_Click);
			//
			// radiobutton_freq_ctl_omnirig
			//
			this.radiobutton_freq_ctl_omnirig.AutoSize = true;
			this.radiobutton_freq_ctl_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radiobutton_freq_ctl_omnirig.Location = new System.Drawing.Point(7, 44);
			this.radiobutton_freq_ctl_omnirig.Margin = new System.Windows.Forms.Padding(2);
			this.radiobutton_freq_ctl_omnirig.Name = "radiobutton_freq_ctl_omnirig";
			this.radiobutton_freq_ctl_omnirig.Size = new System.Drawing.Size(65, 17);
			this.radiobutton_freq_ctl_omnirig.TabIndex = 101;
			this.radiobutton_freq_ctl_omnirig.Text = "OmniRig";
			this.radiobutton_freq_ctl_omnirig.UseVisualStyleBackColor = true;
			this.radiobutton_freq_ctl_omnirig.Click += new System.EventHandler(this.radiobutton_freq_ctl_omnirig_Click);
			//
			// groupbox_omnirig
			//
			this.groupbox_omnirig.Controls.Add(this.combobox_omnirig_vfo);
			this.groupbox_omnirig.Controls.Add(this.label15);
			this.groupbox_omnirig.Controls.Add(this.combobox_omnirig_number);
			this.groupbox_omnirig.Controls.Add(this.label_omnirig_rig_number);
			this.groupbox_omnirig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupbox_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupbox_omnirig.Location = new System.Drawing.Point(448, 296);
			this.groupbox_omnirig.Name = "groupbox_omnirig";
			this.groupbox_omnirig.Size = new System.Drawing.Size(152, 70);
			this.groupbox_omnirig.TabIndex = 115;
			this.groupbox_omnirig.TabStop = false;
			this.groupbox_omnirig.Text = "OmniRig";
			//
			// combobox_omnirig_vfo
			//
			this.combobox_omnirig_vfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_omnirig_vfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_omnirig_vfo.FormattingEnabled = true;
			this.combobox_omnirig_vfo.Items.AddRange(new object[] {
            "A+B",
            "A",
            "B"});
			this.combobox_omnirig_vfo.Location = new System.Drawing.Point(39, 41);
			this.combobox_omnirig_vfo.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_omnirig_vfo.Name = "combobox_omnirig_vfo";
			this.combobox_omnirig_vfo.Size = new System.Drawing.Size(108, 21);
			this.combobox_omnirig_vfo.TabIndex = 44;
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(5, 44);
			this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(28, 13);
			this.label15.TabIndex = 43;
			this.label15.Text = "VFO";
			//
			// combobox_omnirig_number
			//
			this.combobox_omnirig_number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_omnirig_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_omnirig_number.FormattingEnabled = true;
			this.combobox_omnirig_number.Items.AddRange(new object[] {
            "1",
            "2"});
			this.combobox_omnirig_number.Location = new System.Drawing.Point(39, 16);
			this.combobox_omnirig_number.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_omnirig_number.Name = "combobox_omnirig_number";
			this.combobox_omnirig_number.Size = new System.Drawing.Size(108, 21);
			this.combobox_omnirig_number.TabIndex = 41;
			//
			// label_omnirig_rig_number
			//
			this.label_omnirig_rig_number.AutoSize = true;
			this.label_omnirig_rig_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_omnirig_rig_number.Location = new System.Drawing.Point(5, 19);
			this.label_omnirig_rig_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_omnirig_rig_number.Name = "label_omnirig_rig_number";
			this.label_omnirig_rig_number.Size = new System.Drawing.Size(30, 13);
			this.label_omnirig_rig_number.TabIndex = 42;
			this.label_omnirig_rig_number.Text = "Rig#";
			//
			// tab_logging
			//
			this.tab_logging.Controls.Add(this.groupbox_pskreporter);
			this.tab_logging.Controls.Add(this.groupbox_logging);
			this.tab_logging.Location = new System.Drawing.Point(4, 22);
			this.tab_logging.Name = "tab_logging";
			this.tab_logging.Padding = new System.Windows.Forms.Padding(3);
			this.tab_logging.Size = new System.Drawing.Size(611, 454);
			this.tab_logging.TabIndex = 1;
			this.tab_logging.Text = "Logging";
			this.tab_logging.UseVisualStyleBackColor = true;
			//
			// groupbox_pskreporter
			//
			this.groupbox_pskreporter.Controls.Add(this.label_pskreporter_upload);
			this.groupbox_pskreporter.Controls.Add(this.label_pskreporter_upload_self_report);
			this.groupbox_pskreporter.Controls.Add(this.checkbox_pskreporter_self_report);
			this.groupbox_pskreporter.Controls.Add(this.textbox_pskreport_custom_link);
			this.groupbox_pskreporter.Controls.Add(this.checkbox_pskreporter_upload);
			this.groupbox_pskreporter.Controls.Add(this.label_pskreport_custom_link);
			this.groupbox_pskreporter.Controls.Add(this.label_custom_map);
			this.groupbox_pskreporter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupbox_pskreporter.Location = new System.Drawing.Point(3, 236);
			this.groupbox_pskreporter.Name = "groupbox_pskreporter";
			this.groupbox_pskreporter.Size = new System.Drawing.Size(601, 56);
			this.groupbox_pskreporter.TabIndex = 122;
			this.groupbox_pskreporter.TabStop = false;
			this.groupbox_pskreporter.Text = "PSKReporter";
			//
			// label_pskreporter_upload
			//
			this.label_pskreporter_upload.AutoSize = true;
			this.label_pskreporter_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_pskreporter_upload.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_pskreporter_upload.Location = new System.Drawing.Point(9, 23);
			this.label_pskreporter_upload.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_pskreporter_upload.Name = "label_pskreporter_upload";
			this.label_pskreporter_upload.Size = new System.Drawing.Size(19, 13);
			this.label_pskreporter_upload.TabIndex = 141;
			this.label_pskreporter_upload.Text = "(?)";
			this.label_pskreporter_upload.Click += new System.EventHandler(this.label_pskreporter_upload_Click);
			//
			// label_pskreporter_upload_self_report
			//
			this.label_pskreporter_upload_self_report.AutoSize = true;
			this.label_pskreporter_upload_self_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_pskreporter_upload_self_report.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_pskreporter_upload_self_report.Location = new System.Drawing.Point(108, 23);
			this.label_pskreporter_upload_self_report.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_pskreporter_upload_self_report.Name = "label_pskreporter_upload_self_report";
			this.label_pskreporter_upload_self_report.Size = new System.Drawing.Size(19, 13);
			this.label_pskreporter_upload_self_report.TabIndex = 144;
			this.label_pskreporter_upload_self_report.Text = "(?)";
			this.label_pskreporter_upload_self_report.Click += new System.EventHandler(this.label_pskreporter_upload_self_report_Click);
			//
			// checkbox_pskreporter_self_report
			//
			this.checkbox_pskreporter_self_report.AutoSize = true;
			this.checkbox_pskreporter_self_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_pskreporter_self_report.Location = new System.Drawing.Point(128, 23);
			this.checkbox_pskreporter_self_report.Name = "checkbox_pskreporter_self_report";
			this.checkbox_pskreporter_self_report.Size = new System.Drawing.Size(74, 17);
			this.checkbox_pskreporter_self_report.TabIndex = 143;
			this.checkbox_pskreporter_self_report.Text = "Self report";
			this.checkbox_pskreporter_self_report.UseVisualStyleBackColor = true;
			//
			// textbox_pskreport_custom_link
			//
			this.textbox_pskreport_custom_link.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_pskreport_custom_link.Location = new System.Drawing.Point(301, 21);
			this.textbox_pskreport_custom_link.Margin = new System.Windows.Forms.Padding(2);
			this.textbox_pskreport_custom_link.Name = "textbox_pskreport_custom_link";
			this.textbox_pskreport_custom_link.Size = new System.Drawing.Size(270, 20);
			this.textbox_pskreport_custom_link.TabIndex = 138;
			//
			// checkbox_pskreporter_upload
			//
			this.checkbox_pskreporter_upload.AutoSize = true;
			this.checkbox_pskreporter_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_pskreporter_upload.Location = new System.Drawing.Point(30, 23);
			this.checkbox_pskreporter_upload.Name = "checkbox_pskreporter_upload";
			this.checkbox_pskreporter_upload.Size = new System.Drawing.Size(60, 17);
			this.checkbox_pskreporter_upload.TabIndex = 137;
			this.checkbox_pskreporter_upload.Text = "Upload";
			this.checkbox_pskreporter_upload.UseVisualStyleBackColor = true;
			//
			// label_pskreport_custom_link
			//
			this.label_pskreport_custom_link.AutoSize = true;
			this.label_pskreport_custom_link.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_pskreport_custom_link.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_pskreport_custom_link.Location = new System.Drawing.Point(575, 24);
			this.label_pskreport_custom_link.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_pskreport_custom_link.Name = "label_pskreport_custom_link";
			this.label_pskreport_custom_link.Size = new System.Drawing.Size(19, 13);
			this.label_pskreport_custom_link.TabIndex = 140;
			this.label_pskreport_custom_link.Text = "(?)";
			this.label_pskreport_custom_link.Click += new System.EventHandler(this.label_pskreport_custom_link_Click);
			//
			// label_custom_map
			//
			this.label_custom_map.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_custom_map.Location = new System.Drawing.Point(210, 24);
			this.label_custom_map.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_custom_map.Name = "label_custom_map";
			this.label_custom_map.Size = new System.Drawing.Size(88, 13);
			this.label_custom_map.TabIndex = 139;
			this.label_custom_map.Text = "Custom map";
			this.label_custom_map.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// groupbox_logging
			//
			this.groupbox_logging.Controls.Add(this.combobox_logger_app_secondary);
			this.groupbox_logging.Controls.Add(this.label_send_log_to_secondary);
			this.groupbox_logging.Controls.Add(this.label2);
			this.groupbox_logging.Controls.Add(this.label3);
			this.groupbox_logging.Controls.Add(this.textbox_logger_app_ip_secondary);
			this.groupbox_logging.Controls.Add(this.textbox_logger_app_port_secondary);
			this.groupbox_logging.Controls.Add(this.label_what_is_default_adif_log_comment);
			this.groupbox_logging.Controls.Add(this.label_default_adif_log_comment);
			this.groupbox_logging.Controls.Add(this.textbox_default_adif_log_comment);
			this.groupbox_logging.Controls.Add(this.label_logger_app_api_port);
			this.groupbox_logging.Controls.Add(this.textbox_logger_app_api_port);
			this.groupbox_logging.Controls.Add(this.label_logger_callsign_lookup);
			this.groupbox_logging.Controls.Add(this.checkbox_logger_callsign_lookup);
			this.groupbox_logging.Controls.Add(this.label_load_history_upon_connection);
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
			this.groupbox_logging.Size = new System.Drawing.Size(601, 224);
			this.groupbox_logging.TabIndex = 121;
			this.groupbox_logging.TabStop = false;
			this.groupbox_logging.Text = "Logging";
			//
			// label_what_is_default_adif_log_comment
			//
			this.label_what_is_default_adif_log_comment.AutoSize = true;
			this.label_what_is_default_adif_log_comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_what_is_default_adif_log_comment.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_what_is_default_adif_log_comment.Location = new System.Drawing.Point(575, 152);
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
			this.textbox_default_adif_log_comment.Size = new System.Drawing.Size(428, 20);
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
			this.label_load_history_upon_connection.Location = new System.Drawing.Point(575, 55);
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
			this.combobox_adif_log_submode.Size = new System.Drawing.Size(155, 21);
			this.combobox_adif_log_submode.TabIndex = 133;
			//
			// label_adif_log_mode
			//
			this.label_adif_log_mode.AutoSize = true;
			this.label_adif_log_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_adif_log_mode.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_adif_log_mode.Location = new System.Drawing.Point(298, 51);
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
			this.checkbox_load_history_upon_connection.Location = new System.Drawing.Point(324, 53);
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
			this.combobox_logger_app.Size = new System.Drawing.Size(155, 21);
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
			this.label26.Location = new System.Drawing.Point(305, 85);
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
			this.label30.Location = new System.Drawing.Point(451, 84);
			this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(26, 13);
			this.label30.TabIndex = 119;
			this.label30.Text = "Port";
			//
			// textbox_logger_app_ip
			//
			this.textbox_logger_app_ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_logger_app_ip.Location = new System.Drawing.Point(323, 81);
			this.textbox_logger_app_ip.Margin = new System.Windows.Forms.Padding(2);
			this.textbox_logger_app_ip.Name = "textbox_logger_app_ip";
			this.textbox_logger_app_ip.Size = new System.Drawing.Size(109, 20);
			this.textbox_logger_app_ip.TabIndex = 118;
			//
			// textbox_logger_app_port
			//
			this.textbox_logger_app_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_logger_app_port.Location = new System.Drawing.Point(482, 81);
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
			this.textbox_logging_adif_file_path.Size = new System.Drawing.Size(428, 20);
			this.textbox_logging_adif_file_path.TabIndex = 116;
			this.textbox_logging_adif_file_path.Click += new System.EventHandler(this.textbox_logging_adif_file_path_Click);
			//
			// label_logging_tcp
			//
			this.label_logging_tcp.AutoSize = true;
			this.label_logging_tcp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_logging_tcp.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_logging_tcp.Location = new System.Drawing.Point(575, 85);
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
			this.label_loggin_adif_file_path.Location = new System.Drawing.Point(575, 23);
			this.label_loggin_adif_file_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_loggin_adif_file_path.Name = "label_loggin_adif_file_path";
			this.label_loggin_adif_file_path.Size = new System.Drawing.Size(19, 13);
			this.label_loggin_adif_file_path.TabIndex = 53;
			this.label_loggin_adif_file_path.Text = "(?)";
			this.label_loggin_adif_file_path.Click += new System.EventHandler(this.label_loggin_adif_file_path_Click);
			//
			// tab_vara
			//
			this.tab_vara.Controls.Add(this.label_vara_modem_type);
			this.tab_vara.Controls.Add(this.combobox_vara_modem_type);
			this.tab_vara.Controls.Add(this.label_vara_file_path);
			this.tab_vara.Controls.Add(this.groupbox_vara_modem_configuration);
			this.tab_vara.Location = new System.Drawing.Point(4, 22);
			this.tab_vara.Name = "tab_vara";
			this.tab_vara.Padding = new System.Windows.Forms.Padding(3);
			this.tab_vara.Size = new System.Drawing.Size(611, 454);
			this.tab_vara.TabIndex = 2;
			this.tab_vara.Text = "Vara";
			this.tab_vara.UseVisualStyleBackColor = true;
			//
			// label_vara_modem_type
			//
			this.label_vara_modem_type.AutoSize = true;
			this.label_vara_modem_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_vara_modem_type.Location = new System.Drawing.Point(15, 54);
			this.label_vara_modem_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_vara_modem_type.Name = "label_vara_modem_type";
			this.label_vara_modem_type.Size = new System.Drawing.Size(96, 13);
			this.label_vara_modem_type.TabIndex = 107;
			this.label_vara_modem_type.Text = "VARA modem type";
			//
			// combobox_vara_modem_type
			//
			this.combobox_vara_modem_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combobox_vara_modem_type.FormattingEnabled = true;
			this.combobox_vara_modem_type.Items.AddRange(new object[] {
            "VaraHF",
            "VaraFM",
            "VaraSAT"});
			this.combobox_vara_modem_type.Location = new System.Drawing.Point(131, 49);
			this.combobox_vara_modem_type.Margin = new System.Windows.Forms.Padding(2);
			this.combobox_vara_modem_type.Name = "combobox_vara_modem_type";
			this.combobox_vara_modem_type.Size = new System.Drawing.Size(95, 21);
			this.combobox_vara_modem_type.TabIndex = 106;
			this.combobox_vara_modem_type.SelectedIndexChanged += new System.EventHandler(this.combobox_vara_modem_type_SelectedIndexChanged);
			//
			// label_vara_file_path
			//
			this.label_vara_file_path.AutoSize = true;
			this.label_vara_file_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_vara_file_path.Location = new System.Drawing.Point(15, 85);
			this.label_vara_file_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_vara_file_path.Name = "label_vara_file_path";
			this.label_vara_file_path.Size = new System.Drawing.Size(76, 13);
			this.label_vara_file_path.TabIndex = 105;
			this.label_vara_file_path.Text = "VARA file path";
			//
			// groupbox_vara_modem_configuration
			//
			this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_log_vara_commands);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_log_vara_commands);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label_what_is_log_vara_commands);
			this.groupbox_vara_modem_configuration.Controls.Add(this.lable_remember_vara_audio_level_per_band);
			this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_remember_vara_audio_level_per_band);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label_start_modem_help);
			this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_start_vara_modem);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label24);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_host);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_kiss_port);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label38);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label_main_port);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_port);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_monitor_path);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_monitor_port);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label13);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label_what_is_varahf_monitoring);
			this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_path);
			this.groupbox_vara_modem_configuration.Controls.Add(this.label_vara_monitor_path);
			this.groupbox_vara_modem_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupbox_vara_modem_configuration.Location = new System.Drawing.Point(8, 16);
			this.groupbox_vara_modem_configuration.Name = "groupbox_vara_modem_configuration";
			this.groupbox_vara_modem_configuration.Size = new System.Drawing.Size(596, 228);
			this.groupbox_vara_modem_configuration.TabIndex = 108;
			this.groupbox_vara_modem_configuration.TabStop = false;
			this.groupbox_vara_modem_configuration.Text = "VARA Modem Configuration";
			//
			// checkbox_log_vara_commands
			//
			this.checkbox_log_vara_commands.AutoSize = true;
			this.checkbox_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_log_vara_commands.Location = new System.Drawing.Point(32, 160);
			this.checkbox_log_vara_commands.Name = "checkbox_log_vara_commands";
			this.checkbox_log_vara_commands.Size = new System.Drawing.Size(145, 17);
			this.checkbox_log_vara_commands.TabIndex = 141;
			this.checkbox_log_vara_commands.Text = "Log VARA commands to:";
			this.checkbox_log_vara_commands.UseVisualStyleBackColor = true;
			//
			// textbox_log_vara_commands
			//
			this.textbox_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_log_vara_commands.Location = new System.Drawing.Point(208, 158);
			this.textbox_log_vara_commands.Margin = new System.Windows.Forms.Padding(2);
			this.textbox_log_vara_commands.Name = "textbox_log_vara_commands";
			this.textbox_log_vara_commands.Size = new System.Drawing.Size(372, 20);
			this.textbox_log_vara_commands.TabIndex = 140;
			//
			// label_what_is_log_vara_commands
			//
			this.label_what_is_log_vara_commands.AutoSize = true;
			this.label_what_is_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_what_is_log_vara_commands.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label_what_is_log_vara_commands.Location = new System.Drawing.Point(8, 160);
			this.label_what_is_log_vara_commands.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_what_is_log_vara_commands.Name = "label_what_is_log_vara_commands";
			this.label_what_is_log_vara_commands.Size = new System.Drawing.Size(19, 13);
			this.label_what_is_log_vara_commands.TabIndex = 139;
			this.label_what_is_log_vara_commands.Text = "(?)";
			this.label_what_is_log_vara_commands.Click += new System.EventHandler(this.label_what_is_log_vara_commands_Click);
			//
			// lable_remember_vara_audio_level_per_band
			//
			this.lable_remember_vara_audio_level_per_band.AutoSize = true;
			this.lable_remember_vara_audio_level_per_band.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lable_remember_vara_audio_level_per_band.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lable_remember_vara_audio_level_per_band.Location = new System.Drawing.Point(8, 129);
		}
    }
}
