using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58
    {
        /// <summary>
        /// One thing the screen reader can reach on the canvas: a button, a row, a tile, a
        /// setting. Built fresh by acc_items and handed to map_canvas_access.
        /// </summary>
        public class acc_item
        {
            public string id = "";
            public string key = "";
            public string kind = "";
            public string name = "";
            public string value = "";
            public string help = "";
            public string action_name = "";
            public string row_key = "";
            /// <summary>The row's place in its list, for ordering.</summary>
            public int number;
            /// <summary>Which screen area holds it (see acc_region).</summary>
            public int region;
            /// <summary>Where it is hit and framed; empty for rows out of view.</summary>
            public Rectangle rect = Rectangle.Empty;
            /// <summary>Where it sorts, which stays set for rows out of view.</summary>
            public Rectangle place = Rectangle.Empty;
            public AccessibleRole role = AccessibleRole.PushButton;
            public AccessibleStates states = AccessibleStates.None;
            public bool tab_stop = true;
            public object data;
        }

        /// <summary>One detail level of the vector world map: its land polygons.</summary>
        class vector_level
        {
            public List<vector_polygon> polygons = new List<vector_polygon>();
        }

        /// <summary>
        /// One land polygon: its rings as longitude, latitude pairs, its bounds in degrees and its
        /// MAPCOLOR7 group (1 to 7).
        /// </summary>
        class vector_polygon
        {
            public List<float[]> rings = new List<float[]>();
            public float min_lat = float.MaxValue;
            public float max_lat = float.MinValue;
            public float min_lon = float.MaxValue;
            public float max_lon = float.MinValue;
            public int color = 1;
        }

        /// <summary>
        /// A list's own thin scroll bar: where its track and thumb are, how far it is open, and
        /// when it was last used.
        /// </summary>
        class scroll_bar
        {
            public RectangleF track = RectangleF.Empty;
            public RectangleF thumb = RectangleF.Empty;
            public float open;
            public float max_scroll;
            public bool hover;
            public bool at_default = true;
            public DateTime last_used = DateTime.MinValue;
        }

        /// <summary>What one rail toggle (Beacon, Scheduler) shows.</summary>
        class toggle_state
        {
            public string title = "";
            public string sub = "";
            public bool lit;
            public bool enabled = true;
            /// <summary>Off, but a press explains why.</summary>
            public bool explains;
            public Color light = Color.White;
            /// <summary>0..1 for the progress rail; 0 draws none.</summary>
            public float progress;
            public double pulse_seconds;
            /// <summary>The armed step of a cycle, -1 for none.</summary>
            public int step = -1;
            public int steps;
        }

        /// <summary>
        /// The console's text box for chat and broadcasts: single line by default, grows into a
        /// multi-line box with an optional scroll bar, and carries the spell check setting.
        /// </summary>
        class map_input_box : TextBox
        {
            private bool speller_on;

            public map_input_box()
            {
                BorderStyle = BorderStyle.None;
                Multiline = false;
            }

            /// <summary>The height of one line of text in the box's font.</summary>
            public int one_line_height
            {
                get { return TextRenderer.MeasureText("Ag", Font, Size.Empty, TextFormatFlags.NoPadding).Height + 2; }
            }

            /// <summary>How many lines the text takes, counting wrapped ones; at least 1.</summary>
            public int line_count()
            {
                if (TextLength == 0) return 1;
                int lines = 1;
                try
                {
                    // The line of the last character, plus one, counts wrapped lines too.
                    lines = GetLineFromCharIndex(TextLength) + 1;
                }
                catch (Exception)
                {
                    lines = Lines.Length;
                }
                if (Text.EndsWith("\n")) lines = Math.Max(lines, Lines.Length);
                if (lines < 1) lines = 1;
                return lines;
            }

            /// <summary>Turns the box into a wrapping, multi-line box.</summary>
            public void make_multiline()
            {
                Multiline = true;
                WordWrap = true;
                AcceptsReturn = true;
                ScrollBars = ScrollBars.None;
            }

            /// <summary>Whether the vertical scroll bar shows.</summary>
            public bool scroll_bar_shown
            {
                get { return ScrollBars == ScrollBars.Vertical; }
                set { ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
            }

            /// <summary>The name a screen reader speaks for the box.</summary>
            public void set_accessible_name(string name)
            {
                AccessibleName = name;
            }

            /// <summary>
            /// Spell checking as the settings ask. A plain text box has no speller of its own, so
            /// the setting is only kept; the box still takes every key.
            /// </summary>
            public void set_speller(bool on)
            {
                speller_on = on;
            }
        }

        /// <summary>One tick-box row of the link settings, read from the main window.</summary>
        class link_setting
        {
            public string name = "";
            public string text = "";
            public string tip = "";
            public bool on;
            public bool enabled = true;
        }

        /// <summary>One row of the frequency menu: a frequency (index >= 0) or a group title.</summary>
        class freq_menu_row
        {
            public int index = -1;
            public long freq;
            public string label = "";
            public string note = "";
        }

        /// <summary>One AI translation of a chat line or broadcast, and which text shows.</summary>
        class translation
        {
            public string original = "";
            public string translated = "";
            /// <summary>True while the AI is still working on it.</summary>
            public bool pending;
            public bool failed;
            /// <summary>True when the translation shows instead of the original.</summary>
            public bool shown;
            public DateTime asked = DateTime.MinValue;
        }

        /// <summary>One painted row of the live logs, for its tooltip and double click.</summary>
        class logs_row_hit
        {
            public Rectangle r = Rectangle.Empty;
            public string text = "";
            public bool cut;
        }

        /// <summary>One of my own beacons in the beacon log.</summary>
        class beacon_log_row
        {
            public DateTime time;
            public string when = "";
            public string band = "";
            public string frequency = "";
        }

        /// <summary>An item of the console's drop-down lists: shown text and a number.</summary>
        class ComboBoxItem
        {
            public string Text = "";
            public int Value;

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
