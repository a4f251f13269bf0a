/*
 * Declares the fields of a Windows Forms dialog for setting up twenty alert tags, one row of
 * controls per tag, and holds the text for two explanatory message boxes and an email tooltip.
 * Every row has the same set of controls: tag text, a description, font and background colour
 * pickers, a simulation box, four message-kind checkboxes and an email recipient box. The controls
 * of a row belong together only through the number in their names, such as alert7. The constructor
 * calls InitializeComponent before anything else, so the control fields are assigned before the
 * form is used.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form24 : Form
    {
        /// <summary>
        /// Container for components that are not controls. It has no initializer, so it stays null
        /// until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row 1 starts here; rows 2 to 10 repeat the same pattern with their own number in each
        /// name. The order in which these fields are declared has no effect on anything, so the
        /// order of controls within or between rows can change freely.
        /// </summary>
        private ComboBox combobox_tag_alert1_font_color;
        /// <summary>
        /// Column header labels such as this one are shared by all twenty rows, so there is one of
        /// each rather than one per tag.
        /// </summary>
        private Label label_font_color;
        /// <summary>
        /// Each row's simulation TextBox is a field of its own, separate from the tag text box and
        /// from both colour ComboBoxes of that row.
        /// </summary>
        private TextBox textbox_tag_alert1_simulation;
        private ComboBox combobox_tag_alert1_background_color;
        private Label label_background_color;
        private Button button_save_and_close;
        /// <summary>
        /// Holds the tag text for row 1. The alert-tag help text below says a message containing a
        /// tag raises an alarm and is highlighted in the chosen colours.
        /// </summary>
        private TextBox textbox_tag_alert1_text;
        private Label label_tag_text;
        private Label label_simulation;
        /// <summary>
        /// Row label for tag 1; label_alert_tag2 to label_alert_tag20 do the same for their rows.
        /// </summary>
        private Label label_alert_tag1;
        private TextBox textbox_tag_alert1_description;
        private Label label_description;
        private TextBox textbox_tag_alert2_description;
        private Label label_alert_tag2;
        private TextBox textbox_tag_alert2_text;
        private ComboBox combobox_tag_alert2_font_color;
        private TextBox textbox_tag_alert2_simulation;
        private ComboBox combobox_tag_alert2_background_color;
        private TextBox textbox_tag_alert3_description;
        private Label label_alert_tag3;
        private TextBox textbox_tag_alert3_text;
        private ComboBox combobox_tag_alert3_font_color;
        private TextBox textbox_tag_alert3_simulation;
        private ComboBox combobox_tag_alert3_background_color;
        private TextBox textbox_tag_alert4_description;
        private Label label_alert_tag4;
        private TextBox textbox_tag_alert4_text;
        private ComboBox combobox_tag_alert4_font_color;
        private TextBox textbox_tag_alert4_simulation;
        private ComboBox combobox_tag_alert4_background_color;
        private TextBox textbox_tag_alert5_description;
        private Label label_alert_tag5;
        private TextBox textbox_tag_alert5_text;
        private ComboBox combobox_tag_alert5_font_color;
        private TextBox textbox_tag_alert5_simulation;
        private ComboBox combobox_tag_alert5_background_color;
        private TextBox textbox_tag_alert6_description;
        private Label label_alert_tag6;
        private TextBox textbox_tag_alert6_text;
        private ComboBox combobox_tag_alert6_font_color;
        private TextBox textbox_tag_alert6_simulation;
        private ComboBox combobox_tag_alert6_background_color;
        private TextBox textbox_tag_alert7_description;
        private Label label_alert_tag7;
        private TextBox textbox_tag_alert7_text;
        private ComboBox combobox_tag_alert7_font_color;
        private TextBox textbox_tag_alert7_simulation;
        private ComboBox combobox_tag_alert7_background_color;
        private TextBox textbox_tag_alert8_description;
        private Label label_alert_tag8;
        private TextBox textbox_tag_alert8_text;
        private ComboBox combobox_tag_alert8_font_color;
        private TextBox textbox_tag_alert8_simulation;
        private ComboBox combobox_tag_alert8_background_color;
        private TextBox textbox_tag_alert9_description;
        private Label label_alert_tag9;
        private TextBox textbox_tag_alert9_text;
        private ComboBox combobox_tag_alert9_font_color;
        private TextBox textbox_tag_alert9_simulation;
        private ComboBox combobox_tag_alert9_background_color;
        private TextBox textbox_tag_alert10_description;
        private Label label_alert_tag10;
        private TextBox textbox_tag_alert10_text;
        private ComboBox combobox_tag_alert10_font_color;
        private TextBox textbox_tag_alert10_simulation;
        private ComboBox combobox_tag_alert10_background_color;
        /// <summary>
        /// Headers for the four checkbox columns, matching the beacon, cq, broadcast and datastream
        /// suffixes of the per-row checkboxes.
        /// </summary>
        private Label label_beacon;
        private Label label_cq;
        private Label label_broadcast;
        private Label label_data_stream;
        /// <summary>
        /// Each row has its own four CheckBoxes, one per message kind. Rows 2 to 10 declare them in
        /// the reverse order of row 1, but a checkbox belongs to a row and column only by its name.
        /// </summary>
        private CheckBox checkbox_tag_alert1_beacon;
        private CheckBox checkbox_tag_alert1_cq;
        private CheckBox checkbox_tag_alert1_broadcast;
        private CheckBox checkbox_tag_alert1_datastream;
        private CheckBox checkbox_tag_alert2_datastream;
        private CheckBox checkbox_tag_alert2_broadcast;
        private CheckBox checkbox_tag_alert2_cq;
        private CheckBox checkbox_tag_alert2_beacon;
        private CheckBox checkbox_tag_alert3_datastream;
        private CheckBox checkbox_tag_alert3_broadcast;
        private CheckBox checkbox_tag_alert3_cq;
        private CheckBox checkbox_tag_alert3_beacon;
        private CheckBox checkbox_tag_alert4_datastream;
        private CheckBox checkbox_tag_alert4_broadcast;
        private CheckBox checkbox_tag_alert4_cq;
        private CheckBox checkbox_tag_alert4_beacon;
        private CheckBox checkbox_tag_alert5_datastream;
        private CheckBox checkbox_tag_alert5_broadcast;
        private CheckBox checkbox_tag_alert5_cq;
        private CheckBox checkbox_tag_alert5_beacon;
        private CheckBox checkbox_tag_alert6_datastream;
        private CheckBox checkbox_tag_alert6_broadcast;
        private CheckBox checkbox_tag_alert6_cq;
        private CheckBox checkbox_tag_alert6_beacon;
        private CheckBox checkbox_tag_alert7_datastream;
        private CheckBox checkbox_tag_alert7_broadcast;
        private CheckBox checkbox_tag_alert7_cq;
        private CheckBox checkbox_tag_alert7_beacon;
        private CheckBox checkbox_tag_alert8_datastream;
        private CheckBox checkbox_tag_alert8_broadcast;
        private CheckBox checkbox_tag_alert8_cq;
        private CheckBox checkbox_tag_alert8_beacon;
        private CheckBox checkbox_tag_alert9_datastream;
        private CheckBox checkbox_tag_alert9_broadcast;
        private CheckBox checkbox_tag_alert9_cq;
        private CheckBox checkbox_tag_alert9_beacon;
        private CheckBox checkbox_tag_alert10_datastream;
        private CheckBox checkbox_tag_alert10_broadcast;
        private CheckBox checkbox_tag_alert10_cq;
        private CheckBox checkbox_tag_alert10_beacon;
        /// <summary>
        /// Per-row email recipient boxes. The email help text says to separate several addresses
        /// with commas, so one box may hold a comma-separated list rather than a single address.
        /// </summary>
        private TextBox textbox_tag_alert10_email_notification;
        private TextBox textbox_tag_alert9_email_notification;
        private TextBox textbox_tag_alert8_email_notification;
        private TextBox textbox_tag_alert7_email_notification;
        private TextBox textbox_tag_alert6_email_notification;
        private TextBox textbox_tag_alert5_email_notification;
        private TextBox textbox_tag_alert4_email_notification;
        private TextBox textbox_tag_alert3_email_notification;
        private TextBox textbox_tag_alert2_email_notification;
        private Label label_email_notification;
        private TextBox textbox_tag_alert1_email_notification;
        /// <summary>
        /// Captions that go with the two header and detail string pairs declared further down.
        /// </summary>
        private Label label_what_is_email_notification;
        private Label label_what_are_alert_tags;
        /// <summary>
        /// Rows 11 to 20 are declared in a second block grouped by control kind, not by row, but
        /// each of those rows has the same set of controls as rows 1 to 10.
        /// </summary>
        private TextBox textbox_tag_alert20_email_notification;
        private TextBox textbox_tag_alert19_email_notification;
        private TextBox textbox_tag_alert18_email_notification;
        private TextBox textbox_tag_alert17_email_notification;
        private TextBox textbox_tag_alert16_email_notification;
        private TextBox textbox_tag_alert15_email_notification;
        private TextBox textbox_tag_alert14_email_notification;
        private TextBox textbox_tag_alert13_email_notification;
        private TextBox textbox_tag_alert12_email_notification;
        private TextBox textbox_tag_alert11_email_notification;
        private CheckBox checkbox_tag_alert20_datastream;
        private CheckBox checkbox_tag_alert20_broadcast;
        private CheckBox checkbox_tag_alert20_beacon;
        private CheckBox checkbox_tag_alert19_datastream;
        private CheckBox checkbox_tag_alert19_broadcast;
        private CheckBox checkbox_tag_alert19_beacon;
        private CheckBox checkbox_tag_alert18_datastream;
        private CheckBox checkbox_tag_alert18_broadcast;
        private CheckBox checkbox_tag_alert18_beacon;
        private CheckBox checkbox_tag_alert17_datastream;
        private CheckBox checkbox_tag_alert17_broadcast;
        private CheckBox checkbox_tag_alert17_beacon;
        private CheckBox checkbox_tag_alert16_datastream;
        private CheckBox checkbox_tag_alert16_broadcast;
        private CheckBox checkbox_tag_alert16_beacon;
        private CheckBox checkbox_tag_alert15_datastream;
        private CheckBox checkbox_tag_alert15_broadcast;
        private CheckBox checkbox_tag_alert15_beacon;
        private CheckBox checkbox_tag_alert14_datastream;
        private CheckBox checkbox_tag_alert14_broadcast;
        private CheckBox checkbox_tag_alert14_beacon;
        private CheckBox checkbox_tag_alert13_datastream;
        private CheckBox checkbox_tag_alert13_broadcast;
        private CheckBox checkbox_tag_alert13_beacon;
        private CheckBox checkbox_tag_alert12_datastream;
        private CheckBox checkbox_tag_alert12_broadcast;
        private CheckBox checkbox_tag_alert12_beacon;
        private CheckBox checkbox_tag_alert11_datastream;
        private CheckBox checkbox_tag_alert11_broadcast;
        private CheckBox checkbox_tag_alert11_beacon;
        /// <summary>
        /// Description, row label, tag text, colour pickers and simulation box for rows 11 to 20,
        /// declared from row 20 down to row 11.
        /// </summary>
        private TextBox textbox_tag_alert20_description;
        private Label label_alert_tag20;
        private TextBox textbox_tag_alert20_text;
        private ComboBox combobox_tag_alert20_font_color;
        private TextBox textbox_tag_alert20_simulation;
        private ComboBox combobox_tag_alert20_background_color;
        private TextBox textbox_tag_alert19_description;
        private Label label_alert_tag19;
        private TextBox textbox_tag_alert19_text;
        private ComboBox combobox_tag_alert19_font_color;
        private TextBox textbox_tag_alert19_simulation;
        private ComboBox combobox_tag_alert19_background_color;
        private TextBox textbox_tag_alert18_description;
        private Label label_alert_tag18;
        private TextBox textbox_tag_alert18_text;
        private ComboBox combobox_tag_alert18_font_color;
        private TextBox textbox_tag_alert18_simulation;
        private ComboBox combobox_tag_alert18_background_color;
        private TextBox textbox_tag_alert17_description;
        private Label label_alert_tag17;
        private TextBox textbox_tag_alert17_text;
        private ComboBox combobox_tag_alert17_font_color;
        private TextBox textbox_tag_alert17_simulation;
        private ComboBox combobox_tag_alert17_background_color;
        private TextBox textbox_tag_alert16_description;
        private Label label_alert_tag16;
        private TextBox textbox_tag_alert16_text;
        private ComboBox combobox_tag_alert16_font_color;
        private TextBox textbox_tag_alert16_simulation;
        private ComboBox combobox_tag_alert16_background_color;
        private TextBox textbox_tag_alert15_description;
        private Label label_alert_tag15;
        private TextBox textbox_tag_alert15_text;
        private ComboBox combobox_tag_alert15_font_color;
        private TextBox textbox_tag_alert15_simulation;
        private ComboBox combobox_tag_alert15_background_color;
        private TextBox textbox_tag_alert14_description;
        private Label label_alert_tag14;
        private TextBox textbox_tag_alert14_text;
        private ComboBox combobox_tag_alert14_font_color;
        private TextBox textbox_tag_alert14_simulation;
        private ComboBox combobox_tag_alert14_background_color;
        private TextBox textbox_tag_alert13_description;
        private Label label_alert_tag13;
        private TextBox textbox_tag_alert13_text;
        private ComboBox combobox_tag_alert13_font_color;
        private TextBox textbox_tag_alert13_simulation;
        private ComboBox combobox_tag_alert13_background_color;
        private TextBox textbox_tag_alert12_description;
        private Label label_alert_tag12;
        private TextBox textbox_tag_alert12_text;
        private ComboBox combobox_tag_alert12_font_color;
        private TextBox textbox_tag_alert12_simulation;
        private ComboBox combobox_tag_alert12_background_color;
        private TextBox textbox_tag_alert11_description;
        private Label label_alert_tag11;
        private TextBox textbox_tag_alert11_text;
        private ComboBox combobox_tag_alert11_font_color;
        private TextBox textbox_tag_alert11_simulation;
        private ComboBox combobox_tag_alert11_background_color;
        /// <summary>
        /// The cq CheckBoxes for rows 11 to 20 are declared apart from the other three checkbox
        /// kinds, so a search for a row's full set of controls has to cover this block as well.
        /// </summary>
        private CheckBox checkbox_tag_alert20_cq;
        private CheckBox checkbox_tag_alert19_cq;
        private CheckBox checkbox_tag_alert18_cq;
        private CheckBox checkbox_tag_alert17_cq;
        private CheckBox checkbox_tag_alert16_cq;
        private CheckBox checkbox_tag_alert15_cq;
        private CheckBox checkbox_tag_alert14_cq;
        private CheckBox checkbox_tag_alert13_cq;
        private CheckBox checkbox_tag_alert12_cq;
        private CheckBox checkbox_tag_alert11_cq;

        private string direction = "ltr";
        /// <summary>
        /// Builds the dialog. Field initializers, including the ToolTip below, run before this body
        /// does, so they already exist when InitializeComponent is called.
        /// </summary>
        public Form24()
        {
            // Must come first: until it runs, every control field declared above is null, and any
            // code that touches a control before this call throws a NullReferenceException.
            InitializeComponent();
        }

        /// <summary>
        /// Header and detail strings are kept in pairs: one pair for the email notification help
        /// and one for the alert tag help. They are ordinary instance fields, neither const nor
        /// readonly, so code in this class can assign new text to them before they are shown.
        /// </summary>
        String messagebox_what_is_email_notification_header = "What is email notification?";
        /// <summary>
        /// The \n\n sequences split the text into two paragraphs when it is shown. The second
        /// paragraph says replies are routed back to the callsign that raised the alert, and only
        /// if the gateway supports inbound email.
        /// </summary>
        String messagebox_what_is_email_notification_details = "If you're operating an email gateway (configured under Settings), you can enable certain alerts to also be sent via email to one or more recipients (separate multiple addresses with commas).\n\nIf your gateway supports inbound email, replies to these alerts will be queued and delivered to the callsign that triggered the original alert.";
        String messagebox_what_are_alert_tags_header = "What are alert tags?";
        /// <summary>
        /// The \n\n and \n sequences lay the text out as an opening paragraph followed by one "&gt;
        /// " line for each example use. "color of your choice.You" has no space after the full
        /// stop, so it is shown exactly as written.
        /// </summary>
        String messagebox_what_are_alert_tags_details = "When an alert tag is detected in a beacon/cq/broadcast or during a chat, an alarm sound is fired and the triggering message is highlighted in a color of your choice.You can disable the alert tags alarm sound under the 'Appearance and sounds' menu.\n\nAlert tags can used in various ways such as\n> EmComm – Broadcast an emergency message with an alert tag that will trigger an alarm and visual effect on all stations.\n> Personalized notification - get notified about certain broadcast message such as CQ or WX updates.\n> Track callsigns - get notified when a certain callsign calls CQ or Beacons.\n> Special CQ alerts - get notified when someone calls a CQ POTA / NA etc.";
        /// <summary>
        /// A single ToolTip for the email notification column, created by a field initializer with
        /// each form instance, so each dialog has its own tooltip object.
        /// </summary>
        ToolTip tp_email_notification = new ToolTip();
    }
}
