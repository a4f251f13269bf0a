using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Lays out the AI, BBS, Cluster, Keys and ALE tabs.
        /// </summary>
        private void InitializeComponentPart9()
        {
            // 
            // tab_ai
            // 
            this.tab_ai.Controls.Add(this.groupbox_ai_gateway);
            this.tab_ai.Controls.Add(this.groupbox_ai_limitations);
            this.tab_ai.Controls.Add(this.groupbox_ai_misc);
            this.tab_ai.Controls.Add(this.groupbox_ai_customization);
            this.tab_ai.Location = new System.Drawing.Point(4, 22);
            this.tab_ai.Name = "tab_ai";
            this.tab_ai.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ai.Size = new System.Drawing.Size(776, 454);
            this.tab_ai.TabIndex = 10;
            this.tab_ai.Text = "AI";
            this.tab_ai.UseVisualStyleBackColor = true;
            // 
            // groupbox_ai_gateway
            // 
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_what_is_enable_gateway);
            this.groupbox_ai_gateway.Controls.Add(this.checkbox_ai_enable_gateway);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_gateway_announce_via_beacons);
            this.groupbox_ai_gateway.Controls.Add(this.checkbox_ai_gateway_announce_via_beacons);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_what_is_api_key);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_api_key);
            this.groupbox_ai_gateway.Controls.Add(this.textbox_ai_api_key);
            this.groupbox_ai_gateway.Controls.Add(this.button_ai_show_api_key);
            this.groupbox_ai_gateway.Controls.Add(this.label_what_is_ai_model_name);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_model_name);
            this.groupbox_ai_gateway.Controls.Add(this.textbox_ai_model_name);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_api_timeout_sec);
            this.groupbox_ai_gateway.Controls.Add(this.combobox_ai_api_timeout_sec);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_what_is_enable_chat_context);
            this.groupbox_ai_gateway.Controls.Add(this.checkbox_ai_enable_chat_context);
            this.groupbox_ai_gateway.Controls.Add(this.button_ai_test_api);
            this.groupbox_ai_gateway.Controls.Add(this.label_ai_test_status);
            this.groupbox_ai_gateway.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ai_gateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ai_gateway.Location = new System.Drawing.Point(8, 6);
            this.groupbox_ai_gateway.Name = "groupbox_ai_gateway";
            this.groupbox_ai_gateway.Size = new System.Drawing.Size(762, 128);
            this.groupbox_ai_gateway.TabIndex = 701;
            this.groupbox_ai_gateway.TabStop = false;
            this.groupbox_ai_gateway.Text = "AI gateway";
            // 
            // label_ai_what_is_enable_gateway
            // 
            this.label_ai_what_is_enable_gateway.AutoSize = true;
            this.label_ai_what_is_enable_gateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_enable_gateway.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_enable_gateway.Location = new System.Drawing.Point(8, 21);
            this.label_ai_what_is_enable_gateway.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_enable_gateway.Name = "label_ai_what_is_enable_gateway";
            this.label_ai_what_is_enable_gateway.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_enable_gateway.TabIndex = 702;
            this.label_ai_what_is_enable_gateway.Text = "(?)";
            this.label_ai_what_is_enable_gateway.Click += new System.EventHandler(this.label_ai_what_is_enable_gateway_Click);
            // 
            // checkbox_ai_enable_gateway
            // 
            this.checkbox_ai_enable_gateway.AutoSize = true;
            this.checkbox_ai_enable_gateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ai_enable_gateway.Location = new System.Drawing.Point(30, 20);
            this.checkbox_ai_enable_gateway.Name = "checkbox_ai_enable_gateway";
            this.checkbox_ai_enable_gateway.Size = new System.Drawing.Size(126, 17);
            this.checkbox_ai_enable_gateway.TabIndex = 703;
            this.checkbox_ai_enable_gateway.Text = "Enable AI gateway";
            this.checkbox_ai_enable_gateway.UseVisualStyleBackColor = true;
            this.checkbox_ai_enable_gateway.CheckedChanged += new System.EventHandler(this.checkbox_ai_enable_gateway_CheckedChanged);
            // 
            // label_ai_gateway_announce_via_beacons
            // 
            this.label_ai_gateway_announce_via_beacons.AutoSize = true;
            this.label_ai_gateway_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_gateway_announce_via_beacons.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_gateway_announce_via_beacons.Location = new System.Drawing.Point(250, 21);
            this.label_ai_gateway_announce_via_beacons.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_gateway_announce_via_beacons.Name = "label_ai_gateway_announce_via_beacons";
            this.label_ai_gateway_announce_via_beacons.Size = new System.Drawing.Size(19, 13);
            this.label_ai_gateway_announce_via_beacons.TabIndex = 704;
            this.label_ai_gateway_announce_via_beacons.Text = "(?)";
            this.label_ai_gateway_announce_via_beacons.Click += new System.EventHandler(this.label_ai_gateway_announce_via_beacons_Click);
            // 
            // checkbox_ai_gateway_announce_via_beacons
            // 
            this.checkbox_ai_gateway_announce_via_beacons.AutoSize = true;
            this.checkbox_ai_gateway_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ai_gateway_announce_via_beacons.Location = new System.Drawing.Point(272, 20);
            this.checkbox_ai_gateway_announce_via_beacons.Name = "checkbox_ai_gateway_announce_via_beacons";
            this.checkbox_ai_gateway_announce_via_beacons.Size = new System.Drawing.Size(144, 17);
            this.checkbox_ai_gateway_announce_via_beacons.TabIndex = 705;
            this.checkbox_ai_gateway_announce_via_beacons.Text = "Announce via beacons";
            this.checkbox_ai_gateway_announce_via_beacons.UseVisualStyleBackColor = true;
            this.checkbox_ai_gateway_announce_via_beacons.CheckedChanged += new System.EventHandler(this.checkbox_ai_gateway_announce_via_beacons_CheckedChanged);
            // 
            // label_ai_what_is_api_key
            // 
            this.label_ai_what_is_api_key.AutoSize = true;
            this.label_ai_what_is_api_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_api_key.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_api_key.Location = new System.Drawing.Point(8, 49);
            this.label_ai_what_is_api_key.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_api_key.Name = "label_ai_what_is_api_key";
            this.label_ai_what_is_api_key.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_api_key.TabIndex = 706;
            this.label_ai_what_is_api_key.Text = "(?)";
            this.label_ai_what_is_api_key.Click += new System.EventHandler(this.label_ai_what_is_api_key_Click);
            // 
            // label_ai_api_key
            // 
            this.label_ai_api_key.AutoSize = true;
            this.label_ai_api_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_api_key.Location = new System.Drawing.Point(30, 49);
            this.label_ai_api_key.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_api_key.Name = "label_ai_api_key";
            this.label_ai_api_key.Size = new System.Drawing.Size(46, 13);
            this.label_ai_api_key.TabIndex = 707;
            this.label_ai_api_key.Text = "API key";
            // 
            // textbox_ai_api_key
            // 
            this.textbox_ai_api_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_ai_api_key.Location = new System.Drawing.Point(200, 46);
            this.textbox_ai_api_key.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_ai_api_key.Name = "textbox_ai_api_key";
            this.textbox_ai_api_key.PasswordChar = '*';
            this.textbox_ai_api_key.Size = new System.Drawing.Size(380, 20);
            this.textbox_ai_api_key.TabIndex = 708;
            // 
            // button_ai_show_api_key
            // 
            this.button_ai_show_api_key.BackColor = System.Drawing.Color.PowderBlue;
            this.button_ai_show_api_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_ai_show_api_key.Location = new System.Drawing.Point(585, 45);
            this.button_ai_show_api_key.Margin = new System.Windows.Forms.Padding(2);
            this.button_ai_show_api_key.Name = "button_ai_show_api_key";
            this.button_ai_show_api_key.Size = new System.Drawing.Size(65, 22);
            this.button_ai_show_api_key.TabIndex = 709;
            this.button_ai_show_api_key.Text = "SHOW";
            this.button_ai_show_api_key.UseVisualStyleBackColor = false;
            this.button_ai_show_api_key.Click += new System.EventHandler(this.button_ai_show_api_key_Click);
            // 
            // label_what_is_ai_model_name
            // 
            this.label_what_is_ai_model_name.AutoSize = true;
            this.label_what_is_ai_model_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_ai_model_name.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_ai_model_name.Location = new System.Drawing.Point(8, 75);
            this.label_what_is_ai_model_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_ai_model_name.Name = "label_what_is_ai_model_name";
            this.label_what_is_ai_model_name.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_ai_model_name.TabIndex = 710;
            this.label_what_is_ai_model_name.Text = "(?)";
            this.label_what_is_ai_model_name.Click += new System.EventHandler(this.label_what_is_ai_model_name_Click);
            // 
            // label_ai_model_name
            // 
            this.label_ai_model_name.AutoSize = true;
            this.label_ai_model_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_model_name.Location = new System.Drawing.Point(30, 75);
            this.label_ai_model_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_model_name.Name = "label_ai_model_name";
            this.label_ai_model_name.Size = new System.Drawing.Size(64, 13);
            this.label_ai_model_name.TabIndex = 711;
            this.label_ai_model_name.Text = "Model name";
            // 
            // textbox_ai_model_name
            // 
            this.textbox_ai_model_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_ai_model_name.Location = new System.Drawing.Point(200, 72);
            this.textbox_ai_model_name.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_ai_model_name.Name = "textbox_ai_model_name";
            this.textbox_ai_model_name.Size = new System.Drawing.Size(200, 20);
            this.textbox_ai_model_name.TabIndex = 712;
            this.textbox_ai_model_name.Enter += new System.EventHandler(this.textbox_ai_model_name_Enter);
            // 
            // label_ai_api_timeout_sec
            // 
            this.label_ai_api_timeout_sec.AutoSize = true;
            this.label_ai_api_timeout_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_api_timeout_sec.Location = new System.Drawing.Point(30, 101);
            this.label_ai_api_timeout_sec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_api_timeout_sec.Name = "label_ai_api_timeout_sec";
            this.label_ai_api_timeout_sec.Size = new System.Drawing.Size(130, 13);
            this.label_ai_api_timeout_sec.TabIndex = 713;
            this.label_ai_api_timeout_sec.Text = "API timeout (seconds)";
            // 
            // combobox_ai_api_timeout_sec
            // 
            this.combobox_ai_api_timeout_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_ai_api_timeout_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_ai_api_timeout_sec.FormattingEnabled = true;
            this.combobox_ai_api_timeout_sec.Items.AddRange(new object[] { "5", "10", "15", "20", "30", "45", "60", "90", "120" });
            this.combobox_ai_api_timeout_sec.Location = new System.Drawing.Point(200, 98);
            this.combobox_ai_api_timeout_sec.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_ai_api_timeout_sec.Name = "combobox_ai_api_timeout_sec";
            this.combobox_ai_api_timeout_sec.Size = new System.Drawing.Size(60, 21);
            this.combobox_ai_api_timeout_sec.TabIndex = 714;
            // 
            // label_ai_what_is_enable_chat_context
            // 
            this.label_ai_what_is_enable_chat_context.AutoSize = true;
            this.label_ai_what_is_enable_chat_context.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_enable_chat_context.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_enable_chat_context.Location = new System.Drawing.Point(420, 101);
            this.label_ai_what_is_enable_chat_context.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_enable_chat_context.Name = "label_ai_what_is_enable_chat_context";
            this.label_ai_what_is_enable_chat_context.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_enable_chat_context.TabIndex = 715;
            this.label_ai_what_is_enable_chat_context.Text = "(?)";
            this.label_ai_what_is_enable_chat_context.Click += new System.EventHandler(this.label_ai_what_is_enable_chat_context_Click);
            // 
            // checkbox_ai_enable_chat_context
            // 
            this.checkbox_ai_enable_chat_context.AutoSize = true;
            this.checkbox_ai_enable_chat_context.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ai_enable_chat_context.Location = new System.Drawing.Point(442, 100);
            this.checkbox_ai_enable_chat_context.Name = "checkbox_ai_enable_chat_context";
            this.checkbox_ai_enable_chat_context.Size = new System.Drawing.Size(138, 17);
            this.checkbox_ai_enable_chat_context.TabIndex = 716;
            this.checkbox_ai_enable_chat_context.Text = "Enable chat context";
            this.checkbox_ai_enable_chat_context.UseVisualStyleBackColor = true;
            // 
            // button_ai_test_api
            // 
            this.button_ai_test_api.BackColor = System.Drawing.Color.PowderBlue;
            this.button_ai_test_api.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_ai_test_api.Location = new System.Drawing.Point(585, 72);
            this.button_ai_test_api.Margin = new System.Windows.Forms.Padding(2);
            this.button_ai_test_api.Name = "button_ai_test_api";
            this.button_ai_test_api.Size = new System.Drawing.Size(65, 22);
            this.button_ai_test_api.TabIndex = 717;
            this.button_ai_test_api.Text = "TEST";
            this.button_ai_test_api.UseVisualStyleBackColor = false;
            this.button_ai_test_api.Click += new System.EventHandler(this.button_ai_test_api_Click);
            // 
            // label_ai_test_status
            // 
            this.label_ai_test_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_test_status.Location = new System.Drawing.Point(655, 77);
            this.label_ai_test_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_test_status.Name = "label_ai_test_status";
            this.label_ai_test_status.Size = new System.Drawing.Size(100, 17);
            this.label_ai_test_status.TabIndex = 718;
            this.label_ai_test_status.Text = "";
            // 
            // groupbox_ai_limitations
            // 
            this.groupbox_ai_limitations.Controls.Add(this.label_ai_what_is_limit_response_characters);
            this.groupbox_ai_limitations.Controls.Add(this.label_ai_response_size_limit_characters);
            this.groupbox_ai_limitations.Controls.Add(this.combobox_ai_response_size_limit_characters);
            this.groupbox_ai_limitations.Controls.Add(this.label_ai_what_is_limit_interactions_per_qso);
            this.groupbox_ai_limitations.Controls.Add(this.label_ai_limit_interactions_per_qso);
            this.groupbox_ai_limitations.Controls.Add(this.combobox_ai_limit_interactions_per_qso);
            this.groupbox_ai_limitations.Controls.Add(this.label_ai_what_is_limit_access_to_callsigns_list);
            this.groupbox_ai_limitations.Controls.Add(this.checkbox_ai_limit_access_to_callsigns_list);
            this.groupbox_ai_limitations.Controls.Add(this.textbox_ai_limit_access_to_callsigns_list);
            this.groupbox_ai_limitations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ai_limitations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ai_limitations.Location = new System.Drawing.Point(8, 138);
            this.groupbox_ai_limitations.Name = "groupbox_ai_limitations";
            this.groupbox_ai_limitations.Size = new System.Drawing.Size(762, 104);
            this.groupbox_ai_limitations.TabIndex = 719;
            this.groupbox_ai_limitations.TabStop = false;
            this.groupbox_ai_limitations.Text = "Limitations";
            // 
            // label_ai_what_is_limit_response_characters
            // 
            this.label_ai_what_is_limit_response_characters.AutoSize = true;
            this.label_ai_what_is_limit_response_characters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_limit_response_characters.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_limit_response_characters.Location = new System.Drawing.Point(8, 23);
            this.label_ai_what_is_limit_response_characters.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_limit_response_characters.Name = "label_ai_what_is_limit_response_characters";
            this.label_ai_what_is_limit_response_characters.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_limit_response_characters.TabIndex = 720;
            this.label_ai_what_is_limit_response_characters.Text = "(?)";
            this.label_ai_what_is_limit_response_characters.Click += new System.EventHandler(this.label_ai_what_is_limit_response_characters_Click);
            // 
            // label_ai_response_size_limit_characters
            // 
            this.label_ai_response_size_limit_characters.AutoSize = true;
            this.label_ai_response_size_limit_characters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_response_size_limit_characters.Location = new System.Drawing.Point(30, 23);
            this.label_ai_response_size_limit_characters.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_response_size_limit_characters.Name = "label_ai_response_size_limit_characters";
            this.label_ai_response_size_limit_characters.Size = new System.Drawing.Size(166, 13);
            this.label_ai_response_size_limit_characters.TabIndex = 721;
            this.label_ai_response_size_limit_characters.Text = "Limit response (characters)";
            // 
            // combobox_ai_response_size_limit_characters
            // 
            this.combobox_ai_response_size_limit_characters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_ai_response_size_limit_characters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_ai_response_size_limit_characters.FormattingEnabled = true;
            this.combobox_ai_response_size_limit_characters.Items.AddRange(new object[] { "100", "200", "300", "400", "500", "750", "1000", "1500", "2000" });
            this.combobox_ai_response_size_limit_characters.Location = new System.Drawing.Point(200, 20);
            this.combobox_ai_response_size_limit_characters.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_ai_response_size_limit_characters.Name = "combobox_ai_response_size_limit_characters";
            this.combobox_ai_response_size_limit_characters.Size = new System.Drawing.Size(80, 21);
            this.combobox_ai_response_size_limit_characters.TabIndex = 722;
            // 
            // label_ai_what_is_limit_interactions_per_qso
            // 
            this.label_ai_what_is_limit_interactions_per_qso.AutoSize = true;
            this.label_ai_what_is_limit_interactions_per_qso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_limit_interactions_per_qso.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_limit_interactions_per_qso.Location = new System.Drawing.Point(8, 49);
            this.label_ai_what_is_limit_interactions_per_qso.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_limit_interactions_per_qso.Name = "label_ai_what_is_limit_interactions_per_qso";
            this.label_ai_what_is_limit_interactions_per_qso.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_limit_interactions_per_qso.TabIndex = 723;
            this.label_ai_what_is_limit_interactions_per_qso.Text = "(?)";
            this.label_ai_what_is_limit_interactions_per_qso.Click += new System.EventHandler(this.label_ai_what_is_limit_interactions_per_qso_Click);
            // 
            // label_ai_limit_interactions_per_qso
            // 
            this.label_ai_limit_interactions_per_qso.AutoSize = true;
            this.label_ai_limit_interactions_per_qso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_limit_interactions_per_qso.Location = new System.Drawing.Point(30, 49);
            this.label_ai_limit_interactions_per_qso.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_limit_interactions_per_qso.Name = "label_ai_limit_interactions_per_qso";
            this.label_ai_limit_interactions_per_qso.Size = new System.Drawing.Size(160, 13);
            this.label_ai_limit_interactions_per_qso.TabIndex = 724;
            this.label_ai_limit_interactions_per_qso.Text = "Limit interactions per QSO";
            // 
            // combobox_ai_limit_interactions_per_qso
            // 
            this.combobox_ai_limit_interactions_per_qso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_ai_limit_interactions_per_qso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_ai_limit_interactions_per_qso.FormattingEnabled = true;
            this.combobox_ai_limit_interactions_per_qso.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "20", "50", "100" });
            this.combobox_ai_limit_interactions_per_qso.Location = new System.Drawing.Point(200, 46);
            this.combobox_ai_limit_interactions_per_qso.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_ai_limit_interactions_per_qso.Name = "combobox_ai_limit_interactions_per_qso";
            this.combobox_ai_limit_interactions_per_qso.Size = new System.Drawing.Size(80, 21);
            this.combobox_ai_limit_interactions_per_qso.TabIndex = 725;
            // 
            // label_ai_what_is_limit_access_to_callsigns_list
            // 
            this.label_ai_what_is_limit_access_to_callsigns_list.AutoSize = true;
            this.label_ai_what_is_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_limit_access_to_callsigns_list.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_limit_access_to_callsigns_list.Location = new System.Drawing.Point(8, 75);
            this.label_ai_what_is_limit_access_to_callsigns_list.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_limit_access_to_callsigns_list.Name = "label_ai_what_is_limit_access_to_callsigns_list";
            this.label_ai_what_is_limit_access_to_callsigns_list.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_limit_access_to_callsigns_list.TabIndex = 726;
            this.label_ai_what_is_limit_access_to_callsigns_list.Text = "(?)";
            this.label_ai_what_is_limit_access_to_callsigns_list.Click += new System.EventHandler(this.label_ai_what_is_limit_access_to_callsigns_list_Click);
            // 
            // checkbox_ai_limit_access_to_callsigns_list
            // 
            this.checkbox_ai_limit_access_to_callsigns_list.AutoSize = true;
            this.checkbox_ai_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ai_limit_access_to_callsigns_list.Location = new System.Drawing.Point(30, 74);
            this.checkbox_ai_limit_access_to_callsigns_list.Name = "checkbox_ai_limit_access_to_callsigns_list";
            this.checkbox_ai_limit_access_to_callsigns_list.Size = new System.Drawing.Size(180, 17);
            this.checkbox_ai_limit_access_to_callsigns_list.TabIndex = 727;
            this.checkbox_ai_limit_access_to_callsigns_list.Text = "Limit access to callsigns:";
            this.checkbox_ai_limit_access_to_callsigns_list.UseVisualStyleBackColor = true;
            // 
            // textbox_ai_limit_access_to_callsigns_list
            // 
            this.textbox_ai_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_ai_limit_access_to_callsigns_list.Location = new System.Drawing.Point(200, 72);
            this.textbox_ai_limit_access_to_callsigns_list.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_ai_limit_access_to_callsigns_list.Name = "textbox_ai_limit_access_to_callsigns_list";
            this.textbox_ai_limit_access_to_callsigns_list.Size = new System.Drawing.Size(540, 20);
            this.textbox_ai_limit_access_to_callsigns_list.TabIndex = 728;
            // 
            // groupbox_ai_misc
            // 
            this.groupbox_ai_misc.Controls.Add(this.label_ai_what_is_translate_language);
            this.groupbox_ai_misc.Controls.Add(this.label_ai_translate_language);
            this.groupbox_ai_misc.Controls.Add(this.combobox_ai_translate_language);
            this.groupbox_ai_misc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ai_misc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ai_misc.Location = new System.Drawing.Point(8, 246);
            this.groupbox_ai_misc.Name = "groupbox_ai_misc";
            this.groupbox_ai_misc.Size = new System.Drawing.Size(762, 50);
            this.groupbox_ai_misc.TabIndex = 729;
            this.groupbox_ai_misc.TabStop = false;
            this.groupbox_ai_misc.Text = "Misc.";
            // 
            // label_ai_what_is_translate_language
            // 
            this.label_ai_what_is_translate_language.AutoSize = true;
            this.label_ai_what_is_translate_language.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_what_is_translate_language.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ai_what_is_translate_language.Location = new System.Drawing.Point(8, 23);
            this.label_ai_what_is_translate_language.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_what_is_translate_language.Name = "label_ai_what_is_translate_language";
            this.label_ai_what_is_translate_language.Size = new System.Drawing.Size(19, 13);
            this.label_ai_what_is_translate_language.TabIndex = 730;
            this.label_ai_what_is_translate_language.Text = "(?)";
            this.label_ai_what_is_translate_language.Click += new System.EventHandler(this.label_ai_what_is_translate_language_Click);
            // 
            // label_ai_translate_language
            // 
            this.label_ai_translate_language.AutoSize = true;
            this.label_ai_translate_language.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_translate_language.Location = new System.Drawing.Point(30, 23);
            this.label_ai_translate_language.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_translate_language.Name = "label_ai_translate_language";
            this.label_ai_translate_language.Size = new System.Drawing.Size(130, 13);
            this.label_ai_translate_language.TabIndex = 731;
            this.label_ai_translate_language.Text = "Translate to language";
            // 
            // combobox_ai_translate_language
            // 
            this.combobox_ai_translate_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_ai_translate_language.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_ai_translate_language.FormattingEnabled = true;
            this.combobox_ai_translate_language.Items.AddRange(new object[] { "English", "Arabic", "Chinese", "Czech", "Dutch", "French", "German", "Greek", "Hebrew", "Hindi", "Italian", "Japanese", "Korean", "Polish", "Portuguese", "Russian", "Spanish", "Swedish", "Turkish", "Ukrainian" });
            this.combobox_ai_translate_language.Location = new System.Drawing.Point(200, 20);
            this.combobox_ai_translate_language.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_ai_translate_language.Name = "combobox_ai_translate_language";
            this.combobox_ai_translate_language.Size = new System.Drawing.Size(150, 21);
            this.combobox_ai_translate_language.TabIndex = 732;
            // 
            // groupbox_ai_customization
            // 
            this.groupbox_ai_customization.Controls.Add(this.what_is_ai_customize_prompt);
            this.groupbox_ai_customization.Controls.Add(this.label_ai_customize_prompt);
            this.groupbox_ai_customization.Controls.Add(this.textbox_ai_customize_prompt);
            this.groupbox_ai_customization.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ai_customization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ai_customization.Location = new System.Drawing.Point(8, 300);
            this.groupbox_ai_customization.Name = "groupbox_ai_customization";
            this.groupbox_ai_customization.Size = new System.Drawing.Size(762, 148);
            this.groupbox_ai_customization.TabIndex = 733;
            this.groupbox_ai_customization.TabStop = false;
            this.groupbox_ai_customization.Text = "Customization";
            // 
            // what_is_ai_customize_prompt
            // 
            this.what_is_ai_customize_prompt.AutoSize = true;
            this.what_is_ai_customize_prompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.what_is_ai_customize_prompt.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.what_is_ai_customize_prompt.Location = new System.Drawing.Point(8, 21);
            this.what_is_ai_customize_prompt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.what_is_ai_customize_prompt.Name = "what_is_ai_customize_prompt";
            this.what_is_ai_customize_prompt.Size = new System.Drawing.Size(19, 13);
            this.what_is_ai_customize_prompt.TabIndex = 734;
            this.what_is_ai_customize_prompt.Text = "(?)";
            this.what_is_ai_customize_prompt.Click += new System.EventHandler(this.what_is_ai_customize_prompt_Click);
            // 
            // label_ai_customize_prompt
            // 
            this.label_ai_customize_prompt.AutoSize = true;
            this.label_ai_customize_prompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ai_customize_prompt.Location = new System.Drawing.Point(30, 21);
            this.label_ai_customize_prompt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ai_customize_prompt.Name = "label_ai_customize_prompt";
            this.label_ai_customize_prompt.Size = new System.Drawing.Size(124, 13);
            this.label_ai_customize_prompt.TabIndex = 735;
            this.label_ai_customize_prompt.Text = "Customization prompt";
            // 
            // textbox_ai_customize_prompt
            // 
            this.textbox_ai_customize_prompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_ai_customize_prompt.Location = new System.Drawing.Point(30, 40);
            this.textbox_ai_customize_prompt.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_ai_customize_prompt.Multiline = true;
            this.textbox_ai_customize_prompt.Name = "textbox_ai_customize_prompt";
            this.textbox_ai_customize_prompt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textbox_ai_customize_prompt.Size = new System.Drawing.Size(710, 100);
            this.textbox_ai_customize_prompt.TabIndex = 736;
            // 
            // tab_bbs
            // 
            this.tab_bbs.Controls.Add(this.groupbox_bbs);
            this.tab_bbs.Location = new System.Drawing.Point(4, 22);
            this.tab_bbs.Name = "tab_bbs";
            this.tab_bbs.Padding = new System.Windows.Forms.Padding(3);
            this.tab_bbs.Size = new System.Drawing.Size(776, 454);
            this.tab_bbs.TabIndex = 11;
            this.tab_bbs.Text = "BBS";
            this.tab_bbs.UseVisualStyleBackColor = true;
            // 
            // groupbox_bbs
            // 
            this.groupbox_bbs.Controls.Add(this.label_bbs_what_is_enable_bbs);
            this.groupbox_bbs.Controls.Add(this.checkbox_bbs_enabled);
            this.groupbox_bbs.Controls.Add(this.label_bbs_announce_via_beacons);
            this.groupbox_bbs.Controls.Add(this.checkbox_bbs_announce_via_beacons);
            this.groupbox_bbs.Controls.Add(this.label_bbs_what_is_bbs_dir);
            this.groupbox_bbs.Controls.Add(this.label_bbs_dir);
            this.groupbox_bbs.Controls.Add(this.textbox_bbs_directory);
            this.groupbox_bbs.Controls.Add(this.button_bbs_open_dir);
            this.groupbox_bbs.Controls.Add(this.label_bbs_what_is_limit_access_to_callsigns_list);
            this.groupbox_bbs.Controls.Add(this.checkbox_bbs_limit_access_to_callsigns_list);
            this.groupbox_bbs.Controls.Add(this.textbox_bbs_limit_access_to_callsigns_list);
            this.groupbox_bbs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_bbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_bbs.Location = new System.Drawing.Point(8, 6);
            this.groupbox_bbs.Name = "groupbox_bbs";
            this.groupbox_bbs.Size = new System.Drawing.Size(762, 106);
            this.groupbox_bbs.TabIndex = 737;
            this.groupbox_bbs.TabStop = false;
            this.groupbox_bbs.Text = "BBS";
            // 
            // label_bbs_what_is_enable_bbs
            // 
            this.label_bbs_what_is_enable_bbs.AutoSize = true;
            this.label_bbs_what_is_enable_bbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_bbs_what_is_enable_bbs.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_bbs_what_is_enable_bbs.Location = new System.Drawing.Point(8, 21);
            this.label_bbs_what_is_enable_bbs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_what_is_enable_bbs.Name = "label_bbs_what_is_enable_bbs";
            this.label_bbs_what_is_enable_bbs.Size = new System.Drawing.Size(19, 13);
            this.label_bbs_what_is_enable_bbs.TabIndex = 738;
            this.label_bbs_what_is_enable_bbs.Text = "(?)";
            this.label_bbs_what_is_enable_bbs.Click += new System.EventHandler(this.label_bbs_what_is_enable_bbs_Click);
            // 
            // checkbox_bbs_enabled
            // 
            this.checkbox_bbs_enabled.AutoSize = true;
            this.checkbox_bbs_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_bbs_enabled.Location = new System.Drawing.Point(30, 20);
            this.checkbox_bbs_enabled.Name = "checkbox_bbs_enabled";
            this.checkbox_bbs_enabled.Size = new System.Drawing.Size(84, 17);
            this.checkbox_bbs_enabled.TabIndex = 739;
            this.checkbox_bbs_enabled.Text = "Enable BBS";
            this.checkbox_bbs_enabled.UseVisualStyleBackColor = true;
            this.checkbox_bbs_enabled.CheckedChanged += new System.EventHandler(this.checkbox_bbs_enabled_CheckedChanged);
            // 
            // label_bbs_announce_via_beacons
            // 
            this.label_bbs_announce_via_beacons.AutoSize = true;
            this.label_bbs_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_bbs_announce_via_beacons.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_bbs_announce_via_beacons.Location = new System.Drawing.Point(250, 21);
            this.label_bbs_announce_via_beacons.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_announce_via_beacons.Name = "label_bbs_announce_via_beacons";
            this.label_bbs_announce_via_beacons.Size = new System.Drawing.Size(19, 13);
            this.label_bbs_announce_via_beacons.TabIndex = 740;
            this.label_bbs_announce_via_beacons.Text = "(?)";
            this.label_bbs_announce_via_beacons.Click += new System.EventHandler(this.label_bbs_announce_via_beacons_Click);
            // 
            // checkbox_bbs_announce_via_beacons
            // 
            this.checkbox_bbs_announce_via_beacons.AutoSize = true;
            this.checkbox_bbs_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_bbs_announce_via_beacons.Location = new System.Drawing.Point(272, 20);
            this.checkbox_bbs_announce_via_beacons.Name = "checkbox_bbs_announce_via_beacons";
            this.checkbox_bbs_announce_via_beacons.Size = new System.Drawing.Size(144, 17);
            this.checkbox_bbs_announce_via_beacons.TabIndex = 741;
            this.checkbox_bbs_announce_via_beacons.Text = "Announce via beacons";
            this.checkbox_bbs_announce_via_beacons.UseVisualStyleBackColor = true;
            // 
            // label_bbs_what_is_bbs_dir
            // 
            this.label_bbs_what_is_bbs_dir.AutoSize = true;
            this.label_bbs_what_is_bbs_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_bbs_what_is_bbs_dir.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_bbs_what_is_bbs_dir.Location = new System.Drawing.Point(8, 49);
            this.label_bbs_what_is_bbs_dir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_what_is_bbs_dir.Name = "label_bbs_what_is_bbs_dir";
            this.label_bbs_what_is_bbs_dir.Size = new System.Drawing.Size(19, 13);
            this.label_bbs_what_is_bbs_dir.TabIndex = 742;
            this.label_bbs_what_is_bbs_dir.Text = "(?)";
            this.label_bbs_what_is_bbs_dir.Click += new System.EventHandler(this.label_bbs_what_is_bbs_dir_Click);
            // 
            // label_bbs_dir
            // 
            this.label_bbs_dir.AutoSize = true;
            this.label_bbs_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_bbs_dir.Location = new System.Drawing.Point(30, 49);
            this.label_bbs_dir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_dir.Name = "label_bbs_dir";
            this.label_bbs_dir.Size = new System.Drawing.Size(82, 13);
            this.label_bbs_dir.TabIndex = 743;
            this.label_bbs_dir.Text = "BBS directory";
            // 
            // textbox_bbs_directory
            // 
            this.textbox_bbs_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_bbs_directory.Location = new System.Drawing.Point(200, 46);
            this.textbox_bbs_directory.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_bbs_directory.Name = "textbox_bbs_directory";
            this.textbox_bbs_directory.Size = new System.Drawing.Size(440, 20);
            this.textbox_bbs_directory.TabIndex = 744;
            this.textbox_bbs_directory.Click += new System.EventHandler(this.textbox_bbs_directory_Click);
            // 
            // button_bbs_open_dir
            // 
            this.button_bbs_open_dir.BackColor = System.Drawing.Color.PowderBlue;
            this.button_bbs_open_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_bbs_open_dir.Location = new System.Drawing.Point(645, 45);
            this.button_bbs_open_dir.Margin = new System.Windows.Forms.Padding(2);
            this.button_bbs_open_dir.Name = "button_bbs_open_dir";
            this.button_bbs_open_dir.Size = new System.Drawing.Size(65, 22);
            this.button_bbs_open_dir.TabIndex = 745;
            this.button_bbs_open_dir.Text = "OPEN";
            this.button_bbs_open_dir.UseVisualStyleBackColor = false;
            this.button_bbs_open_dir.Click += new System.EventHandler(this.button_bbs_open_dir_Click);
            // 
            // label_bbs_what_is_limit_access_to_callsigns_list
            // 
            this.label_bbs_what_is_limit_access_to_callsigns_list.AutoSize = true;
            this.label_bbs_what_is_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_bbs_what_is_limit_access_to_callsigns_list.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_bbs_what_is_limit_access_to_callsigns_list.Location = new System.Drawing.Point(8, 75);
            this.label_bbs_what_is_limit_access_to_callsigns_list.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_what_is_limit_access_to_callsigns_list.Name = "label_bbs_what_is_limit_access_to_callsigns_list";
            this.label_bbs_what_is_limit_access_to_callsigns_list.Size = new System.Drawing.Size(19, 13);
            this.label_bbs_what_is_limit_access_to_callsigns_list.TabIndex = 746;
            this.label_bbs_what_is_limit_access_to_callsigns_list.Text = "(?)";
            this.label_bbs_what_is_limit_access_to_callsigns_list.Click += new System.EventHandler(this.label_bbs_what_is_limit_access_to_callsigns_list_Click);
            // 
            // checkbox_bbs_limit_access_to_callsigns_list
            // 
            this.checkbox_bbs_limit_access_to_callsigns_list.AutoSize = true;
            this.checkbox_bbs_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_bbs_limit_access_to_callsigns_list.Location = new System.Drawing.Point(30, 74);
            this.checkbox_bbs_limit_access_to_callsigns_list.Name = "checkbox_bbs_limit_access_to_callsigns_list";
            this.checkbox_bbs_limit_access_to_callsigns_list.Size = new System.Drawing.Size(180, 17);
            this.checkbox_bbs_limit_access_to_callsigns_list.TabIndex = 747;
            this.checkbox_bbs_limit_access_to_callsigns_list.Text = "Limit access to callsigns:";
            this.checkbox_bbs_limit_access_to_callsigns_list.UseVisualStyleBackColor = true;
            // 
            // textbox_bbs_limit_access_to_callsigns_list
            // 
            this.textbox_bbs_limit_access_to_callsigns_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_bbs_limit_access_to_callsigns_list.Location = new System.Drawing.Point(200, 72);
            this.textbox_bbs_limit_access_to_callsigns_list.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_bbs_limit_access_to_callsigns_list.Name = "textbox_bbs_limit_access_to_callsigns_list";
            this.textbox_bbs_limit_access_to_callsigns_list.Size = new System.Drawing.Size(540, 20);
            this.textbox_bbs_limit_access_to_callsigns_list.TabIndex = 748;
            // 
            // tab_cluster
            // 
            this.tab_cluster.Controls.Add(this.groupbox_cluster);
            this.tab_cluster.Location = new System.Drawing.Point(4, 22);
            this.tab_cluster.Name = "tab_cluster";
            this.tab_cluster.Padding = new System.Windows.Forms.Padding(3);
            this.tab_cluster.Size = new System.Drawing.Size(776, 454);
            this.tab_cluster.TabIndex = 12;
            this.tab_cluster.Text = "Cluster";
            this.tab_cluster.UseVisualStyleBackColor = true;
            // 
            // groupbox_cluster
            // 
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_enabled);
            this.groupbox_cluster.Controls.Add(this.checkbox_cluster_enabled);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_instance_number);
            this.groupbox_cluster.Controls.Add(this.label_cluster_instance_number);
            this.groupbox_cluster.Controls.Add(this.combobox_cluster_instance_number);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_instance_name);
            this.groupbox_cluster.Controls.Add(this.label_cluster_instance_name);
            this.groupbox_cluster.Controls.Add(this.textbox_cluster_instance_name);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_counters_refresh_rate_sec);
            this.groupbox_cluster.Controls.Add(this.label_cluster_counters_refresh_rate_sec);
            this.groupbox_cluster.Controls.Add(this.combobox_cluster_counters_refresh_rate_sec);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_gps_mode);
            this.groupbox_cluster.Controls.Add(this.label_cluster_gps_mode);
            this.groupbox_cluster.Controls.Add(this.combobox_cluster_gps_mode);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_db_busy_timeout_sec);
            this.groupbox_cluster.Controls.Add(this.label_cluster_db_busy_timeout_sec);
            this.groupbox_cluster.Controls.Add(this.combobox_cluster_db_busy_timeout_sec);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_ptt_lock);
            this.groupbox_cluster.Controls.Add(this.checkbox_cluster_ptt_lock);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_email_gateway_handler);
            this.groupbox_cluster.Controls.Add(this.checkbox_cluster_email_gateway_handler);
            this.groupbox_cluster.Controls.Add(this.label_what_is_cluster_broadcast_bridge);
            this.groupbox_cluster.Controls.Add(this.checkbox_cluster_broadcast_bridge);
            this.groupbox_cluster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_cluster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_cluster.Location = new System.Drawing.Point(8, 6);
            this.groupbox_cluster.Name = "groupbox_cluster";
            this.groupbox_cluster.Size = new System.Drawing.Size(762, 184);
            this.groupbox_cluster.TabIndex = 749;
            this.groupbox_cluster.TabStop = false;
            this.groupbox_cluster.Text = "Cluster";
            // 
            // label_what_is_cluster_enabled
            // 
            this.label_what_is_cluster_enabled.AutoSize = true;
            this.label_what_is_cluster_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_enabled.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_enabled.Location = new System.Drawing.Point(8, 21);
            this.label_what_is_cluster_enabled.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_enabled.Name = "label_what_is_cluster_enabled";
            this.label_what_is_cluster_enabled.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_enabled.TabIndex = 750;
            this.label_what_is_cluster_enabled.Text = "(?)";
            this.label_what_is_cluster_enabled.Click += new System.EventHandler(this.label_what_is_cluster_enabled_Click);
            // 
            // checkbox_cluster_enabled
            // 
            this.checkbox_cluster_enabled.AutoSize = true;
            this.checkbox_cluster_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_cluster_enabled.Location = new System.Drawing.Point(30, 20);
            this.checkbox_cluster_enabled.Name = "checkbox_cluster_enabled";
            this.checkbox_cluster_enabled.Size = new System.Drawing.Size(174, 17);
            this.checkbox_cluster_enabled.TabIndex = 751;
            this.checkbox_cluster_enabled.Text = "Enable multi-node cluster";
            this.checkbox_cluster_enabled.UseVisualStyleBackColor = true;
            this.checkbox_cluster_enabled.CheckedChanged += new System.EventHandler(this.checkbox_cluster_enabled_CheckedChanged);
            // 
            // label_what_is_cluster_instance_number
            // 
            this.label_what_is_cluster_instance_number.AutoSize = true;
            this.label_what_is_cluster_instance_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_instance_number.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_instance_number.Location = new System.Drawing.Point(8, 49);
            this.label_what_is_cluster_instance_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_instance_number.Name = "label_what_is_cluster_instance_number";
            this.label_what_is_cluster_instance_number.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_instance_number.TabIndex = 752;
            this.label_what_is_cluster_instance_number.Text = "(?)";
            this.label_what_is_cluster_instance_number.Click += new System.EventHandler(this.label_what_is_cluster_instance_number_Click);
            // 
            // label_cluster_instance_number
            // 
            this.label_cluster_instance_number.AutoSize = true;
            this.label_cluster_instance_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cluster_instance_number.Location = new System.Drawing.Point(30, 49);
            this.label_cluster_instance_number.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cluster_instance_number.Name = "label_cluster_instance_number";
            this.label_cluster_instance_number.Size = new System.Drawing.Size(94, 13);
            this.label_cluster_instance_number.TabIndex = 753;
            this.label_cluster_instance_number.Text = "Instance number";
            // 
            // combobox_cluster_instance_number
            // 
            this.combobox_cluster_instance_number.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_cluster_instance_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_cluster_instance_number.FormattingEnabled = true;
            this.combobox_cluster_instance_number.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.combobox_cluster_instance_number.Location = new System.Drawing.Point(220, 46);
            this.combobox_cluster_instance_number.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_cluster_instance_number.Name = "combobox_cluster_instance_number";
            this.combobox_cluster_instance_number.Size = new System.Drawing.Size(60, 21);
            this.combobox_cluster_instance_number.TabIndex = 754;
            // 
            // label_what_is_cluster_instance_name
            // 
            this.label_what_is_cluster_instance_name.AutoSize = true;
            this.label_what_is_cluster_instance_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_instance_name.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_instance_name.Location = new System.Drawing.Point(8, 75);
            this.label_what_is_cluster_instance_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_instance_name.Name = "label_what_is_cluster_instance_name";
            this.label_what_is_cluster_instance_name.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_instance_name.TabIndex = 755;
            this.label_what_is_cluster_instance_name.Text = "(?)";
            this.label_what_is_cluster_instance_name.Click += new System.EventHandler(this.label_what_is_cluster_instance_name_Click);
            // 
            // label_cluster_instance_name
            // 
            this.label_cluster_instance_name.AutoSize = true;
            this.label_cluster_instance_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cluster_instance_name.Location = new System.Drawing.Point(30, 75);
            this.label_cluster_instance_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cluster_instance_name.Name = "label_cluster_instance_name";
            this.label_cluster_instance_name.Size = new System.Drawing.Size(82, 13);
            this.label_cluster_instance_name.TabIndex = 756;
            this.label_cluster_instance_name.Text = "Instance name";
            // 
            // textbox_cluster_instance_name
            // 
            this.textbox_cluster_instance_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_cluster_instance_name.Location = new System.Drawing.Point(220, 72);
            this.textbox_cluster_instance_name.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_cluster_instance_name.Name = "textbox_cluster_instance_name";
            this.textbox_cluster_instance_name.Size = new System.Drawing.Size(160, 20);
            this.textbox_cluster_instance_name.TabIndex = 757;
            // 
            // label_what_is_cluster_counters_refresh_rate_sec
            // 
            this.label_what_is_cluster_counters_refresh_rate_sec.AutoSize = true;
            this.label_what_is_cluster_counters_refresh_rate_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_counters_refresh_rate_sec.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_counters_refresh_rate_sec.Location = new System.Drawing.Point(8, 101);
            this.label_what_is_cluster_counters_refresh_rate_sec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_counters_refresh_rate_sec.Name = "label_what_is_cluster_counters_refresh_rate_sec";
            this.label_what_is_cluster_counters_refresh_rate_sec.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_counters_refresh_rate_sec.TabIndex = 758;
            this.label_what_is_cluster_counters_refresh_rate_sec.Text = "(?)";
            this.label_what_is_cluster_counters_refresh_rate_sec.Click += new System.EventHandler(this.label_what_is_cluster_counters_refresh_rate_sec_Click);
            // 
            // label_cluster_counters_refresh_rate_sec
            // 
            this.label_cluster_counters_refresh_rate_sec.AutoSize = true;
            this.label_cluster_counters_refresh_rate_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cluster_counters_refresh_rate_sec.Location = new System.Drawing.Point(30, 101);
            this.label_cluster_counters_refresh_rate_sec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cluster_counters_refresh_rate_sec.Name = "label_cluster_counters_refresh_rate_sec";
            this.label_cluster_counters_refresh_rate_sec.Size = new System.Drawing.Size(190, 13);
            this.label_cluster_counters_refresh_rate_sec.TabIndex = 759;
            this.label_cluster_counters_refresh_rate_sec.Text = "Counters refresh rate (seconds)";
            // 
            // combobox_cluster_counters_refresh_rate_sec
            // 
            this.combobox_cluster_counters_refresh_rate_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_cluster_counters_refresh_rate_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_cluster_counters_refresh_rate_sec.FormattingEnabled = true;
            this.combobox_cluster_counters_refresh_rate_sec.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "30", "60" });
            this.combobox_cluster_counters_refresh_rate_sec.Location = new System.Drawing.Point(220, 98);
            this.combobox_cluster_counters_refresh_rate_sec.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_cluster_counters_refresh_rate_sec.Name = "combobox_cluster_counters_refresh_rate_sec";
            this.combobox_cluster_counters_refresh_rate_sec.Size = new System.Drawing.Size(60, 21);
            this.combobox_cluster_counters_refresh_rate_sec.TabIndex = 760;
            // 
            // label_what_is_cluster_gps_mode
            // 
            this.label_what_is_cluster_gps_mode.AutoSize = true;
            this.label_what_is_cluster_gps_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_gps_mode.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_gps_mode.Location = new System.Drawing.Point(8, 127);
            this.label_what_is_cluster_gps_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_gps_mode.Name = "label_what_is_cluster_gps_mode";
            this.label_what_is_cluster_gps_mode.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_gps_mode.TabIndex = 761;
            this.label_what_is_cluster_gps_mode.Text = "(?)";
            this.label_what_is_cluster_gps_mode.Click += new System.EventHandler(this.label_what_is_cluster_gps_mode_Click);
            // 
            // label_cluster_gps_mode
            // 
            this.label_cluster_gps_mode.AutoSize = true;
            this.label_cluster_gps_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cluster_gps_mode.Location = new System.Drawing.Point(30, 127);
            this.label_cluster_gps_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cluster_gps_mode.Name = "label_cluster_gps_mode";
            this.label_cluster_gps_mode.Size = new System.Drawing.Size(70, 13);
            this.label_cluster_gps_mode.TabIndex = 762;
            this.label_cluster_gps_mode.Text = "GPS sharing";
            // 
            // combobox_cluster_gps_mode
            // 
            this.combobox_cluster_gps_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_cluster_gps_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_cluster_gps_mode.FormattingEnabled = true;
            this.combobox_cluster_gps_mode.Items.AddRange(new object[] { "OFF", "PUBLISHER", "CONSUMER" });
            this.combobox_cluster_gps_mode.Location = new System.Drawing.Point(220, 124);
            this.combobox_cluster_gps_mode.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_cluster_gps_mode.Name = "combobox_cluster_gps_mode";
            this.combobox_cluster_gps_mode.Size = new System.Drawing.Size(100, 21);
            this.combobox_cluster_gps_mode.TabIndex = 763;
            this.combobox_cluster_gps_mode.SelectedIndexChanged += new System.EventHandler(this.combobox_cluster_gps_mode_SelectedIndexChanged);
            // 
            // label_what_is_cluster_db_busy_timeout_sec
            // 
            this.label_what_is_cluster_db_busy_timeout_sec.AutoSize = true;
            this.label_what_is_cluster_db_busy_timeout_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_db_busy_timeout_sec.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_db_busy_timeout_sec.Location = new System.Drawing.Point(8, 153);
            this.label_what_is_cluster_db_busy_timeout_sec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_db_busy_timeout_sec.Name = "label_what_is_cluster_db_busy_timeout_sec";
            this.label_what_is_cluster_db_busy_timeout_sec.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_db_busy_timeout_sec.TabIndex = 764;
            this.label_what_is_cluster_db_busy_timeout_sec.Text = "(?)";
            this.label_what_is_cluster_db_busy_timeout_sec.Click += new System.EventHandler(this.label_what_is_cluster_db_busy_timeout_sec_Click);
            // 
            // label_cluster_db_busy_timeout_sec
            // 
            this.label_cluster_db_busy_timeout_sec.AutoSize = true;
            this.label_cluster_db_busy_timeout_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_cluster_db_busy_timeout_sec.Location = new System.Drawing.Point(30, 153);
            this.label_cluster_db_busy_timeout_sec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cluster_db_busy_timeout_sec.Name = "label_cluster_db_busy_timeout_sec";
            this.label_cluster_db_busy_timeout_sec.Size = new System.Drawing.Size(160, 13);
            this.label_cluster_db_busy_timeout_sec.TabIndex = 765;
            this.label_cluster_db_busy_timeout_sec.Text = "Database timeout (seconds)";
            // 
            // combobox_cluster_db_busy_timeout_sec
            // 
            this.combobox_cluster_db_busy_timeout_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_cluster_db_busy_timeout_sec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_cluster_db_busy_timeout_sec.FormattingEnabled = true;
            this.combobox_cluster_db_busy_timeout_sec.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "20", "30" });
            this.combobox_cluster_db_busy_timeout_sec.Location = new System.Drawing.Point(220, 150);
            this.combobox_cluster_db_busy_timeout_sec.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_cluster_db_busy_timeout_sec.Name = "combobox_cluster_db_busy_timeout_sec";
            this.combobox_cluster_db_busy_timeout_sec.Size = new System.Drawing.Size(60, 21);
            this.combobox_cluster_db_busy_timeout_sec.TabIndex = 766;
            // 
            // label_what_is_cluster_ptt_lock
            // 
            this.label_what_is_cluster_ptt_lock.AutoSize = true;
            this.label_what_is_cluster_ptt_lock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_ptt_lock.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_ptt_lock.Location = new System.Drawing.Point(420, 49);
            this.label_what_is_cluster_ptt_lock.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_ptt_lock.Name = "label_what_is_cluster_ptt_lock";
            this.label_what_is_cluster_ptt_lock.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_ptt_lock.TabIndex = 767;
            this.label_what_is_cluster_ptt_lock.Text = "(?)";
            this.label_what_is_cluster_ptt_lock.Click += new System.EventHandler(this.label_what_is_cluster_ptt_lock_Click);
            // 
            // checkbox_cluster_ptt_lock
            // 
            this.checkbox_cluster_ptt_lock.AutoSize = true;
            this.checkbox_cluster_ptt_lock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_cluster_ptt_lock.Location = new System.Drawing.Point(442, 48);
            this.checkbox_cluster_ptt_lock.Name = "checkbox_cluster_ptt_lock";
            this.checkbox_cluster_ptt_lock.Size = new System.Drawing.Size(72, 17);
            this.checkbox_cluster_ptt_lock.TabIndex = 768;
            this.checkbox_cluster_ptt_lock.Text = "PTT lock";
            this.checkbox_cluster_ptt_lock.UseVisualStyleBackColor = true;
            // 
            // label_what_is_cluster_email_gateway_handler
            // 
            this.label_what_is_cluster_email_gateway_handler.AutoSize = true;
            this.label_what_is_cluster_email_gateway_handler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_email_gateway_handler.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_email_gateway_handler.Location = new System.Drawing.Point(420, 75);
            this.label_what_is_cluster_email_gateway_handler.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_email_gateway_handler.Name = "label_what_is_cluster_email_gateway_handler";
            this.label_what_is_cluster_email_gateway_handler.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_email_gateway_handler.TabIndex = 769;
            this.label_what_is_cluster_email_gateway_handler.Text = "(?)";
            this.label_what_is_cluster_email_gateway_handler.Click += new System.EventHandler(this.label_what_is_cluster_email_gateway_handler_Click);
            // 
            // checkbox_cluster_email_gateway_handler
            // 
            this.checkbox_cluster_email_gateway_handler.AutoSize = true;
            this.checkbox_cluster_email_gateway_handler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_cluster_email_gateway_handler.Location = new System.Drawing.Point(442, 74);
            this.checkbox_cluster_email_gateway_handler.Name = "checkbox_cluster_email_gateway_handler";
            this.checkbox_cluster_email_gateway_handler.Size = new System.Drawing.Size(174, 17);
            this.checkbox_cluster_email_gateway_handler.TabIndex = 770;
            this.checkbox_cluster_email_gateway_handler.Text = "Email gateway sender node";
            this.checkbox_cluster_email_gateway_handler.UseVisualStyleBackColor = true;
            // 
            // label_what_is_cluster_broadcast_bridge
            // 
            this.label_what_is_cluster_broadcast_bridge.AutoSize = true;
            this.label_what_is_cluster_broadcast_bridge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_cluster_broadcast_bridge.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_cluster_broadcast_bridge.Location = new System.Drawing.Point(420, 101);
            this.label_what_is_cluster_broadcast_bridge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_cluster_broadcast_bridge.Name = "label_what_is_cluster_broadcast_bridge";
            this.label_what_is_cluster_broadcast_bridge.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_cluster_broadcast_bridge.TabIndex = 771;
            this.label_what_is_cluster_broadcast_bridge.Text = "(?)";
            this.label_what_is_cluster_broadcast_bridge.Click += new System.EventHandler(this.label_what_is_cluster_broadcast_bridge_Click);
            // 
            // checkbox_cluster_broadcast_bridge
            // 
            this.checkbox_cluster_broadcast_bridge.AutoSize = true;
            this.checkbox_cluster_broadcast_bridge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_cluster_broadcast_bridge.Location = new System.Drawing.Point(442, 100);
            this.checkbox_cluster_broadcast_bridge.Name = "checkbox_cluster_broadcast_bridge";
            this.checkbox_cluster_broadcast_bridge.Size = new System.Drawing.Size(120, 17);
            this.checkbox_cluster_broadcast_bridge.TabIndex = 772;
            this.checkbox_cluster_broadcast_bridge.Text = "Broadcast bridge";
            this.checkbox_cluster_broadcast_bridge.UseVisualStyleBackColor = true;
            // 
            // tab_keys
            // 
            this.tab_keys.Controls.Add(this.groupbox_diploma);
            this.tab_keys.Controls.Add(this.groupbox_license);
            this.tab_keys.Location = new System.Drawing.Point(4, 22);
            this.tab_keys.Name = "tab_keys";
            this.tab_keys.Padding = new System.Windows.Forms.Padding(3);
            this.tab_keys.Size = new System.Drawing.Size(776, 454);
            this.tab_keys.TabIndex = 13;
            this.tab_keys.Text = "Keys";
            this.tab_keys.UseVisualStyleBackColor = true;
            // 
            // groupbox_diploma
            // 
            this.groupbox_diploma.Controls.Add(this.label_diploma_code);
            this.groupbox_diploma.Controls.Add(this.textbox_diploma_code);
            this.groupbox_diploma.Controls.Add(this.label_diploma_status);
            this.groupbox_diploma.Controls.Add(this.textbox_diploma_status);
            this.groupbox_diploma.Controls.Add(this.label_what_is_diploma_announce_via_beacons);
            this.groupbox_diploma.Controls.Add(this.checkbox_announce_diploma);
            this.groupbox_diploma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_diploma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_diploma.Location = new System.Drawing.Point(8, 6);
            this.groupbox_diploma.Name = "groupbox_diploma";
            this.groupbox_diploma.Size = new System.Drawing.Size(762, 104);
            this.groupbox_diploma.TabIndex = 773;
            this.groupbox_diploma.TabStop = false;
            this.groupbox_diploma.Text = "Diploma";
            // 
            // label_diploma_code
            // 
            this.label_diploma_code.AutoSize = true;
            this.label_diploma_code.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_diploma_code.Location = new System.Drawing.Point(30, 23);
            this.label_diploma_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_diploma_code.Name = "label_diploma_code";
            this.label_diploma_code.Size = new System.Drawing.Size(76, 13);
            this.label_diploma_code.TabIndex = 774;
            this.label_diploma_code.Text = "Diploma code";
            // 
            // textbox_diploma_code
            // 
            this.textbox_diploma_code.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_diploma_code.Location = new System.Drawing.Point(200, 20);
            this.textbox_diploma_code.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_diploma_code.Name = "textbox_diploma_code";
            this.textbox_diploma_code.Size = new System.Drawing.Size(300, 20);
            this.textbox_diploma_code.TabIndex = 775;
            // 
            // label_diploma_status
            // 
            this.label_diploma_status.AutoSize = true;
            this.label_diploma_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_diploma_status.Location = new System.Drawing.Point(30, 49);
            this.label_diploma_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_diploma_status.Name = "label_diploma_status";
            this.label_diploma_status.Size = new System.Drawing.Size(40, 13);
            this.label_diploma_status.TabIndex = 776;
            this.label_diploma_status.Text = "Status";
            // 
            // textbox_diploma_status
            // 
            this.textbox_diploma_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_diploma_status.Location = new System.Drawing.Point(200, 46);
            this.textbox_diploma_status.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_diploma_status.Name = "textbox_diploma_status";
            this.textbox_diploma_status.ReadOnly = true;
            this.textbox_diploma_status.Size = new System.Drawing.Size(300, 20);
            this.textbox_diploma_status.TabIndex = 777;
            // 
            // label_what_is_diploma_announce_via_beacons
            // 
            this.label_what_is_diploma_announce_via_beacons.AutoSize = true;
            this.label_what_is_diploma_announce_via_beacons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_diploma_announce_via_beacons.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_diploma_announce_via_beacons.Location = new System.Drawing.Point(8, 75);
            this.label_what_is_diploma_announce_via_beacons.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_diploma_announce_via_beacons.Name = "label_what_is_diploma_announce_via_beacons";
            this.label_what_is_diploma_announce_via_beacons.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_diploma_announce_via_beacons.TabIndex = 778;
            this.label_what_is_diploma_announce_via_beacons.Text = "(?)";
            this.label_what_is_diploma_announce_via_beacons.Click += new System.EventHandler(this.label_what_is_diploma_announce_via_beacons_Click);
            // 
            // checkbox_announce_diploma
            // 
            this.checkbox_announce_diploma.AutoSize = true;
            this.checkbox_announce_diploma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_announce_diploma.Location = new System.Drawing.Point(30, 74);
            this.checkbox_announce_diploma.Name = "checkbox_announce_diploma";
            this.checkbox_announce_diploma.Size = new System.Drawing.Size(144, 17);
            this.checkbox_announce_diploma.TabIndex = 779;
            this.checkbox_announce_diploma.Text = "Announce via beacons";
            this.checkbox_announce_diploma.UseVisualStyleBackColor = true;
            this.checkbox_announce_diploma.CheckedChanged += new System.EventHandler(this.checkbox_announce_diploma_CheckedChanged);
            // 
            // groupbox_license
            // 
            this.groupbox_license.Controls.Add(this.label_license_code);
            this.groupbox_license.Controls.Add(this.textbox_license_code);
            this.groupbox_license.Controls.Add(this.label_license_status);
            this.groupbox_license.Controls.Add(this.textbox_license_status);
            this.groupbox_license.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_license.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_license.Location = new System.Drawing.Point(8, 114);
            this.groupbox_license.Name = "groupbox_license";
            this.groupbox_license.Size = new System.Drawing.Size(762, 78);
            this.groupbox_license.TabIndex = 780;
            this.groupbox_license.TabStop = false;
            this.groupbox_license.Text = "License";
            // 
            // label_license_code
            // 
            this.label_license_code.AutoSize = true;
            this.label_license_code.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_license_code.Location = new System.Drawing.Point(30, 23);
            this.label_license_code.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_license_code.Name = "label_license_code";
            this.label_license_code.Size = new System.Drawing.Size(76, 13);
            this.label_license_code.TabIndex = 781;
            this.label_license_code.Text = "License code";
            // 
            // textbox_license_code
            // 
            this.textbox_license_code.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_license_code.Location = new System.Drawing.Point(200, 20);
            this.textbox_license_code.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_license_code.Name = "textbox_license_code";
            this.textbox_license_code.Size = new System.Drawing.Size(400, 20);
            this.textbox_license_code.TabIndex = 782;
            // 
            // label_license_status
            // 
            this.label_license_status.AutoSize = true;
            this.label_license_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_license_status.Location = new System.Drawing.Point(30, 49);
            this.label_license_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_license_status.Name = "label_license_status";
            this.label_license_status.Size = new System.Drawing.Size(40, 13);
            this.label_license_status.TabIndex = 783;
            this.label_license_status.Text = "Status";
            // 
            // textbox_license_status
            // 
            this.textbox_license_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_license_status.Location = new System.Drawing.Point(200, 46);
            this.textbox_license_status.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_license_status.Name = "textbox_license_status";
            this.textbox_license_status.ReadOnly = true;
            this.textbox_license_status.Size = new System.Drawing.Size(400, 20);
            this.textbox_license_status.TabIndex = 784;
            // 
            // tab_ale
            // 
            this.tab_ale.Controls.Add(this.groupbox_ale_general);
            this.tab_ale.Location = new System.Drawing.Point(4, 22);
            this.tab_ale.Name = "tab_ale";
            this.tab_ale.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ale.Size = new System.Drawing.Size(776, 454);
            this.tab_ale.TabIndex = 14;
            this.tab_ale.Text = "ALE";
            this.tab_ale.UseVisualStyleBackColor = true;
            // 
            // groupbox_ale_general
            // 
            this.groupbox_ale_general.Controls.Add(this.label_ale_what_is_ale);
            this.groupbox_ale_general.Controls.Add(this.checkbox_ale_enabled);
            this.groupbox_ale_general.Controls.Add(this.label_what_is_mid_link_qsy_snr_threshold);
            this.groupbox_ale_general.Controls.Add(this.label_mid_link_qsy_snr_threshold);
            this.groupbox_ale_general.Controls.Add(this.combobox_mid_link_qsy_snr_threshold);
            this.groupbox_ale_general.Controls.Add(this.label_what_is_ale_skip_connect_approval);
            this.groupbox_ale_general.Controls.Add(this.checkbox_ale_skip_connect_approval);
            this.groupbox_ale_general.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_ale_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_ale_general.Location = new System.Drawing.Point(8, 6);
            this.groupbox_ale_general.Name = "groupbox_ale_general";
            this.groupbox_ale_general.Size = new System.Drawing.Size(762, 104);
            this.groupbox_ale_general.TabIndex = 785;
            this.groupbox_ale_general.TabStop = false;
            this.groupbox_ale_general.Text = "ALE";
            // 
            // label_ale_what_is_ale
            // 
            this.label_ale_what_is_ale.AutoSize = true;
            this.label_ale_what_is_ale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ale_what_is_ale.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_ale_what_is_ale.Location = new System.Drawing.Point(8, 21);
            this.label_ale_what_is_ale.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ale_what_is_ale.Name = "label_ale_what_is_ale";
            this.label_ale_what_is_ale.Size = new System.Drawing.Size(19, 13);
            this.label_ale_what_is_ale.TabIndex = 786;
            this.label_ale_what_is_ale.Text = "(?)";
            this.label_ale_what_is_ale.Click += new System.EventHandler(this.label_ale_what_is_ale_Click);
            // 
            // checkbox_ale_enabled
            // 
            this.checkbox_ale_enabled.AutoSize = true;
            this.checkbox_ale_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ale_enabled.Location = new System.Drawing.Point(30, 20);
            this.checkbox_ale_enabled.Name = "checkbox_ale_enabled";
            this.checkbox_ale_enabled.Size = new System.Drawing.Size(84, 17);
            this.checkbox_ale_enabled.TabIndex = 787;
            this.checkbox_ale_enabled.Text = "Enable ALE";
            this.checkbox_ale_enabled.UseVisualStyleBackColor = true;
            // 
            // label_what_is_mid_link_qsy_snr_threshold
            // 
            this.label_what_is_mid_link_qsy_snr_threshold.AutoSize = true;
            this.label_what_is_mid_link_qsy_snr_threshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_mid_link_qsy_snr_threshold.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_mid_link_qsy_snr_threshold.Location = new System.Drawing.Point(8, 49);
            this.label_what_is_mid_link_qsy_snr_threshold.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_mid_link_qsy_snr_threshold.Name = "label_what_is_mid_link_qsy_snr_threshold";
            this.label_what_is_mid_link_qsy_snr_threshold.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_mid_link_qsy_snr_threshold.TabIndex = 788;
            this.label_what_is_mid_link_qsy_snr_threshold.Text = "(?)";
            this.label_what_is_mid_link_qsy_snr_threshold.Click += new System.EventHandler(this.label_what_is_mid_link_qsy_snr_threshold_Click);
            // 
            // label_mid_link_qsy_snr_threshold
            // 
            this.label_mid_link_qsy_snr_threshold.AutoSize = true;
            this.label_mid_link_qsy_snr_threshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_mid_link_qsy_snr_threshold.Location = new System.Drawing.Point(30, 49);
            this.label_mid_link_qsy_snr_threshold.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_mid_link_qsy_snr_threshold.Name = "label_mid_link_qsy_snr_threshold";
            this.label_mid_link_qsy_snr_threshold.Size = new System.Drawing.Size(190, 13);
            this.label_mid_link_qsy_snr_threshold.TabIndex = 789;
            this.label_mid_link_qsy_snr_threshold.Text = "Mid-link QSY SNR threshold (dB)";
            // 
            // combobox_mid_link_qsy_snr_threshold
            // 
            this.combobox_mid_link_qsy_snr_threshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_mid_link_qsy_snr_threshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_mid_link_qsy_snr_threshold.FormattingEnabled = true;
            this.combobox_mid_link_qsy_snr_threshold.Items.AddRange(new object[] { "-20", "-18", "-15", "-12", "-10", "-8", "-5", "-3", "0" });
            this.combobox_mid_link_qsy_snr_threshold.Location = new System.Drawing.Point(220, 46);
            this.combobox_mid_link_qsy_snr_threshold.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_mid_link_qsy_snr_threshold.Name = "combobox_mid_link_qsy_snr_threshold";
            this.combobox_mid_link_qsy_snr_threshold.Size = new System.Drawing.Size(60, 21);
            this.combobox_mid_link_qsy_snr_threshold.TabIndex = 790;
            // 
            // label_what_is_ale_skip_connect_approval
            // 
            this.label_what_is_ale_skip_connect_approval.AutoSize = true;
            this.label_what_is_ale_skip_connect_approval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_ale_skip_connect_approval.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_ale_skip_connect_approval.Location = new System.Drawing.Point(8, 75);
            this.label_what_is_ale_skip_connect_approval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_ale_skip_connect_approval.Name = "label_what_is_ale_skip_connect_approval";
            this.label_what_is_ale_skip_connect_approval.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_ale_skip_connect_approval.TabIndex = 791;
            this.label_what_is_ale_skip_connect_approval.Text = "(?)";
            this.label_what_is_ale_skip_connect_approval.Click += new System.EventHandler(this.label_what_is_ale_skip_connect_approval_Click);
            // 
            // checkbox_ale_skip_connect_approval
            // 
            this.checkbox_ale_skip_connect_approval.AutoSize = true;
            this.checkbox_ale_skip_connect_approval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ale_skip_connect_approval.Location = new System.Drawing.Point(30, 74);
            this.checkbox_ale_skip_connect_approval.Name = "checkbox_ale_skip_connect_approval";
            this.checkbox_ale_skip_connect_approval.Size = new System.Drawing.Size(150, 17);
            this.checkbox_ale_skip_connect_approval.TabIndex = 792;
            this.checkbox_ale_skip_connect_approval.Text = "Skip connect approval";
            this.checkbox_ale_skip_connect_approval.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Lays out the Misc. tab, then the form itself (name, icon, size, Load and FormClosing), and
        /// resumes the layout of every tab and group box.
        /// </summary>
        private void InitializeComponentPart10()
        {
            // 
            // tab_misc
            // 
            this.tab_misc.Controls.Add(this.groupbox_misc);
            this.tab_misc.Controls.Add(this.groupbox_map);
            this.tab_misc.Controls.Add(this.groupbox_hamplay);
            this.tab_misc.Controls.Add(this.groupbox_backup);
            this.tab_misc.Controls.Add(this.groupbox_qsl_card);
            this.tab_misc.Controls.Add(this.groupbox_api);
            this.tab_misc.Location = new System.Drawing.Point(4, 22);
            this.tab_misc.Name = "tab_misc";
            this.tab_misc.Padding = new System.Windows.Forms.Padding(3);
            this.tab_misc.Size = new System.Drawing.Size(776, 454);
            this.tab_misc.TabIndex = 15;
            this.tab_misc.Text = "Misc.";
            this.tab_misc.UseVisualStyleBackColor = true;
            // 
            // groupbox_misc
            // 
            this.groupbox_misc.Controls.Add(this.label_debug_mode);
            this.groupbox_misc.Controls.Add(this.checkbox_debug_mode);
            this.groupbox_misc.Controls.Add(this.label_linux_compatible_mode);
            this.groupbox_misc.Controls.Add(this.checkbox_linux_compatible_mode);
            this.groupbox_misc.Controls.Add(this.label_linux_installation_guide);
            this.groupbox_misc.Controls.Add(this.checkbox_check_for_updates);
            this.groupbox_misc.Controls.Add(this.label_show_tips);
            this.groupbox_misc.Controls.Add(this.checkbox_show_tips);
            this.groupbox_misc.Controls.Add(this.label_what_is_ask_before_closing);
            this.groupbox_misc.Controls.Add(this.checkbox_ask_before_closing);
            this.groupbox_misc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_misc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_misc.Location = new System.Drawing.Point(8, 6);
            this.groupbox_misc.Name = "groupbox_misc";
            this.groupbox_misc.Size = new System.Drawing.Size(380, 144);
            this.groupbox_misc.TabIndex = 801;
            this.groupbox_misc.TabStop = false;
            this.groupbox_misc.Text = "Misc.";
            // 
            // label_debug_mode
            // 
            this.label_debug_mode.AutoSize = true;
            this.label_debug_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_debug_mode.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_debug_mode.Location = new System.Drawing.Point(8, 21);
            this.label_debug_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_debug_mode.Name = "label_debug_mode";
            this.label_debug_mode.Size = new System.Drawing.Size(19, 13);
            this.label_debug_mode.TabIndex = 802;
            this.label_debug_mode.Text = "(?)";
            this.label_debug_mode.Click += new System.EventHandler(this.label_debug_mode_Click);
            // 
            // checkbox_debug_mode
            // 
            this.checkbox_debug_mode.AutoSize = true;
            this.checkbox_debug_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_debug_mode.Location = new System.Drawing.Point(30, 20);
            this.checkbox_debug_mode.Name = "checkbox_debug_mode";
            this.checkbox_debug_mode.Size = new System.Drawing.Size(84, 17);
            this.checkbox_debug_mode.TabIndex = 803;
            this.checkbox_debug_mode.Text = "Debug mode";
            this.checkbox_debug_mode.UseVisualStyleBackColor = true;
            // 
            // label_linux_compatible_mode
            // 
            this.label_linux_compatible_mode.AutoSize = true;
            this.label_linux_compatible_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_linux_compatible_mode.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_linux_compatible_mode.Location = new System.Drawing.Point(8, 45);
            this.label_linux_compatible_mode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_linux_compatible_mode.Name = "label_linux_compatible_mode";
            this.label_linux_compatible_mode.Size = new System.Drawing.Size(19, 13);
            this.label_linux_compatible_mode.TabIndex = 804;
            this.label_linux_compatible_mode.Text = "(?)";
            this.label_linux_compatible_mode.Click += new System.EventHandler(this.label_linux_compatible_mode_Click);
            // 
            // checkbox_linux_compatible_mode
            // 
            this.checkbox_linux_compatible_mode.AutoSize = true;
            this.checkbox_linux_compatible_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_linux_compatible_mode.Location = new System.Drawing.Point(30, 44);
            this.checkbox_linux_compatible_mode.Name = "checkbox_linux_compatible_mode";
            this.checkbox_linux_compatible_mode.Size = new System.Drawing.Size(150, 17);
            this.checkbox_linux_compatible_mode.TabIndex = 805;
            this.checkbox_linux_compatible_mode.Text = "Linux compatible mode";
            this.checkbox_linux_compatible_mode.UseVisualStyleBackColor = true;
            this.checkbox_linux_compatible_mode.CheckedChanged += new System.EventHandler(this.checkbox_linux_compatible_mode_CheckedChanged);
            // 
            // label_linux_installation_guide
            // 
            this.label_linux_installation_guide.AutoSize = true;
            this.label_linux_installation_guide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_linux_installation_guide.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_linux_installation_guide.Location = new System.Drawing.Point(200, 45);
            this.label_linux_installation_guide.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_linux_installation_guide.Name = "label_linux_installation_guide";
            this.label_linux_installation_guide.Size = new System.Drawing.Size(148, 13);
            this.label_linux_installation_guide.TabIndex = 806;
            this.label_linux_installation_guide.Text = "Linux installation guide";
            this.label_linux_installation_guide.Click += new System.EventHandler(this.label_linux_installation_guide_Click);
            // 
            // checkbox_check_for_updates
            // 
            this.checkbox_check_for_updates.AutoSize = true;
            this.checkbox_check_for_updates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_check_for_updates.Location = new System.Drawing.Point(30, 68);
            this.checkbox_check_for_updates.Name = "checkbox_check_for_updates";
            this.checkbox_check_for_updates.Size = new System.Drawing.Size(126, 17);
            this.checkbox_check_for_updates.TabIndex = 807;
            this.checkbox_check_for_updates.Text = "Check for updates";
            this.checkbox_check_for_updates.UseVisualStyleBackColor = true;
            // 
            // label_show_tips
            // 
            this.label_show_tips.AutoSize = true;
            this.label_show_tips.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_show_tips.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_show_tips.Location = new System.Drawing.Point(8, 93);
            this.label_show_tips.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_show_tips.Name = "label_show_tips";
            this.label_show_tips.Size = new System.Drawing.Size(19, 13);
            this.label_show_tips.TabIndex = 808;
            this.label_show_tips.Text = "(?)";
            this.label_show_tips.Click += new System.EventHandler(this.label_show_tips_Click);
            // 
            // checkbox_show_tips
            // 
            this.checkbox_show_tips.AutoSize = true;
            this.checkbox_show_tips.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_show_tips.Location = new System.Drawing.Point(30, 92);
            this.checkbox_show_tips.Name = "checkbox_show_tips";
            this.checkbox_show_tips.Size = new System.Drawing.Size(78, 17);
            this.checkbox_show_tips.TabIndex = 809;
            this.checkbox_show_tips.Text = "Show tips";
            this.checkbox_show_tips.UseVisualStyleBackColor = true;
            // 
            // label_what_is_ask_before_closing
            // 
            this.label_what_is_ask_before_closing.AutoSize = true;
            this.label_what_is_ask_before_closing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_ask_before_closing.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_ask_before_closing.Location = new System.Drawing.Point(8, 117);
            this.label_what_is_ask_before_closing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_ask_before_closing.Name = "label_what_is_ask_before_closing";
            this.label_what_is_ask_before_closing.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_ask_before_closing.TabIndex = 810;
            this.label_what_is_ask_before_closing.Text = "(?)";
            this.label_what_is_ask_before_closing.Click += new System.EventHandler(this.label_what_is_ask_before_closing_Click);
            // 
            // checkbox_ask_before_closing
            // 
            this.checkbox_ask_before_closing.AutoSize = true;
            this.checkbox_ask_before_closing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_ask_before_closing.Location = new System.Drawing.Point(30, 116);
            this.checkbox_ask_before_closing.Name = "checkbox_ask_before_closing";
            this.checkbox_ask_before_closing.Size = new System.Drawing.Size(132, 17);
            this.checkbox_ask_before_closing.TabIndex = 811;
            this.checkbox_ask_before_closing.Text = "Ask before closing";
            this.checkbox_ask_before_closing.UseVisualStyleBackColor = true;
            // 
            // groupbox_map
            // 
            this.groupbox_map.Controls.Add(this.label_whai_is_map_open_on_startup);
            this.groupbox_map.Controls.Add(this.checkbox_map_open_on_startup);
            this.groupbox_map.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_map.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_map.Location = new System.Drawing.Point(8, 154);
            this.groupbox_map.Name = "groupbox_map";
            this.groupbox_map.Size = new System.Drawing.Size(380, 46);
            this.groupbox_map.TabIndex = 812;
            this.groupbox_map.TabStop = false;
            this.groupbox_map.Text = "Map";
            // 
            // label_whai_is_map_open_on_startup
            // 
            this.label_whai_is_map_open_on_startup.AutoSize = true;
            this.label_whai_is_map_open_on_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_whai_is_map_open_on_startup.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_whai_is_map_open_on_startup.Location = new System.Drawing.Point(8, 21);
            this.label_whai_is_map_open_on_startup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_whai_is_map_open_on_startup.Name = "label_whai_is_map_open_on_startup";
            this.label_whai_is_map_open_on_startup.Size = new System.Drawing.Size(19, 13);
            this.label_whai_is_map_open_on_startup.TabIndex = 813;
            this.label_whai_is_map_open_on_startup.Text = "(?)";
            this.label_whai_is_map_open_on_startup.Click += new System.EventHandler(this.label_whai_is_map_open_on_startup_Click);
            // 
            // checkbox_map_open_on_startup
            // 
            this.checkbox_map_open_on_startup.AutoSize = true;
            this.checkbox_map_open_on_startup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_map_open_on_startup.Location = new System.Drawing.Point(30, 20);
            this.checkbox_map_open_on_startup.Name = "checkbox_map_open_on_startup";
            this.checkbox_map_open_on_startup.Size = new System.Drawing.Size(162, 17);
            this.checkbox_map_open_on_startup.TabIndex = 814;
            this.checkbox_map_open_on_startup.Text = "Open the map on startup";
            this.checkbox_map_open_on_startup.UseVisualStyleBackColor = true;
            // 
            // groupbox_hamplay
            // 
            this.groupbox_hamplay.Controls.Add(this.label_what_is_enable_hamplay);
            this.groupbox_hamplay.Controls.Add(this.checkbox_hamplay_enabled);
            this.groupbox_hamplay.Controls.Add(this.label_what_is_suppress_hamplay_move_packets_from_data_stream);
            this.groupbox_hamplay.Controls.Add(this.checkbox_hamplay_suppress_move_packets_from_datastream);
            this.groupbox_hamplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_hamplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_hamplay.Location = new System.Drawing.Point(8, 204);
            this.groupbox_hamplay.Name = "groupbox_hamplay";
            this.groupbox_hamplay.Size = new System.Drawing.Size(380, 70);
            this.groupbox_hamplay.TabIndex = 815;
            this.groupbox_hamplay.TabStop = false;
            this.groupbox_hamplay.Text = "HamPlay";
            // 
            // label_what_is_enable_hamplay
            // 
            this.label_what_is_enable_hamplay.AutoSize = true;
            this.label_what_is_enable_hamplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_enable_hamplay.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_enable_hamplay.Location = new System.Drawing.Point(8, 21);
            this.label_what_is_enable_hamplay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_enable_hamplay.Name = "label_what_is_enable_hamplay";
            this.label_what_is_enable_hamplay.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_enable_hamplay.TabIndex = 816;
            this.label_what_is_enable_hamplay.Text = "(?)";
            this.label_what_is_enable_hamplay.Click += new System.EventHandler(this.label_what_is_enable_hamplay_Click);
            // 
            // checkbox_hamplay_enabled
            // 
            this.checkbox_hamplay_enabled.AutoSize = true;
            this.checkbox_hamplay_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_hamplay_enabled.Location = new System.Drawing.Point(30, 20);
            this.checkbox_hamplay_enabled.Name = "checkbox_hamplay_enabled";
            this.checkbox_hamplay_enabled.Size = new System.Drawing.Size(108, 17);
            this.checkbox_hamplay_enabled.TabIndex = 817;
            this.checkbox_hamplay_enabled.Text = "Enable HamPlay";
            this.checkbox_hamplay_enabled.UseVisualStyleBackColor = true;
            // 
            // label_what_is_suppress_hamplay_move_packets_from_data_stream
            // 
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.AutoSize = true;
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Location = new System.Drawing.Point(8, 45);
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Name = "label_what_is_suppress_hamplay_move_packets_from_data_stream";
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.TabIndex = 818;
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Text = "(?)";
            this.label_what_is_suppress_hamplay_move_packets_from_data_stream.Click += new System.EventHandler(this.label_what_is_suppress_hamplay_move_packets_from_data_stream_Click);
            // 
            // checkbox_hamplay_suppress_move_packets_from_datastream
            // 
            this.checkbox_hamplay_suppress_move_packets_from_datastream.AutoSize = true;
            this.checkbox_hamplay_suppress_move_packets_from_datastream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_hamplay_suppress_move_packets_from_datastream.Location = new System.Drawing.Point(30, 44);
            this.checkbox_hamplay_suppress_move_packets_from_datastream.Name = "checkbox_hamplay_suppress_move_packets_from_datastream";
            this.checkbox_hamplay_suppress_move_packets_from_datastream.Size = new System.Drawing.Size(276, 17);
            this.checkbox_hamplay_suppress_move_packets_from_datastream.TabIndex = 819;
            this.checkbox_hamplay_suppress_move_packets_from_datastream.Text = "Suppress move packets from the data stream";
            this.checkbox_hamplay_suppress_move_packets_from_datastream.UseVisualStyleBackColor = true;
            // 
            // groupbox_backup
            // 
            this.groupbox_backup.Controls.Add(this.label_what_is_automatic_backup);
            this.groupbox_backup.Controls.Add(this.checkbox_enable_automatic_backup);
            this.groupbox_backup.Controls.Add(this.label_backup_retention);
            this.groupbox_backup.Controls.Add(this.combobox_backup_retention_copies);
            this.groupbox_backup.Controls.Add(this.label_backup_directory);
            this.groupbox_backup.Controls.Add(this.textbox_backup_directory);
            this.groupbox_backup.Controls.Add(this.button_open_backup_dir);
            this.groupbox_backup.Controls.Add(this.button_backup_now);
            this.groupbox_backup.Controls.Add(this.label_backup_progress);
            this.groupbox_backup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_backup.Location = new System.Drawing.Point(8, 278);
            this.groupbox_backup.Name = "groupbox_backup";
            this.groupbox_backup.Size = new System.Drawing.Size(380, 170);
            this.groupbox_backup.TabIndex = 820;
            this.groupbox_backup.TabStop = false;
            this.groupbox_backup.Text = "Backup";
            // 
            // label_what_is_automatic_backup
            // 
            this.label_what_is_automatic_backup.AutoSize = true;
            this.label_what_is_automatic_backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_automatic_backup.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_automatic_backup.Location = new System.Drawing.Point(8, 21);
            this.label_what_is_automatic_backup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_automatic_backup.Name = "label_what_is_automatic_backup";
            this.label_what_is_automatic_backup.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_automatic_backup.TabIndex = 821;
            this.label_what_is_automatic_backup.Text = "(?)";
            this.label_what_is_automatic_backup.Click += new System.EventHandler(this.label_what_is_automatic_backup_Click);
            // 
            // checkbox_enable_automatic_backup
            // 
            this.checkbox_enable_automatic_backup.AutoSize = true;
            this.checkbox_enable_automatic_backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_enable_automatic_backup.Location = new System.Drawing.Point(30, 20);
            this.checkbox_enable_automatic_backup.Name = "checkbox_enable_automatic_backup";
            this.checkbox_enable_automatic_backup.Size = new System.Drawing.Size(120, 17);
            this.checkbox_enable_automatic_backup.TabIndex = 822;
            this.checkbox_enable_automatic_backup.Text = "Automatic backup";
            this.checkbox_enable_automatic_backup.UseVisualStyleBackColor = true;
            // 
            // label_backup_retention
            // 
            this.label_backup_retention.AutoSize = true;
            this.label_backup_retention.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_backup_retention.Location = new System.Drawing.Point(30, 49);
            this.label_backup_retention.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_retention.Name = "label_backup_retention";
            this.label_backup_retention.Size = new System.Drawing.Size(112, 13);
            this.label_backup_retention.TabIndex = 823;
            this.label_backup_retention.Text = "Retention (copies)";
            // 
            // combobox_backup_retention_copies
            // 
            this.combobox_backup_retention_copies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_backup_retention_copies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_backup_retention_copies.FormattingEnabled = true;
            this.combobox_backup_retention_copies.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "15", "20", "30" });
            this.combobox_backup_retention_copies.Location = new System.Drawing.Point(150, 46);
            this.combobox_backup_retention_copies.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_backup_retention_copies.Name = "combobox_backup_retention_copies";
            this.combobox_backup_retention_copies.Size = new System.Drawing.Size(60, 21);
            this.combobox_backup_retention_copies.TabIndex = 824;
            // 
            // label_backup_directory
            // 
            this.label_backup_directory.AutoSize = true;
            this.label_backup_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_backup_directory.Location = new System.Drawing.Point(30, 75);
            this.label_backup_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_directory.Name = "label_backup_directory";
            this.label_backup_directory.Size = new System.Drawing.Size(100, 13);
            this.label_backup_directory.TabIndex = 825;
            this.label_backup_directory.Text = "Backup directory";
            // 
            // textbox_backup_directory
            // 
            this.textbox_backup_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_backup_directory.Location = new System.Drawing.Point(150, 72);
            this.textbox_backup_directory.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_backup_directory.Name = "textbox_backup_directory";
            this.textbox_backup_directory.Size = new System.Drawing.Size(150, 20);
            this.textbox_backup_directory.TabIndex = 826;
            this.textbox_backup_directory.Click += new System.EventHandler(this.textbox_backup_directory_Click);
            // 
            // button_open_backup_dir
            // 
            this.button_open_backup_dir.BackColor = System.Drawing.Color.PowderBlue;
            this.button_open_backup_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_open_backup_dir.Location = new System.Drawing.Point(305, 71);
            this.button_open_backup_dir.Margin = new System.Windows.Forms.Padding(2);
            this.button_open_backup_dir.Name = "button_open_backup_dir";
            this.button_open_backup_dir.Size = new System.Drawing.Size(65, 22);
            this.button_open_backup_dir.TabIndex = 827;
            this.button_open_backup_dir.Text = "OPEN";
            this.button_open_backup_dir.UseVisualStyleBackColor = false;
            this.button_open_backup_dir.Click += new System.EventHandler(this.button_open_backup_dir_Click);
            // 
            // button_backup_now
            // 
            this.button_backup_now.BackColor = System.Drawing.Color.PowderBlue;
            this.button_backup_now.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_backup_now.Location = new System.Drawing.Point(150, 100);
            this.button_backup_now.Margin = new System.Windows.Forms.Padding(2);
            this.button_backup_now.Name = "button_backup_now";
            this.button_backup_now.Size = new System.Drawing.Size(140, 26);
            this.button_backup_now.TabIndex = 828;
            this.button_backup_now.Text = "BACKUP NOW";
            this.button_backup_now.UseVisualStyleBackColor = false;
            this.button_backup_now.Click += new System.EventHandler(this.button_backup_now_Click);
            // 
            // label_backup_progress
            // 
            this.label_backup_progress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_backup_progress.Location = new System.Drawing.Point(150, 130);
            this.label_backup_progress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backup_progress.Name = "label_backup_progress";
            this.label_backup_progress.Size = new System.Drawing.Size(220, 17);
            this.label_backup_progress.TabIndex = 829;
            this.label_backup_progress.Text = "";
            // 
            // groupbox_qsl_card
            // 
            this.groupbox_qsl_card.Controls.Add(this.label_qsl_card_directory);
            this.groupbox_qsl_card.Controls.Add(this.textbox_qsl_card_directory);
            this.groupbox_qsl_card.Controls.Add(this.button_open_qsl_dir);
            this.groupbox_qsl_card.Controls.Add(this.label_qsl_card_image);
            this.groupbox_qsl_card.Controls.Add(this.textbox_qsl_card_image);
            this.groupbox_qsl_card.Controls.Add(this.label_qsl_default_message);
            this.groupbox_qsl_card.Controls.Add(this.textbox_qsl_card_default_message);
            this.groupbox_qsl_card.Controls.Add(this.label_what_is_qsl_card_email_platform);
            this.groupbox_qsl_card.Controls.Add(this.label_qsl_card_email_platform);
            this.groupbox_qsl_card.Controls.Add(this.combobox_email_platform);
            this.groupbox_qsl_card.Controls.Add(this.picturebox_qsl_card_preview);
            this.groupbox_qsl_card.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_qsl_card.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_qsl_card.Location = new System.Drawing.Point(394, 6);
            this.groupbox_qsl_card.Name = "groupbox_qsl_card";
            this.groupbox_qsl_card.Size = new System.Drawing.Size(376, 200);
            this.groupbox_qsl_card.TabIndex = 830;
            this.groupbox_qsl_card.TabStop = false;
            this.groupbox_qsl_card.Text = "QSL card";
            // 
            // label_qsl_card_directory
            // 
            this.label_qsl_card_directory.AutoSize = true;
            this.label_qsl_card_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_qsl_card_directory.Location = new System.Drawing.Point(8, 23);
            this.label_qsl_card_directory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_qsl_card_directory.Name = "label_qsl_card_directory";
            this.label_qsl_card_directory.Size = new System.Drawing.Size(136, 13);
            this.label_qsl_card_directory.TabIndex = 831;
            this.label_qsl_card_directory.Text = "Default save directory";
            // 
            // textbox_qsl_card_directory
            // 
            this.textbox_qsl_card_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_qsl_card_directory.Location = new System.Drawing.Point(150, 20);
            this.textbox_qsl_card_directory.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_qsl_card_directory.Name = "textbox_qsl_card_directory";
            this.textbox_qsl_card_directory.Size = new System.Drawing.Size(150, 20);
            this.textbox_qsl_card_directory.TabIndex = 832;
            this.textbox_qsl_card_directory.Click += new System.EventHandler(this.textbox_qsl_card_directory_Click);
            // 
            // button_open_qsl_dir
            // 
            this.button_open_qsl_dir.BackColor = System.Drawing.Color.PowderBlue;
            this.button_open_qsl_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_open_qsl_dir.Location = new System.Drawing.Point(305, 19);
            this.button_open_qsl_dir.Margin = new System.Windows.Forms.Padding(2);
            this.button_open_qsl_dir.Name = "button_open_qsl_dir";
            this.button_open_qsl_dir.Size = new System.Drawing.Size(65, 22);
            this.button_open_qsl_dir.TabIndex = 833;
            this.button_open_qsl_dir.Text = "OPEN";
            this.button_open_qsl_dir.UseVisualStyleBackColor = false;
            this.button_open_qsl_dir.Click += new System.EventHandler(this.button_open_qsl_dir_Click);
            // 
            // label_qsl_card_image
            // 
            this.label_qsl_card_image.AutoSize = true;
            this.label_qsl_card_image.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_qsl_card_image.Location = new System.Drawing.Point(8, 49);
            this.label_qsl_card_image.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_qsl_card_image.Name = "label_qsl_card_image";
            this.label_qsl_card_image.Size = new System.Drawing.Size(88, 13);
            this.label_qsl_card_image.TabIndex = 834;
            this.label_qsl_card_image.Text = "QSL card image";
            // 
            // textbox_qsl_card_image
            // 
            this.textbox_qsl_card_image.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_qsl_card_image.Location = new System.Drawing.Point(150, 46);
            this.textbox_qsl_card_image.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_qsl_card_image.Name = "textbox_qsl_card_image";
            this.textbox_qsl_card_image.Size = new System.Drawing.Size(220, 20);
            this.textbox_qsl_card_image.TabIndex = 835;
            this.textbox_qsl_card_image.Click += new System.EventHandler(this.textbox_qsl_card_image_Click);
            // 
            // label_qsl_default_message
            // 
            this.label_qsl_default_message.AutoSize = true;
            this.label_qsl_default_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_qsl_default_message.Location = new System.Drawing.Point(8, 75);
            this.label_qsl_default_message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_qsl_default_message.Name = "label_qsl_default_message";
            this.label_qsl_default_message.Size = new System.Drawing.Size(94, 13);
            this.label_qsl_default_message.TabIndex = 836;
            this.label_qsl_default_message.Text = "Default message";
            // 
            // textbox_qsl_card_default_message
            // 
            this.textbox_qsl_card_default_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_qsl_card_default_message.Location = new System.Drawing.Point(150, 72);
            this.textbox_qsl_card_default_message.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_qsl_card_default_message.Name = "textbox_qsl_card_default_message";
            this.textbox_qsl_card_default_message.Size = new System.Drawing.Size(220, 20);
            this.textbox_qsl_card_default_message.TabIndex = 837;
            // 
            // label_what_is_qsl_card_email_platform
            // 
            this.label_what_is_qsl_card_email_platform.AutoSize = true;
            this.label_what_is_qsl_card_email_platform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_qsl_card_email_platform.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_qsl_card_email_platform.Location = new System.Drawing.Point(8, 101);
            this.label_what_is_qsl_card_email_platform.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_qsl_card_email_platform.Name = "label_what_is_qsl_card_email_platform";
            this.label_what_is_qsl_card_email_platform.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_qsl_card_email_platform.TabIndex = 838;
            this.label_what_is_qsl_card_email_platform.Text = "(?)";
            this.label_what_is_qsl_card_email_platform.Click += new System.EventHandler(this.label_what_is_qsl_card_email_platform_Click);
            // 
            // label_qsl_card_email_platform
            // 
            this.label_qsl_card_email_platform.AutoSize = true;
            this.label_qsl_card_email_platform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_qsl_card_email_platform.Location = new System.Drawing.Point(30, 101);
            this.label_qsl_card_email_platform.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_qsl_card_email_platform.Name = "label_qsl_card_email_platform";
            this.label_qsl_card_email_platform.Size = new System.Drawing.Size(88, 13);
            this.label_qsl_card_email_platform.TabIndex = 839;
            this.label_qsl_card_email_platform.Text = "Email platform";
            // 
            // combobox_email_platform
            // 
            this.combobox_email_platform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_email_platform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.combobox_email_platform.FormattingEnabled = true;
            this.combobox_email_platform.Items.AddRange(new object[] { "DEFAULT", "GMAIL", "OUTLOOK", "YAHOO" });
            this.combobox_email_platform.Location = new System.Drawing.Point(150, 98);
            this.combobox_email_platform.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_email_platform.Name = "combobox_email_platform";
            this.combobox_email_platform.Size = new System.Drawing.Size(120, 21);
            this.combobox_email_platform.TabIndex = 840;
            // 
            // picturebox_qsl_card_preview
            // 
            this.picturebox_qsl_card_preview.Location = new System.Drawing.Point(150, 124);
            this.picturebox_qsl_card_preview.Name = "picturebox_qsl_card_preview";
            this.picturebox_qsl_card_preview.Size = new System.Drawing.Size(220, 70);
            this.picturebox_qsl_card_preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturebox_qsl_card_preview.TabIndex = 841;
            this.picturebox_qsl_card_preview.TabStop = false;
            // 
            // groupbox_api
            // 
            this.groupbox_api.Controls.Add(this.label_what_is_api_enabled);
            this.groupbox_api.Controls.Add(this.checkbox_api_enabled);
            this.groupbox_api.Controls.Add(this.label_api_ask_for_api_kit);
            this.groupbox_api.Controls.Add(this.label_api_port);
            this.groupbox_api.Controls.Add(this.textbox_api_port);
            this.groupbox_api.Controls.Add(this.label_api_token);
            this.groupbox_api.Controls.Add(this.textbox_api_token);
            this.groupbox_api.Controls.Add(this.button_api_token_copy);
            this.groupbox_api.Controls.Add(this.button_api_token_regenerate);
            this.groupbox_api.Controls.Add(this.label_what_is_api_lan_enabled);
            this.groupbox_api.Controls.Add(this.checkbox_api_lan_enabled);
            this.groupbox_api.Controls.Add(this.label_api_lan_port);
            this.groupbox_api.Controls.Add(this.textbox_api_lan_port);
            this.groupbox_api.Controls.Add(this.label_api_certificate);
            this.groupbox_api.Controls.Add(this.textbox_api_certificate);
            this.groupbox_api.Controls.Add(this.button_api_certificate_copy);
            this.groupbox_api.Controls.Add(this.button_api_certificate_export);
            this.groupbox_api.Controls.Add(this.button_api_qr);
            this.groupbox_api.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupbox_api.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupbox_api.Location = new System.Drawing.Point(394, 210);
            this.groupbox_api.Name = "groupbox_api";
            this.groupbox_api.Size = new System.Drawing.Size(376, 238);
            this.groupbox_api.TabIndex = 842;
            this.groupbox_api.TabStop = false;
            this.groupbox_api.Text = "API";
            // 
            // label_what_is_api_enabled
            // 
            this.label_what_is_api_enabled.AutoSize = true;
            this.label_what_is_api_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_api_enabled.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_api_enabled.Location = new System.Drawing.Point(8, 21);
            this.label_what_is_api_enabled.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_api_enabled.Name = "label_what_is_api_enabled";
            this.label_what_is_api_enabled.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_api_enabled.TabIndex = 843;
            this.label_what_is_api_enabled.Text = "(?)";
            this.label_what_is_api_enabled.Click += new System.EventHandler(this.label_what_is_api_enabled_Click);
            // 
            // checkbox_api_enabled
            // 
            this.checkbox_api_enabled.AutoSize = true;
            this.checkbox_api_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_api_enabled.Location = new System.Drawing.Point(30, 20);
            this.checkbox_api_enabled.Name = "checkbox_api_enabled";
            this.checkbox_api_enabled.Size = new System.Drawing.Size(84, 17);
            this.checkbox_api_enabled.TabIndex = 844;
            this.checkbox_api_enabled.Text = "Enable API";
            this.checkbox_api_enabled.UseVisualStyleBackColor = true;
            this.checkbox_api_enabled.CheckedChanged += new System.EventHandler(this.checkbox_api_enabled_CheckedChanged);
            // 
            // label_api_ask_for_api_kit
            // 
            this.label_api_ask_for_api_kit.AutoSize = true;
            this.label_api_ask_for_api_kit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_api_ask_for_api_kit.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_api_ask_for_api_kit.Location = new System.Drawing.Point(250, 21);
            this.label_api_ask_for_api_kit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_api_ask_for_api_kit.Name = "label_api_ask_for_api_kit";
            this.label_api_ask_for_api_kit.Size = new System.Drawing.Size(112, 13);
            this.label_api_ask_for_api_kit.TabIndex = 845;
            this.label_api_ask_for_api_kit.Text = "Ask for an API kit";
            this.label_api_ask_for_api_kit.Click += new System.EventHandler(this.label_api_ask_for_api_kit_Click);
            // 
            // label_api_port
            // 
            this.label_api_port.AutoSize = true;
            this.label_api_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_api_port.Location = new System.Drawing.Point(30, 49);
            this.label_api_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_api_port.Name = "label_api_port";
            this.label_api_port.Size = new System.Drawing.Size(64, 13);
            this.label_api_port.TabIndex = 846;
            this.label_api_port.Text = "Local port";
            // 
            // textbox_api_port
            // 
            this.textbox_api_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_api_port.Location = new System.Drawing.Point(110, 46);
            this.textbox_api_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_api_port.Name = "textbox_api_port";
            this.textbox_api_port.Size = new System.Drawing.Size(70, 20);
            this.textbox_api_port.TabIndex = 847;
            // 
            // label_api_token
            // 
            this.label_api_token.AutoSize = true;
            this.label_api_token.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_api_token.Location = new System.Drawing.Point(30, 75);
            this.label_api_token.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_api_token.Name = "label_api_token";
            this.label_api_token.Size = new System.Drawing.Size(34, 13);
            this.label_api_token.TabIndex = 848;
            this.label_api_token.Text = "Token";
            // 
            // textbox_api_token
            // 
            this.textbox_api_token.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_api_token.Location = new System.Drawing.Point(110, 72);
            this.textbox_api_token.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_api_token.Name = "textbox_api_token";
            this.textbox_api_token.Size = new System.Drawing.Size(255, 20);
            this.textbox_api_token.TabIndex = 849;
            // 
            // button_api_token_copy
            // 
            this.button_api_token_copy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_api_token_copy.Location = new System.Drawing.Point(110, 97);
            this.button_api_token_copy.Margin = new System.Windows.Forms.Padding(2);
            this.button_api_token_copy.Name = "button_api_token_copy";
            this.button_api_token_copy.Size = new System.Drawing.Size(80, 22);
            this.button_api_token_copy.TabIndex = 850;
            this.button_api_token_copy.Text = "COPY";
            this.button_api_token_copy.UseVisualStyleBackColor = true;
            this.button_api_token_copy.Click += new System.EventHandler(this.button_api_token_copy_Click);
            // 
            // button_api_token_regenerate
            // 
            this.button_api_token_regenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_api_token_regenerate.Location = new System.Drawing.Point(195, 97);
            this.button_api_token_regenerate.Margin = new System.Windows.Forms.Padding(2);
            this.button_api_token_regenerate.Name = "button_api_token_regenerate";
            this.button_api_token_regenerate.Size = new System.Drawing.Size(100, 22);
            this.button_api_token_regenerate.TabIndex = 851;
            this.button_api_token_regenerate.Text = "REGENERATE";
            this.button_api_token_regenerate.UseVisualStyleBackColor = true;
            this.button_api_token_regenerate.Click += new System.EventHandler(this.button_api_token_regenerate_Click);
            // 
            // label_what_is_api_lan_enabled
            // 
            this.label_what_is_api_lan_enabled.AutoSize = true;
            this.label_what_is_api_lan_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_what_is_api_lan_enabled.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_api_lan_enabled.Location = new System.Drawing.Point(8, 127);
            this.label_what_is_api_lan_enabled.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_api_lan_enabled.Name = "label_what_is_api_lan_enabled";
            this.label_what_is_api_lan_enabled.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_api_lan_enabled.TabIndex = 852;
            this.label_what_is_api_lan_enabled.Text = "(?)";
            this.label_what_is_api_lan_enabled.Click += new System.EventHandler(this.label_what_is_api_lan_enabled_Click);
            // 
            // checkbox_api_lan_enabled
            // 
            this.checkbox_api_lan_enabled.AutoSize = true;
            this.checkbox_api_lan_enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkbox_api_lan_enabled.Location = new System.Drawing.Point(30, 126);
            this.checkbox_api_lan_enabled.Name = "checkbox_api_lan_enabled";
            this.checkbox_api_lan_enabled.Size = new System.Drawing.Size(120, 17);
            this.checkbox_api_lan_enabled.TabIndex = 853;
            this.checkbox_api_lan_enabled.Text = "Allow LAN access";
            this.checkbox_api_lan_enabled.UseVisualStyleBackColor = true;
            this.checkbox_api_lan_enabled.CheckedChanged += new System.EventHandler(this.checkbox_api_lan_enabled_CheckedChanged);
            // 
            // label_api_lan_port
            // 
            this.label_api_lan_port.AutoSize = true;
            this.label_api_lan_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_api_lan_port.Location = new System.Drawing.Point(30, 155);
            this.label_api_lan_port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_api_lan_port.Name = "label_api_lan_port";
            this.label_api_lan_port.Size = new System.Drawing.Size(52, 13);
            this.label_api_lan_port.TabIndex = 854;
            this.label_api_lan_port.Text = "LAN port";
            // 
            // textbox_api_lan_port
            // 
            this.textbox_api_lan_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_api_lan_port.Location = new System.Drawing.Point(110, 152);
            this.textbox_api_lan_port.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_api_lan_port.Name = "textbox_api_lan_port";
            this.textbox_api_lan_port.Size = new System.Drawing.Size(70, 20);
            this.textbox_api_lan_port.TabIndex = 855;
            // 
            // label_api_certificate
            // 
            this.label_api_certificate.AutoSize = true;
            this.label_api_certificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_api_certificate.Location = new System.Drawing.Point(30, 181);
            this.label_api_certificate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_api_certificate.Name = "label_api_certificate";
            this.label_api_certificate.Size = new System.Drawing.Size(70, 13);
            this.label_api_certificate.TabIndex = 856;
            this.label_api_certificate.Text = "Certificate";
            // 
            // textbox_api_certificate
            // 
            this.textbox_api_certificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textbox_api_certificate.Location = new System.Drawing.Point(110, 178);
            this.textbox_api_certificate.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_api_certificate.Name = "textbox_api_certificate";
            this.textbox_api_certificate.ReadOnly = true;
            this.textbox_api_certificate.Size = new System.Drawing.Size(255, 20);
            this.textbox_api_certificate.TabIndex = 857;
            // 
            // button_api_certificate_copy
            // 
            this.button_api_certificate_copy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_api_certificate_copy.Location = new System.Drawing.Point(110, 204);
            this.button_api_certificate_copy.Margin = new System.Windows.Forms.Padding(2);
            this.button_api_certificate_copy.Name = "button_api_certificate_copy";
            this.button_api_certificate_copy.Size = new System.Drawing.Size(80, 22);
            this.button_api_certificate_copy.TabIndex = 858;
            this.button_api_certificate_copy.Text = "COPY";
            this.button_api_certificate_copy.UseVisualStyleBackColor = true;
            this.button_api_certificate_copy.Click += new System.EventHandler(this.button_api_certificate_copy_Click);
            // 
            // button_api_certificate_export
            // 
            this.button_api_certificate_export.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_api_certificate_export.Location = new System.Drawing.Point(195, 204);
            this.button_api_certificate_export.Margin = new System.Windows.Forms.Padding(2);
            this.button_api_certificate_export.Name = "button_api_certificate_export";
            this.button_api_certificate_export.Size = new System.Drawing.Size(80, 22);
            this.button_api_certificate_export.TabIndex = 859;
            this.button_api_certificate_export.Text = "EXPORT";
            this.button_api_certificate_export.UseVisualStyleBackColor = true;
            this.button_api_certificate_export.Click += new System.EventHandler(this.button_api_certificate_export_Click);
            // 
            // button_api_qr
            // 
            this.button_api_qr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_api_qr.Location = new System.Drawing.Point(280, 204);
            this.button_api_qr.Margin = new System.Windows.Forms.Padding(2);
            this.button_api_qr.Name = "button_api_qr";
            this.button_api_qr.Size = new System.Drawing.Size(85, 22);
            this.button_api_qr.TabIndex = 860;
            this.button_api_qr.Text = "QR CODE";
            this.button_api_qr.UseVisualStyleBackColor = true;
            this.button_api_qr.Click += new System.EventHandler(this.button_api_qr_Click);
            // 
            // Form4
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 530);
            this.Controls.Add(this.settings_tabs);
            this.Controls.Add(this.button_config_save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form4_Closing);
            this.Load += new System.EventHandler(this.Form4_Load);
            this.settings_tabs.ResumeLayout(false);
            this.tab_rig.ResumeLayout(false);
            this.tab_rig.PerformLayout();
            this.groupbox_ptt_configuration.ResumeLayout(false);
            this.groupbox_ptt_configuration.PerformLayout();
            this.groupbox_frequency_control.ResumeLayout(false);
            this.groupbox_frequency_control.PerformLayout();
            this.groupbox_omnirig.ResumeLayout(false);
            this.groupbox_omnirig.PerformLayout();
            this.tab_vara.ResumeLayout(false);
            this.tab_vara.PerformLayout();
            this.groupbox_vara_modem_configuration.ResumeLayout(false);
            this.groupbox_vara_modem_configuration.PerformLayout();
            this.tab_logging.ResumeLayout(false);
            this.tab_logging.PerformLayout();
            this.groupbox_pskreporter.ResumeLayout(false);
            this.groupbox_pskreporter.PerformLayout();
            this.groupbox_logging.ResumeLayout(false);
            this.groupbox_logging.PerformLayout();
            this.tab_pactor.ResumeLayout(false);
            this.tab_pactor.PerformLayout();
            this.groupbox_pactor_modem_configuration.ResumeLayout(false);
            this.groupbox_pactor_modem_configuration.PerformLayout();
            this.groupbox_pactor_rig_control.ResumeLayout(false);
            this.groupbox_pactor_rig_control.PerformLayout();
            this.groupbox_pactor_modem_connectivity.ResumeLayout(false);
            this.groupbox_pactor_modem_connectivity.PerformLayout();
            this.groupbox_pstrotator.ResumeLayout(false);
            this.groupbox_pstrotator.PerformLayout();
            this.groupbox_hamlib_rigctld.ResumeLayout(false);
            this.groupbox_hamlib_rigctld.PerformLayout();
            this.groupbox_flrig.ResumeLayout(false);
            this.groupbox_flrig.PerformLayout();
            this.groupbox_dtr_rts.ResumeLayout(false);
            this.groupbox_dtr_rts.PerformLayout();
            this.groupbox_cat_configuration.ResumeLayout(false);
            this.groupbox_cat_configuration.PerformLayout();
            this.tab_qso.ResumeLayout(false);
            this.tab_qso.PerformLayout();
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
            this.tab_cq_beacon.PerformLayout();
            this.groupbox_beacon_cqs.ResumeLayout(false);
            this.groupbox_beacon_cqs.PerformLayout();
            this.tab_dxcluster.ResumeLayout(false);
            this.tab_dxcluster.PerformLayout();
            this.groupbox_dx_cluster_uploads.ResumeLayout(false);
            this.groupbox_dx_cluster_uploads.PerformLayout();
            this.tab_gps.ResumeLayout(false);
            this.tab_gps.PerformLayout();
            this.groupbox_gps.ResumeLayout(false);
            this.groupbox_gps.PerformLayout();
            this.tab_emcomm.ResumeLayout(false);
            this.tab_emcomm.PerformLayout();
            this.groupbox_emcomm.ResumeLayout(false);
            this.groupbox_emcomm.PerformLayout();
            this.tab_email.ResumeLayout(false);
            this.tab_email.PerformLayout();
            this.groupbox_email_gateway_imap_conf.ResumeLayout(false);
            this.groupbox_email_gateway_imap_conf.PerformLayout();
            this.groupbox_email_gateway_smtp_conf.ResumeLayout(false);
            this.groupbox_email_gateway_smtp_conf.PerformLayout();
            this.groupbox_email_configuration.ResumeLayout(false);
            this.groupbox_email_configuration.PerformLayout();
            this.groupbox_email_gateway.ResumeLayout(false);
            this.groupbox_email_gateway.PerformLayout();
            this.tab_ai.ResumeLayout(false);
            this.tab_ai.PerformLayout();
            this.groupbox_ai_customization.ResumeLayout(false);
            this.groupbox_ai_customization.PerformLayout();
            this.groupbox_ai_misc.ResumeLayout(false);
            this.groupbox_ai_misc.PerformLayout();
            this.groupbox_ai_limitations.ResumeLayout(false);
            this.groupbox_ai_limitations.PerformLayout();
            this.groupbox_ai_gateway.ResumeLayout(false);
            this.groupbox_ai_gateway.PerformLayout();
            this.tab_bbs.ResumeLayout(false);
            this.tab_bbs.PerformLayout();
            this.groupbox_bbs.ResumeLayout(false);
            this.groupbox_bbs.PerformLayout();
            this.tab_cluster.ResumeLayout(false);
            this.tab_cluster.PerformLayout();
            this.groupbox_cluster.ResumeLayout(false);
            this.groupbox_cluster.PerformLayout();
            this.tab_keys.ResumeLayout(false);
            this.tab_keys.PerformLayout();
            this.groupbox_license.ResumeLayout(false);
            this.groupbox_license.PerformLayout();
            this.groupbox_diploma.ResumeLayout(false);
            this.groupbox_diploma.PerformLayout();
            this.tab_ale.ResumeLayout(false);
            this.tab_ale.PerformLayout();
            this.groupbox_ale_general.ResumeLayout(false);
            this.groupbox_ale_general.PerformLayout();
            this.tab_misc.ResumeLayout(false);
            this.tab_misc.PerformLayout();
            this.groupbox_api.ResumeLayout(false);
            this.groupbox_api.PerformLayout();
            this.groupbox_map.ResumeLayout(false);
            this.groupbox_map.PerformLayout();
            this.groupbox_hamplay.ResumeLayout(false);
            this.groupbox_hamplay.PerformLayout();
            this.groupbox_qsl_card.ResumeLayout(false);
            this.groupbox_qsl_card.PerformLayout();
            this.groupbox_backup.ResumeLayout(false);
            this.groupbox_backup.PerformLayout();
            this.groupbox_misc.ResumeLayout(false);
            this.groupbox_misc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_acie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_safie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_qsl_card_preview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
