/*
 * Routes each command from the console and each app menu click to the code that carries it out.
 * map_action tries handlers in a fixed order: an ALE connect, then the link, services and rig
 * handlers, then its own switch, then the window commands. Each step returns as soon as one takes
 * the command, and anything left over is only logged. map_menu_click handles its own items and
 * hands every other name back to map_action. Some items build a '|'-separated command with the
 * screen center, so they act as if sent from the middle of the main screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Carries out a command the console sends ("Name", "Name|x|y[|more]" or "Name:arg"):
        /// link and modem commands go to the link, the others open their window at x,y or change
        /// the core's state.
        /// </summary>
        public void map_action(string action)
        {
            try
            {
                if (debug_mode) write_log("Console action: " + action);
                // Every action counts as user activity, including one that ends up not handled.
                last_user_activity_time = DateTime.UtcNow;
                // ALE gets the first look at a Connect. When ale_connect returns false (ALE not
                // running, or a link already busy), the same text falls through to
                // map_action_link.
                if (action.StartsWith("Connect:") && ale_connect(action.Substring("Connect:".Length))) return;
                if (map_action_link(action)) return;
                if (map_action_services(action)) return;
                if (map_action_rig(action)) return;
                string[] parts = action.Split('|');
                string name = parts[0];
                // x and y fall back to the main screen center when missing or not numbers. For
                // example, "SwitchProfile|Home" splits into two parts, and "Home" fails
                // int.TryParse, so x is the center X, y is the center Y, and arg is "Home".
                int x = parts.Length > 1 && int.TryParse(parts[1], out int px) ? px : main_screen_center().X;
                int y = parts.Length > 2 && int.TryParse(parts[2], out int py) ? py : main_screen_center().Y;
                // arg is the same second field that x tries to parse, so a command uses either a
                // position or an argument there.
                string arg = parts.Length > 1 ? parts[1] : "";
                switch (name)
                {
                    case "Exit":
                        exit_program();
                        return;
                    case "SwitchProfile":
                        if (!switch_profile(arg)) show_map_notice("WARNING", messagebox_cant_switch_profile_header, messagebox_cant_switch_profile_details);
                        return;
                    case "Profiles":
                        open_window("Form22", () => new Form22(x - 300, y - 200));
                        return;
                    case "OperationMode":
                        operation_mode = arg;
                        write_log("Operation mode: " + operation_mode);
                        return;
                    case "Mute":
                        mute_all_sounds = !mute_all_sounds;
                        return;
                    case "LogClear":
                        qso_log_clear();
                        return;
                    case "AutoLog":
                        qso_log_auto = arg == "ON";
                        return;
                    case "Schedule":
                        frequency_scheduler_toggle();
                        return;
                    case "SlotPos":
                        // The console's slot scale: stop 5 is the calling frequency the radio is a
                        // slot of, each stop one slot_step away.
                        if (int.TryParse(arg, out int stop) && slot_step > 0)
                        {
                            // Picks the first calling frequency that current_freq is a whole
                            // number of slots from, within 5 slots either way. With slot_step 500
                            // and current_freq = f - 1000, the difference -1000 has remainder 0,
                            // so f matches. FirstOrDefault gives 0 when none match, and then
                            // nothing moves.
                            long cf = gatehring_freqs.FirstOrDefault(f => Math.Abs(current_freq - f) <= 5L * slot_step && (current_freq - f) % slot_step == 0);
                            // Stop 5 maps to cf itself. Stop 8 with slot_step 500 moves the radio
                            // to cf + 1500, and stop 2 moves it to cf - 1500.
                            if (cf > 0) change_freq(cf + (stop - 5L) * slot_step, false, false);
                        }
                        return;
                    case "PathFinder":
                        open_window("Form31", () => new Form31(x - 250, y - 150, ""));
                        return;
                }
                if (map_action_window(name, x, y, parts)) return;
                // Reached only when no handler and no case took the command.
                write_log("Console action not handled: " + action);
            }
            catch (Exception ex)
            {
                // Every exception ends here with its stack trace, so a failing command never
                // propagates to the console.
                write_log("ERROR in console action " + action + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Closes the program: the console, then the core window, which ends the program.
        /// </summary>
        public void exit_program()
        {
            // The closing text is set before Close, so it is in place while the windows shut down.
            map_closing_text = closing_text_closing_software;
            write_log("Exit requested");
            Close();
            Application.Exit();
        }

        /// <summary>
        /// The app menu the console shows, as the core's menus are laid out.
        /// </summary>
        public List<map_menu_entry> map_menu_items()
        {
            // Builds an entry with a name and a label; its items list takes the sub-entries added
            // below.
            Func<string, string, map_menu_entry> item = (name, text) => new map_menu_entry { name = name, text = text };
            var settings = item("settings_tool_strip_menu_item", menu_text("settings", "Settings"));
            settings.items.Add(item("config_tool_strip_menu_item", menu_text("config", "Settings...")));
            settings.items.Add(item("my_info_tool_strip_menu_item", menu_text("my_info", "My information")));
            settings.items.Add(item("canned_messages_tool_strip_menu_item", menu_text("canned_messages", "Canned messages")));
            settings.items.Add(item("profiles_tool_strip_menu_item", menu_text("profiles", "Profiles")));
            settings.items.Add(item("frequency_scheduler_tool_strip_menu_item", menu_text("frequency_scheduler", "Frequency Scheduler / Scanner")));
            var tools = item("tools_tool_strip_menu_item", menu_text("tools", "Tools"));
            tools.items.Add(item("gestures_tool_strip_menu_item", menu_text("gestures", "Gestures catalog")));
            tools.items.Add(item("image_gallery_tool_strip_menu_item", menu_text("image_gallery", "Received files")));
            // A separator entry carries no name or text, only the flag.
            tools.items.Add(new map_menu_entry { separator = true });
            tools.items.Add(item("database_fixer_tool_strip_menu_item", menu_text("database_fixer", "Database fixer")));
            tools.items.Add(item("backup_tool_strip_menu_item", menu_text("backup", "Back up now")));
            var logs = item("logs_tool_strip_menu_item", menu_text("logs", "Logs"));
            logs.items.Add(item("open_log_folder_tool_strip_menu_item", menu_text("open_log_folder", "Open the program's folder")));
            var resources = item("resources_tool_strip_menu_item", menu_text("resources", "Help"));
            resources.items.Add(item("about_tool_strip_menu_item", menu_text("about", "About")));
            return new List<map_menu_entry> { settings, tools, logs, resources };
        }

        /// <summary>
        /// Menu labels are looked up under "main_menu_" + key, with the English text as the
        /// fallback.
        /// </summary>
        static string menu_text(string key, string english) => localized_text("main_menu_" + key, english);

        /// <summary>
        /// Runs an app menu item.
        /// </summary>
        public void map_menu_click(string name)
        {
            Point c = main_screen_center();
            switch (name)
            {
                // Runs the Settings command through map_action with the screen center as its
                // position. This gives it the same path, logging and error catch as a console
                // command.
                case "config_tool_strip_menu_item": map_action("Settings|" + c.X + "|" + c.Y); return;
                case "my_info_tool_strip_menu_item": open_my_info(); return;
                case "canned_messages_tool_strip_menu_item": open_window("Form7", () => new Form7(varac_ini_file)); return;
                case "profiles_tool_strip_menu_item": map_action("Profiles|" + c.X + "|" + c.Y); return;
                case "frequency_scheduler_tool_strip_menu_item": map_action("FrequencyScheduler|" + c.X + "|" + c.Y); return;
                case "gestures_tool_strip_menu_item":
                    gestures_form_is_open = true;
                    open_window("Form6", () => new Form6());
                    return;
                case "image_gallery_tool_strip_menu_item":
                    image_gallery_form_is_open = true;
                    open_window("Form42", () => new Form42(c.X - 400, c.Y - 300));
                    return;
                case "database_fixer_tool_strip_menu_item":
                    db_fixer_is_open = true;
                    open_window("Form46", () => new Form46(c.X - 350, c.Y - 250));
                    return;
                case "backup_tool_strip_menu_item":
                    backup(backup_dir);
                    // The notice is shown once backup returns, with the backup folder as its
                    // details.
                    show_map_notice("INFO", menu_text("backup", "Back up now"), backup_dir);
                    return;
                case "open_log_folder_tool_strip_menu_item": open_link(varac_run_dir); return;
                case "about_tool_strip_menu_item":
                    MessageBox.Show(software_name + " " + Application.ProductVersion + Environment.NewLine + "Keyboard chat between radio stations.", software_name);
                    return;
            }
            // Any name not matched above is tried as a console command.
            map_action(name);
        }
    }
}
