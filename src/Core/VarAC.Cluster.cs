using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The cluster ([VARAC_CLUSTER]): several copies of the program, each with its own radio
        /// and modem, sharing one database. Each keeps its row of the instance table (number,
        /// name, keepalive, busy, frequency, mode) up to date and reads which others are busy.
        /// </summary>
        public static bool varac_cluster_enabled;
        public static int varac_cluster_instance_number;
        public static string varac_cluster_instance_name = "";
        public static string varac_cluster_gps_mode = "";
        /// <summary>
        /// PTT lock ([VARAC_CLUSTER] PTTLock): while another instance is busy, this one doesn't
        /// transmit (varac_cluster_instance_is_busy is set).
        /// </summary>
        public static bool varac_cluster_ptt_lock;
        public static bool varac_cluster_instance_is_busy;
        /// <summary>
        /// The numbers of the other instances that are busy now (on the air or in a link),
        /// comma separated; "" when none.
        /// </summary>
        public static string varac_cluster_busy_instances = "";
        /// <summary>
        /// Seconds an instance's keepalive (and its busy flag) counts for; an instance not heard
        /// from for longer is offline.
        /// </summary>
        public static double varac_cluster_instance_is_busy_keepalive_grace = 60;

        /// <summary>
        /// Seconds between this instance's keepalives.
        /// </summary>
        const int cluster_keepalive_seconds = 10;
        static Timer cluster_timer;
        static DateTime cluster_last_keepalive = DateTime.MinValue;
        static DateTime cluster_last_busy_read = DateTime.MinValue;
        static bool cluster_last_busy;
        static int cluster_running;

        /// <summary>
        /// This instance is busy: on the air, or in a link or a call.
        /// </summary>
        public static bool cluster_this_instance_busy()
        {
            return ptt_is_on || connected_to_station || trying_to_connect_station || link_waiting_for_clear_frequency;
        }

        /// <summary>
        /// Starts the cluster's keepalive: every second it writes this instance's row when it is
        /// due or its busy state changed, and every two seconds reads the others' busy state.
        /// </summary>
        static void cluster_start()
        {
            if (cluster_timer != null) return;
            cluster_timer = new Timer(_ =>
            {
                if (Interlocked.Exchange(ref cluster_running, 1) == 1) return;
                try
                {
                    cluster_tick();
                }
                catch (Exception ex)
                {
                    write_log("ERROR in the cluster keepalive: " + ex.Message);
                }
                finally
                {
                    cluster_running = 0;
                }
            }, null, 1000, 1000);
        }

        static void cluster_tick()
        {
            if (!varac_cluster_enabled)
            {
                varac_cluster_instance_is_busy = false;
                varac_cluster_busy_instances = "";
                return;
            }
            DateTime now = DateTime.UtcNow;
            bool busy = cluster_this_instance_busy();
            if (busy != cluster_last_busy || (now - cluster_last_keepalive).TotalSeconds >= cluster_keepalive_seconds)
            {
                cluster_keepalive(busy);
                cluster_last_busy = busy;
                cluster_last_keepalive = now;
            }
            if ((now - cluster_last_busy_read).TotalSeconds >= 2)
            {
                cluster_last_busy_read = now;
                cluster_read_busy();
            }
        }

        /// <summary>
        /// Writes this instance's row of the instance table (made the first time): name,
        /// keepalive, busy, frequency, band, mode and the e-mail gateway and PTT lock settings.
        /// </summary>
        public static void cluster_keepalive(bool busy)
        {
            DateTime now = DateTime.UtcNow;
            IniFile ini = new IniFile(varac_ini_file);
            using (SQLiteConnection conn = db_connect())
            {
                Action<SQLiteCommand> values = cmd =>
                {
                    cmd.Parameters.AddWithValue("@id", varac_cluster_instance_number);
                    cmd.Parameters.AddWithValue("@name", varac_cluster_instance_name);
                    cmd.Parameters.AddWithValue("@busy", busy);
                    cmd.Parameters.AddWithValue("@now", now);
                    cmd.Parameters.AddWithValue("@freq", current_freq > 0 ? (object)current_freq : DBNull.Value);
                    cmd.Parameters.AddWithValue("@band", current_freq > 0 ? convert_freq_to_band(current_freq, 1) : "");
                    cmd.Parameters.AddWithValue("@mode", main_modem_type);
                    cmd.Parameters.AddWithValue("@email", email_gateway_enabled);
                    cmd.Parameters.AddWithValue("@sender", ini.Read("ClusterEmailGatewaySenderNode", "VARAC_CLUSTER") == "ON");
                    cmd.Parameters.AddWithValue("@lock", varac_cluster_ptt_lock);
                    cmd.Parameters.AddWithValue("@manual_off", disable_ptt_by_human);
                };
                int rows;
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE instance SET name = @name, busy = @busy, busy_last_time = CASE WHEN @busy THEN @now ELSE busy_last_time END, last_keepalive_time = @now, is_deleted = 0, " +
                    "email_gateway_active = @email, email_gateway_sender_node = @sender, frequency = @freq, band = @band, mode = @mode, ptt_lock = @lock, ptt_manual_off = @manual_off WHERE id = @id", conn))
                {
                    values(cmd);
                    rows = cmd.ExecuteNonQuery();
                }
                if (rows > 0) return;
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO instance (id, guid, name, comments, busy, busy_last_time, last_keepalive_time, creation_time, is_deleted, email_gateway_active, email_gateway_sender_node, frequency, band, mode, gps_nmea, ptt_lock, ptt_manual_off) " +
                    "VALUES (@id, @guid, @name, '', @busy, CASE WHEN @busy THEN @now ELSE NULL END, @now, @now, 0, @email, @sender, @freq, @band, @mode, NULL, @lock, @manual_off)", conn))
                {
                    values(cmd);
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.ExecuteNonQuery();
                }
                write_log("Cluster: instance " + varac_cluster_instance_number + " added to the instance table");
            }
        }

        /// <summary>
        /// Reads which other instances are busy (their busy flag and keepalive within the grace)
        /// into varac_cluster_busy_instances; with the PTT lock on, any of them makes this one
        /// busy too.
        /// </summary>
        public static void cluster_read_busy()
        {
            List<string> busy = new List<string>();
            DateTime since = DateTime.UtcNow.AddSeconds(-varac_cluster_instance_is_busy_keepalive_grace);
            using (SQLiteConnection conn = db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT id FROM instance WHERE id <> @id AND is_deleted = 0 AND busy = 1 AND busy_last_time >= @since AND last_keepalive_time >= @since ORDER BY id", conn))
            {
                cmd.Parameters.AddWithValue("@id", varac_cluster_instance_number);
                cmd.Parameters.AddWithValue("@since", since);
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) busy.Add(Convert.ToInt32(r["id"]).ToString());
                }
            }
            varac_cluster_busy_instances = string.Join(", ", busy);
            varac_cluster_instance_is_busy = varac_cluster_ptt_lock && busy.Count > 0;
        }
    }
}
