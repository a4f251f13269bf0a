/*
 * Paints custom controls onto the map surface and drives two floating panels: a VMail popup and a
 * log-entry panel built from real TextBoxes laid over the map. Each drawn control records its hit
 * rectangle in action_buttons under an action string, and hover and pressed looks come from
 * comparing that string with action_hover and action_pressed. User choices such as bandwidth,
 * Pactor level, long path and log edits go to the dashboard form through BeginInvoke and
 * map_action or map_set_log_field, some after a Yes/No dialog. Log values come back by a two-hop
 * BeginInvoke round trip, at most once a second while the panel is open, and are written only into
 * boxes the user is not editing. follow_link_log opens the log panel when a new link is waiting
 * and closes it again on a timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Splits area into values.Length equal segments with 4*k gaps between them. For example,
        /// with width 300, k=1 and three values, each segment is (300-8)/3 = 97.33 wide, at x
        /// offsets 0, 101.33 and 202.67. The action key for a segment is prefix+value. labels is
        /// indexed in step with values, so it must be at least as long.
        /// </summary>
        private void draw_segments(Graphics g, string prefix, string[] values, string[] labels, string selected, bool enabled, RectangleF area, float k)
        {
            float gap = 4f * k;
            float segment_width = (area.Width - gap * (values.Length - 1)) / values.Length;
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                for (int i = 0; i < values.Length; i++)
                {
                    string action = prefix + values[i];
                    RectangleF segment = new RectangleF(area.X + i * (segment_width + gap), area.Y, segment_width, area.Height);
                    if (enabled)
                    {
                        // Disabled segments add no hit rectangle in this pass, and hover is also
                        // gated on enabled, so they never react to the pointer.
                        action_buttons[action] = Rectangle.Round(segment);
                    }
                    bool hover = false;
                    if (enabled && action_hover == action)
                    {
                        hover = true;
                    }
                    bool pressed = false;
                    // The pressed look needs the pointer to still be over the same segment.
                    // Dragging off while the button is held drops the pressed look.
                    if (action_pressed == action && hover)
                    {
                        pressed = true;
                    }
                    if (pressed)
                    {
                        // The 1px push-down happens after the hit rectangle was stored, so the
                        // clickable area does not move while pressed.
                        segment.Offset(0f, 1f);
                    }
                    // Selection is matched against the raw value, not the label text.
                    bool is_selected = values[i] == selected;
                    // Colour precedence runs base or hover first, then selected overrides that,
                    // then disabled overrides everything.
                    Color fill = Color.FromArgb(35, 255, 255, 255);
                    if (hover)
                    {
                        fill = Color.FromArgb(70, 255, 255, 255);
                    }
                    Color text = Color.FromArgb(210, 210, 210);
                    if (is_selected)
                    {
                        fill = Color.FromArgb(77, 163, 255);
                        if (hover)
                        {
                            fill = Color.FromArgb(105, 180, 255);
                        }
                        text = Color.White;
                    }
                    if (!enabled)
                    {
                        fill = Color.FromArgb(20, 255, 255, 255);
                        text = Color.FromArgb(110, 110, 110);
                        if (is_selected)
                        {
                            fill = Color.FromArgb(70, 77, 163, 255);
                            text = Color.FromArgb(170, 170, 170);
                        }
                    }
                    using (Brush b1 = new SolidBrush(fill))
                    using (Brush b2 = new SolidBrush(text))
                    {
                        fill_rounded(g, segment, 6f * k, b1);
                        g.DrawString(labels[i], notif_title_font, b2, segment, sf);
                    }
                }
            }
        }

        /// <summary>
        /// Registers no hit rectangle of its own; key is only compared with action_hover, so the
        /// caller must add the switch to action_buttons. The knob diameter is the track height
        /// minus 4k, inset by 2k. For example, with height 20 and k=1 the knob is 16 wide, at r.X+2
        /// when off and at r.Right-18 when on.
        /// </summary>
        private void draw_switch(Graphics g, string key, bool on, bool enabled, RectangleF r, float k)
        {
            bool hover = false;
            if (enabled && action_hover == key)
            {
                hover = true;
            }
            Color track = Color.FromArgb(70, 255, 255, 255);
            if (hover)
            {
                track = Color.FromArgb(100, 255, 255, 255);
            }
            if (on)
            {
                track = Color.FromArgb(77, 163, 255);
                if (hover)
                {
                    track = Color.FromArgb(105, 180, 255);
                }
            }
            Color knob = Color.White;
            // The disabled colours replace any hover or on colour chosen above, but the knob
            // position still shows the on/off state.
            if (!enabled)
            {
                track = Color.FromArgb(35, 255, 255, 255);
                if (on)
                {
                    track = Color.FromArgb(70, 77, 163, 255);
                }
                knob = Color.FromArgb(130, 130, 130);
            }
            using (Brush b1 = new SolidBrush(track))
            using (Brush b2 = new SolidBrush(knob))
            {
                fill_rounded(g, r, r.Height / 2f, b1);
                float d = r.Height - 4f * k;
                float x = r.X + 2f * k;
                if (on)
                {
                    x = r.Right - 2f * k - d;
                }
                g.FillEllipse(b2, x, r.Y + 2f * k, d, d);
            }
        }

        /// <summary>
        /// Always records its hit rectangle, even without hover. It draws an X whose arms reach
        /// 4.5k from the centre in each direction, and it is brighter and gets a round backdrop on
        /// hover.
        /// </summary>
        private void draw_close_button(Graphics g, string key, RectangleF r, float k)
        {
            action_buttons[key] = Rectangle.Round(r);
            bool hover = false;
            if (action_hover == key)
            {
                hover = true;
            }
            if (hover)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(50, 255, 255, 255)))
                {
                    g.FillEllipse(b, r);
                }
            }
            int gray = 170;
            if (hover)
            {
                gray = 255;
            }
            float a = 4.5f * k;
            float cx = r.X + r.Width / 2f;
            float cy = r.Y + r.Height / 2f;
            using (Pen pen = new Pen(Color.FromArgb(gray, 255, 255, 255), 1.5f * k))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                g.DrawLine(pen, cx - a, cy - a, cx + a, cy + a);
                g.DrawLine(pen, cx - a, cy + a, cx + a, cy - a);
            }
        }

        /// <summary>
        /// Does nothing when there is no dashboard or the chosen bandwidth is already current. Only
        /// "2300" and "2750" have confirmation texts; any other value skips the dialog and is sent
        /// straight away.
        /// </summary>
        private void bandwidth_click(string bw)
        {
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            if (bw == VarAC.current_vara_bw)
            {
                return;
            }
            string header = "";
            string details = "";
            if (bw == "2300")
            {
                header = main.messagebox_switching_to_2300Hz_bandwidth_header;
                details = main.messagebox_switching_to_2300Hz_bandwidth_details;
            }
            if (bw == "2750")
            {
                header = main.messagebox_switching_to_2750Hz_bandwidth_header;
                details = main.messagebox_switching_to_2750Hz_bandwidth_details;
            }
            // An empty details text means no confirmation exists for this value. The
            // {{software_name}} placeholder is filled in before the dialog is shown.
            if (details != "")
            {
                details = details.Replace("{{software_name}}", VarAC.software_name);
                DialogResult result = MessageBox.Show(this, details, header, MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            try
            {
                // The action is queued onto the dashboard's UI thread. An exception from
                // BeginInvoke, such as one thrown when the dashboard has no window handle, is
                // swallowed, so the click is silently lost.
                main.BeginInvoke(new Action(delegate
                {
                    main.map_action("Bandwidth|" + bw);
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Text that is not an integer is ignored. While connected, the check uses the dashboard
        /// instance's pactor_level and a confirmation is required. When not connected, the check
        /// uses the static pactor_level_currently_selected and no dialog is shown.
        /// </summary>
        private void pactor_level_click(string level_text)
        {
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            int level;
            if (!int.TryParse(level_text, out level))
            {
                return;
            }
            if (VarAC.connected_to_station)
            {
                if (level == main.pactor_level)
                {
                    return;
                }
                DialogResult result = MessageBox.Show(this, VarAC.messagebox_pactor_level_change_mid_link_details, VarAC.messagebox_pactor_level_change_mid_link_header, MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            else if (level == VarAC.pactor_level_currently_selected)
            {
                return;
            }
            try
            {
                main.BeginInvoke(new Action(delegate
                {
                    // The parsed int is formatted again, so input such as "03" is sent as "3".
                    main.map_action("PactorLevel|" + level.ToString());
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the long-path setting: it sends "0" only when the current value is 1, and any
        /// other current value, including 0, leads to "1".
        /// </summary>
        private void long_path_click()
        {
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            string value = "1";
            if (VarAC.pactor_long_path_connect == 1)
            {
                value = "0";
            }
            try
            {
                main.BeginInvoke(new Action(delegate
                {
                    main.map_action("LongPath|" + value);
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The VMail popup is 210x130 scaled by k. It is left-aligned with the pill, shifted left
        /// so it does not pass float_panel_right, and then kept at x ≥ 8, which wins if the two
        /// limits conflict. For example, with k=1, pill X=500 and right=650, 500+210 &gt; 650 gives
        /// x=440. The bottom sits 6k above the top of status_rect.
        /// </summary>
        private Rectangle vmail_panel_bounds()
        {
            if (vmail_pill_rect.IsEmpty)
            {
                return Rectangle.Empty;
            }
            float k = ui_k();
            int width = (int)(210f * k);
            int height = (int)(130f * k);
            int x = vmail_pill_rect.X;
            int right = (int)float_panel_right(width);
            if (x + width > right)
            {
                x = right - width;
            }
            if (x < 8)
            {
                x = 8;
            }
            int y = status_rect.Y - (int)(6f * k) - height;
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// The hover zone is the pill, the open panel, and a pill-wide strip between the panel's
        /// bottom and the pill's top. This lets the pointer travel from the pill up into the panel
        /// without leaving the zone. If the pill top is above the panel bottom, the strip height is
        /// negative and Contains matches nothing.
        /// </summary>
        private bool vmail_zone_contains(Point p)
        {
            if (vmail_pill_rect.Contains(p))
            {
                return true;
            }
            if (vmail_panel_rect.IsEmpty)
            {
                return false;
            }
            if (vmail_panel_rect.Contains(p))
            {
                return true;
            }
            Rectangle bridge = new Rectangle(vmail_pill_rect.X, vmail_panel_rect.Bottom, vmail_pill_rect.Width, vmail_pill_rect.Y - vmail_panel_rect.Bottom);
            if (bridge.Contains(p))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses to open while the log, services, cluster or GPS panel is shown, and also while
        /// no pill has been laid out.
        /// </summary>
        private void open_vmail_panel()
        {
            if (vmail_pill_rect.IsEmpty)
            {
                return;
            }
            if (log_shown)
            {
                return;
            }
            if (services_shown)
            {
                return;
            }
            if (cluster_shown)
            {
                return;
            }
            if (gps_shown)
            {
                return;
            }
            vmail_panel_shown = true;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// Clears the rectangle right away so vmail_zone_contains stops matching the panel before
        /// the next paint.
        /// </summary>
        private void close_vmail_panel()
        {
            vmail_panel_shown = false;
            vmail_panel_rect = Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// vmail_panel_rect is reset and set again on every paint, so the zone test depends on the
        /// most recent paint.
        /// </summary>
        private void draw_vmail_panel(Graphics g)
        {
            vmail_panel_rect = Rectangle.Empty;
            if (!vmail_panel_shown)
            {
                return;
            }
            Rectangle area = vmail_panel_bounds();
            if (area.IsEmpty)
            {
                return;
            }
            vmail_panel_rect = area;
            float k = ui_k();
            // actions, icons, names and counts are parallel arrays indexed by row: inbox, outbox,
            // parking.
            string[] actions = new string[] { "VMail|Inbox", "VMail|Outbox", "VMail|Parking" };
            string[] icons = new string[] { "✉", "⇧", "Ⓟ" };
            string[] names = new string[] { map_text("vmail_inbox", "Inbox"), map_text("vmail_outbox", "Outbox"), map_text("vmail_parking", "Parking") };
            int[] counts = new int[] { VarAC.mailbox_inbox_notread_count, VarAC.mailbox_outbox_count, VarAC.mailbox_parking_count };
            string[] counts_text = new string[3];
            counts_text[0] = map_text("vmail_no_new", "No new");
            if (counts[0] > 0)
            {
                counts_text[0] = map_text("vmail_new_count", "{{count}} new").Replace("{{count}}", counts[0].ToString());
            }
            counts_text[1] = map_text("vmail_empty", "Empty");
            if (counts[1] > 0)
            {
                counts_text[1] = map_text("vmail_to_send", "{{count}} to send").Replace("{{count}}", counts[1].ToString());
            }
            counts_text[2] = map_text("vmail_empty", "Empty");
            if (counts[2] > 0)
            {
                // Parking shows the bare number, without a localised suffix.
                counts_text[2] = counts[2].ToString();
            }
            SmoothingMode old_mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush panel_brush = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen panel_border = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Brush icon_brush = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (Brush hover_brush = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
            using (Brush pressed_brush = new SolidBrush(Color.FromArgb(22, 255, 255, 255)))
            using (Brush unread_brush = new SolidBrush(Color.FromArgb(255, 120, 120)))
            using (StringFormat left = new StringFormat())
            using (StringFormat right = new StringFormat())
            {
                left.LineAlignment = StringAlignment.Center;
                left.FormatFlags = StringFormatFlags.NoWrap;
                right.LineAlignment = StringAlignment.Center;
                right.Alignment = StringAlignment.Far;
                right.FormatFlags = StringFormatFlags.NoWrap;
                fill_rounded(g, area, 10f, panel_brush);
                draw_rounded(g, area, 10f, panel_border);
                float pad = 8f * k;
                RectangleF header = new RectangleF(area.X + 14f * k, area.Y + pad, area.Width - modem_row_h * k, 24f * k);
                g.DrawString(map_text("pill_vmail", "VMail"), pick_font, Brushes.White, header, left);
                float row_h = 30f * k;
                float top = header.Bottom;
                // Three rows of 30k are stacked under the header. With k=1 that is 8 + 24 + 90 =
                // 122 px, which fits in the 130 px panel.
                for (int i = 0; i < 3; i++)
                {
                    RectangleF row = new RectangleF(area.X + pad, top + i * row_h, area.Width - pad * 2f, row_h);
                    // The hit rectangle is stored before the pressed offset, like in
                    // draw_segments.
                    action_buttons[actions[i]] = Rectangle.Round(row);
                    bool hover = false;
                    if (action_hover == actions[i])
                    {
                        hover = true;
                    }
                    bool pressed = false;
                    if (action_pressed == actions[i] && hover)
                    {
                        pressed = true;
                    }
                    if (pressed)
                    {
                        row.Offset(0f, 1f);
                    }
                    // A pressed row gets the dimmer pressed fill instead of the hover fill.
                    if (pressed)
                    {
                        fill_rounded(g, row, 6f, pressed_brush);
                    }
                    else if (hover)
                    {
                        fill_rounded(g, row, 6f, hover_brush);
                    }
                    g.DrawString(icons[i], symbol_font, Brushes.LightGray, new RectangleF(row.X + 6f * k, row.Y, modem_status_h * k, row.Height), left);
                    g.DrawString(names[i], notif_title_font, Brushes.White, new RectangleF(row.X + modem_row_h * k, row.Y, row.Width - modem_row_h * k, row.Height), left);
                    RectangleF chev = new RectangleF(row.Right - 16f * k, row.Y, 12f * k, row.Height);
                    g.DrawString("›", notif_title_font, icon_brush, chev, right);
                    // The count is grey when zero and white when positive. An inbox with unread
                    // mail uses the reddish unread brush instead.
                    Brush count_brush = icon_brush;
                    if (counts[i] > 0)
                    {
                        count_brush = Brushes.White;
                    }
                    if (i == 0 && counts[i] > 0)
                    {
                        count_brush = unread_brush;
                    }
                    // The count is right-aligned in the space from the name column start to 4k
                    // before the chevron, so it shares the row with the name.
                    RectangleF count_r = new RectangleF(row.X + modem_row_h * k, row.Y, chev.X - 4f * k - (row.X + modem_row_h * k), row.Height);
                    g.DrawString(counts_text[i], notif_small_font, count_brush, count_r, right);
                }
            }
            // The caller's smoothing mode is restored so later drawing is not forced to antialias.
            g.SmoothingMode = old_mode;
        }

        /// <summary>
        /// Hit-tests against the rectangles stored by the last draw_vmail_panel, in fixed order. It
        /// returns the first match, or "" when the point is in no row.
        /// </summary>
        private string vmail_action_at(Point p)
        {
            string[] list = new string[] { "VMail|Inbox", "VMail|Outbox", "VMail|Parking" };
            foreach (string action in list)
            {
                Rectangle r;
                if (action_buttons.TryGetValue(action, out r))
                {
                    if (r.Contains(p))
                    {
                        return action;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// PACTOR gives "Pactor". A vara_modem_type that starts with "Vara" gives "VARA " plus the
        /// rest in upper case, so "VaraHF" becomes "VARA HF". Null or any other text gives plain
        /// "VARA".
        /// </summary>
        private string modem_name()
        {
            if (VarAC.main_modem_type == "PACTOR")
            {
                return "Pactor";
            }
            string t = VarAC.vara_modem_type;
            if (t == null)
            {
                return "VARA";
            }
            if (!t.StartsWith("Vara"))
            {
                return "VARA";
            }
            return "VARA " + t.Substring(4).ToUpper();
        }

        /// <summary>
        /// Also measured by measure_log_texts, so the panel's minimum width fits this localised
        /// text.
        /// </summary>
        private string log_auto_text
        {
            get { return map_text("log_auto", "Log every link automatically"); }
        }

        private string log_list_text
        {
            get { return map_text("log_all_logged_links", "All logged links ›"); }
        }

        /// <summary>
        /// Used for the boxes and for measuring the timestamp width in measure_log_texts, which
        /// keeps the layout and the box font in step.
        /// </summary>
        private Font log_box_font
        {
            get { return zoom_font("Arial", 9f, FontStyle.Regular); }
        }

        /// <summary>
        /// Creates one TextBox per log slot, parented to the map and hidden until sync_log_boxes
        /// shows them. Box 0 forces upper case. Pick fields are read-only and open a combo on a
        /// left click or Down arrow. Box 5 filters key presses. This must run before
        /// layout_log_panel, which reads log_boxes[0].Height.
        /// </summary>
        private void create_log_boxes()
        {
            for (int i = 0; i < log_boxes.Length; i++)
            {
                TextBox box = new TextBox();
                box.Parent = map;
                box.BorderStyle = BorderStyle.None;
                box.BackColor = Color.FromArgb(40, 40, 40);
                box.ForeColor = Color.White;
                box.Font = log_box_font;
                box.Visible = false;
                box.TextChanged += new EventHandler(log_box_TextChanged);
                // A focus change repaints only the log panel area so the focused-box styling
                // updates.
                box.GotFocus += delegate { map.Invalidate(log_rect); };
                box.LostFocus += delegate { map.Invalidate(log_rect); };
                log_boxes[i] = box;
            }
            log_boxes[0].CharacterCasing = CharacterCasing.Upper;
            foreach (int i in log_pick_fields)
            {
                log_boxes[i].ReadOnly = true;
                log_boxes[i].BackColor = Color.FromArgb(40, 40, 40);
                log_boxes[i].Cursor = Cursors.Hand;
                log_boxes[i].MouseDown += new MouseEventHandler(log_pick_box_MouseDown);
                log_boxes[i].KeyDown += new KeyEventHandler(log_pick_box_KeyDown);
            }
            log_boxes[5].KeyPress += new KeyPressEventHandler(log_power_KeyPress);
            foreach (string b in log_band_list)
            {
                log_band_combo.Items.Add(b);
            }
            // Adds 51 report entries from "+25" down to "-25". Zero is shown as "+00" and v=-7 as
            // "-07".
            for (int v = 25; v >= -25; v--)
            {
                string text = "+" + v.ToString("00");
                if (v < 0)
                {
                    text = "-" + (-v).ToString("00");
                }
                log_sent_combo.Items.Add(text);
                log_rcvd_combo.Items.Add(text);
            }
        }

        /// <summary>
        /// Fields 1, 6 and 7 are pick fields backed by combos. null means a plain text field, and
        /// layout_log_panel uses this to decide whether to reserve an arrow area.
        /// </summary>
        private ComboBox log_pick_combo(int field)
        {
            if (field == 1)
            {
                return log_band_combo;
            }
            if (field == 6)
            {
                return log_sent_combo;
            }
            if (field == 7)
            {
                return log_rcvd_combo;
            }
            return null;
        }

        /// <summary>
        /// Preselects the entry that matches the box's trimmed text. When nothing matches, IndexOf
        /// gives -1, which clears the selection. sync_log_boxes then runs so the boxes hide while
        /// the pick list is shown.
        /// </summary>
        private void open_log_pick(int field)
        {
            ComboBox combo = log_pick_combo(field);
            if (combo == null)
            {
                return;
            }
            int i = combo.Items.IndexOf(log_boxes[field].Text.Trim());
            combo.SelectedIndex = i;
            open_pick(combo);
            sync_log_boxes();
        }

        private void log_pick_box_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // An unknown sender gives -1, log_pick_combo(-1) is null, and open_log_pick returns
            // without effect.
            int i = Array.IndexOf<object>(log_boxes, sender);
            open_log_pick(i);
        }

        private void log_pick_box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Down)
            {
                return;
            }
            int i = Array.IndexOf<object>(log_boxes, sender);
            open_log_pick(i);
            // Marking the key handled and suppressed stops the Down arrow from also reaching the
            // read-only box.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// The power box accepts control characters such as Backspace, digits, and one decimal
        /// point. A '.' is rejected once the text already contains one. Everything else is blocked
        /// by setting Handled.
        /// </summary>
        private void log_power_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == '.' && log_boxes[5].Text.IndexOf('.') < 0)
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Closes every other floating panel first, so the log panel is open on its own. This
        /// matches open_vmail_panel refusing to open while the log is shown. DateTime.MinValue
        /// means auto-close is off. Validation flags are cleared, fields are fetched, and
        /// log_last_read starts the one-second refresh throttle in follow_link_log.
        /// </summary>
        private void open_log_panel()
        {
            if (notif_shown)
            {
                close_notifications();
            }
            if (tune_shown)
            {
                close_tune_panel();
            }
            if (vmail_panel_shown)
            {
                close_vmail_panel();
            }
            if (services_shown)
            {
                close_services_panel();
            }
            if (cluster_shown)
            {
                close_cluster_panel();
            }
            if (gps_shown)
            {
                close_gps_panel();
            }
            log_shown = true;
            log_auto_close_at = DateTime.MinValue;
            for (int i = 0; i < log_invalid.Length; i++)
            {
                log_invalid[i] = false;
            }
            log_problem = false;
            layout_rail();
            read_log_fields();
            log_last_read = DateTime.UtcNow;
            map.Invalidate();
        }

        /// <summary>
        /// Focus is checked before log_shown goes false, because focused_log_box returns -1 once
        /// the panel is hidden. Clearing ActiveControl keeps keyboard focus from staying in a box
        /// that is about to be hidden.
        /// </summary>
        private void close_log_panel()
        {
            bool had_focus = false;
            if (focused_log_box() >= 0)
            {
                had_focus = true;
            }
            log_shown = false;
            log_rect = Rectangle.Empty;
            log_auto_close_at = DateTime.MinValue;
            layout_rail();
            if (had_focus)
            {
                ActiveControl = null;
            }
            map.Invalidate();
        }

        /// <summary>
        /// Width is the measured minimum plus padding, at least 340k and at most float_panel_most.
        /// Cells are placed by fractional column spans. For example, with aw=312 and gap2=8, a cell
        /// from 0 to 0.5 runs from ax to ax+152, and the next cell from 0.5 starts at ax+160, which
        /// leaves an 8 px gap.
        /// </summary>
        private void layout_log_panel()
        {
            // When the panel is hidden, log_rect stays empty, so sync_log_boxes hides every box.
            log_rect = Rectangle.Empty;
            if (!log_shown)
            {
                sync_log_boxes();
                return;
            }
            float k = ui_k();
            measure_log_texts();
            int pad = (int)(14f * k);
            int inner = log_min_inner_w + 2 * pad;
            if (inner < (int)(340f * k))
            {
                inner = (int)(340f * k);
            }
            int max_inner = (int)float_panel_most();
            if (inner > max_inner)
            {
                inner = max_inner;
            }
            int lh = log_label_h;
            int gap = (int)(4f * k);
            int boxh = (int)(24f * k);
            // If the box font is taller, the row grows to the box height plus 6k.
            if (log_boxes[0] != null)
            {
                if (log_boxes[0].Height + (int)(6f * k) > boxh)
                {
                    boxh = log_boxes[0].Height + (int)(6f * k);
                }
            }
            int block = lh + gap + boxh + (int)(8f * k);
            int head = (int)(30f * k);
            int topbar_h = (int)(slot_row_px * k);
            log_state_h = (int)(18f * k);
            if (lh + (int)(3f * k) > log_state_h)
            {
                log_state_h = lh + (int)(3f * k);
            }
            int log_car_h = (int)(6f * k) + (int)(24f * k) + log_state_h + (int)(6f * k);
            // Height is the car header, five field rows, the button row and the footer, with
            // spacing. With k=1, lh=15 and boxh=24: block=51, car=54, and total =
            // 54+255+4+30+12+topbar+10, which is 365 plus topbar_h.
            int total = log_car_h + 5 * block + (int)(4f * k) + head + (int)(12f * k) + topbar_h + (int)(10f * k);
            int x = status_rect.X + 8;
            if (!log_pill_rect.IsEmpty)
            {
                x = log_pill_rect.X;
            }
            int right = (int)float_panel_right(inner);
            if (x + inner > right)
            {
                x = right - inner;
            }
            if (x < 8)
            {
                x = 8;
            }
            int y = status_rect.Y - (int)(6f * k) - total;
            // Clamping the top to 8 keeps the panel on screen. When clamped, the bottom no longer
            // sits 6k above the status bar.
            if (y < 8)
            {
                y = 8;
            }
            log_rect = new Rectangle(x, y, inner, total);
            int ax = x + pad;
            int aw = inner - 2 * pad;
            int gap2 = (int)(8f * k);
            int by = y + log_car_h;
            for (int i = 0; i < log_boxes.Length; i++)
            {
                int cx = ax + (int)(log_cell_from[i] * (aw + gap2));
                int right_edge = ax + (int)(log_cell_to[i] * (aw + gap2)) - gap2;
                int row = by + log_cell_row[i] * block;
                log_label_rects[i] = new Rectangle(cx, row, right_edge - cx, lh);
                log_box_rects[i] = new Rectangle(cx, row + lh + gap, right_edge - cx, boxh);
                // Fields 8 and 9 reserve a square of boxh at the right edge, stored in
                // log_now_rects[0] and [1]. Pick fields reserve an arrow strip on top of that.
                // Both reserves narrow the TextBox, which is kept at least 1 px wide.
                int reserve = 0;
                if (i == 8)
                {
                    reserve = boxh;
                }
                if (i == 9)
                {
                    reserve = boxh;
                }
                if (reserve > 0)
                {
                    log_now_rects[i - 8] = new Rectangle(log_box_rects[i].Right - reserve, log_box_rects[i].Y, reserve, boxh);
                }
                log_pick_rects[i] = Rectangle.Empty;
                if (log_pick_combo(i) != null)
                {
                    int arrow = (int)(modem_status_h * k);
                    log_pick_rects[i] = new Rectangle(log_box_rects[i].Right - arrow, log_box_rects[i].Y, arrow, boxh);
                    reserve += arrow;
                }
                TextBox box = log_boxes[i];
                if (box != null)
                {
                    int w = log_box_rects[i].Width - (int)(12f * k) - reserve;
                    if (w < 1)
                    {
                        w = 1;
                    }
                    // The TextBox keeps its own height and is centred vertically in its drawn
                    // cell, inset 6k from the left.
                    box.Bounds = new Rectangle(log_box_rects[i].X + (int)(6f * k), log_box_rects[i].Y + (boxh - box.Height) / 2, w, box.Height);
                }
            }
            int fy = by + 5 * block + (int)(4f * k);
            log_qsl_rect = Rectangle.Empty;
            // With QSL offered, save takes 45% of aw minus two gaps, the QSL button takes
            // cluster_db_grace percent, and clear takes the rest. Without QSL, save takes two
            // thirds of aw-gap2. For example, with aw=312 and gap2=8, save is 202 and clear is
            // 102.
            if (log_qsl_offered())
            {
                int third = (aw - gap2 * 2) * 45 / 100;
                int qw = (aw - gap2 * 2) * cluster_db_grace / 100;
                log_save_rect = new Rectangle(ax, fy, third, head);
                log_qsl_rect = new Rectangle(log_save_rect.Right + gap2, fy, qw, head);
                log_clear_rect = new Rectangle(log_qsl_rect.Right + gap2, fy, ax + aw - (log_qsl_rect.Right + gap2), head);
            }
            else
            {
                int third2 = (aw - gap2) * 2 / 3;
                log_save_rect = new Rectangle(ax, fy, third2, head);
                log_clear_rect = new Rectangle(ax + third2 + gap2, fy, aw - third2 - gap2, head);
            }
            // The footer is anchored to the panel bottom, not to the button row.
            log_footer_rect = new Rectangle(ax, log_rect.Bottom - (int)(10f * k) - topbar_h, aw, topbar_h);
            sync_log_boxes();
        }

        /// <summary>
        /// The result is cached per DeviceDpi and measured again only when the DPI changes. It
        /// finds the smallest inner width that fits every label, both timestamp fields and the
        /// auto-log row. A span of c has width c*(W+gap)-gap, so fitting text of width t needs W ≥
        /// (t+gap)/c - gap. For example, t=104 and c=0.5 with gap 8 gives 216.
        /// </summary>
        private void measure_log_texts()
        {
            if (log_measured_dpi == DeviceDpi)
            {
                return;
            }
            float k = ui_k();
            int gapx = (int)(8f * k);
            using (Graphics g = map.CreateGraphics())
            {
                SizeF th = g.MeasureString("Signal received", notif_small_font);
                // Label height is the sample text height rounded up plus 1, with a floor of 15k.
                log_label_h = (int)Math.Ceiling(th.Height) + 1;
                if (log_label_h < (int)(15f * k))
                {
                    log_label_h = (int)(15f * k);
                }
                int filled = 0;
                for (int i = 0; i < log_field_labels.Length; i++)
                {
                    SizeF s = g.MeasureString(log_field_labels[i], notif_small_font);
                    float cells = log_cell_to[i] - log_cell_from[i];
                    int minw = (int)Math.Ceiling((s.Width + 4f * k + gapx) / cells) - gapx;
                    if (minw > filled)
                    {
                        filled = minw;
                    }
                }
                SizeF tw = g.MeasureString("2026-10-17 23:59:59", log_box_font);
                for (int i = 8; i <= 9; i++)
                {
                    float cells = log_cell_to[i] - log_cell_from[i];
                    // Timestamp width plus 12k of box inset plus 26k for the reserved square
                    // beside the text.
                    float need = tw.Width + 12f * k + 26f * k;
                    int minw = (int)Math.Ceiling((need + gapx) / cells) - gapx;
                    if (minw > filled)
                    {
                        filled = minw;
                    }
                }
                SizeF al = g.MeasureString(log_auto_text, notif_small_font);
                SizeF ll = g.MeasureString(log_list_text, notif_small_font);
                int row_inner = (int)Math.Ceiling(30f * k + 6f * k + al.Width + 8f * k + ll.Width) + 2;
                if (row_inner > filled)
                {
                    filled = row_inner;
                }
                log_min_inner_w = filled;
            }
            // The DPI is stored only after all measurements are done, so an exception inside the
            // block leaves the cache invalid and the next call measures again.
            log_measured_dpi = DeviceDpi;
        }

        /// <summary>
        /// Boxes are shown only when the panel is shown and laid out and no frequency menu,
        /// animation, pick list or closing prompt is showing. These are native child controls that
        /// would otherwise appear above those overlays. Visible is only written when it actually
        /// changes.
        /// </summary>
        private void sync_log_boxes()
        {
            bool show = log_shown;
            if (log_rect.IsEmpty)
            {
                show = false;
            }
            if (freq_menu_shown)
            {
                show = false;
            }
            if (freq_menu_open > 0f)
            {
                show = false;
            }
            if (pick_shown)
            {
                show = false;
            }
            if (closing_shown())
            {
                show = false;
            }
            foreach (TextBox box in log_boxes)
            {
                if (box == null)
                {
                    continue;
                }
                if (box.Visible != show)
                {
                    box.Visible = show;
                }
            }
        }

        /// <summary>
        /// On each call this: opens the panel for a newly waiting link log, ends the waiting state,
        /// refreshes fields at most once a second, and runs auto-close. Auto-close is cancelled
        /// once a box has focus or a pick list is open. While the pointer is over the panel, the
        /// deadline keeps moving later.
        /// </summary>
        private void follow_link_log()
        {
            DateTime t = VarAC.map_log_waiting_time;
            if (t > log_waiting_seen)
            {
                log_waiting_seen = t;
                // The new timestamp is recorded as seen even when no callsign is set, so a
                // callsign that appears later under the same timestamp does not open the panel.
                if (VarAC.qso_log_callsign != "")
                {
                    log_waiting = true;
                    open_log_panel();
                    log_auto_close_at = DateTime.UtcNow.AddSeconds(log_auto_close_seconds);
                }
            }
            if (log_waiting)
            {
                bool end_wait = false;
                if (VarAC.qso_log_callsign == "")
                {
                    end_wait = true;
                }
                // Waiting ends when the callsign is cleared or a new connection is up.
                if (VarAC.connected_to_station)
                {
                    end_wait = true;
                }
                if (end_wait)
                {
                    log_waiting = false;
                    map.Invalidate();
                }
            }
            if (log_shown)
            {
                if ((DateTime.UtcNow - log_last_read).TotalSeconds >= 1d)
                {
                    log_last_read = DateTime.UtcNow;
                    read_log_fields();
                }
            }
            if (log_shown)
            {
                if (log_auto_close_at != DateTime.MinValue)
                {
                    if (focused_log_box() >= 0)
                    {
                        log_auto_close_at = DateTime.MinValue;
                    }
                    if (pick_shown)
                    {
                        log_auto_close_at = DateTime.MinValue;
                    }
                }
                if (log_auto_close_at != DateTime.MinValue)
                {
                    Point p = map.PointToClient(Control.MousePosition);
                    if (log_rect.Contains(p))
                    {
                        log_auto_close_at = DateTime.UtcNow.AddSeconds(log_auto_close_seconds);
                    }
                    if (DateTime.UtcNow >= log_auto_close_at)
                    {
                        close_log_panel();
                    }
                }
            }
            sync_log_boxes();
        }

        /// <summary>
        /// Runs as two hops: all fields are read on the dashboard's thread, then the array is
        /// posted back to this form's thread. values is indexed in step with log_field_names and
        /// log_boxes, and each hop swallows BeginInvoke failures.
        /// </summary>
        private void read_log_fields()
        {
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            try
            {
                main.BeginInvoke(new Action(delegate
                {
                    string[] values = new string[log_field_names.Length];
                    for (int i = 0; i < log_field_names.Length; i++)
                    {
                        values[i] = main.map_get_log_field(log_field_names[i]);
                    }
                    try
                    {
                        this.BeginInvoke(new Action(delegate
                        {
                            apply_log_fields(values);
                        }));
                    }
                    catch (Exception)
                    {
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Results that arrive after the panel closed are dropped. A box is not overwritten while
        /// it has focus, within 2 s of its last user edit, or when its text already matches.
        /// </summary>
        private void apply_log_fields(string[] values)
        {
            if (!log_shown)
            {
                return;
            }
            for (int i = 0; i < log_boxes.Length; i++)
            {
                TextBox box = log_boxes[i];
                if (box == null)
                {
                    continue;
                }
                if (box.Focused)
                {
                    continue;
                }
                if ((DateTime.UtcNow - log_edit_time[i]).TotalSeconds < 2d)
                {
                    continue;
                }
                if (box.Text == values[i])
                {
                    continue;
                }
                // log_loading makes log_box_TextChanged ignore this programmatic change, so
                // fetched values are not sent back to the dashboard.
                log_loading = true;
                box.Text = values[i];
                log_loading = false;
            }
            map.Invalidate(log_rect);
        }

        /// <summary>
        /// A user edit records its time for the 2-second overwrite guard in apply_log_fields,
        /// clears the field's invalid flag, and posts the new value to the dashboard by field name.
        /// </summary>
        private void log_box_TextChanged(object sender, EventArgs e)
        {
            if (log_loading)
            {
                return;
            }
            int i = Array.IndexOf<object>(log_boxes, sender);
            if (i < 0)
            {
                return;
            }
            log_edit_time[i] = DateTime.UtcNow;
            log_invalid[i] = false;
            VarAC main = get_dashboard();
            if (main == null)
            {
                return;
            }
            // field and value are captured as locals now, so the queued call sends the text as it
            // was at this change.
            string field = log_field_names[i];
            string value = log_boxes[i].Text;
            try
            {
                main.BeginInvoke(new Action(delegate
                {
                    main.map_set_log_field(field, value);
                }));
            }
            catch (Exception)
            {
            }
            map.Invalidate(log_rect);
        }

        /// <summary>
        /// Returns -1 while the panel is hidden, even if a box still has focus.
        /// </summary>
        private int focused_log_box()
        {
            if (!log_shown)
            {
                return -1;
            }
            for (int i = 0; i < log_boxes.Length; i++)
            {
                if (log_boxes[i] != null)
                {
                    if (log_boxes[i].Focused)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Wraps out-of-range indexes: any negative index goes to the last box and any index ≥
        /// count goes to the first. With 10 boxes, 10 becomes 0 and -1 becomes 9. SelectAll lets
        /// typing replace the whole value.
        /// </summary>
        private void focus_log_box(int index)
        {
            int count = log_boxes.Length;
            int i = index;
            if (i < 0)
            {
                i = count - 1;
            }
            if (i >= count)
            {
                i = 0;
            }
            if (log_boxes[i] == null)
            {
                return;
            }
            log_boxes[i].Focus();
            log_boxes[i].SelectAll();
        }

        /// <summary>
        /// Surrounding whitespace is trimmed. Empty text passes only when empty_ok is set.
        /// Otherwise the text must match "yyyy-MM-dd HH:mm:ss" exactly under the invariant culture,
        /// so a value missing seconds or with a one-digit month fails.
        /// </summary>
        private bool log_time_ok(string text, bool empty_ok)
        {
            string t = text.Trim();
            if (t == "")
            {
                return empty_ok;
            }
            DateTime dt;
            return DateTime.TryParseExact(t, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// Always false when not connected. While connected, it reports the static flag for logging
        /// to ADIF and loggers.
        /// </summary>
        private bool log_done_this_link()
        {
            if (!VarAC.connected_to_station)
            {
                return false;
            }
            return VarAC.qso_log_performed_to_adif_and_loggers;
        }
    }
}
