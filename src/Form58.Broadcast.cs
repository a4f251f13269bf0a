using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>The strip leaves out broadcasts from before its Clear.</summary>
        private DateTime bcast_cleared_since = DateTime.MinValue;

        /// <summary>How many received broadcasts the strip keeps.</summary>
        private const int bcast_keep_rows = 200;

        /// <summary>
        /// Reads the broadcasts heard since the last read (for the instance picked, when the
        /// cluster is on) into the strip, newest first. A new instance pick starts the list over.
        /// </summary>
        private void refresh_broadcasts()
        {
            if (!dashboard_mode) return;
            int inst = 0;
            if (VarAC.varac_cluster_enabled) inst = (combobox_instance.SelectedItem as ComboBoxItem)?.Value ?? 0;
            if (inst != bcast_last_instance)
            {
                bcast_last_instance = inst;
                bcast_lines = new List<map_broadcast>();
                bcast_last_time = DateTime.MinValue;
            }
            DateTime since = bcast_last_time;
            if (bcast_cleared_since > since) since = bcast_cleared_since;
            List<map_broadcast> fresh;
            try
            {
                fresh = VarAC.map_get_broadcasts(since, inst, bcast_keep_rows);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Map: unable to read the broadcasts: " + ex.Message);
                return;
            }
            if (fresh == null || fresh.Count == 0) return;
            HashSet<string> have = new HashSet<string>();
            foreach (map_broadcast b in bcast_lines) have.Add((b.guid ?? "") + "|" + b.time.Ticks.ToString());
            List<map_broadcast> added = new List<map_broadcast>();
            foreach (map_broadcast b in fresh)
            {
                if (b == null) continue;
                if (b.time <= bcast_cleared_since) continue;
                if (!have.Add((b.guid ?? "") + "|" + b.time.Ticks.ToString())) continue;
                added.Add(b);
            }
            if (added.Count == 0) return;
            List<map_broadcast> all = new List<map_broadcast>(added);
            all.AddRange(bcast_lines);
            bcast_lines = all.OrderByDescending(b => b.time).Take(bcast_keep_rows).ToList();
            bcast_last_time = bcast_lines[0].time;
            // A scrolled strip keeps its rows in place as new ones come in on top.
            if (bcast_scroll > 0) bcast_scroll += added.Count;
            map.Invalidate(bcast_rect);
        }

        /// <summary>
        /// Sends what the broadcast box holds to everyone: it joins the outgoing broadcast queue
        /// (shown at the top of the strip until it has gone out) and the box is emptied.
        /// </summary>
        private void send_broadcast_input()
        {
            string text = tb_bcast_input.Text.Trim();
            if (text == "") return;
            if (!feature_allowed("BcastSend")) return;
            if (!modem_live())
            {
                VarAC.show_map_notice("WARNING", map_text("notice_broadcast_modem_offline_header", "The modem is offline"),
                    map_text("notice_broadcast_modem_offline_details", "Connect the modem to send a broadcast. What you typed stays in the box."));
                return;
            }
            if (VarAC.disable_ptt)
            {
                VarAC.show_ptt_disabled_alert();
                return;
            }
            try
            {
                byte[] frame = VarAC.encode_ax25_message("ALL", VarAC.mycallsign, "", text);
                if (frame == null || frame.Length == 0)
                {
                    VarAC.write_log("Error: Map: the broadcast could not be framed: " + text);
                    return;
                }
                VarAC.queue_relay_notifications_and_broadcast_outgoing.Enqueue(frame);
                VarAC.write_log("Broadcast queued from the map: " + text);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: Map: unable to queue the broadcast: " + ex.Message + Environment.NewLine + ex.StackTrace);
                return;
            }
            tb_bcast_input.Clear();
            bcast_scroll = 0;
            bcast_last_poll = DateTime.MinValue;
            map.Invalidate(bcast_rect);
        }
    }
}
