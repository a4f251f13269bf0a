namespace VarAC
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using global::VarAC.Properties;

    public partial class Form58 : Form
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form58));
            this.map = new map_canvas();
            this.combobox_map_selector = new ComboBox();
            this.combobox_map_hours = new ComboBox();
            this.checkbox_beacons = new CheckBox();
            this.checkbox_cq = new CheckBox();
            this.checkbox_qso = new CheckBox();
            this.checkbox_broadcast = new CheckBox();
            this.label_loading = new Label();
            this.combobox_map_lines = new ComboBox();
            this.label_map_type = new Label();
            this.label_map_timeframe = new Label();
            this.label_map_lines = new Label();
            this.label_band = new Label();
            this.combobox_band = new ComboBox();
            this.label_locator_disclaimer = new Label();
            this.label_beacon_color = new Label();
            this.label_cq_color = new Label();
            this.label_broadcast_color = new Label();
            this.label_qso_color = new Label();
            this.checkbox_alerts = new CheckBox();
            this.label_instance = new Label();
            this.combobox_instance = new ComboBox();
            this.checkbox_emcomm = new CheckBox();
            this.checkbox_top = new CheckBox();
            this.checkbox_callsigns = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.map)).BeginInit();
            this.SuspendLayout();
            //
            // map
            //
            this.map.BackgroundImageLayout = ImageLayout.Zoom;
            this.map.Dock = DockStyle.Fill;
            this.map.ErrorImage = null;
            this.map.InitialImage = global::VarAC.Properties.Resources.worldmap_terrain;
            this.map.Location = new Point(0, 0);
            this.map.Name = "map";
            this.map.Size = new Size(1101, 556);
            this.map.TabIndex = 0;
            this.map.TabStop = false;
            this.map.Paint += new PaintEventHandler(this.map_Paint);
            this.map.MouseDown += new MouseEventHandler(this.map_MouseDown);
            this.map.MouseMove += new MouseEventHandler(this.map_MouseMove);
            this.map.MouseUp += new MouseEventHandler(this.map_MouseUp);
            this.map.MouseWheel += new MouseEventHandler(this.map_MouseWheel);
            //
            // combobox_map_selector
            //
            this.combobox_map_selector.FormattingEnabled = true;
            this.combobox_map_selector.Items.AddRange(new object[]
            {
                "Terrain",
                "Flat",
                "Night"
            });
            this.combobox_map_selector.Location = new Point(65, 14);
            this.combobox_map_selector.Name = "combobox_map_selector";
            this.combobox_map_selector.Size = new Size(79, 21);
            this.combobox_map_selector.TabIndex = 1;
            this.combobox_map_selector.SelectedIndexChanged += new EventHandler(this.combobox_map_selector_SelectedIndexChanged);
            //
            // combobox_map_hours
            //
            this.combobox_map_hours.FormattingEnabled = true;
            this.combobox_map_hours.Location = new Point(65, 39);
            this.combobox_map_hours.Name = "combobox_map_hours";
            this.combobox_map_hours.Size = new Size(79, 21);
            this.combobox_map_hours.TabIndex = 2;
            this.combobox_map_hours.SelectedIndexChanged += new EventHandler(this.combobox_map_hours_SelectedIndexChanged);
            //
            // checkbox_beacons
            //
            this.checkbox_beacons.AutoSize = true;
            this.checkbox_beacons.Checked = true;
            this.checkbox_beacons.CheckState = CheckState.Checked;
            this.checkbox_beacons.Location = new Point(34, 144);
            this.checkbox_beacons.Name = "checkbox_beacons";
            this.checkbox_beacons.Size = new Size(68, 17);
            this.checkbox_beacons.TabIndex = 3;
            this.checkbox_beacons.Text = "Beacons";
            this.checkbox_beacons.UseVisualStyleBackColor = true;
            this.checkbox_beacons.CheckedChanged += new EventHandler(this.checkbox_type_CheckedChanged);
            //
            // checkbox_cq
            //
            this.checkbox_cq.AutoSize = true;
            this.checkbox_cq.Location = new Point(34, 165);
            this.checkbox_cq.Name = "checkbox_cq";
            this.checkbox_cq.Size = new Size(46, 17);
            this.checkbox_cq.TabIndex = 4;
            this.checkbox_cq.Text = "CQs";
            this.checkbox_cq.UseVisualStyleBackColor = true;
            this.checkbox_cq.CheckedChanged += new EventHandler(this.checkbox_type_CheckedChanged);
            //
            // checkbox_qso
            //
            this.checkbox_qso.AutoSize = true;
            this.checkbox_qso.BackColor = Color.Transparent;
            this.checkbox_qso.Location = new Point(34, 209);
            this.checkbox_qso.Name = "checkbox_qso";
            this.checkbox_qso.Size = new Size(54, 17);
            this.checkbox_qso.TabIndex = 5;
            this.checkbox_qso.Text = "QSOs";
            this.checkbox_qso.UseVisualStyleBackColor = false;
            this.checkbox_qso.CheckedChanged += new EventHandler(this.checkbox_type_CheckedChanged);
            //
            // checkbox_broadcast
            //
            this.checkbox_broadcast.AutoSize = true;
            this.checkbox_broadcast.Location = new Point(34, 186);
            this.checkbox_broadcast.Name = "checkbox_broadcast";
            this.checkbox_broadcast.Size = new Size(79, 17);
            this.checkbox_broadcast.TabIndex = 6;
            this.checkbox_broadcast.Text = "Broadcasts";
            this.checkbox_broadcast.UseVisualStyleBackColor = true;
            this.checkbox_broadcast.CheckedChanged += new EventHandler(this.checkbox_type_CheckedChanged);
            //
            // label_loading
            //
            this.label_loading.Anchor = AnchorStyles.None;
            this.label_loading.AutoSize = true;
            this.label_loading.BackColor = Color.Transparent;
            this.label_loading.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_loading.ForeColor = Color.White;
            this.label_loading.Location = new Point(462, 256);
            this.label_loading.Name = "label_loading";
            this.label_loading.Size = new Size(179, 39);
            this.label_loading.TabIndex = 7;
            this.label_loading.Text = "Loading...";
            //
            // combobox_map_lines
            //
            this.combobox_map_lines.FormattingEnabled = true;
            this.combobox_map_lines.Items.AddRange(new object[]
            {
                "Animated",
                "Static",
                "Hidden"
            });
            this.combobox_map_lines.Location = new Point(65, 64);
            this.combobox_map_lines.Name = "combobox_map_lines";
            this.combobox_map_lines.Size = new Size(79, 21);
            this.combobox_map_lines.TabIndex = 8;
            //
            // label_map_type
            //
            this.label_map_type.AutoSize = true;
            this.label_map_type.Location = new Point(11, 17);
            this.label_map_type.Name = "label_map_type";
            this.label_map_type.Size = new Size(28, 13);
            this.label_map_type.TabIndex = 9;
            this.label_map_type.Text = "Map";
            //
            // label_map_timeframe
            //
            this.label_map_timeframe.AutoSize = true;
            this.label_map_timeframe.Location = new Point(11, 43);
            this.label_map_timeframe.Name = "label_map_timeframe";
            this.label_map_timeframe.Size = new Size(30, 13);
            this.label_map_timeframe.TabIndex = 10;
            this.label_map_timeframe.Text = "Time";
            //
            // label_map_lines
            //
            this.label_map_lines.AutoSize = true;
            this.label_map_lines.Location = new Point(11, 67);
            this.label_map_lines.Name = "label_map_lines";
            this.label_map_lines.Size = new Size(32, 13);
            this.label_map_lines.TabIndex = 11;
            this.label_map_lines.Text = "Lines";
            //
            // label_band
            //
            this.label_band.AutoSize = true;
            this.label_band.Location = new Point(11, 92);
            this.label_band.Name = "label_band";
            this.label_band.Size = new Size(32, 13);
            this.label_band.TabIndex = 13;
            this.label_band.Text = "Band";
            //
            // combobox_band
            //
            this.combobox_band.FormattingEnabled = true;
            this.combobox_band.Items.AddRange(new object[]
            {
                "All",
                "160m",
                "80m",
                "60m",
                "40m",
                "30m",
                "20m",
                "17m",
                "15m",
                "12m",
                "11m",
                "10m",
                "8m",
                "6m",
                "2m",
                "70cm",
                "23cm",
                "13cm"
            });
            this.combobox_band.Location = new Point(65, 89);
            this.combobox_band.Name = "combobox_band";
            this.combobox_band.Size = new Size(79, 21);
            this.combobox_band.TabIndex = 12;
            //
            // label_locator_disclaimer
            //
            this.label_locator_disclaimer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_locator_disclaimer.Location = new Point(150, 17);
            this.label_locator_disclaimer.Name = "label_locator_disclaimer";
            this.label_locator_disclaimer.Size = new Size(234, 21);
            this.label_locator_disclaimer.TabIndex = 14;
            this.label_locator_disclaimer.Text = "Showing stations with a locator";
            //
            // label_beacon_color
            //
            this.label_beacon_color.AutoSize = true;
            this.label_beacon_color.BackColor = Color.Transparent;
            this.label_beacon_color.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_beacon_color.ForeColor = Color.Red;
            this.label_beacon_color.Location = new Point(10, 139);
            this.label_beacon_color.Name = "label_beacon_color";
            this.label_beacon_color.Size = new Size(21, 24);
            this.label_beacon_color.TabIndex = 15;
            this.label_beacon_color.Text = "●";
            //
            // label_cq_color
            //
            this.label_cq_color.AutoSize = true;
            this.label_cq_color.BackColor = Color.Transparent;
            this.label_cq_color.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_cq_color.ForeColor = Color.Orange;
            this.label_cq_color.Location = new Point(10, 161);
            this.label_cq_color.Name = "label_cq_color";
            this.label_cq_color.Size = new Size(21, 24);
            this.label_cq_color.TabIndex = 16;
            this.label_cq_color.Text = "●";
            //
            // label_broadcast_color
            //
            this.label_broadcast_color.AutoSize = true;
            this.label_broadcast_color.BackColor = Color.Transparent;
            this.label_broadcast_color.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_broadcast_color.ForeColor = Color.Magenta;
            this.label_broadcast_color.Location = new Point(10, 182);
            this.label_broadcast_color.Name = "label_broadcast_color";
            this.label_broadcast_color.Size = new Size(21, 24);
            this.label_broadcast_color.TabIndex = 17;
            this.label_broadcast_color.Text = "●";
            //
            // label_qso_color
            //
            this.label_qso_color.AutoSize = true;
            this.label_qso_color.BackColor = Color.Transparent;
            this.label_qso_color.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_qso_color.ForeColor = Color.Lime;
            this.label_qso_color.Location = new Point(10, 202);
            this.label_qso_color.Name = "label_qso_color";
            this.label_qso_color.Size = new Size(21, 24);
            this.label_qso_color.TabIndex = 18;
            this.label_qso_color.Text = "●";
            //
            // checkbox_alerts
            //
            this.checkbox_alerts.AutoSize = true;
            this.checkbox_alerts.BackColor = Color.Transparent;
            this.checkbox_alerts.Checked = true;
            this.checkbox_alerts.CheckState = CheckState.Checked;
            this.checkbox_alerts.Location = new Point(14, 271);
            this.checkbox_alerts.Name = "checkbox_alerts";
            this.checkbox_alerts.Size = new Size(52, 17);
            this.checkbox_alerts.TabIndex = 19;
            this.checkbox_alerts.Text = "Alerts";
            this.checkbox_alerts.UseVisualStyleBackColor = false;
            //
            // label_instance
            //
            this.label_instance.AutoSize = true;
            this.label_instance.Location = new Point(11, 117);
            this.label_instance.Name = "label_instance";
            this.label_instance.Size = new Size(48, 13);
            this.label_instance.TabIndex = 21;
            this.label_instance.Text = "Instance";
            //
            // combobox_instance
            //
            this.combobox_instance.FormattingEnabled = true;
            this.combobox_instance.Items.AddRange(new object[]
            {
                "All",
                "160m",
                "80m",
                "60m",
                "40m",
                "30m",
                "20m",
                "17m",
                "15m",
                "12m",
                "11m",
                "10m",
                "8m",
                "6m",
                "2m",
                "70cm",
                "23cm",
                "13cm"
            });
            this.combobox_instance.Location = new Point(65, 114);
            this.combobox_instance.Name = "combobox_instance";
            this.combobox_instance.Size = new Size(79, 21);
            this.combobox_instance.TabIndex = 20;
            //
            // checkbox_emcomm
            //
            this.checkbox_emcomm.AutoSize = true;
            this.checkbox_emcomm.BackColor = Color.Transparent;
            this.checkbox_emcomm.Checked = true;
            this.checkbox_emcomm.CheckState = CheckState.Checked;
            this.checkbox_emcomm.Location = new Point(14, 250);
            this.checkbox_emcomm.Name = "checkbox_emcomm";
            this.checkbox_emcomm.Size = new Size(132, 17);
            this.checkbox_emcomm.TabIndex = 22;
            this.checkbox_emcomm.Text = "Emergency (EmComm)";
            this.checkbox_emcomm.UseVisualStyleBackColor = false;
            //
            // checkbox_top
            //
            this.checkbox_top.AutoSize = true;
            this.checkbox_top.BackColor = Color.Transparent;
            this.checkbox_top.Checked = true;
            this.checkbox_top.CheckState = CheckState.Checked;
            this.checkbox_top.Location = new Point(14, 293);
            this.checkbox_top.Name = "checkbox_top";
            this.checkbox_top.Size = new Size(92, 17);
            this.checkbox_top.TabIndex = 23;
            this.checkbox_top.Text = "Always on top";
            this.checkbox_top.UseVisualStyleBackColor = false;
            this.checkbox_top.CheckedChanged += new EventHandler(this.checkbox_top_CheckedChanged);
            //
            // checkbox_callsigns
            //
            this.checkbox_callsigns.AutoSize = true;
            this.checkbox_callsigns.BackColor = Color.Transparent;
            this.checkbox_callsigns.Checked = true;
            this.checkbox_callsigns.CheckState = CheckState.Checked;
            this.checkbox_callsigns.Location = new Point(14, 229);
            this.checkbox_callsigns.Name = "checkbox_callsigns";
            this.checkbox_callsigns.Size = new Size(96, 17);
            this.checkbox_callsigns.TabIndex = 24;
            this.checkbox_callsigns.Text = "Show callsigns";
            this.checkbox_callsigns.UseVisualStyleBackColor = false;
            //
            // Map Form
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Zoom;
            this.ClientSize = new Size(1101, 556);
            this.Controls.Add(this.checkbox_callsigns);
            this.Controls.Add(this.checkbox_top);
            this.Controls.Add(this.checkbox_emcomm);
            this.Controls.Add(this.label_instance);
            this.Controls.Add(this.combobox_instance);
            this.Controls.Add(this.checkbox_alerts);
            this.Controls.Add(this.label_qso_color);
            this.Controls.Add(this.label_broadcast_color);
            this.Controls.Add(this.label_cq_color);
            this.Controls.Add(this.label_beacon_color);
            this.Controls.Add(this.label_locator_disclaimer);
            this.Controls.Add(this.label_band);
            this.Controls.Add(this.combobox_band);
            this.Controls.Add(this.label_map_lines);
            this.Controls.Add(this.label_map_timeframe);
            this.Controls.Add(this.label_map_type);
            this.Controls.Add(this.combobox_map_lines);
            this.Controls.Add(this.label_loading);
            this.Controls.Add(this.checkbox_broadcast);
            this.Controls.Add(this.checkbox_qso);
            this.Controls.Add(this.checkbox_cq);
            this.Controls.Add(this.checkbox_beacons);
            this.Controls.Add(this.combobox_map_hours);
            this.Controls.Add(this.combobox_map_selector);
            this.Controls.Add(this.map);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form58";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Map";
            this.FormClosing += new FormClosingEventHandler(this.Form58_FormClosing);
            this.Load += new System.EventHandler(this.Form58_Load);
            ((System.ComponentModel.ISupportInitialize)(this.map)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
