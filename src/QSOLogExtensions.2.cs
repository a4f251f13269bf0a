/*
 * Adds a right-click menu to a WinForms DataGridView of QSO log rows. The menu has three actions:
 * copy every row as comma-separated text, copy the callsign of the current row, and open a QRZ.com
 * lookup for that callsign. Labels and text direction start from English defaults and are replaced
 * from the language ini file when the UI language is not English. The menu is built only if the
 * grid has none yet. The handlers read cells by column name, so the grid must have those columns.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Data.SQLite;
using System.Windows.Annotations;
using System.Windows.Interop;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Diagnostics.Eventing.Reader;

namespace VarAC
{
    public static class QSOLogExtensions
    {
        public static void AddContextQLMenuDg(this System.Windows.Forms.DataGridView dg)
        {
            // Defaults
            string wpf_dir = "ltr";
            string loc_copyall = "Copy all";
            string loc_QRZLOOKUP = "QRZ.COM lookup";
            string loc_COPYCALLSIGN = "Copy callsign";
            if (VarAC.ui_language != "English")
            {
                IniFile iniFile = new IniFile(VarAC.ui_language_file_path);
                string t = "";
                string txtPreLang = "qso_log_";

                // Each key is "qso_log_" plus a suffix, for example "qso_log_direction". An empty
                // result keeps the English default.
                t = VarAC.get_localization_text(iniFile, txtPreLang + "direction");
                if (t != "") wpf_dir = t;
                t = VarAC.get_localization_text(iniFile, txtPreLang + "rightclick_menuitem_copy_all");
                if (t != "") loc_copyall = t;
                t = VarAC.get_localization_text(iniFile, txtPreLang + "rightclick_menuitem_qrz_lookup");
                if (t != "") loc_QRZLOOKUP = t;
                t = VarAC.get_localization_text(iniFile, txtPreLang + "rightclick_menuitem_copy_callsign");
                if (t != "") loc_COPYCALLSIGN = t;
            }


            // Returning early when a menu already exists means a second call neither adds
            // duplicate items nor replaces a custom menu.
            if (dg.ContextMenuStrip == null)
            {
                System.Windows.Forms.ContextMenuStrip m = new System.Windows.Forms.ContextMenuStrip();
                m.ShowImageMargin = false;

                /*
                 * Create Context Menu
                 */

                // Add 'Copy all' function
                System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem(loc_copyall);
                menuItem.Click += new System.EventHandler((sender, e) =>
                {
                    // The header's field order matches the cell order appended below for each row,
                    // so adding or reordering a column means editing both.
                    string copystring = "Time,Callsign,Band,Frequency,SNR-Sent,SNR-Received,Locator,Duration(minutes),Im-Away,Ping" + "\n";
                    // Concatenate all rows into a string, comma separated, "\n" at end of line
                    foreach (DataGridViewRow dgRow in dg.Rows)
                    {
                        // Each row becomes one line of ten values joined by commas. No quoting is
                        // applied, so a value containing a comma shifts the later fields.
                        copystring += dgRow.Cells["qso_time"].Value.ToString() + "," + dgRow.Cells["qso_callsign"].Value.ToString() + ","
                            + dgRow.Cells["qso_band"].Value.ToString() + "," + dgRow.Cells["qso_frequency"].Value.ToString() + "," + dgRow.Cells["qso_snr_sent"].Value.ToString()
                            + "," + dgRow.Cells["qso_snr_received"].Value.ToString() + "," + dgRow.Cells["qso_locator"].Value.ToString() + "," + dgRow.Cells["qso_duration_min"].Value.ToString()
                            + "," + dgRow.Cells["qso_i_am_away"].Value.ToString() + "," + dgRow.Cells["qso_is_ping"].Value.ToString() + "\n";
                    }
                    if (copystring != "")
                        System.Windows.Forms.Clipboard.SetText(copystring);
                });

                // Only the exact value "rtl" flips an item's direction. Any other value, including
                // a misspelled one, leaves it left-to-right.
                if (wpf_dir == "rtl")
                    menuItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

                m.Items.Add(menuItem);

                // Add 'Copy callsign' function and 'QRZ.com lookup'
                System.Windows.Forms.ToolStripMenuItem menuItem2 = new System.Windows.Forms.ToolStripMenuItem(loc_COPYCALLSIGN);
                menuItem2.Click += new System.EventHandler((sender, e) =>
                {
                    // The row comes from CurrentCell, which is the focused cell. That may differ
                    // from the row under the mouse at right-click time. An empty callsign leaves
                    // the clipboard unchanged.
                    string callsign = dg.Rows[dg.CurrentCell.RowIndex].Cells["qso_callsign"].Value.ToString();
                    if (callsign != "")
                        System.Windows.Forms.Clipboard.SetText(callsign);
                });
                if (wpf_dir == "rtl")
                    menuItem2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                m.Items.Add(menuItem2);

                System.Windows.Forms.ToolStripMenuItem menuItem3 = new System.Windows.Forms.ToolStripMenuItem(loc_QRZLOOKUP);
                // The URL is built from the current row's callsign and handed to Process.Start,
                // which lets the system open it with its default handler.
                menuItem3.Click += new System.EventHandler((sender, e) =>
                {
                    // We need to change Ø into 0 because it matters with QRZ.com
                    System.Diagnostics.Process.Start("https://qrz.com/lookup/" + dg.Rows[dg.CurrentCell.RowIndex].Cells["qso_callsign"].Value.ToString().Replace("Ø", "0"));
                });
                if (wpf_dir == "rtl")
                    menuItem3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                m.Items.Add(menuItem3);

                // Once assigned, the grid shows this menu on right-click, and later calls to this
                // method hit the null check and do nothing.
                dg.ContextMenuStrip = m;

            } // Context Menu
        } // == End of AddContextQLMenuDg ==

    }
}
