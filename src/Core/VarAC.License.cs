using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The edition: 1 is the base edition, which has no licence check and every feature.
        /// </summary>
        public static int software_id = 1;
        public static int software_package_id = 1;
        public static string software_name = "RadioChat";
        public static string varac_website_address = "https://radiochat.example.org";
        public static string diploma_website_address = "https://radiochat.example.org/academy";

        public enum SOFTWARE_ID { Fenrevo_LINK = 2 }

        public static bool feature_alert_center = true;
        public static bool feature_antenna_rotator = true;
        public static bool feature_api = true;
        public static bool feature_bbs = true;
        public static bool feature_broadcast = true;
        public static bool feature_call_out = true;
        public static bool feature_email_gateway = true;
        public static bool feature_frequency_scheduler = true;
        public static bool feature_gps = true;
        public static bool feature_link_performance_analyzer = true;
        public static bool feature_path_finder = true;
        public static bool feature_profile = true;
        public static bool feature_radio_full_control = true;
        public static bool feature_send_file = true;
        public static bool feature_vmail = true;

        /// <summary>
        /// The key that edition 2 licence codes are signed with. This project does not hold it, so
        /// no code verifies.
        /// </summary>
        public static string license_public_key = "";
        public static bool license_expiration_alert_form_is_open;
        public static string sylario_package_name_id_1 = "Basic";
        public static string sylario_package_name_id_2 = "Plus";
        public static string sylario_package_name_id_3 = "Pro";
        public static string sylario_package_name_id_4 = "Pro+";

        /// <summary>
        /// Checks a licence code: base64 of "callsign|package|yyyy-MM-dd|modem", a dot, and the
        /// base64 RSA-SHA256 signature of that text made with the key behind public_key (an RSA
        /// key in XML). False when the code or the signature doesn't verify.
        /// </summary>
        public static bool verify_license_code(string license_code, string public_key, out string callsign, out int package_id, out DateTime expiration, out int modem)
        {
            callsign = "";
            package_id = 0;
            expiration = DateTime.MinValue;
            modem = 0;
            try
            {
                string[] parts = (license_code ?? "").Trim().Split('.');
                if (parts.Length != 2 || string.IsNullOrEmpty(public_key)) return false;
                byte[] payload = Convert.FromBase64String(parts[0]);
                byte[] signature = Convert.FromBase64String(parts[1]);
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(public_key);
                    if (!rsa.VerifyData(payload, CryptoConfig.MapNameToOID("SHA256"), signature)) return false;
                }
                string[] fields = Encoding.UTF8.GetString(payload).Split('|');
                if (fields.Length != 4) return false;
                callsign = fields[0];
                package_id = int.Parse(fields[1]);
                expiration = DateTime.ParseExact(fields[2], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                modem = int.Parse(fields[3]);
                return true;
            }
            catch (Exception ex)
            {
                write_log("Licence code refused: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Whether a licence expiring on expiration is still valid today, and the days left.
        /// </summary>
        public static Tuple<bool, int> check_license_expiration(DateTime expiration)
        {
            int days_left = (int)Math.Floor((expiration.Date - DateTime.UtcNow.Date).TotalDays);
            return new Tuple<bool, int>(days_left >= 0, days_left);
        }

        /// <summary>
        /// Opens the upgrade window for the feature (edition 2 plans) on its own thread.
        /// </summary>
        public static void open_software_upgrade_popup(int feature_id)
        {
            try
            {
                System.Drawing.Point center = main_screen_center();
                software_upgrade_thread = new Thread(() => run_window(() =>
                {
                    Form51 upgrade = new Form51(center.X - 261, center.Y - 200, feature_id);
                    upgrade.TopMost = true;
                    return upgrade;
                }));
                software_upgrade_thread.SetApartmentState(ApartmentState.STA);
                software_upgrade_thread.Start();
            }
            catch (Exception ex)
            {
                write_log("Error: unable to open the upgrade window: " + ex.Message);
            }
        }
    }
}
