using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// Cluster view: every program instance that shares this database (the instance table), with
    /// its mode, frequency, when it was last seen and whether it is online, plus the count of
    /// messages relayed between the instances; read again every few seconds.
    /// </summary>
    public class Form60 : Form
    {
        DataGridView dg_instances;
        Label label_messages;
        Button button_close;
        Timer refresh_timer;

        string direction = "ltr";
        /// <summary>
        /// Instances not seen for longer than this many days are not listed.
        /// </summary>
        int instance_list_days = 30;
        string text_online = "Online";
        string text_offline = "Offline";
        string text_this_one = "(this one)";
        string text_messages = "Relayed messages in the last 24 hours: {{count}}, failed: {{failed}}";
        string text_cluster_off = "The cluster is off: this instance does not share its database (Settings, Cluster tab).";

        public Form60()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the title, headers and button
            // text made there.
            load_localization();
        }

        void InitializeComponent()
        {
            dg_instances = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(636, 250),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                MultiSelect = false,
                TabIndex = 10
            };
            dg_instances.Columns.Add("instance_id", "ID");
            dg_instances.Columns.Add("instance_name", "Name");
            dg_instances.Columns.Add("instance_status", "Status");
            dg_instances.Columns.Add("instance_mode", "Mode");
            dg_instances.Columns.Add("instance_frequency", "Frequency");
            dg_instances.Columns.Add("instance_last_seen", "Last seen (UTC)");
            dg_instances.Columns["instance_id"].FillWeight = 8;
            dg_instances.Columns["instance_name"].FillWeight = 26;
            dg_instances.Columns["instance_status"].FillWeight = 14;
            dg_instances.Columns["instance_mode"].FillWeight = 14;
            dg_instances.Columns["instance_frequency"].FillWeight = 16;
            dg_instances.Columns["instance_last_seen"].FillWeight = 22;

            label_messages = new Label
            {
                Location = new Point(12, 272),
                Size = new Size(520, 30),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            button_close = new Button
            {
                Location = new Point(548, 270),
                Size = new Size(100, 30),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Text = "CLOSE",
                TabIndex = 20,
                UseVisualStyleBackColor = true
            };
            button_close.Click += (s, e) => Close();

            refresh_timer = new Timer { Interval = 5000 };
            refresh_timer.Tick += (s, e) => load_instances();

            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(660, 312);
            MinimumSize = new Size(480, 260);
            Controls.Add(dg_instances);
            Controls.Add(label_messages);
            Controls.Add(button_close);
            Name = "Form60";
            Text = "Cluster view";
            Load += Form60_Load;
            FormClosed += (s, e) => refresh_timer.Stop();
            ResumeLayout(false);
        }

        void load_localization()
        {
            // Without a language file the English defaults stay. Each key gets the prefix
            // cluster_view_ and falls back to the current text.
            if (!VarAC.ui_language_from_file) return;
            Func<string, string, string> text = (key, otherwise) => VarAC.localized_text("cluster_view_" + key, otherwise);
            direction = text("direction", direction);
            Text = text("form_title", Text);
            dg_instances.Columns["instance_name"].HeaderText = text("column_name", dg_instances.Columns["instance_name"].HeaderText);
            dg_instances.Columns["instance_status"].HeaderText = text("column_status", dg_instances.Columns["instance_status"].HeaderText);
            dg_instances.Columns["instance_mode"].HeaderText = text("column_mode", dg_instances.Columns["instance_mode"].HeaderText);
            dg_instances.Columns["instance_frequency"].HeaderText = text("column_frequency", dg_instances.Columns["instance_frequency"].HeaderText);
            dg_instances.Columns["instance_last_seen"].HeaderText = text("column_last_seen", dg_instances.Columns["instance_last_seen"].HeaderText);
            button_close.Text = text("button_close", button_close.Text);
            text_online = text("online", text_online);
            text_offline = text("offline", text_offline);
            text_this_one = text("this_one", text_this_one);
            text_messages = text("messages", text_messages);
            text_cluster_off = text("cluster_off", text_cluster_off);
            // Only the exact value rtl mirrors the form.
            if (direction == "rtl") RightToLeft = RightToLeft.Yes;
        }

        void Form60_Load(object sender, EventArgs e)
        {
            if (VarAC.software_id == 2)
            {
                Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
            }
            BackColor = VarAC.color_background;
            ForeColor = VarAC.color_foreground;
            label_messages.ForeColor = VarAC.color_foreground;
            dg_instances.BackgroundColor = VarAC.color_background;
            dg_instances.DefaultCellStyle.BackColor = VarAC.color_background;
            dg_instances.DefaultCellStyle.ForeColor = VarAC.color_foreground;
            button_close.ForeColor = VarAC.color_button_enabled_foreground;
            button_close.BackColor = VarAC.color_button_set2_background;
            button_close.FlatStyle = VarAC.button_style;
            ui_uplift.apply(this);
            // Filled once before the timer starts, so the view is not empty for the first five
            // seconds.
            load_instances();
            refresh_timer.Start();
        }

        /// <summary>
        /// Reads the instances (the core's map_get_instances) and the relayed-message counts into the view;
        /// an instance counts as online while its keepalive is within the cluster's grace.
        /// </summary>
        void load_instances()
        {
            try
            {
                // A grace of zero or less in the settings falls back to 120 seconds.
                double grace = VarAC.varac_cluster_instance_is_busy_keepalive_grace > 0 ? VarAC.varac_cluster_instance_is_busy_keepalive_grace : 120;
                // The selection is restored by row position after the rebuild, not by instance id.
                int selected = dg_instances.CurrentRow != null ? dg_instances.CurrentRow.Index : -1;
                dg_instances.Rows.Clear();
                int count = 0, failed = 0;
                foreach (VarAC.map_instance m in VarAC.map_get_instances(instance_list_days))
                {
                    string name = m.name ?? "";
                    if (m.id == VarAC.varac_cluster_instance_number) name = (name + " " + text_this_one).Trim();
                    // DateTime.MinValue marks an instance never seen, so it is offline and its
                    // last-seen cell stays empty.
                    bool seen = m.last_seen > DateTime.MinValue;
                    // This instance is always shown online, even before its own keepalive is
                    // written. Others need a last_seen within grace: seen 90 s ago with a grace of
                    // 120 is online.
                    bool online = m.id == VarAC.varac_cluster_instance_number || (seen && (DateTime.UtcNow - m.last_seen).TotalSeconds <= grace);
                    int row = dg_instances.Rows.Add(m.id, name, online ? text_online : text_offline, m.mode ?? "",
                        m.frequency > 0 ? VarAC.convert_freq_long_to_string(m.frequency) : "",
                        seen ? m.last_seen.ToString(VarAC.datetime_format) : "");
                    dg_instances.Rows[row].Cells["instance_status"].Style.ForeColor = online ? Color.LimeGreen : Color.Gray;
                }
                using (SQLiteConnection conn = VarAC.db_connect())
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*), SUM(CASE WHEN message_status_id = 5 THEN 1 ELSE 0 END) FROM cluster_interconnect WHERE creation_time >= @since", conn))
                    {
                        cmd.Parameters.AddWithValue("@since", DateTime.UtcNow.AddDays(-1));
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.Read())
                            {
                                // With no rows in the last 24 hours COUNT gives 0 but SUM gives
                                // NULL, so both columns are checked for DBNull.
                                count = rdr[0] == DBNull.Value ? 0 : Convert.ToInt32(rdr[0]);
                                failed = rdr[1] == DBNull.Value ? 0 : Convert.ToInt32(rdr[1]);
                            }
                        }
                    }
                }
                if (selected >= 0 && selected < dg_instances.Rows.Count) dg_instances.CurrentCell = dg_instances.Rows[selected].Cells[0];
                string messages = text_messages.Replace("{{count}}", count.ToString()).Replace("{{failed}}", failed.ToString());
                // When the cluster is off, the notice goes above the counts, which are still
                // shown.
                label_messages.Text = VarAC.varac_cluster_enabled ? messages : text_cluster_off + Environment.NewLine + messages;
            }
            catch (Exception ex)
            {
                // Errors are only logged; the timer calls this again every five seconds.
                VarAC.write_log("Error: reading the cluster instances: " + ex.Message);
            }
        }
    }
}
