/*
 * Greys out settings controls by feature area (external loggers, path finder, call-out, vmail,
 * file transfer), one method per area. Each method only sets Enabled to false and nothing here
 * turns the controls back on.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VarAC.Properties;

namespace VarAC
{
	public partial class Form4 : Form
	{
		/// <summary>
		/// Covers both the primary and secondary logger targets plus the callsign lookup, API port
		/// and history options; the controls stay visible but cannot be edited.
		/// </summary>
		public void feature_deactivate_settings_external_loggers()
		{
			label_send_log_to.Enabled = false;
			combobox_logger_app.Enabled = false;
			label26.Enabled = false;
			label30.Enabled = false;
			textbox_logger_app_port.Enabled = false;
			label_send_log_to_secondary.Enabled = false;
			combobox_logger_app_secondary.Enabled = false;
			label2.Enabled = false;
			textbox_logger_app_ip_secondary.Enabled = false;
			label3.Enabled = false;
			textbox_logger_app_port_secondary.Enabled = false;
			checkbox_logger_callsign_lookup.Enabled = false;
			label_logger_app_api_port.Enabled = false;
			textbox_logger_app_api_port.Enabled = false;
			checkbox_load_history_upon_connection.Enabled = false;
		}
		/// <summary>
		/// Disabling the group box also disables every control inside it in WinForms.
		/// </summary>
		public void feature_deactivate_settings_path_finder()
		{
			groupbox_path_finder.Enabled = false;
		}
		/// <summary>
		/// Only the CQ slot-wait controls and the skip option are affected, not a whole group box.
		/// </summary>
		public void feature_deactivate_settings_call_out()
		{
			label_cq_slow_wait_time_seconds.Enabled = false;
			combobox_cq_slot_wait_wait_seconds.Enabled = false;
			label_cq_slot_wait_seconds.Enabled = false;
			checkbox_skip_cq_slot_selector.Enabled = false;
		}
		public void feature_deactivate_settings_vmail()
		{
			groupbox_vmail.Enabled = false;
		}
		public void feature_deactivate_settings_send_file()
		{
			groupbox_file_transfer.Enabled = false;
		}
	}
}
