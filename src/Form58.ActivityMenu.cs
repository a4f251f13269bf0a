/*
 * Draws and drives several pieces of the map form's overlay: a pill-shaped NEW badge, fading
 * scroll bars for five panes, the activity pane's column and time settings menu, resize grips and
 * the split handle between rail panes, and great-circle paths between Maidenhead grid locators.
 * Scroll bars run through a cycle: set_scroll_bar lays out track and thumb, scroll_bar_at and
 * drag_scroll_to turn mouse input into pane scroll values, and step_scroll_bars animates each
 * bar's open amount, which draw_scroll_bar uses for width and opacity. The menu is rebuilt on
 * every paint, and its hit rectangles are only valid after draw_activity_menu has run. Locators
 * become latitude and longitude, which are projected onto an equirectangular map tile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        private void draw_new_badge(Graphics g, float x, float text_y, float text_h, float k)
        {
            // The badge is a pill: the radius is half its height, and 6k of extra width leaves 3k
            // of padding on each side of the text.
            string t = map_text("badge_new", "NEW");
            SizeF sz = g.MeasureString(t, new_badge_font);
            float w = sz.Width + 6f * k;
            float h = sz.Height + 1f * k;
            RectangleF r = new RectangleF(x, text_y + (text_h - h) / 2f, w, h);
            System.Drawing.Drawing2D.SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The brushes and pens are disposed at the end of the block, and the earlier smoothing
            // mode is restored afterwards so later drawing is not left antialiased.
            using (Brush f = new SolidBrush(Color.FromArgb(50, 70, 200, 110)))
            using (Pen p = new Pen(Color.FromArgb(140, 70, 200, 110), 1f))
            using (Brush tb = new SolidBrush(Color.FromArgb(143, 227, 168)))
            {
                fill_rounded(g, r, h / 2f, f);
                draw_rounded(g, r, h / 2f, p);
                g.DrawString(t, new_badge_font, tb, r.X + 3f * k, r.Y + (h - sz.Height) / 2f + 0.5f * k);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// Fills in sb from the layout. visible is the fraction of content on screen, and pos/max
        /// is the scroll position. For example, track height 200, visible 0.25, pos 30 and max 120
        /// give a thumb 50 high placed at Y + (200-50)*0.25 = Y+37.5.
        /// </summary>
        private void set_scroll_bar(scroll_bar sb, RectangleF track, float visible, float pos, float max, bool at_default)
        {
            float k = ui_k();
            // A track shorter than 24k gets no bar at all. The empty track then makes hit testing,
            // drawing and animation treat the bar as absent.
            if (track.Height < 24f * k) {
                sb.track = RectangleF.Empty;
                return;
            }
            sb.track = track;
            sb.max_scroll = max;
            sb.at_default = at_default;
            float h = track.Height * visible;
            // The thumb is at least 20k high so it stays grabbable on long content, but never
            // taller than the track.
            if (h < 20f * k) h = 20f * k;
            if (h > track.Height) h = track.Height;
            float frac = 0f;
            // When max is zero or less, frac stays 0 and the thumb sits at the top. Clamping keeps
            // an over-scrolled pos from pushing the thumb out of the track.
            if (max > 0f) frac = pos / max;
            if (frac < 0f) frac = 0f;
            if (frac > 1f) frac = 1f;
            sb.thumb = new RectangleF(track.X, track.Y + (track.Height - h) * frac, track.Width, h);
        }

        private void draw_scroll_bar(Graphics g, string key, scroll_bar sb)
        {
            if (sb.track.IsEmpty) return;
            float k = ui_k();
            // e is derived from sb.open by smooth_step, and the bar widens from 3 px when closed
            // to 8k when fully open. It hugs the track's right edge with a 2 px margin.
            float e = smooth_step(sb.open);
            float w = 3f + (8f * k - 3f) * e;
            float x = sb.track.Right - 2f - w;
            System.Drawing.Drawing2D.SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The faint track background appears only while the bar is at least partly open. The
            // thumb is always drawn.
            if (e > 0f) {
                using (Brush tb = new SolidBrush(Color.FromArgb((int)(35f * e), 255, 255, 255))) {
                    fill_rounded(g, new RectangleF(x, sb.track.Y, w, sb.track.Height), w / 2f, tb);
                }
            }
            // Thumb alpha runs from 100 when closed to 200 when open, and is 235 while this bar is
            // being dragged.
            int a = 100 + (int)(100f * e);
            if (scroll_dragging == key) a = 235;
            using (Brush th = new SolidBrush(Color.FromArgb(a, 255, 255, 255))) {
                fill_rounded(g, new RectangleF(x, sb.thumb.Y, w, sb.thumb.Height), w / 2f, th);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// Maps a key string to its scroll_bar object. The key set matches scroll_bar_at and the
        /// keys array in step_scroll_bars. Any other key, including "" when no drag is active,
        /// gives null.
        /// </summary>
        private scroll_bar get_bar(string key)
        {
            if (key == "activity") return sb_activity;
            if (key == "chat") return sb_chat;
            if (key == "bcast") return sb_bcast;
            if (key == "logs_app") return sb_logs_app;
            if (key == "logs_modem") return sb_logs_modem;
            return null;
        }

        /// <summary>
        /// Returns the first bar whose track contains p, checked in a fixed order, or "" when p is
        /// over none.
        /// </summary>
        private string scroll_bar_at(Point p)
        {
            if (!sb_activity.track.IsEmpty && sb_activity.track.Contains(p)) return "activity";
            if (!sb_chat.track.IsEmpty && sb_chat.track.Contains(p)) return "chat";
            if (!sb_bcast.track.IsEmpty && sb_bcast.track.Contains(p)) return "bcast";
            if (!sb_logs_app.track.IsEmpty && sb_logs_app.track.Contains(p)) return "logs_app";
            if (!sb_logs_modem.track.IsEmpty && sb_logs_modem.track.Contains(p)) return "logs_modem";
            return "";
        }

        /// <summary>
        /// Turns the mouse y during a thumb drag into a scroll value for the pane named by
        /// scroll_dragging. scroll_drag_offset is subtracted so the thumb keeps the same grip point
        /// under the cursor.
        /// </summary>
        private void drag_scroll_to(int mouse_y)
        {
            scroll_bar sb = get_bar(scroll_dragging);
            if (sb == null) return;
            float free = sb.track.Height - sb.thumb.Height;
            // When the thumb fills the track there is no travel, so there is nothing to scroll and
            // dividing by free is avoided.
            if (free <= 0f) return;
            float frac = (mouse_y - scroll_drag_offset - sb.track.Y) / free;
            if (frac < 0f) frac = 0f;
            if (frac > 1f) frac = 1f;
            // Refreshing last_used keeps the bar shown for about two seconds after the drag, as
            // set in scroll_bar_target.
            sb.last_used = DateTime.UtcNow;
            if (scroll_dragging == "activity") activity_scroll = (int)Math.Round(frac * sb.max_scroll);
            if (scroll_dragging == "bcast") bcast_scroll = (int)Math.Round(frac * sb.max_scroll);
            // Chat and both log panes are inverted: the thumb at the top gives max_scroll and at
            // the bottom gives 0. Chat keeps a float value and sets chat_scroll_target to the same
            // number so both agree.
            if (scroll_dragging == "chat") {
                chat_scroll = (1f - frac) * sb.max_scroll;
                chat_scroll_target = chat_scroll;
            }
            if (scroll_dragging == "logs_app") logs_app_scroll = (int)Math.Round((1f - frac) * sb.max_scroll);
            if (scroll_dragging == "logs_modem") logs_modem_scroll = (int)Math.Round((1f - frac) * sb.max_scroll);
            map.Invalidate();
        }

        /// <summary>
        /// Decides whether a bar should be open (1) or closed (0). The order is: no track means
        /// closed; dragged or hovered means open; at its default position means closed; otherwise
        /// it stays open for 2 seconds after last use.
        /// </summary>
        private float scroll_bar_target(string key, scroll_bar sb)
        {
            if (sb.track.IsEmpty) return 0f;
            if (scroll_dragging == key) return 1f;
            if (sb.hover) return 1f;
            if (sb.at_default) return 0f;
            if ((DateTime.UtcNow - sb.last_used).TotalSeconds < 2.0) return 1f;
            return 0f;
        }

        /// <summary>
        /// Advances every bar's open value toward its target. It returns true while any bar is
        /// still changing, which tells the caller to keep repainting.
        /// </summary>
        private bool step_scroll_bars()
        {
            double dt = (DateTime.UtcNow - bars_last_step).TotalSeconds;
            bars_last_step = DateTime.UtcNow;
            // dt is capped at 0.1 s so a long pause between frames cannot jump the animation.
            // After an idle period, the first step uses a fixed 0.03 s, because the stored
            // timestamp is stale.
            if (dt > 0.1) dt = 0.1;
            if (!bars_moving) dt = 0.03;
            // The step is elapsed time divided by slot_drag_send_gap, so a full 0-to-1 change
            // takes about that many seconds.
            float step = (float)(dt / slot_drag_send_gap);
            bool busy = false;
            string[] keys = { "activity", "chat", "bcast", "logs_app", "logs_modem" };
            for (int i = 0; i < keys.Length; i++) {
                scroll_bar sb = get_bar(keys[i]);
                float t = scroll_bar_target(keys[i], sb);
                if (sb.open != t) {
                    sb.open = move_toward(sb.open, t, step);
                    busy = true;
                }
            }
            bars_moving = busy;
            return busy;
        }

        /// <summary>
        /// Rebuilds the shown columns from a comma-separated list. Names are trimmed and
        /// upper-cased, names not in activity_col_keys are dropped, and the list order is kept.
        /// </summary>
        private void set_activity_cols(string list)
        {
            activity_cols.Clear();
            foreach (string p in list.Split(',')) {
                string col = p.Trim().ToUpperInvariant();
                if (Array.IndexOf(activity_col_keys, col) >= 0) activity_cols.Add(col);
            }
        }

        /// <summary>
        /// Columns are saved in activity_col_keys order, not the order in which they were turned
        /// on, together with the time mode. Both go to the OTHER section.
        /// </summary>
        private void save_activity_cols()
        {
            List<string> keys = new List<string>();
            foreach (string k in activity_col_keys) {
                if (activity_cols.Contains(k)) keys.Add(k);
            }
            MyIni.Write("MapActivityColumns", string.Join(",", keys), "OTHER");
            MyIni.Write("MapActivityTime", activity_time_mode, "OTHER");
        }

        private void close_activity_menu()
        {
            // The old menu area is invalidated before activity_menu_rect is cleared. Reversed, the
            // area still painted with the menu would not be redrawn.
            invalidate_activity_menu();
            activity_menu_shown = false;
            activity_menu_rect = Rectangle.Empty;
            activity_menu_hits.Clear();
        }

        private void invalidate_activity_menu()
        {
            invalidate_rail();
            if (!activity_menu_rect.IsEmpty) {
                map.Invalidate(Rectangle.Inflate(activity_menu_rect, 2, 2));
            }
        }

        /// <summary>
        /// Returns the action key of the first menu row containing p, or "" when p is outside all
        /// rows. The rows come from the last draw_activity_menu call.
        /// </summary>
        private string activity_menu_action_at(Point p)
        {
            for (int i = 0; i < activity_menu_hits.Count; i++) {
                if (activity_menu_hits[i].Key.Contains(p)) return activity_menu_hits[i].Value;
            }
            return "";
        }

        /// <summary>
        /// DELTA mode shows an age such as "9m". UTC and LOCAL show hour and minute using the app's
        /// time format without seconds, or "d MMM" when the time falls on a different day than now
        /// in the same zone.
        /// </summary>
        private string activity_time_text(DateTime utc)
        {
            if (activity_time_mode == "DELTA") return age_text(utc);
            // The value is marked as UTC so ToLocalTime converts it. In LOCAL mode, the comparison
            // date also switches to local now so the day check uses one zone.
            DateTime t = DateTime.SpecifyKind(utc, DateTimeKind.Utc);
            DateTime n = DateTime.UtcNow;
            if (activity_time_mode == "LOCAL") {
                t = t.ToLocalTime();
                n = DateTime.Now;
            }
            if (t.Date != n.Date) return t.ToString("d MMM");
            return t.ToString(VarAC.time_format.Replace(":ss", ""));
        }

        /// <summary>
        /// For example, "-12" becomes "-12dB". Text that is not an integer, or null, gives "".
        /// </summary>
        private string activity_snr_text(string snr)
        {
            int n;
            if (!int.TryParse(snr, out n)) return "";
            return n.ToString() + "dB";
        }

        /// <summary>
        /// Menu keys are "ActCol|&lt;column&gt;", "ActTime|&lt;mode&gt;" or "ActColReset". Time
        /// labels include the current time as a sample. Unknown keys give "".
        /// </summary>
        private string activity_menu_label(string key)
        {
            if (key.StartsWith("ActCol|")) {
                int i = Array.IndexOf(activity_col_keys, key.Substring("ActCol|".Length));
                if (i >= 0) return activity_col_labels[i];
            }
            string d = VarAC.time_format.Replace(":ss", "");
            if (key == "ActTime|DELTA") return map_text("activity_time_since", "Time since (9m)");
            if (key == "ActTime|UTC") return map_text("activity_time_utc", "UTC time ({{time}})").Replace("{{time}}", DateTime.UtcNow.ToString(d));
            if (key == "ActTime|LOCAL") return map_text("activity_time_local", "Local time ({{time}})").Replace("{{time}}", DateTime.Now.ToString(d));
            if (key == "ActColReset") return map_text("activity_reset_columns", "Reset to default");
            return "";
        }

        /// <summary>
        /// Builds a spoken name that adds state to the label: shown or hidden for columns, and
        /// selected for the active time mode. The reset item gets just its label.
        /// </summary>
        private string activity_menu_acc_name(string key)
        {
            string label = activity_menu_label(key);
            if (key.StartsWith("ActCol|")) {
                if (activity_cols.Contains(key.Substring("ActCol|".Length))) return map_text("acc_column_shown", "{{name}} column, shown").Replace("{{name}}", label);
                return map_text("acc_column_hidden", "{{name}} column, hidden").Replace("{{name}}", label);
            }
            if (key.StartsWith("ActTime|")) {
                if (key == "ActTime|" + activity_time_mode) return map_text("acc_selected", "{{name}}, selected").Replace("{{name}}", label);
                return label;
            }
            return label;
        }

        /// <summary>
        /// The gear's rectangle is recomputed and registered in action_buttons on every paint, so
        /// clicks follow the current layout. It is highlighted on hover and also while the menu is
        /// open.
        /// </summary>
        private void draw_activity_gear(Graphics g)
        {
            float k = ui_k();
            int size = (int)(modem_status_h * k);
            activity_gear_rect = new Rectangle(activity_block.Right - (int)(76f * k), activity_block.Y + (int)(5f * k), size, size);
            action_buttons["ActivityColumns"] = activity_gear_rect;
            bool hot = false;
            if (action_hover == "ActivityColumns") hot = true;
            if (activity_menu_shown) hot = true;
            if (hot) {
                using (Brush hb = new SolidBrush(Color.FromArgb(45, 255, 255, 255))) {
                    fill_rounded(g, activity_gear_rect, 5f * k, hb);
                }
            }
            Brush cb = Brushes.LightGray;
            if (hot) cb = Brushes.White;
            using (StringFormat sf = new StringFormat()) {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString("⚙", symbol_font, cb, new RectangleF(activity_gear_rect.X, activity_gear_rect.Y + 1, activity_gear_rect.Width, activity_gear_rect.Height), sf);
            }
        }

        /// <summary>
        /// Draws the popup and rebuilds its hit list from scratch. If the menu is hidden or the
        /// gear has not been laid out, it leaves the hit list and rect empty, so clicks find
        /// nothing.
        /// </summary>
        private void draw_activity_menu(Graphics g)
        {
            activity_menu_hits.Clear();
            activity_menu_rect = Rectangle.Empty;
            if (!activity_menu_shown) return;
            if (activity_gear_rect.IsEmpty) return;
            float k = ui_k();
            List<string> items = new List<string>();
            // Sentinel items: "" is the COLUMNS heading, " " is the TIME heading and "-" is a
            // separator. None of them are clickable.
            items.Add("");
            foreach (string c in activity_col_keys) items.Add("ActCol|" + c);
            items.Add("-");
            items.Add(" ");
            items.Add("ActTime|DELTA");
            items.Add("ActTime|UTC");
            items.Add("ActTime|LOCAL");
            items.Add("-");
            items.Add("ActColReset");
            float rowH = 22f * k;
            float sepH = 9f * k;
            float dot = 12f * k;
            float textW = 0f;
            // First pass: it sums the height (6k padding top and bottom, rowH per row, sepH per
            // separator) and measures the widest label to size the popup.
            float h = 6f * k + 6f * k;
            foreach (string item in items) {
                if (item == "-") { h += sepH; continue; }
                h += rowH;
                string label = activity_menu_label(item);
                if (item == "") label = map_text("activity_menu_columns", "COLUMNS");
                if (item == " ") label = map_text("activity_menu_time", "TIME");
                float tw = g.MeasureString(label, notif_text_font).Width;
                if (tw > textW) textW = tw;
            }
            float w = 12f * k + dot + 8f * k + textW + 14f * k;
            float x = rail_rect.X - 8 - w;
            float y = activity_gear_rect.Y;
            // The menu normally opens to the left of the rail, aligned with the gear. If that
            // would start less than 8 px from the left edge, it goes below the gear, right-aligned
            // to it, and no further left than 6 px inside the rail.
            if (x < 8f) {
                x = activity_gear_rect.Right - w;
                if (x < rail_rect.X + 6) x = rail_rect.X + 6;
                y = activity_gear_rect.Bottom + 4f * k;
            }
            // It is moved up to stay 6 px above the status area. The later check keeps y at 8 or
            // more, and that wins if both limits cannot be met.
            if (y + h > status_rect.Y - 6) y = status_rect.Y - 6 - h;
            if (y < 8f) y = 8f;
            RectangleF r = new RectangleF(x, y, w, h);
            activity_menu_rect = Rectangle.Round(r);
            using (Brush bg = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen p = new Pen(Color.FromArgb(70, 255, 255, 255))) {
                fill_rounded(g, r, 8f * k, bg);
                draw_rounded(g, r, 8f * k, p);
            }
            float py = y + 6f * k;
            using (Brush lb = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (Brush rb = new SolidBrush(Color.FromArgb(70, 200, 230)))
            using (Pen sp = new Pen(Color.FromArgb(50, 255, 255, 255)))
            using (StringFormat lf = new StringFormat()) {
                lf.LineAlignment = StringAlignment.Center;
                lf.FormatFlags = StringFormatFlags.NoWrap;
                foreach (string item in items) {
                    if (item == "-") {
                        g.DrawLine(sp, x + 8f * k, py + sepH / 2f, x + w - 8f * k, py + sepH / 2f);
                        py += sepH;
                        continue;
                    }
                    // Second pass: ir is the row's hover and click area, inset 4k from the popup
                    // sides.
                    RectangleF ir = new RectangleF(x + 4f * k, py, w - 8f * k, rowH);
                    if (item == "") {
                        g.DrawString(map_text("activity_menu_columns", "COLUMNS"), notif_small_font, lb, new RectangleF(x + 12f * k, py, w - 20f * k, rowH), lf);
                        py += rowH;
                        continue;
                    }
                    if (item == " ") {
                        g.DrawString(map_text("activity_menu_time", "TIME"), notif_small_font, lb, new RectangleF(x + 12f * k, py, w - 20f * k, rowH), lf);
                        py += rowH;
                        continue;
                    }
                    Rectangle hr = Rectangle.Round(ir);
                    // Only actionable rows get hit rectangles, in both the menu's own list and the
                    // shared action_buttons map that drives action_hover.
                    activity_menu_hits.Add(new KeyValuePair<Rectangle, string>(hr, item));
                    action_buttons[item] = hr;
                    if (action_hover == item) {
                        using (Brush hov = new SolidBrush(Color.FromArgb(35, 255, 255, 255))) {
                            fill_rounded(g, ir, 5f * k, hov);
                        }
                    }
                    RectangleF mark = new RectangleF(x + 12f * k, py + (rowH - dot) / 2f, dot, dot);
                    float tx = mark.Right + 8f * k;
                    if (item.StartsWith("ActCol|")) {
                        bool on = activity_cols.Contains(item.Substring("ActCol|".Length));
                        draw_menu_tick(g, mark, on, k);
                    } else if (item.StartsWith("ActTime|")) {
                        bool on = item == "ActTime|" + activity_time_mode;
                        draw_menu_radio(g, mark, on, k);
                    } else {
                        // The reset row has no tick or radio mark, so its text starts where the
                        // mark would be.
                        tx = x + 12f * k;
                    }
                    Brush tb = Brushes.White;
                    if (item == "ActColReset") tb = rb;
                    g.DrawString(activity_menu_label(item), notif_text_font, tb, new RectangleF(tx, py, x + w - 8f * k - tx, rowH), lf);
                    py += rowH;
                }
            }
        }

        /// <summary>
        /// A ticked box is a filled rounded square with a check made of three points placed as
        /// fractions of r. An unticked box is only an outline.
        /// </summary>
        private void draw_menu_tick(Graphics g, RectangleF r, bool on, float k)
        {
            if (on) {
                using (Brush bg = new SolidBrush(Color.FromArgb(70, 200, 230))) {
                    fill_rounded(g, r, 3f * k, bg);
                }
                using (Pen p = new Pen(Color.FromArgb(15, 23, 34), 1.6f * k)) {
                    p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                    p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                    p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    g.DrawLines(p, new PointF[] {
                        new PointF(r.X + r.Width * 0.24f, r.Y + r.Height * 0.52f),
                        new PointF(r.X + r.Width * 0.42f, r.Y + r.Height * 0.7f),
                        new PointF(r.X + r.Width * 0.76f, r.Y + r.Height * 0.32f)
                    });
                }
            } else {
                using (Pen p = new Pen(Color.FromArgb(143, 163, 186), 1.2f * k)) {
                    draw_rounded(g, r, 3f * k, p);
                }
            }
        }

        /// <summary>
        /// A radio is an outline circle. When selected, the ring turns cyan and a dot 45% of the
        /// width is centred inside it.
        /// </summary>
        private void draw_menu_radio(Graphics g, RectangleF r, bool on, float k)
        {
            Color c = Color.FromArgb(143, 163, 186);
            if (on) c = Color.FromArgb(70, 200, 230);
            using (Pen p = new Pen(c, 1.3f * k)) {
                g.DrawEllipse(p, r);
            }
            if (on) {
                float d = r.Width * 0.45f;
                using (Brush bg = new SolidBrush(Color.FromArgb(70, 200, 230))) {
                    g.FillEllipse(bg, r.X + (r.Width - d) / 2f, r.Y + (r.Height - d) / 2f, d, d);
                }
            }
        }

        /// <summary>
        /// Truncates to whole units: 59.9 minutes gives "59m", 90 minutes "1h" and 30 hours "1d".
        /// </summary>
        private string age_text(DateTime time)
        {
            TimeSpan age = DateTime.UtcNow - time;
            if (age.TotalMinutes < 60.0) return ((int)age.TotalMinutes).ToString() + "m";
            if (age.TotalHours < 24.0) return ((int)age.TotalHours).ToString() + "h";
            return ((int)age.TotalDays).ToString() + "d";
        }

        /// <summary>
        /// The grips are 8 px bands centred on a pane edge, used as resize hit areas. An empty
        /// rectangle means that edge cannot be resized in the current layout.
        /// </summary>
        private Rectangle rail_grip()
        {
            return new Rectangle(rail_rect.X - 4, rail_rect.Y, 8, rail_rect.Height);
        }

        private Rectangle bcast_grip()
        {
            if (chat_at_bottom) return Rectangle.Empty;
            if (bcast_folded) return Rectangle.Empty;
            if (bcast_hidden) return Rectangle.Empty;
            return new Rectangle(bcast_rect.X, bcast_rect.Y - 4, bcast_rect.Width, 8);
        }

        private Rectangle chat_strip_grip()
        {
            if (!chat_at_bottom) return Rectangle.Empty;
            if (chat_min) return Rectangle.Empty;
            return new Rectangle(chat_block.X, chat_block.Y - 4, chat_block.Width, 8);
        }

        private Rectangle logs_grip()
        {
            if (logs_rect.IsEmpty) return Rectangle.Empty;
            if (logs_min) return Rectangle.Empty;
            return new Rectangle(logs_rect.X, logs_rect.Y - 4, logs_rect.Width, 8);
        }

        /// <summary>
        /// The split between the two rail panes can be dragged only in dashboard mode, when the
        /// activity pane, the pane sharing the rail and the rail itself are all fully open.
        /// </summary>
        private Rectangle split_grip()
        {
            if (!dashboard_mode) return Rectangle.Empty;
            if (activity_open < 1f) return Rectangle.Empty;
            if (chat_at_bottom) {
                if (bcast_open < 1f) return Rectangle.Empty;
            } else {
                if (chat_open < 1f) return Rectangle.Empty;
            }
            if (rail_open < 1f) return Rectangle.Empty;
            return new Rectangle(rail_rect.X + 8, split_y() - 4, rail_rect.Width - 16, 8);
        }

        /// <summary>
        /// Returns the y of the boundary between the rail's two panes. This is the bottom of
        /// whichever pane is on top: activity, broadcast or chat.
        /// </summary>
        private int split_y()
        {
            if (!rail_chat_first) return activity_block.Bottom;
            if (chat_at_bottom) return bcast_rect.Bottom;
            return chat_block.Bottom;
        }

        private void draw_split_handle(Graphics g)
        {
            if (split_grip().IsEmpty) return;
            bool dragging = resizing == "split";
            // The handle bar is shown only while hovered or dragged, and is brighter during a
            // drag.
            if (!split_hover && !dragging) return;
            float k = ui_k();
            float w = 40f * k;
            float h = 4f * k;
            RectangleF r = new RectangleF(rail_rect.X + (rail_rect.Width - w) / 2f, split_y() - h / 2f, w, h);
            int a = 150;
            if (dragging) a = 220;
            System.Drawing.Drawing2D.SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush bb = new SolidBrush(Color.FromArgb(a, 255, 255, 255))) {
                fill_rounded(g, r, h / 2f, bb);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// Converts a Maidenhead locator to the centre of its square. Characters minus 65 ('A') or
        /// 48 ('0') give field and square indexes. For "JO62": J gives 0°, O gives 50°, 6 adds 12°
        /// lon and 2 adds 2° lat, and half a square (1°, 0.5°) gives lon 13, lat 52.5.
        /// </summary>
        private void GetLatLonFromLocator(string locator, out double lat, out double lon)
        {
            locator = (locator ?? "").ToUpper().Trim();
            lon = 0; lat = 0;
            // Null, empty or locators under 4 characters give (0, 0).
            if (string.IsNullOrEmpty(locator) || locator.Length < 4) return;
            double lonTemp = ((int)locator[0] - 65) * 20 - 180;
            double latTemp = ((int)locator[1] - 65) * 10 - 90;
            lonTemp += ((int)locator[2] - 48) * 2;
            latTemp += ((int)locator[3] - 48) * 1;
            if (locator.Length >= 6) {
                // A subsquare is 2/24° of longitude by 1/24° of latitude, and half of one is added
                // to reach its centre.
                lonTemp += ((int)locator[4] - 65) * (2.0 / 24.0) + (1.0 / 24.0);
                latTemp += ((int)locator[5] - 65) * (1.0 / 24.0) + (0.5 / 24.0);
            } else {
                lonTemp += 1; latTemp += 0.5;
            }
            lon = lonTemp; lat = latTemp;
        }

        /// <summary>
        /// Equirectangular projection onto a tile: longitude -180..180 maps to 0..customWidth from
        /// tileX, and latitude 90..-90 maps to 0..customHeight shifted by offset.Y. For example,
        /// lon 13 gives xPerc = 193/360 ≈ 0.536.
        /// </summary>
        private PointF CalculateScreenPoint(string locator, float tileX, float customWidth, float customHeight)
        {
            double lat, lon;
            GetLatLonFromLocator(locator, out lat, out lon);
            double xPerc = (lon + 180.0) / 360.0;
            double yPerc = (90.0 - lat) / 180.0;
            float screenX = tileX + (float)(xPerc * customWidth);
            float screenY = (float)(yPerc * customHeight) + offset.Y;
            return new PointF(screenX, screenY);
        }

        private void DrawGreatCircleOnTile(Graphics g, string locatorStart, string locatorEnd, float tileX, float customWidth, float customHeight, Color color, float width)
        {
            double lat1, lon1, lat2, lon2;
            GetLatLonFromLocator(locatorStart, out lat1, out lon1);
            GetLatLonFromLocator(locatorEnd, out lat2, out lon2);

            double phi1 = lat1 * Math.PI / 180.0;
            double lam1 = lon1 * Math.PI / 180.0;
            double phi2 = lat2 * Math.PI / 180.0;
            double lam2 = lon2 * Math.PI / 180.0;

            // Central angle between the endpoints by the haversine formula. A zero angle means
            // both points are the same, and the return avoids dividing by Sin(0) below.
            double d = 2 * Math.Asin(Math.Sqrt(Math.Sin((phi1 - phi2) / 2) * Math.Sin((phi1 - phi2) / 2) +
                                        Math.Cos(phi1) * Math.Cos(phi2) * Math.Sin((lam1 - lam2) / 2) * Math.Sin((lam1 - lam2) / 2)));
            if (d == 0) return;

            int steps = 100;
            List<Point> points = new List<Point>();
            double lastLon = double.NaN;

            using (Pen pen = new Pen(color, width)) {
                if (combobox_map_lines.Text == "Animated") {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    // GDI+ dash lengths are multiples of the pen width, so scaling by 1.5/width
                    // keeps dashes and gaps at about 15 px whatever the width. dashOffset is
                    // scaled the same way so the animation speed does not depend on the width.
                    float gf = 1.5f / width;
                    pen.DashPattern = new float[] { 10f * gf, 10f * gf };
                    pen.DashOffset = dashOffset * gf;
                }

                for (int i = 0; i <= steps; i++) {
                    double f = (double)i / steps;
                    // Spherical interpolation: A and B weight the two endpoint unit vectors so
                    // that f from 0 to 1 walks along the great circle in 100 equal angle steps.
                    double A = Math.Sin((1.0 - f) * d) / Math.Sin(d);
                    double B = Math.Sin(f * d) / Math.Sin(d);

                    double x = A * Math.Cos(phi1) * Math.Cos(lam1) + B * Math.Cos(phi2) * Math.Cos(lam2);
                    double y = A * Math.Cos(phi1) * Math.Sin(lam1) + B * Math.Cos(phi2) * Math.Sin(lam2);
                    double z = A * Math.Sin(phi1) + B * Math.Sin(phi2);

                    // The interpolated 3D point is converted back to latitude and longitude. Atan2
                    // keeps longitude within -180..180.
                    double phi = Math.Atan2(z, Math.Sqrt(x * x + y * y));
                    double lam = Math.Atan2(y, x);

                    double currentLat = phi * 180.0 / Math.PI;
                    double currentLon = lam * 180.0 / Math.PI;

                    currentLat = Math.Max(-90.0, Math.Min(90.0, currentLat));

                    // A longitude jump over 180° means the path crossed the ±180° edge. The
                    // segment so far is drawn and a new one started, so no line is drawn across
                    // the whole tile.
                    if (!double.IsNaN(lastLon) && Math.Abs(currentLon - lastLon) > 180.0) {
                        if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                        points.Clear();
                    }

                    double xPerc = (currentLon + 180.0) / 360.0;
                    double yPerc = (90.0 - currentLat) / 180.0;

                    float screenX = tileX + (float)(xPerc * customWidth);
                    float screenY = (float)(yPerc * customHeight) + offset.Y;
                    // The same projection as CalculateScreenPoint, truncated to whole pixels.
                    points.Add(new Point((int)screenX, (int)screenY));
                    lastLon = currentLon;
                }
                if (points.Count > 1) g.DrawLines(pen, points.ToArray());
            }
        }
    }
}
