/*
 * Draws and drives the custom drop-down picker painted on the map in place of the stock combo
 * lists, and adds the logo pill, the tile open/close animation, panel headers and the broadcast
 * input's byte limit. open_pick fills the chosen combo's list and sets pick_shown,
 * step_tile_animation eases pick_open toward it, and draw_pick_menu paints the list and records
 * pick_hits. pick_item_at and choose_pick then turn a click into the combo-specific action, and
 * close_pick reverses the state. open_pick and close_pick reset tiles_last_step and the timer so
 * the next animation step starts from a fresh time base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
namespace VarAC
{
	public partial class Form58 : Form
	{
		/// <summary>
		/// Buckets the age: under a minute, under an hour, under 48 hours, else days, each
		/// truncated to an int. A timestamp 90 minutes old gives "1 h ago" and one 50 hours old
		/// gives "2 days ago". A future time has a negative age and reads as "just now".
		/// </summary>
		private string seen_ago_text(DateTime utc)
		{
			TimeSpan age = DateTime.UtcNow - utc;
			if (age.TotalMinutes < 1.0)
			{
				return map_text("beacon_age_just_now", "just now");
			}
			if (age.TotalMinutes < 60.0)
			{
				return map_text("beacon_age_minutes", "{{minutes}} min ago").Replace("{{minutes}}", ((int)age.TotalMinutes).ToString());
			}
			if (age.TotalHours < 48.0)
			{
				return map_text("age_hours", "{{hours}} h ago").Replace("{{hours}}", ((int)age.TotalHours).ToString());
			}
			return map_text("beacon_age_days", "{{days}} days ago").Replace("{{days}}", ((int)age.TotalDays).ToString());
		}
		/// <summary>
		/// Returns an empty string unless the picker is open on the instance combo, the index is in
		/// range and the row holds a ComboBoxItem with a positive Value, so other rows get no
		/// tooltip.
		/// </summary>
		private string instance_row_tooltip(int index)
		{
			if (!pick_shown)
			{
				return "";
			}
			if (pick_combo != combobox_instance)
			{
				return "";
			}
			if (index < 0)
			{
				return "";
			}
			if (index >= combobox_instance.Items.Count)
			{
				return "";
			}
			ComboBoxItem item = combobox_instance.Items[index] as ComboBoxItem;
			if (item == null)
			{
				return "";
			}
			if (item.Value <= 0)
			{
				return "";
			}
			return instance_status_text(item.Value);
		}
		/// <summary>
		/// A pick of zero or less yields no tooltip. When the selected item has no text, the
		/// numeric instance id stands in for the name.
		/// </summary>
		private string instance_pill_tooltip()
		{
			if (instance_pick <= 0)
			{
				return "";
			}
			string name = "";
			ComboBoxItem item = combobox_instance.SelectedItem as ComboBoxItem;
			if (item != null)
			{
				name = item.Text;
			}
			if (name == "")
			{
				name = instance_pick.ToString();
			}
			return map_text("tooltip_instance_pill", "Showing what {{instance}} heard").Replace("{{instance}}", name) + "\n" + instance_status_text(instance_pick);
		}
		/// <summary>
		/// Refills the list of each combo that has a builder before it is shown, so the menu
		/// reflects current data. An empty list leaves the picker closed.
		/// </summary>
		private void open_pick(ComboBox combo)
		{
			if (combo == connect_combo)
			{
				fill_connect_list();
			}
			if (combo == canned_combo)
			{
				fill_canned_list();
			}
			if (combo == profile_combo)
			{
				fill_profile_list();
			}
			if (combo == combobox_instance)
			{
				read_cluster_instances();
				fill_instance_list();
			}
			if (combo.Items.Count == 0)
			{
				return;
			}
			pick_combo = combo;
			pick_shown = true;
			pick_hover = -1;
			pick_scroll = 0f;
			int selected = combo.SelectedIndex;
			// Scrolls so a selected row past the fifth sits fifth from the top. With the selection
			// at index 7, the scroll is 3 rows of pick_row_h.
			if (selected > 4)
			{
				pick_scroll = (float)(selected - 4) * pick_row_h();
			}
			tiles_last_step = DateTime.UtcNow;
			animationTimer.Interval = cluster_db_grace;
			map.Invalidate();
		}
		private void close_pick()
		{
			if (pick_combo == combobox_map_selector)
			{
				end_map_type_preview();
			}
			pick_shown = false;
			pick_hover = -1;
			pick_bar_dragging = false;
			pick_bar_hover = false;
			tiles_last_step = DateTime.UtcNow;
			animationTimer.Interval = cluster_db_grace;
			map.Invalidate();
		}
		/// <summary>
		/// Maps the mouse position on the scrollbar lane to a scroll offset. pick_bar_grab keeps
		/// the thumb from jumping to the cursor. With a 200 px lane and 50 px thumb the travel is
		/// 150, and an offset of 75 gives half of pick_max_scroll.
		/// </summary>
		private void pick_scroll_to(float mouse_y)
		{
			float travel = pick_bar_lane.Height - pick_bar_thumb.Height;
			// A thumb that fills the lane leaves no travel, and the division below would have no
			// meaning.
			if (travel <= 0f)
			{
				return;
			}
			float offset = mouse_y - pick_bar_grab - pick_bar_lane.Y;
			if (offset < 0f)
			{
				offset = 0f;
			}
			if (offset > travel)
			{
				offset = travel;
			}
			pick_scroll = offset / travel * pick_max_scroll;
			// Clears the hover so the row highlight does not stay on a row that has scrolled away
			// from the cursor.
			pick_hover = -1;
			map.Invalidate(pick_rect);
		}
		/// <summary>
		/// Applies the clicked row according to which combo owns the open picker. Indexes outside
		/// the list do nothing.
		/// </summary>
		private void choose_pick(int index)
		{
			if (pick_combo == null)
			{
				return;
			}
			if (index < 0)
			{
				return;
			}
			if (index >= pick_combo.Items.Count)
			{
				return;
			}
			if (pick_combo == connect_combo)
			{
				tb_connect.Text = connect_combo.GetItemText(connect_combo.Items[index]);
				tb_connect.SelectionStart = tb_connect.Text.Length;
				tb_connect.Focus();
			}
			else if (pick_combo == canned_combo)
			{
				insert_canned_message(canned_combo.GetItemText(canned_combo.Items[index]));
			}
			else if (pick_combo == profile_combo)
			{
				profile_picked(index);
			}
			else
			{
				// The first log combo that matches ends the method, even when its log box is null.
				for (int i = 0; i < log_boxes.Length; i++)
				{
					if (log_pick_combo(i) != pick_combo)
					{
						continue;
					}
					if (log_boxes[i] != null)
					{
						log_boxes[i].Text = pick_combo.GetItemText(pick_combo.Items[index]);
						pick_combo.SelectedIndex = index;
					}
					return;
				}
				if (pick_combo == qsy_combo)
				{
					// Only indexes 0 to 2 trigger a QSY action; any other index on this combo does
					// nothing.
					if (index == 0)
					{
						map_action_click("QSY freq");
					}
					if (index == 1)
					{
						map_action_click("QSY down");
					}
					if (index == 2)
					{
						map_action_click("QSY up");
					}
				}
				else
				{
					pick_combo.SelectedIndex = index;
					if (pick_combo == combobox_instance)
					{
						ComboBoxItem item = combobox_instance.SelectedItem as ComboBoxItem;
						instance_pick = 0;
						instance_pick_name = "";
						if (item != null)
						{
							instance_pick = item.Value;
							instance_pick_name = item.Text;
						}
						// Saves the chosen instance and its name in the OTHER section so they are
						// kept across sessions.
						MyIni.Write("MapInstance", instance_pick.ToString(), "OTHER");
						MyIni.Write("MapInstanceName", instance_pick_name, "OTHER");
						// Sets the last broadcast poll back to DateTime.MinValue so it reads as
						// never done.
						bcast_last_poll = DateTime.MinValue;
						map.Invalidate();
					}
				}
			}
		}
		private int pick_row_h()
		{
			return (int)(24f * ui_k());
		}
		/// <summary>
		/// Computes the fully opened menu rectangle. Its width is the widest item text plus 44·k
		/// with a floor of 120·k. Its height shows at most 10 rows plus 12 px of padding, so 3
		/// items of 24 px give 84. Placement depends on the combo, and a missing anchor yields
		/// Rectangle.Empty.
		/// </summary>
		private Rectangle pick_full_rect()
		{
			if (pick_combo == null)
			{
				return Rectangle.Empty;
			}
			float k = ui_k();
			int row_h = pick_row_h();
			int widest = 0;
			foreach (object item in pick_combo.Items)
			{
				int item_w = TextRenderer.MeasureText(pick_item_text(pick_combo, item), pick_font).Width;
				if (pick_combo == combobox_instance)
				{
					item_w += instance_row_extra(item);
				}
				if (item_w > widest)
				{
					widest = item_w;
				}
			}
			int list_w = widest + (int)(44f * k);
			if (list_w < (int)(120f * k))
			{
				list_w = (int)(120f * k);
			}
			int count = pick_combo.Items.Count;
			if (count > 10)
			{
				count = 10;
			}
			int list_h = count * row_h + 12;
			if (pick_combo == canned_combo)
			{
				int w = list_w;
				if (w < (int)(160f * k))
				{
					w = (int)(160f * k);
				}
				int x = canned_button.X;
				if (x + w > rail_rect.Right - 8)
				{
					x = rail_rect.Right - 8 - w;
				}
				int anchor_y = canned_button.Y;
				// Anchors to whichever of the button and chat input is higher, so the menu opens
				// above both.
				if (chat_input_box.Y < anchor_y)
				{
					anchor_y = chat_input_box.Y;
				}
				int y = anchor_y - 4 - list_h;
				if (y < 8)
				{
					y = 8;
				}
				return new Rectangle(x, y, w, list_h);
			}
			if (pick_combo == qsy_combo)
			{
				if (!action_buttons.TryGetValue("Change freq", out var button))
				{
					return Rectangle.Empty;
				}
				int w = list_w;
				if (w < button.Width)
				{
					w = button.Width;
				}
				int x = button.X;
				if (x + w > rail_rect.Right - 8)
				{
					x = rail_rect.Right - 8 - w;
				}
				int y = button.Bottom + 4;
				// If the list would run past the map bottom, it flips above the button instead.
				if (y + list_h > map.Height - 8)
				{
					y = button.Y - 4 - list_h;
				}
				return new Rectangle(x, y, w, list_h);
			}
			for (int i = 0; i < log_box_rects.Length; i++)
			{
				if (log_pick_combo(i) != pick_combo)
				{
					continue;
				}
				Rectangle box = log_box_rects[i];
				if (box.IsEmpty)
				{
					return Rectangle.Empty;
				}
				int w = list_w;
				if (w < box.Width)
				{
					w = box.Width;
				}
				int x = box.X;
				if (x + w > map.Width - 8)
				{
					x = map.Width - 8 - w;
				}
				int y = box.Bottom + 4;
				if (y + list_h > map.Height - 8)
				{
					y = box.Y - 4 - list_h;
				}
				if (y < 8)
				{
					y = 8;
				}
				return new Rectangle(x, y, w, list_h);
			}
			if (pick_combo == connect_combo)
			{
				int w = list_w;
				if (w < connect_input_box.Width)
				{
					w = connect_input_box.Width;
				}
				int x = connect_input_box.X;
				if (x + w > rail_rect.Right - 8)
				{
					x = rail_rect.Right - 8 - w;
				}
				int y = connect_input_box.Bottom + 4;
				if (y + list_h > map.Height - 8)
				{
					y = map.Height - 8 - list_h;
				}
				return new Rectangle(x, y, w, list_h);
			}
			// Any other combo opens just right of the side panel, vertically centred on the
			// combo's own row and kept 8 px inside the map.
			Rectangle bounds = pick_combo.Bounds;
			int left = panel_rect.Right + 6;
			int top = bounds.Y + (bounds.Height - row_h) / 2 - 6;
			if (top + list_h > map.Height - 8)
			{
				top = map.Height - 8 - list_h;
			}
			if (top < 8)
			{
				top = 8;
			}
			return new Rectangle(left, top, list_w, list_h);
		}
		private void draw_pick_menu(Graphics g)
		{
			// Hit rectangles are rebuilt on every paint, so stale ones never outlive the layout
			// they came from.
			pick_hits.Clear();
			if (pick_open <= 0f)
			{
				return;
			}
			if (pick_combo == null)
			{
				return;
			}
			Rectangle full = pick_full_rect();
			// The visible height grows with the eased open fraction, so the menu unrolls downward
			// from its top edge.
			int h = (int)(full.Height * smooth_step(pick_open));
			pick_rect = new Rectangle(full.X, full.Y, full.Width, h);
			if (h <= 0)
			{
				return;
			}
			int row_h = pick_row_h();
			// The scroll range uses the full content height against the capped menu height. With
			// 30 rows of 24 that is 732 − 252 = 480.
			float max_scroll = (float)(pick_combo.Items.Count * row_h + 12) - full.Height;
			if (max_scroll < 0f)
			{
				max_scroll = 0f;
			}
			if (pick_scroll > max_scroll)
			{
				pick_scroll = max_scroll;
			}
			if (pick_scroll < 0f)
			{
				pick_scroll = 0f;
			}
			pick_max_scroll = max_scroll;
			float k = ui_k();
			float bar_w = 0f;
			if (max_scroll > 0f)
			{
				bar_w = 12f * k;
			}
			SmoothingMode old_smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush back = new SolidBrush(Color.FromArgb(240, 28, 32, 36)))
			{
				using (Pen line = new Pen(Color.FromArgb(70, 255, 255, 255)))
				{
					using (Brush hover = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
					{
						using (Brush cur = new SolidBrush(Color.FromArgb(45, 0, 255, 255)))
						{
							using (StringFormat text_format = new StringFormat())
							{
								text_format.LineAlignment = StringAlignment.Center;
								text_format.FormatFlags = StringFormatFlags.NoWrap;
								text_format.Trimming = StringTrimming.EllipsisCharacter;
								fill_rounded(g, pick_rect, 8f, back);
								draw_rounded(g, pick_rect, 8f, line);
								// Graphics.Clip returns a copy, so the saved region is restored
								// and then disposed at the end.
								Region old_clip = g.Clip;
								g.SetClip(pick_rect, CombineMode.Intersect);
								float y = full.Y + 6 - pick_scroll;
								for (int i = 0; i < pick_combo.Items.Count; i++)
								{
									RectangleF row = new RectangleF(full.X + 6, y, full.Width - 12 - bar_w, row_h);
									y += row_h;
									// Rows entirely outside the visible menu are skipped but still
									// advance y, so later rows keep their positions.
									if (row.Bottom <= pick_rect.Top || row.Top >= pick_rect.Bottom)
									{
										continue;
									}
									bool selected = i == pick_combo.SelectedIndex;
									if (selected)
									{
										fill_rounded(g, row, 6f, cur);
									}
									if (i == pick_hover)
									{
										fill_rounded(g, row, 6f, hover);
									}
									if (selected)
									{
										g.FillRectangle(Brushes.Cyan, row.X + 2f, row.Y + 6f, 3f, row.Height - 12f);
									}
									RectangleF text_rect = new RectangleF(row.X + 12f, row.Y + 1f, row.Width - 18f, row.Height);
									if (pick_combo == combobox_instance)
									{
										draw_instance_row(g, i, text_rect, text_format);
									}
									else
									{
										g.DrawString(pick_item_text(pick_combo, pick_combo.Items[i]), pick_font, Brushes.White, text_rect, text_format);
									}
									// Hit rectangles are registered only once the menu is fully
									// open, so clicks during the roll-out never pick a row. Each
									// one is cut to the visible area.
									if (pick_open >= 1f)
									{
										pick_hits.Add(new KeyValuePair<Rectangle, int>(Rectangle.Round(RectangleF.Intersect(row, pick_rect)), i));
									}
								}
								pick_bar_lane = RectangleF.Empty;
								pick_bar_thumb = RectangleF.Empty;
								if (max_scroll > 0f)
								{
									float lane_y = full.Y + 8;
									float lane_h = full.Height - 16;
									// The thumb height is proportional to the visible share of the
									// content, with a floor of 18·k. With a 236 px lane, a 252 px
									// menu and 732 px of content, it is about 81 px.
									float thumb_h = lane_h * full.Height / ((pick_combo.Items.Count * row_h) + 12);
									thumb_h = Math.Max(18f * k, thumb_h);
									float thumb_y = lane_y + (lane_h - thumb_h) * pick_scroll / max_scroll;
									pick_bar_lane = new RectangleF(full.Right - bar_w - 2f, lane_y, bar_w, lane_h);
									pick_bar_thumb = new RectangleF(pick_bar_lane.X, thumb_y, bar_w, thumb_h);
									bool bar_lit = false;
									if (pick_bar_hover)
									{
										bar_lit = true;
									}
									if (pick_bar_dragging)
									{
										bar_lit = true;
									}
									float thumb_w = 4f * k;
									int alpha = 110;
									if (bar_lit)
									{
										thumb_w = 7f * k;
										alpha = 190;
									}
									RectangleF thumb = new RectangleF(pick_bar_lane.X + (bar_w - thumb_w) / 2f, thumb_y, thumb_w, thumb_h);
									using (Brush thumb_brush = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255)))
									{
										fill_rounded(g, thumb, thumb_w / 2f, thumb_brush);
									}
								}
								g.Clip = old_clip;
								old_clip.Dispose();
							}
						}
					}
				}
			}
			g.SmoothingMode = old_smoothing;
		}
		/// <summary>
		/// Returns the first recorded row containing the point, or -1, so it only sees rows drawn
		/// on the last fully open paint.
		/// </summary>
		private int pick_item_at(Point p)
		{
			foreach (KeyValuePair<Rectangle, int> hit in pick_hits)
			{
				if (hit.Key.Contains(p))
				{
					return hit.Value;
				}
			}
			return -1;
		}
		private void draw_logo(Graphics g)
		{
			float k = ui_k();
			logo_rect = Rectangle.Empty;
			if (!logo_loaded)
			{
				// Set before the load attempt, so a failed load is logged once and not retried on
				// every paint.
				logo_loaded = true;
				try
				{
					using (Bitmap bitmap = Properties.Resources.SafecomLink_Logo_transparent)
					{
						// The cropped mark is preferred. The full bitmap is copied only when no
						// mark can be cut, because the resource bitmap is disposed when the using
						// block ends.
						logo_mark = cut_logo_mark(bitmap);
						if (logo_mark == null)
						{
							logo_full = new Bitmap(bitmap);
						}
					}
				}
				catch (Exception ex)
				{
					VarAC.write_log("Map: unable to load the SafecomLink logo: " + ex.Message);
				}
			}
			int pill_h = header_h;
			int img_h = pill_h - (int)(8f * k);
			if (img_h < 4)
			{
				return;
			}
			float pill_x = panel_rect.Right + 8;
			float pill_y = panel_rect.Y;
			SmoothingMode old_smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// The mark is drawn on a dark pill followed by the drawn text label. The fallback full
			// logo is drawn on a light pill with no label. If both failed to load, nothing is
			// drawn and logo_rect stays empty.
			if (logo_mark != null)
			{
				if (logo_needs_scaling(img_h))
				{
					if (logo_scaled != null)
					{
						logo_scaled.Dispose();
					}
					logo_scaled = scale_bitmap(logo_mark, img_h);
				}
				SizeF text_size = g.MeasureString("SafecomLink", logo_font);
				float bars_w = 14f * k;
				float pill_w = 10f * k + bars_w + 9f * k + logo_scaled.Width + 6f * k + text_size.Width + 6f * k;
				float max_right = rail_rect.X - 8;
				if (!notif_bell_rect.IsEmpty && notif_bell_rect.X - 8 < max_right)
				{
					max_right = notif_bell_rect.X - 8;
				}
				bool show_text = true;
				// When the pill would reach the rail or the notification bell, the label is
				// dropped and the pill shrinks to the bars and the image.
				if (pill_x + pill_w > max_right)
				{
					show_text = false;
					pill_w = 10f * k + bars_w + 9f * k + logo_scaled.Width + 10f * k;
				}
				RectangleF pill = new RectangleF(pill_x, pill_y, pill_w, pill_h);
				logo_rect = Rectangle.Round(pill);
				using (Brush back = new SolidBrush(Color.FromArgb(150, 0, 0, 0)))
				{
					fill_rounded(g, pill, 8f, back);
				}
				if (logo_lit())
				{
					using (Brush glow = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
					{
						fill_rounded(g, pill, 8f, glow);
					}
				}
				draw_menu_bars(g, pill.X + 10f * k, pill.Y + pill_h / 2f, bars_w, k, Color.FromArgb(230, 255, 255, 255));
				float img_x = pill.X + 10f * k + bars_w + 9f * k;
				g.DrawImage(logo_scaled, new RectangleF(img_x, pill.Y + (pill_h - img_h) / 2f, logo_scaled.Width, logo_scaled.Height));
				if (show_text)
				{
					TextRenderingHint old_hint = g.TextRenderingHint;
					g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
					g.DrawString("SafecomLink", logo_font, Brushes.White, img_x + logo_scaled.Width + 6f * k, pill.Y + (pill_h - text_size.Height) / 2f);
					g.TextRenderingHint = old_hint;
				}
			}
			else if (logo_full != null)
			{
				if (logo_needs_scaling(img_h))
				{
					if (logo_scaled != null)
					{
						logo_scaled.Dispose();
					}
					logo_scaled = scale_bitmap(logo_full, img_h);
				}
				float bars_w = 14f * k;
				RectangleF pill = new RectangleF(pill_x, pill_y, 10f * k + bars_w + 9f * k + logo_scaled.Width + 8f * k, pill_h);
				logo_rect = Rectangle.Round(pill);
				int alpha = 230;
				if (logo_lit())
				{
					alpha = 255;
				}
				using (Brush back = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255)))
				{
					fill_rounded(g, pill, 8f, back);
				}
				draw_menu_bars(g, pill.X + 10f * k, pill.Y + pill_h / 2f, bars_w, k, Color.FromArgb(200, 40, 40, 40));
				g.DrawImage(logo_scaled, new RectangleF(pill.X + 10f * k + bars_w + 9f * k, pill.Y + (pill_h - img_h) / 2f, logo_scaled.Width, logo_scaled.Height));
			}
			g.SmoothingMode = old_smoothing;
		}
		private bool logo_lit()
		{
			if (logo_hover)
			{
				return true;
			}
			if (app_menu_shown)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The scaled copy is rebuilt only when absent or when the header height has changed, such
		/// as after a UI scale change.
		/// </summary>
		private bool logo_needs_scaling(int img_h)
		{
			if (logo_scaled == null)
			{
				return true;
			}
			if (logo_scaled.Height != img_h)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Crops the leftmost visible block of the image, bounded on the right by a gap of fully
		/// transparent columns. A column counts as visible if any pixel has alpha above 40. For a
		/// 330 px wide image the gap must be max(4, 330/33) = 10 columns. It returns null when
		/// nothing is visible or no such gap exists.
		/// </summary>
		private Bitmap cut_logo_mark(Bitmap full)
		{
			int width = full.Width;
			int height = full.Height;
			int[] pixels = new int[width * height];
			System.Drawing.Imaging.BitmapData locked = full.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			try
			{
				for (int i = 0; i < height; i++)
				{
					// Copies row by row because Stride can exceed width·4, so one bulk copy would
					// pick up row padding.
					System.Runtime.InteropServices.Marshal.Copy(locked.Scan0 + i * locked.Stride, pixels, i * width, width);
				}
			}
			finally
			{
				full.UnlockBits(locked);
			}
			bool[] visible_col = new bool[width];
			for (int x = 0; x < width; x++)
			{
				for (int y = 0; y < height; y++)
				{
					int alpha = (pixels[(y * width) + x] >> 24) & 0xFF;
					if (alpha > 40)
					{
						visible_col[x] = true;
						break;
					}
				}
			}
			int first_col = -1;
			for (int x = 0; x < width; x++)
			{
				if (visible_col[x])
				{
					first_col = x;
					break;
				}
			}
			if (first_col < 0)
			{
				return null;
			}
			int min_gap = Math.Max(4, width / 33);
			int end_col = -1;
			int empty_run = 0;
			for (int x = first_col; x < width; x++)
			{
				if (visible_col[x])
				{
					empty_run = 0;
					continue;
				}
				empty_run++;
				if (empty_run >= min_gap)
				{
					// end_col is the first empty column of the gap, so the crop width
					// end_col - first_col excludes the gap itself.
					end_col = x - empty_run + 1;
					break;
				}
			}
			if (end_col < 0)
			{
				return null;
			}
			int top = -1;
			int bottom = -1;
			// The top and bottom rows are searched only inside the cropped columns, so text to the
			// right does not stretch the height.
			for (int y = 0; y < height; y++)
			{
				for (int x = first_col; x < end_col; x++)
				{
					int alpha = (pixels[(y * width) + x] >> 24) & 0xFF;
					if (alpha > 40)
					{
						if (top < 0)
						{
							top = y;
						}
						bottom = y;
						break;
					}
				}
			}
			if (top < 0)
			{
				return null;
			}
			return full.Clone(new Rectangle(first_col, top, end_col - first_col, bottom - top + 1), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		}
		/// <summary>
		/// Keeps the aspect ratio: a 200×100 source at h = 30 gives a width of 60, with at least 1
		/// px.
		/// </summary>
		private Bitmap scale_bitmap(Bitmap src, int h)
		{
			int w = (int)Math.Round((double)src.Width * h / src.Height);
			if (w < 1)
			{
				w = 1;
			}
			Bitmap scaled = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
			using (Graphics g = Graphics.FromImage(scaled))
			{
				using (System.Drawing.Imaging.ImageAttributes attrs = new System.Drawing.Imaging.ImageAttributes())
				{
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.PixelOffsetMode = PixelOffsetMode.HighQuality;
					// TileFlipXY mirrors edge pixels during bicubic sampling, which keeps a faint
					// border from being blended in from outside the image.
					attrs.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
					g.DrawImage(src, new Rectangle(0, 0, w, h), 0, 0, src.Width, src.Height, GraphicsUnit.Pixel, attrs);
				}
			}
			return scaled;
		}
		/// <summary>
		/// A minimized tile or hidden menu targets 0 and anything else targets 1, so callers pass
		/// !shown for menus.
		/// </summary>
		private float open_target(bool minimized)
		{
			if (minimized)
			{
				return 0f;
			}
			return 1f;
		}
		/// <summary>
		/// Reports whether any animated open fraction has not yet reached its target, including
		/// every section.
		/// </summary>
		private bool tiles_animating()
		{
			if (legend_open != open_target(legend_min))
			{
				return true;
			}
			if (activity_open != open_target(activity_min))
			{
				return true;
			}
			if (chat_open != open_target(chat_min))
			{
				return true;
			}
			if (bcast_open != open_target(bcast_min))
			{
				return true;
			}
			if (logs_open != open_target(logs_min))
			{
				return true;
			}
			if (rail_open != open_target(rail_min))
			{
				return true;
			}
			if (freq_menu_open != open_target(!freq_menu_shown))
			{
				return true;
			}
			if (pick_open != open_target(!pick_shown))
			{
				return true;
			}
			if (beacon_log_open != open_target(!beacon_log_shown))
			{
				return true;
			}
			if (app_menu_open != open_target(!app_menu_shown))
			{
				return true;
			}
			if (app_menu_sub_open != app_menu_sub_target())
			{
				return true;
			}
			if (canned_cat_open != canned_cat_target())
			{
				return true;
			}
			for (int i = 0; i < section_open.Length; i++)
			{
				if (section_open[i] != open_target(section_min[i]))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Advances every open fraction linearly by elapsed time and returns false when nothing is
		/// moving. Elapsed time is capped at 0.1 s so a stalled timer does not make a tile jump. If
		/// tile_anim_seconds were 0.25, a 0.05 s tick would move tiles by 0.2.
		/// </summary>
		private bool step_tile_animation()
		{
			if (!tiles_animating())
			{
				return false;
			}
			double elapsed = (DateTime.UtcNow - tiles_last_step).TotalSeconds;
			tiles_last_step = DateTime.UtcNow;
			if (elapsed > 0.1)
			{
				elapsed = 0.1;
			}
			float tile_step = (float)(elapsed / tile_anim_seconds);
			legend_open = move_toward(legend_open, open_target(legend_min), tile_step);
			activity_open = move_toward(activity_open, open_target(activity_min), tile_step);
			chat_open = move_toward(chat_open, open_target(chat_min), tile_step);
			bcast_open = move_toward(bcast_open, open_target(bcast_min), tile_step);
			logs_open = move_toward(logs_open, open_target(logs_min), tile_step);
			rail_open = move_toward(rail_open, open_target(rail_min), tile_step);
			freq_menu_open = move_toward(freq_menu_open, open_target(!freq_menu_shown), tile_step);
			pick_open = move_toward(pick_open, open_target(!pick_shown), tile_step);
			beacon_log_open = move_toward(beacon_log_open, open_target(!beacon_log_shown), tile_step);
			for (int i = 0; i < section_open.Length; i++)
			{
				section_open[i] = move_toward(section_open[i], open_target(section_min[i]), tile_step);
			}
			// Menus use their own duration, menu_anim_seconds, separate from the tile panels.
			float step = (float)(elapsed / menu_anim_seconds);
			app_menu_open = move_toward(app_menu_open, open_target(!app_menu_shown), step);
			app_menu_sub_open = move_toward(app_menu_sub_open, app_menu_sub_target(), step);
			canned_cat_open = move_toward(canned_cat_open, canned_cat_target(), step);
			return true;
		}
		/// <summary>
		/// Moves the value by step toward the target and clamps at the target, so it never
		/// overshoots or oscillates.
		/// </summary>
		private float move_toward(float value, float target, float step)
		{
			if (value < target)
			{
				value += step;
				if (value > target)
				{
					value = target;
				}
			}
			else if (value > target)
			{
				value -= step;
				if (value < target)
				{
					value = target;
				}
			}
			return value;
		}
		/// <summary>
		/// Cubic ease-in-out on 0 to 1: 0.25 gives 0.15625, 0.5 stays 0.5, and the ends are
		/// unchanged.
		/// </summary>
		private float smooth_step(float t)
		{
			return t * t * (3f - 2f * t);
		}
		/// <summary>
		/// Draws a tile title and its buttons. It records their rectangles in tile_buttons under
		/// key + "_min" and key + "_swap", so hit-testing uses the positions from the last paint.
		/// </summary>
		private void draw_header(Graphics g, Font f, Rectangle block, string title, string key, bool minimized, bool can_swap, bool with_divider)
		{
			if (with_divider)
			{
				using (Pen pen = new Pen(Color.FromArgb(80, 255, 255, 255)))
				{
					g.DrawLine(pen, block.X, block.Y, block.Right, block.Y);
				}
			}
			float k = ui_k();
			g.DrawString(title, f, Brushes.LightGray, block.X + 10f * k, block.Y + 7f * k);
			int button_size = (int)(modem_status_h * k);
			Rectangle min_button = new Rectangle(block.Right - (int)(modem_row_h * k), block.Y + (int)(5f * k), button_size, button_size);
			tile_buttons[key + "_min"] = min_button;
			string glyph = "–";
			if (minimized)
			{
				glyph = "+";
			}
			g.DrawString(glyph, f, Brushes.LightGray, min_button.X + 5f * k, min_button.Y + 2f * k);
			if (can_swap)
			{
				Rectangle swap_button = new Rectangle(block.Right - (int)(52f * k), block.Y + (int)(5f * k), button_size, button_size);
				tile_buttons[key + "_swap"] = swap_button;
				g.DrawString("⇅", f, Brushes.LightGray, swap_button.X + 3f * k, swap_button.Y + 2f * k);
			}
		}
		private void tb_bcast_input_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			// Enter is always suppressed so it never inserts a newline. The broadcast is sent on
			// Ctrl+Enter, or on plain Enter when the enter-to-send setting is on.
			e.SuppressKeyPress = true;
			if (!e.Control && !VarAC.enter_to_send_message)
			{
				return;
			}
			send_broadcast_input();
		}
		/// <summary>
		/// Picks one of four limits by modem type and by whether the current frequency is in the
		/// gathering list. The limit is later compared against UTF-8 byte counts, not characters.
		/// </summary>
		internal static int bcast_char_limit()
		{
			bool on_gathering_freq = VarAC.gatehring_freqs.Any(VarAC.current_freq.Equals);
			if (VarAC.main_modem_type == "PACTOR")
			{
				if (on_gathering_freq)
				{
					return Form23.broadcast_pactor_char_limit_cf;
				}
				return Form23.broadcast_pactor_char_limit_other;
			}
			if (on_gathering_freq)
			{
				return Form23.broadcast_vara_char_limit_cf;
			}
			return Form23.broadcast_vara_char_limit_other;
		}
		/// <summary>
		/// Sizes the counter for the widest possible text, such as "200/200", plus padding, so its
		/// width does not change as the count grows.
		/// </summary>
		private int bcast_counter_w()
		{
			int limit = bcast_char_limit();
			string longest = limit.ToString() + "/" + limit;
			int text_w = TextRenderer.MeasureText(longest, notif_small_font, Size.Empty, TextFormatFlags.NoPadding).Width;
			return text_w + (int)(12f * ui_k());
		}
		private void tb_bcast_input_TextChanged(object sender, EventArgs e)
		{
			bool has_text = tb_bcast_input.Text != "";
			// Repaints the undo pill only when the box changes between empty and non-empty.
			if (has_text != bcast_input_had_text)
			{
				bcast_input_had_text = has_text;
				if (!undo_pill_rect.IsEmpty)
				{
					map.Invalidate(Rectangle.Inflate(undo_pill_rect, 2, 2));
				}
			}
			// Setting Text below raises TextChanged again, and this flag stops that nested call
			// from trimming a second time.
			if (bcast_trimming)
			{
				return;
			}
			int limit = bcast_char_limit();
			string text = tb_bcast_input.Text;
			if (System.Text.Encoding.UTF8.GetByteCount(text) <= limit)
			{
				map.Invalidate(bcast_rect);
				return;
			}
			int caret = tb_bcast_input.SelectionStart;
			// Removes characters just before the caret, which are the ones just typed or pasted,
			// until the UTF-8 size fits. With a limit of 10, "é" counts as 2 bytes. With the caret
			// at 0, it trims from the end.
			while (System.Text.Encoding.UTF8.GetByteCount(text) > limit)
			{
				if (caret > 0)
				{
					text = text.Remove(caret - 1, 1);
					caret--;
				}
				else
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			bcast_trimming = true;
			tb_bcast_input.Text = text;
			tb_bcast_input.SelectionStart = caret;
			bcast_trimming = false;
			map.Invalidate(bcast_rect);
		}
		private void draw_bcast_counter(Graphics g)
		{
			string text = tb_bcast_input.Text;
			if (text == "")
			{
				return;
			}
			int limit = bcast_char_limit();
			int byte_count = System.Text.Encoding.UTF8.GetByteCount(text);
			Color color = Color.FromArgb(140, 140, 140);
			// Integer form of a 90 % test: with a limit of 200, 180 bytes turn amber and 200 or
			// more turn red.
			if (byte_count * 10 >= limit * 9)
			{
				color = Color.FromArgb(235, 170, 50);
			}
			if (byte_count >= limit)
			{
				color = Color.FromArgb(235, 90, 90);
			}
			RectangleF counter_rect = new RectangleF(bcast_input_box.Right - 10 - bcast_counter_w(), bcast_input_box.Y, bcast_counter_w(), bcast_input_box.Height);
			using (Brush ink = new SolidBrush(color))
			{
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Center;
					format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
					format.Trimming = StringTrimming.None;
					g.DrawString(byte_count.ToString() + "/" + limit.ToString(), notif_small_font, ink, counter_rect, format);
				}
			}
		}
	}
}
