using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VarAC.Tests
{
    /// <summary>
    /// Starts the program's core in a fresh run folder of its own, as the program's start does.
    /// </summary>
    static class TestRun
    {
        public static string start(string ini_name = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "radiochat_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            VarAC.start_up(dir, ini_name);
            // As at the program's start, no frequency has been read yet: one left by an earlier
            // test could be a calling frequency, where a link offers the QSY selector.
            VarAC.current_freq = 0;
            // As the program's start does: an error in a window's handler is logged.
            System.Windows.Forms.Application.ThreadException -= VarAC.log_window_error;
            System.Windows.Forms.Application.ThreadException += VarAC.log_window_error;
            return VarAC.varac_run_dir;
        }

        /// <summary>
        /// A free TCP port on this machine.
        /// </summary>
        public static int free_port()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// A frame heard from call minutes ago, stored as the program stores it (cqframe): its
        /// type (1 CQ, 2 beacon), band, locator, text, frequency and SNR (null: none).
        /// </summary>
        public static void heard(string call, int type_id, string band, int minutes_ago, string locator = null, string data = null, long frequency = 14105000, int? snr = -5)
        {
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO cqframe (guid, cqframe_time, cqframe_type_id, frequency, from_callsign, snr, locator, data, band, is_emcomm) VALUES (@g, @t, @type, @f, @call, @snr, @loc, @data, @band, 0)", conn))
            {
                cmd.Parameters.AddWithValue("@g", Guid.NewGuid().ToString());
                cmd.Parameters.AddWithValue("@t", DateTime.UtcNow.AddMinutes(-minutes_ago));
                cmd.Parameters.AddWithValue("@type", type_id);
                cmd.Parameters.AddWithValue("@f", frequency);
                cmd.Parameters.AddWithValue("@call", call);
                cmd.Parameters.AddWithValue("@snr", (object)snr ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@loc", (object)locator ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@data", (object)data ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@band", band);
                cmd.ExecuteNonQuery();
            }
        }

        static VarAC shared_core;

        /// <summary>
        /// One core for the tests that connect a modem: the link loop runs for the core that
        /// started it first, as the program has only one.
        /// </summary>
        public static VarAC core()
        {
            if (shared_core == null) shared_core = new VarAC();
            return shared_core;
        }
    }
}
