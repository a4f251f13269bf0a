/*
 * Loads the map's station and alert history for a chosen time range, filters it for drawing and
 * listing, and runs a time slider shown as a header chip with a drop-down panel. Picking a range
 * in combobox_map_hours triggers the selection handler, which either reuses a matching background
 * preload or reads the range on the UI thread. time_tick runs the rest of the slider. It opens and
 * closes the panel, adopts finished preloads, glides time_pos to a clicked stop and commits it by
 * setting the combo item, which re-enters the handler. The time_preload_* fields are shared with a
 * background thread and are read and written only under time_preload_lock. draw_time_chip must run
 * before draw_time_panel in a paint, because the panel is placed from time_chip_rect.
 * stations_to_draw fades stations in and out of the visible set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq.Expressions;


namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// A null sender marks a refresh made from code. Such a refresh does not save the range,
        /// never takes the preload, and is the only case that computes ripples. A non-null sender
        /// comes from the user or from commit_time_stop setting the combo item.
        /// </summary>
        private void combobox_map_hours_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem item = combobox_map_hours.SelectedItem as ComboBoxItem;
            if (item == null)
            {
                return;
            }
            int minutes = item.Value;
            // Saves the chosen range to the "MapHours" setting, but only for a selection that came
            // through the combo itself.
            if (sender != null)
            {
                MyIni.Write("MapHours", minutes.ToString(), "OTHER");
            }
            label_loading.Visible = true;
            // Refresh paints the label at once, because the reads below block the UI thread until
            // they return.
            label_loading.Refresh();
            // A finished preload for the same range is used as it is.
            map_data[] old_arr = all_data_arr;
            map_data[] loaded_arr = null;
            Dictionary<string, List<map_alert>> loaded_alerts = null;
            // Every preload is cleared here, used or not, so time_tick cannot adopt it later. For
            // example, with 720 minutes preloaded and 60 picked, the preload is dropped and 60
            // minutes are read directly.
            lock (time_preload_lock)
            {
                if (sender != null && time_preload_minutes == minutes)
                {
                    loaded_arr = time_preload_data;
                    loaded_alerts = time_preload_alerts;
                }
                time_preload_data = null;
                time_preload_alerts = null;
                time_preload_ready = false;
            }
            if (loaded_arr != null)
            {
                all_data_arr = loaded_arr;
                alerts = loaded_alerts;
                // The preload thread can store stations with null alerts when the alerts read
                // throws after the stations read succeeded, so the alerts are fetched again here.
                if (alerts == null)
                {
                    alerts = VarAC.map_get_alerts(minutes);
                }
            }
            else
            {
                all_data_arr = VarAC.map_get_stations_data(minutes);
                alerts = VarAC.map_get_alerts(minutes);
            }
            loaded_minutes = minutes;
            // The slider snaps to the picked stop only while it is not being dragged or gliding.
            // If minutes is not in time_stops, IndexOf gives -1, which turns the slider off:
            // time_cutoff stops filtering and both time_tick and draw_time_chip return early.
            if (!time_dragging && time_glide_to < 0)
            {
                time_pos = Array.IndexOf(time_stops, minutes);
            }
            // In dashboard mode each load also polls relay notifications and held vmail, and
            // stamps the poll time.
            if (dashboard_mode)
            {
                relay_from = VarAC.map_get_relay_notifications();
                held_for = VarAC.map_get_vmail_held_for();
                relay_last_poll = DateTime.UtcNow;
                check_held_vmail_on_air();
            }
            me_local = new map_me(VarAC.myfullcallsign, VarAC.mylocator);
            // Removes a callsign from new_station_known when the new data has a QSO from it and
            // its flag is true. Entries flagged false stay.
            if (dashboard_mode)
            {
                foreach (map_data d in all_data_arr)
                {
                    bool known;
                    if (d.type == "QSO" && new_station_known.TryGetValue(d.callsign, out known))
                    {
                        if (known)
                        {
                            new_station_known.Remove(d.callsign);
                        }
                    }
                }
            }
            read_cluster_instances();
            bool sel_ok = false;
            // While the instance picker is open on combobox_instance, the instance list is not
            // rebuilt underneath it.
            if (pick_shown && pick_combo == combobox_instance)
            {
                sel_ok = true;
            }
            if (!sel_ok)
            {
                fill_instance_list();
            }

            label_loading.Visible = false;
            label_loading.Refresh();
            last_refresh = DateTime.UtcNow;
            // Only a refresh without a sender ripples new and updated stations.
            if (sender == null && old_arr != null)
            {
                // Maps each callsign to its newest time in the previous data. A callsign missing
                // from this map counts as new. One whose newest time moved forward, for example
                // from 10:00 to 10:05, counts as updated. Either case restarts its ripple at the
                // current time. The local station is skipped.
                Dictionary<string, DateTime> old_latest = old_arr.GroupBy(d => d.callsign)
                    .ToDictionary(g => g.Key, g => g.Max(d => d.time));
                foreach (var g in all_data_arr.GroupBy(d => d.callsign))
                {
                    if (g.Key == me_local.callsign)
                    {
                        continue;
                    }
                    DateTime old_time;
                    bool new_seen = !old_latest.TryGetValue(g.Key, out old_time);
                    bool updated = !new_seen && g.Max(d => d.time) > old_time;
                    if (new_seen || updated)
                    {
                        ripples[g.Key] = DateTime.UtcNow;
                    }
                }
            }
            // Repaints the map with the new data and ripples.
            map.Invalidate();
        }

        /// <summary>
        /// Any type other than Beacon, CQ and Broadcast follows the QSO checkbox, including types
        /// this switch does not name.
        /// </summary>
        private bool type_visible(string type)
        {
            switch (type)
            {
                case "Beacon": return checkbox_beacons.Checked;
                case "CQ": return checkbox_cq.Checked;
                case "Broadcast": return checkbox_broadcast.Checked;
                default: return checkbox_qso.Checked;
            }
        }

        /// <summary>
        /// Saves all four checkboxes on every change, so one handler can serve each of them.
        /// Nothing is reloaded, because the filter is applied when the map paints.
        /// </summary>
        private void checkbox_type_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapBeacons", checkbox_beacons.Checked ? "ON" : "OFF", "OTHER");
            MyIni.Write("MapCQ", checkbox_cq.Checked ? "ON" : "OFF", "OTHER");
            MyIni.Write("MapBroadcast", checkbox_broadcast.Checked ? "ON" : "OFF", "OTHER");
            MyIni.Write("MapQSO", checkbox_qso.Checked ? "ON" : "OFF", "OTHER");
            map.Invalidate();
        }

        // One station per callsign, for entries with a locator.
        private List<IGrouping<string, map_data>> visible_stations()
        {
            return stations_shown(true);
        }

        // Every station the filters show, whether or not it is on the map.
        private List<IGrouping<string, map_data>> listed_stations()
        {
            return stations_shown(false);
        }

        /// <summary>
        /// Returns an empty list before any data has loaded. Each returned group holds every
        /// matching entry for one callsign. The entries are filtered by the time window, by
        /// own-entry hiding, by type, and by band, where "All" passes every band. For instance, a
        /// selected value of 0 means every instance, and entries with instance 0 pass any instance
        /// choice.
        /// </summary>
        private List<IGrouping<string, map_data>> stations_shown(bool on_map)
        {
            if (all_data_arr == null)
            {
                return new List<IGrouping<string, map_data>>();
            }
            string band = combobox_band.Text;
            // With no ComboBoxItem selected, inst is 0, so no instance filter is applied.
            int inst = (combobox_instance.SelectedItem as ComboBoxItem)?.Value ?? 0;
            // MinValue when the slider is off, so no entry is cut by time.
            DateTime since = time_cutoff();
            IEnumerable<map_data> shown = all_data_arr
                .Where(d => d.time >= since)
                .Where(d => !own_entry_hidden(d))
                .Where(d => type_visible(d.type)
                    && (band == "All" || d.band == band)
                    && (inst == 0 || d.instance == 0 || d.instance == inst));
            if (on_map)
            {
                shown = shown.Where(d => d.locator != "");
            }
            else
            {
                // The list leaves out activity from before it was cleared.
                shown = shown.Where(d => d.time > activity_cleared_since);
            }
            // With the emcomm-only filter on, a callsign is kept when any one of its entries is
            // emcomm.
            List<IGrouping<string, map_data>> groups = shown.GroupBy(d => d.callsign).ToList();
            if (!emcomm_only_filter())
            {
                return groups;
            }
            return groups.Where(s => s.Any(d => d.emcomm)).ToList();
        }

        #region Time travel

        /// <summary>
        /// Interpolates between the two stops either side of time_pos on a log scale, so the window
        /// grows evenly in ratio rather than in minutes. For example, with stops of 60 and 240 and
        /// a position halfway between them, the result is exp((ln 60 + ln 240) / 2) = 120.
        /// Positions are clamped to the stop range, and every stop must be positive for Math.Log.
        /// </summary>
        private double time_window_minutes()
        {
            double pos = time_pos;
            if (pos < 0)
            {
                pos = 0;
            }
            if (pos > time_stops.Length - 1)
            {
                pos = time_stops.Length - 1;
            }
            int lo = (int)Math.Floor(pos);
            if (lo >= time_stops.Length - 1)
            {
                return time_stops[time_stops.Length - 1];
            }
            double f = pos - lo;
            double log_lo = Math.Log(time_stops[lo]);
            double log_hi = Math.Log(time_stops[lo + 1]);
            return Math.Exp(log_lo + (log_hi - log_lo) * f);
        }

        /// <summary>
        /// A negative time_pos means the slider is off, and MinValue then lets every entry through.
        /// </summary>
        private DateTime time_cutoff()
        {
            if (time_pos < 0)
            {
                return DateTime.MinValue;
            }
            return DateTime.UtcNow.AddMinutes(-time_window_minutes());
        }

        // True while the value is dragged or gliding to a stop.
        private bool time_moving()
        {
            if (time_dragging)
            {
                return true;
            }
            if (time_glide_to >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Math.Round here rounds halves to the even integer, so 2.5 gives stop 2 and 3.5 gives
        /// stop 4. The result is clamped to a valid index.
        /// </summary>
        private int time_nearest_stop()
        {
            int s = (int)Math.Round(time_pos);
            if (s < 0)
            {
                s = 0;
            }
            if (s > time_stops.Length - 1)
            {
                s = time_stops.Length - 1;
            }
            return s;
        }

        /// <summary>
        /// Maps a pointer x across time_track onto 0..Length-1. For example, with the track at X
        /// 100, width 300 and five stops, x 250 gives 150 / 300 * 4 = 2. When the panel is not
        /// drawn, time_track is empty, so the current position is returned.
        /// </summary>
        private double time_pos_at(float mouse_x)
        {
            if (time_track.Width <= 0)
            {
                return time_pos;
            }
            double p = (mouse_x - time_track.X) / time_track.Width * (time_stops.Length - 1);
            if (p < 0)
            {
                p = 0;
            }
            if (p > time_stops.Length - 1)
            {
                p = time_stops.Length - 1;
            }
            return p;
        }

        // Animates the panel, runs a finished preload, and glides the time value.
        private void time_tick()
        {
            if (time_pos < 0)
            {
                return;
            }
            Point mp = map.PointToClient(Control.MousePosition);
            // The widget keeps focus while the pointer is anywhere over it.
            if (time_area_contains(mp))
            {
                time_panel_wanted = true;
                time_left_since = DateTime.MinValue;
            }
            else if (time_panel_wanted)
            {
                // time_left_since holds MinValue while the pointer is inside and is stamped when
                // it leaves. The panel closes once the pointer has been away for 0.35 s and the
                // value is no longer moving.
                if (time_left_since == DateTime.MinValue)
                {
                    time_left_since = DateTime.UtcNow;
                }
                bool close_it = false;
                if ((DateTime.UtcNow - time_left_since).TotalSeconds >= 0.35)
                {
                    close_it = true;
                }
                if (time_moving())
                {
                    close_it = false;
                }
                if (close_it)
                {
                    time_panel_wanted = false;
                }
            }
            // The step is capped at 0.1 s so a long pause between calls cannot jump the animation.
            // Dividing by slot_drag_send_gap makes a full open or close take that many seconds of
            // calls.
            double adt = (DateTime.UtcNow - time_panel_last_step).TotalSeconds;
            if (adt > 0.1)
            {
                adt = 0.1;
            }
            time_panel_last_step = DateTime.UtcNow;
            float panel_step = (float)(adt / slot_drag_send_gap);
            if (time_panel_wanted)
            {
                if (time_panel_open < 1f)
                {
                    time_panel_open += panel_step;
                    if (time_panel_open > 1f)
                    {
                        time_panel_open = 1f;
                    }
                    map.Invalidate();
                }
            }
            else if (time_panel_open > 0f)
            {
                time_panel_open -= panel_step;
                if (time_panel_open < 0f)
                {
                    time_panel_open = 0f;
                }
                map.Invalidate();
            }
            // A finished load is picked up once here, not only on stop changes
            map_data[] loaded_arr = null;
            Dictionary<string, List<map_alert>> loaded_alerts = null;
            int loaded_min = 0;
            // Clearing the ready flag under the lock means each finished load is considered only
            // once. Its data stays in time_preload_data, so the selection handler can still reuse
            // it when the same range is committed.
            lock (time_preload_lock)
            {
                if (time_preload_ready)
                {
                    loaded_arr = time_preload_data;
                    loaded_alerts = time_preload_alerts;
                    loaded_min = time_preload_minutes;
                    time_preload_ready = false;
                }
            }
            if (loaded_arr != null)
            {
                // A load is adopted only if it reaches further back than the range on screen and
                // the slider is still moving. After a stop is committed, the selection handler
                // loads the range instead.
                bool wanted = true;
                if (loaded_min <= loaded_minutes)
                {
                    wanted = false;
                }
                if (!time_moving())
                {
                    wanted = false;
                }
                if (wanted)
                {
                    all_data_arr = loaded_arr;
                    if (loaded_alerts != null)
                    {
                        alerts = loaded_alerts;
                    }
                    loaded_minutes = loaded_min;
                    map.Invalidate();
                }
            }
            // The value eases into the stop a click sent it to.
            if (time_glide_to >= 0 && !time_dragging)
            {
                double gdt = (DateTime.UtcNow - time_last_step).TotalSeconds;
                if (gdt > 0.1)
                {
                    gdt = 0.1;
                }
                time_last_step = DateTime.UtcNow;
                // Eases out: each call covers gdt * 12 of the remaining distance, capped at all of
                // it. At 0.05 s per call that is 60% of the gap.
                double gstep = (time_glide_to - time_pos) * Math.Min(1, gdt * 12.0);
                // Never smaller than two stops' worth a second, so it lands.
                double min_step = gdt * 2.0;
                if (Math.Abs(gstep) < min_step)
                {
                    if (time_glide_to > time_pos)
                    {
                        gstep = min_step;
                    }
                    else
                    {
                        gstep = -min_step;
                    }
                }
                time_pos += gstep;
                bool landed = false;
                // Counts as landed within 0.005 of the target, or when a step overshoots it in
                // either direction.
                if (Math.Abs(time_glide_to - time_pos) < 0.005)
                {
                    landed = true;
                }
                if (gstep > 0.0 && time_pos > time_glide_to)
                {
                    landed = true;
                }
                if (gstep < 0.0 && time_pos < time_glide_to)
                {
                    landed = true;
                }
                if (landed)
                {
                    // time_glide_to always holds a whole stop set by glide_time_to, so the cast
                    // loses nothing. Committing sets the combo item, which loads that range.
                    int glide_stop = (int)time_glide_to;
                    time_pos = glide_stop;
                    time_glide_to = -1;
                    commit_time_stop(glide_stop);
                }
                map.Invalidate();
            }
            // While the window shown is wider than the data loaded, the next stop up is fetched
            // early. Ceiling of time_pos - 0.0001 turns 2.3 into 3 but keeps an exact 3.0 at 3
            // instead of asking for 4.
            if (time_moving() && time_window_minutes() > loaded_minutes)
            {
                int next_stop = (int)Math.Ceiling(time_pos - 0.0001);
                start_time_preload(next_stop);
            }
        }

        // Loads a longer range in the background before the value reaches it.
        private void start_time_preload(int stop)
        {
            if (stop < 0)
            {
                return;
            }
            if (stop > time_stops.Length - 1)
            {
                stop = time_stops.Length - 1;
            }
            int minutes = time_stops[stop];
            if (minutes <= loaded_minutes)
            {
                return;
            }
            lock (time_preload_lock)
            {
                if (time_preload_running)
                {
                    return;
                }
                // An earlier load that already ran reaching this stop.
                if (time_preload_ready && time_preload_minutes >= minutes)
                {
                    return;
                }
                // Data consumed by time_tick but not adopted still counts as held.
                if (time_preload_data != null && time_preload_minutes >= minutes)
                {
                    return;
                }
                time_preload_running = true;
                time_preload_minutes = minutes;
            }
            // Plain Thread so the reads genuinely run off the UI thread
            var t = new Thread(() =>
            {
                map_data[] arr = null;
                Dictionary<string, List<map_alert>> alrt = null;
                // A failed read is only logged. arr then stays null, nothing is stored, and
                // clearing the running flag lets a later tick try again.
                try
                {
                    arr = VarAC.map_get_stations_data(minutes);
                    alrt = VarAC.map_get_alerts(minutes);
                }
                catch (Exception ex)
                {
                    VarAC.write_log($"Error: the map couldn't load {minutes} minutes of history: " + ex.Message);
                }
                lock (time_preload_lock)
                {
                    time_preload_running = false;
                    // A newer preload may have replaced this minute value.
                    if (arr != null && time_preload_minutes == minutes)
                    {
                        time_preload_data = arr;
                        time_preload_alerts = alrt;
                        time_preload_ready = true;
                    }
                }
            });
            // A background thread does not keep the process alive at exit.
            t.IsBackground = true;
            t.Name = "Map history load";
            t.Start();
        }

        /// <summary>
        /// An index outside time_stops does nothing. Otherwise it looks for the combo item whose
        /// minutes match the stop. Setting SelectedItem raises SelectedIndexChanged with the combo
        /// as sender, so the choice is saved and a matching preload is reused. If no item matches,
        /// nothing is loaded.
        /// </summary>
        private void commit_time_stop(int stop)
        {
            if (stop < 0)
            {
                return;
            }
            if (stop > time_stops.Length - 1)
            {
                return;
            }
            foreach (ComboBoxItem it in combobox_map_hours.Items)
            {
                if (it.Value == time_stops[stop])
                {
                    if (combobox_map_hours.SelectedItem != it)
                    {
                        // Fires the handler, which loads the range
                        combobox_map_hours.SelectedItem = it;
                    }
                    break;
                }
            }
            map.Invalidate();
        }

        // Sets the stop the time value glides to.
        private void glide_time_to(int stop)
        {
            if (stop < 0)
            {
                stop = 0;
            }
            if (stop > time_stops.Length - 1)
            {
                stop = time_stops.Length - 1;
            }
            time_glide_to = stop;
            time_last_step = DateTime.UtcNow;
            map.Invalidate();
        }

        /// <summary>
        /// Built through zoom_font on every read.
        /// </summary>
        private Font time_label_font { get { return zoom_font("Arial", 7.5f, FontStyle.Regular); } }

        // The tag sits in the header after the panel, logo or clock, if there is room.
        private void draw_time_chip(Graphics g)
        {
            time_chip_rect = Rectangle.Empty;
            if (time_pos < 0)
            {
                return;
            }
            float k = ui_k();
            // Width of the biggest slot, so the tag never keeps changing size.
            if (time_value_dpi != this.DeviceDpi)
            {
                time_value_w = 0f;
                foreach (string text in time_stop_texts)
                {
                    float w = g.MeasureString(text, pick_font).Width;
                    if (w > time_value_w)
                    {
                        time_value_w = w;
                    }
                }
                time_value_dpi = this.DeviceDpi;
            }
            float caption_w = g.MeasureString(map_text("time_chip_showing_last", "Showing last"), notif_small_font).Width;
            // The chip follows the panel, logo or clock, and the later one drawn of these wins:
            // the clock over the logo, the logo over the panel.
            float x = panel_rect.Right + 8;
            if (!logo_rect.IsEmpty)
            {
                x = logo_rect.Right + 8;
            }
            if (!clock_rect.IsEmpty)
            {
                x = clock_rect.Right + 8;
            }
            // The right limit is the rail or the bell, whichever is further left, in dashboard
            // mode, and otherwise the live box.
            float right_edge = map.Width - 8;
            if (dashboard_mode)
            {
                right_edge = rail_rect.X - 8;
                if (!notif_bell_rect.IsEmpty && notif_bell_rect.X - 8 < right_edge)
                {
                    right_edge = notif_bell_rect.X - 8;
                }
            }
            else if (!live_box_rect.IsEmpty)
            {
                right_edge = live_box_rect.X - 8;
            }
            float h = header_h;
            float clock_box = 14f * k;
            // The caption is dropped when the tag doesn't fit; without room even then, no tag.
            bool with_caption = true;
            // Sum of the margins, clock, gap, caption and value. With k = 1, a 70 px caption and a
            // 40 px value this gives 9 + 14 + 6 + 70 + 4 + 40 + 9 = 152, or 78 without the
            // caption.
            float w2 = 9f * k + clock_box + 6f * k + caption_w + 4f * k + time_value_w + 9f * k;
            if (x + w2 > right_edge)
            {
                with_caption = false;
                w2 = 9f * k + clock_box + 6f * k + time_value_w + 9f * k;
            }
            if (x + w2 > right_edge)
            {
                return;
            }
            RectangleF box = new RectangleF(x, panel_rect.Y, w2, h);
            time_chip_rect = Rectangle.Round(box);
            var old_sm = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
            {
                fill_rounded(g, box, 8f, b);
            }
            // A light overlay marks the chip while the panel is open at all.
            if (time_panel_open > 0f)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
                {
                    fill_rounded(g, box, 8f, b);
                }
            }
            bool loading = false;
            // The flag is read under the lock because the load thread writes it.
            lock (time_preload_lock)
            {
                loading = time_preload_running;
            }
            Color clock_color = Color.FromArgb(185, 185, 185);
            if (loading)
            {
                // While a load runs, the clock's alpha swings between 25 and 255 on a sine with a
                // period of fit_seconds.
                int al = (int)(140 + 115 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / fit_seconds));
                clock_color = Color.FromArgb(al, 77, 163, 255);
            }
            float clock_cx = box.X + 9f * k + clock_box / 2f;
            float clock_cy = box.Y + h / 2f;
            using (Pen p = new Pen(clock_color, 1.4f * k))
            using (Brush fb = new SolidBrush(clock_color))
            {
                p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                float clock_r = 6f * k;
                // A clock face with an arrow head on its rim and two hands.
                g.DrawArc(p, clock_cx - clock_r, clock_cy - clock_r, clock_r * 2f, clock_r * 2f, 200f, 300f);
                float tip_cx = clock_cx - clock_r * 0.94f;
                float tip_cy = clock_cy - clock_r * 0.34f;
                g.FillPolygon(fb, new PointF[] { new PointF(tip_cx - 2.5f * k, tip_cy - 2.5f * k), new PointF(tip_cx + 2.5f * k, tip_cy - 1.0f * k), new PointF(tip_cx - 0.5f * k, tip_cy + 2.5f * k) });
                g.DrawLine(p, clock_cx, clock_cy, clock_cx, clock_cy - clock_r * 0.55f);
                g.DrawLine(p, clock_cx, clock_cy, clock_cx + clock_r * 0.4f, clock_cy + clock_r * 0.25f);
            }
            using (StringFormat sf = new StringFormat())
            using (Brush small_b = new SolidBrush(Color.FromArgb(160, 160, 160)))
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                float tx = box.X + 9f * k + clock_box + 6f * k;
                if (with_caption)
                {
                    g.DrawString(map_text("time_chip_showing_last", "Showing last"), notif_small_font, small_b, new RectangleF(tx, box.Y + 1, caption_w + 2, h), sf);
                    tx += caption_w + 4f * k;
                }
                // Shows the nearest stop, so during a drag or glide the text changes at the
                // halfway point between stops.
                g.DrawString(time_stop_texts[time_nearest_stop()], pick_font, Brushes.White, new RectangleF(tx, box.Y, time_value_w + 2, h), sf);
            }
            g.SmoothingMode = old_sm;
        }

        // Grows down under the chip while the pointer is over it, each label under its own stop.
        private void draw_time_panel(Graphics g)
        {
            time_panel_rect = Rectangle.Empty;
            time_track = RectangleF.Empty;
            if (time_chip_rect.IsEmpty) { return; };
            if (time_panel_open <= 0f) { return; }
            float k = ui_k();
            float label_h = g.MeasureString("1y", time_label_font).Height + 2f * k;
            float wide = 340f * k;
            if (wide < time_chip_rect.Width)
            {
                wide = time_chip_rect.Width;
            }
            float tall = 12f * k + 18f * k + 4f * k + label_h + 8f * k;
            float x = time_chip_rect.X;
            if (x + wide > map.Width - 8)
            {
                x = map.Width - 8 - wide;
            }
            if (x < 8)
            {
                x = 8;
            }
            float picked_y = time_chip_rect.Bottom + 4f * k;
            // Hit test on its final place, also while it's growing or shrinking.
            RectangleF picked_box = new RectangleF(x, picked_y, wide, tall);
            // The hit rectangle is the final place, while the drawn box slides up by (1 -
            // smooth_step(open)) of its height plus the gap. At open 0 it sits wholly above the
            // clip and is not seen.
            time_panel_rect = Rectangle.Round(picked_box);
            float s = smooth_step(time_panel_open);
            float open_y = picked_y - (1f - s) * (tall + 4f * k);
            RectangleF box = new RectangleF(x, open_y, wide, tall);
            float pad = 14f * k;
            float track_y = open_y + 12f * k + 9f * k;
            float track_l = x + pad + 6f * k;
            float track_r = x + wide - pad - 6f * k;
            // The hit strip is 18 * k tall, centred on the track line, and time_pos_at maps
            // pointer x across it.
            time_track = new RectangleF(track_l, track_y - 9f * k, track_r - track_l, 18f * k);
            // One span per gap between stops. The knob sits at time_pos * span, so a fractional
            // position lands between ticks.
            float span = (track_r - track_l) / (time_stops.Length - 1);
            float knob_x = track_l + (float)(time_pos * span);
            var old_sm = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The panel grows down from the chip, so it's clipped to end
            // there and ride behind it rather than drop over the tag.
            var clip = g.Clip;
            // The clip is intersected with the panel's final area and restored at the end, so a
            // half-open panel never draws over the chip.
            g.SetClip(new RectangleF(x - 2, picked_y, wide + 4, tall + 2), System.Drawing.Drawing2D.CombineMode.Intersect);
            using (Brush picked_b = new SolidBrush(Color.FromArgb(235, 20, emoji_recent_max, 28)))
            using (Pen picked_p = new Pen(Color.FromArgb(60, 255, 255, 255)))
            using (StringFormat sfc = new StringFormat())
            {
                sfc.Alignment = StringAlignment.Center;
                sfc.LineAlignment = StringAlignment.Near;
                sfc.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                fill_rounded(g, box, 10f * k, picked_b);
                draw_rounded(g, box, 10f * k, picked_p);
                using (Brush track_b = new SolidBrush(Color.FromArgb(69, 74, 80)))
                using (Brush knob_b = new SolidBrush(Color.FromArgb(77, 163, 255)))
                using (Pen tick_p = new Pen(Color.FromArgb(120, 120, 120), 1f * k))
                {
                    fill_rounded(g, new RectangleF(track_l, track_y - 1.5f * k, track_r - track_l, 3f * k), 1.5f * k, track_b);
                    if (knob_x > track_l)
                    {
                        fill_rounded(g, new RectangleF(track_l, track_y - 1.5f * k, knob_x - track_l, 3f * k), 1.5f * k, knob_b);
                    }
                    for (int i = 0; i < time_stops.Length; i++)
                    {
                        float tx = track_l + i * span;
                        g.DrawLine(tick_p, tx, track_y + 4f * k, tx, track_y + 7f * k);
                    }
                }
                using (Brush label_b = new SolidBrush(Color.FromArgb(138, 144, 151)))
                {
                    for (int i = 0; i < time_label_stops.Length; i++)
                    {
                        // Labels go only at the stops listed in time_label_stops and are pushed
                        // back inside the box, 4 * k from either side.
                        float tx = track_l + time_label_stops[i] * span;
                        float w = g.MeasureString(time_label_texts[i], time_label_font).Width;
                        RectangleF lab = new RectangleF(tx - w / 2f, track_y + 9f * k, w, label_h);
                        if (lab.X < x + 4f * k)
                        {
                            lab.X = x + 4f * k;
                        }
                        if (lab.Right > box.Right - 4f * k)
                        {
                            lab.X = box.Right - 4f * k - w;
                        }
                        g.DrawString(time_label_texts[i], time_label_font, label_b, lab, sfc);
                    }
                }
                float knob_r = 7f * k;
                // The knob grows from 7 * k to 8 * k while it is dragged or hovered.
                if (time_dragging)
                {
                    knob_r = 8f * k;
                }
                if (time_hover)
                {
                    knob_r = 8f * k;
                }
                using (Pen knob_p = new Pen(Color.FromArgb(140, 0, 0, 0), 1f))
                {
                    g.FillEllipse(Brushes.White, knob_x - knob_r, track_y - knob_r, knob_r * 2f, knob_r * 2f);
                    g.DrawEllipse(knob_p, knob_x - knob_r, track_y - knob_r, knob_r * 2f, knob_r * 2f);
                }
            }
            g.Clip = clip;
            clip.Dispose();
            g.SmoothingMode = old_sm;
        }

        // The chip, the open panel, and the gap between them.
        private bool time_area_contains(Point p)
        {
            if (time_chip_rect.Contains(p))
            {
                return true;
            }
            if (time_panel_open <= 0f)
            {
                return false;
            }
            if (time_panel_rect.Contains(p))
            {
                return true;
            }
            Rectangle bridge = new Rectangle(time_chip_rect.X, time_chip_rect.Bottom, time_chip_rect.Width, time_panel_rect.Y - time_chip_rect.Bottom + 1);
            if (bridge.Contains(p))
            {
                return true;
            }
            return false;
        }

        // True while the value moves or the open/close animation is still in flight.
        private bool time_animating()
        {
            if (time_moving())
            {
                return true;
            }
            if (time_panel_open > 0f && time_panel_open < 1f)
            {
                return true;
            }
            if (time_panel_wanted && time_panel_open < 1f)
            {
                return true;
            }
            return false;
        }
        #endregion Time travel

        #region Connection pick

        /// <summary>
        /// 10 px scaled by ui_k, with the fraction cut off.
        /// </summary>
        private int top_stack_y()
        {
            float k = ui_k();
            int y = (int)(10f * k);
            return y;
        }

        #endregion Connection pick


        ///// Fade freshly shown stations in and, once off the map entirely, out
        private List<IGrouping<string, map_data>> stations_to_draw()
        {
            double dt_s = (DateTime.UtcNow - fade_last_step).TotalSeconds;
            if (dt_s > 0.1)
            {
                dt_s = 0.1;
            }
            if (dt_s < 0)
            {
                dt_s = 0;
            }
            fade_last_step = DateTime.UtcNow;
            float step = (float)(dt_s * 4.0);
            bool running = false;
            List<IGrouping<string, map_data>> visible = visible_stations();
            HashSet<string> vis = new HashSet<string>();
            foreach (IGrouping<string, map_data> gr in visible)
            {
                vis.Add(gr.Key);
                float a;
                if (!station_fade.TryGetValue(gr.Key, out a))
                {
                    a = 0f;
                }
                if (a < 1f)
                {
                    a += step;
                    if (a > 1f)
                    {
                        a = 1f;
                    }
                    running = true;
                }
                station_fade[gr.Key] = a;
                station_fade_group[gr.Key] = gr;
            }
            List<IGrouping<string, map_data>> draw = new List<IGrouping<string, map_data>>(visible);
            // The keys are copied to a list because the loop removes and sets entries, and
            // changing a Dictionary while enumerating it throws.
            foreach (string key in station_fade.Keys.ToList())
            {
                if (vis.Contains(key))
                {
                    continue;
                }
                float a = station_fade[key] - step;
                if (a <= 0f)
                {
                    station_fade.Remove(key);
                    station_fade_group.Remove(key);
                    continue;
                }
                station_fade[key] = a;
                running = true;
                IGrouping<string, map_data> gr;
                if (station_fade_group.TryGetValue(key, out gr))
                {
                    draw.Add(gr);
                }
            }
            station_fades_running = running;
            return draw;
        }

        /// <summary>
        /// A station without a fade entry is drawn fully opaque.
        /// </summary>
        private float station_fade_now(string key)
        {
            float a;
            if (station_fade.TryGetValue(key, out a))
            {
                return a;
            }
            return 1f;
        }

        // Hides my own beacons and CQs unless the setting shows them.
        private bool own_entry_hidden(map_data d)
        {
            if (VarAC.show_my_cqs_and_beacon_on_last_heard_list)
            {
                return false;
            }
            if (string.IsNullOrEmpty(d.callsign))
            {
                return false;
            }
            if (string.IsNullOrEmpty(VarAC.mycallsign))
            {
                return false;
            }
            if (base_callsign(d.callsign) != base_callsign(VarAC.mycallsign))
            {
                return false;
            }
            if (d.type == "Beacon")
            {
                return true;
            }
            if (d.type == "CQ")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The checkbox turns the halo on in any mode. Without it, the halo follows emcomm_mode
        /// only in dashboard mode.
        /// </summary>
        private bool emcomm_halo_on()
        {
            if (checkbox_emcomm.Checked)
            {
                return true;
            }
            if (!dashboard_mode)
            {
                return false;
            }
            return emcomm_mode();
        }
    }
}
