/*
 * Builds a modal dialog for editing the station's own details from a table of ini key, label and
 * current value, with one label and text box per row. On save it checks the callsign and any
 * locator, writes every box to the profile's MY_INFO section and sets load_configs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// Opens My information: the station's callsign, locator, name, QTH, rig, antenna, power
        /// and email, saved to the profile's [MY_INFO] section.
        /// </summary>
        public void open_my_info()
        {
            // Row order matters: the box index equals the row index, so the save handler reads
            // boxes[0] as the callsign, boxes[1] as the full callsign and boxes[2] as the locator.
            string[,] fields =
            {
                { "Mycall", "Callsign", mycallsign }, { "MyFullCall", "Full callsign (with prefix/suffix)", myfullcallsign },
                { "MyLocator", "Locator", mylocator }, { "MyName", "Name", myname }, { "MyQTH", "QTH", myqth },
                { "MyRig", "Rig", myrig }, { "MyAntenna", "Antenna", myantenna }, { "MyPower", "Power", mypower },
                { "MyEmail", "Email", myemail },
            };
            // Height grows 30 px per row plus room for the buttons; nine rows give 40 + 270 + 50 =
            // 360.
            Form form = new Form { Name = "MyInfo", Text = menu_text("my_info", "My information"), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen, BackColor = color_background, ForeColor = color_foreground, ClientSize = new Size(420, 40 + fields.GetLength(0) * 30 + 50) };
            TextBox[] boxes = new TextBox[fields.GetLength(0)];
            for (int i = 0; i < boxes.Length; i++)
            {
                form.Controls.Add(new Label { Text = fields[i, 1], Location = new Point(15, 23 + i * 30), Size = new Size(180, 20) });
                boxes[i] = new TextBox { Name = "textbox_" + fields[i, 0], Text = fields[i, 2], Location = new Point(200, 20 + i * 30), Size = new Size(200, 22) };
                form.Controls.Add(boxes[i]);
            }
            // The buttons sit just below the last row; with nine boxes, y = 30 + 270 = 300.
            Button save = new Button { Text = "SAVE", Location = new Point(200, 30 + boxes.Length * 30), Size = new Size(95, 28), BackColor = color_button_set1_background, ForeColor = color_button_enabled_foreground, FlatStyle = button_style };
            Button cancel = new Button { Text = "CANCEL", Location = new Point(305, 30 + boxes.Length * 30), Size = new Size(95, 28), BackColor = color_button_set2_background, ForeColor = color_button_enabled_foreground, FlatStyle = button_style, DialogResult = DialogResult.Cancel };
            // Returning early without setting DialogResult keeps the dialog open so the user can
            // correct the field.
            save.Click += (s, e) =>
            {
                string call = boxes[0].Text.Trim().ToUpper();
                string locator = boxes[2].Text.Trim();
                if (!check_callsign_validity(call))
                {
                    MessageBox.Show(form, "The callsign is not a valid amateur radio callsign.", "My information");
                    return;
                }
                // An empty locator is allowed; only a non-empty one must pass the Maidenhead
                // check.
                if (locator != "" && !validate_grid_locator(locator))
                {
                    MessageBox.Show(form, "The locator is not a valid Maidenhead locator (e.g. JN58TD).", "My information");
                    return;
                }
                // The trimmed, upper-case callsign is written back so that it is what gets saved,
                // and an empty full callsign takes its value.
                boxes[0].Text = call;
                if (boxes[1].Text.Trim() == "") boxes[1].Text = call;
                IniFile ini = new IniFile(varac_ini_file);
                for (int i = 0; i < boxes.Length; i++) ini.Write(fields[i, 0], boxes[i].Text.Trim(), "MY_INFO");
                load_configs = true;
                // Setting DialogResult on a modal form closes it.
                form.DialogResult = DialogResult.OK;
            };
            form.Controls.Add(save);
            form.Controls.Add(cancel);
            form.AcceptButton = save;
            form.CancelButton = cancel;
            ui_uplift.apply(form, save);
            form.ShowDialog();
            // A form shown with ShowDialog isn't disposed when it closes, so it is disposed here.
            form.Dispose();
        }
    }
}
