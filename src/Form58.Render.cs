using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // Runs on the UI thread every animationTimer.Interval ms.
        void dashboard_tick()
        {
            publish_map_place();
            // These checks run in order and each one overwrites the last, so the final matching
            // line sets the interval. A live menu watcher at 29 replaces the 15 ms set at 28 with
            // cluster_db_grace.
            if (pan_active) animationTimer.Interval = cluster_db_grace; // the glide wants its full frame rate
            if (fit_active) animationTimer.Interval = cluster_db_grace; // and so does the zoom to user
            if (chat_scroll != chat_scroll_target) animationTimer.Interval = cluster_db_grace; // and the chat's glide down
            if (peer_is_typing()) animationTimer.Interval = cluster_db_grace; // and the typing dots
            if (receiving_percent() >= 0) animationTimer.Interval = cluster_db_grace; // and the sequence bar
            if (step_scroll_bars()) animationTimer.Interval = cluster_db_grace; // the app's own bar still gliding to stop
            if (chat_intro_running()) animationTimer.Interval = 15; // the chat fading in, smooth and sure
            if (DateTime.UtcNow < menu_watch_until) animationTimer.Interval = cluster_db_grace; // and the menu watcher

            // Link settings are re-read at most once a second.
            if ((DateTime.UtcNow - link_settings_read).TotalSeconds >= 1)
            {
                link_settings_read = DateTime.UtcNow;
                read_link_settings();
            }
            if (wanted_link_section_h() != link_section_h) layout_rail();
            if (VarAC.enter_to_send_message != layout_enter_to_send) layout_rail(); // line breaks need the taller strip

            if (VarAC.spell_check != inputs_speller_on)
            {
                // The user flipped spell check in Settings — both inputs follow right away.
                inputs_speller_on = VarAC.spell_check;
                tb_chat_input.set_speller(inputs_speller_on);
                tb_bcast_input.set_speller(inputs_speller_on);
            }

            // MinValue means no undo is pending. Once the time is up, the pending text and box are
            // dropped and the pill is repainted away.
            if (cleared_until != DateTime.MinValue && DateTime.UtcNow >= cleared_until)
            {
                cleared_until = DateTime.MinValue;
                cleared_text = "";
                cleared_box = null;
                // The 2 px margin makes the repaint cover the pill's outer edge as well.
                if (!undo_pill_rect.IsEmpty) map.Invalidate(Rectangle.Inflate(undo_pill_rect, 2, 2));
                undo_pill_rect = Rectangle.Empty;
            }

            if (ai_button_wanted() != layout_ai_button) layout_rail();
            if (qsy_reminder_shown() != layout_qsy_reminder) layout_rail();
            if (slot_row_shown() != layout_slot_row) layout_rail();
            // Push notifications: rebuild on a poke, and at least every 30 s
            // anyway.
            int nv = Volatile.Read(ref VarAC.notification_version);
            bool nrefresh = false;
            if (nv != notif_last_version) nrefresh = true;
            if ((DateTime.UtcNow - notif_last_poll).TotalSeconds >= 30) nrefresh = true;
            if (nrefresh)
            {
                notif_last_poll = DateTime.UtcNow;
                notif_last_version = nv;
                refresh_notifications();
            }

            if (VarAC.ai_reply_mode != ai_mode_seen)
            {
                ai_mode_seen = VarAC.ai_reply_mode;
                announce_ai_mode(ai_mode_seen);
            }
            if (beacon_log_hover && !beacon_log_shown
                && (DateTime.UtcNow - beacon_log_hover_since).TotalSeconds >= 0.25) open_beacon_log();

            sync_emcomm_filter_row();
            step_emcomm_anim();
            collect_checkin_answers();
            follow_path_finder_sent();
            collect_pf_answers();
            follow_link_log();
            watch_menu_windows();
            follow_canned_side();
            services_tick();
            cluster_tick();
            list_glide_tick();
            new_station_tick();
            acc_tick();
            gps_tick();
            modem_tick();
            ping_tick();
            slot_tick();
            if (slot_animating()) animationTimer.Interval = cluster_db_grace;

            follow_settings_notice();

            clock_tick();
            refresh_logs();
            sync_dashboard_tick();
            reload_settings_tick();

            // The voice-mail bubble: hover opens enough of a panel to press
            // stop, leaving hides it once the pointer stays gone.
            if (vmail_hover)
            {
                if (!vmail_panel_shown && !vmail_blocked
                    && (DateTime.UtcNow - vmail_hover_since).TotalSeconds >= 0.25) open_vmail_panel();
            }
            else if (vmail_panel_shown && (DateTime.UtcNow - vmail_left_since).TotalSeconds >= 0.35)
                close_vmail_panel();
            // The map tip strip: a different tip owns the strip now, or the
            // one in it is no longer true.
            Rectangle tipc = strip_tip_card();
            if (tipc != tip_strip_card)
            {
                tip_strip_card = tipc;
                layout_rail();
            }
            if (beacon_log_shown)
            {
                if (VarAC.beacon_in_progress) beacon_log_saw_tx = true;
                else if (beacon_log_saw_tx)
                {
                    beacon_log_saw_tx = false;
                    load_beacon_log(); // the cycle just finished: refetch
                }
            }

            // The chat's outbox: one queued message at a time is handed over to be sent.
            if (chat_outbox.Count > 0 && VarAC.enqueue_message_from_other_form == "")
                VarAC.enqueue_message_from_other_form = chat_outbox.Dequeue();

            // The chat refreshes when something happened (version bump), the
            // link changed, someone else's QSO took over the log, or the 30 s
            // safety poll came around.
            // When a message has finished going out, the chat refreshes right away.
            int dummy;
            bool sending_now = sending_text(out dummy) != "";
            // This catches the moment sending ends. Resetting chat_last_poll to MinValue forces a
            // chat refresh below this same tick, so the sent message shows its settled markers
            // without waiting for a poll.
            if (chat_was_sending && !sending_now) chat_last_poll = DateTime.MinValue; // finished: settled markers
            chat_was_sending = sending_now;

            // A broadcast leaving the air refreshes the feed the same way.
            bool broadcast_now = VarAC.broadcast_on_air != "";
            // This is the same end-of-sending trick for broadcasts. MinValue makes the 2 s check
            // below pass at once.
            if (bcast_was_on_air && !broadcast_now) bcast_last_poll = DateTime.MinValue;
            bcast_was_on_air = broadcast_now;

            int map_version = Volatile.Read(ref VarAC.map_chat_version);
            double since_poll = (DateTime.UtcNow - chat_last_poll).TotalSeconds;
            bool poke = false;
            // Change-driven refreshes are held to at most one every half second. The first pass
            // and the 30 s safety poll bypass that limit.
            if (since_poll >= 0.5)
            {
                if (map_version != chat_last_version) poke = true;
                if (VarAC.current_qso_guid != "" && VarAC.current_qso_guid != chat_qso_guid) poke = true;
                if (VarAC.connected_to_station && chat_history_qso != chat_qso_guid) poke = true;
                if (link_ended()) poke = true;
            }
            // MinValue means the chat has never been refreshed, or a refresh was just forced at
            // 143.
            if (chat_last_poll == DateTime.MinValue) poke = true; // first pass
            if (since_poll >= 30) poke = true;
            if (poke)
            {
                chat_last_poll = DateTime.UtcNow;
                chat_last_version = map_version;
                refresh_chat();
            }

            // Relayed notifications and held voice mail, refetched on a slow timer.
            if ((DateTime.UtcNow - relay_last_poll).TotalSeconds >= snr_spark_minutes)
            {
                relay_last_poll = DateTime.UtcNow;
                relay_from = VarAC.map_get_relay_notifications();
                held_for = VarAC.map_get_vmail_held_for();
                check_held_vmail_on_air();
            }

            // Broadcast feed: every 2 s, plus right after sending.
            if ((DateTime.UtcNow - bcast_last_poll).TotalSeconds >= 2)
            {
                bcast_last_poll = DateTime.UtcNow;
                refresh_broadcasts();
            }

            // The rail's action area is laid out again when the number of
            // action rows or the link state changes.
            int wanted_rows = action_rows(current_actions().Count);
            // A change in the number of rows or in the link state redoes the layout and repaints
            // the whole map.
            if (wanted_rows != rail_action_rows || VarAC.connected_to_station != chat_input_connected)
            {
                layout_rail();
                map.Invalidate();
            }

            if (pan_active)
            {
                // t is the fraction of pan_seconds elapsed. It is clamped to 1 so the last step
                // lands exactly on pan_to and ends the pan.
                double t = (DateTime.UtcNow - pan_start).TotalSeconds / pan_seconds;
                if (t >= 1) { t = 1; pan_active = false; }
                // Ease in-out (cubic): gentle start, gentle finish.
                double e = t < 0.5 ? 4 * t * t * t : 1 - Math.Pow(-2 * t + 2, 3) / 2;
                // The int cast truncates each step. Only the final step, with e = 1, is sure to
                // reach pan_to exactly.
                offset.X = (int)(pan_from.X + (pan_to.X - pan_from.X) * e);
                offset.Y = (int)(pan_from.Y + (pan_to.Y - pan_from.Y) * e);
                map.Invalidate();
            }

            // The zoom to user: once per link, as soon as the whole link is
            // in view.
            if (VarAC.connected_to_station && fit_done_for != VarAC.current_qso_guid)
            {
                string pt = link_locator();
                // fit_done_for is set only once the fit succeeds, so the zoom is retried every
                // tick until the whole link fits.
                if (pt != "" && fit_link_in_view(pt)) fit_done_for = VarAC.current_qso_guid;
            }
            if (fit_active) step_fit();

            // The chat's own glide down.
            if (chat_scroll != chat_scroll_target)
            {
                // This is an exponential glide that closes 35% of the gap each tick. A 100 px gap
                // becomes 65, then about 42, then about 27. Below half a pixel it snaps to the
                // target; without the snap the two values would never compare equal and the glide
                // would never stop.
                float d = chat_scroll_target - chat_scroll;
                if (Math.Abs(d) < 0.5f) chat_scroll = chat_scroll_target;
                else chat_scroll += d * 0.35f;
                map.Invalidate(chat_block);
            }
        }

        private IGrouping<string, map_data> station_at(int x, int y)
        {
            // With no map image, an aspect of 2 is assumed so hit testing still has a geometry.
            float map_aspect = map_image != null ? (float)map_image.Width / map_image.Height : 2f;
            Rectangle map_area = map_view();
            if (!map_area.Contains(x, y)) return null;

            float scaledWidth = map_base_width(map_aspect) * zoomLevel;
            float scaledHeight = scaledWidth / map_aspect;

            // After this, startX lies in (-scaledWidth, 0], so the first copy of the world starts
            // at or left of the view's edge. With offset 250 and width 1000, startX is -750. A
            // negative offset keeps its sign under %, so -250 stays -250.
            float startX = offset.X % scaledWidth;
            if (startX > 0) startX -= scaledWidth;

            // The world repeats side by side, so each copy is tested. Dots win over labels, and
            // the first hit is returned.
            for (float tileX = startX; tileX < map_area.Right; tileX += scaledWidth)
            {
                foreach (var station_group in visible_stations())
                {
                    PointF p = CalculateScreenPoint(station_group.First().locator, tileX, scaledWidth, scaledHeight);

                    // Click should be a little more forgiving than the visible dot so
                    // tiny letters/symbols are still easy to grab on a zoomed-out map.
                    if (Math.Abs(x - p.X) < dot_r * 1.4f &&
                        Math.Abs(y - p.Y) < dot_r * 1.4f)
                    {
                        return station_group;
                    }
                }
            }

            // labels holds the boxes from the last render. It only holds labels drawn at full
            // opacity, so a fading label cannot be clicked.
            foreach (var kv in labels)
            {
                if (kv.Key.Contains(x, y)) return kv.Value;
            }

            return null;
        }


        private void map_Paint(object sender, PaintEventArgs e)
        {
            // This is cleared on every paint, including paints that only copy the cache.
            acc_cache = null; // a new frame may have new bows
            // A zero-size control has nothing to paint, and a zero-size bitmap cannot be created.
            if (map.Width < 1 || map.Height < 1) return;

            if (map_image == null)
            {
                // No map image: nothing to cache.
                render_map(e);
                return;
            }

            // Render the whole frame once into a cached bitmap, reused until
            // the view, the dots, or the legend change. Everything behind or
            // on top of the window then repaints by copying pixels — no holes
            // left behind by a window that is up, moving, or closing.
            if (frame_cache == null || frame_cache.Width != map.Width || frame_cache.Height != map.Height)
            {
                if (frame_cache != null) frame_cache.Dispose();
                // The cache is rebuilt at the new size whenever the control is resized, and it
                // must then be fully re-rendered.
                frame_cache = new Bitmap(map.Width, map.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb); // no alpha needed
                frame_dirty = true;
            }
            // The flag is cleared before rendering, so anything that marks the frame dirty during
            // the render gets another render on the next paint.
            if (frame_dirty)
            {
                frame_dirty = false;
                using (Graphics g = Graphics.FromImage(frame_cache))
                {
                    Stopwatch rw = VarAC.debug_mode ? Stopwatch.StartNew() : null;
                    render_map(new PaintEventArgs(g, new Rectangle(0, 0, map.Width, map.Height)));
                    if (rw != null)
                    {
                        double ms = rw.Elapsed.TotalMilliseconds;
                        debug_paints++;
                        debug_paint_ms += ms;
                        if (ms > debug_paint_max_ms) debug_paint_max_ms = ms;
                    }
                }
            }

            // A shake paints the whole cached frame shifted, ignoring the clip. The black clear
            // fills the strip the shift uncovers.
            if (shake_offset != Point.Empty)
            {
                e.Graphics.Clear(Color.Black);
                e.Graphics.DrawImageUnscaled(frame_cache, shake_offset.X, shake_offset.Y);
                return;
            }
            // The clip is limited to the cache bounds so the copy never reads outside the bitmap.
            Rectangle clip = Rectangle.Intersect(e.ClipRectangle, new Rectangle(0, 0, frame_cache.Width, frame_cache.Height));
            if (clip.Width > 0 && clip.Height > 0)
            {
                InterpolationMode om = e.Graphics.InterpolationMode;
                CompositingMode oc = e.Graphics.CompositingMode;
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor; // 1:1 blit
                // SourceCopy writes the cached pixels straight over without blending. Both modes
                // are restored afterwards, because the focus drawing below shares this Graphics.
                e.Graphics.CompositingMode = Type.GetType("Mono.Runtime") == null ? CompositingMode.SourceCopy : CompositingMode.SourceOver; // Mono draws nothing on a SourceCopy here; the cache is opaque either way
                e.Graphics.DrawImage(frame_cache, clip, clip, GraphicsUnit.Pixel);
                e.Graphics.InterpolationMode = om;
                e.Graphics.CompositingMode = oc;
            }
            // The access focus is drawn above the cache.
            acc_draw_focus(e.Graphics);
        }

        // The title without the debug readout.
        string base_title()
        {
            // Outside dashboard mode, map_title_text is used, falling back to the current Text.
            if (!dashboard_mode) return map_title_text ?? Text;
            string sw = VarAC.software_form_title();
            string mine = VarAC.myfullcallsign;
            return string.IsNullOrEmpty(mine) ? sw : sw + " · " + mine;
        }

        // Debug mode: fps and paint times in the title, once a second.
        void update_debug_title()
        {
            if (!VarAC.debug_mode)
            {
                debug_title_shown = false;
                string wanted = base_title();
                if (Text != wanted) Text = wanted;
                debug_second_start = DateTime.MinValue;
                return;
            }

            // The first debug tick only starts the one-second window and shows no readout.
            if (debug_second_start == DateTime.MinValue)
            {
                debug_second_start = DateTime.UtcNow;
                return;
            }

            double elapsed = (DateTime.UtcNow - debug_second_start).TotalSeconds;
            // The readout updates at most once a second. With 45 paints over 1.5 s, fps reads 30.
            if (elapsed < 1) return;

            double fps = debug_paints / elapsed;
            double avg_paint = debug_paints > 0 ? debug_paint_ms / debug_paints : 0;
            double avg_tick = debug_ticks > 0 ? debug_tick_ms / debug_ticks : 0;
            int stations = all_data_arr != null ? all_data_arr.Length : 0;
            long mb = GC.GetTotalMemory(false) / (1024 * 1024);

            string extra = "   [DEBUG] "
                + fps.ToString("0") + " fps"
                + " · frame " + avg_paint.ToString("0") + " ms (max " + debug_paint_max_ms.ToString("0") + ")"
                + " · tick " + avg_tick.ToString("0.0") + " ms (max " + debug_tick_max_ms.ToString("0") + ")"
                + " · timer " + animationTimer.Interval.ToString() + " ms"
                + " · " + debug_stations_drawn.ToString() + " stations / " + stations.ToString() + " rows"
                + " · " + mb.ToString() + " MB"
                + debug_parts_text();
            Text = base_title() + extra;
            debug_title_shown = true;

            // Every counter restarts with the new window, so each readout covers just one window.
            debug_paints = 0;
            debug_paint_ms = 0;
            debug_paint_max_ms = 0;
            debug_ticks = 0;
            debug_tick_ms = 0;
            debug_tick_max_ms = 0;
            debug_part_ms.Clear();
            debug_bg_renders = 0;
            debug_second_start = DateTime.UtcNow;
        }

        // Debug: time since the previous mark, added to a named part.
        void debug_part(string name)
        {
            if (!VarAC.debug_mode) return;
            double ms = debug_part_watch.Elapsed.TotalMilliseconds;
            // Restarting makes each call measure from the previous mark. render_map sets the first
            // mark at 412.
            debug_part_watch.Restart();
            double total = 0;
            debug_part_ms.TryGetValue(name, out total);
            debug_part_ms[name] = total + ms;
        }

        // The heaviest parts of the frame, per-frame average, for the title.
        string debug_parts_text()
        {
            // This avoids dividing by zero when nothing was painted in the window.
            if (debug_paints == 0) return "";
            // Only the four parts with the most total time are shown. Each is averaged over the
            // frames painted.
            var top = debug_part_ms.OrderByDescending(p => p.Value).Take(4).ToList();
            string text = "  |";
            foreach (var p in top)
                text += " " + p.Key + " " + (p.Value / debug_paints).ToString("0.0") + " ·";
            text += " bg drawn " + debug_bg_renders.ToString() + "×";
            return text;
        }

        // Everything a frame shows, drawn into whatever graphics it is handed.
        private void render_map(PaintEventArgs e)
        {
            // This is stored before the early return, so the DPI is kept even when there is no map
            // to draw.
            paint_dpi = e.Graphics.DpiX; // cached for use outside painting
            if (map_image == null || map.Width < 1 || map.Height < 1)
            {
                return;
            }

            if (VarAC.debug_mode) debug_part_watch.Restart();

            float map_aspect = (float)map_image.Width / map_image.Height;
            Rectangle map_area = map_view();
            float tileWidth = map_base_width(map_aspect);
            float tileHeight = tileWidth / map_aspect;
            float scaledWidth = tileWidth * zoomLevel;
            float scaledHeight = tileHeight * zoomLevel;

            float startX = offset.X % scaledWidth;
            if (startX > 0) startX -= scaledWidth;

            int tile_index = 0;
            // The background changes rarely, the dots change every tick.
            // The background is rebuilt only when its inputs change, and
            // drawn from its own cached bitmap at 1:1 otherwise.
            bool bg_rebuild = bg == null || bg.Size != map.Size
                || bg_offset != offset || bg_zoom != zoomLevel
                || !ReferenceEquals(bg_image, map_image);
            if (bg_view != map_area) bg_rebuild = true; // the window moved or resized
            int vector_version = current_vector_version();
            if (bg_vector_version != vector_version) bg_rebuild = true;
            if (bg_vector_style != vector_style) bg_rebuild = true; // the combobox switched palettes
            if (bg_rebuild)
            {
                debug_bg_renders++;
                bg?.Dispose();
                bg = new Bitmap(map.Width, map.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                using (Graphics gbg = Graphics.FromImage(bg))
                {
                    gbg.Clear(Color.Black);
                    bool vector_drawn = false;
                    if (vector_style != "")
                        vector_drawn = draw_vector_world(gbg, startX, scaledWidth, scaledHeight);
                    // If the vector style draws nothing, the raster image is used instead.
                    if (!vector_drawn)
                    {
                        gbg.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        gbg.PixelOffsetMode = PixelOffsetMode.Half;
                        // Each tile's x is computed from tile_index rather than by adding
                        // scaledWidth repeatedly, so float error does not build up across copies.
                        for (float x = startX; x < map_area.Right; x = startX + tile_index * scaledWidth)
                        {
                            // Flooring x and overdrawing 3 px lets each tile overlap its
                            // neighbour, hiding seams between copies.
                            gbg.DrawImage(map_image, new RectangleF((float)Math.Floor(x), offset.Y, scaledWidth + 3f, scaledHeight + 3f));
                            tile_index++;
                        }
                    }
                }
                bg_offset = offset;
                bg_zoom = zoomLevel;
                bg_image = map_image;
                bg_vector_version = vector_version;
                bg_vector_style = vector_style;
                bg_view = map_area;
            }
            // With the window smaller than the map, the outside is cleared first and drawing is
            // clipped to the map area, until the clip is reset at 623.
            bool small_window = !map_fills_window(); // a window smaller than the map
            if (small_window)
            {
                e.Graphics.Clear(map_outside_color); // the part outside the map
                e.Graphics.SetClip(map_area);
            }
            e.Graphics.DrawImageUnscaled(bg, 0, 0);
            debug_part("bg");

            // Label boxes are rebuilt every frame, for click detection.
            labels.Clear();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Clean up old ripples (fixed radius, fading out)
            foreach (string call in ripples.Where(kv => (DateTime.UtcNow - kv.Value).TotalSeconds > ripple_seconds).Select(kv => kv.Key).ToList())
                ripples.Remove(call);

            // The line on screen: the user's own station always has one, and
            // in a connection the peer's too. The PTT is the one who holds
            // the floor, so the line points at him.
            string other_locator = link_locator();
            bool my_ptt = VarAC.ptt_is_on;
            Color line_color = my_ptt ? Color.Red : Color.Lime;

            vmail_bubble_hits.Clear(); // wander each pass
            var stations_to_draw = this.stations_to_draw(); // pinned first, so they draw on top
            debug_stations_drawn = stations_to_draw.Count;
            // This reuses the counter from the background loop, so it must be reset here.
            tile_index = 0;
            for (float tileX = startX; tileX < map_area.Right; tileX = startX + tile_index * scaledWidth)
            {
                PointF myPt = CalculateScreenPoint(me_local.locator, tileX, scaledWidth, scaledHeight);

                // All station screen positions for this tile.
                List<PointF> screenPts = stations_to_draw.Select(s => CalculateScreenPoint(s.First().locator, tileX, scaledWidth, scaledHeight)).ToList();

                // The link dot, rolled over every tile: with several copies of
                // the world side by side, the copy that is on screen has to be
                // the one the line leaves from and arrives at.
                bool has_other = other_locator != "";
                PointF otherPt = PointF.Empty;
                if (has_other) otherPt = CalculateScreenPoint(other_locator, tileX, scaledWidth, scaledHeight);

                // Draw Lines to all stations (Hide by checking combobox)
                for (int li = 0; li < stations_to_draw.Count; li++)
                {
                    IGrouping<string, map_data> station_group = stations_to_draw[li];
                    PointF pt = screenPts[li];
                    string station_locator = station_group.First().locator;
                    float fade = station_fade_now(station_group.Key);

                    bool lines_shown = combobox_map_lines.Text != "Hidden";
                    if (has_other)
                    {
                        // The peer already draws the user's own red-or-green line,
                        // so a peer row on top of the same cell has no line to add.
                        if (is_linked_station(station_group.Key)) lines_shown = false;
                        // A station on top of the peer has no line either.
                        if (same_spot(pt, otherPt)) lines_shown = false;
                    }
                    if (lines_shown)
                    {
                        Color line_col = Color.Yellow;
                        // The alpha follows the fade, from 0 to 1: a fade of 0.5 gives 127.
                        if (fade < 1f) line_col = Color.FromArgb((int)(255 * fade), Color.Yellow); // the line glides out with the dot
                        DrawGreatCircleOnTile(e.Graphics, me_local.locator, station_locator, tileX,
                            scaledWidth, scaledHeight, line_col,
                            combobox_map_lines.Text == "Static" ? 1f : 1.5f);
                    }

                    // Small margin so stations just off-view still show
                    if (pt.X >= -15 && pt.X <= scaledWidth + 15)
                    {
                        // The station leaves quietly, scaled down as it goes out.
                        float dot_full = dot_r;
                        // draw_station reads the dot_r field, so the dot is scaled by shrinking
                        // the field itself. The finally block restores the field even if drawing
                        // throws, and a dot under 0.3 px is skipped.
                        if (fade < 1f) dot_r = dot_full * fade;
                        try { if (dot_r > 0.3f) draw_station(e.Graphics, station_group, pt); }
                        finally { dot_r = dot_full; }

                        SizeF label_size = e.Graphics.MeasureString(station_group.Key, label_font);

                        // One rule draws the label's fate: a twin's shorter label
                        // stands down (first one wins on a tie), any other
                        // neighbour inside the label's box clears it.
                        bool label_shown = checkbox_callsigns.Checked;
                        // A neighbour blocks the label if it lies within the label's width across,
                        // or within its height plus the dot's diameter down.
                        for (int j = 0; label_shown && j < screenPts.Count; j++)
                        {
                            if (j == li) continue;
                            if (station_twins(station_group, pt, stations_to_draw[j], screenPts[j]))
                            {
                                // Between twins, the longer callsign keeps its label. On equal
                                // length, the one earlier in the list keeps it.
                                if (stations_to_draw[j].Key.Length > station_group.Key.Length) { label_shown = false; break; }
                                if (stations_to_draw[j].Key.Length == station_group.Key.Length && j < li) { label_shown = false; break; }
                                continue;
                            }
                            float dx = Math.Abs(screenPts[j].X - pt.X);
                            float dy = Math.Abs(screenPts[j].Y - pt.Y);
                            if (dx < label_size.Width && dy < label_size.Height + dot_r * 2) { label_shown = false; break; }
                        }

                        if (label_shown)
                        {
                            float lx = pt.X - label_size.Width / 2;
                            float ly = pt.Y + dot_r + 1;
                            if (fade < 1f)
                            {
                                using (Brush sb = new SolidBrush(Color.FromArgb((int)(255 * fade), Color.Black)))
                                using (Brush wb = new SolidBrush(Color.FromArgb((int)(255 * fade), Color.White)))
                                {
                                    e.Graphics.DrawString(station_group.Key, label_font, sb, lx + 1, ly + 1);
                                    e.Graphics.DrawString(station_group.Key, label_font, wb, lx, ly);
                                }
                            }
                            else
                            {
                                // Store label bounds for click detection.
                                labels.Add(new KeyValuePair<RectangleF, IGrouping<string, map_data>>(new RectangleF(lx, ly, label_size.Width, label_size.Height), station_group));
                                e.Graphics.DrawString(station_group.Key, label_font, Brushes.Black, lx + 1, ly + 1);
                                e.Graphics.DrawString(station_group.Key, label_font, Brushes.White, lx, ly);
                            }
                        }
                    }

                    // Triggered ripple: grows to a fixed 3x dot size, fades out.
                    if (ripples.TryGetValue(station_group.Key, out DateTime born))
                    {
                        // Cleanup above removes ripples older than ripple_seconds, so progress
                        // stays near 0 to 1. At 0.5 the ring has a radius of 2.5 dot_r and an
                        // alpha of about 127. Max(0) guards against a slight overrun.
                        float progress = (float)((DateTime.UtcNow - born).TotalSeconds / ripple_seconds);
                        float ring_r = dot_r * (1f + 3f * progress);
                        int alpha = Math.Max(0, (int)(255 * (1f - progress)));
                        using (Pen rp = new Pen(Color.FromArgb(alpha, Color.White), 2f))
                            e.Graphics.DrawEllipse(rp, pt.X - ring_r, pt.Y - ring_r, ring_r * 2, ring_r * 2);
                    }
                }

                // The other station, if we've got one and the combobox setting matches
                if (has_other)
                {
                    // The line points at whoever holds the PTT.
                    string lfrom = my_ptt ? other_locator : me_local.locator;
                    string lto = my_ptt ? me_local.locator : other_locator;
                    if (combobox_map_lines.Text != "Hidden") DrawGreatCircleOnTile(e.Graphics, lfrom, lto, tileX, scaledWidth, scaledHeight, line_color, 3f);
                    PointF otherPtLocal = CalculateScreenPoint(other_locator, tileX, scaledWidth, scaledHeight);
                    float otherDotRLocal = dot_r * 1.2f;
                    if (otherPtLocal.X >= -15 && otherPtLocal.X <= scaledWidth + 15)
                    {
                        e.Graphics.FillEllipse(Brushes.Cyan, otherPtLocal.X - otherDotRLocal, otherPtLocal.Y - otherDotRLocal, otherDotRLocal * 2, otherDotRLocal * 2);
                        using (Pen op = new Pen(Color.White, 2))
                            e.Graphics.DrawEllipse(op, otherPtLocal.X - otherDotRLocal, otherPtLocal.Y - otherDotRLocal, otherDotRLocal * 2, otherDotRLocal * 2);
                    }
                }

                draw_path_finder_lines(e.Graphics, tileX, scaledWidth, scaledHeight);

                // My Station (always visible), a plain dot.
                if (myPt.X >= -15 && myPt.X <= scaledWidth + 15)
                {
                    // The user's dot is drawn last in each tile, so it stays on top of station
                    // dots and lines.
                    e.Graphics.FillEllipse(Brushes.Blue, myPt.X - dot_r, myPt.Y - dot_r, dot_r * 2, dot_r * 2);
                }

                tile_index++;
            }
            if (small_window)
            {
                // Back to the whole window for the corners.
                e.Graphics.ResetClip();
                draw_map_corners(e.Graphics, map_area);
            }
            debug_part("dots");

            // The panels.
            SmoothingMode prev = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The panel backdrop is about 59% opaque black: 150 out of 255.
            using (Brush panel_brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
                fill_rounded(e.Graphics, panel_rect, 8f, panel_brush);
            e.Graphics.SmoothingMode = prev;
            draw_legend_notice(e.Graphics);
            draw_link_settings(e.Graphics);
            draw_settings_button(e.Graphics);
            draw_legend_items(e.Graphics);
            draw_legend_pills(e.Graphics);
            draw_legend_button(e.Graphics);
            draw_zoom_row(e.Graphics);
            if (dashboard_mode) draw_logo(e.Graphics);
            debug_part("settings");

            if (!dashboard_mode)
            {
                draw_live_box(e.Graphics);
                draw_time_chip(e.Graphics);
                draw_map_notice(e.Graphics);
                draw_time_panel(e.Graphics);
                draw_pick_menu(e.Graphics);
                draw_map_tip(e.Graphics); // the Info box, last
                return;
            }

            draw_rail(e.Graphics);
            debug_part("rail");
            draw_clock(e.Graphics);
            draw_time_chip(e.Graphics);
            draw_ping_menu(e.Graphics);
            draw_emoji_panel(e.Graphics);
            draw_canned_panel(e.Graphics);
            draw_canned_side(e.Graphics);
            draw_gesture_hint(e.Graphics);
            debug_part("chips");
            if (chat_at_bottom)
            {
                // The rail clips the whole chat block — not only the box
                // beside it, but the log and the status strip too, so a new
                // message sliding up from the bottom stays behind the rail
                // that regrows on its way in.
                if (rail_open < 1f)
                {
                    // The saved clip is a copy of the region, so it is disposed once it has been
                    // put back.
                    Region before = e.Graphics.Clip;
                    e.Graphics.SetClip(rail_rect, CombineMode.Intersect);
                    draw_broadcasts(e.Graphics);
                    e.Graphics.Clip = before;
                    before.Dispose();
                }
                else draw_broadcasts(e.Graphics);
            }
            else draw_broadcasts(e.Graphics);
            debug_part("bcast");
            draw_logs(e.Graphics);
            debug_part("logs");
            draw_status_strip(e.Graphics);
            debug_part("status");
            draw_notification_bell(e.Graphics);
            draw_beacon_log(e.Graphics);
            draw_notifications(e.Graphics);
            draw_tune_panel(e.Graphics); // over the rail
            draw_services_panel(e.Graphics);
            draw_cluster_panel(e.Graphics);
            draw_gps_panel(e.Graphics);
            draw_vmail_panel(e.Graphics);
            draw_log_panel(e.Graphics);
            draw_emcomm_look(e.Graphics);
            draw_path_finder_panel(e.Graphics);
            draw_map_notice(e.Graphics);
            draw_time_panel(e.Graphics);
            draw_tile_drag(e.Graphics);
            draw_activity_menu(e.Graphics);
            draw_app_menu(e.Graphics);
            draw_freq_menu(e.Graphics);
            draw_pick_menu(e.Graphics); // late so little clips it
            draw_map_tip(e.Graphics);
            draw_closing_screen(e.Graphics); // over everything, when closing
            debug_part("panels");
        }

        private bool closing_shown()
        {
            // The closing screen exists only in dashboard mode. It shows when closing started in
            // this form or when a closing text was set.
            if (!dashboard_mode) return false;
            if (closing_started_here) return true;
            if (VarAC.map_closing_text != "") return true;
            return false;
        }

        private void closing_tick()
        {
            // 50 ms is set on every closing tick.
            animationTimer.Interval = 50; // the wait does not need a fast timer
            if (tb_chat_input.Visible) tb_chat_input.Visible = false;
            if (tb_bcast_input.Visible) tb_bcast_input.Visible = false;
            if (tb_connect.Visible) tb_connect.Visible = false;
            sync_log_boxes();
            if (map.Cursor != Cursors.WaitCursor) map.Cursor = Cursors.WaitCursor;
            if (tip_text != "") set_map_tip("", Point.Empty);
            map.Invalidate();
        }
    }
}
