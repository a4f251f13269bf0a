using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace VarAC
{
    public partial class Form58 : Form
    {
        // Drawn at (x, y): text from dim_from up in dim_brush (emoji from there on
        // drawn faded), the rest in brush.
        void draw_rich(Graphics g, Form58.rich_layout layout, Font f, Brush brush, float x, float y, int dim_from, Brush dim_brush) {
            InterpolationMode old_interp = g.InterpolationMode;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;   // downscaling emoji; affects all drawimage calls
            foreach (Form58.rich_piece piece in layout.pieces) {
                RectangleF r = new RectangleF(x + piece.rect.X, y + piece.rect.Y, piece.rect.Width, piece.rect.Height);
                if (piece.emoji_file != "") {
                    Bitmap bmp = emoji_bitmap(piece.emoji_file);
                    // An emoji whose picture isn't loaded leaves its space empty; it is never
                    // drawn as text.
                    if (bmp != null) {
                        // An emoji counts as sent only when its first character comes before
                        // dim_from.
                        if (piece.char_start >= dim_from) {
                            draw_image_faded(g, bmp, r, 0.5f);   // an unsent emoji sits half see-through
                        } else {
                            g.DrawImage(bmp, r);
                        }
                    }
                    continue;
                }
                int end = piece.char_start + piece.text.Length;
                if (end <= dim_from) {
                    g.DrawString(piece.text, f, brush, r.X, r.Y, rich_text_format());
                } else {
                    // The whole run is drawn dimmed first. Then its sent prefix is drawn again at
                    // the same origin in the normal brush, over the dim glyphs. For example,
                    // char_start 10, an 8-character run and dim_from 13 draw all 8 dimmed, then
                    // the first 3 over them.
                    g.DrawString(piece.text, f, dim_brush, r.X, r.Y, rich_text_format());
                    if (piece.char_start < dim_from) {
                        string part = piece.text.Substring(0, dim_from - piece.char_start);
                        g.DrawString(part, f, brush, r.X, r.Y, rich_text_format());   // part of the run is sent too
                    }
                }
            }
            g.InterpolationMode = old_interp;
        }

        // Draws an image at the given opacity
        void draw_image_faded(Graphics g, Image img, RectangleF r, float alpha) {
            ColorMatrix matrix = new ColorMatrix();
            // Matrix33 scales the alpha channel. The rest of a new ColorMatrix is the identity, so
            // colours stay and 0.5 halves each pixel's opacity.
            matrix.Matrix33 = alpha;
            using (ImageAttributes attrs = new ImageAttributes()) {
                attrs.SetColorMatrix(matrix);
                Rectangle rr = Rectangle.Round(r);
                g.DrawImage(img, rr, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attrs);
            }
        }

        // Draw one line (text + emoji) centered in rect. false when emoji are off - the caller falls back on plain text.
        bool draw_rich_line(Graphics g, string text, Font f, Brush brush, RectangleF rect) {
            // A width of 100000 keeps the layout to one line. A null layout means emoji are off.
            Form58.rich_layout rich = rich_layout_for(g, text, f, 100000f, emoji_line_px(g, f));
            if (rich == null) {
                return false;
            }
            Region old_clip = g.Clip;
            g.SetClip(rect, CombineMode.Intersect);
            // With dim_from at int.MaxValue every run ends at or before it, so only brush is used
            // and the null dim_brush is never reached.
            draw_rich(g, rich, f, brush, rect.X, rect.Y + (rect.Height - rich.size.Height) / 2f, int.MaxValue, null);
            g.Clip = old_clip;
            // Graphics.Clip returns a copy, so the saved region is disposed once it has been put
            // back.
            old_clip.Dispose();
            return true;
        }

        // How many emoji pictures the message is made of, nothing else at all (0
        // when it has text or more than three).
        int emoji_only_count(string text) {
            // Null or empty text is not emoji-only.
            if (string.IsNullOrEmpty(text)) {
                return 0;
            }
            int count = 0;
            int i = 0;
            while (i < text.Length) {
                if (char.IsWhiteSpace(text[i])) {
                    i++;
                    continue;
                }
                string key;
                int n = emoji_at(text, i, out key);
                // Any character that doesn't start an emoji makes this ordinary text. Two emoji
                // with a space give 2; four emoji give 0.
                if (n == 0) {
                    return 0;
                }
                count += 1;
                if (count > 3) {
                    return 0;
                }
                i += n;
            }
            return count;
        }

        // 1 to 3 emoji drawn big (a single one bigger still); the time and the
        // caption line as under an ordinary bubble.
        RectangleF draw_big_emoji(Graphics g, string text, bool right, float y, string caption, string time = "") {
            float k = ui_k();
            List<string> keys = new List<string>();
            int i = 0;
            while (i < text.Length) {          // in order, one key per file to draw
                if (char.IsWhiteSpace(text[i])) {
                    i++;
                    continue;
                }
                string key;
                int n = emoji_at(text, i, out key);
                if (n == 0) {
                    // Stops at the first non-emoji character; the emoji before it are still drawn.
                    break;
                }
                keys.Add(key);
                i += n;
            }
            float size = 32f * k;
            if (keys.Count == 1) {
                // A lone emoji is 69·k pixels across, otherwise 32·k. At k = 1 with three emoji,
                // row_w = 3·32 + 2·3 = 102.
                size = 3 * 23f * k;
            }
            float gap = 3f * k;
            float row_w = keys.Count * size + (keys.Count - 1) * gap;
            SizeF ts = SizeF.Empty;
            if (time != "") {
                ts = measure_cached(g, time, chat_time_font, 10000f);
            }
            float w = row_w;
            if (ts.Width > w) {
                // The time can be wider than the emoji row; the bubble takes the larger width.
                w = ts.Width;
            }
            float x = chat_rect.X + 2;                       // the same sides and bottom as a bubble
            if (right) {
                x = chat_rect.Right - 2 - w;
            }
            RectangleF bubble = new RectangleF(x, y - 6f - caption_height(caption) - size - ts.Height, w, size + ts.Height);
            if (in_chat_view(bubble)) {
                float ex = bubble.X;
                if (right) {
                    // On the right the row stays flush with the bubble's right edge even when the
                    // time makes the bubble wider.
                    ex = bubble.Right - row_w;
                }
                InterpolationMode old_interp = g.InterpolationMode;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                for (int j = 0; j < keys.Count; j++) {       // side by side
                    Bitmap bmp = emoji_bitmap(keys[j]);
                    if (bmp != null) {
                        g.DrawImage(bmp, new RectangleF(ex + j * (size + gap), bubble.Y, size, size));
                    }
                }
                g.InterpolationMode = old_interp;
                if (time != "") {
                    using (Brush tb = new SolidBrush(chat_time_ink)) {
                        g.DrawString(time, chat_time_font, tb, bubble.Right - ts.Width, bubble.Y + size);   // flush right, at the bottom
                    }
                }
            }
            // The caption goes to draw_caption even when the emoji row is out of view.
            draw_caption(g, caption, bubble, right);
            return bubble;
        }

        // "1f600" (with -fe0f...) to the actual characters to send: only the valid codepoints
        // are used, surrogates out - unpaired they'd just come out as "?".
        string emoji_text(string code) {
            string s = "";
            foreach (string part in code.Split('-')) {
                int v;
                // Parts that aren't hex, are zero or lie past the last Unicode code point are
                // dropped without notice. "1f600-fe0f" gives U+1F600 followed by U+FE0F.
                if (int.TryParse(part, System.Globalization.NumberStyles.HexNumber, null, out v) && v > 0 && v <= 0x10FFFF) {
                    // char.ConvertFromUtf32 throws for values in the surrogate range, so those are
                    // skipped rather than converted.
                    if (v >= 0xD800 && v <= 0xDFFF) {
                        continue;
                    }
                    s += char.ConvertFromUtf32(v);
                }
            }
            return s;
        }

        // The manifest key for an emoji's Twemoji file. Twemoji names a clean emoji just "1f600"
        // even though its text carries the invisible "fe0f" style selector, but it keeps the
        // "-fe0f" (and joins with "200d") in the names of the combined ones - so for code "1f600-fe0f" try the short name first.
        string emoji_picture_for(string code) {
            string first = code;
            if (!code.Contains("200d")) {
                // Replace removes every "-fe0f", so "1f600-fe0f" is tried as "1f600" first. A code
                // with a joiner keeps its full name.
                first = code.Replace("-fe0f", "");   // no joiners: try the short name
            }
            if (emoji_picture_exists(first)) {
                return first;
            }
            if (emoji_picture_exists(code)) {
                return code;
            }
            // "" means neither name has a picture; the grid skips such items.
            return "";
        }

        // The grid shows the tab's list. "Recent" is the persisted list itself,
        // newest first; the categories are the fixed ones from emoji_categories.
        string[] emoji_tab_list() {
            if (emoji_tab == 0) {
                // A copy, so the grid's array isn't changed by later picks.
                return emoji_recent.ToArray();
            }
            // Tab N shows category N-1; a tab past the last category gets an empty grid.
            if (emoji_tab > emoji_categories.Length) {
                return new string[0];
            }
            return emoji_categories[emoji_tab - 1];
        }

        // Open the panel; the canned-messages panel is closed first.
        void open_emoji_panel() {
            if (canned_shown) {
                close_canned_panel();
            }
            emoji_panel_shown = true;
            emoji_scroll = 0;
            if (emoji_tab == 0 && emoji_recent.Count == 0) {
                // Tab 0 with no recent picks would only show the empty hint.
                emoji_tab = 1;          // nothing used yet - show the first category
            }
            map.Invalidate();
        }

        void close_emoji_panel() {
            emoji_panel_shown = false;
            emoji_panel_rect = Rectangle.Empty;
            // Without this, clicks where the panel was would still hit until the next paint.
            emoji_cell_hits.Clear();
            emoji_tab_hits.Clear();
            emoji_hover = "";
            map.Invalidate();
        }

        void draw_emoji_button(Graphics g) {
            if (emoji_button.IsEmpty) {
                return;
            }
            float k = ui_k();
            Rectangle b = emoji_button;
            // The hit rectangle is registered on every paint, so hover and clicks follow the
            // button's current place.
            action_buttons["Emoji"] = b;
            // Dim when idle, full strength on hover or while the panel is open.
            int alpha = 150;
            if (action_hover == "Emoji") {
                alpha = 255;
            }
            if (emoji_panel_shown) {
                alpha = 255;
            }
            float cx = b.X + b.Width / 2f;          // a drawn smiley rather than an emoji glyph the UI font may not have
            float cy = b.Y + b.Height / 2f;
            float r = Math.Min(b.Width, b.Height) / 2f - 3 * k / 2f;
            using (Pen pen = new Pen(Color.FromArgb(alpha, 230, 230, 230), 1.4f * k))
            using (Brush brush = new SolidBrush(Color.FromArgb(alpha, 230, 230, 230))) {
                g.DrawEllipse(pen, cx - r, cy - r, r * 2, r * 2);
                float dot = r * 0.16f;
                g.FillEllipse(brush, cx - r * 0.38f - dot, cy - r * 0.28f - dot, dot * 2, dot * 2);
                g.FillEllipse(brush, cx + r * 0.38f - dot, cy - r * 0.28f - dot, dot * 2, dot * 2);
                g.DrawArc(pen, cx - r * 0.5f, cy - r * 0.3f, r, r * 0.75f, 20, 140);   // the smile
            }
        }

        void draw_emoji_panel(Graphics g) {
            // Hit lists and the panel rectangle are rebuilt on every paint. Clearing them first
            // means a hidden or skipped panel leaves nothing clickable.
            emoji_cell_hits.Clear();
            emoji_tab_hits.Clear();
            emoji_panel_rect = Rectangle.Empty;
            if (!emoji_panel_shown) {
                return;
            }
            if (!chat_input_on) {
                return;
            }
            float k = ui_k();
            int bottom = chat_input_box.Y - 6;                 //above the input box, or above the reply bar when one is shown
            if (!reply_bar_rect.IsEmpty) {
                bottom = reply_bar_rect.Y - 6;
            }
            int px = chat_block.X + 8;                         //8px margin
            int pw = chat_block.Width - 16;
            int pad = (int)(6 * k);
            // For example, at k = 1, pw 400 and pad 6 give 388 / 8 = 48. That is capped to 40, so
            // cols = 388 / 40 = 9.
            int cell = (pw - pad * 2) / 8;                     //cells: at least 8 a row (the Twemoji pictures are bigger, they scale down)
            int max_cell = (int)(40 * k);
            if (cell > max_cell) {
                cell = max_cell;
            }
            // Below 8 pixels nothing is drawn and emoji_panel_rect stays empty.
            if (cell < 8) {
                return;
            }
            int cols = (pw - pad * 2) / cell;
            emoji_cell_px = cell;
            int tab_h = (int)(30 * k);
            int rows = 5;                                      //five rows, then the grid scrolls
            int grid_top = chat_block.Y + header_h;
            int avail = bottom - grid_top - pad * 3 - tab_h;
            if (avail < rows * cell) {
                // When the room above the input is short the grid loses rows, but never goes below
                // one, even if the panel then reaches above grid_top.
                rows = avail / cell;
            }
            if (rows < 1) {
                rows = 1;
            }
            // At k = 1 with 40-pixel cells and five rows: 6 + 30 + 6 + 200 + 6 = 248 pixels tall,
            // placed with its bottom at bottom.
            int ph = pad + tab_h + pad + rows * cell + pad;
            emoji_panel_rect = new Rectangle(px, bottom - ph, pw, ph);
            SmoothingMode old_smo = g.SmoothingMode;
            InterpolationMode old_interp = g.InterpolationMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            using (Brush panel_brush = new SolidBrush(Color.FromArgb(255, 28, 32, 36)))   //opaque panel
            using (Pen edge_pen = new Pen(Color.FromArgb(70, 255, 255, 255)))
            using (Brush hover_brush = new SolidBrush(Color.FromArgb(45, 255, 255, 255)))
            using (Brush hint_brush = new SolidBrush(Color.FromArgb(170, 170, 170)))
            using (StringFormat cfmt = new StringFormat()) {
                cfmt.Alignment = StringAlignment.Center;
                cfmt.LineAlignment = StringAlignment.Center;
                fill_rounded(g, emoji_panel_rect, 8f, panel_brush);
                draw_rounded(g, emoji_panel_rect, 8f, edge_pen);
                int tabs = emoji_categories.Length + 1;        //Recent, then one per category
                float tw = (float)(pw - pad * 2) / tabs;
                float tsize = 18f * k;                         //the tab images' size
                for (int i = 0; i < tabs; i++) {
                    RectangleF tr = new RectangleF(px + pad + i * tw, emoji_panel_rect.Y + pad, tw, tab_h);
                    emoji_tab_hits.Add(new KeyValuePair<Rectangle, int>(Rectangle.Round(tr), i));
                    if (emoji_hover == "tab:" + i) {
                        fill_rounded(g, tr, 6f, hover_brush);
                    }
                    float cx = tr.X + tr.Width / 2f;
                    float cyy = tr.Y + tr.Height / 2f;
                    if (i == 0) {
                        draw_history_icon(g, cx, cyy, k, Color.FromArgb(220, 220, 220));   // Recent tab's clock
                    } else {
                        // Every category needs at least one entry, since its first one is the tab
                        // picture.
                        string tab_pic = emoji_picture_for(emoji_categories[i - 1][0]);   // the tab shows its first emoji
                        if (tab_pic != "") {
                            Bitmap tb = emoji_bitmap(tab_pic);
                            if (tb != null) {
                                g.DrawImage(tb, new RectangleF(cx - tsize / 2f, cyy - tsize / 2f, tsize, tsize));
                            }
                        }
                    }
                    if (i == emoji_tab) {
                        g.FillRectangle(Brushes.Cyan, tr.X + 6 * k, tr.Bottom - 2 * k, tr.Width - 12 * k, 2 * k);   // underline marking the active tab
                    }
                }
                string[] items = emoji_tab_list();
                RectangleF gridr = new RectangleF(px + pad, emoji_panel_rect.Y + pad + tab_h + pad, cell * cols, rows * cell);
                // Rounds up: 23 items in 9 columns need 3 rows.
                int rows_all = (items.Length + cols - 1) / cols;
                // For example, 3 rows of 40 in a 200-pixel window give a negative value, which is
                // clamped to 0: no scrolling and no bar.
                float max_scroll = rows_all * cell - gridr.Height;     //the grid scrolls inside its rows*cell window
                if (max_scroll < 0) {
                    max_scroll = 0;
                }
                // This also catches a scroll left over from a longer tab or a taller window.
                if (emoji_scroll > max_scroll) {
                    emoji_scroll = max_scroll;
                }
                if (emoji_scroll < 0) {
                    emoji_scroll = 0;
                }
                // "1f600" is the probe for whether pictures are present. When it is missing, this
                // hint replaces the empty-list hint.
                if (!emoji_picture_exists("1f600")) {
                    //The pictures were not found: a hint instead of an empty box
                    string missing = map_text("emoji_pictures_missing", "Emoji pictures not found.\nPack emoji.zip (Twemoji's 72x72 pictures) into the program,\nor put them in an \"emoji\" folder next to {{software_name}}.exe");
                    g.DrawString(missing, translate_font, hint_brush, gridr, cfmt);
                } else if (items.Length == 0) {
                    g.DrawString(map_text("emoji_recent_empty", "The emoji you pick show here"), translate_font, hint_brush, gridr, cfmt);
                }
                Region old_clip = g.Clip;
                g.SetClip(gridr, CombineMode.Intersect);
                float pad_px = cell * 0.16f;               //breathing room between a cell's wall and its picture
                for (int i = 0; i < items.Length; i++) {
                    int r = i / cols;
                    int c = i % cols;
                    RectangleF cellr = new RectangleF(gridr.X + c * cell, gridr.Y + r * cell - emoji_scroll, cell, cell);
                    // Only drawn cells get hit rectangles, so a cell scrolled fully out can't be
                    // clicked.
                    if (cellr.Bottom <= gridr.Top || cellr.Top >= gridr.Bottom) {
                        continue;                           //scrolled out of view
                    }
                    string code = emoji_picture_for(items[i]);
                    if (code == "") {
                        continue;                           //no picture under either form - never draw/hit a cell that can't be sent
                    }
                    if (emoji_hover == items[i]) {
                        fill_rounded(g, cellr, 6f, hover_brush);
                    }
                    Bitmap pic = emoji_bitmap(code);
                    if (pic != null) {
                        g.DrawImage(pic, new RectangleF(cellr.X + pad_px, cellr.Y + pad_px, cell - pad_px * 2, cell - pad_px * 2));
                    }
                    // Cutting the cell to the grid keeps a half-scrolled cell from taking clicks
                    // outside the grid, over the tabs or the panel edge.
                    emoji_cell_hits.Add(new KeyValuePair<Rectangle, string>(Rectangle.Round(RectangleF.Intersect(cellr, gridr)), items[i]));   //only the visible part of the cell
                }
                g.Clip = old_clip;
                old_clip.Dispose();
                if (max_scroll > 0) {                      // the grid's scroll position on the panel's right edge
                    float all = rows_all * cell;
                    // The bar's height is the visible share of all rows: a 200-pixel window over
                    // 400 pixels of rows gives 100. Its top runs from the grid's top at scroll 0
                    // down to the grid's bottom less the bar at max_scroll.
                    float bar_h = gridr.Height * gridr.Height / all;
                    float bar_y = gridr.Y + (gridr.Height - bar_h) * emoji_scroll / max_scroll;
                    using (Brush bar = new SolidBrush(Color.FromArgb(100, 255, 255, 255))) {
                        g.FillRectangle(bar, emoji_panel_rect.Right - 4 * k, bar_y, 2 * k, bar_h);
                    }
                }
            }
            g.SmoothingMode = old_smo;
            g.InterpolationMode = old_interp;
        }

        // The key of whatever panel item is under the point: "tab:N" for one of the tabs, otherwise the emoji's own key
        string emoji_item_at(Point p) {
            // Tabs are checked before cells, so a tab wins where the two overlap.
            foreach (KeyValuePair<Rectangle, int> hit in emoji_tab_hits) {
                if (hit.Key.Contains(p)) {
                    return "tab:" + hit.Value;
                }
            }
            foreach (KeyValuePair<Rectangle, string> hit in emoji_cell_hits) {   //emoji cells
                if (hit.Key.Contains(p)) {
                    return hit.Value;
                }
            }
            return "";
        }

        // A tab switches; an emoji item inserts
        void emoji_panel_click(Point p) {
            string item = emoji_item_at(p);
            if (item == "") {
                return;
            }
            if (item.StartsWith("tab:")) {
                int tab;
                if (int.TryParse(item.Substring(4), out tab)) {
                    emoji_tab = tab;
                }
                // The scroll resets even when the tab number doesn't parse.
                emoji_scroll = 0;
                // Only the panel is repainted; that paint lays out the new tab's cells and hit
                // rectangles.
                map.Invalidate(emoji_panel_rect);   // tab hit rects are recorded during the drawing
                return;
            }
            insert_emoji(item);
        }

        // Insert the emoji at the chat input's cursor (replacing a selection,
        // like typing) and put it at the FRONT of the recent list
        void insert_emoji(string code) {
            string txt = emoji_text(code);
            if (txt == "") {
                return;
            }
            // Focus comes first so SelectedText lands at the input's own cursor.
            tb_chat_input.Focus();
            tb_chat_input.SelectedText = txt;                    // at the text cursor, replacing any selection
            // Remove then insert keeps each code once and moves a repeated pick to the front. The
            // oldest drops off once emoji_recent_max is passed.
            emoji_recent.Remove(code);
            emoji_recent.Insert(0, code);
            while (emoji_recent.Count > emoji_recent_max) {
                emoji_recent.RemoveAt(emoji_recent.Count - 1);
            }
            // Saved on every pick, comma-joined, newest first.
            MyIni.Write("MapRecentEmoji", string.Join(",", emoji_recent), "OTHER");
            map.Invalidate();                                    // the open panel draws its list here
        }

        // The main window, looked up among the open forms once it's needed
        VarAC get_dashboard() {
            // The main window is looked up once, and again only after it was disposed. This is
            // null when none is open.
            if (dashboard == null || dashboard.IsDisposed) {
                dashboard = Application.OpenForms.OfType<VarAC>().FirstOrDefault();
            }
            return dashboard;
        }

        // The chat message on the air right now ("" when none), and how many of its
        // characters have already left the modem's buffer.
        string sending_text(out int sent_chars) {
            sent_chars = 0;
            VarAC main = get_dashboard();
            if (main == null) {
                return "";
            }
            string msg = main.message_being_sent;
            if (string.IsNullOrEmpty(msg)) {
                return "";
            }
            // Typing notices and reactions aren't shown as a message on the air.
            if (msg == VarAC.tag_is_typing) {
                return "";
            }
            if (msg.StartsWith(VarAC.tag_reaction)) {
                return "";
            }
            if (msg.StartsWith(VarAC.tag_send_file_packet)) {
                string line = map_text("chat_sending_file", "Sending file: {{file}}").Replace("{{file}}", VarAC.file_outgoing_name);
                // File progress isn't tracked here: the whole line is marked sent so it draws
                // fully white.
                sent_chars = line.Length;
                return line;
            }
            // Counted on the full message, reply tag included, so the byte count matches what went
            // to the modem.
            sent_chars = chars_already_sent(msg);
            if (msg.StartsWith(VarAC.tag_reply_chat) && msg.IndexOf('>') > 0) {
                int cut = msg.IndexOf('>') + 1;       // the reply tag isn't shown
                msg = msg.Substring(cut);
                // sent_chars was counted with the tag, so it shifts by the cut length. With 5 sent
                // and a 12-character tag it clamps to 0.
                sent_chars = sent_chars - cut;
                if (sent_chars < 0) {
                    sent_chars = 0;
                }
            }
            return msg;
        }

        // Characters of the message no longer waiting in the modem's outgoing buffer
        public static int chars_already_sent(string message) {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            int sent = 0;
            if (VarAC.main_modem_type == "VARA") {
                // Whatever still sits in the outgoing buffer is the message's tail, so the sent
                // part is the byte length minus the buffer size. For example, 30 bytes with 12
                // buffered gives 18. Other modem types leave it at 0.
                sent = bytes.Length - VarAC.varahf_outgoing_buffer_size;
            } else if (VarAC.main_modem_type == "PACTOR") {
                // For PACTOR the terminator is part of the buffer count, so it is taken off first.
                // 30 bytes, a buffer of 12 and a 2-byte terminator give 30 - (12 - 2) = 20 bytes
                // sent.
                sent = bytes.Length - (VarAC.varahf_outgoing_buffer_size - VarAC.pactor_message_terminator.Length);
            }
            if (sent < 0) {
                sent = 0;
            }
            if (sent > bytes.Length) {
                sent = bytes.Length;
            }
            // Turning the counted bytes back into characters keeps a multi-byte UTF-8 character
            // from counting as several. The result indexes the string, not its bytes.
            return Encoding.UTF8.GetCharCount(bytes, 0, sent);
        }

        // The chat messages waiting in the main queue, as shown; raws gets each one as queued
        public static List<string> queued_chat_messages(List<string> raws) {
            List<string> shown = new List<string>();
            string[] queue;
            try {
                // Any exception while copying the queue gives an empty list rather than a partial
                // one.
                queue = VarAC.message_queue.ToArray();
            } catch (Exception) {
                return shown;
            }
            foreach (string raw in queue) {
                if (VarAC.map_is_chat_message(raw)) {
                    shown.Add(without_reply_tag(raw).Trim());
                    // shown and raws grow together, so index i matches in both. raws is only added
                    // to, never cleared.
                    raws.Add(raw);
                }
            }
            return shown;
        }

        void stop_sending() {
            VarAC main = get_dashboard();
            if (main == null) {
                return;
            }
            try {
                // BeginInvoke posts to the main window's thread and returns at once. An exception
                // from it, such as no window handle yet, is swallowed.
                main.BeginInvoke(new Action(() => main.map_action("StopSending")));
            } catch (Exception) {
            }
        }

        // A queued message's remove button: from our own outbox or from the main queue
        void remove_queued_message(string key, bool from_outbox) {
            string msg;
            if (!queue_item_keys.TryGetValue(key, out msg)) {
                return;
            }
            // The outbox is tried only for its own buttons. Otherwise, or when the message is
            // already gone from it, the main queue is tried.
            if (from_outbox && remove_from_outbox(msg)) {
                map.Invalidate();
                return;
            }
            VarAC main = get_dashboard();
            if (main != null && main.map_remove_from_queue(msg)) {
                map.Invalidate();
                return;
            }
            // Found in neither place means the message already left the queue for the air.
            VarAC.show_map_notice("INFO", map_text("notice_already_on_air_header", "Already on the air"), map_text("notice_already_on_air_details", "That message is being sent now.\nUse the ■ beside it to stop it."));
        }

        // Takes the first copy of msg out of the outbox; false when it isn't there
        bool remove_from_outbox(string msg) {
            string[] items = chat_outbox.ToArray();
            bool removed = false;
            // Rebuilt from a snapshot to keep the order; only the first equal item is dropped.
            chat_outbox.Clear();
            foreach (string item in items) {
                if (!removed && item == msg) {
                    removed = true;
                } else {
                    chat_outbox.Enqueue(item);
                }
            }
            return removed;
        }

        // Everything still waiting goes back into the input box, one per line, before what's typed there
        void edit_all_queued() {
            List<string> waiting = new List<string>();
            VarAC main = get_dashboard();
            if (main != null) {
                waiting.AddRange(main.map_take_chat_messages_from_queue());
            }
            // Main-queue messages come first, then the outbox, then the typed text, one per line.
            waiting.AddRange(chat_outbox.ToArray());
            // Both queues are emptied here; their text now lives only in the input box.
            chat_outbox.Clear();
            if (waiting.Count == 0) {
                VarAC.show_map_notice("INFO", map_text("notice_nothing_waiting_header", "Nothing waiting any more"), map_text("notice_nothing_waiting_details", "Those messages were already sent."));
                return;
            }
            string text = "";
            foreach (string msg in waiting) {
                if (text != "") {
                    text += Environment.NewLine;
                }
                text += without_reply_tag(msg).Trim();
            }
            string typed = tb_chat_input.Text.Trim();
            if (typed != "") {
                text = text + Environment.NewLine + typed;
            }
            tb_chat_input.Text = text;
            tb_chat_input.Focus();
            tb_chat_input.SelectionStart = tb_chat_input.Text.Length;
            map.Invalidate();
        }

        void clear_all_queued() {
            // The outbox clears at once; the main queue clears later, on the main window's thread.
            chat_outbox.Clear();
            map.Invalidate();
            VarAC main = get_dashboard();
            if (main == null) {
                return;
            }
            try {
                main.BeginInvoke(new Action(() => main.map_action("ClearQueue")));
            } catch (Exception) {
            }
        }

        // "N in queue · Edit all · Clear all" centered above y; returns the line's top
        float draw_queue_line(Graphics g, Font small, float y, int waiting) {
            float k = ui_k();
            float h = small.Height + 8f * k;
            RectangleF line = new RectangleF(chat_rect.X, y - h, chat_rect.Width, h);
            if (!in_chat_view(line)) {
                // The top is returned even out of view so the caller can keep stacking lines
                // upward.
                return line.Y;
            }
            string count = map_text("queue_count", "{{count}} in queue").Replace("{{count}}", waiting.ToString());
            string edit = map_text("queue_edit_all", "Edit all");
            string clear = map_text("queue_clear_all", "Clear all");
            if (waiting == 1) {
                edit = map_text("queue_edit", "Edit");
                clear = map_text("queue_clear", "Clear");
            }
            string sep = "  ·  ";
            float count_w = g.MeasureString(count, small).Width;
            float sep_w = g.MeasureString(sep, small).Width;
            float edit_w = g.MeasureString(edit, small).Width;
            float clear_w = g.MeasureString(clear, small).Width;
            float x = line.X + (line.Width - (count_w + sep_w + edit_w + sep_w + clear_w)) / 2f;
            float ty = line.Y + (line.Height - small.Height) / 2f;
            using (Brush gray = new SolidBrush(Color.FromArgb(150, 150, 150))) {
                g.DrawString(count, small, gray, x, ty);
                x += count_w;
                g.DrawString(sep, small, gray, x, ty);
                x += sep_w;
                draw_queue_link(g, small, "QEditAll", edit, new RectangleF(x, line.Y, edit_w, line.Height), Color.FromArgb(120, 190, 255));
                x += edit_w;
                g.DrawString(sep, small, gray, x, ty);
                x += sep_w;
                draw_queue_link(g, small, "QClearAll", clear, new RectangleF(x, line.Y, clear_w, line.Height), Color.FromArgb(255, 130, 130));
            }
            return line.Y;
        }

        // A clickable word of the queue line (white on hover)
        void draw_queue_link(Graphics g, Font small, string key, string text, RectangleF r, Color c) {
            if (action_hover == key) {
                c = Color.White;
            }
            using (Brush brush = new SolidBrush(c)) {
                g.DrawString(text, small, brush, r.X, r.Y + (r.Height - small.Height) / 2f);
            }
            Rectangle hit = Rectangle.Round(r);
            // Only a link wholly inside the chat area gets a hit rectangle, so a half-hidden one
            // can't be clicked.
            if (chat_rect.Contains(hit)) {
                action_buttons[key] = hit;
            }
        }

        // The little round button left of a bubble: a stop square or a remove x
        void draw_bubble_tool(Graphics g, string key, string kind, RectangleF bubble) {
            float k = ui_k();
            float size = 18f * k;
            // Left of the bubble with a 6·k gap, centred 13·k above its bottom.
            RectangleF r = new RectangleF(bubble.X - 6f * k - size, bubble.Bottom - 13f * k - size / 2f, size, size);
            if (!in_chat_view(r)) {
                return;
            }
            bool hover = false;
            if (action_hover == key) {
                hover = true;
            }
            if (hover) {
                using (Brush glow = new SolidBrush(Color.FromArgb(50, 255, 255, 255))) {
                    g.FillEllipse(glow, r);
                }
            }
            float cx = r.X + r.Width / 2f;
            float cy = r.Y + r.Height / 2f;
            if (kind == "stop") {
                Color ink = Color.FromArgb(235, 95, 95);
                if (hover) {
                    ink = Color.White;
                }
                float side = 8f * k;
                using (Brush brush = new SolidBrush(ink)) {
                    fill_rounded(g, new RectangleF(cx - side / 2f, cy - side / 2f, side, side), 1.5f * k, brush);
                }
            } else {
                int alpha = 170;
                if (hover) {
                    alpha = 255;
                }
                float arm = 4f * k;
                using (Pen pen = new Pen(Color.FromArgb(alpha, 255, 255, 255), 1.5f * k)) {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    g.DrawLine(pen, cx - arm, cy - arm, cx + arm, cy + arm);
                    g.DrawLine(pen, cx - arm, cy + arm, cx + arm, cy - arm);
                }
            }
            // The hit area reaches 2 pixels past the drawn circle on each side.
            Rectangle hit = Rectangle.Round(RectangleF.Inflate(r, 2f, 2f));
            if (chat_rect.Contains(hit)) {
                action_buttons[key] = hit;
            }
        }

        // Our message on the air: the part already sent in white, the rest dimmed; returns the bubble's top
        float draw_sending_bubble(Graphics g, string text, int sent_chars, Font f, float y, float max_w, out RectangleF bubble) {
            string caption = VarAC.myfullcallsign + " · " + map_text("chat_sending", "sending");
            Form58.rich_layout rich = rich_layout_for(g, text, f, max_w, emoji_line_px(g, f));
            SizeF ts;
            if (rich != null) {
                ts = new SizeF(rich.size.Width + 2f, rich.size.Height);
            } else {
                ts = measure_cached(g, text, f, max_w);
            }
            float w = ts.Width + 18f;
            float h = ts.Height + 10f;
            RectangleF r = new RectangleF(chat_rect.Right - w, y - 6f - caption_height(caption) - h, w, h);
            bubble = r;
            if (in_chat_view(r)) {
                using (Brush fill = new SolidBrush(Color.FromArgb(150, 29, 107, 82)))
                using (Brush dim = new SolidBrush(Color.FromArgb(150, 175, 170)))
                using (StringFormat fmt = new StringFormat()) {
                    fill_chat_bubble(g, r, fill, true, true);
                    RectangleF text_r = new RectangleF(r.X + 9f, r.Y + 5f, ts.Width + 2f, ts.Height);
                    // A count past the end, as with the file line, is clamped to the text.
                    if (sent_chars > text.Length) {
                        sent_chars = text.Length;
                    }
                    if (rich != null) {
                        draw_rich(g, rich, f, Brushes.White, r.X + 10f, r.Y + 5f, sent_chars, dim);
                    }
                    // In plain text, a fully sent message skips the dim pass and is drawn once in
                    // white below.
                    if (rich == null && sent_chars < text.Length) {
                        g.DrawString(text, f, dim, text_r, fmt);
                    }
                    if (rich != null) {
                        // Zeroing here keeps the plain-text overlay below from drawing over the
                        // rich layout.
                        sent_chars = 0;      // draw_rich already did the sent part
                    }
                    if (sent_chars > 0) {
                        // One range over the sent characters. Clipping to its region whitens just
                        // those glyphs over the dim text, even across wrapped lines.
                        fmt.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, sent_chars) });
                        Region[] regions = g.MeasureCharacterRanges(text, f, text_r, fmt);
                        Region old_clip = g.Clip;
                        g.SetClip(regions[0], CombineMode.Intersect);
                        g.DrawString(text, f, Brushes.White, text_r, fmt);
                        g.Clip = old_clip;
                        old_clip.Dispose();
                        regions[0].Dispose();
                    }
                }
            }
            draw_caption(g, caption, r, true);
            return r.Y;
        }

        float caption_height(string caption) {
            if (caption == "") {
                return 0f;
            }
            // Tail gap, caption font height and 1 pixel; 0 for an empty caption.
            return chat_tail_h() + chat_caption_font.Height + 1f;
        }

        float chat_tail_h() {
            return 6f * ui_k();
        }

        // "HH:mm", or "" for a line without a time
        string chat_time_text(VarAC.map_chat_line l) {
            // A default DateTime has year 1, so a line without a time shows none.
            if (l.time.Year < 2) {
                return "";
            }
            // The quoted colon is literal; a bare ':' would take the culture's time separator.
            return l.time.ToString("HH':'mm");
        }

        // Where a bubble's time goes: beside the footer (row 1), beside a one-line
        // text (row 0), or on a row of its own (row 2).
        Form58.chat_time_spot chat_time_layout(Graphics g, string time, float inner_w, SizeF text, float row_h, string footer, SizeF fs, float max_w) {
            Form58.chat_time_spot spot = new Form58.chat_time_spot();
            spot.inner_w = inner_w;
            if (time == "") {
                return spot;
            }
            spot.text = time;
            spot.size = measure_cached(g, time, chat_time_font, 10000f);
            float gap = 6f * ui_k();
            // With a footer the time sits beside it if it fits within max_w. Otherwise it gets a
            // row of its own, never a place beside the text.
            if (footer != "") {
                float beside_footer = fs.Width + gap + spot.size.Width;
                if (beside_footer <= max_w) {
                    spot.row = 1;
                    if (beside_footer > spot.inner_w) {
                        spot.inner_w = beside_footer;
                    }
                    return spot;
                }
            }
            if (footer == "") {
                // With row_h 20, text under 30 pixels tall counts as one line.
                bool one_line = text.Height < row_h * 1.5f;
                float beside_text = text.Width + gap + spot.size.Width;
                if (one_line && beside_text <= max_w) {
                    spot.row = 0;
                    if (beside_text > spot.inner_w) {
                        spot.inner_w = beside_text;
                    }
                    return spot;
                }
            }
            spot.row = 2;
            // A row of its own adds the time's height less 2 pixels. inner_w only ever grows.
            spot.extra_h = spot.size.Height - 2f;
            if (spot.size.Width > spot.inner_w) {
                spot.inner_w = spot.size.Width;
            }
            return spot;
        }

        // A text row's height, taller when emoji pictures sit in it
        float text_row_h(Graphics g, Font f, Form58.rich_layout rich) {
            float h = f.GetHeight(g);
            if (rich != null) {
                float emoji_h = emoji_line_px(g, f);
                // Emoji taller than the font's line set the row height.
                if (emoji_h > h) {
                    h = emoji_h;
                }
            }
            return h;
        }
    }
}
