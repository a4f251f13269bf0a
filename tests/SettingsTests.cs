/*
 * Tests of the settings window run it on its own STA thread through run_settings. That helper
 * opens the window, lets a test set controls by reflection once the window is shown, invokes the
 * private save handler and records the title of any message box that appears. The first test saves
 * values, checks them in the ini file and in the core after load_settings, then reopens the window
 * to read the saved value back. The second gives an invalid port and expects the refusal title,
 * with the ini file left byte-for-byte unchanged. The third checks that switching profile is
 * refused while a link is up. Each test first calls TestRun.start for a fresh run folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    /// <summary>
    /// The settings window as the console opens it: its controls are set, Save is clicked, and
    /// a message box it shows is answered and its title kept.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Returns the title of the message box seen while saving, or null when none appeared. The
        /// callback runs inside Shown, so the controls exist and the message loop is already
        /// running.
        /// </summary>
        static string run_settings(Action<Form4> change)
        {
            string message = null;
            Exception error = null;
            // WinForms needs an STA thread with its own message loop. A failure inside the window
            // is caught here and checked after Join, so it fails the test as an assertion.
            var ui = new Thread(() =>
            {
                try
                {
                    Form4 settings = new Form4(VarAC.varac_ini_file);
                    settings.Shown += (s, e) =>
                    {
                        change(settings);
                        // The save handler's message box is modal and blocks the Invoke below.
                        // This timer still ticks every 200 ms inside the box's own loop, reads its
                        // title and closes it, so the save call can return.
                        var watcher = new System.Windows.Forms.Timer { Interval = 200 };
                        watcher.Tick += (s2, e2) =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                            if (box == null) return;
                            message = box.Text;
                            box.Close();
                        };
                        watcher.Start();
                        typeof(Form4).GetMethod("button_config_save_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { settings, EventArgs.Empty });
                        // The save may already have closed the window; closing it otherwise ends
                        // Application.Run so the thread finishes.
                        if (!settings.IsDisposed) settings.Close();
                    };
                    Application.Run(settings);
                }
                catch (Exception ex) { error = ex; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A window still open after 60 seconds fails the test instead of hanging it.
            Assert.True(ui.Join(60000));
            Assert.Null(error);
            return message;
        }

        static void set_text(Form4 settings, string control, string text)
        {
            ((Control)typeof(Form4).GetField(control, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(settings)).Text = text;
        }

        [Fact]
        public void saved_settings_are_written_and_loaded_back_into_the_window_and_the_core()
        {
            TestRun.start();
            // Both values are valid, so no message box is expected.
            Assert.Null(run_settings(s => { set_text(s, "textbox_slot_size_hz", "750"); set_text(s, "textbox_flrig_port", "12346"); }));
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            Assert.Equal("750", ini.Read("SlotStepHz", "QSO"));
            Assert.Equal("12346", ini.Read("FlrigPort", "RIG_FLRIG_CONFIG"));
            Assert.True(VarAC.load_configs);
            VarAC.load_settings();
            Assert.Equal(750, VarAC.slot_step);
            Assert.True(VarAC.vmail_send_relay_notifications);
            Assert.True(VarAC.datastream_load_history);
            string reloaded = null;
            Assert.Null(run_settings(s => reloaded = ((Control)typeof(Form4).GetField("textbox_slot_size_hz", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(s)).Text));
            Assert.Equal("750", reloaded);
        }

        [Fact]
        public void a_wrong_value_is_refused_and_nothing_is_written()
        {
            TestRun.start();
            string before = File.ReadAllText(VarAC.varac_run_dir + VarAC.varac_ini_file);
            // The port is not a number, so the save is refused, and the valid slot size must not
            // be written either.
            string message = run_settings(s => { set_text(s, "textbox_slot_size_hz", "900"); set_text(s, "textbox_flrig_port", "abc"); });
            Assert.Equal("FlRig misconfiguration", message);
            Assert.Equal(before, File.ReadAllText(VarAC.varac_run_dir + VarAC.varac_ini_file));
        }

        [Fact]
        public void a_second_profile_is_switched_to_only_when_no_link_is_up()
        {
            string dir = TestRun.start();
            // Writing an ini file into the run folder is enough for it to be listed as a profile.
            new IniFile(dir + "Portable.ini").Write("Mycall", "G4XYZ", "MY_INFO");
            Assert.Contains(VarAC.profile_files(), f => f.Name == "Portable.ini");
            VarAC.connected_to_station = true;
            Assert.False(VarAC.switch_profile("Portable.ini"));
            VarAC.connected_to_station = false;
            Assert.True(VarAC.switch_profile("Portable.ini"));
            Assert.Equal("Portable.ini", VarAC.restart_with_ini);
            // The core's state is static and tests run one after another in one process, so the
            // restart request is cleared for later tests.
            VarAC.restart_with_ini = "";
            VarAC.user_perform_application_restart = false;
        }
    }
}
