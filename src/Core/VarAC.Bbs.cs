using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// This station's BBS ([BBS] EnableBBS, BBSDirectory): the files in bbs_dir can be listed
        /// and downloaded by the linked station.
        /// </summary>
        public static bool bbs_enabled;
        public static string bbs_dir = "";
        /// <summary>
        /// The BBS file list window (Form50) is open.
        /// </summary>
        public static bool bbs_file_list_is_open;
        /// <summary>
        /// The linked station's BBS list: asked for and not answered yet, refused, when it came,
        /// and its files (name, creation time UTC, size in bytes). bbs_refresh_file_list tells
        /// the window to show it again.
        /// </summary>
        public static bool bbs_list_request_in_progress;
        public static bool bbs_list_request_rejected;
        public static DateTime bbs_list_requested_time = DateTime.MinValue;
        public static List<Tuple<string, DateTime, int>> bbs_list_request_catalog = new List<Tuple<string, DateTime, int>>();
        public static bool bbs_refresh_file_list;
        /// <summary>
        /// The file the BBS window picked for download ("" when none); taken and cleared here.
        /// </summary>
        public static string bbs_download_file_name_from_other_form = "";
        /// <summary>
        /// What the map shows at a station whose beacons announce a BBS.
        /// </summary>
        public static string bbs_icon = "\U0001F4C2";

        /// <summary>
        /// The answers to tag_bbs_list_request: the list (tag + name|yyyyMMddHHmmss|size|... with
        /// each field sanitized + "&gt;") or a refusal; and the request of one file (tag + name +
        /// "&gt;"), which is answered with the file through the link's file transfer.
        /// </summary>
        const string tag_bbs_list = "<BBS_LIST:";
        const string tag_bbs_list_rejected = "<BBS_LIST_REJECTED>";
        const string tag_bbs_file_request = "<BBS_FILE_REQUEST:";

        static Timer bbs_timer;
        static string bbs_qso_guid = "";

        static string bbs_text(string key, string english) => localized_text("bbs_" + key, english);

        /// <summary>
        /// A tag the link hands on (link_tag_received_elsewhere): true when it is one of the BBS's
        /// and was taken here.
        /// </summary>
        static bool bbs_tag_taken(string tag, string value)
        {
            if (tag != tag_bbs_list_request && tag != tag_bbs_list && tag != tag_bbs_list_rejected && tag != tag_bbs_file_request) return false;
            bbs_tag_received(tag, value);
            return true;
        }

        /// <summary>
        /// Starts the BBS's watch: a new link forgets the last station's list, and a file picked
        /// in the BBS window is asked for.
        /// </summary>
        static void bbs_start()
        {
            if (bbs_timer != null) return;
            bbs_timer = new Timer(_ =>
            {
                try
                {
                    bbs_tick();
                }
                catch (Exception ex)
                {
                    write_log("ERROR in the BBS: " + ex.Message);
                }
            }, null, 500, 500);
        }

        static void bbs_tick()
        {
            if (current_qso_guid != bbs_qso_guid)
            {
                bbs_qso_guid = current_qso_guid;
                bbs_list_request_catalog = new List<Tuple<string, DateTime, int>>();
                bbs_list_requested_time = DateTime.MinValue;
                bbs_list_request_in_progress = false;
                bbs_list_request_rejected = false;
                bbs_refresh_file_list = true;
            }
            string name = Interlocked.Exchange(ref bbs_download_file_name_from_other_form, "");
            if (string.IsNullOrEmpty(name)) return;
            if (!connected_to_station)
            {
                write_log("BBS download of " + name + " not asked: no link");
                return;
            }
            message_queue.Enqueue(tag_bbs_file_request + sanitize_text(name) + ">");
            datastream_write(3, "", bbs_text("info_file_requested", "Asking {{callsign}} for {{file}}").Replace("{{callsign}}", connected_to_fullcallsign).Replace("{{file}}", name), "", 0, 0);
            write_log("BBS file asked from " + connected_to_fullcallsign + ": " + name);
        }

        /// <summary>
        /// Whether this station's beacons say it runs a BBS: the BBS is on, open to all (access not
        /// limited to a list) and its announcing is on ([BBS] Announce).
        /// </summary>
        static bool bbs_announced()
        {
            if (!feature_bbs || !bbs_enabled) return false;
            IniFile ini = new IniFile(varac_ini_file);
            return ini.Read("Announce", "BBS") == "ON" && ini.Read("LimitAccessToCallsigns", "BBS") != "ON";
        }

        /// <summary>
        /// May callsign use this station's BBS: the BBS is on, its folder is there, and when
        /// access is limited ([BBS] LimitAccessToCallsigns) the callsign is in the list
        /// ([BBS] LimitAccessToCallsignsList).
        /// </summary>
        public static bool bbs_access_allowed(string callsign)
        {
            if (!feature_bbs || !bbs_enabled || !Directory.Exists(bbs_dir)) return false;
            IniFile ini = new IniFile(varac_ini_file);
            if (ini.Read("LimitAccessToCallsigns", "BBS") != "ON") return true;
            string call = link_base_callsign(callsign);
            return ini.Read("LimitAccessToCallsignsList", "BBS").ToUpper().Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(c => link_base_callsign(c) == call);
        }

        /// <summary>
        /// The answer to a station that asks for this BBS's file list: the files of bbs_dir, or a
        /// refusal when it may not use the BBS.
        /// </summary>
        public static string bbs_list_answer(string callsign)
        {
            if (!bbs_access_allowed(callsign)) return tag_bbs_list_rejected;
            List<string> fields = new List<string>();
            foreach (FileInfo f in new DirectoryInfo(bbs_dir).GetFiles().OrderBy(f => f.Name))
            {
                fields.Add(sanitize_text(f.Name));
                fields.Add(f.CreationTimeUtc.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                fields.Add(f.Length.ToString(CultureInfo.InvariantCulture));
            }
            return tag_bbs_list + string.Join("|", fields) + ">";
        }

        /// <summary>
        /// The files of a list answer (the value of tag_bbs_list).
        /// </summary>
        public static List<Tuple<string, DateTime, int>> bbs_parse_list(string value)
        {
            List<Tuple<string, DateTime, int>> files = new List<Tuple<string, DateTime, int>>();
            string[] p = (value ?? "").Split('|');
            for (int i = 0; i + 2 < p.Length; i += 3)
            {
                DateTime time;
                if (!DateTime.TryParseExact(p[i + 1], "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time)) time = DateTime.MinValue;
                int size;
                int.TryParse(p[i + 2], NumberStyles.Integer, CultureInfo.InvariantCulture, out size);
                files.Add(Tuple.Create(desanitize_text(p[i]), time, size));
            }
            return files;
        }

        // A BBS tag from the linked station.
        static void bbs_tag_received(string tag, string value)
        {
            if (tag == tag_bbs_list_request)
            {
                string answer = bbs_list_answer(connected_to_fullcallsign);
                message_queue.Enqueue(answer);
                write_log("BBS list asked by " + connected_to_fullcallsign + (answer == tag_bbs_list_rejected ? ": refused" : ""));
                return;
            }
            if (tag == tag_bbs_list || tag == tag_bbs_list_rejected)
            {
                bbs_list_request_rejected = tag == tag_bbs_list_rejected;
                bbs_list_request_catalog = bbs_list_request_rejected ? new List<Tuple<string, DateTime, int>>() : bbs_parse_list(value);
                bbs_list_requested_time = DateTime.UtcNow;
                bbs_list_request_in_progress = false;
                bbs_refresh_file_list = true;
                write_log("BBS list of " + connected_to_fullcallsign + (bbs_list_request_rejected ? ": refused" : ": " + bbs_list_request_catalog.Count + " files"));
                return;
            }
            if (tag == tag_bbs_file_request)
            {
                string name = desanitize_text(value);
                string path = Path.Combine(bbs_dir, Path.GetFileName(name));
                if (Path.GetFileName(name) != name || !bbs_access_allowed(connected_to_fullcallsign) || !File.Exists(path))
                {
                    write_log("BBS file " + name + " not given to " + connected_to_fullcallsign);
                    return;
                }
                if (!send_file_path(path)) write_log("BBS file " + name + " not sent to " + connected_to_fullcallsign + ": another file is being sent");
            }
        }
    }
}
