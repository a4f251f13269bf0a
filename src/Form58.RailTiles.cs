/*
 * Paints the map window's overlays: a dimmed closing panel, a live/paused badge in the top-right
 * corner, and the side rail with its frequency line, status line, toggles, action buttons and
 * movable tiles. While drawing, these methods also refresh the hit rectangles that mouse handling
 * reads (freq_click_rect, live_box_rect, acc_status_rect, slot_row_hits, action_buttons), so the
 * areas always match the last paint. Tile dragging works as a chain: tile_header_at picks the tile
 * under the pointer, tile_drop_at finds the target, tile_swap_allowed decides whether the pair may
 * swap, and tile_swap flips a layout flag and writes it through MyIni. Pulsing dots and growing
 * ellipses take their phase from the current UTC time on each call, so they only move as often as
 * the window is repainted.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using Drawing2D = System.Drawing.Drawing2D;

namespace VarAC
{
    #region Map window

    public partial class Form58 : Form
    {
        /// <summary>
        /// Draws nothing unless closing_shown() is true; otherwise it dims the whole map and
        /// centres a rounded panel holding an optional logo, a stage line, an optional note and
        /// three pulsing dots. The panel height is added up first and then drawn with row_y, so
        /// both sequences must step through the same rows.
        /// </summary>
        private void draw_closing_screen(Graphics g)
        {
            if (!closing_shown())
            {
                return;
            }
            float k = ui_k();
            // The caller's smoothing mode is restored at the end of the method, so anti-aliasing
            // does not carry over to later drawing.
            Drawing2D.SmoothingMode prev = g.SmoothingMode;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            using (Brush dim = new SolidBrush(Color.FromArgb(170, 0, 0, 0)))
            {
                g.FillRectangle(dim, 0, 0, map.Width, map.Height);
            }
            string stage = VarAC.software_name;
            // A non-empty restart_with_ini means the program is switching profiles, so the stage
            // line names the target profile instead of the software.
            if (VarAC.restart_with_ini != "")
            {
                stage = map_text("closing_switching_to", "Switching to {{profile}}").Replace("{{profile}}", profile_display_name(VarAC.restart_with_ini));
            }
            string closing_note = VarAC.map_closing_text;
            // When no map-specific closing text is set, the dashboard's text is used; if
            // get_dashboard returns null, the note stays empty and its row is left out of both the
            // height and the drawing.
            if (closing_note == "")
            {
                VarAC sneak_dash = get_dashboard();
                if (sneak_dash != null)
                {
                    closing_note = sneak_dash.closing_text_closing_software;
                }
            }
            using (Font stage_font = make_font("Segoe UI Semibold", 14, FontStyle.Regular))
            {
                using (Font note_font = make_font("Arial", 9.5f, FontStyle.Regular))
                {
                    using (StringFormat center = new StringFormat())
                    {
                        center.Alignment = StringAlignment.Center;
                        // The same scaled padding serves as the left/right inset and as the
                        // top/bottom margin of the panel.
                        float pad_x = slot_row_px * k;
                        // A 40*k margin is kept on each side, with a floor of 100; for example, a
                        // 150-wide map at k=1 gives 70, which is raised to 100.
                        float max_w = map.Width - 80f * k;
                        if (max_w < 100f)
                        {
                            max_w = 100f;
                        }
                        // The stage line is measured unwrapped, while the note is measured wrapped
                        // to max_w and centred, so note_size.Height already covers every wrapped
                        // line.
                        SizeF stage_size = g.MeasureString(stage, stage_font);
                        SizeF note_size = SizeF.Empty;
                        if (closing_note != "")
                        {
                            note_size = g.MeasureString(closing_note, note_font, (int)max_w, center);
                        }
                        // Body width starts at 260*k, grows to the wider of the two texts and is
                        // capped at max_w; for example, k=1 with a 300-wide stage, a 200-wide note
                        // and max_w 250 gives 250.
                        float body_w = 260f * k;
                        if (stage_size.Width > body_w)
                        {
                            body_w = stage_size.Width;
                        }
                        if (note_size.Width > body_w)
                        {
                            body_w = note_size.Width;
                        }
                        if (body_w > max_w)
                        {
                            body_w = max_w;
                        }
                        float logo_h = 0;
                        float logo_w = 0;
                        if (logo_mark != null)
                        {
                            logo_h = 40f * k;
                            // The logo is fixed at 40*k high and its width follows the image's
                            // aspect ratio, so a 200x100 image at k=1 is drawn 80 wide.
                            logo_w = logo_h * logo_mark.Width / logo_mark.Height;
                        }
                        float dot_d = 7f * k;
                        // Height sums the top pad, logo plus an 8*k gap, the stage, 6*k plus the
                        // note, a 16*k gap, the dot row and the bottom pad; with pad 12, a logo, a
                        // 25-high stage and no note at k=1 that is 12+48+25+16+7+12 = 120.
                        float panel_h = pad_x;
                        if (logo_mark != null)
                        {
                            panel_h = panel_h + logo_h + 8f * k;
                        }
                        panel_h = panel_h + stage_size.Height;
                        if (closing_note != "")
                        {
                            panel_h = panel_h + 6f * k + note_size.Height;
                        }
                        panel_h = panel_h + 16f * k + dot_d + pad_x;
                        float panel_w = body_w + pad_x * 2;
                        // Centred on both axes of the map control.
                        RectangleF pane1 = new RectangleF((map.Width - panel_w) / 2f, (map.Height - panel_h) / 2f, panel_w, panel_h);
                        using (Brush fill = new SolidBrush(Color.FromArgb(240, 30, 32, 38)))
                        {
                            fill_rounded(g, pane1, 12f * k, fill);
                        }
                        // The outline uses the same 12*k radius as the fill above, so the two
                        // shapes line up.
                        using (Pen edge = new Pen(Color.FromArgb(60, 255, 255, 255)))
                        {
                            using (GraphicsPath path = rounded_path(pane1, 12f * k))
                            {
                                g.DrawPath(edge, path);
                            }
                        }
                        float row_y = pane1.Y + pad_x;
                        if (logo_mark != null)
                        {
                            // High-quality bicubic sampling is used only while the scaled logo is
                            // drawn; the previous mode is put back right after.
                            Drawing2D.InterpolationMode prev_mode = g.InterpolationMode;
                            g.InterpolationMode = Drawing2D.InterpolationMode.HighQualityBicubic;
                            g.DrawImage(logo_mark, new RectangleF(pane1.X + (pane1.Width - logo_w) / 2f, row_y, logo_w, logo_h));
                            g.InterpolationMode = prev_mode;
                            row_y = row_y + logo_h + 8f * k;
                        }
                        g.DrawString(stage, stage_font, Brushes.White, new RectangleF(pane1.X + pad_x, row_y, body_w, stage_size.Height), center);
                        row_y = row_y + stage_size.Height;
                        if (closing_note != "")
                        {
                            row_y = row_y + 6f * k;
                            using (Brush note_brush = new SolidBrush(Color.FromArgb(205, 205, 205)))
                            {
                                // The note rectangle is two pixels taller than the measured
                                // height.
                                g.DrawString(closing_note, note_font, note_brush, new RectangleF(pane1.X + pad_x, row_y, body_w, note_size.Height + 2f), center);
                            }
                            row_y = row_y + note_size.Height;
                        }
                        row_y = row_y + 16f * k;
                        float gap_x = 8f * k;
                        // Centres the three dots and their two gaps; at k=1 that group is 3*7+2*8
                        // = 37 wide.
                        float start_x = pane1.X + (pane1.Width - (dot_d * 3f + gap_x * 2f)) / 2f;
                        double t_sec = System.DateTime.UtcNow.TimeOfDay.TotalSeconds;
                        for (int i = 0; i < 3; i++)
                        {
                            // Each dot follows a sine wave with a 1.2 s period, and each later dot
                            // lags by 0.9 radians, so the brightness appears to travel across the
                            // row.
                            double phase = Math.Sin(t_sec * 2d * Math.PI / 1.2 - i * 0.9);
                            // Maps the phase range -1..1 to an alpha of 80..255; a phase of 0
                            // gives 80+87 = 167.
                            int a = 80 + (int)(175d * (0.5 + 0.5 * phase));
                            using (Brush dot_brush = new SolidBrush(Color.FromArgb(a, 255, 255, 255)))
                            {
                                g.FillEllipse(dot_brush, start_x + i * (dot_d + gap_x), row_y, dot_d, dot_d);
                            }
                        }
                    }
                }
            }

            g.SmoothingMode = prev;
        }
        /// <summary>
        /// Shows PAUSED, or the live label when either the VARA or the PACTOR modem link is up,
        /// followed by the last refresh time once last_refresh holds a real value. The rectangle it
        /// fills is also saved as live_box_rect for hit testing.
        /// </summary>
        private void draw_live_box(Graphics g)
        {
            bool live = VarAC.vara_connected_to_modem || VarAC.pactor_connected_to_modem;
            string text = map_text("live_box_paused", "PAUSED");
            if (live)
            {
                text = map_text("live_box_live", "LIVE Last event:");
            }
            if (last_refresh != DateTime.MinValue)
            {
                text = text + "  " + last_refresh.ToString(VarAC.time_format);
            }
            using (Font box_font = make_font("Arial", 9, FontStyle.Bold))
            {
                using (Brush box_brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
                {
                    SizeF size = g.MeasureString(text, box_font);
                    // x is where the text starts, 12 px from the right edge; the background begins
                    // slot_row_px further left so the status dot at x-16 sits inside it.
                    float x = map.Width - size.Width - 12;
                    float y = 8;
                    // This must describe the same rectangle as the fill on the next line, or
                    // clicks on the badge will miss.
                    live_box_rect = Rectangle.Round(new RectangleF(x - slot_row_px, y - 4, size.Width + 30, size.Height + 8));
                    g.FillRectangle(box_brush, x - slot_row_px, y - 4, size.Width + 30, size.Height + 8);
                    int alpha = 255;
                    if (live)
                    {
                        // Pulses between alpha 1 and 255 with a 1.5 s period; a paused badge stays
                        // fully opaque and gray.
                        alpha = (int)(128d + 127d * Math.Sin(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d * Math.PI / 1.5));
                    }
                    using (Brush dot_brush = new SolidBrush(Color.FromArgb(alpha, live ? Color.Red : Color.Gray)))
                    {
                        g.FillEllipse(dot_brush, x - 16, y + size.Height / 2 - 5, 10, 10);
                    }
                    g.DrawString(text, box_font, Brushes.White, x, y);
                }
            }
        }
        /// <summary>
        /// Draws the rail from top to bottom, moving y down through each row: the frequency line,
        /// the optional slot row, the status line, the optional QSY reminder, the toggles, then
        /// either the actions or the connect row, and finally the tiles. The hit areas are rebuilt
        /// in the same order, so slot_row_hits must be filled before they are copied into
        /// action_buttons.
        /// </summary>
        private void draw_rail(Graphics g)
        {
            Drawing2D.SmoothingMode previous = g.SmoothingMode;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            using (Brush panel = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
            {
                fill_rounded(g, rail_rect, 8f, panel);
            }
            if (emcomm_mode())
            {
                // In emcomm mode a red wash fades downward over the header, which is as tall as
                // the padding plus the frequency, slot and status rows.
                int glow_h = 8 + rail_big.Height + 2 + slot_row_h() + rail_small.Height + 8;
                Rectangle top = new Rectangle(rail_rect.X, rail_rect.Y, rail_rect.Width, glow_h);
                // The gradient rectangle is one pixel larger above and below the filled area, so
                // the fill's edge rows stay inside the gradient instead of landing on its wrap
                // point.
                Rectangle orig = new Rectangle(top.X, top.Y - 1, top.Width, top.Height + 2);
                using (Drawing2D.LinearGradientBrush glow = new Drawing2D.LinearGradientBrush(orig, Color.FromArgb(150, 150, 20, 20), Color.FromArgb(0, 150, 20, 20), 90f))
                {
                    fill_rounded(g, top, 8f, glow);
                }
            }
            // Smoothing goes back to the caller's mode before the text rows are drawn; the
            // sections below switch it on locally where they need it.
            g.SmoothingMode = previous;
            float x = rail_rect.X + 10;
            float y = rail_rect.Y + 8;
            float right_x = rail_rect.Right - 10;
            Font big_font = rail_big;
            Font small_font = rail_small;
            {
                string freq_text = VarAC.convert_freq_long_to_string(VarAC.current_freq);
                string band_text = VarAC.convert_freq_to_band(VarAC.current_freq, 1);
                SizeF freq_size = g.MeasureString(freq_text, big_font);
                // The clickable area starts 4 px left of the digits and adds 16 px to the measured
                // width to take in the chevron; it uses the font height instead of the measured
                // height.
                freq_click_rect = new Rectangle((int)x - 4, (int)y, (int)freq_size.Width + 16, big_font.Height);
                if (freq_digits_hover || freq_menu_shown)
                {
                    Drawing2D.SmoothingMode prev2 = g.SmoothingMode;
                    g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
                    using (Brush hi = new SolidBrush(Color.FromArgb(35, 255, 255, 255)))
                    {
                        fill_rounded(g, freq_click_rect, 6f, hi);
                    }
                    g.SmoothingMode = prev2;
                }
                g.DrawString(freq_text, big_font, Brushes.White, x, y);
                using (Font chevron_font = make_font("Arial", 7f, FontStyle.Regular))
                {
                    Brush chevron_brush = Brushes.Gray;
                    if (freq_digits_hover || freq_menu_shown)
                    {
                        chevron_brush = Brushes.White;
                    }
                    // The chevron overlaps the end of the measured digits by 4 px and is centred
                    // vertically within the big font's line.
                    g.DrawString("▼", chevron_font, chevron_brush, x + freq_size.Width - 4, y + (big_font.Height - chevron_font.Height) / 2);
                }
                // draw_rail_button returns a left edge, and the band and BUSY labels are
                // right-aligned 4*k before it.
                float button_x = draw_rail_button(g, y, big_font.Height) - 4 * ui_k();
                using (Font swr_tag_font = make_font("Arial", 7f, FontStyle.Bold))
                {
                    using (Font band_font = make_font("Arial", 8, FontStyle.Bold))
                    {
                        SizeF band_size = g.MeasureString(band_text, band_font);
                        // The band label is bottom-aligned with the frequency digits.
                        float band_top = y + big_font.Height - band_size.Height;
                        // While the frequency is busy, a red BUSY tag sits at the top right, and
                        // the band label is pushed below it when the two would overlap: a band top
                        // of 20 against a tag bottom of 22 moves the label to 24.
                        if (!VarAC.freq_not_busy)
                        {
                            Drawing2D.SmoothingMode prev_busy = g.SmoothingMode;
                            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
                            string busy_label = map_text("freq_busy", "BUSY");
                            SizeF busy_size = g.MeasureString(busy_label, swr_tag_font);
                            RectangleF busy_box = new RectangleF(button_x - busy_size.Width - 4, y + 1, busy_size.Width + 4, busy_size.Height);
                            fill_rounded(g, busy_box, 4f, Brushes.Red);
                            g.DrawString(busy_label, swr_tag_font, Brushes.White, busy_box.X + 2, busy_box.Y);
                            g.SmoothingMode = prev_busy;
                            if (band_top < busy_box.Bottom + 2)
                            {
                                band_top = busy_box.Bottom + 2;
                            }
                        }
                        g.DrawString(band_text, band_font, Brushes.LightGray, button_x - band_size.Width, band_top);
                    }
                }
                y = y + big_font.Height + 2;
                // Cleared on every paint so that, when the slot row is not laid out, no slot hit
                // areas from an earlier paint remain.
                slot_row_hits.Clear();
                slot_row_rect = Rectangle.Empty;
                if (layout_slot_row)
                {
                    draw_slot_row(g, x, y, right_x);
                    y = y + slot_row_h();
                }

                bool live = modem_live();
                bool incoming = incoming_request();
                // These flags are reset once their condition ends, so a stale disconnect name or
                // relay flag is not shown the next time.
                if (!VarAC.connected_to_station)
                {
                    disconnecting_call = "";
                }
                if (!VarAC.relay_notification_broadcast_in_progress)
                {
                    on_air_is_relay = false;
                }

                // The status text comes from the first matching case, in this order:
                // disconnecting, sniffing, pinging, connected, waiting to connect, trying,
                // incoming, waiting on slot, callout, beacon, broadcast, PACTOR transmit, modem
                // busy, idle, offline.
                string text;
                if (VarAC.connected_to_station && disconnecting_call != "")
                {
                    text = map_text("status_disconnecting", "Disconnecting {{callsign}}").Replace("{{callsign}}", disconnecting_call);
                }
                else if (VarAC.slot_sniffing)
                {
                    text = map_text("status_sniffer", "Sniffer: listening on {{frequency}} (PTT locked)").Replace("{{frequency}}", VarAC.convert_freq_long_to_string(VarAC.current_freq));
                }
                else if (VarAC.outgoing_ping)
                {
                    // Shows 0 to 3 dots, changing twice a second; at t = 10.7 s, 21 % 4 gives one
                    // dot.
                    int ping_dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    text = map_text("status_pinging", "Pinging {{callsign}}").Replace("{{callsign}}", ping_callsign_now()) + new string('.', ping_dots);
                    // A ping that is waiting for a busy frequency to clear gets the busy wording
                    // instead.
                    if (waiting_to_connect() && !VarAC.freq_not_busy)
                    {
                        text = map_text("status_busy_waiting_to_ping", "Frequency busy, waiting to ping {{callsign}}").Replace("{{callsign}}", ping_callsign_now()) + new string('.', ping_dots);
                    }
                }
                else if (VarAC.connected_to_station)
                {
                    text = map_text("status_connected_to", "Connected to {{callsign}}").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
                }
                else if (waiting_to_connect())
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    if (!VarAC.freq_not_busy)
                    {
                        text = map_text("status_busy_waiting_to_call", "Frequency busy, waiting to call {{callsign}}").Replace("{{callsign}}", VarAC.connect_to_callsign) + new string('.', dots);
                    }
                    else
                    {
                        text = map_text("status_connecting_to", "Connecting to {{callsign}}").Replace("{{callsign}}", VarAC.connect_to_callsign) + new string('.', dots);
                    }
                }
                else if (VarAC.trying_to_connect_station)
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    text = map_text("status_connecting_to", "Connecting to {{callsign}}").Replace("{{callsign}}", VarAC.connect_to_callsign) + new string('.', dots);
                }
                else if (incoming)
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    text = map_text("status_incoming", "Incoming connection") + new string('.', dots);
                }
                else if (VarAC.waiting_on_slot)
                {
                    // The seconds still left on the slot wait are formatted by short_duration.
                    text = map_text("status_waiting_on_slot", "Waiting on the slot for a reply · {{time}}").Replace("{{time}}", short_duration(TimeSpan.FromSeconds(slot_wait_seconds_left())));
                }
                else if (callout_running())
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    bool callout_waits = false;
                    // The callout is reported as waiting only when the frequency is busy and the
                    // dashboard does not ignore busy; if no dashboard is found, it counts as
                    // waiting.
                    if (!VarAC.freq_not_busy)
                    {
                        VarAC dash_co = get_dashboard();
                        callout_waits = true;
                        if (dash_co != null && dash_co.ignore_freq_busy)
                        {
                            callout_waits = false;
                        }
                    }
                    if (callout_waits)
                    {
                        text = map_text("status_busy_waiting_to_call_out", "Frequency busy, waiting to call out") + new string('.', dots);
                    }
                    else
                    {
                        text = map_text("status_calling_out", "Calling out") + new string('.', dots);
                    }
                }
                else if (VarAC.beacon_in_progress)
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    text = map_text("status_sending_beacon", "Sending beacon") + new string('.', dots);
                }
                else if (VarAC.relay_notification_broadcast_in_progress)
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    // The on-air key is split at the first '|', and the part after it is compared
                    // with the two parking tags; a null key counts as empty. A key without '|'
                    // leaves on_air_is_relay as it was until the broadcast ends.
                    string on_air_key = VarAC.broadcast_on_air;
                    if (on_air_key == null)
                    {
                        on_air_key = "";
                    }
                    if (on_air_key.Contains("|"))
                    {
                        string on_air_tag = on_air_key.Substring(on_air_key.IndexOf('|') + 1);
                        on_air_is_relay = false;
                        if (on_air_tag == VarAC.tag_message_parking)
                        {
                            on_air_is_relay = true;
                        }
                        if (on_air_tag == VarAC.tag_message_parking_urgent)
                        {
                            on_air_is_relay = true;
                        }
                    }
                    if (on_air_is_relay)
                    {
                        text = map_text("status_sending_relay_notification", "Sending VMail relay notification") + new string('.', dots);
                    }
                    else
                    {
                        text = map_text("status_sending_broadcast", "Sending broadcast") + new string('.', dots);
                    }
                }
                else if (pactor_transmitting())
                {
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    text = map_text("status_transmitting", "Transmitting") + new string('.', dots);
                }
                else if (modem_busy_kind() != "")
                {
                    // modem_busy_kind values other than "disconnect" and "restart" fall back to
                    // the connecting wording.
                    int dots = (int)(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d) % 4;
                    string busy_kind = modem_busy_kind();
                    text = map_text("status_modem_connecting", "Connecting to the modem");
                    if (busy_kind == "disconnect")
                    {
                        text = map_text("status_modem_disconnecting", "Disconnecting the modem");
                    }
                    if (busy_kind == "restart")
                    {
                        text = map_text("status_modem_restarting", "Restarting the modem");
                    }
                    text = text + new string('.', dots);
                }
                else if (live)
                {
                    text = map_text("status_idle", "Idle");
                }
                else
                {
                    text = map_text("status_modem_offline", "Modem offline");
                }
                // The chosen text and its row rectangle are stored for use outside painting.
                acc_status_line = text;
                acc_status_rect = new Rectangle((int)x, (int)y, (int)(right_x - x), small_font.Height + 2);
                // Later checks override earlier ones, so sniffing (blue) beats waiting or slot
                // wait (orange), which beats incoming (orange), which beats live (red); anything
                // else is gray.
                Color link_color = Color.Gray;
                double pulse_period = 1.5;
                if (live)
                {
                    link_color = Color.Red;
                }
                if (incoming)
                {
                    link_color = Color.Orange;
                    // An incoming request pulses three times faster, but only while live, because
                    // the pulse below applies only when live is true.
                    pulse_period = 0.5;
                }
                if (waiting_to_connect())
                {
                    link_color = Color.Orange;
                }
                if (VarAC.waiting_on_slot)
                {
                    link_color = Color.Orange;
                }
                if (VarAC.slot_sniffing)
                {
                    link_color = Color.DodgerBlue;
                }
                int alpha = 255;
                if (live)
                {
                    alpha = (int)(128d + 127d * Math.Sin(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2d * Math.PI / pulse_period));
                }
                using (Brush link_brush = new SolidBrush(Color.FromArgb(alpha, link_color)))
                {
                    g.FillEllipse(link_brush, x, y + 3f, 10f, 10f);
                }
                // draw_link_info draws the right-hand link details and returns the x where they
                // begin; the status text is cut with an ellipsis before that point, with its width
                // never below 1.
                float status_right = draw_link_info(g, y, right_x, small_font);
                using (StringFormat status_fmt = new StringFormat())
                {
                    status_fmt.FormatFlags = StringFormatFlags.NoWrap;
                    status_fmt.Trimming = StringTrimming.EllipsisCharacter;
                    float status_w = status_right - (x + 16f);
                    if (status_w < 1f)
                    {
                        status_w = 1f;
                    }
                    g.DrawString(text, small_font, Brushes.White, new RectangleF(x + 16f, y, status_w, small_font.Height + 2f), status_fmt);
                }
                // The peer's name is added in parentheses after the status only while connected,
                // not disconnecting and not sniffing, and only if more than 24 px remain before
                // the link details.
                if (VarAC.connected_to_station && disconnecting_call == "")
                {
                    string peer_name = VarAC.in_qso_with_name;
                    if (VarAC.slot_sniffing)
                    {
                        peer_name = "";
                    }
                    if (peer_name != "")
                    {
                        float chat_x = x + 16f + g.MeasureString(text, small_font).Width;
                        if (status_right - chat_x > 24f)
                        {
                            using (Font name_font = make_font("Arial", 8.5f, FontStyle.Regular))
                            {
                                using (StringFormat peer_fmt = new StringFormat())
                                {
                                    peer_fmt.FormatFlags = StringFormatFlags.NoWrap;
                                    peer_fmt.Trimming = StringTrimming.EllipsisCharacter;
                                    RectangleF peer_rect = new RectangleF(chat_x, y + 1, status_right - chat_x, small_font.Height);
                                    g.DrawString("(" + peer_name + ")", name_font, Brushes.Silver, peer_rect, peer_fmt);
                                }
                            }
                        }
                    }
                }
                y = y + small_font.Height + 8;
                // action_buttons is rebuilt on every paint, seeded from the slot row's hit areas;
                // the toggles, actions and place buttons drawn below add their own entries.
                action_buttons.Clear();
                foreach (KeyValuePair<string, Rectangle> slot_act in slot_row_hits)
                {
                    action_buttons[slot_act.Key] = slot_act.Value;
                }
                if (layout_qsy_reminder)
                {
                    draw_qsy_reminder(g, x, y, right_x);
                    y = y + qsy_reminder_h() + 8;
                }
                draw_toggles(g, y);
                y += toggle_row_h() + 8;
                // When current_actions() is empty, the connect row takes the place of the action
                // buttons.
                List<string> acts = current_actions();
                if (acts.Count > 0)
                {
                    draw_actions(g, acts, y);
                }
                else
                {
                    draw_connect_row(g);
                }
                // While the rail is even partly open, its tiles are clipped to rail_rect so a
                // half-opened rail does not spill over the map; the previous clip is restored and
                // the saved region disposed.
                if (rail_open > 0f)
                {
                    Region prev_clip = g.Clip;
                    g.SetClip(rail_rect, CombineMode.Intersect);
                    draw_activity(g);
                    if (!chat_at_bottom)
                    {
                        draw_chat(g);
                    }
                    draw_split_handle(g);
                    g.Clip = prev_clip;
                    prev_clip.Dispose();
                }
                else
                {
                    // With the rail closed, the tile areas are forgotten so they stop counting as
                    // targets.
                    forget_rail_tiles();
                }
                // Chat placed at the bottom is drawn outside the rail clip, and is drawn whether
                // or not the rail is open.
                if (chat_at_bottom)
                {
                    draw_chat(g);
                }
            }
        }
        /// <summary>
        /// Returns the tile's current screen area, or Rectangle.Empty for an unknown key or a
        /// hidden broadcast tile; callers treat an empty result as "not present".
        /// </summary>
        private Rectangle tile_place(string tile)
        {
            if (tile == "activity")
            {
                return activity_block;
            }
            if (tile == "chat")
            {
                return chat_block;
            }
            if (tile == "bcast")
            {
                if (bcast_hidden)
                {
                    return Rectangle.Empty;
                }
                return bcast_rect;
            }
            return Rectangle.Empty;
        }
        /// <summary>
        /// Any key other than activity or chat gets the broadcasts label.
        /// </summary>
        private string tile_name(string tile)
        {
            if (tile == "activity")
            {
                return map_text("tile_activity", "Activity");
            }
            if (tile == "chat")
            {
                return map_text("tile_chat", "Chat");
            }
            return map_text("tile_broadcasts", "Broadcasts");
        }
        /// <summary>
        /// Only in dashboard mode with the rail fully open (rail_open of 1 or more), returns the
        /// first tile in tile_keys order whose top strip, header_h tall, contains the point;
        /// otherwise returns "".
        /// </summary>
        private string tile_header_at(Point p)
        {
            if (!dashboard_mode)
            {
                return "";
            }
            if (rail_open < 1f)
            {
                return "";
            }
            foreach (string tile in tile_keys)
            {
                Rectangle place = tile_place(tile);
                if (!place.IsEmpty)
                {
                    Rectangle head = new Rectangle(place.X, place.Y, place.Width, header_h);
                    if (head.Contains(p))
                    {
                        return tile;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the first tile other than the one being dragged whose whole area contains the
        /// point, or "" if there is none; it does not check whether the swap is allowed.
        /// </summary>
        private string tile_drop_at(Point p)
        {
            foreach (string tile in tile_keys)
            {
                if (tile != tile_drag)
                {
                    Rectangle place = tile_place(tile);
                    if (!place.IsEmpty && place.Contains(p))
                    {
                        return tile;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Activity is always in the rail; chat is in the rail unless it sits at the bottom; any
        /// other key, such as bcast, is in the rail only when chat is at the bottom, so it and chat
        /// always occupy opposite places.
        /// </summary>
        private bool tile_in_rail(string tile)
        {
            if (tile == "activity")
            {
                return true;
            }
            if (tile == "chat")
            {
                return !chat_at_bottom;
            }
            return chat_at_bottom;
        }
        /// <summary>
        /// Activity may only trade places with a tile that is currently in the rail; every other
        /// pair is allowed. For example, with chat at the bottom, dragging activity onto chat is
        /// refused and dragging it onto bcast is accepted.
        /// </summary>
        private bool tile_swap_allowed(string a, string b)
        {
            if (a == "activity")
            {
                return tile_in_rail(b);
            }
            if (b == "activity")
            {
                return tile_in_rail(a);
            }
            return true;
        }
        /// <summary>
        /// Swaps that involve activity flip the order inside the rail; any other pair moves chat
        /// between the rail and the bottom, which moves the other tile the opposite way because of
        /// tile_in_rail. It does not consult tile_swap_allowed itself.
        /// </summary>
        private void tile_swap(string a, string b)
        {
            bool involves_activity = false;
            if (a == "activity")
            {
                involves_activity = true;
            }
            if (b == "activity")
            {
                involves_activity = true;
            }
            if (involves_activity)
            {
                swap_rail_order();
            }
            else
            {
                swap_chat_place();
            }
        }
        /// <summary>
        /// Flips the order and records the new value through MyIni.Write under "MapRailOrder".
        /// </summary>
        private void swap_rail_order()
        {
            rail_chat_first = !rail_chat_first;
            if (rail_chat_first)
            {
                MyIni.Write("MapRailOrder", "ChatFirst", "OTHER");
            }
            else
            {
                MyIni.Write("MapRailOrder", "ActivityFirst", "OTHER");
            }
        }
        /// <summary>
        /// Moves chat between the rail and the bottom, records the new place under "MapChatPlace",
        /// and closes the emoji and canned panels if either is open.
        /// </summary>
        private void swap_chat_place()
        {
            chat_at_bottom = !chat_at_bottom;
            if (chat_at_bottom)
            {
                MyIni.Write("MapChatPlace", "BOTTOM", "OTHER");
            }
            else
            {
                MyIni.Write("MapChatPlace", "RAIL", "OTHER");
            }
            if (emoji_panel_shown)
            {
                close_emoji_panel();
            }
            if (canned_shown)
            {
                close_canned_panel();
            }
        }
        /// <summary>
        /// Clears the drag state, restores the cursor and invalidates the map so the drag overlay
        /// is erased on the next paint.
        /// </summary>
        private void end_tile_drag()
        {
            tile_drag = "";
            tile_drag_moving = false;
            map.Cursor = Cursors.Default;
            map.Invalidate();
        }
        /// <summary>
        /// Drawn only once a drag is under way and actually moving. Each possible target gets a
        /// faint dashed outline; the target under the pointer gets a solid outline and a centred
        /// chip, cyan for a swap and red for a refused one; and a label with the dragged tile's
        /// name follows the pointer.
        /// </summary>
        private void draw_tile_drag(Graphics g)
        {
            if (tile_drag == "")
            {
                return;
            }
            if (!tile_drag_moving)
            {
                return;
            }
            float k = ui_k();
            Drawing2D.SmoothingMode prev = g.SmoothingMode;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            string hover = tile_drop_at(tile_drag_at);
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;
                foreach (string tile in tile_keys)
                {
                    if (tile != tile_drag)
                    {
                        Rectangle place = tile_place(tile);
                        if (!place.IsEmpty)
                        {
                            // Inset by one pixel on each side so the outline stays inside the
                            // tile's bounds.
                            RectangleF area = new RectangleF(place.X + 1, place.Y + 1, place.Width - 2, place.Height - 2);
                            if (tile != hover)
                            {
                                using (Pen faint = new Pen(Color.FromArgb(90, 255, 255, 255), 1.2f * k))
                                {
                                    faint.DashStyle = Drawing2D.DashStyle.Dash;
                                    draw_rounded(g, area, 8f * k, faint);
                                }
                            }
                            else
                            {
                                bool swap_ok = tile_swap_allowed(tile_drag, tile);
                                Color edge = Color.FromArgb(70, 200, 230);
                                Color chip_bg = Color.FromArgb(235, 20, 90, 110);
                                string verb = map_text("tile_swap_with", "Swap with {{tile}}").Replace("{{tile}}", tile_name(tile));
                                if (!swap_ok)
                                {
                                    edge = Color.FromArgb(224, 80, 80);
                                    chip_bg = Color.FromArgb(235, 130, 30, 30);
                                    verb = map_text("tile_activity_stays", "Activity stays in the side panel");
                                }
                                using (Pen hot = new Pen(edge, 2f * k))
                                {
                                    draw_rounded(g, area, 8f * k, hot);
                                }
                                SizeF verb_size = g.MeasureString(verb, notif_text_font);
                                // The chip is the text size plus 16*k horizontal and 8*k vertical
                                // padding, centred inside the target area.
                                RectangleF chip = new RectangleF(area.X + (area.Width - verb_size.Width - 16f * k) / 2f, area.Y + (area.Height - verb_size.Height - 8f * k) / 2f, verb_size.Width + 16f * k, verb_size.Height + 8f * k);
                                using (Brush chip_brush = new SolidBrush(chip_bg))
                                {
                                    fill_rounded(g, chip, 6f * k, chip_brush);
                                }
                                g.DrawString(verb, notif_text_font, Brushes.White, chip, center);
                            }
                        }
                    }
                }
                string dragged = tile_name(tile_drag);
                SizeF lift_size = g.MeasureString(dragged, notif_text_font);
                // The lifted label is offset 14*k right and 10*k down from the pointer.
                RectangleF lifted = new RectangleF(tile_drag_at.X + 14f * k, tile_drag_at.Y + 10f * k, lift_size.Width + 16f * k, lift_size.Height + 6f * k);
                using (Brush lift_brush = new SolidBrush(Color.FromArgb(235, 28, 32, 36)))
                {
                    using (Pen lift_edge = new Pen(Color.FromArgb(90, 255, 255, 255)))
                    {
                        fill_rounded(g, lifted, 6f * k, lift_brush);
                        draw_rounded(g, lifted, 6f * k, lift_edge);
                    }
                }
                g.DrawString(dragged, notif_text_font, Brushes.White, lifted, center);
            }
            g.SmoothingMode = prev;
        }
        /// <summary>
        /// Registers r under key in action_buttons on every paint, hovered or not, then draws a
        /// swap icon: a right-pointing arrow above a left-pointing one, brightened and backed by a
        /// highlight on hover. An empty r draws nothing and registers nothing.
        /// </summary>
        private void draw_place_button(Graphics g, Rectangle r, string key)
        {
            if (r.IsEmpty)
            {
                return;
            }
            float k = ui_k();
            action_buttons[key] = r;
            bool hover = action_hover == key;
            if (hover)
            {
                using (Brush hover_brush = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
                {
                    fill_rounded(g, r, 5f * k, hover_brush);
                }
            }
            Color col = Color.FromArgb(211, 211, 211);
            if (hover)
            {
                col = Color.White;
            }
            // At k=1 each arrow is 11 px long, the two arrows are 5.6 px apart, and each head
            // reaches 2.6 px back and to the side from its tip.
            float cx = r.X + r.Width / 2f;
            float cy = r.Y + r.Height / 2f;
            float half = 5.5f * k;
            float gap = 2.8f * k;
            float head = 2.6f * k;
            Drawing2D.SmoothingMode prev = g.SmoothingMode;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            using (Pen p = new Pen(col, 1.4f * k))
            {
                p.StartCap = Drawing2D.LineCap.Round;
                p.EndCap = Drawing2D.LineCap.Round;
                p.LineJoin = Drawing2D.LineJoin.Round;
                g.DrawLine(p, cx - half, cy - gap, cx + half, cy - gap);
                g.DrawLines(p, new PointF[]
                {
                    new PointF(cx + half - head, cy - gap - head),
                    new PointF(cx + half, cy - gap),
                    new PointF(cx + half - head, cy - gap + head)
                });
                g.DrawLine(p, cx + half, cy + gap, cx - half, cy + gap);
                g.DrawLines(p, new PointF[]
                {
                    new PointF(cx - half + head, cy + gap - head),
                    new PointF(cx - half, cy + gap),
                    new PointF(cx - half + head, cy + gap + head)
                });
            }
            g.SmoothingMode = prev;
        }
    }
    #endregion Map window
}
