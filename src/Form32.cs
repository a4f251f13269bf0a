/*
 * Shows one image file in a resizable window whose client area follows the image's width-to-height
 * ratio. The constructor loads the image and computes the ratio before the designer controls
 * exist. Load sets the icon, title and position, then sizes the window and gives the image to the
 * zoom-mode picture box. Each SizeChanged recomputes the height from the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace VarAC {
    public partial class Form32 : Form {
        public int start_screen_position_x = 50;
        public int start_screen_position_y = 50;
        public string image_file_name_full_path = "";
        public string image_file_name = "";
        public Image image;
        /// <summary>
        /// Image width divided by image height; for example, 1000×500 gives 2.0.
        /// </summary>
        float aspectRatio;
        /// <summary>
        /// Static guard shared by all Form32 instances. It is true only while a resize from
        /// set_form_size_aspect_ratio is in progress.
        /// </summary>
        public static bool form_is_adpating_aspect_ratio;

        public Form32(int screen_position_x, int screen_position_y, string input_file_name_full_path) {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            this.image_file_name_full_path = input_file_name_full_path;
            this.image_file_name = Path.GetFileName(this.image_file_name_full_path);
            this.image = Image.FromFile(this.image_file_name_full_path);
            aspectRatio = (float)image.Width / image.Height;
            InitializeComponent();
        }

        private void Form32_Load(object sender, EventArgs e) {
            if (VarAC.software_id == 2) {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }

            if (VarAC.ui_language_from_file) {
                IniFile MyIni = new IniFile(VarAC.ui_language_file_path);

                string s = "";
                string key = "image_viewer_";

                s = VarAC.get_localization_text(MyIni, key + "form_title"); if (s != "") { this.Text = s; }
            }
            set_form_size_aspect_ratio();
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;
            // This is set after the localization block, so the title shown is this file-name text.
            this.Text = "Image: " + image_file_name;
            if (image_file_name_full_path != "") {
                this.picturebox_image.Image = image;
            }

            this.DialogResult = DialogResult.None;

            // ui_uplift
            ui_uplift.apply(this, null);
        }

        private void Form32_SizeChanged(object sender, EventArgs e) {
            set_form_size_aspect_ratio();
        }

        private void set_form_size_aspect_ratio() {
            if (!form_is_adpating_aspect_ratio) {
                // Setting ClientSize raises SizeChanged, which calls back into this method. The
                // flag makes that nested call return at once instead of recursing.
                form_is_adpating_aspect_ratio = true;
                int newWidth = this.Width;
                // The height follows from the outer Width: with a ratio of 2.0 and a Width of 432,
                // the client height becomes 216.
                int newHeight = (int)(newWidth / aspectRatio);
                this.ClientSize = new System.Drawing.Size(newWidth, newHeight);
                form_is_adpating_aspect_ratio = false;
            }
        }
    }
}
