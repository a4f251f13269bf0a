using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC
{
    // The map's control rail: the layer toggles, the beacon log and the click hit test.

    public partial class Form58 : Form
    {
        /// <summary>
        /// Returns the action under a map click, or "" when the click hits nothing. Open panels are
        /// tested before the rail buttons, so a click on a panel never reaches a button drawn
        /// underneath it. The first match wins.
        /// </summary>
        private string action_at(Point p)
        {
            if (ping_menu_shown && ping_menu_rect.Contains(p))
            {
                return "PingGo";
            }
            if (app_menu_shown)
            {
                if (app_menu_rect.Contains(p))
                {
                    return app_menu_action_at(p);
                }
                if (app_menu_sub_rect.Contains(p))
                {
                    return app_menu_action_at(p);
                }
            }
            if (activity_menu_shown && activity_menu_rect.Contains(p))
            {
                return activity_menu_action_at(p);
            }
            if (canned_shown)
            {
                if (canned_rect.Contains(p))
                {
                    // An open canned panel swallows the click, so the controls beneath it don't
                    // react.
                    return "";
                }
                if (canned_side_rect.Contains(p))
                {
                    return "";
                }
            }
            if (notif_shown && notif_rect.Contains(p))
            {
                return notification_action_at(p);
            }
            if (tune_shown && tune_rect.Contains(p))
            {
                return tune_action_at(p);
            }
            if (log_shown && log_rect.Contains(p))
            {
                // The pick list sits inside the log panel, so it is tested first and swallows the
                // click.
                if (pick_shown && pick_rect.Contains(p))
                {
                    return "";
                }
                return log_action_at(p);
            }
            if (services_shown && services_rect.Contains(p))
            {
                return services_action_at(p);
            }
            if (cluster_shown && cluster_rect.Contains(p))
            {
                return cluster_action_at(p);
            }
            if (gps_shown && gps_rect.Contains(p))
            {
                return gps_action_at(p);
            }
            if (vmail_panel_shown && vmail_panel_rect.Contains(p))
            {
                return vmail_action_at(p);
            }
            if (checkin_panel_shown && checkin_panel_rect.Contains(p))
                return checkin_action_at(p);
            if (pf_panel_shown && pf_panel_rect.Contains(p))
                return pf_action_at(p);
            {
                // The log icon's hit box lies inside the Beacon chip's box. Dictionary enumeration
                // order isn't guaranteed, so the icon is tested first; otherwise a click on it
                // could resolve to "Beacon".
                Rectangle chip;
                if (action_buttons.TryGetValue("BeaconLog", out chip) && chip.Contains(p))
                {
                    return "BeaconLog";
                }
            }
            foreach (KeyValuePair<string, Rectangle> pair in action_buttons)
            {
                if (pair.Value.Contains(p))
                {
                    return pair.Key;
                }
            }
            return "";
        }

        private int action_button_h()
        {
            return (int)(30f * ui_k());
        }

        // How tall each row of this package's buttons is.
        private int toggle_row_h() { return (int)(40f * ui_k()); }

        // The layer controls: Beacon and Scheduler.
        private void draw_toggles(Graphics g, float y)
        {
            // The caller's smoothing mode is restored at the end, so later drawing isn't affected.
            SmoothingMode om = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float w = 6f;
            float h = toggle_row_h();
            // The two tiles share the rail minus a 10 px margin on each side and the w gap. A 200
            // px rail gives tiles of (200 - 20 - 6) / 2 = 87 px.
            float cw = (rail_rect.Width - 20 - w) / 2f;
            float x = rail_rect.X + 10;
            draw_toggle(g, "Beacon", beacon_state(), new RectangleF(x, y, cw, h));
            draw_toggle(g, "Schedule", schedule_state(), new RectangleF(x + cw + w, y, cw, h));
            g.SmoothingMode = om;
        }

        // One layer control: a lit dot when it's on, a ripple on the dot while it's busy, a
        // progress rail underneath for the beacon, and the armed step for a cycle.
        private void draw_toggle(Graphics g, string key, toggle_state s, RectangleF r)
        {
            float k = ui_k();
            // A tile only becomes clickable when it is enabled or has a notice to show. Otherwise
            // no action_buttons entry is written for it here.
            if (s.enabled)
            {
                action_buttons[key] = Rectangle.Round(r);
            }
            if (s.explains)
            {
                action_buttons[key] = Rectangle.Round(r); // Off but with something to say: it opens a notice.
            }
            // Choose the tile's fill, border, dot colours and text colours.
            bool held = key == action_pressed && key == action_hover;
            // Held needs the pointer still on the pressed tile. The hover tint only shows while
            // nothing is pressed, so for a named tile both can never be true at once.
            bool hovered = key == action_hover && action_pressed == "";

            // When you press the button, move it down 1 pixel.
            if (held)
            {
                r.Offset(0, 1);
            }

            // Fill alpha runs from 15 (off and held) to 85 (lit and hovered). The top stop adds
            // 25, so it stays at or below 110.
            int alpha = 30;
            if (s.lit)
            {
                alpha = 60; // A lit tile reads as on.
            }
            if (hovered)
            {
                alpha = alpha + 25;
            }
            if (held)
            {
                alpha = alpha - 15;
            }

            // A lit tile reads as on; an off one shows a cool hover tint.
            Color tint = Color.White;
            if (s.lit)
            {
                tint = s.light; // A highlight tool marks its switch with its own colour.
            }

            Color top_fill = Color.FromArgb(alpha + 25, tint);
            Color bottom_fill = Color.FromArgb(alpha, tint);
            // Let the colour fade out along the bottom of the button.
            RectangleF gr = new RectangleF(r.X, r.Y - 1, r.Width, r.Height + 2);
            // The gradient box is 1 px taller above and below the tile. That keeps the fill's
            // first and last rows inside the gradient instead of picking up the brush's
            // wrap-around colour.
            using (LinearGradientBrush lgb = new LinearGradientBrush(gr, top_fill, bottom_fill, 90f)) // It fades from the top down.
            {
                fill_rounded(g, r, 8f, lgb);
            }

            // The border is off white, and brighter when the button is on.
            Color edge = Color.FromArgb(45, 255, 255, 255);
            if (s.lit)
            {
                edge = Color.FromArgb(150, s.light);
            }
            using (Pen ep = new Pen(edge, 1f))
            {
                draw_rounded(g, r, 8f, ep);
            }

            // The indicator dot sits on the left side of the button, inside the border.
            float dote = 4.5f * k;
            // The dot's left edge sits 9 px in from the tile's edge, scaled by k. Its centre is
            // one radius further right, level with the tile's middle.
            float cx = r.X + 9f * k + dote;
            float cy = r.Y + (r.Height) / 2f;
            if (s.lit)
            {
                // When it's on, the dot draws a glow behind itself, pulses, and leaves a highlight in it.
                double t = 1d;
                // With a positive pulse_seconds, t swings between 0 and 1 once per period. It runs
                // off the wall clock, so every tile with the same period pulses in step. The pulse
                // only moves if something keeps repainting. With no pulse, t stays at 1 and the
                // glow is at full strength.
                if (s.pulse_seconds > 0d)
                {
                    // It's sinusoidal and always lit, so the dim phase still marks it on.
                    t = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d * Math.PI / s.pulse_seconds);
                }

                int boost = (int)(modem_busy_limit + 130d * t); // Each phase rises and falls 130 alpha points.
                // The glow's radius is 2.6 times the dot's radius, so it spreads past the dot onto
                // the tile.
                float glowd = dote * 2.6f; // Make the glow diameter bigger than the dot and leaves light on the surface.
                using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddEllipse(cx - glowd, cy - glowd, glowd * 2f, glowd * 2f);
                    using (System.Drawing.Drawing2D.PathGradientBrush pg = new System.Drawing.Drawing2D.PathGradientBrush(gp))
                    {
                        pg.CenterColor = Color.FromArgb(boost, s.light); // It fades to nothing at the glow's edge.
                        pg.SurroundColors = new Color[] { Color.FromArgb(0, s.light) };
                        g.FillPath(pg, gp); // The dot and the text paint over it.
                    }
                }

                using (Brush db = new SolidBrush(s.light))
                {
                    g.FillEllipse(db, cx - dote, cy - dote, dote * 2f, dote * 2f);
                }

                float sx = dote * 0.35f; // The highlight lands at the upper left so it doesn't blind the text.
                using (Brush hb = new SolidBrush(Color.FromArgb(200, 255, 255, 255)))
                {
                    g.FillEllipse(hb, cx - dote * 0.4f - sx, cy - dote * 0.4f - sx, sx * 2f, sx * 2f);
                }
            }
            else
            {
                // When it's off, it only draws an outline, on grey.
                int ealpha = 170;
                // An enabled tile that is off shows a ring at alpha 170. A disabled one drops it
                // to 70.
                if (!s.enabled)
                {
                    ealpha = 70; // Greyed out, the ring fades too.
                }
                using (Pen rp = new Pen(Color.FromArgb(ealpha, 200, 200, 200), 1.5f))
                {
                    g.DrawEllipse(rp, cx - dote, cy - dote, dote * 2f, dote * 2f);
                }
            }

            // The title and second line sit in the text area on the right.
            Color tc = Color.White;
            Color sc = Color.FromArgb(175, 175, 175);
            if (s.lit)
            {
                sc = s.light; // The state reads in the toggle's own colour.
            }
            // Disabled overrides the lit colours, so a greyed tile always reads grey.
            if (!s.enabled)
            {
                tc = Color.FromArgb(130, 130, 130);
                sc = Color.FromArgb(110, 110, 110);
            }
            float tx = cx + dote + 8f * k;
            // The text box runs from 8 px past the dot to 6 px short of the right edge. The 1 px
            // floor keeps it from going empty or negative on a very narrow tile.
            float tr = r.Right - 6f - tx;
            if (tr < 1)
            {
                tr = 1;
            }
            float w = tr;
            // Only the title line is narrowed on the Beacon tile. The second line below keeps the
            // full width tr.
            if (key == "Beacon")
            {
                w = tr - modem_status_h * k; // Keep the text out of the log icon.
            }
            if (w < 1)
            {
                w = 1;
            }

            // Put the title and second line in one block, centred between the edges and 1 pixel up.
            float th = toggle_title_font.Height + toggle_sub_font.Height;
            // Centres the combined height of both lines in the tile, then lifts the block 1 px.
            float ty = r.Y + (r.Height - th) / 2f - 1;

            // Draw the two lines without wrapping, centred together in the tile and a bit up.
            using (Brush b = new SolidBrush(tc))
            {
                using (Brush sb = new SolidBrush(sc))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.FormatFlags = StringFormatFlags.NoWrap;
                        sf.Trimming = StringTrimming.EllipsisCharacter; // Cut a long line back with an ellipsis instead of overflowing.
                        g.DrawString(s.title, toggle_title_font, b, new RectangleF(tx, ty, w, toggle_title_font.Height), sf);
                        g.DrawString(s.sub, toggle_sub_font, sb, new RectangleF(tx, ty + toggle_title_font.Height, tr, toggle_sub_font.Height), sf);
                    }
                }
            }

            // The progress rail is inset to both sides and near the bottom.
            float hx = r.X + 10f * k;
            // The rail is 2 px tall, scaled by k. Its bottom sits 3 px above the tile's bottom,
            // since it starts 5 px up.
            float hw = r.Width - modem_status_h * k;
            float hy = 2f * k;
            float hy2 = r.Bottom - 5f * k;
            // A negative progress means no rail at all. Zero still draws an empty track.
            if (s.progress >= 0f)
            {
                float p = s.progress;
                if (p > 1f)
                {
                    p = 1f; // Finish full instead of spilling over.
                }
                if (p < 0f)
                {
                    p = 0f; // Show an empty rail instead of a cut off one.
                }
                using (Brush hbk = new SolidBrush(Color.FromArgb(35, 255, 255, 255)))
                {
                    g.FillRectangle(hbk, hx, hy2, hw, hy);
                }
                using (Brush hf = new SolidBrush(Color.FromArgb(220, s.light)))
                {
                    g.FillRectangle(hf, hx, hy2, hw * p, hy);
                }
            }

            // A cycle's armed step lights; the other steps stay dark.
            if (s.steps > 0)
            {
                float tg = 3f * k;
                // The n segments and their n - 1 gaps of 3 px share the rail's width. With hw =
                // 100 and three steps, each segment is (100 - 6) / 3 ≈ 31.3 px. If the step index
                // is -1, no segment lights.
                float tw = (hw - tg * (s.steps - 1)) / s.steps;
                for (int i = 0; i < s.steps; i++)
                {
                    Color fc = Color.FromArgb(35, 255, 255, 255);
                    if (i == s.step)
                    {
                        fc = Color.FromArgb(220, s.light);
                    }
                    using (Brush db = new SolidBrush(fc))
                    {
                        g.FillRectangle(db, hx + i * (tw + tg), hy2, tw, hy);
                    }
                }
            }

            if (key == "Beacon")
            {
                // This is stored after the 1 px press offset, so the log panel follows the chip as
                // it was last drawn.
                beacon_chip_rect = r; // The beacon log lines up with this chip.
                draw_beacon_log_icon(g, r);
            }
        }

        // The beacon log's opener: a clock on the Beacon chip's right edge, there all the time.
        private void draw_beacon_log_icon(Graphics g, RectangleF chip)
        {
            float k = ui_k();
            float s = 14f * k;
            // The icon is a 14 px square, 6 px from the chip's right edge and 5 px from its top.
            // Its hit box grows 3 px on each side, to 20 px at k = 1, so it is easier to click.
            RectangleF ir = new RectangleF(chip.Right - 6f * k - s, chip.Y + 5f * k, s, s);
            Rectangle hit = Rectangle.Round(ir);
            hit.Inflate((int)(3f * k), (int)(3f * k));
            // The icon is registered on every paint, even when the Beacon tile itself is disabled
            // and has no entry of its own.
            action_buttons["BeaconLog"] = hit;
            int alpha = 140;
            if (action_hover == "BeaconLog")
            {
                alpha = 255; // It lights up under the pointer, and stays lit while the log is up.
            }
            if (beacon_log_shown)
            {
                alpha = 255;
            }
            using (Pen p = new Pen(Color.FromArgb(alpha, 230, 230, 230), 1.3f * k))
            {
                g.DrawEllipse(p, ir); // An analogue clock face.
                float cx = ir.X + s / 2f;
                float cy = ir.Y + s / 2f;
                g.DrawLine(p, cx, cy, cx, ir.Y + s * 0.22f); // An hour hand up...
                g.DrawLine(p, cx, cy, ir.X + s * 0.76f, cy); // ...and a minute hand along.
            }
        }

        // Open the beacon log: read the database aside, then let it appear from under the chip.
        private void open_beacon_log()
        {
            // The rows and column widths are loaded before the panel is marked shown, so its first
            // frame is already sized correctly.
            load_beacon_log();
            beacon_log_shown = true;
            beacon_log_saw_tx = false;
            // Resetting the step time starts the open animation from the current moment.
            tiles_last_step = DateTime.UtcNow;
            animationTimer.Interval = cluster_db_grace;
            map.Invalidate();
        }

        private void close_beacon_log()
        {
            beacon_log_shown = false;
            // Closing resets the same clock, so the closing animation starts from the current
            // moment.
            tiles_last_step = DateTime.UtcNow;
            animationTimer.Interval = cluster_db_grace;
            map.Invalidate();
        }

        // Read our own lines out of the database and keep the newest few, newest first.
        private void load_beacon_log()
        {
            List<beacon_log_row> rows = new List<beacon_log_row>();
            try
            {
                List<Tuple<DateTime, int, Tuple<long, bool>, string, string, int, Tuple<string, string, bool, bool, bool, string, bool>>> raw =
                    VarAC.read_last_heard_from_db(beacon_log_hours, VarAC.mycallsign, VarAC.varac_cluster_instance_number);
                // Walking backwards yields the newest rows first. The loop stops as soon as ten
                // transmit rows are collected.
                for (int i = raw.Count - 1; i >= 0; i--) // The query hands them back oldest first.
                {
                    // Only rows in the TX state are our own transmissions. Every other state is
                    // skipped.
                    if (raw[i].Item2 != (int)VarAC.remote_station_state.TX)
                    {
                        continue;
                    }
                    beacon_log_row row = new beacon_log_row();
                    // ToUniversalTime treats a DateTime of Unspecified kind as local time. "Today"
                    // is then judged by the UTC date, which matches the "UTC" label in the header.
                    row.time = raw[i].Item1.ToUniversalTime();
                    row.when = row.time.ToString("HH:mm");
                    if (row.time.Date != DateTime.UtcNow.Date)
                    {
                        row.when = row.time.ToString("MM-dd HH:mm"); // An older day, so the date says which one.
                    }
                    long khz = raw[i].Item3.Item1;
                    row.band = VarAC.convert_freq_to_band(khz, 1);
                    row.frequency = VarAC.convert_freq_long_to_string(khz);
                    rows.Add(row);
                    if (rows.Count >= 10)
                    {
                        break; // Ten lines is all this shows.
                    }
                }
            }
            catch (Exception ex)
            {
                // If the read fails, any rows collected before the failure are kept. With none,
                // the panel shows its empty-log line.
                VarAC.write_log("Map: unable to read the last beacons: " + ex.Message);
            }
            // The rows must be stored before measuring, because the measurement reads
            // beacon_log_rows.
            beacon_log_rows = rows;
            measure_beacon_log();
        }

        // What the panel says when no beacon was sent in the log's time.
        private string beacon_log_empty_text()
        {
            return map_text("beacon_log_empty", "No beacons sent in the last {{hours}} hours").Replace("{{hours}}", beacon_log_hours.ToString());
        }

        // Find how wide each column is, using the real font.
        private void measure_beacon_log()
        {
            // A 1×1 bitmap supplies a Graphics object, so text can be measured outside a paint
            // event.
            using (Bitmap bm = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(bm))
                {
                    beacon_log_w_header = g.MeasureString(map_text("beacon_log_header", "Last beacons sent"), pick_font).Width;
                    beacon_log_w_utc = g.MeasureString("UTC", beacon_log_font).Width;
                    beacon_log_w_empty = g.MeasureString(beacon_log_empty_text(), beacon_log_font).Width;
                    // Size the age column off its widest line, the hours one with two-digit numbers: the panel must not
                    // resize while it stays open.
                    string widest_age = map_text("beacon_age_hours", "{{hours}} h {{minutes}} min ago").Replace("{{hours}}", "23").Replace("{{minutes}}", "59");
                    // The age column's width comes from a fixed worst case, "23 h 59 min ago". Row
                    // text isn't measured for this column, so the width stays put as ages tick
                    // over while the panel is open.
                    beacon_log_w_age = g.MeasureString(widest_age, beacon_log_font).Width;
                    beacon_log_w_when = 0f;
                    beacon_log_w_band = 0f;
                    beacon_log_w_freq = 0f;
                    foreach (beacon_log_row row in beacon_log_rows)
                    {
                        float wa = g.MeasureString(row.when, beacon_log_font).Width;
                        float wb = g.MeasureString(row.band, beacon_log_font).Width;
                        float wf = g.MeasureString(row.frequency, beacon_log_font).Width;
                        if (wa > beacon_log_w_when)
                        {
                            beacon_log_w_when = wa;
                        }
                        if (wb > beacon_log_w_band)
                        {
                            beacon_log_w_band = wb;
                        }
                        if (wf > beacon_log_w_freq)
                        {
                            beacon_log_w_freq = wf;
                        }
                    }
                }
            }
        }

        private int beacon_log_row_h()
        {
            // Header and rows share this height. The panel's height is a multiple of it.
            return (int)(slot_row_px * ui_k());
        }

        // The gap between the beacon log's columns; both the drawing and the sizing need it.
        private float beacon_log_gap()
        {
            return 14f * ui_k();
        }

        // The full-height rect of the beacon log: drawing scales this down as it opens.
        private Rectangle beacon_log_full_rect()
        {
            float k = ui_k();
            float gap = beacon_log_gap();
            // The body is four columns plus three gaps. The header's title, a gap and "UTC" are
            // wider only when the rows are short.
            float body = beacon_log_w_when + gap + beacon_log_w_band + gap + beacon_log_w_freq + gap + beacon_log_w_age;
            float head = beacon_log_w_header + gap + beacon_log_w_utc;
            if (head > body)
            {
                body = head;
            }
            if (beacon_log_rows.Count == 0 && beacon_log_w_empty > body)
            {
                body = beacon_log_w_empty;
            }
            // The 24 px matches the 12 px inset on each side used when drawing. The extra 2 px
            // covers rounding down to whole pixels.
            int w = (int)(body + 24f * k) + 2;
            int visible = beacon_log_rows.Count;
            if (visible == 0)
            {
                visible = 1; // The one line that says there's nothing in the log.
            }
            // With 20 px rows, three beacons and k = 1, the height is 20 × 4 + 14 = 94 px. With no
            // rows, the empty-log line counts as one row.
            int h = beacon_log_row_h() * (visible + 1) + (int)(14f * k); // Header row plus the lines, top and bottom pad.
            int x = rail_rect.X - w - (int)(8f * k); // Left of the rail's inner edge.
            int y = (int)beacon_chip_rect.Y; // Level with the chip's top edge.
            if (y + h > map.Height - 8)
            {
                y = map.Height - 8 - h; // Stay on the map if the chip is low in the rail.
            }
            if (x < 8)
            {
                x = 8;
            }
            // The top clamp runs last. When the panel is taller than the map, it is pinned 8 px
            // from the top and overflows at the bottom.
            if (y < 8)
            {
                y = 8;
            }
            return new Rectangle(x, y, w, h);
        }

        // How long ago a beacon went out, in words.
        private string beacon_age_text(DateTime time)
        {
            // row.time is UTC, so the age compares UTC with UTC. A time in the future gives a
            // negative age, which reads "just now".
            TimeSpan age = DateTime.UtcNow - time;
            if (age.TotalMinutes < 1d)
            {
                return map_text("beacon_age_just_now", "just now");
            }
            if (age.TotalHours < 1d)
            {
                return map_text("beacon_age_minutes", "{{minutes}} min ago").Replace("{{minutes}}", ((int)age.TotalMinutes).ToString());
            }
            if (age.TotalDays < 1d)
            {
                // 90 minutes reads "1 h 30 min ago". The minutes are padded to two digits, so 65
                // minutes gives "1 h 05 min ago".
                return map_text("beacon_age_hours", "{{hours}} h {{minutes}} min ago")
                    .Replace("{{hours}}", ((int)age.TotalHours).ToString()).Replace("{{minutes}}", age.Minutes.ToString("00"));
            }
            return map_text("beacon_age_days", "{{days}} days ago").Replace("{{days}}", ((int)age.TotalDays).ToString());
        }

        private void draw_beacon_log(Graphics g)
        {
            // This is cleared on every paint, so a closed or collapsed panel leaves no stale
            // rectangle behind.
            beacon_log_rect = Rectangle.Empty;
            if (beacon_log_open <= 0f)
            {
                return;
            }
            Rectangle full = beacon_log_full_rect();
            // The layout is worked out at full size and only the visible height shrinks. The clip
            // below then reveals the rows from the top down as the panel opens.
            int h = (int)(full.Height * smooth_step(beacon_log_open));
            if (h <= 0)
            {
                return;
            }
            beacon_log_rect = new Rectangle(full.X, full.Y, full.Width, h);
            float k = ui_k();
            int rowh = beacon_log_row_h();
            SmoothingMode om = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bb = new SolidBrush(Color.FromArgb(240, 28, 32, 36)))
            using (Pen ep = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Pen rp = new Pen(Color.FromArgb(50, 255, 255, 255)))
            using (Brush dim = new SolidBrush(Color.FromArgb(160, 160, 160)))
            using (StringFormat left = new StringFormat())
            using (StringFormat right = new StringFormat())
            {
                left.LineAlignment = StringAlignment.Center;
                left.FormatFlags = StringFormatFlags.NoWrap;
                right.LineAlignment = StringAlignment.Center;
                right.Alignment = StringAlignment.Far;
                right.FormatFlags = StringFormatFlags.NoWrap;
                fill_rounded(g, beacon_log_rect, 8f, bb);
                draw_rounded(g, beacon_log_rect, 8f, ep);
                // The Clip getter hands back a copy of the region. It is put back and then
                // disposed, so it doesn't leak.
                Region oclip = g.Clip;
                g.SetClip(beacon_log_rect, CombineMode.Intersect); // Show the rows as the panel opens.
                float left_x = full.X + 12f * k;
                float wide = full.Width - 24f * k;
                float hy = full.Y + 6f * k;
                g.DrawString(map_text("beacon_log_header", "Last beacons sent"), pick_font, Brushes.White, new RectangleF(left_x, hy, wide, rowh), left);
                g.DrawString("UTC", beacon_log_font, dim, new RectangleF(left_x, hy, wide, rowh), right);
                hy = hy + rowh;
                g.DrawLine(rp, left_x, hy, left_x + wide, hy); // A rule between the header and the log.
                float gap = beacon_log_gap();
                float x2 = left_x + beacon_log_w_when + gap; // The band and frequency columns follow the time column.
                float x3 = x2 + beacon_log_w_band + gap;
                if (beacon_log_rows.Count == 0)
                {
                    g.DrawString(beacon_log_empty_text(), beacon_log_font, dim, new RectangleF(left_x, hy, wide, rowh), left);
                }
                foreach (beacon_log_row row in beacon_log_rows)
                {
                    // Each column is 1 px wider than its measured text, so a string measured at
                    // exactly this width isn't trimmed by rounding.
                    g.DrawString(row.when, beacon_log_font, Brushes.White, new RectangleF(left_x, hy, beacon_log_w_when + 1f, rowh), left);
                    g.DrawString(row.band, beacon_log_font, Brushes.White, new RectangleF(x2, hy, beacon_log_w_band + 1f, rowh), left);
                    g.DrawString(row.frequency, beacon_log_font, Brushes.White, new RectangleF(x3, hy, beacon_log_w_freq + 1f, rowh), right); // Frequencies line up on the right.
                    // The age is right-aligned across the full width, which puts it in the last
                    // column.
                    g.DrawString(beacon_age_text(row.time), beacon_log_font, dim, new RectangleF(left_x, hy, wide, rowh), right);
                    hy = hy + rowh;
                }
                g.Clip = oclip;
                oclip.Dispose();
            }
            g.SmoothingMode = om;
        }

        // Whether a modem is connected and on the air, so its controls can say something.
        private bool modem_live()
        {
            if (VarAC.button_connect_modem_state == "CONNECT")
            {
                return false; // Pressing Connect is what starts the session.
            }
            if (VarAC.vara_connected_to_modem)
            {
                return true;
            }
            if (VarAC.pactor_connected_to_modem)
            {
                return true;
            }
            return false; // Nothing connected.
        }

        private toggle_state beacon_state()
        {
            toggle_state s = new toggle_state();
            s.title = map_text("toggle_beacon", "Beacon");
            s.sub = map_text("toggle_off", "Off");
            // With no live modem, the tile is disabled and returns early. No other state, not even
            // a beacon on air, is shown.
            if (!modem_live())
            {
                s.enabled = false;
                s.sub = map_text("toggle_modem_offline", "Modem offline");
                return s;
            }
            // Transmitting takes precedence over the active, paused and one-time states below.
            if (VarAC.beacon_in_progress)
            {
                s.lit = true; // The beacon is on the air now.
                s.light = Color.FromArgb(255, 90, 70); // A red-orange pulse while it's transmitting.
                s.pulse_seconds = 0.6;
                s.sub = map_text("toggle_on_air", "On air");
                return s;
            }
            VarAC d = get_dashboard();
            if (VarAC.beacon_active)
            {
                s.lit = true;
                s.light = Color.FromArgb(60, 210, 120);
                s.pulse_seconds = 2d;
                if (VarAC.beacon_paused)
                {
                    s.light = Color.FromArgb(255, 185, 50);
                    s.pulse_seconds = 0; // Hold the dot still while it's paused.
                    s.sub = map_text("toggle_paused", "Paused");
                    return s;
                }
                if (d == null)
                {
                    s.sub = map_text("toggle_on", "On");
                    return s;
                }
                // wait is the last transmit time plus the interval, minus now. With a 30-minute
                // interval and a beacon 10 minutes ago, wait is 20 minutes and progress is 1 -
                // 1200 / 1800 ≈ 0.33.
                double total = d.beacon_interval_minutes * 60d;
                TimeSpan wait = d.beacon_last_tx_time - DateTime.UtcNow.AddMinutes(-d.beacon_interval_minutes);
                if (wait.Ticks > 0)
                {
                    s.sub = map_text("toggle_next", "Next {{time}}").Replace("{{time}}", short_time(wait));
                    // A zero interval would divide by zero, so the rail is then left out.
                    if (total > 0)
                    {
                        s.progress = (float)(1d - wait.TotalSeconds / total); // Fills while it waits for its next beacon.
                    }
                }
                else
                {
                    s.sub = map_text("toggle_next_soon", "Next: soon");
                    s.progress = 1f;
                }
                return s;
            }
            if (d != null && d.beacon_one_time_active)
            {
                s.lit = true; // A one-time beacon is pending.
                s.light = Color.FromArgb(255, 185, 50);
                s.pulse_seconds = 0.8;
                s.sub = map_text("toggle_one_time_beacon", "One-time beacon");
                return s;
            }
            // With no beacon running, the second line names the scanner or ALE when one of them is
            // running. Otherwise it stays at Off.
            string b = VarAC.frequency_scheduler_scanner_status;
            if (b == "SCANNER")
            {
                s.sub = map_text("toggle_by_scanner", "By scanner");
            }
            if (b == "ALE")
            {
                s.sub = map_text("toggle_by_ale", "By ALE");
            }
            return s;
        }

        private string short_time(TimeSpan t)
        {
            // 1 h 5 min 9 s shows as "1:05:09", and 4 min 7 s as "4:07".
            if (t.TotalHours >= 1d)
            {
                return t.ToString("h\\:mm\\:ss");
            }
            return t.ToString("m\\:ss");
        }

        // True when the scheduler, scanner, ALE and GO LIVE can work: the feature is compiled in,
        // the rig control wasn't left off, and the radio can be moved - CAT, FlRig, OmniRig, rigctld or a
        // Pactor modem. A VARA modem takes sound only, so it can't tune on its own.
        private bool schedule_available()
        {
            if (!VarAC.feature_frequency_scheduler)
            {
                return false;
            }
            string ct = VarAC.rig_freq_control_type;
            if (ct == "OMNIRIG")
            {
                return true;
            }
            if (ct == "CAT")
            {
                return true;
            }
            if (ct == "FLRIG")
            {
                return true;
            }
            if (ct == "HAMLIB-RIGCTLD")
            {
                return true;
            }
            if (ct == "PACTOR")
            {
                return true;
            }
            // Any other control type, including an empty one, counts as unable to tune.
            return false;
        }

        // Why the Schedule button is greyed out, named in words; false once the stack can run.
        private bool schedule_not_ready_notice()
        {
            // Returns true after showing one notice. Only the first missing piece is reported, in
            // this order: edition, then rig control, then a frequency list.
            if (!VarAC.feature_frequency_scheduler)
            {
                VarAC.show_map_notice("INFO", map_text("notice_scheduler_not_included_header", "Frequency scheduler not included"),
                    map_text("notice_scheduler_not_included_details", "The frequency scheduler, scanner and ALE aren't part of your edition"));
                return true;
            }
            if (!schedule_available())
            {
                VarAC.show_map_notice("INFO", map_text("notice_no_rig_control_header", "The radio's frequency control isn't set up"),
                    map_text("notice_no_rig_control_details", "The scheduler, scanner and ALE change the radio's frequency.\nSet up rig control first: Settings › All settings, on the RIG tab"));
                return true;
            }
            // Either a parking schedule or a scanner list is enough.
            bool have_list = false;
            if (VarAC.hashtable_parking_schedule.Count > 0)
            {
                have_list = true;
            }
            if (VarAC.frequency_scanner_list.Count > 0)
            {
                have_list = true;
            }
            if (!have_list)
            {
                VarAC.show_map_notice("INFO", map_text("notice_no_frequency_list_header", "No frequency list is set up"),
                    map_text("notice_no_frequency_list_details", "Add frequencies in Menu › Settings › Frequency Scheduler / Scanner.\nFor ALE, also turn it on in Settings › All settings, on the ALE tab"));
                return true;
            }
            return false;
        }

        // The scheduler's cycle: the lists that exist, in order, with the armed one lit.
        private toggle_state schedule_state()
        {
            toggle_state s = new toggle_state();
            s.title = map_text("toggle_scheduler", "Scheduler");
            s.sub = map_text("toggle_off", "Off");
            if (!schedule_available())
            {
                s.enabled = false;
                s.explains = true; // Off too, but its tap says why.
                s.sub = map_text("toggle_not_available", "N/A");
                return s;
            }
            // The cycle order is scheduler, scanner, then ALE. ALE is only a step when a scanner
            // list exists.
            List<string> steps = new List<string>();
            if (VarAC.hashtable_parking_schedule.Count > 0)
            {
                steps.Add("SCHEDULER");
            }
            if (VarAC.frequency_scanner_list.Count > 0)
            {
                steps.Add("SCANNER");
                if (VarAC.ale_enabled)
                {
                    steps.Add("ALE"); // A stop on the cycle while ALE is on.
                }
            }
            string sw = VarAC.frequency_scheduler_scanner_status;
            s.steps = steps.Count;
            // If the current status isn't among these steps, IndexOf gives -1 and no segment
            // lights.
            s.step = steps.IndexOf(sw);
            // The title switches to whichever mode is running.
            if (sw == "SCHEDULER")
            {
                s.lit = true;
                s.light = Color.FromArgb(70, 200, 230);
                s.pulse_seconds = ripple_seconds; // The ripple says it's tuning; off the air, the lit dot says it's on.
                s.sub = map_text("toggle_on", "On");
            }
            else if (sw == "SCANNER")
            {
                s.title = map_text("toggle_scanner", "Scanner");
                s.lit = true;
                s.light = Color.FromArgb(175, 130, 255);
                s.pulse_seconds = 1.2; // The scanner tunes far more than the schedule does.
                s.sub = map_text("toggle_scanning", "Scanning");
            }
            else if (sw == "ALE")
            {
                s.title = "ALE";
                s.lit = true;
                s.light = Color.FromArgb(255, 205, 70);
                s.pulse_seconds = 2d; // It only retunes now and then.
                s.sub = map_text("toggle_on", "On");
            }
            else if (steps.Count == 0)
            {
                s.sub = map_text("toggle_not_set_up", "Not set up");
            }
            return s;
        }

        private string mode_name(string mode)
        {
            if (mode == "Simple")
                return map_text("mode_simple", "Simple");
            if (mode == "Advanced")
                return map_text("mode_advanced", "Advanced");
            if (mode == "Compact")
                return map_text("mode_compact", "Compact");
            if (mode == "EmComm")
                return map_text("mode_emcomm", "EmComm");
            // An unrecognised mode is returned as given, without translation.
            return mode;
        }
    }
}
