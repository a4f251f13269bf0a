/*
 * Runs the chat side of the map window: it routes keys, sends and shapes what is typed, chooses
 * which chat lines are shown, and works out header and panel edges. ProcessCmdKey sees keys before
 * the focused control and gives Escape to the first open overlay in a fixed order. The chat box's
 * key and text handlers queue outgoing text in chat_outbox, post an is-typing tag, and grow the
 * box up to five rows. refresh_chat builds chat_live_lines from stored history plus the current
 * link's chat, and resets when the link changes or ends. A station chat view swaps chat_lines for
 * that station's history until leave_chat_view puts the live lines back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Versioning;
using static VarAC.VarAC;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>The balloon text, led by the star symbols.</summary>
        private string badge_tooltip(map_data d)
        {
            // The diploma code is turned into a rank title, which replaces the {{rank}}
            // placeholder below.
            string rank = convert_diploma_code_to_title(d.diploma);
            string text = map_text("tooltip_badge",
                "{{software_name}} {{rank}}: an Academy graduate\nClick to see {{callsign}}'s diploma");
            // Only {{rank}} and {{callsign}} are filled in here; any other placeholder in the text
            // is left as map_text returned it.
            text = text.Replace("{{rank}}", rank).Replace("{{callsign}}", d.callsign);
            // The stars lead the balloon and are joined to the text by one space.
            return badge_stars(d.diploma) + " " + text;
        }

        /// <summary>A click opens the station's diploma on the dashboard,
        /// centred on this window.</summary>
        private void open_badge(map_data d)
        {
            // With no dashboard to show the diploma on, the click does nothing.
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            // The callsign and stars are copied into locals now, so the queued call uses the
            // values from the moment of the click.
            string callsign = d.callsign;
            string stars = badge_stars(d.diploma);
            // This is the centre of this window in screen coordinates; for example Left 100 and
            // Width 800 give cx 500.
            int cx = Left + Width / 2, cy = Top + Height / 2;
            try
            {
                // BeginInvoke queues the call on the dashboard's UI thread and returns at once.
                // Any exception raised while posting is caught, so the click then has no effect.
                main.BeginInvoke(new Action(() => main.open_callsign_diploma(callsign, stars, cx, cy)));
            }
            catch (Exception)
            {
            }
        }

        private void checkbox_top_CheckedChanged(object sender, System.EventArgs e)
        {
            // The setting takes effect at once and is saved as ON or OFF under MapAlwaysOnTop in
            // the OTHER section.
            this.TopMost = checkbox_top.Checked;

            if (checkbox_top.Checked)
            {
                MyIni.Write("MapAlwaysOnTop", "ON", "OTHER");
            }
            else
            {
                MyIni.Write("MapAlwaysOnTop", "OFF", "OTHER");
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // While the closing notice is shown, every key is swallowed here, and none reaches a
            // control.
            if (closing_shown())
            {
                return true;
            }
            // Escape first cancels a tile drag, then the app menu, then the ping menu. Each press
            // undoes only the first of these that applies.
            if (keyData == Keys.Escape)
            {
                if (tile_drag != "")
                {
                    end_tile_drag();
                    return true;
                }
                if (app_menu_shown)
                {
                    close_app_menu();
                    return true;
                }
                if (ping_menu_shown)
                {
                    close_ping_menu();
                    return true;
                }
            }
            // A negative index means the key is not a canned-message key. The key is only taken
            // while the chat box has focus, so the same keys still work elsewhere.
            int cannedfkey = canned_fkey_index(keyData);
            if (cannedfkey >= 0 && tb_chat_input.Focused)
            {
                canned_fkey(cannedfkey);
                return true;
            }
            int log_box = focused_log_box();
            // Inside the log boxes, Tab and Enter move to the next box and Shift+Tab to the
            // previous one. focus_log_box gets the raw index, so it receives -1 or one past the
            // last box at the ends.
            if (log_box >= 0)
            {
                if (keyData == Keys.Tab)
                {
                    focus_log_box(log_box + 1);
                    return true;
                }
                if (keyData == Keys.Enter)
                {
                    focus_log_box(log_box + 1);
                    return true;
                }
                if (keyData == (Keys.Shift | Keys.Tab))
                {
                    focus_log_box(log_box - 1);
                    return true;
                }
            }
            // acc_key handles the keys that none of the checks above took; true means it used the
            // key.
            if (acc_key(keyData))
            {
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // The canned panel closes before the emoji panel. When the panel was opened by
                // slash, canned_slash_dismissed is set first.
                if (canned_shown)
                {
                    if (canned_slash)
                    {
                        canned_slash_dismissed = true;
                    }
                    close_canned_panel();
                    return true;
                }
                if (emoji_panel_shown)
                {
                    close_emoji_panel();
                    return true;
                }
            }
            // The remaining panels close in this order: notifications, tune, log, services,
            // cluster, GPS, check-in, pf, and finally a station chat view. One press closes only
            // the first that is shown.
            if (keyData == Keys.Escape)
            {
                if (notif_shown)
                {
                    close_notifications();
                    return true;
                }
                if (tune_shown)
                {
                    close_tune_panel();
                    return true;
                }
                if (log_shown)
                {
                    close_log_panel();
                    return true;
                }
                if (services_shown)
                {
                    close_services_panel();
                    return true;
                }
                if (cluster_shown)
                {
                    close_cluster_panel();
                    return true;
                }
                if (gps_shown)
                {
                    close_gps_panel();
                    return true;
                }
                if (checkin_panel_shown)
                {
                    // The check-in and pf panels are closed inline. Their flag and hit rectangle
                    // are cleared and the map is repainted.
                    checkin_panel_shown = false;
                    checkin_panel_rect = Rectangle.Empty;
                    map.Invalidate();
                    return true;
                }
                if (pf_panel_shown)
                {
                    pf_panel_shown = false;
                    pf_panel_rect = Rectangle.Empty;
                    map.Invalidate();
                    return true;
                }
                if (chat_view_callsign != "")
                {
                    close_chat_view();
                    return true;
                }
            }
            // Keys not handled above go on to normal WinForms processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tb_chat_input_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Slash handling for the canned panel gets the key first. When it takes the key, the
            // key press is suppressed.
            if (canned_slash_key(e))
            {
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Without a reply target, Escape is neither suppressed nor used here.
                if (reply_target != null)
                {
                    e.SuppressKeyPress = true;     // don't close the map window
                    set_reply_target(null);
                }
                return;
            }
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            if (e.Shift)
            {
                return;                            // Shift+Enter makes a new line
            }
            // Ctrl+Enter always sends, and plain Enter sends only when enter_to_send_message is
            // on.
            if (!e.Control && !enter_to_send_message)
            {
                return;                            // Enter is a new line in this mode
            }
            e.SuppressKeyPress = true;             // Ctrl+Enter, or Enter in enter-sends mode, sends
            send_chat_input();
        }

        /// <summary>Send what's in the chat box.</summary>
        private void send_chat_input()
        {
            // Text that is blank after trimming is ignored, and the box is left as it is.
            string msg = tb_chat_input.Text.Trim();
            if (msg == "")
            {
                return;
            }
            // Because the method returns before Clear, the text stays in the box after the
            // warning.
            if (!connected_to_station)
            {
                show_map_notice("WARNING",
                    map_text("notice_not_connected_header", "Not connected"),
                    map_text("notice_not_connected_details", "Connect to a station to send your message. What you typed stays in the box."));
                return;
            }
            if (ai_reply_mode)
            {
                // The upper-cased message is checked for the prefix, and a match is cut off before
                // the prefix is added again. This way a message the user already began with the
                // prefix does not carry it twice.
                if (msg.ToUpper().StartsWith(tag_ai_prompt_prefix))
                {
                    msg = msg.Substring(tag_ai_prompt_prefix.Length);
                }
                msg = tag_ai_prompt_prefix + msg;
            }
            if (reply_target != null)
            {
                // The reply tag, the quoted chat_id and ">" are added only if the reply target
                // came from the current link. The target is cleared whether or not the tag was
                // added.
                if (connected_to_station && reply_target_qso == current_qso_guid)
                {
                    msg = tag_reply_chat + reply_target.chat_id + ">" + msg;
                }
                set_reply_target(null);
            }
            // The message is only queued here. Once it is queued, the box is cleared, the chat
            // scroll target is reset to 0, and any emoji or canned panel is closed.
            chat_outbox.Enqueue(msg);
            tb_chat_input.Clear();
            chat_scroll_target = 0f;
            if (emoji_panel_shown)
            {
                close_emoji_panel();
            }
            if (canned_shown)
            {
                close_canned_panel();
            }
        }

        private void tb_chat_input_is_typing(object sender, EventArgs e)
        {
            // No typing tag is posted while a real message is waiting. This keeps the tag from
            // taking the place of that message in enqueue_message_from_other_form.
            if (chat_outbox.Count > 0 || enqueue_message_from_other_form != "")
            {
                return;                    // there is a real message to send
            }
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            // The dashboard decides, from the current text length, whether a new typing notice is
            // due. The time is recorded here once the tag is queued.
            if (!main.is_typing_due(tb_chat_input.TextLength))
            {
                return;                    // too soon, or nothing typed
            }
            enqueue_message_from_other_form = tag_is_typing;
            main.last_my_is_typing_status_time = DateTime.UtcNow;
        }

        private void tb_chat_input_TextChanged(object sender, EventArgs e)
        {
            bool has = tb_chat_input.Text != "";
            // The chat block is repainted only when the box flips between empty and not empty, not
            // on every keystroke.
            if (has != chat_input_had_text)
            {
                chat_input_had_text = has;
                map.Invalidate(chat_block);   // the clear chip appears and goes with the text
            }
            // chat_input_changing blocks re-entry while this handler or apply_chat_scrollbars is
            // changing the box.
            if (chat_input_changing)
            {
                return;
            }
            chat_input_changing = true;
            try
            {
                // The row count is kept between 1 and 5. For example, 7 lines give 5 rows with a
                // scroll bar, and 0 lines give 1 row.
                int lines = tb_chat_input.line_count();
                int rows = lines;
                if (rows > 5)
                {
                    rows = 5;
                }
                if (rows < 1)
                {
                    rows = 1;
                }
                bool need_scroll = lines > 5;
                // The scroll bar change is posted to run after this event. The pending flag keeps
                // more than one change from being queued.
                if (tb_chat_input.scroll_bar_shown != need_scroll && !chat_scrollbars_pending)
                {
                    // The scroll bar is changed once the current change has finished.
                    chat_scrollbars_pending = true;
                    this.BeginInvoke(new Action(apply_chat_scrollbars));
                }
                // Rows that change height also change the rail layout, which is why layout_rail
                // runs before the repaint.
                if (rows != chat_input_lines)
                {
                    chat_input_lines = rows;
                    layout_rail();
                    map.Invalidate(chat_block);
                    // The box is scrolled to its start and the user's selection is then restored,
                    // so the first line stays visible while all lines fit.
                    if (lines <= 5)
                    {
                        // While growing, keep the text from scrolling off the top.
                        int keep_s = tb_chat_input.SelectionStart, keep_l = tb_chat_input.SelectionLength;
                        tb_chat_input.Select(0, 0);
                        tb_chat_input.ScrollToCaret();
                        tb_chat_input.Select(keep_s, keep_l);
                    }
                }
            }
            finally
            {
                chat_input_changing = false;
            }
        }

        // Shows or hides the scroll bar after the current change has finished.
        private void apply_chat_scrollbars()
        {
            // The flag is cleared first, so a later text change can queue another update.
            chat_scrollbars_pending = false;
            // The window may have closed between the post and this call.
            if (tb_chat_input.IsDisposed)
            {
                return;
            }
            // The line count is measured again, since the text may have changed after this call
            // was queued; if the bar is already right, nothing is done.
            int lines = tb_chat_input.line_count();
            bool need = lines > 5;
            if (tb_chat_input.scroll_bar_shown == need)
            {
                return;
            }
            chat_input_changing = true;
            try
            {
                // The selection is saved and put back around the scroll bar change, and the caret
                // is scrolled into view.
                int ss = tb_chat_input.SelectionStart, sl = tb_chat_input.SelectionLength;
                tb_chat_input.scroll_bar_shown = need;
                tb_chat_input.Select(ss, sl);
                tb_chat_input.ScrollToCaret();
            }
            finally
            {
                chat_input_changing = false;
            }
        }

        private void refresh_chat()
        {
            // A new link resets everything: scroll, any clear time, history, the reply target and
            // an open station view. The intro then restarts.
            if (current_qso_guid != "" && current_qso_guid != chat_qso_guid)
            {
                chat_qso_guid = current_qso_guid;
                chat_scroll = 0f;
                chat_scroll_target = 0f;
                chat_cleared_since = DateTime.MinValue;
                chat_history = new List<map_chat_line>();
                chat_history_qso = "";
                if (reply_target != null)
                {
                    set_reply_target(null);
                }
                if (chat_view_callsign != "")
                {
                    leave_chat_view();
                }
                start_chat_intro();
            }
            bool history_changed = false;
            // Only the non-history lines from the ended link are counted. General chat is then
            // reloaded with room for them too; for example, 50 history rows and 12 live rows load
            // 62.
            if (link_ended())
            {
                // The link closed but the talk that happened still belongs in
                // this chat, so it is counted into the general chat view.
                int live_rows = 0;
                foreach (map_chat_line l in chat_live_lines)
                {
                    if (!l.is_history)
                    {
                        live_rows++;
                    }
                }
                // Emptying chat_qso_guid makes link_ended false on the next refresh, so this block
                // runs once for each link.
                chat_qso_guid = "";
                chat_history_qso = "";
                if (reply_target != null)
                {
                    set_reply_target(null);
                }
                // This is marked as loaded so the first-start load below does not replace this
                // list.
                startup_history_loaded = true;
                if (load_chat_history_upon_connection)
                {
                    int wanted_rows = 0;
                    if (datastream_load_history)
                    {
                        wanted_rows = datastream_load_history_rows;
                    }
                    chat_scroll = 0f;
                    chat_scroll_target = 0f;
                    chat_cleared_since = DateTime.MinValue;
                    general_view_rows = wanted_rows + live_rows;
                    chat_history = build_startup_history(general_view_rows);
                    history_changed = true;
                    if (chat_view_callsign == "")
                    {
                        start_chat_intro();
                    }
                }
                else
                {
                    // History is off, so the link's own talk is all there is.
                    chat_history = new List<map_chat_line>(chat_live_lines);
                    // At zero rows, the per-refresh reload below is skipped, so this copy of the
                    // link's talk stays as the history.
                    general_view_rows = 0;
                }
            }
            // This runs once, when general chat is shown before any link has started.
            if (chat_qso_guid == "" && !startup_history_loaded)
            {
                // The datastream shows recent history when the program first starts,
                // so do the same when general chat is selected before any link.
                startup_history_loaded = true;
                if (datastream_load_history)
                {
                    general_view_rows = datastream_load_history_rows;
                    chat_history = build_startup_history(datastream_load_history_rows);
                    history_changed = true;
                    start_chat_intro();
                }
            }
            // Keeps general chat fed with what arrives.
            if (chat_qso_guid == "" && !history_changed && general_view_rows > 0)
            {
                // General chat is fetched again on each refresh to pick up new rows. This is
                // skipped on the refresh that has just built it.
                chat_history = build_startup_history(general_view_rows);
            }
            // Once a connection is confirmed, show the datastream history rows
            // above it, unless a ping is in progress.
            if (chat_history_qso != chat_qso_guid && connected_to_station && connected_to_callsign != "")
            {
                // The link's id is recorded even when loading is skipped during a ping. History is
                // therefore not loaded for this link on a later refresh.
                chat_history_qso = chat_qso_guid;
                if (load_chat_history_upon_connection
                    && !incoming_ping && !outgoing_ping)
                {
                    chat_history = build_chat_history();
                    if (chat_view_callsign == "")
                    {
                        start_chat_intro();
                    }
                }
            }
            // Lines are added to a copy, so chat_history itself is left unchanged.
            List<map_chat_line> live =
                new List<map_chat_line>(chat_history);
            live.AddRange(map_get_chat(chat_qso_guid,
                map_chat_hidden_subtypes));
            // DateTime.MinValue means no clear is in effect. Otherwise only lines at or after the
            // clear time are kept.
            if (chat_cleared_since != DateTime.MinValue)
            {
                List<map_chat_line> shown = new List<map_chat_line>();
                foreach (map_chat_line l in live)
                {
                    if (l.time >= chat_cleared_since)
                    {
                        shown.Add(l);
                    }
                }
                live = shown;
            }
            chat_live_lines = live;
            // While a station view is open, the live lines are still collected but not displayed.
            // Only the count of new incoming messages is updated.
            if (chat_view_callsign != "")
            {
                chat_view_new = count_incoming_since(live, chat_view_since);
            }
            else
            {
                chat_lines = live;
            }
        }

        // Messages from other stations since the given moment.
        private int count_incoming_since(List<map_chat_line> lines, DateTime since)
        {
            int n = 0;
            foreach (map_chat_line l in lines)
            {
                // Only lines of type 1 at or after the given moment are counted.
                if (l.type == 1 && l.time >= since)
                {
                    n++;
                }
            }
            return n;
        }

        private void dot_clicked(string call)
        {
            rail_selected_callsign = call;
            // The row is scrolled into view before the click is handled, so the chosen station's
            // row is on screen.
            reveal_activity_row(call);
            activity_row_clicked(call);      // that chat is now visible in the list
            map.Invalidate();
        }

        // Scrolls the activity list so a station's own row is on screen.
        private void reveal_activity_row(string call)
        {
            // activity_visible_rows stays at 0 until the list has been drawn.
            if (activity_visible_rows <= 0)
            {
                return;                      // nothing has been drawn yet
            }
            // All groups from listed_stations are flattened and put in newest-first order, and the
            // station's position is found in that order.
            List<map_data> rows = System.Linq.Enumerable.ToList(
                System.Linq.Enumerable.OrderByDescending(
                    System.Linq.Enumerable.SelectMany(listed_stations(),
                        s => s), d => d.time));
            int index = rows.FindIndex(d => d.callsign == call);
            if (index < 0)
            {
                return;                      // it dropped off the list
            }
            // The list scrolls only when the row is off screen. For example, with scroll 10 and 8
            // visible rows, index 4 sets the scroll to 4, and index 20 sets it to 13 so the row is
            // last in view.
            if (index < activity_scroll)
            {
                activity_scroll = index;
                sb_activity.last_used = DateTime.UtcNow;
            }
            else if (index >= activity_scroll + activity_visible_rows)
            {
                activity_scroll = index - activity_visible_rows + 1;
                sb_activity.last_used = DateTime.UtcNow;
            }
        }

        /// <summary>Shows a station's chat, or back to yours. The second click
        /// of a double click is ignored, so it cannot switch twice.</summary>
        private void activity_row_clicked(string call)
        {
            // A click counts as a double click when it is on the same call within the system
            // double-click time. The call and time are updated on every click.
            bool double_click = call == row_click_call
                && (DateTime.UtcNow - row_click_time).TotalMilliseconds
                    < System.Windows.Forms.SystemInformation.DoubleClickTime;
            row_click_call = call;
            row_click_time = DateTime.UtcNow;
            if (double_click)
            {
                return;
            }
            // Clicking the linked station shows your own chat.
            if (connected_to_station && is_linked_station(call))
            {
                close_chat_view();
                return;
            }
            if (call == chat_view_callsign)
            {
                close_chat_view();
                return;
            }
            open_chat_view(call);
        }

        private void open_chat_view(string call)
        {
            DateTime now = DateTime.UtcNow;
            chat_view_callsign = call;
            // The station's stored chat replaces what is displayed. refresh_chat keeps collecting
            // the live lines in the background.
            chat_view_lines = build_station_history(call);
            // Truncated to the second, so a message landing in the same second
            // still counts as new.
            chat_view_since = new DateTime(now.Year, now.Month, now.Day,
                now.Hour, now.Minute, now.Second);
            chat_view_new = 0;
            chat_lines = chat_view_lines;
            chat_scroll = 0f;
            chat_scroll_target = 0f;
            start_chat_intro();
            layout_rail();
            invalidate_rail();
        }

        // Back to your own chat with whoever you are connected to.
        private void close_chat_view()
        {
            // This does nothing unless a station view is open. refresh_chat then rebuilds the
            // displayed lines straight away.
            if (chat_view_callsign == "")
            {
                return;
            }
            leave_chat_view();
            refresh_chat();
        }

        /// <summary>
        /// The live lines are restored without a refresh, which is why refresh_chat itself can call
        /// this on a new link.
        /// </summary>
        private void leave_chat_view()
        {
            chat_view_callsign = "";
            chat_view_lines = new List<map_chat_line>();
            chat_view_new = 0;
            chat_lines = chat_live_lines;
            chat_scroll = 0f;
            chat_scroll_target = 0f;
            start_chat_intro();
            layout_rail();
            invalidate_rail();
        }

        // The stored chat with one station, or a note that there is none.
        private List<map_chat_line> build_station_history(string call)
        {
            List<map_chat_line> lines = new List<map_chat_line>();
            // The call without its SSID and the full call are both passed, together with the
            // current link id, and the result is limited to datastream_load_history_rows.
            List<map_chat_line> stored = map_get_chat_history(
                without_ssid(call), call, chat_qso_guid,
                datastream_load_history_rows, map_chat_hidden_subtypes);
            lines.AddRange(stored);
            if (stored.Count == 0)
            {
                string none = text_message_no_previous_chats.Replace(
                    "{{connected_to_callsign}}", call);
                // Dashes and spaces are trimmed from both ends of the note before it becomes an
                // info line.
                lines.Add(history_info_line(none.Trim(new char[] { '-', ' ' })));
            }
            return lines;
        }

        // Your own stored chat with whoever you are connected to, followed by
        // a note saying how much was loaded, or that there was none.
        private List<map_chat_line> build_chat_history()
        {
            List<map_chat_line> lines = new List<map_chat_line>();
            // Both the bare and the full callsign are looked up.
            List<map_chat_line> stored = map_get_chat_history(
                connected_to_callsign, connected_to_fullcallsign, chat_qso_guid,
                datastream_load_history_rows, map_chat_hidden_subtypes);
            lines.AddRange(stored);
            string note;
            // When rows were found, the note fills in both the row limit and the callsign; when
            // none were found, only the callsign.
            if (stored.Count > 0)
            {
                note = text_message_previous_chats_displayed_above.Replace(
                    "{{datastream_load_history_rows}}",
                    datastream_load_history_rows.ToString()).Replace(
                    "{{connected_to_callsign}}", connected_to_callsign);
            }
            else
            {
                note = text_message_no_previous_chats.Replace(
                    "{{connected_to_callsign}}", connected_to_callsign);
            }
            lines.Add(history_info_line(note.Trim(new char[] { '-', ' ' })));
            return lines;
        }

        // True when the chat belonged to a link that is no longer connected
        // and no new link has started.
        private bool link_ended()
        {
            // This is true only when a link's chat is held, no station is connected, and no new
            // link id has appeared.
            if (chat_qso_guid == "")
            {
                return false;
            }
            if (connected_to_station)
            {
                return false;
            }
            if (current_qso_guid != "")
            {
                return false;
            }
            return true;
        }

        // The most recent general-chat rows.
        private List<map_chat_line> build_startup_history(int rows_wanted)
        {
            List<map_chat_line> lines = new List<map_chat_line>();
            // The varac_cluster_enabled setting is passed along with the row count.
            List<map_chat_line> stored = map_get_recent_chat(
                rows_wanted, varac_cluster_enabled, map_chat_hidden_subtypes);
            lines.AddRange(stored);
            return lines;
        }

        private map_chat_line history_info_line(string text)
        {
            map_chat_line line = new map_chat_line();
            // Type 3 marks an info line. Because is_history is true, it is left out when a link's
            // live rows are counted.
            line.type = 3;
            line.text = text;
            line.file_path = "";
            line.is_history = true;
            return line;
        }

        // Logo at its compact header height, with the same inset the header gives it.
        private int logo_compact_w()
        {
            float k = ui_k();
            // When logo_scaled is null, the width falls back to the header height less 8k.
            int target = header_h - (int)(8 * k);
            if (logo_scaled != null)
            {
                target = logo_scaled.Width;
            }
            // The fixed insets add up to 43k around the logo; for example, k 1 and a logo 120 wide
            // give 163.
            return (int)(10 * k + 14 * k + 9 * k + target + 10 * k);
        }

        // The left edge of the header map: either the open legend's width, or
        // clear of the closed legend button plus a compact logo and the title,
        // whichever is further right.
        private int map_left_least()
        {
            float k = ui_k();
            // The closed legend button ends 8 + 36k from the left edge.
            int btn_right = 8 + (int)(36 * k);
            int left_edge = btn_right;
            if (!legend_full.IsEmpty && legend_full.Right > btn_right)
            {
                // The edge moves from the button toward the open legend's right side, scaled by
                // smooth_step of legend_open.
                left_edge = btn_right + (int)((legend_full.Right - btn_right) * smooth_step(legend_open));
            }
            int title_w = rail_big.Height + (int)(8 * k);
            // For example, with k 1, the legend closed and a 163-wide logo, the edge is 44 + 8 +
            // 163 + 8 plus the title width.
            int after_header = left_edge + 8 + logo_compact_w() + 8 + title_w;
            if (chat_at_bottom)
            {
                // With the chat at the bottom, keep at least the chat's width.
                int chat_min = 8 + (int)(320 * k) + 8;
                if (after_header < chat_min)
                {
                    after_header = chat_min;
                }
            }
            return after_header;
        }

        // The most a float panel can be, so there is room between it and the dot rail.
        private float float_panel_most()
        {
            // This leaves 16 pixels left of the rail. If that is less than 320k, for example 284
            // at k 1, the full map width less 16 is used instead.
            float shortest = rail_rect.X - 16;
            if (shortest < 320 * ui_k())
            {
                shortest = map.Width - 16;
            }
            return shortest;
        }

        // The panel's right-hand edge: left of the dot rail, or the map's edge
        // when it would not fit there.
        private float float_panel_right(float w)
        {
            // The panel ends 8 pixels left of the rail. If that would leave less than 8 pixels on
            // its left, it is set against the map's right edge instead; for example, a rail at 400
            // and a width of 500 give 392 - 500 < 8.
            float right = rail_rect.X - 8;
            if (right - w < 8)
            {
                right = map.Width - 8;
            }
            return right;
        }
    }
}
