/*
 * Reads every datastream row with a non-empty file path from the SQLite database, newest first,
 * and shows each file that still exists on disk as a tile in a scrolling flow panel. Form42_Load
 * sets the icon, position, title and colours, then calls LoadImages, which fills the shared
 * image_list table and hands off to DisplayImages to build the tiles from it. is_image and
 * create_thumbnail each open the file with Image.FromFile, and between them they decide whether a
 * tile shows a scaled thumbnail or a document icon. Closing the form clears
 * VarAC.image_gallery_form_is_open.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace VarAC
{
    public partial class Form42 : Form
    {
        // Form42.cs contains form image gallery received pictures from contacts.
        // File paths are stored in database.
        
        public static int start_screen_position_x = 50;        
        /// <summary>
        /// These positions are static, so each new Form42 overwrites them for every instance;
        /// Form42_Load reads them back to place the window.
        /// </summary>
        public static int start_screen_position_y = 50;
        
        /// <summary>
        /// Filled by LoadImages and read by DisplayImages; it stays null if the query throws before
        /// the fill.
        /// </summary>
        public DataTable image_list;

        public Form42(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }

        private void Form42_Load(object sender, EventArgs e)
        {
            // When VarAC.software_id is 2, the resource icon replaces the icon set by the
            // designer.
            if (VarAC.software_id == 2)
            {
                Icon = Properties.Resources.app_icon_SafecomLink;
            }

            Location = new Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;

            // Localize window title, if localization file is available
            if (VarAC.ui_language_from_file)
            {
                IniFile ini_file = new IniFile(VarAC.ui_language_file_path);

                string localized_text = "";
                string context = "image_gallery_";

                // An empty result means no localized entry, so the designer title "Received
                // files/Images" is kept.
                localized_text = VarAC.get_localization_text(ini_file, context + "form_title");
                if (localized_text != "")
                {
                    this.Text = localized_text;
                }

            }

            this.BackColor = VarAC.color_background;

            LoadImages();
            
            ui_uplift.apply(this, null);
        }


        private void LoadImages()
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source = " + VarAC.db_file + ";"))
            {
                try
                {
                    connection.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                    connection.Open();

                    // Rows with a null or empty file_path are left out, and the descending order
                    // puts the newest file in the first tile.
                    string sql = @" select callsign, creation_time, file_path from datastream where file_path is not null and file_path != ''  order by creation_time desc";

                    // The adapter runs on a second connection built from the open one, and that
                    // second connection is disposed as soon as the table is filled.
                    using (var connection2 = new System.Data.SQLite.SQLiteConnection(connection))
                    {
                        System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(sql, connection2);
                        image_list = new DataTable();
                        adapter.Fill(image_list);
                    } // using

                    // The connection is closed before the tiles and thumbnails are built, so the
                    // database is not held open while files are read.
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }

                    // Because this call sits inside the try, an exception raised while building
                    // tiles reaches the same catch and is logged as a SQLite load error.
                    DisplayImages();

                }
                catch (Exception ex)
                {
                    VarAC.write_log("Error: unable to load images file paths from SQLite:" + ex.Message + Environment.NewLine + ex.StackTrace);
                    // The connection may already be closed here if the failure came after the
                    // close above.
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            } // using

        }


        private void DisplayImages()
        {
            // Clearing first means that calling this again rebuilds the gallery instead of
            // appending duplicate tiles.
            flowLayoutPanel_image_gallery.Controls.Clear();

            foreach (DataRow image_row in image_list.Rows)
            {
                string callsign = image_row["callsign"].ToString();
                string filepath = image_row["file_path"].ToString();
                // The time is converted to UTC before it is formatted, so the date shown is the
                // UTC calendar date, which can differ from the local date near midnight.
                DateTime date_time = Convert.ToDateTime(image_row["creation_time"]).ToUniversalTime();

                // The invariant culture gives an English three-letter month, a two-digit day and a
                // four-digit year whatever the UI language.
                string date_text = date_time.ToString("MMM dd, yyyy", CultureInfo.InvariantCulture);                

                string filename = "";

                Panel imagePanel = new Panel
                {
                    Size = new Size(250, 200),
                    Margin = new Padding(10),
                    BorderStyle = BorderStyle.FixedSingle
                };

                // A missing file produces no tile, only a log line.
                if (File.Exists(filepath))
                {

                    // PictureBox imageBox
                    PictureBox imageBox = new PictureBox
                    {
                        Image = Properties.Resources.Document,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Dock = DockStyle.Top,
                        Height = 120
                    };

                    // Create thumbnail
                    if (is_image(filepath))
                    {                        
                        // The document-icon box is replaced only for files that load as images;
                        // create_thumbnail reads the file again to scale it to the box's 120-pixel
                        // height.
                        imageBox = new PictureBox
                        {
                            Image = create_thumbnail(filepath, 120), // height 120px
                            SizeMode = PictureBoxSizeMode.Zoom,
                            Dock = DockStyle.Top,
                            Height = 120
                        };
                    }
                    

                    // Click handler image open to default viewer
                    imageBox.Click += (s, e) =>
                    {
                        // The file type is checked again on every click, so the file is reloaded
                        // each time; images go to show_image and other files go to open_link.
                        if (is_image(filepath))
                        {
                            VarAC.show_image(filepath, int.MinValue, int.MinValue);
                        }
                        else
                        {
                            VarAC.open_link(filepath);
                        }
                        
                    };

                    filename = Path.GetFileName(filepath);
                    // For example, a 30-character name becomes its first 25 characters plus "...",
                    // which is 28 characters.
                    if (filename.Length > 25)
                    {
                        filename = filename.Substring(0, 25) + "...";
                    }

                    // Label
                    Label label = new Label
                    {
                        Text = $"{filename}\n{callsign}, {date_text}",
                        BackColor = VarAC.color_background,
                        ForeColor = VarAC.color_foreground,
                        Dock = DockStyle.Bottom,
                        TextAlign = ContentAlignment.MiddleCenter,
                        AutoSize = false,
                        Height = 60
                    };

                    // Inside the 200-pixel-high panel, the image box docks at the top with 120
                    // pixels and the label docks at the bottom with 60 pixels.
                    imagePanel.Controls.Add(imageBox);
                    imagePanel.Controls.Add(label);
                    flowLayoutPanel_image_gallery.Controls.Add(imagePanel);

                } // if File exists
                else
                {
                    VarAC.write_log("Unable to load image to image gallery. File does not exists: " + filepath);
                }
            }
        }

        // Function to create a thumbnail with HighQuality resizing
        private Image create_thumbnail(string filePath, int desiredHeight)
        {
            // Load the image from file
            using (Image originalImage = Image.FromFile(filePath))
            {
                // Calculate the aspect ratio to maintain proportions
                int width = (int)(originalImage.Width * ((float)desiredHeight / originalImage.Height));

                // Create a blank bitmap with the desired width and height
                Bitmap resizedImage = new Bitmap(width, desiredHeight);

                // Use Graphics to draw the image with high quality resizing
                using (Graphics graphics = Graphics.FromImage(resizedImage))
                {
                    graphics.CompositingQuality = CompositingQuality.HighQuality;
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic; // Bicubic interpolation for better quality
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                        
                    // Draw the original image resized to the new dimensions
                    graphics.DrawImage(originalImage, 0, 0, width, desiredHeight);
                }

                // Return the resized image
                return resizedImage;
            }
        }


        // A simple method to check if the file is an image by attempting to load it
        private bool is_image(string filePath)
        {
            try
            {
                // Any file that Image.FromFile cannot decode throws an exception, which the catch
                // turns into false; the using block releases the file right after the test load.
                using (var img = Image.FromFile(filePath)) { }
                return true;
            }
            catch
            {
                return false;
            }
        }


        private void Form42_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The shared flag is cleared during FormClosing, before the form is disposed.
            VarAC.image_gallery_form_is_open = false;
        }

    } // public partial class Form42 : Form
} // namespace VarAC
