/*
 * Runs the map's two listening sessions, an EmComm check-in and a path finder search, and draws
 * the EmComm pill and its fade animation. Each session starts by stamping a UTC send time and
 * clearing its answer dictionary; periodic collectors then scan the map's beacon data or broadcast
 * lines received since that time, keep one answer per base callsign, and invalidate the map. Both
 * draw methods turn their answers into roll_row lists for the shared draw_roll_panel, which
 * registers hit rectangles in action_buttons. checkin_action_at and pf_action_at later read those
 * rectangles back to resolve clicks.
 */
using Microsoft.Win32;
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VarAC
{
    public partial class Form58 : Form
    {
        void check_in_click()
        {
            // The guards come before anything is queued, so a refused check-in leaves the previous
            // session and its answers untouched.
            if (VarAC.disable_ptt)
            {
                VarAC.show_map_notice("WARNING", map_text("notice_checkin_not_sent_header", "Check-in not sent"), map_text("notice_ptt_locked_details", "The PTT is locked, so nothing can be transmitted.\nUnlock the PTT and try again."));
                return;
            }
            bool callingfreq = VarAC.gatehring_freqs.Any(VarAC.current_freq.Equals);
            if (callingfreq)
            {
                VarAC.show_map_notice("WARNING", map_text("notice_checkin_not_sent_header", "Check-in not sent"), map_text("notice_checkin_calling_freq_details", "A check-in can't be sent on a calling frequency.\nMove to another frequency first."));
                return;
            }
            // The request is framed as an AX.25 message addressed to "EMCOMM" from our own
            // callsign with the check-in tag as its body, then queued for the relay and broadcast
            // sender rather than sent here.
            byte[] outgoingBytes = VarAC.encode_ax25_message("EMCOMM", VarAC.mycallsign, "", VarAC.tag_emcomm_checkin_request);
            VarAC.write_log("Queueing an emcomm check-in request (map)");
            VarAC.queue_relay_notifications_and_broadcast_outgoing.Enqueue(outgoingBytes);
            VarAC.refresh_message_queue_textbox();
            // Stamping the send time opens the listening window that collect_checkin_answers
            // measures from, and clearing the answers drops the previous session's rows before any
            // new reply can be added.
            checkin_sent_utc = DateTime.UtcNow;
            checkin_answers.Clear();
            checkin_panel_shown = true;
            map.Invalidate();
        }

        /// <summary>
        /// Adds a row for each station whose beacon arrived since the check-in went out, for as
        /// long as the window of snr_spark_minutes stays open.
        /// </summary>
        void collect_checkin_answers()
        {
            if (checkin_sent_utc == DateTime.MinValue)
                return; // no check-in has been sent
            if (DateTime.UtcNow > checkin_sent_utc.AddMinutes(snr_spark_minutes))
                return; // listening window is over; answers stay until a new check-in starts
            if (all_data_arr == null)
                return;
            // Beacons up to two seconds older than the send time still count, so an answer timed
            // just before our own stamp is not lost.
            DateTime since = checkin_sent_utc.AddSeconds(-2.0); // small margin for clock skew
            string me = base_callsign(VarAC.mycallsign);
            bool added = false;
            foreach (VarAC.map_data d in all_data_arr)
            {
                if (d.type != "Beacon" || d.time < since)
                    continue;
                // Stations are keyed by base callsign, so replies from two SSIDs of one station
                // fold into a single row, and the first beacon seen keeps it.
                string kb = base_callsign(d.callsign);
                if (kb == me)
                    continue; // our own echo
                if (checkin_answers.ContainsKey(kb))
                    continue; // one row per station — a new reply updates the map, not this row
                checkin_answers[kb] = d;
                added = true;
            }
            // The map is only repainted when a new row appeared, not on every scan.
            if (added)
                map.Invalidate();
        }

        // The check-in roll, hanging under the EmComm banner: one row per station that
        // answered, in the order the answers came in.
        void draw_checkin_panel(Graphics g)
        {
            if (!checkin_panel_shown)
                return;
            if (emcomm_banner_rect.IsEmpty)
                return;
            float k = ui_k();
            // Rows are ordered by answer time, and at most eight are shown; the title still counts
            // every answer. For example, 11 answers draw 8 rows, "11 answered" and "+3 more".
            List<VarAC.map_data> answers = checkin_answers.Values.OrderBy(d => d.time).ToList();
            int n = answers.Count;
            if (n > 8)
                n = 8;
            string[] distances = new string[n];
            string[] snrs = new string[n];
            string[] delays = new string[n];
            for (int i = 0; i < n; i++)
            {
                distances[i] = checkin_distance_text(answers[i].locator);
                snrs[i] = "";
                if (!string.IsNullOrEmpty(answers[i].snr))
                    snrs[i] = answers[i].snr + " dB";
                delays[i] = checkin_delay_text(answers[i].time);
            }
            string title = map_text("checkin_title", "Check-in {{time}} · {{count}} answered");
            title = title.Replace("{{time}}", checkin_sent_utc.ToLocalTime().ToString("HH:mm")).Replace("{{count}}", answers.Count.ToString());
            // Remaining time is rendered as minutes:seconds; 7 minutes and 5 seconds left gives
            // "7:05". Once it reaches zero or below, the done text is shown instead.
            TimeSpan remaining = checkin_sent_utc.AddMinutes(snr_spark_minutes) - DateTime.UtcNow;
            string roll_done = map_text("roll_done", "Done · listened for {{minutes}} minutes").Replace("{{minutes}}", 10.ToString());
            string roll_running = map_text("roll_listening", "Listening for answers · {{time}} left");
            string state = roll_done;
            if (remaining.TotalSeconds > 0.0)
                state = roll_running.Replace("{{time}}", ((int)remaining.TotalMinutes).ToString() + ":" + remaining.Seconds.ToString("00"));
            string more = map_text("roll_more", "+{{count}} more (all are on the map)").Replace("{{count}}", (answers.Count - n).ToString());
            List<roll_row> rows = new List<roll_row>();
            for (int i = 0; i < n; i++)
            {
                roll_row rr = new roll_row();
                // The key carries the base callsign after a fixed prefix, which is how
                // checkin_action_at recognises rows of this panel in the shared action_buttons
                // map.
                rr.key = "CheckinRow|" + base_callsign(answers[i].callsign);
                rr.callsign = answers[i].callsign;
                rr.columns = new string[] { distances[i], snrs[i], delays[i] };
                rows.Add(rr);
            }
            // These forms are only measured, not drawn, so the panel is wide enough for the state
            // line in both of its wordings.
            string[] forms = { roll_running.Replace("{{time}}", "10:00"), roll_done };
            Color[] colors = { Color.FromArgb(150, 150, 150), Color.FromArgb(150, 150, 150), Color.LightGray };
            float center_x = emcomm_banner_rect.X + emcomm_banner_rect.Width / 2.0f;
            // The panel hangs eight scaled pixels under the EmComm banner and returns early while
            // that banner has no rectangle.
            int top = emcomm_banner_rect.Bottom + (int)(8.0f * k);
            // The returned rectangle is kept in checkin_panel_rect, which draw_path_finder_panel
            // uses to stack its own panel underneath.
            checkin_panel_rect = draw_roll_panel(g, center_x, top, title, state, forms, rows, answers.Count, more, map_text("roll_no_replies", "No replies yet"), "CheckinClose", Color.FromArgb(160, 220, 50, 50), colors);
        }

        // The shared roll panel, used by both check-in and path finder: a title with the
        // number of answers, a line that says where the session stands, one compact row per
        // station, the count that did not fit in the table, and a close x. The caller picks
        // the colors, so the panel keeps the look of the window it belongs to.
        Rectangle draw_roll_panel(Graphics g, float center_x, int top, string title, string state, string[] state_forms, List<roll_row> rows, int total, string more_text, string empty_text, string close_key, Color edge_color, Color[] column_colors)
        {
            // Every size is multiplied by the UI scale k, so the layout grows with the display
            // scaling. The column count comes from column_colors, so each row needs at least that
            // many column strings.
            float k = ui_k();
            int n = rows.Count;
            bool more = total > n;
            int cc = column_colors.Length;
            float hpad = 12.0f * k;
            float col_gap = 12.0f * k;
            float close_size = slot_row_px * k;

            // Content column widths: the widest text per column, over every row, padded out
            // to whole pixels.
            float name_col_w = 0.0f;
            float[] wcol = new float[cc];
            float row_font_h = g.MeasureString("Ag", notif_title_font).Height;
            foreach (roll_row rr in rows)
            {
                float sw = g.MeasureString(rr.callsign, notif_title_font).Width;
                if (sw > name_col_w)
                    name_col_w = sw;
                for (int ci = 0; ci < cc; ci++)
                {
                    float cwt = g.MeasureString(rr.columns[ci], notif_small_font).Width;
                    if (cwt > wcol[ci])
                        wcol[ci] = cwt;
                }
            }
            // Rounding up and adding a few scaled pixels keeps measured text from being clipped
            // when it is drawn a pixel wider than measured.
            name_col_w = (float)Math.Ceiling(name_col_w) + 3.0f * k;
            for (int ci = 0; ci < cc; ci++)
                wcol[ci] = (float)Math.Ceiling(wcol[ci]) + 2.0f * k; // slack for floats rounding the actual draw up by a pixel

            // Width: enough for the header, for the state line, for the widest row, with the
            // close X sitting clear to the right of the title. Never wider than the text needs,
            // and never wider than the space the map still has to see.
            SizeF tsize = g.MeasureString(title, pick_font);
            float state_w = 0.0f;
            foreach (string sf in state_forms)
            {
                float sw = g.MeasureString(sf, notif_small_font).Width;
                if (sw > state_w)
                    state_w = sw;
            }
            float row_w = hpad + name_col_w + hpad;
            for (int ci = 0; ci < cc; ci++)
                row_w += col_gap + wcol[ci];
            float panel_w = 240.0f * k;
            // The width is the largest of 240 scaled pixels, the title plus gap, close button and
            // both paddings, the state line, the full row and the more line. With k=1, a 250 px
            // title and a 20 px close button give 250+6+20+24 = 300.
            if (tsize.Width + 6.0f * k + close_size + hpad * 2.0f > panel_w)
                panel_w = tsize.Width + 6.0f * k + close_size + hpad * 2.0f;
            if (state_w + hpad * 2.0f > panel_w)
                panel_w = state_w + hpad * 2.0f;
            if (row_w > panel_w)
                panel_w = row_w;
            if (more)
            {
                float mw = g.MeasureString(more_text, notif_small_font).Width + hpad * 2.0f;
                if (mw > panel_w)
                    panel_w = mw;
            }
            // The result is capped to the space float_panel_most allows, even if text must then be
            // trimmed.
            float pmost = float_panel_most();
            if (panel_w > pmost)
                panel_w = pmost;

            // Height: the header band, the state line, one strip per row, and the more line.
            float header_h = tsize.Height + 6.0f * k;
            if (header_h < 24.0f * k)
                header_h = 24.0f * k;
            float state_h = row_font_h + 2.0f * k;
            if (state_h < 18.0f * k)
                state_h = 18.0f * k;
            float row_h = row_font_h + 8.0f * k;
            if (row_h < 24.0f * k)
                row_h = 24.0f * k;
            float rows_h = n * row_h;
            // An empty panel keeps one row of height for the empty text, and an overflow adds a
            // line the height of the state line for the more text.
            if (n == 0)
                rows_h = row_h;
            if (more)
                rows_h += state_h;
            // With k=1, a 24 px header, an 18 px state line and three 24 px rows, the height is
            // 6+24+18+4+72+8 = 132.
            int panel_h = (int)(6.0f * k + header_h + state_h + 4.0f * k + rows_h + 8.0f * k);

            // Centred on center_x and kept on screen.
            int panel_w_i = (int)Math.Ceiling(panel_w);
            int px = (int)(center_x - panel_w_i / 2.0f);
            int frame_right = (int)float_panel_right(panel_w_i);
            // The panel is first pulled left so it ends at frame_right, then pushed right to at
            // least 8 px. If both apply, the left margin wins.
            if (px + panel_w_i > frame_right)
                px = frame_right - panel_w_i;
            if (px < 8)
                px = 8;
            Rectangle panel_rect = new Rectangle(px, top, panel_w_i, panel_h);
            // Antialiasing is switched on for the rounded shapes and restored before returning,
            // because the Graphics object is shared with the rest of the map painting.
            SmoothingMode sm_old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bg = new SolidBrush(Color.FromArgb(245, 28, 32, 36)))
            using (Pen rim = new Pen(edge_color))
            using (Brush muted = new SolidBrush(Color.FromArgb(150, 150, 150)))
            using (Brush hover = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
            using (StringFormat sf_l = new StringFormat())
            using (StringFormat sf_r = new StringFormat())
            {
                sf_l.LineAlignment = StringAlignment.Center;
                sf_l.FormatFlags = StringFormatFlags.NoWrap;
                // Left-aligned text is kept on one line and trimmed with an ellipsis, so a long
                // title or station name gives way first.
                sf_l.Trimming = StringTrimming.EllipsisCharacter;
                sf_r.LineAlignment = StringAlignment.Center;
                sf_r.Alignment = StringAlignment.Far;
                // Right-aligned column text is never clipped or trimmed, because the columns were
                // measured to fit and the name column absorbs any shortfall.
                sf_r.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                sf_r.Trimming = StringTrimming.None;

                // The frame and the close X.
                fill_rounded(g, panel_rect, 10.0f, bg);
                draw_rounded(g, panel_rect, 10.0f, rim);
                // The close button sits at the right edge of the panel and is centred vertically
                // in the header band.
                RectangleF close_rect = new RectangleF(panel_rect.Right - col_gap + 4.0f * k - close_size, panel_rect.Y + 6.0f * k + (header_h - close_size) / 2.0f, close_size, close_size);
                draw_close_button(g, close_key, close_rect, k);

                // The title line: what this answer set is about, on the left.
                RectangleF head_rect = new RectangleF(panel_rect.X + col_gap, panel_rect.Y + 6.0f * k, close_rect.X - 4.0f * k - (panel_rect.X + col_gap), header_h);
                g.DrawString(title, pick_font, Brushes.White, head_rect, sf_l);

                // The state line under it: where the session stands.
                RectangleF tri_rect = new RectangleF(panel_rect.X + col_gap, head_rect.Bottom, panel_rect.Width - col_gap * 2.0f, state_h);
                g.DrawString(state, notif_small_font, muted, tri_rect, sf_l);
                float row0 = tri_rect.Bottom + 4.0f * k;

                // With nothing to report the panel says so under the state line, so a window
                // that is open and listening still reads as open and listening when it is empty.
                if (n == 0)
                    g.DrawString(empty_text, notif_small_font, muted, new RectangleF(panel_rect.X + col_gap, row0, panel_rect.Width - col_gap * 2.0f, row_h), sf_l);

                // One strip per row: the station name in front, the columns behind it, each
                // in its own colour.
                for (int i = 0; i < n; i++)
                {
                    roll_row rr = rows[i];
                    RectangleF row_rect = new RectangleF(panel_rect.X + 6.0f * k, row0 + i * row_h, panel_rect.Width - 12.0f * k, row_h);
                    // Each row's rectangle is written into action_buttons on every paint, which
                    // keeps hit testing in line with what was last drawn.
                    action_buttons[rr.key] = Rectangle.Round(row_rect);
                    if (action_hover == rr.key)
                        fill_rounded(g, row_rect, 6.0f, hover);

                    // The columns, laid from the right edge of the row toward the name.
                    float right_edge = row_rect.Right - 6.0f * k;
                    // Columns are placed from the right edge inward, each using its measured width
                    // plus the gap, so they line up across rows whatever the station names.
                    for (int ci = cc - 1; ci >= 0; ci--)
                    {
                        RectangleF cell = new RectangleF(right_edge - wcol[ci], row_rect.Y, wcol[ci], row_rect.Height);
                        using (Brush nb = new SolidBrush(column_colors[ci]))
                            g.DrawString(rr.columns[ci], notif_small_font, nb, cell, sf_r);
                        right_edge = cell.X - col_gap;
                    }

                    // The station name, at the row's left and in its own colour.
                    RectangleF name_rect = new RectangleF(row_rect.X + 6.0f * k, row_rect.Y, right_edge - (row_rect.X + 6.0f * k), row_rect.Height);
                    using (Brush nb = new SolidBrush(rr.callsign_color))
                        g.DrawString(rr.callsign, notif_title_font, nb, name_rect, sf_l);
                }
                if (more)
                {
                    float mr_y = row0 + n * row_h;
                    g.DrawString(more_text, notif_small_font, muted, new RectangleF(panel_rect.X + col_gap, mr_y, panel_rect.Width - col_gap * 2.0f, state_h), sf_l);
                }
            }
            g.SmoothingMode = sm_old;
            return panel_rect;
        }

        /// <summary>
        /// Formats how long after the check-in an answer arrived. An answer 95 seconds later reads
        /// "+1:35", and an answer stamped before the send time reads "+0:00".
        /// </summary>
        string checkin_delay_text(DateTime answered)
        {
            TimeSpan d = answered - checkin_sent_utc;
            if (d.TotalSeconds < 0.0)
                d = TimeSpan.Zero;
            return "+" + ((int)d.TotalMinutes).ToString() + ":" + d.Seconds.ToString("00");
        }

        /// <summary>
        /// Gives the distance from our locator to the station's locator, or an empty string when
        /// either locator is missing or the distance helper returns -9999.
        /// </summary>
        string checkin_distance_text(string locator)
        {
            if (string.IsNullOrEmpty(locator))
                return "";
            if (string.IsNullOrEmpty(VarAC.mylocator))
                return "";
            int miles = VarAC.compute_loc_distance(VarAC.mylocator, locator);
            if (miles == -9999)
                return "";
            if (VarAC.loc_distance_unit == "MI")
                return miles.ToString() + " mi";
            // Distances are computed in miles and converted for display; 100 miles gives
            // Convert.ToInt32(160.934) = 161, shown as "161 km".
            return Convert.ToInt32((double)miles * 1.60934).ToString() + " km";
        }

        /// <summary>
        /// Hit-tests a point against only the check-in panel's close button and rows, because
        /// action_buttons also holds other panels' and controls' rectangles. It returns the first
        /// matching key, or an empty string.
        /// </summary>
        string checkin_action_at(Point p)
        {
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                bool mine = false;
                if (kv.Key == "CheckinClose")
                    mine = true;
                if (kv.Key.StartsWith("CheckinRow|"))
                    mine = true;
                if (mine)
                {
                    if (kv.Value.Contains(p))
                        return kv.Key;
                }
            }
            return "";
        }
        /// <summary>
        /// Sends a path finder for the given station through VarAC.send_path_finder, which answers
        /// with a status string. "PTT", "WAIT" and "CALLSIGN" each show a notice and stop.
        /// </summary>
        void start_path_finder(string callsign)
        {
            if (!VarAC.feature_path_finder)
                return;
            VarAC main = get_dashboard();
            if (main == null)
                return;
            // Any SSID is removed, so the search targets the base station.
            string call = without_ssid(callsign.Trim());
            string result = VarAC.send_path_finder(call);
            if (result == "PTT")
            {
                VarAC.show_map_notice(
                    "WARNING",
                    map_text("notice_pf_not_sent_header", "Path finder not sent"),
                    map_text("notice_ptt_locked_details", "The PTT is locked, so nothing can be transmitted.\nUnlock the PTT and try again."));
                return;
            }
            if (result == "WAIT")
            {
                show_pf_wait_notice(main);
                return;
            }
            if (result == "CALLSIGN")
            {
                VarAC.show_map_notice(
                    "WARNING",
                    map_text("notice_pf_not_sent_header", "Path finder not sent"),
                    map_text("notice_pf_bad_callsign_details", "A path finder needs a callsign of up to 7 characters,\nwithout spaces, and not your own."));
                return;
            }
            // Any other result means it went out, so a search is started using the send time the
            // sender recorded. That also keeps follow_path_finder_sent from starting the same
            // search a second time.
            begin_pf_search(call, VarAC.path_finder_last_send_time);
        }

        void show_pf_wait_notice(VarAC main)
        {
            // The wait notice reads its text from the dashboard window and fills in the configured
            // number of seconds to wait.
            string details = main.messagebox_cant_send_path_finder_now_wait_details.Replace("{{seconds}}", VarAC.path_finder_wait_time_seconds.ToString());
            VarAC.show_map_notice("WARNING", main.messagebox_cant_send_path_finder_now_wait_header, details);
        }

        /// <summary>
        /// Resets the path finder session for a new target. The send time opens the five-minute
        /// listening window, and the target's locator is looked up now, possibly empty until a
        /// beacon from it is seen.
        /// </summary>
        void begin_pf_search(string target, DateTime sent_utc)
        {
            pf_target = target;
            pf_target_locator = station_locator(target);
            pf_sent_utc = sent_utc;
            pf_answers.Clear();
            pf_panel_shown = true;
            map.Invalidate();
        }

        // The path finder can be sent from the Connect window as well as from the map, and the map should follow it whichever way it goes out.
        void follow_path_finder_sent()
        {
            // Only a send newer than the current session and less than five minutes old starts a
            // new search. Because begin_pf_search stores that time, later calls return early.
            DateTime sent_at = VarAC.path_finder_last_send_time;
            if (sent_at <= pf_sent_utc)
                return;
            if (DateTime.UtcNow > sent_at.AddMinutes(5.0))
                return; // too old to follow
            string call = without_ssid(VarAC.path_finder_callsign.Trim().ToUpper());
            if (call == "")
                return;
            begin_pf_search(call, sent_at);
        }

        // The locator of a station as we have seen it on the map, or "" if we have not heard it.
        string station_locator(string callsign)
        {
            if (all_data_arr == null)
                return "";
            string key = base_callsign(callsign);
            foreach (VarAC.map_data d in all_data_arr)
                if (!string.IsNullOrEmpty(d.locator) && base_callsign(d.callsign) == key)
                    return d.locator;
            return "";
        }

        void collect_pf_answers()
        {
            // Locators are filled in before the window check, so lines can appear later for
            // stations whose beacons arrive after the window closes.
            if (pf_sent_utc == DateTime.MinValue)
                return; // no path finder has been sent
            if (pf_panel_shown)
            {
                // Beacons may have come in after the search began.
                if (pf_target_locator == "")
                    pf_target_locator = station_locator(pf_target);
                foreach (pf_answer a in pf_answers.Values)
                    if (a.locator == "")
                        a.locator = station_locator(a.callsign);
            }
            if (DateTime.UtcNow > pf_sent_utc.AddMinutes(5.0))
                return; // listening window is over; the lines stay
            DateTime since = pf_sent_utc.AddSeconds(-2.0); // small margin for clock skew
            string me = base_callsign(VarAC.mycallsign);
            string target = base_callsign(pf_target);
            bool added = false;
            // Answers come from broadcast lines addressed to our base callsign, received no
            // earlier than two seconds before the send, and not sent by us. The first answer per
            // base callsign is kept.
            foreach (VarAC.map_broadcast b in bcast_lines)
            {
                if (b.time < since)
                    continue;
                if (base_callsign(b.to) != me)
                    continue; // an answer comes back addressed to the station that ran the search
                string from = base_callsign(b.from);
                if (from == me)
                    continue; // our own echo
                if (pf_answers.ContainsKey(from))
                    continue;
                string body = VarAC.desanitize_text(b.text);
                pf_answer ans = null;
                // A relayed response is decoded into SNR, band and hours, and one that throws
                // while decoding is skipped.
                if (body.StartsWith(VarAC.path_finder_response_header))
                {
                    try
                    {
                        Tuple<string, string, string> d;
                        d = VarAC.decode_path_finder_response(body);
                        ans = new pf_answer();
                        ans.snr = d.Item1;
                        ans.band = d.Item2;
                        ans.hours = d.Item3;
                    }
                    catch (Exception)
                    {
                        ans = null; // a response that will not decode is not an answer
                    }
                }
                else if (from == target && body.StartsWith(VarAC.tag_sn))
                {
                    // The station in question answered the search directly.
                    ans = new pf_answer();
                    ans.direct = true;
                    int angle = body.IndexOf('>');
                    if (angle > VarAC.tag_sn.Length)
                        ans.snr = body.Substring(VarAC.tag_sn.Length, angle - VarAC.tag_sn.Length);
                }
                if (ans == null)
                    continue;
                ans.callsign = b.from;
                ans.time = b.time;
                ans.locator = station_locator(b.from);
                // Answers are keyed by base callsign while the displayed callsign keeps the
                // sender's full form.
                pf_answers[from] = ans;
                added = true;
            }
            if (added)
                map.Invalidate();
        }

        // The age of an answer, in whole hours.
        string pf_hours_text(string hours)
        {
            // An age of "0" hours reads as less than one hour, and any other value is shown as
            // given followed by " h".
            if (hours == "0")
                return map_text("pf_less_than_hour", "less than 1 h");
            return hours + " h";
        }

        // The colour of a received-SNR, so the answers read by strength at a glance: strong, medium, weak.
        Color pf_snr_color(string snr)
        {
            int dB;
            // A leading plus sign is removed before parsing. "+3" is strong, "-5" is medium, "-12"
            // is weak, and text that does not parse falls back to medium.
            if (!int.TryParse(snr.Replace("+", ""), out dB))
                return pf_medium_color;
            if (dB >= 0)
                return pf_strong_color;
            if (dB >= -10)
                return pf_medium_color;
            return pf_weak_color;
        }

        // The line width of a received-SNR, for the same reason.
        float pf_snr_width(string snr)
        {
            int dB;
            // Uses the same thresholds as pf_snr_color: 3.0 for 0 dB and up, 2.5 down to -10 dB or
            // when unparsable, and 2.0 below that.
            if (!int.TryParse(snr.Replace("+", ""), out dB))
                return 2.5f;
            if (dB >= 0)
                return 3.0f;
            if (dB >= -10)
                return 2.5f;
            return 2.0f;
        }

        void draw_path_finder_panel(Graphics g)
        {
            // The rectangle is cleared first, so it stays empty whenever the panel is hidden or
            // the map is not in dashboard mode.
            pf_panel_rect = Rectangle.Empty;
            if (!pf_panel_shown)
                return;
            if (!dashboard_mode)
                return;
            float k = ui_k();

            // Direct answers first, then strongest SNR.
            List<pf_answer> direct = (from x in pf_answers.Values where x.direct select x).ToList<pf_answer>();
            // Direct answers keep the dictionary's order, and relayed answers are sorted by SNR
            // from strongest to weakest.
            List<pf_answer> indirect = (from x in pf_answers.Values where !x.direct orderby snr_value(x.snr) descending select x).ToList<pf_answer>();
            List<pf_answer> all = new List<pf_answer>();
            all.AddRange(direct);
            all.AddRange(indirect);
            int n = all.Count;
            if (n > 8)
                n = 8;
            List<roll_row> rows = new List<roll_row>();
            for (int i = 0; i < n; i++)
            {
                pf_answer a = all[i];
                roll_row rr = new roll_row();
                rr.key = "PfRow|" + base_callsign(a.callsign);
                rr.callsign = a.callsign;
                string snr_col = "";
                if (a.snr != "")
                    snr_col = a.snr + " dB";
                if (a.direct)
                {
                    rr.callsign_color = pf_direct_color;
                    // A direct row shows the "heard you directly" text where a relayed row shows
                    // when and on which band the station heard the target.
                    rr.columns = new string[] { map_text("pf_heard_you_directly", "heard you directly"), snr_col, checkin_distance_text(a.locator) };
                }
                else
                {
                    string how = map_text("pf_heard_it", "heard it {{ago}} ago on {{band}}").Replace("{{ago}}", pf_hours_text(a.hours)).Replace("{{band}}", a.band);
                    rr.columns = new string[] { how, snr_col, checkin_distance_text(a.locator) };
                }
                rows.Add(rr);
            }
            string title = map_text("pf_title", "Path to {{callsign}} · {{time}} · {{count}} answers");
            // A single answer picks the singular title wording. Every other count, including zero,
            // uses the plural one.
            if (all.Count == 1)
                title = map_text("pf_title_one", "Path to {{callsign}} · {{time}} · 1 answer");
            title = title.Replace("{{callsign}}", pf_target).Replace("{{time}}", pf_sent_utc.ToLocalTime().ToString("HH:mm")).Replace("{{count}}", all.Count.ToString());
            TimeSpan remaining = pf_sent_utc.AddMinutes(5.0) - DateTime.UtcNow;
            string roll_done = map_text("roll_done", "Done · listened for {{minutes}} minutes").Replace("{{minutes}}", 5.ToString());
            string roll_running = map_text("roll_listening", "Listening for answers · {{time}} left");
            string state = roll_done;
            if (remaining.TotalSeconds > 0.0)
                state = roll_running.Replace("{{time}}", ((int)remaining.TotalMinutes).ToString() + ":" + remaining.Seconds.ToString("00"));
            string[] forms = { roll_running.Replace("{{time}}", "0:00"), roll_done };
            string more = map_text("pf_more", "+{{count}} more").Replace("{{count}}", (all.Count - n).ToString());

            // Under the banners, or up by the top icons if neither is up.
            int top = top_stack_y();
            if (!emcomm_banner_rect.IsEmpty)
                top = emcomm_banner_rect.Bottom + (int)(8.0f * k);
            if (!checkin_panel_rect.IsEmpty)
                top = checkin_panel_rect.Bottom + (int)(8.0f * k);
            Color[] colors = { Color.FromArgb(150, 150, 150), Color.LightGray, Color.FromArgb(150, 150, 150) };
            // The panel is centred at half of rail_rect.X, which is the middle of the area to the
            // left of the rail.
            pf_panel_rect = draw_roll_panel(g, rail_rect.X / 2.0f, top, title, state, forms, rows, all.Count, more, map_text("pf_no_answers", "No answers yet"), "PfClose", Color.FromArgb(160, 70, 160, 255), colors);
        }

        // A received-SNR as a number, for sorting; one that does not parse goes last.
        int snr_value(string snr)
        {
            // Used only for sorting. A value that does not parse becomes -999, so with a
            // descending sort it lands after any real SNR.
            int dB;
            if (int.TryParse(snr.Replace("+", ""), out dB))
                return dB;
            return -999;
        }

        // What is under a point in the path finder panel, the way checkin_action_at does for the check-in panel.
        string pf_action_at(Point p)
        {
            // Matches only the path finder close button and its rows, returning the first hit or
            // an empty string.
            foreach (KeyValuePair<string, Rectangle> kv in action_buttons)
            {
                bool mine = false;
                if (kv.Key == "PfClose") 
                    mine = true;
                if (kv.Key.StartsWith("PfRow|"))
                    mine = true;
                if (mine)
                {
                    if (kv.Value.Contains(p))
                        return kv.Key;
                }
            }
            return "";
        }

        // The paths found, one great-circle line per answer in that answer's own colour and width. A direct answer draws home to the target; any other draws home to the station that answered, and that station on to the target.
        void draw_path_finder_lines(Graphics g, float tileX, float tile_w, float tile_h)
        {
            if (!pf_panel_shown)
                return;
            if (!dashboard_mode)
                return;
            // Nothing is drawn without our own locator. Every endpoint needs a locator of at least
            // four characters, or that line is skipped.
            string home = me_local.locator;
            if (string.IsNullOrEmpty(home))
                return;
            string target = pf_target_locator;
            foreach (pf_answer a in pf_answers.Values)
            {
                if (a.direct)
                {
                    if (target.Length >= 4)
                        DrawGreatCircleOnTile(g, home, target, tileX, tile_w, tile_h, pf_direct_color, 3.5f);
                    continue;
                }
                if (a.locator.Length < 4)
                    continue; // no location known for that station
                Color c = pf_snr_color(a.snr);
                float w = pf_snr_width(a.snr);
                // A relayed answer draws home to the relaying station and, when the target's
                // locator is known, on to the target, both legs in the same SNR colour and width.
                DrawGreatCircleOnTile(g, home, a.locator, tileX, tile_w, tile_h, c, w);
                if (target.Length >= 4)
                    DrawGreatCircleOnTile(g, a.locator, target, tileX, tile_w, tile_h, c, w);
            }

            // A pulsing ring on the target itself.
            if (target.Length < 4)
                return;
            PointF pt = CalculateScreenPoint(target, tileX, tile_w, tile_h);
            // s swings between 0 and 1 once every 1.5 seconds, so the ring radius varies from 1.7
            // to 2.0 times dot_r and its alpha from 160 to 255.
            double s = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 1.5);
            float rr = dot_r * (1.7f + 0.3f * (float)s);
            using (Pen pen = new Pen(Color.FromArgb(160 + (int)(95.0 * s), pf_strong_color), 2.5f))
                g.DrawEllipse(pen, pt.X - rr, pt.Y - rr, rr * 2.0f, rr * 2.0f);
        }

        /// <summary>
        /// Draws a clipboard scaled by k around the given centre: a 10 by 12 outline, a small
        /// rounded clip at the top, and two short text lines.
        /// </summary>
        void draw_clipboard_icon(Graphics g, float cx, float cy, float k, Color c)
        {
            using (Pen p = new Pen(c, 1.4f * k))
            using (Brush b = new SolidBrush(c))
            {
                g.DrawRectangle(p, cx - 5.0f * k, cy - 5.0f * k, 10.0f * k, 12.0f * k);
                fill_rounded(g, new RectangleF(cx - 2.5f * k, cy - 7.0f * k, 5.0f * k, 3.5f * k), 1.0f * k, b);
                g.DrawLine(p, cx - 2.5f * k, cy, cx + 2.5f * k, cy);
                g.DrawLine(p, cx - 2.5f * k, cy + 3.0f * k, cx + 2.5f * k, cy + 3.0f * k);
            }
        }

        void step_emcomm_anim()
        {
            // The frame time is capped at 0.2 seconds, so after a stall the animation moves by at
            // most one capped step instead of jumping.
            float dt = (float)(DateTime.UtcNow - emcomm_anim_last).TotalSeconds;
            emcomm_anim_last = DateTime.UtcNow;
            if (dt > 0.2f)
                dt = 0.2f;
            float target = 0.0f;
            if (emcomm_mode())
                target = 1.0f;
            // When the value already equals its target, the method returns without changing the
            // timer or repainting.
            if (emcomm_anim == target)
                return;
            // The step passed to move_toward is the frame time divided by emcomm_anim_seconds;
            // with a 0.05 s frame and a 0.5 s fade that is 0.1.
            emcomm_anim = move_toward(emcomm_anim, target, dt / emcomm_anim_seconds);
            animationTimer.Interval = cluster_db_grace;
            map.Invalidate();
        }
        // True while the operation mode is EmComm.
        bool emcomm_mode()
        {
            // The comparison is exact and case-sensitive.
            return (VarAC.operation_mode == "EmComm");
        }
        /// <summary>
        /// Draws the pill right-aligned at the given x and returns its left edge, so the caller can
        /// place the next item to its left.
        /// </summary>
        float draw_emcomm_pill(Graphics g, Font f, float right, float y, float h, float k)
        {
            bool on = emcomm_mode();
            string label = map_text("pill_emcomm", "EmComm");
            if (on)
                label = map_text("pill_emcomm_on", "EMCOMM ON");
            SizeF tsize = g.MeasureString(label, f);
            float dot_size = 8.0f * k;
            float pill_w = 10.0f * k + dot_size + 5.0f * k + tsize.Width + 10.0f * k;
            RectangleF rect = new RectangleF(right - pill_w, y, pill_w, h);
            // The hit rectangle is registered before the pressed offset, so the click target does
            // not shift by a pixel while the button is held.
            action_buttons["EmComm"] = Rectangle.Round(rect);
            // Hover shows only while nothing is pressed, and the pressed look shows only while the
            // pointer is still over the pill that was pressed.
            bool hover = (action_hover == "EmComm" && action_pressed == "");
            bool pressed = (action_pressed == "EmComm" && action_hover == "EmComm");
            if (pressed)
                rect.Offset(0.0f, 1.0f);
            float dot_x = rect.X + 10.0f * k;
            float dot_y = rect.Y + (h - dot_size) / 2.0f;
            float text_x = dot_x + dot_size + 5.0f * k;
            float text_y = rect.Y + (h - tsize.Height) / 2.0f + 1.0f;

            // Off: a dim pill with a red ring.
            if (!on)
            {
                // The background alpha is 28 when idle, 60 on hover and 18 while pressed.
                int alpha = 28;
                if (hover) 
                    alpha = 60;
                if (pressed)
                    alpha = 18;
                using (Brush pb = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255)))
                    fill_rounded(g, rect, h / 2.0f, pb);
                using (Pen rp = new Pen(Color.FromArgb(190, 235, 90, 90), 1.5f * k))
                    g.DrawEllipse(rp, dot_x, dot_y, dot_size, dot_size);
                using (Brush tb = new SolidBrush(Color.FromArgb(185, 185, 185)))
                    g.DrawString(label, f, tb, text_x, text_y);
                return rect.X;
            }
            // s completes one pulse every two seconds, giving a text alpha from 190 to 255 and a
            // red halo alpha from 0 to 80. Hover fixes both values.
            double s = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 2.0);
            int text_alpha = 190 + (int)(65.0 * s);
            int halo_alpha = (int)(80.0 * s);
            if (hover)
            {
                text_alpha = 255;
                halo_alpha = 60;
            }
            RectangleF halo = new RectangleF(rect.X - 3.0f * k, rect.Y - 3.0f * k, rect.Width + 6.0f * k, rect.Height + 6.0f * k);
            using (Brush halo_brush = new SolidBrush(Color.FromArgb(halo_alpha, 255, 40, 40)))
                fill_rounded(g, halo, halo.Height / 2.0f, halo_brush);
            using (Brush pill_brush = new SolidBrush(Color.FromArgb(text_alpha, 215, cluster_db_grace, cluster_db_grace)))
                fill_rounded(g, rect, h / 2.0f, pill_brush);
            g.FillEllipse(Brushes.White, dot_x, dot_y, dot_size, dot_size);
            g.DrawString(label, f, Brushes.White, text_x, text_y);
            return rect.X;
        }
    }
}
