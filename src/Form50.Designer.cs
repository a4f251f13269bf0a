namespace VarAC
{
    partial class Form50
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView datagridview_bbs_file_list;
        private System.Windows.Forms.DataGridViewTextBoxColumn bbs_file_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn bbs_file_creation_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn bbs_file_size_bytes;

        private System.Windows.Forms.Label label_about_bbs_file_list;
        private System.Windows.Forms.Button button_inquire_bbs_files;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_bbs_files_status_header;
        private System.Windows.Forms.Label label_bbs_files_status;
        private System.Windows.Forms.Button button_my_bbs_files;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form50));
            this.datagridview_bbs_file_list = new System.Windows.Forms.DataGridView();
            this.bbs_file_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bbs_file_creation_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bbs_file_size_bytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_about_bbs_file_list = new System.Windows.Forms.Label();
            this.button_inquire_bbs_files = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.label_bbs_files_status_header = new System.Windows.Forms.Label();
            this.label_bbs_files_status = new System.Windows.Forms.Label();
            this.button_my_bbs_files = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_bbs_file_list)).BeginInit();
            this.SuspendLayout();
            // 
            // datagridview_bbs_file_list
            // 
            this.datagridview_bbs_file_list.AllowUserToAddRows = false;
            this.datagridview_bbs_file_list.AllowUserToDeleteRows = false;
            this.datagridview_bbs_file_list.AllowUserToOrderColumns = true;
            this.datagridview_bbs_file_list.AllowUserToResizeRows = false;
            this.datagridview_bbs_file_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.datagridview_bbs_file_list.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_bbs_file_list.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_bbs_file_list.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_bbs_file_list.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_bbs_file_list.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_bbs_file_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview_bbs_file_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_bbs_file_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bbs_file_name,
            this.bbs_file_creation_time,
            this.bbs_file_size_bytes});
            this.datagridview_bbs_file_list.EnableHeadersVisualStyles = false;
            this.datagridview_bbs_file_list.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_bbs_file_list.Location = new System.Drawing.Point(11, 105);
            this.datagridview_bbs_file_list.Margin = new System.Windows.Forms.Padding(2);
            this.datagridview_bbs_file_list.MultiSelect = false;
            this.datagridview_bbs_file_list.Name = "datagridview_bbs_file_list";
            this.datagridview_bbs_file_list.ReadOnly = true;
            this.datagridview_bbs_file_list.RowHeadersVisible = false;
            this.datagridview_bbs_file_list.RowHeadersWidth = 62;
            this.datagridview_bbs_file_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_bbs_file_list.Size = new System.Drawing.Size(593, 199);
            this.datagridview_bbs_file_list.TabIndex = 329;
            this.datagridview_bbs_file_list.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_bbs_file_list_CellDoubleClick);
            // 
            // bbs_file_name
            // 
            this.bbs_file_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bbs_file_name.FillWeight = 10F;
            this.bbs_file_name.HeaderText = "File name";
            this.bbs_file_name.MinimumWidth = 8;
            this.bbs_file_name.Name = "bbs_file_name";
            this.bbs_file_name.ReadOnly = true;
            this.bbs_file_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // bbs_file_creation_time
            // 
            this.bbs_file_creation_time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bbs_file_creation_time.FillWeight = 3F;
            this.bbs_file_creation_time.HeaderText = "Creation time";
            this.bbs_file_creation_time.MinimumWidth = 8;
            this.bbs_file_creation_time.Name = "bbs_file_creation_time";
            this.bbs_file_creation_time.ReadOnly = true;
            this.bbs_file_creation_time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // bbs_file_size_bytes
            // 
            this.bbs_file_size_bytes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bbs_file_size_bytes.FillWeight = 3F;
            this.bbs_file_size_bytes.HeaderText = "Size (bytes)";
            this.bbs_file_size_bytes.MinimumWidth = 8;
            this.bbs_file_size_bytes.Name = "bbs_file_size_bytes";
            this.bbs_file_size_bytes.ReadOnly = true;
            // 
            // label_about_bbs_file_list
            // 
            this.label_about_bbs_file_list.Location = new System.Drawing.Point(11, 9);
            this.label_about_bbs_file_list.Name = "label_about_bbs_file_list";
            this.label_about_bbs_file_list.Size = new System.Drawing.Size(593, 68);
            this.label_about_bbs_file_list.TabIndex = 331;
            this.label_about_bbs_file_list.Text = "The BBS file list displays the files available for download from the station you " +
    "are currently connected to. It is shown only when:\r\n\r\n1. You are actively connect" +
    "ed to a station that operates a BBS.\r\n\r\n2. You’re not on an official VarAC callin" +
    "g frequency.";
            // 
            // button_inquire_bbs_files
            // 
            this.button_inquire_bbs_files.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_inquire_bbs_files.BackColor = System.Drawing.SystemColors.Control;
            this.button_inquire_bbs_files.Location = new System.Drawing.Point(211, 311);
            this.button_inquire_bbs_files.Name = "button_inquire_bbs_files";
            this.button_inquire_bbs_files.Size = new System.Drawing.Size(180, 38);
            this.button_inquire_bbs_files.TabIndex = 332;
            this.button_inquire_bbs_files.Text = "REFRESH FILE LIST";
            this.button_inquire_bbs_files.UseVisualStyleBackColor = false;
            this.button_inquire_bbs_files.Click += new System.EventHandler(this.button_inquire_bbs_files_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.BackColor = System.Drawing.SystemColors.Control;
            this.button_close.Location = new System.Drawing.Point(489, 311);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(115, 38);
            this.button_close.TabIndex = 330;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_bbs_files_status_header
            // 
            this.label_bbs_files_status_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_bbs_files_status_header.Location = new System.Drawing.Point(11, 82);
            this.label_bbs_files_status_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_files_status_header.Name = "label_bbs_files_status_header";
            this.label_bbs_files_status_header.Size = new System.Drawing.Size(60, 13);
            this.label_bbs_files_status_header.TabIndex = 333;
            this.label_bbs_files_status_header.Text = "STATUS:";
            this.label_bbs_files_status_header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_bbs_files_status
            // 
            this.label_bbs_files_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_bbs_files_status.Location = new System.Drawing.Point(75, 82);
            this.label_bbs_files_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_bbs_files_status.Name = "label_bbs_files_status";
            this.label_bbs_files_status.Size = new System.Drawing.Size(529, 13);
            this.label_bbs_files_status.TabIndex = 334;
            this.label_bbs_files_status.Text = "---";
            this.label_bbs_files_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_my_bbs_files
            // 
            this.button_my_bbs_files.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_my_bbs_files.BackColor = System.Drawing.SystemColors.Control;
            this.button_my_bbs_files.Location = new System.Drawing.Point(11, 311);
            this.button_my_bbs_files.Name = "button_my_bbs_files";
            this.button_my_bbs_files.Size = new System.Drawing.Size(113, 38);
            this.button_my_bbs_files.TabIndex = 335;
            this.button_my_bbs_files.Text = "MY BBS FILES";
            this.button_my_bbs_files.UseVisualStyleBackColor = false;
            this.button_my_bbs_files.Click += new System.EventHandler(this.button_my_bbs_files_Click);
            // 
            // Form50
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(609, 355);
            this.Controls.Add(this.button_my_bbs_files);
            this.Controls.Add(this.label_bbs_files_status);
            this.Controls.Add(this.label_bbs_files_status_header);
            this.Controls.Add(this.button_inquire_bbs_files);
            this.Controls.Add(this.label_about_bbs_file_list);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.datagridview_bbs_file_list);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form50";
            this.Text = "BBS files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form50_FormClosing);
            this.Load += new System.EventHandler(this.Form50_Load);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_bbs_file_list)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
