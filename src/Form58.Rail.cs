using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// How long a link may stay on a calling frequency before it is closed, as the QSY
        /// reminder counts it down from the link's start.
        /// </summary>
        private const int cf_link_seconds = 120;

        /// <summary>How long a call-out on a slot waits for a reply, as the status line counts it down.</summary>
        private const int slot_wait_seconds = 120;

        private DateTime slot_wait_since = DateTime.MinValue;

        // ---------------------------------------------------- Link state -------------------

        /// <summary>
        /// True while a connect was asked for (from the map, a list or another window) and the
        /// main window has not started it yet, for instance because the frequency is busy.
        /// </summary>
        private bool waiting_to_connect()
        {
            if (VarAC.connected_to_station) return false;
            if (VarAC.trying_to_connect_station) return false;
            if (!string.IsNullOrEmpty(VarAC.connecting_callsign)) return true;
            if (!string.IsNullOrEmpty(VarAC.signal_connect_callsign)) return true;
            return false;
        }

        /// <summary>True while another station calls us and no link is up yet.</summary>
        private bool incoming_request()
        {
            if (VarAC.connected_to_station) return false;
            if (VarAC.incoming_ping) return true;
            if (VarAC.main_modem_type == "PACTOR" && VarAC.pactor_link_status == "REQUEST" && !VarAC.trying_to_connect_station) return true;
            return false;
        }

        /// <summary>True while a call-out (CQ) is going out or waiting for an answer.</summary>
        private bool callout_running()
        {
            VarAC main = get_dashboard();
            if (main == null) return false;
            return main.cq_in_progress;
        }

        /// <summary>
        /// True while the Pactor modem transmits outside a link. The state is held for a second
        /// after the PTT drops, so short gaps don't make the status flicker.
        /// </summary>
        private bool pactor_transmitting()
        {
            if (VarAC.main_modem_type != "PACTOR") return false;
            if (VarAC.ptt_is_on)
            {
                pactor_tx_since = DateTime.UtcNow;
                return true;
            }
            if (pactor_tx_since != DateTime.MinValue && (DateTime.UtcNow - pactor_tx_since).TotalSeconds < 1.0) return true;
            return false;
        }

        private string encryption_read_for = null;
        private bool encryption_on;

        /// <summary>
        /// True when the link's traffic is encrypted: a Pactor link with an encryption method
        /// set (PACTOR_CONFIGS/EncryptionMethod other than DISABLED). Read once per link.
        /// </summary>
        private bool link_encrypted()
        {
            if (!VarAC.connected_to_station) return false;
            if (VarAC.main_modem_type != "PACTOR") return false;
            if (encryption_read_for != VarAC.current_qso_guid)
            {
                encryption_read_for = VarAC.current_qso_guid;
                string method = MyIni.Read("EncryptionMethod", "PACTOR_CONFIGS");
                encryption_on = method != "" && method != "DISABLED";
            }
            return encryption_on;
        }

        /// <summary>True while the game center or a game window is open, so Play can't start another.</summary>
        private bool hamplay_busy()
        {
            if (VarAC.hamplay_active_game_is_open) return true;
            try
            {
                if (Application.OpenForms.OfType<Form36>().Any()) return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Opens the game center over the map (the core's opener); the Play button stays off
        /// until the game center closes.
        /// </summary>
        private void open_hamplay()
        {
            if (hamplay_busy()) return;
            VarAC.open_hamplay_center(this.Left + this.Width / 2, this.Top + this.Height / 2);
        }

        // ---------------------------------------------------- QSY reminder -------------------

        /// <summary>
        /// The yellow "change frequency" stripe shows while linked on a calling frequency (not
        /// for a ping).
        /// </summary>
        private bool qsy_reminder_shown()
        {
            if (!dashboard_mode) return false;
            if (!VarAC.connected_to_station) return false;
            if (VarAC.incoming_ping || VarAC.outgoing_ping) return false;
            try
            {
                return VarAC.gatehring_freqs.Contains(VarAC.current_freq);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The stripe's height: its two lines of text and their padding.</summary>
        private int qsy_reminder_h()
        {
            return (int)(reminder_bold.Height + reminder_font.Height + 10f * ui_k());
        }

        /// <summary>Seconds until a link on the calling frequency is closed; never below 0.</summary>
        private double qsy_reminder_seconds_left()
        {
            double used = (DateTime.UtcNow - VarAC.qso_starttime).TotalSeconds;
            if (VarAC.qso_starttime == DateTime.MinValue) used = 0;
            double left = cf_link_seconds - used;
            if (left < 0) left = 0;
            return left;
        }

        /// <summary>
        /// Seconds left of the wait on a slot after a call-out, counted from when the wait began.
        /// </summary>
        private double slot_wait_seconds_left()
        {
            if (!VarAC.waiting_on_slot)
            {
                slot_wait_since = DateTime.MinValue;
                return 0;
            }
            if (slot_wait_since == DateTime.MinValue) slot_wait_since = DateTime.UtcNow;
            double left = slot_wait_seconds - (DateTime.UtcNow - slot_wait_since).TotalSeconds;
            if (left < 0) left = 0;
            return left;
        }

        /// <summary>A short clock for a count-down: "0:42", or "1:02:03" past an hour.</summary>
        private string short_duration(TimeSpan t)
        {
            if (t.Ticks < 0) t = TimeSpan.Zero;
            if (t.TotalHours >= 1d) return ((int)t.TotalHours).ToString() + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
            return t.Minutes.ToString("0") + ":" + t.Seconds.ToString("00");
        }

        // ---------------------------------------------------- Action buttons -------------------

        /// <summary>
        /// The buttons the rail offers for the link's state. Empty means the connect row is
        /// shown in their place.
        /// </summary>
        private List<string> current_actions()
        {
            List<string> acts = new List<string>();
            if (VarAC.connected_to_station)
            {
                acts.Add("Disconnect");
                acts.Add("Change freq");
                if (VarAC.feature_send_file) acts.Add("Send file");
                if (VarAC.feature_vmail) acts.Add("Send VMail");
                acts.Add("Inquire");
                if (VarAC.feature_bbs) acts.Add("BBS");
                acts.Add("Play");
                return acts;
            }
            if (VarAC.trying_to_connect_station)
            {
                acts.Add("Disconnect");
                return acts;
            }
            if (callout_running())
            {
                acts.Add("End callout");
                return acts;
            }
            if (VarAC.waiting_on_slot)
            {
                acts.Add("ReturnCF");
                return acts;
            }
            return acts;
        }

        /// <summary>How many rows the action buttons take: up to four to a row.</summary>
        private int action_rows(int count)
        {
            if (count <= 0) return 0;
            return (count + 3) / 4;
        }

        /// <summary>An action button's label; the key itself when it has none of its own.</summary>
        private string action_label(string key)
        {
            if (key == "Disconnect") return map_text("action_disconnect", "Disconnect");
            if (key == "Change freq") return map_text("action_change_freq", "QSY");
            if (key == "Send file") return map_text("action_send_file", "Send file");
            if (key == "Send VMail") return map_text("action_send_vmail", "VMail");
            if (key == "Inquire") return map_text("action_inquire", "Inquire");
            if (key == "BBS") return map_text("action_bbs", "BBS");
            if (key == "Play") return map_text("action_play", "Play");
            if (key == "End callout") return map_text("action_end_callout", "End call-out");
            if (key == "ReturnCF") return map_text("action_return_cf", "Back to calling freq");
            return key;
        }

        /// <summary>The room an action's icon takes beside its label; 0 for an action without one.</summary>
        private float action_icon_width(string key, float k)
        {
            switch (key)
            {
                case "Disconnect":
                case "Change freq":
                case "Send file":
                case "Send VMail":
                case "Inquire":
                case "BBS":
                case "Play":
                case "End callout":
                case "ReturnCF":
                    return 13f * k;
            }
            return 0f;
        }

        /// <summary>An action's small icon, centred on cx, cy.</summary>
        private void draw_action_icon(Graphics g, string key, float cx, float cy, float k, Color c)
        {
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen p = new Pen(c, 1.4f * k))
            using (Brush b = new SolidBrush(c))
            {
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.Round;
                p.LineJoin = LineJoin.Round;
                float s = 5.5f * k;
                if (key == "Disconnect")
                {
                    // A broken link: two halves pulled apart.
                    g.DrawArc(p, cx - s, cy - s * 0.5f, s * 0.9f, s, 90, 180);
                    g.DrawLine(p, cx - s * 0.55f, cy - s * 0.5f, cx - s * 0.15f, cy - s * 0.5f);
                    g.DrawLine(p, cx - s * 0.55f, cy + s * 0.5f, cx - s * 0.15f, cy + s * 0.5f);
                    g.DrawArc(p, cx + s * 0.1f, cy - s * 0.5f, s * 0.9f, s, 270, 180);
                    g.DrawLine(p, cx + s * 0.15f, cy - s * 0.5f, cx + s * 0.55f, cy - s * 0.5f);
                    g.DrawLine(p, cx + s * 0.15f, cy + s * 0.5f, cx + s * 0.55f, cy + s * 0.5f);
                }
                else if (key == "Change freq")
                {
                    // Up and down arrows side by side.
                    g.DrawLine(p, cx - s * 0.5f, cy + s, cx - s * 0.5f, cy - s);
                    g.DrawLines(p, new PointF[] { new PointF(cx - s, cy - s * 0.45f), new PointF(cx - s * 0.5f, cy - s), new PointF(cx, cy - s * 0.45f) });
                    g.DrawLine(p, cx + s * 0.5f, cy - s, cx + s * 0.5f, cy + s);
                    g.DrawLines(p, new PointF[] { new PointF(cx, cy + s * 0.45f), new PointF(cx + s * 0.5f, cy + s), new PointF(cx + s, cy + s * 0.45f) });
                }
                else if (key == "Send file")
                {
                    // A page with a folded corner and an arrow up.
                    PointF[] page = { new PointF(cx - s * 0.75f, cy - s), new PointF(cx + s * 0.3f, cy - s), new PointF(cx + s * 0.75f, cy - s * 0.55f), new PointF(cx + s * 0.75f, cy + s), new PointF(cx - s * 0.75f, cy + s) };
                    g.DrawPolygon(p, page);
                    g.DrawLine(p, cx, cy + s * 0.55f, cx, cy - s * 0.35f);
                    g.DrawLines(p, new PointF[] { new PointF(cx - s * 0.35f, cy), new PointF(cx, cy - s * 0.35f), new PointF(cx + s * 0.35f, cy) });
                }
                else if (key == "Send VMail")
                {
                    RectangleF env = new RectangleF(cx - s, cy - s * 0.7f, s * 2f, s * 1.4f);
                    g.DrawRectangle(p, env.X, env.Y, env.Width, env.Height);
                    g.DrawLines(p, new PointF[] { new PointF(env.X, env.Y), new PointF(cx, cy + s * 0.1f), new PointF(env.Right, env.Y) });
                }
                else if (key == "Inquire")
                {
                    g.DrawEllipse(p, cx - s, cy - s, s * 2f, s * 2f);
                    using (Font qf = make_font("Arial", 7f, FontStyle.Bold))
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    {
                        g.DrawString("?", qf, b, new RectangleF(cx - s, cy - s + 0.5f * k, s * 2f, s * 2f), sf);
                    }
                }
                else if (key == "BBS")
                {
                    // A folder.
                    PointF[] folder = { new PointF(cx - s, cy - s * 0.7f), new PointF(cx - s * 0.3f, cy - s * 0.7f), new PointF(cx - s * 0.05f, cy - s * 0.35f), new PointF(cx + s, cy - s * 0.35f), new PointF(cx + s, cy + s * 0.75f), new PointF(cx - s, cy + s * 0.75f) };
                    g.DrawPolygon(p, folder);
                }
                else if (key == "Play")
                {
                    // A game pad.
                    fill_rounded(g, new RectangleF(cx - s, cy - s * 0.55f, s * 2f, s * 1.1f), s * 0.5f, b);
                    using (Pen cut = new Pen(Color.FromArgb(200, 40, 40, 40), 1.1f * k))
                    {
                        g.DrawLine(cut, cx - s * 0.65f, cy, cx - s * 0.15f, cy);
                        g.DrawLine(cut, cx - s * 0.4f, cy - s * 0.25f, cx - s * 0.4f, cy + s * 0.25f);
                    }
                    using (Brush dot = new SolidBrush(Color.FromArgb(200, 40, 40, 40)))
                    {
                        g.FillEllipse(dot, cx + s * 0.35f, cy - s * 0.2f, s * 0.32f, s * 0.32f);
                    }
                }
                else if (key == "End callout")
                {
                    draw_megaphone_icon(g, cx - 1.5f * k, cy, k * 0.8f, c);
                }
                else if (key == "ReturnCF")
                {
                    // A return arrow.
                    g.DrawArc(p, cx - s * 0.6f, cy - s * 0.8f, s * 1.6f, s * 1.4f, 270, 180);
                    g.DrawLine(p, cx + s * 0.2f, cy + s * 0.6f, cx - s, cy + s * 0.6f);
                    g.DrawLines(p, new PointF[] { new PointF(cx - s * 0.55f, cy + s * 0.2f), new PointF(cx - s, cy + s * 0.6f), new PointF(cx - s * 0.55f, cy + s) });
                }
            }
            g.SmoothingMode = old;
        }

        // ---------------------------------------------------- Rail header -------------------

        /// <summary>
        /// The rail's fold button at the right of the frequency row: "–" folds the lower rail
        /// away, "+" brings it back. Returns the button's left edge.
        /// </summary>
        private float draw_rail_button(Graphics g, float y, float h)
        {
            float k = ui_k();
            int size = (int)(modem_status_h * k);
            Rectangle r = new Rectangle(rail_rect.Right - (int)(modem_row_h * k), (int)(y + (h - size) / 2f), size, size);
            tile_buttons["rail_min"] = r;
            bool hover = action_hover == "rail_min";
            if (hover)
            {
                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush b = new SolidBrush(Color.FromArgb(40, 255, 255, 255))) fill_rounded(g, r, 4f * k, b);
                g.SmoothingMode = old;
            }
            string glyph = rail_min ? "+" : "\u2013";
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(glyph, rail_small, Brushes.LightGray, new RectangleF(r.X, r.Y + 1, r.Width, r.Height), sf);
            }
            return r.X;
        }

        /// <summary>
        /// Right of the status line while linked: a padlock for an encrypted link and how long
        /// the link has been up. Returns where the status text must stop.
        /// </summary>
        private float draw_link_info(Graphics g, float y, float right_x, Font small_font)
        {
            link_time_rect = Rectangle.Empty;
            link_lock_rect = Rectangle.Empty;
            if (!VarAC.connected_to_station) return right_x;
            if (VarAC.qso_starttime == DateTime.MinValue) return right_x;
            float k = ui_k();
            float right = right_x;
            string t = short_duration(DateTime.UtcNow - VarAC.qso_starttime);
            using (Font tf = make_font("Arial", 8.5f, FontStyle.Regular))
            {
                SizeF ts = g.MeasureString(t, tf);
                RectangleF tr = new RectangleF(right - ts.Width, y + 1, ts.Width, small_font.Height);
                link_time_rect = Rectangle.Round(tr);
                g.DrawString(t, tf, Brushes.Silver, tr.X, tr.Y);
                right = tr.X - 6f * k;
            }
            if (link_encrypted())
            {
                float cx = right - 6f * k;
                float cy = y + small_font.Height / 2f;
                draw_lock_icon(g, cx, cy, k, Color.FromArgb(120, 220, 150));
                link_lock_rect = Rectangle.Round(new RectangleF(cx - 7f * k, cy - 7f * k, 14f * k, 14f * k));
                right = cx - 8f * k;
            }
            return right - 4f * k;
        }

        /// <summary>
        /// Drops what the rail's tiles left clickable, for when the rail is folded shut and
        /// nothing of them is painted.
        /// </summary>
        private void forget_rail_tiles()
        {
            rail_rows.Clear();
            rail_row_entries.Clear();
            activity_badge_hits.Clear();
            sb_activity.track = RectangleF.Empty;
            activity_gear_rect = Rectangle.Empty;
            activity_visible_rows = 0;
            tile_buttons.Remove("activity_min");
            tile_buttons.Remove("activity_swap");
            if (!chat_at_bottom)
            {
                chat_line_hits.Clear();
                chat_hearts.Clear();
                chat_reply_icons.Clear();
                chat_image_hits.Clear();
                translate_hits.Clear();
                sb_chat.track = RectangleF.Empty;
                tile_buttons.Remove("chat_min");
                tile_buttons.Remove("chat_swap");
                tile_buttons.Remove("chat_newest");
            }
            else
            {
                bcast_row_hits.Clear();
                sb_bcast.track = RectangleF.Empty;
                tile_buttons.Remove("bcast_min");
            }
        }

        // ---------------------------------------------------- AI mode -------------------

        /// <summary>
        /// The chat's AI button shows while linked to a station that offers an AI gateway, and
        /// stays while AI mode is on so it can be turned off.
        /// </summary>
        private bool ai_button_wanted()
        {
            if (!dashboard_mode) return false;
            if (!VarAC.connected_to_station) return false;
            if (VarAC.ai_reply_mode) return true;
            if (all_data_arr == null) return false;
            string peer = base_callsign(VarAC.connected_to_callsign ?? "");
            if (peer == "") return false;
            foreach (map_data d in all_data_arr)
            {
                if (d == null || !d.is_ai_gateway) continue;
                if (base_callsign(d.callsign ?? "") == peer) return true;
            }
            return false;
        }

        /// <summary>Says on the map, and to the screen reader, that AI mode went on or off.</summary>
        private void announce_ai_mode(bool on)
        {
            if (on)
            {
                VarAC.show_map_notice("INFO", map_text("notice_ai_mode_on_header", "AI mode is on"),
                    map_text("notice_ai_mode_on_details", "Your messages go to {{callsign}}'s AI gateway as questions").Replace("{{callsign}}", VarAC.connected_to_fullcallsign));
            }
            else
            {
                VarAC.show_map_notice("INFO", map_text("notice_ai_mode_off_header", "AI mode is off"),
                    map_text("notice_ai_mode_off_details", "Your messages go to {{callsign}} again").Replace("{{callsign}}", VarAC.connected_to_fullcallsign));
            }
            acc_reannounce_at = DateTime.UtcNow.AddSeconds(0.3);
            layout_rail();
            invalidate_rail();
        }
    }
}
