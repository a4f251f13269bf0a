namespace VarAC
{
    partial class Form15
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form15));
            this.label_previous_qsos = new System.Windows.Forms.Label();
            this.label_chat_history = new System.Windows.Forms.Label();
            this.dg_ch_last_heard_beacons = new System.Windows.Forms.DataGridView();
            this.beacon_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beacon_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beacon_bw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beacon_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_ch_last_heard_cq = new System.Windows.Forms.DataGridView();
            this.cq_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cq_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cq_bw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cq_locator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cq_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cq_snr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_beacon_history = new System.Windows.Forms.Label();
            this.label_cq_history = new System.Windows.Forms.Label();
            this.textbox_ch_callsign = new System.Windows.Forms.TextBox();
            this.label_qth = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.textbox_ch_name = new System.Windows.Forms.TextBox();
            this.textbox_ch_qth = new System.Windows.Forms.TextBox();
            this.textbox_ch_loc = new System.Windows.Forms.TextBox();
            this.label_locator = new System.Windows.Forms.Label();
            this.dg_ch_adif_history = new System.Windows.Forms.DataGridView();
            this.button_qrz_lookup = new System.Windows.Forms.Button();
            this.button_pskreporter_lookup = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.label_locator_distance = new System.Windows.Forms.Label();
            this.button_history_lookup = new System.Windows.Forms.Button();
            this.dg_broadcasts = new System.Windows.Forms.DataGridView();
            this.broadcasts_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broadcasts_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broadcasts_from = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broadcasts_to = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broadcasts_via = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broadcasts_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_broadcasts_history = new System.Windows.Forms.Label();
            this.button_edit = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.label_comments = new System.Windows.Forms.Label();
            this.textbox_ch_comments = new System.Windows.Forms.TextBox();
            this.dg_ch_data_stream_log = new System.Windows.Forms.DataGridView();
            this.guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_callsign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_image = new System.Windows.Forms.DataGridViewImageColumn();
            this.datastream_reply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsl_chat_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reply_on_chat_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qsoguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_file_path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastream_reaction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_select_a_qso_to_view_it = new System.Windows.Forms.Label();
            this.button_qsl_card = new System.Windows.Forms.Button();
            this.textbox_ch_email = new System.Windows.Forms.TextBox();
            this.label_email = new System.Windows.Forms.Label();
            this.label_callsign = new System.Windows.Forms.Label();
            this.qso_guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.submode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_snr_sent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_snr_received = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_locator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_duration_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_is_ping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qso_snr_chart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_last_heard_beacons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_last_heard_cq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_adif_history)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_broadcasts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_data_stream_log)).BeginInit();
            this.SuspendLayout();
            // 
            // label_previous_qsos
            // 
            this.label_previous_qsos.AutoSize = true;
            this.label_previous_qsos.Location = new System.Drawing.Point(12, 302);
            this.label_previous_qsos.Name = "label_previous_qsos";
            this.label_previous_qsos.Size = new System.Drawing.Size(79, 13);
            this.label_previous_qsos.TabIndex = 0;
            this.label_previous_qsos.Text = "Previous QSOs";
            // 
            // label_chat_history
            // 
            this.label_chat_history.AutoSize = true;
            this.label_chat_history.Location = new System.Drawing.Point(12, 419);
            this.label_chat_history.Name = "label_chat_history";
            this.label_chat_history.Size = new System.Drawing.Size(62, 13);
            this.label_chat_history.TabIndex = 1;
            this.label_chat_history.Text = "Chat history";
            // 
            // dg_ch_last_heard_beacons
            // 
            this.dg_ch_last_heard_beacons.AllowUserToAddRows = false;
            this.dg_ch_last_heard_beacons.AllowUserToDeleteRows = false;
            this.dg_ch_last_heard_beacons.AllowUserToResizeColumns = false;
            this.dg_ch_last_heard_beacons.AllowUserToResizeRows = false;
            this.dg_ch_last_heard_beacons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_ch_last_heard_beacons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dg_ch_last_heard_beacons.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_ch_last_heard_beacons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_ch_last_heard_beacons.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_ch_last_heard_beacons.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_ch_last_heard_beacons.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_ch_last_heard_beacons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_ch_last_heard_beacons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.beacon_band,
            this.beacon_time,
            this.beacon_bw,
            this.beacon_snr});
            this.dg_ch_last_heard_beacons.EnableHeadersVisualStyles = false;
            this.dg_ch_last_heard_beacons.GridColor = System.Drawing.SystemColors.Control;
            this.dg_ch_last_heard_beacons.Location = new System.Drawing.Point(359, 25);
            this.dg_ch_last_heard_beacons.Margin = new System.Windows.Forms.Padding(2);
            this.dg_ch_last_heard_beacons.MultiSelect = false;
            this.dg_ch_last_heard_beacons.Name = "dg_ch_last_heard_beacons";
            this.dg_ch_last_heard_beacons.ReadOnly = true;
            this.dg_ch_last_heard_beacons.RowHeadersVisible = false;
            this.dg_ch_last_heard_beacons.RowHeadersWidth = 62;
            this.dg_ch_last_heard_beacons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_ch_last_heard_beacons.Size = new System.Drawing.Size(239, 173);
            this.dg_ch_last_heard_beacons.TabIndex = 329;
            // 
            // beacon_band
            // 
            this.beacon_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.beacon_band.FillWeight = 20F;
            this.beacon_band.HeaderText = "Bnd";
            this.beacon_band.MinimumWidth = 8;
            this.beacon_band.Name = "beacon_band";
            this.beacon_band.ReadOnly = true;
            this.beacon_band.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // beacon_time
            // 
            this.beacon_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.beacon_time.FillWeight = 60F;
            this.beacon_time.HeaderText = "Time";
            this.beacon_time.MinimumWidth = 8;
            this.beacon_time.Name = "beacon_time";
            this.beacon_time.ReadOnly = true;
            this.beacon_time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // beacon_bw
            // 
            this.beacon_bw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.beacon_bw.FillWeight = 20F;
            this.beacon_bw.HeaderText = "BW";
            this.beacon_bw.MinimumWidth = 8;
            this.beacon_bw.Name = "beacon_bw";
            this.beacon_bw.ReadOnly = true;
            this.beacon_bw.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.beacon_bw.Visible = false;
            // 
            // beacon_snr
            // 
            this.beacon_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.beacon_snr.FillWeight = 20F;
            this.beacon_snr.HeaderText = "SNR";
            this.beacon_snr.MinimumWidth = 8;
            this.beacon_snr.Name = "beacon_snr";
            this.beacon_snr.ReadOnly = true;
            this.beacon_snr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dg_ch_last_heard_cq
            // 
            this.dg_ch_last_heard_cq.AllowUserToAddRows = false;
            this.dg_ch_last_heard_cq.AllowUserToDeleteRows = false;
            this.dg_ch_last_heard_cq.AllowUserToResizeColumns = false;
            this.dg_ch_last_heard_cq.AllowUserToResizeRows = false;
            this.dg_ch_last_heard_cq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_ch_last_heard_cq.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dg_ch_last_heard_cq.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_ch_last_heard_cq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_ch_last_heard_cq.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_ch_last_heard_cq.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_ch_last_heard_cq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg_ch_last_heard_cq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_ch_last_heard_cq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cq_band,
            this.cq_time,
            this.cq_bw,
            this.cq_locator,
            this.cq_type,
            this.cq_snr});
            this.dg_ch_last_heard_cq.EnableHeadersVisualStyles = false;
            this.dg_ch_last_heard_cq.GridColor = System.Drawing.SystemColors.Control;
            this.dg_ch_last_heard_cq.Location = new System.Drawing.Point(602, 25);
            this.dg_ch_last_heard_cq.Margin = new System.Windows.Forms.Padding(2);
            this.dg_ch_last_heard_cq.MultiSelect = false;
            this.dg_ch_last_heard_cq.Name = "dg_ch_last_heard_cq";
            this.dg_ch_last_heard_cq.ReadOnly = true;
            this.dg_ch_last_heard_cq.RowHeadersVisible = false;
            this.dg_ch_last_heard_cq.RowHeadersWidth = 62;
            this.dg_ch_last_heard_cq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_ch_last_heard_cq.Size = new System.Drawing.Size(313, 173);
            this.dg_ch_last_heard_cq.TabIndex = 328;
            // 
            // cq_band
            // 
            this.cq_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_band.FillWeight = 30.16856F;
            this.cq_band.HeaderText = "Bnd";
            this.cq_band.MinimumWidth = 8;
            this.cq_band.Name = "cq_band";
            this.cq_band.ReadOnly = true;
            this.cq_band.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cq_time
            // 
            this.cq_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_time.FillWeight = 120F;
            this.cq_time.HeaderText = "Time";
            this.cq_time.MinimumWidth = 8;
            this.cq_time.Name = "cq_time";
            this.cq_time.ReadOnly = true;
            this.cq_time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cq_bw
            // 
            this.cq_bw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_bw.FillWeight = 24.79167F;
            this.cq_bw.HeaderText = "BW";
            this.cq_bw.MinimumWidth = 8;
            this.cq_bw.Name = "cq_bw";
            this.cq_bw.ReadOnly = true;
            this.cq_bw.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cq_bw.Visible = false;
            // 
            // cq_locator
            // 
            this.cq_locator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_locator.FillWeight = 50F;
            this.cq_locator.HeaderText = "LOC";
            this.cq_locator.MinimumWidth = 8;
            this.cq_locator.Name = "cq_locator";
            this.cq_locator.ReadOnly = true;
            this.cq_locator.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cq_type
            // 
            this.cq_type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_type.FillWeight = 50F;
            this.cq_type.HeaderText = "Type";
            this.cq_type.MinimumWidth = 8;
            this.cq_type.Name = "cq_type";
            this.cq_type.ReadOnly = true;
            this.cq_type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cq_snr
            // 
            this.cq_snr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cq_snr.FillWeight = 30.16856F;
            this.cq_snr.HeaderText = "SNR";
            this.cq_snr.MinimumWidth = 8;
            this.cq_snr.Name = "cq_snr";
            this.cq_snr.ReadOnly = true;
            this.cq_snr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // label_beacon_history
            // 
            this.label_beacon_history.AutoSize = true;
            this.label_beacon_history.Location = new System.Drawing.Point(359, 10);
            this.label_beacon_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_beacon_history.Name = "label_beacon_history";
            this.label_beacon_history.Size = new System.Drawing.Size(120, 13);
            this.label_beacon_history.TabIndex = 327;
            this.label_beacon_history.Text = "Beacons history (1 year)";
            // 
            // label_cq_history
            // 
            this.label_cq_history.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_cq_history.AutoSize = true;
            this.label_cq_history.Location = new System.Drawing.Point(599, 9);
            this.label_cq_history.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_cq_history.Name = "label_cq_history";
            this.label_cq_history.Size = new System.Drawing.Size(117, 13);
            this.label_cq_history.TabIndex = 326;
            this.label_cq_history.Text = "CQ calls history (1 year)";
            // 
            // textbox_ch_callsign
            // 
            this.textbox_ch_callsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textbox_ch_callsign.Location = new System.Drawing.Point(81, 19);
            this.textbox_ch_callsign.Name = "textbox_ch_callsign";
            this.textbox_ch_callsign.Size = new System.Drawing.Size(135, 26);
            this.textbox_ch_callsign.TabIndex = 330;
            this.textbox_ch_callsign.TextChanged += new System.EventHandler(this.textbox_ch_callsign_TextChanged);
            this.textbox_ch_callsign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_ch_callsign_KeyDown);
            // 
            // label_qth
            // 
            this.label_qth.Location = new System.Drawing.Point(12, 81);
            this.label_qth.Name = "label_qth";
            this.label_qth.Size = new System.Drawing.Size(72, 13);
            this.label_qth.TabIndex = 331;
            this.label_qth.Text = "QTH:";
            this.label_qth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_name
            // 
            this.label_name.Location = new System.Drawing.Point(12, 52);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(63, 13);
            this.label_name.TabIndex = 332;
            this.label_name.Text = "Name:";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_ch_name
            // 
            this.textbox_ch_name.BackColor = System.Drawing.Color.Gainsboro;
            this.textbox_ch_name.Location = new System.Drawing.Point(81, 52);
            this.textbox_ch_name.Name = "textbox_ch_name";
            this.textbox_ch_name.ReadOnly = true;
            this.textbox_ch_name.Size = new System.Drawing.Size(135, 20);
            this.textbox_ch_name.TabIndex = 333;
            // 
            // textbox_ch_qth
            // 
            this.textbox_ch_qth.BackColor = System.Drawing.Color.Gainsboro;
            this.textbox_ch_qth.Location = new System.Drawing.Point(81, 78);
            this.textbox_ch_qth.Name = "textbox_ch_qth";
            this.textbox_ch_qth.ReadOnly = true;
            this.textbox_ch_qth.Size = new System.Drawing.Size(135, 20);
            this.textbox_ch_qth.TabIndex = 334;
            // 
            // textbox_ch_loc
            // 
            this.textbox_ch_loc.BackColor = System.Drawing.Color.Gainsboro;
            this.textbox_ch_loc.Location = new System.Drawing.Point(81, 104);
            this.textbox_ch_loc.Name = "textbox_ch_loc";
            this.textbox_ch_loc.ReadOnly = true;
            this.textbox_ch_loc.Size = new System.Drawing.Size(71, 20);
            this.textbox_ch_loc.TabIndex = 337;
            // 
            // label_locator
            // 
            this.label_locator.Location = new System.Drawing.Point(12, 107);
            this.label_locator.Name = "label_locator";
            this.label_locator.Size = new System.Drawing.Size(72, 13);
            this.label_locator.TabIndex = 336;
            this.label_locator.Text = "Locator:";
            this.label_locator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dg_ch_adif_history
            // 
            this.dg_ch_adif_history.AllowUserToAddRows = false;
            this.dg_ch_adif_history.AllowUserToDeleteRows = false;
            this.dg_ch_adif_history.AllowUserToResizeColumns = false;
            this.dg_ch_adif_history.AllowUserToResizeRows = false;
            this.dg_ch_adif_history.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_ch_adif_history.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dg_ch_adif_history.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_ch_adif_history.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_ch_adif_history.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_ch_adif_history.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dg_ch_adif_history.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_ch_adif_history.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.qso_guid,
            this.qso_time,
            this.qso_band,
            this.qso_frequency,
            this.submode,
            this.qso_snr_sent,
            this.qso_snr_received,
            this.qso_locator,
            this.qso_duration_min,
            this.qso_is_ping,
            this.qso_snr_chart});
            this.dg_ch_adif_history.EnableHeadersVisualStyles = false;
            this.dg_ch_adif_history.GridColor = System.Drawing.SystemColors.Control;
            this.dg_ch_adif_history.Location = new System.Drawing.Point(15, 319);
            this.dg_ch_adif_history.Margin = new System.Windows.Forms.Padding(2);
            this.dg_ch_adif_history.MultiSelect = false;
            this.dg_ch_adif_history.Name = "dg_ch_adif_history";
            this.dg_ch_adif_history.ReadOnly = true;
            this.dg_ch_adif_history.RowHeadersVisible = false;
            this.dg_ch_adif_history.RowHeadersWidth = 62;
            this.dg_ch_adif_history.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_ch_adif_history.Size = new System.Drawing.Size(900, 94);
            this.dg_ch_adif_history.TabIndex = 339;
            this.dg_ch_adif_history.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_ch_adif_history_CellClick);
            this.dg_ch_adif_history.SelectionChanged += new System.EventHandler(this.dg_ch_adif_history_SelectionChanged);
            // 
            // button_qrz_lookup
            // 
            this.button_qrz_lookup.Location = new System.Drawing.Point(228, 72);
            this.button_qrz_lookup.Name = "button_qrz_lookup";
            this.button_qrz_lookup.Size = new System.Drawing.Size(123, 26);
            this.button_qrz_lookup.TabIndex = 340;
            this.button_qrz_lookup.Text = "QRZ Lookup";
            this.button_qrz_lookup.UseVisualStyleBackColor = true;
            this.button_qrz_lookup.Click += new System.EventHandler(this.button_ch_qrz_lookup_Click);
            // 
            // button_pskreporter_lookup
            // 
            this.button_pskreporter_lookup.Location = new System.Drawing.Point(228, 99);
            this.button_pskreporter_lookup.Name = "button_pskreporter_lookup";
            this.button_pskreporter_lookup.Size = new System.Drawing.Size(123, 27);
            this.button_pskreporter_lookup.TabIndex = 341;
            this.button_pskreporter_lookup.Text = "PSK Reporter Lookup";
            this.button_pskreporter_lookup.UseVisualStyleBackColor = true;
            this.button_pskreporter_lookup.Click += new System.EventHandler(this.button_ch_pskreporter_lookup_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_close.Location = new System.Drawing.Point(365, 526);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(167, 26);
            this.button_close.TabIndex = 342;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_ch_close_Click);
            // 
            // label_locator_distance
            // 
            this.label_locator_distance.AutoSize = true;
            this.label_locator_distance.Location = new System.Drawing.Point(158, 107);
            this.label_locator_distance.Name = "label_locator_distance";
            this.label_locator_distance.Size = new System.Drawing.Size(49, 13);
            this.label_locator_distance.TabIndex = 343;
            this.label_locator_distance.Text = "Distance";
            // 
            // button_history_lookup
            // 
            this.button_history_lookup.Location = new System.Drawing.Point(228, 18);
            this.button_history_lookup.Name = "button_history_lookup";
            this.button_history_lookup.Size = new System.Drawing.Size(123, 26);
            this.button_history_lookup.TabIndex = 344;
            this.button_history_lookup.Text = "History lookup";
            this.button_history_lookup.UseVisualStyleBackColor = true;
            this.button_history_lookup.Click += new System.EventHandler(this.button_history_lookup_Click);
            // 
            // dg_broadcasts
            // 
            this.dg_broadcasts.AllowUserToAddRows = false;
            this.dg_broadcasts.AllowUserToDeleteRows = false;
            this.dg_broadcasts.AllowUserToResizeColumns = false;
            this.dg_broadcasts.AllowUserToResizeRows = false;
            this.dg_broadcasts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_broadcasts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.dg_broadcasts.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_broadcasts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_broadcasts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_broadcasts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_broadcasts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dg_broadcasts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_broadcasts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.broadcasts_band,
            this.broadcasts_time,
            this.broadcasts_from,
            this.broadcasts_to,
            this.broadcasts_via,
            this.broadcasts_message});
            this.dg_broadcasts.EnableHeadersVisualStyles = false;
            this.dg_broadcasts.GridColor = System.Drawing.SystemColors.Control;
            this.dg_broadcasts.Location = new System.Drawing.Point(15, 222);
            this.dg_broadcasts.Margin = new System.Windows.Forms.Padding(2);
            this.dg_broadcasts.MultiSelect = false;
            this.dg_broadcasts.Name = "dg_broadcasts";
            this.dg_broadcasts.ReadOnly = true;
            this.dg_broadcasts.RowHeadersVisible = false;
            this.dg_broadcasts.RowHeadersWidth = 62;
            this.dg_broadcasts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_broadcasts.Size = new System.Drawing.Size(900, 74);
            this.dg_broadcasts.TabIndex = 372;
            // 
            // broadcasts_band
            // 
            this.broadcasts_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_band.FillWeight = 10F;
            this.broadcasts_band.HeaderText = "Bnd";
            this.broadcasts_band.MinimumWidth = 8;
            this.broadcasts_band.Name = "broadcasts_band";
            this.broadcasts_band.ReadOnly = true;
            this.broadcasts_band.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // broadcasts_time
            // 
            this.broadcasts_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_time.FillWeight = 30F;
            this.broadcasts_time.HeaderText = "Time";
            this.broadcasts_time.MinimumWidth = 8;
            this.broadcasts_time.Name = "broadcasts_time";
            this.broadcasts_time.ReadOnly = true;
            this.broadcasts_time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // broadcasts_from
            // 
            this.broadcasts_from.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_from.FillWeight = 20F;
            this.broadcasts_from.HeaderText = "From";
            this.broadcasts_from.MinimumWidth = 8;
            this.broadcasts_from.Name = "broadcasts_from";
            this.broadcasts_from.ReadOnly = true;
            this.broadcasts_from.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // broadcasts_to
            // 
            this.broadcasts_to.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_to.FillWeight = 20F;
            this.broadcasts_to.HeaderText = "To";
            this.broadcasts_to.MinimumWidth = 8;
            this.broadcasts_to.Name = "broadcasts_to";
            this.broadcasts_to.ReadOnly = true;
            this.broadcasts_to.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // broadcasts_via
            // 
            this.broadcasts_via.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_via.FillWeight = 20F;
            this.broadcasts_via.HeaderText = "Via";
            this.broadcasts_via.MinimumWidth = 8;
            this.broadcasts_via.Name = "broadcasts_via";
            this.broadcasts_via.ReadOnly = true;
            // 
            // broadcasts_message
            // 
            this.broadcasts_message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.broadcasts_message.FillWeight = 110F;
            this.broadcasts_message.HeaderText = "Broadcast message";
            this.broadcasts_message.MinimumWidth = 8;
            this.broadcasts_message.Name = "broadcasts_message";
            this.broadcasts_message.ReadOnly = true;
            this.broadcasts_message.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // label_broadcasts_history
            // 
            this.label_broadcasts_history.AutoSize = true;
            this.label_broadcasts_history.Location = new System.Drawing.Point(13, 208);
            this.label_broadcasts_history.Name = "label_broadcasts_history";
            this.label_broadcasts_history.Size = new System.Drawing.Size(93, 13);
            this.label_broadcasts_history.TabIndex = 373;
            this.label_broadcasts_history.Text = "Broadcasts history";
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(228, 45);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(60, 26);
            this.button_edit.TabIndex = 374;
            this.button_edit.Text = "EDIT";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_save
            // 
            this.button_save.Enabled = false;
            this.button_save.Location = new System.Drawing.Point(291, 45);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(60, 26);
            this.button_save.TabIndex = 375;
            this.button_save.Text = "SAVE";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // label_comments
            // 
            this.label_comments.Location = new System.Drawing.Point(12, 157);
            this.label_comments.Name = "label_comments";
            this.label_comments.Size = new System.Drawing.Size(72, 13);
            this.label_comments.TabIndex = 376;
            this.label_comments.Text = "Comments:";
            this.label_comments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textbox_ch_comments
            // 
            this.textbox_ch_comments.BackColor = System.Drawing.Color.Gainsboro;
            this.textbox_ch_comments.Location = new System.Drawing.Point(81, 156);
            this.textbox_ch_comments.Multiline = true;
            this.textbox_ch_comments.Name = "textbox_ch_comments";
            this.textbox_ch_comments.ReadOnly = true;
            this.textbox_ch_comments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textbox_ch_comments.Size = new System.Drawing.Size(270, 42);
            this.textbox_ch_comments.TabIndex = 377;
            // 
            // dg_ch_data_stream_log
            // 
            this.dg_ch_data_stream_log.AllowUserToAddRows = false;
            this.dg_ch_data_stream_log.AllowUserToDeleteRows = false;
            this.dg_ch_data_stream_log.AllowUserToResizeColumns = false;
            this.dg_ch_data_stream_log.AllowUserToResizeRows = false;
            this.dg_ch_data_stream_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_ch_data_stream_log.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dg_ch_data_stream_log.BackgroundColor = System.Drawing.Color.White;
            this.dg_ch_data_stream_log.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg_ch_data_stream_log.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_ch_data_stream_log.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dg_ch_data_stream_log.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_ch_data_stream_log.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.guid,
            this.datastream_time,
            this.datastream_callsign,
            this.datastream_message,
            this.datastream_image,
            this.datastream_reply,
            this.dsl_chat_id,
            this.reply_on_chat_id,
            this.qsoguid,
            this.datastream_file_path,
            this.datastream_reaction});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_ch_data_stream_log.DefaultCellStyle = dataGridViewCellStyle4;
            this.dg_ch_data_stream_log.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_ch_data_stream_log.EnableHeadersVisualStyles = false;
            this.dg_ch_data_stream_log.Location = new System.Drawing.Point(15, 439);
            this.dg_ch_data_stream_log.MultiSelect = false;
            this.dg_ch_data_stream_log.Name = "dg_ch_data_stream_log";
            this.dg_ch_data_stream_log.RowHeadersVisible = false;
            this.dg_ch_data_stream_log.RowHeadersWidth = 62;
            this.dg_ch_data_stream_log.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_ch_data_stream_log.Size = new System.Drawing.Size(900, 82);
            this.dg_ch_data_stream_log.TabIndex = 378;
            this.dg_ch_data_stream_log.Visible = false;
            this.dg_ch_data_stream_log.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_ch_data_stream_log_CellClick);
            this.dg_ch_data_stream_log.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_ch_data_stream_log_CellDoubleClick);
            // 
            // guid
            // 
            this.guid.HeaderText = "guid";
            this.guid.MinimumWidth = 8;
            this.guid.Name = "guid";
            this.guid.ReadOnly = true;
            this.guid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.guid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.guid.Visible = false;
            this.guid.Width = 150;
            // 
            // datastream_time
            // 
            this.datastream_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.datastream_time.FillWeight = 8F;
            this.datastream_time.HeaderText = "Time";
            this.datastream_time.MinimumWidth = 8;
            this.datastream_time.Name = "datastream_time";
            this.datastream_time.ReadOnly = true;
            this.datastream_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datastream_time.Width = 35;
            // 
            // datastream_callsign
            // 
            this.datastream_callsign.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.datastream_callsign.FillWeight = 15F;
            this.datastream_callsign.HeaderText = "Callsign";
            this.datastream_callsign.MinimumWidth = 8;
            this.datastream_callsign.Name = "datastream_callsign";
            this.datastream_callsign.ReadOnly = true;
            this.datastream_callsign.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datastream_callsign.Width = 48;
            // 
            // datastream_message
            // 
            this.datastream_message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.datastream_message.FillWeight = 75F;
            this.datastream_message.HeaderText = "Datastream message";
            this.datastream_message.MinimumWidth = 8;
            this.datastream_message.Name = "datastream_message";
            this.datastream_message.ReadOnly = true;
            this.datastream_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // datastream_image
            // 
            this.datastream_image.HeaderText = "Image";
            this.datastream_image.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.datastream_image.MinimumWidth = 80;
            this.datastream_image.Name = "datastream_image";
            this.datastream_image.ReadOnly = true;
            this.datastream_image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.datastream_image.Width = 150;
            // 
            // datastream_reply
            // 
            this.datastream_reply.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.datastream_reply.DefaultCellStyle = dataGridViewCellStyle5;
            this.datastream_reply.FillWeight = 5F;
            this.datastream_reply.HeaderText = "Reply";
            this.datastream_reply.MinimumWidth = 8;
            this.datastream_reply.Name = "datastream_reply";
            this.datastream_reply.ReadOnly = true;
            this.datastream_reply.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.datastream_reply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datastream_reply.Visible = false;
            // 
            // dsl_chat_id
            // 
            this.dsl_chat_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dsl_chat_id.HeaderText = "chat_id";
            this.dsl_chat_id.MinimumWidth = 8;
            this.dsl_chat_id.Name = "dsl_chat_id";
            this.dsl_chat_id.ReadOnly = true;
            this.dsl_chat_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dsl_chat_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dsl_chat_id.Visible = false;
            this.dsl_chat_id.Width = 150;
            // 
            // reply_on_chat_id
            // 
            this.reply_on_chat_id.HeaderText = "reply_on_chat_id";
            this.reply_on_chat_id.MinimumWidth = 8;
            this.reply_on_chat_id.Name = "reply_on_chat_id";
            this.reply_on_chat_id.ReadOnly = true;
            this.reply_on_chat_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.reply_on_chat_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.reply_on_chat_id.Visible = false;
            this.reply_on_chat_id.Width = 150;
            // 
            // qsoguid
            // 
            this.qsoguid.HeaderText = "qsoguid";
            this.qsoguid.MinimumWidth = 8;
            this.qsoguid.Name = "qsoguid";
            this.qsoguid.ReadOnly = true;
            this.qsoguid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.qsoguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.qsoguid.Visible = false;
            this.qsoguid.Width = 150;
            // 
            // datastream_file_path
            // 
            this.datastream_file_path.HeaderText = "file_path";
            this.datastream_file_path.MinimumWidth = 8;
            this.datastream_file_path.Name = "datastream_file_path";
            this.datastream_file_path.ReadOnly = true;
            this.datastream_file_path.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.datastream_file_path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datastream_file_path.Visible = false;
            this.datastream_file_path.Width = 150;
            // 
            // datastream_reaction
            // 
            this.datastream_reaction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.datastream_reaction.HeaderText = "reaction";
            this.datastream_reaction.MinimumWidth = 8;
            this.datastream_reaction.Name = "datastream_reaction";
            this.datastream_reaction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.datastream_reaction.Visible = false;
            // 
            // label_select_a_qso_to_view_it
            // 
            this.label_select_a_qso_to_view_it.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_select_a_qso_to_view_it.Location = new System.Drawing.Point(246, 419);
            this.label_select_a_qso_to_view_it.Name = "label_select_a_qso_to_view_it";
            this.label_select_a_qso_to_view_it.Size = new System.Drawing.Size(425, 13);
            this.label_select_a_qso_to_view_it.TabIndex = 380;
            this.label_select_a_qso_to_view_it.Text = "Select a QSO from above to view its contents";
            this.label_select_a_qso_to_view_it.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button_qsl_card
            // 
            this.button_qsl_card.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_qsl_card.BackColor = System.Drawing.Color.PowderBlue;
            this.button_qsl_card.Location = new System.Drawing.Point(782, 415);
            this.button_qsl_card.Margin = new System.Windows.Forms.Padding(2);
            this.button_qsl_card.Name = "button_qsl_card";
            this.button_qsl_card.Size = new System.Drawing.Size(133, 21);
            this.button_qsl_card.TabIndex = 381;
            this.button_qsl_card.Text = "QSL CARD";
            this.button_qsl_card.UseVisualStyleBackColor = false;
            this.button_qsl_card.Visible = false;
            this.button_qsl_card.Click += new System.EventHandler(this.button_qsl_card_Click);
            // 
            // textbox_ch_email
            // 
            this.textbox_ch_email.BackColor = System.Drawing.Color.Gainsboro;
            this.textbox_ch_email.Location = new System.Drawing.Point(81, 130);
            this.textbox_ch_email.Name = "textbox_ch_email";
            this.textbox_ch_email.ReadOnly = true;
            this.textbox_ch_email.Size = new System.Drawing.Size(135, 20);
            this.textbox_ch_email.TabIndex = 383;
            // 
            // label_email
            // 
            this.label_email.Location = new System.Drawing.Point(12, 133);
            this.label_email.Name = "label_email";
            this.label_email.Size = new System.Drawing.Size(72, 13);
            this.label_email.TabIndex = 382;
            this.label_email.Text = "Email:";
            this.label_email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_callsign
            // 
            this.label_callsign.Location = new System.Drawing.Point(12, 25);
            this.label_callsign.Name = "label_callsign";
            this.label_callsign.Size = new System.Drawing.Size(63, 13);
            this.label_callsign.TabIndex = 335;
            this.label_callsign.Text = "Callsign:";
            this.label_callsign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qso_guid
            // 
            this.qso_guid.HeaderText = "QSO Guid";
            this.qso_guid.MinimumWidth = 8;
            this.qso_guid.Name = "qso_guid";
            this.qso_guid.ReadOnly = true;
            this.qso_guid.Visible = false;
            this.qso_guid.Width = 8;
            // 
            // qso_time
            // 
            this.qso_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_time.FillWeight = 15F;
            this.qso_time.HeaderText = "Time";
            this.qso_time.MinimumWidth = 8;
            this.qso_time.Name = "qso_time";
            this.qso_time.ReadOnly = true;
            // 
            // qso_band
            // 
            this.qso_band.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_band.FillWeight = 10F;
            this.qso_band.HeaderText = "Band";
            this.qso_band.MinimumWidth = 8;
            this.qso_band.Name = "qso_band";
            this.qso_band.ReadOnly = true;
            // 
            // qso_frequency
            // 
            this.qso_frequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_frequency.FillWeight = 10F;
            this.qso_frequency.HeaderText = "Frequency";
            this.qso_frequency.MinimumWidth = 8;
            this.qso_frequency.Name = "qso_frequency";
            this.qso_frequency.ReadOnly = true;
            // 
            // submode
            // 
            this.submode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.submode.FillWeight = 10F;
            this.submode.HeaderText = "Submode";
            this.submode.Name = "submode";
            this.submode.ReadOnly = true;
            this.submode.Visible = false;
            // 
            // qso_snr_sent
            // 
            this.qso_snr_sent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_snr_sent.FillWeight = 7F;
            this.qso_snr_sent.HeaderText = "SNR-S";
            this.qso_snr_sent.MinimumWidth = 8;
            this.qso_snr_sent.Name = "qso_snr_sent";
            this.qso_snr_sent.ReadOnly = true;
            // 
            // qso_snr_received
            // 
            this.qso_snr_received.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_snr_received.FillWeight = 7F;
            this.qso_snr_received.HeaderText = "SNR-R";
            this.qso_snr_received.MinimumWidth = 8;
            this.qso_snr_received.Name = "qso_snr_received";
            this.qso_snr_received.ReadOnly = true;
            // 
            // qso_locator
            // 
            this.qso_locator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_locator.FillWeight = 10F;
            this.qso_locator.HeaderText = "Locator";
            this.qso_locator.MinimumWidth = 8;
            this.qso_locator.Name = "qso_locator";
            this.qso_locator.ReadOnly = true;
            // 
            // qso_duration_min
            // 
            this.qso_duration_min.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_duration_min.FillWeight = 10F;
            this.qso_duration_min.HeaderText = "Duration (min)";
            this.qso_duration_min.MinimumWidth = 8;
            this.qso_duration_min.Name = "qso_duration_min";
            this.qso_duration_min.ReadOnly = true;
            // 
            // qso_is_ping
            // 
            this.qso_is_ping.HeaderText = "Is Ping";
            this.qso_is_ping.MinimumWidth = 8;
            this.qso_is_ping.Name = "qso_is_ping";
            this.qso_is_ping.ReadOnly = true;
            this.qso_is_ping.Visible = false;
            this.qso_is_ping.Width = 8;
            // 
            // qso_snr_chart
            // 
            this.qso_snr_chart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.qso_snr_chart.FillWeight = 9F;
            this.qso_snr_chart.HeaderText = "SNR Chart";
            this.qso_snr_chart.MinimumWidth = 8;
            this.qso_snr_chart.Name = "qso_snr_chart";
            this.qso_snr_chart.ReadOnly = true;
            this.qso_snr_chart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Form15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(929, 555);
            this.Controls.Add(this.textbox_ch_email);
            this.Controls.Add(this.label_email);
            this.Controls.Add(this.button_qsl_card);
            this.Controls.Add(this.label_select_a_qso_to_view_it);
            this.Controls.Add(this.dg_ch_data_stream_log);
            this.Controls.Add(this.textbox_ch_comments);
            this.Controls.Add(this.label_comments);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.label_broadcasts_history);
            this.Controls.Add(this.dg_broadcasts);
            this.Controls.Add(this.button_history_lookup);
            this.Controls.Add(this.label_locator_distance);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_pskreporter_lookup);
            this.Controls.Add(this.button_qrz_lookup);
            this.Controls.Add(this.dg_ch_adif_history);
            this.Controls.Add(this.textbox_ch_loc);
            this.Controls.Add(this.label_locator);
            this.Controls.Add(this.label_callsign);
            this.Controls.Add(this.textbox_ch_qth);
            this.Controls.Add(this.textbox_ch_name);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_qth);
            this.Controls.Add(this.textbox_ch_callsign);
            this.Controls.Add(this.dg_ch_last_heard_beacons);
            this.Controls.Add(this.dg_ch_last_heard_cq);
            this.Controls.Add(this.label_beacon_history);
            this.Controls.Add(this.label_cq_history);
            this.Controls.Add(this.label_chat_history);
            this.Controls.Add(this.label_previous_qsos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(739, 546);
            this.Name = "Form15";
            this.Text = "Callsign history";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form15_Closing);
            this.Load += new System.EventHandler(this.Form15_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_last_heard_beacons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_last_heard_cq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_adif_history)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_broadcasts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ch_data_stream_log)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_previous_qsos;
        private System.Windows.Forms.Label label_chat_history;
        private System.Windows.Forms.DataGridView dg_ch_last_heard_beacons;
        private System.Windows.Forms.DataGridView dg_ch_last_heard_cq;
        private System.Windows.Forms.Label label_beacon_history;
        private System.Windows.Forms.Label label_cq_history;
        private System.Windows.Forms.TextBox textbox_ch_callsign;
        private System.Windows.Forms.Label label_qth;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textbox_ch_name;
        private System.Windows.Forms.TextBox textbox_ch_qth;
        private System.Windows.Forms.TextBox textbox_ch_loc;
        private System.Windows.Forms.Label label_locator;
        private System.Windows.Forms.DataGridView dg_ch_adif_history;
        private System.Windows.Forms.Button button_qrz_lookup;
        private System.Windows.Forms.Button button_pskreporter_lookup;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_locator_distance;
        private System.Windows.Forms.DataGridView dg_broadcasts;
        private System.Windows.Forms.Label label_broadcasts_history;
        private System.Windows.Forms.Button button_edit;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Label label_comments;
        private System.Windows.Forms.TextBox textbox_ch_comments;
        private System.Windows.Forms.Button button_history_lookup;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_from;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_to;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_via;
        private System.Windows.Forms.DataGridViewTextBoxColumn broadcasts_message;
        private System.Windows.Forms.DataGridView dg_ch_data_stream_log;
        private System.Windows.Forms.Label label_select_a_qso_to_view_it;
        private System.Windows.Forms.Button button_qsl_card;
        private System.Windows.Forms.TextBox textbox_ch_email;
        private System.Windows.Forms.Label label_email;
        private System.Windows.Forms.DataGridViewTextBoxColumn beacon_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn beacon_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn beacon_bw;
        private System.Windows.Forms.DataGridViewTextBoxColumn beacon_snr;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_bw;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_locator;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn cq_snr;
        private System.Windows.Forms.Label label_callsign;
        private System.Windows.Forms.DataGridViewTextBoxColumn guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_callsign;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_message;
        private System.Windows.Forms.DataGridViewImageColumn datastream_image;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_reply;
        private System.Windows.Forms.DataGridViewTextBoxColumn dsl_chat_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn reply_on_chat_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn qsoguid;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_file_path;
        private System.Windows.Forms.DataGridViewTextBoxColumn datastream_reaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_guid;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_band;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_frequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn submode;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_snr_sent;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_snr_received;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_locator;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_duration_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_is_ping;
        private System.Windows.Forms.DataGridViewTextBoxColumn qso_snr_chart;
    }
}
