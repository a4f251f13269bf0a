/*
 * Handles mouse movement over the map control and draws its tooltip card. On each move,
 * map_MouseMove first serves whichever drag is in progress (layout block, splitter, scroll knob,
 * time, zoom, list, picker bar, slot or tune level) and returns. Otherwise it updates the hover
 * flags, repaints only the regions whose hover changed, picks the cursor, pans the map and settles
 * on one tooltip text. The tooltip is passed through set_map_tip, which keeps tip_text, tip_anchor
 * and tip_since; draw_map_tip, run while painting, shows the card once tip_delay has passed and
 * sets tip_last_visible for set_map_tip to read. check_held_vmail_on_air raises a shared notice
 * when a station the user holds VMail for was heard recently, remembering per callsign which
 * hearing it already noticed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    // The own map run of the new dashboard: the world map, its pins and zoom,
    // and beside it the heard-stations list with the radio status and log lines.
    public partial class Form58 : Form
    {
        /// <summary>
        /// Each branch before the hover section consumes the move and returns, so at most one drag
        /// is served per move and hovers, cursor and tooltips are left untouched while it lasts.
        /// </summary>
        private void map_MouseMove(object sender, MouseEventArgs e)
        {
            // When closing_shown() reports true the handler does nothing, so no hover, cursor or
            // tooltip changes while that is up.
            if (closing_shown())
            {
                return;
            }

            // A block being dragged to another place in the layout.
            if (tile_drag != "")
            {
                // A move with the left button no longer down ends the block drag at once, so the
                // drag state cannot outlive the press.
                if (e.Button != MouseButtons.Left)
                {
                    end_tile_drag();
                    return;
                }
                // The latest point is stored before the threshold test, so it is current even
                // while the drag has not started moving.
                tile_drag_at = e.Location;
                if (tile_drag_moving == false)
                {
                    // The block only starts moving once the mouse has travelled the system drag
                    // size on either axis: with a 4 by 4 drag size, 3 px right and 2 px down
                    // returns here, while 4 px on either axis starts the move.
                    int moved_x = Math.Abs(e.X - tile_drag_start.X);
                    int moved_y = Math.Abs(e.Y - tile_drag_start.Y);
                    if (moved_x < SystemInformation.DragSize.Width && moved_y < SystemInformation.DragSize.Height)
                    {
                        return;
                    }
                    tile_drag_moving = true;
                    // Any tooltip is cleared once the block really starts moving.
                    set_map_tip("", e.Location);
                }
                string drop = tile_drop_at(e.Location);
                // The SizeAll cursor shows when there is no drop target under the mouse or the
                // swap is allowed; a target that refuses the swap shows the No cursor.
                if (drop == "" || tile_swap_allowed(tile_drag, drop))
                {
                    map.Cursor = Cursors.SizeAll;
                }
                else
                {
                    map.Cursor = Cursors.No;
                }
                map.Invalidate();
                return;
            }

            // The splitters being dragged.
            if (resizing == "rail")
            {
                // The rail width is measured from the right edge less an 8 px margin, e.g. a 1200
                // px wide map with the mouse at x 900 gives 292. No clamping happens here; the raw
                // value goes to layout_rail.
                rail_w = map.Width - 8 - e.X;
                layout_rail();
                map.Invalidate();
                return;
            }
            if (resizing == "bcast")
            {
                // The broadcast height grows as the mouse rises above the bottom of bcast_rect:
                // bottom 700, mouse at 600 gives 100.
                bcast_h = bcast_rect.Bottom - e.Y;
                layout_rail();
                map.Invalidate();
                return;
            }
            if (resizing == "chatstrip")
            {
                // The chat strip height is measured the same way, from the bottom of chat_block up
                // to the mouse.
                chat_strip_h = chat_block.Bottom - e.Y;
                layout_rail();
                map.Invalidate();
                return;
            }
            if (resizing == "logs")
            {
                // The log height runs from the mouse down to 6 px above the status strip: status
                // at y 800, mouse at 650 gives 144.
                logs_h = status_rect.Y - 6 - e.Y;
                layout_rail();
                map.Invalidate();
                return;
            }
            if (resizing == "split")
            {
                // When the chat comes first, the grip sits above the activity block, so its height
                // is measured up from its bottom; otherwise the grip is below it and the height is
                // measured down from its top. Bottom 500 with the mouse at 420 gives 80.
                if (rail_chat_first)
                {
                    act_h_user = activity_block.Bottom - e.Y;
                }
                else
                {
                    act_h_user = e.Y - activity_block.Y;
                }
                // Only a lower bound of 1 px is kept here, so dragging past the block's edge
                // cannot make the height zero or negative.
                if (act_h_user < 1)
                {
                    act_h_user = 1;
                }
                layout_rail();
                map.Invalidate();
                return;
            }

            // The knobs and lists being dragged.
            if (scroll_dragging != "")
            {
                drag_scroll_to(e.Y);
                return;
            }
            if (time_dragging)
            {
                time_pos = time_pos_at(e.X);
                map.Invalidate();
                return;
            }
            if (zoom_dragging)
            {
                zoom_pos = zoom_pos_at(e.X);
                zoom_follow_knob();
                map.Invalidate();
                return;
            }
            if (drag_list != "")
            {
                drag_move(e.Location);
                return;
            }
            if (pick_bar_dragging)
            {
                pick_scroll_to(e.Y);
                return;
            }

            // The picker's scroll lane counts as hovered 3 px beyond its sides. Only pick_rect is
            // repainted, and only when the flag changes. This runs before the slot drag check, so
            // it also updates during a slot drag.
            bool over_pick_bar = false;
            if (pick_shown && pick_bar_lane.IsEmpty == false)
            {
                if (RectangleF.Inflate(pick_bar_lane, 3f, 0f).Contains(e.Location))
                {
                    over_pick_bar = true;
                }
            }
            if (over_pick_bar != pick_bar_hover)
            {
                pick_bar_hover = over_pick_bar;
                map.Invalidate(pick_rect);
            }

            if (slot_dragging)
            {
                // The slot position follows the mouse's x, and slot_drag_reached is told which
                // place is now shown before the rail repaints.
                slot_view_pos = slot_pos_at(e.X);
                slot_drag_reached(slot_shown_place());
                invalidate_rail();
                return;
            }

            bool over_time = false;
            if (time_track.IsEmpty == false)
            {
                // The time track counts as hovered 10 px beyond its sides, which makes the thin
                // track easier to hit.
                if (RectangleF.Inflate(time_track, 10f, 0f).Contains(e.Location))
                {
                    over_time = true;
                }
            }
            if (over_time != time_hover)
            {
                time_hover = over_time;
                map.Invalidate(time_panel_rect);
            }

            if (tune_dragging)
            {
                // Without a dashboard no level is computed or sent, but the move is still consumed
                // and the tune area is repainted.
                VarAC dashboard = get_dashboard();
                if (dashboard != null)
                {
                    int tune_from, tune_to;
                    tune_range(dashboard, out tune_from, out tune_to);
                    // The level is worked out from x within the range tune_range gives for the
                    // dashboard, and it is kept in tune_drag_level whether or not it is sent this
                    // time.
                    tune_drag_level = tune_level_at(e.X, tune_from, tune_to);
                    // Sent to the radio at most five times a second while dragging.
                    if ((DateTime.UtcNow - tune_last_sent).TotalMilliseconds >= 200)
                    {
                        send_tune_level(tune_drag_level);
                    }
                }
                map.Invalidate(tune_rect);
                return;
            }

            // Hovers.
            string scroll_hit = scroll_bar_at(e.Location);
            // While the frequency menu is open no scroll bar counts as hovered, so the bars under
            // it neither highlight nor take the hand cursor below.
            if (freq_menu_shown)
            {
                scroll_hit = "";
            }
            sb_activity.hover = (scroll_hit == "activity");
            sb_chat.hover = (scroll_hit == "chat");
            sb_bcast.hover = (scroll_hit == "bcast");
            sb_logs_app.hover = (scroll_hit == "logs_app");
            sb_logs_modem.hover = (scroll_hit == "logs_modem");

            // The split grip's hover flag is set here, before the cursor chain, which reads
            // over_split again.
            bool over_split = split_grip().Contains(e.Location);
            if (over_split != split_hover)
            {
                split_hover = over_split;
                invalidate_rail();
            }

            // The hovered action can sit in the rail, the broadcast buttons or any open panel, so
            // when it changes every shown panel that can hold one is repainted; panels not shown
            // are skipped.
            string action = action_at(e.Location);
            if (action != action_hover)
            {
                action_hover = action;
                invalidate_rail();
                invalidate_bcast_buttons();
                if (activity_menu_shown)
                {
                    invalidate_activity_menu();
                }
                if (notif_shown)
                {
                    map.Invalidate();
                }
                if (notif_bell_rect.IsEmpty == false)
                {
                    // The bell is repainted with 16 px of margin on each side, more than its own
                    // rectangle.
                    map.Invalidate(Rectangle.Inflate(notif_bell_rect, 16, 16));
                }
                map.Invalidate(status_rect);
                if (tune_shown)
                {
                    map.Invalidate(tune_rect);
                }
                if (log_shown)
                {
                    map.Invalidate(log_rect);
                }
                if (services_shown)
                {
                    map.Invalidate(services_rect);
                }
                if (cluster_shown)
                {
                    map.Invalidate(cluster_rect);
                }
                if (gps_shown)
                {
                    map.Invalidate(gps_rect);
                }
                if (clock_rect.IsEmpty == false)
                {
                    map.Invalidate(clock_rect);
                }
                if (vmail_panel_shown)
                {
                    map.Invalidate(vmail_panel_rect);
                }
                if (checkin_panel_shown)
                {
                    map.Invalidate(checkin_panel_rect);
                }
                if (pf_panel_shown)
                {
                    map.Invalidate(pf_panel_rect);
                }
                if (app_menu_shown)
                {
                    // The app menu also gets the new action, so it can react to the hovered item
                    // before its two rectangles repaint.
                    app_menu_hover(action);
                    map.Invalidate(app_menu_rect);
                    map.Invalidate(app_menu_sub_rect);
                }
            }

            bool over_logo = logo_rect.Contains(e.Location);
            if (over_logo != logo_hover)
            {
                logo_hover = over_logo;
                // The logo is repainted with 2 px of margin on each side.
                map.Invalidate(Rectangle.Inflate(logo_rect, 2, 2));
            }

            // The inbox marker, or the VMail panel it opened.
            bool over_vmail = (action == "Inbox");
            // While the VMail panel is open, being inside its zone counts as hovering the inbox
            // too, so moving from the marker onto the panel keeps the hover going.
            if (vmail_panel_shown && vmail_zone_contains(e.Location))
            {
                over_vmail = true;
            }
            if (over_vmail)
            {
                if (vmail_hover == false)
                {
                    // The start of a hover is stamped only on the move that enters it, and the
                    // leaving time only on the move that leaves; vmail_blocked is cleared on every
                    // move away from both.
                    vmail_hover_since = DateTime.UtcNow;
                }
            }
            else
            {
                if (vmail_hover)
                {
                    vmail_left_since = DateTime.UtcNow;
                }
                vmail_blocked = false;
            }
            vmail_hover = over_vmail;

            bool over_beacon_log = (action == "BeaconLog");
            if (over_beacon_log && beacon_log_hover == false)
            {
                // The beacon log hover start is stamped only when entering the BeaconLog action.
                beacon_log_hover_since = DateTime.UtcNow;
            }
            beacon_log_hover = over_beacon_log;
            // Leaving the BeaconLog action closes the beacon log if it is shown.
            if (over_beacon_log == false && beacon_log_shown)
            {
                close_beacon_log();
            }

            // The frequency digits do not count as hovered while their menu is open.
            bool over_freq = freq_click_rect.Contains(e.Location) && freq_menu_shown == false;
            if (over_freq != freq_digits_hover)
            {
                freq_digits_hover = over_freq;
                invalidate_rail();
            }

            // -1 stands for no menu item, both here and in freq_menu_hover.
            int freq_item = -1;
            if (freq_menu_shown)
            {
                freq_item = freq_menu_item_at(e.Location);
            }
            if (freq_item != freq_menu_hover)
            {
                freq_menu_hover = freq_item;
                map.Invalidate(freq_menu_rect);
            }

            // The pill, legend tick box, link setting and settings button hovers each repaint
            // panel_rect only when their own value changes.
            ComboBox pill = pill_at(e.Location);
            if (pill != pill_hover)
            {
                pill_hover = pill;
                map.Invalidate(panel_rect);
            }

            CheckBox check = legend_check_at(e.Location);
            if (check != legend_check_hover)
            {
                legend_check_hover = check;
                map.Invalidate(panel_rect);
            }

            string link_setting = link_setting_at(e.Location);
            if (link_setting != link_setting_hover)
            {
                link_setting_hover = link_setting;
                map.Invalidate(panel_rect);
            }

            bool over_settings = settings_button_at(e.Location);
            if (over_settings != settings_button_hover)
            {
                settings_button_hover = over_settings;
                map.Invalidate(panel_rect);
            }

            bool over_zoom = zoom_slider_at(e.Location);
            if (over_zoom != zoom_hover)
            {
                zoom_hover = over_zoom;
                map.Invalidate();
            }

            // -1 means no picker item, and it is also used whenever the picker is closed.
            int pick_item = -1;
            if (pick_shown)
            {
                pick_item = pick_item_at(e.Location);
            }
            if (pick_item != pick_hover)
            {
                pick_hover = pick_item;
                map.Invalidate(pick_rect);
                // The map list previews the map under the mouse.
                if (pick_shown && pick_combo == combobox_map_selector)
                {
                    // The preview runs on every change of hovered item, including the change to -1
                    // when the mouse leaves the items.
                    preview_map_type(pick_hover);
                }
            }

            string translate = translate_at(e.Location);
            if (translate != translate_hover)
            {
                translate_hover = translate;
                map.Invalidate();
            }

            string emoji = emoji_item_at(e.Location);
            if (emoji != emoji_hover)
            {
                emoji_hover = emoji;
                map.Invalidate(emoji_panel_rect);
            }

            string canned = canned_item_at(e.Location);
            if (canned != canned_hover)
            {
                canned_hover = canned;
                map.Invalidate(canned_rect);
                map.Invalidate(canned_side_rect);
            }
            // canned_side_mouse is called on every move, not only when the hovered canned item
            // changes.
            canned_side_mouse(e.Location);

            // The cursor.
            if (pick_item >= 0 || over_zoom || pill != null || check != null || over_settings)
            {
                map.Cursor = Cursors.Hand;
            }
            else if (link_setting != "")
            {
                // A link setting gets the hand cursor only when link_setting_enabled accepts it.
                if (link_setting_enabled(link_setting))
                {
                    map.Cursor = Cursors.Hand;
                }
                else
                {
                    map.Cursor = Cursors.Default;
                }
            }
            else if (pick_shown)
            {
                map.Cursor = Cursors.Default;
            }
            else if (freq_item >= 0 || over_freq)
            {
                map.Cursor = Cursors.Hand;
            }
            else if (freq_menu_shown)
            {
                map.Cursor = Cursors.Default;
            }
            else if (scroll_hit != "" || logo_rect.Contains(e.Location) || badge_at(e.Location) != null || action != "")
            {
                map.Cursor = Cursors.Hand;
            }
            else if (rail_grip().Contains(e.Location))
            {
                map.Cursor = Cursors.SizeWE;
            }
            else if ((bcast_min == false && bcast_grip().Contains(e.Location))
                || chat_strip_grip().Contains(e.Location)
                || logs_grip().Contains(e.Location)
                || over_split)
            {
                map.Cursor = Cursors.SizeNS;
            }
            else if (chat_image_at(e.Location) != "" || translate != "" || emoji != "")
            {
                map.Cursor = Cursors.Hand;
            }
            else
            {
                map.Cursor = Cursors.Default;
            }

            // Panning the map.
            if (isDragging)
            {
                // The offset moves by the mouse's travel since the last move: from (100, 50) to
                // (110, 45) shifts it by (+10, -5). lastMousePosition is updated afterwards so
                // each move adds only its own step.
                offset.X += e.X - lastMousePosition.X;
                offset.Y += e.Y - lastMousePosition.Y;
                // Panning clears the tooltip and returns before any tooltip is chosen; the cursor
                // has already been set above.
                NotOver();
                lastMousePosition = e.Location;
                map.Invalidate();
                set_map_tip("", e.Location);
                return;
            }

            // Tooltips, the first that applies.
            bool tip_set = false;

            // These first three sources do not check tip_set, so a later one replaces an earlier
            // one's text. From the lock icon on, each check needs tip_set still false, so the
            // first that applies wins.
            string instance_tip = instance_row_tooltip(pick_item);
            if (instance_tip != "")
            {
                set_map_tip(instance_tip, e.Location);
                tip_set = true;
            }
            if (canned_rect.Contains(e.Location) || canned_side_rect.Contains(e.Location))
            {
                set_map_tip(canned_tooltip(canned_hover), e.Location);
                tip_set = true;
            }
            string toggle_tip = toggle_tooltip(action);
            if (toggle_tip != "")
            {
                set_map_tip(toggle_tip, e.Location);
                tip_set = true;
            }
            if (tip_set == false && link_lock_rect.Contains(e.Location))
            {
                set_map_tip(map_text("tooltip_encrypted_link", "Encrypted link: what is sent on this link is encrypted"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && link_time_rect.Contains(e.Location))
            {
                set_map_tip(map_text("tooltip_link_time", "How long this link has been up"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && logo_rect.Contains(e.Location))
            {
                // Over the logo with the app menu open no text is set, but tip_set is still
                // marked, so nothing later is chosen and the final clear is skipped, leaving the
                // current tip as it is.
                if (app_menu_shown == false)
                {
                    set_map_tip(map_text("tooltip_menu", "Menu"), e.Location);
                }
                tip_set = true;
            }
            if (tip_set == false && over_settings)
            {
                set_map_tip(map_text("tooltip_all_settings", "Open the full settings window"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && zoom_row_at(e.Location))
            {
                set_map_tip(map_text("tooltip_text_size", "The size of all the text in this window, and the boxes around it.\nDrag the knob, or turn the mouse wheel over it."), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_map_fill)
            {
                set_map_tip(map_text("tooltip_map_fill", "Ticked: the map runs under the side panel and the bottom panel.\nUnticked: the map is only in the space between them, the whole world fits there\nand the panels are dark behind."), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_internet)
            {
                set_map_tip(map_text("tooltip_internet_gateways", "Show a globe at the stations that can reach the internet\n(an e-mail gateway or an AI gateway)"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_vmail_in)
            {
                set_map_tip(map_text("tooltip_vmail_in_setting", "Show the gold envelope where a station holds VMail for you\n(at its dot and in the activity list)"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_vmail_out)
            {
                set_map_tip(map_text("tooltip_vmail_out_setting", "Show the teal envelope where you hold VMail for a station,\nand a notice with Connect when it comes on the air"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_emcomm_only)
            {
                set_map_tip(map_text("tooltip_emcomm_only", "Show only the stations whose beacons or call-outs\nare marked EmComm (on the map and in the activity list)"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_live_logs)
            {
                set_map_tip(map_text("tooltip_live_logs", "Show the application log and the modem log as they're written,\nside by side in a strip under the broadcasts"), e.Location);
                tip_set = true;
            }
            if (tip_set == false && check == checkbox_show_dashboard)
            {
                set_map_tip(map_text("tooltip_show_console", "Show the console (the full {{software_name}} window).\nUnticked, it keeps working hidden behind the map,\nand the map's ✕ closes {{software_name}}."), e.Location);
                tip_set = true;
            }
            if (tip_set == false && pill == profile_combo)
            {
                set_map_tip(map_text("tooltip_profile", "The profile in use. Each profile has its own settings\n(radio, modem, map...). Click to switch to another one."), e.Location);
                tip_set = true;
            }
            if (tip_set == false && pill == combobox_instance)
            {
                string pill_tip = instance_pill_tooltip();
                if (pill_tip != "")
                {
                    set_map_tip(pill_tip, e.Location);
                    tip_set = true;
                }
            }
            // Only translate hits whose key starts with "B|" get a translation tooltip; other
            // translate hits only affect hover and cursor.
            if (tip_set == false && translate.StartsWith("B|"))
            {
                set_map_tip(translation_tip(translate), e.Location);
                tip_set = true;
            }
            if (tip_set == false)
            {
                // A log line cut short shows whole.
                logs_row_hit log_row = logs_row_at(e.Location);
                if (log_row != null && log_row.cut)
                {
                    // The full text of a cut log line is wrapped by wrap_tip with a width of 100
                    // before it is shown.
                    set_map_tip(wrap_tip(log_row.text, 100), e.Location);
                    tip_set = true;
                }
            }
            if (tip_set == false)
            {
                string setting_tip = link_setting_tip(link_setting);
                if (setting_tip != "")
                {
                    set_map_tip(setting_tip, e.Location);
                    tip_set = true;
                }
            }

            // The map's size at this zoom, and where its leftmost copy starts.
            float aspect = map_image != null ? (float)map_image.Width / map_image.Height : 2f;
            Rectangle view = map_view();
            float base_w = map_base_width(aspect);
            float world_w = base_w * zoomLevel;
            float world_h = base_w / aspect * zoomLevel;
            // C#'s % keeps the dividend's sign, so start_x lands in (-world_w, 0]: with world_w
            // 1000, an offset of 2350 gives 350, shifted to -650, and an offset of -1200 gives
            // -200. The leftmost copy therefore starts at or left of x 0.
            float start_x = offset.X % world_w;
            if (start_x > 0f)
            {
                start_x -= world_w;
            }

            // The badge tooltip is set without checking tip_set, so it replaces any text chosen
            // above.
            map_data badge = badge_at(e.Location);
            if (badge != null)
            {
                set_map_tip(badge_tooltip(badge), e.Location);
                tip_set = true;
            }

            string row_call = "";
            if (badge == null)
            {
                // Activity rows are only looked up when no badge is under the mouse. The row's
                // call is matched against the keys of listed_stations, and if none matches no
                // tooltip comes from the row.
                row_call = activity_row_at(e.Location);
            }
            if (row_call != "")
            {
                IGrouping<string, map_data> listed = listed_stations().FirstOrDefault(s => s.Key == row_call);
                if (listed != null)
                {
                    set_map_tip(station_tooltip(listed), e.Location);
                    tip_set = true;
                }
            }

            // Over a panel, no pin tooltip.
            bool over_panel = rail_rect.Contains(e.Location) || bcast_rect.Contains(e.Location)
                || chat_block.Contains(e.Location)
                || status_rect.Contains(e.Location)
                || time_area_contains(e.Location)
                || logs_rect.Contains(e.Location)
                || beacon_log_rect.Contains(e.Location)
                || notif_rect.Contains(e.Location)
                || tune_rect.Contains(e.Location)
                || log_rect.Contains(e.Location)
                || clock_rect.Contains(e.Location)
                || services_rect.Contains(e.Location)
                || cluster_rect.Contains(e.Location)
                || gps_rect.Contains(e.Location)
                || app_menu_rect.Contains(e.Location)
                || app_menu_sub_rect.Contains(e.Location)
                || vmail_panel_rect.Contains(e.Location)
                || checkin_panel_rect.Contains(e.Location)
                || pf_panel_rect.Contains(e.Location)
                || view.Contains(e.Location) == false
                || activity_menu_rect.Contains(e.Location)
                || emoji_panel_rect.Contains(e.Location)
                || canned_rect.Contains(e.Location)
                || canned_side_rect.Contains(e.Location);

            if (tip_set == false && over_panel == false)
            {
                // VMail bubbles get a tooltip only off the panels; the first bubble in the
                // collection's order that contains the mouse wins.
                foreach (KeyValuePair<RectangleF, string> bubble in vmail_bubble_hits)
                {
                    if (bubble.Key.Contains(e.Location))
                    {
                        set_map_tip(bubble.Value, e.Location);
                        tip_set = true;
                        break;
                    }
                }
            }
            // The open picker is counted as a panel only after the bubble check, so it blocks pin
            // tooltips but not bubble ones.
            if (pick_shown && pick_rect.Contains(e.Location))
            {
                over_panel = true;
            }

            // The pins, on every copy of the map across the view.
            float copy_x = start_x;
            // The loop walks the copies of the world from start_x in steps of world_w until one
            // starts past view.Right: world_w 1000, start -650 and right edge 1600 give copies at
            // -650, 350 and 1350.
            while (tip_set == false && over_panel == false && copy_x < view.Right)
            {
                if (all_data_arr != null)
                {
                    foreach (IGrouping<string, map_data> station in visible_stations())
                    {
                        PointF pin = CalculateScreenPoint(station.First().locator, copy_x, world_w, world_h);
                        // The hit box is a square with a half side of 1.4 times dot_r: with dot_r
                        // 5, the mouse must be within 7 px of the pin on both axes. The first
                        // station in visible_stations order that matches wins.
                        if (Math.Abs(e.X - pin.X) < dot_r * 1.4f && Math.Abs(e.Y - pin.Y) < dot_r * 1.4f)
                        {
                            set_map_tip(station_tooltip(twins_merged(station, pin, copy_x, world_w, world_h)), e.Location);
                            tip_set = true;
                            break;
                        }
                    }
                }
                // The user's own pin is tested only when no station pin matched on this copy, and
                // only when a locator is set.
                if (tip_set == false && string.IsNullOrEmpty(me_local.locator) == false)
                {
                    PointF me_pin = CalculateScreenPoint(me_local.locator, copy_x, world_w, world_h);
                    if (Math.Abs(e.X - me_pin.X) < dot_r * 1.4f && Math.Abs(e.Y - me_pin.Y) < dot_r * 1.4f)
                    {
                        // The placeholders are filled from the user's call and locator after
                        // map_text returns the template.
                        string me_tip = map_text("tooltip_me", "-ME-\nCallsign: {{callsign}}\nLocator: {{locator}}")
                            .Replace("{{callsign}}", me_local.callsign)
                            .Replace("{{locator}}", me_local.locator);
                        set_map_tip(me_tip, e.Location);
                        tip_set = true;
                    }
                }
                copy_x += world_w;
            }
            // Reaching this point with nothing chosen clears the tip.
            if (tip_set == false)
            {
                set_map_tip("", e.Location);
            }
        }

        /// <summary>
        /// Each call either keeps the current tip, which may move it, or starts a new one; every
        /// new text, empty included, repaints the whole map.
        /// </summary>
        private void set_map_tip(string text, Point at)
        {
            // Once the tip has been visible long enough its anchor is frozen, so the shown card
            // stays put while the mouse moves within the same target.
            if (text == tip_text)
            {
                // Still waiting to show: the bubble follows the mouse.
                if ((DateTime.UtcNow - tip_since).TotalSeconds < tip_delay)
                {
                    tip_anchor = at;
                }
                return;
            }
            tip_text = text;
            tip_anchor = at;
            tip_since = DateTime.UtcNow;
            // Moving from one tip straight to the next shows it at once.
            if (text != "" && (DateTime.UtcNow - tip_last_visible).TotalSeconds < 0.3)
            {
                // Moving the start back by tip_delay means the delay has already passed when
                // draw_map_tip checks it. With tip_delay 0.6 s, tip_since becomes 0.6 s ago, so
                // the card appears on the next paint.
                tip_since = DateTime.UtcNow.AddSeconds(-tip_delay);
            }
            map.Invalidate();
        }

        /// <summary>
        /// The card is drawn only when the text is not empty and tip_delay seconds have passed
        /// since tip_since. Each drawing stamps tip_last_visible, which set_map_tip uses to skip
        /// the delay for the next tip.
        /// </summary>
        private void draw_map_tip(Graphics g)
        {
            if (tip_text == "")
            {
                return;
            }
            if ((DateTime.UtcNow - tip_since).TotalSeconds < tip_delay)
            {
                return;
            }
            tip_last_visible = DateTime.UtcNow;

            float k = ui_k();
            // The text is rendered to a bitmap first, so its measured size sets the card size.
            Bitmap text_image = glyph_image(tip_text, tip_font, Color.White, Size.Empty, TextFormatFlags.NoPadding);
            // The padding scales with ui_k: at k 1.5 it is 15 px across and 10 px down.
            int pad_x = (int)(10f * k);
            int pad_y = (int)(7f * k);
            int width = text_image.Width + pad_x * 2;
            int height = text_image.Height + pad_y * 2;

            Rectangle card = strip_tip_card();
            // When strip_tip_card gives a card, the tip is drawn only if that card equals
            // tip_strip_card; otherwise nothing is drawn this time.
            if (card.IsEmpty == false)
            {
                if (card != tip_strip_card)
                {
                    return;
                }
            }
            else
            {
                // Below right of the mouse, flipped at the window's edges.
                int x = tip_anchor.X + (int)(14f * k);
                int y = tip_anchor.Y + (int)(20f * k);
                // The card flips to the left of the mouse when its right edge would pass 6 px
                // short of the control's width, and above it when its bottom would pass the same
                // margin.
                if (x + width > map.Width - 6)
                {
                    x = tip_anchor.X - width - (int)(10f * k);
                }
                if (y + height > map.Height - 6)
                {
                    y = tip_anchor.Y - height - (int)(10f * k);
                }
                card = clamp_tip(x, y, width, height);

                // Over text: the first other place that isn't.
                if (tip_hits_text_box(card))
                {
                    List<Rectangle> places = new List<Rectangle>();
                    places.Add(clamp_tip(x, tip_anchor.Y - height - (int)(10f * k), width, height));
                    places.Add(clamp_tip(tip_anchor.X - width - (int)(14f * k), tip_anchor.Y - height / 2, width, height));
                    places.Add(clamp_tip(tip_anchor.X + (int)(14f * k), tip_anchor.Y - height / 2, width, height));
                    places.Add(clamp_tip(rail_rect.X - width - (int)(8f * k), tip_anchor.Y - height / 2, width, height));
                    foreach (Rectangle place in places)
                    {
                        if (tip_hits_text_box(place) == false)
                        {
                            card = place;
                            break;
                        }
                    }
                }
            }

            // The smoothing mode is restored after the card is drawn so later painting with this
            // Graphics is not anti-aliased by accident.
            SmoothingMode old_smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush fill = new SolidBrush(Color.FromArgb(225, 18, 24, 34)))
            using (Pen edge = new Pen(Color.FromArgb(70, 255, 255, 255)))
            {
                // The corner radius stays at 8 and is not scaled by k, unlike the padding and
                // offsets.
                fill_rounded(g, card, 8f, fill);
                draw_rounded(g, card, 8f, edge);
            }
            g.SmoothingMode = old_smoothing;
            g.DrawImage(text_image, card.X + pad_x, card.Y + pad_y, text_image.Width, text_image.Height);
        }

        /// <summary>
        /// Any failed guard returns before the scan, so nothing is marked as noticed while in
        /// console mode, while connected, with no held VMail or with no heard data.
        /// </summary>
        private void check_held_vmail_on_air()
        {
            if (dashboard_mode == false)
            {
                return;
            }
            if (VarAC.connected_to_station)
            {
                return;
            }
            if (held_for.Count == 0)
            {
                return;
            }
            if (all_data_arr == null)
            {
                return;
            }

            // Our last notice is still up: not timed out and not dismissed.
            if (notice_connect_entry != null && VarAC.map_notice_time == notice_connect_for)
            {
                bool still_up = true;
                // The notice is treated as gone once held_notice_seconds have passed, or when the
                // dismissal time is at or after the moment it was raised.
                if ((DateTime.UtcNow - notice_connect_for).TotalSeconds > held_notice_seconds)
                {
                    still_up = false;
                }
                if (map_notice_dismissed >= notice_connect_for)
                {
                    still_up = false;
                }
                if (still_up)
                {
                    return;
                }
            }

            // The latest station heard in the last two minutes that we hold
            // mail for, and haven't noticed since it was heard.
            map_data heard = null;
            foreach (map_data entry in all_data_arr)
            {
                // QSO entries are skipped, so only other heard entry types can raise the notice.
                if (entry.type == "QSO")
                {
                    continue;
                }
                if ((DateTime.UtcNow - entry.time).TotalMinutes > 2)
                {
                    continue;
                }
                DateTime noticed;
                // An entry is skipped when its callsign was already noticed for a hearing at or
                // after this one. A station noticed for a hearing 90 s ago becomes eligible again
                // when a newer entry for it arrives.
                if (held_notified.TryGetValue(entry.callsign, out noticed) && entry.time <= noticed)
                {
                    continue;
                }
                if (held_vmail_for(entry.callsign) == null)
                {
                    continue;
                }
                // Among the eligible entries, the one with the latest time wins; on equal times
                // the first in all_data_arr is kept.
                if (heard == null || entry.time > heard.time)
                {
                    heard = entry;
                }
            }
            if (heard == null)
            {
                return;
            }

            // The hearing's own time is stored, not now, so only a later hearing of the same
            // callsign can raise another notice.
            held_notified[heard.callsign] = heard.time;
            // held_vmail_for gave a result for this callsign during the scan, and it is asked
            // again here for the count and urgency.
            map_held_vmail held = held_vmail_for(heard.callsign);
            string notice_type = "INFO";
            string held_line;
            // Urgent mail raises a WARNING notice with its own line whatever the count; otherwise
            // a count of 1 picks the single line and any other count fills {{count}}.
            if (held.urgent)
            {
                notice_type = "WARNING";
                held_line = map_text("notice_held_vmail_urgent", "You hold URGENT VMail for it.");
            }
            else if (held.count == 1)
            {
                held_line = map_text("notice_held_vmail_one", "You hold a VMail for it.");
            }
            else
            {
                held_line = map_text("notice_held_vmail_many", "You hold {{count}} VMails for it.").Replace("{{count}}", held.count.ToString());
            }
            string header = map_text("notice_held_vmail_on_air_header", "{{callsign}} is on the air").Replace("{{callsign}}", heard.callsign);

            // One timestamp goes into both notice_connect_for and the shared notice time, so the
            // equality check above can tell on later calls that the notice is still this one.
            DateTime now = DateTime.UtcNow;
            notice_connect_entry = heard;
            notice_connect_for = now;
            VarAC.map_notice_type = notice_type;
            VarAC.map_notice = header + "\n" + held_line;
            VarAC.map_notice_time = now;
            map.Invalidate();
        }
    }
}
