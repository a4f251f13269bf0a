/*
 * Keyboard navigation for the dashboard drawn on the map canvas, plus loading and painting of the
 * vector world map and a set of zoom-based fonts. acc_key is the entry point for keys: an open
 * pick list or frequency menu sees them first, then Tab and F6 move between the tab stops listed
 * by acc_items, and Enter, Space, the menu keys and the arrows act on the focused canvas item.
 * Focus lives in shared fields, acc_focus_id, acc_focus_region and acc_focus_place, which
 * acc_focus and acc_go keep in step, with acc_return_id remembering which item opened a list. For
 * the map, vector_level_for picks a detail level from the pixels per degree and starts background
 * threads that parse gzipped GeoJSON resources. Each thread bumps vector_data_version when its
 * load ends, and draw_vector_world paints whatever level is loaded by then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>An open channel menu takes the keyboard first. Tab closes it and moves
        ///on, and Escape closes it.</summary>

        private bool acc_key(Keys keyData)
        {
            // Returning false hands the key back to normal processing. Nothing here runs unless
            // keyboard access is switched on and the dashboard is showing.
            if (!acc_enabled)
            {
                return false;
            }
            if (!dashboard_mode)
            {
                return false;
            }
            // The pick list is checked before the frequency menu. When acc_open_list_key returns
            // false, as it does for Tab after closing the list, the checks below still run, so
            // that same Tab goes on to move to the next stop.
            if (pick_shown && acc_open_list_key(keyData, true))
            {
                return true;
            }
            if (freq_menu_shown && acc_open_list_key(keyData, false))
            {
                return true;
            }
            // Tab and F6 work whether or not the canvas has the focus, so they can bring the
            // keyboard back from a real control such as a text box.
            if (keyData == Keys.Tab)
            {
                acc_tab(true);
                return true;
            }
            if (keyData == (Keys.Tab | Keys.Shift))
            {
                acc_tab(false);
                return true;
            }
            if (keyData == Keys.F6)
            {
                acc_region_jump(true);
                return true;
            }
            if (keyData == (Keys.F6 | Keys.Shift))
            {
                acc_region_jump(false);
                return true;
            }
            // From here on the keys act on canvas items only. While a real control has the focus,
            // the key goes to that control.
            if (!map.Focused)
            {
                return false;
            }
            acc_item it = acc_focused_item();
            if (it == null)
            {
                return false;
            }
            if (keyData == Keys.Return)
            {
                acc_press(it, true);
                return true;
            }
            if (keyData == Keys.Space)
            {
                acc_press(it, false);
                return true;
            }
            if (keyData == Keys.Apps)
            {
                acc_menu(it);
                return true;
            }
            // Shift+F10 opens the same menu as the Apps key.
            if (keyData == (Keys.F10 | Keys.Shift))
            {
                acc_menu(it);
                return true;
            }
            // Only list rows take the arrow, page, Home and End keys. On any other item those keys
            // return false.
            if (it.kind == "row" && acc_row_move(it, keyData))
            {
                return true;
            }
            return false;
        }

        /// <summary>Tab moves to the next thing in reading order, wrapping at both ends, the
        ///way a web page or a Windows dialog does.</summary>

        private void acc_tab(bool forward)
        {
            // When there are no stops at all, Tab does nothing. The key is still reported as
            // handled by acc_key.
            List<acc_item> stops = acc_stops();
            if (stops.Count == 0)
            {
                return;
            }
            // Finds the current stop. A "box" stop counts when focus is inside its real control,
            // and any other stop counts when the canvas has the focus and the ids match. The loop
            // keeps the last match. at stays -1 when the remembered item is no longer a stop, or
            // when the focus is neither on the canvas nor in a box stop.
            int at = -1;
            for (int i = 0; i < stops.Count; i++)
            {
                if (stops[i].kind == "box")
                {
                    if (((Control)stops[i].data).ContainsFocus)
                    {
                        at = i;
                    }
                }
                else if (map.Focused && stops[i].id == acc_focus_id)
                {
                    at = i;
                }
            }
            int target;
            // Wrapping, for example with 5 stops: forward from index 4 gives (4+1)%5 = 0, and
            // backward from 0 gives (0-1+5)%5 = 4.
            if (at >= 0)
            {
                if (forward)
                {
                    target = (at + 1) % stops.Count;
                }
                else
                {
                    target = (at - 1 + stops.Count) % stops.Count;
                }
            }
            else if (acc_focus_id == "")
            {
                if (forward)
                {
                    target = 0;
                }
                else
                {
                    target = stops.Count - 1;
                }
            }
            else
            {
                // A remembered item that is no longer among the stops is placed by its last known
                // region and position, through acc_stop_after.
                target = acc_stop_after(stops, forward);
            }
            acc_go(stops[target]);
        }

        /// <summary>
        /// Keeps the tab-stop items in the order acc_items returns them. acc_tab, acc_stop_after
        /// and acc_region_jump all rely on that order.
        /// </summary>
        private List<acc_item> acc_stops()
        {
            List<acc_item> stops = new List<acc_item>();
            foreach (acc_item it in acc_items())
            {
                if (it.tab_stop)
                {
                    stops.Add(it);
                }
            }
            return stops;
        }

        /// <summary>When the focused item is no longer among the stops, the stop after the
        ///place where it was is where a keyboard user means to go, and the same rule serves
        ///both directions. Items within a few pixels of a line count as the same line.</summary>

        private int acc_stop_after(List<acc_item> stops, bool forward)
        {
            // Row bucket height of 14 scaled by ui_k, and never below 1. With ui_k 1.5 it is 21,
            // so Y values 0 to 20 share a row.
            int bucket = (int)(14 * ui_k());
            if (bucket < 1)
            {
                bucket = 1;
            }
            // Forward scans from the start for the first stop that compares after the remembered
            // place. Backward scans from the end for the first stop that compares before it.
            for (int i = 0; i < stops.Count; i++)
            {
                int t = i;
                if (!forward)
                {
                    t = stops.Count - 1 - i;
                }
                // A stop that compares equal to the remembered place (d == 0) is passed over in
                // both directions.
                int d = acc_compare(stops[t], bucket);
                if (forward)
                {
                    if (d > 0)
                    {
                        return t;
                    }
                }
                else if (d < 0)
                {
                    return t;
                }
            }
            // When no stop lies beyond the remembered place, the result wraps to the first stop
            // (forward) or the last stop (backward).
            if (forward)
            {
                return 0;
            }
            return stops.Count - 1;
        }

        /// <summary>
        /// Orders by region number, then by row bucket, then by X. Example with bucket 14 and the
        /// focus at (100, 30), which is row 2: an item at (120, 40) is also row 2 and has a larger
        /// X, so the result is positive and the item counts as after.
        /// </summary>
        private int acc_compare(acc_item it, int bucket)
        {
            if (it.region != acc_focus_region)
            {
                return it.region.CompareTo(acc_focus_region);
            }
            int row = it.place.Y / bucket;
            int fr = acc_focus_place.Y / bucket;
            if (row != fr)
            {
                return row.CompareTo(fr);
            }
            return it.place.X.CompareTo(acc_focus_place.X);
        }

        /// <summary>f6 and shift f6 move between the regions. The jump lands on the top row
        ///of the region's list, or on its empty-list item, or else on its first stop.</summary>

        private void acc_region_jump(bool forward)
        {
            List<acc_item> stops = acc_stops();
            if (stops.Count == 0)
            {
                return;
            }
            // Lists the distinct regions in the order they first appear among the stops.
            List<int> regions = new List<int>();
            foreach (acc_item it in stops)
            {
                if (!regions.Contains(it.region))
                {
                    regions.Add(it.region);
                }
            }
            // When the current region has no stops, the jump goes to the first region in either
            // direction.
            int ci = regions.IndexOf(acc_focus_region);
            int target;
            if (ci < 0)
            {
                target = 0;
            }
            else if (forward)
            {
                target = (ci + 1) % regions.Count;
            }
            else
            {
                target = (ci - 1 + regions.Count) % regions.Count;
            }
            // The region's first stop is the fallback. The first "row" or "empty" item met in the
            // region replaces it and ends the search.
            acc_item first = null;
            foreach (acc_item it in stops)
            {
                if (it.region != regions[target])
                {
                    continue;
                }
                if (first == null)
                {
                    first = it;
                }
                if (it.kind == "row")
                {
                    first = it;
                    break;
                }
                if (it.kind == "empty")
                {
                    first = it;
                    break;
                }
            }
            if (first != null)
            {
                acc_go(first);
            }
        }

        private void acc_go(acc_item it)
        {
            // For a real control, the focus fields are updated first so Tab can later find this
            // spot. The repaint clears the gold rectangle, which acc_draw_focus draws only while
            // the canvas has the focus.
            if (it.kind == "box")
            {
                acc_focus_id = it.id;
                acc_focus_region = it.region;
                acc_focus_place = it.place;
                ((Control)it.data).Focus();
                map.Invalidate();
                return;
            }
            acc_focus(it.id);
        }

        /// <summary>Moves the keyboard focus to the item with the given id, redraws the
        ///focus rectangle and tells the map canvas which item it is on.</summary>
        internal void acc_focus(string id)
        {
            // acc_cache is cleared before acc_items is read again below.
            acc_focus_id = id;
            acc_cache = null;
            // The canvas is only focused when it is not focused already.
            if (!map.Focused)
            {
                map.Focus();
            }
            List<acc_item> all = acc_items();
            int at = -1;
            // When several items share the id, the last one wins.
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].id == id)
                {
                    at = i;
                }
            }
            // For an unknown id, acc_focus_id is still set, but the region and place keep their
            // old values and there is no repaint or notify.
            if (at < 0)
            {
                return;
            }
            acc_focus_region = all[at].region;
            acc_focus_place = all[at].place;
            map.Invalidate();
            // The canvas is told the item's index into the acc_items list.
            map_canvas maps = map as map_canvas;
            if (maps != null)
            {
                maps.notify_focus(at);
            }
        }

        /// <summary>The index of the item the keyboard is on, or -1 when the map does not
        ///have the focus.</summary>

        internal int acc_focused_index()
        {
            // Also returns -1 when no item id is remembered, or when that id is no longer among
            // the items.
            if (!map.Focused)
            {
                return -1;
            }
            if (acc_focus_id == "")
            {
                return -1;
            }
            List<acc_item> all = acc_items();
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].id == acc_focus_id)
                {
                    return i;
                }
            }
            return -1;
        }

        private acc_item acc_focused_item()
        {
            int i = acc_focused_index();
            if (i < 0)
            {
                return null;
            }
            // Reads acc_items again, so the index is only right if both calls return the same
            // list.
            return acc_items()[i];
        }

        /// <summary>Down moves to the next station in the same list, the way a list or a
        ///combo box does, stopping at both ends.</summary>

        private bool acc_row_move(acc_item it, Keys keyData)
        {
            // Steps: Up and Down 1, PageUp and PageDown 10, Home and End plus or minus 1000000,
            // which the clamp below turns into the first or last row.
            int d = 0;
            if (keyData == Keys.Up)
            {
                d = -1;
            }
            if (keyData == Keys.Down)
            {
                d = +1;
            }
            if (keyData == Keys.Prior)
            {
                d = -10;
            }
            if (keyData == Keys.Next)
            {
                d = +10;
            }
            if (keyData == Keys.Home)
            {
                d = -1000000;
            }
            if (keyData == Keys.End)
            {
                d = +1000000;
            }
            if (d == 0)
            {
                return false;
            }
            // Gathers the rows of the same list, meaning rows with the same key as the focused
            // row, in item order.
            List<acc_item> rows = new List<acc_item>();
            foreach (acc_item row in acc_items())
            {
                if (row.kind != "row")
                {
                    continue;
                }
                if (row.key != it.key)
                {
                    continue;
                }
                rows.Add(row);
            }
            // When the focused row is not found among them, the key is still reported as handled
            // and nothing moves.
            int at = rows.IndexOf(it);
            if (at < 0)
            {
                return true;
            }
            // Clamps to the list ends. With 25 rows, PageDown at 20 gives 30, which becomes 24.
            // Home at 3 gives a large negative number, which becomes 0.
            int t = at + d;
            if (t < 0)
            {
                t = 0;
            }
            if (t >= rows.Count)
            {
                t = rows.Count - 1;
            }
            acc_item target = rows[t];
            // Records the row key now chosen for this list in acc_list_row, under the list's key.
            acc_list_row[it.key] = target.row_key;
            acc_reveal(target);
            // Moving within the activity list also calls want_new_check with the new station's
            // callsign.
            if (it.key == "activity")
            {
                want_new_check(((map_data)target.data).callsign);
            }
            acc_focus(target.id);
            return true;
        }

        /// <summary>The lists only draw their visible rows, so the list scrolls to keep the
        ///row the keyboard moved to in view, at the size it was last drawn at.</summary>

        private void acc_reveal(acc_item row)
        {
            // The activity list scrolls only once its visible row count is known. Example with 8
            // visible rows and scroll 10: row 19 is at or past 18, so the scroll becomes 19-8+1 =
            // 12 and row 19 ends up last on screen.
            if (row.key == "activity")
            {
                if (activity_visible_rows > 0)
                {
                    if (row.number < activity_scroll)
                    {
                        activity_scroll = row.number;
                        // The scrollbar's last_used time is stamped only when the scroll actually
                        // changes.
                        sb_activity.last_used = DateTime.UtcNow;
                    }
                    else if (row.number >= activity_scroll + activity_visible_rows)
                    {
                        activity_scroll = row.number - activity_visible_rows + 1;
                        sb_activity.last_used = DateTime.UtcNow;
                    }
                }
            }
            if (row.key == "bcast")
            {
                if (bcast_row_px > 0)
                {
                    // Rows per page for the broadcast list. The space below the header and gap is
                    // divided by the row height. Example: Y 100, Bottom 400, header 20, gap 4
                    // gives 276/23 = 12 rows.
                    int page = (((bcast_rect.Bottom) - (bcast_rect.Y + header_h + header_gap))) / bcast_row_px;
                    if (page > 0)
                    {
                        if (row.number < bcast_scroll)
                        {
                            bcast_scroll = row.number;
                            sb_bcast.last_used = DateTime.UtcNow;
                        }
                        else if (row.number >= bcast_scroll + page)
                        {
                            bcast_scroll = row.number - page + 1;
                            sb_bcast.last_used = DateTime.UtcNow;
                        }
                    }
                }
            }
            map.Invalidate();
        }


        /// <summary>Presses the item with the given id, as Enter would.</summary>
        internal void acc_press_id(string id)
        {
            // Presses the first item with a matching id. An unknown id does nothing.
            foreach (acc_item it in acc_items())
            {
                if (it.id != id)
                {
                    continue;
                }
                acc_press(it, true);
                return;
            }
        }

        private void acc_press(acc_item it, bool enter)
        {
            // Action items run map_action_click with their key. Check-button actions also set
            // acc_reannounce_at 0.6 seconds ahead.
            if (it.kind == "action")
            {
                map_action_click(it.key);
                if (it.role == AccessibleRole.CheckButton)
                {
                    acc_reannounce_at = DateTime.UtcNow.AddSeconds(0.6);
                }
                return;
            }
            if (it.kind == "tile")
            {
                tile_button_click(it.key);
                acc_reannounce_at = DateTime.UtcNow.AddSeconds(0.4);
                return;
            }
            // Opens the frequency menu and moves the keyboard into it, remembering this item so
            // acc_back can return to it.
            if (it.kind == "freq")
            {
                open_freq_menu();
                acc_into_freq_menu(it.id);
                return;
            }
            if (it.kind == "status")
            {
                acc_focus(it.id);
                return;
            }
            if (it.kind == "logo")
            {
                toggle_app_menu();
                return;
            }
            // A profile pill does nothing when the "Profile" feature is not allowed. The key is
            // still consumed.
            if (it.kind == "pill")
            {
                ComboBox c = (ComboBox)it.data;
                if (c == profile_combo && !feature_allowed("Profile"))
                {
                    return;
                }
                open_pick(c);
                acc_into_pick(it.id);
                return;
            }
            // Flips the check box directly, repaints, and sets acc_reannounce_at 0.3 seconds
            // ahead.
            if (it.kind == "check")
            {
                CheckBox chk = (CheckBox)it.data;
                chk.Checked = !chk.Checked;
                map.Invalidate();
                acc_reannounce_at = DateTime.UtcNow.AddSeconds(0.3);
                return;
            }
            // acc_reannounce_at is set 1.3 seconds ahead even when the setting is disabled and
            // nothing toggles.
            if (it.kind == "setting")
            {
                if (link_setting_enabled(it.key))
                {
                    toggle_link_setting(it.key);
                }
                acc_reannounce_at = DateTime.UtcNow.AddSeconds(1.3);
                return;
            }
            if (it.kind == "all_settings")
            {
                open_full_settings("");
                return;
            }
            if (it.kind == "box")
            {
                ((Control)it.data).Focus();
                return;
            }
            if (it.kind == "row")
            {
                acc_row_press(it, enter);
                return;
            }
            // A pick item's number is the index of its entry. The list closes and the focus
            // returns to the item that opened it.
            if (it.kind == "pick")
            {
                choose_pick(it.number);
                close_pick();
                acc_back();
                return;
            }
            if (it.kind == "freq_row")
            {
                // A frequency row's key holds its menu index as decimal text, which int.Parse
                // turns back into a number.
                choose_frequency(int.Parse(it.key));
                close_freq_menu();
                acc_back();
            }
        }

        /// <summary>Enter on a station connects to it, Space only selects it. On a chat or
        ///broadcast line either key opens the message viewer.</summary>

        private void acc_row_press(acc_item it, bool enter)
        {
            // In the activity list, Enter connects to the station and Space only selects it.
            if (it.key == "activity")
            {
                map_data d = (map_data)it.data;
                if (enter)
                {
                    connect_to_entry(d);
                    return;
                }
                select_activity_row(d.callsign);
                return;
            }
            if (it.key == "chat")
            {
                map_chat_line line = (map_chat_line)it.data;
                // A chat line with null or empty text opens nothing.
                if (string.IsNullOrEmpty(line.text))
                {
                    return;
                }
                open_message_viewer(shown_text(translation_key(line), line.text));
                return;
            }
            if (it.key == "bcast")
            {
                bcast_row row = (bcast_row)it.data;
                // A broadcast row with no source message opens nothing.
                if (row.source == null)
                {
                    return;
                }
                open_message_viewer(shown_text(translation_key(row.source), row.source.text));
            }
        }

        /// <summary>The keyboard's route into the same right-click menus the mouse reaches.</summary>

        private void acc_menu(acc_item it)
        {
            // Among actions, only Beacon has a menu key. It runs the "Beacon once" action, and
            // other actions ignore the key.
            if (it.kind == "action")
            {
                if (it.key == "Beacon")
                {
                    map_action_click("Beacon once");
                }
                return;
            }
            if (it.kind != "row")
            {
                return;
            }
            // The menu opens at the centre of the row's rect, or of its place when the rect is
            // empty.
            Rectangle pr = it.rect;
            if (pr.IsEmpty)
            {
                pr = it.place;
            }
            Point pt = new Point(pr.X + (pr.Width / 2), pr.Y + (pr.Height / 2));
            if (it.key == "activity")
            {
                map_data d = (map_data)it.data;
                // Looks up the station by callsign in listed_stations. When it is not listed, no
                // menu opens.
                var who = listed_stations().FirstOrDefault((g) => { return g.Key == d.callsign; });
                if (who == null)
                {
                    return;
                }
                // Selects the station and repaints before the menu shows.
                rail_selected_callsign = d.callsign;
                map.Invalidate();
                show_station_menu(who, pt, true);
                return;
            }
            if (it.key == "chat")
            {
                show_chat_menu((map_chat_line)it.data, pt);
                return;
            }
            if (it.key == "bcast")
            {
                bcast_row row = (bcast_row)it.data;
                if (row.source != null)
                {
                    show_bcast_menu(row.source, pt);
                }
            }
        }

        private void acc_into_pick(string opener)
        {
            // Goes ahead only if the list actually opened. The opener is then remembered for
            // acc_back.
            if (!pick_shown)
            {
                return;
            }
            if (pick_combo == null)
            {
                return;
            }
            acc_return_id = opener;
            // The hover starts on the combo's current selection, or on row 0 when nothing is
            // selected.
            int at = pick_combo.SelectedIndex;
            if (at < 0)
            {
                at = 0;
            }
            acc_pick_to(at);
        }

        private void acc_into_freq_menu(string opener)
        {
            if (!freq_menu_shown)
            {
                return;
            }
            // The opener is remembered even when no row turns out to be choosable.
            acc_return_id = opener;
            // Rows with a negative index cannot be chosen and are skipped. The hover starts on the
            // row for the current frequency, or else on the first choosable row.
            int from = -1;
            foreach (freq_menu_row r in freq_menu_rows)
            {
                if (r.index < 0)
                {
                    continue;
                }
                if (from < 0)
                {
                    from = r.index;
                }
                if (r.freq != VarAC.current_freq)
                {
                    continue;
                }
                from = r.index;
                break;
            }
            if (from >= 0)
            {
                acc_freq_to(from);
            }
        }

        /// <summary>Escape, Enter and the arrows while a channel list is open. Escape puts
        ///the focus back where it came from, the way it closes the list.</summary>

        private bool acc_open_list_key(Keys keyData, bool pick)
        {
            // Escape closes the list without choosing anything.
            if (keyData == Keys.Escape)
            {
                if (pick)
                {
                    close_pick();
                }
                else
                {
                    close_freq_menu();
                }
                acc_back();
                return true;
            }
            // Tab and Shift+Tab close the list and return false. acc_key then carries on to
            // acc_tab, which moves on from the opener that acc_back has just refocused.
            bool close = false;
            if (keyData == Keys.Tab)
            {
                close = true;
            }
            if (keyData == (Keys.Tab | Keys.Shift))
            {
                close = true;
            }
            if (close)
            {
                if (pick)
                {
                    close_pick();
                }
                else
                {
                    close_freq_menu();
                }
                acc_back();
                return false;
            }
            // Enter and Space choose the hovered row, if any row is hovered, then close the list.
            if (keyData == Keys.Return || keyData == Keys.Space)
            {
                if (pick)
                {
                    if (pick_hover >= 0)
                    {
                        choose_pick(pick_hover);
                    }
                    close_pick();
                }
                else
                {
                    if (freq_menu_hover >= 0)
                    {
                        choose_frequency(freq_menu_hover);
                    }
                    close_freq_menu();
                }
                acc_back();
                return true;
            }
            // Page keys step 8 rows here, where the station lists step 10.
            int d = 0;
            if (keyData == Keys.Up)
            {
                d = -1;
            }
            if (keyData == Keys.Down)
            {
                d = +1;
            }
            if (keyData == Keys.Prior)
            {
                d = -8;
            }
            if (keyData == Keys.Next)
            {
                d = +8;
            }
            if (keyData == Keys.Home)
            {
                d = -1000000;
            }
            if (keyData == Keys.End)
            {
                d = +1000000;
            }
            // Other keys return false, so acc_key goes on checking them.
            if (d == 0)
            {
                return false;
            }
            if (pick)
            {
                if (pick_combo == null)
                {
                    return true;
                }
                int c = pick_combo.Items.Count;
                if (c == 0)
                {
                    return true;
                }
                // Starts from the hover, or else from the combo's selection. When both are
                // negative, the move lands on 0 whatever the key. Example with 20 items: PageDown
                // from hover 15 gives 23, which becomes 19.
                int from = pick_hover;
                if (from < 0)
                {
                    from = pick_combo.SelectedIndex;
                }
                int t = from + d;
                if (from < 0)
                {
                    t = 0;
                }
                if (t < 0)
                {
                    t = 0;
                }
                if (t >= c)
                {
                    t = c - 1;
                }
                acc_pick_to(t);
            }
            else
            {
                // Collects the choosable menu indexes in menu order. The move counts positions in
                // this list, so rows that cannot be chosen are skipped.
                List<int> active = new List<int>();
                foreach (freq_menu_row r in freq_menu_rows)
                {
                    if (r.index >= 0)
                    {
                        active.Add(r.index);
                    }
                }
                if (active.Count == 0)
                {
                    return true;
                }
                // Example: active is [0,1,3,4] and the hover is 1, so at is 1. Down gives position
                // 2, which is index 3. A hover not in the list sends the move to the first active
                // row.
                int at = active.IndexOf(freq_menu_hover);
                int t = at + d;
                if (at < 0)
                {
                    t = 0;
                }
                if (t < 0)
                {
                    t = 0;
                }
                if (t >= active.Count)
                {
                    t = active.Count - 1;
                }
                acc_freq_to(active[t]);
            }
            return true;
        }

        /// <summary>Moves the hover box of the open list to item i and scrolls the list so
        ///that the item stays in view.</summary>

        private void acc_pick_to(int i)
        {
            // Row i's top is 6 plus i times the row height, in list coordinates. The scroll keeps
            // the row inside a 6 pixel margin. Example with row height 20, list height 200, i 12
            // and scroll 0: the bottom, 266, is past 194, so the scroll becomes 266-200+6 = 72.
            pick_hover = i;
            Rectangle list = pick_full_rect();
            int h = pick_row_h();
            float top = (6 + (i * h));
            if (top - pick_scroll < 6f)
            {
                pick_scroll = top - 6f;
            }
            if (top + h - pick_scroll > list.Height - 6)
            {
                pick_scroll = (top + h) - list.Height + 6f;
            }
            map.Invalidate();
            // The canvas focus follows the hover only while the canvas has the focus.
            if (map.Focused)
            {
                acc_focus("pick:" + i.ToString());
            }
        }

        /// <summary>The same for the frequency menu, whose rows are measured one by one
        ///since they need not all be of the same height.</summary>

        private void acc_freq_to(int i)
        {
            freq_menu_hover = i;
            // Adds up the heights of every row above the hovered one, including rows that cannot
            // be chosen. When no row has index i, top ends as the full height and rh stays 0.
            float top = 6f;
            float rh = 0f;
            foreach (freq_menu_row r in freq_menu_rows)
            {
                if (r.index == i)
                {
                    rh = freq_menu_row_h(r);
                    break;
                }
                top += freq_menu_row_h(r);
            }
            Rectangle list = freq_menu_full_rect();
            if (top - freq_menu_scroll < 6f)
            {
                freq_menu_scroll = top - 6f;
            }
            if (top + rh - freq_menu_scroll > list.Height - 6)
            {
                freq_menu_scroll = (top + rh) - list.Height + 6f;
            }
            map.Invalidate();
            if (map.Focused)
            {
                acc_focus("freq_row:" + i.ToString());
            }
        }

        /// <summary>Back to the control that opened the menu, now it is closed.</summary>

        private void acc_back()
        {
            // The remembered id is cleared first, so a second call does nothing. When the canvas
            // has lost the focus, the id is dropped without moving any focus.
            string id = acc_return_id;
            acc_return_id = "";
            if (id == "")
            {
                return;
            }
            if (!map.Focused)
            {
                return;
            }
            acc_focus(id);
        }

        /// <summary>Draws the gold focus rectangle round the item the keyboard is on,
        ///scaled with the rest of the interface.</summary>
        private void acc_draw_focus(Graphics g)
        {
            if (!acc_enabled)
            {
                return;
            }
            if (!dashboard_mode)
            {
                return;
            }
            if (!map.Focused)
            {
                return;
            }
            acc_item it = acc_focused_item();
            if (it == null)
            {
                return;
            }
            // Uses the item's rect, or its place when the rect is empty. When both are empty,
            // nothing is drawn.
            Rectangle box = it.rect;
            if (box.IsEmpty)
            {
                box = it.place;
            }
            if (box.IsEmpty)
            {
                return;
            }
            float k = ui_k();
            // With ui_k 1.5, the box grows by 3 pixels on each side and is drawn with a 3 pixel
            // pen and a 9 pixel corner radius.
            box.Inflate((int)(2 * k), (int)(2 * k));
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen p = new Pen(Color.Gold, 2 * k))
            {
                draw_rounded(g, box, 6 * k, p);
            }
            // Smoothing is restored so that drawing after this is not affected.
            g.SmoothingMode = sm;
        }

        /// <summary>
        /// Returns the version counter of the vector map data, which goes up each
        /// time a level finishes or fails loading.
        /// </summary>

        private int current_vector_version()
        {
            // Read with Volatile because the loader threads change the counter with
            // Interlocked.Increment. A caller can compare two readings to see that some level
            // finished or failed.
            return Volatile.Read(ref vector_data_version);
        }

        /// <summary>
        /// Finds the packed resource of a level and starts its loader.
        /// </summary>
        private static void start_vector_load(int level)
        {
            // The lock makes the check and the set of the started flag one step, so each level is
            // started once even when several threads ask for it. The flag stays set after a
            // failure, so a failed level is never tried again.
            lock (vector_lock)
            {
                if (vector_load_started[level])
                {
                    return;
                }
                vector_load_started[level] = true;
            }

            string resource = vector_resource_name(vector_files[level]);
            if (resource == "")
            {
                // A missing resource marks the level failed and bumps the version at once, without
                // starting a thread.
                vector_load_failed[level] = true;
                Interlocked.Increment(ref vector_data_version);
                VarAC.write_log("Map: vector map data not packed in the program, that detail level is skipped: " + vector_files[level]);
                return;
            }

            // The level is stored before the version goes up, and the version goes up on success
            // and failure alike. As a background thread, it does not keep the process alive when
            // the program exits.
            Thread t = new Thread(() =>
            {
                try
                {
                    vector_levels[level] = load_vector_level(resource);
                }
                catch (Exception ex)
                {
                    vector_load_failed[level] = true;
                    VarAC.write_log("Error: Map: unable to load the vector map " + resource + ": " + ex.Message);
                }
                Interlocked.Increment(ref vector_data_version);
            });
            t.IsBackground = true;
            t.Name = "Vector map loader";
            t.Start();
        }

        /// <summary>
        /// The manifest name of the main assembly's packed vector map file.
        /// </summary>
        private static string vector_resource_name(string file)
        {
            // Returns the first resource name that ends in "." plus the file name, ignoring case,
            // or "" when none matches.
            foreach (string name in typeof(Form58).Assembly.GetManifestResourceNames())
            {
                if (name.EndsWith("." + file, StringComparison.OrdinalIgnoreCase))
                {
                    return name;
                }
            }
            return "";
        }

        /// <summary>
        /// Reads one gzipped GeoJSON resource into a vector level. Each Polygon
        /// and each part of a MultiPolygon becomes a polygon with all its rings
        /// and the feature's MAPCOLOR7 group.
        /// </summary>
        private static vector_level load_vector_level(string resource)
        {
            // The gzip stream and the JSON document are disposed before the level is returned. The
            // level only holds copied float arrays.
            vector_level level = new vector_level();
            using (Stream s = typeof(Form58).Assembly.GetManifestResourceStream(resource))
            using (GZipStream gz = new GZipStream(s, CompressionMode.Decompress))
            using (JsonDocument doc = JsonDocument.Parse(gz))
            {
                foreach (JsonElement feature in doc.RootElement.GetProperty("features").EnumerateArray())
                {
                    // The colour group defaults to 1. The upper-case key is tried before the
                    // lower-case one.
                    int color = 1;
                    if (feature.TryGetProperty("properties", out JsonElement props))
                    {
                        if (props.ValueKind == JsonValueKind.Object)
                        {
                            if (props.TryGetProperty("MAPCOLOR7", out JsonElement mc))
                            {
                                color = json_int(mc, 1);
                            }
                            else if (props.TryGetProperty("mapcolor7", out mc))
                            {
                                color = json_int(mc, 1);
                            }
                        }
                    }
                    // Clamped to the range 1 to 7, so 0 becomes 1 and 9 becomes 7, and the group
                    // always names one of the seven land brushes.
                    if (color < 1)
                    {
                        color = 1;
                    }
                    if (color > 7)
                    {
                        color = 7;
                    }
                    // A feature without a geometry object, such as one whose geometry is null, is
                    // skipped.
                    if (!feature.TryGetProperty("geometry", out JsonElement geometry))
                    {
                        continue;
                    }
                    if (geometry.ValueKind != JsonValueKind.Object)
                    {
                        continue;
                    }
                    string type = geometry.GetProperty("type").GetString();
                    JsonElement coordinates = geometry.GetProperty("coordinates");
                    // Geometry types other than Polygon and MultiPolygon are ignored.
                    if (type == "Polygon")
                    {
                        add_vector_polygon(level, coordinates, color);
                    }
                    if (type == "MultiPolygon")
                    {
                        foreach (JsonElement polygon in coordinates.EnumerateArray())
                        {
                            add_vector_polygon(level, polygon, color);
                        }
                    }
                }
            }
            return level;
        }

        private static int json_int(JsonElement e, int fallback)
        {
            // A number is truncated toward zero, so 3.7 becomes 3. Numeric text is parsed.
            // Anything else gives the fallback.
            if (e.ValueKind == JsonValueKind.Number)
            {
                return (int)e.GetDouble();
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                if (int.TryParse(e.GetString(), out int value))
                {
                    return value;
                }
            }
            return fallback;
        }

        /// <summary>
        /// One Polygon: its rings of three points or more, its bounds and its color.
        /// </summary>
        private static void add_vector_polygon(vector_level level, JsonElement polygon, int color)
        {
            vector_polygon poly = new vector_polygon();
            poly.color = color;
            // Each ring becomes its own array. Rings include holes, and the bounds cover all kept
            // rings.
            foreach (JsonElement ring in polygon.EnumerateArray())
            {
                int n = ring.GetArrayLength();
                // A ring with fewer than three positions is dropped.
                if (n < 3)
                {
                    continue;
                }
                float[] pts = new float[n * 2];
                int i = 0;
                foreach (JsonElement coord in ring.EnumerateArray())
                {
                    // Only the first two values of a position are read, longitude then latitude,
                    // stored side by side in pts.
                    float lon = (float)coord[0].GetDouble();
                    float lat = (float)coord[1].GetDouble();
                    pts[i * 2] = lon;
                    pts[i * 2 + 1] = lat;
                    if (lon < poly.min_lon)
                    {
                        poly.min_lon = lon;
                    }
                    if (lon > poly.max_lon)
                    {
                        poly.max_lon = lon;
                    }
                    if (lat < poly.min_lat)
                    {
                        poly.min_lat = lat;
                    }
                    if (lat > poly.max_lat)
                    {
                        poly.max_lat = lat;
                    }
                    i++;
                }
                poly.rings.Add(pts);
            }
            // A polygon with no usable rings is not added.
            if (poly.rings.Count > 0)
            {
                level.polygons.Add(poly);
            }
        }

        /// <summary>
        /// The vector level a map scale calls for, starting its load the first
        /// time it is asked for. A level not loaded yet falls back to a coarser
        /// one already in hand, or else to a finer one.
        /// </summary>
        private Form58.vector_level vector_level_for(float scaledWidth)
        {
            // Pixels per degree of longitude. scaledWidth 5000 gives 13.9, so level 1. 20000 gives
            // 55.6, so level 2. Anything up to 10 stays at level 0.
            float ppl = scaledWidth / 360f;
            int wanted = 0;
            if (ppl > 10)
            {
                wanted = 1;
            }
            if (ppl > 40)
            {
                wanted = 2;
            }
            // Coarser than wanted is still drawn the same frame, finer keeps
            // loading in the background for the next repaint.
            start_vector_load(0);
            start_vector_load(wanted);
            // Prefers the wanted level, then each coarser one that is already loaded.
            for (int level = wanted; level >= 0; level--)
            {
                Form58.vector_level lvl = vector_levels[level];
                if (lvl != null)
                {
                    return lvl;
                }
            }
            // Then any finer level that is loaded. Returns null while nothing is loaded.
            for (int level = wanted + 1; level < vector_levels.Length; level++)
            {
                Form58.vector_level lvl = vector_levels[level];
                if (lvl != null)
                {
                    return lvl;
                }
            }
            return null;
        }

        /// <summary>
        /// The sea, the land by MAPCOLOR7 group, and the borders each style paints.
        /// </summary>
        private void vector_colors(out Color sea, out Color[] land, out Color border)
        {
            // Land colours are indexed by group minus one, so group c uses land[c-1]. Any style
            // other than "light" gets the second palette.
            if (vector_style == "light")
            {
                sea = Color.FromArgb(0x1c, 0x45, 0x72);
                land = new Color[]
                {
                    Color.FromArgb(223, 199, 155),
                    Color.FromArgb(229, 206, 164),
                    Color.FromArgb(216, 193, 150),
                    Color.FromArgb(226, 202, 151),
                    Color.FromArgb(219, 199, 160),
                    Color.FromArgb(231, 205, 158),
                    Color.FromArgb(220, 195, 147)
                };
                // The four-argument FromArgb takes alpha first, so the borders are drawn part
                // transparent.
                border = Color.FromArgb(170, 105, 88, 66);
            }
            else
            {
                sea = Color.FromArgb(13, 22, 36);
                land = new Color[]
                {
                    Color.FromArgb(44, 58, 78),
                    Color.FromArgb(52, 64, 82),
                    Color.FromArgb(40, 56, 72),
                    Color.FromArgb(56, 62, 78),
                    Color.FromArgb(46, 62, 74),
                    Color.FromArgb(50, 58, 74),
                    Color.FromArgb(42, 52, 70)
                };
                border = Color.FromArgb(120, 150, 170, 195);
            }
        }

        /// <summary>
        /// Draws the vector map in copies across the view from startX, land
        /// filled and outlined over the sea. False when no level is loaded yet
        /// and the coarsest level failed to load.
        /// </summary>
        private bool draw_vector_world(Graphics g, float startX, float scaledWidth, float scaledHeight)
        {
            Color sea;
            Color[] land;
            Color border;
            vector_colors(out sea, out land, out border);
            Form58.vector_level level = vector_level_for(scaledWidth);
            // Without a level, a failed coarsest level returns false so the caller can draw
            // something else. Otherwise only the sea is painted while loading goes on.
            if (level == null)
            {
                if (vector_load_failed[0])
                {
                    return false;
                }
                g.Clear(sea);
                return true;
            }
            g.Clear(sea);
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The border pen scales with display DPI and is never thinner than 1 pixel. At 144 DPI
            // it is 1.35 pixels wide.
            float sp = (this.DeviceDpi / 96f);
            float penw = 0.9f * sp;
            if (penw < 1f)
            {
                penw = 1f;
            }
            // Eight slots, so a colour group indexes its brush directly. Slot 0 stays unused.
            SolidBrush[] brushes = new SolidBrush[8];
            for (int c = 1; c <= 7; c++)
            {
                brushes[c] = new SolidBrush(land[c - 1]);
            }
            try
            {
                using (Pen pen = new Pen(border, penw))
                {
                    pen.LineJoin = LineJoin.Round;
                    // The map's scale in pixels per degree.
                    float pxPerLon = scaledWidth / 360f;
                    float pxPerLat = scaledHeight / 180f;
                    int copy = 0;
                    Rectangle view = map_view();
                    // Draws copies of the world every scaledWidth pixels from startX until the
                    // view's right edge. With startX -300, width 1000 and view right 1600, copies
                    // start at -300 and 700.
                    for (float x = startX; x < view.Right; x = startX + copy * scaledWidth)
                    {
                        copy++;
                        // The degrees of longitude showing across this copy
                        // of the map, and of latitude up the whole view.
                        float minLon = (view.Left - x) / pxPerLon - 180;
                        float maxLon = (view.Right - x) / pxPerLon - 180;
                        float maxLat = 90 - (view.Top - offset.Y) / pxPerLat;
                        float minLat = 90 - (view.Bottom - offset.Y) / pxPerLat;
                        // x0 and y0 are the screen position of longitude 0 and latitude 0 in this
                        // copy.
                        float x0 = x + 180 * pxPerLon;
                        float y0 = offset.Y + 90 * pxPerLat;
                        foreach (vector_polygon p in level.polygons)
                        {
                            // Polygons whose bounds miss the visible degrees are skipped before
                            // any path is built.
                            if (!vector_polygon_in_view(p, minLon, maxLon, minLat, maxLat))
                            {
                                continue;
                            }
                            using (GraphicsPath path = vector_polygon_path(p, x0, y0, pxPerLon, pxPerLat))
                            {
                                if (path.PointCount == 0)
                                {
                                    continue;
                                }
                                // Fill comes before outline, so the border stays visible on top.
                                // The finally block disposes the brushes even when drawing throws.
                                g.FillPath(brushes[p.color], path);
                                g.DrawPath(pen, path);
                            }
                        }
                    }
                }
            }
            finally
            {
                for (int c = 1; c <= 7; c++)
                {
                    brushes[c].Dispose();
                }
            }
            g.SmoothingMode = sm;
            return true;
        }

        /// <summary>
        /// True when a polygon's bounds overlap the degrees in view.
        /// </summary>
        private bool vector_polygon_in_view(Form58.vector_polygon p, float min_lon, float max_lon, float min_lat, float max_lat)
        {
            // Bounds are compared on each axis. Edges that only touch still count as overlapping.
            if (p.max_lon < min_lon)
            {
                return false;
            }
            if (p.min_lon > max_lon)
            {
                return false;
            }
            if (p.max_lat < min_lat)
            {
                return false;
            }
            if (p.min_lat > max_lat)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a polygon's rings on screen, longitude to x0 plus degrees
        /// times pxPerLon, latitude to y0 minus degrees times pxPerLat. Inner
        /// points that fall less than 0.6 pixel from the last kept one are
        /// dropped, and rings left with fewer than three points are skipped.
        /// </summary>
        private GraphicsPath vector_polygon_path(Form58.vector_polygon p, float x0, float y0, float pxPerLon, float pxPerLat)
        {
            // All rings go into one path with alternate fill, so an inner ring lying within an
            // outer one is left unfilled.
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            List<PointF> pts = new List<PointF>();
            foreach (float[] ring in p.rings)
            {
                pts.Clear();
                int n = (ring.Length / 2);
                float lastX = 0;
                float lastY = 0;
                for (int i = 0; i < n; i++)
                {
                    float x = x0 + ring[i * 2] * pxPerLon;
                    float y = y0 - ring[i * 2 + 1] * pxPerLat;
                    // The first and last points are always kept. An inner point is dropped when
                    // its distance to the last kept point, measured as |dx| plus |dy|, is under
                    // 0.6 pixel. From (10,10), a point at (10.3,10.2) sums to 0.5 and is dropped.
                    bool keep = true;
                    if (i > 0)
                    {
                        if (i < n - 1)
                        {
                            if (Math.Abs(x - lastX) + Math.Abs(y - lastY) < 0.6f)
                            {
                                keep = false;
                            }
                        }
                    }
                    if (keep)
                    {
                        pts.Add(new PointF(x, y));
                        lastX = x;
                        lastY = y;
                    }
                }
                // A ring thinned below three points is left out of the path.
                if (pts.Count < 3)
                {
                    continue;
                }
                path.AddPolygon(pts.ToArray());
            }
            return path;
        }

        private Font tip_font
        {
            // Each of these font getters calls zoom_font with a family, a base size and a style
            // every time it is read.
            get { return zoom_font("Segoe UI", 9, FontStyle.Regular); }
        }

        private static Font label_font
        {
            get { return zoom_font("Arial", 8, FontStyle.Bold); }
        }

        /// <summary>The current interface zoom.</summary>

        public static float text_size()
        {
            // Returns the static ui_zoom value as it stands.
            return ui_zoom;
        }

        private Font chat_caption_font
        {
            get { return zoom_font("Arial", 7.5f, FontStyle.Regular); }
        }

        private Font chat_time_font
        {
            get { return zoom_font("Arial", 7, FontStyle.Regular); }
        }

        private Font symbol_font
        {
            get { return zoom_font("Segoe UI Symbol", 9, FontStyle.Regular); }
        }

        /// <summary>The reply preview's fonts, one for the title and one for the text.</summary>

        private Font reply_title_font
        {
            get { return zoom_font("Arial", 8, FontStyle.Bold); }
        }

        private Font reply_font
        {
            get { return zoom_font("Arial", 8.5f, FontStyle.Regular); }
        }

        /// <summary>The log window's font.</summary>

        private Font logs_font
        {
            get { return zoom_font("Arial", 8.5f, FontStyle.Regular); }
        }
    }
}
