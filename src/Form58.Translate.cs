using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>How long an AI translation may take before it counts as failed.</summary>
        private const int translate_timeout_seconds = 30;

        /// <summary>The key a chat line's translation is kept under.</summary>
        private string translation_key(map_chat_line l)
        {
            if (l == null) return "";
            return "c|" + l.chat_id.ToString() + "|" + l.time.Ticks.ToString() + "|" + (l.text ?? "").GetHashCode().ToString();
        }

        /// <summary>The key a broadcast's translation is kept under.</summary>
        private string translation_key(map_broadcast b)
        {
            if (b == null) return "";
            return "b|" + (b.guid ?? "") + "|" + b.time.Ticks.ToString() + "|" + (b.text ?? "").GetHashCode().ToString();
        }

        /// <summary>The text to show for a line: its translation while that is shown, else the text itself.</summary>
        private string shown_text(string key, string text)
        {
            translation tr;
            if (key != "" && translations.TryGetValue(key, out tr) && tr.shown && !tr.pending && tr.translated != "") return tr.translated;
            return text;
        }

        /// <summary>A chat line can be translated when it carries text (note lines can't).</summary>
        private bool can_translate(map_chat_line l)
        {
            if (l == null) return false;
            if (l.type == 3) return false;
            return !string.IsNullOrEmpty(l.text) && l.text.Trim() != "";
        }

        /// <summary>
        /// A click on a line's translate item or mark: asks the AI for a translation the first
        /// time (and again after one failed), then switches between the translation and the
        /// original.
        /// </summary>
        private void translate_click(string key, string original)
        {
            if (key == "" || string.IsNullOrEmpty(original)) return;
            translation tr;
            if (translations.TryGetValue(key, out tr))
            {
                if (tr.pending) return;
                if (!tr.failed)
                {
                    tr.shown = !tr.shown;
                    map.Invalidate();
                    return;
                }
                translations.Remove(key);
            }
            if (!VarAC.ai_activated || string.IsNullOrEmpty(VarAC.ai_api_key_encrypted))
            {
                VarAC.show_map_notice("WARNING", map_text("notice_ai_translate_off_header", "AI translation isn't set up"),
                    map_text("notice_ai_translate_off_details", "Turn on the AI integration in Settings, on the AI tab"));
                return;
            }
            if (VarAC.ai_translate_in_progress)
            {
                VarAC.show_map_notice("INFO", map_text("notice_ai_translate_busy_header", "A translation is already running"),
                    map_text("notice_ai_translate_busy_details", "Try again once it is done"));
                return;
            }
            tr = new translation();
            tr.original = original;
            tr.pending = true;
            tr.asked = DateTime.UtcNow;
            translations[key] = tr;
            map.Invalidate();
            try
            {
                VarAC.ai_translate_response = "";
                VarAC.ai_translate("MAP", original);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: Map: unable to ask for a translation: " + ex.Message);
                tr.pending = false;
                tr.failed = true;
                return;
            }
            // The answer comes back in ai_translate_response; it is waited for off this thread.
            Thread waiter = new Thread(() =>
            {
                Stopwatch sw = Stopwatch.StartNew();
                string answer = "";
                while (sw.Elapsed.TotalSeconds < translate_timeout_seconds)
                {
                    answer = VarAC.ai_translate_response;
                    if (!string.IsNullOrEmpty(answer)) break;
                    Thread.Sleep(250);
                }
                if (!string.IsNullOrEmpty(answer))
                {
                    VarAC.ai_translate_response = "";
                    VarAC.ai_translate_type = "";
                }
                try
                {
                    BeginInvoke(new Action(() => translation_arrived(key, answer)));
                }
                catch (Exception)
                {
                }
            });
            waiter.IsBackground = true;
            waiter.Name = "Map translation";
            waiter.Start();
        }

        /// <summary>Takes a translation's answer in; an empty one marks it failed.</summary>
        private void translation_arrived(string key, string answer)
        {
            translation tr;
            if (!translations.TryGetValue(key, out tr)) return;
            tr.pending = false;
            if (string.IsNullOrEmpty(answer) || answer.StartsWith("{{ERROR"))
            {
                tr.failed = true;
                VarAC.show_map_notice("WARNING", map_text("notice_ai_translate_failed_header", "Translation failed"),
                    map_text("notice_ai_translate_failed_details", "The AI didn't answer in time. Click the mark to try again"));
            }
            else
            {
                tr.translated = answer.Trim();
                tr.shown = true;
            }
            map.Invalidate();
        }

        /// <summary>Sets the menu's translate item for a line: its wording and whether it can be used.</summary>
        private void update_translate_item(ToolStripMenuItem item, string key, bool can)
        {
            if (item == null) return;
            item.Text = map_text("menu_ai_translate", "AI Translate");
            item.Enabled = can;
            translation tr;
            if (key != "" && translations.TryGetValue(key, out tr))
            {
                if (tr.pending)
                {
                    item.Text = map_text("menu_ai_translating", "Translating…");
                    item.Enabled = false;
                }
                else if (!tr.failed && tr.shown)
                {
                    item.Text = map_text("menu_show_original", "Show the original");
                }
                else if (!tr.failed)
                {
                    item.Text = map_text("menu_show_translation", "Show the translation");
                }
            }
        }

        /// <summary>The tooltip of a translation mark.</summary>
        private string translation_tip(string key)
        {
            translation tr;
            if (!translations.TryGetValue(key, out tr)) return "";
            if (tr.pending) return map_text("tooltip_translating", "The AI is translating this…");
            if (tr.failed) return map_text("tooltip_translate_failed", "The translation failed. Click to try again");
            if (tr.shown) return map_text("tooltip_translated", "Translated by AI. Click for the original");
            return map_text("tooltip_original", "The original. Click for the AI translation");
        }

        /// <summary>The key of the translation mark under the point, "" when none.</summary>
        private string translate_at(Point p)
        {
            foreach (KeyValuePair<Rectangle, string> hit in translate_hits)
            {
                if (hit.Key.Contains(p)) return hit.Value;
            }
            return "";
        }

        /// <summary>
        /// A translation's small mark ("文A"), lit while the translation shows and pulsing while
        /// the AI works; registered as a click target.
        /// </summary>
        private void draw_translate_mark(Graphics g, string key, RectangleF r)
        {
            translation tr;
            if (!translations.TryGetValue(key, out tr)) return;
            float k = ui_k();
            Color back = Color.FromArgb(220, 45, 52, 60);
            Color ink = Color.FromArgb(190, 190, 190);
            if (tr.shown && !tr.pending) { back = Color.FromArgb(230, 40, 110, 180); ink = Color.White; }
            if (tr.failed) { back = Color.FromArgb(230, 150, 50, 50); ink = Color.White; }
            if (tr.pending)
            {
                int a = (int)(150 + 90 * Math.Sin(DateTime.UtcNow.TimeOfDay.TotalSeconds * 2 * Math.PI / 1.2));
                back = Color.FromArgb(a, 60, 70, 85);
            }
            if (translate_hover == key) ink = Color.White;
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(back)) fill_rounded(g, r, r.Height / 2f, b);
            using (Brush ib = new SolidBrush(ink))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.DrawString("文A", translate_font, ib, new RectangleF(r.X, r.Y + 0.5f * k, r.Width, r.Height), sf);
            }
            g.SmoothingMode = old;
            Rectangle hit = Rectangle.Round(r);
            translate_hits.Add(new KeyValuePair<Rectangle, string>(hit, key));
        }

        /// <summary>
        /// A broadcast row's translation mark before its text, when one was asked for. Returns
        /// the room it took (0 when none).
        /// </summary>
        private float draw_bcast_globe(Graphics g, string key, float x, float y, int row_px)
        {
            if (key == "" || !translations.ContainsKey(key)) return 0f;
            float k = ui_k();
            float h = row_px - 4f * k;
            if (h < 8f) h = 8f;
            float w = h * 1.5f;
            RectangleF r = new RectangleF(x, y + (row_px - h) / 2f, w, h);
            draw_translate_mark(g, key, r);
            return w + 4f * k;
        }
    }
}
