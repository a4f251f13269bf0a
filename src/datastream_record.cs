/*
 * Holds one record's fields as plain settable properties with no logic, so the code that fills or
 * reads it decides their meaning and checks.
 */
using System;
using System.Net.NetworkInformation;

namespace VarAC {
    class datastream_record {
        public string guid { get; set; }
        public int datastream_entry_type_id { get; set; }
        public string qso_guid { get; set; }
        public string callsign { get; set; }
        public string entry { get; set; }
        public string file_path { get; set; }
        public int chat_id { get; set; }
        public int reply_on_chat_id { get; set; }
        public System.DateTime creation_time { get; set; }
    }
}
