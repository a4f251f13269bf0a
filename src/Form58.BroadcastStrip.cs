/*
 * Builds and paints overlay panels on the map: a pop-up frequency menu, a broadcasts tile, chat
 * status bubbles and the live log snapshots. open_freq_menu fills freq_menu_rows and centres the
 * current frequency, and draw_freq_menu renders those rows on each paint and refills
 * freq_menu_hits, which freq_menu_item_at searches for clicks. A chosen entry reaches
 * choose_frequency as its position in the source frequency list and is posted to the dashboard's
 * thread. broadcast_rows merges queued outgoing broadcasts, the one on air and received lines, and
 * draw_broadcasts lays them out in columns and rebuilds bcast_row_hits and bcast_item_keys for
 * later input handling. All of these share state through the form's fields and VarAC's static
 * members.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Drawing.Imaging;
using System.Media;
using System.Drawing.Text;
using System.Data.SQLite;

namespace VarAC
{
	public partial class Form58 : Form
	{



		/// <summary>
		/// Rebuilds the menu from scratch each time it opens, so the rows always reflect the list
		/// as it is at that moment.
		/// </summary>
		void open_freq_menu()
		{
			List<Tuple<long, string>> rows;
			// The shared list is copied before being walked; if the copy throws, the menu is built
			// from an empty list instead.
			try { rows = new List<Tuple<long, string>>(VarAC.dropdown_frequency_list); }
			catch (Exception ex) { rows = new List<Tuple<long, string>>(); }

			freq_menu_rows.Clear();
			string last_band = "";
			int active_row = -1;
			for (int i = 0; i < rows.Count; i++)
			{
				long freq = rows[i].Item1;
				string name = rows[i].Item2;
				// An entry with no positive frequency becomes a plain heading with its trimmed
				// name, and is dropped if the name is blank. It resets last_band so the next
				// frequency always gets a fresh band header.
				if (freq <= 0)
				{
					if (name.Trim() != "") freq_menu_rows.Add(new freq_menu_row { index = -1, label = name.Trim(), note = "" });
					last_band = "";
					continue;
				}
				string band = VarAC.convert_freq_to_band(freq, 1);
				// Consecutive frequencies whose band strings match share one header; a header is
				// added only when the band changes.
				if (band != last_band)
				{
					freq_menu_rows.Add(new freq_menu_row { index = -1, label = band, note = "" });
					last_band = band;
				}
				// Records the position the row is about to take in freq_menu_rows (Count before
				// the Add), not the source index i.
				if (freq == VarAC.current_freq) active_row = freq_menu_rows.Count;
				// index keeps i, the entry's position in the source list, because that is the
				// number choose_frequency later sends.
				freq_menu_rows.Add(new freq_menu_row { index = i, freq = freq, label = VarAC.convert_freq_long_to_string(freq), note = freq_note(name) });
			}

			// Centres the current frequency: the heights of all rows above it, minus half the menu
			// height, plus half its own height. Example: rows above total 300, menu 200, row 30
			// gives 300 - 100 + 15 = 215. Out-of-range values are clamped by draw_freq_menu.
			// freq_menu_full_rect depends on the new rows, so this must run after they are built.
			freq_menu_scroll = 0f;
			if (active_row >= 0)
			{
				float y = 0;
				for (int i = 0; i < active_row; i++) y += freq_menu_row_h(freq_menu_rows[i]);
				freq_menu_scroll = y - (float)freq_menu_full_rect().Height / 2f + freq_menu_row_h(freq_menu_rows[active_row]) / 2f;
			}
			freq_menu_hover = -1;
			freq_menu_shown = true;
			tiles_last_step = DateTime.UtcNow;
			animationTimer.Interval = cluster_db_grace;
			layout_rail();
			map.Invalidate();
		}

		/// <summary>
		/// Only clears the flags; rows stay in place, and stale hits disappear because
		/// draw_freq_menu clears freq_menu_hits on every paint.
		/// </summary>
		void close_freq_menu()
		{
			freq_menu_shown = false;
			freq_menu_hover = -1;
			tiles_last_step = DateTime.UtcNow;
			animationTimer.Interval = cluster_db_grace;
			map.Invalidate();
		}

		/// <summary>
		/// Does nothing without a dashboard. BeginInvoke queues "Freq:" plus the source-list index
		/// on the dashboard's thread and returns without waiting for it.
		/// </summary>
		void choose_frequency(int index)
		{
			VarAC main = get_dashboard();
			if (main == null) return;
			main.BeginInvoke(new Action(() => { main.map_action("Freq:" + index.ToString()); }));
		}

		/// <summary>
		/// Returns the trimmed text between the first '(' and the last ')', e.g. "Calling (night)"
		/// gives "night". If there is no '(' or the last ')' does not come after it, the result is
		/// empty.
		/// </summary>
		string freq_note(string text)
		{
			int open = text.IndexOf('(');
			int close = text.LastIndexOf(')');
			if (open < 0) return "";
			if (close <= open) return "";
			return text.Substring(open + 1, close - open - 1).Trim();
		}

		float freq_menu_row_h(freq_menu_row row)
		{
			float k = ui_k();
			// Heading rows (index below zero) use slot_row_px and frequency rows use modem_row_h,
			// both scaled by ui_k().
			if (row.index < 0) return slot_row_px * k;
			return modem_row_h * k;
		}

		float freq_menu_content_h()
		{
			float total = 0;
			foreach (freq_menu_row row in freq_menu_rows) total += freq_menu_row_h(row);
			return total;
		}

		/// <summary>
		/// The menu starts below rail_big and ends 8 px above rail_full_bottom, or above the rail's
		/// own bottom when that is not set. Its height is the content plus 12 px of padding, capped
		/// to the space available; for example, 400 px of content in 300 px of space gives 300.
		/// </summary>
		Rectangle freq_menu_full_rect()
		{
			int top = rail_rect.Y + 8 + rail_big.Height + 2;
			int bottom = rail_full_bottom - 8;
			if (rail_full_bottom <= 0) bottom = rail_rect.Bottom - 8;
			int wanted = (int)freq_menu_content_h() + 12;
			if (wanted > bottom - top) wanted = bottom - top;
			return new Rectangle(rail_rect.X + 6, top, rail_rect.Width - 12, wanted);
		}

		/// <summary>
		/// Returns the source-list index of the first hit rectangle containing p, or -1. The hits
		/// come from the most recent paint.
		/// </summary>
		int freq_menu_item_at(Point p)
		{
			foreach (KeyValuePair<Rectangle, int> hit in freq_menu_hits)
			{
				if (hit.Key.Contains(p)) return hit.Value;
			}
			return -1;
		}

		/// <summary>
		/// The visible height grows with smooth_step(freq_menu_open), but rows are laid out against
		/// the full rectangle. As the menu unfolds, only the clip grows and the rows do not shift.
		/// </summary>
		void draw_freq_menu(Graphics g)
		{
			freq_menu_hits.Clear();
			if (freq_menu_open <= 0f) return;
			Rectangle full = freq_menu_full_rect();
			int h = (int)((float)full.Height * smooth_step(freq_menu_open));
			freq_menu_rect = new Rectangle(full.X, full.Y, full.Width, h);
			if (h <= 0) return;

			// Scroll is clamped here on each paint, which also corrects the centring value set in
			// open_freq_menu. Example: 500 px of content in a 300 px menu allows 500 + 12 - 300 =
			// 212.
			float max_scroll = freq_menu_content_h() + 12 - (float)full.Height;
			if (max_scroll < 0) max_scroll = 0;
			if (freq_menu_scroll > max_scroll) freq_menu_scroll = max_scroll;
			if (freq_menu_scroll < 0) freq_menu_scroll = 0;

			SmoothingMode old_smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush back = new SolidBrush(Color.FromArgb(240, 28, 32, 36)))
			using (Pen line = new Pen(Color.FromArgb(70, 255, 255, 255)))
			using (Brush hover = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
			using (Brush cur = new SolidBrush(Color.FromArgb(45, 0, 255, 255)))
			using (Font band_font = make_font("Arial", 8f, FontStyle.Bold))
			using (Font label_font = make_font("Arial", 10f, FontStyle.Bold))
			using (Font note_font = make_font("Arial", 8.5f, FontStyle.Regular))
			using (StringFormat note_align = new StringFormat())
			{
				note_align.Alignment = StringAlignment.Far;
				note_align.LineAlignment = StringAlignment.Center;
				note_align.FormatFlags = StringFormatFlags.NoWrap;
				note_align.Trimming = StringTrimming.EllipsisCharacter;

				fill_rounded(g, freq_menu_rect, 8f, back);
				draw_rounded(g, freq_menu_rect, 8f, line);

				// Rows are clipped to the visible part of the menu; the previous clip is restored
				// and disposed after the loop.
				Region old_clip = g.Clip;
				g.SetClip(freq_menu_rect, CombineMode.Intersect);
				float y = full.Y + 6 - freq_menu_scroll;
				foreach (freq_menu_row row in freq_menu_rows)
				{
					float row_h = freq_menu_row_h(row);
					RectangleF r = new RectangleF(full.X + 6, y, full.Width - 12, row_h);
					y += row_h;
					// y has already advanced, so rows that are skipped as fully outside the
					// visible part still keep the positions of the rows below them correct.
					if (r.Bottom <= freq_menu_rect.Top) continue;
					if (r.Top >= freq_menu_rect.Bottom) continue;

					if (row.index < 0)
					{
						// Headings are drawn in upper case, aligned to the bottom of their slot.
						g.DrawString(row.label.ToUpper(), band_font, Brushes.Gray, r.X + 8f, r.Bottom - band_font.Height - 3f);
					}
					else
					{
						// The active highlight matches by frequency and the hover highlight by
						// source index, so one row can show both.
						bool active = row.freq == VarAC.current_freq;
						if (active) fill_rounded(g, r, 6f, cur);
						if (row.index == freq_menu_hover) fill_rounded(g, r, 6f, hover);
						if (active) g.FillRectangle(Brushes.Cyan, r.X + 2f, r.Y + 6f, 3f, r.Height - 12f);
						float ty = r.Y + (row_h - label_font.Height) / 2f;
						g.DrawString(row.label, label_font, Brushes.White, r.X + 12f, ty);
						if (row.note != "")
						{
							float label_w = g.MeasureString(row.label, label_font).Width;
							// The note area starts 6 px after the measured label and ends 8 px
							// before the row's right edge. The note is drawn only if that leaves
							// more than 10 px, right-aligned and cut with an ellipsis.
							RectangleF nr = new RectangleF(r.X + 12f + label_w + 6f, r.Y, r.Right - 8f - (r.X + 12f + label_w + 6f), row_h);
							if (nr.Width > 10f) g.DrawString(row.note, note_font, Brushes.Silver, nr, note_align);
						}
						// Hits are recorded only once the menu is fully open, so clicks during the
						// animation find nothing. Each hit is trimmed to the visible menu.
						if (freq_menu_open >= 1f) freq_menu_hits.Add(new KeyValuePair<Rectangle, int>(Rectangle.Round(RectangleF.Intersect(r, freq_menu_rect)), row.index));
					}
				}

				// The bar length is the visible fraction of the track. Example: a 300 px menu over
				// 600 px of content gives a 284 px track and a 142 px bar, which moves through the
				// remaining 142 px as scroll goes from 0 to max_scroll.
				if (max_scroll > 0)
				{
					float track = full.Height - 16;
					float bar = track * full.Height / (freq_menu_content_h() + 12f);
					float bar_y = full.Y + 8 + (track - bar) * freq_menu_scroll / max_scroll;
					using (Brush slider = new SolidBrush(Color.FromArgb(100, 255, 255, 255))) g.FillRectangle(slider, full.Right - 5, bar_y, 3f, bar);
				}
				g.Clip = old_clip;
				old_clip.Dispose();
			}
			g.SmoothingMode = old_smoothing;
		}

		/// <summary>
		/// Returns empty for null, blank or "--"; otherwise appends "dB", so "-12" gives "-12dB".
		/// </summary>
		string bcast_snr_text(VarAC.map_broadcast b)
		{
			if (b.snr == null) return "";
			string s = b.snr.Trim();
			if (s == "") return "";
			if (s == "--") return "";
			return s + "dB";
		}

		/// <summary>
		/// Takes the raw value without "dB". Thresholds: -15 or lower is red, -14 to -10 amber,
		/// above -10 green; text that is not an integer is dark gray.
		/// </summary>
		Color bcast_snr_color(string snr)
		{
			int v;
			if (!int.TryParse(snr.Trim(), out v)) return Color.DarkGray;
			if (v <= -15) return Color.FromArgb(235, 95, 95);
			if (v <= -10) return Color.FromArgb(235, 175, 60);
			return Color.FromArgb(95, 205, 135);
		}

		/// <summary>
		/// Row order is queued outgoing items (last queued first), then the on-air row, then
		/// received lines in bcast_lines order. Queued rows carry queued_item and received rows
		/// carry source; the on-air row has neither.
		/// </summary>
		List<bcast_row> broadcast_rows()
		{
			List<bcast_row> rows = new List<bcast_row>();
			byte[][] queued;
			// Works on a snapshot of the queue; if taking it throws, no queued rows are shown.
			try { queued = VarAC.queue_relay_notifications_and_broadcast_outgoing.ToArray(); }
			catch (Exception ex) { queued = new byte[0][]; }
			for (int i = queued.Length - 1; i >= 0; i--)
			{
				try
				{
					// Cancelled items and parking messages are skipped. Any item that throws while
					// being decoded is dropped alone, without losing the others.
					if (VarAC.is_broadcast_cancelled(queued[i])) continue;
					Tuple<string, string, string, string> decoded = VarAC.decode_ax25_message(queued[i]);
					if (decoded.Item4 == VarAC.tag_message_parking) continue;
					if (decoded.Item4 == VarAC.tag_message_parking_urgent) continue;
					bcast_row row = new bcast_row();
					row.time = "…";
					// Item2 is passed as the sender and Item1 as the recipient.
					row.text = broadcast_line(decoded.Item2, decoded.Item1, VarAC.desanitize_text(decoded.Item4));
					row.time_brush = Brushes.Silver;
					row.text_brush = Brushes.Silver;
					row.queued_item = queued[i];
					rows.Add(row);
				}
				catch (Exception ex) { }
			}

			string on_air = VarAC.broadcast_on_air;
			// broadcast_on_air holds "dest|body", split at the first '|'; "ALL|hi" gives dest
			// "ALL" and body "hi".
			if (on_air != "" && on_air.Contains("|"))
			{
				string dest = on_air.Substring(0, on_air.IndexOf('|'));
				string body = on_air.Substring(on_air.IndexOf('|') + 1);
				if (body != VarAC.tag_message_parking && body != VarAC.tag_message_parking_urgent)
				{
					// Cycles 0 to 3 twice a second, giving 0 to 3 trailing dots. At 1.6 s past a
					// whole minute the value is 3.2, which truncates to 3 dots; at 2.0 s it is 4 %
					// 4 = 0.
					int p = (int)(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2) % 4;
					bcast_row row = new bcast_row();
					row.time = "TX";
					row.text = broadcast_line(VarAC.mycallsign, dest, VarAC.desanitize_text(body)) + "   " + map_text("chat_sending", "sending") + new string('.', p);
					row.time_brush = Brushes.LightGreen;
					row.text_brush = Brushes.LightGreen;
					rows.Add(row);
				}
			}

			foreach (VarAC.map_broadcast b in bcast_lines)
			{
				bcast_row row = new bcast_row();
				row.time = b.time.ToLocalTime().ToString("HH:mm");
				string r = b.text;
				// When any translations are loaded, the text is replaced by whatever shown_text
				// returns for this line's key.
				if (translations.Count > 0) r = shown_text(translation_key(b), b.text);
				row.text = broadcast_line(b.from, b.to, r);
				row.time_brush = Brushes.LightGray;
				row.text_brush = Brushes.White;
				row.source = b;
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>
		/// An empty recipient is shown as ALL, the check-in tag is replaced by a readable label,
		/// and a non-empty path_finder_text result replaces the text. Output: "FROM → TO:  text".
		/// </summary>
		string broadcast_line(string from, string to, string text)
		{
			if (to == "") to = "ALL";
			if (text.Trim() == VarAC.tag_emcomm_checkin_request) text = map_text("broadcast_checkin_request", "EmComm check-in request");
			string path = VarAC.path_finder_text(to, text);
			if (path != "") text = path;
			return from + " → " + to + ":  " + text;
		}

		/// <summary>
		/// True only while connected, with a dashboard whose typing flag is set and whose last
		/// typing status is under 60 seconds old.
		/// </summary>
		bool peer_is_typing()
		{
			if (!VarAC.connected_to_station) return false;
			VarAC main = get_dashboard();
			if (main == null) return false;
			if (!main.his_is_typing_status) return false;
			return (DateTime.UtcNow - main.last_his_is_typing_status_time).TotalSeconds < 60;
		}

		/// <summary>
		/// Places the bubble above y, leaving 6 px plus the caption height and the bubble height,
		/// and returns its top so the caller can stack the next item above it. The caption is drawn
		/// even when the bubble itself is out of view.
		/// </summary>
		float draw_typing_bubble(Graphics g, Brush bg, float y)
		{
			string text = map_text("chat_is_typing", "{{callsign}} is typing").Replace("{{callsign}}", VarAC.connected_to_fullcallsign);
			float k = ui_k();
			float size = 46f * k;
			float bh = 26f * k;
			RectangleF r = new RectangleF(chat_rect.X, y - 6f - caption_height(text) - bh, size, bh);
			if (in_chat_view(r))
			{
				fill_chat_bubble(g, r, bg, false, true);
				draw_wave_dots(g, r.X + size / 2f, r.Y + bh / 2f);
			}
			draw_caption(g, text, r, false);
			return r.Y;
		}

		/// <summary>
		/// Each dot follows a 1.2 s sine, offset by i * fit_seconds radians; the negative half is
		/// clipped to 0. A resting dot therefore has alpha 110, and at the peak it rises 3*k px
		/// with alpha 255. The group of three dots and two gaps is centred on center_x.
		/// </summary>
		void draw_wave_dots(Graphics g, float center_x, float center_y)
		{
			float k = ui_k();
			double time = DateTime.UtcNow.TimeOfDay.TotalSeconds;
			float dot_h = 6 * k;
			float gap = 5 * k;
			float x = center_x - (3 * dot_h + 2 * gap) / 2f;
			for (int i = 0; i < 3; i++)
			{
				double w = Math.Sin(time * 2 * Math.PI / 1.2 - i * fit_seconds);
				if (w < 0) w = 0;
				float lift = (float)(w * 3 * k);
				int alpha = 110 + (int)(145 * w);
				using (Brush dot = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255))) g.FillEllipse(dot, x + i * (dot_h + gap), center_y - dot_h / 2f - lift, dot_h, dot_h);
			}
		}

		/// <summary>
		/// Leaves the input untouched: it returns the same list when there is no arriving line or
		/// it is already last, and otherwise returns a copy with that line moved to the end.
		/// </summary>
		List<VarAC.map_chat_line> lines_with_arriving_last(List<VarAC.map_chat_line> lines, int arriving)
		{
			if (arriving < 0) return lines;
			if (arriving == lines.Count - 1) return lines;
			List<VarAC.map_chat_line> l = new List<VarAC.map_chat_line>(lines);
			VarAC.map_chat_line moved = l[arriving];
			l.RemoveAt(arriving);
			l.Add(moved);
			return l;
		}

		/// <summary>
		/// While the dashboard is receiving a file, no chat line counts as arriving. Otherwise the
		/// newest non-history type 1 line counts only if its time is no earlier than 2 s before
		/// receiving_since.
		/// </summary>
		int arriving_line_index(List<VarAC.map_chat_line> lines)
		{
			VarAC main = get_dashboard();
			if (main != null && main.file_incoming_in_packet) return -1;
			int idx = -1;
			for (int i = lines.Count - 1; i >= 0; i--)
			{
				if (!lines[i].is_history && lines[i].type == 1) { idx = i; break; }
			}
			if (idx < 0) return -1;
			if (lines[idx].time < receiving_since.AddSeconds(-2)) return -1;
			return idx;
		}

		void draw_arriving_pulse(Graphics g, RectangleF r)
		{
			if (!in_chat_view(r)) return;
			float k = ui_k();
			double time = DateTime.UtcNow.TimeOfDay.TotalSeconds;
			// Period 1.4 s. Halo alpha runs 0..70 and the outline 70..220.
			double pulse = 0.5 + 0.5 * Math.Sin(time * 2 * Math.PI / 1.4);
			int alpha = 70 + (int)(150 * pulse);
			int glow = (int)(70 * pulse);
			SmoothingMode old_smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen halo = new Pen(Color.FromArgb(glow, 120, 200, 255), 5f * k))
			using (Pen thin = new Pen(Color.FromArgb(alpha, 140, 210, 255), 1.6f * k))
			{
				// The halo is drawn 1.5*k px outside the bubble with a slightly larger corner
				// radius, and the thin outline sits on the bubble edge.
				draw_rounded(g, RectangleF.Inflate(r, 1.5f * k, 1.5f * k), 10f, halo);
				draw_rounded(g, r, 9f, thin);
			}
			g.SmoothingMode = old_smoothing;
		}

		/// <summary>
		/// Returns -1 when not connected or when no transfer is mid-way (either value zero or
		/// negative, or position at or past the total). Otherwise the percentage is truncated: 350
		/// of 1000 gives 35.
		/// </summary>
		public static int receiving_percent()
		{
			if (!VarAC.connected_to_station) return -1;
			int total = VarAC.incoming_message_length;
			int pos = VarAC.incoming_message_position;
			if (total <= 0 || pos <= 0 || pos >= total) return -1;
			return (pos * 100) / total;
		}

		float draw_receiving_bubble(Graphics g, Brush bg, float y, int percent)
		{
			string word = map_text("chat_receiving", "receiving");
			VarAC main = get_dashboard();
			// The label switches to file, then to VMail, based on the dashboard's and VarAC's
			// current flags.
			if (main != null && main.file_incoming_in_packet)
			{
				word = map_text("chat_receiving_file", "receiving file");
				if (VarAC.vmail_package_incoming) word = map_text("chat_receiving_vmail", "receiving VMail");
			}
			string text = VarAC.connected_to_fullcallsign + " · " + word + " " + percent.ToString() + "%";
			float k = ui_k();
			float size = 58f * k;
			float bh = modem_row_h * k;
			RectangleF r = new RectangleF(chat_rect.X, y - 6f - caption_height(text) - bh, size, bh);
			if (in_chat_view(r))
			{
				fill_chat_bubble(g, r, bg, false, true);
				// The dots are raised 2*k px to leave room for the progress bar, which fills
				// percent/100 of the track width.
				draw_wave_dots(g, r.X + size / 2f, r.Y + bh / 2f - 2 * k);
				float bx = r.X + 9 * k;
				float bw = size - 18 * k;
				float bar_h = 2.5f * k;
				float bar_y = r.Bottom - 6 * k;
				using (Brush track = new SolidBrush(Color.FromArgb(60, 255, 255, 255))) g.FillRectangle(track, bx, bar_y, bw, bar_h);
				g.FillRectangle(Brushes.Cyan, bx, bar_y, bw * percent / 100f, bar_h);
			}
			draw_caption(g, text, r, false);
			return r.Y;
		}


		void draw_broadcasts(Graphics g)
		{
			// A hidden tile still clears its hits, scrollbar track and minimise button, so stale
			// entries cannot be clicked.
			if (bcast_hidden)
			{
				bcast_row_hits.Clear();
				sb_bcast.track = RectangleF.Empty;
				tile_buttons.Remove("bcast_min");
				return;
			}
			SmoothingMode old_smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush back = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
			using (Font bold = make_font("Arial", 9f, FontStyle.Bold))
			using (Font font = make_font("Arial", 9f, FontStyle.Regular))
			{
				bcast_row_hits.Clear();
				sb_bcast.track = RectangleF.Empty;
				if (!chat_at_bottom) fill_rounded(g, bcast_rect, 8f, back);
				float x = bcast_rect.X + 10;
				// A folded tile shows only the title and the expand button, and returns before any
				// rows are built.
				if (bcast_folded)
				{
					g.DrawString(map_text("tile_broadcasts", "Broadcasts"), bold, Brushes.LightGray, bcast_rect.X + 10f * ui_k(), bcast_rect.Y + 7f * ui_k());
					tile_buttons.Remove("bcast_min");
					RectangleF expand = draw_icon_button(g, "BcastMore", bcast_more_rect);
					draw_open_window_icon(g, expand.X + expand.Width / 2f, expand.Y + expand.Height / 2f, ui_k(), Color.FromArgb(225, 225, 225));
					g.SmoothingMode = old_smoothing;
					return;
				}
				if (!chat_at_bottom) tile_buttons.Remove("bcast_swap");
				draw_header(g, bold, bcast_rect, map_text("tile_broadcasts", "Broadcasts"), "bcast", bcast_min, chat_at_bottom, chat_at_bottom);
				draw_place_button(g, bcast_place_button, "PlaceSwap|bcast");
				if (bcast_open <= 0f)
				{
					g.SmoothingMode = old_smoothing;
					return;
				}
				if (bcast_open >= 1f)
				{
					// The input box, counter, clear and send buttons are drawn only when the tile
					// is fully open.
					if (!bcast_input_box.IsEmpty)
					{
						using (Brush box_back = new SolidBrush(tb_bcast_input.BackColor)) fill_rounded(g, bcast_input_box, bcast_input_box.Height / 2f, box_back);
						draw_bcast_counter(g);
						draw_clear_button(g, bcast_clear_button, "BcastClear", tb_bcast_input.Text != "");
					}
					if (!bcast_send_button.IsEmpty) draw_send_button(g, bcast_send_button, "BcastSend", tb_bcast_input.Text.Trim() != "");
				}
				float y = bcast_rows_top;

				List<bcast_row> rows = broadcast_rows();
				// Column widths: time is the width of "00:00" plus 12. The next column, held in
				// snr_w, fits the wider of "160m" and "70cm" plus 8, and is used only if some
				// received row has a band. The last, held in band_w2, fits "-20dB" plus 10, and is
				// used only if some row has an SNR.
				float band_w = g.MeasureString("00:00", font).Width + 12;
				bool has_band = false;
				bool has_snr = false;
				foreach (bcast_row row in rows)
				{
					if (row.source == null) continue;
					if (row.source.band != "") has_band = true;
					if (bcast_snr_text(row.source) != "") has_snr = true;
				}
				float snr_w = 0f;
				if (has_band)
				{
					snr_w = g.MeasureString("160m", font).Width;
					float band_w3 = g.MeasureString("70cm", font).Width;
					if (band_w3 > snr_w) snr_w = band_w3;
					snr_w += 8;
				}
				float band_w2 = 0f;
				if (has_snr) band_w2 = g.MeasureString("-20dB", font).Width + 10;
				int row_px = font.Height + 3;
				bcast_row_px = row_px;
				float rows_bottom = y;
				// Scroll is capped so the last page is full, then floored at 0. With 20 rows and 8
				// that fit, it runs from 0 to 12.
				int rows_fit = (int)((bcast_rect.Bottom - rows_bottom) / row_px);
				if (bcast_scroll > rows.Count - rows_fit) bcast_scroll = rows.Count - rows_fit;
				if (bcast_scroll < 0) bcast_scroll = 0;
				Region old_clip = g.Clip;
				g.SetClip(bcast_rect, CombineMode.Intersect);
				// Keys are rebuilt on each paint as "BDel|n", where n counts the rows drawn so
				// far. Each key maps to its queued bytes, and the same key is given to that row's
				// close button.
				bcast_item_keys.Clear();
				int drawn_i = 0;
				foreach (bcast_row row in rows.Skip(bcast_scroll).Take(rows_fit))
				{
					g.DrawString(row.time, font, row.time_brush, x, y);
					if (row.source != null)
					{
						if (snr_w > 0 && row.source.band != "") g.DrawString(row.source.band, font, Brushes.DarkGray, x + band_w, y);
						string snr_text = bcast_snr_text(row.source);
						if (snr_text != "")
						{
							using (Brush sb = new SolidBrush(bcast_snr_color(row.source.snr))) g.DrawString(snr_text, font, sb, x + band_w + snr_w, y);
						}
					}
					float line_x = x + band_w + snr_w + band_w2;
					if (row.queued_item != null)
					{
						float k = ui_k();
						float btn_size = row_px;
						// Queued rows reserve a delete button at the right edge; if draw_rich_line
						// does not draw the text, it is cut with an ellipsis before the button.
						RectangleF dbtn = new RectangleF(bcast_rect.Right - 3 - btn_size - 14f * k, y, btn_size, row_px);
						RectangleF r = new RectangleF(line_x, y, dbtn.X - 4 - line_x, row_px);
						using (StringFormat f = new StringFormat())
						{
							f.FormatFlags = StringFormatFlags.NoWrap;
							f.Trimming = StringTrimming.EllipsisCharacter;
							if (!draw_rich_line(g, row.text, font, row.text_brush, r)) g.DrawString(row.text, font, row.text_brush, r, f);
						}
						string dkey = "BDel|" + drawn_i.ToString();
						bcast_item_keys[dkey] = row.queued_item;
						draw_close_button(g, dkey, dbtn, k);
					}
					else
					{
						float tx = line_x;
						if (row.source != null)
						{
							if (translations.Count > 0) tx += draw_bcast_globe(g, translation_key(row.source), tx, y, row_px);
							// A matched alert adds a coloured bar at the tile's left edge and a
							// tag that pushes the text to the right.
							Tuple<string, string, string, Tuple<bool, bool, bool, bool>, string> hit = alert_match(3, new string[] { VarAC.desanitize_text(row.source.text), row.source.from, row.source.to });
							if (hit != null)
							{
								float k = ui_k();
								using (Brush bar = new SolidBrush(alert_back(hit))) g.FillRectangle(bar, bcast_rect.X + 4, y + 1, 3 * k, row_px - 2);
								tx += draw_alert_tag(g, hit, tx, y, font.Height, k, bcast_rect) + 4 * k;
							}
						}
						RectangleF r = new RectangleF(tx, y, bcast_rect.Right - tx, row_px);
						if (!draw_rich_line(g, row.text, font, row.text_brush, r)) g.DrawString(row.text, font, row.text_brush, tx, y);
					}
					drawn_i++;
					if (row.source != null)
					{
						// Only received rows become clickable; each hit is trimmed to the tile.
						Rectangle hit_rect = new Rectangle(bcast_rect.X + 4, (int)y, bcast_rect.Width - 8, row_px);
						bcast_row_hits.Add(new KeyValuePair<Rectangle, VarAC.map_broadcast>(Rectangle.Intersect(hit_rect, bcast_rect), row.source));
					}
					y += row_px;
				}
				g.Clip = old_clip;
				old_clip.Dispose();
				// The scrollbar appears only when rows overflow; its thumb is the visible
				// fraction, e.g. 8 of 20 gives 0.4.
				if (rows.Count > rows_fit && rows_fit > 0)
				{
					float k = ui_k();
					RectangleF track = new RectangleF(bcast_rect.Right - 3 - 10f * k, rows_bottom, 10f * k, bcast_rect.Bottom - 4 - rows_bottom);
					float thumb = (float)rows_fit / (float)rows.Count;
					set_scroll_bar(sb_bcast, track, thumb, bcast_scroll, rows.Count - rows_fit, bcast_scroll == 0);
					draw_scroll_bar(g, "bcast", sb_bcast);
				}
				RectangleF expand_r = draw_icon_button(g, "BcastMore", bcast_more_rect);
				draw_open_window_icon(g, expand_r.X + expand_r.Width / 2f, expand_r.Y + expand_r.Height / 2f, ui_k(), Color.FromArgb(225, 225, 225));
				if (!bcast_input_box.IsEmpty) draw_undo_pill(g, tb_bcast_input, bcast_input_box, bcast_input_box.Y - (int)(6f * ui_k()), map_text("undo_broadcast_cleared", "Broadcast cleared"));
			}
			g.SmoothingMode = old_smoothing;
		}



		/// <summary>
		/// Logs are shown only in dashboard mode with the live-logs box checked.
		/// </summary>
		bool logs_shown()
		{
			if (!dashboard_mode) return false;
			return checkbox_live_logs.Checked;
		}

		int logs_row_h()
		{
			return logs_font.Height + 2;
		}

		int logs_mid_x()
		{
			return logs_rect.X + logs_rect.Width / 2;
		}

		void refresh_logs()
		{
			if (!logs_shown()) return;
			// The version counters are read with Volatile.Read. A pane is re-copied only when its
			// version changed and it is scrolled to the top, so a scrolled pane keeps its
			// snapshot. Because the seen version is not updated meanwhile, any change is picked up
			// once the pane is scrolled back to 0.
			int av = Volatile.Read(ref VarAC.map_app_log_version);
			if (av != logs_app_seen && logs_app_scroll == 0)
			{
				logs_app_seen = av;
				logs_app_lines = VarAC.map_log_copy(VarAC.map_app_log);
			}
			int mv = Volatile.Read(ref VarAC.map_modem_log_version);
			if (mv != logs_modem_seen && logs_modem_scroll == 0)
			{
				logs_modem_seen = mv;
				logs_modem_lines = VarAC.map_log_copy(VarAC.map_modem_log);
			}
		}





	}
}
