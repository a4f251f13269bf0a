/*
 * Shows a fixed dialog saying a feature is not in the user's package, filled with the name and
 * description of one of seventeen numbered features. The constructor stores a screen position and
 * a feature id. Form51_Load then places the form, optionally swaps the built-in English texts for
 * entries from the language file, applies theme colors from varac, picks the chosen feature's
 * strings by id and writes them into the labels. Each of the two buttons starts a process, one
 * with a web address and one with the feature's read-more string, and then closes the dialog.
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
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using QRCoder;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Security.AccessControl;
using System.Linq;
using System.Net.Http;

namespace VarAC
{
    public partial class Form51 : Form
    {
        /// <summary>
        /// These position fields are static, so each constructor call overwrites them for every
        /// Form51 instance. Form51_Load reads them when the form is shown, so the most recently
        /// constructed form's position is the one applied. Both default to 50 until a constructor
        /// runs.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Feature number given to the constructor. Only the values 1 to 17 match a case in the
        /// switch in Form51_Load. Any other value, including the default 0, leaves the three
        /// selected_* strings empty.
        /// </summary>
        public int selected_feature_id = 0;

        public string direction = "ltr";

        /// <summary>
        /// Filled by the switch in Form51_Load from the matching feature_id_N_name. It is appended
        /// to the "About" header label, so an empty value leaves the header showing only its
        /// prefix.
        /// </summary>
        public string selected_feature_name = "";

        /// <summary>
        /// Filled by the switch from the matching feature_id_N_description and written as the whole
        /// text of label_about_feature_description. It replaces the designer's placeholder text.
        /// </summary>
        public string selected_feature_description = "";

        /// <summary>
        /// Filled by the switch from the matching feature_id_N_read_more. When it is empty,
        /// Form51_Load hides the read-more button. When it is not, button_read_more_Click passes it
        /// to Process.Start.
        /// </summary>
        public string selected_feature_read_more = "";

        /// <summary>
        /// Each feature has a name, description and read-more field, and the N in the field names
        /// must equal the case number in the switch in Form51_Load. Name and description can be
        /// replaced from the language file under the keys feature_info_feature_id_N_name and
        /// feature_info_feature_id_N_description. The read-more fields have no localization key and
        /// keep the values written here.
        /// </summary>
        public string feature_id_1_name = "Frequency Scheduler";
        /// <summary>
        /// Instance field initializers run before the constructor body, so varac.software_name is
        /// read into this string when the form is constructed. A later change to
        /// varac.software_name does not alter a form that already exists. A localized description
        /// from the file replaces the whole string, including the concatenated name.
        /// </summary>
        public string feature_id_1_description = "The " + varac.software_name + " Frequency Scheduler automates frequency management to ensure optimal network connectivity. Users pre-program schedules to automatically shift bands based on time-of-day propagation, guaranteeing maximum network reach and continuous, reliable operation.";
        public string feature_id_1_read_more = "";

        public string feature_id_2_name = "Profiles";
        public string feature_id_2_description = varac.software_name + " Switching Profiles allow operators to instantly load entire station configurations with one click. Each profile can be tied to a different transceiver, allowing rapid shifts between radios. Save complete setups for specific scenarios, ensuring rapid, error-free deployment and efficiency during any operational transition.";
        public string feature_id_2_read_more = "";

        public string feature_id_3_name = "Alert Center";
        public string feature_id_3_description = "The " + varac.software_name + " Alert Center uses specialized Alert Tags to instantly elevate and capture critical transmissions. This guarantees rapid, centralized response by immediately notifying operators of priority incidents across the network.";
        public string feature_id_3_read_more = "";

        public string feature_id_4_name = "Application Launcher";
        public string feature_id_4_description = "The " + varac.software_name + "  Application Launcher provides centralized access to all essential external tools required for your operation. Users launch these third-party applications directly from the interface when " + varac.software_name + "  starts and the system automatically closes them upon exit, streamlining the workflow and ensuring maximum efficiency.";
        public string feature_id_4_read_more = "";

        public string feature_id_5_name = "Image Shrinker";
        public string feature_id_5_description = "The " + varac.software_name + " Image Shrinker is a built-in utility that automatically compresses and optimizes images before transmission. This significantly reduces file size while preserving quality, ensuring crucial pictures and documents can be delivered quickly and efficiently across low-bandwidth radio channels.";
        public string feature_id_5_read_more = "";

        public string feature_id_6_name = "File Send";
        public string feature_id_6_description = varac.software_name + " offers a robust file transfer utility for radio communication, guaranteeing a complete delivery of files. The system automatically compresses data and files for optimal transfer, ensuring files arrive with integrity and certainty even in poor signal conditions.";
        public string feature_id_6_read_more = "";

        public string feature_id_7_name = "Callsign Tags";
        public string feature_id_7_description = "The " + varac.software_name + " Callsign Tags feature enhances clarity by allowing you to assign meaningful names to specific callsigns. These custom tags display instantly during broadcasts, providing immediate situational context and recognition to streamline communication.";
        public string feature_id_7_read_more = "";

        public string feature_id_8_name = "Link Performance Analyzer";
        public string feature_id_8_description = "The " + varac.software_name + " Link Performance Analyzer optimizes connectivity by showing real-time SNR graphs during active links. It also analyzes the historical SNR data to determine the best times and bands for reliably reaching specific distant stations, ensuring data-driven, guaranteed message delivery.";
        public string feature_id_8_read_more = "";

        public string feature_id_9_name = "Email Gateway";
        public string feature_id_9_description = "The " + varac.software_name + " Email Gateway bridges your radio network to the internet email system. Users can send and receive standard internet emails directly through a dedicated gateway station, allowing operational communications to reach non-radio users globally. This feature optimizes message delivery for low-bandwidth channels, ensuring efficient and reliable global reach.";
        public string feature_id_9_read_more = "";

        public string feature_id_10_name = "Cluster";
        public string feature_id_10_description = "The " + varac.software_name + " Cluster feature provides seamless connectivity and automatic data relay across multiple radio transceivers and bands. By linking " + varac.software_name + " instances, it efficiently routes data and VMail traffic between different frequencies, ensuring maximum network reach and resilience for guaranteed message delivery.";
        public string feature_id_10_read_more = "";

        public string feature_id_11_name = "BBS";
        public string feature_id_11_description = "The " + varac.software_name + " integrated BBS provides resilient file storage and transfer across your network. Users can securely download essential files and documents, guaranteeing that critical data is accessible 24/7.";
        public string feature_id_11_read_more = "";

        public string feature_id_12_name = "Radio Control (Full)";
        public string feature_id_12_description = varac.software_name + " features Universal Radio Control (CAT), integrating with standards like OmniRig and FLrig. This allows multiple third-party applications (logging, control) to manage and share the same transceiver simultaneously, maximizing your station's operational flexibility and efficiency.";
        public string feature_id_12_read_more = "";

        public string feature_id_13_name = "GPS";
        public string feature_id_13_description = varac.software_name + " integrates GPS for real-time location visibility, reading NMEA data to track your precise position. This data can be accessed ad-hoc or transmitted periodically for continuous tracking, ensuring instant and accurate sharing of your exact coordinates for effective team coordination.";
        public string feature_id_13_read_more = "";

        public string feature_id_14_name = "AI Gateway";
        /// <summary>
        /// This description also embeds varac.ai_agent_name. Both values are captured at
        /// construction time, like varac.software_name in the other descriptions.
        /// </summary>
        public string feature_id_14_description = "The " + varac.software_name + " AI Gateway provides critical internet access when traditional networks are unavailable. Simply transmit your query to a gateway station connected to the internet. " + varac.ai_agent_name + " efficiently accesses and delivers specific, context-aware cloud information, maximizing data over low-bandwidth channels.";
        public string feature_id_14_read_more = "";

        public string feature_id_15_name = "VMails";
        public string feature_id_15_description = "The " + varac.software_name + " VMails feature provides a reliable, asynchronous messaging service, much like email, specifically for radio networks. Users can send messages to any station, and VMails can be parked at a mediator station for automated relay, guaranteeing delivery to distant locations.";
        public string feature_id_15_read_more = "";

        public string feature_id_16_name = "Rotator";
        public string feature_id_16_description = "The " + varac.software_name + " Rotator feature provides automatic antenna positioning by controlling a connected antenna rotator. It can automatically rotate the antenna to the required azimuth when connecting to a station and return it to a predefined default azimuth at startup or when a link ends.";
        public string feature_id_16_read_more = "";

        public string feature_id_17_name = "API";
        /// <summary>
        /// Feature 17 is the highest id handled. Adding feature 18 needs three new fields, two
        /// localization reads in Form51_Load and a new case in its switch. Without the case, id 18
        /// falls through and shows an empty feature.
        /// </summary>
        public string feature_id_17_description = "The " + varac.software_name + " API lets your own software control the radio link. Programs can connect to a station, send and read chat messages, and follow the link state. Use it from scripts on this PC, or from PCs, phones and tablets on your local network over HTTPS, protected by a secret access token.";
        public string feature_id_17_read_more = "";

        /// <summary>
        /// Only stores its arguments and builds the controls. Nothing reads the stored values until
        /// the Load event that InitializeComponent subscribes, so position and id take effect only
        /// when the form is shown.
        /// </summary>
        public Form51(int screen_position_x, int screen_position_y, int feature_id)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            selected_feature_id = feature_id;

            InitializeComponent();
        }

        /// <summary>
        /// Opens the package comparison address through Process.Start and then closes the dialog.
        /// If Process.Start throws, Close is not reached and the exception leaves this handler with
        /// the form still open.
        /// </summary>
        private void button_explore_packages_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.sylario.com/compare-plans");

            this.Close();
        }

        /// <summary>
        /// Order matters here. Localization must run before the switch so the selected_* strings
        /// copy the translated values. Theme colors are set before ui_uplift.apply receives the
        /// form, and the header text is appended only after the switch has chosen a name.
        /// </summary>
        private void Form51_Load(object sender, EventArgs e)
        {
            // Uses the static position set by the most recent constructor call.
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);

            // localization (multilanguage support)
            if (varac.ui_language_from_file == true)
            {
                // The file at varac.ui_language_file_path is opened only when
                // varac.ui_language_from_file is true. Without it, the designer texts and the
                // English field initializers are used unchanged.
                IniFile ini = new IniFile(varac.ui_language_file_path);

                string temp_read_value = "";

                // This is a key prefix joined to each item name, not a separate section argument.
                // For example, "feature_info_" + "form_title" asks varac.get_localization_text for
                // "feature_info_form_title".
                string section = "feature_info_";

                // Every read in this block follows one rule: an empty result keeps the current
                // text, so a language file can leave out any key and that item stays in English.
                temp_read_value = varac.get_localization_text(ini, section + "form_title");
                if (temp_read_value != "") { this.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "direction");
                if (temp_read_value != "") { direction = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "label_upgrade_required_header");
                if (temp_read_value != "") { label_upgrade_required_header.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "label_upgrade_required_info");
                if (temp_read_value != "") { label_upgrade_required_info.Text = temp_read_value; }

                // The localized header is a prefix, and the feature name is appended to it after
                // the switch. A translation therefore needs its own trailing separator, as the
                // designer default "About " has, or the name will be joined directly to the last
                // word.
                temp_read_value = varac.get_localization_text(ini, section + "label_about_feature_header");
                if (temp_read_value != "") { label_about_feature_header.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "button_explore_packages");
                if (temp_read_value != "") { button_explore_packages.Text = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "button_read_more");
                if (temp_read_value != "") { button_read_more.Text = temp_read_value; }

                // Each pair of reads overwrites a feature's name and description field in place,
                // so the switch below copies whichever text ended up here, translated or default.
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_1_name");
                if (temp_read_value != "") { feature_id_1_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_1_description");
                if (temp_read_value != "") { feature_id_1_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_2_name");
                if (temp_read_value != "") { feature_id_2_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_2_description");
                if (temp_read_value != "") { feature_id_2_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_3_name");
                if (temp_read_value != "") { feature_id_3_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_3_description");
                if (temp_read_value != "") { feature_id_3_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_4_name");
                if (temp_read_value != "") { feature_id_4_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_4_description");
                if (temp_read_value != "") { feature_id_4_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_5_name");
                if (temp_read_value != "") { feature_id_5_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_5_description");
                if (temp_read_value != "") { feature_id_5_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_6_name");
                if (temp_read_value != "") { feature_id_6_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_6_description");
                if (temp_read_value != "") { feature_id_6_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_7_name");
                if (temp_read_value != "") { feature_id_7_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_7_description");
                if (temp_read_value != "") { feature_id_7_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_8_name");
                if (temp_read_value != "") { feature_id_8_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_8_description");
                if (temp_read_value != "") { feature_id_8_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_9_name");
                if (temp_read_value != "") { feature_id_9_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_9_description");
                if (temp_read_value != "") { feature_id_9_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_10_name");
                if (temp_read_value != "") { feature_id_10_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_10_description");
                if (temp_read_value != "") { feature_id_10_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_11_name");
                if (temp_read_value != "") { feature_id_11_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_11_description");
                if (temp_read_value != "") { feature_id_11_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_12_name");
                if (temp_read_value != "") { feature_id_12_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_12_description");
                if (temp_read_value != "") { feature_id_12_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_13_name");
                if (temp_read_value != "") { feature_id_13_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_13_description");
                if (temp_read_value != "") { feature_id_13_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_14_name");
                if (temp_read_value != "") { feature_id_14_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_14_description");
                if (temp_read_value != "") { feature_id_14_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_15_name");
                if (temp_read_value != "") { feature_id_15_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_15_description");
                if (temp_read_value != "") { feature_id_15_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_16_name");
                if (temp_read_value != "") { feature_id_16_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_16_description");
                if (temp_read_value != "") { feature_id_16_description = temp_read_value; }

                temp_read_value = varac.get_localization_text(ini, section + "feature_id_17_name");
                if (temp_read_value != "") { feature_id_17_name = temp_read_value; }
                temp_read_value = varac.get_localization_text(ini, section + "feature_id_17_description");
                if (temp_read_value != "") { feature_id_17_description = temp_read_value; }
            }

            // Theme colors from varac replace the designer colors on the form, the two lower
            // labels and both buttons. label_upgrade_required_header is not themed here, so it
            // keeps its designer DarkRed background and White text.
            this.BackColor = varac.color_background;

            label_upgrade_required_info.ForeColor = varac.color_foreground;
            label_upgrade_required_info.BackColor = varac.color_background;

            label_about_feature_header.ForeColor = varac.color_foreground;
            label_about_feature_header.BackColor = varac.color_background;

            label_about_feature_description.ForeColor = varac.color_foreground;
            label_about_feature_description.BackColor = varac.color_background;

            // Both buttons get the same foreground, the same set-one background and the FlatStyle
            // held in varac.button_style. They therefore look alike regardless of the designer's
            // PowderBlue.
            button_explore_packages.ForeColor = varac.color_button_enabled_foreground;
            button_explore_packages.BackColor = varac.color_button_set1_background;
            button_explore_packages.FlatStyle = varac.button_style;

            button_read_more.ForeColor = varac.color_button_enabled_foreground;
            button_read_more.BackColor = varac.color_button_set1_background;
            button_read_more.FlatStyle = varac.button_style;

            // feature specific values
            switch (selected_feature_id)
            {
                // Each case copies one feature's three strings into the selected_* fields. An id
                // with no case leaves all three empty: the header shows only its prefix, the
                // description label becomes empty and the read-more button is hidden.
                case 1:
                    selected_feature_name = feature_id_1_name;
                    selected_feature_description = feature_id_1_description;
                    selected_feature_read_more = feature_id_1_read_more;
                    break;
                case 2:
                    selected_feature_name = feature_id_2_name;
                    selected_feature_description = feature_id_2_description;
                    selected_feature_read_more = feature_id_2_read_more;
                    break;
                case 3:
                    selected_feature_name = feature_id_3_name;
                    selected_feature_description = feature_id_3_description;
                    selected_feature_read_more = feature_id_3_read_more;
                    break;
                case 4:
                    selected_feature_name = feature_id_4_name;
                    selected_feature_description = feature_id_4_description;
                    selected_feature_read_more = feature_id_4_read_more;
                    break;
                case 5:
                    selected_feature_name = feature_id_5_name;
                    selected_feature_description = feature_id_5_description;
                    selected_feature_read_more = feature_id_5_read_more;
                    break;
                case 6:
                    selected_feature_name = feature_id_6_name;
                    selected_feature_description = feature_id_6_description;
                    selected_feature_read_more = feature_id_6_read_more;
                    break;
                case 7:
                    selected_feature_name = feature_id_7_name;
                    selected_feature_description = feature_id_7_description;
                    selected_feature_read_more = feature_id_7_read_more;
                    break;
                case 8:
                    selected_feature_name = feature_id_8_name;
                    selected_feature_description = feature_id_8_description;
                    selected_feature_read_more = feature_id_8_read_more;
                    break;
                case 9:
                    selected_feature_name = feature_id_9_name;
                    selected_feature_description = feature_id_9_description;
                    selected_feature_read_more = feature_id_9_read_more;
                    break;
                case 10:
                    selected_feature_name = feature_id_10_name;
                    selected_feature_description = feature_id_10_description;
                    selected_feature_read_more = feature_id_10_read_more;
                    break;
                case 11:
                    selected_feature_name = feature_id_11_name;
                    selected_feature_description = feature_id_11_description;
                    selected_feature_read_more = feature_id_11_read_more;
                    break;
                case 12:
                    selected_feature_name = feature_id_12_name;
                    selected_feature_description = feature_id_12_description;
                    selected_feature_read_more = feature_id_12_read_more;
                    break;
                case 13:
                    selected_feature_name = feature_id_13_name;
                    selected_feature_description = feature_id_13_description;
                    selected_feature_read_more = feature_id_13_read_more;
                    break;
                case 14:
                    selected_feature_name = feature_id_14_name;
                    selected_feature_description = feature_id_14_description;
                    selected_feature_read_more = feature_id_14_read_more;
                    break;
                case 15:
                    selected_feature_name = feature_id_15_name;
                    selected_feature_description = feature_id_15_description;
                    selected_feature_read_more = feature_id_15_read_more;
                    break;
                case 16:
                    selected_feature_name = feature_id_16_name;
                    selected_feature_description = feature_id_16_description;
                    selected_feature_read_more = feature_id_16_read_more;
                    break;
                case 17:
                    selected_feature_name = feature_id_17_name;
                    selected_feature_description = feature_id_17_description;
                    selected_feature_read_more = feature_id_17_read_more;
                    break;
            }

            // Appends to the prefix rather than assigning. For example, the default "About " with
            // feature 2 gives "About Profiles".
            label_about_feature_header.Text += selected_feature_name;
            label_about_feature_description.Text = selected_feature_description;
            // Hiding the button when the string is empty means button_read_more_Click can only be
            // reached with a non-empty read-more value.
            if (selected_feature_read_more == "")
            {
                button_read_more.Visible = false;
            }


            // apply current Windows style to controls (UI uplifter integration)
            ui_uplift.apply(this, button_explore_packages);
        }

        /// <summary>
        /// Starts a process with the selected feature's read-more string and closes the dialog. As
        /// in the explore handler, an exception from Process.Start skips Close.
        /// </summary>
        private void button_read_more_Click(object sender, EventArgs e)
        {
            Process.Start(selected_feature_read_more);

            this.Close();
        }
    }
}
