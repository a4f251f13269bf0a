/*
 * These xUnit tests cover the callsign history features against the database that TestRun.start()
 * prepares: contacts, last-heard frames, earlier QSOs, stored SNR reports and the hourly path
 * analysis. Rows are written either by raw SQL through VarAC.db_connect() or by the program's own
 * writers, then read back through VarAC methods or through the forms, whose private members and
 * controls are reached by reflection or by the RemainingTests.control helper. Each test calls
 * TestRun.start() first and then relies only on the rows it writes itself.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace VarAC.Tests
{
    public class HistoryTests
    {
        /// <summary>
        /// Inserts one finished QSO with a fixed frequency, locator and own callsign, which started
        /// hours_ago hours before now and lasted 12 minutes, and returns its new guid so SNR
        /// reports can point at it; a null SNR is stored as DBNull.
        /// </summary>
        internal static string qso(string call, string band, int hours_ago, int? snr_sent = -5, int? snr_received = -8)
        {
            string guid = Guid.NewGuid().ToString();
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO qso (guid, mode, submode, starttime, endtime, frequency, band, callsign, my_callsign, snr_sent, snr_received, locator, is_ping, is_deleted, clean_callsign) " +
                                                         "VALUES (@g, 'VARA', '', @start, @end, 14105000, @band, @call, 'N0CALL', @sent, @rcvd, 'JN58TD', 0, 0, @call)", conn))
            {
                cmd.Parameters.AddWithValue("@g", guid);
                cmd.Parameters.AddWithValue("@start", DateTime.UtcNow.AddHours(-hours_ago));
                cmd.Parameters.AddWithValue("@end", DateTime.UtcNow.AddHours(-hours_ago).AddMinutes(12));
                cmd.Parameters.AddWithValue("@band", band);
                cmd.Parameters.AddWithValue("@call", call);
                cmd.Parameters.AddWithValue("@sent", (object)snr_sent ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@rcvd", (object)snr_received ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
            return guid;
        }

        /// <summary>
        /// The first write passes a lowercase callsign and locator, and the lookup with the
        /// uppercase callsign finds them stored uppercased; the second write passes -1 as the last
        /// argument, yet the level read back is still 3, and Item1 is unchanged, so the second
        /// write updated the same row.
        /// </summary>
        [Fact]
        public void a_contact_is_saved_read_back_and_updated_keeping_its_pactor_level()
        {
            TestRun.start();
            VarAC.write_contact_to_db("dl1aaa", "Hans", "Munich", "jn58td", "met on 40m", "", true, "hans@example.org", 3);
            var c = VarAC.get_contact_details("DL1AAA");
            Assert.True(c.Item1 > 0);
            Assert.Equal(Tuple.Create("Hans", "Munich", "JN58TD"), c.Item2);
            Assert.Equal("met on 40m", c.Item3);
            Assert.Equal("hans@example.org", c.Item5);
            Assert.True(c.Item6);
            Assert.Equal(3, c.Item7.Item2);
            VarAC.write_contact_to_db("DL1AAA", "Hans-Peter", "Munich", "JN58TD", "", "", false, "", -1);
            var again = VarAC.get_contact_details("DL1AAA");
            Assert.Equal(c.Item1, again.Item1);
            Assert.Equal("Hans-Peter", again.Item2.Item1);
            Assert.Equal(3, again.Item7.Item2);
        }

        [Fact]
        public void the_history_window_saves_the_loaded_contact_and_puts_emojis_in_each_new_message()
        {
            TestRun.start();
            VarAC.write_contact_to_db("DL2BBB", "Anna", "Bonn", "JO30NR", "", "", false, "", -1);
            VarAC.write_contact_to_db("DL3CCC", "Carl", "Kiel", "JO54AH", "", "", false, "", -1);
            // The window is opened on DL2BBB; its private fields and handlers are reached by
            // reflection, so renaming any of these members breaks the test at run time.
            using (Form15 window = new Form15("DL2BBB", 0, 0))
            {
                Func<string, object> field = name => typeof(Form15).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                Action<string, object[]> call = (name, args) => typeof(Form15).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args);
                call("load_contact_details", new object[0]);
                // Another callsign typed without a lookup: Edit and Save still write the loaded contact.
                ((TextBox)field("textbox_ch_callsign")).Text = "DL3CCC";
                // Edit and Save are run after the callsign box was changed, so the asserts after
                // the window is closed show which contact was written.
                call("button_edit_Click", new object[] { null, EventArgs.Empty });
                ((TextBox)field("textbox_ch_name")).Text = "Anna B";
                call("button_save_Click", new object[] { null, EventArgs.Empty });

                // History rows go in at the top; each one gets its emojis.
                foreach (string msg in new[] { "TU!", "FB!" })
                    call("write_dg_ch_data_stream_log", new object[] { "", msg, 1, true, 1, "DL2BBB", DateTime.UtcNow, true, "", 0, 0, "", false, 0 });
                // FB! was written last and is expected at row 0, so each new row goes in above the
                // older ones.
                DataGridView grid = (DataGridView)field("dg_ch_data_stream_log");
                Assert.StartsWith(char.ConvertFromUtf32(0x1F44C), grid.Rows[0].Cells["datastream_message"].Value.ToString());
                // The earlier message is expected at row 1, starting with the text given here
                // followed by a space.
                Assert.StartsWith("THANK YOU! ", grid.Rows[1].Cells["datastream_message"].Value.ToString());
            }
            // Only DL2BBB took the new name; DL3CCC keeps the name it was written with.
            Assert.Equal("Anna B", VarAC.get_contact_details("DL2BBB").Item2.Item1);
            Assert.Equal("Carl", VarAC.get_contact_details("DL3CCC").Item2.Item1);
        }

        [Fact]
        public void last_heard_lists_the_callsigns_frames_of_the_time_window_oldest_first()
        {
            TestRun.start();
            // Arguments run callsign, the value read back as Item2, band, minutes ago, locator,
            // text, frequency and SNR; the 50-hour frame lies outside the 24-hour window and the
            // G4BBB frame belongs to another callsign.
            TestRun.heard("DL1AAA", 2, "40m", 5 * 60, "JN58", "beacon", 7105000, -9);
            TestRun.heard("DL1AAA", 1, "40m", 1 * 60, "JN58", "CQ &lt;QRV&gt;", 7105000, -9);
            TestRun.heard("DL1AAA", 1, "40m", 50 * 60, "JN58", "too old", 7105000, -9);
            TestRun.heard("G4BBB", 1, "40m", 1 * 60, "IO91", "someone else", 7105000, -9);
            // The frame from five hours ago comes first, so the rows are ordered oldest first.
            var rows = VarAC.read_last_heard_from_db(24, "DL1AAA", VarAC.varac_cluster_instance_number);
            Assert.Equal(2, rows.Count);
            Assert.Equal(2, rows[0].Item2);
            Assert.Equal(1, rows[1].Item2);
            Assert.Equal(7105000L, rows[1].Item3.Item1);
            // The text was stored with HTML entities and is expected back with them decoded.
            Assert.Equal("CQ <QRV>", rows[1].Item4);
            Assert.Equal("DL1AAA", rows[1].Item5);
            Assert.Equal(-9, rows[1].Item6);
            Assert.Equal("JN58", rows[1].Item7.Item2);
            // An unknown callsign gives an empty list, not null.
            Assert.Empty(VarAC.read_last_heard_from_db(24, "K1NEVER", VarAC.varac_cluster_instance_number));
        }

        [Fact]
        public void an_earlier_qso_is_found_by_callsign_and_band()
        {
            TestRun.start();
            qso("DL1AAA", "20m", 30);
            // An empty band matches a QSO on any band and Item4 reports the band found, while
            // asking for 40m gives false in Item2 for a QSO held only on 20m.
            var known = VarAC.check_previos_qso_with_callsign("DL1AAA", "");
            Assert.True(known.Item1);
            Assert.Equal("20m", known.Item4);
            Assert.False(VarAC.check_previos_qso_with_callsign("DL1AAA", "40m").Item2);
            Assert.False(VarAC.check_previos_qso_with_callsign("G4BBB", "").Item1);
        }

        [Fact]
        public void the_snr_chart_of_a_past_qso_draws_its_stored_reports_in_time_order()
        {
            TestRun.start();
            VarAC.myfullcallsign = "N0CALL";
            // The G4BBB QSO added in the list below gets a report too, so the chart must keep only
            // the reports of this guid.
            string guid = qso("DL1AAA", "20m", 2);
            DateTime start = DateTime.UtcNow.AddHours(-2);
            // Each tuple holds the QSO guid, the direction, the SNR and the minutes after start;
            // the two HIS reports are listed out of time order on purpose.
            var reports = new[] { Tuple.Create(guid, "HIS", -7, 2), Tuple.Create(guid, "MY", -3, 3), Tuple.Create(guid, "HIS", -12, 1), Tuple.Create(qso("G4BBB", "20m", 2), "HIS", 5, 1) };
            foreach (var r in reports)
            {
                using (SQLiteConnection conn = VarAC.db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO qso_snr_report (guid, qso_guid, snr_direction, snr, creation_time) VALUES (@g, @qso, @dir, @snr, @time)", conn))
                {
                    cmd.Parameters.AddWithValue("@g", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@qso", r.Item1);
                    cmd.Parameters.AddWithValue("@dir", r.Item2);
                    cmd.Parameters.AddWithValue("@snr", r.Item3);
                    cmd.Parameters.AddWithValue("@time", start.AddMinutes(r.Item4));
                    cmd.ExecuteNonQuery();
                }
            }
            // What a click on the chart cell of the QSO in the callsign history does.
            VarAC.load_snr_data_by_qso_guid(guid);
            // The data must already be loaded by load_snr_data_by_qso_guid before this form is
            // built, since the form is given no guid.
            using (Form21 form = new Form21(0, 0, "HISTORICAL", 14105000, "DL1AAA", "2024-03-01 10:15"))
            {
                form.Show();
                SeriesCollection series = RemainingTests.control<Chart>(form, "chart1").Series;
                // MY reports go to the series named after the own callsign and HIS reports to the
                // series named after the other station.
                Assert.Equal("Mine (N0CALL)", series[0].Name);
                Assert.Equal(new[] { -3.0 }, series[0].Points.Select(p => p.YValues[0]));
                Assert.Equal("DL1AAA", series[1].Name);
                // The HIS reports come out sorted by time, -12 at one minute and -7 at two
                // minutes, not in insert order.
                Assert.Equal(new[] { -12.0, -7.0 }, series[1].Points.Select(p => p.YValues[0]));
                // The X value is an OLE date, compared to six decimal places because start was
                // taken slightly after the QSO was inserted.
                Assert.Equal(start.AddMinutes(1).ToOADate(), series[1].Points[0].XValue, 6);
            }
        }

        [Fact]
        public void the_path_analyzer_averages_the_snr_heard_by_hour_and_marks_the_best_hour()
        {
            TestRun.start();
            VarAC.mycallsign = "N0CALL";
            // Half past an hour a day ago, so that frames a day apart fall into one hour.
            int day = 1440 + DateTime.UtcNow.Minute - 30;
            TestRun.heard("DL1AAA", 2, "20m", day, null, null, 14105000, -10);
            // This frame is a day older than the first but in the same hour, so that hour averages
            // -10 and -4 into -7.
            TestRun.heard("DL1AAA", 1, "20m", day + 1440, null, null, 14105000, -4);
            TestRun.heard("DL1AAA", 2, "20m", day + 180, null, null, 14105000, -2);
            // The 40m frame, the G4BBB frame and the frame 40 days older must all be left out,
            // which is why only two hour rows are expected.
            TestRun.heard("DL1AAA", 2, "40m", day + 360, null, null, 7105000, 5);
            TestRun.heard("G4BBB", 2, "20m", day + 360, null, null, 14105000, 5);
            TestRun.heard("DL1AAA", 2, "20m", day + 40 * 1440 + 360, null, null, 14105000, 5);
            string hour = DateTime.UtcNow.AddMinutes(-day).ToString("HH:00");
            string best_hour = DateTime.UtcNow.AddMinutes(-day - 180).ToString("HH:00");
            using (Form48 form = new Form48(0, 0, "DL1AAA", "20m"))
            {
                form.Show();
                RemainingTests.control<Button>(form, "button_analyze").PerformClick();
                var rows = RemainingTests.control<DataGridView>(form, "dg_snr_by_hour").Rows.Cast<DataGridViewRow>()
                    .ToDictionary(r => r.Cells[0].Value.ToString(), r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value)));
                Assert.Equal(2, rows.Count);
                // The first cells read -7 as the average, -4 as the best value and 2 as the frame
                // count for this hour.
                Assert.Equal("-7|-4|2|1|DL1AAA", rows[hour]);
                Assert.Equal("-2|-2|1|1|DL1AAA", rows[best_hour]);
                // Exactly one point carries a label, and it marks the hour three hours earlier,
                // whose -2 average is the highest.
                DataPoint best = RemainingTests.control<Chart>(form, "chart_snr_by_hour").Series[0].Points.Single(p => p.Label != "");
                Assert.Equal("-2 dB (Best)", best.Label);
                Assert.Equal(best_hour, DateTime.FromOADate(best.XValue).ToString("HH:00"));
            }
        }
    }
}
