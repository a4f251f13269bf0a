/*
 * Attaches a right-click menu to a mailbox DataGridView, choosing the menu items from the grid's
 * Name and taking the item and message texts from built-in English defaults or, when enabled, from
 * a UI language INI file. Each item's Click handler works on the grid's current row. It reads the
 * row's guid or callsign from fixed column positions and then calls shared VarAC routines to
 * delete, archive, relay or mark mail, opens lookup forms, or starts a web lookup. The menu is
 * built only if the grid has none yet, so the first call fixes its contents and texts.
 */
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// Holds only the grid extension method below; it keeps no state of its own and reads and
    /// writes VarAC's static members instead.
    /// </summary>
    public static class mailboxExtensions
    {
        /// <summary>
        /// Call this once the grid's Name is set, because Name alone decides which items the menu
        /// gets: the inbox grid, the outbox and parking grids, and any other grid each get a
        /// different set.
        /// </summary>
        public static void AddContextMenuMailboxDg(this DataGridView dg)
        {
            //if context menu is not assigned we need to create it and assign
            string direction = "ltr";
            // These English texts are the fallbacks. The handlers below capture these locals, so
            // each label or message shows whatever value the variable holds when the menu is
            // built.
            string rightclick_menuitem_delete_mail = "Delete mail";
            string rightclick_menuitem_archive_mail = "Archive mail";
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

            // Localization is applied before the menu is built. The texts are loaded on every
            // call, even when the guard further down then leaves an existing menu unchanged.
            if (VarAC.ui_language_from_file)
            {
                // A new IniFile is created on each call. Nothing is cached, so edits to the
                // language file take effect for any grid whose menu is built later.
                IniFile ui_language_file = new IniFile(VarAC.ui_language_file_path);
                string tmp_localized_text = "";
                // Every key is this prefix plus the variable's own name; for example "vmailbox_" +
                // "rightclick_menuitem_delete_mail" gives the key
                // "vmailbox_rightclick_menuitem_delete_mail".
                string vmail_rightclick_prefix = "vmailbox_";

                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "direction");
                // An empty result keeps the default. A language file with no direction entry
                // therefore stays left-to-right, and a missing item key leaves that item in
                // English.
                if (tmp_localized_text != "")
                {
                    direction = tmp_localized_text;
                }
                // The remaining lookups follow the same pattern: each one overwrites its default
                // only when the file returns a non-empty string.
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_delete_mail");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_delete_mail = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_archive_mail");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_archive_mail = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_connect_and_relay_now");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_connect_and_relay_now = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_cannot_connect_and_relay_now_header");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_cannot_connect_and_relay_now_header = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_cannot_connect_and_relay_now_details");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_cannot_connect_and_relay_now_details = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_not_a_valid_callsign_header");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_not_a_valid_callsign_header = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_not_a_valid_callsign_details");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_not_a_valid_callsign_details = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_no_mail_selected_header");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_no_mail_selected_header = tmp_localized_text;
                }
                // Every item shares this header and details pair when the grid has no current
                // cell. The archive item is the exception and does nothing in that case.
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_no_mail_selected_details");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_no_mail_selected_details = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_relay_now_through_connected_station");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_relay_now_through_connected_station = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_relay_now_not_connected_header");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_relay_now_not_connected_header = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_relay_now_not_connected_details");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_relay_now_not_connected_details = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_path_finder");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_path_finder = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_mark_as_new");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_mark_as_new = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_mark_as_read");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_mark_as_read = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_from_qrz_lookup");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_from_qrz_lookup = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_from_callsign_history");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_from_callsign_history = tmp_localized_text;
                }
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_from_psk_reporter_lookup");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_from_psk_reporter_lookup = tmp_localized_text;
                }
                // This is the last key. The recipient lookup is the only item whose label comes
                // from a "to" key; the other lookup labels refer to the sender.
                tmp_localized_text = VarAC.get_localization_text(ui_language_file, vmail_rightclick_prefix + "rightclick_menuitem_to_qrz_lookup");
                if (tmp_localized_text != "")
                {
                    rightclick_menuitem_to_qrz_lookup = tmp_localized_text;
                }
            }

            // This guard makes repeated calls harmless, because an existing strip is neither
            // replaced nor extended. It also means that texts loaded by a later call never reach a
            // menu that is already attached.
            if (dg.ContextMenuStrip == null)
            {
                // The image margin is hidden because none of the items set an image.
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip
                {
                    ShowImageMargin = false
                };
                // The delete item is added for every grid and is always the first entry.
                var deleteToolStripMenuItem = new ToolStripMenuItem(rightclick_menuitem_delete_mail);
                deleteToolStripMenuItem.Click += (sender, e) =>
                {
                    // Handlers act on dg.CurrentCell's row at click time, which is the grid's
                    // current row and not necessarily a row chosen by the right-click. With no
                    // current cell, the handler shows a message instead of acting.
                    if (dg.CurrentCell != null)
                    {
                        // Column 0 holds the mail's guid, which is the key passed to the VarAC
                        // mail routines. Its Value must be non-null because ToString is called on
                        // it directly.
                        string guid = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        // The stored mail is deleted first and the grid row removed afterwards.
                        // Both steps re-read the current row, so that row has to stay current
                        // between them.
                        VarAC.delete_vmail(guid, false);
                        dg.Rows.RemoveAt(dg.CurrentCell.RowIndex);
                    }
                    else
                    {
                        string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                        string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                        // In rtl mode the message box uses the full overload so that RightAlign
                        // and RtlReading can be passed; otherwise the short overload gives the
                        // default layout.
                        if (direction == "rtl")
                        {
                            MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messagebox_details, messagebox_header);
                        }
                    }
                };
                // Each item gets its own RightToLeft setting as it is created; the strip itself is
                // never set to right-to-left.
                if (direction == "rtl")
                {
                    deleteToolStripMenuItem.RightToLeft = RightToLeft.Yes;
                }
                contextMenuStrip.Items.Add(deleteToolStripMenuItem);

                // Archive exists only on the inbox grid, and its handler does nothing when no row
                // is current.
                if (dg.Name == "datagridview_mailbox_inbox")
                {
                    var moveToArchivedItem = new ToolStripMenuItem(rightclick_menuitem_archive_mail);
                    moveToArchivedItem.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            string guid = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                            // The folder value 6 is passed as it stands to the shared mail
                            // routine, which stores the folder change.
                            VarAC.set_vmail_folder(guid, 6);
                            // FindForm returns the form that contains the grid. The cast yields
                            // null when that form is not a Form13.
                            Form13 f13 = dg.FindForm() as Form13;
                            if (f13 != null)
                            {
                                // On a Form13 the whole grid is reloaded with that form's
                                // filter_last_days filter, so the archived row disappears through
                                // the reload rather than through RemoveAt.
                                f13.Load_mailbox_to_datagrid(Form13.filter_last_days);
                            }
                            else
                            {
                                // In any other host the row is removed directly, so the grid still
                                // matches the folder change.
                                dg.Rows.RemoveAt(dg.CurrentCell.RowIndex);
                            }
                        }                        
                    };
                    if (direction == "rtl")
                    {
                        moveToArchivedItem.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(moveToArchivedItem);
                }
                // Only the outbox and parking grids get the relay and path finder items; the inbox
                // grid gets none of them.
                if (dg.Name == "datagridview_mailbox_outbox" || dg.Name == "datagridview_mailbox_parking")
                {
                    var ConnectAndRelayNowItem = new ToolStripMenuItem(rightclick_menuitem_connect_and_relay_now);
                    ConnectAndRelayNowItem.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            // Connect-and-relay is offered only while no station is connected.
                            // While connected, the handler shows the "can not connect" message
                            // instead.
                            if (!VarAC.connected_to_station)
                            {
                                // Column 4 holds the recipient (To) callsign, which is the station
                                // to connect to.
                                string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();
                                // Only a callsign that passes VarAC.validate_callsign is used;
                                // otherwise the "not a valid callsign" message is shown and
                                // nothing changes.
                                if (VarAC.validate_callsign(to_callsign))
                                {
                                    // The handler only assigns VarAC.connecting_callsign. It
                                    // starts no connection and queues no mail itself.
                                    VarAC.connecting_callsign = to_callsign;
                                }
                                else
                                {
                                    string messagebox_header = rightclick_menuitem_not_a_valid_callsign_header;
                                    string messagebox_details = rightclick_menuitem_not_a_valid_callsign_details;
                                    if (direction == "rtl")
                                    {
                                        MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                                    }
                                    else
                                    {
                                        MessageBox.Show(messagebox_details, messagebox_header);
                                    }
                                }
                            }
                            else
                            {
                                string messagebox_header = rightclick_menuitem_cannot_connect_and_relay_now_header;
                                string messagebox_details = rightclick_menuitem_cannot_connect_and_relay_now_details;
                                if (direction == "rtl")
                                {
                                    MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    MessageBox.Show(messagebox_details, messagebox_header);
                                }
                            }
                        }
                        else
                        {
                            string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                            string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                            {
                                MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(messagebox_details, messagebox_header);
                            }
                        }
                    };
                    if (direction == "rtl")
                    {
                        ConnectAndRelayNowItem.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(ConnectAndRelayNowItem);
                }
                // This block has the same condition as the one above, so on outbox and parking
                // grids these items follow connect-and-relay in the order relay-through-connected,
                // then path finder.
                if (dg.Name == "datagridview_mailbox_outbox" || dg.Name == "datagridview_mailbox_parking")
                {
                    var RelayNowThroughConnectedStationItem = new ToolStripMenuItem(rightclick_menuitem_relay_now_through_connected_station);
                    RelayNowThroughConnectedStationItem.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            // This item needs an existing connection, which is the reverse of
                            // connect-and-relay. Exactly one of the two can act at any moment.
                            if (VarAC.connected_to_station)
                            {
                                string guid = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                                string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString();
                                // Only the guid is queued, so the queue's consumer has to look the
                                // mail up by that key.
                                VarAC.enqueue_guid_to_relay_queue(guid);
                            }
                            else
                            {
                                string messagebox_header = rightclick_menuitem_relay_now_not_connected_header;
                                string messagebox_details = rightclick_menuitem_relay_now_not_connected_details;
                                if (direction == "rtl")
                                {
                                    MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                                }
                                else
                                {
                                    MessageBox.Show(messagebox_details, messagebox_header);
                                }
                            }
                        }
                        else
                        {
                            string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                            string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                            {
                                MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(messagebox_details, messagebox_header);
                            }
                        }
                    };
                    if (direction == "rtl")
                    {
                        RelayNowThroughConnectedStationItem.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(RelayNowThroughConnectedStationItem);


                    var path_finder_Item = new ToolStripMenuItem(rightclick_menuitem_path_finder);
                    path_finder_Item.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            // Path finder receives the recipient callsign from column 4, the same
                            // column connect-and-relay uses.
                            string connecting_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();
                            
                            // The default position is 50 pixels right of and below the stored
                            // screen position; for example, screen_position_x 100 gives pos_x 150.
                            int pos_x = VarAC.screen_position_x + 50;
                            int pos_y = VarAC.screen_position_y + 50;
                            // When the map dashboard is shown, the position is instead a fixed
                            // offset from the main screen's center point, which is computed
                            // separately for X and for Y.
                            if (VarAC.map_dashboard_shown)
                            {
                                pos_x = VarAC.main_screen_center().X - 205;
                                pos_y = VarAC.main_screen_center().Y - 160;
                            }

                            Form31 f = new Form31(pos_x, pos_y, connecting_callsign);
                            // StartPosition is set after construction, so it replaces any start
                            // position the constructor may have set. ShowDialog then blocks until
                            // the window closes.
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }
                        else
                        {
                            string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                            string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                            {
                                MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(messagebox_details, messagebox_header);
                            }
                        }
                    };
                    if (direction == "rtl")
                    {
                        path_finder_Item.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(path_finder_Item);
                }
                // Mark-as-new and mark-as-read exist only on the inbox grid, and they follow
                // delete and archive in the menu.
                if (dg.Name == "datagridview_mailbox_inbox")
                {
                    var markAsNewItem = new ToolStripMenuItem(rightclick_menuitem_mark_as_new);
                    markAsNewItem.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            string guid = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                            // Column 1 holds the status text. Mark-as-new acts only when that text
                            // equals Form13.text_status_read; a row that is already new, or that
                            // holds any other text, is left unchanged.
                            if (dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() == Form13.text_status_read)
                            {
                                // The stored read flag is written first, then the status text and
                                // row background are updated so that the grid matches it without a
                                // reload.
                                VarAC.set_vmail_read_status(guid, false);
                                dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value = Form13.text_status_new;
                                dg.Rows[dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form13.new_message_backgroud;
                            }
                        }
                        else
                        {
                            string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                            string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                            {
                                MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(messagebox_details, messagebox_header);
                            }
                        }
                    };
                    if (direction == "rtl")
                    {
                        markAsNewItem.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(markAsNewItem);
                    var markAsReadItem = new ToolStripMenuItem(rightclick_menuitem_mark_as_read);
                    markAsReadItem.Click += (sender, e) =>
                    {
                        if (dg.CurrentCell != null)
                        {
                            string guid = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString();
                            // This is the mirror of mark-as-new: it acts only on rows whose status
                            // text equals Form13.text_status_new and sets the flag to true and the
                            // read background.
                            if (dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() == Form13.text_status_new)
                            {
                                VarAC.set_vmail_read_status(guid, true);
                                dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value = Form13.text_status_read;
                                dg.Rows[dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form13.read_message_backgroud;
                            }
                        }
                        else
                        {
                            string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                            string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                            if (direction == "rtl")
                            {
                                MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(messagebox_details, messagebox_header);
                            }
                        }
                    };
                    if (direction == "rtl")
                    {
                        markAsReadItem.RightToLeft = RightToLeft.Yes;
                    }
                    contextMenuStrip.Items.Add(markAsReadItem);
                }
                // The four lookup items are added to every grid, after any grid-specific items, in
                // this order: sender QRZ.COM, sender history, sender PSK Reporter, recipient
                // QRZ.COM.
                var fromCallsignLookupQRZcomItem = new ToolStripMenuItem(rightclick_menuitem_from_qrz_lookup);
                fromCallsignLookupQRZcomItem.Click += (sender, e) =>
                {
                    if (dg.CurrentCell != null)
                    {
                        // Column 5 holds the sender callsign (From) in every grid;
                        // connect-and-relay and path finder read the To at 4.
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString();
                        // Process.Start with a web address hands it to the system's default
                        // handler. The callsign is appended to the address exactly as it appears
                        // in the cell.
                        System.Diagnostics.Process.Start("https://qrz.com/lookup/" + from_callsign);
                    }
                    else
                    {
                        string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                        string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                        {
                            MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messagebox_details, messagebox_header);
                        }
                    }
                };
                if (direction == "rtl")
                {
                    fromCallsignLookupQRZcomItem.RightToLeft = RightToLeft.Yes;
                }
                contextMenuStrip.Items.Add(fromCallsignLookupQRZcomItem);
                // Sender history opens Form15 as a modal window for the column 5 callsign.
                var fromCallsignHistoryItem = new ToolStripMenuItem(rightclick_menuitem_from_callsign_history);
                fromCallsignHistoryItem.Click += (sender, e) =>
                {
                    if (dg.CurrentCell != null)
                    {
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString();
                        
                        // The offsets from the main screen center are applied on every click,
                        // whether or not the map dashboard is shown.
                        int posx = VarAC.main_screen_center().X - 472;
                        int posy = VarAC.main_screen_center().Y - 297;

                        // As with path finder, CenterParent is set after construction and the
                        // dialog is modal.
                        Form15 f = new Form15(from_callsign, posx, posy);
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else
                    {
                        string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                        string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                        {
                            MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messagebox_details, messagebox_header);
                        }
                    }
                };
                if (direction == "rtl")
                {
                    fromCallsignHistoryItem.RightToLeft = RightToLeft.Yes;
                }
                contextMenuStrip.Items.Add(fromCallsignHistoryItem);
                // The PSK Reporter lookup picks its mode parameter from VarAC.software_id, and the
                // callsign goes into the query string as it stands.
                var fromCallsignLookupPskReporterItem = new ToolStripMenuItem(rightclick_menuitem_from_psk_reporter_lookup);
                fromCallsignLookupPskReporterItem.Click += (sender, e) =>
                {
                    if (dg.CurrentCell != null)
                    {
                        string from_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString();
                        // The two checks are independent ifs on distinct values, so at most one
                        // page opens.
                        if (VarAC.software_id == 1)
                        {
                            System.Diagnostics.Process.Start("https://pskreporter.info/pskmap.html?preset&callsign=" + from_callsign + "&mode=VARAC&timerange=21600");
                        }
                        // Any software_id other than 1 or 2 opens nothing and shows no message.
                        if (VarAC.software_id == 2)
                        {
                            System.Diagnostics.Process.Start("https://pskreporter.info/pskmap.html?preset&callsign=" + from_callsign + "&mode=SAFECOM&timerange=21600");
                        }
                    }
                    else
                    {
                        string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                        string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                        {
                            MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messagebox_details, messagebox_header);
                        }
                    }
                };
                if (direction == "rtl")
                {
                    fromCallsignLookupPskReporterItem.RightToLeft = RightToLeft.Yes;
                }
                contextMenuStrip.Items.Add(fromCallsignLookupPskReporterItem);
                // The recipient QRZ.COM lookup is the only lookup item that reads the recipient
                // column.
                var toCallsignLookupQRZcomItem = new ToolStripMenuItem(rightclick_menuitem_to_qrz_lookup);
                toCallsignLookupQRZcomItem.Click += (sender, e) =>
                {
                    if (dg.CurrentCell != null)
                    {
                        // The recipient lookup reads column 4 (To), the sender lookups column 5
                        // (From).
                        string to_callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString();
                        System.Diagnostics.Process.Start("https://qrz.com/lookup/" + to_callsign);
                    }
                    else
                    {
                        string messagebox_header = rightclick_menuitem_no_mail_selected_header;
                        string messagebox_details = rightclick_menuitem_no_mail_selected_details;
                        if (direction == "rtl")
                        {
                            MessageBox.Show(messagebox_details, messagebox_header, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        }
                        else
                        {
                            MessageBox.Show(messagebox_details, messagebox_header);
                        }
                    }
                };
                if (direction == "rtl")
                {
                    toCallsignLookupQRZcomItem.RightToLeft = RightToLeft.Yes;
                }

                contextMenuStrip.Items.Add(toCallsignLookupQRZcomItem);
                contextMenuStrip.Opening += (sender, e) =>
                {
                };
                // The strip is attached only after every item has been added. Its contents are
                // fixed at this point and are not rebuilt on later calls or when the menu opens.
                dg.ContextMenuStrip = contextMenuStrip;
            }
        }
    }
}
