/*
 * Draws the map's chat tile and handles its input helpers. draw_chat walks upward from the tile's
 * bottom: each bubble routine (peer typing or arriving, waiting messages, the message on the air,
 * then the chat lines) takes a baseline y and returns the top it used, which becomes the next y.
 * Every paint first empties the hit lists (line bubbles, hearts, reply arrows, pictures,
 * translation marks, queue keys) and then refills them while drawing, so mouse handling always
 * matches the last frame. The slide-in intro runs off chat_intro_clock. The clear-and-undo pair
 * shares cleared_text, cleared_box and cleared_until. chat_line_top briefly swaps chat_rect to
 * measure lines without drawing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>When the last message finished arriving; its line pulses for a few seconds after.</summary>
        private DateTime receiving_done = DateTime.MinValue;
        /// <summary>
        /// How long, in seconds, the newest line keeps pulsing after receiving_done. draw_chat uses
        /// it to decide whether the line that just arrived still counts as fresh.
        /// </summary>
        private const double arrival_pulse_seconds = 5;

        /// <summary>The newest chat line's key the last time the chat sat at its newest end.</summary>
        private string chat_newest_seen = "";

        /// <summary>
        /// Rebuilt through zoom_font on every read, so the drawing methods read it once into a
        /// local (f) and pass that along rather than reading it per bubble.
        /// </summary>
        private Font chat_font
        {
            get { return zoom_font("Arial", 9.5f, FontStyle.Regular); }
        }

        private Font heart_font
        {
            get { return zoom_font("Segoe UI Symbol", 9f, FontStyle.Regular); }
        }

        // ---------------------------------------------------- Small helpers -------------------

        /// <summary>
        /// The name under a bubble: my callsign for my lines, the other station's for theirs,
        /// nothing for a note line or when the station isn't known.
        /// </summary>
        private string bubble_caption(map_chat_line l)
        {
            // A null line gets an empty caption instead of failing, because callers pass lines
            // straight from the list.
            if (l == null) return "";
            if (l.type == 3) return "";
            if (l.type == 2) return VarAC.myfullcallsign;
            // An earlier chat being viewed names its own station first, ahead of any live
            // connection, so old lines are never captioned with the current peer.
            if (chat_view_callsign != "") return chat_view_callsign;
            if (VarAC.connected_to_station) return VarAC.connected_to_fullcallsign;
            return "";
        }

        /// <summary>A chat message without its leading reply tag ("&lt;REPLY_CHAT&gt;id&gt;").</summary>
        private static string without_reply_tag(string msg)
        {
            if (string.IsNullOrEmpty(msg)) return "";
            if (msg.StartsWith(VarAC.tag_reply_chat))
            {
                // The search for the closing '>' starts after the tag, so a '>' that ends the tag
                // itself is never taken as the cut. With the tag as in the summary,
                // "<REPLY_CHAT>42>hi" returns "hi". When no '>' follows, IndexOf gives -1 and the
                // message comes back whole.
                int cut = msg.IndexOf('>', VarAC.tag_reply_chat.Length);
                if (cut > 0) return msg.Substring(cut + 1);
            }
            return msg;
        }

        /// <summary>
        /// A message as one quoted line: tags decoded, line breaks as spaces, long text cut with
        /// "…"; led by "who: " when who is given.
        /// </summary>
        private string quote_text(string text, string who)
        {
            string t = text ?? "";
            // Decoding is best effort: if desanitize_text throws or returns null, the raw text is
            // quoted instead, so a bad tag never stops a paint.
            try { t = VarAC.desanitize_text(t) ?? t; } catch (Exception) { }
            // "//n" is the line break as stored in message text (insert_canned_message turns the
            // same mark into a real newline). For a one-line quote it becomes a space like the
            // real breaks.
            t = t.Replace("\r", " ").Replace("\n", " ").Replace("//n", " ");
            while (t.Contains("  ")) t = t.Replace("  ", " ");
            t = t.Trim();
            // The cut counts characters after trimming. A 250-character message keeps its first
            // 200 and gains "…", so it is 201 long.
            if (t.Length > 200) t = t.Substring(0, 200) + "…";
            if (!string.IsNullOrEmpty(who)) t = who + ": " + t;
            return t;
        }

        /// <summary>The picture file of the chat thumbnail under the point, "" when none.</summary>
        private string chat_image_at(Point p)
        {
            // Rectangles are checked in the order they were added during the last paint, and the
            // first one that contains the point wins.
            foreach (KeyValuePair<Rectangle, string> hit in chat_image_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return "";
        }

        /// <summary>
        /// Where a bubble's reply arrow sits: beside the bubble on its outer side (left of my
        /// lines, right of theirs), level with its bottom line.
        /// </summary>
        private RectangleF reply_icon_rect(Graphics g, Font f, map_chat_line l, RectangleF bubble)
        {
            float k = ui_k();
            // The arrow's box is square, one line of the given font plus 2k tall and wide. It is
            // lifted 3k above the bubble's bottom edge.
            float s = f.GetHeight(g) + 2f * k;
            float y = bubble.Bottom - s - 3f * k;
            // Type 2 lines are mine and sit on the right, so their arrow goes on the left, 4k
            // clear of the bubble. Every other type gets it on the right.
            if (l != null && l.type == 2) return new RectangleF(bubble.X - 4f * k - s, y, s, s);
            return new RectangleF(bubble.Right + 4f * k, y, s, s);
        }

        // ---------------------------------------------------- The intro fade -------------------

        /// <summary>Starts the chat's fade-in: the newest lines slide in first, the older ones after.</summary>
        private void start_chat_intro()
        {
            // Restart zeroes the elapsed time and starts it again, so an intro already running
            // begins over. The invalidate makes the first frame paint at once.
            chat_intro_clock.Restart();
            map.Invalidate(chat_block);
        }

        /// <summary>True while the chat's lines are still sliding in.</summary>
        private bool chat_intro_running()
        {
            if (!chat_intro_clock.IsRunning) return false;
            // The last staggered line starts moving at chat_intro_stagger_max × chat_intro_step
            // seconds and takes chat_intro_slide to arrive. The 0.05 s margin lets the final frame
            // land at part 1.
            double total = chat_intro_stagger_max * chat_intro_step + chat_intro_slide + 0.05;
            if (chat_intro_clock.Elapsed.TotalSeconds < total) return true;
            // Stopping the clock here means that, once this check has run, chat_intro_part skips
            // its arithmetic and returns 1 for every line.
            chat_intro_clock.Stop();
            return false;
        }

        /// <summary>How far the line n places from the newest has come in: 0 hidden, 1 in place.</summary>
        private float chat_intro_part(int n)
        {
            if (!chat_intro_clock.IsRunning) return 1f;
            // Lines further back than chat_intro_stagger_max all share the last start time, so a
            // long history doesn't take longer to appear. Line n starts at n × chat_intro_step
            // seconds and is fully in after chat_intro_slide more.
            int step = Math.Min(n, chat_intro_stagger_max);
            double t = (chat_intro_clock.Elapsed.TotalSeconds - step * chat_intro_step) / chat_intro_slide;
            // Before its start time, t is negative and the line stays hidden. Past its slide, t is
            // at least 1 and the line is in place. In between, smooth_step eases the motion.
            if (t <= 0) return 0f;
            if (t >= 1) return 1f;
            return smooth_step((float)t);
        }

        // ---------------------------------------------------- Reply and clear -------------------

        /// <summary>
        /// Picks the line the next message answers (null drops it) and lays the reply bar out
        /// above the input.
        /// </summary>
        private void set_reply_target(map_chat_line line)
        {
            reply_target = line;
            // The reply remembers which QSO was current when it was picked. Dropping the target
            // (null) clears that as well.
            reply_target_qso = line == null ? "" : VarAC.current_qso_guid;
            // The reply bar takes room above the input, so the rail is laid out again whenever the
            // target appears or goes away.
            layout_rail();
            map.Invalidate(chat_block);
        }

        /// <summary>
        /// Empties an input box, keeping what it held for a few seconds so the undo pill can put
        /// it back.
        /// </summary>
        private void clear_input(Control box)
        {
            if (box == null) return;
            string text = box.Text;
            // An empty box clears nothing, and returning here keeps an earlier undo from being
            // overwritten by an empty one.
            if (text == "") return;
            cleared_text = text;
            cleared_box = box;
            // The undo pill stays offered for 8 seconds of UTC time from the moment the box is
            // cleared.
            cleared_until = DateTime.UtcNow.AddSeconds(8);
            box.Text = "";
            box.Focus();
            // Any box other than the chat input is taken to belong to the broadcast strip, and
            // that area is repainted instead.
            if (box == tb_chat_input) map.Invalidate(chat_block);
            else map.Invalidate(bcast_rect);
        }

        /// <summary>Puts the text just cleared back into its box, while the undo is still open.</summary>
        private void undo_clear()
        {
            // Nothing to restore when no box was cleared, or when cleared_until was already reset
            // by an earlier undo.
            if (cleared_box == null || cleared_until == DateTime.MinValue) return;
            Control box = cleared_box;
            string text = cleared_text;
            // The undo state is emptied before the text goes back, so a second undo (or a second
            // click on the pill) can't put it back twice.
            cleared_box = null;
            cleared_text = "";
            cleared_until = DateTime.MinValue;
            // A slightly larger area than the pill is repainted so its edges are wiped too. The
            // rectangle is then emptied so the pill stops being hit-tested.
            if (!undo_pill_rect.IsEmpty) map.Invalidate(Rectangle.Inflate(undo_pill_rect, 2, 2));
            undo_pill_rect = Rectangle.Empty;
            box.Text = text;
            box.Focus();
            TextBox tb = box as TextBox;
            // The caret goes after the restored text, ready for typing to continue.
            if (tb != null) tb.SelectionStart = tb.Text.Length;
        }

        // ---------------------------------------------------- Canned messages -------------------

        /// <summary>The canned messages' names, in their own order, for the canned pick list.</summary>
        private void fill_canned_list()
        {
            // The list is emptied first, so filling it again doesn't add the same names twice.
            // Names appear in the dictionary's own enumeration order.
            canned_combo.Items.Clear();
            try
            {
                foreach (KeyValuePair<string, string> kv in VarAC.dictionary_canned_messages)
                {
                    canned_combo.Items.Add(kv.Key);
                }
            }
            catch (Exception ex)
            {
                // On failure only the names added so far remain, and the failure is logged.
                VarAC.write_log("Map: unable to list the canned messages: " + ex.Message);
            }
        }

        /// <summary>
        /// Puts a canned message into the chat box at the cursor. A message that carries the send
        /// tag goes out at once.
        /// </summary>
        private void insert_canned_message(string name)
        {
            string body;
            try
            {
                // An unknown name, or a lookup that throws (a null name, for one), ends the insert
                // quietly with the box untouched.
                if (!VarAC.dictionary_canned_messages.TryGetValue(name, out body)) return;
            }
            catch (Exception)
            {
                return;
            }
            // Whether the message sends itself is decided before the tag is stripped. An empty tag
            // setting turns self-sending off entirely.
            bool sends = VarAC.canned_tag_send != "" && body.Contains(VarAC.canned_tag_send);
            if (VarAC.canned_tag_send != "") body = body.Replace(VarAC.canned_tag_send, "");
            // The stored "//n" marks become real line breaks, and trimming drops blank edges left
            // by the removed tag.
            body = body.Replace("//n", Environment.NewLine).Trim();
            tb_chat_input.Focus();
            // SelectedText replaces any selection, or inserts at the caret, so text already typed
            // around it stays.
            tb_chat_input.SelectedText = body;
            // Sending happens only after the canned text is in the box, because send_chat_input
            // works from the box.
            if (sends) send_chat_input();
            map.Invalidate(chat_block);
        }

        // ---------------------------------------------------- The chat -------------------

        /// <summary>
        /// The chat tile: its header, the bubbles from the newest at the bottom up (a peer typing
        /// or sending, my waiting messages, the message on the air, then the lines), its scroll
        /// bar, and the input row with the reply bar, AI, canned, emoji, clear and send buttons.
        /// </summary>
        private void draw_chat(Graphics g)
        {
            // Every hit list and key map is rebuilt from scratch on each paint, and cleared before
            // any early return, so a collapsed or empty tile leaves no stale targets for clicks.
            chat_line_hits.Clear();
            chat_hearts.Clear();
            chat_reply_icons.Clear();
            chat_image_hits.Clear();
            translate_hits.Clear();
            queue_item_keys.Clear();
            tile_buttons.Remove("chat_newest");
            sb_chat.track = RectangleF.Empty;
            if (chat_block.IsEmpty) return;
            float k = ui_k();
            SmoothingMode old_sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font bold = make_font("Arial", 9f, FontStyle.Bold))
            {
                // The dark rounded backdrop is painted only while the chat sits at its bottom
                // placement.
                if (chat_at_bottom)
                {
                    using (Brush back = new SolidBrush(Color.FromArgb(150, 0, 0, 0))) fill_rounded(g, chat_block, 8f, back);
                }
                string title = map_text("tile_chat", "Chat");
                // Viewing an earlier chat names that station in the title. Otherwise a live
                // connection is appended after a middle dot.
                if (chat_view_callsign != "") title = map_text("chat_title_view", "Chat · earlier with {{callsign}}").Replace("{{callsign}}", chat_view_callsign);
                else if (VarAC.connected_to_station) title = title + " · " + VarAC.connected_to_fullcallsign;
                draw_header(g, bold, chat_block, title, "chat", chat_min, !chat_at_bottom, !chat_at_bottom);
                draw_place_button(g, chat_place_button, "PlaceSwap|chat");
                // A collapsed tile shows only its header. Smoothing is put back here, because the
                // restore at the end of the method is skipped by this return.
                if (chat_open <= 0f || chat_rect.Height <= 0)
                {
                    g.SmoothingMode = old_sm;
                    return;
                }

                Region old_clip = g.Clip;
                g.SetClip(chat_rect, CombineMode.Intersect);
                // Scrolling up by s pixels moves the baseline s below the visible bottom, which
                // brings older lines into view. y then climbs upward as each bubble returns its
                // top.
                float bottom = chat_rect.Bottom + chat_scroll;
                float y = bottom;
                // Bubbles may take at most 80% of the tile's width.
                float max_w = chat_rect.Width * 0.8f;
                Font f = chat_font;
                // An empty chat_view_callsign means the live chat is shown. Peer activity, queued
                // messages and the message on the air appear only then.
                bool live_view = chat_view_callsign == "";

                // A peer typing or a message arriving shows at the very bottom.
                using (Brush peer_bg = new SolidBrush(Color.FromArgb(235, 52, 58, 66)))
                {
                    // A percent of 0 or more means a message is arriving. The start and end of
                    // that state are tracked even outside the live view, so receiving_since and
                    // receiving_done stay correct.
                    int percent = receiving_percent();
                    if (percent >= 0)
                    {
                        // A message starts arriving: noted, so the line it becomes can be found.
                        if (!was_receiving) receiving_since = DateTime.UtcNow;
                        was_receiving = true;
                    }
                    else if (was_receiving)
                    {
                        was_receiving = false;
                        receiving_done = DateTime.UtcNow;
                    }
                    // Arriving takes priority over typing, and only one of the two peer bubbles is
                    // drawn at the bottom.
                    if (live_view && percent >= 0) y = draw_receiving_bubble(g, peer_bg, y, percent);
                    else if (live_view && peer_is_typing()) y = draw_typing_bubble(g, peer_bg, y);
                }

                // My messages still waiting to go out: ours first, then the main queue's.
                if (live_view)
                {
                    List<string> raws = new List<string>();
                    // raws is filled alongside the returned list, and raws[i] is used as the raw
                    // text behind waiting[i] when a removal key is registered.
                    List<string> waiting = queued_chat_messages(raws);
                    string[] outbox = chat_outbox.ToArray();
                    int total = waiting.Count + outbox.Length;
                    using (Font small = make_font("Arial", 8f, FontStyle.Regular))
                    using (Brush queued_bg = new SolidBrush(Color.FromArgb(110, 29, 107, 82)))
                    {
                        // Bubbles stack upward, so each list is walked from its last item. The
                        // item at index 0 ends up highest, and the form's own outbox sits nearer
                        // the bottom than the main queue.
                        for (int i = outbox.Length - 1; i >= 0; i--)
                        {
                            // The key tells which queue an item belongs to and its index, and
                            // queue_item_keys maps it to the exact text to take out when its
                            // remove tool is clicked.
                            string key = "ODel|" + i.ToString();
                            queue_item_keys[key] = outbox[i];
                            RectangleF qb;
                            y = draw_waiting_bubble(g, without_reply_tag(outbox[i]).Trim(), f, y, max_w, queued_bg, out qb);
                            draw_bubble_tool(g, key, "remove", qb);
                        }
                        for (int i = waiting.Count - 1; i >= 0; i--)
                        {
                            string key = "QDel|" + i.ToString();
                            queue_item_keys[key] = raws[i];
                            RectangleF qb;
                            y = draw_waiting_bubble(g, waiting[i], f, y, max_w, queued_bg, out qb);
                            draw_bubble_tool(g, key, "remove", qb);
                        }
                        // One counter line over all waiting messages from both queues, drawn above
                        // them.
                        if (total > 0) y = draw_queue_line(g, small, y, total);
                    }

                    // The message on the air now, with its stop button.
                    int sent;
                    // sending_text returns "" when nothing is on the air. Otherwise sent is passed
                    // along with the text to draw_sending_bubble.
                    string on_air = sending_text(out sent);
                    if (on_air != "")
                    {
                        RectangleF sb;
                        y = draw_sending_bubble(g, on_air, sent, f, y, max_w, out sb);
                        draw_bubble_tool(g, "StopSending", "stop", sb);
                    }
                }

                // The lines, newest at the bottom; a message still arriving goes last.
                // The line that just arrived is held last and pulses for a few seconds.
                int arriving = -1;
                // The line just received counts as fresh while a message is still arriving and for
                // arrival_pulse_seconds after it finished.
                bool arrival_fresh = was_receiving || (DateTime.UtcNow - receiving_done).TotalSeconds < arrival_pulse_seconds;
                // -1 means no line is singled out, in the earlier-chat view and before any message
                // has ever started arriving.
                if (live_view && receiving_since != DateTime.MinValue && arrival_fresh) arriving = arriving_line_index(chat_lines);
                List<map_chat_line> lines = lines_with_arriving_last(chat_lines, arriving);
                // n counts from the newest line, so the intro brings the bottom lines in first.
                int n = 0;
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    map_chat_line line = lines[i];
                    float part = chat_intro_part(n);
                    n++;
                    if (part <= 0f)
                    {
                        // Not in yet: it still takes its room so the lines above don't jump.
                        y = chat_line_top(g, line, y, max_w);
                        continue;
                    }
                    // After the reordering above, only the last line can pulse, and only when an
                    // arriving line was found.
                    bool pulse = arriving >= 0 && i == lines.Count - 1;
                    y = draw_chat_line(g, line, y, max_w, part, pulse);
                }

                // The hint shows only when no lines exist and nothing else was drawn either. y is
                // still within a pixel of the baseline.
                if (lines.Count == 0 && y >= bottom - 1f)
                {
                    string hint = map_text("chat_empty", "No messages yet");
                    if (!VarAC.connected_to_station && live_view) hint = map_text("chat_empty_not_connected", "Connect to a station to chat");
                    using (Brush hb = new SolidBrush(Color.FromArgb(140, 150, 160)))
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    {
                        g.DrawString(hint, notif_text_font, hb, chat_rect, sf);
                    }
                }

                // The clip saved before drawing is put back so the scroll bar, jump button and
                // input row can draw outside chat_rect.
                g.Clip = old_clip;
                old_clip.Dispose();

                // How far the chat can scroll up, and its bar.
                chat_content_h = bottom - y + 6f * k;
                chat_max_scroll = chat_content_h - chat_rect.Height;
                if (chat_max_scroll < 0) chat_max_scroll = 0;
                if (chat_scroll > chat_max_scroll) { chat_scroll = chat_max_scroll; }
                // The scroll target is clamped too, so a smooth scroll in progress can't head past
                // the new limit after lines disappear.
                if (chat_scroll_target > chat_max_scroll) chat_scroll_target = chat_max_scroll;
                if (chat_max_scroll > 0)
                {
                    // A 10k-wide track along the tile's right edge, 8 px outside chat_rect minus
                    // its own width.
                    RectangleF track = new RectangleF(chat_rect.Right + 8 - 10f * k, chat_rect.Y, 10f * k, chat_rect.Height);
                    float visible = chat_rect.Height / chat_content_h;
                    // The bar's position is chat_max_scroll minus chat_scroll. At scroll 0
                    // (newest) it reads max and the thumb sits at the bottom. At full scroll it
                    // reads 0 and the thumb is at the top.
                    set_scroll_bar(sb_chat, track, visible, chat_max_scroll - chat_scroll, chat_max_scroll, chat_scroll == 0);
                    draw_scroll_bar(g, "chat", sb_chat);
                }

                // Scrolled up: a round button jumps back to the newest, blue once something new came.
                string newest_key = "";
                if (chat_lines.Count > 0)
                {
                    map_chat_line last = chat_lines[chat_lines.Count - 1];
                    // A line is identified by its time ticks and text together, so two lines at
                    // the same moment still differ if their text does.
                    newest_key = last.time.Ticks.ToString() + "|" + last.text;
                }
                // Within half a pixel of the bottom counts as having seen the newest line, and its
                // key is stored.
                if (chat_scroll <= 0.5f) chat_newest_seen = newest_key;
                if (chat_scroll > 0.5f)
                {
                    int js = (int)(22f * k);
                    Rectangle jr = new Rectangle(chat_rect.Right - js - (int)(12f * k), chat_rect.Bottom - js - (int)(4f * k), js, js);
                    tile_buttons["chat_newest"] = jr;
                    Color jb = Color.FromArgb(210, 60, 60, 60);
                    // The jump button turns blue once the newest line's key differs from the one
                    // last seen at the bottom, which means something new arrived while the chat
                    // was scrolled up.
                    if (newest_key != chat_newest_seen) jb = Color.FromArgb(230, 30, 110, 200);
                    using (Brush b = new SolidBrush(jb)) g.FillEllipse(b, jr);
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    {
                        g.DrawString("▼", notif_small_font, Brushes.White, jr, sf);
                    }
                }

                // The input row is drawn after the clip was restored, since it lies outside
                // chat_rect.
                draw_chat_input(g, k);
            }
            g.SmoothingMode = old_sm;
        }

        /// <summary>
        /// One of my messages waiting in the queue: a dim bubble on the right. Returns its top.
        /// </summary>
        private float draw_waiting_bubble(Graphics g, string text, Font f, float y, float max_w, Brush fill, out RectangleF bubble)
        {
            string caption = map_text("chat_waiting", "waiting");
            rich_layout rich = rich_layout_for(g, text, f, max_w, emoji_line_px(g, f));
            // Rich layouts get 2 px of slack on their width. Plain text is measured wrapped to
            // max_w.
            SizeF ts = rich != null ? new SizeF(rich.size.Width + 2f, rich.size.Height) : measure_cached(g, text, f, max_w);
            float w = ts.Width + 18f;
            float h = ts.Height + 10f;
            // The bubble is right-aligned and sits above y, leaving 6 px plus the caption's height
            // beneath it for the caption.
            RectangleF r = new RectangleF(chat_rect.Right - w, y - 6f - caption_height(caption) - h, w, h);
            bubble = r;
            // Off-view bubbles skip their drawing, but their geometry and returned top still count
            // toward the stack height.
            if (in_chat_view(r))
            {
                fill_chat_bubble(g, r, fill, true, true);
                using (Brush tb = new SolidBrush(Color.FromArgb(170, 190, 190)))
                {
                    if (rich != null) draw_rich(g, rich, f, tb, r.X + 10f, r.Y + 5f, int.MaxValue, null);
                    else g.DrawString(text, f, tb, new RectangleF(r.X + 9f, r.Y + 5f, ts.Width + 2f, ts.Height));
                }
            }
            draw_caption(g, caption, r, true);
            return r.Y;
        }

        /// <summary>True for a file the chat can show as a picture.</summary>
        private static bool is_picture_file(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            // The extension check ignores case, and only these five formats count as pictures.
            string ext = Path.GetExtension(path).ToLowerInvariant();
            return ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".gif" || ext == ".bmp";
        }

        /// <summary>A chat picture, read once and kept; null when it can't be read.</summary>
        private Image chat_picture(string path)
        {
            Image img;
            // Failed reads are cached as null too, so an unreadable or missing file isn't retried
            // on every paint.
            if (chat_images.TryGetValue(path, out img)) return img;
            img = null;
            try
            {
                if (File.Exists(path))
                {
                    // Image.FromFile keeps its file open until it is disposed. Copying into a new
                    // Bitmap lets the using release the file while the copy stays in the cache.
                    using (Image src = Image.FromFile(path))
                    {
                        img = new Bitmap(src);
                    }
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Map: unable to show the chat picture " + path + ": " + ex.Message);
                img = null;
            }
            chat_images[path] = img;
            return img;
        }

        /// <summary>
        /// Measures one line's bubble without drawing it, for lines still waiting to slide in.
        /// Returns the top it would have.
        /// </summary>
        private float chat_line_top(Graphics g, map_chat_line line, float y, float max_w)
        {
            Rectangle saved = chat_rect;
            // With an empty view nothing is drawn and no hit is kept; only the geometry is worked out.
            chat_rect = new Rectangle(saved.X, -100000, saved.Width, 1);
            float top;
            try
            {
                // Measured with part 1 and no pulse, so the height matches the bubble once it has
                // fully slid in.
                top = draw_chat_line(g, line, y, max_w, 1f, false);
            }
            finally
            {
                chat_rect = saved;
            }
            return top;
        }

        /// <summary>
        /// One chat line as a bubble above y (a note line as a centred rule): the quoted line it
        /// answers, a picture or file name, the text (translated when that is shown), its time,
        /// the heart and reply controls, its alert tag and the name under it. part slides and
        /// fades it in. Returns the top of what it took.
        /// </summary>
        private float draw_chat_line(Graphics g, map_chat_line line, float y, float max_w, float part, bool pulse)
        {
            float k = ui_k();
            // At part 0 the bubble sits 18k lower and fully transparent. At part 0.5 it is 9k low
            // with alpha 127. At part 1 it is in place and opaque.
            float slide = (1f - part) * 18f * k;
            int alpha = (int)(255 * part);
            Font f = chat_font;
            string text = line.text ?? "";
            // A translation, when one is shown for this line, replaces the text before it is
            // decoded.
            if (line.text != null) text = shown_text(translation_key(line), line.text) ?? "";
            text = VarAC.desanitize_text(text) ?? text;
            text = text.TrimEnd();

            // A note line: a thin rule with the note in its middle.
            if (line.type == 3)
            {
                // Box-drawing dashes and spaces around the note are stripped, because the rule is
                // drawn as lines instead.
                string note = text.Trim('─', ' ');
                Font nf = notif_small_font;
                SizeF ns = measure_cached(g, note, nf, chat_rect.Width - 40f * k);
                float h = ns.Height + 10f * k;
                RectangleF r = new RectangleF(chat_rect.X, y - h - 4f * k, chat_rect.Width, h);
                if (in_chat_view(r))
                {
                    RectangleF tr = new RectangleF(r.X + (r.Width - ns.Width) / 2f, r.Y + 5f * k + slide, ns.Width + 1f, ns.Height);
                    using (Pen rule = new Pen(Color.FromArgb(alpha * 60 / 255, 255, 255, 255)))
                    using (Brush nb = new SolidBrush(Color.FromArgb(alpha * 150 / 255, 170, 180, 190)))
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        float my = r.Y + r.Height / 2f + slide;
                        // Each side's rule is drawn only when there is more than 8k between the
                        // text and the tile edge, so a wide note shows no stubs.
                        if (tr.X - 8f * k > r.X) g.DrawLine(rule, r.X + 4f * k, my, tr.X - 8f * k, my);
                        if (tr.Right + 8f * k < r.Right) g.DrawLine(rule, tr.Right + 8f * k, my, r.Right - 4f * k, my);
                        g.DrawString(note, nf, nb, tr, sf);
                    }
                    chat_line_hits.Add(new KeyValuePair<Rectangle, map_chat_line>(Rectangle.Intersect(Rectangle.Round(r), chat_rect), line));
                }
                return r.Y;
            }

            bool mine = line.type == 2;
            string caption = bubble_caption(line);
            string time = chat_time_text(line);
            // Past lines from another day show their date with the time. Year > 1 leaves out lines
            // whose time was never set.
            if (line.is_history && line.time.Year > 1 && line.time.Date != DateTime.Now.Date) time = line.time.ToString("d MMM HH':'mm");

            // One to three emoji alone are drawn big, without a bubble.
            if (string.IsNullOrEmpty(line.reply_text) && string.IsNullOrEmpty(line.file_path))
            {
                int only = emoji_only_count(text);
                if (only > 0)
                {
                    RectangleF big = draw_big_emoji(g, text, mine, y, caption, time);
                    if (in_chat_view(big))
                    {
                        chat_line_hits.Add(new KeyValuePair<Rectangle, map_chat_line>(Rectangle.Intersect(Rectangle.Round(big), chat_rect), line));
                        draw_line_controls(g, line, big, mine, k);
                    }
                    return big.Y;
                }
            }

            // 18 px is kept for the bubble's padding, 9 on each side, matching cx at X + 9 and the
            // width inner_w + 18 below.
            float inner_max = max_w - 18f;
            // The quoted line it answers.
            string quote_title = "";
            string quote_body = "";
            float quote_h = 0, quote_w = 0;
            if (!string.IsNullOrEmpty(line.reply_text))
            {
                quote_title = "↩ " + (string.IsNullOrEmpty(line.reply_callsign) ? map_text("chat_reply", "Reply") : line.reply_callsign);
                quote_body = quote_text(line.reply_text, "");
                quote_h = reply_title_font.Height + reply_font.Height + 8f * k;
                // The quote is as wide as its title or body needs plus 10k, but never wider than
                // the bubble's inner width, and its text is cut with an ellipsis.
                quote_w = Math.Min(inner_max, Math.Max(g.MeasureString(quote_title, reply_title_font).Width, g.MeasureString(quote_body, reply_font).Width) + 10f * k);
            }
            // A picture, or the file's name.
            Image picture = null;
            SizeF pic_size = SizeF.Empty;
            string footer = "";
            SizeF fs = SizeF.Empty;
            if (!string.IsNullOrEmpty(line.file_path))
            {
                if (is_picture_file(line.file_path)) picture = chat_picture(line.file_path);
                if (picture != null)
                {
                    float pw = Math.Min(inner_max, 200f * k);
                    float ph = 150f * k;
                    // The picture fits a box min(inner_max, 200k) wide by 150k tall and is never
                    // enlarged. At k = 1, an 800×600 image scales by 0.25 to 200×150, while a
                    // 100×50 one would scale by 2, is held at 1, and stays 100×50.
                    float scale = Math.Min(pw / picture.Width, ph / picture.Height);
                    if (scale > 1f) scale = 1f;
                    pic_size = new SizeF(picture.Width * scale, picture.Height * scale);
                }
                else
                {
                    // A file that isn't a picture, or a picture that couldn't be read, shows as a
                    // paperclip and its file name.
                    footer = "📎 " + Path.GetFileName(line.file_path);
                    fs = measure_cached(g, footer, notif_small_font, inner_max);
                }
            }
            rich_layout rich = text == "" ? null : rich_layout_for(g, text, f, inner_max, emoji_line_px(g, f));
            SizeF ts = SizeF.Empty;
            if (text != "") ts = rich != null ? new SizeF(rich.size.Width + 2f, rich.size.Height) : measure_cached(g, text, f, inner_max);
            float row_h = text_row_h(g, f, rich);
            // chat_time_layout places the time either beside the last text row or on a row of its
            // own. Row 2 means its own row, which adds spot.extra_h below.
            chat_time_spot spot = chat_time_layout(g, time, Math.Max(ts.Width, fs.Width), ts, row_h, footer, fs, inner_max);
            float inner_w = Math.Max(spot.inner_w, Math.Max(quote_w, pic_size.Width));
            float gap = 4f * k;
            float body_h = 0;
            // Gaps are added only between parts that exist, so a text-only line is just its text
            // height. It is never less than one text row.
            if (quote_h > 0) body_h += quote_h + gap;
            if (pic_size.Height > 0) body_h += pic_size.Height + (text != "" ? gap : 0);
            body_h += ts.Height;
            if (footer != "") body_h += (text != "" ? gap : 0) + fs.Height;
            if (spot.row == 2) body_h += spot.extra_h;
            if (body_h < row_h) body_h = row_h;
            float w = inner_w + 18f;
            float bh = body_h + 10f;
            float x = mine ? chat_rect.Right - w : chat_rect.X + 2;
            // A bubble of mine wider than the tile is pinned to the left edge instead of running
            // off it.
            if (mine && x < chat_rect.X + 2) x = chat_rect.X + 2;
            RectangleF bubble = new RectangleF(x, y - 6f - caption_height(caption) - bh, w, bh);
            if (in_chat_view(bubble))
            {
                RectangleF rb = bubble;
                // Only the drawn copy slides. The unshifted bubble is what gets returned, so the
                // stack doesn't move while lines fade in.
                rb.Offset(0, slide);
                Color back = mine ? Color.FromArgb(29, 107, 82) : Color.FromArgb(52, 58, 66);
                // Lines from history use darker shades of the same two colours.
                if (line.is_history) back = mine ? Color.FromArgb(27, 78, 62) : Color.FromArgb(44, 48, 55);
                using (Brush fill = new SolidBrush(Color.FromArgb(alpha * 235 / 255, back)))
                using (Brush ink = new SolidBrush(Color.FromArgb(alpha, 255, 255, 255)))
                using (Brush dim = new SolidBrush(Color.FromArgb(alpha * 200 / 255, 180, 190, 200)))
                using (Brush tinted = new SolidBrush(Color.FromArgb(alpha, 140, 210, 255)))
                {
                    fill_chat_bubble(g, rb, fill, mine, true);
                    float cy = rb.Y + 5f;
                    float cx = rb.X + 9f;
                    if (quote_h > 0)
                    {
                        RectangleF qr = new RectangleF(cx - 2f, cy, inner_w + 4f, quote_h);
                        using (Brush qb = new SolidBrush(Color.FromArgb(alpha * 60 / 255, 0, 0, 0)))
                        using (Brush bar = new SolidBrush(Color.FromArgb(alpha, 70, 200, 230)))
                        using (StringFormat sf = new StringFormat { FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
                        {
                            fill_rounded(g, qr, 5f * k, qb);
                            g.FillRectangle(bar, qr.X, qr.Y + 2f * k, 2.5f * k, qr.Height - 4f * k);
                            g.DrawString(quote_title, reply_title_font, tinted, new RectangleF(qr.X + 6f * k, qr.Y + 3f * k, qr.Width - 8f * k, reply_title_font.Height), sf);
                            g.DrawString(quote_body, reply_font, dim, new RectangleF(qr.X + 6f * k, qr.Y + 3f * k + reply_title_font.Height, qr.Width - 8f * k, reply_font.Height + 1), sf);
                        }
                        cy += quote_h + gap;
                    }
                    if (picture != null)
                    {
                        RectangleF pr = new RectangleF(cx, cy, pic_size.Width, pic_size.Height);
                        InterpolationMode oi = g.InterpolationMode;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        // A picture is drawn faded while its line is still sliding in (alpha below
                        // 255).
                        if (alpha < 255) draw_image_faded(g, picture, pr, part);
                        else g.DrawImage(picture, pr);
                        g.InterpolationMode = oi;
                        Rectangle hit = Rectangle.Intersect(Rectangle.Round(pr), chat_rect);
                        // The picture's hit area is clipped to the chat view and kept only when
                        // some of it is visible.
                        if (!hit.IsEmpty) chat_image_hits.Add(new KeyValuePair<Rectangle, string>(hit, line.file_path));
                        cy += pic_size.Height + (text != "" ? gap : 0);
                    }
                    if (text != "")
                    {
                        Brush text_brush = ink;
                        if (rich != null) draw_rich(g, rich, f, text_brush, cx + 1f, cy, int.MaxValue, null);
                        else g.DrawString(text, f, text_brush, new RectangleF(cx, cy, ts.Width + 2f, ts.Height));
                        cy += ts.Height;
                    }
                    if (footer != "")
                    {
                        if (text != "") cy += gap;
                        g.DrawString(footer, notif_small_font, dim, new RectangleF(cx, cy, fs.Width + 2f, fs.Height));
                    }
                    if (spot.text != "")
                    {
                        // The time goes in the bubble's bottom-right corner, inset 9 by 5.
                        float tx = rb.Right - 9f - spot.size.Width;
                        float tyy = rb.Bottom - 5f - spot.size.Height;
                        using (Brush tib = new SolidBrush(Color.FromArgb(alpha * chat_time_ink.A / 255, chat_time_ink)))
                        {
                            g.DrawString(spot.text, chat_time_font, tib, tx, tyy);
                        }
                    }
                }
                if (pulse) draw_arriving_pulse(g, rb);
                chat_line_hits.Add(new KeyValuePair<Rectangle, map_chat_line>(Rectangle.Intersect(Rectangle.Round(rb), chat_rect), line));
                // The hit area is clipped to the view. Hearts, the reply arrow and marks appear
                // only once the line is fully in.
                if (part >= 1f) draw_line_controls(g, line, rb, mine, k);
            }
            draw_caption(g, caption, bubble, mine);
            return bubble.Y;
        }

        /// <summary>
        /// What sits beside a bubble: its alert tag, the heart (a like I can give to their line,
        /// or theirs on mine), the reply arrow for lines of this link, and the translation mark.
        /// </summary>
        private void draw_line_controls(Graphics g, map_chat_line line, RectangleF bubble, bool mine, float k)
        {
            Font hf = heart_font;
            draw_bubble_alert(g, hf, line, bubble, mine, k);
            // A line belongs to this link only when a station is connected, the live chat is
            // shown, the line isn't history, and it has a positive chat_id.
            bool this_link = VarAC.connected_to_station && !line.is_history && line.chat_id > 0 && chat_view_callsign == "";

            // The heart rides on the bubble's lower outer corner.
            float hs = hf.GetHeight(g) + 2f * k;
            // The heart overlaps the bubble's lower outer corner: the left one for my lines, the
            // right one for theirs.
            RectangleF heart = mine
                ? new RectangleF(bubble.X - hs * 0.45f, bubble.Bottom - hs * 0.6f, hs, hs)
                : new RectangleF(bubble.Right - hs * 0.55f, bubble.Bottom - hs * 0.6f, hs, hs);
            // A reaction_id of 1 is shown as liked. It appears on any line that has it, including
            // mine and history lines.
            bool liked = line.reaction_id == 1;
            // Only their lines (type 1) on this link can be liked, and only those get a clickable
            // heart.
            bool can_like = this_link && line.type == 1;
            if (liked || can_like)
            {
                using (Brush back = new SolidBrush(Color.FromArgb(liked ? 235 : 150, 28, 32, 36))) g.FillEllipse(back, heart);
                using (Brush hb = new SolidBrush(liked ? Color.FromArgb(240, 80, 100) : Color.FromArgb(150, 200, 200, 200)))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(liked ? "♥" : "♡", hf, hb, new RectangleF(heart.X, heart.Y + 0.5f * k, heart.Width, heart.Height), sf);
                }
            }
            if (can_like)
            {
                Rectangle hit = Rectangle.Intersect(Rectangle.Round(RectangleF.Inflate(heart, 2f, 2f)), chat_rect);
                if (!hit.IsEmpty) chat_hearts.Add(new KeyValuePair<Rectangle, map_chat_line>(hit, line));
            }

            // The reply arrow, for lines of this link.
            if (this_link && (line.type == 1 || line.type == 2))
            {
                RectangleF rr = reply_icon_rect(g, hf, line, bubble);
                string key = "Reply|" + line.chat_id.ToString();
                Rectangle hit = Rectangle.Round(rr);
                // The arrow is registered and drawn only when its whole square lies inside the
                // view. A partly hidden arrow is left out entirely.
                if (chat_rect.Contains(hit))
                {
                    // The button key carries the chat_id, and chat_reply_icons maps that key back
                    // to the line for the click handler.
                    action_buttons[key] = hit;
                    chat_reply_icons[key] = line;
                    bool hover = action_hover == key;
                    using (Brush rb = new SolidBrush(hover ? Color.White : Color.FromArgb(110, 200, 200, 200)))
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    {
                        if (hover)
                        {
                            using (Brush glow = new SolidBrush(Color.FromArgb(45, 255, 255, 255))) g.FillEllipse(glow, rr);
                        }
                        g.DrawString("↩", hf, rb, rr, sf);
                    }
                }
            }

            // The translation mark, once a translation was asked for this line.
            string tkey = translation_key(line);
            // The translation mark shows once this line's key has an entry in translations. It
            // sits on the bubble's upper inner corner.
            if (translations.ContainsKey(tkey))
            {
                float s = notif_small_font.Height + 2f * k;
                RectangleF tr = mine
                    ? new RectangleF(bubble.X + 4f * k, bubble.Y - s * 0.45f, s * 1.4f, s)
                    : new RectangleF(bubble.Right - s * 1.4f - 4f * k, bubble.Y - s * 0.45f, s * 1.4f, s);
                draw_translate_mark(g, tkey, tr);
            }
        }

        /// <summary>
        /// The chat's input row: the box's back, the reply bar, the AI, canned, emoji, clear and
        /// send buttons; or, while an earlier chat is viewed, the bar back to the live chat.
        /// </summary>
        private void draw_chat_input(Graphics g, float k)
        {
            // While an earlier chat is viewed, this bar takes the place of the whole input row,
            // and the rest is skipped.
            if (!chat_live_bar.IsEmpty)
            {
                action_buttons["ChatLive"] = chat_live_bar;
                bool hover = action_hover == "ChatLive";
                using (Brush b = new SolidBrush(hover ? Color.FromArgb(70, 77, 163, 255) : Color.FromArgb(45, 77, 163, 255)))
                using (Pen p = new Pen(Color.FromArgb(120, 77, 163, 255)))
                using (StringFormat lf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
                using (StringFormat rf = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far, FormatFlags = StringFormatFlags.NoWrap })
                {
                    fill_rounded(g, chat_live_bar, chat_live_bar.Height / 2f, b);
                    draw_rounded(g, chat_live_bar, chat_live_bar.Height / 2f, p);
                    string back = map_text("chat_back_to_live", "Back to live chat") + " ›";
                    // A count of lines that came in meanwhile leads the label when there are any.
                    if (chat_view_new > 0) back = map_text("chat_new_count", "{{count}} new", "{{count}} new").Replace("{{count}}", chat_view_new.ToString()) + " · " + back;
                    SizeF bs = g.MeasureString(back, notif_badge_font);
                    RectangleF br = new RectangleF(chat_live_bar.Right - 12f * k - bs.Width, chat_live_bar.Y, bs.Width + 2, chat_live_bar.Height);
                    g.DrawString(back, notif_badge_font, Brushes.White, br, rf);
                    string what = map_text("chat_viewing", "Earlier chat with {{callsign}}").Replace("{{callsign}}", chat_view_callsign);
                    // The station label takes whatever width is left between the bar's left inset
                    // and the back-to-live text, and is cut with an ellipsis.
                    g.DrawString(what, notif_text_font, Brushes.LightGray, new RectangleF(chat_live_bar.X + 12f * k, chat_live_bar.Y, br.X - 8f * k - (chat_live_bar.X + 12f * k), chat_live_bar.Height), lf);
                }
                return;
            }
            // No input row is drawn when its box has no room or the input is turned off.
            if (chat_input_box.IsEmpty || !chat_input_on) return;

            // The reply bar above the box.
            if (!reply_bar_rect.IsEmpty && reply_target != null)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(235, 34, 40, 46)))
                using (Brush bar = new SolidBrush(Color.FromArgb(70, 200, 230)))
                using (Brush tb = new SolidBrush(Color.FromArgb(140, 210, 255)))
                using (Brush bb = new SolidBrush(Color.FromArgb(200, 200, 200)))
                using (StringFormat sf = new StringFormat { FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
                {
                    fill_rounded(g, reply_bar_rect, 8f * k, b);
                    g.FillRectangle(bar, reply_bar_rect.X + 4f * k, reply_bar_rect.Y + 5f * k, 3f * k, reply_bar_rect.Height - 10f * k);
                    // My own line is quoted under my callsign, and any other line under the
                    // connected station's.
                    string who = reply_target.type == 2 ? VarAC.myfullcallsign : (VarAC.connected_to_fullcallsign ?? "");
                    string title = map_text("chat_replying_to", "Replying to {{callsign}}").Replace("{{callsign}}", who);
                    float tx = reply_bar_rect.X + 12f * k;
                    float tw = reply_bar_close.X - 6f * k - tx;
                    g.DrawString(title, reply_title_font, tb, new RectangleF(tx, reply_bar_rect.Y + 6, tw, reply_title_font.Height), sf);
                    g.DrawString(quote_text(reply_target.text, ""), reply_font, bb, new RectangleF(tx, reply_bar_rect.Y + 6 + reply_title_font.Height + 1, tw, reply_font.Height + 1), sf);
                }
                draw_close_button(g, "ReplyCancel", reply_bar_close, k);
            }

            using (Brush box_back = new SolidBrush(tb_chat_input.BackColor))
            {
                // The radius is capped at half the box's height, so a short box becomes a pill
                // instead of an odd shape.
                float radius = Math.Min(12f * k, chat_input_box.Height / 2f);
                fill_rounded(g, chat_input_box, radius, box_back);
            }
            if (!VarAC.connected_to_station && tb_chat_input.Text == "" && !tb_chat_input.Focused)
            {
                using (Brush hb = new SolidBrush(Color.FromArgb(120, 200, 200, 200)))
                using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap, Trimming = StringTrimming.EllipsisCharacter })
                {
                    RectangleF hr = new RectangleF(tb_chat_input.Left, chat_input_box.Y, emoji_button.X - tb_chat_input.Left, chat_input_box.Height);
                    if (!tb_chat_input.Visible) g.DrawString(map_text("chat_input_hint", "Type a message"), notif_text_font, hb, hr, sf);
                }
            }

            if (!ai_button.IsEmpty) draw_round_text_button(g, "AI", ai_button, "AI", VarAC.ai_reply_mode, Color.FromArgb(150, 95, 220), k);
            if (!canned_button.IsEmpty) draw_round_text_button(g, "Canned", canned_button, "≡", canned_shown, Color.FromArgb(77, 163, 255), k);
            draw_emoji_button(g);
            draw_clear_button(g, chat_clear_button, "ChatClear", tb_chat_input.Text != "");
            // Send is lit only for non-blank text while a station is connected.
            if (!chat_send_button.IsEmpty) draw_send_button(g, chat_send_button, "ChatSend", tb_chat_input.Text.Trim() != "" && VarAC.connected_to_station);
            // The undo pill is placed 6k above the input box.
            draw_undo_pill(g, tb_chat_input, chat_input_box, chat_input_box.Y - (int)(6f * k), map_text("undo_message_cleared", "Message cleared"));
        }

        /// <summary>A round button showing a short text, lit in its colour while its mode is on.</summary>
        private void draw_round_text_button(Graphics g, string key, Rectangle r, string text, bool on, Color lit, float k)
        {
            action_buttons[key] = r;
            // Hover is ignored while any button is held, and down only shows while the pressed
            // button is still under the pointer. Dragging off a pressed button lifts it back.
            bool hover = action_hover == key && action_pressed == "";
            bool down = action_pressed == key && action_hover == key;
            RectangleF rr = r;
            if (down) rr.Offset(0, 1);
            Color back = Color.FromArgb(hover ? 70 : 40, 255, 255, 255);
            // A mode that is on fills the button with its own colour (alpha 220, or 255 on hover)
            // in place of the faint white.
            if (on) back = Color.FromArgb(hover ? 255 : 220, lit);
            using (Brush b = new SolidBrush(back)) g.FillEllipse(b, rr);
            using (Font tf = make_font("Arial", 8f, FontStyle.Bold))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(text, tf, on || hover ? Brushes.White : Brushes.LightGray, new RectangleF(rr.X, rr.Y + 1, rr.Width, rr.Height), sf);
            }
        }
    }
}
