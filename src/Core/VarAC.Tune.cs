using System;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Starts or stops the tune tone (console "Tune") on the modem in use; not during a link
        /// or a call, nor with the PTT disabled.
        /// </summary>
        public void tune_toggle()
        {
            if (currently_in_tune)
            {
                currently_in_tune = false;
                modem_send_command("TUNE OFF");
                write_log("Tune stopped");
                return;
            }
            if (!modem_is_connected()) return;
            if (connected_to_station || trying_to_connect_station)
            {
                show_map_notice("WARNING", link_text("notice_tune_header", "Tune"), link_text("notice_tune_linked", "The modem can't tune during a link."));
                return;
            }
            if (disable_ptt)
            {
                show_ptt_disabled_alert();
                return;
            }
            currently_in_tune = true;
            modem_send_command("TUNE ON");
            write_log("Tune started");
        }

        /// <summary>
        /// The tune slider's level (console "TuneLevel|n"): the sound-card modem's drive level in
        /// dB (-30 to 0), or the Pactor modem's audio level.
        /// </summary>
        public void tune_set_level(int level)
        {
            if (main_modem_type == "PACTOR")
            {
                pactor_set_audio_level(level);
                return;
            }
            vara_alc_drive_level = Math.Max(-30, Math.Min(0, level));
            modem_send_command("DRIVELEVEL " + vara_alc_drive_level);
        }
    }
}
