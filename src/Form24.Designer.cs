namespace VarAC
{
    public partial class Form24 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::VarAC.Form24));
            this.combobox_tag_alert1_font_color = new System.Windows.Forms.ComboBox();
            this.label_font_color = new System.Windows.Forms.Label();
            this.textbox_tag_alert1_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert1_background_color = new System.Windows.Forms.ComboBox();
            this.label_background_color = new System.Windows.Forms.Label();
            this.button_save_and_close = new System.Windows.Forms.Button();
            this.textbox_tag_alert1_text = new System.Windows.Forms.TextBox();
            this.label_tag_text = new System.Windows.Forms.Label();
            this.label_simulation = new System.Windows.Forms.Label();
            this.label_alert_tag1 = new System.Windows.Forms.Label();
            this.textbox_tag_alert1_description = new System.Windows.Forms.TextBox();
            this.label_description = new System.Windows.Forms.Label();
            this.textbox_tag_alert2_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag2 = new System.Windows.Forms.Label();
            this.textbox_tag_alert2_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert2_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert2_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert2_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert3_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag3 = new System.Windows.Forms.Label();
            this.textbox_tag_alert3_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert3_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert3_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert3_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert4_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag4 = new System.Windows.Forms.Label();
            this.textbox_tag_alert4_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert4_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert4_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert4_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert5_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag5 = new System.Windows.Forms.Label();
            this.textbox_tag_alert5_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert5_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert5_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert5_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert6_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag6 = new System.Windows.Forms.Label();
            this.textbox_tag_alert6_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert6_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert6_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert6_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert7_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag7 = new System.Windows.Forms.Label();
            this.textbox_tag_alert7_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert7_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert7_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert7_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert8_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag8 = new System.Windows.Forms.Label();
            this.textbox_tag_alert8_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert8_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert8_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert8_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert9_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag9 = new System.Windows.Forms.Label();
            this.textbox_tag_alert9_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert9_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert9_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert9_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert10_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag10 = new System.Windows.Forms.Label();
            this.textbox_tag_alert10_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert10_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert10_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert10_background_color = new System.Windows.Forms.ComboBox();
            this.label_beacon = new System.Windows.Forms.Label();
            this.label_cq = new System.Windows.Forms.Label();
            this.label_broadcast = new System.Windows.Forms.Label();
            this.label_data_stream = new System.Windows.Forms.Label();
            this.checkbox_tag_alert1_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert1_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert1_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert1_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert2_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert2_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert2_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert2_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert3_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert3_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert3_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert3_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert4_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert4_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert4_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert4_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert5_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert5_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert5_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert5_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert6_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert6_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert6_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert6_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert7_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert7_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert7_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert7_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert8_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert8_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert8_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert8_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert9_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert9_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert9_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert9_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert10_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert10_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert10_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert10_beacon = new System.Windows.Forms.CheckBox();
            this.textbox_tag_alert10_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert9_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert8_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert7_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert6_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert5_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert4_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert3_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert2_email_notification = new System.Windows.Forms.TextBox();
            this.label_email_notification = new System.Windows.Forms.Label();
            this.textbox_tag_alert1_email_notification = new System.Windows.Forms.TextBox();
            this.label_what_is_email_notification = new System.Windows.Forms.Label();
            this.label_what_are_alert_tags = new System.Windows.Forms.Label();
            this.textbox_tag_alert20_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert19_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert18_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert17_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert16_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert15_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert14_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert13_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert12_email_notification = new System.Windows.Forms.TextBox();
            this.textbox_tag_alert11_email_notification = new System.Windows.Forms.TextBox();
            this.checkbox_tag_alert20_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert20_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert20_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert19_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert19_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert19_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert18_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert18_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert18_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert17_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert17_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert17_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert16_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert16_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert16_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert15_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert15_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert15_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert14_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert14_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert14_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert13_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert13_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert13_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert12_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert12_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert12_beacon = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert11_datastream = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert11_broadcast = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert11_beacon = new System.Windows.Forms.CheckBox();
            this.textbox_tag_alert20_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag20 = new System.Windows.Forms.Label();
            this.textbox_tag_alert20_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert20_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert20_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert20_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert19_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag19 = new System.Windows.Forms.Label();
            this.textbox_tag_alert19_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert19_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert19_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert19_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert18_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag18 = new System.Windows.Forms.Label();
            this.textbox_tag_alert18_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert18_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert18_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert18_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert17_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag17 = new System.Windows.Forms.Label();
            this.textbox_tag_alert17_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert17_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert17_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert17_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert16_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag16 = new System.Windows.Forms.Label();
            this.textbox_tag_alert16_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert16_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert16_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert16_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert15_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag15 = new System.Windows.Forms.Label();
            this.textbox_tag_alert15_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert15_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert15_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert15_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert14_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag14 = new System.Windows.Forms.Label();
            this.textbox_tag_alert14_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert14_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert14_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert14_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert13_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag13 = new System.Windows.Forms.Label();
            this.textbox_tag_alert13_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert13_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert13_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert13_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert12_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag12 = new System.Windows.Forms.Label();
            this.textbox_tag_alert12_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert12_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert12_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert12_background_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert11_description = new System.Windows.Forms.TextBox();
            this.label_alert_tag11 = new System.Windows.Forms.Label();
            this.textbox_tag_alert11_text = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert11_font_color = new System.Windows.Forms.ComboBox();
            this.textbox_tag_alert11_simulation = new System.Windows.Forms.TextBox();
            this.combobox_tag_alert11_background_color = new System.Windows.Forms.ComboBox();
            this.checkbox_tag_alert20_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert19_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert18_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert17_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert16_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert15_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert14_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert13_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert12_cq = new System.Windows.Forms.CheckBox();
            this.checkbox_tag_alert11_cq = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // combobox_tag_alert1_font_color
            // 
            this.combobox_tag_alert1_font_color.FormattingEnabled = true;
            this.combobox_tag_alert1_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert1_font_color.Location = new System.Drawing.Point(213, 49);
            this.combobox_tag_alert1_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert1_font_color.Name = "combobox_tag_alert1_font_color";
            this.combobox_tag_alert1_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert1_font_color.TabIndex = 52;
            this.combobox_tag_alert1_font_color.Visible = false;
            this.combobox_tag_alert1_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert1_font_color_SelectedIndexChanged);
            // 
            // label_font_color
            // 
            this.label_font_color.AutoSize = true;
            this.label_font_color.Location = new System.Drawing.Point(210, 31);
            this.label_font_color.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_font_color.Name = "label_font_color";
            this.label_font_color.Size = new System.Drawing.Size(54, 13);
            this.label_font_color.TabIndex = 51;
            this.label_font_color.Text = "Font color";
            // 
            // textbox_tag_alert1_simulation
            // 
            this.textbox_tag_alert1_simulation.Location = new System.Drawing.Point(415, 49);
            this.textbox_tag_alert1_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert1_simulation.Multiline = true;
            this.textbox_tag_alert1_simulation.Name = "textbox_tag_alert1_simulation";
            this.textbox_tag_alert1_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert1_simulation.TabIndex = 49;
            this.textbox_tag_alert1_simulation.Text = "Test";
            this.textbox_tag_alert1_simulation.Visible = false;
            // 
            // combobox_tag_alert1_background_color
            // 
            this.combobox_tag_alert1_background_color.FormattingEnabled = true;
            this.combobox_tag_alert1_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert1_background_color.Location = new System.Drawing.Point(314, 49);
            this.combobox_tag_alert1_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert1_background_color.Name = "combobox_tag_alert1_background_color";
            this.combobox_tag_alert1_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert1_background_color.TabIndex = 43;
            this.combobox_tag_alert1_background_color.Visible = false;
            this.combobox_tag_alert1_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert1_background_color_SelectedIndexChanged);
            // 
            // label_background_color
            // 
            this.label_background_color.AutoSize = true;
            this.label_background_color.Location = new System.Drawing.Point(311, 31);
            this.label_background_color.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_background_color.Name = "label_background_color";
            this.label_background_color.Size = new System.Drawing.Size(91, 13);
            this.label_background_color.TabIndex = 42;
            this.label_background_color.Text = "Background color";
            // 
            // button_save_and_close
            // 
            this.button_save_and_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_save_and_close.Location = new System.Drawing.Point(358, 520);
            this.button_save_and_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_save_and_close.Name = "button_save_and_close";
            this.button_save_and_close.Size = new System.Drawing.Size(157, 40);
            this.button_save_and_close.TabIndex = 37;
            this.button_save_and_close.Text = "SAVE AND CLOSE";
            this.button_save_and_close.UseVisualStyleBackColor = true;
            this.button_save_and_close.Click += new System.EventHandler(this.button_save_and_close_Click);
            // 
            // textbox_tag_alert1_text
            // 
            this.textbox_tag_alert1_text.Location = new System.Drawing.Point(98, 49);
            this.textbox_tag_alert1_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert1_text.Multiline = true;
            this.textbox_tag_alert1_text.Name = "textbox_tag_alert1_text";
            this.textbox_tag_alert1_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert1_text.TabIndex = 62;
            this.textbox_tag_alert1_text.TextChanged += new System.EventHandler(this.textbox_tag_alert1_text_TextChanged);
            // 
            // label_tag_text
            // 
            this.label_tag_text.AutoSize = true;
            this.label_tag_text.Location = new System.Drawing.Point(95, 31);
            this.label_tag_text.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_tag_text.Name = "label_tag_text";
            this.label_tag_text.Size = new System.Drawing.Size(46, 13);
            this.label_tag_text.TabIndex = 63;
            this.label_tag_text.Text = "Tag text";
            // 
            // label_simulation
            // 
            this.label_simulation.AutoSize = true;
            this.label_simulation.Location = new System.Drawing.Point(412, 31);
            this.label_simulation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_simulation.Name = "label_simulation";
            this.label_simulation.Size = new System.Drawing.Size(55, 13);
            this.label_simulation.TabIndex = 64;
            this.label_simulation.Text = "Simulation";
            // 
            // label_alert_tag1
            // 
            this.label_alert_tag1.Location = new System.Drawing.Point(5, 53);
            this.label_alert_tag1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag1.Name = "label_alert_tag1";
            this.label_alert_tag1.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag1.TabIndex = 65;
            this.label_alert_tag1.Text = "Alert tag #1";
            this.label_alert_tag1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert1_description
            // 
            this.textbox_tag_alert1_description.Location = new System.Drawing.Point(468, 49);
            this.textbox_tag_alert1_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert1_description.Multiline = true;
            this.textbox_tag_alert1_description.Name = "textbox_tag_alert1_description";
            this.textbox_tag_alert1_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert1_description.TabIndex = 67;
            this.textbox_tag_alert1_description.Visible = false;
            // 
            // label_description
            // 
            this.label_description.AutoSize = true;
            this.label_description.Location = new System.Drawing.Point(465, 31);
            this.label_description.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_description.Name = "label_description";
            this.label_description.Size = new System.Drawing.Size(60, 13);
            this.label_description.TabIndex = 68;
            this.label_description.Text = "Description";
            // 
            // textbox_tag_alert2_description
            // 
            this.textbox_tag_alert2_description.Location = new System.Drawing.Point(468, 72);
            this.textbox_tag_alert2_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert2_description.Multiline = true;
            this.textbox_tag_alert2_description.Name = "textbox_tag_alert2_description";
            this.textbox_tag_alert2_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert2_description.TabIndex = 74;
            this.textbox_tag_alert2_description.Visible = false;
            // 
            // label_alert_tag2
            // 
            this.label_alert_tag2.Location = new System.Drawing.Point(5, 76);
            this.label_alert_tag2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag2.Name = "label_alert_tag2";
            this.label_alert_tag2.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag2.TabIndex = 73;
            this.label_alert_tag2.Text = "Alert tag #2";
            this.label_alert_tag2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert2_text
            // 
            this.textbox_tag_alert2_text.Location = new System.Drawing.Point(98, 72);
            this.textbox_tag_alert2_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert2_text.Multiline = true;
            this.textbox_tag_alert2_text.Name = "textbox_tag_alert2_text";
            this.textbox_tag_alert2_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert2_text.TabIndex = 72;
            this.textbox_tag_alert2_text.TextChanged += new System.EventHandler(this.textbox_tag_alert2_text_TextChanged);
            // 
            // combobox_tag_alert2_font_color
            // 
            this.combobox_tag_alert2_font_color.FormattingEnabled = true;
            this.combobox_tag_alert2_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert2_font_color.Location = new System.Drawing.Point(213, 72);
            this.combobox_tag_alert2_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert2_font_color.Name = "combobox_tag_alert2_font_color";
            this.combobox_tag_alert2_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert2_font_color.TabIndex = 71;
            this.combobox_tag_alert2_font_color.Visible = false;
            this.combobox_tag_alert2_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert2_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert2_simulation
            // 
            this.textbox_tag_alert2_simulation.Location = new System.Drawing.Point(415, 72);
            this.textbox_tag_alert2_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert2_simulation.Multiline = true;
            this.textbox_tag_alert2_simulation.Name = "textbox_tag_alert2_simulation";
            this.textbox_tag_alert2_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert2_simulation.TabIndex = 70;
            this.textbox_tag_alert2_simulation.Text = "Test";
            this.textbox_tag_alert2_simulation.Visible = false;
            // 
            // combobox_tag_alert2_background_color
            // 
            this.combobox_tag_alert2_background_color.FormattingEnabled = true;
            this.combobox_tag_alert2_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert2_background_color.Location = new System.Drawing.Point(314, 72);
            this.combobox_tag_alert2_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert2_background_color.Name = "combobox_tag_alert2_background_color";
            this.combobox_tag_alert2_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert2_background_color.TabIndex = 69;
            this.combobox_tag_alert2_background_color.Visible = false;
            this.combobox_tag_alert2_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert2_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert3_description
            // 
            this.textbox_tag_alert3_description.Location = new System.Drawing.Point(468, 95);
            this.textbox_tag_alert3_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert3_description.Multiline = true;
            this.textbox_tag_alert3_description.Name = "textbox_tag_alert3_description";
            this.textbox_tag_alert3_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert3_description.TabIndex = 80;
            this.textbox_tag_alert3_description.Visible = false;
            // 
            // label_alert_tag3
            // 
            this.label_alert_tag3.Location = new System.Drawing.Point(5, 99);
            this.label_alert_tag3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag3.Name = "label_alert_tag3";
            this.label_alert_tag3.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag3.TabIndex = 79;
            this.label_alert_tag3.Text = "Alert tag #3";
            this.label_alert_tag3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert3_text
            // 
            this.textbox_tag_alert3_text.Location = new System.Drawing.Point(98, 95);
            this.textbox_tag_alert3_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert3_text.Multiline = true;
            this.textbox_tag_alert3_text.Name = "textbox_tag_alert3_text";
            this.textbox_tag_alert3_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert3_text.TabIndex = 78;
            this.textbox_tag_alert3_text.TextChanged += new System.EventHandler(this.textbox_tag_alert3_text_TextChanged);
            // 
            // combobox_tag_alert3_font_color
            // 
            this.combobox_tag_alert3_font_color.FormattingEnabled = true;
            this.combobox_tag_alert3_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert3_font_color.Location = new System.Drawing.Point(213, 95);
            this.combobox_tag_alert3_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert3_font_color.Name = "combobox_tag_alert3_font_color";
            this.combobox_tag_alert3_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert3_font_color.TabIndex = 77;
            this.combobox_tag_alert3_font_color.Visible = false;
            this.combobox_tag_alert3_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert3_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert3_simulation
            // 
            this.textbox_tag_alert3_simulation.Location = new System.Drawing.Point(415, 95);
            this.textbox_tag_alert3_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert3_simulation.Multiline = true;
            this.textbox_tag_alert3_simulation.Name = "textbox_tag_alert3_simulation";
            this.textbox_tag_alert3_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert3_simulation.TabIndex = 76;
            this.textbox_tag_alert3_simulation.Text = "Test";
            this.textbox_tag_alert3_simulation.Visible = false;
            // 
            // combobox_tag_alert3_background_color
            // 
            this.combobox_tag_alert3_background_color.FormattingEnabled = true;
            this.combobox_tag_alert3_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert3_background_color.Location = new System.Drawing.Point(314, 95);
            this.combobox_tag_alert3_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert3_background_color.Name = "combobox_tag_alert3_background_color";
            this.combobox_tag_alert3_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert3_background_color.TabIndex = 75;
            this.combobox_tag_alert3_background_color.Visible = false;
            this.combobox_tag_alert3_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert3_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert4_description
            // 
            this.textbox_tag_alert4_description.Location = new System.Drawing.Point(468, 118);
            this.textbox_tag_alert4_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert4_description.Multiline = true;
            this.textbox_tag_alert4_description.Name = "textbox_tag_alert4_description";
            this.textbox_tag_alert4_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert4_description.TabIndex = 86;
            this.textbox_tag_alert4_description.Visible = false;
            // 
            // label_alert_tag4
            // 
            this.label_alert_tag4.Location = new System.Drawing.Point(5, 122);
            this.label_alert_tag4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag4.Name = "label_alert_tag4";
            this.label_alert_tag4.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag4.TabIndex = 85;
            this.label_alert_tag4.Text = "Alert tag #4";
            this.label_alert_tag4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert4_text
            // 
            this.textbox_tag_alert4_text.Location = new System.Drawing.Point(98, 118);
            this.textbox_tag_alert4_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert4_text.Multiline = true;
            this.textbox_tag_alert4_text.Name = "textbox_tag_alert4_text";
            this.textbox_tag_alert4_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert4_text.TabIndex = 84;
            this.textbox_tag_alert4_text.TextChanged += new System.EventHandler(this.textbox_tag_alert4_text_TextChanged);
            // 
            // combobox_tag_alert4_font_color
            // 
            this.combobox_tag_alert4_font_color.FormattingEnabled = true;
            this.combobox_tag_alert4_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert4_font_color.Location = new System.Drawing.Point(213, 118);
            this.combobox_tag_alert4_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert4_font_color.Name = "combobox_tag_alert4_font_color";
            this.combobox_tag_alert4_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert4_font_color.TabIndex = 83;
            this.combobox_tag_alert4_font_color.Visible = false;
            this.combobox_tag_alert4_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert4_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert4_simulation
            // 
            this.textbox_tag_alert4_simulation.Location = new System.Drawing.Point(415, 118);
            this.textbox_tag_alert4_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert4_simulation.Multiline = true;
            this.textbox_tag_alert4_simulation.Name = "textbox_tag_alert4_simulation";
            this.textbox_tag_alert4_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert4_simulation.TabIndex = 82;
            this.textbox_tag_alert4_simulation.Text = "Test";
            this.textbox_tag_alert4_simulation.Visible = false;
            // 
            // combobox_tag_alert4_background_color
            // 
            this.combobox_tag_alert4_background_color.FormattingEnabled = true;
            this.combobox_tag_alert4_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert4_background_color.Location = new System.Drawing.Point(314, 118);
            this.combobox_tag_alert4_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert4_background_color.Name = "combobox_tag_alert4_background_color";
            this.combobox_tag_alert4_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert4_background_color.TabIndex = 81;
            this.combobox_tag_alert4_background_color.Visible = false;
            this.combobox_tag_alert4_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert4_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert5_description
            // 
            this.textbox_tag_alert5_description.Location = new System.Drawing.Point(468, 141);
            this.textbox_tag_alert5_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert5_description.Multiline = true;
            this.textbox_tag_alert5_description.Name = "textbox_tag_alert5_description";
            this.textbox_tag_alert5_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert5_description.TabIndex = 92;
            this.textbox_tag_alert5_description.Visible = false;
            // 
            // label_alert_tag5
            // 
            this.label_alert_tag5.Location = new System.Drawing.Point(5, 145);
            this.label_alert_tag5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag5.Name = "label_alert_tag5";
            this.label_alert_tag5.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag5.TabIndex = 91;
            this.label_alert_tag5.Text = "Alert tag #5";
            this.label_alert_tag5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert5_text
            // 
            this.textbox_tag_alert5_text.Location = new System.Drawing.Point(98, 141);
            this.textbox_tag_alert5_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert5_text.Multiline = true;
            this.textbox_tag_alert5_text.Name = "textbox_tag_alert5_text";
            this.textbox_tag_alert5_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert5_text.TabIndex = 90;
            this.textbox_tag_alert5_text.TextChanged += new System.EventHandler(this.textbox_tag_alert5_text_TextChanged);
            // 
            // combobox_tag_alert5_font_color
            // 
            this.combobox_tag_alert5_font_color.FormattingEnabled = true;
            this.combobox_tag_alert5_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert5_font_color.Location = new System.Drawing.Point(213, 141);
            this.combobox_tag_alert5_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert5_font_color.Name = "combobox_tag_alert5_font_color";
            this.combobox_tag_alert5_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert5_font_color.TabIndex = 89;
            this.combobox_tag_alert5_font_color.Visible = false;
            this.combobox_tag_alert5_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert5_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert5_simulation
            // 
            this.textbox_tag_alert5_simulation.Location = new System.Drawing.Point(415, 141);
            this.textbox_tag_alert5_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert5_simulation.Multiline = true;
            this.textbox_tag_alert5_simulation.Name = "textbox_tag_alert5_simulation";
            this.textbox_tag_alert5_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert5_simulation.TabIndex = 88;
            this.textbox_tag_alert5_simulation.Text = "Test";
            this.textbox_tag_alert5_simulation.Visible = false;
            // 
            // combobox_tag_alert5_background_color
            // 
            this.combobox_tag_alert5_background_color.FormattingEnabled = true;
            this.combobox_tag_alert5_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert5_background_color.Location = new System.Drawing.Point(314, 141);
            this.combobox_tag_alert5_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert5_background_color.Name = "combobox_tag_alert5_background_color";
            this.combobox_tag_alert5_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert5_background_color.TabIndex = 87;
            this.combobox_tag_alert5_background_color.Visible = false;
            this.combobox_tag_alert5_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert5_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert6_description
            // 
            this.textbox_tag_alert6_description.Location = new System.Drawing.Point(468, 164);
            this.textbox_tag_alert6_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert6_description.Multiline = true;
            this.textbox_tag_alert6_description.Name = "textbox_tag_alert6_description";
            this.textbox_tag_alert6_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert6_description.TabIndex = 98;
            this.textbox_tag_alert6_description.Visible = false;
            // 
            // label_alert_tag6
            // 
            this.label_alert_tag6.Location = new System.Drawing.Point(5, 168);
            this.label_alert_tag6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag6.Name = "label_alert_tag6";
            this.label_alert_tag6.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag6.TabIndex = 97;
            this.label_alert_tag6.Text = "Alert tag #6";
            this.label_alert_tag6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert6_text
            // 
            this.textbox_tag_alert6_text.Location = new System.Drawing.Point(98, 164);
            this.textbox_tag_alert6_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert6_text.Multiline = true;
            this.textbox_tag_alert6_text.Name = "textbox_tag_alert6_text";
            this.textbox_tag_alert6_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert6_text.TabIndex = 96;
            this.textbox_tag_alert6_text.TextChanged += new System.EventHandler(this.textbox_tag_alert6_text_TextChanged);
            // 
            // combobox_tag_alert6_font_color
            // 
            this.combobox_tag_alert6_font_color.FormattingEnabled = true;
            this.combobox_tag_alert6_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert6_font_color.Location = new System.Drawing.Point(213, 164);
            this.combobox_tag_alert6_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert6_font_color.Name = "combobox_tag_alert6_font_color";
            this.combobox_tag_alert6_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert6_font_color.TabIndex = 95;
            this.combobox_tag_alert6_font_color.Visible = false;
            this.combobox_tag_alert6_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert6_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert6_simulation
            // 
            this.textbox_tag_alert6_simulation.Location = new System.Drawing.Point(415, 164);
            this.textbox_tag_alert6_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert6_simulation.Multiline = true;
            this.textbox_tag_alert6_simulation.Name = "textbox_tag_alert6_simulation";
            this.textbox_tag_alert6_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert6_simulation.TabIndex = 94;
            this.textbox_tag_alert6_simulation.Text = "Test";
            this.textbox_tag_alert6_simulation.Visible = false;
            // 
            // combobox_tag_alert6_background_color
            // 
            this.combobox_tag_alert6_background_color.FormattingEnabled = true;
            this.combobox_tag_alert6_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert6_background_color.Location = new System.Drawing.Point(314, 164);
            this.combobox_tag_alert6_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert6_background_color.Name = "combobox_tag_alert6_background_color";
            this.combobox_tag_alert6_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert6_background_color.TabIndex = 93;
            this.combobox_tag_alert6_background_color.Visible = false;
            this.combobox_tag_alert6_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert6_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert7_description
            // 
            this.textbox_tag_alert7_description.Location = new System.Drawing.Point(468, 187);
            this.textbox_tag_alert7_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert7_description.Multiline = true;
            this.textbox_tag_alert7_description.Name = "textbox_tag_alert7_description";
            this.textbox_tag_alert7_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert7_description.TabIndex = 104;
            this.textbox_tag_alert7_description.Visible = false;
            // 
            // label_alert_tag7
            // 
            this.label_alert_tag7.Location = new System.Drawing.Point(5, 191);
            this.label_alert_tag7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag7.Name = "label_alert_tag7";
            this.label_alert_tag7.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag7.TabIndex = 103;
            this.label_alert_tag7.Text = "Alert tag #7";
            this.label_alert_tag7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert7_text
            // 
            this.textbox_tag_alert7_text.Location = new System.Drawing.Point(98, 187);
            this.textbox_tag_alert7_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert7_text.Multiline = true;
            this.textbox_tag_alert7_text.Name = "textbox_tag_alert7_text";
            this.textbox_tag_alert7_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert7_text.TabIndex = 102;
            this.textbox_tag_alert7_text.TextChanged += new System.EventHandler(this.textbox_tag_alert7_text_TextChanged);
            // 
            // combobox_tag_alert7_font_color
            // 
            this.combobox_tag_alert7_font_color.FormattingEnabled = true;
            this.combobox_tag_alert7_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert7_font_color.Location = new System.Drawing.Point(213, 187);
            this.combobox_tag_alert7_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert7_font_color.Name = "combobox_tag_alert7_font_color";
            this.combobox_tag_alert7_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert7_font_color.TabIndex = 101;
            this.combobox_tag_alert7_font_color.Visible = false;
            this.combobox_tag_alert7_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert7_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert7_simulation
            // 
            this.textbox_tag_alert7_simulation.Location = new System.Drawing.Point(415, 187);
            this.textbox_tag_alert7_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert7_simulation.Multiline = true;
            this.textbox_tag_alert7_simulation.Name = "textbox_tag_alert7_simulation";
            this.textbox_tag_alert7_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert7_simulation.TabIndex = 100;
            this.textbox_tag_alert7_simulation.Text = "Test";
            this.textbox_tag_alert7_simulation.Visible = false;
            // 
            // combobox_tag_alert7_background_color
            // 
            this.combobox_tag_alert7_background_color.FormattingEnabled = true;
            this.combobox_tag_alert7_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert7_background_color.Location = new System.Drawing.Point(314, 187);
            this.combobox_tag_alert7_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert7_background_color.Name = "combobox_tag_alert7_background_color";
            this.combobox_tag_alert7_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert7_background_color.TabIndex = 99;
            this.combobox_tag_alert7_background_color.Visible = false;
            this.combobox_tag_alert7_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert7_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert8_description
            // 
            this.textbox_tag_alert8_description.Location = new System.Drawing.Point(468, 210);
            this.textbox_tag_alert8_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert8_description.Multiline = true;
            this.textbox_tag_alert8_description.Name = "textbox_tag_alert8_description";
            this.textbox_tag_alert8_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert8_description.TabIndex = 110;
            this.textbox_tag_alert8_description.Visible = false;
            // 
            // label_alert_tag8
            // 
            this.label_alert_tag8.Location = new System.Drawing.Point(5, 214);
            this.label_alert_tag8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag8.Name = "label_alert_tag8";
            this.label_alert_tag8.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag8.TabIndex = 109;
            this.label_alert_tag8.Text = "Alert tag #8";
            this.label_alert_tag8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert8_text
            // 
            this.textbox_tag_alert8_text.Location = new System.Drawing.Point(98, 210);
            this.textbox_tag_alert8_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert8_text.Multiline = true;
            this.textbox_tag_alert8_text.Name = "textbox_tag_alert8_text";
            this.textbox_tag_alert8_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert8_text.TabIndex = 108;
            this.textbox_tag_alert8_text.TextChanged += new System.EventHandler(this.textbox_tag_alert8_text_TextChanged);
            // 
            // combobox_tag_alert8_font_color
            // 
            this.combobox_tag_alert8_font_color.FormattingEnabled = true;
            this.combobox_tag_alert8_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert8_font_color.Location = new System.Drawing.Point(213, 210);
            this.combobox_tag_alert8_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert8_font_color.Name = "combobox_tag_alert8_font_color";
            this.combobox_tag_alert8_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert8_font_color.TabIndex = 107;
            this.combobox_tag_alert8_font_color.Visible = false;
            this.combobox_tag_alert8_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert8_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert8_simulation
            // 
            this.textbox_tag_alert8_simulation.Location = new System.Drawing.Point(415, 210);
            this.textbox_tag_alert8_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert8_simulation.Multiline = true;
            this.textbox_tag_alert8_simulation.Name = "textbox_tag_alert8_simulation";
            this.textbox_tag_alert8_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert8_simulation.TabIndex = 106;
            this.textbox_tag_alert8_simulation.Text = "Test";
            this.textbox_tag_alert8_simulation.Visible = false;
            // 
            // combobox_tag_alert8_background_color
            // 
            this.combobox_tag_alert8_background_color.FormattingEnabled = true;
            this.combobox_tag_alert8_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert8_background_color.Location = new System.Drawing.Point(314, 210);
            this.combobox_tag_alert8_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert8_background_color.Name = "combobox_tag_alert8_background_color";
            this.combobox_tag_alert8_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert8_background_color.TabIndex = 105;
            this.combobox_tag_alert8_background_color.Visible = false;
            this.combobox_tag_alert8_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert8_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert9_description
            // 
            this.textbox_tag_alert9_description.Location = new System.Drawing.Point(468, 233);
            this.textbox_tag_alert9_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert9_description.Multiline = true;
            this.textbox_tag_alert9_description.Name = "textbox_tag_alert9_description";
            this.textbox_tag_alert9_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert9_description.TabIndex = 116;
            this.textbox_tag_alert9_description.Visible = false;
            // 
            // label_alert_tag9
            // 
            this.label_alert_tag9.Location = new System.Drawing.Point(5, 237);
            this.label_alert_tag9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag9.Name = "label_alert_tag9";
            this.label_alert_tag9.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag9.TabIndex = 115;
            this.label_alert_tag9.Text = "Alert tag #9";
            this.label_alert_tag9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert9_text
            // 
            this.textbox_tag_alert9_text.Location = new System.Drawing.Point(98, 233);
            this.textbox_tag_alert9_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert9_text.Multiline = true;
            this.textbox_tag_alert9_text.Name = "textbox_tag_alert9_text";
            this.textbox_tag_alert9_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert9_text.TabIndex = 114;
            this.textbox_tag_alert9_text.TextChanged += new System.EventHandler(this.textbox_tag_alert9_text_TextChanged);
            // 
            // combobox_tag_alert9_font_color
            // 
            this.combobox_tag_alert9_font_color.FormattingEnabled = true;
            this.combobox_tag_alert9_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert9_font_color.Location = new System.Drawing.Point(213, 233);
            this.combobox_tag_alert9_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert9_font_color.Name = "combobox_tag_alert9_font_color";
            this.combobox_tag_alert9_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert9_font_color.TabIndex = 113;
            this.combobox_tag_alert9_font_color.Visible = false;
            this.combobox_tag_alert9_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert9_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert9_simulation
            // 
            this.textbox_tag_alert9_simulation.Location = new System.Drawing.Point(415, 233);
            this.textbox_tag_alert9_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert9_simulation.Multiline = true;
            this.textbox_tag_alert9_simulation.Name = "textbox_tag_alert9_simulation";
            this.textbox_tag_alert9_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert9_simulation.TabIndex = 112;
            this.textbox_tag_alert9_simulation.Text = "Test";
            this.textbox_tag_alert9_simulation.Visible = false;
            // 
            // combobox_tag_alert9_background_color
            // 
            this.combobox_tag_alert9_background_color.FormattingEnabled = true;
            this.combobox_tag_alert9_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert9_background_color.Location = new System.Drawing.Point(314, 233);
            this.combobox_tag_alert9_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert9_background_color.Name = "combobox_tag_alert9_background_color";
            this.combobox_tag_alert9_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert9_background_color.TabIndex = 111;
            this.combobox_tag_alert9_background_color.Visible = false;
            this.combobox_tag_alert9_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert9_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert10_description
            // 
            this.textbox_tag_alert10_description.Location = new System.Drawing.Point(468, 256);
            this.textbox_tag_alert10_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert10_description.Multiline = true;
            this.textbox_tag_alert10_description.Name = "textbox_tag_alert10_description";
            this.textbox_tag_alert10_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert10_description.TabIndex = 122;
            this.textbox_tag_alert10_description.Visible = false;
            // 
            // label_alert_tag10
            // 
            this.label_alert_tag10.Location = new System.Drawing.Point(8, 260);
            this.label_alert_tag10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag10.Name = "label_alert_tag10";
            this.label_alert_tag10.Size = new System.Drawing.Size(83, 13);
            this.label_alert_tag10.TabIndex = 121;
            this.label_alert_tag10.Text = "Alert tag #10";
            this.label_alert_tag10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert10_text
            // 
            this.textbox_tag_alert10_text.Location = new System.Drawing.Point(98, 256);
            this.textbox_tag_alert10_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert10_text.Multiline = true;
            this.textbox_tag_alert10_text.Name = "textbox_tag_alert10_text";
            this.textbox_tag_alert10_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert10_text.TabIndex = 120;
            this.textbox_tag_alert10_text.TextChanged += new System.EventHandler(this.textbox_tag_alert10_text_TextChanged);
            // 
            // combobox_tag_alert10_font_color
            // 
            this.combobox_tag_alert10_font_color.FormattingEnabled = true;
            this.combobox_tag_alert10_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert10_font_color.Location = new System.Drawing.Point(213, 256);
            this.combobox_tag_alert10_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert10_font_color.Name = "combobox_tag_alert10_font_color";
            this.combobox_tag_alert10_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert10_font_color.TabIndex = 119;
            this.combobox_tag_alert10_font_color.Visible = false;
            this.combobox_tag_alert10_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert10_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert10_simulation
            // 
            this.textbox_tag_alert10_simulation.Location = new System.Drawing.Point(415, 256);
            this.textbox_tag_alert10_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert10_simulation.Multiline = true;
            this.textbox_tag_alert10_simulation.Name = "textbox_tag_alert10_simulation";
            this.textbox_tag_alert10_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert10_simulation.TabIndex = 118;
            this.textbox_tag_alert10_simulation.Text = "Test";
            this.textbox_tag_alert10_simulation.Visible = false;
            // 
            // combobox_tag_alert10_background_color
            // 
            this.combobox_tag_alert10_background_color.FormattingEnabled = true;
            this.combobox_tag_alert10_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert10_background_color.Location = new System.Drawing.Point(314, 256);
            this.combobox_tag_alert10_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert10_background_color.Name = "combobox_tag_alert10_background_color";
            this.combobox_tag_alert10_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert10_background_color.TabIndex = 117;
            this.combobox_tag_alert10_background_color.Visible = false;
            this.combobox_tag_alert10_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert10_background_color_SelectedIndexChanged);
            // 
            // label_beacon
            // 
            this.label_beacon.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_beacon.Location = new System.Drawing.Point(603, 18);
            this.label_beacon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_beacon.Name = "label_beacon";
            this.label_beacon.Size = new System.Drawing.Size(55, 26);
            this.label_beacon.TabIndex = 123;
            this.label_beacon.Text = "Beacon";
            this.label_beacon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_cq
            // 
            this.label_cq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_cq.Location = new System.Drawing.Point(648, 18);
            this.label_cq.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cq.Name = "label_cq";
            this.label_cq.Size = new System.Drawing.Size(43, 26);
            this.label_cq.TabIndex = 124;
            this.label_cq.Text = "CQ";
            this.label_cq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_broadcast
            // 
            this.label_broadcast.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_broadcast.Location = new System.Drawing.Point(680, 18);
            this.label_broadcast.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_broadcast.Name = "label_broadcast";
            this.label_broadcast.Size = new System.Drawing.Size(55, 26);
            this.label_broadcast.TabIndex = 125;
            this.label_broadcast.Text = "Broad-\r\ncast";
            this.label_broadcast.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_data_stream
            // 
            this.label_data_stream.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_data_stream.Location = new System.Drawing.Point(725, 18);
            this.label_data_stream.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_data_stream.Name = "label_data_stream";
            this.label_data_stream.Size = new System.Drawing.Size(44, 26);
            this.label_data_stream.TabIndex = 126;
            this.label_data_stream.Text = "Data\r\nstream\r\n";
            this.label_data_stream.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // checkbox_tag_alert1_beacon
            // 
            this.checkbox_tag_alert1_beacon.AutoSize = true;
            this.checkbox_tag_alert1_beacon.Checked = true;
            this.checkbox_tag_alert1_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert1_beacon.Location = new System.Drawing.Point(622, 52);
            this.checkbox_tag_alert1_beacon.Name = "checkbox_tag_alert1_beacon";
            this.checkbox_tag_alert1_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert1_beacon.TabIndex = 127;
            this.checkbox_tag_alert1_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert1_beacon.Visible = false;
            // 
            // checkbox_tag_alert1_cq
            // 
            this.checkbox_tag_alert1_cq.AutoSize = true;
            this.checkbox_tag_alert1_cq.Checked = true;
            this.checkbox_tag_alert1_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert1_cq.Location = new System.Drawing.Point(661, 52);
            this.checkbox_tag_alert1_cq.Name = "checkbox_tag_alert1_cq";
            this.checkbox_tag_alert1_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert1_cq.TabIndex = 128;
            this.checkbox_tag_alert1_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert1_cq.Visible = false;
            // 
            // checkbox_tag_alert1_broadcast
            // 
            this.checkbox_tag_alert1_broadcast.AutoSize = true;
            this.checkbox_tag_alert1_broadcast.Checked = true;
            this.checkbox_tag_alert1_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert1_broadcast.Location = new System.Drawing.Point(700, 52);
            this.checkbox_tag_alert1_broadcast.Name = "checkbox_tag_alert1_broadcast";
            this.checkbox_tag_alert1_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert1_broadcast.TabIndex = 129;
            this.checkbox_tag_alert1_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert1_broadcast.Visible = false;
            // 
            // checkbox_tag_alert1_datastream
            // 
            this.checkbox_tag_alert1_datastream.AutoSize = true;
            this.checkbox_tag_alert1_datastream.Checked = true;
            this.checkbox_tag_alert1_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert1_datastream.Location = new System.Drawing.Point(739, 52);
            this.checkbox_tag_alert1_datastream.Name = "checkbox_tag_alert1_datastream";
            this.checkbox_tag_alert1_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert1_datastream.TabIndex = 130;
            this.checkbox_tag_alert1_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert1_datastream.Visible = false;
            // 
            // checkbox_tag_alert2_datastream
            // 
            this.checkbox_tag_alert2_datastream.AutoSize = true;
            this.checkbox_tag_alert2_datastream.Checked = true;
            this.checkbox_tag_alert2_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert2_datastream.Location = new System.Drawing.Point(739, 75);
            this.checkbox_tag_alert2_datastream.Name = "checkbox_tag_alert2_datastream";
            this.checkbox_tag_alert2_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert2_datastream.TabIndex = 134;
            this.checkbox_tag_alert2_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert2_datastream.Visible = false;
            // 
            // checkbox_tag_alert2_broadcast
            // 
            this.checkbox_tag_alert2_broadcast.AutoSize = true;
            this.checkbox_tag_alert2_broadcast.Checked = true;
            this.checkbox_tag_alert2_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert2_broadcast.Location = new System.Drawing.Point(700, 75);
            this.checkbox_tag_alert2_broadcast.Name = "checkbox_tag_alert2_broadcast";
            this.checkbox_tag_alert2_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert2_broadcast.TabIndex = 133;
            this.checkbox_tag_alert2_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert2_broadcast.Visible = false;
            // 
            // checkbox_tag_alert2_cq
            // 
            this.checkbox_tag_alert2_cq.AutoSize = true;
            this.checkbox_tag_alert2_cq.Checked = true;
            this.checkbox_tag_alert2_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert2_cq.Location = new System.Drawing.Point(661, 75);
            this.checkbox_tag_alert2_cq.Name = "checkbox_tag_alert2_cq";
            this.checkbox_tag_alert2_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert2_cq.TabIndex = 132;
            this.checkbox_tag_alert2_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert2_cq.Visible = false;
            // 
            // checkbox_tag_alert2_beacon
            // 
            this.checkbox_tag_alert2_beacon.AutoSize = true;
            this.checkbox_tag_alert2_beacon.Checked = true;
            this.checkbox_tag_alert2_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert2_beacon.Location = new System.Drawing.Point(622, 75);
            this.checkbox_tag_alert2_beacon.Name = "checkbox_tag_alert2_beacon";
            this.checkbox_tag_alert2_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert2_beacon.TabIndex = 131;
            this.checkbox_tag_alert2_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert2_beacon.Visible = false;
            // 
            // checkbox_tag_alert3_datastream
            // 
            this.checkbox_tag_alert3_datastream.AutoSize = true;
            this.checkbox_tag_alert3_datastream.Checked = true;
            this.checkbox_tag_alert3_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert3_datastream.Location = new System.Drawing.Point(739, 98);
            this.checkbox_tag_alert3_datastream.Name = "checkbox_tag_alert3_datastream";
            this.checkbox_tag_alert3_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert3_datastream.TabIndex = 138;
            this.checkbox_tag_alert3_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert3_datastream.Visible = false;
            // 
            // checkbox_tag_alert3_broadcast
            // 
            this.checkbox_tag_alert3_broadcast.AutoSize = true;
            this.checkbox_tag_alert3_broadcast.Checked = true;
            this.checkbox_tag_alert3_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert3_broadcast.Location = new System.Drawing.Point(700, 98);
            this.checkbox_tag_alert3_broadcast.Name = "checkbox_tag_alert3_broadcast";
            this.checkbox_tag_alert3_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert3_broadcast.TabIndex = 137;
            this.checkbox_tag_alert3_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert3_broadcast.Visible = false;
            // 
            // checkbox_tag_alert3_cq
            // 
            this.checkbox_tag_alert3_cq.AutoSize = true;
            this.checkbox_tag_alert3_cq.Checked = true;
            this.checkbox_tag_alert3_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert3_cq.Location = new System.Drawing.Point(661, 98);
            this.checkbox_tag_alert3_cq.Name = "checkbox_tag_alert3_cq";
            this.checkbox_tag_alert3_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert3_cq.TabIndex = 136;
            this.checkbox_tag_alert3_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert3_cq.Visible = false;
            // 
            // checkbox_tag_alert3_beacon
            // 
            this.checkbox_tag_alert3_beacon.AutoSize = true;
            this.checkbox_tag_alert3_beacon.Checked = true;
            this.checkbox_tag_alert3_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert3_beacon.Location = new System.Drawing.Point(622, 98);
            this.checkbox_tag_alert3_beacon.Name = "checkbox_tag_alert3_beacon";
            this.checkbox_tag_alert3_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert3_beacon.TabIndex = 135;
            this.checkbox_tag_alert3_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert3_beacon.Visible = false;
            // 
            // checkbox_tag_alert4_datastream
            // 
            this.checkbox_tag_alert4_datastream.AutoSize = true;
            this.checkbox_tag_alert4_datastream.Checked = true;
            this.checkbox_tag_alert4_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert4_datastream.Location = new System.Drawing.Point(739, 121);
            this.checkbox_tag_alert4_datastream.Name = "checkbox_tag_alert4_datastream";
            this.checkbox_tag_alert4_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert4_datastream.TabIndex = 142;
            this.checkbox_tag_alert4_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert4_datastream.Visible = false;
            // 
            // checkbox_tag_alert4_broadcast
            // 
            this.checkbox_tag_alert4_broadcast.AutoSize = true;
            this.checkbox_tag_alert4_broadcast.Checked = true;
            this.checkbox_tag_alert4_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert4_broadcast.Location = new System.Drawing.Point(700, 121);
            this.checkbox_tag_alert4_broadcast.Name = "checkbox_tag_alert4_broadcast";
            this.checkbox_tag_alert4_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert4_broadcast.TabIndex = 141;
            this.checkbox_tag_alert4_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert4_broadcast.Visible = false;
            // 
            // checkbox_tag_alert4_cq
            // 
            this.checkbox_tag_alert4_cq.AutoSize = true;
            this.checkbox_tag_alert4_cq.Checked = true;
            this.checkbox_tag_alert4_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert4_cq.Location = new System.Drawing.Point(661, 121);
            this.checkbox_tag_alert4_cq.Name = "checkbox_tag_alert4_cq";
            this.checkbox_tag_alert4_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert4_cq.TabIndex = 140;
            this.checkbox_tag_alert4_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert4_cq.Visible = false;
            // 
            // checkbox_tag_alert4_beacon
            // 
            this.checkbox_tag_alert4_beacon.AutoSize = true;
            this.checkbox_tag_alert4_beacon.Checked = true;
            this.checkbox_tag_alert4_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert4_beacon.Location = new System.Drawing.Point(622, 121);
            this.checkbox_tag_alert4_beacon.Name = "checkbox_tag_alert4_beacon";
            this.checkbox_tag_alert4_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert4_beacon.TabIndex = 139;
            this.checkbox_tag_alert4_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert4_beacon.Visible = false;
            // 
            // checkbox_tag_alert5_datastream
            // 
            this.checkbox_tag_alert5_datastream.AutoSize = true;
            this.checkbox_tag_alert5_datastream.Checked = true;
            this.checkbox_tag_alert5_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert5_datastream.Location = new System.Drawing.Point(739, 143);
            this.checkbox_tag_alert5_datastream.Name = "checkbox_tag_alert5_datastream";
            this.checkbox_tag_alert5_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert5_datastream.TabIndex = 146;
            this.checkbox_tag_alert5_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert5_datastream.Visible = false;
            // 
            // checkbox_tag_alert5_broadcast
            // 
            this.checkbox_tag_alert5_broadcast.AutoSize = true;
            this.checkbox_tag_alert5_broadcast.Checked = true;
            this.checkbox_tag_alert5_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert5_broadcast.Location = new System.Drawing.Point(700, 143);
            this.checkbox_tag_alert5_broadcast.Name = "checkbox_tag_alert5_broadcast";
            this.checkbox_tag_alert5_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert5_broadcast.TabIndex = 145;
            this.checkbox_tag_alert5_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert5_broadcast.Visible = false;
            // 
            // checkbox_tag_alert5_cq
            // 
            this.checkbox_tag_alert5_cq.AutoSize = true;
            this.checkbox_tag_alert5_cq.Checked = true;
            this.checkbox_tag_alert5_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert5_cq.Location = new System.Drawing.Point(661, 143);
            this.checkbox_tag_alert5_cq.Name = "checkbox_tag_alert5_cq";
            this.checkbox_tag_alert5_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert5_cq.TabIndex = 144;
            this.checkbox_tag_alert5_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert5_cq.Visible = false;
            // 
            // checkbox_tag_alert5_beacon
            // 
            this.checkbox_tag_alert5_beacon.AutoSize = true;
            this.checkbox_tag_alert5_beacon.Checked = true;
            this.checkbox_tag_alert5_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert5_beacon.Location = new System.Drawing.Point(622, 143);
            this.checkbox_tag_alert5_beacon.Name = "checkbox_tag_alert5_beacon";
            this.checkbox_tag_alert5_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert5_beacon.TabIndex = 143;
            this.checkbox_tag_alert5_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert5_beacon.Visible = false;
            // 
            // checkbox_tag_alert6_datastream
            // 
            this.checkbox_tag_alert6_datastream.AutoSize = true;
            this.checkbox_tag_alert6_datastream.Checked = true;
            this.checkbox_tag_alert6_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert6_datastream.Location = new System.Drawing.Point(739, 167);
            this.checkbox_tag_alert6_datastream.Name = "checkbox_tag_alert6_datastream";
            this.checkbox_tag_alert6_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert6_datastream.TabIndex = 150;
            this.checkbox_tag_alert6_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert6_datastream.Visible = false;
            // 
            // checkbox_tag_alert6_broadcast
            // 
            this.checkbox_tag_alert6_broadcast.AutoSize = true;
            this.checkbox_tag_alert6_broadcast.Checked = true;
            this.checkbox_tag_alert6_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert6_broadcast.Location = new System.Drawing.Point(700, 167);
            this.checkbox_tag_alert6_broadcast.Name = "checkbox_tag_alert6_broadcast";
            this.checkbox_tag_alert6_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert6_broadcast.TabIndex = 149;
            this.checkbox_tag_alert6_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert6_broadcast.Visible = false;
            // 
            // checkbox_tag_alert6_cq
            // 
            this.checkbox_tag_alert6_cq.AutoSize = true;
            this.checkbox_tag_alert6_cq.Checked = true;
            this.checkbox_tag_alert6_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert6_cq.Location = new System.Drawing.Point(661, 167);
            this.checkbox_tag_alert6_cq.Name = "checkbox_tag_alert6_cq";
            this.checkbox_tag_alert6_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert6_cq.TabIndex = 148;
            this.checkbox_tag_alert6_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert6_cq.Visible = false;
            // 
            // checkbox_tag_alert6_beacon
            // 
            this.checkbox_tag_alert6_beacon.AutoSize = true;
            this.checkbox_tag_alert6_beacon.Checked = true;
            this.checkbox_tag_alert6_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert6_beacon.Location = new System.Drawing.Point(622, 167);
            this.checkbox_tag_alert6_beacon.Name = "checkbox_tag_alert6_beacon";
            this.checkbox_tag_alert6_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert6_beacon.TabIndex = 147;
            this.checkbox_tag_alert6_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert6_beacon.Visible = false;
            // 
            // checkbox_tag_alert7_datastream
            // 
            this.checkbox_tag_alert7_datastream.AutoSize = true;
            this.checkbox_tag_alert7_datastream.Checked = true;
            this.checkbox_tag_alert7_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert7_datastream.Location = new System.Drawing.Point(739, 190);
            this.checkbox_tag_alert7_datastream.Name = "checkbox_tag_alert7_datastream";
            this.checkbox_tag_alert7_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert7_datastream.TabIndex = 154;
            this.checkbox_tag_alert7_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert7_datastream.Visible = false;
            // 
            // checkbox_tag_alert7_broadcast
            // 
            this.checkbox_tag_alert7_broadcast.AutoSize = true;
            this.checkbox_tag_alert7_broadcast.Checked = true;
            this.checkbox_tag_alert7_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert7_broadcast.Location = new System.Drawing.Point(700, 190);
            this.checkbox_tag_alert7_broadcast.Name = "checkbox_tag_alert7_broadcast";
            this.checkbox_tag_alert7_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert7_broadcast.TabIndex = 153;
            this.checkbox_tag_alert7_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert7_broadcast.Visible = false;
            // 
            // checkbox_tag_alert7_cq
            // 
            this.checkbox_tag_alert7_cq.AutoSize = true;
            this.checkbox_tag_alert7_cq.Checked = true;
            this.checkbox_tag_alert7_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert7_cq.Location = new System.Drawing.Point(661, 190);
            this.checkbox_tag_alert7_cq.Name = "checkbox_tag_alert7_cq";
            this.checkbox_tag_alert7_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert7_cq.TabIndex = 152;
            this.checkbox_tag_alert7_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert7_cq.Visible = false;
            // 
            // checkbox_tag_alert7_beacon
            // 
            this.checkbox_tag_alert7_beacon.AutoSize = true;
            this.checkbox_tag_alert7_beacon.Checked = true;
            this.checkbox_tag_alert7_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert7_beacon.Location = new System.Drawing.Point(622, 190);
            this.checkbox_tag_alert7_beacon.Name = "checkbox_tag_alert7_beacon";
            this.checkbox_tag_alert7_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert7_beacon.TabIndex = 151;
            this.checkbox_tag_alert7_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert7_beacon.Visible = false;
            // 
            // checkbox_tag_alert8_datastream
            // 
            this.checkbox_tag_alert8_datastream.AutoSize = true;
            this.checkbox_tag_alert8_datastream.Checked = true;
            this.checkbox_tag_alert8_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert8_datastream.Location = new System.Drawing.Point(739, 213);
            this.checkbox_tag_alert8_datastream.Name = "checkbox_tag_alert8_datastream";
            this.checkbox_tag_alert8_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert8_datastream.TabIndex = 158;
            this.checkbox_tag_alert8_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert8_datastream.Visible = false;
            // 
            // checkbox_tag_alert8_broadcast
            // 
            this.checkbox_tag_alert8_broadcast.AutoSize = true;
            this.checkbox_tag_alert8_broadcast.Checked = true;
            this.checkbox_tag_alert8_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert8_broadcast.Location = new System.Drawing.Point(700, 213);
            this.checkbox_tag_alert8_broadcast.Name = "checkbox_tag_alert8_broadcast";
            this.checkbox_tag_alert8_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert8_broadcast.TabIndex = 157;
            this.checkbox_tag_alert8_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert8_broadcast.Visible = false;
            // 
            // checkbox_tag_alert8_cq
            // 
            this.checkbox_tag_alert8_cq.AutoSize = true;
            this.checkbox_tag_alert8_cq.Checked = true;
            this.checkbox_tag_alert8_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert8_cq.Location = new System.Drawing.Point(661, 213);
            this.checkbox_tag_alert8_cq.Name = "checkbox_tag_alert8_cq";
            this.checkbox_tag_alert8_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert8_cq.TabIndex = 156;
            this.checkbox_tag_alert8_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert8_cq.Visible = false;
            // 
            // checkbox_tag_alert8_beacon
            // 
            this.checkbox_tag_alert8_beacon.AutoSize = true;
            this.checkbox_tag_alert8_beacon.Checked = true;
            this.checkbox_tag_alert8_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert8_beacon.Location = new System.Drawing.Point(622, 213);
            this.checkbox_tag_alert8_beacon.Name = "checkbox_tag_alert8_beacon";
            this.checkbox_tag_alert8_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert8_beacon.TabIndex = 155;
            this.checkbox_tag_alert8_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert8_beacon.Visible = false;
            // 
            // checkbox_tag_alert9_datastream
            // 
            this.checkbox_tag_alert9_datastream.AutoSize = true;
            this.checkbox_tag_alert9_datastream.Checked = true;
            this.checkbox_tag_alert9_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert9_datastream.Location = new System.Drawing.Point(739, 236);
            this.checkbox_tag_alert9_datastream.Name = "checkbox_tag_alert9_datastream";
            this.checkbox_tag_alert9_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert9_datastream.TabIndex = 162;
            this.checkbox_tag_alert9_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert9_datastream.Visible = false;
            // 
            // checkbox_tag_alert9_broadcast
            // 
            this.checkbox_tag_alert9_broadcast.AutoSize = true;
            this.checkbox_tag_alert9_broadcast.Checked = true;
            this.checkbox_tag_alert9_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert9_broadcast.Location = new System.Drawing.Point(700, 236);
            this.checkbox_tag_alert9_broadcast.Name = "checkbox_tag_alert9_broadcast";
            this.checkbox_tag_alert9_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert9_broadcast.TabIndex = 161;
            this.checkbox_tag_alert9_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert9_broadcast.Visible = false;
            // 
            // checkbox_tag_alert9_cq
            // 
            this.checkbox_tag_alert9_cq.AutoSize = true;
            this.checkbox_tag_alert9_cq.Checked = true;
            this.checkbox_tag_alert9_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert9_cq.Location = new System.Drawing.Point(661, 236);
            this.checkbox_tag_alert9_cq.Name = "checkbox_tag_alert9_cq";
            this.checkbox_tag_alert9_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert9_cq.TabIndex = 160;
            this.checkbox_tag_alert9_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert9_cq.Visible = false;
            // 
            // checkbox_tag_alert9_beacon
            // 
            this.checkbox_tag_alert9_beacon.AutoSize = true;
            this.checkbox_tag_alert9_beacon.Checked = true;
            this.checkbox_tag_alert9_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert9_beacon.Location = new System.Drawing.Point(622, 236);
            this.checkbox_tag_alert9_beacon.Name = "checkbox_tag_alert9_beacon";
            this.checkbox_tag_alert9_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert9_beacon.TabIndex = 159;
            this.checkbox_tag_alert9_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert9_beacon.Visible = false;
            // 
            // checkbox_tag_alert10_datastream
            // 
            this.checkbox_tag_alert10_datastream.AutoSize = true;
            this.checkbox_tag_alert10_datastream.Checked = true;
            this.checkbox_tag_alert10_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert10_datastream.Location = new System.Drawing.Point(739, 259);
            this.checkbox_tag_alert10_datastream.Name = "checkbox_tag_alert10_datastream";
            this.checkbox_tag_alert10_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert10_datastream.TabIndex = 166;
            this.checkbox_tag_alert10_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert10_datastream.Visible = false;
            // 
            // checkbox_tag_alert10_broadcast
            // 
            this.checkbox_tag_alert10_broadcast.AutoSize = true;
            this.checkbox_tag_alert10_broadcast.Checked = true;
            this.checkbox_tag_alert10_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert10_broadcast.Location = new System.Drawing.Point(700, 259);
            this.checkbox_tag_alert10_broadcast.Name = "checkbox_tag_alert10_broadcast";
            this.checkbox_tag_alert10_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert10_broadcast.TabIndex = 165;
            this.checkbox_tag_alert10_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert10_broadcast.Visible = false;
            // 
            // checkbox_tag_alert10_cq
            // 
            this.checkbox_tag_alert10_cq.AutoSize = true;
            this.checkbox_tag_alert10_cq.Checked = true;
            this.checkbox_tag_alert10_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert10_cq.Location = new System.Drawing.Point(661, 259);
            this.checkbox_tag_alert10_cq.Name = "checkbox_tag_alert10_cq";
            this.checkbox_tag_alert10_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert10_cq.TabIndex = 164;
            this.checkbox_tag_alert10_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert10_cq.Visible = false;
            // 
            // checkbox_tag_alert10_beacon
            // 
            this.checkbox_tag_alert10_beacon.AutoSize = true;
            this.checkbox_tag_alert10_beacon.Checked = true;
            this.checkbox_tag_alert10_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert10_beacon.Location = new System.Drawing.Point(622, 259);
            this.checkbox_tag_alert10_beacon.Name = "checkbox_tag_alert10_beacon";
            this.checkbox_tag_alert10_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert10_beacon.TabIndex = 163;
            this.checkbox_tag_alert10_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert10_beacon.Visible = false;
            // 
            // textbox_tag_alert10_email_notification
            // 
            this.textbox_tag_alert10_email_notification.Location = new System.Drawing.Point(772, 256);
            this.textbox_tag_alert10_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert10_email_notification.Multiline = true;
            this.textbox_tag_alert10_email_notification.Name = "textbox_tag_alert10_email_notification";
            this.textbox_tag_alert10_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert10_email_notification.TabIndex = 177;
            this.textbox_tag_alert10_email_notification.Visible = false;
            this.textbox_tag_alert10_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert10_email_notification_TextChanged);
            // 
            // textbox_tag_alert9_email_notification
            // 
            this.textbox_tag_alert9_email_notification.Location = new System.Drawing.Point(772, 233);
            this.textbox_tag_alert9_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert9_email_notification.Multiline = true;
            this.textbox_tag_alert9_email_notification.Name = "textbox_tag_alert9_email_notification";
            this.textbox_tag_alert9_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert9_email_notification.TabIndex = 176;
            this.textbox_tag_alert9_email_notification.Visible = false;
            this.textbox_tag_alert9_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert9_email_notification_TextChanged);
            // 
            // textbox_tag_alert8_email_notification
            // 
            this.textbox_tag_alert8_email_notification.Location = new System.Drawing.Point(772, 210);
            this.textbox_tag_alert8_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert8_email_notification.Multiline = true;
            this.textbox_tag_alert8_email_notification.Name = "textbox_tag_alert8_email_notification";
            this.textbox_tag_alert8_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert8_email_notification.TabIndex = 175;
            this.textbox_tag_alert8_email_notification.Visible = false;
            this.textbox_tag_alert8_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert8_email_notification_TextChanged);
            // 
            // textbox_tag_alert7_email_notification
            // 
            this.textbox_tag_alert7_email_notification.Location = new System.Drawing.Point(772, 187);
            this.textbox_tag_alert7_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert7_email_notification.Multiline = true;
            this.textbox_tag_alert7_email_notification.Name = "textbox_tag_alert7_email_notification";
            this.textbox_tag_alert7_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert7_email_notification.TabIndex = 174;
            this.textbox_tag_alert7_email_notification.Visible = false;
            this.textbox_tag_alert7_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert7_email_notification_TextChanged);
            // 
            // textbox_tag_alert6_email_notification
            // 
            this.textbox_tag_alert6_email_notification.Location = new System.Drawing.Point(772, 164);
            this.textbox_tag_alert6_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert6_email_notification.Multiline = true;
            this.textbox_tag_alert6_email_notification.Name = "textbox_tag_alert6_email_notification";
            this.textbox_tag_alert6_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert6_email_notification.TabIndex = 173;
            this.textbox_tag_alert6_email_notification.Visible = false;
            this.textbox_tag_alert6_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert6_email_notification_TextChanged);
            // 
            // textbox_tag_alert5_email_notification
            // 
            this.textbox_tag_alert5_email_notification.Location = new System.Drawing.Point(772, 141);
            this.textbox_tag_alert5_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert5_email_notification.Multiline = true;
            this.textbox_tag_alert5_email_notification.Name = "textbox_tag_alert5_email_notification";
            this.textbox_tag_alert5_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert5_email_notification.TabIndex = 172;
            this.textbox_tag_alert5_email_notification.Visible = false;
            this.textbox_tag_alert5_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert5_email_notification_TextChanged);
            // 
            // textbox_tag_alert4_email_notification
            // 
            this.textbox_tag_alert4_email_notification.Location = new System.Drawing.Point(772, 118);
            this.textbox_tag_alert4_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert4_email_notification.Multiline = true;
            this.textbox_tag_alert4_email_notification.Name = "textbox_tag_alert4_email_notification";
            this.textbox_tag_alert4_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert4_email_notification.TabIndex = 171;
            this.textbox_tag_alert4_email_notification.Visible = false;
            this.textbox_tag_alert4_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert4_email_notification_TextChanged);
            // 
            // textbox_tag_alert3_email_notification
            // 
            this.textbox_tag_alert3_email_notification.Location = new System.Drawing.Point(772, 95);
            this.textbox_tag_alert3_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert3_email_notification.Multiline = true;
            this.textbox_tag_alert3_email_notification.Name = "textbox_tag_alert3_email_notification";
            this.textbox_tag_alert3_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert3_email_notification.TabIndex = 170;
            this.textbox_tag_alert3_email_notification.Visible = false;
            this.textbox_tag_alert3_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert3_email_notification_TextChanged);
            // 
            // textbox_tag_alert2_email_notification
            // 
            this.textbox_tag_alert2_email_notification.Location = new System.Drawing.Point(772, 72);
            this.textbox_tag_alert2_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert2_email_notification.Multiline = true;
            this.textbox_tag_alert2_email_notification.Name = "textbox_tag_alert2_email_notification";
            this.textbox_tag_alert2_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert2_email_notification.TabIndex = 169;
            this.textbox_tag_alert2_email_notification.Visible = false;
            this.textbox_tag_alert2_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert2_email_notification_TextChanged);
            // 
            // label_email_notification
            // 
            this.label_email_notification.AutoSize = true;
            this.label_email_notification.Location = new System.Drawing.Point(772, 31);
            this.label_email_notification.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_email_notification.Name = "label_email_notification";
            this.label_email_notification.Size = new System.Drawing.Size(86, 13);
            this.label_email_notification.TabIndex = 168;
            this.label_email_notification.Text = "Email notification";
            // 
            // textbox_tag_alert1_email_notification
            // 
            this.textbox_tag_alert1_email_notification.Location = new System.Drawing.Point(772, 49);
            this.textbox_tag_alert1_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert1_email_notification.Multiline = true;
            this.textbox_tag_alert1_email_notification.Name = "textbox_tag_alert1_email_notification";
            this.textbox_tag_alert1_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert1_email_notification.TabIndex = 167;
            this.textbox_tag_alert1_email_notification.Visible = false;
            this.textbox_tag_alert1_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert1_email_notification_TextChanged);
            // 
            // label_what_is_email_notification
            // 
            this.label_what_is_email_notification.AutoSize = true;
            this.label_what_is_email_notification.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_what_is_email_notification.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_is_email_notification.Location = new System.Drawing.Point(872, 31);
            this.label_what_is_email_notification.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_is_email_notification.Name = "label_what_is_email_notification";
            this.label_what_is_email_notification.Size = new System.Drawing.Size(19, 13);
            this.label_what_is_email_notification.TabIndex = 178;
            this.label_what_is_email_notification.Text = "(?)";
            this.label_what_is_email_notification.Click += new System.EventHandler(this.label_what_is_email_notification_Click);
            // 
            // label_what_are_alert_tags
            // 
            this.label_what_are_alert_tags.AutoSize = true;
            this.label_what_are_alert_tags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_what_are_alert_tags.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_what_are_alert_tags.Location = new System.Drawing.Point(11, 9);
            this.label_what_are_alert_tags.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_what_are_alert_tags.Name = "label_what_are_alert_tags";
            this.label_what_are_alert_tags.Size = new System.Drawing.Size(103, 13);
            this.label_what_are_alert_tags.TabIndex = 179;
            this.label_what_are_alert_tags.Text = "What are alert tags?";
            this.label_what_are_alert_tags.Click += new System.EventHandler(this.label_what_are_alert_tags_Click);
            // 
            // textbox_tag_alert20_email_notification
            // 
            this.textbox_tag_alert20_email_notification.Location = new System.Drawing.Point(772, 487);
            this.textbox_tag_alert20_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert20_email_notification.Multiline = true;
            this.textbox_tag_alert20_email_notification.Name = "textbox_tag_alert20_email_notification";
            this.textbox_tag_alert20_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert20_email_notification.TabIndex = 289;
            this.textbox_tag_alert20_email_notification.Visible = false;
            this.textbox_tag_alert20_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert20_email_notification_TextChanged);
            // 
            // textbox_tag_alert19_email_notification
            // 
            this.textbox_tag_alert19_email_notification.Location = new System.Drawing.Point(772, 464);
            this.textbox_tag_alert19_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert19_email_notification.Multiline = true;
            this.textbox_tag_alert19_email_notification.Name = "textbox_tag_alert19_email_notification";
            this.textbox_tag_alert19_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert19_email_notification.TabIndex = 288;
            this.textbox_tag_alert19_email_notification.Visible = false;
            this.textbox_tag_alert19_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert19_email_notification_TextChanged);
            // 
            // textbox_tag_alert18_email_notification
            // 
            this.textbox_tag_alert18_email_notification.Location = new System.Drawing.Point(772, 441);
            this.textbox_tag_alert18_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert18_email_notification.Multiline = true;
            this.textbox_tag_alert18_email_notification.Name = "textbox_tag_alert18_email_notification";
            this.textbox_tag_alert18_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert18_email_notification.TabIndex = 287;
            this.textbox_tag_alert18_email_notification.Visible = false;
            this.textbox_tag_alert18_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert18_email_notification_TextChanged);
            // 
            // textbox_tag_alert17_email_notification
            // 
            this.textbox_tag_alert17_email_notification.Location = new System.Drawing.Point(772, 418);
            this.textbox_tag_alert17_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert17_email_notification.Multiline = true;
            this.textbox_tag_alert17_email_notification.Name = "textbox_tag_alert17_email_notification";
            this.textbox_tag_alert17_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert17_email_notification.TabIndex = 286;
            this.textbox_tag_alert17_email_notification.Visible = false;
            this.textbox_tag_alert17_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert17_email_notification_TextChanged);
            // 
            // textbox_tag_alert16_email_notification
            // 
            this.textbox_tag_alert16_email_notification.Location = new System.Drawing.Point(772, 395);
            this.textbox_tag_alert16_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert16_email_notification.Multiline = true;
            this.textbox_tag_alert16_email_notification.Name = "textbox_tag_alert16_email_notification";
            this.textbox_tag_alert16_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert16_email_notification.TabIndex = 285;
            this.textbox_tag_alert16_email_notification.Visible = false;
            this.textbox_tag_alert16_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert16_email_notification_TextChanged);
            // 
            // textbox_tag_alert15_email_notification
            // 
            this.textbox_tag_alert15_email_notification.Location = new System.Drawing.Point(772, 372);
            this.textbox_tag_alert15_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert15_email_notification.Multiline = true;
            this.textbox_tag_alert15_email_notification.Name = "textbox_tag_alert15_email_notification";
            this.textbox_tag_alert15_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert15_email_notification.TabIndex = 284;
            this.textbox_tag_alert15_email_notification.Visible = false;
            this.textbox_tag_alert15_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert15_email_notification_TextChanged);
            // 
            // textbox_tag_alert14_email_notification
            // 
            this.textbox_tag_alert14_email_notification.Location = new System.Drawing.Point(772, 349);
            this.textbox_tag_alert14_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert14_email_notification.Multiline = true;
            this.textbox_tag_alert14_email_notification.Name = "textbox_tag_alert14_email_notification";
            this.textbox_tag_alert14_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert14_email_notification.TabIndex = 283;
            this.textbox_tag_alert14_email_notification.Visible = false;
            this.textbox_tag_alert14_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert14_email_notification_TextChanged);
            // 
            // textbox_tag_alert13_email_notification
            // 
            this.textbox_tag_alert13_email_notification.Location = new System.Drawing.Point(772, 326);
            this.textbox_tag_alert13_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert13_email_notification.Multiline = true;
            this.textbox_tag_alert13_email_notification.Name = "textbox_tag_alert13_email_notification";
            this.textbox_tag_alert13_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert13_email_notification.TabIndex = 282;
            this.textbox_tag_alert13_email_notification.Visible = false;
            this.textbox_tag_alert13_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert13_email_notification_TextChanged);
            // 
            // textbox_tag_alert12_email_notification
            // 
            this.textbox_tag_alert12_email_notification.Location = new System.Drawing.Point(772, 303);
            this.textbox_tag_alert12_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert12_email_notification.Multiline = true;
            this.textbox_tag_alert12_email_notification.Name = "textbox_tag_alert12_email_notification";
            this.textbox_tag_alert12_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert12_email_notification.TabIndex = 281;
            this.textbox_tag_alert12_email_notification.Visible = false;
            this.textbox_tag_alert12_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert12_email_notification_TextChanged);
            // 
            // textbox_tag_alert11_email_notification
            // 
            this.textbox_tag_alert11_email_notification.Location = new System.Drawing.Point(772, 280);
            this.textbox_tag_alert11_email_notification.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert11_email_notification.Multiline = true;
            this.textbox_tag_alert11_email_notification.Name = "textbox_tag_alert11_email_notification";
            this.textbox_tag_alert11_email_notification.Size = new System.Drawing.Size(117, 21);
            this.textbox_tag_alert11_email_notification.TabIndex = 280;
            this.textbox_tag_alert11_email_notification.Visible = false;
            this.textbox_tag_alert11_email_notification.TextChanged += new System.EventHandler(this.textbox_tag_alert11_email_notification_TextChanged);
            // 
            // checkbox_tag_alert20_datastream
            // 
            this.checkbox_tag_alert20_datastream.AutoSize = true;
            this.checkbox_tag_alert20_datastream.Checked = true;
            this.checkbox_tag_alert20_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert20_datastream.Location = new System.Drawing.Point(739, 490);
            this.checkbox_tag_alert20_datastream.Name = "checkbox_tag_alert20_datastream";
            this.checkbox_tag_alert20_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert20_datastream.TabIndex = 279;
            this.checkbox_tag_alert20_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert20_datastream.Visible = false;
            // 
            // checkbox_tag_alert20_broadcast
            // 
            this.checkbox_tag_alert20_broadcast.AutoSize = true;
            this.checkbox_tag_alert20_broadcast.Checked = true;
            this.checkbox_tag_alert20_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert20_broadcast.Location = new System.Drawing.Point(700, 490);
            this.checkbox_tag_alert20_broadcast.Name = "checkbox_tag_alert20_broadcast";
            this.checkbox_tag_alert20_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert20_broadcast.TabIndex = 278;
            this.checkbox_tag_alert20_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert20_broadcast.Visible = false;
            // 
            // checkbox_tag_alert20_beacon
            // 
            this.checkbox_tag_alert20_beacon.AutoSize = true;
            this.checkbox_tag_alert20_beacon.Checked = true;
            this.checkbox_tag_alert20_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert20_beacon.Location = new System.Drawing.Point(622, 490);
            this.checkbox_tag_alert20_beacon.Name = "checkbox_tag_alert20_beacon";
            this.checkbox_tag_alert20_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert20_beacon.TabIndex = 276;
            this.checkbox_tag_alert20_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert20_beacon.Visible = false;
            // 
            // checkbox_tag_alert19_datastream
            // 
            this.checkbox_tag_alert19_datastream.AutoSize = true;
            this.checkbox_tag_alert19_datastream.Checked = true;
            this.checkbox_tag_alert19_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert19_datastream.Location = new System.Drawing.Point(739, 467);
            this.checkbox_tag_alert19_datastream.Name = "checkbox_tag_alert19_datastream";
            this.checkbox_tag_alert19_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert19_datastream.TabIndex = 275;
            this.checkbox_tag_alert19_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert19_datastream.Visible = false;
            // 
            // checkbox_tag_alert19_broadcast
            // 
            this.checkbox_tag_alert19_broadcast.AutoSize = true;
            this.checkbox_tag_alert19_broadcast.Checked = true;
            this.checkbox_tag_alert19_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert19_broadcast.Location = new System.Drawing.Point(700, 467);
            this.checkbox_tag_alert19_broadcast.Name = "checkbox_tag_alert19_broadcast";
            this.checkbox_tag_alert19_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert19_broadcast.TabIndex = 274;
            this.checkbox_tag_alert19_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert19_broadcast.Visible = false;
            // 
            // checkbox_tag_alert19_beacon
            // 
            this.checkbox_tag_alert19_beacon.AutoSize = true;
            this.checkbox_tag_alert19_beacon.Checked = true;
            this.checkbox_tag_alert19_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert19_beacon.Location = new System.Drawing.Point(622, 467);
            this.checkbox_tag_alert19_beacon.Name = "checkbox_tag_alert19_beacon";
            this.checkbox_tag_alert19_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert19_beacon.TabIndex = 272;
            this.checkbox_tag_alert19_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert19_beacon.Visible = false;
            // 
            // checkbox_tag_alert18_datastream
            // 
            this.checkbox_tag_alert18_datastream.AutoSize = true;
            this.checkbox_tag_alert18_datastream.Checked = true;
            this.checkbox_tag_alert18_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert18_datastream.Location = new System.Drawing.Point(739, 444);
            this.checkbox_tag_alert18_datastream.Name = "checkbox_tag_alert18_datastream";
            this.checkbox_tag_alert18_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert18_datastream.TabIndex = 271;
            this.checkbox_tag_alert18_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert18_datastream.Visible = false;
            // 
            // checkbox_tag_alert18_broadcast
            // 
            this.checkbox_tag_alert18_broadcast.AutoSize = true;
            this.checkbox_tag_alert18_broadcast.Checked = true;
            this.checkbox_tag_alert18_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert18_broadcast.Location = new System.Drawing.Point(700, 444);
            this.checkbox_tag_alert18_broadcast.Name = "checkbox_tag_alert18_broadcast";
            this.checkbox_tag_alert18_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert18_broadcast.TabIndex = 270;
            this.checkbox_tag_alert18_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert18_broadcast.Visible = false;
            // 
            // checkbox_tag_alert18_beacon
            // 
            this.checkbox_tag_alert18_beacon.AutoSize = true;
            this.checkbox_tag_alert18_beacon.Checked = true;
            this.checkbox_tag_alert18_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert18_beacon.Location = new System.Drawing.Point(622, 444);
            this.checkbox_tag_alert18_beacon.Name = "checkbox_tag_alert18_beacon";
            this.checkbox_tag_alert18_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert18_beacon.TabIndex = 268;
            this.checkbox_tag_alert18_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert18_beacon.Visible = false;
            // 
            // checkbox_tag_alert17_datastream
            // 
            this.checkbox_tag_alert17_datastream.AutoSize = true;
            this.checkbox_tag_alert17_datastream.Checked = true;
            this.checkbox_tag_alert17_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert17_datastream.Location = new System.Drawing.Point(739, 421);
            this.checkbox_tag_alert17_datastream.Name = "checkbox_tag_alert17_datastream";
            this.checkbox_tag_alert17_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert17_datastream.TabIndex = 267;
            this.checkbox_tag_alert17_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert17_datastream.Visible = false;
            // 
            // checkbox_tag_alert17_broadcast
            // 
            this.checkbox_tag_alert17_broadcast.AutoSize = true;
            this.checkbox_tag_alert17_broadcast.Checked = true;
            this.checkbox_tag_alert17_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert17_broadcast.Location = new System.Drawing.Point(700, 421);
            this.checkbox_tag_alert17_broadcast.Name = "checkbox_tag_alert17_broadcast";
            this.checkbox_tag_alert17_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert17_broadcast.TabIndex = 266;
            this.checkbox_tag_alert17_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert17_broadcast.Visible = false;
            // 
            // checkbox_tag_alert17_beacon
            // 
            this.checkbox_tag_alert17_beacon.AutoSize = true;
            this.checkbox_tag_alert17_beacon.Checked = true;
            this.checkbox_tag_alert17_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert17_beacon.Location = new System.Drawing.Point(622, 421);
            this.checkbox_tag_alert17_beacon.Name = "checkbox_tag_alert17_beacon";
            this.checkbox_tag_alert17_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert17_beacon.TabIndex = 264;
            this.checkbox_tag_alert17_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert17_beacon.Visible = false;
            // 
            // checkbox_tag_alert16_datastream
            // 
            this.checkbox_tag_alert16_datastream.AutoSize = true;
            this.checkbox_tag_alert16_datastream.Checked = true;
            this.checkbox_tag_alert16_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert16_datastream.Location = new System.Drawing.Point(739, 398);
            this.checkbox_tag_alert16_datastream.Name = "checkbox_tag_alert16_datastream";
            this.checkbox_tag_alert16_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert16_datastream.TabIndex = 263;
            this.checkbox_tag_alert16_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert16_datastream.Visible = false;
            // 
            // checkbox_tag_alert16_broadcast
            // 
            this.checkbox_tag_alert16_broadcast.AutoSize = true;
            this.checkbox_tag_alert16_broadcast.Checked = true;
            this.checkbox_tag_alert16_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert16_broadcast.Location = new System.Drawing.Point(700, 398);
            this.checkbox_tag_alert16_broadcast.Name = "checkbox_tag_alert16_broadcast";
            this.checkbox_tag_alert16_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert16_broadcast.TabIndex = 262;
            this.checkbox_tag_alert16_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert16_broadcast.Visible = false;
            // 
            // checkbox_tag_alert16_beacon
            // 
            this.checkbox_tag_alert16_beacon.AutoSize = true;
            this.checkbox_tag_alert16_beacon.Checked = true;
            this.checkbox_tag_alert16_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert16_beacon.Location = new System.Drawing.Point(622, 398);
            this.checkbox_tag_alert16_beacon.Name = "checkbox_tag_alert16_beacon";
            this.checkbox_tag_alert16_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert16_beacon.TabIndex = 260;
            this.checkbox_tag_alert16_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert16_beacon.Visible = false;
            // 
            // checkbox_tag_alert15_datastream
            // 
            this.checkbox_tag_alert15_datastream.AutoSize = true;
            this.checkbox_tag_alert15_datastream.Checked = true;
            this.checkbox_tag_alert15_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert15_datastream.Location = new System.Drawing.Point(739, 374);
            this.checkbox_tag_alert15_datastream.Name = "checkbox_tag_alert15_datastream";
            this.checkbox_tag_alert15_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert15_datastream.TabIndex = 259;
            this.checkbox_tag_alert15_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert15_datastream.Visible = false;
            // 
            // checkbox_tag_alert15_broadcast
            // 
            this.checkbox_tag_alert15_broadcast.AutoSize = true;
            this.checkbox_tag_alert15_broadcast.Checked = true;
            this.checkbox_tag_alert15_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert15_broadcast.Location = new System.Drawing.Point(700, 374);
            this.checkbox_tag_alert15_broadcast.Name = "checkbox_tag_alert15_broadcast";
            this.checkbox_tag_alert15_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert15_broadcast.TabIndex = 258;
            this.checkbox_tag_alert15_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert15_broadcast.Visible = false;
            // 
            // checkbox_tag_alert15_beacon
            // 
            this.checkbox_tag_alert15_beacon.AutoSize = true;
            this.checkbox_tag_alert15_beacon.Checked = true;
            this.checkbox_tag_alert15_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert15_beacon.Location = new System.Drawing.Point(622, 374);
            this.checkbox_tag_alert15_beacon.Name = "checkbox_tag_alert15_beacon";
            this.checkbox_tag_alert15_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert15_beacon.TabIndex = 256;
            this.checkbox_tag_alert15_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert15_beacon.Visible = false;
            // 
            // checkbox_tag_alert14_datastream
            // 
            this.checkbox_tag_alert14_datastream.AutoSize = true;
            this.checkbox_tag_alert14_datastream.Checked = true;
            this.checkbox_tag_alert14_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert14_datastream.Location = new System.Drawing.Point(739, 352);
            this.checkbox_tag_alert14_datastream.Name = "checkbox_tag_alert14_datastream";
            this.checkbox_tag_alert14_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert14_datastream.TabIndex = 255;
            this.checkbox_tag_alert14_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert14_datastream.Visible = false;
            // 
            // checkbox_tag_alert14_broadcast
            // 
            this.checkbox_tag_alert14_broadcast.AutoSize = true;
            this.checkbox_tag_alert14_broadcast.Checked = true;
            this.checkbox_tag_alert14_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert14_broadcast.Location = new System.Drawing.Point(700, 352);
            this.checkbox_tag_alert14_broadcast.Name = "checkbox_tag_alert14_broadcast";
            this.checkbox_tag_alert14_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert14_broadcast.TabIndex = 254;
            this.checkbox_tag_alert14_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert14_broadcast.Visible = false;
            // 
            // checkbox_tag_alert14_beacon
            // 
            this.checkbox_tag_alert14_beacon.AutoSize = true;
            this.checkbox_tag_alert14_beacon.Checked = true;
            this.checkbox_tag_alert14_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert14_beacon.Location = new System.Drawing.Point(622, 352);
            this.checkbox_tag_alert14_beacon.Name = "checkbox_tag_alert14_beacon";
            this.checkbox_tag_alert14_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert14_beacon.TabIndex = 252;
            this.checkbox_tag_alert14_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert14_beacon.Visible = false;
            // 
            // checkbox_tag_alert13_datastream
            // 
            this.checkbox_tag_alert13_datastream.AutoSize = true;
            this.checkbox_tag_alert13_datastream.Checked = true;
            this.checkbox_tag_alert13_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert13_datastream.Location = new System.Drawing.Point(739, 329);
            this.checkbox_tag_alert13_datastream.Name = "checkbox_tag_alert13_datastream";
            this.checkbox_tag_alert13_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert13_datastream.TabIndex = 251;
            this.checkbox_tag_alert13_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert13_datastream.Visible = false;
            // 
            // checkbox_tag_alert13_broadcast
            // 
            this.checkbox_tag_alert13_broadcast.AutoSize = true;
            this.checkbox_tag_alert13_broadcast.Checked = true;
            this.checkbox_tag_alert13_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert13_broadcast.Location = new System.Drawing.Point(700, 329);
            this.checkbox_tag_alert13_broadcast.Name = "checkbox_tag_alert13_broadcast";
            this.checkbox_tag_alert13_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert13_broadcast.TabIndex = 250;
            this.checkbox_tag_alert13_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert13_broadcast.Visible = false;
            // 
            // checkbox_tag_alert13_beacon
            // 
            this.checkbox_tag_alert13_beacon.AutoSize = true;
            this.checkbox_tag_alert13_beacon.Checked = true;
            this.checkbox_tag_alert13_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert13_beacon.Location = new System.Drawing.Point(622, 329);
            this.checkbox_tag_alert13_beacon.Name = "checkbox_tag_alert13_beacon";
            this.checkbox_tag_alert13_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert13_beacon.TabIndex = 248;
            this.checkbox_tag_alert13_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert13_beacon.Visible = false;
            // 
            // checkbox_tag_alert12_datastream
            // 
            this.checkbox_tag_alert12_datastream.AutoSize = true;
            this.checkbox_tag_alert12_datastream.Checked = true;
            this.checkbox_tag_alert12_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert12_datastream.Location = new System.Drawing.Point(739, 306);
            this.checkbox_tag_alert12_datastream.Name = "checkbox_tag_alert12_datastream";
            this.checkbox_tag_alert12_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert12_datastream.TabIndex = 247;
            this.checkbox_tag_alert12_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert12_datastream.Visible = false;
            // 
            // checkbox_tag_alert12_broadcast
            // 
            this.checkbox_tag_alert12_broadcast.AutoSize = true;
            this.checkbox_tag_alert12_broadcast.Checked = true;
            this.checkbox_tag_alert12_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert12_broadcast.Location = new System.Drawing.Point(700, 306);
            this.checkbox_tag_alert12_broadcast.Name = "checkbox_tag_alert12_broadcast";
            this.checkbox_tag_alert12_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert12_broadcast.TabIndex = 246;
            this.checkbox_tag_alert12_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert12_broadcast.Visible = false;
            // 
            // checkbox_tag_alert12_beacon
            // 
            this.checkbox_tag_alert12_beacon.AutoSize = true;
            this.checkbox_tag_alert12_beacon.Checked = true;
            this.checkbox_tag_alert12_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert12_beacon.Location = new System.Drawing.Point(622, 306);
            this.checkbox_tag_alert12_beacon.Name = "checkbox_tag_alert12_beacon";
            this.checkbox_tag_alert12_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert12_beacon.TabIndex = 244;
            this.checkbox_tag_alert12_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert12_beacon.Visible = false;
            // 
            // checkbox_tag_alert11_datastream
            // 
            this.checkbox_tag_alert11_datastream.AutoSize = true;
            this.checkbox_tag_alert11_datastream.Checked = true;
            this.checkbox_tag_alert11_datastream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert11_datastream.Location = new System.Drawing.Point(739, 283);
            this.checkbox_tag_alert11_datastream.Name = "checkbox_tag_alert11_datastream";
            this.checkbox_tag_alert11_datastream.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert11_datastream.TabIndex = 243;
            this.checkbox_tag_alert11_datastream.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert11_datastream.Visible = false;
            // 
            // checkbox_tag_alert11_broadcast
            // 
            this.checkbox_tag_alert11_broadcast.AutoSize = true;
            this.checkbox_tag_alert11_broadcast.Checked = true;
            this.checkbox_tag_alert11_broadcast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert11_broadcast.Location = new System.Drawing.Point(700, 283);
            this.checkbox_tag_alert11_broadcast.Name = "checkbox_tag_alert11_broadcast";
            this.checkbox_tag_alert11_broadcast.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert11_broadcast.TabIndex = 242;
            this.checkbox_tag_alert11_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert11_broadcast.Visible = false;
            // 
            // checkbox_tag_alert11_beacon
            // 
            this.checkbox_tag_alert11_beacon.AutoSize = true;
            this.checkbox_tag_alert11_beacon.Checked = true;
            this.checkbox_tag_alert11_beacon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert11_beacon.Location = new System.Drawing.Point(622, 283);
            this.checkbox_tag_alert11_beacon.Name = "checkbox_tag_alert11_beacon";
            this.checkbox_tag_alert11_beacon.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert11_beacon.TabIndex = 240;
            this.checkbox_tag_alert11_beacon.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert11_beacon.Visible = false;
            // 
            // textbox_tag_alert20_description
            // 
            this.textbox_tag_alert20_description.Location = new System.Drawing.Point(468, 487);
            this.textbox_tag_alert20_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert20_description.Multiline = true;
            this.textbox_tag_alert20_description.Name = "textbox_tag_alert20_description";
            this.textbox_tag_alert20_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert20_description.TabIndex = 239;
            this.textbox_tag_alert20_description.Visible = false;
            // 
            // label_alert_tag20
            // 
            this.label_alert_tag20.Location = new System.Drawing.Point(8, 491);
            this.label_alert_tag20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag20.Name = "label_alert_tag20";
            this.label_alert_tag20.Size = new System.Drawing.Size(83, 13);
            this.label_alert_tag20.TabIndex = 238;
            this.label_alert_tag20.Text = "Alert tag #20";
            this.label_alert_tag20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert20_text
            // 
            this.textbox_tag_alert20_text.Location = new System.Drawing.Point(98, 487);
            this.textbox_tag_alert20_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert20_text.Multiline = true;
            this.textbox_tag_alert20_text.Name = "textbox_tag_alert20_text";
            this.textbox_tag_alert20_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert20_text.TabIndex = 237;
            this.textbox_tag_alert20_text.TextChanged += new System.EventHandler(this.textbox_tag_alert20_text_TextChanged);
            // 
            // combobox_tag_alert20_font_color
            // 
            this.combobox_tag_alert20_font_color.FormattingEnabled = true;
            this.combobox_tag_alert20_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert20_font_color.Location = new System.Drawing.Point(213, 487);
            this.combobox_tag_alert20_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert20_font_color.Name = "combobox_tag_alert20_font_color";
            this.combobox_tag_alert20_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert20_font_color.TabIndex = 236;
            this.combobox_tag_alert20_font_color.Visible = false;
            this.combobox_tag_alert20_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert20_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert20_simulation
            // 
            this.textbox_tag_alert20_simulation.Location = new System.Drawing.Point(415, 487);
            this.textbox_tag_alert20_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert20_simulation.Multiline = true;
            this.textbox_tag_alert20_simulation.Name = "textbox_tag_alert20_simulation";
            this.textbox_tag_alert20_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert20_simulation.TabIndex = 235;
            this.textbox_tag_alert20_simulation.Text = "Test";
            this.textbox_tag_alert20_simulation.Visible = false;
            // 
            // combobox_tag_alert20_background_color
            // 
            this.combobox_tag_alert20_background_color.FormattingEnabled = true;
            this.combobox_tag_alert20_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert20_background_color.Location = new System.Drawing.Point(314, 487);
            this.combobox_tag_alert20_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert20_background_color.Name = "combobox_tag_alert20_background_color";
            this.combobox_tag_alert20_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert20_background_color.TabIndex = 234;
            this.combobox_tag_alert20_background_color.Visible = false;
            this.combobox_tag_alert20_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert20_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert19_description
            // 
            this.textbox_tag_alert19_description.Location = new System.Drawing.Point(468, 464);
            this.textbox_tag_alert19_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert19_description.Multiline = true;
            this.textbox_tag_alert19_description.Name = "textbox_tag_alert19_description";
            this.textbox_tag_alert19_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert19_description.TabIndex = 233;
            this.textbox_tag_alert19_description.Visible = false;
            // 
            // label_alert_tag19
            // 
            this.label_alert_tag19.Location = new System.Drawing.Point(5, 468);
            this.label_alert_tag19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag19.Name = "label_alert_tag19";
            this.label_alert_tag19.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag19.TabIndex = 232;
            this.label_alert_tag19.Text = "Alert tag #19";
            this.label_alert_tag19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert19_text
            // 
            this.textbox_tag_alert19_text.Location = new System.Drawing.Point(98, 464);
            this.textbox_tag_alert19_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert19_text.Multiline = true;
            this.textbox_tag_alert19_text.Name = "textbox_tag_alert19_text";
            this.textbox_tag_alert19_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert19_text.TabIndex = 231;
            this.textbox_tag_alert19_text.TextChanged += new System.EventHandler(this.textbox_tag_alert19_text_TextChanged);
            // 
            // combobox_tag_alert19_font_color
            // 
            this.combobox_tag_alert19_font_color.FormattingEnabled = true;
            this.combobox_tag_alert19_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert19_font_color.Location = new System.Drawing.Point(213, 464);
            this.combobox_tag_alert19_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert19_font_color.Name = "combobox_tag_alert19_font_color";
            this.combobox_tag_alert19_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert19_font_color.TabIndex = 230;
            this.combobox_tag_alert19_font_color.Visible = false;
            this.combobox_tag_alert19_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert19_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert19_simulation
            // 
            this.textbox_tag_alert19_simulation.Location = new System.Drawing.Point(415, 464);
            this.textbox_tag_alert19_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert19_simulation.Multiline = true;
            this.textbox_tag_alert19_simulation.Name = "textbox_tag_alert19_simulation";
            this.textbox_tag_alert19_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert19_simulation.TabIndex = 229;
            this.textbox_tag_alert19_simulation.Text = "Test";
            this.textbox_tag_alert19_simulation.Visible = false;
            // 
            // combobox_tag_alert19_background_color
            // 
            this.combobox_tag_alert19_background_color.FormattingEnabled = true;
            this.combobox_tag_alert19_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert19_background_color.Location = new System.Drawing.Point(314, 464);
            this.combobox_tag_alert19_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert19_background_color.Name = "combobox_tag_alert19_background_color";
            this.combobox_tag_alert19_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert19_background_color.TabIndex = 228;
            this.combobox_tag_alert19_background_color.Visible = false;
            this.combobox_tag_alert19_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert19_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert18_description
            // 
            this.textbox_tag_alert18_description.Location = new System.Drawing.Point(468, 441);
            this.textbox_tag_alert18_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert18_description.Multiline = true;
            this.textbox_tag_alert18_description.Name = "textbox_tag_alert18_description";
            this.textbox_tag_alert18_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert18_description.TabIndex = 227;
            this.textbox_tag_alert18_description.Visible = false;
            // 
            // label_alert_tag18
            // 
            this.label_alert_tag18.Location = new System.Drawing.Point(5, 445);
            this.label_alert_tag18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag18.Name = "label_alert_tag18";
            this.label_alert_tag18.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag18.TabIndex = 226;
            this.label_alert_tag18.Text = "Alert tag #18";
            this.label_alert_tag18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert18_text
            // 
            this.textbox_tag_alert18_text.Location = new System.Drawing.Point(98, 441);
            this.textbox_tag_alert18_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert18_text.Multiline = true;
            this.textbox_tag_alert18_text.Name = "textbox_tag_alert18_text";
            this.textbox_tag_alert18_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert18_text.TabIndex = 225;
            this.textbox_tag_alert18_text.TextChanged += new System.EventHandler(this.textbox_tag_alert18_text_TextChanged);
            // 
            // combobox_tag_alert18_font_color
            // 
            this.combobox_tag_alert18_font_color.FormattingEnabled = true;
            this.combobox_tag_alert18_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert18_font_color.Location = new System.Drawing.Point(213, 441);
            this.combobox_tag_alert18_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert18_font_color.Name = "combobox_tag_alert18_font_color";
            this.combobox_tag_alert18_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert18_font_color.TabIndex = 224;
            this.combobox_tag_alert18_font_color.Visible = false;
            this.combobox_tag_alert18_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert18_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert18_simulation
            // 
            this.textbox_tag_alert18_simulation.Location = new System.Drawing.Point(415, 441);
            this.textbox_tag_alert18_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert18_simulation.Multiline = true;
            this.textbox_tag_alert18_simulation.Name = "textbox_tag_alert18_simulation";
            this.textbox_tag_alert18_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert18_simulation.TabIndex = 223;
            this.textbox_tag_alert18_simulation.Text = "Test";
            this.textbox_tag_alert18_simulation.Visible = false;
            // 
            // combobox_tag_alert18_background_color
            // 
            this.combobox_tag_alert18_background_color.FormattingEnabled = true;
            this.combobox_tag_alert18_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert18_background_color.Location = new System.Drawing.Point(314, 441);
            this.combobox_tag_alert18_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert18_background_color.Name = "combobox_tag_alert18_background_color";
            this.combobox_tag_alert18_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert18_background_color.TabIndex = 222;
            this.combobox_tag_alert18_background_color.Visible = false;
            this.combobox_tag_alert18_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert18_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert17_description
            // 
            this.textbox_tag_alert17_description.Location = new System.Drawing.Point(468, 418);
            this.textbox_tag_alert17_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert17_description.Multiline = true;
            this.textbox_tag_alert17_description.Name = "textbox_tag_alert17_description";
            this.textbox_tag_alert17_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert17_description.TabIndex = 221;
            this.textbox_tag_alert17_description.Visible = false;
            // 
            // label_alert_tag17
            // 
            this.label_alert_tag17.Location = new System.Drawing.Point(5, 422);
            this.label_alert_tag17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag17.Name = "label_alert_tag17";
            this.label_alert_tag17.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag17.TabIndex = 220;
            this.label_alert_tag17.Text = "Alert tag #17";
            this.label_alert_tag17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert17_text
            // 
            this.textbox_tag_alert17_text.Location = new System.Drawing.Point(98, 418);
            this.textbox_tag_alert17_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert17_text.Multiline = true;
            this.textbox_tag_alert17_text.Name = "textbox_tag_alert17_text";
            this.textbox_tag_alert17_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert17_text.TabIndex = 219;
            this.textbox_tag_alert17_text.TextChanged += new System.EventHandler(this.textbox_tag_alert17_text_TextChanged);
            // 
            // combobox_tag_alert17_font_color
            // 
            this.combobox_tag_alert17_font_color.FormattingEnabled = true;
            this.combobox_tag_alert17_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert17_font_color.Location = new System.Drawing.Point(213, 418);
            this.combobox_tag_alert17_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert17_font_color.Name = "combobox_tag_alert17_font_color";
            this.combobox_tag_alert17_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert17_font_color.TabIndex = 218;
            this.combobox_tag_alert17_font_color.Visible = false;
            this.combobox_tag_alert17_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert17_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert17_simulation
            // 
            this.textbox_tag_alert17_simulation.Location = new System.Drawing.Point(415, 418);
            this.textbox_tag_alert17_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert17_simulation.Multiline = true;
            this.textbox_tag_alert17_simulation.Name = "textbox_tag_alert17_simulation";
            this.textbox_tag_alert17_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert17_simulation.TabIndex = 217;
            this.textbox_tag_alert17_simulation.Text = "Test";
            this.textbox_tag_alert17_simulation.Visible = false;
            // 
            // combobox_tag_alert17_background_color
            // 
            this.combobox_tag_alert17_background_color.FormattingEnabled = true;
            this.combobox_tag_alert17_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert17_background_color.Location = new System.Drawing.Point(314, 418);
            this.combobox_tag_alert17_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert17_background_color.Name = "combobox_tag_alert17_background_color";
            this.combobox_tag_alert17_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert17_background_color.TabIndex = 216;
            this.combobox_tag_alert17_background_color.Visible = false;
            this.combobox_tag_alert17_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert17_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert16_description
            // 
            this.textbox_tag_alert16_description.Location = new System.Drawing.Point(468, 395);
            this.textbox_tag_alert16_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert16_description.Multiline = true;
            this.textbox_tag_alert16_description.Name = "textbox_tag_alert16_description";
            this.textbox_tag_alert16_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert16_description.TabIndex = 215;
            this.textbox_tag_alert16_description.Visible = false;
            // 
            // label_alert_tag16
            // 
            this.label_alert_tag16.Location = new System.Drawing.Point(5, 399);
            this.label_alert_tag16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag16.Name = "label_alert_tag16";
            this.label_alert_tag16.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag16.TabIndex = 214;
            this.label_alert_tag16.Text = "Alert tag #16";
            this.label_alert_tag16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert16_text
            // 
            this.textbox_tag_alert16_text.Location = new System.Drawing.Point(98, 395);
            this.textbox_tag_alert16_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert16_text.Multiline = true;
            this.textbox_tag_alert16_text.Name = "textbox_tag_alert16_text";
            this.textbox_tag_alert16_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert16_text.TabIndex = 213;
            this.textbox_tag_alert16_text.TextChanged += new System.EventHandler(this.textbox_tag_alert16_text_TextChanged);
            // 
            // combobox_tag_alert16_font_color
            // 
            this.combobox_tag_alert16_font_color.FormattingEnabled = true;
            this.combobox_tag_alert16_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert16_font_color.Location = new System.Drawing.Point(213, 395);
            this.combobox_tag_alert16_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert16_font_color.Name = "combobox_tag_alert16_font_color";
            this.combobox_tag_alert16_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert16_font_color.TabIndex = 212;
            this.combobox_tag_alert16_font_color.Visible = false;
            this.combobox_tag_alert16_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert16_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert16_simulation
            // 
            this.textbox_tag_alert16_simulation.Location = new System.Drawing.Point(415, 395);
            this.textbox_tag_alert16_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert16_simulation.Multiline = true;
            this.textbox_tag_alert16_simulation.Name = "textbox_tag_alert16_simulation";
            this.textbox_tag_alert16_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert16_simulation.TabIndex = 211;
            this.textbox_tag_alert16_simulation.Text = "Test";
            this.textbox_tag_alert16_simulation.Visible = false;
            // 
            // combobox_tag_alert16_background_color
            // 
            this.combobox_tag_alert16_background_color.FormattingEnabled = true;
            this.combobox_tag_alert16_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert16_background_color.Location = new System.Drawing.Point(314, 395);
            this.combobox_tag_alert16_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert16_background_color.Name = "combobox_tag_alert16_background_color";
            this.combobox_tag_alert16_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert16_background_color.TabIndex = 210;
            this.combobox_tag_alert16_background_color.Visible = false;
            this.combobox_tag_alert16_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert16_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert15_description
            // 
            this.textbox_tag_alert15_description.Location = new System.Drawing.Point(468, 372);
            this.textbox_tag_alert15_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert15_description.Multiline = true;
            this.textbox_tag_alert15_description.Name = "textbox_tag_alert15_description";
            this.textbox_tag_alert15_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert15_description.TabIndex = 209;
            this.textbox_tag_alert15_description.Visible = false;
            // 
            // label_alert_tag15
            // 
            this.label_alert_tag15.Location = new System.Drawing.Point(5, 376);
            this.label_alert_tag15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag15.Name = "label_alert_tag15";
            this.label_alert_tag15.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag15.TabIndex = 208;
            this.label_alert_tag15.Text = "Alert tag #15";
            this.label_alert_tag15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert15_text
            // 
            this.textbox_tag_alert15_text.Location = new System.Drawing.Point(98, 372);
            this.textbox_tag_alert15_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert15_text.Multiline = true;
            this.textbox_tag_alert15_text.Name = "textbox_tag_alert15_text";
            this.textbox_tag_alert15_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert15_text.TabIndex = 207;
            this.textbox_tag_alert15_text.TextChanged += new System.EventHandler(this.textbox_tag_alert15_text_TextChanged);
            // 
            // combobox_tag_alert15_font_color
            // 
            this.combobox_tag_alert15_font_color.FormattingEnabled = true;
            this.combobox_tag_alert15_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert15_font_color.Location = new System.Drawing.Point(213, 372);
            this.combobox_tag_alert15_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert15_font_color.Name = "combobox_tag_alert15_font_color";
            this.combobox_tag_alert15_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert15_font_color.TabIndex = 206;
            this.combobox_tag_alert15_font_color.Visible = false;
            this.combobox_tag_alert15_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert15_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert15_simulation
            // 
            this.textbox_tag_alert15_simulation.Location = new System.Drawing.Point(415, 372);
            this.textbox_tag_alert15_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert15_simulation.Multiline = true;
            this.textbox_tag_alert15_simulation.Name = "textbox_tag_alert15_simulation";
            this.textbox_tag_alert15_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert15_simulation.TabIndex = 205;
            this.textbox_tag_alert15_simulation.Text = "Test";
            this.textbox_tag_alert15_simulation.Visible = false;
            // 
            // combobox_tag_alert15_background_color
            // 
            this.combobox_tag_alert15_background_color.FormattingEnabled = true;
            this.combobox_tag_alert15_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert15_background_color.Location = new System.Drawing.Point(314, 372);
            this.combobox_tag_alert15_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert15_background_color.Name = "combobox_tag_alert15_background_color";
            this.combobox_tag_alert15_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert15_background_color.TabIndex = 204;
            this.combobox_tag_alert15_background_color.Visible = false;
            this.combobox_tag_alert15_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert15_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert14_description
            // 
            this.textbox_tag_alert14_description.Location = new System.Drawing.Point(468, 349);
            this.textbox_tag_alert14_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert14_description.Multiline = true;
            this.textbox_tag_alert14_description.Name = "textbox_tag_alert14_description";
            this.textbox_tag_alert14_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert14_description.TabIndex = 203;
            this.textbox_tag_alert14_description.Visible = false;
            // 
            // label_alert_tag14
            // 
            this.label_alert_tag14.Location = new System.Drawing.Point(5, 353);
            this.label_alert_tag14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag14.Name = "label_alert_tag14";
            this.label_alert_tag14.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag14.TabIndex = 202;
            this.label_alert_tag14.Text = "Alert tag #14";
            this.label_alert_tag14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert14_text
            // 
            this.textbox_tag_alert14_text.Location = new System.Drawing.Point(98, 349);
            this.textbox_tag_alert14_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert14_text.Multiline = true;
            this.textbox_tag_alert14_text.Name = "textbox_tag_alert14_text";
            this.textbox_tag_alert14_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert14_text.TabIndex = 201;
            this.textbox_tag_alert14_text.TextChanged += new System.EventHandler(this.textbox_tag_alert14_text_TextChanged);
            // 
            // combobox_tag_alert14_font_color
            // 
            this.combobox_tag_alert14_font_color.FormattingEnabled = true;
            this.combobox_tag_alert14_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert14_font_color.Location = new System.Drawing.Point(213, 349);
            this.combobox_tag_alert14_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert14_font_color.Name = "combobox_tag_alert14_font_color";
            this.combobox_tag_alert14_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert14_font_color.TabIndex = 200;
            this.combobox_tag_alert14_font_color.Visible = false;
            this.combobox_tag_alert14_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert14_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert14_simulation
            // 
            this.textbox_tag_alert14_simulation.Location = new System.Drawing.Point(415, 349);
            this.textbox_tag_alert14_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert14_simulation.Multiline = true;
            this.textbox_tag_alert14_simulation.Name = "textbox_tag_alert14_simulation";
            this.textbox_tag_alert14_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert14_simulation.TabIndex = 199;
            this.textbox_tag_alert14_simulation.Text = "Test";
            this.textbox_tag_alert14_simulation.Visible = false;
            // 
            // combobox_tag_alert14_background_color
            // 
            this.combobox_tag_alert14_background_color.FormattingEnabled = true;
            this.combobox_tag_alert14_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert14_background_color.Location = new System.Drawing.Point(314, 349);
            this.combobox_tag_alert14_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert14_background_color.Name = "combobox_tag_alert14_background_color";
            this.combobox_tag_alert14_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert14_background_color.TabIndex = 198;
            this.combobox_tag_alert14_background_color.Visible = false;
            this.combobox_tag_alert14_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert14_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert13_description
            // 
            this.textbox_tag_alert13_description.Location = new System.Drawing.Point(468, 326);
            this.textbox_tag_alert13_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert13_description.Multiline = true;
            this.textbox_tag_alert13_description.Name = "textbox_tag_alert13_description";
            this.textbox_tag_alert13_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert13_description.TabIndex = 197;
            this.textbox_tag_alert13_description.Visible = false;
            // 
            // label_alert_tag13
            // 
            this.label_alert_tag13.Location = new System.Drawing.Point(5, 330);
            this.label_alert_tag13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag13.Name = "label_alert_tag13";
            this.label_alert_tag13.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag13.TabIndex = 196;
            this.label_alert_tag13.Text = "Alert tag #13";
            this.label_alert_tag13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert13_text
            // 
            this.textbox_tag_alert13_text.Location = new System.Drawing.Point(98, 326);
            this.textbox_tag_alert13_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert13_text.Multiline = true;
            this.textbox_tag_alert13_text.Name = "textbox_tag_alert13_text";
            this.textbox_tag_alert13_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert13_text.TabIndex = 195;
            this.textbox_tag_alert13_text.TextChanged += new System.EventHandler(this.textbox_tag_alert13_text_TextChanged);
            // 
            // combobox_tag_alert13_font_color
            // 
            this.combobox_tag_alert13_font_color.FormattingEnabled = true;
            this.combobox_tag_alert13_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert13_font_color.Location = new System.Drawing.Point(213, 326);
            this.combobox_tag_alert13_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert13_font_color.Name = "combobox_tag_alert13_font_color";
            this.combobox_tag_alert13_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert13_font_color.TabIndex = 194;
            this.combobox_tag_alert13_font_color.Visible = false;
            this.combobox_tag_alert13_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert13_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert13_simulation
            // 
            this.textbox_tag_alert13_simulation.Location = new System.Drawing.Point(415, 326);
            this.textbox_tag_alert13_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert13_simulation.Multiline = true;
            this.textbox_tag_alert13_simulation.Name = "textbox_tag_alert13_simulation";
            this.textbox_tag_alert13_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert13_simulation.TabIndex = 193;
            this.textbox_tag_alert13_simulation.Text = "Test";
            this.textbox_tag_alert13_simulation.Visible = false;
            // 
            // combobox_tag_alert13_background_color
            // 
            this.combobox_tag_alert13_background_color.FormattingEnabled = true;
            this.combobox_tag_alert13_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert13_background_color.Location = new System.Drawing.Point(314, 326);
            this.combobox_tag_alert13_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert13_background_color.Name = "combobox_tag_alert13_background_color";
            this.combobox_tag_alert13_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert13_background_color.TabIndex = 192;
            this.combobox_tag_alert13_background_color.Visible = false;
            this.combobox_tag_alert13_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert13_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert12_description
            // 
            this.textbox_tag_alert12_description.Location = new System.Drawing.Point(468, 303);
            this.textbox_tag_alert12_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert12_description.Multiline = true;
            this.textbox_tag_alert12_description.Name = "textbox_tag_alert12_description";
            this.textbox_tag_alert12_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert12_description.TabIndex = 191;
            this.textbox_tag_alert12_description.Visible = false;
            // 
            // label_alert_tag12
            // 
            this.label_alert_tag12.Location = new System.Drawing.Point(5, 307);
            this.label_alert_tag12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag12.Name = "label_alert_tag12";
            this.label_alert_tag12.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag12.TabIndex = 190;
            this.label_alert_tag12.Text = "Alert tag #12";
            this.label_alert_tag12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert12_text
            // 
            this.textbox_tag_alert12_text.Location = new System.Drawing.Point(98, 303);
            this.textbox_tag_alert12_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert12_text.Multiline = true;
            this.textbox_tag_alert12_text.Name = "textbox_tag_alert12_text";
            this.textbox_tag_alert12_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert12_text.TabIndex = 189;
            this.textbox_tag_alert12_text.TextChanged += new System.EventHandler(this.textbox_tag_alert12_text_TextChanged);
            // 
            // combobox_tag_alert12_font_color
            // 
            this.combobox_tag_alert12_font_color.FormattingEnabled = true;
            this.combobox_tag_alert12_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert12_font_color.Location = new System.Drawing.Point(213, 303);
            this.combobox_tag_alert12_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert12_font_color.Name = "combobox_tag_alert12_font_color";
            this.combobox_tag_alert12_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert12_font_color.TabIndex = 188;
            this.combobox_tag_alert12_font_color.Visible = false;
            this.combobox_tag_alert12_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert12_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert12_simulation
            // 
            this.textbox_tag_alert12_simulation.Location = new System.Drawing.Point(415, 303);
            this.textbox_tag_alert12_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert12_simulation.Multiline = true;
            this.textbox_tag_alert12_simulation.Name = "textbox_tag_alert12_simulation";
            this.textbox_tag_alert12_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert12_simulation.TabIndex = 187;
            this.textbox_tag_alert12_simulation.Text = "Test";
            this.textbox_tag_alert12_simulation.Visible = false;
            // 
            // combobox_tag_alert12_background_color
            // 
            this.combobox_tag_alert12_background_color.FormattingEnabled = true;
            this.combobox_tag_alert12_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert12_background_color.Location = new System.Drawing.Point(314, 303);
            this.combobox_tag_alert12_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert12_background_color.Name = "combobox_tag_alert12_background_color";
            this.combobox_tag_alert12_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert12_background_color.TabIndex = 186;
            this.combobox_tag_alert12_background_color.Visible = false;
            this.combobox_tag_alert12_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert12_background_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert11_description
            // 
            this.textbox_tag_alert11_description.Location = new System.Drawing.Point(468, 280);
            this.textbox_tag_alert11_description.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert11_description.Multiline = true;
            this.textbox_tag_alert11_description.Name = "textbox_tag_alert11_description";
            this.textbox_tag_alert11_description.Size = new System.Drawing.Size(137, 21);
            this.textbox_tag_alert11_description.TabIndex = 185;
            this.textbox_tag_alert11_description.Visible = false;
            // 
            // label_alert_tag11
            // 
            this.label_alert_tag11.Location = new System.Drawing.Point(5, 284);
            this.label_alert_tag11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_alert_tag11.Name = "label_alert_tag11";
            this.label_alert_tag11.Size = new System.Drawing.Size(86, 13);
            this.label_alert_tag11.TabIndex = 184;
            this.label_alert_tag11.Text = "Alert tag #11";
            this.label_alert_tag11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textbox_tag_alert11_text
            // 
            this.textbox_tag_alert11_text.Location = new System.Drawing.Point(98, 280);
            this.textbox_tag_alert11_text.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert11_text.Multiline = true;
            this.textbox_tag_alert11_text.Name = "textbox_tag_alert11_text";
            this.textbox_tag_alert11_text.Size = new System.Drawing.Size(110, 21);
            this.textbox_tag_alert11_text.TabIndex = 183;
            this.textbox_tag_alert11_text.TextChanged += new System.EventHandler(this.textbox_tag_alert11_text_TextChanged);
            // 
            // combobox_tag_alert11_font_color
            // 
            this.combobox_tag_alert11_font_color.FormattingEnabled = true;
            this.combobox_tag_alert11_font_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert11_font_color.Location = new System.Drawing.Point(213, 280);
            this.combobox_tag_alert11_font_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert11_font_color.Name = "combobox_tag_alert11_font_color";
            this.combobox_tag_alert11_font_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert11_font_color.TabIndex = 182;
            this.combobox_tag_alert11_font_color.Visible = false;
            this.combobox_tag_alert11_font_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert11_font_color_SelectedIndexChanged);
            // 
            // textbox_tag_alert11_simulation
            // 
            this.textbox_tag_alert11_simulation.Location = new System.Drawing.Point(415, 280);
            this.textbox_tag_alert11_simulation.Margin = new System.Windows.Forms.Padding(2);
            this.textbox_tag_alert11_simulation.Multiline = true;
            this.textbox_tag_alert11_simulation.Name = "textbox_tag_alert11_simulation";
            this.textbox_tag_alert11_simulation.Size = new System.Drawing.Size(47, 21);
            this.textbox_tag_alert11_simulation.TabIndex = 181;
            this.textbox_tag_alert11_simulation.Text = "Test";
            this.textbox_tag_alert11_simulation.Visible = false;
            // 
            // combobox_tag_alert11_background_color
            // 
            this.combobox_tag_alert11_background_color.FormattingEnabled = true;
            this.combobox_tag_alert11_background_color.Items.AddRange(new object[] {
            "LightCyan",
            "Black",
            "Blue",
            "DarkBlue",
            "Lime",
            "Red",
            "DarkRed",
            "Fuchsia",
            "Yellow",
            "White",
            "Navy",
            "Green",
            "Teal",
            "Maroon",
            "Purple",
            "Olive",
            "Gray"});
            this.combobox_tag_alert11_background_color.Location = new System.Drawing.Point(314, 280);
            this.combobox_tag_alert11_background_color.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_tag_alert11_background_color.Name = "combobox_tag_alert11_background_color";
            this.combobox_tag_alert11_background_color.Size = new System.Drawing.Size(97, 21);
            this.combobox_tag_alert11_background_color.TabIndex = 180;
            this.combobox_tag_alert11_background_color.Visible = false;
            this.combobox_tag_alert11_background_color.SelectedIndexChanged += new System.EventHandler(this.combobox_tag_alert11_background_color_SelectedIndexChanged);
            // 
            // checkbox_tag_alert20_cq
            // 
            this.checkbox_tag_alert20_cq.AutoSize = true;
            this.checkbox_tag_alert20_cq.Checked = true;
            this.checkbox_tag_alert20_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert20_cq.Location = new System.Drawing.Point(661, 490);
            this.checkbox_tag_alert20_cq.Name = "checkbox_tag_alert20_cq";
            this.checkbox_tag_alert20_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert20_cq.TabIndex = 277;
            this.checkbox_tag_alert20_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert20_cq.Visible = false;
            // 
            // checkbox_tag_alert19_cq
            // 
            this.checkbox_tag_alert19_cq.AutoSize = true;
            this.checkbox_tag_alert19_cq.Checked = true;
            this.checkbox_tag_alert19_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert19_cq.Location = new System.Drawing.Point(661, 467);
            this.checkbox_tag_alert19_cq.Name = "checkbox_tag_alert19_cq";
            this.checkbox_tag_alert19_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert19_cq.TabIndex = 273;
            this.checkbox_tag_alert19_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert19_cq.Visible = false;
            // 
            // checkbox_tag_alert18_cq
            // 
            this.checkbox_tag_alert18_cq.AutoSize = true;
            this.checkbox_tag_alert18_cq.Checked = true;
            this.checkbox_tag_alert18_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert18_cq.Location = new System.Drawing.Point(661, 444);
            this.checkbox_tag_alert18_cq.Name = "checkbox_tag_alert18_cq";
            this.checkbox_tag_alert18_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert18_cq.TabIndex = 269;
            this.checkbox_tag_alert18_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert18_cq.Visible = false;
            // 
            // checkbox_tag_alert17_cq
            // 
            this.checkbox_tag_alert17_cq.AutoSize = true;
            this.checkbox_tag_alert17_cq.Checked = true;
            this.checkbox_tag_alert17_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert17_cq.Location = new System.Drawing.Point(661, 421);
            this.checkbox_tag_alert17_cq.Name = "checkbox_tag_alert17_cq";
            this.checkbox_tag_alert17_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert17_cq.TabIndex = 265;
            this.checkbox_tag_alert17_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert17_cq.Visible = false;
            // 
            // checkbox_tag_alert16_cq
            // 
            this.checkbox_tag_alert16_cq.AutoSize = true;
            this.checkbox_tag_alert16_cq.Checked = true;
            this.checkbox_tag_alert16_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert16_cq.Location = new System.Drawing.Point(661, 398);
            this.checkbox_tag_alert16_cq.Name = "checkbox_tag_alert16_cq";
            this.checkbox_tag_alert16_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert16_cq.TabIndex = 261;
            this.checkbox_tag_alert16_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert16_cq.Visible = false;
            // 
            // checkbox_tag_alert15_cq
            // 
            this.checkbox_tag_alert15_cq.AutoSize = true;
            this.checkbox_tag_alert15_cq.Checked = true;
            this.checkbox_tag_alert15_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert15_cq.Location = new System.Drawing.Point(661, 374);
            this.checkbox_tag_alert15_cq.Name = "checkbox_tag_alert15_cq";
            this.checkbox_tag_alert15_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert15_cq.TabIndex = 257;
            this.checkbox_tag_alert15_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert15_cq.Visible = false;
            // 
            // checkbox_tag_alert14_cq
            // 
            this.checkbox_tag_alert14_cq.AutoSize = true;
            this.checkbox_tag_alert14_cq.Checked = true;
            this.checkbox_tag_alert14_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert14_cq.Location = new System.Drawing.Point(661, 352);
            this.checkbox_tag_alert14_cq.Name = "checkbox_tag_alert14_cq";
            this.checkbox_tag_alert14_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert14_cq.TabIndex = 253;
            this.checkbox_tag_alert14_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert14_cq.Visible = false;
            // 
            // checkbox_tag_alert13_cq
            // 
            this.checkbox_tag_alert13_cq.AutoSize = true;
            this.checkbox_tag_alert13_cq.Checked = true;
            this.checkbox_tag_alert13_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert13_cq.Location = new System.Drawing.Point(661, 329);
            this.checkbox_tag_alert13_cq.Name = "checkbox_tag_alert13_cq";
            this.checkbox_tag_alert13_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert13_cq.TabIndex = 249;
            this.checkbox_tag_alert13_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert13_cq.Visible = false;
            // 
            // checkbox_tag_alert12_cq
            // 
            this.checkbox_tag_alert12_cq.AutoSize = true;
            this.checkbox_tag_alert12_cq.Checked = true;
            this.checkbox_tag_alert12_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert12_cq.Location = new System.Drawing.Point(661, 306);
            this.checkbox_tag_alert12_cq.Name = "checkbox_tag_alert12_cq";
            this.checkbox_tag_alert12_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert12_cq.TabIndex = 245;
            this.checkbox_tag_alert12_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert12_cq.Visible = false;
            // 
            // checkbox_tag_alert11_cq
            // 
            this.checkbox_tag_alert11_cq.AutoSize = true;
            this.checkbox_tag_alert11_cq.Checked = true;
            this.checkbox_tag_alert11_cq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_tag_alert11_cq.Location = new System.Drawing.Point(661, 283);
            this.checkbox_tag_alert11_cq.Name = "checkbox_tag_alert11_cq";
            this.checkbox_tag_alert11_cq.Size = new System.Drawing.Size(15, 14);
            this.checkbox_tag_alert11_cq.TabIndex = 241;
            this.checkbox_tag_alert11_cq.UseVisualStyleBackColor = true;
            this.checkbox_tag_alert11_cq.Visible = false;
            // 
            // Form24
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(901, 572);
            this.Controls.Add(this.textbox_tag_alert20_email_notification);
            this.Controls.Add(this.textbox_tag_alert19_email_notification);
            this.Controls.Add(this.textbox_tag_alert18_email_notification);
            this.Controls.Add(this.textbox_tag_alert17_email_notification);
            this.Controls.Add(this.textbox_tag_alert16_email_notification);
            this.Controls.Add(this.textbox_tag_alert15_email_notification);
            this.Controls.Add(this.textbox_tag_alert14_email_notification);
            this.Controls.Add(this.textbox_tag_alert13_email_notification);
            this.Controls.Add(this.textbox_tag_alert12_email_notification);
            this.Controls.Add(this.textbox_tag_alert11_email_notification);
            this.Controls.Add(this.checkbox_tag_alert20_datastream);
            this.Controls.Add(this.checkbox_tag_alert20_broadcast);
            this.Controls.Add(this.checkbox_tag_alert20_beacon);
            this.Controls.Add(this.checkbox_tag_alert19_datastream);
            this.Controls.Add(this.checkbox_tag_alert19_broadcast);
            this.Controls.Add(this.checkbox_tag_alert19_beacon);
            this.Controls.Add(this.checkbox_tag_alert18_datastream);
            this.Controls.Add(this.checkbox_tag_alert18_broadcast);
            this.Controls.Add(this.checkbox_tag_alert18_beacon);
            this.Controls.Add(this.checkbox_tag_alert17_datastream);
            this.Controls.Add(this.checkbox_tag_alert17_broadcast);
            this.Controls.Add(this.checkbox_tag_alert17_beacon);
            this.Controls.Add(this.checkbox_tag_alert16_datastream);
            this.Controls.Add(this.checkbox_tag_alert16_broadcast);
            this.Controls.Add(this.checkbox_tag_alert16_beacon);
            this.Controls.Add(this.checkbox_tag_alert15_datastream);
            this.Controls.Add(this.checkbox_tag_alert15_broadcast);
            this.Controls.Add(this.checkbox_tag_alert15_beacon);
            this.Controls.Add(this.checkbox_tag_alert14_datastream);
            this.Controls.Add(this.checkbox_tag_alert14_broadcast);
            this.Controls.Add(this.checkbox_tag_alert14_beacon);
            this.Controls.Add(this.checkbox_tag_alert13_datastream);
            this.Controls.Add(this.checkbox_tag_alert13_broadcast);
            this.Controls.Add(this.checkbox_tag_alert13_beacon);
            this.Controls.Add(this.checkbox_tag_alert12_datastream);
            this.Controls.Add(this.checkbox_tag_alert12_broadcast);
            this.Controls.Add(this.checkbox_tag_alert12_beacon);
            this.Controls.Add(this.checkbox_tag_alert11_datastream);
            this.Controls.Add(this.checkbox_tag_alert11_broadcast);
            this.Controls.Add(this.checkbox_tag_alert11_beacon);
            this.Controls.Add(this.textbox_tag_alert20_description);
            this.Controls.Add(this.label_alert_tag20);
            this.Controls.Add(this.textbox_tag_alert20_text);
            this.Controls.Add(this.combobox_tag_alert20_font_color);
            this.Controls.Add(this.textbox_tag_alert20_simulation);
            this.Controls.Add(this.combobox_tag_alert20_background_color);
            this.Controls.Add(this.textbox_tag_alert19_description);
            this.Controls.Add(this.label_alert_tag19);
            this.Controls.Add(this.textbox_tag_alert19_text);
            this.Controls.Add(this.combobox_tag_alert19_font_color);
            this.Controls.Add(this.textbox_tag_alert19_simulation);
            this.Controls.Add(this.combobox_tag_alert19_background_color);
            this.Controls.Add(this.textbox_tag_alert18_description);
            this.Controls.Add(this.label_alert_tag18);
            this.Controls.Add(this.textbox_tag_alert18_text);
            this.Controls.Add(this.combobox_tag_alert18_font_color);
            this.Controls.Add(this.textbox_tag_alert18_simulation);
            this.Controls.Add(this.combobox_tag_alert18_background_color);
            this.Controls.Add(this.textbox_tag_alert17_description);
            this.Controls.Add(this.label_alert_tag17);
            this.Controls.Add(this.textbox_tag_alert17_text);
            this.Controls.Add(this.combobox_tag_alert17_font_color);
            this.Controls.Add(this.textbox_tag_alert17_simulation);
            this.Controls.Add(this.combobox_tag_alert17_background_color);
            this.Controls.Add(this.textbox_tag_alert16_description);
            this.Controls.Add(this.label_alert_tag16);
            this.Controls.Add(this.textbox_tag_alert16_text);
            this.Controls.Add(this.combobox_tag_alert16_font_color);
            this.Controls.Add(this.textbox_tag_alert16_simulation);
            this.Controls.Add(this.combobox_tag_alert16_background_color);
            this.Controls.Add(this.textbox_tag_alert15_description);
            this.Controls.Add(this.label_alert_tag15);
            this.Controls.Add(this.textbox_tag_alert15_text);
            this.Controls.Add(this.combobox_tag_alert15_font_color);
            this.Controls.Add(this.textbox_tag_alert15_simulation);
            this.Controls.Add(this.combobox_tag_alert15_background_color);
            this.Controls.Add(this.textbox_tag_alert14_description);
            this.Controls.Add(this.label_alert_tag14);
            this.Controls.Add(this.textbox_tag_alert14_text);
            this.Controls.Add(this.combobox_tag_alert14_font_color);
            this.Controls.Add(this.textbox_tag_alert14_simulation);
            this.Controls.Add(this.combobox_tag_alert14_background_color);
            this.Controls.Add(this.textbox_tag_alert13_description);
            this.Controls.Add(this.label_alert_tag13);
            this.Controls.Add(this.textbox_tag_alert13_text);
            this.Controls.Add(this.combobox_tag_alert13_font_color);
            this.Controls.Add(this.textbox_tag_alert13_simulation);
            this.Controls.Add(this.combobox_tag_alert13_background_color);
            this.Controls.Add(this.textbox_tag_alert12_description);
            this.Controls.Add(this.label_alert_tag12);
            this.Controls.Add(this.textbox_tag_alert12_text);
            this.Controls.Add(this.combobox_tag_alert12_font_color);
            this.Controls.Add(this.textbox_tag_alert12_simulation);
            this.Controls.Add(this.combobox_tag_alert12_background_color);
            this.Controls.Add(this.textbox_tag_alert11_description);
            this.Controls.Add(this.label_alert_tag11);
            this.Controls.Add(this.textbox_tag_alert11_text);
            this.Controls.Add(this.combobox_tag_alert11_font_color);
            this.Controls.Add(this.textbox_tag_alert11_simulation);
            this.Controls.Add(this.combobox_tag_alert11_background_color);
            this.Controls.Add(this.checkbox_tag_alert20_cq);
            this.Controls.Add(this.checkbox_tag_alert19_cq);
            this.Controls.Add(this.checkbox_tag_alert18_cq);
            this.Controls.Add(this.checkbox_tag_alert17_cq);
            this.Controls.Add(this.checkbox_tag_alert16_cq);
            this.Controls.Add(this.checkbox_tag_alert15_cq);
            this.Controls.Add(this.checkbox_tag_alert14_cq);
            this.Controls.Add(this.checkbox_tag_alert13_cq);
            this.Controls.Add(this.checkbox_tag_alert12_cq);
            this.Controls.Add(this.checkbox_tag_alert11_cq);
            this.Controls.Add(this.label_what_are_alert_tags);
            this.Controls.Add(this.label_what_is_email_notification);
            this.Controls.Add(this.textbox_tag_alert10_email_notification);
            this.Controls.Add(this.textbox_tag_alert9_email_notification);
            this.Controls.Add(this.textbox_tag_alert8_email_notification);
            this.Controls.Add(this.textbox_tag_alert7_email_notification);
            this.Controls.Add(this.textbox_tag_alert6_email_notification);
            this.Controls.Add(this.textbox_tag_alert5_email_notification);
            this.Controls.Add(this.textbox_tag_alert4_email_notification);
            this.Controls.Add(this.textbox_tag_alert3_email_notification);
            this.Controls.Add(this.textbox_tag_alert2_email_notification);
            this.Controls.Add(this.label_email_notification);
            this.Controls.Add(this.textbox_tag_alert1_email_notification);
            this.Controls.Add(this.checkbox_tag_alert10_datastream);
            this.Controls.Add(this.checkbox_tag_alert10_broadcast);
            this.Controls.Add(this.checkbox_tag_alert10_beacon);
            this.Controls.Add(this.checkbox_tag_alert9_datastream);
            this.Controls.Add(this.checkbox_tag_alert9_broadcast);
            this.Controls.Add(this.checkbox_tag_alert9_beacon);
            this.Controls.Add(this.checkbox_tag_alert8_datastream);
            this.Controls.Add(this.checkbox_tag_alert8_broadcast);
            this.Controls.Add(this.checkbox_tag_alert8_beacon);
            this.Controls.Add(this.checkbox_tag_alert7_datastream);
            this.Controls.Add(this.checkbox_tag_alert7_broadcast);
            this.Controls.Add(this.checkbox_tag_alert7_beacon);
            this.Controls.Add(this.checkbox_tag_alert6_datastream);
            this.Controls.Add(this.checkbox_tag_alert6_broadcast);
            this.Controls.Add(this.checkbox_tag_alert6_beacon);
            this.Controls.Add(this.checkbox_tag_alert5_datastream);
            this.Controls.Add(this.checkbox_tag_alert5_broadcast);
            this.Controls.Add(this.checkbox_tag_alert5_beacon);
            this.Controls.Add(this.checkbox_tag_alert4_datastream);
            this.Controls.Add(this.checkbox_tag_alert4_broadcast);
            this.Controls.Add(this.checkbox_tag_alert4_beacon);
            this.Controls.Add(this.checkbox_tag_alert3_datastream);
            this.Controls.Add(this.checkbox_tag_alert3_broadcast);
            this.Controls.Add(this.checkbox_tag_alert3_beacon);
            this.Controls.Add(this.checkbox_tag_alert2_datastream);
            this.Controls.Add(this.checkbox_tag_alert2_broadcast);
            this.Controls.Add(this.checkbox_tag_alert2_beacon);
            this.Controls.Add(this.checkbox_tag_alert1_datastream);
            this.Controls.Add(this.checkbox_tag_alert1_broadcast);
            this.Controls.Add(this.checkbox_tag_alert1_beacon);
            this.Controls.Add(this.label_data_stream);
            this.Controls.Add(this.label_broadcast);
            this.Controls.Add(this.label_beacon);
            this.Controls.Add(this.textbox_tag_alert10_description);
            this.Controls.Add(this.label_alert_tag10);
            this.Controls.Add(this.textbox_tag_alert10_text);
            this.Controls.Add(this.combobox_tag_alert10_font_color);
            this.Controls.Add(this.textbox_tag_alert10_simulation);
            this.Controls.Add(this.combobox_tag_alert10_background_color);
            this.Controls.Add(this.textbox_tag_alert9_description);
            this.Controls.Add(this.label_alert_tag9);
            this.Controls.Add(this.textbox_tag_alert9_text);
            this.Controls.Add(this.combobox_tag_alert9_font_color);
            this.Controls.Add(this.textbox_tag_alert9_simulation);
            this.Controls.Add(this.combobox_tag_alert9_background_color);
            this.Controls.Add(this.textbox_tag_alert8_description);
            this.Controls.Add(this.label_alert_tag8);
            this.Controls.Add(this.textbox_tag_alert8_text);
            this.Controls.Add(this.combobox_tag_alert8_font_color);
            this.Controls.Add(this.textbox_tag_alert8_simulation);
            this.Controls.Add(this.combobox_tag_alert8_background_color);
            this.Controls.Add(this.textbox_tag_alert7_description);
            this.Controls.Add(this.label_alert_tag7);
            this.Controls.Add(this.textbox_tag_alert7_text);
            this.Controls.Add(this.combobox_tag_alert7_font_color);
            this.Controls.Add(this.textbox_tag_alert7_simulation);
            this.Controls.Add(this.combobox_tag_alert7_background_color);
            this.Controls.Add(this.textbox_tag_alert6_description);
            this.Controls.Add(this.label_alert_tag6);
            this.Controls.Add(this.textbox_tag_alert6_text);
            this.Controls.Add(this.combobox_tag_alert6_font_color);
            this.Controls.Add(this.textbox_tag_alert6_simulation);
            this.Controls.Add(this.combobox_tag_alert6_background_color);
            this.Controls.Add(this.textbox_tag_alert5_description);
            this.Controls.Add(this.label_alert_tag5);
            this.Controls.Add(this.textbox_tag_alert5_text);
            this.Controls.Add(this.combobox_tag_alert5_font_color);
            this.Controls.Add(this.textbox_tag_alert5_simulation);
            this.Controls.Add(this.combobox_tag_alert5_background_color);
            this.Controls.Add(this.textbox_tag_alert4_description);
            this.Controls.Add(this.label_alert_tag4);
            this.Controls.Add(this.textbox_tag_alert4_text);
            this.Controls.Add(this.combobox_tag_alert4_font_color);
            this.Controls.Add(this.textbox_tag_alert4_simulation);
            this.Controls.Add(this.combobox_tag_alert4_background_color);
            this.Controls.Add(this.textbox_tag_alert3_description);
            this.Controls.Add(this.label_alert_tag3);
            this.Controls.Add(this.textbox_tag_alert3_text);
            this.Controls.Add(this.combobox_tag_alert3_font_color);
            this.Controls.Add(this.textbox_tag_alert3_simulation);
            this.Controls.Add(this.combobox_tag_alert3_background_color);
            this.Controls.Add(this.textbox_tag_alert2_description);
            this.Controls.Add(this.label_alert_tag2);
            this.Controls.Add(this.textbox_tag_alert2_text);
            this.Controls.Add(this.combobox_tag_alert2_font_color);
            this.Controls.Add(this.textbox_tag_alert2_simulation);
            this.Controls.Add(this.combobox_tag_alert2_background_color);
            this.Controls.Add(this.label_description);
            this.Controls.Add(this.textbox_tag_alert1_description);
            this.Controls.Add(this.label_alert_tag1);
            this.Controls.Add(this.label_simulation);
            this.Controls.Add(this.label_tag_text);
            this.Controls.Add(this.textbox_tag_alert1_text);
            this.Controls.Add(this.combobox_tag_alert1_font_color);
            this.Controls.Add(this.label_font_color);
            this.Controls.Add(this.textbox_tag_alert1_simulation);
            this.Controls.Add(this.combobox_tag_alert1_background_color);
            this.Controls.Add(this.label_background_color);
            this.Controls.Add(this.button_save_and_close);
            this.Controls.Add(this.checkbox_tag_alert10_cq);
            this.Controls.Add(this.checkbox_tag_alert9_cq);
            this.Controls.Add(this.checkbox_tag_alert8_cq);
            this.Controls.Add(this.checkbox_tag_alert7_cq);
            this.Controls.Add(this.checkbox_tag_alert6_cq);
            this.Controls.Add(this.checkbox_tag_alert5_cq);
            this.Controls.Add(this.checkbox_tag_alert4_cq);
            this.Controls.Add(this.checkbox_tag_alert3_cq);
            this.Controls.Add(this.checkbox_tag_alert2_cq);
            this.Controls.Add(this.checkbox_tag_alert1_cq);
            this.Controls.Add(this.label_cq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form24";
            this.Text = "Alert tags configuraiton";
            this.Load += new System.EventHandler(this.Form24_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
