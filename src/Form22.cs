/*
 * Shows a dialog that lists the profile ini files returned by VarAC.profile_files() and lets the
 * user switch to one by double-clicking its row. It also controls a pointer file whose presence
 * decides whether a profile is loaded at startup. Form22_Load fills in the placeholder texts,
 * applies the optional localization file and the theme colours, then builds the table.
 * button_close_Click and the double-click handler both go through set_default_profile before
 * anything else happens. When that method runs, the checkbox state decides whether the pointer
 * file is written or deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VarAC.Properties;

namespace VarAC
{

    /// <summary>
    /// Profile switcher dialog. Its position comes from the two static fields, which the
    /// constructor sets before Load reads them.
    /// </summary>
    public class Form22 : Form
    {

        /// <summary>
        /// Static, so every Form22 instance shares these values, and the last constructor call
        /// wins. 50 is used only if no instance has been built yet.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        public Form22(int screen_position_x, int screen_position_y)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            InitializeComponent();
        }

        /// <summary>
        /// Each localized text replaces the default only when get_localization_text returns a
        /// non-empty string, so a missing key keeps the designer text with {{software_name}}
        /// already substituted.
        /// </summary>
        private void Form22_Load(object sender, EventArgs e)
        {
            label_format.Text = label_format.Text.Replace("{{software_name}}", VarAC.software_name);
            label_about_switching_profile.Text = label_about_switching_profile.Text.Replace("{{software_name}}", VarAC.software_name);
            Text = Text.Replace("{{software_name}}", VarAC.software_name);
            if (VarAC.software_id == 2)
            {
                Icon = Properties.Resources.app_icon_FenrevoLink;
            }

            Location = new Point(start_screen_position_x, start_screen_position_y);
            this.BackColor = VarAC.color_background;

            if (VarAC.ui_language_from_file)
            {
                IniFile file = new IniFile(VarAC.ui_language_file_path);
                string tmp_text = "";
                string prefix = "switch_profile_";

                // left to right or right to left setting
                string rtl_based_on_system_language = "ltr";
                // Only the exact value "rtl" flips layout. Any other value, including an empty
                // one, leaves left-to-right. Only the three labels and the checkbox are flipped;
                // the grid and the button are not.
                tmp_text = VarAC.get_localization_text(file, prefix + "direction");
                if (tmp_text != "")
                {
                    rtl_based_on_system_language = tmp_text;
                }
                if (rtl_based_on_system_language == "rtl")
                {
                    label_about_switching_profile.RightToLeft = RightToLeft.Yes;
                    label_format.RightToLeft = RightToLeft.Yes;
                    label_how_to_switch.RightToLeft = RightToLeft.Yes;
                    checkbox_profile_load_last_profile_used_upon_varac_startup.RightToLeft = RightToLeft.Yes;
                }

                // labels and buttons

                tmp_text = VarAC.get_localization_text(file, prefix + "form_title");
                if (tmp_text != "")
                {
                    Text = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "label_about_switching_profile");
                if (tmp_text != "")
                {
                    label_about_switching_profile.Text = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "label_format");
                if (tmp_text != "")
                {
                    label_format.Text = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "label_how_to_switch");
                if (tmp_text != "")
                {
                    label_how_to_switch.Text = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "checkbox_profile_load_last_profile_used_upon_varac_startup");
                if (tmp_text != "")
                {
                    checkbox_profile_load_last_profile_used_upon_varac_startup.Text = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "button_close");
                if (tmp_text != "")
                {
                    button_close.Text = tmp_text;
                }

                // profile table
                tmp_text = VarAC.get_localization_text(file, prefix + "table_column_creation_time");
                if (tmp_text != "")
                {
                    // Columns are looked up by the Name set in InitializeComponent, so renaming a
                    // column there breaks these lookups and the Sort call below.
                    datagridview_profiles.Columns["creation_time"].HeaderText = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "table_column_file_name");
                if (tmp_text != "")
                {
                    datagridview_profiles.Columns["file_name"].HeaderText = tmp_text;
                }
                tmp_text = VarAC.get_localization_text(file, prefix + "table_column_status");
                if (tmp_text != "")
                {
                    datagridview_profiles.Columns["status"].HeaderText = tmp_text;
                }

            }

            datagridview_profiles.ColumnHeadersDefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_profiles.ColumnHeadersDefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_profiles.ColumnHeadersDefaultCellStyle.SelectionForeColor = VarAC.color_foreground;
            datagridview_profiles.ColumnHeadersDefaultCellStyle.SelectionBackColor = VarAC.color_background;
            datagridview_profiles.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            datagridview_profiles.DefaultCellStyle.BackColor = VarAC.color_background;
            datagridview_profiles.BackgroundColor = VarAC.color_background;
            label_about_switching_profile.ForeColor = VarAC.color_foreground;
            label_how_to_switch.ForeColor = VarAC.color_foreground;
            label_format.ForeColor = VarAC.color_foreground;
            checkbox_profile_load_last_profile_used_upon_varac_startup.ForeColor = VarAC.color_foreground;
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;
            // The checkbox reflects only whether the pointer file exists, not which profile it
            // names.
            if (File.Exists(VarAC.varac_default_startup_ini_file_pointer))
            {
                checkbox_profile_load_last_profile_used_upon_varac_startup.Checked = true;
            }

            var profile_list = VarAC.profile_files();
            foreach (FileInfo file in profile_list)
            {
                string file_name = file.Name;
                // Uses the UTC creation time, formatted with VarAC.datetime_format and
                // upper-cased. The cell therefore holds a string, not a DateTime.
                string creation_time = file.CreationTimeUtc.ToString(VarAC.datetime_format).ToUpper();
                string this_is_active = "";
                // A row is marked Active when its file name exactly equals the currently loaded
                // ini file name. All other rows get an empty status.
                if (file_name == VarAC.varac_ini_file)
                {
                    this_is_active = "Active";

                }
                // Inserting at index 0 reverses the enumeration order, but the Sort below replaces
                // that order anyway.
                datagridview_profiles.Rows.Insert(0, new object[] { creation_time, file_name, this_is_active });
            }


            // Sorts on the string cell values, so the order follows the text that datetime_format
            // produces rather than the underlying time values.
            datagridview_profiles.Sort(datagridview_profiles.Columns["creation_time"], ListSortDirection.Descending);
            this.DialogResult = DialogResult.None;
            ui_uplift.apply(this, null);
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            // Writes or removes the startup pointer for the profile currently in use before the
            // dialog closes, so the checkbox choice is saved even when no profile was switched.
            set_default_profile(VarAC.varac_ini_file);
            this.Close();
        }
        /// <summary>
        /// When checked, the pointer file's whole content becomes the given file name, overwriting
        /// any earlier one. When unchecked, the pointer is removed if present. A missing file is
        /// not an error.
        /// </summary>
        private void set_default_profile(string selected_ini_file)
        {
            if (checkbox_profile_load_last_profile_used_upon_varac_startup.Checked)
            {
                File.WriteAllText(VarAC.varac_default_startup_ini_file_pointer, selected_ini_file);
            }
            else
            {
                if (File.Exists(VarAC.varac_default_startup_ini_file_pointer))
                {
                    File.Delete(VarAC.varac_default_startup_ini_file_pointer);
                }
            }
        }
        private void datagridview_profiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the column header reports RowIndex -1, and there is no data
                // row to read.
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (VarAC.can_switch_profile())
                {
                    // Cells[1] is the file_name column by its creation index.
                    // AllowUserToOrderColumns only changes DisplayIndex, so dragging columns does
                    // not change which cell this reads.
                    string ini_file_name = datagridview_profiles.Rows[e.RowIndex].Cells[1].Value.ToString();
                    // The pointer is updated before the switch is attempted, so it records this
                    // file whatever switch_profile returns.
                    set_default_profile(ini_file_name);
                    this.Visible = false;
                    // Refresh forces the hidden state to repaint before the switch_profile call
                    // runs.
                    this.Refresh();
                    if (VarAC.switch_profile(ini_file_name) == false)
                    {
                        // The dialog is shown again only when switch_profile reports false; on
                        // success it stays hidden.
                        this.Visible = true;
                    }
                }
                else
                {
                    string title = "Operation can not be performed now";
                    string message = "You are currently in connection, beaconing, or trying to connect station";
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception er)
            {
                // Any exception, including a null cell Value, is logged with its stack trace and
                // not shown to the user.
                VarAC.write_log("Error: doubleclick on a profile failed: " + er.Message + System.Environment.NewLine + er.StackTrace);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form22));
            button_close = new Button();
            datagridview_profiles = new DataGridView();
            creation_time = new DataGridViewTextBoxColumn();
            file_name = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            label_about_switching_profile = new Label();
            label_how_to_switch = new Label();
            label_format = new Label();
            checkbox_profile_load_last_profile_used_upon_varac_startup = new CheckBox();
            ((ISupportInitialize)datagridview_profiles).BeginInit();
            SuspendLayout();
            // 
            // button_close
            // 
            button_close.BackColor = Color.PeachPuff;
            button_close.Location = new Point(181, 343);
            button_close.Name = "button_close";
            button_close.Size = new Size(115, 38);
            button_close.TabIndex = 327;
            button_close.Text = "CLOSE";
            button_close.UseVisualStyleBackColor = false;
            button_close.Click += button_close_Click;
            // 
            // datagridview_profiles
            // 
            datagridview_profiles.AllowUserToAddRows = false;
            datagridview_profiles.AllowUserToDeleteRows = false;
            datagridview_profiles.AllowUserToOrderColumns = true;
            datagridview_profiles.AllowUserToResizeRows = false;
            datagridview_profiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            datagridview_profiles.BackgroundColor = SystemColors.Control;
            datagridview_profiles.BorderStyle = BorderStyle.Fixed3D;
            datagridview_profiles.CellBorderStyle = DataGridViewCellBorderStyle.None;
            datagridview_profiles.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            datagridview_profiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            datagridview_profiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            datagridview_profiles.Columns.AddRange(new DataGridViewColumn[] { creation_time, file_name, status });
            datagridview_profiles.EnableHeadersVisualStyles = false;
            datagridview_profiles.GridColor = SystemColors.Control;
            datagridview_profiles.Location = new Point(10, 216);
            datagridview_profiles.Margin = new Padding(2);
            datagridview_profiles.MultiSelect = false;
            datagridview_profiles.Name = "datagridview_profiles";
            datagridview_profiles.ReadOnly = true;
            datagridview_profiles.RowHeadersVisible = false;
            datagridview_profiles.RowHeadersWidth = 62;
            datagridview_profiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            datagridview_profiles.Size = new Size(468, 120);
            datagridview_profiles.TabIndex = 328;
            datagridview_profiles.CellDoubleClick += datagridview_profiles_CellDoubleClick;
            // 
            // creation_time
            // 
            creation_time.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            creation_time.FillWeight = 10F;
            creation_time.HeaderText = "Creation time";
            creation_time.MinimumWidth = 8;
            creation_time.Name = "creation_time";
            creation_time.ReadOnly = true;
            creation_time.Resizable = DataGridViewTriState.False;
            // 
            // file_name
            // 
            file_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            file_name.FillWeight = 10F;
            file_name.HeaderText = "File name";
            file_name.MinimumWidth = 8;
            file_name.Name = "file_name";
            file_name.ReadOnly = true;
            file_name.Resizable = DataGridViewTriState.False;
            // 
            // status
            // 
            status.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            status.FillWeight = 10F;
            status.HeaderText = "Status";
            status.MinimumWidth = 8;
            status.Name = "status";
            status.ReadOnly = true;
            // 
            // label_about_switching_profile
            // 
            label_about_switching_profile.Location = new Point(7, 9);
            label_about_switching_profile.Name = "label_about_switching_profile";
            label_about_switching_profile.Size = new Size(471, 124);
            label_about_switching_profile.TabIndex = 329;
            label_about_switching_profile.Text = resources.GetString("label_about_switching_profile.Text");
            // 
            // label_how_to_switch
            // 
            label_how_to_switch.Location = new Point(12, 201);
            label_how_to_switch.Name = "label_how_to_switch";
            label_how_to_switch.Size = new Size(466, 13);
            label_how_to_switch.TabIndex = 331;
            label_how_to_switch.Text = "Available profiles. Double click to select.";
            label_how_to_switch.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_format
            // 
            label_format.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label_format.Location = new Point(7, 143);
            label_format.Name = "label_format";
            label_format.Size = new Size(373, 13);
            label_format.TabIndex = 332;
            label_format.Text = "VarAC profile files format VarAC_XXX.ini ex: VarAC_IC7300.ini\r\n";
            // 
            // checkbox_profile_load_last_profile_used_upon_varac_startup
            // 
            checkbox_profile_load_last_profile_used_upon_varac_startup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkbox_profile_load_last_profile_used_upon_varac_startup.Location = new Point(10, 170);
            checkbox_profile_load_last_profile_used_upon_varac_startup.Name = "checkbox_profile_load_last_profile_used_upon_varac_startup";
            checkbox_profile_load_last_profile_used_upon_varac_startup.Size = new Size(468, 17);
            checkbox_profile_load_last_profile_used_upon_varac_startup.TabIndex = 333;
            checkbox_profile_load_last_profile_used_upon_varac_startup.Text = "Load the last used profile on startup";
            checkbox_profile_load_last_profile_used_upon_varac_startup.UseVisualStyleBackColor = true;
            // 
            // Form22
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(490, 391);
            Controls.Add(checkbox_profile_load_last_profile_used_upon_varac_startup);
            Controls.Add(label_format);
            Controls.Add(label_how_to_switch);
            Controls.Add(label_about_switching_profile);
            Controls.Add(datagridview_profiles);
            Controls.Add(button_close);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form22";
            Text = "Switch VarAC profile";
            Load += Form22_Load;
            ((ISupportInitialize)datagridview_profiles).EndInit();
            ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// Holds designer components for Dispose. Dispose frees them only when disposing is true
        /// and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button button_close;
        private DataGridView datagridview_profiles;
        private Label label_about_switching_profile;
        private Label label_how_to_switch;
        private Label label_format;
        /// <summary>
        /// These three columns are added in this order, giving file_name index 1 as read by the
        /// double-click handler.
        /// </summary>
        private DataGridViewTextBoxColumn creation_time;
        private DataGridViewTextBoxColumn file_name;
        private DataGridViewTextBoxColumn status;
        private CheckBox checkbox_profile_load_last_profile_used_upon_varac_startup;
    }
}
