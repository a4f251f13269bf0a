using System;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Timers;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Timer = System.Timers.Timer;
using System.Linq;
using VarAC.Properties;
using System.Xml.Serialization;






namespace VarAC
{
	public partial class Form58 : Form
	{
		// The log pair: the application log on the left, the modem log on the right, under
		// one header. Nothing but the header is drawn while the panel is closed.
		private void draw_logs(Graphics g) {
			// Hits, scrollbar tracks and jump buttons are reset before any early return, so a
			// closed panel leaves nothing clickable behind.
			logs_row_hits.Clear();
			sb_logs_app.track = RectangleF.Empty;
			sb_logs_modem.track = RectangleF.Empty;
			// The live ▼ jump buttons are made while a half is drawn, so forget last frame's
			// on every pass.
			tile_buttons.Remove("logs_min");
			tile_buttons.Remove("logs_live_app");
			tile_buttons.Remove("logs_live_modem");
			if (logs_rect.IsEmpty) return;
			SmoothingMode old_sm = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush panel_brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
			using (Font small_font = make_font("Arial", 9f, FontStyle.Bold))
			using (Font big_font = make_font("Arial", 14f, FontStyle.Bold)) {
				fill_rounded(g, logs_rect, 8f, panel_brush);
				int mid = logs_mid_x();
				draw_header(g, small_font, logs_rect, map_text("logs_application_log", "Application log"), "logs", logs_min, false, false);
				g.DrawString(map_text("logs_modem_log", "Modem log"), small_font, Brushes.LightGray, mid + 10, logs_rect.Y + 7);
				if (logs_open <= 0f) {
					// The smoothing mode must be restored on this early return as well.
					g.SmoothingMode = old_sm;
					return;
				}
				g.DrawString("⋯", big_font, Brushes.LightGray, logs_more_rect.X + 2, logs_more_rect.Y - 2);
				int top = logs_rect.Y + header_h + header_gap;
				using (Pen sep = new Pen(Color.FromArgb(60, 255, 255, 255)))
					g.DrawLine(sep, mid, top, mid, logs_rect.Bottom - 6);
				Rectangle app_r = new Rectangle(logs_rect.X, top, mid - logs_rect.X, logs_rect.Bottom - top);
				Rectangle modem_r = new Rectangle(mid, top, logs_rect.Right - mid, logs_rect.Bottom - top);
				bool app_new = false;
				// Volatile.Read makes sure a version written on another thread is not missed
				// through a cached value.
				if (Volatile.Read(ref VarAC.map_app_log_version) != logs_app_seen) app_new = true;
				bool modem_new = false;
				if (Volatile.Read(ref VarAC.map_modem_log_version) != logs_modem_seen) modem_new = true;
				draw_log_half(g, app_r, logs_app_lines, ref logs_app_scroll, "logs_app", sb_logs_app, app_new, "logs_live_app");
				draw_log_half(g, modem_r, logs_modem_lines, ref logs_modem_scroll, "logs_modem", sb_logs_modem, modem_new, "logs_live_modem");
			}
			g.SmoothingMode = old_sm;
		}
		/// One half of the log pair: its lines, oldest first, newest at the bottom edge, a
		/// scrollbar along the side where there is something to scroll to, and a round ▼ in the
		/// corner when it is scrolled back from the live end.
		private void draw_log_half(Graphics g, Rectangle half, List<string> lines, ref int scroll, string bar_key, scroll_bar sb, bool has_new, string live_key) {
			float k = ui_k();
			int row = logs_row_h();
			float bar_w = 10f * k;
			float tx = half.X + 10;
			float tx_right = half.Right - 6 - bar_w;
			float tw = tx_right - tx;
			// fit is the number of whole rows above a 4 pixel bottom margin, e.g. (184 - 4) / 18 =
			// 10. With less than one row nothing is drawn and scroll is left unclamped.
			int fit = (half.Height - 4) / row;
			if (fit < 1) return;
			int max_scroll = lines.Count - fit;
			if (max_scroll < 0) max_scroll = 0;
			if (scroll > max_scroll) scroll = max_scroll;
			if (scroll < 0) scroll = 0;
			int last = lines.Count - scroll;
			int first = last - fit;
			if (first < 0) first = 0;
			// Rows are clipped to both the half and the panel, so a partly open panel shows
			// nothing outside itself.
			g.SetClip(Rectangle.Intersect(half, logs_rect));
			using (StringFormat sf = new StringFormat())
			using (Brush ink = new SolidBrush(Color.FromArgb(215, 215, 215)))
			using (Brush err = new SolidBrush(Color.FromArgb(255, 140, 140))) {
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				float ty = half.Y;
				for (int i = first; i < last; i++) {
					string line = lines[i];
					// Line breaks become spaces so a multi-line entry stays on its single NoWrap
					// row.
					string shown = line.Replace("\r", " ").Replace("\n", " ");
					// Keeping track of whether the length cap bit.
					bool capped = false;
					if (shown.Length > 400) {
						shown = shown.Substring(0, 400);
						capped = true;
					}
					Brush brush = ink;
					// The error check uses the full line, so a marker past character 400 still
					// turns the row red.
					if (is_error_line(line)) brush = err;
					g.DrawString(shown, logs_font, brush, new RectangleF(tx, ty, tw, row), sf);
					logs_row_hit hit = new logs_row_hit();
					// Left a few pixels inside the panel's own left edge.
					int hit_x = half.X + 4;
					int hit_w = (int)(tx + tw) - hit_x;
					// Hit areas are cut to the panel so rows outside it take no clicks.
					hit.r = Rectangle.Intersect(new Rectangle(hit_x, (int)ty, hit_w, row), logs_rect);
					// The hit keeps the uncapped, unflattened line for the tooltip and the
					// double-click.
					hit.text = line;
					hit.cut = capped;
					// A line wider than the row is cut off by the ellipsis too.
					if (g.MeasureString(shown, logs_font).Width > tw) hit.cut = true;
					logs_row_hits.Add(hit);
					ty += row;
				}
			}
			g.ResetClip();
			if (lines.Count > fit) {
				RectangleF bar_r = new RectangleF(half.Right - 3 - bar_w, half.Y, bar_w, half.Bottom - 4 - half.Y);
				// Thumb share is the visible fraction of the log, e.g. 10 of 50 lines gives 0.2.
				float span = (float)fit / lines.Count;
				// The bar runs oldest at the top, so its position is max_scroll - scroll. In the
				// example above that is 35 of 40, and scroll 0 marks the bar as sitting at the
				// live end.
				set_scroll_bar(sb, bar_r, span, max_scroll - scroll, max_scroll, scroll == 0);
				draw_scroll_bar(g, bar_key, sb);
			}
			if (scroll > 0) {
				int js = (int)(20f * k);
				Rectangle jr = new Rectangle((int)(half.Right - 8 - bar_w) - js, half.Bottom - 4 - js, js, js);
				Color jbg = Color.FromArgb(200, 60, 60, 60);
				// The round jump button turns blue once there is something new past it.
				if (has_new) jbg = Color.FromArgb(230, 30, 110, 200);
				using (Brush b = new SolidBrush(jbg))
					g.FillEllipse(b, jr);
				using (StringFormat sf = new StringFormat()) {
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					g.DrawString("▼", logs_font, Brushes.White, jr, sf);
				}
				tile_buttons[live_key] = jr;
			}
		}
		/// Whether a line is about a fault: it mentions an error, something fatal or an
		/// exception, in any case.
		private bool is_error_line (string line) {
			// The match is on substrings, so any word that contains one of these also counts.
			string u = line.ToLowerInvariant();
			if (u.Contains("error")) return true;
			if (u.Contains("fatal")) return true;
			if (u.Contains("exception")) return true;
			return false;
		}
		/// The log row under a client point, if any. Null over any tile button, which owns
		/// the same ground and catches first.
		private logs_row_hit logs_row_at(Point p) {
			// Tile buttons are checked first because they sit over the rows.
			foreach (KeyValuePair<string, Rectangle> tile in tile_buttons)
				if (tile.Value.Contains(p)) return null;
			foreach (logs_row_hit h in logs_row_hits)
				if (h.r.Contains(p)) return h;
			return null;
		}
		/// Keeps a tooltip readable: wrapped at a word around max characters a line, and
		/// no more than twenty lines.
		private string wrap_tip (string text, int max) {
			List<string> lines = new List<string>();
			foreach (string src in text.Replace("\r", "").Split('\n')) {
				string l = src;
				while (l.Length > max) {
					// LastIndexOf searches backwards from index max for a space. With no space, or
					// only one at the very start, the line is cut hard at max so every pass makes
					// progress. With max 10, "hello world again" becomes "hello", "world",
					// "again".
					int cut = l.LastIndexOf(' ', max);
					if (cut <= 0) cut = max;
					lines.Add(l.Substring(0, cut));
					l = l.Substring(cut).TrimStart(' ');
				}
				lines.Add(l);
			}
			// Twenty lines are kept, plus one hint line, so the tip has at most 21.
			if (lines.Count > 20) {
				lines = lines.Take(20).ToList();
				lines.Add("… " + map_text("logs_double_click_all", "(double-click to see it all)"));
			}
			return string.Join("\n", lines);
		}
		/// One log's lines onto the clipboard, oldest first — the same text the half shows.
		private void copy_log (bool modem) {
			List<string> src = logs_app_lines;
			if (modem) src = logs_modem_lines;
			// An empty log leaves the clipboard untouched. Clipboard failures are logged rather
			// than raised.
			if (src.Count == 0) return;
			try { Clipboard.SetText(string.Join(Environment.NewLine, src)); }
			catch (Exception ex) { VarAC.write_log("Error: unable to copy the log from the map: " + ex.Message); }
		}
		/// Empties both logs' display, then redraws straight away.
		private void clear_logs_view () {
			// Both the shared logs and this window's copies are emptied, and both scrolls go back
			// to the live end.
			VarAC.map_log_clear(VarAC.map_app_log);
			VarAC.map_log_clear(VarAC.map_modem_log);
			logs_app_lines = new List<string>();
			logs_modem_lines = new List<string>();
			logs_app_scroll = 0;
			logs_modem_scroll = 0;
			map.Invalidate();
		}
		/// Opens the folder the application log lives in, with the log file selected.
		private void open_log_folder () {
			try {
				string path = Path.GetFullPath(VarAC.log_file_varac_log);
				// The path is quoted so that folders with spaces are selected correctly.
				Process.Start("explorer.exe", "/select,\"" + path + "\"");
			}
			catch (Exception ex) {
				VarAC.write_log("Error: unable to open the log folder from the map: " + ex.Message);
			}
		}
		/// How tall the status strip is.
		private int status_strip_h () {
			return (int)(30f * ui_k());
		}
		/// The strip is laid out from the live panel rectangle every paint — nothing here is
		/// cached between passes.
		private void draw_status_strip (Graphics g) {
			float k = ui_k();
			SmoothingMode old_sm = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush panel_brush = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
				fill_rounded(g, status_rect, 8f, panel_brush);
			float pad = 4f * k;
			float ch = status_rect.Height - pad * 2f;
			float cy = status_rect.Y + pad;
			using (Font f = make_font("Arial", 8f, FontStyle.Bold)) {
				// right is what every pill below may still claim. The right edge holds the
				// mute button, then the PTT button, then the EmComm pill.
				float right = status_rect.Right - pad - 2f * k;
				// The mute, PTT and EmComm controls take the right edge first and are never
				// compacted or dropped. Each call returns its own left edge.
				right = draw_mute_button(g, f, right, cy, ch, k) - 6f * k;
				right = draw_ptt_button(g, f, right, cy, ch, k) - 6f * k;
				right = draw_emcomm_pill(g, f, right, cy, ch, k) - 6f * k;
				// Work out which pills are drawn compact and which are dropped when the
				// panel is not wide enough.
				float pills_x = status_rect.X + pad + 2f * k;
				// room is what is left between the pills' left start and the fixed right-hand
				// controls.
				plan_status_strip(g, f, ch, k, right - pills_x);
				right = draw_services_pill(g, f, right, cy, ch, k, strip_compact.Contains("Services"));
				right = draw_gps_pill(g, f, right, cy, ch, k, strip_compact.Contains("Gps"));
				right = draw_cluster_pill(g, f, right, cy, ch, k, strip_compact.Contains("Cluster"));
				// The link quality chart only shows while connected to a station.
				if (VarAC.connected_to_station) {
					float chart_right = draw_snr_spark(g, f, right, cy, ch, k, strip_compact.Contains("SNR"));
					// The gap is only taken when the chart actually used some width.
					if (chart_right < right) right = chart_right - 6f * k;
				}
				right = draw_modem_chip(g, f, right, cy, ch, k, strip_compact.Contains("Modem")) - 10f * k;
				// The VMail pill opens the inbox and breathes while there is unread mail.
				var alert_red = Color.FromArgb(220, 65, 65);
				vmail_pill_rect = Rectangle.Empty;
				if (VarAC.feature_vmail) {
					if (!strip_dropped.Contains("Inbox")) {
						pills_x = draw_status_pill(g, f, "Inbox", "✉", "VMail", VarAC.mailbox_inbox_notread_count, true, pills_x, cy, ch, right, k, alert_red, Color.White, strip_compact.Contains("Inbox"));
					}
					Rectangle vp;
					if (action_buttons.TryGetValue("Inbox", out vp)) vmail_pill_rect = vp;
				}
				if (VarAC.feature_alert_center && !strip_dropped.Contains("Alerts")) {
					pills_x = draw_status_pill(g, f, "Alerts", "⚠", "Alerts", VarAC.alerts_count, false, pills_x, cy, ch, right, k, alert_red, Color.White, strip_compact.Contains("Alerts"));
				}
				// The relay pill turns red when any relayed message is urgent.
				if (VarAC.feature_vmail && !strip_dropped.Contains("Relay")) {
					Color rb = Color.Gold;
					Color ri = Color.FromArgb(45, 40, 20);
					if (any_relay_urgent()) { rb = Color.FromArgb(220, 40, 40); ri = Color.White; }
					pills_x = draw_status_pill(g, f, "Relay", "⇄", "Relay", VarAC.relay_messages_alert_count, false, pills_x, cy, ch, right, k, rb, ri, strip_compact.Contains("Relay"));
				}
				// Opens the log from the map; turns orange while the log is waiting.
				if (!strip_dropped.Contains("Log")) {
					pills_x = draw_status_pill(g, f, "Log", "✎", "Log", log_pill_count(), false, pills_x, cy, ch, right, k, Color.FromArgb(235, 160, 35), Color.FromArgb(45, 30, 8), strip_compact.Contains("Log"));
				}
				log_pill_rect = Rectangle.Empty;
				{
					Rectangle lp;
					if (action_buttons.TryGetValue("Log", out lp)) log_pill_rect = lp;
				}
				if (VarAC.software_package_id == 4 && !strip_dropped.Contains("PSKReporter"))
					pills_x = draw_status_pill(g, f, "PSKReporter", "↗", "PSK Reporter", 0, false, pills_x, cy, ch, right, k, Color.Gold, Color.Black, strip_compact.Contains("PSKReporter"));
			}
			g.SmoothingMode = old_sm;
		}
		/// Works out, before a pass, which pills fit in the width the panel has: first
		/// compacting them in order — keep the mark, drop the name — and then dropping
		/// them whole until the rest fits.
		private void plan_status_strip (Graphics g, Font f, float h, float k, float room) {
			strip_compact.Clear();
			strip_dropped.Clear();
			Dictionary<string, float> full = new Dictionary<string, float>();
			Dictionary<string, float> compact = new Dictionary<string, float>();
			float full_w, compact_w;
			full_w = services_pill_width(g, f, k, false);
			if (full_w > 0f) {
				// Each width carries the same 6k gap the draw adds after a pill, so plan and draw
				// add up alike. A zero full width means the pill is not shown and is left out of
				// the sum.
				full["Services"] = full_w + 6f * k;
				compact["Services"] = services_pill_width(g, f, k, true) + 6f * k;
			}
			full_w = gps_pill_width(g, f, k, false);
			if (full_w > 0f) {
				full["Gps"] = full_w + 6f * k;
				compact["Gps"] = gps_pill_width(g, f, k, true) + 6f * k;
			}
			full_w = cluster_pill_width(g, f, k, false);
			if (full_w > 0f) {
				full["Cluster"] = full_w + 6f * k;
				compact["Cluster"] = cluster_pill_width(g, f, k, true) + 6f * k;
			}
			if (VarAC.connected_to_station) {
				bool graph = snr_has_graph();
				full["SNR"] = snr_pill_width(g, f, h, k, false, graph) + 6f * k;
				// A compact SNR pill is always measured without its graph.
				compact["SNR"] = snr_pill_width(g, f, h, k, true, false) + 6f * k;
			}
			float margin = 10f * k;
			// The modem chip's 10k margin matches the 10k gap taken after it in the draw.
			full["Modem"] = modem_chip_width(g, f, k, false) + margin;
			compact["Modem"] = modem_chip_width(g, f, k, true) + margin;
			if (VarAC.feature_vmail) {
				full["Inbox"] = status_pill_width(g, f, "✉", "VMail", VarAC.mailbox_inbox_notread_count, h, k, false) + 6f * k;
				compact["Inbox"] = status_pill_width(g, f, "✉", "VMail", VarAC.mailbox_inbox_notread_count, h, k, true) + 6f * k;
			}
			if (VarAC.feature_alert_center) {
				full["Alerts"] = status_pill_width(g, f, "⚠", "Alerts", VarAC.alerts_count, h, k, false) + 6f * k;
				compact["Alerts"] = status_pill_width(g, f, "⚠", "Alerts", VarAC.alerts_count, h, k, true) + 6f * k;
			}
			if (VarAC.feature_vmail) {
				full["Relay"] = status_pill_width(g, f, "⇄", "Relay", VarAC.relay_messages_alert_count, h, k, false) + 6f * k;
				compact["Relay"] = status_pill_width(g, f, "⇄", "Relay", VarAC.relay_messages_alert_count, h, k, true) + 6f * k;
			}
			full["Log"] = status_pill_width(g, f, "✎", "Log", log_pill_count(), h, k, false) + 6f * k;
			compact["Log"] = status_pill_width(g, f, "✎", "Log", log_pill_count(), h, k, true) + 6f * k;
			if (VarAC.software_package_id == 4) {
				full["PSKReporter"] = status_pill_width(g, f, "↗", "PSK Reporter", 0, h, k, false) + 6f * k;
				compact["PSKReporter"] = status_pill_width(g, f, "↗", "PSK Reporter", 0, h, k, true) + 6f * k;
			}
			float sum = 0f;
			foreach (float w in full.Values) sum += w;
			// Compacting saves each pill's full-minus-compact width and stops as soon as the total
			// fits. If the total is 500 and room is 420, saving 50 and then 40 leaves 410, and the
			// rest stay full.
			foreach (string key in strip_compact_order) {
				if (sum <= room) break;
				if (!full.ContainsKey(key)) continue;
				sum -= full[key] - compact[key];
				strip_compact.Add(key);
			}
			// Dropping only starts once every pill in the compact order has been compacted, so it
			// takes off compact widths.
			foreach (string key in strip_drop_order) {
				if (sum <= room) break;
				if (!compact.ContainsKey(key)) continue;
				sum -= compact[key];
				strip_dropped.Add(key);
			}
		}
		/// What the Log pill counts: one while the log is waiting, otherwise nothing.
		private int log_pill_count () {
			int n = 0;
			if (log_waiting) n += 1;
			return n;
		}
		/// A status pill, keyed in action_buttons so one press handler does for any of them.
		/// With something to count it is filled with its own colour and carries the count in
		/// a badge; a breathing pill then pulses on a 1.6 second cycle.
		private float draw_status_pill(Graphics g, Font f, string key, string icon, string text, int count, bool breathe, float x, float y, float h, float max_right, float k, Color lit_color, Color ink, bool compact) {
			text = status_pill_name(text);
			SizeF icon_size = g.MeasureString(icon, symbol_font);
			SizeF ts = g.MeasureString(text, f);
			string cs = count.ToString();
			using (Font fb = make_font("Arial", 7f, FontStyle.Bold)) {
				float bh = h - 8f * k;
				float bw = status_badge_width(g, count, h, k);
				float w = status_pill_width(g, f, icon, text, count, h, k, compact);
				// A pill that would cross max_right is neither drawn nor registered, and x comes
				// back unchanged so the next pill tries the same spot.
				if (x + w > max_right) return x;
				RectangleF r = new RectangleF(x, y, w, h);
				action_buttons[key] = Rectangle.Round(r);
				bool pressed = false;
				// A press only shows while the pointer is still over the pressed key, and hover
				// only lights a pill while nothing is pressed.
				if (key == action_pressed && key == action_hover) pressed = true;
				bool lit = false;
				if (key == action_hover && action_pressed == "") lit = true;
				if (pressed) r.Offset(0f, 1f);
				bool active = count > 0;
				int dim = 28;
				if (active) dim = 175;
				if (active && breathe)
					dim = (int)(135 + 75 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 1.6));
				if (lit) dim += 25;
				if (pressed) dim -= 15;
				Color fill = Color.FromArgb(dim, 255, 255, 255);
				if (active) fill = Color.FromArgb(dim, lit_color);
				using (Brush b = new SolidBrush(fill))
					fill_rounded(g, r, h / 2f, b);
				Color fg = Color.FromArgb(185, 185, 185);
				if (active) fg = ink;
				using (Brush b = new SolidBrush(fg)) {
					float ix = r.X + 9f * k;
					g.DrawString(icon, symbol_font, b, ix, r.Y + (h - icon_size.Height) / 2f);
					if (compact) {
						ix += icon_size.Width + 4f * k;
					}
					else {
						ix += icon_size.Width + 2f * k;
						g.DrawString(text, f, b, ix, r.Y + (h - ts.Height) / 2f + 1f);
						ix += ts.Width + 4f * k;
					}
					if (count > 0) {
						RectangleF br = new RectangleF(ix, r.Y + (h - bh) / 2f, bw, bh);
						using (Brush bg = new SolidBrush(ink))
							fill_rounded(g, br, bh / 2f, bg);
						using (Brush cb = new SolidBrush(lit_color))
						using (StringFormat sf = new StringFormat()) {
							sf.Alignment = StringAlignment.Center;
							sf.LineAlignment = StringAlignment.Center;
							RectangleF txr = new RectangleF(br.X, br.Y + 1f, br.Width, br.Height);
							g.DrawString(cs, fb, cb, txr, sf);
						}
					}
				}
				return x + w + 6f * k;
			}
		}
		/// The translated name of a pill; anything without a translation keeps its text.
		private string status_pill_name(string text) {
			if (text == "VMail") return map_text("pill_vmail", "VMail");
			if (text == "Alerts") return map_text("pill_alerts", "Alerts");
			if (text == "Relay") return map_text("pill_relay", "Relay");
			if (text == "Log") return map_text("pill_log", "Log");
			return text;
		}
		/// How many pixels one pill takes, compacted or not — shared between the draw and the
		/// fit check so the two cannot disagree. A compact pill leaves out its name but keeps
		/// the count badge.
		private float status_pill_width(Graphics g, Font f, string icon, string text, int count, float h, float k, bool compact) {
			text = status_pill_name(text);
			float w = 9f * k + g.MeasureString(icon, symbol_font).Width + 9f * k;
			if (!compact) {
				w += 2f * k + g.MeasureString(text, f).Width;
			}
			if (count > 0) {
				w += status_badge_width(g, count, h, k);
				if (!compact)
					w += 4f * k;
			}
			return w;
		}
		/// How many pixels the count badge inside one pill is — round where the count fits,
		/// otherwise as wide as the count plus a little padding.
		private float status_badge_width(Graphics g, int count, float h, float k) {
			using (Font fb = make_font("Arial", 7f, FontStyle.Bold)) {
				SizeF cs = g.MeasureString(count.ToString(), fb);
				float bw = h - 8f * k;
				// The badge is round, h - 8k across (18 at h 26 and k 1), unless the count text
				// plus 6k padding is wider.
				if (cs.Width + 6f * k > bw) bw = cs.Width + 6f * k;
				return bw;
			}
		}
		/// Whether any relayed message is marked urgent.
		private bool any_relay_urgent () {
			foreach (bool u in relay_from.Values)
				if (u) return true;
			return false;
		}
		/// A bare round light, keyed so one press handler does for any of them.
		private RectangleF draw_icon_button(Graphics g, string key, RectangleF r) { action_buttons[key] = Rectangle.Round(r);
			bool pressed = false;
			if (key == action_pressed && key == action_hover) pressed = true;
			bool lit = false;
			if (key == action_hover && action_pressed == "") lit = true;
			if (pressed) r.Offset(0f, 1f);
			int dim = 28;
			if (lit) dim = 60;
			if (pressed) dim = 15;
			using (Brush b = new SolidBrush(Color.FromArgb(dim, 255, 255, 255)))
				g.FillEllipse(b, r);
			return r; }
		private float draw_ptt_button(Graphics g, Font f, float right, float y, float h, float k) {
			if (!VarAC.disable_ptt) {
				RectangleF r = draw_icon_button(g, "PTT", new RectangleF(right - h, y, h, h));
				draw_mic_icon(g, r, k, Color.FromArgb(225, 225, 225));
				return right - h + 0;
			}
			string text = map_text("ptt_locked", "PTT LOCKED");
			// An instance-specific message takes precedence over cluster busy, which takes
			// precedence over plain locked. The placeholder is replaced after translation so
			// translated text keeps it.
			if (VarAC.varac_cluster_instance_is_busy) {
				text = map_text("ptt_cluster_busy", "CLUSTER BUSY");
				if (VarAC.varac_cluster_busy_instances != "")
					text = map_text("ptt_instance_busy", "INSTANCE {{instance}} BUSY").Replace("{{instance}}", VarAC.varac_cluster_busy_instances);
			}
			SizeF tsz = g.MeasureString(text, f);
			float ib = 12f * k;
			// Padding 10k, then the 12k lock icon, a 5k gap, the text and 10k more. The text is
			// drawn at the same offset below.
			float w = 10f * k + ib + 5f * k + tsz.Width + 10f * k;
			RectangleF rect = new RectangleF(right - w, y, w, h);
			action_buttons["PTT"] = Rectangle.Round(rect);
			bool lit = false;
			if (action_hover == "PTT" && action_pressed == "") lit = true;
			bool pressed = false;
			if (action_pressed == "PTT" && action_hover == "PTT") pressed = true;
			if (pressed) rect.Offset(0f, 1f);
			// b runs 0 to 1 on a 1.2 second period, so the fill alpha runs 190 to 255 and the halo
			// 0 to 80. Hover holds both steady.
			double b = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 1.2);
			int lit_dim = 190 + (int)(65 * b);
			int halo = (int)(80 * b);
			if (lit) {
				lit_dim = 255;
				halo = 60;
			}
			RectangleF halo_r = new RectangleF(rect.X - 3f * k, rect.Y - 3f * k, rect.Width + 6f * k, rect.Height + 6f * k);
			using (Brush hb = new SolidBrush(Color.FromArgb(halo, 255, 40, 40)))
				fill_rounded(g, halo_r, halo_r.Height / 2f, hb);
			using (Brush bb = new SolidBrush(Color.FromArgb(lit_dim, 215, 30, 30)))
				fill_rounded(g, rect, h / 2f, bb);
			draw_lock_icon(g, rect.X + 10f * k + ib / 2f, rect.Y + h / 2f, k, Color.White);
			g.DrawString(text, f, Brushes.White, (float)(rect.X + 10f * k + ib + 5f * k), rect.Y + (h - tsz.Height) / 2f + 1f);
			return rect.X;
		}
		/// The EmComm look — a breathing red border around the whole map, and a banner at the
		/// top that slides in as emcomm_anim grows. Nothing at all shows outside dashboard
		/// mode.
		private void draw_emcomm_look(Graphics g) {
			emcomm_banner_rect = Rectangle.Empty;
			checkin_panel_rect = Rectangle.Empty;
			if (!dashboard_mode) return;
			if (emcomm_anim <= 0f) return;
			float k = ui_k();
			double lp = 0.5 + 0.5 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2.0 * Math.PI / 3.0);
			float appear = smooth_step(emcomm_anim);
			SmoothingMode old_sm = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			float thr = 3f * k;
			// The border alpha breathes between 110 and 220 on a 3 second period, scaled by appear
			// so it fades in.
			int band_a = (int)((110 + 110 * lp) * appear);
			using (Pen p = new Pen(Color.FromArgb(band_a, 220, 35, 35), thr))
				g.DrawRectangle(p, thr / 2f, thr / 2f, map.Width - thr, map.Height - thr);
			string etxt = map_text("emcomm_banner", "EMERGENCY · EmComm");
			string itxt = map_text("emcomm_button_check_in", "Check-in");
			using (Font f = make_font("Arial", 10f, FontStyle.Bold))
			using (Font fi = make_font("Arial", 9f, FontStyle.Bold)) {
				SizeF tsz = g.MeasureString(etxt, f);
				SizeF isz = g.MeasureString(itxt, fi);
				float dotd = 9f * k;
				float ig = 11f * k;
				float iw = 10f * k + ig + 5f * k + isz.Width + 8f * k;
				int badge_w = (int)(14f * k + dotd + 7f * k + tsz.Width + 12f * k + iw + 5f * k);
				int badge_h = (int)(tsz.Height + 14f * k);
				// The banner is centred in the space left of the rail, but never closer than 8
				// pixels to the left edge; it rests below the chips row, so the time chip keeps its presses.
				int bx = (rail_rect.X - badge_w) / 2;
				if (bx < 8) bx = 8;
				int top_y = chips_row_bottom() + (int)(8f * k);
				int resting_y = top_y + badge_h + (int)(12f * k);
				// At appear 0 the top edge is -(badge_h + 12k), fully above the map. At 1 it rests
				// at top_y. With top_y 40, badge_h 30 and k 1, appear 0.5 puts it at 40 - 41 = -1.
				int by = top_y - (int)(resting_y * (1f - appear));
				Rectangle r = new Rectangle(bx, by, badge_w, badge_h);
				emcomm_banner_rect = r;
				RectangleF halo = new RectangleF(r.X - 4f * k, r.Y - 4f * k, r.Width + 8f * k, r.Height + 8f * k);
				using (Brush hb = new SolidBrush(Color.FromArgb((int)(40 + 50 * lp), 255, 40, 40)))
					fill_rounded(g, halo, halo.Height / 2f, hb);
				using (Brush b = new SolidBrush(Color.FromArgb(235, 200, 28, 28)))
					fill_rounded(g, r, r.Height / 2f, b);
				using (Brush db = new SolidBrush(Color.FromArgb((int)(150 + 105 * lp), 255, 255, 255)))
					g.FillEllipse(db, r.X + 14f * k, r.Y + (r.Height - dotd) / 2f, dotd, dotd);
				g.DrawString(etxt, f, Brushes.White, r.X + 14f * k + dotd + 7f * k, r.Y + (r.Height - tsz.Height) / 2f + 1f);
				RectangleF ir = new RectangleF(r.Right - 5f * k - iw, r.Y + 4f * k, iw, r.Height - 8f * k);
				draw_checkin_button(g, ir, itxt, fi, ig, k);
			}
			g.SmoothingMode = old_sm;
			// The check-in panel draws after the smoothing mode is restored.
			if (emcomm_mode()) draw_checkin_panel(g);
		}
		/// The clipboard-and-pen button at the banner's end. Dims and takes no clicks while
		/// the modem is not live or a station is connected, and only becomes clickable once
		/// the banner is fully in and EmComm is on.
		private void draw_checkin_button(Graphics g, RectangleF r, string text, Font font, float icon_w, float k) {
			bool live = modem_live();
			if (VarAC.connected_to_station) live = false;
			bool show_btn = live;
			if (emcomm_anim < 1f) show_btn = false;
			if (!emcomm_mode()) show_btn = false;
			// The button is always drawn but only registered when clickable. While the banner is
			// still sliding in it can look live yet take no clicks.
			if (show_btn) action_buttons["CheckIn"] = Rectangle.Round(r);
			bool lit = false;
			if (action_hover == "CheckIn" && action_pressed == "") lit = true;
			bool pressed = false;
			if (action_pressed == "CheckIn" && action_hover == "CheckIn") pressed = true;
			if (pressed) r.Offset(0f, 1f);
			int dim = 50;
			if (lit) dim = 90;
			if (pressed) dim = 30;
			// A dead modem overrides the hover and press shading.
			if (!live) dim = 20;
			using (Brush b = new SolidBrush(Color.FromArgb(dim, 255, 255, 255)))
				fill_rounded(g, r, r.Height / 2f, b);
			Color ink = Color.White;
			if (!live) ink = Color.FromArgb(200, 170, 170);
			draw_clipboard_icon(g, r.X + 10f * k + icon_w / 2f, r.Y + r.Height / 2f, k, ink);
			using (Brush tb = new SolidBrush(ink)) {
				SizeF tsz = g.MeasureString(text, font);
				g.DrawString(text, font, tb, (float)(r.X + 10f * k + icon_w + 5f * k), r.Y + (r.Height - tsz.Height) / 2f + 1f);
			}
		}
	}
}
