/*
 * Draws the in-map Tune panel and handles its modem connection controls. draw_tune_panel lays out
 * a rounded box above the status bar. It hands the connection row to draw_modem_connection and the
 * bandwidth or Pactor controls to draw_modem_settings, and it records each clickable rectangle in
 * action_buttons under a key that tune_action_at later resolves from a mouse point.
 * modem_connection_click starts a connect, opens a five-second disconnect confirmation, or
 * disconnects; connect and disconnect set a sent timestamp and a done flag that modem_busy_kind
 * reads and that modem_tick clears when the command returns or modem_busy_limit seconds pass.
 * modem_tick also raises notices for an unanswered connect, a modem still offline shortly after
 * the map starts, and a drop nobody asked for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // The "Tune" panel: drive level or Pactor audio level and the modem connection.
        private void draw_tune_panel(Graphics g)
        {
            // Cleared first so that when the panel is hidden or the dashboard is unavailable, the
            // stored panel and slider rectangles are empty rather than left over from the last
            // paint.
            this.tune_rect = System.Drawing.Rectangle.Empty;
            this.tune_track = System.Drawing.RectangleF.Empty;
            if (!this.tune_shown)
                return;
            VarAC main = this.get_dashboard();
            if (main == null)
                return;
            // k scales every length in the panel; all sizes below are base pixels multiplied by k.
            float k = this.ui_k();
            // Pactor and Vara HF are exclusive here: vara_hf is only computed when the type is not
            // PACTOR, so at most one settings section is drawn.
            bool pactor = VarAC.main_modem_type == "PACTOR";
            bool vara_hf = false;
            // VaraFM and VaraSAT have no bandwidth setting; the other Vara types do
            if (!pactor) vara_hf = this.vara_is_hf();
            // Reserve room for the sections that are there, so the panel never overflows
            // into the gap before the slider.
            bool any_modem_settings = false;
            if (pactor) any_modem_settings = true;
            if (vara_hf) any_modem_settings = true;
            // extra is the height above the Tune title. At k = 1: 34 for the header row plus 64
            // for the connection rows gives 98; Vara HF adds 56 for the bandwidth label, segments
            // and gap, Pactor adds those 56 plus 36 for the Long path row, and the final 8 brings
            // Vara HF to 162, Pactor to 198 and VaraFM or VaraSAT to 106.
            float extra = 6 * k + 24 * k + 4 * k;
            extra += 52 * k + 12 * k;
            if (any_modem_settings)
            {
                extra += 18 * k + 26 * k + 12 * k;
                if (pactor) extra += 26 * k + 10 * k;
            }
            // The modem settings section sits above the "Tune" title, below the modem row
            extra += 8 * k;
            int w = (int)(250 * k);
            // The Tune section below its title takes 112k: title line, slider, and the 30k button
            // with padding. At k = 1 a Vara HF panel is 162 + 112 = 274 pixels tall and 250 wide.
            int h = (int)(extra + 112 * k);
            // Growing to the left and keeping the right edge fixed keeps it on screen
            int x = this.modem_chip_rect.Right;
            int maxright = (int)float_panel_right(w);
            if (x > maxright) x = maxright;
            x = x - w;
            if (x < 8) x = 8;
            // The bottom edge sits 6k above the status bar, so a taller panel extends upwards.
            int y = this.status_rect.Y - (int)(6 * k) - h;
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, w, h);
            this.tune_rect = r;
            // live decides whether the level, slider and Tune button are drawn active or greyed,
            // and whether the Tune button gets a click target.
            bool live = this.modem_live();
            bool tuning = main.currently_in_tune;
            // busy holds while tune_busy_confirm_until lies in the future, the window in which a
            // second click tunes anyway.
            bool busy = System.DateTime.UtcNow < this.tune_busy_confirm_until;
            if (tuning)
                busy = false; // there is nothing to confirm once it is transmitting
            int lo, hi;
            // Slider range and current level; while dragging, the drag value is shown instead, and
            // either is clamped into lo..hi so the knob never leaves the rail.
            tune_range(main, out lo, out hi);
            int level = tune_level_now(main);
            if (this.tune_dragging) level = this.tune_drag_level;
            if (level < lo) level = lo;
            if (level > hi) level = hi;
            // Anti-aliasing is switched on for the rounded shapes and the previous mode restored
            // at the end, so later drawing on the same Graphics is unaffected.
            System.Drawing.Drawing2D.SmoothingMode prev = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (System.Drawing.Brush bar_bg = new SolidBrush(System.Drawing.Color.FromArgb(245, 28, 32, 36)))
            using (System.Drawing.Pen bar_border = new Pen(System.Drawing.Color.FromArgb(70, 255, 255, 255)))
            using (System.Drawing.StringFormat left_middle = new System.Drawing.StringFormat())
            using (System.Drawing.StringFormat right_middle = new System.Drawing.StringFormat())
            using (System.Drawing.StringFormat centre_middle = new System.Drawing.StringFormat())
            {
                // Three formats: left and right aligned for label rows, centred for button text,
                // all single-line so long translations do not wrap into the next row.
                left_middle.LineAlignment = System.Drawing.StringAlignment.Center;
                left_middle.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                right_middle.LineAlignment = System.Drawing.StringAlignment.Center;
                right_middle.Alignment = System.Drawing.StringAlignment.Far;
                right_middle.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                centre_middle.Alignment = System.Drawing.StringAlignment.Center;
                centre_middle.LineAlignment = System.Drawing.StringAlignment.Center;
                centre_middle.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                this.fill_rounded(g, r, 10f, bar_bg);
                this.draw_rounded(g, r, 10f, bar_border);
                float pad = 14 * k;
                // The modem settings section sits above the Tune title, starting here
                float title_top = r.Y + extra;
                // The title row, with the close button at its right edge
                float title_h = slot_row_px * k;
                // The close button is a title_h square whose right edge sits 4k inside the right
                // padding; the header text rectangle stops 4k short of it.
                System.Drawing.RectangleF close = new System.Drawing.RectangleF(
                    r.Right - pad + 4 * k - title_h, r.Y + 7 * k, title_h, title_h);
                System.Drawing.RectangleF title_rd = new System.Drawing.RectangleF(
                    r.X + pad, r.Y + 6 * k, close.X - 4 * k - (r.X + pad), 24 * k);
                g.DrawString(map_text("modem_pill", "Modem") + " · " + this.modem_name(),
                    this.pick_font, System.Drawing.Brushes.White, title_rd, left_middle);
                this.draw_close_button(g, "TuneClose", close, k);
                // Connect, then the modem settings when in use, then put the divider above Tune
                float row1_y = title_rd.Bottom + 4 * k;
                // The connection row starts 4k below the header, at r.Y + 34k, matching the first
                // three terms of extra.
                this.draw_modem_connection(g, r, row1_y, pad, k, left_middle, centre_middle);
                // The status line and button of the connection row take 52k; the settings section
                // follows after a 12k gap that holds the divider at its middle.
                float settings_y = row1_y + 52 * k;
                if (any_modem_settings)
                {
                    using (Pen sep = new Pen(System.Drawing.Color.FromArgb(45, 255, 255, 255), 1f))
                        g.DrawLine(sep, r.X + pad, settings_y + 6 * k, r.Right - pad, settings_y + 6 * k);
                    // Settings begin at settings_y + 12k, which is r.Y + 98k, the base amount
                    // reserved in extra before the settings heights were added.
                    this.draw_modem_settings(g, r, settings_y + 12 * k, pad, k, vara_hf, pactor, left_middle);
                }
                // This divider is drawn whether or not settings exist, 5k above title_top,
                // separating the modem part from the Tune section.
                using (Pen sep = new Pen(System.Drawing.Color.FromArgb(45, 255, 255, 255), 1f))
                    g.DrawLine(sep, r.X + pad, title_top - 5 * k, r.Right - pad, title_top - 5 * k);
                System.Drawing.RectangleF title_r = new System.Drawing.RectangleF(
                    r.X + pad, title_top, r.Width - pad * 2, 24 * k);
                g.DrawString(map_text("tune_title", "Tune"), this.pick_font, System.Drawing.Brushes.White, title_r, left_middle);
                // Title and level on one line: the level at the right
                string what = map_text("tune_drive_level", "Drive level");
                // Pactor labels its level as audio level; the Vara types keep drive level.
                if (VarAC.main_modem_type == "PACTOR")
                    what = map_text("tune_audio_level", "Audio level");
                System.Drawing.Color val_color = System.Drawing.Color.White;
                // The value is greyed while the modem is offline, as are the rail fill and knob
                // further down.
                if (!live)
                    val_color = System.Drawing.Color.FromArgb(130, 130, 130);
                using (System.Drawing.Brush tune_val = new SolidBrush(val_color))
                using (System.Drawing.Brush tune_note = new SolidBrush(System.Drawing.Color.FromArgb(160, 160, 160)))
                {
                    string val = tune_level_text(level);
                    // The value is measured so the caption can be right-aligned to end 4k left of
                    // it, putting both on the title line.
                    System.Drawing.SizeF vsz = g.MeasureString(val, notif_title_font);
                    g.DrawString(val, notif_title_font, tune_val, title_r, right_middle);
                    System.Drawing.RectangleF label_r = new System.Drawing.RectangleF(
                        title_r.X, title_r.Y, title_r.Width - vsz.Width - 4 * k, title_r.Height);
                    g.DrawString(what, notif_small_font, tune_note, label_r, right_middle);
                }
                // The rail is inset 4k beyond the padding on each side; at k = 1 and width 250 it
                // is 250 − 36 = 214 pixels wide.
                float track_x = r.X + pad + 4 * k;
                float track_w = r.Width - (pad + 4 * k) * 2;
                float track_y = title_top + 46 * k;
                // frac places the knob proportionally. For a range of 0 to 100 and level 25, frac
                // is 0.25 and the knob centre sits 53.5 pixels into a 214-pixel rail.
                float frac = (float)(level - lo) / (hi - lo);
                float kx = track_x + frac * track_w;
                // The stored slider rectangle reaches 8k past each end of the rail and is
                // modem_status_h·k tall, centred on it, a larger target than the 4k rail.
                this.tune_track = new RectangleF(
                    track_x - 8 * k, track_y - modem_status_h / 2f * k, track_w + 16 * k, modem_status_h * k);
                System.Drawing.Color fill = System.Drawing.Color.FromArgb(77, 163, 255);
                if (!live)
                    fill = System.Drawing.Color.FromArgb(90, 90, 90);
                using (System.Drawing.Brush rail = new SolidBrush(System.Drawing.Color.FromArgb(60, 255, 255, 255)))
                using (System.Drawing.Brush fillb = new SolidBrush(fill))
                {
                    this.fill_rounded(g, new RectangleF(track_x, track_y - 2 * k, track_w, 4 * k), 2 * k, rail);
                    // The filled part runs from the rail start to the knob; at the lowest level it
                    // has no width and is skipped.
                    if (kx > track_x)
                        this.fill_rounded(g, new RectangleF(track_x, track_y - 2 * k, kx - track_x, 4 * k), 2 * k, fillb);
                }
                float kr = 7 * k;
                // The knob grows from a 7k to an 8k radius while dragged.
                if (this.tune_dragging)
                    kr = 8 * k;
                System.Drawing.Color knob_fill = System.Drawing.Color.White;
                if (!live)
                    knob_fill = System.Drawing.Color.FromArgb(120, 120, 120);
                using (System.Drawing.Brush knob = new SolidBrush(knob_fill))
                using (System.Drawing.Pen knob_b = new System.Drawing.Pen(System.Drawing.Color.FromArgb(120, 0, 0, 0), 1f))
                {
                    g.FillEllipse(knob, kx - kr, track_y - kr, kr * 2, kr * 2);
                    g.DrawEllipse(knob_b, kx - kr, track_y - kr, kr * 2, kr * 2);
                }
                // The Tune button at the bottom
                System.Drawing.RectangleF btn = new RectangleF(
                    r.X + pad, r.Bottom - pad - 30 * k, r.Width - pad * 2, 30 * k);
                // The Tune button is registered as clickable only while the modem is live; offline
                // it is still drawn, greyed.
                if (live)
                    this.action_buttons["TuneBtn"] = System.Drawing.Rectangle.Round(btn);
                bool btn_hover = false;
                if (this.action_hover == "TuneBtn") btn_hover = true;
                bool btn_down = false;
                // The pressed look needs both press and hover, so pressing and moving off the
                // button shows it unpressed; pressed, it shifts down one pixel.
                if (this.action_pressed == "TuneBtn")
                    if (btn_hover) btn_down = true;
                if (btn_down) btn.Offset(0, 1);
                // Label and colour start from the dashboard's Tune text; the blocks below override
                // in order, so the final precedence is offline, then busy confirmation, then
                // tuning, then the plain Tune label.
                string label = main.text_button_tune;
                System.Drawing.Color btn_fill = System.Drawing.Color.FromArgb(29, 158, 117);
                if (btn_hover)
                    btn_fill = System.Drawing.Color.FromArgb(38, 180, 135);
                System.Drawing.Color btn_text = System.Drawing.Color.White;
                if (tuning)
                {
                    label = main.text_button_tune_stop;
                    // k2 swings between 0 and 1 with a 1.2-second period, pulsing the red Stop
                    // fill's alpha between 190 and 255.
                    double k2 = 0.5 + 0.5 * Math.Sin(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.2);
                    btn_fill = System.Drawing.Color.FromArgb(190 + (int)(65 * k2), 215, 30, 30);
                }
                // busy was forced false while tuning, so this amber state only appears before
                // transmitting; dark text keeps it readable on amber.
                if (busy)
                {
                    label = map_text("tune_busy_anyway", "Busy · tune anyway?");
                    btn_fill = System.Drawing.Color.FromArgb(235, 160, 35);
                    if (btn_hover)
                        btn_fill = System.Drawing.Color.FromArgb(250, 185, 60);
                    btn_text = System.Drawing.Color.FromArgb(45, 30, 8);
                }
                if (!live)
                {
                    label = map_text("toggle_modem_offline", "Modem offline");
                    btn_fill = System.Drawing.Color.FromArgb(60, 60, 60);
                    btn_text = System.Drawing.Color.FromArgb(140, 140, 140);
                }
                using (System.Drawing.Brush btn_b = new SolidBrush(btn_fill))
                using (System.Drawing.Brush btn_t = new SolidBrush(btn_text))
                {
                    // A radius of half the height gives fully rounded ends.
                    this.fill_rounded(g, btn, btn.Height / 2f, btn_b);
                    g.DrawString(label, notif_title_font, btn_t, btn, centre_middle);
                }
            }
            g.SmoothingMode = prev;
        }

        // Tooltip for the big Tune/Stop button.
        private string tune_button_tooltip()
        {
            // Returns an empty string when the dashboard is unavailable; otherwise the checks run
            // in the same order as the button's label, so the tooltip matches what is drawn.
            VarAC main = this.get_dashboard();
            if (main == null)
                return "";
            if (main.currently_in_tune)
                return map_text("tooltip_tune_stop", "Stop tuning");
            if (System.DateTime.UtcNow < this.tune_busy_confirm_until)
                return map_text("tooltip_tune_busy", "The frequency is busy.\nClick again within 5 seconds to tune anyway");
            return map_text("tooltip_tune", "Transmit a steady tone at this level,\nto tune your antenna or set your ALC");
        }

        // Which modem operation is in flight, as drawn by the modem pill and Tune panel.
        private string modem_busy_kind()
        {
            // DateTime.MinValue is the nothing-sent sentinel for both timestamps. Connect is
            // checked first, so if both were set the result is connect; the empty string means
            // idle, which callers compare against.
            if (this.modem_connect_sent != System.DateTime.MinValue)
                return "connect";
            if (this.modem_disconnect_sent != System.DateTime.MinValue)
                return "disconnect";
            if (VarAC.varahf_restart_in_progress)
                return "restart"; // not initiated here, but the pill still shows progress
            return "";
        }

        // The modem connection row of the Tune panel, with its settings chip at the right.
        private void draw_modem_connection(Graphics g, Rectangle r, float y, float pad, float k, StringFormat left_middle, StringFormat centred)
        {
            // The row's state comes from three inputs: whether the modem is live, what is in
            // flight, and whether the disconnect confirmation window is open. The confirmation
            // counts only when live and idle.
            bool live = this.modem_live();
            string busy = this.modem_busy_kind();
            bool confirm_disc = false;
            if (System.DateTime.UtcNow < this.modem_disconnect_confirm_until)
                confirm_disc = true;
            if (!live)
                confirm_disc = false;
            // Whatever is in flight replaces the click prompt with its progress
            if (busy != "")
                confirm_disc = false;
            // Status text and colour start as grey Not connected and are overridden in turn by
            // connected, the disconnect prompt and any operation in flight, so progress wins over
            // everything.
            string status = map_text("modem_not_connected", "Not connected");
            System.Drawing.Color status_c = System.Drawing.Color.FromArgb(170, 170, 170);
            bool status_glow = false; // green light behind the status dot while connected
            System.Drawing.Color glow_c = System.Drawing.Color.FromArgb(70, 200, 110);
            if (live)
            {
                status = map_text("modem_connected", "Connected");
                status_c = System.Drawing.Color.White;
                status_glow = true;
                // While linked to a station the connected lamp turns cyan instead of green.
                if (VarAC.connected_to_station)
                    glow_c = System.Drawing.Color.FromArgb(70, 200, 230); // a link shows in cyan
            }
            if (confirm_disc)
            {
                status = map_text("modem_disconnect_question", "Disconnect the modem?");
                // The prompt names the linked station when there is one, replacing {{callsign}}
                // with the full callsign.
                if (VarAC.connected_to_station)
                    status = map_text("modem_link_drops", "The link with {{callsign}} drops")
                        .Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
                status_c = System.Drawing.Color.FromArgb(250, 185, 60);
            }
            if (busy != "")
            {
                status = map_text("notice_opening_settings_details", "This takes a few seconds");
                status_c = System.Drawing.Color.FromArgb(170, 170, 170);
                status_glow = true;
                glow_c = System.Drawing.Color.FromArgb(255, 185, 50); // amber while working
            }
            // "Settings ›" only when idle: while busy the status line carries the progress,
            // and clicking the chips would open a second process over the one in flight.
            bool chips_ok = true;
            if (confirm_disc) chips_ok = false;
            if (busy != "") chips_ok = false;
            // The button follows the same layering: Connect, then Disconnect when live, then the
            // amber confirm prompt, then a disabled progress label.
            string action = map_text("button_connect", "Connect");
            string action_compact = action; // when the button cannot fit it all
            System.Drawing.Color act_fill = System.Drawing.Color.FromArgb(29, 158, 117);
            System.Drawing.Color act_hover = System.Drawing.Color.FromArgb(38, 180, 135);
            System.Drawing.Color act_text = System.Drawing.Color.White; // white for modem Connect
            if (live)
            {
                action = map_text("action_disconnect", "Disconnect");
                action_compact = action;
                act_fill = System.Drawing.Color.FromArgb(70, 74, 80);
                act_hover = System.Drawing.Color.FromArgb(92, 96, 104);
            }
            if (confirm_disc)
            {
                action = map_text("modem_click_again", "Click again");
                action_compact = map_text("modem_click_again_short", "Again");
                act_fill = System.Drawing.Color.FromArgb(235, 160, 35);
                act_hover = System.Drawing.Color.FromArgb(250, 185, 60);
                act_text = System.Drawing.Color.FromArgb(45, 30, 8);
            }
            bool act_enabled = true;
            if (busy != "") act_enabled = false;
            if (!act_enabled)
            {
                // While busy the label names the operation from modem_busy_kind, with Connecting…
                // as the default that covers connect; the compact form is always Working….
                action = map_text("modem_connecting", "Connecting…");
                if (busy == "disconnect")
                    action = map_text("modem_disconnecting", "Disconnecting…");
                if (busy == "restart")
                    action = map_text("modem_restarting", "Restarting…");
                action_compact = map_text("modem_working", "Working…");
                act_fill = System.Drawing.Color.FromArgb(60, 60, 60);
                act_hover = act_fill;
                act_text = System.Drawing.Color.FromArgb(150, 150, 150);
            }
            // flare is the lamp radius; dx is the lamp centre, one radius inside the padding.
            float flare = 4 * k;
            float dx = r.X + pad + flare;
            float status_h = modem_status_h * k;
            float mid = y + status_h / 2f;
            // A lit lamp while connected, grey with an outline when not; when working the
            // amber lamp pulses
            if (!status_glow)
            {
                using (System.Drawing.Pen ring = new Pen(System.Drawing.Color.FromArgb(160, 200, 200, 200), 1.3f * k))
                    g.DrawEllipse(ring, dx - flare, mid - flare, flare * 2, flare * 2);
            }
            else
            {
                int a = 255;
                // Alpha is 150 ± 105 on a sine with a 1.2-second period, so the amber lamp fades
                // between 45 and 255.
                if (busy != "")
                    a = (int)(150 + 105 * Math.Sin(System.DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.2));
                using (System.Drawing.Brush flare_b = new SolidBrush(System.Drawing.Color.FromArgb(a, glow_c)))
                    g.FillEllipse(flare_b, dx - flare, mid - flare, flare * 2, flare * 2);
            }
            // The Settings button, at the right edge
            float text_right = r.Right - pad;
            // The Settings link is right-aligned to its measured width and registered as ModemSet;
            // the status text then ends 8k to its left. Without the link the status runs to the
            // right padding.
            if (chips_ok)
            {
                string settings_text = map_text("link_settings", "Settings ›");
                System.Drawing.SizeF ssz = g.MeasureString(settings_text, notif_small_font);
                System.Drawing.RectangleF set = new System.Drawing.RectangleF(
                    r.Right - pad - ssz.Width, y, ssz.Width, status_h);
                this.action_buttons["ModemSet"] = System.Drawing.Rectangle.Round(set);
                System.Drawing.Color set_c = System.Drawing.Color.FromArgb(77, 163, 255);
                if (this.action_hover == "ModemSet") set_c = System.Drawing.Color.FromArgb(130, 190, 255);
                using (System.Drawing.Brush link_b = new SolidBrush(set_c))
                    g.DrawString(settings_text, notif_small_font, link_b, set, left_middle);
                text_right = set.X - 8 * k;
            }
            // The status text fills what is left, ellipsised when the language runs long
            float text_left = dx + flare + 7 * k;
            // Status text starts 7k right of the lamp's edge and is trimmed with an ellipsis; a
            // copy of left_middle carries the trimming so the caller's format is unchanged.
            System.Drawing.RectangleF txt = new RectangleF(
                text_left, y, text_right - text_left, status_h);
            using (System.Drawing.Brush stat_b = new SolidBrush(status_c))
            using (System.Drawing.StringFormat st_fmt = new System.Drawing.StringFormat(left_middle))
            {
                st_fmt.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                g.DrawString(status, notif_small_font, stat_b, txt, st_fmt);
            }
            // The button below, full width
            float act_h = modem_row_h * k;
            System.Drawing.RectangleF act_r = new RectangleF(
                r.X + pad, y + status_h + 4 * k, r.Width - pad * 2, act_h);
            // The connection button is clickable only when nothing is in flight, and hover and
            // press states likewise need it enabled.
            if (act_enabled)
                this.action_buttons["ModemConn"] = System.Drawing.Rectangle.Round(act_r);
            bool act_h2 = false;
            if (act_enabled)
                if (this.action_hover == "ModemConn") act_h2 = true;
            bool act_d = false;
            if (act_h2)
                if (this.action_pressed == "ModemConn") act_d = true;
            if (act_d) act_r.Offset(0, 1);
            if (act_h2) act_fill = act_hover;
            // The full label reads better; fall back to the short one only when it truly does not fit
            if (g.MeasureString(action, this.notif_title_font).Width > act_r.Width - act_r.Height)
                action = action_compact;
            using (System.Drawing.Brush act_b = new SolidBrush(act_fill))
            using (System.Drawing.Brush act_t = new SolidBrush(act_text))
            {
                this.fill_rounded(g, act_r, act_r.Height / 2f, act_b);
                g.DrawString(action, this.notif_title_font, act_t, act_r, centred);
            }
        }

        // Tooltip for the Tune panel's "Connect" button, by what it does now.
        private string modem_connection_tooltip()
        {
            // Three cases mirror the button: connect when offline, the click-again warning inside
            // the confirmation window, otherwise disconnect.
            if (!this.modem_live())
            {
                string tip = map_text("tooltip_modem_connect", "Connect {{software_name}} to {{modem}}")
                    .Replace("{{modem}}", this.modem_name());
                VarAC main = this.get_dashboard();
                // The note about VARA being started first is added only for the VARA type with
                // varahf_launch_upon_modem_connect on.
                if (main != null && VarAC.main_modem_type == "VARA" && main.varahf_launch_upon_modem_connect)
                    tip = tip + "\n" + map_text("tooltip_modem_vara_started_first",
                        "(VARA is started first when it isn't running)");
                return tip;
            }
            if (System.DateTime.UtcNow < this.modem_disconnect_confirm_until)
            {
                if (VarAC.connected_to_station)
                    return map_text("tooltip_modem_click_again_linked",
                        "Click again within 5 seconds to disconnect the modem.\nThe link with {{callsign}} drops")
                        .Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
                return map_text("tooltip_modem_click_again", "Click again within 5 seconds to disconnect the modem");
            }
            return map_text("tooltip_modem_disconnect", "Disconnect {{software_name}} from {{modem}}\n(asks for a second click)")
                .Replace("{{modem}}", this.modem_name());
        }

        /// <summary>
        /// Handles a click on the connection button: ignored while anything is in flight, connects
        /// when offline, and otherwise needs two clicks to disconnect. A click outside the
        /// confirmation window opens a five-second window and repaints so the row shows Click
        /// again; a click inside it disconnects.
        /// </summary>
        private void modem_connection_click()
        {
            VarAC main = this.get_dashboard();
            if (main == null)
                return;
            if (this.modem_busy_kind() != "")
                return; // one at a time; the pill shows the progress
            if (!this.modem_live())
            {
                this.modem_connect(main);
                return;
            }
            if (System.DateTime.UtcNow > this.modem_disconnect_confirm_until)
            {
                this.modem_disconnect_confirm_until = System.DateTime.UtcNow.AddSeconds(5);
                this.map.Invalidate();
                return;
            }
            // Clearing the window means the next disconnect starts a fresh two-click cycle.
            this.modem_disconnect_confirm_until = System.DateTime.MinValue;
            this.modem_disconnect(main);
        }

        // Connect runs the dashboard's modem connect action on its own thread.
        private void modem_connect(VarAC main)
        {
            // A modem connection needs a callsign and a locator. Say so rather than connecting
            bool incomplete = false;
            // Either empty field blocks the connect, and My Information is opened so the user can
            // fill them in.
            if (VarAC.mycallsign == "")
                incomplete = true;
            if (VarAC.mylocator == "")
                incomplete = true;
            if (incomplete)
            {
                VarAC.show_map_notice("WARNING",
                    map_text("notice_details_first_header", "Your details first"),
                    map_text("notice_details_first_details",
                        "Fill in your callsign and locator, then click Connect again"));
                this.run_menu_item("my_info_tool_strip_menu_item");
                return;
            }
            // A callsign failing the dashboard's validity check is refused with a notice and
            // nothing is sent.
            if (!main.check_callsign_validity(VarAC.mycallsign))
            {
                VarAC.show_map_notice("WARNING",
                    map_text("notice_callsign_not_accepted_header", "Callsign not accepted"),
                    map_text("notice_callsign_not_accepted_details",
                        "Change it in My Information, or allow any callsign in Settings"));
                return;
            }
            // Clearing modem_down_since drops any pending disconnected notice; done is reset
            // before the sent time is stamped so modem_tick never pairs a new attempt with a stale
            // done flag.
            this.modem_down_since = System.DateTime.MinValue;
            this.modem_connect_done = false;
            this.modem_connect_sent = System.DateTime.UtcNow;
            try
            {
                // BeginInvoke queues the connect action without waiting; done is set in finally,
                // so modem_tick sees the attempt end even if map_action throws.
                main.BeginInvoke((System.Action)(() =>
                {
                    try
                    {
                        main.map_action("ModemConnect");
                    }
                    finally
                    {
                        this.modem_connect_done = true;
                    }
                }));
            }
            catch (Exception)
            {
                // If queuing fails the sent time returns to the sentinel, so the row does not show
                // a connect in progress.
                this.modem_connect_sent = System.DateTime.MinValue;
            }
            // Repaints so the row switches to its progress state at once.
            this.map.Invalidate();
        }

        // Disconnect runs the dashboard's modem disconnect action on its own thread.
        private void modem_disconnect(VarAC main)
        {
            // modem_disconnect_asked is kept apart from the sent time because modem_tick clears
            // the sent time when the command ends but still needs the request time to suppress the
            // drop notice for 30 seconds.
            this.modem_disconnect_done = false;
            this.modem_disconnect_sent = System.DateTime.UtcNow;
            this.modem_disconnect_asked = System.DateTime.UtcNow;
            try
            {
                main.BeginInvoke((System.Action)(() =>
                {
                    try
                    {
                        main.map_action("ModemDisconnect");
                    }
                    finally
                    {
                        this.modem_disconnect_done = true;
                    }
                }));
            }
            catch (Exception)
            {
                this.modem_disconnect_sent = System.DateTime.MinValue;
            }
            this.map.Invalidate();
        }

        // The settings tab that holds this modem, for the "check Settings" notices.
        private string modem_settings_tab()
        {
            // Returns a tab key: the Pactor tab for PACTOR, the Vara tab for every other type.
            if (VarAC.main_modem_type == "PACTOR")
                return "tab_pactor";
            return "tab_vara";
        }

        /// <summary>
        /// Text telling the user what to check, with the modem's name filled in for non-Pactor
        /// modems.
        /// </summary>
        private string modem_check_text()
        {
            if (VarAC.main_modem_type == "PACTOR")
                return map_text("notice_modem_check_pactor",
                    "Check that the Pactor modem is on and set up in Settings");
            return map_text("notice_modem_check", "Check that {{modem}} is running and set up in Settings")
                .Replace("{{modem}}", this.modem_name());
        }

        // Watches for an attempt ending without a connection, and for an established
        // connection dropping, saying so with a notice rather than asking to be spotted.
        private void modem_tick()
        {
            // live is read once for every check in this pass, then saved as modem_was_live so the
            // next pass can spot a live-to-offline change.
            bool live = this.modem_live();
            // A connect attempt ends by the modem answering, or once it is evidently finished
            if (this.modem_connect_sent != System.DateTime.MinValue)
            {
                // An attempt ends when the queued action has returned or modem_busy_limit seconds
                // have passed; only then is the no-answer notice shown, and only if the modem is
                // still not live.
                bool finished = false;
                if (this.modem_connect_done)
                    finished = true; // the command came back either way
                if ((System.DateTime.UtcNow - this.modem_connect_sent).TotalSeconds > modem_busy_limit)
                    finished = true;
                if (finished)
                {
                    this.modem_connect_done = false;
                    this.modem_connect_sent = System.DateTime.MinValue;
                    if (!live)
                    {
                        VarAC.show_map_notice("WARNING",
                            map_text("notice_modem_no_answer_header", "The modem didn't answer"),
                            this.modem_check_text());
                    }
                }
            }
            // A disconnect attempt ends the same way but raises no notice; clearing it re-enables
            // the connection button.
            if (this.modem_disconnect_sent != System.DateTime.MinValue)
            {
                bool finished = false;
                if (this.modem_disconnect_done)
                    finished = true;
                if ((System.DateTime.UtcNow - this.modem_disconnect_sent).TotalSeconds > modem_busy_limit)
                    finished = true;
                if (finished)
                {
                    this.modem_disconnect_done = false;
                    this.modem_disconnect_sent = System.DateTime.MinValue;
                }
            }
            // Noticing a dropped connection: a drop within 30 seconds of a disconnect asked
            // for here or pending in the console is not reported.
            if (VarAC.button_connect_modem_state == "DISCONNECT-PENDING")
                this.console_disconnect_pending_seen = System.DateTime.UtcNow;
            // A one-time startup check: it waits until the map has run 3 seconds and nothing is in
            // flight, then, if the modem is offline, opens the Tune panel and says so. Once it has
            // run, modem_startup_checked keeps it from running again.
            if (!this.modem_startup_checked)
            {
                bool ready = true;
                if (this.map_started == System.DateTime.MinValue)
                    ready = false;
                if (ready)
                    if ((System.DateTime.UtcNow - this.map_started).TotalSeconds < 3)
                        ready = false;
                if (this.modem_busy_kind() != "")
                    ready = false; // a connect or restart already in flight collects this itself
                if (ready)
                {
                    this.modem_startup_checked = true;
                    if (!live)
                    {
                        // Show the modem row on this running map, then tell the user where it is
                        if (!this.tune_shown)
                            this.open_tune_panel();
                        VarAC.show_map_notice("WARNING",
                            map_text("notice_modem_not_connected_header", "The modem isn't connected"),
                            this.modem_check_text() + map_text("notice_modem_then_connect",
                                ", then click Connect"));
                    }
                }
            }
            // A drop is the live-to-offline change. It is ignored when this form asked for a
            // disconnect, or button_connect_modem_state was seen as DISCONNECT-PENDING, within the
            // last 30 seconds; otherwise the drop time is recorded.
            if (this.modem_was_live && !live)
            {
                bool requested = false;
                if ((System.DateTime.UtcNow - this.modem_disconnect_asked).TotalSeconds < 30)
                    requested = true;
                if ((System.DateTime.UtcNow - this.console_disconnect_pending_seen).TotalSeconds < 30)
                    requested = true;
                if (!requested)
                    this.modem_down_since = System.DateTime.UtcNow;
            }
            // Being live cancels any recorded drop, so a reconnect within the grace period shows
            // nothing.
            if (live)
                this.modem_down_since = System.DateTime.MinValue;
            this.modem_was_live = live;
            if (this.modem_down_since == System.DateTime.MinValue)
                return;
            // While an operation is in flight the drop time is pushed forward every tick, so the
            // 3-second grace restarts once it finishes.
            if (this.modem_busy_kind() != "")
            {
                // A restart or reconnect in flight brings the link back itself: keep waiting
                this.modem_down_since = System.DateTime.UtcNow;
                return;
            }
            // For a drop recorded at t = 0, ticks before t = 3 return here; the first tick after 3
            // seconds clears the drop time and shows the notice once.
            if ((System.DateTime.UtcNow - this.modem_down_since).TotalSeconds < 3)
                return; // give a deliberate or silent reconnect a chance to bring it back
            this.modem_down_since = System.DateTime.MinValue;
            VarAC.show_map_notice("WARNING",
                map_text("notice_modem_disconnected_header", "Modem disconnected"),
                map_text("notice_modem_disconnected_details",
                    "The connection to {{modem}} was lost. Connect it again from the Modem pill")
                    .Replace("{{modem}}", this.modem_name()));
        }

        // The button a point is on, for the in-map Tune panel.
        private string tune_action_at(System.Drawing.Point p)
        {
            // Returns the first Tune-panel key whose rectangle contains the point, in the
            // dictionary's enumeration order; keys of other controls are skipped, and an empty
            // string means none. The BW| and PLvl| prefixes cover the segment buttons drawn with
            // those prefixes.
            foreach (KeyValuePair<string, Rectangle> kv in this.action_buttons)
            {
                bool tunekey = false;
                if (kv.Key == "TuneBtn") tunekey = true;
                if (kv.Key == "TuneClose") tunekey = true;
                if (kv.Key == "ModemConn") tunekey = true;
                if (kv.Key == "ModemSet") tunekey = true;
                if (kv.Key == "LongPath") tunekey = true;
                if (kv.Key.StartsWith("BW|")) tunekey = true;
                if (kv.Key.StartsWith("PLvl|")) tunekey = true;
                if (tunekey)
                    if (kv.Value.Contains(p))
                        return kv.Key;
            }
            return "";
        }


        // True when the current Vara type is one that has the bandwidth settings: all but
        // VaraFM and VaraSAT.
        private bool vara_is_hf()
        {
            // Any other value, including empty, counts as having bandwidth settings.
            string t = VarAC.vara_modem_type;
            if (t == "VaraFM") return false;
            if (t == "VaraSAT") return false;
            return true;
        }

        // Modem settings inside the Tune panel: the bandwidth for Vara, the level and
        // the Long path switch for Pactor.
        private void draw_modem_settings(Graphics g, Rectangle r, float y, float pad, float k, bool vara_hf, bool pactor, StringFormat left_middle)
        {
            // Both sections start at the same y; the caller passes at most one flag as true, so
            // they never overlap.
            float cx = r.X + pad;
            float cw = r.Width - pad * 2;
            if (vara_hf)
            {
                bool bw_enabled = true;
                string bw_note = "";
                // The link lock is checked after offline, so its note replaces the offline note
                // when both apply.
                if (!this.modem_live())
                {
                    bw_enabled = false;
                    bw_note = map_text("modem_note_offline", "modem offline");
                }
                if (VarAC.connected_to_station)
                {
                    bw_enabled = false;
                    bw_note = map_text("modem_note_locked", "locked during a link");
                }
                this.draw_setting_label(g, map_text("modem_bandwidth", "Bandwidth"), bw_note,
                    new RectangleF(cx, y, cw, 18 * k), left_middle);
                // Segment keys use the BW| prefix with these values; a null current bandwidth is
                // treated as empty.
                string[] bw_values = new string[] { "500", "2300", "2750" };
                string[] bw_name = new string[] { "500 Hz", "2.3 kHz", "2.7 kHz" };
                string bw_cur = VarAC.current_vara_bw ?? "";
                this.draw_segments(g, "BW|", bw_values, bw_name, bw_cur, bw_enabled,
                    new RectangleF(cx, y + 18 * k, cw, 26 * k), k);
            }
            if (pactor)
            {
                this.draw_setting_label(g, map_text("modem_pactor_level", "Pactor level"), "",
                    new RectangleF(cx, y, cw, 18 * k), left_middle);
                // Levels 2 to 4 are always offered, with 5 added only when pactor_5_support is
                // set; the same strings serve as values and labels, and the segments are always
                // enabled.
                List<string> levels = new List<string>() { "2", "3", "4" };
                if (VarAC.pactor_5_support)
                    levels.Add("5");
                string lvl_cur = VarAC.pactor_level_currently_selected.ToString();
                this.draw_segments(g, "PLvl|", levels.ToArray(), levels.ToArray(), lvl_cur, true,
                    new RectangleF(cx, y + 18 * k, cw, 26 * k), k);
                // Long path is not available at level 5 nor during a link
                bool lp_enabled = true;
                string lp_note = "";
                // As with bandwidth, the link lock note replaces the level-5 note when both apply.
                if (VarAC.pactor_level_currently_selected == 5)
                {
                    lp_enabled = false;
                    lp_note = map_text("modem_note_not_level_5", "not at level 5");
                }
                if (VarAC.connected_to_station)
                {
                    lp_enabled = false;
                    lp_note = map_text("modem_note_locked", "locked during a link");
                }
                // The Long path row sits 10k below the level segments; its full width is the click
                // target, registered only when enabled.
                System.Drawing.RectangleF lp_row = new RectangleF(
                    cx, y + 18 * k + 26 * k + 10 * k, cw, 26 * k);
                if (lp_enabled)
                    this.action_buttons["LongPath"] = System.Drawing.Rectangle.Round(lp_row);
                bool lp_on = VarAC.pactor_long_path_connect == 1;
                // The switch is 36k by 18k at the row's right edge, centred vertically at (26k −
                // 18k) / 2 = 4k below the row top; the label fills the row up to 8k before it.
                RectangleF sw = new RectangleF(lp_row.Right - 36 * k, lp_row.Y + (lp_row.Height - 18 * k) / 2f, 36 * k, 18 * k);
                this.draw_switch(g, "LongPath", lp_on, lp_enabled, sw, k);
                RectangleF lp_label = new RectangleF(lp_row.X, lp_row.Y, sw.X - 8 * k - lp_row.X, lp_row.Height);
                this.draw_setting_label(g, map_text("modem_long_path", "Long path"), lp_note, lp_label, left_middle);
            }
        }

        // A modem setting's caption: the setting name, then any state note (offline, 5 not
        // selected, locked) small and warmer behind a middot, so a dimmed segment reads as its
        // own cause and not as a fact about the setting.
        private void draw_setting_label(System.Drawing.Graphics g, string name, string note, System.Drawing.RectangleF r, System.Drawing.StringFormat left_middle)
        {
            // The caller's format is cloned so adding ellipsis trimming leaves it unchanged; the
            // using block disposes the clone and brushes even on the early returns below.
            using (System.Drawing.Brush name_b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(175, 175, 175)))
            using (System.Drawing.Brush note_b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(115, 115, 115)))
            using (System.Drawing.StringFormat fmt = (System.Drawing.StringFormat)left_middle.Clone())
            {
                fmt.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                g.DrawString(name, this.notif_small_font, name_b, r, fmt);
                if (note == "") return;
                // The note starts where the name's measured width ends and takes the remaining
                // width; with no note, or a name that fills the row, only the name is drawn.
                float name_w = g.MeasureString(name, this.notif_small_font).Width;
                if (name_w >= r.Width) return; // no room left for the note
                System.Drawing.RectangleF note_r = new System.Drawing.RectangleF(r.X + name_w, r.Y, r.Width - name_w, r.Height);
                g.DrawString("·  " + note, this.notif_small_font, note_b, note_r, fmt);
            }
        }
    }
}
