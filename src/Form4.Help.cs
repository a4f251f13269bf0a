/*
 * Adds Form4's click handlers for several help labels. Each one copies a header and details pair
 * from the form's message fields and shows them in a message box, using right-aligned
 * right-to-left reading only when direction is "rtl". The last handler opens the Linux
 * installation guide instead of showing a message. The designer parts attach these handlers to the
 * labels' Click events, so their names must match what those parts wire.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        // The eight help handlers below stand only in the older Form4.4.2.cs (lines 576-637), which
        // stays out of the build; they are copied here unchanged so the designer parts can wire them.

        private void label_allow_path_finder_Click(object sender, EventArgs e)
        {
            // The header and details are read at click time, so any texts replaced by localization
            // before the click are the ones shown.
            string who_message_header = messagebox_allow_path_finder_header;
            string who_message_details = messagebox_allow_path_finder_details;
            // MessageBox.Show takes the text first and the caption second, so the details come
            // before the header in both calls.
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else MessageBox.Show(who_message_details, who_message_header);
        }

        private void label_suppress_is_typing_in_low_snr_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as the handler above, for the low-SNR typing suppression
            // help.
            string who_message_header = messagebox_suppress_is_typing_in_low_snr_header;
            string who_message_details = messagebox_suppress_is_typing_in_low_snr_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        private void label_slot_size_hz_help_Click(object sender, EventArgs e)
        {
            // Help for the slot size setting; the RTL choice works as in the handlers above.
            string who_message_header = messagebox_slot_size_hz_help_header;
            string who_message_details = messagebox_slot_size_hz_help_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for starting the modem, using the same header and details pair pattern.
        /// </summary>
        private void label_start_modem_help_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_start_modem_help_header;
            string who_message_details = messagebox_start_modem_help_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for loading the data stream history.
        /// </summary>
        private void label_load_datastream_history_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_load_datastream_history_header;
            string who_message_details = messagebox_load_datastream_history_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for loading history when a connection is made.
        /// </summary>
        private void label_load_history_upon_connection_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_load_history_upon_connection_header;
            string who_message_details = messagebox_load_history_upon_connection_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Help for showing only my path finders.
        /// </summary>
        private void label_show_my_path_finders_only_Click(object sender, EventArgs e)
        {
            string who_message_header = messagebox_show_my_path_finders_only_header;
            string who_message_details = messagebox_show_my_path_finders_only_details;
            if (direction == "rtl") MessageBox.Show(who_message_details, who_message_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
            else MessageBox.Show(who_message_details, who_message_header);
        }

        /// <summary>
        /// Wired in InitializeComponentPart10 to the Misc. tab's guide label. No message box is
        /// shown, and the direction setting plays no part.
        /// </summary>
        private void label_linux_installation_guide_Click(object sender, EventArgs e)
        {
            // Opens the guide in the default browser through the shell. The address is built from
            // VarAC.software_name.
            System.Diagnostics.Process.Start("https://" + VarAC.software_name + ".hopp.to/" + VarAC.software_name + "_linux_installation_guide");
        }
    }
}
