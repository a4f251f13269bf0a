/*
 * Draws a fading notice card on the map and holds the map's double-click, connect-guard and
 * station-tooltip helpers. draw_map_notice builds its layout on every paint from the map_notice_*
 * fields and stores map_notice_rect and notice_connect_rect for hit-testing. It places the card
 * below the chip row, the emcomm banner or the check-in panel. map_MouseDoubleClick ignores clicks
 * that land on overlays or other UI, then resolves a rail row or map station and hands it to
 * connect_to_entry. connect_to_entry first asks connect_blocked_notice, which raises a notice
 * through show_map_notice and stops the request when a link or connect attempt is already under
 * way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using static VarAC.VarAC;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Recomputes the whole layout on every paint and reads the notice state without changing
        /// it, except for the two hit rectangles.
        /// </summary>
        private void draw_map_notice(Graphics g)
        {
            // Both rectangles are cleared first so that every early return leaves them empty, and
            // an expired notice leaves no clickable close or Connect area.
            map_notice_rect = Rectangle.Empty;
            notice_connect_rect = Rectangle.Empty;
            DateTime at = map_notice_time;
            if (at == DateTime.MinValue) return;
            // A dismissal stamped at or after the notice time hides it, while a later notice shows
            // again.
            if (at <= map_notice_dismissed) return;
            bool held = false;
            // The notice is held only when a connect entry exists and was stored for this exact
            // notice timestamp; only then does it get the longer lifetime and the Connect button.
            if (notice_connect_entry != null && at == notice_connect_for) held = true;
            double life = 6.0;
            if (held) life = held_notice_seconds;
            double elapsed = (DateTime.UtcNow - at).TotalSeconds;
            // A notice time slightly ahead of the clock counts as just shown, so the card is drawn
            // fully opaque.
            if (elapsed < 0.0) elapsed = 0.0;
            if (elapsed > life) return;
            string full = map_notice;
            if (string.IsNullOrEmpty(full)) return;
            // Carriage returns are stripped so CRLF text splits on LF alone.
            full = full.Replace("\r", "");
            string head = full;
            string extra = "";
            // The first line becomes the title and the rest the details, with doubled line breaks
            // collapsed and the ends trimmed; for example "A\nB\n\nC" gives the title "A" and the
            // details "B\nC".
            int nl = full.IndexOf('\n');
            if (nl >= 0)
            {
                head = full.Substring(0, nl);
                extra = full.Substring(nl + 1).Replace("\n\n", "\n").Trim();
            }
            float fade = 1f;
            // Opacity ramps from 1 to 0 over the last second of life; with a life of 6 and 5.25 s
            // elapsed, fade is 0.75, and every alpha below is scaled by it.
            if (elapsed > life - 1.0) fade = (float)(life - elapsed);
            // k scales every pixel size below, so the card grows with the UI scale.
            float k = ui_k();
            Bitmap title_bmp = glyph_image(head, map_notice_title_font, Color.White, Size.Empty,
                TextFormatFlags.NoPadding);
            Bitmap extra_bmp = null;
            if (extra != "") extra_bmp = glyph_image(extra, tip_font, Color.FromArgb(220, 220, 220), Size.Empty,
                TextFormatFlags.NoPadding);
            int pad_x = (int)(14f * k);
            int pad_y = (int)(10f * k);
            int gap_y = (int)(6f * k);
            float icon = 15f * k;
            float icon_gap = 13f * k;
            int text_x = (int)(icon + 10f * k);
            int title_h = title_bmp.Height;
            // The title row is at least as tall as the warning triangle's height, so the icon
            // never overflows the row.
            if ((int)icon_gap > title_h) title_h = (int)icon_gap;
            // The title is indented past the icon, but the details start at the left edge, so
            // their width is compared on its own.
            int content_w = text_x + title_bmp.Width;
            int content_h = title_h;
            if (extra_bmp != null)
            {
                if (extra_bmp.Width > content_w) content_w = extra_bmp.Width;
                content_h += gap_y + extra_bmp.Height;
            }
            string con_lbl = map_text("notice_button_connect", "Connect");
            int con_w = 0;
            int con_h = 0;
            if (held)
            {
                // The button is the label width plus 32k of side padding, and it adds a 10k gap
                // plus its height below the details.
                con_w = (int)(g.MeasureString(con_lbl, notif_title_font).Width + 32f * k);
                con_h = (int)(26f * k);
                if (con_w > content_w) content_w = con_w;
                content_h += (int)(10f * k) + con_h;
            }
            int close_px = (int)(modem_status_h * k);
            // Width is the left padding, content, a 10k gap, the close square and an 8k right
            // margin; height pads top and bottom equally.
            int width = pad_x + content_w + (int)(10f * k) + close_px + (int)(8f * k);
            int height = pad_y + content_h + pad_y;
            // The card is centred in the map, or left of the rail in dashboard mode, and kept at
            // least 8 px from the left; with 800 px available and a 300 px card, x is 250.
            int avail = map.Width;
            if (dashboard_mode) avail = rail_rect.X;
            int x = (avail - width) / 2;
            if (x < 8) x = 8;
            // Later checks override earlier ones: the check-in panel wins over the emcomm banner,
            // which wins over the chip row.
            int top_y = chips_row_bottom() + (int)(8f * k);
            if (!emcomm_banner_rect.IsEmpty) top_y = emcomm_banner_rect.Bottom + (int)(8f * k);
            if (!checkin_panel_rect.IsEmpty) top_y = checkin_panel_rect.Bottom + (int)(8f * k);
            Rectangle nrect = new Rectangle(x, top_y, width, height);
            map_notice_rect = nrect;
            string kind = map_notice_type;
            Color accent = map_notice_color(kind);
            int content_top = top_y + pad_y;
            // Vertical centre of the title row; the icon, title bitmap and close glyph are all
            // centred on it.
            float mid_y = content_top + title_h / 2f;
            // The caller's smoothing mode is saved and restored so antialiasing does not leak into
            // later drawing.
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush panel = new SolidBrush(Color.FromArgb((int)(235f * fade), 18, emoji_recent_max, 34)))
            using (Pen border = new Pen(Color.FromArgb((int)(210f * fade), accent), 1.5f))
            {
                fill_rounded(g, nrect, 9f, panel);
                draw_rounded(g, nrect, 9f, border);
            }
            float ix = x + pad_x;
            float iy = mid_y + 0.5f * k;
            // The icon follows the same type split as map_notice_color: INFO gets a plain circle,
            // ERROR a circle with a cross, and any other type the triangle.
            if (kind == "INFO") draw_notice_circle(g, ix, iy, icon, accent, fade, k, false);
            else if (kind == "ERROR") draw_notice_circle(g, ix, iy, icon, accent, fade, k, true);
            else draw_notice_triangle(g, ix, iy, icon, icon_gap, accent, fade, k);
            g.SmoothingMode = sm;
            // The title sits after the icon indent, centred on mid_y, and the details go under the
            // title row at the left padding.
            draw_image_faded(g, title_bmp, x + pad_x + text_x, (int)(mid_y - title_bmp.Height / 2f), fade);
            if (extra_bmp != null) draw_image_faded(g, extra_bmp, x + pad_x, content_top + title_h + gap_y, fade);
            // The close square is inset 8k from the right edge and centred on the title row.
            RectangleF close_rect = new RectangleF(nrect.Right - (int)(8f * k) - close_px,
                mid_y - close_px / 2f, close_px, close_px);
            draw_notice_close(g, close_rect, fade, k);
            if (held)
            {
                // The button is bottom-aligned in the content area, so it lands below the details.
                Rectangle cbtn = new Rectangle(x + pad_x, content_top + content_h - con_h, con_w, con_h);
                notice_connect_rect = cbtn;
                // Hover is read from the cursor at paint time, so the lighter colour appears only
                // when the map repaints.
                bool chover = cbtn.Contains(map.PointToClient(Control.MousePosition));
                Color cb = Color.FromArgb(29, 158, 117);
                if (chover) cb = Color.FromArgb(38, 180, 135);
                SmoothingMode csm = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush fill = new SolidBrush(Color.FromArgb((int)(255f * fade), cb)))
                using (Brush txt = new SolidBrush(Color.FromArgb((int)(255f * fade), Color.White)))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    // A corner radius of half the height makes a pill shape.
                    fill_rounded(g, cbtn, cbtn.Height / 2f, fill);
                    g.DrawString(con_lbl, notif_title_font, txt, cbtn, sf);
                }
                g.SmoothingMode = csm;
            }
        }

        /// <summary>
        /// Draws the close cross, adding a faint filled circle and full-opacity strokes while the
        /// cursor is over the square; otherwise strokes use alpha 170, all scaled by fade.
        /// </summary>
        private void draw_notice_close(Graphics g, RectangleF r, float fade, float k)
        {
            Point p = map.PointToClient(Control.MousePosition);
            bool hover = r.Contains(p);
            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (hover)
            {
                using (Brush ring = new SolidBrush(Color.FromArgb((int)(50f * fade), 255, 255, 255)))
                    g.FillEllipse(ring, r);
            }
            int a = 170;
            if (hover) a = 255;
            // Each arm reaches 4.5k from the centre, so the cross spans 9k regardless of the
            // square's size.
            float arm = 4.5f * k;
            float cx = r.X + r.Width / 2f;
            float cy = r.Y + r.Height / 2f;
            using (Pen pen = new Pen(Color.FromArgb((int)(a * fade), 255, 255, 255), 1.5f * k))
            {
                pen.StartCap = LineCap.Round; pen.EndCap = LineCap.Round;
                g.DrawLine(pen, cx - arm, cy - arm, cx + arm, cy + arm);
                g.DrawLine(pen, cx - arm, cy + arm, cx + arm, cy - arm);
            }
            g.SmoothingMode = sm;
        }
        /// <summary>
        /// Returns the lowest bottom edge among the top stack, logo, clock, time chip and panel
        /// header; empty rectangles are skipped, so they cannot pull the value up to their zero
        /// bottom.
        /// </summary>
        private int chips_row_bottom()
        {
            int bottom = top_stack_y();
            if (!logo_rect.IsEmpty && logo_rect.Bottom > bottom) bottom = logo_rect.Bottom;
            if (!clock_rect.IsEmpty && clock_rect.Bottom > bottom) bottom = clock_rect.Bottom;
            if (!time_chip_rect.IsEmpty && time_chip_rect.Bottom > bottom) bottom = time_chip_rect.Bottom;
            int panel_bottom = panel_rect.Y + header_h;
            if (panel_bottom > bottom) bottom = panel_bottom;
            return bottom;
        }

        /// <summary>
        /// Any type other than INFO or ERROR falls back to amber, matching the triangle icon.
        /// </summary>
        private Color map_notice_color(string kind)
        {
            if (kind == "INFO") return Color.FromArgb(77, 163, 255);
            if (kind == "ERROR") return Color.FromArgb(235, 70, 70);
            return Color.FromArgb(255, 176, 32);
        }

        /// <summary>
        /// Draws a filled triangle with its apex at the top centre, spanning w by h around mid_y,
        /// with a stroke from 38% to 66% of the height and a dot at 80%.
        /// </summary>
        private void draw_notice_triangle(Graphics g, float x, float mid_y, float w, float h,
            Color accent, float fade, float k)
        {
            float top = mid_y - h / 2f;
            PointF[] pts = { new PointF(x + w / 2f, top), new PointF(x + w, top + h), new PointF(x, top + h) };
            using (Brush fill = new SolidBrush(Color.FromArgb((int)(255f * fade), accent)))
            using (Pen edge = new Pen(Color.FromArgb((int)(255f * fade), accent), 1.6f * k))
            using (Pen mark = new Pen(Color.FromArgb((int)(255f * fade), 18, emoji_recent_max, 34), 1.7f * k))
            using (Brush mbr = new SolidBrush(Color.FromArgb((int)(255f * fade), 18, emoji_recent_max, 34)))
            {
                edge.LineJoin = LineJoin.Round;
                g.FillPolygon(fill, pts);
                g.DrawPolygon(edge, pts);
                mark.StartCap = LineCap.Round; mark.EndCap = LineCap.Round;
                float tcx = x + w / 2f;
                g.DrawLine(mark, tcx, top + h * 0.38f, tcx, top + h * 0.66f);
                float dr = 1.9f * k;
                g.FillEllipse(mbr, tcx - dr / 2f, top + h * 0.80f - dr / 2f, dr, dr);
            }
        }

        /// <summary>
        /// Fills a circle of diameter size starting at x; the cross variant uses arms of 20% of
        /// size, and the other variant a dot above a stroke running from 4% above to 26% below the
        /// centre.
        /// </summary>
        private void draw_notice_circle(Graphics g, float x, float mid_y, float size,
            Color accent, float fade, float k, bool cross)
        {
            float cx = x + size / 2f;
            using (Brush b = new SolidBrush(Color.FromArgb((int)(255f * fade), accent)))
                g.FillEllipse(b, x, mid_y - size / 2f, size, size);
            using (Pen p = new Pen(Color.FromArgb((int)(255f * fade), 255, 255, 255), 1.7f * k))
            using (Brush wb = new SolidBrush(Color.FromArgb((int)(255f * fade), 255, 255, 255)))
            {
                p.StartCap = LineCap.Round; p.EndCap = LineCap.Round;
                if (cross)
                {
                    float arm = size * 0.20f;
                    g.DrawLine(p, cx - arm, mid_y - arm, cx + arm, mid_y + arm);
                    g.DrawLine(p, cx - arm, mid_y + arm, cx + arm, mid_y - arm);
                }
                else
                {
                    float dot = 2.0f * k;
                    g.FillEllipse(wb, cx - dot / 2f, mid_y - size * chat_intro_slide - dot / 2f, dot, dot);
                    g.DrawLine(p, cx, mid_y - size * 0.04f, cx, mid_y + size * 0.26f);
                }
            }
        }

        /// <summary>
        /// Alpha of 1 or more draws directly; below that, Matrix33 of the color matrix multiplies
        /// each pixel's alpha, so 0.5 halves opacity.
        /// </summary>
        private void draw_image_faded(Graphics g, Bitmap img, int x, int y, float alpha)
        {
            if (alpha >= 1f)
            {
                g.DrawImage(img, x, y, img.Width, img.Height);
                return;
            }
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix33 = alpha;
            using (ImageAttributes ia = new ImageAttributes())
            {
                ia.SetColorMatrix(cm);
                g.DrawImage(img, new Rectangle(x, y, img.Width, img.Height),
                    0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
            }
        }

        /// <summary>
        /// Keeps a 6 px margin by pulling the card back from the right and bottom first, then from
        /// the left and top, so a card larger than the map stays anchored at the top-left.
        /// </summary>
        private Rectangle clamp_tip(int x, int y, int w, int h)
        {
            if (x + w > map.Width - 6) x = map.Width - 6 - w;
            if (y + h > map.Height - 6) y = map.Height - 6 - h;
            if (x < 6) x = 6;
            if (y < 6) y = 6;
            return new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// Only visible boxes parented to the map count, and their bounds grow by 4 px so a card
        /// that nearly touches one also counts as a hit.
        /// </summary>
        private bool tip_hits_text_box(Rectangle card)
        {
            Control[] boxes = { tb_connect, tb_chat_input, tb_bcast_input };
            foreach (Control tb in boxes)
            {
                if (!tb.Visible) continue;
                if (tb.Parent != map) continue;
                Rectangle r = tb.Bounds;
                r.Inflate(4, 4);
                if (r.IntersectsWith(card)) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns empty unless dashboard mode is on, tip text exists, the hover delay has passed
        /// and the anchor is inside the status strip; otherwise it places the card 6k above the
        /// strip.
        /// </summary>
        private Rectangle strip_tip_card()
        {
            if (!dashboard_mode) return Rectangle.Empty;
            if (tip_text == "") return Rectangle.Empty;
            if ((DateTime.UtcNow - tip_since).TotalSeconds < tip_delay) return Rectangle.Empty;
            if (!status_rect.Contains(tip_anchor)) return Rectangle.Empty;
            float k = ui_k();
            Bitmap tb = glyph_image(tip_text, tip_font, Color.White, Size.Empty, TextFormatFlags.NoPadding);
            // Padding is 10k on each side and 7k above and below; at k 1, a 100 by 16 text gives a
            // 120 by 30 card.
            int w = tb.Width + (int)(10f * k) * 2;
            int h = tb.Height + (int)(7f * k) * 2;
            int x = tip_anchor.X;
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                // When the anchor is over an action button, the card starts at that button's left
                // edge rather than at the cursor.
                if (kv.Value.Contains(tip_anchor)) { x = kv.Value.X; break; }
            }
            int limit = (int)float_panel_right(w);
            // The limit from float_panel_right is applied first and the 8 px floor last, so the
            // floor wins when both conflict.
            if (x + w > limit) x = limit - w;
            if (x < 8) x = 8;
            int y = status_rect.Y - (int)(6f * k) - h;
            return new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// A left double-click opens the text viewer for chat, broadcast or log rows, resets the
        /// rail on its grip, or connects to a rail row or map station; it is ignored while any
        /// overlay is shown or on other map UI.
        /// </summary>
        private void map_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (closing_shown()) return;
            if (e.Button != MouseButtons.Left) return;
            if (freq_menu_shown) return;
            if (notif_shown) return;
            if (tune_shown) return;
            if (app_menu_shown) return;
            if (services_shown) return;
            if (cluster_shown) return;
            if (gps_shown) return;
            // Double-clicks are also dropped until the guard time set after a notification click.
            if (DateTime.UtcNow < notif_click_guard_until) return;
            if (pick_shown) return;
            if (beacon_log_shown) return;
            if (pill_at(e.Location) != null) return;
            if (legend_check_at(e.Location) != null) return;
            if (link_setting_at(e.Location) != "") return;
            if (settings_button_at(e.Location)) return;
            if (scroll_bar_at(e.Location) != "") return;
            if (logo_rect.Contains(e.Location)) return;
            if (clock_rect.Contains(e.Location)) return;
            if (time_area_contains(e.Location)) return;
            if (badge_at(e.Location) != null) return;
            if (translate_at(e.Location) != "") return;
            if (emoji_panel_rect.Contains(e.Location)) return;
            if (canned_rect.Contains(e.Location)) return;
            if (canned_side_rect.Contains(e.Location)) return;
            if (checkin_panel_rect.Contains(e.Location)) return;
            if (pf_panel_rect.Contains(e.Location)) return;
            if (log_rect.Contains(e.Location)) return;
            if (activity_menu_rect.Contains(e.Location)) return;
            if (rail_grip().Contains(e.Location))
            {
                // A width of 0 is written to the OTHER section of the settings file under
                // MapRailWidth before the rail is laid out and the map repainted.
                rail_w = 0;
                MyIni.Write("MapRailWidth", "0", "OTHER");
                layout_rail();
                map.Invalidate();
                return;
            }
            map_chat_line cl = chat_line_at(e.Location);
            if (cl != null)
            {
                // A double-click on an image inside a chat line is consumed without opening the
                // viewer.
                if (chat_image_at(e.Location) == "") open_message_viewer(shown_text(translation_key(cl), cl.text));
                return;
            }
            map_broadcast b = bcast_at(e.Location);
            if (b != null) { open_message_viewer(shown_text(translation_key(b), b.text)); return; }
            logs_row_hit lg = logs_row_at(e.Location);
            if (lg != null) { open_message_viewer(lg.text); return; }
            map_data target = null;
            // The loop does not break, so if row rectangles overlap, the last match wins.
            foreach (KeyValuePair<Rectangle, map_data> kv in rail_row_entries)
                if (kv.Key.Contains(e.Location)) target = kv.Value;
            if (target == null)
            {
                // Clicks inside these panels that hit no row stop here, so they never fall through
                // to a station drawn underneath.
                if (rail_rect.Contains(e.Location)) return;
                if (bcast_rect.Contains(e.Location)) return;
                if (chat_block.Contains(e.Location)) return;
                if (logs_rect.Contains(e.Location)) return;
                if (status_rect.Contains(e.Location)) return;
                if (panel_rect.Contains(e.Location)) return;
                IGrouping<string, map_data> station = station_at(e.X, e.Y);
                if (station == null) return;
                // A station groups its entries; the first entry supplies the connect details.
                target = station.First();
            }
            connect_to_entry(target);
        }

        /// <summary>
        /// Sets up a connect request after the guard passes; the slot is kept only for CQ entries
        /// with a slot, otherwise "0", and the callsign is assigned after the slot, band, time and
        /// map flag.
        /// </summary>
        private void connect_to_entry(map_data d)
        {
            if (connect_blocked_notice(d.callsign)) return;
            string slot = "0";
            if (d.type == "CQ" && !string.IsNullOrEmpty(d.slot)) slot = d.slot;
            connecting_callsign_slot = slot;
            connecting_callsign_band = d.band;
            connecting_callsign_time = d.time.ToString("yyyy-MM-dd HH:mm:ss");
            connecting_callsign_from_map = true;
            connecting_callsign = d.callsign;
        }

        public void connect_menu_station()
        {
            if (menu_station_entry == null) return;
            connect_to_entry(menu_station_entry);
        }

        /// <summary>
        /// Compares base callsigns so variants of one station match, and treats null as empty; it
        /// returns true after showing a notice when a link or attempt is active, and false when
        /// connecting may proceed.
        /// </summary>
        public bool connect_blocked_notice(string callsign)
        {
            if (callsign == null) callsign = "";
            string call = base_callsign(callsign);

            if (connected_to_station)
            {
                string linked = connected_to_fullcallsign;
                if (linked == null) linked = "";
                // The same station gets an INFO notice, and a different one gets a WARNING that
                // names both stations.
                if (base_callsign(linked) == call)
                {
                    show_map_notice("INFO", map_text("notice_already_connected_header", "Already connected"),
                        map_text("notice_already_connected_details", "You're already connected to {{callsign}}.").Replace("{{callsign}}", linked));
                }
                else
                {
                    string body = map_text("notice_disconnect_first_details", "You're connected to {{linked}}.\nDisconnect from {{linked}} before connecting to {{callsign}}.");
                    body = body.Replace("{{linked}}", linked).Replace("{{callsign}}", callsign);
                    show_map_notice("WARNING", map_text("notice_disconnect_first_header", "Disconnect first"), body);
                }
                return true;
            }

            bool trying = false;
            if (trying_to_connect_station) trying = true;
            // Either the attempt flag or the waiting state counts as a connect in progress.
            if (waiting_to_connect()) trying = true;
            if (trying)
            {
                string other = connect_to_callsign;
                if (other == null) other = "";
                if (base_callsign(other) == call)
                {
                    show_map_notice("INFO", map_text("notice_already_connecting_header", "Already connecting"),
                        map_text("notice_already_connecting_same_details", "Already trying to connect to {{callsign}}.").Replace("{{callsign}}", other));
                }
                else
                {
                    string body = map_text("notice_already_connecting_details", "You're already trying to connect to {{other}}.\nWait for it to finish, or press Abort, before connecting to {{callsign}}.");
                    body = body.Replace("{{other}}", other).Replace("{{callsign}}", callsign);
                    show_map_notice("WARNING", map_text("notice_already_connecting_header", "Already connecting"), body);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unknown type codes are returned unchanged.
        /// </summary>
        private string type_word(string type)
        {
            string s;
            if (type_label.TryGetValue(type, out s)) return s;
            return type;
        }

        private string row_type_text(map_data d)
        {
            string t = type_word(d.type);
            string slot = callout_slot(d);
            if (slot == "") return t;
            return map_text("activity_type_slot", "{{type}} · slot {{slot}}").Replace("{{type}}", t).Replace("{{slot}}", slot);
        }

        /// <summary>
        /// Only CQ entries carry a slot, and "0" is hidden, which matches connect_to_entry's
        /// default of "0".
        /// </summary>
        private string callout_slot(map_data d)
        {
            if (d.type != "CQ") return "";
            if (string.IsNullOrEmpty(d.slot)) return "";
            if (d.slot == "0") return "";
            return d.slot;
        }

        /// <summary>
        /// Returns the first non-empty locator in group order, or empty when there is none.
        /// </summary>
        private string station_known_locator(IGrouping<string, map_data> station)
        {
            foreach (map_data d in station)
                if (d.locator != "") return d.locator;
            return "";
        }

        /// <summary>
        /// Builds a multiline tooltip with a header, an optional new-station line, one line per
        /// entry, any alerts and, in dashboard mode, VMail, gateway, BBS, scanning and diploma
        /// lines.
        /// </summary>
        private string station_tooltip(IGrouping<string, map_data> station)
        {
            string loc = station_known_locator(station);
            if (loc == "") loc = map_text("tooltip_station_no_locator", "unknown, so it isn't on the map");
            string tip = map_text("tooltip_station", "Callsign: {{callsign}}\nLocator: {{locator}}")
                .Replace("{{callsign}}", station.Key)
                .Replace("{{locator}}", loc);
            want_new_check(station.Key);
            if (is_new_station(station.Key)) tip += "\n" + map_text("tooltip_station_new", "New callsign: you've never linked with this station");
            foreach (map_data d in station)
            {
                TimeSpan age = DateTime.UtcNow - d.time;
                // Age is shown as hours:minutes with hours not wrapped at 24; for example, 26 h 5
                // min gives "26:05".
                string aged = map_text("tooltip_station_ago", "({{age}} ago)").Replace("{{age}}", ((int)age.TotalHours).ToString("00") + ":" + age.Minutes.ToString("00"));
                tip += "\n" + type_word(d.type) + ": " + d.band + "  " + d.time.ToString(datetime_format) + "  " + aged;
                if (d.emcomm) tip += "  EMCOMM";
                if (d.snr != "") tip += "  SNR " + d.snr;
                string cslot = callout_slot(d);
                if (cslot != "") tip += "  " + map_text("tooltip_station_slot", "slot {{slot}}").Replace("{{slot}}", cslot);
                if (d.instance > 0)
                {
                    // The instance name is shown only when the instance selector is at value 0 or
                    // has no item, since null falls back to 0.
                    int want = (combobox_instance.SelectedItem as ComboBoxItem)?.Value ?? 0;
                    if (want == 0) tip += "  [" + d.instance_name + "]";
                }
                // Entries heard under a callsign other than the group key are marked with "(as
                // ...)".
                if (d.callsign != station.Key) tip += "  " + map_text("tooltip_station_as", "(as {{callsign}})").Replace("{{callsign}}", d.callsign);
            }
            List<map_alert> hits = station_alerts(station.Key);
            // A null list means no alerts section; each alert text is cut to 60 characters plus
            // "...".
            if (hits != null)
            {
                tip += "\n" + map_text("tooltip_station_alerts", "Alerts:");
                foreach (map_alert alert in hits)
                {
                    string line = alert.text.Length > 60 ? alert.text.Substring(0, 60) + "..." : alert.text;
                    tip += "\n  " + alert.time.ToString(datetime_format) + "  " + alert.tag + " " + alert.name + ": " + line;
                    if (alert.unread) tip += "  " + map_text("tooltip_station_alert_new", "(new)");
                }
            }
            if (dashboard_mode)
            {
                bool urgent;
                if (vmail_in_shown(station.Key, out urgent)) tip += "\n" + (urgent ? "⚑ " + map_text("tooltip_station_urgent_vmail", "Holds URGENT VMail for you") : "✉ " + map_text("tooltip_station_vmail", "Holds VMail for you"));
                map_held_vmail held = held_vmail_for(station.Key);
                if (held != null) tip += "\n" + (held.urgent ? "⚑ " + map_text("tooltip_station_held_urgent_vmail", "You hold URGENT VMail for it") : "✉ " + map_text("tooltip_station_held_vmail", "You hold VMail for it"));
                if (station.Any((map_data s) => s.is_email_gateway)) tip += "\n" + email_gateway_icon + " - " + map_text("tooltip_station_email_gateway", "Provides internet email gateway");
                if (station.Any((map_data s) => s.is_ai_gateway)) tip += "\n" + ai_gateway_icon + " - " + map_text("tooltip_station_ai_gateway", "Provides internet AI gateway");
                if (station.Any((map_data s) => s.is_bbs)) tip += "\n" + bbs_icon + " - " + map_text("tooltip_station_bbs", "Provides a BBS");
                if (station.Any((map_data s) => s.is_scanning)) tip += "\n" + frequency_scanner_icon + " - " + map_text("tooltip_station_scanning", "The station is scanning multiple frequencies");
                // The first entry with non-empty badge stars supplies the diploma line.
                map_data titled = station.FirstOrDefault((map_data s) => badge_stars(s.diploma) != "");
                if (titled != null) tip += "\n" + badge_stars(titled.diploma) + " " + map_text("tooltip_station_diploma", "{{software_name}} diploma: {{title}}").Replace("{{title}}", convert_diploma_code_to_title(titled.diploma));
            }
            return tip;
        }
    }
}
