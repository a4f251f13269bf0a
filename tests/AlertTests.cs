/*
 * Exercises alert tags end to end: each test writes the tags file, then drives check_alerts and
 * reads the outcome from the alert map, the unread count, the notification list or the alert
 * table, or runs the tags window itself. check_alerts returns how many alerts it made for one
 * received text. A match is filed under the sender in map_get_alerts as an unread alert and also
 * raises a notification of type 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    public class AlertTests
    {
        /// <summary>
        /// Replaces the whole tags file. Each line reads as tag, description, two colours, four
        /// |-separated 0/1 flags, and a last field that may be empty.
        /// </summary>
        static void tags(params string[] lines)
        {
            File.WriteAllLines(VarAC.alert_tags_file_name, lines);
        }

        [Fact]
        public void a_tag_in_received_text_makes_an_alert()
        {
            TestRun.start();
            tags("POTA,Parks,White,Red,1|1|1|1,");
            Assert.Equal(1, VarAC.check_alerts(2, "DL1AAA", "CQ", "CQ POTA K-1234", 14105000));
            var alert = VarAC.map_get_alerts(10)["DL1AAA"].Single();
            Assert.Equal("POTA", alert.tag);
            Assert.Equal("Parks", alert.name);
            Assert.True(alert.unread);
            Assert.Equal(1, VarAC.alerts_count);
            Assert.Equal(1, VarAC.map_get_notifications(10).Single().type);
        }

        [Fact]
        public void no_alert_when_the_tag_is_off_for_the_source()
        {
            TestRun.start();
            tags("POTA,Parks,White,Red,1|0|1|1,");
            // The second flag is 0, so the tag is off for source 2. The same tag from source 1,
            // whose flag is 1, still alerts.
            Assert.Equal(0, VarAC.check_alerts(2, "DL1AAA", "CQ", "CQ POTA", 14105000));
            Assert.Equal(1, VarAC.check_alerts(1, "DL1AAA", "", "POTA beacon", 14105000));
        }

        [Fact]
        public void an_empty_tag_line_makes_no_alert()
        {
            TestRun.start();
            // A line with an empty tag and a blank line both load as no tag, so no text matches
            // and the tag dictionary stays empty.
            tags(",Nothing,White,Red,1|1|1|1,", "");
            Assert.Equal(0, VarAC.check_alerts(3, "DL1AAA", "ALL", "any text", 14105000));
            Assert.Empty(VarAC.dictionary_alerts_tags);
        }

        [Fact]
        public void an_alert_is_marked_read_archived_and_deleted()
        {
            TestRun.start();
            tags("SOTA,Summits,White,Blue,1|1|1|1,");
            VarAC.check_alerts(3, "G4BBB", "ALL", "on SOTA G/LD-001", 7105000);
            VarAC.check_alerts(4, "F5CCC", "K1ABC", "SOTA tomorrow?", 7105000);
            string archived = guid_of("G4BBB");
            string read = guid_of("F5CCC");
            // Marking one alert read drops the unread count from 2 to 1, and archiving the other
            // drops it to 0. The archived alert moves to folder_id 2, so
            // delete_all_archived_alerts leaves only the read alert from F5CCC.
            VarAC.set_alert_read_status(read, true);
            Assert.Equal(1, VarAC.alerts_count);
            VarAC.archive_alert(archived);
            Assert.Equal(0, VarAC.alerts_count);
            Assert.Equal(2, folder_of(archived));
            VarAC.delete_all_archived_alerts();
            Assert.Equal(new[] { "F5CCC" }, VarAC.map_get_alerts(10).Keys.ToArray());
            VarAC.delete_alert(read);
            Assert.Empty(VarAC.map_get_alerts(10));
        }

        /// <summary>
        /// Each sender makes exactly one alert in these tests, so the scalar is that alert's guid.
        /// </summary>
        static string guid_of(string call)
        {
            using (var conn = VarAC.db_connect())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT guid FROM alert WHERE from_callsign = @c", conn))
            {
                cmd.Parameters.AddWithValue("@c", call);
                return (string)cmd.ExecuteScalar();
            }
        }

        static int folder_of(string guid)
        {
            using (var conn = VarAC.db_connect())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("SELECT folder_id FROM alert WHERE guid = @g", conn))
            {
                cmd.Parameters.AddWithValue("@g", guid);
                return System.Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void tags_saved_in_the_tags_window_are_read_back_as_it_loads_them()
        {
            TestRun.start();
            System.IO.File.WriteAllLines(VarAC.alert_tags_file_name, new[] { "QRP,Low power,White,Red,1|0|1|1,a@b.org", "POTA,Parks,Black,Yellow,0|1|0|1," });
            Exception error = null;
            // The tags window gets its own STA thread and message loop. From Shown, the private
            // save-and-close handler is invoked by reflection, and its closing lets
            // Application.Run return before the 30-second Join. An exception is kept for the test
            // thread, because one thrown on the UI thread would not fail the test.
            var ui = new System.Threading.Thread(() =>
            {
                try
                {
                    Form24 tags = new Form24();
                    tags.Shown += (s, e) =>
                    {
                        tags.Controls.Find("textbox_tag_alert3_text", true)[0].Text = "SOTA";
                        tags.Controls.Find("textbox_tag_alert3_description", true)[0].Text = "Summits";
                        typeof(Form24).GetMethod("button_save_and_close_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tags, new object[] { tags, EventArgs.Empty });
                    };
                    System.Windows.Forms.Application.Run(tags);
                }
                catch (Exception ex) { error = ex; }
            });
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(30000));
            Assert.Null(error);
            // The two lines loaded from the file are written back unchanged, and the third row
            // typed in becomes the third line.
            string[] saved = System.IO.File.ReadAllLines(VarAC.alert_tags_file_name);
            Assert.Equal(new[] { "QRP,Low power,White,Red,1|0|1|1,a@b.org", "POTA,Parks,Black,Yellow,0|1|0|1," }, saved.Take(2));
            Assert.StartsWith("SOTA,Summits,", saved[2]);
        }
    }
}
