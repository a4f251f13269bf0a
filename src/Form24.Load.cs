/*
 * Fills the alert-tags settings dialog when it loads, styling it, localizing it and copying up to
 * twenty saved tag definitions into a fixed grid of twenty rows. Each row has a label, tag text
 * box, font and background color combo boxes, a simulation text box, a description box, four
 * message-type check boxes and an email-notification box. The handler themes the controls from the
 * shared colors on VarAC, selects White on Red as default colors, and overwrites label text from
 * the language file when one is configured. It then reads the alert tags file line by line, giving
 * the Nth line to row N, and logs and skips lines that fail to parse. It finishes by disabling the
 * email boxes when neither email-gateway flag is set, clearing the dialog result and applying the
 * screen-scale adjustment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form24 : Form
    {
        /// <summary>
        /// Runs once when the form loads, in a fixed order: theme, default colors, localization,
        /// saved tag values, email gateway state, dialog result, scaling. The order matters. The
        /// White/Red defaults must be set before the file is read so that the file can overwrite
        /// them, and scaling runs last so it sees every text and color already set. Any exception
        /// outside the per-line try block, such as a missing alert tags file, leaves this handler
        /// early and skips all steps after it.
        /// </summary>
        private void Form24_Load(object sender, EventArgs e)
        {
            // icon when minimized
            if (VarAC.software_id == 2)
            {
                this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }           

            // tooltip
            tp_email_notification.ShowAlways = true;
            // AutoPopDelay is in milliseconds, so the tooltip stays visible for 20 seconds, long
            // enough to read a longer explanation before it hides.
            tp_email_notification.AutoPopDelay = 20000;

            // colors
            
            BackColor = VarAC.color_background;
            label_tag_text.ForeColor = VarAC.color_foreground;
            label_font_color.ForeColor = VarAC.color_foreground;
            label_background_color.ForeColor = VarAC.color_foreground;
            label_simulation.ForeColor = VarAC.color_foreground;
            label_description.ForeColor = VarAC.color_foreground;
            label_beacon.ForeColor = VarAC.color_foreground;
            label_cq.ForeColor = VarAC.color_foreground;
            label_broadcast.ForeColor = VarAC.color_foreground;
            label_data_stream.ForeColor = VarAC.color_foreground;
            // These ten header labels sit above the twenty rows and share one theme. Their text
            // may be replaced later from the language file, but their colors are fixed here.
            label_email_notification.ForeColor = VarAC.color_foreground;

            // Row1
            label_alert_tag1.ForeColor = VarAC.color_foreground;
            // The tag text box holds the word the alert looks for. Its colors here are the theme
            // colors, not the tag's chosen alert colors, which live only in the two combo boxes of
            // the row.
            textbox_tag_alert1_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert1_text.BackColor = VarAC.color_background;

            // Coloring a combo box only changes how its entries are drawn. The entry that is
            // actually selected is set further down, first to the White default and then from the
            // file.
            combobox_tag_alert1_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert1_font_color.BackColor = VarAC.color_background;

            // The background-color combo box uses the same theme colors as the font combo box. Its
            // chosen entry describes the tag's highlight background, not this control's own look.
            combobox_tag_alert1_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert1_background_color.BackColor = VarAC.color_background;

            // The description is free text from the second field of a saved line. It is themed
            // like the tag text box.
            textbox_tag_alert1_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert1_description.BackColor = VarAC.color_background;

            // The four check boxes in a row map, in order, to the beacon, CQ, broadcast and
            // data-stream flags parsed from the fifth field of a saved line.
            checkbox_tag_alert1_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert1_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert1_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert1_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert1_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert1_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert1_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert1_datastream.BackColor = VarAC.color_background;

            // The email-notification box is themed even when it is disabled further down. A
            // disabled box still keeps the text loaded from the file.
            textbox_tag_alert1_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert1_email_notification.BackColor = VarAC.color_background;

            // Row2
            label_alert_tag2.ForeColor = VarAC.color_foreground;
            // The per-row simulation text boxes are not themed in any of these blocks. Only their
            // text is set, from the language file, so their colors stay as they already were.
            textbox_tag_alert2_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert2_text.BackColor = VarAC.color_background;

            combobox_tag_alert2_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert2_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert2_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert2_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert2_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert2_description.BackColor = VarAC.color_background;

            checkbox_tag_alert2_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert2_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert2_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert2_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert2_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert2_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert2_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert2_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert2_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert2_email_notification.BackColor = VarAC.color_background;

            // Row3
            label_alert_tag3.ForeColor = VarAC.color_foreground;
            textbox_tag_alert3_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert3_text.BackColor = VarAC.color_background;

            combobox_tag_alert3_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert3_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert3_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert3_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert3_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert3_description.BackColor = VarAC.color_background;

            checkbox_tag_alert3_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert3_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert3_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert3_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert3_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert3_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert3_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert3_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert3_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert3_email_notification.BackColor = VarAC.color_background;

            // Row4
            label_alert_tag4.ForeColor = VarAC.color_foreground;
            textbox_tag_alert4_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert4_text.BackColor = VarAC.color_background;

            combobox_tag_alert4_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert4_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert4_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert4_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert4_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert4_description.BackColor = VarAC.color_background;

            checkbox_tag_alert4_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert4_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert4_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert4_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert4_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert4_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert4_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert4_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert4_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert4_email_notification.BackColor = VarAC.color_background;

            // Row5
            label_alert_tag5.ForeColor = VarAC.color_foreground;
            textbox_tag_alert5_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert5_text.BackColor = VarAC.color_background;

            combobox_tag_alert5_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert5_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert5_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert5_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert5_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert5_description.BackColor = VarAC.color_background;

            checkbox_tag_alert5_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert5_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert5_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert5_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert5_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert5_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert5_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert5_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert5_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert5_email_notification.BackColor = VarAC.color_background;

            // Row6
            label_alert_tag6.ForeColor = VarAC.color_foreground;
            textbox_tag_alert6_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert6_text.BackColor = VarAC.color_background;

            combobox_tag_alert6_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert6_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert6_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert6_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert6_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert6_description.BackColor = VarAC.color_background;

            checkbox_tag_alert6_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert6_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert6_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert6_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert6_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert6_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert6_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert6_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert6_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert6_email_notification.BackColor = VarAC.color_background;

            // Row7
            label_alert_tag7.ForeColor = VarAC.color_foreground;
            textbox_tag_alert7_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert7_text.BackColor = VarAC.color_background;

            combobox_tag_alert7_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert7_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert7_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert7_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert7_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert7_description.BackColor = VarAC.color_background;

            checkbox_tag_alert7_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert7_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert7_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert7_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert7_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert7_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert7_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert7_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert7_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert7_email_notification.BackColor = VarAC.color_background;

            // Row8
            label_alert_tag8.ForeColor = VarAC.color_foreground;
            textbox_tag_alert8_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert8_text.BackColor = VarAC.color_background;

            combobox_tag_alert8_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert8_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert8_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert8_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert8_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert8_description.BackColor = VarAC.color_background;

            checkbox_tag_alert8_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert8_beacon.BackColor = VarAC.color_background;

            checkbox_tag_alert8_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert8_cq.BackColor = VarAC.color_background;

            checkbox_tag_alert8_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert8_broadcast.BackColor = VarAC.color_background;

            checkbox_tag_alert8_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert8_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert8_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert8_email_notification.BackColor = VarAC.color_background;

            // Row9
            label_alert_tag9.ForeColor = VarAC.color_foreground;            
            // Row 9 follows the same pattern as every other row. The spacing differences in this
            // block do not change its behavior.
            textbox_tag_alert9_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert9_text.BackColor = VarAC.color_background;

            combobox_tag_alert9_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert9_font_color.BackColor = VarAC.color_background;
            
            combobox_tag_alert9_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert9_background_color.BackColor = VarAC.color_background;
            
            textbox_tag_alert9_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert9_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert9_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert9_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert9_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert9_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert9_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert9_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert9_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert9_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert9_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert9_email_notification.BackColor = VarAC.color_background;

            // Row10
            label_alert_tag10.ForeColor = VarAC.color_foreground;
            textbox_tag_alert10_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert10_text.BackColor = VarAC.color_background;

            combobox_tag_alert10_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert10_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert10_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert10_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert10_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert10_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert10_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert10_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert10_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert10_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert10_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert10_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert10_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert10_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert10_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert10_email_notification.BackColor = VarAC.color_background;

            // Row11
            label_alert_tag11.ForeColor = VarAC.color_foreground;
            textbox_tag_alert11_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert11_text.BackColor = VarAC.color_background;

            combobox_tag_alert11_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert11_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert11_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert11_background_color.BackColor = VarAC.color_background;
            
            textbox_tag_alert11_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert11_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert11_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert11_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert11_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert11_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert11_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert11_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert11_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert11_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert11_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert11_email_notification.BackColor = VarAC.color_background;

            // Row12
            label_alert_tag12.ForeColor = VarAC.color_foreground;
            textbox_tag_alert12_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert12_text.BackColor = VarAC.color_background;
            
            combobox_tag_alert12_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert12_font_color.BackColor = VarAC.color_background;
            
            combobox_tag_alert12_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert12_background_color.BackColor = VarAC.color_background;
            
            textbox_tag_alert12_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert12_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert12_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert12_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert12_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert12_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert12_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert12_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert12_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert12_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert12_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert12_email_notification.BackColor = VarAC.color_background;

            // Row13
            label_alert_tag13.ForeColor = VarAC.color_foreground;
            textbox_tag_alert13_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert13_text.BackColor = VarAC.color_background;

            combobox_tag_alert13_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert13_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert13_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert13_background_color.BackColor = VarAC.color_background;
            
            textbox_tag_alert13_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert13_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert13_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert13_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert13_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert13_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert13_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert13_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert13_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert13_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert13_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert13_email_notification.BackColor = VarAC.color_background;

            // Row14
            label_alert_tag14.ForeColor = VarAC.color_foreground;            
            textbox_tag_alert14_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert14_text.BackColor = VarAC.color_background;

            combobox_tag_alert14_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert14_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert14_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert14_background_color.BackColor = VarAC.color_background;
            
            textbox_tag_alert14_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert14_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert14_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert14_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert14_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert14_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert14_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert14_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert14_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert14_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert14_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert14_email_notification.BackColor = VarAC.color_background;

            // Row15
            label_alert_tag15.ForeColor = VarAC.color_foreground;
            textbox_tag_alert15_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert15_text.BackColor = VarAC.color_background;

            combobox_tag_alert15_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert15_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert15_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert15_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert15_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert15_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert15_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert15_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert15_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert15_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert15_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert15_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert15_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert15_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert15_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert15_email_notification.BackColor = VarAC.color_background;

            // Row16
            label_alert_tag16.ForeColor = VarAC.color_foreground;
            textbox_tag_alert16_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert16_text.BackColor = VarAC.color_background;

            combobox_tag_alert16_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert16_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert16_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert16_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert16_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert16_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert16_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert16_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert16_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert16_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert16_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert16_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert16_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert16_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert16_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert16_email_notification.BackColor = VarAC.color_background;

            // Row17
            label_alert_tag17.ForeColor = VarAC.color_foreground;
            textbox_tag_alert17_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert17_text.BackColor = VarAC.color_background;

            combobox_tag_alert17_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert17_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert17_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert17_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert17_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert17_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert17_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert17_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert17_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert17_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert17_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert17_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert17_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert17_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert17_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert17_email_notification.BackColor = VarAC.color_background;

            // Row18
            label_alert_tag18.ForeColor = VarAC.color_foreground;
            textbox_tag_alert18_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert18_text.BackColor = VarAC.color_background;

            combobox_tag_alert18_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert18_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert18_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert18_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert18_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert18_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert18_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert18_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert18_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert18_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert18_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert18_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert18_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert18_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert18_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert18_email_notification.BackColor = VarAC.color_background;

            // Row19
            label_alert_tag19.ForeColor = VarAC.color_foreground;
            textbox_tag_alert19_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert19_text.BackColor = VarAC.color_background;

            combobox_tag_alert19_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert19_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert19_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert19_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert19_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert19_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert19_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert19_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert19_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert19_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert19_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert19_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert19_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert19_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert19_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert19_email_notification.BackColor = VarAC.color_background;

            // Row20
            label_alert_tag20.ForeColor = VarAC.color_foreground;
            // Row 20 is the last row. The file loader has no case above 20, so the twenty-first
            // and later lines of the alert tags file never reach the screen.
            textbox_tag_alert20_text.ForeColor = VarAC.color_foreground;
            textbox_tag_alert20_text.BackColor = VarAC.color_background;

            combobox_tag_alert20_font_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert20_font_color.BackColor = VarAC.color_background;

            combobox_tag_alert20_background_color.ForeColor = VarAC.color_foreground;
            combobox_tag_alert20_background_color.BackColor = VarAC.color_background;

            textbox_tag_alert20_description.ForeColor = VarAC.color_foreground;
            textbox_tag_alert20_description.BackColor = VarAC.color_background;
            
            checkbox_tag_alert20_beacon.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert20_beacon.BackColor = VarAC.color_background;
            
            checkbox_tag_alert20_cq.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert20_cq.BackColor = VarAC.color_background;
            
            checkbox_tag_alert20_broadcast.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert20_broadcast.BackColor = VarAC.color_background;
            
            checkbox_tag_alert20_datastream.ForeColor = VarAC.color_foreground;
            checkbox_tag_alert20_datastream.BackColor = VarAC.color_background;

            textbox_tag_alert20_email_notification.ForeColor = VarAC.color_foreground;
            textbox_tag_alert20_email_notification.BackColor = VarAC.color_background;

            // Row1
            combobox_tag_alert1_font_color.SelectedIndex = combobox_tag_alert1_font_color.FindString("White");
            // Red is the default background. With White text this gives every row the same
            // starting look, and any row without a matching saved line keeps it.
            combobox_tag_alert1_background_color.SelectedIndex = combobox_tag_alert1_background_color.FindString("Red");

            // Row2
            combobox_tag_alert2_font_color.SelectedIndex = combobox_tag_alert2_font_color.FindString("White");
            combobox_tag_alert2_background_color.SelectedIndex = combobox_tag_alert2_background_color.FindString("Red");

            // Row3
            combobox_tag_alert3_font_color.SelectedIndex = combobox_tag_alert3_font_color.FindString("White");
            combobox_tag_alert3_background_color.SelectedIndex = combobox_tag_alert3_background_color.FindString("Red");

            // Row4
            combobox_tag_alert4_font_color.SelectedIndex = combobox_tag_alert4_font_color.FindString("White");
            combobox_tag_alert4_background_color.SelectedIndex = combobox_tag_alert4_background_color.FindString("Red");

            // Row5
            combobox_tag_alert5_font_color.SelectedIndex = combobox_tag_alert5_font_color.FindString("White");
            combobox_tag_alert5_background_color.SelectedIndex = combobox_tag_alert5_background_color.FindString("Red");

            // Row6
            combobox_tag_alert6_font_color.SelectedIndex = combobox_tag_alert6_font_color.FindString("White");
            combobox_tag_alert6_background_color.SelectedIndex = combobox_tag_alert6_background_color.FindString("Red");

            // Row7
            combobox_tag_alert7_font_color.SelectedIndex = combobox_tag_alert7_font_color.FindString("White");
            combobox_tag_alert7_background_color.SelectedIndex = combobox_tag_alert7_background_color.FindString("Red");

            // Row8
            combobox_tag_alert8_font_color.SelectedIndex = combobox_tag_alert8_font_color.FindString("White");
            combobox_tag_alert8_background_color.SelectedIndex = combobox_tag_alert8_background_color.FindString("Red");

            // Row9
            combobox_tag_alert9_font_color.SelectedIndex = combobox_tag_alert9_font_color.FindString("White");
            combobox_tag_alert9_background_color.SelectedIndex = combobox_tag_alert9_background_color.FindString("Red");

            // Row10
            combobox_tag_alert10_font_color.SelectedIndex = combobox_tag_alert10_font_color.FindString("White");
            combobox_tag_alert10_background_color.SelectedIndex = combobox_tag_alert10_background_color.FindString("Red");

            // Row11
            combobox_tag_alert11_font_color.SelectedIndex = combobox_tag_alert11_font_color.FindString("White");
            combobox_tag_alert11_background_color.SelectedIndex = combobox_tag_alert11_background_color.FindString("Red");

            // Row12
            combobox_tag_alert12_font_color.SelectedIndex = combobox_tag_alert12_font_color.FindString("White");
            combobox_tag_alert12_background_color.SelectedIndex = combobox_tag_alert12_background_color.FindString("Red");

            // Row13
            combobox_tag_alert13_font_color.SelectedIndex = combobox_tag_alert13_font_color.FindString("White");
            combobox_tag_alert13_background_color.SelectedIndex = combobox_tag_alert13_background_color.FindString("Red");

            // Row14
            combobox_tag_alert14_font_color.SelectedIndex = combobox_tag_alert14_font_color.FindString("White");
            combobox_tag_alert14_background_color.SelectedIndex = combobox_tag_alert14_background_color.FindString("Red");

            // Row15
            combobox_tag_alert15_font_color.SelectedIndex = combobox_tag_alert15_font_color.FindString("White");
            combobox_tag_alert15_background_color.SelectedIndex = combobox_tag_alert15_background_color.FindString("Red");

            // Row16
            combobox_tag_alert16_font_color.SelectedIndex = combobox_tag_alert16_font_color.FindString("White");
            combobox_tag_alert16_background_color.SelectedIndex = combobox_tag_alert16_background_color.FindString("Red");

            // Row17
            combobox_tag_alert17_font_color.SelectedIndex = combobox_tag_alert17_font_color.FindString("White");
            combobox_tag_alert17_background_color.SelectedIndex = combobox_tag_alert17_background_color.FindString("Red");

            // Row18
            combobox_tag_alert18_font_color.SelectedIndex = combobox_tag_alert18_font_color.FindString("White");
            combobox_tag_alert18_background_color.SelectedIndex = combobox_tag_alert18_background_color.FindString("Red");

            // Row19
            combobox_tag_alert19_font_color.SelectedIndex = combobox_tag_alert19_font_color.FindString("White");
            combobox_tag_alert19_background_color.SelectedIndex = combobox_tag_alert19_background_color.FindString("Red");

            // Row20
            combobox_tag_alert20_font_color.SelectedIndex = combobox_tag_alert20_font_color.FindString("White");
            // After this block all forty color combo boxes have the default. The file pass below
            // replaces the default only for rows whose line in the file parses far enough to reach
            // the switch.
            combobox_tag_alert20_background_color.SelectedIndex = combobox_tag_alert20_background_color.FindString("Red");

            // Language support
            if (VarAC.ui_language_from_file)
            {
                // One IniFile instance is built from the configured path and passed to every
                // lookup below, so all strings come from the same file.
                IniFile ini = new IniFile(VarAC.ui_language_file_path);
                // sThisValue is reused for every lookup. Each lookup overwrites it before it is
                // tested, so a value never carries over from one key to the next.
                String sThisValue = "";
                // Every key is this prefix followed by a name, for example the prefix plus
                // "label_cq". The prefix keeps this form's strings apart from other forms' strings
                // in the same language file.
                String sKeyPrefix = "alert_tags_";

                // Each text is read from the localization file with key = sKeyPrefix + control name

                // form title
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "form_title");
                // Each lookup follows one rule: an empty result means "keep the current text", so
                // a language file missing a key falls back to the designer text instead of
                // blanking the control.
                if (sThisValue != "") { this.Text = sThisValue; }

                // form direction
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "direction");
                // The direction string is stored in the form's direction field only when the file
                // supplies one. A missing key leaves the field as it was.
                if (sThisValue != "") { direction = sThisValue; }
                // The test uses the field, not the value just read, so a direction of "rtl"
                // already held by the field also takes effect. The match is exact and
                // case-sensitive, so "RTL" does not switch direction. Only this one label is
                // turned right-to-left.
                if (direction == "rtl") { label_what_are_alert_tags.RightToLeft = RightToLeft.Yes; }

                // text for the "what are alert tags" message box
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_about_tag_alerts");
                // This body text is not shown here. It is kept in a form field, so it only matters
                // to code that later reads messagebox_what_are_alert_tags_details.
                if (sThisValue != "") { messagebox_what_are_alert_tags_details = sThisValue; }

                // label_what_are_alert_tags and label_about_tag_alerts
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_about_tag_alerts_header");
                // One value feeds both the visible label and the stored message-box header, so the
                // link on the form and the title of its message always match.
                if (sThisValue != "") { label_what_are_alert_tags.Text = sThisValue; messagebox_what_are_alert_tags_header = sThisValue; }

                // input controls
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_tag_text");
                // The column headers that follow are looked up one key each. Their key names are
                // the control names, which keeps the language file in step with the form.
                if (sThisValue != "") { label_tag_text.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_font_color");
                if (sThisValue != "") { label_font_color.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_background_color");
                if (sThisValue != "") { label_background_color.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_simulation");
                if (sThisValue != "") { label_simulation.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_description");
                if (sThisValue != "") { label_description.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_beacon");
                if (sThisValue != "") { label_beacon.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_cq");
                if (sThisValue != "") { label_cq.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_broadcast");
                if (sThisValue != "") { label_broadcast.Text = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_data_stream");
                if (sThisValue != "") { label_data_stream.Text = sThisValue; }

                // The save button's text can also be translated. Only its Text changes here, and
                // any handler wired to it is unaffected.
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "button_save_and_close");
                if (sThisValue != "") { button_save_and_close.Text = sThisValue; }

                // What is Email Notification? - header and text
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_email_notification");
                // The email column header, like the other headers, keeps its designer text if the
                // key is missing or empty.
                if (sThisValue != "") { label_email_notification.Text = sThisValue; }

                // As with the alert-tags message, the email-notification header and details go
                // into form fields, not controls, so they only matter to code that reads those
                // fields.
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "messagebox_what_is_email_notification_header");
                if (sThisValue != "") { messagebox_what_is_email_notification_header = sThisValue; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "messagebox_what_is_email_notification_details");
                if (sThisValue != "") { messagebox_what_is_email_notification_details = sThisValue; }

                // Tag #, use same text for each
                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "label_alert_tag");
                // One translated word labels all twenty rows, with " #" and the row number added.
                // For example, a value of "Tag" yields "Tag #1" through "Tag #20". If the key is
                // empty, every row keeps its designer label.
                if (sThisValue != "") { label_alert_tag1.Text = sThisValue + " #1"; label_alert_tag2.Text = sThisValue + " #2"; label_alert_tag3.Text = sThisValue + " #3"; label_alert_tag4.Text = sThisValue + " #4"; label_alert_tag5.Text = sThisValue + " #5"; label_alert_tag6.Text = sThisValue + " #6"; label_alert_tag7.Text = sThisValue + " #7"; label_alert_tag8.Text = sThisValue + " #8"; label_alert_tag9.Text = sThisValue + " #9"; label_alert_tag10.Text = sThisValue + " #10"; label_alert_tag11.Text = sThisValue + " #11"; label_alert_tag12.Text = sThisValue + " #12"; label_alert_tag13.Text = sThisValue + " #13"; label_alert_tag14.Text = sThisValue + " #14"; label_alert_tag15.Text = sThisValue + " #15"; label_alert_tag16.Text = sThisValue + " #16"; label_alert_tag17.Text = sThisValue + " #17"; label_alert_tag18.Text = sThisValue + " #18"; label_alert_tag19.Text = sThisValue + " #19"; label_alert_tag20.Text = sThisValue + " #20"; }

                sThisValue = VarAC.get_localization_text(ini, sKeyPrefix + "textbox_tag_alert_simulation");
                // The same simulation text goes into all twenty simulation boxes. This is the only
                // place in the handler that sets their content.
                if (sThisValue != "") { textbox_tag_alert1_simulation.Text = sThisValue; textbox_tag_alert2_simulation.Text = sThisValue; textbox_tag_alert3_simulation.Text = sThisValue; textbox_tag_alert4_simulation.Text = sThisValue; textbox_tag_alert5_simulation.Text = sThisValue;
                        textbox_tag_alert6_simulation.Text = sThisValue; textbox_tag_alert7_simulation.Text = sThisValue; textbox_tag_alert8_simulation.Text = sThisValue; textbox_tag_alert9_simulation.Text = sThisValue; textbox_tag_alert10_simulation.Text = sThisValue;
                        textbox_tag_alert11_simulation.Text = sThisValue; textbox_tag_alert12_simulation.Text = sThisValue; textbox_tag_alert13_simulation.Text = sThisValue; textbox_tag_alert14_simulation.Text = sThisValue; textbox_tag_alert15_simulation.Text = sThisValue;
                        textbox_tag_alert16_simulation.Text = sThisValue; textbox_tag_alert17_simulation.Text = sThisValue; textbox_tag_alert18_simulation.Text = sThisValue; textbox_tag_alert19_simulation.Text = sThisValue; textbox_tag_alert20_simulation.Text = sThisValue;
                    }
            }

            // Read the alert tags file and populate the form
            int nLineCount = 0;
            // File.ReadLines reads lazily, one line at a time, so the file is read as the loop
            // runs and closed when it ends. It throws if the file does not exist, and because that
            // call is outside the per-line try block, the exception leaves the handler before the
            // email-gateway and scaling steps.
            foreach (string sThisLine in File.ReadLines(VarAC.alert_tags_file_name))
            {
                // The counter advances before parsing. A bad third line still uses up row 3, which
                // then keeps its defaults, and the fourth line still goes to row 4. Rows therefore
                // always match line positions.
                nLineCount++;
                // This try block covers one line, so a malformed line is logged and skipped
                // without stopping the loop for the lines after it.
                try
                {
                    // Fields are split on commas, so no field can itself contain a comma. A saved
                    // line looks like Name,Description,White,Red,1|0|1|1,one|two. A blank line
                    // splits into a single empty field and fails at the description index.
                    string[] sLines = sThisLine.Split(',');
                    // The first four fields are required. A line with fewer than four fields
                    // throws IndexOutOfRangeException on one of these reads, is caught below, and
                    // leaves its row untouched. Any fields after the sixth are ignored.
                    String sTagName = sLines[0]; // Tag
                    String sDescription = sLines[1]; // Description
                    // The color fields hold color names that are matched against the combo box
                    // entries. They are not parsed as colors.
                    String sTagFontColor = sLines[2]; // FontColor
                    String sTagBackgroundColor = sLines[3]; // BackgroundColor
                    // All four flags start true, so a line with no fifth field, or one that cannot
                    // be parsed, enables every message type for that row.
                    bool bBeacon = true;
                    bool bCQ = true;
                    bool bBroadcast = true;
                    bool bDataStream = true;
                    try
                    {
                        // The fifth field packs the four flags with "|" because commas already
                        // separate the fields.
                        string[] sChkValues = sLines[4].Split('|'); // beacon|cq|broadcast|datastream
                        // Each flag is parsed as an integer and then turned into a boolean, where
                        // 0 is false and any other number is true. For "1|0|1|1", beacon,
                        // broadcast and data stream are true and CQ is false. The flags are
                        // assigned in order, so "1|0" sets beacon true and CQ false, then fails on
                        // the third index and leaves broadcast and data stream true. Text such as
                        // "yes" fails on the first flag and leaves all four true.
                        bBeacon = Convert.ToBoolean(Convert.ToInt32(sChkValues[0]));
                        bCQ = Convert.ToBoolean(Convert.ToInt32(sChkValues[1]));
                        bBroadcast = Convert.ToBoolean(Convert.ToInt32(sChkValues[2]));
                        bDataStream = Convert.ToBoolean(Convert.ToInt32(sChkValues[3]));
                    }
                    catch { } // it's ok if this value is missing. default should be true.
                    // The email field defaults to an empty string, so a line with only five fields
                    // shows an empty email box instead of failing.
                    String sEmailNotification = ""; // Email Notification Trigger
                    // The sixth field is read under its own guard. Its absence throws only inside
                    // this small try block and does not cause the whole line to be dropped.
                    try { sEmailNotification = sLines[5]; } catch (Exception) { } // this value is optional

                    // The switch sends the parsed values to the row whose number equals the line's
                    // position. A count above 20 matches no case, so those lines are parsed and
                    // then discarded.
                    switch (nLineCount)
                    {
                        // Every case assigns the same nine values to its own row's controls. Only
                        // the number in the control names differs between cases.
                        case 1:
                            textbox_tag_alert1_text.Text = sTagName;
                            // This FindString lookup replaces the White default. If the saved name
                            // matches no entry, the result is -1 and the row ends up with no font
                            // color selected, not White.
                            combobox_tag_alert1_font_color.SelectedIndex = combobox_tag_alert1_font_color.FindString(sTagFontColor);
                            // The saved background name is matched the same way, by
                            // case-insensitive prefix, so a stored value of "red" still selects
                            // the "Red" entry.
                            combobox_tag_alert1_background_color.SelectedIndex = combobox_tag_alert1_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert1_description.Text = sDescription;
                            // The four check boxes take the parsed flags directly, true from any
                            // nonzero digit and false from 0.
                            checkbox_tag_alert1_beacon.Checked = bBeacon;
                            checkbox_tag_alert1_cq.Checked = bCQ;
                            checkbox_tag_alert1_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert1_datastream.Checked = bDataStream;
                            // Pipes in the stored email field become commas for display. For
                            // example, one|two is shown as one,two. This reverses the file's use
                            // of "|" inside a comma-separated line.
                            textbox_tag_alert1_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        // Case 2 onward repeat case 1 for later lines. A blank second line still
                        // uses up case 2, because the counter had already advanced before the
                        // parse failed.
                        case 2:
                            textbox_tag_alert2_text.Text = sTagName;
                            combobox_tag_alert2_font_color.SelectedIndex = combobox_tag_alert2_font_color.FindString(sTagFontColor);
                            combobox_tag_alert2_background_color.SelectedIndex = combobox_tag_alert2_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert2_description.Text = sDescription;
                            checkbox_tag_alert2_beacon.Checked = bBeacon;
                            checkbox_tag_alert2_cq.Checked = bCQ;
                            checkbox_tag_alert2_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert2_datastream.Checked = bDataStream;
                            textbox_tag_alert2_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 3:
                            textbox_tag_alert3_text.Text = sTagName;
                            combobox_tag_alert3_font_color.SelectedIndex = combobox_tag_alert3_font_color.FindString(sTagFontColor);
                            combobox_tag_alert3_background_color.SelectedIndex = combobox_tag_alert3_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert3_description.Text = sDescription;
                            checkbox_tag_alert3_beacon.Checked = bBeacon;
                            checkbox_tag_alert3_cq.Checked = bCQ;
                            checkbox_tag_alert3_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert3_datastream.Checked = bDataStream;
                            textbox_tag_alert3_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 4:
                            textbox_tag_alert4_text.Text = sTagName;
                            combobox_tag_alert4_font_color.SelectedIndex = combobox_tag_alert4_font_color.FindString(sTagFontColor);
                            combobox_tag_alert4_background_color.SelectedIndex = combobox_tag_alert4_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert4_description.Text = sDescription;
                            checkbox_tag_alert4_beacon.Checked = bBeacon;
                            checkbox_tag_alert4_cq.Checked = bCQ;
                            checkbox_tag_alert4_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert4_datastream.Checked = bDataStream;
                            textbox_tag_alert4_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 5:
                            textbox_tag_alert5_text.Text = sTagName;
                            combobox_tag_alert5_font_color.SelectedIndex = combobox_tag_alert5_font_color.FindString(sTagFontColor);
                            combobox_tag_alert5_background_color.SelectedIndex = combobox_tag_alert5_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert5_description.Text = sDescription;
                            checkbox_tag_alert5_beacon.Checked = bBeacon;
                            checkbox_tag_alert5_cq.Checked = bCQ;
                            checkbox_tag_alert5_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert5_datastream.Checked = bDataStream;
                            textbox_tag_alert5_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 6:
                            textbox_tag_alert6_text.Text = sTagName;
                            combobox_tag_alert6_font_color.SelectedIndex = combobox_tag_alert6_font_color.FindString(sTagFontColor);
                            combobox_tag_alert6_background_color.SelectedIndex = combobox_tag_alert6_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert6_description.Text = sDescription;
                            checkbox_tag_alert6_beacon.Checked = bBeacon;
                            checkbox_tag_alert6_cq.Checked = bCQ;
                            checkbox_tag_alert6_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert6_datastream.Checked = bDataStream;
                            textbox_tag_alert6_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 7:
                            textbox_tag_alert7_text.Text = sTagName;
                            combobox_tag_alert7_font_color.SelectedIndex = combobox_tag_alert7_font_color.FindString(sTagFontColor);
                            combobox_tag_alert7_background_color.SelectedIndex = combobox_tag_alert7_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert7_description.Text = sDescription;
                            checkbox_tag_alert7_beacon.Checked = bBeacon;
                            checkbox_tag_alert7_cq.Checked = bCQ;
                            checkbox_tag_alert7_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert7_datastream.Checked = bDataStream;
                            textbox_tag_alert7_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 8:
                            textbox_tag_alert8_text.Text = sTagName;
                            combobox_tag_alert8_font_color.SelectedIndex = combobox_tag_alert8_font_color.FindString(sTagFontColor);
                            combobox_tag_alert8_background_color.SelectedIndex = combobox_tag_alert8_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert8_description.Text = sDescription;
                            checkbox_tag_alert8_beacon.Checked = bBeacon;
                            checkbox_tag_alert8_cq.Checked = bCQ;
                            checkbox_tag_alert8_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert8_datastream.Checked = bDataStream;
                            textbox_tag_alert8_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 9:
                            textbox_tag_alert9_text.Text = sTagName;
                            combobox_tag_alert9_font_color.SelectedIndex = combobox_tag_alert9_font_color.FindString(sTagFontColor);
                            combobox_tag_alert9_background_color.SelectedIndex = combobox_tag_alert9_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert9_description.Text = sDescription;
                            checkbox_tag_alert9_beacon.Checked = bBeacon;
                            checkbox_tag_alert9_cq.Checked = bCQ;
                            checkbox_tag_alert9_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert9_datastream.Checked = bDataStream;
                            textbox_tag_alert9_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 10:
                            textbox_tag_alert10_text.Text = sTagName;
                            combobox_tag_alert10_font_color.SelectedIndex = combobox_tag_alert10_font_color.FindString(sTagFontColor);
                            combobox_tag_alert10_background_color.SelectedIndex = combobox_tag_alert10_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert10_description.Text = sDescription;
                            checkbox_tag_alert10_beacon.Checked = bBeacon;
                            checkbox_tag_alert10_cq.Checked = bCQ;
                            checkbox_tag_alert10_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert10_datastream.Checked = bDataStream;
                            textbox_tag_alert10_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 11:
                            textbox_tag_alert11_text.Text = sTagName;
                            combobox_tag_alert11_font_color.SelectedIndex = combobox_tag_alert11_font_color.FindString(sTagFontColor);
                            combobox_tag_alert11_background_color.SelectedIndex = combobox_tag_alert11_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert11_description.Text = sDescription;
                            checkbox_tag_alert11_beacon.Checked = bBeacon;
                            checkbox_tag_alert11_cq.Checked = bCQ;
                            checkbox_tag_alert11_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert11_datastream.Checked = bDataStream;
                            textbox_tag_alert11_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 12:
                            textbox_tag_alert12_text.Text = sTagName;
                            combobox_tag_alert12_font_color.SelectedIndex = combobox_tag_alert12_font_color.FindString(sTagFontColor);
                            combobox_tag_alert12_background_color.SelectedIndex = combobox_tag_alert12_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert12_description.Text = sDescription;
                            checkbox_tag_alert12_beacon.Checked = bBeacon;
                            checkbox_tag_alert12_cq.Checked = bCQ;
                            checkbox_tag_alert12_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert12_datastream.Checked = bDataStream;
                            textbox_tag_alert12_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 13:
                            textbox_tag_alert13_text.Text = sTagName;
                            combobox_tag_alert13_font_color.SelectedIndex = combobox_tag_alert13_font_color.FindString(sTagFontColor);
                            combobox_tag_alert13_background_color.SelectedIndex = combobox_tag_alert13_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert13_description.Text = sDescription;
                            checkbox_tag_alert13_beacon.Checked = bBeacon;
                            checkbox_tag_alert13_cq.Checked = bCQ;
                            checkbox_tag_alert13_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert13_datastream.Checked = bDataStream;
                            textbox_tag_alert13_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 14:
                            textbox_tag_alert14_text.Text = sTagName;
                            combobox_tag_alert14_font_color.SelectedIndex = combobox_tag_alert14_font_color.FindString(sTagFontColor);
                            combobox_tag_alert14_background_color.SelectedIndex = combobox_tag_alert14_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert14_description.Text = sDescription;
                            checkbox_tag_alert14_beacon.Checked = bBeacon;
                            checkbox_tag_alert14_cq.Checked = bCQ;
                            checkbox_tag_alert14_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert14_datastream.Checked = bDataStream;
                            textbox_tag_alert14_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 15:
                            textbox_tag_alert15_text.Text = sTagName;
                            combobox_tag_alert15_font_color.SelectedIndex = combobox_tag_alert15_font_color.FindString(sTagFontColor);
                            combobox_tag_alert15_background_color.SelectedIndex = combobox_tag_alert15_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert15_description.Text = sDescription;
                            checkbox_tag_alert15_beacon.Checked = bBeacon;
                            checkbox_tag_alert15_cq.Checked = bCQ;
                            checkbox_tag_alert15_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert15_datastream.Checked = bDataStream;
                            textbox_tag_alert15_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 16:
                            textbox_tag_alert16_text.Text = sTagName;
                            combobox_tag_alert16_font_color.SelectedIndex = combobox_tag_alert16_font_color.FindString(sTagFontColor);
                            combobox_tag_alert16_background_color.SelectedIndex = combobox_tag_alert16_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert16_description.Text = sDescription;
                            checkbox_tag_alert16_beacon.Checked = bBeacon;
                            checkbox_tag_alert16_cq.Checked = bCQ;
                            checkbox_tag_alert16_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert16_datastream.Checked = bDataStream;
                            textbox_tag_alert16_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 17:
                            textbox_tag_alert17_text.Text = sTagName;
                            combobox_tag_alert17_font_color.SelectedIndex = combobox_tag_alert17_font_color.FindString(sTagFontColor);
                            combobox_tag_alert17_background_color.SelectedIndex = combobox_tag_alert17_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert17_description.Text = sDescription;
                            checkbox_tag_alert17_beacon.Checked = bBeacon;
                            checkbox_tag_alert17_cq.Checked = bCQ;
                            checkbox_tag_alert17_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert17_datastream.Checked = bDataStream;
                            textbox_tag_alert17_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 18:
                            textbox_tag_alert18_text.Text = sTagName;
                            combobox_tag_alert18_font_color.SelectedIndex = combobox_tag_alert18_font_color.FindString(sTagFontColor);
                            combobox_tag_alert18_background_color.SelectedIndex = combobox_tag_alert18_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert18_description.Text = sDescription;
                            checkbox_tag_alert18_beacon.Checked = bBeacon;
                            checkbox_tag_alert18_cq.Checked = bCQ;
                            checkbox_tag_alert18_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert18_datastream.Checked = bDataStream;
                            textbox_tag_alert18_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        case 19:
                            textbox_tag_alert19_text.Text = sTagName;
                            combobox_tag_alert19_font_color.SelectedIndex = combobox_tag_alert19_font_color.FindString(sTagFontColor);
                            combobox_tag_alert19_background_color.SelectedIndex = combobox_tag_alert19_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert19_description.Text = sDescription;
                            checkbox_tag_alert19_beacon.Checked = bBeacon;
                            checkbox_tag_alert19_cq.Checked = bCQ;
                            checkbox_tag_alert19_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert19_datastream.Checked = bDataStream;
                            textbox_tag_alert19_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                        // Case 20 is the last one. Lines after the twentieth are still read and
                        // split, and any of them that are malformed are still logged, but none
                        // changes the form.
                        case 20:
                            textbox_tag_alert20_text.Text = sTagName;
                            combobox_tag_alert20_font_color.SelectedIndex = combobox_tag_alert20_font_color.FindString(sTagFontColor);
                            combobox_tag_alert20_background_color.SelectedIndex = combobox_tag_alert20_background_color.FindString(sTagBackgroundColor);
                            textbox_tag_alert20_description.Text = sDescription;
                            checkbox_tag_alert20_beacon.Checked = bBeacon;
                            checkbox_tag_alert20_cq.Checked = bCQ;
                            checkbox_tag_alert20_broadcast.Checked = bBroadcast;
                            checkbox_tag_alert20_datastream.Checked = bDataStream;
                            textbox_tag_alert20_email_notification.Text = sEmailNotification.Replace("|", ",");
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The log entry records the file name, the raw line, the exception message and
                    // the stack trace, so a dropped line can be found in the file. Its row keeps
                    // whatever the earlier steps gave it.
                    VarAC.write_log("ERROR loading alert_tag in file " + VarAC.alert_tags_file_name + ": " + sThisLine + " : " + ex.Message + Environment.NewLine + ex.StackTrace);
                } // Just drop any invalid lines
            } // foreach (string sThisLine in System.IO.File.ReadLines(VarAC.alert_tags_file_name))

            // Email Gateway
            if (!VarAC.feature_email_gateway && !VarAC.email_gateway_enabled)
            {                
                    // The email boxes are disabled only when both gateway flags are false. If
                    // either is true, all twenty stay editable. Text loaded from the file stays
                    // visible in the disabled boxes, because this step runs after loading.
                    textbox_tag_alert1_email_notification.Enabled = false;
                    textbox_tag_alert2_email_notification.Enabled = false;
                    textbox_tag_alert3_email_notification.Enabled = false;
                    textbox_tag_alert4_email_notification.Enabled = false;
                    textbox_tag_alert5_email_notification.Enabled = false;
                    textbox_tag_alert6_email_notification.Enabled = false;
                    textbox_tag_alert7_email_notification.Enabled = false;
                    textbox_tag_alert8_email_notification.Enabled = false;
                    textbox_tag_alert9_email_notification.Enabled = false;
                    textbox_tag_alert10_email_notification.Enabled = false;
                    textbox_tag_alert11_email_notification.Enabled = false;
                    textbox_tag_alert12_email_notification.Enabled = false;
                    textbox_tag_alert13_email_notification.Enabled = false;
                    textbox_tag_alert14_email_notification.Enabled = false;
                    textbox_tag_alert15_email_notification.Enabled = false;
                    textbox_tag_alert16_email_notification.Enabled = false;
                    textbox_tag_alert17_email_notification.Enabled = false;
                    textbox_tag_alert18_email_notification.Enabled = false;
                    textbox_tag_alert19_email_notification.Enabled = false;
                    textbox_tag_alert20_email_notification.Enabled = false;
            }

            // The form starts with DialogResult None. Assigning any other value while the form is
            // shown modally would close it. After this, the handler applies the high-DPI and
            // screen-scale adjustment to the form and the save button, last, once all text and
            // colors are final.
            DialogResult = System.Windows.Forms.DialogResult.None;

            // Support for high dpi, 4K, and 150% screen scale
            ui_uplift.apply(this, button_save_and_close);
        } //private void Form24_Load(object sender, EventArgs e)

    }
}
