using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form24 : Form
    {
        /// <summary>
        /// Writes the twenty rows to the alert tags file in the form Form24_Load reads (one line
        /// per tag: tag,description,font colour,background colour,beacon|cq|broadcast|datastream
        /// as 0/1,e-mails joined by '|'); rows without a tag are left out. Then closes.
        /// </summary>
        private void button_save_and_close_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            for (int i = 1; i <= 20; i++)
            {
                string row = "tag_alert" + i + "_";
                string tag = row_text("textbox_" + row + "text");
                if (tag.Trim() == "") continue;
                string flags = row_flag("checkbox_" + row + "beacon") + "|" + row_flag("checkbox_" + row + "cq") + "|"
                    + row_flag("checkbox_" + row + "broadcast") + "|" + row_flag("checkbox_" + row + "datastream");
                string email = row_text("textbox_" + row + "email_notification").Replace(" ", "").Replace(",", "|").Replace(";", "|");
                // A comma would split a field in two when the file is read back.
                lines.Add(string.Join(",", new string[]
                {
                    tag.Replace(",", " ").Replace("\r", "").Replace("\n", " "),
                    row_text("textbox_" + row + "description").Replace(",", " ").Replace("\r", "").Replace("\n", " "),
                    row_text("combobox_" + row + "font_color"),
                    row_text("combobox_" + row + "background_color"),
                    flags,
                    email
                }));
            }
            try
            {
                File.WriteAllLines(VarAC.alert_tags_file_name, lines);
                VarAC.load_configs = true;
            }
            catch (Exception ex)
            {
                VarAC.write_log("ERROR saving alert tags to " + VarAC.alert_tags_file_name + ": " + ex.Message);
                MessageBox.Show(ex.Message, VarAC.alert_tags_file_name);
                return;
            }
            Close();
        }

        string row_text(string control_name)
        {
            Control[] found = Controls.Find(control_name, true);
            return found.Length > 0 ? found[0].Text : "";
        }

        string row_flag(string control_name)
        {
            Control[] found = Controls.Find(control_name, true);
            return (found.Length > 0 && found[0] is CheckBox box && box.Checked) ? "1" : "0";
        }
    }
}
