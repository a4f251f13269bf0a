/*
 * Lets the user shrink an image in memory, preview it and decide how it is sent or saved. The
 * image is loaded from a path given to the constructor or picked with LOAD IMAGE, and
 * present_image_on_screen decodes it and fills the original-side figures. compress_image then
 * resizes the text-stamped copy in original_image_with_text by the resolution percentage and
 * JPEG-encodes it at the chosen quality, updating the preview, size and time estimates. The
 * checkboxes rebuild that copy with a text band on top. Send and save copy
 * compressed_image_file_stream to disk, and the outcome reaches the caller through send_file and
 * VarAC fields set on close.
 */
namespace VarAC
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form30 : Form
    {
        /// <summary>
        /// Copies the start position into the static fields. When a path is given, the whole file
        /// is read into a MemoryStream so later decoding works from memory. With an empty path the
        /// stream stays null, and no image appears until LOAD IMAGE is used.
        /// </summary>
        public Form30(int screen_position_x, int screen_position_y, string input_file_name_full_path, int input_snr, bool input_used_during_send_file_sequence)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            if (input_file_name_full_path != "")
            {
                // A missing or unreadable path throws here, out of the constructor, before any
                // control exists.
                byte[] original_image_file_stream_as_byte_array = System.IO.File.ReadAllBytes(input_file_name_full_path);
                original_image_file_stream = new System.IO.MemoryStream(original_image_file_stream_as_byte_array);
                image_file_name_full_path = input_file_name_full_path;
                image_file_name = System.IO.Path.GetFileName(image_file_name_full_path);
                // Set only when a file is given, so a form opened without a path keeps the send
                // buttons hidden in Form30_Load.
                used_during_send_file_sequence = input_used_during_send_file_sequence;
            }
            snr = input_snr;
            InitializeComponent();
        }

        /// <summary>
        /// Static, so every Form30 shares these; each constructor overwrites them before
        /// Form30_Load reads them.
        /// </summary>
        public static int start_screen_position_x = 50;     // Default start position for this Form
        public static int start_screen_position_y = 50;     // Default start position for this Form

        /// <summary>
        /// Raw file bytes; its Length is the original size and the basis of the original time
        /// estimate.
        /// </summary>
        public MemoryStream original_image_file_stream;
        /// <summary>
        /// Latest JPEG output of compress_image. It also backs compressed_image, and
        /// Image.FromStream needs its stream kept open while the image is used. Send and save copy
        /// from it after rewinding to position 0.
        /// </summary>
        public MemoryStream compressed_image_file_stream;
        public string image_file_name_full_path;
        public string image_file_name;
        public System.Drawing.Image original_image;
        /// <summary>
        /// Source for every recompression: a copy of original_image, possibly with the text band
        /// stamped on. Moving a trackbar recompresses this copy, so added text survives quality and
        /// size changes.
        /// </summary>
        public System.Drawing.Image original_image_with_text;
        public System.Drawing.Image compressed_image;
        /// <summary>
        /// JPEG quality handed to the encoder. The designer's quality trackbar runs 0..50, so this
        /// stays inside that range; a value outside it would make the trackbar Value assignment in
        /// present_image_on_screen throw.
        /// </summary>
        public int compression_level = 50;
        /// <summary>
        /// Scale percentage within the trackbar range 1..100; 100 keeps the original pixel size.
        /// </summary>
        public int resolution_level = 100;
        /// <summary>
        /// SNR used in both time estimates and shown after them in dB.
        /// </summary>
        public int snr;
        public bool used_during_send_file_sequence;     // A flag to remember if we got here after selecting send file
        /// <summary>
        /// Read by Form30_FormClosing: false at close marks the dialog as cancelled in VarAC.
        /// </summary>
        public bool send_file;          // A flag to remember if user clicked cancel button or pressed escape key

        /// <summary>
        /// Applies icon, position, localized texts and theme colors, then the send-button state. If
        /// the constructor already loaded a file, it also shows the first preview.
        /// </summary>
        private void Form30_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }

            // Assign passed in starting screen position values:  This centers this form on the parent form
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);

            this.TopMost = true;

            // Use values from ini file
            if (VarAC.ui_language_from_file == true)
            {
                // Each key is looked up with the "image_shrinker_" prefix. A blank result keeps
                // the designer text, so a partial language file replaces only the keys it defines.
                IniFile localization_ini = new IniFile(VarAC.ui_language_file_path);
                string localized_text = "";
                string section_prefix = "image_shrinker_";
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "form_title");
                if (localized_text != "")
                {
                    this.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_file_name");
                if (localized_text != "")
                {
                    label_file_name.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_load_image");
                if (localized_text != "")
                {
                    button_load_image.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_original");
                if (localized_text != "")
                {
                    label_original.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_original_size");
                if (localized_text != "")
                {
                    label_original_size.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_original_resolution");
                if (localized_text != "")
                {
                    label_original_resolution.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_original_estimated_time");
                if (localized_text != "")
                {
                    label_original_estimated_time.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_compressed");
                if (localized_text != "")
                {
                    label_compressed.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_compressed_size");
                if (localized_text != "")
                {
                    label_compressed_size.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_compressed_resolution");
                if (localized_text != "")
                {
                    label_compressed_resolution.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_compressed_estimated_time");
                if (localized_text != "")
                {
                    label_compressed_estimated_time.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_set_resolution");
                if (localized_text != "")
                {
                    label_set_resolution.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_set_quality");
                if (localized_text != "")
                {
                    label_set_quality.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_show_original");
                if (localized_text != "")
                {
                    button_show_original.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "label_add");
                if (localized_text != "")
                {
                    label_add.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "checkbox_add_mycallsign");
                if (localized_text != "")
                {
                    checkbox_add_mycallsign.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "checkbox_add_his_callsign");
                if (localized_text != "")
                {
                    checkbox_add_his_callsign.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "checkbox_add_snr_reports");
                if (localized_text != "")
                {
                    checkbox_add_snr_reports.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_send_original");
                if (localized_text != "")
                {
                    button_send_original.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_send_compressed");
                if (localized_text != "")
                {
                    button_send_compressed.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_save_to_disk");
                if (localized_text != "")
                {
                    button_save_to_disk.Text = localized_text;
                }
                localized_text = VarAC.get_localization_text(localization_ini, section_prefix + "button_cancel");
                if (localized_text != "")
                {
                    button_cancel.Text = localized_text;
                }
            }

            // Labels, textboxes, trackbars and checkboxes take the plain theme colors. Buttons
            // take the button colors and flat style, and CANCEL alone uses the set2 background.
            this.BackColor = VarAC.color_background;
            label_file_name.ForeColor = VarAC.color_foreground;
            label_file_name.BackColor = VarAC.color_background;
            textbox_file_name.ForeColor = VarAC.color_foreground;
            textbox_file_name.BackColor = VarAC.color_background;
            picturebox_image.ForeColor = VarAC.color_foreground;
            picturebox_image.BackColor = VarAC.color_background;
            label_original.ForeColor = VarAC.color_foreground;
            label_original.BackColor = VarAC.color_background;
            label_compressed.ForeColor = VarAC.color_foreground;
            label_compressed.BackColor = VarAC.color_background;
            label_original_size.ForeColor = VarAC.color_foreground;
            label_original_size.BackColor = VarAC.color_background;
            textbox_original_size.ForeColor = VarAC.color_foreground;
            textbox_original_size.BackColor = VarAC.color_background;
            label_original_resolution.ForeColor = VarAC.color_foreground;
            label_original_resolution.BackColor = VarAC.color_background;
            textbox_original_resolution.ForeColor = VarAC.color_foreground;
            textbox_original_resolution.BackColor = VarAC.color_background;
            label_original_estimated_time.ForeColor = VarAC.color_foreground;
            label_original_estimated_time.BackColor = VarAC.color_background;
            textbox_original_estimated_time.ForeColor = VarAC.color_foreground;
            textbox_original_estimated_time.BackColor = VarAC.color_background;
            label_compressed_size.ForeColor = VarAC.color_foreground;
            label_compressed_size.BackColor = VarAC.color_background;
            textbox_compressed_size.ForeColor = VarAC.color_foreground;
            textbox_compressed_size.BackColor = VarAC.color_background;
            label_compressed_resolution.ForeColor = VarAC.color_foreground;
            label_compressed_resolution.BackColor = VarAC.color_background;
            textbox_compressed_resolution.ForeColor = VarAC.color_foreground;
            textbox_compressed_resolution.BackColor = VarAC.color_background;
            label_compressed_estimated_time.ForeColor = VarAC.color_foreground;
            label_compressed_estimated_time.BackColor = VarAC.color_background;
            textbox_compressed_estimated_time.ForeColor = VarAC.color_foreground;
            textbox_compressed_estimated_time.BackColor = VarAC.color_background;
            label_set_resolution.ForeColor = VarAC.color_foreground;
            label_set_resolution.BackColor = VarAC.color_background;
            label_set_quality.ForeColor = VarAC.color_foreground;
            label_set_quality.BackColor = VarAC.color_background;
            trackbar_resolution.ForeColor = VarAC.color_foreground;
            trackbar_resolution.BackColor = VarAC.color_background;
            trackbar_compression_percentage.ForeColor = VarAC.color_foreground;
            trackbar_compression_percentage.BackColor = VarAC.color_background;
            label_add.ForeColor = VarAC.color_foreground;
            label_add.BackColor = VarAC.color_background;
            checkbox_add_mycallsign.ForeColor = VarAC.color_foreground;
            checkbox_add_mycallsign.BackColor = VarAC.color_background;
            checkbox_add_his_callsign.ForeColor = VarAC.color_foreground;
            checkbox_add_his_callsign.BackColor = VarAC.color_background;
            checkbox_add_snr_reports.ForeColor = VarAC.color_foreground;
            checkbox_add_snr_reports.BackColor = VarAC.color_background;
            button_load_image.ForeColor = VarAC.color_button_enabled_foreground;
            button_load_image.BackColor = VarAC.color_button_set1_background;
            button_load_image.FlatStyle = VarAC.button_style;
            button_show_original.ForeColor = VarAC.color_button_enabled_foreground;
            button_show_original.BackColor = VarAC.color_button_set1_background;
            button_show_original.FlatStyle = VarAC.button_style;
            button_send_original.ForeColor = VarAC.color_button_enabled_foreground;
            button_send_original.BackColor = VarAC.color_button_set1_background;
            button_send_original.FlatStyle = VarAC.button_style;
            button_send_compressed.ForeColor = VarAC.color_button_enabled_foreground;
            button_send_compressed.BackColor = VarAC.color_button_set1_background;
            button_send_compressed.FlatStyle = VarAC.button_style;
            button_save_to_disk.ForeColor = VarAC.color_button_enabled_foreground;
            button_save_to_disk.BackColor = VarAC.color_button_set1_background;
            button_save_to_disk.FlatStyle = VarAC.button_style;
            button_cancel.ForeColor = VarAC.color_button_enabled_foreground;
            button_cancel.BackColor = VarAC.color_button_set2_background;
            button_cancel.FlatStyle = VarAC.button_style;

            // Set states for Controls based on current UI mode
            if (used_during_send_file_sequence == false)
            {
                // Outside the send-file flow, only the image tools and saving are offered.
                button_send_compressed.Visible = false;
                button_send_original.Visible = false;
            }

            if (VarAC.connected_to_station == false)
            {
                // With no connected station, the send buttons stay visible but cannot be clicked.
                button_send_compressed.Enabled = false;
                button_send_original.Enabled = false;
            }

            if (original_image_file_stream != null)
            {
                // Skipped when no path was passed, because present_image_on_screen decodes this
                // stream.
                present_image_on_screen();      // The user pressed SEND button before selecting a file
            }            

            this.DialogResult = DialogResult.None;  // Default value is returned if the dialog box is hidden
            ui_uplift.apply(this, button_send_compressed);
        }

        /// <summary>
        /// Decodes the loaded bytes, fills the original-side boxes, restores the trackbars from the
        /// saved levels and runs a first compression. Called at load and after each LOAD IMAGE, so
        /// a new file starts from a fresh unstamped copy while keeping the last quality and
        /// resolution.
        /// </summary>
        private void present_image_on_screen()
        {
            // The decoded image keeps reading from original_image_file_stream, which therefore
            // stays referenced in the field.
            original_image = Image.FromStream(original_image_file_stream);
            original_image_with_text = (Image)(original_image.Clone());     // This could be the same as original if user does not select to add text to image
            textbox_file_name.Text = image_file_name;
            textbox_original_size.Text = original_image_file_stream.Length.ToString("N0") + " Bytes";
            textbox_original_resolution.Text = original_image.Width.ToString() + " X " + original_image.Height.ToString();
            int[] modem_transfer_rate;
            modem_transfer_rate = VarAC.convert_snr_to_bps_estimation(snr, VarAC.vara_modem_type, VarAC.current_vara_bw);     // Calculate B/s transfer rate estimate for current SNR

            // Bytes are multiplied by 8, so the rate entries are treated as bits per second.
            // Integer division drops partial seconds here and partial minutes below.
            int original_number_of_seconds = (((int) original_image_file_stream.Length * 8) / modem_transfer_rate[0]);     // Faster transfer rate at higher S/N value
            int original_number_of_minutes = original_number_of_seconds / 60;
            int original_number_of_seconds_slower = (((int)original_image_file_stream.Length * 8) / modem_transfer_rate[1]);     // Slower transfer rate at lower S/N value
            int original_number_of_minutes_slower = original_number_of_seconds_slower / 60;
            // Example: 10,000 bytes is 80,000 bits; with rates 2,000 and 1,500 that gives 40 s and
            // 53 s, both 0 whole minutes. The faster figure is bumped to 1, and the box reads "0-1
            // min at" plus the formatted SNR.
            if (original_number_of_minutes_slower == original_number_of_minutes)
            {
                original_number_of_minutes = original_number_of_minutes_slower + 1;  // Don't show same value for slower and faster transfer rate
            }
            textbox_original_estimated_time.Text = original_number_of_minutes_slower.ToString() + "-" + original_number_of_minutes.ToString() + " min at " + VarAC.format_sn_string(snr) + "dB";

            // Setting Value in code does not raise Scroll, so compression is started explicitly on
            // the next line.
            trackbar_compression_percentage.Value = compression_level;
            trackbar_resolution.Value = resolution_level;
            compress_image(original_image_with_text);
        }

        /// <summary>
        /// Writes the compressed bytes to a new .jpg derived from
        /// VarAC.file_outgoing_path_original_uncompressed. It then points that field at the new
        /// file, so the send sequence transmits the shrunk copy instead of the original.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)      // The user pressed "SEND" button
        {
            // If the user selected to send File (rather than send picture), the sequence needs to continue by saving the resized image to disk and send it via File transfer machine

            string timestamp = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            // The source path is kept whole, extension included, and a UTC timestamp to the second
            // is appended. Two sends within the same second produce the same name, and
            // FileMode.Create overwrites the earlier file.
            string new_file_path = VarAC.file_outgoing_path_original_uncompressed + "_resized_" + timestamp + ".jpg";

            using (FileStream dataout = new FileStream(new_file_path, FileMode.Create))
            {
                compressed_image_file_stream.Position = 0;  // Copy starting at the first byte of the stream instead of AFTER the last byte of string
                compressed_image_file_stream.CopyTo(dataout);
            }

            VarAC.file_outgoing_path_original_uncompressed = new_file_path;     // Store new path in VarAC so it can be used in the send process
            // Set before Close so Form30_FormClosing does not flag the dialog as cancelled.
            send_file = true;
            this.Close();
        }

        private void trackbar_compression_percentage_Scroll(object sender, EventArgs e)
        {
            // Each trackbar handler stores its level and recompresses, so both current settings
            // apply together on every move.
            compression_level = trackbar_compression_percentage.Value;
            compress_image(original_image_with_text);
        }

        private void trackbar_resolution_Scroll(object sender, EventArgs e)
        {
            resolution_level = trackbar_resolution.Value;
            compress_image(original_image_with_text);
        }

        private void compress_image(Image input_image)     // Create a smaller image in memory and present it on screen
        {
            if (input_image == null)
            {
                return;     // No image loaded yet
            }

            // Returns a new Bitmap at the scaled size; the input image is left unchanged.
            Image resized_image = ResizeImage(input_image, resolution_level);     // Scale percentage given in parameter resolution_level

            // JPEG encoding parameters
            ImageCodecInfo jpgEncoder = GetEncoder(ImageFormat.Jpeg);     // ImageFormat is a struct that can specify an image format -> https://docs.microsoft.com/en-us/dotnet/api/system.drawing.imaging.imagecodecinfo.get?view=net-6.0
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            EncoderParameters myEncoderParameters = new EncoderParameters(1);
            EncoderParameter myEncoderParameter;

            // The encoder takes quality as a long on JPEG's 0..100 scale. With the trackbar capped
            // at 50, output never goes above quality 50.
            myEncoderParameter = new EncoderParameter(myEncoder, (long)compression_level);
            myEncoderParameters.Param[0] = myEncoderParameter;

            // Encode a new image to compressed resampled jpg format
            MemoryStream memory_stream = new MemoryStream();

            // Encodes with the JPEG codec found by GetEncoder and the single quality parameter.
            resized_image.Save(memory_stream, jpgEncoder, myEncoderParameters);

            // Rewinds the stream so Image.FromStream reads from the first byte rather than from
            // where Save stopped.
            memory_stream.Seek(0, SeekOrigin.Begin);

            // Present the new compressed image in the Form window
            compressed_image = Image.FromStream(memory_stream);
            // Replaces the previous stream. The preview image decoded from it and later send or
            // save operations all use this one.
            compressed_image_file_stream = memory_stream;    // Remember this number of byte for transmit later
            picturebox_image.Image = compressed_image;
            textbox_compressed_size.Text = compressed_image_file_stream.Length.ToString("N0") + " Bytes";
            textbox_compressed_resolution.Text = compressed_image.Width.ToString() + " X " + compressed_image.Height.ToString();
            int[] modem_transfer_rate;
            modem_transfer_rate = VarAC.convert_snr_to_bps_estimation(snr, VarAC.vara_modem_type, VarAC.current_vara_bw);     // Calculate B/s transfer rate estimate for current SNR

            // Same arithmetic and equal-minutes rule as the original-side estimate, applied to the
            // JPEG length.
            int number_of_seconds = (((int)compressed_image_file_stream.Length * 8) / modem_transfer_rate[0]);     // Faster transfer rate at higher S/N value
            int number_of_minutes = number_of_seconds / 60;
            int number_of_seconds_slower = (((int)compressed_image_file_stream.Length * 8) / modem_transfer_rate[1]);     // Slower transfer rate at lower S/N value
            int number_of_minutes_slower = number_of_seconds_slower / 60;
            if (number_of_minutes_slower == number_of_minutes)
            {
                number_of_minutes = number_of_minutes_slower + 1;  // Don't show same value for slower and faster transfer rate
            }
            textbox_compressed_estimated_time.Text = number_of_minutes_slower.ToString() + "-" + number_of_minutes.ToString() + " min at " + VarAC.format_sn_string(snr) + "dB";
        }

        /// <summary>
        /// Scales both sides by the same percentage, truncating toward zero and clamping each side
        /// to at least 1 px. Example: 1000x750 at 37% gives 370x277 (277.5 truncated); a 50x30
        /// image at 1% gives 0.5 and 0.3, which become 0 and are raised to 1x1.
        /// </summary>
        public static Image ResizeImage(Image image, int percentage)
        {
            int width = Math.Max(1, (int)(image.Width * percentage / 100.0));
            int height = Math.Max(1, (int)(image.Height * percentage / 100.0));

            Bitmap result = new Bitmap(width, height);

            // Draws the whole source stretched into the new bitmap; the using block disposes the
            // Graphics once drawing ends.
            using (Graphics g = Graphics.FromImage(result))
                g.DrawImage(image, 0, 0, width, height);

            return result;
        }

        /// <summary>
        /// Linear search over the installed codecs, matching each FormatID against the format's
        /// Guid. Returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)     // Gets an Encoder to convert between and image media type like jpg, png, gif, and bmp
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        private void button_show_original_MouseDown(object sender, MouseEventArgs e)
        {
            // While the button is held, the preview shows the untouched original, without any
            // stamped text.
            picturebox_image.Image = original_image;
        }

        private void button_show_original_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, the last compressed result is shown again; no recompression happens.
            picturebox_image.Image = compressed_image;
        }

        private void checkbox_add_mycallsign_CheckedChanged(object sender, EventArgs e)
        {
            // All three checkboxes route to one rebuild, so the stamped text always reflects every
            // box's current state.
            add_content_to_image();
        }

        private void checkbox_add_his_callsign_CheckedChanged(object sender, EventArgs e)
        {
            add_content_to_image();
        }

        private void checkbox_add_snr_reports_CheckedChanged(object sender, EventArgs e)
        {
            add_content_to_image();
        }

        /// <summary>
        /// Rebuilds the stamped copy from original_image on every change, so text never piles up
        /// from earlier stamps. With all boxes clear, the copy reverts to the plain original.
        /// </summary>
        private void add_content_to_image()
        {
            if (original_image == null)
            {
                return;     // No image loaded yet
            }

            if (checkbox_add_mycallsign.Checked || checkbox_add_his_callsign.Checked || checkbox_add_snr_reports.Checked)
            {
                original_image_with_text = (Image)(original_image.Clone());     // Start with a fresh copy of the original image for this current compression setting
                int image_height = original_image_with_text.Height;

                // Example: a 600 px high image gets a 60 px white band and a font size of 30. The
                // Font constructor treats that size as points, and the text is drawn 10 px in from
                // the top-left corner.
                int top_band_height = (int)(image_height * 0.1);  // Band covering the top 0.10 of the original_image 

                // Create graphics object and draw the band and text on it
                Graphics graphics = Graphics.FromImage(original_image_with_text);

                // Draw a white rectangle covering the top 10% of the image
                Rectangle band = new Rectangle(0, 0, original_image_with_text.Width, top_band_height);
                SolidBrush white_brush = new SolidBrush(Color.White);
                graphics.FillRectangle(white_brush, band);

                // Draw the text
                float font_size = (image_height * 0.05f);
                Font font = new Font("Arial", font_size);
                Brush brush = new SolidBrush(Color.Black);
                string output_text = "";
                if (checkbox_add_mycallsign.Checked)
                {
                    // The own callsign goes in first. The other station's callsign is then put in
                    // front of it, so the text reads with theirs, then "DE", then ours.
                    output_text = output_text + "DE " + VarAC.myfullcallsign;
                }
                // With no connected callsign the prefix is skipped; if only this box is ticked,
                // the band is drawn with no text.
                if (checkbox_add_his_callsign.Checked && VarAC.connected_to_fullcallsign != "")
                {
                    output_text = VarAC.connected_to_fullcallsign + " " + output_text;
                }
                if (checkbox_add_snr_reports.Checked)
                {
                    string his_sn_string = "";
                    string my_sn_string = "";
                    // A stored value of 9999 leaves that report blank, so the text can end with an
                    // empty "S:" or "R:".
                    if (VarAC.his_sn_first != 9999)
                    {
                        his_sn_string = VarAC.format_sn_string(VarAC.his_sn_first);
                    }
                    if (VarAC.my_sn_first != 9999)
                    {
                        my_sn_string = VarAC.format_sn_string(VarAC.my_sn_first);
                    }
                    output_text = output_text + " S:" + his_sn_string + " R:" + my_sn_string;
                }
                PointF point = new PointF(10.0f, 10.0f);
                graphics.DrawString(output_text, font, brush, point);

                // compress_image already fills the size and resolution boxes; the two lines after
                // it set the same text again.
                compress_image(original_image_with_text);
                textbox_compressed_size.Text = compressed_image_file_stream.Length.ToString("N0") + " Bytes";
                textbox_compressed_resolution.Text = compressed_image.Width.ToString() + " X " + compressed_image.Height.ToString();
            }
            else
            {
                original_image_with_text = (Image)(original_image.Clone());     // Drop any text added before
                // Compresses original_image directly, while later trackbar moves use the fresh
                // clone; both hold the same pixels.
                compress_image(original_image);
            }
        }

        /// <summary>
        /// Leaves VarAC.file_outgoing_path_original_uncompressed untouched, so the caller sends the
        /// file as originally chosen. send_file is set so closing does not count as a cancel.
        /// </summary>
        private void button_send_original_Click(object sender, EventArgs e)
        {
            send_file = true;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Sets the cancel flag directly; Form30_FormClosing would also set it, because
            // send_file is false.
            VarAC.send_file_image_compress_dialog_cancel_clicked = true;
            send_file = false;
            this.Close();
        }

        private void button_save_to_disk_Click(object sender, EventArgs e)
        {
            // Saves next to the source, keeping its extension before the suffix: "photo.png"
            // becomes "photo.png_resized.jpg". FileMode.Create overwrites an earlier save of the
            // same image. The button starts hidden and becomes visible only after LOAD IMAGE.
            string new_file_path = image_file_name_full_path + "_resized.jpg";
            using (FileStream dataout = new FileStream(new_file_path, FileMode.Create))
            {
                // Rewinds the stream so the copy starts at byte 0; after the copy, its position
                // sits at the end again.
                compressed_image_file_stream.Position = 0;  // Copy starting at the first byte of the stream instead of AFTER the last byte of string
                compressed_image_file_stream.CopyTo(dataout);
            }

            string heading = "Compressed image saved";
            string text = "Image was saved to disk as: " + new_file_path;
            MessageBox.Show(text, heading);
        }

        private void Form30_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the title-bar close button. Any close not
            // preceded by a send button counts as a cancel.
            if (send_file == false)
            {
                VarAC.send_file_image_compress_dialog_cancel_clicked = true;
            }
            // Cleared on every close, whatever the outcome.
            VarAC.image_shrinker_form_is_open = false;
        }

        /// <summary>
        /// Picks a different image and replaces the path, bytes and name before re-presenting it.
        /// Cancelling the file dialog leaves everything unchanged. used_during_send_file_sequence
        /// is not touched, so the send buttons keep their state from load.
        /// </summary>
        private void button_load_image_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd1 = new OpenFileDialog()
            {
                InitialDirectory = VarAC.file_outgoing_dir,     // Start of in the outgoing directory
                Title = "Select file to send",
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "Image file (*.jpg; *.jpeg; *.jpe; *.png; *.gif; *.bmp)|*.jpg; *.jpeg; *.jpe; *.png; *.gif; *.bmp",
                FilterIndex = 2,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };
            if (ofd1.ShowDialog() == DialogResult.OK)
            {
                image_file_name_full_path = ofd1.FileName;

                // The file is read whole into memory, like in the constructor, so the on-disk file
                // is not held open while the form runs.
                byte[] original_image_file_stream_as_byte_array = System.IO.File.ReadAllBytes(image_file_name_full_path);
                original_image_file_stream = new System.IO.MemoryStream(original_image_file_stream_as_byte_array);
                image_file_name = System.IO.Path.GetFileName(image_file_name_full_path);
                present_image_on_screen();
                // Saving is offered only for images loaded through this button.
                button_save_to_disk.Visible = true;
            }
        }
    }
}
