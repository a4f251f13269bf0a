namespace VarAC
{
    partial class Form30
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::VarAC.Form30));
            this.picturebox_image = new System.Windows.Forms.PictureBox();
            this.trackbar_compression_percentage = new System.Windows.Forms.TrackBar();
            this.button_send_compressed = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.textbox_file_name = new System.Windows.Forms.TextBox();
            this.label_file_name = new System.Windows.Forms.Label();
            this.label_original_size = new System.Windows.Forms.Label();
            this.label_compressed_size = new System.Windows.Forms.Label();
            this.textbox_original_size = new System.Windows.Forms.TextBox();
            this.textbox_compressed_size = new System.Windows.Forms.TextBox();
            this.label_set_quality = new System.Windows.Forms.Label();
            this.label_set_resolution = new System.Windows.Forms.Label();
            this.trackbar_resolution = new System.Windows.Forms.TrackBar();
            this.button_send_original = new System.Windows.Forms.Button();
            this.textbox_compressed_resolution = new System.Windows.Forms.TextBox();
            this.textbox_original_resolution = new System.Windows.Forms.TextBox();
            this.label_compressed_resolution = new System.Windows.Forms.Label();
            this.label_original_resolution = new System.Windows.Forms.Label();
            this.label_original = new System.Windows.Forms.Label();
            this.label_compressed = new System.Windows.Forms.Label();
            this.button_show_original = new System.Windows.Forms.Button();
            this.checkbox_add_mycallsign = new System.Windows.Forms.CheckBox();
            this.label_add = new System.Windows.Forms.Label();
            this.checkbox_add_his_callsign = new System.Windows.Forms.CheckBox();
            this.checkbox_add_snr_reports = new System.Windows.Forms.CheckBox();
            this.textbox_original_estimated_time = new System.Windows.Forms.TextBox();
            this.label_original_estimated_time = new System.Windows.Forms.Label();
            this.textbox_compressed_estimated_time = new System.Windows.Forms.TextBox();
            this.label_compressed_estimated_time = new System.Windows.Forms.Label();
            this.button_save_to_disk = new System.Windows.Forms.Button();
            this.button_load_image = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbar_compression_percentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbar_resolution)).BeginInit();
            this.SuspendLayout();
            // 
            // trackbar_compression_percentage
            // 
            this.trackbar_compression_percentage.Location = new System.Drawing.Point(263, 423);
            this.trackbar_compression_percentage.Maximum = 50;
            this.trackbar_compression_percentage.Name = "trackbar_compression_percentage";
            this.trackbar_compression_percentage.Size = new System.Drawing.Size(162, 45);
            this.trackbar_compression_percentage.TabIndex = 3;
            this.trackbar_compression_percentage.TickFrequency = 2;
            this.trackbar_compression_percentage.Value = 50;
            this.trackbar_compression_percentage.Scroll += new System.EventHandler(this.trackbar_compression_percentage_Scroll);
            // 
            // button_send_compressed
            // 
            this.button_send_compressed.BackColor = System.Drawing.Color.PowderBlue;
            this.button_send_compressed.Location = new System.Drawing.Point(124, 502);
            this.button_send_compressed.Name = "button_send_compressed";
            this.button_send_compressed.Size = new System.Drawing.Size(102, 38);
            this.button_send_compressed.TabIndex = 336;
            this.button_send_compressed.Text = "SEND COMPRESSED";
            this.button_send_compressed.UseVisualStyleBackColor = false;
            this.button_send_compressed.Click += new System.EventHandler(this.button_send_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.PeachPuff;
            this.button_cancel.Location = new System.Drawing.Point(344, 502);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(83, 38);
            this.button_cancel.TabIndex = 335;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // textbox_file_name
            // 
            this.textbox_file_name.Location = new System.Drawing.Point(86, 12);
            this.textbox_file_name.Name = "textbox_file_name";
            this.textbox_file_name.ReadOnly = true;
            this.textbox_file_name.Size = new System.Drawing.Size(236, 20);
            this.textbox_file_name.TabIndex = 337;
            // 
            // label_file_name
            // 
            this.label_file_name.Location = new System.Drawing.Point(12, 15);
            this.label_file_name.Name = "label_file_name";
            this.label_file_name.Size = new System.Drawing.Size(68, 13);
            this.label_file_name.TabIndex = 338;
            this.label_file_name.Text = "File name:";
            this.label_file_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_original_size
            // 
            this.label_original_size.Location = new System.Drawing.Point(2, 319);
            this.label_original_size.Name = "label_original_size";
            this.label_original_size.Size = new System.Drawing.Size(81, 13);
            this.label_original_size.TabIndex = 339;
            this.label_original_size.Text = "Size:";
            this.label_original_size.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_compressed_size
            // 
            this.label_compressed_size.Location = new System.Drawing.Point(212, 319);
            this.label_compressed_size.Name = "label_compressed_size";
            this.label_compressed_size.Size = new System.Drawing.Size(83, 13);
            this.label_compressed_size.TabIndex = 340;
            this.label_compressed_size.Text = "Size:";
            this.label_compressed_size.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_original_size
            // 
            this.textbox_original_size.Location = new System.Drawing.Point(85, 316);
            this.textbox_original_size.Name = "textbox_original_size";
            this.textbox_original_size.ReadOnly = true;
            this.textbox_original_size.Size = new System.Drawing.Size(115, 20);
            this.textbox_original_size.TabIndex = 341;
            // 
            // textbox_compressed_size
            // 
            this.textbox_compressed_size.Location = new System.Drawing.Point(297, 316);
            this.textbox_compressed_size.Name = "textbox_compressed_size";
            this.textbox_compressed_size.ReadOnly = true;
            this.textbox_compressed_size.Size = new System.Drawing.Size(115, 20);
            this.textbox_compressed_size.TabIndex = 342;
            // 
            // label_set_quality
            // 
            this.label_set_quality.Location = new System.Drawing.Point(276, 404);
            this.label_set_quality.Name = "label_set_quality";
            this.label_set_quality.Size = new System.Drawing.Size(136, 13);
            this.label_set_quality.TabIndex = 343;
            this.label_set_quality.Text = "Set Quality:";
            this.label_set_quality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_set_resolution
            // 
            this.label_set_resolution.Location = new System.Drawing.Point(29, 404);
            this.label_set_resolution.Name = "label_set_resolution";
            this.label_set_resolution.Size = new System.Drawing.Size(135, 13);
            this.label_set_resolution.TabIndex = 345;
            this.label_set_resolution.Text = "Set Resolution:";
            this.label_set_resolution.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackbar_resolution
            // 
            this.trackbar_resolution.Location = new System.Drawing.Point(12, 423);
            this.trackbar_resolution.Maximum = 100;
            this.trackbar_resolution.Minimum = 1;
            this.trackbar_resolution.Name = "trackbar_resolution";
            this.trackbar_resolution.Size = new System.Drawing.Size(165, 45);
            this.trackbar_resolution.TabIndex = 344;
            this.trackbar_resolution.TickFrequency = 5;
            this.trackbar_resolution.Value = 100;
            this.trackbar_resolution.Scroll += new System.EventHandler(this.trackbar_resolution_Scroll);
            // 
            // button_send_original
            // 
            this.button_send_original.BackColor = System.Drawing.Color.PowderBlue;
            this.button_send_original.Location = new System.Drawing.Point(12, 502);
            this.button_send_original.Name = "button_send_original";
            this.button_send_original.Size = new System.Drawing.Size(105, 38);
            this.button_send_original.TabIndex = 346;
            this.button_send_original.Text = "SEND\r\nORIGINAL";
            this.button_send_original.UseVisualStyleBackColor = false;
            this.button_send_original.Click += new System.EventHandler(this.button_send_original_Click);
            // 
            // textbox_compressed_resolution
            // 
            this.textbox_compressed_resolution.Location = new System.Drawing.Point(297, 342);
            this.textbox_compressed_resolution.Name = "textbox_compressed_resolution";
            this.textbox_compressed_resolution.ReadOnly = true;
            this.textbox_compressed_resolution.Size = new System.Drawing.Size(115, 20);
            this.textbox_compressed_resolution.TabIndex = 350;
            // 
            // textbox_original_resolution
            // 
            this.textbox_original_resolution.Location = new System.Drawing.Point(85, 342);
            this.textbox_original_resolution.Name = "textbox_original_resolution";
            this.textbox_original_resolution.ReadOnly = true;
            this.textbox_original_resolution.Size = new System.Drawing.Size(115, 20);
            this.textbox_original_resolution.TabIndex = 349;
            // 
            // label_compressed_resolution
            // 
            this.label_compressed_resolution.Location = new System.Drawing.Point(206, 345);
            this.label_compressed_resolution.Name = "label_compressed_resolution";
            this.label_compressed_resolution.Size = new System.Drawing.Size(89, 13);
            this.label_compressed_resolution.TabIndex = 348;
            this.label_compressed_resolution.Text = "Resolution:";
            this.label_compressed_resolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_original_resolution
            // 
            this.label_original_resolution.Location = new System.Drawing.Point(-1, 345);
            this.label_original_resolution.Name = "label_original_resolution";
            this.label_original_resolution.Size = new System.Drawing.Size(84, 13);
            this.label_original_resolution.TabIndex = 347;
            this.label_original_resolution.Text = "Resolution:";
            this.label_original_resolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_original
            // 
            this.label_original.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_original.Location = new System.Drawing.Point(85, 297);
            this.label_original.Name = "label_original";
            this.label_original.Size = new System.Drawing.Size(115, 13);
            this.label_original.TabIndex = 351;
            this.label_original.Text = "Original";
            this.label_original.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_compressed
            // 
            this.label_compressed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_compressed.Location = new System.Drawing.Point(297, 297);
            this.label_compressed.Name = "label_compressed";
            this.label_compressed.Size = new System.Drawing.Size(115, 13);
            this.label_compressed.TabIndex = 352;
            this.label_compressed.Text = "Compressed";
            this.label_compressed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button_show_original
            // 
            this.button_show_original.BackColor = System.Drawing.Color.PowderBlue;
            this.button_show_original.Location = new System.Drawing.Point(187, 413);
            this.button_show_original.Name = "button_show_original";
            this.button_show_original.Size = new System.Drawing.Size(69, 40);
            this.button_show_original.TabIndex = 353;
            this.button_show_original.Text = "SHOW ORIGINAL";
            this.button_show_original.UseVisualStyleBackColor = false;
            this.button_show_original.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_show_original_MouseDown);
            this.button_show_original.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_show_original_MouseUp);
            // 
            // checkbox_add_mycallsign
            // 
            this.checkbox_add_mycallsign.AutoSize = true;
            this.checkbox_add_mycallsign.Location = new System.Drawing.Point(88, 472);
            this.checkbox_add_mycallsign.Name = "checkbox_add_mycallsign";
            this.checkbox_add_mycallsign.Size = new System.Drawing.Size(78, 17);
            this.checkbox_add_mycallsign.TabIndex = 354;
            this.checkbox_add_mycallsign.Text = "My callsign";
            this.checkbox_add_mycallsign.UseVisualStyleBackColor = true;
            this.checkbox_add_mycallsign.CheckedChanged += new System.EventHandler(this.checkbox_add_mycallsign_CheckedChanged);
            // 
            // label_add
            // 
            this.label_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_add.Location = new System.Drawing.Point(16, 473);
            this.label_add.Name = "label_add";
            this.label_add.Size = new System.Drawing.Size(64, 13);
            this.label_add.TabIndex = 355;
            this.label_add.Text = "Add:";
            this.label_add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkbox_add_his_callsign
            // 
            this.checkbox_add_his_callsign.AutoSize = true;
            this.checkbox_add_his_callsign.Location = new System.Drawing.Point(196, 472);
            this.checkbox_add_his_callsign.Name = "checkbox_add_his_callsign";
            this.checkbox_add_his_callsign.Size = new System.Drawing.Size(82, 17);
            this.checkbox_add_his_callsign.TabIndex = 356;
            this.checkbox_add_his_callsign.Text = "OM Callsign";
            this.checkbox_add_his_callsign.UseVisualStyleBackColor = true;
            this.checkbox_add_his_callsign.CheckedChanged += new System.EventHandler(this.checkbox_add_his_callsign_CheckedChanged);
            // 
            // checkbox_add_snr_reports
            // 
            this.checkbox_add_snr_reports.AutoSize = true;
            this.checkbox_add_snr_reports.Location = new System.Drawing.Point(311, 472);
            this.checkbox_add_snr_reports.Name = "checkbox_add_snr_reports";
            this.checkbox_add_snr_reports.Size = new System.Drawing.Size(89, 17);
            this.checkbox_add_snr_reports.TabIndex = 357;
            this.checkbox_add_snr_reports.Text = "SNR Reports";
            this.checkbox_add_snr_reports.UseVisualStyleBackColor = true;
            this.checkbox_add_snr_reports.CheckedChanged += new System.EventHandler(this.checkbox_add_snr_reports_CheckedChanged);
            // 
            // textbox_original_estimated_time
            // 
            this.textbox_original_estimated_time.Location = new System.Drawing.Point(85, 368);
            this.textbox_original_estimated_time.Name = "textbox_original_estimated_time";
            this.textbox_original_estimated_time.ReadOnly = true;
            this.textbox_original_estimated_time.Size = new System.Drawing.Size(115, 20);
            this.textbox_original_estimated_time.TabIndex = 359;
            // 
            // label_original_estimated_time
            // 
            this.label_original_estimated_time.Location = new System.Drawing.Point(2, 371);
            this.label_original_estimated_time.Name = "label_original_estimated_time";
            this.label_original_estimated_time.Size = new System.Drawing.Size(81, 13);
            this.label_original_estimated_time.TabIndex = 358;
            this.label_original_estimated_time.Text = "Estimated time:";
            this.label_original_estimated_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_compressed_estimated_time
            // 
            this.textbox_compressed_estimated_time.Location = new System.Drawing.Point(297, 368);
            this.textbox_compressed_estimated_time.Name = "textbox_compressed_estimated_time";
            this.textbox_compressed_estimated_time.ReadOnly = true;
            this.textbox_compressed_estimated_time.Size = new System.Drawing.Size(115, 20);
            this.textbox_compressed_estimated_time.TabIndex = 361;
            // 
            // label_compressed_estimated_time
            // 
            this.label_compressed_estimated_time.Location = new System.Drawing.Point(209, 371);
            this.label_compressed_estimated_time.Name = "label_compressed_estimated_time";
            this.label_compressed_estimated_time.Size = new System.Drawing.Size(86, 13);
            this.label_compressed_estimated_time.TabIndex = 362;
            this.label_compressed_estimated_time.Text = "Estimated time:";
            this.label_compressed_estimated_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_save_to_disk
            // 
            this.button_save_to_disk.BackColor = System.Drawing.Color.PowderBlue;
            this.button_save_to_disk.Location = new System.Drawing.Point(234, 502);
            this.button_save_to_disk.Name = "button_save_to_disk";
            this.button_save_to_disk.Size = new System.Drawing.Size(102, 38);
            this.button_save_to_disk.TabIndex = 363;
            this.button_save_to_disk.Text = "SAVE\r\nTO DISK";
            this.button_save_to_disk.UseVisualStyleBackColor = false;
            this.button_save_to_disk.Visible = false;
            this.button_save_to_disk.Click += new System.EventHandler(this.button_save_to_disk_Click);
            // 
            // button_load_image
            // 
            this.button_load_image.BackColor = System.Drawing.Color.PowderBlue;
            this.button_load_image.Location = new System.Drawing.Point(328, 12);
            this.button_load_image.Name = "button_load_image";
            this.button_load_image.Size = new System.Drawing.Size(99, 20);
            this.button_load_image.TabIndex = 364;
            this.button_load_image.Text = "LOAD IMAGE";
            this.button_load_image.UseVisualStyleBackColor = false;
            this.button_load_image.Click += new System.EventHandler(this.button_load_image_Click);
            // 
            // picturebox_image
            // 
            this.picturebox_image.Location = new System.Drawing.Point(15, 38);
            this.picturebox_image.Name = "picturebox_image";
            this.picturebox_image.Size = new System.Drawing.Size(412, 250);
            this.picturebox_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturebox_image.TabIndex = 0;
            this.picturebox_image.TabStop = false;
            // 
            // Form30
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 545);
            this.Controls.Add(this.button_load_image);
            this.Controls.Add(this.button_save_to_disk);
            this.Controls.Add(this.label_compressed_estimated_time);
            this.Controls.Add(this.textbox_compressed_estimated_time);
            this.Controls.Add(this.textbox_original_estimated_time);
            this.Controls.Add(this.label_original_estimated_time);
            this.Controls.Add(this.checkbox_add_snr_reports);
            this.Controls.Add(this.checkbox_add_his_callsign);
            this.Controls.Add(this.label_add);
            this.Controls.Add(this.checkbox_add_mycallsign);
            this.Controls.Add(this.button_show_original);
            this.Controls.Add(this.trackbar_resolution);
            this.Controls.Add(this.trackbar_compression_percentage);
            this.Controls.Add(this.label_compressed);
            this.Controls.Add(this.label_original);
            this.Controls.Add(this.textbox_compressed_resolution);
            this.Controls.Add(this.textbox_original_resolution);
            this.Controls.Add(this.label_compressed_resolution);
            this.Controls.Add(this.label_original_resolution);
            this.Controls.Add(this.button_send_original);
            this.Controls.Add(this.label_set_resolution);
            this.Controls.Add(this.label_set_quality);
            this.Controls.Add(this.textbox_compressed_size);
            this.Controls.Add(this.textbox_original_size);
            this.Controls.Add(this.label_compressed_size);
            this.Controls.Add(this.label_original_size);
            this.Controls.Add(this.label_file_name);
            this.Controls.Add(this.textbox_file_name);
            this.Controls.Add(this.button_send_compressed);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.picturebox_image);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form30";
            this.Text = "Image shrinker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form30_FormClosing);
            this.Load += new System.EventHandler(this.Form30_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbar_compression_percentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbar_resolution)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picturebox_image;
        private System.Windows.Forms.TrackBar trackbar_compression_percentage;
        private System.Windows.Forms.Button button_send_compressed;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.TextBox textbox_file_name;
        private System.Windows.Forms.Label label_file_name;
        private System.Windows.Forms.Label label_original_size;
        private System.Windows.Forms.Label label_compressed_size;
        private System.Windows.Forms.TextBox textbox_original_size;
        private System.Windows.Forms.TextBox textbox_compressed_size;
        private System.Windows.Forms.Label label_set_quality;
        private System.Windows.Forms.Label label_set_resolution;
        private System.Windows.Forms.TrackBar trackbar_resolution;
        private System.Windows.Forms.Button button_send_original;
        private System.Windows.Forms.TextBox textbox_compressed_resolution;
        private System.Windows.Forms.TextBox textbox_original_resolution;
        private System.Windows.Forms.Label label_compressed_resolution;
        private System.Windows.Forms.Label label_original_resolution;
        private System.Windows.Forms.Label label_original;
        private System.Windows.Forms.Label label_compressed;
        private System.Windows.Forms.Button button_show_original;
        private System.Windows.Forms.CheckBox checkbox_add_mycallsign;
        private System.Windows.Forms.Label label_add;
        private System.Windows.Forms.CheckBox checkbox_add_his_callsign;
        private System.Windows.Forms.CheckBox checkbox_add_snr_reports;
        private System.Windows.Forms.TextBox textbox_original_estimated_time;
        private System.Windows.Forms.Label label_original_estimated_time;
        private System.Windows.Forms.TextBox textbox_compressed_estimated_time;
        private System.Windows.Forms.Label label_compressed_estimated_time;
        private System.Windows.Forms.Button button_save_to_disk;
        private System.Windows.Forms.Button button_load_image;
    }
}
