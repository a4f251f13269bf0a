using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        public static bool inquire_is_open;
        public static bool image_gallery_form_is_open;
        public static bool gestures_form_is_open;
        /// <summary>
        /// The threads of the DX-cluster spot window and the upgrade window.
        /// </summary>
        public static Thread dxcluster_form_thread;
        public static Thread software_upgrade_thread;
        /// <summary>
        /// The QSY popup plays its sound (mute_all_sounds still silences it).
        /// </summary>
        public static bool play_sound_qsy_invitation = true;

        /// <summary>
        /// The open window with this Name, or null.
        /// </summary>
        public static Form find_open_form(string name)
        {
            try
            {
                return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && !f.IsDisposed);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Opens a window on its own STA thread, as the program's windows are opened; when a window
        /// with that Name is already open it is brought to the front instead.
        /// </summary>
        public static Thread open_window(string name, Func<Form> make)
        {
            Form open = find_open_form(name);
            if (open != null)
            {
                focus_form(open);
                return null;
            }
            Thread thread = new Thread(() =>
            {
                try
                {
                    run_window(make);
                }
                catch (Exception ex)
                {
                    write_log("ERROR opening window " + name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs the window that make creates until it is closed, for the thread that opens it; a
        /// dialog is shown modal, disposed once closed, and its answer returned. Under Mono's X11
        /// driver a second thread's message loop takes the X events that another thread waits for,
        /// and a scrolling box then hangs the program: there, while the console is shown, the
        /// window is created and shown on the console's thread and this thread waits until it is
        /// closed (or, aborted, closes it), a dialog not modal there; an error in making it is
        /// logged. Elsewhere it gets this thread's own loop.
        /// </summary>
        public static DialogResult run_window(Func<Form> make, bool dialog = false)
        {
            Form58 console = dashboard_map;
            if (Type.GetType("Mono.Runtime") == null || console == null || console.IsDisposed || !console.IsHandleCreated)
            {
                return show_window(make(), dialog, null);
            }
            Form form = null;
            DialogResult answer = DialogResult.None;
            ManualResetEvent closed = new ManualResetEvent(false);
            try
            {
                console.Invoke(new Action(() => show_window(form = make(), dialog, closed)));
                while (!closed.WaitOne(1000) && !console.IsDisposed) { }
                if (dialog && form != null) answer = form.DialogResult == DialogResult.None ? DialogResult.Cancel : form.DialogResult;
            }
            catch (ThreadAbortException)
            {
                if (form != null && !form.IsDisposed) console.BeginInvoke(new Action(form.Close));
            }
            catch (Exception ex)
            {
                // Mono's Invoke hands on an error raised in make wrapped.
                log_window_error(null, new ThreadExceptionEventArgs(ex.GetBaseException()));
            }
            return answer;
        }

        // An error raised in a handler on the console's thread (the program's start hands them
        // here), or in its loop under Mono, is logged.
        public static void log_window_error(object sender, ThreadExceptionEventArgs e)
        {
            write_log("ERROR in a window: " + e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
        }

        // Shows form: without closed, a dialog modal, else in this thread's own message loop (either
        // disposed once its loop ends, even by an error); with closed (on the console's thread),
        // shown, closed being set when it closes. A dialog there is not modal, so the console and
        // the other windows still answer: the DialogResult it sets closes it, as ShowDialog would.
        static DialogResult show_window(Form form, bool dialog, ManualResetEvent closed)
        {
            DialogResult answer = DialogResult.None;
            if (form == null) closed?.Set();
            else if (dialog && closed == null) using (form) answer = form.ShowDialog();
            else if (closed == null) using (form) Application.Run(form);
            else
            {
                System.Windows.Forms.Timer answered = new System.Windows.Forms.Timer { Interval = 100 };
                answered.Tick += (s, e) => { if (form.DialogResult != DialogResult.None) form.Close(); };
                form.FormClosed += (s, e) => { answered.Dispose(); closed.Set(); };
                form.Show();
                if (dialog) answered.Start();
            }
            return answer;
        }

        /// <summary>
        /// Opens the inquire window (ask the linked station for information).
        /// </summary>
        public static void open_inquire(string inquire_type, int center_x, int center_y)
        {
            inquire_is_open = true;
            open_window("Form38", () => new Form38(center_x, center_y, inquire_type));
        }

        /// <summary>
        /// Opens the BBS file list of the linked station, showing the list already come.
        /// </summary>
        public static void open_bbs_file_list(int center_x, int center_y)
        {
            bbs_file_list_is_open = true;
            bbs_refresh_file_list = true;
            open_window("Form50", () => new Form50(center_x, center_y));
        }

        /// <summary>
        /// Shows a picture in the image viewer; without a position it opens at the console's
        /// centre.
        /// </summary>
        public static void show_image(string path, int x = int.MinValue, int y = int.MinValue)
        {
            if (!File.Exists(path))
            {
                write_log("Image not found: " + path);
                return;
            }
            if (x == int.MinValue || y == int.MinValue)
            {
                System.Drawing.Point center = main_screen_center();
                x = center.X;
                y = center.Y;
            }
            open_window("Form32_" + path, () =>
            {
                Form32 viewer = new Form32(x, y, path);
                viewer.Name = "Form32_" + path;
                return viewer;
            });
        }

        /// <summary>
        /// Opens a web link or a folder with the desktop's opener.
        /// </summary>
        public static void open_link(string link)
        {
            try
            {
                if (Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", "\"" + link + "\"");
                }
                else
                {
                    Process.Start(link);
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR opening " + link + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the settings window (Form4) on the profile's settings file, on its own STA thread
        /// like the other windows, centred on x,y and showing the named tab (a tab page's Name such
        /// as "tab_gps"; empty keeps the first). An open settings window is brought to the front
        /// instead. Groups whose feature is off are greyed out. Closing the window sets
        /// load_configs.
        /// </summary>
        public static void open_settings(int x, int y, string tab = "")
        {
            open_window("Form4", () =>
            {
                Form4 settings = new Form4(varac_ini_file);
                settings.StartPosition = FormStartPosition.Manual;
                settings.Location = new System.Drawing.Point(Math.Max(0, x - settings.Width / 2), Math.Max(0, y - settings.Height / 2));
                if (!feature_path_finder) settings.feature_deactivate_settings_path_finder();
                if (!feature_call_out) settings.feature_deactivate_settings_call_out();
                if (!feature_vmail) settings.feature_deactivate_settings_vmail();
                if (!feature_send_file) settings.feature_deactivate_settings_send_file();
                settings.select_tab(tab);
                return settings;
            });
        }

        /// <summary>
        /// An entry of a drop-down list: the text shown and the value it stands for.
        /// </summary>
        public class ComboboxItem
        {
            public string Text;
            public string Value;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Opens the broadcast window (Form23) addressed to to ("" for all stations) via the
        /// digipeaters via, centred on x, y (the main screen's centre when they are not given).
        /// </summary>
        public static void open_broadcast(string to, string via, int x = default, int y = default)
        {
            if (x == 0 && y == 0)
            {
                System.Drawing.Point center = main_screen_center();
                x = center.X;
                y = center.Y;
            }
            open_window("Form23", () =>
            {
                Form23 broadcast = new Form23(to, via, x - 240, y - 130);
                broadcast.TopMost = true;
                return broadcast;
            });
        }
    }
}
