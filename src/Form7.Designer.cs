namespace VarAC
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class Form7
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
            this.label_welcome_message = new System.Windows.Forms.Label();
            this.label_canned_message1 = new System.Windows.Forms.Label();
            this.label_canned_message2 = new System.Windows.Forms.Label();
            this.label_canned_message3 = new System.Windows.Forms.Label();
            this.label_canned_message4 = new System.Windows.Forms.Label();
            this.label_canned_message5 = new System.Windows.Forms.Label();
            this.textbox_can_welcome = new System.Windows.Forms.TextBox();
            this.textbox_can_1 = new System.Windows.Forms.TextBox();
            this.textbox_can_2 = new System.Windows.Forms.TextBox();
            this.textbox_can_3 = new System.Windows.Forms.TextBox();
            this.textbox_can_4 = new System.Windows.Forms.TextBox();
            this.textbox_can_5 = new System.Windows.Forms.TextBox();
            this.button_save_and_close = new System.Windows.Forms.Button();
            this.label_welcome_message_info = new System.Windows.Forms.Label();
            this.label_name1 = new System.Windows.Forms.Label();
            this.textbox_can_name_1 = new System.Windows.Forms.TextBox();
            this.textbox_can_name_2 = new System.Windows.Forms.TextBox();
            this.label_name2 = new System.Windows.Forms.Label();
            this.textbox_can_name_3 = new System.Windows.Forms.TextBox();
            this.label_name3 = new System.Windows.Forms.Label();
            this.textbox_can_name_4 = new System.Windows.Forms.TextBox();
            this.label_name4 = new System.Windows.Forms.Label();
            this.textbox_can_name_5 = new System.Windows.Forms.TextBox();
            this.label_name5 = new System.Windows.Forms.Label();
            this.textbox_can_name_6 = new System.Windows.Forms.TextBox();
            this.label_name6 = new System.Windows.Forms.Label();
            this.textbox_can_6 = new System.Windows.Forms.TextBox();
            this.label_canned_message6 = new System.Windows.Forms.Label();
            this.textbox_can_name_7 = new System.Windows.Forms.TextBox();
            this.label_name7 = new System.Windows.Forms.Label();
            this.textbox_can_7 = new System.Windows.Forms.TextBox();
            this.label_canned_message7 = new System.Windows.Forms.Label();
            this.textbox_can_name_8 = new System.Windows.Forms.TextBox();
            this.label_name8 = new System.Windows.Forms.Label();
            this.textbox_can_8 = new System.Windows.Forms.TextBox();
            this.label_canned_message8 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label_send_message = new System.Windows.Forms.Label();
            this.label_disconnect = new System.Windows.Forms.Label();
            this.label_my_name = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_my_qth = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label_my_locator = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_my_rig = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label_my_callsign = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label_welcome_letters_count = new System.Windows.Forms.Label();
            this.label_shortcut_key1 = new System.Windows.Forms.Label();
            this.label_shortcut_key2 = new System.Windows.Forms.Label();
            this.label_shortcut_key3 = new System.Windows.Forms.Label();
            this.label_shortcut_key4 = new System.Windows.Forms.Label();
            this.label_shortcut_key5 = new System.Windows.Forms.Label();
            this.label_shortcut_key6 = new System.Windows.Forms.Label();
            this.label_shortcut_key7 = new System.Windows.Forms.Label();
            this.label_shortcut_key8 = new System.Windows.Forms.Label();
            this.label_my_antenna = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label_om_name = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label_om_qth = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label_om_locator = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label_om_callsign = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_local_time = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_utc_time = new System.Windows.Forms.Label();
            this.label_utc_date = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_utc_date_time = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_email_address = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_sbj = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_my_email = new System.Windows.Forms.Label();
            this.label_ice_breaker = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.groupbox_tags = new System.Windows.Forms.GroupBox();
            this.label_my_tx_power = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label_shortcut_key12 = new System.Windows.Forms.Label();
            this.label_shortcut_key11 = new System.Windows.Forms.Label();
            this.label_shortcut_key10 = new System.Windows.Forms.Label();
            this.label_shortcut_key9 = new System.Windows.Forms.Label();
            this.textbox_can_name_12 = new System.Windows.Forms.TextBox();
            this.label_name12 = new System.Windows.Forms.Label();
            this.textbox_can_12 = new System.Windows.Forms.TextBox();
            this.label_canned_message12 = new System.Windows.Forms.Label();
            this.textbox_can_name_11 = new System.Windows.Forms.TextBox();
            this.label_name11 = new System.Windows.Forms.Label();
            this.textbox_can_11 = new System.Windows.Forms.TextBox();
            this.label_canned_message11 = new System.Windows.Forms.Label();
            this.textbox_can_name_10 = new System.Windows.Forms.TextBox();
            this.label_name10 = new System.Windows.Forms.Label();
            this.textbox_can_10 = new System.Windows.Forms.TextBox();
            this.label_canned_message10 = new System.Windows.Forms.Label();
            this.textbox_can_name_9 = new System.Windows.Forms.TextBox();
            this.label_name9 = new System.Windows.Forms.Label();
            this.textbox_can_9 = new System.Windows.Forms.TextBox();
            this.label_canned_message9 = new System.Windows.Forms.Label();
            this.checkbox_welcome_message_send_always = new System.Windows.Forms.CheckBox();
            this.groupbox_tags.SuspendLayout();
            this.SuspendLayout();

            // label_welcome_message
            this.label_welcome_message.Location = new System.Drawing.Point(41, 15);
            this.label_welcome_message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_welcome_message.Name = "label_welcome_message";
            this.label_welcome_message.Size = new System.Drawing.Size(122, 13);
            this.label_welcome_message.TabIndex = 0;
            this.label_welcome_message.Text = "Welcome message";

            // label_canned_message1
            this.label_canned_message1.Location = new System.Drawing.Point(4, 121);
            this.label_canned_message1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message1.Name = "label_canned_message1";
            this.label_canned_message1.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message1.TabIndex = 2;
            this.label_canned_message1.Text = "Canned message #1";
            this.label_canned_message1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message2
            // 
            this.label_canned_message2.Location = new System.Drawing.Point(4, 158);
            this.label_canned_message2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message2.Name = "label_canned_message2";
            this.label_canned_message2.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message2.TabIndex = 3;
            this.label_canned_message2.Text = "Canned message #2";
            this.label_canned_message2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message3
            // 
            this.label_canned_message3.Location = new System.Drawing.Point(4, 195);
            this.label_canned_message3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message3.Name = "label_canned_message3";
            this.label_canned_message3.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message3.TabIndex = 4;
            this.label_canned_message3.Text = "Canned message #3";
            this.label_canned_message3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message4
            // 
            this.label_canned_message4.Location = new System.Drawing.Point(4, 232);
            this.label_canned_message4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message4.Name = "label_canned_message4";
            this.label_canned_message4.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message4.TabIndex = 5;
            this.label_canned_message4.Text = "Canned message #4";
            this.label_canned_message4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_canned_message5
            // 
            this.label_canned_message5.Location = new System.Drawing.Point(4, 268);
            this.label_canned_message5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message5.Name = "label_canned_message5";
            this.label_canned_message5.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message5.TabIndex = 6;
            this.label_canned_message5.Text = "Canned message #5";
            this.label_canned_message5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_welcome
            // 
            this.textbox_can_welcome.Location = new System.Drawing.Point(22, 36);
            this.textbox_can_welcome.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_welcome.Multiline = true;
            this.textbox_can_welcome.Name = "textbox_can_welcome";
            this.textbox_can_welcome.Size = new System.Drawing.Size(298, 73);
            this.textbox_can_welcome.TabIndex = 7;
            this.textbox_can_welcome.TextChanged += new System.EventHandler(this.textbox_can_welcome_TextChanged);
            this.textbox_can_welcome.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_can_welcome_KeyDown);
            // 
            // textbox_can_1
            // 
            this.textbox_can_1.Location = new System.Drawing.Point(132, 119);
            this.textbox_can_1.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_1.Multiline = true;
            this.textbox_can_1.Name = "textbox_can_1";
            this.textbox_can_1.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_1.TabIndex = 9;
            this.textbox_can_1.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_2
            // 
            this.textbox_can_2.Location = new System.Drawing.Point(132, 156);
            this.textbox_can_2.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_2.Multiline = true;
            this.textbox_can_2.Name = "textbox_can_2";
            this.textbox_can_2.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_2.TabIndex = 10;
            this.textbox_can_2.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_3
            // 
            this.textbox_can_3.Location = new System.Drawing.Point(132, 193);
            this.textbox_can_3.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_3.Multiline = true;
            this.textbox_can_3.Name = "textbox_can_3";
            this.textbox_can_3.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_3.TabIndex = 11;
            this.textbox_can_3.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_4
            // 
            this.textbox_can_4.Location = new System.Drawing.Point(132, 230);
            this.textbox_can_4.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_4.Multiline = true;
            this.textbox_can_4.Name = "textbox_can_4";
            this.textbox_can_4.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_4.TabIndex = 12;
            this.textbox_can_4.Text = "1\r\n2\r\n3";
            // 
            // textbox_can_5
            // 
            this.textbox_can_5.Location = new System.Drawing.Point(132, 266);
            this.textbox_can_5.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_5.Multiline = true;
            this.textbox_can_5.Name = "textbox_can_5";
            this.textbox_can_5.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_5.TabIndex = 13;
            this.textbox_can_5.Text = "1\r\n2\r\n3";
            // 
            // button_save_and_close
            // 
            this.button_save_and_close.Location = new System.Drawing.Point(348, 563);
            this.button_save_and_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_save_and_close.Name = "button_save_and_close";
            this.button_save_and_close.Size = new System.Drawing.Size(113, 29);
            this.button_save_and_close.TabIndex = 14;
            this.button_save_and_close.Text = "SAVE AND CLOSE";
            this.button_save_and_close.UseVisualStyleBackColor = true;
            this.button_save_and_close.Click += new System.EventHandler(this.button_save_can_Click);
            // 
            // label_welcome_message_info
            // 
            this.label_welcome_message_info.AutoSize = true;
            this.label_welcome_message_info.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_welcome_message_info.Location = new System.Drawing.Point(19, 14);
            this.label_welcome_message_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_welcome_message_info.Name = "label_welcome_message_info";
            this.label_welcome_message_info.Size = new System.Drawing.Size(19, 13);
            this.label_welcome_message_info.TabIndex = 39;
            this.label_welcome_message_info.Text = "(?)";
            this.label_welcome_message_info.Click += new System.EventHandler(this.label_welcome_message_info_Click);
            // 
            // label_name1
            // 
            this.label_name1.Location = new System.Drawing.Point(703, 121);
            this.label_name1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name1.Name = "label_name1";
            this.label_name1.Size = new System.Drawing.Size(51, 13);
            this.label_name1.TabIndex = 40;
            this.label_name1.Text = "Name";
            this.label_name1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_1
            // 
            this.textbox_can_name_1.Location = new System.Drawing.Point(758, 119);
            this.textbox_can_name_1.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_1.Name = "textbox_can_name_1";
            this.textbox_can_name_1.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_1.TabIndex = 41;
            // 
            // textbox_can_name_2
            // 
            this.textbox_can_name_2.Location = new System.Drawing.Point(758, 156);
            this.textbox_can_name_2.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_2.Name = "textbox_can_name_2";
            this.textbox_can_name_2.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_2.TabIndex = 43;
            // 
            // label_name2
            // 
            this.label_name2.Location = new System.Drawing.Point(703, 158);
            this.label_name2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name2.Name = "label_name2";
            this.label_name2.Size = new System.Drawing.Size(51, 13);
            this.label_name2.TabIndex = 42;
            this.label_name2.Text = "Name";
            this.label_name2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_3
            // 
            this.textbox_can_name_3.Location = new System.Drawing.Point(758, 193);
            this.textbox_can_name_3.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_3.Name = "textbox_can_name_3";
            this.textbox_can_name_3.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_3.TabIndex = 45;
            // 
            // label_name3
            // 
            this.label_name3.Location = new System.Drawing.Point(703, 195);
            this.label_name3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name3.Name = "label_name3";
            this.label_name3.Size = new System.Drawing.Size(51, 13);
            this.label_name3.TabIndex = 44;
            this.label_name3.Text = "Name";
            this.label_name3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_4
            // 
            this.textbox_can_name_4.Location = new System.Drawing.Point(758, 230);
            this.textbox_can_name_4.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_4.Name = "textbox_can_name_4";
            this.textbox_can_name_4.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_4.TabIndex = 47;
            // 
            // label_name4
            // 
            this.label_name4.Location = new System.Drawing.Point(703, 232);
            this.label_name4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name4.Name = "label_name4";
            this.label_name4.Size = new System.Drawing.Size(51, 13);
            this.label_name4.TabIndex = 46;
            this.label_name4.Text = "Name";
            this.label_name4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_5
            // 
            this.textbox_can_name_5.Location = new System.Drawing.Point(758, 266);
            this.textbox_can_name_5.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_5.Name = "textbox_can_name_5";
            this.textbox_can_name_5.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_5.TabIndex = 49;
            // 
            // label_name5
            // 
            this.label_name5.Location = new System.Drawing.Point(703, 268);
            this.label_name5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name5.Name = "label_name5";
            this.label_name5.Size = new System.Drawing.Size(51, 13);
            this.label_name5.TabIndex = 48;
            this.label_name5.Text = "Name";
            this.label_name5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_6
            // 
            this.textbox_can_name_6.Location = new System.Drawing.Point(758, 303);
            this.textbox_can_name_6.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_6.Name = "textbox_can_name_6";
            this.textbox_can_name_6.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_6.TabIndex = 54;
            // 
            // label_name6
            // 
            this.label_name6.Location = new System.Drawing.Point(703, 305);
            this.label_name6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name6.Name = "label_name6";
            this.label_name6.Size = new System.Drawing.Size(51, 13);
            this.label_name6.TabIndex = 53;
            this.label_name6.Text = "Name";
            this.label_name6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_6
            // 
            this.textbox_can_6.Location = new System.Drawing.Point(132, 303);
            this.textbox_can_6.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_6.Multiline = true;
            this.textbox_can_6.Name = "textbox_can_6";
            this.textbox_can_6.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_6.TabIndex = 52;
            this.textbox_can_6.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message6
            // 
            this.label_canned_message6.Location = new System.Drawing.Point(4, 305);
            this.label_canned_message6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message6.Name = "label_canned_message6";
            this.label_canned_message6.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message6.TabIndex = 51;
            this.label_canned_message6.Text = "Canned message #6";
            this.label_canned_message6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_7
            // 
            this.textbox_can_name_7.Location = new System.Drawing.Point(758, 340);
            this.textbox_can_name_7.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_7.Name = "textbox_can_name_7";
            this.textbox_can_name_7.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_7.TabIndex = 58;
            // 
            // label_name7
            // 
            this.label_name7.Location = new System.Drawing.Point(703, 342);
            this.label_name7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name7.Name = "label_name7";
            this.label_name7.Size = new System.Drawing.Size(51, 13);
            this.label_name7.TabIndex = 57;
            this.label_name7.Text = "Name";
            this.label_name7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_7
            // 
            this.textbox_can_7.Location = new System.Drawing.Point(132, 340);
            this.textbox_can_7.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_7.Multiline = true;
            this.textbox_can_7.Name = "textbox_can_7";
            this.textbox_can_7.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_7.TabIndex = 56;
            this.textbox_can_7.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message7
            // 
            this.label_canned_message7.Location = new System.Drawing.Point(4, 342);
            this.label_canned_message7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message7.Name = "label_canned_message7";
            this.label_canned_message7.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message7.TabIndex = 55;
            this.label_canned_message7.Text = "Canned message #7";
            this.label_canned_message7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_8
            // 
            this.textbox_can_name_8.Location = new System.Drawing.Point(758, 377);
            this.textbox_can_name_8.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_8.Name = "textbox_can_name_8";
            this.textbox_can_name_8.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_8.TabIndex = 62;
            // 
            // label_name8
            // 
            this.label_name8.Location = new System.Drawing.Point(703, 379);
            this.label_name8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name8.Name = "label_name8";
            this.label_name8.Size = new System.Drawing.Size(51, 13);
            this.label_name8.TabIndex = 61;
            this.label_name8.Text = "Name";
            this.label_name8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_8
            // 
            this.textbox_can_8.Location = new System.Drawing.Point(132, 377);
            this.textbox_can_8.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_8.Multiline = true;
            this.textbox_can_8.Name = "textbox_can_8";
            this.textbox_can_8.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_8.TabIndex = 60;
            this.textbox_can_8.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message8
            // 
            this.label_canned_message8.Location = new System.Drawing.Point(4, 379);
            this.label_canned_message8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message8.Name = "label_canned_message8";
            this.label_canned_message8.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message8.TabIndex = 59;
            this.label_canned_message8.Text = "Canned message #8";
            this.label_canned_message8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(269, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 64;
            this.label20.Text = "<SND>";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(269, 93);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 13);
            this.label21.TabIndex = 65;
            this.label21.Text = "<DISC>";
            // 
            // label_send_message
            // 
            this.label_send_message.AutoSize = true;
            this.label_send_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_send_message.Location = new System.Drawing.Point(313, 80);
            this.label_send_message.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_send_message.Name = "label_send_message";
            this.label_send_message.Size = new System.Drawing.Size(77, 13);
            this.label_send_message.TabIndex = 66;
            this.label_send_message.Text = "Send message";
            // 
            // label_disconnect
            // 
            this.label_disconnect.AutoSize = true;
            this.label_disconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_disconnect.Location = new System.Drawing.Point(313, 93);
            this.label_disconnect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_disconnect.Name = "label_disconnect";
            this.label_disconnect.Size = new System.Drawing.Size(61, 13);
            this.label_disconnect.TabIndex = 67;
            this.label_disconnect.Text = "Disconnect";
            // 
            // label_my_name
            // 
            this.label_my_name.AutoSize = true;
            this.label_my_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_name.Location = new System.Drawing.Point(55, 26);
            this.label_my_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_name.Name = "label_my_name";
            this.label_my_name.Size = new System.Drawing.Size(52, 13);
            this.label_my_name.TabIndex = 69;
            this.label_my_name.Text = "My Name";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(5, 26);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(50, 13);
            this.label25.TabIndex = 68;
            this.label25.Text = "<NAME>";
            // 
            // label_my_qth
            // 
            this.label_my_qth.AutoSize = true;
            this.label_my_qth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_qth.Location = new System.Drawing.Point(55, 39);
            this.label_my_qth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_qth.Name = "label_my_qth";
            this.label_my_qth.Size = new System.Drawing.Size(47, 13);
            this.label_my_qth.TabIndex = 71;
            this.label_my_qth.Text = "My QTH";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(5, 39);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 13);
            this.label27.TabIndex = 70;
            this.label27.Text = "<QTH>";
            // 
            // label_my_locator
            // 
            this.label_my_locator.AutoSize = true;
            this.label_my_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_locator.Location = new System.Drawing.Point(55, 52);
            this.label_my_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_locator.Name = "label_my_locator";
            this.label_my_locator.Size = new System.Drawing.Size(60, 13);
            this.label_my_locator.TabIndex = 73;
            this.label_my_locator.Text = "My Locator";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(5, 52);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(40, 13);
            this.label29.TabIndex = 72;
            this.label29.Text = "<LOC>";
            // 
            // label_my_rig
            // 
            this.label_my_rig.AutoSize = true;
            this.label_my_rig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_rig.Location = new System.Drawing.Point(312, 13);
            this.label_my_rig.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_rig.Name = "label_my_rig";
            this.label_my_rig.Size = new System.Drawing.Size(43, 13);
            this.label_my_rig.TabIndex = 75;
            this.label_my_rig.Text = "My RIG";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(268, 13);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(38, 13);
            this.label31.TabIndex = 74;
            this.label31.Text = "<RIG>";
            // 
            // label_my_callsign
            // 
            this.label_my_callsign.AutoSize = true;
            this.label_my_callsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_callsign.Location = new System.Drawing.Point(55, 13);
            this.label_my_callsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_callsign.Name = "label_my_callsign";
            this.label_my_callsign.Size = new System.Drawing.Size(60, 13);
            this.label_my_callsign.TabIndex = 77;
            this.label_my_callsign.Text = "My Callsign";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(5, 13);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(45, 13);
            this.label33.TabIndex = 76;
            this.label33.Text = "<CALL>";
            // 
            // label_welcome_letters_count
            // 
            this.label_welcome_letters_count.AutoSize = true;
            this.label_welcome_letters_count.Location = new System.Drawing.Point(289, 15);
            this.label_welcome_letters_count.Name = "label_welcome_letters_count";
            this.label_welcome_letters_count.Size = new System.Drawing.Size(30, 13);
            this.label_welcome_letters_count.TabIndex = 78;
            this.label_welcome_letters_count.Text = "0/50";
            this.label_welcome_letters_count.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_shortcut_key1
            // 
            this.label_shortcut_key1.AutoSize = true;
            this.label_shortcut_key1.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key1.Location = new System.Drawing.Point(756, 141);
            this.label_shortcut_key1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key1.Name = "label_shortcut_key1";
            this.label_shortcut_key1.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key1.TabIndex = 81;
            this.label_shortcut_key1.Text = "Shortcut key: F1";
            // 
            // label_shortcut_key2
            // 
            this.label_shortcut_key2.AutoSize = true;
            this.label_shortcut_key2.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key2.Location = new System.Drawing.Point(756, 178);
            this.label_shortcut_key2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key2.Name = "label_shortcut_key2";
            this.label_shortcut_key2.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key2.TabIndex = 82;
            this.label_shortcut_key2.Text = "Shortcut key: F2";
            // 
            // label_shortcut_key3
            // 
            this.label_shortcut_key3.AutoSize = true;
            this.label_shortcut_key3.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key3.Location = new System.Drawing.Point(756, 215);
            this.label_shortcut_key3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key3.Name = "label_shortcut_key3";
            this.label_shortcut_key3.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key3.TabIndex = 83;
            this.label_shortcut_key3.Text = "Shortcut key: F3";
            // 
            // label_shortcut_key4
            // 
            this.label_shortcut_key4.AutoSize = true;
            this.label_shortcut_key4.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key4.Location = new System.Drawing.Point(756, 252);
            this.label_shortcut_key4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key4.Name = "label_shortcut_key4";
            this.label_shortcut_key4.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key4.TabIndex = 84;
            this.label_shortcut_key4.Text = "Shortcut key: F4";
            // 
            // label_shortcut_key5
            // 
            this.label_shortcut_key5.AutoSize = true;
            this.label_shortcut_key5.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key5.Location = new System.Drawing.Point(756, 288);
            this.label_shortcut_key5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key5.Name = "label_shortcut_key5";
            this.label_shortcut_key5.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key5.TabIndex = 85;
            this.label_shortcut_key5.Text = "Shortcut key: F5";
            // 
            // label_shortcut_key6
            // 
            this.label_shortcut_key6.AutoSize = true;
            this.label_shortcut_key6.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key6.Location = new System.Drawing.Point(756, 325);
            this.label_shortcut_key6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key6.Name = "label_shortcut_key6";
            this.label_shortcut_key6.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key6.TabIndex = 86;
            this.label_shortcut_key6.Text = "Shortcut key: F6";
            // 
            // label_shortcut_key7
            // 
            this.label_shortcut_key7.AutoSize = true;
            this.label_shortcut_key7.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key7.Location = new System.Drawing.Point(756, 362);
            this.label_shortcut_key7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key7.Name = "label_shortcut_key7";
            this.label_shortcut_key7.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key7.TabIndex = 87;
            this.label_shortcut_key7.Text = "Shortcut key: F7";
            // 
            // label_shortcut_key8
            // 
            this.label_shortcut_key8.AutoSize = true;
            this.label_shortcut_key8.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key8.Location = new System.Drawing.Point(756, 399);
            this.label_shortcut_key8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key8.Name = "label_shortcut_key8";
            this.label_shortcut_key8.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key8.TabIndex = 88;
            this.label_shortcut_key8.Text = "Shortcut key: F8";
            // 
            // label_my_antenna
            // 
            this.label_my_antenna.AutoSize = true;
            this.label_my_antenna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_antenna.Location = new System.Drawing.Point(312, 26);
            this.label_my_antenna.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_antenna.Name = "label_my_antenna";
            this.label_my_antenna.Size = new System.Drawing.Size(64, 13);
            this.label_my_antenna.TabIndex = 90;
            this.label_my_antenna.Text = "My Antenna";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(268, 26);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 13);
            this.label43.TabIndex = 89;
            this.label43.Text = "<ANT>";
            // 
            // label_om_name
            // 
            this.label_om_name.AutoSize = true;
            this.label_om_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_name.Location = new System.Drawing.Point(191, 26);
            this.label_om_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_name.Name = "label_om_name";
            this.label_om_name.Size = new System.Drawing.Size(62, 13);
            this.label_om_name.TabIndex = 92;
            this.label_om_name.Text = "Their Name";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(132, 26);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(58, 13);
            this.label45.TabIndex = 91;
            this.label45.Text = "<HNAME>";
            // 
            // label_om_qth
            // 
            this.label_om_qth.AutoSize = true;
            this.label_om_qth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_qth.Location = new System.Drawing.Point(191, 39);
            this.label_om_qth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_qth.Name = "label_om_qth";
            this.label_om_qth.Size = new System.Drawing.Size(57, 13);
            this.label_om_qth.TabIndex = 94;
            this.label_om_qth.Text = "Their QTH";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(132, 39);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(50, 13);
            this.label47.TabIndex = 93;
            this.label47.Text = "<HQTH>";
            // 
            // label_om_locator
            // 
            this.label_om_locator.AutoSize = true;
            this.label_om_locator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_locator.Location = new System.Drawing.Point(191, 52);
            this.label_om_locator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_locator.Name = "label_om_locator";
            this.label_om_locator.Size = new System.Drawing.Size(70, 13);
            this.label_om_locator.TabIndex = 96;
            this.label_om_locator.Text = "Their Locator";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(132, 52);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(48, 13);
            this.label49.TabIndex = 95;
            this.label49.Text = "<HLOC>";
            // 
            // label_om_callsign
            // 
            this.label_om_callsign.AutoSize = true;
            this.label_om_callsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_om_callsign.Location = new System.Drawing.Point(191, 13);
            this.label_om_callsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_om_callsign.Name = "label_om_callsign";
            this.label_om_callsign.Size = new System.Drawing.Size(70, 13);
            this.label_om_callsign.TabIndex = 98;
            this.label_om_callsign.Text = "Their Callsign";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(132, 13);
            this.label51.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(53, 13);
            this.label51.TabIndex = 97;
            this.label51.Text = "<HCALL>";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(409, 52);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 113;
            this.label3.Text = "<UTCT>";
            // 
            // label_local_time
            // 
            this.label_local_time.AutoSize = true;
            this.label_local_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_local_time.Location = new System.Drawing.Point(466, 13);
            this.label_local_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_local_time.Name = "label_local_time";
            this.label_local_time.Size = new System.Drawing.Size(59, 13);
            this.label_local_time.TabIndex = 116;
            this.label_local_time.Text = "Local Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(409, 13);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "<MYDT>";
            // 
            // label_utc_time
            // 
            this.label_utc_time.AutoSize = true;
            this.label_utc_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_utc_time.Location = new System.Drawing.Point(466, 52);
            this.label_utc_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_utc_time.Name = "label_utc_time";
            this.label_utc_time.Size = new System.Drawing.Size(55, 13);
            this.label_utc_time.TabIndex = 114;
            this.label_utc_time.Text = "UTC Time";
            // 
            // label_utc_date
            // 
            this.label_utc_date.AutoSize = true;
            this.label_utc_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_utc_date.Location = new System.Drawing.Point(466, 39);
            this.label_utc_date.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_utc_date.Name = "label_utc_date";
            this.label_utc_date.Size = new System.Drawing.Size(55, 13);
            this.label_utc_date.TabIndex = 112;
            this.label_utc_date.Text = "UTC Date";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(409, 39);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 111;
            this.label9.Text = "<UTCD>";
            // 
            // label_utc_date_time
            // 
            this.label_utc_date_time.AutoSize = true;
            this.label_utc_date_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_utc_date_time.Location = new System.Drawing.Point(466, 26);
            this.label_utc_date_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_utc_date_time.Name = "label_utc_date_time";
            this.label_utc_date_time.Size = new System.Drawing.Size(78, 13);
            this.label_utc_date_time.TabIndex = 110;
            this.label_utc_date_time.Text = "UTC DateTime";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(409, 26);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 109;
            this.label11.Text = "<UTCDT>";
            // 
            // label_email_address
            // 
            this.label_email_address.AutoSize = true;
            this.label_email_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_email_address.Location = new System.Drawing.Point(313, 66);
            this.label_email_address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_address.Name = "label_email_address";
            this.label_email_address.Size = new System.Drawing.Size(73, 13);
            this.label_email_address.TabIndex = 108;
            this.label_email_address.Text = "EMail address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(269, 66);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 107;
            this.label4.Text = "<EM:X>";
            // 
            // label_sbj
            // 
            this.label_sbj.AutoSize = true;
            this.label_sbj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sbj.Location = new System.Drawing.Point(313, 52);
            this.label_sbj.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sbj.Name = "label_sbj";
            this.label_sbj.Size = new System.Drawing.Size(72, 13);
            this.label_sbj.TabIndex = 106;
            this.label_sbj.Text = "VMail Subject";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(269, 52);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 105;
            this.label2.Text = "<SBJ:X>";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 65);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "<EMAIL>";
            // 
            // label_my_email
            // 
            this.label_my_email.AutoSize = true;
            this.label_my_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_email.Location = new System.Drawing.Point(55, 65);
            this.label_my_email.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_email.Name = "label_my_email";
            this.label_my_email.Size = new System.Drawing.Size(49, 13);
            this.label_my_email.TabIndex = 104;
            this.label_my_email.Text = "My Email";
            // 
            // label_ice_breaker
            // 
            this.label_ice_breaker.AutoSize = true;
            this.label_ice_breaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ice_breaker.Location = new System.Drawing.Point(55, 77);
            this.label_ice_breaker.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ice_breaker.Name = "label_ice_breaker";
            this.label_ice_breaker.Size = new System.Drawing.Size(202, 13);
            this.label_ice_breaker.TabIndex = 102;
            this.label_ice_breaker.Text = "Ice breaker info: age, profession, hobbies";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(5, 78);
            this.label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(36, 13);
            this.label64.TabIndex = 101;
            this.label64.Text = "<ICE>";
            // 
            // groupbox_tags
            // 
            this.groupbox_tags.Controls.Add(this.label3);
            this.groupbox_tags.Controls.Add(this.label_local_time);
            this.groupbox_tags.Controls.Add(this.label6);
            this.groupbox_tags.Controls.Add(this.label_utc_time);
            this.groupbox_tags.Controls.Add(this.label_utc_date);
            this.groupbox_tags.Controls.Add(this.label9);
            this.groupbox_tags.Controls.Add(this.label_utc_date_time);
            this.groupbox_tags.Controls.Add(this.label11);
            this.groupbox_tags.Controls.Add(this.label_email_address);
            this.groupbox_tags.Controls.Add(this.label4);
            this.groupbox_tags.Controls.Add(this.label_sbj);
            this.groupbox_tags.Controls.Add(this.label2);
            this.groupbox_tags.Controls.Add(this.label1);
            this.groupbox_tags.Controls.Add(this.label_my_email);
            this.groupbox_tags.Controls.Add(this.label_ice_breaker);
            this.groupbox_tags.Controls.Add(this.label64);
            this.groupbox_tags.Controls.Add(this.label_my_tx_power);
            this.groupbox_tags.Controls.Add(this.label52);
            this.groupbox_tags.Controls.Add(this.label49);
            this.groupbox_tags.Controls.Add(this.label_om_callsign);
            this.groupbox_tags.Controls.Add(this.label51);
            this.groupbox_tags.Controls.Add(this.label20);
            this.groupbox_tags.Controls.Add(this.label_om_locator);
            this.groupbox_tags.Controls.Add(this.label21);
            this.groupbox_tags.Controls.Add(this.label_send_message);
            this.groupbox_tags.Controls.Add(this.label_om_qth);
            this.groupbox_tags.Controls.Add(this.label_disconnect);
            this.groupbox_tags.Controls.Add(this.label47);
            this.groupbox_tags.Controls.Add(this.label25);
            this.groupbox_tags.Controls.Add(this.label_om_name);
            this.groupbox_tags.Controls.Add(this.label_my_name);
            this.groupbox_tags.Controls.Add(this.label45);
            this.groupbox_tags.Controls.Add(this.label27);
            this.groupbox_tags.Controls.Add(this.label_my_antenna);
            this.groupbox_tags.Controls.Add(this.label_my_qth);
            this.groupbox_tags.Controls.Add(this.label43);
            this.groupbox_tags.Controls.Add(this.label29);
            this.groupbox_tags.Controls.Add(this.label_my_locator);
            this.groupbox_tags.Controls.Add(this.label31);
            this.groupbox_tags.Controls.Add(this.label_my_rig);
            this.groupbox_tags.Controls.Add(this.label33);
            this.groupbox_tags.Controls.Add(this.label_my_callsign);
            this.groupbox_tags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupbox_tags.Location = new System.Drawing.Point(325, 3);
            this.groupbox_tags.Name = "groupbox_tags";
            this.groupbox_tags.Size = new System.Drawing.Size(568, 111);
            this.groupbox_tags.TabIndex = 99;
            this.groupbox_tags.TabStop = false;
            this.groupbox_tags.Text = "Tags";
            // 
            // label_my_tx_power
            // 
            this.label_my_tx_power.AutoSize = true;
            this.label_my_tx_power.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_my_tx_power.Location = new System.Drawing.Point(312, 39);
            this.label_my_tx_power.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_my_tx_power.Name = "label_my_tx_power";
            this.label_my_tx_power.Size = new System.Drawing.Size(70, 13);
            this.label_my_tx_power.TabIndex = 100;
            this.label_my_tx_power.Text = "My TX power";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(268, 39);
            this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(45, 13);
            this.label52.TabIndex = 99;
            this.label52.Text = "<PWR>";
            // 
            // label_shortcut_key12
            // 
            this.label_shortcut_key12.AutoSize = true;
            this.label_shortcut_key12.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key12.Location = new System.Drawing.Point(756, 547);
            this.label_shortcut_key12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key12.Name = "label_shortcut_key12";
            this.label_shortcut_key12.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key12.TabIndex = 119;
            this.label_shortcut_key12.Text = "Shortcut key: F12";
            // 
            // label_shortcut_key11
            // 
            this.label_shortcut_key11.AutoSize = true;
            this.label_shortcut_key11.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key11.Location = new System.Drawing.Point(756, 510);
            this.label_shortcut_key11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key11.Name = "label_shortcut_key11";
            this.label_shortcut_key11.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key11.TabIndex = 118;
            this.label_shortcut_key11.Text = "Shortcut key: F11";
            // 
            // label_shortcut_key10
            // 
            this.label_shortcut_key10.AutoSize = true;
            this.label_shortcut_key10.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key10.Location = new System.Drawing.Point(756, 473);
            this.label_shortcut_key10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key10.Name = "label_shortcut_key10";
            this.label_shortcut_key10.Size = new System.Drawing.Size(91, 13);
            this.label_shortcut_key10.TabIndex = 117;
            this.label_shortcut_key10.Text = "Shortcut key: F10";
            // 
            // label_shortcut_key9
            // 
            this.label_shortcut_key9.AutoSize = true;
            this.label_shortcut_key9.ForeColor = System.Drawing.Color.Gray;
            this.label_shortcut_key9.Location = new System.Drawing.Point(756, 436);
            this.label_shortcut_key9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_shortcut_key9.Name = "label_shortcut_key9";
            this.label_shortcut_key9.Size = new System.Drawing.Size(85, 13);
            this.label_shortcut_key9.TabIndex = 116;
            this.label_shortcut_key9.Text = "Shortcut key: F9";
            // 
            // textbox_can_name_12
            // 
            this.textbox_can_name_12.Location = new System.Drawing.Point(758, 525);
            this.textbox_can_name_12.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_12.Name = "textbox_can_name_12";
            this.textbox_can_name_12.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_12.TabIndex = 115;
            // 
            // label_name12
            // 
            this.label_name12.Location = new System.Drawing.Point(703, 527);
            this.label_name12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name12.Name = "label_name12";
            this.label_name12.Size = new System.Drawing.Size(51, 13);
            this.label_name12.TabIndex = 114;
            this.label_name12.Text = "Name";
            this.label_name12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_12
            // 
            this.textbox_can_12.Location = new System.Drawing.Point(132, 525);
            this.textbox_can_12.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_12.Multiline = true;
            this.textbox_can_12.Name = "textbox_can_12";
            this.textbox_can_12.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_12.TabIndex = 113;
            this.textbox_can_12.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message12
            // 
            this.label_canned_message12.Location = new System.Drawing.Point(4, 527);
            this.label_canned_message12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message12.Name = "label_canned_message12";
            this.label_canned_message12.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message12.TabIndex = 112;
            this.label_canned_message12.Text = "Canned message #12";
            this.label_canned_message12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_11
            // 
            this.textbox_can_name_11.Location = new System.Drawing.Point(758, 488);
            this.textbox_can_name_11.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_11.Name = "textbox_can_name_11";
            this.textbox_can_name_11.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_11.TabIndex = 111;
            // 
            // label_name11
            // 
            this.label_name11.Location = new System.Drawing.Point(703, 490);
            this.label_name11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name11.Name = "label_name11";
            this.label_name11.Size = new System.Drawing.Size(51, 13);
            this.label_name11.TabIndex = 110;
            this.label_name11.Text = "Name";
            this.label_name11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_11
            // 
            this.textbox_can_11.Location = new System.Drawing.Point(132, 488);
            this.textbox_can_11.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_11.Multiline = true;
            this.textbox_can_11.Name = "textbox_can_11";
            this.textbox_can_11.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_11.TabIndex = 109;
            this.textbox_can_11.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message11
            // 
            this.label_canned_message11.Location = new System.Drawing.Point(4, 490);
            this.label_canned_message11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message11.Name = "label_canned_message11";
            this.label_canned_message11.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message11.TabIndex = 108;
            this.label_canned_message11.Text = "Canned message #11";
            this.label_canned_message11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_10
            // 
            this.textbox_can_name_10.Location = new System.Drawing.Point(758, 451);
            this.textbox_can_name_10.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_10.Name = "textbox_can_name_10";
            this.textbox_can_name_10.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_10.TabIndex = 107;
            // 
            // label_name10
            // 
            this.label_name10.Location = new System.Drawing.Point(703, 453);
            this.label_name10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name10.Name = "label_name10";
            this.label_name10.Size = new System.Drawing.Size(51, 13);
            this.label_name10.TabIndex = 106;
            this.label_name10.Text = "Name";
            this.label_name10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_10
            // 
            this.textbox_can_10.Location = new System.Drawing.Point(132, 451);
            this.textbox_can_10.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_10.Multiline = true;
            this.textbox_can_10.Name = "textbox_can_10";
            this.textbox_can_10.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_10.TabIndex = 105;
            this.textbox_can_10.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message10
            // 
            this.label_canned_message10.Location = new System.Drawing.Point(4, 453);
            this.label_canned_message10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message10.Name = "label_canned_message10";
            this.label_canned_message10.Size = new System.Drawing.Size(127, 13);
            this.label_canned_message10.TabIndex = 104;
            this.label_canned_message10.Text = "Canned message #10";
            this.label_canned_message10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_name_9
            // 
            this.textbox_can_name_9.Location = new System.Drawing.Point(758, 414);
            this.textbox_can_name_9.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_name_9.Name = "textbox_can_name_9";
            this.textbox_can_name_9.Size = new System.Drawing.Size(135, 20);
            this.textbox_can_name_9.TabIndex = 103;
            // 
            // label_name9
            // 
            this.label_name9.Location = new System.Drawing.Point(703, 416);
            this.label_name9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_name9.Name = "label_name9";
            this.label_name9.Size = new System.Drawing.Size(51, 13);
            this.label_name9.TabIndex = 102;
            this.label_name9.Text = "Name";
            this.label_name9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_can_9
            // 
            this.textbox_can_9.Location = new System.Drawing.Point(132, 414);
            this.textbox_can_9.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_can_9.Multiline = true;
            this.textbox_can_9.Name = "textbox_can_9";
            this.textbox_can_9.Size = new System.Drawing.Size(567, 35);
            this.textbox_can_9.TabIndex = 101;
            this.textbox_can_9.Text = "1\r\n2\r\n3";
            // 
            // label_canned_message9
            // 
            this.label_canned_message9.Location = new System.Drawing.Point(4, 416);
            this.label_canned_message9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_canned_message9.Name = "label_canned_message9";
            this.label_canned_message9.Size = new System.Drawing.Size(121, 13);
            this.label_canned_message9.TabIndex = 100;
            this.label_canned_message9.Text = "Canned message #9";
            this.label_canned_message9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkbox_welcome_message_send_always
            // 
            this.checkbox_welcome_message_send_always.AutoSize = true;
            this.checkbox_welcome_message_send_always.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_welcome_message_send_always.Location = new System.Drawing.Point(179, 14);
            this.checkbox_welcome_message_send_always.Name = "checkbox_welcome_message_send_always";
            this.checkbox_welcome_message_send_always.Size = new System.Drawing.Size(86, 17);
            this.checkbox_welcome_message_send_always.TabIndex = 399;
            this.checkbox_welcome_message_send_always.Text = "Send always";
            this.checkbox_welcome_message_send_always.UseVisualStyleBackColor = true;
            // 
            // Form7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(903, 598);
            this.Controls.Add(this.checkbox_welcome_message_send_always);
            this.Controls.Add(this.label_shortcut_key12);
            this.Controls.Add(this.label_shortcut_key11);
            this.Controls.Add(this.label_shortcut_key10);
            this.Controls.Add(this.label_shortcut_key9);
            this.Controls.Add(this.textbox_can_name_12);
            this.Controls.Add(this.textbox_can_12);
            this.Controls.Add(this.label_canned_message12);
            this.Controls.Add(this.textbox_can_name_11);
            this.Controls.Add(this.textbox_can_11);
            this.Controls.Add(this.label_canned_message11);
            this.Controls.Add(this.textbox_can_name_10);
            this.Controls.Add(this.textbox_can_10);
            this.Controls.Add(this.label_canned_message10);
            this.Controls.Add(this.textbox_can_name_9);
            this.Controls.Add(this.textbox_can_9);
            this.Controls.Add(this.label_canned_message9);
            this.Controls.Add(this.groupbox_tags);
            this.Controls.Add(this.label_shortcut_key8);
            this.Controls.Add(this.label_shortcut_key7);
            this.Controls.Add(this.label_shortcut_key6);
            this.Controls.Add(this.label_shortcut_key5);
            this.Controls.Add(this.label_shortcut_key4);
            this.Controls.Add(this.label_shortcut_key3);
            this.Controls.Add(this.label_shortcut_key2);
            this.Controls.Add(this.label_shortcut_key1);
            this.Controls.Add(this.label_welcome_letters_count);
            this.Controls.Add(this.textbox_can_name_8);
            this.Controls.Add(this.textbox_can_8);
            this.Controls.Add(this.label_canned_message8);
            this.Controls.Add(this.textbox_can_name_7);
            this.Controls.Add(this.textbox_can_7);
            this.Controls.Add(this.label_canned_message7);
            this.Controls.Add(this.textbox_can_name_6);
            this.Controls.Add(this.textbox_can_6);
            this.Controls.Add(this.label_canned_message6);
            this.Controls.Add(this.textbox_can_name_5);
            this.Controls.Add(this.textbox_can_name_4);
            this.Controls.Add(this.textbox_can_name_3);
            this.Controls.Add(this.textbox_can_name_2);
            this.Controls.Add(this.textbox_can_name_1);
            this.Controls.Add(this.label_welcome_message_info);
            this.Controls.Add(this.button_save_and_close);
            this.Controls.Add(this.textbox_can_5);
            this.Controls.Add(this.textbox_can_4);
            this.Controls.Add(this.textbox_can_3);
            this.Controls.Add(this.textbox_can_2);
            this.Controls.Add(this.textbox_can_1);
            this.Controls.Add(this.textbox_can_welcome);
            this.Controls.Add(this.label_canned_message5);
            this.Controls.Add(this.label_canned_message4);
            this.Controls.Add(this.label_canned_message3);
            this.Controls.Add(this.label_canned_message2);
            this.Controls.Add(this.label_canned_message1);
            this.Controls.Add(this.label_welcome_message);
            this.Controls.Add(this.label_name12);
            this.Controls.Add(this.label_name11);
            this.Controls.Add(this.label_name10);
            this.Controls.Add(this.label_name9);
            this.Controls.Add(this.label_name8);
            this.Controls.Add(this.label_name7);
            this.Controls.Add(this.label_name6);
            this.Controls.Add(this.label_name5);
            this.Controls.Add(this.label_name4);
            this.Controls.Add(this.label_name3);
            this.Controls.Add(this.label_name2);
            this.Controls.Add(this.label_name1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Canned messages";
            this.Load += new System.EventHandler(this.Form7_Load);
            this.groupbox_tags.ResumeLayout(false);
            this.groupbox_tags.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label_welcome_message;
        private Label label_canned_message1;
        private Label label_canned_message2;
        private Label label_canned_message3;
        private Label label_canned_message4;
        private Label label_canned_message5;
        private TextBox textbox_can_welcome;
        private TextBox textbox_can_1;
        private TextBox textbox_can_2;
        private TextBox textbox_can_3;
        private TextBox textbox_can_4;
        private TextBox textbox_can_5;
        private Button button_save_and_close;
        private Label label_welcome_message_info;
        private Label label_name1;
        private TextBox textbox_can_name_1;
        private TextBox textbox_can_name_2;
        private Label label_name2;
        private TextBox textbox_can_name_3;
        private Label label_name3;
        private TextBox textbox_can_name_4;
        private Label label_name4;
        private TextBox textbox_can_name_5;
        private Label label_name5;
        private TextBox textbox_can_name_6;
        private Label label_name6;
        private TextBox textbox_can_6;
        private Label label_canned_message6;
        private TextBox textbox_can_name_7;
        private Label label_name7;
        private TextBox textbox_can_7;
        private Label label_canned_message7;
        private TextBox textbox_can_name_8;
        private Label label_name8;
        private TextBox textbox_can_8;
        private Label label_canned_message8;
        private Label label20;
        private Label label21;
        private Label label_send_message;
        private Label label_disconnect;
        private Label label_my_name;
        private Label label25;
        private Label label_my_qth;
        private Label label27;
        private Label label_my_locator;
        private Label label29;
        private Label label_my_rig;
        private Label label31;
        private Label label_my_callsign;
        private Label label33;
        private Label label_welcome_letters_count;
        private Label label_shortcut_key1;
        private Label label_shortcut_key2;
        private Label label_shortcut_key3;
        private Label label_shortcut_key4;
        private Label label_shortcut_key5;
        private Label label_shortcut_key6;
        private Label label_shortcut_key7;
        private Label label_shortcut_key8;
        private Label label_my_antenna;
        private Label label43;
        private Label label_om_name;
        private Label label45;
        private Label label_om_qth;
        private Label label47;
        private Label label_om_locator;
        private Label label49;
        private Label label_om_callsign;
        private Label label51;
        private GroupBox groupbox_tags;
        private Label label_my_tx_power;
        private Label label52;
        private Label label_shortcut_key12;
        private Label label_shortcut_key11;
        private Label label_shortcut_key10;
        private Label label_shortcut_key9;
        private TextBox textbox_can_name_12;
        private Label label_name12;
        private TextBox textbox_can_12;
        private Label label_canned_message12;
        private TextBox textbox_can_name_11;
        private Label label_name11;
        private TextBox textbox_can_11;
        private Label label_canned_message11;
        private TextBox textbox_can_name_10;
        private Label label_name10;
        private TextBox textbox_can_10;
        private Label label_canned_message10;
        private TextBox textbox_can_name_9;
        private Label label_name9;
        private TextBox textbox_can_9;
        private Label label_canned_message9;
        private Label label_ice_breaker;
        private Label label64;
        private Label label1;
        private Label label_my_email;
        private Label label_sbj;
        private Label label2;
        private Label label_email_address;
        private Label label4;
        private Label label3;
        private Label label_local_time;
        private Label label6;
        private Label label_utc_time;
        private Label label_utc_date;
        private Label label9;
        private Label label_utc_date_time;
        private Label label11;
        private CheckBox checkbox_welcome_message_send_always;
    }
}
