/*
 * Paints the status-row pills and handles their clicks: an SNR pill with colored chips, a
 * ten-minute sparkline and a history clock, and a modem pill with a link dot and rate text. When
 * main_modem_type is "PACTOR", the modem pill also gets a panel-icon zone with three lights. Both
 * pill-drawing methods get their width from a matching width method, place the pill so it ends at
 * a given right edge, and return its left edge so the caller can stack pills leftward. While
 * drawing, they record their click zones in action_buttons and read action_hover and
 * action_pressed to shade hover and press states. The remaining methods open the SNR windows and
 * run the tune card: the level range, the slider mapping, sending levels, and a second tap on a
 * busy channel.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Draws a speaker glyph scaled by k inside r: a filled body plus either two sound-wave
        /// arcs or, when muted, a red cross, with the body dimmed to grey.
        /// </summary>
        private void draw_speaker(Graphics g, RectangleF r, bool muted, float k)
        {
            // The center is moved 2*k left so that the body and the waves or cross to its right
            // sit roughly centered in r.
            float cx = r.X + r.Width / 2 - 2 * k;
            float cy = r.Y + r.Height / 2;
            Color body = Color.FromArgb(225, 225, 225);
            if (muted) body = Color.FromArgb(150, 150, 150);
            using (Brush b = new SolidBrush(body))
            {
                // Six points trace the small rectangle on the left and the cone that flares from
                // 2.5*k to 6*k half-height at cx + 2*k.
                PointF[] poly = new PointF[]
                {
                    new PointF(cx - 5f * k, cy - 2.5f * k),
                    new PointF(cx - 2f * k, cy - 2.5f * k),
                    new PointF(cx + 2f * k, cy - 6f * k),
                    new PointF(cx + 2f * k, cy + 6f * k),
                    new PointF(cx - 2f * k, cy + 2.5f * k),
                    new PointF(cx - 5f * k, cy + 2.5f * k)
                };
                g.FillPolygon(b, poly);
            }
            if (muted)
            {
                using (Pen p = new Pen(Color.FromArgb(235, 90, 80), 1.6f * k))
                {
                    // The two strokes form an X to the right of the cone, spanning 4.5*k to 9*k
                    // horizontally and ±2.5*k vertically.
                    g.DrawLine(p, cx + 4.5f * k, cy - 2.5f * k, cx + 9f * k, cy + 2.5f * k);
                    g.DrawLine(p, cx + 4.5f * k, cy + 2.5f * k, cx + 9f * k, cy - 2.5f * k);
                }
            }
            else
            {
                using (Pen p = new Pen(body, 1.4f * k))
                {
                    // Both arcs are centered on the cone's mouth at cx + 2*k and sweep from -50 to
                    // +50 degrees, so they open rightward; the radii are 4*k and 7*k.
                    g.DrawArc(p, cx + 2f * k - 4f * k, cy - 4f * k, 8f * k, 8f * k, -50, 100);
                    g.DrawArc(p, cx + 2f * k - 7f * k, cy - 7f * k, 14f * k, 14f * k, -50, 100);
                }
            }
        }

        // The panel icon at the right end of the modem pill: a small window with three
        // bullet lights inside, one per PACTOR modem LED (speed, connect, busy). The
        // lights show only while connected to the modem; otherwise they sit dark.
        private void draw_panel_icon(Graphics g, RectangleF r, float k)
        {
            float cx = r.X + r.Width / 2f;
            float cy = r.Y + r.Height / 2f;
            RectangleF outline = new RectangleF(cx - 7f * k, cy - 5f * k, 14f * k, 10f * k);
            using (Pen p = new Pen(Color.FromArgb(225, 225, 225), 1.3f * k))
                draw_rounded(g, outline, 2f * k, p);
            // Index order sets left-to-right placement: pactor_panel_leds[6] is the left light,
            // [4] the middle and [5] the right.
            int[] led_ids = { 6, 4, 5 };   // speed, connect, busy
            for (int i = 0; i < 3; i++)
            {
                // State stays 0 (dim translucent grey) unless the modem is connected, so stale LED
                // values are never shown while disconnected.
                int state = 0;
                if (VarAC.pactor_connected_to_modem)
                    state = VarAC.pactor_panel_leds[led_ids[i]];
                Color led = Color.FromArgb(90, 200, 200, 200);
                // States 1 and 3 both map to red and 2 to green; any other value keeps the dim
                // grey.
                if (state == 1) led = Color.FromArgb(255, 80, 70);    // red
                if (state == 2) led = Color.FromArgb(70, 220, 110);   // green
                if (state == 3) led = Color.FromArgb(255, 80, 70);    // red
                float rr = 1.4f * k;
                // (i - 1) gives -1, 0 and 1, so the lights sit 3.8*k left of center, at center,
                // and 3.8*k right.
                float lx = cx + (i - 1) * 3.8f * k;
                using (Brush b = new SolidBrush(led)) g.FillEllipse(b, lx - rr, cy - rr, rr * 2, rr * 2);
            }
        }

        // Font for the arrow labels in front of the SNR chips.
        private Font snr_name_font
        {
            get { return zoom_font("Arial", 7.5f, FontStyle.Regular); }
        }

        // The live SNR graph pill at the right end of the status row: "SNR  ↓ chip  ↑
        // chip" with a small signal line behind and a history clock opening the past
        // SNR graph. Returns the pill's left edge.
        private float draw_snr_spark(Graphics g, Font f, float right, float y, float h, float k, bool compact)
        {
            // Without a dashboard there are no values to show, so the pill takes no space and the
            // right edge comes back unchanged.
            VarAC main = get_dashboard();
            if (main == null)
                return right;
            // values[0] goes with the ↓ label and values[1] with ↑; compact mode draws only the
            // first pair.
            int[] values = { main.his_sn_last, main.my_sn_last };
            string[] names = { "↓", "↑" };

            // Both shared lists are snapshotted with copy_snr so that the later scans work on
            // arrays that cannot change under them.
            Tuple<DateTime, int>[] my_copy = copy_snr(VarAC.my_sn_arr);
            Tuple<DateTime, int>[] his_copy = copy_snr(VarAC.his_sn_arr);
            // now becomes the later of the two lists' last timestamps, or stays DateTime.MinValue
            // if both are empty; it anchors the ten-minute window and the graph's right edge.
            DateTime now = latest_snr_time(my_copy, DateTime.MinValue);
            now = latest_snr_time(his_copy, now);
            bool has_graph = (now != DateTime.MinValue) && VarAC.feature_link_performance_analyzer;
            List<Tuple<DateTime, int>> my_line = new List<Tuple<DateTime, int>>();
            List<Tuple<DateTime, int>> his_line = new List<Tuple<DateTime, int>>();
            if (has_graph)
            {
                DateTime since = now.AddMinutes(-10.0);
                my_line = snr_since(my_copy, since);
                his_line = snr_since(his_copy, since);
            }
            // The graph is dropped in compact mode only after the lines were computed, and this
            // updated has_graph is what the width calculation sees.
            if (compact)
                has_graph = false;
            string caption = "SNR";
            SizeF caption_size = g.MeasureString(caption, f);
            int n = compact ? 1 : 2;
            // The width method must follow the same padding sequence as the drawing below, or the
            // chips and graph would spill past or fall short of the pill.
            float w = snr_pill_width(g, f, h, k, compact, has_graph);
            RectangleF pill = new RectangleF(right - w, y, w, h);
            // The clock zone is one pill height plus 4*k wide, which keeps it roughly square at
            // the pill's right end.
            float zone_w = h + 4f * k;

            // The same two-zone layout over the actions map as the modem and panel
            // pills: the past SNR graph under the clock, the sparkline area under the
            // caption and chips.
            RectangleF bar_r = new RectangleF(pill.X, pill.Y, w - zone_w, h);
            RectangleF clock_r = new RectangleF(pill.Right - zone_w, pill.Y, zone_w, h);
            // These rectangles are stored on every paint, so hit-testing always uses the zones
            // from the latest layout.
            action_buttons["SNR"] = Rectangle.Round(bar_r);
            action_buttons["SNRPast"] = Rectangle.Round(clock_r);
            // Hover shading is suppressed while any press is in progress; pressed_here is true
            // only when the press and the hover are on the same zone.
            bool bar_hover = (action_hover == "SNR") && (action_pressed == "");
            bool clock_hover = (action_hover == "SNRPast") && (action_pressed == "");
            bool pressed_here = (action_pressed == "SNR" && action_hover == "SNR") ||
                                (action_pressed == "SNRPast" && action_hover == "SNRPast");
            if (pressed_here)
            {
                // A pressed zone shifts the whole pill down 1 px as a click cue; bar_r and clock_r
                // move with it so the highlights stay aligned.
                pill.Offset(0, 1);
                bar_r.Offset(0, 1);
                clock_r.Offset(0, 1);
            }
            // The base fill is drawn first, and hover highlights are layered over it through
            // fill_pill_part, which keeps the rounded ends.
            using (Brush b = new SolidBrush(Color.FromArgb(22, 255, 255, 255)))
                fill_rounded(g, pill, h / 2f, b);
            if (bar_hover) fill_pill_part(g, pill, bar_r, h / 2f);
            if (clock_hover) fill_pill_part(g, pill, clock_r, h / 2f);
            using (Pen sep = new Pen(Color.FromArgb(60, 255, 255, 255), 1f))
                g.DrawLine(sep, clock_r.X, pill.Y + 5f * k, clock_r.X, pill.Bottom - 5f * k);
            Color clock_color = Color.FromArgb(200, 200, 200);
            if (clock_hover) clock_color = Color.White;
            draw_history_icon(g, clock_r.X + clock_r.Width / 2f, clock_r.Y + clock_r.Height / 2f, k, clock_color);

            // In compact mode the chips start 8*k in; otherwise they start after the 10*k pad, the
            // caption and a 6*k gap, matching snr_pill_width.
            float bx = pill.X + 8f * k;
            if (!compact)
            {
                g.DrawString(caption, f, Brushes.LightGray, pill.X + 10f * k, pill.Y + (h - caption_size.Height) / 2f + 1f);
                bx = pill.X + 10f * k + caption_size.Width + 6f * k;
            }
            using (Brush arrow_b = new SolidBrush(Color.FromArgb(165, 165, 165)))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                for (int i = 0; i < n; i++)
                {
                    SizeF as_size = g.MeasureString(names[i], snr_name_font);
                    g.DrawString(names[i], snr_name_font, arrow_b, bx, pill.Y + (h - as_size.Height) / 2f + 1f);
                    // The chip starts 1*k after the arrow label, and each pair is followed by a
                    // 7*k gap.
                    bx += as_size.Width + 1f * k;
                    Color ink;
                    // snr_chip_color picks the fill and returns the text color through ink, for
                    // example -12 gives an amber fill with dark ink.
                    Color chips = snr_chip_color(values[i], out ink);
                    RectangleF chip = new RectangleF(bx, pill.Y + 4f * k, snr_chip_width(g, f, values[i], k), h - 8f * k);
                    using (Brush cb = new SolidBrush(chips))
                    using (Brush ib = new SolidBrush(ink))
                    {
                        fill_rounded(g, chip, chip.Height / 2f, cb);
                        // The text is centered in the chip with wrapping disabled and nudged 0.5*k
                        // down to balance it optically.
                        g.DrawString(snr_chip_text(values[i]), f, ib, new RectangleF(chip.X, chip.Y + 0.5f * k, chip.Width, chip.Height), sf);
                    }
                    bx += chip.Width + 7f * k;
                }
            }

            if (!has_graph)
                return pill.X;
            // bx already includes the last chip's 7*k gap, so removing it and adding 8*k starts
            // the 56*k-wide area exactly where snr_pill_width reserved 8*k + 56*k.
            RectangleF area = new RectangleF(bx - 7f * k + 8f * k, pill.Y + 5f * k, 56f * k, h - 10f * k);
            // oldest is the earliest point across both lines, so both curves share one time axis
            // that ends at now.
            DateTime oldest = now;
            float low = float.MaxValue;
            float high = float.MinValue;
            foreach (List<Tuple<DateTime, int>> line in new List<Tuple<DateTime, int>>[] { my_line, his_line })
                foreach (Tuple<DateTime, int> pt in line)
                {
                    if (pt.Item1 < oldest) oldest = pt.Item1;
                    if (pt.Item2 < low) low = pt.Item2;
                    if (pt.Item2 > high) high = pt.Item2;
                }
            // A flat signal would fill the full height with noise, so narrow spans are widened to
            // a 10 dB window around their midpoint; for example, low -8 and high -4 become -11 to
            // -1.
            if (high - low < 10f)
            {
                float mid = (low + high) / 2f;
                low = mid - 5f;
                high = mid + 5f;
            }
            // A faint zero line is drawn only when the vertical range crosses 0 dB.
            if (low < 0f && high > 0f)
            {
                float y0 = snr_y(0f, area, low, high);
                using (Pen zero = new Pen(Color.FromArgb(60, 255, 255, 255), 1f))
                    g.DrawLine(zero, area.X, y0, area.Right, y0);
            }
            // The ↓ line is drawn first in orange, and the ↑ line is drawn in blue on top of it,
            // matching the colors the tooltip describes.
            draw_snr_line(g, his_line, area, oldest, now, low, high, Color.DarkOrange, k);
            draw_snr_line(g, my_line, area, oldest, now, low, high, Color.DodgerBlue, k);
            return pill.X;
        }

        // Width of the SNR pill: "SNR" + ↓ chip + ↑ chip (+ graph area when the graph
        // is shown) + the clock zone. The clock zone is included for the compact pill too.
        private float snr_pill_width(Graphics g, Font f, float h, float k, bool compact, bool has_graph)
        {
            // With no dashboard this returns 0, the same as the drawing method, which then returns
            // right unchanged.
            VarAC main = get_dashboard();
            if (main == null)
                return 0f;
            float zone_w = h + 4f * k;
            // This is the width of the first pair, which is the only pair drawn in compact mode:
            // the arrow label, a 1*k gap and the chip.
            float up_chip = g.MeasureString("↓", snr_name_font).Width + 1f * k + snr_chip_width(g, f, main.his_sn_last, k);
            if (compact)
                return 8f * k + up_chip + 8f * k + zone_w;
            float down_chip = g.MeasureString("↑", snr_name_font).Width + 1f * k + snr_chip_width(g, f, main.my_sn_last, k);
            // Full layout is a 10*k pad, the caption, a 6*k gap, the first pair, a 7*k gap and the
            // second pair; the graph adds 8*k + 56*k, and a 10*k pad sits before the clock zone.
            float w2 = 10f * k + g.MeasureString("SNR", f).Width + 6f * k + up_chip + 7f * k + down_chip;
            if (has_graph)
                w2 += 8f * k + 56f * k;
            return w2 + 10f * k + zone_w;
        }

        private float snr_chip_width(Graphics g, Font f, int value, float k)
        {
            // The chip is 6*k wider than its text but never narrower than 26*k; for example, at k
            // = 1 a 12 px text gives 18, which is raised to 26, so short values keep a uniform
            // chip.
            float cw = g.MeasureString(snr_chip_text(value), f).Width + 6f * k;
            if (cw < 26f * k) cw = 26f * k;
            return cw;
        }

        /// <summary>
        /// Applies the same test as draw_snr_spark, before compact mode is considered: the feature
        /// is enabled and at least one SNR point exists in either list.
        /// </summary>
        private bool snr_has_graph()
        {
            if (!VarAC.feature_link_performance_analyzer)
                return false;
            DateTime now = latest_snr_time(copy_snr(VarAC.my_sn_arr), DateTime.MinValue);
            now = latest_snr_time(copy_snr(VarAC.his_sn_arr), now);
            return now != DateTime.MinValue;
        }

        // Paints a hover highlight under one zone of the SNR pill: the pill's outline
        // (and therefore its rounded end caps) clipped to one part, so the zone's outer
        // caps follow the pill's arc instead of cutting across it.
        private void fill_pill_part(Graphics g, RectangleF pill, RectangleF part, float radius)
        {
            // The current clip is saved and restored afterwards so that drawing after the
            // highlight is not limited to the zone.
            Region save = g.Clip;
            g.SetClip(part, System.Drawing.Drawing2D.CombineMode.Intersect);
            using (Brush b = new SolidBrush(Color.FromArgb(33, 255, 255, 255)))
                fill_rounded(g, pill, radius, b);
            g.Clip = save;
            save.Dispose();
        }

        // History icon: a clock face with an arrowhead at the start of its open arc.
        private void draw_history_icon(Graphics g, float cx, float cy, float k, Color c)
        {
            // The arc runs from -150 to +150 degrees, leaving a 60 degree gap on the left; the two
            // hands point up and to the lower right.
            float r = 5.5f * k;
            using (Pen p = new Pen(c, 1.4f * k))
            {
                p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                g.DrawArc(p, cx - r, cy - r, r * 2, r * 2, -150, 300);
                g.DrawLine(p, cx, cy, cx, cy - 3.2f * k);
                g.DrawLine(p, cx, cy, cx + 2.4f * k, cy + 1.4f * k);
            }
            // -5π/6 radians is -150 degrees, the arc's start point, so the arrowhead sits at the
            // upper end of the gap.
            double angle = -5.0 * Math.PI / 6.0;
            float ax = cx + (float)(Math.Cos(angle) * r);
            float ay = cy + (float)(Math.Sin(angle) * r);
            using (Brush b = new SolidBrush(c))
            {
                PointF[] tri = new PointF[]
                {
                    new PointF(ax - 3.2f * k, ay + 0.6f * k),
                    new PointF(ax + 1.4f * k, ay - 2.4f * k),
                    new PointF(ax + 1.2f * k, ay + 2.6f * k)
                };
                g.FillPolygon(b, tri);
            }
        }

        private void open_past_snr()
        {
            // Past SNR only makes sense for a station, so nothing opens without a connected
            // callsign.
            string callsign = VarAC.connected_to_callsign;
            if (String.IsNullOrEmpty(callsign))
                return;
            // The center of this form, in screen coordinates, is passed so the analysis window can
            // be placed over it.
            int cx = Left + Width / 2;
            int cy = Top + Height / 2;
            VarAC.open_path_analyze(callsign, VarAC.qso_log_band, cx, cy);
        }

        // One SNR chip's text/colors
        // (<= -15 red, <= -10 amber, better green, 9999 the empty grey "–").
        private string snr_chip_text(int value)
        {
            // 9999 is the no-reading value here: it shows a dash instead of a number.
            if (value == 9999)
                return "–";
            return VarAC.format_sn_string(value);
        }

        /// <summary>
        /// Thresholds are checked in order: 9999 gives grey on dark grey, ≤ -15 white on red, ≤ -10
        /// dark ink on amber, and anything higher white on green; for example -15 is red, -14 is
        /// amber and -9 is green.
        /// </summary>
        private Color snr_chip_color(int value, out Color ink)
        {
            ink = Color.White;
            if (value == 9999)
            {
                ink = Color.FromArgb(160, 160, 160);
                return Color.FromArgb(70, 70, 70);
            }
            if (value <= -15)
                return Color.FromArgb(200, 55, 55);
            if (value <= -10)
            {
                ink = Color.FromArgb(45, 30, 8);
                return Color.FromArgb(225, 160, 40);
            }
            return Color.FromArgb(40, 150, 95);
        }

        private Tuple<DateTime, int>[] copy_snr(List<Tuple<DateTime, int>> list)
        {
            // A snapshot taken with ToArray lets later scans run without touching the shared list;
            // if the copy throws, including on a null list, the caller simply sees no points.
            try
            {
                return list.ToArray();
            }
            catch (Exception)
            {
                return new Tuple<DateTime, int>[0];
            }
        }

        private DateTime latest_snr_time(Tuple<DateTime, int>[] points, DateTime than)
        {
            // Scans backwards and uses the last non-null entry by position, then returns the later
            // of that entry's time and than; an array that is empty or all null returns than.
            for (int i = points.Length - 1; i >= 0; i--)
                if (points[i] != null)
                    return (points[i].Item1 > than) ? points[i].Item1 : than;
            return than;
        }

        private List<Tuple<DateTime, int>> snr_since(Tuple<DateTime, int>[] points, DateTime since)
        {
            List<Tuple<DateTime, int>> line = new List<Tuple<DateTime, int>>();
            // Walks backwards from the newest entry and stops at the first entry older than since,
            // skipping null entries; Reverse then restores oldest-first order for drawing.
            for (int i = points.Length - 1; i >= 0; i--)
            {
                if (points[i] == null)
                    continue;
                if (points[i].Item1 < since)
                    break;
                line.Add(points[i]);
            }
            line.Reverse();
            return line;
        }

        private float snr_y(float value, RectangleF area, float low, float high)
        {
            // Maps low..high linearly onto bottom..top of the area; for example, with low -15,
            // high -5 and an area from y 5 to 15, a value of -10 lands at y 10.
            return area.Bottom - (value - low) / (high - low) * area.Height;
        }

        private void draw_snr_line(Graphics g, List<Tuple<DateTime, int>> line, RectangleF area,
            DateTime oldest, DateTime newest, float low, float high, Color c, float k)
        {
            if (line.Count == 0)
                return;
            // Each point's x is its time's fraction of oldest..newest; for example, with a 600 s
            // span, a point 150 s after oldest sits a quarter of the way across.
            double span = (newest - oldest).TotalSeconds;
            PointF[] pts = new PointF[line.Count];
            for (int i = 0; i < line.Count; i++)
            {
                float x = area.Right;
                // With a zero span all points collapse to the right edge, which also avoids
                // dividing by zero.
                if (span > 0.0)
                    x = area.X + (float)((line[i].Item1 - oldest).TotalSeconds / span) * area.Width;
                pts[i] = new PointF(x, snr_y(line[i].Item2, area, low, high));
            }
            // A single point draws no line, only the end dot below.
            if (pts.Length > 1)
            {
                using (Pen p = new Pen(c, 1.4f * k))
                {
                    p.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    g.DrawLines(p, pts);
                }
            }
            // The dot marks the newest reading, the last point in oldest-first order.
            PointF cur = pts[pts.Length - 1];
            float cr = 1.8f * k;
            using (Brush b = new SolidBrush(c))
                g.FillEllipse(b, cur.X - cr, cur.Y - cr, cr * 2f, cr * 2f);
        }

        // The SNR pill's tooltip: the same chips as tooltips (arrows spelled out) and
        // what the graph and the clock beside it do.
        private string snr_tooltip()
        {
            string call = VarAC.connected_to_fullcallsign;
            // Localized strings come from map_text by key with an English fallback, and
            // {{callsign}} is replaced by the full callsign in each one.
            string tip = map_text("tooltip_snr_with", "SNR with {{callsign}}").Replace("{{callsign}}", call);
            VarAC main = get_dashboard();
            if (main != null)
            {
                // The ↓ lines use the his_sn values (last and average) and the ↑ line uses
                // my_sn_last, the same pairing as the chips.
                tip += "\n↓ " + snr_tooltip_value(main.his_sn_last) + "   " + map_text("tooltip_snr_you_hear_now", "how you hear {{callsign}} now").Replace("{{callsign}}", call);
                tip += "\n    " + snr_tooltip_value(main.his_sn_avg) + "   " + map_text("tooltip_snr_you_hear_average", "how you hear {{callsign}} on average").Replace("{{callsign}}", call);
                tip += "\n↑ " + snr_tooltip_value(main.my_sn_last) + "   " + map_text("tooltip_snr_hears_you", "how {{callsign}} hears you").Replace("{{callsign}}", call);
            }
            // With the analyzer feature on, the tooltip explains the graph, the click and the
            // clock; with it off, one line says the graphs are not included.
            if (VarAC.feature_link_performance_analyzer)
            {
                tip += "\n" + map_text("tooltip_snr_graph", "Graph: orange = how you hear them, blue = how they hear you");
                tip += "\n" + map_text("tooltip_snr_click", "Click to open the live SNR graph");
                tip += "\n" + map_text("tooltip_snr_clock", "The clock at the right end: Past SNR (earlier links with this station)");
            }
            else
            {
                tip += "\n" + map_text("tooltip_snr_not_included", "The live and past SNR graphs aren't included in your edition (click for details)");
            }
            return tip;
        }

        private string snr_tooltip_value(int value)
        {
            // The 9999 no-reading value becomes readable text instead of a number with a dB unit.
            if (value == 9999)
                return map_text("tooltip_snr_no_reading", "no reading yet");
            return VarAC.format_sn_string(value) + " dB";
        }

        // Opens the live SNR graph window: a Form21 REALTIME thread, centered over
        // this panel, or brings the open one to the front.
        private void open_live_snr_graph()
        {
            int cx = Left + Width / 2;
            int cy = Top + Height / 2;
            // The flag is set before the thread starts, so a second click while the window is
            // opening focuses the existing window instead of starting another thread.
            if (!VarAC.snr_chart_is_open)
            {
                VarAC.snr_chart_is_open = true;
                // cx and cy are captured now, so the window is placed relative to where this form
                // was when clicked; the form itself is built on the new thread.
                VarAC.snr_chart_form_thread = new System.Threading.Thread(() => VarAC.run_window(delegate ()
                {
                    Form21 form = new Form21(cx - 250, cy - 170, "REALTIME", 0, "", "");
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.TopMost = true;
                    return form;
                }));
                // The window runs its own message loop on this thread, and WinForms requires a
                // single-threaded apartment for that.
                VarAC.snr_chart_form_thread.SetApartmentState(System.Threading.ApartmentState.STA);
                VarAC.snr_chart_form_thread.Start();
                return;
            }
            try
            {
                // Every open form named "Form21" is brought forward, and any exception from
                // enumerating or focusing is ignored.
                foreach (Form f in Application.OpenForms)
                    if (f.Name == "Form21")
                        VarAC.focus_form(f);
            }
            catch (Exception) { }
        }

        // The modem status pill: a link dot plus the live data rate, and on PACTOR the
        // link state word. PACTOR pills additionally carry a panel icon at the right
        // end. Returns the pill's left edge.
        private float draw_modem_chip(Graphics g, Font f, float right, float y, float h, float k, bool compact)
        {
            string text;
            string state_word;
            bool linked;
            bool retrying;
            // The text, the state word and the flags all come from modem_chip_parts, which
            // modem_chip_width also calls, so the width and the drawing agree.
            modem_chip_parts(compact, out text, out state_word, out linked, out retrying);

            SizeF link_size = g.MeasureString(text, f);
            // Width of the panel icon zone on PACTOR pills.
            float hint_w = 0f;
            // PACTOR pills reserve a 26*k zone at the right for the panel icon; other modem types
            // have no zone, so the whole pill is the bar.
            if (VarAC.main_modem_type == "PACTOR")
                hint_w = 26f * k;
            float w = modem_chip_width(g, f, k, compact);
            RectangleF bg = new RectangleF(right - w, y, w, h);
            // The full pill rectangle is kept in modem_chip_rect, separately from the click zones
            // in action_buttons.
            modem_chip_rect = Rectangle.Round(bg);

            RectangleF bar_r = new RectangleF(bg.X, bg.Y, bg.Width - hint_w, bg.Height);
            action_buttons["Modem"] = Rectangle.Round(bar_r);

            bool bar_hover = (action_hover == "Modem");
            // While the tune card is open, the bar keeps its hover shade as if the pointer were
            // over it.
            if (tune_shown)
                bar_hover = true;
            Color fill = Color.FromArgb(22, 255, 255, 255);
            if (bar_hover)
                fill = Color.FromArgb(50, 255, 255, 255);
            // A linked modem switches the fill to a cyan tint, with a stronger tint on hover,
            // replacing the neutral fill.
            if (linked)
            {
                fill = Color.FromArgb(45, 70, 200, 230);
                if (bar_hover)
                    fill = Color.FromArgb(75, 70, 200, 230);
            }
            using (Brush b = new SolidBrush(fill))
                fill_rounded(g, bg, h / 2f, b);

            // The panel zone gets its own fill, clipped to the zone but drawn with the
            // pill's silhouette so its outer corners follow the pill's arc.
            if (hint_w > 0f)
            {
                RectangleF panel_zone = new RectangleF(bg.Right - hint_w, bg.Y, hint_w, bg.Height);
                action_buttons["Panel"] = Rectangle.Round(panel_zone);
                bool panel_hover = (action_hover == "Panel");
                // Color.Empty means no fill: the zone is shaded only on hover or while the panel
                // window is open, and the open state wins with a blue tint.
                Color panel_fill = Color.Empty;
                if (panel_hover)
                    panel_fill = Color.FromArgb(35, 255, 255, 255);
                if (VarAC.pactor_modem_panel_form_is_open)
                {
                    panel_fill = Color.FromArgb(110, 77, 163, 255);
                    if (panel_hover)
                        panel_fill = Color.FromArgb(140, 77, 163, 255);
                }
                if (panel_fill != Color.Empty)
                {
                    // Clipping to the zone while filling the whole pill shape gives the zone the
                    // pill's rounded right end.
                    Region clip_save = g.Clip;
                    g.SetClip(panel_zone, System.Drawing.Drawing2D.CombineMode.Intersect);
                    using (Brush b = new SolidBrush(panel_fill))
                        fill_rounded(g, bg, h / 2f, b);
                    g.Clip = clip_save;
                    clip_save.Dispose();
                }
                using (Pen sep = new Pen(Color.FromArgb(60, 255, 255, 255), 1f))
                    g.DrawLine(sep, panel_zone.X, bg.Y + 5f * k, panel_zone.X, bg.Bottom - 5f * k);
                draw_panel_icon(g, panel_zone, k);
            }

            // The link dot: green while idle, a breathing cyan while linked, amber while
            // retrying.
            float indicator_r = 3.5f * k;
            float ix = bg.X + 11f * k;
            float iy = bg.Y + h / 2f;
            // An offline modem shows a hollow ring, so the dot's color only means something while
            // the modem is live.
            if (!modem_live())
            {
                // Hollow grey ring: no modem.
                using (Pen p = new Pen(Color.FromArgb(140, 200, 200, 200), 1.2f * k))
                    g.DrawEllipse(p, ix - indicator_r, iy - indicator_r, indicator_r * 2, indicator_r * 2);
            }
            else
            {
                Color dot = Color.FromArgb(70, 200, 110);
                int alpha = 255;
                if (linked)
                {
                    dot = Color.FromArgb(70, 200, 230);
                    // Alpha swings between 45 and 255 over a 1.5 s sine period, taken from the
                    // time of day, so each repaint samples the breathing phase.
                    alpha = (int)(150 + 105 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 1.5));
                }
                // Retrying overrides the color to amber but keeps the linked pulse, since retrying
                // is only set together with linked.
                if (retrying)
                    dot = Color.FromArgb(255, 185, 50);
                using (Brush b = new SolidBrush(Color.FromArgb(alpha, dot)))
                    g.FillEllipse(b, ix - indicator_r, iy - indicator_r, indicator_r * 2, indicator_r * 2);
            }

            Color link_color = Color.FromArgb(185, 185, 185);
            if (linked)
                link_color = Color.White;
            // Offline text is greyed last, overriding the linked white.
            if (!modem_live())
                link_color = Color.FromArgb(130, 130, 130);
            using (Brush b = new SolidBrush(link_color))
            {
                g.DrawString(text, f, b, bg.X + modem_status_h * k, bg.Y + (h - link_size.Height) / 2f + 1f);
            }
            if (state_word != "")
            {
                SizeF state_size = g.MeasureString(state_word, f);
                Color state_color = Color.FromArgb(120, 215, 145);
                if (retrying)
                    state_color = Color.FromArgb(255, 185, 50);
                using (Brush b = new SolidBrush(state_color))
                {
                    // The state word is right-aligned 8*k before the panel zone, inside the room
                    // that modem_chip_width reserved for the wider of the two words.
                    g.DrawString(state_word, f, b, bg.Right - hint_w - 8f * k - state_size.Width, bg.Y + (h - state_size.Height) / 2f + 1f);
                }
            }
            return bg.X;
        }

        private void modem_chip_parts(bool compact, out string text, out string state_word, out bool linked, out bool retrying)
        {
            // Defaults describe a live, unlinked modem: the plain label, no state word, and
            // neither flag set.
            text = map_text("modem_pill", "Modem");
            state_word = "";
            linked = false;
            retrying = false;
            // Idle (live but unlinked) keeps the plain "Modem" label; offline says so.
            if (!modem_live())
            {
                text = map_text("modem_pill_offline", "Modem  offline");
                return;
            }
            // A live modem with no station connected keeps the idle label.
            if (!VarAC.connected_to_station)
                return;
            if (VarAC.main_modem_type == "PACTOR")
            {
                int bps = 0;
                int level = 0;
                VarAC.PactorSpeedSNR snr = VarAC.pactor_speed_snr_last;
                if (snr != null)
                    bps = snr.bps;
                // linked is set only after a nonzero rate arrives, so the pill does not claim a
                // link before data has moved.
                if (bps == 0)
                    return;           // No completed exchange yet.
                linked = true;
                level = VarAC.pactor_level_last;
                // Both "ERROR" and "REQUEST" link states count as retrying.
                if (VarAC.pactor_link_status == "ERROR")
                    retrying = true;
                if (VarAC.pactor_link_status == "REQUEST")
                    retrying = true;
                if (compact)
                {
                    text = bps.ToString() + " bps";
                    return;
                }
                // The full text joins the rate, the P level and the SL speed level, for example
                // "1200 bps · P3 · SL5"; compact shows only the rate.
                text = bps.ToString() + " bps · P" + level.ToString() + " · SL" + VarAC.pactor_speed_level_last.ToString();
                state_word = map_text("modem_pill_stable", "Stable");
                if (retrying)
                    state_word = map_text("modem_pill_retrying", "Retrying");
                return;
            }
            // Non-PACTOR modems take the rate and speed level from the dashboard, and a zero rate
            // leaves the pill unlinked.
            VarAC main = get_dashboard();
            if (main == null)
                return;
            if (main.last_speed_bps == 0)
                return;
            linked = true;
            if (compact)
            {
                text = main.last_speed_bps.ToString() + " bps";
                return;
            }
            text = main.last_speed_bps.ToString() + " bps · SL" + main.last_speed_level.ToString();
        }

        private float modem_chip_width(Graphics g, Font f, float k, bool compact)
        {
            string text;
            string state_word;
            bool linked;
            bool retrying;
            modem_chip_parts(compact, out text, out state_word, out linked, out retrying);
            float hint_w = 0f;
            if (VarAC.main_modem_type == "PACTOR")
                hint_w = 26f * k;        // A second zone for the panel icon.
            float w2 = slot_row_px * k + g.MeasureString(text, f).Width + 8f * k + hint_w;
            if (state_word != "")
            {
                // The wider of the two localized state words is reserved, so switching between
                // Stable and Retrying never resizes the pill.
                float word_w = g.MeasureString(map_text("modem_pill_retrying", "Retrying"), f).Width;
                float stable_w = g.MeasureString(map_text("modem_pill_stable", "Stable"), f).Width;
                if (stable_w > word_w)
                    word_w = stable_w;
                w2 += 6f * k + word_w;
            }
            // Slot 0 holds the full width and slot 1 the compact width, each tracked separately.
            int slot = 0;
            if (compact)
                slot = 1;
            if (!VarAC.connected_to_station)
            {
                // Disconnecting resets the held width, so the pill can shrink back to its idle
                // size.
                modem_hold_w[slot] = 0f;
                return w2;
            }
            // While connected the width only grows: if the text shrinks from "1200 bps" to "600
            // bps", the pill keeps the larger width and the row does not jitter.
            if (w2 > modem_hold_w[slot])
                modem_hold_w[slot] = w2;
            return modem_hold_w[slot];
        }

        private void tune_range(VarAC main, out int min, out int max)
        {
            // The default range is -30 to 0; PACTOR replaces it with cluster_db_grace as the
            // minimum and pactor_fska_level_max as the maximum.
            min = -30;
            max = 0;
            if (VarAC.main_modem_type == "PACTOR")
            {
                min = cluster_db_grace;
                max = main.pactor_fska_level_max;
            }
            // If the range is empty or reversed, the maximum is set one above the minimum, so the
            // slider always spans at least one step.
            if (max <= min)
                max = min + 1;
        }

        private int tune_level_now(VarAC main)
        {
            // The current level comes from pactor_fska_level on PACTOR and from
            // vara_alc_drive_level otherwise.
            if (VarAC.main_modem_type == "PACTOR")
                return main.pactor_fska_level;
            return main.vara_alc_drive_level;
        }

        private string tune_level_text(int level)
        {
            // PACTOR levels are shown as plain numbers; other modems get a dB unit.
            if (VarAC.main_modem_type == "PACTOR")
                return level.ToString();
            return level.ToString() + " dB";
        }

        private int tune_level_at(float mouse_x, int min, int max)
        {
            // The pointer's fraction across tune_track is clamped to 0..1 and then rounded to a
            // whole level; for example, with -30..0 and the pointer at 40%, the result is -30 + 12
            // = -18.
            float t = (mouse_x - tune_track.X) / tune_track.Width;
            if (t < 0f)
                t = 0f;
            if (t > 1f)
                t = 1f;
            return min + (int)Math.Round((double)(t * (max - min)));
        }

        // Sends a new tune level to the main window, once per distinct level.
        private void send_tune_level(int level)
        {
            // Repeated calls with the same level, as during a drag, send nothing; open_tune_panel
            // resets tune_sent_level to Int32.MinValue so the first level after opening always
            // goes out.
            if (level == tune_sent_level)
                return;
            tune_sent_level = level;
            tune_last_sent = DateTime.UtcNow;
            VarAC main = get_dashboard();
            if (main == null)
                return;
            try
            {
                // The action is queued onto the dashboard's UI thread with BeginInvoke, and any
                // exception from posting is ignored.
                main.BeginInvoke(new Action(() => main.map_action("TuneLevel|" + level.ToString())));
            }
            catch (Exception) { }
        }

        // Opens the tune card, closing any other open panel first.
        private void open_tune_panel()
        {
            // Only one side panel is open at a time, so each one that is showing is closed before
            // the tune card opens.
            if (notif_shown)
                close_notifications();
            if (log_shown)
                close_log_panel();
            if (services_shown)
                close_services_panel();
            if (cluster_shown)
                close_cluster_panel();
            if (gps_shown)
                close_gps_panel();
            tune_shown = true;
            // Both confirm windows are cleared, so a tap left pending from earlier does not carry
            // over into the new card.
            tune_busy_confirm_until = DateTime.MinValue;
            modem_disconnect_confirm_until = DateTime.MinValue;
            tune_sent_level = Int32.MinValue;
            // The rail is laid out again and the map repainted so that the card and the
            // highlighted modem pill appear at once.
            layout_rail();
            map.Invalidate();
        }

        private void close_tune_panel()
        {
            tune_shown = false;
            // Closing ends any drag in progress and clears tune_rect along with the disconnect
            // confirm window.
            tune_dragging = false;
            modem_disconnect_confirm_until = DateTime.MinValue;
            tune_rect = Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }

        private void tune_button_click()
        {
            VarAC main = get_dashboard();
            if (main == null)
                return;
            if (!modem_live())
                return;
            // Tune transmits, so a busy channel asks for a second tap within 5 s unless
            // the busy state is ignored.
            if (!main.currently_in_tune)
            {
                // The busy check applies only when tune is not already running, so a tap while
                // tuning always passes through.
                bool blocked = false;
                if (!VarAC.freq_not_busy)
                    blocked = true;
                if (main.ignore_freq_busy)
                    blocked = false;
                // The first tap on a busy channel opens a 5 s window and repaints; a second tap
                // inside that window goes through, and a tap after it starts a new window.
                if (blocked && DateTime.UtcNow > tune_busy_confirm_until)
                {
                    tune_busy_confirm_until = DateTime.UtcNow.AddSeconds(5);
                    map.Invalidate();
                    return;
                }
            }
            // Once the tap proceeds, the window is cleared so the next busy tap has to be
            // confirmed again.
            tune_busy_confirm_until = DateTime.MinValue;
            try
            {
                main.BeginInvoke(new Action(() => main.map_action("Tune")));
            }
            catch (Exception) { }
        }
    }
}
