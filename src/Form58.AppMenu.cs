/*
 * Draws an animated application menu below the logo, with a flyout submenu, and records clickable
 * rectangles for its rows in action_buttons under "Menu1|" and "Menu2|" keys. The hover and click
 * handlers turn those keys back into a selected section or an item run. Running an item closes the
 * menu and queues the item name on the dashboard form. It also starts an eight-second watch that
 * centres newly opened forms on this form. The rest runs the canned-message panel: slash filtering
 * from the chat input, F-key shortcuts in dictionary order, a category side panel that closes 0.35
 * s after the pointer leaves, and rows of gesture words, sounds and detail tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Repaints the menu from its animation state each call; app_menu_open is the open
        /// fraction, and a value of zero or less draws nothing.
        /// </summary>
        private void draw_app_menu(Graphics g)
        {
            // Both hit rectangles are cleared before any early return, so a closed or empty menu
            // leaves no stale clickable area behind.
            app_menu_rect = Rectangle.Empty;
            app_menu_sub_rect = Rectangle.Empty;
            if (app_menu_open <= 0) return;
            if (app_menu_entries.Count == 0) return;
            if (logo_rect.IsEmpty) return;

            // Hit areas are written only when app_menu_shown is true; otherwise the panel is
            // painted but nothing in it becomes clickable.
            bool register = app_menu_shown;
            float k = ui_k();
            float row = modem_row_h * k;
            float sep_h = 9f * k;
            float pad = 6f * k;
            float x0 = 34f * k;

            // The caller's smoothing mode is saved here and put back at the end, so anti-aliasing
            // does not leak into later drawing.
            SmoothingMode smooth = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (Brush back = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen edge = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Brush hover = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
            using (Brush grey = new SolidBrush(Color.FromArgb(135, 135, 135)))
            using (Brush off = new SolidBrush(Color.FromArgb(90, 90, 90)))
            using (Pen sep_pen = new Pen(Color.FromArgb(45, 255, 255, 255), 1f))
            using (StringFormat text_fmt = new StringFormat())
            using (StringFormat center_fmt = new StringFormat())
            {
                text_fmt.LineAlignment = StringAlignment.Center;
                text_fmt.FormatFlags = StringFormatFlags.NoWrap;
                text_fmt.Trimming = StringTrimming.EllipsisCharacter;
                center_fmt.Alignment = StringAlignment.Center;
                center_fmt.LineAlignment = StringAlignment.Center;
                center_fmt.FormatFlags = StringFormatFlags.NoWrap;

                // Width is at least 170·k, widened to fit the longest label plus the icon column
                // and one row height for the arrow. With k = 1 and a row height of 28, a 150 px
                // label needs 34 + 150 + 28 = 212, so the panel is 212 wide.
                float w = 170f * k;
                foreach (map_menu_entry m in app_menu_entries)
                {
                    float need = x0 + g.MeasureString(m.text, notif_title_font).Width + modem_row_h * k;
                    if (need > w) w = need;
                }
                // Height is two paddings plus one row per entry: 5 entries with pad 6 and row 28
                // give 12 + 140 = 152.
                RectangleF panel = new RectangleF(logo_rect.X, logo_rect.Bottom + 4f * k,
                    w, pad * 2 + row * app_menu_entries.Count);
                // The registered hit area is the full target panel, not the partly unrolled one,
                // so clicks land on the final layout during animation.
                if (register) app_menu_rect = Rectangle.Round(panel);

                // The eased fraction scales the drawn height, and rows slide up by up to 10·k
                // while it grows: at s = 0.5 the slide is −5·k. Below 2 px nothing is painted.
                float s = smooth_step(app_menu_open);
                RectangleF drawn = new RectangleF(panel.X, panel.Y, panel.Width, panel.Height * s);
                if (drawn.Height >= 2)
                {
                    float slide = -(1f - s) * 10f * k;
                    fill_rounded(g, drawn, menu_radius(drawn), back);
                    draw_rounded(g, drawn, menu_radius(drawn), edge);
                    // The clip is narrowed to the unrolled part so rows below it stay hidden; the
                    // saved clip is restored after the loop.
                    Region keep = g.Clip;
                    g.SetClip(drawn, CombineMode.Intersect);

                    for (int i = 0; i < app_menu_entries.Count; i++)
                    {
                        map_menu_entry m = app_menu_entries[i];
                        float iy = panel.Y + pad + i * row + slide;
                        RectangleF item_rect = new RectangleF(panel.X + 4f * k, iy,
                            panel.Width - 8f * k, row);
                        // The row index after "Menu1|" is what app_menu_hover and app_menu_action
                        // parse back, so this key format and theirs must match.
                        string item_key = "Menu1|" + i;
                        if (register) action_buttons[item_key] = Rectangle.Round(item_rect);

                        // A row is lit when the pointer is over it or when it is the open section,
                        // so the parent stays highlighted while the pointer is in its submenu.
                        bool lit = false;
                        if (action_hover == item_key) lit = true;
                        if (i == app_menu_section) lit = true;
                        if (lit) fill_rounded(g, item_rect, 6f * k, hover);

                        string icon = app_menu_icon(m.name);
                        if (icon != "")
                            g.DrawString(icon, symbol_font, Brushes.White,
                                new RectangleF(item_rect.X + 6f * k, item_rect.Y, slot_row_px * k, item_rect.Height), center_fmt);

                        // The label starts 4·k before x0 and stops 18·k short of the right edge to
                        // leave room for the arrow; long text is trimmed with an ellipsis.
                        RectangleF text_rect = new RectangleF(item_rect.X + x0 - 4f * k, item_rect.Y,
                            item_rect.Width - x0 - 18f * k, item_rect.Height);
                        g.DrawString(m.text, notif_title_font, Brushes.White, text_rect, text_fmt);

                        // The arrow marks only entries holding more than one item; a single-item
                        // entry runs that item directly when clicked.
                        if (m.items.Count > 1)
                            g.DrawString("›", notif_title_font, grey,
                                new RectangleF(item_rect.Right - modem_status_h * k, item_rect.Y, 16f * k, item_rect.Height), center_fmt);
                    }
                    g.Clip = keep;
                }

                // The submenu follows app_menu_sub_drawn, a separate field from app_menu_section,
                // so it is range-checked against the entries before indexing.
                bool subshown = true;
                if (app_menu_sub_open <= 0) subshown = false;
                if (app_menu_sub_drawn < 0) subshown = false;
                if (app_menu_sub_drawn >= app_menu_entries.Count) subshown = false;
                if (subshown)
                {
                    map_menu_entry sub = app_menu_entries[app_menu_sub_drawn];
                    if (sub.items.Count > 1)
                    {
                        // Separators add 9·k and other items a full row. Width is at least 210·k,
                        // widened to the label width plus 32·k.
                        float sub_w = 210f * k;
                        float sub_h = pad * 2;
                        foreach (map_menu_entry c in sub.items)
                        {
                            if (c.separator)
                            {
                                sub_h += sep_h;
                                continue;
                            }
                            sub_h += row;
                            float need = 14f * k + g.MeasureString(c.text, notif_text_font).Width + 18f * k;
                            if (need > sub_w) sub_w = need;
                        }
                        // The submenu top lines up with its parent row. It is then raised to keep
                        // 8 px above the map's bottom, and finally held at least 8 px from the
                        // top. Example: map height 600, top 500, height 150 gives 650 > 592, so
                        // the top becomes 442. Because the top check runs last, it wins for a
                        // submenu taller than the map.
                        float sub_top = panel.Y + app_menu_sub_drawn * row;
                        if (sub_top + sub_h > map.Height - 8) sub_top = map.Height - 8 - sub_h;
                        if (sub_top < 8) sub_top = 8;
                        RectangleF sub_rect = new RectangleF(panel.Right + 4f * k, sub_top, sub_w, sub_h);
                        // Submenu items become clickable only when the drawn submenu belongs to
                        // the selected section; a submenu for any other index is painted without
                        // hit areas.
                        bool sub_register = register && app_menu_section == app_menu_sub_drawn;
                        if (sub_register)
                            app_menu_sub_rect = Rectangle.Round(sub_rect);

                        // The submenu unrolls sideways: its width scales with the eased fraction
                        // and its content slides in from up to 12·k to the left.
                        float ss = smooth_step(app_menu_sub_open);
                        RectangleF sub_drawn = new RectangleF(sub_rect.X, sub_rect.Y, sub_rect.Width * ss, sub_rect.Height);
                        if (sub_drawn.Width >= 2)
                        {
                            float sub_slide = -(1f - ss) * 12f * k;
                            fill_rounded(g, sub_drawn, menu_radius(sub_drawn), back);
                            draw_rounded(g, sub_drawn, menu_radius(sub_drawn), edge);
                            Region keep2 = g.Clip;
                            g.SetClip(sub_drawn, CombineMode.Intersect);
                            // cy walks down the items. A separator draws a line across its middle
                            // and advances 9·k; an item advances one row.
                            float cy = sub_rect.Y + pad;
                            foreach (map_menu_entry c in sub.items)
                            {
                                if (c.separator)
                                {
                                    g.DrawLine(sep_pen, sub_rect.X + 12f * k + sub_slide, cy + sep_h / 2f,
                                        sub_rect.Right - 12f * k + sub_slide, cy + sep_h / 2f);
                                    cy += sep_h;
                                    continue;
                                }
                                RectangleF crect = new RectangleF(sub_rect.X + 4f * k + sub_slide, cy,
                                    sub_rect.Width - 8f * k, row);
                                cy += row;
                                // Disabled wins over grey because it is checked last. Disabled
                                // items also get no key, so they can be neither hovered nor
                                // clicked.
                                Brush cb = Brushes.White;
                                if (c.grey) cb = grey;
                                if (!c.enabled) cb = off;
                                if (c.enabled)
                                {
                                    // Submenu keys carry the item name rather than its position;
                                    // app_menu_action passes the text after "Menu2|" straight to
                                    // run_app_item.
                                    string ckey = "Menu2|" + c.name;
                                    if (sub_register) action_buttons[ckey] = Rectangle.Round(crect);
                                    if (action_hover == ckey) fill_rounded(g, crect, 6f * k, hover);
                                }
                                g.DrawString(c.text, notif_text_font, cb,
                                    new RectangleF(crect.X + 10f * k, crect.Y, crect.Width - 14f * k, crect.Height), text_fmt);
                            }
                            g.Clip = keep2;
                        }
                    }
                }
            }

            g.SmoothingMode = smooth;
        }

        /// <summary>
        /// Returns the first menu key in action_buttons whose rectangle holds the point, or "" when
        /// none does; non-menu entries are skipped.
        /// </summary>
        private string app_menu_action_at(Point p)
        {
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                bool is_menu = false;
                if (kv.Key.StartsWith("Menu1|")) is_menu = true;
                if (kv.Key.StartsWith("Menu2|")) is_menu = true;
                if (!is_menu) continue;
                if (kv.Value.Contains(p)) return kv.Key;
            }
            return "";
        }

        /// <summary>
        /// Hovering a row with a submenu selects it, and hovering a single-item row sets the
        /// section to −1, closing any submenu. "Menu2|" keys return early, so moving into the
        /// submenu keeps it open.
        /// </summary>
        private void app_menu_hover(string key)
        {
            if (!key.StartsWith("Menu1|")) return;
            int index;
            if (!int.TryParse(key.Substring("Menu1|".Length), out index)) return;
            if (index < 0) return;
            if (index >= app_menu_entries.Count) return;
            int want = -1;
            if (app_menu_entries[index].items.Count > 1) want = index;
            set_app_menu_section(want);
        }

        /// <summary>
        /// Returns true for any key with a menu prefix, even one with a bad index, so the caller
        /// treats it as handled. Returns false for other keys so they can go to other handlers.
        /// </summary>
        private bool app_menu_action(string action)
        {
            if (action.StartsWith("Menu1|"))
            {
                int index;
                if (!int.TryParse(action.Substring("Menu1|".Length), out index)) return true;
                if (index < 0) return true;
                if (index >= app_menu_entries.Count) return true;
                map_menu_entry entry = app_menu_entries[index];
                // An entry with exactly one item acts as a plain button and runs that item only if
                // it is enabled; other entries open their submenu.
                if (entry.items.Count == 1)
                {
                    if (entry.items[0].enabled) run_app_item(entry.items[0].name);
                    return true;
                }
                set_app_menu_section(index);
                return true;
            }
            if (action.StartsWith("Menu2|"))
            {
                // No enabled check is needed here, because disabled submenu items never get a
                // "Menu2|" key registered.
                run_app_item(action.Substring("Menu2|".Length));
                return true;
            }
            return false;
        }

        /// <summary>
        /// The cluster item is handled on this form; every other name is forwarded to the dashboard
        /// through run_menu_item.
        /// </summary>
        private void run_app_item(string name)
        {
            if (name == cluster_menu_item)
            {
                close_app_menu();
                open_cluster_view();
                return;
            }
            run_menu_item(name);
        }

        /// <summary>
        /// Appends a separator and the cluster item to the first entry named
        /// "tools_tool_strip_menu_item". Without one, a new top-level entry holding only this item
        /// is added, and it runs on a single click because it has one item.
        /// </summary>
        private void add_cluster_menu_item(List<map_menu_entry> menus)
        {
            map_menu_entry item = new map_menu_entry();
            item.name = cluster_menu_item;
            item.text = map_text("menu_cluster_view", "Cluster view");
            foreach (map_menu_entry m in menus)
            {
                if (m.name != "tools_tool_strip_menu_item") continue;
                map_menu_entry sep = new map_menu_entry();
                sep.separator = true;
                m.items.Add(sep);
                m.items.Add(item);
                return;
            }
            map_menu_entry tools = new map_menu_entry();
            tools.name = "map_cluster_menu";
            tools.text = map_text("menu_cluster", "Cluster");
            tools.items.Add(item);
            menus.Add(tools);
        }

        /// <summary>
        /// Closes the menu, then forwards the click to the dashboard; nothing happens if
        /// get_dashboard returns null.
        /// </summary>
        private void run_menu_item(string name)
        {
            close_app_menu();
            VarAC main = get_dashboard();
            if (main == null) return;
            // The window watch starts before the busy checks, so it runs even when a blocked item
            // returns early below.
            start_window_watch();
            if (name == "my_info_tool_strip_menu_item")
            {
                // While settings_busy reports true, the info and settings items show the
                // dashboard's message instead of running.
                if (settings_busy(main))
                {
                    MessageBox.Show(this, main.messagebox_changing_info_not_allowed_details,
                        main.messagebox_changing_info_not_allowed_header);
                    return;
                }
            }
            if (name == "config_tool_strip_menu_item")
            {
                if (settings_busy(main))
                {
                    MessageBox.Show(this, main.messagebox_change_settings_not_allowed_details,
                        main.messagebox_change_settings_not_allowed_header);
                    return;
                }
                show_settings_opening_notice();
            }
            try
            {
                // BeginInvoke queues map_menu_click on the dashboard's thread instead of running
                // it inside this handler; any exception from queuing is ignored.
                main.BeginInvoke((Action)(delegate { main.map_menu_click(name); }));
            }
            catch (Exception)
            {
            }
        }

        // A form the menu opens is centred on the map, and made topmost
        // when the map is.
        private void start_window_watch()
        {
            // Forms already open at this moment are remembered and never moved. If enumerating
            // them throws, the end time stays at MinValue and the watch stays off.
            menu_known_forms.Clear();
            menu_watch_until = DateTime.MinValue;
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) menu_known_forms.Add(f);
            }
            catch (Exception)
            {
                return;
            }
            // The watch lasts eight seconds from now; watch_menu_windows does nothing after this.
            menu_watch_until = DateTime.UtcNow.AddSeconds(8);
        }

        private void watch_menu_windows()
        {
            // Acts only inside the eight-second window set by start_window_watch.
            if (DateTime.UtcNow > menu_watch_until) return;
            Form[] open;
            try
            {
                // A copy is taken because the open-forms collection can change while it is being
                // walked.
                open = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (Exception)
            {
                return;
            }
            VarAC main = get_dashboard();
            // The target point is the centre of this form, computed once per call for every new
            // form.
            int cx = this.Left + this.Width / 2;
            int cy = this.Top + this.Height / 2;
            bool on_top = TopMost;
            foreach (Form f in open)
            {
                if (f == null || f == this || f == main) continue;
                if (menu_known_forms.Contains(f)) continue;
                // A form with no handle yet, or not yet visible, is not added to the known set, so
                // a later call can still catch it once it shows.
                if (!f.IsHandleCreated || !f.Visible) continue;
                menu_known_forms.Add(f);
                bring_to_map(f, cx, cy, on_top);
            }
        }

        /// <summary>
        /// Centres the form on the point, clamped into the working area of the screen under that
        /// point. Right and bottom are clamped before left and top, so a form larger than the
        /// screen ends up aligned to the top-left. Example: screen right edge 1920, centre x 1800,
        /// width 600 gives nx 1500; 2100 &gt; 1920, so nx becomes 1320.
        /// </summary>
        private void bring_to_map(Form f, int center_x, int center_y, bool on_top)
        {
            Rectangle screen = Screen.FromPoint(new Point(center_x, center_y)).WorkingArea;
            try
            {
                // The move runs on the form's own thread and reads its size there; any exception
                // from queuing is ignored.
                f.BeginInvoke((Action)(delegate
                {
                    int nx = center_x - f.Width / 2;
                    int ny = center_y - f.Height / 2;
                    if (nx + f.Width > screen.Right) nx = screen.Right - f.Width;
                    if (ny + f.Height > screen.Bottom) ny = screen.Bottom - f.Height;
                    if (nx < screen.Left) nx = screen.Left;
                    if (ny < screen.Top) ny = screen.Top;
                    f.Location = new Point(nx, ny);
                    if (on_top) f.TopMost = true;
                    f.Activate();
                }));
            }
            catch (Exception)
            {
            }
        }

        private void toggle_canned_panel()
        {
            if (canned_shown) close_canned_panel();
            else open_canned_panel(false);
            // Focus returns to the chat box so typing continues after the panel toggles.
            tb_chat_input.Focus();
        }

        /// <summary>
        /// Closes the emoji panel first, then resets selection, scroll and category state. slash
        /// records whether typing opened the panel, which changes filtering and key handling.
        /// </summary>
        private void open_canned_panel(bool slash)
        {
            if (emoji_panel_shown) close_emoji_panel();
            canned_shown = true;
            canned_slash = slash;
            canned_selected = 0;
            canned_scroll = 0;
            canned_cat = -1;
            canned_cat_drawn = -1;
            canned_cat_open = 0;
            map.Invalidate();
        }

        /// <summary>
        /// Clearing every rectangle, the hit list and the hover key keeps a closed panel from
        /// answering hit tests.
        /// </summary>
        private void close_canned_panel()
        {
            canned_shown = false;
            canned_slash = false;
            canned_rect = Rectangle.Empty;
            canned_bar_rect = Rectangle.Empty;
            canned_rows_rect = RectangleF.Empty;
            canned_side_rect = Rectangle.Empty;
            canned_cat = -1;
            canned_cat_drawn = -1;
            canned_cat_open = 0;
            canned_hits.Clear();
            canned_hover = "";
            map.Invalidate();
        }

        /// <summary>
        /// The leave timer is cleared even when the category is unchanged, so returning to the
        /// panel cancels a pending close. −1 keeps canned_cat_drawn as it is, while a new category
        /// resets its open fraction and scroll.
        /// </summary>
        private void set_canned_cat(int cat)
        {
            canned_cat_left_at = DateTime.MinValue;
            if (cat == canned_cat) return;
            start_menu_animation();
            canned_cat = cat;
            if (cat >= 0)
            {
                canned_cat_drawn = cat;
                canned_cat_open = 0;
                canned_side_scroll = 0;
            }
            map.Invalidate();
        }

        /// <summary>
        /// Returns 1 only while the panel is shown and the selected category equals the drawn one;
        /// otherwise 0, as it is after set_canned_cat(−1).
        /// </summary>
        private float canned_cat_target()
        {
            if (!canned_shown) return 0;
            if (canned_cat < 0) return 0;
            if (canned_cat != canned_cat_drawn) return 0;
            return 1f;
        }

        /// <summary>
        /// Hovering a "cat:N" key selects category N. Otherwise, while a category is open, the
        /// pointer counts as inside when it is over the side panel, the bar or the gap between
        /// them.
        /// </summary>
        private void canned_side_mouse(Point p)
        {
            if (!canned_shown) return;
            if (canned_hover.StartsWith("cat:"))
            {
                int cat;
                if (int.TryParse(canned_hover.Substring("cat:".Length), out cat)) set_canned_cat(cat);
                return;
            }
            if (canned_cat < 0) return;
            bool stay = false;
            if (canned_side_rect.Contains(p)) stay = true;
            if (canned_bar_rect.Contains(p)) stay = true;
            // The gap between the side panel and the bar.
            Rectangle gap = Rectangle.FromLTRB(canned_side_rect.Left, canned_side_rect.Bottom - 1,
                canned_side_rect.Right, canned_bar_rect.Top + 1);
            if (gap.Contains(p)) stay = true;
            if (stay)
            {
                canned_cat_left_at = DateTime.MinValue;
                return;
            }
            // Only the first exit is stamped, so the delay counts from when the pointer first
            // left, not from its latest move.
            if (canned_cat_left_at == DateTime.MinValue) canned_cat_left_at = DateTime.UtcNow;
        }

        /// <summary>
        /// Closes the category once the pointer has been outside for 0.35 s: stamped at t, nothing
        /// happens at t + 0.2, and it closes at t + 0.4.
        /// </summary>
        private void follow_canned_side()
        {
            if (canned_cat < 0) return;
            if (canned_cat_left_at == DateTime.MinValue) return;
            if ((DateTime.UtcNow - canned_cat_left_at).TotalSeconds < 0.35) return;
            set_canned_cat(-1);
        }

        private void tb_chat_input_canned_changed(object sender, EventArgs e)
        {
            update_gesture_hint();
            string text = tb_chat_input.Text;
            // Slash mode needs a leading "/", no newline, at most 40 characters and at least one
            // canned message.
            bool is_slash = text.StartsWith("/");
            if (text.Contains("\n")) is_slash = false;
            if (text.Length > 40) is_slash = false;
            if (VarAC.dictionary_canned_messages.Count == 0) is_slash = false;
            // Text that stops qualifying clears the dismissed flag, so a dismissal lasts only
            // until the slash command is abandoned.
            if (!is_slash) canned_slash_dismissed = false;

            if (is_slash)
            {
                if (canned_slash_dismissed) return;
                // The filter is everything after the slash: "/cq" gives "cq".
                canned_filter = text.Substring(1);
                canned_selected = 0;
                canned_scroll = 0;
                bool open = true;
                // An open slash panel is not reopened, which would reset its category state; only
                // the filter and selection change.
                if (canned_shown && canned_slash) open = false;
                if (open) open_canned_panel(true);
                map.Invalidate(chat_block);
                return;
            }

            // Only a panel opened by slash typing closes here; one opened by the toggle stays open
            // as the text changes.
            if (canned_shown && canned_slash) close_canned_panel();
        }

        private bool canned_slash_key(KeyEventArgs e)
        {
            if (!canned_shown) return false;
            if (!canned_slash) return false;
            // Arrows move the selection, Enter picks it.
            List<string> matches = canned_matches();
            // Up and Down stop at the ends of the match list and return true so the key is
            // consumed.
            if (e.KeyCode == Keys.Up)
            {
                if (canned_selected > 0) canned_selected--;
                map.Invalidate(canned_rect);
                return true;
            }
            if (e.KeyCode == Keys.Down)
            {
                if (canned_selected < matches.Count - 1) canned_selected++;
                map.Invalidate(canned_rect);
                return true;
            }
            if (e.KeyCode == Keys.Return)
            {
                // With no matches Enter returns false and falls through to normal handling. The
                // selection is clamped in case it lies past the current list.
                if (matches.Count == 0) return false;
                int sel = canned_selected;
                if (sel >= matches.Count) sel = matches.Count - 1;
                pick_canned(matches[sel]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Outside slash mode every name is returned in dictionary order. In slash mode the filter
        /// is trimmed and matched case-insensitively, and names starting with it come first. Then
        /// follow names containing it, or whose text contains it, each group in dictionary order.
        /// Filter "cq" over "CQ1", "MYCQ" and "HELLO" with "cq" in its text gives CQ1, MYCQ, HELLO.
        /// </summary>
        private List<string> canned_matches()
        {
            List<string> names = new List<string>();
            List<string> body_matches = new List<string>();
            string filter = canned_filter.Trim().ToUpper();
            try
            {
                Dictionary<string, string> d = VarAC.dictionary_canned_messages;
                foreach (KeyValuePair<string, string> kv in d)
                {
                    string name = kv.Key.ToUpper();
                    if (!canned_slash) { names.Add(kv.Key); continue; }
                    if (filter == "") { names.Add(kv.Key); continue; }
                    if (name.StartsWith(filter)) { names.Add(kv.Key); continue; }
                    if (name.Contains(filter)) { body_matches.Add(kv.Key); continue; }
                    if (kv.Value.ToUpper().Contains(filter)) body_matches.Add(kv.Key);
                }
            }
            catch (Exception)
            {
            }
            names.AddRange(body_matches);
            return names;
        }

        private int canned_fkey_index(Keys keyData)
        {
            // Gives the key's position in canned_fkeys, or −1 when the key is not one of them.
            for (int i = 0; i < canned_fkeys.Length; i++)
                if (keyData == canned_fkeys[i]) return i;
            return -1;
        }

        private void canned_fkey(int index)
        {
            // No canned message can be picked while either ping flag is set. A map notice is shown
            // instead, with double line breaks in its text collapsed to single ones.
            bool in_ping = false;
            if (VarAC.outgoing_ping) in_ping = true;
            if (VarAC.incoming_ping) in_ping = true;
            if (in_ping)
            {
                VarAC main = get_dashboard();
                if (main != null)
                {
                    string detail = main.messagebox_cannot_send_message_while_in_a_ping_seesion_details.Replace("\n\n", "\n");
                    VarAC.show_map_notice("WARNING", main.messagebox_cannot_send_message_while_in_a_ping_seesion_header, detail);
                    map.Invalidate();
                }
                return;
            }
            // The F-key index maps to the message at that position in dictionary order, the same
            // order canned_fkey_labels numbers.
            string name = canned_name_at(index);
            if (name == "") return;
            pick_canned(name);
        }

        /// <summary>
        /// Returns "" when the index is past the end or the enumeration throws.
        /// </summary>
        private string canned_name_at(int index)
        {
            int i = 0;
            try
            {
                Dictionary<string, string> d = VarAC.dictionary_canned_messages;
                foreach (KeyValuePair<string, string> kv in d)
                {
                    if (i == index) return kv.Key;
                    i++;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Labels the first canned_fkeys.Length messages "F1", "F2" and so on by dictionary
        /// position; later messages get no label.
        /// </summary>
        private Dictionary<string, string> canned_fkey_labels()
        {
            Dictionary<string, string> labels = new Dictionary<string, string>();
            int i = 0;
            try
            {
                Dictionary<string, string> d = VarAC.dictionary_canned_messages;
                foreach (KeyValuePair<string, string> kv in d)
                {
                    if (i >= canned_fkeys.Length) break;
                    labels[kv.Key] = "F" + (i + 1);
                    i++;
                }
            }
            catch (Exception)
            {
            }
            return labels;
        }

        private void pick_canned(string name)
        {
            // canned_slash is read before closing because close_canned_panel clears it. In slash
            // mode the typed "/filter" text is removed, while a toggled pick inserts into the
            // existing text.
            bool slash = canned_slash;
            close_canned_panel();
            if (slash) tb_chat_input.Clear();
            insert_canned_message(name);
        }

        // Inserts a chat word at the cursor, spaced from the text before it.
        private void insert_chat_word(string word)
        {
            tb_chat_input.Focus();
            // With text "hi" and the cursor at 2, a leading space is added and " word " replaces
            // the selection, giving "hi word ".
            int at = tb_chat_input.SelectionStart;
            string lead = "";
            if (at > 0 && !char.IsWhiteSpace(tb_chat_input.Text[at - 1])) lead = " ";
            tb_chat_input.SelectedText = lead + word + " ";
        }

        private string effect_word(int effect)
        {
            // The preferred word when the list holds it, else the list's first.
            string[] list = effect_trigger_list(effect);
            foreach (string w in list)
                if (w == effect_preferred[effect]) return w;
            if (list.Length > 0) return list[0];
            // When the list is empty, the preferred word is used anyway.
            return effect_preferred[effect];
        }

        /// <summary>
        /// Effects 0, 1 and 2 map to confetti, hearts and smiley; any other value maps to the
        /// birthday list.
        /// </summary>
        private string[] effect_trigger_list(int effect)
        {
            if (effect == 0) return VarAC.gestures_trigger_word_confetti;
            if (effect == 1) return VarAC.gestures_trigger_word_hearts;
            if (effect == 2) return VarAC.gestures_trigger_word_smiley;
            return VarAC.gestures_trigger_word_birthday;
        }

        /// <summary>
        /// Each row holds a label, the tag token and its current value. GPS position, frequency
        /// plan and about-me have no preview value.
        /// </summary>
        private List<string[]> detail_tags()
        {
            List<string[]> tags = new List<string[]>();
            string power = "";
            // Power gets a "W" suffix only when set, so an empty power gives an empty preview.
            if (VarAC.mypower != "") power = VarAC.mypower + "W";
            DateTime local = DateTime.Now;
            DateTime utc = DateTime.UtcNow;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
            tags.Add(new string[] { map_text("tag_my_name", "My name"), VarAC.tag_init_name, VarAC.myname });
            tags.Add(new string[] { map_text("tag_my_location", "My location"), VarAC.tag_init_qth, VarAC.myqth });
            tags.Add(new string[] { map_text("tag_my_locator", "My locator"), VarAC.tag_init_locator, VarAC.mylocator });
            tags.Add(new string[] { map_text("tag_their_name", "Their name"), VarAC.tag_init_hname, VarAC.qso_log_name });
            tags.Add(new string[] { map_text("tag_my_callsign", "My callsign"), VarAC.tag_init_callsign, VarAC.myfullcallsign });
            tags.Add(new string[] { map_text("tag_my_email", "My email"), VarAC.tag_init_email, VarAC.myemail });
            tags.Add(new string[] { map_text("tag_my_gps_position", "My GPS position"), VarAC.tag_init_gpslocator, "" });
            tags.Add(new string[] { map_text("tag_my_radio", "My radio"), VarAC.tag_init_rig, VarAC.myrig });
            tags.Add(new string[] { map_text("tag_my_power", "My power"), VarAC.tag_init_power, power });
            tags.Add(new string[] { map_text("tag_my_antenna", "My antenna"), VarAC.tag_init_antenna, VarAC.myantenna });
            tags.Add(new string[] { map_text("tag_my_frequency_plan", "My frequency plan"), VarAC.tag_init_frequency_scheduler_plan, "" });
            tags.Add(new string[] { map_text("tag_about_me", "About me"), VarAC.tag_init_icebreaker, "" });
            // Times use the invariant culture, so month names do not follow the user's locale.
            tags.Add(new string[] { map_text("tag_my_date_time", "My date and time"), VarAC.tag_init_my_date_time, local.ToString("MMM dd, yyyy HH:mm", ci) + " Local" });
            tags.Add(new string[] { map_text("tag_utc_date_time", "UTC date and time"), VarAC.tag_init_utc_date_time, utc.ToString("MMM dd, yyyy HH:mm", ci) + " UTC" });
            tags.Add(new string[] { map_text("tag_utc_date", "UTC date"), VarAC.tag_init_utc_date, utc.ToString("MMM dd, yyyy", ci) });
            tags.Add(new string[] { map_text("tag_utc_time", "UTC time"), VarAC.tag_init_utc_time, utc.ToString("HH:mm", ci) + " UTC" });
            tags.Add(new string[] { map_text("tag_their_callsign", "Their callsign"), VarAC.tag_init_hcall, VarAC.connected_to_fullcallsign });
            tags.Add(new string[] { map_text("tag_their_location", "Their location"), VarAC.tag_init_hqth, VarAC.qso_log_qth });
            tags.Add(new string[] { map_text("tag_their_locator", "Their locator"), VarAC.tag_init_hlocator, VarAC.qso_log_locator });
            return tags;
        }

        /// <summary>
        /// True only for the four tags that describe the connected station rather than this user.
        /// </summary>
        private bool is_their_tag(string tag)
        {
            if (tag == VarAC.tag_init_hname) return true;
            if (tag == VarAC.tag_init_hcall) return true;
            if (tag == VarAC.tag_init_hqth) return true;
            if (tag == VarAC.tag_init_hlocator) return true;
            return false;
        }

        // The line's width with emoji measured as their pictures.
        private float chip_text_w(Graphics g, string text, Font f)
        {
            // The 100000 px width keeps the line from wrapping; plain text measurement is used
            // when no layout comes back.
            rich_layout lay = rich_layout_for(g, text, f, 100000f, emoji_line_px(g, f));
            if (lay != null) return lay.size.Width;
            return g.MeasureString(text, f).Width;
        }

        /// <summary>
        /// Each row holds display text, a subtitle and an action: "g:" plus a gesture word, or "t:"
        /// plus a tag token. An unknown category gives no rows.
        /// </summary>
        private List<string[]> canned_cat_rows(int cat)
        {
            List<string[]> rows = new List<string[]>();
            if (cat == 0)
            {
                // quick_chips and quick_shows are indexed by quick_words' length, so they must be
                // at least as long.
                for (int i = 0; i < quick_words.Length; i++)
                    rows.Add(new string[] { quick_chips[i], quick_shows[i], "g:" + quick_words[i] });
            }
            if (cat == 1)
            {
                for (int i = 0; i < effect_icons.Length; i++)
                {
                    string word = effect_word(i);
                    rows.Add(new string[] { effect_icons[i] + " " + word,
                        effect_tips[i] + " " + map_text("gesture_on_their_screen", "on their screen"), "g:" + word });
                }
            }
            if (cat == 2)
            {
                for (int i = 0; i < sound_words.Length; i++)
                    rows.Add(new string[] { sound_icons[i] + " " + sound_words[i], sound_tips[i], "g:" + sound_words[i] });
            }
            if (cat == 3)
            {
                foreach (string[] tag in detail_tags())
                {
                    string sub = tag[1];
                    // A tag with a value shows "token · value", with line breaks in the value
                    // flattened to spaces so the subtitle stays on one line.
                    if (tag[2] != "") sub = tag[1] + " · " + tag[2].Replace("//n", " ").Replace(Environment.NewLine, " ");
                    rows.Add(new string[] { tag[0], sub, "t:" + tag[1] });
                }
            }
            return rows;
        }
    }
}
