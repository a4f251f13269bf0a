/*
 * Handles events on the scan-frequency settings form: the send-beacon checkbox, tune-antenna
 * checkbox and wait-time combobox of each scan slot call that slot's set_minimum_scan_wait_time_N
 * method, and for slot 8 only the wait-time combobox is routed here. The "what is" labels open
 * message boxes whose caption and text come from form fields, shown right-aligned with
 * right-to-left reading when direction is "rtl". The startup-mode combobox blocks choosing SCANNER
 * while the beacon is set to start at startup, unless the user turns that beacon setting off.
 * Dispose releases the designer's component container.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Changing slot 8's wait time runs the same per-slot call as the checkbox handlers below,
        /// so every input for a slot passes through one method.
        /// </summary>
        private void combobox_scan_wait_time_8_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_8();
        }
        /// <summary>
        /// For slots 9 to 15, each of the three handlers calls only that slot's method, so a change
        /// to any one input for a slot always reaches the same code.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_9_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_9();
        }

        private void checkbox_scan_freq_tune_antenna_9_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_9();
        }

        private void combobox_scan_wait_time_9_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_9();
        }
        private void checkbox_scan_freq_send_beacon_10_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_10();
        }

        private void checkbox_scan_freq_tune_antenna_10_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_10();
        }

        private void combobox_scan_wait_time_10_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_10();
        }
        private void checkbox_scan_freq_send_beacon_11_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_11();
        }

        private void checkbox_scan_freq_tune_antenna_11_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_11();
        }

        private void combobox_scan_wait_time_11_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_11();
        }
        private void checkbox_scan_freq_send_beacon_12_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_12();
        }

        private void checkbox_scan_freq_tune_antenna_12_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_12();
        }

        private void combobox_scan_wait_time_12_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_12();
        }
        private void checkbox_scan_freq_send_beacon_13_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_13();
        }

        private void checkbox_scan_freq_tune_antenna_13_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_13();
        }

        private void combobox_scan_wait_time_13_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_13();
        }
        private void checkbox_scan_freq_send_beacon_14_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_14();
        }

        private void checkbox_scan_freq_tune_antenna_14_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_14();
        }

        private void combobox_scan_wait_time_14_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_14();
        }
        private void checkbox_scan_freq_send_beacon_15_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_15();
        }

        private void checkbox_scan_freq_tune_antenna_15_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_15();
        }

        private void combobox_scan_wait_time_15_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_15();
        }

        /// <summary>
        /// Shows the wait-time help. The other "what is" handlers below follow the same pattern
        /// with their own caption and text fields.
        /// </summary>
        private void label_scan_freq_what_is_wait_time_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_wait_time_header;
            string details = messagebox_what_is_wait_time_details;

            // The right-to-left branch uses the longer MessageBox.Show overload because
            // MessageBoxOptions can only be passed after the buttons, icon and default button. It
            // uses OK, no icon and Button1, which match what the short call shows.
            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                // For any direction value other than exactly "rtl", including null, the box uses
                // default left-to-right layout.
                MessageBox.Show(details, header);
            }
        }

        private void label_scan_freq_what_is_send_beacon_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_send_beacon_header;
            string details = messagebox_what_is_send_beacon_details;

            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        private void label_scan_freq_what_is_tune_antenna_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_tune_antenna_header;
            string details = messagebox_what_is_tune_antenna_details;

            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        private void label_scan_freq_what_is_start_end_utc_time_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_start_end_utc_time_header;
            string details = messagebox_what_is_start_end_utc_time_details;

            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        /// <summary>
        /// Runs on every selection change, including the change this handler makes itself when it
        /// falls back to INACTIVE. That second call does not prompt again because INACTIVE fails
        /// the SCANNER test.
        /// </summary>
        private void combobox_frequency_scheduler_startup_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The prompt appears only when both conditions hold. Choosing SCANNER with the
            // beacon-at-startup flag already false is accepted without a question.
            if(combobox_frequency_scheduler_startup_mode.SelectedItem == "SCANNER" && VarAC.beacon_start_upon_startup)
            {
                // The ini file object is created before the question, but it is used only when the
                // user answers Yes.
                IniFile ini = new IniFile(VarAC.varac_ini_file);
                string header = messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_header;
                string details = messagebox_cant_auto_activate_scanner_when_start_beacon_upon_startup_is_enabled_details;
                // Starts as No, but both branches below overwrite it with the user's actual
                // answer.
                DialogResult result = DialogResult.No;

                if (direction == "rtl")
                {
                    // Yes/No buttons with Button1 as the default, so pressing Enter picks Yes,
                    // which turns the beacon setting off.
                    result = MessageBox.Show(details, header, MessageBoxButtons.YesNo,
                        MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign |
                        MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show(details, header, MessageBoxButtons.YesNo);
                }

                // Yes keeps SCANNER and gives up beacon-at-startup. Any other answer keeps the
                // beacon setting and takes back the SCANNER choice.
                if (result == DialogResult.Yes)
                {
                    // Writes key StartBeaconUponStartup in section BEACON as OFF and then clears
                    // the in-memory flag. Both must change so the next startup and later checks in
                    // this session agree.
                    ini.Write("StartBeaconUponStartup", "OFF", "BEACON");
                    VarAC.beacon_start_upon_startup = false;
                }
                else
                {
                     // FindStringExact returns -1 if no item is exactly INACTIVE. Setting
                     // SelectedIndex to -1 clears the selection instead of choosing a mode.
                     combobox_frequency_scheduler_startup_mode.SelectedIndex = combobox_frequency_scheduler_startup_mode.FindStringExact("INACTIVE");
                }
            }
        }

        /// <summary>
        /// Shows the busy-hold-time help. The caption and text come from their own field pair, in
        /// the same rtl/ltr way as the other help labels.
        /// </summary>
        private void label_scan_freq_what_is_busy_hold_time_seconds_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_busy_hold_time_seconds_header;
            string details = messagebox_what_is_busy_hold_time_seconds_details;

            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        /// <summary>
        /// Handles clicks on the frequency-scan announce help control. Unlike the others, its name
        /// has no label_scan_freq prefix, so the designer wiring must use this exact name.
        /// </summary>
        private void what_is_freq_scan_announce_Click(object sender, EventArgs e)
        {
            string header = messagebox_what_is_freq_scan_announce_header;
            string details = messagebox_what_is_freq_scan_announce_details;

            if (direction == "rtl")
            {
                MessageBox.Show(details, header, MessageBoxButtons.OK,
                    MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign |
                    MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(details, header);
            }
        }

        /// <summary>
        /// Frees the designer's component container only on explicit disposal, not during
        /// finalization. components is null when the form created no such container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called last, whatever the check above found, so the base Form releases its
            // window and controls.
            base.Dispose(disposing);
        }
    }
}
