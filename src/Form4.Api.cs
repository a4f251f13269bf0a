/*
 * Runs this form's API controls and a set of help labels. Each help label shows a localized header
 * and text in a message box, laid out right to left when the static direction field is "rtl".
 * Ticking the API box enables the API controls through set_api_elements, which leaves the
 * certificate buttons to show_api_certificate so they stay off until a LAN certificate exists.
 * Ticking LAN access creates that certificate once and keeps it in the form's api_lan_certificate
 * field, which the copy, export and QR handlers then read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Compared by exact, case-sensitive match with "rtl"; null or any other value gives the
        /// plain left-to-right message box in every handler here. Being static, it is shared by all
        /// Form4 instances.
        /// </summary>
        public static string direction;

        /// <summary>
        /// Same help-popup pattern as the other label handlers: the right-to-left overload needs
        /// every argument written out only to pass the RtlReading and RightAlign options.
        /// </summary>
        private void label_what_is_ask_before_closing_Click(object sender, EventArgs e)
        {
            string popup_header = messagebox_what_is_ask_before_closing_header;
            string popup_details = messagebox_what_is_ask_before_closing_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        private void button_api_token_copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty token box makes the button
            // do nothing.
            if (textbox_api_token.Text != "")
            {
                Clipboard.SetText(textbox_api_token.Text);
            }
        }

        private void button_api_token_regenerate_Click(object sender, EventArgs e)
        {
            // The new token appears in the box at once, so a following copy click copies the new
            // value.
            textbox_api_token.Text = VarAC.api_new_token();
        }

        // The certificate for LAN access is made as soon as the box is
        // ticked. It stays null if it could not be made.
        private void show_api_certificate()
        {
            // Called when the API is enabled and after each certificate attempt, keeping the text
            // box and the copy, export and QR buttons in step with whether a certificate exists.
            if (api_lan_certificate == null)
            {
                textbox_api_certificate.Text = "Made when LAN access is ticked";
                button_api_certificate_copy.Enabled = false;
                button_api_certificate_export.Enabled = false;
                button_api_qr.Enabled = false;
            }
            else
            {
                // The box shows the fingerprint with a "SHA-256 " prefix, while the copy button
                // puts only the bare fingerprint on the clipboard.
                textbox_api_certificate.Text = "SHA-256 " + VarAC.api_fingerprint(api_lan_certificate);
                button_api_certificate_copy.Enabled = true;
                button_api_certificate_export.Enabled = true;
                button_api_qr.Enabled = true;
            }
        }

        private void checkbox_api_lan_enabled_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking keeps the certificate, so a later tick stops at the next check and reuses
            // it instead of making a new one.
            if (!checkbox_api_lan_enabled.Checked)
            {
                return;
            }
            if (api_lan_certificate != null)
            {
                return;
            }
            // The certificate call runs on the UI thread, so the wait cursor is the only sign of
            // work; settings are read through a new IniFile on varac_ini_file.
            Cursor = Cursors.WaitCursor;
            api_lan_certificate = VarAC.api_get_or_create_certificate(new IniFile(varac_ini_file));
            Cursor = Cursors.Default;
            show_api_certificate();
            if (api_lan_certificate == null)
            {
                // Unticking here fires this handler again, which returns at the first check, so
                // there is no loop; the field stays null and the next tick tries again.
                checkbox_api_lan_enabled.Checked = false;
                MessageBox.Show("The certificate could not be made, so LAN access stays off. The log says why.", "API misconfiguration");
            }
        }

        private void button_api_certificate_copy_Click(object sender, EventArgs e)
        {
            if (api_lan_certificate != null)
            {
                Clipboard.SetText(VarAC.api_fingerprint(api_lan_certificate));
            }
        }

        // Exported as a .cer file holding the certificate in PEM text form.
        private void button_api_certificate_export_Click(object sender, EventArgs e)
        {
            if (api_lan_certificate == null)
            {
                return;
            }
            SaveFileDialog save_file_dialog = new SaveFileDialog();
            save_file_dialog.Filter = "Certificate (*.cer)|*.cer";
            // Suggested name example: with a machine named PC1 it becomes the software name
            // followed by "-API-PC1.cer".
            save_file_dialog.FileName = VarAC.software_name + "-API-" + Environment.MachineName + ".cer";
            // Cancelling or closing the dialog writes nothing.
            if (save_file_dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // WriteAllText replaces any existing file at the chosen path.
            File.WriteAllText(save_file_dialog.FileName, VarAC.api_certificate_pem(api_lan_certificate));
        }

        private void label_what_is_api_lan_enabled_Click(object sender, EventArgs e)
        {
            string popup_header = messagebox_what_is_api_lan_header;
            // The {{pc_name}} placeholder in the localized text becomes this computer's name, so a
            // machine named PC1 shows "PC1" there.
            string popup_details = messagebox_what_is_api_lan_details.Replace("{{pc_name}}", Environment.MachineName);

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        /// <summary>
        /// Help text for the main API box; shown whether or not the API feature is available.
        /// </summary>
        private void label_what_is_api_enabled_Click(object sender, EventArgs e)
        {
            string popup_header = messagebox_what_is_api_header;
            string popup_details = messagebox_what_is_api_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        private void checkbox_api_enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_api_enabled.Checked)
            {
                // Without the feature the box cannot stay ticked.
                if (VarAC.feature_api)
                {
                    set_api_elements(true);
                }
                else
                {
                    // Setting Checked to false fires this handler again, which takes the else
                    // branch and disables the API controls before the upgrade popup opens.
                    checkbox_api_enabled.Checked = false;
                    VarAC.open_software_upgrade_popup(17);
                }
            }
            else
            {
                set_api_elements(false);
            }
        }

        /// <summary>
        /// Switches the API controls together; the certificate copy, export and QR buttons are not
        /// set from api_status directly because they also need a certificate.
        /// </summary>
        private void set_api_elements(bool api_status)
        {
            label_api_port.Enabled = api_status;
            textbox_api_port.Enabled = api_status;
            label_api_token.Enabled = api_status;
            textbox_api_token.Enabled = api_status;
            button_api_token_copy.Enabled = api_status;
            button_api_token_regenerate.Enabled = api_status;
            checkbox_api_lan_enabled.Enabled = api_status;
            label_what_is_api_lan_enabled.Enabled = api_status;
            label_api_lan_port.Enabled = api_status;
            textbox_api_lan_port.Enabled = api_status;
            label_api_certificate.Enabled = api_status;
            textbox_api_certificate.Enabled = api_status;

            if (api_status)
            {
                // Going through show_api_certificate turns the copy, export and QR buttons on only
                // when a certificate already exists.
                show_api_certificate();
            }
            else
            {
                // Off in any case while the API is disabled, even if a certificate exists.
                button_api_certificate_copy.Enabled = false;
                button_api_certificate_export.Enabled = false;
                button_api_qr.Enabled = false;
            }
        }

        private void button_api_qr_Click(object sender, EventArgs e)
        {
            // The QR can only be made once the connection details are ready.
            bool pairing_ready = VarAC.api_pairing_ready(
                checkbox_api_enabled.Checked,
                checkbox_api_lan_enabled.Checked,
                textbox_api_token.Text,
                textbox_api_lan_port.Text);

            // The check uses the ticked states and the token and LAN port text exactly as
            // currently shown in the form.
            if (!pairing_ready)
            {
                string popup_header = messagebox_api_qr_save_first_header;
                string popup_details = messagebox_api_qr_save_first_details;

                if (direction == "rtl")
                {
                    MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show(popup_details, popup_header);
                }
                return;
            }

            // The LAN port text is trimmed before it is passed; the using block disposes the
            // pairing form after its modal dialog closes.
            using (Form62 pairing_form = new Form62(textbox_api_lan_port.Text.Trim()))
            {
                pairing_form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same help-popup pattern as above for the urgent-by-default option.
        /// </summary>
        private void what_is_checkbox_emcomm_vmail_urgent_by_default_Click(object sender, EventArgs e)
        {
            string popup_header = messagebox_what_is_emcomm_vmail_urgent_by_default_header;
            string popup_details = messagebox_what_is_emcomm_vmail_urgent_by_default_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        private void label_api_ask_for_api_kit_Click(object sender, EventArgs e)
        {
            // Starts as No so that only an explicit Yes opens the contact page in the default
            // browser through Process.Start.
            DialogResult OfferReply = DialogResult.No;
            string popup_header = messagebox_api_ask_for_api_kit_header;
            string popup_details = messagebox_api_ask_for_api_kit_details;

            if (direction == "rtl")
            {
                OfferReply = MessageBox.Show(popup_details, popup_header, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                OfferReply = MessageBox.Show(popup_details, popup_header, MessageBoxButtons.YesNo);
            }

            if (OfferReply == DialogResult.Yes)
            {
                Process.Start("https://www.vendor.example/contact");
            }
        }

        /// <summary>
        /// Same help-popup pattern as above for the cluster broadcast bridge option.
        /// </summary>
        private void label_what_is_cluster_broadcast_bridge_Click(object sender, EventArgs e)
        {
            string popup_header = messagebox_what_is_cluster_broadcast_bridge_header;
            string popup_details = messagebox_what_is_cluster_broadcast_bridge_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        private void what_is_pactor_auto_restart_limit_Click(object sender, EventArgs e)
        {
            // Shares its header and details texts with what_is_vara_auto_restart_limit_Click, so
            // both labels show the same help.
            string popup_header = messagebox_what_is_modem_auto_restart_limit_header;
            string popup_details = messagebox_what_is_modem_auto_restart_limit_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        private void what_is_vara_auto_restart_limit_Click(object sender, EventArgs e)
        {
            // Same texts as what_is_pactor_auto_restart_limit_Click; changing the shared strings
            // changes both popups.
            string popup_header = messagebox_what_is_modem_auto_restart_limit_header;
            string popup_details = messagebox_what_is_modem_auto_restart_limit_details;

            if (direction == "rtl")
            {
                MessageBox.Show(popup_details, popup_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            }
            else
            {
                MessageBox.Show(popup_details, popup_header);
            }
        }

        /// <summary>
        /// components is released only when disposing is true, meaning an explicit Dispose call
        /// rather than the finalizer path, and a null components is skipped; base.Dispose always
        /// runs last so the form's own handles are freed after its components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
