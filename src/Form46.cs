using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The schema lives in an instance field that only the constructor fills, so every check or fix
    /// path, the static apply_schema included, first has to build a Form46. The designer controls
    /// must also exist before any fix runs, because CreateTable and AddColumn write their log lines
    /// into richtextbox_dbfixer_log.
    /// </summary>
    public class Form46 : Form
    {
        /// <summary>
        /// Shared by all instances. Each constructor overwrites both fields with its arguments, and
        /// Form46_Load reads them back to place the window. apply_schema passes the current values
        /// back in, so it leaves them unchanged.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        // Add a member to store the "direction" value (default is "ltr")
        public string direction = "ltr";

        /// <summary>
        /// Only the constructor fills this, one Add per table. CheckDatabase and FixDatabase walk
        /// Tables in that same order, so issues are reported and fixes applied table by table in
        /// the order the tables are added below.
        /// </summary>
        private DesiredSchema desiredSchema = new DesiredSchema { Tables = new List<DesiredTable>() };

        /// <summary>
        /// InitializeComponent in this file never assigns it, so it stays null and the test in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_db_fixer_intro;
        private Button button_close;
        private Button button_check;
        /// <summary>
        /// Receives the status lines of the check, fix and maintenance handlers and the
        /// [CREATE]/[ALTER] lines from CreateTable and AddColumn. It is read only, and
        /// button_copy_Click copies its text.
        /// </summary>
        private RichTextBox richtextbox_dbfixer_log;
        private Label label_db_fixer_log;
        /// <summary>
        /// Its click runs check, fix and re-check in one go. The check button runs the check alone.
        /// </summary>
        private Button button_fix;
        private Button button_copy;
        /// <summary>
        /// Its click backs up the database before anything else runs, then vacuums it.
        /// </summary>
        private Button button_compress;
        private Button button_fix_corruption;

        /// <summary>
        /// Sets the shared position, builds the controls, applies optional translations and the
        /// layout direction, then registers every table of desiredSchema. Nothing here opens or
        /// touches the database.
        /// </summary>
        public Form46(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            // Must come before the translation block, which assigns Text on the controls this call
            // creates.
            InitializeComponent();

            if (VarAC.ui_language_from_file == true)
            {
                // A language file is read only when ui_language_from_file is true; otherwise the
                // designer texts stay as they are.
                IniFile ini_file = new IniFile(VarAC.ui_language_file_path);
                string ini_value = "";
                string base_str = "database_fixer_";

                // The key is base_str plus a suffix, e.g. database_fixer_direction. An empty
                // result keeps the default, so a language file may leave out any key, this one and
                // each control text below alike.
                ini_value = VarAC.get_localization_text(ini_file, base_str + "direction");
                if (ini_value != "")
                {
                    direction = ini_value;
                }

                ini_value = VarAC.get_localization_text(ini_file, base_str + "label_db_fixer_intro");
                if (ini_value != "")
                {
                    label_db_fixer_intro.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "label_db_fixer_log");
                if (ini_value != "")
                {
                    label_db_fixer_log.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_check");
                if (ini_value != "")
                {
                    button_check.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_fix");
                if (ini_value != "")
                {
                    button_fix.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_fix_corruption");
                if (ini_value != "")
                {
                    button_fix_corruption.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_compress");
                if (ini_value != "")
                {
                    button_compress.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_copy");
                if (ini_value != "")
                {
                    button_copy.Text = ini_value;
                }
                ini_value = VarAC.get_localization_text(ini_file, base_str + "button_close");
                if (ini_value != "")
                {
                    button_close.Text = ini_value;
                }
            }

            // The comparison is exact and case sensitive, so a value of RTL leaves the layout
            // unchanged. Setting the form's own RightToLeft also reaches controls not listed, such
            // as the log box, because RightToLeft is an ambient property in Windows Forms and
            // children without their own value inherit it.
            if (direction == "rtl")
            {
                label_db_fixer_intro.RightToLeft = RightToLeft.Yes;
                button_check.RightToLeft = RightToLeft.Yes;
                button_close.RightToLeft = RightToLeft.Yes;
                button_compress.RightToLeft = RightToLeft.Yes;
                button_copy.RightToLeft = RightToLeft.Yes;
                button_fix.RightToLeft = RightToLeft.Yes;
                button_fix_corruption.RightToLeft = RightToLeft.Yes;
                RightToLeft = RightToLeft.Yes;
            }

            // The foreign keys name alert_source and alert_folder, which are only added
            // afterwards. SQLite accepts a reference to a table that does not exist yet when a
            // table is created, so FixDatabase can build alert first. The key strings must equal,
            // character for character, the FOREIGN KEY(x) REFERENCES t(y) text that GetForeignKeys
            // rebuilds, or CheckDatabase reports them as missing.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "alert",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "source_id",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "from_callsign",              Type = "TEXT" },
                    new DesiredColumn { Name = "to_callsign",                Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "alert_tag",                  Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "alert_name",                 Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "source_text",                Type = "TEXT" },
                    new DesiredColumn { Name = "alert_time",                 Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "read_status",                Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "folder_id",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                    "FOREIGN KEY(source_id) REFERENCES alert_source(source_id)",
                    "FOREIGN KEY(folder_id) REFERENCES alert_folder(folder_id)"
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS alert_guid ON alert(guid)",
                    "CREATE INDEX IF NOT EXISTS alert_folder_id_alert_time_idx ON alert(folder_id, alert_time)",
                    "CREATE INDEX IF NOT EXISTS alert_alert_tag_idx ON alert(alert_tag)",
                    "CREATE INDEX IF NOT EXISTS alert_from_callsign_idx ON alert(from_callsign)",
                    "CREATE INDEX IF NOT EXISTS alert_to_callsign_idx ON alert(to_callsign)"
                }
            });

            // This lookup table has no keys or indexes. Its empty lists let CheckDatabase and
            // FixDatabase pass over foreign key and index work for it. Renaming source_id would
            // break the match of the alert foreign key text.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "alert_source",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "source_id",                  Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "source",                     Type = "TEXT NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }
            });

            // Target of alert.folder_id. The rebuilt key text contains both this table name and
            // folder_id, so both must stay as written for the alert key check to pass.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "alert_folder",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "folder_id",                  Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "folder",                     Type = "TEXT NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }
            });

            // instance_id pairs NOT NULL with DEFAULT 1, and that default is what lets AddColumn
            // add it to an existing band_data table. SQLite rejects ADD COLUMN for a NOT NULL
            // column whose default is null.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "band_data",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "modem_audio_level",          Type = "INTEGER" },
                    new DesiredColumn { Name = "comments",                   Type = "TEXT" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER NOT NULL DEFAULT 1" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS band_data_band_idx ON band_data(band)",
                    "CREATE INDEX IF NOT EXISTS band_data_guid_idx ON band_data(guid)"
                }
            });

            // Indexes are compared by name only. Changing the column list of an entry here without
            // renaming it has no effect on a database that already holds the old index, because
            // CREATE INDEX IF NOT EXISTS then does nothing and the check still finds the name.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "broadcast",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "broadcast_time",             Type = "DATETIME" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "from_callsign",              Type = "TEXT" },
                    new DesiredColumn { Name = "to_callsign",                Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "via_callsign",               Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "broadcast_message",          Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "snr",                        Type = "INTEGER" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS broadcast_guid_idx ON broadcast(guid)",
                    "CREATE INDEX IF NOT EXISTS broadcast_id_idx ON broadcast(id)",
                    "CREATE INDEX IF NOT EXISTS broadcast_broadcast_time_idx ON broadcast(broadcast_time)",
                    "CREATE INDEX IF NOT EXISTS broadcast_to_callsign_idx ON broadcast(to_callsign)",
                    "CREATE INDEX IF NOT EXISTS broadcast_from_callsign_broadcast_time_idx ON broadcast(from_callsign, broadcast_time)",
                    "CREATE INDEX IF NOT EXISTS broadcast_from_callsign_band_id_idx ON broadcast(from_callsign, band, id)"
                }
            });

            // The UNIQUE constraint on callsign makes SQLite create an automatic index with a
            // sqlite_autoindex_ prefix when the table is created. GetExistingIndexes lists that
            // index too, but nothing here expects it. ALTER TABLE cannot add a UNIQUE column, so
            // callsign can only come into being through CreateTable.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "contact",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT NOT NULL UNIQUE" },
                    new DesiredColumn { Name = "name",                       Type = "TEXT" },
                    new DesiredColumn { Name = "qth",                        Type = "TEXT" },
                    new DesiredColumn { Name = "locator",                    Type = "TEXT" },
                    new DesiredColumn { Name = "comments",                   Type = "TEXT" },
                    new DesiredColumn { Name = "rig",                        Type = "TEXT" },
                    new DesiredColumn { Name = "time_added",                 Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "favorite",                   Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "email",                      Type = "TEXT NOT NULL DEFAULT ''" },
                    new DesiredColumn { Name = "pactor_preferred_long_path", Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "pactor_preferred_pactor_level", Type = "INTEGER NOT NULL DEFAULT 0" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS contact_id_idx ON contact(id)",
                    "CREATE INDEX IF NOT EXISTS contact_guid_idx ON contact(guid)",
                    "CREATE INDEX IF NOT EXISTS contact_callsign_idx ON contact(callsign)"
                }
            });

            // The four flag columns are BOOLEAN NOT NULL DEFAULT FALSE, so each can be added to an
            // older cqframe table by AddColumn. The key to cqframe_type is written only when
            // CreateTable builds the whole table.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cqframe",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "cqframe_time",               Type = "DATETIME" },
                    new DesiredColumn { Name = "cqframe_type_id",            Type = "INTEGER" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "bandwidth",                  Type = "TEXT" },
                    new DesiredColumn { Name = "from_callsign",              Type = "TEXT" },
                    new DesiredColumn { Name = "snr",                        Type = "INTEGER" },
                    new DesiredColumn { Name = "slot",                       Type = "TEXT" },
                    new DesiredColumn { Name = "data",                       Type = "TEXT" },
                    new DesiredColumn { Name = "locator",                    Type = "TEXT" },
                    new DesiredColumn { Name = "is_emcomm",                  Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT" },
                    new DesiredColumn { Name = "is_email_gateway",           Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER" },
                    new DesiredColumn { Name = "is_ai_gateway",              Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "is_bbs",                     Type = "BOOLEAN NOT NULL DEFAULT FALSE" }
                },
                ForeignKeys = new List<string>
                {
                    "FOREIGN KEY(cqframe_type_id) REFERENCES cqframe_type(cqframe_type_id)"
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS cqframe_guid_idx ON cqframe(guid)",
                    "CREATE INDEX IF NOT EXISTS cqframe_id_idx ON cqframe(id)",
                    "CREATE INDEX IF NOT EXISTS cqframe_cqframe_time_idx ON cqframe(cqframe_time)",
                    "CREATE INDEX IF NOT EXISTS cqframe_from_callsign_cqframe_time_idx ON cqframe(from_callsign, cqframe_time)",
                    "CREATE INDEX IF NOT EXISTS cqframe_from_callsign_band_id_idx ON cqframe(from_callsign, band, id)"
                }
            });

            // Referenced by cqframe.cqframe_type_id. The foreign key check for cqframe depends on
            // this table name and key column matching that reference string exactly.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cqframe_type",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "cqframe_type_id",            Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "cqframe_type",               Type = "TEXT NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }
            });

            // datastream_entry_type_id is INTEGER NOT NULL with no default, so on an existing
            // table that lacks it the ALTER TABLE from AddColumn throws. The trailing comma after
            // the last column is allowed by C# collection initializers.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "datastream",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "datastream_entry_type_id",   Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "qso_guid",                   Type = "TEXT" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT" },
                    new DesiredColumn { Name = "entry",                      Type = "TEXT" },
                    new DesiredColumn { Name = "file_path",                  Type = "TEXT" },
                    new DesiredColumn { Name = "chat_id",                    Type = "INTEGER" },
                    new DesiredColumn { Name = "reply_on_chat_id",           Type = "INTEGER" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER" },
                    new DesiredColumn { Name = "reaction_id",                Type = "INTEGER" },
                    new DesiredColumn { Name = "reaction_time",              Type = "DATETIME" },
                    new DesiredColumn { Name = "datastream_entry_subtype_id",Type = "INTEGER" },
                },
                ForeignKeys = new List<string>
                {
                    "FOREIGN KEY(datastream_entry_type_id) REFERENCES datastream_entry_type(datastream_entry_type_id)"
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS datastream_creation_time ON datastream(creation_time)",
                    "CREATE INDEX IF NOT EXISTS datastream_guid_idx ON datastream(guid)",
                    "CREATE INDEX IF NOT EXISTS datastream_callsign_creation_time ON datastream(callsign, creation_time)",
                    "CREATE INDEX IF NOT EXISTS datastream_qso_guid_idx on datastream (qso_guid)"
                }
            });

            // Target of datastream.datastream_entry_type_id, with no keys or indexes of its own.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "datastream_entry_type",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "datastream_entry_type_id",   Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "datastream_entry_type",      Type = "TEXT NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }
            });

            // Several types are written as INTEGER NULL or BOOLEAN NULL. SQLite accepts NULL as a
            // column constraint that permits nulls, so these add cleanly through AddColumn.
            // CheckDatabase never compares types, so writing NULL or leaving it out makes no
            // difference to the check.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "instance",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "name",                       Type = "TEXT" },
                    new DesiredColumn { Name = "comments",                   Type = "TEXT" },
                    new DesiredColumn { Name = "busy",                       Type = "BOOLEAN" },
                    new DesiredColumn { Name = "busy_last_time",             Type = "DATETIME" },
                    new DesiredColumn { Name = "last_keepalive_time",        Type = "DATETIME" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "email_gateway_active",       Type = "BOOLEAN" },
                    new DesiredColumn { Name = "email_gateway_sender_node",  Type = "BOOLEAN" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER NULL" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT NULL" },
                    new DesiredColumn { Name = "mode",                       Type = "TEXT NULL" },
                    new DesiredColumn { Name = "gps_nmea",                   Type = "TEXT NULL" },
                    new DesiredColumn { Name = "ptt_lock",                   Type = "BOOLEAN NULL" },
                    new DesiredColumn { Name = "ptt_manual_off",             Type = "BOOLEAN NULL" },
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS instance_last_keepalive_time_idx ON instance(last_keepalive_time)",
                    "CREATE INDEX IF NOT EXISTS instance_guid_idx ON instance(guid)",
                    "CREATE INDEX IF NOT EXISTS instance_busy_last_time_idx ON instance(busy_last_time)"
                }
            });

            // parameter_name carries no UNIQUE constraint and no index in this definition, so the
            // schema itself sets no limit on repeated names.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "parameter",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "parameter_id",               Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "parameter_name",             Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "parameter_value",            Type = "TEXT NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }
            });

            // clean_callsign and me_away_during_qso have non-null defaults, so AddColumn can add
            // them to older qso tables. FixDatabase runs the index statements after the column
            // step in the same pass, so qso_clean_callsign_starttime_idx finds clean_callsign
            // already present.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "qso",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "vara_modem_type",            Type = "TEXT" },
                    new DesiredColumn { Name = "mode",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "submode",                    Type = "TEXT" },
                    new DesiredColumn { Name = "starttime",                  Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "endtime",                    Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT" },
                    new DesiredColumn { Name = "bandwidth",                  Type = "TEXT" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "my_callsign",                Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "digipeater",                 Type = "TEXT" },
                    new DesiredColumn { Name = "snr_received",               Type = "INTEGER" },
                    new DesiredColumn { Name = "snr_sent",                   Type = "INTEGER" },
                    new DesiredColumn { Name = "name",                       Type = "TEXT" },
                    new DesiredColumn { Name = "qth",                        Type = "TEXT" },
                    new DesiredColumn { Name = "locator",                    Type = "TEXT" },
                    new DesiredColumn { Name = "my_power",                   Type = "INTEGER" },
                    new DesiredColumn { Name = "my_rig",                     Type = "INTEGER" },
                    new DesiredColumn { Name = "my_antenna",                 Type = "INTEGER" },
                    new DesiredColumn { Name = "comments",                   Type = "TEXT" },
                    new DesiredColumn { Name = "varac_version",              Type = "TEXT" },
                    new DesiredColumn { Name = "is_ping",                    Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "slot",                       Type = "TEXT" },
                    new DesiredColumn { Name = "vara_version",               Type = "TEXT" },
                    new DesiredColumn { Name = "clean_callsign",             Type = "TEXT NOT NULL DEFAULT ''" },
                    new DesiredColumn { Name = "me_away_during_qso",         Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS qso_id_idx ON qso(id)",
                    "CREATE INDEX IF NOT EXISTS qso_guid_idx ON qso(guid)",
                    "CREATE INDEX IF NOT EXISTS qso_starttime_idx ON qso(starttime)",
                    "CREATE INDEX IF NOT EXISTS qso_callsign_starttime_idx ON qso(callsign, starttime)",
                    "CREATE INDEX IF NOT EXISTS qso_clean_callsign_starttime_idx ON qso(clean_callsign, starttime)"
                }
            });

            // qso_guid points at qso only by value. No foreign key is declared, so nothing in
            // CheckDatabase ties the two tables together.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "qso_snr_report",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "qso_guid",                   Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "snr_direction",              Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "snr",                        Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                }

            });

            // has_attachment says DEFAULT false where the other flags say FALSE. SQLite keywords
            // are case insensitive, and types are never compared, so the spelling has no effect on
            // creation or checks.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "vmail",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME" },
                    new DesiredColumn { Name = "sent_time",                  Type = "DATETIME" },
                    new DesiredColumn { Name = "received_time",              Type = "DATETIME" },
                    new DesiredColumn { Name = "folder_id",                  Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "vmail_to",                   Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "vmail_from",                 Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "vmail_via",                  Type = "TEXT" },
                    new DesiredColumn { Name = "delivery_band",              Type = "TEXT" },
                    new DesiredColumn { Name = "delivery_snr",               Type = "TEXT" },
                    new DesiredColumn { Name = "subject",                    Type = "TEXT" },
                    new DesiredColumn { Name = "msg",                        Type = "TEXT" },
                    new DesiredColumn { Name = "read_status",                Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "has_attachment",             Type = "BOOLEAN NOT NULL DEFAULT false" },
                    new DesiredColumn { Name = "urgent",                     Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "send_to_email",              Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "reply_to_email",             Type = "TEXT" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER" },
                    new DesiredColumn { Name = "raw_email",                  Type = "BOOLEAN NOT NULL DEFAULT FALSE" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS vmail_guid_idx ON vmail(guid)",
                    "CREATE INDEX IF NOT EXISTS vmail_to_folder_id_idx ON vmail(vmail_to, folder_id)",
                    "CREATE INDEX IF NOT EXISTS vmail_folder_id_read_status_is_deleted_idx ON vmail(folder_id, read_status, is_deleted)",
                    "CREATE INDEX IF NOT EXISTS vmail_from_idx ON vmail(vmail_from)"
                }
            });

            // Leaves ForeignKeys and Indexes out of its initializer. CheckDatabase, FixDatabase
            // and CreateTable each test both lists for null before using them.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "vmail_folder",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "folder_id",                  Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "folder",                     Type = "TEXT NOT NULL" }
                },
            });

            // is_deleted is a plain INTEGER here, with no NOT NULL. There is no ForeignKeys entry,
            // so only the columns and the three index names are checked.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "vmail_relay_notification",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "relay_notification_time",    Type = "DATETIME" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "from_callsign",              Type = "TEXT" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "INTEGER" },
                    new DesiredColumn { Name = "urgent",                     Type = "BOOLEAN NOT NULL DEFAULT FALSE" }
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS vmail_relay_notification_guid_idx ON vmail_relay_notification(guid)",
                    "CREATE INDEX IF NOT EXISTS vmail_relay_notification_is_deleted_idx ON vmail_relay_notification(is_deleted)",
                    "CREATE INDEX IF NOT EXISTS vmail_relay_notification_from_callsign_idx ON vmail_relay_notification(from_callsign)"
                }
            });

            // vmail_guid refers to vmail rows by value only. file_name is the single indexed
            // column.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "vmail_attachment",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "vmail_guid",                 Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "file_name",                  Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "file_size_bytes",            Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "INTEGER" }
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS vmail_attachment_file_name_idx ON vmail_attachment(file_name)"
                }
            });

            // mode and submode are TEXT NOT NULL without defaults. On an older table that lacks
            // them, the ALTER TABLE from AddColumn throws, and the exception leaves the remaining
            // tables of that pass unprocessed.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cluster_connected_stations",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "connection_time",            Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "frequency",                  Type = "INTEGER" },
                    new DesiredColumn { Name = "band",                       Type = "TEXT" },
                    new DesiredColumn { Name = "bandwidth",                  Type = "TEXT" },
                    new DesiredColumn { Name = "snr",                        Type = "INTEGER" },
                    new DesiredColumn { Name = "mode",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "submode",                    Type = "TEXT NOT NULL" }

                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS cluster_connected_stations_callsign_idx on cluster_connected_stations (callsign)"
                }
            });

            // Target of cluster_interconnect.message_type_id. Its key column name appears verbatim
            // in that reference string.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cluster_message_type",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "cluster_message_type_id",    Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "cluster_message_type",       Type = "TEXT NOT NULL" }
                }
            });

            // Target of cluster_interconnect.message_status_id, under the same exact-text rule for
            // the foreign key check.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cluster_message_status",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "cluster_message_status_id",  Type = "INTEGER PRIMARY KEY" },
                    new DesiredColumn { Name = "cluster_message_status",     Type = "TEXT NOT NULL" }
                }
            });

            // Only index names are compared. The second statement therefore counts as present
            // whenever an index with that name exists, whatever columns it covers.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "cluster_interconnect",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "instance_id_source",         Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "instance_id_destination",    Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "message_type_id",            Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "destination_callsign",       Type = "TEXT NULL" },
                    new DesiredColumn { Name = "from_callsign",              Type = "TEXT NULL" },
                    new DesiredColumn { Name = "message_content",            Type = "TEXT" },
                    new DesiredColumn { Name = "message_status_id",          Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "message_status_last_update_time", Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "message_status_log",         Type = "TEXT NULL" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" }
                },
                ForeignKeys = new List<string>
                {
                    "FOREIGN KEY(message_type_id) REFERENCES cluster_message_type(cluster_message_type_id)",
                    "FOREIGN KEY(message_status_id) REFERENCES cluster_message_status(cluster_message_status_id)"
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS cluster_interconnect_guid_idx on cluster_interconnect (guid)",
                    "CREATE INDEX IF NOT EXISTS cluster_interconnect_instance_id_destination_message_status_id_idx on cluster_interconnect (instance_id_destination,message_type_id)"
                }
            });

            // No foreign keys are listed, so only the twelve columns and the two index names are
            // checked for this table.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "notification",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "notification_type_id",       Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT" },
                    new DesiredColumn { Name = "title",                      Type = "TEXT" },
                    new DesiredColumn { Name = "message",                    Type = "TEXT" },
                    new DesiredColumn { Name = "ref_guid",                   Type = "TEXT" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_new",                     Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "is_read",                    Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL" },
                    new DesiredColumn { Name = "instance_id",                Type = "INTEGER" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS notification_instance_id_idx on notification (instance_id, id)",
                    "CREATE INDEX IF NOT EXISTS notification_creation_time_idx on notification (creation_time)"
                }
            });

            // HamPlay games kept to be resumed (chess, battleship): the moves so far, comma separated.
            desiredSchema.Tables.Add(new DesiredTable
            {
                Name = "hamplay_game",
                Columns = new List<DesiredColumn>
                {
                    new DesiredColumn { Name = "id",                         Type = "INTEGER PRIMARY KEY AUTOINCREMENT" },
                    new DesiredColumn { Name = "guid",                       Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "game_number",                Type = "INTEGER NOT NULL" },
                    new DesiredColumn { Name = "callsign",                   Type = "TEXT NOT NULL" },
                    new DesiredColumn { Name = "my_player_number",           Type = "INTEGER NOT NULL DEFAULT 1" },
                    new DesiredColumn { Name = "moves",                      Type = "TEXT NOT NULL DEFAULT ''" },
                    new DesiredColumn { Name = "finished",                   Type = "BOOLEAN NOT NULL DEFAULT FALSE" },
                    new DesiredColumn { Name = "creation_time",              Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "update_time",                Type = "DATETIME NOT NULL" },
                    new DesiredColumn { Name = "is_deleted",                 Type = "BOOLEAN NOT NULL DEFAULT FALSE" }
                },
                ForeignKeys = new List<string>
                {
                },
                Indexes = new List<string>
                {
                    "CREATE INDEX IF NOT EXISTS hamplay_game_game_number_callsign_idx on hamplay_game (game_number, callsign)"
                }
            });
        }

        /// <summary>
        /// Creates the tables, columns and indexes of the desired schema that the open database
        /// lacks; the program runs it at start, so a new database gets the whole schema.
        /// </summary>
        public static void apply_schema(SQLiteConnection connection)
        {
            // Builds a Form46 only to get the schema its constructor fills, and never shows it.
            // FixDatabase runs on the caller's already open connection and logs into the hidden
            // box, and the using block disposes the form afterwards. This method neither opens nor
            // closes the connection. An exception from any CREATE or ALTER reaches the caller once
            // the form is disposed.
            using (Form46 fixer = new Form46(start_screen_position_x, start_screen_position_y))
            {
                fixer.FixDatabase(connection);
            }
        }

        /// <summary>
        /// Raised when the window is first shown, not when apply_schema builds one. Theme colors,
        /// position and TopMost therefore apply only to a visible fixer.
        /// </summary>
        private void Form46_Load(object sender, EventArgs e)
        {
            // software_id 2 replaces the icon that InitializeComponent loaded from the form
            // resources with a different resource icon.
            if (VarAC.software_id == 2)
            {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }
            
            this.BackColor = VarAC.color_background; // Set background
            label_db_fixer_intro.ForeColor = VarAC.color_foreground; // Set foreground
            label_db_fixer_intro.BackColor = VarAC.color_background; // label background
            label_db_fixer_log.ForeColor = VarAC.color_foreground; // Set foreground
            label_db_fixer_log.BackColor = VarAC.color_background; // Set background
            // The designer's red log text is replaced here by the theme foreground.
            richtextbox_dbfixer_log.ForeColor = VarAC.color_foreground; // Set foreground
            richtextbox_dbfixer_log.BackColor = VarAC.color_background; // Set background

            // chcek button
            button_check.ForeColor = VarAC.color_button_enabled_foreground;
            // The four database action buttons and copy share the set1 background.
            button_check.BackColor = VarAC.color_button_set1_background;
            button_check.FlatStyle = VarAC.button_style;
            // Fix button
            button_fix.ForeColor = VarAC.color_button_enabled_foreground;
            button_fix.BackColor = VarAC.color_button_set1_background;
            button_fix.FlatStyle = VarAC.button_style;
            // Compress button
            button_compress.ForeColor = VarAC.color_button_enabled_foreground;
            button_compress.BackColor = VarAC.color_button_set1_background;
            button_compress.FlatStyle = VarAC.button_style;
            // Fix corruption button
            button_fix_corruption.ForeColor = VarAC.color_button_enabled_foreground;
            button_fix_corruption.BackColor = VarAC.color_button_set1_background;
            button_fix_corruption.FlatStyle = VarAC.button_style;
            // Copy button
            button_copy.ForeColor = VarAC.color_button_enabled_foreground;
            button_copy.BackColor = VarAC.color_button_set1_background;
            button_copy.FlatStyle = VarAC.button_style;
            // Close button
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            // Close is the only button drawn with the set2 background.
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;

            // Reads the static fields that the constructor has just set, so the window opens at
            // the position its creator passed in.
            this.Location = new Point(
                Form46.start_screen_position_x,
                Form46.start_screen_position_y);

            // Keeps the fixer above other, non-topmost windows while it is open.
            this.TopMost = true;

            ui_uplift.apply(this, null);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which clears VarAC.db_fixer_is_open.
            Close();
        }

        // Check the database; no "fix" action
        private void button_dry_run_Click(object sender, EventArgs e)
        {
            // Clears the previous log so the box shows only this run. The connection targets
            // VarAC.db_file in SQLite format 3, and the using block closes it even if
            // CheckDatabase throws.
            richtextbox_dbfixer_log.Clear();

            string dbPath = VarAC.db_file; // path to the database
            string connectionString = $"Data Source={dbPath};Version=3;";
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                richtextbox_dbfixer_log.AppendText("Checking database schema... (no changes will be applied)." + Environment.NewLine);
                var issues = CheckDatabase(connection);

                if (issues.Count == 0)
                {
                    // Printed only when every table, column, listed foreign key and index name was
                    // found.
                    richtextbox_dbfixer_log.AppendText("Database is fully up-to-date!" + Environment.NewLine);
                }
                else
                {
                    // Issues are printed in desiredSchema order, table by table, for example " -
                    // Missing column email in table contact".
                    richtextbox_dbfixer_log.AppendText("\nFound the following issues:" + Environment.NewLine);
                    foreach (string issue in issues)
                    {
                        richtextbox_dbfixer_log.AppendText(" - " + issue + Environment.NewLine);
                    }
                    // This closing line appears only when issues were found. A clean run ends with
                    // the up-to-date message instead.
                    richtextbox_dbfixer_log.AppendText("\nDry run completed. No changes made." + Environment.NewLine);
                }
            }
        }


        // Fix database
        private void button_fix_Click(object sender, EventArgs e)
        {
            // Uses the same connection setup as the check handler. FixDatabase runs only when this
            // first check finds something, so an up-to-date database receives no statements at
            // all, not even the CREATE INDEX ones.
            richtextbox_dbfixer_log.Clear();

            string dbPath = VarAC.db_file; // Your DB path
            string connectionString = $"Data Source={dbPath};Version=3;";
            using (var connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                // The log states up front that changes will be applied, before the first read-only
                // check runs.
                richtextbox_dbfixer_log.AppendText("Checking and Fixing database schema... (changes will be applied)." + Environment.NewLine);
                var issues = CheckDatabase(connection);

                if (issues.Count == 0)
                {
                    richtextbox_dbfixer_log.AppendText("Database is fully up-to-date!" + Environment.NewLine);
                }
                else
                {
                    richtextbox_dbfixer_log.AppendText("\nFound the following issues:" + Environment.NewLine);
                    foreach (string issue in issues)
                    {
                        richtextbox_dbfixer_log.AppendText(" - " + issue + Environment.NewLine);
                    }

                    // Apply fixes
                    FixDatabase(connection);

                    // Re-check
                    richtextbox_dbfixer_log.AppendText("\nRe-checking database..." + Environment.NewLine);
                    // The second check uses the same open connection, so it sees the tables and
                    // columns just written. A missing foreign key on a table that already existed
                    // is still listed here, because FixDatabase writes foreign keys only inside
                    // CreateTable.
                    var updatedIssues = CheckDatabase(connection);

                    if (updatedIssues.Count == 0)
                    {
                        richtextbox_dbfixer_log.AppendText("All issues successfully fixed!" + Environment.NewLine);
                    }
                    else
                    {
                        // Anything printed here was not removed by the fix pass. This covers
                        // foreign keys on existing tables and any index whose definition the name
                        // pattern does not match.
                        richtextbox_dbfixer_log.AppendText("Some issues remain:" + Environment.NewLine);
                        foreach (string issue in updatedIssues)
                        {
                            richtextbox_dbfixer_log.AppendText(" - " + issue + Environment.NewLine);
                        }
                    }
                }
            }
        }

        // Perform database check
        private List<string> CheckDatabase(SQLiteConnection connection)
        {
            // Returns one readable line per problem, or an empty list when the database matches.
            // An exception from any query propagates to the caller, and the partial list is lost.
            List<string> issues = new List<string>();

            // Compare each desired table
            foreach (var tableDef in desiredSchema.Tables)
            {
                if (!TableExists(connection, tableDef.Name))
                {
                    issues.Add($"Missing table: {tableDef.Name}");
                    continue;
                }

                // Check columns
                var existingColumns = GetTableColumns(connection, tableDef.Name);
                foreach (var col in tableDef.Columns)
                {
                    // Only names are compared, through the dictionary's default case-sensitive
                    // comparer. The declared types that GetTableColumns collects are not looked
                    // at, so a column whose type or constraints differ still passes.
                    if (!existingColumns.ContainsKey(col.Name))
                    {
                        issues.Add($"Missing column {col.Name} in table {tableDef.Name}");
                    }
                }

                // Check foreign keys
                if (tableDef.ForeignKeys != null)
                {
                    // Existing keys come back as rebuilt strings, so a match needs the exact text.
                    // "FOREIGN KEY(source_id) REFERENCES alert_source(source_id)" matches, while
                    // the same key written with an extra space inside the parentheses would be
                    // reported missing.
                    var existingForeignKeys = GetForeignKeys(connection, tableDef.Name);
                    foreach (var fk in tableDef.ForeignKeys)
                    {
                        if (!existingForeignKeys.Contains(fk))
                        {
                            issues.Add($"Missing foreign key in table {tableDef.Name}: {fk}");
                        }
                    }
                }


                // Fetched even when tableDef.Indexes is null. The list holds every index SQLite
                // reports for the table, automatic ones for UNIQUE constraints included.
                var existingIndexes = GetExistingIndexes(connection, tableDef.Name);


                // Check indexes
                if (tableDef.Indexes != null)
                {
                    foreach (var indexDef in tableDef.Indexes)
                    {
                        // The pattern takes the first run of word characters after IF NOT EXISTS
                        // as the name, ignoring case. "CREATE INDEX IF NOT EXISTS cqframe_id_idx
                        // ON cqframe(id)" gives cqframe_id_idx. A definition the pattern does not
                        // match is skipped without raising any issue.
                        var match = Regex.Match(indexDef, @"CREATE\s+INDEX\s+IF\s+NOT\s+EXISTS\s+(\w+)", RegexOptions.IgnoreCase);
                        if (match.Success)
                        {
                            string indexName = match.Groups[1].Value; // e.g. "alert_guid"

                            // If that index does NOT exist in DB, it's truly missing
                            if (!existingIndexes.Contains(indexName))
                            {
                                issues.Add($"Missing index on table {tableDef.Name}: {indexName}");
                            }
                        }
                    }
                }
            }

            // The list may hold issues of every kind for the same table, in this order: columns,
            // then foreign keys, then indexes.
            return issues;
        }


        // Perform database fix
        private void FixDatabase(SQLiteConnection connection)
        {
            // Compare each desired table
            foreach (var tableDef in desiredSchema.Tables)
            {
                // A missing table is created whole, foreign keys included. For an existing table,
                // each missing column is added by ALTER TABLE, and its foreign keys are left as
                // they are. Any failing statement throws out of the loop, so tables later in
                // desiredSchema are not processed.
                if (!TableExists(connection, tableDef.Name))
                {
                    CreateTable(connection, tableDef);
                }
                else
                {
                    // Read once per table and not refreshed after each ALTER, so a column listed
                    // twice in the desired table would be passed to AddColumn twice.
                    var existingColumns = GetTableColumns(connection, tableDef.Name);

                    foreach (var col in tableDef.Columns)
                    {
                        if (!existingColumns.ContainsKey(col.Name))
                        {
                            AddColumn(connection, tableDef.Name, col);
                        }
                    }
                }


                // Check indexes
                if (tableDef.Indexes != null)
                {
                    // Runs every index statement for every table, whether new or old. Running it
                    // after the column step means a column added a moment ago already exists when
                    // its index is created.
                    foreach (var indexDef in tableDef.Indexes)
                    {
                        // If the DB truly lacks this index, CREATE INDEX IF NOT EXISTS adds it
                        ExecuteNonQuery(connection, indexDef);
                    }
                }
            }
        }


        // Check if a table exists
        private bool TableExists(SQLiteConnection connection, string tableName)
        {
            // Looks up sqlite_master with the name as a bound parameter, and ExecuteScalar gives
            // null when no row matches. Only type='table' counts, so a view with the same name
            // reads as missing. The = comparison uses SQLite's default binary collation, which is
            // case sensitive.
            using (var cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=@name", connection))
            {
                cmd.Parameters.AddWithValue("@name", tableName);
                object result = cmd.ExecuteScalar();
                return (result != null);
            }
        }

        // Retrieve columns of a table
        private Dictionary<string, string> GetTableColumns(SQLiteConnection connection, string tableName)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();

            using (var command = new SQLiteCommand($"PRAGMA table_info({tableName});", connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Column name = reader["name"], Column type = reader["type"]
                    columns[reader["name"].ToString()] = reader["type"].ToString();
                }
            }

            // The caller only checks the keys. The type values are carried along but not compared
            // anywhere in this class.
            return columns;
        }

        // Retrieve foreign keys
        private List<string> GetForeignKeys(SQLiteConnection connection, string tableName)
        {
            // A composite key comes back as several rows and would be rendered as several
            // one-column strings; none of the desired keys is composite. When a key omits the
            // parent column, "to" is null, ToString on the DBNull value gives an empty string, and
            // the result ends in REFERENCES t().
            List<string> foreignKeys = new List<string>();

            using (var command = new SQLiteCommand($"PRAGMA foreign_key_list({tableName});", connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // "from", "table", and "to" are typical columns returned by this PRAGMA
                    // e.g. from="source_id", table="alert_source", to="source_id"
                    string fromColumn = reader["from"].ToString();
                    string refTable = reader["table"].ToString();
                    string toColumn = reader["to"].ToString();

                    // Format it as "FOREIGN KEY(source_id) REFERENCES alert_source(source_id)"
                    string fkDef = $"FOREIGN KEY({fromColumn}) REFERENCES {refTable}({toColumn})";
                    // Duplicates are kept as they come, which is harmless because the caller only
                    // asks Contains.
                    foreignKeys.Add(fkDef);
                }
            }

            return foreignKeys;
        }

        private static List<string> GetExistingIndexes(SQLiteConnection connection, string tableName)
        {
            var found = new List<string>();
            using (var command = new SQLiteCommand($"PRAGMA index_list('{tableName}')", connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The index name is the second column:
                    string realIndexName = reader["name"].ToString();
                    found.Add(realIndexName);
                }
            }

            return found;
        }


        // Create a table
        private void CreateTable(SQLiteConnection connection, DesiredTable table)
        {
            // For alert_source this builds "CREATE TABLE IF NOT EXISTS alert_source (source_id
            // INTEGER PRIMARY KEY, source TEXT NOT NULL);". For alert, the two FOREIGN KEY clauses
            // follow its thirteen columns.
            StringBuilder sb = new StringBuilder();
            sb.Append($"CREATE TABLE IF NOT EXISTS {table.Name} (");

            // Build columns, each with a type (simple approach).
            var columnDefinitions = new List<string>();
            foreach (var column in table.Columns)
            {
                string colType = column.Type;
                // Each entry is the name plus the type text exactly as declared, e.g. "guid TEXT
                // NOT NULL", so any constraints inside Type reach SQLite unchanged.
                columnDefinitions.Add($"{column.Name} {colType}");
            }

            if (table.ForeignKeys != null)
            {
                foreach (string fk in table.ForeignKeys)
                {
                    // Appended after every column definition, because SQLite requires table
                    // constraints to follow the whole column list.
                    columnDefinitions.Add(fk);
                }
            }

            sb.Append(string.Join(", ", columnDefinitions));
            sb.Append(");");
            ExecuteNonQuery(connection, sb.ToString());
            // Logged only after ExecuteNonQuery returns, so a failed CREATE leaves no [CREATE]
            // line. Indexes are not created here but by the index loop in FixDatabase.
            richtextbox_dbfixer_log.AppendText($"[CREATE] Table {table.Name}" + Environment.NewLine);
        }

        // Add a new column
        private void AddColumn(SQLiteConnection connection, string tableName, DesiredColumn column)
        {
            // SQLite's ADD COLUMN cannot add a PRIMARY KEY or UNIQUE column, and it needs a
            // non-null default for NOT NULL. "email TEXT NOT NULL DEFAULT ''" is accepted on an
            // older contact table, while "guid TEXT NOT NULL" would make ExecuteNonQuery throw an
            // SQLiteException.
            string sql = $"ALTER TABLE {tableName} ADD COLUMN {column.Name} {column.Type};";
            ExecuteNonQuery(connection, sql);
            // Written only after the ALTER succeeded. The [ALTER] prefix sets these lines apart
            // from [CREATE] lines in the log.
            richtextbox_dbfixer_log.AppendText($"[ALTER] Add column {column.Name} to table {tableName}" + Environment.NewLine);
        }

        // Execute a SQL statement
        private void ExecuteNonQuery(SQLiteConnection connection, string sql)
        {
            // Uses a fresh command for each statement, disposed at once. No transaction wraps the
            // calls, so in SQLite's autocommit mode each CREATE or ALTER commits on its own, and a
            // later failure leaves the earlier changes in place.
            using (var command = new SQLiteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Raised both by button_close_Click and by closing the window directly, and clears the
        /// flag held in VarAC.
        /// </summary>
        private void Form46_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.db_fixer_is_open = false;
        }

        private void button_copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on a null or empty string, so an empty log copies nothing.
            if (!string.IsNullOrEmpty(richtextbox_dbfixer_log.Text))
            {
                Clipboard.SetText(richtextbox_dbfixer_log.Text);
            }
        }

        private void button_compress_Click(object sender, EventArgs e)
        {
            // Appends to the existing log rather than clearing it. The backup to VarAC.backup_dir
            // comes before the vacuum, so a copy exists before the file is rewritten. Each Refresh
            // repaints the box at once, because the following calls run on the UI thread and the
            // text would otherwise appear only after every step had finished.
            richtextbox_dbfixer_log.AppendText("Backing up database before compression..." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            VarAC.backup(VarAC.backup_dir);
            richtextbox_dbfixer_log.AppendText("Compressing database..." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            VarAC.database_vacuum();
            richtextbox_dbfixer_log.AppendText("Database compression completed." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            // The checkpoint step is skipped unless activate_db_wal_mode is set, and it always
            // runs after the vacuum.
            if (VarAC.activate_db_wal_mode)
            {
                richtextbox_dbfixer_log.AppendText("Performing database checkpoing..." + Environment.NewLine);
                richtextbox_dbfixer_log.Refresh();
                VarAC.database_checkpoint();
                richtextbox_dbfixer_log.AppendText("Database checkpoint completed." + Environment.NewLine);
                richtextbox_dbfixer_log.Refresh();
            }
        }

        private void button_fix_corruption_Click(object sender, EventArgs e)
        {
            // Appends to the existing log as well. The integrity check runs before the vacuum, and
            // only the fixed status lines around the two calls are written here.
            richtextbox_dbfixer_log.AppendText("Performing database integrity check..." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            VarAC.database_integrirt_check();
            richtextbox_dbfixer_log.AppendText("Database integrity check completed." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            richtextbox_dbfixer_log.AppendText("Compressing database..." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
            // The same vacuum call as the compress button, but here it runs without a backup step
            // before it.
            VarAC.database_vacuum();
            richtextbox_dbfixer_log.AppendText("Database compression completed." + Environment.NewLine);
            richtextbox_dbfixer_log.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this file, so only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button_check is wired to button_dry_run_Click, the intro text comes
        /// from the form resources, and the log starts red and read only until Form46_Load applies
        /// the theme colors. SuspendLayout and ResumeLayout bracket the control setup so that
        /// layout runs once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form46));
            this.label_db_fixer_intro = new Label();
            this.button_close = new Button();
            this.button_check = new Button();
            this.richtextbox_dbfixer_log = new RichTextBox();
            this.label_db_fixer_log = new Label();
            this.button_fix = new Button();
            this.button_copy = new Button();
            this.button_compress = new Button();
            this.button_fix_corruption = new Button();
            this.SuspendLayout();
            // 
            // label_db_fixer_intro
            // 
            this.label_db_fixer_intro.Location = new Point(9, 14);
            this.label_db_fixer_intro.Name = "label_db_fixer_intro";
            this.label_db_fixer_intro.Size = new Size(523, 95);
            this.label_db_fixer_intro.TabIndex = 14;
            this.label_db_fixer_intro.Text = resources.GetString("label_db_fixer_intro.Text");
            // 
            // button_close
            // 
            this.button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button_close.Location = new Point(212, 304);
            this.button_close.Name = "button_close";
            this.button_close.Size = new Size(117, 23);
            this.button_close.TabIndex = 13;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new EventHandler(this.button_close_Click);
            // 
            // button_check
            // 
            this.button_check.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button_check.Location = new Point(11, 255);
            this.button_check.Name = "button_check";
            this.button_check.Size = new Size(120, 39);
            this.button_check.TabIndex = 12;
            this.button_check.Text = "CHECK DATABASE";
            this.button_check.UseVisualStyleBackColor = true;
            this.button_check.Click += new EventHandler(this.button_dry_run_Click);
            // 
            // richtextbox_dbfixer_log
            // 
            this.richtextbox_dbfixer_log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richtextbox_dbfixer_log.ForeColor = Color.Red;
            this.richtextbox_dbfixer_log.Location = new Point(11, 150);
            this.richtextbox_dbfixer_log.Name = "richtextbox_dbfixer_log";
            this.richtextbox_dbfixer_log.ReadOnly = true;
            this.richtextbox_dbfixer_log.Size = new Size(521, 99);
            this.richtextbox_dbfixer_log.TabIndex = 123;
            this.richtextbox_dbfixer_log.Text = "";
            // 
            // label_db_fixer_log
            // 
            this.label_db_fixer_log.AutoSize = true;
            this.label_db_fixer_log.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_db_fixer_log.Location = new Point(9, 132);
            this.label_db_fixer_log.Margin = new Padding(2, 0, 2, 0);
            this.label_db_fixer_log.Name = "label_db_fixer_log";
            this.label_db_fixer_log.Size = new Size(25, 13);
            this.label_db_fixer_log.TabIndex = 122;
            this.label_db_fixer_log.Text = "Log";
            // 
            // button_fix
            // 
            this.button_fix.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button_fix.Location = new Point(140, 255);
            this.button_fix.Name = "button_fix";
            this.button_fix.Size = new Size(122, 39);
            this.button_fix.TabIndex = 124;
            this.button_fix.Text = "FIX DATABASE\r\n";
            this.button_fix.UseVisualStyleBackColor = true;
            this.button_fix.Click += new EventHandler(this.button_fix_Click);
            // 
            // button_copy
            // 
            this.button_copy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_copy.Location = new Point(426, 121);
            this.button_copy.Name = "button_copy";
            this.button_copy.Size = new Size(106, 24);
            this.button_copy.TabIndex = 125;
            this.button_copy.Text = "COPY";
            this.button_copy.UseVisualStyleBackColor = true;
            this.button_copy.Click += new EventHandler(this.button_copy_Click);
            // 
            // button_compress
            // 
            this.button_compress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button_compress.Location = new Point(271, 255);
            this.button_compress.Name = "button_compress";
            this.button_compress.Size = new Size(124, 39);
            this.button_compress.TabIndex = 126;
            this.button_compress.Text = "COMPRESS DATABASE\r\n";
            this.button_compress.UseVisualStyleBackColor = true;
            this.button_compress.Click += new EventHandler(this.button_compress_Click);
            // 
            // button_fix_corruption
            // 
            this.button_fix_corruption.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button_fix_corruption.Location = new Point(407, 255);
            this.button_fix_corruption.Name = "button_fix_corruption";
            this.button_fix_corruption.Size = new Size(125, 39);
            this.button_fix_corruption.TabIndex = 127;
            this.button_fix_corruption.Text = "FIX CORRUPTION";
            this.button_fix_corruption.UseVisualStyleBackColor = true;
            this.button_fix_corruption.Click += new EventHandler(this.button_fix_corruption_Click);
            // 
            // Form46
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 335);
            this.Controls.Add(this.button_fix_corruption);
            this.Controls.Add(this.button_compress);
            this.Controls.Add(this.button_copy);
            this.Controls.Add(this.button_fix);
            this.Controls.Add(this.richtextbox_dbfixer_log);
            this.Controls.Add(this.label_db_fixer_log);
            this.Controls.Add(this.label_db_fixer_intro);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_check);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "Form46";
            this.Text = "Database fixer";
            this.FormClosing += new FormClosingEventHandler(this.Form46_FormClosing);
            this.Load += new EventHandler(this.Form46_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
