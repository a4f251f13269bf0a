/*
 * Shows the list of files offered by the BBS of the station the user is connected to, and lets the
 * user pick one to download. The form never talks to the station itself; all exchange goes through
 * shared VarAC fields. To ask for the list it sets bbs_list_request_in_progress and puts
 * tag_bbs_list_request into enqueue_message_from_other_form. A half-second timer then polls
 * bbs_refresh_file_list and the request flags, refills the grid from bbs_list_request_catalog and
 * updates the status label. Double-clicking a row passes that file name back through
 * bbs_download_file_name_from_other_form and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form50 : Form
    {
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so RefreshTimer_Tick can change controls
        /// directly. It is started in the constructor and stopped in Form50_FormClosing.
        /// </summary>
        private Timer refreshTimer;

        /// <summary>
        /// These are static, so every instance shares them, and the constructor overwrites them on
        /// each creation; Form50_Load moves the window here. For example, new Form50(300, 120)
        /// opens with its top-left corner at screen point (300, 120).
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Stays "ltr" unless the language file gives a value for bbs_direction. Only the value
        /// "rtl" changes anything: it sets right-to-left on the about label and adds RightAlign and
        /// RtlReading to every message box this form shows.
        /// </summary>
        private string direction = "ltr";

        /// <summary>
        /// These are the default English texts. Form50_Load replaces each one for which the
        /// language file returns a non-empty entry under "bbs_" plus the field's name.
        /// </summary>
        private string text_cant_get_file_on_cf_header = "You are on a calling frequency";
        private string text_cant_get_file_on_cf_details = "You cannot download BBS files on a calling frequency. Please QSY first.";

        private string status_files_retrieving_files_in_progress = "BBS files retrieval in progress…";
        private string status_files_retrieving_files_completed = "BBS files retrieval completed.";
        private string status_files_retrieving_files_completed_no_files = "Files retrieval completed. BBS is empty.";
        private string status_files_retrieving_files_rejected = "Retrieval rejected — station may not have a BBS or you’re not allowed.";
        private string messagebox_bbs_is_disabled_header = "Your BBS service is not active";
        private string messagebox_bbs_is_disabled_details = "You have not activated the BBS service. Enable it in Settings.";
        private string messagebox_bbs_directory_is_not_reachable_header = "BBS Directory Unavailable";
        private string messagebox_bbs_directory_is_not_reachable_details = "The configured BBS directory does not exist or cannot be accessed.\n\nPlease check the BBS directory path and make sure it is correct and accessible, then update it under Settings.";
        public string messagebox_bbs_file_list_can_not_open_header = "BBS file list is not available";
        public string messagebox_bbs_file_list_can_not_open_details = "The BBS file list displays the files available for download from the station you are currently connected to. It is shown only when:\n\n1. You are actively connected to a station that operates a BBS.\n\n2. You’re not on an official VarAC calling frequency.";


        /// <summary>
        /// The position is stored before InitializeComponent, and the timer is started here rather
        /// than in Load. Tick events only arrive while the thread's message loop runs.
        /// </summary>
        public Form50(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();

            refreshTimer = new Timer();
            refreshTimer.Interval = 500; // 500 ms = 0.5 sec
            refreshTimer.Tick += RefreshTimer_Tick;
            refreshTimer.Start();
        }

        /// <summary>
        /// Each tick does two things in order. It first rebuilds the grid if new list data was
        /// flagged, then sets the status text from the shared request flags. If no list has ever
        /// been requested, bbs_list_requested_time is MinValue and neither status branch applies,
        /// so the label keeps its designer text "---".
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // The flag is cleared only after the grid has been rebuilt. Each time it is set, the
            // next tick reloads the rows exactly once.
            if (VarAC.bbs_refresh_file_list)
            {
                load_bbs_file_list_to_datagridview();
                VarAC.bbs_refresh_file_list = false;
            }

            if (VarAC.bbs_list_request_in_progress)
            {
                label_bbs_files_status.Text = status_files_retrieving_files_in_progress;
            }
            else
            {
                if (VarAC.bbs_list_request_rejected)
                {
                    label_bbs_files_status.Text = status_files_retrieving_files_rejected;
                }
                else // completed
                {
                    // This branch sets the completed text: the normal completed message when the
                    // catalog has, say, 3 entries, and the empty-BBS message when it has 0. It
                    // also enables the refresh button again, which button_inquire_bbs_files_Click
                    // disabled.
                    if ((VarAC.bbs_list_requested_time != DateTime.MinValue) && (!VarAC.bbs_list_request_in_progress))
                    {
                        if (VarAC.bbs_list_request_catalog.Count > 0)
                        {
                            label_bbs_files_status.Text = status_files_retrieving_files_completed;
                        }
                        else // bbs are empty
                        {
                            label_bbs_files_status.Text = status_files_retrieving_files_completed_no_files;
                        }
                        button_inquire_bbs_files.Enabled = true;
                    }
                }
            }
        }



        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void Form50_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared open flag so that code outside this form reading
            // bbs_file_list_is_open sees that the list window is gone.
            VarAC.bbs_file_list_is_open = false;
            // A closed window's timer would tick on in the console's loop and refill this grid.
            refreshTimer.Stop();
        }

        private void Form50_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2) this.Icon = Properties.Resources.app_icon_FenrevoLink;   // Fenrevo customization
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            // TopMost keeps the file list above the application's other windows while it is open.
            this.TopMost = true;

            // Load localized texts
            if (VarAC.ui_language_from_file)
            {
                IniFile MyIni = new IniFile(VarAC.ui_language_file_path);
                string localization_text = "";

                // Every language key is this prefix plus a field or control name, e.g.
                // "bbs_button_close" for the CLOSE button. An empty lookup result leaves the
                // default text in place.
                string form_name = "bbs_";

                localization_text = VarAC.get_localization_text(MyIni, form_name + "direction");
                if (localization_text != "") { direction = localization_text; }


                localization_text = VarAC.get_localization_text(MyIni, form_name + "form_title");
                if (localization_text != "") { this.Text = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "label_about_bbs_file_list");
                if (localization_text != "") { label_about_bbs_file_list.Text = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "label_bbs_files_status_header");
                if (localization_text != "") { label_bbs_files_status_header.Text = localization_text; }

                // These status strings are only stored here. RefreshTimer_Tick reads them later,
                // so a translated text takes effect on the next tick.
                localization_text = VarAC.get_localization_text(MyIni, form_name + "status_files_retrieving_files_in_progress");
                if (localization_text != "") { status_files_retrieving_files_in_progress = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "status_files_retrieving_files_completed");
                if (localization_text != "") { status_files_retrieving_files_completed = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "status_files_retrieving_files_completed_no_files");
                if (localization_text != "") { status_files_retrieving_files_completed_no_files = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "status_files_retrieving_files_rejected");
                if (localization_text != "") { status_files_retrieving_files_rejected = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "button_close");
                if (localization_text != "") { button_close.Text = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "button_inquire_bbs_files");
                if (localization_text != "") { button_inquire_bbs_files.Text = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "button_my_bbs_files");
                if (localization_text != "") { button_my_bbs_files.Text = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "table_column_file_name");
                if (localization_text != "") { datagridview_bbs_file_list.Columns["bbs_file_name"].HeaderText = localization_text; }
                localization_text = VarAC.get_localization_text(MyIni, form_name + "table_column_creation_time");
                if (localization_text != "") { datagridview_bbs_file_list.Columns["bbs_file_creation_time"].HeaderText = localization_text; }
                localization_text = VarAC.get_localization_text(MyIni, form_name + "table_column_size_bytes");
                if (localization_text != "") { datagridview_bbs_file_list.Columns["bbs_file_size_bytes"].HeaderText = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "text_cant_get_file_on_cf_header");
                if (localization_text != "") { 
                    text_cant_get_file_on_cf_header = localization_text;
                }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "text_cant_get_file_on_cf_details");
                if (localization_text != "") { text_cant_get_file_on_cf_details = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_is_disabled_header");
                if (localization_text != "") { messagebox_bbs_is_disabled_header = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_is_disabled_details");
                if (localization_text != "") { messagebox_bbs_is_disabled_details = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_directory_is_not_reachable_header");
                if (localization_text != "") { messagebox_bbs_directory_is_not_reachable_header = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_directory_is_not_reachable_details");
                if (localization_text != "") { messagebox_bbs_directory_is_not_reachable_details = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_file_list_can_not_open_header");
                if (localization_text != "") { messagebox_bbs_file_list_can_not_open_header = localization_text; }

                localization_text = VarAC.get_localization_text(MyIni, form_name + "messagebox_bbs_file_list_can_not_open_details");
                if (localization_text != "") { messagebox_bbs_file_list_can_not_open_details = localization_text; }


                // Only the about label is switched to right-to-left; the other controls keep their
                // layout.
                if (direction == "rtl")
                {
                    label_about_bbs_file_list.RightToLeft = RightToLeft.Yes;
                }


            }


            // Theme colors from the shared settings. The close button uses the set2 background,
            // while the two action buttons use set1.
            this.BackColor = VarAC.color_background;

            label_about_bbs_file_list.ForeColor = VarAC.color_foreground;
            label_about_bbs_file_list.BackColor = VarAC.color_background;

            label_bbs_files_status_header.ForeColor = VarAC.color_foreground;
            label_bbs_files_status_header.BackColor = VarAC.color_background;

            label_bbs_files_status.ForeColor = VarAC.color_foreground;
            label_bbs_files_status.BackColor = VarAC.color_background;


            button_inquire_bbs_files.ForeColor = VarAC.color_button_enabled_foreground;
            button_inquire_bbs_files.BackColor = VarAC.color_button_set1_background;
            button_inquire_bbs_files.FlatStyle = VarAC.button_style;

            button_my_bbs_files.ForeColor = VarAC.color_button_enabled_foreground;
            button_my_bbs_files.BackColor = VarAC.color_button_set1_background;
            button_my_bbs_files.FlatStyle = VarAC.button_style;

            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;


            datagridview_bbs_file_list.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_bbs_file_list.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_bbs_file_list.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_bbs_file_list.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_bbs_file_list.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_bbs_file_list.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_bbs_file_list.BackgroundColor = VarAC.color_background;


            // Sends the list request automatically only on the first opening while connected. This
            // form reads bbs_list_requested_time but never sets it, so once it holds a value,
            // later openings send no request and the user must press refresh.
            if ((VarAC.bbs_list_requested_time == DateTime.MinValue) && (VarAC.connected_to_station == true))
            {
                // The gatehring_freqs values are copied into a List<long> and compared for exact
                // equality with current_freq. A frequency equal to one entry counts as a calling
                // frequency; one that differs by a single unit does not.
                bool using_calling_frequency = new List<long>(VarAC.gatehring_freqs).Any(current_freq => current_freq.Equals(VarAC.current_freq));
                if (using_calling_frequency == false)
                {
                   // in_progress is set before the tag is queued, so the next tick already shows
                   // the in-progress text. Unlike the refresh click, this path leaves the refresh
                   // button enabled.
                   VarAC.bbs_list_request_in_progress = true;
                   VarAC.enqueue_message_from_other_form = VarAC.tag_bbs_list_request;
                }
            }

            // UI Position Uplift: reads, applies saved/default form size, creates a built-in "Reset UI Position" button
            ui_uplift.apply(this, button_inquire_bbs_files);
        }




        /// <summary>
        /// Clears the grid before adding rows so a repeated refresh does not duplicate entries.
        /// Each catalog tuple becomes one row. The creation time is formatted as yyyy-MM-dd,
        /// dropping the time of day. The size stays numeric so it can be compared against the
        /// incoming size limit.
        /// </summary>
        private void load_bbs_file_list_to_datagridview()
        {
            datagridview_bbs_file_list.Rows.Clear();

            // Loop through Tuple list
            foreach (var item in VarAC.bbs_list_request_catalog)
            {
                // item.Item1 = filename
                // item.Item2 = creation time (DateTime)
                // item.Item3 = file size
                int rowIndex = datagridview_bbs_file_list.Rows.Add(item.Item1, item.Item2.ToString("yyyy-MM-dd"), item.Item3);
                // Highlight the "File Size" cell if file size exceeds the allowed incoming file size
                if (item.Item3 > VarAC.file_incoming_file_size_limit)
                {
                    // The test is strictly greater than. With a limit of 100000, a size of 100001
                    // is painted red on white text, while exactly 100000 is not.
                    datagridview_bbs_file_list.Rows[rowIndex].Cells["bbs_file_size_bytes"].Style.BackColor = System.Drawing.Color.Red;
                    datagridview_bbs_file_list.Rows[rowIndex].Cells["bbs_file_size_bytes"].Style.ForeColor = System.Drawing.Color.White;
                }
            }
        }



        /// <summary>
        /// Only a data row (RowIndex of 0 or more; the header is -1) while connected leads
        /// anywhere. On a calling frequency it shows a warning and keeps the form open; otherwise
        /// it passes the file name on and closes. A header double-click while connected does
        /// nothing. Not being connected shows a notice. Any exception is only written to the log,
        /// so the form stays open.
        /// </summary>
        private void datagridview_bbs_file_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if ((e.RowIndex >= 0) && (VarAC.connected_to_station == true)) // NOT the header row
                {
                    bool using_calling_frequency = new List<long>(VarAC.gatehring_freqs).Any(current_freq => current_freq.Equals(VarAC.current_freq));
                    if (using_calling_frequency)
                    {
                        string messageBoxCaption = this.text_cant_get_file_on_cf_header; // "You are on a calling frequency"; // Window title
                        string messageBoxText = this.text_cant_get_file_on_cf_details;   // "You cannot download BBS files on a calling frequency. Please QSY first."

                        if (direction == "rtl")
                        {
                            MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messageBoxText, messageBoxCaption);
                        }

                    }
                    else
                    {
                        int clickedRowIndex = e.RowIndex;
                        // Cells[0] indexes the Columns collection, which holds bbs_file_name
                        // first. Users may reorder columns, but that changes only the display
                        // order, so this still reads the file name.
                        string str1 = datagridview_bbs_file_list.Rows[clickedRowIndex].Cells[0].Value.ToString();
                        // This form starts no download; it only leaves the name in the shared
                        // field and closes.
                        VarAC.bbs_download_file_name_from_other_form = str1; // here we pass the file name to the file_download loop
                        Close();
                    }
                }
                else if (VarAC.connected_to_station == false)
                {
                    // Unlike the other messages, these texts are fixed and are not taken from the
                    // language file.
                    string messageBoxCaption = "Operation can not be performed now";
                    string messageBoxText = "You are currently not connected.";
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log($"Error: double-click on a bbs download file: {ex.Message}" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Applies the same connection and calling-frequency check as Form50_Load, but ignores
        /// bbs_list_requested_time, so a refresh can be sent any number of times.
        /// </summary>
        private void button_inquire_bbs_files_Click(object sender, EventArgs e)
        {
            bool using_calling_frequency = new List<long>(VarAC.gatehring_freqs).Any(current_freq => current_freq.Equals(VarAC.current_freq));

            if ((VarAC.connected_to_station == false) || (using_calling_frequency == true)) {
                string messageBoxCaption = this.messagebox_bbs_file_list_can_not_open_header; // "BBS file list is not available"; // Window title
                string messageBoxText = this.messagebox_bbs_file_list_can_not_open_details;   // "The BBS file list displays the files available for download from the station you are currently connected to. It is shown only when:\n\n1. You are actively connected to a station that operates a BBS.\n\n2. You’re not on an official VarAC calling frequency."

                if (direction == "rtl")
                {
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(messageBoxText, messageBoxCaption);
                }

            }
            else
            {
                // The button stays disabled until RefreshTimer_Tick reaches the completed branch,
                // which keeps a second request from being queued while one is pending.
                button_inquire_bbs_files.Enabled = false;
                VarAC.bbs_list_request_in_progress = true;
                VarAC.enqueue_message_from_other_form = VarAC.tag_bbs_list_request;
            }
        }

        /// <summary>
        /// Opens the local BBS folder with the system shell. Both feature_bbs and bbs_enabled must
        /// be true; otherwise the disabled-service message is shown.
        /// </summary>
        private void button_my_bbs_files_Click(object sender, EventArgs e)
        {
            if ((VarAC.feature_bbs == true) && (VarAC.bbs_enabled == true))
            {
                // Directory.Exists also returns false for a path that exists but cannot be
                // accessed, so both cases lead to the same unavailable-directory message.
                if (Directory.Exists(VarAC.bbs_dir))
                {
                    System.Diagnostics.Process.Start(VarAC.bbs_dir);
                }
                else
                {
                    string messageBoxCaption = this.messagebox_bbs_directory_is_not_reachable_header; // "BBS Directory Unavailable"; // Window title
                    string messageBoxText = this.messagebox_bbs_directory_is_not_reachable_details;   // "The configured BBS directory does not exist or cannot be accessed.\n\nPlease check the BBS directory path and make sure it is correct and accessible, then update it under Settings."

                    if (direction == "rtl")
                    {
                        MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(messageBoxText, messageBoxCaption);
                    }
                }
            }
            else
            {
                string messageBoxCaption = this.messagebox_bbs_is_disabled_header; // "Your BBS service is not active"; // Window title
                string messageBoxText = this.messagebox_bbs_is_disabled_details;   // "You have not activated the BBS service. Enable it in Settings."

                if (direction == "rtl")
                {
                    MessageBox.Show(messageBoxText, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(messageBoxText, messageBoxCaption);
                }
            }
        }



    }
}
