using System;

namespace VarAC
{
    public partial class VarAC
    {
        static string services_running_settings = "";

        /// <summary>
        /// Starts the GPS reader, PSKReporter reporting and the API as the settings say; after a
        /// settings reload only what changed is started again.
        /// </summary>
        public static void start_services()
        {
            string gps = gps_enabled + "|" + gps_port_name + "|" + gps_baud_rate + "|" + gps_parity + "|" + gps_data_bits + "|" + gps_stop_bits;
            string psk = pskreporter_upload + "|" + pskreporter_self_report + "|" + pskreporter_host + "|" + pskreporter_port;
            string api = api_enabled + "|" + api_port + "|" + api_token + "|" + api_lan_enabled + "|" + api_lan_port;
            string[] was = services_running_settings.Split('\n');
            if (was.Length != 3 || was[0] != gps) gps_start();
            if (was.Length != 3 || was[1] != psk) pskreporter_start();
            if (was.Length != 3 || was[2] != api) api_start();
            services_running_settings = gps + "\n" + psk + "\n" + api;
        }

        /// <summary>
        /// Stops the GPS reader, PSKReporter reporting (sending what is left) and the API.
        /// </summary>
        public static void stop_services()
        {
            gps_stop();
            pskreporter_stop();
            api_stop();
            services_running_settings = "";
        }

        /// <summary>
        /// The console's service commands: "GPS|ON" and "GPS|OFF" switch GPS reading. False when
        /// the action is not one of them.
        /// </summary>
        public bool map_action_services(string action)
        {
            if (action == "GPS|ON" || action == "GPS|OFF")
            {
                gps_switch(action == "GPS|ON");
                return true;
            }
            return false;
        }
    }
}
