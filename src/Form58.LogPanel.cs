/*
 * Runs the map's link log panel and its app menu. Painting the panel also records each clickable
 * area in action_buttons, so log_action_at can turn a mouse point into an action key and
 * log_action can route that key to a handler. Work for the dashboard window is posted with
 * main.BeginInvoke, and results come back through this form's BeginInvoke, so the panel's state is
 * changed on this form's thread. Opening the app menu closes the other panels and asks the
 * dashboard for its menus; app_menu_loaded tidies and stores them, and start_menu_animation drives
 * the timer that animates the menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : System.Windows.Forms.Form
    {
        // ---- link log panel ----------------------------------------------

        private void log_link_click()
        {
            // log_sending blocks a second submit while one is still in progress, and
            // log_done_this_link blocks logging a link twice.
            if (log_sending) return;
            if (log_done_this_link()) return;

            VarAC main = get_dashboard();
            if (main == null) return;

            // Every index in log_required with empty trimmed text is flagged, so the panel paints
            // that field's label and outline in red. Flags are only raised here; log_clear_click
            // resets them.
            bool complete = true;
            foreach (int i in log_required)
                if (log_boxes[i].Text.Trim() == "")
                {
                    log_invalid[i] = true;
                    complete = false;
                }
            // Boxes 8 and 9 are the Start and End times (the fields with a NOW button). Both go
            // through log_time_ok, the Start box with false as its second argument and the End box
            // with true.
            if (!log_time_ok(log_boxes[8].Text, false)) { log_invalid[8] = true; complete = false; }
            if (!log_time_ok(log_boxes[9].Text, true)) { log_invalid[9] = true; complete = false; }

            // log_problem is reset before the result is known, so a form that now passes
            // validation drops the red state message.
            log_problem = false;
            if (!complete)
            {
                log_problem = true;
                // Only the panel area is repainted, to show the red fields and the state line.
                map.Invalidate(log_rect);
                return;
            }

            // The texts are copied into a plain array here because the lambda below runs on the
            // dashboard's thread, and TextBoxes must only be read on the thread that owns them.
            string[] values = new string[log_boxes.Length];
            for (int i = 0; i < log_boxes.Length; i++)
                values[i] = log_boxes[i].Text.Trim();
            // The callsign is kept for the notice that log_link_done shows.
            string callsign = values[0];

            // The flag is raised before posting. If BeginInvoke throws, for example because the
            // dashboard has no window handle, the catch lowers it again so the panel does not stay
            // on "Logging…".
            log_sending = true;
            try
            {
                main.BeginInvoke((System.Action)(() =>
                {
                    bool logged = false;
                    try
                    {
                        // Each name in log_field_names is paired with the value at the same index,
                        // so log_field_names must not be longer than log_boxes.
                        for (int i = 0; i < log_field_names.Length; i++)
                            main.map_set_log_field(log_field_names[i], values[i]);
                        // Only map_log_link's return value counts as success; an exception leaves
                        // logged false, and the warning notice is shown.
                        logged = main.map_log_link();
                    }
                    catch (Exception ex)
                    {
                        VarAC.write_log("Map: unable to log the link: " + ex.Message);
                    }
                    try
                    {
                        // The result goes back to this form, so log_link_done runs on the panel's
                        // thread.
                        this.BeginInvoke((System.Action)(() => log_link_done(logged, callsign)));
                    }
                    catch (Exception) { }
                }));
            }
            catch (Exception)
            {
                log_sending = false;
            }
            // Repaints at once so the Log link button shows "Logging…" while the request is
            // pending.
            map.Invalidate(log_rect);
        }

        private void log_link_done(bool logged, string callsign)
        {
            // Runs on this form's thread after the dashboard has tried to log. The flag is lowered
            // in both outcomes so the button can be used again.
            log_sending = false;
            if (logged)
            {
                // The {{callsign}} placeholder in the localized text is replaced with the
                // station's call.
                VarAC.show_map_notice("INFO", map_text("notice_link_logged_header", "Link logged"),
                    map_text("notice_link_logged_details", "The link with {{callsign}} is in the log").Replace("{{callsign}}", callsign));
                // The link is no longer waiting, which changes the Log tooltip and the state line,
                // and the panel is closed.
                log_waiting = false;
                close_log_panel();
            }
            else
            {
                VarAC.show_map_notice("WARNING", map_text("notice_link_not_logged_header", "Link not logged"),
                    map_text("notice_link_not_logged_details", "Some details are missing or not valid.\nCheck the fields and try again."));
                // On failure the panel stays open, and the whole map is repainted so the state and
                // button return to normal.
                map.Invalidate();
            }
        }

        // Empties all the fields and closes the panel
        private void log_clear_click()
        {
            VarAC main = get_dashboard();
            if (main == null) return;
            try
            {
                // The dashboard is told to clear first. If posting fails, the method returns
                // without touching the boxes, so the fields here and the dashboard's copy stay the
                // same.
                main.BeginInvoke((System.Action)(() => main.map_action("LogClear")));
            }
            catch (Exception) { return; }

            // log_loading is true only while code empties the boxes.
            log_loading = true;
            foreach (TextBox box in log_boxes) box.Text = "";
            log_loading = false;

            // Clearing removes every red flag and the problem and waiting states before the panel
            // closes.
            for (int i = 0; i < log_invalid.Length; i++)
                log_invalid[i] = false;
            log_problem = false;
            log_waiting = false;
            close_log_panel();
        }

        // Switches logging each link by itself when it ends
        private void log_auto_click()
        {
            VarAC main = get_dashboard();
            if (main == null) return;

            // The new state is the opposite of the dashboard's qso_log_auto, not of what the
            // switch shows. For example, if qso_log_auto is false, "AutoLog|ON" is sent.
            bool turn_on = true;
            if (main.qso_log_auto) turn_on = false;
            string sent = turn_on ? "AutoLog|ON" : "AutoLog|OFF";

            try
            {
                main.BeginInvoke((System.Action)(() => main.map_action(sent)));
            }
            catch (Exception) { return; }

            // The requested state is kept with a deadline so the switch can show it before the
            // dashboard's qso_log_auto has caught up.
            log_auto_wanted = turn_on;
            log_auto_until = DateTime.UtcNow.AddSeconds(1.5);   // Shows the new state straight away
            map.Invalidate(log_rect);
        }

        /// <summary>
        /// Until log_auto_until, the switch shows the state just requested; after that, it shows
        /// the dashboard's real flag. For example, after a click that turns logging on, the switch
        /// shows ON for 1.5 s even if qso_log_auto is still false.
        /// </summary>
        private bool log_auto_on(VarAC main)
        {
            if (DateTime.UtcNow < log_auto_until) return log_auto_wanted;
            return main.qso_log_auto;
        }

        // ----- The panel ------------------------------------------------

        private string log_state_text(out Color color)
        {
            // States are checked in a fixed order: a problem, then sending, then logged, then a
            // link in progress, then waiting, then an empty callsign, then not logged. The first
            // match wins, and grey is used for every state that does not set its own colour.
            color = Color.FromArgb(160, 160, 160);
            if (log_problem)
            {
                color = Color.FromArgb(240, 110, 110);
                return map_text("log_state_fill_red", "Fill in the fields marked in red");
            }
            if (log_sending) return map_text("log_logging", "Logging…");
            if (log_done_this_link())
            {
                color = Color.FromArgb(90, 200, 140);
                return map_text("log_state_logged", "This link is logged");
            }
            if (VarAC.connected_to_station) return map_text("log_state_in_progress", "Link in progress");
            if (log_waiting)
            {
                color = Color.FromArgb(235, 160, 35);
                string text = map_text("log_state_not_logged_yet", "This link isn't logged yet");
                // DateTime.MinValue means no automatic close is pending; log_action sets it back
                // to MinValue on any Log action.
                if (log_auto_close_at != DateTime.MinValue)
                {
                    // Seconds are rounded up and negative values become 0. For example, 4.2 s left
                    // shows "closes in 5 s", and a deadline already passed shows 0.
                    int seconds = (int)System.Math.Ceiling((log_auto_close_at - DateTime.UtcNow).TotalSeconds);
                    if (seconds < 0) seconds = 0;
                    text += " · " + map_text("log_state_closes_in", "closes in {{seconds}} s").Replace("{{seconds}}", seconds.ToString());
                }
                return text;
            }
            // Box 0 holds the callsign, which the panel title also shows.
            if (log_boxes[0].Text.Trim() == "") return map_text("log_state_nothing_waiting", "No link waiting to be logged");
            return map_text("log_state_not_logged", "Not logged yet");
        }

        /// <summary>
        /// Besides painting, this fills action_buttons with the panel's hit areas, so clicks can
        /// only resolve to areas registered by a previous paint.
        /// </summary>
        private void draw_log_panel(System.Drawing.Graphics g)
        {
            if (!log_shown) return;
            if (log_rect.IsEmpty) return;
            VarAC main = get_dashboard();
            if (main == null) return;

            // k is the UI scale factor, and every size in the panel is multiplied by it.
            float k = ui_k();
            Rectangle r = log_rect;
            float pad = 14 * k;

            // Anti-aliasing is turned on for the rounded shapes, and the old smoothing mode is
            // restored at the end.
            var old_smooth = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush panel = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen border = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Brush label = new SolidBrush(Color.FromArgb(160, 160, 160)))
            using (Brush label_invalid = new SolidBrush(Color.FromArgb(240, 110, 110)))
            using (Brush box = new SolidBrush(Color.FromArgb(40, 40, 40)))
            using (Pen invalid_outline = new Pen(Color.FromArgb(220, 65, 65), 1.5f * k))
            using (Pen focus_outline = new Pen(Color.FromArgb(77, 163, 255), 1.5f * k))
            using (StringFormat fmt = new StringFormat())
            using (StringFormat label_fmt = new StringFormat())
            using (StringFormat right_fmt = new StringFormat())
            using (StringFormat center_fmt = new StringFormat())
            {
                fmt.LineAlignment = StringAlignment.Center;
                fmt.FormatFlags = StringFormatFlags.NoWrap;
                fmt.Trimming = StringTrimming.EllipsisCharacter;
                label_fmt.LineAlignment = StringAlignment.Near;
                label_fmt.FormatFlags = StringFormatFlags.NoWrap;
                label_fmt.Trimming = StringTrimming.EllipsisCharacter;
                right_fmt.LineAlignment = StringAlignment.Center;
                right_fmt.Alignment = StringAlignment.Far;
                right_fmt.FormatFlags = StringFormatFlags.NoWrap;
                center_fmt.Alignment = StringAlignment.Center;
                center_fmt.LineAlignment = StringAlignment.Center;
                center_fmt.FormatFlags = StringFormatFlags.NoWrap;

                fill_rounded(g, r, 10f, panel);
                draw_rounded(g, r, 10f, border);

                float slot = slot_row_px * k;
                // The close button is a square of slot_row_px * k at the top right. The title
                // fills the space from the left padding to 4 * k before that square.
                RectangleF close_rect = new RectangleF(r.Right - pad + 4 * k - slot, r.Y + 7 * k, slot, slot);
                // The title names the station the link is with once the first box holds one
                RectangleF title_rect = new RectangleF(r.X + pad, r.Y + 6 * k,
                    close_rect.X - 4 * k - (r.X + pad), 24 * k);
                string title = map_text("log_title", "Link log");
                string title_call = log_boxes[0].Text.Trim();
                if (title_call != "") title += " · " + title_call;
                g.DrawString(title, pick_font, System.Drawing.Brushes.White, title_rect, fmt);
                draw_close_button(g, "LogClose", close_rect, k);

                Color state_color;
                string state = log_state_text(out state_color);
                using (Brush state_brush = new SolidBrush(state_color))
                    g.DrawString(state, notif_small_font, state_brush, new RectangleF(r.X + pad, title_rect.Bottom, r.Width - 2f * pad, log_state_h), fmt);

                // Each field gets a label, a rounded background and an outline. The red invalid
                // outline is drawn instead of the blue focus outline when both apply.
                for (int i = 0; i < log_boxes.Length; i++)
                {
                    bool bad = log_invalid[i];
                    g.DrawString(log_field_labels[i], notif_small_font, bad ? label_invalid : label, log_label_rects[i], label_fmt);

                    RectangleF box_rect = log_box_rects[i];
                    fill_rounded(g, box_rect, 6 * k, box);
                    if (bad) draw_rounded(g, box_rect, 6 * k, invalid_outline);
                    else if (log_boxes[i].Focused) draw_rounded(g, box_rect, 6 * k, focus_outline);

                    // right_space adds up the width of the NOW button and the pick arrow, so the
                    // painted text stops short of them. Field 8 uses log_now_rects[0] and field 9
                    // uses log_now_rects[1].
                    float right_space = 0;
                    if (i == 8) { draw_log_now_button(g, i, k); right_space = log_now_rects[0].Width; }
                    if (i == 9) { draw_log_now_button(g, i, k); right_space = log_now_rects[1].Width; }
                    if (!log_pick_rects[i].IsEmpty)
                    {
                        string pick_action = "LogPick|" + i;
                        // The pick arrow becomes a hit area only for fields whose pick rectangle
                        // is not empty.
                        action_buttons[pick_action] = log_pick_rects[i];
                        Brush pick_brush = Brushes.Gray;
                        if (action_hover == pick_action) pick_brush = Brushes.White;
                        if (pick_shown && pick_combo == log_pick_combo(i)) pick_brush = Brushes.White;   // Open: the list below it belongs to this box
                        using (Font arrow_font = make_font("Arial", 7f, FontStyle.Regular))
                        using (StringFormat arrow_fmt = new StringFormat())
                        {
                            arrow_fmt.Alignment = StringAlignment.Center;
                            arrow_fmt.LineAlignment = StringAlignment.Center;
                            Rectangle arrow_rect = log_pick_rects[i];
                            g.DrawString("▼", arrow_font, pick_brush, new RectangleF(arrow_rect.X, arrow_rect.Y + 1, arrow_rect.Width, arrow_rect.Height), arrow_fmt);
                        }
                        right_space += log_pick_rects[i].Width;
                    }

                    // When a TextBox is hidden, its text is painted in its place. With k = 1, a
                    // box 200 wide and right_space 24, the text gets 200 - 12 - 24 = 164.
                    if (!log_boxes[i].Visible)
                    {
                        RectangleF text_rect = new RectangleF(box_rect.X + 6 * k, box_rect.Y, box_rect.Width - 12 * k - right_space, box_rect.Height);
                        g.DrawString(log_boxes[i].Text, log_box_font, System.Drawing.Brushes.White, text_rect, fmt);
                    }
                }

                // Log link
                bool log_ok = !log_sending;
                if (log_done_this_link()) log_ok = false;   // Logged already: there is nothing to send
                RectangleF save_rect = (RectangleF)log_save_rect;
                // The button is registered as a hit area only when it can send, and hover and
                // pressed styling also depend on log_ok, so a disabled button stays grey.
                if (log_ok) action_buttons["LogSave"] = log_save_rect;
                bool save_hover = action_hover == "LogSave" && log_ok;
                bool save_pressed = action_pressed == "LogSave" && save_hover;
                // While pressed, the button is drawn 1 px lower.
                if (save_pressed) save_rect.Offset(0, 1);
                Color save_fill = Color.FromArgb(29, 158, 117);
                if (save_hover) save_fill = Color.FromArgb(38, 180, 135);
                Color save_text = Color.White;
                string save_label = map_text("log_button_log", "Log link");
                if (!log_ok)
                {
                    save_fill = Color.FromArgb(60, 60, 60);
                    save_text = Color.FromArgb(150, 150, 150);
                }
                // "Logged" is checked after "Logging…", so it wins if both apply.
                if (log_sending) save_label = map_text("log_logging", "Logging…");
                if (log_done_this_link()) save_label = map_text("log_button_logged", "Logged");
                using (Brush fill = new SolidBrush(save_fill))
                using (Brush text = new SolidBrush(save_text))
                {
                    fill_rounded(g, save_rect, save_rect.Height / 2f, fill);
                    g.DrawString(save_label, notif_title_font, text, save_rect, center_fmt);
                }

                // Clear
                RectangleF clear_rect = (RectangleF)log_clear_rect;
                action_buttons["LogClear"] = log_clear_rect;
                bool clear_hover = action_hover == "LogClear";
                bool clear_pressed = action_pressed == "LogClear" && clear_hover;
                if (clear_pressed) clear_rect.Offset(0, 1);
                int chip_alpha = clear_hover ? 70 : 40;
                using (Brush chip = new SolidBrush(Color.FromArgb(chip_alpha, 255, 255, 255)))
                {
                    fill_rounded(g, clear_rect, clear_rect.Height / 2f, chip);
                    g.DrawString(map_text("log_button_clear", "Clear"), notif_title_font, System.Drawing.Brushes.White, clear_rect, center_fmt);
                }

                // QSL card
                if (!log_qsl_rect.IsEmpty && log_qsl_offered())
                {
                    // Without a callsign, the QSL chip is drawn faded with grey text and is not
                    // registered, so it cannot be clicked.
                    bool has_callsign = qsl_link_callsign() != "";
                    RectangleF qsl_rect = (RectangleF)log_qsl_rect;
                    if (has_callsign) action_buttons["LogQSL"] = log_qsl_rect;
                    bool qsl_hover = has_callsign && action_hover == "LogQSL";
                    bool qsl_pressed = action_pressed == "LogQSL" && qsl_hover;
                    if (qsl_pressed) qsl_rect.Offset(0, 1);
                    int qsl_alpha = qsl_hover ? 70 : 40;
                    if (!has_callsign) qsl_alpha = 20;
                    Brush qsl_text_brush = System.Drawing.Brushes.White;
                    if (!has_callsign) qsl_text_brush = System.Drawing.Brushes.Gray;
                    using (Brush chip = new SolidBrush(Color.FromArgb(qsl_alpha, 255, 255, 255)))
                    {
                        fill_rounded(g, qsl_rect, qsl_rect.Height / 2f, chip);
                        g.DrawString(map_text("log_button_qsl", "QSL card"), notif_title_font, qsl_text_brush, qsl_rect, center_fmt);
                    }
                }

                // The whole link log list, and the auto-log switch
                RectangleF footer = (RectangleF)log_footer_rect;
                SizeF list_size = g.MeasureString(log_list_text, notif_small_font);
                // The list link is as wide as its measured text and sits at the right end of the
                // footer.
                RectangleF list_rect = new RectangleF(footer.Right - list_size.Width, footer.Y, list_size.Width, footer.Height);
                action_buttons["LogList"] = Rectangle.Round(list_rect);
                Color list_color = Color.FromArgb(77, 163, 255);
                if (action_hover == "LogList") list_color = Color.FromArgb(130, 190, 255);
                using (Brush list_brush = new SolidBrush(list_color))
                    g.DrawString(log_list_text, notif_small_font, list_brush, list_rect, right_fmt);

                // The switch is 30 * k by 16 * k and is centred vertically in the footer.
                RectangleF switch_rect = new RectangleF(footer.X, footer.Y + (footer.Height - 16 * k) / 2f, 30 * k, 16 * k);
                draw_switch(g, "LogAuto", log_auto_on(main), true, switch_rect, k);
                // The switch label fills the space between the switch and the list link, with gaps
                // of 6 * k and 8 * k.
                RectangleF switch_label = new RectangleF(switch_rect.Right + 6 * k, footer.Y, list_rect.X - 8 * k - (switch_rect.Right + 6 * k), footer.Height);
                Brush switch_label_brush = label;
                if (action_hover == "LogAuto") switch_label_brush = System.Drawing.Brushes.White;
                g.DrawString(log_auto_text, notif_small_font, switch_label_brush, switch_label, fmt);
                // The hit area covers the switch and its label together, so clicking the label
                // also toggles the switch.
                action_buttons["LogAuto"] = Rectangle.Round(RectangleF.Union(switch_rect, switch_label));
            }
            g.SmoothingMode = old_smooth;
        }

        private bool log_qsl_offered()
        {
            // The QSL card is offered only when software_package_id equals 4 and emcomm mode is
            // off.
            if (VarAC.software_package_id != 4) return false;
            if (emcomm_mode()) return false;
            return true;
        }

        // The station on the last link, whether or not the link has ended
        private string qsl_link_callsign()
        {
            // Falls back to the previous link's callsign when there is no current one. An empty
            // result disables the QSL button and the click.
            if (VarAC.qso_log_callsign != "") return VarAC.qso_log_callsign;
            return VarAC.qso_log_previous_callsign;
        }

        private void log_qsl_click()
        {
            if (qsl_link_callsign() == "") return;
            VarAC main = get_dashboard();
            if (main == null) return;
            try
            {
                // The card is made on the dashboard's thread; a failure to post is ignored.
                main.BeginInvoke((System.Action)(() => VarAC.map_qsl_card()));
            }
            catch (Exception) { }
        }

        private string log_action_at(System.Drawing.Point p)
        {
            // Keys are tried in this order and the first area containing the point wins. Only the
            // NOW buttons of fields 8 and 9 and the pick arrows of fields 1, 6 and 7 are looked
            // up, and "" means no panel action.
            string[] keys = { "LogClose", "LogSave", "LogClear", "LogQSL", "LogAuto", "LogList", "LogNow|" + 8, "LogNow|" + 9, "LogPick|" + 1, "LogPick|" + 6, "LogPick|" + 7 };
            foreach (string key in keys)
            {
                Rectangle rect;
                if (action_buttons.TryGetValue(key, out rect) && rect.Contains(p)) return key;
            }
            return "";
        }

        private bool log_action(string action)
        {
            // Any key starting with "Log", "Log" itself included, cancels a pending automatic
            // close.
            if (action.StartsWith("Log")) log_auto_close_at = DateTime.MinValue;
            if (action == "Log")
            {
                if (log_shown) close_log_panel();
                else open_log_panel();
                return true;
            }
            if (action == "LogClose") { close_log_panel(); return true; }
            if (action == "LogSave") { log_link_click(); return true; }
            if (action == "LogClear") { log_clear_click(); return true; }
            if (action == "LogQSL") { log_qsl_click(); return true; }
            if (action == "LogAuto") { log_auto_click(); return true; }
            if (action.StartsWith("LogNow|"))
            {
                int field;
                // A suffix that does not parse still returns true, so the key counts as handled
                // even though nothing happens.
                if (int.TryParse(action.Substring("LogNow|".Length), out field)) log_now_click(field);
                return true;
            }
            if (action.StartsWith("LogPick|"))
            {
                int field;
                if (int.TryParse(action.Substring("LogPick|".Length), out field)) open_log_pick(field);
                return true;
            }
            // "LogList" and any other unmatched key return false.
            return false;
        }

        // The Start and End fields have a "NOW" button
        private void draw_log_now_button(System.Drawing.Graphics g, int field, float k)
        {
            string action = "LogNow|" + field;
            // Fields 8 and 9 map to log_now_rects[0] and [1], so only those two fields may be
            // passed.
            Rectangle rect = log_now_rects[field - 8];
            if (rect.IsEmpty) return;
            action_buttons[action] = rect;
            bool hover = action_hover == action;
            // Draws a clock: a circle of radius 5.5 * k, a hand 0.6 * r straight up and a hand
            // 0.45 * r to the right. On hover, a faint circle of radius half the height minus 3 *
            // k is drawn behind it.
            float cx = rect.X + rect.Width / 2f, cy = rect.Y + rect.Height / 2f;
            if (hover)
            {
                float hr = rect.Height / 2f - 3 * k;
                using (Brush highlight = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
                    g.FillEllipse(highlight, cx - hr, cy - hr, hr * 2, hr * 2);
            }
            Color ring = Color.FromArgb(170, 170, 170);
            if (hover) ring = Color.White;
            float r = 5.5f * k;
            using (Pen pen = new Pen(ring, 1.4f * k))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                g.DrawEllipse(pen, cx - r, cy - r, r * 2, r * 2);
                g.DrawLine(pen, cx, cy, cx, cy - r * 0.6f);
                g.DrawLine(pen, cx, cy, cx + r * 0.45f, cy);
            }
        }

        // What the NOW button types: the time right now, in UTC
        private void log_now_click(int field)
        {
            // Only the Start (8) and End (9) fields are filled; any other field number is ignored.
            bool known_field = false;
            if (field == 8) known_field = true;
            if (field == 9) known_field = true;
            if (!known_field) return;
            TextBox box = log_boxes[field];
            if (box == null) return;
            // After the UTC time is written in log_time_format, the box takes focus with the caret
            // at the end so the time can be edited.
            box.Text = DateTime.UtcNow.ToString(log_time_format);
            box.Focus();
            box.SelectionStart = box.Text.Length;
            map.Invalidate(log_rect);
        }

        /// <summary>
        /// Tooltip text for each panel action key, with "" for keys it does not know.
        /// </summary>
        private string log_tooltip(string key)
        {
            if (key == "Log")
            {
                if (log_waiting)
                    return map_text("tooltip_log_waiting", "Link log: the last link isn't logged yet\nClick to check its details and log it");
                return map_text("tooltip_log", "Link log: the details of the link,\nto check or change them and log it");
            }
            if (key == "LogClose") return map_text("tooltip_log_close", "Close (the details stay: the Log button opens it again)");
            if (key == "LogSave") return map_text("tooltip_log_save", "Write this link to your log file\nand to your logging programs");
            if (key == "LogClear") return map_text("tooltip_log_clear", "Empty all the fields and close the panel");
            if (key == "LogQSL")
                return map_text("tooltip_log_qsl", "Make a QSL card for the link with {{callsign}}").Replace("{{callsign}}", qsl_link_callsign());
            if (key == "LogAuto")
                return map_text("tooltip_log_auto", "On: every link is logged by itself when it ends\nOff: this panel opens after each link, to log it by hand");
            if (key == "LogList") return map_text("tooltip_log_list", "All the links in your log, in a list");
            if (key == "LogNow|" + 8) return map_text("tooltip_log_start_now", "Start: the time now (UTC)");
            if (key == "LogNow|" + 9) return map_text("tooltip_log_end_now", "End: the time now (UTC)");
            if (key == "LogPick|" + 1) return map_text("tooltip_log_pick_band", "Pick the band");
            if (key == "LogPick|" + 6) return map_text("tooltip_log_pick_sent", "Pick the signal report you sent");
            if (key == "LogPick|" + 7) return map_text("tooltip_log_pick_received", "Pick the signal report you received");
            return "";
        }

        // ---- app menu ----------------------------------------------------

        private void toggle_app_menu()
        {
            if (app_menu_shown) close_app_menu();
            else open_app_menu();
        }

        private void open_app_menu()
        {
            // Opening the menu first closes every other open panel listed here.
            if (notif_shown) close_notifications();
            if (tune_shown) close_tune_panel();
            if (log_shown) close_log_panel();
            if (vmail_panel_shown) close_vmail_panel();
            if (services_shown) close_services_panel();
            if (cluster_shown) close_cluster_panel();
            if (gps_shown) close_gps_panel();
            start_menu_animation();
            app_menu_shown = true;
            // -1 means no submenu is chosen, and app_menu_sub_open at 0 makes the submenu open
            // from the start.
            app_menu_section = -1;
            app_menu_sub_drawn = -1;
            app_menu_sub_open = 0f;
            // Entries arrive later through app_menu_loaded; until then the menu shows what
            // app_menu_entries already holds.
            read_app_menu();
            map.Invalidate();
        }

        private void close_app_menu()
        {
            start_menu_animation();
            app_menu_shown = false;
            app_menu_section = -1;
            app_menu_rect = Rectangle.Empty;
            app_menu_sub_rect = Rectangle.Empty;
            map.Invalidate();
        }

        private void set_app_menu_section(int section)
        {
            // Choosing the section already chosen does nothing, so the animation is not restarted.
            if (section == app_menu_section) return;
            start_menu_animation();
            app_menu_section = section;
            // For a negative section, app_menu_sub_drawn keeps the old value, so
            // app_menu_sub_target returns 0 and the submenu that was drawn animates closed.
            if (section >= 0)
            {
                app_menu_sub_drawn = section;
                app_menu_sub_open = 0f;
            }
            map.Invalidate();
        }

        private void start_menu_animation()
        {
            // tiles_last_step is reset only when no animation is running, so an animation in
            // progress keeps its time base. The timer then ticks every 30 ms.
            if (!tiles_animating()) tiles_last_step = DateTime.UtcNow;
            animationTimer.Interval = 30;
        }

        /// <summary>
        /// Returns 1 only while the menu is shown and the chosen section is the one being drawn,
        /// and 0 otherwise, which makes the submenu close.
        /// </summary>
        private float app_menu_sub_target()
        {
            if (!app_menu_shown) return 0f;
            if (app_menu_section < 0) return 0f;
            if (app_menu_section != app_menu_sub_drawn) return 0f;
            return 1f;
        }

        /// <summary>
        /// A 10 px corner radius, limited to half the height and half the width and at least 1. A
        /// rectangle 14 high gets 7.
        /// </summary>
        private float menu_radius(RectangleF r)
        {
            float radius = 10f;
            if (radius > r.Height / 2f) radius = r.Height / 2f;
            if (radius > r.Width / 2f) radius = r.Width / 2f;
            if (radius < 1f) radius = 1f;
            return radius;
        }

        // The menus are read on the main window's thread, then handed back here
        private void read_app_menu()
        {
            VarAC main = get_dashboard();
            if (main == null) return;
            try
            {
                main.BeginInvoke((System.Action)(() =>
                {
                    // menus stays null if reading fails, and then nothing is handed back.
                    List<VarAC.map_menu_entry> menus = null;
                    try
                    {
                        menus = main.map_menu_items();
                    }
                    catch (Exception ex)
                    {
                        VarAC.write_log("Map: unable to read the menu: " + ex.Message);
                    }
                    if (menus == null) return;
                    try
                    {
                        this.BeginInvoke((System.Action)(() => app_menu_loaded(menus)));
                    }
                    catch (Exception) { }
                }));
            }
            catch (Exception) { }
        }

        private void app_menu_loaded(List<VarAC.map_menu_entry> menus)
        {
            List<VarAC.map_menu_entry> entries = new List<VarAC.map_menu_entry>();
            foreach (VarAC.map_menu_entry menu in menus)
            {
                // Each menu's items are tidied in place, and menus left with no items are dropped.
                menu.items = tidy_menu(menu.items);
                if (menu.items.Count != 0) entries.Add(menu);
            }
            if (VarAC.varac_cluster_enabled) add_cluster_menu_item(entries);
            // On the first load, when no entries were held before, the opening animation starts
            // again from 0.
            if (app_menu_entries.Count == 0)
            {
                start_menu_animation();
                app_menu_open = 0f;
            }
            app_menu_entries = entries;
            // A chosen or drawn section beyond the new list is reset to -1.
            if (app_menu_section >= app_menu_entries.Count) app_menu_section = -1;
            if (app_menu_sub_drawn >= app_menu_entries.Count) app_menu_sub_drawn = -1;
            map.Invalidate();
        }

        // No separator at the start or the end, and never two in a row
        private List<VarAC.map_menu_entry> tidy_menu(List<VarAC.map_menu_entry> items)
        {
            // A separator is kept only after a non-separator, and a trailing one is removed. For
            // example, [sep, A, sep, sep, B, sep] becomes [A, sep, B].
            List<VarAC.map_menu_entry> tidy = new List<VarAC.map_menu_entry>();
            foreach (VarAC.map_menu_entry item in items)
            {
                if (!item.separator || (tidy.Count != 0 && !tidy[tidy.Count - 1].separator))
                    tidy.Add(item);
            }
            if (tidy.Count > 0 && tidy[tidy.Count - 1].separator) tidy.RemoveAt(tidy.Count - 1);
            return tidy;
        }

        /// <summary>
        /// Gives an icon character for the known top-level menu names and "" for any other name.
        /// </summary>
        private string app_menu_icon(string name)
        {
            if (name == "settings_tool_strip_menu_item") return "⚙";
            if (name == "tools_tool_strip_menu_item") return "⚒";
            if (name == "logs_tool_strip_menu_item") return "▤";
            if (name == "resources_tool_strip_menu_item") return "?";
            if (name == "academy_tool_strip_menu_item") return "★";
            if (name == "about_tool_strip_menu_item") return "ⓘ";
            return "";
        }
    }
}
