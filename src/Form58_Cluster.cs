using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;

namespace VarAC
{
    // Form58 partial: the map page's mouse presses, the map's view, and the
    // SSID twins of one station sharing a spot.
    public partial class Form58 : Form
    {
        private void map_MouseDown(object sender, MouseEventArgs e)
        {
            // The map fades under the search / settings / dialogs, but it must
            // not be operable through them.
            if (closing_shown()) return;

            set_map_tip("", e.Location);

            // Close notification first

            if (map_notice_rect.Contains(e.Location)) {
                // The button test runs before the rectangles are emptied. The emptying stops a
                // second press before the next paint from hitting the notice again.
                bool on_button = false;
                if (notice_connect_rect.Contains(e.Location)) on_button = true;
                map_notice_dismissed = VarAC.map_notice_time;
                map_notice_rect = Rectangle.Empty;
                notice_connect_rect = Rectangle.Empty;
                // swallow_mouse_up marks the release as handled, so it is not treated as a map
                // press. Every branch that consumes a press without starting a drag sets it.
                swallow_mouse_up = true;
                if (on_button && notice_connect_entry != null) {
                    connect_to_entry(notice_connect_entry);
                }
                map.Invalidate();
                return;
            }

            // a press inside the notification click guard is swallowed
            if (System.DateTime.UtcNow < notif_click_guard_until) {
                swallow_mouse_up = true;
                return;
            }

            if (ping_menu_shown) {
                if (ping_menu_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        action_pressed = "PingGo"; map.Invalidate();
                    }
                    return;
                }
                // A press on the split button is not returned here, so it goes on to the split
                // button's own handling below with the menu still open.
                if (!connect_split.Contains(e.Location)) close_ping_menu();
                // over the split button the menu stays open
            }

            // app menu: only its own panel and submenu are clickable - anything else
            // closes it and is swallowed, so the map under it never moves

            if (app_menu_shown) {
                bool over_menu = false;
                if (app_menu_rect.Contains(e.Location)) over_menu = true;
                if (app_menu_sub_rect.Contains(e.Location)) over_menu = true;
                if (over_menu) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                // a press on the logo goes on to the logo's own handling below
                if (!logo_rect.Contains(e.Location)) {
                    close_app_menu();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // activity gear panel

            if (activity_menu_shown) {
                if (activity_menu_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            invalidate_activity_menu();
                        }
                    }
                    return;
                }
                if (!activity_gear_rect.Contains(e.Location)) {
                    close_activity_menu();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // Tune panel: the slider or the drive buttons, or it closes

            if (tune_shown) {
                if (tune_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        if (tune_track.Contains(e.Location)) {
                            VarAC dragAc = get_dashboard();
                            // The slider only drags with a dashboard and a live modem, but the
                            // press is consumed either way.
                            if (dragAc != null && modem_live()) {
                                int hi; int lo;
                                tune_range(dragAc, out hi, out lo);
                                tune_dragging = true;
                                tune_drag_level = tune_level_at(e.X, hi, lo);
                                send_tune_level(tune_drag_level);
                                map.Invalidate();
                            }
                            return;
                        }
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                if (!modem_chip_rect.Contains(e.Location)) {
                    close_tune_panel();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // daily check-in panel: its buttons only, like the services one

            if (checkin_panel_shown) {
                // The check-in, FAX and voicemail panels do not close on an outside press; the
                // press falls through to whatever lies under it.
                if (checkin_panel_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
            }

            // services popup: only its buttons are clickable, and a click
            // outside it and its pill closes it and is swallowed

            if (services_shown) {
                if (services_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                if (!services_pill_rect.Contains(e.Location)) {
                    close_services_panel();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // cluster panel: its own buttons work, anything else closes it

            if (cluster_shown) {
                if (cluster_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                if (!cluster_pill_rect.Contains(e.Location)) {
                    close_cluster_panel();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // GPS panel: its buttons work, anything else closes it

            if (gps_shown) {
                if (gps_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                if (!gps_pill_rect.Contains(e.Location)) {
                    close_gps_panel();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // log row: its buttons, or a box opens its pick list or takes the focus

            if (log_shown && log_rect.Contains(e.Location) && !pick_shown) {
                if (e.Button == MouseButtons.Left) {
                    string action = action_at(e.Location);
                    if (action != "") {
                        action_pressed = action;
                        map.Invalidate();
                    } else {
                        for (int li = 0; li < log_box_rects.Length; li++) {
                            if (!log_box_rects[li].Contains(e.Location)) continue;
                            if (log_pick_combo(li) != null) {
                                open_log_pick(li);
                            } else if (log_boxes[li].Visible) {
                                log_boxes[li].Focus();
                            }
                        }
                    }
                }
                return;
            }

            // FAX pictures panel: its buttons work, anything else falls through

            if (pf_panel_shown) {
                if (pf_panel_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
            }

            // voicemail panel: same as the FAX one

            if (vmail_panel_shown) {
                if (vmail_panel_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
            }

            // notifications panel: its links work, anything outside it and
            // its bell closes it

            if (notif_shown) {
                if (notif_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) {
                        string action = action_at(e.Location);
                        if (action != "") {
                            action_pressed = action;
                            map.Invalidate();
                        }
                    }
                    return;
                }
                if (!notif_bell_rect.Contains(e.Location)) {
                    close_notifications();
                    swallow_mouse_up = true;
                    return;
                }
            }

            // emoji panel hit priority (on top of map)

            if (emoji_panel_shown) {
                if (emoji_panel_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) emoji_panel_click(e.Location);
                    swallow_mouse_up = true;
                    return;
                }
                // The Emoji button itself leaves the panel open and goes on to its own action
                // below; any other outside press closes the panel and keeps scanning.
                if (action_at(e.Location) != "Emoji") close_emoji_panel();
                //  keep scanning: the click that closes the emoji panel may land
                //  on something else
            }

            // canned panel hit priority (on top of map)

            if (canned_shown) {
                if (canned_side_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) canned_panel_click(e.Location);
                    swallow_mouse_up = true;
                    return;
                }
                if (canned_rect.Contains(e.Location)) {
                    if (e.Button == MouseButtons.Left) canned_panel_click(e.Location);
                    swallow_mouse_up = true;
                    return;
                }
                if (action_at(e.Location) != "Canned") {
                    // canned_slash_dismissed is set only when the panel was shown in slash mode.
                    if (canned_slash) canned_slash_dismissed = true;
                    close_canned_panel();
                }
            }

            // frequency popup: its items - else it just closes

            if (freq_menu_shown) {
                // This is set before the hit test, so every way out of the frequency popup
                // swallows the release.
                swallow_mouse_up = true;
                if (freq_menu_rect.Contains(e.Location)) {
                    int fi = freq_menu_item_at(e.Location);
                    if (e.Button == MouseButtons.Left && fi >= 0) {
                        choose_frequency(fi);
                        close_freq_menu();
                    }
                    return;
                }
                close_freq_menu();
                return;
            }

            // pick list is modal: a click chooses / closes, the map never sees it

            if (pick_shown) {
                swallow_mouse_up = true;
                if (pick_rect.Contains(e.Location)) {
                    // The lane is widened by 3 px on each side so the thin bar is easier to grab.
                    if (!pick_bar_lane.IsEmpty && RectangleF.Inflate(pick_bar_lane, 3, 0).Contains(e.Location)) {
                        if (e.Button == MouseButtons.Left) {
                            pick_bar_dragging = true;
                            if (pick_bar_thumb.Contains(e.Location)) {
                                // A press on the thumb keeps the grab point under the cursor; a
                                // press on the track centres the thumb on the cursor and scrolls
                                // there first.
                                pick_bar_grab = e.Y - pick_bar_thumb.Y;
                            } else {
                                pick_bar_grab = pick_bar_thumb.Height / 2f;
                                pick_scroll_to(e.Y);
                            }
                            map.Invalidate(pick_rect);
                        }
                        return;
                    }
                    int pi = pick_item_at(e.Location);
                    if (e.Button == MouseButtons.Left && pi >= 0) {
                        choose_pick(pi);
                        close_pick();
                    }
                    return;
                }
                // pick_combo is read before close_pick, so the comparison uses the list that was
                // open. Pressing the same pill only closes it, while another pill closes this list
                // and opens its own in one press.
                ComboBox same = pick_combo;
                ComboBox other = pill_at(e.Location);
                close_pick();
                if (e.Button == MouseButtons.Left && other != null && other != same) open_pick(other);
                return;
            }

            // time controls: the chip opens the panel, the track drags, the
            // rest of the area is swallowed

            if (time_area_contains(e.Location)) {
                if (e.Button == MouseButtons.Left) {
                    if (time_chip_rect.Contains(e.Location)) {
                        time_panel_wanted = true;
                        // A chip press also goes on to the track test below.
                        time_left_since = DateTime.MinValue;
                    }
                    // A press on the track starts a drag only if the panel is at least half open,
                    // the track exists, the press is inside the panel and it is within 10 px of
                    // the track's ends. Otherwise the press is swallowed.
                    bool on_track = true;
                    if (time_track.IsEmpty) on_track = false;
                    if (time_panel_open < 0.5f) on_track = false;
                    if (!time_panel_rect.Contains(e.Location)) on_track = false;
                    if (e.X < time_track.X - 10 || e.X > time_track.Right + 10) on_track = false;
                    if (on_track) {
                        time_dragging = true;
                        time_glide_to = -1;
                        time_pos = time_pos_at(e.X);
                        map.Invalidate();
                        return;
                    }
                }
                swallow_mouse_up = true;
                return;
            }

            // zoom row: only the slider is live, the rest of the row is swallowed

            if (zoom_row_at(e.Location)) {
                if (e.Button == MouseButtons.Left && zoom_slider_at(e.Location)) {
                    // The row is frozen before the drag starts.
                    freeze_zoom_row();
                    zoom_dragging = true;
                    zoom_glide_to = -1;
                    zoom_pos = zoom_pos_at(e.X);
                    zoom_follow_knob();
                    map.Invalidate();
                    return;
                }
                swallow_mouse_up = true;
                return;
            }

            // pills: each opens its own pick list

            if (e.Button == MouseButtons.Left) {
                ComboBox pill = pill_at(e.Location);
                if (pill != null) {
                    swallow_mouse_up = true;
                    // The pill is swallowed even when the profile feature is not allowed, so the
                    // press never pans the map.
                    if (pill == profile_combo && !feature_allowed("Profile")) return;
                    open_pick(pill);
                    return;
                }
            }

            // legend check boxes: a click anywhere on the row (label included) toggles

            if (e.Button == MouseButtons.Left) {
                CheckBox box = legend_check_at(e.Location);
                if (box != null) {
                    swallow_mouse_up = true;
                    // Setting Checked raises the box's CheckedChanged when the value changes, as a
                    // user click would.
                    box.Checked = !box.Checked;
                    map.Invalidate();
                    return;
                }
            }

            // link setting rows: only enabled ones toggle

            if (e.Button == MouseButtons.Left) {
                string link_key = link_setting_at(e.Location);
                if (link_key != "") {
                    swallow_mouse_up = true;
                    if (link_setting_enabled(link_key)) toggle_link_setting(link_key);
                    return;
                }
            }

            // the settings button

            if (e.Button == MouseButtons.Left && settings_button_at(e.Location)) {
                swallow_mouse_up = true;
                open_full_settings("");
                return;
            }

            if (e.Button == MouseButtons.Left && freq_click_rect.Contains(e.Location)) {
                swallow_mouse_up = true;
                open_freq_menu();
                return;
            }

            // logo: the press is remembered, the release decides what it does

            if (e.Button == MouseButtons.Left && logo_rect.Contains(e.Location)) {
                logo_pressed = true;
                return;
            }

            // resize grips start a drag

            if (e.Button == MouseButtons.Left) {
                if (rail_grip().Contains(e.Location)) { resizing = "rail"; return; }
                if (!bcast_min && bcast_grip().Contains(e.Location)) { resizing = "bcast"; return; }
                if (chat_strip_grip().Contains(e.Location)) { resizing = "chatstrip"; return; }
                if (logs_grip().Contains(e.Location)) { resizing = "logs"; return; }
                if (split_grip().Contains(e.Location)) { resizing = "split"; invalidate_rail(); return; }
            }

            // scroll bars: grabbing the thumb, or paging from the track

            if (e.Button == MouseButtons.Left) {
                string key = scroll_bar_at(e.Location);
                if (key != "") {
                    scroll_bar bar = get_bar(key);
                    scroll_dragging = key;
                    if (bar.thumb.Contains(e.Location)) {
                        // Same grab rule as the pick list's bar: the thumb keeps its offset, and
                        // the track pages so the thumb is centred on the cursor.
                        scroll_drag_offset = e.Y - bar.thumb.Y;
                    } else {
                        scroll_drag_offset = bar.thumb.Height / 2f;
                        drag_scroll_to(e.Y);
                    }
                    bar.last_used = DateTime.UtcNow;
                    animationTimer.Interval = cluster_db_grace;
                    map.Invalidate();
                    return;
                }
            }

            // tile chrome: the MIN/MAX and swap buttons

            if (e.Button == MouseButtons.Left) {
                foreach (var hit in tile_buttons) {
                    if (!hit.Value.Contains(e.Location)) continue;
                    tile_button_click(hit.Key);
                    return;
                }
            }

            // slot row: a press on the scale grabs the ball, the rest of the row
            // is swallowed

            if (e.Button == MouseButtons.Left && layout_slot_row && slot_row_rect.Contains(e.Location)) {
                bool on_ball = true;
                // The ball spans 11 stops, 0 to 10, with half a spacing of margin at each end. For
                // example, left 100 and spacing 20 accept x from 90 to 310.
                if (e.X < slot_scale_left - slot_scale_spacing / 2f) on_ball = false;
                if (e.X > slot_scale_left + slot_scale_spacing * 10.5f) on_ball = false;
                if (!slot_selector_usable()) on_ball = false;
                if (on_ball) {
                    slot_dragging = true;
                    slot_glide_to = -1;
                    slot_view_pos = slot_pos_at(e.X);
                    invalidate_rail();
                }
                // A press elsewhere in the row, or with the selector unusable, returns without
                // panning.
                return;
            }

            if (e.Button == MouseButtons.Left) {
                string action = action_at(e.Location);
                if (action != "") {
                    action_pressed = action;
                    invalidate_rail();
                    invalidate_bcast_buttons();
                    return;
                }
            }

            // a tile's header is grabbable - the drag starts once the press moves

            if (e.Button == MouseButtons.Left) {
                string tile_key = tile_header_at(e.Location);
                if (tile_key != "") {
                    tile_drag = tile_key;
                    // The press only records the tile and point; tile_drag_moving stays false
                    // until the press moves.
                    tile_drag_moving = false;
                    tile_drag_start = e.Location;
                    tile_drag_at = e.Location;
                    return;
                }
            }

            // list rows are grabbable: the press is recorded and the move
            // decides the gesture - a drag, or a tap action on release

            if (e.Button == MouseButtons.Left) {
                string drag_key = drag_list_at(e.Location);
                if (drag_key != "") {
                    start_drag_press(drag_key, e.Location);
                    // The tap action is captured now, so the release can run it if no drag
                    // happened.
                    drag_tap = tap_action_at(e.Location);
                    return;
                }
            }

            // translation marks - click to show/hide the translation

            if (e.Button == MouseButtons.Left) {
                string tr_key = translate_at(e.Location);
                if (tr_key != "") {
                    translation tr_found;
                    if (translations.TryGetValue(tr_key, out tr_found)) {
                        translate_click(tr_key, tr_found.original);
                    }
                    return;
                }
            }

            // heart - savings toggle

            if (e.Button == MouseButtons.Left) {
                foreach (KeyValuePair<Rectangle, VarAC.map_chat_line> heart in chat_hearts) {
                    if (!heart.Key.Contains(e.Location)) continue;
                    toggle_heart(heart.Value);
                    return;
                }
            }

            // a thumbnail opens the full size

            if (e.Button == MouseButtons.Left) {
                string img_file = chat_image_at(e.Location);
                if (img_file != "") {
                    VarAC.show_image(img_file, Left + Width / 2, Top + Height / 2);
                    return;
                }
            }

            // presses on the page's own strips stop here

            if (status_rect.Contains(e.Location)) return;
            if (bcast_rect.Contains(e.Location)) return;
            if (chat_block.Contains(e.Location)) return;
            if (logs_rect.Contains(e.Location)) {
                // more chevron - the app log/modem log menu
                if (e.Button == MouseButtons.Left && !logs_min && logs_more_rect.Contains(e.Location)
                    && logs_menu != null) {
                    logs_menu.Show(map, new Point(logs_more_rect.Right, logs_more_rect.Y),
                        ToolStripDropDownDirection.AboveLeft);
                }
                return;
            }
            if (rail_rect.Contains(e.Location)) {
                if (e.Button == MouseButtons.Left) {
                    VarAC.map_data badge = badge_at(e.Location);
                    if (badge != null) {
                        // Badges are tested before rows, so a badge inside a row opens the badge
                        // instead of selecting the row.
                        open_badge(badge);      // status boxes are clickable
                        return;
                    }
                    foreach (var row in rail_rows) {
                        if (row.Key.Contains(e.Location)) { select_activity_row(row.Value); break; }
                    }
                    invalidate_rail();
                }
                return;
            }

            //  left-drag anywhere else pans the map

            if (e.Button == MouseButtons.Left) {
                // Pan and fit are cleared when a drag starts; map_press_point keeps where the
                // press began.
                pan_active = false;
                fit_active = false;
                isDragging = true;
                lastMousePosition = e.Location;
                map_press = true;
                map_press_point = e.Location;
            }
        }

        private void invalidate_rail()
        {
            map.Invalidate(rail_rect);
            // With the chat at the bottom, the chat block is repainted along with the rail.
            if (chat_at_bottom) map.Invalidate(chat_block);
        }

        private void invalidate_bcast_buttons()
        {
            // Empty rectangles are skipped, and each repaint is widened by 2 px to take in the
            // button's edge.
            if (!bcast_place_button.IsEmpty) map.Invalidate(Rectangle.Inflate(bcast_place_button, 2, 2));
            if (!bcast_more_rect.IsEmpty) map.Invalidate(Rectangle.Inflate(bcast_more_rect, 2, 2));
            if (!bcast_send_button.IsEmpty) map.Invalidate(Rectangle.Inflate(bcast_send_button, 2, 2));
            if (!bcast_clear_button.IsEmpty) map.Invalidate(Rectangle.Inflate(bcast_clear_button, 2, 2));
            if (!undo_pill_rect.IsEmpty) map.Invalidate(Rectangle.Inflate(undo_pill_rect, 2, 2));
        }

        // open the broadcast form
        private void open_broadcast_form()
        {
            open_broadcast_to("");
        }

        // a broadcast to the station the menu was opened on
        private void broadcast_to_menu_station()
        {
            // An empty callsign returns here instead of opening a general broadcast.
            if (menu_station_callsign == "") return;
            open_broadcast_to(menu_station_callsign);
        }

        // "" for a general broadcast, a station's callsign otherwise
        private void open_broadcast_to(string to_callsign)
        {
            // digipeaters are passed on only with VARA FM
            string digis = "";
            // Digipeaters are passed on only when the modem type is exactly "VaraFM" and a path is
            // set.
            if (VarAC.vara_modem_type == "VaraFM" && VarAC.digipeat_via != "") {
                digis = VarAC.digipeat_via;
            }
            // The broadcast form is placed at this form's centre.
            VarAC.open_broadcast(to_callsign, digis, Left + Width / 2, Top + Height / 2);
        }

        private void tile_button_click(string key)
        {
            tiles_last_step = DateTime.UtcNow;
            // The timer interval is set to cluster_db_grace on every tile button press, as it is
            // when a scroll bar is grabbed.
            animationTimer.Interval = cluster_db_grace;
            int section_index = Array.IndexOf(section_keys, key);
            if (section_index >= 0) {
                // Section tiles are matched first and return after their own relayout; every other
                // key, known or not, ends with layout_rail and a repaint below.
                section_min[section_index] = !section_min[section_index];
                if (section_min[section_index]) { MyIni.Write(section_ini_keys[section_index], "MIN", "OTHER"); }
                else { MyIni.Write(section_ini_keys[section_index], "MAX", "OTHER"); }
                layout_rail();
                map.Invalidate();
                return;
            }
            if (key == "legend_min") {
                legend_min = !legend_min;
                if (legend_min) { MyIni.Write("MapTileLegend", "MIN", "OTHER"); } else { MyIni.Write("MapTileLegend", "MAX", "OTHER"); }
            } else if (key == "activity_min") {
                activity_min = !activity_min;
                MyIni.Write("MapTileActivity", activity_min ? "MIN" : "MAX", "OTHER");
            } else if (key == "chat_min") {
                chat_min = !chat_min;
                MyIni.Write("MapTileChat", chat_min ? "MIN" : "MAX", "OTHER");
            } else if (key == "bcast_min") {
                bcast_min = !bcast_min;
                MyIni.Write("MapTileBroadcasts", bcast_min ? "MIN" : "MAX", "OTHER");
            } else if (key == "logs_min") {
                logs_min = !logs_min;
                if (logs_min) { MyIni.Write("MapTileLogs", "MIN", "OTHER"); } else { MyIni.Write("MapTileLogs", "MAX", "OTHER"); }
            } else if (key == "rail_min") {
                rail_min = !rail_min;
                if (rail_min) {
                    MyIni.Write("MapRail", "MIN", "OTHER");
                    // The collapse time is recorded only when the rail is minimized, not when it
                    // is restored.
                    rail_collapsed_since = DateTime.UtcNow;
                }
                else { MyIni.Write("MapRail", "MAX", "OTHER"); }
            } else if (key == "logs_live_app") {
                logs_app_scroll = 0; refresh_logs();
            } else if (key == "logs_live_modem") {
                logs_modem_scroll = 0; refresh_logs();
            } else if (key.EndsWith("_swap")) {
                swap_rail_order();
            } else if (key == "chat_newest") {
                chat_scroll_target = 0;
            }
            layout_rail();
            map.Invalidate();
        }

        // Keep the map from leaving a gap above or below it
        private void NotOver()
        {
            if (map_image == null) return;
            float imageAspectRatio = (float)map_image.Width / map_image.Height;
            float baseWidth = map_base_width(imageAspectRatio);
            float scaledHeight = (baseWidth / imageAspectRatio) * zoomLevel;

            //  the edges are the map view's, not the control's
            Rectangle view = map_view();
            // The early return keeps the top clamp from being undone by the bottom one. At
            // zoomLevel 1, map_base_width makes scaledHeight at least the view's height, so the
            // two limits do not cross.
            if (offset.Y > view.Top) {
                offset.Y = view.Top;
                return;
            }
            // Together with the check above, this keeps offset.Y within [view.Bottom -
            // scaledHeight, view.Top]. For example, with a view from 8 to 500 and a scaled height
            // of 1200, offset.Y stays between -700 and 8. Only Y is clamped; X is left free.
            if (offset.Y < view.Bottom - scaledHeight) offset.Y = (int)(view.Bottom - scaledHeight);
        }

        // centre the map on the configured locator

        private void CenterOnMe()
        {
            if (map_image == null) return;
            float imageAspectRatio = (float)map_image.Width / map_image.Height;
            float baseWidth = map_base_width(imageAspectRatio);
            float scaledWidth = baseWidth * zoomLevel;
            float scaledHeight = (baseWidth / imageAspectRatio) * zoomLevel;

            //  onto the centre of the map's own view
            Rectangle view = map_view();
            PointF local = CalculateScreenPoint(me_local.locator, 0, scaledWidth, scaledHeight);
            offset.X = view.X + view.Width / 2 - (int)local.X;
            // The current offset.Y is taken back out of local.Y, while X is used as computed from
            // tile origin 0, so the new offset is the view's centre less the station's place on
            // the map at this zoom, not less its current screen position.
            offset.Y = view.Y + view.Height / 2 - (int)(local.Y - offset.Y);

            // The clamp runs last, so a station near the top or bottom edge of the map ends up off
            // centre rather than leaving a gap.
            NotOver();
        }

        // the map's base size - false with no map loaded

        private bool map_base_size(out float base_w, out float base_h)
        {
            // The outputs are zero whenever false is returned.
            base_w = 0;
            base_h = 0;
            if (map_image == null) return false;
            float imageAspectRatio = (float)map_image.Width / map_image.Height;
            base_w = map_base_width(imageAspectRatio);
            base_h = base_w / imageAspectRatio;
            return true;
        }

        // the map takes the whole control outside the dashboard, or when it is
        // set to fill it
        private bool map_fills_window()
        {
            if (!dashboard_mode) return true;
            return checkbox_map_fill.Checked;
        }

        //  the area the map paints its tiles over - the whole control, or the
        //  free space between the strips in the dashboard

        private Rectangle map_view()
        {
            if (map_fills_window()) return new Rectangle(0, 0, map.Width, map.Height);

            //  a free space too small to use falls back to the whole control
            Rectangle view = Rectangle.FromLTRB(8, 8, strips_right, bottom_strip_top - 6);
            // FromLTRB with strips_right or bottom_strip_top left of or above 8 gives a negative
            // size, and that falls back to the whole control too.
            if (view.Width < 50) return new Rectangle(0, 0, map.Width, map.Height);
            if (view.Height < 50) return new Rectangle(0, 0, map.Width, map.Height);
            return view;
        }

        // the base width that makes the whole map cover its view

        private float map_base_width(float aspect)
        {
            Rectangle view = map_view();
            // This is the larger of the height-fitted width and the view's width, so at zoomLevel
            // 1 the map covers the view both ways. For example, an 800x400 view with aspect 2
            // gives 800; a 1000x400 view gives 1000, which is 500 high.
            float fit = view.Height * aspect;
            if (view.Width > fit) fit = view.Width;
            return fit;
        }

        //  when the view's rectangle changes the map keeps its centre point
        //  and zoom instead of walking off whichever edge moved

        private void follow_map_view()
        {
            Rectangle now = map_view();
            Rectangle was = map_view_last;
            if (now == was) return;
            // The new rectangle is stored before the early returns, so the first frame and a frame
            // with no map image still become the reference for the next change.
            map_view_last = now;
            if (was.IsEmpty) return;               // the first frame has nowhere to come from
            if (map_image == null) return;

            //  the point below the OLD view's centre...
            float ia = (float)map_image.Width / map_image.Height;
            // The old base width is worked out inline from the old view, because map_base_width
            // would read the new one.
            float b_old = was.Height * ia;
            if (was.Width > b_old) b_old = was.Width;
            float w_old = b_old * zoomLevel, h_old = b_old / ia * zoomLevel;
            // These are the fractions of the scaled map that lie under the old view's centre. For
            // example, with view 0,0,800,400, aspect 2, zoom 2 and offset (-400,-200), w_old is
            // 1600, h_old is 800, and both fractions are 0.5.
            double frac_x = (was.X + was.Width / 2.0 - offset.X) / w_old;
            double frac_y = (was.Y + was.Height / 2.0 - offset.Y) / h_old;

            //  ...goes under the NEW view's centre, at the same zoom
            float b_new = map_base_width(ia);
            float w_new = b_new * zoomLevel, h_new = b_new / ia * zoomLevel;
            offset.X = (int)(now.X + now.Width / 2.0 - frac_x * w_new);
            offset.Y = (int)(now.Y + now.Height / 2.0 - frac_y * h_new);

            pan_active = false;
            NotOver();
        }

        //  the window's free space for the map: the whole control less a
        //  margin, or left of the rail and above the bottom strips in the
        //  dashboard

        private RectangleF free_map_area()
        {
            float right = map.Width - 8;
            float bottom = map.Height - 8;
            if (dashboard_mode) {
                // In the dashboard, the free area stops 8 px short of the rail and of the bottom
                // strips.
                right = rail_rect.X - 8;
                bottom = bottom_strip_top - 8;
            }
            return RectangleF.FromLTRB(8, 8, right, bottom);
        }

        //  the linked station's locator: the QSO being logged wins, otherwise
        //  the linked station's entry on the map, otherwise nothing

        private string link_locator()
        {
            if (!VarAC.connected_to_station) return "";
            // A QSO locator counts only with at least 4 characters; shorter ones fall back to the
            // map entries.
            if (VarAC.qso_log_locator != null && VarAC.qso_log_locator.Length >= 4) return VarAC.qso_log_locator;
            if (all_data_arr == null) return "";
            // The first map entry with a locator whose callsign matches wins.
            foreach (VarAC.map_data entry in all_data_arr) {
                if (entry.locator == "") continue;
                if (is_linked_station(entry.callsign)) return entry.locator;
            }
            return "";
        }

        //  whether a callsign is the connected station, whatever its SSID or
        //  prefix / suffix

        private bool is_linked_station(string callsign)
        {
            string target = VarAC.connected_to_callsign;
            if (string.IsNullOrEmpty(target)) return false;
            if (string.IsNullOrEmpty(callsign)) return false;             // own-position rows carry no callsign
            // Prefixes, suffixes and SSIDs are ignored on both sides; for example, "EA/K1ABC-7"
            // matches "K1ABC".
            return base_callsign(callsign) == base_callsign(target);
        }

        //  the callsign without SSID, and of a prefixed / suffixed one its
        //  longest part

        private static string base_callsign(string callsign)
        {
            string bare = without_ssid(callsign);
            if (!bare.Contains("/")) return bare;
            string longest = "";
            // On equal lengths the first part wins. For example, "VE/K1ABC-7" becomes "VE/K1ABC"
            // and then "K1ABC", and "W1AW/P" becomes "W1AW".
            foreach (string part in bare.Split('/')) {
                if (part.Length > longest.Length) longest = part;
            }
            return longest;
        }

        //  two screen points within two pixels of each other

        private static bool same_spot(PointF a, PointF b)
        {
            // Each axis is tested on its own, so the tolerance is a 5x5 square, not a circle. For
            // example, (10,10) and (12,8) match, while (10,10) and (13,10) do not.
            if (Math.Abs(a.X - b.X) > 2f) return false;
            if (Math.Abs(a.Y - b.Y) > 2f) return false;
            return true;
        }

        //  two stations can occupy the exact same place: two SSIDs of one
        //  operator at one grid square - only in the dashboard

        private bool station_twins(IGrouping<string, VarAC.map_data> a, PointF pa,
            IGrouping<string, VarAC.map_data> b, PointF pb)
        {
            if (!dashboard_mode) return false;
            // A group is never its own twin; without this, every station would merge with itself.
            if (a.Key == b.Key) return false;
            if (!same_spot(pa, pb)) return false;
            if (base_callsign(a.Key) != base_callsign(b.Key)) return false;
            return true;
        }

        //  a station with its twins merged into one group, newest entries
        //  first, under the longest of their callsigns - the station itself
        //  when it has no twins

        private IGrouping<string, VarAC.map_data> twins_merged(IGrouping<string, VarAC.map_data> station, PointF at,
            float tileX, float scaledWidth, float scaledHeight)
        {
            if (!dashboard_mode) return station;
            List<VarAC.map_data> merged = new List<VarAC.map_data>(station);
            string fullest = station.Key;
            bool found = false;
            foreach (IGrouping<string, VarAC.map_data> other in visible_stations()) {
                if (other.Key == station.Key) continue;
                // The cheap callsign test comes before CalculateScreenPoint, so unrelated stations
                // are never projected.
                if (base_callsign(other.Key) != base_callsign(station.Key)) continue;
                // The twin's place is taken from its group's first entry only.
                PointF other_at = CalculateScreenPoint(other.First().locator, tileX, scaledWidth, scaledHeight);
                if (!station_twins(station, at, other, other_at)) continue;
                merged.AddRange(other);
                found = true;
                // On equal lengths the earlier key is kept; for example, "K1ABC" and "K1ABC-10"
                // merge under "K1ABC-10".
                if (other.Key.Length > fullest.Length) fullest = other.Key;
            }
            if (!found) return station;
            // GroupBy with a constant key yields a single group that keeps the newest-first order,
            // and First() cannot fail, because merged holds at least the station and one twin.
            return merged.OrderByDescending(entry => entry.time).GroupBy(entry => fullest).First();
        }

        //  the callsign in upper case, without its SSID

        private static string without_ssid(string callsign)
        {
            // The SSID is cut at the first dash after position 0; a leading dash is kept. A null
            // callsign throws here, so callers must pass a string.
            int dash = callsign.IndexOf('-');
            if (dash > 0) return callsign.Substring(0, dash).ToUpper();
            return callsign.ToUpper();
        }
    }
}
