using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Lays out the rest of the RIG tab (PTT, frequency control, OmniRig), the PACTOR auto-reconnect
        /// row, the VARA tab and the Logging tab; continues where InitializeComponentPart3 stops.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // groupbox_ptt_configuration
            // 
            this.groupbox_ptt_configuration.Size = new System.Drawing.Size(366, 128);
            this.groupbox_ptt_configuration.TabIndex = 401;
            this.groupbox_ptt_configuration.TabStop = false;
            this.groupbox_ptt_configuration.Text = "PTT Configuration";
            // 
            // label_ptt_controled_by_modem_note
            // 
            this.label_ptt_controled_by_modem_note.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ptt_controled_by_modem_note.Location = new System.Drawing.Point(250, 100);
            this.label_ptt_controled_by_modem_note.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ptt_controled_by_modem_note.Name = "label_ptt_controled_by_modem_note";
            this.label_ptt_controled_by_modem_note.Size = new System.Drawing.Size(110, 17);
            this.label_ptt_controled_by_modem_note.TabIndex = 402;
            this.label_ptt_controled_by_modem_note.Text = "Keyed by the modem";
            this.label_ptt_controled_by_modem_note.Visible = false;
            // 
            // radiobutton_ptt_pactor
            // 
            this.radiobutton_ptt_pactor.AutoSize = true;
            this.radiobutton_ptt_pactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_pactor.Location = new System.Drawing.Point(255, 69);
            this.radiobutton_ptt_pactor.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_pactor.Name = "radiobutton_ptt_pactor";
            this.radiobutton_ptt_pactor.Size = new System.Drawing.Size(60, 17);
            this.radiobutton_ptt_pactor.TabIndex = 403;
            this.radiobutton_ptt_pactor.Text = "PACTOR";
            this.radiobutton_ptt_pactor.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_pactor.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_pactor_CheckedChanged);
            // 
            // label_test
            // 
            this.label_test.AutoSize = true;
            this.label_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_test.Location = new System.Drawing.Point(5, 99);
            this.label_test.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_test.Name = "label_test";
            this.label_test.Size = new System.Drawing.Size(28, 13);
            this.label_test.TabIndex = 404;
            this.label_test.Text = "Test";
            // 
            // combobox_rig_ptt
            // 
            this.combobox_rig_ptt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_rig_ptt.FormattingEnabled = true;
            this.combobox_rig_ptt.Location = new System.Drawing.Point(55, 17);
            this.combobox_rig_ptt.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_rig_ptt.Name = "combobox_rig_ptt";
            this.combobox_rig_ptt.Size = new System.Drawing.Size(300, 21);
            this.combobox_rig_ptt.TabIndex = 405;
            this.combobox_rig_ptt.SelectedIndexChanged += new System.EventHandler(this.combobox_rig_ptt_SelectedIndexChanged);
            // 
            // button_ptt_off
            // 
            this.button_ptt_off.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_ptt_off.Location = new System.Drawing.Point(150, 94);
            this.button_ptt_off.Margin = new System.Windows.Forms.Padding(2);
            this.button_ptt_off.Name = "button_ptt_off";
            this.button_ptt_off.Size = new System.Drawing.Size(93, 25);
            this.button_ptt_off.TabIndex = 406;
            this.button_ptt_off.Text = "PTT OFF";
            this.button_ptt_off.UseVisualStyleBackColor = true;
            this.button_ptt_off.Click += new System.EventHandler(this.button_ptt_off_Click);
            // 
            // radiobutton_ptt_cat
            // 
            this.radiobutton_ptt_cat.AutoSize = true;
            this.radiobutton_ptt_cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_cat.Location = new System.Drawing.Point(5, 19);
            this.radiobutton_ptt_cat.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_cat.Name = "radiobutton_ptt_cat";
            this.radiobutton_ptt_cat.Size = new System.Drawing.Size(42, 17);
            this.radiobutton_ptt_cat.TabIndex = 407;
            this.radiobutton_ptt_cat.Text = "CAT";
            this.radiobutton_ptt_cat.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_cat.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_cat_CheckedChanged);
            // 
            // button_ptt_on
            // 
            this.button_ptt_on.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_ptt_on.Location = new System.Drawing.Point(50, 94);
            this.button_ptt_on.Margin = new System.Windows.Forms.Padding(2);
            this.button_ptt_on.Name = "button_ptt_on";
            this.button_ptt_on.Size = new System.Drawing.Size(96, 25);
            this.button_ptt_on.TabIndex = 408;
            this.button_ptt_on.Text = "PTT ON";
            this.button_ptt_on.UseVisualStyleBackColor = true;
            this.button_ptt_on.Click += new System.EventHandler(this.button_ptt_on_Click);
            // 
            // radiobutton_ptt_hamlib
            // 
            this.radiobutton_ptt_hamlib.AutoSize = true;
            this.radiobutton_ptt_hamlib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_hamlib.Location = new System.Drawing.Point(5, 69);
            this.radiobutton_ptt_hamlib.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_hamlib.Name = "radiobutton_ptt_hamlib";
            this.radiobutton_ptt_hamlib.Size = new System.Drawing.Size(60, 17);
            this.radiobutton_ptt_hamlib.TabIndex = 409;
            this.radiobutton_ptt_hamlib.Text = "Hamlib";
            this.radiobutton_ptt_hamlib.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_hamlib.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_hamlib_CheckedChanged);
            // 
            // radiobutton_ptt_none
            // 
            this.radiobutton_ptt_none.AutoSize = true;
            this.radiobutton_ptt_none.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_none.Location = new System.Drawing.Point(90, 69);
            this.radiobutton_ptt_none.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_none.Name = "radiobutton_ptt_none";
            this.radiobutton_ptt_none.Size = new System.Drawing.Size(84, 17);
            this.radiobutton_ptt_none.TabIndex = 410;
            this.radiobutton_ptt_none.Text = "None (VOX)";
            this.radiobutton_ptt_none.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_none.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_none_CheckedChanged);
            // 
            // radiobutton_ptt_dtr_rts
            // 
            this.radiobutton_ptt_dtr_rts.AutoSize = true;
            this.radiobutton_ptt_dtr_rts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_dtr_rts.Location = new System.Drawing.Point(170, 45);
            this.radiobutton_ptt_dtr_rts.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_dtr_rts.Name = "radiobutton_ptt_dtr_rts";
            this.radiobutton_ptt_dtr_rts.Size = new System.Drawing.Size(66, 17);
            this.radiobutton_ptt_dtr_rts.TabIndex = 411;
            this.radiobutton_ptt_dtr_rts.Text = "DTR/RTS";
            this.radiobutton_ptt_dtr_rts.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_dtr_rts.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_dtr_rts_CheckedChanged);
            // 
            // radiobutton_ptt_flrig
            // 
            this.radiobutton_ptt_flrig.AutoSize = true;
            this.radiobutton_ptt_flrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_flrig.Location = new System.Drawing.Point(90, 45);
            this.radiobutton_ptt_flrig.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_flrig.Name = "radiobutton_ptt_flrig";
            this.radiobutton_ptt_flrig.Size = new System.Drawing.Size(54, 17);
            this.radiobutton_ptt_flrig.TabIndex = 412;
            this.radiobutton_ptt_flrig.Text = "FLRig";
            this.radiobutton_ptt_flrig.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_flrig.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_flrig_CheckedChanged);
            // 
            // radiobutton_ptt_omnirig
            // 
            this.radiobutton_ptt_omnirig.AutoSize = true;
            this.radiobutton_ptt_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_ptt_omnirig.Location = new System.Drawing.Point(5, 45);
            this.radiobutton_ptt_omnirig.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_ptt_omnirig.Name = "radiobutton_ptt_omnirig";
            this.radiobutton_ptt_omnirig.Size = new System.Drawing.Size(66, 17);
            this.radiobutton_ptt_omnirig.TabIndex = 413;
            this.radiobutton_ptt_omnirig.Text = "OmniRig";
            this.radiobutton_ptt_omnirig.UseVisualStyleBackColor = true;
            this.radiobutton_ptt_omnirig.CheckedChanged += new System.EventHandler(this.radiobutton_ptt_omnirig_CheckedChanged);
            // 
            // groupbox_frequency_control
            // 
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_cat);
            this.groupbox_frequency_control.Controls.Add(this.combobox_rig_freq_ctl);
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_omnirig);
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_flrig);
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_hamlib);
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_pactor);
            this.groupbox_frequency_control.Controls.Add(this.radiobutton_freq_ctl_none);
            this.groupbox_frequency_control.Controls.Add(this.checkbox_set_to_last_freq_upon_startup);
            this.groupbox_frequency_control.Controls.Add(this.label_what_is_load_last_frequency);
            this.groupbox_frequency_control.Controls.Add(this.label_frequency_offset_hz);
            this.groupbox_frequency_control.Controls.Add(this.label_what_is_freq_offset);
            this.groupbox_frequency_control.Controls.Add(this.textbox_frequency_offset_hz);
            this.groupbox_frequency_control.Controls.Add(this.checkbox_read_freq);
            this.groupbox_frequency_control.Controls.Add(this.combobox_read_freq_interval_sec);
            this.groupbox_frequency_control.Controls.Add(this.label_read_frequency_seconds);
            this.groupbox_frequency_control.Controls.Add(this.label_what_is_read_frequency_every_few_seconds);
            this.groupbox_frequency_control.Controls.Add(this.checkbox_antenna_selector_band_change_enabled);
            this.groupbox_frequency_control.Controls.Add(this.label_what_is_antenna_selector_band_change_enabled);
            this.groupbox_frequency_control.Controls.Add(this.label_download_cat_file);
            this.groupbox_frequency_control.Controls.Add(this.label_antenna_tuner);
            this.groupbox_frequency_control.Controls.Add(this.combobox_antenna_tuner);
            this.groupbox_frequency_control.Controls.Add(this.label_what_is_antenna_tuner);
            this.groupbox_frequency_control.Controls.Add(this.combobox_usb_mode);
            this.groupbox_frequency_control.Controls.Add(this.combobox_set_freq);
            this.groupbox_frequency_control.Controls.Add(this.button_set_freq);
            this.groupbox_frequency_control.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_frequency_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_frequency_control.Location = new System.Drawing.Point(378, 6);
            this.groupbox_frequency_control.Name = "groupbox_frequency_control";
            this.groupbox_frequency_control.Size = new System.Drawing.Size(392, 188);
            this.groupbox_frequency_control.TabIndex = 414;
            this.groupbox_frequency_control.TabStop = false;
            this.groupbox_frequency_control.Text = "Frequency Control";
            // 
            // radiobutton_freq_ctl_cat
            // 
            this.radiobutton_freq_ctl_cat.AutoSize = true;
            this.radiobutton_freq_ctl_cat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_cat.Location = new System.Drawing.Point(7, 18);
            this.radiobutton_freq_ctl_cat.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_cat.Name = "radiobutton_freq_ctl_cat";
            this.radiobutton_freq_ctl_cat.Size = new System.Drawing.Size(42, 17);
            this.radiobutton_freq_ctl_cat.TabIndex = 415;
            this.radiobutton_freq_ctl_cat.Text = "CAT";
            this.radiobutton_freq_ctl_cat.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_cat.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_cat_CheckedChanged);
            // 
            // combobox_rig_freq_ctl
            // 
            this.combobox_rig_freq_ctl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_rig_freq_ctl.FormattingEnabled = true;
            this.combobox_rig_freq_ctl.Location = new System.Drawing.Point(61, 17);
            this.combobox_rig_freq_ctl.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_rig_freq_ctl.Name = "combobox_rig_freq_ctl";
            this.combobox_rig_freq_ctl.Size = new System.Drawing.Size(320, 21);
            this.combobox_rig_freq_ctl.TabIndex = 416;
            this.combobox_rig_freq_ctl.SelectedIndexChanged += new System.EventHandler(this.combobox_rig_freq_ctl_SelectedIndexChanged);
            // 
            // radiobutton_freq_ctl_omnirig
            // 
            this.radiobutton_freq_ctl_omnirig.AutoSize = true;
            this.radiobutton_freq_ctl_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_omnirig.Location = new System.Drawing.Point(7, 42);
            this.radiobutton_freq_ctl_omnirig.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_omnirig.Name = "radiobutton_freq_ctl_omnirig";
            this.radiobutton_freq_ctl_omnirig.Size = new System.Drawing.Size(66, 17);
            this.radiobutton_freq_ctl_omnirig.TabIndex = 417;
            this.radiobutton_freq_ctl_omnirig.Text = "OmniRig";
            this.radiobutton_freq_ctl_omnirig.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_omnirig.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_omnirig_CheckedChanged);
            // 
            // radiobutton_freq_ctl_flrig
            // 
            this.radiobutton_freq_ctl_flrig.AutoSize = true;
            this.radiobutton_freq_ctl_flrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_flrig.Location = new System.Drawing.Point(80, 42);
            this.radiobutton_freq_ctl_flrig.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_flrig.Name = "radiobutton_freq_ctl_flrig";
            this.radiobutton_freq_ctl_flrig.Size = new System.Drawing.Size(54, 17);
            this.radiobutton_freq_ctl_flrig.TabIndex = 418;
            this.radiobutton_freq_ctl_flrig.Text = "FLRig";
            this.radiobutton_freq_ctl_flrig.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_flrig.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_flrig_CheckedChanged);
            // 
            // radiobutton_freq_ctl_hamlib
            // 
            this.radiobutton_freq_ctl_hamlib.AutoSize = true;
            this.radiobutton_freq_ctl_hamlib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_hamlib.Location = new System.Drawing.Point(145, 42);
            this.radiobutton_freq_ctl_hamlib.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_hamlib.Name = "radiobutton_freq_ctl_hamlib";
            this.radiobutton_freq_ctl_hamlib.Size = new System.Drawing.Size(60, 17);
            this.radiobutton_freq_ctl_hamlib.TabIndex = 419;
            this.radiobutton_freq_ctl_hamlib.Text = "Hamlib";
            this.radiobutton_freq_ctl_hamlib.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_hamlib.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_hamlib_CheckedChanged);
            // 
            // radiobutton_freq_ctl_pactor
            // 
            this.radiobutton_freq_ctl_pactor.AutoSize = true;
            this.radiobutton_freq_ctl_pactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_pactor.Location = new System.Drawing.Point(215, 42);
            this.radiobutton_freq_ctl_pactor.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_pactor.Name = "radiobutton_freq_ctl_pactor";
            this.radiobutton_freq_ctl_pactor.Size = new System.Drawing.Size(60, 17);
            this.radiobutton_freq_ctl_pactor.TabIndex = 420;
            this.radiobutton_freq_ctl_pactor.Text = "PACTOR";
            this.radiobutton_freq_ctl_pactor.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_pactor.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_pactor_CheckedChanged);
            // 
            // radiobutton_freq_ctl_none
            // 
            this.radiobutton_freq_ctl_none.AutoSize = true;
            this.radiobutton_freq_ctl_none.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radiobutton_freq_ctl_none.Location = new System.Drawing.Point(290, 42);
            this.radiobutton_freq_ctl_none.Margin = new System.Windows.Forms.Padding(2);
            this.radiobutton_freq_ctl_none.Name = "radiobutton_freq_ctl_none";
            this.radiobutton_freq_ctl_none.Size = new System.Drawing.Size(48, 17);
            this.radiobutton_freq_ctl_none.TabIndex = 421;
            this.radiobutton_freq_ctl_none.Text = "None";
            this.radiobutton_freq_ctl_none.UseVisualStyleBackColor = true;
            this.radiobutton_freq_ctl_none.CheckedChanged += new System.EventHandler(this.radiobutton_freq_ctl_none_CheckedChanged);
            // 
            // checkbox_set_to_last_freq_upon_startup
            // 
            this.checkbox_set_to_last_freq_upon_startup.AutoSize = true;
            this.checkbox_set_to_last_freq_upon_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_set_to_last_freq_upon_startup.Location = new System.Drawing.Point(7, 66);
            this.checkbox_set_to_last_freq_upon_startup.Name = "checkbox_set_to_last_freq_upon_startup";
            this.checkbox_set_to_last_freq_upon_startup.Size = new System.Drawing.Size(138, 17);
            this.checkbox_set_to_last_freq_upon_startup.TabIndex = 422;
            this.checkbox_set_to_last_freq_upon_startup.Text = "Load last frequency";
            this.checkbox_set_to_last_freq_upon_startup.UseVisualStyleBackColor = true;
            // 
            // label_what_is_load_last_frequency
            // 
            this.label_what_is_load_last_frequency.AutoSize = true;
            this.label_what_is_load_last_frequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_load_last_frequency.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_load_last_frequency.Location = new System.Drawing.Point(150, 67);
            this.label_what_is_load_last_frequency.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_load_last_frequency.Name = "label_what_is_load_last_frequency";
            this.label_what_is_load_last_frequency.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_load_last_frequency.TabIndex = 423;
            this.label_what_is_load_last_frequency.Text = "(?)";
            this.label_what_is_load_last_frequency.Click += new System.EventHandler(this.label_what_is_load_last_frequency_Click);
            // 
            // label_frequency_offset_hz
            // 
            this.label_frequency_offset_hz.AutoSize = true;
            this.label_frequency_offset_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_frequency_offset_hz.Location = new System.Drawing.Point(215, 68);
            this.label_frequency_offset_hz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_frequency_offset_hz.Name = "label_frequency_offset_hz";
            this.label_frequency_offset_hz.Size = new System.Drawing.Size(58, 13);
            this.label_frequency_offset_hz.TabIndex = 424;
            this.label_frequency_offset_hz.Text = "Offset Hz";
            // 
            // label_what_is_freq_offset
            // 
            this.label_what_is_freq_offset.AutoSize = true;
            this.label_what_is_freq_offset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_freq_offset.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_freq_offset.Location = new System.Drawing.Point(270, 68);
            this.label_what_is_freq_offset.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_freq_offset.Name = "label_what_is_freq_offset";
            this.label_what_is_freq_offset.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_freq_offset.TabIndex = 425;
            this.label_what_is_freq_offset.Text = "(?)";
            this.label_what_is_freq_offset.Click += new System.EventHandler(this.label_what_is_freq_offset_Click);
            // 
            // textbox_frequency_offset_hz
            // 
            this.textbox_frequency_offset_hz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_frequency_offset_hz.Location = new System.Drawing.Point(295, 65);
            this.textbox_frequency_offset_hz.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_frequency_offset_hz.Name = "textbox_frequency_offset_hz";
            this.textbox_frequency_offset_hz.Size = new System.Drawing.Size(61, 20);
            this.textbox_frequency_offset_hz.TabIndex = 426;
            this.textbox_frequency_offset_hz.TextChanged += new System.EventHandler(this.textbox_frequency_offset_hz_TextChanged);
            // 
            // checkbox_read_freq
            // 
            this.checkbox_read_freq.AutoSize = true;
            this.checkbox_read_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_read_freq.Location = new System.Drawing.Point(7, 90);
            this.checkbox_read_freq.Name = "checkbox_read_freq";
            this.checkbox_read_freq.Size = new System.Drawing.Size(144, 17);
            this.checkbox_read_freq.TabIndex = 427;
            this.checkbox_read_freq.Text = "Read frequency every";
            this.checkbox_read_freq.UseVisualStyleBackColor = true;
            // 
            // combobox_read_freq_interval_sec
            // 
            this.combobox_read_freq_interval_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_read_freq_interval_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_read_freq_interval_sec.FormattingEnabled = true;
            this.combobox_read_freq_interval_sec.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.combobox_read_freq_interval_sec.Location = new System.Drawing.Point(150, 89);
            this.combobox_read_freq_interval_sec.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_read_freq_interval_sec.Name = "combobox_read_freq_interval_sec";
            this.combobox_read_freq_interval_sec.Size = new System.Drawing.Size(50, 21);
            this.combobox_read_freq_interval_sec.TabIndex = 428;
            // 
            // label_read_frequency_seconds
            // 
            this.label_read_frequency_seconds.AutoSize = true;
            this.label_read_frequency_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_read_frequency_seconds.Location = new System.Drawing.Point(205, 93);
            this.label_read_frequency_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_read_frequency_seconds.Name = "label_read_frequency_seconds";
            this.label_read_frequency_seconds.Size = new System.Drawing.Size(46, 13);
            this.label_read_frequency_seconds.TabIndex = 429;
            this.label_read_frequency_seconds.Text = "seconds";
            // 
            // label_what_is_read_frequency_every_few_seconds
            // 
            this.label_what_is_read_frequency_every_few_seconds.AutoSize = true;
            this.label_what_is_read_frequency_every_few_seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_read_frequency_every_few_seconds.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_read_frequency_every_few_seconds.Location = new System.Drawing.Point(255, 93);
            this.label_what_is_read_frequency_every_few_seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_read_frequency_every_few_seconds.Name = "label_what_is_read_frequency_every_few_seconds";
            this.label_what_is_read_frequency_every_few_seconds.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_read_frequency_every_few_seconds.TabIndex = 430;
            this.label_what_is_read_frequency_every_few_seconds.Text = "(?)";
            this.label_what_is_read_frequency_every_few_seconds.Click += new System.EventHandler(this.label_what_is_read_frequency_every_few_seconds_Click);
            // 
            // checkbox_antenna_selector_band_change_enabled
            // 
            this.checkbox_antenna_selector_band_change_enabled.AutoSize = true;
            this.checkbox_antenna_selector_band_change_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_antenna_selector_band_change_enabled.Location = new System.Drawing.Point(7, 114);
            this.checkbox_antenna_selector_band_change_enabled.Name = "checkbox_antenna_selector_band_change_enabled";
            this.checkbox_antenna_selector_band_change_enabled.Size = new System.Drawing.Size(162, 17);
            this.checkbox_antenna_selector_band_change_enabled.TabIndex = 431;
            this.checkbox_antenna_selector_band_change_enabled.Text = "Enable antenna selector";
            this.checkbox_antenna_selector_band_change_enabled.UseVisualStyleBackColor = true;
            // 
            // label_what_is_antenna_selector_band_change_enabled
            // 
            this.label_what_is_antenna_selector_band_change_enabled.AutoSize = true;
            this.label_what_is_antenna_selector_band_change_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_antenna_selector_band_change_enabled.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_antenna_selector_band_change_enabled.Location = new System.Drawing.Point(165, 115);
            this.label_what_is_antenna_selector_band_change_enabled.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_antenna_selector_band_change_enabled.Name = "label_what_is_antenna_selector_band_change_enabled";
            this.label_what_is_antenna_selector_band_change_enabled.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_antenna_selector_band_change_enabled.TabIndex = 432;
            this.label_what_is_antenna_selector_band_change_enabled.Text = "(?)";
            this.label_what_is_antenna_selector_band_change_enabled.Click += new System.EventHandler(this.label_what_is_antenna_selector_band_change_enabled_Click);
            // 
            // label_download_cat_file
            // 
            this.label_download_cat_file.AutoSize = true;
            this.label_download_cat_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_download_cat_file.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_download_cat_file.Location = new System.Drawing.Point(245, 115);
            this.label_download_cat_file.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_download_cat_file.Name = "label_download_cat_file";
            this.label_download_cat_file.Size = new System.Drawing.Size(142, 13);
            this.label_download_cat_file.TabIndex = 433;
            this.label_download_cat_file.Text = "CAT commands file guide";
            this.label_download_cat_file.Click += new System.EventHandler(this.label_download_cat_file_Click);
            // 
            // label_antenna_tuner
            // 
            this.label_antenna_tuner.AutoSize = true;
            this.label_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_antenna_tuner.Location = new System.Drawing.Point(6, 141);
            this.label_antenna_tuner.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_antenna_tuner.Name = "label_antenna_tuner";
            this.label_antenna_tuner.Size = new System.Drawing.Size(82, 13);
            this.label_antenna_tuner.TabIndex = 434;
            this.label_antenna_tuner.Text = "Antenna tuner";
            // 
            // combobox_antenna_tuner
            // 
            this.combobox_antenna_tuner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_antenna_tuner.FormattingEnabled = true;
            this.combobox_antenna_tuner.Items.AddRange(new object[] { "OFF", "BANDSKIP", "ALWAYS" });
            this.combobox_antenna_tuner.Location = new System.Drawing.Point(105, 138);
            this.combobox_antenna_tuner.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_antenna_tuner.Name = "combobox_antenna_tuner";
            this.combobox_antenna_tuner.Size = new System.Drawing.Size(111, 21);
            this.combobox_antenna_tuner.TabIndex = 435;
            // 
            // label_what_is_antenna_tuner
            // 
            this.label_what_is_antenna_tuner.AutoSize = true;
            this.label_what_is_antenna_tuner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_antenna_tuner.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_antenna_tuner.Location = new System.Drawing.Point(218, 141);
            this.label_what_is_antenna_tuner.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_antenna_tuner.Name = "label_what_is_antenna_tuner";
            this.label_what_is_antenna_tuner.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_antenna_tuner.TabIndex = 436;
            this.label_what_is_antenna_tuner.Text = "(?)";
            this.label_what_is_antenna_tuner.Click += new System.EventHandler(this.label_what_is_antenna_tuner_Click);
            // 
            // combobox_usb_mode
            // 
            this.combobox_usb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_usb_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_usb_mode.FormattingEnabled = true;
            this.combobox_usb_mode.Items.AddRange(new object[] { "USB", "USB-D", "DATA-U", "FM", "FM-D" });
            this.combobox_usb_mode.Location = new System.Drawing.Point(7, 162);
            this.combobox_usb_mode.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_usb_mode.Name = "combobox_usb_mode";
            this.combobox_usb_mode.Size = new System.Drawing.Size(82, 21);
            this.combobox_usb_mode.TabIndex = 437;
            // 
            // combobox_set_freq
            // 
            this.combobox_set_freq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_set_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_set_freq.FormattingEnabled = true;
            this.combobox_set_freq.Items.AddRange(new object[] { "7105000", "14105000", "28105000", "21105000", "145250000", "435000000" });
            this.combobox_set_freq.Location = new System.Drawing.Point(105, 162);
            this.combobox_set_freq.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_set_freq.Name = "combobox_set_freq";
            this.combobox_set_freq.Size = new System.Drawing.Size(111, 21);
            this.combobox_set_freq.TabIndex = 438;
            // 
            // button_set_freq
            // 
            this.button_set_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_set_freq.Location = new System.Drawing.Point(230, 161);
            this.button_set_freq.Margin = new System.Windows.Forms.Padding(2);
            this.button_set_freq.Name = "button_set_freq";
            this.button_set_freq.Size = new System.Drawing.Size(79, 23);
            this.button_set_freq.TabIndex = 439;
            this.button_set_freq.Text = "TEST";
            this.button_set_freq.UseVisualStyleBackColor = true;
            this.button_set_freq.Click += new System.EventHandler(this.button_set_freq_Click);
            // 
            // groupbox_omnirig
            // 
            this.groupbox_omnirig.Controls.Add(this.label_omnirig_rig_number);
            this.groupbox_omnirig.Controls.Add(this.combobox_omnirig_number);
            this.groupbox_omnirig.Controls.Add(this.label15);
            this.groupbox_omnirig.Controls.Add(this.combobox_omnirig_vfo);
            this.groupbox_omnirig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_omnirig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_omnirig.Location = new System.Drawing.Point(568, 275);
            this.groupbox_omnirig.Name = "groupbox_omnirig";
            this.groupbox_omnirig.Size = new System.Drawing.Size(202, 70);
            this.groupbox_omnirig.TabIndex = 440;
            this.groupbox_omnirig.TabStop = false;
            this.groupbox_omnirig.Text = "OmniRig";
            // 
            // label_omnirig_rig_number
            // 
            this.label_omnirig_rig_number.AutoSize = true;
            this.label_omnirig_rig_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_omnirig_rig_number.Location = new System.Drawing.Point(5, 19);
            this.label_omnirig_rig_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_omnirig_rig_number.Name = "label_omnirig_rig_number";
            this.label_omnirig_rig_number.Size = new System.Drawing.Size(28, 13);
            this.label_omnirig_rig_number.TabIndex = 441;
            this.label_omnirig_rig_number.Text = "Rig#";
            // 
            // combobox_omnirig_number
            // 
            this.combobox_omnirig_number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_omnirig_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_omnirig_number.FormattingEnabled = true;
            this.combobox_omnirig_number.Items.AddRange(new object[] { "1", "2" });
            this.combobox_omnirig_number.Location = new System.Drawing.Point(39, 16);
            this.combobox_omnirig_number.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_omnirig_number.Name = "combobox_omnirig_number";
            this.combobox_omnirig_number.Size = new System.Drawing.Size(155, 21);
            this.combobox_omnirig_number.TabIndex = 442;
            this.combobox_omnirig_number.SelectedIndexChanged += new System.EventHandler(this.combobox_omnirig_number_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(5, 44);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 13);
            this.label15.TabIndex = 443;
            this.label15.Text = "VFO";
            // 
            // combobox_omnirig_vfo
            // 
            this.combobox_omnirig_vfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_omnirig_vfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_omnirig_vfo.FormattingEnabled = true;
            this.combobox_omnirig_vfo.Items.AddRange(new object[] { "A+B", "A", "B" });
            this.combobox_omnirig_vfo.Location = new System.Drawing.Point(39, 41);
            this.combobox_omnirig_vfo.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_omnirig_vfo.Name = "combobox_omnirig_vfo";
            this.combobox_omnirig_vfo.Size = new System.Drawing.Size(155, 21);
            this.combobox_omnirig_vfo.TabIndex = 444;
            // 
            // what_is_pactor_auto_restart_limit
            // 
            this.what_is_pactor_auto_restart_limit.AutoSize = true;
            this.what_is_pactor_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.what_is_pactor_auto_restart_limit.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.what_is_pactor_auto_restart_limit.Location = new System.Drawing.Point(8, 398);
            this.what_is_pactor_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.what_is_pactor_auto_restart_limit.Name = "what_is_pactor_auto_restart_limit";
            this.what_is_pactor_auto_restart_limit.Size = new System.Drawing.Size(19, 13);
            this.what_is_pactor_auto_restart_limit.TabIndex = 445;
            this.what_is_pactor_auto_restart_limit.Text = "(?)";
            this.what_is_pactor_auto_restart_limit.Click += new System.EventHandler(this.what_is_pactor_auto_restart_limit_Click);
            // 
            // label_pactor_auto_restart_limit
            // 
            this.label_pactor_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_auto_restart_limit.Location = new System.Drawing.Point(29, 398);
            this.label_pactor_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_auto_restart_limit.Name = "label_pactor_auto_restart_limit";
            this.label_pactor_auto_restart_limit.Size = new System.Drawing.Size(163, 17);
            this.label_pactor_auto_restart_limit.TabIndex = 446;
            this.label_pactor_auto_restart_limit.Text = "Modem auto-reconnect attempts";
            // 
            // combobox_pactor_auto_restart_limit
            // 
            this.combobox_pactor_auto_restart_limit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_pactor_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_pactor_auto_restart_limit.FormattingEnabled = true;
            this.combobox_pactor_auto_restart_limit.Items.AddRange(new object[] { "0", "1", "2", "3", "5", "10", "20", "UNLIMITED" });
            this.combobox_pactor_auto_restart_limit.Location = new System.Drawing.Point(203, 394);
            this.combobox_pactor_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_pactor_auto_restart_limit.Name = "combobox_pactor_auto_restart_limit";
            this.combobox_pactor_auto_restart_limit.Size = new System.Drawing.Size(100, 21);
            this.combobox_pactor_auto_restart_limit.TabIndex = 447;
            // 
            // tab_pactor
            // 
            this.tab_pactor.Controls.Add(this.label_pactor_is_currently_connected);
            // 
            // label_pactor_is_currently_connected
            // 
            this.label_pactor_is_currently_connected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pactor_is_currently_connected.ForeColor = System.Drawing.Color.Red;
            this.label_pactor_is_currently_connected.Location = new System.Drawing.Point(120, 0);
            this.label_pactor_is_currently_connected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_is_currently_connected.Name = "label_pactor_is_currently_connected";
            this.label_pactor_is_currently_connected.Size = new System.Drawing.Size(300, 17);
            this.label_pactor_is_currently_connected.TabIndex = 448;
            this.label_pactor_is_currently_connected.Text = "The PACTOR modem is connected: link settings are locked";
            this.label_pactor_is_currently_connected.Visible = false;
            // 
            // tab_vara
            // 
            this.tab_vara.Controls.Add(this.groupbox_vara_modem_configuration);
            this.tab_vara.Location = new System.Drawing.Point(4, 22);
            this.tab_vara.Name = "tab_vara";
            this.tab_vara.Padding = new System.Windows.Forms.Padding(3);
            this.tab_vara.Size = new System.Drawing.Size(776, 454);
            this.tab_vara.TabIndex = 2;
            this.tab_vara.Text = "VARA";
            this.tab_vara.UseVisualStyleBackColor = true;
            // 
            // groupbox_vara_modem_configuration
            // 
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_vara_modem_type);
            this.groupbox_vara_modem_configuration.Controls.Add(this.combobox_vara_modem_type);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_vara_file_path);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_path);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label24);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_host);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_main_port);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_port);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label38);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_main_kiss_port);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_what_is_varahf_monitoring);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_vara_monitor_path);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_monitor_path);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label13);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_varahf_monitor_port);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_start_modem_help);
            this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_start_vara_modem);
            this.groupbox_vara_modem_configuration.Controls.Add(this.lable_remember_vara_audio_level_per_band);
            this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_remember_vara_audio_level_per_band);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_what_is_log_vara_commands);
            this.groupbox_vara_modem_configuration.Controls.Add(this.checkbox_log_vara_commands);
            this.groupbox_vara_modem_configuration.Controls.Add(this.textbox_log_vara_commands);
            this.groupbox_vara_modem_configuration.Controls.Add(this.what_is_vara_auto_restart_limit);
            this.groupbox_vara_modem_configuration.Controls.Add(this.label_vara_auto_restart_limit);
            this.groupbox_vara_modem_configuration.Controls.Add(this.combobox_vara_auto_restart_limit);
            this.groupbox_vara_modem_configuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_vara_modem_configuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_vara_modem_configuration.Location = new System.Drawing.Point(8, 6);
            this.groupbox_vara_modem_configuration.Name = "groupbox_vara_modem_configuration";
            this.groupbox_vara_modem_configuration.Size = new System.Drawing.Size(762, 280);
            this.groupbox_vara_modem_configuration.TabIndex = 449;
            this.groupbox_vara_modem_configuration.TabStop = false;
            this.groupbox_vara_modem_configuration.Text = "VARA Modem Configuration";
            // 
            // label_vara_modem_type
            // 
            this.label_vara_modem_type.AutoSize = true;
            this.label_vara_modem_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_vara_modem_type.Location = new System.Drawing.Point(30, 27);
            this.label_vara_modem_type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_vara_modem_type.Name = "label_vara_modem_type";
            this.label_vara_modem_type.Size = new System.Drawing.Size(94, 13);
            this.label_vara_modem_type.TabIndex = 450;
            this.label_vara_modem_type.Text = "VARA modem type";
            // 
            // combobox_vara_modem_type
            // 
            this.combobox_vara_modem_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_vara_modem_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_vara_modem_type.FormattingEnabled = true;
            this.combobox_vara_modem_type.Items.AddRange(new object[] { "VaraHF", "VaraFM", "VaraSAT" });
            this.combobox_vara_modem_type.Location = new System.Drawing.Point(200, 24);
            this.combobox_vara_modem_type.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_vara_modem_type.Name = "combobox_vara_modem_type";
            this.combobox_vara_modem_type.Size = new System.Drawing.Size(120, 21);
            this.combobox_vara_modem_type.TabIndex = 451;
            this.combobox_vara_modem_type.SelectedIndexChanged += new System.EventHandler(this.combobox_vara_modem_type_SelectedIndexChanged);
            // 
            // label_vara_file_path
            // 
            this.label_vara_file_path.AutoSize = true;
            this.label_vara_file_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_vara_file_path.Location = new System.Drawing.Point(30, 55);
            this.label_vara_file_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_vara_file_path.Name = "label_vara_file_path";
            this.label_vara_file_path.Size = new System.Drawing.Size(130, 13);
            this.label_vara_file_path.TabIndex = 452;
            this.label_vara_file_path.Text = "Main VARA modem (exe)";
            // 
            // textbox_varahf_main_path
            // 
            this.textbox_varahf_main_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_main_path.Location = new System.Drawing.Point(200, 52);
            this.textbox_varahf_main_path.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_main_path.Name = "textbox_varahf_main_path";
            this.textbox_varahf_main_path.Size = new System.Drawing.Size(540, 20);
            this.textbox_varahf_main_path.TabIndex = 453;
            this.textbox_varahf_main_path.Click += new System.EventHandler(this.textbox_varahf_main_path_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.Location = new System.Drawing.Point(30, 83);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(28, 13);
            this.label24.TabIndex = 454;
            this.label24.Text = "Host";
            // 
            // textbox_varahf_main_host
            // 
            this.textbox_varahf_main_host.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_main_host.Location = new System.Drawing.Point(200, 80);
            this.textbox_varahf_main_host.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_main_host.Name = "textbox_varahf_main_host";
            this.textbox_varahf_main_host.Size = new System.Drawing.Size(120, 20);
            this.textbox_varahf_main_host.TabIndex = 455;
            // 
            // label_main_port
            // 
            this.label_main_port.AutoSize = true;
            this.label_main_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_main_port.Location = new System.Drawing.Point(340, 83);
            this.label_main_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_main_port.Name = "label_main_port";
            this.label_main_port.Size = new System.Drawing.Size(76, 13);
            this.label_main_port.TabIndex = 456;
            this.label_main_port.Text = "Command port";
            // 
            // textbox_varahf_main_port
            // 
            this.textbox_varahf_main_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_main_port.Location = new System.Drawing.Point(430, 80);
            this.textbox_varahf_main_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_main_port.Name = "textbox_varahf_main_port";
            this.textbox_varahf_main_port.Size = new System.Drawing.Size(70, 20);
            this.textbox_varahf_main_port.TabIndex = 457;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label38.Location = new System.Drawing.Point(520, 83);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(58, 13);
            this.label38.TabIndex = 458;
            this.label38.Text = "KISS port";
            // 
            // textbox_varahf_main_kiss_port
            // 
            this.textbox_varahf_main_kiss_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_main_kiss_port.Location = new System.Drawing.Point(590, 80);
            this.textbox_varahf_main_kiss_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_main_kiss_port.Name = "textbox_varahf_main_kiss_port";
            this.textbox_varahf_main_kiss_port.Size = new System.Drawing.Size(70, 20);
            this.textbox_varahf_main_kiss_port.TabIndex = 459;
            // 
            // label_what_is_varahf_monitoring
            // 
            this.label_what_is_varahf_monitoring.AutoSize = true;
            this.label_what_is_varahf_monitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_varahf_monitoring.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_varahf_monitoring.Location = new System.Drawing.Point(8, 111);
            this.label_what_is_varahf_monitoring.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_varahf_monitoring.Name = "label_what_is_varahf_monitoring";
            this.label_what_is_varahf_monitoring.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_varahf_monitoring.TabIndex = 460;
            this.label_what_is_varahf_monitoring.Text = "(?)";
            this.label_what_is_varahf_monitoring.Click += new System.EventHandler(this.label_what_is_varahf_monitoring_Click);
            // 
            // label_vara_monitor_path
            // 
            this.label_vara_monitor_path.AutoSize = true;
            this.label_vara_monitor_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_vara_monitor_path.Location = new System.Drawing.Point(30, 111);
            this.label_vara_monitor_path.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_vara_monitor_path.Name = "label_vara_monitor_path";
            this.label_vara_monitor_path.Size = new System.Drawing.Size(148, 13);
            this.label_vara_monitor_path.TabIndex = 461;
            this.label_vara_monitor_path.Text = "Monitor VARA modem (exe)";
            // 
            // textbox_varahf_monitor_path
            // 
            this.textbox_varahf_monitor_path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_monitor_path.Location = new System.Drawing.Point(200, 108);
            this.textbox_varahf_monitor_path.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_monitor_path.Name = "textbox_varahf_monitor_path";
            this.textbox_varahf_monitor_path.Size = new System.Drawing.Size(540, 20);
            this.textbox_varahf_monitor_path.TabIndex = 462;
            this.textbox_varahf_monitor_path.Click += new System.EventHandler(this.textbox_varahf_monitor_path_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(30, 139);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(76, 13);
            this.label13.TabIndex = 463;
            this.label13.Text = "Monitor port";
            // 
            // textbox_varahf_monitor_port
            // 
            this.textbox_varahf_monitor_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_varahf_monitor_port.Location = new System.Drawing.Point(200, 136);
            this.textbox_varahf_monitor_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_varahf_monitor_port.Name = "textbox_varahf_monitor_port";
            this.textbox_varahf_monitor_port.Size = new System.Drawing.Size(70, 20);
            this.textbox_varahf_monitor_port.TabIndex = 464;
            // 
            // label_start_modem_help
            // 
            this.label_start_modem_help.AutoSize = true;
            this.label_start_modem_help.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_start_modem_help.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_start_modem_help.Location = new System.Drawing.Point(8, 165);
            this.label_start_modem_help.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_start_modem_help.Name = "label_start_modem_help";
            this.label_start_modem_help.Size = new System.Drawing.Size(19, 13);
            this.label_start_modem_help.TabIndex = 465;
            this.label_start_modem_help.Text = "(?)";
            this.label_start_modem_help.Click += new System.EventHandler(this.label_start_modem_help_Click);
            // 
            // checkbox_start_vara_modem
            // 
            this.checkbox_start_vara_modem.AutoSize = true;
            this.checkbox_start_vara_modem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_start_vara_modem.Location = new System.Drawing.Point(30, 164);
            this.checkbox_start_vara_modem.Name = "checkbox_start_vara_modem";
            this.checkbox_start_vara_modem.Size = new System.Drawing.Size(282, 17);
            this.checkbox_start_vara_modem.TabIndex = 466;
            this.checkbox_start_vara_modem.Text = "Launch the VARA modem when connecting to it";
            this.checkbox_start_vara_modem.UseVisualStyleBackColor = true;
            // 
            // lable_remember_vara_audio_level_per_band
            // 
            this.lable_remember_vara_audio_level_per_band.AutoSize = true;
            this.lable_remember_vara_audio_level_per_band.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lable_remember_vara_audio_level_per_band.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lable_remember_vara_audio_level_per_band.Location = new System.Drawing.Point(8, 191);
            this.lable_remember_vara_audio_level_per_band.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lable_remember_vara_audio_level_per_band.Name = "lable_remember_vara_audio_level_per_band";
            this.lable_remember_vara_audio_level_per_band.Size = new System.Drawing.Size(19, 13);
            this.lable_remember_vara_audio_level_per_band.TabIndex = 467;
            this.lable_remember_vara_audio_level_per_band.Text = "(?)";
            this.lable_remember_vara_audio_level_per_band.Click += new System.EventHandler(this.lable_remember_vara_audio_level_per_band_Click);
            // 
            // checkbox_remember_vara_audio_level_per_band
            // 
            this.checkbox_remember_vara_audio_level_per_band.AutoSize = true;
            this.checkbox_remember_vara_audio_level_per_band.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_remember_vara_audio_level_per_band.Location = new System.Drawing.Point(30, 190);
            this.checkbox_remember_vara_audio_level_per_band.Name = "checkbox_remember_vara_audio_level_per_band";
            this.checkbox_remember_vara_audio_level_per_band.Size = new System.Drawing.Size(228, 17);
            this.checkbox_remember_vara_audio_level_per_band.TabIndex = 468;
            this.checkbox_remember_vara_audio_level_per_band.Text = "Remember VARA audio level per band";
            this.checkbox_remember_vara_audio_level_per_band.UseVisualStyleBackColor = true;
            // 
            // label_what_is_log_vara_commands
            // 
            this.label_what_is_log_vara_commands.AutoSize = true;
            this.label_what_is_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_log_vara_commands.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_log_vara_commands.Location = new System.Drawing.Point(8, 217);
            this.label_what_is_log_vara_commands.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_log_vara_commands.Name = "label_what_is_log_vara_commands";
            this.label_what_is_log_vara_commands.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_log_vara_commands.TabIndex = 469;
            this.label_what_is_log_vara_commands.Text = "(?)";
            this.label_what_is_log_vara_commands.Click += new System.EventHandler(this.label_what_is_log_vara_commands_Click);
            // 
            // checkbox_log_vara_commands
            // 
            this.checkbox_log_vara_commands.AutoSize = true;
            this.checkbox_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_log_vara_commands.Location = new System.Drawing.Point(30, 216);
            this.checkbox_log_vara_commands.Name = "checkbox_log_vara_commands";
            this.checkbox_log_vara_commands.Size = new System.Drawing.Size(150, 17);
            this.checkbox_log_vara_commands.TabIndex = 470;
            this.checkbox_log_vara_commands.Text = "Log VARA commands to:";
            this.checkbox_log_vara_commands.UseVisualStyleBackColor = true;
            // 
            // textbox_log_vara_commands
            // 
            this.textbox_log_vara_commands.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_log_vara_commands.Location = new System.Drawing.Point(200, 214);
            this.textbox_log_vara_commands.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_log_vara_commands.Name = "textbox_log_vara_commands";
            this.textbox_log_vara_commands.Size = new System.Drawing.Size(540, 20);
            this.textbox_log_vara_commands.TabIndex = 471;
            // 
            // what_is_vara_auto_restart_limit
            // 
            this.what_is_vara_auto_restart_limit.AutoSize = true;
            this.what_is_vara_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.what_is_vara_auto_restart_limit.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.what_is_vara_auto_restart_limit.Location = new System.Drawing.Point(8, 245);
            this.what_is_vara_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.what_is_vara_auto_restart_limit.Name = "what_is_vara_auto_restart_limit";
            this.what_is_vara_auto_restart_limit.Size = new System.Drawing.Size(19, 13);
            this.what_is_vara_auto_restart_limit.TabIndex = 472;
            this.what_is_vara_auto_restart_limit.Text = "(?)";
            this.what_is_vara_auto_restart_limit.Click += new System.EventHandler(this.what_is_vara_auto_restart_limit_Click);
            // 
            // label_vara_auto_restart_limit
            // 
            this.label_vara_auto_restart_limit.AutoSize = true;
            this.label_vara_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_vara_auto_restart_limit.Location = new System.Drawing.Point(30, 245);
            this.label_vara_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_vara_auto_restart_limit.Name = "label_vara_auto_restart_limit";
            this.label_vara_auto_restart_limit.Size = new System.Drawing.Size(178, 13);
            this.label_vara_auto_restart_limit.TabIndex = 473;
            this.label_vara_auto_restart_limit.Text = "Modem auto-reconnect attempts";
            // 
            // combobox_vara_auto_restart_limit
            // 
            this.combobox_vara_auto_restart_limit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_vara_auto_restart_limit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_vara_auto_restart_limit.FormattingEnabled = true;
            this.combobox_vara_auto_restart_limit.Items.AddRange(new object[] { "0", "1", "2", "3", "5", "10", "20", "UNLIMITED" });
            this.combobox_vara_auto_restart_limit.Location = new System.Drawing.Point(230, 242);
            this.combobox_vara_auto_restart_limit.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_vara_auto_restart_limit.Name = "combobox_vara_auto_restart_limit";
            this.combobox_vara_auto_restart_limit.Size = new System.Drawing.Size(100, 21);
            this.combobox_vara_auto_restart_limit.TabIndex = 474;
            // 
            // tab_logging
            // 
            this.tab_logging.Controls.Add(this.groupbox_pskreporter);
            this.tab_logging.Controls.Add(this.groupbox_logging);
            this.tab_logging.Location = new System.Drawing.Point(4, 22);
            this.tab_logging.Name = "tab_logging";
            this.tab_logging.Padding = new System.Windows.Forms.Padding(3);
            this.tab_logging.Size = new System.Drawing.Size(776, 454);
            this.tab_logging.TabIndex = 1;
            this.tab_logging.Text = "Logging";
            this.tab_logging.UseVisualStyleBackColor = true;
            // 
            // groupbox_pskreporter
            // 
            this.groupbox_pskreporter.Controls.Add(this.label_pskreporter_upload);
            this.groupbox_pskreporter.Controls.Add(this.checkbox_pskreporter_upload);
            this.groupbox_pskreporter.Controls.Add(this.label_pskreporter_upload_self_report);
            this.groupbox_pskreporter.Controls.Add(this.checkbox_pskreporter_self_report);
            this.groupbox_pskreporter.Controls.Add(this.label_custom_map);
            this.groupbox_pskreporter.Controls.Add(this.textbox_pskreport_custom_link);
            this.groupbox_pskreporter.Controls.Add(this.label_pskreport_custom_link);
            this.groupbox_pskreporter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_pskreporter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_pskreporter.Location = new System.Drawing.Point(3, 258);
            this.groupbox_pskreporter.Name = "groupbox_pskreporter";
            this.groupbox_pskreporter.Size = new System.Drawing.Size(767, 56);
            this.groupbox_pskreporter.TabIndex = 475;
            this.groupbox_pskreporter.TabStop = false;
            this.groupbox_pskreporter.Text = "PSKReporter";
            // 
            // label_pskreporter_upload
            // 
            this.label_pskreporter_upload.AutoSize = true;
            this.label_pskreporter_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pskreporter_upload.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_pskreporter_upload.Location = new System.Drawing.Point(9, 23);
            this.label_pskreporter_upload.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pskreporter_upload.Name = "label_pskreporter_upload";
            this.label_pskreporter_upload.Size = new System.Drawing.Size(19, 13);
            this.label_pskreporter_upload.TabIndex = 476;
            this.label_pskreporter_upload.Text = "(?)";
            this.label_pskreporter_upload.Click += new System.EventHandler(this.label_pskreporter_upload_Click);
            // 
            // checkbox_pskreporter_upload
            // 
            this.checkbox_pskreporter_upload.AutoSize = true;
            this.checkbox_pskreporter_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_pskreporter_upload.Location = new System.Drawing.Point(30, 23);
            this.checkbox_pskreporter_upload.Name = "checkbox_pskreporter_upload";
            this.checkbox_pskreporter_upload.Size = new System.Drawing.Size(60, 17);
            this.checkbox_pskreporter_upload.TabIndex = 477;
            this.checkbox_pskreporter_upload.Text = "Upload";
            this.checkbox_pskreporter_upload.UseVisualStyleBackColor = true;
            // 
            // label_pskreporter_upload_self_report
            // 
            this.label_pskreporter_upload_self_report.AutoSize = true;
            this.label_pskreporter_upload_self_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pskreporter_upload_self_report.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_pskreporter_upload_self_report.Location = new System.Drawing.Point(108, 23);
            this.label_pskreporter_upload_self_report.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pskreporter_upload_self_report.Name = "label_pskreporter_upload_self_report";
            this.label_pskreporter_upload_self_report.Size = new System.Drawing.Size(19, 13);
            this.label_pskreporter_upload_self_report.TabIndex = 478;
            this.label_pskreporter_upload_self_report.Text = "(?)";
            this.label_pskreporter_upload_self_report.Click += new System.EventHandler(this.label_pskreporter_upload_self_report_Click);
            // 
            // checkbox_pskreporter_self_report
            // 
            this.checkbox_pskreporter_self_report.AutoSize = true;
            this.checkbox_pskreporter_self_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_pskreporter_self_report.Location = new System.Drawing.Point(128, 23);
            this.checkbox_pskreporter_self_report.Name = "checkbox_pskreporter_self_report";
            this.checkbox_pskreporter_self_report.Size = new System.Drawing.Size(90, 17);
            this.checkbox_pskreporter_self_report.TabIndex = 479;
            this.checkbox_pskreporter_self_report.Text = "Self report";
            this.checkbox_pskreporter_self_report.UseVisualStyleBackColor = true;
            // 
            // label_custom_map
            // 
            this.label_custom_map.AutoSize = true;
            this.label_custom_map.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_custom_map.Location = new System.Drawing.Point(230, 24);
            this.label_custom_map.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_custom_map.Name = "label_custom_map";
            this.label_custom_map.Size = new System.Drawing.Size(64, 13);
            this.label_custom_map.TabIndex = 480;
            this.label_custom_map.Text = "Custom map";
            // 
            // textbox_pskreport_custom_link
            // 
            this.textbox_pskreport_custom_link.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_pskreport_custom_link.Location = new System.Drawing.Point(301, 21);
            this.textbox_pskreport_custom_link.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_pskreport_custom_link.Name = "textbox_pskreport_custom_link";
            this.textbox_pskreport_custom_link.Size = new System.Drawing.Size(420, 20);
            this.textbox_pskreport_custom_link.TabIndex = 481;
            // 
            // label_pskreport_custom_link
            // 
            this.label_pskreport_custom_link.AutoSize = true;
            this.label_pskreport_custom_link.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_pskreport_custom_link.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_pskreport_custom_link.Location = new System.Drawing.Point(725, 24);
            this.label_pskreport_custom_link.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pskreport_custom_link.Name = "label_pskreport_custom_link";
            this.label_pskreport_custom_link.Size = new System.Drawing.Size(19, 13);
            this.label_pskreport_custom_link.TabIndex = 482;
            this.label_pskreport_custom_link.Text = "(?)";
            this.label_pskreport_custom_link.Click += new System.EventHandler(this.label_pskreport_custom_link_Click);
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
        }
    }
}
