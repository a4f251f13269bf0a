namespace VarAC
{
    partial class Form48
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form48));
            this.combobox_callsign = new System.Windows.Forms.ComboBox();
            this.button_analyze = new System.Windows.Forms.Button();
            this.chart_snr_by_hour = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dg_snr_by_hour = new System.Windows.Forms.DataGridView();
            this.hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avg_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beacons_cqs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number_of_callsigns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callsigns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_callsign = new System.Windows.Forms.Label();
            this.combobox_band = new System.Windows.Forms.ComboBox();
            this.label_band = new System.Windows.Forms.Label();
            this.combobox_last_days = new System.Windows.Forms.ComboBox();
            this.label_last_days = new System.Windows.Forms.Label();
            this.textbox_locator_prefix = new System.Windows.Forms.TextBox();
            this.label_locator_prefix = new System.Windows.Forms.Label();
            this.button_copy_graph_to_clipboard = new System.Windows.Forms.Button();
            this.checkbox_highlight_current_timeframe = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart_snr_by_hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_snr_by_hour)).BeginInit();
            this.SuspendLayout();
            // combobox_callsign
            this.combobox_callsign.FormattingEnabled = true;
            this.combobox_callsign.Location = new System.Drawing.Point(68, 11);
            this.combobox_callsign.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_callsign.Name = "combobox_callsign";
            this.combobox_callsign.Size = new System.Drawing.Size(147, 21);
            this.combobox_callsign.TabIndex = 93;
            this.combobox_callsign.Text = "ALL";
            this.combobox_callsign.DropDown += new System.EventHandler(this.combobox_callsign_DropDown);
            // button_analyze
            this.button_analyze.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_analyze.Location = new System.Drawing.Point(735, 11);
            this.button_analyze.Name = "button_analyze";
            this.button_analyze.Size = new System.Drawing.Size(118, 23);
            this.button_analyze.TabIndex = 90;
            this.button_analyze.Text = "ANALYZE";
            this.button_analyze.UseVisualStyleBackColor = true;
            this.button_analyze.Click += new System.EventHandler(this.button_analyze_Click);
            // chart_snr_by_hour
            this.chart_snr_by_hour.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart_snr_by_hour.ChartAreas.Add(chartArea1);
            this.chart_snr_by_hour.Location = new System.Drawing.Point(12, 202);
            this.chart_snr_by_hour.Name = "chart_snr_by_hour";
            this.chart_snr_by_hour.Size = new System.Drawing.Size(808, 251);
            this.chart_snr_by_hour.TabIndex = 94;
            this.chart_snr_by_hour.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_snr_by_hour_MouseMove);
            // dg_snr_by_hour
            this.dg_snr_by_hour.AllowUserToAddRows = false;
            this.dg_snr_by_hour.AllowUserToDeleteRows = false;
            this.dg_snr_by_hour.AllowUserToResizeColumns = false;
            this.dg_snr_by_hour.AllowUserToResizeRows = false;
            this.dg_snr_by_hour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_snr_by_hour.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dg_snr_by_hour.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_snr_by_hour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_snr_by_hour.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_snr_by_hour.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dg_snr_by_hour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_snr_by_hour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hour,
            this.avg_snr,
            this.max_snr,
            this.beacons_cqs,
            this.number_of_callsigns,
            this.callsigns});
            this.dg_snr_by_hour.EnableHeadersVisualStyles = false;
            this.dg_snr_by_hour.GridColor = System.Drawing.SystemColors.Control;
            this.dg_snr_by_hour.Location = new System.Drawing.Point(12, 44);
            this.dg_snr_by_hour.Margin = new System.Windows.Forms.Padding(2);
            this.dg_snr_by_hour.MultiSelect = false;
            this.dg_snr_by_hour.Name = "dg_snr_by_hour";
            this.dg_snr_by_hour.ReadOnly = true;
            this.dg_snr_by_hour.RowHeadersVisible = false;
            this.dg_snr_by_hour.RowHeadersWidth = 62;
            this.dg_snr_by_hour.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_snr_by_hour.Size = new System.Drawing.Size(841, 153);
            this.dg_snr_by_hour.TabIndex = 341;
            // hour
            this.hour.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hour.FillWeight = 10F;
            this.hour.HeaderText = "Hour";
            this.hour.MinimumWidth = 8;
            this.hour.Name = "hour";
            this.hour.ReadOnly = true;
            // avg_snr
            this.avg_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.avg_snr.FillWeight = 10F;
            this.avg_snr.HeaderText = "Avarage SNR";
            this.avg_snr.MinimumWidth = 8;
            this.avg_snr.Name = "avg_snr";
            this.avg_snr.ReadOnly = true;
            // max_snr
            this.max_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.max_snr.FillWeight = 10F;
            this.max_snr.HeaderText = "Maximum SNR";
            this.max_snr.MinimumWidth = 8;
            this.max_snr.Name = "max_snr";
            this.max_snr.ReadOnly = true;
            // beacons_cqs
            this.beacons_cqs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.beacons_cqs.FillWeight = 10F;
            this.beacons_cqs.HeaderText = "Beacons/CQs";
            this.beacons_cqs.MinimumWidth = 8;
            this.beacons_cqs.Name = "beacons_cqs";
            this.beacons_cqs.ReadOnly = true;
            // number_of_callsigns
            this.number_of_callsigns.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.number_of_callsigns.FillWeight = 10F;
            this.number_of_callsigns.HeaderText = "# of Callsigns";
            this.number_of_callsigns.MinimumWidth = 8;
            this.number_of_callsigns.Name = "number_of_callsigns";
            this.number_of_callsigns.ReadOnly = true;
            // callsigns
            this.callsigns.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.callsigns.FillWeight = 20F;
            this.callsigns.HeaderText = "Callsigns";
            this.callsigns.MinimumWidth = 8;
            this.callsigns.Name = "callsigns";
            this.callsigns.ReadOnly = true;
            // label_callsign
            this.label_callsign.Location = new System.Drawing.Point(12, 15);
            this.label_callsign.Name = "label_callsign";
            this.label_callsign.Size = new System.Drawing.Size(46, 13);
            this.label_callsign.TabIndex = 342;
            this.label_callsign.Text = "Callsign:";
            this.label_callsign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // combobox_band
            this.combobox_band.FormattingEnabled = true;
            this.combobox_band.Items.AddRange(new object[] {
            "ALL",
            "1.2cm",
            "3cm",
            "5cm",
            "13cm",
            "23cm",
            "70cm",
            "2m",
            "6m",
            "8m",
            "10m",
            "12m",
            "15m",
            "17m",
            "20m",
            "30m",
            "40m",
            "60m",
            "80m",
            "160m"});
            this.combobox_band.Location = new System.Drawing.Point(478, 11);
            this.combobox_band.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_band.Name = "combobox_band";
            this.combobox_band.Size = new System.Drawing.Size(65, 21);
            this.combobox_band.TabIndex = 346;
            this.combobox_band.Text = "20m";
            // label_band
            this.label_band.Location = new System.Drawing.Point(421, 15);
            this.label_band.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_band.Name = "label_band";
            this.label_band.Size = new System.Drawing.Size(53, 13);
            this.label_band.TabIndex = 345;
            this.label_band.Text = "Band:";
            this.label_band.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // combobox_last_days
            this.combobox_last_days.FormattingEnabled = true;
            this.combobox_last_days.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "60",
            "90",
            "180",
            "365"});
            this.combobox_last_days.Location = new System.Drawing.Point(645, 11);
            this.combobox_last_days.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_last_days.Name = "combobox_last_days";
            this.combobox_last_days.Size = new System.Drawing.Size(65, 21);
            this.combobox_last_days.TabIndex = 348;
            this.combobox_last_days.Text = "30";
            // label_last_days
            this.label_last_days.Location = new System.Drawing.Point(554, 15);
            this.label_last_days.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_last_days.Name = "label_last_days";
            this.label_last_days.Size = new System.Drawing.Size(87, 13);
            this.label_last_days.TabIndex = 347;
            this.label_last_days.Text = "Last days:";
            this.label_last_days.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // textbox_locator_prefix
            this.textbox_locator_prefix.Location = new System.Drawing.Point(318, 11);
            this.textbox_locator_prefix.Name = "textbox_locator_prefix";
            this.textbox_locator_prefix.Size = new System.Drawing.Size(92, 20);
            this.textbox_locator_prefix.TabIndex = 89;
            // label_locator_prefix
            this.label_locator_prefix.Location = new System.Drawing.Point(219, 15);
            this.label_locator_prefix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_locator_prefix.Name = "label_locator_prefix";
            this.label_locator_prefix.Size = new System.Drawing.Size(94, 13);
            this.label_locator_prefix.TabIndex = 349;
            this.label_locator_prefix.Text = "Locator prefix:";
            this.label_locator_prefix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // button_copy_graph_to_clipboard
            this.button_copy_graph_to_clipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_copy_graph_to_clipboard.BackColor = System.Drawing.Color.PowderBlue;
            this.button_copy_graph_to_clipboard.Location = new System.Drawing.Point(324, 462);
            this.button_copy_graph_to_clipboard.Margin = new System.Windows.Forms.Padding(2);
            this.button_copy_graph_to_clipboard.Name = "button_copy_graph_to_clipboard";
            this.button_copy_graph_to_clipboard.Size = new System.Drawing.Size(182, 21);
            this.button_copy_graph_to_clipboard.TabIndex = 350;
            this.button_copy_graph_to_clipboard.Text = "COPY GRAPH TO CLIPBOARD";
            this.button_copy_graph_to_clipboard.UseVisualStyleBackColor = false;
            this.button_copy_graph_to_clipboard.Click += new System.EventHandler(this.button_copy_graph_to_clipboard_Click);
            // checkbox_highlight_current_timeframe
            this.checkbox_highlight_current_timeframe.AutoSize = true;
            this.checkbox_highlight_current_timeframe.Checked = true;
            this.checkbox_highlight_current_timeframe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_highlight_current_timeframe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_highlight_current_timeframe.Location = new System.Drawing.Point(12, 465);
            this.checkbox_highlight_current_timeframe.Name = "checkbox_highlight_current_timeframe";
            this.checkbox_highlight_current_timeframe.Size = new System.Drawing.Size(151, 17);
            this.checkbox_highlight_current_timeframe.TabIndex = 351;
            this.checkbox_highlight_current_timeframe.Text = "Highlight current timeframe";
            this.checkbox_highlight_current_timeframe.UseVisualStyleBackColor = true;
            this.checkbox_highlight_current_timeframe.CheckedChanged += new System.EventHandler(this.checkbox_highlight_current_timeframe_CheckedChanged);
            // Form48
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 490);
            this.Controls.Add(this.checkbox_highlight_current_timeframe);
            this.Controls.Add(this.button_copy_graph_to_clipboard);
            this.Controls.Add(this.label_locator_prefix);
            this.Controls.Add(this.combobox_last_days);
            this.Controls.Add(this.label_last_days);
            this.Controls.Add(this.combobox_band);
            this.Controls.Add(this.label_band);
            this.Controls.Add(this.label_callsign);
            this.Controls.Add(this.dg_snr_by_hour);
            this.Controls.Add(this.chart_snr_by_hour);
            this.Controls.Add(this.combobox_callsign);
            this.Controls.Add(this.textbox_locator_prefix);
            this.Controls.Add(this.button_analyze);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(881, 500);
            this.Name = "Form48";
            this.Text = "Path analyzer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form48_FormClosing);
            this.Load += new System.EventHandler(this.Form48_Load);
            this.Shown += new System.EventHandler(this.Form48_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.chart_snr_by_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_snr_by_hour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox combobox_callsign;
        private System.Windows.Forms.Button button_analyze;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_snr_by_hour;
        private System.Windows.Forms.DataGridView dg_snr_by_hour;
        private System.Windows.Forms.Label label_callsign;
        private System.Windows.Forms.ComboBox combobox_band;
        private System.Windows.Forms.Label label_band;
        private System.Windows.Forms.ComboBox combobox_last_days;
        private System.Windows.Forms.Label label_last_days;
        private System.Windows.Forms.TextBox textbox_locator_prefix;
        private System.Windows.Forms.Label label_locator_prefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn hour;
        private System.Windows.Forms.DataGridViewTextBoxColumn avg_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn max_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn beacons_cqs;
        private System.Windows.Forms.DataGridViewTextBoxColumn number_of_callsigns;
        private System.Windows.Forms.DataGridViewTextBoxColumn callsigns;
        private System.Windows.Forms.Button button_copy_graph_to_clipboard;
        private System.Windows.Forms.CheckBox checkbox_highlight_current_timeframe;
    }
}
