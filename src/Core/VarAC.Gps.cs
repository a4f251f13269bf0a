using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The GPS settings ([GPS]): reading on or off, the serial port ("MODEM" for the Pactor
        /// modem's GPS) and its line settings, retrying without end, remembering the last
        /// position, writing each reading to a file, and the manual position text.
        /// </summary>
        public static bool gps_enabled;
        public static string gps_port_name = "";
        public static int gps_baud_rate = 4800;
        public static string gps_parity = "None";
        public static int gps_data_bits = 8;
        public static string gps_stop_bits = "One";
        public static bool gps_reconnect_indefinitely;
        public static bool gps_remember_last_position;
        public static bool gps_write_data_to_file;
        public static string gps_write_data_to_file_name = "";
        public static bool gps_manual_data_enabled;
        public static string gps_manual_data = "";

        /// <summary>
        /// Failed attempts to read the GPS port since the last good reading; past
        /// max_gps_reading_faild_attempts (and without indefinite retrying) reading stops.
        /// </summary>
        public static int gps_current_failed_gps_reading_attempts;
        public static int max_gps_reading_faild_attempts = 5;
        /// <summary>
        /// Seconds between two attempts to open or read the GPS port.
        /// </summary>
        public static int gps_retry_interval_seconds = 30;

        /// <summary>
        /// The last fix as the console shows it: latitude degrees, minutes, N/S, longitude
        /// degrees, minutes, E/W ("" each while there is none).
        /// </summary>
        public static string[] gps_long_lat = new string[] { "", "", "", "", "", "" };
        /// <summary>
        /// The last fix in decimal degrees, its locator ("" until a fix) and when it came (UTC).
        /// </summary>
        public static double gps_latitude;
        public static double gps_longitude;
        public static string gps_locator = "";
        public static bool gps_fix_received;
        public static DateTime gps_fix_time = DateTime.MinValue;

        static Thread gps_thread;
        static volatile bool gps_stop_signal;
        static volatile int gps_generation;
        static IDisposable gps_open_port;
        static readonly object gps_lock = new object();

        /// <summary>
        /// Whether the locator came from the GPS, and when the last fix came (UTC).
        /// </summary>
        public bool last_locator_from_gps => gps_fix_received;
        public DateTime last_locator_time_from_gps => gps_fix_time;
        /// <summary>
        /// Seconds without a new fix after which the console shows the position as stale.
        /// </summary>
        public int last_locator_time_from_gps_alert_time_seconds => 120;
        /// <summary>
        /// Whether the last GPS locator is kept for the next start ([GPS] RememberLastPosition).
        /// </summary>
        public bool remember_last_gps_position => gps_remember_last_position;

        /// <summary>
        /// True when a GPS fix has been received (or a manual position is set).
        /// </summary>
        public static bool gps_data_available()
        {
            return (gps_fix_received && gps_long_lat[0] != "") || (gps_manual_data_enabled && gps_manual_data.Trim() != "");
        }

        /// <summary>
        /// The station's position as "latitude,longitude" in decimal degrees for the &lt;GPS:...&gt;
        /// text: the GPS fix, else the manual GPS data when it is on, else "".
        /// </summary>
        public static string gps_location_text()
        {
            if (gps_fix_received && gps_long_lat[0] != "")
            {
                return gps_latitude.ToString("0.00000", CultureInfo.InvariantCulture) + "," + gps_longitude.ToString("0.00000", CultureInfo.InvariantCulture);
            }
            if (gps_manual_data_enabled) return gps_manual_data.Trim();
            return "";
        }

        /// <summary>
        /// The locator at start: the last GPS locator when the position is remembered, else the
        /// station's own locator.
        /// </summary>
        static string gps_start_locator(string my_locator, string last_gps_locator)
        {
            if (gps_locator != "") return gps_locator;
            if (gps_remember_last_position && validate_grid_locator(last_gps_locator)) return last_gps_locator;
            return my_locator;
        }

        /// <summary>
        /// Reads an NMEA GGA or RMC sentence: true with the position (decimal degrees) when it
        /// is well formed, its checksum matches and it holds a valid fix.
        /// </summary>
        public static bool gps_parse_nmea(string sentence, out double latitude, out double longitude)
        {
            latitude = 0;
            longitude = 0;
            if (string.IsNullOrEmpty(sentence)) return false;
            string s = sentence.Trim();
            if (!s.StartsWith("$")) return false;
            int star = s.IndexOf('*');
            if (star > 0)
            {
                int sum = 0;
                for (int i = 1; i < star; i++) sum ^= s[i];
                if (star + 3 > s.Length || !int.TryParse(s.Substring(star + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int given) || given != sum) return false;
                s = s.Substring(0, star);
            }
            string[] f = s.Split(',');
            if (f[0].Length < 6) return false;
            string type = f[0].Substring(3);
            int at;
            if (type == "GGA")
            {
                // $xxGGA,time,lat,N,lon,E,quality,...: quality 0 is no fix
                if (f.Length < 7 || f[6] == "" || f[6] == "0") return false;
                at = 2;
            }
            else if (type == "RMC")
            {
                // $xxRMC,time,status,lat,N,lon,E,...: status V is no fix
                if (f.Length < 7 || f[2] != "A") return false;
                at = 3;
            }
            else return false;
            return gps_parse_coordinate(f[at], f[at + 1], 2, out latitude) && gps_parse_coordinate(f[at + 2], f[at + 3], 3, out longitude)
                && Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180;
        }

        // An NMEA ddmm.mmmm / dddmm.mmmm value and its hemisphere letter, in decimal degrees.
        static bool gps_parse_coordinate(string value, string hemisphere, int degree_digits, out double degrees)
        {
            degrees = 0;
            if (value.Length < degree_digits + 2) return false;
            if (!int.TryParse(value.Substring(0, degree_digits), NumberStyles.None, CultureInfo.InvariantCulture, out int whole)) return false;
            if (!double.TryParse(value.Substring(degree_digits), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double minutes) || minutes >= 60) return false;
            degrees = whole + minutes / 60.0;
            if (hemisphere == "S" || hemisphere == "W") degrees = -degrees;
            else if (hemisphere != "N" && hemisphere != "E") return false;
            return true;
        }

        /// <summary>
        /// The 6-character Maidenhead locator (e.g. JN58TD) of a position in decimal degrees.
        /// </summary>
        public static string gps_to_locator(double latitude, double longitude)
        {
            double lon = Math.Min(Math.Max(longitude + 180.0, 0), 359.999999);
            double lat = Math.Min(Math.Max(latitude + 90.0, 0), 179.999999);
            char[] l = new char[6];
            l[0] = (char)('A' + (int)(lon / 20));
            l[1] = (char)('A' + (int)(lat / 10));
            l[2] = (char)('0' + (int)(lon % 20 / 2));
            l[3] = (char)('0' + (int)(lat % 10));
            l[4] = (char)('A' + (int)(lon % 2 * 12));
            l[5] = (char)('A' + (int)(lat % 1 * 24));
            return new string(l);
        }

        /// <summary>
        /// Takes one NMEA sentence from the GPS (the serial port, or the Pactor modem's GPS
        /// channel): a fix updates the position, the locator and, when the locator changed,
        /// mylocator. True when the sentence held a fix.
        /// </summary>
        public static bool gps_handle_nmea(string sentence)
        {
            if (!gps_parse_nmea(sentence, out double latitude, out double longitude)) return false;
            string locator = gps_to_locator(latitude, longitude);
            lock (gps_lock)
            {
                gps_latitude = latitude;
                gps_longitude = longitude;
                gps_long_lat = new string[]
                {
                    ((int)Math.Abs(latitude)).ToString(CultureInfo.InvariantCulture),
                    ((Math.Abs(latitude) % 1) * 60).ToString("0.####", CultureInfo.InvariantCulture),
                    latitude < 0 ? "S" : "N",
                    ((int)Math.Abs(longitude)).ToString(CultureInfo.InvariantCulture),
                    ((Math.Abs(longitude) % 1) * 60).ToString("0.####", CultureInfo.InvariantCulture),
                    longitude < 0 ? "W" : "E"
                };
                gps_fix_time = DateTime.UtcNow;
                gps_fix_received = true;
                gps_current_failed_gps_reading_attempts = 0;
            }
            if (locator != gps_locator)
            {
                gps_locator = locator;
                if (mylocator != locator)
                {
                    write_log("GPS: locator is now " + locator + " (was " + mylocator + ")");
                    mylocator = locator;
                }
                if (gps_remember_last_position && varac_ini_file != "") new IniFile(varac_ini_file).Write("LastGPSLocator", locator, "GPS");
            }
            if (gps_write_data_to_file && gps_write_data_to_file_name != "")
            {
                try
                {
                    string path = Path.IsPathRooted(gps_write_data_to_file_name) ? gps_write_data_to_file_name : Path.Combine(varac_run_dir, gps_write_data_to_file_name);
                    File.AppendAllText(path, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "," + gps_location_text() + "," + locator + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    write_log("ERROR writing GPS data to " + gps_write_data_to_file_name + ": " + ex.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Starts reading the GPS port on its own thread when GPS reading is on and a serial port
        /// is named; the reader stops first if it already runs.
        /// </summary>
        public static void gps_start()
        {
            gps_stop();
            gps_current_failed_gps_reading_attempts = 0;
            if (!gps_enabled || !feature_gps || gps_port_name == "MODEM") return;
            gps_stop_signal = false;
            int generation = gps_generation;
            gps_thread = new Thread(() => gps_reader_loop(generation)) { IsBackground = true, Name = "GPS reader" };
            gps_thread.Start();
        }

        /// <summary>
        /// Stops the GPS reader and closes its port.
        /// </summary>
        public static void gps_stop()
        {
            gps_stop_signal = true;
            gps_generation++;
            gps_close_port();
            gps_thread?.Join(1000);
            gps_thread = null;
        }

        static void gps_close_port()
        {
            lock (gps_lock)
            {
                try { gps_open_port?.Dispose(); } catch (Exception) { }
                gps_open_port = null;
            }
        }

        // The GPS port as a stream: the serial port with its line settings, or, for a device
        // that has no modem lines to set (a pseudo-terminal, where Mono's serial port fails on
        // DTR), the device read as it is.
        static Stream gps_open_stream()
        {
            if (gps_port_name == "") throw new IOException("no GPS port is set");
            SerialPort port = new SerialPort(gps_port_name, gps_baud_rate, gps_parse_parity(gps_parity), gps_data_bits, gps_parse_stop_bits(gps_stop_bits));
            port.ReadTimeout = 10000;
            try
            {
                port.Open();
                lock (gps_lock) gps_open_port = port;
                return port.BaseStream;
            }
            catch (IOException) when (gps_port_name.StartsWith("/dev/") && File.Exists(gps_port_name))
            {
                FileStream device = new FileStream(gps_port_name, FileMode.Open, FileAccess.Read);
                lock (gps_lock) gps_open_port = device;
                write_log("GPS: " + gps_port_name + " has no modem lines (a pseudo-terminal?): reading it as a plain device");
                return device;
            }
        }

        // Opens the port and reads NMEA lines until stopped; a port that can't be opened or read
        // counts as a failed attempt and is tried again every gps_retry_interval_seconds, at most
        // max_gps_reading_faild_attempts times (that many + 1 attempts in all) unless retrying is
        // indefinite.
        static void gps_reader_loop(int generation)
        {
            while (!gps_stop_signal && generation == gps_generation)
            {
                try
                {
                    Stream stream = gps_open_stream();
                    write_log("GPS: reading " + gps_port_name + " at " + gps_baud_rate + " baud");
                    bool fix_seen = false;
                    using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                    {
                        while (!gps_stop_signal && generation == gps_generation)
                        {
                            string line = reader.ReadLine();
                            if (line == null) throw new IOException("the port closed");
                            if (generation != gps_generation) break;
                            if (gps_handle_nmea(line) && !fix_seen)
                            {
                                fix_seen = true;
                                write_log("GPS: fix " + gps_location_text() + " (" + gps_locator + ")");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (gps_stop_signal || generation != gps_generation) break;
                    gps_current_failed_gps_reading_attempts++;
                    write_log("GPS: failed to read " + (gps_port_name == "" ? "(no port)" : gps_port_name) + ": " + ex.Message
                        + " (attempt " + gps_current_failed_gps_reading_attempts + (gps_reconnect_indefinitely ? "" : " of " + (max_gps_reading_faild_attempts + 1)) + ")");
                }
                finally
                {
                    if (generation == gps_generation) gps_close_port();
                }
                if (!gps_reconnect_indefinitely && gps_current_failed_gps_reading_attempts > max_gps_reading_faild_attempts)
                {
                    write_log("GPS: giving up on " + (gps_port_name == "" ? "(no port)" : gps_port_name) + " after " + gps_current_failed_gps_reading_attempts + " attempts");
                    break;
                }
                for (int i = 0; i < gps_retry_interval_seconds * 10 && !gps_stop_signal && generation == gps_generation; i++) Thread.Sleep(100);
            }
        }

        static Parity gps_parse_parity(string value)
        {
            return Enum.TryParse(value, true, out Parity parity) ? parity : Parity.None;
        }

        static StopBits gps_parse_stop_bits(string value)
        {
            if (value == "2") return StopBits.Two;
            if (value == "1.5") return StopBits.OnePointFive;
            return Enum.TryParse(value, true, out StopBits bits) && bits != StopBits.None ? bits : StopBits.One;
        }

        /// <summary>
        /// The console's GPS switch ("GPS|ON" / "GPS|OFF"): turns GPS reading on or off, keeps
        /// it in the profile and starts or stops the reader.
        /// </summary>
        static void gps_switch(bool on)
        {
            gps_enabled = on;
            new IniFile(varac_ini_file).Write("GPSEnabled", on ? "ON" : "OFF", "GPS");
            write_log("GPS reading " + (on ? "on" : "off"));
            if (on) gps_start(); else gps_stop();
        }
    }
}
