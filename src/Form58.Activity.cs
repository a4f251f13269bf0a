/*
 * Draws the dashboard's activity list of heard stations and handles drag scrolling, glide and tap
 * actions for the chat, activity and broadcast lists. draw_activity flattens listed_stations()
 * into one newest-first list, measures every optional column across all rows and drops columns
 * that do not fit. It paints one page starting at activity_scroll and records row and badge
 * rectangles for later hit tests. A press goes through start_drag_press, drag_move and
 * end_drag_press, which either runs the tap action chosen at press time or sets a glide that
 * list_glide_tick spends over later ticks. New-station flags are fetched in batches on a
 * background task and applied back on the UI thread, and alert tags come from substring rules in
 * VarAC.dictionary_alerts_tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {


        /// <summary>
        /// Runs on every paint of the activity block and rebuilds its hit lists (rail_rows,
        /// rail_row_entries, activity_badge_hits) from scratch. Columns are laid out left to right:
        /// type dot, callsign, NEW badge, icon badge, alert tag, type, band, SNR, locator and
        /// service icons, with the time right-aligned at the block edge.
        /// </summary>
        private void draw_activity(Graphics g)
        {
            // The using blocks dispose both fonts and the StringFormat when the paint ends.
            using (Font name_font = make_font("Arial", 9, FontStyle.Bold))
            using (Font small_font = make_font("Arial", 8, FontStyle.Regular))
            using (StringFormat cell_format = new StringFormat())
            {
                // NoWrap with ellipsis trimming is used only for the type text, which is drawn
                // into a rectangle typeSlot wide, so a long type ends in "…" instead of running
                // into the band column.
                cell_format.FormatFlags = StringFormatFlags.NoWrap;
                cell_format.Trimming = StringTrimming.EllipsisCharacter;
                // listed_stations() yields groups of entries; SelectMany merges them into one list
                // and sorts it newest first by time.
                List<map_data> rows = listed_stations().SelectMany(s => s).OrderByDescending(d => d.time).ToList();
                // The count in the header is the total number of rows, not the number that fit on
                // the page.
                draw_header(g, name_font, activity_block, map_text("tile_activity", "Activity") + " · " + rows.Count, "activity", activity_min, true, true);
                // The gear rectangle is emptied first and is only redrawn while the block is
                // expanded, so a click on the old gear spot finds nothing once the block is
                // minimized.
                activity_gear_rect = Rectangle.Empty;
                // A minimized block also closes its menu and forgets the menu hit areas, so a
                // click cannot land on items that are no longer drawn.
                if (activity_min)
                {
                    activity_menu_shown = false;
                    activity_menu_rect = Rectangle.Empty;
                    activity_menu_hits.Clear();
                }
                else
                {
                    draw_activity_gear(g);
                }
                // Hit lists and scroll-bar state are reset before the early return below, so a
                // closed list leaves nothing clickable behind.
                rail_rows.Clear();
                rail_row_entries.Clear();
                activity_badge_hits.Clear();
                sb_activity.track = RectangleF.Empty;
                activity_visible_rows = 0;
                // With activity_open at zero or below only the header is drawn, and
                // activity_visible_rows stays 0.
                if (activity_open <= 0)
                {
                    return;
                }
                // activity_row_px is kept so drag_move and end_drag_press can turn pixel drags
                // into row counts.
                int row_height = name_font.Height + 4;
                activity_row_px = row_height;
                // Integer division drops any partial row, e.g. a 200 px block with header_h +
                // header_gap = 40 and a 19 px row gives 160 / 19 = 8 rows.
                int rows_visible = (activity_block.Height - header_h - header_gap) / row_height;
                activity_visible_rows = rows_visible;
                // The upper clamp comes first. With 3 rows and 8 visible it gives 3 - 8 = -5,
                // which the lower clamp then raises to 0, so a short list always starts at its
                // first row.
                if (activity_scroll > rows.Count - rows_visible)
                {
                    activity_scroll = rows.Count - rows_visible;
                }
                if (activity_scroll < 0)
                {
                    activity_scroll = 0;
                }
                float k = ui_k();
                float x = activity_block.X + 10;
                float y = activity_block.Y + header_h + header_gap;
                // Each optional column is switched on by its name in activity_cols. The callsign
                // column is always drawn.
                bool showTime = activity_cols.Contains("TIME");
                bool showBand = activity_cols.Contains("BAND");
                bool showSnr = activity_cols.Contains("SNR");
                bool showLocator = activity_cols.Contains("LOCATOR");
                bool showServices = activity_cols.Contains("SERVICES");
                bool showTags = activity_cols.Contains("TAGS");
                bool showType = activity_cols.Contains("TYPE");
                float right = activity_block.Right - 12;
                float timeW = 0;
                if (showTime)
                {
                    // In DELTA mode the width starts at the width of "99m", so the column does not
                    // shrink when every current delta is short.
                    if (activity_time_mode == "DELTA")
                    {
                        timeW = measure_cached(g, "99m", name_font).Width;
                    }
                    foreach (map_data al in rows)
                    {
                        // Widths are measured over every row, not just the visible page, so the
                        // columns stay put as the list scrolls.
                        float w = measure_cached(g, activity_time_text(al.time), name_font).Width;
                        if (w > timeW)
                        {
                            timeW = w;
                        }
                    }
                }
                float timeSlot = 0;
                if (showTime)
                {
                    // The time slot includes a 6 * k gap between the time and the columns to its
                    // left.
                    timeSlot = timeW + 6 * k;
                }
                float bandW = 0;
                if (showBand)
                {
                    foreach (map_data al in rows)
                    {
                        if (!string.IsNullOrEmpty(al.band))
                        {
                            float w = measure_cached(g, al.band, small_font).Width;
                            if (w > bandW)
                            {
                                bandW = w;
                            }
                        }
                    }
                }
                // SNR slot width: widest value on the page (0 = column off).
                float snrW = 0;
                if (showSnr)
                {
                    foreach (map_data al in rows)
                    {
                        string snr_t = activity_snr_text(al.snr);
                        if (snr_t != "")
                        {
                            float w = measure_cached(g, snr_t, small_font).Width;
                            if (w > snrW)
                            {
                                snrW = w;
                            }
                        }
                    }
                }
                float lcW = 0;
                if (showLocator)
                {
                    foreach (map_data al in rows)
                    {
                        if (!string.IsNullOrEmpty(al.locator))
                        {
                            float w = measure_cached(g, al.locator, small_font).Width;
                            if (w > lcW)
                            {
                                lcW = w;
                            }
                        }
                    }
                }
                // Callsign is one fixed column, wide enough for the longest call.
                float csW = 0;
                foreach (map_data al in rows)
                {
                    float w = measure_cached(g, al.callsign, name_font).Width;
                    if (w > csW)
                    {
                        csW = w;
                    }
                }
                // The callsign starts 14 px right of x, which leaves room for the 8 px type dot
                // drawn at x.
                float csRight = x + 14;
                bool anyNew = false;
                bool anyIcon = false;
                // This scan decides whether the NEW and icon-badge columns exist at all. Icon slot
                // 5 of station_icon is the badge shown among the tags.
                if (showTags)
                {
                    foreach (map_data al in rows)
                    {
                        if (is_new_station(al.callsign))
                        {
                            anyNew = true;
                        }
                        Color tagCol;
                        if (station_icon(al, 5, out tagCol) != "")
                        {
                            anyIcon = true;
                        }
                    }
                }
                // Every tag column starts after the widest callsign plus a gap. An absent column
                // adds 0, so the next one starts where the absent one would have.
                float newLeft = csRight + csW + 6 * k;
                float newSlot = 0;
                if (anyNew)
                {
                    newSlot = new_badge_width(g, k) + 6 * k;
                }
                float badgeLeft = newLeft + newSlot;
                float badgeSlot = 0;
                if (anyIcon)
                {
                    // badge_slot_width is given all rows, and the slot adds a 6 * k trailing gap.
                    badgeSlot = badge_slot_width(g, rows) + 6 * k;
                }
                float alertLeft = badgeLeft + badgeSlot;
                float alertSlot = 0;
                if (showTags)
                {
                    foreach (map_data al in rows)
                    {
                        // alertSlot ends up as the widest alert tag on any row, gap included, and
                        // stays 0 when no row matches a rule.
                        Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> ar = activity_alert(al);
                        if (ar != null)
                        {
                            float tw = alert_tag_width(g, ar, k) + 6 * k;
                            if (tw > alertSlot)
                            {
                                alertSlot = tw;
                            }
                        }
                    }
                }
                float typeLeft = alertLeft + alertSlot;
                // TYPE column: widest type string on the page (0 = column off).
                float typeSlot = 0; // TYPE column width on this page (0 = off)
                if (showType)
                {
                    // Distinct measures each type string once, since many rows share the same
                    // type.
                    foreach (string typ in rows.Select(d => row_type_text(d)).Distinct())
                    {
                        float w = g.MeasureString(typ, small_font).Width;
                        if (w > typeSlot)
                        {
                            typeSlot = w;
                        }
                    }
                }
                // Service icon slots: slot 0 is the vMail mark; slot 5 is shown in the tags, not here.
                float[] svcLeft = new float[6];
                float[] svcWidth = new float[6];
                float svcTotal = 0;
                // svcLeft of -1 marks a slot with no column, and the drawing loop skips such
                // slots. Slot 5 and the case with services off keep -1 and a width of 0.
                for (int slot = 0; slot < 6; slot++)
                {
                    svcLeft[slot] = -1;
                    if (slot == 5)
                    {
                        continue;
                    }
                    if (!showServices)
                    {
                        continue;
                    }
                    bool any = false;
                    foreach (map_data d in rows)
                    {
                        Color tagCol;
                        // A service slot gets a column as soon as one row has its icon. The scan
                        // stops at the first hit.
                        if (station_icon(d, slot, out tagCol) != "")
                        {
                            any = true;
                            break;
                        }
                    }
                    if (any)
                    {
                        svcWidth[slot] = icon_slot_width(g, slot);
                        svcTotal += svcWidth[slot] + 4 * k;
                    }
                }
                // Shrink the type column to the free space left of the time and,
                // if the columns still do not fit, drop them one by one, then the tags.
                float typeRightLimit = right - timeSlot;
                // freeForType is what is left between typeLeft and the time slot after the later
                // columns take their share. It can be negative, which the next clamp turns into a
                // dropped type column.
                float freeForType = typeRightLimit
                    - columns_after_type_w(bandW, snrW, lcW, svcTotal, k) - typeLeft;
                if (typeSlot > freeForType)
                {
                    typeSlot = freeForType;
                }
                // A type column narrower than modem_status_h * k is dropped entirely rather than
                // shown as a sliver.
                if (typeSlot < modem_status_h * k)
                {
                    typeSlot = 0;
                }
                // Each test recomputes the width of the remaining columns, so columns are dropped
                // only until the row fits: locator first, then SNR, then all service icons, then
                // band.
                if (typeLeft + columns_after_type_w(bandW, snrW, lcW, svcTotal, k)
                    > typeRightLimit)
                {
                    lcW = 0;
                }
                if (typeLeft + columns_after_type_w(bandW, snrW, lcW, svcTotal, k)
                    > typeRightLimit)
                {
                    snrW = 0;
                }
                if (typeLeft + columns_after_type_w(bandW, snrW, lcW, svcTotal, k)
                    > typeRightLimit)
                {
                    // All service widths are zeroed so the placement loop leaves every svcLeft at
                    // -1.
                    svcTotal = 0;
                    for (int slot = 0; slot < 6; slot++)
                    {
                        svcWidth[slot] = 0;
                    }
                }
                if (typeLeft + columns_after_type_w(bandW, snrW, lcW, svcTotal, k)
                    > typeRightLimit)
                {
                    bandW = 0;
                }
                if (typeLeft + columns_after_type_w(bandW, snrW, lcW, svcTotal, k)
                    > typeRightLimit)
                {
                    // As a last step all tag columns are removed and the type column moves to
                    // where the NEW badge would start, directly after the callsign.
                    anyNew = false;
                    anyIcon = false;
                    newSlot = 0;
                    badgeSlot = 0;
                    alertSlot = 0;
                    badgeLeft = newLeft;
                    alertLeft = newLeft;
                    typeLeft = newLeft;
                }
                // A 6 * k gap is added only between two present columns. For example, with no type
                // column and band 20 px wide, band starts at columnsLeft; SNR then starts at
                // band's right edge plus 6 * k.
                float columnsLeft = typeLeft + typeSlot;
                bool columnsGroup = false;
                if (typeSlot > 0)
                {
                    columnsGroup = true;
                }
                float bandLeft = columnsLeft;
                if (bandW > 0)
                {
                    if (columnsGroup)
                    {
                        bandLeft = columnsLeft + 6 * k;
                    }
                    columnsLeft = bandLeft + bandW;
                    columnsGroup = true;
                }
                float snrLeft = columnsLeft;
                if (snrW > 0)
                {
                    if (columnsGroup)
                    {
                        snrLeft = columnsLeft + 6 * k;
                    }
                    columnsLeft = snrLeft + snrW;
                    columnsGroup = true;
                }
                float locLeft = columnsLeft;
                if (lcW > 0)
                {
                    if (columnsGroup)
                    {
                        locLeft = columnsLeft + 6 * k;
                    }
                    columnsLeft = locLeft + lcW;
                    columnsGroup = true;
                }
                float servicesLeft = columnsLeft;
                if (svcTotal > 0)
                {
                    if (columnsGroup)
                    {
                        servicesLeft = columnsLeft + 6 * k;
                    }
                }
                // Present service slots are packed left to right, each followed by a 4 * k gap,
                // matching the svcTotal sum above.
                float svcCursor = servicesLeft;
                for (int slot = 0; slot < 6; slot++)
                {
                    if (svcWidth[slot] <= 0)
                    {
                        continue;
                    }
                    svcLeft[slot] = svcCursor;
                    svcCursor += svcWidth[slot] + 4 * k;
                }
                // Only the page from activity_scroll is drawn. Skip and Take tolerate a page that
                // runs past the end.
                foreach (map_data al in rows.Skip(activity_scroll).Take(rows_visible))
                {
                    // The row rectangle spans the full block width and starts 2 px above the text,
                    // so a click anywhere on the row, not just on the text, hits it.
                    Rectangle rowRect = new Rectangle(activity_block.X, (int)y - 2, activity_block.Width, row_height);
                    rail_rows.Add(new KeyValuePair<Rectangle, string>(rowRect, al.callsign));
                    rail_row_entries.Add(new KeyValuePair<Rectangle, map_data>(rowRect, al));
                    // The selected row gets a translucent white wash under its contents.
                    if (al.callsign == rail_selected_callsign)
                    {
                        using (Brush highlight = new SolidBrush(Color.FromArgb(60, 255, 255, 255)))
                        {
                            g.FillRectangle(highlight, rowRect);
                        }
                    }
                    g.FillEllipse(type_brush[al.type], x, y + 4, 8, 8);
                    g.DrawString(al.callsign, name_font, Brushes.White, csRight, y);
                    if (showTags)
                    {
                        // Drawing a row is what queues its callsign for the background new-station
                        // check, and only when tags are shown.
                        want_new_check(al.callsign);
                    }
                    if (anyNew && is_new_station(al.callsign))
                    {
                        draw_new_badge(g, newLeft, y, name_font.Height, k);
                    }
                    if (anyIcon)
                    {
                        Color tagRowCol;
                        string tagRow = station_icon(al, 5, out tagRowCol);
                        if (tagRow != "")
                        {
                            // The badge hit area covers the badge slot without its trailing gap,
                            // widened by 2 px on each side.
                            Rectangle bv = new Rectangle((int)(badgeLeft) - 2, (int)y - 2, (int)(badgeSlot - 6 * k) + 4, row_height);
                            activity_badge_hits.Add(new KeyValuePair<Rectangle, map_data>(bv, al));
                            Bitmap bb = glyph_image(tagRow, symbol_font, tagRowCol, Size.Empty,
                                TextFormatFlags.NoPadding);
                            g.DrawImage(bb, (int)badgeLeft, (int)y, bb.Width, bb.Height);
                        }
                    }
                    if (alertSlot > 0)
                    {
                        Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule = activity_alert(al);
                        if (rule != null)
                        {
                            draw_alert_tag(g, rule, alertLeft, y, name_font.Height, k, activity_block);
                        }
                    }
                    // The type text is skipped when its slot is 8 px or less, too narrow to show
                    // anything useful.
                    if (typeSlot > 8)
                    {
                        g.DrawString(row_type_text(al), small_font, Brushes.LightGray, new RectangleF(typeLeft, y + 1, typeSlot, row_height), cell_format);
                    }
                    if (bandW > 0 && !string.IsNullOrEmpty(al.band))
                    {
                        g.DrawString(al.band, small_font, Brushes.LightGray, bandLeft, y + 1);
                    }
                    if (snrW > 0)
                    {
                        string snr_t = activity_snr_text(al.snr);
                        if (snr_t != "")
                        {
                            g.DrawString(snr_t, small_font, Brushes.LightGray, snrLeft, y + 1);
                        }
                    }
                    if (lcW > 0 && !string.IsNullOrEmpty(al.locator))
                    {
                        g.DrawString(al.locator, small_font, Brushes.LightGray, locLeft, y + 1);
                    }
                    // Slot 0 is drawn by draw_row_vmail_mark from the callsign. The other slots
                    // draw the station_icon glyph for that slot.
                    for (int slot = 0; slot < 6; slot++)
                    {
                        if (svcLeft[slot] < 0)
                        {
                            continue;
                        }
                        if (slot == 0)
                        {
                            draw_row_vmail_mark(g, al.callsign, new RectangleF(svcLeft[0], y, svcWidth[0], name_font.Height));
                        }
                        else
                        {
                            Color tagRowCol;
                            string tagRow = station_icon(al, slot, out tagRowCol);
                            if (tagRow != "")
                            {
                                Rectangle tagInk = icon_ink(tagRow);
                                // The glyph's inked area is centred in the slot, e.g. slot 20
                                // wide, ink 12 wide starting 2 px into the bitmap: 20 - 12 = 8,
                                // halved to 4, minus 2 gives 2 px from the slot's left edge.
                                float iconLeft = svcLeft[slot] + (svcWidth[slot] - tagInk.Width) / 2f - tagInk.X;
                                Bitmap tagBmp = glyph_image(tagRow, symbol_font, tagRowCol, Size.Empty, TextFormatFlags.NoPadding);
                                g.DrawImage(tagBmp, (int)iconLeft, (int)y, tagBmp.Width, tagBmp.Height);
                            }
                        }
                    }
                    if (showTime)
                    {
                        // Each row's time is measured again and its right edge is placed at right,
                        // so times of different widths line up on the right.
                        string ts = activity_time_text(al.time);
                        SizeF ss = g.MeasureString(ts, name_font);
                        g.DrawString(ts, name_font, Brushes.LightGray, right - ss.Width, y);
                    }
                    y += row_height;
                }
                // The scroll bar appears only when rows overflow the page. Its track is a 10 * k
                // strip along the block's right edge.
                if (rows.Count > rows_visible)
                {
                    float barTop = activity_block.Y + header_h + header_gap;
                    RectangleF track = new RectangleF(activity_block.Right - 10 * k, barTop, 10 * k, activity_block.Bottom - 4 - barTop);
                    // The thumb is the visible share of the list, e.g. 8 of 32 rows gives 0.25.
                    // The maximum scroll is rows.Count - rows_visible.
                    float thumbPart = (float)rows_visible / rows.Count;
                    set_scroll_bar(sb_activity, track, thumbPart, activity_scroll, rows.Count - rows_visible, activity_scroll == 0);
                    draw_scroll_bar(g, "activity", sb_activity);
                }
            }
        }

        /// <summary>
        /// Names the scrollable list under a point ("chat", "activity" or "bcast"), or returns ""
        /// when none is under it or the form is not in dashboard mode. Chat is tested first. For
        /// the other two lists only the row area below the header counts, so presses on headers do
        /// not start a drag.
        /// </summary>
        private string drag_list_at(Point p)
        {
            if (!dashboard_mode)
            {
                return "";
            }
            if (!chat_min && chat_rect.Contains(p))
            {
                return "chat";
            }
            if (!activity_min)
            {
                int rows_top = activity_block.Y + header_h + header_gap;
                Rectangle activity_rows = new Rectangle(activity_block.X, rows_top, activity_block.Width, activity_block.Bottom - rows_top);
                if (activity_rows.Contains(p))
                {
                    return "activity";
                }
            }
            if (!bcast_min)
            {
                int bcasts_rows_top = bcast_rows_top;
                Rectangle bcasts_rows = new Rectangle(bcast_rect.X, bcasts_rows_top, bcast_rect.Width, bcast_rect.Bottom - bcasts_rows_top);
                if (bcasts_rows.Contains(p))
                {
                    return "bcast";
                }
            }
            return "";
        }

        /// <summary>
        /// Records the state of a new press. Nothing scrolls until drag_move sees enough movement.
        /// </summary>
        private void start_drag_press(string list, Point p)
        {
            drag_list = list;
            drag_scrolling = false;
            drag_start = p;
            drag_last_y = p.Y;
            drag_last_time = DateTime.UtcNow;
            drag_velocity = 0;
            // Chat scroll is a pixel offset and its target is set to the current value. Activity
            // and broadcast scroll by rows and any glide still running is cancelled, so a press
            // stops a fling.
            if (list == "chat")
            {
                chat_scroll_target = chat_scroll;
                drag_start_scroll = chat_scroll;
            }
            if (list == "activity")
            {
                activity_glide = 0;
                activity_glide_part = 0;
                drag_start_scroll = activity_scroll;
            }
            if (list == "bcast")
            {
                bcast_glide = 0;
                bcast_glide_part = 0;
                drag_start_scroll = bcast_scroll;
            }
        }

        /// <summary>
        /// Picks the action for a tap at p, testing in this order: translation link, heart, chat
        /// image, station badge, activity row. The action is returned as a delegate, not run, so
        /// end_drag_press can run it only if the press did not turn into a scroll. Returns null if
        /// nothing is hit.
        /// </summary>
        private Action tap_action_at(Point p)
        {
            string tr_key = translate_at(p);
            if (tr_key != "")
            {
                translation tr;
                // A translation key with no stored entry yields no action at all, and the later
                // targets are not tested.
                if (!translations.TryGetValue(tr_key, out tr))
                {
                    return null;
                }
                // The values the delegates need are copied into locals here, so the action works
                // on what was under the press even if the hit lists are rebuilt before release.
                string original = tr.original;
                return delegate ()
                {
                    translate_click(tr_key, original);
                };
            }
            foreach (KeyValuePair<Rectangle, map_chat_line> heart in chat_hearts)
            {
                Rectangle r = heart.Key;
                if (r.Contains(p))
                {
                    map_chat_line line = heart.Value;
                    return delegate ()
                    {
                        toggle_heart(line);
                    };
                }
            }
            string image_path = chat_image_at(p);
            if (image_path != "")
            {
                return delegate ()
                {
                    VarAC.show_image(image_path, Left + Width / 2, Top + Height / 2);
                };
            }
            map_data badge_row = badge_at(p);
            if (badge_row != null)
            {
                return delegate ()
                {
                    open_badge(badge_row);
                };
            }
            foreach (KeyValuePair<Rectangle, string> row in rail_rows)
            {
                Rectangle r = row.Key;
                if (r.Contains(p))
                {
                    string call = row.Value;
                    return delegate ()
                    {
                        select_activity_row(call);
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Toggles the like on a chat line: 1 becomes 0, and any other value becomes 1. The new
        /// value is passed on as "chat_id|value" through VarAC.reaction_from_other_form, and the
        /// rail is repainted.
        /// </summary>
        private void toggle_heart(map_chat_line line)
        {
            int value = 1;
            if (line.reaction_id == 1)
            {
                value = 0;
            }
            line.reaction_id = value;
            VarAC.reaction_from_other_form = line.chat_id.ToString() + "|"
                + value.ToString();
            invalidate_rail();
        }

        /// <summary>
        /// The selection is stored before the map pans, so the next paint highlights the row.
        /// </summary>
        private void select_activity_row(string call)
        {
            rail_selected_callsign = call;
            pan_to_station(call);
            activity_row_clicked(call);
            invalidate_rail();
        }

        /// <summary>
        /// Turns pointer movement into scrolling of the list named in drag_list and keeps a
        /// smoothed velocity for the fling on release.
        /// </summary>
        private void drag_move(Point p)
        {
            float k = ui_k();
            float dy = p.Y - drag_start.Y;
            if (!drag_scrolling)
            {
                // Movement under 6 * k from the press point is still a tap. Once the threshold is
                // crossed the press is a scroll for the rest of the gesture.
                if (Math.Abs(dy) < 6 * k)
                {
                    return;
                }
                drag_scrolling = true;
                // Clearing drag_tap means releasing after a scroll never also clicks the item
                // under the press.
                drag_tap = null;
                set_map_tip("", p);
                map.Cursor = Cursors.SizeNS;
            }
            double seconds = (DateTime.UtcNow - drag_last_time).TotalSeconds;
            // Each sample is averaged half and half with the previous velocity, in pixels per
            // second. Samples under a millisecond apart are skipped so a tiny time gap cannot
            // produce a huge speed.
            if (seconds > 0.001)
            {
                float speed = (float)((p.Y - drag_last_y) / seconds);
                drag_velocity = drag_velocity * 0.5f + speed * 0.5f;
            }
            drag_last_y = p.Y;
            drag_last_time = DateTime.UtcNow;
            if (drag_list == "chat")
            {
                // Chat scroll follows the pointer in pixels, clamped to 0..chat_max_scroll, and
                // the target is kept equal so nothing animates behind the finger.
                float v = drag_start_scroll + dy;
                if (v > chat_max_scroll)
                {
                    v = chat_max_scroll;
                }
                if (v < 0)
                {
                    v = 0;
                }
                chat_scroll = v;
                chat_scroll_target = v;
                sb_chat.last_used = DateTime.UtcNow;
                map.Invalidate(chat_block);
            }
            if (drag_list == "activity")
            {
                if (activity_row_px > 0)
                {
                    // Rows move against the drag. E.g. start 5, row 20 px, dy = 50: 5 - 2.5 = 2.5,
                    // and Math.Round rounds to even, giving 2. Only the lower bound is enforced
                    // here; draw_activity clamps the top on the next paint.
                    int index = (int)Math.Round(drag_start_scroll - dy / activity_row_px);
                    if (index < 0)
                    {
                        index = 0;
                    }
                    activity_scroll = index;
                }
                sb_activity.last_used = DateTime.UtcNow;
                invalidate_rail();
            }
            if (drag_list == "bcast")
            {
                if (bcast_row_px > 0)
                {
                    // Same row arithmetic as for activity. Only the lower bound of 0 is enforced
                    // here.
                    int index = (int)Math.Round(drag_start_scroll - dy / bcast_row_px);
                    if (index < 0)
                    {
                        index = 0;
                    }
                    bcast_scroll = index;
                }
                sb_bcast.last_used = DateTime.UtcNow;
                map.Invalidate(bcast_rect);
            }
        }

        /// <summary>
        /// Ends a press. drag state is copied and cleared first, so the tap or fling below runs
        /// with the drag already over.
        /// </summary>
        private void end_drag_press()
        {
            string list = drag_list;
            bool scrolled = drag_scrolling;
            Action tap = drag_tap;
            drag_list = "";
            drag_scrolling = false;
            drag_tap = null;
            // A press that never scrolled runs its tap action, if any, and repaints the whole map.
            if (!scrolled)
            {
                if (tap != null)
                {
                    tap();
                }
                map.Invalidate();
                return;
            }
            float speed = drag_velocity;
            // A finger that stayed still for more than 0.1 s before release gives no fling.
            if ((DateTime.UtcNow - drag_last_time).TotalSeconds > 0.1)
            {
                speed = 0;
            }
            // The fling distance is 0.3 s worth of the release speed, e.g. 1000 px/s gives 300 px.
            float glide = speed * 0.3f;
            if (list == "chat")
            {
                float v = chat_scroll + glide;
                if (v > chat_max_scroll)
                {
                    v = chat_max_scroll;
                }
                if (v < 0)
                {
                    v = 0;
                }
                chat_scroll_target = v;
            }
            if (list == "activity" && activity_row_px > 0)
            {
                // Row lists store the fling in rows with the sign flipped to match drag_move, e.g.
                // 300 px over 20 px rows becomes -15 rows.
                activity_glide = -glide / activity_row_px;
            }
            if (list == "bcast" && bcast_row_px > 0)
            {
                bcast_glide = -glide / bcast_row_px;
            }
            // list_glide_last starts the glide clock, and the timer interval is set to
            // cluster_db_grace so glide ticks run at that rate.
            list_glide_last = DateTime.UtcNow;
            animationTimer.Interval = cluster_db_grace;
            map.Invalidate();
        }

        /// <summary>
        /// Spends pending activity and broadcast glide a step at a time. Each tick moves a fixed
        /// share of the remaining glide, so the motion slows down steadily.
        /// </summary>
        private void list_glide_tick()
        {
            double seconds = (DateTime.UtcNow - list_glide_last).TotalSeconds;
            list_glide_last = DateTime.UtcNow;
            // Long gaps are capped at 0.1 s so a stalled timer does not jump the list.
            if (seconds > 0.1)
            {
                seconds = 0.1;
            }
            // The share spent is six times the elapsed seconds, e.g. 50 ms spends 0.3 of what
            // remains; it is capped at 1.
            float frac = (float)Math.Min(1.0, seconds * 6);
            if (activity_glide != 0)
            {
                // Trace: glide -15, frac 0.3 gives step -4.5, leaving glide -10.5. part becomes
                // -4.5, so whole is -4 and the scroll moves up 4 rows while -0.5 carries to the
                // next tick.
                float step = activity_glide * frac;
                activity_glide -= step;
                activity_glide_part += step;
                int whole = (int)activity_glide_part;
                if (whole != 0)
                {
                    activity_scroll += whole;
                    if (activity_scroll < 0)
                    {
                        activity_scroll = 0;
                    }
                    activity_glide_part -= whole;
                    sb_activity.last_used = DateTime.UtcNow;
                    invalidate_rail();
                }
                // Glide under half a row is dropped along with the carried fraction, ending the
                // motion.
                if (Math.Abs(activity_glide) < 0.5f)
                {
                    activity_glide = 0;
                    activity_glide_part = 0;
                }
                // While glide continues, the timer interval is held at no more than
                // cluster_db_grace.
                if (animationTimer.Interval > cluster_db_grace)
                {
                    animationTimer.Interval = cluster_db_grace;
                }
            }
            if (bcast_glide != 0)
            {
                float step = bcast_glide * frac;
                bcast_glide -= step;
                bcast_glide_part += step;
                int whole = (int)bcast_glide_part;
                if (whole != 0)
                {
                    bcast_scroll += whole;
                    if (bcast_scroll < 0)
                    {
                        bcast_scroll = 0;
                    }
                    bcast_glide_part -= whole;
                    sb_bcast.last_used = DateTime.UtcNow;
                    map.Invalidate(bcast_rect);
                }
                if (Math.Abs(bcast_glide) < 0.5f)
                {
                    bcast_glide = 0;
                    bcast_glide_part = 0;
                }
                if (animationTimer.Interval > cluster_db_grace)
                {
                    animationTimer.Interval = cluster_db_grace;
                }
            }
        }

        /// <summary>
        /// A station counts as new only in dashboard mode, never for the user's own callsigns, and
        /// only after a background check has stored true for it. Unchecked calls read false.
        /// </summary>
        private bool is_new_station(string callsign)
        {
            if (!dashboard_mode)
            {
                return false;
            }
            if (callsign == VarAC.mycallsign)
            {
                return false;
            }
            if (callsign == VarAC.myfullcallsign)
            {
                return false;
            }
            bool fresh;
            if (new_station_known.TryGetValue(callsign, out fresh))
            {
                return fresh;
            }
            return false;
        }

        /// <summary>
        /// Queues a callsign for the background check unless it is the user's own call, already
        /// answered, or already queued, so each call is queued at most once until it is answered.
        /// </summary>
        private void want_new_check(string callsign)
        {
            if (!dashboard_mode)
            {
                return;
            }
            if (callsign == VarAC.mycallsign)
            {
                return;
            }
            if (callsign == VarAC.myfullcallsign)
            {
                return;
            }
            if (new_station_known.ContainsKey(callsign))
            {
                return;
            }
            if (new_station_queue.Contains(callsign))
            {
                return;
            }
            new_station_queue.Add(callsign);
        }

        /// <summary>
        /// Starts at most one check batch at a time. new_station_checking stays set until
        /// apply_new_checks runs on the UI thread.
        /// </summary>
        private void new_station_tick()
        {
            if (new_station_checking)
            {
                return;
            }
            if (new_station_queue.Count == 0)
            {
                return;
            }
            // The batch is copied into its own list so the background task does not read
            // new_station_queue while the UI thread changes it.
            List<string> batch = new_station_queue.Take(10).ToList();
            new_station_checking = true;
            System.Threading.Tasks.Task.Run(() =>
            {
                Dictionary<string, bool> answers = new Dictionary<string, bool>();
                foreach (string call in batch)
                {
                    try
                    {
                        Tuple<bool, bool, string, string> x = VarAC.check_previos_qso_with_callsign(call, "");
                        // The station is new when the first item of the lookup result is false.
                        answers[call] = !x.Item1;
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is logged and left out of answers. Its call still leaves
                        // the queue in apply_new_checks and can be queued again the next time its
                        // row is drawn.
                        VarAC.write_log("Map: unable to check earlier links with " + call + ": " + ex.Message);
                    }
                }
                try
                {
                    // BeginInvoke hands the results to the UI thread. A failure here, such as a
                    // form that can no longer take invokes, is ignored.
                    BeginInvoke((Action)(() => apply_new_checks(batch, answers)));
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread: it clears the busy flag, removes the whole batch from the queue,
        /// stores each answer and repaints so NEW badges appear.
        /// </summary>
        private void apply_new_checks(List<string> batch, Dictionary<string, bool> answers)
        {
            new_station_checking = false;
            foreach (string call in batch)
            {
                new_station_queue.Remove(call);
            }
            foreach (KeyValuePair<string, bool> kv in answers)
            {
                new_station_known[kv.Key] = kv.Value;
            }
            invalidate_rail();
        }

        /// <summary>
        /// A font is built through zoom_font on every read; nothing is cached here.
        /// </summary>
        private Font alert_icon_font
        {
            get { return zoom_font("Segoe UI Symbol", 6.5f, FontStyle.Regular); }
        }

        /// <summary>
        /// Returns the first alert rule whose key appears as a substring of any given field, or
        /// null when not in dashboard mode, when alerts are unchecked, or when nothing matches.
        /// kind selects the rule flag that must be set: 1 beacon, 2 CQ, 3 broadcast (from
        /// activity_alert) and 4 chat text (from draw_bubble_alert). Any other kind matches
        /// nothing.
        /// </summary>
        private Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> alert_match(int kind, params string[] fields)
        {
            if (!dashboard_mode)
            {
                return null;
            }
            if (!checkbox_alerts.Checked)
            {
                return null;
            }
            try
            {
                foreach (KeyValuePair<string, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string>> pair in VarAC.dictionary_alerts_tags)
                {
                    // An empty key is skipped because every string contains "" and would match
                    // everything.
                    if (pair.Key == "")
                    {
                        continue;
                    }
                    bool in_type = false;
                    if (kind == 1)
                    {
                        in_type = pair.Value.Item4.Item1;
                    }
                    if (kind == 2)
                    {
                        in_type = pair.Value.Item4.Item2;
                    }
                    if (kind == 3)
                    {
                        in_type = pair.Value.Item4.Item3;
                    }
                    if (kind == 4)
                    {
                        in_type = pair.Value.Item4.Item4;
                    }
                    if (!in_type)
                    {
                        continue;
                    }
                    // Matching is an ordinal, case-sensitive Contains. Rules are tried in
                    // dictionary enumeration order, and the first hit wins.
                    foreach (string field in fields)
                    {
                        if (!string.IsNullOrEmpty(field) && field.Contains(pair.Key))
                        {
                            return pair.Value;
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The alert list changed while it was read; skip this frame.
            }
            return null;
        }

        /// <summary>
        /// Beacons and CQs are matched on callsign and locator, broadcasts on callsign only. Any
        /// other row type gets no alert.
        /// </summary>
        private Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> activity_alert(map_data d)
        {
            if (d.type == "Beacon")
            {
                return alert_match(1, d.callsign, d.locator);
            }
            if (d.type == "CQ")
            {
                return alert_match(2, d.callsign, d.locator);
            }
            if (d.type == "Broadcast")
            {
                return alert_match(3, d.callsign);
            }
            return null;
        }

        /// <summary>
        /// Item3 names the tag's background colour. An unknown name from Color.FromName has alpha
        /// 0, which falls back to service_amber.
        /// </summary>
        private Color alert_back(Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule)
        {
            Color c = Color.FromName(rule.Item3);
            if (c.A == 0)
            {
                c = service_amber;
            }
            return c;
        }

        /// <summary>
        /// Item2 names the text colour, falling back to black the same way.
        /// </summary>
        private Color alert_fore(Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule)
        {
            Color c = Color.FromName(rule.Item2);
            if (c.A == 0)
            {
                c = Color.Black;
            }
            return c;
        }

        /// <summary>
        /// This must stay equal to the w computed in draw_alert_tag: warning glyph plus label plus
        /// 6 * k padding, so the layout slot fits the drawn tag.
        /// </summary>
        private float alert_tag_width(Graphics g, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule, float k)
        {
            return g.MeasureString("⚠", alert_icon_font).Width + g.MeasureString(rule.Item1, new_badge_font).Width + 6 * k;
        }

        /// <summary>
        /// Draws a rounded alert tag with the warning glyph and the rule's label, vertically
        /// centred on a text line of height text_h, and returns its width. The tag is clickable
        /// only when it lies fully inside clip.
        /// </summary>
        private float draw_alert_tag(Graphics g, Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule, float x, float text_y, float text_h, float k, Rectangle clip)
        {
            SizeF gs = g.MeasureString("⚠", alert_icon_font);
            SizeF ts = g.MeasureString(rule.Item1, new_badge_font);
            float w = gs.Width + ts.Width + 6 * k;
            float h = ts.Height + 1 * k;
            // The box is one k taller than the label and is centred in the text line, so it can
            // stick out slightly above and below the line.
            RectangleF box = new RectangleF(x, text_y + (text_h - h) / 2f, w, h);
            SmoothingMode smoothing_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(alert_back(rule)))
            using (Brush fore = new SolidBrush(alert_fore(rule)))
            {
                // A radius of half the height gives fully rounded ends. Smoothing is switched to
                // anti-alias for the fill and restored afterwards.
                fill_rounded(g, box, h / 2, back);
                g.DrawString("⚠", alert_icon_font, fore, box.X + 3 * k, box.Y + (h - gs.Height) / 2);
                // The label starts 2 * k before the glyph's measured right edge, tightening the
                // gap that MeasureString leaves after the glyph.
                g.DrawString(rule.Item1, new_badge_font, fore, box.X + 3 * k + gs.Width - 2 * k, box.Y + (h - ts.Height) / 2 + 0.5f * k);
            }
            g.SmoothingMode = smoothing_mode;
            Rectangle bounds = Rectangle.Round(box);
            // The key includes the label and position, so two tags with the same label at
            // different spots get separate click areas.
            if (clip.Contains(bounds))
            {
                action_buttons["AlertTag|" + rule.Item1 + "|" + bounds.X + "|" + bounds.Y] = bounds;
            }
            return w;
        }

        /// <summary>
        /// Outlines a chat bubble in the colour of a matching chat alert rule (kind 4) and puts the
        /// alert tag next to the bubble's reply icon. Lines with null text or no match are left
        /// unchanged.
        /// </summary>
        private void draw_bubble_alert(Graphics g, Font heart_font, map_chat_line l, RectangleF bubble, bool mine, float k)
        {
            if (l.text == null)
            {
                return;
            }
            Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> rule = alert_match(4, VarAC.desanitize_text(l.text));
            if (rule == null)
            {
                return;
            }
            SmoothingMode smoothing_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen p_alert = new Pen(alert_back(rule), 2 * k))
            {
                draw_rounded(g, bubble, 9, p_alert);
            }
            g.SmoothingMode = smoothing_mode;
            float w = alert_tag_width(g, rule, k);
            RectangleF reply_r = reply_icon_rect(g, heart_font, l, bubble);
            // Others' bubbles get the tag right of the reply icon, and the user's own bubbles get
            // it left of the icon.
            float left = reply_r.Right + 4 * k;
            if (mine)
            {
                left = reply_r.X - 4 * k - w;
            }
            // The right-edge clamp runs before the left one, so a tag wider than the chat area is
            // pinned to its left edge.
            if (left + w > chat_rect.Right)
            {
                left = chat_rect.Right - w;
            }
            if (left < chat_rect.X)
            {
                left = chat_rect.X;
            }
            draw_alert_tag(g, rule, left, reply_r.Y, reply_r.Height, k, chat_rect);
        }

        /// <summary>
        /// Width of the localised NEW badge text plus 6 * k padding, used for the NEW column slot
        /// in draw_activity.
        /// </summary>
        private float new_badge_width(Graphics g, float k)
        {
            return g.MeasureString(map_text("badge_new", "NEW"), new_badge_font).Width + 6 * k;
        }
    }
}
