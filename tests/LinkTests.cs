/*
 * Each test drives the static VarAC calls against a PeerStation and then waits on the outcome with
 * StandInModem.wait_for, which returns whether its condition came true within the timeout in
 * milliseconds. Linking, sending and storing finish after the calls return, hence the waits.
 * Results are read back from the database through count, from the core's map_ getters, and from
 * what the peer receives. The broadcast round trip is the one check made before the modem starts.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using Xunit;

namespace VarAC.Tests
{
    /// <summary>
    /// The modem link through the modem stand-in: the core is station A, a PeerStation plays B.
    /// </summary>
    public class LinkTests
    {
        static long count(string sql, params object[] values)
        {
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return (long)cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void a_call_links_to_the_station_and_disconnect_ends_the_qso()
        {
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                Assert.True(VarAC.link_connect(StandInModem.b_call));
                Assert.True(StandInModem.wait_for(() => VarAC.connected_to_station, 10000), "linked");
                Assert.Equal(StandInModem.b_call, VarAC.connected_to_fullcallsign);
                string qso = "";
                // The guid is copied into qso inside the condition, so the check after
                // disconnecting still names this QSO.
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM qso WHERE guid = @p0 AND callsign = @p1", qso = VarAC.current_qso_guid, StandInModem.b_call) == 1, 10000), "qso stored");
                VarAC.link_disconnect();
                Assert.True(StandInModem.wait_for(() => !VarAC.connected_to_station, 10000), "unlinked");
                // A QSO counts as ended once its endtime is past its starttime.
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM qso WHERE guid = @p0 AND endtime > starttime", qso) == 1, 10000), "qso ended");
            }
        }

        [Fact]
        public void chat_lines_go_both_ways_into_the_chat_history_and_one_handed_over_is_not_stopped()
        {
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                peer.link_to_core();
                VarAC.enqueue_message_from_other_form = "hello from A";
                Assert.NotNull(peer.messages_until(m => m == "hello from A", 10000));
                peer.send_message("hi from B");
                // datastream_entry_type_id 1 holds received lines and 2 holds sent ones.
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM datastream WHERE datastream_entry_type_id = 1 AND entry = @p0", "hi from B") == 1, 10000), "received line stored");
                Assert.Equal(1, count("SELECT count(*) FROM datastream WHERE datastream_entry_type_id = 2 AND entry = @p0", "hello from A"));
                Assert.Contains(VarAC.map_get_chat(VarAC.current_qso_guid, null), l => l.type == 1 && l.text == "hi from B");
                // Stop sending after the modem took a message whole leaves it sent.
                var any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
                // Waits until nothing is being sent or queued, so the next tick takes this message
                // alone.
                StandInModem.wait_for(() => TestRun.core().message_being_sent == "" && VarAC.message_queue.IsEmpty, 10000);
                // With link_lock held, the enqueue, one send tick (both reached by reflection) and
                // stop_sending run back to back, so the stop comes right after the message was
                // handed on.
                lock (typeof(VarAC).GetField("link_lock", any).GetValue(null))
                {
                    VarAC.message_queue.Enqueue("all handed over");
                    typeof(VarAC).GetMethod("link_send_tick", any).Invoke(TestRun.core(), null);
                    TestRun.core().stop_sending();
                }
                Assert.NotNull(peer.messages_until(m => m == "all handed over", 10000));
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM datastream WHERE datastream_entry_type_id = 2 AND entry = @p0", "all handed over") == 1, 10000), "sent line stored");
                Assert.Equal(0, count("SELECT count(*) FROM datastream WHERE entry LIKE @p0 AND datastream_entry_type_id = 3", "%all handed over%"));
                VarAC.link_disconnect();
                StandInModem.wait_for(() => !VarAC.connected_to_station, 10000);
            }
        }

        [Fact]
        public void a_tag_from_the_other_station_reaches_its_handler()
        {
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                peer.link_to_core();
                // The SNR tag carrying -12 and its closing >, as the other station sends it.
                peer.send_message(VarAC.tag_sn + "-12>");
                // my_sn_arr is filled by the link's side, so it is read under its own lock.
                Assert.True(StandInModem.wait_for(() => { lock (VarAC.my_sn_arr) return VarAC.my_sn_arr.Any(s => s.Item2 == -12); }, 10000), "SNR report taken");
                VarAC.link_disconnect();
                StandInModem.wait_for(() => !VarAC.connected_to_station, 10000);
            }
        }

        [Fact]
        public void a_ping_brings_back_how_the_other_station_hears_this_one_and_one_from_it_is_answered()
        {
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                // B registers its callsign with the ping suffix as a second call, the form a ping
                // is addressed to, as the later CONNECT to A shows.
                peer.send_command("MYCALL " + StandInModem.b_call + " " + StandInModem.b_call + VarAC.ping_callsign_suffix);
                Assert.True(VarAC.link_ping(StandInModem.b_call));
                Assert.True(StandInModem.wait_for(() => VarAC.connected_to_station, 10000), "linked");
                peer.send_message(VarAC.tag_sn + "-07>");
                // The condition needs both a recent ping result and a dropped link, because A ends
                // the link itself after reading the reply.
                Assert.True(StandInModem.wait_for(() => VarAC.map_ping_result_time > DateTime.UtcNow.AddMinutes(-1) && !VarAC.connected_to_station, 10000), "answered, then unlinked");
                Assert.Equal("-07", VarAC.map_ping_result);
                Assert.Equal(1, count("SELECT count(*) FROM datastream WHERE entry = @p0", StandInModem.b_call + " hears you at -07 dB"));
                // The reply is kept both as a chat line and as an SNR report in direction
                // snr_direction_my on a QSO flagged is_ping.
                Assert.Equal(1, count("SELECT count(*) FROM qso_snr_report r JOIN qso q ON q.guid = r.qso_guid WHERE q.is_ping = 1 AND q.callsign = @p0 AND r.snr_direction = @p1 AND r.snr = -7", StandInModem.b_call, VarAC.snr_direction_my));
                // B pings A: A answers with the SNR the modem heard B at (about -8), then ends the link.
                peer.send_command("CONNECT " + StandInModem.b_call + " " + StandInModem.a_call + VarAC.ping_callsign_suffix);
                string answer = peer.messages_until(m => m.StartsWith(VarAC.tag_sn), 10000)?.Last();
                Assert.NotNull(answer);
                Assert.InRange(int.Parse(VarAC.tag_decode(answer, VarAC.tag_sn)), -9, -7);
                // Both pings, A's to B and B's to A, end as ping QSOs with an end time.
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM qso WHERE is_ping = 1 AND endtime > starttime") == 2, 10000), "A ended the ping");
            }
        }

        [Fact]
        public void a_call_out_sends_a_cq_and_a_cq_heard_is_stored_and_shown_as_a_cq()
        {
            VarAC core = StandInModem.start();
            using (var peer = new PeerStation())
            {
                core.call_out_start();
                // next_frame gives the next frame the peer heard, or null after the timeout. The
                // decoded tuple holds the addressee in Item1, the sender in Item2 and the text in
                // Item4.
                byte[] frame = peer.next_frame(8000);
                Assert.NotNull(frame);
                var cq = VarAC.decode_ax25_message(frame);
                Assert.Equal("CQ", cq.Item1);
                Assert.Equal(StandInModem.a_call, cq.Item2);
                // B calls CQ in the same words: A stores it and shows it as a CQ.
                peer.send_frame(VarAC.encode_ax25_message("CQ", StandInModem.b_call, "", cq.Item4));
                // Only an entry for B typed CQ and carrying a signal report counts.
                Assert.True(StandInModem.wait_for(() => VarAC.map_get_stations_data(10).Any(d => d.callsign == StandInModem.b_call && d.type == "CQ" && d.snr != ""), 10000), "the CQ heard is shown");
                core.call_out_end();
            }
        }

        [Fact]
        public void a_path_finder_request_and_an_inquiry_are_answered_from_the_stations_heard_here()
        {
            StandInModem.start();
            new IniFile(VarAC.varac_ini_file).Write("AllowLastHeardPeeking", "ON", "QSO");
            VarAC.load_settings();
            // Puts DL1AAA in the heard list at -9 dB on 20m; both answers below are built from
            // this entry.
            TestRun.heard("DL1AAA", 1, "20m", 30, snr: -9);
            using (var peer = new PeerStation())
            {
                // The path finder frame is addressed to DL1AAA, not to A, yet A answers B with
                // what it heard of that station.
                peer.send_frame(VarAC.encode_ax25_message("DL1AAA", StandInModem.b_call, "", VarAC.path_finder_tag_to));
                byte[] frame = peer.next_frame(10000);
                Assert.NotNull(frame);
                var answer = VarAC.decode_ax25_message(frame);
                Assert.Equal(StandInModem.b_call, answer.Item1);
                Assert.Equal("PATH FINDER: heard DL1AAA at -09 dB on 20m, 0 h ago", VarAC.path_finder_text(answer.Item1, answer.Item4));
                peer.link_to_core();
                // The callsign is asked in lower case and comes back in upper case.
                peer.send_message(VarAC.tag_last_heard_peeking_callsign_request + "dl1aaa>");
                string heard = peer.messages_until(m => m.StartsWith("LAST HEARD DL1AAA: "), 10000)?.Last();
                Assert.Matches("^LAST HEARD DL1AAA: DL1AAA 20m .*z -09dB$", heard);
            }
        }

        [Fact]
        public void a_broadcast_frame_round_trips_and_one_heard_is_stored()
        {
            // Sanitizing keeps the angle brackets out of the frame text, and decoding then
            // desanitizing restores it.
            byte[] frame = VarAC.encode_ax25_message("ALL", "G4EMB", "", VarAC.sanitize_text("QRV <20m> tonight"));
            var d = VarAC.decode_ax25_message(frame);
            Assert.Equal("G4EMB", d.Item2);
            Assert.Equal("QRV <20m> tonight", VarAC.desanitize_text(d.Item4));
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                peer.send_frame(frame);
                // The frame is addressed to ALL, so A stores it as a broadcast from G4EMB with the
                // original text.
                Assert.True(StandInModem.wait_for(() => VarAC.map_get_broadcasts(DateTime.MinValue, 0, 10).Any(b => b.from == "G4EMB" && b.text == "QRV <20m> tonight"), 10000), "broadcast stored");
            }
        }

        [Fact]
        public void a_call_to_an_invalid_callsign_is_refused()
        {
            StandInModem.start();
            // A callsign that fails validation is refused at once: link_connect returns false, the
            // notice names the cause, and no connect attempt is left pending.
            Assert.False(VarAC.link_connect("HELLO"));
            Assert.Contains("valid callsign", VarAC.map_notice);
            Assert.False(VarAC.trying_to_connect_station);
        }
    }
}
