using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// The right-click menus of the station, chat and broadcast grids, chosen by the grid's
    /// Name. Every menu starts with its Clear item (the owner hooks what Clear does) and the
    /// chat and broadcast menus end with "Open the map" (left out where the grid sits in the
    /// map itself). Items act on the grid's current row.
    /// </summary>
    public static class DataGridViewMenuExtensions
    {
        public static void AddContextMenuDg(this DataGridView dg)
        {
            // A grid that already has a menu keeps it, so repeated calls never stack items.
            if (dg.ContextMenuStrip != null) return;
            ContextMenuStrip m = new ContextMenuStrip();
            m.ShowImageMargin = false;
            if (dg.Name == "datagridview_last_heard_beacons")
            {
                add_station_items(dg, m);
            }
            else if (dg.Name == "datagridview_data_stream_log")
            {
                add_chat_items(dg, m);
            }
            else if (dg.Name == "datagridview_broadcasts")
            {
                add_broadcast_items(dg, m);
            }
            else
            {
                // A grid of any other name has no menu.
                m.Dispose();
                return;
            }
            if (VarAC.direction == "rtl") m.RightToLeft = RightToLeft.Yes;
            dg.ContextMenuStrip = m;
        }

        /// <summary>The value of a cell of the current row, "" when there is none.</summary>
        private static string cell(DataGridView dg, int column)
        {
            try
            {
                if (dg.CurrentCell == null) return "";
                DataGridViewRow row = dg.Rows[dg.CurrentCell.RowIndex];
                if (column < 0 || column >= row.Cells.Count) return "";
                object v = row.Cells[column].Value;
                return v == null ? "" : v.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>The main window, if it is open.</summary>
        private static VarAC main_window()
        {
            return Application.OpenForms.OfType<VarAC>().FirstOrDefault();
        }

        /// <summary>Hands a command to the main window on its own thread.</summary>
        private static void send_action(string action)
        {
            VarAC main = main_window();
            if (main == null) return;
            try
            {
                main.BeginInvoke(new Action(() => main.map_action(action)));
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: unable to pass \"" + action + "\" on from a grid menu: " + ex.Message);
            }
        }

        /// <summary>Puts text on the clipboard; a busy clipboard is only logged.</summary>
        private static void copy(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            try
            {
                Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
                VarAC.write_log("Error: unable to copy to the clipboard: " + ex.Message);
            }
        }

        /// <summary>The clear item every menu starts with; its owner decides what it clears.</summary>
        private static void add_clear(ContextMenuStrip m)
        {
            m.Items.Add(new ToolStripMenuItem(Form58.map_text("dgmenu_clear", "Clear the list")));
        }

        /// <summary>The last item of the chat and broadcast menus: brings the map forward.</summary>
        private static void add_open_map(ContextMenuStrip m)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Form58.map_text("dgmenu_open_map", "Open the map"));
            item.Click += delegate
            {
                Form58 map = VarAC.dashboard_map;
                if (map != null && !map.IsDisposed) map.bring_to_front();
            };
            m.Items.Add(item);
        }

        // Station grid: band 0, time 1, age 2, callsign 3, locator 4, SNR 5, full time 6.
        private static void add_station_items(DataGridView dg, ContextMenuStrip m)
        {
            add_clear(m);
            ToolStripMenuItem connect = new ToolStripMenuItem(Form58.map_text("button_connect", "Connect"));
            connect.Click += delegate
            {
                Form58 owner = dg.FindForm() as Form58;
                if (owner != null)
                {
                    owner.connect_menu_station();
                    return;
                }
                string call = cell(dg, 3);
                if (call == "") return;
                if (VarAC.connected_to_station)
                {
                    MessageBox.Show(Form58.map_text("dgmenu_connected_details", "You are connected to a station now."),
                        Form58.map_text("dgmenu_connected_header", "Can't connect now"));
                    return;
                }
                VarAC.connecting_callsign = call;
            };
            m.Items.Add(connect);

            ToolStripMenuItem ping = new ToolStripMenuItem(Form58.map_text("button_ping", "Ping"));
            ping.Click += delegate
            {
                string call = cell(dg, 3);
                if (call != "") send_action("Ping:" + call);
            };
            m.Items.Add(ping);

            ToolStripMenuItem analyze = new ToolStripMenuItem(Form58.map_text("dgmenu_link_history", "Earlier links and signal"));
            analyze.Click += delegate
            {
                string call = cell(dg, 3);
                if (call == "") return;
                Form f = dg.FindForm();
                int x = f == null ? 0 : f.Left + f.Width / 2;
                int y = f == null ? 0 : f.Top + f.Height / 2;
                VarAC.open_path_analyze(call, cell(dg, 0), x, y);
            };
            analyze.Visible = VarAC.feature_link_performance_analyzer;
            m.Items.Add(analyze);

            ToolStripMenuItem copy_call = new ToolStripMenuItem(Form58.map_text("dgmenu_copy_callsign", "Copy the callsign"));
            copy_call.Click += delegate { copy(cell(dg, 3)); };
            m.Items.Add(copy_call);

            ToolStripMenuItem copy_loc = new ToolStripMenuItem(Form58.map_text("dgmenu_copy_locator", "Copy the locator"));
            copy_loc.Click += delegate { copy(cell(dg, 4)); };
            m.Items.Add(copy_loc);
        }

        // Chat grid: guid 0, time 1, callsign 2, message 3.
        private static void add_chat_items(DataGridView dg, ContextMenuStrip m)
        {
            add_clear(m);
            ToolStripMenuItem copy_msg = new ToolStripMenuItem(Form58.map_text("dgmenu_copy_message", "Copy the message"));
            copy_msg.Click += delegate { copy(cell(dg, 3)); };
            m.Items.Add(copy_msg);

            ToolStripMenuItem copy_all = new ToolStripMenuItem(Form58.map_text("dgmenu_copy_chat", "Copy the whole chat"));
            copy_all.Click += delegate
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataGridViewRow row in dg.Rows)
                {
                    if (row.IsNewRow || row.Cells.Count < 4) continue;
                    string who = Convert.ToString(row.Cells[2].Value);
                    sb.Append(Convert.ToString(row.Cells[1].Value));
                    if (who != "") sb.Append("  " + who);
                    sb.Append(": ");
                    sb.AppendLine(Convert.ToString(row.Cells[3].Value));
                }
                copy(sb.ToString());
            };
            m.Items.Add(copy_all);
            add_open_map(m);
        }

        // Broadcast grid: band 0, time 1, from 2, to 3, via 4, SNR 5, message 6, guid 7.
        private static void add_broadcast_items(DataGridView dg, ContextMenuStrip m)
        {
            add_clear(m);
            ToolStripMenuItem reply = new ToolStripMenuItem(Form58.map_text("dgmenu_broadcast_reply", "Broadcast a reply"));
            reply.Click += delegate
            {
                string from = cell(dg, 2);
                if (from == "") return;
                Form f = dg.FindForm();
                int x = f == null ? 0 : f.Left + f.Width / 2;
                int y = f == null ? 0 : f.Top + f.Height / 2;
                VarAC.open_broadcast(from, cell(dg, 4), x, y);
            };
            reply.Visible = VarAC.feature_broadcast;
            m.Items.Add(reply);

            ToolStripMenuItem connect = new ToolStripMenuItem(Form58.map_text("dgmenu_connect_sender", "Connect to the sender"));
            connect.Click += delegate
            {
                string from = cell(dg, 2);
                if (from == "") return;
                Form58 owner = dg.FindForm() as Form58;
                if (owner != null && owner.connect_blocked_notice(from)) return;
                if (VarAC.connected_to_station) return;
                VarAC.connecting_callsign = from;
            };
            m.Items.Add(connect);

            ToolStripMenuItem copy_msg = new ToolStripMenuItem(Form58.map_text("dgmenu_copy_message", "Copy the message"));
            copy_msg.Click += delegate { copy(cell(dg, 6)); };
            m.Items.Add(copy_msg);
            add_open_map(m);
        }
    }
}
