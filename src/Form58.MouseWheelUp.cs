/*
 * Handles wheel ticks and mouse releases on the map form, and fills and shows the map's
 * right-click grids. A wheel tick goes to the first region in a fixed order that contains the
 * pointer: sliders, lists and panels scroll, step or absorb the tick, and only a tick that reaches
 * the end zooms the map about the cursor. A release ends the drag, press or resize in progress,
 * again in a fixed order, then treats a short left press as a click on a station and a right
 * release as a request for a context menu. The menu helpers fill a DataGridView with chat lines,
 * broadcasts or stations and select the clicked row before showing that grid's ContextMenuStrip.
 * They also record the clicked item in menu_station_entry, menu_chat_line or menu_bcast, which the
 * translate handlers read. Hit testing reads lists of rectangle and value pairs, and the first
 * rectangle that contains the point wins.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Threading;
namespace VarAC
{
    public partial class Form58 : Form
    {
        /* Keep the zoom in range on a wheel tick. */
        private void map_MouseWheel(object sender, MouseEventArgs e)
        {
            // While closing_shown() is true the tick is dropped, so nothing scrolls or zooms
            // during the closing prompt.
            if (closing_shown())
            {
                return;
            }
            // The zoom before this tick, used later to scale the pan offset by the ratio of new to
            // old zoom.
            float old_zoom;

            // The checks below run in order and each match returns, so where rectangles overlap
            // the region tested earlier takes the tick.
            if (time_area_contains(e.Location))
            {
                // During a drag of the time slider the tick is still consumed by the return below,
                // but it does not move the slider.
                if (time_dragging == false)
                {
                    int n = time_nearest_stop();
                    // A pending glide target, any value of zero or more, replaces the nearest stop
                    // as the base, so quick ticks keep stepping from where the glide is heading.
                    // Example: nearest stop 2, glide target 4, wheel up glides to 5.
                    if (time_glide_to >= 0)
                    {
                        n = (int)time_glide_to;
                    }
                    // A positive Delta means the wheel turned away from the user, which moves one
                    // stop forward.
                    if (e.Delta > 0)
                    {
                        glide_time_to(n + 1);
                        return;
                    }

                    glide_time_to(n - 1);
                }
                return;
            }

            // The canned rows scroll one row height per tick. Wheel up lowers the offset. Only the
            // lower bound of 0 is enforced here: offset 0 with a tick up gives minus
            // canned_row_px, then 0.
            if (canned_rows_rect.Contains(e.Location))
            {
                if (e.Delta > 0)
                {
                    canned_scroll = canned_scroll - canned_row_px;
                }
                else
                {
                    canned_scroll = canned_scroll + canned_row_px;
                }
                if (canned_scroll < 0)
                {
                    canned_scroll = 0;
                }
                // Only the canned area is repainted, not the whole map.
                map.Invalidate(canned_rect);
                return;
            }

            // Tested after the rows rectangle, so the rest of the canned area takes the tick with
            // no effect and the map under it does not zoom.
            if (canned_rect.Contains(e.Location))
            {
                return;
            }
            // The side list follows the canned rows pattern: one row height per tick, clamped at
            // 0, and only its own rectangle repainted.
            if (canned_side_rect.Contains(e.Location))
            {
                if (e.Delta > 0)
                {
                    canned_side_scroll = canned_side_scroll - canned_side_row_px;
                }
                else
                {
                    canned_side_scroll = canned_side_scroll + canned_side_row_px;
                }
                if (canned_side_scroll < 0)
                {
                    canned_side_scroll = 0;
                }
                map.Invalidate(canned_side_rect);
                return;
            }

            // The emoji panel scrolls one cell per tick, is clamped at 0, and repaints only the
            // panel.
            if (emoji_panel_rect.Contains(e.Location))
            {
                if (e.Delta > 0)
                {
                    emoji_scroll = emoji_scroll - emoji_cell_px;
                }
                else
                {
                    emoji_scroll = emoji_scroll + emoji_cell_px;
                }
                if (emoji_scroll < 0)
                {
                    emoji_scroll = 0;
                }
                map.Invalidate(emoji_panel_rect);
                return;
            }

            // The tune control reacts only while its panel is shown and the pointer is inside
            // tune_rect.
            if (tune_shown)
            {
                if (tune_rect.Contains(e.Location))
                {
                    VarAC dash = get_dashboard();
                    // With no dashboard or no live modem, the tick only repaints the map and is
                    // still consumed.
                    if ((dash != null) && modem_live())
                    {
                        int min = 0;
                        int max = 0;
                        // tune_range supplies the bounds that the new level is clamped to below.
                        tune_range(dash, out min, out max);
                        int step = 1;
                        // The modem type PACTOR steps ten units per tick. Every other modem type
                        // steps one.
                        if (VarAC.main_modem_type == "PACTOR")
                        {
                            step = 10;
                        }
                        int lvl = tune_level_now(dash);
                        // int.MinValue marks that no level has been sent. Otherwise the last level
                        // sent is the base, so consecutive ticks build on one another rather than
                        // restarting from tune_level_now.
                        if (tune_sent_level != int.MinValue)
                        {
                            lvl = tune_sent_level;
                        }
                        // Example: last sent 50 with PACTOR and wheel down gives 40. With min 0, a
                        // result of minus 1 would become 0.
                        if (e.Delta > 0)
                        {
                            lvl = lvl + step;
                        }
                        else
                        {
                            lvl = lvl - step;
                        }
                        if (lvl < min)
                        {
                            lvl = min;
                        }
                        if (lvl > max)
                        {
                            lvl = max;
                        }
                        // The clamped level is sent on every tick, not only on release.
                        send_tune_level(lvl);
                    }
                    map.Invalidate();
                    return;
                }
            }

            // The notification list moves one unit per tick. No bound is applied here, and the
            // whole map is repainted.
            if (notif_shown)
            {
                if (notif_rect.Contains(e.Location))
                {
                    if (e.Delta > 0)
                    {
                        notif_scroll = notif_scroll - 1;
                    }
                    else
                    {
                        notif_scroll = notif_scroll + 1;
                    }
                    map.Invalidate();
                    return;
                }
            }
            // The pick list scrolls by half of Delta, so a standard notch of 120 moves it 60
            // units, and wheel up lowers pick_scroll.
            if (pick_shown)
            {
                if (pick_rect.Contains(e.Location))
                {
                    pick_scroll = pick_scroll - (e.Delta / 2.0f);
                    // The hovered row is cleared, because once the list moves the row under the
                    // pointer is no longer the one that was highlighted.
                    pick_hover = -1;
                    map.Invalidate(pick_rect);
                    return;
                }
            }
            // The zoom row steps between the fixed values in zoom_stops instead of scaling freely.
            if (zoom_row_at(e.Location))
            {
                if (zoom_dragging == false)
                {
                    freeze_zoom_row();
                    // The base index is the rounded slider position, or the glide target when one
                    // is pending, so rapid ticks accumulate.
                    int zi = (int)Math.Round(zoom_pos);
                    if (zoom_glide_to >= 0)
                    {
                        zi = (int)zoom_glide_to;
                    }
                    // Wheel down is the default and steps one index lower. Example: five stops at
                    // index 4, wheel up gives 5, which is clamped to 4.
                    int new_zi = zi - 1;
                    if (e.Delta > 0)
                    {
                        new_zi = zi + 1;
                    }
                    if (new_zi < 0)
                    {
                        new_zi = 0;
                    }
                    if (new_zi > (zoom_stops.Length - 1))
                    {
                        new_zi = zoom_stops.Length - 1;
                    }
                    glide_zoom_to(new_zi);
                    // The zoom is applied and saved on each tick. zoom_held_until is set 1.2
                    // seconds ahead in UTC, which is longer than the 0.3 seconds set after a drag.
                    set_ui_zoom(zoom_stops[new_zi]);
                    save_ui_zoom();
                    zoom_held_until = DateTime.UtcNow.AddSeconds(1.2);
                }
                return;
            }
            // The next panels and menus absorb the tick with no action while they are shown and
            // under the pointer, so the map beneath does not zoom.
            if (vmail_panel_shown)
            {
                if (vmail_panel_rect.Contains(e.Location))
                {
                    return;
                }
            }
            if (checkin_panel_shown)
            {
                if (checkin_panel_rect.Contains(e.Location))
                {
                    return;
                }
            }
            if (pf_panel_shown)
            {
                if (pf_panel_rect.Contains(e.Location))
                {
                    return;
                }
            }
            if (log_shown)
            {
                if (log_rect.Contains(e.Location))
                {
                    return;
                }
            }
            if (app_menu_shown)
            {
                if (app_menu_rect.Contains(e.Location))
                {
                    return;
                }

                if (app_menu_sub_rect.Contains(e.Location))
                {
                    return;
                }
            }
            // The frequency menu scrolls like the pick list: half of Delta per tick, hover
            // cleared, and only the menu repainted.
            if (freq_menu_shown)
            {
                if (freq_menu_rect.Contains(e.Location))
                {
                    freq_menu_scroll = freq_menu_scroll - (e.Delta / 2.0f);
                    freq_menu_hover = -1;
                    map.Invalidate(freq_menu_rect);
                    return;
                }
            }
            // In the slot row layout the wheel steps the slot view by one place in either
            // direction.
            if (layout_slot_row)
            {
                if (slot_row_rect.Contains(e.Location))
                {
                    if (e.Delta > 0)
                    {
                        slot_wheel_step(1);
                    }
                    else
                    {
                        slot_wheel_step(-1);
                    }
                    return;
                }
            }
            // The activity list moves three rows per tick and is not clamped here. Its scroll
            // bar's last_used is stamped, and the animation timer interval is set to
            // cluster_db_grace.
            if (activity_min == false)
            {
                if (activity_block.Contains(e.Location))
                {
                    if (e.Delta > 0)
                    {
                        activity_scroll = activity_scroll - 3;
                    }
                    else
                    {
                        activity_scroll = activity_scroll + 3;
                    }
                    sb_activity.last_used = DateTime.UtcNow;
                    animationTimer.Interval = Form58.cluster_db_grace;
                    invalidate_rail();
                    return;
                }
            }
            if (chat_min == false)
            {
                if (chat_block.Contains(e.Location))
                {
                    // The chat target moves in the opposite sense to the other lists, since wheel
                    // up adds half of Delta. It is clamped to the range 0 to chat_max_scroll.
                    // Example: target 100, maximum 120, Delta 120 gives 160, which becomes 120.
                    chat_scroll_target = chat_scroll_target + (e.Delta / 2.0f);
                    if (chat_scroll_target > chat_max_scroll)
                    {
                        chat_scroll_target = chat_max_scroll;
                    }
                    if (chat_scroll_target < 0)
                    {
                        chat_scroll_target = 0;
                    }
                    // Only the target and the bar's timestamp change here, and no repaint is
                    // requested.
                    sb_chat.last_used = DateTime.UtcNow;
                    return;
                }
            }
            // The broadcast strip moves one row per tick and repaints only its rectangle.
            if (bcast_min == false)
            {
                if (bcast_rect.Contains(e.Location))
                {
                    if (e.Delta > 0)
                    {
                        bcast_scroll = bcast_scroll - 1;
                    }
                    else
                    {
                        bcast_scroll = bcast_scroll + 1;
                    }
                    sb_bcast.last_used = DateTime.UtcNow;
                    animationTimer.Interval = Form58.cluster_db_grace;
                    map.Invalidate(bcast_rect);
                    return;
                }
            }
            // The logs block is split at logs_mid_x(). The right part scrolls the modem log and
            // the left part scrolls the app log.
            if (logs_min == false)
            {
                if (logs_rect.Contains(e.Location))
                {
                    // A Delta of zero or more gives plus 3, so wheel up raises the offset. Each
                    // side is clamped at 0.
                    int dl = 3;
                    if (e.Delta < 0)
                    {
                        dl = -3;
                    }
                    if (e.X >= logs_mid_x())
                    {
                        logs_modem_scroll = logs_modem_scroll + dl;
                        if (logs_modem_scroll < 0)
                        {
                            logs_modem_scroll = 0;
                        }
                        sb_logs_modem.last_used = DateTime.UtcNow;
                    }
                    else
                    {
                        logs_app_scroll = logs_app_scroll + dl;
                        if (logs_app_scroll < 0)
                        {
                            logs_app_scroll = 0;
                        }
                        sb_logs_app.last_used = DateTime.UtcNow;
                    }
                    animationTimer.Interval = Form58.cluster_db_grace;
                    // The logs are refreshed before the repaint so the new offsets are drawn.
                    refresh_logs();
                    map.Invalidate(logs_rect);
                    return;
                }
            }
            // These regions catch ticks that the checks above let through, such as a minimized
            // panel or the rail outside its rows, so the map does not zoom under them.
            if (rail_rect.Contains(e.Location))
            {
                return;
            }
            if (bcast_rect.Contains(e.Location))
            {
                return;
            }
            if (chat_block.Contains(e.Location))
            {
                return;
            }
            if (logs_rect.Contains(e.Location))
            {
                return;
            }
            if (status_rect.Contains(e.Location))
            {
                return;
            }
            if (beacon_log_rect.Contains(e.Location))
            {
                return;
            }

            /* A wheel click means nothing is being dragged now, so clear
               the pan and fit flags before zooming. */
            pan_active = false;
            fit_active = false;
            // Each tick multiplies or divides the zoom by 1.2. Example: 1.0 becomes 1.2, then
            // 1.44, and 1.2 stepped down returns to 1.0.
            old_zoom = zoomLevel;
            if (e.Delta > 0 == true)
            {
                zoomLevel *= 1.2f;
            }
            else
            {
                zoomLevel /= 1.2f;
            }

            // Zoom has a floor of 1 but no ceiling here, and the floor holds before the offset is
            // rescaled.
            if (zoomLevel < 1)
            {
                zoomLevel = 1;
            }

            //Adjust offset to maintain the point under the cursor
            offset.X = (int)(e.X - (e.X - offset.X) * (zoomLevel / old_zoom));
            // Example: cursor X 400, offset 100, zoom 1 to 1.2 gives 400 minus 300 times 1.2,
            // which is 40. The map point 300 units from the old origin then lands at 40 plus 360,
            // which is 400, still under the cursor. The cast to int truncates any fraction.
            offset.Y = (int)(e.Y - (e.Y - offset.Y) * (zoomLevel / old_zoom));
            NotOver();

            map.Invalidate();
        }


        /// <summary>
        /// On release the first matching state is ended and the handler returns. The order is tile
        /// drag, list drag, tune, time, zoom, pick bar, slot, swallowed release, logo, resize,
        /// scroll bar, toolbox button, left click, then the right button.
        /// </summary>
        private void map_MouseUp(object sender, MouseEventArgs e)
        {
            if (closing_shown())
            {
                return;
            }
            // Cleared before any branch, so every early return below leaves isDragging false.
            isDragging = false;

            // A non-empty tile_drag names the dragged tile. A drop target is looked up only if the
            // tile moved, and the rail is laid out again only after an allowed swap.
            if (tile_drag != "")
            {
                if (tile_drag_moving == true)
                {
                    string target = tile_drop_at(e.Location);
                    if (target != "")
                    {
                        if (tile_swap_allowed(tile_drag, target) == true)
                        {
                            tile_swap(tile_drag, target);
                            layout_rail();
                        }
                    }
                }
                // end_tile_drag runs whether or not a swap happened, so a press that never moved
                // still ends the drag.
                end_tile_drag();
                return;
            }

            if (drag_list != "")
            {
                end_drag_press();
                return;
            }

            // The level chosen while dragging is sent once, on release.
            if (tune_dragging == true)
            {
                tune_dragging = false;
                send_tune_level(tune_drag_level);
                map.Invalidate();
                return;
            }

            // On release the time slider glides to its nearest stop.
            if (time_dragging == true)
            {
                time_dragging = false;
                swallow_mouse_up = false;
                glide_time_to(time_nearest_stop());
                return;
            }

            // On release the zoom slider glides to the rounded position, the zoom is held for 0.3
            // seconds, and the value is saved.
            if (zoom_dragging == true)
            {
                zoom_dragging = false;
                swallow_mouse_up = false;
                glide_zoom_to((int)Math.Round(zoom_pos));
                zoom_held_until = DateTime.UtcNow.AddSeconds(0.3);
                save_ui_zoom();
                return;
            }

            if (pick_bar_dragging == true)
            {
                pick_bar_dragging = false;
                swallow_mouse_up = false;
                map.Invalidate(pick_rect);
                return;
            }

            // On release the slot view glides to the place now shown, and the step time is
            // stamped.
            if (slot_dragging == true)
            {
                slot_dragging = false;
                swallow_mouse_up = false;
                slot_glide_to = slot_shown_place();
                slot_view_last_step = DateTime.UtcNow;
                invalidate_rail();
                return;
            }

            // A click is a left release that moved no more than SystemInformation.DragSize on each
            // axis. Example: with DragSize 4 by 4, a press at (100,100) and release at (103,96) is
            // a click, and a release at (105,100) is not.
            bool clicked = false;
            if (map_press == true)
            {
                // map_press is reset on any button, before the swallow check can return.
                map_press = false;

                if (e.Button == MouseButtons.Left)
                {
                    int dx = Math.Abs(e.X - map_press_point.X);
                    int dy = Math.Abs(e.Y - map_press_point.Y);
                    if (dx <= System.Windows.Forms.SystemInformation.DragSize.Width)
                    {
                        if (dy <= System.Windows.Forms.SystemInformation.DragSize.Height)
                        {
                            clicked = true;
                        }
                    }
                }
            }

            // One pending swallowed release is consumed here, and nothing else happens.
            if (swallow_mouse_up)
            {
                swallow_mouse_up = false;
                return;
            }
            // The logo toggles the app menu only if the release is still over logo_rect, so
            // dragging off cancels it.
            if (logo_pressed == true)
            {
                logo_pressed = false;
                if (logo_rect.Contains(e.Location))
                {
                    toggle_app_menu();
                }
                return;
            }

            // resizing names the splitter that was dragged. Its final size is written to the INI
            // file under the section OTHER. Only the split between the panels repaints the rail
            // here.
            if (resizing != "")
            {
                if (resizing == "rail")
                {
                    rail_w = rail_rect.Width;
                    MyIni.Write("MapRailWidth", rail_w.ToString(), "OTHER");
                }
                if (resizing == "bcast")
                {
                    bcast_h = bcast_rect.Height;
                    MyIni.Write("MapBroadcastHeight", bcast_h.ToString(), "OTHER");
                }
                if (resizing == "chatstrip")
                {
                    chat_strip_h = chat_block.Height;
                    MyIni.Write("MapChatStripHeight", chat_strip_h.ToString(), "OTHER");
                }
                if (resizing == "logs")
                {
                    logs_h = logs_rect.Height;
                    MyIni.Write("MapLogsHeight", logs_h.ToString(), "OTHER");
                }
                if (resizing == "split")
                {
                    act_h_user = activity_block.Height;
                    MyIni.Write("MapActivityHeight", act_h_user.ToString(), "OTHER");
                    invalidate_rail();
                }
                resizing = "";
                return;
            }

            // A released scroll bar has last_used stamped if get_bar finds it, then the whole map
            // repaints.
            if (scroll_dragging != "")
            {
                scroll_bar sb = get_bar(scroll_dragging);
                if (sb != null)
                {
                    sb.last_used = DateTime.UtcNow;
                }
                scroll_dragging = "";
                map.Invalidate();
                return;
            }

            /* A press on a toolbox button fires on release, so the press
               can still be dragged off before letting go. */
            if (action_pressed != "")
            {
                // The name is copied before action_pressed is cleared, so the comparison below
                // still knows which button was pressed.
                string which = action_pressed;
                action_pressed = "";
                invalidate_rail();
                invalidate_bcast_buttons();
                if (activity_menu_shown)
                {
                    invalidate_activity_menu();
                }
                // The action fires only when the release is over the same button that was pressed.
                if (action_at(e.Location) == which)
                {
                    map_action_click(which);
                }
                return;
            }

            // A click over a panel that covers the map is absorbed. Otherwise the station under
            // the point, if any, is passed to dot_clicked by its group key.
            if (clicked == true)
            {
                if (panel_rect.Contains(e.Location))
                {
                    return;
                }
                if (beacon_log_rect.Contains(e.Location))
                {
                    return;
                }
                if (vmail_panel_rect.Contains(e.Location))
                {
                    return;
                }
                if (checkin_panel_rect.Contains(e.Location))
                {
                    return;
                }
                if (pf_panel_rect.Contains(e.Location))
                {
                    return;
                }
                if (log_rect.Contains(e.Location))
                {
                    return;
                }
                IGrouping<string, map_data> hit = station_at(e.X, e.Y);
                if (hit != null)
                {
                    dot_clicked(hit.Key);
                }
                return;
            }

            // Releases of any button other than left or right end here. A left release that was
            // not a click also ends here.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            /* The right button: nothing on a scroll bar, a single beacon
               on the Beacon button, otherwise the map's menus. */
            if (scroll_bar_at(e.Location) != "")
            {
                return;
            }
            // A right click on the Beacon button runs the Beacon once action instead of the normal
            // click.
            if (action_at(e.Location) == "Beacon")
            {
                map_action_click("Beacon once");
                return;
            }

            // A broadcast row opens the broadcast menu. Anywhere else in the strip a right click
            // does nothing.
            map_broadcast b_clicked = bcast_at(e.Location);
            if (b_clicked != null)
            {
                show_bcast_menu(b_clicked, e.Location);
                return;
            }
            if (bcast_rect.Contains(e.Location))
            {
                return;
            }
            // The chat menu opens from the strip only when the chat is laid out at the bottom.
            if (chat_at_bottom == true)
            {
                if (chat_block.Contains(e.Location))
                {
                    map_chat_line c_clicked = chat_line_at(e.Location);
                    if (c_clicked != null)
                    {
                        show_chat_menu(c_clicked, e.Location);
                    }
                    return;
                }
            }
            if (logs_rect.Contains(e.Location))
            {
                if (logs_menu != null)
                {
                    logs_menu.Show((Control)map, e.Location);
                }
                return;
            }
            if (status_rect.Contains(e.Location))
            {
                return;
            }
            if (logo_rect.Contains(e.Location))
            {
                return;
            }
            // In the rail a chat line is tried first, then an activity row, whose callsign must
            // match a key in listed_stations().
            if (rail_rect.Contains(e.Location))
            {
                map_chat_line rc = chat_line_at(e.Location);
                if (rc != null)
                {
                    show_chat_menu(rc, e.Location);
                    return;
                }
                string call = activity_row_at(e.Location);
                if (call == "")
                {
                    return;
                }
                IGrouping<string, map_data> rs = listed_stations().FirstOrDefault(s => s.Key == call);
                if (rs == null)
                {
                    return;
                }
                // The right-clicked callsign is stored, the map is repainted, and the station menu
                // opens with from_activity set to true.
                rail_selected_callsign = call;
                map.Invalidate();
                show_station_menu(rs, e.Location, true);
                // menu_station_entry is replaced by the entry of the exact rail row under the
                // cursor. Where rows overlap, the last match wins.
                foreach (KeyValuePair<Rectangle, map_data> row in rail_row_entries)
                {
                    if (row.Key.Contains(e.Location))
                    {
                        menu_station_entry = row.Value;
                    }
                }
                return;
            }

            // Outside every panel, a right click on a station opens its menu. A right click on
            // empty map does nothing.
            IGrouping<string, map_data> clicked_station = station_at(e.X, e.Y);
            if (clicked_station == null)
            {
                return;
            }

            show_station_menu(clicked_station, e.Location, false);
        }

        /* Open a station's right-click menu from any detail list - the
           map's own or the activity panel's. */
        private void show_station_menu(IGrouping<string, map_data> station, Point location, bool from_activity)
        {
            // The first entry of the group supplies the details. The callsign without its SSID
            // goes into the path and broadcast item captions through the {{callsign}} placeholder.
            map_data details = station.First();
            menu_station_callsign = without_ssid(details.callsign);
            menu_station_entry = details;
            if (station_path_item != null)
            {
                station_path_item.Text = map_text("menu_find_path_to", "Find a path to {{callsign}}").Replace("{{callsign}}", menu_station_callsign);
                // Each of these items is visible only while its feature flag is set.
                station_path_item.Visible = VarAC.feature_path_finder;
            }
            if (station_bcast_item != null)
            {
                station_bcast_item.Text = map_text("menu_broadcast_to", "Broadcast to {{callsign}}").Replace("{{callsign}}", menu_station_callsign);
                station_bcast_item.Visible = VarAC.feature_broadcast;
            }
            // The grid is cleared on every opening so no rows from an earlier station remain.
            menu_dg.Rows.Clear();
            int grid_row = 0;
            // Outside dashboard mode a single row is added, and grid_row stays 0 to select it.
            if (dashboard_mode == true)
            {
                grid_row = fill_station_menu_grid(station);
            }
            else
            {
                /* The row has the same columns as the grid the dashboard fills. */
                menu_dg.Rows.Add(new object[] { details.band, details.time.ToString("HH:mm"), "", details.callsign, station_known_locator(station), details.snr, details.time.ToString("yyyy-MM-dd HH:mm:ss") });
            }
            if (dashboard_mode == true)
            {
                // In dashboard mode the first menu item is visible only when the menu was opened
                // from the activity rail.
                menu_dg.ContextMenuStrip.Items[0].Visible = from_activity;
            }
            // The clicked station's row becomes current before the menu is shown.
            menu_dg.CurrentCell = menu_dg.Rows[grid_row].Cells[0];
            menu_dg.ContextMenuStrip.Show((Control)map, location);
        }

        /* Fill the station's right-click grid with every listed entry,
           newest first, and return the row of the clicked station. */
        private int fill_station_menu_grid(IGrouping<string, map_data> station)
        {
            map_data details = station.First();
            // The listed groups are flattened into one list sorted by time, newest first.
            List<map_data> all = listed_stations().SelectMany(s => s).OrderByDescending(entry => entry.time).ToList();
            int clicked_row = -1;
            foreach (map_data entry in all)
            {
                string menu_locator = entry.locator;
                // Rows of the clicked callsign show station_known_locator(station) instead of the
                // entry's own locator.
                if (entry.callsign == details.callsign)
                {
                    menu_locator = station_known_locator(station);
                }
                int added = menu_dg.Rows.Add(new object[] { entry.band, entry.time.ToString("HH:mm"), activity_age_text(entry.time), entry.callsign, menu_locator, entry.snr, entry.time.ToString("yyyy-MM-dd HH:mm:ss") });
                // The first match in the sorted list is kept, which is the clicked station's
                // newest entry. Example: A at 12:05, B at 12:03, A at 11:50 fill rows 0, 1 and 2,
                // and the method returns 0.
                if (clicked_row < 0)
                {
                    if (entry.callsign == details.callsign)
                    {
                        clicked_row = added;
                    }
                }
            }
            // A station that is not in the listed set is added as a last row, so a valid row index
            // is always returned.
            if (clicked_row < 0)
            {
                clicked_row = menu_dg.Rows.Add(new object[] { details.band, details.time.ToString("HH:mm"), activity_age_text(details.time), details.callsign, station_known_locator(station), details.snr, details.time.ToString("yyyy-MM-dd HH:mm:ss") });
            }
            return clicked_row;
        }

        private string activity_age_text(DateTime utc)
        {
            // An age below zero, meaning a time in the future, is shown as 00:00.
            TimeSpan age = DateTime.UtcNow - utc;
            if (age.TotalSeconds < 0)
            {
                age = TimeSpan.Zero;
            }
            // Hours are not wrapped at a day. Example: 90 minutes gives 01:30, and 26 hours 5
            // minutes gives 26:05.
            return ((int)age.TotalHours).ToString("00") + ":" + age.Minutes.ToString("00");
        }

        /* The right-click Clear on the activity list, where there is one. */
        private void add_activity_clear(ContextMenuStrip cms)
        {
            // Nothing is wired without a menu or without items. The Clear action is the first
            // item.
            if (cms == null)
            {
                return;
            }
            if (cms.Items.Count == 0)
            {
                return;
            }
            cms.Items[0].Click += delegate (object s, EventArgs e)
            {
                clear_activity_list();
            };
        }

        private void clear_activity_list()
        {
            // The clear time is stamped in UTC and the list returns to its top.
            activity_cleared_since = DateTime.UtcNow;
            activity_scroll = 0;
            map.Invalidate();
        }

        /* Hide the first and last items of a menu. */
        private void hide_map_menu_items(ContextMenuStrip cms)
        {
            if (cms == null)
            {
                return;
            }
            // At least two items are required, so the first and last are different items.
            if (cms.Items.Count < 2)
            {
                return;
            }
            cms.Items[0].Visible = false;
            cms.Items[cms.Items.Count - 1].Visible = false;
        }

        /* The strip clear menu has the extra first item. */
        private void show_chat_clear(ContextMenuStrip cms)
        {
            if (cms == null)
            {
                return;
            }
            if (cms.Items.Count == 0)
            {
                return;
            }
            // The first item is made visible and wired to clear the chat strip.
            cms.Items[0].Visible = true;
            cms.Items[0].Click += delegate (object s, EventArgs e)
            {
                clear_chat_view();
            };
        }

        /* The strip's Clear item: leave any chat view, then hide the lines
           shown so far. The database's own log is not touched. */
        private void clear_chat_view()
        {
            // An open chat view is left first, so the clear applies to the main strip.
            if (chat_view_callsign != "")
            {
                leave_chat_view();
            }
            chat_cleared_since = DateTime.UtcNow;
            // Both the current offset and its target are zeroed, so no scroll carries on after the
            // clear.
            chat_scroll = 0;
            chat_scroll_target = 0;
            refresh_chat();
            map.Invalidate();
        }

        private void show_bcast_clear(ContextMenuStrip cms)
        {
            if (cms == null)
            {
                return;
            }
            if (cms.Items.Count == 0)
            {
                return;
            }
            // The first item is made visible and wired to clear the broadcast strip.
            cms.Items[0].Visible = true;
            cms.Items[0].Click += delegate (object s, EventArgs e)
            {
                clear_broadcast_strip();
            };
        }

        private void clear_broadcast_strip()
        {
            // The clear time is stamped, the rows are replaced by an empty list, and the last
            // broadcast time is reset to DateTime.MinValue.
            bcast_cleared_since = DateTime.UtcNow;
            bcast_lines = new List<map_broadcast>();
            bcast_last_time = DateTime.MinValue;
            bcast_scroll = 0;
            map.Invalidate();
        }

        /* Right-click a chat line: every chat line, one per row, with the
           clicked one selected. */
        private void show_chat_menu(map_chat_line clicked, Point location)
        {
            chat_menu_dg.Rows.Clear();
            int clicked_grid = -1;
            foreach (map_chat_line line in chat_lines)
            {
                // History lines show a full date and time in VarAC.datetime_format. Live lines
                // show the time only.
                string when = line.time.ToString("HH:mm:ss");
                if (line.is_history)
                {
                    when = line.time.ToString(VarAC.datetime_format);
                }
                string line_text = "";
                if (line.text != null)
                {
                    line_text = line.text;
                }
                // Columns: an empty cell, the time, the bubble caption and the text, with null
                // text shown as empty.
                int grid_row = chat_menu_dg.Rows.Add(new object[] { "", when, bubble_caption(line), line_text });
                // The clicked line is matched by reference, so it must be the same object that is
                // in chat_lines.
                if (object.ReferenceEquals(line, clicked))
                {
                    clicked_grid = grid_row;
                }
            }
            // If the clicked line is not in chat_lines, no menu is shown and menu_chat_line keeps
            // its earlier value.
            if (clicked_grid < 0)
            {
                return;
            }
            // The chosen line is stored for the translate item, whose caption and enabled state
            // follow this line.
            menu_chat_line = clicked;
            update_translate_item(chat_translate_item, translation_key(clicked), can_translate(clicked));
            chat_menu_dg.CurrentCell = chat_menu_dg.Rows[clicked_grid].Cells[0];
            chat_menu_dg.ContextMenuStrip.Show((Control)map, location);
        }

        private void chat_translate_menu_click()
        {
            // This handler acts on the line stored by show_chat_menu, and can_translate must
            // approve it before its text is trimmed.
            if (menu_chat_line == null)
            {
                return;
            }
            if (can_translate(menu_chat_line) == false)
            {
                return;
            }
            translate_click(translation_key(menu_chat_line), menu_chat_line.text.Trim());
        }

        private void bcast_translate_menu_click()
        {
            // This handler acts on the broadcast stored by show_bcast_menu, and it needs non-empty
            // text.
            if (menu_bcast == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(menu_bcast.text))
            {
                return;
            }
            translate_click(translation_key(menu_bcast), menu_bcast.text.Trim());
        }

        /* Right-click a broadcast row: every broadcast, newest first, with
           the clicked one selected. */
        private void show_bcast_menu(map_broadcast clicked, Point location)
        {
            bcast_menu_dg.Rows.Clear();
            int clicked_grid = -1;
            // The loop walks bcast_lines from the end, so the list's last element becomes row 0.
            for (int n = bcast_lines.Count - 1; n >= 0; n--)
            {
                map_broadcast b = bcast_lines[n];
                // The sender cell keeps the text before the first hyphen, so X-7 is shown as X.
                // The guid fills the last column.
                int grid_row = bcast_menu_dg.Rows.Add(new object[] { b.band, b.time.ToString("HH:mm"), b.from.Split('-')[0], b.to, b.via, b.snr, b.text, b.guid });
                if (object.ReferenceEquals(b, clicked))
                {
                    clicked_grid = grid_row;
                }
            }
            // A clicked broadcast that is not in the list, matched by reference, opens no menu.
            if (clicked_grid < 0)
            {
                return;
            }
            menu_bcast = clicked;
            // The translate item is enabled only for a broadcast with text.
            bool can_bcast = false;
            if (string.IsNullOrEmpty(clicked.text) == false)
            {
                can_bcast = true;
            }
            update_translate_item(bcast_translate_item, translation_key(clicked), can_bcast);
            bcast_menu_dg.CurrentCell = bcast_menu_dg.Rows[clicked_grid].Cells[0];
            bcast_menu_dg.ContextMenuStrip.Show((Control)map, location);
        }

        /* Show one message in the message viewer on its own thread. */
        private void open_message_viewer(string text)
        {
            // Empty or null text opens nothing.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            /* Center the viewer on the map window. */
            int center_x = (Left + (Width / 2));
            // The viewer is placed 300 left of and 130 above the window's centre point, measured
            // in screen coordinates from Left and Top.
            int center_y = (Top + (Height / 2));
            try
            {
                // A single viewer thread is kept in VarAC.message_form_thread. Any earlier thread
                // is aborted before a new one starts.
                if (VarAC.message_form_thread != null)
                {
                    VarAC.message_form_thread.Abort();
                }
                VarAC.message_form_thread = new Thread(() => VarAC.run_window(delegate ()
                {
                    // The form is created inside the new thread's delegate, so it belongs to that
                    // thread.
                    Form33 f = new Form33(center_x - 300, center_y - 130, text);
                    f.StartPosition = FormStartPosition.CenterParent;
                    return f;
                }));
                // Windows Forms on its own thread needs an STA apartment; run_window gives the
                // viewer its message loop.
                VarAC.message_form_thread.SetApartmentState(ApartmentState.STA);
                VarAC.message_form_thread.Name = "Message Form";
                VarAC.message_form_thread.Start();
            }
            catch (Exception ex)
            {
                // A failure to start the viewer is logged with its message and stack trace and is
                // not rethrown.
                VarAC.write_log("Error: unable to open the message viewer from the map: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /* The chat line under this point. */
        private map_chat_line chat_line_at(Point p)
        {
            // The first rectangle in chat_line_hits that contains the point wins. The result is
            // null when none does.
            foreach (KeyValuePair<Rectangle, map_chat_line> hit in chat_line_hits)
            {
                if (hit.Key.Contains(p))
                {
                    return hit.Value;
                }
            }
            return null;
        }

        /* The broadcast under this point. */
        private map_broadcast bcast_at(Point p)
        {
            // The first rectangle in bcast_row_hits that contains the point wins. The result is
            // null when none does.
            foreach (KeyValuePair<Rectangle, map_broadcast> hit in bcast_row_hits)
            {
                if (hit.Key.Contains(p))
                {
                    return hit.Value;
                }
            }
            return null;
        }

        /* The row under this point in the live activity panel, callsign. */
        private string activity_row_at(Point p)
        {
            // The callsign of the first rail row containing the point is returned, or an empty
            // string when none does. Callers treat the empty string as no row.
            foreach (KeyValuePair<Rectangle, string> row in rail_rows)
            {
                if (row.Key.Contains(p))
                {
                    return row.Value;
                }
            }
            return "";
        }
    }

}
