using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace VarAC.Tests
{
    public class HistoryTests
    {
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
        public void last_heard_lists_the_callsigns_frames_of_the_time_window_oldest_first()
        {
            TestRun.start();
            TestRun.heard("DL1AAA", 2, "40m", 5 * 60, "JN58", "beacon", 7105000, -9);
            TestRun.heard("DL1AAA", 1, "40m", 1 * 60, "JN58", "CQ &lt;QRV&gt;", 7105000, -9);
            TestRun.heard("DL1AAA", 1, "40m", 50 * 60, "JN58", "too old", 7105000, -9);
            TestRun.heard("G4BBB", 1, "40m", 1 * 60, "IO91", "someone else", 7105000, -9);
            var rows = VarAC.read_last_heard_from_db(24, "DL1AAA", VarAC.varac_cluster_instance_number);
            Assert.Equal(2, rows.Count);
            Assert.Equal(2, rows[0].Item2);
            Assert.Equal(1, rows[1].Item2);
            Assert.Equal(7105000L, rows[1].Item3.Item1);
            Assert.Equal("CQ <QRV>", rows[1].Item4);
            Assert.Equal("DL1AAA", rows[1].Item5);
            Assert.Equal(-9, rows[1].Item6);
            Assert.Equal("JN58", rows[1].Item7.Item2);
            Assert.Empty(VarAC.read_last_heard_from_db(24, "K1NEVER", VarAC.varac_cluster_instance_number));
        }

        [Fact]
        public void an_earlier_qso_is_found_by_callsign_and_band()
        {
            TestRun.start();
            qso("DL1AAA", "20m", 30);
            var known = VarAC.check_previos_qso_with_callsign("DL1AAA", "");
            Assert.True(known.Item1);
            Assert.Equal("20m", known.Item4);
            Assert.False(VarAC.check_previos_qso_with_callsign("DL1AAA", "40m").Item2);
            Assert.False(VarAC.check_previos_qso_with_callsign("G4BBB", "").Item1);
        }
    }
}
