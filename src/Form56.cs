/*
 * Shows a notice whose header and comment texts come from the caller, placed at a screen point the
 * caller gives. The constructor stores these values, and the Load handler copies them into the
 * labels, replacing the "{header}" and "{comment}" placeholders. Closing the form by any route
 * resets VarAC.modem_upgrade_notice_is_open to false. The upgrade button opens a web page only
 * when software_id is 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form56 : Form
    {
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        public string direction = "ltr" ;
        public string comment = "";
        public string header = "";

        public Form56(int screen_position_x, int screen_position_y, string header_text, string comment_text)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            comment = comment_text;
            header = header_text;
            InitializeComponent();
        }

        private void Form56_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.modem_upgrade_notice_is_open = false;
        }

        private void Form56_Load(object sender, EventArgs e)
        {
            Location = new Point(start_screen_position_x, start_screen_position_y);

            label_upgrade_your_modem_header.Text = header;
            label_comment.Text = comment;

            // Marks the panel as skipped before restyling the whole form, so its background image
            // and colours are left as designed.
            ui_uplift.skip(panel_upgrade_your_modem);
            ui_uplift.apply(this);
        }

        private void button_upgrade_modem_Click(object sender, EventArgs e)
        {
            // For any id other than 2 the click does nothing, and the form stays open.
            switch (VarAC.software_id)
            {
                case 1:
                    break;
                case 2:
                    System.Diagnostics.Process.Start("http://modem-upgrade.example/upgrade-pactor-modem");
                    break;
            }
        }
    }
}
