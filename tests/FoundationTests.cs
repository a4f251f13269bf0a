/*
 * Checks start-up and settings. TestRun.start returns the run folder, which then holds
 * RadioChat.ini and a database with the core's tables. Keys written to a profile are read by
 * load_settings. A start-up pointer file chooses which profile start_up loads. A language file
 * overrides texts key by key.
 */
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace VarAC.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void start_creates_profile_and_database_with_the_schema()
        {
            string dir = TestRun.start();
            Assert.True(File.Exists(dir + "RadioChat.ini"));
            Assert.Contains("Database created", File.ReadAllText(VarAC.log_file_varac_log));
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type='table' AND name IN ('vmail','datastream','qso','cqframe','broadcast','alert','contact','notification')", conn))
            {
                // Counts the eight named tables; SQLite gives count(*) as a long, hence 8L.
                Assert.Equal(8L, (long)cmd.ExecuteScalar());
            }
            using (SQLiteConnection conn = VarAC.db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT folder FROM vmail_folder WHERE folder_id = 6", conn))
            {
                // The folder table is filled at creation too, with folder 6 named Archive.
                Assert.Equal("Archive", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void a_setting_written_to_the_profile_is_loaded_into_the_core()
        {
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("Mycall", "k1abc", "MY_INFO");
            ini.Write("LocatorsDistanceUnit", "MI", "QSO");
            ini.Write("DisableSNRSending", "ON", "EMCOMM");
            VarAC.load_settings();
            // load_settings upper-cases the callsign (k1abc becomes K1ABC) and reads ON as true.
            Assert.Equal("K1ABC", VarAC.mycallsign);
            Assert.Equal("MI", VarAC.loc_distance_unit);
            Assert.True(VarAC.emcomm_disable_snr_sending);
        }

        [Fact]
        public void a_profile_named_by_the_start_up_pointer_is_loaded()
        {
            string dir = TestRun.start();
            new IniFile(dir + "Second.ini").Write("Mycall", "G4XYZ", "MY_INFO");
            File.WriteAllText(VarAC.varac_default_startup_ini_file_pointer, "Second.ini");
            // Starting again in the same folder follows the pointer file, which holds only the
            // profile's file name.
            VarAC.start_up(dir, "");
            Assert.Equal("Second.ini", VarAC.varac_ini_file);
            Assert.Equal("G4XYZ", VarAC.mycallsign);
            Assert.Contains(VarAC.profile_files(), f => f.Name == "Second.ini");
        }

        [Fact]
        public void a_language_file_replaces_texts_and_a_missing_key_keeps_english()
        {
            string dir = TestRun.start();
            Directory.CreateDirectory(dir + "languages");
            // Language keys sit under [TEXT]: main_text_button_tune sets text_button_tune, and
            // direction sets VarAC.direction.
            File.WriteAllText(dir + "languages/Test.ini", "[TEXT]\nmain_text_button_tune=ABSTIMMEN\ndirection=rtl\n");
            new IniFile(VarAC.varac_ini_file).Write("Language", "Test", "OTHER");
            VarAC.load_settings();
            VarAC core = new VarAC();
            core.load_localization();
            Assert.True(VarAC.ui_language_from_file);
            Assert.Equal("ABSTIMMEN", core.text_button_tune);
            // The file has no key for text_button_tune_stop, so it keeps its English text. An
            // unknown key asked for directly gives an empty string.
            Assert.Equal("STOP TUNE", core.text_button_tune_stop);
            Assert.Equal("rtl", VarAC.direction);
            Assert.Equal("", VarAC.get_localization_text(null, "no_such_key"));
        }
    }
}
