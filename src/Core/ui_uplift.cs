using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The finishing pass every window runs at the end of its Load: the program's button style on
    /// each button, the default button marked as the accept button, and a look that owner-drawn
    /// scenes can recolour through.
    /// </summary>
    public static class ui_uplift
    {
        static readonly ConditionalWeakTable<Control, object> skipped = new ConditionalWeakTable<Control, object>();

        /// <summary>
        /// The colours a window was finished with.
        /// </summary>
        public class look
        {
            public Color back;
            public Color fore;
        }

        /// <summary>
        /// Applies the program's look to form; default_button, when given, becomes the accept
        /// button and is drawn in the highlight colour.
        /// </summary>
        public static void apply(Form form, Button default_button = null)
        {
            if (form == null) return;
            if (default_button != null && form.AcceptButton == null) form.AcceptButton = default_button;
            foreach (Control c in all_controls(form))
            {
                if (skipped.TryGetValue(c, out _)) continue;
                fit_label(c);
                if (c is Button b)
                {
                    b.FlatStyle = VarAC.button_style;
                    fit_text(b);
                    if (b == default_button && b.Enabled)
                    {
                        b.BackColor = VarAC.color_button_set1_background;
                        b.ForeColor = VarAC.color_button_enabled_foreground;
                    }
                }
            }
        }

        /// <summary>
        /// Colours a window's controls with the program's colours: its buttons in the button
        /// colours (cancel in the second set), every other control in the foreground and
        /// background colours, on the window's background.
        /// </summary>
        public static void colour(Form form, Button cancel)
        {
            form.BackColor = VarAC.color_background;
            foreach (Control c in form.Controls)
            {
                if (c is Button b)
                {
                    b.ForeColor = VarAC.color_button_enabled_foreground;
                    b.BackColor = (b == cancel) ? VarAC.color_button_set2_background : VarAC.color_button_set1_background;
                    b.FlatStyle = VarAC.button_style;
                }
                else
                {
                    c.ForeColor = VarAC.color_foreground;
                    c.BackColor = VarAC.color_background;
                }
            }
        }

        /// <summary>
        /// Mono draws no text in a fixed-size label lower than its font's line: such a label is
        /// made as tall as the line.
        /// </summary>
        public static void fit_label(Control c)
        {
            if (c is Label label && on_mono && !label.AutoSize && label.Height < label.Font.Height + 3)
            {
                label.Height = label.Font.Height + 3;
            }
        }

        /// <summary>
        /// Leaves control as its window draws it (game boards keep their own colours).
        /// </summary>
        public static void skip(Control control)
        {
            if (control != null && !skipped.TryGetValue(control, out _)) skipped.Add(control, null);
        }

        /// <summary>
        /// The look in force now.
        /// </summary>
        public static look look_now()
        {
            return new look { back = VarAC.color_background, fore = VarAC.color_foreground };
        }

        /// <summary>
        /// A scene colour as it reads on the look's background: a colour too close to the
        /// background in brightness is replaced by the look's foreground.
        /// </summary>
        public static Color look_fore(look l, Color c)
        {
            if (l == null) return c;
            if (System.Math.Abs(c.GetBrightness() - l.back.GetBrightness()) < 0.25f) return l.fore;
            return c;
        }

        static readonly bool on_mono = System.Type.GetType("Mono.Runtime") != null;

        // Mono draws no text at all on a button too low for its font's line, so the font is
        // made smaller until the line fits.
        static void fit_text(Button b)
        {
            if (!on_mono) return;
            while (b.Font.Height > b.Height - 8 && b.Font.Size > 6f)
            {
                b.Font = new Font(b.Font.FontFamily, b.Font.Size - 0.5f, b.Font.Style);
            }
        }

        static IEnumerable<Control> all_controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in all_controls(c)) yield return child;
            }
        }
    }
}
