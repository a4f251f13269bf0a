/*
 * Exercises whole features of the core end to end: each test starts a fresh run folder through
 * TestRun.start, drives real windows or static core methods, and then checks saved files, database
 * rows, ini values or grid contents. Windows are found by control name and filled the way a user
 * would, so a renamed designer control breaks the matching test. Several tests poll with
 * StandInModem.wait_for and Application.DoEvents, because timers in the windows only fire while
 * messages are pumped. Static core fields changed for a test are reset by the next TestRun.start,
 * or restored in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    public class RemainingTests
    {
        /// <summary>
        /// Searches child containers too. The [0] throws when no control has the name, and the cast
        /// throws when the control has another type, so a wrong name fails loudly.
        /// </summary>
        internal static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void scheduler_rows_saved_in_the_window_are_loaded_again()
        {
            TestRun.start();
            using (Form10 form = new Form10(0, 0))
            {
                form.Show();
                control<TextBox>(form, "textbox_scan_freq1").Text = "14105000";
                control<CheckBox>(form, "checkbox_scan_freq_enabled_1").Checked = true;
                control<TextBox>(form, "textbox_scan_freq2").Text = "7105000";
                control<ComboBox>(form, "combobox_scan_wait_time_2").SelectedItem = "30";
                control<CheckBox>(form, "checkbox_scan_freq_send_beacon_2").Checked = true;
                control<MaskedTextBox>(form, "maskedtextbox_scan_freq_start_utc_time_2").Text = "0600";
                control<MaskedTextBox>(form, "maskedtextbox_scan_freq_end_utc_time_2").Text = "0900";
                // Clicking save and closing writes both rows, which the second half reads back
                // through the core rather than through the window.
                control<Button>(form, "button_save_and_close").PerformClick();
            }
            // Emptying the list first means the assertion can only pass if
            // load_frequency_scheduler refills it from what the window saved.
            VarAC.frequency_scanner_list.Clear();
            VarAC.load_frequency_scheduler();
            // Row 1 keeps the wait time it was never given, 5, and beacon 0. Row 2 carries the
            // chosen 30 and beacon 1, and its typed "0600" and "0900" come back as "06:00" and
            // "09:00".
            Assert.Equal(new[] { "14105000|5|0|0|00:00|00:00", "7105000|30|1|0|06:00|09:00" }, VarAC.frequency_scanner_list);
            // Only row 2, the row given a UTC window, gets a parking schedule entry, and it is
            // keyed by its row number.
            Assert.Equal(new[] { 2 }, VarAC.hashtable_parking_schedule.Keys.Cast<int>());
            Assert.Equal(new[] { "SCHEDULER", "SCANNER" }, VarAC.frequency_scheduler_steps());
            // A second window must show the saved values again, so the round trip covers both
            // loading paths.
            using (Form10 form = new Form10(0, 0))
            {
                form.Show();
                Assert.Equal("7105000", control<TextBox>(form, "textbox_scan_freq2").Text);
                Assert.Equal("30", control<ComboBox>(form, "combobox_scan_wait_time_2").SelectedItem);
                Assert.Equal("06:00", control<MaskedTextBox>(form, "maskedtextbox_scan_freq_start_utc_time_2").Text);
            }
        }

        [Fact]
        public void ale_candidates_come_best_first_and_the_unusable_last()
        {
            string dir = TestRun.start();
            string allowed = Path.Combine(dir, "allowed.txt");
            File.WriteAllText(allowed, "1000000-30000000\n");
            // The allowed range spans every test frequency, so no candidate is rejected for lying
            // outside it.
            VarAC.auto_qsy_allowed_frequency_list_file_name = allowed;
            VarAC.current_freq = 14105000;
            // Three scanner frequencies 3 kHz apart. 14114000 is heard but left out of this list.
            VarAC.frequency_scanner_list = new[] { 14105000L, 14108000L, 14111000L }.Select(f => f + "|10|1|0|00:00|00:00").ToList();
            TestRun.heard("DL1AAA", 2, "20m", 30, null, null, 14105000, -12);
            TestRun.heard("DL1AAA", 2, "20m", 20, null, null, 14105000, -10);
            TestRun.heard("DL1AAA/P", 2, "20m", 90, null, null, 14108000, -3);
            TestRun.heard("DL1AAA", 2, "20m", 5, null, null, 14111000, -19);
            TestRun.heard("DL1AAA", 2, "20m", 5, null, null, 14114000, 2);
            // A beacon from another callsign on a known frequency, which must not count toward the
            // averages for the searched call.
            TestRun.heard("G4BBB", 2, "20m", 5, null, null, 14105000, 5);
            var list = VarAC.ale_candidates("DL1AAA");
            // 14108000 ranks first although it was heard only from the "/P" variant, so that
            // variant counts for the call. 14114000 is not in the scanner list and 14111000 is
            // heard at -19, so both sort after the usable one.
            Assert.Equal(new[] { 14108000L, 14105000L, 14114000L, 14111000L }, list.Select(c => c.frequency));
            // The two beacons on 14105000 at -12 and -10 average to -11. The other callsign's +5
            // there is not included.
            Assert.Equal(-11, list[1].avg_snr);
            Assert.Equal(2, list[1].beacons);
            Assert.Equal("", list[0].reason);
            Assert.Contains("scanner", list[2].reason);
            Assert.Contains("threshold", list[3].reason);
        }

        [Fact]
        public void a_licence_code_typed_into_the_licence_window_is_refused()
        {
            TestRun.start();
            using (Form53 form = new Form53(0, 0, false))
            {
                // The code is pasted as a user would paste it. The window must judge it at once,
                // without any button being clicked.
                control<TextBox>(form, "textbox_license_code").Text = "Szk5QUJDfDR8MjA5OS0wMS0wMXwx.c2lnbmF0dXJl";
                Assert.False(control<Button>(form, "button_continue").Enabled);
                // A refused code still leaves a message in the status box.
                Assert.NotEqual("", control<TextBox>(form, "textbox_license_status").Text);
            }
        }

        [Fact]
        public void the_bbs_list_is_answered_from_its_folder()
        {
            string dir = TestRun.start();
            VarAC.bbs_dir = Path.Combine(dir, "bbs");
            Directory.CreateDirectory(VarAC.bbs_dir);
            File.WriteAllText(Path.Combine(VarAC.bbs_dir, "net|plan.txt"), "hello");
            // 1234 zero bytes, so the listed size can be checked exactly against the "hello"
            // file's 5 bytes.
            File.WriteAllBytes(Path.Combine(VarAC.bbs_dir, "map.png"), new byte[1234]);
            VarAC.bbs_enabled = true;
            string answer = VarAC.bbs_list_answer("DL1AAA");
            Assert.StartsWith("<BBS_LIST:", answer);
            var files = VarAC.bbs_parse_list(VarAC.tag_decode(answer, "<BBS_LIST:"));
            // The entries come back sorted by name and keep their full names after tag_decode and
            // bbs_parse_list.
            Assert.Equal(new[] { "map.png", "net|plan.txt" }, files.Select(f => f.Item1));
            Assert.Equal(new[] { 1234, 5 }, files.Select(f => f.Item3));
            // No load_settings follows, so bbs_list_answer has to read the access limit from the
            // ini on each call.
            new IniFile(VarAC.varac_ini_file).Write("LimitAccessToCallsigns", "ON", "BBS");
            new IniFile(VarAC.varac_ini_file).Write("LimitAccessToCallsignsList", "G4BBB, F5CCC", "BBS");
            Assert.Equal("<BBS_LIST_REJECTED>", VarAC.bbs_list_answer("DL1AAA"));
            // "G4BBB-7" passes although only "G4BBB" is listed, so a dash suffix is dropped before
            // matching the list.
            Assert.StartsWith("<BBS_LIST:", VarAC.bbs_list_answer("G4BBB-7"));
        }

        [Fact]
        public void back_up_now_copies_the_database_and_profile_and_drops_the_oldest_beyond_the_retention()
        {
            string dir = TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("BackupRetention", "2", "DATA_RETENTIONS");
            ini.Write("BackupDirectory", dir + "saved", "DATA_RETENTIONS");
            VarAC.load_settings();
            string guid = HistoryTests.qso("DL1AAA", "20m", 1);
            // Two earlier backup folders named the way the program names them. With retention 2,
            // the new backup makes three.
            foreach (string old in new[] { "20240101_000000", "20250101_000000" }) Directory.CreateDirectory(Path.Combine(dir + "saved", VarAC.software_name + "_backup_" + old));
            new VarAC().map_menu_click("backup_tool_strip_menu_item");
            // Sorting by name sorts by timestamp, so the backup just made comes last and the 2024
            // folder, the oldest, is the one removed.
            string[] kept = Directory.GetDirectories(dir + "saved").OrderBy(d => d).ToArray();
            Assert.Equal(2, kept.Length);
            Assert.EndsWith("_backup_20250101_000000", kept[0]);
            Assert.True(File.Exists(Path.Combine(kept[1], VarAC.varac_ini_file)));
            // Opens the copied database file itself, proving the qso row written before the backup
            // is in the copy.
            using (SQLiteConnection copy = new SQLiteConnection("Data Source=" + Path.Combine(kept[1], Path.GetFileName(VarAC.db_file))))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT callsign FROM qso WHERE guid = @g", copy))
            {
                copy.Open();
                cmd.Parameters.AddWithValue("@g", guid);
                Assert.Equal("DL1AAA", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void the_cluster_view_lists_the_instances_and_one_that_stops_reporting_goes_offline()
        {
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("ClusterEnabled", "ON", "VARAC_CLUSTER");
            ini.Write("InstanceName", "Tower", "VARAC_CLUSTER");
            ini.Write("InstanceNumber", "2", "VARAC_CLUSTER");
            VarAC.load_settings();
            // Instance 2 on the shared database reports once and stops; this one is number 1.
            VarAC.cluster_keepalive(false);
            ini.Write("InstanceName", "Shack", "VARAC_CLUSTER");
            ini.Write("InstanceNumber", "1", "VARAC_CLUSTER");
            VarAC.load_settings();
            VarAC.cluster_keepalive(false);
            // Lowering the grace lets instance 2 be judged offline within the 20 second wait
            // below.
            VarAC.varac_cluster_instance_is_busy_keepalive_grace = 3;
            try
            {
                using (Form60 view = new Form60())
                {
                    view.Show();
                    DataGridView grid = view.Controls.OfType<DataGridView>().Single();
                    // Joins number, name and status of each row, giving one string to compare.
                    Func<string> rows = () => string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value));
                    Assert.Equal("1 Shack (this one) Online, 2 Tower Online", rows());
                    // DoEvents lets the view's timer refresh the grid while the wait polls for the
                    // last row to change.
                    StandInModem.wait_for(() => { Application.DoEvents(); return !rows().EndsWith("Online"); }, 20000);
                    Assert.Equal("1 Shack (this one) Online, 2 Tower Offline", rows());
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later tests in the same process see 60
                // again.
                VarAC.varac_cluster_instance_is_busy_keepalive_grace = 60;
            }
        }

        [Fact]
        public void a_tip_is_shown_every_other_start_in_order_until_all_have_been_shown()
        {
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("ShowTips", "ON", "OTHER");
            // The start hook is private and static, so the test reaches it through reflection.
            MethodInfo start = typeof(VarAC).GetMethod("show_tip_at_start", BindingFlags.NonPublic | BindingFlags.Static);
            // The header of the tip window a start opens within the seconds given (null: none), closed again.
            Func<int, string> tip_of_a_start = seconds =>
            {
                start.Invoke(null, null);
                Form tip = null;
                // Returns null when no tip window opens in time, which is how a start without a
                // tip is detected.
                if (!StandInModem.wait_for(() => (tip = VarAC.find_open_form("Form47")) != null, seconds * 1000)) return null;
                // The window sets its header as it loads: until then it shows the designer's "TIP".
                string header = null;
                // The label is read through Invoke on the thread that owns the window. Polling
                // continues until the text is no longer "TIP".
                StandInModem.wait_for(() => (header = (string)tip.Invoke((Func<string>)(() => control<Label>(tip, "label_tip_header").Text))) != "TIP", 10000);
                tip.Invoke((Action)tip.Close);
                // Waiting for the window to go away stops the next start from finding the old
                // window.
                StandInModem.wait_for(() => VarAC.find_open_form("Form47") == null, 10000);
                return header;
            };
            Assert.Equal("Canned messages", tip_of_a_start(20));
            // The second start shows no tip, and the third shows the next tip in order.
            Assert.Null(tip_of_a_start(8));
            Assert.Equal("Frequency scheduler and scanner", tip_of_a_start(20));
            // With n tips, the counter is set to 2n-2 so the next start reaches the last tip.
            ini.Write("TipsStarts", (2 * VarAC.tip_count - 2).ToString(), "OTHER");
            Assert.Equal("Path finder", tip_of_a_start(20));
            start.Invoke(null, null);
            start.Invoke(null, null);
            // Three starts after 2n-2 leave the counter at 2n, not 2n+1, so it stops advancing
            // once every tip has been shown.
            Assert.Equal((2 * VarAC.tip_count).ToString(), ini.Read("TipsStarts", "OTHER"));
        }

        [Fact]
        public void a_closed_bbs_list_leaves_the_next_lists_refresh_alone()
        {
            TestRun.start();
            // A one-file catalog, so the new list has a known row to show once it has refreshed.
            VarAC.bbs_list_request_catalog = new List<Tuple<string, DateTime, int>> { Tuple.Create("plan.txt", DateTime.UtcNow, 5) };
            Form50 list = new Form50(0, 0);
            list.Show();
            list.Close();
            // Opening the list again asks for a refresh: the new list takes it, the closed one's timer has stopped.
            VarAC.bbs_refresh_file_list = true;
            Form50 again = new Form50(0, 0);
            again.Show();
            // Pumps messages for at most 40 × 50 ms = 2 s, until some window clears the refresh
            // flag.
            for (int i = 0; i < 40 && VarAC.bbs_refresh_file_list; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Reads the closed window's private timer: it must be stopped, so only the new list
            // handled the refresh.
            Assert.False(((Timer)typeof(Form50).GetField("refreshTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list)).Enabled);
            Assert.Equal("plan.txt", control<DataGridView>(again, "datagridview_bbs_file_list").Rows[0].Cells[0].Value);
            again.Close();
        }
    }
}
