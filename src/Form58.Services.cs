/*
 * Builds the services pill on the map's status strip and its panel above it, for the e-mail
 * gateway, AI gateway and BBS this station offers, and lets the user switch each one on or off.
 * station_services rebuilds the list from VarAC flags and settings on every call, so the pill,
 * panel, tooltips and toggles read current values rather than a stored copy. Drawing records
 * clickable rectangles in action_buttons under the keys "Services", "ServicesClose", "Svc|key" and
 * "SvcSet|key", and services_action_at and services_action map clicks back to them. services_tick
 * rechecks the BBS folder at most every ten seconds and repaints only when the result changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        // ---------------------------------------------------- What the station offers ----------------------

        /// <summary>
        /// The services this station offers to others, each with its state: the e-mail gateway,
        /// the AI gateway and the BBS, as far as the edition has them.
        /// </summary>
        private List<service_info> station_services()
        {
            // The order of the adds sets the order of the dots in the pill and of the rows in the
            // panel; the AI entry has no feature flag and is added in every case.
            List<service_info> list = new List<service_info>();
            if (VarAC.feature_email_gateway)
            {
                service_info s = new service_info();
                s.key = "Email";
                s.icon = "✉";
                s.name = map_text("service_email", "Email gateway");
                s.about = map_text("service_email_about", "Linked stations send e-mail through you");
                s.tab = "tab_email";
                s.on = VarAC.email_gateway_enabled;
                // Attention means switched on but unable to work; the state text then names what
                // is missing instead of saying Active.
                s.attention = s.on && MyIni.Read("SMTPServer", "EMAIL_GATEWAY") == "";
                s.state = service_state_text(s.on, s.attention, map_text("service_email_not_set_up", "No mail server set"));
                // For example "Email gateway, Active" or "Email gateway, No mail server set".
                s.announce = s.name + ", " + s.state;
                list.Add(s);
            }
            {
                service_info s = new service_info();
                s.key = "AI";
                s.icon = "✦";
                s.name = map_text("service_ai", "AI gateway");
                s.about = map_text("service_ai_about", "Linked stations ask your AI questions");
                s.tab = "tab_ai";
                s.on = VarAC.ai_activated;
                s.attention = s.on && string.IsNullOrEmpty(VarAC.ai_api_key_encrypted);
                s.state = service_state_text(s.on, s.attention, map_text("service_ai_no_key", "No API key"));
                s.announce = s.name + ", " + s.state;
                list.Add(s);
            }
            if (VarAC.feature_bbs)
            {
                service_info s = new service_info();
                s.key = "BBS";
                s.icon = "▤";
                s.name = "BBS";
                s.about = map_text("service_bbs_about", "Linked stations list and fetch your files");
                s.tab = "tab_bbs";
                s.on = VarAC.bbs_enabled;
                // Uses the bbs_folder_ok value kept by services_tick, so building the list on each
                // paint does not touch the disk.
                s.attention = s.on && !bbs_folder_ok;
                s.state = service_state_text(s.on, s.attention, map_text("service_bbs_no_folder", "Folder missing"));
                s.announce = s.name + ", " + s.state;
                list.Add(s);
            }
            return list;
        }

        /// <summary>A service's state in words: Active, Off, or what it is missing.</summary>
        private string service_state_text(bool on, bool attention, string missing)
        {
            // Off is tested first, so an off service reads "Off" whatever it lacks; attention is
            // only set for services that are on anyway.
            if (!on) return map_text("service_off", "Off");
            if (attention) return missing;
            return map_text("service_active", "Active");
        }

        private Color service_state_color(service_info s)
        {
            // Grey for off, amber for on but missing something, green for active; the pill dots
            // and the panel's icons and state text all use these colours.
            if (!s.on) return Color.FromArgb(150, 150, 150);
            if (s.attention) return service_amber;
            return service_green;
        }

        /// <summary>Checks now and then that the BBS folder is still there.</summary>
        private void services_tick()
        {
            // Throttled to one check per ten seconds; callers set bbs_folder_checked to
            // DateTime.MinValue to force the next call to check at once.
            if (!dashboard_mode) return;
            if ((DateTime.UtcNow - bbs_folder_checked).TotalSeconds < 10) return;
            bbs_folder_checked = DateTime.UtcNow;
            // With the BBS disabled ok stays true, so a disabled BBS is never flagged for a
            // missing folder.
            bool ok = true;
            if (VarAC.bbs_enabled)
            {
                // Any exception while checking counts as a missing folder.
                try { ok = !string.IsNullOrEmpty(VarAC.bbs_dir) && Directory.Exists(VarAC.bbs_dir); }
                catch (Exception) { ok = false; }
            }
            // Repaints only on a change, and only the status strip plus the panel when it is open.
            if (ok != bbs_folder_ok)
            {
                bbs_folder_ok = ok;
                map.Invalidate(status_rect);
                if (services_shown) map.Invalidate(services_rect);
            }
        }

        // ---------------------------------------------------- The pill ----------------------

        /// <summary>
        /// The services pill's width: a gear, the name (left out compact) and a dot a service.
        /// 0 when there is nothing to show.
        /// </summary>
        private float services_pill_width(Graphics g, Font f, float k, bool compact)
        {
            // A width of 0 tells draw_services_pill to draw nothing and give the space to the next
            // pill.
            if (!dashboard_mode) return 0f;
            List<service_info> list = station_services();
            if (list.Count == 0) return 0f;
            float icon = g.MeasureString("⚙", symbol_font).Width;
            // Each dot is 8k wide with 3k between dots; three services at k = 1 take 3·8 + 2·3 =
            // 30 pixels.
            float dots = list.Count * 8f * k + (list.Count - 1) * 3f * k;
            // The 9k side paddings and the 3k (compact) or 2k plus label plus 4k gaps must match
            // the x steps in draw_services_pill, or the dots overrun the back or leave a gap.
            if (compact) return 9f * k + icon + 3f * k + dots + 9f * k;
            return 9f * k + icon + 2f * k + g.MeasureString(map_text("pill_services", "Services"), f).Width + 4f * k + dots + 9f * k;
        }

        /// <summary>
        /// Draws the back of the status pill of action: brighter while hovered or while its panel
        /// is shown, dimmer pressed (and a pixel lower), amber when it calls for attention.
        /// Returns the colour its text is drawn in.
        /// </summary>
        private Color draw_pill_back(Graphics g, ref RectangleF r, string action, bool shown, bool attention, float h)
        {
            // Hover counts only while nothing is pressed, and pressed only while the pointer is
            // still over the same pill, so dragging off drops the pressed look.
            bool hover = action_hover == action && action_pressed == "";
            bool pressed = action_pressed == action && action_hover == action;
            // r comes by reference so the caller's gear, label and dots move down with the back.
            if (pressed) r.Offset(0f, 1f);
            // Alpha 28 idle, 60 hovered or open, 18 pressed; pressed is set last and wins.
            int a = 28;
            if (hover || shown) a = 60;
            if (pressed) a = 18;
            Color fill = Color.FromArgb(a, 255, 255, 255);
            Color ink = Color.FromArgb(185, 185, 185);
            if (attention)
            {
                // Attention replaces the translucent white with amber and switches the ink to a
                // dark brown so the text stays readable on it.
                fill = Color.FromArgb(hover ? 200 : 175, 235, 160, 35);
                ink = Color.FromArgb(45, 30, 8);
            }
            // A radius of half the height makes both ends fully round.
            using (Brush b = new SolidBrush(fill)) fill_rounded(g, r, h / 2f, b);
            return ink;
        }

        /// <summary>The services pill at the right of the status strip; returns where the next pill ends.</summary>
        private float draw_services_pill(Graphics g, Font f, float right, float y, float h, float k, bool compact)
        {
            // Cleared first so a pill that is not drawn leaves no old rectangle;
            // draw_services_panel reads an empty one as nothing to anchor to.
            services_pill_rect = Rectangle.Empty;
            float w = services_pill_width(g, f, k, compact);
            // Returning right unchanged lets the next pill use the space.
            if (w <= 0f) return right;
            List<service_info> list = station_services();
            RectangleF r = new RectangleF(right - w, y, w, h);
            // The same rectangle serves as the click target and as the anchor the panel is placed
            // against.
            action_buttons["Services"] = Rectangle.Round(r);
            services_pill_rect = Rectangle.Round(r);
            bool attention = false;
            // One service needing attention is enough to turn the whole pill amber.
            foreach (service_info s in list) if (s.attention) attention = true;
            Color ink = draw_pill_back(g, ref r, "Services", services_shown, attention, h);
            float x = r.X + 9f * k;
            SizeF isz = g.MeasureString("⚙", symbol_font);
            using (Brush ib = new SolidBrush(ink))
            {
                g.DrawString("⚙", symbol_font, ib, x, r.Y + (h - isz.Height) / 2f);
                // These gaps mirror services_pill_width.
                x += isz.Width + (compact ? 3f * k : 2f * k);
                if (!compact)
                {
                    string name = map_text("pill_services", "Services");
                    SizeF ts = g.MeasureString(name, f);
                    g.DrawString(name, f, ib, x, r.Y + (h - ts.Height) / 2f + 1f);
                    x += ts.Width + 4f * k;
                }
            }
            float d = 8f * k;
            foreach (service_info s in list)
            {
                RectangleF dot = new RectangleF(x, r.Y + (h - d) / 2f, d, d);
                // Services that are on get a filled dot in their state colour; off ones get an
                // outline inset by 0.6k so the 1.2k stroke stays inside the dot's box.
                if (s.on)
                {
                    using (Brush db = new SolidBrush(service_state_color(s))) g.FillEllipse(db, dot);
                }
                else
                {
                    using (Pen dp = new Pen(Color.FromArgb(150, ink), 1.2f * k)) g.DrawEllipse(dp, dot.X + 0.6f * k, dot.Y + 0.6f * k, d - 1.2f * k, d - 1.2f * k);
                }
                x += d + 3f * k;
            }
            // Leaves 6k between this pill and the next one to its left.
            return r.X - 6f * k;
        }

        // ---------------------------------------------------- The panel ----------------------

        private void open_services_panel()
        {
            // Closes each other floating panel first so they do not overlap the services panel.
            if (notif_shown) close_notifications();
            if (tune_shown) close_tune_panel();
            if (log_shown) close_log_panel();
            if (vmail_panel_shown) close_vmail_panel();
            if (app_menu_shown) close_app_menu();
            if (cluster_shown) close_cluster_panel();
            if (gps_shown) close_gps_panel();
            services_shown = true;
            // Forces services_tick to check the BBS folder now instead of waiting out its ten
            // seconds, so the panel opens with a fresh state.
            bbs_folder_checked = DateTime.MinValue;
            services_tick();
            layout_rail();
            map.Invalidate();
        }

        private void close_services_panel()
        {
            services_shown = false;
            // Clearing the rectangle keeps later invalidation from using the old panel area.
            services_rect = Rectangle.Empty;
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// The services panel above its pill: each service with its state, its on/off switch,
        /// what it does and a link to its settings.
        /// </summary>
        private void draw_services_panel(Graphics g)
        {
            // Reset on each paint and set again only when the panel is actually drawn.
            services_rect = Rectangle.Empty;
            if (!services_shown) return;
            // The panel sits against the pill; if the pill was not drawn this paint there is
            // nothing to place it by.
            if (services_pill_rect.IsEmpty) return;
            List<service_info> list = station_services();
            float k = ui_k();
            float pad = 16f * k;
            float head = modem_row_h * k;
            float rh = 26f * k;
            float sub = 19f * k;
            float gap = 10f * k;
            float sw = 34f * k;
            // The width starts at 340k and grows to the widest row, either icon, name, state and
            // switch, or icon, about text and the settings link.
            float w = 340f * k;
            foreach (service_info s in list)
            {
                float need = pad + modem_status_h * k + g.MeasureString(s.name, notif_title_font).Width + 10f * k
                    + g.MeasureString(s.state, notif_text_font).Width + 10f * k + sw + pad;
                if (need > w) w = need;
                need = pad + modem_status_h * k + g.MeasureString(s.about, notif_small_font).Width + 10f * k
                    + g.MeasureString(map_text("link_settings", "Settings ›"), notif_small_font).Width + pad;
                if (need > w) w = need;
            }
            // Top margin 8k, header, 6k, each service rh + sub, a gap between services, 10k at the
            // bottom; for three services at k = 1 that is head + 8 + 6 + 3·45 + 2·10 + 10 = head +
            // 179.
            float h = 8f * k + head + 6f * k + list.Count * (rh + sub) + (list.Count > 0 ? (list.Count - 1) * gap : 0) + 10f * k;
            float right = services_pill_rect.Right;
            // The right edge follows the pill but is capped by float_panel_right; then left and
            // top are kept at least 8 pixels from the edges, with the panel 6k above the status
            // strip.
            float limit = float_panel_right(w);
            if (right > limit) right = limit;
            float l = right - w;
            if (l < 8f) l = 8f;
            float t = status_rect.Y - 6f * k - h;
            if (t < 8f) t = 8f;
            RectangleF r = new RectangleF(l, t, w, h);
            services_rect = Rectangle.Round(r);
            // The previous smoothing mode is restored at the end so later painting is not changed.
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush panel = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen border = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Pen line = new Pen(Color.FromArgb(45, 255, 255, 255), 1f))
            using (Brush dim = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (StringFormat lf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
            using (StringFormat rf = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far, FormatFlags = StringFormatFlags.NoWrap })
            {
                fill_rounded(g, r, 10f, panel);
                draw_rounded(g, r, 10f, border);
                float ys = r.Y + 8f * k;
                float xs = slot_row_px * k;
                // The close box is a square of slot_row_px·k, centred in the header and reaching
                // 4k into the right padding.
                RectangleF cbx = new RectangleF(r.Right - pad + 4f * k - xs, ys + (head - xs) / 2f, xs, xs);
                g.DrawString(map_text("services_title", "Services you offer"), pick_font, Brushes.White,
                    new RectangleF(r.X + pad, ys, cbx.X - (r.X + pad), head), lf);
                draw_close_button(g, "ServicesClose", cbx, k);
                float y = ys + head + 6f * k;
                for (int i = 0; i < list.Count; i++)
                {
                    service_info s = list[i];
                    if (i > 0)
                    {
                        // A divider goes in the middle of the gap before every row but the first.
                        g.DrawLine(line, r.X + pad, y + gap / 2f, r.Right - pad, y + gap / 2f);
                        y += gap;
                    }
                    float ix = r.X + pad;
                    using (Brush icon_b = new SolidBrush(service_state_color(s)))
                    {
                        g.DrawString(s.icon, symbol_font, icon_b, new RectangleF(ix, y, modem_status_h * k, rh), lf);
                    }
                    float tx = ix + modem_status_h * k;
                    // The 34k by 18k switch is right-aligned and centred in the row; its click
                    // area is 4k larger on each side to be easier to hit.
                    RectangleF swb = new RectangleF(r.Right - pad - sw, y + (rh - 18f * k) / 2f, sw, 18f * k);
                    string key = "Svc|" + s.key;
                    action_buttons[key] = Rectangle.Round(RectangleF.Inflate(swb, 4f * k, 4f * k));
                    draw_switch(g, key, s.on, true, swb, k);
                    SizeF ss = g.MeasureString(s.state, notif_text_font);
                    // The state text is right-aligned just left of the switch, and the name gets
                    // what remains, trimmed with an ellipsis by lf.
                    RectangleF sr = new RectangleF(swb.X - 10f * k - ss.Width, y, ss.Width + 2, rh);
                    using (Brush stb = new SolidBrush(service_state_color(s))) g.DrawString(s.state, notif_text_font, stb, sr, rf);
                    g.DrawString(s.name, notif_title_font, Brushes.White, new RectangleF(tx, y, sr.X - 6f * k - tx, rh), lf);
                    y += rh;
                    string set = map_text("link_settings", "Settings ›");
                    SizeF setw = g.MeasureString(set, notif_small_font);
                    // The settings link is right-aligned on the second line and the about text
                    // fills what is left to its left.
                    RectangleF setr = new RectangleF(r.Right - pad - setw.Width, y, setw.Width, sub);
                    string set_key = "SvcSet|" + s.key;
                    action_buttons[set_key] = Rectangle.Round(setr);
                    Color sc = Color.FromArgb(77, 163, 255);
                    // The link turns a lighter blue while hovered.
                    if (action_hover == set_key) sc = Color.FromArgb(130, 190, 255);
                    using (Brush sb = new SolidBrush(sc)) g.DrawString(set, notif_small_font, sb, setr, rf);
                    g.DrawString(s.about, notif_small_font, dim, new RectangleF(tx, y, setr.X - 8f * k - tx, sub), lf);
                    y += sub;
                }
            }
            g.SmoothingMode = old;
        }

        /// <summary>The services panel's button under the point, "" when none.</summary>
        private string services_action_at(Point p)
        {
            // action_buttons also holds other panels' buttons, so entries are filtered by key
            // shape and the first one containing the point wins.
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                bool ours = kv.Key == "ServicesClose" || kv.Key.StartsWith("Svc|") || kv.Key.StartsWith("SvcSet|");
                if (ours && kv.Value.Contains(p)) return kv.Key;
            }
            return "";
        }

        /// <summary>
        /// The services actions: the pill opens and closes the panel, a switch turns its service
        /// on or off, a settings link opens Settings on the service's tab. True when handled.
        /// </summary>
        private bool services_action(string action)
        {
            if (action == "Services")
            {
                if (services_shown) close_services_panel();
                else open_services_panel();
                return true;
            }
            if (action == "ServicesClose") { close_services_panel(); return true; }
            if (action.StartsWith("SvcSet|"))
            {
                // The tab is looked up before the panel closes; an unknown key gives "" to
                // open_full_settings.
                string tab = service_tab(action.Substring("SvcSet|".Length));
                close_services_panel();
                open_full_settings(tab);
                return true;
            }
            if (action.StartsWith("Svc|"))
            {
                toggle_service(action.Substring("Svc|".Length));
                return true;
            }
            // False lets the caller pass the action to other handlers.
            return false;
        }

        private string service_tab(string key)
        {
            // Returns the tab of the first service with this key, or "" when none matches.
            foreach (service_info s in station_services()) if (s.key == key) return s.tab;
            return "";
        }

        /// <summary>
        /// Turns a service on or off and saves it as the settings window would. A service that
        /// can't work yet (no mail server, no API key, no BBS folder) opens its settings instead
        /// of turning on.
        /// </summary>
        private void toggle_service(string key)
        {
            service_info s = null;
            // A key with no matching service does nothing.
            foreach (service_info x in station_services()) if (x.key == key) s = x;
            if (s == null) return;
            bool on = !s.on;
            if (on)
            {
                bool ready = true;
                // Readiness is checked from live values, the BBS folder on disk included, not from
                // the cached attention flag; switching off needs no check.
                if (key == "Email" && MyIni.Read("SMTPServer", "EMAIL_GATEWAY") == "") ready = false;
                if (key == "AI" && string.IsNullOrEmpty(VarAC.ai_api_key_encrypted)) ready = false;
                if (key == "BBS" && (string.IsNullOrEmpty(VarAC.bbs_dir) || !Directory.Exists(VarAC.bbs_dir))) ready = false;
                if (!ready)
                {
                    // The service stays off and Settings opens on its tab so the missing value can
                    // be filled in.
                    close_services_panel();
                    open_full_settings(s.tab);
                    return;
                }
            }
            // The INI keeps "ON" or "OFF" in the service's own section, next to the in-memory
            // flag.
            string value = on ? "ON" : "OFF";
            if (key == "Email")
            {
                VarAC.email_gateway_enabled = on;
                MyIni.Write("EnableEmailGateway", value, "EMAIL_GATEWAY");
            }
            if (key == "AI")
            {
                VarAC.ai_activated = on;
                MyIni.Write("EnableAI", value, "AI");
            }
            if (key == "BBS")
            {
                VarAC.bbs_enabled = on;
                MyIni.Write("EnableBBS", value, "BBS");
                // Forces an immediate folder check so bbs_folder_ok and the BBS dot reflect the
                // new switch state at once.
                bbs_folder_checked = DateTime.MinValue;
                services_tick();
            }
            VarAC.write_log("Service " + key + " switched " + value + " from the map");
            acc_reannounce_at = DateTime.UtcNow.AddSeconds(0.3);
            // The full repaint rebuilds the pill and panel from the new flags.
            map.Invalidate();
        }

        /// <summary>The tooltips of the services pill and panel; "" for any other key.</summary>
        private string services_tooltip(string key)
        {
            if (key == "ServicesClose") return map_text("tooltip_close", "Close");
            if (key.StartsWith("SvcSet|"))
            {
                string k2 = key.Substring("SvcSet|".Length);
                // The placeholder is filled after translation, so translated strings keep {{name}}
                // where their language needs it.
                return map_text("tooltip_service_settings", "More {{name}} options, in Settings").Replace("{{name}}", acc_service_name(k2));
            }
            if (key.StartsWith("Svc|"))
            {
                string k2 = key.Substring("Svc|".Length);
                foreach (service_info s in station_services())
                {
                    if (s.key != k2) continue;
                    string name = acc_service_name(k2);
                    if (s.on) return map_text("tooltip_switch_off", "Switch {{name}} off").Replace("{{name}}", name);
                    // Only the switch-on tooltip adds the service's about line on a second line.
                    return map_text("tooltip_switch_on", "Switch {{name}} on").Replace("{{name}}", name) + "\n" + s.about;
                }
                return "";
            }
            if (key != "Services") return "";
            // No tooltip while the panel is open, since the panel already shows the same states.
            if (services_shown) return "";
            string tip = map_text("tooltip_services", "The services your station offers to others:");
            // One line per service, for example "✉ Email gateway: Active".
            foreach (service_info s in station_services()) tip += "\n" + s.icon + " " + s.name + ": " + s.state;
            return tip + "\n" + map_text("tooltip_services_click", "Click to switch them on or off");
        }
    }
}
