using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public class Form9_QSYF : Form
    {
        #region region_5_Variables

        public long current_freq, calling_freq, selected_qsy_freq;
        public bool away_qsy = false;
        public static Thread sniffer_timer_thread;

        public string text_away_message = "Your QSO partner is away but allows auto-QSY." + Environment.NewLine + "Please send a QSY invitation to clear the calling frequency.";
        public string text_follow_this_wizard_message = "Your QSO partner allows auto-QSY." + Environment.NewLine + "Please send a QSY invitation to clear the calling frequency.";
        public string text_sniffer_click_and_hold = "Click and hold";
        public string text_sniffer_keep_holding = "Keep holding...";
        public string text_sniffer_done = "Done";
        public string direction = "ltr";
        public string messagebox_select_slot_header = "Please select a slot";
        public string messagebox_select_slot_details = "Select a Slot to invite your QSO partner to QSY.";
        public string messagebox_sniffer_select_slot_header = "Please select a slot";
        public string messagebox_sniffer_select_slot_details = "You must select a slot to check (sniff) if it is available.";

        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        #endregion

        public Form9_QSYF(long current_f, long calling_f, bool away_qsy_param, int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            if (calling_f != 0) // QSO Freq
            {
                current_freq = current_f;  // must be the actual freq
                calling_freq = calling_f;  // QSO Freq
            }
            else
            {
                current_freq = current_f;  // must be the actual freq
                calling_freq = current_f;  // actual freq is QSO Freq
            }
            selected_qsy_freq = current_freq; // we use the current freq as a default

            away_qsy = away_qsy_param;

            InitializeComponent();
        }

        private void Form9_Load(object sender, EventArgs e)
        {

            if (VarAC.software_id == 2)
            {
                Icon = Properties.Resources.app_icon_SylaRio;
            }

            Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);

            #region region_5_localization
            VarAC.ComboboxItem item;

            if (VarAC.ui_language_from_file)
            {
                IniFile ini_ui_language = new IniFile(VarAC.ui_language_file_path);
                string ret = "";
                string call_prefix = "send_qsy_invitation_";
                direction = "ltr"; // set default
                // form title
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "form_title"); if (ret != "") { Text = ret; }
                // direction
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "direction"); if (ret != "") { direction = ret; }
                if (direction == "rtl") // because the setting in file override the automatic rtl detection resulting always LeftToRight
                {
                    textbox_message.RightToLeft = RightToLeft.Yes;
                    groupbox_select_frequency_or_slot.RightToLeft = RightToLeft.Yes;
                    label_preferred_11.RightToLeft = RightToLeft.Yes;
                    label_calling_freq.RightToLeft = RightToLeft.Yes;
                    label_slot_id.RightToLeft = RightToLeft.Yes;
                    label_slot_conflict_allocation_alert.RightToLeft = RightToLeft.Yes;
                    label_current_frequency.RightToLeft = RightToLeft.Yes;
                    label_selected_slot_frequency_or_type_manualy_and_dropdown.RightToLeft = RightToLeft.Yes;
                    label_selected_slot_frequency_alert.RightToLeft = RightToLeft.Yes;
                    groupbox_check_slot_free.RightToLeft = RightToLeft.Yes;
                    label_avaialble_only_with_cat.RightToLeft = RightToLeft.Yes;
                    button_slot_sniffer.RightToLeft = RightToLeft.Yes;
                    label_click_and_hold.RightToLeft = RightToLeft.Yes;
                    groupbox_send_qsy_invitation.RightToLeft = RightToLeft.Yes;
                    button_send_qsy_invite.RightToLeft = RightToLeft.Yes;
                    button_cancel.RightToLeft = RightToLeft.Yes;
                }
            
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "away_message"); if (ret != "") { text_away_message = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "follow_this_wizard_message"); if (ret != "") { text_follow_this_wizard_message = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "groupbox_select_frequency_or_slot"); if (ret != "") { groupbox_select_frequency_or_slot.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_preferred");
                if (ret != "") { label_preferred_1.Text = ret; label_preferred_11.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_calling_freq"); if (ret != "") { label_calling_freq.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_slot_id"); if (ret != "") { label_slot_id.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_slot_conflict_allocation_alert"); if (ret != "") { label_slot_conflict_allocation_alert.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_current_frequency"); if (ret != "") { label_current_frequency.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_selected_slot_frequency_or_type_manualy_and_dropdown"); if (ret != "") { label_selected_slot_frequency_or_type_manualy_and_dropdown.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_selected_slot_frequency_alert"); if (ret != "") { label_selected_slot_frequency_alert.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "groupbox_check_slot_free"); if (ret != "") { groupbox_check_slot_free.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_avaialble_only_with_cat"); if (ret != "") { label_avaialble_only_with_cat.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "button_slot_sniffer"); if (ret != "") { button_slot_sniffer.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "groupbox_send_qsy_invitation"); if (ret != "") { groupbox_send_qsy_invitation.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "button_send_qsy_invite"); if (ret != "") { button_send_qsy_invite.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "button_cancel"); if (ret != "") { button_cancel.Text = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_click_and_hold"); if (ret != "") { text_sniffer_click_and_hold = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_click_and_hold_keep_holding"); if (ret != "") { text_sniffer_keep_holding = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "label_click_and_hold_done"); if (ret != "") { text_sniffer_done = ret; }
            
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "messagebox_select_slot_header"); if (ret != "") { messagebox_select_slot_header = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "messagebox_select_slot_details"); if (ret != "") { messagebox_select_slot_details = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "messagebox_sniffer_select_slot_header"); if (ret != "") { messagebox_sniffer_select_slot_header = ret; }
                ret = VarAC.get_localization_text(ini_ui_language, call_prefix + "messagebox_sniffer_select_slot_details"); if (ret != "") { messagebox_sniffer_select_slot_details = ret; }
                
                label_click_and_hold.Text = text_sniffer_click_and_hold;
                // Set to none so that the user must make the choice.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            #endregion

            #region region_5_dropdown


            item = new VarAC.ComboboxItem();
            foreach (Tuple<long, string> dropdown_item in VarAC.dropdown_frequency_list)
            {
                item = new VarAC.ComboboxItem();
                item.Text = dropdown_item.Item2.PadLeft(11, ' ');
                item.Value = dropdown_item.Item1.ToString();
                combobox_qsy_dropdown_list.Items.Add(item);
            }
            #endregion

            if (away_qsy)
            {
                textbox_message.Text = text_away_message;
            }
            else
            {
                textbox_message.Text = text_follow_this_wizard_message;
            }

            set_frequency_textboxes(current_freq);

            textbox_calling_freq.Text = VarAC.convert_freq_long_to_string(calling_freq);
            textbox_current_freq.Text = VarAC.convert_freq_long_to_string(current_freq);

            if (VarAC.rig_freq_control_type != "OMNIRIG" 
             && VarAC.rig_freq_control_type != "CAT" 
             && VarAC.rig_freq_control_type != "FLRIG" 
             && VarAC.rig_freq_control_type != "HAMLIB-RIGCTLD" 
             && VarAC.rig_freq_control_type != "PACTOR")
            {
                button_slot_sniffer.Enabled = false; // disbale if no rigctl connection is availalble and no Linux rigctld or Window OmniRig
            }

            if (VarAC.gatehring_freqs.Any(d => d == calling_freq)) // check if the calling freq is a known gathering freq
            {
                string selected_band = VarAC.convert_freq_to_band(calling_freq, 1);
                if (selected_band == "60m") // 60 meters means, Slot 2,3,4 and 5 and 13,14,15 are removed
                {
                    rb_slot_2.Hide(); label_slot_2.Hide();
                    rb_slot_3.Hide(); label_slot_3.Hide();
                    rb_slot_4.Hide(); label_slot_4.Hide();
                    rb_slot_5.Hide(); label_slot_5.Hide();
                    rb_slot_13.Hide(); label_slot_13.Hide();
                    rb_slot_14.Hide(); label_slot_14.Hide();
                    rb_slot_15.Hide(); label_slot_15.Hide();
                    label_slot_conflict_allocation_alert.Show();
                }
            }

            switch (VarAC.selected_slot) // setting the last selected slot position, so that it is comfortable for anybody who wants to QSY the same slot as the last time.
            {
                case "1": rb_slot_1.PerformClick(); break;
                case "2": rb_slot_2.PerformClick(); break;
                case "3": rb_slot_3.PerformClick(); break;
                case "4": rb_slot_4.PerformClick(); break;
                case "5": rb_slot_5.PerformClick(); break;
                case "11": rb_slot_11.PerformClick(); break;
                case "12": rb_slot_12.PerformClick(); break;
                case "13": rb_slot_13.PerformClick(); break;
                case "14": rb_slot_14.PerformClick(); break;
                case "15": rb_slot_15.PerformClick(); break;
            }
            ui_uplift.apply(this, button_send_qsy_invite);
        }

        private void set_frequency_textboxes(long freq)
        {
            string freq_string = freq.ToString();
            string hz = "", khz = "", mhz = "", ghz = "";
            if (freq_string.Length >= 1) { hz = freq_string.Substring(freq_string.Length - 1, 1); }
            if (freq_string.Length >= 2) { hz = freq_string.Substring(freq_string.Length - 2, 2); }
            if (freq_string.Length >= 3) { hz = freq_string.Substring(freq_string.Length - 3, 3); }

            if (freq_string.Length >= 4) { khz = freq_string.Substring(freq_string.Length - 4, 1); }
            if (freq_string.Length >= 5) { khz = freq_string.Substring(freq_string.Length - 5, 2); }
            if (freq_string.Length >= 6) { khz = freq_string.Substring(freq_string.Length - 6, 3); }

            if (freq_string.Length >= 7) { mhz = freq_string.Substring(freq_string.Length - 7, 1); }
            if (freq_string.Length >= 8) { mhz = freq_string.Substring(freq_string.Length - 8, 2); }
            if (freq_string.Length >= 9) { mhz = freq_string.Substring(freq_string.Length - 9, 3); }

            if (freq_string.Length >= 10) { ghz = freq_string.Substring(freq_string.Length - 10, 1); }
            if (freq_string.Length >= 11) { ghz = freq_string.Substring(freq_string.Length - 11, 2); }
            if (freq_string.Length >= 12) { ghz = freq_string.Substring(freq_string.Length - 12, 3); }

            textbox_qsy_hz.Text = hz;
            textbox_qsy_khz.Text = khz;
            textbox_qsy_mhz.Text = mhz;
            textbox_qsy_ghz.Text = ghz;

            freq_was_selected_by_slot_selector = false; // setting this "true" at rb_slot_x_Click. If user changes freq in the texboxes we know it was not the slot 1,2,3,4,5; 11,12,13,14,15
        }

        private void button_qsy_Click(object sender, EventArgs e)
        {
            if (selected_qsy_freq == current_freq)
            {
                string message_header = messagebox_select_slot_header; // "Please select a slot";
                string message_body = messagebox_select_slot_details; // "Select a Slot to invite your QSO partner to QSY.";

                if (direction == "rtl")
                {
                    MessageBox.Show(
                        message_body,
                        message_header,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(message_body, message_header);
                }
                return;
            }
            else
            {
                DialogResult = DialogResult.Yes;
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void textbox_qsy_ghz_KeyPress(object sender, KeyPressEventArgs e) { char c = e.KeyChar; if ((c >= '0' && c <= '9') || (c == 8) || (c == 127)) { return; } else { e.Handled = true; } }
        private void textbox_qsy_mhz_KeyPress(object sender, KeyPressEventArgs e) { char c = e.KeyChar; if ((c >= '0' && c <= '9') || (c == 8) || (c == 127)) { return; } else { e.Handled = true; } }
        private void textbox_qsy_khz_KeyPress(object sender, KeyPressEventArgs e) { char c = e.KeyChar; if ((c >= '0' && c <= '9') || (c == 8) || (c == 127)) { return; } else { e.Handled = true; } }
        private void textbox_qsy_hz_KeyPress(object sender, KeyPressEventArgs e) { char c = e.KeyChar; if ((c >= '0' && c <= '9') || (c == 8) || (c == 127)) { return; } else { e.Handled = true; } }

        private void rb_slot_1_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * -1);
            VarAC.selected_slot = "1";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_2_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * -2);
            VarAC.selected_slot = "2";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_3_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * -3);
            VarAC.selected_slot = "3";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_4_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * -4);
            VarAC.selected_slot = "4";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_5_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * -5);
            VarAC.selected_slot = "5";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_11_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * 1);
            VarAC.selected_slot = "11";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_12_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * 2);
            VarAC.selected_slot = "12";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_13_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * 3);
            VarAC.selected_slot = "13";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_14_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * 4);
            VarAC.selected_slot = "14";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }
        private void rb_slot_15_Click(object sender, EventArgs e)
        {
            selected_qsy_freq = calling_freq + (VarAC.slot_step * 5);
            VarAC.selected_slot = "15";
            freq_was_selected_by_slot_selector = true;
            set_frequency_textboxes(selected_qsy_freq);
        }

        private void button_slot_sniffer_MouseDown (object sender, MouseEventArgs e)
        {
            if (selected_qsy_freq == current_freq)
            {
                string message_header = messagebox_sniffer_select_slot_header; //"Please select a slot";
                string message_body = messagebox_sniffer_select_slot_details; // "You must select a slot to check (sniff) if it is available.";

                if (direction == "rtl")
                {
                    MessageBox.Show(
                        message_body,
                        message_header,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(message_body, message_header);
                }
                return;
            }

            button_send_qsy_invite.Enabled = false;

            VarAC.disable_ptt = true;
            VarAC.disable_ptt_by_human = true;

            if (!VarAC.freq_in_change)
            {
                VarAC.disable_ptt = true;
                VarAC.disable_ptt_by_human = true;
                VarAC.slot_sniffing = true;
                VarAC.freq_in_change = true;

                VarAC.write_log("SLOT sniffer: Changing frequency to slot frequency");
                VarAC.freq_sniffer_button_task = VarAC.freq_sniffer_button_task.ContinueWith(_ =>
                {
                    VarAC.change_freq_no_slot(selected_qsy_freq, false, false);
                    VarAC.read_freq();
                    VarAC.freq_in_change = false;
                });

                textbox_current_freq.BackColor = System.Drawing.Color.White;
                textbox_qsy_hz.BackColor = System.Drawing.Color.LightGreen;
                textbox_qsy_khz.BackColor = System.Drawing.Color.LightGreen;
                textbox_qsy_mhz.BackColor = System.Drawing.Color.LightGreen;
                textbox_qsy_ghz.BackColor = System.Drawing.Color.LightGreen;

                set_sniffer_timer_progressbar_value(5000);
                progressbar_sniffer_timer.Visible = true;
                set_sniffer_click_and_hold_label_text(text_sniffer_keep_holding);
                sniffer_timer_thread = new Thread(() =>
                {
                    try
                    {
                        int c = 5000;
                        set_sniffer_timer_progressbar_value(c);
                        while (c > 0)
                        {
                            c = c - 100;
                            set_sniffer_timer_progressbar_value(c);
                            Thread.Sleep(100);
                        }
                        set_sniffer_click_and_hold_label_text(text_sniffer_done);
                    }
                    catch (Exception ex)
                    {
                        VarAC.write_log("Warning: Closing sniffer timer before it ended. " + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                });
                sniffer_timer_thread.IsBackground = true;
                sniffer_timer_thread.Start();
                
            }
        }

        private void button_slot_sniffer_MouseUp(object sender, MouseEventArgs e)
        {
            if (VarAC.slot_sniffing)
            {
                VarAC.freq_in_change = true;

                VarAC.write_log("SLOT sniffer: Changing frequency back to calling frequency");
                VarAC.freq_sniffer_button_task = VarAC.freq_sniffer_button_task.ContinueWith(_ =>
                {
                    VarAC.change_freq_no_slot(current_freq, false, false);
                    VarAC.read_freq();
                    VarAC.freq_in_change = false;
                    VarAC.slot_sniffing = false;
                    VarAC.disable_ptt = false;
                    VarAC.disable_ptt_by_human = false;
                });

                textbox_current_freq.BackColor = System.Drawing.Color.LightGreen;
                textbox_qsy_hz.BackColor = System.Drawing.Color.White;
                textbox_qsy_khz.BackColor = System.Drawing.Color.White;
                textbox_qsy_mhz.BackColor = System.Drawing.Color.White;
                textbox_qsy_ghz.BackColor = System.Drawing.Color.White;

                progressbar_sniffer_timer.Visible = false;
                if (sniffer_timer_thread != null )
                {
                    sniffer_timer_thread.Abort();
                    set_sniffer_click_and_hold_label_text(text_sniffer_click_and_hold);
                }
                else
                {
                    set_sniffer_click_and_hold_label_text(text_sniffer_done);
                }

                
            }
            VarAC.disable_ptt = false;
            VarAC.disable_ptt_by_human = false;
            button_send_qsy_invite.Enabled = true;
        }

        private delegate void set_sniffer_timer_progressbar_value_callback(int ms_value);
        private void set_sniffer_timer_progressbar_value(int ms_value)
        {
            if (progressbar_sniffer_timer.InvokeRequired)
            {
                set_sniffer_timer_progressbar_value_callback d = new set_sniffer_timer_progressbar_value_callback(set_sniffer_timer_progressbar_value);
                this.Invoke(d, new object[] { ms_value });
            }
            else
            {
                progressbar_sniffer_timer.Value = ms_value;
            }
        }

        private delegate void set_sniffer_click_and_hold_label_text_callback(string text_value);
        private void set_sniffer_click_and_hold_label_text(string text_value)
        {
            if (progressbar_sniffer_timer.InvokeRequired)
            {
                set_sniffer_click_and_hold_label_text_callback d = new set_sniffer_click_and_hold_label_text_callback(set_sniffer_click_and_hold_label_text);
                this.Invoke(d, new object[] { text_value });
            }
            else
            {
                label_click_and_hold.Text = text_value;
            }
        }

        private void textbox_qsy_ghz_TextChanged(object sender, EventArgs e) { set_qsy_freq_manually(); }
        private void textbox_qsy_mhz_TextChanged(object sender, EventArgs e) { set_qsy_freq_manually(); }
        private void textbox_qsy_khz_TextChanged(object sender, EventArgs e) { set_qsy_freq_manually(); }
        private void textbox_qsy_hz_TextChanged(object sender, EventArgs e) { set_qsy_freq_manually(); }
        private void set_qsy_freq_manually()
        {
            if (!freq_was_selected_by_slot_selector)
            {
                rb_slot_1.Checked = false;
                rb_slot_2.Checked = false;
                rb_slot_3.Checked = false;
                rb_slot_4.Checked = false;
                rb_slot_5.Checked = false;
                rb_slot_11.Checked = false;
                rb_slot_12.Checked = false;
                rb_slot_13.Checked = false;
                rb_slot_14.Checked = false;
                rb_slot_15.Checked = false;
            }
            try
            {
                selected_qsy_freq = Convert.ToInt64(textbox_qsy_ghz.Text.PadLeft(3, '0') + textbox_qsy_mhz.Text.PadLeft(3, '0') + textbox_qsy_khz.Text.PadLeft(3, '0') + textbox_qsy_hz.Text.PadLeft(3, '0'));
            }
            catch
            {
                selected_qsy_freq = 0;
            }
        }

        private void Form9_QSYF_FormClosing(object sender, FormClosingEventArgs e)
        {
            VarAC.qsy_invitation_form_is_open = false;
        }

        public static bool freq_was_selected_by_slot_selector = false;

        private void combobox_qsy_dropdown_list_DropDown(object sender, EventArgs e)
        {
            combobox_qsy_dropdown_list.Font = new System.Drawing.Font("consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            try
            {
                ComboBox senderComboBox = (ComboBox)sender;

                int width = senderComboBox.DropDownWidth;
                Graphics g = senderComboBox.CreateGraphics();
                System.Drawing.Font font = senderComboBox.Font;

                int vertScrollBarWidth =
                    (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                    ? SystemInformation.VerticalScrollBarWidth : 0;

                int newWidth;
                foreach (VarAC.ComboboxItem s in ((ComboBox)sender).Items)
                {
                    string item_text = s.Text;
                    newWidth = (int)g.MeasureString(item_text, font).Width
                               + vertScrollBarWidth;
                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }

                senderComboBox.DropDownWidth = width;
                senderComboBox.SelectionStart = 0; // Make sure long numbers does not start at the end position, which will confuse and only show the end part of numbers
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: opening frequency dropdown in QSY form: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void combobox_qsy_dropdown_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VarAC.ComboboxItem selected_item = (VarAC.ComboboxItem)combobox_qsy_dropdown_list.SelectedItem;
                set_frequency_textboxes(VarAC.convert_freq_string_to_long(selected_item.Value));

                // Null all QSY slot selectors so the free text QSY frequency is syncronized with the QSY frequency textboxes
                rb_slot_1.Checked = false;
                rb_slot_2.Checked = false;
                rb_slot_3.Checked = false;
                rb_slot_4.Checked = false;
                rb_slot_5.Checked = false;
                rb_slot_11.Checked = false;
                rb_slot_12.Checked = false;
                rb_slot_13.Checked = false;
                rb_slot_14.Checked = false;
                rb_slot_15.Checked = false;

                combobox_qsy_dropdown_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); // Removing top Fornt Style to display a readable close dropdown selected text
                
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: selecting QSY frequency to notify through broadcast: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        #region region_5_designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9_QSYF));
            this.textbox_qsy_mhz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textbox_qsy_khz = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textbox_qsy_hz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.textbox_qsy_ghz = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupbox_select_frequency_or_slot = new System.Windows.Forms.GroupBox();
            this.label_slot_conflict_allocation_alert = new System.Windows.Forms.Label();
            this.textbox_current_freq = new System.Windows.Forms.TextBox();
            this.label_current_frequency = new System.Windows.Forms.Label();
            this.label_selected_slot_frequency_alert = new System.Windows.Forms.Label();
            this.label_preferred_11 = new System.Windows.Forms.Label();
            this.label_preferred_1 = new System.Windows.Forms.Label();
            this.rb_slot_5 = new System.Windows.Forms.RadioButton();
            this.rb_slot_1 = new System.Windows.Forms.RadioButton();
            this.label_selected_slot_frequency_or_type_manualy_and_dropdown = new System.Windows.Forms.Label();
            this.textbox_calling_freq = new System.Windows.Forms.TextBox();
            this.label_calling_freq = new System.Windows.Forms.Label();
            this.rb_slot_2 = new System.Windows.Forms.RadioButton();
            this.rb_slot_3 = new System.Windows.Forms.RadioButton();
            this.label_slot_id = new System.Windows.Forms.Label();
            this.rb_slot_4 = new System.Windows.Forms.RadioButton();
            this.label_slot_15 = new System.Windows.Forms.Label();
            this.rb_slot_11 = new System.Windows.Forms.RadioButton();
            this.label_slot_14 = new System.Windows.Forms.Label();
            this.rb_slot_12 = new System.Windows.Forms.RadioButton();
            this.label_slot_13 = new System.Windows.Forms.Label();
            this.rb_slot_13 = new System.Windows.Forms.RadioButton();
            this.label_slot_12 = new System.Windows.Forms.Label();
            this.rb_slot_14 = new System.Windows.Forms.RadioButton();
            this.label_slot_11 = new System.Windows.Forms.Label();
            this.rb_slot_15 = new System.Windows.Forms.RadioButton();
            this.label_slot_5 = new System.Windows.Forms.Label();
            this.label_slot_1 = new System.Windows.Forms.Label();
            this.label_slot_4 = new System.Windows.Forms.Label();
            this.label_slot_2 = new System.Windows.Forms.Label();
            this.label_slot_3 = new System.Windows.Forms.Label();
            this.groupbox_check_slot_free = new System.Windows.Forms.GroupBox();
            this.progressbar_sniffer_timer = new System.Windows.Forms.ProgressBar();
            this.label_avaialble_only_with_cat = new System.Windows.Forms.Label();
            this.label_click_and_hold = new System.Windows.Forms.Label();
            this.button_slot_sniffer = new System.Windows.Forms.Button();
            this.groupbox_send_qsy_invitation = new System.Windows.Forms.GroupBox();
            this.button_send_qsy_invite = new System.Windows.Forms.Button();
            this.textbox_message = new System.Windows.Forms.TextBox();
            this.combobox_qsy_dropdown_list = new System.Windows.Forms.ComboBox();
            this.groupbox_select_frequency_or_slot.SuspendLayout();
            this.groupbox_check_slot_free.SuspendLayout();
            this.groupbox_send_qsy_invitation.SuspendLayout();
            this.SuspendLayout();
            // 
            // textbox_qsy_mhz
            // 
            resources.ApplyResources(this.textbox_qsy_mhz, "textbox_qsy_mhz");
            this.textbox_qsy_mhz.Name = "textbox_qsy_mhz";
            this.textbox_qsy_mhz.TextChanged += new System.EventHandler(this.textbox_qsy_mhz_TextChanged);
            this.textbox_qsy_mhz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_qsy_mhz_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textbox_qsy_khz
            // 
            resources.ApplyResources(this.textbox_qsy_khz, "textbox_qsy_khz");
            this.textbox_qsy_khz.Name = "textbox_qsy_khz";
            this.textbox_qsy_khz.TextChanged += new System.EventHandler(this.textbox_qsy_khz_TextChanged);
            this.textbox_qsy_khz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_qsy_khz_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textbox_qsy_hz
            // 
            resources.ApplyResources(this.textbox_qsy_hz, "textbox_qsy_hz");
            this.textbox_qsy_hz.Name = "textbox_qsy_hz";
            this.textbox_qsy_hz.TextChanged += new System.EventHandler(this.textbox_qsy_hz_TextChanged);
            this.textbox_qsy_hz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_qsy_hz_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.PeachPuff;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // textbox_qsy_ghz
            // 
            resources.ApplyResources(this.textbox_qsy_ghz, "textbox_qsy_ghz");
            this.textbox_qsy_ghz.Name = "textbox_qsy_ghz";
            this.textbox_qsy_ghz.TextChanged += new System.EventHandler(this.textbox_qsy_ghz_TextChanged);
            this.textbox_qsy_ghz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_qsy_ghz_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupbox_select_frequency_or_slot
            // 
            this.groupbox_select_frequency_or_slot.Controls.Add(this.combobox_qsy_dropdown_list);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_conflict_allocation_alert);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_current_freq);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_current_frequency);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_selected_slot_frequency_alert);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_preferred_11);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_preferred_1);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_5);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_1);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_selected_slot_frequency_or_type_manualy_and_dropdown);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_calling_freq);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_calling_freq);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_qsy_ghz);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_2);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label7);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_3);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label8);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_id);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_4);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_15);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_qsy_hz);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_11);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_qsy_khz);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_14);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.textbox_qsy_mhz);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label6);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_12);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label5);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_13);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label4);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_13);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label3);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_12);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label2);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_14);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_11);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.rb_slot_15);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_5);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_1);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_4);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_2);
            this.groupbox_select_frequency_or_slot.Controls.Add(this.label_slot_3);
            resources.ApplyResources(this.groupbox_select_frequency_or_slot, "groupbox_select_frequency_or_slot");
            this.groupbox_select_frequency_or_slot.Name = "groupbox_select_frequency_or_slot";
            this.groupbox_select_frequency_or_slot.TabStop = false;
            // 
            // label_slot_conflict_allocation_alert
            // 
            this.label_slot_conflict_allocation_alert.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label_slot_conflict_allocation_alert, "label_slot_conflict_allocation_alert");
            this.label_slot_conflict_allocation_alert.Name = "label_slot_conflict_allocation_alert";
            // 
            // textbox_current_freq
            // 
            this.textbox_current_freq.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.textbox_current_freq, "textbox_current_freq");
            this.textbox_current_freq.Name = "textbox_current_freq";
            this.textbox_current_freq.ReadOnly = true;
            this.textbox_current_freq.TabStop = false;
            // 
            // label_current_frequency
            // 
            resources.ApplyResources(this.label_current_frequency, "label_current_frequency");
            this.label_current_frequency.Name = "label_current_frequency";
            // 
            // label_selected_slot_frequency_alert
            // 
            this.label_selected_slot_frequency_alert.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label_selected_slot_frequency_alert, "label_selected_slot_frequency_alert");
            this.label_selected_slot_frequency_alert.Name = "label_selected_slot_frequency_alert";
            // 
            // label_preferred_11
            // 
            resources.ApplyResources(this.label_preferred_11, "label_preferred_11");
            this.label_preferred_11.Name = "label_preferred_11";
            // 
            // label_preferred_1
            // 
            resources.ApplyResources(this.label_preferred_1, "label_preferred_1");
            this.label_preferred_1.Name = "label_preferred_1";
            // 
            // rb_slot_5
            // 
            resources.ApplyResources(this.rb_slot_5, "rb_slot_5");
            this.rb_slot_5.Name = "rb_slot_5";
            this.rb_slot_5.UseVisualStyleBackColor = true;
            this.rb_slot_5.Click += new System.EventHandler(this.rb_slot_5_Click);
            // 
            // rb_slot_1
            // 
            resources.ApplyResources(this.rb_slot_1, "rb_slot_1");
            this.rb_slot_1.Name = "rb_slot_1";
            this.rb_slot_1.UseVisualStyleBackColor = true;
            this.rb_slot_1.Click += new System.EventHandler(this.rb_slot_1_Click);
            // 
            // label_selected_slot_frequency_or_type_manualy_and_dropdown
            // 
            resources.ApplyResources(this.label_selected_slot_frequency_or_type_manualy_and_dropdown, "label_selected_slot_frequency_or_type_manualy_and_dropdown");
            this.label_selected_slot_frequency_or_type_manualy_and_dropdown.Name = "label_selected_slot_frequency_or_type_manualy_and_dropdown";
            // 
            // textbox_calling_freq
            // 
            this.textbox_calling_freq.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textbox_calling_freq, "textbox_calling_freq");
            this.textbox_calling_freq.Name = "textbox_calling_freq";
            this.textbox_calling_freq.ReadOnly = true;
            this.textbox_calling_freq.TabStop = false;
            // 
            // label_calling_freq
            // 
            resources.ApplyResources(this.label_calling_freq, "label_calling_freq");
            this.label_calling_freq.Name = "label_calling_freq";
            // 
            // rb_slot_2
            // 
            resources.ApplyResources(this.rb_slot_2, "rb_slot_2");
            this.rb_slot_2.Name = "rb_slot_2";
            this.rb_slot_2.UseVisualStyleBackColor = true;
            this.rb_slot_2.Click += new System.EventHandler(this.rb_slot_2_Click);
            // 
            // rb_slot_3
            // 
            resources.ApplyResources(this.rb_slot_3, "rb_slot_3");
            this.rb_slot_3.Name = "rb_slot_3";
            this.rb_slot_3.UseVisualStyleBackColor = true;
            this.rb_slot_3.Click += new System.EventHandler(this.rb_slot_3_Click);
            // 
            // label_slot_id
            // 
            resources.ApplyResources(this.label_slot_id, "label_slot_id");
            this.label_slot_id.Name = "label_slot_id";
            // 
            // rb_slot_4
            // 
            resources.ApplyResources(this.rb_slot_4, "rb_slot_4");
            this.rb_slot_4.Name = "rb_slot_4";
            this.rb_slot_4.UseVisualStyleBackColor = true;
            this.rb_slot_4.Click += new System.EventHandler(this.rb_slot_4_Click);
            // 
            // label_slot_15
            // 
            resources.ApplyResources(this.label_slot_15, "label_slot_15");
            this.label_slot_15.Name = "label_slot_15";
            // 
            // rb_slot_11
            // 
            resources.ApplyResources(this.rb_slot_11, "rb_slot_11");
            this.rb_slot_11.Name = "rb_slot_11";
            this.rb_slot_11.UseVisualStyleBackColor = true;
            this.rb_slot_11.Click += new System.EventHandler(this.rb_slot_11_Click);
            // 
            // label_slot_14
            // 
            resources.ApplyResources(this.label_slot_14, "label_slot_14");
            this.label_slot_14.Name = "label_slot_14";
            // 
            // rb_slot_12
            // 
            resources.ApplyResources(this.rb_slot_12, "rb_slot_12");
            this.rb_slot_12.Name = "rb_slot_12";
            this.rb_slot_12.UseVisualStyleBackColor = true;
            this.rb_slot_12.Click += new System.EventHandler(this.rb_slot_12_Click);
            // 
            // label_slot_13
            // 
            resources.ApplyResources(this.label_slot_13, "label_slot_13");
            this.label_slot_13.Name = "label_slot_13";
            // 
            // rb_slot_13
            // 
            resources.ApplyResources(this.rb_slot_13, "rb_slot_13");
            this.rb_slot_13.Name = "rb_slot_13";
            this.rb_slot_13.UseVisualStyleBackColor = true;
            this.rb_slot_13.Click += new System.EventHandler(this.rb_slot_13_Click);
            // 
            // label_slot_12
            // 
            resources.ApplyResources(this.label_slot_12, "label_slot_12");
            this.label_slot_12.Name = "label_slot_12";
            // 
            // rb_slot_14
            // 
            resources.ApplyResources(this.rb_slot_14, "rb_slot_14");
            this.rb_slot_14.Name = "rb_slot_14";
            this.rb_slot_14.UseVisualStyleBackColor = true;
            this.rb_slot_14.Click += new System.EventHandler(this.rb_slot_14_Click);
            // 
            // label_slot_11
            // 
            resources.ApplyResources(this.label_slot_11, "label_slot_11");
            this.label_slot_11.Name = "label_slot_11";
            // 
            // rb_slot_15
            // 
            resources.ApplyResources(this.rb_slot_15, "rb_slot_15");
            this.rb_slot_15.Name = "rb_slot_15";
            this.rb_slot_15.UseVisualStyleBackColor = true;
            this.rb_slot_15.Click += new System.EventHandler(this.rb_slot_15_Click);
            // 
            // label_slot_5
            // 
            resources.ApplyResources(this.label_slot_5, "label_slot_5");
            this.label_slot_5.Name = "label_slot_5";
            // 
            // label_slot_1
            // 
            resources.ApplyResources(this.label_slot_1, "label_slot_1");
            this.label_slot_1.Name = "label_slot_1";
            // 
            // label_slot_4
            // 
            resources.ApplyResources(this.label_slot_4, "label_slot_4");
            this.label_slot_4.Name = "label_slot_4";
            // 
            // label_slot_2
            // 
            resources.ApplyResources(this.label_slot_2, "label_slot_2");
            this.label_slot_2.Name = "label_slot_2";
            // 
            // label_slot_3
            // 
            resources.ApplyResources(this.label_slot_3, "label_slot_3");
            this.label_slot_3.Name = "label_slot_3";
            // 
            // groupbox_check_slot_free
            // 
            this.groupbox_check_slot_free.Controls.Add(this.progressbar_sniffer_timer);
            this.groupbox_check_slot_free.Controls.Add(this.label_avaialble_only_with_cat);
            this.groupbox_check_slot_free.Controls.Add(this.label_click_and_hold);
            this.groupbox_check_slot_free.Controls.Add(this.button_slot_sniffer);
            resources.ApplyResources(this.groupbox_check_slot_free, "groupbox_check_slot_free");
            this.groupbox_check_slot_free.Name = "groupbox_check_slot_free";
            this.groupbox_check_slot_free.TabStop = false;
            // 
            // progressbar_sniffer_timer
            // 
            resources.ApplyResources(this.progressbar_sniffer_timer, "progressbar_sniffer_timer");
            this.progressbar_sniffer_timer.Maximum = 5000;
            this.progressbar_sniffer_timer.Name = "progressbar_sniffer_timer";
            // 
            // label_avaialble_only_with_cat
            // 
            resources.ApplyResources(this.label_avaialble_only_with_cat, "label_avaialble_only_with_cat");
            this.label_avaialble_only_with_cat.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label_avaialble_only_with_cat.Name = "label_avaialble_only_with_cat";
            // 
            // label_click_and_hold
            // 
            resources.ApplyResources(this.label_click_and_hold, "label_click_and_hold");
            this.label_click_and_hold.Name = "label_click_and_hold";
            // 
            // button_slot_sniffer
            // 
            this.button_slot_sniffer.BackColor = System.Drawing.Color.PowderBlue;
            resources.ApplyResources(this.button_slot_sniffer, "button_slot_sniffer");
            this.button_slot_sniffer.Name = "button_slot_sniffer";
            this.button_slot_sniffer.UseVisualStyleBackColor = false;
            this.button_slot_sniffer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_slot_sniffer_MouseDown);
            this.button_slot_sniffer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_slot_sniffer_MouseUp);
            // 
            // groupbox_send_qsy_invitation
            // 
            this.groupbox_send_qsy_invitation.Controls.Add(this.button_send_qsy_invite);
            this.groupbox_send_qsy_invitation.Controls.Add(this.button_cancel);
            resources.ApplyResources(this.groupbox_send_qsy_invitation, "groupbox_send_qsy_invitation");
            this.groupbox_send_qsy_invitation.Name = "groupbox_send_qsy_invitation";
            this.groupbox_send_qsy_invitation.TabStop = false;
            // 
            // button_send_qsy_invite
            // 
            this.button_send_qsy_invite.BackColor = System.Drawing.Color.Thistle;
            resources.ApplyResources(this.button_send_qsy_invite, "button_send_qsy_invite");
            this.button_send_qsy_invite.Name = "button_send_qsy_invite";
            this.button_send_qsy_invite.UseVisualStyleBackColor = false;
            this.button_send_qsy_invite.Click += new System.EventHandler(this.button_qsy_Click);
            // 
            // textbox_message
            // 
            this.textbox_message.BackColor = System.Drawing.Color.Bisque;
            resources.ApplyResources(this.textbox_message, "textbox_message");
            this.textbox_message.Name = "textbox_message";
            this.textbox_message.ReadOnly = true;
            // 
            // combobox_qsy_dropdown_list
            // 
            this.combobox_qsy_dropdown_list.FormattingEnabled = true;
            resources.ApplyResources(this.combobox_qsy_dropdown_list, "combobox_qsy_dropdown_list");
            this.combobox_qsy_dropdown_list.Name = "combobox_qsy_dropdown_list";
            this.combobox_qsy_dropdown_list.DropDown += new System.EventHandler(this.combobox_qsy_dropdown_list_DropDown);
            this.combobox_qsy_dropdown_list.SelectedIndexChanged += new System.EventHandler(this.combobox_qsy_dropdown_list_SelectedIndexChanged);
            // 
            // Form9_QSYF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textbox_message);
            this.Controls.Add(this.groupbox_select_frequency_or_slot);
            this.Controls.Add(this.groupbox_check_slot_free);
            this.Controls.Add(this.groupbox_send_qsy_invitation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form9_QSYF";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form9_QSYF_FormClosing);
            this.Load += new System.EventHandler(this.Form9_Load);
            this.groupbox_select_frequency_or_slot.ResumeLayout(false);
            this.groupbox_select_frequency_or_slot.PerformLayout();
            this.groupbox_check_slot_free.ResumeLayout(false);
            this.groupbox_check_slot_free.PerformLayout();
            this.groupbox_send_qsy_invitation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textbox_qsy_mhz;
        public System.Windows.Forms.TextBox textbox_qsy_khz;
        public System.Windows.Forms.TextBox textbox_qsy_hz;
        private System.Windows.Forms.Button button_cancel;
        public System.Windows.Forms.TextBox textbox_qsy_ghz;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupbox_select_frequency_or_slot;
        private System.Windows.Forms.Label label_selected_slot_frequency_alert;
        private System.Windows.Forms.Label label_preferred_11;
        private System.Windows.Forms.Label label_preferred_1;
        private System.Windows.Forms.Label label_selected_slot_frequency_or_type_manualy_and_dropdown;
        private System.Windows.Forms.RadioButton rb_slot_5;
        private System.Windows.Forms.RadioButton rb_slot_1;
        private System.Windows.Forms.TextBox textbox_calling_freq;
        private System.Windows.Forms.Label label_calling_freq;
        private System.Windows.Forms.RadioButton rb_slot_2;
        private System.Windows.Forms.RadioButton rb_slot_3;
        private System.Windows.Forms.Label label_slot_id;
        private System.Windows.Forms.RadioButton rb_slot_4;
        private System.Windows.Forms.Label label_slot_15;
        private System.Windows.Forms.RadioButton rb_slot_11;
        private System.Windows.Forms.Label label_slot_14;
        private System.Windows.Forms.RadioButton rb_slot_12;
        private System.Windows.Forms.Label label_slot_13;
        private System.Windows.Forms.RadioButton rb_slot_13;
        private System.Windows.Forms.Label label_slot_12;
        private System.Windows.Forms.RadioButton rb_slot_14;
        private System.Windows.Forms.Label label_slot_11;
        private System.Windows.Forms.RadioButton rb_slot_15;
        private System.Windows.Forms.Label label_slot_5;
        private System.Windows.Forms.Label label_slot_1;
        private System.Windows.Forms.Label label_slot_4;
        private System.Windows.Forms.Label label_slot_2;
        private System.Windows.Forms.Label label_slot_3;
        private System.Windows.Forms.GroupBox groupbox_check_slot_free;
        private System.Windows.Forms.Label label_avaialble_only_with_cat;
        private System.Windows.Forms.Label label_click_and_hold;
        private System.Windows.Forms.Button button_slot_sniffer;
        private System.Windows.Forms.GroupBox groupbox_send_qsy_invitation;
        private System.Windows.Forms.Button button_send_qsy_invite;
        private System.Windows.Forms.TextBox textbox_current_freq;
        private System.Windows.Forms.Label label_current_frequency;
        private System.Windows.Forms.Label label_slot_conflict_allocation_alert;
        private System.Windows.Forms.TextBox textbox_message;
        private System.Windows.Forms.ProgressBar progressbar_sniffer_timer;
        private System.Windows.Forms.ComboBox combobox_qsy_dropdown_list;

        #endregion
    }
}
