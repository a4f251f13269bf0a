/*
 * Backs the map form's settings panel, its text-size control and its cluster instance list. A
 * notice shown while the settings window opens is tracked until that window appears, the notice
 * times out, or it is dismissed or replaced. Link-setting rows mirror checkboxes on the main form
 * and are read and toggled through BeginInvoke on that form. EmComm rows flip VarAC flags and
 * persist them to the INI file. Zoom multiplies DPI by ui_zoom, drops cached measurements,
 * rescales legend controls from recorded base bounds, and draws an animated slider whose row can
 * be frozen while in use. Cluster instances are read on a throttle into a sorted combo list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable CS0168 // Variable is declared but never used

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Posts an INFO notice whose text starts with settings_notice_title. It then arms
        /// settings_notice_until so follow_settings_notice keeps tracking it for up to
        /// log_auto_close_seconds.
        /// </summary>
        private void show_settings_opening_notice()
        {
            VarAC.show_map_notice("INFO", settings_notice_title, map_text("notice_opening_settings_details", "This takes a few seconds"));
            settings_notice_until = DateTime.UtcNow.AddSeconds(log_auto_close_seconds);
            map.Invalidate();
        }

        /// <summary>
        /// Each call first decides whether tracking should stop. If the settings window is already
        /// visible, it hides the covering box and stops. Otherwise it keeps the notice from ageing
        /// out.
        /// </summary>
        private void follow_settings_notice()
        {
            // DateTime.MinValue is the idle marker, meaning no notice is being followed.
            if (settings_notice_until == DateTime.MinValue) return;
            bool gone = false;
            if (DateTime.UtcNow > settings_notice_until) gone = true;                       // timed out
            // Dismissal is compared by timestamp. A dismissed time at or after this notice's time
            // means the user closed this very notice.
            if (map_notice_dismissed >= VarAC.map_notice_time) gone = true;                 // X on the log box
            string n = VarAC.map_notice;                                                    // our notice was replaced -> stop following / stop covering
            // A null notice counts as replaced. The test is a prefix match, so any notice whose
            // text begins with settings_notice_title still counts as ours.
            if (n == null) gone = true;
            else if (!n.StartsWith(settings_notice_title)) gone = true;
            if (gone)
            {
                settings_notice_until = DateTime.MinValue;
                return;
            }
            if (settings_window_shown())
            {
                // Setting the dismissed time equal to the notice time makes the check above treat
                // it as closed, which hides only the box drawn over the map.
                map_notice_dismissed = VarAC.map_notice_time;                               // hide the covering box we drew; the notice itself stays for its full time
                settings_notice_until = DateTime.MinValue;
                map.Invalidate();
                return;
            }
            // The refresh runs only when the notice is more than 2 s old. For example, a notice 3
            // s old is reset to now, while one 1.5 s old is left alone, so the timestamp is not
            // rewritten on every call.
            if ((DateTime.UtcNow - VarAC.map_notice_time).TotalSeconds > 2) VarAC.map_notice_time = DateTime.UtcNow;   // keep it alive while we wait for the window to appear
        }

        /// <summary>
        /// Copies Application.OpenForms to an array before scanning it. A form counts only if its
        /// Name is exactly "Form4" and it is Visible. Any exception while copying the list is
        /// treated as not shown.
        /// </summary>
        private bool settings_window_shown()                // any visible Form4 (the settings window)
        {
            Form[] fs;
            try { fs = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return false; }
            foreach (Form f in fs) { if (f != null && f.Name == "Form4" && f.Visible) return true; }
            return false;
        }

        /// <summary>
        /// True only when dashboard_mode is set and emcomm_mode() also agrees.
        /// </summary>
        private bool emcomm_settings_shown()                // dashboard + EmComm profile
        {
            if (!dashboard_mode) return false;
            return emcomm_mode();
        }

        /// <summary>
        /// Maps an EmComm key string to its VarAC flag. Any key not listed reads as off.
        /// </summary>
        private bool emcomm_setting_on(string key)
        {
            if (key == "AutoReplyCheckinRequest") return VarAC.emcomm_auto_reply_to_check_in_request;
            if (key == "QSYNotifyViaBroadcast") return VarAC.emcomm_qsy_notify_by_broadcast;
            if (key == "AutomaticIncomingFileApproval") return VarAC.emcomm_automatic_incoming_file_approval;
            if (key == "AllowLastConnectionsPeeking") return VarAC.emcomm_allow_last_connections_peeking;
            if (key == "DisableCallIDSending") return VarAC.emcomm_disable_call_id_sending;
            if (key == "DisableSNRSending") return VarAC.emcomm_disable_snr_sending;
            if (key == "DisableCallingFrequencyQSYSelector") return VarAC.emcomm_disable_cf_qsy_selector;
            return false;
        }

        /// <summary>
        /// The new value is the inverse of the current flag. The same key string names the flag,
        /// the INI entry in the EMCOMM section and the log line. Only the panel rectangle is
        /// repainted.
        /// </summary>
        private void toggle_emcomm_setting(string key)
        {
            bool on = !emcomm_setting_on(key);
            if (key == "AutoReplyCheckinRequest") VarAC.emcomm_auto_reply_to_check_in_request = on;
            if (key == "QSYNotifyViaBroadcast") VarAC.emcomm_qsy_notify_by_broadcast = on;
            if (key == "AutomaticIncomingFileApproval") VarAC.emcomm_automatic_incoming_file_approval = on;
            if (key == "AllowLastConnectionsPeeking") VarAC.emcomm_allow_last_connections_peeking = on;
            if (key == "DisableCallIDSending") VarAC.emcomm_disable_call_id_sending = on;
            if (key == "DisableSNRSending") VarAC.emcomm_disable_snr_sending = on;
            if (key == "DisableCallingFrequencyQSYSelector") VarAC.emcomm_disable_cf_qsy_selector = on;

            // Persisted as the literal text "ON" or "OFF".
            if (on) MyIni.Write(key, "ON", "EMCOMM");
            else MyIni.Write(key, "OFF", "EMCOMM");

            VarAC.write_log("EmComm setting " + key + " set from the map: " + on.ToString());
            map.Invalidate(panel_rect);
        }

        /// <summary>
        /// Names prefixed "emcomm:" are looked up by index in emcomm_setting_keys, and the tip at
        /// the same index in emcomm_setting_tips is returned. The two arrays must therefore stay
        /// the same length and order. Other names search the cached link_settings. An empty or
        /// unknown name gives "".
        /// </summary>
        private string link_setting_tip(string name)        // hover tooltip for a settings row / EmComm row
        {
            if (name == "") return "";
            if (name.StartsWith("emcomm:"))
            {
                int i = Array.IndexOf(emcomm_setting_keys, name.Substring("emcomm:".Length));
                if (i < 0) return "";
                return emcomm_setting_tips[i];
            }
            foreach (link_setting l in link_settings) if (l.name == name) return l.tip;
            return "";
        }

        /// <summary>
        /// Returns the first rectangle in link_setting_hits that contains the point, so where
        /// rectangles overlap, enumeration order decides.
        /// </summary>
        private string link_setting_at(Point p)             // the settings row name at this point, "" if none (incl. the EmComm buttons)
        {
            foreach (KeyValuePair<Rectangle, string> hit in link_setting_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return "";
        }

        /// <summary>
        /// BeginInvoke queues the read on the main form's thread and returns at once, so the cache
        /// is still the old one when this method returns. If the form is missing or the invoke
        /// throws, the old cache stays.
        /// </summary>
        private void read_link_settings()                   // asks the main form for the checkbox states; the cache updates when it answers
        {
            VarAC main = get_dashboard();
            if (main == null) return;
            try
            {
                main.BeginInvoke(new Action(() =>
                {
                    // Control properties are read inside the invoked callback because they belong
                    // to the main form's thread.
                    link_settings = collect_link_settings(main);   // only a fresh list replaces the cache, so a slow invoke cannot flash all of them off
                }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Filters rows by feature flags. The performance analyzer gates the SNR row, GPS data
        /// gates the position row, and the rotator row needs both the feature and an auto-rotate
        /// value other than "DISABLED".
        /// </summary>
        private bool link_setting_available(string name)    // speed bars and the position are off when they have nothing to show
        {
            if (name == "checkbox_verbose_snr" && !VarAC.feature_link_performance_analyzer) return false;
            if (name == "checkbox_verbose_gps" && !VarAC.gps_data_available()) return false;
            if (name == "checkbox_antenna_rotator")         // the row is hidden not ticked when rotator auto-turn is off
            {
                if (!VarAC.feature_antenna_rotator) return false;
                if (VarAC.pstrotator_auto_rotate == "DISABLED") return false;
            }
            return true;
        }

        /// <summary>
        /// link_setting_boxes[i] and link_setting_labels[i] are paired by index, so both arrays
        /// must line up. The search is recursive through all child controls. A name that is not
        /// found, is not a CheckBox, or is unavailable is skipped. Row text falls back to the
        /// checkbox name when no label is found, and the tooltip is keyed by the label name.
        /// </summary>
        private List<link_setting> collect_link_settings(VarAC main)   // builds off to the side; the cached list is only replaced whole
        {
            List<link_setting> l = new List<link_setting>();
            for (int i = 0; i < link_setting_boxes.Length; i++)
            {
                // Only the first match of the name is used.
                Control[] found = main.Controls.Find(link_setting_boxes[i], true);
                if (found.Length == 0) continue;
                CheckBox cb = found[0] as CheckBox;
                if (cb == null || !link_setting_available(cb.Name)) continue;
                link_setting s = new link_setting();
                s.name = cb.Name;
                s.on = cb.Checked;
                s.enabled = cb.Enabled;
                s.text = cb.Name;
                Control[] lab = main.Controls.Find(link_setting_labels[i], true);
                if (lab.Length > 0) s.text = lab[0].Text;
                string tp;
                if (VarAC.map_setting_tooltips.TryGetValue(link_setting_labels[i], out tp)) s.tip = tp;
                l.Add(s);
            }
            return l;
        }

        /// <summary>
        /// EmComm names go straight to the flag toggle. For the others, the cached row flips first
        /// so the next paint shows the change. The real checkbox is then flipped on the main
        /// thread, and the cache is rebuilt from the real state. The rebuild corrects the early
        /// flip if the box turned out to be disabled.
        /// </summary>
        private void toggle_link_setting(string name)       // clicking the row ticks or unticks the box on the main form, the changed event carries it back
        {
            if (name.StartsWith("emcomm:")) { toggle_emcomm_setting(name.Substring("emcomm:".Length)); return; }
            VarAC main = get_dashboard();
            if (main == null) return;
            foreach (link_setting l in link_settings)       // show it at once, the CheckChanged event sends it on too
            {
                // This changes the cached object in place, so the repaint below already shows the
                // new state.
                if (l.name == name) l.on = !l.on;
            }
            try
            {
                main.BeginInvoke(new Action(() =>
                {
                    Control[] found = main.Controls.Find(name, true);
                    if (found.Length > 0)
                    {
                        CheckBox cb = found[0] as CheckBox;
                        // Disabled boxes are left unchanged, and the rebuild that follows restores
                        // the cached value to match them.
                        if (cb != null && cb.Enabled) cb.Checked = !cb.Checked;
                    }
                    link_settings = collect_link_settings(main);
                }));
            }
            catch (Exception) { }
            // Repaints immediately, before the queued invoke has run.
            map.Invalidate(panel_rect);
        }


        /// <summary>
        /// Returns the first legend checkbox whose hit rectangle contains the point.
        /// </summary>
        private CheckBox legend_check_at(Point p)          // the legend checkbox at this point, or null
        {
            foreach (KeyValuePair<Rectangle, CheckBox> hit in legend_check_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return null;
        }
        /// <summary>
        /// Hit rectangles are those recorded for the legend pills during painting.
        /// </summary>
        private ComboBox pill_at(Point p)                   // the ComboBox whose pill was clicked, or null
        {
            foreach (KeyValuePair<Rectangle, ComboBox> hit in legend_pill_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return null;
        }

        // Zoom follows the control system's dpi and the user's own text size together.
        private float ui_k()                                // map px per design px at current dpi and zoom
        {
            // For example, at 144 dpi with ui_zoom 1.25 this is 1.5 × 1.25 = 1.875 map px per
            // design px.
            return this.DeviceDpi / 96.0f * ui_zoom;
        }
        /// <summary>
        /// Fonts are cached per family, size, style and zoom, and the returned Font is shared, so
        /// callers must not dispose it. Only ui_zoom scales the size, not DPI. Entries made at
        /// earlier zoom levels remain in the cache.
        /// </summary>
        private static Font zoom_font(string family, float size, FontStyle style = FontStyle.Regular)
        {
            var key = (family, size, style, ui_zoom);
            Font f;
            if (zoom_fonts.TryGetValue(key, out f)) return f;
            f = new Font(family, size * ui_zoom, style);
            zoom_fonts[key] = f;
            return f;
        }
        /// <summary>
        /// Returns a new Font on every call, which belongs to the caller.
        /// </summary>
        private static Font make_font(string family, float size, FontStyle style = FontStyle.Regular)   // for a control we keep, freed when its control is disposed
        {
            return new Font(family, size * ui_zoom, style);
        }
        /// <summary>
        /// Returns the index of the stop closest to the percent. Because the comparison is strict,
        /// a percent exactly halfway between two stops picks the lower index. The starting value of
        /// 2 is kept only when zoom_stops is empty.
        /// </summary>
        private static int zoom_stop_of(int percent)        // the stop nearest a percent
        {
            int best = 2;
            int best_d = int.MaxValue;
            for (int i = 0; i < zoom_stops.Length; i++)
            {
                int d = Math.Abs(zoom_stops[i] - percent);
                if (d < best_d) { best = i; best_d = d; }
            }
            return best;
        }
        private static int zoom_percent()
        {
            // For example, ui_zoom 1.25 gives 125.
            return (int)Math.Round(ui_zoom * 100.0f);
        }
        /// <summary>
        /// The percent is snapped to a stop first. The method returns early only when both ui_zoom
        /// and controls_zoom already equal the snapped value, so controls that lag behind still get
        /// rescaled. Width caches are cleared and the *_dpi markers are reset to 0 so they are
        /// measured again. Cached glyph bitmaps are disposed, since they were drawn at the old
        /// size.
        /// </summary>
        private void set_ui_zoom(int percent)               // percent snaps to a stop and the rail is redone
        {
            float z = zoom_stops[zoom_stop_of(percent)] / 100.0f;
            if (z == ui_zoom && z == controls_zoom) return;
            ui_zoom = z;

            icon_w_cache.Clear();
            connect_text_w = 0;
            time_value_dpi = 0;
            log_measured_dpi = 0;
            heart_ink_dpi = 0;
            foreach (Bitmap b in glyph_cache.Values) b.Dispose();
            glyph_cache.Clear();

            // The controls take their new fonts and positions before layout_rail runs.
            zoom_controls();                                // scales the actual controls too
            layout_rail();
            // Calls the chat box's own TextChanged handler, without the text having changed, so it
            // reflows at the new font.
            if (dashboard_mode) tb_chat_input_TextChanged(tb_chat_input, EventArgs.Empty);  // put the typed line back at the new size
            map.Invalidate();
        }
        private void save_ui_zoom()
        {
            // Saved as a whole percent in the OTHER section under MapTextSize.
            MyIni.Write("MapTextSize", zoom_percent().ToString(), "OTHER");
        }

        // Zoom changes real controls' Font and position; positions are taken from a base and rounded whole to avoid drift.
        private void zoom_controls()
        {
            float k = ui_zoom;
            // The base is recorded once, lazily. Every later zoom scales from those stored values
            // rather than from the controls' current ones.
            if (legend_base_bounds == null) note_legend_base();
            foreach (KeyValuePair<Control, Font> lf in legend_base_fonts)
            {
                Font b = lf.Value;
                // Each font is rebuilt from the stored base size. For example, a 9 pt base at k
                // 1.25 gives 11.25 pt.
                lf.Key.Font = new Font(b.FontFamily, b.Size * k, b.Style);
            }
            foreach (KeyValuePair<Control, Rectangle> trst in legend_base_bounds)
            {
                Control t = trst.Key;
                Rectangle r = trst.Value;
                // Only the offset from the origin is scaled. For example, with origin X 10, base X
                // 50 and k 1.25, the control's Left becomes 10 + round(40 × 1.25) = 60. Only
                // ComboBox widths scale; other controls keep their size here.
                t.Left = legend_base_origin.X + (int)Math.Round((r.X - legend_base_origin.X) * k);
                if (t is ComboBox) t.Width = (int)Math.Round(r.Width * k);
            }
            // Measured after the fonts change and before any Top is set, because the tops of the
            // settings controls are shifted by this height.
            legend_notice_h = measure_legend_notice_h();    // the disclaimer wraps and grows with zoom
            foreach (KeyValuePair<Control, Rectangle> trst in legend_base_bounds)
            {
                Control t = trst.Key;
                Rectangle r = trst.Value;
                int y = legend_base_origin.Y + (int)Math.Round((r.Y - legend_base_origin.Y) * k);
                // Adds back the notice and link-section heights that note_legend_base subtracted,
                // now using the zoomed notice height.
                if (legend_controls.Contains(t)) y += legend_notice_h + link_section_h;
                t.Top = y;
            }
            if (dashboard_mode)
            {
                tb_chat_input.Font = make_font("Arial", 10);
                tb_bcast_input.Font = make_font("Arial", 10);
                tb_connect.Font = make_font("Arial", 10);
                foreach (TextBox tb in log_boxes)
                {
                    if (tb != null) tb.Font = log_box_font;
                }
            }
            foreach (ContextMenuStrip cm in styled_menus) cm.Font = make_font("Segoe UI", 9);
            // Records which zoom the controls now reflect, so set_ui_zoom can tell when they still
            // need rescaling.
            controls_zoom = k;
        }
        private Control[] legend_zoom_controls()            // what the legend zoom moves
        {
            return new Control[]
            {
                label_map_type, combobox_map_selector,
                label_map_lines, combobox_map_lines,
                label_band, combobox_band,
                label_instance, combobox_instance,
                checkbox_beacons, checkbox_cq, checkbox_broadcast, checkbox_qso,
                label_beacon_color, label_cq_color, label_broadcast_color, label_qso_color,
                checkbox_callsigns, checkbox_emcomm, checkbox_emcomm_only, checkbox_alerts, checkbox_internet,
                checkbox_map_fill, checkbox_vmail_in, checkbox_vmail_out, checkbox_live_logs, checkbox_show_dashboard,
                checkbox_top,
            };
        }
        /// <summary>
        /// Stores each control's bounds, with controls in legend_controls moved up by the current
        /// notice and link-section heights so their stored Y excludes both. The origin is the
        /// smallest X and Y among those controls only, and becomes 0,0 when there are none. Fonts
        /// are copied so later changes to the controls leave the base unchanged.
        /// </summary>
        private void note_legend_base()                     // the designer positions, one origin, and the fonts the legend started from
        {
            legend_base_bounds = new Dictionary<Control, Rectangle>();
            legend_base_fonts = new Dictionary<Control, Font>();
            int ox = int.MaxValue, oy = int.MaxValue;
            foreach (Control c in legend_zoom_controls())
            {
                Rectangle r = c.Bounds;
                bool settings = legend_controls.Contains(c);
                if (settings) r.Y -= legend_notice_h + link_section_h;
                legend_base_bounds[c] = r;
                legend_base_fonts[c] = new Font(c.Font.FontFamily, c.Font.Size, c.Font.Style);
                if (settings)
                {
                    if (r.X < ox) ox = r.X;
                    if (r.Y < oy) oy = r.Y;
                }
            }
            if (ox == int.MaxValue) ox = 0;
            if (oy == int.MaxValue) oy = 0;
            legend_base_origin = new Point(ox, oy);
        }
        private int measure_legend_notice_h()               // zoom-scaled height the disclaimer wraps to
        {
            // Wraps the text at legend_notice_text_w() width, with a height bound of 1000, then
            // adds 6 design px scaled by ui_k(). For example, two 15 px lines at k 1 give 30 + 6 =
            // 36.
            return TextRenderer.MeasureText(label_locator_disclaimer.Text, legend_notice_font,
                new Size(legend_notice_text_w(), 1000), TextFormatFlags.WordBreak | TextFormatFlags.NoPadding).Height
                + (int)(6.0f * ui_k());
        }

        // The Other legend's own text-size row.
        private string zoom_row_name { get { return map_text("settings_text_size", "Text size"); } }
        /// <summary>
        /// Adds the widths of the label and the widest percent text, "150%", to the minimum track
        /// width (modem_status_h × k, the same minimum draw_zoom_row requires) and 84 × k more. The
        /// total is rounded up, plus 2.
        /// </summary>
        private int zoom_row_min_w(float k)                 // the slider would not fit once the words need more than the width
        {
            Font f = checkbox_top.Font;
            float w = painted_text_w(zoom_row_name, f) + painted_text_w("150%", f)
                    + modem_status_h * k + 14.0f * k + 70.0f * k;
            return (int)Math.Ceiling(w) + 2;
        }
        /// <summary>
        /// Rejects the row when it is empty or unmeasured, comes within 4 px of the panel's right
        /// or bottom edge, or falls outside the Other region's vertical band.
        /// </summary>
        private bool zoom_row_on_screen()                   // on screen and clear of the other lists
        {
            Rectangle r = zoom_row_rect;
            if (r.IsEmpty) return false;
            if (r.Width <= 1) return false;                 // not measured yet
            if (r.Right > panel_rect.Right - 4) return false;
            if (r.Bottom > panel_rect.Bottom - 4) return false;
            if (r.Top < other_region_top) return false;
            if (r.Bottom > other_region_bottom) return false;
            return true;
        }
        /// <summary>
        /// When frozen, the row uses the rectangle, scale and font captured by freeze_zoom_row and
        /// skips the on-screen check. zoom_track is cleared first, so the slider cannot be hit
        /// unless a track is drawn this time.
        /// </summary>
        private void draw_zoom_row(Graphics g)              // the row is drawn at the size it was clicked at while the slider is, so it keeps its place
        {
            zoom_track = RectangleF.Empty;
            Rectangle r = zoom_row_rect;
            float k = ui_k();
            Font fn = checkbox_top.Font;
            bool frozen = false;
            if (!zoom_frozen_row.IsEmpty) { frozen = true; }
            if (frozen) { r = zoom_frozen_row; k = zoom_frozen_k; fn = zoom_frozen_font; }
            else if (!zoom_row_on_screen()) return;
            string pct = zoom_percent().ToString() + "%";
            float name_w = painted_text_w(zoom_row_name, fn);
            float pct_w = painted_text_w("150%", fn);
            float gap = 10.0f * k;
            float pad = 7.0f * k;
            float tl = r.X + name_w + gap + pad;            // slider ends hug the two labels
            float tr = r.Right - pct_w - gap - pad;
            // Returns before zoom_track is set, so a row too narrow for a usable track stays
            // unclickable.
            if (tr - tl < modem_status_h * k) return;
            float ty = r.Y + r.Height / 2.0f;
            zoom_track = new RectangleF(tl, r.Y, tr - tl, r.Height);
            // zoom_pos is a fractional stop index. For example, with 5 stops on a 200 px track,
            // the step is 50 and zoom_pos 2.5 puts the knob 125 px from the left end.
            float step = (tr - tl) / (zoom_stops.Length - 1);
            float kx = tl + (float)(zoom_pos * step);

            // The caller's smoothing mode is saved here and restored at the end.
            SmoothingMode smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (StringFormat left_sf = new StringFormat())
            using (StringFormat right_sf = new StringFormat())
            {
                left_sf.LineAlignment = StringAlignment.Center;
                left_sf.FormatFlags = StringFormatFlags.NoWrap;
                right_sf.Alignment = StringAlignment.Far;
                right_sf.LineAlignment = StringAlignment.Center;
                right_sf.FormatFlags = StringFormatFlags.NoWrap;
                if (frozen)                     // a plate behind the row so changing the size cannot hide the slider
                {
                    RectangleF plate = new RectangleF(r.X - 6.0f * k, r.Y - 3.0f * k, r.Width + 12.0f * k, r.Height + 6.0f * k);
                    using (Brush b = new SolidBrush(Color.FromArgb(235, 20, emoji_recent_max, 28)))
                    using (Pen p = new Pen(Color.FromArgb(60, 255, 255, 255)))
                    {
                        fill_rounded(g, plate, 6.0f * k, b);
                        draw_rounded(g, plate, 6.0f * k, p);
                    }
                }
                g.DrawString(zoom_row_name, fn, Brushes.White, new RectangleF(r.X, r.Y + 1, name_w + 2, r.Height), left_sf);
                g.DrawString(pct, fn, Brushes.White, new RectangleF(r.Right - pct_w - 4, r.Y + 1, pct_w + 4, r.Height), right_sf);
                using (Brush track = new SolidBrush(Color.FromArgb(69, 74, 80)))
                using (Brush blue = new SolidBrush(Color.FromArgb(77, 163, 255)))
                using (Pen tick = new Pen(Color.FromArgb(120, 120, 120), 1.0f * k))
                {
                    // Draws the full grey track first, then the blue part from the left end to the
                    // knob, which is drawn only when the knob is past the start.
                    fill_rounded(g, new RectangleF(tl, ty - 1.5f * k, tr - tl, 3.0f * k), 1.5f * k, track);
                    if (kx > tl) fill_rounded(g, new RectangleF(tl, ty - 1.5f * k, kx - tl, 3.0f * k), 1.5f * k, blue);
                    for (int i = 0; i < zoom_stops.Length; i++)
                    {
                        float x = tl + i * step;
                        float h = 6.0f * k;
                        // The tick at the 100% stop is longer than the rest, so the default stands
                        // out.
                        if (zoom_stops[i] == 100) h = 8.0f * k;
                        g.DrawLine(tick, x, ty + 4.0f * k, x, ty + h);
                    }
                }
                float d = 6.0f * k;                     // the knob, a touch bigger while it is held or hovered
                if (zoom_dragging) d = 7.0f * k;
                if (zoom_hover) d = 7.0f * k;
                using (Pen border = new Pen(Color.FromArgb(140, 0, 0, 0), 1.0f))
                {
                    // The knob is drawn last, so it sits over the track and the ticks.
                    g.FillEllipse(Brushes.White, kx - d, ty - d, d * 2.0f, d * 2.0f);
                    g.DrawEllipse(border, kx - d, ty - d, d * 2.0f, d * 2.0f);
                }
            }
            g.SmoothingMode = smoothing;
        }
        /// <summary>
        /// Widens the drawn track by 8 scaled px on each side, so a knob sitting at either end can
        /// still be grabbed. It uses the frozen scale while frozen so the hit area matches what is
        /// drawn.
        /// </summary>
        private bool zoom_slider_at(Point p)                // the track and its ends
        {
            if (zoom_track.IsEmpty) return false;
            float k = ui_k();
            if (!zoom_frozen_row.IsEmpty) k = zoom_frozen_k;
            RectangleF t = new RectangleF(zoom_track.X - 8.0f * k, zoom_track.Y, zoom_track.Width + 16.0f * k, zoom_track.Height);
            return t.Contains(p);
        }
        /// <summary>
        /// While frozen, this tests the frozen rectangle. Otherwise it tests the live row, but only
        /// if a track was drawn.
        /// </summary>
        private bool zoom_row_at(Point p)
        {
            if (!zoom_frozen_row.IsEmpty) return zoom_frozen_row.Contains(p);
            if (zoom_track.IsEmpty) return false;
            return zoom_row_rect.Contains(p);
        }
        /// <summary>
        /// For example, with the track at X 100 and 200 px wide and 5 stops, a mouse at 150 gives
        /// (50 / 200) × 4 = 1.0. A track of zero width returns the current position unchanged.
        /// </summary>
        private double zoom_pos_at(float mouse_x)           // the continuous position under the mouse, clamped to the rail
        {
            if (zoom_track.Width <= 0) return zoom_pos;
            double p = (mouse_x - zoom_track.X) / zoom_track.Width * (zoom_stops.Length - 1);
            if (p < 0) p = 0;
            if (p > zoom_stops.Length - 1) p = zoom_stops.Length - 1;
            return p;
        }
        /// <summary>
        /// Rounds the knob to the nearest index and calls set_ui_zoom only when the percent would
        /// actually change.
        /// </summary>
        private void zoom_follow_knob()                     // apply the stop nearest the knob
        {
            int stop = (int)Math.Round(zoom_pos);
            if (stop < 0) stop = 0;
            if (stop > zoom_stops.Length - 1) stop = zoom_stops.Length - 1;
            if (zoom_stops[stop] != zoom_percent()) set_ui_zoom(zoom_stops[stop]);
        }
        /// <summary>
        /// Only sets the target index and resets the step clock. zoom_tick does the moving, so the
        /// first step's dt starts near zero.
        /// </summary>
        private void glide_zoom_to(int stop)                // eases the slider across to the given stop
        {
            if (stop < 0) stop = 0;
            if (stop > zoom_stops.Length - 1) stop = zoom_stops.Length - 1;
            zoom_glide_to = stop;
            zoom_last_step = DateTime.UtcNow;
            map.Invalidate();
        }
        /// <summary>
        /// Only the first call takes effect, and only once a track has been drawn. The font is
        /// copied so later zoom changes to checkbox_top leave it unchanged; zoom_tick disposes it.
        /// </summary>
        private void freeze_zoom_row()                      // remember the row exactly as the user last saw it
        {
            if (!zoom_frozen_row.IsEmpty) return;
            if (zoom_track.IsEmpty) return;
            zoom_frozen_row = zoom_row_rect;
            zoom_frozen_k = ui_k();
            Font f = checkbox_top.Font;
            zoom_frozen_font = new Font(f.FontFamily, f.Size, f.Style);
        }
        /// <summary>
        /// The glide is paused while dragging.
        /// </summary>
        private void zoom_tick()                            // advance the hold and the glide
        {
            if (zoom_glide_to >= 0 && !zoom_dragging)       // glide, time based so it runs at the same speed on any machine
            {
                double dt = (DateTime.UtcNow - zoom_last_step).TotalSeconds;
                if (dt > 0.1) dt = 0.1;
                zoom_last_step = DateTime.UtcNow;
                // The knob closes a share dt × 12 of the remaining gap each tick. For example, at
                // dt 0.02 with 2 stops left, the step is 0.48. Because dt is capped at 0.1, any
                // tick where dt reaches about 0.083 s or more closes the whole gap at once.
                double step = (zoom_glide_to - zoom_pos) * Math.Min(1.0, dt * 12.0);
                // Sets a minimum speed of 2 stops per second so the tail does not crawl. At dt
                // 0.02, for example, the floor is 0.04.
                double floor = dt * 2.0;
                if (Math.Abs(step) < floor) step = zoom_glide_to > zoom_pos ? floor : -floor;
                zoom_pos += step;
                bool arrived = Math.Abs(zoom_glide_to - zoom_pos) < 0.005;
                if (step > 0 && zoom_pos > zoom_glide_to) arrived = true;
                if (step < 0 && zoom_pos < zoom_glide_to) arrived = true;
                // Arriving within 0.005, or passing the target in the direction of travel, snaps
                // the knob to the target and sets the glide target to -1, meaning none.
                if (arrived) { zoom_pos = zoom_glide_to; zoom_glide_to = -1; }
                map.Invalidate();
            }
            // The frozen row is released only when there is no drag, no glide, and zoom_held_until
            // has passed. Its copied font is disposed at that point.
            if (!zoom_frozen_row.IsEmpty)
            {
                bool keep = false;
                if (zoom_dragging) keep = true;
                if (zoom_glide_to >= 0) keep = true;
                if (DateTime.UtcNow < zoom_held_until) keep = true;
                if (!keep)
                {
                    zoom_frozen_row = Rectangle.Empty;
                    if (zoom_frozen_font != null) zoom_frozen_font.Dispose();
                    zoom_frozen_font = null;
                    map.Invalidate();
                }
            }
        }
        /// <summary>
        /// True while a drag, a glide or a frozen row is still pending, so zoom_tick still has work
        /// to do.
        /// </summary>
        private bool zoom_animating()
        {
            if (zoom_dragging) return true;
            if (zoom_glide_to >= 0) return true;
            if (!zoom_frozen_row.IsEmpty) return true;
            return false;
        }

        /// <summary>
        /// The timestamp is set before reading, so an empty result also waits a full interval
        /// before the next try. Non-cluster installs get an empty list.
        /// </summary>
        private void read_cluster_instances()                   // cluster installs only
        {
            instance_last_read = DateTime.UtcNow;
            if (!VarAC.varac_cluster_enabled) { cluster_instances = new List<VarAC.map_instance>(); return; }
            List<VarAC.map_instance> l = VarAC.map_get_instances(instance_list_days);
            if (l.Count > 0) cluster_instances = l;             // a miss keeps the last good look
        }
        /// <summary>
        /// A SortedDictionary keeps the entries ordered by id. "All", with Value 0, always comes
        /// first. The selection falls back to "All" when instance_pick matches no entry, and
        /// outside cluster mode only "All" is listed.
        /// </summary>
        private void fill_instance_list()                       // the names in the list are the instance names, the number only when a name is missing
        {
            SortedDictionary<int, string> d = new SortedDictionary<int, string>();
            if (VarAC.varac_cluster_enabled)
            {
                foreach (VarAC.map_instance m in cluster_instances) d[m.id] = m.name;
                int me = VarAC.varac_cluster_instance_number;
                if (!d.ContainsKey(me))                         // this instance is always on the list even if the table never showed it
                {
                    // Uses the instance number as text when the name is empty.
                    string nm = VarAC.varac_cluster_instance_name; if (nm == "") nm = me.ToString();
                    d[me] = nm;
                }
                if (instance_pick > 0 && !d.ContainsKey(instance_pick))     // always keep the one you chose
                {
                    string pn = instance_pick_name; if (pn == "") pn = instance_pick.ToString();
                    d[instance_pick] = pn;
                }
            }
            combobox_instance.Items.Clear();
            combobox_instance.Items.Add(new ComboBoxItem() { Text = map_text("instance_all", "All"), Value = 0 });
            int sel = 0;
            foreach (KeyValuePair<int, string> kv in d)
            {
                combobox_instance.Items.Add(new ComboBoxItem() { Text = kv.Value, Value = kv.Key });
                if (kv.Key == instance_pick) sel = combobox_instance.Items.Count - 1;
            }
            combobox_instance.SelectedIndex = sel;
        }
        /// <summary>
        /// Acts only while the instance pill is laid out or its pick list is open. It re-reads at
        /// most once per interval measured from instance_last_read. While the list is open, the
        /// data refreshes but the items are left unchanged.
        /// </summary>
        private void instance_tick()                            // keeps the instance list fresh while the map is open
        {
            if (!VarAC.varac_cluster_enabled) return;
            bool popped = false;
            if (pick_shown && pick_combo == combobox_instance) popped = true;       // never swap the items under an open list, it shuts it
            bool shown = popped;
            foreach (var hit in legend_pill_hits) if (hit.Value == combobox_instance) shown = true;
            if (!shown) return;                                 // the legend is scrolled away, no point asking now
            if ((DateTime.UtcNow - instance_last_read).TotalSeconds < snr_spark_minutes) return;
            read_cluster_instances();
            if (!popped) fill_instance_list();
        }
        private VarAC.map_instance cluster_instance(int id)
        {
            foreach (VarAC.map_instance m in cluster_instances) if (m.id == id) return m;
            return null;
        }
        /// <summary>
        /// This instance always counts as running. Another id counts as running only if it is known
        /// and was last seen within the grace period; for example, with a grace of 60, one seen 45
        /// s ago is running. An unknown id counts as not running.
        /// </summary>
        private bool instance_running(int id)
        {
            if (id == VarAC.varac_cluster_instance_number) return true;     // this instance
            VarAC.map_instance m = cluster_instance(id);
            if (m == null) return false;
            double mins = (DateTime.UtcNow - m.last_seen).TotalSeconds;
            if (mins > VarAC.varac_cluster_instance_is_busy_keepalive_grace) return false;
            return true;
        }
        /// <summary>
        /// A running instance gets a filled green dot. Otherwise the ring is inset by half its pen
        /// width so the stroke stays inside the d × d box.
        /// </summary>
        private void draw_instance_dot(Graphics g, float x, float y, float d, int id)
        {
            if (instance_running(id))
            {
                using (Brush b = new SolidBrush(Color.FromArgb(70, 200, 110)))
                {
                    g.FillEllipse(b, x, y, d, d);
                }
                return;
            }
            float k = ui_k();
            float w = 1.3f * k;
            using (Pen p = new Pen(Color.FromArgb(160, 200, 200, 200), w))
            {
                g.DrawEllipse(p, x + w / 2, y + w / 2, d - w, d - w);
            }
        }
        /// <summary>
        /// Items with Value 0 or less, which includes "All", are drawn as plain text. Other items
        /// get a status dot, then the name. This instance also gets a grey tag, and the name width
        /// is reduced to leave room for it.
        /// </summary>
        private void draw_instance_row(Graphics g, int index, RectangleF text_rect, StringFormat sf)    // title only, status goes in the tooltip
        {
            ComboBoxItem it = combobox_instance.Items[index] as ComboBoxItem;
            if (it == null) return;
            if (it.Value <= 0)
            {
                g.DrawString(it.Text, pick_font, Brushes.White, text_rect, sf);
                return;
            }
            float k = ui_k();
            float dot = 8.0f * k;
            draw_instance_dot(g, text_rect.X, text_rect.Y + (text_rect.Height - dot) / 2, dot, it.Value);
            float tx = text_rect.X + dot + 6.0f * k;
            float name_w = text_rect.Right - tx;

            bool me = false;
            if (it.Value == VarAC.varac_cluster_instance_number) me = true;
            string tag = " " + map_text("instance_this_one", "(this one)");
            float tag_w = 0;
            if (me)
            {
                tag_w = g.MeasureString(tag, pick_font).Width;
                name_w -= tag_w;
                if (name_w < 0) name_w = 0;
            }
            Brush name_brush = Brushes.White;
            if (!instance_running(it.Value)) name_brush = Brushes.Gray;     // grey and a hollow dot say nothing is running
            RectangleF nr = new RectangleF(tx, text_rect.Y, name_w, text_rect.Height);
            g.DrawString(it.Text, pick_font, name_brush, nr, sf);
            if (me)
            {
                // The tag goes right after the measured name, but never past the width the name
                // was allowed.
                float drawn = g.MeasureString(it.Text, pick_font).Width;
                if (drawn > name_w) drawn = name_w;
                RectangleF tr = new RectangleF(tx + drawn, text_rect.Y, tag_w, text_rect.Height);
                g.DrawString(tag, pick_font, Brushes.Gray, tr, sf);
            }
        }
        /// <summary>
        /// 14 × k covers the 8 × k dot plus the 6 × k gap used in draw_instance_row. This instance
        /// adds the width of its tag.
        /// </summary>
        private int instance_row_extra(object item)             // the width the row needs over its text
        {
            ComboBoxItem it = item as ComboBoxItem;
            if (it == null) return 0;
            if (it.Value <= 0) return 0;
            float k = ui_k();
            int w = (int)(14.0f * k);                           // the dot and its gap
            if (it.Value == VarAC.varac_cluster_instance_number) w += TextRenderer.MeasureText(" " + map_text("instance_this_one", "(this one)"), pick_font).Width;
            return w;
        }
        /// <summary>
        /// An id missing from the cluster table reports that it has not been heard from in
        /// instance_list_days. A known id that is not running reports when it was last seen.
        /// </summary>
        private string instance_status_text(int id)             // the status half of the tooltip, the dot colour says the same without words
        {
            if (id == VarAC.varac_cluster_instance_number)
            {
                string s = map_text("instance_this_running", "This instance · running");
                if (VarAC.current_freq > 0) s = s + " · " + VarAC.convert_freq_long_to_string(VarAC.current_freq);
                if (VarAC.main_modem_type != "") s = s + " · " + VarAC.main_modem_type;
                return s;
            }
            VarAC.map_instance m = cluster_instance(id);
            if (m == null) return map_text("instance_not_heard", "Not running · not heard from for over {{days}} days").Replace("{{days}}", instance_list_days.ToString());
            if (instance_running(id))
            {
                string s = map_text("instance_running", "Running");
                if (m.frequency > 0) s = s + " · " + VarAC.convert_freq_long_to_string(m.frequency);
                if (m.mode != "") s = s + " · " + m.mode;
                return s;
            }
            return map_text("instance_last_seen", "Not running · last seen {{ago}}").Replace("{{ago}}", seen_ago_text(m.last_seen));
        }
    }
}
