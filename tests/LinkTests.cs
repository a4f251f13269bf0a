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
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM qso WHERE guid = @p0 AND callsign = @p1", qso = VarAC.current_qso_guid, StandInModem.b_call) == 1, 10000), "qso stored");
                VarAC.link_disconnect();
                Assert.True(StandInModem.wait_for(() => !VarAC.connected_to_station, 10000), "unlinked");
                Assert.Equal(1, count("SELECT count(*) FROM qso WHERE guid = @p0 AND endtime > starttime", qso));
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
                Assert.True(StandInModem.wait_for(() => count("SELECT count(*) FROM datastream WHERE datastream_entry_type_id = 1 AND entry = @p0", "hi from B") == 1, 10000), "received line stored");
                Assert.Equal(1, count("SELECT count(*) FROM datastream WHERE datastream_entry_type_id = 2 AND entry = @p0", "hello from A"));
                Assert.Contains(VarAC.map_get_chat(VarAC.current_qso_guid, null), l => l.type == 1 && l.text == "hi from B");
                // Stop sending after the modem took a message whole leaves it sent.
                var any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
                StandInModem.wait_for(() => TestRun.core().message_being_sent == "" && VarAC.message_queue.IsEmpty, 10000);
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
                peer.send_message(VarAC.tag_sn + "-12>");
                Assert.True(StandInModem.wait_for(() => { lock (VarAC.my_sn_arr) return VarAC.my_sn_arr.Any(s => s.Item2 == -12); }, 10000), "SNR report taken");
                VarAC.link_disconnect();
                StandInModem.wait_for(() => !VarAC.connected_to_station, 10000);
            }
        }

        [Fact]
        public void a_broadcast_frame_round_trips_and_one_heard_is_stored()
        {
            byte[] frame = VarAC.encode_ax25_message("ALL", "G4EMB", "", VarAC.sanitize_text("QRV <20m> tonight"));
            var d = VarAC.decode_ax25_message(frame);
            Assert.Equal("G4EMB", d.Item2);
            Assert.Equal("QRV <20m> tonight", VarAC.desanitize_text(d.Item4));
            StandInModem.start();
            using (var peer = new PeerStation())
            {
                peer.send_frame(frame);
                Assert.True(StandInModem.wait_for(() => VarAC.map_get_broadcasts(DateTime.MinValue, 0, 10).Any(b => b.from == "G4EMB" && b.text == "QRV <20m> tonight"), 10000), "broadcast stored");
            }
        }

        [Fact]
        public void a_call_to_an_invalid_callsign_is_refused()
        {
            StandInModem.start();
            Assert.False(VarAC.link_connect("HELLO"));
            Assert.Contains("valid callsign", VarAC.map_notice);
            Assert.False(VarAC.trying_to_connect_station);
        }
    }
}
