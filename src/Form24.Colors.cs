/*
 * Keeps a live preview of each tag alert's colors and shows or hides each alert's option controls
 * as its tag text is filled in or cleared. For each numbered alert, handlers named for
 * SelectedIndexChanged on a font-color and a background-color combobox only forward to a matching
 * set_alert_tagN_*_simulaton method. That method turns the selected item's text into a Color with
 * Color.FromName and paints that alert's simulation textbox. For alerts 1 to 11, a TextChanged
 * handler on the tag text box toggles Visible on nine controls of that alert as one group. No
 * state is kept here beyond the controls' own properties, so each method reads the current
 * selection or text when it runs and calls may come in any order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form24 : Form
    {

        // set font color and background color of alert when color selected

        private void set_alert_tag1_font_simulaton()
        {
            // SelectedIndex is -1 when nothing is selected, and then SelectedItem is null, so
            // calling ToString on it would throw a NullReferenceException; this guard skips the
            // update, and the preview keeps whatever ForeColor it had, for example after the
            // selection is cleared in code.
            if (combobox_tag_alert1_font_color.SelectedIndex != -1)
            {
               // Color.FromName looks up the item's text as a known color name, so the combobox
               // items must be color names: an item "Red" turns the preview text red, while text
               // that is not a known color name gives back a Color that is not a known color
               // instead of throwing.
               textbox_tag_alert1_simulation.ForeColor = Color.FromName(combobox_tag_alert1_font_color.SelectedItem.ToString());
           }
        }

        /// <summary>
        /// Background counterpart of the font method above: it writes BackColor only, so a font
        /// color picked separately is left as it is and the two comboboxes combine on the same
        /// preview box.
        /// </summary>
        private void set_alert_tag1_background_simulaton()
        {
            // Same -1 guard as the font method; without it, a cleared background selection would
            // dereference a null SelectedItem.
            if (combobox_tag_alert1_background_color.SelectedIndex != -1)
            {
                // The whole SelectedItem is converted with ToString, so if the items are not plain
                // strings, whatever their ToString returns is what gets looked up as a color name.
                textbox_tag_alert1_simulation.BackColor = Color.FromName(combobox_tag_alert1_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 2 repeats the alert 1 pattern but reads combobox_tag_alert2_font_color and writes
        /// textbox_tag_alert2_simulation; when editing any of these copies, every number in the
        /// method has to match, or one alert's picker paints another alert's preview.
        /// </summary>
        private void set_alert_tag2_font_simulaton()
        {
            if (combobox_tag_alert2_font_color.SelectedIndex != -1)
            {
                // Only ForeColor changes here; with "White" chosen in this combobox and "Black" in
                // the background one, the preview shows white text on black.
                textbox_tag_alert2_simulation.ForeColor = Color.FromName(combobox_tag_alert2_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Writes the alert 2 preview's BackColor and leaves its ForeColor untouched, so the order
        /// in which the two pickers are changed does not matter.
        /// </summary>
        private void set_alert_tag2_background_simulaton()
        {
            if (combobox_tag_alert2_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert2_simulation.BackColor = Color.FromName(combobox_tag_alert2_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 3 font preview; it does nothing when no item is selected, so the preview's
        /// existing ForeColor remains.
        /// </summary>
        private void set_alert_tag3_font_simulaton()
        {
            if (combobox_tag_alert3_font_color.SelectedIndex != -1)
            {
                // The color is recomputed from the current item on every call, so calling this
                // twice in a row just reapplies the same color with no other effect.
                textbox_tag_alert3_simulation.ForeColor = Color.FromName(combobox_tag_alert3_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 3 background preview, the partner of the method above; both paint the same
        /// textbox_tag_alert3_simulation.
        /// </summary>
        private void set_alert_tag3_background_simulaton()
        {
            if (combobox_tag_alert3_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert3_simulation.BackColor = Color.FromName(combobox_tag_alert3_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 4 font preview; it reads only combobox_tag_alert4_font_color and touches no other
        /// alert's controls.
        /// </summary>
        private void set_alert_tag4_font_simulaton()
        {
            if (combobox_tag_alert4_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert4_simulation.ForeColor = Color.FromName(combobox_tag_alert4_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 4 background preview; a selection of "Yellow" here, for example, fills the alert 4
        /// preview box with yellow.
        /// </summary>
        private void set_alert_tag4_background_simulaton()
        {
            if (combobox_tag_alert4_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert4_simulation.BackColor = Color.FromName(combobox_tag_alert4_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 5 font preview, with the same no-selection guard and name lookup as alert 1.
        /// </summary>
        private void set_alert_tag5_font_simulaton()
        {
            if (combobox_tag_alert5_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert5_simulation.ForeColor = Color.FromName(combobox_tag_alert5_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 5 background preview; it keeps the previous BackColor while SelectedIndex is -1.
        /// </summary>
        private void set_alert_tag5_background_simulaton()
        {
            if (combobox_tag_alert5_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert5_simulation.BackColor = Color.FromName(combobox_tag_alert5_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 6 font preview; it takes no arguments, so it can also be called outside an event
        /// to repaint from the current selection.
        /// </summary>
        private void set_alert_tag6_font_simulaton()
        {
            if (combobox_tag_alert6_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert6_simulation.ForeColor = Color.FromName(combobox_tag_alert6_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 6 background preview, writing BackColor of textbox_tag_alert6_simulation only.
        /// </summary>
        private void set_alert_tag6_background_simulaton()
        {
            if (combobox_tag_alert6_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert6_simulation.BackColor = Color.FromName(combobox_tag_alert6_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 7 font preview; the textbox's ForeColor is the only state changed.
        /// </summary>
        private void set_alert_tag7_font_simulaton()
        {
            if (combobox_tag_alert7_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert7_simulation.ForeColor = Color.FromName(combobox_tag_alert7_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 7 background preview; with the font combobox left empty, only the background of
        /// the preview changes.
        /// </summary>
        private void set_alert_tag7_background_simulaton()
        {
            if (combobox_tag_alert7_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert7_simulation.BackColor = Color.FromName(combobox_tag_alert7_background_color.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Alert 8 font preview, same guard and lookup as the earlier alerts.
        /// </summary>
        private void set_alert_tag8_font_simulaton()
        {
            if (combobox_tag_alert8_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert8_simulation.ForeColor = Color.FromName(combobox_tag_alert8_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 8 background preview; the preview box keeps its previous color until an item is
        /// selected.
        /// </summary>
        private void set_alert_tag8_background_simulaton()
        {
            if (combobox_tag_alert8_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert8_simulation.BackColor = Color.FromName(combobox_tag_alert8_background_color.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Alert 9 font preview; the item text, not its index, decides the color, so reordering the
        /// list items does not change which color a given item shows.
        /// </summary>
        private void set_alert_tag9_font_simulaton()
        {
            if (combobox_tag_alert9_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert9_simulation.ForeColor = Color.FromName(combobox_tag_alert9_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 9 background preview, independent of the alert 9 font color.
        /// </summary>
        private void set_alert_tag9_background_simulaton()
        {
            if (combobox_tag_alert9_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert9_simulation.BackColor = Color.FromName(combobox_tag_alert9_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 10 font preview; it reads and writes only alert 10's controls.
        /// </summary>
        private void set_alert_tag10_font_simulaton()
        {
            if (combobox_tag_alert10_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert10_simulation.ForeColor = Color.FromName(combobox_tag_alert10_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 10 background preview, guarded against a null SelectedItem like the others.
        /// </summary>
        private void set_alert_tag10_background_simulaton()
        {
            if (combobox_tag_alert10_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert10_simulation.BackColor = Color.FromName(combobox_tag_alert10_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 11 font preview; alert 11 is also the last alert whose tag text handler appears
        /// below.
        /// </summary>
        private void set_alert_tag11_font_simulaton()
        {
            if (combobox_tag_alert11_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert11_simulation.ForeColor = Color.FromName(combobox_tag_alert11_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 11 background preview.
        /// </summary>
        private void set_alert_tag11_background_simulaton()
        {
            if (combobox_tag_alert11_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert11_simulation.BackColor = Color.FromName(combobox_tag_alert11_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 12 font preview; it follows the same pattern, painting
        /// textbox_tag_alert12_simulation.
        /// </summary>
        private void set_alert_tag12_font_simulaton()
        {
            if (combobox_tag_alert12_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert12_simulation.ForeColor = Color.FromName(combobox_tag_alert12_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 12 background preview.
        /// </summary>
        private void set_alert_tag12_background_simulaton()
        {
            if (combobox_tag_alert12_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert12_simulation.BackColor = Color.FromName(combobox_tag_alert12_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 13 font preview; the guard leaves the current ForeColor when the selection is -1.
        /// </summary>
        private void set_alert_tag13_font_simulaton()
        {
            if (combobox_tag_alert13_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert13_simulation.ForeColor = Color.FromName(combobox_tag_alert13_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 13 background preview.
        /// </summary>
        private void set_alert_tag13_background_simulaton()
        {
            if (combobox_tag_alert13_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert13_simulation.BackColor = Color.FromName(combobox_tag_alert13_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 14 font preview.
        /// </summary>
        private void set_alert_tag14_font_simulaton()
        {
            if (combobox_tag_alert14_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert14_simulation.ForeColor = Color.FromName(combobox_tag_alert14_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 14 background preview, which writes BackColor only.
        /// </summary>
        private void set_alert_tag14_background_simulaton()
        {
            if (combobox_tag_alert14_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert14_simulation.BackColor = Color.FromName(combobox_tag_alert14_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 15 font preview.
        /// </summary>
        private void set_alert_tag15_font_simulaton()
        {
            if (combobox_tag_alert15_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert15_simulation.ForeColor = Color.FromName(combobox_tag_alert15_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 15 background preview.
        /// </summary>
        private void set_alert_tag15_background_simulaton()
        {
            if (combobox_tag_alert15_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert15_simulation.BackColor = Color.FromName(combobox_tag_alert15_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 16 font preview; as with every alert, the combobox and textbox numbers must match.
        /// </summary>
        private void set_alert_tag16_font_simulaton()
        {
            if (combobox_tag_alert16_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert16_simulation.ForeColor = Color.FromName(combobox_tag_alert16_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 16 background preview.
        /// </summary>
        private void set_alert_tag16_background_simulaton()
        {
            if (combobox_tag_alert16_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert16_simulation.BackColor = Color.FromName(combobox_tag_alert16_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 17 font preview.
        /// </summary>
        private void set_alert_tag17_font_simulaton()
        {
            if (combobox_tag_alert17_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert17_simulation.ForeColor = Color.FromName(combobox_tag_alert17_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 17 background preview.
        /// </summary>
        private void set_alert_tag17_background_simulaton()
        {
            if (combobox_tag_alert17_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert17_simulation.BackColor = Color.FromName(combobox_tag_alert17_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 18 font preview.
        /// </summary>
        private void set_alert_tag18_font_simulaton()
        {
            if (combobox_tag_alert18_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert18_simulation.ForeColor = Color.FromName(combobox_tag_alert18_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 18 background preview.
        /// </summary>
        private void set_alert_tag18_background_simulaton()
        {
            if (combobox_tag_alert18_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert18_simulation.BackColor = Color.FromName(combobox_tag_alert18_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 19 font preview.
        /// </summary>
        private void set_alert_tag19_font_simulaton()
        {
            if (combobox_tag_alert19_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert19_simulation.ForeColor = Color.FromName(combobox_tag_alert19_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 19 background preview.
        /// </summary>
        private void set_alert_tag19_background_simulaton()
        {
            if (combobox_tag_alert19_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert19_simulation.BackColor = Color.FromName(combobox_tag_alert19_background_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 20 font preview, the last numbered alert in this set; same guard and
        /// Color.FromName lookup as alert 1.
        /// </summary>
        private void set_alert_tag20_font_simulaton()
        {
            if (combobox_tag_alert20_font_color.SelectedIndex != -1)
            {
                textbox_tag_alert20_simulation.ForeColor = Color.FromName(combobox_tag_alert20_font_color.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Alert 20 background preview; together with the method above, it completes one font and
        /// one background method for each of alerts 1 to 20.
        /// </summary>
        private void set_alert_tag20_background_simulaton()
        {
            if (combobox_tag_alert20_background_color.SelectedIndex != -1)
            {
                textbox_tag_alert20_simulation.BackColor = Color.FromName(combobox_tag_alert20_background_color.SelectedItem.ToString());
            }
        }

        // alert programmed colors
        private void combobox_tag_alert1_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Neither sender nor e is read, so this always updates alert 1's font preview no
            // matter which control raised the event; the no-selection guard lives in
            // set_alert_tag1_font_simulaton, not here.
            set_alert_tag1_font_simulaton();
        }

        private void combobox_tag_alert1_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards to the alert 1 background method; the color logic sits in argument-free
            // set_ methods, which can therefore be called outside an event as well.
            set_alert_tag1_background_simulaton();
        }

        private void combobox_tag_alert2_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Alert 2 font handler; because the target is fixed in the body, attaching this
            // handler to a different combobox would still repaint only alert 2's preview from
            // alert 2's picker.
            set_alert_tag2_font_simulaton();
        }

        private void combobox_tag_alert2_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Alert 2 background handler, forwarding with no checks of its own.
            set_alert_tag2_background_simulaton();
        }

        private void combobox_tag_alert3_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag3_font_simulaton();
        }

        private void combobox_tag_alert3_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag3_background_simulaton();
        }

        private void combobox_tag_alert4_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag4_font_simulaton();
        }

        private void combobox_tag_alert4_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag4_background_simulaton();
        }

        private void combobox_tag_alert5_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag5_font_simulaton();
        }

        private void combobox_tag_alert5_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag5_background_simulaton();
        }

        private void combobox_tag_alert6_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag6_font_simulaton();
        }

        private void combobox_tag_alert6_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag6_background_simulaton();
        }

        private void combobox_tag_alert7_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag7_font_simulaton();
        }

        private void combobox_tag_alert7_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag7_background_simulaton();
        }
        /// <summary>
        /// Alert 8 font handler; the pattern is the same for every alert, with one font and one
        /// background handler each.
        /// </summary>
        private void combobox_tag_alert8_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag8_font_simulaton();
        }

        private void combobox_tag_alert8_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag8_background_simulaton();
        }

        private void combobox_tag_alert9_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag9_font_simulaton();
        }

        private void combobox_tag_alert9_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag9_background_simulaton();
        }
        /// <summary>
        /// Alert 10 font handler, delegating to set_alert_tag10_font_simulaton.
        /// </summary>
        private void combobox_tag_alert10_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag10_font_simulaton();
        }

        private void combobox_tag_alert10_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag10_background_simulaton();
        }

        private void combobox_tag_alert11_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag11_font_simulaton();
        }

        private void combobox_tag_alert11_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag11_background_simulaton();
        }

        private void combobox_tag_alert12_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag12_font_simulaton();
        }

        private void combobox_tag_alert12_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag12_background_simulaton();
        }

        private void combobox_tag_alert13_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag13_font_simulaton();
        }

        private void combobox_tag_alert13_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag13_background_simulaton();
        }

        private void combobox_tag_alert14_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag14_font_simulaton();
        }

        private void combobox_tag_alert14_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag14_background_simulaton();
        }

        private void combobox_tag_alert15_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag15_font_simulaton();
        }

        private void combobox_tag_alert15_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag15_background_simulaton();
        }

        private void combobox_tag_alert16_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag16_font_simulaton();
        }

        private void combobox_tag_alert16_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag16_background_simulaton();
        }

        private void combobox_tag_alert17_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag17_font_simulaton();
        }

        private void combobox_tag_alert17_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag17_background_simulaton();
        }

        private void combobox_tag_alert18_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag18_font_simulaton();
        }

        private void combobox_tag_alert18_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag18_background_simulaton();
        }

        private void combobox_tag_alert19_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag19_font_simulaton();
        }

        private void combobox_tag_alert19_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag19_background_simulaton();
        }

        /// <summary>
        /// Alert 20 font handler; it relies on the called method to skip the update when
        /// SelectedIndex is -1.
        /// </summary>
        private void combobox_tag_alert20_font_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_alert_tag20_font_simulaton();
        }

        private void combobox_tag_alert20_background_color_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Alert 20 background handler, the last of the forwarding handlers.
            set_alert_tag20_background_simulaton();
        }

        // alert tag programmed
        private void textbox_tag_alert1_text_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text, even a single space, counts as a programmed tag here and shows
            // the alert's options; only an exactly empty string hides them, and a cleared TextBox
            // reports an empty string for Text.
            if (textbox_tag_alert1_text.Text != "")
            {
                // Nine controls switch as one group: both color pickers, the preview, the
                // description, four checkboxes and the email notification box; typing a first
                // character such as "C" makes all nine appear at once.
                combobox_tag_alert1_font_color.Visible = true;
                combobox_tag_alert1_background_color.Visible = true;
                textbox_tag_alert1_simulation.Visible = true;
                textbox_tag_alert1_description.Visible = true;
                checkbox_tag_alert1_beacon.Visible = true;
                checkbox_tag_alert1_cq.Visible = true;
                checkbox_tag_alert1_broadcast.Visible = true;
                checkbox_tag_alert1_datastream.Visible = true;
                textbox_tag_alert1_email_notification.Visible = true;
            }
            else
            {
                // Hiding only changes Visible; the selected colors, checkbox states and typed text
                // stay in the controls, so typing a tag again shows them with their earlier
                // values.
                combobox_tag_alert1_font_color.Visible = false;
                combobox_tag_alert1_background_color.Visible = false;
                textbox_tag_alert1_simulation.Visible = false;
                textbox_tag_alert1_description.Visible = false;
                checkbox_tag_alert1_beacon.Visible = false;
                checkbox_tag_alert1_cq.Visible = false;
                checkbox_tag_alert1_broadcast.Visible = false;
                checkbox_tag_alert1_datastream.Visible = false;
                textbox_tag_alert1_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 2 version; it runs on every text change, but the visible result only changes when
        /// the text moves between empty and non-empty.
        /// </summary>
        private void textbox_tag_alert2_text_TextChanged(object sender, EventArgs e)
        {
            // Compares against the empty string only; leading or trailing spaces are not trimmed
            // before the check.
            if (textbox_tag_alert2_text.Text != "")
            {
                combobox_tag_alert2_font_color.Visible = true;
                combobox_tag_alert2_background_color.Visible = true;
                textbox_tag_alert2_simulation.Visible = true;
                textbox_tag_alert2_description.Visible = true;
                checkbox_tag_alert2_beacon.Visible = true;
                checkbox_tag_alert2_cq.Visible = true;
                checkbox_tag_alert2_broadcast.Visible = true;
                checkbox_tag_alert2_datastream.Visible = true;
                textbox_tag_alert2_email_notification.Visible = true;
            }
            else
            {
                // Same nine controls as the show branch, in the same order, so the two branches
                // stay mirror images of each other.
                combobox_tag_alert2_font_color.Visible = false;
                combobox_tag_alert2_background_color.Visible = false;
                textbox_tag_alert2_simulation.Visible = false;
                textbox_tag_alert2_description.Visible = false;
                checkbox_tag_alert2_beacon.Visible = false;
                checkbox_tag_alert2_cq.Visible = false;
                checkbox_tag_alert2_broadcast.Visible = false;
                checkbox_tag_alert2_datastream.Visible = false;
                textbox_tag_alert2_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 3; each handler reads only its own tag text box, so alerts show and hide their
        /// options independently.
        /// </summary>
        private void textbox_tag_alert3_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert3_text.Text != "")
            {
                combobox_tag_alert3_font_color.Visible = true;
                combobox_tag_alert3_background_color.Visible = true;
                textbox_tag_alert3_simulation.Visible = true;
                textbox_tag_alert3_description.Visible = true;
                checkbox_tag_alert3_beacon.Visible = true;
                checkbox_tag_alert3_cq.Visible = true;
                checkbox_tag_alert3_broadcast.Visible = true;
                checkbox_tag_alert3_datastream.Visible = true;
                textbox_tag_alert3_email_notification.Visible = true;
            }
            else
            {
                // Clearing the alert 3 tag hides its preview too, but the preview keeps the colors
                // last applied by the set_ methods.
                combobox_tag_alert3_font_color.Visible = false;
                combobox_tag_alert3_background_color.Visible = false;
                textbox_tag_alert3_simulation.Visible = false;
                textbox_tag_alert3_description.Visible = false;
                checkbox_tag_alert3_beacon.Visible = false;
                checkbox_tag_alert3_cq.Visible = false;
                checkbox_tag_alert3_broadcast.Visible = false;
                checkbox_tag_alert3_datastream.Visible = false;
                textbox_tag_alert3_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 4 tag handler, with the same empty or non-empty rule.
        /// </summary>
        private void textbox_tag_alert4_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert4_text.Text != "")
            {
                combobox_tag_alert4_font_color.Visible = true;
                combobox_tag_alert4_background_color.Visible = true;
                textbox_tag_alert4_simulation.Visible = true;
                textbox_tag_alert4_description.Visible = true;
                checkbox_tag_alert4_beacon.Visible = true;
                checkbox_tag_alert4_cq.Visible = true;
                checkbox_tag_alert4_broadcast.Visible = true;
                checkbox_tag_alert4_datastream.Visible = true;
                textbox_tag_alert4_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert4_font_color.Visible = false;
                combobox_tag_alert4_background_color.Visible = false;
                textbox_tag_alert4_simulation.Visible = false;
                textbox_tag_alert4_description.Visible = false;
                checkbox_tag_alert4_beacon.Visible = false;
                checkbox_tag_alert4_cq.Visible = false;
                checkbox_tag_alert4_broadcast.Visible = false;
                checkbox_tag_alert4_datastream.Visible = false;
                textbox_tag_alert4_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 5 tag handler; deleting the last character of the tag hides all nine alert 5
        /// controls.
        /// </summary>
        private void textbox_tag_alert5_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert5_text.Text != "")
            {
                combobox_tag_alert5_font_color.Visible = true;
                combobox_tag_alert5_background_color.Visible = true;
                textbox_tag_alert5_simulation.Visible = true;
                textbox_tag_alert5_description.Visible = true;
                checkbox_tag_alert5_beacon.Visible = true;
                checkbox_tag_alert5_cq.Visible = true;
                checkbox_tag_alert5_broadcast.Visible = true;
                checkbox_tag_alert5_datastream.Visible = true;
                textbox_tag_alert5_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert5_font_color.Visible = false;
                combobox_tag_alert5_background_color.Visible = false;
                textbox_tag_alert5_simulation.Visible = false;
                textbox_tag_alert5_description.Visible = false;
                checkbox_tag_alert5_beacon.Visible = false;
                checkbox_tag_alert5_cq.Visible = false;
                checkbox_tag_alert5_broadcast.Visible = false;
                checkbox_tag_alert5_datastream.Visible = false;
                textbox_tag_alert5_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 6 tag handler.
        /// </summary>
        private void textbox_tag_alert6_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert6_text.Text != "")
            {
                combobox_tag_alert6_font_color.Visible = true;
                combobox_tag_alert6_background_color.Visible = true;
                textbox_tag_alert6_simulation.Visible = true;
                textbox_tag_alert6_description.Visible = true;
                checkbox_tag_alert6_beacon.Visible = true;
                checkbox_tag_alert6_cq.Visible = true;
                checkbox_tag_alert6_broadcast.Visible = true;
                checkbox_tag_alert6_datastream.Visible = true;
                textbox_tag_alert6_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert6_font_color.Visible = false;
                combobox_tag_alert6_background_color.Visible = false;
                textbox_tag_alert6_simulation.Visible = false;
                textbox_tag_alert6_description.Visible = false;
                checkbox_tag_alert6_beacon.Visible = false;
                checkbox_tag_alert6_cq.Visible = false;
                checkbox_tag_alert6_broadcast.Visible = false;
                checkbox_tag_alert6_datastream.Visible = false;
                textbox_tag_alert6_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 7 tag handler; pasting text into an empty box shows the group in one step.
        /// </summary>
        private void textbox_tag_alert7_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert7_text.Text != "")
            {
                combobox_tag_alert7_font_color.Visible = true;
                combobox_tag_alert7_background_color.Visible = true;
                textbox_tag_alert7_simulation.Visible = true;
                textbox_tag_alert7_description.Visible = true;
                checkbox_tag_alert7_beacon.Visible = true;
                checkbox_tag_alert7_cq.Visible = true;
                checkbox_tag_alert7_broadcast.Visible = true;
                checkbox_tag_alert7_datastream.Visible = true;
                textbox_tag_alert7_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert7_font_color.Visible = false;
                combobox_tag_alert7_background_color.Visible = false;
                textbox_tag_alert7_simulation.Visible = false;
                textbox_tag_alert7_description.Visible = false;
                checkbox_tag_alert7_beacon.Visible = false;
                checkbox_tag_alert7_cq.Visible = false;
                checkbox_tag_alert7_broadcast.Visible = false;
                checkbox_tag_alert7_datastream.Visible = false;
                textbox_tag_alert7_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 8 tag handler.
        /// </summary>
        private void textbox_tag_alert8_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert8_text.Text != "")
            {
                combobox_tag_alert8_font_color.Visible = true;
                combobox_tag_alert8_background_color.Visible = true;
                textbox_tag_alert8_simulation.Visible = true;
                textbox_tag_alert8_description.Visible = true;
                checkbox_tag_alert8_beacon.Visible = true;
                checkbox_tag_alert8_cq.Visible = true;
                checkbox_tag_alert8_broadcast.Visible = true;
                checkbox_tag_alert8_datastream.Visible = true;
                textbox_tag_alert8_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert8_font_color.Visible = false;
                combobox_tag_alert8_background_color.Visible = false;
                textbox_tag_alert8_simulation.Visible = false;
                textbox_tag_alert8_description.Visible = false;
                checkbox_tag_alert8_beacon.Visible = false;
                checkbox_tag_alert8_cq.Visible = false;
                checkbox_tag_alert8_broadcast.Visible = false;
                checkbox_tag_alert8_datastream.Visible = false;
                textbox_tag_alert8_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 9 tag handler.
        /// </summary>
        private void textbox_tag_alert9_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert9_text.Text != "")
            {
                combobox_tag_alert9_font_color.Visible = true;
                combobox_tag_alert9_background_color.Visible = true;
                textbox_tag_alert9_simulation.Visible = true;
                textbox_tag_alert9_description.Visible = true;
                checkbox_tag_alert9_beacon.Visible = true;
                checkbox_tag_alert9_cq.Visible = true;
                checkbox_tag_alert9_broadcast.Visible = true;
                checkbox_tag_alert9_datastream.Visible = true;
                textbox_tag_alert9_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert9_font_color.Visible = false;
                combobox_tag_alert9_background_color.Visible = false;
                textbox_tag_alert9_simulation.Visible = false;
                textbox_tag_alert9_description.Visible = false;
                checkbox_tag_alert9_beacon.Visible = false;
                checkbox_tag_alert9_cq.Visible = false;
                checkbox_tag_alert9_broadcast.Visible = false;
                checkbox_tag_alert9_datastream.Visible = false;
                textbox_tag_alert9_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 10 tag handler.
        /// </summary>
        private void textbox_tag_alert10_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert10_text.Text != "")
            {
                combobox_tag_alert10_font_color.Visible = true;
                combobox_tag_alert10_background_color.Visible = true;
                textbox_tag_alert10_simulation.Visible = true;
                textbox_tag_alert10_description.Visible = true;
                checkbox_tag_alert10_beacon.Visible = true;
                checkbox_tag_alert10_cq.Visible = true;
                checkbox_tag_alert10_broadcast.Visible = true;
                checkbox_tag_alert10_datastream.Visible = true;
                textbox_tag_alert10_email_notification.Visible = true;
            }
            else
            {
                combobox_tag_alert10_font_color.Visible = false;
                combobox_tag_alert10_background_color.Visible = false;
                textbox_tag_alert10_simulation.Visible = false;
                textbox_tag_alert10_description.Visible = false;
                checkbox_tag_alert10_beacon.Visible = false;
                checkbox_tag_alert10_cq.Visible = false;
                checkbox_tag_alert10_broadcast.Visible = false;
                checkbox_tag_alert10_datastream.Visible = false;
                textbox_tag_alert10_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Alert 11 tag handler, the last one here, following the same rule as alerts 1 to 10.
        /// </summary>
        private void textbox_tag_alert11_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert11_text.Text != "")
            {
                combobox_tag_alert11_font_color.Visible = true;
                combobox_tag_alert11_background_color.Visible = true;
                textbox_tag_alert11_simulation.Visible = true;
                textbox_tag_alert11_description.Visible = true;
                checkbox_tag_alert11_beacon.Visible = true;
                checkbox_tag_alert11_cq.Visible = true;
                checkbox_tag_alert11_broadcast.Visible = true;
                checkbox_tag_alert11_datastream.Visible = true;
                textbox_tag_alert11_email_notification.Visible = true;
            }
            else
            {
                // Hides the alert 11 group when the tag becomes empty; none of the hidden
                // controls' values are reset.
                combobox_tag_alert11_font_color.Visible = false;
                combobox_tag_alert11_background_color.Visible = false;
                textbox_tag_alert11_simulation.Visible = false;
                textbox_tag_alert11_description.Visible = false;
                checkbox_tag_alert11_beacon.Visible = false;
                checkbox_tag_alert11_cq.Visible = false;
                checkbox_tag_alert11_broadcast.Visible = false;
                checkbox_tag_alert11_datastream.Visible = false;
                textbox_tag_alert11_email_notification.Visible = false;
            }
        }

    }
}
