/*
 * Builds and attaches a right-click menu to a mailbox DataGridView, at most once per grid. It
 * starts from English label and message texts, and when the interface language is not English it
 * replaces each one that has a non-empty entry in the language INI file, along with a text
 * direction. The grid's Name decides which items are added: outbox and parking grids get relay and
 * path-finder items, the inbox grid gets read-status items, and every grid gets delete and four
 * callsign lookups. Each handler works on the row holding the current cell, taking the mail id
 * from column 0 and callsigns from column 3 or 4. It then calls shared VarAC members to change the
 * database, relay queue or connection target, and mirrors the change in the grid.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace VarAC
{
    /// <summary>
    /// Holds extension methods, so the class has to stay static and non-generic for the `this`
    /// parameter on the method below to compile.
    /// </summary>
    public static class mailboxExtensions
    {
        /// <summary>
        /// Called as dg.AddContextMenuMailboxDg() on a mailbox grid. All texts are resolved into
        /// locals first and then captured by the click delegates. A menu therefore keeps the
        /// language that was active when it was built, even if the setting changes later.
        /// </summary>
        public static void AddContextMenuMailboxDg(this DataGridView dg)
        {
            // Only the exact value "rtl" switches items and message boxes to right-to-left. Any
            // other value, including a misspelled one, behaves like this default.
            string direction = "ltr";

            // English defaults for every menu label and message box text. Each one stays in use
            // unless the localization lookup below returns a non-empty replacement.
            string rightclick_menuitem_delete_mail = "Delete mail";
            string rightclick_menuitem_connect_and_relay_now = "Connect and relay now";
            string rightclick_menuitem_cannot_connect_and_relay_now_header = "Can not connect &relay now";
            string rightclick_menuitem_cannot_connect_and_relay_now_details = "You are currently connected to a station.";
            string rightclick_menuitem_not_a_valid_callsign_header = "Can not perform this";
            string rightclick_menuitem_not_a_valid_callsign_details = "You can only perform this operation with valid callsigns.";
            string rightclick_menuitem_no_mail_selected_header = "No mail selected";
            string rightclick_menuitem_no_mail_selected_details = "Please select a mail to perform this operation";
            string rightclick_menuitem_relay_now_through_connected_station = "Relay now through connected station";
            string rightclick_menuitem_relay_now_not_connected_header = "You are not connected to a station now";
            string rightclick_menuitem_relay_now_not_connected_details = "You can't Relay this message now.\nYou need to be connected first.";
            string rightclick_menuitem_path_finder = "Path finder";
            string rightclick_menuitem_mark_as_new = "Mark as NEW";
            string rightclick_menuitem_mark_as_read = "Mark as READ";
            string rightclick_menuitem_from_qrz_lookup = "Sender QRZ.COM lookup(From)";
            string rightclick_menuitem_from_callsign_history = "Sender Callsign History(From)";
            string rightclick_menuitem_from_psk_reporter_lookup = "Sender PSK Reporter lookup(From)";
            string rightclick_menuitem_to_qrz_lookup = "Recipient QRZ.COM lookup(To)";

            // For an English interface no INI file is opened at all, and the defaults above are
            // used as they stand.
            if (VarAC.ui_language != "English")
            {
                // The INI file is opened once and reused for all nineteen lookups that follow.
                IniFile localization_ini_file = new IniFile(VarAC.ui_language_file_path);

                string localization_text = "";
                // Every key is this prefix plus the local variable's name. For example, the delete
                // label is looked up as "vmailbox_rightclick_menuitem_delete_mail".
                string prefix = "vmailbox_";

                // The direction is read first, but its order among the lookups does not matter,
                // because nothing in this block uses it yet.
                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "direction");
                // An empty result means the key gave no text, so the English default stays in
                // place. The same keep-if-empty rule is repeated for every key below. A
                // translation with only some keys therefore mixes languages instead of blanking
                // labels.
                if (localization_text != "") direction = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_delete_mail");
                if (localization_text != "") rightclick_menuitem_delete_mail = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_connect_and_relay_now");
                if (localization_text != "") rightclick_menuitem_connect_and_relay_now = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_cannot_connect_and_relay_now_header");
                if (localization_text != "") rightclick_menuitem_cannot_connect_and_relay_now_header = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_cannot_connect_and_relay_now_details");
                if (localization_text != "") rightclick_menuitem_cannot_connect_and_relay_now_details = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_not_a_valid_callsign_header");
                if (localization_text != "") rightclick_menuitem_not_a_valid_callsign_header = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_not_a_valid_callsign_details");
                if (localization_text != "") rightclick_menuitem_not_a_valid_callsign_details = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_no_mail_selected_header");
                if (localization_text != "") rightclick_menuitem_no_mail_selected_header = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_no_mail_selected_details");
                if (localization_text != "") rightclick_menuitem_no_mail_selected_details = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_relay_now_through_connected_station");
                if (localization_text != "") rightclick_menuitem_relay_now_through_connected_station = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_relay_now_not_connected_header");
                if (localization_text != "") rightclick_menuitem_relay_now_not_connected_header = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_relay_now_not_connected_details");
                if (localization_text != "") rightclick_menuitem_relay_now_not_connected_details = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_path_finder");
                if (localization_text != "") rightclick_menuitem_path_finder = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_mark_as_new");
                if (localization_text != "") rightclick_menuitem_mark_as_new = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_mark_as_read");
                if (localization_text != "") rightclick_menuitem_mark_as_read = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_from_qrz_lookup");
                if (localization_text != "") rightclick_menuitem_from_qrz_lookup = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_from_callsign_history");
                if (localization_text != "") rightclick_menuitem_from_callsign_history = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_from_psk_reporter_lookup");
                if (localization_text != "") rightclick_menuitem_from_psk_reporter_lookup = localization_text;

                localization_text = VarAC.get_localization_text(localization_ini_file, prefix + "rightclick_menuitem_to_qrz_lookup");
                if (localization_text != "") rightclick_menuitem_to_qrz_lookup = localization_text;
            }

            // A grid that already has a context menu is left untouched, so calling this again does
            // not add duplicate items or replace the existing menu. The texts resolved above are
            // then simply discarded.
            if (dg.ContextMenuStrip == null)
            {
                // The items carry no icons, so the image margin is turned off to keep the labels
                // flush.
                ContextMenuStrip cms = new ContextMenuStrip { ShowImageMargin = false };

                ToolStripMenuItem cms_delete_mail = new ToolStripMenuItem(rightclick_menuitem_delete_mail);

                // Deletes the selected mail. The database delete runs before the grid row is
                // removed, so the row's id is read while the row still exists. This handler
                // assumes column 0 holds a non-null value.
                cms_delete_mail.Click += delegate (object sender, EventArgs e)
                {
                    if (dg.CurrentCell != null)
                    {
                        // Column 0 holds the id that VarAC.delete_vmail takes. The false argument
                        // is passed through exactly as given.
                        string id = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();

                        // delete from the database
                        VarAC.delete_vmail(id, false);

                        // delete from the listview
                        dg.Rows.RemoveAt(dg.CurrentCell.RowIndex);
                    }
                    else
                    {
                        // Shared fallback for all item handlers: with no current cell there is no
                        // row to act on, so a localized notice is shown instead.
                        string header = rightclick_menuitem_no_mail_selected_header;
                        string text = rightclick_menuitem_no_mail_selected_details;
                        // In rtl mode the message box text is right-aligned and uses right-to-left
                        // reading order. Otherwise the plain two-argument overload is used.
                        if (direction == "rtl")
                            MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(text, header);
                    }
                };
                // Each item's RightToLeft is set separately. The same step is repeated for every
                // item added below.
                if (direction == "rtl") cms_delete_mail.RightToLeft = RightToLeft.Yes;
                // Items appear in the order they are added. Delete is always first, followed by
                // the grid-specific items, then the four lookups.
                cms.Items.Add(cms_delete_mail);

                // Declared without values here, and assigned unconditionally after the
                // grid-specific blocks. This keeps the four lookup items last in every menu.
                ToolStripMenuItem cms_sender_qrz_lookup;
                ToolStripMenuItem cms_sender_callsign_history;
                ToolStripMenuItem cms_sender_psk_reporter_lookup;
                ToolStripMenuItem cms_recipient_qrz_lookup;

                // The two grid-name checks compare exact Name strings. A grid whose Name is none
                // of the three mailbox names gets only the delete item and the lookups.
                if (dg.Name == "datagridview_mailbox_outbox" || dg.Name == "datagridview_mailbox_parking")
                {
                    // Lets the user ask for a connection to the mail's callsign, and is only
                    // allowed while no station is connected.
                    ToolStripMenuItem cms_connect_and_relay_now = new ToolStripMenuItem(rightclick_menuitem_connect_and_relay_now);

                    cms_connect_and_relay_now.Click += delegate (object sender, EventArgs e)
                    {
                        if (dg.CurrentCell != null)
                        {
                            // The action is refused while VarAC.connected_to_station is true, and
                            // the "cannot connect" notice is shown instead.
                            if (!VarAC.connected_to_station)
                            {
                                // The callsign is taken from column 4 of the current row.
                                string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();

                                // check whether the callsign is valid
                                if (VarAC.validate_callsign(to_callsign))
                                {
                                    // connect to the callsign
                                    VarAC.connecting_callsign = to_callsign;
                                }
                                else
                                {
                                    // Shown when VarAC.validate_callsign rejects the column 4
                                    // value. In that case connecting_callsign keeps its previous
                                    // value.
                                    string header = rightclick_menuitem_not_a_valid_callsign_header;
                                    string text = rightclick_menuitem_not_a_valid_callsign_details;
                                    if (direction == "rtl")
                                        MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                    else
                                        MessageBox.Show(text, header);
                                }
                            }
                            else
                            {
                                // Reached only while already connected. The separate "relay now
                                // through connected station" item covers that case.
                                string header = rightclick_menuitem_cannot_connect_and_relay_now_header;
                                string text = rightclick_menuitem_cannot_connect_and_relay_now_details;
                                if (direction == "rtl")
                                    MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                else
                                    MessageBox.Show(text, header);
                            }
                        }
                        else
                        {
                            string header = rightclick_menuitem_no_mail_selected_header;
                            string text = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                                MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(text, header);
                        }
                    };
                    // Same per-item right-to-left step as for the delete item.
                    if (direction == "rtl") cms_connect_and_relay_now.RightToLeft = RightToLeft.Yes;
                    cms.Items.Add(cms_connect_and_relay_now);
                }

                // A second block with the same grid-name test. Together with the one above, it
                // adds three items in a row to outbox and parking grids.
                if (dg.Name == "datagridview_mailbox_outbox" || dg.Name == "datagridview_mailbox_parking")
                {
                    ToolStripMenuItem cms_relay_now = new ToolStripMenuItem(rightclick_menuitem_relay_now_through_connected_station);

                    // The mirror of connect-and-relay: it only works while a station is connected,
                    // and it adds the mail's id from column 0 to the relay queue via
                    // VarAC.enqueue_guid_to_relay_queue.
                    cms_relay_now.Click += delegate (object sender, EventArgs e)
                    {
                        if (dg.CurrentCell != null)
                        {
                            // Without a connection, nothing is queued and the "not connected"
                            // notice is shown.
                            if (VarAC.connected_to_station)
                            {
                                // get the guid of the mail
                                string id = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();

                                string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString();

                                // add it to the relay queue
                                VarAC.enqueue_guid_to_relay_queue(id);
                            }
                            else
                            {
                                // Header and details come from the relay-not-connected texts.
                                // Their default details text contains a line break.
                                string header = rightclick_menuitem_relay_now_not_connected_header;
                                string text = rightclick_menuitem_relay_now_not_connected_details;
                                if (direction == "rtl")
                                    MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                else
                                    MessageBox.Show(text, header);
                            }
                        }
                        else
                        {
                            string header = rightclick_menuitem_no_mail_selected_header;
                            string text = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                                MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(text, header);
                        }
                    };
                    if (direction == "rtl") cms_relay_now.RightToLeft = RightToLeft.Yes;
                    cms.Items.Add(cms_relay_now);

                    // Opens the path-finder dialog for the callsign in column 4 of the current
                    // row.
                    ToolStripMenuItem cms_path_finder = new ToolStripMenuItem(rightclick_menuitem_path_finder);

                    cms_path_finder.Click += delegate (object sender, EventArgs e)
                    {
                        if (dg.CurrentCell != null)
                        {
                            // get the recipient callsign
                            string recipient_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();

                            // open the Path finder form
                            Form f = new Form31(VarAC.screen_position_x + 50, VarAC.screen_position_y + 50, recipient_callsign);
                            // The dialog also gets coordinates 50 pixels past
                            // VarAC.screen_position_x and screen_position_y through its
                            // constructor. CenterParent is set before it is shown.
                            f.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog is modal, so the handler, and input to the owning window,
                            // waits until the dialog closes.
                            f.ShowDialog();
                       }
                        else
                        {
                            string header = rightclick_menuitem_no_mail_selected_header;
                            string text = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                                MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(text, header);
                        }
                    };
                    if (direction == "rtl") cms_path_finder.RightToLeft = RightToLeft.Yes;
                    cms.Items.Add(cms_path_finder);
                }

                // Read-status items are added only to the grid named exactly
                // "datagridview_mailbox_inbox".
                if (dg.Name == "datagridview_mailbox_inbox")
                {
                    ToolStripMenuItem cms_mark_as_new = new ToolStripMenuItem(rightclick_menuitem_mark_as_new);

                    // Turns a read mail back into new, changing the database first and then the
                    // row's status text and background color.
                    cms_mark_as_new.Click += delegate (object sender, EventArgs e)
                    {
                        if (dg.CurrentCell != null)
                        {
                            string id = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                            // Column 1 holds the displayed status text. It must equal Form13's
                            // status strings exactly for either mark item to act.
                            string status = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString();
                            
                            // A row that already shows the new status, or any other text, is
                            // skipped silently: there is no database write and no message.
                            if(status == Form13.text_status_read)
                            {
                                // update the database
                                VarAC.set_vmail_read_status(id, false);

                                // update the UI
                                dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value = Form13.text_status_new;
                                // The background color is changed along with the status text, so
                                // the row looks new again without reloading the grid.
                                dg.Rows[dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form13.new_message_backgroud;
                            }
                        }
                        else
                        {
                            string header = rightclick_menuitem_no_mail_selected_header;
                            string text = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                                MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(text, header);
                        }
                    };
                    if (direction == "rtl") cms_mark_as_new.RightToLeft = RightToLeft.Yes;
                    cms.Items.Add(cms_mark_as_new);

                    ToolStripMenuItem cms_mark_as_read = new ToolStripMenuItem(rightclick_menuitem_mark_as_read);

                    // The reverse of mark-as-new: only a row that shows Form13.text_status_new is
                    // set to read in the database and in the grid.
                    cms_mark_as_read.Click += delegate (object sender, EventArgs e)
                    {
                        if (dg.CurrentCell != null)
                        {
                            string id = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                            string status = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString();

                            // Guard against a redundant write. Clicking this item on a row that is
                            // already read does nothing.
                            if (status == Form13.text_status_new)
                            {
                                // update the database
                                VarAC.set_vmail_read_status(id, true);

                                // update the UI
                                dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value = Form13.text_status_read;
                                // Uses Form13's read background, matching what mark-as-new would
                                // replace.
                                dg.Rows[dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form13.read_message_backgroud;
                            }
                        }
                        else
                        {
                            string header = rightclick_menuitem_no_mail_selected_header;
                            string text = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                                MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(text, header);
                        }
                    };
                    if (direction == "rtl") cms_mark_as_read.RightToLeft = RightToLeft.Yes;
                    cms.Items.Add(cms_mark_as_read);
                }

                // The lookup items are created for every grid that gets a menu, whatever its Name.
                cms_sender_qrz_lookup = new ToolStripMenuItem(rightclick_menuitem_from_qrz_lookup);

                cms_sender_qrz_lookup.Click += delegate (object sender, EventArgs e)
                {
                    if (dg.CurrentCell != null)
                    {
                        // The callsign comes from column 4 of the current row and is appended
                        // directly to the QRZ lookup address.
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();

                        // open QRZ in a browser
                        System.Diagnostics.Process.Start("https://qrz.com/lookup/" + from_callsign);
                    }
                    else
                    {
                        string header = rightclick_menuitem_no_mail_selected_header;
                        string text = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                            MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(text, header);
                    }
                };
                if (direction == "rtl") cms_sender_qrz_lookup.RightToLeft = RightToLeft.Yes;
                cms.Items.Add(cms_sender_qrz_lookup);

                // Opens a modal callsign-history dialog for the column 4 callsign.
                cms_sender_callsign_history = new ToolStripMenuItem(rightclick_menuitem_from_callsign_history);

                cms_sender_callsign_history.Click += delegate (object sender, EventArgs e)
                {
                    if (dg.CurrentCell != null)
                    {
                        // Form15 receives the callsign first, then the offset screen position,
                        // then VarAC.log_file_data_stream_log, in that argument order.
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();

                        // create connection history form
                        Form f = new Form15(from_callsign, VarAC.screen_position_x + 50, VarAC.screen_position_y + 50, VarAC.log_file_data_stream_log);
                        // Same modal pattern as the path finder: CenterParent is set, and
                        // ShowDialog then blocks until the history window closes.
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else
                    {
                        string header = rightclick_menuitem_no_mail_selected_header;
                        string text = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                            MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(text, header);
                    }
                };
                if (direction == "rtl") cms_sender_callsign_history.RightToLeft = RightToLeft.Yes;
                cms.Items.Add(cms_sender_callsign_history);

                // Opens the PSK Reporter map for the column 4 callsign. The query fixes the mode
                // to VARAC and the time range to the value commented on that line.
                cms_sender_psk_reporter_lookup = new ToolStripMenuItem(rightclick_menuitem_from_psk_reporter_lookup);

                cms_sender_psk_reporter_lookup.Click += delegate (object sender, EventArgs e)
                {
                    if (dg.CurrentCell != null)
                    {
                        // The callsign is appended into the query string exactly as it is read
                        // from the cell.
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();

                        // open PSK Reporter in a browser
                        System.Diagnostics.Process.Start("https://pskreporter.info/pskmap.html?preset&callsign=" + from_callsign + "&mode=VARAC&timerange=21600");      /* 21600 seconds = 6 hours */
                    }
                    else
                    {
                        string header = rightclick_menuitem_no_mail_selected_header;
                        string text = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                            MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(text, header);
                    }
                };
                if (direction == "rtl") cms_sender_psk_reporter_lookup.RightToLeft = RightToLeft.Yes;
                cms.Items.Add(cms_sender_psk_reporter_lookup);

                // The recipient lookup reads column 3, unlike the sender lookups above, which read
                // column 4.
                cms_recipient_qrz_lookup = new ToolStripMenuItem(rightclick_menuitem_to_qrz_lookup);

                cms_recipient_qrz_lookup.Click += delegate (object sender, EventArgs e)
                {
                    if (dg.CurrentCell != null)
                    {
                        // Column 3 is the value appended to the QRZ lookup address for this item.
                        string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString();

                        // open QRZ in a browser
                        System.Diagnostics.Process.Start("https://qrz.com/lookup/" + to_callsign);
                    }
                    else
                    {
                        string header = rightclick_menuitem_no_mail_selected_header;
                        string text = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                            MessageBox.Show(text, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(text, header);
                    }
                };
                if (direction == "rtl") cms_recipient_qrz_lookup.RightToLeft = RightToLeft.Yes;
                cms.Items.Add(cms_recipient_qrz_lookup);

                cms.Opening += delegate (object sender, System.ComponentModel.CancelEventArgs e)
                {
                };

                // The grid is given the menu only after every item and handler is in place. A
                // non-null ContextMenuStrip is also what makes later calls skip all of the setup.
                dg.ContextMenuStrip = cms;
            }
        }
    }
}
