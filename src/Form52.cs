/*
 * Shows a topmost notice that the license expires in a given number of days, with buttons to
 * contact support or close. The constructor stores the position and day count. Form52_Load sets
 * the shared varac.license_expiration_alert_form_is_open flag, places the form, applies localized
 * texts and direction, then fills the {{days_left}} and {{software_name}} placeholders.
 * button_close_Click clears the flag before closing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using System.Media;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using QRCoder;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Security.AccessControl;
using System.Net.Http;

namespace VarAC
{
    public partial class Form52 : Form
    {
        public int start_screen_position_x = 50;
        public int start_screen_position_y = 50;

        public int days_left = 0;

        public Form52(int screen_position_x, int screen_position_y, int value_days_left)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            days_left = value_days_left;

            InitializeComponent();
        }

        private void Form52_Load(object sender, EventArgs e)
        {
            // Set true as soon as the form loads. button_close_Click sets it back to false.
            varac.license_expiration_alert_form_is_open = true;

            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // localization (multilanguage support)
            if (varac.ui_language_from_file == true)
            {
                IniFile ini = new IniFile(varac.ui_language_file_path);
                string temp_read_value = "";
                string section = "license_expiration_";

                string direction = "ltr";
                temp_read_value = varac.get_localization_text(ini, section + "direction");
                if (temp_read_value != "") { direction = temp_read_value; }

                // Only the values "rtl" and "ltr" have meaning here, and "rtl" turns on
                // right-to-left layout for the two labels only. The buttons and the title are left
                // unchanged.
                if (direction == "rtl")
                {
                    label_license_expires_header.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    label_license_expires_info.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                }

                temp_read_value = varac.get_localization_text(ini, section + "form_title");
                if (temp_read_value != "") { this.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "label_license_expires_header");
                if (temp_read_value != "") { label_license_expires_header.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "label_license_expires_info");
                if (temp_read_value != "") { label_license_expires_info.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "button_contact_support");
                if (temp_read_value != "") { button_contact_support.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "button_close");
                if (temp_read_value != "") { button_close.Text = temp_read_value; }
            }

            // Placeholders are filled after localization, so translated texts may use
            // {{days_left}} and {{software_name}}. For example, days_left 5 gives "license expires
            // in 5 days". Text without a placeholder passes through unchanged.
            label_license_expires_header.Text = label_license_expires_header.Text.Replace("{{days_left}}", days_left.ToString());
            label_license_expires_info.Text = label_license_expires_info.Text.Replace("{{software_name}}", varac.software_name);


            // apply current Windows style to controls (UI uplifter integration)
            ui_uplift.apply(this, button_contact_support);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            varac.license_expiration_alert_form_is_open = false;

            this.Close();
        }

        private void button_contact_support_Click(object sender, EventArgs e)
        {
            // Opens the support page built from varac.varac_website_address and leaves this notice
            // open.
            Process.Start(varac.varac_website_address + "/contact");
        }
    }
}
