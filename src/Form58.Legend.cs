/*
 * Builds and paints a map window's side panel: the profile picker, the legend of map checkboxes
 * and colour swatches, the collapsible Link settings, EmComm, Map and Other sections, and the All
 * settings button. space_legend_rows sets every legend control's Top and stores the Map and Other
 * region bounds. legend_row_open then uses those bounds to hide rows while a section is animating
 * open or shut. The draw methods rebuild the hit lists and tile_buttons rectangles on every paint,
 * so mouse handling uses what was last drawn. Profile switches and the settings dialog are not
 * handled here: they are sent as text commands to the main window through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC {
    public partial class Form58 : Form {

        bool profile_row_shown() {
            // The profile row exists only in dashboard mode and only once the link section has
            // been given a non-empty rectangle.
            if (!dashboard_mode) { return false; }
            if (link_section_rect.IsEmpty) { return false; }
            return true;
        }

        int profile_title_w() {
            // The width is the measured title text rounded up, plus 10 scaled pixels of padding.
            // The Profile header and painted_legend_right both use it.
            return (int)Math.Ceiling(painted_text_w(map_text("settings_profile", "Profile"), section_title_font)) + (int)(10 * ui_k());
        }

        string profile_display_name(string ini_file) {
            string name = System.IO.Path.GetFileName(ini_file);
            // The comparison is case-sensitive, so "a.INI" keeps its extension. Only the trailing
            // four characters are cut, so "radio.ini" becomes "radio".
            if (name.EndsWith(".ini")) { name = name.Substring(0, name.Length - 4); }
            return name;
        }

        void fill_profile_list() {
            // The combo box items and profile_list_files are rebuilt together, so that index i of
            // the combo matches file i of the list. The extra last item has no file entry.
            profile_combo.Items.Clear();
            profile_list_files.Clear();
            string current = System.IO.Path.GetFileName(VarAC.varac_ini_file);
            int sel_index = -1;
            foreach (System.IO.FileInfo fi in VarAC.profile_files()) {
                // The current profile's index is recorded before its file is added, so it equals
                // the position it is about to take. If no file matches, sel_index stays -1 and
                // nothing is selected.
                if (fi.Name == current) { sel_index = profile_list_files.Count; }
                profile_list_files.Add(fi.Name);
                profile_combo.Items.Add(profile_display_name(fi.Name));
            }
            // This item always sits at index profile_list_files.Count, and profile_picked uses
            // that fact to tell it apart from a real profile.
            profile_combo.Items.Add(map_text("settings_manage_profiles", "Manage profiles…"));
            profile_combo.SelectedIndex = sel_index;
        }

        void profile_picked(int index) {
            // Any index past the file list (the "Manage profiles…" item) opens the profile manager
            // instead of switching.
            if (index >= profile_list_files.Count) {
                map_action_click("Profiles");
                return;
            }
            string new_file = profile_list_files[index];
            // Picking the profile that is already loaded does nothing, so no restart is asked for.
            if (new_file == System.IO.Path.GetFileName(VarAC.varac_ini_file)) { return; }
            VarAC main = get_dashboard();
            if (main == null) { return; }
            // When a switch is not allowed, a warning notice is shown instead and the selection
            // goes no further.
            if (!VarAC.can_switch_profile()) {
                VarAC.show_map_notice("WARNING", main.messagebox_cant_switch_profile_header, main.messagebox_cant_switch_profile_details);
                return;
            }
            string question = map_text("messagebox_switch_profile_details", "Switch to the profile {{profile}}?\n\n{{software_name}} restarts with that profile's settings (radio, modem, map...).");
            // Only {{profile}} is filled in here. Any {{software_name}} in the text is left as it
            // is.
            question = question.Replace("{{profile}}", profile_display_name(new_file));
            DialogResult r = MessageBox.Show(this, question,
                map_text("messagebox_switch_profile_header", "Switch profile"),
                MessageBoxButtons.YesNo);
            if (r != DialogResult.Yes) { return; }
            try {
                // The switch command runs on the main window's thread through BeginInvoke and
                // after this handler returns. Any exception raised while posting it is swallowed.
                main.BeginInvoke(new Action(() => {
                    main.map_action("SwitchProfile|" + new_file);
                }));
            } catch (Exception) {
            }
        }

        void draw_legend_items(Graphics g) {
            // The hit list is cleared first because draw_legend_check adds one entry for each
            // checkbox it paints. A checkbox that is skipped this paint therefore cannot be
            // clicked.
            legend_check_hits.Clear();
            float k = ui_k();

            SmoothingMode old_sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (StringFormat sf = new StringFormat()) {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                sf.Trimming = StringTrimming.None;
                foreach (Control c in legend_controls) {
                    // Combo boxes are not painted here.
                    if (c is ComboBox) { continue; }
                    Rectangle r = c.Bounds;
                    int painted = painted_legend_w(c, k);
                    // The bounds are widened to the painted width before the fit tests, so text
                    // wider than the control still counts against the panel's edge.
                    if (painted > r.Width) { r.Width = painted; }
                    // The 4-pixel margin matches fits_in_panel. A control that would cross the
                    // panel's right or bottom edge is left out entirely rather than clipped.
                    if (r.Right > panel_rect.Right - 4) { continue; }
                    if (r.Bottom > panel_rect.Bottom - 4) { continue; }
                    if (!legend_row_open(c, r)) { continue; }
                    if (c is CheckBox) {
                        draw_legend_check(g, (CheckBox)c, r, k, sf);
                    }
                    else if (c is Label) {
                        Label l = (Label)c;
                        // A "●" label is drawn as a filled circle 10 scaled pixels across, centred
                        // in its bounds, instead of as a glyph.
                        if (l.Text == "●") {
                            float size = 10 * k;
                            using (Brush br = new SolidBrush(l.ForeColor)) {
                                g.FillEllipse(br, r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
                            }
                        }
                        else {
                            using (Brush br = new SolidBrush(l.ForeColor)) {
                                // The text is drawn one pixel lower than the bounds, the same
                                // nudge used for the checkbox and section title text.
                                g.DrawString(l.Text, l.Font, br, new RectangleF(r.X, r.Y + 1, r.Width, r.Height), sf);
                            }
                        }
                    }
                }
            }
            // The caller's smoothing mode is put back after painting.
            g.SmoothingMode = old_sm;
        }

        int painted_legend_w(Control c, float k) {
            if (c is CheckBox) {
                CheckBox cb = (CheckBox)c;
                // The width is 1 pixel of inset, the 13k tick square, a 5k gap and the measured
                // text, rounded up and plus 2. For example, with k = 1.5 and text 40.2 wide: 1 +
                // 19.5 + 7.5 + 40.2 = 68.2, which rounds up to 69 and gives 71.
                int w = (int)Math.Ceiling(1 + 13 * k + 5 * k + painted_text_w(cb.Text, cb.Font)) + 2;
                // The two message checkboxes get 27k more, room for the mark that
                // draw_legend_check puts 6k right of the text and makes 21k wide. At k = 1.5 that
                // is (int)40.5 = 40, so 71 becomes 111.
                if (cb == checkbox_vmail_in) { w += (int)(27 * k); }
                if (cb == checkbox_vmail_out) { w += (int)(27 * k); }
                return w;
            }
            if (c is Label) {
                Label l = (Label)c;
                // A text label is as wide as its measured text plus 2. A "●" label and any other
                // control keep their own Width.
                if (l.Text != "●") { return (int)Math.Ceiling(painted_text_w(l.Text, l.Font)) + 2; }
            }
            return c.Width;
        }

        int painted_legend_right(int left, float k) {
            int right = 0;
            // In dashboard mode the result is at least the Profile title plus 110 scaled pixels,
            // which leaves room for the combo box beside it.
            if (dashboard_mode) { right = left + profile_title_w() + (int)(110 * k); }
            foreach (Control c in legend_controls) {
                if (c is ComboBox) { continue; }
                int right_edge = c.Left + painted_legend_w(c, k);
                if (right_edge > right) { right = right_edge; }
            }
            foreach (link_setting ls in link_settings) {
                // Link setting rows use the same width formula as the legend checkboxes, measured
                // from the panel's left edge with checkbox_top's font.
                int w = left + (int)Math.Ceiling(1 + 13 * k + 5 * k + painted_text_w(ls.text, checkbox_top.Font)) + 2;
                if (w > right) { right = w; }
            }
            // The zoom row's minimum width also sets the right edge, so the panel never gets
            // narrower than the zoom controls.
            int zoom_right = checkbox_top.Left + zoom_row_min_w(k);
            if (zoom_right > right) { right = zoom_right; }
            if (emcomm_settings_shown()) {
                // The EmComm rows count toward the width only while that section is shown.
                foreach (string text in emcomm_setting_texts) {
                    int w = left + (int)Math.Ceiling(1 + 13 * k + 5 * k + painted_text_w(text, checkbox_top.Font)) + 2;
                    if (w > right) { right = w; }
                }
            }
            return right;
        }


        float painted_text_w(string text, Font font) {
            if (string.IsNullOrEmpty(text)) { return 0; }
            // When paint_dpi is 0, the window's own DeviceDpi is used, so widths follow the DPI
            // the text will be painted at.
            float dpi = paint_dpi; if (dpi == 0) { dpi = this.DeviceDpi; }
            // The cache key holds the text, font name, size, style and DPI, so a change in any of
            // them is measured again rather than read from the cache.
            string key = text + "|" + font.Name + "|" + font.Size + "|" + font.Style + "|" + dpi;
            float w;
            if (painted_text_widths.TryGetValue(key, out w)) { return w; }
            // Text is measured on a 1×1 bitmap set to the chosen DPI. The result does not depend
            // on a live window Graphics.
            using (Bitmap bmp = new Bitmap(1, 1)) {
                bmp.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bmp)) { w = g.MeasureString(text, font).Width; }
            }
            painted_text_widths[key] = w;
            return w;
        }

        void draw_legend_check(Graphics g, CheckBox box, Rectangle r, float k, StringFormat sf) {
            // The whole row rectangle is recorded, so a click on the text or the message mark also
            // hits the checkbox.
            legend_check_hits.Add(new KeyValuePair<Rectangle, CheckBox>(r, box));
            bool hover = box == legend_check_hover;
            float sz = 13 * k;
            // The 13k square sits 1 pixel in from the left and is centred vertically in the row.
            RectangleF square = new RectangleF(r.X + 1, r.Y + (r.Height - sz) / 2, sz, sz);
            draw_tick_square(g, square, box.Checked, hover, k);
            float tx = square.Right + 5 * k;
            using (Brush text_brush = new SolidBrush(box.ForeColor)) {
                g.DrawString(box.Text, box.Font, text_brush, new RectangleF(tx, r.Y + 1, r.Right - tx, r.Height), sf);
            }
            // a message mark next to the messages-to-me / from-me checkboxes
            bool show_in = false; if (box == checkbox_vmail_in) { show_in = true; }
            bool show_out = false; if (box == checkbox_vmail_out) { show_out = true; }
            if (show_in || show_out) {
                Color c_in, c_out, c_dummy;
                // The first argument picks incoming (true) or outgoing (false). Only the first
                // colour of each pair is used.
                vmail_colors(true, false, out c_in, out c_dummy);
                vmail_colors(false, false, out c_out, out c_dummy);
                Color col = c_in; if (show_out) { col = c_out; }
                // The mark's x comes from the same measured text width that painted_legend_w adds
                // its 27k to, so the two stay in step.
                float txr = tx + painted_text_w(box.Text, box.Font) + 6 * k;
                // the mark sits right of the text; painted_legend_w gives it room
                draw_vmail_mark(g, new RectangleF(txr, r.Y, 21 * k, r.Height), show_in, show_out,
                    c_in, c_out, col, k, 1.3f * k);
            }
        }

        void draw_tick_square(Graphics g, RectangleF square, bool on, bool hover, float k) {
            // A ticked box is a filled rounded square with a white check drawn as one three-point
            // rounded polyline.
            if (on) {
                Color fill = Color.FromArgb(0, 120, 215);
                if (hover) { fill = Color.FromArgb(cluster_db_grace, 145, 235); }
                using (Brush br = new SolidBrush(fill)) { fill_rounded(g, square, 3 * k, br); }
                using (Pen tick_pen = new Pen(Color.White, 1.8f * k)) {
                    tick_pen.StartCap = LineCap.Round; tick_pen.EndCap = LineCap.Round; tick_pen.LineJoin = LineJoin.Round;
                    g.DrawLines(tick_pen, new PointF[] { new PointF(square.X + 3.2f * k, square.Y + 6.8f * k),
                        new PointF(square.X + 5.6f * k, square.Y + 9.2f * k), new PointF(square.X + 9.8f * k, square.Y + 4.2f * k) });
                }
            } else {
                // An empty box is a faint white fill with a white outline, both brighter under the
                // mouse: fill alpha 25 becomes 50, outline alpha 150 becomes 220.
                int fa = hover ? 50 : 25;
                int ua = hover ? 220 : 150;
                using (Brush br = new SolidBrush(Color.FromArgb(fa, 255, 255, 255))) { fill_rounded(g, square, 3 * k, br); }
                using (Pen bp = new Pen(Color.FromArgb(ua, 255, 255, 255), 1)) { draw_rounded(g, square, 3 * k, bp); }
            }
        }

        // ---------- Link settings ----------
        int link_row_h() {
            // Every row in the legend and the link sections is this tall, and all the row stacking
            // and the animated limits are multiples of it.
            return (int)(slot_row_px * ui_k());
        }

        // a disabled setting is drawn dimmed, whatever its saved value
        void draw_disabled_tick_square(Graphics g, RectangleF square, bool on, float k) {
            // The tick shapes and coordinates are the same as in draw_tick_square, but in greys,
            // and nothing changes under the mouse.
            if (on) {
                using (Brush br = new SolidBrush(Color.FromArgb(85, 85, 85))) { fill_rounded(g, square, 3 * k, br); }
                using (Pen tick_pen = new Pen(Color.FromArgb(150, 150, 150), 1.8f * k)) {
                    tick_pen.StartCap = LineCap.Round; tick_pen.EndCap = LineCap.Round; tick_pen.LineJoin = LineJoin.Round;
                    g.DrawLines(tick_pen, new PointF[] { new PointF(square.X + 3.2f * k, square.Y + 6.8f * k),
                        new PointF(square.X + 5.6f * k, square.Y + 9.2f * k), new PointF(square.X + 9.8f * k, square.Y + 4.2f * k) });
                }
            } else {
                // An unticked disabled box is outline only, with no fill.
                using (Pen bp = new Pen(Color.FromArgb(70, 255, 255, 255), 1)) { draw_rounded(g, square, 3 * k, bp); }
            }
        }

        link_setting find_link_setting(string name) {
            // This is a linear search that returns the first setting with the name, or null.
            foreach (link_setting ls in link_settings) { if (ls.name == name) { return ls; } }
            return null;
        }

        bool link_setting_enabled(string name) {
            // Every "emcomm:" name counts as enabled without a lookup. Any other name that is not
            // found is treated as disabled.
            if (name.StartsWith("emcomm:")) { return true; }
            link_setting ls = find_link_setting(name);
            return ls != null && ls.enabled;
        }

        // Lays out the legend rows: map selectors, heard colours, the map section, then Other.
        void space_legend_rows() {
            // Tops are assigned only when they differ, so a repeated layout pass leaves unchanged
            // controls alone.
            float k = ui_k();
            int rh = link_row_h();
            ComboBox[] boxes = new ComboBox[] { combobox_map_selector, combobox_map_lines, combobox_band, combobox_instance };
            Label[] labels = new Label[] { label_map_type, label_map_lines, label_band, label_instance };
            int next_top = combobox_map_selector.Top;
            for (int i = 0; i < boxes.Length; i++) {
                int nt = next_top + i * rh;
                // The label's offset from its box is read before the box moves, so each label
                // keeps its spacing. A label 3 pixels below its box is still 3 below after the box
                // moves.
                int gap = (labels[i].Top - boxes[i].Top);
                if (boxes[i].Top != nt) { boxes[i].Top = nt; }
                if (labels[i].Top != (nt + gap)) { labels[i].Top = nt + gap; }
            }
            Control heard_anchor = combobox_band;
            // The heard rows start under the instance selector when it is in the legend, and
            // otherwise under the band selector.
            if (legend_controls.Contains(combobox_instance)) { heard_anchor = combobox_instance; }
            // The heard rows start one row below that anchor plus 4 scaled pixels of space.
            int cy = heard_anchor.Top + rh + (int)(4 * k);
            CheckBox[] heard = new CheckBox[] { checkbox_beacons, checkbox_cq, checkbox_broadcast, checkbox_qso };
            Label[] swatches = new Label[] { label_beacon_color, label_cq_color, label_broadcast_color, label_qso_color };
            for (int i = 0; i < heard.Length; i++) {
                int t = cy + i * rh;
                if (heard[i].Top != t) { heard[i].Top = t; }
                // Each colour swatch is centred vertically against its checkbox.
                int lt = t + (heard[i].Height - swatches[i].Height) / 2;
                if (swatches[i].Top != lt) { swatches[i].Top = lt; }
            }
            // left-aligned with checkbox_top
            if (checkbox_internet.Left != checkbox_top.Left) { checkbox_internet.Left = checkbox_top.Left; }
            // All these checkboxes share checkbox_top's left edge, so the section's rows line up
            // in one column.
            if (checkbox_emcomm_only.Left != checkbox_top.Left) { checkbox_emcomm_only.Left = checkbox_top.Left; }
            if (checkbox_live_logs.Left != checkbox_top.Left) { checkbox_live_logs.Left = checkbox_top.Left; }
            if (checkbox_show_dashboard.Left != checkbox_top.Left) { checkbox_show_dashboard.Left = checkbox_top.Left; }
            if (checkbox_map_fill.Left != checkbox_top.Left) { checkbox_map_fill.Left = checkbox_top.Left; }
            if (checkbox_vmail_in.Left != checkbox_top.Left) { checkbox_vmail_in.Left = checkbox_top.Left; }
            if (checkbox_vmail_out.Left != checkbox_top.Left) { checkbox_vmail_out.Left = checkbox_top.Left; }
            // the map section: the later map checkboxes chain under the heard rows
            List<CheckBox> map_boxes = new List<CheckBox>();
            // Optional checkboxes join the chain only when they are in the legend, so absent ones
            // leave no empty row.
            if (legend_controls.Contains(checkbox_map_fill)) { map_boxes.Add(checkbox_map_fill); }
            map_boxes.Add(checkbox_callsigns);
            map_boxes.Add(checkbox_emcomm);
            if (legend_controls.Contains(checkbox_emcomm_only)) { map_boxes.Add(checkbox_emcomm_only); }
            map_boxes.Add(checkbox_alerts);
            map_boxes.Add(checkbox_internet);
            if (legend_controls.Contains(checkbox_vmail_in)) { map_boxes.Add(checkbox_vmail_in); }
            if (legend_controls.Contains(checkbox_vmail_out)) { map_boxes.Add(checkbox_vmail_out); }
            // The map checkboxes start 10 scaled pixels below the four heard rows.
            int mt = cy + heard.Length * rh + (int)(10 * k);
            for (int i = 0; i < map_boxes.Count; i++) {
                int t = mt + i * rh;
                if (map_boxes[i].Top != t) { map_boxes[i].Top = t; }
            }
            // the map section's limits, scaled by how far the section is open
            int seam_y = combobox_map_selector.Top;
            // The map region's top is whichever is higher, the map selector or its label, raised
            // by legend_notice_h.
            if (label_map_type.Top < seam_y) { seam_y = label_map_type.Top; }
            map_region_top = seam_y - legend_notice_h;
            int map_bottom = mt + map_boxes.Count * rh;
            // The bottom is scaled by how far the Map section is open. With top 100, content
            // bottom 400 and section_open[2] = 0.5, it is 100 + 150 = 250. legend_row_open hides
            // rows past it.
            map_region_bottom = map_region_top + (int)((map_bottom - map_region_top) * section_open[2]);
            // Other: its title, its checkboxes and the zoom row below the map section
            int other_top = map_region_bottom + (int)(8 * k);
            // The title rectangle is only 1 pixel wide. draw_section_title uses its X, Y and
            // height, and its button reaches to the panel's right edge.
            other_title_rect = new Rectangle(checkbox_top.Left, other_top, 1, section_title_h());
            List<CheckBox> other_boxes = new List<CheckBox>();
            if (legend_controls.Contains(checkbox_live_logs)) { other_boxes.Add(checkbox_live_logs); }
            if (legend_controls.Contains(checkbox_show_dashboard)) { other_boxes.Add(checkbox_show_dashboard); }
            other_boxes.Add(checkbox_top);
            // The gap under the title also shrinks as Other closes.
            other_region_top = other_title_rect.Bottom + section_title_gap(3);
            for (int i = 0; i < other_boxes.Count; i++) {
                int t = other_region_top + i * rh;
                if (other_boxes[i].Top != t) { other_boxes[i].Top = t; }
            }
            int zoom_top = other_region_top + other_boxes.Count * rh;
            // The zoom row follows the last Other checkbox.
            zoom_row_rect = new Rectangle(checkbox_top.Left, zoom_top, 1, rh);
            // The +1 counts the zoom row in the Other region before the open fraction is applied.
            other_region_bottom = other_region_top + (int)((other_boxes.Count + 1) * rh * section_open[3]);
            // The legend's content ends where Other's animated region ends.
            legend_content_bottom = other_region_bottom;
        }

        // a row shows only while it lies within its section's region
        bool legend_row_open(Control c, Rectangle r) {
            // These three checkboxes belong to Other. Every other control is judged against the
            // map region.
            bool other = (c == checkbox_live_logs) || (c == checkbox_show_dashboard) || (c == checkbox_top);
            int region_top = map_region_top;
            int region_bottom = map_region_bottom;
            if (other) {
                region_top = other_region_top;
                region_bottom = other_region_bottom;
            }
            // a row counts at most one row height
            int painted_bottom = r.Bottom;
            // The bottom used is the smaller of the real bottom and one row height below the top,
            // so a control taller than a row is still shown when its first row fits.
            int animated_bottom = r.Top + link_row_h();
            if (animated_bottom < painted_bottom) { painted_bottom = animated_bottom; }
            // A row shows only while both its top and that bottom lie inside the region.
            if (r.Top < region_top) { return false; }
            if (painted_bottom > region_bottom) { return false; }
            return true;
        }

        int section_title_h() {
            return (int)(modem_status_h * ui_k());
        }

        int section_title_gap(int section) {
            // The gap under a title is 6 scaled pixels times the section's open fraction, so it is
            // 0 when the section is fully closed.
            return (int)(6 * ui_k() * section_open[section]);
        }

        int wanted_link_section_h() {
            int sp = (int)(8 * ui_k());
            if (!dashboard_mode) {
                // Outside dashboard mode only two headers are counted: the Profile strip and the
                // Map header with its gap.
                return section_title_h() + sp + section_title_h() + section_title_gap(2);
            }
            float h = section_title_h() + sp;
            // Each section adds its header, its gap and its rows, with the rows scaled by the
            // section's open fraction.
            h += section_title_h() + section_title_gap(0) + link_settings.Count * link_row_h() * section_open[0];
            if (emcomm_settings_shown()) {
                h += sp + section_title_h() + section_title_gap(1) + emcomm_setting_keys.Length * link_row_h() * section_open[1];
            }
            h += sp + section_title_h() + section_title_gap(2);
            return (int)h;
        }

        // a row that does not fit in the panel is neither drawn nor hit-tested
        bool fits_in_panel(Rectangle r) {
            // The same 4-pixel margin is used in draw_legend_items.
            if (r.Right > panel_rect.Right - 4) { return false; }
            if (r.Bottom > panel_rect.Bottom - 4) { return false; }
            return true;
        }

        void draw_link_settings(Graphics g) {
            // Both hit lists are rebuilt each paint.
            link_setting_hits.Clear();
            // Each section button is removed before drawing, and draw_section_title adds it back
            // only for headers that are actually drawn. A hidden header therefore leaves no
            // clickable area.
            foreach (string key in section_keys) { tile_buttons.Remove(key); }
            if (link_section_rect.IsEmpty) { return; }
            // Below 30% open, the whole section is left unpainted, header buttons included.
            if (legend_open < 0.3f) { return; }
            // outside dashboard mode only the section headers are drawn
            if (!dashboard_mode) {
                float k0 = ui_k();
                // The header strip runs from the panel's top down to the end of the first title
                // row of the link section.
                Rectangle profile_header = new Rectangle(link_section_rect.X, panel_rect.Y, link_section_rect.Width, link_section_rect.Y + section_title_h() - panel_rect.Y);
                Rectangle map_header = new Rectangle(link_section_rect.X, link_section_rect.Bottom - section_title_h() - section_title_gap(2), link_section_rect.Width, section_title_h());
                using (Brush tb = new SolidBrush(Color.FromArgb(150, 150, 150)))
                using (Pen divp = new Pen(Color.FromArgb(50, 255, 255, 255)))
                using (StringFormat sfh = new StringFormat()) {
                    sfh.LineAlignment = StringAlignment.Center; sfh.FormatFlags = StringFormatFlags.NoWrap;
                    if (fits_in_panel(profile_header)) {
                        g.DrawString(map_text("settings_title", "Settings"), section_title_font, tb,
                            new RectangleF(profile_header.X, profile_header.Y + 1, profile_header.Width, profile_header.Height), sfh);
                    }
                    draw_section_title(g, map_header, map_text("settings_section_map", "Map"), 2, tb, divp, sfh, k0);
                    draw_section_title(g, other_title_rect, map_text("settings_section_other", "Other"), 3, tb, divp, sfh, k0);
                }
                return;
            }
            float k = ui_k();
            int th = section_title_h(), rh = link_row_h();
            int left = link_section_rect.X, w = link_section_rect.Width;
            SmoothingMode old_sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush tb = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (Brush text_brush = new SolidBrush(checkbox_top.ForeColor))
            using (Brush dim_brush = new SolidBrush(Color.FromArgb(115, 115, 115)))
            using (Pen divp = new Pen(Color.FromArgb(50, 255, 255, 255)))
            using (StringFormat sfh = new StringFormat()) {
                sfh.LineAlignment = StringAlignment.Center;
                sfh.FormatFlags = StringFormatFlags.NoWrap;
                sfh.Trimming = StringTrimming.EllipsisCharacter;
                // Profile sits in the header strip at the top of the panel
                Rectangle profile_header = new Rectangle(left, panel_rect.Y, w, link_section_rect.Y + th - panel_rect.Y);
                if (fits_in_panel(profile_header)) {
                    g.DrawString(map_text("settings_profile", "Profile"), section_title_font, tb,
                        new RectangleF(profile_header.X, profile_header.Y + 1, profile_title_w(), profile_header.Height), sfh);
                }
                // The Link settings header starts one title height plus 8 scaled pixels below the
                // section's top.
                int y = link_section_rect.Y + th; y += (int)(8 * k);
                Rectangle link_header = new Rectangle(left, y, w, th);
                draw_section_title(g, link_header, map_text("settings_section_link", "Link settings"), 0, tb, divp, sfh, k);
                y += th + section_title_gap(0);
                // Rows are cut off at the animated limit. With 5 settings, rh = 24 and
                // section_open[0] = 0.5, the limit is y + 60, so only the first two rows (bottoms
                // 24 and 48) are shown.
                int link_limit = y + (int)(link_settings.Count * rh * section_open[0]);
                // each row shows whole or not at all
                foreach (link_setting ls in link_settings) {
                    Rectangle r = new Rectangle(left, y, w, rh); y += rh;
                    if (r.Bottom > link_limit) { continue; }
                    if (!fits_in_panel(r)) { continue; }
                    // A row is registered for clicks only after it passes both limits, so a hidden
                    // row cannot be toggled.
                    link_setting_hits.Add(new KeyValuePair<Rectangle, string>(r, ls.name));
                    float sz = 13 * k;
                    RectangleF square = new RectangleF(r.X + 1, r.Y + (r.Height - sz) / 2, sz, sz);
                    float tx = square.Right + 5 * k;
                    RectangleF trect = new RectangleF(tx, r.Y + 1, r.Right - tx, r.Height);
                    if (ls.enabled) {
                        draw_tick_square(g, square, ls.on, ls.name == link_setting_hover, k);
                        g.DrawString(ls.text, checkbox_top.Font, text_brush, trect, sfh);
                    } else {
                        // a disabled setting is drawn dimmed
                        draw_disabled_tick_square(g, square, ls.on, k);
                        g.DrawString(ls.text, checkbox_top.Font, dim_brush, trect, sfh);
                    }
                }
                // The next section starts at the animated limit rather than after all the rows, so
                // it slides up as this one closes.
                y = link_limit;
                if (emcomm_settings_shown()) {
                    const string header = "EmComm";
                    y += (int)(8 * k);
                    Rectangle header_row = new Rectangle(left, y, w, th);
                    using (Brush em_tb = new SolidBrush(Color.FromArgb(240, 110, 110))) {
                        draw_section_title(g, header_row, map_text("settings_section_emcomm", header), 1, em_tb, divp, sfh, k);
                    }
                    y += th + section_title_gap(1);
                    int em_limit = y + (int)(emcomm_setting_keys.Length * rh * section_open[1]);
                    for (int i = 0; i < emcomm_setting_keys.Length; i++) {
                        Rectangle r = new Rectangle(left, y, w, rh); y += rh;
                        if (r.Bottom > em_limit) { continue; }
                        if (!fits_in_panel(r)) { continue; }
                        // EmComm rows are hit-tested under an "emcomm:" name, which
                        // link_setting_enabled treats as always enabled.
                        string name = "emcomm:" + emcomm_setting_keys[i];
                        link_setting_hits.Add(new KeyValuePair<Rectangle, string>(r, name));
                        float sz = 13 * k;
                        RectangleF square = new RectangleF(r.X + 1, r.Y + (r.Height - sz) / 2, sz, sz);
                        float tx = square.Right + 5 * k;
                        RectangleF trect = new RectangleF(tx, r.Y + 1, r.Right - tx, r.Height);
                        draw_tick_square(g, square, emcomm_setting_on(emcomm_setting_keys[i]), name == link_setting_hover, k);
                        g.DrawString(emcomm_setting_texts[i], checkbox_top.Font, text_brush, trect, sfh);
                    }
                }
                // the map section's small header, at the bottom of the link section
                Rectangle map_header = new Rectangle(left, link_section_rect.Bottom - th - section_title_gap(2), w, th);
                draw_section_title(g, map_header, map_text("settings_section_map", "Map"), 2, tb, divp, sfh, k);
                // ...and Other's small header, with the checkboxes it heads below it
                draw_section_title(g, other_title_rect, map_text("settings_section_other", "Other"), 3, tb, divp, sfh, k);
            }
            g.SmoothingMode = old_sm;
        }

        // A section header: divider line, title, and a –/+ collapse button at the panel's right edge
        void draw_section_title(Graphics g, Rectangle row, string text, int section, Brush brush, Pen divider, StringFormat sf, float k) {
            // An empty or overflowing header is skipped, and so gets no tile_buttons entry.
            if (row.IsEmpty) { return; }
            if (!fits_in_panel(row)) { return; }
            // The divider runs 3 pixels above the row across the row's width.
            g.DrawLine(divider, row.X, row.Y - 3, row.X + row.Width, row.Y - 3);
            g.DrawString(text, section_title_font, brush,
                new RectangleF(row.X, row.Y + 1, row.Width, row.Height), sf);
            // The button is a square with sides of modem_status_h times the scale, placed
            // modem_row_h times the scale in from the panel's right edge and centred vertically on
            // the row.
            Rectangle btn = new Rectangle(panel_rect.Right - (int)(modem_row_h * ui_k()),
                row.Y + (row.Height - (int)(modem_status_h * ui_k())) / 2,
                (int)(modem_status_h * ui_k()), (int)(modem_status_h * ui_k()));
            string arrow = "–";
            // section_min decides the glyph: "+" for a minimised section, "–" otherwise.
            if (section_min[section]) { arrow = "+"; }
            using (StringFormat cfmt = new StringFormat()) {
                cfmt.Alignment = StringAlignment.Center; cfmt.LineAlignment = StringAlignment.Center;
                g.DrawString(arrow, rail_small, Brushes.LightGray,
                    new RectangleF(btn.X, btn.Y + 1, btn.Width, btn.Height), cfmt);
            }
            // The clickable area stretches from the row's left edge to the button's right edge, so
            // a click anywhere on the header works, and it is stored under the section's key.
            tile_buttons[section_keys[section]] = new Rectangle(row.X, row.Y, btn.Right - row.X, row.Height);
        }

        // the full-settings button: gear + “All settings”, centred
        void draw_settings_button(Graphics g) {
            if (!settings_button_visible()) { return; }
            float k = ui_k();
            Rectangle r = settings_button_rect;
            SmoothingMode old_sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The hover fill has alpha 60, against a different base alpha when idle.
            using (Brush br = new SolidBrush(Color.FromArgb(settings_button_hover ? 60 : cluster_db_grace, 255, 255, 255)))
            using (Pen bp = new Pen(Color.FromArgb(60, 255, 255, 255))) {
                // A corner radius of half the height gives pill-shaped ends.
                fill_rounded(g, r, r.Height / 2f, br);
                draw_rounded(g, r, r.Height / 2f, bp);
            }
            string label = map_text("settings_all_settings", "All settings");
            SizeF gear_size = g.MeasureString("⚙", symbol_font);
            SizeF text_size = g.MeasureString(label, checkbox_top.Font);
            float gap = 2 * k;
            float total = gear_size.Width + gap + text_size.Width;
            // The gear, a 2k gap and the label are measured as one run and centred as a group
            // inside the button.
            float x = r.X + (r.Width - total) / 2;
            g.DrawString("⚙", symbol_font, Brushes.White,
                x, r.Y + (r.Height - gear_size.Height) / 2);
            // The label is drawn one pixel lower than its centred position.
            g.DrawString(label, checkbox_top.Font, Brushes.White,
                x + gear_size.Width + gap, r.Y + (r.Height - text_size.Height) / 2 + 1);
            g.SmoothingMode = old_sm;
        }

        bool settings_button_visible() {
            if (settings_button_rect.IsEmpty) { return false; }
            // The button hides at the same 30% open threshold as the link section.
            if (legend_open < 0.3f) { return false; }
            // shown only while it fits whole in the panel
            return fits_in_panel(settings_button_rect);
        }

        bool settings_button_at(Point p) {
            if (!settings_button_visible()) { return false; }
            // A hidden button never reports a hit, even inside its rectangle.
            return settings_button_rect.Contains(p);
        }

        // asks the main window to open the settings dialog, centred on this window
        void open_full_settings(string tab = "") {
            VarAC main = get_dashboard();
            if (main == null) { return; }
            // While busy, a message box is shown and no settings command is sent.
            if (settings_busy(main)) {
                MessageBox.Show(this, main.messagebox_change_settings_not_allowed_details,
                    main.messagebox_change_settings_not_allowed_header);
                return;
            }
            // The window's centre point goes in the command so the dialog can open centred on this
            // window.
            int cx = this.Left + this.Width / 2, cy = this.Top + this.Height / 2;
            string sent = "Settings|" + cx + "|" + cy;
            // An empty tab leaves the tab field out: the command is "Settings|x|y", or
            // "Settings|x|y|tab" when a tab is given.
            if (tab != "") { sent += "|" + tab; }
            show_settings_opening_notice();
            // The notice is shown first, and then the command is posted to run later on the main
            // window's thread.
            main.BeginInvoke(new Action(() => { main.map_action(sent); }));
        }

        bool settings_busy(VarAC main) {
            // Settings count as busy while connected or connecting to a station, or while a CQ, a
            // beacon or a relay notification broadcast is in progress.
            if (VarAC.connected_to_station) { return true; }
            if (VarAC.trying_to_connect_station) { return true; }
            if (main.cq_in_progress) { return true; }
            if (VarAC.beacon_in_progress) { return true; }
            if (VarAC.relay_notification_broadcast_in_progress) { return true; }
            return false;
        }

        string settings_notice_title {
            // The title is looked up through map_text on every read, with "Opening Settings…" as
            // the fallback.
            get { return map_text("notice_opening_settings_header", "Opening Settings…"); }
        }
    }
}
