/*
 * Paints the connect rail's interactive parts onto a Graphics: the pulsing QSY reminder stripe,
 * the rows of action buttons, the connect row (callsign box, split CONNECT button and square
 * buttons) and the one-button Ping dropdown. Each draw method records its clickable rectangle in
 * action_buttons under an action key and reads action_hover and action_pressed to choose hover or
 * pressed colors, so hit areas come from the latest paint. The Ping menu is opened and closed
 * through ping_menu_shown, and ping_click posts a "Ping:" command to the dashboard on that form's
 * thread. ping_tick polls VarAC.outgoing_ping and, once it drops, reports answered or not
 * answered. The callsign dropdown filler and two key handlers for the callsign box complete the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // The yellow reminder stripe: "Please change frequency / Calling freq: link closes in 00:42".
        private void draw_qsy_reminder(Graphics g, float x, float y, float right)
        {
            // k multiplies the fixed pixel sizes and offsets below, so the stripe's contents grow
            // with the UI scale.
            float k = ui_k();
            // The band reaches 4 px past x on the left and 4 px past right on the right, so its
            // width is right - x + 8.
            RectangleF rect = new RectangleF(x - 4, y, right - x + 8, qsy_reminder_h());
            // The hit area is stored on every paint under "QsyReminder", so a click on the stripe
            // is found by the same lookup as the buttons.
            action_buttons["QsyReminder"] = Rectangle.Round(rect);
            bool hover = false;
            if (action_hover == "QsyReminder") hover = true;
            // The caller's smoothing mode is saved here and put back at the end, so antialiasing
            // does not leak into later drawing.
            SmoothingMode prev_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Breathes over a 1.2 second cycle
            double breath = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.2);
            // breath runs from 0 to 1, so alpha runs from 150 to 240; at breath 0.5 it is 150 + 45
            // = 195. Hovering pins it at 245, and the pulse only moves when the control repaints.
            int a = 150 + (int)(90.0 * breath);
            if (hover) a = 245;
            // rc is used again for the "!" so the mark looks cut out of the white triangle.
            Color rc = Color.FromArgb(205, 120, 0);
            using (Brush band_b = new SolidBrush(Color.FromArgb(a, rc))) fill_rounded(g, rect, 6, band_b);
            // The warning triangle with the ! inside it
            float ti = 14 * k;
            float tx = rect.X + 8 * k;
            // The triangle fits a ti-sized square centered vertically in the band, 8k in from its
            // left edge.
            float ty = rect.Y + (rect.Height - ti) / 2;
            PointF[] tri =
            {
                new PointF(tx + ti / 2, ty),
                new PointF(tx + ti, ty + ti),
                new PointF(tx, ty + ti)
            };
            g.FillPolygon(Brushes.White, tri);
            using (Font mark = make_font("Arial", 7, FontStyle.Bold))
            using (Brush mark_b = new SolidBrush(rc))
            using (StringFormat msf = new StringFormat())
            {
                msf.Alignment = StringAlignment.Center;
                msf.LineAlignment = StringAlignment.Center;
                // The mark's box starts 30% down the triangle and takes its lower 70%, where the
                // triangle is wide enough to hold it.
                g.DrawString("!", mark, mark_b,
                    new RectangleF(tx, ty + ti * 0.3f, ti, ti * 0.7f), msf);
            }
            // The two lines of text
            float tex = tx + ti + 7 * k;
            // Text runs from 7k past the triangle to 6k short of the band's right edge; the clamp
            // keeps the layout width at 1 or more on very narrow rails.
            float max_w = rect.Right - 6 * k - tex;
            if (max_w < 1) max_w = 1;
            string line1 = map_text("qsy_reminder_line1", "Please change frequency");
            // The {{time}} token is replaced with short_duration of the seconds left, so a
            // translated line can place the countdown anywhere.
            string line2 = map_text("qsy_reminder_line2", "Calling freq: link closes in {{time}}").Replace("{{time}}", short_duration(TimeSpan.FromSeconds(qsy_reminder_seconds_left())));
            using (StringFormat tsf = new StringFormat())
            {
                // NoWrap with ellipsis trimming keeps each text on one line and cuts it with "…"
                // when it is too long.
                tsf.FormatFlags = StringFormatFlags.NoWrap;
                tsf.Trimming = StringTrimming.EllipsisCharacter;
                float ly = rect.Y + 5 * k;
                g.DrawString(line1, reminder_bold, Brushes.White,
                    new RectangleF(tex, ly, max_w, reminder_bold.Height), tsf);
                // The second line starts directly under the first, one bold-font height lower.
                ly += reminder_bold.Height;
                g.DrawString(line2, reminder_font, Brushes.White,
                    new RectangleF(tex, ly, max_w, reminder_font.Height), tsf);
            }
            g.SmoothingMode = prev_mode;
        }

        // The action buttons, split evenly across as many rows as they need.
        private void draw_actions(Graphics g, List<string> actions, float y)
        {
            SmoothingMode prev_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // gap separates buttons within a row and rows from each other; buttons start 10 px in,
            // and the 20 in the width formula is that margin on both sides.
            float gap = 6;
            float x = rail_rect.X + 10;
            float h = action_button_h();
            float k = ui_k();
            using (Font bf = make_font("Arial", 8.5f, FontStyle.Bold))
            using (Brush normal_b = new SolidBrush(Color.FromArgb(90, 255, 255, 255)))
            using (Brush hover_b = new SolidBrush(Color.FromArgb(140, 255, 255, 255)))
            using (Brush press_b = new SolidBrush(Color.FromArgb(55, 255, 255, 255)))
            using (Brush disc_b = new SolidBrush(Color.FromArgb(200, 163, 45, 45)))
            using (Brush disc_h = new SolidBrush(Color.FromArgb(235, 195, 60, 60)))
            using (Brush disc_p = new SolidBrush(Color.FromArgb(235, 120, cluster_db_grace, cluster_db_grace)))
            using (Brush dark_b = new SolidBrush(Color.FromArgb(35, 255, 255, 255)))
            using (StringFormat flat = new StringFormat())
            using (StringFormat trim = new StringFormat())
            {
                flat.Alignment = StringAlignment.Center;
                flat.LineAlignment = StringAlignment.Center;
                flat.FormatFlags = StringFormatFlags.NoWrap;
                flat.Trimming = StringTrimming.EllipsisCharacter;
                trim.LineAlignment = StringAlignment.Center;
                trim.FormatFlags = StringFormatFlags.NoWrap;
                int row_count = action_rows(actions.Count);
                // Split the buttons across the rows as evenly as we can
                int base_n = 0;
                int bonus = 0;
                // With zero rows the division is skipped and the row loop never runs, so nothing
                // is drawn.
                if (row_count > 0)
                {
                    // Earlier rows take the remainder: 7 actions over 3 rows gives base_n 2 and
                    // bonus 1, so row 0 has 3 buttons and rows 1 and 2 have 2.
                    base_n = actions.Count / row_count;
                    bonus = actions.Count % row_count;
                }
                int first = 0;
                for (int row = 0; row < row_count; row++)
                {
                    int n = base_n;
                    if (row < bonus) n = base_n + 1;
                    // start is the index of this row's first action, and first moves on by n for
                    // the next row.
                    int start = first;
                    first += n;
                    // For a 300 px rail and n = 3 the width is (300 - 20 - 2 * 6) / 3 ≈ 89.3 px
                    // per button.
                    float w = (rail_rect.Width - 20 - gap * (n - 1)) / n;
                    float row_y = y + row * (h + gap);
                    for (int i = 0; i < n; i++)
                    {
                        string which = actions[start + i];
                        RectangleF r = new RectangleF(x + i * (w + gap), row_y, w, h);
                        bool play_busy = false;
                        // While hamplay_busy is true, Play gets no hit rectangle in this paint and
                        // is drawn greyed below.
                        if (which == "Play") play_busy = hamplay_busy();
                        if (!play_busy) action_buttons[which] = Rectangle.Round(r);
                        // down needs the pressed button to still be under the pointer; hover_only
                        // needs no button pressed, so while dragging off a pressed button neither
                        // holds.
                        bool down = (which == action_pressed && which == action_hover);
                        bool hover_only = (which == action_hover && action_pressed == "");
                        Brush back = normal_b;
                        if (down) back = press_b;
                        else if (hover_only) back = hover_b;
                        // Disconnect swaps in its own red palette for the normal, hover and
                        // pressed states.
                        if (which == "Disconnect")
                        {
                            back = disc_b;
                            if (down) back = disc_p;
                            else if (hover_only) back = disc_h;
                        }
                        // The orange End callout button pulses
                        Brush callout_x = null;
                        if (which == "End callout")
                        {
                            // pulse runs from 0 to 1 over 1.6 seconds, so the callout alpha moves
                            // from 140 to 220.
                            double pulse = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.6);
                            Color fill = Color.FromArgb((int)(140 + 80 * pulse), 215, 125, 25);
                            if (hover_only) fill = Color.FromArgb(235, 240, 150, 45);
                            // down is checked after hover, so a pressed End callout shows the
                            // darker orange.
                            if (down) fill = Color.FromArgb(235, 170, 95, 15);
                            // The pulsing brush is made on each paint for this one button and
                            // disposed right after the fill.
                            callout_x = new SolidBrush(fill);
                            back = callout_x;
                        }
                        // Play is greyed while the ham dashboard is busy
                        if (play_busy)
							back = dark_b;
                        // A pressed button shifts down 1 px; tr is built from r after the shift,
                        // so the label moves with it.
                        if (down) r.Offset(0, 1);
                        fill_rounded(g, r, 6, back);
                        if (callout_x != null) callout_x.Dispose();
                        // The label area sits 1 px lower than the button to look centered.
                        RectangleF tr = new RectangleF(r.X, r.Y + 1, r.Width, r.Height);
                        Brush fore = Brushes.White;
                        Color fore_color = Color.White;
                        if (play_busy) { fore = Brushes.Gray; fore_color = Color.Gray; }
                        string label = action_label(which);
                        // Content width is icon, a 5k gap and the measured label, all in the
                        // button's bold font.
                        float icon_w = action_icon_width(which, k);
                        float text_w = g.MeasureString(label, bf).Width;
                        float content_w = icon_w + 5 * k + text_w;
                        bool show_icon = false;
                        // The icon is shown only if the button has one and the content plus 12k of
                        // padding fits. With k = 1, a 14 px icon and a 50 px label, 14 + 5 + 50 +
                        // 12 = 81 fits in an 89 px button. Otherwise the label is centered alone
                        // and ellipsized.
                        if (icon_w > 0 && content_w + 12 * k <= r.Width) show_icon = true;
                        if (show_icon)
                        {
                            // The icon and label are centered together as one group, and the
                            // icon's center sits half its width in from the group's left.
                            float left = r.X + (r.Width - content_w) / 2;
                            draw_action_icon(g, which, left + icon_w / 2, r.Y + r.Height / 2, k, fore_color);
                            // The label is drawn left-aligned in a box 4 px wider than its
                            // measured width, so it is not trimmed.
                            g.DrawString(label, bf, fore,
                                new RectangleF(left + icon_w + 5 * k, r.Y + 1, text_w + 4, r.Height), trim);
                        }
                        else
                        {
                            g.DrawString(label, bf, fore, tr, flat);
                        }
                    }
                }
            }
            g.SmoothingMode = prev_mode;
        }

        // The connect row: the callsign box with its dropdown, the green CONNECT button and the square buttons.
        private void draw_connect_row(Graphics g)
        {
            // With the connect row off, nothing is painted and no hit areas are registered for it.
            if (!connect_row_on) return;
            SmoothingMode prev_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Callsign input box, in the text box's back color
            using (Brush field_b = new SolidBrush(tb_connect.BackColor))
            {
                float r = 12;
                // The 12 px corner radius is capped at half the box height, so a short box becomes
                // a pill instead of a broken shape.
                if (r > connect_input_box.Height / 2f) r = connect_input_box.Height / 2f;
                fill_rounded(g, connect_input_box, r, field_b);
            }
            // Chevron dropdown of the callsign field
            legend_pill_hits.Add(new KeyValuePair<Rectangle, ComboBox>(connect_chevron, connect_combo));
            Brush tri_b = Brushes.Gray;
            if (pill_hover == connect_combo) tri_b = Brushes.White;
            // The chevron turns white while hovered or while the picker is open for this same
            // combo.
            if (pick_shown && pick_combo == connect_combo) tri_b = Brushes.White;
            using (Font tf = make_font("Arial", 7, FontStyle.Regular))
            using (StringFormat tsf = new StringFormat())
            {
                tsf.Alignment = StringAlignment.Center;
                tsf.LineAlignment = StringAlignment.Center;
                g.DrawString("▼", tf, tri_b,
                    new RectangleF(connect_chevron.X, connect_chevron.Y + 1, connect_chevron.Width, connect_chevron.Height), tsf);
            }
            // CONNECT button, greyed when the modem isn't live
            bool stub_live = modem_live();
            Rectangle press_r = connect_button;
            // With a split, the press area stops where the split starts, so the two parts are
            // separate targets; a button at X 100 with the split at X 190 gets a 90 px press area.
            if (!connect_split.IsEmpty) press_r = new Rectangle(connect_button.X, connect_button.Y, connect_split.X - connect_button.X, connect_button.Height);
            if (stub_live) action_buttons["Connect"] = press_r;
            if (stub_live && !connect_split.IsEmpty) action_buttons["PingMenu"] = connect_split;
            bool down = false;
            if (action_pressed == "Connect" && action_hover == "Connect") down = true;
            bool hover_only = (action_hover == "Connect" && action_pressed == "");
            Color fill = Color.FromArgb(200, 40, 150, 90);
            if (hover_only) fill = Color.FromArgb(235, 50, 175, 105);
            if (down) fill = Color.FromArgb(235, 30, 120, 70);
            // The disabled color is set last, so it wins over hover and pressed.
            if (!stub_live) fill = Color.FromArgb(60, 255, 255, 255);
            // ar covers the whole button, split included, so the base fill keeps both rounded
            // ends.
            RectangleF ar = connect_button;
            if (down) ar.Offset(0, 1);
            using (Brush fb = new SolidBrush(fill))
                fill_rounded(g, ar, 6, fb);
            RectangleF lr = ar;
            if (!connect_split.IsEmpty)
            {
                // The split part with the dropdown arrow, clipped out of the same rounded button
                bool split_hover = false;
                if (action_hover == "PingMenu") split_hover = true;
                if (ping_menu_shown) split_hover = true;
                Color split_fill = Color.FromArgb(200, 32, 125, 75);
                if (split_hover) split_fill = Color.FromArgb(235, 50, 175, 105);
                if (!stub_live) split_fill = Color.FromArgb(60, 255, 255, 255);
                Region old_clip = g.Clip;
                // Clipping to the split rectangle and filling the same rounded button repaints
                // only its right part in the split color, keeping the rounded right corners.
                g.SetClip(connect_split, CombineMode.Intersect);
                using (Brush sb = new SolidBrush(split_fill))
                    fill_rounded(g, connect_button, 6, sb);
                g.Clip = old_clip;
                // The saved clip region is disposed once it has been put back on the Graphics.
                old_clip.Dispose();
                using (Pen dp = new Pen(Color.FromArgb(90, 0, 0, 0)))
                    g.DrawLine(dp, connect_split.X, connect_split.Y + 4, connect_split.X, connect_split.Bottom - 4);

                Brush pt_b = Brushes.White;
                if (!stub_live) pt_b = Brushes.Gray;
                using (Font ptf = make_font("Arial", 7, FontStyle.Regular))
                using (StringFormat psf = new StringFormat())
                {
                    psf.Alignment = StringAlignment.Center;
                    psf.LineAlignment = StringAlignment.Center;
                    g.DrawString("▼", ptf, pt_b,
                        new RectangleF(connect_split.X, connect_split.Y + 1, connect_split.Width, connect_split.Height), psf);
                }
                // The label box is narrowed to the press area, so "Connect" centers left of the
                // split instead of across the whole button.
                lr = new RectangleF(ar.X, ar.Y, press_r.Width, ar.Height);
            }
            Brush label_b = Brushes.White;
            if (!stub_live) label_b = Brushes.Gray;
            using (Font lf = make_font("Arial", 8.5f, FontStyle.Bold))
            using (StringFormat lsf = new StringFormat())
            {
                lsf.Alignment = StringAlignment.Center;
                lsf.LineAlignment = StringAlignment.Center;
                lsf.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(map_text("button_connect", "Connect"), lf, label_b,
                    new RectangleF(lr.X, lr.Y + 1, lr.Width, lr.Height), lsf);
            }
            // The square buttons: Callout, PathFinder and Write VMail
            float k = ui_k();
            if (!callout_button.IsEmpty)
            {
                // Callout follows the modem state; PathFinder and Write VMail are always drawn
                // enabled.
                RectangleF sq = draw_square_button(g, "Callout", callout_button, stub_live,
                    Color.FromArgb(200, 215, 125, 25), Color.FromArgb(235, 240, 150, 45), Color.FromArgb(235, 170, 95, 15),
                    out Color square_fill);
                Color mg_c = Color.White;
                if (!stub_live) mg_c = Color.Gray;
                // The megaphone spans about cx - 8k to cx + 11k with its waves, so its middle is
                // cx + 1.5k; shifting it 1.5k left centers the drawing in the square.
                draw_megaphone_icon(g, sq.X + sq.Width / 2 - 1.5f * k, sq.Y + sq.Height / 2, k, mg_c);
            }
            if (!path_finder_button.IsEmpty)
            {
                RectangleF sq3 = draw_square_button(g, "PathFinder", path_finder_button, true,
                    Color.FromArgb(200, 25, 135, 150), Color.FromArgb(235, 40, 160, 175), Color.FromArgb(235, 15, 110, 125), out Color cf);
                // painting tiny compass needle
                draw_compass_icon(g, sq3.X + sq3.Width / 2, sq3.Y + sq3.Height / 2, k, Color.White);
            }
            if (!write_vmail_button.IsEmpty)
            {
                // Blue normally, red in EMCOMM mode
                Color wb_back = Color.FromArgb(200, 45, 110, 190);
                Color wb_hover = Color.FromArgb(235, 65, 135, 215);
                Color wb_press = Color.FromArgb(235, 35, 90, 160);
                // EMCOMM mode swaps all three Write VMail colors to red.
                if (emcomm_mode())
                {
                    wb_back = Color.FromArgb(210, 200, 35, 35);
                    wb_hover = Color.FromArgb(240, 225, 55, 55);
                    wb_press = Color.FromArgb(240, 160, 25, 25);
                }
                RectangleF sq2 = draw_square_button(g, "Write VMail", write_vmail_button, true, wb_back, wb_hover, wb_press, out Color square_fill2);
                // The square's final fill is passed as the cut color, so the gap around the pen
                // matches the button in every state.
                draw_write_mail_icon(g, sq2.X + sq2.Width / 2, sq2.Y + sq2.Height / 2, k, Color.White, square_fill2);
            }
            g.SmoothingMode = prev_mode;
        }

        // The Ping menu next to CONNECT is offered only on VARA
        private bool ping_offered()
        {
            // Only the exact modem type string "VARA" offers the Ping menu.
            if (VarAC.main_modem_type == "VARA") return true;
            return false;
        }
        private void toggle_ping_menu()
        {
            // Each toggle repaints the map so the menu appears or disappears at once.
            ping_menu_shown = !ping_menu_shown;
            map.Invalidate();
        }
        private void close_ping_menu()
        {
            // Returning early when already closed avoids a needless repaint.
            if (!ping_menu_shown) return;
            ping_menu_shown = false;
            // Clearing the rectangle stops the old menu area from counting as the menu.
            ping_menu_rect = Rectangle.Empty;
            map.Invalidate();
        }
        // The Ping dropdown under CONNECT: one button.
        private void draw_ping_menu(Graphics g)
        {
            // The rectangle is reset on every paint and stays empty whenever the menu is not
            // drawn.
            ping_menu_rect = Rectangle.Empty;
            if (!ping_menu_shown) return;
            bool gone = false;
            if (!connect_row_on) gone = true;
            if (connect_split.IsEmpty) gone = true;
            if (!modem_live()) gone = true;
            // If the row is hidden, the split is gone or the modem is down, the menu flag is
            // cleared here without drawing.
            if (gone)
            {
                // The menu can't show any more, so it closes
                ping_menu_shown = false;
                return;
            }
            float k = ui_k();
            // The button sits just below the green CONNECT
            Rectangle mr = new Rectangle(connect_button.X, connect_button.Bottom + (int)(3 * k), connect_button.Width, connect_button.Height);
            ping_menu_rect = mr;
            action_buttons["PingGo"] = mr;
            bool down = false;
            // Here down only means hovered; pressed further needs the press to have started on
            // PingGo.
            if (action_hover == "PingGo") down = true;
            bool pressed = false;
            if (action_pressed == "PingGo")
            {
                if (down) pressed = true;
            }
            RectangleF r = mr;
            if (pressed) r.Offset(0, 1);
            Color back = Color.FromArgb(250, 32, 36, 40);
            if (down) back = Color.FromArgb(250, 52, 58, 64);
            SmoothingMode prev_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bb = new SolidBrush(back))
            using (Pen edge = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Font btf = make_font("Arial", 8.5f, FontStyle.Bold))
            using (StringFormat bsf = new StringFormat())
            {
                bsf.Alignment = StringAlignment.Center;
                bsf.LineAlignment = StringAlignment.Center;
                bsf.FormatFlags = StringFormatFlags.NoWrap;
                // The fill is drawn before the thin light edge, so the outline stays visible over
                // the dark fill.
                fill_rounded(g, r, 6, bb);
                draw_rounded(g, r, 6, edge);
                g.DrawString(map_text("button_ping", "Ping"), btf, Brushes.White,
                    new RectangleF(r.X, r.Y + 1, r.Width, r.Height), bsf);
            }
            g.SmoothingMode = prev_mode;
        }
        // Ping the callsign that the callsign field holds right now
        private void ping_click()
        {
            // The menu closes first, even when nothing ends up being sent.
            close_ping_menu();
            // The callsign is trimmed and upper-cased; an empty field gets focus back and no ping
            // is sent.
            string who = tb_connect.Text.Trim().ToUpper();
            if (who == "")
            {
                tb_connect.Focus();
                return;
            }
            VarAC main = get_dashboard();
            if (main == null) return;
            // The command is "Ping:" followed by the callsign.
            string sent = "Ping:" + who;
            try
            {
                // BeginInvoke queues map_action on the dashboard's own thread without waiting for
                // it. Any exception from queuing is swallowed, so the rail is still repainted.
                main.BeginInvoke((Action)(() => main.map_action(sent)));
            }
            catch { }
            invalidate_rail();
        }
        private string ping_callsign_now()
        {
            // The callsign being pinged is preferred, and connect_to_callsign is the fallback. A
            // trailing "-T" is removed, so "CALL-T" becomes "CALL".
            string c = VarAC.pinging_callsign;
            if (c == "") c = VarAC.connect_to_callsign;
            if (c.EndsWith("-T"))
                c = c.Substring(0, c.Length - "-T".Length);
            return c;
        }

        // Watch an outgoing ping: when it ends, show a notice saying whether
        // the station answered after the ping started.
        private void ping_tick()
        {
            // The first tick that sees a running ping records its start time and clears the
            // watched callsign; later ticks only update the callsign.
            if (VarAC.outgoing_ping)
            {
                if (!ping_seen)
                {
                    ping_seen = true;
                    ping_started = DateTime.UtcNow;
                    ping_watch_call = "";
                }
                // Keep the last known callsign while the ping still runs
                string now_call = ping_callsign_now();
                if (now_call != "") ping_watch_call = now_call;
                return;
            }
            // The notice code runs once, on the first tick after the ping stops, because ping_seen
            // is cleared here.
            if (!ping_seen) return;
            ping_seen = false;
            string said = ping_watch_call;
            // If no callsign was ever seen during the ping, a generic "the station" name is used.
            if (said == "") said = map_text("ping_the_station", "the station");
            // A result stamped before this ping started belongs to an earlier ping, so only one at
            // or after ping_started counts as an answer.
            if (VarAC.map_ping_result_time >= ping_started)
            {
                string header = map_text("notice_ping_answered_header", "{{callsign}} hears you at {{snr}} dB")
                    .Replace("{{callsign}}", said).Replace("{{snr}}", VarAC.map_ping_result);
                VarAC.show_map_notice("INFO", header, map_text("notice_ping_answered_details", "Ping answered"));
            }
            else
            {
                string header = map_text("notice_ping_no_answer_header", "No answer from {{callsign}}").Replace("{{callsign}}", said);
                VarAC.show_map_notice("WARNING", header, map_text("notice_ping_no_answer_details", "The ping wasn't answered"));
            }
            map.Invalidate();
        }

        // One square button with its own normal, hover and pressed colors.
        // Returns the square as it ends up painted, pressed offset and all, so the icon can line up with it
        private RectangleF draw_square_button(Graphics g, string key, Rectangle rect, bool enabled, Color normal, Color hover_color, Color pressed_color, out Color fill)
        {
            // Only an enabled square registers a hit area, so a disabled one can't be clicked from
            // this paint.
            if (enabled) action_buttons[key] = rect;
            bool pressed = false;
            if (action_pressed == key && action_hover == key) pressed = true;
            bool hover = false;
            if (action_hover == key && action_pressed == "") hover = true;
            // Colors are picked in the order normal, hover, pressed, then disabled, so the last
            // one that applies wins. The caller receives the final color through fill.
            fill = normal;
            if (hover) fill = hover_color;
            if (pressed) fill = pressed_color;
            if (!enabled) fill = Color.FromArgb(60, 255, 255, 255);
            RectangleF r = rect;
            // The returned rectangle includes the 1 px press offset, so the icon drawn from it
            // moves with the button.
            if (pressed) r.Offset(0, 1);
            using (Brush fb = new SolidBrush(fill))
                fill_rounded(g, r, 6, fb);
            return r;
        }
        // The write-mail icon: an envelope with a pen across its right edge,
        // cut out of the button's fill color.
        private void draw_write_mail_icon(Graphics g, float cx, float cy, float k, Color c, Color back)
        {
            using (Pen pen = new Pen(c, 1.4f * k))
            using (Pen cut = new Pen(back, 4.6f * k))
            using (Pen notch = new Pen(c, 2.4f * k))
            {
                pen.LineJoin = LineJoin.Round;
                // The envelope spans cx - 8.5k to cx + 4.5k, so the pen from cx + 1.5k to cx +
                // 9.5k crosses its right edge.
                RectangleF env = new RectangleF(cx - 8.5f * k, cy - 5.5f * k, 13 * k, 10 * k);
                g.DrawRectangle(pen, env.X, env.Y, env.Width, env.Height);
                // The flap is a V from the top corners down to 55% of the envelope's height.
                g.DrawLines(pen, new PointF[]
                {
                    new PointF(env.X, env.Y),
                    new PointF(env.X + env.Width / 2, env.Y + env.Height * 0.55f),
                    new PointF(env.Right, env.Y)
                });
                // The pen, out over the envelope's right edge
                PointF from = new PointF(cx + 1.5f * k, cy + 7.5f * k);
                PointF to = new PointF(cx + 9.5f * k, cy - 0.5f * k);
                cut.StartCap = LineCap.Triangle;
                // The wide stroke in the button's color erases the envelope lines under the pen.
                // The narrower stroke then draws the pen itself, leaving a (4.6 - 2.4) / 2 = 1.1k
                // gap on each side; the triangle cap gives it a point at its lower-left end.
                g.DrawLine(cut, from, to);
                notch.StartCap = LineCap.Triangle;
                g.DrawLine(notch, from, to);
            }
        }
        // The Callout icon: a megaphone with two sound waves.
        private void draw_megaphone_icon(Graphics g, float cx, float cy, float k, Color c)
        {
            using (Brush brush = new SolidBrush(c))
            using (Pen pen = new Pen(c, 1.4f * k))
            {
                // The handle block spans cx - 8k to cx - 5k. The mouth then widens from ±2.2k at
                // cx - 5k to ±6k at cx + 3k.
                g.FillRectangle(brush, cx - 8 * k, cy - 2.2f * k, 3 * k, 4.4f * k);
                PointF[] mouth =
                {
                    new PointF(cx - 5 * k, cy - 2.2f * k),
                    new PointF(cx + 3 * k, cy - 6 * k),
                    new PointF(cx + 3 * k, cy + 6 * k),
                    new PointF(cx - 5 * k, cy + 2.2f * k)
                };
                g.FillPolygon(brush, mouth);
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                // Both arcs sweep through 0 degrees, the right-hand side of their ellipses, so the
                // waves open to the right; the larger arc reaches cx + 11k.
                g.DrawArc(pen, cx + 1 * k, cy - 4 * k, 6 * k, 8 * k, -50, 100);
                g.DrawArc(pen, cx + 2 * k, cy - 7 * k, 9 * k, 14 * k, -45, 90);
            }
        }

        // An arrow out of an open box, laid out on a 16 pixel grid
        private void draw_open_window_icon(Graphics g, float cx, float cy, float k, Color c)
        {
            float scale = 0.85f * k;
            // P maps a point on the 16-unit grid to pixels, with grid (8, 8) at the center and
            // 0.85k per unit; P(16, 8) lands at cx + 6.8k.
            Func<float, float, PointF> P = (x, y) => new PointF(cx + (x - 8) * scale, cy + (y - 8) * scale);
            using (Pen pen = new Pen(c, 1.4f * k))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                pen.LineJoin = LineJoin.Round;
                // The box outline leaves a gap at its top-right corner, and the arrow's head and
                // shaft pass out through that gap.
                g.DrawLines(pen, new PointF[] { P(12, 9.5f), P(12, 14), P(2, 14), P(2, 4), P(6.5f, 4) });
                g.DrawLines(pen, new PointF[] { P(9.5f, 2), P(14, 2), P(14, 6.5f) });
                g.DrawLine(pen, P(14, 2), P(7.5f, 8.5f));
            }
        }
        // The PathFinder compass: a ring with a diagonal needle, one half filled and one half outlined
        private void draw_compass_icon(Graphics g, float cx, float cy, float k, Color c)
        {
            using (Pen pen = new Pen(c, 1.4f * k))
            using (Pen arm = new Pen(c, 1.1f * k))
            using (Brush brush = new SolidBrush(c))
            {
                float r = 7.5f * k;
                g.DrawEllipse(pen, cx - r, cy - r, 2 * r, 2 * r);
                // The needle points top-right (filled) and bottom-left (outlined)
                float s = 0.7071f;
                float outer = 5.5f * k * s;
                float inner = 2.0f * k * s;
                PointF top_right = new PointF(cx + outer, cy - outer);
                PointF bottom_left = new PointF(cx - outer, cy + outer);
                PointF tip_left = new PointF(cx - inner, cy - inner);
                PointF tip_right = new PointF(cx + inner, cy + inner);
                // tip_left and tip_right lie on the other diagonal and form the needle's width.
                // They are shared by the filled top-right half and the outlined bottom-left half.
                g.FillPolygon(brush, new PointF[] { top_right, tip_right, tip_left });
                arm.LineJoin = LineJoin.Round;
                g.DrawPolygon(arm, new PointF[] { bottom_left, tip_left, tip_right });
            }
        }

        // The callsign box drop-down: the stored callsigns, in the order the user chose.
        private void fill_connect_list()
        {
            // The list is cleared first, so calling this again does not stack entries.
            connect_combo.Items.Clear();
            try
            {
                List<string> calls = VarAC.get_callsigns_list_by_preference(VarAC.callsigns_dropdown_mode);
                foreach (string call in calls)
            {
                // Blank entries are skipped and the rest are trimmed; any duplicates in the stored
                // list are added as they are.
                if (!string.IsNullOrWhiteSpace(call)) connect_combo.Items.Add(call.Trim());
            }
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and the combo keeps whatever was added before
                // the exception.
                VarAC.write_log("Map: unable to load the callsign list: " + ex.Message);
            }
        }

        // Enter in the callsign box connects.
        private void tb_connect_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts; SuppressKeyPress keeps it from reaching the box as a keystroke.
            if (e.KeyCode != Keys.Return) return;
            e.SuppressKeyPress = true;
            map_action_click("Connect");
        }

        // The callsign box takes letters, digits, the SSID hyphen and control keys only.
        private void tb_connect_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool ok = false;
            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ok = true;
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z') ok = true;
            if (e.KeyChar >= '0' && e.KeyChar <= '9') ok = true;
            if (e.KeyChar == '-') ok = true;
            // Control characters such as Backspace pass, so editing keys still work. Lower-case
            // letters are allowed here; ping_click upper-cases the field's text.
            if (char.IsControl(e.KeyChar)) ok = true;
            // On VaraFM the box can also take a space
            if (e.KeyChar == ' ' && VarAC.vara_modem_type == "VaraFM")
                ok = true;
            // Handled = true drops the character before it reaches the box.
            if (!ok) e.Handled = true;
        }
    }
}
