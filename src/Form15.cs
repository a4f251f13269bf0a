/*
 * Runs a window that gathers everything stored about one callsign and lets the user look up
 * another, edit that callsign's contact details and open related views. Form15_Load localizes and
 * colors the controls, then calls load_history_data. That method clears every grid and, for a
 * non-empty callsign, fills the CQ and beacon lists, the contact fields, the QSO list, the
 * distance label and the broadcast list on the UI thread. Selecting a row in the QSO list calls
 * load_qso_chat_history, which reads that QSO's chat entries on a background thread and marshals
 * each row back to the chat grid through Invoke. The field thread_load_chat_history holds that
 * loader thread, so a new selection, or closing the form, aborts the earlier one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form15 : Form
    {
        /// <summary>
        /// Static, so the constructor's position argument overwrites a value shared by every Form15
        /// instance; Form15_Load then moves the window to it.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        /// <summary>
        /// How far back, in hours, the CQ and beacon lists reach: 8760 is 365 × 24, one year, which
        /// is what the two list labels say.
        /// </summary>
        public static int ch_last_heard_load_history_hours = 8760;
        public string callsign = "";
        /// <summary>
        /// Goes into the SQL LIMIT of both chat queries, so at most the 2000 newest chat entries
        /// are read for one load.
        /// </summary>
        private int limit_chat_history_rows = 2000;
      
        /// <summary>
        /// Cleared right after the first call to load_history_data in Form15_Load.
        /// </summary>
        public bool first_load = true;
        /// <summary>
        /// The one chat loader thread that may be running. load_qso_chat_history aborts it before
        /// starting a new one, and Form15_Closing aborts it when the window closes.
        /// </summary>
        public Thread thread_load_chat_history;

        /// <summary>
        /// Text shown in the SNR Chart cell of QSO rows that have SNR data. Localization may
        /// replace it in Form15_Load, which happens before any rows are built.
        /// </summary>
        public string callsign_history_table_column_qso_snr_chart_view_text = "VIEW";
        /// <summary>
        /// GUID of the QSO row that was selected last. The QSL card button uses it to pick the QSO
        /// for the card.
        /// </summary>
        public string selected_qso_guid = "";
        /// <summary>
        /// Stores the callsign and start position before InitializeComponent runs. Nothing is
        /// loaded until the Load event fires.
        /// </summary>
        public Form15(string call, int screen_position_x, int screen_position_y)
        {
            callsign = call;
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }

       
        /// <summary>
        /// Load handler. It applies the variant settings, the localized texts and the colors first,
        /// and only then loads data. This order matters because row building reads
        /// callsign_history_table_column_qso_snr_chart_view_text and the row height template set
        /// here.
        /// </summary>
        private void Form15_Load(object sender, EventArgs e)
        {
            // For software_id 2, except package 4, the icon changes, both web lookup buttons are
            // hidden and the QSL button is taken out of Controls. Setting its Visible later
            // therefore has no effect on screen.
            if (VarAC.software_id == 2 && VarAC.software_package_id != 4)
            {
              
                this.Icon = global::VarAC.Properties.Resources.app_icon_SafecomLink;
                this.button_qrz_lookup.Visible = false;
                this.button_pskreporter_lookup.Visible = false;
                this.Controls.Remove(this.button_qsl_card);
            }
            // The Submode column is hidden in the designer and shown only when the main modem type
            // is PACTOR.
            if(VarAC.main_modem_type == "PACTOR")
            {
                submode.Visible = true;
            }
            //===localization
            if (VarAC.ui_language_from_file)
            {
                // Each key is read with the prefix callsign_history_. A result of "" means no
                // translation, so the designer text stays in place.
                IniFile lang_ini = new IniFile(VarAC.ui_language_file_path);
                string lang_result = "";
                string lang_prefix = "callsign_history_";

                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "form_title");
                if (lang_result != "")
                {
                    this.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_callsign");
                if (lang_result != "")
                {
                    this.label_callsign.Text = lang_result;
                }

                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_name");
                if (lang_result != "")
                {
                    this.label_name.Text = lang_result;
                }

                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_qth");
                if (lang_result != "")
                {
                    this.label_qth.Text = lang_result;
                }

                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_locator");
                if (lang_result != "")
                {
                    this.label_locator.Text = lang_result;
                }

                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_email");
                if (lang_result != "")
                {
                    this.label_email.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_comments");
                if (lang_result != "")
                {
                    this.label_comments.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_history_lookup");
                if (lang_result != "")
                {
                    this.button_history_lookup.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_edit");
                if (lang_result != "")
                {
                    this.button_edit.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_save");
                if (lang_result != "")
                {
                    this.button_save.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_qrz_lookup");
                if (lang_result != "")
                {
                    this.button_qrz_lookup.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_pskreporter_lookup");
                if (lang_result != "")
                {
                    this.button_pskreporter_lookup.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_beacon_history");
                if (lang_result != "")
                {
                    this.label_beacon_history.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_cq_history");
                if (lang_result != "")
                {
                    this.label_cq_history.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_previous_qsos");
                if (lang_result != "")
                {
                    this.label_previous_qsos.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_broadcasts_history");
                if (lang_result != "")
                {
                    this.label_broadcasts_history.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_chat_history");
                if (lang_result != "")
                {
                    this.label_chat_history.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "label_select_a_qso_to_view_it");
                if (lang_result != "")
                {
                    this.label_select_a_qso_to_view_it.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_close");
                if (lang_result != "")
                {
                    this.button_close.Text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "button_qsl_card");
                if (lang_result != "")
                {
                    this.button_qsl_card.Text = lang_result;
                }
                // A single band key renames the band column in all four grids that have one, so
                // their headers stay the same.
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_band");
                if (lang_result != "")
                {
                    this.beacon_band.HeaderText = lang_result;

                    this.cq_band.HeaderText = lang_result;

                    this.qso_band.HeaderText = lang_result;

                    this.broadcasts_band.HeaderText = lang_result;
                }
                // The time key likewise renames the time column of the beacon, CQ, QSO and
                // broadcast grids. The chat grid has its own key.
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_time");
                if (lang_result != "")
                {
                    this.beacon_time.HeaderText = lang_result;
                    this.cq_time.HeaderText = lang_result;

                    this.qso_time.HeaderText = lang_result;

                    this.broadcasts_time.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_bw");
                if (lang_result != "")
                {
                    this.beacon_bw.HeaderText = lang_result;
                    this.cq_bw.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_snr");
                if (lang_result != "")
                {
                    this.beacon_snr.HeaderText = lang_result;
                    this.cq_snr.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_cq_type");
                if (lang_result != "")
                {
                    this.cq_type.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_snr_sent");
                if (lang_result != "")
                {
                    this.qso_snr_sent.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_snr_received");
                if (lang_result != "")
                {
                    this.qso_snr_received.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_locator");
                if (lang_result != "")
                {
                    this.qso_locator.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_duration_min");
                if (lang_result != "")
                {
                    this.qso_duration_min.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_frequency");
                if (lang_result != "")
                {
                    this.qso_frequency.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_snr_chart");
                if (lang_result != "")
                {
                    this.qso_snr_chart.HeaderText = lang_result;
                }
                // This key gives cell text, not a header. It is stored in the field so that
                // load_adif_records writes it into each QSO row that has an SNR chart.
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_qso_snr_chart_view");
                if (lang_result != "")
                {
                    this.callsign_history_table_column_qso_snr_chart_view_text = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_broadcasts_from");
                if (lang_result != "")
                {
                    this.broadcasts_from.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_broadcasts_to");
                if (lang_result != "")
                {
                    this.broadcasts_to.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_broadcasts_via");
                if (lang_result != "")
                {
                    this.broadcasts_via.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_broadcasts_message");
                if (lang_result != "")
                {
                    this.broadcasts_message.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_datastream_time");
                if (lang_result != "")
                {
                    this.datastream_time.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_datastream_callsign");
                if (lang_result != "")
                {
                    this.datastream_callsign.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_datastream_message");
                if (lang_result != "")
                {
                    this.datastream_message.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_datastream_image");
                if (lang_result != "")
                {
                    this.datastream_image.HeaderText = lang_result;
                }
                lang_result = VarAC.get_localization_text(lang_ini, lang_prefix + "table_column_datastream_reaction");
                if (lang_result != "")
                {
                    this.datastream_reaction.HeaderText = lang_result;
                }
            }

            //===End localization


            this.label_callsign.ForeColor = VarAC.color_foreground;
            // Theme colors from the main class are applied to labels, buttons and the four history
            // grids. The selection colors of the headers are set equal to the normal colors so a
            // header does not change color when selected.
            this.label_name.ForeColor = VarAC.color_foreground;
            this.label_qth.ForeColor = VarAC.color_foreground;
            this.label_locator.ForeColor = VarAC.color_foreground;
            this.label_email.ForeColor = VarAC.color_foreground;
            this.label_comments.ForeColor = VarAC.color_foreground;
            this.label_locator_distance.ForeColor = VarAC.color_foreground;
            this.label_beacon_history.ForeColor = VarAC.color_foreground;
            this.label_cq_history.ForeColor = VarAC.color_foreground;
            this.label_previous_qsos.ForeColor = VarAC.color_foreground;
            this.label_broadcasts_history.ForeColor = VarAC.color_foreground;
            this.label_chat_history.ForeColor = VarAC.color_foreground;
            this.label_select_a_qso_to_view_it.ForeColor = VarAC.color_foreground;

            // The close button uses the second button background set and the lookup buttons use
            // the first. Every button takes the shared flat style.
            this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_close.BackColor = VarAC.color_button_set2_background;
            this.button_close.FlatStyle = VarAC.button_style;
            this.button_history_lookup.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_history_lookup.BackColor = VarAC.color_button_set1_background;
            this.button_history_lookup.FlatStyle = VarAC.button_style;
            this.button_qrz_lookup.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_qrz_lookup.BackColor = VarAC.color_button_set1_background;
            this.button_qrz_lookup.FlatStyle = VarAC.button_style;
            this.button_pskreporter_lookup.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_pskreporter_lookup.BackColor = VarAC.color_button_set1_background;
            this.button_pskreporter_lookup.FlatStyle = VarAC.button_style;
            this.button_qsl_card.ForeColor = VarAC.color_button_enabled_foreground;
            this.button_qsl_card.BackColor = VarAC.color_button_set1_background;
            this.button_qsl_card.FlatStyle = VarAC.button_style;

            this.BackColor = VarAC.color_background;
            this.dg_ch_last_heard_beacons.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_beacons.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_last_heard_beacons.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_beacons.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            this.dg_ch_last_heard_beacons.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_beacons.DefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_last_heard_beacons.BackgroundColor = VarAC.color_background;
            this.dg_ch_last_heard_cq.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_cq.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_last_heard_cq.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_cq.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            this.dg_ch_last_heard_cq.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_last_heard_cq.DefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_last_heard_cq.BackgroundColor = VarAC.color_background;
            this.dg_ch_adif_history.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_adif_history.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_adif_history.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            this.dg_ch_adif_history.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            this.dg_ch_adif_history.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_ch_adif_history.DefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_ch_adif_history.BackgroundColor = VarAC.color_background;
            this.dg_broadcasts.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_broadcasts.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_broadcasts.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            this.dg_broadcasts.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            this.dg_broadcasts.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            this.dg_broadcasts.DefaultCellStyle.BackColor = VarAC.color_background;
            this.dg_broadcasts.BackgroundColor = VarAC.color_background;


            //datastream
            dg_ch_data_stream_log.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            // The chat grid gets its own font size and a background given as a color name, so a
            // name that Color.FromName does not know produces an empty color.
            dg_ch_data_stream_log.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            // In Linux compatible mode the chat grid font is an emoji font at the same size.
            // Otherwise the grid keeps its font family and only the size changes.
            if (!VarAC.linux_compatible_mode)
            {
                dg_ch_data_stream_log.Font = new Font(dg_ch_data_stream_log.Font.FontFamily, VarAC.data_stream_font_size, GraphicsUnit.Point);
            }
            else
            {
               
                dg_ch_data_stream_log.Font = new Font("Segoe UI Emoji", VarAC.data_stream_font_size, GraphicsUnit.Point);
            }
 
            dg_ch_data_stream_log.BackgroundColor = Color.FromName(VarAC.data_stream_background_color);
            dg_ch_data_stream_log.DefaultCellStyle.BackColor = Color.FromName(VarAC.data_stream_background_color);
            dg_ch_data_stream_log.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            dg_ch_data_stream_log.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            // Moves the window to the stored start position and keeps it above other windows.
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;
            // Puts the callsign in the search box. This raises TextChanged, which uppercases the
            // text and strips spaces from the box only, not from the callsign field.
            this.textbox_ch_callsign.Text = callsign;
            // Clears the designer placeholder text. load_history_data fills it again only when
            // both locators are valid.
            this.label_locator_distance.Text = "";
            //change row height enlarged
            try
            {
                // Row height is 14 px scaled by the larger of the DPI factor and the font factor.
                // At 96 DPI with a 13 px font: max(1.0, 18/14 ≈ 1.286) → 14 × 1.286 = 18 px. Any
                // failure leaves the designer heights in place.
                Graphics g = this.CreateGraphics();
                float dpiX = g.DpiX / 96;
                float dpiY = Math.Max(g.DpiY / 96, (this.dg_ch_adif_history.Font.Height + 5) / 14f); // Mono draws no text in a row lower than its font
                // Only the row template changes, so the new height applies to rows added after
                // this point. All four grids are still empty here.
                this.dg_ch_last_heard_beacons.RowTemplate.Height = Convert.ToInt32(14f * dpiY);
                this.dg_ch_last_heard_cq.RowTemplate.Height = Convert.ToInt32(14f * dpiY);
                this.dg_ch_adif_history.RowTemplate.Height = Convert.ToInt32(14f * dpiY);
                this.dg_broadcasts.RowTemplate.Height = Convert.ToInt32(14f * dpiY);
            }
            catch
            {

            }

            // Every grid, the chat grid included, gets the same context menu extension.
            dg_ch_last_heard_cq.AddContextCHMenuDg();
            dg_ch_last_heard_beacons.AddContextCHMenuDg();
            dg_ch_adif_history.AddContextCHMenuDg();
            dg_broadcasts.AddContextCHMenuDg();
            dg_ch_data_stream_log.AddContextCHMenuDg();
            // Must run before load_history_data. That call selects a QSO row, which starts the
            // chat loader thread, and the loader's Invoke calls depend on the grid window already
            // existing.
            IntPtr chat_grid_window = dg_ch_data_stream_log.Handle; // Mono: the hidden grid gets its window on this thread, not on the chat loader's


            // Fills all panels for the callsign passed to the constructor. Because
            // load_adif_records selects the newest QSO, the chat of that QSO starts loading during
            // this call.
            this.load_history_data();
            this.first_load = false;

            // Selects the last QSO row again, the newest one since rows are inserted at the top in
            // descending order. With no QSOs, nothing is selected and the chat grid stays hidden.
            if (this.dg_ch_adif_history.Rows.Count > 0)
            {
                this.dg_ch_adif_history.Rows[this.dg_ch_adif_history.Rows.Count - 1].Selected = true;
            }

            // Resets DialogResult so the window does not close as a dialog result after loading.
            this.DialogResult = DialogResult.None;

            // Called last, after all colors and texts have been set.
            ui_uplift.apply(this, null);
        }

        /// <summary>
        /// Reloads every panel for the current callsign field. The form load and the History lookup
        /// button both use it.
        /// </summary>
        private void load_history_data()
        {
            // Clears the contact fields and the distance label so no values from the last callsign
            // remain if a load fails or the callsign is empty.
            this.textbox_ch_name.Text = "";
            this.textbox_ch_qth.Text = "";
            this.label_locator_distance.Text = "";
            this.textbox_ch_email.Text = "";

            this.textbox_ch_loc.Text = "";
            // Clears all five grids, the chat grid included, and redraws each one right away.
            this.dg_ch_adif_history.Rows.Clear();
            this.dg_ch_adif_history.Refresh();
            this.dg_broadcasts.Rows.Clear();
            this.dg_broadcasts.Refresh();

            this.dg_ch_last_heard_beacons.Rows.Clear();
            this.dg_ch_last_heard_beacons.Refresh();
            this.dg_ch_last_heard_cq.Rows.Clear();
            this.dg_ch_last_heard_cq.Refresh();
            this.dg_ch_data_stream_log.Rows.Clear();
            this.dg_ch_data_stream_log.Refresh();

            // With an empty callsign, everything stays cleared. Otherwise contact details load
            // before the distance check because the check reads the locator they put in
            // textbox_ch_loc. The distance is shown only if both that locator and the user's own
            // match the 6-character pattern: two letters A–R, two digits, two letters A–X.
            if (this.callsign != "")
            {
                //Last heard
                this.load_last_heard_lists();
                //Load contact details
                this.load_contact_details();

                //Load ADIF records
                this.load_adif_records();
                //location distance
                if (System.Text.RegularExpressions.Regex.IsMatch(this.textbox_ch_loc.Text.ToUpper(), "^[A-R][A-R][0-9][0-9][A-X][A-X]$") &&
                    Regex.IsMatch(VarAC.mylocator.ToUpper(), "^[A-R][A-R][0-9][0-9][A-X][A-X]$"))
                {
                    // The result is used as miles when the unit is MI and otherwise converted to
                    // km.
                    int dist = VarAC.compute_loc_distance(this.textbox_ch_loc.Text, VarAC.mylocator);
                    if (VarAC.loc_distance_unit == "MI")
                    {
                        this.label_locator_distance.Text = dist.ToString() + " mi";
                    }
                    else
                    {
                        // Miles to kilometres by the factor 1.60934, rounded by Convert.ToInt32.
                        // For example, 100 mi → 160.934 → "161 Km".
                        this.label_locator_distance.Text = (Convert.ToInt32(dist * 1.60934)).ToString() + " Km";
                    }
                }

                //Load broadcasts
                this.load_historical_broadcasts_of_callsign(this.callsign);
            }
        }

        /// <summary>
        /// Replaces the chat grid contents with the chat entries of one QSO. When qso_guid is null,
        /// it loads the chat entries of every QSO between the user's full callsign and this
        /// callsign. The database is read on a new thread, and all grid writes are marshaled back
        /// through Invoke.
        /// </summary>
        public void load_qso_chat_history(string qso_guid)
        {

            // Aborts an earlier loader so two threads never insert rows into the grid at once. The
            // catch block in the thread body handles the abort.
            if (this.thread_load_chat_history != null)
            {
                this. thread_load_chat_history.Abort();
            }


            // The grid is emptied and hidden while loading. The image column stays hidden unless a
            // loaded entry has an image file.
            this.dg_ch_data_stream_log.Rows.Clear();
            this.dg_ch_data_stream_log.Visible = false;
            this.dg_ch_data_stream_log.Columns["datastream_image"].Visible = false;//hide image column

            // The thread body uses its own SQLite connection, which it opens and closes itself. It
            // touches no UI control directly.
            thread_load_chat_history = new Thread(delegate ()
            {
                //Database operation
                SQLiteConnection sql_conn_hist = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
                try
                {
                    // Lock waits on this connection use the shared timeout setting.
                    sql_conn_hist.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                    sql_conn_hist.Open();
                    SQLiteCommand sql_cmd_hist = sql_conn_hist.CreateCommand();
                    string sql_hist = "";
                    // null selects all chats with this callsign across QSOs, joined through the
                    // qso table. Any other value selects the entries of that single QSO.
                    if (qso_guid == null)
                    {
                        // Newest first, with LIMIT taken from limit_chat_history_rows. Each row is
                        // later inserted at the top of the grid, so the grid ends up oldest at the
                        // top and newest at the bottom.
                        sql_hist = " SELECT ds.guid, ds.datastream_entry_type_id, ds.qso_guid, ds.callsign, ds.entry, ds.file_path, ds.chat_id, ds.reply_on_chat_id, ds.creation_time, ds.reaction_id " +
                            "FROM datastream ds inner join qso q on(ds.qso_guid = q.guid) " +
                            "WHERE q.my_callsign = @val1 and (q.callsign = @val2) ORDER BY ds.creation_time desc limit " + this.limit_chat_history_rows.ToString();


                        // The callsigns are bound as parameters. Only the row limit, an integer
                        // field, is concatenated into the SQL.
                        sql_cmd_hist.CommandText = sql_hist;
                        sql_cmd_hist.Parameters.Add(new SQLiteParameter("@val1", VarAC.myfullcallsign));
                        sql_cmd_hist.Parameters.Add(new SQLiteParameter("@val2", this.callsign));
                    }
                    else
                    {
                        //chat from a specific QSO
                        sql_hist = " SELECT ds.guid, ds.datastream_entry_type_id, ds.qso_guid, ds.callsign, ds.entry, ds.file_path, ds.chat_id, ds.reply_on_chat_id, ds.creation_time, ds.reaction_id " +
                                   "FROM datastream ds WHERE ds.qso_guid = @val1 " +
                                   " ORDER BY ds.creation_time desc limit " + this.limit_chat_history_rows.ToString();

                        sql_cmd_hist.CommandText = sql_hist;
                        sql_cmd_hist.Parameters.Add(new SQLiteParameter("@val1", qso_guid));

                    }
                    if (VarAC.debug_mode)
                    {
                        VarAC.write_log("DB: " + sql_hist);
                    }

                    // All rows are read into a list and the reader and connection are closed
                    // before any grid writes. Each grid write waits on an Invoke to the UI thread,
                    // so the database is not held open during those waits.
                    SQLiteDataReader sql_hist_reader = sql_cmd_hist.ExecuteReader();
                    List<datastream_record> datastream_records = new List<datastream_record>();
                    if (sql_hist_reader.HasRows)
                    {

                        // MinValue marks "no record seen yet". It keeps a date separator from
                        // being written before the first record.
                        DateTime last_date = DateTime.MinValue;
                        while (sql_hist_reader.Read())
                        {
                            // creation_time is parsed from text and converted to UTC, so day
                            // separators follow UTC dates. A NULL reaction_id becomes 0, meaning
                            // no reaction.
                            datastream_record rec = new datastream_record
                            {
                                guid = sql_hist_reader["guid"].ToString(),
                                datastream_entry_type_id = Convert.ToInt32(sql_hist_reader["datastream_entry_type_id"]),
                                qso_guid = sql_hist_reader["qso_guid"].ToString(),
                                callsign = sql_hist_reader["callsign"].ToString(),
                                entry = sql_hist_reader["entry"].ToString(),
                                file_path = sql_hist_reader["file_path"].ToString(),
                                chat_id = Convert.ToInt32(sql_hist_reader["chat_id"]),
                                reply_on_chat_id = Convert.ToInt32(sql_hist_reader["reply_on_chat_id"]),
                                creation_time = DateTime.Parse(sql_hist_reader["creation_time"].ToString()).ToUniversalTime(),
                                reaction_id = sql_hist_reader["reaction_id"] == DBNull.Value ? 0 : Convert.ToInt32(sql_hist_reader["reaction_id"])
                            };
                            datastream_records.Add(rec);
                        }

                        sql_hist_reader.Close();
                        if (sql_conn_hist.State == ConnectionState.Open)
                        {
                            sql_conn_hist.Close();
                        }

                        // Records arrive newest first. Each one is inserted above the rows already
                        // in the grid.
                        foreach (datastream_record rec in datastream_records)
                        {
                            // When the date changes between a newer record and the older one now
                            // being processed, a separator with the newer day's date is inserted.
                            // It ends up above that day's block. For example, records on day 2
                            // then day 1 produce: separator day 1, day 1 rows, separator day 2,
                            // day 2 rows.
                            if (rec.creation_time.Date != last_date.Date && last_date.Date != DateTime.MinValue)
                            {
                                // Separator rows use type 4 for separator color, DateTime.MinValue
                                // for an empty time cell, and empty guid and file path. The click
                                // handlers then find nothing to open on them.
                                this.write_dg_ch_data_stream_log("", "\n<<--------------- " + last_date.ToString(VarAC.date_format) + " -------------->>\n", 4, false, 4, "", DateTime.MinValue, true, "",0,0,"", false, 0);
                            }
                            // Stores the full timestamp. Only its Date part is compared on the
                            // next pass.
                            last_date = rec.creation_time;
                            this.write_dg_ch_data_stream_log(rec.guid, rec.entry, rec.datastream_entry_type_id, true, 4, rec.callsign, rec.creation_time, true, rec.qso_guid, rec.chat_id, rec.reply_on_chat_id, rec.file_path, false, rec.reaction_id);
                        }
                        // After the loop, the oldest day's block still has no heading. This
                        // separator, inserted at the very top, supplies it. It is written only
                        // when at least one record was read.
                        this.write_dg_ch_data_stream_log("", "\n<<--------------- " + last_date.ToString(VarAC.date_format) + " -------------->>\n", 4, false, 4, "", DateTime.MinValue, true, "",0,0,"", false, 0);
                    }
                    else
                    {
                        sql_hist_reader.Close();
                        if (sql_conn_hist.State == ConnectionState.Open)
                        {
                            sql_conn_hist.Close();
                        }
                    }

                    // Closes the reader and connection again. The checks allow both branches above
                    // to have closed them already.
                    sql_hist_reader.Close();
                    if (sql_conn_hist.State == ConnectionState.Open)
                    {
                        sql_conn_hist.Close();
                    }


                    // The grid is shown only after all rows are in, and it scrolls to the newest
                    // entry at the bottom. An empty result still shows an empty grid.
                    this.set_dg_ch_data_stream_log_visible();
                }
                catch (Exception e)
                {
                    // Aborting the loader raises an exception inside this thread. Exceptions whose
                    // message contains "Thread was being aborted." are not logged. Any other error
                    // is logged, and the grid stays hidden.
                    if (!e.Message.Contains("Thread was being aborted."))
                    {
                        VarAC.write_log("Error: unable to load some historical datastream entries from SQLite:" + e.Message + Environment.NewLine + e.StackTrace);
                    }
                    if (sql_conn_hist.State == ConnectionState.Open)
                    {
                        sql_conn_hist.Close();
                    }
                }
            });
            thread_load_chat_history.Start();
        }


        delegate void set_chat_history_textbox_callback(string chat_history_text);
        /// <summary>
        /// Shows the chat grid and scrolls to its last row. When called from the loader thread, it
        /// runs itself again on the grid's thread through Invoke.
        /// </summary>
        private void set_dg_ch_data_stream_log_visible()
        {
            if (this.dg_ch_data_stream_log.InvokeRequired)
            {
                var d = new set_dg_ch_data_stream_log_visible_callback(set_dg_ch_data_stream_log_visible);
                // Invoke waits until the UI thread has run the call, so the loader thread finishes
                // only after the grid is visible.
                this.dg_ch_data_stream_log.Invoke(d, new object[] { }); // the grid: under Mono the form answers InvokeRequired false until it is shown
            }
            else
            {
                this.dg_ch_data_stream_log.Visible = true;
                //else scroll at begin of log at opening form
                int last_row_index = this.dg_ch_data_stream_log.RowCount - 1;
                // FirstDisplayedScrollingRowIndex needs an existing row, so an empty grid is not
                // scrolled.
                if (last_row_index >= 0)
                {
                    this.dg_ch_data_stream_log.FirstDisplayedScrollingRowIndex = last_row_index;
                }

            }
        }
        /// <summary>
        /// Delegate with no parameters matching set_dg_ch_data_stream_log_visible, used for its
        /// Invoke.
        /// </summary>
        delegate void set_dg_ch_data_stream_log_visible_callback();


        /// <summary>
        /// Inserts one chat entry at the top of the chat grid, plus a reply line if one is present.
        /// It sets the row's color by type, formats the time, adds a reaction mark and an image
        /// preview, and swaps text tokens in the message for emoji. Called from a worker thread, it
        /// re-enters itself through Invoke, so grid changes run only on the grid's thread.
        /// </summary>
        private void write_dg_ch_data_stream_log(string guid, string msg, int msg_type, bool with_timestamp, int insertion_type, string callsign, DateTime time, bool history_load_skip_db_write, string qso_guid, int chat_id, int reply_on_chat_id, string file_path, bool show_full_date_time, int reaction_id)
        {
            // All 14 arguments are passed on in the same order as the method signature, which
            // write_dg_ch_data_stream_log_callback repeats.
            if (this.dg_ch_data_stream_log.InvokeRequired)
            {
                var d = new write_dg_ch_data_stream_log_callback(write_dg_ch_data_stream_log);
                this.dg_ch_data_stream_log.Invoke(d, new object[] { guid, msg, msg_type, with_timestamp, insertion_type, callsign, time, history_load_skip_db_write, qso_guid, chat_id, reply_on_chat_id, file_path, show_full_date_time, reaction_id});
            }
            else
            {
                try
                {
                    Color col;
                    // Type 1 uses the other station's color, 2 the user's own, 3 the info color
                    // and 4 the separator color. Any other value also gets the info color.
                    switch (msg_type)
                    {
                        case 1:
                            col = Color.FromName(VarAC.data_stream_his_font_color);
                            break;
                        case 2:
                            col = Color.FromName(VarAC.data_stream_my_font_color);
                            break;
                        case 3:
                            col = Color.FromName(VarAC.data_stream_info_color);
                            break;
                        case 4:
                            col = Color.FromName(VarAC.data_stream_separator_color);
                            break;
                        default:
                            col = Color.FromName(VarAC.data_stream_info_color);
                            break;
                    }
                    string tmp_msg = "";
                    // DateTime.MinValue gives an empty time cell, as used by separators. Otherwise
                    // the time shows as a full date and time, or as HH:mm:ss only. History entries
                    // pass false, so they show time only and the date comes from the separators.
                    if (time == DateTime.MinValue)
                    {
                        tmp_msg = "";
                    }
                    else if (show_full_date_time)
                    {
                        tmp_msg = time.ToString(VarAC.datetime_format);
                    }
                    else
                    {
                        tmp_msg = time.ToString(@"HH\:mm\:ss");
                    }

                    // Only reaction 1 shows a mark, the configured character. It also makes the
                    // reaction column visible, and once shown the column stays visible for the
                    // rest of that load.
                    string reaction_str;
                    switch (reaction_id)
                    {
                        case 0:
                            reaction_str = "";
                            break;
                        case 1:
                            reaction_str = VarAC.reaction_id_1_char;
                            this.dg_ch_data_stream_log.Columns["datastream_reaction"].Visible = true;
                            break;
                        default:
                            reaction_str = "";
                            break;
                    }

                    // When the zero-slash setting is on, every 0 in the text becomes Ø. Separator
                    // rows pass their date through msg, so zeros in those dates change too.
                    if (VarAC.replace_zero_slash)
                    {
                        if (msg.Contains("0"))
                        {
                            msg = msg.Replace("0", "Ø");
                        }
                    }
                    //workaround no image in empty cell, --> create small 1x1 pixel bitmap instead of empty
                    DataGridViewTextBoxCell tc = new DataGridViewTextBoxCell();
                    tc.Value = string.Empty;
                    // An image cell left empty would show no image, so each row gets a 1×1 bitmap
                    // by default.
                    Bitmap empty_bm = new Bitmap(1, 1);
                    // The image check is a case-insensitive substring test on the whole path for
                    // .JPG, .JPE, .JPEG, .BMP, .GIF or .PNG. It does not look only at the end of
                    // the path.
                    if (file_path != "")
                    {
                        if (file_path.ToUpper().Contains(".JPG") || file_path.ToUpper().Contains(".JPE") || file_path.ToUpper().Contains(".JPEG") || file_path.ToUpper().Contains(".BMP") || file_path.ToUpper().Contains(".GIF") || file_path.ToUpper().Contains(".PNG"))//image file
                        {
                            try
                            {
                                empty_bm = new Bitmap(file_path);
                            }
                            catch (Exception)
                            {
                                // If the file cannot be loaded as a bitmap, the cell gets null,
                                // but the image column is still made visible below.
                                empty_bm = null;
                            }
                            this.dg_ch_data_stream_log.Columns["datastream_image"].Visible = true; //show image column
                        }
                    }


                    //add reply preview
                    string reply_preview_msg = "";
                    if (reply_on_chat_id != 0)
                    {
                       reply_preview_msg = reply_preview_msg.Substring(0, Math.Min(reply_preview_msg.Length, 50));

                    }


                    int add_first_lines = 0;

                   

                    // The values must follow the grid's 11 columns in order: guid, time, callsign,
                    // message, image, reply, chat_id, reply_on_chat_id, qsoguid, file_path,
                    // reaction. Inserting at index 0 puts the newest insert at the top.
                    this.dg_ch_data_stream_log.Rows.Insert(0, new object[] { guid, tmp_msg, callsign, msg, empty_bm, "", chat_id, reply_on_chat_id, qso_guid, file_path, reaction_str });

                    // The reaction mark is drawn in red, which takes precedence over the row color
                    // set next.
                    if (reaction_id == 1)//special color reaction
                    {
                        this.dg_ch_data_stream_log.Rows[0].Cells["datastream_reaction"].Style.ForeColor = Color.Red;
                    }

                    add_first_lines = 0;

                    // The message row just inserted at index 0 gets the color for its type.
                    this.dg_ch_data_stream_log.Rows[add_first_lines].DefaultCellStyle.ForeColor = col;

                    // A reply line is only inserted when there is preview text and insertion type
                    // 4, the type history loading uses. It goes above the message, in the info
                    // color, and replaces its reply cell with an empty text cell.
                    if (reply_preview_msg != "" && insertion_type == 4)
                    {
                        this.dg_ch_data_stream_log.Rows.Insert(0, new object[] { "", "", "", "\n>>>> REPLIED TO: " + reply_preview_msg.Replace("\n",""), new Bitmap(1, 1), "", 0, 0, "", file_path, reaction_str });
                        if (reaction_id == 1)//special color reaction
                        {
                            this.dg_ch_data_stream_log.Rows[0].Cells["datastream_reaction"].Style.ForeColor = Color.Red;
                        }
                        this.dg_ch_data_stream_log.Rows[0].Cells["datastream_reply"] = tc;
                        this.dg_ch_data_stream_log.Rows[0].DefaultCellStyle.ForeColor = Color.FromName(VarAC.data_stream_info_color);
                    }


                    // Clears the selection that inserting rows can leave behind.
                    this.dg_ch_data_stream_log.ClearSelection();

                    // If a reply line was inserted above, the message row is at index 1; otherwise
                    // it is at 0. The emoji swap below must edit the message row, not the reply
                    // line.
                    int last_row_index = (reply_preview_msg != "" && insertion_type == 4) ? 1 : 0;

                    // The text is read back from the cell, after zero-slash replacement, so the
                    // swap works on the text as displayed.
                    string emoji_msg = this.dg_ch_data_stream_log.Rows[last_row_index].Cells["datastream_message"].Value.ToString();
                    // Each token, such as HIHI!, TU!, BYE!, COOL!, FB!, LIKE!, HIHIM! or HIHIW!,
                    // is replaced everywhere it appears in the message. HIHIM! and HIHIW! do not
                    // contain HIHI!, so running the HIHI! swap first does not break them.
                    if (emoji_msg.Contains("HIHI!"))
                    {
                        emoji_msg = emoji_msg.Replace("HIHI!", Char.ConvertFromUtf32(0x1F600) + Char.ConvertFromUtf32(0x1F600));
                    }

                    if (emoji_msg.Contains("TU!"))
                    {
                        emoji_msg = emoji_msg.Replace("TU!", "THANK YOU! " + Char.ConvertFromUtf32(0x1F64F));
                    }

                    if (emoji_msg.Contains("BYE!"))
                    {
                        emoji_msg = emoji_msg.Replace("BYE!", "BYE BYE " + Char.ConvertFromUtf32(0x1F44B) + Char.ConvertFromUtf32(0x1F44B));
                    }

                    if (emoji_msg.Contains("COOL!"))
                    {
                        emoji_msg = emoji_msg.Replace("COOL!", Char.ConvertFromUtf32(0x1F60E));
                    }
                    if (emoji_msg.Contains("FB!"))
                    {
                        emoji_msg = emoji_msg.Replace("FB!", Char.ConvertFromUtf32(0x1F44C) + Char.ConvertFromUtf32(0x1F44C));
                    }
                    if (emoji_msg.Contains("LIKE!"))
                    {
                        emoji_msg = emoji_msg.Replace("LIKE!", Char.ConvertFromUtf32(0x1F44D) + Char.ConvertFromUtf32(0x1F44D));
                    }
                    if (emoji_msg.Contains("HIHIM!"))
                    {
                        emoji_msg = emoji_msg.Replace("HIHIM!", Char.ConvertFromUtf32(0x1F600) + Char.ConvertFromUtf32(0x1F468) + Char.ConvertFromUtf32(0x1F600));
                    }
                    if (emoji_msg.Contains("HIHIW!"))
                    {
                        emoji_msg = emoji_msg.Replace("HIHIW!", Char.ConvertFromUtf32(0x1F600) + Char.ConvertFromUtf32(0x1F469) + Char.ConvertFromUtf32(0x1F600));
                    }


                    // Writes the changed text back into the message cell of the same row.
                    this.dg_ch_data_stream_log.Rows[last_row_index].Cells["datastream_message"].Value = emoji_msg;
                }
                catch (Exception e)
                {
                    // Any failure for one entry is logged and ends only that entry. The history
                    // loop carries on with the next record.
                    VarAC.write_log("Error: unable to write to the chat history datastream datagrid: " + e.Message + Environment.NewLine + e.StackTrace);
                }
            }

        }

        /// <summary>
        /// Delegate matching the 14-parameter signature of write_dg_ch_data_stream_log, used for
        /// its Invoke.
        /// </summary>
        delegate void write_dg_ch_data_stream_log_callback(string guid, string msg, int msg_type, bool with_timestamp, int insertion_type, string callsign, DateTime time, bool history_load_skip_db_write, string qso_guid, int chat_id, int reply_on_chat_id, string file_path, bool show_full_date_time, int reaction_id);




        /// <summary>
        /// Fills the broadcast grid with every stored broadcast sent from the given callsign,
        /// oldest first. It runs on the UI thread, opening and closing its own connection.
        /// </summary>
        private void load_historical_broadcasts_of_callsign(string callsign)
        {
            SQLiteConnection sql_conn_bc = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
            try
            {
                sql_conn_bc.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                sql_conn_bc.Open();
                SQLiteCommand sql_cmd_bc = sql_conn_bc.CreateCommand();


                // Ascending by broadcast_time. Rows are appended at the end, so the grid reads
                // oldest to newest from the top.
                string sql_bc = " SELECT guid, broadcast_time, frequency, from_callsign, to_callsign, via_callsign, broadcast_message " +
                                    "FROM broadcast " +
                                    "WHERE from_callsign = @val1 ORDER BY broadcast_time asc";
                sql_cmd_bc.CommandText = sql_bc;
                sql_cmd_bc.Parameters.Add(new SQLiteParameter("@val1", callsign));
                if (VarAC.debug_mode)
                {
                    VarAC.write_log("DB: " + sql_bc);
                }
                DataTable dt = new DataTable();
                // The whole result is loaded into a DataTable, and the connection closes before
                // any grid rows are built.
                using (SQLiteDataReader r = sql_cmd_bc.ExecuteReader()) { dt.Load(r); }

                if (sql_conn_bc.State == ConnectionState.Open)
                {
                    sql_conn_bc.Close();
                }

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Times are parsed from stored text, shown in the configured format and
                        // uppercased.
                        DateTime bc_time = DateTime.Parse(row["broadcast_time"].ToString());
                        // A NULL frequency counts as 0 before conversion to a band name.
                        long frequency = 0L;
                        if (row["frequency"].GetType() != typeof(System.DBNull))
                        {
                            frequency = Convert.ToInt64(row["frequency"]);
                        }
                        string fromcallsign = row["from_callsign"].ToString();
                        string tocallsign = row["to_callsign"].ToString();
                        string via_callsign = row["via_callsign"].ToString();

                        // Stored messages are desanitized before display.
                        string message = VarAC.desanitize_text(row["broadcast_message"].ToString());

                        string band = VarAC.convert_freq_to_band(frequency, 1);

                        string bc_time_str = bc_time.ToString(VarAC.datetime_format).ToUpper();
                        // A broadcast whose text equals the path-finder tag is shown as a request
                        // to everyone. The To column shows ALL and the message names the station
                        // that was looked for.
                        if (VarAC.desanitize_text(message) == VarAC.path_finder_tag_to) //this is a pathfinder broadcast > show in another format
                        {
                            this.dg_broadcasts.Rows.Insert(this.dg_broadcasts.Rows.Count, new object[] { band, bc_time_str, fromcallsign, "ALL", via_callsign, "PATH FINDER REQUEST: "+tocallsign});
                        }
                        else
                        {
                            this.dg_broadcasts.Rows.Insert(this.dg_broadcasts.Rows.Count, new object[] { band, bc_time_str, fromcallsign, tocallsign, via_callsign, message });
                        }
                    }

                    // Clears the selection, then scrolls to the last, newest broadcast.
                    this.dg_broadcasts.ClearSelection();
                    //scroll to end
                    int last_row_index = this.dg_broadcasts.RowCount - 1;
                    if (last_row_index < 0)
                    {
                        last_row_index = 0;
                    }
                    this.dg_broadcasts.FirstDisplayedScrollingRowIndex = last_row_index;
                }
            }
            catch (Exception e)
            {
                VarAC.write_log("Error: unable to load some historical broadcasts from SQLite:" + e.Message + Environment.NewLine + e.StackTrace);
                if (sql_conn_bc.State == ConnectionState.Open)
                {
                    sql_conn_bc.Close();
                }
            }
        }

        /// <summary>
        /// Closes the window, which raises FormClosing.
        /// </summary>
        private void button_ch_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       
        /// <summary>
        /// Aborts a chat loader that is still running, so it does not keep marshaling rows into a
        /// grid that is closing.
        /// </summary>
        private void Form15_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.thread_load_chat_history != null)
            {
                this.thread_load_chat_history.Abort();
            }

        }

        private void button_ch_qrz_lookup_Click(object sender, EventArgs e)
        {
           
            // Opens the QRZ lookup page for the loaded callsign in the default browser. The
            // callsign is appended to the address as it stands.
            Process.Start("https://qrz.com/lookup/"+this.callsign);
        }

        private void button_ch_pskreporter_lookup_Click(object sender, EventArgs e)
        {
            
            // The PSK Reporter map preset is built with mode VARAC for software_id 1 and mode
            // SAFECOM for software_id 2. Any other id opens nothing.
            switch (VarAC.software_id)
            {
                case 1:
                    Process.Start("https://pskreporter.info/pskmap.html?preset&callsign=" + this.callsign + "&mode=VARAC&timerange=21600");
                    break;
                case 2:
                    Process.Start("https://pskreporter.info/pskmap.html?preset&callsign=" + this.callsign + "&mode=SAFECOM&timerange=21600");
                    break;
            }
            
            
        }

        //last heard lists
        private void load_last_heard_lists()
        {
            //CQ and BEACONS
            try
            {
                // Reads CQ and beacon entries for the callsign from the last year, using the
                // cluster instance number. Any exception is ignored, so the lists stay as they
                // were filled up to that point.
                var call_results = VarAC.read_last_heard_from_db(Form15.ch_last_heard_load_history_hours, this.callsign, VarAC.varac_cluster_instance_number);
                foreach (var data in call_results)
                {
                    DateTime log_time = data.Item1;
                    int log_type = data.Item2;
                    long log_frequency = data.Item3.Item1;
                    bool frequency_in_meta = data.Item3.Item2;
                    string mesg = data.Item4;
                    string his_callsign = data.Item5;
                    int his_sn_last = data.Item6;
                    string extra_info = data.Item7.Item1;
                    string loc = data.Item7.Item2;
                    bool tag_code = data.Item7.Item3;
                    bool tag_rules = data.Item7.Item4;
                    bool tag_cost = data.Item7.Item5;
                    string his_version = data.Item7.Item6;
                    bool tag_swarm = data.Item7.Item7;

                    // Band names come from the frequency, converted the same way as for
                    // broadcasts.
                    string band = VarAC.convert_freq_to_band(log_frequency, 1);

                    // Type 1 is CQ and type 2 is BEACON. Any other type falls back to the default
                    // "CQ", so unknown entries show up in the CQ list.
                    string type_name = "CQ";
                    switch (log_type)
                    {
                        case 1:
                            type_name = "CQ";
                            break;
                        case 2:
                            type_name = "BEACON";
                            break;
                    }

                    // Only the band, time, SNR, message and locator go to the grid. The bandwidth
                    // is passed as "", and the bandwidth columns are hidden in the designer.
                    this.write_data_last_heard_log(type_name, his_callsign, "", his_sn_last, log_time, band, mesg, loc);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds one entry at the top of the CQ or beacon grid, chosen by log_type. Any other
        /// log_type is ignored.
        /// </summary>
        private void write_data_last_heard_log(string log_type, string add_callsign, string bw, int his_sn_last, DateTime log_time, string band, string data, string locator)
        {
            // Each insert goes to index 0, so the grid shows the entries in the reverse of the
            // order read_last_heard_from_db returned them.
            switch (log_type)
            {
                case "CQ":
                    // CQ rows: band, UTC time, bandwidth, locator, then the message text in the
                    // Type column, then the SNR as format_sn_string gives it.
                    this.dg_ch_last_heard_cq.Rows.Insert(0, new object[] { band, log_time.ToUniversalTime().ToString(VarAC.datetime_format).ToUpper(), bw, locator, data, VarAC.format_sn_string(his_sn_last) });
                    this.dg_ch_last_heard_cq.ClearSelection();
                    break;
                case "BEACON":
                    this.dg_ch_last_heard_beacons.Rows.Insert(0, new object[] {band, log_time.ToUniversalTime().ToString(VarAC.datetime_format).ToUpper(), bw, VarAC.format_sn_string(his_sn_last) });
                    this.dg_ch_last_heard_beacons.ClearSelection();
                    break;
            }

        }



        /// <summary>
        /// Fills the QSO list with every QSO with this callsign that is not deleted, newest at the
        /// bottom. It adds a VIEW cell where an SNR chart exists, and at the end selects the newest
        /// row, which starts the chat load.
        /// </summary>
        private void load_adif_records()
        {

            SQLiteConnection sql_conn_adif = new SQLiteConnection("Data Source = " + VarAC.db_file + ";");
            try
            {
                sql_conn_adif.DefaultTimeout = VarAC.sqlite_deafult_timeout_seconds;
                sql_conn_adif.Open();
                SQLiteCommand sql_cmd_adif = sql_conn_adif.CreateCommand();
                // The left join to qso_snr_report yields one row per report. DISTINCT folds these
                // back to one row per QSO, since the other columns, including snr_chart_available
                // = 1, are the same. Empty SNR strings become NULL, so they show as blank cells.
                string sql_adif = " SELECT distinct q.guid, q.starttime, q.endtime, q.band, q.frequency, q.submode, " +
                                    "IIF(q.snr_sent = '' ,NULL , q.snr_sent) as snr_sent,  " +
                                    "IIF(q.snr_received = '' ,NULL , q.snr_received) as snr_received,  " +
                                    "q.locator, q.is_ping,  " +
                                    "IIF(qsr.id is not null, 1, 0) as snr_chart_available " +
                                    "FROM qso q left join qso_snr_report qsr on(q.guid = qsr.qso_guid) " +
                                    "WHERE q.callsign = @var1 AND q.is_deleted = false " +
                                    "ORDER BY q.starttime DESC";
                sql_cmd_adif.CommandText = sql_adif;
                // The query matches the callsign field, so it finds the callsign as loaded, not
                // any text typed into the box later.
                sql_cmd_adif.Parameters.Add(new SQLiteParameter("@var1", this.callsign));
                if (VarAC.debug_mode)
                {
                    VarAC.write_log("DB: " + sql_adif);
                }
                DataTable dt = new DataTable();
                // The whole result is read before the connection is closed. Grid rows are built
                // after that.
                using (SQLiteDataReader r = sql_cmd_adif.ExecuteReader()) { dt.Load(r); }

                if (sql_conn_adif.State == ConnectionState.Open)
                {
                    sql_conn_adif.Close();
                }

                // Rows arrive newest first and are each inserted at index 0, so the newest QSO
                // ends up in the last row.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        string qso_guid = row["guid"].ToString();
                        // Both start and end are parsed from text. A value that cannot be parsed
                        // throws here, which skips the rest of the rows and is logged by the outer
                        // catch.
                        DateTime starttime = DateTime.Parse(row["starttime"].ToString());
                        DateTime endtime = DateTime.Parse(row["endtime"].ToString());
                        string band = row["band"].ToString();
                        long frequency = 0L;
                        if(row["frequency"].GetType() != typeof(System.DBNull))
                        {
                            frequency = Convert.ToInt64(row["frequency"]);
                        }
                        string submode = row["submode"].ToString();
                        // SNR columns that are NULL, including former empty strings, stay "".
                        string sent_sn = "";
                        if (row["snr_sent"].GetType() != typeof(System.DBNull))
                        {
                            sent_sn = row["snr_sent"].ToString();
                        }
                        string rcvd_sn = "";
                        if (row["snr_received"].GetType() != typeof(System.DBNull))
                        {
                            rcvd_sn = row["snr_received"].ToString();
                        }
                        string locator = row["locator"].ToString();
                        // snr_chart_available is 1 or 0 from the IIF in the query.
                        bool snr_chart = Convert.ToBoolean(Convert.ToInt32(row["snr_chart_available"]));
                        int is_ping = Convert.ToInt32(row["is_ping"]);

                        string duration_min = "";
                        string start_time_str = "";
                        try
                        {
                            start_time_str = starttime.ToString(VarAC.datetime_format).ToUpper();
                            // Duration is rounded up to whole minutes. For example, 10:00:00 to
                            // 10:07:20 is 7.33 min, shown as "8". If the end comes before the
                            // start, the result is negative.
                            duration_min = Math.Ceiling((endtime - starttime).TotalMinutes).ToString();
                        }
                        catch
                        {

                        }
                        // Ten values for the first ten columns. The 11th column, SNR Chart, stays
                        // empty unless the QSO has chart data. The frequency is formatted by
                        // convert_freq_long_to_string.
                        this.dg_ch_adif_history.Rows.Insert(0, new object[] { qso_guid, start_time_str, band, VarAC.convert_freq_long_to_string(frequency),submode, sent_sn, rcvd_sn, locator, duration_min, is_ping.ToString() });

                        //show chart button only when snr data available
                        if (snr_chart)
                        {
                            // Rows with chart data get the localized view text, centered and in
                            // button colors, so the cell looks like a button.
                            // dg_ch_adif_history_CellClick opens the chart from this column.
                            this.dg_ch_adif_history.Rows[0].Cells["qso_snr_chart"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            this.dg_ch_adif_history.Rows[0].Cells["qso_snr_chart"].Value = this.callsign_history_table_column_qso_snr_chart_view_text;
                            this.dg_ch_adif_history.Rows[0].Cells["qso_snr_chart"].Style.ForeColor = VarAC.color_button_enabled_foreground;
                            this.dg_ch_adif_history.Rows[0].Cells["qso_snr_chart"].Style.BackColor = VarAC.color_button_set1_background;
                        }

                    }
                    // Clears any selection left from inserting. The last row is selected
                    // explicitly after this.
                    this.dg_ch_adif_history.ClearSelection();
                }

            }
            catch (Exception e)
            {
                VarAC.write_log("Error: unable to load some historical broadcasts from SQLite:" + e.Message + Environment.NewLine + e.StackTrace);
                if (sql_conn_adif.State == ConnectionState.Open)
                {
                    sql_conn_adif.Close();
                }
            }
            //scroll to end
            int last_row_index = this.dg_ch_adif_history.RowCount - 1;
            // Runs after the try block, so even after an error the rows already added are scrolled
            // to.
            if (last_row_index >= 0)
            {
                this.dg_ch_adif_history.FirstDisplayedScrollingRowIndex = last_row_index;
                // Selecting the row raises SelectionChanged, and that handler loads the chat and
                // sets the QSL button for this QSO.
                this.dg_ch_adif_history.Rows[last_row_index].Selected = true; //from 6.14, auto select last qso row cell to trigger history load
            }

        }



        /// <summary>
        /// Copies the stored contact fields into the text boxes. The tuple positions are: name, QTH
        /// and locator in Item2, comments in Item3, email in Item5. Other items are not used here.
        /// </summary>
        private void load_contact_details()
        {
            
            // No exception handling here, so an exception from get_contact_details passes up into
            // load_history_data.
            Tuple<int, Tuple<string, string, string>, string, string, string, bool, Tuple<bool,int>> result = VarAC.get_contact_details(this.callsign);
            this.textbox_ch_name.Text = result.Item2.Item1;
            this.textbox_ch_qth.Text = result.Item2.Item2;
            this.textbox_ch_loc.Text = result.Item2.Item3;
            this.textbox_ch_comments.Text = result.Item3;
            this.textbox_ch_email.Text = result.Item5;

            

        }

        /// <summary>
        /// Takes the callsign from the search box and reloads every panel. An empty box only clears
        /// them.
        /// </summary>
        private void button_history_lookup_Click(object sender, EventArgs e)
        {
            // From here on, the callsign field is the loaded callsign. SAVE and the QRZ and PSK
            // Reporter lookups use it, not the text in the box.
            this.callsign = this.textbox_ch_callsign.Text;

            this.load_history_data();
        }

        /// <summary>
        /// Keeps the search box uppercase and free of spaces as the user types. For example, typing
        /// "ab 1cd" leaves "AB1CD".
        /// </summary>
        private void textbox_ch_callsign_TextChanged(object sender, EventArgs e)
        {
            //convert to uppercase
            this.textbox_ch_callsign.Text = this.textbox_ch_callsign.Text.ToUpper();
            // Assigning Text moves the caret, so it is put back at the end after each change.
            this.textbox_ch_callsign.SelectionStart = this.textbox_ch_callsign.Text.Length;
            this.textbox_ch_callsign.SelectionLength = 0;
            //remove space
            if (this.textbox_ch_callsign.Text.Contains(" "))
            {
                this.textbox_ch_callsign.Text = this.textbox_ch_callsign.Text.Replace(" ", "");
                this.textbox_ch_callsign.SelectionStart = this.textbox_ch_callsign.Text.Length;
                this.textbox_ch_callsign.SelectionLength = 0;
            }

        }

        /// <summary>
        /// Enter in the search box works like clicking the History lookup button.
        /// </summary>
        private void textbox_ch_callsign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.button_history_lookup.PerformClick();
            }
        }

        /// <summary>
        /// Puts the contact fields into edit mode and locks the search box, so the callsign cannot
        /// change between EDIT and SAVE.
        /// </summary>
        private void button_edit_Click(object sender, EventArgs e)
        {
            this.textbox_ch_name.ReadOnly = false;
            this.textbox_ch_qth.ReadOnly = false;
            this.textbox_ch_loc.ReadOnly = false;
            this.textbox_ch_comments.ReadOnly = false;
            this.textbox_ch_email.ReadOnly = false;
            this.textbox_ch_name.BackColor = Color.White;
            this.textbox_ch_qth.BackColor = Color.White;
            this.textbox_ch_loc.BackColor = Color.White;
            this.textbox_ch_comments.BackColor = Color.White;
            this.textbox_ch_email.BackColor = Color.White;
            // The search box goes gray and read-only while editing, and EDIT and SAVE swap their
            // enabled state.
            this.textbox_ch_callsign.ReadOnly = true;
            this.textbox_ch_callsign.BackColor = Color.Gainsboro;
            this.button_edit.Enabled = false;
            this.button_save.Enabled = true;
            this.textbox_ch_name.Focus();
        }

        /// <summary>
        /// Saves the edited contact. If the locator is invalid, the save stops and the form stays
        /// in edit mode so the user can correct it.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {

            // An empty locator is allowed. A non-empty one is uppercased first, so lowercase input
            // passes validation.
            if (this.textbox_ch_loc.Text != "")
            {
                this.textbox_ch_loc.Text = this.textbox_ch_loc.Text.ToUpper();
                // The message asks for six characters: two letters A–R, two digits, two letters
                // A–X. KM72KB is a valid example.
                if (!VarAC.validate_grid_locator(this.textbox_ch_loc.Text))
                {
                    string title = "Locator not valid";
                    string msg = "Please enter a 6 characters locator.\nExample: KM72KB\n\nFormat: {2 characters A-R}{2 digits}{2 characters A-X}";
                    MessageBox.Show(msg, title);
                    // Returns before any field is locked or anything is written.
                    return;
                }
            }

            // Puts every field back to read-only and gray, unlocks the search box and swaps the
            // buttons back, the reverse of button_edit_Click.
            this.textbox_ch_name.ReadOnly = true;
            this.textbox_ch_qth.ReadOnly = true;
            this.textbox_ch_loc.ReadOnly = true;
            this.textbox_ch_comments.ReadOnly = true;
            this.textbox_ch_email.ReadOnly = true;
            this.textbox_ch_name.BackColor = Color.Gainsboro;
            this.textbox_ch_qth.BackColor = Color.Gainsboro;
            this.textbox_ch_loc.BackColor = Color.Gainsboro;
            this.textbox_ch_comments.BackColor = Color.Gainsboro;
            this.textbox_ch_email.BackColor = Color.Gainsboro;
            this.textbox_ch_callsign.ReadOnly = false;
            this.textbox_ch_callsign.BackColor = Color.White;
            this.button_edit.Enabled = true;
            this.button_save.Enabled = false;
            // Clearing ActiveControl moves focus out of the field that has just become read-only.
            this.ActiveControl = null;
            // The contact is written under the loaded callsign.
            VarAC.write_contact_to_db(this.callsign, this.textbox_ch_name.Text, this.textbox_ch_qth.Text, this.textbox_ch_loc.Text, this.textbox_ch_comments.Text, "", false, this.textbox_ch_email.Text,-1);

        }

        /// <summary>
        /// A click in the image column of a row whose file still exists opens that image. Other
        /// clicks do nothing.
        /// </summary>
        private void dg_ch_data_stream_log_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Every row writes a file_path value, even if it is "", so ToString works for
                // separators and reply lines.
                string file_path = this.dg_ch_data_stream_log.Rows[e.RowIndex].Cells["datastream_file_path"].Value.ToString();

                // The column is checked by name, so this works whatever position the image column
                // has.
                if (this.dg_ch_data_stream_log.Columns[e.ColumnIndex].Name == "datastream_image" && file_path != "" && File.Exists(file_path))
                {
                    VarAC.show_image(file_path);
                }

            }
        }

        /// <summary>
        /// When the selected QSO row changes, this loads that QSO's chat and decides whether the
        /// QSL card button is shown.
        /// </summary>
        private void dg_ch_adif_history_SelectionChanged(object sender, EventArgs e)
        {
            //load chat history on qso selection change
            if (this.dg_ch_adif_history.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected.
                DataGridViewRow row = this.dg_ch_adif_history.SelectedRows[0];
                // Reads the hidden QSO Guid column, which load_adif_records fills for every row.
                this.selected_qso_guid = row.Cells["qso_guid"].Value.ToString();
                // An empty GUID changes nothing. The chat grid and the QSL button keep their
                // current state.
                if (this.selected_qso_guid != "")
                {
                    // Only starting the loader can fail here. Errors inside the loader thread are
                    // logged by that thread.
                    try
                    {
                        this.load_qso_chat_history(this.selected_qso_guid);
                    }
                    catch (Exception histex)
                    {
                        VarAC.write_log("Error: unable to load some chat history of the qso " + histex.Message + Environment.NewLine + histex.StackTrace);
                    }

                    //show generate
                    try
                    {
                        // The tuple holds callsign and locator, band and frequency, start and end
                        // times, the two optional SNRs, and the ping flag. Only the ping flag and
                        // the two SNRs are used below.
                        Tuple<Tuple<string,string>,Tuple<string,long>, Tuple<DateTime,DateTime>, Tuple<int?,int?>, bool> result = VarAC.get_qso_details(selected_qso_guid);
                        
                        string qso_callsign = result.Item1.Item1;
                        string qso_locator = result.Item1.Item2;
                        string qso_band = result.Item2.Item1;
                        long qso_frequency = result.Item2.Item2;
                        DateTime qso_start_datetime = result.Item3.Item1;
                        DateTime qso_end_datetime = result.Item3.Item2;
                        int? qso_snr_sent = result.Item4.Item1;
                        int? qso_snr_received = result.Item4.Item2;
                        bool qso_is_ping = result.Item5;
                        // The QSL card button is shown for QSOs that are not pings and have both a
                        // sent and a received SNR. Otherwise it is hidden.
                        if (!qso_is_ping && qso_snr_sent != null & qso_snr_received != null)
                        {
                            this.button_qsl_card.Visible = true;
                        }
                        else
                        {
                            this.button_qsl_card.Visible = false;
                        }
                    }
                    catch (Exception qsoexception)
                    {
                        VarAC.write_log("Error: unable to load QSO data: " + qsoexception.Message + Environment.NewLine + qsoexception.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a QSL card for the QSO that was selected last.
        /// </summary>
        private void button_qsl_card_Click(object sender, EventArgs e)
        {
            VarAC.generate_qsl_by_qso_guid(this.selected_qso_guid);
            
        }

        /// <summary>
        /// Double-clicking a chat message opens it in a separate message window on a new STA
        /// thread.
        /// </summary>
        private void dg_ch_data_stream_log_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                int rowIndex = e.RowIndex;
                // Only the message column reacts. Double-clicks on other columns are ignored.
                if (this.dg_ch_data_stream_log.Columns[e.ColumnIndex].Name == "datastream_message") //message content
                {
                    // The row comes from the grid's current cell. The too-long marker text is
                    // removed before the message is shown.
                    string msg = this.dg_ch_data_stream_log.Rows[this.dg_ch_data_stream_log.CurrentCell.RowIndex].Cells["datastream_message"].Value.ToString().Replace(VarAC.text_message_too_long, "");
                    //show
                    if (VarAC.message_form_thread != null)
                    {
                        // Only one message window thread is kept in the shared field. The one
                        // before it is aborted before a new one starts.
                        VarAC.message_form_thread.Abort();
                    }
                    // The window is placed 300 px left of and 130 px above the main screen center,
                    // with StartPosition set to CenterParent.
                    VarAC.message_form_thread = new Thread(() => VarAC.run_window(delegate ()
                    {
                    Form33 form_message = new Form33(VarAC.main_screen_center().X - 300, VarAC.main_screen_center().Y - 130, msg);
                        form_message.StartPosition = FormStartPosition.CenterParent;
                        return form_message;
                    }));
                    // A form run with run_window needs an STA thread.
                    VarAC.message_form_thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    VarAC.message_form_thread.Start();
                }
            }
            catch (Exception outerEx)
            {
                VarAC.write_log("Error: doubleclick on datastream message: " + outerEx.Message + Environment.NewLine + outerEx.StackTrace);
            }
        }

        /// <summary>
        /// Wired to CellContentClick. A click on the SNR Chart cell loads the stored SNR data for
        /// that QSO and opens the chart as historical.
        /// </summary>
        private void dg_ch_adif_history_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // GUID, frequency and start time come from the clicked row. The callsign comes
                // from the search box text.
                string qso_guid = this.dg_ch_adif_history.Rows[e.RowIndex].Cells["qso_guid"].Value.ToString();
                string qso_frequency = this.dg_ch_adif_history.Rows[e.RowIndex].Cells["qso_frequency"].Value.ToString();
                string qso_time =this.dg_ch_adif_history.Rows[e.RowIndex].Cells["qso_time"].Value.ToString();
                string qso_callsign = this.textbox_ch_callsign.Text;
                // Only the SNR Chart column opens a chart. Clicks on other cells have no effect.
                if (this.dg_ch_adif_history.Columns[e.ColumnIndex].Name == "qso_snr_chart") //SNR chart
                {
                    try
                    {
                        // SNR data must be loaded before the chart form opens, since the form is
                        // opened without the data passed in. Any error from either call is logged.
                        VarAC.load_snr_data_by_qso_guid(qso_guid);
                        VarAC.open_snr_chart_form("HISTORICAL", qso_frequency, qso_callsign, qso_time);
                    }
                    catch (Exception ex)
                    {
                        VarAC.write_log("Error: unable to open SNR chart from Callsign history form " + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                }
            }
        }
    }


}
