/*
 * Shows a window listing the VMail relay notifications that are not marked deleted, read from
 * SQLite. Each one is joined with the sender's latest cqframe record to show when, and on which
 * band, that station was last heard by CQ or Beacon. Load applies the language file, theme
 * colours, position and DPI-based row height, then fills the grid. Double-clicking a row tunes to
 * the notification's frequency if needed, hands the callsign over through
 * VarAC.signal_connect_callsign and closes. Delete updates the selected callsign's status through
 * VarAC, reloads the grid and reselects a nearby row. Closing by any path clears
 * VarAC.relay_form_is_open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace VarAC
{
    public partial class Form20 : Form
    {
        /// <summary>
        /// Static, so the values are shared by every instance; each constructor call overwrites
        /// them and Load reads them back for Location.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        public Form20(int screen_position_x, int screen_position_y)
        {
            // Only stored here; the position is applied at the end of Form20_Load, after
            // localization and before the colours.
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }

        private void Form20_Load(object sender, EventArgs e)
        {
            // When VarAC.software_id is 2, the designer icon is replaced with the FenrevoLink
            // resource icon.
            if (VarAC.software_id == 2)
            {
                Icon = global::VarAC.Properties.Resources.app_icon_FenrevoLink;
            }
            try
            {
                Graphics g = this.CreateGraphics();
                // Row height is (mailbox_font_size + 10) scaled by vertical DPI over 96. For
                // example, font size 10 at 144 DPI gives 20 * 1.5 = 30 pixels, rounded by
                // Convert.ToInt32.
                float dpiScaleX = g.DpiX / 96;
                float dpiScaleY = g.DpiY / 96;

                //adaptive row adjustment according to DPI settings
                datagridview_relay_notifications.RowTemplate.Height = Convert.ToInt32((VarAC.mailbox_font_size + 10) * dpiScaleY);
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the row template keeps its default height.
                VarAC.write_log("Error: Failed to set row height of relay notification datagrid based on DPI for LH lists: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // Stays "ltr" unless a language file supplies a direction, so without a language file
            // the label is never right-to-left.
            string direction = "ltr";
            if (VarAC.ui_language_from_file)
            {
                IniFile ini_language = new IniFile(VarAC.ui_language_file_path);
                string new_value = "";
                // Each lookup key is this prefix plus a control name; an empty result keeps the
                // designer text, so a partial language file only changes the keys it contains.
                string language_type = "vmail_relay_notification_";

                new_value = VarAC.get_localization_text(ini_language, language_type + "form_title");
                if (new_value != "")
                {
                    this.Text = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "direction");
                if (new_value != "")
                {
                    direction = new_value;
                }
                // Only the explanatory label is switched to right-to-left; the grid and buttons
                // keep their layout.
                if (direction == "rtl")
                {
                    label_about_vmail_relay_notifications.RightToLeft = RightToLeft.Yes;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "label_about_vmail_relay_notifications");
                if (new_value != "")
                {
                    label_about_vmail_relay_notifications.Text = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "button_delete");
                if (new_value != "")
                {
                    button_delete.Text = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "button_close");
                if (new_value != "")
                {
                    button_close.Text = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "last_notification");
                if (new_value != "")
                {
                    last_notification.HeaderText = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "frequency");
                if (new_value != "")
                {
                    frequency.HeaderText = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "callsign");
                if (new_value != "")
                {
                    callsign.HeaderText = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "last_heard");
                if (new_value != "")
                {
                    last_heard.HeaderText = new_value;
                }

                new_value = VarAC.get_localization_text(ini_language, language_type + "urgent");
                if (new_value != "")
                {
                    urgent.HeaderText = new_value;
                }
            }
            // TopMost keeps this window above the main form while it is open.
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            TopMost = true;
            //colors
            this.BackColor = VarAC.color_background;
            datagridview_relay_notifications.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_relay_notifications.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_relay_notifications.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_relay_notifications.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_relay_notifications.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_relay_notifications.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_relay_notifications.BackgroundColor = VarAC.color_background;
            label_about_vmail_relay_notifications.ForeColor = VarAC.color_foreground;
            // Overrides the grid-wide foreground just set, so the urgent flag stays red in every
            // theme.
            datagridview_relay_notifications.Columns["urgent"].DefaultCellStyle.ForeColor = Color.Red;
            //buttons
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;

            button_delete.ForeColor = VarAC.color_button_enabled_foreground;
            button_delete.BackColor = VarAC.color_button_set2_background;
            button_delete.FlatStyle = VarAC.button_style;

            // Runs after the styles are set, so the inserted rows pick up the themed
            // DefaultCellStyle.
            load_relay_notifications_to_datagridview();

            DialogResult = DialogResult.None;
            ui_uplift.apply(this, null);
        }

        /// <summary>
        /// Rebuilds the grid from scratch. The method opens its own connection, reads the whole
        /// result into a DataTable and closes the connection. It then converts each record into a
        /// row and sorts newest first. Delete calls it again, so it must tolerate being run on a
        /// filled grid, which the Clear at the start handles.
        /// </summary>
        void load_relay_notifications_to_datagridview()
        {
            datagridview_relay_notifications.Rows.Clear();
            //LOAD TO GRID
            SQLiteConnection con = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
            try
            {
                con.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                con.Open();
                SQLiteCommand command = con.CreateCommand();
                string query;
                // The rn subquery takes all notifications with is_deleted = 0. The cf subquery
                // keeps, for each from_callsign that has such a notification, the cqframe row with
                // the highest id. The LEFT JOIN keeps notifications whose sender has no cqframe at
                // all, with NULL last_seen columns. A callsign with several notifications yields
                // several rows that all carry the same last-heard data.
                query = @" select rn.relay_notification_time, rn.frequency, rn.from_callsign, rn.urgent,
                cf.cqframe_time as last_seen, cf.frequency as last_seen_frequency, cf.cqframe_type_id as last_seen_type_id
                from
                (
                SELECT guid, relay_notification_time, frequency, from_callsign, urgent FROM vmail_relay_notification 
                WHERE is_deleted = 0 ORDER BY relay_notification_time ASC
                ) rn left join 
                (
                select cqframe_type_id, from_callsign, cqframe_time, frequency from cqframe where id in
                (select max(id) last_relay_notif_id from cqframe where from_callsign in (select from_callsign from vmail_relay_notification where is_deleted = 0)
                group by from_callsign)
                )
                cf on (rn.from_callsign = cf.from_callsign)";

                command.CommandText = query;
                if (VarAC.debug_mode == true)
                {
                    VarAC.write_log("DB: " + query);
                }
                DataTable indata = new DataTable();
                using (SQLiteDataReader rdr = command.ExecuteReader())
                {
                    indata.Load(rdr);
                }
                // The connection is closed before any row is built, so the per-row processing
                // below needs no open database.
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }

                if (indata.Rows.Count > 0)
                {
                    foreach (DataRow row in indata.Rows)
                    {
                        // Per-row try: a record that fails to parse is logged and skipped, and the
                        // remaining records are still shown.
                        try
                        {
                            // DateTime.Parse uses the current culture, so the stored text must be
                            // in a form that culture accepts.
                            DateTime notif_DateTime = DateTime.Parse(row["relay_notification_time"].ToString());
                            string notif_time = notif_DateTime.ToString("dd'/'MM'/'yyyy HH':'mm':'ss");
                            string notif_freq = VarAC.convert_freq_long_to_string(Convert.ToInt32(row["frequency"]));
                            string notif_cs = row["from_callsign"].ToString();
                            bool notif_urgent = Convert.ToBoolean(row["urgent"]);
                            //since when not active
                            DateTime lh_DateTime;
                            string av_band = "";
                            string hours_diff = "";
                            string last_heard_filter_row_text = "";
                            // DBNull here means the LEFT JOIN found no cqframe for this sender, so
                            // the last-heard cell is left empty.
                            if (row["last_seen_type_id"].GetType() != typeof(DBNull)) //LH not NULL
                            {
                                int lh_type_id = Convert.ToInt32(row["last_seen_type_id"]);
                                string lh_type = "";
                                // Type id 1 gives "CQ" and 2 gives "Beacon". Any other id leaves
                                // lh_type empty, and the text then starts with a space.
                                switch (lh_type_id)
                                {
                                    case 1:
                                        lh_type = "CQ";
                                        break;

                                    case 2:
                                        lh_type = "Beacon";
                                        break;
                                }
                                // Parse yields an unspecified-kind value that ToUniversalTime
                                // treats as local time, so the stored time is read as local time
                                // and converted to UTC. The second ToUniversalTime on the next
                                // lines leaves a UTC value unchanged.
                                lh_DateTime = DateTime.Parse(row["last_seen"].ToString()).ToUniversalTime();
                                av_band = VarAC.convert_freq_to_band(Convert.ToInt32(row["last_seen_frequency"]), 1);
                                // Floor keeps whole elapsed hours. For example, a beacon heard 5 h
                                // 50 min ago gives "5", producing "Beacon 5 hours ago on "
                                // followed by the band text.
                                hours_diff = Math.Floor((DateTime.UtcNow - lh_DateTime.ToUniversalTime()).TotalHours).ToString(); //total hours since last beacon received
                                last_heard_filter_row_text = lh_type + " " + hours_diff + " hours ago on " + av_band;
                            }

                            // The row inserted below fills the six designer columns in order:
                            // display time, raw DateTime for sorting, frequency, callsign,
                            // last-heard text, and urgent flag.
                            string notif_urgent_row_text = "";
                            if (notif_urgent == true)
                            {
                                notif_urgent_row_text = "⚑"; //black flag
                            }

                            //add to row
                            datagridview_relay_notifications.Rows.Insert(0, new object[] { notif_DateTime.ToString(VarAC.datetime_format).ToUpper(),
                                notif_DateTime, notif_freq, notif_cs, last_heard_filter_row_text, notif_urgent_row_text });

                        }
                        catch (Exception ex)
                        {
                            VarAC.write_log("Error: unable to read relay notifications from SQLite:" + ex.Message + Environment.NewLine + ex.StackTrace);
                            if (con.State == ConnectionState.Open)
                            {
                                con.Close();
                            }
                        }
                    }

                }

                //order by newest timestamp first
                datagridview_relay_notifications.Sort(datagridview_relay_notifications.Columns["last_notification_raw"], ListSortDirection.Descending);
                // The descending sort on the hidden raw column above orders rows by real time
                // rather than by the display string. ClearSelection then leaves no row
                // highlighted, so Delete does nothing until the user picks a row.
                datagridview_relay_notifications.ClearSelection(); //remove default row selection
            }
            catch (Exception ex)
            {
                // On a failure outside the row loop the grid keeps whatever rows were inserted
                // before the error.
                VarAC.write_log("Error: unable to read relay notifications from SQLite:" + ex.Message + Environment.NewLine + ex.StackTrace);
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
            }

        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form20_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path: the CLOSE button, the title bar, and the Close() calls in
            // the double-click handler.
            VarAC.relay_form_is_open = false;
        }

        private void datagridview_relay_notifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, so double-clicking a header does nothing. A
                // connect request is only made when no station link exists or is being attempted.
                if (e.RowIndex >= 0 && VarAC.connected_to_station == false && VarAC.trying_to_connect_station == false)
                {
                    int selectedrowindex = e.RowIndex;
                    string callsign = datagridview_relay_notifications.Rows[selectedrowindex].Cells["callsign"].Value.ToString();
                    // The frequency is parsed back from the display text that
                    // convert_freq_long_to_string produced. change_freq is skipped when the radio
                    // is already on that frequency.
                    long freq = VarAC.convert_freq_string_to_long(datagridview_relay_notifications.Rows[selectedrowindex].Cells["frequency"].Value.ToString());

                    if (VarAC.current_freq != freq)
                        VarAC.change_freq(freq, false, false);


                    // The form does not connect itself; it only leaves the callsign in this VarAC
                    // field and closes.
                    VarAC.signal_connect_callsign = callsign;
                    Close();
                }
                else if (e.RowIndex >= 0)
                {
                    string caption = "Operation can not be performed now";
                    string message = "You are currently in connection or trying to connect station";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: doubleclick on relay message notification failed: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell the index is -1, and the return below leaves everything
                // untouched.
                int selectedrowindex = datagridview_relay_notifications.CurrentCell != null ? datagridview_relay_notifications.CurrentCell.RowIndex : -1;
                if (selectedrowindex < 0 || selectedrowindex >= datagridview_relay_notifications.Rows.Count) return;
                string callsign_ = datagridview_relay_notifications.Rows[selectedrowindex].Cells["Callsign"].Value.ToString();
                // Passes the selected callsign with status 1, marked as delete, so the reload
                // below no longer lists it, since the query keeps only is_deleted = 0 rows.
                VarAC.set_relay_notification_status_by_callsign(callsign_, 1); //delete
                // The callsign and the count refresh are handed to VarAC so indicators kept
                // outside this form follow the change.
                VarAC.remove_relay_notif_indication_for_callsign = callsign_;
                VarAC.refresh_relay_notification_count();

                // The reload re-sorts newest first, so a user-chosen ascending order is replaced
                // while the grid's Tag keeps its old value. The index is then clamped. For
                // example, deleting row 2 of 3 leaves 2 rows, so row 1 is selected; deleting the
                // only row gives -1 and nothing is selected.
                load_relay_notifications_to_datagridview();
                //select next row if exists
                if (selectedrowindex >= datagridview_relay_notifications.Rows.Count)
                    selectedrowindex = datagridview_relay_notifications.Rows.Count - 1;
                if (selectedrowindex >= 0)
                    datagridview_relay_notifications.Rows[selectedrowindex].Selected = true;
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: delete relay notification failed: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void datagridview_relay_notifications_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView datagridview_ = sender as DataGridView;
            // Only the "last_notification" header is handled here; its SortMode is Programmatic
            // because its text would not sort chronologically. The other columns keep their
            // default sorting.
            if (datagridview_.Columns[e.ColumnIndex].Name == "last_notification") //last notification column 
            {
                string lastsorttype = "ASC";
                ListSortDirection ListSortDirection_ = ListSortDirection.Ascending;
                // The grid's Tag holds the last direction used. Null or "DESC" sorts ascending and
                // "ASC" sorts descending, so the first header click after load sorts ascending
                // even though the load already sorted descending.
                if (datagridview_.Tag != null && datagridview_.Tag.ToString() == "ASC")
                {
                    lastsorttype = "DESC";
                    ListSortDirection_ = ListSortDirection.Descending;
                }
                datagridview_.Sort(datagridview_.Columns["last_notification_raw"], ListSortDirection_);
                datagridview_.Tag = lastsorttype;
            }
        }
    }
}
