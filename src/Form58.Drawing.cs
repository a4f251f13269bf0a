using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        private int own_dpi;

        /// <summary>
        /// The window's DPI, read once from its own Graphics. It stands in for
        /// Control.DeviceDpi, which not every runtime has; 96 when nothing can be read.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                if (own_dpi > 0) return own_dpi;
                try
                {
                    if (IsHandleCreated)
                    {
                        using (Graphics g = CreateGraphics()) own_dpi = (int)Math.Round(g.DpiX);
                    }
                    else
                    {
                        using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) own_dpi = (int)Math.Round(g.DpiX);
                    }
                }
                catch (Exception)
                {
                    own_dpi = 96;
                }
                if (own_dpi <= 0) own_dpi = 96;
                return own_dpi;
            }
        }

        /// <summary>
        /// A rounded rectangle as a path. The radius is held to half the shorter side, so a
        /// radius of h / 2 gives a pill; 0 or less gives plain corners.
        /// </summary>
        private static GraphicsPath rounded_path(RectangleF r, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            if (r.Width <= 0 || r.Height <= 0)
            {
                return path;
            }
            float rad = radius;
            if (rad > r.Width / 2f) rad = r.Width / 2f;
            if (rad > r.Height / 2f) rad = r.Height / 2f;
            if (rad <= 0.1f)
            {
                path.AddRectangle(r);
                return path;
            }
            float d = rad * 2f;
            path.AddArc(r.X, r.Y, d, d, 180f, 90f);
            path.AddArc(r.Right - d, r.Y, d, d, 270f, 90f);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0f, 90f);
            path.AddArc(r.X, r.Bottom - d, d, d, 90f, 90f);
            path.CloseFigure();
            return path;
        }

        /// <summary>Fills a rounded rectangle with the brush.</summary>
        private void fill_rounded(Graphics g, RectangleF r, float radius, Brush brush)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (GraphicsPath path = rounded_path(r, radius))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>Outlines a rounded rectangle with the pen.</summary>
        private void draw_rounded(Graphics g, RectangleF r, float radius, Pen pen)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (GraphicsPath path = rounded_path(r, radius))
            {
                g.DrawPath(pen, path);
            }
        }

        private partial class map_menu_renderer
        {
            /// <summary>The rounded outline the menu's border and highlights are drawn with.</summary>
            private static GraphicsPath round(RectangleF r, float radius)
            {
                return rounded_path(r, radius);
            }
        }

        /// <summary>
        /// Gives a context menu the console's dark look: the rounded renderer, the zoomed font,
        /// and no image margin. The menu is remembered so a zoom change resizes its font too.
        /// </summary>
        private void style_map_menu(ContextMenuStrip cms)
        {
            if (cms == null) return;
            cms.Renderer = new map_menu_renderer();
            cms.ShowImageMargin = false;
            cms.BackColor = Color.FromArgb(28, 32, 36);
            cms.ForeColor = Color.White;
            cms.Font = make_font("Segoe UI", 9);
            if (VarAC.direction == "rtl") cms.RightToLeft = RightToLeft.Yes;
            foreach (ToolStripItem item in cms.Items)
            {
                item.ForeColor = Color.White;
            }
            if (!styled_menus.Contains(cms)) styled_menus.Add(cms);
        }

        /// <summary>
        /// A text drawn once into a transparent picture, kept for the next paint. size empty
        /// means one unbroken block; otherwise the text wraps to size's width (WordBreak). The
        /// pictures are shared: callers must not dispose them.
        /// </summary>
        private Bitmap glyph_image(string text, Font font, Color color, Size size, TextFormatFlags flags)
        {
            if (text == null) text = "";
            string key = text + "\u0001" + font.Name + "\u0001" + font.Size.ToString() + "\u0001" + ((int)font.Style).ToString()
                + "\u0001" + color.ToArgb().ToString() + "\u0001" + size.Width.ToString() + "x" + size.Height.ToString() + "\u0001" + ((int)flags).ToString();
            Bitmap bmp;
            if (glyph_cache.TryGetValue(key, out bmp)) return bmp;
            // A long-running window sees many different tips; the old pictures are let go (not
            // disposed, since a caller of this same paint may still hold one).
            if (glyph_cache.Count > 600) glyph_cache.Clear();

            using (StringFormat sf = glyph_format(flags))
            {
                SizeF measured;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics pg = Graphics.FromImage(probe))
                {
                    pg.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    if (size.IsEmpty || (flags & TextFormatFlags.WordBreak) == 0)
                        measured = pg.MeasureString(text == "" ? " " : text, font, new PointF(0, 0), sf);
                    else
                        measured = pg.MeasureString(text == "" ? " " : text, font, new SizeF(size.Width, 100000f), sf);
                }
                int w = (int)Math.Ceiling(measured.Width) + 1;
                int h = (int)Math.Ceiling(measured.Height) + 1;
                if (!size.IsEmpty && (flags & TextFormatFlags.WordBreak) != 0 && w > size.Width) w = Math.Max(1, size.Width);
                if (w < 1) w = 1;
                if (h < 1) h = 1;
                bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Brush b = new SolidBrush(color))
                {
                    g.Clear(Color.Transparent);
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    g.DrawString(text, font, b, new RectangleF(0, 0, w, h), sf);
                }
            }
            glyph_cache[key] = bmp;
            return bmp;
        }

        /// <summary>The string format that matches the TextRenderer flags glyph_image is given.</summary>
        private static StringFormat glyph_format(TextFormatFlags flags)
        {
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if ((flags & TextFormatFlags.WordBreak) == 0) sf.FormatFlags |= StringFormatFlags.NoWrap;
            if ((flags & TextFormatFlags.HorizontalCenter) != 0) sf.Alignment = StringAlignment.Center;
            if ((flags & TextFormatFlags.Right) != 0) sf.Alignment = StringAlignment.Far;
            if ((flags & TextFormatFlags.RightToLeft) != 0) sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            return sf;
        }

        /// <summary>
        /// Where the ink of a symbol really is inside its glyph_image picture, so it can be
        /// centred by what shows rather than by its box. Measured once per symbol and zoom.
        /// </summary>
        private Rectangle icon_ink(string symbol)
        {
            Rectangle ink;
            string key = symbol + "\u0001" + ui_zoom.ToString();
            if (icon_ink_cache.TryGetValue(key, out ink)) return ink;
            Bitmap bmp = glyph_image(symbol, symbol_font, Color.White, Size.Empty, TextFormatFlags.NoPadding);
            int min_x = bmp.Width, min_y = bmp.Height, max_x = -1, max_y = -1;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    if (bmp.GetPixel(x, y).A > 40)
                    {
                        if (x < min_x) min_x = x;
                        if (y < min_y) min_y = y;
                        if (x > max_x) max_x = x;
                        if (y > max_y) max_y = y;
                    }
                }
            }
            if (max_x < 0) ink = new Rectangle(0, 0, bmp.Width, bmp.Height);
            else ink = Rectangle.FromLTRB(min_x, min_y, max_x + 1, max_y + 1);
            icon_ink_cache[key] = ink;
            return ink;
        }

        /// <summary>
        /// The size of a text in a font, kept for the next paint. max_w above 0 wraps the text
        /// at that width, as DrawString into a box that wide does.
        /// </summary>
        private SizeF measure_cached(Graphics g, string text, Font font, float max_w = 0f)
        {
            if (text == null) text = "";
            string key = text + "\u0001" + font.Name + "\u0001" + font.Size.ToString() + "\u0001" + ((int)font.Style).ToString() + "\u0001" + max_w.ToString() + "\u0001" + g.DpiX.ToString();
            SizeF s;
            if (chat_measure_cache.TryGetValue(key, out s)) return s;
            if (chat_measure_cache.Count > 3000) chat_measure_cache.Clear();
            if (max_w > 0f) s = g.MeasureString(text, font, new SizeF(max_w, 100000f));
            else s = g.MeasureString(text, font);
            chat_measure_cache[key] = s;
            return s;
        }

        /// <summary>
        /// The format rich text runs are drawn and measured with: no padding and no wrapping,
        /// so runs measured apart sit exactly side by side.
        /// </summary>
        private StringFormat rich_text_format()
        {
            if (rich_format == null)
            {
                rich_format = (StringFormat)StringFormat.GenericTypographic.Clone();
                rich_format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            }
            return rich_format;
        }

        /// <summary>How big an emoji picture is drawn in a line of text in this font.</summary>
        private float emoji_line_px(Graphics g, Font f)
        {
            return (float)Math.Round(f.GetHeight(g) * 1.2f);
        }

        /// <summary>
        /// Lays a text out in runs of plain text and emoji pictures, wrapped at max_w. Null when
        /// the text holds no emoji with a picture, so the caller draws it as plain text.
        /// </summary>
        private rich_layout rich_layout_for(Graphics g, string text, Font f, float max_w, float emoji_px)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (!emoji_picture_exists("1f600")) return null;
            // A quick pass first: no emoji at all, no layout.
            bool any = false;
            for (int i = 0; i < text.Length; i++)
            {
                string probe;
                if (char.IsSurrogate(text[i]) || text[i] >= 0x2000)
                {
                    if (emoji_at(text, i, out probe) > 0) { any = true; break; }
                }
            }
            if (!any) return null;

            string key = text + "\u0001" + f.Name + "\u0001" + f.Size.ToString() + "\u0001" + ((int)f.Style).ToString() + "\u0001" + max_w.ToString() + "\u0001" + emoji_px.ToString();
            rich_layout cached;
            if (rich_cache.TryGetValue(key, out cached)) return cached;
            if (rich_cache.Count > 1000) rich_cache.Clear();

            StringFormat sf = rich_text_format();
            float line_h = f.GetHeight(g);
            if (emoji_px > line_h) line_h = emoji_px;
            float text_dy = (line_h - f.GetHeight(g)) / 2f;
            float emoji_dy = (line_h - emoji_px) / 2f;

            // Tokens: words (with their trailing spaces), line breaks and single emoji.
            List<Tuple<string, string, int>> tokens = new List<Tuple<string, string, int>>();
            int pos = 0;
            while (pos < text.Length)
            {
                string ekey;
                int n = emoji_at(text, pos, out ekey);
                if (n > 0)
                {
                    tokens.Add(Tuple.Create(text.Substring(pos, n), ekey, pos));
                    pos += n;
                    continue;
                }
                if (text[pos] == '\n')
                {
                    tokens.Add(Tuple.Create("\n", "", pos));
                    pos++;
                    continue;
                }
                if (text[pos] == '\r') { pos++; continue; }
                int start = pos;
                while (pos < text.Length && text[pos] != ' ' && text[pos] != '\n' && text[pos] != '\r')
                {
                    string k2;
                    if ((char.IsSurrogate(text[pos]) || text[pos] >= 0x2000) && emoji_at(text, pos, out k2) > 0) break;
                    pos++;
                }
                while (pos < text.Length && text[pos] == ' ') pos++;
                if (pos == start) pos++;
                tokens.Add(Tuple.Create(text.Substring(start, pos - start), "", start));
            }

            rich_layout layout = new rich_layout();
            float x = 0f, y = 0f, widest = 0f;
            rich_piece run = null;
            foreach (Tuple<string, string, int> t in tokens)
            {
                if (t.Item1 == "\n")
                {
                    if (x > widest) widest = x;
                    x = 0f;
                    y += line_h;
                    run = null;
                    continue;
                }
                if (t.Item2 != "")
                {
                    if (x > 0 && x + emoji_px > max_w)
                    {
                        if (x > widest) widest = x;
                        x = 0f;
                        y += line_h;
                    }
                    rich_piece p = new rich_piece();
                    p.text = t.Item1;
                    p.emoji_file = t.Item2;
                    p.char_start = t.Item3;
                    p.rect = new RectangleF(x, y + emoji_dy, emoji_px, emoji_px);
                    layout.pieces.Add(p);
                    x += emoji_px + 1f;
                    run = null;
                    continue;
                }
                float w = g.MeasureString(t.Item1, f, new PointF(0, 0), sf).Width;
                float w_trim = g.MeasureString(t.Item1.TrimEnd(' '), f, new PointF(0, 0), sf).Width;
                if (x > 0 && x + w_trim > max_w)
                {
                    if (x > widest) widest = x;
                    x = 0f;
                    y += line_h;
                    run = null;
                }
                if (run != null && run.char_start + run.text.Length == t.Item3 && run.rect.Y == y + text_dy)
                {
                    // The word joins the run before it, so a line of text is one piece.
                    run.text += t.Item1;
                    run.rect = new RectangleF(run.rect.X, run.rect.Y, g.MeasureString(run.text, f, new PointF(0, 0), sf).Width, run.rect.Height);
                }
                else
                {
                    run = new rich_piece();
                    run.text = t.Item1;
                    run.char_start = t.Item3;
                    run.rect = new RectangleF(x, y + text_dy, w, f.GetHeight(g));
                    layout.pieces.Add(run);
                }
                x += w;
            }
            if (x > widest) widest = x;
            layout.size = new SizeF((float)Math.Ceiling(widest), y + line_h);
            rich_cache[key] = layout;
            return layout;
        }

        /// <summary>
        /// The name line under a chat bubble, left or right as the bubble sits, below its tail.
        /// Skipped when empty or out of the chat's view.
        /// </summary>
        private void draw_caption(Graphics g, string caption, RectangleF bubble, bool right)
        {
            if (string.IsNullOrEmpty(caption)) return;
            Font f = chat_caption_font;
            SizeF s = measure_cached(g, caption, f);
            float y = bubble.Bottom + chat_tail_h();
            float w = Math.Min(s.Width, chat_rect.Width);
            float x = bubble.X + 4f * ui_k();
            if (right) x = bubble.Right - 4f * ui_k() - w;
            if (x < chat_rect.X) x = chat_rect.X;
            RectangleF r = new RectangleF(x, y, w + 1f, f.Height + 1f);
            if (!in_chat_view(r)) return;
            using (Brush b = new SolidBrush(Color.FromArgb(150, 160, 170)))
            using (StringFormat sf = new StringFormat())
            {
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(caption, f, b, r, sf);
            }
        }

        /// <summary>
        /// A chat bubble's body, with its little tail under the outer bottom corner (right for
        /// my own lines, left for the other station's).
        /// </summary>
        private void fill_chat_bubble(Graphics g, RectangleF r, Brush fill, bool right, bool tail)
        {
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float k = ui_k();
            float radius = 9f;
            using (GraphicsPath path = rounded_path(r, radius))
            {
                g.FillPath(fill, path);
            }
            if (tail)
            {
                float th = chat_tail_h();
                float tw = 8f * k;
                PointF[] tri;
                if (right)
                {
                    tri = new PointF[] { new PointF(r.Right - radius - tw, r.Bottom - 1f), new PointF(r.Right - 2f * k, r.Bottom - 1f), new PointF(r.Right + 1f * k, r.Bottom + th) };
                }
                else
                {
                    tri = new PointF[] { new PointF(r.X + radius + tw, r.Bottom - 1f), new PointF(r.X + 2f * k, r.Bottom - 1f), new PointF(r.X - 1f * k, r.Bottom + th) };
                }
                g.FillPolygon(fill, tri);
            }
            g.SmoothingMode = old;
        }

        /// <summary>True when any of r shows in the chat's scrolled view.</summary>
        private bool in_chat_view(RectangleF r)
        {
            if (chat_rect.IsEmpty) return false;
            return r.IntersectsWith(chat_rect);
        }

        /// <summary>
        /// The round send button beside an input: an arrow, bright when there is something to
        /// send, dim (and not pressable) when the box is empty.
        /// </summary>
        private void draw_send_button(Graphics g, Rectangle r, string key, bool ready)
        {
            if (r.IsEmpty) return;
            float k = ui_k();
            if (ready) action_buttons[key] = r;
            bool hover = ready && action_hover == key;
            bool down = ready && action_pressed == key && action_hover == key;
            RectangleF rr = r;
            if (down) rr.Offset(0, 1);
            Color back = Color.FromArgb(60, 255, 255, 255);
            if (ready) back = Color.FromArgb(230, 40, 150, 90);
            if (hover) back = Color.FromArgb(240, 50, 175, 105);
            if (down) back = Color.FromArgb(240, 30, 120, 70);
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(back))
            {
                g.FillEllipse(b, rr);
            }
            // A paper-plane arrow pointing right.
            float cx = rr.X + rr.Width / 2f;
            float cy = rr.Y + rr.Height / 2f;
            float s = Math.Min(rr.Width, rr.Height) * 0.26f;
            Color ink = ready ? Color.White : Color.FromArgb(140, 140, 140);
            using (Brush ib = new SolidBrush(ink))
            {
                PointF[] plane = new PointF[]
                {
                    new PointF(cx - s, cy - s),
                    new PointF(cx + s * 1.15f, cy),
                    new PointF(cx - s, cy + s),
                    new PointF(cx - s * 0.55f, cy)
                };
                g.FillPolygon(ib, plane);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// The small × inside an input box that clears it. Drawn and pressable only while the
        /// box holds text.
        /// </summary>
        private void draw_clear_button(Graphics g, Rectangle r, string key, bool shown)
        {
            if (r.IsEmpty || !shown) return;
            float k = ui_k();
            action_buttons[key] = r;
            bool hover = action_hover == key;
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float d = Math.Min(r.Width, r.Height) * 0.8f;
            RectangleF circle = new RectangleF(r.X + (r.Width - d) / 2f, r.Y + (r.Height - d) / 2f, d, d);
            using (Brush b = new SolidBrush(Color.FromArgb(hover ? 150 : 80, 255, 255, 255)))
            {
                g.FillEllipse(b, circle);
            }
            float arm = d * 0.2f;
            float cx = circle.X + d / 2f;
            float cy = circle.Y + d / 2f;
            using (Pen p = new Pen(Color.FromArgb(40, 40, 40), 1.5f * k))
            {
                p.StartCap = LineCap.Round;
                p.EndCap = LineCap.Round;
                g.DrawLine(p, cx - arm, cy - arm, cx + arm, cy + arm);
                g.DrawLine(p, cx - arm, cy + arm, cx + arm, cy - arm);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// "Message cleared · Undo" floating above the box just cleared, while the undo is
        /// still open. Only the box that was cleared gets the pill.
        /// </summary>
        private void draw_undo_pill(Graphics g, Control box, Rectangle input_box, int bottom, string text)
        {
            if (cleared_box != box) return;
            if (cleared_until == DateTime.MinValue || DateTime.UtcNow >= cleared_until) return;
            if (box.Text != "") return;
            if (input_box.IsEmpty) return;
            float k = ui_k();
            Font f = notif_small_font;
            string undo = map_text("undo", "Undo");
            SizeF ts = g.MeasureString(text, f);
            SizeF us = g.MeasureString(undo, notif_badge_font);
            float h = f.Height + 8f * k;
            float w = 12f * k + ts.Width + 10f * k + us.Width + 12f * k;
            float x = input_box.X + (input_box.Width - w) / 2f;
            if (x < input_box.X) x = input_box.X;
            RectangleF r = new RectangleF(x, bottom - h, w, h);
            undo_pill_rect = Rectangle.Round(r);
            action_buttons["UndoClear"] = undo_pill_rect;
            bool hover = action_hover == "UndoClear";
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(Color.FromArgb(240, 40, 46, 52)))
            using (Pen edge = new Pen(Color.FromArgb(80, 255, 255, 255)))
            using (Brush tb = new SolidBrush(Color.FromArgb(200, 200, 200)))
            using (Brush ub = new SolidBrush(hover ? Color.White : Color.FromArgb(120, 190, 255)))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                fill_rounded(g, r, h / 2f, back);
                draw_rounded(g, r, h / 2f, edge);
                g.DrawString(text, f, tb, new RectangleF(r.X + 12f * k, r.Y, ts.Width + 2, h), sf);
                g.DrawString(undo, notif_badge_font, ub, new RectangleF(r.X + 12f * k + ts.Width + 10f * k, r.Y, us.Width + 2, h), sf);
            }
            g.SmoothingMode = old;
        }

        /// <summary>The colour behind the map where the map does not fill the window.</summary>
        private Color map_outside_color
        {
            get { return Color.FromArgb(17, 20, 25); }
        }

        /// <summary>
        /// Rounds the map's corners where it sits between the panels: each corner outside the
        /// quarter circle gets the outside colour, and a faint line runs round the edge.
        /// </summary>
        private void draw_map_corners(Graphics g, Rectangle area)
        {
            if (area.Width < 20 || area.Height < 20) return;
            float radius = 10f * ui_k();
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath inner = rounded_path(area, radius))
            using (Region outside = new Region(area))
            {
                outside.Exclude(inner);
                using (Brush b = new SolidBrush(map_outside_color))
                {
                    g.FillRegion(b, outside);
                }
                using (Pen p = new Pen(Color.FromArgb(50, 255, 255, 255)))
                {
                    g.DrawPath(p, inner);
                }
            }
            g.SmoothingMode = old;
        }
    }
}
