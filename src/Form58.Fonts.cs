/*
 * Defines the form's fonts by on-screen role and a per-station alert lookup. Each font property is
 * expression-bodied and keeps no cached value, so every read calls zoom_font again with a fixed
 * family, base size and style. That way, text drawn with these fonts follows whatever zoom_font
 * applies at the time of the read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

namespace VarAC
{
	public partial class Form58 : Form
	{
		private Font translate_font => zoom_font("Arial", 7.5f, FontStyle.Regular);
		private Font pill_font     => zoom_font("Arial", 8.5f, FontStyle.Regular);
		private Font pick_font     => zoom_font("Arial", 9f, FontStyle.Bold);
		private Font legend_notice_font => zoom_font("Arial", 7.5f, FontStyle.Italic);
		private Font section_title_font => zoom_font("Arial", 8f, FontStyle.Bold);
		/// <summary>
		/// This and map_notice_title_font use Segoe UI families, while the other fonts use Arial.
		/// </summary>
		private Font logo_font => zoom_font("Segoe UI Semibold", 10.5f, FontStyle.Regular);
		private Font new_badge_font => zoom_font("Arial", 6.5f, FontStyle.Bold);
		private Font rail_big   => zoom_font("Arial", 18f, FontStyle.Bold);
		private Font rail_small => zoom_font("Arial", 9f, FontStyle.Bold);
		private Font map_notice_title_font => zoom_font("Segoe UI", 9.5f, FontStyle.Bold);
		private Font notif_title_font  => zoom_font("Arial", 9f, FontStyle.Bold);
		private Font notif_text_font   => zoom_font("Arial", 8.5f, FontStyle.Regular);
		private Font notif_small_font  => zoom_font("Arial", 8f, FontStyle.Regular);
		private Font notif_badge_font  => zoom_font("Arial", 8f, FontStyle.Bold);
		private Font reminder_font => zoom_font("Arial", 8.5f, FontStyle.Regular);
		private Font reminder_bold => zoom_font("Arial", 8.5f, FontStyle.Bold);
		private Font toggle_title_font => zoom_font("Arial", 8.5f, FontStyle.Bold);
		private Font toggle_sub_font   => zoom_font("Arial", 7.5f, FontStyle.Bold);
		private Font beacon_log_font   => zoom_font("Arial", 9f, FontStyle.Regular);
		/// <summary>
		/// Gives null when the alerts checkbox is unchecked or no entry matches. Otherwise it keys
		/// on the text before the first space, so "AB1CD 5" looks up "AB1CD". Callers must handle
		/// the null result.
		/// </summary>
		private List<map_alert> station_alerts(string callsign) => this.checkbox_alerts.Checked && this.alerts.TryGetValue(callsign.Split(' ')[0], out List<map_alert> result) ? result : (List<map_alert>) null;
	}
}
