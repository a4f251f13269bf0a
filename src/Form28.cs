/*
 * Shows the stored alerts from the SQLite database in three tabbed grids (incoming, sent,
 * archived) and lets the user open, archive, delete, mark as read and sort them.
 * Load_alerts_to_datagrid is the one path that rebuilds all three grids. It reads every
 * non-deleted alert, routes each row by folder_id into a grid, then refreshes the tab counters,
 * sorts by time and clears the selection. The action handlers call VarAC helpers to change the
 * database, then either reload, drop the row and recount, or update cells in place. The form also
 * shares state with the rest of the program through VarAC static flags: Activated reloads when
 * alerts_form_need_refresh is set, and closing clears alerts_form_is_open and sets load_configs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;

namespace VarAC
{
    /// <summary>
    /// Static members are shared by every instance of the form: a later constructor call overwrites
    /// the start position, and localized status texts set during one load stay in effect for the
    /// rest of the process.
    /// </summary>
    public class Form28 : Form
    {
        private IContainer components;
        /// <summary>
        /// The pages are added in InitializeComponent in the order incoming, sent, archived, so
        /// SelectedIndex 0, 1 and 2 mean those tabs; every switch on SelectedIndex in this class
        /// relies on that mapping.
        /// </summary>
        private TabControl tabcontrol_alerts;
        private TabPage incoming;
        private TabPage archived;
        /// <summary>
        /// One button whose caption and action depend on the selected tab: it archives on the
        /// incoming tab and permanently deletes on the sent and archived tabs.
        /// </summary>
        private Button button_archive_alert;
        private Button button_close;
        private DataGridView datagridview_alerts_archived;
        private DataGridView datagridview_alerts_incoming;
        private TabPage sent;
        private DataGridView datagridview_alerts_sent;
        private Button button_mark_all_alerts_as_read;
        private Button button_archive_all_alerts;
        private Button button_alert_setup;
        /// <summary>
        /// Each grid gets its twelve columns in the same order, so Cells[0] is the guid and
        /// Cells[1] the status text in all three grids; the handlers read Cells[0] to address the
        /// database row, and user column reordering changes only the display order, not these
        /// indexes.
        /// </summary>
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_guid;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_status;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_alert_time;
        /// <summary>
        /// Hidden column that holds the DateTime object itself; sorting on it orders rows by real
        /// time instead of by the formatted text in the visible time column.
        /// </summary>
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_alert_time_raw;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_from;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_to;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_frequency;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_band;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_alert_tag;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_alert_name;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_source_type;
        private DataGridViewTextBoxColumn dg_alerts_incoming_col_source_text;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_guid;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_status;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_alert_time;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_alert_time_raw;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_from;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_to;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_frequency;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_band;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_alert_tag;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_alert_name;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_source_type;
        private DataGridViewTextBoxColumn dg_alerts_sent_col_source_text;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_guid;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_status;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_alert_time;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_alert_time_raw;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_from;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_to;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_frequency;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_band;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_alert_tag;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_alert_name;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_source_type;
        private DataGridViewTextBoxColumn dg_alerts_archived_col_source_text;
        /// <summary>
        /// Shown only while the archived tab is selected; it starts hidden in InitializeComponent.
        /// </summary>
        private Button button_delete_all_alerts;

        /// <summary>
        /// Captions that the tab change handler swaps onto button_archive_alert; the load handler
        /// may replace them with localized text.
        /// </summary>
        public string text_button_delete_alert = "DELETE";
        public string text_button_archive_alert = "ARCHIVE";
        public string text_button_delete_all_alerts = "DELETE ALL";

        /// <summary>
        /// Labels for source_id values 1 to 4 in the source column; any other id leaves that cell
        /// empty.
        /// </summary>
        public string text_beacon = "BEACON";
        public string text_cq = "CQ";
        public string text_broadcast = "BROADCAST";
        public string text_datastream = "DATASTREAM";

        /// <summary>
        /// Base tab titles; refresh_tabcontrol_alerts_counters appends the row count, so three
        /// incoming rows give the title Incoming (3).
        /// </summary>
        public string text_incoming = "Incoming";
        public string text_sent = "Sent";
        public string text_archived = "Archived";

        /// <summary>
        /// Only the exact value rtl changes behaviour: the delete-all confirmation is then shown
        /// right-aligned with right-to-left reading.
        /// </summary>
        public string direction = "ltr";

        public string messagebox_delete_all_archived_alerts_header = "Deleting all archived alerts?";
        public string messagebox_delete_all_archived_alerts_details = "Are you sure you want to permanently delete all archived alerts?";

        /// <summary>
        /// Static, so each new instance overwrites the position for all; the load handler moves the
        /// window here.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// Static initializers run once when the type is first used, so this color is captured from
        /// VarAC at that moment and is not re-read afterwards.
        /// </summary>
        public static Color new_alert_backgroud = VarAC.color_last_heard_callsign_unknown_background;
        public static Color read_alert_backgroud = VarAC.color_background;
        /// <summary>
        /// Rows store these exact strings in the status cell, and mark-all-as-read compares cell
        /// text against text_status_new, so the value must not change between a load and that
        /// comparison.
        /// </summary>
        public static string text_status_read = "READ";
        public static string text_status_new = "NEW";

        /// <summary>
        /// The fonts are rebuilt after InitializeComponent because the grids exist only from then
        /// on; the designer font family is kept and only the size comes from
        /// VarAC.mailbox_font_size. The position is only stored here and applied in the load
        /// handler.
        /// </summary>
        public Form28(Int32 screen_position_x, Int32 screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();

            datagridview_alerts_incoming.Font = new Font(datagridview_alerts_incoming.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            datagridview_alerts_archived.Font = new Font(datagridview_alerts_archived.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
            datagridview_alerts_sent.Font = new Font(datagridview_alerts_sent.Font.FontFamily, (float)VarAC.mailbox_font_size, GraphicsUnit.Point);
        }

        /// <summary>
        /// Runs once before the form is first shown. Localized strings are assigned before
        /// Load_alerts_to_datagrid is called, because the row builder copies the status texts and
        /// source labels into the cells at insert time; rows already shown would not pick up later
        /// changes.
        /// </summary>
        private void Form28_Load(object sender, EventArgs e)
        {
            // A software_id of 2 replaces the window icon with a resource icon; any other value
            // keeps the designer icon.
            if (VarAC.software_id == 2)
            {
                this.Icon = Properties.Resources.app_icon_SylaRio;
            }

            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Load the language form the localization file
            if (VarAC.ui_language_from_file == true)
            {
                IniFile localization_text = new IniFile(VarAC.ui_language_file_path);

                string value = "";
                // Every key is read under this prefix, e.g. alert_center_form_title; an empty
                // result leaves the built-in default in place, so a missing key never blanks a
                // caption.
                string section = "alert_center_";

                // Text direction
                value = VarAC.get_localization_text(localization_text, section + "direction");
                if (value != "") { direction = value; }

                value = VarAC.get_localization_text(localization_text, section + "form_title");
                if (value != "") { this.Text = value; }
                // Tabs
                value = VarAC.get_localization_text(localization_text, section + "incoming");
                if (value != "") { this.text_incoming = value; }

                value = VarAC.get_localization_text(localization_text, section + "sent");
                if (value != "") { this.text_sent = value; }

                value = VarAC.get_localization_text(localization_text, section + "archived");
                if (value != "") { this.text_archived = value; }

                // Table headings
                value = VarAC.get_localization_text(localization_text, section + "table_column_status");
                if (value != "") { this.dg_alerts_incoming_col_status.HeaderText = value;
                    this.dg_alerts_sent_col_status.HeaderText = value;
                    this.dg_alerts_archived_col_status.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_alert_time");
                if (value != "") { this.dg_alerts_incoming_col_alert_time.HeaderText = value;
                    this.dg_alerts_sent_col_alert_time.HeaderText = value;
                    this.dg_alerts_archived_col_alert_time.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_from");
                if (value != "") { this.dg_alerts_incoming_col_from.HeaderText = value;
                    this.dg_alerts_sent_col_from.HeaderText = value;
                    this.dg_alerts_archived_col_from.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_to");
                if (value != "") { this.dg_alerts_incoming_col_to.HeaderText = value;
                    this.dg_alerts_sent_col_to.HeaderText = value;
                    this.dg_alerts_archived_col_to.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_frequency");
                if (value != "") { this.dg_alerts_incoming_col_frequency.HeaderText = value;
                    this.dg_alerts_sent_col_frequency.HeaderText = value;
                    this.dg_alerts_archived_col_frequency.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_band");
                if (value != "") { this.dg_alerts_incoming_col_band.HeaderText = value;
                    this.dg_alerts_sent_col_band.HeaderText = value;
                    this.dg_alerts_archived_col_band.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_tag");
                if (value != "") { this.dg_alerts_incoming_col_alert_tag.HeaderText = value;
                    this.dg_alerts_sent_col_alert_tag.HeaderText = value;
                    this.dg_alerts_archived_col_alert_tag.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_alert_name");
                if (value != "") { this.dg_alerts_incoming_col_alert_name.HeaderText = value;
                    this.dg_alerts_sent_col_alert_name.HeaderText = value;
                    this.dg_alerts_archived_col_alert_name.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_source_type");
                if (value != "") { this.dg_alerts_incoming_col_source_type.HeaderText = value;
                    this.dg_alerts_sent_col_source_type.HeaderText = value;
                    this.dg_alerts_archived_col_source_type.HeaderText = value;
                }
                value = VarAC.get_localization_text(localization_text, section + "table_column_source_text");
                if (value != "") { this.dg_alerts_incoming_col_source_text.HeaderText = value;
                    this.dg_alerts_sent_col_source_text.HeaderText = value;
                    this.dg_alerts_archived_col_source_text.HeaderText = value;
                }

                // Buttons
                value = VarAC.get_localization_text(localization_text, section + "button_alert_setup");
                if (value != "") { this.button_alert_setup.Text = value; }

                value = VarAC.get_localization_text(localization_text, section + "button_close");
                if (value != "") { this.button_close.Text = value; }

                value = VarAC.get_localization_text(localization_text, section + "button_archive_alert");
                if (value != "") { this.text_button_archive_alert = value; this.button_archive_alert.Text = value; } // A message; also need to set on tab change

                value = VarAC.get_localization_text(localization_text, section + "button_delete_alert");
                if (value != "") { this.text_button_delete_alert = value; } // A message; also need to set on tab change

                value = VarAC.get_localization_text(localization_text, section + "button_delete_all_alerts");
                if (value != "") { this.text_button_delete_all_alerts = value; } // A message

                value = VarAC.get_localization_text(localization_text, section + "button_archive_all_alerts");
                if (value != "") { this.button_archive_all_alerts.Text = value; }

                value = VarAC.get_localization_text(localization_text, section + "button_mark_all_alerts_as_read");
                if (value != "") { this.button_mark_all_alerts_as_read.Text = value; }

                // Content
                value = VarAC.get_localization_text(localization_text, section + "content_status_read");
                // These are static fields, so the localized status text stays in effect for later
                // instances as well.
                if (value != "") { Form28.text_status_read = value; }

                value = VarAC.get_localization_text(localization_text, section + "content_status_new");
                if (value != "") { Form28.text_status_new = value; }

                value = VarAC.get_localization_text(localization_text, section + "content_beacon");
                if (value != "") { this.text_beacon = value; }

                value = VarAC.get_localization_text(localization_text, section + "content_cq");
                if (value != "") { this.text_cq = value; }

                value = VarAC.get_localization_text(localization_text, section + "content_broadcast");
                if (value != "") { this.text_broadcast = value; }

                value = VarAC.get_localization_text(localization_text, section + "content_datastream");
                if (value != "") { this.text_datastream = value; }

                // Alert deletion
                value = VarAC.get_localization_text(localization_text, section + "button_delete_all_alerts");
                // Same key as read above for text_button_delete_all_alerts; here it sets the
                // visible caption of the delete-all button.
                if (value != "") { this.button_delete_all_alerts.Text = value; }

                value = VarAC.get_localization_text(localization_text, section + "messagebox_delete_all_archived_alerts_header");
                if (value != "") { this.messagebox_delete_all_archived_alerts_header = value; }

                value = VarAC.get_localization_text(localization_text, section + "messagebox_delete_all_archived_alerts_details");
                if (value != "") { this.messagebox_delete_all_archived_alerts_details = value; }
            }

            // DPI related formatting
            using (Graphics currentGraphics = this.CreateGraphics())
            {
                // Row height scales with the vertical DPI relative to 96. Example: font size 10 at
                // 144 dpi gives a density of 1.5 and a height of (10 + 10) * 1.5 = 30 pixels; at
                // 96 dpi it stays 20.
                float verticalPixelDensity = (currentGraphics.DpiY / 96f);
                Int32 height = Convert.ToInt32((VarAC.mailbox_font_size + 10) * verticalPixelDensity);

                datagridview_alerts_incoming.RowTemplate.Height = height;
                datagridview_alerts_archived.RowTemplate.Height = height;
                datagridview_alerts_sent.RowTemplate.Height = height;
            }

            // The colors applied below to each grid's DefaultCellStyle still reach the rows filled
            // here, since rows without their own style inherit from it; unread incoming rows keep
            // their row-level background.
            Load_alerts_to_datagrid();

            // A context menu is attached to each grid separately; what the menu contains is
            // defined in alertsExtensions.
            alertsExtensions.AddContextMenuAlertsDg(datagridview_alerts_incoming);
            alertsExtensions.AddContextMenuAlertsDg(datagridview_alerts_archived);
            alertsExtensions.AddContextMenuAlertsDg(datagridview_alerts_sent);

            // Color
            this.BackColor = VarAC.color_background;

            datagridview_alerts_incoming.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_incoming.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_incoming.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_alerts_incoming.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_alerts_incoming.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_incoming.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_incoming.BackgroundColor = VarAC.color_background;

            datagridview_alerts_archived.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_archived.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_archived.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_alerts_archived.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_alerts_archived.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_archived.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_archived.BackgroundColor = VarAC.color_background;

            datagridview_alerts_sent.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_sent.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_sent.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_alerts_sent.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_alerts_sent.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_alerts_sent.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_alerts_sent.BackgroundColor = VarAC.color_background;

            this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_close.BackColor = VarAC.color_button_set2_background;
            this.button_close.FlatStyle = VarAC.button_style;

            button_archive_alert.ForeColor = VarAC.color_button_enabled_foreground;
            button_archive_alert.BackColor = VarAC.color_button_set2_background;
            button_archive_alert.FlatStyle = VarAC.button_style;

            button_delete_all_alerts.ForeColor = VarAC.color_button_enabled_foreground;
            button_delete_all_alerts.BackColor = VarAC.color_button_set2_background;
            button_delete_all_alerts.FlatStyle = VarAC.button_style;

            button_archive_all_alerts.ForeColor = VarAC.color_button_enabled_foreground;
            button_archive_all_alerts.BackColor = VarAC.color_button_set2_background;
            button_archive_all_alerts.FlatStyle = VarAC.button_style;

            button_mark_all_alerts_as_read.ForeColor = VarAC.color_button_enabled_foreground;
            button_mark_all_alerts_as_read.BackColor = VarAC.color_button_set2_background;
            button_mark_all_alerts_as_read.FlatStyle = VarAC.button_style;

            button_alert_setup.ForeColor = VarAC.color_button_enabled_foreground;
            button_alert_setup.BackColor = VarAC.color_button_set1_background;
            button_alert_setup.FlatStyle = VarAC.button_style;

            // ToolTips for tabs
            tabcontrol_alerts.TabPages[0].ToolTipText = "My incoming Alerts";
            tabcontrol_alerts.TabPages[2].ToolTipText = "Archived Alerts";

            // Otherwise returns Cancel
            this.DialogResult = DialogResult.None;

            // Called last, after localization, colors and data, so it works on the finished form.
            ui_uplift.apply(this, null);
        }

        /// <summary>
        /// Reloads only when VarAC.alerts_form_need_refresh is true. The flag is cleared before the
        /// reload, so a new request raised during the reload is kept for the next activation
        /// instead of being lost.
        /// </summary>
        private void Form28_Activated(object sender, EventArgs e)
        {
            if (VarAC.alerts_form_need_refresh == true)
            {
                VarAC.alerts_form_need_refresh = false;
                Load_alerts_to_datagrid();

                // Counters
                refresh_tabcontrol_alerts_counters();
            }
        }

        /// <summary>
        /// FormClosing runs after Close and sets the same flag again along with the rest of the
        /// closing bookkeeping, so closing by the window frame has the same effect as this button.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            VarAC.load_configs = true;
            this.Close();
        }

        /// <summary>
        /// Runs on every close path: it clears the shared open flag and calls
        /// VarAC.refresh_alerts_count so the rest of the program sees any archive, delete or read
        /// changes made here.
        /// </summary>
        private void Form28_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.load_configs = true;
            VarAC.alerts_form_is_open = false;

            VarAC.refresh_alerts_count();
        }

        /// <summary>
        /// Counts come from the grids' RowCount, not from the database, so after a single row
        /// removal the titles are correct without a reload; AllowUserToAddRows is false, so no
        /// empty new-row is counted.
        /// </summary>
        private void refresh_tabcontrol_alerts_counters()
        {
            tabcontrol_alerts.TabPages[0].Text = text_incoming + " (" + datagridview_alerts_incoming.RowCount.ToString() + ")";
            tabcontrol_alerts.TabPages[1].Text = text_sent + " (" + datagridview_alerts_sent.RowCount.ToString() + ")";
            tabcontrol_alerts.TabPages[2].Text = text_archived + " (" + datagridview_alerts_archived.RowCount.ToString() + ")";
        }

        /// <summary>
        /// Rebuilds all three grids from scratch, and most actions end up here. The rows are
        /// cleared first, so repeated calls never duplicate entries.
        /// </summary>
        private void Load_alerts_to_datagrid()
        {
            datagridview_alerts_incoming.Rows.Clear();
            datagridview_alerts_incoming.Refresh();

            datagridview_alerts_archived.Rows.Clear();
            datagridview_alerts_archived.Refresh();

            datagridview_alerts_sent.Rows.Clear();
            datagridview_alerts_sent.Refresh();

            // A fresh connection is opened only for the read and closed once the rows are copied
            // into the DataTable, so the database is not held while the grid rows are built.
            SQLiteConnection conn = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");

            conn.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
            conn.Open();
            SQLiteCommand cmd = conn.CreateCommand();
            // Rows flagged is_deleted are left out; the guid selected here is the key every later
            // action uses to address an alert.
            string sql = " SELECT guid, source_id, from_callsign, to_callsign, alert_tag, alert_name, source_text, alert_time, read_status, folder_id, frequency FROM alert WHERE is_deleted = false";
            cmd.CommandText = sql;

            if (VarAC.debug_mode == true)
            {
                VarAC.write_log("DB: " + sql);
            }

            DataTable datatable = new DataTable();

            using (SQLiteDataReader rdr = cmd.ExecuteReader())
            {
                datatable.Load(rdr);
            }
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }

            if (datatable.Rows.Count > 0)
            {
                //Parse and generate rows to datagrid
                foreach (DataRow dr in datatable.Rows)
                {
                    // Each row is parsed inside its own try, so one bad entry (for example a NULL
                    // frequency, which Convert.ToInt64 rejects) is logged and skipped while the
                    // remaining rows still load.
                    try
                    {
                        string guid = dr["guid"].ToString();
                        Int32 source_id = Convert.ToInt32(dr["source_id"]);
                        string from_callsign = dr["from_callsign"].ToString();
                        string to_callsign = dr["to_callsign"].ToString();
                        string alert_tag = dr["alert_tag"].ToString();
                        string alert_name = dr["alert_name"].ToString();
                        string source_text = dr["source_text"].ToString();
                        // ToUniversalTime treats a value of Local or Unspecified kind as local
                        // time and shifts it to UTC before it is formatted and sorted.
                        DateTime alert_time = Convert.ToDateTime(dr["alert_time"]).ToUniversalTime();
                        Boolean read_status = Convert.ToBoolean(dr["read_status"]);
                        Int32 folder_id = Convert.ToInt32(dr["folder_id"]);
                        Int64 frequency = Convert.ToInt64(dr["frequency"]);

                        //Reformat text for table
                        source_text = VarAC.desanitize_text(source_text);
                        // The stored two-slash n marker becomes a real line break only in the
                        // table cell; the window opened on double-click receives the desanitized
                        // text without this replacement.
                        string source_text_for_table_row = source_text.Replace("//n", Environment.NewLine);

                        string text_status = "";
                        string text_source_type = "";
                        if (read_status == true)
                        {
                            text_status = text_status_read;
                        }
                        else
                        {
                            text_status = text_status_new;
                        }
                        // An unknown source_id leaves the source column empty rather than raising
                        // an error.
                        switch (source_id)
                        {
                            case 1:
                                text_source_type = text_beacon;
                                break;
                            case 2:
                                text_source_type = text_cq;
                                break;
                            case 3:
                                text_source_type = text_broadcast;
                                break;
                            case 4:
                                text_source_type = text_datastream;
                                break;
                        }
                        // folder_id picks the grid: 1 incoming, 2 archived, 3 sent; a row with any
                        // other value is read but appears in no grid.
                        if (folder_id == 1) // Incoming
                        {
                            // Inserting at index 0 makes Rows[0] the new row so the styling below
                            // can address it; the final order comes from the sort at the end. The
                            // values must follow the twelve-column order, with the raw DateTime in
                            // the hidden column at index 3.
                            datagridview_alerts_incoming.Rows.Insert(0, guid, text_status,
                            alert_time.ToString(VarAC.datetime_format).ToUpper(), alert_time,
                            from_callsign, to_callsign,
                            VarAC.convert_freq_long_to_string(frequency), VarAC.convert_freq_to_band(frequency, 1),
                            alert_tag, alert_name, text_source_type, source_text_for_table_row);

                            // set cell color new message
                            if (!read_status) { datagridview_alerts_incoming.Rows[0].DefaultCellStyle.BackColor = Form28.new_alert_backgroud; }

                            // Highlight alert tag as configured in UI Setup
                            Boolean get_tag = VarAC.dictionary_alerts_tags.TryGetValue(alert_tag, out var get_tag_value);
                            // Colors are applied only when the tag exists in
                            // VarAC.dictionary_alerts_tags and Item3 of its Item4 is true; Item2
                            // and Item3 are color names, and Color.FromName returns a fully
                            // transparent color for an unknown name instead of throwing.
                            if (get_tag && (get_tag_value.Item4.Item3))
                            {
                                string color_name_set = get_tag_value.Item2;
                                string color_name_background = get_tag_value.Item3;
                                Color color_text = Color.FromName(color_name_set);
                                Color color_background = Color.FromName(color_name_background);

                                datagridview_alerts_incoming.Rows[0].Cells[7].Style.ForeColor = color_text;
                                datagridview_alerts_incoming.Rows[0].Cells[7].Style.BackColor = color_background;
                            }
                        }
                        // Only the incoming grid gives unread rows the new-alert background;
                        // archived and sent rows keep the default background.
                        if (folder_id == 2) // Archived
                        {
                            datagridview_alerts_archived.Rows.Insert(0, guid, text_status,
                            alert_time.ToString(VarAC.datetime_format).ToUpper(), alert_time,
                            from_callsign, to_callsign,
                            VarAC.convert_freq_long_to_string(frequency), VarAC.convert_freq_to_band(frequency, 1),
                            alert_tag, alert_name, text_source_type, source_text_for_table_row);

                            // Highlight alert tag as configured in UI Setup
                            Boolean get_tag = VarAC.dictionary_alerts_tags.TryGetValue(alert_tag, out var get_tag_value);
                            if (get_tag && (get_tag_value.Item4.Item3))
                            {
                                string color_name_set = get_tag_value.Item2;
                                string color_name_background = get_tag_value.Item3;
                                Color color_text = Color.FromName(color_name_set);
                                Color color_background = Color.FromName(color_name_background);

                                datagridview_alerts_archived.Rows[0].Cells[7].Style.ForeColor = color_text;
                                datagridview_alerts_archived.Rows[0].Cells[7].Style.BackColor = color_background;
                            }
                        }
                        if (folder_id == 3) // Sent
                        {
                            datagridview_alerts_sent.Rows.Insert(0, guid, text_status,
                            alert_time.ToString(VarAC.datetime_format).ToUpper(), alert_time,
                            from_callsign, to_callsign,
                            VarAC.convert_freq_long_to_string(frequency), VarAC.convert_freq_to_band(frequency, 1),
                            alert_tag, alert_name, text_source_type, source_text_for_table_row);

                            // Highlight alert tag as configured in UI Setup
                            Boolean get_tag = VarAC.dictionary_alerts_tags.TryGetValue(alert_tag, out var get_tag_value);
                            if (get_tag && (get_tag_value.Item4.Item3))
                            {
                                string color_name_set = get_tag_value.Item2;
                                string color_name_background = get_tag_value.Item3;
                                Color color_text = Color.FromName(color_name_set);
                                Color color_background = Color.FromName(color_name_background);

                                datagridview_alerts_sent.Rows[0].Cells[7].Style.ForeColor = color_text;
                                datagridview_alerts_sent.Rows[0].Cells[7].Style.BackColor = color_background;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        VarAC.write_log("Unable to read alert entry from DB. Skipping entry." + e.Message);
                    }
                }
            }

            // Counters
            refresh_tabcontrol_alerts_counters();

            // Sort by date
            datagridview_alerts_incoming.Sort(datagridview_alerts_incoming.Columns["dg_alerts_incoming_col_alert_time_raw"], ListSortDirection.Descending);
            // Sorting descending on the hidden raw column puts the newest alert first. The grid
            // Tag used by the header click handlers is not touched here, so while Tag is still
            // null the first click on the time header sorts ascending.
            datagridview_alerts_archived.Sort(datagridview_alerts_archived.Columns["dg_alerts_archived_col_alert_time_raw"], ListSortDirection.Descending);
            datagridview_alerts_sent.Sort(datagridview_alerts_sent.Columns["dg_alerts_sent_col_alert_time_raw"], ListSortDirection.Descending);

            // Deselect all rows
            datagridview_alerts_incoming.ClearSelection();
            datagridview_alerts_archived.ClearSelection();
            datagridview_alerts_sent.ClearSelection();
        }

        // Archive or delete the selected alert
        private void button_delete_archive_Click(object sender, EventArgs e)
        {
            // Only the incoming case reloads all grids, because archiving moves the row into the
            // archived grid; the sent and archived cases delete permanently, so removing the row
            // and recounting is enough.
            switch (tabcontrol_alerts.SelectedIndex)
            {
                case 0: // Incoming

                    // CurrentCell is null when the grid has no current row; the reload below still
                    // runs in that case.
                    if (datagridview_alerts_incoming.CurrentCell != null)
                    {
                        // The guid comes from the hidden first column of the current row, and the
                        // grid row is removed only after the database call has returned.
                        string selected_guid = datagridview_alerts_incoming.Rows[datagridview_alerts_incoming.CurrentCell.RowIndex].Cells[0].Value.ToString();

                        VarAC.archive_alert(selected_guid);
                        datagridview_alerts_incoming.Rows.RemoveAt(datagridview_alerts_incoming.CurrentCell.RowIndex);
                    }

                    Load_alerts_to_datagrid();
                    break;
                case 1: // Sent

                    if (datagridview_alerts_sent.CurrentCell != null)
                    {
                        string selected_guid = datagridview_alerts_sent.Rows[datagridview_alerts_sent.CurrentCell.RowIndex].Cells[0].Value.ToString();

                        VarAC.delete_alert(selected_guid, false);
                        datagridview_alerts_sent.Rows.RemoveAt(datagridview_alerts_sent.CurrentCell.RowIndex);
                    }

                    refresh_tabcontrol_alerts_counters();
                    break;
                case 2: // Archived

                    if (datagridview_alerts_archived.CurrentCell != null)
                    {
                        string selected_guid = datagridview_alerts_archived.Rows[datagridview_alerts_archived.CurrentCell.RowIndex].Cells[0].Value.ToString();

                        VarAC.delete_alert(selected_guid, false);
                        datagridview_alerts_archived.Rows.RemoveAt(datagridview_alerts_archived.CurrentCell.RowIndex);
                    }

                    refresh_tabcontrol_alerts_counters();
                    break;
            }
        }

        // Tab changed
        private void tabcontrol_alerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the shared button and the bulk buttons in step with the tab: archive caption,
            // archive-all and mark-all-read on incoming; delete caption alone on sent; delete
            // caption and delete-all on archived.
            switch (tabcontrol_alerts.SelectedIndex)
            {
                case 0: // Incoming
                    button_archive_alert.Text = text_button_archive_alert;
                    button_archive_all_alerts.Visible = true;
                    button_delete_all_alerts.Visible = false;
                    button_mark_all_alerts_as_read.Visible = true;
                    break;
                case 1: // Sent
                    button_archive_alert.Text = text_button_delete_alert;
                    button_archive_all_alerts.Visible = false;
                    button_delete_all_alerts.Visible = false;
                    button_mark_all_alerts_as_read.Visible = false;
                    break;
                case 2: // Archived
                    button_archive_alert.Text = text_button_delete_alert;
                    button_archive_all_alerts.Visible = false;
                    button_delete_all_alerts.Visible = true;
                    button_mark_all_alerts_as_read.Visible = false;
                    break;
            }
        }


        // Deselect all rows but the one clicked on
        private void datagridview_alert_MouseDown(object sender, MouseEventArgs e)
        {
            // The grid is chosen from the selected tab rather than from sender; only the visible
            // grid can be clicked, so the two agree.
            DataGridView temp_dgv = datagridview_alerts_incoming;
            switch (tabcontrol_alerts.SelectedIndex)
            {
                case 0: // Incoming
                    temp_dgv = datagridview_alerts_incoming;
                    break;
                case 1: // Sent
                    temp_dgv = datagridview_alerts_sent;
                    break;
                case 2: // Archived
                    temp_dgv = datagridview_alerts_archived;
                    break;
            }

            DataGridView.HitTestInfo hit = temp_dgv.HitTest(e.X, e.Y);
            // Selection is cleared first; a hit on a data row then selects that row and moves
            // CurrentCell to it, which the archive or delete button reads. Header and empty-area
            // hits give RowIndex -1 and select nothing.
            temp_dgv.ClearSelection();

            if (hit.RowIndex >= 0)
            {
                temp_dgv.Rows[hit.RowIndex].Selected = true;
                temp_dgv.CurrentCell = temp_dgv[hit.ColumnIndex, hit.RowIndex];
            }
        }

        /// <summary>
        /// Re-reads the full alert from the database by guid instead of trusting the grid cells,
        /// marks it read if needed and opens it in a modal window.
        /// </summary>
        private void datagridview_alert_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is a double-click on the column header and is ignored.
                if (e.RowIndex >= 0)
                {
                    int row_index = e.RowIndex;
                    DataGridView temp_dgv = datagridview_alerts_incoming;
                    switch (tabcontrol_alerts.SelectedIndex)
                    {
                        case 0: // Incoming
                            temp_dgv = datagridview_alerts_incoming;
                            break;
                        case 1: // Sent
                            temp_dgv = datagridview_alerts_sent;
                            break;
                        case 2: // Archived
                            temp_dgv = datagridview_alerts_archived;
                            break;
                    }

                    string current_guid = temp_dgv.Rows[row_index].Cells[0].Value.ToString();
                    SQLiteConnection conn = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
                    conn.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // Parameterized on the guid; when no row matches, nothing opens and the
                    // connection is simply closed.
                    string sql = " SELECT source_id,from_callsign,to_callsign,alert_tag,alert_name,source_text,alert_time,read_status,folder_id,frequency FROM alert WHERE guid = @var1";
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(new SQLiteParameter("@var1", current_guid));
                    if (VarAC.debug_mode == true)
                    {
                        VarAC.write_log("DB: " + sql);
                    }
                    SQLiteDataReader rdr = cmd.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        rdr.Read();

                        Int32 source_id = Convert.ToInt32(rdr["source_id"]);
                        string from_callsign = rdr["from_callsign"].ToString();
                        string to_callsign = rdr["to_callsign"].ToString();
                        string alert_tag = rdr["alert_tag"].ToString();
                        string alert_name = rdr["alert_name"].ToString();
                        string source_text = VarAC.desanitize_text(rdr["source_text"].ToString());
                        DateTime alert_time = Convert.ToDateTime(rdr["alert_time"]).ToUniversalTime();
                        Boolean read_status = Convert.ToBoolean(rdr["read_status"]);
                        Int32 folder_id = Convert.ToInt32(rdr["folder_id"]);
                        Int64 frequency = Convert.ToInt64(rdr["frequency"]);

                        rdr.Close();

                        // Mark opened alert as READ
                        if (read_status == false && tabcontrol_alerts.SelectedIndex == 0)
                        {
                            VarAC.set_alert_read_status(current_guid, true);

                            datagridview_alerts_incoming.Rows[row_index].Cells[1].Value = text_status_read;
                            datagridview_alerts_incoming.Rows[row_index].DefaultCellStyle.BackColor = Form13.read_message_backgroud;

                        }

                        // Open alert form
                        Form29 openalert = new Form29(source_id, from_callsign, to_callsign, alert_tag, alert_name, source_text, alert_time, read_status, folder_id, frequency);
                        // ShowDialog blocks until the alert window closes; the connection is
                        // closed only after that.
                        openalert.StartPosition = FormStartPosition.CenterParent;
                        openalert.ShowDialog(this);
                    }

                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, the parsing or the window ends here, with the message
                // and stack trace shown to the user.
                MessageBox.Show("Unable to open mail.\n" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Archives every row of the grid for the selected tab, one database call per guid. The
        /// grid is not changed during the loop, so the indexes stay valid, and a single reload
        /// afterwards moves the rows to the archived grid. The button is visible only on the
        /// incoming tab.
        /// </summary>
        private void button_archive_all_alerts_Click(object sender, EventArgs e)
        {
            // Get current datagrid from tab
            DataGridView temp_dgv = datagridview_alerts_incoming;
            Int32 selected_tab = tabcontrol_alerts.SelectedIndex;
            switch (selected_tab)
            {
                case 0:
                    temp_dgv = datagridview_alerts_incoming;
                    break;
                case 1:
                    temp_dgv = datagridview_alerts_sent;
                    break;
                case 2:
                    temp_dgv = datagridview_alerts_archived;
                    break;
            }

            for (Int32 i = 0; i < temp_dgv.Rows.Count; i++)
            {
                string selected_guid = temp_dgv.Rows[i].Cells[0].Value.ToString();
                VarAC.archive_alert(selected_guid);
            }

            Load_alerts_to_datagrid();
        }

        /// <summary>
        /// A row counts as unread when its status cell equals text_status_new, the same static
        /// string written at load time. Example: with rows showing NEW, READ, NEW, two database
        /// updates are made and then all grids are reloaded.
        /// </summary>
        private void button_mark_all_alerts_as_read_Click(object sender, EventArgs e)
        {
            // Get current datagrid from tab
            DataGridView temp_dgv = datagridview_alerts_incoming;
            Int32 selected_tab = tabcontrol_alerts.SelectedIndex;
            switch (selected_tab)
            {
                case 0:
                    temp_dgv = datagridview_alerts_incoming;
                    break;
                case 1:
                    temp_dgv = datagridview_alerts_sent;
                    break;
                case 2:
                    temp_dgv = datagridview_alerts_archived;
                    break;
            }

            for (Int32 i = 0; i < temp_dgv.Rows.Count; i++)
            {
                string message_status = temp_dgv.Rows[i].Cells[1].Value.ToString();
                if (message_status == text_status_new)
                {
                    string selected_guid = temp_dgv.Rows[i].Cells[0].Value.ToString();
                    VarAC.set_alert_read_status(selected_guid, true);
                }

            }

            Load_alerts_to_datagrid();
        }

        /// <summary>
        /// Modal, so this handler returns only after the setup window closes; the grids are not
        /// reloaded here.
        /// </summary>
        private void button_open_alert_setup_Click(object sender, EventArgs e)
        {
            // Open setup form
            Form24 beaconsetup = new Form24();
            beaconsetup.StartPosition = FormStartPosition.CenterParent;
            beaconsetup.ShowDialog(this);
        }
        /// <summary>
        /// Only the visible time column reacts, and it sorts on the hidden raw column so the order
        /// follows actual time. The grid Tag remembers the last direction: null or DESC gives
        /// ascending and ASC gives descending, so repeated clicks go ASC, DESC, ASC.
        /// </summary>
        private void datagridview_alerts_incoming_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView dgdata = (sender as DataGridView);

            if (dgdata.Columns[e.ColumnIndex].Name == "dg_alerts_incoming_col_alert_time")
            {
                String sSortDir = "ASC";
                ListSortDirection SortDir = ListSortDirection.Ascending;

                if ((dgdata.Tag != null) && (dgdata.Tag.ToString() == "ASC"))
                {
                    sSortDir = "DESC";
                    SortDir = ListSortDirection.Descending;
                }

                dgdata.Sort(dgdata.Columns["dg_alerts_incoming_col_alert_time_raw"], SortDir);
                dgdata.Tag = sSortDir;
            }
        }
        /// <summary>
        /// Same toggle as the incoming handler, keyed to the sent grid's column names.
        /// </summary>
        private void datagridview_alerts_sent_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView dgdata = (sender as DataGridView);

            if (dgdata.Columns[e.ColumnIndex].Name == "dg_alerts_sent_col_alert_time")
            {
                String sSortDir = "ASC";
                ListSortDirection SortDir = ListSortDirection.Ascending;

                if ((dgdata.Tag != null) && (dgdata.Tag.ToString() == "ASC"))
                {
                    sSortDir = "DESC";
                    SortDir = ListSortDirection.Descending;
                }

                dgdata.Sort(dgdata.Columns["dg_alerts_sent_col_alert_time_raw"], SortDir);
                dgdata.Tag = sSortDir;
            }
        }
        /// <summary>
        /// Same toggle as the incoming handler, keyed to the archived grid's column names.
        /// </summary>
        private void datagridview_alerts_archived_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView dgdata = (sender as DataGridView);

            if (dgdata.Columns[e.ColumnIndex].Name == "dg_alerts_archived_col_alert_time")
            {
                String sSortDir = "ASC";
                ListSortDirection SortDir = ListSortDirection.Ascending;

                if ((dgdata.Tag != null) && (dgdata.Tag.ToString() == "ASC"))
                {
                    sSortDir = "DESC";
                    SortDir = ListSortDirection.Descending;
                }

                dgdata.Sort(dgdata.Columns["dg_alerts_archived_col_alert_time_raw"], SortDir);
                dgdata.Tag = sSortDir;
            }
        }
        /// <summary>
        /// Button2 (No) is the default, so pressing Enter does not delete; only an explicit Yes
        /// calls delete_all_archived_alerts and reloads. In rtl mode the same dialog is shown
        /// right-aligned with right-to-left reading.
        /// </summary>
        private void button_delete_all_alerts_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogResult.No;
            string msg_header = messagebox_delete_all_archived_alerts_header;
            string msg_details = messagebox_delete_all_archived_alerts_details;

            if (direction == "rtl")
            {
                dialogResult = MessageBox.Show(msg_details, msg_header, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                dialogResult = MessageBox.Show(msg_details, msg_header, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }

            if (dialogResult == DialogResult.Yes)
            {
                // Mass update in DB due to massive DB offloading
                VarAC.delete_all_archived_alerts();
                Load_alerts_to_datagrid();

                // Counters
                refresh_tabcontrol_alerts_counters();
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not during finalization;
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pages are added in the order incoming, sent, archived, which fixes the SelectedIndex
        /// values used throughout; each page's TabIndex property does not affect that. Every grid
        /// is read-only, single-select and full-row select, hides its guid and raw-time columns,
        /// and sets its time column to programmatic sort so only the header handlers sort it. The
        /// sent and archived grids hide their status column, delete-all starts hidden, and all
        /// three grids share the double-click and mouse-down handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form28));
            this.tabcontrol_alerts = new TabControl();
            this.incoming = new TabPage();
            this.datagridview_alerts_incoming = new DataGridView();
            this.dg_alerts_incoming_col_guid = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_status = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_alert_time = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_alert_time_raw = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_from = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_to = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_frequency = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_band = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_alert_tag = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_alert_name = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_source_type = new DataGridViewTextBoxColumn();
            this.dg_alerts_incoming_col_source_text = new DataGridViewTextBoxColumn();
            this.sent = new TabPage();
            this.datagridview_alerts_sent = new DataGridView();
            this.dg_alerts_sent_col_guid = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_status = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_alert_time = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_alert_time_raw = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_from = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_to = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_frequency = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_band = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_alert_tag = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_alert_name = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_source_type = new DataGridViewTextBoxColumn();
            this.dg_alerts_sent_col_source_text = new DataGridViewTextBoxColumn();
            this.archived = new TabPage();
            this.datagridview_alerts_archived = new DataGridView();
            this.dg_alerts_archived_col_guid = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_status = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_alert_time = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_alert_time_raw = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_from = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_to = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_frequency = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_band = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_alert_tag = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_alert_name = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_source_type = new DataGridViewTextBoxColumn();
            this.dg_alerts_archived_col_source_text = new DataGridViewTextBoxColumn();
            this.button_archive_alert = new Button();
            this.button_close = new Button();
            this.button_mark_all_alerts_as_read = new Button();
            this.button_archive_all_alerts = new Button();
            this.button_alert_setup = new Button();
            this.button_delete_all_alerts = new Button();
            this.tabcontrol_alerts.SuspendLayout();
            this.incoming.SuspendLayout();
            ((ISupportInitialize)(this.datagridview_alerts_incoming)).BeginInit();
            this.sent.SuspendLayout();
            ((ISupportInitialize)(this.datagridview_alerts_sent)).BeginInit();
            this.archived.SuspendLayout();
            ((ISupportInitialize)(this.datagridview_alerts_archived)).BeginInit();
            this.SuspendLayout();
            //
            // tabcontrol_alerts
            //
            this.tabcontrol_alerts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabcontrol_alerts.Controls.Add(this.incoming);
            this.tabcontrol_alerts.Controls.Add(this.sent);
            this.tabcontrol_alerts.Controls.Add(this.archived);
            this.tabcontrol_alerts.Location = new Point(0, 4);
            this.tabcontrol_alerts.Name = "tabcontrol_alerts";
            this.tabcontrol_alerts.SelectedIndex = 0;
            this.tabcontrol_alerts.ShowToolTips = true;
            this.tabcontrol_alerts.Size = new Size(906, 395);
            this.tabcontrol_alerts.TabIndex = 331;
            this.tabcontrol_alerts.SelectedIndexChanged += new EventHandler(this.tabcontrol_alerts_SelectedIndexChanged);
            //
            // incoming
            //
            this.incoming.Controls.Add(this.datagridview_alerts_incoming);
            this.incoming.Location = new Point(4, 22);
            this.incoming.Name = "incoming";
            this.incoming.Padding = new Padding(3);
            this.incoming.Size = new Size(898, 369);
            this.incoming.TabIndex = 0;
            this.incoming.Text = "Incoming";
            this.incoming.UseVisualStyleBackColor = true;
            //
            // datagridview_alerts_incoming
            //
            this.datagridview_alerts_incoming.AllowUserToAddRows = false;
            this.datagridview_alerts_incoming.AllowUserToDeleteRows = false;
            this.datagridview_alerts_incoming.AllowUserToOrderColumns = true;
            this.datagridview_alerts_incoming.AllowUserToResizeRows = false;
            this.datagridview_alerts_incoming.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_alerts_incoming.BackgroundColor = SystemColors.Control;
            this.datagridview_alerts_incoming.BorderStyle = BorderStyle.Fixed3D;
            this.datagridview_alerts_incoming.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.datagridview_alerts_incoming.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.datagridview_alerts_incoming.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview_alerts_incoming.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_alerts_incoming.Columns.AddRange(new DataGridViewColumn[] {
                this.dg_alerts_incoming_col_guid,
                this.dg_alerts_incoming_col_status,
                this.dg_alerts_incoming_col_alert_time,
                this.dg_alerts_incoming_col_alert_time_raw,
                this.dg_alerts_incoming_col_from,
                this.dg_alerts_incoming_col_to,
                this.dg_alerts_incoming_col_frequency,
                this.dg_alerts_incoming_col_band,
                this.dg_alerts_incoming_col_alert_tag,
                this.dg_alerts_incoming_col_alert_name,
                this.dg_alerts_incoming_col_source_type,
                this.dg_alerts_incoming_col_source_text});
            this.datagridview_alerts_incoming.Dock = DockStyle.Fill;
            this.datagridview_alerts_incoming.EnableHeadersVisualStyles = false;
            this.datagridview_alerts_incoming.GridColor = SystemColors.Control;
            this.datagridview_alerts_incoming.Location = new Point(3, 3);
            this.datagridview_alerts_incoming.Margin = new Padding(2);
            this.datagridview_alerts_incoming.MultiSelect = false;
            this.datagridview_alerts_incoming.Name = "datagridview_alerts_incoming";
            this.datagridview_alerts_incoming.ReadOnly = true;
            this.datagridview_alerts_incoming.RowHeadersVisible = false;
            this.datagridview_alerts_incoming.RowHeadersWidth = 62;
            this.datagridview_alerts_incoming.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_alerts_incoming.Size = new Size(892, 363);
            this.datagridview_alerts_incoming.TabIndex = 327;
            this.datagridview_alerts_incoming.CellDoubleClick += new DataGridViewCellEventHandler(this.datagridview_alert_CellDoubleClick);
            this.datagridview_alerts_incoming.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.datagridview_alerts_incoming_ColumnHeaderMouseClick);
            this.datagridview_alerts_incoming.MouseDown += new MouseEventHandler(this.datagridview_alert_MouseDown);
            //
            // dg_alerts_incoming_col_guid
            //
            this.dg_alerts_incoming_col_guid.HeaderText = "guid";
            this.dg_alerts_incoming_col_guid.Name = "dg_alerts_incoming_col_guid";
            this.dg_alerts_incoming_col_guid.ReadOnly = true;
            this.dg_alerts_incoming_col_guid.Visible = false;
            this.dg_alerts_incoming_col_guid.Width = 5;
            //
            // dg_alerts_incoming_col_status
            //
            this.dg_alerts_incoming_col_status.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_status.FillWeight = 8F;
            this.dg_alerts_incoming_col_status.HeaderText = "Status";
            this.dg_alerts_incoming_col_status.MinimumWidth = 8;
            this.dg_alerts_incoming_col_status.Name = "dg_alerts_incoming_col_status";
            this.dg_alerts_incoming_col_status.ReadOnly = true;
            this.dg_alerts_incoming_col_status.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_incoming_col_alert_time
            //
            this.dg_alerts_incoming_col_alert_time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_alert_time.FillWeight = 16F;
            this.dg_alerts_incoming_col_alert_time.HeaderText = "Alert time";
            this.dg_alerts_incoming_col_alert_time.MinimumWidth = 8;
            this.dg_alerts_incoming_col_alert_time.Name = "dg_alerts_incoming_col_alert_time";
            this.dg_alerts_incoming_col_alert_time.ReadOnly = true;
            this.dg_alerts_incoming_col_alert_time.Resizable = DataGridViewTriState.False;
            this.dg_alerts_incoming_col_alert_time.SortMode = DataGridViewColumnSortMode.Programmatic;
            //
            // dg_alerts_incoming_col_alert_time_raw
            //
            this.dg_alerts_incoming_col_alert_time_raw.HeaderText = "Alert time raw";
            this.dg_alerts_incoming_col_alert_time_raw.Name = "dg_alerts_incoming_col_alert_time_raw";
            this.dg_alerts_incoming_col_alert_time_raw.ReadOnly = true;
            this.dg_alerts_incoming_col_alert_time_raw.Visible = false;
            this.dg_alerts_incoming_col_alert_time_raw.Width = 5;
            //
            // dg_alerts_incoming_col_from
            //
            this.dg_alerts_incoming_col_from.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_from.FillWeight = 10F;
            this.dg_alerts_incoming_col_from.HeaderText = "From";
            this.dg_alerts_incoming_col_from.Name = "dg_alerts_incoming_col_from";
            this.dg_alerts_incoming_col_from.ReadOnly = true;
            //
            // dg_alerts_incoming_col_to
            //
            this.dg_alerts_incoming_col_to.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_to.FillWeight = 10F;
            this.dg_alerts_incoming_col_to.HeaderText = "To";
            this.dg_alerts_incoming_col_to.Name = "dg_alerts_incoming_col_to";
            this.dg_alerts_incoming_col_to.ReadOnly = true;
            //
            // dg_alerts_incoming_col_frequency
            //
            this.dg_alerts_incoming_col_frequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_frequency.FillWeight = 10F;
            this.dg_alerts_incoming_col_frequency.HeaderText = "Frequency";
            this.dg_alerts_incoming_col_frequency.Name = "dg_alerts_incoming_col_frequency";
            this.dg_alerts_incoming_col_frequency.ReadOnly = true;
            //
            // dg_alerts_incoming_col_band
            //
            this.dg_alerts_incoming_col_band.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_band.FillWeight = 5F;
            this.dg_alerts_incoming_col_band.HeaderText = "Band";
            this.dg_alerts_incoming_col_band.Name = "dg_alerts_incoming_col_band";
            this.dg_alerts_incoming_col_band.ReadOnly = true;
            //
            // dg_alerts_incoming_col_alert_tag
            //
            this.dg_alerts_incoming_col_alert_tag.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_alert_tag.FillWeight = 8F;
            this.dg_alerts_incoming_col_alert_tag.HeaderText = "Tag";
            this.dg_alerts_incoming_col_alert_tag.MinimumWidth = 8;
            this.dg_alerts_incoming_col_alert_tag.Name = "dg_alerts_incoming_col_alert_tag";
            this.dg_alerts_incoming_col_alert_tag.ReadOnly = true;
            this.dg_alerts_incoming_col_alert_tag.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_incoming_col_alert_name
            //
            this.dg_alerts_incoming_col_alert_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_alert_name.FillWeight = 10F;
            this.dg_alerts_incoming_col_alert_name.HeaderText = "Alert name";
            this.dg_alerts_incoming_col_alert_name.Name = "dg_alerts_incoming_col_alert_name";
            this.dg_alerts_incoming_col_alert_name.ReadOnly = true;
            //
            // dg_alerts_incoming_col_source_type
            //
            this.dg_alerts_incoming_col_source_type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_source_type.FillWeight = 8F;
            this.dg_alerts_incoming_col_source_type.HeaderText = "Source";
            this.dg_alerts_incoming_col_source_type.MinimumWidth = 8;
            this.dg_alerts_incoming_col_source_type.Name = "dg_alerts_incoming_col_source_type";
            this.dg_alerts_incoming_col_source_type.ReadOnly = true;
            this.dg_alerts_incoming_col_source_type.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_incoming_col_source_text
            //
            this.dg_alerts_incoming_col_source_text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_incoming_col_source_text.FillWeight = 15F;
            this.dg_alerts_incoming_col_source_text.HeaderText = "Source text";
            this.dg_alerts_incoming_col_source_text.Name = "dg_alerts_incoming_col_source_text";
            this.dg_alerts_incoming_col_source_text.ReadOnly = true;
            //
            // sent
            //
            this.sent.Controls.Add(this.datagridview_alerts_sent);
            this.sent.Location = new Point(4, 22);
            this.sent.Name = "sent";
            this.sent.Size = new Size(898, 369);
            this.sent.TabIndex = 2;
            this.sent.Text = "Sent";
            this.sent.UseVisualStyleBackColor = true;
            //
            // datagridview_alerts_sent
            //
            this.datagridview_alerts_sent.AllowUserToAddRows = false;
            this.datagridview_alerts_sent.AllowUserToDeleteRows = false;
            this.datagridview_alerts_sent.AllowUserToOrderColumns = true;
            this.datagridview_alerts_sent.AllowUserToResizeRows = false;
            this.datagridview_alerts_sent.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_alerts_sent.BackgroundColor = SystemColors.Control;
            this.datagridview_alerts_sent.BorderStyle = BorderStyle.Fixed3D;
            this.datagridview_alerts_sent.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.datagridview_alerts_sent.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.datagridview_alerts_sent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.datagridview_alerts_sent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_alerts_sent.Columns.AddRange(new DataGridViewColumn[] {
                this.dg_alerts_sent_col_guid,
                this.dg_alerts_sent_col_status,
                this.dg_alerts_sent_col_alert_time,
                this.dg_alerts_sent_col_alert_time_raw,
                this.dg_alerts_sent_col_from,
                this.dg_alerts_sent_col_to,
                this.dg_alerts_sent_col_frequency,
                this.dg_alerts_sent_col_band,
                this.dg_alerts_sent_col_alert_tag,
                this.dg_alerts_sent_col_alert_name,
                this.dg_alerts_sent_col_source_type,
                this.dg_alerts_sent_col_source_text});
            this.datagridview_alerts_sent.Dock = DockStyle.Fill;
            this.datagridview_alerts_sent.EnableHeadersVisualStyles = false;
            this.datagridview_alerts_sent.GridColor = SystemColors.Control;
            this.datagridview_alerts_sent.Location = new Point(0, 0);
            this.datagridview_alerts_sent.Margin = new Padding(2);
            this.datagridview_alerts_sent.MultiSelect = false;
            this.datagridview_alerts_sent.Name = "datagridview_alerts_sent";
            this.datagridview_alerts_sent.ReadOnly = true;
            this.datagridview_alerts_sent.RowHeadersVisible = false;
            this.datagridview_alerts_sent.RowHeadersWidth = 62;
            this.datagridview_alerts_sent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_alerts_sent.Size = new Size(898, 369);
            this.datagridview_alerts_sent.TabIndex = 327;
            this.datagridview_alerts_sent.CellDoubleClick += new DataGridViewCellEventHandler(this.datagridview_alert_CellDoubleClick);
            this.datagridview_alerts_sent.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.datagridview_alerts_sent_ColumnHeaderMouseClick);
            this.datagridview_alerts_sent.MouseDown += new MouseEventHandler(this.datagridview_alert_MouseDown);
            //
            // dg_alerts_sent_col_guid
            //
            this.dg_alerts_sent_col_guid.HeaderText = "guid";
            this.dg_alerts_sent_col_guid.Name = "dg_alerts_sent_col_guid";
            this.dg_alerts_sent_col_guid.ReadOnly = true;
            this.dg_alerts_sent_col_guid.Visible = false;
            this.dg_alerts_sent_col_guid.Width = 5;
            //
            // dg_alerts_sent_col_status
            //
            this.dg_alerts_sent_col_status.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_status.FillWeight = 8F;
            this.dg_alerts_sent_col_status.HeaderText = "Status";
            this.dg_alerts_sent_col_status.MinimumWidth = 8;
            this.dg_alerts_sent_col_status.Name = "dg_alerts_sent_col_status";
            this.dg_alerts_sent_col_status.ReadOnly = true;
            this.dg_alerts_sent_col_status.Resizable = DataGridViewTriState.False;
            this.dg_alerts_sent_col_status.Visible = false;
            //
            // dg_alerts_sent_col_alert_time
            //
            this.dg_alerts_sent_col_alert_time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_alert_time.FillWeight = 16F;
            this.dg_alerts_sent_col_alert_time.HeaderText = "Alert send time";
            this.dg_alerts_sent_col_alert_time.MinimumWidth = 8;
            this.dg_alerts_sent_col_alert_time.Name = "dg_alerts_sent_col_alert_time";
            this.dg_alerts_sent_col_alert_time.ReadOnly = true;
            this.dg_alerts_sent_col_alert_time.Resizable = DataGridViewTriState.False;
            this.dg_alerts_sent_col_alert_time.SortMode = DataGridViewColumnSortMode.Programmatic;
            //
            // dg_alerts_sent_col_alert_time_raw
            //
            this.dg_alerts_sent_col_alert_time_raw.HeaderText = "Alert send time raw";
            this.dg_alerts_sent_col_alert_time_raw.Name = "dg_alerts_sent_col_alert_time_raw";
            this.dg_alerts_sent_col_alert_time_raw.ReadOnly = true;
            this.dg_alerts_sent_col_alert_time_raw.Visible = false;
            this.dg_alerts_sent_col_alert_time_raw.Width = 5;
            //
            // dg_alerts_sent_col_from
            //
            this.dg_alerts_sent_col_from.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_from.FillWeight = 10F;
            this.dg_alerts_sent_col_from.HeaderText = "From";
            this.dg_alerts_sent_col_from.Name = "dg_alerts_sent_col_from";
            this.dg_alerts_sent_col_from.ReadOnly = true;
            //
            // dg_alerts_sent_col_to
            //
            this.dg_alerts_sent_col_to.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_to.FillWeight = 10F;
            this.dg_alerts_sent_col_to.HeaderText = "To";
            this.dg_alerts_sent_col_to.Name = "dg_alerts_sent_col_to";
            this.dg_alerts_sent_col_to.ReadOnly = true;
            //
            // dg_alerts_sent_col_frequency
            //
            this.dg_alerts_sent_col_frequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_frequency.FillWeight = 10F;
            this.dg_alerts_sent_col_frequency.HeaderText = "Frequency";
            this.dg_alerts_sent_col_frequency.Name = "dg_alerts_sent_col_frequency";
            this.dg_alerts_sent_col_frequency.ReadOnly = true;
            //
            // dg_alerts_sent_col_band
            //
            this.dg_alerts_sent_col_band.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_band.FillWeight = 5F;
            this.dg_alerts_sent_col_band.HeaderText = "Band";
            this.dg_alerts_sent_col_band.Name = "dg_alerts_sent_col_band";
            this.dg_alerts_sent_col_band.ReadOnly = true;
            //
            // dg_alerts_sent_col_alert_tag
            //
            this.dg_alerts_sent_col_alert_tag.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_alert_tag.FillWeight = 8F;
            this.dg_alerts_sent_col_alert_tag.HeaderText = "Tag";
            this.dg_alerts_sent_col_alert_tag.MinimumWidth = 8;
            this.dg_alerts_sent_col_alert_tag.Name = "dg_alerts_sent_col_alert_tag";
            this.dg_alerts_sent_col_alert_tag.ReadOnly = true;
            this.dg_alerts_sent_col_alert_tag.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_sent_col_alert_name
            //
            this.dg_alerts_sent_col_alert_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_alert_name.FillWeight = 10F;
            this.dg_alerts_sent_col_alert_name.HeaderText = "Alert name";
            this.dg_alerts_sent_col_alert_name.Name = "dg_alerts_sent_col_alert_name";
            this.dg_alerts_sent_col_alert_name.ReadOnly = true;
            //
            // dg_alerts_sent_col_source_type
            //
            this.dg_alerts_sent_col_source_type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_source_type.FillWeight = 8F;
            this.dg_alerts_sent_col_source_type.HeaderText = "Source";
            this.dg_alerts_sent_col_source_type.MinimumWidth = 8;
            this.dg_alerts_sent_col_source_type.Name = "dg_alerts_sent_col_source_type";
            this.dg_alerts_sent_col_source_type.ReadOnly = true;
            this.dg_alerts_sent_col_source_type.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_sent_col_source_text
            //
            this.dg_alerts_sent_col_source_text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_sent_col_source_text.FillWeight = 15F;
            this.dg_alerts_sent_col_source_text.HeaderText = "Source text";
            this.dg_alerts_sent_col_source_text.Name = "dg_alerts_sent_col_source_text";
            this.dg_alerts_sent_col_source_text.ReadOnly = true;
            //
            // archived
            //
            this.archived.Controls.Add(this.datagridview_alerts_archived);
            this.archived.Location = new Point(4, 22);
            this.archived.Name = "archived";
            this.archived.Padding = new Padding(3);
            this.archived.Size = new Size(898, 369);
            this.archived.TabIndex = 1;
            this.archived.Text = "Archived";
            this.archived.UseVisualStyleBackColor = true;
            //
            // datagridview_alerts_archived
            //
            this.datagridview_alerts_archived.AllowUserToAddRows = false;
            this.datagridview_alerts_archived.AllowUserToDeleteRows = false;
            this.datagridview_alerts_archived.AllowUserToOrderColumns = true;
            this.datagridview_alerts_archived.AllowUserToResizeRows = false;
            this.datagridview_alerts_archived.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_alerts_archived.BackgroundColor = SystemColors.Control;
            this.datagridview_alerts_archived.BorderStyle = BorderStyle.Fixed3D;
            this.datagridview_alerts_archived.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.datagridview_alerts_archived.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.datagridview_alerts_archived.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.datagridview_alerts_archived.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_alerts_archived.Columns.AddRange(new DataGridViewColumn[] {
                this.dg_alerts_archived_col_guid,
                this.dg_alerts_archived_col_status,
                this.dg_alerts_archived_col_alert_time,
                this.dg_alerts_archived_col_alert_time_raw,
                this.dg_alerts_archived_col_from,
                this.dg_alerts_archived_col_to,
                this.dg_alerts_archived_col_frequency,
                this.dg_alerts_archived_col_band,
                this.dg_alerts_archived_col_alert_tag,
                this.dg_alerts_archived_col_alert_name,
                this.dg_alerts_archived_col_source_type,
                this.dg_alerts_archived_col_source_text});
            this.datagridview_alerts_archived.Dock = DockStyle.Fill;
            this.datagridview_alerts_archived.EnableHeadersVisualStyles = false;
            this.datagridview_alerts_archived.GridColor = SystemColors.Control;
            this.datagridview_alerts_archived.Location = new Point(3, 3);
            this.datagridview_alerts_archived.Margin = new Padding(2);
            this.datagridview_alerts_archived.MultiSelect = false;
            this.datagridview_alerts_archived.Name = "datagridview_alerts_archived";
            this.datagridview_alerts_archived.ReadOnly = true;
            this.datagridview_alerts_archived.RowHeadersVisible = false;
            this.datagridview_alerts_archived.RowHeadersWidth = 62;
            this.datagridview_alerts_archived.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_alerts_archived.Size = new Size(892, 363);
            this.datagridview_alerts_archived.TabIndex = 326;
            this.datagridview_alerts_archived.CellDoubleClick += new DataGridViewCellEventHandler(this.datagridview_alert_CellDoubleClick);
            this.datagridview_alerts_archived.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.datagridview_alerts_archived_ColumnHeaderMouseClick);
            this.datagridview_alerts_archived.MouseDown += new MouseEventHandler(this.datagridview_alert_MouseDown);
            //
            // dg_alerts_archived_col_guid
            //
            this.dg_alerts_archived_col_guid.HeaderText = "guid";
            this.dg_alerts_archived_col_guid.Name = "dg_alerts_archived_col_guid";
            this.dg_alerts_archived_col_guid.ReadOnly = true;
            this.dg_alerts_archived_col_guid.Visible = false;
            this.dg_alerts_archived_col_guid.Width = 5;
            //
            // dg_alerts_archived_col_status
            //
            this.dg_alerts_archived_col_status.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_status.FillWeight = 8F;
            this.dg_alerts_archived_col_status.HeaderText = "Status";
            this.dg_alerts_archived_col_status.MinimumWidth = 8;
            this.dg_alerts_archived_col_status.Name = "dg_alerts_archived_col_status";
            this.dg_alerts_archived_col_status.ReadOnly = true;
            this.dg_alerts_archived_col_status.Resizable = DataGridViewTriState.False;
            this.dg_alerts_archived_col_status.Visible = false;
            //
            // dg_alerts_archived_col_alert_time
            //
            this.dg_alerts_archived_col_alert_time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_alert_time.FillWeight = 16F;
            this.dg_alerts_archived_col_alert_time.HeaderText = "Alert time";
            this.dg_alerts_archived_col_alert_time.MinimumWidth = 8;
            this.dg_alerts_archived_col_alert_time.Name = "dg_alerts_archived_col_alert_time";
            this.dg_alerts_archived_col_alert_time.ReadOnly = true;
            this.dg_alerts_archived_col_alert_time.Resizable = DataGridViewTriState.False;
            this.dg_alerts_archived_col_alert_time.SortMode = DataGridViewColumnSortMode.Programmatic;
            //
            // dg_alerts_archived_col_alert_time_raw
            //
            this.dg_alerts_archived_col_alert_time_raw.HeaderText = "Alert time raw";
            this.dg_alerts_archived_col_alert_time_raw.Name = "dg_alerts_archived_col_alert_time_raw";
            this.dg_alerts_archived_col_alert_time_raw.ReadOnly = true;
            this.dg_alerts_archived_col_alert_time_raw.Visible = false;
            this.dg_alerts_archived_col_alert_time_raw.Width = 5;
            //
            // dg_alerts_archived_col_from
            //
            this.dg_alerts_archived_col_from.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_from.FillWeight = 10F;
            this.dg_alerts_archived_col_from.HeaderText = "From";
            this.dg_alerts_archived_col_from.Name = "dg_alerts_archived_col_from";
            this.dg_alerts_archived_col_from.ReadOnly = true;
            //
            // dg_alerts_archived_col_to
            //
            this.dg_alerts_archived_col_to.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_to.FillWeight = 10F;
            this.dg_alerts_archived_col_to.HeaderText = "To";
            this.dg_alerts_archived_col_to.Name = "dg_alerts_archived_col_to";
            this.dg_alerts_archived_col_to.ReadOnly = true;
            //
            // dg_alerts_archived_col_frequency
            //
            this.dg_alerts_archived_col_frequency.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_frequency.FillWeight = 10F;
            this.dg_alerts_archived_col_frequency.HeaderText = "Frequency";
            this.dg_alerts_archived_col_frequency.Name = "dg_alerts_archived_col_frequency";
            this.dg_alerts_archived_col_frequency.ReadOnly = true;
            //
            // dg_alerts_archived_col_band
            //
            this.dg_alerts_archived_col_band.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_band.FillWeight = 5F;
            this.dg_alerts_archived_col_band.HeaderText = "Band";
            this.dg_alerts_archived_col_band.Name = "dg_alerts_archived_col_band";
            this.dg_alerts_archived_col_band.ReadOnly = true;
            //
            // dg_alerts_archived_col_alert_tag
            //
            this.dg_alerts_archived_col_alert_tag.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_alert_tag.FillWeight = 8F;
            this.dg_alerts_archived_col_alert_tag.HeaderText = "Tag";
            this.dg_alerts_archived_col_alert_tag.MinimumWidth = 8;
            this.dg_alerts_archived_col_alert_tag.Name = "dg_alerts_archived_col_alert_tag";
            this.dg_alerts_archived_col_alert_tag.ReadOnly = true;
            this.dg_alerts_archived_col_alert_tag.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_archived_col_alert_name
            //
            this.dg_alerts_archived_col_alert_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_alert_name.FillWeight = 10F;
            this.dg_alerts_archived_col_alert_name.HeaderText = "Alert name";
            this.dg_alerts_archived_col_alert_name.Name = "dg_alerts_archived_col_alert_name";
            this.dg_alerts_archived_col_alert_name.ReadOnly = true;
            //
            // dg_alerts_archived_col_source_type
            //
            this.dg_alerts_archived_col_source_type.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_source_type.FillWeight = 8F;
            this.dg_alerts_archived_col_source_type.HeaderText = "Source";
            this.dg_alerts_archived_col_source_type.MinimumWidth = 8;
            this.dg_alerts_archived_col_source_type.Name = "dg_alerts_archived_col_source_type";
            this.dg_alerts_archived_col_source_type.ReadOnly = true;
            this.dg_alerts_archived_col_source_type.Resizable = DataGridViewTriState.False;
            //
            // dg_alerts_archived_col_source_text
            //
            this.dg_alerts_archived_col_source_text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dg_alerts_archived_col_source_text.FillWeight = 15F;
            this.dg_alerts_archived_col_source_text.HeaderText = "Source text";
            this.dg_alerts_archived_col_source_text.Name = "dg_alerts_archived_col_source_text";
            this.dg_alerts_archived_col_source_text.ReadOnly = true;
            //
            // button_archive_alert
            //
            this.button_archive_alert.Anchor = AnchorStyles.Bottom;
            this.button_archive_alert.BackColor = Color.PeachPuff;
            this.button_archive_alert.Location = new Point(347, 405);
            this.button_archive_alert.Name = "button_archive_alert";
            this.button_archive_alert.Size = new Size(121, 38);
            this.button_archive_alert.TabIndex = 330;
            this.button_archive_alert.Text = "ARCHIVE";
            this.button_archive_alert.UseVisualStyleBackColor = false;
            this.button_archive_alert.Click += new EventHandler(this.button_delete_archive_Click);
            //
            // button_close
            //
            this.button_close.Anchor = AnchorStyles.Bottom;
            this.button_close.BackColor = Color.PeachPuff;
            this.button_close.Location = new Point(474, 405);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(121, 38);
            this.button_close.TabIndex = 329;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            //
            // button_mark_all_alerts_as_read
            //
            this.button_mark_all_alerts_as_read.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_mark_all_alerts_as_read.BackColor = Color.PeachPuff;
            this.button_mark_all_alerts_as_read.Location = new Point(804, 405);
            this.button_mark_all_alerts_as_read.Name = "button_mark_all_alerts_as_read";
            this.button_mark_all_alerts_as_read.Size = new Size(91, 38);
            this.button_mark_all_alerts_as_read.TabIndex = 332;
            this.button_mark_all_alerts_as_read.Text = "MARK ALL\r\nAS READ";
            this.button_mark_all_alerts_as_read.UseVisualStyleBackColor = false;
            this.button_mark_all_alerts_as_read.Click += new EventHandler(this.button_mark_all_alerts_as_read_Click);
            //
            // button_archive_all_alerts
            //
            this.button_archive_all_alerts.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_archive_all_alerts.BackColor = Color.PeachPuff;
            this.button_archive_all_alerts.Location = new Point(707, 405);
            this.button_archive_all_alerts.Name = "button_archive_all_alerts";
            this.button_archive_all_alerts.Size = new Size(91, 38);
            this.button_archive_all_alerts.TabIndex = 333;
            this.button_archive_all_alerts.Text = "ARCHIVE ALL ALERTS";
            this.button_archive_all_alerts.UseVisualStyleBackColor = false;
            this.button_archive_all_alerts.Click += new EventHandler(this.button_archive_all_alerts_Click);
            //
            // button_alert_setup
            //
            this.button_alert_setup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_alert_setup.BackColor = Color.PowderBlue;
            this.button_alert_setup.Location = new Point(12, 405);
            this.button_alert_setup.Name = "button_alert_setup";
            this.button_alert_setup.Size = new Size(110, 38);
            this.button_alert_setup.TabIndex = 334;
            this.button_alert_setup.Text = "SETUP ALERTS";
            this.button_alert_setup.UseVisualStyleBackColor = false;
            this.button_alert_setup.Click += new EventHandler(this.button_open_alert_setup_Click);
            //
            // button_delete_all_alerts
            //
            this.button_delete_all_alerts.Anchor = AnchorStyles.Bottom;
            this.button_delete_all_alerts.BackColor = Color.PeachPuff;
            this.button_delete_all_alerts.Location = new Point(220, 405);
            this.button_delete_all_alerts.Name = "button_delete_all_alerts";
            this.button_delete_all_alerts.Size = new Size(121, 38);
            this.button_delete_all_alerts.TabIndex = 335;
            this.button_delete_all_alerts.Text = "DELETE ALL";
            this.button_delete_all_alerts.UseVisualStyleBackColor = false;
            this.button_delete_all_alerts.Visible = false;
            this.button_delete_all_alerts.Click += new EventHandler(this.button_delete_all_alerts_Click);
            //
            // Form28
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(906, 451);
            this.Controls.Add(this.button_delete_all_alerts);
            this.Controls.Add(this.button_archive_all_alerts);
            this.Controls.Add(this.button_mark_all_alerts_as_read);
            this.Controls.Add(this.button_archive_alert);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_alert_setup);
            this.Controls.Add(this.tabcontrol_alerts);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new Size(712, 280);
            this.Name = "Form28";
            this.Text = "Alert center";
            this.Activated += new EventHandler(this.Form28_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Form28_FormClosing);
            this.Load += new EventHandler(this.Form28_Load);
            this.tabcontrol_alerts.ResumeLayout(false);
            this.incoming.ResumeLayout(false);
            ((ISupportInitialize)(this.datagridview_alerts_incoming)).EndInit();
            this.sent.ResumeLayout(false);
            ((ISupportInitialize)(this.datagridview_alerts_sent)).EndInit();
            this.archived.ResumeLayout(false);
            ((ISupportInitialize)(this.datagridview_alerts_archived)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
