using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace VarAC
{
    public partial class Form4 : Form
    {
        private void ptt_on_cat()
        {
            try
            {
                string ptt_rig_selected = Convert.ToString(combobox_rig_ptt.SelectedItem);
                IniFile config = new IniFile(VarAC.cat_commands_file_path);
                var PTTOn = config.Read("PTTOn", ptt_rig_selected);
                var PTTOff = config.Read("PTTOff", ptt_rig_selected);
                var type = config.Read("CmdType", ptt_rig_selected);

                // Clearing first leaves only this attempt's messages in the log.
                richtextbox_test_log.Clear();
                cat_command(PTTOn, type, cat_control_method);

            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }

        private void ptt_on_hamlib_rigctld()
        {
            try
            {
                richtextbox_test_log.Clear();
                // The rigctld command "T 1" sets PTT on, and the newline ends it.
                hamlib_rigctld_command("T 1\n");
            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }

        private void ptt_off_hamlib_rigctld()
        {
            try
            {
                richtextbox_test_log.Clear();
                hamlib_rigctld_command("T 0\n");
            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Turns each pair of hex digits into one byte, e.g. "FE0A" gives {0xFE, 0x0A}. The input
        /// must have even length and only hex digits. An odd length makes the last Substring throw,
        /// a bad digit throws FormatException, and empty input gives an empty array.
        /// </summary>
        public static byte[] str2hex(string hexString)
        {
            byte[] bytes = new byte[hexString.Length / 2];

            for (int i = 0; i < hexString.Length; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            }
            return bytes;
        }

        private void ptt_off_cat()
        {
            try
            {
                string ptt_rig_selected = Convert.ToString(combobox_rig_ptt.SelectedItem);
                IniFile config = new IniFile(VarAC.cat_commands_file_path);
                var PTTOn = config.Read("PTTOn", ptt_rig_selected);
                var PTTOff = config.Read("PTTOff", ptt_rig_selected);
                var type = config.Read("CmdType", ptt_rig_selected);

                richtextbox_test_log.Clear();
                cat_command(PTTOff, type, cat_control_method);
            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }

        private void ptt_on_dtr_rts()
        {
            try
            {
                richtextbox_test_log.Clear();
                dtr_rts_port.PortName = combobox_dtr_rts_port_name.SelectedValue.ToString();
                string dtr_or_rts = Convert.ToString(combobox_dtr_rts_type.SelectedItem);
                dtr_rts_port.WriteTimeout = 500;
                // Open, and the PortName set above, throw while the port is still open, so each on
                // call must be followed by ptt_off_dtr_rts; the error shows in the test log.
                dtr_rts_port.Open();
                // Only the exact texts "DTR" and "RTS" raise a line; any other selection opens the
                // port without keying.
                if (dtr_or_rts == "DTR")
                {
                    dtr_rts_port.DtrEnable = true;
                }
                if (dtr_or_rts == "RTS")
                {
                    dtr_rts_port.RtsEnable = true;
                }
                // Blocks the UI thread for 100 ms.
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }

        private void ptt_off_dtr_rts()
        {
            try
            {
                richtextbox_test_log.Clear();
                string dtr_or_rts = Convert.ToString(combobox_dtr_rts_type.SelectedItem);
                if (dtr_or_rts == "DTR")
                {
                    dtr_rts_port.DtrEnable = false;
                }
                if (dtr_or_rts == "RTS")
                {
                    dtr_rts_port.RtsEnable = false;
                }
                Thread.Sleep(100);
                // The line is dropped before the port is closed.
                dtr_rts_port.Close();
                dtr_rts_port.Dispose();
            }
            catch (Exception ex)
            {
                richtextbox_test_log.AppendText(ex.Message + Environment.NewLine);
            }
        }
    }
}
