/*
 * Tests the map console (Form58) and the static VarAC data it reads: stations heard in a time
 * window, the notification list, the chat message queue, keyboard navigation, windows opened from
 * the console, errors raised in windows, and the map's filters. Each test begins with
 * TestRun.start(), then drives VarAC's static members or a new VarAC instance directly. The window
 * tests build the console on an STA thread of their own and run its message loop there, then reach
 * its private fields and methods by reflection. The test thread waits on Application.Idle or polls
 * with StandInModem.wait_for under timeouts, so a hang fails an assertion instead of stalling the
 * run.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using Xunit;

namespace VarAC.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void stations_heard_are_read_for_the_time_window_with_their_type()
        {
            TestRun.start();
            // The fourth argument acts as the frame's age in minutes: with a 60-minute window,
            // G4BBB's 300-minute-old beacon falls outside, so the last hour holds DL1AAA and
            // G4BBB's 5-minute CQ frame, two entries in all.
            TestRun.heard("DL1AAA", 1, "20m", 10, "JN58");
            TestRun.heard("G4BBB", 2, "40m", 300, "IO91");
            TestRun.heard("G4BBB", 1, "40m", 5, "");
            // The argument is the window length in minutes; 1440 below is a whole day, which takes
            // in the 300-minute-old beacon.
            VarAC.map_data[] last_hour = VarAC.map_get_stations_data(60);
            Assert.Equal(2, last_hour.Length);
            // Type 1 frames read back as "CQ" and type 2 frames as "Beacon".
            Assert.Equal("CQ", last_hour.First(d => d.callsign == "DL1AAA").type);
            // A frame without a locator takes the station's last known one.
            Assert.Equal("IO91", last_hour.First(d => d.callsign == "G4BBB").locator);
            VarAC.map_data[] last_day = VarAC.map_get_stations_data(1440);
            Assert.Contains(last_day, d => d.callsign == "G4BBB" && d.type == "Beacon" && d.band == "40m");
        }

        [Fact]
        public void notifications_are_listed_marked_read_and_deleted()
        {
            TestRun.start();
            int version = VarAC.notification_version;
            // The list and the version counter are static, so the test compares against the
            // version read first rather than against a fixed number.
            VarAC.add_notification(5, "DL1AAA", "New VMail", "Hello", "g1");
            VarAC.add_notification(2, "G4BBB", "Chat", "Hi", "g2");
            Assert.True(VarAC.notification_version > version);
            var list = VarAC.map_get_notifications(10);
            Assert.Equal(2, list.Count);
            // G4BBB, the second one added, is expected at the head of the list.
            Assert.Equal("G4BBB", list[0].callsign);
            Assert.True(list.All(n => n.is_new && !n.is_read));
            // Marks DL1AAA read and deletes G4BBB, so one read entry is left for DL1AAA.
            VarAC.map_notification_read(list[1].id);
            VarAC.map_notification_delete(list[0].id);
            list = VarAC.map_get_notifications(10);
            Assert.Single(list);
            Assert.True(list[0].is_read);
            VarAC.map_notifications_clear();
            Assert.Empty(VarAC.map_get_notifications(10));
        }

        [Fact]
        public void queued_chat_messages_can_be_taken_back_and_tags_stay_queued()
        {
            TestRun.start();
            // The remove and take methods are instance members, so a core object is needed even
            // though the queue is static.
            VarAC core = new VarAC();
            // The queue is static and shared by every test, so it is drained first to make the
            // contents exact.
            while (VarAC.message_queue.TryDequeue(out _)) { }
            VarAC.message_queue.Enqueue("hello there");
            VarAC.message_queue.Enqueue(VarAC.tag_is_typing);
            VarAC.message_queue.Enqueue("second");
            // Removal takes out only the matching text and reports whether anything was removed,
            // so a second try returns false.
            Assert.True(core.map_remove_from_queue("second"));
            Assert.False(core.map_remove_from_queue("second"));
            // Taking chat messages keeps the tag_is_typing tag in the queue and hands back only
            // the plain text.
            Assert.Equal(new[] { "hello there" }, core.map_take_chat_messages_from_queue().ToArray());
            Assert.Equal(new[] { VarAC.tag_is_typing }, VarAC.message_queue.ToArray());
        }
    
        [Fact]
        public void the_console_opens_as_the_main_screen_takes_the_keyboard_runs_windows_and_exit_closes_it()
        {
            TestRun.start();
            // With AskBeforeClosing off, the Exit at the end closes the program without a prompt,
            // and confirm_close_program below is expected to return true.
            new IniFile(VarAC.varac_ini_file).Write("AskBeforeClosing", "OFF", "OTHER");
            VarAC core = null;
            Form58 console = null;
            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                core = new VarAC();
                // Reading Handle creates the core's window handle on the UI thread, which
                // core.Invoke in the finally block needs.
                IntPtr handle = core.Handle;
                core.open_console();
                console = VarAC.dashboard_map;
                System.Windows.Forms.Application.Idle += (s, e) => shown.Set();
                System.Windows.Forms.Application.Run(console);
            });
            // WinForms windows and their message loop need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.Wait(30000), "console shown");
            Assert.True(VarAC.map_is_open, "map open");
            // Keyboard access: Tab and F6 move through the console's items, Return on the menu
            // button opens the app menu and Escape closes it.
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            try
            {
                // Each call runs the private member on the console's own thread through Invoke,
                // because the test thread may not touch the form directly.
                Func<string, object[], object> call = (name, args) => console.Invoke((Func<object>)(() => typeof(Form58).GetMethod(name, any).Invoke(console, args)));
                Func<string, object> field = name => console.Invoke((Func<object>)(() => typeof(Form58).GetField(name, any).GetValue(console)));
                // Keys are fed straight to ProcessCmdKey with an empty Message, the path the form
                // uses for command keys.
                Action<System.Windows.Forms.Keys> key = k => call("ProcessCmdKey", new object[] { new System.Windows.Forms.Message(), k });
                // An empty logo_rect means the console has not been laid out yet, and key handling
                // would have nothing to move between.
                Assert.True(StandInModem.wait_for(() => !((System.Drawing.Rectangle)field("logo_rect")).IsEmpty, 10000), "console drawn");
                key(System.Windows.Forms.Keys.Tab);
                object first = field("acc_focus_id");
                Assert.NotEqual("", first);
                key(System.Windows.Forms.Keys.Tab);
                Assert.NotEqual(first, field("acc_focus_id"));
                object region = field("acc_focus_region");
                key(System.Windows.Forms.Keys.F6);
                Assert.NotEqual(region, field("acc_focus_region"));
                // Puts the focus on the logo, the menu button the comment above means.
                call("acc_focus", new object[] { "logo" });
                key(System.Windows.Forms.Keys.Return);
                Assert.True((bool)field("app_menu_shown"), "app menu opened");
                key(System.Windows.Forms.Keys.Escape);
                Assert.False((bool)field("app_menu_shown"), "app menu closed");
                // A window opened from the menu runs on the console's thread and closes there.
                Assert.True(StandInModem.wait_for(() => VarAC.dashboard_map == console, 10000), "console shown on the dashboard");
                // Opens the canned messages window by the name of its menu item.
                core.map_menu_click("canned_messages_tool_strip_menu_item");
                System.Windows.Forms.Form canned = null;
                Assert.True(StandInModem.wait_for(() => (canned = VarAC.find_open_form("Form7")) != null && canned.IsHandleCreated, 30000), "window opened");
            // BeginInvoke and EndInvoke report the id of the thread that runs the window's calls,
            // which must be the console's UI thread.
            Assert.Equal(ui.ManagedThreadId, canned.EndInvoke(canned.BeginInvoke((Func<int>)(() => Thread.CurrentThread.ManagedThreadId))));
                canned.Invoke((Action)canned.Close);
                Assert.True(StandInModem.wait_for(() => VarAC.find_open_form("Form7") == null, 10000), "window closed");
                // With a window opened as a dialog (the QSY selector) the console still takes
                // input, and the dialog's choice is taken.
                VarAC.connected_to_station = true;
                VarAC.open_qsy_invitation(400, 300);
                Form9_QSYF qsy = null;
                Assert.True(StandInModem.wait_for(() => (qsy = (Form9_QSYF)VarAC.find_open_form("Form9_QSYF")) != null && qsy.IsHandleCreated, 30000), "selector opened");
                // The console stays enabled while the selector is open, so it can still take keys.
                Assert.True((bool)console.Invoke((Func<bool>)(() => console.Enabled)), "console enabled");
                key(System.Windows.Forms.Keys.Tab);
                Assert.NotEqual(first, field("acc_focus_id"));
                // Choosing a frequency and setting DialogResult closes the selector with that
                // answer.
                qsy.Invoke((Action)(() => { qsy.selected_qsy_freq = 14108000; qsy.DialogResult = System.Windows.Forms.DialogResult.Yes; }));
                // The selector clears its open flag as it closes, before its opener takes the answer.
                FieldInfo invited = typeof(VarAC).GetField("qsy_invited_freq", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.True(StandInModem.wait_for(() => (long)invited.GetValue(null) == 14108000L, 10000), "invitation sent");
                Assert.True(StandInModem.wait_for(() => VarAC.find_open_form("Form9_QSYF") == null, 10000), "selector gone");
                Assert.True(core.confirm_close_program(console));
            }
            finally
            {
                // Runs even when an assertion fails, so the UI thread always gets the Exit and can
                // end.
                VarAC.connected_to_station = false;
                core.Invoke((Action)(() => core.map_action("Exit")));
            }
            Assert.True(ui.Join(30000), "ui ended");
            // Exit clears both the open flag and dashboard_map.
            Assert.False(VarAC.map_is_open);
            Assert.Null(VarAC.dashboard_map);
        }

        [Fact]
        public void an_error_in_a_window_on_the_consoles_thread_is_logged_and_the_console_goes_on()
        {
            TestRun.start();
            Form58 console = null;
            var shown = new ManualResetEventSlim();
            // The console lives on a thread of its own, so its timers end with it.
            var ui = new Thread(() =>
            {
                // Mono raises Idle for every thread's loop: it is taken once the console is made.
                using (console = new Form58(0, 0, VarAC.map_get_stations_data(60), new VarAC.map_me("K1ABC", "FN42")))
                {
                    System.Windows.Forms.Application.Idle += (s, e) => shown.Set();
                    System.Windows.Forms.Application.Run(console);
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.Wait(30000), "console shown");
            try
            {
                // The console registers itself as dashboard_map, which run_window uses to place
                // windows on its thread.
                Assert.True(StandInModem.wait_for(() => VarAC.dashboard_map == console, 10000), "console on the dashboard");
                // An error making the window: logged, and its opener goes on with no answer.
                Assert.Equal(System.Windows.Forms.DialogResult.None, VarAC.run_window(() => throw new InvalidOperationException("no browser")));
                Assert.Contains("ERROR in a window: no browser", System.IO.File.ReadAllText(VarAC.log_file_varac_log));
                // An error in a shown window's handler: logged, and the console's loop goes on.
                System.Windows.Forms.Form broken = null;
                // run_window blocks its caller until the window closes, so it runs on a separate
                // thread and the test joins that thread after closing the window.
                var opener = new Thread(() => VarAC.run_window(() =>
                {
                    broken = new System.Windows.Forms.Form();
                    broken.Paint += (s, e) => throw new InvalidOperationException("no paint");
                    return broken;
                }));
                opener.Start();
                // Polled in the live log: a reader polling the log file makes the program's appends to it fail.
                Assert.True(StandInModem.wait_for(() =>
                {
                    // A window the display has not yet exposed is asked to paint again.
                    if (broken != null && broken.IsHandleCreated) broken.BeginInvoke((Action)broken.Invalidate);
                    // The log list is locked because the program appends to it from other threads.
                    lock (VarAC.map_app_log) return VarAC.map_app_log.Any(l => l.Contains("ERROR in a window: no paint"));
                }, 30000), "handler error logged");
                // Closing the broken window lets run_window return, so the opener thread can be
                // joined.
                broken.Invoke((Action)broken.Close);
                Assert.True(opener.Join(10000), "opener went on");
                Assert.True((bool)console.Invoke((Func<bool>)(() => console.Visible)));
            }
            finally
            {
                // ExitThread ends Application.Run on the console's thread, after which the using
                // block disposes the console.
                console.Invoke((Action)System.Windows.Forms.Application.ExitThread);
            }
            Assert.True(ui.Join(30000), "console ended");
        }

        [Fact]
        public void the_consoles_type_and_band_filters_choose_the_stations_on_the_map()
        {
            TestRun.start();
            // Type 1 is a CQ and type 2 a beacon; F5CCC and G4BBB are beacons on different bands,
            // so the two filters exclude different stations.
            TestRun.heard("DL1AAA", 1, "20m", 10, "JN58");
            TestRun.heard("G4BBB", 2, "40m", 10, "IO91");
            TestRun.heard("F5CCC", 2, "20m", 10, "JN18");
            List<string> all = null, no_beacons = null, on_40m = null;
            var ui = new Thread(() =>
            {
                // Everything touching the console here runs on the thread that made it, so no
                // Invoke is needed.
                Form58 console = new Form58(0, 0, VarAC.map_get_stations_data(60), new VarAC.map_me("K1ABC", "FN42"));
                IntPtr handle = console.Handle;
                BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public;
                // stations_shown returns the stations grouped by callsign; the keys are sorted so
                // they can be compared with fixed arrays.
                Func<List<string>> shown = () => ((IEnumerable<IGrouping<string, VarAC.map_data>>)typeof(Form58).GetMethod("stations_shown", any).Invoke(console, new object[] { true })).Select(g => g.Key).OrderBy(c => c).ToList();
                var beacons = (System.Windows.Forms.CheckBox)typeof(Form58).GetField("checkbox_beacons", any).GetValue(console);
                var cq = (System.Windows.Forms.CheckBox)typeof(Form58).GetField("checkbox_cq", any).GetValue(console);
                var band = (System.Windows.Forms.ComboBox)typeof(Form58).GetField("combobox_band", any).GetValue(console);
                beacons.Checked = true;
                cq.Checked = true;
                band.Text = "All";
                all = shown();
                // With beacons off only DL1AAA, the one CQ station, is left.
                beacons.Checked = false;
                no_beacons = shown();
                beacons.Checked = true;
                // Beacons back on but band 40m leaves G4BBB, the only 40m station.
                band.Text = "40m";
                on_40m = shown();
                console.Dispose();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The lists are written on the UI thread, so they are read only after it has ended.
            Assert.True(ui.Join(30000));
            Assert.Equal(new[] { "DL1AAA", "F5CCC", "G4BBB" }, all);
            Assert.Equal(new[] { "DL1AAA" }, no_beacons);
            Assert.Equal(new[] { "G4BBB" }, on_40m);
        }
    }
}
