/*
 * Settings-form handlers keep tag-alert rows 12 to 20, the email-notification tooltips and two
 * help messages in step with what the user types or clicks. Each row handler reads its own row's
 * text box and sets the Visible flag of the nine other controls in that row: all shown while the
 * text is non-empty, all hidden once it is cleared. Each email handler copies its text box's
 * current text into one shared ToolTip, so a long entry can be read in full on hover. The two help
 * handlers read a header and a body from form fields and pick RTL message-box options from the
 * `direction` field. Dispose releases the `components` container and then the base form.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form24 : Form
    {
        // TAG ALERTS - SHOW THE LINE'S CONTROLS ONLY WHILE ITS TEXT IS NOT BLANK
        private void textbox_tag_alert12_text_TextChanged(object sender, EventArgs e)
        {
            // The test is an exact comparison with the empty string, so text made only of spaces
            // still counts as filled and keeps the row's controls visible. Typing the first
            // character shows the controls, and deleting the last one hides them again. Only
            // Visible changes in either branch: colours, check states and text already entered
            // stay as they were while hidden and reappear unchanged.
            if (textbox_tag_alert12_text.Text != "")
            {
                // The row's own text box is not in this list, so it stays visible and the user can
                // always type into an empty row. The same nine controls must be listed in both
                // branches, or one of them would be left shown or hidden by itself.
                combobox_tag_alert12_font_color.Visible = true;
                combobox_tag_alert12_background_color.Visible = true;
                textbox_tag_alert12_simulation.Visible = true;
                textbox_tag_alert12_description.Visible = true;
                checkbox_tag_alert12_beacon.Visible = true;
                checkbox_tag_alert12_cq.Visible = true;
                checkbox_tag_alert12_broadcast.Visible = true;
                checkbox_tag_alert12_datastream.Visible = true;
                textbox_tag_alert12_email_notification.Visible = true;
            }
            else
            { 
                // This mirrors the nine assignments above with false. A control added to only one
                // branch would become stuck in whichever state it was last set to.
                combobox_tag_alert12_font_color.Visible = false;
                combobox_tag_alert12_background_color.Visible = false;
                textbox_tag_alert12_simulation.Visible = false;
                textbox_tag_alert12_description.Visible = false;
                checkbox_tag_alert12_beacon.Visible = false;
                checkbox_tag_alert12_cq.Visible = false;
                checkbox_tag_alert12_broadcast.Visible = false;
                checkbox_tag_alert12_datastream.Visible = false;
                textbox_tag_alert12_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 13 follows the same rule as row 12. Each handler names its text box directly instead
        /// of using `sender`, so attaching it to another row's box would still toggle row 13's
        /// controls.
        /// </summary>
        private void textbox_tag_alert13_text_TextChanged(object sender, EventArgs e)
        {
            // The handler runs on every change of the text. Once the box is non-empty, each
            // further keystroke reassigns true to controls that are already visible, which changes
            // nothing on screen.
            if (textbox_tag_alert13_text.Text != "")
            {
                combobox_tag_alert13_font_color.Visible = true;
                combobox_tag_alert13_background_color.Visible = true;
                textbox_tag_alert13_simulation.Visible = true;
                textbox_tag_alert13_description.Visible = true;
                checkbox_tag_alert13_beacon.Visible = true;
                checkbox_tag_alert13_cq.Visible = true;
                checkbox_tag_alert13_broadcast.Visible = true;
                checkbox_tag_alert13_datastream.Visible = true;
                textbox_tag_alert13_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert13_font_color.Visible = false;
                combobox_tag_alert13_background_color.Visible = false;
                textbox_tag_alert13_simulation.Visible = false;
                textbox_tag_alert13_description.Visible = false;
                checkbox_tag_alert13_beacon.Visible = false;
                checkbox_tag_alert13_cq.Visible = false;
                checkbox_tag_alert13_broadcast.Visible = false;
                checkbox_tag_alert13_datastream.Visible = false;
                textbox_tag_alert13_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 14 uses the same show-or-hide rule as the rows above, with its own nine controls.
        /// </summary>
        private void textbox_tag_alert14_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert14_text.Text != "")
            {
                combobox_tag_alert14_font_color.Visible = true;
                combobox_tag_alert14_background_color.Visible = true;
                textbox_tag_alert14_simulation.Visible = true;
                textbox_tag_alert14_description.Visible = true;
                checkbox_tag_alert14_beacon.Visible = true;
                checkbox_tag_alert14_cq.Visible = true;
                checkbox_tag_alert14_broadcast.Visible = true;
                checkbox_tag_alert14_datastream.Visible = true;
                textbox_tag_alert14_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert14_font_color.Visible = false;
                combobox_tag_alert14_background_color.Visible = false;
                textbox_tag_alert14_simulation.Visible = false;
                textbox_tag_alert14_description.Visible = false;
                checkbox_tag_alert14_beacon.Visible = false;
                checkbox_tag_alert14_cq.Visible = false;
                checkbox_tag_alert14_broadcast.Visible = false;
                checkbox_tag_alert14_datastream.Visible = false;
                textbox_tag_alert14_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 15 follows the same rule. For example, pasting a value into an empty box shows the
        /// controls in a single event.
        /// </summary>
        private void textbox_tag_alert15_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert15_text.Text != "")
            {
                combobox_tag_alert15_font_color.Visible = true;
                combobox_tag_alert15_background_color.Visible = true;
                textbox_tag_alert15_simulation.Visible = true;
                textbox_tag_alert15_description.Visible = true;
                checkbox_tag_alert15_beacon.Visible = true;
                checkbox_tag_alert15_cq.Visible = true;
                checkbox_tag_alert15_broadcast.Visible = true;
                checkbox_tag_alert15_datastream.Visible = true;
                textbox_tag_alert15_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert15_font_color.Visible = false;
                combobox_tag_alert15_background_color.Visible = false;
                textbox_tag_alert15_simulation.Visible = false;
                textbox_tag_alert15_description.Visible = false;
                checkbox_tag_alert15_beacon.Visible = false;
                checkbox_tag_alert15_cq.Visible = false;
                checkbox_tag_alert15_broadcast.Visible = false;
                checkbox_tag_alert15_datastream.Visible = false;
                textbox_tag_alert15_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 16 follows the same rule. Selecting the whole text and typing over it shows the
        /// controls again without hiding them first, because the text is never empty in between.
        /// </summary>
        private void textbox_tag_alert16_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert16_text.Text != "")
            {
                combobox_tag_alert16_font_color.Visible = true;
                combobox_tag_alert16_background_color.Visible = true;
                textbox_tag_alert16_simulation.Visible = true;
                textbox_tag_alert16_description.Visible = true;
                checkbox_tag_alert16_beacon.Visible = true;
                checkbox_tag_alert16_cq.Visible = true;
                checkbox_tag_alert16_broadcast.Visible = true;
                checkbox_tag_alert16_datastream.Visible = true;
                textbox_tag_alert16_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert16_font_color.Visible = false;
                combobox_tag_alert16_background_color.Visible = false;
                textbox_tag_alert16_simulation.Visible = false;
                textbox_tag_alert16_description.Visible = false;
                checkbox_tag_alert16_beacon.Visible = false;
                checkbox_tag_alert16_cq.Visible = false;
                checkbox_tag_alert16_broadcast.Visible = false;
                checkbox_tag_alert16_datastream.Visible = false;
                textbox_tag_alert16_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 17 follows the same rule with its own nine controls.
        /// </summary>
        private void textbox_tag_alert17_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert17_text.Text != "")
            {
                combobox_tag_alert17_font_color.Visible = true;
                combobox_tag_alert17_background_color.Visible = true;
                textbox_tag_alert17_simulation.Visible = true;
                textbox_tag_alert17_description.Visible = true;
                checkbox_tag_alert17_beacon.Visible = true;
                checkbox_tag_alert17_cq.Visible = true;
                checkbox_tag_alert17_broadcast.Visible = true;
                checkbox_tag_alert17_datastream.Visible = true;
                textbox_tag_alert17_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert17_font_color.Visible = false;
                combobox_tag_alert17_background_color.Visible = false;
                textbox_tag_alert17_simulation.Visible = false;
                textbox_tag_alert17_description.Visible = false;
                checkbox_tag_alert17_beacon.Visible = false;
                checkbox_tag_alert17_cq.Visible = false;
                checkbox_tag_alert17_broadcast.Visible = false;
                checkbox_tag_alert17_datastream.Visible = false;
                textbox_tag_alert17_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 18 follows the same rule. Hiding its controls does not clear the email or
        /// description boxes, so their text stays in place while the row is blank.
        /// </summary>
        private void textbox_tag_alert18_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert18_text.Text != "")
            {
                combobox_tag_alert18_font_color.Visible = true;
                combobox_tag_alert18_background_color.Visible = true;
                textbox_tag_alert18_simulation.Visible = true;
                textbox_tag_alert18_description.Visible = true;
                checkbox_tag_alert18_beacon.Visible = true;
                checkbox_tag_alert18_cq.Visible = true;
                checkbox_tag_alert18_broadcast.Visible = true;
                checkbox_tag_alert18_datastream.Visible = true;
                textbox_tag_alert18_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert18_font_color.Visible = false;
                combobox_tag_alert18_background_color.Visible = false;
                textbox_tag_alert18_simulation.Visible = false;
                textbox_tag_alert18_description.Visible = false;
                checkbox_tag_alert18_beacon.Visible = false;
                checkbox_tag_alert18_cq.Visible = false;
                checkbox_tag_alert18_broadcast.Visible = false;
                checkbox_tag_alert18_datastream.Visible = false;
                textbox_tag_alert18_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 19 follows the same rule with its own nine controls.
        /// </summary>
        private void textbox_tag_alert19_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert19_text.Text != "")
            {
                combobox_tag_alert19_font_color.Visible = true;
                combobox_tag_alert19_background_color.Visible = true;
                textbox_tag_alert19_simulation.Visible = true;
                textbox_tag_alert19_description.Visible = true;
                checkbox_tag_alert19_beacon.Visible = true;
                checkbox_tag_alert19_cq.Visible = true;
                checkbox_tag_alert19_broadcast.Visible = true;
                checkbox_tag_alert19_datastream.Visible = true;
                textbox_tag_alert19_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert19_font_color.Visible = false;
                combobox_tag_alert19_background_color.Visible = false;
                textbox_tag_alert19_simulation.Visible = false;
                textbox_tag_alert19_description.Visible = false;
                checkbox_tag_alert19_beacon.Visible = false;
                checkbox_tag_alert19_cq.Visible = false;
                checkbox_tag_alert19_broadcast.Visible = false;
                checkbox_tag_alert19_datastream.Visible = false;
                textbox_tag_alert19_email_notification.Visible = false;
            }
        }

        /// <summary>
        /// Row 20 follows the same rule, and its nine controls are the last set this file toggles.
        /// </summary>
        private void textbox_tag_alert20_text_TextChanged(object sender, EventArgs e)
        {
            if (textbox_tag_alert20_text.Text != "")
            {
                combobox_tag_alert20_font_color.Visible = true;
                combobox_tag_alert20_background_color.Visible = true;
                textbox_tag_alert20_simulation.Visible = true;
                textbox_tag_alert20_description.Visible = true;
                checkbox_tag_alert20_beacon.Visible = true;
                checkbox_tag_alert20_cq.Visible = true;
                checkbox_tag_alert20_broadcast.Visible = true;
                checkbox_tag_alert20_datastream.Visible = true;
                textbox_tag_alert20_email_notification.Visible = true;
            }
            else
            { 
                combobox_tag_alert20_font_color.Visible = false;
                combobox_tag_alert20_background_color.Visible = false;
                textbox_tag_alert20_simulation.Visible = false;
                textbox_tag_alert20_description.Visible = false;
                checkbox_tag_alert20_beacon.Visible = false;
                checkbox_tag_alert20_cq.Visible = false;
                checkbox_tag_alert20_broadcast.Visible = false;
                checkbox_tag_alert20_datastream.Visible = false;
                textbox_tag_alert20_email_notification.Visible = false;
            }
        }



        // TOOLTIPS FOR TEXTBOXES TOO LONG TO FIT
        private void textbox_tag_alert1_email_notification_TextChanged(object sender, EventArgs e)
        {
            // All twenty email boxes share the one `tp_email_notification` ToolTip, which stores a
            // separate caption for each control. Calling SetToolTip again for the same box
            // replaces that box's previous caption, so the hover text always matches the current
            // contents.
            tp_email_notification.SetToolTip(textbox_tag_alert1_email_notification, textbox_tag_alert1_email_notification.Text);
        }
        /// <summary>
        /// Row 2 does the same for its own box. The tooltip text is the raw box text, with no
        /// trimming or formatting.
        /// </summary>
        private void textbox_tag_alert2_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert2_email_notification, textbox_tag_alert2_email_notification.Text);
        }
        private void textbox_tag_alert3_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert3_email_notification, textbox_tag_alert3_email_notification.Text);
        }
        private void textbox_tag_alert4_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert4_email_notification, textbox_tag_alert4_email_notification.Text);
        }
        private void textbox_tag_alert5_email_notification_TextChanged(object sender, EventArgs e)
        {
            // Rows 1 to 20 each have their own handler here, including rows whose visibility
            // handlers are not in this file.
            tp_email_notification.SetToolTip(textbox_tag_alert5_email_notification, textbox_tag_alert5_email_notification.Text);
        }
        private void textbox_tag_alert6_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert6_email_notification, textbox_tag_alert6_email_notification.Text);
        }
        private void textbox_tag_alert7_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert7_email_notification, textbox_tag_alert7_email_notification.Text);
        }
        private void textbox_tag_alert8_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert8_email_notification, textbox_tag_alert8_email_notification.Text);
        }
        private void textbox_tag_alert9_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert9_email_notification, textbox_tag_alert9_email_notification.Text);
        }
        private void textbox_tag_alert10_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert10_email_notification, textbox_tag_alert10_email_notification.Text);
        }
        private void textbox_tag_alert11_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert11_email_notification, textbox_tag_alert11_email_notification.Text);
        }
        /// <summary>
        /// For rows 12 to 20 this box is also one of the controls the row's visibility handler
        /// hides. Its tooltip caption is still updated while the box is hidden, because only its
        /// text matters here.
        /// </summary>
        private void textbox_tag_alert12_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert12_email_notification, textbox_tag_alert12_email_notification.Text);
        }
        private void textbox_tag_alert13_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert13_email_notification, textbox_tag_alert13_email_notification.Text);
        }
        private void textbox_tag_alert14_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert14_email_notification, textbox_tag_alert14_email_notification.Text);
        }
        private void textbox_tag_alert15_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert15_email_notification, textbox_tag_alert15_email_notification.Text);
        }
        private void textbox_tag_alert16_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert16_email_notification, textbox_tag_alert16_email_notification.Text);
        }
        private void textbox_tag_alert17_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert17_email_notification, textbox_tag_alert17_email_notification.Text);
        }
        private void textbox_tag_alert18_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert18_email_notification, textbox_tag_alert18_email_notification.Text);
        }
        private void textbox_tag_alert19_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert19_email_notification, textbox_tag_alert19_email_notification.Text);
        }
        /// <summary>
        /// Row 20 is the last email box and follows the same one-line pattern.
        /// </summary>
        private void textbox_tag_alert20_email_notification_TextChanged(object sender, EventArgs e)
        {
            tp_email_notification.SetToolTip(textbox_tag_alert20_email_notification, textbox_tag_alert20_email_notification.Text);
        }



        // READ EMAIL NOTIFICATION
        private void label_what_is_email_notification_Click(object sender, EventArgs e)
        {
            // Both strings are read from form fields when the label is clicked, so whatever those
            // fields hold at that moment is what appears. The field is passed as the dialog body
            // and the header as its caption.
            string header = messagebox_what_is_email_notification_header;
            string details = messagebox_what_is_email_notification_details;

            // OPTIONS FOR RTL
            if (direction == "rtl")
            {
                // `direction` must equal "rtl" exactly, since the comparison is case-sensitive: a
                // value such as "RTL" takes the left-to-right branch. The longer overload is used
                // because message-box options can only be passed after the buttons, icon and
                // default button. OK, no icon and the first button are given here so the dialog
                // otherwise looks like the one in the else branch. RightAlign and RtlReading are
                // combined as flags, so the text is both right-aligned and read right to left.
                MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                // The two-argument overload shows the details as the message text and the header
                // as the caption, with a single OK button and no icon.
                MessageBox.Show(details, header);
            }
        }



        // READ ALERT TAGS
        private void label_what_are_alert_tags_Click(object sender, EventArgs e)
        {
            // The alert-tag help uses its own pair of header and details fields, read when the
            // label is clicked, as in the email help above.
            string header = messagebox_what_are_alert_tags_header;
            string details = messagebox_what_are_alert_tags_details;

            // OPTIONS FOR RTL
            if (direction == "rtl")
            {
                // The RTL branch uses the same flag set as the email-notification help, so the two
                // help dialogs stay aligned the same way.
                MessageBox.Show(details, header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                // Any value of `direction` other than exactly "rtl" lands here and gets a plain
                // left-to-right message box.
                MessageBox.Show(details, header);
            }
        }

        /// <summary>
        /// When `disposing` is true the call came from an explicit Dispose, and other managed
        /// objects can be released. When it is false the call came from a finalizer, and only the
        /// base class runs. The null check covers a form whose `components` container was never
        /// created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposing the container also disposes each component that was added to it.
                components.Dispose();
            }
            // The base call runs whether or not `disposing` is true. Placing it last releases this
            // form's own components before the base form tears down its handle and child controls.
            base.Dispose(disposing);
        }
    }
}
