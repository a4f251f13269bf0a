/*
 * Shows a certificate for one callsign and rank, with optional localized templates and
 * right-to-left labels. Load turns the number of star icons in the rank into a rank title and
 * builds the name line from the contact details. It then fills the {{software_name}} and {{rank}}
 * placeholders in the templates and shows the logo that matches software_id. The button opens a
 * diploma web page chosen by the same id, and closing the form clears the shared open flag.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public class Form54 : Form
    {
        /// <summary>
        /// Static, so every instance shares the position; each constructor call overwrites it and
        /// Load applies it.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Load may replace this with the localized direction, and only "rtl" flips the labels.
        /// </summary>
        public string direction = "ltr";
        public string selected_callsign = "";
        /// <summary>
        /// Load reads only how many diploma star icons this contains.
        /// </summary>
        public string selected_rank = "";
        /// <summary>
        /// Templates whose placeholders Load fills after localization, so translated templates can
        /// keep {{software_name}} and {{rank}}.
        /// </summary>
        private string text_label_rank = "Rank: {{software_name}} {{rank}}";
        private string text_label_graduate = "Certified {{software_name}} Academy Graduate";
        private string text_label_comment = "This document serves as formal recognition that the recipient has demonstrated exceptional technical proficiency and has successfully fulfilled all requirements to be designated a Certified {{software_name}} Master.";

        private System.ComponentModel.IContainer components = null;
        private Label label_comment;
        private Label label_callsign_name;
        private Panel panel_diploma;
        private Label label_graduate;
        private Label label_certificaye_of_completion;
        private Label label_rank;
        private PictureBox picturebox_varac_logo;
        private RoundedButton button_diploma_varac_academy;
        private PictureBox picturebox_sylario_logo;

        /// <summary>
        /// Stores the inputs before InitializeComponent; Load applies them.
        /// </summary>
        public Form54(int screen_position_x, int screen_position_y, string callsign, string rank)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            selected_callsign = callsign;
            selected_rank = rank;
            InitializeComponent();
        }
        private void Form54_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on any close, whether from the window button or from code.
            VarAC.callsign_diploma_is_open = false;
        }

        private void Form54_Load(object sender, EventArgs e)
        {
            this.Location = new Point(start_screen_position_x, start_screen_position_y);

            //LOCALIZATION
            if (VarAC.ui_language_from_file)
            {
                IniFile localization = new IniFile(VarAC.ui_language_file_path);
                string localized_text = "";
                // Lookup keys are this prefix plus a text name, e.g. "academy_diploma_label_rank".
                string section_id = "academy_diploma_";

                //set globaal text directionality
                localized_text = VarAC.get_localization_text(localization, section_id + "direction");
                // Here and below, an empty lookup keeps the current direction or default text.
                if (localized_text != "")
                {
                    direction = localized_text;
                }

                //set text_direction control according to ini setting
                if (direction == "rtl")
                {
                    label_comment.RightToLeft = RightToLeft.Yes;
                    label_graduate.RightToLeft = RightToLeft.Yes;
                    label_rank.RightToLeft = RightToLeft.Yes;
                }

                //set text according to ini file
                localized_text = VarAC.get_localization_text(localization, section_id + "form_title");
                if (localized_text != "")
                {
                    this.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_certificate_of_completion");
                if (localized_text != "")
                {
                    label_certificaye_of_completion.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "button_diploma_varac_academy");
                if (localized_text != "")
                {
                    button_diploma_varac_academy.Text = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_rank");
                if (localized_text != "")
                {
                    text_label_rank = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_graduate");
                if (localized_text != "")
                {
                    text_label_graduate = localized_text;
                }

                localized_text = VarAC.get_localization_text(localization, section_id + "label_comment");
                if (localized_text != "")
                {
                    text_label_comment = localized_text;
                }

            }

            string rank_title = "";
            // Checks from three stars down to one, because a rank with three stars also contains
            // two and one; e.g. two stars fail the first test and give code "2", and no star
            // leaves the title empty.
            if (selected_rank.Contains(VarAC.diploma_star_icon + VarAC.diploma_star_icon + VarAC.diploma_star_icon))
            {
                rank_title = VarAC.convert_diploma_code_to_title("3");
            }
            else if (selected_rank.Contains(VarAC.diploma_star_icon + VarAC.diploma_star_icon))
            {
                rank_title = VarAC.convert_diploma_code_to_title("2");
            }
            else if (selected_rank.Contains(VarAC.diploma_star_icon))
            {
                rank_title = VarAC.convert_diploma_code_to_title("1");
            }

            // Item2.Item1 of the contact details is taken as the display name; if it is empty the
            // label shows the callsign alone, otherwise the callsign, ", " and the name.
            var contact_details = VarAC.get_contact_details(selected_callsign);
            string selected_callsign_name = contact_details.Item2.Item1;
            string label = selected_callsign;
            if (selected_callsign_name != "")
            {
                label = label + ", " + selected_callsign_name;
            }
            label_callsign_name.Text = label;
            // Placeholders are filled only after localization has picked the templates.
            label_rank.Text = text_label_rank.Replace("{{software_name}}", VarAC.software_name).Replace("{{rank}}", rank_title);
            label_graduate.Text = text_label_graduate.Replace("{{software_name}}", VarAC.software_name);
            label_comment.Text = text_label_comment.Replace("{{software_name}}", VarAC.software_name);

            // Ids 1 and 2 each show one logo and hide the other; any other id leaves both logos
            // visible as the designer set them.
            switch (VarAC.software_id)
            {
                case 1:
                    //VarAC
                    picturebox_sylario_logo.Visible = false;
                    picturebox_varac_logo.Visible = true;
                    break;
                case 2:
                    //SylaRio
                    picturebox_sylario_logo.Visible = true;
                    picturebox_varac_logo.Visible = false;
                    break;
            }

            // skip receives the diploma panel before apply runs on the whole form, with no button
            // argument.
            ui_uplift.skip(panel_diploma);
            ui_uplift.apply(this, null);
        }

        private void button_diploma_varac_academy_Click(object sender, EventArgs e)
        {
            // Ids 1 and 2 open different addresses; any other id makes the click do nothing.
            switch (VarAC.software_id)
            {
                case 1:
                    //VarAC
                    Process.Start(VarAC.diploma_website_address);
                    break;
                case 2:
                    //SylaRio
                    Process.Start("https://academy.program.example/b/diploma");
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control on one panel that fills the form and has a stretched background
        /// image; the labels are transparent so the image shows through, and Load replaces their
        /// {…} placeholder texts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form54));
            this.label_comment = new Label();
            this.label_callsign_name = new Label();
            this.panel_diploma = new Panel();
            this.picturebox_sylario_logo = new PictureBox();
            this.button_diploma_varac_academy = new RoundedButton();
            this.picturebox_varac_logo = new PictureBox();
            this.label_rank = new Label();
            this.label_graduate = new Label();
            this.label_certificaye_of_completion = new Label();
            this.panel_diploma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_sylario_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_varac_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // label_comment
            // 
            this.label_comment.BackColor = Color.Transparent;
            this.label_comment.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_comment.Location = new Point(102, 267);
            this.label_comment.Margin = new Padding(2, 0, 2, 0);
            this.label_comment.Name = "label_comment";
            this.label_comment.Size = new Size(416, 90);
            this.label_comment.TabIndex = 159;
            this.label_comment.Text = "{comment}";
            this.label_comment.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_callsign_name
            // 
            this.label_callsign_name.BackColor = Color.Transparent;
            this.label_callsign_name.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_callsign_name.Location = new Point(100, 191);
            this.label_callsign_name.Margin = new Padding(2, 0, 2, 0);
            this.label_callsign_name.Name = "label_callsign_name";
            this.label_callsign_name.Size = new Size(497, 38);
            this.label_callsign_name.TabIndex = 160;
            this.label_callsign_name.Text = "{callsign-name}";
            this.label_callsign_name.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel_diploma
            // 
            this.panel_diploma.BackgroundImage = ((Image)(resources.GetObject("panel_diploma.BackgroundImage")));
            this.panel_diploma.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_diploma.Controls.Add(this.picturebox_sylario_logo);
            this.panel_diploma.Controls.Add(this.button_diploma_varac_academy);
            this.panel_diploma.Controls.Add(this.picturebox_varac_logo);
            this.panel_diploma.Controls.Add(this.label_rank);
            this.panel_diploma.Controls.Add(this.label_graduate);
            this.panel_diploma.Controls.Add(this.label_certificaye_of_completion);
            this.panel_diploma.Controls.Add(this.label_comment);
            this.panel_diploma.Controls.Add(this.label_callsign_name);
            this.panel_diploma.Dock = DockStyle.Fill;
            this.panel_diploma.Location = new Point(0, 0);
            this.panel_diploma.Name = "panel_diploma";
            this.panel_diploma.Size = new Size(660, 445);
            this.panel_diploma.TabIndex = 161;
            // 
            // picturebox_sylario_logo
            // 
            this.picturebox_sylario_logo.BackColor = Color.Transparent;
            this.picturebox_sylario_logo.BackgroundImage = global::VarAC.Properties.Resources.SylaRio_Logo_transparent;
            this.picturebox_sylario_logo.BackgroundImageLayout = ImageLayout.Stretch;
            this.picturebox_sylario_logo.Location = new Point(97, 43);
            this.picturebox_sylario_logo.Name = "picturebox_sylario_logo";
            this.picturebox_sylario_logo.Size = new Size(267, 53);
            this.picturebox_sylario_logo.TabIndex = 340;
            this.picturebox_sylario_logo.TabStop = false;
            // 
            // button_diploma_varac_academy
            // 
            this.button_diploma_varac_academy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_diploma_varac_academy.BackColor = Color.PowderBlue;
            this.button_diploma_varac_academy.BorderRadius = 15;
            this.button_diploma_varac_academy.FlatAppearance.BorderSize = 0;
            this.button_diploma_varac_academy.FlatStyle = FlatStyle.Flat;
            this.button_diploma_varac_academy.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button_diploma_varac_academy.ForeColor = Color.Black;
            this.button_diploma_varac_academy.Location = new Point(178, 368);
            this.button_diploma_varac_academy.Margin = new Padding(2);
            this.button_diploma_varac_academy.Name = "button_diploma_varac_academy";
            this.button_diploma_varac_academy.Size = new Size(283, 39);
            this.button_diploma_varac_academy.TabIndex = 339;
            this.button_diploma_varac_academy.Text = "CLAIM YOUR MASTER STATUS";
            this.button_diploma_varac_academy.UseVisualStyleBackColor = false;
            this.button_diploma_varac_academy.Click += new EventHandler(this.button_diploma_varac_academy_Click);
            // 
            // picturebox_varac_logo
            // 
            this.picturebox_varac_logo.BackColor = Color.Transparent;
            this.picturebox_varac_logo.BackgroundImage = global::VarAC.Properties.Resources.Blue_varac_logo_small_Highlighted1;
            this.picturebox_varac_logo.BackgroundImageLayout = ImageLayout.Stretch;
            this.picturebox_varac_logo.Location = new Point(103, 43);
            this.picturebox_varac_logo.Name = "picturebox_varac_logo";
            this.picturebox_varac_logo.Size = new Size(198, 53);
            this.picturebox_varac_logo.TabIndex = 164;
            this.picturebox_varac_logo.TabStop = false;
            // 
            // label_rank
            // 
            this.label_rank.BackColor = Color.Transparent;
            this.label_rank.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_rank.Location = new Point(100, 225);
            this.label_rank.Margin = new Padding(2, 0, 2, 0);
            this.label_rank.Name = "label_rank";
            this.label_rank.Size = new Size(497, 38);
            this.label_rank.TabIndex = 163;
            this.label_rank.Text = "{rank}";
            this.label_rank.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_graduate
            // 
            this.label_graduate.BackColor = Color.Transparent;
            this.label_graduate.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_graduate.Location = new Point(98, 140);
            this.label_graduate.Margin = new Padding(2, 0, 2, 0);
            this.label_graduate.Name = "label_graduate";
            this.label_graduate.Size = new Size(499, 38);
            this.label_graduate.TabIndex = 162;
            this.label_graduate.Text = "{header}";
            this.label_graduate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_certificaye_of_completion
            // 
            this.label_certificaye_of_completion.BackColor = Color.Transparent;
            this.label_certificaye_of_completion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_certificaye_of_completion.Location = new Point(103, 111);
            this.label_certificaye_of_completion.Margin = new Padding(2, 0, 2, 0);
            this.label_certificaye_of_completion.Name = "label_certificaye_of_completion";
            this.label_certificaye_of_completion.Size = new Size(192, 38);
            this.label_certificaye_of_completion.TabIndex = 161;
            this.label_certificaye_of_completion.Text = "Certificate of Completion";
            this.label_certificaye_of_completion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Form54
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(660, 445);
            this.Controls.Add(this.panel_diploma);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form54";
            this.Text = "VarAC Academy Graduate";
            this.FormClosing += new FormClosingEventHandler(this.Form54_FormClosing);
            this.Load += new EventHandler(this.Form54_Load);
            this.panel_diploma.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_sylario_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_varac_logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
