using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Any callsign is accepted as the own callsign ([QSO] AllowNonHamRadioCallsigns).
        /// </summary>
        public static bool allow_non_ham_radio_callsigns;
        public static string diploma_star_icon = "\u2B50";

        /// <summary>
        /// A frequency in Hz as the program shows it: dot-grouped digits, "14.105.000".
        /// </summary>
        public static string convert_freq_long_to_string(long freq)
        {
            return freq.ToString("#,0", CultureInfo.InvariantCulture).Replace(",", ".");
        }

        /// <summary>
        /// A shown frequency back to Hz (0 when it holds no number).
        /// </summary>
        public static long convert_freq_string_to_long(string freq)
        {
            string digits = new string((freq ?? "").Where(char.IsDigit).ToArray());
            return long.TryParse(digits, out long value) ? value : 0;
        }

        static readonly Tuple<long, long, string>[] bands =
        {
            Tuple.Create(1800000L, 2000000L, "160m"), Tuple.Create(3500000L, 4000000L, "80m"),
            Tuple.Create(5250000L, 5450000L, "60m"), Tuple.Create(7000000L, 7300000L, "40m"),
            Tuple.Create(10100000L, 10150000L, "30m"), Tuple.Create(14000000L, 14350000L, "20m"),
            Tuple.Create(18068000L, 18168000L, "17m"), Tuple.Create(21000000L, 21450000L, "15m"),
            Tuple.Create(24890000L, 24990000L, "12m"), Tuple.Create(28000000L, 29700000L, "10m"),
            Tuple.Create(40000000L, 41000000L, "8m"), Tuple.Create(50000000L, 54000000L, "6m"),
            Tuple.Create(144000000L, 148000000L, "2m"), Tuple.Create(420000000L, 450000000L, "70cm"),
            Tuple.Create(1240000000L, 1300000000L, "23cm"), Tuple.Create(2300000000L, 2450000000L, "13cm"),
            Tuple.Create(5650000000L, 5925000000L, "5cm"), Tuple.Create(10000000000L, 10500000000L, "3cm"),
            Tuple.Create(24000000000L, 24250000000L, "1.2cm"),
        };

        /// <summary>
        /// The amateur band of a frequency in Hz ("20m"), or "" outside the bands.
        /// </summary>
        public static string convert_freq_to_band(long freq, int format)
        {
            foreach (var band in bands)
            {
                if (freq >= band.Item1 && freq <= band.Item2) return band.Item3;
            }
            return "";
        }

        /// <summary>
        /// An SNR in dB with its sign and two digits: "+05", "-12".
        /// </summary>
        public static string format_sn_string(int sn)
        {
            return (sn >= 0 ? "+" : "-") + Math.Abs(sn).ToString("00");
        }

        static bool locator_to_lat_lon(string locator, out double lat, out double lon)
        {
            lat = lon = 0;
            if (!validate_grid_locator(locator)) return false;
            string l = locator.ToUpper();
            lon = (l[0] - 'A') * 20 - 180 + (l[2] - '0') * 2;
            lat = (l[1] - 'A') * 10 - 90 + (l[3] - '0');
            double lon_size = 2, lat_size = 1;
            if (l.Length >= 6)
            {
                lon += (l[4] - 'A') * 5.0 / 60;
                lat += (l[5] - 'A') * 2.5 / 60;
                lon_size = 5.0 / 60;
                lat_size = 2.5 / 60;
            }
            if (l.Length >= 8)
            {
                lon += (l[6] - '0') * 0.5 / 60;
                lat += (l[7] - '0') * 0.25 / 60;
                lon_size = 0.5 / 60;
                lat_size = 0.25 / 60;
            }
            lon += lon_size / 2;
            lat += lat_size / 2;
            return true;
        }

        /// <summary>
        /// The great-circle distance in miles between the centres of two Maidenhead locators, or
        /// -9999 when either locator isn't valid.
        /// </summary>
        public static int compute_loc_distance(string locator1, string locator2)
        {
            if (!locator_to_lat_lon(locator1, out double lat1, out double lon1) || !locator_to_lat_lon(locator2, out double lat2, out double lon2)) return -9999;
            double r = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * r / 2), 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin((lon2 - lon1) * r / 2), 2);
            return (int)Math.Round(3958.8 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }

        /// <summary>
        /// True for an amateur radio callsign, optionally with a /prefix, /suffix or -SSID.
        /// </summary>
        public static bool validate_callsign(string callsign)
        {
            if (string.IsNullOrEmpty(callsign)) return false;
            return Regex.IsMatch(callsign.ToUpper(), @"^([A-Z0-9]{1,4}/)?([A-Z]{1,2}|[0-9][A-Z]{1,2}|[A-Z][0-9][A-Z]?)[0-9]{1,4}[A-Z]{1,4}(/[A-Z0-9]{1,4})?(-[0-9]{1,2})?$");
        }

        /// <summary>
        /// True for a 4, 6 or 8 character Maidenhead locator.
        /// </summary>
        public static bool validate_grid_locator(string locator)
        {
            if (string.IsNullOrEmpty(locator)) return false;
            return Regex.IsMatch(locator.ToUpper(), @"^[A-R]{2}[0-9]{2}([A-X]{2}([0-9]{2})?)?$");
        }

        /// <summary>
        /// Whether the own callsign may be used on the air: a valid amateur callsign, or any
        /// callsign when the settings allow it.
        /// </summary>
        public bool check_callsign_validity(string callsign)
        {
            return !string.IsNullOrEmpty(callsign) && (allow_non_ham_radio_callsigns || validate_callsign(callsign));
        }

        static List<Tuple<string, string>> country_prefixes;

        /// <summary>
        /// The country of a callsign, from the longest matching prefix in the prefix table that
        /// ships with the program ("" when none matches).
        /// </summary>
        public static string convert_callsign_to_country(string callsign)
        {
            try
            {
                if (country_prefixes == null)
                {
                    var table = new List<Tuple<string, string>>();
                    using (Stream s = typeof(VarAC).Assembly.GetManifestResourceStream("VarAC.Data.country_prefixes.txt"))
                    using (StreamReader reader = new StreamReader(s))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int eq = line.IndexOf('=');
                            if (eq <= 0 || line.StartsWith("#")) continue;
                            foreach (string prefix in line.Substring(0, eq).Split(','))
                            {
                                table.Add(Tuple.Create(prefix.Trim().ToUpper(), line.Substring(eq + 1).Trim()));
                            }
                        }
                    }
                    country_prefixes = table.OrderByDescending(t => t.Item1.Length).ToList();
                }
                string call = (callsign ?? "").ToUpper();
                if (call.Contains("/"))
                {
                    string[] parts = call.Split('/');
                    string base_call = parts.OrderByDescending(p => p.Length).First();
                    call = parts[0].Length < base_call.Length && parts[0].Length <= 4 ? parts[0] : base_call;
                }
                foreach (var entry in country_prefixes)
                {
                    if (call.StartsWith(entry.Item1)) return entry.Item2;
                }
            }
            catch (Exception ex)
            {
                write_log("ERROR reading the country prefix table: " + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Escapes the characters the tag protocol uses, for text sent on the air or stored.
        /// </summary>
        public static string sanitize_text(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("|", "&#124;");
        }

        /// <summary>
        /// Plain text back from sanitize_text's escapes.
        /// </summary>
        public static string desanitize_text(string text)
        {
            return (text ?? "").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&#124;", "|").Replace("&amp;", "&");
        }

        /// <summary>
        /// The expected link throughput in bits per second at an SNR: {at a good link, at a poor
        /// link}, for the modem type (VaraHF/VaraFM) and the bandwidth.
        /// </summary>
        public static int[] convert_snr_to_bps_estimation(int snr, string modem_type, string bandwidth)
        {
            int max = 2400;
            if ((modem_type ?? "").ToUpper().Contains("FM")) max = 12000;
            else if (bandwidth == "500") max = 400;
            else if (bandwidth == "2750") max = 7500;
            else max = 5500;
            // The rate climbs about 3 dB per doubling from the weakest decodable signal (-10 dB).
            double good = max * Math.Min(1.0, Math.Pow(2, (snr - 20) / 3.0));
            int fast = Math.Max(40, (int)good);
            int slow = Math.Max(20, fast / 4);
            return new[] { fast, slow };
        }

        /// <summary>
        /// The academy title of a diploma code "1".."3".
        /// </summary>
        public static string convert_diploma_code_to_title(string code)
        {
            switch (code)
            {
                case "1": return "Graduate";
                case "2": return "Expert";
                case "3": return "Master";
            }
            return "";
        }

        /// <summary>
        /// The stars of a diploma code: one per level, "" for none.
        /// </summary>
        public static string badge_stars(string code)
        {
            if (int.TryParse(code, out int level) && level >= 1 && level <= 3)
            {
                return string.Concat(Enumerable.Repeat(diploma_star_icon, level));
            }
            return "";
        }

        static readonly byte[] hash_key = Encoding.UTF8.GetBytes("RadioChat settings secret key 01");

        /// <summary>
        /// Scrambles a secret (a password or key) for the profile ini; unhash gives it back.
        /// </summary>
        public static string hash(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = hash_key;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        /// <summary>
        /// The secret behind a hash() value; a value that isn't one comes back unchanged.
        /// </summary>
        public static string unhash(string hashed)
        {
            try
            {
                byte[] data = Convert.FromBase64String(hashed ?? "");
                if (data.Length < 32) return hashed ?? "";
                using (Aes aes = Aes.Create())
                {
                    aes.Key = hash_key;
                    aes.IV = data.Take(16).ToArray();
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
            catch (Exception)
            {
                return hashed ?? "";
            }
        }

        /// <summary>
        /// True when the point lies on one of the screens (a saved window position).
        /// </summary>
        public static bool position_is_on_screen(int x, int y)
        {
            return Screen.AllScreens.Any(s => s.WorkingArea.Contains(x, y));
        }

        /// <summary>
        /// Where new windows are centred: the console's centre when it shows, else the primary
        /// screen's.
        /// </summary>
        public static Point main_screen_center()
        {
            if (map_is_open && map_dashboard_shown) return new Point(map_center_x, map_center_y);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
        }

        /// <summary>
        /// Brings an open window to the front, restoring it when minimised.
        /// </summary>
        public static void focus_form(Form form)
        {
            if (form == null || form.IsDisposed) return;
            Action bring = () =>
            {
                if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
                form.Activate();
                form.BringToFront();
            };
            if (form.InvokeRequired) form.BeginInvoke(bring); else bring();
        }
    }
}
