/*
 * Saves the settings dialog. The handler reads every field of the form and refuses the save at the
 * first bad value with a message box; otherwise it turns each control into a key in the
 * application's INI file through IniFile. Validation and writing use the same form controls and
 * several class fields, among them main_modem_type, varac_run_dir, varac_ini_file, the serial
 * ports and the restart flags. Order matters in three ways. Defaults are put into blank text boxes
 * before those boxes are checked and saved. Each stored value that decides a restart is read
 * before its key is overwritten. The ports are closed before the application restarts or the
 * dialog closes. Checkboxes are stored as the strings ON and OFF; combo boxes mostly as their
 * selected item converted to text.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using static global::VarAC.VarAC;
namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Checks the dialog's inputs, then saves them. Every check before the configuration-file
        /// section returns before anything is written to that file. Blank fields may already have
        /// been filled with defaults in the form by then. After that point settings are written key
        /// by key. The FlRig, Hamlib and PstRotator port checks and the azimuth check run just
        /// before the first write, so no refused value leaves a partly written file. The method
        /// then updates the VARA modem's own VARA.ini files, closes the serial ports, and either
        /// restarts the application or closes the dialog.
        /// </summary>
        private void button_config_save_Click(object sender, EventArgs e)
        {
            // Local restart flag. It starts false, so a save that changes none of the compared
            // values ends in Close. Five kinds of change set it: the modem type, the modem host,
            // the incoming-pings switch, the license code, and the ports in the modem's own
            // VARA.ini files. Each is found by comparing the stored value with the new one before
            // the write. Once set it is never cleared, and at the end it picks Application.Restart
            // over Close.
            bool requires_restart = false;

            // Whitespace-only text counts as blank. For example, "   " is replaced by
            // api_default_port, so the parse below sees the default number instead of failing. The
            // replaced text stays in the box even if a later check stops the save.
            if (textbox_api_port.Text.Trim() == "")
            {
                textbox_api_port.Text = api_default_port.ToString();
            }

            int api_port_num;
            // int.TryParse with its default style accepts surrounding spaces and a leading sign.
            // So " 8080 " parses as 8080, and "-5" parses and is then refused by the range check.
            // Text such as "80a", or a number too large for an int, fails here and shows the
            // current box text inside quotes.
            if (!int.TryParse(textbox_api_port.Text, out api_port_num))
            {
                MessageBox.Show("API Local port must be a number (now: \"" + textbox_api_port.Text + "\")", "API misconfiguration");
                return;
            }
            else if (api_port_num < 1024)
            {
                // The accepted range is 1024 to 65535 inclusive: 1023 is refused here and 1024
                // passes.
                MessageBox.Show("API port must be between 1024 and 65535", "API misconfiguration");
                return;
            }
            else if (api_port_num > 65535)
            {
                // 65536 or more lands here. Both ends of the range share one message, so the user
                // sees the same text whether the number is too low or too high.
                MessageBox.Show("API port must be between 1024 and 65535", "API misconfiguration");
                return;
            }


            // The LAN port gets the same blank-to-default handling, taken from
            // api_default_lan_port, and then the same number and range checks as the local API
            // port.
            if (textbox_api_lan_port.Text.Trim() == "")
            {
                textbox_api_lan_port.Text = api_default_lan_port.ToString();
            }

            int lan_port_num;
            if (!int.TryParse(textbox_api_lan_port.Text, out lan_port_num))
            {
                MessageBox.Show("API LAN port must be a number (now: \"" + textbox_api_lan_port.Text + "\")", "API misconfiguration");
                return;
            }
            else if (lan_port_num < 1024)
            {
                MessageBox.Show("API LAN port must be between 1024 and 65535", "API misconfiguration");
                return;
            }
            else if (lan_port_num > 65535)
            {
                MessageBox.Show("API LAN port must be between 1024 and 65535", "API misconfiguration");
                return;
            }

            // The parsed numbers are compared, not the texts. So "8080" in one box and " 8080" in
            // the other still collide and stop the save.
            if (lan_port_num == api_port_num)
            {
                MessageBox.Show("API port and LAN port must be different", "API misconfiguration");
                return;
            }

            int port_num;
            // main_modem_type is a class field, not a form control, so the user cannot change it
            // from this dialog. In this switch only "VARA" carries checks; "PACTOR" has its own
            // block further down. Any other value skips both modem-specific checks and goes
            // straight to the logging checks.
            switch (main_modem_type)
            {
                case "VARA":
                    // A blank main path is allowed. Only a non-empty path that does not name an
                    // existing file stops the save. File.Exists is false for a directory, so
                    // pointing the box at a folder is also refused.
                    if (textbox_varahf_main_path.Text != "" && !File.Exists(textbox_varahf_main_path.Text))
                    {
                        System.Windows.Forms.MessageBox.Show("Can't find the main VARA-HF/FM executable file.", "VARA-HF modem misconfiguration");
                        return;
                    }


                    // if the user decided to have Monitor (because this is not a mandatory setting) let check its validity...
                    if (textbox_varahf_monitor_path.Text != "")
                    {
                        // The monitor executable is optional, but once a path is typed it must
                        // name an existing file, under the same File.Exists rule as the main path.
                        if (File.Exists(textbox_varahf_monitor_path.Text) == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Can't find the monitoring VARA-HF/FM executable file.", "VARA-HF/FM modem misconfiguration");
                            return;
                        }


                        if (textbox_varahf_main_path.Text != "" && textbox_varahf_monitor_path.Text != "")
                        {
                            // The two paths are compared as exact strings. So two texts that
                            // differ only in letter case or in path separators are treated as
                            // different paths and pass this check.
                            if (textbox_varahf_main_path.Text == textbox_varahf_monitor_path.Text)
                            {
                                System.Windows.Forms.MessageBox.Show("You point both VARA-HF/FM config to the same modem. Duplicate the entire VARA-HF/FM directory to a new folder and set this path to the new location.", "VARA-HF/FM modem misconfiguration");
                                return;
                            }
                        }
                    }

                    // Compares the texts of three ports pairwise. A blank monitor port clashes
                    // only if the main or KISS port is also blank. Main and KISS both blank count
                    // as equal and are refused. Because text is compared, "8300" and "08300" pass
                    // here even though they parse to the same number.
                    if (textbox_varahf_monitor_port.Text == textbox_varahf_main_port.Text || textbox_varahf_monitor_port.Text == textbox_varahf_main_kiss_port.Text || textbox_varahf_main_kiss_port.Text == textbox_varahf_main_port.Text)
                    {
                        System.Windows.Forms.MessageBox.Show("Main VARA-HF/FM ports (Main/Monitor/KISS) must be different", "VARA-HF/FM modem misconfiguration");
                        return;
                    }
                    // Each TryParse reuses port_num only as the required out target. The numbers
                    // are not kept; only the three success flags are. Later the port texts are
                    // converted again with Convert.ToInt32, which uses the same number rules, so
                    // text that passed here converts there without throwing.
                    bool varahf_main_port_success = int.TryParse(textbox_varahf_main_port.Text, out port_num);
                    bool varahf_main_kiss_port_success_port_num = int.TryParse(textbox_varahf_main_kiss_port.Text, out port_num);
                    bool varahf_monitor_port_success = int.TryParse(textbox_varahf_monitor_port.Text, out port_num);

                    // The main port must be a number even when the main executable path is blank.
                    // So in this mode the main port box can never be left empty.
                    if (!varahf_main_port_success)
                    {
                        System.Windows.Forms.MessageBox.Show("VARA-HF/FM main port must be a number", "VARA-HF/FM modem misconfiguration");
                        return;
                    }
                    // Same rule for the KISS port: it must parse whenever the modem type is
                    // "VARA", whether or not the monitor is in use.
                    if (!varahf_main_kiss_port_success_port_num)
                    {
                        System.Windows.Forms.MessageBox.Show("VARA-HF/FM main KISS port must be a number", "VARA-HF/FM modem misconfiguration");
                        return;
                    }
                    // When the monitor port is blank, the failed parse of the empty string is
                    // ignored. That keeps the optional monitor from blocking the save.
                    if (textbox_varahf_monitor_port.Text != "") // Monitor is not mandatory.
                    {
                        if (!varahf_monitor_port_success)
                        {
                            System.Windows.Forms.MessageBox.Show("VARA-HF/FM monitor port must be a number", "VARA-HF/FM modem misconfiguration");
                            return;
                        }
                    }

                    // A blank command-log path is replaced by a default file under varac_run_dir,
                    // named from software_name. Because it is written back into the text box, the
                    // same default is what gets saved as LogVARACommandsPath later on.
                    if (textbox_log_vara_commands.Text == "")
                    {
                        textbox_log_vara_commands.Text = varac_run_dir + software_name + "_vara_commands.log";
                    }
                    string vara_log_file_dir;
                    try
                    {
                        // For example, "D:\logs\vara.log" gives "D:\logs". GetDirectoryName can
                        // throw on a malformed path. Any exception here ends the save with the
                        // invalid-name message, before anything touches the disk.
                        vara_log_file_dir = Path.GetDirectoryName(textbox_log_vara_commands.Text);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("VARA log dile name is invalid", "VARA log file misconfiguration");
                        return;
                    }
                    // A bare file name such as "vara.log" has an empty directory part.
                    // Directory.Exists reports false for that, so a path without a folder is
                    // refused here. The same happens for a root-only path, whose directory part
                    // comes back null.
                    if (!Directory.Exists(vara_log_file_dir))
                    {
                        System.Windows.Forms.MessageBox.Show("VARA log file directory does not exist", "VARA log file misconfiguration");
                        return;
                    }
                    else
                    // Directory does exists.  Let's see if we have file permissions with a temp file.
                    {
                        try
                        {
                            // Write probe: create temp.txt in the folder, close it at once so the
                            // handle is released, then delete it. Any exception from either step,
                            // such as access denied or read-only media, is reported as a missing
                            // write permission. A temp.txt already in that folder is truncated by
                            // File.Create and then removed.
                            File.Create(vara_log_file_dir + @"\temp.txt").Close();
                            File.Delete(vara_log_file_dir + @"\temp.txt");
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the VARA log file directory" + "\n\n" + vara_log_file_dir, "VARA log file misconfiguration");
                            return;
                        }
                    }

                    if (textbox_varahf_monitor_port.Text != "")
                    {
                        // Both texts already passed TryParse, so the conversions here cannot
                        // throw. Math.Abs makes the order of the two ports irrelevant. With main
                        // 8300, a monitor port of 8301 or 8299 (difference 1) is refused, while
                        // 8302 or 8298 (difference 2) passes. Equal ports were already caught by
                        // the text comparison above.
                        if (Math.Abs(Convert.ToInt32(textbox_varahf_monitor_port.Text) - Convert.ToInt32(textbox_varahf_main_port.Text)) < 2)
                        {
                            MessageBox.Show("Main VARA-HF/FM port and Monitoring VARA-HF/FM port must be at least 2 numbers away from each other. For example 8300 & 8302", "VARA-HF/FM modem misconfiguration");
                            return;
                        }
                        else
                        {
                            if (textbox_varahf_monitor_port.Text != "")
                            {
                                // Reached only when a monitor port is set and it is at least 2
                                // away from the main port. This check applies the same gap rule to
                                // the KISS port against the main port. With main 8300, KISS 8301
                                // is refused and KISS 8100 passes. When the monitor port is blank
                                // this whole block is skipped, so the gap between KISS and main
                                // ports is not checked at all.
                                if (Math.Abs(Convert.ToInt32(textbox_varahf_main_kiss_port.Text) - Convert.ToInt32(textbox_varahf_main_port.Text)) < 2)
                                {
                                    MessageBox.Show("Main VARA-HF/FM KISS port and Monitoring VARA-HF/FM port must be at least 2 numbers away from each other. For example 8300 & 8302", "VARA-HF/FM modem misconfiguration");
                                    return;
                                }
                            }
                        }
                    }

                    break;

                // The "PACTOR" case does nothing inside this switch. Its checks run in the
                // separate if block below, after the switch.
                case "PACTOR":

                    break;
            }


            // ------- PACTOR ---------

            if (main_modem_type == "PACTOR")
            {
                // The parse always runs, but its result matters only when TCP control is selected.
                // With COM-port control, any text in the TCP port box passes, and it is still
                // saved later as TCPPort.
                bool pactor_tcp_port_success_port_num = int.TryParse(textbox_pactor_tcp_port.Text, out port_num);
                if (radiobutton_pactor_tcp.Checked && !pactor_tcp_port_success_port_num)
                {
                    System.Windows.Forms.MessageBox.Show("PACTOR TCP port must be a number", "PACTOR TCP misconfiguration");
                    return;
                }

                // Same default-then-probe steps as the VARA command log: blank becomes a file
                // under varac_run_dir, the folder must exist, and a temp file must be creatable
                // and deletable there.
                if (textbox_log_pactor_commands.Text == "")
                {
                    textbox_log_pactor_commands.Text = varac_run_dir + software_name + "_pactor_commands.log";
                }
                string pactor_log_file_dir;
                try
                {
                    pactor_log_file_dir = Path.GetDirectoryName(textbox_log_pactor_commands.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("PACTOR log dile name is invalid", "PACTOR log file misconfiguration");
                    return;
                }
                if (!Directory.Exists(pactor_log_file_dir))
                {
                    System.Windows.Forms.MessageBox.Show("PACTOR log file directory does not exist", "PACTOR log file misconfiguration");
                    return;
                }
                else
                // Directory does exists.  Let's see if we have file permissions with a temp file.
                {
                    try
                    {
                        File.Create(pactor_log_file_dir + @"\temp.txt").Close();
                        File.Delete(pactor_log_file_dir + @"\temp.txt");
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the PACTOR log file directory" + "\n\n" + pactor_log_file_dir, "PACTOR log file misconfiguration");
                        return;
                    }
                }

                // Convert.ToString turns a null SelectedItem into an empty string, so with no rig
                // model chosen the address check is skipped. Contains is case-sensitive: only
                // model names with "NMEA" in upper case trigger the check.
                if (Convert.ToString(combobox_pactor_rig_model.SelectedItem).Contains("NMEA"))
                {
                    byte tmp_byte;
                    // The address must be exactly two characters that parse as hexadecimal. "7A"
                    // and "0f" pass. "7G" fails the hex parse. "A" and "0x7A" fail the length
                    // test, which runs first, so TryParse is never reached for them.
                    if (textbox_pactor_rig_icom_address.Text.Length != 2 || byte.TryParse(textbox_pactor_rig_icom_address.Text, System.Globalization.NumberStyles.HexNumber, null, out tmp_byte) == false)
                    {
                        MessageBox.Show("You must enter a valid rig address in hexadecimal format (2 characters/digits) for NMEA rigs (Icom Marine).");
                        return;
                    }
                }
            }


            // ------ TCP Logging Settings -------
            bool logger_app_num_conv_success = int.TryParse(textbox_logger_app_port.Text, out port_num);
            // All four parses run up front into the scratch port_num. Each flag is tested only
            // under its own condition below, so a bad port for an unused logger or for COM-port
            // CAT is not refused.
            bool logger_app_secondary_num_conv_success = int.TryParse(textbox_logger_app_port_secondary.Text, out port_num);
            bool logger_api_port_num_conv_success = int.TryParse(textbox_logger_app_api_port.Text, out port_num);
            bool cat_tcp_port_success_port_num = int.TryParse(textbox_cat_tcp_port.Text, out port_num);
            // A null SelectedItem converts to an empty string, which is not "NONE". So with
            // nothing selected in the primary logger box, its port must still be numeric.
            if (Convert.ToString(combobox_logger_app.SelectedItem) != "NONE" && !logger_app_num_conv_success)
            {
                System.Windows.Forms.MessageBox.Show("Primary Logging TCP port must be a number", "TCP logging misconfiguration");
                return;
            }
            // The secondary logger's port is tied to the secondary selection only. Choosing "NONE"
            // there lets any text through, and that text is still saved later.
            if (Convert.ToString(combobox_logger_app_secondary.SelectedItem) != "NONE" && !logger_app_secondary_num_conv_success)
            {
                System.Windows.Forms.MessageBox.Show("Secondary Logging TCP port must be a number", "TCP logging misconfiguration");
                return;
            }

            // The logger API port is checked under the primary logger's selection, not the
            // secondary one.
            if (Convert.ToString(combobox_logger_app.SelectedItem) != "NONE" && !logger_api_port_num_conv_success)
            {
                System.Windows.Forms.MessageBox.Show("Primary Logging API port must be a number", "API port logging misconfiguration");
                return;
            }
            // The CAT TCP port must be a number only when the TCP radio button is checked. With
            // COM-port control the box may hold anything.
            if (!cat_tcp_port_success_port_num && radiobutton_cat_tcp.Checked)
            {
                System.Windows.Forms.MessageBox.Show("CAT TCP port must be a number", "CAT TCP misconfiguration");
                return;
            }



            // ------ DXCluster Connection Misconfiguration -------
            if (checkbox_dxcluster_enabled.Checked)
            {
                // When the cluster is enabled, host, port and username must be non-empty, and the
                // port must parse as an int. The password may stay empty. When the cluster is
                // disabled, none of these fields is checked, yet all of them are still written to
                // the file later.
                bool dxcluster_port_success_port_num = int.TryParse(textbox_dxcluster_port.Text, out port_num);
                if (textbox_dxcluster_host.Text == "" || textbox_dxcluster_port.Text == "" || textbox_dxcluster_username.Text == "" || !dxcluster_port_success_port_num)
                {
                    string err_massage_header = "Missing DxCluster information";
                    string err_massage_details = "Make sure you provide at least a host, port and username." + "\n" + "Also make sure that the PORT number is numeric.";
                    MessageBox.Show(err_massage_details, err_massage_header);
                    return;
                }
            }




            // ------ Check for incoming file settings -------

            //Make sure we can save incoming files (exists + file permissions)
            if (!Directory.Exists(textbox_file_imcoming_dir.Text))
            {
                System.Windows.Forms.MessageBox.Show("Incoming file directory does not exist." + "\n" + "Make sure you select a valid folder" + "\n" + "under the 'File transfer' settings.", "Incoming file misconfiguration");
                return;
            }
            else
            // Directory does exists.  Let's see if we have file permissions with a temp file.
            {
                // Same create-then-delete probe as for the log folders. Here the probe file name
                // is built by joining the folder text directly with "temp.txt".
                try
                {
                    File.Create(textbox_file_imcoming_dir.Text + @"temp.txt").Close();
                    File.Delete(textbox_file_imcoming_dir.Text + @"temp.txt");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the incoming file directory" + "\n\n" + textbox_file_imcoming_dir.Text, "Incoming file misconfiguration");
                    return;

                }
            }

            // ------ Check for backup directory settings -------

            //Make sure we can use the backup directory (exists + file permissions)
            if (!Directory.Exists(textbox_backup_directory.Text))
            {
                System.Windows.Forms.MessageBox.Show("Backup directory does not exist." + "\n" + "Make sure you select a valid folder" + "\n" + "under the 'MISC.' settings.", "Backup directory misconfiguration");
                return;
            }
            else
            // Directory does exists.  Let's see if we have file permissions with a temp file.
            {
                try
                {
                    // Probe for the backup folder, after the existence check above. A failure on
                    // either the create or the delete step is reported as missing write
                    // permission.
                    File.Create(textbox_backup_directory.Text + @"\temp.txt").Close();
                    File.Delete(textbox_backup_directory.Text + @"\temp.txt");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the backup directory" + "\n\n" + textbox_backup_directory.Text, "Backup directory misconfiguration");
                    return;

                }
            }

            // ------ Check for QSL card directory settings -------

            //Make sure we can use the QSL card directory (exists + file permissions)
            if (!Directory.Exists(textbox_qsl_card_directory.Text))
            {
                System.Windows.Forms.MessageBox.Show("QSL card default dave directory does not exist." + "\n" + "Make sure you select a valid folder" + "\n" + "under the 'MISC.' settings.", "QSL card default directory misconfiguration");
                return;
            }
            else
            // Directory does exists.  Let's see if we have file permissions with a temp file.
            {
                try
                {
                    // Probe for the QSL card folder, with the same existence check and
                    // create-then-delete steps as the backup folder.
                    File.Create(textbox_qsl_card_directory.Text + @"\temp.txt").Close();
                    File.Delete(textbox_qsl_card_directory.Text + @"\temp.txt");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the QSL card default directory" + "\n\n" + textbox_qsl_card_directory.Text, "QSL card default directory misconfiguration");
                    return;

                }
            }

            // ------ Check for VMail attachments directory -------
            if (feature_vmail)
            {

                //Make sure we can use this dir
                if (textbox_vmail_attachments_dir.Text == "")
                {
                    // A blank box becomes a folder named vmail_attachments under varac_run_dir.
                    // The whole block runs only when the class field feature_vmail is true. When
                    // it is false, the box is neither defaulted nor checked, but its text is still
                    // saved as AttachmentsDirectory later.
                    textbox_vmail_attachments_dir.Text = varac_run_dir + @"vmail_attachments";
                }

                try
                {
                    // There is no Directory.Exists check before this probe. A missing folder
                    // surfaces as an exception from File.Create and gets the same cannot-write
                    // message. This method does not create the default folder, so it must already
                    // exist for the probe to pass.
                    File.Create(textbox_vmail_attachments_dir.Text + @"\temp.txt").Close();
                    File.Delete(textbox_vmail_attachments_dir.Text + @"\temp.txt");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(software_name + " cannot write to the VMail attachments directory." + "\n" + "Make sure you select a valid folder" + "\n" + "under the 'VMail' settings." + "\n\n" + textbox_vmail_attachments_dir.Text, "VMail attachments directory misconfiguration");
                    return;

                }
            }
            // ------ Check for BBS directory settings -------

            if (checkbox_bbs_enabled.Checked)
            {
                //Make sure we can use the BBS directory (exists + file permissions)
                if (!Directory.Exists(textbox_bbs_directory.Text))
                {
                    // The BBS folder is checked only while the BBS checkbox is ticked. When
                    // unticked, any text, blank included, is saved as BBSDirectory.
                    System.Windows.Forms.MessageBox.Show("BBS directory does not exist." + "\n" + "Make sure you select a valid folder" + "\n" + "under the 'BBS.' settings.", "BBS directory misconfiguration");
                    return;
                }
                else
                // Directory does exists.  Let's see if we have file permissions with a temp file.
                {
                    try
                    {
                        // Write probe for the BBS folder, same steps as the other folders.
                        File.Create(textbox_bbs_directory.Text + @"\temp.txt").Close();
                        File.Delete(textbox_bbs_directory.Text + @"\temp.txt");
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the BBS directory" + "\n\n" + textbox_bbs_directory.Text, "BBS directory misconfiguration");
                        return;

                    }
                }
            }



            // ------ ADIF Log file ------

            if (textbox_logging_adif_file_path.Text == "")
            {
                // A blank ADIF path becomes a default file under varac_run_dir, named from
                // software_name. Unlike the command-log defaults, this one applies in every modem
                // mode.
                textbox_logging_adif_file_path.Text = varac_run_dir + software_name + "_qso_log.adi";
            }
            string adif_log_file_dir;
            try
            {
                // Only the folder part is checked; the .adi file itself need not exist yet. An
                // invalid path throws here and is reported as an invalid file name.
                adif_log_file_dir = Path.GetDirectoryName(textbox_logging_adif_file_path.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("ADIF file name is invalid", "ADIF file misconfiguration");
                return;
            }
            // As with the command logs, a bare file name with no folder gives an empty directory
            // part and is refused.
            if (!Directory.Exists(adif_log_file_dir))
            {
                System.Windows.Forms.MessageBox.Show("ADIF file directory does not exist", "ADIF file misconfiguration");
                return;
            }
            else
            // Directory does exists.  Let's see if we have file permissions with a temp file.
            {
                try
                {
                    // Write probe in the ADIF folder, using the directory part taken from the path
                    // above.
                    File.Create(adif_log_file_dir + @"\temp.txt").Close();
                    File.Delete(adif_log_file_dir + @"\temp.txt");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(software_name + " does not have WRITE permissions to the ADIF file directory" + "\n\n" + adif_log_file_dir, "ADIF file misconfiguration");
                    return;

                }
            }

            // ------ Incoming file Limit ------
            bool incoming_file_size_limit_success = int.TryParse(textbox_file_imcoming_file_size_limit.Text, out port_num);
            // Only parsing is checked, so zero and negative limits such as "-1" pass and are saved
            // as typed.
            if (!incoming_file_size_limit_success)
            {
                System.Windows.Forms.MessageBox.Show("incoming file size limit must me a number", "File transfer misconfiguration");
                return;
            }

            // ------ Frequency Offset ------
            bool offset_hz_success = long.TryParse(textbox_frequency_offset_hz.Text, out Int64 port_num_ilone);
            // Parsed as a long, so offsets beyond the int range, for example "3000000000", are
            // accepted, and so are negative ones such as "-150". The parsed value port_num_ilone
            // is not used afterwards; the text itself is what gets saved.
            if (!offset_hz_success)
            {
                System.Windows.Forms.MessageBox.Show("Offset Hz must be a number", "Frequency control misconfiguration");
                return;
            }

            // ------ Slot Size (Hz) ------
            bool slot_size_hz_success = int.TryParse(textbox_slot_size_hz.Text, out port_num);
            // The slot size must parse as an int. Zero or negative values pass this check.
            if (!slot_size_hz_success)
            {
                System.Windows.Forms.MessageBox.Show("Slot size (Hz) must be a number", "Slot size (Hz) misconfiguration");
                return;
            }


            // ----------------------------
            //     START INI FILE UPDATE
            // ----------------------------
            // The FlRig, Hamlib and PstRotator ports and the default azimuth are checked here,
            // before the first write, so a refused value leaves the settings file untouched.
            bool flrig_port_success = int.TryParse(textbox_flrig_port.Text, out port_num);
            if (!flrig_port_success)
            {
                MessageBox.Show("FlRig port must be a number", "FlRig misconfiguration");
                return;
            }

            // The rigctld port only has to parse as an int; no range is checked, so "0" or "70000"
            // pass.
            bool hamlib_rigctld_port_success = int.TryParse(textbox_hamlib_rigctld_tcp_port.Text, out port_num);
            if (!hamlib_rigctld_port_success)
            {
                MessageBox.Show("Hamlib rigctld port must be a number", "Hamlib rigctld misconfiguration");
                return;
            }

            // Same parse-only check for the rotator port: any value in int range is accepted.
            bool pstrotator_port_success = int.TryParse(textbox_pstrotator_port.Text, out port_num);
            if (!pstrotator_port_success)
            {
                MessageBox.Show("PstRotator port must be a number", "PstRotator misconfiguration");
                return;
            }

            // The azimuth only has to parse, so values outside a compass range, such as "400" or
            // "-10", are saved unchanged.
            bool pstrotator_default_azimuth_entry = int.TryParse(textbox_pstrotator_default_azimuth.Text, out port_num);
            if (!pstrotator_default_azimuth_entry)
            {
                MessageBox.Show("Default azimuth must be a number", "PstRotator misconfiguration");
                return;
            }


            // From here on nothing is checked any more; each setting is written on its own. As
            // called here, Write takes key, value, section, and Read takes key, section. Section
            // names group the keys, and the same key name, for example ComPort or Announce, recurs
            // in different sections.
            IniFile varac_ini_file_var = new IniFile(varac_ini_file);


            // Rig port settings
            varac_ini_file_var.Write("ComPort", Convert.ToString(Combobox_port_name.SelectedValue), "RIG_COM_CONFIGS");
            // Convert.ToString turns a combobox with nothing selected into an empty string. The
            // key is then written as blank rather than skipped.
            varac_ini_file_var.Write("BaudRate", Convert.ToString(Combobox_port_baudrate.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("DataBits", Convert.ToString(Combobox_port_data_bits.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("StopBits", Convert.ToString(Combobox_port_stop_bits.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("Parity", Convert.ToString(Combobox_port_parity.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("RigPTT", Convert.ToString(combobox_rig_ptt.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("RigFreqControl", Convert.ToString(combobox_rig_freq_ctl.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("PortWaitTimeMs", Convert.ToString(combobox_port_wait_time_ms.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("DTR", Convert.ToString(combobox_port_dtr.SelectedItem), "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("RTS", Convert.ToString(combobox_port_rts.SelectedItem), "RIG_COM_CONFIGS");
            // The CAT host and port are saved as raw text whatever the control method. The port
            // text was checked to be numeric only when TCP was selected.
            varac_ini_file_var.Write("TCPHost", textbox_cat_tcp_host.Text, "RIG_COM_CONFIGS");
            varac_ini_file_var.Write("TCPPort", textbox_cat_tcp_port.Text, "RIG_COM_CONFIGS");

            // Only the active modem's section is written. The other modem's section keeps whatever
            // values it already had in the file.
            switch (main_modem_type)
            {
                case "VARA":
                    // Read before the write below, so the old value is still in the file when
                    // compared. The comparison uses the combobox Text, while the value written is
                    // SelectedItem converted to a string.
                    if (varac_ini_file_var.Read("VaraModemType", "VARAHF_CONFIG") != combobox_vara_modem_type.Text) { requires_restart = true; }
                    varac_ini_file_var.Write("VaraModemType", Convert.ToString(combobox_vara_modem_type.SelectedItem), "VARAHF_CONFIG");

                    varac_ini_file_var.Write("VarahfMainPath", textbox_varahf_main_path.Text, "VARAHF_CONFIG");
                    varac_ini_file_var.Write("VarahfMainPort", textbox_varahf_main_port.Text, "VARAHF_CONFIG");
                    varac_ini_file_var.Write("VarahfMainKissPort", textbox_varahf_main_kiss_port.Text, "VARAHF_CONFIG");

                    varac_ini_file_var.Write("VarahfMonitorPath", textbox_varahf_monitor_path.Text, "VARAHF_CONFIG");
                    varac_ini_file_var.Write("VarahfMonitorPort", textbox_varahf_monitor_port.Text, "VARAHF_CONFIG");

                    // From here on, each checkbox is stored as "ON" when checked and "OFF"
                    // otherwise. So every key written this way holds exactly one of those two
                    // strings after a save.
                    if (checkbox_start_vara_modem.Checked)
                    {
                        varac_ini_file_var.Write("VarahfLaunchOnModemConnect", "ON", "VARAHF_CONFIG");
                    }
                    else
                    {
                        varac_ini_file_var.Write("VarahfLaunchOnModemConnect", "OFF", "VARAHF_CONFIG");
                    }

                    if (checkbox_remember_vara_audio_level_per_band.Checked)
                    {
                        varac_ini_file_var.Write("RememberVaraAudioLevelPerBand", "ON", "VARAHF_CONFIG");
                    }
                    else
                    {
                        varac_ini_file_var.Write("RememberVaraAudioLevelPerBand", "OFF", "VARAHF_CONFIG");
                    }

                    if (checkbox_log_vara_commands.Checked)
                    {
                        varac_ini_file_var.Write("LogVARACommands", "ON", "VARAHF_CONFIG");
                    }
                    else
                    {
                        varac_ini_file_var.Write("LogVARACommands", "OFF", "VARAHF_CONFIG");
                    }
                    // The path saved here is the box text after the default was filled in above,
                    // so it is never blank in this mode.
                    varac_ini_file_var.Write("LogVARACommandsPath", textbox_log_vara_commands.Text, "VARAHF_CONFIG");
                    varac_ini_file_var.Write("AutoRestartLimit", Convert.ToString(combobox_vara_auto_restart_limit.SelectedItem), "VARAHF_CONFIG");
                    // Any change of host text, including clearing it, requests a restart. The host
                    // box itself is not validated anywhere above.
                    if (varac_ini_file_var.Read("VarahfMainHost", "VARAHF_CONFIG") != textbox_varahf_main_host.Text) { requires_restart = true; }
                    varac_ini_file_var.Write("VarahfMainHost", textbox_varahf_main_host.Text, "VARAHF_CONFIG");


                    break;

                case "PACTOR":

                    // PACTOR serial settings are kept in their own section, apart from the rig's
                    // COM settings, so the same key names do not collide.
                    varac_ini_file_var.Write("ComPort", Convert.ToString(combobox_pactor_port_name.SelectedValue), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("BaudRate", Convert.ToString(combobox_pactor_port_baudrate.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("DataBits", Convert.ToString(combobox_pactor_port_data_bits.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("StopBits", Convert.ToString(combobox_pactor_port_stop_bits.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("Parity", Convert.ToString(combobox_pactor_port_parity.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("PortWaitTimeMs", Convert.ToString(combobox_pactor_port_wait_time_ms.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("DTR", Convert.ToString(combobox_pactor_port_dtr.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("RTS", Convert.ToString(combobox_pactor_port_rts.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("TCPHost", textbox_pactor_tcp_host.Text, "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("TCPPort", textbox_pactor_tcp_port.Text, "PACTOR_CONFIGS");

                    if (checkbox_remember_pactor_audio_level_per_band.Checked)
                    {
                        varac_ini_file_var.Write("RememberPACTORAudioLevelPerBand", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("RememberPACTORAudioLevelPerBand", "OFF", "PACTOR_CONFIGS");
                    }

                    if (checkbox_log_pactor_commands.Checked)
                    {
                        varac_ini_file_var.Write("LogPACTORCommands", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("LogPACTORCommands", "OFF", "PACTOR_CONFIGS");
                    }
                    varac_ini_file_var.Write("LogPACTORCommandsPath", textbox_log_pactor_commands.Text, "PACTOR_CONFIGS");
                    // Two independent ifs. If neither radio button is checked, ControlMethod keeps
                    // its previous value in the file. If both were somehow checked, the TCP write,
                    // coming second, wins.
                    if (radiobutton_pactor_comport.Checked)
                    {
                        varac_ini_file_var.Write("ControlMethod", "COMPORT", "PACTOR_CONFIGS");
                    }
                    if (radiobutton_pactor_tcp.Checked)
                    {
                        varac_ini_file_var.Write("ControlMethod", "TCP", "PACTOR_CONFIGS");
                    }

                    varac_ini_file_var.Write("MaxRetries", Convert.ToString(combobox_pactor_maximum_packet_retries.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("AutoRestartLimit", Convert.ToString(combobox_pactor_auto_restart_limit.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("MaxLevel", Convert.ToString(combobox_pactor_maximum_pactor_level.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("BeaconCQProtocol", Convert.ToString(combobox_pactor_beacon_cq_protocol.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("BroadcastProtocol", Convert.ToString(combobox_pactor_broadcast_protocol.SelectedItem), "PACTOR_CONFIGS");
                    if (checkbox_pactor_cw_id.Checked)
                    {
                        varac_ini_file_var.Write("CwID", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("CwID", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_load_last_use_link_settings_when_connecting.Checked)
                    {
                        varac_ini_file_var.Write("LoadLastLinkSettingsUponConnection", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("LoadLastLinkSettingsUponConnection", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_show_on_air_traffic.Checked)
                    {
                        varac_ini_file_var.Write("ShowOnAirTraffic", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("ShowOnAirTraffic", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_robust_connect.Checked)
                    {
                        varac_ini_file_var.Write("RobustConnect", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("RobustConnect", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_auto_long_path.Checked)
                    {
                        varac_ini_file_var.Write("AutoLongPath", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("AutoLongPath", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_accept_mid_link_pactor_level_change.Checked)
                    {
                        varac_ini_file_var.Write("AcceptMidLinkPactorLevelChange", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("AcceptMidLinkPactorLevelChange", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_quick_disconnect.Checked)
                    {
                        varac_ini_file_var.Write("QuickDisconnect", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("QuickDisconnect", "OFF", "PACTOR_CONFIGS");
                    }
                    // CRCHostmodeVersion is written only when the option is on. Unticking it
                    // writes CRCHostmode OFF but leaves any earlier version key in place.
                    if (checkbox_pactort_crc_hostmode.Checked)
                    {
                        varac_ini_file_var.Write("CRCHostmode", "ON", "PACTOR_CONFIGS");
                        varac_ini_file_var.Write("CRCHostmodeVersion", "5", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("CRCHostmode", "OFF", "PACTOR_CONFIGS");
                    }
                    if (checkbox_pactor_modem_panel_open_on_startup.Checked)
                    {
                        varac_ini_file_var.Write("PactorModemPanelOpenOnStartup", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("PactorModemPanelOpenOnStartup", "OFF", "PACTOR_CONFIGS");
                    }

                    varac_ini_file_var.Write("AutoLongPathMiles", Convert.ToString(combobox_pactor_auto_long_path_miles.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("ModemExitCommands", textbox_pactor_modem_exit_commands.Text, "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("DebugModemMode", Convert.ToString(combobox_pactor_debug_modem_mode.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("CSDelay", Convert.ToString(combobox_pactor_cs_delay_ms.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("TXDelay", Convert.ToString(combobox_pactor_tx_delay_ms.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("DCDSensitivity", Convert.ToString(combobox_pactor_dcd_sensitivity.SelectedItem), "PACTOR_CONFIGS");

                    // When software_package_id is 4, both encryption keys are skipped. Whatever
                    // values are already in the file for them stay unchanged.
                    if (software_package_id != 4)
                    {
                        varac_ini_file_var.Write("EncryptionMethod", Convert.ToString(combobox_pactor_encryption_method.SelectedItem), "PACTOR_CONFIGS");
                        // The raw key text is never written. What lands in the file is whatever
                        // hash returns for that text, converted to a string.
                        varac_ini_file_var.Write("EncryptionKey", Convert.ToString(hash(textbox_pactor_encryption_key.Text)), "PACTOR_CONFIGS");
                    }
                    varac_ini_file_var.Write("RigControlType", Convert.ToString(combobox_pactor_rig_control_type.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("RigModel", Convert.ToString(combobox_pactor_rig_model.SelectedItem), "PACTOR_CONFIGS");
                    varac_ini_file_var.Write("RigBaudRate", Convert.ToString(combobox_pactor_rig_port_baudrate.SelectedItem), "PACTOR_CONFIGS");
                    if (checkbox_pactor_rig_ttl.Checked)
                    {
                        varac_ini_file_var.Write("RigTTL", "ON", "PACTOR_CONFIGS");
                    }
                    else
                    {
                        varac_ini_file_var.Write("RigTTL", "OFF", "PACTOR_CONFIGS");
                    }
                    // The address text is saved as typed for every rig model. It is validated only
                    // when an NMEA model is selected.
                    varac_ini_file_var.Write("RigIcomAddress", textbox_pactor_rig_icom_address.Text, "PACTOR_CONFIGS");

                    break;
            }



            // These rig-control, DTR/RTS and rotator keys are written for every modem type,
            // outside the modem switch.
            varac_ini_file_var.Write("Rig", Convert.ToString(combobox_omnirig_number.SelectedItem), "RIG_OMNIRIG_CONFIG");
            varac_ini_file_var.Write("VFO", Convert.ToString(combobox_omnirig_vfo.SelectedItem), "RIG_OMNIRIG_CONFIG");
            varac_ini_file_var.Write("UsbMode", Convert.ToString(combobox_usb_mode.SelectedItem), "RIG_CONTROL");
            varac_ini_file_var.Write("FlrigHost", textbox_flrig_host.Text, "RIG_FLRIG_CONFIG");


            // Written as typed, even though only the parse was checked above. A leading space in "
            // 12345" is kept, unlike the API ports, which are saved from their parsed numbers.
            varac_ini_file_var.Write("FlrigPort", textbox_flrig_port.Text, "RIG_FLRIG_CONFIG");
            varac_ini_file_var.Write("HamlibRigctldHost", textbox_hamlib_rigctld_tcp_host.Text, "RIG_HAMLIB_CONFIG");


            varac_ini_file_var.Write("HamlibRigctldPort", textbox_hamlib_rigctld_tcp_port.Text, "RIG_HAMLIB_CONFIG");
            varac_ini_file_var.Write("ComPort", Convert.ToString(combobox_dtr_rts_port_name.SelectedItem), "DTR_RTS");
            varac_ini_file_var.Write("Type", Convert.ToString(combobox_dtr_rts_type.SelectedItem), "DTR_RTS");

            // Whether the rotator is enabled is stored separately from its host and port, which
            // are written either way.
            if (checkbox_pstrotator_enabled.Checked)
            {
                varac_ini_file_var.Write("PstRotatorEnabled", "ON", "ROTATOR");
            }
            else
            {
                varac_ini_file_var.Write("PstRotatorEnabled", "OFF", "ROTATOR");
            }
            varac_ini_file_var.Write("PstRotatorHost", textbox_pstrotator_host.Text, "ROTATOR");

            varac_ini_file_var.Write("PstRotatorPort", textbox_pstrotator_port.Text, "ROTATOR");
            varac_ini_file_var.Write("AutoRotate", Convert.ToString(combobox_pstrotator_auto_rotate.SelectedItem), "ROTATOR");

            //Default azimuth - check for numeric entry

            if (checkbox_pstrotator_default_azimuth_enabled.Checked)
            {
                varac_ini_file_var.Write("DefaultAzimuthEnabled", "ON", "ROTATOR");
            }
            else
            {
                varac_ini_file_var.Write("DefaultAzimuthEnabled", "OFF", "ROTATOR");
            }
            // Saved as typed, after the parse-only check above.
            varac_ini_file_var.Write("DefaultAzimuth", textbox_pstrotator_default_azimuth.Text, "ROTATOR");

            // The outgoing folder is written without any existence or write check, unlike the
            // incoming folder on the line above.
            varac_ini_file_var.Write("IncomingFilesDir", textbox_file_imcoming_dir.Text, "FILE_TRANSFER");
            varac_ini_file_var.Write("OutgoingFilesDir", textbox_file_outgoing_dir.Text, "FILE_TRANSFER");
            varac_ini_file_var.Write("IncomingFilesSizeLimit", textbox_file_imcoming_file_size_limit.Text, "FILE_TRANSFER");
            // Only two combobox items map to a stored value. Any other selection, or none, which
            // converts to an empty string, matches no case, and ImageViewer keeps its earlier
            // value.
            switch (Convert.ToString(combobox_open_image_with.SelectedItem))
            {
                case "Internal Viewer":
                    varac_ini_file_var.Write("ImageViewer", "VARAC", "FILE_TRANSFER");
                    break;
                case "Default OS Viewer":
                    varac_ini_file_var.Write("ImageViewer", "OS", "FILE_TRANSFER");
                    break;
            }

            // This is the ADIF path after the default fill above, so it is never blank here.
            varac_ini_file_var.Write("ADIFLogPath", textbox_logging_adif_file_path.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerApp", Convert.ToString(combobox_logger_app.SelectedItem), "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerAppIP", textbox_logger_app_ip.Text, "QSO_LOGGING");
            // Port texts are saved even when the logger app is "NONE". In that case they may also
            // be non-numeric, since the checks above were skipped.
            varac_ini_file_var.Write("LoggerAppPort", textbox_logger_app_port.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerAppSecondary", Convert.ToString(combobox_logger_app_secondary.SelectedItem), "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerAppIPSecondary", textbox_logger_app_ip_secondary.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerAppPortSecondary", textbox_logger_app_port_secondary.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("LoggerAppAPIPort", textbox_logger_app_api_port.Text, "QSO_LOGGING");


            if (checkbox_logger_callsign_lookup.Checked)
            {
                varac_ini_file_var.Write("LoggerAppCallsignLookup", "ON", "QSO_LOGGING");
            }
            else
            {
                varac_ini_file_var.Write("LoggerAppCallsignLookup", "OFF", "QSO_LOGGING");
            }

            if (checkbox_pskreporter_upload.Checked)
            {
                varac_ini_file_var.Write("PSKReporterUpload", "ON", "QSO_LOGGING");
            }
            else
            {
                varac_ini_file_var.Write("PSKReporterUpload", "OFF", "QSO_LOGGING");
            }

            if (checkbox_pskreporter_self_report.Checked)
            {
                varac_ini_file_var.Write("PSKReporterSelfReport", "ON", "QSO_LOGGING");
            }
            else
            {
                varac_ini_file_var.Write("PSKReporterSelfReport", "OFF", "QSO_LOGGING");
            }

            varac_ini_file_var.Write("PSKReporterCustomLink", textbox_pskreport_custom_link.Text, "QSO_LOGGING");

            if (checkbox_load_history_upon_connection.Checked)
            {
                varac_ini_file_var.Write("LoadHistoryUponConnection", "ON", "QSO_LOGGING");
            }
            else
            {
                varac_ini_file_var.Write("LoadHistoryUponConnection", "OFF", "QSO_LOGGING");
            }

            // Free text saved as typed; it is not checked anywhere in this method.
            varac_ini_file_var.Write("DefaultLogComment", textbox_default_adif_log_comment.Text, "QSO_LOGGING");

            //DXCluster
            if (checkbox_dxcluster_enabled.Checked)
            {
                varac_ini_file_var.Write("DxClusterEnabled", "ON", "QSO_LOGGING");
            }
            else
            {
                varac_ini_file_var.Write("DxClusterEnabled", "OFF", "QSO_LOGGING");
            }
            // Host, port, username and password are written even when the cluster is disabled, so
            // they stay in the file for later use.
            varac_ini_file_var.Write("DxClusterHost", textbox_dxcluster_host.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("DxClusterPort", textbox_dxcluster_port.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("DxClusterUsername", textbox_dxcluster_username.Text, "QSO_LOGGING");
            varac_ini_file_var.Write("DxClusterPassword", textbox_dxcluster_password.Text, "QSO_LOGGING");

            varac_ini_file_var.Write("AdifSubMode", Convert.ToString(combobox_adif_log_submode.SelectedItem), "QSO_LOGGING");





            // beacon_required_restart is a class field, separate from the local requires_restart.
            // Here it is only ever set to true, never cleared. The old BeaconType is read before
            // it is replaced, so that the difference can be seen.
            if (varac_ini_file_var.Read("BeaconType", "BEACON") != Convert.ToString(combobox_beacon_type.SelectedItem))
            {
                beacon_required_restart = true;
            }
            // Written after the comparison above. Reversing the two steps would make the
            // comparison always see the new value and never set the flag.
            varac_ini_file_var.Write("BeaconType", Convert.ToString(combobox_beacon_type.SelectedItem), "BEACON");
            varac_ini_file_var.Write("BeaconIntervalMinutes", Convert.ToString(combobox_beacon_interval.SelectedItem), "BEACON");


            // DigipeatVia is written to the QSO section, even though the keys around it go to
            // BEACON.
            varac_ini_file_var.Write("DigipeatVia", textbox_digipeat_via.Text, "QSO");
            if (checkbox_load_last_heard_history.Checked)
            {
                varac_ini_file_var.Write("LoadLastHeardHistory", "ON", "BEACON");
            }
            else
            {
                varac_ini_file_var.Write("LoadLastHeardHistory", "OFF", "BEACON");
            }
            if (checkbox_lastheard_time_diff_view.Checked)
            {
                varac_ini_file_var.Write("LastHeardTimeDiffView", "ON", "BEACON");
            }
            else
            {
                varac_ini_file_var.Write("LastHeardTimeDiffView", "OFF", "BEACON");
            }
            if (checkbox_lastheard_show_last_known_locator.Checked)
            {
                varac_ini_file_var.Write("ShowLastKnownLocator", "ON", "BEACON");
            }
            else
            {
                varac_ini_file_var.Write("ShowLastKnownLocator", "OFF", "BEACON");
            }
            if (checkbox_lastheard_start_beacon_upon_startup.Checked)
            {
                varac_ini_file_var.Write("StartBeaconUponStartup", "ON", "BEACON");
            }
            else
            {
                varac_ini_file_var.Write("StartBeaconUponStartup", "OFF", "BEACON");
            }

            if (checkbox_stop_beacon_upon_band_skip.Checked)
            {
                varac_ini_file_var.Write("StopBeaconUponBandSkip", "ON", "BEACON");
            }
            else
            {
                varac_ini_file_var.Write("StopBeaconUponBandSkip", "OFF", "BEACON");
            }

            if (checkbox_map_open_on_startup.Checked)
            {
                varac_ini_file_var.Write("MapOpenOnStartup", "ON", "OTHER");
            }
            else
            {
                varac_ini_file_var.Write("MapOpenOnStartup", "OFF", "OTHER");
            }

            // Combobox settings such as this interval are stored as the selected item's text.
            // Nothing here checks that the text is a number.
            varac_ini_file_var.Write("MycallBroadcastIntervalMinutes", Convert.ToString(combobox_mycall_broadcast_interval_minutes.SelectedItem), "QSO");

            if (checkbox_exchange_callid_snr_after_qsy_from_cf.Checked)
            {
                varac_ini_file_var.Write("ExchangeCallSnrAfterQSY", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("ExchangeCallSnrAfterQSY", "OFF", "QSO");
            }

            if (checkbox_auto_away.Checked)
            {
                varac_ini_file_var.Write("AutoAway", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AutoAway", "OFF", "QSO");
            }

            varac_ini_file_var.Write("AutoAwayMinutes", Convert.ToString(combobox_auto_away_minutes.SelectedItem), "QSO");

            if (checkbox_load_broadcast_history.Checked)
            {
                varac_ini_file_var.Write("LoadBroadcastsHistory", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("LoadBroadcastsHistory", "OFF", "QSO");
            }

            if (checkbox_load_datastream_history.Checked)
            {
                varac_ini_file_var.Write("LoadDatastreamHistory", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("LoadDatastreamHistory", "OFF", "QSO");
            }

            if (checkbox_auto_accept_verbose_snr.Checked)
            {
                varac_ini_file_var.Write("AutoAcceptVerboseSNR", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AutoAcceptVerboseSNR", "OFF", "QSO");
            }

            if (checkbox_load_chat_history_upon_connection.Checked)
            {
                varac_ini_file_var.Write("LoadChatHistoryUponConnection", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("LoadChatHistoryUponConnection", "OFF", "QSO");
            }

            if (checkbox_suppress_is_typing_in_low_snr.Checked)
            {
                varac_ini_file_var.Write("SuppressIsTypingInLowSNR", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("SuppressIsTypingInLowSNR", "OFF", "QSO");
            }

            // Wait time and distance unit come straight from the combobox selections, with no
            // conversion beyond ToString.
            varac_ini_file_var.Write("CqSlotWaitTimeSeconds", Convert.ToString(combobox_cq_slot_wait_wait_seconds.SelectedItem), "QSO");
            varac_ini_file_var.Write("LocatorsDistanceUnit", Convert.ToString(combobox_loc_distance_unit.SelectedItem), "QSO");

            if (checkbox_skip_cq_slot_selector.Checked)
            {
                varac_ini_file_var.Write("SkipCqSlotSelector", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("SkipCqSlotSelector", "OFF", "QSO");
            }

            // The slot size text is saved as typed after the int-parse check above.
            varac_ini_file_var.Write("SlotStepHz", textbox_slot_size_hz.Text, "QSO");

            if (checkbox_allow_last_heard_peeking.Checked)
            {
                varac_ini_file_var.Write("AllowLastHeardPeeking", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowLastHeardPeeking", "OFF", "QSO");
            }
            if (checkbox_multi_band_last_heard_peeking.Checked)
            {
                varac_ini_file_var.Write("MultiBandLastHeardPeeking", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("MultiBandLastHeardPeeking", "OFF", "QSO");
            }

            // The idle disconnect time and the dropdown mode are stored as the selected item text.
            varac_ini_file_var.Write("IdleTimeDisconnectMinutes", Convert.ToString(combobox_idle_time_disconnect_minutes.SelectedItem), "QSO");
            varac_ini_file_var.Write("CallsignsDropdownMode", Convert.ToString(combobox_callsigns_dropdown.SelectedItem), "QSO");
            // Both callsign lists are upper-cased before saving, for example "abc, def" becomes
            // "ABC, DEF". This matches the form in which the lists are saved, whatever the user
            // typed.
            varac_ini_file_var.Write("CallsignsDropdownCustomList", textbox_callsigns_dropdown_custom_list.Text.ToUpper(), "QSO");
            varac_ini_file_var.Write("CallsignsBlockList", textbox_callsigns_block_list.Text.ToUpper(), "QSO");
            if (checkbox_allow_non_hams_callsigns.Checked)
            {
                varac_ini_file_var.Write("AllowNonHamRadioCallsigns", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowNonHamRadioCallsigns", "OFF", "QSO");
            }

            if (checkbox_consider_all_freq_list_as_cf.Checked)
            {
                varac_ini_file_var.Write("ConsiderAllFreqListAsCF", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("ConsiderAllFreqListAsCF", "OFF", "QSO");
            }

            if (checkbox_disable_leave_vmail_popup_alert.Checked)
            {
                varac_ini_file_var.Write("DisableLeaveVmailPopupAlert", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("DisableLeaveVmailPopupAlert", "OFF", "QSO");
            }

            if (checkbox_show_cq_popup_alert.Checked)
            {
                varac_ini_file_var.Write("CQShowPopupAlert", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("CQShowPopupAlert", "OFF", "QSO");
            }

            if (checkbox_show_my_cqs_and_beacons.Checked)
            {
                varac_ini_file_var.Write("ShowMyCQsAndBeacons", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("ShowMyCQsAndBeacons", "OFF", "QSO");
            }



            // Each radio button writes the same key on its own. If none is checked,
            // RigPTTControlType keeps its old value. If several were checked, the last write in
            // this sequence wins. The "none" button stores "VOX".
            if (radiobutton_ptt_cat.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "CAT", "RIG_CONTROL");
            }
            if (radiobutton_ptt_omnirig.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "OMNIRIG", "RIG_CONTROL");
            }
            if (radiobutton_ptt_flrig.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "FLRIG", "RIG_CONTROL");
            }
            if (radiobutton_ptt_hamlib.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL");
            }
            if (radiobutton_ptt_pactor.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "PACTOR", "RIG_CONTROL");
            }
            if (radiobutton_ptt_none.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "VOX", "RIG_CONTROL");
            }
            if (radiobutton_ptt_dtr_rts.Checked)
            {
                varac_ini_file_var.Write("RigPTTControlType", "DTR_RTS", "RIG_CONTROL");
            }
            // Same pattern for frequency control: one if per button, all writing
            // RigFreqControlType. The "none" button stores "NONE" here, not "VOX".
            if (radiobutton_freq_ctl_omnirig.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "OMNIRIG", "RIG_CONTROL");
            }
            if (radiobutton_freq_ctl_flrig.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "FLRIG", "RIG_CONTROL");
            }
            if (radiobutton_freq_ctl_hamlib.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL");
            }
            if (radiobutton_freq_ctl_pactor.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "PACTOR", "RIG_CONTROL");
            }
            if (radiobutton_freq_ctl_none.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "NONE", "RIG_CONTROL");
            }
            if (radiobutton_freq_ctl_cat.Checked)
            {
                varac_ini_file_var.Write("RigFreqControlType", "CAT", "RIG_CONTROL");
            }
            // The CAT control method goes to RIG_COM_CONFIGS. Which value is written follows the
            // same radio button that decided above whether the CAT TCP port had to be numeric.
            if (radiobutton_cat_comport.Checked)
            {
                varac_ini_file_var.Write("ControlMethod", "COMPORT", "RIG_COM_CONFIGS");
            }
            if (radiobutton_cat_tcp.Checked)
            {
                varac_ini_file_var.Write("ControlMethod", "TCP", "RIG_COM_CONFIGS");
            }


            // A restart is requested only on a real flip: stored "ON" with the box now unchecked.
            if (varac_ini_file_var.Read("AllowIncomingPings", "QSO") == "ON" && checkbox_allow_incoming_pings.Checked == false) { requires_restart = true; }
            // Or stored "OFF" with the box now checked. A stored value other than exactly "ON" or
            // "OFF", such as an empty one, matches neither line, so no restart is requested on
            // this basis.
            if (varac_ini_file_var.Read("AllowIncomingPings", "QSO") == "OFF" && checkbox_allow_incoming_pings.Checked == true) { requires_restart = true; }
            if (checkbox_allow_incoming_pings.Checked)
            {
                varac_ini_file_var.Write("AllowIncomingPings", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowIncomingPings", "OFF", "QSO");
            }

            if (checkbox_allow_info_request.Checked)
            {
                varac_ini_file_var.Write("AllowInfoRequest", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowInfoRequest", "OFF", "QSO");
            }

            if (checkbox_allow_auto_qsy.Checked)
            {
                varac_ini_file_var.Write("AllowAutoQSY", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowAutoQSY", "OFF", "QSO");
            }

            if (checkbox_allow_auto_qsy_band_skip.Checked)
            {
                varac_ini_file_var.Write("AllowAutoQSYBandSkip", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("AllowAutoQSYBandSkip", "OFF", "QSO");
            }

            if (checkbox_send_qsy_freq_offset.Checked)
            {
                varac_ini_file_var.Write("SendQSYFreqOffset", "ON", "QSO");
            }
            else
            {
                varac_ini_file_var.Write("SendQSYFreqOffset", "OFF", "QSO");
            }


            if (checkbox_read_freq.Checked)
            {
                varac_ini_file_var.Write("RigCatFreqRead", "ON", "RIG_CONTROL");
            }
            else
            {
                varac_ini_file_var.Write("RigCatFreqRead", "OFF", "RIG_CONTROL");
            }

            if (checkbox_set_to_last_freq_upon_startup.Checked)
            {
                varac_ini_file_var.Write("LastFrequencyLoadUponStartup", "ON", "RIG_CONTROL");
            }
            else
            {
                varac_ini_file_var.Write("LastFrequencyLoadUponStartup", "OFF", "RIG_CONTROL");
            }

            varac_ini_file_var.Write("RigCatFreqReadIntervalSeconds", Convert.ToString(combobox_read_freq_interval_sec.SelectedItem), "RIG_CONTROL");
            // The offset text is saved as typed. Convert.ToString of a string returns it
            // unchanged. The text was checked above to parse as a long.
            varac_ini_file_var.Write("FrequencyOffsetHZ", Convert.ToString(textbox_frequency_offset_hz.Text), "RIG_CONTROL");
            varac_ini_file_var.Write("ActiveAntennaTunerFreqChange", Convert.ToString(combobox_antenna_tuner.SelectedItem), "RIG_CONTROL");
            if (checkbox_antenna_selector_band_change_enabled.Checked)
            {
                varac_ini_file_var.Write("ActiveAntennaSelectorBandChange", "ON", "RIG_CONTROL");
            }
            else
            {
                varac_ini_file_var.Write("ActiveAntennaSelectorBandChange", "OFF", "RIG_CONTROL");
            }

            //VMAIL
            if (checkbox_send_relay_notifications.Checked)
            {
                varac_ini_file_var.Write("SendRelayNotifications", "ON", "VMAIL");
            }
            else
            {
                varac_ini_file_var.Write("SendRelayNotifications", "OFF", "VMAIL");
            }

            if (checkbox_allow_parking.Checked)
            {
                varac_ini_file_var.Write("AllowParking", "ON", "VMAIL");
            }
            else
            {
                varac_ini_file_var.Write("AllowParking", "OFF", "VMAIL");
            }

            // Written whether or not feature_vmail is on. When it is off, this may be blank or an
            // unchecked folder.
            varac_ini_file_var.Write("AttachmentsDirectory", textbox_vmail_attachments_dir.Text, "VMAIL");

            if (checkbox_allow_path_finder.Checked)
            {
                varac_ini_file_var.Write("AllowPathFinder", "ON", "VMAIL");
            }
            else
            {
                varac_ini_file_var.Write("AllowPathFinder", "OFF", "VMAIL");
            }

            if (checkbox_show_my_path_finders_only.Checked)
            {
                varac_ini_file_var.Write("ShowMyPathFindersOnly", "ON", "VMAIL");
            }
            else
            {
                varac_ini_file_var.Write("ShowMyPathFindersOnly", "OFF", "VMAIL");
            }

            // GPS
            if (checkbox_gps_enabled.Checked)
            {
                varac_ini_file_var.Write("GPSEnabled", "ON", "GPS");
            }
            else
            {
                varac_ini_file_var.Write("GPSEnabled", "OFF", "GPS");
            }

            if (checkbox_remember_last_gps_position.Checked)
            {
                varac_ini_file_var.Write("RememberLastPosition", "ON", "GPS");
            }
            else
            {
                varac_ini_file_var.Write("RememberLastPosition", "OFF", "GPS");
            }

            if (checkbox_reconnect_gps_indefinitely.Checked)
            {
                varac_ini_file_var.Write("ReconnectGPSIndefinitely", "ON", "GPS");
            }
            else
            {
                varac_ini_file_var.Write("ReconnectGPSIndefinitely", "OFF", "GPS");
            }

            if (checkbox_gps_show_live_coordinates.Checked)
            {
                varac_ini_file_var.Write("ShowLiveCoordinates", "ON", "GPS");
            }
            else
            {
                varac_ini_file_var.Write("ShowLiveCoordinates", "OFF", "GPS");
            }

            if (checkbox_gps_write_data_to_file.Checked)
            {
                varac_ini_file_var.Write("WriteGPSDataToFile", "ON", "GPS");

            }
            else
            {
                varac_ini_file_var.Write("WriteGPSDataToFile", "OFF", "GPS");
            }

            // Both branches store the box content: non-empty text as typed, blank as an empty
            // string.
            if (textbox_gps_write_data_to_file_name.Text != "")
            {
                varac_ini_file_var.Write("WriteGPSDataToFileName", textbox_gps_write_data_to_file_name.Text, "GPS");
            }
            else
            {
                varac_ini_file_var.Write("WriteGPSDataToFileName", "", "GPS");
            }

            if (checkbox_gps_manual_gps_data.Checked)
            {
                varac_ini_file_var.Write("ManualGPSDataEnabled", "ON", "GPS");

            }
            else
            {
                varac_ini_file_var.Write("ManualGPSDataEnabled", "OFF", "GPS");
            }

            // Manual position text is stored as typed. No format check is done on it before
            // saving.
            if (textbox_gps_manual_gps_data.Text != "")
            {
                varac_ini_file_var.Write("ManualGPSData", textbox_gps_manual_gps_data.Text, "GPS");
            }
            else
            {
                varac_ini_file_var.Write("ManualGPSData", "", "GPS");
            }

            //GPS SERIAL PORT CONFIGS
            varac_ini_file_var.Write("ComPort", Convert.ToString(Combobox_gps_port_name.SelectedValue), "GPS");
            // The GPS serial settings mirror the rig COM keys, in the GPS section. The port name
            // on the line above uses SelectedValue, while these use SelectedItem.
            varac_ini_file_var.Write("BaudRate", Convert.ToString(Combobox_gps_port_baudrate.SelectedItem), "GPS");
            varac_ini_file_var.Write("DataBits", Convert.ToString(Combobox_gps_port_data_bits.SelectedItem), "GPS");
            varac_ini_file_var.Write("StopBits", Convert.ToString(Combobox_gps_port_stop_bits.SelectedItem), "GPS");
            varac_ini_file_var.Write("Parity", Convert.ToString(Combobox_gps_port_parity.SelectedItem), "GPS");

            //HAMPLAY

            if (checkbox_hamplay_enabled.Checked)
            {
                varac_ini_file_var.Write("HamPlayEnabled", "ON", "HAMPLAY");
            }
            else
            {
                varac_ini_file_var.Write("HamPlayEnabled", "OFF", "HAMPLAY");
            }

            if (checkbox_hamplay_suppress_move_packets_from_datastream.Checked)
            {
                varac_ini_file_var.Write("HamPlaySuppressMovePacketsFromDatastream", "ON", "HAMPLAY");
            }
            else
            {
                varac_ini_file_var.Write("HamPlaySuppressMovePacketsFromDatastream", "OFF", "HAMPLAY");
            }

            //EMCOMM
            if (checkbox_emcomm_disable_snr_sending.Checked)
            {
                varac_ini_file_var.Write("DisableSNRSending", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("DisableSNRSending", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_allow_last_connections_peeking.Checked)
            {
                varac_ini_file_var.Write("AllowLastConnectionsPeeking", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("AllowLastConnectionsPeeking", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_disable_call_id_sending.Checked)
            {
                varac_ini_file_var.Write("DisableCallIDSending", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("DisableCallIDSending", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_automatic_incoming_file_approval.Checked)
            {
                varac_ini_file_var.Write("AutomaticIncomingFileApproval", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("AutomaticIncomingFileApproval", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_disable_cf_qsy_selector.Checked)
            {
                varac_ini_file_var.Write("DisableCallingFrequencyQSYSelector", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("DisableCallingFrequencyQSYSelector", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_auto_reply_to_check_in_request.Checked)
            {
                varac_ini_file_var.Write("AutoReplyCheckinRequest", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("AutoReplyCheckinRequest", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_qsy_notify_via_broadcast.Checked)
            {
                varac_ini_file_var.Write("QSYNotifyViaBroadcast", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("QSYNotifyViaBroadcast", "OFF", "EMCOMM");
            }

            if (checkbox_emcomm_vmail_urgent_by_default.Checked)
            {
                varac_ini_file_var.Write("VMailUrgentByDefault", "ON", "EMCOMM");
            }
            else
            {
                varac_ini_file_var.Write("VMailUrgentByDefault", "OFF", "EMCOMM");
            }

            //EMAIL GW
            if (checkbox_email_enable_email_gateway.Checked)
            {
                varac_ini_file_var.Write("EnableEmailGateway", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("EnableEmailGateway", "OFF", "EMAIL_GATEWAY");
            }

            // The sender address is stored as typed; nothing above checks its format.
            varac_ini_file_var.Write("FromSMTPEmailAddress", email_gateway_address.Text, "EMAIL_GATEWAY");

            if (checkbox_email_limit_access_to_callsigns.Checked)
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "OFF", "EMAIL_GATEWAY");
            }

            if (checkbox_email_gateway_auto_relay.Checked)
            {
                varac_ini_file_var.Write("AutoRelay", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("AutoRelay", "OFF", "EMAIL_GATEWAY");
            }

            // Same flip test as the incoming-pings setting, but a change here sets
            // beacon_required_restart rather than requires_restart. A stored value other than "ON"
            // or "OFF" sets neither.
            if ((varac_ini_file_var.Read("Announce", "EMAIL_GATEWAY") == "ON" && checkbox_email_gateway_announce_via_beacons.Checked == false) || (varac_ini_file_var.Read("Announce", "EMAIL_GATEWAY") == "OFF" && checkbox_email_gateway_announce_via_beacons.Checked == true))
            {
                beacon_required_restart = true;
            }

            if (checkbox_email_gateway_announce_via_beacons.Checked)
            {
                varac_ini_file_var.Write("Announce", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("Announce", "OFF", "EMAIL_GATEWAY");
            }

            varac_ini_file_var.Write("LimitAccessToCallsignsList", textbox_email_limit_access_to_callsigns_list.Text, "EMAIL_GATEWAY");
            varac_ini_file_var.Write("DefaultReplyTo", Convert.ToString(combobox_email_gateway_default_reply_to.SelectedItem), "EMAIL_GATEWAY");
            varac_ini_file_var.Write("SMTPServer", textbox_email_smtp_server.Text, "EMAIL_GATEWAY");
            // The SMTP port text is not validated anywhere in this method, so non-numeric text is
            // saved as typed.
            varac_ini_file_var.Write("SMTPPort", Convert.ToString(textbox_smtp_port.Text), "EMAIL_GATEWAY");
            varac_ini_file_var.Write("SMTPTimeoutSeconds", Convert.ToString(combobox_smtp_timeout_seconds.SelectedItem), "EMAIL_GATEWAY");

            varac_ini_file_var.Write("SMTPUsername", textbox_smtp_username.Text, "EMAIL_GATEWAY");

            // The password text itself is not written. Only the value returned by hash for it is
            // stored, under a key ending in Encrypted.
            varac_ini_file_var.Write("SMTPPasswordEncrypted", hash(textbox_smtp_password.Text), "EMAIL_GATEWAY");


            if (checkbox_enable_tls.Checked)
            {
                varac_ini_file_var.Write("EnableTLS", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("EnableTLS", "OFF", "EMAIL_GATEWAY");
            }

            varac_ini_file_var.Write("SMTPRetriesLimit", Convert.ToString(combobox_smtp_retries_limit.SelectedItem), "EMAIL_GATEWAY");

            if (checkbox_email_gateway_enable_incoming_emails.Checked)
            {
                varac_ini_file_var.Write("IMAPEnableIncomingEmails", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("IMAPEnableIncomingEmails", "OFF", "EMAIL_GATEWAY");
            }

            varac_ini_file_var.Write("IMAPServer", textbox_email_imap_server.Text, "EMAIL_GATEWAY");
            // The IMAP port is also saved without a numeric check.
            varac_ini_file_var.Write("IMAPPort", Convert.ToString(textbox_imap_port.Text), "EMAIL_GATEWAY");
            varac_ini_file_var.Write("IMAPTimeoutSeconds", Convert.ToString(combobox_imap_timeout_seconds.SelectedItem), "EMAIL_GATEWAY");
            varac_ini_file_var.Write("IMAPUsername", textbox_imap_username.Text, "EMAIL_GATEWAY");
            // Same treatment as the SMTP password: hash of the textbox text is stored, not the
            // text.
            varac_ini_file_var.Write("IMAPPasswordEncrypted", hash(textbox_imap_password.Text), "EMAIL_GATEWAY");

            if (checkbox_enable_ssl.Checked)
            {
                varac_ini_file_var.Write("IMAPEnableSSL", "ON", "EMAIL_GATEWAY");
            }
            else
            {
                varac_ini_file_var.Write("IMAPEnableSSL", "OFF", "EMAIL_GATEWAY");
            }
            varac_ini_file_var.Write("IMAPPollingInterval", Convert.ToString(combobox_imap_polling_interval.SelectedItem), "EMAIL_GATEWAY");

            //AI
            if (checkbox_ai_enable_gateway.Checked)
            {
                varac_ini_file_var.Write("EnableAI", "ON", "AI");
            }
            else
            {
                varac_ini_file_var.Write("EnableAI", "OFF", "AI");
            }

            // The API key box goes through hash before saving, like the mail passwords.
            varac_ini_file_var.Write("APIKeyEncrypted", hash(textbox_ai_api_key.Text), "AI");
            varac_ini_file_var.Write("ModelName", textbox_ai_model_name.Text, "AI");
            varac_ini_file_var.Write("APITimeoutSeconds", Convert.ToString(combobox_ai_api_timeout_sec.SelectedItem), "AI");
            varac_ini_file_var.Write("LimitResponseCharacters", Convert.ToString(combobox_ai_response_size_limit_characters.SelectedItem), "AI");

            if (checkbox_ai_enable_chat_context.Checked)
            {
                varac_ini_file_var.Write("EnableChatContext", "ON", "AI");
            }
            else
            {
                varac_ini_file_var.Write("EnableChatContext", "OFF", "AI");
            }

            varac_ini_file_var.Write("LimitInteractionsPerQSO", Convert.ToString(combobox_ai_limit_interactions_per_qso.SelectedItem), "AI");

            if (checkbox_ai_limit_access_to_callsigns_list.Checked)
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "ON", "AI");
            }
            else
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "OFF", "AI");
            }

            varac_ini_file_var.Write("LimitAccessToCallsignsList", textbox_ai_limit_access_to_callsigns_list.Text, "AI");
            varac_ini_file_var.Write("CustomizationPrompt", textbox_ai_customize_prompt.Text, "AI");

            // The AI Announce key is compared before being overwritten. A change requests only a
            // beacon restart.
            if ((varac_ini_file_var.Read("Announce", "AI") == "ON" && checkbox_ai_gateway_announce_via_beacons.Checked == false) || (varac_ini_file_var.Read("Announce", "AI") == "OFF" && checkbox_ai_gateway_announce_via_beacons.Checked == true))
            {
                beacon_required_restart = true;
            }
            if (checkbox_ai_gateway_announce_via_beacons.Checked)
            {
                varac_ini_file_var.Write("Announce", "ON", "AI");
            }
            else
            {
                varac_ini_file_var.Write("Announce", "OFF", "AI");
            }

            varac_ini_file_var.Write("TranslateLanguage", Convert.ToString(combobox_ai_translate_language.SelectedItem), "AI");

            //BBS
            if (checkbox_bbs_enabled.Checked)
            {
                varac_ini_file_var.Write("EnableBBS", "ON", "BBS");
            }
            else
            {
                varac_ini_file_var.Write("EnableBBS", "OFF", "BBS");
            }
            // Saved in every case. The folder was only checked above when the BBS checkbox was
            // ticked.
            varac_ini_file_var.Write("BBSDirectory", textbox_bbs_directory.Text, "BBS");

            if (checkbox_bbs_limit_access_to_callsigns_list.Checked)
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "ON", "BBS");
            }
            else
            {
                varac_ini_file_var.Write("LimitAccessToCallsigns", "OFF", "BBS");
            }

            varac_ini_file_var.Write("LimitAccessToCallsignsList", textbox_bbs_limit_access_to_callsigns_list.Text, "BBS");

            // Third Announce key with the same flip-then-write order, this time in the BBS
            // section.
            if ((varac_ini_file_var.Read("Announce", "BBS") == "ON" && checkbox_bbs_announce_via_beacons.Checked == false) || (varac_ini_file_var.Read("Announce", "BBS") == "OFF" && checkbox_bbs_announce_via_beacons.Checked == true))
            {
                beacon_required_restart = true;
            }
            if (checkbox_bbs_announce_via_beacons.Checked)
            {
                varac_ini_file_var.Write("Announce", "ON", "BBS");
            }
            else
            {
                varac_ini_file_var.Write("Announce", "OFF", "BBS");
            }
            //ALE
            if (checkbox_ale_enabled.Checked)
            {
                varac_ini_file_var.Write("ALEEnabled", "ON", "ALE");
            }
            else
            {
                varac_ini_file_var.Write("ALEEnabled", "OFF", "ALE");
            }

            // The threshold is taken from combobox_mid_link_qsy_snr_threshold and stored as its
            // selected text.
            varac_ini_file_var.Write("ALESnrThreshold", Convert.ToString(combobox_mid_link_qsy_snr_threshold.SelectedItem), "ALE");

            if (checkbox_ale_skip_connect_approval.Checked)
            {
                varac_ini_file_var.Write("ALESkipConnectApproval", "ON", "ALE");
            }
            else
            {
                varac_ini_file_var.Write("ALESkipConnectApproval", "OFF", "ALE");
            }
            //DATA RETENTIONS
            if (checkbox_enable_automatic_backup.Checked)
            {
                varac_ini_file_var.Write("AutomaticBackup", "ON", "DATA_RETENTIONS");
            }
            else
            {
                varac_ini_file_var.Write("AutomaticBackup", "OFF", "DATA_RETENTIONS");
            }
            // The retention count and the backup folder are saved together. The folder already
            // passed the existence and write checks above.
            varac_ini_file_var.Write("BackupRetention", Convert.ToString(combobox_backup_retention_copies.SelectedItem), "DATA_RETENTIONS");
            varac_ini_file_var.Write("BackupDirectory", textbox_backup_directory.Text, "DATA_RETENTIONS");
            // The QSL folder was checked above; the image file and message text are not checked
            // and are stored as typed.
            varac_ini_file_var.Write("QSLCardDefaultSaveDir", textbox_qsl_card_directory.Text, "QSL_CARD");
            varac_ini_file_var.Write("QSLCardImageFile", textbox_qsl_card_image.Text, "QSL_CARD");
            varac_ini_file_var.Write("QSLCardDefaultMessage", textbox_qsl_card_default_message.Text, "QSL_CARD");
            varac_ini_file_var.Write("EmailPlatform", Convert.ToString(combobox_email_platform.SelectedItem), "QSL_CARD");


            //Cluster
            if (checkbox_cluster_enabled.Checked)
            {
                varac_ini_file_var.Write("ClusterEnabled", "ON", "VARAC_CLUSTER");
            }
            else
            {
                varac_ini_file_var.Write("ClusterEnabled", "OFF", "VARAC_CLUSTER");
            }

            if (checkbox_cluster_broadcast_bridge.Checked)
            {
                varac_ini_file_var.Write("BroadcastBridge", "ON", "VARAC_CLUSTER");
            }
            else
            {
                varac_ini_file_var.Write("BroadcastBridge", "OFF", "VARAC_CLUSTER");
            }

            if (checkbox_cluster_ptt_lock.Checked)
            {
                varac_ini_file_var.Write("PTTLock", "ON", "VARAC_CLUSTER");
            }
            else
            {
                varac_ini_file_var.Write("PTTLock", "OFF", "VARAC_CLUSTER");
            }

            if (checkbox_cluster_email_gateway_handler.Checked)
            {
                varac_ini_file_var.Write("ClusterEmailGatewaySenderNode", "ON", "VARAC_CLUSTER");
            }
            else
            {
                varac_ini_file_var.Write("ClusterEmailGatewaySenderNode", "OFF", "VARAC_CLUSTER");
            }

            varac_ini_file_var.Write("InstanceNumber", Convert.ToString(combobox_cluster_instance_number.SelectedItem), "VARAC_CLUSTER");
            // Only this text is trimmed before saving, for example "  Node1 " becomes "Node1".
            varac_ini_file_var.Write("InstanceName", textbox_cluster_instance_name.Text.Trim(), "VARAC_CLUSTER");
            varac_ini_file_var.Write("CountersRefreshRateSec", Convert.ToString(combobox_cluster_counters_refresh_rate_sec.SelectedItem), "VARAC_CLUSTER");
            varac_ini_file_var.Write("ClusterGPSMode", Convert.ToString(combobox_cluster_gps_mode.SelectedItem), "VARAC_CLUSTER");

            //OTHER
            varac_ini_file_var.Write("DBBusyTimeoutSeconds", System.Convert.ToString(combobox_cluster_db_busy_timeout_sec.SelectedItem), "OTHER");


            // The diploma code is written only when the box is non-empty. Clearing the box leaves
            // the stored code in place. Any non-empty entry requests a beacon restart, even one
            // equal to the stored code.
            if (textbox_diploma_code.Text != "")
            {
                varac_ini_file_var.Write("Diploma", textbox_diploma_code.Text, "KEYS");
                beacon_required_restart = true;
            }

            // Flip test on DiplomaAnnounce, read before the write below.
            if ((varac_ini_file_var.Read("DiplomaAnnounce", "KEYS") == "ON" && checkbox_announce_diploma.Checked == false) || (varac_ini_file_var.Read("DiplomaAnnounce", "KEYS") == "OFF" && checkbox_announce_diploma.Checked == true))
            {
                beacon_required_restart = true;
            }
            if (checkbox_announce_diploma.Checked)
            {
                varac_ini_file_var.Write("DiplomaAnnounce", "ON", "KEYS");
            }
            else
            {
                varac_ini_file_var.Write("DiplomaAnnounce", "OFF", "KEYS");
            }

            // License handling applies only when the class field software_id is 2. For any other
            // id this block is skipped and the stored license is untouched.
            if (software_id == 2)
            {
                if (textbox_license_code.Text != "")
                {
                    // The license is written only when the box has text. A restart is requested
                    // only when that text differs from what is stored, so re-saving the same code
                    // closes the dialog normally.
                    if (varac_ini_file_var.Read("License", "KEYS") != textbox_license_code.Text)
                    {   // Changed license, request restart
                        requires_restart = true;
                    }

                    varac_ini_file_var.Write("License", textbox_license_code.Text, "KEYS");
                }
            }





            if (checkbox_debug_mode.Checked)
            {
                varac_ini_file_var.Write("DebugMode", "ON", "DEBUG");
            }
            else
            {
                varac_ini_file_var.Write("DebugMode", "OFF", "DEBUG");
            }

            // Turning this mode on also forces SpellCheck OFF in APPEARANCE. Turning it off writes
            // nothing to SpellCheck, so the key keeps whatever value it had.
            if (checkbox_linux_compatible_mode.Checked)
            {
                varac_ini_file_var.Write("LinuxCompatibleMode", "ON", "OTHER");
                varac_ini_file_var.Write("SpellCheck", "OFF", "APPEARANCE");
            }
            else
            {
                varac_ini_file_var.Write("LinuxCompatibleMode", "OFF", "OTHER");
            }

            if (checkbox_check_for_updates.Checked)
            {
                varac_ini_file_var.Write("CheckForUpdates", "ON", "OTHER");
            }
            else
            {
                varac_ini_file_var.Write("CheckForUpdates", "OFF", "OTHER");
            }

            if (checkbox_show_tips.Checked)
            {
                varac_ini_file_var.Write("ShowTips", "ON", "OTHER");
            }
            else
            {
                varac_ini_file_var.Write("ShowTips", "OFF", "OTHER");
            }

            if (checkbox_api_enabled.Checked)
            {
                varac_ini_file_var.Write("Enabled", "ON", "API");
            }
            else
            {
                varac_ini_file_var.Write("Enabled", "OFF", "API");
            }

            // Past all the checks, so the parsed API port is valid here
            varac_ini_file_var.Write("Port", api_port_num.ToString(), "API");

            // The API token is stored as the hash of the box text, not as the text itself.
            varac_ini_file_var.Write("Token", hash(textbox_api_token.Text), "API");


            if (checkbox_api_lan_enabled.Checked)
            {
                varac_ini_file_var.Write("LanEnabled", "ON", "API");
            }
            else
            {
                varac_ini_file_var.Write("LanEnabled", "OFF", "API");
            }

            // Saved from the parsed number, so the text is normalized. For example " 09000" is
            // stored as "9000".
            varac_ini_file_var.Write("LanPort", lan_port_num.ToString(), "API");

            if (checkbox_ask_before_closing.Checked) {
                varac_ini_file_var.Write("AskBeforeClosing", "ON", "OTHER");
            } else {
                varac_ini_file_var.Write("AskBeforeClosing", "OFF", "OTHER");
            }
        
            // ------ Begin code allowing easy configuration of VARA-HF/FM ----------

            if (textbox_varahf_main_path.Text != "" && textbox_varahf_main_port.Text != "")
            {
                try
                {
                    // The modem's VARA.ini is taken to sit in the same folder as its executable:
                    // "C:\VARA\VARA.exe" leads to "C:\VARA\VARA.ini". This block depends only on
                    // the two text boxes, not on main_modem_type, so it also runs in PACTOR mode
                    // if they hold text.
                    DirectoryInfo dir_vara_ini_file = System.IO.Directory.GetParent(textbox_varahf_main_path.Text);
                    string get_full_vara_dir = dir_vara_ini_file.FullName.ToString();
                    string vara_ini_file = get_full_vara_dir + @"\VARA.ini";
                    IniFile vara_ini_file_var = new IniFile(vara_ini_file);

                    // All three values are read before any write, so each comparison sees the old
                    // file. For example, stored port "8300" against new "8400" requests a restart,
                    // as does any Enable KISS value other than "1".
                    if (vara_ini_file_var.Read("TCP Command Port", "Setup") != textbox_varahf_main_port.Text.ToString()) { requires_restart = true; }
                    if (vara_ini_file_var.Read("KISS Port", "Setup") != textbox_varahf_main_kiss_port.Text.ToString()) { requires_restart = true; }
                    if (vara_ini_file_var.Read("Enable KISS", "Setup") != "1") { requires_restart = true; }

                    // These writes happen after the app's own settings file is fully written. An
                    // exception here jumps to the empty catch, so the save still goes on to close
                    // the ports and finish.
                    vara_ini_file_var.Write("TCP Command Port", textbox_varahf_main_port.Text.ToString(), "Setup");
                    vara_ini_file_var.Write("KISS Port", textbox_varahf_main_kiss_port.Text.ToString(), "Setup");
                    vara_ini_file_var.Write("Enable KISS", "1", "Setup");
                }
                catch
                {

                }
            }

            if (textbox_varahf_monitor_path.Text != "" && textbox_varahf_monitor_port.Text != "")
            {
                try
                {
                    // The monitor modem's own VARA.ini, found next to the monitor executable in
                    // the same way as for the main modem.
                    DirectoryInfo dir_vara_ini_file = System.IO.Directory.GetParent(textbox_varahf_monitor_path.Text);
                    string get_full_vara_dir = dir_vara_ini_file.FullName.ToString();
                    string vara_ini_file = get_full_vara_dir + @"\VARA.ini";
                    IniFile vara_ini_file_var = new IniFile(vara_ini_file);

                    // A restart is requested when the monitor's command port differs from the box,
                    // or when Monitor Mode is not exactly "1". Both are read before the writes
                    // below.
                    if (vara_ini_file_var.Read("TCP Command Port", "Setup") != textbox_varahf_monitor_port.Text.ToString() || vara_ini_file_var.Read("Monitor Mode", "Monitor") != "1") { requires_restart = true; }
                    // The monitor file gets Monitor Mode set to "1" and its own command port. Its
                    // KISS settings are not touched. As with the main file, any exception is
                    // caught and ignored.
                    vara_ini_file_var.Write("Monitor Mode", "1", "Monitor");
                    vara_ini_file_var.Write("TCP Command Port", textbox_varahf_monitor_port.Text.ToString(), "Setup");
                }
                catch
                {

                }
            }

            // ------ End code allowing easy configuration of VARA-HF/FM ----------


            // First, close the port (in case it is open).

            try
            {
                // port and dtr_rts_port are class fields. Each is closed, then disposed. Both
                // pairs share one try, so if the first throws, the second port is not closed. Any
                // exception is swallowed, so the save continues either way.
                port.Close();
                port.Dispose();

                dtr_rts_port.Close();
                dtr_rts_port.Dispose();
            }
            catch
            {

            }


            // beacon_required_restart does not take part in this choice. Only the local flag
            // decides between restarting and closing.
            if (requires_restart)
            {
                // The header and body of the restart notice come from the class fields
                // messagebox_restart_required_header and messagebox_restart_required_details.
                string messagebox_diplay_header = messagebox_restart_required_header;
                string messagebox_diplay_details = messagebox_restart_required_details;


                // When the class field direction is "rtl", the message is shown right-aligned with
                // right-to-left reading; otherwise it is a plain box. The box is modal, so the
                // steps below wait until the user dismisses it.
                if (direction == "rtl") { MessageBox.Show(@messagebox_diplay_details, @messagebox_diplay_header, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); } else { MessageBox.Show(@messagebox_diplay_details, @messagebox_diplay_header); };
                // Both flags are set before Application.Restart, so they already hold when the
                // shutdown it starts begins.
                user_perform_application_restart = true;
                skip_backup_upon_exit = true;
                // The dialog is hidden and repainted first, so it does not stay on screen while
                // the application shuts down.
                this.Visible = false;
                this.Refresh();
                // Application.Restart shuts down the running application and starts a new
                // instance.
                Application.Restart();
            }
            else
            {
                // No restart is needed, so only the dialog closes. beacon_required_restart is a
                // field, so any value set above outlives this method.
                Close();
            }
        }
    }
}
