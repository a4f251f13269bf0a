/*
 * Draws and drives the map's notification bell, its drop-down panel and a few small drawn
 * controls: the EmComm toggle, the PTT request, and the mic, lock, bell and speaker icons, plus
 * the mute pill. refresh_notifications fills notif_list and notif_new_count from the VarAC store.
 * The paint methods draw from that state and record a hit rectangle in action_buttons under a
 * string key for each clickable part. notification_action_at turns a point into one of those keys,
 * and notification_action carries out the key against both the store and the in-memory list.
 * draw_notifications places its panel from notif_bell_rect, which is left there by the latest
 * draw_notification_bell call.
 */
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
        /// <summary>
        /// Chooses the mode to switch to and saves the prior mode when entering EmComm. The switch
        /// itself is posted to the dashboard as an "OperationMode|&lt;mode&gt;" map_action through
        /// BeginInvoke, so it runs later on the dashboard's UI thread.
        /// </summary>
        void emcomm_click()
        {
            VarAC main = get_dashboard();
            // With no dashboard there is nothing to switch, so this returns before the ini is read
            // or written.
            if (main == null) return;

            string target = "EmComm";
            if (emcomm_mode())
            {
                // Leaving: restore whatever operation mode was current before EmComm was entered.
                target = MyIni.Read("MapModeBeforeEmcomm", "OTHER");
                // An empty saved value or a saved "EmComm" both become "Simple", so leaving EmComm
                // can never send the user back into EmComm.
                if (target == "") target = "Simple";
                if (target == "EmComm") target = "Simple";
            }
            else
            {
                // Entering: confirm if tuned to a gathering dial frequency, then remember the current mode.
                bool on_gathering_cf = VarAC.gatehring_freqs.Any(VarAC.current_freq.Equals);
                if (on_gathering_cf)
                {
                    DialogResult dr = MessageBox.Show(this, main.messagebox_switching_to_emcomm_mode_on_the_cf_details, main.messagebox_switching_to_emcomm_mode_on_the_cf_header,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    // Any answer other than Yes returns before the write below, so the previously
                    // saved mode is kept.
                    if (dr != DialogResult.Yes) return;
                }
                // The current mode is stored only on entry, and only after any confirmation. It is
                // read back on the next click that leaves EmComm.
                MyIni.Write("MapModeBeforeEmcomm", VarAC.operation_mode, "OTHER");
            }

            try
            {
                // BeginInvoke throws if the dashboard has no window handle, for example while it
                // is closing. The catch swallows that, so the click then has no effect.
                main.BeginInvoke(new Action(() => { main.map_action("OperationMode|" + target); }));
            }
            catch (Exception) { }
            // This repaint can run before the posted mode change has been applied.
            map.Invalidate();
        }

        /// <summary>
        /// All sizes are multiples of k around r's centre, raised by 1k. With k = 1 and r at (0,0)
        /// 20×20: cx = 10, cy = 9, the capsule spans y 2..12, and the stand ends at y 17.5.
        /// </summary>
        void draw_mic_icon(Graphics g, RectangleF r, float k, Color c)   // mic inside r
        {
            float cx = r.X + r.Width / 2f, cy = r.Y + r.Height / 2f - 1f * k;
            using (Brush b = new SolidBrush(c))
                fill_rounded(g, new RectangleF(cx - 3f * k, cy - 7f * k, 6f * k, 10f * k), 3f * k, b);     // capsule
            using (Pen p = new Pen(c, 1.4f * k))
            {
                // GDI+ angles run clockwise with y pointing down, so 0° to 180° draws the lower
                // half of the ellipse. Its bottom, at cy + 6k, is where the stem starts.
                g.DrawArc(p, cx - 5.5f * k, cy - 4f * k, 11f * k, 10f * k, 0f, 180f);                       // cradle arc
                g.DrawLine(p, cx, cy + 6f * k, cx, cy + 8.5f * k);
                g.DrawLine(p, cx - 3f * k, cy + 8.5f * k, cx + 3f * k, cy + 8.5f * k);
            }
        }

        /// <summary>
        /// The body spans cy − 1k to cy + 6.5k. The shackle arc from 180° to 360° is the upper half
        /// of an ellipse whose horizontal diameter lies at cy − 3k. The two short legs run from cy
        /// − 3k down to the body's top at cy − 1k.
        /// </summary>
        void draw_lock_icon(Graphics g, float cx, float cy, float k, Color c)   // small padlock centred on cx,cy
        {
            using (Brush b = new SolidBrush(c))
                fill_rounded(g, new RectangleF(cx - 5f * k, cy - 1f * k, 10f * k, 7.5f * k), 1.5f * k, b);   // body
            using (Pen p = new Pen(c, 1.6f * k))
            {
                g.DrawArc(p, cx - 3.2f * k, cy - 7f * k, 6.4f * k, 8f * k, 180f, 180f);                     // shackle
                g.DrawLine(p, cx - 3.2f * k, cy - 3f * k, cx - 3.2f * k, cy - 1f * k);
                g.DrawLine(p, cx + 3.2f * k, cy - 3f * k, cx + 3.2f * k, cy - 1f * k);
            }
        }

        /// <summary>
        /// Sends "PTT|cx|cy", where cx and cy are this form's centre taken from Left, Top, Width
        /// and Height. For example, Left 100 and Width 400 give cx = 300. The values are captured
        /// before posting, so they reflect the form's position at click time.
        /// </summary>
        void toggle_disable_ptt()
        {
            VarAC main = get_dashboard();
            if (main == null) return;
            int cx = this.Left + this.Width / 2;
            int cy = this.Top + this.Height / 2;
            try
            {
                main.BeginInvoke(new Action(() => { main.map_action("PTT|" + cx + "|" + cy); }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads up to notif_load_rows entries and counts those flagged is_new. The list is
        /// replaced as a whole, so objects obtained from the old list are no longer in notif_list.
        /// </summary>
        void refresh_notifications()
        {
            List<VarAC.map_notification> loaded = VarAC.map_get_notifications(notif_load_rows);
            int unread = 0;
            foreach (VarAC.map_notification n in loaded)
            {
                if (n.is_new) unread++;
            }
            // While the panel is open, new entries are marked seen at once, in the store and
            // locally, so the badge stays at zero while the user is looking. The store is written
            // only when at least one entry is new.
            if (notif_shown && unread > 0)
            {
                VarAC.map_notifications_seen();
                foreach (VarAC.map_notification n in loaded) n.is_new = false;
                unread = 0;
            }
            notif_list = loaded;
            notif_new_count = unread;
        }

        /// <summary>
        /// The button is a circle with the same diameter as rail_big's height. It sits 8·scale left
        /// of rail_rect and 8 px below the rail's top. The hit rectangle is stored before the press
        /// offset, so the clickable area does not move while pressed.
        /// </summary>
        void draw_notification_bell(Graphics g)
        {
            float scale = ui_k();
            float d = rail_big.Height;
            RectangleF bell = new RectangleF(rail_rect.X - 8f * scale - d, rail_rect.Y + 8, d, d);
            notif_bell_rect = Rectangle.Round(bell);
            action_buttons["Bell"] = notif_bell_rect;

            // The hover look needs no press in progress. The pressed look needs the pointer still
            // over the bell, so dragging off a press shows neither.
            bool hover = false;
            if (action_hover == "Bell" && action_pressed == "") hover = true;
            bool pressed = false;
            if (action_pressed == "Bell" && action_hover == "Bell") pressed = true;
            if (pressed) bell.Offset(0f, 1f);

            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color fill_col = Color.FromArgb(170, 0, 0, 0);
            if (hover) fill_col = Color.FromArgb(200, 45, 50, 58);
            // Assigned last, so an open panel's colour overrides the hover colour.
            if (notif_shown) fill_col = Color.FromArgb(210, 55, 62, 72);
            using (Brush fill = new SolidBrush(fill_col))
            using (Pen edge = new Pen(Color.FromArgb(90, 255, 255, 255), 1f))
            {
                g.FillEllipse(fill, bell);
                g.DrawEllipse(edge, bell);
            }

            Color ico = Color.FromArgb(230, 230, 230);
            if (hover) ico = Color.White;
            if (notif_shown) ico = Color.White;
            // The glyph is scaled by the ratio of the button diameter to modem_row_h, so it grows
            // with the button.
            float ik = d / modem_row_h;
            draw_bell_icon(g, bell.X + bell.Width / 2f, bell.Y + bell.Height / 2f + 0.6f * ik, ik, ico);

            if (notif_new_count > 0)
            {
                string num = notif_new_count.ToString();
                // Counts above 99 are capped at "99+" so the badge width stays bounded.
                if (notif_new_count > 99) num = "99+";
                // Pulses with a 1.6 s period: pulse swings between 0 and 1, so red_a swings
                // between 200 and 255. At a whole number of periods, sin is 0, pulse is 0.5 and
                // alpha is 227. The badge only animates when something repaints.
                double t = (DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI) / 1.6;
                double pulse = 0.5 + 0.5 * Math.Sin(t);
                int red_a = 200 + (int)(55 * pulse);

                SizeF tsz = g.MeasureString(num, notif_badge_font);
                float bh = 16f * scale;
                float bw = tsz.Width + 4f * scale;
                // The badge is never narrower than it is tall, so one digit gives a circle, and
                // the bh/2 radius turns wider text into a pill. Placed at bell.Right − 0.7·bw, 70%
                // of the badge overlaps the bell's box and 4·scale rises above it.
                if (bw < bh) bw = bh;
                RectangleF badge = new RectangleF(bell.Right - bw * 0.7f, bell.Y - 4f * scale, bw, bh);
                using (Brush b = new SolidBrush(Color.FromArgb(red_a, 220, 40, 40)))
                using (Pen bd = new Pen(Color.FromArgb(160, 0, 0, 0), 1f))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    fill_rounded(g, badge, bh / 2f, b);
                    draw_rounded(g, badge, bh / 2f, bd);
                    g.DrawString(num, notif_badge_font, Brushes.White,
                                 new RectangleF(badge.X, badge.Y + 0.5f * scale, badge.Width, badge.Height), sf);
                }
            }

            // Restores the caller's smoothing mode so later painting is unaffected.
            g.SmoothingMode = sm;
        }

        /// <summary>
        /// Two Béziers run from the left lip (cy + 3.5k) up to the apex (cy − 6k) and down to the
        /// right lip. CloseFigure adds the straight bottom edge. The knob sits just above the apex
        /// and the clapper hangs 1.5k below the lip.
        /// </summary>
        void draw_bell_icon(Graphics g, float cx, float cy, float k, Color c)   // filled bell centred on cx,cy
        {
            using (GraphicsPath path = new GraphicsPath())
            using (Brush b = new SolidBrush(c))
            {
                PointF left = new PointF(cx - 6.5f * k, cy + 3.5f * k);
                PointF top = new PointF(cx, cy - 6f * k);
                PointF right = new PointF(cx + 6.5f * k, cy + 3.5f * k);
                path.AddBezier(left, new PointF(cx - 4.5f * k, cy + 2f * k), new PointF(cx - 5.5f * k, cy - 6f * k), top);
                path.AddBezier(top, new PointF(cx + 5.5f * k, cy - 6f * k), new PointF(cx + 4.5f * k, cy + 2f * k), right);
                path.CloseFigure();
                g.FillPath(b, path);
                float knob = 1.3f * k;
                g.FillEllipse(b, cx - knob, cy - 6.6f * k - knob, knob * 2f, knob * 2f);                 // top knob
                float clapper = 1.7f * k;
                g.FillEllipse(b, cx - clapper, cy + 5f * k - clapper, clapper * 2f, clapper * 2f);       // clapper
            }
        }

        /// <summary>
        /// Closes every other side panel first so only one is open. Scroll resets to the top, and
        /// new items are marked seen but not read, so their unread dots stay.
        /// </summary>
        void open_notifications()
        {
            if (tune_shown) close_tune_panel();
            if (log_shown) close_log_panel();
            if (services_shown) close_services_panel();
            if (cluster_shown) close_cluster_panel();
            if (gps_shown) close_gps_panel();
            notif_shown = true;
            notif_scroll = 0;
            if (notif_new_count > 0)
            {
                VarAC.map_notifications_seen();
                foreach (VarAC.map_notification n in notif_list) n.is_new = false;
                notif_new_count = 0;
            }
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// notif_rect is cleared right away instead of waiting for the next draw_notifications
        /// call.
        /// </summary>
        void close_notifications()
        {
            notif_shown = false;
            notif_rect = Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// Resets notif_rect on every paint, so it is empty whenever the panel is hidden. The row
        /// count is limited to at most 8, to the number of items, and to the space between the bell
        /// and status_rect, with a minimum of 1.
        /// </summary>
        void draw_notifications(Graphics g)
        {
            notif_rect = Rectangle.Empty;
            if (!notif_shown) return;
            float scale = ui_k();
            int header = (int)(32f * scale);
            int row_h = (int)(46f * scale);
            int total = notif_list.Count;

            int visible = total;
            // An empty list still gets one row of height, used for the "No notifications yet"
            // line.
            if (visible < 1) visible = 1;
            if (visible > 8) visible = 8;
            int top_y = notif_bell_rect.Bottom + (int)(6f * scale);
            // Example at scale 1: bell bottom 50 gives top_y 56. With status_rect.Y 500, avail =
            // 494 − 56 − 32 − 6 = 400 and fit = 400 / 46 = 8. With 3 items the height is 32 + 3·46
            // + 6 = 176.
            int avail = (status_rect.Y - (int)(6f * scale)) - top_y - header - (int)(6f * scale);
            int fit = avail / row_h;
            if (fit < 1) fit = 1;
            if (visible > fit) visible = fit;

            // The panel's right edge starts at the bell's right edge. If that leaves less than
            // width + 8 px to the left, it is pushed out to width + 8. It is then kept 8 px inside
            // the map, and the width shrinks if it still does not fit. Example: bell right 300 and
            // width 380 give right 388 and a panel starting at x = 8.
            int right = notif_bell_rect.Right;
            int width = (int)(380f * scale);
            if (width > right - 8) right = 8 + width;
            if (right > map.Width - 8) right = map.Width - 8;
            if (width > right - 8) width = right - 8;
            int height = header + visible * row_h + (int)(6f * scale);
            Rectangle panel = new Rectangle(right - width, top_y, width, height);
            notif_rect = panel;

            // With 12 items and 8 visible, max_scroll is 4 and notif_scroll is clamped to 0..4.
            // This also pulls the scroll back after deletes or a clear shrink the list.
            int max_scroll = total - visible;
            if (max_scroll < 0) max_scroll = 0;
            if (notif_scroll > max_scroll) notif_scroll = max_scroll;
            if (notif_scroll < 0) notif_scroll = 0;

            SmoothingMode sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush pb = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen pp = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Pen lp = new Pen(Color.FromArgb(50, 255, 255, 255)))
            using (Brush status_b = new SolidBrush(Color.FromArgb(160, 160, 160)))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                fill_rounded(g, panel, 10f, pb);
                draw_rounded(g, panel, 10f, pp);

                g.DrawString(map_text("notif_title", "Notifications"), pick_font, Brushes.White,
                             new RectangleF(panel.X + 14f * scale, panel.Y, panel.Width - 28f * scale, header), sf);

                // The links are laid out right to left. Each call returns its text's left x, and
                // 14·scale less than that becomes the next link's right edge. The links are drawn
                // only when there are items.
                if (total > 0)
                {
                    float rx = panel.Right - 14f * scale;
                    rx = draw_notification_link(g, map_text("notif_clear_all", "Clear all"), "NotifClear", rx, panel.Y, header, scale) - 14f * scale;
                    draw_notification_link(g, map_text("notif_mark_all_read", "Mark all read"), "NotifReadAll", rx, panel.Y, header, scale);
                }

                g.DrawLine(lp, panel.X + 10f * scale, panel.Y + header, panel.Right - 10f * scale, panel.Y + header);

                // Clips to the panel so row highlights and text cannot spill outside it.
                // Graphics.Clip returns a copy, so the saved region is restored and then disposed.
                Region prev_clip = g.Clip;
                g.SetClip(panel, CombineMode.Intersect);

                if (total == 0)
                {
                    using (StringFormat csf = new StringFormat())
                    {
                        csf.Alignment = StringAlignment.Center;
                        csf.LineAlignment = StringAlignment.Center;
                        g.DrawString(map_text("notif_none", "No notifications yet"), notif_text_font, status_b,
                                     new RectangleF(panel.X, panel.Y + header, panel.Width, row_h), csf);
                    }
                }

                // Rows are taken from notif_scroll onward. The break covers lists shorter than the
                // row count, including the empty case, where the row count is 1.
                for (int i = 0; i < visible; ++i)
                {
                    int idx = notif_scroll + i;
                    if (idx >= total) break;
                    // Each row is inset 4·scale on both sides, and the first row starts 3·scale
                    // below the header line.
                    Rectangle row = new Rectangle(panel.X + (int)(4f * scale),
                                                  panel.Y + header + (int)(3f * scale) + i * row_h,
                                                  panel.Width - (int)(8f * scale), row_h);
                    draw_notification_row(g, notif_list[idx], row, scale);
                }

                // The thumb is drawn only when rows are hidden. Its height is in proportion to
                // visible / total, and its position is linear in scroll. Example: with 8 of 16
                // visible at scale 1, track_h is 362 and the thumb 181; at scroll 4 of 8 the thumb
                // sits 90.5 px down the track.
                if (max_scroll > 0)
                {
                    float thumb_x = panel.Right - 6f * scale;
                    float track_y = panel.Y + header + 6f * scale;
                    float track_h = visible * row_h - 6f * scale;
                    float thumb_h = track_h * visible / total;
                    float thumb_y = track_y + (track_h - thumb_h) * notif_scroll / max_scroll;
                    using (Brush tb = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                        fill_rounded(g, new RectangleF(thumb_x, thumb_y, 3f * scale, thumb_h), 1.5f * scale, tb);
                }

                g.Clip = prev_clip;
                prev_clip.Dispose();
            }
            g.SmoothingMode = sm;
        }

        /// <summary>
        /// Draws text right-aligned at `right` and registers a hit rectangle padded 3k sideways and
        /// 2k vertically around the text, centred in h. Returns the text's left x so calls can be
        /// chained leftward.
        /// </summary>
        float draw_notification_link(Graphics g, string text, string key, float right, float y, float h, float k)
        {
            SizeF sz = g.MeasureString(text, notif_small_font);
            RectangleF rcf = new RectangleF(right - sz.Width, y, sz.Width, h);
            action_buttons[key] = Rectangle.Round(new RectangleF(rcf.X - 3f * k, y + (h - sz.Height) / 2f - 2f * k, sz.Width + 6f * k, sz.Height + 4f * k));

            Color lc = Color.FromArgb(125, 200, 255);
            if (action_hover == key) lc = Color.White;
            using (Brush b = new SolidBrush(lc))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(text, notif_small_font, b, rcf, sf);
            }
            return rcf.X;
        }

        /// <summary>
        /// Each row has two keys. "Notif|id" covers the whole row and opens the item. "NotifDel|id"
        /// is the delete cross, registered only while the row is hovered. Hovering either key keeps
        /// the row highlighted, so the highlight stays while the pointer is on the cross.
        /// </summary>
        void draw_notification_row(Graphics g, VarAC.map_notification n, Rectangle row, float k)
        {
            string del_key = "Notif|" + n.id;
            string dltxt_key = "NotifDel|" + n.id;
            action_buttons[del_key] = row;

            bool hover = false;
            if (action_hover == del_key) hover = true;
            if (action_hover == dltxt_key) hover = true;

            if (hover)
            {
                int a = emoji_recent_max;
                // While the row itself is pressed, alpha 12 replaces the hover alpha.
                if (action_pressed == del_key) a = 12;
                using (Brush b = new SolidBrush(Color.FromArgb(a, 255, 255, 255)))
                    fill_rounded(g, row, 6f * k, b);
            }

            // The title line is centred at 32% of the row height and the message line at 70%.
            float center_y = row.Y + row.Height * 0.32f;
            float msg_y = row.Y + row.Height * 0.7f;

            // The blue dot follows is_read, not is_new, so it stays after the bell badge has been
            // cleared.
            if (!n.is_read)
            {
                float d = 3f * k;
                using (Brush b = new SolidBrush(Color.FromArgb(77, 163, 255)))
                    g.FillEllipse(b, row.X + 5f * k - d, center_y - d, d * 2f, d * 2f);
            }

            float sq = slot_row_px * k;
            // The icon square is slot_row_px·k on a side and centred vertically. Text starts 10k
            // to the right of it.
            RectangleF r = new RectangleF(row.X + 13f * k, row.Y + (row.Height - sq) / 2f, sq, sq);
            draw_notification_icon(g, n.type, r, k);
            float tx = r.Right + 10f * k;

            string age = notification_age_text(n.time);
            SizeF agesz = g.MeasureString(age, notif_small_font);
            // The age text is right-aligned 8k from the row's edge. The title must end 6k before
            // it and is skipped entirely when that leaves no positive width.
            float rule = row.Right - 8f * k - agesz.Width;
            float mq_r = row.Right - 8f * k;

            RectangleF delq_r = new RectangleF(row.Right - 8f * k - 16f * k, msg_y - 8f * k, 16f * k, 16f * k);
            // While hovered, the message line ends 4k before the 16k delete square. That square
            // sits 8k from the right and is centred on the message line.
            if (hover) mq_r = delq_r.X - 4f * k;

            Color mc = Color.White;
            if (n.is_read) mc = Color.FromArgb(200, 200, 200);
            using (Brush tb = new SolidBrush(mc))
            using (Brush mb = new SolidBrush(Color.FromArgb(165, 165, 165)))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                // NoWrap together with EllipsisCharacter keeps the title and message on one line,
                // ending with an ellipsis when too long.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                float title_h = row.Height * 0.4f;
                if (rule - 6f * k > tx)
                    g.DrawString(n.title, notif_title_font, tb, new RectangleF(tx, center_y - title_h / 2f, rule - 6f * k - tx, title_h), sf);
                g.DrawString(age, notif_small_font, mb, new RectangleF(rule, center_y - title_h / 2f, agesz.Width + 2f, title_h), sf);
                if (mq_r > tx)
                    g.DrawString(quote_text(n.message, ""), notif_text_font, mb, new RectangleF(tx, msg_y - title_h / 2f, mq_r - tx, title_h), sf);
            }

            if (hover)
            {
                // The delete target exists only after a hovered repaint, so the cross can be
                // clicked only once the row has been hovered and redrawn.
                action_buttons[dltxt_key] = Rectangle.Round(delq_r);
                if (action_hover == dltxt_key)
                {
                    using (Brush b = new SolidBrush(Color.FromArgb(50, 255, 255, 255)))
                        g.FillEllipse(b, delq_r);
                }
                int a = 170;
                if (action_hover == dltxt_key) a = 255;
                float s = 3.5f * k;
                float cx = delq_r.X + delq_r.Width / 2f, cy = delq_r.Y + delq_r.Height / 2f;
                using (Pen p = new Pen(Color.FromArgb(a, 255, 255, 255), 1.4f * k))
                {
                    p.StartCap = LineCap.Round;
                    p.EndCap = LineCap.Round;
                    // The cross is two diagonals with a half-length of 3.5k, drawn with round
                    // caps.
                    g.DrawLine(p, cx - s, cy - s, cx + s, cy + s);
                    g.DrawLine(p, cx - s, cy + s, cx + s, cy - s);
                }
            }
        }

        /// <summary>
        /// Type 1 draws only an amber triangle, with no disc. Other types get a coloured disc: 2
        /// green with waves to the right of a dot, 3 purple with arcs on both sides, 4 gold with a
        /// dark envelope, 5 blue with a white envelope. Any other type gives a grey disc with a
        /// dot.
        /// </summary>
        void draw_notification_icon(Graphics g, int type, RectangleF r, float k)
        {
            float cx = r.X + r.Width / 2f, cy = r.Y + r.Height / 2f;
            if (type == 1)
            {
                float s = r.Width - 2f * k;
                draw_notice_triangle(g, r.X + 1f * k, cy, s, s * 0.87f, Color.FromArgb(255, 176, 32), 1f, k);
                return;
            }

            Color bg = Color.FromArgb(120, 120, 120);
            Color fg = Color.White;
            if (type == 2) bg = Color.FromArgb(29, 158, 117);
            if (type == 3) bg = Color.FromArgb(196, 70, 186);
            if (type == 5) bg = Color.FromArgb(55, 138, 221);
            if (type == 4)
            {
                bg = Color.Gold;
                fg = Color.FromArgb(45, 40, 20);
            }
            using (Brush b = new SolidBrush(bg))
                g.FillEllipse(b, r);

            bool glyph_outline = false;
            if (type == 5) glyph_outline = true;
            if (type == 4) glyph_outline = true;
            using (Pen p = new Pen(fg, 1.4f * k))
            using (Brush fb = new SolidBrush(fg))
            {
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.Round;
                p.LineJoin = LineJoin.Round;
                float dot = 1.7f * k;

                if (type == 2)
                {
                    float ox = cx - 3f * k;
                    g.FillEllipse(fb, ox - dot, cy - dot, dot * 2f, dot * 2f);
                    // Arcs from −45° to 45° open to the right. The dot is shifted 3k left so the
                    // waves stay centred in the disc.
                    g.DrawArc(p, ox - 4f * k, cy - 4f * k, 8f * k, 8f * k, -45f, 90f);
                    g.DrawArc(p, ox - 7f * k, cy - 7f * k, 14f * k, 14f * k, -45f, 90f);
                }
                else if (type == 3)
                {
                    g.FillEllipse(fb, cx - dot, cy - dot, dot * 2f, dot * 2f);
                    g.DrawArc(p, cx - 5f * k, cy - 5f * k, 10f * k, 10f * k, -45f, 90f);
                    g.DrawArc(p, cx - 5f * k, cy - 5f * k, 10f * k, 10f * k, 135f, 90f);
                }
                else if (glyph_outline)
                {
                    float w = 11f * k, h = 7.5f * k;
                    float ex = cx - w / 2f, ey = cy - h / 2f;
                    g.DrawRectangle(p, ex, ey, w, h);
                    // The envelope flap is a V from the top corners down to 60% of the envelope's
                    // height.
                    g.DrawLines(p, new PointF[] { new PointF(ex, ey), new PointF(cx, ey + h * 0.6f), new PointF(ex + w, ey) });
                }
                else
                {
                    g.FillEllipse(fb, cx - dot, cy - dot, dot * 2f, dot * 2f);
                }
            }
        }

        /// <summary>
        /// Each unit is floored by the int cast. For example, 59 minutes gives "59m", 90 minutes
        /// gives "1h" and 30 hours gives "1d". time is compared with UtcNow, so a time in the
        /// future also yields "now".
        /// </summary>
        string notification_age_text(DateTime time)
        {
            TimeSpan age = DateTime.UtcNow - time;
            if (age.TotalMinutes < 1) return map_text("notif_age_now", "now");
            if (age.TotalHours < 1) return ((int)age.TotalMinutes) + "m";
            if (age.TotalDays < 1) return ((int)age.TotalHours) + "h";
            return ((int)age.TotalDays) + "d";
        }

        /// <summary>
        /// Returns null for non-numeric text. Otherwise returns the first entry in the current
        /// notif_list with that id, or null.
        /// </summary>
        VarAC.map_notification find_notification(string id_text)
        {
            int id;
            if (!int.TryParse(id_text, out id)) return null;
            foreach (VarAC.map_notification n in notif_list)
                if (n.id == id) return n;
            return null;
        }

        /// <summary>
        /// Builds the title, then the message when it is not empty, then the time in
        /// datetime_format with " UTC". An unknown id gives "".
        /// </summary>
        string notification_tooltip(string id_text)
        {
            VarAC.map_notification n = find_notification(id_text);
            if (n == null) return "";
            string tip = n.title;
            if (n.message != "") tip = tip + "\n" + n.message;
            tip = tip + "\n" + n.time.ToString(VarAC.datetime_format) + " UTC";
            return tip;
        }

        /// <summary>
        /// Returns true for every notification key, even when its id is no longer found, and false
        /// otherwise so the caller can try other handlers.
        /// </summary>
        bool notification_action(string action)
        {
            if (action == "Bell")
            {
                if (notif_shown)
                    close_notifications();
                else
                    open_notifications();
                return true;
            }
            if (action == "NotifReadAll")
            {
                // The store is updated first, then the local objects, so the open panel shows the
                // change without a reload.
                VarAC.map_notifications_all_read();
                foreach (VarAC.map_notification n in notif_list)
                {
                    n.is_read = true;
                    n.is_new = false;
                }
                return true;
            }
            if (action == "NotifClear")
            {
                VarAC.map_notifications_clear();
                // Assigns a new empty list instead of clearing the old one, so the old list object
                // is left as it was.
                notif_list = new List<VarAC.map_notification>();
                notif_scroll = 0;
                return true;
            }
            if (action.StartsWith("NotifDel|"))
            {
                VarAC.map_notification d = find_notification(action.Substring("NotifDel|".Length));
                if (d != null)
                {
                    // Deletes from the store by id, then removes the same object from the local
                    // list.
                    VarAC.map_notification_delete(d.id);
                    notif_list.Remove(d);
                }
                return true;
            }
            if (action.StartsWith("Notif|"))
            {
                VarAC.map_notification n = find_notification(action.Substring("Notif|".Length));
                if (n == null) return true;
                // Marks the item read only once, in both the store and the local copy.
                if (!n.is_read)
                {
                    VarAC.map_notification_read(n.id);
                    n.is_read = true;
                }
                // notif_click_guard_until is set one system double-click interval ahead of now.
                notif_click_guard_until = DateTime.UtcNow.AddMilliseconds(SystemInformation.DoubleClickTime);
                // The panel is closed before the target view is opened.
                close_notifications();
                open_notification(n);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Routes by type: 1 goes to Alerts, 5 to Inbox, 4 to Relay, 2 to the sender's chat and 3
        /// to the message viewer with the message text. Any other type does nothing.
        /// </summary>
        void open_notification(VarAC.map_notification n)
        {
            if (n.type == 1) { map_action_click("Alerts"); return; }
            if (n.type == 5) { map_action_click("Inbox"); return; }
            if (n.type == 4) { map_action_click("Relay"); return; }
            if (n.type == 2) { show_station_chat(n.callsign); return; }
            if (n.type == 3) { open_message_viewer(n.message); return; }
        }

        /// <summary>
        /// Empty callsigns are ignored. The SSID is stripped before the station is selected,
        /// revealed and panned to. If already connected to a linked station with that callsign, the
        /// chat view is closed instead of opened.
        /// </summary>
        void show_station_chat(string callsign)
        {
            if (string.IsNullOrEmpty(callsign)) return;
            string plain = without_ssid(callsign);
            rail_selected_callsign = plain;
            reveal_activity_row(plain);
            pan_to_station(plain);
            if (VarAC.connected_to_station && is_linked_station(plain))
            {
                close_chat_view();
                map.Invalidate();
                return;
            }
            open_chat_view(plain);
            map.Invalidate();
        }

        /// <summary>
        /// Uses two passes so the delete cross, whose rectangle lies inside its row's, takes
        /// precedence whatever the dictionary order. The second pass matches every other "Notif…"
        /// key: rows, "NotifClear" and "NotifReadAll". Returns "" when nothing is hit.
        /// </summary>
        string notification_action_at(Point p)
        {
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                if (!kv.Key.StartsWith("NotifDel|")) continue;
                Rectangle r = kv.Value;
                if (r.Contains(p)) return kv.Key;
            }
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                if (!kv.Key.StartsWith("Notif")) continue;
                if (kv.Key.StartsWith("NotifDel|")) continue;
                Rectangle r = kv.Value;
                if (r.Contains(p)) return kv.Key;
            }
            return "";
        }

        /// <summary>
        /// Returns the new left edge so buttons can be laid out right to left. When unmuted, it
        /// draws an h×h icon button. When muted, it draws a pill of width 10k + 14k + 5k + text +
        /// 10k; at k = 1 with 40 px of text, that is 79.
        /// </summary>
        float draw_mute_button(Graphics g, Font f, float right, float y, float h, float k)
        {
            if (!VarAC.mute_all_sounds)
            {
                RectangleF spk = draw_icon_button(g, "Mute", new RectangleF(right - h, y, h, h));
                draw_speaker(g, spk, false, k);
                return right - h;
            }
            string txt = map_text("pill_muted", "MUTED");
            SizeF sz = g.MeasureString(txt, f);
            float icw = 14f * k;
            float pw = 10f * k + icw + 5f * k + sz.Width + 10f * k;
            RectangleF r = new RectangleF(right - pw, y, pw, h);
            // The hit rectangle is recorded before the press offset, so the clickable area stays
            // put while pressed.
            action_buttons["Mute"] = Rectangle.Round(r);

            bool hover = false;
            if (action_hover == "Mute" && action_pressed == "") hover = true;
            bool pressed = false;
            if (action_pressed == "Mute" && action_hover == "Mute") pressed = true;
            // As with the bell, the button shifts down by 1 px only while pressed with the pointer
            // still on it.
            if (pressed) r.Offset(0f, 1f);

            Color fill_col = Color.FromArgb(235, 160, 35);
            if (hover) fill_col = Color.FromArgb(250, 185, 60);
            using (Brush b = new SolidBrush(fill_col))
                fill_rounded(g, r, h / 2f, b);

            Color dark = Color.FromArgb(45, cluster_db_grace, 8);
            draw_muted_speaker(g, r.X + 10f * k, r.Y + h / 2f, k, dark);
            // The text starts after the icon width and a 5k gap, centred vertically and nudged
            // down 1 px.
            using (Brush b = new SolidBrush(dark))
                g.DrawString(txt, f, b, r.X + 10f * k + icw + 5f * k, r.Y + (h - sz.Height) / 2f + 1f);
            return r.X;
        }

        /// <summary>
        /// A six-point polygon makes a 3k-wide back 5k tall, flaring to 12k tall at left_x + 7k.
        /// The cross spans 4.5k by 5k, from left_x + 9.5k to left_x + 14k.
        /// </summary>
        void draw_muted_speaker(Graphics g, float left_x, float cy, float k, Color c)   // muted: cabinet + cross
        {
            using (Brush b = new SolidBrush(c))
            {
                PointF[] pts = new PointF[]
                {
                    new PointF(left_x,        cy - 2.5f * k),
                    new PointF(left_x + 3f * k, cy - 2.5f * k),
                    new PointF(left_x + 7f * k, cy - 6f * k),
                    new PointF(left_x + 7f * k, cy + 6f * k),
                    new PointF(left_x + 3f * k, cy + 2.5f * k),
                    new PointF(left_x,        cy + 2.5f * k)
                };
                g.FillPolygon(b, pts);
            }
            using (Pen p = new Pen(c, 1.7f * k))
            {
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.Round;
                g.DrawLine(p, left_x + 9.5f * k, cy - 2.5f * k, left_x + 14f * k, cy + 2.5f * k);
                g.DrawLine(p, left_x + 9.5f * k, cy + 2.5f * k, left_x + 14f * k, cy - 2.5f * k);
            }
        }
    }
}
