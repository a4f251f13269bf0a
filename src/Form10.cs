/*
 * Keeps each numbered row of scan-frequency controls on this form consistent with its own inputs.
 * When a row's frequency text box gains or loses text, that row's wait-time combo box, its enable,
 * beacon and tune check boxes and its start and end UTC time boxes are shown or hidden together. A
 * filled row is enabled with a wait time of "5", and an emptied row is disabled. A per-row rule
 * raises the wait time to a floor that depends on the beacon and tune ticks: 10 for beacon, 8 for
 * tune and 15 for both. Check-box and combo-box change handlers route into that rule for their own
 * row. No state is shared between rows; each method touches only the controls whose names end in
 * its own number.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form10 : Form
    {
        /// <summary>
        /// Runs on every change to the row 2 frequency text, not only when the box first becomes
        /// non-empty, so each keystroke in a non-empty box repeats the whole show branch. The only
        /// test is against the empty string, so a box holding just a space counts as filled.
        /// </summary>
        private void textbox_scan_freq2_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq2.Text != "")
            {
                combobox_scan_wait_time_2.Visible = true;
                checkbox_scan_freq_enabled_2.Visible = true;
                // Each pass of the show branch puts the wait time back to "5", replacing whatever
                // the user picked: choosing 20 and then editing the frequency leaves 5. If the row
                // 2 selection-changed handler is attached to this combo box, an actual change of
                // selection re-runs the minimum-wait rule, which can lift 5 straight to 8, 10 or
                // 15 when beacon or tune is already ticked.
                combobox_scan_wait_time_2.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_2.Visible = true;
                checkbox_scan_freq_tune_antenna_2.Visible = true;
                // Filling in a frequency is what enables the row, with no separate step. Any
                // non-empty edit re-ticks the box, even if the user had unticked it after typing.
                checkbox_scan_freq_enabled_2.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_2.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_2.Visible = true;
            }
            else
            {
                // The hide branch leaves the beacon and tune ticks and the wait-time selection as
                // they were; only the enable tick is cleared. A row that is emptied and refilled
                // therefore comes back with its old beacon and tune choices but a wait time of
                // "5".
                combobox_scan_wait_time_2.Visible = false;
                checkbox_scan_freq_enabled_2.Visible = false;
                checkbox_scan_freq_send_beacon_2.Visible = false;
                checkbox_scan_freq_tune_antenna_2.Visible = false;
                // Hiding a WinForms control does not change its value, so this explicit untick is
                // what switches the emptied row off; visibility alone would leave it ticked.
                checkbox_scan_freq_enabled_2.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_2.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_2.Visible = false;
            }
        }
        /// <summary>
        /// Same show/hide rule for row 3, driven by textbox_scan_freq3. Only controls suffixed _3
        /// are touched, so a change here never alters another row.
        /// </summary>
        private void textbox_scan_freq3_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq3.Text != "")
            {
                combobox_scan_wait_time_3.Visible = true;
                checkbox_scan_freq_enabled_3.Visible = true;
                combobox_scan_wait_time_3.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_3.Visible = true;
                checkbox_scan_freq_tune_antenna_3.Visible = true;
                checkbox_scan_freq_enabled_3.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_3.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_3.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_3.Visible = false;
                checkbox_scan_freq_enabled_3.Visible = false;
                checkbox_scan_freq_send_beacon_3.Visible = false;
                checkbox_scan_freq_tune_antenna_3.Visible = false;
                checkbox_scan_freq_enabled_3.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_3.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_3.Visible = false;
            }
        }
        /// <summary>
        /// Row 4 version. Deleting the last character runs the else branch, which hides the seven
        /// row controls and unticks enable but keeps the beacon and tune ticks.
        /// </summary>
        private void textbox_scan_freq4_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq4.Text != "")
            {
                combobox_scan_wait_time_4.Visible = true;
                checkbox_scan_freq_enabled_4.Visible = true;
                combobox_scan_wait_time_4.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_4.Visible = true;
                checkbox_scan_freq_tune_antenna_4.Visible = true;
                checkbox_scan_freq_enabled_4.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_4.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_4.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_4.Visible = false;
                checkbox_scan_freq_enabled_4.Visible = false;
                checkbox_scan_freq_send_beacon_4.Visible = false;
                checkbox_scan_freq_tune_antenna_4.Visible = false;
                checkbox_scan_freq_enabled_4.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_4.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_4.Visible = false;
            }
        }
        /// <summary>
        /// Row 5 version. The text is not parsed here, so pasting any non-empty text, numeric or
        /// not, shows the row, resets its wait to "5" and ticks enable.
        /// </summary>
        private void textbox_scan_freq5_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq5.Text != "")
            {
                combobox_scan_wait_time_5.Visible = true;
                checkbox_scan_freq_enabled_5.Visible = true;
                combobox_scan_wait_time_5.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_5.Visible = true;
                checkbox_scan_freq_tune_antenna_5.Visible = true;
                checkbox_scan_freq_enabled_5.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_5.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_5.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_5.Visible = false;
                checkbox_scan_freq_enabled_5.Visible = false;
                checkbox_scan_freq_send_beacon_5.Visible = false;
                checkbox_scan_freq_tune_antenna_5.Visible = false;
                checkbox_scan_freq_enabled_5.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_5.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_5.Visible = false;
            }
        }
        /// <summary>
        /// Row 6 version. Setting Text from code raises TextChanged just as typing does, so the
        /// row's visibility and enable tick follow text assigned programmatically as well.
        /// </summary>
        private void textbox_scan_freq6_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq6.Text != "")
            {
                combobox_scan_wait_time_6.Visible = true;
                checkbox_scan_freq_enabled_6.Visible = true;
                combobox_scan_wait_time_6.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_6.Visible = true;
                checkbox_scan_freq_tune_antenna_6.Visible = true;
                checkbox_scan_freq_enabled_6.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_6.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_6.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_6.Visible = false;
                checkbox_scan_freq_enabled_6.Visible = false;
                checkbox_scan_freq_send_beacon_6.Visible = false;
                checkbox_scan_freq_tune_antenna_6.Visible = false;
                checkbox_scan_freq_enabled_6.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_6.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_6.Visible = false;
            }
        }
        /// <summary>
        /// Row 7 version. Typing "7074" into an empty box fires the handler four times, each time
        /// with non-empty text, so the show branch runs four times and ends visible, enabled, with
        /// a wait of "5".
        /// </summary>
        private void textbox_scan_freq7_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq7.Text != "")
            {
                combobox_scan_wait_time_7.Visible = true;
                checkbox_scan_freq_enabled_7.Visible = true;
                combobox_scan_wait_time_7.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_7.Visible = true;
                checkbox_scan_freq_tune_antenna_7.Visible = true;
                checkbox_scan_freq_enabled_7.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_7.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_7.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_7.Visible = false;
                checkbox_scan_freq_enabled_7.Visible = false;
                checkbox_scan_freq_send_beacon_7.Visible = false;
                checkbox_scan_freq_tune_antenna_7.Visible = false;
                checkbox_scan_freq_enabled_7.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_7.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_7.Visible = false;
            }
        }
        /// <summary>
        /// Row 8 version. The minimum-wait rule that a selection change may trigger reads only the
        /// beacon and tune ticks, and this handler never changes those. The order of statements
        /// within each branch therefore does not affect the resulting wait time.
        /// </summary>
        private void textbox_scan_freq8_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq8.Text != "")
            {
                combobox_scan_wait_time_8.Visible = true;
                checkbox_scan_freq_enabled_8.Visible = true;
                combobox_scan_wait_time_8.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_8.Visible = true;
                checkbox_scan_freq_tune_antenna_8.Visible = true;
                checkbox_scan_freq_enabled_8.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_8.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_8.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_8.Visible = false;
                checkbox_scan_freq_enabled_8.Visible = false;
                checkbox_scan_freq_send_beacon_8.Visible = false;
                checkbox_scan_freq_tune_antenna_8.Visible = false;
                checkbox_scan_freq_enabled_8.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_8.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_8.Visible = false;
            }
        }
        /// <summary>
        /// Row 9 version. Visibility is set control by control rather than by hiding a container,
        /// so adding a control to a row means adding it to both branches of that row's handler.
        /// </summary>
        private void textbox_scan_freq9_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq9.Text != "")
            {
                combobox_scan_wait_time_9.Visible = true;
                checkbox_scan_freq_enabled_9.Visible = true;
                combobox_scan_wait_time_9.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_9.Visible = true;
                checkbox_scan_freq_tune_antenna_9.Visible = true;
                checkbox_scan_freq_enabled_9.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_9.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_9.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_9.Visible = false;
                checkbox_scan_freq_enabled_9.Visible = false;
                checkbox_scan_freq_send_beacon_9.Visible = false;
                checkbox_scan_freq_tune_antenna_9.Visible = false;
                checkbox_scan_freq_enabled_9.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_9.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_9.Visible = false;
            }
        }
        /// <summary>
        /// Row 10 version. The "5" written to the combo box is a string, and the minimum-wait rule
        /// reads the selection through Convert.ToInt32, so any value written here must be text that
        /// converts to a whole number.
        /// </summary>
        private void textbox_scan_freq10_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq10.Text != "")
            {
                combobox_scan_wait_time_10.Visible = true;
                checkbox_scan_freq_enabled_10.Visible = true;
                combobox_scan_wait_time_10.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_10.Visible = true;
                checkbox_scan_freq_tune_antenna_10.Visible = true;
                checkbox_scan_freq_enabled_10.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_10.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_10.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_10.Visible = false;
                checkbox_scan_freq_enabled_10.Visible = false;
                checkbox_scan_freq_send_beacon_10.Visible = false;
                checkbox_scan_freq_tune_antenna_10.Visible = false;
                checkbox_scan_freq_enabled_10.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_10.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_10.Visible = false;
            }
        }
        /// <summary>
        /// Row 11 version. The start and end UTC boxes are only shown or hidden, never filled or
        /// cleared, so a hidden row keeps any times already entered.
        /// </summary>
        private void textbox_scan_freq11_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq11.Text != "")
            {
                combobox_scan_wait_time_11.Visible = true;
                checkbox_scan_freq_enabled_11.Visible = true;
                combobox_scan_wait_time_11.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_11.Visible = true;
                checkbox_scan_freq_tune_antenna_11.Visible = true;
                checkbox_scan_freq_enabled_11.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_11.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_11.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_11.Visible = false;
                checkbox_scan_freq_enabled_11.Visible = false;
                checkbox_scan_freq_send_beacon_11.Visible = false;
                checkbox_scan_freq_tune_antenna_11.Visible = false;
                checkbox_scan_freq_enabled_11.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_11.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_11.Visible = false;
            }
        }
        /// <summary>
        /// Row 12 version. Unticking enable is the only state change in the else branch; everything
        /// else there is visibility, so re-showing the row restores the controls exactly as they
        /// were left.
        /// </summary>
        private void textbox_scan_freq12_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq12.Text != "")
            {
                combobox_scan_wait_time_12.Visible = true;
                checkbox_scan_freq_enabled_12.Visible = true;
                combobox_scan_wait_time_12.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_12.Visible = true;
                checkbox_scan_freq_tune_antenna_12.Visible = true;
                checkbox_scan_freq_enabled_12.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_12.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_12.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_12.Visible = false;
                checkbox_scan_freq_enabled_12.Visible = false;
                checkbox_scan_freq_send_beacon_12.Visible = false;
                checkbox_scan_freq_tune_antenna_12.Visible = false;
                checkbox_scan_freq_enabled_12.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_12.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_12.Visible = false;
            }
        }
        /// <summary>
        /// Row 13 version. A row is shown or hidden purely from its own text box, so rows can be
        /// filled in any order, for example row 13 while rows 11 and 12 are still empty.
        /// </summary>
        private void textbox_scan_freq13_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq13.Text != "")
            {
                combobox_scan_wait_time_13.Visible = true;
                checkbox_scan_freq_enabled_13.Visible = true;
                combobox_scan_wait_time_13.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_13.Visible = true;
                checkbox_scan_freq_tune_antenna_13.Visible = true;
                checkbox_scan_freq_enabled_13.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_13.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_13.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_13.Visible = false;
                checkbox_scan_freq_enabled_13.Visible = false;
                checkbox_scan_freq_send_beacon_13.Visible = false;
                checkbox_scan_freq_tune_antenna_13.Visible = false;
                checkbox_scan_freq_enabled_13.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_13.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_13.Visible = false;
            }
        }
        /// <summary>
        /// Row 14 version. The handler keeps no memory of the previous text, so it cannot tell a
        /// first entry from an edit and treats both alike.
        /// </summary>
        private void textbox_scan_freq14_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq14.Text != "")
            {
                combobox_scan_wait_time_14.Visible = true;
                checkbox_scan_freq_enabled_14.Visible = true;
                combobox_scan_wait_time_14.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_14.Visible = true;
                checkbox_scan_freq_tune_antenna_14.Visible = true;
                checkbox_scan_freq_enabled_14.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_14.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_14.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_14.Visible = false;
                checkbox_scan_freq_enabled_14.Visible = false;
                checkbox_scan_freq_send_beacon_14.Visible = false;
                checkbox_scan_freq_tune_antenna_14.Visible = false;
                checkbox_scan_freq_enabled_14.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_14.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_14.Visible = false;
            }
        }
        /// <summary>
        /// Row 15 version. As with every row, an edit made while the user has enable unticked ticks
        /// it again, because the show branch sets Checked to true on each non-empty change.
        /// </summary>
        private void textbox_scan_freq15_TextChanged(object sender, EventArgs e)
        {
            if (textbox_scan_freq15.Text != "")
            {
                combobox_scan_wait_time_15.Visible = true;
                checkbox_scan_freq_enabled_15.Visible = true;
                combobox_scan_wait_time_15.SelectedItem = "5";
                checkbox_scan_freq_send_beacon_15.Visible = true;
                checkbox_scan_freq_tune_antenna_15.Visible = true;
                checkbox_scan_freq_enabled_15.Checked = true;
                maskedtextbox_scan_freq_start_utc_time_15.Visible = true;
                maskedtextbox_scan_freq_end_utc_time_15.Visible = true;
            }
            else
            {
                combobox_scan_wait_time_15.Visible = false;
                checkbox_scan_freq_enabled_15.Visible = false;
                checkbox_scan_freq_send_beacon_15.Visible = false;
                checkbox_scan_freq_tune_antenna_15.Visible = false;
                checkbox_scan_freq_enabled_15.Checked = false;
                maskedtextbox_scan_freq_start_utc_time_15.Visible = false;
                maskedtextbox_scan_freq_end_utc_time_15.Visible = false;
            }
        }
        /// <summary>
        /// Raises row 1's wait time to the floor set by its beacon and tune ticks and never lowers
        /// it: beacon alone needs 10, tune alone 8, both 15, and neither leaves the value alone.
        /// The selection is read through Convert.ToInt32, so a null selection counts as 0 and gets
        /// raised. Text that is not a whole number throws FormatException.
        /// </summary>
        private void set_minimum_scan_wait_time_1()
        {
            // Trace with both ticked and 5 selected: this check lifts 5 to 10, the tune check
            // below sees 10 and does nothing, and the combined check lifts 10 to 15.
            if (checkbox_scan_freq_send_beacon_1.Checked == true && Convert.ToInt32(combobox_scan_wait_time_1.SelectedItem) < 10)
            {
                // If the row 1 selection-changed handler is attached to this combo box, this
                // assignment re-enters this method before the next check runs. The nested call
                // sees 10 and, with both ticked, already sets 15, so the outer checks then find
                // nothing to do. The recursion ends because each assignment raises the value past
                // the test that caused it.
                combobox_scan_wait_time_1.SelectedItem = "10";
            }
            // Tested after the beacon floor, so with beacon ticked the value is already at least
            // 10 here. This floor of 8 only matters when tune is ticked without beacon, e.g. 5
            // becomes 8.
            if (checkbox_scan_freq_tune_antenna_1.Checked == true && Convert.ToInt32(combobox_scan_wait_time_1.SelectedItem) < 8)
            {
                combobox_scan_wait_time_1.SelectedItem = "8";
            }
            // The two single floors never exceed 10 on their own, so this case is needed. It is
            // checked last so that it sees the highest value reached so far, and it lifts anything
            // below 15, such as 12, to 15.
            if ((checkbox_scan_freq_send_beacon_1.Checked == true && checkbox_scan_freq_tune_antenna_1.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_1.SelectedItem) < 15)
            {
                combobox_scan_wait_time_1.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 2 copy of the wait-time floor. Because values are never lowered, unticking beacon or
        /// tune leaves the higher value in place: 15 stays 15.
        /// </summary>
        private void set_minimum_scan_wait_time_2()
        {
            if (checkbox_scan_freq_send_beacon_2.Checked == true && Convert.ToInt32(combobox_scan_wait_time_2.SelectedItem) < 10)
            {
                combobox_scan_wait_time_2.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_2.Checked == true && Convert.ToInt32(combobox_scan_wait_time_2.SelectedItem) < 8)
            {
                combobox_scan_wait_time_2.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_2.Checked == true && checkbox_scan_freq_tune_antenna_2.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_2.SelectedItem) < 15)
            {
                combobox_scan_wait_time_2.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 3 copy. A selection of 10 with only tune ticked passes unchanged, since 10 is not
        /// below 8. A selection of 8 with only beacon ticked becomes 10.
        /// </summary>
        private void set_minimum_scan_wait_time_3()
        {
            if (checkbox_scan_freq_send_beacon_3.Checked == true && Convert.ToInt32(combobox_scan_wait_time_3.SelectedItem) < 10)
            {
                combobox_scan_wait_time_3.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_3.Checked == true && Convert.ToInt32(combobox_scan_wait_time_3.SelectedItem) < 8)
            {
                combobox_scan_wait_time_3.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_3.Checked == true && checkbox_scan_freq_tune_antenna_3.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_3.SelectedItem) < 15)
            {
                combobox_scan_wait_time_3.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 4 copy. The selection is converted afresh in each condition, so each test sees any
        /// value written by the check above it.
        /// </summary>
        private void set_minimum_scan_wait_time_4()
        {
            if (checkbox_scan_freq_send_beacon_4.Checked == true && Convert.ToInt32(combobox_scan_wait_time_4.SelectedItem) < 10)
            {
                combobox_scan_wait_time_4.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_4.Checked == true && Convert.ToInt32(combobox_scan_wait_time_4.SelectedItem) < 8)
            {
                combobox_scan_wait_time_4.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_4.Checked == true && checkbox_scan_freq_tune_antenna_4.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_4.SelectedItem) < 15)
            {
                combobox_scan_wait_time_4.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 5 copy. With neither box ticked, &amp;&amp; stops at the tick test in every
        /// condition, so Convert.ToInt32 is never called and a non-numeric selection cannot throw.
        /// </summary>
        private void set_minimum_scan_wait_time_5()
        {
            if (checkbox_scan_freq_send_beacon_5.Checked == true && Convert.ToInt32(combobox_scan_wait_time_5.SelectedItem) < 10)
            {
                combobox_scan_wait_time_5.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_5.Checked == true && Convert.ToInt32(combobox_scan_wait_time_5.SelectedItem) < 8)
            {
                combobox_scan_wait_time_5.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_5.Checked == true && checkbox_scan_freq_tune_antenna_5.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_5.SelectedItem) < 15)
            {
                combobox_scan_wait_time_5.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 6 copy. It acts on hidden or disabled rows too, since it reads only the ticks and
        /// the selection, never the row's visibility or enable tick.
        /// </summary>
        private void set_minimum_scan_wait_time_6()
        {
            if (checkbox_scan_freq_send_beacon_6.Checked == true && Convert.ToInt32(combobox_scan_wait_time_6.SelectedItem) < 10)
            {
                combobox_scan_wait_time_6.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_6.Checked == true && Convert.ToInt32(combobox_scan_wait_time_6.SelectedItem) < 8)
            {
                combobox_scan_wait_time_6.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_6.Checked == true && checkbox_scan_freq_tune_antenna_6.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_6.SelectedItem) < 15)
            {
                combobox_scan_wait_time_6.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 7 copy. Only three values are written here, "10", "8" and "15", all as strings, in
        /// the same string form the text-box handler uses for "5".
        /// </summary>
        private void set_minimum_scan_wait_time_7()
        {
            if (checkbox_scan_freq_send_beacon_7.Checked == true && Convert.ToInt32(combobox_scan_wait_time_7.SelectedItem) < 10)
            {
                combobox_scan_wait_time_7.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_7.Checked == true && Convert.ToInt32(combobox_scan_wait_time_7.SelectedItem) < 8)
            {
                combobox_scan_wait_time_7.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_7.Checked == true && checkbox_scan_freq_tune_antenna_7.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_7.SelectedItem) < 15)
            {
                combobox_scan_wait_time_7.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 8 copy, reached from the row 8 handlers below. A selection of 9 with both ticked
        /// becomes 10 at the first check, passes the tune check, and becomes 15 at the last.
        /// </summary>
        private void set_minimum_scan_wait_time_8()
        {
            if (checkbox_scan_freq_send_beacon_8.Checked == true && Convert.ToInt32(combobox_scan_wait_time_8.SelectedItem) < 10)
            {
                combobox_scan_wait_time_8.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_8.Checked == true && Convert.ToInt32(combobox_scan_wait_time_8.SelectedItem) < 8)
            {
                combobox_scan_wait_time_8.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_8.Checked == true && checkbox_scan_freq_tune_antenna_8.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_8.SelectedItem) < 15)
            {
                combobox_scan_wait_time_8.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 9 copy. The floors are literal numbers repeated in each copy, so changing a minimum
        /// means editing all fifteen of these methods alike.
        /// </summary>
        private void set_minimum_scan_wait_time_9()
        {
            if (checkbox_scan_freq_send_beacon_9.Checked == true && Convert.ToInt32(combobox_scan_wait_time_9.SelectedItem) < 10)
            {
                combobox_scan_wait_time_9.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_9.Checked == true && Convert.ToInt32(combobox_scan_wait_time_9.SelectedItem) < 8)
            {
                combobox_scan_wait_time_9.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_9.Checked == true && checkbox_scan_freq_tune_antenna_9.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_9.SelectedItem) < 15)
            {
                combobox_scan_wait_time_9.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 10 copy. A wait already at 15 or more passes all three checks unchanged whatever is
        /// ticked, e.g. 20 with both ticked stays 20.
        /// </summary>
        private void set_minimum_scan_wait_time_10()
        {
            if (checkbox_scan_freq_send_beacon_10.Checked == true && Convert.ToInt32(combobox_scan_wait_time_10.SelectedItem) < 10)
            {
                combobox_scan_wait_time_10.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_10.Checked == true && Convert.ToInt32(combobox_scan_wait_time_10.SelectedItem) < 8)
            {
                combobox_scan_wait_time_10.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_10.Checked == true && checkbox_scan_freq_tune_antenna_10.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_10.SelectedItem) < 15)
            {
                combobox_scan_wait_time_10.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 11 copy. The comparisons are strict, so exactly 10 with beacon ticked, or exactly 8
        /// with tune ticked, is accepted as it is.
        /// </summary>
        private void set_minimum_scan_wait_time_11()
        {
            if (checkbox_scan_freq_send_beacon_11.Checked == true && Convert.ToInt32(combobox_scan_wait_time_11.SelectedItem) < 10)
            {
                combobox_scan_wait_time_11.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_11.Checked == true && Convert.ToInt32(combobox_scan_wait_time_11.SelectedItem) < 8)
            {
                combobox_scan_wait_time_11.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_11.Checked == true && checkbox_scan_freq_tune_antenna_11.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_11.SelectedItem) < 15)
            {
                combobox_scan_wait_time_11.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 12 copy. With tune ticked, a selection of 0 goes to 8; if beacon is then ticked, the
        /// next call lifts 8 to 10 at the first check and to 15 at the last.
        /// </summary>
        private void set_minimum_scan_wait_time_12()
        {
            if (checkbox_scan_freq_send_beacon_12.Checked == true && Convert.ToInt32(combobox_scan_wait_time_12.SelectedItem) < 10)
            {
                combobox_scan_wait_time_12.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_12.Checked == true && Convert.ToInt32(combobox_scan_wait_time_12.SelectedItem) < 8)
            {
                combobox_scan_wait_time_12.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_12.Checked == true && checkbox_scan_freq_tune_antenna_12.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_12.SelectedItem) < 15)
            {
                combobox_scan_wait_time_12.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 13 copy. It reads Checked straight from the boxes rather than from any event
        /// argument, so it gives the same result for the same control state whichever handler calls
        /// it.
        /// </summary>
        private void set_minimum_scan_wait_time_13()
        {
            if (checkbox_scan_freq_send_beacon_13.Checked == true && Convert.ToInt32(combobox_scan_wait_time_13.SelectedItem) < 10)
            {
                combobox_scan_wait_time_13.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_13.Checked == true && Convert.ToInt32(combobox_scan_wait_time_13.SelectedItem) < 8)
            {
                combobox_scan_wait_time_13.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_13.Checked == true && checkbox_scan_freq_tune_antenna_13.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_13.SelectedItem) < 15)
            {
                combobox_scan_wait_time_13.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 14 copy. It touches only row 14's beacon, tune and wait-time controls, so its result
        /// is independent of every other row.
        /// </summary>
        private void set_minimum_scan_wait_time_14()
        {
            if (checkbox_scan_freq_send_beacon_14.Checked == true && Convert.ToInt32(combobox_scan_wait_time_14.SelectedItem) < 10)
            {
                combobox_scan_wait_time_14.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_14.Checked == true && Convert.ToInt32(combobox_scan_wait_time_14.SelectedItem) < 8)
            {
                combobox_scan_wait_time_14.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_14.Checked == true && checkbox_scan_freq_tune_antenna_14.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_14.SelectedItem) < 15)
            {
                combobox_scan_wait_time_14.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Row 15 copy, for the last row. With beacon ticked and a wait of 12, the first check
        /// passes, the tune check stops at its untick, and the combined check needs tune too, so 12
        /// stays.
        /// </summary>
        private void set_minimum_scan_wait_time_15()
        {
            if (checkbox_scan_freq_send_beacon_15.Checked == true && Convert.ToInt32(combobox_scan_wait_time_15.SelectedItem) < 10)
            {
                combobox_scan_wait_time_15.SelectedItem = "10";
            }
            if (checkbox_scan_freq_tune_antenna_15.Checked == true && Convert.ToInt32(combobox_scan_wait_time_15.SelectedItem) < 8)
            {
                combobox_scan_wait_time_15.SelectedItem = "8";
            }
            if ((checkbox_scan_freq_send_beacon_15.Checked == true && checkbox_scan_freq_tune_antenna_15.Checked == true) && Convert.ToInt32(combobox_scan_wait_time_15.SelectedItem) < 15)
            {
                combobox_scan_wait_time_15.SelectedItem = "15";
            }
        }
        /// <summary>
        /// Re-applies row 1's floor when the beacon tick changes. Unticking also lands here, but
        /// since the rule only raises, the wait time does not drop back.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_1_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_1();
        }
        /// <summary>
        /// Row 1 tune change. Ticking tune with beacon already ticked and 10 selected ends at 15
        /// through the combined check.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_1_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_1();
        }
        /// <summary>
        /// If attached to row 1's combo box, this also runs after selections made by
        /// set_minimum_scan_wait_time_1 itself. A user picking 5 with beacon ticked sees it
        /// replaced by 10.
        /// </summary>
        private void combobox_scan_wait_time_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_1();
        }
        /// <summary>
        /// Row 2 beacon change. Ticking it on a row whose wait is the "5" set by the text-box
        /// handler lifts the wait to 10.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_2_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_2();
        }

        /// <summary>
        /// Row 2 tune change. With beacon already ticked and 10 selected, ticking tune lifts the
        /// wait to 15.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_2_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_2();
        }

        /// <summary>
        /// Row 2 selection change. This is the route by which the "5" written by the row 2 text-box
        /// handler is checked against the floors.
        /// </summary>
        private void combobox_scan_wait_time_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_2();
        }
        /// <summary>
        /// Row 3 beacon change; the floor is recomputed from both ticks, not just the one that
        /// changed.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_3_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_3();
        }

        /// <summary>
        /// Row 3 tune change; with only tune ticked and 5 selected, the wait becomes 8.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_3_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_3();
        }

        /// <summary>
        /// Row 3 selection change; a lower pick than the current floor is immediately raised back
        /// to it.
        /// </summary>
        private void combobox_scan_wait_time_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_3();
        }
        /// <summary>
        /// Row 4 beacon change; unticking keeps whatever floor was applied while it was ticked.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_4_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_4();
        }

        /// <summary>
        /// Row 4 tune change; same rule as the beacon handler, reached from the other check box.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_4_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_4();
        }

        /// <summary>
        /// Row 4 selection change; a pick of 15 or more is never altered, whatever is ticked.
        /// </summary>
        private void combobox_scan_wait_time_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_4();
        }
        /// <summary>
        /// Row 5 beacon change; with 8 selected from an earlier tune tick, ticking beacon lifts it
        /// to 10, or to 15 if tune is still ticked.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_5_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_5();
        }

        /// <summary>
        /// Row 5 tune change; delegates to the row 5 rule, which only reads controls suffixed _5.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_5_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_5();
        }

        /// <summary>
        /// Row 5 selection change; also runs for the "5" written when the row 5 frequency box is
        /// filled.
        /// </summary>
        private void combobox_scan_wait_time_5_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_5();
        }
        /// <summary>
        /// Row 6 beacon change; recomputes row 6's floor from its current ticks.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_6_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_6();
        }

        /// <summary>
        /// Row 6 tune change; with beacon unticked and 5 selected, the wait becomes 8.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_6_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_6();
        }

        /// <summary>
        /// Row 6 selection change; a user pick is kept only if it already meets the floor.
        /// </summary>
        private void combobox_scan_wait_time_6_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_6();
        }
        /// <summary>
        /// Row 7 beacon change; on a row with a selection of 10 or more, ticking beacon alone
        /// changes nothing.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_7_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_7();
        }

        /// <summary>
        /// Row 7 tune change; ticking tune with beacon ticked and 10 selected ends at 15.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_7_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_7();
        }

        /// <summary>
        /// Row 7 selection change; its own corrections fire it again until the value meets the
        /// floor.
        /// </summary>
        private void combobox_scan_wait_time_7_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_7();
        }
        /// <summary>
        /// Row 8 beacon change; recomputes row 8's floor, which never lowers the current wait.
        /// </summary>
        private void checkbox_scan_freq_send_beacon_8_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_8();
        }

        /// <summary>
        /// Row 8 tune change; with 5 selected and only tune ticked, the wait becomes 8.
        /// </summary>
        private void checkbox_scan_freq_tune_antenna_8_CheckedChanged(object sender, EventArgs e)
        {
            set_minimum_scan_wait_time_8();
        }
    }
}
