/*
 * Drives the away state through its inputs: the AutoAway and AutoAwayMinutes profile keys and the
 * time of the last user activity. It then checks what a link does with that state. An incoming
 * link gets the away tag instead of the welcome, and the QSO is marked. A file offer over the size
 * limit is refused without a window. The other side's away tag opens the leave-a-message window.
 * One test also sends a file across the link and compares the bytes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    /// <summary>
    /// The "I'm away" state (auto away) and what the link does with it: the core is station A
    /// on the modem stand-in, a PeerStation plays B.
    /// </summary>
    public class AwayTests
    {
        const string marker = "end of test";

        /// <summary>
        /// With a one-minute threshold, an activity time five minutes back makes me_away true, and
        /// the current time makes it false.
        /// </summary>
        static void set_away(bool away)
        {
            VarAC.auto_away = true;
            VarAC.auto_away_minutes = 1;
            VarAC.last_user_activity_time = DateTime.UtcNow.AddMinutes(away ? -5 : 0);
        }

        [Fact]
        public void the_away_state_follows_the_auto_away_setting_and_the_idle_time()
        {
            TestRun.start();
            Assert.False(VarAC.me_away);
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("AutoAway", "ON", "QSO");
            ini.Write("AutoAwayMinutes", "5", "QSO");
            VarAC.load_settings();
            Assert.True(VarAC.auto_away);
            Assert.Equal(5, VarAC.auto_away_minutes);
            // Idle time is compared with the 5 minutes just loaded: 4 idle minutes is not away, 6
            // is.
            VarAC.last_user_activity_time = DateTime.UtcNow.AddMinutes(-4);
            Assert.False(VarAC.me_away);
            VarAC.last_user_activity_time = DateTime.UtcNow.AddMinutes(-6);
            Assert.True(VarAC.me_away);
            // A console command is an operation.
            TestRun.core().map_action("Mute");
            TestRun.core().map_action("Mute");
            Assert.False(VarAC.me_away);
            VarAC.last_user_activity_time = DateTime.UtcNow.AddMinutes(-6);
            // With AutoAway OFF the core is not away, even after 6 idle minutes.
            ini.Write("AutoAway", "OFF", "QSO");
            VarAC.load_settings();
            Assert.False(VarAC.me_away);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void an_incoming_link_while_away_sends_the_away_tag_and_marks_the_qso(bool away)
        {
            StandInModem.start();
            new IniFile(VarAC.varac_ini_file).Write("CannedMsgWelcome", "Welcome", "CANNED_MESSAGES");
            VarAC.load_settings();
            set_away(away);
            using (var b = new PeerStation())
            {
                b.link_to_core();
                // A sends the marker after linking, so the messages B collects up to it include
                // whatever A sent when the link came up.
                VarAC.enqueue_message_from_other_form = marker;
                List<string> got = b.messages_until(m => m == marker, 8000);
                Assert.NotNull(got);
                Assert.Equal(away, got.Contains(VarAC.tag_away));
                // The welcome goes only to a station that calls while this one is present.
                Assert.Equal(!away, got.Contains("Welcome de " + StandInModem.a_call));
                using (SQLiteConnection conn = VarAC.db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT me_away_during_qso FROM qso WHERE guid = @guid", conn))
                {
                    // current_qso_guid names the QSO of the link B just made, and its stored row
                    // records whether A was away.
                    cmd.Parameters.AddWithValue("@guid", VarAC.current_qso_guid);
                    Assert.Equal(away, Convert.ToBoolean(cmd.ExecuteScalar()));
                }
            }
            // The activity time is static, so it is set back to now to keep later tests from
            // starting away.
            VarAC.last_user_activity_time = DateTime.UtcNow;
        }

        [Fact]
        public void a_file_over_the_limit_is_refused_while_away_without_asking_and_by_closing_its_window()
        {
            StandInModem.start();
            // The offer names the file and a size one byte over the incoming limit, as name|size.
            string offer = "<FILE_OFFER:big.bin|" + (VarAC.file_incoming_file_size_limit + 1) + ">";
            using (var b = new PeerStation())
            {
                b.link_to_core();
                // Present: the size window asks; closed with no choice, it answers as REJECT.
                set_away(false);
                b.send_message(offer);
                Form form = null;
                Assert.True(StandInModem.wait_for(() => (form = VarAC.find_open_form("Form37")) != null && form.IsHandleCreated, 10000), "window opened");
                // The window belongs to the core's UI thread, so it is closed through Invoke.
                form.Invoke((Action)form.Close);
                Assert.NotNull(b.messages_until(m => m == VarAC.tag_send_file_abort, 8000));
                Assert.True(StandInModem.wait_for(() => VarAC.find_open_form("Form37") == null, 10000), "window closed");
                // Away: refused without asking.
                set_away(true);
                b.send_message(offer);
                Assert.NotNull(b.messages_until(m => m == VarAC.tag_send_file_abort, 8000));
                Assert.Null(VarAC.find_open_form("Form37"));
            }
            VarAC.last_user_activity_time = DateTime.UtcNow;
        }

        [Fact]
        public void a_file_sent_over_the_link_arrives_byte_identical_in_the_incoming_folder()
        {
            StandInModem.start();
            string incoming = Path.Combine(VarAC.varac_run_dir, "incoming");
            new IniFile(VarAC.varac_ini_file).Write("IncomingFilesDir", incoming, "FILE_TRANSFER");
            VarAC.load_settings();
            // Holds 1000 bytes of i*7 kept to the low byte (0, 7, 14, ... 252, then 3 at i = 37),
            // so a lost, swapped or shifted byte changes the content.
            byte[] bytes = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
            string path = Path.Combine(VarAC.varac_run_dir, "photo.bin");
            File.WriteAllBytes(path, bytes);
            using (var b = new PeerStation())
            {
                b.link_to_core();
                // A offers the file to B, which accepts it and offers what came back to A.
                Assert.True(VarAC.send_file_path(path));
                // B keeps A's offer and packet (?.Last() gives the matching message itself). B's
                // ready lets A send the packet, and both are then played back to A.
                string offer = b.messages_until(m => m.StartsWith("<FILE_OFFER:photo.bin|"), 8000)?.Last();
                b.send_message(VarAC.tag_send_file_ready);
                string packet = b.messages_until(m => m.StartsWith(VarAC.tag_send_file_packet), 8000)?.Last();
                b.send_message(offer);
                Assert.NotNull(b.messages_until(m => m == VarAC.tag_send_file_ready, 8000));
                b.send_message(packet);
                Assert.True(StandInModem.wait_for(() => VarAC.map_get_chat(VarAC.current_qso_guid, null).Any(l => l.text == "File received: photo.bin"), 8000), "file received");
                // Only the end of the stored name is checked; whatever precedes the underscore may
                // vary.
                Assert.EndsWith("_photo.bin", Directory.GetFiles(incoming).Single());
                Assert.Equal(bytes, File.ReadAllBytes(Directory.GetFiles(incoming).Single()));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void the_away_tag_offers_to_leave_a_message_unless_turned_off(bool turned_off)
        {
            StandInModem.start();
            VarAC.disable_leave_vmail_popup_alert = turned_off;
            using (var b = new PeerStation())
            {
                b.link_to_core();
                b.send_message(VarAC.tag_away);
                // The wait is shorter where the window must not open, since that wait always runs
                // to its end.
                bool open = StandInModem.wait_for(() => VarAC.find_open_form("Form16") != null, turned_off ? 2000 : 6000);
                Assert.Equal(!turned_off, open);
                if (open)
                {
                    Form form = VarAC.find_open_form("Form16");
                    form.Invoke(new Action(form.Close));
                }
            }
        }
    }
}
