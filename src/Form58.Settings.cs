using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>Where the caller asked the window to open; the saved place wins when it is on screen.</summary>
        private int start_screen_position_x;
        private int start_screen_position_y;

        // ---------------------------------------------------- Legend check boxes ----------------------

        /// <summary>Live logs on or off: saved, and the log strip laid out or taken away.</summary>
        private void checkbox_live_logs_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapLiveLogs", checkbox_live_logs.Checked ? "ON" : "OFF", "OTHER");
            if (checkbox_live_logs.Checked)
            {
                // Forces both panes to load on the next refresh.
                logs_app_seen = -1;
                logs_modem_seen = -1;
                logs_app_scroll = 0;
                logs_modem_scroll = 0;
                refresh_logs();
            }
            layout_rail();
            map.Invalidate();
        }

        /// <summary>
        /// "Show console" shows or hides the main window; the map stays. The main window's own
        /// state (dashboard_hidden) follows the box.
        /// </summary>
        private void checkbox_show_dashboard_CheckedChanged(object sender, EventArgs e)
        {
            if (dashboard_tick_syncing) return;
            bool hidden = !checkbox_show_dashboard.Checked;
            VarAC.dashboard_hidden = hidden;
            VarAC main = get_dashboard();
            if (main != null)
            {
                try
                {
                    main.BeginInvoke(new Action(() =>
                    {
                        if (hidden)
                        {
                            main.Hide();
                        }
                        else
                        {
                            main.ShowInTaskbar = true;
                            main.Show();
                            if (main.WindowState == FormWindowState.Minimized) main.WindowState = FormWindowState.Normal;
                            main.Activate();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Map: unable to show or hide the main window: " + ex.Message);
                }
            }
            map.Invalidate(panel_rect);
        }

        /// <summary>Keeps "Show console" in step when the main window is shown or hidden by other means.</summary>
        private void sync_dashboard_tick()
        {
            if (!dashboard_mode) return;
            bool want = !VarAC.dashboard_hidden;
            if (checkbox_show_dashboard.Checked == want) return;
            dashboard_tick_syncing = true;
            try
            {
                checkbox_show_dashboard.Checked = want;
            }
            finally
            {
                dashboard_tick_syncing = false;
            }
            map.Invalidate(panel_rect);
        }

        /// <summary>The map fills the whole window, or only the space between the panels.</summary>
        private void checkbox_map_fill_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapFillWindow", checkbox_map_fill.Checked ? "ON" : "OFF", "OTHER");
            layout_rail();
            NotOver();
            map.Invalidate();
        }

        /// <summary>The internet gateways' globes on the map, on or off.</summary>
        private void checkbox_internet_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapInternetGateways", checkbox_internet.Checked ? "ON" : "OFF", "OTHER");
            map.Invalidate();
        }

        /// <summary>The VMail envelopes (for me, and held by me), on or off; both boxes share this.</summary>
        private void checkbox_vmail_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapVmailIn", checkbox_vmail_in.Checked ? "ON" : "OFF", "OTHER");
            MyIni.Write("MapVmailOut", checkbox_vmail_out.Checked ? "ON" : "OFF", "OTHER");
            map.Invalidate();
        }

        /// <summary>Only EmComm stations on the map and in the list, on or off.</summary>
        private void checkbox_emcomm_only_CheckedChanged(object sender, EventArgs e)
        {
            MyIni.Write("MapEmcommOnly", checkbox_emcomm_only.Checked ? "ON" : "OFF", "OTHER");
            map.Invalidate();
        }

        /// <summary>The EmComm-only filter applies while its row is in the legend (in EmComm mode) and ticked.</summary>
        private bool emcomm_only_filter()
        {
            if (!legend_controls.Contains(checkbox_emcomm_only)) return false;
            return checkbox_emcomm_only.Checked;
        }

        /// <summary>The EmComm-only row is in the legend while the console is in EmComm mode.</summary>
        private void sync_emcomm_filter_row()
        {
            bool want = dashboard_mode && emcomm_mode();
            bool has = legend_controls.Contains(checkbox_emcomm_only);
            if (want == has) return;
            if (want) legend_controls.Add(checkbox_emcomm_only);
            else legend_controls.Remove(checkbox_emcomm_only);
            layout_rail();
            map.Invalidate();
        }

        // ---------------------------------------------------- Settings saved elsewhere ----------------------

        /// <summary>
        /// After the settings were saved (the main window reloads them while load_configs is
        /// set), the map takes the new values in: the link rows, my own place and name, the
        /// layout and the title.
        /// </summary>
        private void reload_settings_tick()
        {
            if (VarAC.load_configs)
            {
                if (settings_reload_asked == DateTime.MinValue) settings_reload_asked = DateTime.UtcNow;
                // A reload that never ends is taken as done after ten seconds.
                if ((DateTime.UtcNow - settings_reload_asked).TotalSeconds < 10) return;
            }
            if (settings_reload_asked == DateTime.MinValue) return;
            settings_reload_asked = DateTime.MinValue;
            me_local = new map_me(VarAC.myfullcallsign, VarAC.mylocator);
            read_link_settings();
            Text = base_title();
            layout_rail();
            map.Invalidate();
        }
    }
}
