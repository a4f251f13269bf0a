/*
 * Shows a tabbed mailbox window that lists stored messages in six grids: Inbox, Sent, Outbox,
 * Parking, Drafts and Archive. The grids are filled from the DataTable that
 * VarAC.get_mailbox_vmails returns, with each row placed by its folder_id column. The constructor
 * records the parent window's position and size, sets column visibility and fonts, and picks the
 * starting tab. The Load handler then restores the saved window size, applies localized texts,
 * sizes rows for the screen DPI, fills the grids and applies the colour theme. Deleting,
 * archiving, marking as read and changing the day filter go through VarAC helpers, then either
 * edit a grid in place or reload every grid. Double-clicking a row opens the message in another
 * form on its own thread, and the shared VarAC.mailbox_form_need_refresh flag lets this window
 * reload itself the next time it is activated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The tab order inside tabcontrol_vmail is inbox 0, sent 1, outbox 2, parking 3, drafts 4,
    /// archive 5. Every handler below switches on that index, and the loader puts folder_id n into
    /// the grid of tab n - 1.
    /// </summary>
    public class Form13 : Form
    {
        /// <summary>
        /// The constructor replaces this with its file_name argument. Because the field is static,
        /// every instance sees the value from the most recently constructed window.
        /// </summary>
        public static string varac_mailbox_file = "VarAC_mailbox.mbx";
        public static string mailbox_element_delimiter = VarAC.mailbox_element_delimiter;

        /// <summary>
        /// These hold the parent window's position and size. The constructor stores them and
        /// Form13_Load reads them once to centre this window over the parent. They are static, so
        /// constructing a second window overwrites the first window's values.
        /// </summary>
        public static int main_screen_position_x = 50;
        public static int main_screen_position_y = 50;
        public static int main_app_size_x = 50;
        public static int main_app_size_y = 50;

        /// <summary>
        /// This is the day window passed to VarAC.get_mailbox_vmails on every reload. 90 matches
        /// the combobox's initial text, and the combobox handler stores 0 for "ALL". Being static,
        /// it keeps the last chosen value for any later window in the same process, even though
        /// that window's combobox again starts at "90".
        /// </summary>
        public static int filter_last_days = 90;

        /// <summary>
        /// These strings are written into the Status column. They are static, so a localized value
        /// set by one window's Load stays in place for later windows.
        /// </summary>
        public static string text_status_read = "READ";
        public static string text_status_new = "NEW";

        /// <summary>
        /// These are the row backgrounds for unread and read inbox messages. They are read from
        /// VarAC's colour fields once, when the class is first initialized, not on each load.
        /// </summary>
        public static Color new_message_backgroud = VarAC.color_last_heard_callsign_unknown_background;
        public static Color read_message_backgroud = VarAC.color_background;

        /// <summary>
        /// Holds the callsign passed to the constructor.
        /// </summary>
        public string mycallsign = "";

        /// <summary>
        /// These are the base tab captions. refresh_tabcontrol_vmail_counters appends the row count
        /// to them. Form13_Load may replace them with localized text before the first refresh runs.
        /// </summary>
        public string text_inbox = "Inbox";
        public string text_sent = "Sent";
        public string text_outbox = "Outbox";
        public string text_parking = "Parking";
        public string text_drafts = "Drafts";
        public string text_archive = "Archive";

        /// <summary>
        /// While this is true, Form13_Resize does not save the size, because Load is still applying
        /// the size from the ini file.
        /// </summary>
        public bool form_is_starting = true; // Set to false on 'Shown()'

        /// <summary>
        /// The parent geometry is stored before InitializeComponent because Form13_Load reads it
        /// later. mailbox_focus_tab_number chooses the opening tab by its index.
        /// </summary>
        public Form13(string file_name, string callsign, int screen_position_x, int screen_position_y, int app_size_x, int app_size_y, int mailbox_focus_tab_number)
        {
            // These assignments update the static fields shared by all instances; they are not
            // per-window values.
            main_screen_position_x = screen_position_x;
            main_screen_position_y = screen_position_y;
            main_app_size_x = app_size_x;
            main_app_size_y = app_size_y;

            InitializeComponent();

            // Configure column visibility
            if (!VarAC.enable_vmail_attachment)
            {
                // When attachments are disabled, the Attachment column is hidden in every grid.
                // The loader still writes a value into that column position, so each grid's cell
                // order stays the same.
                inbox_attachment.Visible = false;
                outbox_attachment.Visible = false;
                sent_attachment.Visible = false;
                parking_attachment.Visible = false;
                drafts_attachment.Visible = false;
                archive_attachment.Visible = false;
            }

            // Only the inbox and archive grids have an Instance column. It is visible only when
            // VarAC.varac_cluster_enabled is set.
            if (VarAC.varac_cluster_enabled)
            {
                inbox_instance_name.Visible = true;
            }
            else
            {
                inbox_instance_name.Visible = false;
            }
            // The archive grid copies the inbox decision, so both grids show the same set of
            // columns.
            archive_instance_name.Visible = inbox_instance_name.Visible;

            // Set font size to DGV tables
            datagridview_mailbox_inbox.Font = new System.Drawing.Font(datagridview_mailbox_inbox.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);
            // Only the size changes here. The family comes from an existing grid font, which for
            // this line and the next is the inbox grid's font. The size comes from
            // VarAC.mailbox_font_size in points, and Form13_Load later derives the row height from
            // the same value.
            datagridview_mailbox_sent.Font = new System.Drawing.Font(datagridview_mailbox_inbox.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);
            datagridview_mailbox_outbox.Font = new System.Drawing.Font(datagridview_mailbox_inbox.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);
            datagridview_mailbox_parking.Font = new System.Drawing.Font(datagridview_mailbox_parking.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);
            datagridview_mailbox_drafts.Font = new System.Drawing.Font(datagridview_mailbox_drafts.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);
            datagridview_mailbox_archive.Font = new System.Drawing.Font(datagridview_mailbox_archive.Font.FontFamily, VarAC.mailbox_font_size, System.Drawing.GraphicsUnit.Point);

            varac_mailbox_file = file_name;
            mycallsign = callsign;

            // Setting SelectedIndex before the form loads decides which folder is shown first. No
            // handler is attached to tab changes, so this does not start a reload.
            tabcontrol_vmail.SelectedIndex = mailbox_focus_tab_number;
        }

        /// <summary>
        /// This runs once before the window is first shown, and its order matters. Size and
        /// position come first, then localized texts, then row height, and only then the grid fill.
        /// The fill must come last because the loader and the tab counters read the localized
        /// status and caption strings, and new rows copy RowTemplate.Height.
        /// </summary>
        private void Form13_Load(object sender, EventArgs e)
        {
            // When software_id is 2, the window uses an alternative icon from the resources.
            if (VarAC.software_id == 2)
            {
                Icon = Properties.Resources.app_icon_SafecomLink;
            }

            IniFile ini = new IniFile(VarAC.varac_ini_file);

            // 886 x 477 is the fallback size, used when the ini file holds no usable value.
            int size_x = 886;
            int size_y = 477;
            try
            {
                // Any value that Convert.ToInt32 rejects, such as non-numeric text, jumps to the
                // catch block. If the width parses but the height fails, both dimensions are still
                // reset together there.
                size_x = Convert.ToInt32(ini.Read("FormSizeX", "VMAIL"));
                size_y = Convert.ToInt32(ini.Read("FormSizeY", "VMAIL"));

                // Assigning Size raises Resize, but Form13_Resize ignores it because
                // form_is_starting is still true.
                Size = new System.Drawing.Size(size_x, size_y);
            }
            catch (Exception ex)
            {
                // The catch logs the error, writes the defaults back to the VMAIL section and
                // applies them, so the next start reads valid numbers.
                VarAC.write_log("ERROR processing VmailBox Form Size parameters in " + VarAC.varac_ini_file + " file. Resetting: " + ex.Message + Environment.NewLine + ex.StackTrace);
                ini.Write("FormSizeX", "886", "VMAIL");
                ini.Write("FormSizeY", "477", "VMAIL");
                size_x = 886;
                size_y = 477;

                Size = new System.Drawing.Size(size_x, size_y);
            }

            // This centres the window over the parent: x = parent x + half the parent width - half
            // this window's width. For example, with the parent at x 50 and 1000 wide and this
            // window 886 wide, x = 50 + 500 - 443 = 107. The y value is derived the same way from
            // the height.
            Location = new System.Drawing.Point(main_screen_position_x + (main_app_size_x / 2) - (size_x / 2), main_screen_position_y + (main_app_size_y / 2) - (size_y / 2));

            // Keeps the mailbox above other windows while it is open.
            TopMost = true;

            // Tooltips are set by tab position, and the localized tooltips below replace them
            // using the same indexes.
            tabcontrol_vmail.TabPages[0].ToolTipText = "My incoming VMails";
            tabcontrol_vmail.TabPages[1].ToolTipText = "Sent VMails (Mine and relayed)";
            tabcontrol_vmail.TabPages[2].ToolTipText = "VMails you composed awaiting to be sent";
            tabcontrol_vmail.TabPages[3].ToolTipText = "VMails that someone parked in your mailbox\nwaiting to be relayed to other stations";
            tabcontrol_vmail.TabPages[4].ToolTipText = "VMails you composed but don't want to send yet";
            tabcontrol_vmail.TabPages[5].ToolTipText = "VMails you archived";

            // Localization
            if (VarAC.ui_language_from_file)
            {
                // Every key is prefixed with "vmailbox_". An empty result keeps the English
                // default already in place, so a language file may leave out any key.
                IniFile ui_language = new IniFile(VarAC.ui_language_file_path);
                // Get localization text and apply it to Form elements
                string lang_string = "";

                string prefix = "vmailbox_";

                string window_direction = "ltr";
                lang_string = VarAC.get_localization_text(ui_language, prefix + "form_title");
                if (lang_string != "")
                {
                    Text = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "direction");
                if (lang_string != "")
                {
                    window_direction = lang_string;
                }

                // Tab captions go into fields instead of onto the tabs, because
                // refresh_tabcontrol_vmail_counters builds the final caption with a count
                // appended.
                lang_string = VarAC.get_localization_text(ui_language, prefix + "inbox");
                if (lang_string != "")
                {
                    text_inbox = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "inbox_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[0].ToolTipText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "sent");
                if (lang_string != "")
                {
                    text_sent = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "sent_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[1].ToolTipText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "outbox");
                if (lang_string != "")
                {
                    text_outbox = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "outbox_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[2].ToolTipText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "parking");
                if (lang_string != "")
                {
                    text_parking = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "parking_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[3].ToolTipText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "drafts");
                if (lang_string != "")
                {
                    text_drafts = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "drafts_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[4].ToolTipText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "archive");
                if (lang_string != "")
                {
                    text_archive = lang_string;
                }
                lang_string = VarAC.get_localization_text(ui_language, prefix + "archive_tooltip");
                if (lang_string != "")
                {
                    tabcontrol_vmail.TabPages[5].ToolTipText = lang_string;
                }

                // Button and label captions are written to the controls directly, since nothing
                // else rewrites them.
                lang_string = VarAC.get_localization_text(ui_language, prefix + "button_archive");
                if (lang_string != "")
                {
                    button_archive.Text = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "label_filter_last_days");
                if (lang_string != "")
                {
                    label_filter_last_days.Text = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "button_delete");
                if (lang_string != "")
                {
                    button_delete.Text = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "button_close");
                if (lang_string != "")
                {
                    button_close.Text = lang_string;
                }

                // The status strings are static and are read by Load_mailbox_to_datagrid and the
                // double-click handler. They must therefore be set before the first load at the
                // end of this method.
                lang_string = VarAC.get_localization_text(ui_language, prefix + "status_read");
                if (lang_string != "")
                {
                    text_status_read = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "status_new");
                if (lang_string != "")
                {
                    text_status_new = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "time_received");
                if (lang_string != "")
                {
                    inbox_time_received.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "time_received_composed");
                if (lang_string != "")
                {
                    sent_time_received_composed.HeaderText = lang_string;
                }

                // A single key sets the matching header in several grids at once. The grids it
                // touches are listed explicitly.
                lang_string = VarAC.get_localization_text(ui_language, prefix + "status");
                if (lang_string != "")
                {
                    inbox_status.HeaderText = lang_string;
                    outbox_status.HeaderText = lang_string;
                    sent_status.HeaderText = lang_string;
                    parking_status.HeaderText = lang_string;
                    drafts_status.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "time_composed");
                if (lang_string != "")
                {
                    outbox_time_composed.HeaderText = lang_string;
                    parking_time_composed.HeaderText = lang_string;
                    drafts_time_composed.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "to");
                if (lang_string != "")
                {
                    inbox_to.HeaderText = lang_string;
                    outbox_to.HeaderText = lang_string;
                    sent_to.HeaderText = lang_string;
                    parking_to.HeaderText = lang_string;
                    drafts_to.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "from");
                if (lang_string != "")
                {
                    inbox_from.HeaderText = lang_string;
                    outbox_from.HeaderText = lang_string;
                    sent_from.HeaderText = lang_string;
                    parking_from.HeaderText = lang_string;
                    drafts_from.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "via");
                if (lang_string != "")
                {
                    sent_via.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "band");
                if (lang_string != "")
                {
                    inbox_band.HeaderText = lang_string;
                    outbox_band.HeaderText = lang_string;
                    sent_band.HeaderText = lang_string;
                    parking_band.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "snr");
                if (lang_string != "")
                {
                    inbox_snr.HeaderText = lang_string;
                    outbox_snr.HeaderText = lang_string;
                    parking_snr.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "subject");
                if (lang_string != "")
                {
                    inbox_subject.HeaderText = lang_string;
                    outbox_subject.HeaderText = lang_string;
                    sent_subject.HeaderText = lang_string;
                    parking_subject.HeaderText = lang_string;
                    drafts_subject.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "message_preview");
                if (lang_string != "")
                {
                    inbox_message_preview.HeaderText = lang_string;
                    outbox_message_preview.HeaderText = lang_string;
                    sent_message_preview.HeaderText = lang_string;
                    parking_message_preview.HeaderText = lang_string;
                    drafts_message_preview.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "attachment");
                if (lang_string != "")
                {
                    inbox_attachment.HeaderText = lang_string;
                    outbox_attachment.HeaderText = lang_string;
                    sent_attachment.HeaderText = lang_string;
                    parking_attachment.HeaderText = lang_string;
                    drafts_attachment.HeaderText = lang_string;
                }

                lang_string = VarAC.get_localization_text(ui_language, prefix + "urgent");
                if (lang_string != "")
                {
                    inbox_urgent.HeaderText = lang_string;
                    outbox_urgent.HeaderText = lang_string;
                    sent_urgent.HeaderText = lang_string;
                    parking_urgent.HeaderText = lang_string;
                    drafts_urgent.HeaderText = lang_string;
                }
            }

            // Row height scales with screen DPI. For example, at 144 DPI the ratio is 1.5, so a
            // font size of 10 gives (10 + 10) * 1.5 = 30 pixels. It is set on RowTemplate before
            // the first load so that every inserted row gets this height.
            using (System.Drawing.Graphics graphics = this.CreateGraphics())
            {
                float dpiRatio = graphics.DpiY / 96f; // 96 is standard DPI
                int adjustedHeight = Convert.ToInt32((VarAC.mailbox_font_size + 10) * dpiRatio);

                datagridview_mailbox_inbox.RowTemplate.Height = adjustedHeight;
                datagridview_mailbox_sent.RowTemplate.Height = adjustedHeight;
                datagridview_mailbox_outbox.RowTemplate.Height = adjustedHeight;
                datagridview_mailbox_parking.RowTemplate.Height = adjustedHeight;
                datagridview_mailbox_drafts.RowTemplate.Height = adjustedHeight;
                datagridview_mailbox_archive.RowTemplate.Height = adjustedHeight;
            }

            // The first fill uses the static day filter, which is 90 unless an earlier window in
            // this process changed it.
            Load_mailbox_to_datagrid(filter_last_days);

            // Menu context items
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_inbox);
            // Each of the six grids is passed to the same context menu helper after it has been
            // filled.
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_archive);
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_sent);
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_outbox);
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_parking);
            mailboxExtensions.AddContextMenuMailboxDg(datagridview_mailbox_drafts);

            // Dark mode
            this.BackColor = VarAC.color_background;
            // Colour theme. The header selection colours equal the normal header colours, so a
            // selected header looks no different.
            datagridview_mailbox_inbox.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_inbox.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_inbox.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_inbox.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_inbox.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_inbox.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_inbox.BackgroundColor = VarAC.color_background;
            // In every grid the urgent column's text is red, so the flag character stands out from
            // the themed foreground.
            datagridview_mailbox_inbox.Columns["inbox_urgent"].DefaultCellStyle.ForeColor = Color.Red;

            datagridview_mailbox_sent.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_sent.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_sent.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_sent.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_sent.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_sent.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_sent.BackgroundColor = VarAC.color_background;
            datagridview_mailbox_sent.Columns["sent_urgent"].DefaultCellStyle.ForeColor = Color.Red;


            datagridview_mailbox_outbox.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_outbox.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_outbox.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_outbox.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_outbox.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_outbox.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_outbox.BackgroundColor = VarAC.color_background;
            datagridview_mailbox_outbox.Columns["outbox_urgent"].DefaultCellStyle.ForeColor = Color.Red;

            datagridview_mailbox_parking.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_parking.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_parking.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_parking.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_parking.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_parking.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_parking.BackgroundColor = VarAC.color_background;
            datagridview_mailbox_parking.Columns["parking_urgent"].DefaultCellStyle.ForeColor = Color.Red;

            datagridview_mailbox_drafts.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_drafts.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_drafts.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_drafts.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_drafts.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_drafts.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_drafts.BackgroundColor = VarAC.color_background;
            datagridview_mailbox_drafts.Columns["drafts_urgent"].DefaultCellStyle.ForeColor = Color.Red;

            datagridview_mailbox_archive.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_archive.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;

            datagridview_mailbox_archive.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_mailbox_archive.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;

            datagridview_mailbox_archive.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_mailbox_archive.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_mailbox_archive.BackgroundColor = VarAC.color_background;
            datagridview_mailbox_archive.Columns["archive_urgent"].DefaultCellStyle.ForeColor = Color.Red;

            // All three buttons share the same enabled foreground, background and flat style from
            // VarAC.
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;

            button_delete.ForeColor = VarAC.color_button_enabled_foreground;
            button_delete.BackColor = VarAC.color_button_set2_background;
            button_delete.FlatStyle = VarAC.button_style;

            button_archive.ForeColor = VarAC.color_button_enabled_foreground;
            button_archive.BackColor = VarAC.color_button_set2_background;
            button_archive.FlatStyle = VarAC.button_style;

            // The filter label and combobox follow the same foreground and background as the
            // grids.
            label_filter_last_days.ForeColor = VarAC.color_foreground;
            label_filter_last_days.BackColor = VarAC.color_background;

            combobox_filter_last_days.ForeColor = VarAC.color_foreground;
            combobox_filter_last_days.BackColor = VarAC.color_background;

            DialogResult = DialogResult.None;

            // Uplift form to fit any font size
            ui_uplift.apply(this);
        }

        /// <summary>
        /// The window reloads only when VarAC.mailbox_form_need_refresh has been set. The flag is
        /// cleared first, and Load_mailbox_to_datagrid sets it again if the data fetch returns
        /// null, so a failed reload is retried on the next activation.
        /// </summary>
        private void Form13_Activated(object sender, EventArgs e)
        {
            if (VarAC.mailbox_form_need_refresh)
            {
                VarAC.mailbox_form_need_refresh = false;
                Load_mailbox_to_datagrid(filter_last_days);
            }
        }

        /// <summary>
        /// Rebuilds all six grids from scratch. It fetches messages for the last
        /// filter_last_days_num days (0 comes from the "ALL" choice), clears every grid, and
        /// inserts each row into the grid picked by folder_id. It then refreshes the tab counters,
        /// sorts by the hidden raw-time columns and clears selections.
        /// </summary>
        public void Load_mailbox_to_datagrid(int filter_last_days_num)
        {
            {
                DataTable mailbox_vmails = VarAC.get_mailbox_vmails(filter_last_days_num);

                // On null, the grids keep their old contents untouched and the refresh flag is
                // raised so Form13_Activated tries again.
                if (mailbox_vmails == null)
                {
                    VarAC.mailbox_form_need_refresh = true;
                    return;
                }

                // Every grid is cleared before the loop, so calling this twice never duplicates
                // rows.
                datagridview_mailbox_inbox.Rows.Clear();
                datagridview_mailbox_inbox.Refresh();

                datagridview_mailbox_sent.Rows.Clear();
                datagridview_mailbox_sent.Refresh();

                datagridview_mailbox_outbox.Rows.Clear();
                datagridview_mailbox_outbox.Refresh();

                datagridview_mailbox_parking.Rows.Clear();
                datagridview_mailbox_parking.Refresh();

                datagridview_mailbox_drafts.Rows.Clear();
                datagridview_mailbox_drafts.Refresh();

                datagridview_mailbox_archive.Rows.Clear();
                datagridview_mailbox_archive.Refresh();

                if (mailbox_vmails.Rows.Count > 0)
                {
                    foreach (DataRow row in mailbox_vmails.Rows)
                    {
                        // Each row is converted inside its own try block. An exception from any
                        // field conversion drops only that row, which is logged, and the rest
                        // still load.
                        try
                        {
                            string guid = row["guid"].ToString();
                            // Stored times are converted to UTC before they are displayed and
                            // sorted.
                            DateTime creation_time = Convert.ToDateTime(row["creation_time"]).ToUniversalTime();
                            int folder_id = Convert.ToInt32(row["folder_id"]);
                            string vmail_to = row["vmail_to"].ToString();
                            string vmail_from = row["vmail_from"].ToString();
                            string vmail_via = row["vmail_via"].ToString();
                            string delivery_band = row["delivery_band"].ToString();
                            string delivery_snr = row["delivery_snr"].ToString();
                            // The subject and body pass through VarAC.desanitize_text before they
                            // are displayed.
                            string subject = VarAC.desanitize_text(row["subject"].ToString());
                            string message = VarAC.desanitize_text(row["msg"].ToString());
                            bool read_status = Convert.ToBoolean(row["read_status"]);
                            bool has_attachment = Convert.ToBoolean(row["has_attachment"]);
                            bool urgent = Convert.ToBoolean(row["urgent"]);
                            string instance_name = row["instance_name"].ToString();
                            // When no instance name is stored, the instance id is shown in its
                            // place.
                            if (instance_name == "") instance_name = row["instance_id"].ToString();

                            // Stored text marks line breaks with "//n", which becomes
                            // Environment.NewLine in the preview.
                            string message_preview = message.Replace("//n", Environment.NewLine);

                            string status = "";
                            string attachment = "";
                            string urgent_info = "";

                            // The status text follows read_status and uses the status strings,
                            // which may have been localized in Form13_Load.
                            if (read_status)
                            {
                                status = text_status_read;
                            }
                            else
                            {
                                status = text_status_new;
                            }

                            if (has_attachment)
                            {
                                // Linux compatible mode shows "X" instead of the check mark
                                // character.
                                if (!VarAC.linux_compatible_mode)
                                {
                                    attachment = "✓";
                                }
                                else
                                {
                                    attachment = "X";
                                }
                            }

                            if (urgent)
                            {
                                urgent_info = "⚑";
                            }

                            // folder_id selects the grid: 1 inbox, 2 sent, 3 outbox, 4 parking, 5
                            // drafts, 6 archive. Any other value adds the row nowhere. Each object
                            // array must follow that grid's column order from InitializeComponent:
                            // guid, status, formatted time, raw DateTime, and so on.
                            if (folder_id == 1)
                            {
                                // The formatted, upper-cased time goes in the visible column and
                                // the DateTime itself in the hidden raw column, which is what the
                                // sorts use. Inserting at index 0 puts the newest row on top only
                                // until the sort after the loop reorders the grid.
                                datagridview_mailbox_inbox.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                delivery_band,
                                delivery_snr,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info,
                                instance_name
                                    });

                                // Unread inbox rows get the new-message background. Rows[0] is the
                                // row just inserted.
                                if (!read_status)
                                {
                                    datagridview_mailbox_inbox.Rows[0].DefaultCellStyle.BackColor = new_message_backgroud;
                                }
                            }

                            // The sent grid has an extra via column after the from column, so its
                            // array holds one more value than the outbox array.
                            if (folder_id == 2)
                            {
                                datagridview_mailbox_sent.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                vmail_via,
                                delivery_band,
                                delivery_snr,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info});
                            }

                            if (folder_id == 3)
                            {
                                datagridview_mailbox_outbox.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                delivery_band,
                                delivery_snr,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info});
                            }

                            if (folder_id == 4)
                            {
                                datagridview_mailbox_parking.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                delivery_band,
                                delivery_snr,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info});
                            }


                            // The drafts grid has no band or SNR columns, so those values are left
                            // out of its array.
                            if (folder_id == 5)
                            {
                                datagridview_mailbox_drafts.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info});
                            }

                            // Archive rows carry the instance name like inbox rows, but they get
                            // no unread colouring.
                            if (folder_id == 6)
                            {
                                datagridview_mailbox_archive.Rows.Insert(0, new object[] {
                                guid,
                                status,
                                creation_time.ToString(VarAC.datetime_format).ToUpper(),
                                creation_time,
                                vmail_to,
                                vmail_from,
                                delivery_band,
                                delivery_snr,
                                subject,
                                message_preview,
                                attachment,
                                urgent_info,
                                instance_name
                                    });
                            }
                        }
                        catch (Exception ex)
                        {
                            VarAC.write_log("Unable to read vmail entry from DB. Skipping entry." + ex.Message);
                        }

                    }
                }

                // The counters are refreshed after the loop so each tab shows its final row count.
                refresh_tabcontrol_vmail_counters();

                // Each grid is sorted newest first on its hidden DateTime column, because sorting
                // the formatted text column would order the rows by string.
                datagridview_mailbox_inbox.Sort(datagridview_mailbox_inbox.Columns["inbox_time_received_raw"], ListSortDirection.Descending);
                datagridview_mailbox_sent.Sort(datagridview_mailbox_sent.Columns["sent_time_received_composed_raw"], ListSortDirection.Descending);
                datagridview_mailbox_outbox.Sort(datagridview_mailbox_outbox.Columns["outbox_time_composed_raw"], ListSortDirection.Descending);
                datagridview_mailbox_parking.Sort(datagridview_mailbox_parking.Columns["parking_time_composed_raw"], ListSortDirection.Descending);
                datagridview_mailbox_drafts.Sort(datagridview_mailbox_drafts.Columns["drafts_time_composed_raw"], ListSortDirection.Descending);
                datagridview_mailbox_archive.Sort(datagridview_mailbox_archive.Columns["archive_time_received_raw"], ListSortDirection.Descending);

                // Selections are cleared so that no row appears selected after a reload.
                datagridview_mailbox_inbox.ClearSelection();
                datagridview_mailbox_sent.ClearSelection();
                datagridview_mailbox_outbox.ClearSelection();
                datagridview_mailbox_parking.ClearSelection();
                datagridview_mailbox_drafts.ClearSelection();
                datagridview_mailbox_archive.ClearSelection();
            }
        }

        /// <summary>
        /// Deletes the message at the current cell of the grid on the visible tab. The guid is
        /// passed to VarAC.delete_vmail, and the row is then removed locally instead of reloading
        /// all grids. With no current cell nothing is deleted, but the counters are still
        /// refreshed.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            switch (tabcontrol_vmail.SelectedIndex)
            {
                case 0: //Inbox
                    if (datagridview_mailbox_inbox.CurrentCell != null)
                    {
                        // Cell 0 is the hidden guid column in every grid.
                        string guid_inbox = datagridview_mailbox_inbox.Rows[datagridview_mailbox_inbox.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_inbox);
                        // The row is removed after the database call, using the same CurrentCell
                        // row index that supplied the guid.
                        datagridview_mailbox_inbox.Rows.RemoveAt(datagridview_mailbox_inbox.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();
                    break;

                case 1: //Sent
                    if (datagridview_mailbox_sent.CurrentCell != null)
                    {
                        string guid_sent = datagridview_mailbox_sent.Rows[datagridview_mailbox_sent.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_sent);
                        datagridview_mailbox_sent.Rows.RemoveAt(datagridview_mailbox_sent.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();
                    break;

                case 2: //Outbox
                    if (datagridview_mailbox_outbox.CurrentCell != null)
                    {
                        string guid_outbox = datagridview_mailbox_outbox.Rows[datagridview_mailbox_outbox.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_outbox);
                        datagridview_mailbox_outbox.Rows.RemoveAt(datagridview_mailbox_outbox.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();
                    break;

                case 3: //Parking
                    if (datagridview_mailbox_parking.CurrentCell != null)
                    {
                        string guid_parking = datagridview_mailbox_parking.Rows[datagridview_mailbox_parking.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_parking);
                        datagridview_mailbox_parking.Rows.RemoveAt(datagridview_mailbox_parking.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();

                    break;

                case 4: //Drafts
                    if (datagridview_mailbox_drafts.CurrentCell != null)
                    {
                        string guid_drafts = datagridview_mailbox_drafts.Rows[datagridview_mailbox_drafts.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_drafts);
                        datagridview_mailbox_drafts.Rows.RemoveAt(datagridview_mailbox_drafts.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();
                    break;

                case 5: //Archive
                    if (datagridview_mailbox_archive.CurrentCell != null)
                    {
                        string guid_archive = datagridview_mailbox_archive.Rows[datagridview_mailbox_archive.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        VarAC.delete_vmail(guid_archive);
                        datagridview_mailbox_archive.Rows.RemoveAt(datagridview_mailbox_archive.CurrentCell.RowIndex);
                    }
                    refresh_tabcontrol_vmail_counters();
                    break;
            }
        }

        /// <summary>
        /// Sets each tab's caption to its base text plus the grid's row count, for example "Inbox
        /// (3)" for three inbox rows. The grids disallow user-added rows, so RowCount has no
        /// placeholder row and equals the number of messages.
        /// </summary>
        private void refresh_tabcontrol_vmail_counters()
        {
            tabcontrol_vmail.TabPages[0].Text = text_inbox + " (" + datagridview_mailbox_inbox.RowCount.ToString() + ")";
            tabcontrol_vmail.TabPages[1].Text = text_sent + " (" + datagridview_mailbox_sent.RowCount.ToString() + ")";
            tabcontrol_vmail.TabPages[2].Text = text_outbox + " (" + datagridview_mailbox_outbox.RowCount.ToString() + ")";
            tabcontrol_vmail.TabPages[3].Text = text_parking + " (" + datagridview_mailbox_parking.RowCount.ToString() + ")";
            tabcontrol_vmail.TabPages[4].Text = text_drafts + " (" + datagridview_mailbox_drafts.RowCount.ToString() + ")";
            tabcontrol_vmail.TabPages[5].Text = text_archive + " (" + datagridview_mailbox_archive.RowCount.ToString() + ")";
        }

        /// <summary>
        /// Sets VarAC.load_configs before closing. FormClosing sets it again, so closing with the
        /// window's own close box has the same effect.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            VarAC.load_configs = true;
            Close();
        }

        /// <summary>
        /// Runs on every close path: it marks the mailbox as closed in VarAC and asks VarAC to
        /// refresh its mailbox counters.
        /// </summary>
        private void Form13_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.load_configs = true;
            VarAC.mailbox_is_open = false;

            VarAC.refresh_mailbox_counters();
        }

        /// <summary>
        /// MouseDown of every grid is wired to this handler. The grid is chosen from the selected
        /// tab rather than from sender, which is the same grid because only the visible tab's grid
        /// can receive the click. The button is not checked, so a right click also moves the
        /// selection.
        /// </summary>
        private void datagridview_mailbox_MouseDown(object sender, MouseEventArgs e)
        {
            // The inbox grid is the fallback when the tab index matches no case.
            DataGridView currentDG = datagridview_mailbox_inbox;
            switch (tabcontrol_vmail.SelectedIndex)
            {
                case 0: // Inbox
                    currentDG = datagridview_mailbox_inbox;
                    break;
                case 1: // Sent
                    currentDG = datagridview_mailbox_sent;
                    break;
                case 2: // Outbox
                    currentDG = datagridview_mailbox_outbox;
                    break;
                case 3: // Parking
                    currentDG = datagridview_mailbox_parking;
                    break;
                case 4: // Drafts
                    currentDG = datagridview_mailbox_drafts;
                    break;
                case 5: // Archive
                    currentDG = datagridview_mailbox_archive;
                    break;
                default:
                    break;
            }

            {
                // The hit test maps the pointer position to a row and column of the chosen grid.
                DataGridView.HitTestInfo hitTest = currentDG.HitTest(e.X, e.Y);

                // The selection is cleared first, so a click on empty space or on a header, where
                // RowIndex is below 0, leaves no row selected.
                currentDG.ClearSelection();
                if (hitTest.RowIndex >= 0)
                {
                    currentDG.Rows[hitTest.RowIndex].Selected = true;

                    // Setting CurrentCell matters because the delete and archive buttons read
                    // CurrentCell, not the selection, to find their row.
                    currentDG.CurrentCell = currentDG[hitTest.ColumnIndex, hitTest.RowIndex];
                }
            }

        }

        /// <summary>
        /// Opens the double-clicked message in Form14. The tab decides the reply flag: inbox, sent,
        /// outbox and archive allow replies, and parking allows neither edit nor reply. Header
        /// double-clicks, where RowIndex is -1, are ignored. Any exception is shown in a message
        /// box with its stack trace.
        /// </summary>
        private void datagridview_mailbox_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    int rowindex = e.RowIndex;

                    DataGridView currentDG = datagridview_mailbox_inbox;

                    bool enable_edit = false; // Only drafts and outbox allow editing
                    bool enable_reply = false;

                    switch (tabcontrol_vmail.SelectedIndex)
                    {
                        case 0: // Inbox
                            currentDG = datagridview_mailbox_inbox;
                            enable_reply = true;
                            break;
                        case 1: // Sent
                            currentDG = datagridview_mailbox_sent;
                            enable_reply = true;
                            break;
                        case 2: // Outbox
                            currentDG = datagridview_mailbox_outbox;
                            enable_edit = true;
                            enable_reply = true;
                            break;
                        case 3: // Parking
                            currentDG = datagridview_mailbox_parking;
                            break;
                        case 4: // Drafts
                            currentDG = datagridview_mailbox_drafts;
                            enable_edit = true;
                            break;
                        case 5: // Archive
                            currentDG = datagridview_mailbox_archive;
                            enable_reply = true;
                            break;
                        default:
                            break;
                    }

                    // The guid from the hidden column 0 identifies the message for Form14.
                    string guid = currentDG.Rows[rowindex].Cells[0].Value.ToString();

                    // Opening an inbox message marks it read in the database, then updates the
                    // row's status text and background at once without a reload.
                    if (tabcontrol_vmail.SelectedIndex == 0)
                    {
                        VarAC.set_vmail_read_status(guid, true);
                        datagridview_mailbox_inbox.Rows[rowindex].Cells[1].Value = text_status_read;
                        datagridview_mailbox_inbox.Rows[rowindex].DefaultCellStyle.BackColor = read_message_backgroud;
                    }

                    // Only one reader thread is tracked, in VarAC.read_vmail_thread, and any
                    // earlier one is aborted before the next starts.
                    if (VarAC.read_vmail_thread != null)
                    {
                        VarAC.read_vmail_thread.Abort();
                    }

                    // Form14 is run as a dialog by run_window from its own STA thread, as Windows
                    // Forms requires.
                    VarAC.read_vmail_thread = new Thread(() => VarAC.run_window(() =>
                    {
                        Form14 FooNewForm = new Form14(
                                    guid,
                                    enable_edit,
                                    enable_reply);

                        // The new form is centred on its parent and kept above other windows, like
                        // this mailbox.
                        FooNewForm.StartPosition = FormStartPosition.CenterParent;
                        FooNewForm.TopMost = true;
                        return FooNewForm;
                    }, true));

                    // The apartment state must be set before Start, because it cannot be changed
                    // once the thread is running.
                    VarAC.read_vmail_thread.SetApartmentState(ApartmentState.STA);
                    VarAC.read_vmail_thread.Name = "Read Vmail Form";
                    VarAC.read_vmail_thread.Start();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open mail.\n" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Maps the combobox text to a day count. "ALL" gives 0, and a number parses as itself.
        /// Text that int.TryParse rejects also yields 0, the same value "ALL" produces. The result
        /// is stored in the static filter and all grids are reloaded.
        /// </summary>
        private void combobox_filter_last_days_SelectedIndexChanged(object sender, EventArgs e)
        {
            int temp_parsed_num;

            if (combobox_filter_last_days.Text == "ALL")
            {
                temp_parsed_num = 0;
            }
            else
            {
                int.TryParse(combobox_filter_last_days.Text, out temp_parsed_num);
            }

            filter_last_days = temp_parsed_num;
            Load_mailbox_to_datagrid(filter_last_days);
        }

        /// <summary>
        /// A click on the visible time column's header sorts by the hidden raw DateTime column
        /// instead. The grid's Tag remembers the last direction: when Tag is null or "DESC" the
        /// next click sorts ascending, and when it is "ASC" it sorts descending. The reload's
        /// initial descending sort does not set Tag, so the first click after opening sorts
        /// ascending.
        /// </summary>
        private void datagridview_mailbox_inbox_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            DataGridView dg_multiline = sender as DataGridView;
            // Clicks on any other header are ignored here; only the time column is sorted by this
            // handler.
            if (dg_multiline.Columns[e.ColumnIndex].Name == "inbox_time_received")
            {
                string sortState = "ASC";
                ListSortDirection sortDirection = ListSortDirection.Ascending;
                if (dg_multiline.Tag != null && dg_multiline.Tag.ToString() == "ASC")
                {
                    sortState = "DESC";
                    sortDirection = ListSortDirection.Descending;
                }

                dg_multiline.Sort(dg_multiline.Columns["inbox_time_received_raw"], sortDirection);

                // Tag is written after sorting, so it always names the direction now shown.
                dg_multiline.Tag = sortState;
            }
        }

        /// <summary>
        /// Uses the same Tag toggle as the inbox handler, for the sent grid's combined
        /// compose/receive time column.
        /// </summary>
        private void datagridview_mailbox_sent_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg_multiline = sender as DataGridView;
            if (dg_multiline.Columns[e.ColumnIndex].Name == "sent_time_received_composed")
            {
                string sortState = "ASC";
                ListSortDirection sortDirection = ListSortDirection.Ascending;
                if (dg_multiline.Tag != null && dg_multiline.Tag.ToString() == "ASC")
                {
                    sortState = "DESC";
                    sortDirection = ListSortDirection.Descending;
                }

                dg_multiline.Sort(dg_multiline.Columns["sent_time_received_composed_raw"], sortDirection);

                dg_multiline.Tag = sortState;
            }
        }

        /// <summary>
        /// Uses the same Tag toggle as the inbox handler, for the outbox grid's compose time
        /// column.
        /// </summary>
        private void datagridview_mailbox_outbox_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg_multiline = sender as DataGridView;
            if (dg_multiline.Columns[e.ColumnIndex].Name == "outbox_time_composed")
            {
                string sortState = "ASC";
                ListSortDirection sortDirection = ListSortDirection.Ascending;
                if (dg_multiline.Tag != null && dg_multiline.Tag.ToString() == "ASC")
                {
                    sortState = "DESC";
                    sortDirection = ListSortDirection.Descending;
                }

                dg_multiline.Sort(dg_multiline.Columns["outbox_time_composed_raw"], sortDirection);

                dg_multiline.Tag = sortState;
            }
        }

        /// <summary>
        /// Uses the same Tag toggle as the inbox handler, for the parking grid's compose time
        /// column.
        /// </summary>
        private void datagridview_mailbox_parking_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg_multiline = sender as DataGridView;
            if (dg_multiline.Columns[e.ColumnIndex].Name == "parking_time_composed")
            {
                string sortState = "ASC";
                ListSortDirection sortDirection = ListSortDirection.Ascending;
                if (dg_multiline.Tag != null && dg_multiline.Tag.ToString() == "ASC")
                {
                    sortState = "DESC";
                    sortDirection = ListSortDirection.Descending;
                }

                dg_multiline.Sort(dg_multiline.Columns["parking_time_composed_raw"], sortDirection);

                dg_multiline.Tag = sortState;
            }
        }

        /// <summary>
        /// Uses the same Tag toggle as the inbox handler, for the drafts grid's compose time
        /// column.
        /// </summary>
        private void datagridview_mailbox_drafts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg_multiline = sender as DataGridView;
            if (dg_multiline.Columns[e.ColumnIndex].Name == "drafts_time_composed")
            {
                string sortState = "ASC";
                ListSortDirection sortDirection = ListSortDirection.Ascending;
                if (dg_multiline.Tag != null && dg_multiline.Tag.ToString() == "ASC")
                {
                    sortState = "DESC";
                    sortDirection = ListSortDirection.Descending;
                }

                dg_multiline.Sort(dg_multiline.Columns["drafts_time_composed_raw"], sortDirection);

                dg_multiline.Tag = sortState;
            }
        }

        /// <summary>
        /// Saves the window size to the VMAIL section of the ini file whenever it changes after the
        /// form is shown, and Form13_Load reads these keys the next time. Saving is skipped during
        /// startup, so the size applied in Load is not written back, and while minimized, so the
        /// minimized size never replaces the saved one.
        /// </summary>
        private void Form13_Resize(object sender, EventArgs e)
        {
            if (!form_is_starting && WindowState != FormWindowState.Minimized)
            {
                // Get the current size of the form
                int newWidth = Size.Width;
                int newHeight = Size.Height;

                if (VarAC.debug_mode)
                {
                    // The size is logged only in debug mode; the ini write below runs regardless.
                    VarAC.write_log("Setting VmailBox Form size to: X=" + newWidth.ToString() + " Y=" + newHeight.ToString());
                }

                // Update varac.ini settings
                IniFile ini = new IniFile(VarAC.varac_ini_file);
                // The ini file is written on every Resize event, so a drag writes many times and
                // the last size wins.
                ini.Write("FormSizeX", newWidth.ToString(), "VMAIL");
                ini.Write("FormSizeY", newHeight.ToString(), "VMAIL");
            }
        }

        private void Form13_Shown(object sender, EventArgs e)
        {
            // From this point on, resizes are treated as changes made by the user and are saved.
            form_is_starting = false;
        }

        /// <summary>
        /// Archives the current inbox message by moving it to folder 6 with VarAC.set_vmail_folder.
        /// On other tabs, or with no current cell, it does nothing. A full reload follows, instead
        /// of a local row removal as in delete, so the message appears in the Archive grid and both
        /// counters update.
        /// </summary>
        private void button_archive_Click(object sender, EventArgs e)
        {
            if(tabcontrol_vmail.SelectedIndex != 0)
            {
                return;
            }

            if (datagridview_mailbox_inbox.CurrentCell == null)
            {
                return;
            }
            string guid_inbox = datagridview_mailbox_inbox.Rows[datagridview_mailbox_inbox.CurrentCell.RowIndex].Cells[0].Value.ToString();
            VarAC.set_vmail_folder(guid_inbox, 6);
            Load_mailbox_to_datagrid(filter_last_days);
        }

        /// <summary>
        /// Standard form disposal: releases the designer components when disposing, then disposes
        /// the base form.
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
        /// Designer layout. Every grid is read-only, single-select and full-row, with no user-added
        /// rows. In every grid, column 0 is the hidden guid and column 3 the hidden raw time. The
        /// time columns use programmatic sort, so only the header handlers sort them. The combobox
        /// offers "ALL" and 10 to 365 days, with "90" shown first, and all form and grid events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form13));
            this.button_close = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.combobox_filter_last_days = new System.Windows.Forms.ComboBox();
            this.label_filter_last_days = new System.Windows.Forms.Label();
            this.drafts = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_drafts = new System.Windows.Forms.DataGridView();
            this.drafts_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_time_composed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_time_composed_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drafts_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_parking = new System.Windows.Forms.DataGridView();
            this.parking_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_time_composed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_time_composed_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parking_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_outbox = new System.Windows.Forms.DataGridView();
            this.outbox_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_time_composed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_time_composed_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outbox_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_sent = new System.Windows.Forms.DataGridView();
            this.sent_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_time_received_composed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_time_received_composed_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_via = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.send_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sent_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_inbox = new System.Windows.Forms.DataGridView();
            this.inbox_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_time_received = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_time_received_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inbox_instance_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabcontrol_vmail = new System.Windows.Forms.TabControl();
            this.archive = new System.Windows.Forms.TabPage();
            this.datagridview_mailbox_archive = new System.Windows.Forms.DataGridView();
            this.archive_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_time_received = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_time_received_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_message_preview = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_attachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archive_instance_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_archive = new System.Windows.Forms.Button();
            this.drafts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_drafts)).BeginInit();
            this.parking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_parking)).BeginInit();
            this.outbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_outbox)).BeginInit();
            this.sent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_sent)).BeginInit();
            this.inbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_inbox)).BeginInit();
            this.tabcontrol_vmail.SuspendLayout();
            this.archive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_archive)).BeginInit();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_close.BackColor = System.Drawing.Color.PeachPuff;
            this.button_close.Location = new System.Drawing.Point(500, 415);
            this.button_close.Margin = new System.Windows.Forms.Padding(4);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(111, 39);
            this.button_close.TabIndex = 326;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_delete
            // 
            this.button_delete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_delete.BackColor = System.Drawing.Color.PeachPuff;
            this.button_delete.Location = new System.Drawing.Point(377, 415);
            this.button_delete.Margin = new System.Windows.Forms.Padding(4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(115, 39);
            this.button_delete.TabIndex = 327;
            this.button_delete.Text = "DELETE";
            this.button_delete.UseVisualStyleBackColor = false;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // combobox_filter_last_days
            // 
            this.combobox_filter_last_days.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.combobox_filter_last_days.FormattingEnabled = true;
            this.combobox_filter_last_days.Items.AddRange(new object[] {
            "ALL",
            "10",
            "30",
            "60",
            "90",
            "180",
            "365"});
            this.combobox_filter_last_days.Location = new System.Drawing.Point(110, 425);
            this.combobox_filter_last_days.Name = "combobox_filter_last_days";
            this.combobox_filter_last_days.Size = new System.Drawing.Size(84, 21);
            this.combobox_filter_last_days.TabIndex = 329;
            this.combobox_filter_last_days.Text = "90";
            this.combobox_filter_last_days.SelectedIndexChanged += new System.EventHandler(this.combobox_filter_last_days_SelectedIndexChanged);
            // 
            // label_filter_last_days
            // 
            this.label_filter_last_days.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_filter_last_days.AutoSize = true;
            this.label_filter_last_days.Location = new System.Drawing.Point(15, 428);
            this.label_filter_last_days.Name = "label_filter_last_days";
            this.label_filter_last_days.Size = new System.Drawing.Size(76, 13);
            this.label_filter_last_days.TabIndex = 330;
            this.label_filter_last_days.Text = "Filter last days:";
            // 
            // drafts
            // 
            this.drafts.Controls.Add(this.datagridview_mailbox_drafts);
            this.drafts.Location = new System.Drawing.Point(4, 22);
            this.drafts.Margin = new System.Windows.Forms.Padding(4);
            this.drafts.Name = "drafts";
            this.drafts.Padding = new System.Windows.Forms.Padding(4);
            this.drafts.Size = new System.Drawing.Size(845, 381);
            this.drafts.TabIndex = 4;
            this.drafts.Text = "Drafts";
            this.drafts.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_drafts
            // 
            this.datagridview_mailbox_drafts.AllowUserToAddRows = false;
            this.datagridview_mailbox_drafts.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_drafts.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_drafts.AllowUserToResizeRows = false;
            this.datagridview_mailbox_drafts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_drafts.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_drafts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_drafts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_drafts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_drafts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview_mailbox_drafts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_drafts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.drafts_guid,
            this.drafts_status,
            this.drafts_time_composed,
            this.drafts_time_composed_raw,
            this.drafts_to,
            this.drafts_from,
            this.drafts_subject,
            this.drafts_message_preview,
            this.drafts_attachment,
            this.drafts_urgent});
            this.datagridview_mailbox_drafts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_drafts.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_drafts.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_drafts.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_drafts.MultiSelect = false;
            this.datagridview_mailbox_drafts.Name = "datagridview_mailbox_drafts";
            this.datagridview_mailbox_drafts.ReadOnly = true;
            this.datagridview_mailbox_drafts.RowHeadersVisible = false;
            this.datagridview_mailbox_drafts.RowHeadersWidth = 62;
            this.datagridview_mailbox_drafts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_drafts.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_drafts.TabIndex = 329;
            this.datagridview_mailbox_drafts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_drafts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_mailbox_drafts_ColumnHeaderMouseClick);
            this.datagridview_mailbox_drafts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // drafts_guid
            // 
            this.drafts_guid.HeaderText = "guid";
            this.drafts_guid.MinimumWidth = 8;
            this.drafts_guid.Name = "drafts_guid";
            this.drafts_guid.ReadOnly = true;
            this.drafts_guid.Visible = false;
            this.drafts_guid.Width = 8;
            // 
            // drafts_status
            // 
            this.drafts_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_status.FillWeight = 8F;
            this.drafts_status.HeaderText = "Status";
            this.drafts_status.MinimumWidth = 8;
            this.drafts_status.Name = "drafts_status";
            this.drafts_status.ReadOnly = true;
            this.drafts_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.drafts_status.Visible = false;
            // 
            // drafts_time_composed
            // 
            this.drafts_time_composed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_time_composed.FillWeight = 16F;
            this.drafts_time_composed.HeaderText = "Compose time";
            this.drafts_time_composed.MinimumWidth = 8;
            this.drafts_time_composed.Name = "drafts_time_composed";
            this.drafts_time_composed.ReadOnly = true;
            this.drafts_time_composed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.drafts_time_composed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // drafts_time_composed_raw
            // 
            this.drafts_time_composed_raw.HeaderText = "Compose time raw";
            this.drafts_time_composed_raw.MinimumWidth = 8;
            this.drafts_time_composed_raw.Name = "drafts_time_composed_raw";
            this.drafts_time_composed_raw.ReadOnly = true;
            this.drafts_time_composed_raw.Visible = false;
            this.drafts_time_composed_raw.Width = 8;
            // 
            // drafts_to
            // 
            this.drafts_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_to.FillWeight = 8F;
            this.drafts_to.HeaderText = "To";
            this.drafts_to.MinimumWidth = 8;
            this.drafts_to.Name = "drafts_to";
            this.drafts_to.ReadOnly = true;
            this.drafts_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // drafts_from
            // 
            this.drafts_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_from.FillWeight = 8F;
            this.drafts_from.HeaderText = "From";
            this.drafts_from.MinimumWidth = 8;
            this.drafts_from.Name = "drafts_from";
            this.drafts_from.ReadOnly = true;
            this.drafts_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // drafts_subject
            // 
            this.drafts_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_subject.FillWeight = 20F;
            this.drafts_subject.HeaderText = "Subject";
            this.drafts_subject.MinimumWidth = 8;
            this.drafts_subject.Name = "drafts_subject";
            this.drafts_subject.ReadOnly = true;
            this.drafts_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // drafts_message_preview
            // 
            this.drafts_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.drafts_message_preview.FillWeight = 20F;
            this.drafts_message_preview.HeaderText = "Message preview";
            this.drafts_message_preview.MinimumWidth = 8;
            this.drafts_message_preview.Name = "drafts_message_preview";
            this.drafts_message_preview.ReadOnly = true;
            this.drafts_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // drafts_attachment
            // 
            this.drafts_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.drafts_attachment.DefaultCellStyle = dataGridViewCellStyle2;
            this.drafts_attachment.FillWeight = 10F;
            this.drafts_attachment.HeaderText = "Attachment";
            this.drafts_attachment.MinimumWidth = 8;
            this.drafts_attachment.Name = "drafts_attachment";
            this.drafts_attachment.ReadOnly = true;
            this.drafts_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // drafts_urgent
            // 
            this.drafts_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.drafts_urgent.DefaultCellStyle = dataGridViewCellStyle3;
            this.drafts_urgent.FillWeight = 5F;
            this.drafts_urgent.HeaderText = "Urgent";
            this.drafts_urgent.MinimumWidth = 8;
            this.drafts_urgent.Name = "drafts_urgent";
            this.drafts_urgent.ReadOnly = true;
            this.drafts_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking
            // 
            this.parking.Controls.Add(this.datagridview_mailbox_parking);
            this.parking.Location = new System.Drawing.Point(4, 22);
            this.parking.Margin = new System.Windows.Forms.Padding(4);
            this.parking.Name = "parking";
            this.parking.Padding = new System.Windows.Forms.Padding(4);
            this.parking.Size = new System.Drawing.Size(845, 381);
            this.parking.TabIndex = 3;
            this.parking.Text = "Parking";
            this.parking.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_parking
            // 
            this.datagridview_mailbox_parking.AllowUserToAddRows = false;
            this.datagridview_mailbox_parking.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_parking.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_parking.AllowUserToResizeRows = false;
            this.datagridview_mailbox_parking.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_parking.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_parking.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_parking.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_parking.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_parking.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.datagridview_mailbox_parking.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_parking.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parking_guid,
            this.parking_status,
            this.parking_time_composed,
            this.parking_time_composed_raw,
            this.parking_to,
            this.parking_from,
            this.parking_band,
            this.parking_snr,
            this.parking_subject,
            this.parking_message_preview,
            this.parking_attachment,
            this.parking_urgent});
            this.datagridview_mailbox_parking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_parking.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_parking.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_parking.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_parking.MultiSelect = false;
            this.datagridview_mailbox_parking.Name = "datagridview_mailbox_parking";
            this.datagridview_mailbox_parking.ReadOnly = true;
            this.datagridview_mailbox_parking.RowHeadersVisible = false;
            this.datagridview_mailbox_parking.RowHeadersWidth = 62;
            this.datagridview_mailbox_parking.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_parking.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_parking.TabIndex = 328;
            this.datagridview_mailbox_parking.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_parking.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_mailbox_parking_ColumnHeaderMouseClick);
            this.datagridview_mailbox_parking.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // parking_guid
            // 
            this.parking_guid.HeaderText = "guid";
            this.parking_guid.MinimumWidth = 8;
            this.parking_guid.Name = "parking_guid";
            this.parking_guid.ReadOnly = true;
            this.parking_guid.Visible = false;
            this.parking_guid.Width = 8;
            // 
            // parking_status
            // 
            this.parking_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_status.FillWeight = 8F;
            this.parking_status.HeaderText = "Status";
            this.parking_status.MinimumWidth = 8;
            this.parking_status.Name = "parking_status";
            this.parking_status.ReadOnly = true;
            this.parking_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.parking_status.Visible = false;
            // 
            // parking_time_composed
            // 
            this.parking_time_composed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_time_composed.FillWeight = 16F;
            this.parking_time_composed.HeaderText = "Compose time";
            this.parking_time_composed.MinimumWidth = 8;
            this.parking_time_composed.Name = "parking_time_composed";
            this.parking_time_composed.ReadOnly = true;
            this.parking_time_composed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.parking_time_composed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // parking_time_composed_raw
            // 
            this.parking_time_composed_raw.HeaderText = "Compose time raw";
            this.parking_time_composed_raw.MinimumWidth = 8;
            this.parking_time_composed_raw.Name = "parking_time_composed_raw";
            this.parking_time_composed_raw.ReadOnly = true;
            this.parking_time_composed_raw.Visible = false;
            this.parking_time_composed_raw.Width = 8;
            // 
            // parking_to
            // 
            this.parking_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_to.FillWeight = 8F;
            this.parking_to.HeaderText = "To";
            this.parking_to.MinimumWidth = 8;
            this.parking_to.Name = "parking_to";
            this.parking_to.ReadOnly = true;
            this.parking_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking_from
            // 
            this.parking_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_from.FillWeight = 8F;
            this.parking_from.HeaderText = "From";
            this.parking_from.MinimumWidth = 8;
            this.parking_from.Name = "parking_from";
            this.parking_from.ReadOnly = true;
            this.parking_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking_band
            // 
            this.parking_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_band.FillWeight = 5F;
            this.parking_band.HeaderText = "Band";
            this.parking_band.MinimumWidth = 8;
            this.parking_band.Name = "parking_band";
            this.parking_band.ReadOnly = true;
            this.parking_band.Visible = false;
            // 
            // parking_snr
            // 
            this.parking_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_snr.FillWeight = 5F;
            this.parking_snr.HeaderText = "SNR";
            this.parking_snr.MinimumWidth = 8;
            this.parking_snr.Name = "parking_snr";
            this.parking_snr.ReadOnly = true;
            this.parking_snr.Visible = false;
            // 
            // parking_subject
            // 
            this.parking_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_subject.FillWeight = 20F;
            this.parking_subject.HeaderText = "Subject";
            this.parking_subject.MinimumWidth = 8;
            this.parking_subject.Name = "parking_subject";
            this.parking_subject.ReadOnly = true;
            this.parking_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking_message_preview
            // 
            this.parking_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parking_message_preview.FillWeight = 20F;
            this.parking_message_preview.HeaderText = "Message preview";
            this.parking_message_preview.MinimumWidth = 8;
            this.parking_message_preview.Name = "parking_message_preview";
            this.parking_message_preview.ReadOnly = true;
            this.parking_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking_attachment
            // 
            this.parking_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.parking_attachment.DefaultCellStyle = dataGridViewCellStyle5;
            this.parking_attachment.FillWeight = 10F;
            this.parking_attachment.HeaderText = "Attachment";
            this.parking_attachment.MinimumWidth = 8;
            this.parking_attachment.Name = "parking_attachment";
            this.parking_attachment.ReadOnly = true;
            this.parking_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // parking_urgent
            // 
            this.parking_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.parking_urgent.DefaultCellStyle = dataGridViewCellStyle6;
            this.parking_urgent.FillWeight = 5F;
            this.parking_urgent.HeaderText = "Urgent";
            this.parking_urgent.MinimumWidth = 8;
            this.parking_urgent.Name = "parking_urgent";
            this.parking_urgent.ReadOnly = true;
            this.parking_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox
            // 
            this.outbox.Controls.Add(this.datagridview_mailbox_outbox);
            this.outbox.Location = new System.Drawing.Point(4, 22);
            this.outbox.Margin = new System.Windows.Forms.Padding(4);
            this.outbox.Name = "outbox";
            this.outbox.Padding = new System.Windows.Forms.Padding(4);
            this.outbox.Size = new System.Drawing.Size(845, 381);
            this.outbox.TabIndex = 2;
            this.outbox.Text = "Outbox";
            this.outbox.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_outbox
            // 
            this.datagridview_mailbox_outbox.AllowUserToAddRows = false;
            this.datagridview_mailbox_outbox.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_outbox.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_outbox.AllowUserToResizeRows = false;
            this.datagridview_mailbox_outbox.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_outbox.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_outbox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_outbox.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_outbox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_outbox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.datagridview_mailbox_outbox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_outbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.outbox_guid,
            this.outbox_status,
            this.outbox_time_composed,
            this.outbox_time_composed_raw,
            this.outbox_to,
            this.outbox_from,
            this.outbox_band,
            this.outbox_snr,
            this.outbox_subject,
            this.outbox_message_preview,
            this.outbox_attachment,
            this.outbox_urgent});
            this.datagridview_mailbox_outbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_outbox.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_outbox.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_outbox.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_outbox.MultiSelect = false;
            this.datagridview_mailbox_outbox.Name = "datagridview_mailbox_outbox";
            this.datagridview_mailbox_outbox.ReadOnly = true;
            this.datagridview_mailbox_outbox.RowHeadersVisible = false;
            this.datagridview_mailbox_outbox.RowHeadersWidth = 62;
            this.datagridview_mailbox_outbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_outbox.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_outbox.TabIndex = 327;
            this.datagridview_mailbox_outbox.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_outbox.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_mailbox_outbox_ColumnHeaderMouseClick);
            this.datagridview_mailbox_outbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // outbox_guid
            // 
            this.outbox_guid.HeaderText = "guid";
            this.outbox_guid.MinimumWidth = 8;
            this.outbox_guid.Name = "outbox_guid";
            this.outbox_guid.ReadOnly = true;
            this.outbox_guid.Visible = false;
            this.outbox_guid.Width = 8;
            // 
            // outbox_status
            // 
            this.outbox_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_status.FillWeight = 8F;
            this.outbox_status.HeaderText = "Status";
            this.outbox_status.MinimumWidth = 8;
            this.outbox_status.Name = "outbox_status";
            this.outbox_status.ReadOnly = true;
            this.outbox_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.outbox_status.Visible = false;
            // 
            // outbox_time_composed
            // 
            this.outbox_time_composed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_time_composed.FillWeight = 16F;
            this.outbox_time_composed.HeaderText = "Compose time";
            this.outbox_time_composed.MinimumWidth = 8;
            this.outbox_time_composed.Name = "outbox_time_composed";
            this.outbox_time_composed.ReadOnly = true;
            this.outbox_time_composed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.outbox_time_composed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // outbox_time_composed_raw
            // 
            this.outbox_time_composed_raw.HeaderText = "Composed time raw";
            this.outbox_time_composed_raw.MinimumWidth = 8;
            this.outbox_time_composed_raw.Name = "outbox_time_composed_raw";
            this.outbox_time_composed_raw.ReadOnly = true;
            this.outbox_time_composed_raw.Visible = false;
            this.outbox_time_composed_raw.Width = 8;
            // 
            // outbox_to
            // 
            this.outbox_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_to.FillWeight = 8F;
            this.outbox_to.HeaderText = "To";
            this.outbox_to.MinimumWidth = 8;
            this.outbox_to.Name = "outbox_to";
            this.outbox_to.ReadOnly = true;
            this.outbox_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox_from
            // 
            this.outbox_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_from.FillWeight = 8F;
            this.outbox_from.HeaderText = "From";
            this.outbox_from.MinimumWidth = 8;
            this.outbox_from.Name = "outbox_from";
            this.outbox_from.ReadOnly = true;
            this.outbox_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox_band
            // 
            this.outbox_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_band.FillWeight = 5F;
            this.outbox_band.HeaderText = "Band";
            this.outbox_band.MinimumWidth = 8;
            this.outbox_band.Name = "outbox_band";
            this.outbox_band.ReadOnly = true;
            this.outbox_band.Visible = false;
            // 
            // outbox_snr
            // 
            this.outbox_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_snr.FillWeight = 5F;
            this.outbox_snr.HeaderText = "SNR";
            this.outbox_snr.MinimumWidth = 8;
            this.outbox_snr.Name = "outbox_snr";
            this.outbox_snr.ReadOnly = true;
            this.outbox_snr.Visible = false;
            // 
            // outbox_subject
            // 
            this.outbox_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_subject.FillWeight = 20F;
            this.outbox_subject.HeaderText = "Subject";
            this.outbox_subject.MinimumWidth = 8;
            this.outbox_subject.Name = "outbox_subject";
            this.outbox_subject.ReadOnly = true;
            this.outbox_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox_message_preview
            // 
            this.outbox_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outbox_message_preview.FillWeight = 20F;
            this.outbox_message_preview.HeaderText = "Message preview";
            this.outbox_message_preview.MinimumWidth = 8;
            this.outbox_message_preview.Name = "outbox_message_preview";
            this.outbox_message_preview.ReadOnly = true;
            this.outbox_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox_attachment
            // 
            this.outbox_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.outbox_attachment.DefaultCellStyle = dataGridViewCellStyle8;
            this.outbox_attachment.FillWeight = 10F;
            this.outbox_attachment.HeaderText = "Attachment";
            this.outbox_attachment.MinimumWidth = 8;
            this.outbox_attachment.Name = "outbox_attachment";
            this.outbox_attachment.ReadOnly = true;
            this.outbox_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // outbox_urgent
            // 
            this.outbox_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.outbox_urgent.DefaultCellStyle = dataGridViewCellStyle9;
            this.outbox_urgent.FillWeight = 5F;
            this.outbox_urgent.HeaderText = "Urgent";
            this.outbox_urgent.MinimumWidth = 8;
            this.outbox_urgent.Name = "outbox_urgent";
            this.outbox_urgent.ReadOnly = true;
            this.outbox_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent
            // 
            this.sent.Controls.Add(this.datagridview_mailbox_sent);
            this.sent.Location = new System.Drawing.Point(4, 22);
            this.sent.Margin = new System.Windows.Forms.Padding(4);
            this.sent.Name = "sent";
            this.sent.Padding = new System.Windows.Forms.Padding(4);
            this.sent.Size = new System.Drawing.Size(845, 381);
            this.sent.TabIndex = 1;
            this.sent.Text = "Sent";
            this.sent.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_sent
            // 
            this.datagridview_mailbox_sent.AllowUserToAddRows = false;
            this.datagridview_mailbox_sent.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_sent.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_sent.AllowUserToResizeRows = false;
            this.datagridview_mailbox_sent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_sent.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_sent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_sent.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_sent.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_sent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.datagridview_mailbox_sent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_sent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sent_guid,
            this.sent_status,
            this.sent_time_received_composed,
            this.sent_time_received_composed_raw,
            this.sent_to,
            this.sent_from,
            this.sent_via,
            this.sent_band,
            this.send_snr,
            this.sent_subject,
            this.sent_message_preview,
            this.sent_attachment,
            this.sent_urgent});
            this.datagridview_mailbox_sent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_sent.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_sent.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_sent.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_sent.MultiSelect = false;
            this.datagridview_mailbox_sent.Name = "datagridview_mailbox_sent";
            this.datagridview_mailbox_sent.ReadOnly = true;
            this.datagridview_mailbox_sent.RowHeadersVisible = false;
            this.datagridview_mailbox_sent.RowHeadersWidth = 62;
            this.datagridview_mailbox_sent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_sent.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_sent.TabIndex = 326;
            this.datagridview_mailbox_sent.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_sent.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_mailbox_sent_ColumnHeaderMouseClick);
            this.datagridview_mailbox_sent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // sent_guid
            // 
            this.sent_guid.HeaderText = "guid";
            this.sent_guid.MinimumWidth = 8;
            this.sent_guid.Name = "sent_guid";
            this.sent_guid.ReadOnly = true;
            this.sent_guid.Visible = false;
            this.sent_guid.Width = 8;
            // 
            // sent_status
            // 
            this.sent_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_status.FillWeight = 8F;
            this.sent_status.HeaderText = "Status";
            this.sent_status.MinimumWidth = 8;
            this.sent_status.Name = "sent_status";
            this.sent_status.ReadOnly = true;
            this.sent_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sent_status.Visible = false;
            // 
            // sent_time_received_composed
            // 
            this.sent_time_received_composed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_time_received_composed.FillWeight = 16F;
            this.sent_time_received_composed.HeaderText = "Compose/receive time";
            this.sent_time_received_composed.MinimumWidth = 8;
            this.sent_time_received_composed.Name = "sent_time_received_composed";
            this.sent_time_received_composed.ReadOnly = true;
            this.sent_time_received_composed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sent_time_received_composed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // sent_time_received_composed_raw
            // 
            this.sent_time_received_composed_raw.HeaderText = "Composed/received time raw";
            this.sent_time_received_composed_raw.MinimumWidth = 8;
            this.sent_time_received_composed_raw.Name = "sent_time_received_composed_raw";
            this.sent_time_received_composed_raw.ReadOnly = true;
            this.sent_time_received_composed_raw.Visible = false;
            this.sent_time_received_composed_raw.Width = 8;
            // 
            // sent_to
            // 
            this.sent_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_to.FillWeight = 8F;
            this.sent_to.HeaderText = "To";
            this.sent_to.MinimumWidth = 8;
            this.sent_to.Name = "sent_to";
            this.sent_to.ReadOnly = true;
            this.sent_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent_from
            // 
            this.sent_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_from.FillWeight = 8F;
            this.sent_from.HeaderText = "From";
            this.sent_from.MinimumWidth = 8;
            this.sent_from.Name = "sent_from";
            this.sent_from.ReadOnly = true;
            this.sent_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent_via
            // 
            this.sent_via.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_via.FillWeight = 8F;
            this.sent_via.HeaderText = "VIA";
            this.sent_via.MinimumWidth = 8;
            this.sent_via.Name = "sent_via";
            this.sent_via.ReadOnly = true;
            // 
            // sent_band
            // 
            this.sent_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_band.FillWeight = 5F;
            this.sent_band.HeaderText = "Band";
            this.sent_band.MinimumWidth = 8;
            this.sent_band.Name = "sent_band";
            this.sent_band.ReadOnly = true;
            this.sent_band.Visible = false;
            // 
            // send_snr
            // 
            this.send_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.send_snr.FillWeight = 5F;
            this.send_snr.HeaderText = "SNR";
            this.send_snr.MinimumWidth = 8;
            this.send_snr.Name = "send_snr";
            this.send_snr.ReadOnly = true;
            this.send_snr.Visible = false;
            // 
            // sent_subject
            // 
            this.sent_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_subject.FillWeight = 20F;
            this.sent_subject.HeaderText = "Subject";
            this.sent_subject.MinimumWidth = 8;
            this.sent_subject.Name = "sent_subject";
            this.sent_subject.ReadOnly = true;
            this.sent_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent_message_preview
            // 
            this.sent_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sent_message_preview.FillWeight = 20F;
            this.sent_message_preview.HeaderText = "Message preview";
            this.sent_message_preview.MinimumWidth = 8;
            this.sent_message_preview.Name = "sent_message_preview";
            this.sent_message_preview.ReadOnly = true;
            this.sent_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent_attachment
            // 
            this.sent_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sent_attachment.DefaultCellStyle = dataGridViewCellStyle11;
            this.sent_attachment.FillWeight = 10F;
            this.sent_attachment.HeaderText = "Attachment";
            this.sent_attachment.MinimumWidth = 8;
            this.sent_attachment.Name = "sent_attachment";
            this.sent_attachment.ReadOnly = true;
            this.sent_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // sent_urgent
            // 
            this.sent_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sent_urgent.DefaultCellStyle = dataGridViewCellStyle12;
            this.sent_urgent.FillWeight = 5F;
            this.sent_urgent.HeaderText = "Urgent";
            this.sent_urgent.MinimumWidth = 8;
            this.sent_urgent.Name = "sent_urgent";
            this.sent_urgent.ReadOnly = true;
            this.sent_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox
            // 
            this.inbox.Controls.Add(this.datagridview_mailbox_inbox);
            this.inbox.Location = new System.Drawing.Point(4, 22);
            this.inbox.Margin = new System.Windows.Forms.Padding(4);
            this.inbox.Name = "inbox";
            this.inbox.Padding = new System.Windows.Forms.Padding(4);
            this.inbox.Size = new System.Drawing.Size(845, 381);
            this.inbox.TabIndex = 0;
            this.inbox.Text = "Inbox";
            this.inbox.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_inbox
            // 
            this.datagridview_mailbox_inbox.AllowUserToAddRows = false;
            this.datagridview_mailbox_inbox.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_inbox.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_inbox.AllowUserToResizeRows = false;
            this.datagridview_mailbox_inbox.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_inbox.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_inbox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_inbox.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_inbox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_inbox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.datagridview_mailbox_inbox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_inbox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inbox_guid,
            this.inbox_status,
            this.inbox_time_received,
            this.inbox_time_received_raw,
            this.inbox_to,
            this.inbox_from,
            this.inbox_band,
            this.inbox_snr,
            this.inbox_subject,
            this.inbox_message_preview,
            this.inbox_attachment,
            this.inbox_urgent,
            this.inbox_instance_name});
            this.datagridview_mailbox_inbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_inbox.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_inbox.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_inbox.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_inbox.MultiSelect = false;
            this.datagridview_mailbox_inbox.Name = "datagridview_mailbox_inbox";
            this.datagridview_mailbox_inbox.ReadOnly = true;
            this.datagridview_mailbox_inbox.RowHeadersVisible = false;
            this.datagridview_mailbox_inbox.RowHeadersWidth = 62;
            this.datagridview_mailbox_inbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_inbox.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_inbox.TabIndex = 325;
            this.datagridview_mailbox_inbox.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_inbox.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_mailbox_inbox_ColumnHeaderMouseClick);
            this.datagridview_mailbox_inbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // inbox_guid
            // 
            this.inbox_guid.HeaderText = "guid";
            this.inbox_guid.MinimumWidth = 8;
            this.inbox_guid.Name = "inbox_guid";
            this.inbox_guid.ReadOnly = true;
            this.inbox_guid.Visible = false;
            this.inbox_guid.Width = 8;
            // 
            // inbox_status
            // 
            this.inbox_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_status.FillWeight = 8F;
            this.inbox_status.HeaderText = "Status";
            this.inbox_status.MinimumWidth = 8;
            this.inbox_status.Name = "inbox_status";
            this.inbox_status.ReadOnly = true;
            this.inbox_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_time_received
            // 
            this.inbox_time_received.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_time_received.FillWeight = 16F;
            this.inbox_time_received.HeaderText = "Time received";
            this.inbox_time_received.MinimumWidth = 8;
            this.inbox_time_received.Name = "inbox_time_received";
            this.inbox_time_received.ReadOnly = true;
            this.inbox_time_received.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.inbox_time_received.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // inbox_time_received_raw
            // 
            this.inbox_time_received_raw.HeaderText = "Time received raw";
            this.inbox_time_received_raw.MinimumWidth = 8;
            this.inbox_time_received_raw.Name = "inbox_time_received_raw";
            this.inbox_time_received_raw.ReadOnly = true;
            this.inbox_time_received_raw.Visible = false;
            this.inbox_time_received_raw.Width = 8;
            // 
            // inbox_to
            // 
            this.inbox_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_to.FillWeight = 8F;
            this.inbox_to.HeaderText = "To";
            this.inbox_to.MinimumWidth = 8;
            this.inbox_to.Name = "inbox_to";
            this.inbox_to.ReadOnly = true;
            this.inbox_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_from
            // 
            this.inbox_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_from.FillWeight = 8F;
            this.inbox_from.HeaderText = "From";
            this.inbox_from.MinimumWidth = 8;
            this.inbox_from.Name = "inbox_from";
            this.inbox_from.ReadOnly = true;
            this.inbox_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_band
            // 
            this.inbox_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_band.FillWeight = 5F;
            this.inbox_band.HeaderText = "Band";
            this.inbox_band.MinimumWidth = 8;
            this.inbox_band.Name = "inbox_band";
            this.inbox_band.ReadOnly = true;
            // 
            // inbox_snr
            // 
            this.inbox_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_snr.FillWeight = 5F;
            this.inbox_snr.HeaderText = "SNR";
            this.inbox_snr.MinimumWidth = 8;
            this.inbox_snr.Name = "inbox_snr";
            this.inbox_snr.ReadOnly = true;
            // 
            // inbox_subject
            // 
            this.inbox_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_subject.FillWeight = 20F;
            this.inbox_subject.HeaderText = "Subject";
            this.inbox_subject.MinimumWidth = 8;
            this.inbox_subject.Name = "inbox_subject";
            this.inbox_subject.ReadOnly = true;
            this.inbox_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_message_preview
            // 
            this.inbox_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_message_preview.FillWeight = 20F;
            this.inbox_message_preview.HeaderText = "Message preview";
            this.inbox_message_preview.MinimumWidth = 8;
            this.inbox_message_preview.Name = "inbox_message_preview";
            this.inbox_message_preview.ReadOnly = true;
            this.inbox_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_attachment
            // 
            this.inbox_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.inbox_attachment.DefaultCellStyle = dataGridViewCellStyle14;
            this.inbox_attachment.FillWeight = 10F;
            this.inbox_attachment.HeaderText = "Attachment";
            this.inbox_attachment.MinimumWidth = 8;
            this.inbox_attachment.Name = "inbox_attachment";
            this.inbox_attachment.ReadOnly = true;
            this.inbox_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // inbox_urgent
            // 
            this.inbox_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.inbox_urgent.DefaultCellStyle = dataGridViewCellStyle15;
            this.inbox_urgent.FillWeight = 5F;
            this.inbox_urgent.HeaderText = "Urgent";
            this.inbox_urgent.MinimumWidth = 8;
            this.inbox_urgent.Name = "inbox_urgent";
            this.inbox_urgent.ReadOnly = true;
            this.inbox_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inbox_instance_name
            // 
            this.inbox_instance_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inbox_instance_name.FillWeight = 10F;
            this.inbox_instance_name.HeaderText = "Instance";
            this.inbox_instance_name.Name = "inbox_instance_name";
            this.inbox_instance_name.ReadOnly = true;
            // 
            // tabcontrol_vmail
            // 
            this.tabcontrol_vmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcontrol_vmail.Controls.Add(this.inbox);
            this.tabcontrol_vmail.Controls.Add(this.sent);
            this.tabcontrol_vmail.Controls.Add(this.outbox);
            this.tabcontrol_vmail.Controls.Add(this.parking);
            this.tabcontrol_vmail.Controls.Add(this.drafts);
            this.tabcontrol_vmail.Controls.Add(this.archive);
            this.tabcontrol_vmail.Location = new System.Drawing.Point(10, 0);
            this.tabcontrol_vmail.Margin = new System.Windows.Forms.Padding(4);
            this.tabcontrol_vmail.Name = "tabcontrol_vmail";
            this.tabcontrol_vmail.SelectedIndex = 0;
            this.tabcontrol_vmail.ShowToolTips = true;
            this.tabcontrol_vmail.Size = new System.Drawing.Size(853, 407);
            this.tabcontrol_vmail.TabIndex = 328;
            // 
            // archive
            // 
            this.archive.Controls.Add(this.datagridview_mailbox_archive);
            this.archive.Location = new System.Drawing.Point(4, 22);
            this.archive.Margin = new System.Windows.Forms.Padding(4);
            this.archive.Name = "archive";
            this.archive.Padding = new System.Windows.Forms.Padding(4);
            this.archive.Size = new System.Drawing.Size(845, 381);
            this.archive.TabIndex = 5;
            this.archive.Text = "Archive";
            this.archive.UseVisualStyleBackColor = true;
            // 
            // datagridview_mailbox_archive
            // 
            this.datagridview_mailbox_archive.AllowUserToAddRows = false;
            this.datagridview_mailbox_archive.AllowUserToDeleteRows = false;
            this.datagridview_mailbox_archive.AllowUserToOrderColumns = true;
            this.datagridview_mailbox_archive.AllowUserToResizeRows = false;
            this.datagridview_mailbox_archive.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_mailbox_archive.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_archive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_mailbox_archive.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_mailbox_archive.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_mailbox_archive.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.datagridview_mailbox_archive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_mailbox_archive.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.archive_guid,
            this.archive_status,
            this.archive_time_received,
            this.archive_time_received_raw,
            this.archive_to,
            this.archive_from,
            this.archive_band,
            this.archive_snr,
            this.archive_subject,
            this.archive_message_preview,
            this.archive_attachment,
            this.archive_urgent,
            this.archive_instance_name});
            this.datagridview_mailbox_archive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridview_mailbox_archive.EnableHeadersVisualStyles = false;
            this.datagridview_mailbox_archive.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_mailbox_archive.Location = new System.Drawing.Point(4, 4);
            this.datagridview_mailbox_archive.MultiSelect = false;
            this.datagridview_mailbox_archive.Name = "datagridview_mailbox_archive";
            this.datagridview_mailbox_archive.ReadOnly = true;
            this.datagridview_mailbox_archive.RowHeadersVisible = false;
            this.datagridview_mailbox_archive.RowHeadersWidth = 62;
            this.datagridview_mailbox_archive.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_mailbox_archive.Size = new System.Drawing.Size(837, 373);
            this.datagridview_mailbox_archive.TabIndex = 326;
            this.datagridview_mailbox_archive.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_mailbox_CellDoubleClick);
            this.datagridview_mailbox_archive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.datagridview_mailbox_MouseDown);
            // 
            // archive_guid
            // 
            this.archive_guid.HeaderText = "guid";
            this.archive_guid.MinimumWidth = 8;
            this.archive_guid.Name = "archive_guid";
            this.archive_guid.ReadOnly = true;
            this.archive_guid.Visible = false;
            this.archive_guid.Width = 8;
            // 
            // archive_status
            // 
            this.archive_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_status.FillWeight = 8F;
            this.archive_status.HeaderText = "Status";
            this.archive_status.MinimumWidth = 8;
            this.archive_status.Name = "archive_status";
            this.archive_status.ReadOnly = true;
            this.archive_status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_time_received
            // 
            this.archive_time_received.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_time_received.FillWeight = 16F;
            this.archive_time_received.HeaderText = "Time received";
            this.archive_time_received.MinimumWidth = 8;
            this.archive_time_received.Name = "archive_time_received";
            this.archive_time_received.ReadOnly = true;
            this.archive_time_received.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.archive_time_received.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // archive_time_received_raw
            // 
            this.archive_time_received_raw.HeaderText = "Time received raw";
            this.archive_time_received_raw.MinimumWidth = 8;
            this.archive_time_received_raw.Name = "archive_time_received_raw";
            this.archive_time_received_raw.ReadOnly = true;
            this.archive_time_received_raw.Visible = false;
            this.archive_time_received_raw.Width = 8;
            // 
            // archive_to
            // 
            this.archive_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_to.FillWeight = 8F;
            this.archive_to.HeaderText = "To";
            this.archive_to.MinimumWidth = 8;
            this.archive_to.Name = "archive_to";
            this.archive_to.ReadOnly = true;
            this.archive_to.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_from
            // 
            this.archive_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_from.FillWeight = 8F;
            this.archive_from.HeaderText = "From";
            this.archive_from.MinimumWidth = 8;
            this.archive_from.Name = "archive_from";
            this.archive_from.ReadOnly = true;
            this.archive_from.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_band
            // 
            this.archive_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_band.FillWeight = 5F;
            this.archive_band.HeaderText = "Band";
            this.archive_band.MinimumWidth = 8;
            this.archive_band.Name = "archive_band";
            this.archive_band.ReadOnly = true;
            // 
            // archive_snr
            // 
            this.archive_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_snr.FillWeight = 5F;
            this.archive_snr.HeaderText = "SNR";
            this.archive_snr.MinimumWidth = 8;
            this.archive_snr.Name = "archive_snr";
            this.archive_snr.ReadOnly = true;
            // 
            // archive_subject
            // 
            this.archive_subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_subject.FillWeight = 20F;
            this.archive_subject.HeaderText = "Subject";
            this.archive_subject.MinimumWidth = 8;
            this.archive_subject.Name = "archive_subject";
            this.archive_subject.ReadOnly = true;
            this.archive_subject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_message_preview
            // 
            this.archive_message_preview.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_message_preview.FillWeight = 20F;
            this.archive_message_preview.HeaderText = "Message preview";
            this.archive_message_preview.MinimumWidth = 8;
            this.archive_message_preview.Name = "archive_message_preview";
            this.archive_message_preview.ReadOnly = true;
            this.archive_message_preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_attachment
            // 
            this.archive_attachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.archive_attachment.DefaultCellStyle = dataGridViewCellStyle17;
            this.archive_attachment.FillWeight = 10F;
            this.archive_attachment.HeaderText = "Attachment";
            this.archive_attachment.MinimumWidth = 8;
            this.archive_attachment.Name = "archive_attachment";
            this.archive_attachment.ReadOnly = true;
            this.archive_attachment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // archive_urgent
            // 
            this.archive_urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.archive_urgent.DefaultCellStyle = dataGridViewCellStyle18;
            this.archive_urgent.FillWeight = 5F;
            this.archive_urgent.HeaderText = "Urgent";
            this.archive_urgent.MinimumWidth = 8;
            this.archive_urgent.Name = "archive_urgent";
            this.archive_urgent.ReadOnly = true;
            this.archive_urgent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // archive_instance_name
            // 
            this.archive_instance_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.archive_instance_name.FillWeight = 10F;
            this.archive_instance_name.HeaderText = "Instance";
            this.archive_instance_name.Name = "archive_instance_name";
            this.archive_instance_name.ReadOnly = true;
            // 
            // button_archive
            // 
            this.button_archive.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_archive.BackColor = System.Drawing.Color.PeachPuff;
            this.button_archive.Location = new System.Drawing.Point(258, 415);
            this.button_archive.Margin = new System.Windows.Forms.Padding(4);
            this.button_archive.Name = "button_archive";
            this.button_archive.Size = new System.Drawing.Size(111, 39);
            this.button_archive.TabIndex = 331;
            this.button_archive.Text = "ARCHIVE";
            this.button_archive.UseVisualStyleBackColor = false;
            this.button_archive.Click += new System.EventHandler(this.button_archive_Click);
            // 
            // Form13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(870, 461);
            this.Controls.Add(this.button_archive);
            this.Controls.Add(this.combobox_filter_last_days);
            this.Controls.Add(this.label_filter_last_days);
            this.Controls.Add(this.tabcontrol_vmail);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_close);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(690, 500);
            this.Name = "Form13";
            this.Text = "VarAC Mailbox";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.Form13_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form13_FormClosing);
            this.Load += new System.EventHandler(this.Form13_Load);
            this.Shown += new System.EventHandler(this.Form13_Shown);
            this.Resize += new System.EventHandler(this.Form13_Resize);
            this.drafts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_drafts)).EndInit();
            this.parking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_parking)).EndInit();
            this.outbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_outbox)).EndInit();
            this.sent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_sent)).EndInit();
            this.inbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_inbox)).EndInit();
            this.tabcontrol_vmail.ResumeLayout(false);
            this.archive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_mailbox_archive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// InitializeComponent does not assign this container, and Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_delete;
        /// <summary>
        /// Its text is read by combobox_filter_last_days_SelectedIndexChanged to set the day
        /// filter.
        /// </summary>
        private System.Windows.Forms.ComboBox combobox_filter_last_days;
        private System.Windows.Forms.Label label_filter_last_days;
        private System.Windows.Forms.TabPage drafts;
        /// <summary>
        /// Holds folder 5 rows; it has no band or SNR columns.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_drafts;
        /// <summary>
        /// This hidden key column is read as Cells[0] by the delete, archive and double-click
        /// handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_time_composed;
        /// <summary>
        /// This hidden column holds the DateTime value that the reload and the header handler sort
        /// by.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_time_composed_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn drafts_urgent;
        private System.Windows.Forms.TabPage parking;
        /// <summary>
        /// Holds folder 4 rows; the double-click handler opens them with neither edit nor reply.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_parking;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_time_composed;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_time_composed_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn parking_urgent;
        private System.Windows.Forms.TabPage outbox;
        /// <summary>
        /// Holds folder 3 rows; the only tab whose messages open with both edit and reply allowed.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_outbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_time_composed;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_time_composed_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn outbox_urgent;
        private System.Windows.Forms.TabPage sent;
        /// <summary>
        /// Holds folder 2 rows and is the only grid with a via column.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_sent;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_status;
        /// <summary>
        /// The sent grid's visible time column; clicking its header sorts by the next field's
        /// column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_time_received_composed;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_time_received_composed_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_via;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_band;
        /// <summary>
        /// The sent grid's SNR column, hidden by the designer, in the position the loader fills
        /// with delivery_snr.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn send_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn sent_urgent;
        private System.Windows.Forms.TabPage inbox;
        /// <summary>
        /// Holds folder 1 rows, the only grid whose rows get unread colouring and are marked read
        /// on opening.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_inbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_time_received;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_time_received_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_urgent;
        /// <summary>
        /// Shown only when clustering is enabled, and filled with the instance name or, failing
        /// that, the instance id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn inbox_instance_name;
        /// <summary>
        /// Its SelectedIndex decides which grid every button and mouse handler works on.
        /// </summary>
        private System.Windows.Forms.TabControl tabcontrol_vmail;
        private System.Windows.Forms.TabPage archive;
        /// <summary>
        /// Holds folder 6 rows, filled by the archive button and by reloads.
        /// </summary>
        private System.Windows.Forms.DataGridView datagridview_mailbox_archive;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_time_received;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_time_received_raw;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_message_preview;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_attachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_urgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn archive_instance_name;
        /// <summary>
        /// Works only while the Inbox tab is selected; button_archive_Click returns early
        /// otherwise.
        /// </summary>
        private System.Windows.Forms.Button button_archive;
    }
}
