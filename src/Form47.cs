/*
 * Shows a small always-on-top tip window with a header, read-only text and an optional link
 * button, and closes it after a countdown. The constructor stores the caller's texts and position,
 * then applies localized captions and right-to-left layout when a language file is enabled. The
 * Load handler copies the stored texts into the controls, places the window and starts a
 * one-second timer. Each tick raises the window and counts down, closing it at zero or once the
 * shared stop signal is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;  //  for Process.Start to open URL in browser

namespace VarAC
{
	public partial class Form47 : Form
	{
		/// <summary>
		/// These are static, so each new tip overwrites the position seen by every instance of this
		/// form.
		/// </summary>
		public static int start_screen_position_x = 50;
		public static int start_screen_position_y = 50;

		private int timer_counter;
		private Timer tmr;

		/// <summary>
		/// Countdown start in seconds; the timer closes the form when the count reaches zero.
		/// </summary>
		private int tip_wait_time_sec = 30;	//close, no matter what
		private string tip_details_text = "";
		private string tip_header_text = "";
		private string tip_close = "CLOSE";
		private string tip_learn_more = "LEARN MORE";
		private string tip_learn_mode_url_text = "";

		public Form47(int screen_position_x, int screen_position_y, string tip_header, string tip_details, string tip_learn_more_url)
		{
			InitializeComponent();

			start_screen_position_x = screen_position_x;
			start_screen_position_y = screen_position_y;
			tip_details_text = tip_details;
			tip_header_text = tip_header;
			tip_learn_mode_url_text = tip_learn_more_url;

			// Each lookup below keeps the designer default when the localization call returns an
			// empty string.
			if (VarAC.ui_language_from_file)
			{
				IniFile language_ini = new IniFile(VarAC.ui_language_file_path);
				string localized_text = "";
				string localized_text_section = "tip_popup_";
				string form_direction = "ltr";

				localized_text = VarAC.get_localization_text(language_ini, localized_text_section + "form_title");
				if (localized_text != "") { this.Text = localized_text; }

				localized_text = VarAC.get_localization_text(language_ini, localized_text_section + "direction");
				if (localized_text != "") { form_direction = localized_text; }

				// Only the exact value "rtl" flips the layout; any other value leaves it
				// left-to-right.
				if (form_direction == "rtl")
				{
					this.textbox_tip_details.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
					this.label_tip_header.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
					this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
				}

				localized_text = VarAC.get_localization_text(language_ini, localized_text_section + "button_tip_close");
				if (localized_text != "") { button_tip_close.Text = localized_text; }

				localized_text = VarAC.get_localization_text(language_ini, localized_text_section + "button_tip_learn_more");
				if (localized_text != "") { button_tip_learn_more.Text = localized_text; }
			}
		}

		private void button_close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Form47_Load(object sender, EventArgs e)
		{
			//Set form icon
			if (VarAC.software_id == 2) { this.Icon = global::VarAC.Properties.Resources.app_icon_SafecomLink; }

			this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);
			this.TopMost = true;

			label_tip_header.Text = tip_header_text;
			textbox_tip_details.Text = tip_details_text;
			if (tip_learn_mode_url_text != "")
			{
				this.button_tip_learn_more.Visible = true;
			}
			else
			{
				this.button_tip_learn_more.Visible = false;
				// With the link button hidden, the close button is centered: at the designer width
				// of 482 and a button width of 106, Left becomes 188.
				this.button_tip_close.Left = (this.ClientSize.Width - this.button_tip_close.Width) / 2;	//center the button_tip_close
			}

			timer_counter = tip_wait_time_sec;

			tmr = new Timer();
			tmr.Tick += new EventHandler(tmr_Tick);
			tmr.Interval = 1000; // 1000 ms = 1sec
			tmr.Start();
			// A closed window's timer would tick on in the console's loop.
			FormClosed += (s, e) => tmr.Stop();

			ui_uplift.apply(this, null);
		}

		private void tmr_Tick(object sender, EventArgs e)
		{
			this.TopMost = true;
			this.Activate();

			// Starting at 30, the first tick leaves 29, and the button then reads "CLOSE (29)".
			timer_counter--;
			// The stop signal forces the counter to zero, so this same tick closes the window.
			if (VarAC.tip_popup_form_thread_stop_signal == true) { timer_counter = 0; }  //recently displayed other tip, so close
			if (timer_counter == 0) { tmr.Stop(); Close(); }
			this.button_tip_close.Text = tip_close + " (" + timer_counter.ToString() + ")";
		}

		private void button_tip_learn_more_Click(object sender, EventArgs e)
		{
			// The stored URL is passed to the shell to open, and then the tip closes.
			System.Diagnostics.Process.Start(this.tip_learn_mode_url_text);
			Close();
		}

	} //end of class Form47
} //end of namespace VarAC
