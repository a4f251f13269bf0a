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
        // The slot selector: eleven stops, the calling frequency in the middle (stop 5) and five
        // slots of slot_step Hz either side. The ball shows where the radio is; dragging it or
        // turning the wheel over it moves the radio from slot to slot.

        private const int slot_stops = 11;
        private const int slot_center = 5;

        /// <summary>The calling frequency the radio's frequency is a slot of, 0 when none is near.</summary>
        private long slot_calling_freq()
        {
            if (VarAC.slot_step <= 0) return 0;
            long freq = VarAC.current_freq;
            if (freq <= 0) return 0;
            try
            {
                foreach (long cf in VarAC.gatehring_freqs)
                {
                    long d = freq - cf;
                    if (Math.Abs(d) > (long)VarAC.slot_step * slot_center) continue;
                    if (d % VarAC.slot_step != 0) continue;
                    return cf;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>The slot row shows while the radio sits on a calling frequency or one of its slots.</summary>
        private bool slot_row_shown()
        {
            if (!dashboard_mode) return false;
            if (!modem_live()) return false;
            return slot_calling_freq() != 0;
        }

        /// <summary>The slot row's height, 0 while it isn't shown.</summary>
        private int slot_row_h()
        {
            if (!layout_slot_row) return 0;
            return (int)(slot_row_px * ui_k()) + (int)(4 * ui_k());
        }

        /// <summary>
        /// The ball can be moved when the radio can be tuned and nothing is on the air or
        /// linked.
        /// </summary>
        private bool slot_selector_usable()
        {
            if (!layout_slot_row) return false;
            if (VarAC.connected_to_station) return false;
            if (VarAC.trying_to_connect_station) return false;
            if (VarAC.ptt_is_on) return false;
            if (VarAC.beacon_in_progress) return false;
            if (callout_running()) return false;
            string ct = VarAC.rig_freq_control_type;
            if (string.IsNullOrEmpty(ct) || ct == "NONE" || ct == "DISABLED") return false;
            return true;
        }

        /// <summary>The stop the radio's frequency is on (5 for the calling frequency), -1 off the scale.</summary>
        private int slot_of_freq()
        {
            long cf = slot_calling_freq();
            if (cf == 0) return -1;
            long d = VarAC.current_freq - cf;
            int stop = slot_center + (int)(d / VarAC.slot_step);
            if (stop < 0 || stop >= slot_stops) return -1;
            return stop;
        }

        /// <summary>
        /// The stop the ball belongs on: under the pointer while dragged, the last stop sent
        /// while the radio is still getting there, otherwise the radio's own slot.
        /// </summary>
        private int slot_shown_place()
        {
            if (slot_dragging && slot_view_pos >= 0)
            {
                int p = (int)Math.Round(slot_view_pos);
                if (p < 0) p = 0;
                if (p > slot_stops - 1) p = slot_stops - 1;
                return p;
            }
            if (slot_drag_pending >= 0) return slot_drag_pending;
            if (slot_sent_pos >= 0 && (DateTime.UtcNow - slot_sent_time).TotalSeconds < 3) return slot_sent_pos;
            int f = slot_of_freq();
            if (f < 0) return slot_center;
            return f;
        }

        /// <summary>The stop position (fractional) under an x on the scale.</summary>
        private double slot_pos_at(int x)
        {
            if (slot_scale_spacing <= 0) return slot_center;
            double p = (x - slot_scale_left) / slot_scale_spacing;
            if (p < 0) p = 0;
            if (p > slot_stops - 1) p = slot_stops - 1;
            return p;
        }

        /// <summary>The frequency of a stop.</summary>
        private long slot_freq(int stop)
        {
            long cf = slot_calling_freq();
            if (cf == 0) return 0;
            return cf + (long)(stop - slot_center) * VarAC.slot_step;
        }

        /// <summary>
        /// The ball reached a stop while dragged: the radio is moved there, at most one move per
        /// slot_drag_send_gap; a stop reached sooner waits for slot_tick.
        /// </summary>
        private void slot_drag_reached(int stop)
        {
            if (stop < 0) return;
            if (stop == slot_sent_pos && slot_drag_pending < 0) return;
            if ((DateTime.UtcNow - slot_sent_time).TotalSeconds < slot_drag_send_gap)
            {
                slot_drag_pending = stop;
                return;
            }
            slot_send(stop);
        }

        /// <summary>Asks the main window to move the radio to a stop's frequency.</summary>
        private void slot_send(int stop)
        {
            slot_drag_pending = -1;
            long freq = slot_freq(stop);
            if (freq <= 0) return;
            slot_sent_pos = stop;
            slot_sent_time = DateTime.UtcNow;
            if (freq == VarAC.current_freq) return;
            VarAC main = get_dashboard();
            if (main == null) return;
            try
            {
                main.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        VarAC.change_freq(freq, false, false);
                    }
                    catch (Exception ex)
                    {
                        VarAC.write_log("Error: the map could not move the radio to " + freq.ToString() + ": " + ex.Message);
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>One wheel notch over the row: one slot up or down.</summary>
        private void slot_wheel_step(int direction)
        {
            if (!slot_selector_usable()) return;
            int stop = slot_shown_place() + direction;
            if (stop < 0) stop = 0;
            if (stop > slot_stops - 1) stop = slot_stops - 1;
            slot_send(stop);
            slot_glide_to = stop;
            slot_view_last_step = DateTime.UtcNow;
            invalidate_rail();
        }

        /// <summary>True while the ball moves, so the timer runs fast.</summary>
        private bool slot_animating()
        {
            if (slot_dragging) return true;
            if (slot_glide_to >= 0) return true;
            if (slot_drag_pending >= 0) return true;
            return false;
        }

        /// <summary>
        /// Sends a stop that waited for the gap, glides the ball to where it belongs, and follows
        /// the radio when its frequency changes by other means.
        /// </summary>
        private void slot_tick()
        {
            if (!layout_slot_row)
            {
                slot_view_pos = -1;
                slot_glide_to = -1;
                slot_drag_pending = -1;
                slot_dragging = false;
                return;
            }
            if (slot_drag_pending >= 0 && (DateTime.UtcNow - slot_sent_time).TotalSeconds >= slot_drag_send_gap)
            {
                slot_send(slot_drag_pending);
            }
            if (slot_dragging) return;
            int target = slot_shown_place();
            if (slot_view_pos < 0)
            {
                slot_view_pos = target;
                slot_glide_to = -1;
                invalidate_rail();
                return;
            }
            if (slot_glide_to < 0 && Math.Abs(slot_view_pos - target) > 0.001) slot_glide_to = target;
            if (slot_glide_to >= 0)
            {
                double dt = (DateTime.UtcNow - slot_view_last_step).TotalSeconds;
                if (dt > 0.1) dt = 0.1;
                slot_view_last_step = DateTime.UtcNow;
                double gap = slot_glide_to - slot_view_pos;
                double step = gap * Math.Min(1.0, dt * 12.0);
                if (Math.Abs(step) < dt * 2.0) step = Math.Sign(gap) * Math.Min(Math.Abs(gap), dt * 2.0);
                slot_view_pos += step;
                if (Math.Abs(slot_glide_to - slot_view_pos) < 0.01)
                {
                    slot_view_pos = slot_glide_to;
                    slot_glide_to = -1;
                }
                invalidate_rail();
            }
            else
            {
                slot_view_last_step = DateTime.UtcNow;
            }
        }

        /// <summary>The tooltip of a stop: its slot and frequency, or the calling frequency.</summary>
        private string slot_tooltip(string key)
        {
            if (!key.StartsWith("SlotPos|")) return "";
            int stop;
            if (!int.TryParse(key.Substring("SlotPos|".Length), out stop)) return "";
            long freq = slot_freq(stop);
            string f = freq > 0 ? VarAC.convert_freq_long_to_string(freq) : "";
            string tip;
            if (stop == slot_center) tip = map_text("tooltip_slot_calling", "The calling frequency {{frequency}}").Replace("{{frequency}}", f);
            else
            {
                int n = stop - slot_center;
                string name = (n > 0 ? "+" : "") + n.ToString();
                tip = map_text("tooltip_slot", "Slot {{slot}}: {{frequency}}").Replace("{{slot}}", name).Replace("{{frequency}}", f);
            }
            if (slot_selector_usable()) tip += "\n" + map_text("tooltip_slot_drag", "Drag the ball or turn the wheel to move the radio");
            return tip;
        }

        /// <summary>
        /// The slot row under the frequency: a scale of eleven stops with the calling frequency
        /// marked in the middle and the ball where the radio is.
        /// </summary>
        private void draw_slot_row(Graphics g, float x, float y, float right_x)
        {
            float k = ui_k();
            float h = slot_row_px * k;
            slot_row_rect = Rectangle.Round(new RectangleF(x - 4, y, right_x - x + 8, h));
            bool usable = slot_selector_usable();
            using (Font lf = make_font("Arial", 7f, FontStyle.Bold))
            {
                string label = map_text("slot_label", "SLOT");
                SizeF ls = g.MeasureString(label, lf);
                g.DrawString(label, lf, Brushes.Gray, x, y + (h - ls.Height) / 2f);
                float left = x + ls.Width + 10f * k;
                float right = right_x - 8f * k;
                slot_scale_spacing = (right - left) / (slot_stops - 1);
                slot_scale_left = left;
                float cy = y + h / 2f;
                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush track = new SolidBrush(Color.FromArgb(69, 74, 80)))
                {
                    fill_rounded(g, new RectangleF(left, cy - 1.5f * k, right - left, 3f * k), 1.5f * k, track);
                }
                using (Pen tick = new Pen(Color.FromArgb(120, 120, 120), 1f * k))
                using (Pen cf_tick = new Pen(Color.FromArgb(200, 235, 175, 60), 1.6f * k))
                {
                    for (int i = 0; i < slot_stops; i++)
                    {
                        float tx = left + i * slot_scale_spacing;
                        if (i == slot_center) g.DrawLine(cf_tick, tx, cy - 6f * k, tx, cy + 6f * k);
                        else g.DrawLine(tick, tx, cy - 3f * k, tx, cy + 3f * k);
                        RectangleF hit = new RectangleF(tx - slot_scale_spacing / 2f, y, slot_scale_spacing, h);
                        slot_row_hits.Add(new KeyValuePair<string, Rectangle>("SlotPos|" + i.ToString(), Rectangle.Round(hit)));
                    }
                }
                double pos = slot_view_pos >= 0 ? slot_view_pos : slot_shown_place();
                float bx = left + (float)(pos * slot_scale_spacing);
                float br = (slot_dragging ? 7f : 6f) * k;
                Color ball = usable ? Color.FromArgb(77, 163, 255) : Color.FromArgb(140, 140, 140);
                if (VarAC.waiting_on_slot) ball = Color.Orange;
                using (Brush bb = new SolidBrush(ball))
                using (Pen be = new Pen(Color.FromArgb(200, 255, 255, 255), 1.2f * k))
                {
                    g.FillEllipse(bb, bx - br, cy - br, br * 2f, br * 2f);
                    g.DrawEllipse(be, bx - br, cy - br, br * 2f, br * 2f);
                }
                g.SmoothingMode = old;
            }
        }
    }
}
