/*
 * Draws and drives two status pills on the map form and the floating panels behind them: a cluster
 * panel that lists the cluster's instances, and a GPS pill that shows where the position comes
 * from and whether it is current. Layout first asks each pill for its width, then paints them from
 * right to left. While it paints, the cluster panel writes its bounds to cluster_rect and its
 * clickable areas to the shared action_buttons dictionary; cluster_action_at and cluster_action
 * then turn a click point into a key and the key into an action. Opening the cluster or GPS panel
 * closes the listed other panels first. GPS state comes from global settings and the dashboard's
 * last locator, and gps_switch_wanted (-1 when idle, otherwise 0 or 1) holds a requested switch
 * state until gps_tick sees the setting match or a timeout pass.
 */
namespace VarAC
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    public partial class Form58 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives the width the cluster pill will take, so the rail can be laid out before anything
        /// is drawn; it is zero when the pill is hidden. In compact mode only the 12-unit dot is
        /// drawn, with 10 units of padding on each side, so at k=1 the width is 10+12+10 = 32. In
        /// full mode the width adds the label text. When at least one instance is online, it also
        /// adds one avatar slot per online instance and the width of the names text.
        /// </summary>
        private float cluster_pill_width(System.Drawing.Graphics g, System.Drawing.Font f, float k, bool compact)
        {
            if (!cluster_pill_shown()) { return 0f; }
            float dot = 12f * k;
            if (compact) { return 10f * k + dot + 10f * k; }
            string text; int online; string names_text;
            cluster_pill_parts(out text, out online, out names_text);
            // One avatar slot is an 8-unit circle plus 4 units of spacing, both scaled by k, so
            // three online instances add 36 units at k=1.
            float avatar = 8f * k + 4f * k;
            float w = 10f * k + dot + 5f * k + g.MeasureString(text, f).Width + 9f * k;
            if (online > 0)
            {
                // The names text is measured only when it is non-empty, so a pill with avatars but
                // no names grows only by the 2-unit gap and the avatar slots.
                float nw = 0f; if (names_text != "") { nw = g.MeasureString(names_text, f).Width; }
                w += 2f * k + online * avatar + nw;
            }
            return w;
        }

        /// <summary>
        /// Closes every other floating panel that is up before it shows the cluster panel. It also
        /// clears the went-offline list and resets the read start time, then lays out the rail
        /// again and repaints the map so the panel appears.
        /// </summary>
        private void open_cluster_panel()
        {
            if (notif_shown) { close_notifications(); }
            if (tune_shown) { close_tune_panel(); }
            if (log_shown) { close_log_panel(); }
            if (vmail_panel_shown) { close_vmail_panel(); }
            if (app_menu_shown) { close_app_menu(); }
            if (services_shown) { close_services_panel(); }
            if (gps_shown) { close_gps_panel(); }
            cluster_shown = true;
            // Because the list is emptied here, the pill's tooltip names only the instances that
            // dropped out after the panel was last opened.
            cluster_went_offline.Clear();
            cluster_read_started = System.DateTime.MinValue;
            layout_rail();
            map.Invalidate();
        }

        private void close_cluster_panel()
        {
            // The panel bounds are emptied as soon as it closes, so no old bounds remain before
            // the next paint.
            cluster_shown = false;
            cluster_rect = System.Drawing.Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// Draws a small label shaped like a pill, centred vertically on cy and starting at x, with
        /// 4 units of padding on each side of the text. It returns the label's right edge so the
        /// caller can place the next tag right after it.
        /// </summary>
        private float draw_cluster_tag(System.Drawing.Graphics g, string text, float x, float cy,
            System.Drawing.Color fill, System.Drawing.Color ink, float k)
        {
            System.Drawing.SizeF s = g.MeasureString(text, notif_small_font);
            System.Drawing.RectangleF r = new System.Drawing.RectangleF(
                x, cy - s.Height / 2f - 1f * k, s.Width + 8f * k, s.Height + 2f * k);
            using (System.Drawing.Brush fb = new System.Drawing.SolidBrush(fill))
            { fill_rounded(g, r, r.Height / 2f, fb); }
            using (System.Drawing.Brush t = new System.Drawing.SolidBrush(ink))
            { g.DrawString(text, notif_small_font, t, x + 4f * k, r.Y + 1f * k); }
            return r.Right;
        }

        /// <summary>
        /// Paints the cluster panel. cluster_rect is emptied on every paint and set again only when
        /// the panel is shown and the pill has been laid out, because the panel lines up with the
        /// pill's right edge. The panel's width and height are worked out first from measured text,
        /// and the panel is then drawn from top to bottom: header, roster, PTT-lock and relay rows,
        /// then the two links.
        /// </summary>
        private void draw_cluster_panel(System.Drawing.Graphics g)
        {
            cluster_rect = System.Drawing.Rectangle.Empty;
            if (!cluster_shown) { return; }
            if (cluster_pill_rect.IsEmpty) { return; }
            float k = ui_k();
            float pad = 16f * k;
            float header_h = modem_row_h * k;
            float row_h = 26f * k;
            float sub_h = 19f * k;
            float roster_gap = 12f * k;
            float button_h = 24f * k;
            float gap = 10f * k;
            float dot_ps = modem_status_h * k;
            var inst = cluster_view_now;
            // seen is the number of roster rows used for the height. While no instances have been
            // read it is raised to 1, which leaves room for the single "Reading the cluster…"
            // line.
            int seen = inst.Count;
            if (seen == 0) { seen = 1; }
            int failed_all = 0;
            // Messages whose status_id is 5 are counted here; the count is shown as "{{count}}
            // failed" and turns the relayed-messages value amber.
            foreach (var m in cluster_view_msgs)
            {
                if (m.status_id == 5) { failed_all = failed_all + 1; }
            }
            string msg_c = map_text("cluster_messages_none", "None yet");
            if (cluster_view_msgs.Count > 0)
            {
                // The time of entry 0 is the one reported as "Last one … ago"; later entries only
                // take part in the failed count.
                msg_c = map_text("cluster_messages_last", "Last one {{ago}} ago")
                    .Replace("{{ago}}", cluster_ago(cluster_view_msgs[0].time));
            }
            if (failed_all > 0)
            {
                msg_c = msg_c + " · " + map_text("cluster_messages_failed", "{{count}} failed")
                    .Replace("{{count}}", failed_all.ToString());
            }
            string relay_l = map_text("cluster_relayed_messages", "Relayed messages");
            // The width starts at 380 units and only grows. Every instance's activity line and
            // full name line are measured, and so is the relay row; the widest of these is used.
            // The name line includes its tags and the frequency.
            float w = 380f * k;
            foreach (VarAC.cluster_view_instance n in inst)
            {
                float need = pad + dot_ps + g.MeasureString(cluster_activity(n), notif_small_font).Width + pad;
                if (need > w) { w = need; }
                need = pad + dot_ps + cluster_name_line_w(g, n, k) + pad;
                if (need > w) { w = need; }
            }
            float need2 = pad + g.MeasureString(relay_l, notif_text_font).Width + 24f * k +
                g.MeasureString(msg_c, notif_text_font).Width + pad;
            if (need2 > w) { w = need2; }
            // Height is 8 units of top margin, the header, 8 units, one row plus a subline per
            // instance, a 12-unit gap between instances, four gaps around the two separators,
            // three 24-unit rows and 8 units of bottom margin. At k=1 with three instances that is
            // the header height plus 8+8+135+24+40+72+8, that is header + 295.
            float h = 8f * k + header_h + 8f * k + seen * (row_h + sub_h) +
                (seen - 1) * roster_gap + gap * 4f + button_h * 3f + 8f * k;
            // The right edge follows the pill's right edge but is pulled in to
            // float_panel_right(w). The left edge never goes below 8, and the bottom sits 6 units
            // above the status bar, with the top never going above 8.
            float title_r = cluster_pill_rect.Right;
            float right_limit = float_panel_right(w);
            if (title_r > right_limit) { title_r = right_limit; }
            float l = title_r - w;
            if (l < 8f) { l = 8f; }
            float t = status_rect.Y - 6f * k - h;
            if (t < 8f) { t = 8f; }
            System.Drawing.RectangleF r = new System.Drawing.RectangleF(l, t, w, h);
            cluster_rect = System.Drawing.Rectangle.Round(r);
            // Anti-aliasing is turned on for the rounded shapes and text; the caller's smoothing
            // mode is put back at the end.
            System.Drawing.Drawing2D.SmoothingMode old_sm = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (System.Drawing.Brush panel = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(245, 28, 32, 36)))
            using (System.Drawing.Pen border = new System.Drawing.Pen(System.Drawing.Color.FromArgb(70, 255, 255, 255)))
            using (System.Drawing.Pen line = new System.Drawing.Pen(System.Drawing.Color.FromArgb(45, 255, 255, 255), 1f))
            using (System.Drawing.Brush mac = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(150, 150, 150)))
            using (System.Drawing.Brush body = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(215, 215, 215)))
            using (System.Drawing.StringFormat lf = new System.Drawing.StringFormat())
            using (System.Drawing.StringFormat rf = new System.Drawing.StringFormat())
            {
                lf.LineAlignment = System.Drawing.StringAlignment.Center;
                lf.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                lf.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                rf.LineAlignment = System.Drawing.StringAlignment.Center;
                rf.Alignment = System.Drawing.StringAlignment.Far;
                rf.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                fill_rounded(g, r, 10f, panel);
                draw_rounded(g, r, 10f, border);
                // The close button is a square slot_row_px on a side. It is centred vertically in
                // the header, and its right edge sits 4 units past the inner padding.
                float xs = slot_row_px * k;
                float ys = r.Y + 8f * k;
                System.Drawing.RectangleF cbx = new System.Drawing.RectangleF(
                    r.Right - pad + 4f * k - xs, ys + (header_h - xs) / 2f, xs, xs);
                string tcap = map_text("pill_cluster", "Cluster");
                // Once any instance has been read, the title shows how many are online out of all
                // the instances known.
                if (inst.Count > 0)
                {
                    tcap = map_text("cluster_title_online", "Cluster · {{online}} of {{count}} online")
                        .Replace("{{online}}", cluster_online_count().ToString())
                        .Replace("{{count}}", inst.Count.ToString());
                }
                g.DrawString(tcap, pick_font, System.Drawing.Brushes.White,
                    new System.Drawing.RectangleF(r.X + pad, ys, cbx.X - (r.X + pad), header_h), lf);
                draw_close_button(g, "ClusterClose", cbx, k);
                float cy = ys + header_h + 8f * k;
                if (inst.Count == 0)
                {
                    g.DrawString(map_text("cluster_reading", "Reading the cluster…"), notif_text_font, mac,
                        new System.Drawing.RectangleF(r.X + pad, cy, r.Width - pad * 2f, row_h), lf);
                    cy = cy + row_h + sub_h;
                }
                for (int ii = 0; ii < inst.Count; ii++)
                {
                    VarAC.cluster_view_instance ins = inst[ii];
                    // An offline instance is drawn grey and shows a dash instead of its frequency,
                    // even if a frequency is stored.
                    bool on = cluster_online(ins);
                    bool me = ins.id == VarAC.varac_cluster_instance_number;
                    if (ii > 0) { cy = cy + roster_gap; }
                    float dcy = cy + row_h / 2f;
                    draw_cluster_dot(g, r.X + pad + 5f * k, dcy, 10f * k, ins, k);
                    float x = r.X + pad + dot_ps;
                    string fr = "—";
                    if (on && ins.frequency > 0) { fr = VarAC.convert_freq_long_to_string(ins.frequency); }
                    System.Drawing.SizeF frw = g.MeasureString(fr, notif_text_font);
                    // The frequency is right-aligned to the inner padding. The name is cut off
                    // with an ellipsis 8 units before the frequency, so the two never overlap.
                    float fr_x = r.Right - pad - frw.Width;
                    System.Drawing.Brush ti = System.Drawing.Brushes.White;
                    if (!on) { ti = mac; }
                    g.DrawString(fr, notif_text_font, ti,
                        new System.Drawing.RectangleF(fr_x - 2f, cy, frw.Width + 4f, row_h), rf);
                    float name_x2 = fr_x - 8f * k;
                    g.DrawString(ins.name, notif_title_font, ti,
                        new System.Drawing.RectangleF(x, cy, name_x2 - x, row_h), lf);
                    // Tags start 6 units after the name, or after the point where the name was cut
                    // off if it was too long.
                    float tag_x = x + System.Math.Min(g.MeasureString(ins.name, notif_title_font).Width, name_x2 - x) + 6f * k;
                    // The "#id" tag is drawn only when the name differs from the id written as
                    // text, so an instance named only by its number does not show it twice.
                    if (ins.name != ins.id.ToString())
                    {
                        string ns = "#" + ins.id.ToString();
                        float nsw = g.MeasureString(ns, notif_small_font).Width + 8f * k;
                        // Each tag is drawn only if it ends at least 8 units before the frequency
                        // column, and each one checks this separately. A wide tag that does not
                        // fit is dropped, but a narrower tag after it can still be drawn.
                        if (tag_x + nsw < fr_x - 8f * k)
                        {
                            tag_x = draw_cluster_tag(g, ns, tag_x, dcy,
                                System.Drawing.Color.FromArgb(40, 255, 255, 255),
                                on ? System.Drawing.Color.FromArgb(210, 210, 210) : System.Drawing.Color.FromArgb(150, 150, 150), k) + 6f * k;
                        }
                    }
                    if (me)
                    {
                        string ts = map_text("instance_this_one", "(this one)");
                        System.Drawing.SizeF ms = g.MeasureString(ts, notif_small_font);
                        if (tag_x + ms.Width < fr_x - 8f * k)
                        {
                            g.DrawString(ts, notif_small_font, mac,
                                new System.Drawing.RectangleF(tag_x, cy, ms.Width + 2f, row_h), lf);
                            tag_x = tag_x + ms.Width + 6f * k;
                        }
                    }
                    // The Email and GPS tags appear only for online instances. The Email tag
                    // changes its wording when the instance is also the sender node.
                    if (on)
                    {
                        if (ins.email_gateway)
                        {
                            string es = map_text("cluster_tag_email", "Email");
                            if (ins.sender_node) { es = map_text("cluster_tag_email_sender", "Email · sender"); }
                            float esw = g.MeasureString(es, notif_small_font).Width + 8f * k;
                            if (tag_x + esw < fr_x - 8f * k)
                            {
                                tag_x = draw_cluster_tag(g, es, tag_x, dcy,
                                    System.Drawing.Color.FromArgb(60, 70, 200, 230),
                                    System.Drawing.Color.FromArgb(159, 230, 245), k) + 4f * k;
                            }
                        }
                        if (ins.gps_nmea != "")
                        {
                            float gw = g.MeasureString("GPS", notif_small_font).Width + 8f * k;
                            if (tag_x + gw < fr_x - 8f * k)
                            {
                                draw_cluster_tag(g, "GPS", tag_x, dcy,
                                    System.Drawing.Color.FromArgb(60, 60, 210, 120),
                                    System.Drawing.Color.FromArgb(168, 240, 196), k);
                            }
                        }
                    }
                    // The activity line goes under the name row, in the colour cluster_color picks
                    // for that instance, and uses the full width up to the right padding.
                    using (System.Drawing.Brush sb = new System.Drawing.SolidBrush(cluster_color(ins)))
                    { g.DrawString(cluster_activity(ins), notif_small_font, sb,
                        new System.Drawing.RectangleF(x, cy + row_h, r.Right - pad - x, sub_h), lf); }
                    cy = cy + row_h + sub_h;
                }
                // A separator line with a gap above and below it; the same pattern appears again
                // before the links row.
                cy = cy + gap;
                g.DrawLine(line, r.X + pad, cy, r.Right - pad, cy);
                cy = cy + gap;
                string onoff = map_text("toggle_off", "Off");
                // The PTT-lock row only shows the global setting as On or Off; no clickable area
                // is registered for it here.
                if (VarAC.varac_cluster_ptt_lock) { onoff = map_text("toggle_on", "On"); }
                string pl_l = map_text("cluster_ptt_lock", "PTT lock");
                float pl_w = g.MeasureString(pl_l, notif_text_font).Width + 4f * k;
                g.DrawString(pl_l, notif_text_font, body,
                    new System.Drawing.RectangleF(r.X + pad, cy, pl_w, button_h), lf);
                g.DrawString(onoff, notif_text_font, body,
                    new System.Drawing.RectangleF(r.X + pad + pl_w, cy, r.Right - pad - (r.X + pad + pl_w), button_h), rf);
                cy = cy + button_h;
                System.Drawing.Color relay_c = System.Drawing.Color.FromArgb(215, 215, 215);
                // The relayed-messages value turns amber as soon as one message is counted as
                // failed.
                if (failed_all > 0) { relay_c = service_amber; }
                pl_w = g.MeasureString(relay_l, notif_text_font).Width + 4f * k;
                g.DrawString(relay_l, notif_text_font, body,
                    new System.Drawing.RectangleF(r.X + pad, cy, pl_w, button_h), lf);
                using (System.Drawing.Brush rb = new System.Drawing.SolidBrush(relay_c))
                { g.DrawString(msg_c, notif_text_font, rb,
                    new System.Drawing.RectangleF(r.X + pad + pl_w, cy, r.Right - pad - (r.X + pad + pl_w), button_h), rf); }
                cy = cy + button_h;
                cy = cy + gap;
                g.DrawLine(line, r.X + pad, cy, r.Right - pad, cy);
                cy = cy + gap;
                string open_l = map_text("cluster_open_view", "Open cluster view");
                System.Drawing.SizeF opw = g.MeasureString(open_l, notif_text_font);
                System.Drawing.RectangleF open_r = new System.Drawing.RectangleF(r.X + pad, cy, opw.Width, button_h);
                // The link's clickable area is recorded under the key that cluster_action_at looks
                // for, and it is rewritten on every paint, so it follows the panel when the panel
                // moves.
                action_buttons["ClusterView"] = System.Drawing.Rectangle.Round(open_r);
                System.Drawing.Color og = System.Drawing.Color.FromArgb(77, 163, 255);
                // Hovering over a link shows a lighter blue; the Settings link below works the
                // same way.
                if (action_hover == "ClusterView") { og = System.Drawing.Color.FromArgb(130, 190, 255); }
                using (System.Drawing.Brush ob = new System.Drawing.SolidBrush(og))
                { g.DrawString(open_l, notif_text_font, ob, open_r, lf); }
                string set_l = map_text("link_settings", "Settings ›");
                System.Drawing.SizeF sws = g.MeasureString(set_l, notif_text_font);
                System.Drawing.RectangleF set_r = new System.Drawing.RectangleF(r.Right - pad - sws.Width, cy, sws.Width, button_h);
                action_buttons["ClusterSet"] = System.Drawing.Rectangle.Round(set_r);
                System.Drawing.Color sg = System.Drawing.Color.FromArgb(77, 163, 255);
                if (action_hover == "ClusterSet") { sg = System.Drawing.Color.FromArgb(130, 190, 255); }
                using (System.Drawing.Brush sb = new System.Drawing.SolidBrush(sg))
                { g.DrawString(set_l, notif_text_font, sb, set_r, rf); }
            }
            g.SmoothingMode = old_sm;
        }

        /// <summary>
        /// Works out how wide one roster name line needs to be by adding up the same parts the
        /// drawing loop lays out. These are the name plus 6 units, the optional "#id" tag, "(this
        /// one)" and, for online instances, the Email and GPS tags. It then adds 16 units and the
        /// frequency text. A change to the tags in draw_cluster_panel needs the same change here,
        /// or panel widths will not match.
        /// </summary>
        private float cluster_name_line_w(System.Drawing.Graphics g, VarAC.cluster_view_instance inst, float k)
        {
            float w = g.MeasureString(inst.name, notif_title_font).Width + 6f * k;
            if (inst.name != inst.id.ToString())
            {
                w = w + g.MeasureString("#" + inst.id.ToString(), notif_small_font).Width + 8f * k + 6f * k;
            }
            if (inst.id == VarAC.varac_cluster_instance_number)
            {
                w = w + g.MeasureString(map_text("instance_this_one", "(this one)"), notif_small_font).Width + 6f * k;
            }
            if (cluster_online(inst))
            {
                if (inst.email_gateway)
                {
                    string es = map_text("cluster_tag_email", "Email");
                    if (inst.sender_node) { es = map_text("cluster_tag_email_sender", "Email · sender"); }
                    w = w + g.MeasureString(es, notif_small_font).Width + 8f * k + 4f * k;
                }
                if (inst.gps_nmea != "")
                {
                    w = w + g.MeasureString("GPS", notif_small_font).Width + 8f * k + 4f * k;
                }
            }
            string fr = "—";
            if (cluster_online(inst) && inst.frequency > 0) { fr = VarAC.convert_freq_long_to_string(inst.frequency); }
            w = w + 16f * k + g.MeasureString(fr, notif_text_font).Width;
            return w;
        }

        /// <summary>
        /// Returns the key of the first cluster-panel area that contains p, or "" if none does.
        /// action_buttons is shared with other panels, so only the three cluster keys are checked
        /// and all other entries are skipped.
        /// </summary>
        private string cluster_action_at(System.Drawing.Point p)
        {
            foreach (KeyValuePair<string, System.Drawing.Rectangle> kv in action_buttons)
            {
                bool ours = false;
                if (kv.Key == "ClusterClose") { ours = true; }
                if (kv.Key == "ClusterView") { ours = true; }
                if (kv.Key == "ClusterSet") { ours = true; }
                if (ours)
                {
                    if (kv.Value.Contains(p)) { return kv.Key; }
                }
            }
            return "";
        }

        /// <summary>
        /// Acts on a cluster key and returns true, or returns false for any other key so the caller
        /// can pass it on. "Cluster", from the pill, opens or closes the panel. Each of the three
        /// buttons closes the panel before doing its own action.
        /// </summary>
        private bool cluster_action(string action)
        {
            if (action == "Cluster")
            {
                if (cluster_shown) { close_cluster_panel(); }
                else { open_cluster_panel(); }
                return true;
            }
            if (action == "ClusterClose") { close_cluster_panel(); return true; }
            if (action == "ClusterView") { close_cluster_panel(); open_cluster_view(); return true; }
            if (action == "ClusterSet") { close_cluster_panel(); open_full_settings("tab_cluster"); return true; }
            return false;
        }

        /// <summary>
        /// Keeps at most one cluster view window open. An existing window that has not been
        /// disposed is restored if minimized and brought to the front. Otherwise a new Form60 is
        /// placed in the centre of the map and shown as a window owned by this form.
        /// </summary>
        private void open_cluster_view()
        {
            if (cluster_view_form != null && !cluster_view_form.IsDisposed)
            {
                if (cluster_view_form.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                { cluster_view_form.WindowState = System.Windows.Forms.FormWindowState.Normal; }
                cluster_view_form.Activate();
                return;
            }
            try
            {
                Form60 f = new Form60();
                System.Drawing.Point center = map.PointToScreen(new System.Drawing.Point(map.Width / 2, map.Height / 2));
                f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                f.Location = new System.Drawing.Point(center.X - f.Width / 2, center.Y - f.Height / 2);
                // The handler is attached before Show, so however the window closes the field is
                // cleared and the next call builds a new window.
                f.FormClosed += delegate { cluster_view_form = null; };
                cluster_view_form = f;
                f.Show(this);
            }
            catch (System.Exception ex)
            {
                // If the window cannot be built or shown, the reference is dropped and the message
                // and stack trace are logged; nothing is thrown to the caller.
                cluster_view_form = null;
                VarAC.write_log("Map: unable to open the cluster view: " + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Gives the tooltip text for the cluster keys. For the pill itself ("Cluster"), text is
        /// returned only while the panel is closed. It is built from lines in this order: a
        /// database-down warning, the instances that went offline, a roster summary with one line
        /// per instance, and finally the click hint.
        /// </summary>
        private string cluster_tooltip(string key)
        {
            if (key == "ClusterClose") { return map_text("tooltip_close", "Close"); }
            if (key == "ClusterView") { return map_text("tooltip_cluster_view", "Every instance of the cluster, live, in its own window"); }
            if (key == "ClusterSet") { return map_text("tooltip_cluster_settings", "More cluster options, in Settings on the Cluster tab"); }
            if (key != "Cluster") { return ""; }
            if (cluster_shown) { return ""; }
            string s = "";
            if (cluster_db_down())
            {
                System.DateTime since = cluster_read_ok_time;
                // The outage time is counted from the last successful read, but never from earlier
                // than the map's start, so the reported time is never longer than the map has been
                // open.
                if (since < map_started) { since = map_started; }
                string t1 = map_text("tooltip_cluster_db_down", "The cluster's shared database hasn't answered for {{time}}:\nthe instances can't see each other until it does.");
                s = s + t1.Replace("{{time}}", cluster_ago(since)) + "\n";
            }
            if (cluster_went_offline.Count > 0)
            {
                string off = "";
                // The names of instances that went offline are joined with ", " into one line.
                foreach (int f in cluster_went_offline)
                {
                    if (off != "") { off += ", "; }
                    off += cluster_name(f);
                }
                s = s + map_text("tooltip_cluster_went_offline", "{{names}} went offline while the map was open.")
                    .Replace("{{names}}", off) + "\n";
            }
            if (cluster_view_now.Count == 0)
            {
                s += map_text("tooltip_cluster_reading", "Cluster: reading…");
            }
            else
            {
                string head = map_text("tooltip_cluster_online", "Cluster: {{online}} of {{count}} instances online");
                s += head.Replace("{{online}}", cluster_online_count().ToString()).Replace("{{count}}", cluster_view_now.Count.ToString());
                foreach (VarAC.cluster_view_instance n in cluster_view_now)
                {
                    s = s + "\n" + cluster_name_with_id(n);
                    if (n.id == VarAC.varac_cluster_instance_number) { s = s + " " + map_text("instance_this_one", "(this one)"); }
                    s = s + ": " + cluster_activity(n);
                }
            }
            return s + "\n" + map_text("tooltip_cluster_click", "Click for details, the cluster view and its settings");
        }

        private System.Drawing.Font gps_locator_font
        {
            get { return zoom_font("Arial", 13f, System.Drawing.FontStyle.Bold); }
        }

        /// <summary>
        /// The GPS pill appears only in dashboard mode and only when the GPS feature is on.
        /// </summary>
        private bool gps_pill_shown()
        {
            if (!dashboard_mode) { return false; }
            if (!VarAC.feature_gps) { return false; }
            return true;
        }

        // Where the position comes from: the GPS on its own port, the Pactor
        // modem's own GPS, another instance of the cluster, or nothing.
        private string gps_source()
        {
            // When the local GPS is enabled, the answer is "modem" only if the main modem is a
            // Pactor and the port name is "MODEM"; any other setup gives "gps". The cluster source
            // is used only when the local GPS is off and the cluster's GPS mode is "CONSUMER".
            if (VarAC.gps_enabled)
            {
                if (VarAC.main_modem_type == "PACTOR" && VarAC.gps_port_name == "MODEM") { return "modem"; }
                return "gps";
            }
            if (VarAC.varac_cluster_enabled && VarAC.varac_cluster_gps_mode == "CONSUMER") { return "cluster"; }
            return "";
        }

        // What the GPS part is doing, as one of: "off", "searching", "live",
        // "stale" (no position for too long) or "failed" (the GPS, or the
        // modem's GPS, won't work and won't be retried).
        private string gps_state(VarAC main)
        {
            string src = gps_source();
            if (src == "") { return "off"; }
            // A GPS on its own port counts as failed only when it is not set to reconnect without
            // limit and the failed attempts are more than the maximum. Reaching the maximum
            // exactly does not yet count as failed.
            if (src == "gps" && !VarAC.gps_reconnect_indefinitely &&
                VarAC.gps_current_failed_gps_reading_attempts > VarAC.max_gps_reading_faild_attempts) { return "failed"; }
            if (src == "modem" && VarAC.pactor_gps_channel_failed) { return "failed"; }
            // "searching" applies to every source, the cluster included, until the dashboard has
            // had a locator from GPS.
            if (!main.last_locator_from_gps) { return "searching"; }
            // A position stays live until the alert time has passed since the last fix. With a
            // 60-second alert time, a fix 60 seconds old is still live and one 61 seconds old is
            // stale.
            if (main.last_locator_time_from_gps.AddSeconds(main.last_locator_time_from_gps_alert_time_seconds) >= System.DateTime.UtcNow)
            {
                return "live";
            }
            return "stale";
        }

        // Whether the GPS switch should read as on: the wished state while a
        // change is held, else the setting itself.
        private bool gps_switch_on()
        {
            // gps_switch_wanted is 1 or 0 while a switch is being held and -1 otherwise. Only in
            // the -1 case does the actual setting decide.
            if (gps_switch_wanted == 1) { return true; }
            if (gps_switch_wanted == 0) { return false; }
            return VarAC.gps_enabled;
        }

        private string gps_state_text(VarAC main, string state)
        {
            // While a switch is being held, its "Switching…" text replaces every state text.
            if (gps_switch_wanted == 1) { return map_text("gps_switching_on", "Switching on…"); }
            if (gps_switch_wanted == 0) { return map_text("gps_switching_off", "Switching off…"); }
            if (state == "off") { return map_text("service_off", "Off"); }
            if (state == "searching") { return map_text("gps_waiting", "Waiting for a position…"); }
            if (state == "live") { return map_text("service_active", "Active"); }
            if (state == "stale")
            {
                return map_text("gps_no_position_for", "No position for {{time}}")
                    .Replace("{{time}}", cluster_ago(main.last_locator_time_from_gps));
            }
            // "failed" is the only state left at this point. A Pactor modem without GPS and a port
            // that cannot be read get different messages.
            if (gps_source() == "modem") { return map_text("gps_modem_has_none", "The modem has no GPS"); }
            return map_text("gps_failed_to_read", "Failed to read {{port}}").Replace("{{port}}", VarAC.gps_port_name);
        }

        private System.Drawing.Color gps_state_color(string state)
        {
            // While a switch is being held the colour is grey whatever the state, to match the
            // "Switching…" text.
            if (gps_switch_wanted >= 0) { return System.Drawing.Color.FromArgb(150, 150, 150); }
            if (state == "live") { return System.Drawing.Color.FromArgb(70, 200, 110); }
            if (state == "stale") { return service_amber; }
            if (state == "failed") { return System.Drawing.Color.FromArgb(230, 90, 80); }
            return System.Drawing.Color.FromArgb(150, 150, 150);
        }

        private string gps_source_text()
        {
            string src = gps_source();
            if (src == "gps") { return map_text("gps_source_port", "From the GPS on {{port}}").Replace("{{port}}", VarAC.gps_port_name); }
            if (src == "modem") { return map_text("gps_source_modem", "From the Pactor modem's GPS"); }
            if (src == "cluster") { return map_text("gps_source_cluster", "From the cluster's shared position"); }
            return map_text("gps_source_none", "No position source");
        }

        private void gps_tick()
        {
            // Hold the switch until the GPS part has actually moved on or off,
            // but no longer than a change should take.
            if (gps_switch_wanted < 0) { return; }
            // The hold ends when the setting matches the wished state, or when more than
            // held_notice_seconds have passed since gps_switch_time even if it never matched. The
            // map is then repainted so the real state shows.
            bool settled = false;
            if (gps_switch_wanted == 1 && VarAC.gps_enabled) { settled = true; }
            if (gps_switch_wanted == 0 && !VarAC.gps_enabled) { settled = true; }
            if ((System.DateTime.UtcNow - gps_switch_time).TotalSeconds > held_notice_seconds) { settled = true; }
            if (settled)
            {
                gps_switch_wanted = -1;
                map.Invalidate();
            }
        }

        // A crosshair round a dot, for the GPS pill.
        private void draw_gps_icon(System.Drawing.Graphics g, float x, float cy, float size, System.Drawing.Color c)
        {
            float cx = x + size / 2f;
            // At a 12-pixel size the ring has a radius of 3.6, the centre dot a radius of 1.2, and
            // the four spokes run from the ring out to 6. The pen is 1.2 wide but never thinner
            // than 1.
            float r = size * 0.30f;
            float lw = size * 0.10f;
            if (lw < 1f) { lw = 1f; }
            using (System.Drawing.Pen p = new System.Drawing.Pen(c, lw))
            using (System.Drawing.Brush b = new System.Drawing.SolidBrush(c))
            {
                g.DrawEllipse(p, cx - r, cy - r, r * 2f, r * 2f);
                float dot = size * 0.10f;
                g.FillEllipse(b, cx - dot, cy - dot, dot * 2f, dot * 2f);
                float inner = r;
                float outer = size * 0.50f;
                g.DrawLine(p, cx, cy - inner, cx, cy - outer);
                g.DrawLine(p, cx, cy + inner, cx, cy + outer);
                g.DrawLine(p, cx - inner, cy, cx - outer, cy);
                g.DrawLine(p, cx + inner, cy, cx + outer, cy);
            }
        }

        /// <summary>
        /// Draws the GPS pill with its right edge at `right` and returns the x where the next pill
        /// to the left should end, which leaves a 6-unit gap. If the pill is hidden or there is no
        /// dashboard, it returns `right` unchanged and empties the pill bounds.
        /// </summary>
        private float draw_gps_pill(System.Drawing.Graphics g, System.Drawing.Font f, float right, float y, float h, float k, bool compact)
        {
            gps_pill_rect = System.Drawing.Rectangle.Empty;
            if (!gps_pill_shown()) { return right; }
            VarAC main = get_dashboard();
            if (main == null) { return right; }
            string state = gps_state(main);
            string text; System.Drawing.Color dot_c;
            gps_pill_parts(state, out text, out dot_c);
            System.Drawing.SizeF s = g.MeasureString(text, f);
            float icon = 12f * k;
            float dot = 8f * k;
            float pw = gps_pill_width(g, f, k, compact);
            System.Drawing.RectangleF r = new System.Drawing.RectangleF(right - pw, y, pw, h);
            // The clickable area is recorded before the 1-pixel press offset, so pressing does not
            // move it.
            action_buttons["Gps"] = System.Drawing.Rectangle.Round(r);
            gps_pill_rect = System.Drawing.Rectangle.Round(r);
            // Hover counts only while nothing is pressed, and pressed counts only while the
            // pointer is still over the pill.
            bool hover = (action_hover == "Gps" && action_pressed == "");
            bool pressed = (action_pressed == "Gps" && action_hover == "Gps");
            if (pressed) { r.Offset(0f, 1f); }
            // For the fill alpha, later lines win: pressed (18) beats an open panel or hover (60),
            // which beats off (16), which beats the default of 28.
            int a = 28;
            if (state == "off") { a = 16; }
            if (hover) { a = 60; }
            if (gps_shown) { a = 60; }
            if (pressed) { a = 18; }
            System.Drawing.Color fill = System.Drawing.Color.FromArgb(a, 255, 255, 255);
            System.Drawing.Color ink = System.Drawing.Color.FromArgb(185, 185, 185);
            if (state == "off") { ink = System.Drawing.Color.FromArgb(125, 125, 125); }
            int ia = 175; if (hover) { ia = 200; } if (pressed) { ia = 160; }
            // No fix for too long: amber. The GPS has failed: red.
            if (state == "stale") { fill = System.Drawing.Color.FromArgb(ia, 235, 160, 35); ink = System.Drawing.Color.FromArgb(45, 30, 8); }
            if (state == "failed") { fill = System.Drawing.Color.FromArgb(ia, 220, 65, 65); ink = System.Drawing.Color.White; }
            using (System.Drawing.Brush b = new System.Drawing.SolidBrush(fill)) { fill_rounded(g, r, h / 2f, b); }
            float cy = r.Y + h / 2f;
            draw_gps_icon(g, r.X + 10f * k, cy, icon, ink);
            float dot_x = r.X + 10f * k + icon + 4f * k;
            // In compact mode only the icon and, if there is one, the dot are drawn; the dot sits
            // 4 units after the icon.
            if (!compact)
            {
                float tx = r.X + 10f * k + icon + 5f * k;
                using (System.Drawing.Brush t = new System.Drawing.SolidBrush(ink))
                { g.DrawString(text, f, t, tx, r.Y + (h - s.Height) / 2f + 1f); }
                dot_x = tx + s.Width + 2f * k;
            }
            // Only "searching" (grey) and "live" (green) have a dot; every other state leaves
            // dot_c empty.
            if (dot_c != System.Drawing.Color.Empty)
            {
                using (System.Drawing.Brush b = new System.Drawing.SolidBrush(dot_c))
                { g.FillEllipse(b, dot_x, cy - dot / 2f, dot, dot); }
            }
            return r.X - 6f * k;
        }

        /// <summary>
        /// Gives the pill's label and dot colour for a state. "off", "stale" and "failed" change
        /// the label and have no dot, while "searching" and "live" keep "GPS" and add a dot.
        /// </summary>
        private void gps_pill_parts(string state, out string text, out System.Drawing.Color dot_c)
        {
            text = "GPS";
            dot_c = System.Drawing.Color.Empty;
            if (state == "off") { text = map_text("pill_gps_off", "GPS off"); }
            if (state == "searching") { dot_c = System.Drawing.Color.FromArgb(150, 150, 150); }
            if (state == "live") { dot_c = System.Drawing.Color.FromArgb(70, 200, 110); }
            if (state == "stale") { text = map_text("pill_gps_no_position", "GPS · no position"); }
            if (state == "failed") { text = map_text("pill_gps_failed", "GPS failed"); }
        }

        /// <summary>
        /// Must match the layout in draw_gps_pill. At k=1, compact mode is 10+12+10 = 32 with no
        /// dot, or 10+12+4+8+8 = 42 with a dot. Full mode is 10+12+5 plus the text width plus 9,
        /// and a dot adds 12 more.
        /// </summary>
        private float gps_pill_width(System.Drawing.Graphics g, System.Drawing.Font f, float k, bool compact)
        {
            if (!gps_pill_shown()) { return 0f; }
            VarAC main = get_dashboard();
            if (main == null) { return 0f; }
            string text; System.Drawing.Color d;
            gps_pill_parts(gps_state(main), out text, out d);
            float icon = 12f * k;
            float dot = 8f * k;
            float w;
            if (compact)
            {
                w = 10f * k + icon + 10f * k;
                if (d != System.Drawing.Color.Empty) { w = 10f * k + icon + 4f * k + dot + 8f * k; }
                return w;
            }
            w = 10f * k + icon + 5f * k + g.MeasureString(text, f).Width + 9f * k;
            if (d != System.Drawing.Color.Empty) { w = w + 2f * k + dot + 2f * k; }
            return w;
        }

        /// <summary>
        /// Like open_cluster_panel: closes the other listed panels, the cluster panel included,
        /// then shows the GPS panel, lays out the rail and repaints.
        /// </summary>
        private void open_gps_panel()
        {
            if (notif_shown) { close_notifications(); }
            if (tune_shown) { close_tune_panel(); }
            if (log_shown) { close_log_panel(); }
            if (vmail_panel_shown) { close_vmail_panel(); }
            if (app_menu_shown) { close_app_menu(); }
            if (services_shown) { close_services_panel(); }
            if (cluster_shown) { close_cluster_panel(); }
            gps_shown = true;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// Closing empties gps_rect so no old GPS panel bounds remain, then lays out the rail and
        /// repaints.
        /// </summary>
        private void close_gps_panel()
        {
            gps_shown = false;
            gps_rect = System.Drawing.Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }
    }
}
