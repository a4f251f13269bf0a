/*
 * Switches a rig's push-to-talk on and off for a rig_link in one of three ways: a CAT command
 * string read from the INI section named by the link's rig_ptt, a text command sent to a rigctld
 * server, or raising the DTR or RTS line of a serial port. Each PTT method clears the link's log
 * first, and any exception is written to that log instead of being thrown. The DTR/RTS pair
 * depends on call order: the on method opens the link's port and the off method lowers the line,
 * then closes and disposes that port.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Keys the rig with the PTTOn command of the link's PTT rig section. The settings
        /// window's test button and the core both call this with their own link.
        /// </summary>
        public static void ptt_on_cat(VarAC.rig_link r)
        {
            try
            {
                string ptt_rig_selected = r.rig_ptt;
                IniFile config = new IniFile(VarAC.cat_commands_file_path);
                // The INI section is the link's rig_ptt value; its CmdType entry and the link's
                // cat_control_method tell cat_command how to send the PTTOn string.
                var PTTOn = config.Read("PTTOn", ptt_rig_selected);
                var PTTOff = config.Read("PTTOff", ptt_rig_selected);
                var type = config.Read("CmdType", ptt_rig_selected);

                r.clear_log();
                cat_command(PTTOn, type, r.cat_control_method, r);

            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }

        public static void ptt_on_hamlib_rigctld(VarAC.rig_link r)
        {
            try
            {
                r.clear_log();
                // In the rigctld text protocol, "T 1" sets PTT on and "T 0" releases it; the
                // trailing newline ends the command.
                hamlib_rigctld_command("T 1\n", r);
            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }

        public static void ptt_off_hamlib_rigctld(VarAC.rig_link r)
        {
            try
            {
                r.clear_log();
                hamlib_rigctld_command("T 0\n", r);
            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }

        public static byte[] str2hex(string hexString)
        {
            // Each pair of hex digits becomes one byte, so "0A1F" gives {0x0A, 0x1F}; an
            // odd-length string makes the last Substring throw, and a non-hex digit makes
            // Convert.ToByte throw.
            byte[] bytes = new byte[hexString.Length / 2];

            for (int i = 0; i < hexString.Length; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            }
            return bytes;
        }

        public static void ptt_off_cat(VarAC.rig_link r)
        {
            try
            {
                string ptt_rig_selected = r.rig_ptt;
                IniFile config = new IniFile(VarAC.cat_commands_file_path);
                var PTTOn = config.Read("PTTOn", ptt_rig_selected);
                var PTTOff = config.Read("PTTOff", ptt_rig_selected);
                var type = config.Read("CmdType", ptt_rig_selected);

                r.clear_log();
                cat_command(PTTOff, type, r.cat_control_method, r);
            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }

        public static void ptt_on_dtr_rts(VarAC.rig_link r)
        {
            SerialPort dtr_rts_port = r.dtr_rts_port;
            try
            {
                r.clear_log();
                dtr_rts_port.PortName = r.dtr_rts_port_name;
                string dtr_or_rts = r.dtr_rts_type;
                dtr_rts_port.WriteTimeout = 500;
                dtr_rts_port.Open();
                // The type is matched exactly, so any value other than "DTR" or "RTS" opens the
                // port without asserting either line.
                if (dtr_or_rts == "DTR")
                {
                    dtr_rts_port.DtrEnable = true;
                }
                if (dtr_or_rts == "RTS")
                {
                    dtr_rts_port.RtsEnable = true;
                }
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }

        public static void ptt_off_dtr_rts(VarAC.rig_link r)
        {
            SerialPort dtr_rts_port = r.dtr_rts_port;
            try
            {
                r.clear_log();
                string dtr_or_rts = r.dtr_rts_type;
                // The port name and Open come from ptt_on_dtr_rts; this method only drops
                // whichever line the type names.
                if (dtr_or_rts == "DTR")
                {
                    dtr_rts_port.DtrEnable = false;
                }
                if (dtr_or_rts == "RTS")
                {
                    dtr_rts_port.RtsEnable = false;
                }
                Thread.Sleep(100);
                // After the 100 ms pause the port is closed and disposed.
                dtr_rts_port.Close();
                dtr_rts_port.Dispose();
            }
            catch (Exception ex)
            {
                r.log(ex.Message + Environment.NewLine);
            }
        }
    }
}
