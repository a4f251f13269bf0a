/*
 * Extension method that gives a RichTextBox a right-click menu for moving selected text into
 * shared QSO log fields or onto the clipboard. When a language file is in use, menu labels and
 * direction come from its main_screen_ keys; otherwise the English defaults stay. Each log item
 * copies the trimmed selection into a VarAC value and sets the matching state flag to true.
 */
using System;
using System.Windows.Forms;

namespace VarAC
{
    public static class RichTextBoxExtensionsLog
    {
        public static void AddContextMenuRtbLog(this RichTextBox rtb)
        {
            string direction = "ltr";
            string rightclick_menuitem_qso_log_set_as_name = "QSO log: Set as Name";
            string rightclick_menuitem_qso_log_set_as_qth = "QSO log: Set as QTH";
            string rightclick_menuitem_qso_log_set_as_locator = "QSO log: Set as Locator";
            string rightclick_menuitem_copy_selected = "Copy Selected";
            
            
            // ==================================
            // Language files start
            // ==================================
            if (VarAC.ui_language_from_file)
            {
                IniFile MyIni = new IniFile(VarAC.ui_language_file_path);

                string s = "";
                string key = "main_screen_";

                s = VarAC.get_localization_text(MyIni, key + "direction"); if (s != "") { direction = s; }
                s = VarAC.get_localization_text(MyIni, key + "rightclick_menuitem_qso_log_set_as_name"); if (s != "") { rightclick_menuitem_qso_log_set_as_name = s; }
                s = VarAC.get_localization_text(MyIni, key + "rightclick_menuitem_qso_log_set_as_qth"); if (s != "") { rightclick_menuitem_qso_log_set_as_qth = s; }
                s = VarAC.get_localization_text(MyIni, key + "rightclick_menuitem_qso_log_set_as_locator"); if (s != "") { rightclick_menuitem_qso_log_set_as_locator = s; }
            }
            // ==================================
            // Language file end
            // ==================================
            
            
            if (rtb.ContextMenuStrip == null)
            {
                ContextMenuStrip cm = new ContextMenuStrip { ShowImageMargin = false };

                ToolStripMenuItem copyAllItem = new ToolStripMenuItem(rightclick_menuitem_qso_log_set_as_name);
                // Handlers capture rtb and read SelectedText at click time, not when the menu is
                // built. An empty selection still sets the flag, with an empty name.
                copyAllItem.Click += (sender, e) =>
                {
                    string text = rtb.SelectedText.Trim();
                    VarAC.set_log_name = text;
                    VarAC.set_log_name_state = true;
                };
                // Each item is switched to right-to-left on its own when the language direction is
                // rtl.
                if (direction == "rtl") { copyAllItem.RightToLeft = RightToLeft.Yes; }
                cm.Items.Add(copyAllItem);

                ToolStripMenuItem copyAllForumItem = new ToolStripMenuItem(rightclick_menuitem_qso_log_set_as_qth);
                copyAllForumItem.Click += (sender, e) =>
                {
                    string text = rtb.SelectedText.Trim();
                    VarAC.set_log_qth = text;
                    VarAC.set_log_qth_state = true;
                };
                if (direction == "rtl") { copyAllForumItem.RightToLeft = RightToLeft.Yes; }
                cm.Items.Add(copyAllForumItem);

                ToolStripMenuItem copyAllWrappedItem = new ToolStripMenuItem(rightclick_menuitem_qso_log_set_as_locator);
                copyAllWrappedItem.Click += (sender, e) =>
                {
                    // Ø becomes the digit 0 before trimming, so a selection ' AB12Ø ' is stored as
                    // 'AB120'.
                    string text = rtb.SelectedText.Replace("Ø", "0").Trim();
                    VarAC.set_log_loc = text;
                    VarAC.set_log_loc_state = true;
                };
                if (direction == "rtl") { copyAllWrappedItem.RightToLeft = RightToLeft.Yes; }
                cm.Items.Add(copyAllWrappedItem);
                
                // The separator divides the log-field items from the clipboard item.
                cm.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem copyMsgItem = new ToolStripMenuItem(rightclick_menuitem_copy_selected);
                copyMsgItem.Click += (sender, e) =>
                {
                    string text = rtb.SelectedText.Replace("Ø", "0").Trim();
                    // Clipboard.SetText throws on an empty string, so copying is skipped when the
                    // trimmed selection is empty.
                    if (text != "")
                    {
                        Clipboard.SetText(text);
                    }
                };
                if (direction == "rtl") { copyMsgItem.RightToLeft = RightToLeft.Yes; }
                cm.Items.Add(copyMsgItem);

                rtb.ContextMenuStrip = cm;
            }

        }
    }
}
