using System;
using System.IO;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The core window: it loads the settings and the database, keeps the program's state,
    /// and shows the console (the map window) as the program's main screen while it stays hidden.
    /// </summary>
    public partial class VarAC : Form
    {
        /// <summary>
        /// The core window stays hidden behind the console.
        /// </summary>
        public static bool dashboard_hidden = true;

        bool started;
        readonly Timer settings_timer = new Timer();

        public VarAC()
        {
            Name = "VarAC";
            Text = software_name;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 120);
            BackColor = color_background;
            ForeColor = color_foreground;
            FormClosing += VarAC_FormClosing;
            FormClosed += VarAC_FormClosed;
            settings_timer.Interval = 1000;
            settings_timer.Tick += settings_timer_Tick;
        }

        /// <summary>
        /// Sets the run folder and the profile, loads the settings, and opens (or at first start
        /// creates) the profile and the database.
        /// </summary>
        public static void start_up(string run_dir, string ini_name)
        {
            set_paths(run_dir, ini_name);
            write_log(software_name + " starting, profile " + varac_ini_file);
            string ini_path = varac_run_dir + varac_ini_file;
            write_default_profile(ini_path);
            load_settings();
            open_database();
            refresh_mailbox_counters();
            refresh_relay_notification_count();
            refresh_alerts_count();
        }

        // Application.Run shows the core window: the first time, the program starts up, and the
        // window itself stays hidden when the console stands in for it.
        protected override void SetVisibleCore(bool value)
        {
            if (!started)
            {
                started = true;
                string[] args = Environment.GetCommandLineArgs();
                start_up(AppDomain.CurrentDomain.BaseDirectory, args.Length > 1 ? args[1] : "");
                load_localization();
                Text = software_form_title();
                settings_timer.Start();
                CreateHandle();
                away_watch_start();
                open_console();
                start_services();
                frequency_scheduler_start_up();
                bbs_start();
                cluster_start();
                show_tip_at_start();
                pactor_open_panel_on_startup();
            }
            // Mono's message loop only runs timers once the main form has been shown, so the core
            // window is shown and then hidden again straight away when the console stands in for it.
            base.SetVisibleCore(value);
            if (value && dashboard_hidden && IsHandleCreated) BeginInvoke(new Action(Hide));
        }

        // A window that changed the settings sets load_configs; they are read again here.
        void settings_timer_Tick(object sender, EventArgs e)
        {
            qso_log_take_set_fields();
            if (!load_configs) return;
            load_settings();
            load_localization();
            Text = software_form_title();
            start_services();
            write_log("Settings reloaded");
        }

        void VarAC_FormClosing(object sender, FormClosingEventArgs e)
        {
            settings_timer.Stop();
            stop_services();
            if (pactor_connected_to_modem) pactor_disconnect();
            IniFile ini = new IniFile(varac_ini_file);
            if (ini.Read("AutomaticBackup", "DATA_RETENTIONS") == "ON" && !skip_backup_upon_exit)
            {
                backup(backup_dir);
            }
            write_log(software_name + " closing");
        }

        void VarAC_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (restart_with_ini != "") start_new_instance();
        }
    }
}
