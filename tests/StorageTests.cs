/*
 * Checks that Form46.apply_schema upgrades an existing SQLite database. The test creates, by hand,
 * a contact table that lacks newer columns. After the call, those columns are present, and so is a
 * table the file never had.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace VarAC.Tests
{
    public class StorageTests
    {
        [Fact]
        public void the_database_fixer_adds_a_missing_column()
        {
            string dir = TestRun.start();
            string old_db = Path.Combine(dir, "old.db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + old_db))
            {
                conn.Open();
                // The contact table as an older version had it, without the e-mail and Pactor columns.
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE contact (id INTEGER PRIMARY KEY AUTOINCREMENT, guid TEXT NOT NULL, callsign TEXT NOT NULL UNIQUE, name TEXT, qth TEXT, locator TEXT, comments TEXT, rig TEXT, time_added DATETIME NOT NULL, favorite BOOLEAN NOT NULL, is_deleted BOOLEAN NOT NULL)", conn))
                {
                    cmd.ExecuteNonQuery();
                }
                Assert.False(has_column(conn, "contact", "email"));
                Form46.apply_schema(conn);
                Assert.True(has_column(conn, "contact", "email"));
                Assert.True(has_column(conn, "contact", "pactor_preferred_pactor_level"));
                Assert.True(has_column(conn, "hamplay_game", "moves"));
            }
        }

        static bool has_column(SQLiteConnection conn, string table, string column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM pragma_table_info(@t) WHERE name = @c", conn))
            {
                cmd.Parameters.AddWithValue("@t", table);
                cmd.Parameters.AddWithValue("@c", column);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
