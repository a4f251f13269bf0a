using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The database file (in the run folder), the busy timeout every connection gets
        /// ([OTHER] DBBusyTimeoutSeconds) and whether the database runs in WAL mode.
        /// </summary>
        public static string db_file = "";
        public static int sqlite_deafult_timeout_seconds = 30;
        public static bool activate_db_wal_mode = true;
        public static bool db_fixer_is_open;
        /// <summary>
        /// Where backups go ([DATA_RETENTIONS] BackupDirectory), and how many are kept.
        /// </summary>
        public static string backup_dir = "";
        public static int backup_retention = 10;

        /// <summary>
        /// An open connection to the program's database.
        /// </summary>
        public static SQLiteConnection db_connect()
        {
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file);
            conn.DefaultTimeout = sqlite_deafult_timeout_seconds;
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Opens the database, creating it at first start: the schema the database fixer holds is
        /// applied (it also adds what an older database lacks) and the lookup tables are filled.
        /// </summary>
        public static void open_database()
        {
            bool is_new = !File.Exists(db_file);
            using (SQLiteConnection conn = db_connect())
            {
                Form46.apply_schema(conn);
                string[] lookups =
                {
                    "INSERT OR IGNORE INTO vmail_folder (folder_id, folder) VALUES (1,'Inbox'),(2,'Sent'),(3,'Outbox'),(4,'Parking'),(5,'Drafts'),(6,'Archive')",
                    "INSERT OR IGNORE INTO datastream_entry_type (datastream_entry_type_id, datastream_entry_type) VALUES (1,'Received'),(2,'Sent'),(3,'Info'),(4,'Separator')",
                    "INSERT OR IGNORE INTO cqframe_type (cqframe_type_id, cqframe_type) VALUES (1,'CQ'),(2,'Beacon')",
                    "INSERT OR IGNORE INTO alert_source (source_id, source) VALUES (1,'Beacon'),(2,'CQ'),(3,'Broadcast'),(4,'Datastream')",
                    "INSERT OR IGNORE INTO alert_folder (folder_id, folder) VALUES (1,'Incoming'),(2,'Archived'),(3,'Sent')",
                };
                foreach (string sql in lookups)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn)) cmd.ExecuteNonQuery();
                }
                if (activate_db_wal_mode)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA journal_mode=WAL", conn)) cmd.ExecuteNonQuery();
                }
            }
            write_log((is_new ? "Database created: " : "Database opened: ") + db_file);
        }

        /// <summary>
        /// Runs an UPDATE or DELETE on the row with @guid (and @value when given), binding only
        /// the parameters the SQL names; an error is logged under what.
        /// </summary>
        static void run_guid_update(string sql, string guid, object value, string what)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    if (sql.Contains("@guid")) cmd.Parameters.AddWithValue("@guid", guid ?? "");
                    if (value != null) cmd.Parameters.AddWithValue("@value", value);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR updating " + what + " " + guid + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the database file to reclaim free space (VACUUM).
        /// </summary>
        public static void database_vacuum()
        {
            run_maintenance("VACUUM");
        }

        /// <summary>
        /// Writes the WAL journal back into the database file.
        /// </summary>
        public static void database_checkpoint()
        {
            run_maintenance("PRAGMA wal_checkpoint(TRUNCATE)");
        }

        /// <summary>
        /// Runs SQLite's integrity check and logs what it reports.
        /// </summary>
        public static void database_integrirt_check()
        {
            run_maintenance("PRAGMA integrity_check");
        }

        static void run_maintenance(string sql)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        write_log(sql + ": " + Convert.ToString(reader[0]));
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR " + sql + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the database and the profile into a new time-stamped folder under target_dir
        /// (the run folder's backup folder when empty), keeping the newest backup_retention copies.
        /// </summary>
        public static void backup(string target_dir)
        {
            try
            {
                if (string.IsNullOrEmpty(target_dir)) target_dir = Path.Combine(varac_run_dir, "backup");
                string folder = Path.Combine(target_dir, software_name + "_backup_" + DateTime.UtcNow.ToString("yyyyMMdd_HHmmss"));
                Directory.CreateDirectory(folder);
                if (activate_db_wal_mode) database_checkpoint();
                using (SQLiteConnection source = db_connect())
                using (SQLiteConnection copy = new SQLiteConnection("Data Source=" + Path.Combine(folder, Path.GetFileName(db_file))))
                {
                    copy.Open();
                    source.BackupDatabase(copy, "main", "main", -1, null, 0);
                }
                string ini = Path.Combine(varac_run_dir, varac_ini_file);
                if (File.Exists(ini)) File.Copy(ini, Path.Combine(folder, varac_ini_file), true);
                var old = new DirectoryInfo(target_dir).GetDirectories(software_name + "_backup_*")
                    .OrderByDescending(d => d.Name).Skip(Math.Max(1, backup_retention));
                foreach (DirectoryInfo d in old) d.Delete(true);
                write_log("Backup written to " + folder);
            }
            catch (Exception ex)
            {
                write_log("ERROR backup to " + target_dir + ": " + ex.Message);
            }
        }
    }
}
