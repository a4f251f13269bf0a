/*
 * Runs an ALE calling dialog as a small state machine held in the string field state. On load it
 * builds a grid of candidate frequencies and appends the starting frequency as a fallback row when
 * it is not already a usable candidate. A 100 ms timer decrements countdown, which counts in
 * tenths of a second, and repaints the scene; when an approval countdown runs out, start_attempt
 * asks the owner form to call on the chosen row. The owner reports progress back through report,
 * which marks rows, moves on to the next pending row or ends the sequence. Row status lives in the
 * status cell's Tag, and only rows whose row Tag holds a frequency take part; last_valid_row and
 * current_row tie together the grid selection, the status text and the scene label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    // ALE call dialog: animated scene during the countdown and the call, candidate
    // list with auto-advance, try again / return controls, and a ring on the calling
    // station when the link comes up.
    public class Form59 : Form
    {
        /// <summary>
        /// Main form that carries out the radio side: ale_start_attempt, ale_abort_attempt and
        /// ale_return_to_start_freq are all called on it.
        /// </summary>
        private VarAC owner;
        private int start_screen_position_x;
        private int start_screen_position_y;
        private string callsign;
        /// <summary>
        /// Frequency in use when the dialog opened; it becomes the fallback grid row and the RETURN
        /// target.
        /// </summary>
        private long start_freq;
        /// <summary>
        /// Candidates with an empty reason are usable; any other candidate is shown greyed out and
        /// marked BLOCKED.
        /// </summary>
        private List<AleCandidate> candidates;
        /// <summary>
        /// Background colours for the SNR cell; the thresholds that pick among them are applied
        /// when the grid is built.
        /// </summary>
        private System.Drawing.Color color_low;
        private System.Drawing.Color color_medium;
        private System.Drawing.Color color_high;

        /// <summary>
        /// Compared by exact string in the tick, report and selection handlers, so a misspelt value
        /// silently matches no branch.
        /// </summary>
        private string state = "APPROVAL";     // APPROVAL, CALLING, SUCCESS, FAILED, ABORTED
        /// <summary>
        /// Row of the attempt in progress or of the last attempt; -1 before the first attempt and
        /// after TRY AGAIN. The scene label prefers it over last_valid_row.
        /// </summary>
        private int current_row = -1;
        private int jump_to_row = -1;          // row chosen during a call
        /// <summary>
        /// -1 means no countdown is running and the tick does nothing with it; the SUCCESS state
        /// reuses it to time the close.
        /// </summary>
        private int countdown = -1;            // tenths remaining in the approval phase
        /// <summary>
        /// Number of PTT_ON reports in the current attempt, shown as the call number in the status
        /// text.
        /// </summary>
        private int ptt_cycles = 0;
        /// <summary>
        /// Attempts started so far; a NOT_STARTED report takes one back so a busy modem does not
        /// use up a number.
        /// </summary>
        private int attempts_done = 0;
        private int anim_frame = 0;
        /// <summary>
        /// Ticks left to draw the red cross after a failed attempt; 15 ticks at 100 ms is 1.5 s.
        /// </summary>
        private int fail_flash = 0;
        /// <summary>
        /// Row the next attempt will use; selection changes to rows that are not allowed are
        /// reverted to it.
        /// </summary>
        private int last_valid_row = 0;
        private Timer tmr;

        /// <summary>
        /// Stays null until the end of Load, so scene_color passes colours through unchanged before
        /// then.
        /// </summary>
        private ui_uplift.look scene_look = null;

        private System.ComponentModel.IContainer components = null;
        private Panel panel_scene;
        private Label label_status;
        private DataGridView dg_candidates;
        private ListBox listbox_timeline;
        private Button button_connect;
        private Button button_try_again;
        private Button button_return;
        private Button button_cancel;

        // Recolour a scene colour through the loaded look, if any.
        private System.Drawing.Color scene_color(System.Drawing.Color c)
        {
            if (scene_look == null)
            {
                return c;
            }

            // Lets the current look adjust each scene colour so the drawing follows the applied
            // theme.
            return ui_uplift.look_fore(scene_look, c);
        }

        // Approval countdown in seconds.
        private const int approval_seconds = 15;
        // After a successful connect the dialog closes after this many seconds.
        private const int close_seconds = 5;

        // Localised UI strings (name="ale_connect_<name>" in the language files)
        private string text_recommends = "ALE recommends {{frequency}}. Connecting in {{seconds}}s";
        private string text_manual = "Click CONNECT to call {{callsign}} on {{frequency}}";
        private string text_no_data = "No usable beacon history for {{callsign}}";
        private string text_calling = "Attempt {{n}} of {{total}}: calling {{callsign}} on {{frequency}}, call {{call}} of {{calls}}";
        private string text_no_answer = "No answer on {{frequency}}. Next: {{next}} in {{seconds}}s";
        private string text_connected = "Connected to {{callsign}} on {{frequency}}";
        private string text_all_failed = "All {{total}} options failed";
        private string text_aborted = "Aborted";
        private string text_stay = "Stay on current frequency";
        private string text_connect = "CONNECT";
        private string text_abort = "ABORT";
        private string text_cancel = "CANCEL";
        private string text_close = "CLOSE";
        private string text_try_again = "TRY AGAIN";
        private string text_return = "RETURN TO {{frequency}}";
        private string text_tl_started = "ALE sequence started for {{callsign}}";
        private string text_tl_calling = "Calling on {{frequency}}";
        private string text_tl_no_answer = "No answer on {{frequency}}";
        private string text_tl_connected = "Connected on {{frequency}}";
        private string text_tl_aborted = "Call aborted";
        private string text_tl_switch = "Switching to {{frequency}}";
        private string text_wait_beacon = "Waiting for the beacon to end...";
        private string text_tl_busy = "Modem busy, retrying";

        /// <summary>
        /// Only stores the parameters; the grid, the texts and the timer are set up in Load, once
        /// the controls exist.
        /// </summary>
        public Form59(VarAC owner_param, int screen_position_x, int screen_position_y, string callsign_param, long current_freq_param, List<AleCandidate> candidates_param, System.Drawing.Color low, System.Drawing.Color medium, System.Drawing.Color high)
        {
            InitializeComponent();
            // DoubleBuffered is protected on Panel, so it is switched on through reflection to
            // stop the scene flickering on every 100 ms repaint.
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
                null, panel_scene, new object[] { true });
            this.owner = owner_param;
            this.start_screen_position_x = screen_position_x;
            this.start_screen_position_y = screen_position_y;
            this.callsign = callsign_param;
            this.start_freq = current_freq_param;
            this.candidates = candidates_param;
            this.color_low = low;
            this.color_medium = medium;
            this.color_high = high;
        }

        private void Form59_Load(object sender, EventArgs e)
        {
            // With software_id 2 the window icon is swapped for that build's own icon.
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_FenrevoLink;
            }

            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Each key found non-empty replaces the English default; a missing or empty key keeps
            // the default.
            if (VarAC.ui_language_from_file)
            {
                IniFile lang = new IniFile(VarAC.ui_language_file_path);
                string tmp_str = "";
                string pfx = "ale_connect_";
                tmp_str = VarAC.get_localization_text(lang, pfx + "form_title");
                if (tmp_str != "") { this.Text = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_recommends");
                if (tmp_str != "") { text_recommends = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_manual");
                if (tmp_str != "") { text_manual = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_no_data");
                if (tmp_str != "") { text_no_data = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_calling");
                if (tmp_str != "") { text_calling = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_no_answer");
                if (tmp_str != "") { text_no_answer = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_connected");
                if (tmp_str != "") { text_connected = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_all_failed");
                if (tmp_str != "") { text_all_failed = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_aborted");
                if (tmp_str != "") { text_aborted = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_stay");
                if (tmp_str != "") { text_stay = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_connect");
                if (tmp_str != "") { text_connect = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_abort");
                if (tmp_str != "") { text_abort = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_cancel");
                if (tmp_str != "") { text_cancel = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_close");
                if (tmp_str != "") { text_close = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_try_again");
                if (tmp_str != "") { text_try_again = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "button_return");
                if (tmp_str != "") { text_return = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_wait_beacon");
                if (tmp_str != "") { text_wait_beacon = tmp_str; }
                tmp_str = VarAC.get_localization_text(lang, pfx + "text_tl_busy");
                if (tmp_str != "") { text_tl_busy = tmp_str; }
            }

            BackColor = VarAC.color_background;
            ForeColor = VarAC.color_foreground;
            panel_scene.BackColor = VarAC.color_background;
            label_status.ForeColor = VarAC.color_foreground;
            listbox_timeline.BackColor = VarAC.color_background;
            listbox_timeline.ForeColor = VarAC.color_foreground;
            dg_candidates.BackgroundColor = VarAC.color_background;
            dg_candidates.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            dg_candidates.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            dg_candidates.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            dg_candidates.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            dg_candidates.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            dg_candidates.DefaultCellStyle.BackColor = VarAC.color_background;
            // EnableHeadersVisualStyles = false is required for the column header cell styling
            // above to take effect.
            dg_candidates.EnableHeadersVisualStyles = false;
            // Buttons are compared by reference: CANCEL gets the second button background and the
            // other three the first.
            foreach (Button b in new Button[] { button_connect, button_try_again, button_return, button_cancel })
            {
                b.ForeColor = VarAC.color_button_enabled_foreground;
                b.BackColor = (object)b == (object)button_cancel ? VarAC.color_button_set2_background : VarAC.color_button_set1_background;
                b.FlatStyle = VarAC.button_style;
            }

            // ---- candidate grid: current frequency first, then the ranked list ----
            dg_candidates.Columns.Clear();
            // The column names double as keys for freq_of, set_row_status and the selection
            // handler, so renaming one breaks those lookups.
            dg_candidates.Columns.Add("status", "");
            dg_candidates.Columns.Add("frequency", "Frequency");
            dg_candidates.Columns.Add("snr", "Avg SNR (dB)");
            dg_candidates.Columns.Add("beacons", "Beacons");
            dg_candidates.Columns.Add("heard", "Last heard");
            dg_candidates.Columns.Add("basis", "Basis");
            dg_candidates.Columns["status"].FillWeight = 30;
            dg_candidates.Columns["status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dg_candidates.Columns["basis"].FillWeight = 180;

            // Each candidate becomes one row in list order; the Basis column shows the blocking
            // reason instead of the basis when there is one.
            foreach (AleCandidate c in candidates)
            {
                string snr_txt = "-";
                // An average SNR of -100 or lower means no measurement, shown as "-" and left
                // uncoloured.
                if (c.avg_snr > -100) { snr_txt = c.avg_snr.ToString("0.0"); }
                int row = dg_candidates.Rows.Add("", VarAC.convert_freq_long_to_string(c.frequency), snr_txt, c.beacons.ToString(), age_text(c.minutes_since_heard), (c.reason == "") ? c.basis : c.reason);
                DataGridViewRow gr = dg_candidates.Rows[row];
                // Only usable rows get a row Tag holding the frequency as a long; total_rows,
                // first_pending_row and start_attempt all rely on that Tag.
                if (c.reason == "")
                {
                    gr.Tag = c.frequency;
                    if (c.avg_snr > -100)
                    {
                        // At or below -15 dB is low, above -15 up to -10 is medium, above -10 is
                        // high; -12.3 gets the medium colour.
                        gr.Cells["snr"].Style.BackColor = ((c.avg_snr <= -15) ? color_low : ((c.avg_snr <= -10) ? color_medium : color_high));
                        gr.Cells["snr"].Style.ForeColor = System.Drawing.Color.Black;
                    }
                    set_row_status(row, "PENDING");
                }
                else
                {
                    gr.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                    set_row_status(row, "BLOCKED");
                }
            }

            // The starting frequency is appended as the last row, labelled with text_stay, unless
            // a usable candidate already has it; with no candidates the grid holds just that one
            // pending row.
            bool tmp_bool = false;
            foreach (AleCandidate c in candidates) { if (c.frequency == start_freq && c.reason == "") { tmp_bool = true; } }
            if (tmp_bool == false)
            {
                int row = dg_candidates.Rows.Add("", VarAC.convert_freq_long_to_string(start_freq), "-", "-", "-", text_stay);
                dg_candidates.Rows[row].Tag = start_freq;
                set_row_status(row, "PENDING");
            }

            // Because of the fallback row there is at least one pending row here; the first one is
            // shown in bold as the recommendation.
            int r0 = first_pending_row(-1);
            dg_candidates.Rows[r0].DefaultCellStyle.Font = new System.Drawing.Font(dg_candidates.Font, System.Drawing.FontStyle.Bold);
            select_row(r0);

            timeline(text_tl_started.Replace("{{callsign}}", callsign));
            if (usable_count() == 0)
            {
                timeline(text_no_data.Replace("{{callsign}}", callsign));
            }

            // With approval skipping on, a 1 s countdown replaces 15 s, so the call still starts
            // from the timer rather than inside Load.
            enter_approval((VarAC.ale_skip_connect_approval ? 1 : approval_seconds));

            // 100 ms per tick matches the tenth-of-a-second units of countdown.
            tmr = new Timer();
            tmr.Interval = 100;
            tmr.Tick += new EventHandler(tmr_Tick);
            tmr.Start();
            ui_uplift.apply(this, this.button_connect);
            // Read after the look is applied, so later paints recolour the scene to match it.
            scene_look = ui_uplift.look_now();
        }

        /// <summary>
        /// Counts rows with a frequency Tag, the fallback row included; three usable candidates
        /// plus the fallback give a {{total}} of 4.
        /// </summary>
        private int total_rows()
        {
            int n = 0;
            foreach (DataGridViewRow r in dg_candidates.Rows) { if (r.Tag != null) n++; }
            return n;
        }

        /// <summary>
        /// 45 minutes gives "45 min", 90 gives "1.5 h", 2880 gives "2 d"; the numbers are formatted
        /// with the current culture.
        /// </summary>
        private string age_text(double minutes)
        {
            if (minutes < 60)
            {
                return Math.Round(minutes).ToString() + " min";
            }
            if (minutes < 1440)
            {
                return (Math.Round(minutes / 60.0, 1)).ToString() + " h";
            }
            return (Math.Round(minutes / 1440.0, 1)).ToString() + " d";
        }

        private string freq_of(int row)
        {
            // Returns the displayed frequency text, not the long in the Tag, so it is meant for
            // status and timeline strings.
            return dg_candidates.Rows[row].Cells["frequency"].Value.ToString();
        }

        /// <summary>
        /// Counts candidates with no blocking reason and ignores the fallback row; zero adds the
        /// no-data line to the timeline.
        /// </summary>
        private int usable_count()
        {
            int n = 0;
            foreach (AleCandidate c in candidates) { if (c.reason == "") n++; }
            return n;
        }

        // First pending candidate row after "after", -1 if none.
        private int first_pending_row(int after)
        {
            for (int i = after + 1; i < dg_candidates.Rows.Count; i++)
            {
                if (dg_candidates.Rows[i].Tag != null && dg_candidates.Rows[i].Cells["status"].Tag.ToString() == "PENDING")
                {
                    return i;
                }
            }
            return -1;
        }

        private void set_row_status(int row, string status)
        {
            // The status word goes into the cell Tag, which the logic reads; Value only holds the
            // symbol. An unknown word is stored but leaves the symbol and colour unchanged.
            DataGridViewCell dgc = dg_candidates.Rows[row].Cells["status"];
            dgc.Tag = status;
            switch (status)
            {
                case "PENDING": dgc.Value = "○"; dgc.Style.ForeColor = VarAC.color_foreground; break;
                case "CALLING": dgc.Value = "►"; dgc.Style.ForeColor = System.Drawing.Color.DodgerBlue; break;
                case "FAILED": dgc.Value = "✖"; dgc.Style.ForeColor = System.Drawing.Color.Red; break;
                case "CONNECTED": dgc.Value = "✔"; dgc.Style.ForeColor = System.Drawing.Color.LimeGreen; break;
                case "BLOCKED": dgc.Value = "—"; dgc.Style.ForeColor = System.Drawing.Color.Gray; break;
            }
        }

        private void select_row(int row)
        {
            // last_valid_row is set before CurrentCell changes, so the SelectionChanged this
            // raises sees the same row and does not cancel the countdown.
            last_valid_row = row;
            dg_candidates.CurrentCell = dg_candidates.Rows[row].Cells["frequency"];
            dg_candidates.Rows[row].Selected = true;
        }

        private void timeline(string text)
        {
            // Each entry is stamped with UTC time, and the list scrolls to keep the newest entry
            // in view.
            listbox_timeline.Items.Add(DateTime.UtcNow.ToString("HH:mm:ss") + "  " + text);
            listbox_timeline.TopIndex = listbox_timeline.Items.Count - 1;
        }

        private void set_status(string text, System.Drawing.Color color)
        {
            label_status.Text = text;
            label_status.ForeColor = color;
        }

        private void show_buttons(bool connect, bool try_again, bool ret, string cancel_text)
        {
            // CANCEL is never hidden; only its caption changes between CANCEL, ABORT and CLOSE.
            button_connect.Visible = connect;
            button_try_again.Visible = try_again;
            button_return.Visible = ret;
            button_cancel.Text = cancel_text;
        }

        private void enter_approval(int seconds)
        {
            state = "APPROVAL";
            // 15 seconds becomes 150 ticks; enter_approval also resets the try-again caption and
            // redraws the approval text.
            countdown = seconds * 10;
            show_buttons(true, false, false, text_cancel);
            button_try_again.Text = text_try_again;
            refresh_approval_text();
        }

        private void refresh_approval_text()
        {
            // The next attempt uses the row in last_valid_row, which is also the one shown in the
            // text.
            string next = freq_of(last_valid_row);
            if (countdown >= 0)
            {
                // (countdown + 9) / 10 rounds up to whole seconds: 150 and 141 show 15, 140 shows
                // 14, and 1 shows 1.
                button_connect.Text = text_connect + " (" + ((countdown + 9) / 10).ToString() + ")";
                // With no attempt made yet the text is the recommendation; after an attempt it
                // names the frequency in current_row that went unanswered.
                if (attempts_done == 0)
                {
                    set_status(text_recommends.Replace("{{frequency}}", next).Replace("{{seconds}}", ((countdown + 9) / 10).ToString()), VarAC.color_foreground);
                }
                else
                {
                    set_status(text_no_answer.Replace("{{frequency}}", freq_of(current_row)).Replace("{{next}}", next).Replace("{{seconds}}", ((countdown + 9) / 10).ToString()), System.Drawing.Color.DarkOrange);
                }
            }
            else
            {
                // countdown is -1 after the operator picks another row, so nothing starts until
                // CONNECT is pressed.
                button_connect.Text = text_connect;
                set_status(text_manual.Replace("{{callsign}}", callsign).Replace("{{frequency}}", next), VarAC.color_foreground);
            }
        }

        // Called when the countdown hits zero or CONNECT is pressed in the approval
        // phase.
        private void start_attempt(int row)
        {
            // While a beacon or PTT is active, the dialog stays in APPROVAL with a 10-tick
            // countdown, so the tick retries this row in about 1 s; the attempt counters are left
            // untouched.
            if (VarAC.beacon_in_progress || VarAC.ptt_is_on)
            {
                // Never key up over our own TX - wait 1 s and retry.
                state = "APPROVAL";
                last_valid_row = row;
                countdown = 10;
                set_status(text_wait_beacon, System.Drawing.Color.DarkOrange);
                button_connect.Text = text_connect;
                return;
            }

            // current_row is set before select_row so the selection handler sees the calling row
            // and returns early; countdown -1 stops the tick from starting anything more.
            current_row = row;
            ptt_cycles = 0;
            attempts_done++;
            state = "CALLING";
            countdown = -1;
            set_row_status(row, "CALLING");
            select_row(row);
            show_buttons(false, false, false, text_abort);
            refresh_calling_text();
            timeline(text_tl_calling.Replace("{{frequency}}", freq_of(row)));

            // The row Tag is the long frequency stored when the grid was built; the owner reports
            // this attempt's outcome back through report.
            owner.ale_start_attempt((long)dg_candidates.Rows[row].Tag);
        }

        private void refresh_calling_text()
        {
            // Call count shown in the status: the VARA retry setting, or the PACTOR packet-retry
            // setting when the main modem is PACTOR.
            int calls = VarAC.vara_retries;
            if (VarAC.main_modem_type == "PACTOR")
            {
                calls = VarAC.pactor_max_packet_retries;
            }
            // Math.Max keeps the call number at 1 until the first PTT_ON report arrives.
            set_status(text_calling.Replace("{{n}}", attempts_done.ToString()).Replace("{{total}}", total_rows().ToString()).Replace("{{callsign}}", callsign).Replace("{{frequency}}", freq_of(current_row)).Replace("{{call}}", (Math.Max(ptt_cycles, 1)).ToString()).Replace("{{calls}}", calls.ToString()), System.Drawing.Color.DodgerBlue);
        }

        private void finish(string text, string final_state)
        {
            // Used for both FAILED and ABORTED: countdown stops, TRY AGAIN and RETURN appear,
            // CANCEL becomes CLOSE, and only FAILED sounds the alarm.
            state = final_state;
            countdown = -1;
            set_status(text, System.Drawing.Color.Red);
            show_buttons(false, true, true, text_close);
            // The RETURN caption names the starting frequency, which button_return_Click goes back
            // to.
            button_return.Text = text_return.Replace("{{frequency}}", VarAC.convert_freq_long_to_string(start_freq));
            if (final_state == "FAILED")
            {
                VarAC.play_sound(global::VarAC.Properties.Resource1.alarm, 0);
            }
        }

        // ---------------------------------------------------------------------------
        // Progress events of the current attempt, reported by the main form
        // ---------------------------------------------------------------------------
        public void report(string what)
        {
            // Every event is ignored unless state is CALLING, so late or repeated reports after an
            // outcome change nothing.
            switch (what)
            {
                case "PTT_ON":
                    if (state == "CALLING") { ptt_cycles++; refresh_calling_text(); }
                    break;
                case "CONNECTED":
                    if (state != "CALLING") { break; }
                    set_row_status(current_row, "CONNECTED");
                    state = "SUCCESS";
                    // On success the row, status, timeline and sound are updated, and the buttons
                    // are hidden apart from CLOSE.
                    set_status(text_connected.Replace("{{callsign}}", callsign).Replace("{{frequency}}", freq_of(current_row)), System.Drawing.Color.LimeGreen);
                    timeline(text_tl_connected.Replace("{{frequency}}", freq_of(current_row)));
                    show_buttons(false, false, false, text_close);
                    VarAC.play_sound(global::VarAC.Properties.Resource1.ring, 0);
                    // 5 seconds is 50 ticks; the tick closes the form when this reaches zero.
                    countdown = close_seconds * 10;   // dialog closes in 5 s
                    break;
                case "ABORTED":
                    if (state != "CALLING") { break; }
                    set_row_status(current_row, "FAILED");
                    timeline(text_tl_aborted);
                    // jump_to_row is set by the selection handler when the operator picks another
                    // row mid-call; the abort then leads to a short approval on that row rather
                    // than to finish.
                    if (jump_to_row >= 0)
                    {
                        // The operator picked another row during the call: retry there after 2 s.
                        int target = jump_to_row;
                        jump_to_row = -1;
                        select_row(target);
                        enter_approval(2);
                        // Overwrites the text enter_approval just set; with a 20-tick countdown
                        // the tick restores the approval text at 10, so this shows for about 1 s.
                        set_status(text_tl_busy, System.Drawing.Color.DarkOrange);
                    }
                    else
                    {
                        finish(text_aborted, "ABORTED");
                    }
                    break;
                case "FAILED":
                    if (state != "CALLING") { break; }
                    set_row_status(current_row, "FAILED");
                    // Starts the 1.5 s red cross in the scene while the dialog moves on to the
                    // next row.
                    fail_flash = 15;
                    timeline(text_tl_no_answer.Replace("{{frequency}}", freq_of(current_row)));
                    // Scans from the top; the row just marked FAILED is skipped, so the next
                    // pending row in grid order comes up.
                    int nxt = first_pending_row(-1);
                    if (nxt >= 0)
                    {
                        state = "APPROVAL";
                        select_row(nxt);
                        // A 2 s pause with approval skipping, otherwise the full 15 s approval.
                        enter_approval((VarAC.ale_skip_connect_approval ? 2 : approval_seconds));
                    }
                    else
                    {
                        // {{total}} is the number of attempts actually made, not the number of
                        // grid rows.
                        finish(text_all_failed.Replace("{{total}}", attempts_done.ToString()), "FAILED");
                    }
                    break;
                case "NOT_STARTED":
                    // No TX happened: put the row back to pending and retry after 2 s.
                    if (state == "CALLING")
                    {
                        // The row goes back to PENDING and the decrement undoes start_attempt's
                        // increment, so the retry 2 s later keeps the same attempt number.
                        set_row_status(current_row, "PENDING");
                        attempts_done--;
                        select_row(current_row);
                        timeline(text_tl_busy);
                        enter_approval(2);
                    }
                    break;
            }
        }

        // ---------------------------------------------------------------------------
        // Tick - countdown steps and scene animation only
        // ---------------------------------------------------------------------------
        private void tmr_Tick(object sender, EventArgs e)
        {
            // anim_frame drives the ring radii; the scene is repainted on every tick, whatever the
            // state.
            anim_frame++;
            if (fail_flash > 0) { fail_flash--; }
            panel_scene.Invalidate();

            if (countdown >= 0)
            {
                // Decremented before the check, so a countdown of N acts on the Nth tick: 150
                // starts the call after 15 s.
                countdown--;
                switch (state)
                {
                    case "APPROVAL":
                        if (countdown <= 0)
                        {
                            start_attempt(last_valid_row);
                        }
                        else if (countdown % 10 == 0)
                        {
                            refresh_approval_text();
                        }
                        break;
                    case "SUCCESS":
                        // Closing raises FormClosed, which reports the end of the sequence to
                        // VarAC.
                        if (countdown <= 0) { this.Close(); }
                        break;
                }
            }
        }

        // ---------------------------------------------------------------------------
        // Candidate list selection
        // ---------------------------------------------------------------------------
        private void dg_candidates_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow can be null while the grid is changing; there is nothing to check then.
            if (dg_candidates.CurrentRow == null) { return; }
            int row = dg_candidates.CurrentRow.Index;
            bool selectable = false;
            // Only a row with a frequency Tag and PENDING status may be chosen.
            if (dg_candidates.CurrentRow.Tag != null && dg_candidates.CurrentRow.Cells["status"].Tag.ToString() == "PENDING") { selectable = true; }

            if (state == "APPROVAL")
            {
                if (selectable == false)
                {
                    // Blocked or already-failed rows are inert.
                    this.BeginInvoke((MethodInvoker)delegate { select_row(last_valid_row); });
                }
                else if (row != last_valid_row)
                {
                    // Choosing another pending row stops the automatic countdown, so the operator
                    // has to press CONNECT.
                    last_valid_row = row;
                    countdown = -1;
                    refresh_approval_text();
                }
            }
            else if (state == "CALLING")
            {
                // This also covers the selection start_attempt itself makes on the calling row.
                if (row == current_row) { return; }
                if (selectable == false)
                {
                    this.BeginInvoke((MethodInvoker)delegate { select_row(current_row); });
                    return;
                }
                // Clicking another row during the call stops the call and moves to that row.
                jump_to_row = row;
                timeline(text_tl_switch.Replace("{{frequency}}", freq_of(row)));
                owner.ale_abort_attempt();
            }
            else if (row != last_valid_row)
            {
                // After an outcome the selection is held on last_valid_row.
                this.BeginInvoke((MethodInvoker)delegate { select_row(last_valid_row); });
            }
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            // CONNECT is hidden outside APPROVAL; this check also guards against a click that
            // arrives after a state change.
            if (state == "APPROVAL")
            {
                start_attempt(last_valid_row);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // During a call CANCEL only asks for an abort and the dialog stays open; clearing
            // jump_to_row makes the ABORTED report finish instead of switching rows.
            if (state == "CALLING")
            {
                // Stop the call; the main form waits for the modem to disconnect.
                jump_to_row = -1;
                owner.ale_abort_attempt();
                return;
            }
            this.Close();
        }

        private void button_try_again_Click(object sender, EventArgs e)
        {
            // Every tagged row goes back to PENDING, failed or connected ones included; blocked
            // rows have no Tag and stay blocked.
            for (int i = 0; i < dg_candidates.Rows.Count; i++)
            {
                if (dg_candidates.Rows[i].Tag != null) { set_row_status(i, "PENDING"); }
            }
            attempts_done = 0;
            current_row = -1;
            select_row(first_pending_row(-1));
            // TRY AGAIN always uses the full approval time, whatever the skip setting.
            enter_approval(approval_seconds);
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            // The owner retunes to the starting frequency before the dialog closes.
            owner.ale_return_to_start_freq();
            this.Close();
        }

        private void Form59_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer prevents ticks and repaints after the form has closed.
            if (tmr != null) { tmr.Stop(); }
            // Closing during a call still asks the owner to abort it, with no switch to another
            // row.
            if (state == "CALLING")
            {
                // Closing the window counts as an abort.
                jump_to_row = -1;
                owner.ale_abort_attempt();
            }
            // Runs on every close path, whether CLOSE, RETURN, the success timer or the window's
            // close box.
            VarAC.ale_sequence_finished();
        }

        // ---------------------------------------------------------------------------
        // Scene - geometric WinForms drawing, no images
        // ---------------------------------------------------------------------------
        private void panel_scene_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = panel_scene.Width;
            int h = panel_scene.Height;
            // Both stations sit 70 px in from the panel edges and 6 px above its middle, so they
            // follow the panel width.
            System.Drawing.Point left = new System.Drawing.Point(70, h / 2 - 6);
            System.Drawing.Point right = new System.Drawing.Point(w - 70, h / 2 - 6);

            // The far station turns LimeGreen on success, gray during a call and silver otherwise.
            System.Drawing.Color right_color = ((state == "SUCCESS") ? System.Drawing.Color.LimeGreen : ((state == "CALLING") ? System.Drawing.Color.Gray : System.Drawing.Color.Silver));
            System.Drawing.Color left_color = VarAC.color_foreground;

            draw_avatar(g, left, scene_color(left_color), VarAC.mycallsign);
            draw_avatar(g, right, scene_color(right_color), callsign);

            // Frequency label above the arrow
            if (current_row >= 0 || last_valid_row >= 0)
            {
                // During or after an attempt the label shows current_row's frequency; before the
                // first attempt it shows the selected row.
                string freq = ((current_row >= 0) ? freq_of(current_row) : freq_of(last_valid_row));
                using (System.Drawing.Font f = new System.Drawing.Font("Segoe UI", 10, System.Drawing.FontStyle.Bold))
                {
                    using (System.Drawing.Brush b = new System.Drawing.SolidBrush(scene_color(VarAC.color_foreground)))
                    {
                        System.Drawing.SizeF sz = g.MeasureString(freq, f);
                        g.DrawString(freq, f, b, w / 2 - sz.Width / 2, 4);
                    }
                }
            }

            if (state == "CALLING")
            {
                // Three expanding rings from the left station - no GIF, no extra file.
                for (int i = 0; i < 3; i++)
                {
                    // Radii run from 20 to 139 px, 40 px apart; at anim_frame 10 the three rings
                    // are 60, 100 and 20 px.
                    int rad = ((anim_frame * 4 + i * 40) % 120) + 20;
                    // Rings fade as they grow: 60 px gives alpha 135, and from 128 px on alpha is
                    // clamped to 0.
                    int alpha = Math.Max(0, 255 - rad * 2);
                    using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(alpha, scene_color(VarAC.color_foreground)), 2))
                    {
                        // An 80-degree arc centred on 0 degrees, so the waves open toward the far
                        // station.
                        g.DrawArc(p, left.X - rad, left.Y - rad, rad * 2, rad * 2, -40, 80);
                    }
                }
            }

            if (state == "SUCCESS")
            {
                // A green line joins the stations, 30 px short of each one, with a check mark
                // drawn at the centre.
                using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.LimeGreen, 3))
                {
                    g.DrawLine(p, left.X + 30, left.Y, right.X - 30, right.Y);
                }
                using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.LimeGreen, 3))
                {
                    g.DrawLine(p, w / 2 - 10, left.Y, w / 2 - 2, left.Y + 10);
                    g.DrawLine(p, w / 2 - 2, left.Y + 10, w / 2 + 14, left.Y - 10);
                }
            }

            // The red cross shows for the flash ticks after each failure and stays in the FAILED
            // and ABORTED states.
            if (fail_flash > 0 || state == "FAILED" || state == "ABORTED")
            {
                using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Red, 3))
                {
                    g.DrawLine(p, w / 2 - 12, left.Y - 12, w / 2 + 12, left.Y + 12);
                    g.DrawLine(p, w / 2 + 12, left.Y - 12, w / 2 - 12, left.Y + 12);
                }
            }
        }

        /// <summary>
        /// Draws a station: a 24 px head 18 px above the point, the upper half of a 44 px circle as
        /// shoulders, and the label centred beneath.
        /// </summary>
        private void draw_avatar(System.Drawing.Graphics g, System.Drawing.Point p, System.Drawing.Color color, string label)
        {
            using (System.Drawing.Brush b = new System.Drawing.SolidBrush(color))
            {
                using (System.Drawing.Font f = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold))
                {
                    g.FillEllipse(b, p.X - 12, p.Y - 30, 24, 24);
                    g.FillPie(b, p.X - 22, p.Y - 4, 44, 44, 180, 180);
                    System.Drawing.SizeF sz = g.MeasureString(label, f);
                    g.DrawString(label, f, b, p.X - sz.Width / 2, p.Y + 22);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees only the designer components container; base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel, status, read-only single-row grid, timeline and buttons, and wires
        /// the Paint, SelectionChanged, button, Load and FormClosed handlers that the logic above
        /// depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form59));
            this.panel_scene = new System.Windows.Forms.Panel();
            this.label_status = new System.Windows.Forms.Label();
            this.dg_candidates = new System.Windows.Forms.DataGridView();
            this.listbox_timeline = new System.Windows.Forms.ListBox();
            this.button_connect = new System.Windows.Forms.Button();
            this.button_try_again = new System.Windows.Forms.Button();
            this.button_return = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_candidates)).BeginInit();
            this.SuspendLayout();
            //
            // panel_scene
            //
            this.panel_scene.Location = new System.Drawing.Point(12, 9);
            this.panel_scene.Name = "panel_scene";
            this.panel_scene.Size = new System.Drawing.Size(636, 120);
            this.panel_scene.TabIndex = 0;
            this.panel_scene.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_scene_Paint);
            //
            // label_status
            //
            this.label_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_status.Location = new System.Drawing.Point(12, 134);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(636, 36);
            this.label_status.TabIndex = 1;
            this.label_status.Text = "ALE";
            this.label_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // dg_candidates
            //
            this.dg_candidates.AllowUserToAddRows = false;
            this.dg_candidates.AllowUserToDeleteRows = false;
            this.dg_candidates.AllowUserToResizeRows = false;
            this.dg_candidates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_candidates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_candidates.Location = new System.Drawing.Point(12, 175);
            this.dg_candidates.MultiSelect = false;
            this.dg_candidates.Name = "dg_candidates";
            this.dg_candidates.ReadOnly = true;
            this.dg_candidates.RowHeadersVisible = false;
            this.dg_candidates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_candidates.Size = new System.Drawing.Size(636, 170);
            this.dg_candidates.TabIndex = 2;
            this.dg_candidates.SelectionChanged += new System.EventHandler(this.dg_candidates_SelectionChanged);
            //
            // listbox_timeline
            //
            this.listbox_timeline.FormattingEnabled = true;
            this.listbox_timeline.Location = new System.Drawing.Point(12, 351);
            this.listbox_timeline.Name = "listbox_timeline";
            this.listbox_timeline.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listbox_timeline.Size = new System.Drawing.Size(636, 82);
            this.listbox_timeline.TabIndex = 3;
            //
            // button_connect
            //
            this.button_connect.Location = new System.Drawing.Point(12, 445);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(130, 30);
            this.button_connect.TabIndex = 4;
            this.button_connect.Text = "CONNECT";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            //
            // button_try_again
            //
            this.button_try_again.Location = new System.Drawing.Point(150, 445);
            this.button_try_again.Name = "button_try_again";
            this.button_try_again.Size = new System.Drawing.Size(130, 30);
            this.button_try_again.TabIndex = 5;
            this.button_try_again.Text = "TRY AGAIN";
            this.button_try_again.UseVisualStyleBackColor = true;
            this.button_try_again.Visible = false;
            this.button_try_again.Click += new System.EventHandler(this.button_try_again_Click);
            //
            // button_return
            //
            this.button_return.Location = new System.Drawing.Point(288, 445);
            this.button_return.Name = "button_return";
            this.button_return.Size = new System.Drawing.Size(210, 30);
            this.button_return.TabIndex = 6;
            this.button_return.Text = "RETURN";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Visible = false;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            //
            // button_cancel
            //
            this.button_cancel.Location = new System.Drawing.Point(538, 445);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(110, 30);
            this.button_cancel.TabIndex = 7;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            //
            // Form59
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(660, 487);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_try_again);
            this.Controls.Add(this.button_connect);
            this.Controls.Add(this.listbox_timeline);
            this.Controls.Add(this.dg_candidates);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.panel_scene);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form59";
            this.Text = "ALE - Connect";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form59_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form59_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dg_candidates)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Panel subclass that turns on double buffering in its constructor, instead of setting it
        /// through reflection.
        /// </summary>
        public class BufferedPanel : Panel
        {
            public BufferedPanel()
            {
                this.DoubleBuffered = true;
            }
        }
    }
}
