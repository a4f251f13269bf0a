/*
 * Draws a floating GPS panel above its pill in the status strip, turns clicks on it into actions,
 * and asks the dashboard form to switch the receiver; it also draws the title strip's clock,
 * builds the clock's tooltip and draws the three-bar menu icon. Each paint of the panel or clock
 * stores its clickable rectangles in action_buttons under string keys. gps_action_at and
 * gps_action later read those rectangles to hit-test a point and act on it. switch_gps records the
 * wanted switch position and its time before posting the request to the dashboard, and clock_tick
 * repaints only the clock's rectangle once a second.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // ---------------------------------------------------- The panel itself -------------------

        private void draw_gps_panel(Graphics g)
        {
            // Cleared first, so a paint that returns early (panel hidden, no pill, no dashboard)
            // leaves no panel area from the previous paint.
            gps_rect = Rectangle.Empty;
            if (!gps_shown)
                return;
            // The panel is placed from the pill's right edge, so without a pill there is nothing
            // to anchor it to.
            if (gps_pill_rect.IsEmpty)
                return;

            // The receiver's state, so the panel can say what is wrong with it rather than only what it is
            VarAC main = get_dashboard();
            if (main == null)
                return;
            float k = ui_k();
            // Every size is a design size times ui_k; with k = 1.5, pad is 24 and the title row rh
            // is 39.
            float pad = 16f * k, row = modem_row_h * k, rh = 26f * k, rr = slot_row_px * k, section = 10f * k;

            // What the panel says, built before anything is measured, since the panel is sized to fit its longest line
            string state = gps_state(main);
            string state_text = gps_state_text(main, state);
            string source = gps_source_text();
            // A fix needs both a locator taken from GPS and a non-empty first field of
            // gps_long_lat; the coordinate text below reads fields 0 to 5.
            bool has_fix = main.last_locator_from_gps && VarAC.gps_long_lat[0] != "";
            string locator = VarAC.mylocator;
            string lat_long = "";
            if (has_fix)
            {
                string[] fix = VarAC.gps_long_lat;
                // Fields 0 and 3 get a degree sign and fields 1 and 4 a minute mark, and the two
                // halves are parted by a middle dot.
                lat_long = fix[0] + "°" + fix[1] + "' " + fix[2] + " · " + fix[3] + "°" + fix[4] + "' " + fix[5];
            }
            // The dash stays whenever the locator did not come from GPS, so no age is ever shown
            // for a position from elsewhere.
            string ago = "—";
            if (main.last_locator_from_gps)
                ago = map_text("gps_ago", "{{time}} ago").Replace("{{time}}", cluster_ago(main.last_locator_time_from_gps));
            string remember = map_text("toggle_off", "Off");
            if (main.remember_last_gps_position)
                remember = map_text("toggle_on", "On");
            bool cluster_on = VarAC.varac_cluster_enabled;
            string cluster_role = map_text("toggle_off", "Off");
            // Any mode string other than these two leaves the role reading Off.
            if (VarAC.varac_cluster_gps_mode == "PUBLISHER")
                cluster_role = map_text("gps_cluster_publisher", "Publisher");
            if (VarAC.varac_cluster_gps_mode == "CONSUMER")
                cluster_role = map_text("gps_cluster_consumer", "Consumer");
            // rows feeds the height sum below, so it must match the rows actually drawn under the
            // fix line.
            int rows = 2;                            // when it was last updated, and whether the last position is remembered
            if (cluster_on)
                rows = 3;

            // --- Sizing it ---
            float pw = 360f * k;
            // The title row laid out as drawn: pad, title, a 16 gap, state text, a 10 gap, the
            // 34-wide switch, pad. The panel grows past 360*k only if this or the fix row needs
            // more.
            float need = pad + g.MeasureString(map_text("gps_title", "Position from GPS"), notif_title_font).Width + 16f * k + g.MeasureString(state_text, notif_text_font).Width + 10f * k + 34f * k + pad;
            if (need > pw)
                pw = need;
            // The fix row: locator in its large font, the same 12 gap used when drawing, then the
            // coordinates.
            need = pad + g.MeasureString(locator, gps_locator_font).Width + 12f * k + g.MeasureString(lat_long, notif_text_font).Width + pad;
            if (need > pw)
                pw = need;

            // The height adds up, top to bottom: 8 margin, header row, 6 gap, title row, source
            // line, divider, fix row, rows info lines, divider, link row, 10 margin. With k = 1
            // and rows = 2 that is 116 + row + 4*rr; any change to the drawing must change this
            // too.
            float ph = 8f * k + row + 6f * k + rh + rr + section * 2f + rh + rows * rr + section * 2f + rr + 10f * k;

            // Over the pill that opened it, without running off either side of the window
            float px = gps_pill_rect.Right, right = float_panel_right(pw);
            if (px > right)
                px = right;
            float panel_x = px - pw;
            // The left clamp comes after the right one, so on a window narrower than the panel the
            // left edge wins.
            if (panel_x < 8)
                panel_x = 8;
            // The panel sits 6*k above the status strip; if that would go above the window, its
            // top is pinned at 8 and it may cover the strip.
            float panel_y = status_rect.Y - 6f * k - ph;
            if (panel_y < 8)
                panel_y = 8;
            RectangleF box = new RectangleF(panel_x, panel_y, pw, ph);
            gps_rect = Rectangle.Round(box);
            // The caller's smoothing mode is put back at the end, so the anti-aliasing here does
            // not leak into later drawing.
            SmoothingMode once = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush fill = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen edge = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Pen line = new Pen(Color.FromArgb(45, 255, 255, 255), 1f))
            using (Brush dim = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (Brush lit = new SolidBrush(Color.FromArgb(215, 215, 215)))
            using (StringFormat lm = new StringFormat())
            using (StringFormat rm = new StringFormat())
            {
                // Left-aligned text is trimmed with an ellipsis when its box is too small;
                // right-aligned text is not, because its boxes are measured to fit.
                lm.LineAlignment = StringAlignment.Center; lm.FormatFlags = StringFormatFlags.NoWrap; lm.Trimming = StringTrimming.EllipsisCharacter;
                rm.LineAlignment = StringAlignment.Center; rm.Alignment = StringAlignment.Far; rm.FormatFlags = StringFormatFlags.NoWrap;
                fill_rounded(g, box, 10, fill);
                draw_rounded(g, box, 10, edge);

                // Title, and a close button
                float rs = slot_row_px * k;
                float ry = panel_y + 8f * k;
                // The close button is an rs-sided square, centred in the header row, its right
                // edge 4*k inside the right pad.
                RectangleF rb = new RectangleF(box.Right - pad + 4f * k - rs, ry + (row - rs) / 2f, rs, rs);
                g.DrawString("GPS", pick_font, Brushes.White, new RectangleF(panel_x + pad, ry, rb.X - (panel_x + pad), row), lm);
                draw_close_button(g, "GpsClose", rb, k);
                float y = ry + row + 6f * k;

                // The switch on the right, the state the receiver is in beside it in its own colour, and the title on the left
                RectangleF swb = new RectangleF(box.Right - pad - 34f * k, y + (rh - 18f * k) / 2f, 34f * k, 18f * k);
                // The switch's click area is 4*k larger on each side than the drawn switch, and is
                // stored again on every paint.
                action_buttons["GpsSwitch"] = Rectangle.Round(RectangleF.Inflate(swb, 4f * k, 4f * k));
                draw_switch(g, "GpsSwitch", gps_switch_on(), true, swb, k);
                SizeF sz = g.MeasureString(state_text, notif_text_font);
                // The state text ends 10*k left of the switch; its measured width gets 2 extra
                // pixels.
                RectangleF send = new RectangleF(swb.X - 10f * k - sz.Width, y, sz.Width + 2, rh);
                using (Brush ib = new SolidBrush(gps_state_color(state))) g.DrawString(state_text, notif_text_font, ib, send, rm);
                // The title gets whatever is left, up to 8*k before the state text, and is
                // ellipsised if it does not fit.
                g.DrawString(map_text("gps_title", "Position from GPS"), notif_title_font, Brushes.White, new RectangleF(box.X + pad, y, send.X - 8f * k - (box.X + pad), rh), lm);
                y += rh;

                // Where the locator comes from
                g.DrawString(source, notif_small_font, dim, new RectangleF(box.X + pad, y, box.Width - pad * 2f, rr), lm);
                y += rr;

                // Each divider has a section gap above and below, matching the section*2 terms in
                // the height.
                y += section;
                g.DrawLine(line, box.X + pad, y, box.Right - pad, y);
                y += section;

                // The fix, big and clear, then how recently it came in
                if (has_fix)
                {
                    // Measured again so the coordinates start 12*k after the locator, the same gap
                    // the width check allowed.
                    SizeF lw = g.MeasureString(locator, gps_locator_font);
                    g.DrawString(locator, gps_locator_font, Brushes.White, new RectangleF(box.X + pad, y, lw.Width + 2, rh), lm);
                    g.DrawString(lat_long, notif_text_font, dim, new RectangleF(box.X + pad + lw.Width + 12f * k, y, box.Right - pad - (box.X + pad + lw.Width + 12f * k), rh), lm);
                }
                else
                    g.DrawString(map_text("gps_no_position_yet", "No position from GPS yet"), notif_text_font, dim, new RectangleF(box.X + pad, y, box.Width - pad * 2f, rh), lm);
                y += rh;
                g.DrawString(map_text("gps_position_updated", "Position updated"), notif_text_font, lit, new RectangleF(box.X + pad, y, pw / 2f, rr), lm);
                // The value box starts a third of the way across and is right-aligned, so values
                // end at the right pad even where the boxes overlap the labels.
                g.DrawString(ago, notif_text_font, lit, new RectangleF(box.X + pw / 3f, y, box.Right - pad - (box.X + pw / 3f), rr), rm);
                y += rr;
                g.DrawString(map_text("gps_remember_last", "Remember last position"), notif_text_font, lit, new RectangleF(box.X + pad, y, pw * 0.6f, rr), lm);
                g.DrawString(remember, notif_text_font, lit, new RectangleF(box.X + pw / 2f, y, box.Right - pad - (box.X + pw / 2f), rr), rm);
                y += rr;
                // Drawn only when the cluster is on, matching rows = 3 in the height.
                if (cluster_on)
                {
                    g.DrawString(map_text("gps_cluster_sharing", "Cluster sharing"), notif_text_font, lit, new RectangleF(box.X + pad, y, pw / 2f, rr), lm);
                    g.DrawString(cluster_role, notif_text_font, lit, new RectangleF(box.X + pw / 2f, y, box.Right - pad - (box.X + pw / 2f), rr), rm);
                    y += rr;
                }

                y += section;
                g.DrawLine(line, box.X + pad, y, box.Right - pad, y);
                y += section;

                string lit_text = map_text("gps_show_me", "Show me on the map");
                SizeF lt = g.MeasureString(lit_text, notif_text_font);
                RectangleF lb = new RectangleF(box.X + pad, y, lt.Width, rr);
                // The link's click area is exactly its measured text, one info row high.
                action_buttons["GpsLocate"] = Rectangle.Round(lb);
                Color bc = Color.FromArgb(77, 163, 255);
                // The lighter blue is used while the pointer is over this link's key.
                if (action_hover == "GpsLocate") bc = Color.FromArgb(130, 190, 255);
                using (Brush db = new SolidBrush(bc)) g.DrawString(lit_text, notif_text_font, db, lb, lm);
                string set = map_text("link_settings", "Settings ›");
                SizeF ss = g.MeasureString(set, notif_text_font);
                // Settings sits flush against the right pad, opposite the map link.
                RectangleF sb = new RectangleF(box.Right - pad - ss.Width, y, ss.Width, rr);
                action_buttons["GpsSet"] = Rectangle.Round(sb);
                Color sc = Color.FromArgb(77, 163, 255);
                if (action_hover == "GpsSet") sc = Color.FromArgb(130, 190, 255);
                using (Brush dset = new SolidBrush(sc)) g.DrawString(set, notif_text_font, dset, sb, rm);
            }
            g.SmoothingMode = once;
        }

        /// <summary>
        /// Scans the stored rectangles and returns the first of the four panel keys whose rectangle
        /// holds the point, or "" when none does; the pill's own "Gps" key is not matched here.
        /// </summary>
        private string gps_action_at(Point p)
        {
            // The GPS panel's buttons
            foreach (KeyValuePair<string, Rectangle> entry in action_buttons)
                if (entry.Key == "GpsClose" || entry.Key == "GpsSwitch" || entry.Key == "GpsLocate" || entry.Key == "GpsSet")
                    if (entry.Value.Contains(p))
                        return entry.Key;
            return "";
        }

        /// <summary>
        /// Returns true when the action is one of the GPS keys and has been handled, false
        /// otherwise; "Gps" toggles the panel open or shut.
        /// </summary>
        private bool gps_action(string action)
        {
            if (action == "Gps")
            {
                if (gps_shown)
                    close_gps_panel();
                else
                    open_gps_panel();
                return true;
            }
            if (action == "GpsClose")
            {
                close_gps_panel();
                return true;
            }
            if (action == "GpsSwitch")
            {
                switch_gps();
                return true;
            }
            if (action == "GpsLocate")
            {
                // The panel closes before the map pans; the pan happens only when me_local is set,
                // yet the action counts as handled either way.
                close_gps_panel();
                if (me_local != null)
                    pan_to_locator(me_local.locator);
                return true;
            }
            if (action == "GpsSet")
            {
                // The panel is closed and full settings open on the tab_gps tab.
                close_gps_panel();
                open_full_settings("tab_gps");
                return true;
            }
            return false;
        }

        // Turn the receiver off and on. The switch asks the host, and reads where the click left it
        // until the host has answered; if the host cannot be asked, it is marked as unknown (-1)
        private void switch_gps()
        {
            VarAC main = get_dashboard();
            if (main == null)
                return;
            // The request is the opposite of the position the switch shows now.
            bool wanted = !gps_switch_on();
            string action = wanted ? "GPS|ON" : "GPS|OFF";
            // The wanted position and its time are recorded before the request is posted.
            gps_switch_wanted = wanted ? 1 : 0;
            gps_switch_time = DateTime.UtcNow;
            try
            {
                // BeginInvoke queues map_action on the dashboard's thread and returns at once, so
                // the host's answer arrives later; if queuing throws, the wanted position becomes
                // -1.
                main.BeginInvoke(new Action(delegate { main.map_action(action); }));
            }
            catch (Exception) { gps_switch_wanted = -1; }
            // Repaints the map so the switch shows the new wanted position at once.
            map.Invalidate();
        }

        // ---------------------------------------------------- Tooltips -------------------

        private string gps_tooltip(string key)
        {
            if (key == "GpsClose") return map_text("tooltip_close", "Close");
            if (key == "GpsLocate") return map_text("tooltip_gps_locate", "The map glides to your position");
            if (key == "GpsSet") return map_text("tooltip_gps_settings", "More GPS options, in Settings on the GPS tab");
            if (key == "GpsSwitch")
            {
                if (gps_switch_on())
                    return map_text("tooltip_switch_off", "Switch {{name}} off").Replace("{{name}}", "GPS");
                return map_text("tooltip_switch_on", "Switch {{name}} on").Replace("{{name}}", "GPS");
            }
            // Any key not handled above and not the pill gets no tooltip.
            if (key != "Gps")
                return "";
            // While the panel is open the pill shows no tooltip, since the panel already gives the
            // same details.
            if (gps_shown)
                return "";
            VarAC main = get_dashboard();
            if (main == null)
                return "";
            string state = gps_state(main);
            string text = "GPS: " + gps_state_text(main, state);
            // The source line is left out when the state is "off".
            if (state != "off")
                text += "\n" + gps_source_text();
            return text + "\n" + map_text("tooltip_gps_click", "Click for details and settings");
        }

        // ---------------------------------------------------- The clock and the menu button -------------------

        // The clock: the UTC time beside the title strip, left of the bell, redrawn each second. A
        // click on it switches it to local time; the choice is remembered (the MapClockLocal option)
        private void draw_clock(Graphics g)
        {
            // Cleared first, so clock_tick has nothing to repaint when the window is too narrow to
            // draw the clock.
            clock_rect = Rectangle.Empty;
            float k = ui_k();
            DateTime now = DateTime.UtcNow;
            string label = "UTC";
            Color label_colour = Color.FromArgb(160, 160, 160);
            if (clock_local)
            {
                now = DateTime.Now;
                label = map_text("clock_local", "Local");
                label_colour = service_amber;
            }
            string hm = now.ToString(VarAC.time_format).ToUpper();
            string date = now.ToString(VarAC.date_format);
            // The box has to stay the same size from one second to the next, or it would jitter.
            // So it is sized to the widest the time and the date can be, and the time is drawn
            // in that box rather than the box fitted to the time now
            DateTime widest = new DateTime(2000, 12, 28, 23, 58, 58);   // digits at their widest
            float hm_w = g.MeasureString(widest.ToString(VarAC.time_format).ToUpper(), pick_font).Width;
            // If the current time happens to measure wider than the fixed sample, the wider one is
            // used.
            float now_w = g.MeasureString(hm.ToUpper(), pick_font).Width;
            if (now_w > hm_w)
                hm_w = now_w;
            float label_w = g.MeasureString(label, notif_small_font).Width;
            // The date's width comes from the fixed sample only, never from today's date.
            float date_w = g.MeasureString(widest.ToString(VarAC.date_format), notif_small_font).Width;
            float h = header_h;
            // The clock's left edge follows the logo when there is one; its right limit is the
            // rail or the bell, whichever is further left.
            float left = panel_rect.Right + 8;
            if (!logo_rect.IsEmpty)
                left = logo_rect.Right + 8;                          // right of the logo, when there is one
            float right = rail_rect.X - 8;
            if (!notif_bell_rect.IsEmpty && notif_bell_rect.X - 8 < right)
                right = notif_bell_rect.X - 8;
            float pad = 9f * k, gap = 4f * k, wide_gap = 8f * k;
            float clock_w = pad + hm_w + gap + label_w + wide_gap + date_w + pad;
            bool shows_date = true;
            // If everything does not fit, the date is dropped first; if the time and label still
            // do not fit, nothing is drawn.
            if (left + clock_w > right)
            {
                shows_date = false;
                clock_w = pad + hm_w + gap + label_w + pad;
            }
            if (left + clock_w > right)
                return;                                              // the window is too narrow
            RectangleF clock = new RectangleF(left, panel_rect.Y, clock_w, h);
            clock_rect = Rectangle.Round(clock);
            // The clock is stored as the "Clock" click area on every paint.
            action_buttons["Clock"] = clock_rect;
            SmoothingMode once = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bg = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
                fill_rounded(g, clock, 8, bg);
            if (action_hover == "Clock")
                using (Brush hover = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
                    fill_rounded(g, clock, 8, hover);
            using (StringFormat s = new StringFormat())
            using (Brush label_brush = new SolidBrush(label_colour))
            using (Brush date_brush = new SolidBrush(Color.FromArgb(160, 160, 160)))
            {
                s.LineAlignment = StringAlignment.Center;
                s.FormatFlags = StringFormatFlags.NoWrap;
                float x = clock.X + pad;
                g.DrawString(hm, pick_font, Brushes.White, new RectangleF(x, clock.Y, hm_w + 2, h), s);
                x += hm_w + gap;
                // Label and date sit one pixel lower than the time.
                g.DrawString(label, notif_small_font, label_brush, new RectangleF(x, clock.Y + 1, label_w + 2, h), s);
                x += label_w + wide_gap;
                if (shows_date)
                    g.DrawString(date, notif_small_font, date_brush, new RectangleF(x, clock.Y + 1, date_w + 2, h), s);
            }
            g.SmoothingMode = once;
        }

        // One second's check: only when the second has changed is the clock redrawn
        private void clock_tick()
        {
            // Only the first call within a given UTC second repaints, and only the clock's
            // rectangle.
            int second = DateTime.UtcNow.Second;
            if (second == clock_last_second)
                return;
            clock_last_second = second;
            if (!clock_rect.IsEmpty)
                map.Invalidate(clock_rect);
        }

        private void toggle_clock()
        {
            // Flips the choice and writes ON or OFF under MapClockLocal in the OTHER section; the
            // whole map is repainted because the label, and so the clock's width, changes.
            if (clock_local)
            {
                clock_local = false;
                MyIni.Write("MapClockLocal", "OFF", "OTHER");
            }
            else
            {
                clock_local = true;
                MyIni.Write("MapClockLocal", "ON", "OTHER");
            }
            map.Invalidate();
        }

        // The clock's tooltip: what it is showing, what the other one would show with the offset, and that a click switches it
        private string clock_tooltip()
        {
            // Removing ":ss" drops seconds from the tooltip times, when the format has them
            // written that way.
            string hm = VarAC.time_format.Replace(":ss", "");
            string offset = utc_offset_text();
            // The tooltip gives the time in the zone the clock is not showing.
            if (clock_local)
            {
                DateTime utc = DateTime.UtcNow;
                string text = map_text("tooltip_clock_local", "Local time ({{offset}})\nUTC: {{time}} · {{date}}\nClick to show UTC");
                text = text.Replace("{{offset}}", offset).Replace("{{time}}", utc.ToString(hm).ToUpper()).Replace("{{date}}", utc.ToString(VarAC.date_format));
                return text;
            }
            else
            {
                DateTime local = DateTime.Now;
                string text = map_text("tooltip_clock_utc", "UTC time\nLocal: {{time}} · {{date}} ({{offset}})\nClick to show local time");
                text = text.Replace("{{offset}}", offset).Replace("{{time}}", local.ToString(hm).ToUpper()).Replace("{{date}}", local.ToString(VarAC.date_format));
                return text;
            }
        }

        // How far ahead of or behind UTC the user's timezone is, as written: UTC+1, UTC-9, UTC when there is no offset, or UTC+9:30 where the offset is not whole hours
        private string utc_offset_text()
        {
            // The offset is taken for the present moment, so a daylight-saving shift in effect now
            // is included.
            TimeSpan off = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            if (off == TimeSpan.Zero)
                return "UTC";
            string sign = "+";
            // The offset is made positive so Hours and Minutes read cleanly: -9:30 gives
            // "UTC-9:30", +5:45 gives "UTC+5:45".
            if (off < TimeSpan.Zero) { sign = "-"; off = off.Negate(); }
            string text = "UTC" + sign + off.Hours.ToString();
            if (off.Minutes != 0) text += ":" + off.Minutes.ToString("00");
            return text;
        }

        // Three bars: the menu button
        private void draw_menu_bars(Graphics g, float x, float cy, float w, float k, Color c)
        {
            // Three lines of width w, 4.5*k apart and centred on cy, drawn with a 2*k pen with
            // round ends.
            using (Pen pen = new Pen(c, 2f * k))
            {
                pen.StartCap = LineCap.Round; pen.EndCap = LineCap.Round;
                g.DrawLine(pen, x, cy - 4.5f * k, x + w, cy - 4.5f * k);
                g.DrawLine(pen, x, cy, x + w, cy);
                g.DrawLine(pen, x, cy + 4.5f * k, x + w, cy + 4.5f * k);
            }
        }

        /// <summary>
        /// The designer's components are disposed only when disposing is true, before the base
        /// form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
