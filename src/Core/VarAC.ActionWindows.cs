/*
 * Runs the console commands that open a window, each placed at an offset from the x,y the console
 * sent. map_action calls it only after its own switch, and a false return there means the command
 * is logged as not handled.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The console commands that open a window at x,y; false for a command that isn't one.
        /// </summary>
        bool map_action_window(string name, int x, int y, string[] parts)
        {
            switch (name)
            {
                case "Relay":
                    relay_form_is_open = true;
                    // The open flag is set before open_window, so it is already true while the
                    // form is built.
                    open_window("Form20", () => new Form20(x - 350, y - 200));
                    return true;
                case "Settings":
                    // The settings window takes a fourth '|' field when the console sent one, and
                    // "" otherwise.
                    open_settings(x, y, parts.Length > 3 ? parts[3] : "");
                    return true;
                case "LinkLogList":
                    open_window("QSOLogList", () => make_qso_log_list(x, y));
                    return true;
                case "FrequencyScheduler":
                    open_window("Form10", () => new Form10(x - 265, y - 300));
                    return true;
                case "Play":
                    open_hamplay_center(x, y);
                    return true;
                case "Inbox":
                    open_mailbox(0, x, y);
                    return true;
                case "Outbox":
                    open_mailbox(2, x, y);
                    return true;
                case "Parking":
                    open_mailbox(3, x, y);
                    return true;
                case "Alerts":
                    // An Alerts command while Form28 is already open also asks that form to
                    // refresh.
                    if (find_open_form("Form28") != null) alerts_form_need_refresh = true;
                    alerts_form_is_open = true;
                    open_window("Form28", () => new Form28(x - 453, y - 225));
                    return true;
                case "Panel":
                    pactor_modem_panel_form_is_open = true;
                    open_window("Form57", () => new Form57(x - 400, y - 150));
                    return true;
            }
            return false;
        }
    }
}
