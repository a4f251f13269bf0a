using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // ---------------------------------------------------- VMail held ----------------------

        /// <summary>
        /// Whether this station holds VMail for me (it sent a relay notification), and whether
        /// any of it is urgent. False while the "VMail waiting for me" box is off.
        /// </summary>
        private bool vmail_in_shown(string callsign, out bool urgent)
        {
            urgent = false;
            if (!dashboard_mode) return false;
            if (!checkbox_vmail_in.Checked) return false;
            if (string.IsNullOrEmpty(callsign) || relay_from == null) return false;
            bool u;
            if (relay_from.TryGetValue(callsign, out u)) { urgent = u; return true; }
            string bare = base_callsign(callsign);
            foreach (KeyValuePair<string, bool> kv in relay_from)
            {
                if (base_callsign(kv.Key) == bare) { urgent = kv.Value; return true; }
            }
            return false;
        }

        /// <summary>
        /// The VMail I hold for this station, or null when none (or while the "VMail I hold for
        /// them" box is off).
        /// </summary>
        private map_held_vmail held_vmail_for(string callsign)
        {
            if (!dashboard_mode) return null;
            if (!checkbox_vmail_out.Checked) return null;
            if (string.IsNullOrEmpty(callsign) || held_for == null) return null;
            map_held_vmail held;
            if (held_for.TryGetValue(callsign, out held)) return held;
            string bare = base_callsign(callsign);
            foreach (KeyValuePair<string, map_held_vmail> kv in held_for)
            {
                if (base_callsign(kv.Key) == bare) return kv.Value;
            }
            return null;
        }

        /// <summary>
        /// A small envelope in r: gold for mail waiting for me, teal for mail I hold, both
        /// (overlapping) when a station has both. col is the colour of a single envelope.
        /// </summary>
        private void draw_vmail_mark(Graphics g, RectangleF r, bool show_in, bool show_out, Color c_in, Color c_out, Color col, float k, float pen_w)
        {
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float h = Math.Min(r.Height * 0.62f, 11f * k);
            float w = h * 1.45f;
            if (w > r.Width) { w = r.Width; h = w / 1.45f; }
            if (show_in && show_out)
            {
                float off = 3f * k;
                draw_envelope(g, new RectangleF(r.X + off, r.Y + (r.Height - h) / 2f + off * 0.5f, w, h), c_out, pen_w);
                draw_envelope(g, new RectangleF(r.X, r.Y + (r.Height - h) / 2f - off * 0.5f, w, h), c_in, pen_w);
            }
            else
            {
                draw_envelope(g, new RectangleF(r.X, r.Y + (r.Height - h) / 2f, w, h), col, pen_w);
            }
            g.SmoothingMode = old;
        }

        /// <summary>One filled envelope with its flap drawn in a darker line.</summary>
        private void draw_envelope(Graphics g, RectangleF e, Color fill, float pen_w)
        {
            using (Brush b = new SolidBrush(fill))
            using (Pen p = new Pen(Color.FromArgb(200, ControlPaint.Dark(fill, 0.3f)), pen_w))
            {
                fill_rounded(g, e, 1.5f * ui_k(), b);
                p.LineJoin = LineJoin.Round;
                g.DrawLines(p, new PointF[] { new PointF(e.X + 1, e.Y + 1), new PointF(e.X + e.Width / 2f, e.Y + e.Height * 0.58f), new PointF(e.Right - 1, e.Y + 1) });
            }
        }

        /// <summary>The envelope mark of an activity row: mail waiting for me, mail I hold, or both.</summary>
        private void draw_row_vmail_mark(Graphics g, string callsign, RectangleF r)
        {
            bool urgent;
            bool show_in = vmail_in_shown(callsign, out urgent);
            map_held_vmail held = held_vmail_for(callsign);
            bool show_out = held != null;
            if (!show_in && !show_out) return;
            float k = ui_k();
            Color c_in, c_out, line;
            vmail_colors(true, urgent, out c_in, out line);
            vmail_colors(false, show_out && held.urgent, out c_out, out line);
            Color col = show_in ? c_in : c_out;
            draw_vmail_mark(g, r, show_in, show_out, c_in, c_out, col, k, 1.2f * k);
        }

        // ---------------------------------------------------- Activity columns ----------------------

        /// <summary>
        /// A station's icon in one of the activity list's service slots, and its colour: slot 1
        /// e-mail gateway, 2 AI gateway, 3 BBS, 4 scanning, 5 its diploma badge. "" when the
        /// station has none there (slot 0 is the VMail mark, drawn by itself).
        /// </summary>
        private string station_icon(map_data d, int slot, out Color col)
        {
            col = Color.LightGray;
            if (d == null) return "";
            switch (slot)
            {
                case 1:
                    if (!d.is_email_gateway) return "";
                    col = Color.FromArgb(120, 190, 255);
                    return icon_or(VarAC.email_gateway_icon, "✉");
                case 2:
                    if (!d.is_ai_gateway) return "";
                    col = Color.FromArgb(190, 150, 255);
                    return icon_or(VarAC.ai_gateway_icon, "✦");
                case 3:
                    if (!d.is_bbs) return "";
                    col = Color.FromArgb(120, 220, 160);
                    return icon_or(VarAC.bbs_icon, "▤");
                case 4:
                    if (!d.is_scanning) return "";
                    col = Color.FromArgb(200, 200, 200);
                    return icon_or(VarAC.frequency_scanner_icon, "⟳");
                case 5:
                    string stars = "";
                    try { stars = VarAC.badge_stars(d.diploma ?? ""); } catch (Exception) { stars = ""; }
                    if (string.IsNullOrEmpty(stars)) return "";
                    col = Color.Gold;
                    return stars;
            }
            return "";
        }

        /// <summary>The program's icon text, or a plain symbol while it has none.</summary>
        private static string icon_or(string icon, string fallback)
        {
            if (string.IsNullOrEmpty(icon)) return fallback;
            return icon;
        }

        /// <summary>
        /// How wide one service slot of the activity list is: its widest icon, or the envelope
        /// for slot 0. Kept until the zoom changes.
        /// </summary>
        private float icon_slot_width(Graphics g, int slot)
        {
            float k = ui_k();
            if (slot == 0) return 16f * k;
            string key = "slot" + slot.ToString();
            int w;
            if (icon_w_cache.TryGetValue(key, out w)) return w;
            map_data probe = new map_data();
            probe.is_email_gateway = true;
            probe.is_ai_gateway = true;
            probe.is_bbs = true;
            probe.is_scanning = true;
            probe.diploma = "";
            Color c;
            string icon = station_icon(probe, slot, out c);
            w = 0;
            if (icon != "") w = icon_ink(icon).Width + (int)(2f * k);
            if (w < (int)(10f * k)) w = (int)(10f * k);
            icon_w_cache[key] = w;
            return w;
        }

        /// <summary>The width the widest diploma badge of these rows takes.</summary>
        private float badge_slot_width(Graphics g, List<map_data> rows)
        {
            float w = 0;
            HashSet<string> seen = new HashSet<string>();
            foreach (map_data d in rows)
            {
                Color c;
                string badge = station_icon(d, 5, out c);
                if (badge == "" || !seen.Add(badge)) continue;
                Bitmap b = glyph_image(badge, symbol_font, c, Size.Empty, TextFormatFlags.NoPadding);
                if (b.Width > w) w = b.Width;
            }
            return w;
        }

        /// <summary>
        /// The width the columns right of the type column need, each shown column with its 6·k
        /// gap: band, SNR, locator and the service icons.
        /// </summary>
        private float columns_after_type_w(float band_w, float snr_w, float loc_w, float services_w, float k)
        {
            float w = 0;
            if (band_w > 0) w += band_w + 6 * k;
            if (snr_w > 0) w += snr_w + 6 * k;
            if (loc_w > 0) w += loc_w + 6 * k;
            if (services_w > 0) w += services_w + 6 * k;
            return w;
        }

        /// <summary>The activity row whose diploma badge is under the point, or null.</summary>
        private map_data badge_at(Point p)
        {
            foreach (KeyValuePair<Rectangle, map_data> hit in activity_badge_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return null;
        }

        // ---------------------------------------------------- The dot on the map ----------------------

        /// <summary>
        /// One station on the map at pt, dot_r across: its dot in the colour of its newest
        /// kind of entry, an EmComm halo, an alert ring, a ring when it is picked in the list,
        /// a globe for an internet gateway, and its VMail envelopes.
        /// </summary>
        private void draw_station(Graphics g, IGrouping<string, map_data> station, PointF pt)
        {
            map_data newest = station.OrderByDescending(d => d.time).First();
            float r = dot_r;
            float fade = station_fade_now(station.Key);
            // A station fading in or out is drawn smaller (the caller shrinks dot_r), not paler.
            int a = 255;
            float k = ui_k();
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // EmComm stations glow red around the dot, breathing once every two seconds.
            if (emcomm_halo_on() && station.Any(d => d.emcomm))
            {
                double t = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * Math.PI);
                float hr = r * (1.6f + 0.25f * (float)t);
                using (Brush halo = new SolidBrush(Color.FromArgb((int)(a * (0.25 + 0.2 * t)), 255, 40, 40)))
                {
                    g.FillEllipse(halo, pt.X - hr, pt.Y - hr, hr * 2, hr * 2);
                }
            }

            Color dot = Color.Gray;
            Brush tb;
            if (type_brush.TryGetValue(newest.type ?? "", out tb) && tb is SolidBrush) dot = ((SolidBrush)tb).Color;
            using (Brush fill = new SolidBrush(Color.FromArgb(a, dot)))
            using (Pen edge = new Pen(Color.FromArgb(a * 3 / 4, 0, 0, 0), Math.Max(1f, r * 0.18f)))
            {
                g.FillEllipse(fill, pt.X - r, pt.Y - r, r * 2, r * 2);
                g.DrawEllipse(edge, pt.X - r, pt.Y - r, r * 2, r * 2);
            }

            // A station heard in more than one way carries a thin ring of its next kind.
            string other_type = station.Select(d => d.type).FirstOrDefault(t => t != newest.type);
            if (other_type != null && type_brush.TryGetValue(other_type, out tb) && tb is SolidBrush)
            {
                using (Pen ring = new Pen(Color.FromArgb(a, ((SolidBrush)tb).Color), Math.Max(1.2f, r * 0.22f)))
                {
                    float rr = r * 1.25f;
                    g.DrawEllipse(ring, pt.X - rr, pt.Y - rr, rr * 2, rr * 2);
                }
            }

            // Alerts on the station: a gold ring, pulsing while one is unread.
            List<map_alert> station_alert_list = station_alerts(station.Key);
            if (station_alert_list != null && station_alert_list.Count > 0)
            {
                bool unread = station_alert_list.Any(x => x.unread);
                int aa = a;
                if (unread) aa = (int)(a * (0.55 + 0.45 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.2)));
                if (aa < 0) aa = 0;
                using (Pen ring = new Pen(Color.FromArgb(aa, 255, 200, 40), Math.Max(1.5f, r * 0.3f)))
                {
                    float rr = r * 1.55f;
                    g.DrawEllipse(ring, pt.X - rr, pt.Y - rr, rr * 2, rr * 2);
                }
            }

            // Picked in the activity list.
            if (station.Key == rail_selected_callsign)
            {
                using (Pen sel = new Pen(Color.FromArgb(a, Color.White), Math.Max(1.5f, r * 0.25f)))
                {
                    float rr = r * 1.9f;
                    g.DrawEllipse(sel, pt.X - rr, pt.Y - rr, rr * 2, rr * 2);
                }
            }

            if (dashboard_mode && r > 2f)
            {
                // An internet gateway (e-mail or AI) gets a small globe at its lower right.
                if (checkbox_internet.Checked && station.Any(d => d.is_email_gateway || d.is_ai_gateway))
                {
                    float gr = Math.Max(3f, r * 0.62f);
                    float gx = pt.X + r * 0.75f;
                    float gy = pt.Y + r * 0.75f;
                    using (Brush back = new SolidBrush(Color.FromArgb(a, 20, 60, 120)))
                    using (Pen line = new Pen(Color.FromArgb(a, 150, 210, 255), Math.Max(1f, gr * 0.18f)))
                    {
                        g.FillEllipse(back, gx - gr, gy - gr, gr * 2, gr * 2);
                        g.DrawEllipse(line, gx - gr, gy - gr, gr * 2, gr * 2);
                        g.DrawEllipse(line, gx - gr * 0.45f, gy - gr, gr * 0.9f, gr * 2);
                        g.DrawLine(line, gx - gr, gy, gx + gr, gy);
                    }
                }

                // VMail envelopes ride above the dot: gold (for me) on the right, teal (held by me)
                // on the left. Each is a bubble with its own tooltip.
                bool urgent;
                float ew = Math.Max(10f * k, r * 1.6f);
                float eh = ew / 1.45f;
                if (vmail_in_shown(station.Key, out urgent))
                {
                    Color ink, line;
                    vmail_colors(true, urgent, out ink, out line);
                    RectangleF e = new RectangleF(pt.X + r * 0.3f, pt.Y - r - eh - 1f * k, ew, eh);
                    draw_envelope(g, e, ink, 1.2f * k);
                    if (fade >= 1f)
                    {
                        string tip = station.Key + "\n" + (urgent ? "⚑ " + map_text("tooltip_station_urgent_vmail", "Holds URGENT VMail for you") : "✉ " + map_text("tooltip_station_vmail", "Holds VMail for you"));
                        vmail_bubble_hits.Add(new KeyValuePair<RectangleF, string>(RectangleF.Inflate(e, 2f, 2f), tip));
                    }
                }
                map_held_vmail held = held_vmail_for(station.Key);
                if (held != null)
                {
                    Color ink, line;
                    vmail_colors(false, held.urgent, out ink, out line);
                    RectangleF e = new RectangleF(pt.X - r * 0.3f - ew, pt.Y - r - eh - 1f * k, ew, eh);
                    draw_envelope(g, e, ink, 1.2f * k);
                    if (fade >= 1f)
                    {
                        string tip = station.Key + "\n" + (held.urgent ? "⚑ " + map_text("tooltip_station_held_urgent_vmail", "You hold URGENT VMail for it") : "✉ " + map_text("tooltip_station_held_vmail", "You hold VMail for it"));
                        if (held.count > 1) tip += " (" + held.count.ToString() + ")";
                        vmail_bubble_hits.Add(new KeyValuePair<RectangleF, string>(RectangleF.Inflate(e, 2f, 2f), tip));
                    }
                }
            }
            g.SmoothingMode = old;
        }
    }
}
