/*
 * Shows one alert in a read-only detail window. The constructor builds the designer controls, sets
 * the text boxes' font size from the shared mailbox font size and fills them through
 * load_data_to_form. The Load handler then swaps the icon for software id 2, replaces captions
 * from a localization INI file when that is enabled, applies the shared color scheme and finally
 * passes the form to ui_uplift.apply. The close button is the only interaction, and it just closes
 * the form. Every setting is read from static members of VarAC, so those must hold their values
 * before the form is created or loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VarAC
{
	public partial class Form29 : Form
	{
		/// <summary>
		/// Most arguments are shown as given; alert_time, frequency and source_id are formatted or
		/// mapped to text by load_data_to_form first.
		/// </summary>
		public Form29 (int source_id, string from_callsign, string to_callsign, string alert_tag, string alert_name, string source_text, DateTime alert_time, bool read_status, int folder_id, long frequency)
		{
			InitializeComponent ();
			// Each resized box gets a new Font at VarAC.mailbox_font_size points in the existing
			// family; textbox_source, the labels and the button keep their designer fonts.
			this.textbox_to.Font = new Font (this.textbox_to.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_from.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_time.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_source_text.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_alert_tag.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_alert_name.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_frequency.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);
			this.textbox_band.Font = new Font (this.textbox_from.Font.FontFamily, (float) VarAC.mailbox_font_size, GraphicsUnit.Point);

			// The boxes are filled here in the constructor, so they already hold the alert's data
			// before Load runs and restyles them.
			load_data_to_form (source_id, from_callsign, to_callsign, alert_tag, alert_name, source_text, alert_time, read_status, folder_id, frequency);
		}
		private void Form29_Load (object sender, EventArgs e) {
			if (VarAC.software_id == 2) {
				//If software SAFECOM, change icon
				this.Icon = global::VarAC.Properties.Resources.app_icon_SafecomLink;
			}

			//localize user interface
			if (VarAC.ui_language_from_file == true) {
				// The INI file is opened only when localization from file is enabled; every key
				// looked up is the prefix alert_info_ followed by a control name or form_title.
				IniFile localization_file = new IniFile (VarAC.ui_language_file_path);
				string localization_text = "";
				string section_name = "alert_info_";

				// An empty result is treated as no translation and the designer's English caption
				// stays, so a missing key never blanks a label or the title.
				localization_text = VarAC.get_localization_text (localization_file, section_name + "form_title");
				if (localization_text != "") {
					this.Text = localization_text;
				}

				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_alert_name");
				if (localization_text != "") {
					this.label_alert_name.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_source");
				if (localization_text != "") {
					this.label_source.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_alert_tag");
				if (localization_text != "") {
					this.label_alert_tag.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_from");
				if (localization_text != "") {
					this.label_from.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_band");
				if (localization_text != "") {
					this.label_band.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_frequency");
				if (localization_text != "") {
					this.label_frequency.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_to");
				if (localization_text != "") {
					this.label_to.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_time");
				if (localization_text != "") {
					this.label_time.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "label_source_text");
				if (localization_text != "") {
					this.label_source_text.Text = localization_text;
				}
				localization_text = VarAC.get_localization_text (localization_file, section_name + "button_close");
				if (localization_text != "") {
					this.button_close.Text = localization_text;
				}
			}

			// Colors are applied on every Load, after localization; labels and text boxes share
			// one foreground/background pair, while the close button gets its own button colors
			// and flat style.
			this.BackColor = VarAC.color_background;
			this.textbox_to.ForeColor = VarAC.color_foreground;
			this.textbox_to.BackColor = VarAC.color_background;
			this.textbox_from.ForeColor = VarAC.color_foreground;
			this.textbox_from.BackColor = VarAC.color_background;
			this.textbox_time.ForeColor = VarAC.color_foreground;
			this.textbox_time.BackColor = VarAC.color_background;
			this.textbox_source.ForeColor = VarAC.color_foreground;
			this.textbox_source.BackColor = VarAC.color_background;
			this.textbox_source_text.ForeColor = VarAC.color_foreground;
			this.textbox_source_text.BackColor = VarAC.color_background;
			this.textbox_alert_tag.ForeColor = VarAC.color_foreground;
			this.textbox_alert_tag.BackColor = VarAC.color_background;
			this.textbox_alert_name.ForeColor = VarAC.color_foreground;
			this.textbox_alert_name.BackColor = VarAC.color_background;
			this.textbox_frequency.ForeColor = VarAC.color_foreground;
			this.textbox_frequency.BackColor = VarAC.color_background;
			this.textbox_band.ForeColor = VarAC.color_foreground;
			this.textbox_band.BackColor = VarAC.color_background;

			this.label_to.ForeColor = VarAC.color_foreground;
			this.label_to.BackColor = VarAC.color_background;
			this.label_from.ForeColor = VarAC.color_foreground;
			this.label_from.BackColor = VarAC.color_background;
			this.label_time.ForeColor = VarAC.color_foreground;
			this.label_time.BackColor = VarAC.color_background;
			this.label_source_text.ForeColor = VarAC.color_foreground;
			this.label_source_text.BackColor = VarAC.color_background;
			this.label_source.ForeColor = VarAC.color_foreground;
			this.label_source.BackColor = VarAC.color_background;
			this.label_alert_tag.ForeColor = VarAC.color_foreground;
			this.label_alert_tag.BackColor = VarAC.color_background;
			this.label_alert_name.ForeColor = VarAC.color_foreground;
			this.label_alert_name.BackColor = VarAC.color_background;
			this.label_frequency.ForeColor = VarAC.color_foreground;
			this.label_frequency.BackColor = VarAC.color_background;
			this.label_band.ForeColor = VarAC.color_foreground;
			this.label_band.BackColor = VarAC.color_background;

			this.label_band.ForeColor = VarAC.color_foreground;
			this.label_band.BackColor = VarAC.color_background;
			this.label_frequency.ForeColor = VarAC.color_foreground;
			this.label_frequency.BackColor = VarAC.color_background;

			this.button_close.ForeColor = VarAC.color_button_enabled_foreground;
			this.button_close.BackColor = VarAC.color_button_set2_background;
			this.button_close.FlatStyle = VarAC.button_style;

			this.DialogResult = DialogResult.None;

			// Runs last, so whatever it changes on the form is not overwritten by the color and
			// caption assignments above.
			ui_uplift.apply (this);
		}

		/// <summary>
		/// Wired to button_close in the designer; it only closes the form.
		/// </summary>
		private void button_cancel_Click (object sender, EventArgs e) {
			this.Close ();
		}
		private void load_data_to_form (int source_id, string from_callsign, string to_callsign, string alert_tag, string alert_name, string source_text, DateTime alert_time, bool read_status, int folder_id, long frequency) {
			this.textbox_to.Text = to_callsign;
			this.textbox_from.Text = from_callsign;
			// The time uses the shared VarAC.datetime_format and is then upper-cased, so any
			// letters the format produces, such as month names or AM/PM markers, appear in
			// capitals.
			this.textbox_time.Text = alert_time.ToString (VarAC.datetime_format).ToUpper ();
			this.textbox_source_text.Text = source_text;
			this.textbox_alert_tag.Text = alert_tag;
			this.textbox_alert_name.Text = alert_name;
			// The same frequency value feeds both the formatted frequency box and the band box.
			this.textbox_frequency.Text = VarAC.convert_freq_long_to_string (frequency);
			this.textbox_band.Text = VarAC.convert_freq_to_band (frequency, 1);

			// Source ids 1 to 4 map to fixed English names that the localization above does not
			// touch; any other id leaves textbox_source with its designer text, which is empty.
			switch (source_id) {
				case 1:
					this.textbox_source.Text = "Beacon";
					break;
				case 2:
					this.textbox_source.Text = "CQ";
					break;
				case 3:
					this.textbox_source.Text = "Broadcast";
					break;
				case 4:
					this.textbox_source.Text = "Datastream";
					break;
			}
		}
	}
}
