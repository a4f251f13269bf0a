/*
 * Checks QSO logging. Fields set through map_set_log_field are written by map_log_link to the ADIF
 * file and the qso table. The log updates the row of the current or just-ended link when one is
 * set, and otherwise adds a row. Invalid callsigns are refused, and the QSL button renders a card
 * for the last QSO and shows it. The tests set the core's static station and guid fields directly,
 * then reset the guids they set.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    public class QsoLogTests
    {
        [Fact]
        public void logging_a_link_writes_an_adif_record_and_the_qso_row()
        {
            string dir = TestRun.start();
            VarAC.mycallsign = "N0CALL";
            VarAC.myfullcallsign = "N0CALL";
            // The qso row made here becomes the current link, so logging updates that row.
            string guid = HistoryTests.qso("DL1AAA", "20m", 1);
            VarAC.current_qso_guid = guid;
            VarAC core = new VarAC();
            core.qso_log_clear();   // the band an earlier test's link left
            core.map_set_log_field("Callsign", "DL1AAA");
            core.map_set_log_field("Name", "Hans");
            core.map_set_log_field("Locator", "JN58TD");
            core.map_set_log_field("RstSent", "-05");
            core.map_set_log_field("RstRcvd", "+03");
            core.map_set_log_field("Start", "2024-03-01 10:15:00");
            Assert.True(core.map_log_link());
            Assert.True(VarAC.qso_log_performed_to_adif_and_loggers);

            string adif = File.ReadAllText(Path.Combine(dir, VarAC.software_name + "_qso_log.adi"));
            Assert.Contains("<EOH>", adif);
            // Each ADIF field carries the length of its value, such as CALL:6 for the six
            // characters of the call.
            Assert.Contains("<CALL:6>DL1AAA", adif);
            Assert.Contains("<QSO_DATE:8>20240301", adif);
            Assert.Contains("<TIME_ON:6>101500", adif);
            Assert.Contains("<BAND:3>20m", adif);
            Assert.Contains("<FREQ:9>14.105000", adif);
            Assert.Contains("<RST_SENT:3>-05", adif);
            Assert.Contains("<NAME:4>Hans", adif);
            Assert.Contains("<STATION_CALLSIGN:6>N0CALL", adif);
            // The file ends with the record terminator and a newline, so this record is the last
            // thing written.
            Assert.EndsWith("<EOR>" + Environment.NewLine, adif);

            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT name || '|' || snr_received FROM qso WHERE guid = @g", conn))
            {
                cmd.Parameters.AddWithValue("@g", guid);
                // The RST of "+03" is stored as the number 3.
                Assert.Equal("Hans|3", Convert.ToString(cmd.ExecuteScalar()));
            }
            // With no current guid, logging the same call again adds a second row rather than
            // changing the first, so both names appear; ORDER BY name fixes their order for the
            // check.
            VarAC.current_qso_guid = "";
            core.map_set_log_field("Name", "Otto");
            Assert.True(core.map_log_link());
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT group_concat(name || '|' || starttime, ';') FROM (SELECT name, starttime FROM qso WHERE callsign = @call ORDER BY name)", conn))
            {
                cmd.Parameters.AddWithValue("@call", "DL1AAA");
                // The start time comes back from the table with a Z appended.
                Assert.Equal("Hans|2024-03-01 10:15:00Z;Otto|2024-03-01 10:15:00Z", Convert.ToString(cmd.ExecuteScalar()));
            }

            // A just-ended link, logged with what the panel reads, updates that link's own row.
            string ended = HistoryTests.qso("G4BBB", "40m", 1, 7, -12);
            // With only the ended guid set, logging that call must update that row; the check
            // expects a single row carrying this guid.
            VarAC.ended_qso_guid = ended;
            core.qso_log_clear();
            core.map_set_log_field("Callsign", "G4BBB");
            core.map_set_log_field("Band", "40m");
            string[] fields = { "RstSent", "RstRcvd", "Start", "End" };
            // The fields are read from the panel and written back unchanged, so logging stores
            // what the panel shows.
            string[] read = fields.Select(f => core.map_get_log_field(f)).ToArray();
            for (int i = 0; i < fields.Length; i++) core.map_set_log_field(fields[i], read[i]);
            Assert.True(core.map_log_link());
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) || '|' || max(guid) || '|' || max(snr_sent) || '|' || max(snr_received) || '|' || max(datetime(starttime)) || '|' || max(datetime(endtime)) FROM qso WHERE callsign = @call", conn))
            {
                cmd.Parameters.AddWithValue("@call", "G4BBB");
                Assert.Equal("1|" + ended + "|7|-12|" + read[2] + "|" + read[3], Convert.ToString(cmd.ExecuteScalar()));
            }
            // The panel shows the stored SNRs with a sign and two digits, and its end time lies
            // within a minute of one hour ago plus twelve minutes.
            Assert.Equal(new[] { "+07", "-12" }, read.Take(2));
            Assert.Equal(DateTime.UtcNow.AddHours(-1).AddMinutes(12), DateTime.ParseExact(read[3], "yyyy-MM-dd HH:mm:ss", null), TimeSpan.FromMinutes(1));
            VarAC.ended_qso_guid = "";
        }

        [Fact]
        public void a_link_without_a_valid_callsign_is_not_logged()
        {
            TestRun.start();
            VarAC core = new VarAC();
            core.map_set_log_field("Callsign", "");
            // Both an empty callsign and one that is not a valid call are refused.
            Assert.False(core.map_log_link());
            core.map_set_log_field("Callsign", "NOT A CALL");
            Assert.False(core.map_log_link());
        }

        [Fact]
        public void the_qsl_button_writes_the_card_of_the_last_qso_and_shows_it()
        {
            string dir = TestRun.start();
            VarAC.myfullcallsign = "N0CALL";
            HistoryTests.qso("DL1AAA", "20m", 1);
            // With no current guid and no current callsign, the card is made for the previous
            // callsign.
            VarAC.current_qso_guid = "";
            VarAC.qso_log_callsign = "";
            VarAC.qso_log_previous_callsign = "DL1AAA";
            VarAC.map_qsl_card();
            // Single also proves that exactly one card was written to the run folder's qsl
            // directory.
            string card = Directory.GetFiles(dir + "qsl").Single();
            Assert.StartsWith("QSL_N0CALL_DL1AAA_", Path.GetFileName(card));
            using (Image image = Image.FromFile(card))
            {
                Assert.Equal(new Size(1400, 900), image.Size);
            }
            Form viewer = null;
            // The viewer is found by a form name built from the card path; Invoke runs Close on
            // the thread that owns the form.
            Assert.True(StandInModem.wait_for(() => (viewer = VarAC.find_open_form("Form32_" + card)) != null, 20000), "card shown");
            viewer.Invoke((Action)viewer.Close);
        }
    }
}
