/*
 * Builds the spoken names, help texts and list items that describe the custom-drawn form to
 * assistive technology. acc_action_name turns action keys into names through map_text, and
 * acc_words turns any other key into words. acc_tile_item, acc_setting_item and acc_add_box each
 * make a single acc_item. acc_add_rows and acc_add_open_list make list rows named "n of count" and
 * take each row's rectangle from hit maps matched by reference. Before adding a list,
 * acc_finish_list gives exactly one row the tab stop, keeping the row remembered in acc_list_row
 * when it is still present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Exact keys are tested first, then keys with a "Prefix|" form, and the first match wins.
        /// A key that matches nothing falls through to the "Close" suffix test, then action_label,
        /// then acc_words.
        /// </summary>
        string acc_action_name(string key)
        {
            if (key == "Connect") return map_text("button_connect", "Connect");
            if (key == "Beacon") return map_text("acc_beacons", "Beacons");
            if (key == "Schedule") return map_text("acc_beacon_schedule", "Beacon schedule");
            if (key == "PingMenu") return map_text("acc_ping_options", "Ping options");
            if (key == "PingGo") return map_text("button_ping", "Ping");
            if (key == "Callout") return map_text("acc_call_out", "Call out");
            if (key == "End callout") return map_text("acc_end_callout", "End the call-out");
            if (key == "PathFinder") return map_text("acc_path_finder", "Path finder");
            if (key == "Change freq") return map_text("acc_change_frequency", "Change frequency");
            if (key == "ReturnCF") return map_text("acc_back_to_calling_freq", "Back to the calling frequency");
            if (key == "QsyReminder") return map_text("acc_qsy_reminder", "Move the link off the calling frequency");
            if (key == "Play") return map_text("acc_games", "Games");
            if (key == "SNR") return map_text("acc_signal_report", "Signal report");
            if (key == "SNRPast") return map_text("acc_earlier_signal_reports", "Earlier signal reports");
            if (key == "LongPath") return map_text("modem_long_path", "Long path");
            if (key == "Canned") return map_text("canned_title", "Canned messages");
            if (key == "ChatSend") return map_text("acc_send_message", "Send message");
            if (key == "AI") return map_text("acc_ai_assistant", "AI assistant");
            if (key == "ChatLive") return map_text("chat_back_to_live", "Back to live chat");
            if (key == "ReplyCancel") return map_text("acc_cancel_reply", "Cancel the reply");
            if (key == "StopSending") return map_text("acc_stop_sending", "Stop sending");
            if (key == "QEditAll") return map_text("acc_edit_waiting", "Edit the waiting messages");
            if (key == "QClearAll") return map_text("acc_remove_waiting", "Remove the waiting messages");
            if (key == "BcastSend") return map_text("acc_send_broadcast", "Send broadcast");
            if (key == "BcastMore") return map_text("acc_broadcast_window", "Broadcast window");
            if (key == "ChatClear") return map_text("acc_clear_message", "Clear message");
            if (key == "BcastClear") return map_text("acc_clear_broadcast", "Clear broadcast");
            if (key == "UndoClear") return map_text("acc_undo_clear", "Undo clear");
            if (key == "ActivityColumns") return map_text("acc_activity_columns", "Activity columns");
            // Only the prefix is tested, so every "PlaceSwap|..." key gets the same name whatever
            // follows the bar.
            if (key.StartsWith("PlaceSwap|")) return map_text("acc_swap_chat_broadcasts", "Swap chat and broadcasts");
            // Both the column and the time keys go to activity_menu_acc_name whole, prefix
            // included.
            if (key.StartsWith("ActCol|")) return activity_menu_acc_name(key);
            if (key.StartsWith("ActTime|")) return activity_menu_acc_name(key);
            if (key == "ActColReset") return map_text("acc_reset_activity_columns", "Reset the Activity columns");
            // The three counters go through acc_with_count, so a zero count leaves only the bare
            // name.
            if (key == "Inbox") return acc_with_count(map_text("pill_vmail", "VMail"), VarAC.mailbox_inbox_notread_count);
            if (key == "Alerts") return acc_with_count(map_text("pill_alerts", "Alerts"), VarAC.alerts_count);
            if (key == "Relay") return acc_with_count(map_text("acc_relay_notifications", "Relay notifications"), VarAC.relay_messages_alert_count);
            if (key == "Log") return map_text("log_title", "Link log");
            if (key == "PSKReporter") return "PSK Reporter";
            if (key == "Mute") return map_text("acc_mute_sounds", "Mute sounds");
            if (key == "PTT") return map_text("cluster_ptt_lock", "PTT lock");
            if (key == "EmComm") return map_text("acc_emcomm_mode", "EmComm mode");
            if (key == "Gps") return "GPS";
            if (key == "Panel") return map_text("acc_modem_panel", "Modem panel");
            if (key == "Bell") return map_text("notif_title", "Notifications");
            if (key == "CheckIn") return map_text("emcomm_button_check_in", "Check-in");
            // Only the part between the first and second bars is used. "AlertTag|A|B" names alert
            // A, and "AlertTag|" names an empty alert.
            if (key.StartsWith("AlertTag|")) return map_text("acc_alert", "Alert {{alert}}").Replace("{{alert}}", key.Split('|')[1]);
            if (key.StartsWith("BDel|")) return map_text("acc_cancel_waiting_broadcast", "Cancel this waiting broadcast");
            if (key.StartsWith("QDel|")) return map_text("acc_remove_waiting_message", "Remove this waiting message");
            // Waiting items from the "QDel|" and "ODel|" lists share one name.
            if (key.StartsWith("ODel|")) return map_text("acc_remove_waiting_message", "Remove this waiting message");
            if (key.StartsWith("Reply|")) return map_text("acc_reply", "Reply");
            // Everything after the prefix, bars included, becomes the slot text.
            if (key.StartsWith("SlotPos|")) return map_text("acc_slot", "Slot {{slot}}").Replace("{{slot}}", key.Substring("SlotPos|".Length));
            if (key == "Modem") return map_text("modem_pill", "Modem");
            if (key == "ModemConn") return map_text("acc_modem_connection", "Modem connection");
            if (key == "ModemSet") return map_text("acc_modem_settings", "Modem settings");
            if (key == "TuneBtn") return map_text("tune_title", "Tune");
            // The raw value follows a space, so "BW|500" reads as "Bandwidth 500" with the default
            // text.
            if (key.StartsWith("BW|")) return map_text("modem_bandwidth", "Bandwidth") + " " + key.Substring("BW|".Length);
            if (key.StartsWith("PLvl|")) return map_text("modem_pactor_level", "Pactor level") + " " + key.Substring("PLvl|".Length);
            if (key == "Clock") return map_text("acc_clock", "Clock");
            if (key == "Emoji") return map_text("tooltip_emoji", "Emoji");
            if (key == "Write VMail") return map_text("acc_write_vmail", "Write a VMail");
            if (key == "VMail|Inbox") return map_text("vmail_inbox", "Inbox");
            if (key == "VMail|Outbox") return map_text("vmail_outbox", "Outbox");
            if (key == "VMail|Parking") return map_text("vmail_parking", "Parking");
            if (key == "LogSave") return map_text("log_button_log", "Log link");
            if (key == "LogClear") return map_text("log_button_clear", "Clear");
            if (key == "LogQSL") return map_text("log_button_qsl", "QSL card");
            // These two keys return the form's current fields as they are, with no lookup.
            if (key == "LogAuto") return log_auto_text;
            if (key == "LogList") return log_list_text;
            if (key.StartsWith("LogNow|")) return map_text("acc_time_now", "Time now");
            if (key.StartsWith("LogPick|")) return map_text("acc_pick_from_list", "Pick from the list");
            if (key == "Services") return map_text("pill_services", "Services");
            // "SvcSet|Email" reads "Email gateway settings" with the defaults. Unknown services
            // use their raw key.
            if (key.StartsWith("SvcSet|")) return map_text("acc_service_settings", "{{name}} settings").Replace("{{name}}", acc_service_name(key.Substring("SvcSet|".Length)));
            if (key.StartsWith("Svc|")) return acc_service_name(key.Substring("Svc|".Length));
            if (key == "Cluster") return map_text("pill_cluster", "Cluster");
            if (key == "ClusterView") return map_text("cluster_open_view", "Open cluster view");
            if (key == "ClusterSet") return map_text("acc_cluster_settings", "Cluster settings");
            if (key == "GpsSwitch") return map_text("acc_gps_switch", "GPS on or off");
            if (key == "GpsLocate") return map_text("gps_show_me", "Show me on the map");
            if (key == "GpsSet") return map_text("acc_gps_settings", "GPS settings");
            if (key == "NotifReadAll") return map_text("notif_mark_all_read", "Mark all read");
            if (key == "NotifClear") return map_text("notif_clear_all", "Clear all");
            if (key.StartsWith("NotifDel|")) return map_text("tooltip_notification_remove", "Remove this notification");
            // An id that find_notification cannot resolve falls through to the later tests instead
            // of returning here.
            if (key.StartsWith("Notif|"))
            {
                map_notification n = find_notification(key.Substring("Notif|".Length));
                if (n != null) return n.title;
            }
            // Check-in and path-finder rows speak their own text after the prefix.
            if (key.StartsWith("CheckinRow|")) return key.Substring("CheckinRow|".Length);
            if (key.StartsWith("PfRow|")) return key.Substring("PfRow|".Length);
            // Any key not handled above that ends in "Close" gets the generic close name.
            if (key.EndsWith("Close")) return map_text("tooltip_close", "Close");
            // A label equal to the key is treated as no label, so the key goes to acc_words
            // instead.
            string label = action_label(key);
            if (label != key) return label;
            return acc_words(key);
        }

        /// <summary>
        /// Only "Email" and "AI" have names. Every other service key is spoken as it stands.
        /// </summary>
        string acc_service_name(string service_key)
        {
            if (service_key == "Email") return map_text("service_email", "Email gateway");
            if (service_key == "AI") return map_text("service_ai", "AI gateway");
            return service_key;
        }

        /// <summary>
        /// A count of zero or below gives the bare name. A count of 3 gives "VMail, 3".
        /// </summary>
        string acc_with_count(string name, int count)
        {
            if (count <= 0) return name;
            return name + ", " + count.ToString();
        }

        /// <summary>
        /// Bars and underscores become spaces. A space goes before each capital that follows a
        /// lower-case letter, and that capital is lowered. "QsyReminder" gives "Qsy reminder" and
        /// "logs_min" gives "logs min".
        /// </summary>
        string acc_words(string key)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < key.Length; i++)
            {
                char ch = key[i];
                if (ch == '|') ch = ' ';
                if (ch == '_') ch = ' ';
                // The test reads the original previous character, so a capital after a bar or
                // underscore gets no extra space. "GPSSet" stays "GPSSet" because no capital in it
                // follows a lower-case letter.
                if (i > 0 && Char.IsUpper(ch) && Char.IsLower(key[i - 1]))
                {
                    b.Append(' ');
                    ch = Char.ToLower(ch);
                }
                b.Append(ch);
            }
            // Trim removes spaces left by a leading or trailing bar or underscore.
            return b.ToString().Trim();
        }

        /// <summary>
        /// Each tooltip source is asked in turn until one returns a non-empty string. If all return
        /// "", the help is empty.
        /// </summary>
        string acc_action_help(string key)
        {
            string t = toggle_tooltip(key);
            if (t == "") t = services_tooltip(key);
            if (t == "") t = cluster_tooltip(key);
            if (t == "") t = gps_tooltip(key);
            if (t == "") t = log_tooltip(key);
            if (t == "") t = slot_tooltip(key);
            // Line breaks become sentence breaks so the help reads as one line.
            t = t.Replace("\n", ". ");
            // The right-click wording is swapped for the menu-key wording, so the help names what
            // a keyboard user presses.
            t = t.Replace(map_text("acc_right_click", "Right click"), map_text("acc_menu_key", "Menu key"));
            return t;
        }

        /// <summary>
        /// Fold keys become drop-down buttons whose Collapsed or Expanded state comes from the
        /// matching *_min field. Other tiles keep the acc_words name unless a line below overrides
        /// it.
        /// </summary>
        acc_item acc_tile_item(string key, Rectangle rect)
        {
            acc_item item = acc_new("tile:" + key, "tile", acc_words(key), rect);
            item.key = key;
            bool fold = true;
            bool collapsed = false;
            if (key == "legend_min") { item.name = map_text("acc_settings_panel", "Settings panel"); collapsed = legend_min; }
            else if (key == "activity_min") { item.name = map_text("acc_activity_list", "Activity list"); collapsed = activity_min; }
            else if (key == "chat_min") { item.name = map_text("tile_chat", "Chat"); collapsed = chat_min; }
            else if (key == "bcast_min") { item.name = map_text("tile_broadcasts", "Broadcasts"); collapsed = bcast_min; }
            else if (key == "logs_min") { item.name = map_text("acc_live_logs", "Live logs"); collapsed = logs_min; }
            else if (key == "rail_min") { item.name = map_text("acc_right_pane", "Right pane"); collapsed = rail_min; }
            else if (Array.IndexOf(section_keys, key) >= 0)
            {
                // The four names are matched by index against section_keys and section_min, so all
                // three must keep the same order. A section_keys entry past the fourth would go
                // out of range here.
                string[] sec_name = new string[] { map_text("acc_section_link", "Link settings section"), map_text("acc_section_emcomm", "EmComm settings section"), map_text("acc_section_map", "Map settings section"), map_text("acc_section_other", "Other settings section") };
                int sec = Array.IndexOf(section_keys, key);
                item.name = sec_name[sec];
                collapsed = section_min[sec];
            }
            else fold = false;
            if (fold)
            {
                item.role = AccessibleRole.ButtonDropDown;
                item.action_name = map_text("acc_action_fold", "Fold or open");
                if (collapsed) item.states = AccessibleStates.Collapsed; else item.states = AccessibleStates.Expanded;
                // Fold tiles return here, so the overrides below never apply to them.
                return item;
            }
            // Any key ending in "_swap" gets the swap name, whichever tile it belongs to.
            if (key.EndsWith("_swap")) item.name = map_text("acc_swap_activity_chat", "Swap Activity and Chat");
            if (key == "chat_newest") item.name = map_text("acc_jump_newest", "Jump to the newest message");
            if (key == "logs_live_app") item.name = map_text("acc_follow_app_log", "Follow the application log");
            if (key == "logs_live_modem") item.name = map_text("acc_follow_modem_log", "Follow the modem log");
            return item;
        }

        /// <summary>
        /// Settings are check buttons. "emcomm:" names are looked up by index in three parallel
        /// arrays, and all other names are looked up in link_settings.
        /// </summary>
        acc_item acc_setting_item(string name, Rectangle rect)
        {
            acc_item item = acc_new("setting:" + name, "setting", acc_words(name), rect);
            item.key = name;
            item.role = AccessibleRole.CheckButton;
            item.action_name = map_text("acc_action_toggle", "Toggle");
            if (name.StartsWith("emcomm:"))
            {
                string key = name.Substring("emcomm:".Length);
                // An unknown emcomm key keeps the acc_words name and gets no help, but its checked
                // state is still read.
                int index = Array.IndexOf(emcomm_setting_keys, key);
                if (index >= 0)
                {
                    item.name = emcomm_setting_texts[index];
                    // Line breaks in tips become spaces here, while acc_action_help turns them
                    // into ". ".
                    item.help = emcomm_setting_tips[index].Replace("\n", " ");
                }
                if (emcomm_setting_on(key)) item.states = AccessibleStates.Checked;
                // The early return keeps emcomm names out of the link_settings search.
                return item;
            }
            // The loop does not stop at a match, so each row with this name is applied in turn. A
            // name with no row keeps the acc_words name and no Checked state.
            foreach (link_setting row in link_settings)
            {
                if (row.name != name) continue;
                item.name = row.text;
                item.help = row.tip.Replace("\n", " ");
                if (row.on) item.states = AccessibleStates.Checked;
                // Unavailable is OR-ed in, so a disabled setting can be Checked as well.
                if (!row.enabled) item.states = item.states | AccessibleStates.Unavailable;
            }
            return item;
        }

        void acc_add_box(List<acc_item> items, Control box)
        {
            // Hidden boxes are left out entirely.
            if (!box.Visible) return;
            // The box rectangle goes from its own client space to screen space and then into map's
            // client space, so it is measured like the other items.
            Rectangle r = map.RectangleToClient(box.RectangleToScreen(box.ClientRectangle));
            acc_item item = acc_new("box:" + box.AccessibleName, "box", box.AccessibleName, r);
            item.data = box;
            item.value = box.Text;
            item.role = AccessibleRole.Text;
            // The empty action name means the box exposes no default action.
            item.action_name = "";
            items.Add(item);
        }

        string acc_status_text()
        {
            // Trailing periods are removed so the additions below can follow after commas.
            string text = acc_status_line.TrimEnd('.');
            // The partner name, duration and encryption are added only while connected, for
            // example "... (name), for 5 minutes, encrypted".
            if (VarAC.connected_to_station)
            {
                if (VarAC.in_qso_with_name != "") text = text + " (" + VarAC.in_qso_with_name + ")";
                text = text + ", " + map_text("acc_for_duration", "for {{time}}").Replace("{{time}}", acc_duration(DateTime.UtcNow - VarAC.qso_starttime));
                if (link_encrypted()) text = text + ", " + map_text("acc_encrypted", "encrypted");
            }
            // The busy note is added whether or not a link is up.
            if (!VarAC.freq_not_busy) text = text + ", " + map_text("acc_frequency_busy", "frequency busy");
            return text;
        }

        /// <summary>
        /// A negative span is clamped to zero. Parts are whole units, truncated: 59.9 s gives "59
        /// seconds", 1 h 5 min gives "1 hour 5 minutes", and 2 h 0 min 40 s gives "2 hours".
        /// </summary>
        string acc_duration(TimeSpan t)
        {
            if (t.TotalSeconds < 0) t = TimeSpan.Zero;
            if (t.TotalSeconds < 60) return map_text("acc_seconds", "{{count}} seconds").Replace("{{count}}", ((int)t.TotalSeconds).ToString());
            if (t.TotalMinutes < 60) { int m = (int)t.TotalMinutes; if (m == 1) return map_text("acc_one_minute", "1 minute"); return map_text("acc_minutes", "{{count}} minutes").Replace("{{count}}", m.ToString()); }
            int h = (int)t.TotalHours;
            string s = map_text("acc_hours", "{{count}} hours").Replace("{{count}}", h.ToString());
            if (h == 1) s = map_text("acc_one_hour", "1 hour");
            // Minutes appear only when the minutes component is non-zero, so seconds never show
            // once an hour has passed.
            if (t.Minutes > 0) s = s + " " + map_text("acc_minutes", "{{count}} minutes").Replace("{{count}}", t.Minutes.ToString());
            return s;
        }

        /// <summary>
        /// A time in the future gives a negative span, which is under 60 seconds, so it reads "just
        /// now".
        /// </summary>
        string acc_ago(DateTime utc)
        {
            TimeSpan d = DateTime.UtcNow - utc;
            if (d.TotalSeconds < 60) return map_text("beacon_age_just_now", "just now");
            if (d.TotalMinutes < 60) { int m = (int)d.TotalMinutes; if (m == 1) return map_text("acc_one_minute_ago", "1 minute ago"); return map_text("acc_minutes_ago", "{{count}} minutes ago").Replace("{{count}}", m.ToString()); }
            // Hours are used up to 48, so 47 h reads "47 hours ago" and 50 h reads "2 days ago".
            if (d.TotalHours < 48) { int h = (int)d.TotalHours; if (h == 1) return map_text("acc_one_hour_ago", "1 hour ago"); return map_text("acc_hours_ago", "{{count}} hours ago").Replace("{{count}}", h.ToString()); }
            return map_text("beacon_age_days", "{{days}} days ago").Replace("{{days}}", ((int)d.TotalDays).ToString());
        }

        /// <summary>
        /// Each of the three lists is added only while its panel shows: activity when rows are
        /// visible, chat when chat_rect has height, and broadcasts while bcast_open is above zero.
        /// </summary>
        void acc_add_rows(List<acc_item> items)
        {
            if (activity_visible_rows > 0)
            {
                // The list area excludes the header band at the top of the block.
                Rectangle area = new Rectangle(activity_block.X, activity_block.Y + header_h + header_gap, activity_block.Width, activity_block.Height - header_h - header_gap);
                // Station groups are flattened into one list, newest first, so row 1 is the most
                // recent.
                List<map_data> shown = listed_stations().SelectMany(s => s).OrderByDescending(d => d.time).ToList();
                List<acc_item> list = new List<acc_item>();
                for (int i = 0; i < shown.Count; i++)
                {
                    map_data d = shown[i];
                    // Callsign, type and instance form the row key that acc_current_row matches
                    // against the remembered row.
                    string key = d.callsign + "|" + d.type + "|" + d.instance;
                    acc_item item = acc_row("activity", key, acc_station_text(d), i, shown.Count, area);
                    item.data = d;
                    item.action_name = map_text("button_connect", "Connect");
                    // The drawn rectangle is found by matching the reference. Rows that were not
                    // drawn keep the empty rectangle from acc_row, and if several entries match,
                    // the last one wins.
                    foreach (KeyValuePair<Rectangle, map_data> h in rail_row_entries)
                    {
                        if (h.Value == d) item.rect = h.Key;
                    }
                    list.Add(item);
                }
                // With no remembered row, focus starts on the newest station.
                acc_finish_list(items, list, "activity", map_text("acc_activity_empty", "Activity list, empty"), area, 0);
            }
            if (chat_rect.Height > 0)
            {
                List<acc_item> list = new List<acc_item>();
                for (int i = 0; i < chat_lines.Count; i++)
                {
                    map_chat_line line = chat_lines[i];
                    // Time ticks, type and text together identify a chat line between rebuilds.
                    string key = line.time.Ticks.ToString() + "|" + line.type.ToString() + "|" + line.text;
                    acc_item item = acc_row("chat", key, acc_chat_text(line), i, chat_lines.Count, chat_rect);
                    item.data = line;
                    item.action_name = map_text("acc_action_open", "Open");
                    foreach (KeyValuePair<Rectangle, map_chat_line> h in chat_line_hits)
                    {
                        if (h.Value == line) item.rect = h.Key;
                    }
                    list.Add(item);
                }
                // Chat starts at its last line. When the list is empty, the -1 start is never used
                // because acc_finish_list adds the placeholder first.
                acc_finish_list(items, list, "chat", map_text("acc_chat_empty", "Chat, empty"), chat_rect, chat_lines.Count - 1);
            }
            if (bcast_open > 0f)
            {
                Rectangle area = new Rectangle(bcast_rect.X, bcast_rect.Y + header_h + header_gap, bcast_rect.Width, bcast_rect.Height - header_h - header_gap);
                List<bcast_row> shown = broadcast_rows();
                List<acc_item> list = new List<acc_item>();
                for (int i = 0; i < shown.Count; i++)
                {
                    bcast_row d = shown[i];
                    string key = d.time + "|" + d.text;
                    // Rows with a source are keyed by its guid, time and text. Rows without one
                    // fall back to their displayed time and text.
                    if (d.source != null) key = d.source.guid + "|" + d.source.time.Ticks.ToString() + "|" + d.source.text;
                    acc_item item = acc_row("bcast", key, acc_bcast_text(d), i, shown.Count, area);
                    item.data = d;
                    item.action_name = map_text("acc_action_open", "Open");
                    foreach (KeyValuePair<Rectangle, map_broadcast> h in bcast_row_hits)
                    {
                        // Only rows with a source can get a drawn rectangle. The rest keep the
                        // empty one.
                        if (d.source != null && h.Value == d.source) item.rect = h.Key;
                    }
                    list.Add(item);
                }
                acc_finish_list(items, list, "bcast", map_text("acc_broadcasts_empty", "Broadcasts, empty"), area, 0);
            }
        }

        /// <summary>
        /// Row number is 0-based and spoken 1-based, so number 2 of 10 reads "3 of 10". The
        /// rectangle stays empty, and place and region describe the whole list area.
        /// </summary>
        acc_item acc_row(string list, string row_key, string text, int number, int count, Rectangle area)
        {
            string row = map_text("acc_n_of_count", "{{n}} of {{count}}").Replace("{{n}}", (number + 1).ToString()).Replace("{{count}}", count.ToString());
            acc_item item = acc_new("row:" + list + ":" + row_key, "row", text + ", " + row, Rectangle.Empty);
            item.key = list;
            item.row_key = row_key;
            item.number = number;
            item.place = area;
            item.region = acc_region(area);
            item.role = AccessibleRole.ListItem;
            item.states = AccessibleStates.Selectable;
            // Rows start out of the tab order. acc_finish_list picks the one that takes it.
            item.tab_stop = false;
            return item;
        }

        /// <summary>
        /// An empty list becomes one placeholder with the List role that covers the area. Otherwise
        /// exactly one row gets the tab stop and the Selected state before all rows are added.
        /// </summary>
        void acc_finish_list(List<acc_item> items, List<acc_item> list, string name, string empty_text, Rectangle area, int start)
        {
            if (list.Count == 0)
            {
                acc_item item = acc_new("row:" + name + ":", "empty", empty_text, area);
                item.key = name;
                item.role = AccessibleRole.List;
                item.action_name = "";
                items.Add(item);
                return;
            }
            int current = acc_current_row(list, name, start);
            list[current].tab_stop = true;
            list[current].states = list[current].states | AccessibleStates.Selected;
            items.AddRange(list);
        }

        /// <summary>
        /// The row remembered for this list is used while its key is still present. Otherwise the
        /// start index is clamped into range. The list must not be empty, or the clamp returns -1.
        /// </summary>
        int acc_current_row(List<acc_item> list, string name, int start)
        {
            string key;
            if (acc_list_row.TryGetValue(name, out key))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].row_key == key) return i;
                }
            }
            if (start < 0) start = 0;
            if (start >= list.Count) start = list.Count - 1;
            return start;
        }

        /// <summary>
        /// Parts follow a fixed order: callsign, type label, band, signal, age, grid, slot, then
        /// flags. An SNR of "-12" adds "signal -12 dB", while an SNR that does not parse as a whole
        /// number adds nothing.
        /// </summary>
        string acc_station_text(map_data d)
        {
            string text = d.callsign;
            string type = d.type;
            // Types missing from type_label are spoken by their raw code.
            if (type_label.ContainsKey(d.type)) type = type_label[d.type];
            text = text + ", " + type;
            if (d.band != "") text = text + ", " + d.band;
            int snr;
            if (Int32.TryParse(d.snr, out snr)) text = text + ", " + map_text("acc_signal", "signal {{snr}} dB").Replace("{{snr}}", snr.ToString());
            text = text + ", " + acc_ago(d.time);
            if (d.locator != "") text = text + ", " + map_text("acc_grid", "grid {{locator}}").Replace("{{locator}}", d.locator);
            // The slot is added only for CQ entries.
            if (d.type == "CQ" && !string.IsNullOrEmpty(d.slot)) text = text + ", " + map_text("acc_slot", "Slot {{slot}}").Replace("{{slot}}", d.slot);
            if (is_new_station(d.callsign)) text = text + ", " + map_text("acc_new_station", "new station");
            Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> alert = activity_alert(d);
            if (alert != null) text = text + ", " + map_text("acc_alert", "Alert {{alert}}").Replace("{{alert}}", alert.Item1);
            if (d.emcomm) text += ", EmComm";
            if (d.is_email_gateway) text = text + ", " + map_text("service_email", "Email gateway");
            if (d.is_ai_gateway) text = text + ", " + map_text("service_ai", "AI gateway");
            if (d.is_bbs) text += ", BBS";
            if (d.is_scanning) text = text + ", " + map_text("acc_scanning", "scanning");
            // Only the codes "1", "2" and "3" add a diploma. Any other value adds nothing.
            if (d.diploma == "1") text = text + ", " + map_text("acc_academy_master", "Academy Master");
            if (d.diploma == "2") text = text + ", " + map_text("acc_academy_elite", "Academy Elite");
            if (d.diploma == "3") text = text + ", " + map_text("acc_academy_elite_emcomm", "Academy Elite and EmComm Specialist");
            return text;
        }

        string acc_chat_text(map_chat_line l)
        {
            string body = "";
            if (l.text != null) body = shown_text(translation_key(l), l.text);
            if (body == null) body = "";
            body = body.Trim();
            // Type 3 lines return only their body, with the box-drawing dashes and spaces trimmed
            // from both ends.
            if (l.type == 3)
            {
                return body.Trim('─', ' ');
            }
            string who = bubble_caption(l);
            // Type 2 lines are always spoken as "You", whatever bubble_caption returned.
            if (l.type == 2) who = map_text("acc_you", "You");
            if (who == "") who = map_text("acc_message", "Message");
            string text;
            if (!string.IsNullOrEmpty(l.file_path))
            {
                // Only the file name is spoken, with the folder path removed.
                text = map_text("acc_sent_a_file", "{{who}} sent a file, {{file}}").Replace("{{who}}", who).Replace("{{file}}", Path.GetFileName(l.file_path));
                if (body != "") text = text + ", " + body;
            }
            else text = who + ": " + body;
            // The reply quote goes after the main text and any file part.
            if (!string.IsNullOrEmpty(l.reply_text)) text = text + ", " + map_text("acc_in_reply_to", "in reply to {{callsign}}").Replace("{{callsign}}", l.reply_callsign) + ": " + l.reply_text;
            if (l.reaction_id == 1) text = text + ", " + map_text("acc_liked", "liked");
            if (l.is_history) text = text + ", " + map_text("acc_earlier_chat", "earlier chat");
            return text;
        }

        /// <summary>
        /// The arrow becomes the word "to". Sending and waiting rows return early, and rows without
        /// a source return the plain text. Other rows add time, band, signal and alert.
        /// </summary>
        string acc_bcast_text(bcast_row r)
        {
            string text = r.text.Replace("→", map_text("acc_to", "to")).TrimEnd('.').Trim();
            if (r.time == "TX") return map_text("acc_sending_now", "Sending now: {{text}}").Replace("{{text}}", text);
            if (r.queued_item != null) return map_text("acc_waiting_to_send", "Waiting to send: {{text}}").Replace("{{text}}", text);
            if (r.source == null) return text;
            text = text + ", " + map_text("acc_at_time", "at {{time}}").Replace("{{time}}", r.time);
            if (r.source.band != "") text = text + ", " + r.source.band;
            string snr = bcast_snr_text(r.source);
            // The template adds its own "dB", so a bcast_snr_text of "-7 dB" is cut to "-7" first.
            if (snr != "") text = text + ", " + map_text("acc_signal", "signal {{snr}} dB").Replace("{{snr}}", snr.Replace("dB", "").Trim());
            // The decoded text, sender and receiver are matched as alert kind 3. Only the alert
            // name, Item1, is spoken.
            Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> alert = alert_match(3, new string[] { VarAC.desanitize_text(r.source.text), r.source.from, r.source.to });
            if (alert != null) text = text + ", " + map_text("acc_alert", "Alert {{alert}}").Replace("{{alert}}", alert.Item1);
            return text;
        }

        /// <summary>
        /// The open drop-down list and the frequency menu each add their rows to region 7. Neither
        /// passes through acc_finish_list, so no row here gets the tab stop.
        /// </summary>
        void acc_add_open_list(List<acc_item> items)
        {
            if (pick_shown && pick_combo != null)
            {
                Rectangle area = pick_full_rect();
                int count = pick_combo.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    string text = pick_item_text(pick_combo, pick_combo.Items[i]);
                    string pos = map_text("acc_n_of_count", "{{n}} of {{count}}").Replace("{{n}}", (i + 1).ToString()).Replace("{{count}}", count.ToString());
                    acc_item item = acc_new("pick:" + i.ToString(), "pick", text + ", " + pos, Rectangle.Empty);
                    item.number = i;
                    item.place = area;
                    item.region = 7;
                    item.role = AccessibleRole.ListItem;
                    item.action_name = map_text("acc_action_choose", "Choose");
                    item.states = AccessibleStates.Selectable;
                    // The selected state follows the combo's SelectedIndex, not any remembered
                    // row.
                    if (i == pick_combo.SelectedIndex) item.states = item.states | AccessibleStates.Selected;
                    item.tab_stop = false;
                    foreach (KeyValuePair<Rectangle, int> h in pick_hits)
                    {
                        if (h.Value == i) item.rect = h.Key;
                    }
                    items.Add(item);
                }
            }
            // Rows with a negative index are left out of both the count and the numbering. Indices
            // -1, 0, 1, -1, 2 give three rows spoken "1 of 3" to "3 of 3".
            if (freq_menu_shown)
            {
                Rectangle area = freq_menu_full_rect();
                int count = 0;
                foreach (freq_menu_row row in freq_menu_rows)
                {
                    if (row.index >= 0) count++;
                }
                int number = 0;
                foreach (freq_menu_row row in freq_menu_rows)
                {
                    if (row.index < 0) continue;
                    string text = row.label;
                    if (row.note != "") text = text + ", " + row.note;
                    // A row is marked current when its frequency equals VarAC.current_freq.
                    if (row.freq == VarAC.current_freq) text = text + ", " + map_text("acc_current", "current");
                    string pos = map_text("acc_n_of_count", "{{n}} of {{count}}").Replace("{{n}}", (number + 1).ToString()).Replace("{{count}}", count.ToString());
                    acc_item item = acc_new("freq_row:" + row.index.ToString(), "freq_row", text + ", " + pos, Rectangle.Empty);
                    // The key holds the menu index, not the position, so it still matches
                    // freq_menu_hits when rows are skipped.
                    item.key = row.index.ToString();
                    item.number = number;
                    item.place = area;
                    item.region = 7;
                    item.role = AccessibleRole.ListItem;
                    item.action_name = map_text("acc_action_choose", "Choose");
                    item.states = AccessibleStates.Selectable;
                    item.tab_stop = false;
                    foreach (KeyValuePair<Rectangle, int> h in freq_menu_hits)
                    {
                        if (h.Value == row.index) item.rect = h.Key;
                    }
                    items.Add(item);
                    number++;
                }
            }
        }
    }
}
