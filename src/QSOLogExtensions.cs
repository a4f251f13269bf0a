/*
 * Attaches a right-click menu to a grid of logged contacts, with items to copy the whole log as
 * comma-separated text, copy the selected row's callsign, and open a QRZ.COM lookup for that
 * callsign. Menu labels and text direction start as English defaults, and any non-empty entries
 * from the language file replace them when one is in use. The menu is built only if the grid has
 * none yet.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static VarAC.VarAC;

namespace VarAC
{
    public static class QSOLogExtensions
    {
        /// <summary>
        /// DataGridView right-click menu
        /// </summary>
        public static void AddContextQLMenuDg(this DataGridView dg)
        {
            // These defaults stay when no language file is used or an entry is empty. Direction is
            // only ever compared with "rtl", so any other value keeps left-to-right.
            string direction_rtlDefault = "ltr",
                   menuitem_copy_all_Default = "Copy all",
                   menuitem_qrz_lookup_Default = "QRZ.COM lookup",
                   menuitem_copy_callsign_Default = "Copy callsign";
            if (ui_language_from_file)
            {
                IniFile ini = new IniFile(ui_language_file_path);
                string txt = "";
                // Every key is read under this prefix, for example qso_log_direction.
                string section = "qso_log_";
                txt = get_localization_text(ini, section + "direction"); if (txt != "") direction_rtlDefault = txt;

                txt = get_localization_text(ini, section + "rightclick_menuitem_copy_all"); if (txt != "") menuitem_copy_all_Default = txt;
                txt = get_localization_text(ini, section + "rightclick_menuitem_qrz_lookup"); if (txt != "") menuitem_qrz_lookup_Default = txt;
                txt = get_localization_text(ini, section + "rightclick_menuitem_copy_callsign"); if (txt != "") menuitem_copy_callsign_Default = txt;
            }

            // Because an existing menu is left alone, calling this again neither replaces the menu
            // nor adds more click handlers.
            if (dg.ContextMenuStrip == null)
            {
                var ctxMenu = new ContextMenuStrip { ShowImageMargin = false };
                
                var copyAllLog = new ToolStripMenuItem(menuitem_copy_all_Default);
                copyAllLog.Click+= (object sender, EventArgs e) =>
                {
                    // The header fields are in the same order as the cells appended for each row
                    // below, and every line ends with a newline.
                    var logContent = $"Time,Callsign,Band,Frequency,SNR-Sent,SNR-Received,Locator,Duration(minutes),Im-Away,Ping\n";
                    foreach (DataGridViewRow row in dg.Rows)
                    {
                        logContent = logContent + row.Cells["qso_time"].Value.ToString() + "," + row.Cells["qso_callsign"].Value.ToString() + "," + row.Cells["qso_band"].Value.ToString() + "," + row.Cells["qso_frequency"].Value.ToString() + "," + row.Cells["qso_snr_sent"].Value.ToString() + "," + row.Cells["qso_snr_received"].Value.ToString() + "," + row.Cells["qso_locator"].Value.ToString() + "," + row.Cells["qso_duration_min"].Value.ToString() + "," + row.Cells["qso_i_am_away"].Value.ToString() + "," + row.Cells["qso_is_ping"].Value.ToString() + "\n";
                    }

                    if (logContent != "")
                        Clipboard.SetText(logContent);
                };
                // Right-to-left layout is set on each item separately.
                if (direction_rtlDefault == "rtl") copyAllLog.RightToLeft = RightToLeft.Yes;
                ctxMenu.Items.Add(copyAllLog);

                var itemCopyCall = new ToolStripMenuItem(menuitem_copy_callsign_Default);
                itemCopyCall.Click += (object sender, EventArgs e) =>
                {
                    // With no current cell there is no row to read, so the click does nothing.
                    if (dg.CurrentCell == null)
                        return;
                    var txt = dg.Rows[dg.CurrentCell.RowIndex].Cells["qso_callsign"].Value.ToString();
                    if (txt != "")
                        Clipboard.SetText(txt);
                };
                if (direction_rtlDefault == "rtl") itemCopyCall.RightToLeft = RightToLeft.Yes;
                ctxMenu.Items.Add(itemCopyCall);

                var itemQrzLookup = new ToolStripMenuItem(menuitem_qrz_lookup_Default);
                itemQrzLookup.Click += (object sender, EventArgs e) =>
                {
                    if (dg.CurrentCell == null)
                        return;
                    // The slashed zero is turned into the digit zero, so "AØBC" becomes "A0BC" in
                    // the lookup address.
                    var call = dg.Rows[dg.CurrentCell.RowIndex].Cells["qso_callsign"].Value.ToString().Replace("Ø", "0");
                    Process.Start($"https://qrz.com/lookup/{call}");
                };
                if (direction_rtlDefault == "rtl") itemQrzLookup.RightToLeft = RightToLeft.Yes;
                ctxMenu.Items.Add(itemQrzLookup);
                
                dg.ContextMenuStrip = ctxMenu;
            }
        }
    }
}
