/*
 * Read-only viewer for one message text in which GPS tags can be clicked. Load applies
 * language-file text, attaches the shared log context menu, colours the controls, fills the box
 * and underlines every <GPS:...> tag. MouseMove and MouseClick each run the same pattern again on
 * the current text and test the character under the pointer. Moving over a tag shows a hand
 * cursor, and clicking one opens a Google Maps place page for its coordinates. Ordinary links
 * detected by the RichTextBox go to VarAC.open_link.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Text.Json;


namespace VarAC
{
    public partial class Form33 : Form
    {
        public int start_screen_position_x = 50;
        public int start_screen_position_y = 50;
        public string message = "";
        /// <summary>
        /// Prompt text for opening a link. The body holds a {{link}} placeholder, and both strings
        /// can be replaced from the language file in Load.
        /// </summary>
        public string messagebox_opening_link_in_browser_header       = "Open Link in External Browser";
        public string messagebox_opening_link_in_browser_details      = "You are about to open a link in your default web browser.\nPlease ensure the link is from a trusted source before proceeding.\n\nLink: {{link}}";
        /// <summary>
        /// Set from the language file in Load; only the instruction label switches to
        /// right-to-left.
        /// </summary>
        public string direction = "ltr";

        public Form33(int screen_position_x, int screen_position_y, string msg)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            message = msg;

            InitializeComponent();
        }

        private void Form33_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2) {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }
            // ==================================
            // Language files start
            // ==================================
            if (VarAC.ui_language_from_file)
            {
                IniFile MyIni = new IniFile(VarAC.ui_language_file_path);

                string s = "";
                string key = "message_viewer_";

                direction = "ltr";
                s = VarAC.get_localization_text(MyIni, key + "form_title"); if (s != "") { this.Text = s; }
                s = VarAC.get_localization_text(MyIni, key + "direction"); if (s != "") { direction = s; }
                if (direction == "rtl") { this.label_select_text.RightToLeft = RightToLeft.Yes; }
                s = VarAC.get_localization_text(MyIni, key + "label_select_text"); if (s != "") { this.label_select_text.Text = s; }
                s = VarAC.get_localization_text(MyIni, key + "messagebox_opening_link_in_browser_header"); if (s != "") { this.messagebox_opening_link_in_browser_header = s; }
                s = VarAC.get_localization_text(MyIni, key + "messagebox_opening_link_in_browser_details"); if (s != "") { this.messagebox_opening_link_in_browser_details = s; }
            }
            // ==================================
            // Language file end
            // ==================================

            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Adds the set-name, set-QTH, set-locator and copy menu to the text box. The extension
            // leaves any menu that is already attached in place.
            richtextbox_ds_message.AddContextMenuRtbLog();

            this.BackColor = VarAC.color_background;
            this.richtextbox_ds_message.ForeColor = VarAC.color_foreground;
            this.richtextbox_ds_message.BackColor = VarAC.color_background;
            this.label_select_text.ForeColor = VarAC.color_foreground;
            this.label_select_text.BackColor = VarAC.color_background;


            // The text must be set before the tag scan, because the match indexes refer to the
            // box's own text.
            richtextbox_ds_message.Text = message;

            var gpsMatches = Regex.Matches(richtextbox_ds_message.Text, @"<GPS:([^>]+)>");

            foreach (Match match in gpsMatches)
            {
                richtextbox_ds_message.Select(match.Index, match.Length);
                // The underline font is built from the box's base font, so each tag keeps the 12
                // pt face and only gains the underline.
                richtextbox_ds_message.SelectionFont = new Font(richtextbox_ds_message.Font, FontStyle.Underline);
            }

            // Collapses the selection to an empty caret at the end, so no tag is left highlighted.
            richtextbox_ds_message.Select(richtextbox_ds_message.TextLength, 0);

            this.DialogResult = DialogResult.None;

            // ui_uplift
            ui_uplift.apply(this, null);
        }

        private void richtextbox_ds_message_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            VarAC.open_link(e.LinkText);
        }

        private void richtextbox_ds_message_MouseMove(object sender, MouseEventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;

            // GetCharIndexFromPosition returns the nearest character. The pointer counts as over a
            // tag when that index is at least match.Index and below match.Index + match.Length.
            int charIndex = rtb.GetCharIndexFromPosition(e.Location);

            var gpsMatches = Regex.Matches(rtb.Text, @"<GPS:([^>]+)>");

            foreach (Match match in gpsMatches)
            {
                if (charIndex >= match.Index && charIndex < match.Index + match.Length)
                {
                    rtb.Cursor = Cursors.Hand;
                    return;
                }
            }


            // The I-beam cursor returns when the pointer is over no tag.
            rtb.Cursor = Cursors.IBeam;
        }


        private void richtextbox_ds_message_MouseClick(object sender, MouseEventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;

            int charIndex = rtb.GetCharIndexFromPosition(e.Location);
            MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(rtb.Text, @"<GPS:([^>]+)>");
            foreach (Match match in matches)
            {
                if (charIndex >= match.Index && charIndex < match.Index + match.Length)
                {
                    // Group 1 is the text between 'GPS:' and '>'. For example, '<GPS:32.1,34.8>'
                    // gives '32.1,34.8', which is appended to the maps place address.
                    string coordinates = match.Groups[1].Value;
                    string url = "https://www.google.com/maps/place/" + coordinates;
                    // UseShellExecute lets the system's default handler open the address. The
                    // return means only the first tag under the pointer is used.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
                    return;
                }
            }
        }
    }
}
