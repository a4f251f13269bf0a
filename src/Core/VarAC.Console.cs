using System;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The console (the map window in console mode) while it is shown on the screen; null
        /// when none is. The console sets and clears it itself as it shows, hides and closes.
        /// </summary>
        public static Form58 dashboard_map;

        /// <summary>
        /// Opens the console, the program's main screen: the map window at its saved place,
        /// with the stations heard in its saved time window and this station as "me". The
        /// core window itself stays hidden while dashboard_hidden is set. A console already
        /// open is brought forward instead.
        /// </summary>
        public void open_console()
        {
            try
            {
                if (dashboard_map != null && !dashboard_map.IsDisposed)
                {
                    dashboard_map.bring_to_front();
                    return;
                }
                IniFile ini = new IniFile(varac_ini_file);
                int x = screen_position_x;
                int y = screen_position_y;
                int saved;
                if (int.TryParse(ini.Read("MapPositionX", "OTHER"), out saved)) x = saved;
                if (int.TryParse(ini.Read("MapPositionY", "OTHER"), out saved)) y = saved;
                // The raster world pictures are blank placeholders, so a profile that never picked a
                // map opens on the drawn (vector) one.
                if (!ini.KeyExists("MapType", "OTHER")) ini.Write("MapType", "Vector dark", "OTHER");
                // The same default the console's time list has: one day.
                int minutes = 1440;
                if (int.TryParse(ini.Read("MapHours", "OTHER"), out saved) && saved > 0) minutes = saved;

                Form58 console = new Form58(x, y, map_get_stations_data(minutes), new map_me(myfullcallsign, mylocator));
                map_is_open = true;
                dashboard_map = console;
                console.Show();
                console.Activate();

                // The console stands in for the core window, which stays out of sight while
                // dashboard_hidden is set.
                if (dashboard_hidden && Visible) Hide();
            }
            catch (Exception ex)
            {
                write_log("Error: unable to open the console: " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Asks whether to close the program, over the window that asked, when the
        /// "ask before closing" setting (OTHER/AskBeforeClosing) is on. True means close:
        /// the answer was yes, or the setting is off.
        /// </summary>
        public bool confirm_close_program(Form58 caller)
        {
            IniFile ini = new IniFile(varac_ini_file);
            if (ini.Read("AskBeforeClosing", "OTHER") != "ON") return true;

            string header = "Close " + software_name + "?";
            string details = "Do you want to close " + software_name + "?";
            if (ui_language_from_file)
            {
                try
                {
                    string text = get_localization_text(null, "messagebox_close_program_header");
                    if (!string.IsNullOrEmpty(text)) header = text.Replace("{{software_name}}", software_name);
                    text = get_localization_text(null, "messagebox_close_program_details");
                    if (!string.IsNullOrEmpty(text)) details = text.Replace("{{software_name}}", software_name);
                }
                catch (Exception ex)
                {
                    write_log("Error: unable to read the closing question's wording: " + ex.Message);
                }
            }
            DialogResult answer;
            if (direction == "rtl")
            {
                answer = MessageBox.Show(caller, details, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                answer = MessageBox.Show(caller, details, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            return answer == DialogResult.Yes;
        }
    }
}
