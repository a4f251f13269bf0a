/*
 * Shows a window of request buttons. A click appends a request tag to one of two shared static
 * fields: enqueue_message_from_other_form for a connected partner in "QSO" mode, or
 * broadcast_message_from_other_form in "BROADCAST" mode. The constructor stores the mode and start
 * position. Load then restores the close-after-request setting from the INI file, applies
 * localized text and right-to-left settings, disables requests whose shared used flag is already
 * set, colors the controls and hides controls the mode does not offer. Every QSO-mode request
 * handler except the callsign one calls check_currently_connected first and sends nothing when it
 * returns false. The static inquire_close_upon_inquiry flag, mirrored by the checkbox and the INI
 * key CloseInquireUponInquiry, decides whether a sent request also closes the window, and
 * FormClosing clears inquire_is_open.
 */
using System;
using System.Drawing;
using System.IO.Pipes;
using System.Windows.Forms;
using static VarAC.VarAC;

namespace VarAC
{
    public partial class Form38 : Form
    {
        // Position of the window when VarAC starts
        public static int start_screen_position_x = 50;
        /// <summary>
        /// Static, so the position written by the latest constructor is shared by every instance;
        /// the 50, 50 defaults hold only until a constructor runs.
        /// </summary>
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Shared close-after-request switch. Load overwrites it from the INI file, and the
        /// checkbox handler keeps it in step with the checkbox, so this false start value lasts
        /// only until the first Load.
        /// </summary>
        public static bool inquire_close_upon_inquiry = false;

        /// <summary>
        /// Mode from the constructor. "QSO" and "BROADCAST" pick the branches in Load and in each
        /// click handler. Any other value keeps every control visible, but every request handler
        /// then falls into its default case and sends nothing.
        /// </summary>
        string inquire_type = "QSO";
        /// <summary>
        /// Stays "ltr" unless the localization file gives another value. Only "rtl" changes
        /// behavior: in Load it sets RightToLeft on the controls, and it switches the message boxes
        /// to right-aligned, right-to-left reading.
        /// </summary>
        string direction = "ltr";


        /// <summary>
        /// Stores the position and mode before building the controls. The position goes into the
        /// static fields, so the last value given is what Load places the window at.
        /// </summary>
        public Form38(int screen_position_x, int screen_position_y, string var_inquire_type)
        {
            // Initializing the screen position variables to the default values
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            inquire_type = var_inquire_type;

            // Controls and their event handlers exist only after this call. All mode-dependent
            // setup waits for Load, which runs when the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown. The order matters: localization may set
        /// direction, which later message boxes read. The BROADCAST branch near the end also
        /// changes the checkbox after the INI value has been applied, so it overrides the stored
        /// setting.
        /// </summary>
        private void Form38_Load(object sender, System.EventArgs e)
        {
            // Fenrevo Link
            if (software_id == 2)
            {
                // Any other software_id keeps the icon that InitializeComponent loaded from the
                // form's resources.
                this.Icon = global::VarAC.Properties.Resources.app_icon_FenrevoLink;
            }

            // Setting the default location to that in the previous session of this window
            // or the default location defined above when it is the first session.
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);

            // Keeping this window always on top
            this.TopMost = true;


            IniFile MyIni = new IniFile(varac_ini_file);

            // Reads key CloseInquireUponInquiry from section QSO, the same key and section the
            // checkbox handler writes. The comparison is exact, so only "ON" turns the option on;
            // "OFF", "on" or any other text leaves it off.
            string ini_content = MyIni.Read("CloseInquireUponInquiry", "QSO");
            if (ini_content == "ON")
            {
                // Moving Checked from its designer default of false to true raises CheckedChanged.
                // That handler sets the same flag and writes "ON" back, so the INI value ends
                // unchanged.
                checkbox_close_upon_inquiry.Checked = true;
                inquire_close_upon_inquiry = true;
            }
            else
            {
                // Checked is already false from the designer, so no CheckedChanged event fires and
                // the INI file is not written.
                checkbox_close_upon_inquiry.Checked = false;
                inquire_close_upon_inquiry = false;
            }

            if (inquire_close_upon_inquiry == true)
            {
                checkbox_close_upon_inquiry.Checked = true;
            }
            else
            {
                checkbox_close_upon_inquiry.Checked = false;
            }

            // Corrects the layout for rtl languages
            if (ui_language_from_file == true)
            {
                // Reached only when the UI language comes from a file. Otherwise every control
                // keeps its designer text and direction stays "ltr".
                IniFile localization_ini = new IniFile(ui_language_file_path);
                string text;
                // Each key below is this prefix plus a control name, e.g. inquire_button_snr for
                // button_snr, looked up in the file at ui_language_file_path.
                string section = "inquire_";
                direction = "ltr";

                // Loads title from localization file
                text = get_localization_text(localization_ini, section + "form_title");
                // An empty result keeps the designer text, so a localization file may translate
                // only some of the controls.
                if (text != "")
                {
                    this.Text = text;
                }

                // Loads direction from localization file
                text = get_localization_text(localization_ini, section + "direction");
                // Any non-empty value is stored. Because the check below is an exact,
                // case-sensitive match, a value such as "RTL" is kept but behaves like ltr.
                if (text != "")
                {
                    direction = text;
                }

                // Only the RightToLeft property changes here; no Location is altered. The
                // left-column buttons and right-column labels therefore keep their designer
                // places.
                if (direction == "rtl")
                {
                    label_header.RightToLeft = RightToLeft.Yes;

                    button_snr.RightToLeft = RightToLeft.Yes;
                    label_snr.RightToLeft = RightToLeft.Yes;
                    button_info.RightToLeft = RightToLeft.Yes;
                    label_info.RightToLeft = RightToLeft.Yes;
                    button_locator.RightToLeft = RightToLeft.Yes;
                    button_gps.RightToLeft = RightToLeft.Yes;
                    button_lhp_all.RightToLeft = RightToLeft.Yes;
                    button_lhp_callsign.RightToLeft = RightToLeft.Yes;
                    label_lhp_or.RightToLeft = RightToLeft.Yes;
                    textbox_lhp_callsign.RightToLeft = RightToLeft.Yes;
                    label_locator.RightToLeft = RightToLeft.Yes;
                    button_lhp.RightToLeft = RightToLeft.Yes;
                    label_lhp.RightToLeft = RightToLeft.Yes;
                    button_frequency_scheduler.RightToLeft = RightToLeft.Yes;
                    label_frequency_scheduler.RightToLeft = RightToLeft.Yes;
                    button_version.RightToLeft = RightToLeft.Yes;
                    label_version.RightToLeft = RightToLeft.Yes;
                    button_parked_vmail_peeking.RightToLeft = RightToLeft.Yes;
                    label_parked_vmail_peeking.RightToLeft = RightToLeft.Yes;
                    button_last_connections_peeking.RightToLeft = RightToLeft.Yes;
                    label_last_connections_peeking.RightToLeft = RightToLeft.Yes;
                    button_email_gateway_address.RightToLeft = RightToLeft.Yes;
                    label_email_gateway_address.RightToLeft = RightToLeft.Yes;

                    // The footnote label and CLOSE button are included so the bottom row reads the
                    // same way as the request rows above.
                    label_ask_only_once.RightToLeft = RightToLeft.Yes;
                    button_close.RightToLeft = RightToLeft.Yes;
                }

                // Loads form components text from localization file
                text = get_localization_text(localization_ini, section + "label_header");
                if (text != "")
                {
                    label_header.Text = text;
                }
                // Every control follows the same read-then-assign pattern. A control added to the
                // form needs its own key here and, for right-to-left use, its own RightToLeft line
                // above.
                text = get_localization_text(localization_ini, section + "button_snr");
                if (text != "")
                {
                    button_snr.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_snr");
                if (text != "")
                {
                    label_snr.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_info");
                if (text != "")
                {
                    button_info.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_info");
                if (text != "")
                {
                    label_info.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_locator");
                if (text != "")
                {
                    button_locator.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_gps");
                if (text != "")
                {
                    button_gps.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_locator");
                if (text != "")
                {
                    label_locator.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_lhp");
                if (text != "")
                {
                    button_lhp.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_lhp_all");
                if (text != "")
                {
                    button_lhp_all.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_lhp_callsign");
                if (text != "")
                {
                    button_lhp_callsign.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_lhp_or");
                if (text != "")
                {
                    label_lhp_or.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_lhp");
                if (text != "")
                {
                    label_lhp.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_frequency_scheduler");
                if (text != "")
                {
                    button_frequency_scheduler.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_frequency_scheduler");
                if (text != "")
                {
                    label_frequency_scheduler.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_version");
                if (text != "")
                {
                    button_version.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_version");
                if (text != "")
                {
                    label_version.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_parked_vmail_peeking");
                if (text != "")
                {
                    button_parked_vmail_peeking.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_parked_vmail_peeking");
                if (text != "")
                {
                    label_parked_vmail_peeking.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_last_connections_peeking");
                if (text != "")
                {
                    button_last_connections_peeking.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_last_connections_peeking");
                if (text != "")
                {
                    label_last_connections_peeking.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_ask_only_once");
                if (text != "")
                {
                    label_ask_only_once.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_close");
                if (text != "")
                {
                    button_close.Text = text;
                }
                text = get_localization_text(localization_ini, section + "checkbox_close_upon_inquiry");
                if (text != "")
                {
                    checkbox_close_upon_inquiry.Text = text;
                }
                text = get_localization_text(localization_ini, section + "button_email_gateway_address");
                if (text != "")
                {
                    button_email_gateway_address.Text = text;
                }
                text = get_localization_text(localization_ini, section + "label_email_gateway_address");
                if (text != "")
                {
                    label_email_gateway_address.Text = text;
                }
            }

            // These shared flags outlive the window, so a one-time request made in an earlier
            // instance still disables its button when the form is reopened.
            // last_heard_peeking_used disables only the ALL button, which leaves the callsign
            // query open.
            if (last_heard_peeking_used == true)
            {
                button_lhp_all.Enabled = false;
            }
            if (parking_schedule_peeking_used == true)
            {
                button_frequency_scheduler.Enabled = false;
            }
            if (vmail_relay_peeking_used == true)
            {
                button_parked_vmail_peeking.Enabled = false;
            }
            if (last_connections_peeking_used == true)
            {
                button_last_connections_peeking.Enabled = false;
            }
            if (email_gateway_address_request_used == true)
            {
                button_email_gateway_address.Enabled = false;
            }

            // Color section for this window

            // Windows color section
            this.BackColor = color_background;

            // Button section
            button_snr.ForeColor = color_button_enabled_foreground;
            // Request buttons use the set1 background, while CLOSE below uses set2, so CLOSE
            // stands apart from the requests.
            button_snr.BackColor = color_button_set1_background;
            button_snr.FlatStyle = button_style;

            button_info.ForeColor = color_button_enabled_foreground;
            button_info.BackColor = color_button_set1_background;
            button_info.FlatStyle = button_style;

            button_locator.ForeColor = color_button_enabled_foreground;
            button_locator.BackColor = color_button_set1_background;
            button_locator.FlatStyle = button_style;

            button_gps.ForeColor = color_button_enabled_foreground;
            button_gps.BackColor = color_button_set1_background;
            button_gps.FlatStyle = button_style;

            button_lhp.ForeColor = color_button_enabled_foreground;
            button_lhp.BackColor = color_button_set1_background;
            button_lhp.FlatStyle = button_style;

            button_lhp_all.ForeColor = color_button_enabled_foreground;
            button_lhp_all.BackColor = color_button_set1_background;
            button_lhp_all.FlatStyle = button_style;

            button_lhp_callsign.ForeColor = color_button_enabled_foreground;
            button_lhp_callsign.BackColor = color_button_set1_background;
            button_lhp_callsign.FlatStyle = button_style;

            button_frequency_scheduler.ForeColor = color_button_enabled_foreground;
            button_frequency_scheduler.BackColor = color_button_set1_background;
            button_frequency_scheduler.FlatStyle = button_style;

            button_version.ForeColor = color_button_enabled_foreground;
            button_version.BackColor = color_button_set1_background;
            button_version.FlatStyle = button_style;

            button_snr.ForeColor = color_button_enabled_foreground;
            button_snr.BackColor = color_button_set1_background;
            button_snr.FlatStyle = button_style;

            button_parked_vmail_peeking.ForeColor = color_button_enabled_foreground;
            button_parked_vmail_peeking.BackColor = color_button_set1_background;
            button_parked_vmail_peeking.FlatStyle = button_style;

            button_last_connections_peeking.ForeColor = color_button_enabled_foreground;
            button_last_connections_peeking.BackColor = color_button_set1_background;
            button_last_connections_peeking.FlatStyle = button_style;

            button_email_gateway_address.ForeColor = color_button_enabled_foreground;
            button_email_gateway_address.BackColor = color_button_set1_background;
            button_email_gateway_address.FlatStyle = button_style;

            button_close.ForeColor = color_button_enabled_foreground;
            button_close.BackColor = color_button_set2_background;
            button_close.FlatStyle = button_style;

            // label section
            textbox_lhp_callsign.ForeColor = color_foreground;
            // The callsign box takes the window colors. It stays hidden until the LAST HEARD
            // PEEKING button is clicked.
            textbox_lhp_callsign.BackColor = color_background;


            label_header.ForeColor = color_foreground;
            label_header.BackColor = color_background;

            label_snr.ForeColor = color_foreground;
            label_snr.BackColor = color_background;

            label_info.ForeColor = color_foreground;
            label_info.BackColor = color_background;

            label_locator.ForeColor = color_foreground;
            label_locator.BackColor = color_background;

            label_lhp.ForeColor = color_foreground;
            label_lhp.BackColor = color_background;

            label_lhp_or.ForeColor = color_foreground;
            label_lhp_or.BackColor = color_background;

            label_frequency_scheduler.ForeColor = color_foreground;
            label_frequency_scheduler.BackColor = color_background;

            label_version.ForeColor = color_foreground;
            label_version.BackColor = color_background;

            label_parked_vmail_peeking.ForeColor = color_foreground;
            label_parked_vmail_peeking.BackColor = color_background;

            label_last_connections_peeking.ForeColor = color_foreground;
            label_last_connections_peeking.BackColor = color_background;

            label_ask_only_once.ForeColor = color_foreground;
            label_ask_only_once.BackColor = color_background;

            label_email_gateway_address.ForeColor = color_foreground;
            label_email_gateway_address.BackColor = color_background;

            // checkbox section
            checkbox_close_upon_inquiry.ForeColor = color_foreground;
            checkbox_close_upon_inquiry.BackColor = color_background;


            // Do things in organizing elements for a ledger call
            switch (inquire_type)
            {
                // QSO keeps every control as laid out in the designer.
                case "QSO":
                    break;
                // Hides info, SNR, scheduler, parked VMail and last connections. The request
                // buttons left visible, LOCATOR, GPS, the last-heard button, VERSION and EMAIL
                // GATEWAY ADDRESS, each have a BROADCAST branch in their click handlers.
                case "BROADCAST":
                    // Typical ledger call things:
                    button_info.Visible = false;
                    label_info.Visible = false;
                    button_snr.Visible = false;
                    label_snr.Visible = false;
                    button_frequency_scheduler.Visible = false;
                    label_frequency_scheduler.Visible = false;
                    button_parked_vmail_peeking.Visible = false;
                    label_parked_vmail_peeking.Visible = false;
                    button_last_connections_peeking.Visible = false;
                    label_last_connections_peeking.Visible = false;
                    // Forcing the checkbox on makes every broadcast request close the window. If
                    // it was off, the change raises CheckedChanged, which sets
                    // inquire_close_upon_inquiry and writes ON to the INI file. A later QSO-mode
                    // Load therefore also reads the option as on.
                    checkbox_close_upon_inquiry.Checked = true;
                    // Hidden so the option cannot be switched off again in this mode.
                    checkbox_close_upon_inquiry.Visible = false;
                    break;
                default:
                    break;
            }

            ui_uplift.apply(this, null); // Applying user selected interface font size
        }

        /// <summary>
        /// Returns connected_to_station as it stands. When it is false, it first shows a modal
        /// prompt, so callers only need to stop on false.
        /// </summary>
        public bool check_currently_connected()
        {
            // Check if currently connected first. If not, inform the user.
            if (connected_to_station == false)
            {
                string message = "Connect someone first";
                string info = "You must connect to someone first to inquire information.";

                // Uses the direction chosen in Load. The title and text shown are the English
                // strings above, not values from the localization file.
                if (direction == "rtl")
                {
                    MessageBox.Show(info, message, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(info, message);
                }
            }

            return connected_to_station;
        }

        /// <summary>
        /// Public, while the other click handlers are private. In QSO mode it queues the SNR
        /// request only when connected. Its BROADCAST branch skips the connection check, though
        /// Load hides this button in that mode.
        /// </summary>
        public void button_snr_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    // On false the prompt has already been shown, so break leaves the switch with
                    // nothing sent and the window still open.
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    // Sending SNR inquire command to the connected station
                    enqueue_message_from_other_form += tag_snr_request;

                    // Closing fires FormClosing, which clears inquire_is_open. The tag already
                    // added to the static field is not affected by the close.
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                case "BROADCAST":
                    // Sending SNR inquire command to the channel
                    broadcast_message_from_other_form += tag_snr_request;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// QSO only: Load hides this button in BROADCAST mode, and that mode falls into the default
        /// case and sends nothing.
        /// </summary>
        private void button_info_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    // Sending info inquire command to the connected station
                    enqueue_message_from_other_form += tag_info;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends nothing itself. It swaps the wide button for the smaller controls that the
        /// designer places over the same spot, and the actual request is then made by ALL or
        /// CALLSIGN.
        /// </summary>
        private void button_lhp_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    // QSO mode offers both the full list and a single-callsign query, joined by
                    // the "or" label.
                    button_lhp.Visible = false;
                    button_lhp_all.Visible = true;
                    button_lhp_callsign.Visible = true;
                    label_lhp_or.Visible = true;
                    textbox_lhp_callsign.Visible = true;
                    textbox_lhp_callsign.Focus();
                    break;
                case "BROADCAST":
                    // BROADCAST mode offers only the callsign query; ALL and the "or" label stay
                    // hidden, and no connection check is made.
                    button_lhp.Visible = false;
                    button_lhp_all.Visible = false;
                    button_lhp_callsign.Visible = true;
                    label_lhp_or.Visible = false;
                    textbox_lhp_callsign.Visible = true;
                    textbox_lhp_callsign.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets parking_schedule_peeking_used after queueing but leaves this button enabled. The
        /// flag disables the button only when Load runs again in a new instance.
        /// </summary>
        private void button_frequency_scheduler_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    enqueue_message_from_other_form += tag_parking_scheduled_peaking_request;

                    parking_schedule_peeking_used = true;
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Offered in both modes. The BROADCAST branch skips the connection check and sets no used
        /// flag, so it can be sent repeatedly.
        /// </summary>
        private void button_version_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    enqueue_message_from_other_form += tag_version;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                case "BROADCAST":
                    broadcast_message_from_other_form += tag_version;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Runs however the form closes: CLOSE, close-after-request or the title bar.
        /// inquire_is_open is cleared on every one of these paths.
        /// </summary>
        private void Form38_FormClosing(object sender, FormClosingEventArgs e)
        {
            inquire_is_open = false;
        }

        /// <summary>
        /// One-time request. It sets vmail_relay_peeking_used and disables the button at once, so
        /// neither this window nor a reopened one offers it again while the flag stays set.
        /// </summary>
        private void button_parked_vmail_peeking_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    enqueue_message_from_other_form += tag_vmail_relay_peeking;
                    vmail_relay_peeking_used = true;
                    button_parked_vmail_peeking.Enabled = false;
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same one-time pattern as parked VMail, using last_connections_peeking_used and its own
        /// button.
        /// </summary>
        private void button_last_connections_peeking_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }

                    enqueue_message_from_other_form += tag_emcomm_last_connected_peeking_request;
                    last_connections_peeking_used = true;
                    button_last_connections_peeking.Enabled = false;
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on every Checked change, both user clicks and Load's own assignments. Each state is
        /// saved at once as ON or OFF under key CloseInquireUponInquiry in section QSO.
        /// </summary>
        private void checkbox_close_upon_inquiry_CheckedChanged(object sender, EventArgs e)
        {
            IniFile MyIni = new IniFile(varac_ini_file);

            if (checkbox_close_upon_inquiry.Checked == true)
            {
                inquire_close_upon_inquiry = true;
                MyIni.Write("CloseInquireUponInquiry", "ON", "QSO");
            }
            else
            {
                inquire_close_upon_inquiry = false;
                MyIni.Write("CloseInquireUponInquiry", "OFF", "QSO");
            }
        }

        /// <summary>
        /// Same shape as the GPS handler but sends tag_request_locator. BROADCAST needs no
        /// connection and sets no flag.
        /// </summary>
        private void button_locator_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }
                    // Sending locator inquire command to the connected station
                    enqueue_message_from_other_form += tag_request_locator;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                case "BROADCAST":
                    // Sending locator inquire command to the channel
                    broadcast_message_from_other_form += tag_request_locator;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ALL becomes visible only through the QSO branch of button_lhp_Click, so only QSO mode
        /// reaches this handler in practice.
        /// </summary>
        private void button_lhp_all_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }
                    enqueue_message_from_other_form += tag_last_heard_peeking_request;

                    // Marks the full last-heard request as used; the callsign query has no such
                    // flag and can repeat.
                    last_heard_peeking_used = true;
                    button_lhp_all.Enabled = false;
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike the other QSO handlers, this one does not call check_currently_connected; it only
        /// requires non-empty text in the callsign box.
        /// </summary>
        private void button_lhp_callsign_Click(object sender, EventArgs e)
        {
            if (textbox_lhp_callsign.Text != "")
            {
                switch (inquire_type)
                {
                    case "QSO":
                        // The request is the callsign tag, the callsign, then a closing ">". With
                        // "TEST1" in the box, the appended text is
                        // tag_last_heard_peeking_callsign_request followed by "TEST1>".
                        enqueue_message_from_other_form += tag_last_heard_peeking_callsign_request + textbox_lhp_callsign.Text + ">";

                        // Clearing the box after sending means a second click without new text
                        // shows the "Enter a callsign" prompt instead of repeating the request.
                        textbox_lhp_callsign.Text = "";

                        if (inquire_close_upon_inquiry == true)
                        {
                            this.Close();
                        }
                        break;
                    case "BROADCAST":
                        broadcast_message_from_other_form += tag_last_heard_peeking_callsign_request + textbox_lhp_callsign.Text + ">";

                        textbox_lhp_callsign.Text = "";

                        if (inquire_close_upon_inquiry == true)
                        {
                            this.Close();
                        }
                        break;
                    default:
                        break;
                }

            }
            else
            {
                string message = "Enter a callsign";
                string info = "Enter a callsign above to inquire about the last time it was heard.";

                // Same right-to-left handling as check_currently_connected, again with English
                // title and text.
                if (direction == "rtl")
                {
                    MessageBox.Show(info, message, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(info, message);
                }
            }

        }

        /// <summary>
        /// Keeps the callsign upper case with no spaces: typing "ab 1" leaves "AB1". The caret is
        /// always moved to the end, so after an edit in the middle of the text the caret jumps to
        /// the end.
        /// </summary>
        private void textbox_lhp_callsign_TextChanged(object sender, EventArgs e)
        {
            textbox_lhp_callsign.Text = textbox_lhp_callsign.Text.ToUpper();
            textbox_lhp_callsign.SelectionStart = textbox_lhp_callsign.Text.Length; // Move cursor to the end
            textbox_lhp_callsign.SelectionLength = 0;

            // Remove spaces
            if (textbox_lhp_callsign.Text.Contains(" "))
            {
                // Spaces, including pasted ones, are removed after upper-casing, and the caret is
                // moved to the end of the shorter text.
                textbox_lhp_callsign.Text = textbox_lhp_callsign.Text.Replace(" ", "");
                textbox_lhp_callsign.SelectionStart = textbox_lhp_callsign.Text.Length; // Move cursor to the end
                textbox_lhp_callsign.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Offered in both modes. In QSO mode the connection check runs first; in BROADCAST mode
        /// the tag is sent to the channel without one.
        /// </summary>
        private void button_gps_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }
                    // Sending GPS inquire command to the connected station
                    enqueue_message_from_other_form += tag_request_gps;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                case "BROADCAST":
                    // Sending GPS inquire command to the channel
                    broadcast_message_from_other_form += tag_request_gps;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// In QSO mode the request is one-time: it sets email_gateway_address_request_used and
        /// disables its button right away. In BROADCAST mode no flag is set and the button stays
        /// enabled.
        /// </summary>
        private void button_email_gateway_address_Click(object sender, EventArgs e)
        {
            switch (inquire_type)
            {
                case "QSO":
                    if (check_currently_connected() == false)
                    {
                        break;
                    }
                    // Sending email gateway address inquire command to the connected station
                    enqueue_message_from_other_form += tag_email_gateway_address_request;
                    email_gateway_address_request_used = true;
                    button_email_gateway_address.Enabled = false;
                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                case "BROADCAST":
                    // Sending email gateway address inquire command to the channel
                    broadcast_message_from_other_form += tag_email_gateway_address_request;

                    if (inquire_close_upon_inquiry == true)
                    {
                        this.Close();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
