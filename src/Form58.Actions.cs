/*
 * Turns the map window's on-screen controls into behaviour: each control is identified by a key
 * string, and the same key drives both its hover text and its click. toggle_tooltip builds the
 * hover text for a key from live program state. map_action_click runs the click: it checks the
 * user's edition, tries the local map handlers in turn, and otherwise posts the action to the main
 * VarAC form through BeginInvoke, adding the map's center point where the receiving window needs a
 * position. Keys such as "Reply|", "BW|" or "CheckinRow|" carry data after the bar, which the
 * handlers cut off with Substring. The VMail compose and upgrade windows each open on a new STA
 * thread of their own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Threading;

namespace VarAC
{
    public partial class Form58: Form
    {
        /// <summary>
        /// Returns the hover text for a map control key, or "" when the key has none. Each text
        /// goes to map_text with a text key and its English wording. Exact keys are compared with
        /// ==, and payload keys are matched by their prefix with StartsWith. The tests run in order
        /// and the first match wins, so the delegated helper tooltips further down are only
        /// consulted for keys not matched above them.
        /// </summary>
        string toggle_tooltip(string key)
        {
            // The Inbox control gets an empty text, the same result as an unknown key.
            if (key == "Inbox")
            {
                return "";
            }
            if (key == "Alerts")
            {
                return map_text("tooltip_alert_center", "Open the alert center");
            }
            if (key == "Relay")
            {
                return map_text("tooltip_relay_notifications", "Open the relay notifications");
            }
            if (key == "Panel")
            {
                // The wording follows the current state, so the tooltip always describes what the
                // next click will do: close the panel if it is open, open it if not.
                if (VarAC.pactor_modem_panel_form_is_open)
                {
                    return map_text("tooltip_close_virtual_panel", "Close the modem's virtual panel");
                }
                return map_text("tooltip_open_virtual_panel", "Open the modem's virtual panel");
            }
            if (key == "Mute")
            {
                if (VarAC.mute_all_sounds)
                {
                    return map_text("tooltip_sounds_muted", "Sounds are muted. Click to turn them back on");
                }
                return map_text("tooltip_mute_sounds", "Mute all sounds, including narration");
            }
            if (key == "PTT")
            {
                // The cluster lock is tested before the user's own PTT switch, so while another
                // instance is on the air the lock text is shown whatever disable_ptt holds.
                if (VarAC.varac_cluster_instance_is_busy)
                {
                    return map_text("tooltip_ptt_cluster_busy", "Another instance of the cluster is on the air,\nso this one's PTT is locked until it's done");
                }
                if (VarAC.disable_ptt)
                {
                    return map_text("tooltip_ptt_disabled", "PTT is DISABLED: nothing will transmit\n(no beacons, call-outs, connects or messages).\nClick to enable the PTT again");
                }
                return map_text("tooltip_ptt_disable", "Disable the PTT: listen only, nothing will transmit");
            }
            if (key == "QsyReminder")
            {
                return map_text("tooltip_qsy_reminder", "This is a calling frequency, kept free for calls.\nClick to move the link to another frequency,\nor it will be closed when the time runs out");
            }
            if (key == "ReturnCF")
            {
                return map_text("tooltip_return_calling_freq", "Go back to the calling frequency now\n(stops waiting on this slot)");
            }
            if (key == "Beacon")
            {
                return map_text("tooltip_beacon", "Click: start / stop beacons\nRight click: send one beacon now");
            }
            // Prefix test: "Reply|" keys carry a chat line id after the bar, and every reply icon
            // gets the same text. "ReplyCancel" has no bar, so it is not caught here.
            if (key.StartsWith("Reply|"))
            {
                return map_text("tooltip_reply", "Reply to this message");
            }
            if (key == "ReplyCancel")
            {
                return map_text("tooltip_reply_cancel", "Cancel the reply (Esc)");
            }
            if (key == "ChatLive")
            {
                return map_text("tooltip_back_to_live_chat", "Back to the live chat (Esc)");
            }
            if (key == "SNR")
            {
                return snr_tooltip();
            }
            if (key == "SNRPast")
            {
                // Without the link performance analyzer the text points to the edition details
                // instead; the click on this key is stopped by feature_allowed.
                if (!VarAC.feature_link_performance_analyzer)
                {
                    return map_text("tooltip_past_snr_not_included", "Past SNR isn't included in your edition (click for details)");
                }
                // Example: connected to ABC with qso_log_band "20m" gives "Past SNR with ABC on
                // 20m", then a newline and the details line. With an empty band the " on …" part
                // is left out.
                string past_tip = map_text("tooltip_past_snr_with", "Past SNR with {{callsign}}").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
                if (!string.IsNullOrEmpty(VarAC.qso_log_band))
                {
                    past_tip += " " + map_text("tooltip_past_snr_on_band", "on {{band}}").Replace("{{band}}", VarAC.qso_log_band);
                }
                return past_tip + "\n" + map_text("tooltip_past_snr_details", "How every earlier link with this station went");
            }
            if (key == "Bell")
            {
                // One new item gets the singular wording, more than one gets the count, and zero
                // or less falls through to the plain "Notifications".
                if (notif_new_count == 1)
                {
                    return map_text("tooltip_notifications_one_new", "Notifications: 1 new");
                }
                if (notif_new_count > 1)
                {
                    return map_text("tooltip_notifications_new", "Notifications: {{count}} new").Replace("{{count}}", notif_new_count.ToString());
                }
                return map_text("tooltip_notifications", "Notifications");
            }
            if (key == "Modem")
            {
                // The modem name appears in both texts. Only the second line changes, depending on
                // whether modem_live reports a connection.
                if (!modem_live())
                {
                    return map_text("tooltip_modem_offline", "Modem: {{modem}}, not connected\nClick to connect it").Replace("{{modem}}", modem_name());
                }
                return map_text("tooltip_modem", "Modem: {{modem}}\nClick for its connection, settings and TUNE").Replace("{{modem}}", modem_name());
            }
            if (key == "ModemConn")
            {
                return modem_connection_tooltip();
            }
            if (key.StartsWith("SlotPos|"))
            {
                return slot_tooltip(key);
            }
            if (key == "PingMenu")
            {
                return map_text("tooltip_ping_menu", "More ways to call: Ping");
            }
            if (key == "PingGo")
            {
                // Uses the connect box as typed, trimmed and upper-cased. An empty box gives a
                // prompt instead of a Ping text with an empty callsign.
                string pt = tb_connect.Text.Trim().ToUpper();
                if (pt == "")
                {
                    return map_text("tooltip_ping_no_callsign", "Type a callsign first, then Ping it");
                }
                return map_text("tooltip_ping", "Ping {{callsign}}: does it hear you? A short call, no link.\nThe answer shows as a notice").Replace("{{callsign}}", pt);
            }
            if (key == "ModemSet")
            {
                if (VarAC.main_modem_type == "PACTOR")
                {
                    return map_text("tooltip_modem_settings_pactor", "All the Pactor settings, in Settings on its Pactor tab");
                }
                return map_text("tooltip_modem_settings_vara", "All the VARA settings, in Settings on its VARA tab");
            }
            // The bandwidth value after "BW|" doesn't matter here: every bandwidth choice shares
            // one explanation.
            if (key.StartsWith("BW|"))
            {
                return map_text("tooltip_vara_bandwidth", "VARA bandwidth. 500 Hz is the standard: call-outs and beacons\nin a wider one won't be heard, and it's not allowed on calling frequencies");
            }
            if (key.StartsWith("PLvl|"))
            {
                // While linked, the text warns that choosing a level reconnects the link.
                if (VarAC.connected_to_station)
                {
                    return map_text("tooltip_pactor_level_linked", "The highest Pactor level the link may use.\nChanging it now reconnects the link at the new level");
                }
                return map_text("tooltip_pactor_level", "The highest Pactor level the link may use");
            }
            if (key == "LongPath")
            {
                return map_text("tooltip_long_path", "Long path: for a link the long way around the globe.\nSet it before connecting");
            }
            if (key == "TuneClose")
            {
                return map_text("tooltip_close_esc", "Close (Esc)");
            }
            if (key == "CheckIn")
            {
                return map_text("tooltip_check_in", "Check-in: ask every EmComm station on this frequency\nto answer with a beacon. The answers are listed here");
            }
            if (key == "CheckinClose")
            {
                return map_text("tooltip_check_in_close", "Close the roll call");
            }
            if (key.StartsWith("CheckinRow|"))
            {
                // The callsign is everything after the prefix, e.g. "CheckinRow|ABC" gives "ABC".
                // The path finder rows below use the same text key.
                return map_text("tooltip_pick_station", "Pick {{callsign}}: its row, its dot and its chat")
                    .Replace("{{callsign}}", key.Substring("CheckinRow|".Length));
            }
            if (key == "PfClose")
            {
                return map_text("tooltip_path_finder_close", "Close the path finder (its paths go off the map)");
            }
            if (key.StartsWith("PfRow|"))
            {
                return map_text("tooltip_pick_station", "Pick {{callsign}}: its row, its dot and its chat")
                    .Replace("{{callsign}}", key.Substring("PfRow|".Length));
            }
            if (key == "EmComm")
            {
                if (emcomm_mode())
                {
                    // While EmComm is on, the text names the mode a click will return to, taken
                    // from the saved MapModeBeforeEmcomm entry.
                    string back = MyIni.Read("MapModeBeforeEmcomm", "OTHER");
                    // An empty saved mode, or one that is EmComm itself, is shown as Simple, so
                    // the tooltip never offers to go back to EmComm.
                    if (back == "") back = "Simple";
                    if (back == "EmComm") back = "Simple";
                    return map_text("tooltip_emcomm_on", "EmComm mode is ON (emergency communications).\nClick to go back to {{mode}} mode")
                        .Replace("{{mode}}", mode_name(back));
                }
                return map_text("tooltip_emcomm_off", "EmComm mode: emergency communications.\nYour beacons are marked as EmComm, VMail goes out urgent\nand check-in requests are answered. Click to switch it on");
            }
            if (key == "StopSending")
            {
                return map_text("tooltip_stop_sending", "Stop sending this message now");
            }
            // Queued chat messages ("QDel|") and outbox items ("ODel|") share one text. The click
            // side tells them apart through the flag it passes to remove_queued_message.
            if (key.StartsWith("QDel|"))
            {
                return map_text("tooltip_queue_remove", "Remove from the queue: it won't be sent");
            }
            if (key.StartsWith("ODel|"))
            {
                return map_text("tooltip_queue_remove", "Remove from the queue: it won't be sent");
            }
            if (key == "QEditAll")
            {
                return map_text("tooltip_queue_edit_all", "Take the waiting messages back into the typing box, to change them");
            }
            if (key == "QClearAll")
            {
                return map_text("tooltip_queue_clear_all", "Remove the waiting messages: they won't be sent");
            }
            if (key.StartsWith("BDel|"))
            {
                return map_text("tooltip_broadcast_queue_remove", "Remove this broadcast from the queue: it won't be sent");
            }
            if (key == "Callout")
            {
                if (VarAC.skip_cq_slot_selector)
                {
                    return map_text("tooltip_callout_now", "Call-out: invite any station to link with you\nA standard call-out goes out right away");
                }
                return map_text("tooltip_callout", "Call-out: invite any station to link with you\nYou pick the slot and the call-out type first");
            }
            if (key == "End callout")
            {
                return map_text("tooltip_end_callout", "Stop the call-out now");
            }
            // Log, services, cluster and GPS keys are answered by their own helpers, tried in this
            // order. A helper's "" means the key isn't its own, and the search moves on to the
            // next test.
            string log_tip = log_tooltip(key);
            if (log_tip != "")
            {
                return log_tip;
            }
            string services_tip = services_tooltip(key);
            if (services_tip != "")
            {
                return services_tip;
            }
            string cluster_tip = cluster_tooltip(key);
            if (cluster_tip != "")
            {
                return cluster_tip;
            }
            string gps_tip = gps_tooltip(key);
            if (gps_tip != "")
            {
                return gps_tip;
            }
            if (key.StartsWith("AlertTag|"))
            {
                // Split on '|' keeps only the piece after the first bar, so an alert name
                // containing a bar would be cut short. A key with the prefix always has at least
                // two pieces, so index 1 exists.
                string[] alert_tag_part = key.Split('|');
                return map_text("tooltip_alert_tag", "Alert: {{alert}}\nClick to open the Alert center")
                    .Replace("{{alert}}", alert_tag_part[1]);
            }
            if (key == "Clock")
            {
                return clock_tooltip();
            }
            if (key == "PSKReporter")
            {
                return map_text("tooltip_pskreporter", "PSK Reporter: where your signal was heard\nOpens its map for {{callsign}} in your browser").Replace("{{callsign}}", VarAC.mycallsign);
            }
            if (key == "Play")
            {
                return map_text("tooltip_hamplay", "HAM-PLAY: play a game with {{callsign}}\nTic-Tac-Toe and more, move by move over the link").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
            }
            if (key == "PathFinder")
            {
                // without_ssid is applied to the typed callsign before it is named here, and an
                // empty box switches to the general path finder text.
                string pf_typed = without_ssid(tb_connect.Text.Trim().ToUpper());
                if (pf_typed != "")
                {
                    return map_text("tooltip_path_finder_typed", "Find a path to {{callsign}}: ask which stations hear it\nThe answers show on the map as they come in")
                        .Replace("{{callsign}}", pf_typed);
                }
                return map_text("tooltip_path_finder", "Path finder: find which stations hear a station\nType its callsign in the box to ask right away, or click to choose one");
            }
            if (key == "Write VMail")
            {
                // Same recipient rule as the click: the typed callsign if there is one, otherwise
                // the station of the chat being viewed.
                string to = write_vmail_to();
                if (to != "")
                {
                    return map_text("tooltip_write_vmail_to", "Write a VMail to {{callsign}}\nIt waits in your outbox until it can be delivered")
                        .Replace("{{callsign}}", to);
                }
                return map_text("tooltip_write_vmail", "Write a VMail\nIt waits in your outbox until it can be delivered");
            }
            if (key == "TuneBtn")
            {
                return tune_button_tooltip();
            }
            if (key == "NotifReadAll")
            {
                return map_text("tooltip_notifications_read_all", "Mark every notification as read");
            }
            if (key == "NotifClear")
            {
                return map_text("tooltip_notifications_clear", "Remove all the notifications");
            }
            if (key.StartsWith("NotifDel|"))
            {
                return map_text("tooltip_notification_remove", "Remove this notification");
            }
            // Checked after "NotifDel|". A delete key could not match this prefix anyway, because
            // the character after "Notif" differs.
            if (key.StartsWith("Notif|"))
            {
                return notification_tooltip(key.Substring("Notif|".Length));
            }
            if (key == "AI")
            {
                // The text follows the toggle flipped by the AI click and names the connected
                // station.
                if (VarAC.ai_reply_mode)
                {
                    return map_text("tooltip_ai_mode_on", "AI mode is ON: your messages go to {{callsign}}'s AI gateway as questions.\nClick to turn AI mode off").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
                }
                return map_text("tooltip_ai_mode", "AI mode: ask {{callsign}}'s AI gateway.\nWhile it's on, every message you send goes to the AI").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
            }
            if (key == "ChatSend")
            {
                return map_text("tooltip_chat_send", "Send (Ctrl+Enter)");
            }
            if (key == "Emoji")
            {
                return map_text("tooltip_emoji", "Emoji");
            }
            if (key == "BcastSend")
            {
                return map_text("tooltip_broadcast_send", "Send the broadcast (Ctrl+Enter)");
            }
            if (key == "BcastMore")
            {
                return map_text("tooltip_broadcast_more", "Open the full broadcast window\nTo, Via, SNR report, QSY and more");
            }
            if (key == "ChatClear")
            {
                return map_text("tooltip_chat_clear", "Clear the message");
            }
            if (key == "BcastClear")
            {
                return map_text("tooltip_broadcast_clear", "Clear the broadcast");
            }
            if (key == "UndoClear")
            {
                return map_text("tooltip_undo_clear", "Put the cleared text back");
            }
            if (key == "ActivityColumns")
            {
                return map_text("tooltip_activity_columns", "Choose the columns");
            }
            if (key.StartsWith("PlaceSwap|"))
            {
                return map_text("tooltip_place_swap", "Swap the chat and the broadcasts\n(the side panel and the strip along the bottom)");
            }
            if (key == "Canned")
            {
                // An empty canned message dictionary switches to a hint about adding some;
                // otherwise the text lists the keyboard shortcuts.
                if (VarAC.dictionary_canned_messages.Count == 0)
                {
                    return map_text("tooltip_canned_empty", "Canned messages, gestures and details\nNo canned messages yet: open it and click Edit… to add some");
                }
                return map_text("tooltip_canned", "Canned messages, gestures and details\nTip: type / in the message box to find a canned message\nF1–F12 in the message box: your first 12 canned messages");
            }
            if (key == "Schedule")
            {
                // Reasons are checked from the most basic up: edition, then rig control, then
                // whether any list exists. Only the first that fails is reported.
                if (!VarAC.feature_frequency_scheduler)
                {
                    return map_text("tooltip_scheduler_not_included", "The frequency scheduler isn't part of your edition");
                }
                if (!schedule_available())
                {
                    return map_text("tooltip_scheduler_no_rig_control", "Needs the radio's frequency control (rig control).\nClick for where to set it up");
                }
                // Either the parking schedule or the scanner list is enough. With neither, the
                // text says no list is set up.
                bool any_list = false;
                if (VarAC.hashtable_parking_schedule.Count > 0) any_list = true;
                if (VarAC.frequency_scanner_list.Count > 0) any_list = true;
                if (!any_list)
                {
                    return map_text("tooltip_scheduler_no_list", "No frequency list is set up yet.\nClick for where to set one up");
                }
                string tip = map_text("tooltip_scheduler", "Click: Off \u2192 Scheduler \u2192 Scanner \u2192 ALE");
                // Any exception while building the list text is ignored, and the plain cycle text
                // is returned, so hovering never fails on the list.
                try
                {
                    string list_text = VarAC.get_frequency_scheduler_list(VarAC.frequency_scheduler_scanner_status);
                    if (list_text != "")
                    {
                        tip += "\n\n" + list_text.TrimEnd();
                    }
                }
                catch (Exception)
                {
                }
                return tip;
            }
            // Keys matched nowhere above get "", the same "nothing to show" answer the helper
            // tooltips give.
            return "";
        }
        /// <summary>
        /// Recipient for a new VMail: a non-empty connect box wins, upper-cased; otherwise it is
        /// chat_view_callsign, returned as stored.
        /// </summary>
        string write_vmail_to()
        {
            string typed = tb_connect.Text.Trim().ToUpper();
            if (typed != "") return typed;
            return chat_view_callsign;
        }
        /// <summary>
        /// Opens the VMail compose window on a new thread so it runs its own message loop next to
        /// the map. The thread is stored in VarAC.send_vmail_thread, and each call replaces the
        /// stored reference.
        /// </summary>
        void open_send_vmail(string to_callsign, int center_x, int center_y)
        {
            VarAC.send_vmail_thread = new System.Threading.Thread(() =>
            {
                // Logs unhandled UI exceptions raised while the compose window runs, instead of
                // letting them go unreported.
                Application.ThreadException += new ThreadExceptionEventHandler(
                    (s, ex) => { VarAC.write_log("FATAL Send VMail form exception: " + ex.Exception.ToString()); });
                // The window is placed at fixed offsets from the map center passed in by the
                // caller, and it is kept on top.
                VarAC.run_window(() => { Form12 dd = new Form12(to_callsign, VarAC.myfullcallsign, VarAC.spell_check,
                    center_x - 307, center_y - 219, "", false, VarAC.linux_compatible_mode, "",
                    false, false, "", VarAC.operation_mode, false, false, false, false);
                dd.StartPosition = FormStartPosition.CenterParent;
                dd.TopMost = true;
                return dd; }, true);
            });
            // The apartment state can only be set before Start, and Windows Forms windows need a
            // single-threaded apartment.
            VarAC.send_vmail_thread.SetApartmentState(ApartmentState.STA);
            VarAC.send_vmail_thread.Name = "Send Vmail Form";
            VarAC.send_vmail_thread.Start();
        }
        // Some map buttons aren't part of every edition: some open the upgrade
        // window, the rest quietly do nothing.
        bool feature_allowed(string action)
        {
            // Any action not named below stays allowed. A matching line sets whether the edition
            // includes it and which upgrade page to show.
            bool allowed = true;
            int feature_id = 0;
            if (action == "Inbox") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Relay") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Outbox") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Parking") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Send VMail") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Write VMail") { allowed = VarAC.feature_vmail; feature_id = 15; }
            if (action == "Alerts") { allowed = VarAC.feature_alert_center; feature_id = 3; }
            if (action == "Send file") { allowed = VarAC.feature_send_file; feature_id = 6; }
            if (action == "SNR") { allowed = VarAC.feature_link_performance_analyzer; feature_id = 8; }
            if (action == "SNRPast") { allowed = VarAC.feature_link_performance_analyzer; feature_id = 8; }
            // BBS, broadcast, call-out and path finder keep feature_id 0, so when they are not
            // included the click is simply dropped and no window opens.
            if (action == "BBS") { allowed = VarAC.feature_bbs; }
            if (action == "BcastSend") { allowed = VarAC.feature_broadcast; }
            if (action == "Profile") { allowed = VarAC.feature_profile; feature_id = 2; }
            if (action == "Profiles") { allowed = VarAC.feature_profile; feature_id = 2; }
            if (action == "Callout") { allowed = VarAC.feature_call_out; }
            if (action == "PathFinder") { allowed = VarAC.feature_path_finder; }
            if (allowed) return true;
            // Example: "Alerts" without the alert center opens the upgrade window with id 3 and
            // returns false, which stops the click.
            if (feature_id > 0) open_upgrade_window(feature_id);
            return false;
        }

        // Opens the software upgrade window on its own UI thread.
        void open_upgrade_window(int feature_id)
        {
            // The center is read on the map's thread, before the new thread starts, and the lambda
            // captures these values.
            int center_x = this.Left + this.Width / 2;
            int center_y = this.Top + this.Height / 2;
            try
            {
                VarAC.software_upgrade_thread = new System.Threading.Thread(() => VarAC.run_window(() =>
                {
                    // Created inside run_window so the window belongs to the thread that runs its
                    // message loop.
                    Form51 dd = new Form51(center_x - 261, center_y - 200, feature_id);
                    dd.StartPosition = FormStartPosition.CenterParent;
                    dd.TopMost = true;
                    // run_window gives the upgrade window its message loop. The thread lasts until
                    // that window closes.
                    return dd;
                }));
                // STA is set before Start, as the Windows Forms window on this thread needs.
                VarAC.software_upgrade_thread.SetApartmentState(ApartmentState.STA);
                VarAC.software_upgrade_thread.Start();
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: unable to open the upgrade window from the map: " + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Runs a click on a map control. Steps run in a fixed order: special redirects, the
        /// edition gate, the VMail unwrapping, the handler chain, local panel actions, windows
        /// opened from here, and last a hand-off to the main form. The first step that handles the
        /// action returns.
        /// </summary>
        void map_action_click(string action)
        {
            // The beacon log key is ignored on click.
            if (action == "BeaconLog")
            {
                return;
            }
            // An alert tag click is rerouted as "Alerts", so it goes through the same edition
            // check and is sent the same way as the Alert center button.
            if (action.StartsWith("AlertTag|"))
            {
                map_action_click("Alerts");
                return;
            }
            // The gate runs on the key as clicked. "VMail|Inbox" matches no name in
            // feature_allowed and passes, and the recursive call below checks "Inbox" itself.
            if (!feature_allowed(action)) return;
            if (action.StartsWith("VMail|"))
            {
                // One of the VMail buttons: really the inbox, the outbox or the parking box.
                map_action_click(action.Substring("VMail|".Length));
                return;
            }
            // Opening a VMail list blocks the map's VMail panel and closes it if it is showing,
            // before the action is passed on.
            bool vmail_list = false;
            if (action == "Inbox") vmail_list = true;
            if (action == "Outbox") vmail_list = true;
            if (action == "Parking") vmail_list = true;
            if (vmail_list)
            {
                vmail_blocked = true;
                if (vmail_panel_shown) close_vmail_panel();
            }
            // Each helper returns true when it owns and handled the action, which ends the click;
            // false hands it to the next one.
            if (notification_action(action)) return;
            if (log_action(action)) return;
            if (app_menu_action(action)) return;
            if (services_action(action)) return;
            if (cluster_action(action)) return;
            if (gps_action(action)) return;
            // A scheduler click stops here only when schedule_not_ready_notice reports a missing
            // requirement. Otherwise it continues through the chain and, with a main form open, is
            // posted there unchanged.
            if (action == "Schedule" && schedule_not_ready_notice()) return;
            if (action == "Clock") { toggle_clock(); return; }
            if (action == "Play") { open_hamplay(); return; }
            // The modem button toggles the tune panel, using tune_shown to choose between close
            // and open.
            if (action == "Modem")
            {
                if (tune_shown) close_tune_panel();
                else open_tune_panel();
                return;
            }
            if (action == "TuneBtn") { tune_button_click(); return; }
            if (action == "ModemConn") { modem_connection_click(); return; }
            if (action == "PingMenu") { toggle_ping_menu(); return; }
            if (action == "PingGo") { ping_click(); return; }
            // The tune panel is closed before the full settings open on the tab that suits the
            // current modem.
            if (action == "ModemSet") { close_tune_panel(); open_full_settings(modem_settings_tab()); return; }
            if (action == "TuneClose") { close_tune_panel(); return; }
            if (action == "EmComm") { emcomm_click(); return; }
            if (action == "CheckIn") { check_in_click(); return; }
            if (action == "CheckinClose")
            {
                // Closing a side panel clears its shown flag and its rectangle, then repaints, so
                // the panel and its click area go away together.
                checkin_panel_shown = false;
                checkin_panel_rect = Rectangle.Empty;
                map.Invalidate();
                return;
            }
            if (action.StartsWith("CheckinRow|"))
            {
                show_station_chat(action.Substring("CheckinRow|".Length));
                return;
            }
            if (action == "PfClose")
            {
                pf_panel_shown = false;
                pf_panel_rect = Rectangle.Empty;
                map.Invalidate();
                return;
            }
            if (action.StartsWith("PfRow|"))
            {
                show_station_chat(action.Substring("PfRow|".Length));
                return;
            }
            // With a callsign typed, the search starts here at once. With an empty box the request
            // is posted to the main form, which lets the user pick a station.
            if (action == "PathFinder")
            {
                if (tb_connect.Text.Trim() != "")
                {
                    start_path_finder(tb_connect.Text);
                    return;
                }
                VarAC pf_main = get_dashboard();
                if (pf_main == null) return;
                // Limits requests. Example: with a wait time of 60 s and a last send 20 s ago, 20
                // < 60, so a wait notice is shown and nothing is sent.
                if ((DateTime.UtcNow - VarAC.path_finder_last_send_time).TotalSeconds < VarAC.path_finder_wait_time_seconds)
                {
                    show_pf_wait_notice(pf_main);
                    return;
                }
                // The map center is sent along as "PathFinder|x|y".
                string pf_sent = "PathFinder|" + (this.Left + this.Width / 2) + "|" + (this.Top + this.Height / 2);
                pf_main.BeginInvoke(new Action(() => { pf_main.map_action(pf_sent); }));
                return;
            }
            if (action.StartsWith("BW|")) { bandwidth_click(action.Substring("BW|".Length)); return; }
            if (action.StartsWith("PLvl|")) { pactor_level_click(action.Substring("PLvl|".Length)); return; }
            if (action == "LongPath") { long_path_click(); return; }
            if (action == "StopSending") { stop_sending(); return; }
            if (action.StartsWith("QDel|")) { remove_queued_message(action, false); return; }
            if (action.StartsWith("ODel|")) { remove_queued_message(action, true); return; }
            if (action == "QEditAll") { edit_all_queued(); return; }
            if (action == "QClearAll") { clear_all_queued(); return; }
            // The clicked key is looked up in bcast_item_keys to find the broadcast's byte key. An
            // unknown key cancels nothing, but the map is repainted either way.
            if (action.StartsWith("BDel|"))
            {
                byte[] bkey;
                if (bcast_item_keys.TryGetValue(action, out bkey))
                {
                    VarAC.cancel_queued_broadcast(bkey);
                }
                map.Invalidate();
                return;
            }
            // A reply icon key leads to its chat line. When found, that line becomes the reply
            // target and focus goes back to the input box.
            if (action.StartsWith("Reply|"))
            {
                map_chat_line rline;
                if (chat_reply_icons.TryGetValue(action, out rline))
                {
                    set_reply_target(rline);
                    tb_chat_input.Focus();
                }
                return;
            }
            if (action == "ReplyCancel") { set_reply_target(null); tb_chat_input.Focus(); return; }
            if (action == "ChatLive") { close_chat_view(); return; }
            // Flips AI reply mode and repaints the rail, so the button and its tooltip show the
            // new state.
            if (action == "AI")
            {
                if (VarAC.ai_reply_mode)
                {
                    VarAC.ai_reply_mode = false;
                }
                else
                {
                    VarAC.ai_reply_mode = true;
                }
                tb_chat_input.Focus();
                invalidate_rail();
                return;
            }
            if (action == "Change freq") { open_pick(qsy_combo); return; }
            if (action == "QsyReminder") { open_pick(qsy_combo); return; }
            if (action == "SNR") { open_live_snr_graph(); return; }
            if (action == "SNRPast") { open_past_snr(); return; }
            if (action == "PTT")
            {
                // On a cluster another instance has the radio, so a local PTT can't
                // take effect.
                if (VarAC.varac_cluster_instance_is_busy) return;
                toggle_disable_ptt();
                return;
            }
            if (action == "Canned") { toggle_canned_panel(); return; }
            if (action == "Emoji")
            {
                if (emoji_panel_shown) close_emoji_panel();
                else open_emoji_panel();
                tb_chat_input.Focus();
                return;
            }
            if (action == "ChatSend")
            {
                send_chat_input();
                tb_chat_input.Focus();
                return;
            }
            if (action == "BcastSend")
            {
                send_broadcast_input();
                tb_bcast_input.Focus();
                return;
            }
            if (action == "BcastMore") { open_broadcast_form(); return; }
            if (action == "ChatClear") { clear_input(tb_chat_input); return; }
            if (action == "BcastClear") { clear_input(tb_bcast_input); return; }
            if (action == "UndoClear") { undo_clear(); return; }
            // Swapping places changes the layout, so the rail is laid out again before the
            // repaint.
            if (action.StartsWith("PlaceSwap|")) { swap_chat_place(); layout_rail(); map.Invalidate(); return; }
            if (action == "ActivityColumns")
            {
                if (activity_menu_shown) { close_activity_menu(); return; }
                activity_menu_shown = true;
                map.Invalidate();
                return;
            }
            // Adds or removes the column named after the bar. Each click toggles it, and the
            // choice is saved at once.
            if (action.StartsWith("ActCol|"))
            {
                string cc = action.Substring("ActCol|".Length);
                if (activity_cols.Contains(cc)) activity_cols.Remove(cc);
                else activity_cols.Add(cc);
                save_activity_cols();
                invalidate_activity_menu();
                return;
            }
            if (action.StartsWith("ActTime|"))
            {
                activity_time_mode = action.Substring("ActTime|".Length);
                save_activity_cols();
                invalidate_activity_menu();
                return;
            }
            // Resets the columns to their defaults and the time mode to "DELTA", then saves.
            if (action == "ActColReset")
            {
                set_activity_cols(activity_cols_default);
                activity_time_mode = "DELTA";
                save_activity_cols();
                invalidate_activity_menu();
                return;
            }
            // From here on, the opened windows and the forwarded messages are placed around the
            // map's current center.
            int center_x = this.Left + this.Width / 2;
            int center_y = this.Top + this.Height / 2;
            if (action == "Inquire") { VarAC.open_inquire("QSO", center_x, center_y); return; }
            if (action == "BBS") { VarAC.open_bbs_file_list(center_x, center_y); return; }
            if (action == "Send VMail") { open_send_vmail(VarAC.connected_to_fullcallsign, center_x, center_y); return; }
            if (action == "Write VMail") { open_send_vmail(write_vmail_to(), center_x, center_y); return; }
            // Actions left over go to the first open VarAC form. With none open, the click does
            // nothing.
            VarAC main = System.Windows.Forms.Application.OpenForms.OfType<VarAC>().FirstOrDefault();
            if (main == null) return;
            // Any exception from preparing the file is logged and shown in a message box owned by
            // the map, using the main form's texts.
            if (action == "Send file")
            {
                try
                {
                    main.send_file();
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Error: Unable to prepare file to be sent (map). " + ex.Message + System.Environment.NewLine + ex.StackTrace);
                    MessageBox.Show(this, main.messagebox_send_file_prepare_exception_details, main.messagebox_send_file_prepare_exception_header);
                }
                return;
            }
            string sent = action;
            // Connect sends "Connect:" followed by the trimmed box text. An empty box only puts
            // the focus there.
            if (action == "Connect")
            {
                string call = tb_connect.Text.Trim();
                if (call == "")
                {
                    tb_connect.Focus();
                    return;
                }
                sent = "Connect:" + call;
            }
            // An open virtual panel is closed from here. Only a closed panel leads to "Panel|x|y"
            // being sent.
            if (action == "Panel" && VarAC.pactor_modem_panel_form_is_open)
            {
                close_virtual_panel();
                return;
            }
            // Carry the map's center position along with the action.
            if (action == "Inbox") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Outbox") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Parking") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Alerts") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Relay") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Panel") sent = action + "|" + center_x + "|" + center_y;
            if (action == "QSY freq") sent = action + "|" + center_x + "|" + center_y;
            if (action == "Profiles") sent = action + "|" + center_x + "|" + center_y;
            // The log list key is renamed to "LinkLogList" for the main form, which gets the
            // center position as well.
            if (action == "LogList") sent = "LinkLogList" + "|" + center_x + "|" + center_y;
            if (action == "Callout") sent = action + "|" + center_x + "|" + center_y;
            if (action == "End callout") sent = action + "|" + center_x + "|" + center_y;
            // The callsign is saved before the request is posted, while connected_to_fullcallsign
            // still names the linked station.
            if (action == "Disconnect")
            {
                disconnecting_call = VarAC.connected_to_fullcallsign;
            }
            // BeginInvoke posts the action to the main form's UI thread and returns without
            // waiting. The rail is repainted right away.
            main.BeginInvoke(new Action(() => { main.map_action(sent); }));
            invalidate_rail();
        }
        /// <summary>
        /// Closes the form named "Form57" if it is open. Any exception is logged and not rethrown.
        /// </summary>
        void close_virtual_panel()
        {
            try
            {
                // Copies OpenForms into a list first, so the loop walks a fixed snapshot even if a
                // form opens or closes meanwhile.
                List<System.Windows.Forms.Form> open_forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
                foreach (System.Windows.Forms.Form open_form in open_forms)
                {
                    if (open_form.Name == "Form57")
                    {
                        // Close is posted through the form's own BeginInvoke so it runs on that
                        // form's thread. Only the first match is closed.
                        open_form.BeginInvoke(new Action(() => { open_form.Close(); }));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Map: unable to close the virtual panel: " + ex.Message);
            }
        }
    }
}
