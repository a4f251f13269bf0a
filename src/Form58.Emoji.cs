using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        private bool emoji_index_loaded;

        /// <summary>
        /// Finds the emoji pictures once: emoji.zip packed into the program, else an emoji.zip
        /// beside the program, else an "emoji" folder beside it. Pictures are PNGs named by their
        /// code ("1f600.png").
        /// </summary>
        private void load_emoji_index()
        {
            if (emoji_index_loaded) return;
            emoji_index_loaded = true;
            emoji_files = new HashSet<string>();
            try
            {
                Stream packed = null;
                foreach (string name in typeof(Form58).Assembly.GetManifestResourceNames())
                {
                    if (name.EndsWith("emoji.zip", StringComparison.OrdinalIgnoreCase))
                    {
                        packed = typeof(Form58).Assembly.GetManifestResourceStream(name);
                        break;
                    }
                }
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                if (packed == null && File.Exists(Path.Combine(dir, "emoji.zip")))
                {
                    packed = File.OpenRead(Path.Combine(dir, "emoji.zip"));
                }
                if (packed != null)
                {
                    emoji_zip = new ZipArchive(packed, ZipArchiveMode.Read);
                    foreach (ZipArchiveEntry entry in emoji_zip.Entries)
                    {
                        if (!entry.Name.EndsWith(".png", StringComparison.OrdinalIgnoreCase)) continue;
                        emoji_zip_entries[Path.GetFileNameWithoutExtension(entry.Name).ToLowerInvariant()] = entry;
                    }
                }
                string folder = Path.Combine(dir, "emoji");
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder, "*.png"))
                    {
                        emoji_files.Add(Path.GetFileNameWithoutExtension(file).ToLowerInvariant());
                    }
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Map: unable to read the emoji pictures: " + ex.Message);
            }
        }

        /// <summary>True when a picture for this emoji code is at hand.</summary>
        private bool emoji_picture_exists(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            load_emoji_index();
            if (emoji_zip_entries.ContainsKey(code)) return true;
            return emoji_files.Contains(code);
        }

        /// <summary>
        /// The picture of an emoji code, read once and kept; null when there is none.
        /// </summary>
        private Bitmap emoji_bitmap(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            Bitmap bmp;
            if (emoji_bitmaps.TryGetValue(code, out bmp)) return bmp;
            bmp = null;
            load_emoji_index();
            try
            {
                ZipArchiveEntry entry;
                if (emoji_zip_entries.TryGetValue(code, out entry))
                {
                    using (Stream s = entry.Open())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        ms.Position = 0;
                        using (Image img = Image.FromStream(ms))
                        {
                            bmp = new Bitmap(img);
                        }
                    }
                }
                else if (emoji_files.Contains(code))
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "emoji", code + ".png");
                    using (Image img = Image.FromFile(file))
                    {
                        bmp = new Bitmap(img);
                    }
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("Map: unable to load the emoji picture " + code + ": " + ex.Message);
                bmp = null;
            }
            // A code that failed is remembered as null too, so it is not read again every paint.
            emoji_bitmaps[code] = bmp;
            return bmp;
        }

        /// <summary>
        /// How many characters at text[i] make one emoji that has a picture, and that picture's
        /// code in key; 0 (key "") when none starts there. Takes in the style selector,
        /// skin tones, keycaps, flag pairs and joined sequences.
        /// </summary>
        private int emoji_at(string text, int i, out string key)
        {
            key = "";
            if (text == null || i < 0 || i >= text.Length) return 0;
            int first = code_point_at(text, i);
            if (first < 0) return 0;
            bool keycap_base = (first >= '0' && first <= '9') || first == '#' || first == '*';
            bool symbol = first >= 0x2000 || first == 0xA9 || first == 0xAE;
            if (!keycap_base && !symbol) return 0;

            List<int> codes = new List<int>();
            codes.Add(first);
            int pos = i + char_len(first);
            if (keycap_base)
            {
                // A keycap is the digit, the style selector and the enclosing keycap mark.
                int a = code_point_at(text, pos);
                if (a == 0xFE0F) { codes.Add(a); pos += 1; a = code_point_at(text, pos); }
                if (a != 0x20E3) return 0;
                codes.Add(a);
                pos += 1;
            }
            else if (first >= 0x1F1E6 && first <= 0x1F1FF)
            {
                // A flag is two regional letters.
                int second = code_point_at(text, pos);
                if (second >= 0x1F1E6 && second <= 0x1F1FF)
                {
                    codes.Add(second);
                    pos += char_len(second);
                }
            }
            else
            {
                while (pos < text.Length)
                {
                    int c = code_point_at(text, pos);
                    if (c == 0xFE0F || c == 0x20E3 || (c >= 0x1F3FB && c <= 0x1F3FF))
                    {
                        codes.Add(c);
                        pos += char_len(c);
                        continue;
                    }
                    if (c == 0x200D)
                    {
                        int next = code_point_at(text, pos + 1);
                        if (next < 0x2000) break;
                        codes.Add(c);
                        codes.Add(next);
                        pos += 1 + char_len(next);
                        continue;
                    }
                    break;
                }
            }

            StringBuilder sb = new StringBuilder();
            foreach (int c in codes)
            {
                if (sb.Length > 0) sb.Append('-');
                sb.Append(c.ToString("x"));
            }
            string picture = emoji_picture_for(sb.ToString());
            if (picture == "" && codes.Count > 1)
            {
                // A sequence without a picture of its own falls back to its first emoji.
                picture = emoji_picture_for(first.ToString("x"));
                if (picture != "") pos = i + char_len(first);
            }
            if (picture == "") return 0;
            key = picture;
            return pos - i;
        }

        /// <summary>The code point at text[i] (a surrogate pair read whole), -1 past the end.</summary>
        private static int code_point_at(string text, int i)
        {
            if (i < 0 || i >= text.Length) return -1;
            char c = text[i];
            if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
            {
                return char.ConvertToUtf32(c, text[i + 1]);
            }
            return c;
        }

        /// <summary>How many chars a code point takes in a string.</summary>
        private static int char_len(int code_point)
        {
            return code_point > 0xFFFF ? 2 : 1;
        }
    }
}
