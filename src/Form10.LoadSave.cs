/*
 * Edits the frequency scheduler and scanner settings in a dialog. On Load it places the window,
 * applies optional localized texts, and then fills fifteen rows of controls from the profile. Each
 * row's controls are found by a name plus the row number, so the helpers below and the designer
 * names must agree. Saving first checks every non-empty row and writes nothing if one fails; only
 * then are all rows and options written, the core reloaded and the dialog closed with OK. Message
 * texts are kept in fields so localization can replace them before any is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// Frequency Scheduler / Scanner: fifteen rows of frequency, dwell, active, beacon, antenna
    /// tuning and UTC window, the mode started upon startup, the busy hold time and whether the
    /// beacons announce the scanning. They are kept in the profile's [FREQUENCY_SCHEDULER]
    /// section, from which the core builds its scheduler and scanner lists.
    /// </summary>
    public partial class Form10 : Form
    {
        /// <summary>
        /// Every key this dialog reads or writes lives in this section, so load_rows and the save
        /// handler must use the same name.
        /// </summary>
        public const string ini_section = "FREQUENCY_SCHEDULER";
        /// <summary>
        /// Row numbers run from 1 to rows inclusive and are appended to control names and keys,
        /// e.g. row 15 uses ScanFreq15. Changing this needs matching controls, or the lookups
        /// return null and the loops throw.
        /// </summary>
        public const int rows = 15;

        /// <summary>
        /// Static, so the last position passed to any instance's constructor is kept; Form10_Load
        /// moves the window there.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Stays left-to-right unless the localized "direction" text replaces it; show_message
        /// switches to right-aligned RTL boxes only on the exact value "rtl".
        /// </summary>
        string direction = "ltr";
        string messagebox_what_is_wait_time_header = "Dwell time";
        /// <summary>
        /// English defaults; load_localization may overwrite each one during Load, so they should
        /// be read only after the form has loaded.
        /// </summary>
        string messagebox_what_is_wait_time_details = "How many seconds the scanner stays on this frequency before it moves to the next one.\n\nSending a beacon needs at least 10 seconds, tuning the antenna at least 8, and both at least 15.";
        string messagebox_what_is_send_beacon_header = "Send a beacon";
        string messagebox_what_is_send_beacon_details = "Sends a beacon on this frequency each time the scanner arrives on it, so other stations see where you are.";
        string messagebox_what_is_tune_antenna_header = "Tune the antenna";
        string messagebox_what_is_tune_antenna_details = "Tunes the antenna (the radio's tuner) each time the scanner or the scheduler arrives on this frequency.";
        string messagebox_what_is_start_end_utc_time_header = "UTC window";
        string messagebox_what_is_start_end_utc_time_details = "The UTC hours in which this frequency is used, from - to (HH:MM).\n\nThe scheduler parks the radio on the frequency within its window; the scanner scans it only within its window. 00:00 - 00:00 means all day. A window that ends before it starts runs past midnight.";
        string messagebox_what_is_busy_hold_time_seconds_header = "Busy hold time";
        string messagebox_what_is_busy_hold_time_seconds_details = "When the frequency is busy, the scanner stays on it for this many more seconds before it moves on, so a station that is calling you can get through.";
        string messagebox_what_is_freq_scan_announce_header = "Announce scanning";
        string messagebox_what_is_freq_scan_announce_details = "Tells other stations, in your beacons, that you are scanning several frequencies; their maps show you as scanning.";
        string messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_header = "The beacon starts upon startup";
        string messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_details = "The scanner can't start upon startup while the beacon is also set to start upon startup.\n\nTurn off starting the beacon upon startup?";
        string messagebox_invalid_frequency_header = "Invalid frequency";
        /// <summary>
        /// The {{row}} marker is replaced with the one-based row number when a row is refused, e.g.
        /// row 4 gives "Row 4: ...". A localized text must keep the marker for the row to be named.
        /// </summary>
        string messagebox_invalid_frequency_details = "Row {{row}}: please enter the frequency in Hz, for example 14105000.";
        string messagebox_invalid_utc_time_header = "Invalid UTC time";
        string messagebox_invalid_utc_time_details = "Row {{row}}: please enter the UTC times as HH:MM, from 00:00 to 23:59.";

        /// <summary>
        /// Opens the window with its top-left corner at screen_position_x, screen_position_y.
        /// </summary>
        public Form10(int screen_position_x, int screen_position_y)
        {
            // The values are only stored here; Form10_Load applies them to Location.
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }

        /// <summary>
        /// Searches the whole control tree because searchAllChildren is true, so row controls
        /// inside panels or group boxes are found. Returns the first match of type T, or null when
        /// no control has that name and type. Each call walks the tree again, and the loops call
        /// these helpers several times per row.
        /// </summary>
        T row_control<T>(string name) where T : Control
        {
            return Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The frequency boxes have no underscore before the number ("textbox_scan_freq3" for row
        /// 3), unlike the other row controls.
        /// </summary>
        TextBox freq_box(int i) { return row_control<TextBox>("textbox_scan_freq" + i); }
        ComboBox wait_box(int i) { return row_control<ComboBox>("combobox_scan_wait_time_" + i); }
        CheckBox enabled_box(int i) { return row_control<CheckBox>("checkbox_scan_freq_enabled_" + i); }
        CheckBox beacon_box(int i) { return row_control<CheckBox>("checkbox_scan_freq_send_beacon_" + i); }
        CheckBox tune_box(int i) { return row_control<CheckBox>("checkbox_scan_freq_tune_antenna_" + i); }
        MaskedTextBox start_box(int i) { return row_control<MaskedTextBox>("maskedtextbox_scan_freq_start_utc_time_" + i); }
        MaskedTextBox end_box(int i) { return row_control<MaskedTextBox>("maskedtextbox_scan_freq_end_utc_time_" + i); }

        /// <summary>
        /// Runs in this order: position, colours, localized texts, profile values, then
        /// ui_uplift.apply with the save button. DialogResult starts as None and is changed only by
        /// the save and cancel handlers.
        /// </summary>
        private void Form10_Load(object sender, EventArgs e)
        {
            // A different icon resource is used only when software_id equals 2.
            if (VarAC.software_id == 2)
            {
                Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }
            Location = new Point(start_screen_position_x, start_screen_position_y);

            ui_uplift.colour(this, button_cancel);

            load_localization();
            load_rows();
            DialogResult = DialogResult.None;
            ui_uplift.apply(this, button_save_and_close);
        }

        void load_localization()
        {
            // Without a language file, the English defaults above stay in place.
            if (!VarAC.ui_language_from_file) return;
            // Keys are prefixed, so "form_title" is looked up as "frequency_scheduler_form_title".
            // The current text is passed as the fallback, so a missing key leaves it unchanged.
            Func<string, string, string> text = (key, otherwise) => VarAC.localized_text("frequency_scheduler_" + key, otherwise);
            direction = text("direction", direction);
            Text = text("form_title", Text);
            foreach (Control c in new Control[] { label_frequency_scheduler_info, label_scan_freq_frequency, label_scan_freq_what_is_wait_time, label_scan_freq_enabled,
                label_scan_freq_what_is_send_beacon, label_scan_freq_what_is_tune_antenna, label_scan_freq_what_is_start_end_utc_time,
                label_frequency_scheduler_startup_mode, label_scan_freq_what_is_busy_hold_time_seconds, checkbox_freq_scan_announce,
                button_save_and_close, button_cancel })
            {
                // A control's key is its Name, so renaming a control in the designer silently
                // changes which localized text it gets.
                c.Text = text(c.Name, c.Text);
            }
            messagebox_what_is_wait_time_header = text("messagebox_what_is_wait_time_header", messagebox_what_is_wait_time_header);
            messagebox_what_is_wait_time_details = text("messagebox_what_is_wait_time_details", messagebox_what_is_wait_time_details);
            messagebox_what_is_send_beacon_header = text("messagebox_what_is_send_beacon_header", messagebox_what_is_send_beacon_header);
            messagebox_what_is_send_beacon_details = text("messagebox_what_is_send_beacon_details", messagebox_what_is_send_beacon_details);
            messagebox_what_is_tune_antenna_header = text("messagebox_what_is_tune_antenna_header", messagebox_what_is_tune_antenna_header);
            messagebox_what_is_tune_antenna_details = text("messagebox_what_is_tune_antenna_details", messagebox_what_is_tune_antenna_details);
            messagebox_what_is_start_end_utc_time_header = text("messagebox_what_is_start_end_utc_time_header", messagebox_what_is_start_end_utc_time_header);
            messagebox_what_is_start_end_utc_time_details = text("messagebox_what_is_start_end_utc_time_details", messagebox_what_is_start_end_utc_time_details);
            messagebox_what_is_busy_hold_time_seconds_header = text("messagebox_what_is_busy_hold_time_seconds_header", messagebox_what_is_busy_hold_time_seconds_header);
            messagebox_what_is_busy_hold_time_seconds_details = text("messagebox_what_is_busy_hold_time_seconds_details", messagebox_what_is_busy_hold_time_seconds_details);
            messagebox_what_is_freq_scan_announce_header = text("messagebox_what_is_freq_scan_announce_header", messagebox_what_is_freq_scan_announce_header);
            messagebox_what_is_freq_scan_announce_details = text("messagebox_what_is_freq_scan_announce_details", messagebox_what_is_freq_scan_announce_details);
            messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_header = text("messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_header", messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_header);
            messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_details = text("messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_details", messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_details);
            messagebox_invalid_frequency_header = text("messagebox_invalid_frequency_header", messagebox_invalid_frequency_header);
            messagebox_invalid_frequency_details = text("messagebox_invalid_frequency_details", messagebox_invalid_frequency_details);
            messagebox_invalid_utc_time_header = text("messagebox_invalid_utc_time_header", messagebox_invalid_utc_time_header);
            messagebox_invalid_utc_time_details = text("messagebox_invalid_utc_time_details", messagebox_invalid_utc_time_details);
        }

        /// <summary>
        /// Fills the rows and options from the profile. The frequency goes first, since its
        /// TextChanged handler shows the row and resets its dwell and active box.
        /// </summary>
        void load_rows()
        {
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            for (int i = 1; i <= rows; i++)
            {
                // Any saved value that converts to zero or less is shown as an empty box, and the
                // row's other keys are then not read.
                long freq = VarAC.convert_freq_string_to_long(ini.Read("ScanFreq" + i, ini_section));
                freq_box(i).Text = freq > 0 ? freq.ToString() : "";
                if (freq <= 0) continue;
                string wait = ini.Read("ScanWaitTime" + i, ini_section);
                // Only a value that is one of the combo's items is selected; anything else,
                // including a missing key, falls back to "5".
                if (wait_box(i).Items.Contains(wait)) wait_box(i).SelectedItem = wait;
                else wait_box(i).SelectedItem = "5";
                // A row is active unless its key is exactly "OFF", so a row without the key loads
                // as active. Beacon and tuning are on only for exactly "ON".
                enabled_box(i).Checked = ini.Read("ScanEnabled" + i, ini_section) != "OFF";
                beacon_box(i).Checked = ini.Read("ScanSendBeacon" + i, ini_section) == "ON";
                tune_box(i).Checked = ini.Read("ScanTuneAntenna" + i, ini_section) == "ON";
                // Times are saved as HH:mm; the colon is removed so the digits fit the mask, e.g.
                // "06:30" becomes "0630".
                start_box(i).Text = ini.Read("ScanStartUTC" + i, ini_section).Replace(":", "");
                end_box(i).Text = ini.Read("ScanEndUTC" + i, ini_section).Replace(":", "");
            }
            // Row 1 gets a dwell time even when it has no frequency, so its combo never starts
            // blank.
            if (wait_box(1).SelectedItem == null) wait_box(1).SelectedItem = "5";

            string busy_hold = ini.Read("BusyHoldTimeSeconds", ini_section);
            // Unknown or missing values fall back to 30 seconds.
            combobox_busy_hold_time_seconds.SelectedItem = combobox_busy_hold_time_seconds.Items.Contains(busy_hold) ? busy_hold : "30";
            checkbox_freq_scan_announce.Checked = ini.Read("AnnounceScanning", ini_section) == "ON";

            // Reading the saved mode is not a new choice, so it doesn't ask about the beacon.
            combobox_frequency_scheduler_startup_mode.SelectedIndexChanged -= combobox_frequency_scheduler_startup_mode_SelectedIndexChanged;
            // FindStringExact returns -1 when the saved text isn't an item, and the first item is
            // chosen instead.
            int mode = combobox_frequency_scheduler_startup_mode.FindStringExact(ini.Read("StartupMode", ini_section));
            combobox_frequency_scheduler_startup_mode.SelectedIndex = mode >= 0 ? mode : 0;
            // The handler is attached again only after the index is set, so every change from here
            // on goes through it.
            combobox_frequency_scheduler_startup_mode.SelectedIndexChanged += combobox_frequency_scheduler_startup_mode_SelectedIndexChanged;
        }

        /// <summary>
        /// "HH:mm" from a UTC box, or null when it doesn't hold a valid time.
        /// </summary>
        static string utc_time(MaskedTextBox box)
        {
            // Keeps digits only, so the mask's colon and prompt characters drop out. "06:30"
            // yields "0630", hour 6 and minute 30, and "06:30" is returned. A half-filled box
            // gives fewer than four digits and returns null, and "24:00" or "12:60" fail the range
            // check.
            string digits = new string(box.Text.Where(char.IsDigit).ToArray());
            if (digits.Length != 4) return null;
            int h = int.Parse(digits.Substring(0, 2));
            int m = int.Parse(digits.Substring(2, 2));
            if (h > 23 || m > 59) return null;
            return digits.Substring(0, 2) + ":" + digits.Substring(2, 2);
        }

        void show_message(string details, string header)
        {
            // Right-to-left localizations get right-aligned RTL message boxes; every other
            // direction uses the plain call.
            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        /// <summary>
        /// Checks every row with a frequency, writes the rows and options to the profile, has the
        /// core rebuild its scheduler and scanner lists, and closes. A frequency that isn't a
        /// number or a UTC time that isn't HH:MM is refused with a message naming the row.
        /// </summary>
        private void button_save_and_close_Click(object sender, EventArgs e)
        {
            // This first pass only checks; nothing is written until every row passes, so a refused
            // save leaves the profile as it was. Rows with a blank frequency are skipped here and
            // cleared when written.
            for (int i = 1; i <= rows; i++)
            {
                if (freq_box(i).Text.Trim() == "") continue;
                if (VarAC.convert_freq_string_to_long(freq_box(i).Text) <= 0)
                {
                    show_message(messagebox_invalid_frequency_details.Replace("{{row}}", i.ToString()), messagebox_invalid_frequency_header);
                    freq_box(i).Select();
                    return;
                }
                // Both times must be valid. On either failure, the focus goes to the start box.
                if (utc_time(start_box(i)) == null || utc_time(end_box(i)) == null)
                {
                    show_message(messagebox_invalid_utc_time_details.Replace("{{row}}", i.ToString()), messagebox_invalid_utc_time_header);
                    start_box(i).Select();
                    return;
                }
            }

            // Every row is written, used or not, so a cleared row overwrites its old keys with
            // blanks and OFF flags.
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            for (int i = 1; i <= rows; i++)
            {
                bool used = freq_box(i).Text.Trim() != "";
                ini.Write("ScanFreq" + i, used ? VarAC.convert_freq_string_to_long(freq_box(i).Text).ToString() : "", ini_section);
                // A used row without a selected dwell time is saved as "5", the same default that
                // load_rows applies.
                ini.Write("ScanWaitTime" + i, used ? Convert.ToString(wait_box(i).SelectedItem ?? "5") : "", ini_section);
                ini.Write("ScanEnabled" + i, used && enabled_box(i).Checked ? "ON" : "OFF", ini_section);
                ini.Write("ScanSendBeacon" + i, used && beacon_box(i).Checked ? "ON" : "OFF", ini_section);
                ini.Write("ScanTuneAntenna" + i, used && tune_box(i).Checked ? "ON" : "OFF", ini_section);
                // Never null for a used row here, since the first pass refused invalid times.
                ini.Write("ScanStartUTC" + i, used ? utc_time(start_box(i)) : "", ini_section);
                ini.Write("ScanEndUTC" + i, used ? utc_time(end_box(i)) : "", ini_section);
            }
            // Null selections fall back to INACTIVE and 30, matching the defaults used on load.
            ini.Write("StartupMode", Convert.ToString(combobox_frequency_scheduler_startup_mode.SelectedItem ?? "INACTIVE"), ini_section);
            ini.Write("BusyHoldTimeSeconds", Convert.ToString(combobox_busy_hold_time_seconds.SelectedItem ?? "30"), ini_section);
            ini.Write("AnnounceScanning", checkbox_freq_scan_announce.Checked ? "ON" : "OFF", ini_section);

            // Must follow the writes so the core reads the new section; the log then reports the
            // size of the list it built.
            VarAC.load_frequency_scheduler();
            VarAC.write_log("Frequency scheduler / scanner saved: " + VarAC.frequency_scanner_list.Count + " active rows");
            // OK is set before Close so the caller can tell a save from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written; the profile keeps its last saved values.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
