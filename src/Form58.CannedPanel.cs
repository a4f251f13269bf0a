/*
 * Draws the canned-message popup above the chat input, the category column that grows out of its
 * chips, and a small gesture hint bubble, and turns clicks and hovers on them into actions and
 * tooltips. draw_canned_panel lays out optional category chips, a header and a scrollable list of
 * matching messages. Each clickable rectangle goes into canned_hits with a string key ("c:",
 * "cat:", "edit", and the side rows' own keys), and each chip's rectangle goes into
 * canned_pill_rects. draw_canned_side reads canned_rect and canned_pill_rects, which
 * draw_canned_panel writes, to place its column. canned_item_at, canned_panel_click and
 * canned_tooltip decode those keys back into actions or text, while update_gesture_hint keeps
 * gesture_hint in step with the typed text for draw_gesture_hint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC {

	public partial class Form58 : Form
	{
		/// <summary>
		/// Draws the rows of category canned_cat_drawn in a column that rises from that category's
		/// chip while canned_cat_open animates. canned_side_rect is cleared first, so every early
		/// return leaves no stale area behind. Nothing is drawn when the panel is hidden or has no
		/// rectangle, when the animation sits at zero or below, or when no category is being drawn.
		/// </summary>
		private void draw_canned_side(Graphics g) {
			canned_side_rect = Rectangle.Empty;
			if(!canned_shown) {
				return;
			}
			if(canned_rect.IsEmpty) {
				return;
			}
			if(canned_cat_open <= 0) {
				return;
			}
			if(canned_cat_drawn < 0) {
				return;
			}
			// The chip rectangle is empty when draw_canned_panel dropped the chips for lack of
			// room, and then there is nothing to grow from.
			Rectangle chip_r = canned_pill_rects[canned_cat_drawn];
			if(chip_r.IsEmpty) {
				return;
			}
			float k = ui_k();
			float pad = 6 * k;
			float row_h = 24 * k;
			canned_side_row_px = row_h;
			float head_h = 20 * k;
			// Each row holds three strings: [0] the description in the text font, [1] the how-to
			// in the small dim font, and [2] the key used for hover and hit tests.
			List<string[]> rows = canned_cat_rows(canned_cat_drawn);
			// The column hugs its longest row, apps style.
			float desc_w = 0;
			float howto_w = 0;
			foreach(string[] row_r in rows) {
				float w = chip_text_w(g, row_r[0], notif_text_font);
				if(w > desc_w) desc_w = w;
				w = chip_text_w(g, row_r[1], notif_small_font);
				if(w > howto_w) howto_w = w;
			}
			float head_w = g.MeasureString(canned_cat_titles[canned_cat_drawn], notif_small_font).Width;
			// Width is margins plus the widest description, a gap and the widest how-to. It is
			// floored at the header width plus 24k and at 220k; with k=1, a 100 px description and
			// a 60 px how-to give 12+100+16+60+12=200, which is raised to 220.
			float panel_w = 12 * k + desc_w + 16 * k + howto_w + 12 * k;
			if(panel_w < head_w + 24 * k) panel_w = head_w + 24 * k;
			if(panel_w < 220 * k) panel_w = 220 * k;
			float bottom = canned_rect.Y - 4 * k;
			float right = chat_block.Right - 8;
			float left = 8;
			// Normally the column may reach 8 px from the form's left edge. If the broadcast or
			// logs area is shown and the column's bottom lies below its top, the left limit moves
			// inside the chat block.
			if(!bcast_rect.IsEmpty && bottom > bcast_rect.Y - 6) left = chat_block.X + 8;
			if(!logs_rect.IsEmpty && bottom > logs_rect.Y - 6) left = chat_block.X + 8;
			// Width is capped to the span between the limits, then the column starts at the chip
			// and is pushed left to fit. With k=1, a chip at x=500, width 220 and right=640 give
			// 720>640, so x becomes 420.
			if(panel_w > right - left) panel_w = right - left;
			float panel_x = chip_r.X;
			if(panel_x + panel_w > right) panel_x = right - panel_w;
			if(panel_x < left) panel_x = left;
			float top = chat_block.Y + header_h;
			// Full height is pad, header, rows and pad. It is cut so the top stays below the chat
			// header, but never below two pads, the header and one row. With k=1, ten rows need
			// 6+20+240+6=272; with only 150 px free it becomes 150, and the floor is 56.
			float target = pad + head_h + rows.Count * row_h + pad;
			if(bottom - target < top) target = bottom - top;
			if(target < pad * 2 + head_h + row_h) target = pad * 2 + head_h + row_h;
			RectangleF full_r = new RectangleF(panel_x, bottom - target, panel_w, target);
			bool visible_side = false;
			// While a category closes, canned_cat no longer equals the drawn one. The column still
			// animates but registers neither canned_side_rect nor row hits, so it can't be
			// clicked.
			if(canned_cat == canned_cat_drawn) visible_side = true;
			if(visible_side)
				canned_side_rect = Rectangle.Round(full_r);
			// Grows out of the chip: climbs up as it opens, instead of fading square boxes in place.
			float open_k = smooth_step(canned_cat_open);
			// The visible part is the bottom open_k share of the full rectangle, so it climbs
			// upward. grow pushes the contents down by up to 10k and reaches 0 when fully open;
			// with open_k=0.5 and k=1 it is 5 px.
			RectangleF side_r = new RectangleF(full_r.X, full_r.Bottom - full_r.Height * open_k, full_r.Width, full_r.Height * open_k);
			if(side_r.Height < 2) return;
			float grow = (1 - open_k) * 10 * k;
			// Smoothing and interpolation are saved only after the early return above, so every
			// path that changes them also restores them at the end.
			SmoothingMode sm0 = g.SmoothingMode;
			InterpolationMode ip0 = g.InterpolationMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			using(Brush panel_brush = new SolidBrush(Color.FromArgb(255, 28, 32, 36)))
			using(Pen side_stroke = new Pen(Color.FromArgb(70, 255, 255, 255)))
			using(Brush hover_brush = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
			using(Brush dim_brush = new SolidBrush(Color.FromArgb(150, 150, 150)))
			using(StringFormat line_s = new StringFormat()) {
				line_s.LineAlignment = StringAlignment.Center;
				line_s.FormatFlags = StringFormatFlags.NoWrap;
				line_s.Trimming = StringTrimming.EllipsisCharacter;
				fill_rounded(g, side_r, menu_radius(side_r), panel_brush);
				draw_rounded(g, side_r, menu_radius(side_r), side_stroke);
				// Contents rise as it opens; the rows scroll under the header.
				Region clip0 = g.Clip;
				g.SetClip(side_r, CombineMode.Intersect);
				RectangleF head_r = new RectangleF(full_r.X + 12 * k, full_r.Y + pad + grow, full_r.Width - 24 * k, head_h);
				g.DrawString(canned_cat_titles[canned_cat_drawn], notif_small_font, dim_brush, head_r, line_s);
				// rows_r is the full column below the header. side_max is how far the rows can
				// scroll, and canned_side_scroll is clamped into 0..side_max every frame, so a
				// shorter list can't leave it past the end. With k=1, ten rows of 24 in a 120 px
				// area give side_max=120.
				RectangleF rows_r = new RectangleF(full_r.X, full_r.Y + pad + head_h, full_r.Width, full_r.Height - pad * 2 - head_h);
				float side_max = rows.Count * row_h - rows_r.Height;
				if(side_max < 0) side_max = 0;
				if(canned_side_scroll > side_max) canned_side_scroll = side_max;
				if(canned_side_scroll < 0) canned_side_scroll = 0;
				// Replacing the clip with the visible row area lets rows scroll under the header
				// without painting over it.
				g.SetClip(RectangleF.Intersect(side_r, rows_r), CombineMode.Replace);
				for(int i = 0; i < rows.Count; i++) {
					RectangleF row_r = new RectangleF(full_r.X + 4 * k, rows_r.Y + i * row_h - canned_side_scroll + grow, full_r.Width - 8 * k, row_h);
					// Rows wholly outside the area are skipped. Partly visible rows register only
					// their visible part, so a click on the header can't hit a row scrolled
					// beneath it.
					if(row_r.Bottom <= rows_r.Top || row_r.Top >= rows_r.Bottom) continue;
					string side_item = rows[i][2];
					if(visible_side)
						canned_hits.Add(new KeyValuePair<Rectangle, string>(Rectangle.Round(RectangleF.Intersect(row_r, rows_r)), side_item));
					if(canned_hover == side_item)
						fill_rounded(g, row_r, 6 * k, hover_brush);
					RectangleF desc_r = new RectangleF(row_r.X + 8 * k, row_r.Y, desc_w + 4 * k, row_r.Height);
					// When draw_rich_line returns false, the plain one-line DrawString with an
					// ellipsis is used instead.
					if(!draw_rich_line(g, rows[i][0], notif_text_font, Brushes.White, desc_r))
						g.DrawString(rows[i][0], notif_text_font, Brushes.White, desc_r, line_s);
					// The how-to column starts 12k after the description column and ends 6k from
					// the row's right edge. It is left out when narrower than 8k.
					RectangleF how_r = new RectangleF(desc_r.Right + 12 * k, row_r.Y, row_r.Right - 6 * k - (desc_r.Right + 12 * k), row_r.Height);
					if(how_r.Width > 8 * k && !draw_rich_line(g, rows[i][1], notif_small_font, dim_brush, how_r))
						g.DrawString(rows[i][1], notif_small_font, dim_brush, how_r, line_s);
				}
				g.Clip = clip0;
				clip0.Dispose();
				if(side_max > 0) {
					float side_content = rows.Count * row_h;
					// The thumb is as tall as the visible share of the content, and its offset
					// follows the scroll share. A 120 px area over 240 px of rows gives a 60 px
					// thumb; scroll 60 of 120 places it 30 px down.
					float side_bar_h = rows_r.Height * rows_r.Height / side_content;
					float side_bar_y = rows_r.Y + (rows_r.Height - side_bar_h) * canned_side_scroll / side_max;
					using(Brush bar_brush = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))
						g.FillRectangle(bar_brush, full_r.Right - 4 * k, side_bar_y, 2 * k, side_bar_h);
				}
			}
			g.SmoothingMode = sm0;
			g.InterpolationMode = ip0;
		}

		/// <summary>
		/// Lays out and paints the canned-message list above the input box and fills canned_hits.
		/// Every call first clears the hits and all recorded rectangles, so a hidden panel or an
		/// inactive input leaves nothing clickable and nothing for draw_canned_side to grow from.
		/// </summary>
		private void draw_canned_panel(Graphics g) {
			canned_hits.Clear();
			canned_rect = Rectangle.Empty;
			canned_bar_rect = Rectangle.Empty;
			canned_rows_rect = RectangleF.Empty;
			for(int p0 = 0; p0 < canned_pill_rects.Length; p0++)
				canned_pill_rects[p0] = Rectangle.Empty;
			if(!canned_shown) return;
			if(!chat_input_on) return;
			float k = ui_k();
			// The panel's bottom sits 6 px above the input box, or above the reply bar when one is
			// shown.
			int bottom = chat_input_box.Y - 6;
			if(!reply_bar_rect.IsEmpty) bottom = reply_bar_rect.Y - 6;
			float panel_x = chat_block.X + 8;
			float panel_w = chat_block.Width - 16;
			float top = chat_block.Y + header_h;
			float pad = 8 * k;
			float row_h = 26 * k;
			canned_row_px = row_h;
			float slot_h = slot_row_px * k;
			// fill is at least 1, so an empty match list still reserves one row for the "no
			// messages" line.
			List<string> matches = canned_matches();
			int fill = matches.Count;
			if(fill == 0) fill = 1;
			float bar_h = 26 * k;
			float bar_extra = 0;
			// Outside slash mode, room is reserved for the chip bar plus an 8k gap below it.
			if(!canned_slash) bar_extra = bar_h + 8 * k;
			bool cats_fit = true;
			float ask_w = 0;
			for(int p1 = 0; p1 < canned_cat_pills.Length; p1++)
				ask_w += chip_text_w(g, canned_cat_pills[p1], notif_text_font) + 18 * k;
			if(ask_w > panel_w - pad * 2) cats_fit = false; // narrow chat block: the chips show icons instead of being cut off
			// room is the height between the chat header and the bottom, less both pads and the
			// header row. cap is how many rows fit, at least one.
			float room = bottom - top - pad * 2 - slot_h;
			// A slash command shows six rows at most; otherwise the panel takes the rows that fit.
			int cap = (int)(room / row_h);
			if(cap < 1) cap = 1;
			int shown = fill;
			if(canned_slash && shown > 6) shown = 6;
			bool pills_here = !canned_slash;
			if(pills_here) {
				// With chips, the rows left under the bar must reach min(fill, 3), or the chips
				// are dropped. With k=1 and room=120: (120-34)/26=3, so five matches keep the
				// chips with cap 3. With room=100: 66/26=2<3, so the chips go and cap stays
				// 100/26=3.
				int with_bar = (int)((room - bar_extra) / row_h);
				int worth = fill;
				if(worth > 3) worth = 3;
				if(with_bar < worth) {
					// Not worth both halves in what fits: drop the chips and give the space back.
					pills_here = false;
					bar_extra = 0;
				}
				else cap = with_bar;
			}
			if(shown > cap) shown = cap;
			// The panel is anchored at the bottom and grows upward by its pads, bar, header and
			// shown rows. canned_rect keeps its rounded bounds.
			float target = pad + bar_extra + slot_h + shown * row_h + pad;
			RectangleF panel_r = new RectangleF(panel_x, bottom - target, panel_w, target);
			canned_rect = Rectangle.Round(panel_r);
			SmoothingMode sm = g.SmoothingMode;
			InterpolationMode ip = g.InterpolationMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			using(Brush panel_brush = new SolidBrush(Color.FromArgb(255, 28, 32, 36)))
			using(Pen panel_stroke = new Pen(Color.FromArgb(70, 255, 255, 255)))
			using(Brush hover_brush = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
			using(Brush label_brush = new SolidBrush(Color.FromArgb(150, 150, 150)))
			using(Brush key_brush = new SolidBrush(Color.FromArgb(110, 110, 110)))
			using(Brush accent_brush = new SolidBrush(Color.FromArgb(77, 163, 255)))
			using(Pen divider = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
			using(StringFormat left_s = new StringFormat())
			using(StringFormat right_s = new StringFormat()) {
				left_s.LineAlignment = StringAlignment.Center;
				left_s.FormatFlags = StringFormatFlags.NoWrap;
				left_s.Trimming = StringTrimming.EllipsisCharacter;
				right_s.LineAlignment = StringAlignment.Center;
				right_s.Alignment = StringAlignment.Far;
				right_s.FormatFlags = StringFormatFlags.NoWrap;
				// The corner radius of 8 is fixed and does not scale with k.
				fill_rounded(g, panel_r, 8, panel_brush);
				draw_rounded(g, panel_r, 8, panel_stroke);
				float y_top = panel_r.Y + pad;
				// The bar sits at the top: category chips, as icons when their names don't fit.
				canned_bar_rect = Rectangle.Empty;
				if(pills_here) {
					float px = panel_x + pad;
					// Each chip registers a "cat:" plus its index key and its rectangle in
					// canned_pill_rects. The bounds check skips chips beyond that array. A chip is
					// lit when hovered or when it is the open category.
					for(int p = 0; p < canned_cat_pills.Length; p++) {
						string ask = canned_cat_pills[p];
						if(!cats_fit) ask = canned_cat_icons[p];
						float pw = chip_text_w(g, ask, notif_text_font) + 18 * k;
						RectangleF pr = new RectangleF(px, y_top, pw, bar_h);
						px += pw + 4 * k;
						string cat_item = "cat:" + p;
						canned_hits.Add(new KeyValuePair<Rectangle, string>(Rectangle.Round(pr), cat_item));
						if(p < canned_pill_rects.Length) canned_pill_rects[p] = Rectangle.Round(pr);
						bool lit = canned_hover == cat_item;
						if(canned_cat == p) lit = true;
						if(lit)
							fill_rounded(g, pr, pr.Height / 2, hover_brush);
						RectangleF face_r = new RectangleF(pr.X + 9 * k, pr.Y, pr.Width - 12 * k, pr.Height);
						if(!draw_rich_line(g, ask, notif_text_font, Brushes.White, face_r))
							g.DrawString(ask, notif_text_font, Brushes.White, face_r, left_s);
					}
					canned_bar_rect = Rectangle.Round(new RectangleF(panel_x, y_top, panel_w, bar_h));
				}
				// The header starts below the reserved bar space. The 1 px divider above it is
				// drawn only when chips are shown.
				float head_y = y_top + bar_extra;
				if(pills_here)
					g.DrawLine(divider, panel_x + pad, head_y - 1, panel_x + panel_w - pad, head_y - 1);
				RectangleF head_r = new RectangleF(panel_x + pad, head_y, panel_w - pad * 2, slot_h);
				// map_text takes a key and a fallback. In slash mode the trimmed filter replaces
				// {{filter}} in the title.
				string head = map_text("canned_title", "Canned messages");
				if(canned_slash)
					head = map_text("canned_title_matching", "Canned messages matching \"{{filter}}\"").Replace("{{filter}}", canned_filter.Trim());
				if(canned_slash) {
					// The keys sign replaces edit while the slot is out, drawn before the title so a long filter cannot eat it.
					string hint = map_text("canned_keys", "↑ ↓ · Enter puts it in · Esc");
					SizeF hw = g.MeasureString(hint, notif_small_font);
					// The key hint is shown only when it takes under 55% of the header width. The
					// title area then shrinks by the hint's width plus 8k.
					if(hw.Width < head_r.Width * 0.55f) {
						g.DrawString(hint, notif_small_font, label_brush, head_r, right_s);
						head_r = new RectangleF(head_r.X, head_r.Y, head_r.Width - hw.Width - 8 * k, head_r.Height);
					}
				}
				else {
					// Outside slash mode an "edit" link is registered at the header's right end.
					// It is drawn in the accent colour, or white when hovered, and the title area
					// shrinks past it.
					string edit = map_text("canned_edit", "Edit…");
					SizeF edit_w = g.MeasureString(edit, notif_small_font);
					RectangleF edit_r = new RectangleF(head_r.Right - edit_w.Width, head_r.Y, edit_w.Width, head_r.Height);
					canned_hits.Add(new KeyValuePair<Rectangle, string>(Rectangle.Round(edit_r), "edit"));
					Brush edit_brush = accent_brush;
					if(canned_hover == "edit") edit_brush = Brushes.White;
					g.DrawString(edit, notif_small_font, edit_brush, edit_r, right_s);
					head_r = new RectangleF(head_r.X, head_r.Y, head_r.Width - edit_w.Width - 8 * k, head_r.Height);
				}
				g.DrawString(head, notif_small_font, label_brush, head_r, left_s);
				// canned_rows_rect records the list area. max is how far the matches can scroll
				// beyond it, never negative.
				RectangleF list_r = new RectangleF(panel_x + 4 * k, head_y + slot_h, panel_w - 8 * k, shown * row_h);
				canned_rows_rect = list_r;
				float max = matches.Count * row_h - list_r.Height;
				if(max < 0) max = 0;
				if(canned_slash) {
					// Keep the highlighted row on screen as the arrow keys move it.
					float y0 = canned_selected * row_h;
					// With k=1, six shown rows make a 156 px list. Selecting row 7 puts its top at
					// 182, and 182+26 exceeds 0+156, so the scroll becomes 52.
					if(y0 < canned_scroll) canned_scroll = y0;
					if(y0 + row_h > canned_scroll + list_r.Height) canned_scroll = y0 + row_h - list_r.Height;
				}
				// Clamping follows the selection step, so a selection past the last match can't
				// scroll beyond the end.
				if(canned_scroll > max) canned_scroll = max;
				if(canned_scroll < 0) canned_scroll = 0;
				// With no matches, one explanatory line fills the first row. Its wording depends
				// on whether a slash filter produced the empty list.
				if(matches.Count == 0) {
					string none = map_text("canned_none", "No canned messages yet: Edit… to add some");
					if(canned_slash) none = map_text("canned_no_match", "No canned message matches");
					RectangleF none_r = new RectangleF(list_r.X + 8 * k, list_r.Y, list_r.Width - 16 * k, row_h);
					g.DrawString(none, notif_text_font, label_brush, none_r, left_s);
				}
				Region clip0 = g.Clip;
				g.SetClip(list_r, CombineMode.Intersect);
				Dictionary<string, string> texts = VarAC.dictionary_canned_messages;
				// texts maps each message name to its stored text, and fkey_labels maps names to
				// the key label of their quick send shortcut.
				Dictionary<string, string> fkey_labels = canned_fkey_labels();
				for(int i = 0; i < matches.Count; i++) {
					RectangleF row_r = new RectangleF(list_r.X, list_r.Y + i * row_h - canned_scroll, list_r.Width, row_h);
					if(row_r.Bottom <= list_r.Top || row_r.Top >= list_r.Bottom) continue;
					string inner_item = "c:" + matches[i];
					// Each visible row registers "c:" plus the name. It is filled when hovered or,
					// in slash mode, when selected, and the selected row also gets a cyan bar at
					// its left edge.
					canned_hits.Add(new KeyValuePair<Rectangle, string>(Rectangle.Round(RectangleF.Intersect(row_r, list_r)), inner_item));
					bool mark = false;
					if(canned_hover == inner_item) mark = true;
					if(canned_slash && i == canned_selected) mark = true;
					if(mark)
						fill_rounded(g, row_r, 6 * k, hover_brush);
					if(canned_slash && i == canned_selected)
						g.FillRectangle(Brushes.Cyan, row_r.X + 2 * k, row_r.Y + 5 * k, 2 * k, row_r.Height - 10 * k);
					SizeF name_size = g.MeasureString(matches[i], notif_title_font);
					float name_w = name_size.Width;
					// The name column takes its measured width but never more than 45% of the row,
					// leaving the rest for the preview.
					if(name_w > row_r.Width * 0.45f) name_w = row_r.Width * 0.45f;
					g.DrawString(matches[i], notif_title_font, Brushes.White, new RectangleF(row_r.X + 10 * k, row_r.Y, name_w, row_r.Height), left_s);
					float preview_right = row_r.Right - 8 * k;
					string glyph;
					if(fkey_labels.TryGetValue(matches[i], out glyph)) {
						// Quick send key: small key chip, right edge.
						SizeF gw = g.MeasureString(glyph, notif_small_font);
						RectangleF glyph_r = new RectangleF(row_r.Right - 8 * k - gw.Width, row_r.Y, gw.Width, row_r.Height);
						g.DrawString(glyph, notif_small_font, key_brush, glyph_r, right_s);
						preview_right = glyph_r.X - 8 * k;
					}
					string msg_preview = "";
					if(texts.ContainsKey(matches[i])) {
						// The preview shows "//n" as two spaces, drops the send tag and trims. A
						// name missing from the dictionary gets an empty preview.
						msg_preview = texts[matches[i]].Replace("//n", "  ").Replace(VarAC.canned_tag_send, "").Trim();
					}
					// The preview runs from after the name to the key chip, or to the row's right
					// margin. It is left out when narrower than 10k.
					RectangleF preview_r = new RectangleF(row_r.X + 10 * k + name_w + 8 * k, row_r.Y, preview_right - (row_r.X + 10 * k + name_w + 8 * k), row_r.Height);
					if(preview_r.Width > 10 * k && !draw_rich_line(g, msg_preview, notif_small_font, label_brush, preview_r))
						g.DrawString(msg_preview, notif_small_font, label_brush, preview_r, left_s);
				}
				g.Clip = clip0;
				clip0.Dispose();
				if(max > 0) {
					float content_h = matches.Count * row_h;
					float thumb_h = list_r.Height * list_r.Height / content_h;
					float bar_y = list_r.Y + (list_r.Height - thumb_h) * canned_scroll / max;
					using(Brush bar_brush = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))
						g.FillRectangle(bar_brush, panel_r.Right - 4 * k, bar_y, 2 * k, thumb_h);
				}
			}
			g.SmoothingMode = sm;
			g.InterpolationMode = ip;
		}

		/// <summary>
		/// Returns the key of the first registered rectangle containing the point, in the order
		/// they were added, or "" when none does.
		/// </summary>
		private string canned_item_at(Point p) {
			foreach(KeyValuePair<Rectangle, string> hit in canned_hits) {
				if(hit.Key.Contains(p)) return hit.Value;
			}
			return "";
		}

		/// <summary>
		/// Dispatches on the key prefix. "c:" picks the named message, "g:" and "t:" insert the
		/// rest as a chat word, "cat:" toggles the column, and "edit" closes the panel before
		/// opening the canned messages editor through its menu item.
		/// </summary>
		private void canned_panel_click(Point p) {
			string item = canned_item_at(p);
			if(item == "") return;
			if(item.StartsWith("c:")) {
				pick_canned(item.Substring(2));
				return;
			}
			if(item.StartsWith("g:")) {
				insert_chat_word(item.Substring(2));
				return;
			}
			if(item.StartsWith("t:")) {
				insert_chat_word(item.Substring(2));
				return;
			}
			if(item.StartsWith("cat:")) {
				int picked2;
				// A "cat:" key whose rest does not parse as a number is ignored.
				if(!Int32.TryParse(item.Substring("cat:".Length), out picked2)) return;
				// Tapping the shown category closes the column back up.
				if(picked2 == canned_cat) set_canned_cat(-1);
				else set_canned_cat(picked2);
				return;
			}
			if(item == "edit") {
				close_canned_panel();
				run_menu_item("canned_messages_tool_strip_menu_item");
			}
		}

		/// <summary>
		/// Builds the hover text for a hit key, or "" when the key or its target is unknown.
		/// </summary>
		private string canned_tooltip(string item) {
			if(item.StartsWith("c:")) {
				string message = item.Substring(2);
				Dictionary<string, string> texts = VarAC.dictionary_canned_messages;
				if(!texts.ContainsKey(message)) return "";
				bool sends = texts[message].Contains(VarAC.canned_tag_send);
				// The message body shows "//n" as real line breaks and drops the send tag. Beyond
				// 300 characters it is cut and ends in "…", so a 450-character body shows its
				// first 300.
				string body = texts[message].Replace("//n", "\n").Replace(VarAC.canned_tag_send, "").Trim();
				if(body.Length > 300) body = body.Substring(0, 300) + "…";
				if(sends)
					body = body + "\n\n" + map_text("tooltip_canned_sends_at_once", "(It goes out as soon as you pick it)");
				string key;
				if(canned_fkey_labels().TryGetValue(message, out key))
					body = body + "\n\n" + map_text("tooltip_canned_shortcut", "Shortcut: {{key}} in the message box").Replace("{{key}}", key);
				return body;
			}
			if(item.StartsWith("g:")) {
				// The word is looked up in quick words, then sound words, then effect words, and
				// the first match decides the text. The on-air count is simply the word's length.
				string word = item.Substring(2);
				for(int i = 0; i < quick_words.Length; i++) {
					if(quick_words[i] != word) continue;
					string shows = map_text("tooltip_gesture_quick", "Sends {{word}} ({{count}} characters on air)\nThey see {{shows}}");
					return shows.Replace("{{word}}", word).Replace("{{count}}", word.Length.ToString()).Replace("{{shows}}", quick_tips[i]);
				}
				for(int i = 0; i < sound_words.Length; i++) {
					if(sound_words[i] != word) continue;
					string shows = map_text("tooltip_gesture_sound", "Sends {{word}}\nFor them {{shows}}\n(if their gesture sounds are on)");
					return shows.Replace("{{word}}", word).Replace("{{shows}}", sound_tips[i]);
				}
				for(int i = 0; i < effect_icons.Length; i++) {
					if(effect_word(i) != word) continue;
					string shows = map_text("tooltip_gesture_effect", "Sends {{word}}\nThey get {{shows}} on their screen\n(if their visual gestures are on)");
					return shows.Replace("{{word}}", word).Replace("{{shows}}", effect_tips[i]);
				}
				return "";
			}
			// A context tag: name it and say what it becomes: its value, or that it is filled in during a link or when it is sent.
			if(item.StartsWith("t:")) {
				string tag = item.Substring(2);
				// Each detail tag definition holds a label, the tag text and its current value. An
				// empty value is explained by is_their_tag as filled during a link or when sent.
				foreach(string[] def in detail_tags()) {
					if(def[1] != tag) continue;
					string value = def[2];
					if(value == "") {
						if(is_their_tag(def[1]))
							value = map_text("tooltip_tag_filled_in_link", "(filled in during a link)");
						else
							value = map_text("tooltip_tag_filled_in_sent", "(filled in when it's sent)");
					}
					string said = map_text("tooltip_tag", "{{label}}: puts {{tag}} in your message.\nWhen it's sent it becomes: {{value}}");
					return said.Replace("{{label}}", def[0]).Replace("{{tag}}", tag).Replace("{{value}}", value);
				}
				return "";
			}
			// The category tooltips are tied to chip indexes 0 to 3.
			if(item == "cat:0") return map_text("tooltip_canned_cat_quick", "Quick replies: a few letters to send,\nshown as emoji on their side");
			if(item == "cat:1") return map_text("tooltip_canned_cat_effects", "Effects: confetti, hearts and more\non their screen");
			if(item == "cat:2") return map_text("tooltip_canned_cat_sounds", "Sounds that play for them");
			if(item == "cat:3") return map_text("tooltip_canned_cat_details", "Your details and theirs,\nfilled in when the message is sent");
			if(item == "edit") return map_text("tooltip_canned_edit", "Add, change or remove your canned messages");
			return "";
		}

		/// <summary>
		/// Lists the gestures found in the chat input; nothing is listed when the text starts with
		/// "/". Quick and sound words match case-sensitively. Effect triggers are searched in the
		/// upper-cased text, so only upper-case triggers can match, and each effect adds one note
		/// at most.
		/// </summary>
		private void update_gesture_hint() {
			string t = tb_chat_input.Text;
			List<string> notes = new List<string>();
			if(!t.StartsWith("/")) {
				for(int i = 0; i < quick_words.Length; i++) {
					if(t.Contains(quick_words[i]))
						notes.Add(quick_words[i] + " → " + quick_shows[i]);
				}
				for(int i = 0; i < sound_words.Length; i++) {
					if(t.Contains(sound_words[i]))
						notes.Add(sound_words[i] + " → " + sound_shows[i]);
				}
				string up3 = t.ToUpper();
				for(int i = 0; i < effect_icons.Length; i++) {
					foreach(string trigger in effect_trigger_list(i)) {
						if(up3.Contains(trigger)) {
							notes.Add(trigger + " → " + effect_shows[i]);
							break;
						}
					}
				}
			}
			string joined = String.Join("    ", notes);
			// The notes are joined with four spaces. The chat block is invalidated only when the
			// joined text changes, not on every keystroke.
			if(joined != gesture_hint) {
				gesture_hint = joined;
				map.Invalidate(chat_block);
			}
		}

		/// <summary>
		/// Draws gesture_hint as a pill right-aligned to the input box, just above it or the reply
		/// bar. It is skipped when there is no hint or the input is off, and hidden while the
		/// canned or emoji panel is shown. Its width is the text plus 18k, capped at the chat block
		/// width less 24.
		/// </summary>
		private void draw_gesture_hint(Graphics g) {
			if(gesture_hint == "") return;
			if(!chat_input_on) return;
			if(canned_shown) return;
			if(emoji_panel_shown) return;
			float k = ui_k();
			int bottom = chat_input_box.Y - 4;
			if(!reply_bar_rect.IsEmpty) bottom = reply_bar_rect.Y - 4;
			float row_h = slot_row_px * k;
			float w = chip_text_w(g, gesture_hint, notif_small_font) + 18 * k;
			float max_w = chat_block.Width - 24;
			if(w > max_w) w = max_w;
			RectangleF r = new RectangleF(chat_input_box.Right - w, bottom - row_h, w, row_h);
			SmoothingMode sm4 = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using(Brush fill = new SolidBrush(Color.FromArgb(235, 20, 24, 28)))
			using(Pen stroke = new Pen(Color.FromArgb(70, 255, 255, 255)))
			using(Brush text_brush = new SolidBrush(Color.FromArgb(220, 220, 220)))
			using(StringFormat s = new StringFormat()) {
				s.LineAlignment = StringAlignment.Center;
				s.FormatFlags = StringFormatFlags.NoWrap;
				fill_rounded(g, r, row_h / 2, fill);
				draw_rounded(g, r, row_h / 2, stroke);
				RectangleF text_r = new RectangleF(r.X + 9 * k, r.Y, r.Width - 14 * k, r.Height);
				if(!draw_rich_line(g, gesture_hint, notif_small_font, text_brush, text_r))
					g.DrawString(gesture_hint, notif_small_font, text_brush, text_r, s);
			}
			g.SmoothingMode = sm4;
		}
	}
}
